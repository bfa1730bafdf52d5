/*
 * Works on CPU state held in CpuContext registers and on memory reached through PSMemory. Each
 * method builds and pops its own stack frame at SP, takes arguments in A0-A3 and gets results back
 * in V0. func_80010198 fills a record found through the pointer at 2148466688 - 5768 with three
 * handles and a flag at offset 24; func_800102D8_ps polls that flag and func_80010338 passes the
 * handles to func_800A4B5C, so the record has to be filled first. func_800103F4_ps fills blocks
 * reached from the object at 528482304 + 164, picks a value through a jump table, then runs a tail
 * that computes three sums and calls func_800A7C4C and func_800A8C80. The _ps methods without
 * frame setup start part way through these routines and rely on the caller's registers and frame.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
		public static partial class MediEvil_ps
		{
				/// <summary>
				/// Builds a 32-byte frame saving S0, S1, S2 and RA, then fills the record whose
				/// pointer is word 76 of the block at 2148466688 - 5844. Each of the three
				/// func_800A48D0 calls gets a different address in A0 but the same S0 buffer, size
				/// 128 and zero in A3. Its V0 result is stored in the record and then passed to
				/// func_8009F530 together with the word at 2148466688 - 9292.
				/// </summary>
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public static void func_80010198(CpuContext c, IMemory m)
				{
						PSMemory a = (PSMemory)m;
						c.SP -= 32;
						c.A0 = 2147614720;
						c.A0 -= 18684;
						a.WriteU32(c.SP + 16, c.S0);
						// S0 = 2148466688 + 14756 is held in a saved register because it is the A1
						// buffer for all three func_800A48D0 calls.
						c.S0 = 2148466688;
						c.S0 += 14756;
						c.A1 = c.S0;
						c.A2 = 128;
						// V1 + 76 is 2148466688 - 5768, the same word that func_800102D8_ps and
						// func_80010338 read, so S2 is the shared record pointer.
						c.V1 = 2148466688;
						c.V1 -= 5844;
						c.A3 = 0;
						a.WriteU32(c.SP + 28, c.RA);
						a.WriteU32(c.SP + 24, c.S2);
						a.WriteU32(c.SP + 20, c.S1);
						c.S2 = a.ReadU32(c.V1 + 76);
						c.V0 = 9;
						a.WriteU32(c.S2 + 16, c.V0);
						c.V0 = 2147614720;
						c.V0 -= 22912;
						a.WriteU32(c.S2 + 12, 0);
						a.WriteU32(c.S2 + 20, 0);
						// Stores the address 2147614720 - 22912 into word 4 of the block at V1,
						// not into the record.
						a.WriteU32(c.V1 + 4, c.V0);
						c.RA = 2147549684;
						MediEvil_game.func_800A48D0(c, m);
						c.A0 = c.V0;
						// S1 = 2148466688 is loaded once so that each func_8009F530 call reads the
						// same word at S1 - 9292 as its A1.
						c.S1 = 2148466688;
						c.A1 = a.ReadU32(c.S1 - 9292);
						c.A2 = 0;
						// The first handle goes to record offset 0, the second to 8 and the third
						// to 4; func_80010338 passes them on in that same 0, 8, 4 order.
						a.WriteU32(c.S2, c.A0);
						c.RA = 2147549708;
						MediEvil_game.func_8009F530(c, m);
						c.A0 = 2147614720;
						c.A0 -= 18616;
						c.A1 = c.S0;
						c.A2 = 128;
						c.A3 = 0;
						c.RA = 2147549732;
						MediEvil_game.func_800A48D0(c, m);
						c.A0 = c.V0;
						c.A1 = a.ReadU32(c.S1 - 9292);
						c.A2 = 0;
						a.WriteU32(c.S2 + 8, c.A0);
						c.RA = 2147549752;
						MediEvil_game.func_8009F530(c, m);
						c.A0 = 2147614720;
						c.A0 -= 18572;
						c.A1 = c.S0;
						c.A2 = 128;
						c.A3 = 0;
						c.RA = 2147549776;
						MediEvil_game.func_800A48D0(c, m);
						c.A0 = c.V0;
						c.A1 = a.ReadU32(c.S1 - 9292);
						c.A2 = 0;
						a.WriteU32(c.S2 + 4, c.A0);
						c.RA = 2147549796;
						MediEvil_game.func_8009F530(c, m);
						// Calls func_8004E730 with 46246, 49152 and 0 only after all three handles
						// are stored.
						c.A0 = 46246U;
						c.A1 = 49152;
						c.A2 = 0;
						c.RA = 2147549812;
						MediEvil_game.func_8004E730(c, m);
						c.A0 = 45581U;
						c.V0 = 2147614720;
						// Clears the word at 2147614720 - 18096 before func_800713CC is asked
						// about 45581, the same value func_800102D8_ps uses.
						a.WriteU32(c.V0 - 18096, 0);
						c.RA = 2147549828;
						MediEvil_game.func_800713CC(c, m);
						// A nonzero V0 sets record offset 24 to 1, which makes func_800102D8_ps
						// skip its check; zero leaves the flag at 0, so that check runs.
						if (c.V0 != 0)
						{
								c.A0 = 45578U;
								c.RA = 2147549844;
								MediEvil_game.func_8005BBE0(c, m);
								c.A0 = 45582U;
								c.A1 = 49152;
								// V0 here is the pointer returned by func_8005BBE0, and bit 0 of
								// its word 40 is set without touching the other bits.
								c.V1 = a.ReadU32(c.V0 + 40);
								c.A2 = 0;
								c.V1 |= 1;
								a.WriteU32(c.V0 + 40, c.V1);
								c.RA = 2147549872;
								MediEvil_game.func_8004E730(c, m);
								c.V0 = 1;
								a.WriteU32(c.S2 + 24, c.V0);
						}

						else
						{
								a.WriteU32(c.S2 + 24, 0);
						}

						// Restores RA, S2, S1 and S0 from the slots saved on entry and pops the 32
						// bytes.
						c.RA = a.ReadU32(c.SP + 28);
						c.S2 = a.ReadU32(c.SP + 24);
						c.S1 = a.ReadU32(c.SP + 20);
						c.S0 = a.ReadU32(c.SP + 16);
						c.SP += 32;
				}

				/// <summary>
				/// Starts func_80010198 part way, at the store to record offset 16, so it skips
				/// frame setup and the loads of S0, S2 and V1. The caller must already have pushed
				/// the 32-byte frame with S0, S1, S2 and RA saved at SP + 16 to 28, and must have
				/// set S2, S0, V1, V0 and A0-A3 as func_80010198 does, because the end pops that
				/// frame. From here on the steps match func_80010198.
				/// </summary>
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public static void func_800101D8_ps(CpuContext c, IMemory m)
				{
						PSMemory a = (PSMemory)m;
						// V0 is stored as it stands; with func_80010198's setup it is 9.
						a.WriteU32(c.S2 + 16, c.V0);
						c.V0 = 2147614720;
						c.V0 -= 22912;
						a.WriteU32(c.S2 + 12, 0);
						a.WriteU32(c.S2 + 20, 0);
						a.WriteU32(c.V1 + 4, c.V0);
						c.RA = 2147549684;
						MediEvil_game.func_800A48D0(c, m);
						c.A0 = c.V0;
						c.S1 = 2148466688;
						c.A1 = a.ReadU32(c.S1 - 9292);
						c.A2 = 0;
						a.WriteU32(c.S2, c.A0);
						c.RA = 2147549708;
						MediEvil_game.func_8009F530(c, m);
						c.A0 = 2147614720;
						c.A0 -= 18616;
						c.A1 = c.S0;
						c.A2 = 128;
						c.A3 = 0;
						c.RA = 2147549732;
						MediEvil_game.func_800A48D0(c, m);
						c.A0 = c.V0;
						c.A1 = a.ReadU32(c.S1 - 9292);
						c.A2 = 0;
						a.WriteU32(c.S2 + 8, c.A0);
						c.RA = 2147549752;
						MediEvil_game.func_8009F530(c, m);
						c.A0 = 2147614720;
						c.A0 -= 18572;
						c.A1 = c.S0;
						c.A2 = 128;
						c.A3 = 0;
						c.RA = 2147549776;
						MediEvil_game.func_800A48D0(c, m);
						c.A0 = c.V0;
						c.A1 = a.ReadU32(c.S1 - 9292);
						c.A2 = 0;
						a.WriteU32(c.S2 + 4, c.A0);
						c.RA = 2147549796;
						MediEvil_game.func_8009F530(c, m);
						c.A0 = 46246U;
						c.A1 = 49152;
						c.A2 = 0;
						c.RA = 2147549812;
						MediEvil_game.func_8004E730(c, m);
						c.A0 = 45581U;
						c.V0 = 2147614720;
						a.WriteU32(c.V0 - 18096, 0);
						c.RA = 2147549828;
						MediEvil_game.func_800713CC(c, m);
						if (c.V0 != 0)
						{
								c.A0 = 45578U;
								c.RA = 2147549844;
								MediEvil_game.func_8005BBE0(c, m);
								c.A0 = 45582U;
								c.A1 = 49152;
								c.V1 = a.ReadU32(c.V0 + 40);
								c.A2 = 0;
								c.V1 |= 1;
								a.WriteU32(c.V0 + 40, c.V1);
								c.RA = 2147549872;
								MediEvil_game.func_8004E730(c, m);
								c.V0 = 1;
								a.WriteU32(c.S2 + 24, c.V0);
						}

						else
						{
								a.WriteU32(c.S2 + 24, 0);
						}

						c.RA = a.ReadU32(c.SP + 28);
						c.S2 = a.ReadU32(c.SP + 24);
						c.S1 = a.ReadU32(c.SP + 20);
						c.S0 = a.ReadU32(c.SP + 16);
						c.SP += 32;
				}

				/// <summary>
				/// Polls the record at 2148466688 - 5768 while its offset 24 is 0. It asks
				/// func_8005BBE0 about 45581, and if bit 32768 of word 44 of the returned pointer
				/// is set, it calls func_8007134C with 45581 and 0 and sets offset 24 to 1. Once
				/// offset 24 is nonzero, later calls only build and pop the 24-byte frame.
				/// </summary>
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public static void func_800102D8_ps(CpuContext c, IMemory m)
				{
						PSMemory a = (PSMemory)m;
						c.SP -= 24;
						c.V0 = 2148466688;
						a.WriteU32(c.SP + 16, c.S0);
						c.S0 = a.ReadU32(c.V0 - 5768);
						a.WriteU32(c.SP + 20, c.RA);
						c.V0 = a.ReadU32(c.S0 + 24);
						if (c.V0 == 0)
						{
								c.A0 = 45581U;
								c.RA = 2147549956;
								MediEvil_game.func_8005BBE0(c, m);
								// Reads through the pointer func_8005BBE0 returned in V0, so that
								// pointer must be valid for word 44.
								c.V0 = a.ReadU32(c.V0 + 44);
								c.V0 &= 32768;
								// With bit 32768 clear, only A0 is set and nothing is called, so
								// offset 24 stays 0 and the next call checks again.
								if (c.V0 == 0)
								{
										c.A0 = 45581U;
								}

								else
								{
										c.A0 = 45581U;
										c.A1 = 0;
										c.RA = 2147549984;
										MediEvil_game.func_8007134C(c, m);
										c.V0 = 1;
										a.WriteU32(c.S0 + 24, c.V0);
								}
						}

						c.RA = a.ReadU32(c.SP + 20);
						c.S0 = a.ReadU32(c.SP + 16);
						c.SP += 24;
				}

				/// <summary>
				/// Passes the three handles that func_80010198 stored at record offsets 0, 8 and 4
				/// to func_800A4B5C one at a time. The record words are not cleared, so a second
				/// call passes the same values again.
				/// </summary>
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public static void func_80010338(CpuContext c, IMemory m)
				{
						PSMemory a = (PSMemory)m;
						c.SP -= 24;
						c.V0 = 2148466688;
						a.WriteU32(c.SP + 16, c.S0);
						c.S0 = a.ReadU32(c.V0 - 5768);
						a.WriteU32(c.SP + 20, c.RA);
						c.A0 = a.ReadU32(c.S0);
						c.RA = 2147550040;
						MediEvil_game.func_800A4B5C(c, m);
						c.A0 = a.ReadU32(c.S0 + 8);
						c.RA = 2147550052;
						MediEvil_game.func_800A4B5C(c, m);
						c.A0 = a.ReadU32(c.S0 + 4);
						c.RA = 2147550064;
						MediEvil_game.func_800A4B5C(c, m);
						c.RA = a.ReadU32(c.SP + 20);
						c.S0 = a.ReadU32(c.SP + 16);
						c.SP += 24;
				}

				/// <summary>
				/// Calls func_8007A578 with A0 = 1, 2 and 3 in turn and A1 = 0. Then, only when bit
				/// 32 of the word at 2148466688 - 9056 is clear, it checks the block at 2148466688
				/// - 4508.
				/// </summary>
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public static void func_80010380(CpuContext c, IMemory m)
				{
						PSMemory a = (PSMemory)m;
						c.SP -= 24;
						c.A0 = 1;
						a.WriteU32(c.SP + 16, c.RA);
						c.A1 = 0;
						c.RA = 2147550100;
						MediEvil_game.func_8007A578(c, m);
						c.A0 = 2;
						c.A1 = 0;
						c.RA = 2147550112;
						MediEvil_game.func_8007A578(c, m);
						c.A0 = 3;
						c.A1 = 0;
						c.RA = 2147550124;
						MediEvil_game.func_8007A578(c, m);
						c.V0 = 2148466688;
						c.V0 = a.ReadU32(c.V0 - 9056);
						c.V0 &= 32;
						if (c.V0 != 0)
						{
								c.V0 = 2148466688;
						}

						else
						{
								c.V0 = 2148466688;
								c.A0 = c.V0 - 4508;
								// The halfword at block offset 154 is sign-extended, so a stored
								// 0xFFFF compares equal to uint.MaxValue, that is -1.
								c.V1 = (uint)(short)a.ReadU16(c.A0 + 154);
								c.V0 = uint.MaxValue;
								if (c.V1 != c.V0)
								{
										c.V0 = 4294934554U;
								}

								else
								{
										c.V0 = 4294934554U;
										// Only the low 16 bits of 4294934554 (0x801A) are stored,
										// followed by 1 at offset 154. The write therefore happens
										// again only if offset 154 holds 0xFFFF once more.
										a.WriteU16(c.A0 + 152, (ushort)c.V0);
										c.V0 = 1;
										a.WriteU16(c.A0 + 154, (ushort)c.V0);
								}
						}

						c.RA = a.ReadU32(c.SP + 16);
						c.SP += 24;
				}

				/// <summary>
				/// Builds a 48-byte frame, loads the object pointer at 528482304 + 164, and keeps
				/// S1 from object offset 144 and S2 from object offset 8. It fills the block
				/// pointed to by object offset 140. It then chooses a value for S1 + 4 using byte 6
				/// of the structure at object offset 12. It ends in a tail, shared with
				/// func_80010560_ps, that fills S1 using entries of a 64-entry word table.
				/// </summary>
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public static void func_800103F4_ps(CpuContext c, IMemory m)
				{
						PSMemory a = (PSMemory)m;
						c.SP -= 48;
						a.WriteU32(c.SP + 32, c.S0);
						c.S0 = 528482304;
						c.V0 = a.ReadU32(c.S0 + 164);
						a.WriteU32(c.SP + 44, c.RA);
						a.WriteU32(c.SP + 40, c.S2);
						a.WriteU32(c.SP + 36, c.S1);
						c.S1 = a.ReadU32(c.V0 + 144);
						c.S2 = a.ReadU32(c.V0 + 8);
						c.RA = 2147550240;
						MediEvil_game.func_80047FC8(c, m);
						c.V1 = a.ReadU32(c.S0 + 164);
						c.V0 = a.ReadU32(c.V1 + 112);
						c.A0 = a.ReadU32(c.V0);
						// Word 12 of the structure found through object offset 112 gets the
						// address S1 + 8, the same area later passed to func_800A7C4C and
						// func_800A8C80.
						c.V0 = c.S1 + 8;
						a.WriteU32(c.A0 + 12, c.V0);
						c.V0 = a.ReadU32(c.V1 + 140);
						a.WriteU32(c.V0 + 24, 0);
						c.V0 = a.ReadU32(c.V1 + 140);
						a.WriteU32(c.V0 + 4, 0);
						a.WriteU32(c.V0, 0);
						// func_80068788 gets byte 91 of S2 and the address 28 bytes into the
						// offset-140 block.
						c.A1 = a.ReadU32(c.V1 + 140);
						c.A0 = a.ReadU8(c.S2 + 91);
						c.A1 += 28;
						c.RA = 2147550312;
						MediEvil_game.func_80068788(c, m);
						c.A2 = a.ReadU32(c.S0 + 164);
						c.V0 = a.ReadU32(c.A2 + 12);
						c.V0 = a.ReadU32(c.V0 + 40);
						c.V0 &= 512;
						// When bit 512 of word 40 in the object's offset-12 structure is set, word
						// 48 of the offset-140 block gets 40000; otherwise it gets word 100 of S2.
						if (c.V0 != 0)
						{
								c.A0 = 40000U;
						}

						else
						{
								c.A0 = 40000U;
								c.A0 = a.ReadU32(c.S2 + 100);
						}

						c.V1 = a.ReadU32(c.A2 + 140);
						c.V0 = 32;
						a.WriteU32(c.V1 + 40, c.V0);
						c.V0 = a.ReadU32(c.A2 + 140);
						c.A1 = 2148401152;
						a.WriteU32(c.V0 + 44, 0);
						c.V0 = a.ReadU32(c.A2 + 140);
						c.A1 += 4576;
						a.WriteU32(c.V0 + 48, c.A0);
						c.V1 = a.ReadU32(c.A2 + 140);
						c.V0 = 62500U;
						a.WriteU32(c.V1 + 52, c.V0);
						// Halfwords 94 and 96 of S2 become byte offsets into the halfword table at
						// 2148401152 + 4576. (x << 1) & 16380 keeps bits 1 to 12 of x and doubles
						// them, so x = 5 gives byte offset 8, which is halfword index 4.
						c.V1 = a.ReadU16(c.S2 + 94);
						c.V0 = a.ReadU16(c.S2 + 96);
						c.V1 <<= 1;
						c.V1 &= 16380;
						c.V0 <<= 1;
						c.V0 &= 16380;
						c.V0 += c.A1;
						c.V1 += c.A1;
						c.A0 = a.ReadU16(c.V0);
						c.V0 = a.ReadU16(c.V1);
						c.V1 = a.ReadU32(c.A2 + 140);
						// The table entry for halfword 96 forms the upper 16 bits of block word
						// 56, and the entry for halfword 94 forms the lower 16 bits.
						c.A0 <<= 16;
						c.V0 |= c.A0;
						c.A0 = 10747904;
						a.WriteU32(c.V1 + 56, c.V0);
						c.V0 = a.ReadU16(c.S2 + 98);
						c.V1 = a.ReadU32(c.A2 + 140);
						c.V0 |= c.A0;
						a.WriteU32(c.V1 + 60, c.V0);
						c.V1 = a.ReadU32(c.A2 + 140);
						c.V0 = a.ReadU8(c.S2 + 90);
						a.WriteU32(c.V1 + 64, c.V0);
						c.V0 = a.ReadU32(c.A2 + 140);
						a.WriteU32(c.V0 + 68, 0);
						// Byte 6 of the offset-12 structure picks the case. A value of 5 or more
						// skips the table, calls func_80046D74 with 1 and 1, and leaves S1 + 4
						// unwritten on this path.
						c.V0 = a.ReadU32(c.A2 + 12);
						c.V1 = a.ReadU8(c.V0 + 6);
						c.V0 = c.V1 < 5 ? 1u : 0u;
						if (c.V0 == 0)
						{
								c.V0 = 2147549184;
								c.A0 = 1;
								c.A1 = c.A0;
								c.RA = 2147550820;
								MediEvil_game.func_80046D74(c, m);
						}

						else
						{
								// Values 0 to 4 index the word table at 2147549184 + 72 with 4
								// bytes per entry, and the loaded word is matched against known
								// addresses.
								c.V0 = 2147549184;
								c.V0 += 72;
								c.V1 <<= 2;
								c.V1 += c.V0;
								c.V0 = a.ReadU32(c.V1);
								switch (c.V0)
								{
										// Each known case calls func_80046D74 with its own A0 and
										// A1 = 1, then sets S1 + 4: 14 for the first three
										// targets, 56 for 0x80010640, and a computed value for
										// 0x800105B8.
										case 0x80010560:
												c.A0 = 1;
												c.A1 = 1;
												c.RA = 2147550580;
												MediEvil_game.func_80046D74(c, m);
												c.V0 = 14;
												a.WriteU32(c.S1 + 4, c.V0);
												break;
										case 0x80010568:
												c.A0 = 13;
												c.A1 = 1;
												c.RA = 2147550580;
												MediEvil_game.func_80046D74(c, m);
												c.V0 = 14;
												a.WriteU32(c.S1 + 4, c.V0);
												break;
										case 0x80010580:
												c.A0 = 14;
												c.A1 = 1;
												c.RA = 2147550604;
												MediEvil_game.func_80046D74(c, m);
												c.V0 = 528482304;
												c.V1 = a.ReadU32(c.V0 + 164);
												c.V0 = 14;
												a.WriteU32(c.S1 + 4, c.V0);
												c.A0 = a.ReadU32(c.V1 + 128);
												c.V0 = a.ReadU32(c.A0 + 76);
												// Adding 4291690496 wraps around in 32 bits, so it
												// subtracts 3276800 from word 76 of the structure at
												// object offset 128.
												c.V1 = 4291690496U;
												c.V0 += c.V1;
												a.WriteU32(c.A0 + 76, c.V0);
												break;
										case 0x800105B8:
												c.S0 = 528482304;
												c.V0 = a.ReadU32(c.S0 + 164);
												c.A0 = a.ReadU8(c.S2 + 91);
												c.V1 = a.ReadU32(c.V0 + 128);
												c.A2 = a.ReadU32(c.V0 + 140);
												c.A1 = (uint)(short)a.ReadU16(c.V1 + 66);
												c.A2 += 28;
												c.RA = 2147550680;
												// func_8004A62C gets byte 91 of S2, the
												// sign-extended halfword 66 of the offset-128
												// structure, and the address 28 into the offset-140
												// block; its V0 result goes to word 24 of that
												// block.
												MediEvil_game.func_8004A62C(c, m);
												c.V1 = a.ReadU32(c.S0 + 164);
												c.A0 = 15;
												c.V1 = a.ReadU32(c.V1 + 140);
												c.A1 = 1;
												a.WriteU32(c.V1 + 24, c.V0);
												c.RA = 2147550704;
												MediEvil_game.func_80046D74(c, m);
												c.S2 = 528482304;
												c.RA = 2147550712;
												MediEvil_game.func_800A43B8(c, m);
												// Multiplying by 0x80808081, adding V0 to HI,
												// shifting right by 7 and subtracting the sign bit
												// is signed division by 255. The lines that follow
												// leave V0 as the remainder of the func_800A43B8
												// result divided by 255, with the sign of the
												// dividend.
												c.V1 = 2155872256U;
												c.V1 |= 32897;
												{
														long product = (long)(int)c.V0 * (long)(int)c.V1;
														c.LO = (uint)product;
														c.HI = (uint)(product >> 32);
												}
												c.V1 = (uint)((int)c.V0 >> 31);
												c.A3 = c.HI;
												c.A0 = c.A3 + c.V0;
												c.A0 = (uint)((int)c.A0 >> 7);
												c.A0 -= c.V1;
												c.V1 = c.A0 << 8;
												c.V1 -= c.A0;
												c.V0 -= c.V1;
												// The remainder r becomes ((r << 12) - (r << 9)) <<
												// 1 = 7168r, and an arithmetic shift by 16 then
												// gives (7168r) >> 16. For r = 254 that is 1820672
												// >> 16 = 27, so nonnegative results range from 0 to
												// 27.
												c.V1 = c.V0 << 9;
												c.V0 <<= 12;
												c.V0 -= c.V1;
												c.V0 <<= 1;
												c.V0 = (uint)((int)c.V0 >> 16);
												a.WriteU32(c.S1 + 4, c.V0);
												break;
										case 0x80010640:
												c.A0 = 1;
												c.A1 = c.A0;
												c.RA = 2147550796;
												MediEvil_game.func_80046D74(c, m);
												c.V0 = 56;
												a.WriteU32(c.S1 + 4, c.V0);
												break;
										default:
												// Any other table word is passed to Dispatcher.Call
												// as a target address, and the method returns at
												// once without running the tail below or popping the
												// 48-byte frame.
												Dispatcher.Call(c, m, c.V0);
												return;
								}
						}

						// Tail, also run by func_80010560_ps. Halfword 98 of the object is cleared
						// here, before the reads below, so all three table lookups see 0 for it.
						c.S2 = 528482304;
						c.V0 = a.ReadU32(c.S2 + 164);
						c.V1 = a.ReadU32(c.V0 + 12);
						a.WriteU16(c.V0 + 98, (ushort)0);
						c.V0 = a.ReadU32(c.V1 + 40);
						c.V0 &= 512;
						// If bit 512 of word 40 in the offset-12 structure is set, S1 + 4 is
						// tripled through (x << 1) + x, so 14 becomes 42.
						if (c.V0 != 0)
						{
								c.V1 = a.ReadU32(c.S1 + 4);
								c.V0 = c.V1 << 1;
								c.V0 += c.V1;
								a.WriteU32(c.S1 + 4, c.V0);
						}

						c.A1 = a.ReadU32(c.S2 + 164);
						c.V0 = 1024;
						// Word 0 of S1 is set to 1024; it is the base to which each table entry is
						// added and the factor in the final adjustment.
						a.WriteU32(c.S1, c.V0);
						c.V0 = a.ReadU32(c.A1 + 12);
						c.V0 = a.ReadU8(c.V0 + 16);
						// Bytes 16, 17 and 18 of the offset-12 structure are multiplied by 16 into
						// halfwords 40, 42 and 44 of S1, the area passed as A0 to func_800A7C4C.
						c.V0 <<= 4;
						a.WriteU16(c.S1 + 40, (ushort)c.V0);
						c.V0 = a.ReadU32(c.A1 + 12);
						c.V0 = a.ReadU8(c.V0 + 17);
						c.V0 <<= 4;
						a.WriteU16(c.S1 + 42, (ushort)c.V0);
						c.V0 = a.ReadU32(c.A1 + 12);
						c.A2 = 2148401152;
						c.V0 = a.ReadU8(c.V0 + 18);
						c.A2 -= 11048;
						c.V0 <<= 4;
						a.WriteU16(c.S1 + 44, (ushort)c.V0);
						// With h the halfword at object offset 98, the three reads take entries k,
						// k + 17 and k + 33 modulo 64 of the word table at 2148401152 - 11048,
						// where k = (-4h) & 63. Since h was just set to 0, these are entries 0, 17
						// and 33. Each entry is shifted right arithmetically by 5 and added to
						// word 0 of S1, and the sums go to SP + 16, 20 and 24.
						c.V0 = (uint)(short)a.ReadU16(c.A1 + 98);
						c.A0 = c.S1 + 40;
						c.V0 = 0U - c.V0;
						c.V0 <<= 4;
						c.V0 &= 240;
						c.V0 += c.A2;
						c.V0 = a.ReadU32(c.V0);
						c.V1 = a.ReadU32(c.S1);
						c.V0 = (uint)((int)c.V0 >> 5);
						c.V1 += c.V0;
						a.WriteU32(c.SP + 16, c.V1);
						c.V0 = (uint)(short)a.ReadU16(c.A1 + 98);
						c.S0 = c.S1 + 8;
						c.V0 = 0U - c.V0;
						c.V0 <<= 2;
						c.V0 += 17;
						c.V0 &= 63;
						c.V0 <<= 2;
						c.V0 += c.A2;
						c.V0 = a.ReadU32(c.V0);
						c.V1 = a.ReadU32(c.S1);
						c.V0 = (uint)((int)c.V0 >> 5);
						c.V1 += c.V0;
						a.WriteU32(c.SP + 20, c.V1);
						c.V0 = (uint)(short)a.ReadU16(c.A1 + 98);
						c.A1 = c.S0;
						c.V0 = 0U - c.V0;
						c.V0 <<= 2;
						c.V0 += 33;
						c.V0 &= 63;
						c.V0 <<= 2;
						c.V0 += c.A2;
						c.V0 = a.ReadU32(c.V0);
						c.V1 = a.ReadU32(c.S1);
						c.V0 = (uint)((int)c.V0 >> 5);
						c.V1 += c.V0;
						a.WriteU32(c.SP + 24, c.V1);
						// func_800A7C4C receives A0 = S1 + 40 and A1 = S1 + 8. func_800A8C80 then
						// gets S1 + 8 and the address of the three sums at SP + 16.
						c.RA = 2147551116;
						MediEvil_game.func_800A7C4C(c, m);
						c.A0 = c.S0;
						c.A1 = c.SP + 16;
						c.RA = 2147551128;
						MediEvil_game.func_800A8C80(c, m);
						// Object words 36, 40 and 44 are copied to S1 + 28, 32 and 36.
						c.V1 = a.ReadU32(c.S2 + 164);
						c.V0 = a.ReadU32(c.V1 + 36);
						a.WriteU32(c.S1 + 28, c.V0);
						c.V0 = a.ReadU32(c.V1 + 40);
						a.WriteU32(c.S1 + 32, c.V0);
						c.V0 = a.ReadU32(c.V1 + 44);
						c.V1 = a.ReadU32(c.S1);
						a.WriteU32(c.S1 + 36, c.V0);
						// Word 0 of S1 is read again and multiplied by 35 through (((v << 3) + v)
						// << 2) - v. The result is shifted right by 11 and subtracted from S1 +
						// 32, so with v still 1024 the copy of object word 40 drops by 35840 >> 11
						// = 17.
						c.V0 = c.V1 << 3;
						c.V0 += c.V1;
						c.V0 <<= 2;
						c.V0 -= c.V1;
						c.V1 = a.ReadU32(c.S1 + 32);
						c.V0 = (uint)((int)c.V0 >> 11);
						c.V1 -= c.V0;
						a.WriteU32(c.S1 + 32, c.V1);
						// Restores RA, S2, S1 and S0 from SP + 44 down to SP + 32 and pops the 48
						// bytes.
						c.RA = a.ReadU32(c.SP + 44);
						c.S2 = a.ReadU32(c.SP + 40);
						c.S1 = a.ReadU32(c.SP + 36);
						c.S0 = a.ReadU32(c.SP + 32);
						c.SP += 48;
				}

				/// <summary>
				/// Runs the first jump-table case of func_800103F4_ps followed by its tail, with no
				/// frame setup: it calls func_80046D74 with 1 and 1, sets S1 + 4 to 14, then
				/// performs the same S1 filling and calls. The caller must already have pushed a
				/// 48-byte frame with RA, S2, S1 and S0 saved at SP + 44 down to SP + 32, and must
				/// have set S1, because the end reads those slots and pops 48 bytes.
				/// </summary>
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public static void func_80010560_ps(CpuContext c, IMemory m)
				{
						PSMemory a = (PSMemory)m;
						c.A0 = 1;
						c.A1 = 1;
						c.RA = 2147550580;
						MediEvil_game.func_80046D74(c, m);
						c.V0 = 14;
						a.WriteU32(c.S1 + 4, c.V0);
						c.S2 = 528482304;
						c.V0 = a.ReadU32(c.S2 + 164);
						c.V1 = a.ReadU32(c.V0 + 12);
						a.WriteU16(c.V0 + 98, (ushort)0);
						c.V0 = a.ReadU32(c.V1 + 40);
						c.V0 &= 512;
						if (c.V0 != 0)
						{
								c.V1 = a.ReadU32(c.S1 + 4);
								c.V0 = c.V1 << 1;
								c.V0 += c.V1;
								a.WriteU32(c.S1 + 4, c.V0);
						}

						c.A1 = a.ReadU32(c.S2 + 164);
						c.V0 = 1024;
						a.WriteU32(c.S1, c.V0);
						c.V0 = a.ReadU32(c.A1 + 12);
						c.V0 = a.ReadU8(c.V0 + 16);
						c.V0 <<= 4;
						a.WriteU16(c.S1 + 40, (ushort)c.V0);
						c.V0 = a.ReadU32(c.A1 + 12);
						c.V0 = a.ReadU8(c.V0 + 17);
						c.V0 <<= 4;
						a.WriteU16(c.S1 + 42, (ushort)c.V0);
						c.V0 = a.ReadU32(c.A1 + 12);
						c.A2 = 2148401152;
						c.V0 = a.ReadU8(c.V0 + 18);
						c.A2 -= 11048;
						c.V0 <<= 4;
						a.WriteU16(c.S1 + 44, (ushort)c.V0);
						c.V0 = (uint)(short)a.ReadU16(c.A1 + 98);
						c.A0 = c.S1 + 40;
						c.V0 = 0U - c.V0;
						c.V0 <<= 4;
						c.V0 &= 240;
						c.V0 += c.A2;
						c.V0 = a.ReadU32(c.V0);
						c.V1 = a.ReadU32(c.S1);
						c.V0 = (uint)((int)c.V0 >> 5);
						c.V1 += c.V0;
						a.WriteU32(c.SP + 16, c.V1);
						c.V0 = (uint)(short)a.ReadU16(c.A1 + 98);
						c.S0 = c.S1 + 8;
						c.V0 = 0U - c.V0;
						c.V0 <<= 2;
						c.V0 += 17;
						c.V0 &= 63;
						c.V0 <<= 2;
						c.V0 += c.A2;
						c.V0 = a.ReadU32(c.V0);
						c.V1 = a.ReadU32(c.S1);
						c.V0 = (uint)((int)c.V0 >> 5);
						c.V1 += c.V0;
						a.WriteU32(c.SP + 20, c.V1);
						c.V0 = (uint)(short)a.ReadU16(c.A1 + 98);
						c.A1 = c.S0;
						c.V0 = 0U - c.V0;
						c.V0 <<= 2;
						c.V0 += 33;
						c.V0 &= 63;
						c.V0 <<= 2;
						c.V0 += c.A2;
						c.V0 = a.ReadU32(c.V0);
						c.V1 = a.ReadU32(c.S1);
						c.V0 = (uint)((int)c.V0 >> 5);
						c.V1 += c.V0;
						a.WriteU32(c.SP + 24, c.V1);
						c.RA = 2147551116;
						MediEvil_game.func_800A7C4C(c, m);
						c.A0 = c.S0;
						c.A1 = c.SP + 16;
						c.RA = 2147551128;
						MediEvil_game.func_800A8C80(c, m);
						c.V1 = a.ReadU32(c.S2 + 164);
						c.V0 = a.ReadU32(c.V1 + 36);
						a.WriteU32(c.S1 + 28, c.V0);
						c.V0 = a.ReadU32(c.V1 + 40);
						a.WriteU32(c.S1 + 32, c.V0);
						c.V0 = a.ReadU32(c.V1 + 44);
						c.V1 = a.ReadU32(c.S1);
						a.WriteU32(c.S1 + 36, c.V0);
						c.V0 = c.V1 << 3;
						c.V0 += c.V1;
						c.V0 <<= 2;
						c.V0 -= c.V1;
						c.V1 = a.ReadU32(c.S1 + 32);
						c.V0 = (uint)((int)c.V0 >> 11);
						c.V1 -= c.V0;
						a.WriteU32(c.S1 + 32, c.V1);
						c.RA = a.ReadU32(c.SP + 44);
						c.S2 = a.ReadU32(c.SP + 40);
						c.S1 = a.ReadU32(c.SP + 36);
						c.S0 = a.ReadU32(c.SP + 32);
						c.SP += 48;
				}
		}
}
