/*
 * Builds variable-layout records from a table of optional areas, links and unlinks them in two
 * doubly linked lists with counters, and tears them down. func_800424F8 sizes and allocates a
 * record from a descriptor and a zero-terminated table of 12-byte bit/size/offset entries, then
 * points the record's fields at each enabled area. func_800428B0 and func_800429A0 are a pair: the
 * first inserts a record and sets a bit in its byte +51, and the second reads that bit to pick
 * which counter to decrement. func_80042A34 opens a stack frame that func_80042A58 (or
 * func_80042A54) uses and releases, applying a 16-bit code to a record and its chain of children.
 * Code -3 runs the full teardown, which may call func_80042BC4 to run a routine pointer from the
 * record's descriptor.
 */
using System;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled
{
	public static partial class MediEvil_game
	{
		/// <summary>
		/// Takes an object in A0 and returns a new record in V0. The object's halfword +4 indexes a
		/// table of 8-byte entries whose first word is a descriptor pointer. The descriptor's
		/// halfword +6 is the mask of areas to include. Uses a 40-byte frame that saves S0–S4 and
		/// RA.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_800424F8(CpuContext c, IMemory m)
		{
			PSMemory a = (PSMemory)m;
			c.SP = c.SP - 40U;
			a.WriteU32(c.SP + 32U, c.S4);
			c.S4 = c.A0;
			c.V1 = 2148335616U;
			a.WriteU32(c.SP + 36U, c.RA);
			a.WriteU32(c.SP + 28U, c.S3);
			a.WriteU32(c.SP + 24U, c.S2);
			a.WriteU32(c.SP + 20U, c.S1);
			a.WriteU32(c.SP + 16U, c.S0);
			// The entry address is base + 30408 + index*8. For example, index 3 reads the word at
			// base + 30432.
			c.V0 = (uint)a.ReadU16(c.S4 + 4U);
			c.V1 = c.V1 + 30408U;
			c.V0 = c.V0 << 3;
			c.V0 = c.V0 + c.V1;
			c.S2 = a.ReadU32(c.V0);
			c.S3 = (uint)a.ReadU16(c.S2 + 6U);
			c.V0 = (uint)a.ReadU16(c.S2 + 8U);
			c.V1 = a.ReadU32(c.S2 + 140U);
			// Bit 512 joins the mask when the descriptor's word +140 or +152 is nonzero; only when
			// both are zero does the goto skip it. On both branches S0 starts as the descriptor's
			// halfword +8 plus 152, which is the running size: a 152-byte header plus that extra
			// area.
			if (c.V1 != 0U)
			{
				c.S0 = c.V0 + 152U;
			}
			else
			{
				c.S0 = c.V0 + 152U;
				c.V0 = a.ReadU32(c.S2 + 152U);
				if (c.V0 == 0U) goto L0;
			}
			c.S3 = c.S3 | 512U;
			L0:;
			c.V0 = a.ReadU32(c.S4);
			// A negative first word in the object (top bit set) adds bit 1024 to the mask.
			if ((Int32)c.V0 >= 0)
			{
				c.V1 = 2148401152U;
			}
			else
			{
				c.V1 = 2148401152U;
				c.S3 = c.S3 | 1024U;
			}
			// The area table is a run of 12-byte entries: word 0 is the area's bit, word 1 its
			// fixed size, and word 2 receives the area's offset in the record. A zero bit word
			// ends the table, and an empty table leaves the size at the header size.
			c.V0 = a.ReadU32(c.V1 - 32368U);
			if (c.V0 == 0U)
			{
				c.A3 = 2U;
			}
			else
			{
				c.A3 = 2U;
				c.A2 = 8U;
				c.A1 = 128U;
				c.A0 = c.V1 - 32368U;
				c.V0 = a.ReadU32(c.A0);
				c.V1 = c.S3 & c.V0;
				while (true)
				{
					Interrupts.Poll(c, m);
					// Each enabled entry takes the current size as its offset and adds its fixed
					// size plus a per-item part: bit 2 adds halfword +68 times 32, bit 8 adds
					// halfword +70 times 128, and bit 128 adds (byte +90 + byte +91) times 8.
					// Disabled entries get offset 0. Example: size 160 with fixed size 16 and bit
					// 2 with 3 items gives offset 160 and a new size of 160+16+96 = 272.
					if (c.V1 != 0U)
					{
						c.V0 = a.ReadU32(c.A0 + 4U);
						a.WriteU32(c.A0 + 8U, c.S0);
						if (c.V1 != c.A3)
						{
							c.S0 = c.S0 + c.V0;
						}
						else
						{
							c.S0 = c.S0 + c.V0;
							c.V0 = (uint)a.ReadU16(c.S2 + 68U);
							c.V0 = c.V0 << 5;
							c.S0 = c.S0 + c.V0;
						}
						if (c.V1 == c.A2)
						{
							c.V0 = (uint)a.ReadU16(c.S2 + 70U);
							c.V0 = c.V0 << 7;
							c.S0 = c.S0 + c.V0;
						}
						if (c.V1 == c.A1)
						{
							c.V1 = (uint)a.ReadU8(c.S2 + 90U);
							c.V0 = (uint)a.ReadU8(c.S2 + 91U);
							c.V0 = c.V0 + c.V1;
							c.V0 = c.V0 << 3;
							c.S0 = c.S0 + c.V0;
						}
					}
					else
					{
						a.WriteU32(c.A0 + 8U, 0U);
					}
					c.A0 = c.A0 + 12U;
					c.V0 = a.ReadU32(c.A0);
					if (c.V0 == 0U) break;
					c.V1 = c.S3 & c.V0;
				}
				c.V1 = c.S3 & c.V0;
			}
			// Allocates the total size through func_800A403C(size, 0). The result S1 is the
			// record, and func_8002348C is then given the record, 0 and the size.
			c.A0 = c.S0;
			c.A1 = 0U;
			c.RA = 2147755556U;
			func_800A403C(c, m);
			c.S1 = c.V0;
			c.A0 = c.S1;
			c.A1 = 0U;
			c.A2 = c.S0;
			c.RA = 2147755576U;
			func_8002348C(c, m);
			// Record +8 holds the descriptor and +12 the source object; the areas for bits 256 and
			// 1024 may replace these below. Byte +50 is copied from descriptor byte +10.
			a.WriteU32(c.S1 + 8U, c.S2);
			a.WriteU32(c.S1 + 12U, c.S4);
			c.V0 = (uint)a.ReadU8(c.S2 + 10U);
			a.WriteU8(c.S1 + 50U, (byte)c.V0);
			c.V0 = (uint)a.ReadU16(c.S2 + 8U);
			// Record +144 points at the extra area just past the 152-byte header, or holds 0 when
			// the descriptor's halfword +8 is zero.
			if (c.V0 == 0U)
			{
				c.V1 = 0U;
			}
			else
			{
				c.V1 = 0U;
				c.V1 = c.S1 + 152U;
			}
			a.WriteU32(c.S1 + 144U, c.V1);
			// Second pass over the same table: A1 is the record plus the offset stored in the
			// first pass, and the masked bit picks which record field gets that address. The
			// comparison ladder is a tree over the bit values 1 to 1024. Any other value,
			// including 0 for a disabled area, just steps to the next entry.
			c.V1 = 2148401152U;
			c.V0 = a.ReadU32(c.V1 - 32368U);
			if (c.V0 == 0U)
			{
				// S4 stays 4096 for the item setup under bit 2.
				c.S4 = 4096U;
			}
			else
			{
				c.S4 = 4096U;
				c.S0 = c.V1 - 32368U;
				do
				{
					Interrupts.Poll(c, m);
					c.V0 = a.ReadU32(c.S0 + 8U);
					c.V1 = a.ReadU32(c.S0);
					c.A1 = c.V0 + c.S1;
					c.V1 = c.S3 & c.V1;
					c.V0 = 32U;
					if (c.V1 == c.V0)
					{
						c.V0 = (uint)(c.V1 < 33U ? 1 : 0);
					}
					else
					{
						c.V0 = (uint)(c.V1 < 33U ? 1 : 0);
						if (c.V0 == 0U)
						{
							c.V0 = 4U;
						}
						else
						{
							c.V0 = 4U;
							if (c.V1 == c.V0)
							{
								c.V0 = (uint)(c.V1 < 5U ? 1 : 0);
								goto L3;
							}
							c.V0 = (uint)(c.V1 < 5U ? 1 : 0);
							if (c.V0 == 0U)
							{
								c.V0 = 1U;
							}
							else
							{
								c.V0 = 1U;
								if (c.V1 == c.V0)
								{
									c.V0 = 2U;
									goto L1;
								}
								c.V0 = 2U;
								if (c.V1 == c.V0)
								{
									c.A2 = c.A1 + 100U;
									goto L2;
								}
								c.A2 = c.A1 + 100U;
								c.S0 = c.S0 + 12U;
								goto L13;
							}
							c.V0 = 8U;
							if (c.V1 == c.V0)
							{
								c.V0 = 16U;
								goto L4;
							}
							c.V0 = 16U;
							if (c.V1 == c.V0) goto L5;
							c.S0 = c.S0 + 12U;
							goto L13;
						}
						c.V0 = 256U;
						if (c.V1 == c.V0)
						{
							c.V0 = (uint)(c.V1 < 257U ? 1 : 0);
							goto L8;
						}
						c.V0 = (uint)(c.V1 < 257U ? 1 : 0);
						if (c.V0 == 0U)
						{
							c.V0 = 64U;
						}
						else
						{
							c.V0 = 64U;
							if (c.V1 == c.V0)
							{
								c.V0 = 128U;
								goto L6;
							}
							c.V0 = 128U;
							if (c.V1 == c.V0)
							{
								c.V0 = c.A1 + 80U;
								goto L7;
							}
							c.V0 = c.A1 + 80U;
							c.S0 = c.S0 + 12U;
							goto L13;
						}
						c.V0 = 512U;
						if (c.V1 == c.V0)
						{
							c.V0 = 1024U;
							goto L9;
						}
						c.V0 = 1024U;
						if (c.V1 == c.V0)
						{
							c.A0 = c.A1;
							goto L10;
						}
						c.A0 = c.A1;
						c.S0 = c.S0 + 12U;
						goto L13;
						L1:;
						a.WriteU32(c.S1 + 112U, c.A1);
						goto L12;
						// Bit 2: record +116 gets the area. Each of the halfword +68 items, 32
						// bytes apiece starting 100 bytes into the area, is set to 4096 at +0, +8
						// and (as a halfword) +16, and to 0 at +4, +12, +20, +24 and +28. A zero
						// count skips the loop, and the count is reread on every pass.
						L2:;
						a.WriteU32(c.S1 + 116U, c.A1);
						c.V0 = (uint)a.ReadU16(c.S2 + 68U);
						if (c.V0 == 0U)
						{
							c.V1 = 0U;
							goto L12;
						}
						c.V1 = 0U;
						c.A0 = c.A1 + 128U;
						while (true)
						{
							Interrupts.Poll(c, m);
							c.V1 = c.V1 + 1U;
							a.WriteU32(c.A2, c.S4);
							a.WriteU32(c.A0 + 4294967272U, 0U);
							a.WriteU32(c.A0 + 4294967276U, c.S4);
							a.WriteU32(c.A0 + 4294967280U, 0U);
							a.WriteU16(c.A0 + 4294967284U, (UInt16)c.S4);
							a.WriteU32(c.A0 + 4294967288U, 0U);
							a.WriteU32(c.A0 + 4294967292U, 0U);
							a.WriteU32(c.A0, 0U);
							c.A0 = c.A0 + 32U;
							c.V0 = (uint)a.ReadU16(c.S2 + 68U);
							c.V0 = (uint)(c.V1 < c.V0 ? 1 : 0);
							if (c.V0 == 0U) break;
							c.A2 = c.A2 + 32U;
						}
						c.A2 = c.A2 + 32U;
						c.S0 = c.S0 + 12U;
						goto L13;
						L3:;
						a.WriteU32(c.S1 + 120U, c.A1);
						goto L12;
						// Bit 8: record +124 gets the area. Its word 0 points 60 bytes in, its
						// word 1 points halfword +70 times 32 bytes beyond that, and its halfword
						// +48 holds the same count. For example, count 2 at area X gives word 0 =
						// X+60 and word 1 = X+124.
						L4:;
						c.V0 = c.A1 + 60U;
						a.WriteU32(c.S1 + 124U, c.A1);
						a.WriteU32(c.A1, c.V0);
						c.A0 = a.ReadU32(c.S1 + 124U);
						c.V0 = (uint)a.ReadU16(c.S2 + 70U);
						c.V1 = a.ReadU32(c.A0);
						c.V0 = c.V0 << 5;
						c.V1 = c.V1 + c.V0;
						a.WriteU32(c.A0 + 4U, c.V1);
						c.V1 = a.ReadU32(c.S1 + 124U);
						c.V0 = (uint)a.ReadU16(c.S2 + 70U);
						a.WriteU16(c.V1 + 48U, (UInt16)c.V0);
						goto L12;
						L5:;
						a.WriteU32(c.S1 + 128U, c.A1);
						goto L12;
					}
					// Bit 32 reaches here by falling out of the ladder and is stored at record
					// +132.
					a.WriteU32(c.S1 + 132U, c.A1);
					goto L12;
					L6:;
					a.WriteU32(c.S1 + 136U, c.A1);
					goto L12;
					// Bit 128: record +140 gets the area. Area +72 points 80 bytes in, and area
					// +36 points descriptor byte +90 times 8 bytes beyond that.
					L7:;
					a.WriteU32(c.S1 + 140U, c.A1);
					a.WriteU32(c.A1 + 72U, c.V0);
					c.A0 = a.ReadU32(c.S1 + 140U);
					c.V0 = (uint)a.ReadU8(c.S2 + 90U);
					c.V1 = a.ReadU32(c.A0 + 72U);
					c.V0 = c.V0 << 3;
					c.V1 = c.V1 + c.V0;
					a.WriteU32(c.A0 + 36U, c.V1);
					goto L12;
					// Bit 256: record +8 is repointed from the descriptor to this area, and
					// func_800234C4 is called with the area, the descriptor and 188.
					L8:;
					a.WriteU32(c.S1 + 8U, c.A1);
					c.A0 = c.A1;
					c.A1 = c.S2;
					c.A2 = 188U;
					goto L11;
					// Bit 512: record +108 gets the area, whose five words are set to -1,
					// descriptor word +140, descriptor word +152, -1 and 0.
					L9:;
					c.A0 = 4294967295U;
					a.WriteU32(c.S1 + 108U, c.A1);
					a.WriteU32(c.A1, c.A0);
					c.V1 = a.ReadU32(c.S1 + 108U);
					c.V0 = a.ReadU32(c.S2 + 140U);
					a.WriteU32(c.V1 + 4U, c.V0);
					c.V1 = a.ReadU32(c.S1 + 108U);
					c.V0 = a.ReadU32(c.S2 + 152U);
					a.WriteU32(c.V1 + 8U, c.V0);
					c.V0 = a.ReadU32(c.S1 + 108U);
					a.WriteU32(c.V0 + 12U, c.A0);
					c.V0 = a.ReadU32(c.S1 + 108U);
					a.WriteU32(c.V0 + 16U, 0U);
					goto L12;
					// Bit 1024: record +12 is repointed from the source object to this area.
					// func_800234C4 then gets the area, a fixed address and 64 through the shared
					// call at L11.
					L10:;
					a.WriteU32(c.S1 + 12U, c.A1);
					c.A1 = 2148466688U;
					c.A1 = c.A1 - 5744U;
					c.A2 = 64U;
					L11:;
					c.RA = 2147756152U;
					func_800234C4(c, m);
					L12:;
					c.S0 = c.S0 + 12U;
					L13:;
					c.V0 = a.ReadU32(c.S0);
				} while (c.V0 != 0U);
			}
			c.V0 = c.S1;
			c.RA = a.ReadU32(c.SP + 36U);
			c.S4 = a.ReadU32(c.SP + 32U);
			c.S3 = a.ReadU32(c.SP + 28U);
			c.S2 = a.ReadU32(c.SP + 24U);
			c.S1 = a.ReadU32(c.SP + 20U);
			c.S0 = a.ReadU32(c.SP + 16U);
			c.SP = c.SP + 40U;
		}
		/// <summary>
		/// Links the record in A0 into one of two circular doubly linked lists, where each node
		/// keeps next at +0 and previous at +4. With A1 zero, it appends before the header 6164
		/// bytes below the fixed base, counts the node at GP+1344 and sets bit 2 of byte +51. With
		/// A1 nonzero, it counts at GP+1340, sets bit 1 and places the node by its byte +50 in the
		/// list whose header is 6012 bytes below the base.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_800428B0(CpuContext c, IMemory m)
		{
			PSMemory a = (PSMemory)m;
			if (c.A1 == 0U)
			{
				c.V1 = 2148466688U;
			}
			else
			{
				c.V1 = 2148466688U;
				c.V0 = a.ReadU32(c.GP + 1340U);
				c.V0 = c.V0 + 1U;
				a.WriteU32(c.GP + 1340U, c.V0);
				c.V0 = (uint)a.ReadU8(c.A0 + 51U);
				c.V0 = c.V0 | 1U;
				a.WriteU8(c.A0 + 51U, (byte)c.V0);
				c.V0 = c.V1 - 6012U;
				c.A1 = a.ReadU32(c.V0 + 4U);
				c.A2 = (uint)a.ReadU8(c.A0 + 50U);
				c.V0 = (uint)a.ReadU8(c.A1 + 50U);
				c.V1 = a.ReadU32(c.V1 - 6012U);
				c.V0 = (uint)(c.A2 < c.V0 ? 1 : 0);
				// If the node's byte +50 is not below the last node's, the node goes straight
				// after the last node. Otherwise two cursors move together, one back from the last
				// node and one forward from the first. The walk stops at the first backward node
				// whose byte +50 is at most the node's, inserting after it, or at the first such
				// forward node, inserting after that node's predecessor.
				if (c.V0 != 0U)
				{
					do
					{
						Interrupts.Poll(c, m);
						c.V0 = (uint)a.ReadU8(c.V1 + 50U);
						c.V0 = (uint)(c.A2 < c.V0 ? 1 : 0);
						if (c.V0 == 0U) goto L1;
						c.A1 = a.ReadU32(c.A1 + 4U);
						c.V0 = (uint)a.ReadU8(c.A1 + 50U);
						c.V1 = a.ReadU32(c.V1);
						c.V0 = (uint)(c.A2 < c.V0 ? 1 : 0);
					} while (c.V0 != 0U);
				}
				// Splices the node after A1: A1's old next gets the node as its previous, and the
				// node takes A1 as previous and A1's old next as next.
				L0:;
				Interrupts.Poll(c, m);
				c.V0 = a.ReadU32(c.A1);
				a.WriteU32(c.V0 + 4U, c.A0);
				c.V0 = a.ReadU32(c.A1);
				a.WriteU32(c.A0, c.V0);
				a.WriteU32(c.A1, c.A0);
				a.WriteU32(c.A0 + 4U, c.A1);
				return;
				L1:;
				c.A1 = a.ReadU32(c.V1 + 4U);
				goto L0;
			}
			// Tail append: the header's previous becomes the node, and the old last node's next
			// points to it.
			c.V0 = a.ReadU32(c.GP + 1344U);
			c.V0 = c.V0 + 1U;
			a.WriteU32(c.GP + 1344U, c.V0);
			c.V0 = (uint)a.ReadU8(c.A0 + 51U);
			c.V0 = c.V0 | 2U;
			a.WriteU8(c.A0 + 51U, (byte)c.V0);
			c.V0 = 2148466688U;
			c.V0 = c.V0 - 6164U;
			c.V1 = a.ReadU32(c.V0 + 4U);
			a.WriteU32(c.V1, c.A0);
			c.V1 = a.ReadU32(c.V0 + 4U);
			a.WriteU32(c.A0, c.V0);
			a.WriteU32(c.A0 + 4U, c.V1);
			a.WriteU32(c.V0 + 4U, c.A0);
		}
		/// <summary>
		/// Unlinks the node in A0 by joining its neighbours. Bits 1 and 2 of byte +51 pick which
		/// counter (GP+1340 or GP+1344) to decrement and which bit to clear, and bit 1 wins if both
		/// are set. The node's own +0 and +4 links are left as they were.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_800429A0(CpuContext c, IMemory m)
		{
			PSMemory a = (PSMemory)m;
			c.V1 = (uint)a.ReadU8(c.A0 + 51U);
			c.V0 = c.V1 & 1U;
			if (c.V0 == 0U)
			{
				c.V0 = c.V1 & 2U;
			}
			else
			{
				c.V0 = c.V1 & 2U;
				c.V0 = a.ReadU32(c.GP + 1352U);
				// If the cursor word at GP+1352 points at this node, it moves to the node's
				// previous so it does not keep pointing at an unlinked node.
				if (c.A0 == c.V0)
				{
					c.V0 = a.ReadU32(c.A0 + 4U);
					a.WriteU32(c.GP + 1352U, c.V0);
				}
				c.V0 = (uint)a.ReadU8(c.A0 + 51U);
				c.V0 = c.V0 & 254U;
				a.WriteU8(c.A0 + 51U, (byte)c.V0);
				c.V0 = a.ReadU32(c.GP + 1340U);
				c.V0 = c.V0 + 4294967295U;
				a.WriteU32(c.GP + 1340U, c.V0);
				goto L0;
			}
			if (c.V0 == 0U)
			{
				c.V0 = c.V1 & 253U;
			}
			else
			{
				c.V0 = c.V1 & 253U;
				a.WriteU8(c.A0 + 51U, (byte)c.V0);
				c.V0 = a.ReadU32(c.GP + 1344U);
				c.V0 = c.V0 + 4294967295U;
				a.WriteU32(c.GP + 1344U, c.V0);
			}
			// With neither bit set, the node is still unlinked, but no counter changes.
			L0:;
			c.V1 = a.ReadU32(c.A0);
			c.V0 = a.ReadU32(c.A0 + 4U);
			a.WriteU32(c.V1 + 4U, c.V0);
			c.V1 = a.ReadU32(c.A0 + 4U);
			c.V0 = a.ReadU32(c.A0);
			a.WriteU32(c.V1, c.V0);
		}
		/// <summary>
		/// Opens a 40-byte frame, saves S0–S3 and RA, and keeps the record in S1. It passes the
		/// record's child chain head (+60) to func_80042A58, which does the work and restores the
		/// frame. A1 carries the code through unchanged.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_80042A34(CpuContext c, IMemory m)
		{
			PSMemory a = (PSMemory)m;
			c.SP = c.SP - 40U;
			a.WriteU32(c.SP + 20U, c.S1);
			c.S1 = c.A0;
			a.WriteU32(c.SP + 32U, c.RA);
			a.WriteU32(c.SP + 28U, c.S3);
			a.WriteU32(c.SP + 24U, c.S2);
			a.WriteU32(c.SP + 16U, c.S0);
			c.A0 = a.ReadU32(c.S1 + 60U);
			func_80042A58(c, m);
		}
		/// <summary>
		/// Runs the same body as func_80042A58. It needs the frame and S1 from func_80042A34,
		/// because it restores and releases that frame without creating one.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_80042A54(CpuContext c, IMemory m)
		{
			PSMemory a = (PSMemory)m;
			if (c.A0 == 0U)
			{
				c.S3 = c.A1;
			}
			else
			{
				c.S3 = c.A1;
				c.V0 = a.ReadU32(c.S1 + 80U);
				c.V1 = 262144U;
				c.V0 = c.V0 & c.V1;
				if (c.V0 != 0U)
				{
					c.V0 = c.S3 << 16;
					goto L0;
				}
				c.V0 = c.S3 << 16;
				c.S2 = c.A1 << 16;
				while (true)
				{
					Interrupts.Poll(c, m);
					c.S0 = a.ReadU32(c.A0 + 4U);
					c.A1 = (UInt32)((Int32)c.S2 >> 16);
					c.RA = 2147756676U;
					func_80042A34(c, m);
					if (c.S0 == 0U) break;
					c.A0 = c.S0;
				}
				c.A0 = c.S0;
			}
			c.V0 = c.S3 << 16;
			L0:;
			c.V1 = (UInt32)((Int32)c.V0 >> 16);
			c.V0 = 4294967293U;
			if (c.V1 == c.V0)
			{
				a.WriteU8(c.S1 + 54U, (byte)c.S3);
			}
			else
			{
				a.WriteU8(c.S1 + 54U, (byte)c.S3);
				c.V0 = 4294967294U;
				if (c.V1 != c.V0) goto L1;
				c.A0 = c.S1;
				c.RA = 2147756724U;
				func_80047F60(c, m);
				c.A0 = 11U;
				c.A1 = 1U;
				c.RA = 2147756736U;
				func_80046D74(c, m);
				c.RA = 2147756744U;
				func_80047F98(c, m);
				goto L1;
			}
			c.V0 = a.ReadU32(c.S1 + 76U);
			c.V0 = c.V0 & 32U;
			if (c.V0 != 0U)
			{
				c.V1 = 4026466304U;
			}
			else
			{
				c.V1 = 4026466304U;
				c.V0 = a.ReadU32(c.S1 + 84U);
				c.V1 = c.V1 | 65535U;
				c.V0 = c.V0 & c.V1;
				a.WriteU32(c.S1 + 84U, c.V0);
			}
			c.V0 = a.ReadU32(c.S1 + 84U);
			c.V1 = 268435456U;
			c.V0 = c.V0 & c.V1;
			if (c.V0 == 0U)
			{
				c.A0 = c.S1;
				c.RA = 2147756816U;
				func_80042BC4(c, m);
			}
			c.V0 = a.ReadU32(c.S1 + 80U);
			c.V1 = 262144U;
			c.V0 = c.V0 & c.V1;
			if (c.V0 != 0U)
			{
				c.A0 = c.S1;
				c.RA = 2147756844U;
				func_8004759C(c, m);
			}
			else
			{
				c.A0 = c.S1;
				c.RA = 2147756860U;
				func_800429A0(c, m);
			}
			c.V0 = (uint)a.ReadU8(c.S1 + 52U);
			c.V0 = c.V0 & 32U;
			if (c.V0 != 0U)
			{
				c.A0 = c.S1;
				c.RA = 2147756888U;
				func_80069C10(c, m);
			}
			c.A0 = a.ReadU32(c.S1 + 64U);
			c.S0 = 4294967295U;
			if (c.A0 != c.S0)
			{
				c.A1 = 1U;
				c.RA = 2147756912U;
				func_8006820C(c, m);
				a.WriteU32(c.S1 + 64U, c.S0);
			}
			c.A0 = c.S1;
			c.RA = 2147756924U;
			func_80047F60(c, m);
			c.A0 = 0U;
			c.RA = 2147756932U;
			func_80047064(c, m);
			c.RA = 2147756940U;
			func_80047F98(c, m);
			c.V1 = a.ReadU32(c.GP + 1348U);
			a.WriteU32(c.GP + 1348U, c.S1);
			c.V0 = (uint)a.ReadU8(c.S1 + 51U);
			c.V0 = c.V0 | 4U;
			a.WriteU32(c.S1 + 4U, c.V1);
			a.WriteU8(c.S1 + 51U, (byte)c.V0);
			L1:;
			c.RA = a.ReadU32(c.SP + 32U);
			c.S3 = a.ReadU32(c.SP + 28U);
			c.S2 = a.ReadU32(c.SP + 24U);
			c.S1 = a.ReadU32(c.SP + 20U);
			c.S0 = a.ReadU32(c.SP + 16U);
			c.SP = c.SP + 40U;
		}
		/// <summary>
		/// Applies the code in the low 16 bits of A1 to the record in S1. Unless bit 18 (262144) of
		/// word +80 is set, each child in the chain linked through +4 is first handled by a nested
		/// func_80042A34 call with the same code. The code's low byte is always stored at byte +54.
		/// Code -2 calls func_80046D74(11, 1) between func_80047F60 and func_80047F98, code -3 runs
		/// the teardown below, and any other code stops here.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_80042A58(CpuContext c, IMemory m)
		{
			PSMemory a = (PSMemory)m;
			if (c.A0 == 0U)
			{
				c.S3 = c.A1;
			}
			else
			{
				c.S3 = c.A1;
				c.V0 = a.ReadU32(c.S1 + 80U);
				c.V1 = 262144U;
				c.V0 = c.V0 & c.V1;
				if (c.V0 != 0U)
				{
					c.V0 = c.S3 << 16;
					goto L0;
				}
				c.V0 = c.S3 << 16;
				c.S2 = c.A1 << 16;
				while (true)
				{
					Interrupts.Poll(c, m);
					// The next child is read before the call, because the nested teardown pushes
					// the child onto the GP+1348 list and overwrites its +4 word.
					c.S0 = a.ReadU32(c.A0 + 4U);
					c.A1 = (UInt32)((Int32)c.S2 >> 16);
					c.RA = 2147756676U;
					func_80042A34(c, m);
					if (c.S0 == 0U) break;
					c.A0 = c.S0;
				}
				c.A0 = c.S0;
			}
			c.V0 = c.S3 << 16;
			L0:;
			// Shifting left 16 and then arithmetic right 16 sign-extends the code, so a halfword
			// of 65533 compares equal to -3 (4294967293).
			c.V1 = (UInt32)((Int32)c.V0 >> 16);
			c.V0 = 4294967293U;
			if (c.V1 == c.V0)
			{
				a.WriteU8(c.S1 + 54U, (byte)c.S3);
			}
			else
			{
				a.WriteU8(c.S1 + 54U, (byte)c.S3);
				c.V0 = 4294967294U;
				if (c.V1 != c.V0) goto L1;
				c.A0 = c.S1;
				c.RA = 2147756724U;
				func_80047F60(c, m);
				c.A0 = 11U;
				c.A1 = 1U;
				c.RA = 2147756736U;
				func_80046D74(c, m);
				c.RA = 2147756744U;
				func_80047F98(c, m);
				goto L1;
			}
			// Teardown: unless bit 5 (value 32) of word +76 is set, the mask 0xF000FFFF clears
			// bits 16 to 27 of word +84. If bit 28 of word +84 is then clear, func_80042BC4 runs
			// the descriptor's routine.
			c.V0 = a.ReadU32(c.S1 + 76U);
			c.V0 = c.V0 & 32U;
			if (c.V0 != 0U)
			{
				c.V1 = 4026466304U;
			}
			else
			{
				c.V1 = 4026466304U;
				c.V0 = a.ReadU32(c.S1 + 84U);
				c.V1 = c.V1 | 65535U;
				c.V0 = c.V0 & c.V1;
				a.WriteU32(c.S1 + 84U, c.V0);
			}
			c.V0 = a.ReadU32(c.S1 + 84U);
			c.V1 = 268435456U;
			c.V0 = c.V0 & c.V1;
			if (c.V0 == 0U)
			{
				c.A0 = c.S1;
				c.RA = 2147756816U;
				func_80042BC4(c, m);
			}
			// Bit 18 of word +80 sends the record to func_8004759C; otherwise func_800429A0
			// unlinks it from its list.
			c.V0 = a.ReadU32(c.S1 + 80U);
			c.V1 = 262144U;
			c.V0 = c.V0 & c.V1;
			if (c.V0 != 0U)
			{
				c.A0 = c.S1;
				c.RA = 2147756844U;
				func_8004759C(c, m);
			}
			else
			{
				c.A0 = c.S1;
				c.RA = 2147756860U;
				func_800429A0(c, m);
			}
			c.V0 = (uint)a.ReadU8(c.S1 + 52U);
			c.V0 = c.V0 & 32U;
			if (c.V0 != 0U)
			{
				c.A0 = c.S1;
				c.RA = 2147756888U;
				func_80069C10(c, m);
			}
			// A word +64 other than -1 is passed with 1 to func_8006820C and then reset to -1, so
			// a later teardown does not pass it again.
			c.A0 = a.ReadU32(c.S1 + 64U);
			c.S0 = 4294967295U;
			if (c.A0 != c.S0)
			{
				c.A1 = 1U;
				c.RA = 2147756912U;
				func_8006820C(c, m);
				a.WriteU32(c.S1 + 64U, c.S0);
			}
			c.A0 = c.S1;
			c.RA = 2147756924U;
			func_80047F60(c, m);
			c.A0 = 0U;
			c.RA = 2147756932U;
			func_80047064(c, m);
			c.RA = 2147756940U;
			func_80047F98(c, m);
			// The record is pushed onto the singly linked list headed at GP+1348, using +4 as the
			// link, and the value-4 bit of byte +51 marks it as being there.
			c.V1 = a.ReadU32(c.GP + 1348U);
			a.WriteU32(c.GP + 1348U, c.S1);
			c.V0 = (uint)a.ReadU8(c.S1 + 51U);
			c.V0 = c.V0 | 4U;
			a.WriteU32(c.S1 + 4U, c.V1);
			a.WriteU8(c.S1 + 51U, (byte)c.V0);
			L1:;
			c.RA = a.ReadU32(c.SP + 32U);
			c.S3 = a.ReadU32(c.SP + 28U);
			c.S2 = a.ReadU32(c.SP + 24U);
			c.S1 = a.ReadU32(c.SP + 20U);
			c.S0 = a.ReadU32(c.SP + 16U);
			c.SP = c.SP + 40U;
		}
		/// <summary>
		/// Unless bit 0 of word +80 is set, this loads the routine pointer at +168 of the structure
		/// that the record's word +8 points to. If that pointer is nonzero, it is called through
		/// the dispatcher. Both steps happen between calls to func_80047F60 and func_80047F98, and
		/// A0 still holds the record when func_80047F60 is entered.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_80042BC4(CpuContext c, IMemory m)
		{
			PSMemory a = (PSMemory)m;
			c.SP = c.SP - 24U;
			a.WriteU32(c.SP + 16U, c.S0);
			c.S0 = c.A0;
			a.WriteU32(c.SP + 20U, c.RA);
			c.V0 = a.ReadU32(c.S0 + 80U);
			c.V0 = c.V0 & 1U;
			if (c.V0 == 0U)
			{
				c.RA = 2147757040U;
				func_80047F60(c, m);
				c.V0 = a.ReadU32(c.S0 + 8U);
				c.V0 = a.ReadU32(c.V0 + 168U);
				if (c.V0 != 0U)
				{
					c.RA = 2147757072U;
					Dispatcher.Call(c, m, c.V0);
				}
				c.RA = 2147757080U;
				func_80047F98(c, m);
			}
			c.RA = a.ReadU32(c.SP + 20U);
			c.S0 = a.ReadU32(c.SP + 16U);
			c.SP = c.SP + 24U;
		}
	}
}
