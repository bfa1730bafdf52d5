/*
 * Scans a linked list of objects for those near a position and gathers them into a caller-supplied
 * result block. It also runs three checks on a shared object, which is found through the pointer
 * at offset 164 of the 0x1F800000 region. func_8004C550 filters each list node by type, state and
 * squared distance, and by direction, view or extra tests chosen by flag bits; it then either
 * counts a node or keeps the nearest ones in a table of 8-byte entries. The other three methods
 * test status bits of that shared object and global words reached through GP, then pick codes for
 * func_80048548 or func_80066E28, or call func_800483F8, func_80029FFC and func_8002BAEC.
 * func_8004C9D0 and func_8004CC60 both end with func_80043D80, and both write 1 to the state word
 * at offset 12 of the block at GP+1392 on some paths.
 */
using System.Numerics;
using System.Runtime.CompilerServices;

using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
	public static unsafe partial class MediEvil_game
	{
		/// <summary>
		/// Takes flags in A0, or the halfword at offset 22 of the result block when A0 is zero. A1
		/// holds the result block, A2 a block with signed halfword coefficients at offsets 4, 10
		/// and 16, and A3 a pointer to an x, y, z word triple. V0 returns the count left at offset
		/// 28 of the result block. S0 to S6 and RA are saved in the 128-byte frame at SP+96 to
		/// SP+124 and restored at the end.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8004C550(CpuContext c, IMemory m)
		{
			var M = (PSMemory)m;
			long D;
			c.SP = c.SP - 128;
			M.WriteU32(c.SP + 108, c.S3);
			c.S3 = c.A0;
			M.WriteU32(c.SP + 104, c.S2);
			c.S2 = c.A1;
			M.WriteU32(c.SP + 120, c.S6);
			c.S6 = c.A2;
			M.WriteU32(c.SP + 116, c.S5);
			c.S5 = c.A3;
			M.WriteU32(c.SP + 124, c.RA);
			M.WriteU32(c.SP + 112, c.S4);
			M.WriteU32(c.SP + 100, c.S1);
			if (c.S3 != (uint)(int)0)
			{
				M.WriteU32(c.SP + 96, c.S0);
			}
			else
			{
				M.WriteU32(c.SP + 96, c.S0);
				c.S3 = M.ReadU16(c.S2 + 22);
			}
			// Flag 256 copies the position to SP+80 with y lowered by the signed halfword at
			// offset 88 of the block at the shared object's offset 8, then points S5 at the copy
			// so the caller's triple stays unchanged. Example: y=500 and halfword 32 give y=468.
			c.V0 = c.S3 & 256;
			if (c.V0 == (uint)(int)0)
			{
				c.V0 = c.S3 & 16;
			}
			else
			{
				c.V0 = c.S3 & 16;
				c.V0 = M.ReadU32(c.S5);
				c.V1 = 0x1F800000;
				c.V1 = M.ReadU32(c.V1 + 164);
				M.WriteU32(c.SP + 80, c.V0);
				c.V0 = M.ReadU32(c.V1 + 8);
				c.V1 = (uint)(short)M.ReadU16(c.V0 + 88);
				c.V0 = M.ReadU32(c.S5 + 4);
				c.V0 = c.V0 - c.V1;
				M.WriteU32(c.SP + 84, c.V0);
				c.V0 = M.ReadU32(c.S5 + 8);
				c.S5 = c.SP + 80;
				M.WriteU32(c.SP + 88, c.V0);
				c.V0 = c.S3 & 16;
			}
			// The count at offset 28 is reset before the scan. With flag 16, func_800A45E8 fills
			// the buffer at SP+48 from the A2 block, and that buffer is later passed to
			// func_800A65F8 for each candidate.
			if (c.V0 == (uint)(int)0)
			{
				M.WriteU32(c.S2 + 28, 0);
			}
			else
			{
				M.WriteU32(c.S2 + 28, 0);
				c.A0 = c.S6;
				c.A1 = c.SP + 48;
				c.RA = 0x8004C5EC;
				func_800A45E8(c, m);
			}
			// The list head is at offset 60 of the block at offset 1328 of the pointer at GP+1384;
			// nodes link through offset 4, and an empty list skips the scan entirely.
			c.V0 = M.ReadU32(c.GP + 1384);
			c.V0 = M.ReadU32(c.V0 + 1328);
			c.S0 = M.ReadU32(c.V0 + 60);
			if (c.S0 == (uint)(int)0)
			{
				c.V0 = c.S3 & 1024;
			}
			else
			{
				c.V0 = c.S3 & 1024;
				do
				{
					Interrupts.Poll(c, m);
					c.V0 = 0x1F800000;
					c.V0 = M.ReadU32(c.V0 + 164);
					// The shared object itself is skipped. A candidate needs halfword 13 at offset
					// 4 of its type block (pointer at offset 12), a non-negative signed byte at
					// offset 54, and signed byte 4 at offset 92.
					if (c.S0 != c.V0)
					{
						c.V0 = M.ReadU32(c.S0 + 12);
						c.V1 = M.ReadU16(c.V0 + 4);
						c.V0 = 13;
						if (c.V1 == c.V0)
						{
							c.V0 = (uint)(sbyte)M.ReadU8(c.S0 + 54);
							if ((int)c.V0 < (int)(int)0)
							{
								c.V0 = 4;
							}
							else
							{
								c.V0 = 4;
								c.V1 = (uint)(sbyte)M.ReadU8(c.S0 + 92);
								if (c.V1 == c.V0)
								{
									// The differences, candidate minus position, are stored at
									// SP+16, 20 and 24. S4 keeps only the low 32 bits of
									// dx²+dy²+dz², so large offsets wrap. Example: dx=3, dy=4,
									// dz=0 gives 25, which is kept only if it is unsigned-less
									// than the range word at offset 8 of the result block.
									c.V1 = M.ReadU32(c.S0 + 36);
									c.V0 = M.ReadU32(c.S5);
									c.A2 = c.V1 - c.V0;
									D = (long)(int)c.A2 * (long)(int)c.A2;
									c.LO = (uint)D;
									c.HI = (uint)(D >> 32);
									M.WriteU32(c.SP + 16, c.A2);
									c.V1 = M.ReadU32(c.S0 + 40);
									c.V0 = M.ReadU32(c.S5 + 4);
									c.T0 = c.LO;
									c.A1 = c.V1 - c.V0;
									D = (long)(int)c.A1 * (long)(int)c.A1;
									c.LO = (uint)D;
									c.HI = (uint)(D >> 32);
									M.WriteU32(c.SP + 20, c.A1);
									c.V1 = M.ReadU32(c.S0 + 44);
									c.V0 = M.ReadU32(c.S5 + 8);
									c.A3 = c.LO;
									c.A0 = c.V1 - c.V0;
									D = (long)(int)c.A0 * (long)(int)c.A0;
									c.LO = (uint)D;
									c.HI = (uint)(D >> 32);
									M.WriteU32(c.SP + 24, c.A0);
									c.V0 = M.ReadU32(c.S2 + 8);
									c.V1 = c.T0 + c.A3;
									c.T2 = c.LO;
									c.S4 = c.V1 + c.T2;
									c.V0 = (uint)((uint)c.S4 < (uint)c.V0 ? 1 : 0);
									if (c.V0 == (uint)(int)0)
									{
										c.V0 = c.S3 & 2;
									}
									else
									{
										// S1 starts at 0 and becomes 1 only on acceptance; at L2,
										// any other value sends the candidate to L5. With flag 2,
										// the result block's halfword at offset 6 must equal the
										// byte at offset 6 of the candidate's type block.
										c.V0 = c.S3 & 2;
										if (c.V0 == (uint)(int)0)
										{
											c.S1 = (uint)0;
										}
										else
										{
											c.S1 = (uint)0;
											c.V0 = M.ReadU32(c.S0 + 12);
											c.V1 = M.ReadU16(c.S2 + 6);
											c.V0 = M.ReadU8(c.V0 + 6);
											if (c.V1 != c.V0)
											{
												goto L5;
											}
										}
										// Flag 8 takes priority over flag 16. The dot product of
										// the A2 coefficients with the difference must be
										// positive, so a candidate on or behind that plane is
										// dropped. Example: coefficients (0,0,4096) and dz=-10
										// give -40960, which rejects.
										c.V0 = c.S3 & 8;
										if (c.V0 == (uint)(int)0)
										{
											c.V0 = c.S3 & 16;
										}
										else
										{
											c.V0 = c.S3 & 16;
											c.V0 = (uint)(short)M.ReadU16(c.S6 + 4);
											D = (long)(int)c.V0 * (long)(int)c.A2;
											c.LO = (uint)D;
											c.HI = (uint)(D >> 32);
											M.WriteU32(c.SP + 32, c.V0);
											c.A2 = c.LO;
											c.V0 = (uint)(short)M.ReadU16(c.S6 + 10);
											D = (long)(int)c.V0 * (long)(int)c.A1;
											c.LO = (uint)D;
											c.HI = (uint)(D >> 32);
											M.WriteU32(c.SP + 36, c.V0);
											c.V1 = c.LO;
											c.V0 = (uint)(short)M.ReadU16(c.S6 + 16);
											D = (long)(int)c.V0 * (long)(int)c.A0;
											c.LO = (uint)D;
											c.HI = (uint)(D >> 32);
											M.WriteU32(c.SP + 40, c.V0);
											c.V0 = c.A2 + c.V1;
											c.T0 = c.LO;
											c.V0 = c.V0 + c.T0;
											if ((int)c.V0 <= (int)0)
											{
												c.V0 = c.S3 & 32;
												goto L1;
											}
											// Flag 32 adds a test by func_800491E4 on the position
											// and the candidate's coordinates at offset 36; a
											// nonzero return rejects and zero accepts.
											c.V0 = c.S3 & 32;
											if (c.V0 == (uint)(int)0)
											{
												c.A0 = c.S5;
												goto L0;
											}
											c.A0 = c.S5;
											c.A1 = c.S0 + 36;
											c.A2 = (uint)0;
											c.RA = 0x8004C750;
											func_800491E4(c, m);
											if (c.V0 != (uint)(int)0)
											{
												c.V0 = 1;
												goto L2;
											}
											c.V0 = 1;
											c.S1 = 1;
											goto L2;
										}
										// Flag 16 transforms the difference in place at SP+16
										// using the SP+48 buffer. A negative transformed z
										// rejects; otherwise z gains the signed halfword at offset
										// 20 of the result block before func_800A4B9C rewrites the
										// vector.
										if (c.V0 == (uint)(int)0)
										{
											c.A0 = c.SP + 48;
										}
										else
										{
											c.A0 = c.SP + 48;
											c.A1 = c.SP + 16;
											c.A2 = c.A1;
											c.RA = 0x8004C774;
											func_800A65F8(c, m);
											c.V1 = M.ReadU32(c.SP + 24);
											if ((int)c.V1 < (int)(int)0)
											{
												c.A0 = c.SP + 16;
												goto L5;
											}
											c.A0 = c.SP + 16;
											c.V0 = (uint)(short)M.ReadU16(c.S2 + 20);
											c.A1 = c.A0;
											c.V0 = c.V1 + c.V0;
											M.WriteU32(c.SP + 24, c.V0);
											c.RA = 0x8004C798;
											func_800A4B9C(c, m);
											// |x| must be below the signed halfword at offset 18
											// and |y| below the one at offset 16; failing either
											// rejects. The absolute value uses a sign mask: for -7
											// the mask is -1, and (-7 xor -1) - (-1) = 7.
											c.V0 = M.ReadU32(c.SP + 16);
											c.A0 = (uint)(short)M.ReadU16(c.S2 + 18);
											c.V1 = (uint)((int)c.V0 >> 31);
											c.V0 = c.V0 ^ c.V1;
											c.V0 = c.V0 - c.V1;
											c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
											if (c.V0 == (uint)(int)0)
											{
												c.V0 = 1;
												goto L2;
											}
											c.V0 = 1;
											c.V0 = M.ReadU32(c.SP + 20);
											c.A0 = (uint)(short)M.ReadU16(c.S2 + 16);
											c.V1 = (uint)((int)c.V0 >> 31);
											c.V0 = c.V0 ^ c.V1;
											c.V0 = c.V0 - c.V1;
											c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
											if (c.V0 == (uint)(int)0)
											{
												c.V0 = c.S3 & 32;
												goto L1;
											}
											c.V0 = c.S3 & 32;
											if (c.V0 == (uint)(int)0)
											{
												c.A0 = c.S5;
												goto L0;
											}
											c.A0 = c.S5;
											c.A1 = c.S0 + 36;
											c.A2 = (uint)0;
											c.RA = 0x8004C7EC;
											func_800491E4(c, m);
											if (c.V0 != (uint)(int)0)
											{
												c.V0 = 1;
												goto L2;
											}
											c.V0 = 1;
											c.S1 = 1;
											goto L2;
										}
										// With neither flag 8 nor flag 16, flag 64 jumps straight
										// to L3 and only counts the candidate. Otherwise flag 4
										// must be set to accept, and without it every candidate is
										// dropped.
										c.V0 = c.S3 & 64;
										if (c.V0 != (uint)(int)0)
										{
											c.V0 = c.S3 & 4;
											goto L3;
										}
										c.V0 = c.S3 & 4;
										if (c.V0 == (uint)(int)0)
										{
											c.V0 = 1;
											goto L2;
										}
										c.V0 = 1;
										L0:
										c.S1 = 1;
										L1:
										c.V0 = 1;
										L2:
										if (c.S1 != c.V0)
										{
											c.V0 = c.S3 & 64;
											goto L5;
										}
										// On acceptance with flag 64 clear: if bit 32 of the
										// candidate's byte at offset 52 is set, bit 0x4000 is
										// cleared in the shared object's word at offset 72 and in
										// the word at offset 40 of its block at offset 12.
										c.V0 = c.S3 & 64;
										if (c.V0 == (uint)(int)0)
										{
											c.V0 = M.ReadU8(c.S0 + 52);
											c.V0 = c.V0 & 32;
											if (c.V0 == (uint)(int)0)
											{
												c.A1 = 0xFFFFBFFF;
											}
											else
											{
												c.A1 = 0xFFFFBFFF;
												c.V1 = 0x1F800000;
												c.V1 = M.ReadU32(c.V1 + 164);
												c.V0 = M.ReadU32(c.V1 + 72);
												c.A0 = M.ReadU32(c.V1 + 12);
												c.V0 = c.V0 & c.A1;
												M.WriteU32(c.V1 + 72, c.V0);
												c.V0 = M.ReadU32(c.A0 + 40);
												c.V0 = c.V0 & c.A1;
												M.WriteU32(c.A0 + 40, c.V0);
											}
											// While the count at offset 28 is below the capacity
											// at offset 24, the candidate pointer and its squared
											// distance fill the next entry of the table at offset
											// 32, and L3 raises the count.
											c.A1 = M.ReadU32(c.S2 + 28);
											c.V1 = M.ReadU32(c.S2 + 24);
											c.V0 = (uint)((uint)c.A1 < (uint)c.V1 ? 1 : 0);
											if (c.V0 == (uint)(int)0)
											{
												c.V0 = c.A1 << 3;
												goto L4;
											}
											c.V0 = c.A1 << 3;
											c.V1 = M.ReadU32(c.S2 + 32);
											c.V0 = c.V0 + c.V1;
											M.WriteU32(c.V0 + 4, c.S4);
											c.V0 = M.ReadU32(c.S2 + 28);
											c.V1 = M.ReadU32(c.S2 + 32);
											c.V0 = c.V0 << 3;
											c.V0 = c.V0 + c.V1;
											M.WriteU32(c.V0, c.S0);
										}
										L3:
										c.V0 = M.ReadU32(c.S2 + 28);
										c.V0 = c.V0 + 1;
										M.WriteU32(c.S2 + 28, c.V0);
										goto L5;
										// When the table is full and the capacity is 1, entry 0 is
										// replaced only by a strictly nearer candidate, and the
										// count stays unchanged.
										L4:
										if (c.V1 != c.S1)
										{
											c.A3 = 0xFFFFFFFF;
										}
										else
										{
											c.A3 = 0xFFFFFFFF;
											c.V1 = M.ReadU32(c.S2 + 32);
											c.V0 = M.ReadU32(c.V1 + 4);
											c.V0 = (uint)((uint)c.S4 < (uint)c.V0 ? 1 : 0);
											if (c.V0 == (uint)(int)0)
											{
												goto L5;
											}
											M.WriteU32(c.V1 + 4, c.S4);
											c.V0 = M.ReadU32(c.S2 + 32);
											M.WriteU32(c.V0, c.S0);
											goto L5;
										}
										// When a larger table is full, the entry with the greatest
										// squared distance is found by a strict scan starting from
										// 0. Entries of distance 0 are never picked, and A3 stays
										// -1 if all entries are 0. Example: distances 40, 90, 90
										// pick index 1, and a candidate at 50 then replaces it.
										c.A2 = (uint)0;
										if (c.A1 == (uint)(int)0)
										{
											c.A0 = c.A2;
										}
										else
										{
											c.A0 = c.A2;
											c.T0 = c.A1;
											c.A1 = M.ReadU32(c.S2 + 32);
											do
											{
												Interrupts.Poll(c, m);
												c.V1 = M.ReadU32(c.A1 + 4);
												c.V0 = (uint)((uint)c.A2 < (uint)c.V1 ? 1 : 0);
												if (c.V0 != (uint)(int)0)
												{
													c.A2 = c.V1;
													c.A3 = c.A0;
												}
												c.A0 = c.A0 + (uint)1;
												c.V0 = (uint)((uint)c.A0 < (uint)c.T0 ? 1 : 0);
												if (c.V0 == (uint)(int)0)
												{
													break;
												}
												c.A1 = c.A1 + (uint)8;
											} while (true);
											c.A1 = c.A1 + (uint)8;
										}
										c.V0 = 0xFFFFFFFF;
										if (c.A3 == c.V0)
										{
											c.A0 = c.A3 << 3;
										}
										else
										{
											c.A0 = c.A3 << 3;
											c.V0 = M.ReadU32(c.S2 + 32);
											c.V1 = c.A0 + c.V0;
											c.V0 = M.ReadU32(c.V1 + 4);
											c.V0 = (uint)((uint)c.S4 < (uint)c.V0 ? 1 : 0);
											if (c.V0 != (uint)(int)0)
											{
												M.WriteU32(c.V1 + 4, c.S4);
												c.V0 = M.ReadU32(c.S2 + 32);
												c.V0 = c.A0 + c.V0;
												M.WriteU32(c.V0, c.S0);
											}
										}
									}
								}
							}
						}
					}
					L5:
					c.S0 = M.ReadU32(c.S0 + 4);
					if (c.S0 == (uint)(int)0)
					{
						break;
					}
					c.V0 = c.S3 & 1024;
				} while (true);
				c.V0 = c.S3 & 1024;
			}
			// With flag 1024 and at least two gathered entries, the result block is passed to
			// func_80048CD8 after the scan.
			if (c.V0 != (uint)(int)0)
			{
				c.V0 = M.ReadU32(c.S2 + 28);
				c.V0 = (uint)((uint)c.V0 < (uint)2 ? 1 : 0);
				if (c.V0 == (uint)(int)0)
				{
					c.A0 = c.S2;
					c.RA = 0x8004C9A4;
					func_80048CD8(c, m);
				}
			}
			// The count is loaded into V0 before the saved registers are restored.
			c.V0 = M.ReadU32(c.S2 + 28);
			c.RA = M.ReadU32(c.SP + 124);
			c.S6 = M.ReadU32(c.SP + 120);
			c.S5 = M.ReadU32(c.SP + 116);
			c.S4 = M.ReadU32(c.SP + 112);
			c.S3 = M.ReadU32(c.SP + 108);
			c.S2 = M.ReadU32(c.SP + 104);
			c.S1 = M.ReadU32(c.SP + 100);
			c.S0 = M.ReadU32(c.SP + 96);
			c.SP = c.SP + 128;
return;
		}
		
		/// <summary>
		/// Decides whether to raise the state word at offset 12 of the GP+1392 block to 1 and send
		/// code 252 to func_80048548, then runs the follow-up calls.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8004C9D0(CpuContext c, IMemory m)
		{
			var M = (PSMemory)m;
			c.A0 = 0x1F800000;
			c.A0 = M.ReadU32(c.A0 + 164);
			c.SP = c.SP - 32;
			M.WriteU32(c.SP + 24, c.RA);
			// Bit 0x1000000 of the shared object's word at offset 84 goes straight to L0.
			// Otherwise, bit 0x800000 together with bit 0x200000 of the word at offset 80 also
			// goes to L0.
			c.V1 = M.ReadU32(c.A0 + 84);
			c.V0 = 16777216;
			c.V0 = c.V1 & c.V0;
			if (c.V0 != (uint)(int)0)
			{
				c.V0 = 8388608;
			}
			else
			{
				c.V0 = 8388608;
				c.V0 = c.V1 & c.V0;
				if (c.V0 == (uint)(int)0)
				{
					c.V1 = 2097152;
				}
				else
				{
					c.V1 = 2097152;
					c.V0 = M.ReadU32(c.A0 + 80);
					c.V0 = c.V0 & c.V1;
					if (c.V0 != (uint)(int)0)
					{
						goto L0;
					}
				}
				// Failing those, L0 also needs bit 32 of the byte at offset 52, plus one of two
				// conditions: word 16 at offset 12 of the GP+1384 block, or both the global word
				// 4564 below 0x800F0000 and the halfword at offset 1614 of that block equal to 8.
				c.V0 = M.ReadU8(c.A0 + 52);
				c.V0 = c.V0 & 32;
				if (c.V0 == (uint)(int)0)
				{
					c.V0 = 16;
					goto L1;
				}
				c.V0 = 16;
				c.A0 = M.ReadU32(c.GP + 1384);
				c.V1 = M.ReadU32(c.A0 + 12);
				if (c.V1 == c.V0)
				{
					c.V0 = 2148466688;
				}
				else
				{
					c.V0 = 2148466688;
					c.V1 = M.ReadU32(c.V0 - 4564);
					c.V0 = 8;
					if (c.V1 != c.V0)
					{
						goto L1;
					}
					c.V0 = M.ReadU16(c.A0 + 1614);
					if (c.V0 != c.V1)
					{
						goto L1;
					}
				}
			}
			L0:
			c.A0 = 252;
			c.A1 = 1;
			c.V1 = M.ReadU32(c.GP + 1392);
			c.V0 = c.A1;
			M.WriteU32(c.V1 + 12, c.V0);
			c.RA = 0x8004CA78;
			func_80048548(c, m);
			// When the state is 1 and bit 2 of the word at offset 24 of the shared object's
			// offset-8 block is clear, bit 2 of its word at offset 84 is cleared and only
			// func_80043D80 follows.
			L1:
			c.V0 = M.ReadU32(c.GP + 1392);
			c.V1 = M.ReadU32(c.V0 + 12);
			c.V0 = 1;
			if (c.V1 == c.V0)
			{
				c.A0 = 0x1F800000;
				c.A0 = M.ReadU32(c.A0 + 164);
				c.V0 = M.ReadU32(c.A0 + 8);
				c.V0 = M.ReadU32(c.V0 + 24);
				c.V0 = c.V0 & 2;
				if (c.V0 != (uint)(int)0)
				{
					c.V1 = 0xFFFFFFFD;
				}
				else
				{
					c.V1 = 0xFFFFFFFD;
					c.V0 = M.ReadU32(c.A0 + 84);
					c.V0 = c.V0 & c.V1;
					M.WriteU32(c.A0 + 84, c.V0);
					goto L2;
				}
			}
			// State words whose low four bits are zero call func_800483F8 with the shared object,
			// the word at GP+192, two zeros and a zero stack argument at SP+16. State 1 with the
			// bit set skips this but still reaches func_80029FFC.
			c.V0 = M.ReadU32(c.GP + 1392);
			c.V0 = M.ReadU32(c.V0 + 12);
			c.V0 = c.V0 & 15;
			if (c.V0 != (uint)(int)0)
			{
				c.A2 = (uint)0;
			}
			else
			{
				c.A2 = (uint)0;
				c.A1 = M.ReadU32(c.GP + 192);
				c.A0 = 0x1F800000;
				c.A0 = M.ReadU32(c.A0 + 164);
				c.A3 = c.A2;
				M.WriteU32(c.SP + 16, 0);
				c.RA = 0x8004CB00;
				func_800483F8(c, m);
			}
			c.A0 = 0x1F800000;
			c.A0 = M.ReadU32(c.A0 + 164);
			c.RA = 0x8004CB10;
			func_80029FFC(c, m);
			L2:
			c.RA = 0x8004CB18;
			func_80043D80(c, m);
			c.RA = M.ReadU32(c.SP + 24);
			c.SP = c.SP + 32;
return;
		}
		
		/// <summary>
		/// Picks a code from the type halfword at offset 4 of the shared object's type block and
		/// its signed byte at offset 92, or, for type 0, from a global word.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8004CB28(CpuContext c, IMemory m)
		{
			var M = (PSMemory)m;
			c.A0 = 0x1F800000;
			c.A0 = M.ReadU32(c.A0 + 164);
			c.SP = c.SP - 32;
			M.WriteU32(c.SP + 24, c.RA);
			c.V0 = M.ReadU32(c.A0 + 12);
			c.V1 = M.ReadU16(c.V0 + 4);
			c.A1 = 14;
			// Type 14 gives code 143 when the byte is 4, 5, 14 or 15. The unsigned test byte-4 < 2
			// covers 4 and 5 in one compare: 3 becomes 0xFFFFFFFF and fails.
			if (c.V1 == c.A1)
			{
				c.V0 = (uint)((int)c.V1 < (int)15 ? 1 : 0);
			}
			else
			{
				c.V0 = (uint)((int)c.V1 < (int)15 ? 1 : 0);
				if (c.V0 != (uint)(int)0)
				{
					// Type 0 goes to L1. Types 1 to 13, and every type above 14 except 57, return
					// without a call.
					if (c.V1 == (uint)(int)0)
					{
						c.V0 = 2148466688;
						goto L1;
					}
					c.V0 = 2148466688;
					goto L3;
				}
				c.V0 = 57;
				if (c.V1 != c.V0)
				{
					goto L3;
				}
				// Type 57 gives code 118 when the byte is 4, 5, 13, 14 or 15.
				c.V1 = M.ReadU8(c.A0 + 92);
				c.V0 = c.V1 - 4;
				c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
				if (c.V0 != (uint)(int)0)
				{
					c.V0 = c.V1 << 24;
				}
				else
				{
					c.V0 = c.V1 << 24;
					c.V1 = (uint)((int)c.V0 >> 24);
					if (c.V1 == c.A1)
					{
						c.V0 = 15;
					}
					else
					{
						c.V0 = 15;
						if (c.V1 == c.V0)
						{
							c.V0 = 13;
						}
						else
						{
							c.V0 = 13;
							if (c.V1 != c.V0)
							{
								goto L3;
							}
						}
					}
				}
				c.A0 = 118;
				goto L0;
			}
			c.A0 = M.ReadU8(c.A0 + 92);
			c.V0 = c.A0 - 4;
			c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
			if (c.V0 != (uint)(int)0)
			{
				c.V0 = c.A0 << 24;
			}
			else
			{
				c.V0 = c.A0 << 24;
				c.A0 = (uint)((int)c.V0 >> 24);
				if (c.A0 == c.V1)
				{
					c.V0 = 15;
				}
				else
				{
					c.V0 = 15;
					if (c.A0 != c.V0)
					{
						goto L3;
					}
				}
			}
			c.A0 = 143;
			// The chosen code goes to func_80048548 with 1.
			L0:
			c.A1 = 1;
			c.RA = 0x8004CBE8;
			func_80048548(c, m);
			goto L3;
			// For type 0, the global word 4564 below 0x800F0000 selects the func_80066E28 calls,
			// each with three zero register arguments and a zero at SP+16. Value 19 gives code
			// 150, value 21 gives 119 then 159, and any other value makes no call.
			L1:
			c.V1 = M.ReadU32(c.V0 - 4564);
			c.V0 = 19;
			if (c.V1 == c.V0)
			{
				c.V0 = 21;
			}
			else
			{
				c.V0 = 21;
				if (c.V1 != c.V0)
				{
					c.A0 = 119;
					goto L3;
				}
				c.A0 = 119;
				c.A1 = (uint)0;
				c.A2 = c.A1;
				c.A3 = c.A1;
				M.WriteU32(c.SP + 16, 0);
				c.RA = 0x8004CC1C;
				func_80066E28(c, m);
				c.A0 = 159;
				c.A1 = (uint)0;
				c.A2 = c.A1;
				c.A3 = c.A1;
				M.WriteU32(c.SP + 16, 0);
				goto L2;
			}
			M.WriteU32(c.SP + 16, 0);
			c.A0 = 150;
			c.A1 = (uint)0;
			c.A2 = c.A1;
			c.A3 = c.A1;
			L2:
			c.RA = 0x8004CC50;
			func_80066E28(c, m);
			L3:
			c.RA = M.ReadU32(c.SP + 24);
			c.SP = c.SP + 32;
return;
		}
		
		/// <summary>
		/// Drives func_8002BAEC from the shared object's position and a global word, then always
		/// calls func_80043D80.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8004CC60(CpuContext c, IMemory m)
		{
			var M = (PSMemory)m;
			c.A1 = 0x1F800000;
			c.A1 = M.ReadU32(c.A1 + 164);
			c.SP = c.SP - 40;
			M.WriteU32(c.SP + 32, c.RA);
			c.V1 = M.ReadU32(c.A1 + 84);
			c.V0 = 8388608;
			c.V0 = c.V1 & c.V0;
			// With bit 0x800000 of the word at offset 84 clear, the GP+1392 state is set to 1 and
			// only func_80043D80 runs; bit 0x1000000 also skips to it.
			if (c.V0 != (uint)(int)0)
			{
				c.V0 = 16777216;
			}
			else
			{
				c.V0 = 16777216;
				c.V1 = M.ReadU32(c.GP + 1392);
				c.V0 = 1;
				M.WriteU32(c.V1 + 12, c.V0);
				goto L2;
			}
			c.V0 = c.V1 & c.V0;
			if (c.V0 == (uint)(int)0)
			{
				// Builds a triple at SP+16: the shared object's words at offsets 36 and 44, with
				// the signed halfword at offset 154 of its block at offset 128 in the middle. The
				// global word 4580 below 0x800F0000 then decides which call gets it.
				c.V0 = M.ReadU32(c.A1 + 36);
				M.WriteU32(c.SP + 16, c.V0);
				c.V0 = M.ReadU32(c.A1 + 128);
				c.V0 = (uint)(short)M.ReadU16(c.V0 + 154);
				M.WriteU32(c.SP + 20, c.V0);
				c.V0 = 2148466688;
				c.V0 = M.ReadU32(c.V0 - 4580);
				c.V1 = M.ReadU32(c.A1 + 44);
				c.V0 = c.V0 & 7;
				// If that global's low three bits are zero and x or z differs from the signed
				// halfwords at offsets 120 and 124 of the offset-128 block, func_8002BAEC receives
				// the triple, a shift value, 7 and 12.
				if (c.V0 != (uint)(int)0)
				{
					M.WriteU32(c.SP + 24, c.V1);
				}
				else
				{
					M.WriteU32(c.SP + 24, c.V1);
					c.A0 = M.ReadU32(c.A1 + 128);
					c.V0 = M.ReadU32(c.A1 + 36);
					c.V1 = (uint)(short)M.ReadU16(c.A0 + 120);
					if (c.V0 == c.V1)
					{
						c.V1 = (uint)(short)M.ReadU16(c.A0 + 124);
						c.V0 = M.ReadU32(c.A1 + 44);
						if (c.V0 == c.V1)
						{
							c.V0 = 2148466688;
							goto L0;
						}
						c.V0 = 2148466688;
					}
					c.A0 = c.SP + 16;
					c.V0 = M.ReadU32(c.A1 + 8);
					c.A2 = 7;
					c.A1 = M.ReadU16(c.V0 + 88);
					c.A3 = 12;
					// The shift pair takes the halfword at offset 88 as signed and divides it by
					// 4, rounding down. Example: 100 gives 25, and 0xFFF0 (-16) gives -4.
					c.A1 = c.A1 << 16;
					c.A1 = (uint)((int)c.A1 >> 18);
					goto L1;
				}
				c.V0 = 2148466688;
				// Otherwise, only when the global's low two bits are zero, func_800A43B8 runs, and
				// a result with zero low four bits leads to func_8002BAEC with the triple, 0, 5
				// and 0. A matching x and z arrives here with those bits already zero.
				L0:
				c.V0 = M.ReadU32(c.V0 - 4580);
				c.V0 = c.V0 & 3;
				if (c.V0 != (uint)(int)0)
				{
					goto L2;
				}
				c.RA = 0x8004CD44;
				func_800A43B8(c, m);
				c.V0 = c.V0 & 15;
				if (c.V0 != (uint)(int)0)
				{
					c.A0 = c.SP + 16;
					goto L2;
				}
				c.A0 = c.SP + 16;
				c.A1 = (uint)0;
				c.A2 = 5;
				c.A3 = c.A1;
				L1:
				c.RA = 0x8004CD64;
				func_8002BAEC(c, m);
			}
			L2:
			c.RA = 0x8004CD6C;
			func_80043D80(c, m);
			c.RA = M.ReadU32(c.SP + 32);
			c.SP = c.SP + 40;
return;
		}
		
	}
}
