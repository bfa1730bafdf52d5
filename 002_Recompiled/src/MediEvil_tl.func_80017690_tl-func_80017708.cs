/*
 * Runs a per-entry update loop over a table walked backwards in 24-byte steps: S0 points at an
 * entry, S3 at a parallel slot holding a pointer to a record, and S4 counts down to -1. For each
 * active entry, a state index selects a handler from a 12-word jump table at 0x80010050; the
 * handler adjusts a signed level halfword at S0+6 and raises the S1 and S2 flags. The shared tail
 * then scales that level by three bytes of the record and calls func_80016D34 when S1 is raised,
 * and calls func_80017B24 when S2 is raised. The two extra entry points repeat one handler plus
 * that tail and hand the next iteration back through the dispatcher, so all three share one stack
 * frame of 0x40 bytes and the same register roles.
 */
namespace Recompiled
{
	using System.Diagnostics.CodeAnalysis;
	using System.Runtime.CompilerServices;
	using ZalriVel.Runtime;
	using ZalriVel.Runtime.Context;
	using ZalriVel.Runtime.Dispatch;
	using ZalriVel.Runtime.Memory;

	public static partial class MediEvil_tl
	{
		/// <summary>
		/// Expects the caller to have saved S0–S7 and RA at SP+0x18..0x38 and loaded S0, S3, S4,
		/// S5, S6 and S7; the epilogue restores them and pops the frame.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining), SuppressMessage("Style", "IDE0060:Remove unused parameter")]
		public static void func_80017690_tl(CpuContext c, IMemory m)
		{
			// !# pragma annotation - function
			var pm = (PSMemory)m;
			// Each pass handles one entry; the loop stops when S4 goes negative, so an initial S4
			// of n covers n+1 entries.
			do
			{
				Interrupts.Poll(c, m);
				// A zero word at S0-8 marks the entry inactive; it then skips the handlers and
				// both flag checks and goes straight to the loop tail.
				c.V0 = pm.ReadU32(c.S0 - 8);
				if (c.V0 != 0U)
				{
					c.V1 = pm.ReadU32(c.S0 - 4);
					// Unsigned compare, so any index of 12 or more, including values that would be
					// negative as signed, counts as out of range.
					c.V0 = (c.V1 < 12U ? 1U : 0U);
					if (c.V0 == 0U)
					{
						// An out-of-range index runs no handler, but the S1/S2 checks below still
						// run.
						c.V0 = 0x80010000 + 0; // !# handle as two-part immediate
					}
					else
					{
						c.V0 = 0x80010000 + 0; // !# handle as two-part immediate
						c.V0 += 0x50; // !# two part immediate, seperated from 0x80010050
						// Word-sized table slots: index 3 reads the handler address from
						// 0x80010050 + 12 = 0x8001005C.
						c.V1 = c.V1 << 2;
						c.V1 += c.V0;
						c.V0 = pm.ReadU32(c.V1 + 0);
						// Every known table value maps to a local label; the case constants are
						// those handler addresses written in decimal.
						switch (c.V0)
						{
							case 2_147_579_600U: goto L_80017788;
							case 2_147_579_656U: goto L_800177C8;
							case 2_147_579_720U: goto L_800177F0;
							case 2_147_580_072U: goto L_80017918;
							case 2_147_580_080U: goto L_80017920;
							case 2_147_580_128U: goto L_80017950;
							case 2_147_580_152U: goto L_80017968;
							case 2_147_580_232U: goto L_800179B8;
							case 2_147_580_300U: goto L_800179FC;
							case 2_147_580_332U: goto L_80017A2C;
							case 2_147_580_384U: goto L_80017A54;
							case 2_147_580_452U: goto L_80017AA8;
						}
						// Any other address is run through the dispatcher, and this method returns
						// without the loop tail or register restore, so the target code must
						// finish the loop and the epilogue itself.
						Dispatcher.Call(c, m, c.V0);
						return;
					// Raises the level by 3, clamped at 127: level 125 becomes 127 rather than
					// 128.
					L_80017788:
						c.V0 = (uint)(short)pm.ReadU16(c.S0 + 6); // !# mips2c uses the opposite order
						c.V1 = pm.ReadU16(c.S0 + 6);
						c.V0 += 3;
						c.V0 = ((int)c.V0 < 128 ? 1U : 0U);
						if (c.V0 != 0U)
						{
							c.V0 = c.V1 + 3;
						}
						else
						{
							c.V0 = c.V1 + 3;
							c.V0 = 127;
						}
						pm.WriteU16(c.S0 + 6, (ushort)c.V0);
						c.V0 = c.V0 << 0x10;
						c.V0 = (uint)((int)c.V0 >> 0x10); // special case shifts
						// Reaching exactly S7 also raises S2; S1 is raised either way.
						if (c.V0 != c.S7)
						{
							c.S1 = 1;
							goto L_80017AA8;
						}
						c.S1 = 1;
						c.S2 = 1;
						goto L_80017AA8;
					// Advances a phase halfword at S0+4 by 0x42 and sets the level from a table at
					// S6 indexed by that phase.
					L_800177C8:
						c.V0 = pm.ReadU16(c.S0 + 4);
						c.V0 += 0x42;
						pm.WriteU16(c.S0 + 4, (ushort)c.V0);
						c.V0 &= 0xFFF;
						// Phase 0 becomes 66, so the halfword is read from S6 + 264; the mask
						// keeps the phase inside a 4096-entry table of 4-byte steps.
						c.V0 = c.V0 << 2;
						c.V0 += c.S6;
						c.V0 = pm.ReadU16(c.V0);
						c.V1 = (uint)(short)pm.ReadU16(c.S0 + 4); // !# mips2c uses the opposite order
						c.V0 = c.V0 << 0x10;
						// Shifting left 16 and then right 21 sign-extends the halfword and divides
						// it by 32, rounding toward minus infinity.
						c.V0 = (uint)((int)c.V0 >> 0x15); // special case shifts
						// Once the signed phase reaches 2000, S2 is raised as well.
						c.V1 = ((int)c.V1 < 2000 ? 1U : 0U);
						if (c.V1 != 0U)
						{
							pm.WriteU16(c.S0 + 6, (ushort)c.V0);
						}
						else
						{
							pm.WriteU16(c.S0 + 6, (ushort)c.V0);
							c.S2 = 1;
						}
						goto L_80017A4C;
					// Bit value 2 in the flags word at S0-12 picks between approaching S7 and an
					// oscillation driven by the table.
					L_800177F0:
						c.V0 = pm.ReadU32(c.S0 - 12);
						c.V0 &= 2;
						if (c.V0 == 0U)
						{
							c.V0 = (uint)(short)pm.ReadU16(c.S0 + 6); // !# mips2c uses the opposite order
							c.V0 = c.S7 - c.V0;
							// Moves half the remaining distance: level 0 with S7 = 100 gives a
							// step of 50.
							c.A1 = (uint)((int)c.V0 >> 1); // special case shifts
							c.V0 = pm.ReadU16(c.S0 + 6);
							if (c.A1 != 0U)
							{
								c.V0 += c.A1;
								goto L_80017834;
							}
							// When the halved distance is 0, the level snaps to S7 and flag bit 2
							// is set, so later passes take the oscillation branch.
							c.V0 += c.A1;
							c.V0 = pm.ReadU32(c.S0 - 12);
							pm.WriteU16(c.S0 + 6, (ushort)c.S7);
							c.V0 |= 2;
							pm.WriteU32(c.S0 - 12, c.V0);
							goto L_80017848;
						}
						// The oscillation steps the phase by 1 and reads (phase & 0x3F) * 128
						// bytes into the S6 table; phase 5 reads S6 + 640.
						c.V0 = pm.ReadU16(c.S0 + 4);
						c.V0 += 1;
						pm.WriteU16(c.S0 + 4, (ushort)c.V0);
						c.V0 = c.V0 << 7;
						c.V0 &= 0x1F80;
						c.V0 += c.S6;
						c.V0 = pm.ReadU16(c.V0);
						c.V0 = c.V0 << 0x10;
						c.V0 = (uint)((int)c.V0 >> 0x14); // special case shifts
						// The table value divided by 16 is centred on 127.
						c.V0 += 0x7F;
					L_80017834:
						pm.WriteU16(c.S0 + 6, (ushort)c.V0);
					// Builds three scaled values from record bytes +8, +9 and +10 for
					// func_80016D34, one per byte.
					L_80017848:
						c.V0 = pm.ReadU32(c.S3 + 0);
						c.V0 = pm.ReadU8(c.V0 + 8);
						c.V1 = (uint)(short)pm.ReadU16(c.S0 + 6); // !# mips2c uses the opposite order
						c.A0 = c.V0 << 1;
						// The multiplier is twice the byte, capped at 255: a byte of 200 gives
						// 400, so the level is multiplied by 255 instead.
						c.V0 = ((int)c.A0 < 256 ? 1U : 0U);
						if (c.V0 == 0U)
						{
							// mult (integer multiplication) Might be Unsigned
							long prod = (long)(int)c.V1 * (long)(int)c.A0;
							c.LO = (uint)prod; c.HI = (uint)(prod >> 32);
						}
						else
						{
							// mult (integer multiplication) Might be Unsigned
							long prod = (long)(int)c.V1 * (long)(int)c.A0;
							c.LO = (uint)prod; c.HI = (uint)(prod >> 32);
							c.T0 = c.LO;
							c.V0 = c.T0 << 8;
							goto L_8001789C;
						}
						// Builds level * 255 from a shift and a subtraction, without using the
						// product just computed.
						c.V0 = c.V1 << 8;
						c.V0 -= c.V1;
						c.V0 = c.V0 << 8;
					L_8001789C:
						c.A1 = (uint)((int)c.V0 >> 16); // special case shifts
						c.V0 = pm.ReadU32(c.S3 + 0);
						c.V0 = pm.ReadU8(c.V0 + 9);
						c.V1 = (uint)(short)pm.ReadU16(c.S0 + 6); // !# mips2c uses the opposite order
						c.A0 = c.V0 << 1;
						c.V0 = ((int)c.A0 < 256 ? 1U : 0U);
						if (c.V0 == 0U)
						{
							// mult (integer multiplication) Might be Unsigned
							long prod = (long)(int)c.V1 * (long)(int)c.A0;
							c.LO = (uint)prod; c.HI = (uint)(prod >> 32);
						}
						else
						{
							// mult (integer multiplication) Might be Unsigned
							long prod = (long)(int)c.V1 * (long)(int)c.A0;
							c.LO = (uint)prod; c.HI = (uint)(prod >> 32);
							c.T0 = c.LO;
							c.V0 = c.T0 << 8;
							goto L_800178D0;
						}
						c.V0 = c.V1 << 8;
						c.V0 -= c.V1;
						c.V0 = c.V0 << 8;
					L_800178D0:
						c.A2 = (uint)((int)c.V0 >> 16); // special case shifts
						c.V0 = pm.ReadU32(c.S3 + 0);
						c.V0 = pm.ReadU8(c.V0 + 10);
						c.V1 = (uint)(short)pm.ReadU16(c.S0 + 6); // !# mips2c uses the opposite order
						c.A0 = c.V0 << 1;
						c.V0 = ((int)c.A0 < 256 ? 1U : 0U);
						if (c.V0 == 0U)
						{
							// mult (integer multiplication) Might be Unsigned
							long prod = (long)(int)c.V1 * (long)(int)c.A0;
							c.LO = (uint)prod; c.HI = (uint)(prod >> 32);
						}
						else
						{
							// mult (integer multiplication) Might be Unsigned
							long prod = (long)(int)c.V1 * (long)(int)c.A0;
							c.LO = (uint)prod; c.HI = (uint)(prod >> 32);
							c.T0 = c.LO;
							c.V0 = c.T0 << 8;
							goto L_80017904;
						}
						c.V0 = c.V1 << 8;
						c.V0 -= c.V1;
						c.V0 = c.V0 << 8;
					L_80017904:
						c.A3 = (uint)((int)c.V0 >> 16); // special case shifts
						// Bit 0 of the record's word at +12 decides whether S5 or 0 goes into the
						// stack argument slot at SP+0x10.
						c.V0 = pm.ReadU32(c.S3 + 0);
						c.V0 = pm.ReadU32(c.V0 + 12);
						c.V0 = c.V0 & 1;
						if (c.V0 != 0U)
						{
							pm.WriteU32(c.SP + 0x10, c.S5);
						}
						else
						{
							pm.WriteU32(c.SP + 0x10, 0);
						}
						c.A0 = pm.ReadU32(c.S0 - 8);
						goto L_80017AA0;
					// Two handlers share one approach routine, with 127 and 45 as their targets.
					L_80017918:
						c.V1 = 127;
						goto L_80017924;
					L_80017920:
						c.V1 = 45;
					L_80017924:
						c.V0 = (uint)(short)pm.ReadU16(c.S0 + 6); // !# mips2c uses the opposite order
						c.V0 = c.V1 - c.V0;
						// Moves a quarter of the way each pass: level 0 toward 127 gives a step of
						// 31.
						c.A1 = (uint)((int)c.V0 >> 2); // special case shifts
						c.V0 = pm.ReadU16(c.S0 + 6);
						if (c.A1 == 0U)
						{
							c.V0 += c.A1;
						}
						else
						{
							c.V0 += c.A1;
							pm.WriteU16(c.S0 + 6, (ushort)c.V0);
							goto L_80017A4C;
						}
						// Once the quarter step reaches 0 (level 124 toward 127), the level snaps
						// to the target and S2 is raised.
						pm.WriteU16(c.S0 + 6, (ushort)c.V1);
						goto L_80017A48;
					// Decays by the rounded-up quarter: level 10 loses 3 and becomes 7, level 1
					// becomes 0, and level 0 stays 0.
					L_80017950:
						c.V1 = (uint)(short)pm.ReadU16(c.S0 + 6); // !# mips2c uses the opposite order
						c.V0 = pm.ReadU16(c.S0 + 6);
						c.V1 += 3;
						c.V1 = (uint)((int)c.V1 >> 2); // special case shifts But seen as signed
						c.V0 -= c.V1;
						goto L_80017984;
					// Two-rate decay: a level of 128 or more loses a quarter (200 becomes 150),
					// and a lower level loses 5, clamped at 0 (7 becomes 2, 3 becomes 0).
					L_80017968:
						c.A0 = pm.ReadU16(c.S0 + 6);
						c.A1 = c.A0 << 0x10;
						c.V1 = (uint)((int)c.A1 >> 0x10); // special case shifts
						c.V0 = ((int)c.V1 < 128 ? 1U : 0U);
						if (c.V0 != 0U)
						{
							c.V0 = (uint)((int)c.A1 >> 0x12); // special case shifts
						}
						else
						{
							c.V0 = (uint)((int)c.A1 >> 0x12); // special case shifts
							c.V0 = c.A0 - c.V0;
							goto L_80017984;
						}
						c.V0 = c.V1 - 5;
						if ((int)c.V0 >= 0 /* BGEZ */)
						{
							c.V0 = c.A0 - 5;
						}
						else
						{
							c.V0 = c.A0 - 5;
							c.V0 = 0;
						}
					// After the write, a level of zero raises S2 besides S1.
					L_80017984:
						pm.WriteU16(c.S0 + 6, (ushort)c.V0);
						c.V0 = (uint)(short)pm.ReadU16(c.S0 + 6);
						if (c.V0 != 0U)
						{
							c.S1 = 1;
							goto L_80017AA8;
						}
						c.S1 = 1;
						c.S2 = 1;
						goto L_80017AA8;
					// Same decay as above; when it reaches zero, only the entry with S4 equal to
					// 21 also runs func_80017E54.
					L_800179B8:
						c.V1 = (uint)(short)pm.ReadU16(c.S0 + 6); // !# mips2c uses the opposite order
						c.V0 = pm.ReadU16(c.S0 + 6);
						c.V1 += 3;
						c.V1 = (uint)((int)c.V1 >> 2); // special case shifts But seen as signed
						c.V0 -= c.V1;
						pm.WriteU16(c.S0 + 6, (ushort)c.V0);
						c.V0 = c.V0 << 0x10;
						// Tests only the low 16 bits, which hold the stored level.
						if (c.V0 != 0U)
						{
							c.S1 = 1;
							goto L_80017AA8;
						}
						c.S1 = 1;
						c.V0 = 21;
						if (c.S4 != c.V0)
						{
							c.S2 = 1;
							goto L_80017AA8;
						}
						c.S2 = 1;
						c.RA = 0x80017980;
						func_80017E54(c, m);
					L_80017A48:
						c.S2 = 1;
					L_80017A4C:
						c.S1 = 1;
						goto L_80017AA8;
					// Calls the code at 0x800173D0 with the entry word and 4, then sets bit 1 of
					// the flags word at S0-12 and raises S2.
					L_800179FC:
						c.A0 = pm.ReadU32(c.S0 - 8);
						c.A1 = 4;
						c.RA = 0x80017998;
						Dispatcher.Call(c, m, 0x800173D0U);
						c.V0 = pm.ReadU32(c.S0 - 12);
						c.S2 = 1;
						// S2 is set to 1 first so it serves as the bit mask.
						c.V0 |= c.S2;
						pm.WriteU32(c.S0 - 12, c.V0);
						goto L_80017AA8;
					// Reads a global word at 0x800F0000 - 0x2254 and uses (value & 0xFF) * 32
					// bytes into the S6 table; a value of 3 reads S6 + 96.
					L_80017A2C:
						c.V0 = 0x800F0000 + 0; // !# handle as two-part immediate
						c.V0 = pm.ReadU32(c.V0 - 0x2254);
						c.V0 = c.V0 << 5;
						c.V0 &= 0x1FE0;
						c.V0 = c.V0 + c.S6;
						c.V0 = pm.ReadU16(c.V0);
						pm.WriteU32(c.SP + 0x10, c.S5);
						c.A0 = pm.ReadU32(c.S0 - 8);
						c.V0 = c.V0 << 0x10;
						c.V0 = (uint)((int)c.V0 >> 0x14); // special case shifts
						// Table value / 16, offset by 180 here and by 200 in the next handler.
						c.A1 = c.V0 + 0xB4;
						goto L_80017A9C;
					L_80017A54:
						c.V0 = 0x800F0000 + 0;
						c.V0 = pm.ReadU32(c.V0 - 0x2254);
						c.V0 = c.V0 << 7;
						c.V0 &= 0x1F80;
						c.V0 = c.V0 + c.S6;
						c.V0 = pm.ReadU16(c.V0);
						pm.WriteU32(c.SP + 0x10, c.S5);
						c.A0 = pm.ReadU32(c.S0 - 8);
						c.V0 = c.V0 << 0x10;
						c.V0 = (uint)((int)c.V0 >> 0x14); // special case shifts
						c.A1 = c.V0 + 0xC8;
					L_80017A9C:
						c.A3 = (uint)((int)c.A1 >> 2); // special case shifts
						c.A2 = c.A3 << 1;
						c.A2 += c.A3;
					// Shared call for handlers that set their own arguments; control then falls
					// into the flag checks.
					L_80017AA0:
						c.RA = 0x80017A24;
						func_80016D34(c, m);
					}
				// The handlers set S1 and S2 to 1, so these checks fire only if S5 holds that same
				// value. Each flag is cleared only when its call runs.
				L_80017AA8:
					if (c.S1 == c.S5)
					{
						c.V0 = pm.ReadU32(c.S3 + 0);
						c.V0 = pm.ReadU32(c.V0 + 0xC);
						c.V0 &= 2;
						// Bit value 2 in the record's word at +12 biases the level by 127 before
						// scaling.
						if (c.V0 != 0U)
						{
							c.V0 = (uint)(short)pm.ReadU16(c.S0 + 6); // !# mips2c uses the opposite order
							c.A1 = c.V0 + 0x7F;
						}
						else
						{
							c.A1 = (uint)(short)pm.ReadU16(c.S0 + 6); // !# mips2c uses the opposite order
						}
						c.A0 = pm.ReadU32(c.S3 + 0);
						c.V0 = pm.ReadU8(c.A0 + 8);
						// mult (integer multiplication) Might be Unsigned
						long prod = (long)(int)c.A1 * (long)(int)c.V0;
						c.LO = (uint)prod; c.HI = (uint)(prod >> 32);
						c.T1 = c.LO;
						c.V0 = pm.ReadU8(c.A0 + 9);
						// mult (integer multiplication) Might be Unsigned
						prod = (long)(int)c.A1 * (long)(int)c.V0;
						c.LO = (uint)prod; c.HI = (uint)(prod >> 32);
						c.V1 = c.LO;
						c.V0 = pm.ReadU8(c.A0 + 10);
						// mult (integer multiplication) Might be Unsigned
						prod = (long)(int)c.A1 * (long)(int)c.V0;
						c.LO = (uint)prod; c.HI = (uint)(prod >> 32);
						c.V0 = c.T1 << 8;
						c.A1 = (uint)((int)c.V0 >> 16); // special case shifts
						c.V0 = c.V1 << 8;
						c.A2 = (uint)((int)c.V0 >> 16); // special case shifts
						c.V0 = pm.ReadU32(c.A0 + 12);
						c.V0 = c.V0 & 1;
						c.A3 = c.LO;
						c.V1 = c.A3 << 8;
						if (c.V0 == 0U)
						{
							c.A3 = (uint)((int)c.V1 >> 16); // special case shifts
						}
						else
						{
							c.A3 = (uint)((int)c.V1 >> 16); // special case shifts
							pm.WriteU32(c.SP + 0x10, c.S5);
							goto L_80017AF8;
						}
						pm.WriteU32(c.SP + 0x10, 0);
					L_80017AF8:
						c.A0 = pm.ReadU32(c.S0 - 8);
						// Clears S1 so the next entry starts without a pending call.
						c.S1 = 0;
						c.RA = 0x80017AD0;
						func_80016D34(c, m);
					}
					if (c.S2 != c.S5)
					{
						c.A0 = c.S4;
					}
					else
					{
						c.A0 = c.S4;
						// Calls func_80017B24 with the entry index, the entry's first word and 1,
						// then clears S2.
						c.A1 = pm.ReadU32(c.S0 + 0);
						c.A2 = 1;
						c.S2 = 0;
						c.RA = 0x80017AE8;
						func_80017B24(c, m);
					}
				}
				// Steps S0 and S3 back one 24-byte entry together; S3 is also decremented once
				// more after the loop, so both end one entry below the last processed.
				c.S4 = c.S4 - 1;
				c.S0 = c.S0 - 24;
				if ((int)c.S4 < 0) break;
				c.S3 = c.S3 - 24;
			} while (true);
			// Epilogue restores the caller's registers from the shared frame.
			c.S3 = c.S3 - 24;
			c.RA = pm.ReadU32(c.SP + 0x38);
			c.S7 = pm.ReadU32(c.SP + 0x34);
			c.S6 = pm.ReadU32(c.SP + 0x30);
			c.S5 = pm.ReadU32(c.SP + 0x2C);
			c.S4 = pm.ReadU32(c.SP + 0x28);
			c.S3 = pm.ReadU32(c.SP + 0x24);
			c.S2 = pm.ReadU32(c.SP + 0x20);
			c.S1 = pm.ReadU32(c.SP + 0x1C);
			c.S0 = pm.ReadU32(c.SP + 0x18);
			c.SP = c.SP + 0x40;
		}

