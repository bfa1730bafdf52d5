/*
 * Two routines work on the CpuContext registers and the memory image. func_800AC700 recombines two
 * rows of three 16-bit fixed-point values in place, using a pair of 16-bit factors taken from a
 * table of words. func_800AC8A0 polls a byte-wide device through pointers held in globals, reads
 * up to eight bytes into a stack buffer, and updates globals from them. It then picks a handler
 * from the device's low three status bits. The last three methods are handler tails: they run
 * inside func_800AC8A0's 48-byte frame, store a code and the buffer into globals, unwind that
 * frame and return a code in V0. Below, "base" means the constant 2148466688.
 */
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime;
using System.Runtime.CompilerServices;

#pragma warning disable CA1616, CA1806, CA1822, CA1861, CS0164, CS0219, IDE1006

namespace Recompiled {
	public static partial class MediEvil_game {
		/// <summary>
		/// Takes a signed value in A0 and a pointer in A1. Bits 0–11 of |A0| index a table word
		/// whose low half L and high half H give T0 = H and T1 = -L when A0 &gt;= 0, or T1 = +L
		/// when A0 &lt; 0. The shorts a at A1+0/2/4 and b at A1+12/14/16 become a' = (T0*a - T1*b)
		/// &gt;&gt; 12 and b' = (T1*a + T0*b) &gt;&gt; 12, each cut to 16 bits. V0 returns A1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_800AC700(CpuContext c, IMemory m) {
			PSMemory memory = (PSMemory)m;
			c.T7 = c.A0;
			c.V0 = c.A1;
			// Example: A0 = 5 reads the word at 2148401152 + 5*4 + 4576; A0 = -5 reads the same
			// word but leaves L unnegated, so only the sign of T1 changes.
			if ((int)c.T7 >= 0) {
				c.T9 = c.T7 & 4095u;
				c.T8 = c.T9 << 2;
				c.T9 = 2148401152u;
				c.T9 = c.T9 + c.T8;
				c.T9 = memory.ReadU32(c.T9 + 4576u);
				c.T8 = c.T9 << 16;
				// Shifting left 16 then arithmetically right 16 sign-extends the low half.
				c.T7 = (uint)((int)c.T8 >> 16);
				c.T1 = 0u - c.T7;
				c.T0 = (uint)((int)c.T9 >> 16);
			} else {
				c.T9 = c.T7 & 4095u;
				// Negating first takes the index from |A0|; for A0 = -4096 the masked index wraps
				// to 0.
				c.T7 = 0u - c.T7;
				if ((int)c.T7 >= 0) {
					c.T7 = c.T7 & 4095u;
				} else {
					c.T7 = c.T7 & 4095u;
				}
				c.T8 = c.T7 << 2;
				c.T9 = 2148401152u;
				c.T9 = c.T9 + c.T8;
				c.T9 = memory.ReadU32(c.T9 + 4576u);
				c.T6 = c.T9 << 16;
				c.T1 = (uint)((int)c.T6 >> 16);
				c.T0 = (uint)((int)c.T9 >> 16);
			}
			// All six inputs are loaded before the first store at A1, so the in-place writes never
			// feed into later products.
			c.T2 = (uint)(short)memory.ReadU16(c.A1);
			c.T5 = (uint)(short)memory.ReadU16(c.A1 + 12u);
			// Only the low 32 bits of each product are kept; they equal the signed product of the
			// sign-extended shorts, so the arithmetic >> 12 below gives a signed result.
			ulong product = (ulong)c.T0 * (ulong)c.T2;
			c.LO = (uint)product;
			c.HI = (uint)(product >> 32);
			c.T3 = (uint)(short)memory.ReadU16(c.A1 + 2u);
			c.T6 = (uint)(short)memory.ReadU16(c.A1 + 14u);
			c.T8 = c.LO;
			c.T4 = (uint)(short)memory.ReadU16(c.A1 + 4u);
			c.T7 = (uint)(short)memory.ReadU16(c.A1 + 16u);
			product = (ulong)c.T1 * (ulong)c.T5;
			c.LO = (uint)product;
			c.HI = (uint)(product >> 32);
			c.T9 = c.LO;
			// Example: with T0 = 4096 and T1 = 0, (4096*a - 0) >> 12 leaves a unchanged, and the
			// second row likewise keeps b.
			c.T9 = c.T8 - c.T9;
			c.T8 = (uint)((int)c.T9 >> 12);
			product = (ulong)c.T0 * (ulong)c.T3;
			c.LO = (uint)product;
			c.HI = (uint)(product >> 32);
			memory.WriteU16(c.A1, (ushort)c.T8);
			c.T8 = c.LO;
			product = (ulong)c.T1 * (ulong)c.T6;
			c.LO = (uint)product;
			c.HI = (uint)(product >> 32);
			c.T9 = c.LO;
			c.T9 = c.T8 - c.T9;
			c.T8 = (uint)((int)c.T9 >> 12);
			product = (ulong)c.T0 * (ulong)c.T4;
			c.LO = (uint)product;
			c.HI = (uint)(product >> 32);
			memory.WriteU16(c.A1 + 2u, (ushort)c.T8);
			c.T8 = c.LO;
			product = (ulong)c.T1 * (ulong)c.T7;
			c.LO = (uint)product;
			c.HI = (uint)(product >> 32);
			c.T9 = c.LO;
			c.T9 = c.T8 - c.T9;
			c.T8 = (uint)((int)c.T9 >> 12);
			product = (ulong)c.T1 * (ulong)c.T2;
			c.LO = (uint)product;
			c.HI = (uint)(product >> 32);
			memory.WriteU16(c.A1 + 4u, (ushort)c.T8);
			// The second row uses the sum of the cross products instead of the difference.
			c.T8 = c.LO;
			product = (ulong)c.T0 * (ulong)c.T5;
			c.LO = (uint)product;
			c.HI = (uint)(product >> 32);
			c.T9 = c.LO;
			c.T9 = c.T8 + c.T9;
			c.T8 = (uint)((int)c.T9 >> 12);
			product = (ulong)c.T1 * (ulong)c.T3;
			c.LO = (uint)product;
			c.HI = (uint)(product >> 32);
			memory.WriteU16(c.A1 + 12u, (ushort)c.T8);
			c.T8 = c.LO;
			product = (ulong)c.T0 * (ulong)c.T6;
			c.LO = (uint)product;
			c.HI = (uint)(product >> 32);
			c.T9 = c.LO;
			c.T9 = c.T8 + c.T9;
			c.T8 = (uint)((int)c.T9 >> 12);
			product = (ulong)c.T1 * (ulong)c.T4;
			c.LO = (uint)product;
			c.HI = (uint)(product >> 32);
			memory.WriteU16(c.A1 + 14u, (ushort)c.T8);
			c.T8 = c.LO;
			product = (ulong)c.T0 * (ulong)c.T7;
			c.LO = (uint)product;
			c.HI = (uint)(product >> 32);
			c.T9 = c.LO;
			c.T9 = c.T8 + c.T9;
			c.T8 = (uint)((int)c.T9 >> 12);
			memory.WriteU16(c.A1 + 16u, (ushort)c.T8);
		}

