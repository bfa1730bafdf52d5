/*
 * Reads up to two 16-bit codes through func_8004E270, acts on them, and then steps every list of a
 * table of 12-byte entries, all on the register file in c and on memory. The first code is stored
 * at +1614 of the structure pointed to by GP+1384. Unless it repeats a code that is already
 * flagged, it is handled by range: 93–99 through a jump table, 100–124 and 201–224 through a block
 * that calls several helpers, and any other code by setting a byte mark. The second code is stored
 * at +1616 and handled through func_80034828. Then each entry walks its nodes, passing results
 * through global words between GP+196 and GP+1436, and may move the entry's current-node pointer.
 * RA and S0–S7 are saved in a 72-byte frame and reloaded at the end.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

/// <summary>
/// Static functions declared in the game.
/// </summary>
public static partial class MediEvil_game
{
	/// <summary>
	/// Memory must be a PSMemory, because the cast below throws for any other IMemory.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8004D42C(CpuContext c, IMemory m)
	{
		PSMemory psm = (PSMemory)m;

		// Frame layout: RA and S0–S7 sit at SP+32..64, SP+16 holds the fifth argument for
		// func_800483F8, and SP+24 is the word whose address goes to func_8004E270 in A2 and is
		// read back later.
		c.SP = c.SP - 72u;
		c.V0 = psm.ReadU32(c.GP + 1384u);
		c.A0 = 1u;
		psm.WriteU32(c.SP + 64u, c.RA);
		psm.WriteU32(c.SP + 60u, c.S7);
		psm.WriteU32(c.SP + 56u, c.S6);
		psm.WriteU32(c.SP + 52u, c.S5);
		psm.WriteU32(c.SP + 48u, c.S4);
		psm.WriteU32(c.SP + 44u, c.S3);
		psm.WriteU32(c.SP + 40u, c.S2);
		psm.WriteU32(c.SP + 36u, c.S1);
		psm.WriteU32(c.SP + 32u, c.S0);
		// The word at +1328 of the GP+1384 structure is kept at 528482304+164, and each later
		// access to the flag word +84 or the byte +54 goes through this cached pointer.
		c.V0 = psm.ReadU32(c.V0 + 1328u);
		c.A2 = c.SP + 24u;
		c.At = 528482304u;
		psm.WriteU32(c.At + 164u, c.V0);
		c.A1 = c.V0 + 36u;
		c.RA = 2147800180u;
		func_8004E270(c, m);
		c.A2 = c.V0;
		c.A1 = c.A2 & 65535u;
		c.V0 = 65535u;
		if (c.A1 == c.V0)
		{
			c.A3 = 2097152u;
		}
		
		else
		{
			c.A3 = 2097152u;
			c.V1 = 528482304u;
			c.V1 = psm.ReadU32(c.V1 + 164u);
			c.V0 = psm.ReadU32(c.V1 + 84u);
			c.V0 = c.V0 & c.A3;
			// A code that equals the one stored at +1614 while flag 2097152 is still set is not
			// handled again, and control goes straight to the second call at L8.
			if (c.V0 != 0u)
			{
				c.V0 = psm.ReadU32(c.GP + 1384u);
				c.V0 = psm.ReadU16(c.V0 + 1614u);
				if (c.V0 == c.A1)
				{
					c.A0 = 0u;
					goto L8;
				}
				
				c.A0 = 0u;
			}
			
			// Storing the code and setting flag 2097152 makes the same code be ignored on later
			// calls until a 65535 code or the L2 case clears the flag.
			c.A0 = psm.ReadU32(c.GP + 1384u);
			psm.WriteU16(c.A0 + 1614u, (ushort)c.A2);
			c.V0 = psm.ReadU32(c.V1 + 84u);
			c.V0 = c.V0 | c.A3;
			psm.WriteU32(c.V1 + 84u, c.V0);
			c.V1 = psm.ReadU16(c.A0 + 1614u);
			// The unsigned subtraction lets one compare cover 93 through 99: code 95 gives 2 < 7,
			// while code 90 wraps to 4294967293 and fails.
			c.V0 = c.V1 - 93u;
			c.V0 = c.V0 < 7u ? 1u : 0u;
			if (c.V0 == 0u)
			{
				c.V0 = c.V1 & 65535u;
			}
			
			else
			{
				c.V0 = c.V1 & 65535u;
				c.V1 = c.V0 - 93u;
				c.V0 = c.V1 < 7u ? 1u : 0u;
				if (c.V0 == 0u)
				{
					c.V0 = 2148270080u;
					goto L7;
				}

				// The table holds one 4-byte target per code from 93, so code 96 reads offset 12,
				// and the switch maps each known target to a label.
				c.V0 = 2148270080u;
				c.V0 = c.V0 + 22808u;
				c.V1 = c.V1 << 2;
				c.V1 = c.V1 + c.V0;
				c.V0 = psm.ReadU32(c.V1);
				switch (c.V0)
				{
					case 2147800380u: goto L2;
					case 2147800352u: goto L0;
					case 2147800364u: goto L1;
					case 2147800440u: goto L3;
					case 2147800456u: goto L4;
					case 2147800472u: goto L5;
					case 2147800792u: goto L7;
				}
				
				// Any other target is handed to the runtime dispatcher, and this method returns
				// right after it.
				Dispatcher.Call(c, m, c.V0);
				return;
			// L0 and L1 set the halfword at +1618 of the GP+1384 structure to 0 and 1.
			L0:
				c.V0 = psm.ReadU32(c.GP + 1384u);
				psm.WriteU16(c.V0 + 1618u, (ushort)0);
				goto L7;
			L1:
				c.V1 = psm.ReadU32(c.GP + 1384u);
				c.V0 = 1u;
				psm.WriteU16(c.V1 + 1618u, (ushort)c.V0);
				goto L7;
			// L2 passes the cached pointer, 8, 0, 0 and a zero fifth argument to func_800483F8,
			// then clears flag 2097152 so the same code can fire again.
			L2:
				c.A1 = 8u;
				c.A2 = 0u;
				c.A0 = 528482304u;
				c.A0 = psm.ReadU32(c.A0 + 164u);
				c.A3 = c.A2;
				psm.WriteU32(c.SP + 16u, 0u);
				c.RA = 2147800408u;
				func_800483F8(c, m);
				c.A0 = 528482304u;
				c.A0 = psm.ReadU32(c.A0 + 164u);
				c.V1 = 4292804608u;
				c.V0 = psm.ReadU32(c.A0 + 84u);
				c.V1 = c.V1 | 65535u;
				c.V0 = c.V0 & c.V1;
				psm.WriteU32(c.A0 + 84u, c.V0);
				goto L7;
			// L3, L4 and L5 pass 0, 1 and 2 to func_80046138 and skip ahead to the second call.
			L3:
				c.A0 = 0u;
				c.RA = 2147800448u;
				func_80046138(c, m);
				c.A0 = 0u;
				goto L8;
			L4:
				c.A0 = 1u;
				c.RA = 2147800464u;
				func_80046138(c, m);
				c.A0 = 0u;
				goto L8;
			L5:
				c.A0 = 2u;
				c.RA = 2147800480u;
				func_80046138(c, m);
				c.A0 = 0u;
				goto L8;
			}
				
			c.V0 = c.V1 - 100u;
			c.V0 = c.V0 & 65535u;
			c.V0 = c.V0 < 25u ? 1u : 0u;
			if (c.V0 != 0u)
			{
				c.V0 = c.V1 - 201u;
			}
			
			else
			{
				c.V0 = c.V1 - 201u;
				c.V0 = c.V0 & 65535u;
				c.V0 = c.V0 < 24u ? 1u : 0u;
				if (c.V0 == 0u)
				{
					c.V0 = 2148466688u;
					goto L6;
				}
				
				c.V0 = 2148466688u;
			}
			
			// S1 points at a record 4580 below this base, and the value 5 is stored 4500 below it
			// on both branches; further work happens only when bit 128 of the record's word +8 is
			// clear.
			c.A0 = 2148466688u;
			c.V0 = 2148466688u;
			c.S1 = c.V0 - 4580u;
			c.V0 = psm.ReadU32(c.S1 + 8u);
			c.V1 = 5u;
			c.V0 = c.V0 & 128u;
			if (c.V0 != 0u)
			{
				psm.WriteU32(c.A0 - 4500u, c.V1);
				goto L7;
			}
			
			else
			{
				psm.WriteU32(c.A0 - 4500u, c.V1);
				c.RA = 2147800564u;
				func_8005A99C(c, m);
				c.V0 = 2148401152u;
				c.V1 = psm.ReadU32(c.S1 + 16u);
				c.S2 = c.V0 - 22924u;
				// The shifts compute index*100 for a 100-byte table entry: index 3 gives 6+3=9,
				// 9*8=72, 72+3=75, and 75*4=300.
				c.V0 = c.V1 << 1;
				c.V0 = c.V0 + c.V1;
				c.V0 = c.V0 << 3;
				c.V0 = c.V0 + c.V1;
				c.V0 = c.V0 << 2;
				c.V0 = c.V0 + c.S2;
				c.V0 = psm.ReadU32(c.V0 + 28u);
				if (c.V0 == 0u)
				{
					c.S0 = 2148466688u;
					goto L7;
				}
			
				c.S0 = 2148466688u;
				// S0 is a buffer 5680 below the base, and after func_800A45E8 three words at
				// +20..+28 are copied into it from the object whose address is at SP+24.
				c.S0 = c.S0 - 5680u;
				c.A0 = psm.ReadU32(c.SP + 24u);
				c.A1 = c.S0;
				c.RA = 2147800632u;
				func_800A45E8(c, m);
				c.V1 = psm.ReadU32(c.SP + 24u);
				c.V0 = psm.ReadU32(c.V1 + 20u);
				psm.WriteU32(c.S0 + 20u, c.V0);
				c.V0 = psm.ReadU32(c.V1 + 24u);
				psm.WriteU32(c.S0 + 24u, c.V0);
				c.V0 = psm.ReadU32(c.V1 + 28u);
				// The index is read again after the calls, which S1 and S2 survive as saved
				// registers, and the entry's word +28 goes to func_80064148 together with S0.
				c.V1 = psm.ReadU32(c.S1 + 16u);
				psm.WriteU32(c.S0 + 28u, c.V0);
				c.V0 = c.V1 << 1;
				c.V0 = c.V0 + c.V1;
				c.V0 = c.V0 << 3;
				c.V0 = c.V0 + c.V1;
				c.V0 = c.V0 << 2;
				c.V0 = c.V0 + c.S2;
				c.A0 = psm.ReadU32(c.V0 + 28u);
				c.A1 = c.S0;
				c.RA = 2147800712u;
				func_80064148(c, m);
				c.A0 = 0u;
				goto L8;
			}
			
		L6:
			c.V1 = psm.ReadU16(c.A0 + 1614u);
			c.V0 = c.V0 - 5844u;
			c.V1 = c.V1 + c.V0;
			c.V0 = psm.ReadU8(c.V1 + 8u);
			c.A0 = 1u;
			if (c.V0 == c.A0)
			{
				goto L7;
			}
			
			psm.WriteU8(c.V1 + 8u, (byte)c.A0);
			goto L7;
		}
		
		c.V0 = psm.ReadU32(c.GP + 1384u);
		c.V1 = 528482304u;
		c.V1 = psm.ReadU32(c.V1 + 164u);
		c.A0 = 4292804608u;
		psm.WriteU16(c.V0 + 1614u, (ushort)c.A1);
		c.V0 = psm.ReadU32(c.V1 + 84u);
		c.A0 = c.A0 | 65535u;
		c.V0 = c.V0 & c.A0;
		psm.WriteU32(c.V1 + 84u, c.V0);
		
	// A0 is 0 on every path into L8, so this second call differs from the first only in that
	// argument.
	L7:
		c.A0 = 0u;
		
	L8:
		c.A1 = 528482304u;
		c.A1 = psm.ReadU32(c.A1 + 164u);
		c.A2 = c.SP + 24u;
		c.A1 = c.A1 + 36u;
		c.RA = 2147800816u;
		func_8004E270(c, m);
		c.A2 = c.V0;
		c.A0 = c.A2 & 65535u;
		c.V0 = 65535u;
		if (c.A0 == c.V0)
		{
			c.A1 = 4290707456u;
		}
		
		else
		{
			c.A1 = 4290707456u;
			c.V1 = 528482304u;
			c.V1 = psm.ReadU32(c.V1 + 164u);
			// The second code follows the same repeat rule with +1616 and flag 4194304, while a
			// code of 65535 or a signed byte below -1 at +54 (for example -2) takes the clearing
			// path instead.
			c.V0 = (uint)((sbyte)(psm.ReadU8(c.V1 + 54u)));
			c.V0 = (int)(c.V0) < -1 ? 1u : 0u;
			if (c.V0 == 0u)
			{
				c.V0 = psm.ReadU32(c.V1 + 84u);
				c.A1 = 4194304u;
				c.V0 = c.V0 & c.A1;
				if (c.V0 != 0u)
				{
					c.V0 = psm.ReadU32(c.GP + 1384u);
					c.V0 = psm.ReadU16(c.V0 + 1616u);
					if (c.V0 == c.A0)
					{
						c.V0 = 2148466688u;
						goto L10;
					}

					c.V0 = 2148466688u;
				}
				
				// The word at SP+24 is passed to func_80034828 and replaced by its result, and a
				// nonzero result then goes to func_8006ABE0 with the word 7360 below the base.
				c.V0 = psm.ReadU32(c.GP + 1384u);
				psm.WriteU16(c.V0 + 1616u, (ushort)c.A2);
				c.V0 = psm.ReadU32(c.V1 + 84u);
				c.A0 = psm.ReadU32(c.SP + 24u);
				c.V0 = c.V0 | c.A1;
				psm.WriteU32(c.V1 + 84u, c.V0);
				c.RA = 2147800944u;
				func_80034828(c, m);
				c.A0 = c.V0;
				if (c.A0 == 0u)
				{
					psm.WriteU32(c.SP + 24u, c.A0);
					goto L9;
				}
				
				psm.WriteU32(c.SP + 24u, c.A0);
				c.V0 = 2148466688u;
				c.A1 = psm.ReadU32(c.V0 - 7360u);
				c.RA = 2147800972u;
				func_8006ABE0(c, m);
				c.V0 = 2148466688u;
				goto L10;
			}
		}
			
		c.V1 = psm.ReadU32(c.GP + 1384u);
		c.A0 = 528482304u;
		c.A0 = psm.ReadU32(c.A0 + 164u);
		c.V0 = 65535u;
		psm.WriteU16(c.V1 + 1616u, (ushort)c.V0);
		c.V0 = psm.ReadU32(c.A0 + 84u);
		// On both paths into here A1 holds 4290707456, so OR-ing 65535 gives a mask that clears
		// only bit 4194304.
		c.A1 = c.A1 | 65535u;
		c.V0 = c.V0 & c.A1;
		psm.WriteU32(c.A0 + 84u, c.V0);

	L9:
		c.V0 = 2148466688u;

	// The header 5648 below the base holds the signed entry count at +4 and the entry table
	// pointer at +12, and a count of 0 or less skips the walk.
	L10:
		c.V1 = c.V0 - 5648u;
		c.V0 = (uint)((short)(psm.ReadU16(c.V1 + 4u)));
		c.S3 = c.V0 - 1u;
		if ((int)(c.S3) < 0)
		{
			c.S7 = c.V1;
		}
		
		else
		{
			c.S7 = c.V1;
			// S2, S4 and S6 stay fixed at 1, 65536 and 262144 for the whole walk.
			c.S6 = 262144u;
			c.S2 = 1u;
			c.S4 = 65536u;
			// S5 = (S3*2+S3)*4 = 12*S3, the offset of the last entry. Entries are walked from last
			// to first, so a count of 4 gives S3=3 and S5=36.
			c.V0 = c.S3 << (int)(c.S2 & 31);
			c.V0 = c.V0 + c.S3;
			c.S5 = c.V0 << 2;

			while (true)
			{
				ZalriVel.Runtime.Interrupts.Poll(c, m);
				// The entry address goes to GP+1436 and its current node, word +4, to GP+1432,
				// while an entry whose current node is null is skipped.
				c.V0 = psm.ReadU32(c.S7 + 12u);
				c.V0 = c.V0 + c.S5;
				c.V1 = psm.ReadU32(c.V0 + 4u);
				psm.WriteU32(c.GP + 1436u, c.V0);
				psm.WriteU32(c.GP + 1432u, c.V1);
				if (c.V1 != 0u)
				{
					// GP+1408 (match), GP+1412 (advance) and GP+1416 (stop) are reset for each
					// entry.
					psm.WriteU32(c.GP + 1416u, 0u);
					psm.WriteU32(c.GP + 1412u, 0u);
					psm.WriteU32(c.GP + 1408u, 0u);

					do
					{
						ZalriVel.Runtime.Interrupts.Poll(c, m);
						c.A0 = psm.ReadU32(c.GP + 1432u);
						// Each node's word +12 points at a record S0 whose flags at +4 drive the
						// step. Flag 1 only calls func_8004E340(node, record, 1), and that call is
						// skipped when flag 262144 is set.
						c.S0 = psm.ReadU32(c.A0 + 12u);
						c.V1 = psm.ReadU32(c.S0 + 4u);
						c.V0 = c.V1 & 1u;
						if (c.V0 == 0u)
						{
							c.S1 = 0u;
						}
						
						else
						{
							c.S1 = 0u;
							c.V0 = c.V1 & c.S6;
							if (c.V0 != 0u)
							{
								c.A1 = c.S0;
								goto L24;
							}
							
							c.A1 = c.S0;
							c.A2 = 1u;
							c.RA = 2147801168u;
							func_8004E340(c, m);
							goto L24;
						}
						
						c.V0 = psm.ReadU32(c.S0 + 4u);
						psm.WriteU32(c.GP + 1408u, 0u);
						c.V0 = c.V0 & 4u;
						if (c.V0 != 0u)
						{
							// For flag 4, the result of func_8004DFA0 is compared with word +8 of
							// each following sub-record, as many as the halfword at S0+8 counts.
							// Each sub-record is found by adding the size byte at +3, and those
							// with flag 262144 are ignored.
							c.RA = 2147801204u;
							func_8004DFA0(c, m);
							c.A1 = psm.ReadU16(c.S0 + 8u);
							c.A0 = c.S0;
							c.A2 = c.V0;
							c.V1 = c.A1;
							if (c.V1 == 0u)
							{
								c.A1 = c.A1 - 1u;
								goto L13;
							}
							
							c.A1 = c.A1 - 1u;

							while (true)
							{
								ZalriVel.Runtime.Interrupts.Poll(c, m);
								c.V0 = psm.ReadU8(c.A0 + 3u);
								c.A0 = c.A0 + c.V0;
								c.V0 = psm.ReadU32(c.A0 + 4u);
								c.V0 = c.V0 & c.S6;
								if (c.V0 != 0u)
								{
									c.V0 = c.A1;
								}

								else
								{
									c.V0 = c.A1;
									c.V0 = psm.ReadU32(c.A0 + 8u);
									if (c.A2 != c.V0)
									{
										c.V0 = c.A1;
									}
									
									else
									{
										c.V0 = c.A1;
										// A match sets GP+200 and GP+1408 to 1. Unless the
										// sub-record has 65536, the high half of S0's word +8 is
										// incremented, and bit 32768 is set once it equals the low
										// half (low 3, high 2 becomes high 3).
										c.S1 = c.A0;
										c.V0 = psm.ReadU32(c.S1 + 4u);
										psm.WriteU32(c.GP + 200u, c.S2);
										psm.WriteU32(c.GP + 1408u, c.S2);
										c.V0 = c.V0 & c.S4;
										if (c.V0 != 0u)
										{
											goto L13;
										}
										
										c.V0 = psm.ReadU32(c.S0 + 8u);
										c.V0 = c.V0 + c.S4;
										c.V1 = c.V0 & 65535u;
										psm.WriteU32(c.S0 + 8u, c.V0);
										c.V0 = (uint)((int)(c.V0) >> 16);
										if (c.V1 != c.V0)
										{
											goto L13;
										}
										
										c.V0 = psm.ReadU32(c.S0 + 4u);
										c.V0 = c.V0 | 32768u;
										goto L12;
									}
								}

								if (c.V0 == 0u)
								{
									break;
								}
								
								c.A1 = c.A1 - 1u;
							}
							
							c.A1 = c.A1 - 1u;
							goto L13;
						}
						
						c.RA = 2147801372u;
						// Otherwise the result of func_8004DCCC is kept at GP+1404, and the record
						// matches when the result is 1 with flag 16 or 0 with flag 32.
						func_8004DCCC(c, m);
						c.V1 = c.V0;
						psm.WriteU32(c.GP + 1404u, c.V0);
						if (c.V1 == c.S2)
						{
							c.V0 = psm.ReadU32(c.S0 + 4u);
							c.V0 = c.V0 & 16u;
							if (c.V0 != 0u)
							{
								goto L11;
							}
						}
						
						if (c.V1 != 0u)
						{
							goto L13;
						}
						
						c.V0 = psm.ReadU32(c.S0 + 4u);
						c.V0 = c.V0 & 32u;
						if (c.V0 == 0u)
						{
							goto L13;
						}
						
						// L11 records the match and sets bit 32768 unless flag 128 is set.
						L11:
						c.V1 = psm.ReadU32(c.S0 + 4u);
						psm.WriteU32(c.GP + 1408u, c.S2);
						c.V0 = c.V1 & 128u;
						if (c.V0 != 0u)
						{
							c.V0 = c.V1 | 32768u;
							goto L13;
						}
						
						c.V0 = c.V1 | 32768u;
					L12:
						psm.WriteU32(c.S0 + 4u, c.V0);
						
					// L13 sets GP+196 from flag bits in the mask 7936, checked in order: none
					// gives 0, 256 tests the node's word +4, 512 its word +0, and 4096 gives 1.
					// With only 1024 or 2048 set, the value is left unchanged.
					L13:
						c.V1 = psm.ReadU32(c.S0 + 4u);
						c.V0 = c.V1 & 7936u;
						if (c.V0 == 0u)
						{
							c.V0 = c.V1 & 256u;
						}
						
						else
						{
							c.V0 = c.V1 & 256u;
							if (c.V0 == 0u)
							{
								c.V0 = c.V1 & 512u;
							}

							else
							{
								c.V0 = c.V1 & 512u;
								c.V0 = psm.ReadU32(c.GP + 1432u);
								c.V0 = psm.ReadU32(c.V0 + 4u);
								c.V0 = 0u < c.V0 ? 1u : 0u;
								goto L14;
							}
							
							if (c.V0 == 0u)
							{
								c.V0 = c.V1 & 4096u;
								goto L15;
							}
							
							c.V0 = c.V1 & 4096u;
							c.V0 = psm.ReadU32(c.GP + 1432u);
							c.V0 = psm.ReadU32(c.V0);
							c.V0 = 0u < c.V0 ? 1u : 0u;

						L14:
							psm.WriteU32(c.GP + 196u, c.V0);
							goto L16;
							
						L15:
							if (c.V0 == 0u)
							{
								goto L16;
							}
							
							psm.WriteU32(c.GP + 196u, c.S2);
							goto L16;
						}
						
						psm.WriteU32(c.GP + 196u, 0u);

						L16:
						c.V0 = psm.ReadU32(c.GP + 1408u);
						if (c.V0 == c.S2)
						{
							c.V0 = psm.ReadU32(c.S0 + 4u);
							c.V0 = c.V0 & 2u;
							if (c.V0 != 0u)
							{
								c.V1 = psm.ReadU8(c.S0 + 3u);
								c.V0 = psm.ReadU32(c.S0 + 4u);
								psm.WriteU32(c.GP + 200u, c.S2);
								c.V0 = c.V0 & 128u;
								if (c.V0 == 0u)
								{
									c.S1 = c.S0 + c.V1;
								}

								else
								{
									c.S1 = c.S0 + c.V1;
									c.V0 = psm.ReadU32(c.S1 + 4u);
									c.V0 = c.V0 | c.S4;
									psm.WriteU32(c.S1 + 4u, c.V0);
								}
							}
							
							else
							{
								if (c.S1 != 0u)
								{
									goto L17;
								}
								
								c.S1 = psm.ReadU32(c.S0 + 8u);
								psm.WriteU32(c.GP + 200u, 0u);
							}
							
							if (c.S1 == 0u)
							{
								goto L18;
							}
							
						L17:
							c.V1 = (uint)((short)(psm.ReadU16(c.S1)));
							c.V0 = 99u;
							if (c.V1 == c.V0)
							{
								c.S1 = psm.ReadU32(c.S1 + 12u);
								psm.WriteU32(c.GP + 200u, 0u);
							}
							
							c.V0 = psm.ReadU32(c.GP + 196u);
							if (c.V0 == c.S2)
							{
								c.A0 = psm.ReadU32(c.GP + 1432u);
								c.A2 = psm.ReadU32(c.GP + 200u);
								c.A1 = c.S1;
								c.RA = 2147801732u;
								func_8004E340(c, m);
								psm.WriteU32(c.GP + 1412u, c.V0);
								goto L19;
							}
							
							c.A0 = psm.ReadU32(c.GP + 1432u);
							c.A2 = psm.ReadU32(c.GP + 200u);
							c.A1 = c.S1;
							c.RA = 2147801760u;
							func_8004E340(c, m);
							psm.WriteU32(c.GP + 1412u, 0u);
							goto L19;
							
						L18:
							psm.WriteU32(c.GP + 1412u, c.S2);
							
						L19:
							c.V0 = psm.ReadU32(c.S0 + 4u);
							// Flags with both 32768 and 8192 set stop the walk of this entry and
							// cancel the advance.
							c.V1 = 40960u;
							c.V0 = c.V0 & 40960u;
							if (c.V0 == c.V1)
							{
								psm.WriteU32(c.GP + 1416u, c.S2);
								psm.WriteU32(c.GP + 1412u, 0u);
							}
						}
						
						// An advance is cancelled if any node reached from the entry's current
						// node through +8 links has a record with 16384 set and 32768 clear.
						c.V0 = psm.ReadU32(c.GP + 1412u);
						if (c.V0 != c.S2)
						{
							c.A0 = 16384u;
						}

						else
						{
							c.A0 = 16384u;
							c.V0 = psm.ReadU32(c.GP + 1436u);
							c.V1 = psm.ReadU32(c.V0 + 4u);
							do
							{
								ZalriVel.Runtime.Interrupts.Poll(c, m);
								c.V0 = psm.ReadU32(c.V1 + 12u);
								c.V0 = psm.ReadU32(c.V0 + 4u);
								c.V0 = c.V0 & 49152u;
								if (c.V0 == c.A0)
								{
									psm.WriteU32(c.GP + 1412u, 0u);
								}
								
								c.V1 = psm.ReadU32(c.V1 + 8u);
							} while (c.V1 != 0u);
							
							c.V0 = psm.ReadU32(c.GP + 1412u);
							if (c.V0 == c.S2)
							{
								c.V0 = psm.ReadU32(c.GP + 1432u);
								c.S0 = psm.ReadU32(c.V0 + 12u);
								c.V1 = psm.ReadU32(c.S0 + 4u);
								// Flag 4096 resets the entry's current node to its word +0 and
								// ends this entry's walk.
								c.V0 = c.V1 & 4096u;
								if (c.V0 == 0u)
								{
									c.A0 = 1u;
								}

								else
								{
									c.A0 = 1u;
									c.V0 = psm.ReadU32(c.GP + 1436u);
									c.V1 = psm.ReadU32(c.V0);
									psm.WriteU32(c.V0 + 4u, c.V1);
									break;
								}

								// The step count is 1, becomes 2 with flag 1024, or 3 with flag
								// 2048, and 1024 takes precedence.
								c.V0 = c.V1 & 1024u;
								if (c.V0 == 0u)
								{
									c.V0 = c.V1 & 2048u;
								}
								
								else
								{
									c.V0 = c.V1 & 2048u;
									c.A0 = 2u;
									goto L20;
								}
								
								if (c.V0 != 0u)
								{
									c.A0 = 3u;
								}
								
								// With flag 256 each step takes the +4 link, or when that is zero,
								// follows +8 links to the first node whose +4 is nonzero and takes
								// that. With flag 512 each step follows the +0 link, and with
								// neither the pointer is left alone.
								L20:
								c.A1 = psm.ReadU32(c.S0 + 4u);
								c.V0 = c.A1 & 256u;
								if (c.V0 == 0u)
								{
									c.V0 = c.A0;
								}

								else
								{
									c.V0 = c.A0;
									goto L22;
									
									L21:
									ZalriVel.Runtime.Interrupts.Poll(c, m);
									c.V0 = psm.ReadU32(c.GP + 1432u);
									c.V0 = psm.ReadU32(c.V0 + 4u);
									
									if (c.V0 == 0u)
									{
										while (true)
										{
											ZalriVel.Runtime.Interrupts.Poll(c, m);
											c.V0 = psm.ReadU32(c.GP + 1432u);
											c.V1 = psm.ReadU32(c.V0 + 8u);
											c.V0 = psm.ReadU32(c.V1 + 4u);
											if (c.V0 != 0u)
											{
												break;
											}
											
											psm.WriteU32(c.GP + 1432u, c.V1);
										}
									}
									
									else
									{
										c.V0 = psm.ReadU32(c.GP + 1432u);
										c.V0 = psm.ReadU32(c.V0 + 4u);
									}
									
									psm.WriteU32(c.GP + 1432u, c.V0);
									c.V0 = c.A0;
									
									L22:
									if (c.V0 != 0u)
									{
										c.A0 = c.A0 - 1u;
										goto L21;
									}
									
									c.A0 = c.A0 - 1u;
									goto L23;
								}

								c.V0 = c.A1 & 512u;
								if (c.V0 == 0u)
								{
									c.V0 = c.A0;
									goto L24;
								}
								
								c.V0 = c.A0;
								if (c.V0 == 0u)
								{
									c.A0 = c.A0 - 1u;
								}

								else
								{
									c.A0 = c.A0 - 1u;

									while (true)
									{
										ZalriVel.Runtime.Interrupts.Poll(c, m);
										c.V0 = psm.ReadU32(c.GP + 1432u);
										c.V1 = c.A0;
										c.V0 = psm.ReadU32(c.V0);
										psm.WriteU32(c.GP + 1432u, c.V0);
										if (c.V1 == 0u)
										{
											break;
										}
										
										c.A0 = c.A0 - 1u;
									}
									
									c.A0 = c.A0 - 1u;
								}
								
								// The node reached becomes the entry's current node, and this
								// entry's walk ends.
								L23:
								c.V1 = psm.ReadU32(c.GP + 1436u);
								c.V0 = psm.ReadU32(c.GP + 1432u);
								psm.WriteU32(c.V1 + 4u, c.V0);
								break;
							}
						}
						
						L24:
						c.V0 = psm.ReadU32(c.GP + 1416u);
						if (c.V0 != 0u)
						{
							goto L25;
						}
						
						c.V0 = psm.ReadU32(c.GP + 1432u);
						c.V0 = psm.ReadU32(c.V0 + 8u);
						psm.WriteU32(c.GP + 1432u, c.V0);
					} while (c.V0 != 0u);
					
					c.V0 = psm.ReadU32(c.GP + 1416u);
					L25:
					if (c.V0 == c.S2)
					{
						c.V0 = psm.ReadU32(c.GP + 1436u);
						psm.WriteU32(c.V0 + 4u, 0u);
					}
				}
				
				// S3 counts down to 0 inclusive, so an entry count of n runs n iterations.
				c.S3 = c.S3 - 1u;
				if ((int)(c.S3) < 0)
				{
					break;
				}
				
				c.S5 = c.S5 - 12u;
			}

			c.S5 = c.S5 - 12u;
		}
		
		// Saved registers are reloaded in the layout written at the top, and the frame is
		// released.
		c.RA = psm.ReadU32(c.SP + 64u);
		c.S7 = psm.ReadU32(c.SP + 60u);
		c.S6 = psm.ReadU32(c.SP + 56u);
		c.S5 = psm.ReadU32(c.SP + 52u);
		c.S4 = psm.ReadU32(c.SP + 48u);
		c.S3 = psm.ReadU32(c.SP + 44u);
		c.S2 = psm.ReadU32(c.SP + 40u);
		c.S1 = psm.ReadU32(c.SP + 36u);
		c.S0 = psm.ReadU32(c.SP + 32u);
		c.SP = c.SP + 72u;
	}
}
