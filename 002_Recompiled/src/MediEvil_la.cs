/*
 * Builds five pointer arrays inside a block found through a global word, fills them from a list of
 * 64-byte records, then sets the rest of that block's fields and makes a fixed series of game
 * calls. func_800100E8_la runs the whole routine. It saves S0–S3 and RA in a 40-byte stack frame
 * and stores five results of func_800A403C, one per word of a five-word table. It then scans the
 * records whose tagged word matches, writing each record's +20 address into the slot chosen by a
 * running index. The other `_la` and plain entries resume that routine partway through its loops.
 * They rely on the registers and frame it set up and reach each other through direct calls and
 * Dispatcher.Call. State passes only through CpuContext registers and PSMemory.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
	public static partial class MediEvil_la
	{
		/// <summary>
		/// Performs 24 sign-extended byte reads into c.At, each replacing the last, so c.At is left
		/// holding the byte from 12792, then hands control to Dispatcher at a fixed target.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80010080_la(CpuContext c, IMemory m)
		{
			PSMemory psMemory = (PSMemory)m;
			// The (sbyte) then (int) casts sign-extend: a byte of 0xFF becomes 0xFFFFFFFF in c.At,
			// while 0x7F stays 0x7F.
			c.At = (uint)(int)(sbyte)psMemory.ReadU8(4456u);
			c.At = (uint)(int)(sbyte)psMemory.ReadU8(4496u);
			c.At = (uint)(int)(sbyte)psMemory.ReadU8(5076u);
			c.At = (uint)(int)(sbyte)psMemory.ReadU8(5076u);
			c.At = (uint)(int)(sbyte)psMemory.ReadU8(5076u);
			c.At = (uint)(int)(sbyte)psMemory.ReadU8(5076u);
			c.At = (uint)(int)(sbyte)psMemory.ReadU8(5076u);
			c.At = (uint)(int)(sbyte)psMemory.ReadU8(5076u);
			c.At = (uint)(int)(sbyte)psMemory.ReadU8(5076u);
			c.At = (uint)(int)(sbyte)psMemory.ReadU8(5076u);
			c.At = (uint)(int)(sbyte)psMemory.ReadU8(4520u);
			c.At = (uint)(int)(sbyte)psMemory.ReadU8(5004u);
			c.At = (uint)(int)(sbyte)psMemory.ReadU8(4544u);
			c.At = (uint)(int)(sbyte)psMemory.ReadU8(12688u);
			c.At = (uint)(int)(sbyte)psMemory.ReadU8(12804u);
			c.At = (uint)(int)(sbyte)psMemory.ReadU8(12720u);
			c.At = (uint)(int)(sbyte)psMemory.ReadU8(12804u);
			c.At = (uint)(int)(sbyte)psMemory.ReadU8(12804u);
			c.At = (uint)(int)(sbyte)psMemory.ReadU8(12596u);
			c.At = (uint)(int)(sbyte)psMemory.ReadU8(12688u);
			c.At = (uint)(int)(sbyte)psMemory.ReadU8(12804u);
			c.At = (uint)(int)(sbyte)psMemory.ReadU8(12804u);
			c.At = (uint)(int)(sbyte)psMemory.ReadU8(12804u);
			c.At = (uint)(int)(sbyte)psMemory.ReadU8(12792u);
			Dispatcher.Call(c, m, 2147549416u);
		}

		/// <summary>
		/// Repeats the last eleven reads of func_80010080_la in the same order and dispatches to
		/// the same target.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_800100B8_la(CpuContext c, IMemory m)
		{
			PSMemory psMemory = (PSMemory)m;
			c.At = (uint)(int)(sbyte)psMemory.ReadU8(12688u);
			c.At = (uint)(int)(sbyte)psMemory.ReadU8(12804u);
			c.At = (uint)(int)(sbyte)psMemory.ReadU8(12720u);
			c.At = (uint)(int)(sbyte)psMemory.ReadU8(12804u);
			c.At = (uint)(int)(sbyte)psMemory.ReadU8(12804u);
			c.At = (uint)(int)(sbyte)psMemory.ReadU8(12596u);
			c.At = (uint)(int)(sbyte)psMemory.ReadU8(12688u);
			c.At = (uint)(int)(sbyte)psMemory.ReadU8(12804u);
			c.At = (uint)(int)(sbyte)psMemory.ReadU8(12804u);
			c.At = (uint)(int)(sbyte)psMemory.ReadU8(12804u);
			c.At = (uint)(int)(sbyte)psMemory.ReadU8(12792u);
			Dispatcher.Call(c, m, 2147549416u);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_800100E8_la(CpuContext c, IMemory m)
		{
			PSMemory psMemory = (PSMemory)m;
			// Opens a 40-byte frame with S0 at +16, S1 +20, S2 +24, S3 +28 and RA +32, the same
			// slots the shared epilogue reloads.
			c.SP -= 40u;
			psMemory.WriteU32(c.SP + 16, c.S0);
			c.S0 = 0u;
			c.V0 = 2148466688u;
			psMemory.WriteU32(c.SP + 28, c.S3);
			// S3 becomes the base of the block being filled and stays fixed from here on, because
			// the loops, the tail and every resume entry address the block through S3.
			c.S3 = psMemory.ReadU32(c.V0 - 5768);
			c.V0 = 2147549184u;
			psMemory.WriteU32(c.SP + 24, c.S2);
			// S2 walks a five-word table at 2147549184 + 26156 = 2147575340; T7 and T3 later point
			// at the same table, so one table sizes the arrays and also bounds the fill loops.
			c.S2 = c.V0 + 26156;
			psMemory.WriteU32(c.SP + 32, c.RA);
			psMemory.WriteU32(c.SP + 20, c.S1);
			// S1 is the output cursor: word k of the block at S3 receives the result obtained for
			// table word k.
			c.S1 = c.S3;
			while (true)
			{
				Interrupts.Poll(c, m);
				c.A1 = 0u;
				c.A0 = psMemory.ReadU32(c.S2);
				c.S2 += 4;
				c.S0++;
				// Each table word is multiplied by 4 before the call, e.g. 3 becomes 12, matching
				// the 4-byte stride used when slots are written below; A1 is zero for every call.
				c.A0 <<= 2;
				c.RA = 2147549488u;
				MediEvil_game.func_800A403C(c, m);
				psMemory.WriteU32(c.S1, c.V0);
				// The signed compare ends the loop once S0 reaches 5, so exactly five words are
				// stored, at S3+0 through S3+16.
				c.V0 = ((int)c.S0 < 5) ? 1u : 0u;
				if (c.V0 == 0)
				{
					break;
				}
				c.S1 += 4;
			}
			c.S1 += 4;
			c.V0 = 2148466688u;
			// Follows a pointer chain, a global word and then the word at +84 of its target, to a
			// header whose u16 at +8 is the record count (T1) and whose word at +12 is the first
			// record (T2).
			c.V0 = psMemory.ReadU32(c.V0 - 4484);
			c.V0 = psMemory.ReadU32(c.V0 + 84);
			c.T1 = psMemory.ReadU16(c.V0 + 8);
			c.T2 = psMemory.ReadU32(c.V0 + 12);
			c.V0 = c.T1;
			// With a zero count, T1 only wraps to 0xFFFFFFFF and no record is scanned.
			if (c.V0 == 0)
			{
				c.T1--;
			}
			else
			{
				// T1 is pre-decremented and tested for zero after each record, so a count of N
				// visits N records; e.g. N = 2 gives T1 = 1, record 0, T1 = 0, record 1, stop.
				c.T1--;
				// T6 = 16711680 | 65535 = 16777215 keeps the low 24 bits; T5 = 196608 | 118 =
				// 196726 is the value a record's masked word must equal.
				c.T6 = 16711680u;
				c.T6 |= 65535;
				c.T5 = 196608u;
				c.T5 |= 118;
				c.V0 = 2147549184u;
				c.T7 = c.V0 + 26156;
				// T0 points 48 bytes into the current record, so T0 - 44 is record +4 and T0 is
				// record +48; T0 and T2 both advance by the 64-byte record stride.
				c.T0 = c.T2 + 48;
				while (true)
				{
					Interrupts.Poll(c, m);
					c.V0 = psMemory.ReadU32(c.T0 - 44);
					c.V0 &= c.T6;
					if (c.V0 == c.T5)
					{
						// For a matching record, A1 is a running index across all five groups, A2
						// walks the five pointers at S3, A3 walks the count table, and T4 is the
						// address of record +20 that gets stored.
						c.S0 = 0u;
						c.A1 = c.S0;
						c.T4 = c.T2 + 20;
						c.A2 = c.S3;
						c.A3 = c.T7;
						while (true)
						{
							Interrupts.Poll(c, m);
							c.V0 = psMemory.ReadU32(c.A3);
							// Counts are compared signed, so a zero or negative count skips the
							// group without advancing A1.
							if ((int)c.V0 > 0)
							{
								c.A0 = 0u;
								c.V0 = 2147549184u;
								c.T3 = c.V0 + 26156;
								while (true)
								{
									Interrupts.Poll(c, m);
									c.V0 = psMemory.ReadU32(c.T0);
									// When the running index equals the record's word at +48, slot
									// A0 of group S0's array receives T4; e.g. with counts 2 and
									// 3, index 3 lands in slot 1 of group 1.
									if (c.A1 != c.V0)
									{
										c.V0 = c.S0 << 2;
									}
									else
									{
										c.V0 = c.S0 << 2;
										c.V1 = psMemory.ReadU32(c.A2);
										c.V0 = c.A0 << 2;
										c.V0 += c.V1;
										psMemory.WriteU32(c.V0, c.T4);
										c.V0 = c.S0 << 2;
									}
									// S0 * 4 + T3 rereads group S0's count as the inner bound; the
									// body runs at least once because that count was already
									// checked positive.
									c.V0 += c.T3;
									c.V0 = psMemory.ReadU32(c.V0);
									c.A0++;
									c.V0 = (((int)c.A0 < (int)c.V0) ? 1u : 0u);
									if (c.V0 == 0)
									{
										break;
									}
									c.A1++;
								}
								// A1 is bumped on loop exit because the in-loop increment is
								// skipped on the final pass, so each visited slot advances A1
								// exactly once.
								c.A1++;
							}
							else
							{
								c.A0 = 0u;
							}
							c.A2 += 4;
							c.S0++;
							c.V0 = ((int)c.S0 < 5) ? 1u : 0u;
							if (c.V0 == 0)
							{
								break;
							}
							c.A3 += 4;
						}
						c.A3 += 4;
					}
					c.T0 += 64;
					c.T2 += 64;
					c.V0 = c.T1;
					if (c.V0 == 0)
					{
						break;
					}
					c.T1--;
				}
				c.T1--;
			}
			// Three results of func_800A43B8 are each cut to 12 bits, 0 to 4095, and stored as
			// halfwords at S3+38, +40 and +42; e.g. 0x1234 is kept as 0x234.
			c.RA = 2147549744u;
			MediEvil_game.func_800A43B8(c, m);
			c.V0 &= 4095;
			psMemory.WriteU16(c.S3 + 38, (ushort)c.V0);
			c.RA = 2147549756u;
			MediEvil_game.func_800A43B8(c, m);
			c.V0 &= 4095;
			psMemory.WriteU16(c.S3 + 40, (ushort)c.V0);
			c.RA = 2147549768u;
			MediEvil_game.func_800A43B8(c, m);
			// A0 = 2147549184 + 26276 = 2147575460 is passed to func_80094F98, and the returned
			// word goes to S3+44.
			c.A0 = 2147549184u;
			c.A0 += 26276;
			c.V0 &= 4095;
			psMemory.WriteU16(c.S3 + 42, (ushort)c.V0);
			c.RA = 2147549788u;
			MediEvil_game.func_80094F98(c, m);
			psMemory.WriteU32(c.S3 + 44, c.V0);
			// Words S3+48 through S3+60 are set to 0xFFFFFFFF and S3+64 to zero.
			c.V0 = uint.MaxValue;
			psMemory.WriteU32(c.S3 + 48, c.V0);
			psMemory.WriteU32(c.S3 + 52, c.V0);
			psMemory.WriteU32(c.S3 + 56, c.V0);
			psMemory.WriteU32(c.S3 + 60, c.V0);
			c.V0 = 2148466688u;
			psMemory.WriteU32(c.S3 + 64, 0u);
			// The three-call sequence runs only when bit 5 (value 32) of a global word is set;
			// func_80047F60 is called first with the word at +1328 of another global's target.
			c.V0 = psMemory.ReadU32(c.V0 - 4536);
			c.V0 &= 32;
			if (c.V0 == 0)
			{
				c.V0 = 2148466688u;
			}
			else
			{
				c.V0 = 2148466688u;
				c.V0 = psMemory.ReadU32(c.V0 - 9412);
				c.A0 = psMemory.ReadU32(c.V0 + 1328);
				c.RA = 2147549860u;
				MediEvil_game.func_80047F60(c, m);
				c.A0 = 4958u;
				// 4294967239 is -57 when read as a signed 32-bit value.
				c.A1 = 4294967239u;
				c.A2 = 4757u;
				c.RA = 2147549876u;
				MediEvil_game.func_800486E4(c, m);
				c.RA = 2147549884u;
				MediEvil_game.func_80047F98(c, m);
			}
			// This call runs on every completion, whether or not the flag bit was set.
			c.A0 = 43749u;
			c.A1 = 16384u;
			c.A2 = 0u;
			c.RA = 2147549900u;
			MediEvil_game.func_8004E730(c, m);
			// The epilogue reloads the registers saved in the prologue and releases the 40-byte
			// frame; each resume entry that reaches the end repeats this same tail.
			c.RA = psMemory.ReadU32(c.SP + 32);
			c.S3 = psMemory.ReadU32(c.SP + 28);
			c.S2 = psMemory.ReadU32(c.SP + 24);
			c.S1 = psMemory.ReadU32(c.SP + 20);
			c.S0 = psMemory.ReadU32(c.SP + 16);
			c.SP += 40u;
		}

		/// <summary>
		/// Resumes at the start of the record scan. It expects T2 at the current record, T1 already
		/// decremented, T5, T6, T7 and S3 loaded, and the frame from func_800100E8_la still open.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80010180_la(CpuContext c, IMemory m)
		{
			PSMemory psMemory = (PSMemory)m;
			c.T0 = c.T2 + 48;
			while (true)
			{
				Interrupts.Poll(c, m);
				c.V0 = psMemory.ReadU32(c.T0 - 44);
				c.V0 &= c.T6;
				if (c.V0 == c.T5)
				{
					c.S0 = 0u;
					c.A1 = c.S0;
					c.T4 = c.T2 + 20;
					c.A2 = c.S3;
					c.A3 = c.T7;
					while (true)
					{
						Interrupts.Poll(c, m);
						c.V0 = psMemory.ReadU32(c.A3);
						if ((int)c.V0 > 0)
						{
							c.A0 = 0u;
							c.V0 = 2147549184u;
							c.T3 = c.V0 + 26156;
							while (true)
							{
								Interrupts.Poll(c, m);
								c.V0 = psMemory.ReadU32(c.T0);
								if (c.A1 != c.V0)
								{
									c.V0 = c.S0 << 2;
								}
								else
								{
									c.V0 = c.S0 << 2;
									c.V1 = psMemory.ReadU32(c.A2);
									c.V0 = c.A0 << 2;
									c.V0 += c.V1;
									psMemory.WriteU32(c.V0, c.T4);
									c.V0 = c.S0 << 2;
								}
								c.V0 += c.T3;
								c.V0 = psMemory.ReadU32(c.V0);
								c.A0++;
								c.V0 = (((int)c.A0 < (int)c.V0) ? 1u : 0u);
								if (c.V0 == 0)
								{
									break;
								}
								c.A1++;
							}
							c.A1++;
						}
						else
						{
							c.A0 = 0u;
						}
						c.A2 += 4;
						c.S0++;
						c.V0 = ((int)c.S0 < 5) ? 1u : 0u;
						if (c.V0 == 0)
						{
							break;
						}
						c.A3 += 4;
					}
					c.A3 += 4;
				}
				c.T0 += 64;
				c.T2 += 64;
				c.V0 = c.T1;
				if (c.V0 == 0)
				{
					break;
				}
				c.T1--;
			}
			c.T1--;
			c.RA = 2147549744u;
			MediEvil_game.func_800A43B8(c, m);
			c.V0 &= 4095;
			psMemory.WriteU16(c.S3 + 38, (ushort)c.V0);
			c.RA = 2147549756u;
			MediEvil_game.func_800A43B8(c, m);
			c.V0 &= 4095;
			psMemory.WriteU16(c.S3 + 40, (ushort)c.V0);
			c.RA = 2147549768u;
			MediEvil_game.func_800A43B8(c, m);
			c.A0 = 2147549184u;
			c.A0 += 26276;
			c.V0 &= 4095;
			psMemory.WriteU16(c.S3 + 42, (ushort)c.V0);
			c.RA = 2147549788u;
			MediEvil_game.func_80094F98(c, m);
			psMemory.WriteU32(c.S3 + 44, c.V0);
			c.V0 = uint.MaxValue;
			psMemory.WriteU32(c.S3 + 48, c.V0);
			psMemory.WriteU32(c.S3 + 52, c.V0);
			psMemory.WriteU32(c.S3 + 56, c.V0);
			psMemory.WriteU32(c.S3 + 60, c.V0);
			c.V0 = 2148466688u;
			psMemory.WriteU32(c.S3 + 64, 0u);
			c.V0 = psMemory.ReadU32(c.V0 - 4536);
			c.V0 &= 32;
			if (c.V0 == 0)
			{
				c.V0 = 2148466688u;
			}
			else
			{
				c.V0 = 2148466688u;
				c.V0 = psMemory.ReadU32(c.V0 - 9412);
				c.A0 = psMemory.ReadU32(c.V0 + 1328);
				c.RA = 2147549860u;
				MediEvil_game.func_80047F60(c, m);
				c.A0 = 4958u;
				c.A1 = 4294967239u;
				c.A2 = 4757u;
				c.RA = 2147549876u;
				MediEvil_game.func_800486E4(c, m);
				c.RA = 2147549884u;
				MediEvil_game.func_80047F98(c, m);
			}
			c.A0 = 43749u;
			c.A1 = 16384u;
			c.A2 = 0u;
			c.RA = 2147549900u;
			MediEvil_game.func_8004E730(c, m);
			c.RA = psMemory.ReadU32(c.SP + 32);
			c.S3 = psMemory.ReadU32(c.SP + 28);
			c.S2 = psMemory.ReadU32(c.SP + 24);
			c.S1 = psMemory.ReadU32(c.SP + 20);
			c.S0 = psMemory.ReadU32(c.SP + 16);
			c.SP += 40u;
		}

		/// <summary>
		/// Handles one record without Interrupts.Poll: a non-matching tag goes straight to
		/// Dispatcher. Otherwise it sets up group 0 and then advances through func_800101E8, stores
		/// through Dispatcher, or skips an empty group through func_80010200.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80010184(CpuContext c, IMemory m)
		{
			PSMemory psMemory = (PSMemory)m;
			c.V0 = psMemory.ReadU32(c.T0 - 44);
			c.V0 &= c.T6;
			if (c.V0 != c.T5)
			{
				Dispatcher.Call(c, m, 2147549716u);
				return;
			}
			c.S0 = 0u;
			c.A1 = c.S0;
			c.T4 = c.T2 + 20;
			c.A2 = c.S3;
			c.A3 = c.T7;
			c.V0 = psMemory.ReadU32(c.A3);
			if ((int)c.V0 > 0)
			{
				c.A0 = 0u;
				c.V0 = 2147549184u;
				c.T3 = c.V0 + 26156;
				c.V0 = psMemory.ReadU32(c.T0);
				if (c.A1 != c.V0)
				{
					c.V0 = c.S0 << 2;
					func_800101E8(c, m);
					return;
				}
				c.V0 = c.S0 << 2;
				c.V1 = psMemory.ReadU32(c.A2);
				Dispatcher.Call(c, m, 2147549656u);
			}
			else
			{
				c.A0 = 0u;
				func_80010200(c, m);
			}
		}

		/// <summary>
		/// Resumes at a group's count check with S0, A1, A2, A3, T0 and T4 already set for that
		/// group.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_800101AC_la(CpuContext c, IMemory m)
		{
			PSMemory psMemory = (PSMemory)m;
			c.V0 = psMemory.ReadU32(c.A3);
			if ((int)c.V0 > 0)
			{
				c.A0 = 0u;
				c.V0 = 2147549184u;
				c.T3 = c.V0 + 26156;
				c.V0 = psMemory.ReadU32(c.T0);
				if (c.A1 != c.V0)
				{
					c.V0 = c.S0 << 2;
					func_800101E8(c, m);
					return;
				}
				c.V0 = c.S0 << 2;
				c.V1 = psMemory.ReadU32(c.A2);
				Dispatcher.Call(c, m, 2147549656u);
			}
			else
			{
				c.A0 = 0u;
				func_80010200(c, m);
			}
		}

		/// <summary>
		/// Resumes at the index compare inside a group; V1 is loaded with the group's array pointer
		/// only on the matching path, just before dispatch.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_800101C4_la(CpuContext c, IMemory m)
		{
			PSMemory psMemory = (PSMemory)m;
			c.V0 = psMemory.ReadU32(c.T0);
			if (c.A1 != c.V0)
			{
				c.V0 = c.S0 << 2;
				func_800101E8(c, m);
				return;
			}
			c.V0 = c.S0 << 2;
			c.V1 = psMemory.ReadU32(c.A2);
			Dispatcher.Call(c, m, 2147549656u);
		}

		/// <summary>
		/// Stores T4 into slot A0 of the array in V1, then continues the loops by hand. Another
		/// slot goes through Dispatcher, another group through a second Dispatcher target, another
		/// record through func_80010184, and the last record falls into the shared tail.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_800101D8_la(CpuContext c, IMemory m)
		{
			PSMemory psMemory = (PSMemory)m;
			c.V0 = c.A0 << 2;
			c.V0 += c.V1;
			psMemory.WriteU32(c.V0, c.T4);
			c.V0 = c.S0 << 2;
			c.V0 += c.T3;
			c.V0 = psMemory.ReadU32(c.V0);
			c.A0++;
			c.V0 = (((int)c.A0 < (int)c.V0) ? 1u : 0u);
			// A1 is bumped on both sides of this branch, so it still advances once per slot as in
			// the loop form.
			if (c.V0 != 0)
			{
				c.A1++;
				Dispatcher.Call(c, m, 2147549636u);
				return;
			}
			c.A1++;
			c.A2 += 4;
			c.S0++;
			c.V0 = ((int)c.S0 < 5) ? 1u : 0u;
			if (c.V0 != 0)
			{
				c.A3 += 4;
				Dispatcher.Call(c, m, 2147549612u);
				return;
			}
			c.A3 += 4;
			c.T0 += 64;
			c.T2 += 64;
			c.V0 = c.T1;
			if (c.V0 != 0)
			{
				c.T1--;
				func_80010184(c, m);
				return;
			}
			c.T1--;
			c.RA = 2147549744u;
			MediEvil_game.func_800A43B8(c, m);
			c.V0 &= 4095;
			psMemory.WriteU16(c.S3 + 38, (ushort)c.V0);
			c.RA = 2147549756u;
			MediEvil_game.func_800A43B8(c, m);
			c.V0 &= 4095;
			psMemory.WriteU16(c.S3 + 40, (ushort)c.V0);
			c.RA = 2147549768u;
			MediEvil_game.func_800A43B8(c, m);
			c.A0 = 2147549184u;
			c.A0 += 26276;
			c.V0 &= 4095;
			psMemory.WriteU16(c.S3 + 42, (ushort)c.V0);
			c.RA = 2147549788u;
			MediEvil_game.func_80094F98(c, m);
			psMemory.WriteU32(c.S3 + 44, c.V0);
			c.V0 = uint.MaxValue;
			psMemory.WriteU32(c.S3 + 48, c.V0);
			psMemory.WriteU32(c.S3 + 52, c.V0);
			psMemory.WriteU32(c.S3 + 56, c.V0);
			psMemory.WriteU32(c.S3 + 60, c.V0);
			c.V0 = 2148466688u;
			psMemory.WriteU32(c.S3 + 64, 0u);
			c.V0 = psMemory.ReadU32(c.V0 - 4536);
			c.V0 &= 32;
			if (c.V0 == 0)
			{
				c.V0 = 2148466688u;
			}
			else
			{
				c.V0 = 2148466688u;
				c.V0 = psMemory.ReadU32(c.V0 - 9412);
				c.A0 = psMemory.ReadU32(c.V0 + 1328);
				c.RA = 2147549860u;
				MediEvil_game.func_80047F60(c, m);
				c.A0 = 4958u;
				c.A1 = 4294967239u;
				c.A2 = 4757u;
				c.RA = 2147549876u;
				MediEvil_game.func_800486E4(c, m);
				c.RA = 2147549884u;
				MediEvil_game.func_80047F98(c, m);
			}
			c.A0 = 43749u;
			c.A1 = 16384u;
			c.A2 = 0u;
			c.RA = 2147549900u;
			MediEvil_game.func_8004E730(c, m);
			c.RA = psMemory.ReadU32(c.SP + 32);
			c.S3 = psMemory.ReadU32(c.SP + 28);
			c.S2 = psMemory.ReadU32(c.SP + 24);
			c.S1 = psMemory.ReadU32(c.SP + 20);
			c.S0 = psMemory.ReadU32(c.SP + 16);
			c.SP += 40u;
		}

		/// <summary>
		/// Same continuation as func_800101D8_la without the store, for a slot whose index did not
		/// match; expects V0 = S0 * 4 on entry.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_800101E8(CpuContext c, IMemory m)
		{
			PSMemory psMemory = (PSMemory)m;
			c.V0 += c.T3;
			c.V0 = psMemory.ReadU32(c.V0);
			c.A0++;
			c.V0 = (((int)c.A0 < (int)c.V0) ? 1u : 0u);
			if (c.V0 != 0)
			{
				c.A1++;
				Dispatcher.Call(c, m, 2147549636u);
				return;
			}
			c.A1++;
			c.A2 += 4;
			c.S0++;
			c.V0 = ((int)c.S0 < 5) ? 1u : 0u;
			if (c.V0 != 0)
			{
				c.A3 += 4;
				Dispatcher.Call(c, m, 2147549612u);
				return;
			}
			c.A3 += 4;
			c.T0 += 64;
			c.T2 += 64;
			c.V0 = c.T1;
			if (c.V0 != 0)
			{
				c.T1--;
				func_80010184(c, m);
				return;
			}
			c.T1--;
			c.RA = 2147549744u;
			MediEvil_game.func_800A43B8(c, m);
			c.V0 &= 4095;
			psMemory.WriteU16(c.S3 + 38, (ushort)c.V0);
			c.RA = 2147549756u;
			MediEvil_game.func_800A43B8(c, m);
			c.V0 &= 4095;
			psMemory.WriteU16(c.S3 + 40, (ushort)c.V0);
			c.RA = 2147549768u;
			MediEvil_game.func_800A43B8(c, m);
			c.A0 = 2147549184u;
			c.A0 += 26276;
			c.V0 &= 4095;
			psMemory.WriteU16(c.S3 + 42, (ushort)c.V0);
			c.RA = 2147549788u;
			MediEvil_game.func_80094F98(c, m);
			psMemory.WriteU32(c.S3 + 44, c.V0);
			c.V0 = uint.MaxValue;
			psMemory.WriteU32(c.S3 + 48, c.V0);
			psMemory.WriteU32(c.S3 + 52, c.V0);
			psMemory.WriteU32(c.S3 + 56, c.V0);
			psMemory.WriteU32(c.S3 + 60, c.V0);
			c.V0 = 2148466688u;
			psMemory.WriteU32(c.S3 + 64, 0u);
			c.V0 = psMemory.ReadU32(c.V0 - 4536);
			c.V0 &= 32;
			if (c.V0 == 0)
			{
				c.V0 = 2148466688u;
			}
			else
			{
				c.V0 = 2148466688u;
				c.V0 = psMemory.ReadU32(c.V0 - 9412);
				c.A0 = psMemory.ReadU32(c.V0 + 1328);
				c.RA = 2147549860u;
				MediEvil_game.func_80047F60(c, m);
				c.A0 = 4958u;
				c.A1 = 4294967239u;
				c.A2 = 4757u;
				c.RA = 2147549876u;
				MediEvil_game.func_800486E4(c, m);
				c.RA = 2147549884u;
				MediEvil_game.func_80047F98(c, m);
			}
			c.A0 = 43749u;
			c.A1 = 16384u;
			c.A2 = 0u;
			c.RA = 2147549900u;
			MediEvil_game.func_8004E730(c, m);
			c.RA = psMemory.ReadU32(c.SP + 32);
			c.S3 = psMemory.ReadU32(c.SP + 28);
			c.S2 = psMemory.ReadU32(c.SP + 24);
			c.S1 = psMemory.ReadU32(c.SP + 20);
			c.S0 = psMemory.ReadU32(c.SP + 16);
			c.SP += 40u;
		}

		/// <summary>
		/// Resumes after a group is finished or skipped: it moves on to the next group or record,
		/// or into the shared tail once T1 is zero.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80010200(CpuContext c, IMemory m)
		{
			PSMemory psMemory = (PSMemory)m;
			c.A2 += 4;
			c.S0++;
			c.V0 = ((int)c.S0 < 5) ? 1u : 0u;
			if (c.V0 != 0)
			{
				c.A3 += 4;
				Dispatcher.Call(c, m, 2147549612u);
				return;
			}
			c.A3 += 4;
			c.T0 += 64;
			c.T2 += 64;
			// T1 is tested before it is decremented, as in the loop form, so it ends at
			// 0xFFFFFFFF.
			c.V0 = c.T1;
			if (c.V0 != 0)
			{
				c.T1--;
				func_80010184(c, m);
				return;
			}
			c.T1--;
			c.RA = 2147549744u;
			MediEvil_game.func_800A43B8(c, m);
			c.V0 &= 4095;
			psMemory.WriteU16(c.S3 + 38, (ushort)c.V0);
			c.RA = 2147549756u;
			MediEvil_game.func_800A43B8(c, m);
			c.V0 &= 4095;
			psMemory.WriteU16(c.S3 + 40, (ushort)c.V0);
			c.RA = 2147549768u;
			MediEvil_game.func_800A43B8(c, m);
			c.A0 = 2147549184u;
			c.A0 += 26276;
			c.V0 &= 4095;
			psMemory.WriteU16(c.S3 + 42, (ushort)c.V0);
			c.RA = 2147549788u;
			MediEvil_game.func_80094F98(c, m);
			psMemory.WriteU32(c.S3 + 44, c.V0);
			c.V0 = uint.MaxValue;
			psMemory.WriteU32(c.S3 + 48, c.V0);
			psMemory.WriteU32(c.S3 + 52, c.V0);
			psMemory.WriteU32(c.S3 + 56, c.V0);
			psMemory.WriteU32(c.S3 + 60, c.V0);
			c.V0 = 2148466688u;
			psMemory.WriteU32(c.S3 + 64, 0u);
			c.V0 = psMemory.ReadU32(c.V0 - 4536);
			c.V0 &= 32;
			if (c.V0 == 0)
			{
				c.V0 = 2148466688u;
			}
			else
			{
				c.V0 = 2148466688u;
				c.V0 = psMemory.ReadU32(c.V0 - 9412);
				c.A0 = psMemory.ReadU32(c.V0 + 1328);
				c.RA = 2147549860u;
				MediEvil_game.func_80047F60(c, m);
				c.A0 = 4958u;
				c.A1 = 4294967239u;
				c.A2 = 4757u;
				c.RA = 2147549876u;
				MediEvil_game.func_800486E4(c, m);
				c.RA = 2147549884u;
				MediEvil_game.func_80047F98(c, m);
			}
			c.A0 = 43749u;
			c.A1 = 16384u;
			c.A2 = 0u;
			c.RA = 2147549900u;
			MediEvil_game.func_8004E730(c, m);
			c.RA = psMemory.ReadU32(c.SP + 32);
			c.S3 = psMemory.ReadU32(c.SP + 28);
			c.S2 = psMemory.ReadU32(c.SP + 24);
			c.S1 = psMemory.ReadU32(c.SP + 20);
			c.S0 = psMemory.ReadU32(c.SP + 16);
			c.SP += 40u;
		}
	}
}