		/// <summary>
		/// Services the device once. It sets the byte behind the pointer at base-18768 to 1,
		/// samples a 3-bit status from the byte behind the pointer at base-18756, then reads and
		/// acts on up to eight data bytes. RA, S1 and S0 are saved in a 48-byte frame. For status
		/// 1–5 the frame may instead be unwound by the code reached through Dispatcher.Call. V0 is
		/// the result code: 0 for status 0, 6 or 7.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_800AC8A0(CpuContext c, IMemory m) {
			PSMemory memory = (PSMemory)m;
			c.SP = c.SP - 48u;
			c.V1 = 2148466688u;
			c.V1 = memory.ReadU32(c.V1 - 18768u);
			c.V0 = 1u;
			memory.WriteU32(c.SP + 40u, c.RA);
			memory.WriteU32(c.SP + 36u, c.S1);
			memory.WriteU32(c.SP + 32u, c.S0);
			memory.WriteU8(c.V1, (byte)c.V0);
			c.A0 = 2148466688u;
			c.A0 = memory.ReadU32(c.A0 - 18756u);
			c.V0 = memory.ReadU8(c.A0);
			c.V0 = c.V0 & 7u;
			memory.WriteU8(c.SP + 16u, (byte)c.V0);
			c.V0 = memory.ReadU8(c.SP + 16u);
			// Status 0 skips every read and returns 0 with S1 = 0.
			if (c.V0 == 0u) {
				c.S1 = 0u;
				c.V0 = 0u;
			} else {
				c.S1 = 0u;
				// Re-samples until two successive readings of the low three bits agree, polling
				// interrupts on each retry, so a changing status is not acted on.
				while (true) {
					c.V0 = memory.ReadU8(c.A0);
					c.V1 = memory.ReadU8(c.SP + 16u);
					c.V0 = c.V0 & 7u;
					if (c.V1 == c.V0) {
						break;
					}
					c.S0 = 0u;
					Interrupts.Poll(c, m);
					c.V0 = memory.ReadU8(c.A0);
					c.V0 = c.V0 & 7u;
					memory.WriteU8(c.SP + 16u, (byte)c.V0);
				}
				c.S0 = 0u;
				c.A0 = c.SP + 24u;
				// Reads data bytes from the pointer at base-18764 while bit value 32 of the flag
				// byte is set, storing them from SP+24 and counting them in S0, at most eight.
				// Example: if the flag clears after three bytes, S0 = 3.
				do {
					Interrupts.Poll(c, m);
					c.V0 = 2148466688u;
					c.V0 = memory.ReadU32(c.V0 - 18768u);
					c.V0 = memory.ReadU8(c.V0);
					c.V0 = c.V0 & 32u;
					if (c.V0 == 0u) {
						c.V1 = c.A0 + c.S0;
						break;
					}
					c.V1 = c.A0 + c.S0;
					c.V0 = 2148466688u;
					c.V0 = memory.ReadU32(c.V0 - 18764u);
					c.V0 = memory.ReadU8(c.V0);
					c.S0 = c.S0 + 1u;
					memory.WriteU8(c.V1, (byte)c.V0);
					c.V0 = (int)c.S0 < 8 ? 1u : 0u;
				} while (c.V0 != 0u);
				// Zero-fills the unread tail of the eight-byte buffer, so later copies always move
				// eight defined bytes.
				c.V0 = (int)c.S0 < 8 ? 1u : 0u;
				if (c.V0 == 0u) {
					c.V1 = c.S0;
				} else {
					c.V1 = c.S0;
					c.A0 = c.SP + 24u;
					c.V0 = c.A0 + c.V1;
					while (true) {
						Interrupts.Poll(c, m);
						memory.WriteU8(c.V0, 0);
						c.V1 = c.V1 + 1u;
						c.V0 = (int)c.V1 < 8 ? 1u : 0u;
						if (c.V0 == 0u) {
							break;
						}
						c.V0 = c.A0 + c.V1;
					}
					c.V0 = c.A0 + c.V1;
				}
				// After reading, the flag byte is set back to 1 and the bytes behind the pointers
				// at base-18756 and base-18760 are set to 7.
				c.V1 = 2148466688u;
				c.V1 = memory.ReadU32(c.V1 - 18768u);
				c.V0 = 1u;
				memory.WriteU8(c.V1, (byte)c.V0);
				c.V0 = 2148466688u;
				c.V0 = memory.ReadU32(c.V0 - 18756u);
				c.V1 = 7u;
				memory.WriteU8(c.V0, (byte)c.V1);
				c.V0 = 2148466688u;
				c.V0 = memory.ReadU32(c.V0 - 18760u);
				memory.WriteU8(c.V0, (byte)c.V1);
				c.V1 = memory.ReadU8(c.SP + 16u);
				c.V0 = 3u;
				bool skipButtons = false;
				// For status 3, the stored words are left as they were when the table entry at
				// base-19024, indexed by the byte at base-19447 times 4, is zero; S1 then stays 0.
				if (c.V1 == c.V0) {
					c.V0 = 2148466688u;
					c.V0 = memory.ReadU8(c.V0 - 19447u);
					c.V0 = c.V0 << 2;
					c.At = 2148466688u;
					c.At = c.At + c.V0;
					c.V0 = memory.ReadU32(c.At - 19024u);
					if (c.V0 == 0u) {
						skipButtons = true;
					}
				}
				if (!skipButtons) {
					c.V0 = 2148466688u;
					c.V0 = memory.ReadU32(c.V0 - 19464u);
					// Counts rising edges of bit value 16: the counter at base-19456 goes up only
					// when the previously stored word had it clear and the new first byte has it
					// set.
					c.V0 = c.V0 & 16u;
					if (c.V0 == 0u) {
						c.V0 = memory.ReadU8(c.SP + 24u);
						c.V0 = c.V0 & 16u;
						if (c.V0 != 0u) {
							c.V0 = 2148466688u;
							c.V0 = memory.ReadU32(c.V0 - 19456u);
							c.V0 = c.V0 + 1u;
							c.At = 2148466688u;
							memory.WriteU32(c.At - 19456u, c.V0);
						}
					}
					c.V0 = memory.ReadU8(c.SP + 24u);
					c.V1 = memory.ReadU8(c.SP + 25u);
					c.V0 = c.V0 & 255u;
					// S1 keeps bits 0, 2, 3 and 4 of the first byte (mask 29); the handlers branch
					// on whether it is nonzero.
					c.S1 = c.V0 & 29u;
					c.At = 2148466688u;
					// The first two buffer bytes are saved as words; the first becomes the
					// previous value for the edge check on the next call.
					memory.WriteU32(c.At - 19464u, c.V0);
					c.At = 2148466688u;
					memory.WriteU32(c.At - 19460u, c.V1);
				}
				c.V1 = memory.ReadU8(c.SP + 16u);
				c.V0 = 5u;
				// For status 5, func_800AFEC8 is called when the word at base-19468 is positive.
				// The word is checked again after that call. Only if it is still positive is
				// func_800AFEC8 called a second time, with the entry selected by the byte at
				// base-19447 in A1 and the two stored words in A2 and A3.
				if (c.V1 == c.V0) {
					c.V0 = 2148466688u;
					c.V0 = memory.ReadU32(c.V0 - 19468u);
					if ((int)c.V0 > 0) {
						c.A0 = 2148270080u;
						c.A0 = c.A0 + 29752u;
						c.RA = 2148190852u;
						func_800AFEC8(c, m);
						c.V0 = 2148466688u;
						c.V0 = memory.ReadU32(c.V0 - 19468u);
						if ((int)c.V0 > 0) {
							c.V0 = 2148466688u;
							c.V0 = memory.ReadU8(c.V0 - 19447u);
							c.A2 = 2148466688u;
							c.A2 = memory.ReadU32(c.A2 - 19464u);
							c.A3 = 2148466688u;
							c.A3 = memory.ReadU32(c.A3 - 19460u);
							c.V0 = c.V0 << 2;
							c.A1 = 2148466688u;
							c.A1 = c.A1 + c.V0;
							c.A1 = memory.ReadU32(c.A1 - 19440u);
							c.A0 = 2148270080u;
							c.A0 = c.A0 + 29764u;
							c.RA = 2148190924u;
							func_800AFEC8(c, m);
						}
					}
				}
				c.V0 = memory.ReadU8(c.SP + 16u);
				c.V1 = c.V0 - 1u;
				// The unsigned compare status - 1 < 5 holds only for status 1–5, so status 6 or 7
				// takes the first branch; status 0 never gets here.
				c.V0 = c.V1 < 5u ? 1u : 0u;
				if (c.V0 == 0u) {
					c.V0 = c.V1 << 2;
					// For status 6 or 7, func_800B9B24 runs, then func_800AFEC8 with the status in
					// A1, and V0 = 0.
					c.A0 = 2148270080u;
					c.A0 = c.A0 + 29792u;
					c.RA = 2148191700u;
					func_800B9B24(c, m);
					c.A1 = memory.ReadU8(c.SP + 16u);
					c.A0 = 2148270080u;
					c.A0 = c.A0 + 29812u;
					c.RA = 2148191716u;
					func_800AFEC8(c, m);
					c.V0 = 0u;
				} else {
					// For status 1–5, reads the word at 2148270080 + 29824 + (status-1)*4 and
					// matches it against known values. Each case stores a code byte near
					// base-18744, copies the buffer, and sets V0.
					c.V0 = c.V1 << 2;
					c.At = 2148270080u;
					c.At = c.At + c.V0;
					c.V0 = memory.ReadU32(c.At + 29824u);
					switch (c.V0) {
						// Same steps as func_800ACAFC.
						case 2148190972u:
							if (c.S1 == 0u) {
								c.V0 = 5u;
								c.V0 = 2148466688u;
								c.V0 = memory.ReadU8(c.V0 - 19447u);
								c.V0 = c.V0 << 2;
								c.At = 2148466688u;
								c.At = c.At + c.V0;
								c.V0 = memory.ReadU32(c.At - 19280u);
								if (c.V0 == 0u) {
									c.V0 = 3u;
									c.V1 = 2148466688u;
									c.V1 = c.V1 - 18744u;
									c.V0 = 2u;
									memory.WriteU8(c.V1, (byte)c.V0);
									c.V1 = 2148466688u;
									c.V1 = c.V1 + 17776u;
									if (c.V1 == 0u) {
										c.A1 = c.SP + 24u;
									} else {
										c.A1 = c.SP + 24u;
										c.A0 = 7u;
										c.A2 = uint.MaxValue;
										// A0 counts from 7 down past zero to uint.MaxValue, so the
										// loop copies exactly eight bytes from SP+24.
										while (true) {
											Interrupts.Poll(c, m);
											c.V0 = memory.ReadU8(c.A1);
											c.A1 = c.A1 + 1u;
											c.A0 = c.A0 - 1u;
											memory.WriteU8(c.V1, (byte)c.V0);
											if (c.A0 == c.A2) {
												break;
											}
											c.V1 = c.V1 + 1u;
										}
										c.V1 = c.V1 + 1u;
									}
									c.V0 = 2u;
								} else {
									c.V0 = 3u;
									c.V1 = 2148466688u;
									c.V1 = c.V1 - 18744u;
									memory.WriteU8(c.V1, (byte)c.V0);
									c.V1 = 2148466688u;
									c.V1 = c.V1 + 17776u;
									if (c.V1 == 0u) {
										c.A1 = c.SP + 24u;
									} else {
										c.A1 = c.SP + 24u;
										c.A0 = 7u;
										c.A2 = uint.MaxValue;
										while (true) {
											Interrupts.Poll(c, m);
											c.V0 = memory.ReadU8(c.A1);
											c.A1 = c.A1 + 1u;
											c.A0 = c.A0 - 1u;
											memory.WriteU8(c.V1, (byte)c.V0);
											if (c.A0 == c.A2) {
												break;
											}
											c.V1 = c.V1 + 1u;
										}
										c.V1 = c.V1 + 1u;
									}
									c.V0 = 1u;
								}
							} else {
								c.V0 = 5u;
								c.V1 = 2148466688u;
								c.V1 = c.V1 - 18744u;
								memory.WriteU8(c.V1, (byte)c.V0);
								c.V1 = 2148466688u;
								c.V1 = c.V1 + 17776u;
								if (c.V1 == 0u) {
									c.A1 = c.SP + 24u;
								} else {
									c.A1 = c.SP + 24u;
									c.A0 = 7u;
									c.A2 = uint.MaxValue;
									while (true) {
										Interrupts.Poll(c, m);
										c.V0 = memory.ReadU8(c.A1);
										c.A1 = c.A1 + 1u;
										c.A0 = c.A0 - 1u;
										memory.WriteU8(c.V1, (byte)c.V0);
										if (c.A0 == c.A2) {
											break;
										}
										c.V1 = c.V1 + 1u;
									}
									c.V1 = c.V1 + 1u;
								}
								c.V0 = 2u;
							}
							break;
						// Same steps as func_800ACBFC.
						case 2148191228u:
							if (c.S1 == 0u) {
								c.V0 = 2u;
							} else {
								c.V0 = 5u;
							}
							c.At = 2148466688u;
							memory.WriteU8(c.At - 18744u, (byte)c.V0);
							c.V1 = 2148466688u;
							c.V1 = c.V1 + 17776u;
							if (c.V1 == 0u) {
								c.A1 = c.SP + 24u;
							} else {
								c.A1 = c.SP + 24u;
								c.A0 = 7u;
								c.A2 = uint.MaxValue;
								while (true) {
									Interrupts.Poll(c, m);
									c.V0 = memory.ReadU8(c.A1);
									c.A1 = c.A1 + 1u;
									c.A0 = c.A0 - 1u;
									memory.WriteU8(c.V1, (byte)c.V0);
									if (c.A0 == c.A2) {
										break;
									}
									c.V1 = c.V1 + 1u;
								}
								c.V1 = c.V1 + 1u;
							}
							c.V0 = 2u;
							break;
						// Same steps as func_800ACC48.
						case 2148191304u:
							c.V0 = 1u;
							if (c.S1 != 0u && c.S0 == c.V0) {
								c.S1 = 0u;
							}
							if (c.S1 == 0u) {
								c.V1 = 1u;
							} else {
								c.V1 = 5u;
							}
							c.V0 = 2148466688u;
							c.V0 = c.V0 - 18744u;
							memory.WriteU8(c.V0 + 1u, (byte)c.V1);
							c.V1 = 2148466688u;
							c.V1 = c.V1 + 17784u;
							if (c.V1 == 0u) {
								c.A1 = c.SP + 24u;
							} else {
								c.A1 = c.SP + 24u;
								c.A0 = 7u;
								c.A2 = uint.MaxValue;
								while (true) {
									Interrupts.Poll(c, m);
									c.V0 = memory.ReadU8(c.A1);
									c.A1 = c.A1 + 1u;
									c.A0 = c.A0 - 1u;
									memory.WriteU8(c.V1, (byte)c.V0);
									if (c.A0 == c.A2) {
										break;
									}
									c.V1 = c.V1 + 1u;
								}
								c.V1 = c.V1 + 1u;
							}
							c.V0 = 2148466688u;
							c.V0 = memory.ReadU32(c.V0 - 18768u);
							memory.WriteU8(c.V0, 0);
							c.V1 = 2148466688u;
							c.V1 = memory.ReadU32(c.V1 - 18756u);
							c.V0 = 4u;
							memory.WriteU8(c.V1, 0);
							break;
						// Writes 4 to the byte at base-18742 and copies it to base-18743, then
						// copies the buffer to both base+17792 and base+17784; V0 = 4.
						case 2148191432u:
							c.A0 = 2148466688u;
							c.A0 = c.A0 + 17792u;
							c.V0 = 2148466688u;
							c.V0 = c.V0 - 18744u;
							c.V1 = 4u;
							memory.WriteU8(c.V0 + 2u, (byte)c.V1);
							c.V1 = memory.ReadU8(c.V0 + 2u);
							c.A1 = c.SP + 24u;
							memory.WriteU8(c.V0 + 1u, (byte)c.V1);
							c.V1 = 7u;
							if (c.A0 != 0u) {
								c.A2 = uint.MaxValue;
								while (true) {
									Interrupts.Poll(c, m);
									c.V0 = memory.ReadU8(c.A1);
									c.A1 = c.A1 + 1u;
									c.V1 = c.V1 - 1u;
									memory.WriteU8(c.A0, (byte)c.V0);
									if (c.V1 == c.A2) {
										break;
									}
									c.A0 = c.A0 + 1u;
								}
								c.A0 = c.A0 + 1u;
							}
							c.V1 = 2148466688u;
							c.V1 = c.V1 + 17784u;
							if (c.V1 == 0u) {
								c.A1 = c.SP + 24u;
							} else {
								c.A1 = c.SP + 24u;
								c.A0 = 7u;
								c.A2 = uint.MaxValue;
								while (true) {
									Interrupts.Poll(c, m);
									c.V0 = memory.ReadU8(c.A1);
									c.A1 = c.A1 + 1u;
									c.A0 = c.A0 - 1u;
									memory.WriteU8(c.V1, (byte)c.V0);
									if (c.A0 == c.A2) {
										break;
									}
									c.V1 = c.V1 + 1u;
								}
								c.V1 = c.V1 + 1u;
							}
							c.V0 = 4u;
							break;
						// Writes 5 to the byte at base-18743 and copies it to base-18744, then
						// copies the buffer to both base+17776 and base+17784; V0 = 6.
						case 2148191560u:
							c.A0 = 2148466688u;
							c.A0 = c.A0 + 17776u;
							c.V0 = 2148466688u;
							c.V0 = c.V0 - 18744u;
							c.V1 = 5u;
							memory.WriteU8(c.V0 + 1u, (byte)c.V1);
							c.V1 = memory.ReadU8(c.V0 + 1u);
							c.A1 = c.SP + 24u;
							memory.WriteU8(c.V0, (byte)c.V1);
							c.V1 = 7u;
							if (c.A0 != 0u) {
								c.A2 = uint.MaxValue;
								while (true) {
									Interrupts.Poll(c, m);
									c.V0 = memory.ReadU8(c.A1);
									c.A1 = c.A1 + 1u;
									c.V1 = c.V1 - 1u;
									memory.WriteU8(c.A0, (byte)c.V0);
									if (c.V1 == c.A2) {
										break;
									}
									c.A0 = c.A0 + 1u;
								}
								c.A0 = c.A0 + 1u;
							}
							c.V1 = 2148466688u;
							c.V1 = c.V1 + 17784u;
							if (c.V1 == 0u) {
								c.A1 = c.SP + 24u;
							} else {
								c.A1 = c.SP + 24u;
								c.A0 = 7u;
								c.A2 = uint.MaxValue;
								while (true) {
									Interrupts.Poll(c, m);
									c.V0 = memory.ReadU8(c.A1);
									c.A1 = c.A1 + 1u;
									c.A0 = c.A0 - 1u;
									memory.WriteU8(c.V1, (byte)c.V0);
									if (c.A0 == c.A2) {
										break;
									}
									c.V1 = c.V1 + 1u;
								}
								c.V1 = c.V1 + 1u;
							}
							c.V0 = 6u;
							break;
						default:
							// Any other table value goes through Dispatcher.Call, and this method
							// returns at once without its epilogue, leaving the frame for that
							// code to unwind.
							Dispatcher.Call(c, m, c.V0);
							return;
					}
				}
			}
			// Restores the registers saved at entry and releases the 48 bytes.
			c.RA = memory.ReadU32(c.SP + 40u);
			c.S1 = memory.ReadU32(c.SP + 36u);
			c.S0 = memory.ReadU32(c.SP + 32u);
			c.SP = c.SP + 48u;
		}

		/// <summary>
		/// Must be entered with func_800AC8A0's frame live: buffer at SP+24, S1 taken from the
		/// first byte. Writes a code to the byte at base-18744 and copies the buffer to base+17776.
		/// With S1 = 0, the table word at base-19280 indexed by the byte at base-19447 decides:
		/// code 2 and V0 = 2 when zero, code 3 and V0 = 1 otherwise. A nonzero S1 gives code 5 and
		/// V0 = 2.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_800ACAFC(CpuContext c, IMemory m) {
			PSMemory memory = (PSMemory)m;
			if (c.S1 == 0u) {
				c.V0 = 5u;
				c.V0 = 2148466688u;
				c.V0 = memory.ReadU8(c.V0 - 19447u);
				c.V0 = c.V0 << 2;
				c.At = 2148466688u;
				c.At = c.At + c.V0;
				c.V0 = memory.ReadU32(c.At - 19280u);
				if (c.V0 == 0u) {
					c.V0 = 3u;
					c.V1 = 2148466688u;
					c.V1 = c.V1 - 18744u;
					c.V0 = 2u;
					memory.WriteU8(c.V1, (byte)c.V0);
					c.V1 = 2148466688u;
					c.V1 = c.V1 + 17776u;
					if (c.V1 == 0u) {
						c.A1 = c.SP + 24u;
					} else {
						c.A1 = c.SP + 24u;
						c.A0 = 7u;
						c.A2 = uint.MaxValue;
						while (true) {
							Interrupts.Poll(c, m);
							c.V0 = memory.ReadU8(c.A1);
							c.A1 = c.A1 + 1u;
							c.A0 = c.A0 - 1u;
							memory.WriteU8(c.V1, (byte)c.V0);
							if (c.A0 == c.A2) {
								break;
							}
							c.V1 = c.V1 + 1u;
						}
						c.V1 = c.V1 + 1u;
					}
					c.V0 = 2u;
				} else {
					c.V0 = 3u;
					c.V1 = 2148466688u;
					c.V1 = c.V1 - 18744u;
					memory.WriteU8(c.V1, (byte)c.V0);
					c.V1 = 2148466688u;
					c.V1 = c.V1 + 17776u;
					if (c.V1 == 0u) {
						c.A1 = c.SP + 24u;
					} else {
						c.A1 = c.SP + 24u;
						c.A0 = 7u;
						c.A2 = uint.MaxValue;
						while (true) {
							Interrupts.Poll(c, m);
							c.V0 = memory.ReadU8(c.A1);
							c.A1 = c.A1 + 1u;
							c.A0 = c.A0 - 1u;
							memory.WriteU8(c.V1, (byte)c.V0);
							if (c.A0 == c.A2) {
								break;
							}
							c.V1 = c.V1 + 1u;
						}
						c.V1 = c.V1 + 1u;
					}
					c.V0 = 1u;
				}
			} else {
				c.V0 = 5u;
				c.V1 = 2148466688u;
				c.V1 = c.V1 - 18744u;
				memory.WriteU8(c.V1, (byte)c.V0);
				c.V1 = 2148466688u;
				c.V1 = c.V1 + 17776u;
				if (c.V1 == 0u) {
					c.A1 = c.SP + 24u;
				} else {
					c.A1 = c.SP + 24u;
					c.A0 = 7u;
					c.A2 = uint.MaxValue;
					while (true) {
						Interrupts.Poll(c, m);
						c.V0 = memory.ReadU8(c.A1);
						c.A1 = c.A1 + 1u;
						c.A0 = c.A0 - 1u;
						memory.WriteU8(c.V1, (byte)c.V0);
						if (c.A0 == c.A2) {
							break;
						}
						c.V1 = c.V1 + 1u;
					}
					c.V1 = c.V1 + 1u;
				}
				c.V0 = 2u;
			}
			// Restores RA, S1 and S0 from the slots func_800AC8A0 filled, so this tail only works
			// on top of that frame.
			c.RA = memory.ReadU32(c.SP + 40u);
			c.S1 = memory.ReadU32(c.SP + 36u);
			c.S0 = memory.ReadU32(c.SP + 32u);
			c.SP = c.SP + 48u;
		}

		/// <summary>
		/// Has the same frame precondition. Stores code 2 (S1 = 0) or 5 (S1 nonzero) at base-18744,
		/// copies the eight buffer bytes to base+17776, returns V0 = 2 and unwinds the 48-byte
		/// frame.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_800ACBFC(CpuContext c, IMemory m) {
			PSMemory memory = (PSMemory)m;
			if (c.S1 == 0u) {
				c.V0 = 2u;
			} else {
				c.V0 = 5u;
			}
			c.At = 2148466688u;
			memory.WriteU8(c.At - 18744u, (byte)c.V0);
			c.V1 = 2148466688u;
			c.V1 = c.V1 + 17776u;
			if (c.V1 == 0u) {
				c.A1 = c.SP + 24u;
			} else {
				c.A1 = c.SP + 24u;
				c.A0 = 7u;
				c.A2 = uint.MaxValue;
				while (true) {
					Interrupts.Poll(c, m);
					c.V0 = memory.ReadU8(c.A1);
					c.A1 = c.A1 + 1u;
					c.A0 = c.A0 - 1u;
					memory.WriteU8(c.V1, (byte)c.V0);
					if (c.A0 == c.A2) {
						break;
					}
					c.V1 = c.V1 + 1u;
				}
				c.V1 = c.V1 + 1u;
			}
			c.V0 = 2u;
			c.RA = memory.ReadU32(c.SP + 40u);
			c.S1 = memory.ReadU32(c.SP + 36u);
			c.S0 = memory.ReadU32(c.SP + 32u);
			c.SP = c.SP + 48u;
		}

		/// <summary>
		/// Has the same frame precondition; S0 is the byte count from the read loop. Stores code 1
		/// or 5 at base-18743, copies the buffer to base+17784, and zeroes the bytes behind the
		/// pointers at base-18768 and base-18756. Returns V0 = 4 and unwinds the frame.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_800ACC48(CpuContext c, IMemory m) {
			PSMemory memory = (PSMemory)m;
			c.V0 = 1u;
			// Receiving exactly one byte clears S1. Example: S1 = 4 with S0 = 1 gives code 1,
			// while S1 = 4 with S0 = 8 gives code 5.
			if (c.S1 != 0u && c.S0 == c.V0) {
				c.S1 = 0u;
			}
			if (c.S1 == 0u) {
				c.V1 = 1u;
			} else {
				c.V1 = 5u;
			}
			c.V0 = 2148466688u;
			c.V0 = c.V0 - 18744u;
			memory.WriteU8(c.V0 + 1u, (byte)c.V1);
			c.V1 = 2148466688u;
			c.V1 = c.V1 + 17784u;
			if (c.V1 == 0u) {
				c.A1 = c.SP + 24u;
			} else {
				c.A1 = c.SP + 24u;
				c.A0 = 7u;
				c.A2 = uint.MaxValue;
				while (true) {
					Interrupts.Poll(c, m);
					c.V0 = memory.ReadU8(c.A1);
					c.A1 = c.A1 + 1u;
					c.A0 = c.A0 - 1u;
					memory.WriteU8(c.V1, (byte)c.V0);
					if (c.A0 == c.A2) {
						break;
					}
					c.V1 = c.V1 + 1u;
				}
				c.V1 = c.V1 + 1u;
			}
			c.V0 = 2148466688u;
			c.V0 = memory.ReadU32(c.V0 - 18768u);
			// Unlike the other tails, this one leaves the flag and status bytes at 0 rather than
			// the 1 and 7 written after the read.
			memory.WriteU8(c.V0, 0);
			c.V1 = 2148466688u;
			c.V1 = memory.ReadU32(c.V1 - 18756u);
			c.V0 = 4u;
			memory.WriteU8(c.V1, 0);
			c.RA = memory.ReadU32(c.SP + 40u);
			c.S1 = memory.ReadU32(c.SP + 36u);
			c.S0 = memory.ReadU32(c.SP + 32u);
			c.SP = c.SP + 48u;
		}

	}

}
