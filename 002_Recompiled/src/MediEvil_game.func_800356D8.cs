/*
 * Clips a segment against the faces of an axis-aligned box and records the result, working
 * entirely through an emulated CPU register context and memory. The segment runs from the three
 * halfwords at S1 to those at A1, and the box's half-extents are the halfwords at S0+34, 36 and
 * 38. The three -X/-Y/-Z face tests run first; then the extents are negated and the +X/+Y/+Z tests
 * run. The first face crossed inside its bounds writes a crossing point, a second point 4 units
 * off the face, and a normal of ±4096 into three word vectors. Those vectors go through
 * func_800A8948 and are packed into the record at S5, after which either a two-entry slot list or
 * further calls fill the rest. Helpers hand values to each other in registers as well as memory,
 * so the order of steps matters.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;

namespace Recompiled {
	public static partial class MediEvil_game {
		/// <summary>
		/// Inputs are S0 (box record), S1 (start point), A1 (end point) and S5 (output record),
		/// plus the vector bases in S6, S7, FP, T4 and T5. The result is returned in V0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_800356D8(CpuContext c, IMemory m) {
			PSMemory memory = (PSMemory)m;
			// The start point's Y becomes the halfword at S0+36 plus one. That is the same field
			// the Y tests use as the face position.
			c.V0 = memory.ReadU16(c.S0 + 36u);
			c.V0 = c.V0 + 1u;
			memory.WriteU16(c.S1 + 2u, (ushort)c.V0);
			// The per-axis end-minus-start deltas are kept at GP+1228, 1230 and 1232. A0, T0 and
			// V1 keep the raw 32-bit differences, which the helpers sign-extend from 16 bits.
			c.A0 = memory.ReadU16(c.A1);
			c.V0 = memory.ReadU16(c.S1);
			c.A0 = c.A0 - c.V0;
			memory.WriteU16(c.GP + 1228u, (ushort)c.A0);
			c.V1 = memory.ReadU16(c.A1 + 2u);
			c.V0 = memory.ReadU16(c.S1 + 2u);
			c.T0 = c.V1 - c.V0;
			memory.WriteU16(c.GP + 1230u, (ushort)c.T0);
			c.V1 = memory.ReadU16(c.A1 + 4u);
			c.V0 = memory.ReadU16(c.S1 + 4u);
			c.V1 = c.V1 - c.V0;
			memory.WriteU16(c.GP + 1232u, (ushort)c.V1);
			// Until a face test succeeds, both point vectors hold the sign-extended start point
			// and the normal vector (T6-7528, FP+4, FP+8) is all zero.
			c.V0 = (uint)(short)memory.ReadU16(c.S1);
			memory.WriteU32(c.T5 - 7512u, c.V0);
			c.V0 = (uint)(short)memory.ReadU16(c.S1 + 2u);
			memory.WriteU32(c.S7 + 4u, c.V0);
			c.V0 = (uint)(short)memory.ReadU16(c.S1 + 4u);
			memory.WriteU32(c.S7 + 8u, c.V0);
			c.V0 = (uint)(short)memory.ReadU16(c.S1);
			memory.WriteU32(c.T4 - 7544u, c.V0);
			c.V0 = (uint)(short)memory.ReadU16(c.S1 + 2u);
			memory.WriteU32(c.S6 + 4u, c.V0);
			c.V0 = (uint)(short)memory.ReadU16(c.S1 + 4u);
			// T6 must hold this base because ClearNormalX and the clip helpers address the
			// normal's first word as T6-7528.
			c.T6 = 2148466688u;
			memory.WriteU32(c.T6 - 7528u, 0u);
			memory.WriteU32(c.FP + 4u, 0u);
			memory.WriteU32(c.FP + 8u, 0u);
			memory.WriteU32(c.S6 + 8u, c.V0);
			// A2 keeps the X extent in a register because ClipNegativeX reads it from A2 rather
			// than from GP+1220.
			c.A2 = memory.ReadU16(c.S0 + 34u);
			memory.WriteU16(c.GP + 1220u, (ushort)c.A2);
			c.V0 = memory.ReadU16(c.S0 + 36u);
			c.A0 = c.A0 << 16;
			memory.WriteU16(c.GP + 1222u, (ushort)c.V0);
			c.V0 = memory.ReadU16(c.S0 + 38u);
			// A0 becomes dx sign-extended from 16 bits. ClipNegativeX uses it as both its
			// direction test and its divisor.
			c.A0 = (uint)((int)c.A0 >> 16);
			memory.WriteU16(c.GP + 1224u, (ushort)c.V0);

			// Only the first successful test takes effect. Each clip helper writes most outputs,
			// and the Clear helpers paired with it write the rest using values the helper leaves
			// in V0 and V1.
			if (Func800356D8.ClipNegativeX(c, memory)) {
				Func800356D8.ClearNormalZ(c, memory);
			} else if (Func800356D8.ClipNegativeY(c, memory)) {
				Func800356D8.ClearNormalX(c, memory);
				Func800356D8.ClearNormalZ(c, memory);
			} else if (Func800356D8.ClipNegativeZ(c, memory)) {
				Func800356D8.ClearNormalY(c, memory);
			} else {
				// Besides negating the extents, NegateExtents reloads A0 = dx and sets V1 to minus
				// the X extent, both of which ClipPositiveX reads from registers.
				Func800356D8.NegateExtents(c, memory);
				if (Func800356D8.ClipPositiveX(c, memory)) {
					Func800356D8.ClearNormalZ(c, memory);
				} else if (Func800356D8.ClipPositiveY(c, memory)) {
					Func800356D8.ClearNormalX(c, memory);
					Func800356D8.ClearNormalZ(c, memory);
				} else if (Func800356D8.ClipPositiveZ(c, memory)) {
					Func800356D8.ClearNormalY(c, memory);
				}
			}
			// Each call passes S0 with one vector as both second and third argument: first the
			// crossing point, then the second point, then the normal.
			c.A0 = c.S0;

			c.A1 = c.S7;
			c.A2 = c.S7;
			// T4 and T5 are parked at SP+32 and SP+36 around the calls and reloaded afterwards, so
			// later code uses the stored values.
			memory.WriteU32(c.SP + 32u, c.T4);
			memory.WriteU32(c.SP + 36u, c.T5);
			c.RA = 2147704464u;
			func_800A8948(c, m);
			c.A0 = c.S0;
			c.A1 = c.S6;
			c.A2 = c.S6;
			c.RA = 2147704480u;
			func_800A8948(c, m);
			c.A0 = c.S0;
			c.A1 = c.FP;
			c.A2 = c.FP;
			c.RA = 2147704496u;
			func_800A8948(c, m);
			c.T6 = 2148466688u;
			// The low halfwords of the three normal words become S5+0, 2 and 4. V1 takes the
			// signed Y for the test below.
			c.V0 = memory.ReadU16(c.T6 - 7528u);
			memory.WriteU16(c.S5, (ushort)c.V0);
			c.V0 = memory.ReadU16(c.FP + 4u);
			memory.WriteU16(c.S5 + 2u, (ushort)c.V0);
			c.V0 = memory.ReadU16(c.FP + 8u);
			c.V1 = (uint)(short)memory.ReadU16(c.S5 + 2u);
			memory.WriteU16(c.S5 + 4u, (ushort)c.V0);
			c.T4 = memory.ReadU32(c.SP + 32u);
			c.T5 = memory.ReadU32(c.SP + 36u);

			bool slotFound = false;
			// The sign is taken before negation, so only a negative normal Y reaches the table
			// lookup.
			bool wasNegative = (int)c.V1 < 0;
			c.V1 = 0u - c.V1;
			if (wasNegative) {
				c.V0 = 2148401152u;
				c.A0 = c.V0 + 21148u;
				// The negated Y is clamped to -4096..4096, offset by 4096 and doubled to index
				// signed halfwords at A0. For example, Y = -4096 gives V1 = 4096 and a byte offset
				// of (4096+4096)*2 = 16384.
				c.V0 = (uint)((int)c.V1 < -4096 ? 1 : 0);
				if (c.V0 != 0u) {
					c.V1 = 4294963200u;
				}
				c.V0 = (uint)((int)c.V1 < 4097 ? 1 : 0);
				if (c.V0 == 0u) {
					c.V1 = 4096u;
				}
				c.V0 = c.V1 + 4096u;
				c.V0 = c.V0 << 1;
				c.V0 = c.V0 + c.A0;
				c.V0 = (uint)(short)memory.ReadU16(c.V0);
				// Only a table entry below 512 starts the slot search.
				c.V0 = (uint)((int)c.V0 < 512 ? 1 : 0);
				if (c.V0 != 0u) {
					// SP+16 holds a pointer; zero skips the search.
					c.T6 = memory.ReadU32(c.SP + 16u);
					if (c.T6 != 0u) {
						// A0 counts down from 1, so exactly two words are checked, T6+56 first and
						// then T6+52. The first one that is zero counts as free.
						c.A0 = 1u;
						c.A1 = c.T6 + 4u;
						while (true) {
							Interrupts.Poll(c, m);
							c.V1 = c.A1;
							c.V0 = memory.ReadU32(c.V1 + 52u);
							c.A0 = c.A0 - 1u;
							if (c.V0 == 0u) {
								slotFound = true;
								break;
							}
							if ((int)c.A0 < 0) {
								break;
							}
							c.A1 = c.V1 - 4u;
						}
						if (!slotFound) {
							c.A1 = c.V1 - 4u;
						}
					}
				}
			}

			if (slotFound) {
				// S0 fills the free slot. V0 becomes 2 if the counter at SP+20 is zero and 0
				// otherwise; for example, a counter of 0 gives (1) << 1 = 2.
				memory.WriteU32(c.A1 + 52u, c.S0);
				c.T6 = memory.ReadU32(c.SP + 20u);
				c.V0 = (uint)(c.T6 < 1u ? 1 : 0);
				c.V0 = c.V0 << 1;
				Func800356D8.RestoreSavedRegisters(c, memory);
				return;
			}

			// When no slot is taken, the crossing point and second point are offset by S0's
			// halfwords at 20, 24 and 28. They are stored at S5+8..12 and S5+16..20, with sums
			// wrapping at 16 bits.
			c.V0 = memory.ReadU16(c.T5 - 7512u);
			c.V1 = memory.ReadU16(c.S0 + 20u);
			c.V0 = c.V0 + c.V1;
			memory.WriteU16(c.S5 + 8u, (ushort)c.V0);
			c.V0 = memory.ReadU16(c.S7 + 4u);
			c.V1 = memory.ReadU16(c.S0 + 24u);
			c.V0 = c.V0 + c.V1;
			memory.WriteU16(c.S5 + 10u, (ushort)c.V0);
			c.V0 = memory.ReadU16(c.S7 + 8u);
			c.V1 = memory.ReadU16(c.S0 + 28u);
			c.V0 = c.V0 + c.V1;
			memory.WriteU16(c.S5 + 12u, (ushort)c.V0);
			c.V0 = memory.ReadU16(c.T4 - 7544u);
			c.V1 = memory.ReadU16(c.S0 + 20u);
			c.V0 = c.V0 + c.V1;
			memory.WriteU16(c.S5 + 16u, (ushort)c.V0);
			c.V0 = memory.ReadU16(c.S6 + 4u);
			c.V1 = memory.ReadU16(c.S0 + 24u);
			c.V0 = c.V0 + c.V1;
			memory.WriteU16(c.S5 + 18u, (ushort)c.V0);
			c.V0 = memory.ReadU16(c.S6 + 8u);
			c.V1 = memory.ReadU16(c.S0 + 28u);
			memory.WriteU32(c.S5 + 24u, c.S0);
			c.V0 = c.V0 + c.V1;
			memory.WriteU16(c.S5 + 20u, (ushort)c.V0);

			// A zero pointer at SP+16 skips straight to returning 0.
			c.T6 = memory.ReadU32(c.SP + 16u);
			c.S3 = 2148466688u;
			if (c.T6 != 0u) {
				c.S2 = c.S3 - 7416u;
				c.A1 = memory.ReadU16(c.S3 - 7416u);
				c.A2 = memory.ReadU16(c.S2 + 2u);
				c.A0 = c.T6;
				memory.WriteU32(c.SP + 32u, c.T4);
				memory.WriteU32(c.SP + 36u, c.T5);
				c.RA = 2147704840u;
				// func_80034654 receives the SP+16 pointer and the halfwords at S2 and S2+2. Its
				// result is kept at S4+24 and replaces S0; a zero result ends with V0 = 0.
				func_80034654(c, m);
				c.A0 = c.V0;
				c.V0 = 2148466688u;
				c.S4 = c.V0 - 7384u;
				memory.WriteU32(c.S4 + 24u, c.A0);
				c.T4 = memory.ReadU32(c.SP + 32u);
				c.T5 = memory.ReadU32(c.SP + 36u);
				c.S0 = c.A0;
				if (c.S0 != 0u) {
					c.S1 = 2148466688u;
					c.S1 = c.S1 - 9552u;
					// Differences between S2's halfwords at 24..28 and the new S0's at 20..28 go
					// to GP+1244, S1+2 and S1+4. S1 is then passed as both vector arguments to
					// func_800A4588.
					c.V0 = memory.ReadU16(c.S2 + 24u);
					c.V1 = memory.ReadU16(c.S0 + 20u);
					c.A1 = c.S1;
					c.V0 = c.V0 - c.V1;
					memory.WriteU16(c.GP + 1244u, (ushort)c.V0);
					c.V0 = memory.ReadU16(c.S2 + 26u);
					c.V1 = memory.ReadU16(c.S0 + 24u);
					c.A2 = c.S1;
					c.V0 = c.V0 - c.V1;
					memory.WriteU16(c.S1 + 2u, (ushort)c.V0);
					c.V0 = memory.ReadU16(c.S2 + 28u);
					c.T6 = memory.ReadU32(c.SP + 20u);
					c.V1 = memory.ReadU16(c.S0 + 28u);
					// The SP+20 counter is incremented before the call and reread after it, so the
					// test below counts this pass.
					c.T6 = c.T6 + 1u;
					c.V0 = c.V0 - c.V1;
					memory.WriteU32(c.SP + 20u, c.T6);
					memory.WriteU16(c.S1 + 4u, (ushort)c.V0);
					memory.WriteU32(c.SP + 32u, c.T4);
					memory.WriteU32(c.SP + 36u, c.T5);
					c.RA = 2147704960u;
					func_800A4588(c, m);
					c.T6 = memory.ReadU32(c.SP + 20u);
					c.T4 = memory.ReadU32(c.SP + 32u);
					c.T5 = memory.ReadU32(c.SP + 36u);
					// While the counter is below 2, control passes to func_80035564 with A1 =
					// S2+16, and this method returns without its own register restore.
					c.V0 = (uint)((int)c.T6 < 2 ? 1 : 0);
					c.A1 = c.S2 + 16u;
					if (c.V0 != 0u) {
						func_80035564(c, m);
						return;
					}
					c.A1 = c.S4;
					// The word at 528482304+164 points to a record whose word at +128 points to a
					// second record. func_800344A0 receives that second record plus 120, S4 and
					// the two S2 halfwords.
					c.V0 = 528482304u;
					c.V0 = memory.ReadU32(c.V0 + 164u);
					c.A2 = memory.ReadU16(c.S3 - 7416u);
					c.A0 = memory.ReadU32(c.V0 + 128u);
					c.A3 = memory.ReadU16(c.S2 + 2u);
					c.A0 = c.A0 + 120u;
					c.RA = 2147705016u;
					func_800344A0(c, m);
					c.V1 = 1u;
					// A result of exactly 1 takes S5+16 and S5+20 from the first record's
					// halfwords at 36 and 44. Any other result takes them from the second record's
					// halfwords at 120 and 124.
					if (c.V0 == c.V1) {
						c.V0 = 528482304u;
						c.V0 = memory.ReadU32(c.V0 + 164u);
						c.V1 = memory.ReadU16(c.V0 + 36u);
						memory.WriteU16(c.S5 + 16u, (ushort)c.V1);
						c.V0 = memory.ReadU16(c.V0 + 44u);
						memory.WriteU16(c.S5 + 20u, (ushort)c.V0);
					} else {
						c.V1 = 528482304u;
						c.V1 = memory.ReadU32(c.V1 + 164u);
						c.V0 = memory.ReadU32(c.V1 + 128u);
						c.V0 = memory.ReadU16(c.V0 + 120u);
						memory.WriteU16(c.S5 + 16u, (ushort)c.V0);
						c.V0 = memory.ReadU32(c.V1 + 128u);
						c.V0 = memory.ReadU16(c.V0 + 124u);
						memory.WriteU16(c.S5 + 20u, (ushort)c.V0);
					}
					c.A1 = 528482304u;
					c.A1 = memory.ReadU32(c.A1 + 164u);
					c.A0 = memory.ReadU32(c.A1 + 128u);
					c.V1 = (uint)(short)memory.ReadU16(c.A0 + 122u);
					c.V0 = (uint)(short)memory.ReadU16(c.A0 + 158u);
					// S5+18 gets the second record's halfword at 158 when it is signed-less than
					// the one at 122, otherwise the first record's halfword at 40. For example,
					// 158 holding 10 and 122 holding 20 stores 10.
					c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
					c.V1 = memory.ReadU16(c.A0 + 158u);
					if (c.V0 == 0u) {
						c.V0 = memory.ReadU16(c.A1 + 40u);
						memory.WriteU16(c.S5 + 18u, (ushort)c.V0);
					} else {
						memory.WriteU16(c.S5 + 18u, (ushort)c.V1);
					}
				}
			}
			// Every path that reaches here returns 0.
			c.V0 = 0u;
			Func800356D8.RestoreSavedRegisters(c, memory);
		}

		/// <summary>
		/// These helpers share the caller's context and read registers the caller or the preceding
		/// helper set, so reordering calls changes their inputs.
		/// </summary>
		private static class Func800356D8 {
			/// <summary>
			/// Signed division into LO (quotient) and HI (remainder). A zero divisor leaves both
			/// unchanged, and int.MinValue / -1 yields LO = int.MinValue and HI = 0 instead of the
			/// exception C# raises. The clip helpers reject a zero delta before dividing.
			/// </summary>
			public static void Divide(CpuContext c, uint dividend, uint divisor) {
				if (divisor == 0u) {
					return;
				}
				if (dividend == 2147483648u && divisor == uint.MaxValue) {
					c.LO = 2147483648u;
					c.HI = 0u;
				} else {
					c.LO = (uint)((int)dividend / (int)divisor);
					c.HI = (uint)((int)dividend % (int)divisor);
				}
			}

			/// <summary>
			/// Signed 64-bit product split across LO and HI; callers here read only LO.
			/// </summary>
			public static void Multiply(CpuContext c, uint left, uint right) {
				long product = (long)(int)left * (long)(int)right;
				c.LO = (uint)product;
				c.HI = (uint)(product >> 32);
			}

			/// <summary>
			/// Moving toward -X (dx &lt; 0), the segment must cross the plane at the X extent E
			/// with start.x &gt;= E &gt;= end.x. t = ((E - end.x) &lt;&lt; 12) / dx has 12
			/// fractional bits and is ≤ 0, so end + t·delta lies on the plane. Example: E = 10,
			/// start.x = 20, end.x = 5, dx = -15 gives t = 20480 / -15 = -1365. With dy = 30, the Y
			/// offset is (-1365·30) &gt;&gt; 12 = -10. It reads A2, A0, T0 and V1 set by the
			/// caller.
			/// </summary>
			public static bool ClipNegativeX(CpuContext c, PSMemory memory) {
				c.V0 = c.A2 << 16;
				if ((int)c.A0 >= 0) {
					return false;
				}
				c.A2 = (uint)(short)memory.ReadU16(c.S1);
				c.A3 = (uint)((int)c.V0 >> 16);
				c.V0 = c.A3 - c.A2;
				c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
				// tooFar means end.x is beyond E on the far side (dx < E - start.x), and the
				// second test rejects a start already below E.
				bool tooFar = c.V0 != 0u;
				c.V0 = (uint)((int)c.A2 < (int)c.A3 ? 1 : 0);
				if (tooFar || c.V0 != 0u) {
					return false;
				}
				c.V0 = (uint)(short)memory.ReadU16(c.A1);
				c.V0 = c.A3 - c.V0;
				c.V0 = c.V0 << 12;
				Divide(c, c.V0, c.A0);
				c.A0 = c.LO;
				c.V0 = c.T0 << 16;
				c.V0 = (uint)((int)c.V0 >> 16);
				Multiply(c, c.A0, c.V0);
				c.T0 = c.LO;
				c.V0 = c.V1 << 16;
				c.V0 = (uint)((int)c.V0 >> 16);
				Multiply(c, c.A0, c.V0);
				c.A0 = memory.ReadU16(c.A1 + 2u);
				// Adding the scaled deltas to the end point's halfwords gives the crossing's Y
				// (GP+1238) and Z (GP+1240) as 16-bit values.
				c.V0 = (uint)((int)c.T0 >> 12);
				c.A0 = c.A0 + c.V0;
				memory.WriteU16(c.GP + 1238u, (ushort)c.A0);
				c.A0 = c.A0 << 16;
				c.T0 = (uint)((int)c.A0 >> 16);
				c.A0 = (uint)((int)c.A0 >> 31);
				c.V1 = memory.ReadU16(c.A1 + 4u);
				c.A2 = c.LO;
				c.V0 = (uint)((int)c.A2 >> 12);
				c.A2 = c.V1 + c.V0;
				// Absolute value via the sign mask: for -7, (-7 xor -1) - (-1) = 6 + 1 = 7.
				c.V0 = c.T0 ^ c.A0;
				memory.WriteU16(c.GP + 1240u, (ushort)c.A2);
				c.V1 = memory.ReadU16(c.S0 + 36u);
				c.V0 = c.V0 - c.A0;
				// The extent is read unsigned, so the check is |y| <= extent. The Z check that
				// follows uses S0+38.
				c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
				c.V0 = c.A2 << 16;
				if (c.V1 != 0u) {
					return false;
				}
				c.A2 = (uint)((int)c.V0 >> 16);
				c.V0 = (uint)((int)c.V0 >> 31);
				c.V1 = c.A2 ^ c.V0;
				c.A0 = memory.ReadU16(c.S0 + 38u);
				c.V1 = c.V1 - c.V0;
				c.A0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
				if (c.A0 != 0u) {
					return false;
				}
				// T5-7512 and T4-7544 are written twice; the later values E and E+4 remain. The
				// outputs end as crossing (E, y, z), second point (E+4, end.y, and end.z via V1 in
				// ClearNormalZ), and normal (4096, 0, 0 after ClearNormalZ).
				c.V0 = (uint)(short)memory.ReadU16(c.GP + 1236u);
				memory.WriteU32(c.S7 + 4u, c.T0);
				memory.WriteU32(c.S7 + 8u, c.A2);
				memory.WriteU32(c.T5 - 7512u, c.V0);
				c.V0 = (uint)(short)memory.ReadU16(c.A1);
				memory.WriteU32(c.T4 - 7544u, c.V0);
				c.V0 = (uint)(short)memory.ReadU16(c.A1 + 2u);
				memory.WriteU32(c.S6 + 4u, c.V0);
				c.V1 = (uint)(short)memory.ReadU16(c.A1 + 4u);
				c.V0 = c.A3 + 4u;
				memory.WriteU32(c.T4 - 7544u, c.V0);
				c.V0 = 4096u;
				memory.WriteU32(c.T5 - 7512u, c.A3);
				memory.WriteU32(c.T6 - 7528u, c.V0);
				memory.WriteU32(c.FP + 4u, 0u);
				return true;
			}

			/// <summary>
			/// The Y counterpart of ClipNegativeX: it requires dy &lt; 0 and start.y &gt;= E &gt;=
			/// end.y, then bounds the crossing's X by S0+34 and Z by S0+38. Its X multiplier is the
			/// halfword at A2-2. It leaves V0 = 4096 for ClearNormalX and V1 = end.z for
			/// ClearNormalZ, and sets the second point's Y to E+4.
			/// </summary>
			public static bool ClipNegativeY(CpuContext c, PSMemory memory) {
				c.A0 = (uint)(short)memory.ReadU16(c.GP + 1230u);
				c.A2 = 2148466688u;
				c.A2 = c.A2 - 9566u;
				if ((int)c.A0 >= 0) {
					return false;
				}
				c.A3 = (uint)(short)memory.ReadU16(c.GP + 1222u);
				c.V1 = (uint)(short)memory.ReadU16(c.S1 + 2u);
				c.V0 = c.A3 - c.V1;
				c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
				bool tooFar = c.V0 != 0u;
				c.V0 = (uint)((int)c.V1 < (int)c.A3 ? 1 : 0);
				if (tooFar || c.V0 != 0u) {
					return false;
				}
				c.V0 = (uint)(short)memory.ReadU16(c.A1 + 2u);
				c.V0 = c.A3 - c.V0;
				c.V0 = c.V0 << 12;
				Divide(c, c.V0, c.A0);
				c.A0 = c.LO;
				c.V0 = (uint)(short)memory.ReadU16(c.A2 - 2u);
				Multiply(c, c.A0, c.V0);
				c.V1 = c.LO;
				c.V0 = (uint)(short)memory.ReadU16(c.GP + 1232u);
				Multiply(c, c.A0, c.V0);
				c.A0 = memory.ReadU16(c.A1);
				c.V0 = (uint)((int)c.V1 >> 12);
				c.A0 = c.A0 + c.V0;
				memory.WriteU16(c.GP + 1236u, (ushort)c.A0);
				c.A0 = c.A0 << 16;
				c.T0 = (uint)((int)c.A0 >> 16);
				c.A0 = (uint)((int)c.A0 >> 31);
				c.V1 = memory.ReadU16(c.A1 + 4u);
				c.A2 = c.LO;
				c.V0 = (uint)((int)c.A2 >> 12);
				c.A2 = c.V1 + c.V0;
				c.V0 = c.T0 ^ c.A0;
				memory.WriteU16(c.GP + 1240u, (ushort)c.A2);
				c.V1 = memory.ReadU16(c.S0 + 34u);
				c.V0 = c.V0 - c.A0;
				c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
				c.V0 = c.A2 << 16;
				if (c.V1 != 0u) {
					return false;
				}
				c.A2 = (uint)((int)c.V0 >> 16);
				c.V0 = (uint)((int)c.V0 >> 31);
				c.V1 = c.A2 ^ c.V0;
				c.A0 = memory.ReadU16(c.S0 + 38u);
				c.V1 = c.V1 - c.V0;
				c.A0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
				// T6 is set before the last bound test so that ClearNormalX can address T6-7528
				// afterwards.
				c.T6 = 2148466688u;
				if (c.A0 != 0u) {
					return false;
				}
				c.V0 = (uint)(short)memory.ReadU16(c.GP + 1238u);
				memory.WriteU32(c.T5 - 7512u, c.T0);
				memory.WriteU32(c.S7 + 8u, c.A2);
				memory.WriteU32(c.S7 + 4u, c.V0);
				c.V0 = (uint)(short)memory.ReadU16(c.A1);
				memory.WriteU32(c.T4 - 7544u, c.V0);
				c.V0 = (uint)(short)memory.ReadU16(c.A1 + 2u);
				memory.WriteU32(c.S6 + 4u, c.V0);
				c.V1 = (uint)(short)memory.ReadU16(c.A1 + 4u);
				c.V0 = c.A3 + 4u;
				memory.WriteU32(c.S7 + 4u, c.A3);
				memory.WriteU32(c.S6 + 4u, c.V0);
				c.V0 = 4096u;
				return true;
			}

			/// <summary>
			/// The Z counterpart: it requires dz &lt; 0 and bounds the crossing's X and Y by S0+34
			/// and S0+36. It writes the normal's X = 0 and Z = 4096 itself, and leaves V1 = end.z
			/// and V0 = E+4 for ClearNormalY.
			/// </summary>
			public static bool ClipNegativeZ(CpuContext c, PSMemory memory) {
				c.A0 = (uint)(short)memory.ReadU16(c.GP + 1232u);
				c.A2 = 2148466688u;
				c.A2 = c.A2 - 9564u;
				if ((int)c.A0 >= 0) {
					return false;
				}
				c.T0 = (uint)(short)memory.ReadU16(c.GP + 1224u);
				c.V1 = (uint)(short)memory.ReadU16(c.S1 + 4u);
				c.V0 = c.T0 - c.V1;
				c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
				bool tooFar = c.V0 != 0u;
				c.V0 = (uint)((int)c.V1 < (int)c.T0 ? 1 : 0);
				if (tooFar || c.V0 != 0u) {
					return false;
				}
				c.V0 = (uint)(short)memory.ReadU16(c.A1 + 4u);
				c.V0 = c.T0 - c.V0;
				c.V0 = c.V0 << 12;
				Divide(c, c.V0, c.A0);
				c.A0 = c.LO;
				c.V0 = (uint)(short)memory.ReadU16(c.A2 - 4u);
				Multiply(c, c.A0, c.V0);
				c.V1 = c.LO;
				c.V0 = (uint)(short)memory.ReadU16(c.GP + 1230u);
				Multiply(c, c.A0, c.V0);
				c.A0 = memory.ReadU16(c.A1);
				c.V0 = (uint)((int)c.V1 >> 12);
				c.A0 = c.A0 + c.V0;
				memory.WriteU16(c.GP + 1236u, (ushort)c.A0);
				c.A0 = c.A0 << 16;
				c.A3 = (uint)((int)c.A0 >> 16);
				c.A0 = (uint)((int)c.A0 >> 31);
				c.V1 = memory.ReadU16(c.A1 + 2u);
				c.A2 = c.LO;
				c.V0 = (uint)((int)c.A2 >> 12);
				c.A2 = c.V1 + c.V0;
				c.V0 = c.A3 ^ c.A0;
				memory.WriteU16(c.GP + 1238u, (ushort)c.A2);
				c.V1 = memory.ReadU16(c.S0 + 34u);
				c.V0 = c.V0 - c.A0;
				c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
				c.V0 = c.A2 << 16;
				if (c.V1 != 0u) {
					return false;
				}
				c.A2 = (uint)((int)c.V0 >> 16);
				c.V0 = (uint)((int)c.V0 >> 31);
				c.V1 = c.A2 ^ c.V0;
				c.A0 = memory.ReadU16(c.S0 + 36u);
				c.V1 = c.V1 - c.V0;
				c.A0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
				c.T6 = 2148466688u;
				if (c.A0 != 0u) {
					return false;
				}
				c.V0 = (uint)(short)memory.ReadU16(c.GP + 1240u);
				memory.WriteU32(c.T5 - 7512u, c.A3);
				memory.WriteU32(c.S7 + 4u, c.A2);
				memory.WriteU32(c.S7 + 8u, c.V0);
				c.V0 = (uint)(short)memory.ReadU16(c.A1);
				memory.WriteU32(c.T4 - 7544u, c.V0);
				c.V0 = (uint)(short)memory.ReadU16(c.A1 + 2u);
				memory.WriteU32(c.S6 + 4u, c.V0);
				c.V1 = (uint)(short)memory.ReadU16(c.A1 + 4u);
				c.V0 = 4096u;
				memory.WriteU32(c.S7 + 8u, c.T0);
				memory.WriteU32(c.T6 - 7528u, 0u);
				memory.WriteU32(c.FP + 8u, c.V0);
				c.V0 = c.T0 + 4u;
				return true;
			}

			/// <summary>
			/// Negated extents let the positive tests reuse the same formulas against the opposite
			/// faces. The extent halfword is negated as a 32-bit value, so an extent of 10 leaves
			/// V1 = 0xFFFFFFF6, which ClipPositiveX sign-extends to -10.
			/// </summary>
			public static void NegateExtents(CpuContext c, PSMemory memory) {
				c.V0 = memory.ReadU16(c.S0 + 34u);
				c.V1 = 0u - c.V0;
				memory.WriteU16(c.GP + 1220u, (ushort)c.V1);
				c.V0 = memory.ReadU16(c.S0 + 36u);
				c.V0 = 0u - c.V0;
				memory.WriteU16(c.GP + 1222u, (ushort)c.V0);
				c.V0 = memory.ReadU16(c.S0 + 38u);
				c.A0 = (uint)(short)memory.ReadU16(c.GP + 1228u);
				c.V0 = 0u - c.V0;
				memory.WriteU16(c.GP + 1224u, (ushort)c.V0);
			}

			/// <summary>
			/// Mirror of ClipNegativeX for dx &gt; 0 against the plane at -E. It requires start.x
			/// &lt;= -E &lt;= end.x, so t &gt;= 0. The second point's X becomes -E-4 and the
			/// normal's X becomes -4096.
			/// </summary>
			public static bool ClipPositiveX(CpuContext c, PSMemory memory) {
				c.V0 = c.V1 << 16;
				if ((int)c.A0 <= 0) {
					return false;
				}
				c.V1 = (uint)(short)memory.ReadU16(c.S1);
				c.A3 = (uint)((int)c.V0 >> 16);
				c.V0 = c.A3 - c.V1;
				c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
				// tooFar here means end.x has not reached -E (dx < -E - start.x).
				bool tooFar = c.V0 != 0u;
				c.V0 = (uint)((int)c.A3 < (int)c.V1 ? 1 : 0);
				if (tooFar || c.V0 != 0u) {
					return false;
				}
				c.V0 = (uint)(short)memory.ReadU16(c.A1);
				c.V0 = c.A3 - c.V0;
				c.V0 = c.V0 << 12;
				Divide(c, c.V0, c.A0);
				c.A0 = c.LO;
				c.V0 = (uint)(short)memory.ReadU16(c.GP + 1230u);
				Multiply(c, c.A0, c.V0);
				c.V1 = c.LO;
				c.V0 = (uint)(short)memory.ReadU16(c.GP + 1232u);
				Multiply(c, c.A0, c.V0);
				c.A0 = memory.ReadU16(c.A1 + 2u);
				c.V0 = (uint)((int)c.V1 >> 12);
				c.A0 = c.A0 + c.V0;
				memory.WriteU16(c.GP + 1238u, (ushort)c.A0);
				c.A0 = c.A0 << 16;
				c.T0 = (uint)((int)c.A0 >> 16);
				c.A0 = (uint)((int)c.A0 >> 31);
				c.V1 = memory.ReadU16(c.A1 + 4u);
				c.A2 = c.LO;
				c.V0 = (uint)((int)c.A2 >> 12);
				c.A2 = c.V1 + c.V0;
				c.V0 = c.T0 ^ c.A0;
				memory.WriteU16(c.GP + 1240u, (ushort)c.A2);
				c.V1 = memory.ReadU16(c.S0 + 36u);
				c.V0 = c.V0 - c.A0;
				c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
				c.V0 = c.A2 << 16;
				if (c.V1 != 0u) {
					return false;
				}
				c.A2 = (uint)((int)c.V0 >> 16);
				c.V0 = (uint)((int)c.V0 >> 31);
				c.V1 = c.A2 ^ c.V0;
				c.A0 = memory.ReadU16(c.S0 + 38u);
				c.V1 = c.V1 - c.V0;
				c.A0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
				c.T6 = 2148466688u;
				if (c.A0 != 0u) {
					return false;
				}
				c.V0 = (uint)(short)memory.ReadU16(c.GP + 1236u);
				memory.WriteU32(c.S7 + 4u, c.T0);
				memory.WriteU32(c.S7 + 8u, c.A2);
				memory.WriteU32(c.T5 - 7512u, c.V0);
				c.V0 = (uint)(short)memory.ReadU16(c.A1);
				memory.WriteU32(c.T4 - 7544u, c.V0);
				c.V0 = (uint)(short)memory.ReadU16(c.A1 + 2u);
				memory.WriteU32(c.S6 + 4u, c.V0);
				c.V1 = (uint)(short)memory.ReadU16(c.A1 + 4u);
				c.V0 = c.A3 - 4u;
				memory.WriteU32(c.T4 - 7544u, c.V0);
				c.V0 = 4294963200u;
				memory.WriteU32(c.T5 - 7512u, c.A3);
				memory.WriteU32(c.T6 - 7528u, c.V0);
				memory.WriteU32(c.FP + 4u, 0u);
				return true;
			}

			/// <summary>
			/// Mirror of ClipNegativeY for dy &gt; 0. The second point's Y is -E-4, and V0 = -4096
			/// goes to ClearNormalX for the normal's Y.
			/// </summary>
			public static bool ClipPositiveY(CpuContext c, PSMemory memory) {
				c.A0 = (uint)(short)memory.ReadU16(c.GP + 1230u);
				c.A2 = 2148466688u;
				c.A2 = c.A2 - 9566u;
				if ((int)c.A0 <= 0) {
					return false;
				}
				c.A3 = (uint)(short)memory.ReadU16(c.GP + 1222u);
				c.V1 = (uint)(short)memory.ReadU16(c.S1 + 2u);
				c.V0 = c.A3 - c.V1;
				c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
				bool tooFar = c.V0 != 0u;
				c.V0 = (uint)((int)c.A3 < (int)c.V1 ? 1 : 0);
				if (tooFar || c.V0 != 0u) {
					return false;
				}
				c.V0 = (uint)(short)memory.ReadU16(c.A1 + 2u);
				c.V0 = c.A3 - c.V0;
				c.V0 = c.V0 << 12;
				Divide(c, c.V0, c.A0);
				c.A0 = c.LO;
				c.V0 = (uint)(short)memory.ReadU16(c.A2 - 2u);
				Multiply(c, c.A0, c.V0);
				c.V1 = c.LO;
				c.V0 = (uint)(short)memory.ReadU16(c.GP + 1232u);
				Multiply(c, c.A0, c.V0);
				c.A0 = memory.ReadU16(c.A1);
				c.V0 = (uint)((int)c.V1 >> 12);
				c.A0 = c.A0 + c.V0;
				memory.WriteU16(c.GP + 1236u, (ushort)c.A0);
				c.A0 = c.A0 << 16;
				c.T0 = (uint)((int)c.A0 >> 16);
				c.A0 = (uint)((int)c.A0 >> 31);
				c.V1 = memory.ReadU16(c.A1 + 4u);
				c.A2 = c.LO;
				c.V0 = (uint)((int)c.A2 >> 12);
				c.A2 = c.V1 + c.V0;
				c.V0 = c.T0 ^ c.A0;
				memory.WriteU16(c.GP + 1240u, (ushort)c.A2);
				c.V1 = memory.ReadU16(c.S0 + 34u);
				c.V0 = c.V0 - c.A0;
				c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
				c.V0 = c.A2 << 16;
				if (c.V1 != 0u) {
					return false;
				}
				c.A2 = (uint)((int)c.V0 >> 16);
				c.V0 = (uint)((int)c.V0 >> 31);
				c.V1 = c.A2 ^ c.V0;
				c.A0 = memory.ReadU16(c.S0 + 38u);
				c.V1 = c.V1 - c.V0;
				c.A0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
				c.T6 = 2148466688u;
				if (c.A0 != 0u) {
					return false;
				}
				c.V0 = (uint)(short)memory.ReadU16(c.GP + 1238u);
				memory.WriteU32(c.T5 - 7512u, c.T0);
				memory.WriteU32(c.S7 + 8u, c.A2);
				memory.WriteU32(c.S7 + 4u, c.V0);
				c.V0 = (uint)(short)memory.ReadU16(c.A1);
				memory.WriteU32(c.T4 - 7544u, c.V0);
				c.V0 = (uint)(short)memory.ReadU16(c.A1 + 2u);
				memory.WriteU32(c.S6 + 4u, c.V0);
				c.V1 = (uint)(short)memory.ReadU16(c.A1 + 4u);
				c.V0 = c.A3 - 4u;
				memory.WriteU32(c.S7 + 4u, c.A3);
				memory.WriteU32(c.S6 + 4u, c.V0);
				c.V0 = 4294963200u;
				return true;
			}

			/// <summary>
			/// Mirror of ClipNegativeZ for dz &gt; 0. It divides by V1 (dz) instead of A0 and
			/// resets A0 to S0 on several paths. The normal's Z becomes -4096, and V0 = plane - 4
			/// is left for ClearNormalY.
			/// </summary>
			public static bool ClipPositiveZ(CpuContext c, PSMemory memory) {
				c.V1 = (uint)(short)memory.ReadU16(c.GP + 1232u);
				c.A2 = 2148466688u;
				c.A2 = c.A2 - 9564u;
				c.A0 = c.S0;
				if ((int)c.V1 <= 0) {
					return false;
				}
				c.T0 = (uint)(short)memory.ReadU16(c.GP + 1224u);
				c.A0 = (uint)(short)memory.ReadU16(c.S1 + 4u);
				c.V0 = c.T0 - c.A0;
				c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
				bool tooFar = c.V0 != 0u;
				c.V0 = (uint)((int)c.T0 < (int)c.A0 ? 1 : 0);
				if (tooFar) {
					return false;
				}
				c.A0 = c.S0;
				if (c.V0 != 0u) {
					return false;
				}
				c.V0 = (uint)(short)memory.ReadU16(c.A1 + 4u);
				c.V0 = c.T0 - c.V0;
				c.V0 = c.V0 << 12;
				Divide(c, c.V0, c.V1);
				c.A0 = c.LO;
				c.V0 = (uint)(short)memory.ReadU16(c.A2 - 4u);
				Multiply(c, c.A0, c.V0);
				c.V1 = c.LO;
				c.V0 = (uint)(short)memory.ReadU16(c.GP + 1230u);
				Multiply(c, c.A0, c.V0);
				c.A0 = memory.ReadU16(c.A1);
				c.V0 = (uint)((int)c.V1 >> 12);
				c.A0 = c.A0 + c.V0;
				memory.WriteU16(c.GP + 1236u, (ushort)c.A0);
				c.A0 = c.A0 << 16;
				c.A3 = (uint)((int)c.A0 >> 16);
				c.A0 = (uint)((int)c.A0 >> 31);
				c.V1 = memory.ReadU16(c.A1 + 2u);
				c.A2 = c.LO;
				c.V0 = (uint)((int)c.A2 >> 12);
				c.A2 = c.V1 + c.V0;
				c.V0 = c.A3 ^ c.A0;
				memory.WriteU16(c.GP + 1238u, (ushort)c.A2);
				c.V1 = memory.ReadU16(c.S0 + 34u);
				c.V0 = c.V0 - c.A0;
				c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
				c.A0 = c.S0;
				if (c.V1 != 0u) {
					return false;
				}
				c.V0 = c.A2 << 16;
				c.A2 = (uint)((int)c.V0 >> 16);
				c.V0 = (uint)((int)c.V0 >> 31);
				c.V1 = c.A2 ^ c.V0;
				c.A0 = memory.ReadU16(c.S0 + 36u);
				c.V1 = c.V1 - c.V0;
				c.A0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
				bool outside = c.A0 != 0u;
				c.A0 = c.S0;
				if (outside) {
					return false;
				}
				c.V0 = (uint)(short)memory.ReadU16(c.GP + 1240u);
				memory.WriteU32(c.T5 - 7512u, c.A3);
				memory.WriteU32(c.S7 + 4u, c.A2);
				memory.WriteU32(c.S7 + 8u, c.V0);
				c.V0 = (uint)(short)memory.ReadU16(c.A1);
				memory.WriteU32(c.T4 - 7544u, c.V0);
				c.V0 = (uint)(short)memory.ReadU16(c.A1 + 2u);
				c.T6 = 2148466688u;
				memory.WriteU32(c.S6 + 4u, c.V0);
				c.V1 = (uint)(short)memory.ReadU16(c.A1 + 4u);
				c.V0 = 4294963200u;
				memory.WriteU32(c.S7 + 8u, c.T0);
				memory.WriteU32(c.T6 - 7528u, 0u);
				memory.WriteU32(c.FP + 8u, c.V0);
				c.V0 = c.T0 - 4u;
				return true;
			}

			/// <summary>
			/// Zeroes the normal's X word and stores V0, which is ±4096 from a Y test, as its Y.
			/// </summary>
			public static void ClearNormalX(CpuContext c, PSMemory memory) {
				memory.WriteU32(c.T6 - 7528u, 0u);
				memory.WriteU32(c.FP + 4u, c.V0);
			}

			/// <summary>
			/// Zeroes the normal's Z and sets the second point's Z from V1, which every preceding
			/// test leaves as end.z.
			/// </summary>
			public static void ClearNormalZ(CpuContext c, PSMemory memory) {
				memory.WriteU32(c.FP + 8u, 0u);
				memory.WriteU32(c.S6 + 8u, c.V1);
			}

			/// <summary>
			/// Zeroes the normal's Y. S6+8 is written first with V1 and then with V0, so V0 (the
			/// plane ±4 from a Z test) is the value that remains.
			/// </summary>
			public static void ClearNormalY(CpuContext c, PSMemory memory) {
				memory.WriteU32(c.FP + 4u, 0u);
				memory.WriteU32(c.S6 + 8u, c.V1);
				memory.WriteU32(c.S6 + 8u, c.V0);
			}

			/// <summary>
			/// Reloads RA, FP and S7..S0 from SP+40..76 and releases an 80-byte frame. The frame
			/// must already hold these registers on entry, because the calling method writes only
			/// SP+32 and SP+36.
			/// </summary>
			public static void RestoreSavedRegisters(CpuContext c, PSMemory memory) {
				c.RA = memory.ReadU32(c.SP + 76u);
				c.FP = memory.ReadU32(c.SP + 72u);
				c.S7 = memory.ReadU32(c.SP + 68u);
				c.S6 = memory.ReadU32(c.SP + 64u);
				c.S5 = memory.ReadU32(c.SP + 60u);
				c.S4 = memory.ReadU32(c.SP + 56u);
				c.S3 = memory.ReadU32(c.SP + 52u);
				c.S2 = memory.ReadU32(c.SP + 48u);
				c.S1 = memory.ReadU32(c.SP + 44u);
				c.S0 = memory.ReadU32(c.SP + 40u);
				c.SP = c.SP + 80u;
			}
		}
	}
}