		/// <summary>
		/// Entry point that runs the +3 clamp handler for the current entry, then the S1/S2 tail
		/// and the loop step.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining), SuppressMessage("Style", "IDE0060:Remove unused parameter")]
		public static void func_800176D0(CpuContext c, IMemory m)
		{
			// !# pragma annotation - function
			var pm = (PSMemory)m;
			c.V0 = (uint)(short)pm.ReadU16(c.S0 + 6); // !# mips2c uses the opposite order
			c.V1 = pm.ReadU16(c.S0 + 6);
			c.V0 += 3;
			c.V0 = ((int)c.V0 < 128 ? 1U : 0U);
			if (c.V0 != 0U)
			{
				c.V0 = c.V1 + 3;
			}
			else
			{
				c.V0 = c.V1 + 3;
				c.V0 = 127;
			}
			pm.WriteU16(c.S0 + 6, (ushort)c.V0);
			c.V0 = c.V0 << 0x10;
			c.V0 = (uint)((int)c.V0 >> 0x10); // special case shifts
			if (c.V0 != c.S7)
			{
				c.S1 = 1;
			}
			else
			{
				c.S1 = 1;
				c.S2 = 1;
			}
			if (c.S1 == c.S5)
			{
				c.V0 = pm.ReadU32(c.S3 + 0);
				c.V0 = pm.ReadU32(c.V0 + 12);
				c.V0 &= 2;
				if (c.V0 != 0U)
				{
					c.V0 = (uint)(short)pm.ReadU16(c.S0 + 6); // !# mips2c uses the opposite order
					c.A1 = c.V0 + 127;
				}
				else
				{
					c.A1 = (uint)(short)pm.ReadU16(c.S0 + 6); // !# mips2c uses the opposite order
				}
				c.A0 = pm.ReadU32(c.S3 + 0);
				c.V0 = pm.ReadU8(c.A0 + 8);
				// mult (integer multiplication) Might be Unsigned
				long prod = (long)(int)c.A1 * (long)(int)c.V0;
				c.LO = (uint)prod; c.HI = (uint)(prod >> 32);
				c.T1 = c.LO;
				c.V0 = pm.ReadU8(c.A0 + 9);
				// mult (integer multiplication) Might be Unsigned
				prod = (long)(int)c.A1 * (long)(int)c.V0;
				c.LO = (uint)prod; c.HI = (uint)(prod >> 32);
				c.V1 = c.LO;
				c.V0 = pm.ReadU8(c.A0 + 10);
				// mult (integer multiplication) Might be Unsigned
				prod = (long)(int)c.A1 * (long)(int)c.V0;
				c.LO = (uint)prod; c.HI = (uint)(prod >> 32);
				c.V0 = c.T1 << 8;
				c.A1 = (uint)((int)c.V0 >> 16); // special case shifts
				c.V0 = c.V1 << 8;
				c.A2 = (uint)((int)c.V0 >> 16); // special case shifts
				c.V0 = pm.ReadU32(c.A0 + 12);
				c.V0 = c.V0 & 1;
				c.A3 = c.LO;
				c.V1 = c.A3 << 8;
				if (c.V0 == 0U)
				{
					c.A3 = (uint)((int)c.V1 >> 16); // special case shifts
				}
				else
				{
					c.A3 = (uint)((int)c.V1 >> 16); // special case shifts
					pm.WriteU32(c.SP + 0x10, c.S5);
					goto L_80017A90;
				}
				pm.WriteU32(c.SP + 0x10, 0);
			L_80017A90:
				c.A0 = pm.ReadU32(c.S0 - 8);
				c.S1 = 0;
				c.RA = 0x80017AD0;
				func_80016D34(c, m);
			}
			if (c.S2 != c.S5)
			{
				c.A0 = c.S4;
			}
			else
			{
				c.A0 = c.S4;
				c.A1 = pm.ReadU32(c.S0 + 0);
				c.A2 = 1;
				c.S2 = 0;
				c.RA = 0x80017AE8;
				func_80017B24(c, m);
			}
			c.S4 = c.S4 - 1;
			c.S0 = c.S0 - 24;
			if ((int)c.S4 >= 0 /* BGEZ */)
			{
				c.S3 = c.S3 - 24;
				// Continues with the next entry by resuming at 0x80017690 through the dispatcher,
				// the address the loop method is named for, and returns without restoring
				// registers.
				Dispatcher.Call(c, m, 0x80017690U);
				return;
			}
			// On the last entry it unwinds the shared frame itself.
			c.S3 = c.S3 - 24;
			c.RA = pm.ReadU32(c.SP + 0x38);
			c.S7 = pm.ReadU32(c.SP + 0x34);
			c.S6 = pm.ReadU32(c.SP + 0x30);
			c.S5 = pm.ReadU32(c.SP + 0x2C);
			c.S4 = pm.ReadU32(c.SP + 0x28);
			c.S3 = pm.ReadU32(c.SP + 0x24);
			c.S2 = pm.ReadU32(c.SP + 0x20);
			c.S1 = pm.ReadU32(c.SP + 0x1C);
			c.S0 = pm.ReadU32(c.SP + 0x18);
			c.SP = c.SP + 0x40;
		}

