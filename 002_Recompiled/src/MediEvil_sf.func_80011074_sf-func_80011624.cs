/*
 * Seeds, ticks and consumes seven countdown timers and a four-word state machine, all kept in the
 * block that the word at offset 144 of the current struct points to; the current struct is the
 * pointer at offset 164 of a fixed base address. func_80011074_sf fills the seven counters from
 * func_800A43B8's result and zeroes the flag words that follow them, then handles up to seven
 * matching 64-byte records. func_800111CC counts the timers down and raises a flag when one
 * expires. func_80011270 advances the state machine, whose start waits on a flag in that layout,
 * and derives three output words from it; func_8001121C_sf resets it. func_80011260_sf,
 * func_80011298_sf and func_80011590_sf start mid-routine and rely on registers and stack frames
 * their callers have already set up.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
namespace Recompiled {
	public static partial class MediEvil_sf {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80011074_sf(CpuContext c, IMemory m) {
			PSMemory mem = (PSMemory)m;
			// Reserves a 48-byte frame and saves RA and S0–S6, because this routine keeps its own
			// working values in S0–S6 across calls; they are restored in reverse at the end.
			c.SP -= 48;
			mem.WriteU32(c.SP + 24, c.S2);
			c.S2 = 0;
			mem.WriteU32(c.SP + 20, c.S1);
			c.S1 = 2290614272;
			c.V0 = 528482304;
			c.V0 = mem.ReadU32(c.V0 + 164);
			// Completes the 32-bit multiplier in S1 from two halves; it is used for the division
			// inside the loop.
			c.S1 |= 34953;
			mem.WriteU32(c.SP + 44, c.RA);
			mem.WriteU32(c.SP + 40, c.S6);
			mem.WriteU32(c.SP + 36, c.S5);
			mem.WriteU32(c.SP + 32, c.S4);
			mem.WriteU32(c.SP + 28, c.S3);
			mem.WriteU32(c.SP + 16, c.S0);
			c.S0 = mem.ReadU32(c.V0 + 144);
			// S2 runs from 1 to 7 and the loop exits right after the seventh write, so exactly
			// seven consecutive words are seeded.
			while (true) {
				Interrupts.Poll(c, m);
				c.S2 += 1;
				c.RA = 2147553464;
				MediEvil_game.func_800A43B8(c, m);
				// The multiply-high, add and arithmetic shift by 6 form a signed division by 120,
				// and subtracting V1 (-1 for a negative input) rounds toward zero; 15*q shifted
				// left by 3 is 120*q, so the stored value is the remainder with the dividend's
				// sign. Example: 250 gives q = 2 and stores 250 - 240 = 10.
				long product = (long)((int)c.V0) * (long)((int)c.S1);
				c.LO = (uint)product;
				c.HI = (uint)(product >> 32);
				c.V1 = (uint)(((int)c.V0) >> (int)(int)(31));
				// Zeroes the flag word seven words (28 bytes) after each counter, so counters
				// occupy +0..+24 and flags +28..+52.
				mem.WriteU32(c.S0 + 28, 0);
				c.A2 = c.HI;
				c.A0 = c.A2 + c.V0;
				c.A0 = (uint)((int)c.A0 >> 6);
				c.A0 -= c.V1;
				c.V1 = c.A0 << 4;
				c.V1 -= c.A0;
				c.V1 = c.V1 << 3;
				c.V0 -= c.V1;
				mem.WriteU32(c.S0, c.V0);
				c.V0 = (uint)(c.S2 < 7 ? 1 : 0);
				if (c.V0 == 0) {
					break;
				}
				c.S0 += 4;
			}
			c.S0 += 4;
			c.S4 = 0;
			// Follows a pointer chain from a fixed table: the halfword at +8 is the record count
			// and the word at +12 is the first 64-byte record.
			c.V0 = 2148466688;
			c.A0 = c.V0 - 4508;
			c.V0 = mem.ReadU32(c.A0 + 24);
			c.V0 = mem.ReadU32(c.V0 + 84);
			c.V1 = mem.ReadU16(c.V0 + 8);
			c.S3 = mem.ReadU32(c.V0 + 12);
			// With a count of zero no record is examined.
			if (c.V1 == 0) {
				c.S2 = c.S4;
			} else {
				c.S2 = c.S4;
				c.S6 = 528482304;
				c.S5 = c.A0;
				// S1 points at offset 40 of the current record, so S1 - 36 is its offset 4; both
				// advance by 64 per record.
				c.S1 = c.S3 + 40;
				bool limitReached = false;
				while (true) {
					Interrupts.Poll(c, m);
					c.V1 = mem.ReadU16(c.S1 - 36);
					c.V0 = 32;
					// Only records whose halfword at +4 equals 32 are processed.
					if (c.V1 != c.V0) {
						c.A1 = 0;
					} else {
						c.A1 = 0;
						c.A0 = c.S3;
						c.V0 = mem.ReadU32(c.S1);
						// The mask clears bit 0 of the word at record offset 40 before the record
						// is handed on.
						c.V1 = 4294967294;
						c.V0 &= c.V1;
						mem.WriteU32(c.S1, c.V0);
						c.RA = 2147553620;
						// Called with the record in A0 and 0 in A1; the returned object is kept in
						// S0 for the next two steps.
						MediEvil_game.func_80042358(c, m);
						c.S0 = c.V0;
						c.A1 = mem.ReadU32(c.S6 + 164);
						c.A0 = c.S0;
						c.RA = 2147553636;
						// Passes the returned object and the current struct.
						MediEvil_game.func_80047BD0(c, m);
						c.V0 = mem.ReadU32(c.S0 + 76);
						c.S4 += 1;
						// Sets bit 15 of the word at +76 of the returned object.
						c.V0 |= 32768;
						mem.WriteU32(c.S0 + 76, c.V0);
						c.V0 = 7;
						// Stops after the seventh match; a table with nine matching records
						// processes only the first seven.
						if (c.S4 == c.V0) {
							limitReached = true;
							break;
						}
					}
					// The count is read again through the same pointer chain on every pass, so the
					// bound is whatever memory holds at that moment.
					c.V0 = mem.ReadU32(c.S5 + 24);
					c.S2 += 1;
					c.V0 = mem.ReadU32(c.V0 + 84);
					c.S1 += 64;
					c.V0 = mem.ReadU16(c.V0 + 8);
					c.V0 = (uint)(c.S2 < c.V0 ? 1 : 0);
					if (c.V0 == 0) {
						break;
					}
					c.S3 += 64;
				}
				if (!limitReached) {
					c.S3 += 64;
				}
			}
			c.RA = mem.ReadU32(c.SP + 44);
			c.S6 = mem.ReadU32(c.SP + 40);
			c.S5 = mem.ReadU32(c.SP + 36);
			c.S4 = mem.ReadU32(c.SP + 32);
			c.S3 = mem.ReadU32(c.SP + 28);
			c.S2 = mem.ReadU32(c.SP + 24);
			c.S1 = mem.ReadU32(c.SP + 20);
			c.S0 = mem.ReadU32(c.SP + 16);
			c.SP += 48;
		}
		
		/// <summary>
		/// Counts the seven timers down once per call; a timer that steps from 1 to 0 is reloaded
		/// with 120 and its flag seven words later is set to 1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_800111CC(CpuContext c, IMemory m) {
			PSMemory mem = (PSMemory)m;
			c.A0 = 0;
			c.A2 = 120;
			c.V0 = 528482304;
			c.V0 = mem.ReadU32(c.V0 + 164);
			c.A1 = 1;
			c.V1 = mem.ReadU32(c.V0 + 144);
			while (true) {
				Interrupts.Poll(c, m);
				// Example: 5 becomes 4 and is stored; 1 becomes 0, then the slot is overwritten
				// with 120 and the flag set.
				c.V0 = mem.ReadU32(c.V1);
				c.V0 -= 1;
				if (c.V0 != 0) {
					mem.WriteU32(c.V1, c.V0);
				} else {
					mem.WriteU32(c.V1, c.V0);
					mem.WriteU32(c.V1, c.A2);
					mem.WriteU32(c.V1 + 28, c.A1);
				}
				c.A0 += 1;
				c.V0 = (uint)(c.A0 < 7 ? 1 : 0);
				if (c.V0 == 0) {
					break;
				}
				c.V1 += 4;
			}
			c.V1 += 4;
		}
		
		/// <summary>
		/// Calls func_80046D74 with 1 and 1, then func_80047FC8 and func_8004BABC, then zeroes the
		/// four state words.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8001121C_sf(CpuContext c, IMemory m) {
			PSMemory mem = (PSMemory)m;
			c.SP -= 24;
			c.V0 = 528482304;
			c.A0 = 1;
			c.V0 = mem.ReadU32(c.V0 + 164);
			mem.WriteU32(c.SP + 20, c.RA);
			mem.WriteU32(c.SP + 16, c.S0);
			// The block pointer is fetched into saved register S0 before the calls so it is still
			// valid after them.
			c.S0 = mem.ReadU32(c.V0 + 144);
			c.A1 = c.A0;
			c.RA = 2147553856;
			MediEvil_game.func_80046D74(c, m);
			c.RA = 2147553864;
			MediEvil_game.func_80047FC8(c, m);
			c.RA = 2147553872;
			MediEvil_game.func_8004BABC(c, m);
			// Zeroing state, counter, accumulator and step returns func_80011270's machine to
			// state 0.
			mem.WriteU32(c.S0, 0);
			mem.WriteU32(c.S0 + 4, 0);
			mem.WriteU32(c.S0 + 8, 0);
			mem.WriteU32(c.S0 + 12, 0);
			c.RA = mem.ReadU32(c.SP + 20);
			c.S0 = mem.ReadU32(c.SP + 16);
			c.SP += 24;
		}
		
		/// <summary>
		/// Pops a 24-byte frame laid out like func_8001121C_sf's, restoring RA and S0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80011260_sf(CpuContext c, IMemory m) {
			PSMemory mem = (PSMemory)m;
			c.RA = mem.ReadU32(c.SP + 20);
			c.S0 = mem.ReadU32(c.SP + 16);
			c.SP += 24;
		}
		
		/// <summary>
		/// Runs one step of the machine: word +0 is the state, +4 a signed counter, +8 an
		/// accumulator, +12 the step added to it. State 0 waits for a flag, 1 adds the step for 10
		/// ticks, 2 waits 30 ticks, 3 adds a second step for 30 ticks, then all four words clear.
		/// Other states change nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80011270(CpuContext c, IMemory m) {
			PSMemory mem = (PSMemory)m;
			c.V0 = 528482304;
			c.V0 = mem.ReadU32(c.V0 + 164);
			c.SP -= 40;
			mem.WriteU32(c.SP + 36, c.RA);
			mem.WriteU32(c.SP + 32, c.S0);
			c.S0 = mem.ReadU32(c.V0 + 144);
			c.A1 = 1;
			c.V1 = mem.ReadU32(c.S0);
			c.A0 = mem.ReadU32(c.V0 + 60);
			if (c.V1 != c.A1) {
				if (c.V1 != 0) {
					c.V0 = 2;
					if (c.V1 == c.V0) {
						c.V0 = 3;
						c.V0 = mem.ReadU32(c.S0 + 4);
						c.V0 -= 1;
						if ((int)((int)c.V0) > 0) {
							mem.WriteU32(c.S0 + 4, c.V0);
						} else {
							mem.WriteU32(c.S0 + 4, c.V0);
							// The constant has its top bit set, so as a signed 32-bit step it
							// lowers the accumulator during state 3.
							c.V0 = 4293853184;
							c.V0 |= 21846;
							c.V1 = 3;
							mem.WriteU32(c.S0, c.V1);
							c.V1 = 30;
							mem.WriteU32(c.S0 + 4, c.V1);
							mem.WriteU32(c.S0 + 12, c.V0);
						}
					} else {
						c.V0 = 3;
						if (c.V1 == c.V0) {
							c.V0 = 528482304;
							c.V0 = mem.ReadU32(c.S0 + 8);
							c.A0 = mem.ReadU32(c.S0 + 12);
							c.V1 = mem.ReadU32(c.S0 + 4);
							c.V0 += c.A0;
							c.V1 -= 1;
							mem.WriteU32(c.S0 + 8, c.V0);
							// The counter is compared as signed, so a count reaching zero or below
							// ends the phase and clears the machine.
							if ((int)((int)c.V1) > 0) {
								mem.WriteU32(c.S0 + 4, c.V1);
							} else {
								mem.WriteU32(c.S0 + 4, c.V1);
								mem.WriteU32(c.S0, 0);
								mem.WriteU32(c.S0 + 4, 0);
								mem.WriteU32(c.S0 + 8, 0);
								mem.WriteU32(c.S0 + 12, 0);
							}
						} else {
							c.V0 = 528482304;
						}
					}
				} else {
					// Selects a flag in the block of the struct at +60: the index at +48 of the
					// object at +12 is scaled by 4 and offset by 28, so index 2 reads byte 36.
					c.V0 = mem.ReadU32(c.V0 + 12);
					c.V0 = mem.ReadU32(c.V0 + 48);
					c.V1 = mem.ReadU32(c.A0 + 144);
					c.V0 = c.V0 << 2;
					c.V0 += 28;
					c.V1 += c.V0;
					c.V0 = mem.ReadU32(c.V1);
					// Only a flag of exactly 1 starts the machine, and it is cleared so it
					// triggers once; V0 holds 1 here, so the state becomes 1.
					if (c.V0 == c.A1) {
						mem.WriteU32(c.V1, 0);
						mem.WriteU32(c.S0, c.V0);
						c.V0 = 10;
						mem.WriteU32(c.S0 + 4, c.V0);
						c.V0 = 3276800;
						mem.WriteU32(c.S0 + 12, c.V0);
					}
				}
			} else {
				// State 1: after 10 ticks at 3276800 the accumulator is 32768000.
				c.V0 = mem.ReadU32(c.S0 + 8);
				c.A0 = mem.ReadU32(c.S0 + 12);
				c.V1 = mem.ReadU32(c.S0 + 4);
				c.V0 += c.A0;
				c.V1 -= 1;
				mem.WriteU32(c.S0 + 8, c.V0);
				if ((int)((int)c.V1) > 0) {
					mem.WriteU32(c.S0 + 4, c.V1);
				} else {
					mem.WriteU32(c.S0 + 4, c.V1);
					c.V0 = 2;
					mem.WriteU32(c.S0, c.V0);
					c.V0 = 30;
					c.A0 = 149;
					c.A1 = 1;
					mem.WriteU32(c.S0 + 4, c.V0);
					c.RA = 2147554116;
					// Entering state 2 also calls func_80048548 with 149 and 1, once per run.
					MediEvil_game.func_80048548(c, m);
				}
			}
			// Runs in every state: three signed halfwords from the object at +12 are each offset
			// by a struct halfword times the halfword at +10, which overlaps the accumulator.
			c.V0 = 528482304;
			c.A0 = mem.ReadU32(c.V0 + 164);
			c.V0 = mem.ReadU32(c.A0 + 12);
			c.A3 = (uint)(short)mem.ReadU16(c.V0 + 20);
			mem.WriteU32(c.SP + 16, c.A3);
			c.V0 = mem.ReadU32(c.A0 + 12);
			c.A1 = (uint)(short)mem.ReadU16(c.V0 + 22);
			mem.WriteU32(c.SP + 20, c.A1);
			c.V0 = mem.ReadU32(c.A0 + 12);
			c.A2 = (uint)(short)mem.ReadU16(c.V0 + 24);
			mem.WriteU32(c.SP + 24, c.A2);
			c.V1 = (uint)(short)mem.ReadU16(c.A0 + 20);
			c.V0 = (uint)(short)mem.ReadU16(c.S0 + 10);
			long product1 = (long)((int)c.V1) * (long)((int)c.V0);
			c.LO = (uint)product1;
			c.HI = (uint)(product1 >> 32);
			c.T0 = c.LO;
			// The arithmetic shift by 12 divides the product by 4096; a factor of 4096 and a
			// halfword of 3 add exactly 3.
			c.V0 = (uint)(((int)c.T0) >> (int)(int)(12));
			c.A3 += c.V0;
			mem.WriteU32(c.SP + 16, c.A3);
			c.V1 = (uint)(short)mem.ReadU16(c.A0 + 26);
			c.V0 = (uint)(short)mem.ReadU16(c.S0 + 10);
			long product2 = (long)((int)c.V1) * (long)((int)c.V0);
			c.LO = (uint)product2;
			c.HI = (uint)(product2 >> 32);
			c.T0 = c.LO;
			c.V0 = (uint)(((int)c.T0) >> (int)(int)(12));
			c.A1 += c.V0;
			mem.WriteU32(c.SP + 20, c.A1);
			c.V1 = (uint)(short)mem.ReadU16(c.A0 + 32);
			c.V0 = (uint)(short)mem.ReadU16(c.S0 + 10);
			long product3 = (long)((int)c.V1) * (long)((int)c.V0);
			c.LO = (uint)product3;
			c.HI = (uint)(product3 >> 32);
			c.T0 = c.LO;
			c.V0 = (uint)(((int)c.T0) >> (int)(int)(12));
			c.A2 += c.V0;
			mem.WriteU32(c.SP + 24, c.A2);
			// The three sums are stored at +36, +40 and +44 of the current struct; the stack slots
			// only hold them in between.
			mem.WriteU32(c.A0 + 36, c.A3);
			c.V0 = mem.ReadU32(c.SP + 20);
			mem.WriteU32(c.A0 + 40, c.V0);
			c.V0 = mem.ReadU32(c.SP + 24);
			mem.WriteU32(c.A0 + 44, c.V0);
			c.RA = mem.ReadU32(c.SP + 36);
			c.S0 = mem.ReadU32(c.SP + 32);
			c.SP += 40;
		}
		
		/// <summary>
		/// Continues func_80011270 after its state-1 test, expecting V1 = state, S0 = block, V0 =
		/// current struct, A0 = its +60 pointer, A1 = 1, and a 40-byte frame with RA at SP+36 and
		/// S0 at SP+32; a state of 1 passes through unchanged here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80011298_sf(CpuContext c, IMemory m) {
			PSMemory mem = (PSMemory)m;
			if (c.V1 != 0) {
				c.V0 = 2;
				if (c.V1 == c.V0) {
					c.V0 = 3;
					c.V0 = mem.ReadU32(c.S0 + 4);
					c.V0 -= 1;
					if ((int)((int)c.V0) > 0) {
						mem.WriteU32(c.S0 + 4, c.V0);
					} else {
						mem.WriteU32(c.S0 + 4, c.V0);
						c.V0 = 4293853184;
						c.V0 |= 21846;
						c.V1 = 3;
						mem.WriteU32(c.S0, c.V1);
						c.V1 = 30;
						mem.WriteU32(c.S0 + 4, c.V1);
						mem.WriteU32(c.S0 + 12, c.V0);
					}
				} else {
					c.V0 = 3;
					if (c.V1 == c.V0) {
						c.V0 = 528482304;
						c.V0 = mem.ReadU32(c.S0 + 8);
						c.A0 = mem.ReadU32(c.S0 + 12);
						c.V1 = mem.ReadU32(c.S0 + 4);
						c.V0 += c.A0;
						c.V1 -= 1;
						mem.WriteU32(c.S0 + 8, c.V0);
						if ((int)((int)c.V1) > 0) {
							mem.WriteU32(c.S0 + 4, c.V1);
						} else {
							mem.WriteU32(c.S0 + 4, c.V1);
							mem.WriteU32(c.S0, 0);
							mem.WriteU32(c.S0 + 4, 0);
							mem.WriteU32(c.S0 + 8, 0);
							mem.WriteU32(c.S0 + 12, 0);
						}
					} else {
						c.V0 = 528482304;
					}
				}
			} else {
				c.V0 = mem.ReadU32(c.V0 + 12);
				c.V0 = mem.ReadU32(c.V0 + 48);
				c.V1 = mem.ReadU32(c.A0 + 144);
				c.V0 = c.V0 << 2;
				c.V0 += 28;
				c.V1 += c.V0;
				c.V0 = mem.ReadU32(c.V1);
				if (c.V0 == c.A1) {
					mem.WriteU32(c.V1, 0);
					mem.WriteU32(c.S0, c.V0);
					c.V0 = 10;
					mem.WriteU32(c.S0 + 4, c.V0);
					c.V0 = 3276800;
					mem.WriteU32(c.S0 + 12, c.V0);
				}
			}
			c.V0 = 528482304;
			c.A0 = mem.ReadU32(c.V0 + 164);
			c.V0 = mem.ReadU32(c.A0 + 12);
			c.A3 = (uint)(short)mem.ReadU16(c.V0 + 20);
			mem.WriteU32(c.SP + 16, c.A3);
			c.V0 = mem.ReadU32(c.A0 + 12);
			c.A1 = (uint)(short)mem.ReadU16(c.V0 + 22);
			mem.WriteU32(c.SP + 20, c.A1);
			c.V0 = mem.ReadU32(c.A0 + 12);
			c.A2 = (uint)(short)mem.ReadU16(c.V0 + 24);
			mem.WriteU32(c.SP + 24, c.A2);
			c.V1 = (uint)(short)mem.ReadU16(c.A0 + 20);
			c.V0 = (uint)(short)mem.ReadU16(c.S0 + 10);
			long product1 = (long)((int)c.V1) * (long)((int)c.V0);
			c.LO = (uint)product1;
			c.HI = (uint)(product1 >> 32);
			c.T0 = c.LO;
			c.V0 = (uint)(((int)c.T0) >> (int)(int)(12));
			c.A3 += c.V0;
			mem.WriteU32(c.SP + 16, c.A3);
			c.V1 = (uint)(short)mem.ReadU16(c.A0 + 26);
			c.V0 = (uint)(short)mem.ReadU16(c.S0 + 10);
			long product2 = (long)((int)c.V1) * (long)((int)c.V0);
			c.LO = (uint)product2;
			c.HI = (uint)(product2 >> 32);
			c.T0 = c.LO;
			c.V0 = (uint)(((int)c.T0) >> (int)(int)(12));
			c.A1 += c.V0;
			mem.WriteU32(c.SP + 20, c.A1);
			c.V1 = (uint)(short)mem.ReadU16(c.A0 + 32);
			c.V0 = (uint)(short)mem.ReadU16(c.S0 + 10);
			long product3 = (long)((int)c.V1) * (long)((int)c.V0);
			c.LO = (uint)product3;
			c.HI = (uint)(product3 >> 32);
			c.T0 = c.LO;
			c.V0 = (uint)(((int)c.T0) >> (int)(int)(12));
			c.A2 += c.V0;
			mem.WriteU32(c.SP + 24, c.A2);
			mem.WriteU32(c.A0 + 36, c.A3);
			c.V0 = mem.ReadU32(c.SP + 20);
			mem.WriteU32(c.A0 + 40, c.V0);
			c.V0 = mem.ReadU32(c.SP + 24);
			mem.WriteU32(c.A0 + 44, c.V0);
			c.RA = mem.ReadU32(c.SP + 36);
			c.S0 = mem.ReadU32(c.SP + 32);
			c.SP += 40;
		}
		
		/// <summary>
		/// Sets up the block with three halfwords at +44..+48 handed to func_800B3150, then calls
		/// func_8003C344 with values from the object at +8.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80011484(CpuContext c, IMemory m) {
			PSMemory mem = (PSMemory)m;
			c.SP -= 64;
			c.A0 = 1;
			mem.WriteU32(c.SP + 52, c.S3);
			c.S3 = 528482304;
			c.V0 = mem.ReadU32(c.S3 + 164);
			mem.WriteU32(c.SP + 56, c.RA);
			mem.WriteU32(c.SP + 48, c.S2);
			mem.WriteU32(c.SP + 44, c.S1);
			mem.WriteU32(c.SP + 40, c.S0);
			// Block, the object at +8 and the object at +12 go into saved registers so they
			// survive the calls.
			c.S0 = mem.ReadU32(c.V0 + 144);
			c.S1 = mem.ReadU32(c.V0 + 8);
			c.S2 = mem.ReadU32(c.V0 + 12);
			c.A1 = c.A0;
			c.RA = 2147554492;
			MediEvil_game.func_80046D74(c, m);
			c.V0 = 4294966784;
			c.A1 = mem.ReadU32(c.S3 + 164);
			c.A0 = c.S0 + 44;
			// Only the low 16 bits of the constant are stored.
			mem.WriteU16(c.S0 + 44, (ushort)c.V0);
			c.V0 = mem.ReadU8(c.S2 + 17);
			c.A1 += 16;
			mem.WriteU16(c.S0 + 48, (ushort)0);
			// A byte at +17 times 16, so 5 stores 80.
			c.V0 = c.V0 << 4;
			mem.WriteU16(c.S0 + 46, (ushort)c.V0);
			c.RA = 2147554532;
			MediEvil_game.func_800B3150(c, m);
			c.RA = 2147554540;
			MediEvil_game.func_80047FC8(c, m);
			// The fifth and later arguments go on the stack from SP+16, after the 16 bytes the
			// MIPS o32 convention reserves for the four register arguments; the last one is the
			// block pointer.
			c.A0 = 16;
			c.V0 = mem.ReadU32(c.S1 + 100);
			c.A1 = 32;
			mem.WriteU32(c.SP + 16, c.V0);
			c.V0 = (uint)(short)mem.ReadU16(c.S1 + 94);
			c.A2 = 0;
			mem.WriteU32(c.SP + 20, c.V0);
			c.V0 = (uint)(short)mem.ReadU16(c.S1 + 96);
			c.A3 = c.A2;
			mem.WriteU32(c.SP + 24, c.V0);
			c.V1 = (uint)(short)mem.ReadU16(c.S1 + 98);
			c.V0 = 1;
			mem.WriteU32(c.SP + 32, c.V0);
			mem.WriteU32(c.SP + 36, c.S0);
			mem.WriteU32(c.SP + 28, c.V1);
			c.RA = 2147554604;
			MediEvil_game.func_8003C344(c, m);
			c.RA = mem.ReadU32(c.SP + 56);
			c.S3 = mem.ReadU32(c.SP + 52);
			c.S2 = mem.ReadU32(c.SP + 48);
			c.S1 = mem.ReadU32(c.SP + 44);
			c.S0 = mem.ReadU32(c.SP + 40);
			c.SP += 64;
		}
		
		/// <summary>
		/// Does its work only when the signed byte at +92 of the current struct is 11; otherwise it
		/// only builds and pops its frame.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80011548(CpuContext c, IMemory m) {
			PSMemory mem = (PSMemory)m;
			c.SP -= 56;
			mem.WriteU32(c.SP + 44, c.S1);
			c.S1 = 528482304;
			c.V0 = mem.ReadU32(c.S1 + 164);
			c.A0 = 11;
			mem.WriteU32(c.SP + 52, c.RA);
			mem.WriteU32(c.SP + 48, c.S2);
			mem.WriteU32(c.SP + 40, c.S0);
			c.V1 = (uint)(sbyte)mem.ReadU8(c.V0 + 92);
			c.S2 = mem.ReadU32(c.V0 + 144);
			if (c.V1 != c.A0) {
				c.A0 = c.SP + 24;
			} else {
				// Builds a small record at SP+24 and passes its address to func_8002B980.
				c.A0 = c.SP + 24;
				c.V0 = 1;
				mem.WriteU8(c.SP + 24, (byte)c.V0);
				c.V0 = 30;
				mem.WriteU8(c.SP + 27, (byte)c.V0);
				// An all-ones word is stored at record offset 28.
				c.V0 = 4294967295;
				mem.WriteU32(c.SP + 28, c.V0);
				c.V0 = 128;
				mem.WriteU8(c.SP + 25, (byte)0);
				mem.WriteU8(c.SP + 26, (byte)0);
				mem.WriteU8(c.SP + 32, (byte)c.V0);
				mem.WriteU8(c.SP + 33, (byte)c.V0);
				mem.WriteU8(c.SP + 34, (byte)c.V0);
				c.RA = 2147554732;
				MediEvil_game.func_8002B980(c, m);
				// The handle returned in V0 is kept in S0 for func_80054904 and func_8002BA9C.
				c.S0 = c.V0;
				c.A0 = c.S0;
				c.V0 = 20;
				c.A2 = 0;
				c.A1 = mem.ReadU32(c.S1 + 164);
				c.A3 = c.A2;
				// The fifth argument, 20, goes in the first stack slot.
				mem.WriteU32(c.SP + 16, c.V0);
				c.RA = 2147554764;
				MediEvil_game.func_80054904(c, m);
				c.A0 = c.S0;
				c.RA = 2147554772;
				MediEvil_game.func_8002BA9C(c, m);
				c.A0 = mem.ReadU32(c.S2 + 52);
				c.RA = 2147554784;
				MediEvil_game.func_80047F60(c, m);
				c.A0 = 16;
				c.A1 = 1;
				c.RA = 2147554796;
				MediEvil_game.func_80046D74(c, m);
				c.RA = 2147554804;
				MediEvil_game.func_80047F98(c, m);
				c.A0 = 139;
				c.A1 = 1;
				c.RA = 2147554816;
				MediEvil_game.func_80048548(c, m);
				// Passes the current struct and 3 to func_8004847C.
				c.A0 = mem.ReadU32(c.S1 + 164);
				c.A1 = 3;
				c.RA = 2147554828;
				MediEvil_game.func_8004847C(c, m);
			}
			c.RA = mem.ReadU32(c.SP + 52);
			c.S2 = mem.ReadU32(c.SP + 48);
			c.S1 = mem.ReadU32(c.SP + 44);
			c.S0 = mem.ReadU32(c.SP + 40);
			c.SP += 56;
		}
		
		/// <summary>
		/// Continues func_80011548 inside its work branch, expecting bytes at SP+24, +27 and +28
		/// already written, S1 = base address, S2 = block, and a 56-byte frame holding RA, S2, S1
		/// and S0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80011590_sf(CpuContext c, IMemory m) {
			PSMemory mem = (PSMemory)m;
			c.V0 = 128;
			mem.WriteU8(c.SP + 25, (byte)0);
			mem.WriteU8(c.SP + 26, (byte)0);
			mem.WriteU8(c.SP + 32, (byte)c.V0);
			mem.WriteU8(c.SP + 33, (byte)c.V0);
			mem.WriteU8(c.SP + 34, (byte)c.V0);
			c.RA = 2147554732;
			MediEvil_game.func_8002B980(c, m);
			c.S0 = c.V0;
			c.A0 = c.S0;
			c.V0 = 20;
			c.A2 = 0;
			c.A1 = mem.ReadU32(c.S1 + 164);
			c.A3 = c.A2;
			mem.WriteU32(c.SP + 16, c.V0);
			c.RA = 2147554764;
			MediEvil_game.func_80054904(c, m);
			c.A0 = c.S0;
			c.RA = 2147554772;
			MediEvil_game.func_8002BA9C(c, m);
			c.A0 = mem.ReadU32(c.S2 + 52);
			c.RA = 2147554784;
			MediEvil_game.func_80047F60(c, m);
			c.A0 = 16;
			c.A1 = 1;
			c.RA = 2147554796;
			MediEvil_game.func_80046D74(c, m);
			c.RA = 2147554804;
			MediEvil_game.func_80047F98(c, m);
			c.A0 = 139;
			c.A1 = 1;
			c.RA = 2147554816;
			MediEvil_game.func_80048548(c, m);
			c.A0 = mem.ReadU32(c.S1 + 164);
			c.A1 = 3;
			c.RA = 2147554828;
			MediEvil_game.func_8004847C(c, m);
			c.RA = mem.ReadU32(c.SP + 52);
			c.S2 = mem.ReadU32(c.SP + 48);
			c.S1 = mem.ReadU32(c.SP + 44);
			c.S0 = mem.ReadU32(c.SP + 40);
			c.SP += 56;
		}
		
		/// <summary>
		/// Calls func_800482FC with A0 = 1 when bit 29 of the word at +80 of the object at +52 of
		/// the block is clear, and 0 when it is set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80011624(CpuContext c, IMemory m) {
			PSMemory mem = (PSMemory)m;
			c.V0 = 528482304;
			c.V0 = mem.ReadU32(c.V0 + 164);
			c.SP -= 24;
			mem.WriteU32(c.SP + 16, c.RA);
			c.V0 = mem.ReadU32(c.V0 + 144);
			c.V0 = mem.ReadU32(c.V0 + 52);
			c.V0 = mem.ReadU32(c.V0 + 80);
			c.V1 = 536870912;
			c.V0 &= c.V1;
			if (c.V0 == 0) {
				c.A0 = 1;
			} else {
				c.A0 = 1;
				c.A0 = 0;
			}
			c.RA = 2147554916;
			MediEvil_game.func_800482FC(c, m);
			c.RA = mem.ReadU32(c.SP + 16);
			c.SP += 24;
		}
	}
}