		/// <summary>
		/// Entry point that runs the phase-table handler for the current entry, then the same tail
		/// and loop step as the method above.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining), SuppressMessage("Style", "IDE0060:Remove unused parameter")]
		public static void func_80017708(CpuContext c, IMemory m)
		{
			// !# pragma annotation - function
			var pm = (PSMemory)m;
			c.V0 = pm.ReadU16(c.S0 + 4);
			c.V0 += 0x42;
			pm.WriteU16(c.S0 + 4, (ushort)c.V0);
			c.V0 &= 0xFFF;
			c.V0 = c.V0 << 2;
			c.V0 += c.S6;
			c.V0 = pm.ReadU16(c.V0);
			c.V1 = (uint)(short)pm.ReadU16(c.S0 + 4); // !# mips2c uses the opposite order
			c.V0 = c.V0 << 0x10;
			c.V0 = (uint)((int)c.V0 >> 0x15); // special case shifts
			c.V1 = ((int)c.V1 < 2000 ? 1U : 0U);
			if (c.V1 != 0U)
			{
				pm.WriteU16(c.S0 + 6, (ushort)c.V0);
			}
			else
			{
				pm.WriteU16(c.S0 + 6, (ushort)c.V0);
				c.S2 = 1;
			}
			// S1 is raised unconditionally here, so the scaled call always runs when S5 holds 1.
			c.S1 = 1;
			if (c.S1 == c.S5)
			{
				c.V0 = pm.ReadU32(c.S3 + 0);
				c.V0 = pm.ReadU32(c.V0 + 12);
				c.V0 &= 2;
				if (c.V0 != 0U)
				{
					c.V0 = (uint)(short)pm.ReadU16(c.S0 + 6); // !# mips2c uses the opposite order
					c.A1 = c.V0 + 127;
				}
				else
				{
					c.A1 = (uint)(short)pm.ReadU16(c.S0 + 6); // !# mips2c uses the opposite order
				}
				c.A0 = pm.ReadU32(c.S3 + 0);
				c.V0 = pm.ReadU8(c.A0 + 8);
				// mult (integer multiplication) Might be Unsigned
				long prod = (long)(int)c.A1 * (long)(int)c.V0;
				c.LO = (uint)prod; c.HI = (uint)(prod >> 32);
				c.T1 = c.LO;
				c.V0 = pm.ReadU8(c.A0 + 9);
				// mult (integer multiplication) Might be Unsigned
				prod = (long)(int)c.A1 * (long)(int)c.V0;
				c.LO = (uint)prod; c.HI = (uint)(prod >> 32);
				c.V1 = c.LO;
				c.V0 = pm.ReadU8(c.A0 + 10);
				// mult (integer multiplication) Might be Unsigned
				prod = (long)(int)c.A1 * (long)(int)c.V0;
				c.LO = (uint)prod; c.HI = (uint)(prod >> 32);
				c.V0 = c.T1 << 8;
				c.A1 = (uint)((int)c.V0 >> 16); // special case shifts
				c.V0 = c.V1 << 8;
				c.A2 = (uint)((int)c.V0 >> 16); // special case shifts
				c.V0 = pm.ReadU32(c.A0 + 12);
				c.V0 = c.V0 & 1;
				c.A3 = c.LO;
				c.V1 = c.A3 << 8;
				if (c.V0 == 0U)
				{
					c.A3 = (uint)((int)c.V1 >> 16); // special case shifts
				}
				else
				{
					c.A3 = (uint)((int)c.V1 >> 16); // special case shifts
					pm.WriteU32(c.SP + 0x10, c.S5);
					goto L_80017A90;
				}
				pm.WriteU32(c.SP + 0x10, 0);
			L_80017A90:
				c.A0 = pm.ReadU32(c.S0 - 8);
				c.S1 = 0;
				c.RA = 0x80017AD0;
				func_80016D34(c, m);
			}
			if (c.S2 != c.S5)
			{
				c.A0 = c.S4;
			}
			else
			{
				c.A0 = c.S4;
				c.A1 = pm.ReadU32(c.S0 + 0);
				c.A2 = 1;
				c.S2 = 0;
				c.RA = 0x80017AE8;
				func_80017B24(c, m);
			}
			c.S4 = c.S4 - 1;
			c.S0 = c.S0 - 24;
			if ((int)c.S4 >= 0 /* BGEZ */)
			{
				c.S3 = c.S3 - 24;
				// Like the entry point above, it continues through the dispatcher, or unwinds the
				// frame once S4 goes negative.
				Dispatcher.Call(c, m, 0x80017690U);
				return;
			}
			c.S3 = c.S3 - 24;
			c.RA = pm.ReadU32(c.SP + 0x38);
			c.S7 = pm.ReadU32(c.SP + 0x34);
			c.S6 = pm.ReadU32(c.SP + 0x30);
			c.S5 = pm.ReadU32(c.SP + 0x2C);
			c.S4 = pm.ReadU32(c.SP + 0x28);
			c.S3 = pm.ReadU32(c.SP + 0x24);
			c.S2 = pm.ReadU32(c.SP + 0x20);
			c.S1 = pm.ReadU32(c.SP + 0x1C);
			c.S0 = pm.ReadU32(c.SP + 0x18);
			c.SP = c.SP + 0x40;
		}
	}
}
