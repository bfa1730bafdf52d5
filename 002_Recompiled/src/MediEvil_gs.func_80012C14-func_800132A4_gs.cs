/*
 * These routines work on eight slots, each with its own row in parallel tables: bounds, an entry
 * count, a 400-byte buffer of 8-byte pointer records, a 400-byte snapshot and a flag.
 * func_80012C14 fills the slots by finding each slot's record, storing a box around it and asking
 * func_8005B078 for the objects it holds. It then snapshots six bytes of each object.
 * func_80012E08_gs and func_80012EB8 write those snapshots back. func_80012EB8 also tests one
 * object's position against every box, shifts the second halfword of nearby objects by an amount
 * that shrinks with squared distance, and sets or clears two flag bits to match. All state passes
 * through CpuContext registers and guest memory reached through PSMemory.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;
public static partial class MediEvil_gs {
	/// <summary>
	/// Saves RA and S0–S5 in a 72-byte frame and calls func_80046D74 with A0=A1=1. It then runs
	/// eight passes: S1 walks a halfword id table from S5 in steps of 2 until S5+16, S0 steps the
	/// 4-byte bound tables, and S2/S3 step the 400-byte per-slot buffers.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static unsafe void func_80012C14(CpuContext c, IMemory m) {
		PSMemory p = (PSMemory)m;
		c.SP -= 72;
		c.A0 = c.A1 = 1;
		p.WriteU32(c.SP + 64, c.RA);
		p.WriteU32(c.SP + 60, c.S5);
		p.WriteU32(c.SP + 56, c.S4);
		p.WriteU32(c.SP + 52, c.S3);
		p.WriteU32(c.SP + 48, c.S2);
		p.WriteU32(c.SP + 44, c.S1);
		p.WriteU32(c.SP + 40, c.S0);
		c.RA = 0x80012C40;
		MediEvil_game.func_80046D74(c, m);
		c.S0 = 0;
		c.S3 = c.S0;
		c.V0 = 0x80010000;
		c.S4 = unchecked(c.V0 + 0x78F0);
		c.S2 = c.S4;
		c.V0 = 0x80010000;
		c.S5 = unchecked(c.V0 + 0x717C);
		c.S1 = c.S5;
		while (true) {
			Interrupts.Poll(c, m);
			c.V0 = 0x800F0000;
			c.V0 = p.ReadU32(c.V0 - 0x1184);
			// The record list is reached through two pointer loads: a u16 count at +8 and the
			// address of 44-byte records at +12.
			c.V0 = p.ReadU32(c.V0 + 0x50);
			c.V1 = p.ReadU16(c.V0 + 8);
			c.A2 = p.ReadU32(c.V0 + 12);
			// Scans records while the count is positive and stops at the first one whose u16 at
			// +18 equals this slot's id, leaving A2 on it.
			if ((int)(c.V1) > 0) {
				c.A0 = p.ReadU16(c.S1);
				while (true) {
					Interrupts.Poll(c, m);
					c.V0 = p.ReadU16(c.A2 + 18);
					if (c.A0 == c.V0) {
						c.V1 = unchecked(c.V1 - 1);
						break;
					}
					c.V1 = unchecked(c.V1 - 1);
					if ((int)(c.V1) <= 0) {
						c.A2 = unchecked(c.A2 + 44);
						break;
					}
					c.A2 = unchecked(c.A2 + 44);
				}
			}
			// The five stores build a box from the found record: with u32@20 = 1000 and u16@34 =
			// 200, the rows at -0x7A70 and -0x7A50 get 800 and 1200. The row at -0x7A30 gets
			// u32@24 + u16@36, and the rows at -0x7A10/-0x79F0 get u32@28 minus and plus u16@38.
			c.A0 = 0x42;
			c.V1 = 0x80020000;
			c.V1 = unchecked(c.V1 - 0x7A70);
			c.A1 = p.ReadU16(c.A2 + 34);
			c.V0 = p.ReadU32(c.A2 + 20);
			c.V1 = unchecked(c.S0 + c.V1);
			c.V0 = unchecked(c.V0 - c.A1);
			p.WriteU32(c.V1, c.V0);
			c.V1 = 0x80020000;
			c.V1 = unchecked(c.V1 - 0x7A50);
			c.A1 = p.ReadU16(c.A2 + 34);
			c.V0 = p.ReadU32(c.A2 + 20);
			c.V1 = unchecked(c.S0 + c.V1);
			c.V0 = unchecked(c.V0 + c.A1);
			p.WriteU32(c.V1, c.V0);
			c.V1 = 0x80020000;
			c.V1 = unchecked(c.V1 - 0x7A30);
			c.A1 = p.ReadU16(c.A2 + 36);
			c.V0 = p.ReadU32(c.A2 + 24);
			c.V1 = unchecked(c.S0 + c.V1);
			c.V0 = unchecked(c.V0 + c.A1);
			p.WriteU32(c.V1, c.V0);
			c.V1 = 0x80020000;
			c.V1 = unchecked(c.V1 - 0x7A10);
			c.A1 = p.ReadU16(c.A2 + 38);
			c.V0 = p.ReadU32(c.A2 + 28);
			c.V1 = unchecked(c.S0 + c.V1);
			c.V0 = unchecked(c.V0 - c.A1);
			p.WriteU32(c.V1, c.V0);
			c.V1 = 0x80020000;
			c.V1 = unchecked(c.V1 - 0x79F0);
			c.A1 = p.ReadU16(c.A2 + 38);
			c.V0 = p.ReadU32(c.A2 + 28);
			c.V1 = unchecked(c.S0 + c.V1);
			c.V0 = unchecked(c.V0 + c.A1);
			c.A1 = 0;
			p.WriteU32(c.V1, c.V0);
			// 0x32 is 50, the number of 8-byte records that fit the 400-byte buffer passed at
			// SP+28 for this slot.
			c.V0 = 0x32;
			c.A2 = p.ReadU16(c.S1);
			c.A3 = c.A1;
			p.WriteU32(c.SP + 16, 0);
			p.WriteU32(c.SP + 20, 0);
			p.WriteU32(c.SP + 24, 0);
			p.WriteU32(c.SP + 28, c.S2);
			p.WriteU32(c.SP + 32, c.V0);
			c.RA = 0x80012D58;
			MediEvil_game.func_8005B078(c, m);
			c.A2 = 0;
			c.V1 = 0x80020000;
			c.V1 = unchecked(c.V1 - 0x7A90);
			c.V1 = unchecked(c.S0 + c.V1);
			// The upper halfword of the result, sign-shifted, is stored as the slot's count before
			// it is tested, so a zero count is still recorded.
			c.V0 = (uint)((int)(c.V0) >> 16);
			p.WriteU32(c.V1, c.V0);
			if (c.V0 != 0) {
				c.V0 = 0x80020000;
				c.T0 = unchecked(c.V0 - 0x79B0);
				c.T1 = unchecked(c.T0 + 4);
				c.A3 = c.V1;
				c.A1 = c.S3;
				// For each of the count records, follows the pointer in the buffer and copies the
				// u32 at the object and its u16 at +4 into the snapshot row at -0x79B0, at the
				// same offset within the slot.
				while (true) {
					Interrupts.Poll(c, m);
					c.A0 = unchecked(c.A1 + c.S4);
					c.V0 = p.ReadU32(c.A0);
					c.V1 = p.ReadU32(c.V0);
					c.V0 = unchecked(c.A1 + c.T0);
					p.WriteU32(c.V0, c.V1);
					c.V0 = p.ReadU32(c.A0);
					c.A2 = unchecked(c.A2 + 1);
					c.V0 = p.ReadU16(c.V0 + 4);
					c.V1 = unchecked(c.A1 + c.T1);
					p.WriteU16(c.V1, (ushort)c.V0);
					c.V0 = p.ReadU32(c.A3);
					c.V0 = (c.A2 < c.V0) ? 1u : 0;
					if (c.V0 == 0)
						break;
					c.A1 = unchecked(c.A1 + 8);
				}
				c.A1 = unchecked(c.A1 + 8);
			}
			c.S0 = unchecked(c.S0 + 4);
			c.S3 = unchecked(c.S3 + 400);
			c.S1 = unchecked(c.S1 + 2);
			c.V0 = unchecked(c.S5 + 16);
			c.V0 = ((int)(c.S1) < (int)(c.V0)) ? 1u : 0;
			if (c.V0 == 0)
				break;
			c.S2 = unchecked(c.S2 + 400);
		}
		c.S2 = unchecked(c.S2 + 400);
		c.RA = p.ReadU32(c.SP + 64);
		c.S5 = p.ReadU32(c.SP + 60);
		c.S4 = p.ReadU32(c.SP + 56);
		c.S3 = p.ReadU32(c.SP + 52);
		c.S2 = p.ReadU32(c.SP + 48);
		c.S1 = p.ReadU32(c.SP + 44);
		c.S0 = p.ReadU32(c.SP + 40);
		c.SP = unchecked(c.SP + 72);
	}
	/// <summary>
	/// Writes each slot's snapshot back into its objects: the u32 goes to the object start and the
	/// halfword from snapshot+4 goes to object+4. Slots with a zero count are skipped, and all
	/// eight slots are visited.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static unsafe void func_80012E08_gs(CpuContext c, IMemory m) {
		PSMemory p = (PSMemory)m;
		c.A3 = 0;
		c.V0 = 0x80010000;
		c.T5 = unchecked(c.V0 + 0x78F0);
		c.V0 = 0x80020000;
		c.T4 = unchecked(c.V0 - 0x79B0);
		c.T2 = c.A3;
		c.V0 = 0x80020000;
		c.T1 = unchecked(c.V0 - 0x7A90);
		while (true) {
			Interrupts.Poll(c, m);
			c.A2 = 0;
			c.V0 = p.ReadU32(c.T1);
			c.V1 = unchecked(c.A3 << 2);
			if (c.V0 != 0) {
				c.V0 = 0x80020000;
				c.T3 = unchecked(c.V0 - 0x79AC);
				c.V0 = 0x80020000;
				c.V0 = unchecked(c.V0 - 0x7A90);
				c.T0 = unchecked(c.V1 + c.V0);
				c.A1 = c.T2;
				while (true) {
					Interrupts.Poll(c, m);
					c.A0 = unchecked(c.A1 + c.T5);
					c.V0 = unchecked(c.A1 + c.T4);
					c.V1 = p.ReadU32(c.A0);
					c.V0 = p.ReadU32(c.V0);
					p.WriteU32(c.V1, c.V0);
					c.V0 = unchecked(c.A1 + c.T3);
					c.V1 = p.ReadU32(c.A0);
					c.V0 = p.ReadU16(c.V0);
					c.A2 = unchecked(c.A2 + 1);
					p.WriteU16(c.V1 + 4, (ushort)c.V0);
					c.V0 = p.ReadU32(c.T0);
					c.V0 = (c.A2 < c.V0) ? 1u : 0;
					if (c.V0 == 0)
						break;
					c.A1 = unchecked(c.A1 + 8);
				}
				c.A1 = unchecked(c.A1 + 8);
			}
			c.T2 = unchecked(c.T2 + 400);
			c.A3 = unchecked(c.A3 + 1);
			c.V0 = ((int)(c.A3) < 0x8) ? 1u : 0;
			if (c.V0 == 0)
				break;
			c.T1 = unchecked(c.T1 + 4);
		}
		c.T1 = unchecked(c.T1 + 4);
	}
	/// <summary>
	/// Enters the restore loop partway, so T1 (count address), A3 (slot index), T2 (slot offset),
	/// T4 and T5 must already hold the values func_80012E08_gs sets. A zero count continues at
	/// 0x80012E94; otherwise it copies every record and continues at 0x80012E90.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static unsafe void func_80012E28_gs(CpuContext c, IMemory m) {
		PSMemory p = (PSMemory)m;
		c.A2 = 0;
		c.V0 = p.ReadU32(c.T1);
		c.V1 = unchecked(c.A3 << 2);
		if (c.V0 == 0) {
			Dispatcher.Call(c, m, 0x80012E94);
			return;
		}
		c.V0 = 0x80020000;
		c.T3 = unchecked(c.V0 - 0x79AC);
		c.V0 = 0x80020000;
		c.V0 = unchecked(c.V0 - 0x7A90);
		c.T0 = unchecked(c.V1 + c.V0);
		// A do-while is used because a nonzero count has just been checked, so the body runs at
		// least once.
		c.A1 = c.T2;
		do {
			Interrupts.Poll(c, m);
			c.A0 = unchecked(c.A1 + c.T5);
			c.V0 = unchecked(c.A1 + c.T4);
			c.V1 = p.ReadU32(c.A0);
			c.V0 = p.ReadU32(c.V0);
			p.WriteU32(c.V1, c.V0);
			c.V0 = unchecked(c.A1 + c.T3);
			c.V1 = p.ReadU32(c.A0);
			c.V0 = p.ReadU16(c.V0);
			c.A2 = unchecked(c.A2 + 1);
			p.WriteU16(c.V1 + 4, (ushort)c.V0);
			c.V0 = p.ReadU32(c.T0);
			c.V0 = (c.A2 < c.V0) ? 1u : 0;
		} while (c.V0 != 0);
		Dispatcher.Call(c, m, 0x80012E90);
	}
	/// <summary>
	/// Finishes one restore slot after its records are copied. It advances to the next slot and
	/// dispatches back to 0x80012E28 while the slot index is below 8, so each further slot adds one
	/// nested dispatch.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static unsafe void func_80012E90_gs(CpuContext c, IMemory m) {
		c.A1 = unchecked(c.A1 + 8);
		c.T2 = unchecked(c.T2 + 400);
		c.A3 = unchecked(c.A3 + 1);
		c.V0 = ((int)(c.A3) < 0x8) ? 1u : 0;
		if (c.V0 != 0) {
			c.T1 = unchecked(c.T1 + 4);
			Dispatcher.Call(c, m, 0x80012E28);
			return;
		}
		c.T1 = unchecked(c.T1 + 4);
	}
	/// <summary>
	/// Same slot advance as 0x80012E90 for a slot with a zero count, without stepping the record
	/// offset A1.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static unsafe void func_80012E94_gs(CpuContext c, IMemory m) {
		c.T2 = unchecked(c.T2 + 400);
		c.A3 = unchecked(c.A3 + 1);
		c.V0 = ((int)(c.A3) < 0x8) ? 1u : 0;
		if (c.V0 != 0) {
			c.T1 = unchecked(c.T1 + 4);
			Dispatcher.Call(c, m, 0x80012E28);
			return;
		}
		c.T1 = unchecked(c.T1 + 4);
	}
	/// <summary>
	/// Has no body; calling it changes neither registers nor memory.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static unsafe void func_80012EB0(CpuContext c, IMemory m) {
	}
	/// <summary>
	/// The first loop restores snapshots only for slots whose flag at -0x79D0 equals 1, copying
	/// them as three halfwords at offsets 0, 2 and 4. The second loop clears every flag and
	/// re-tests the object found through the word at 0x800F0000-0x24C4, offset 0x530, against each
	/// box.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static unsafe void func_80012EB8(CpuContext c, IMemory m) {
		PSMemory p = (PSMemory)m;
		c.SP -= 32;
		c.T4 = 0;
		c.T7 = 1;
		c.V0 = 0x80010000;
		c.T6 = unchecked(c.V0 + 0x78F0);
		c.V0 = 0x80020000;
		c.T5 = unchecked(c.V0 - 0x79B0);
		c.T3 = c.T4;
		c.V0 = 0x80020000;
		c.T2 = unchecked(c.V0 - 0x7A90);
		c.V0 = 0x80020000;
		c.T1 = unchecked(c.V0 - 0x79D0);
		p.WriteU32(c.SP + 24, c.S6);
		p.WriteU32(c.SP + 20, c.S5);
		p.WriteU32(c.SP + 16, c.S4);
		p.WriteU32(c.SP + 12, c.S3);
		p.WriteU32(c.SP + 8, c.S2);
		p.WriteU32(c.SP + 4, c.S1);
		p.WriteU32(c.SP, c.S0);
		while (true) {
			Interrupts.Poll(c, m);
			c.V0 = p.ReadU32(c.T1);
			c.V1 = unchecked(c.T4 << 2);
			if (c.V0 == c.T7) {
				c.V0 = p.ReadU32(c.T2);
				c.A3 = 0;
				if (c.V0 != 0) {
					c.V0 = 0x80020000;
					c.V0 = unchecked(c.V0 - 0x7A90);
					c.T0 = unchecked(c.V1 + c.V0);
					c.A2 = c.T3;
					while (true) {
						Interrupts.Poll(c, m);
						c.A0 = unchecked(c.A2 + c.T6);
						c.A1 = unchecked(c.A2 + c.T5);
						c.V1 = p.ReadU32(c.A0);
						c.V0 = p.ReadU16(c.A1);
						p.WriteU16(c.V1, (ushort)c.V0);
						c.V1 = p.ReadU32(c.A0);
						c.V0 = p.ReadU16(c.A1 + 2);
						p.WriteU16(c.V1 + 2, (ushort)c.V0);
						c.V1 = p.ReadU32(c.A0);
						c.V0 = p.ReadU16(c.A1 + 4);
						p.WriteU16(c.V1 + 4, (ushort)c.V0);
						c.V0 = p.ReadU32(c.T0);
						c.A3 = unchecked(c.A3 + 1);
						c.V0 = (c.A3 < c.V0) ? 1u : 0;
						if (c.V0 == 0)
							break;
						c.A2 = unchecked(c.A2 + 8);
					}
					c.A2 = unchecked(c.A2 + 8);
				}
			}
			c.T3 = unchecked(c.T3 + 400);
			c.T2 = unchecked(c.T2 + 4);
			c.T4 = unchecked(c.T4 + 1);
			c.V0 = ((int)(c.T4) < 0x8) ? 1u : 0;
			if (c.V0 == 0)
				break;
			c.T1 = unchecked(c.T1 + 4);
		}
		c.T1 = unchecked(c.T1 + 4);
		c.S4 = c.T4 = 0;
		c.V0 = 0x800F0000;
		c.S3 = p.ReadU32(c.V0 - 0x24C4);
		c.V0 = 0x80010000;
		c.S5 = unchecked(c.V0 + 0x78F0);
		c.V0 = 0x80020000;
		c.T6 = unchecked(c.V0 - 0x79D0);
		c.T5 = c.S4;
		c.S1 = c.S4;
		c.V0 = 0x80020000;
		c.S0 = unchecked(c.V0 - 0x7A30);
		c.V0 = 0x80020000;
		c.T9 = unchecked(c.V0 - 0x7A50);
		c.V0 = 0x80020000;
		c.T8 = unchecked(c.V0 - 0x7A70);
		// The object is inside a slot when bound A < (+36) < bound B, (+40) < bound C + 0x100, and
		// bound D < (+44) < bound E. S4 records that any slot matched.
		while (true) {
			Interrupts.Poll(c, m);
			p.WriteU32(c.T6, 0);
			c.A0 = p.ReadU32(c.S3 + 0x530);
			c.V0 = p.ReadU32(c.T8);
			c.V1 = p.ReadU32(c.A0 + 36);
			c.V0 = ((int)(c.V0) < (int)(c.V1)) ? 1u : 0;
			if (c.V0 != 0) {
				c.V0 = p.ReadU32(c.T9);
				c.V0 = ((int)(c.V1) < (int)(c.V0)) ? 1u : 0;
				if (c.V0 != 0) {
					c.A2 = p.ReadU32(c.S0);
					c.A1 = p.ReadU32(c.A0 + 40);
					c.V0 = unchecked(c.A2 + 0x100);
					c.V0 = ((int)(c.A1) < (int)(c.V0)) ? 1u : 0;
					if (c.V0 == 0) {
						c.V0 = 0x80020000;
					} else {
						c.V0 = 0x80020000;
						c.V0 = unchecked(c.V0 - 0x7A10);
						c.V0 = unchecked(c.T5 + c.V0);
						c.V1 = p.ReadU32(c.A0 + 44);
						c.V0 = p.ReadU32(c.V0);
						c.V0 = ((int)(c.V0) < (int)(c.V1)) ? 1u : 0;
						if (c.V0 == 0) {
							c.V0 = 0x80020000;
						} else {
							c.V0 = 0x80020000;
							c.V0 = unchecked(c.V0 - 0x79F0);
							c.V0 = unchecked(c.T5 + c.V0);
							c.V0 = p.ReadU32(c.V0);
							c.V0 = ((int)(c.V1) < (int)(c.V0)) ? 1u : 0;
							if (c.V0 == 0) {
								c.V0 = unchecked(c.A1 + 0x80);
							} else {
								// The adjustment runs only when bound C is also below (+40) +
								// 0x80. That upper check has already passed, so +40 lies strictly
								// between C - 0x80 and C + 0x100.
								c.V0 = unchecked(c.A1 + 0x80);
								c.V0 = ((int)(c.A2) < (int)(c.V0)) ? 1u : 0;
								c.S4 = 1;
								if (c.V0 != 0) {
									c.V0 = 0x80020000;
									c.V0 = unchecked(c.V0 - 0x7A90);
									c.V1 = unchecked(c.T5 + c.V0);
									c.V0 = p.ReadU32(c.V1);
									c.A3 = 0;
									if (c.V0 != 0) {
										c.V0 = 0x80020000;
										c.S2 = unchecked(c.V0 - 0x79B0);
										c.T7 = c.V1;
										c.T3 = c.S1;
										while (true) {
											Interrupts.Poll(c, m);
											c.V0 = unchecked(c.T3 + c.S2);
											// The new second halfword always starts from the
											// snapshot, so the shift does not build up over
											// repeated calls; the flag set below makes the next
											// call restore it first.
											c.T2 = (uint)(short)p.ReadU16(c.V0 + 2);
											c.V0 = unchecked(c.T3 + c.S5);
											c.T0 = p.ReadU32(c.V0);
											c.A0 = p.ReadU32(c.S3 + 0x530);
											c.V0 = (uint)(short)p.ReadU16(c.T0 + 2);
											c.V1 = p.ReadU32(c.A0 + 40);
											// Example: (+40) = 500 and object halfword 400 give T1
											// = 500 - 208 = 292, so A1 = 146, clamped to 0x80 =
											// 128.
											c.V0 = unchecked(c.V0 - 0xC0);
											c.T1 = unchecked(c.V1 - c.V0);
											c.A1 = (uint)((int)(c.T1) >> 1);
											c.V0 = ((int)(c.A1) < 0x81) ? 1u : 0;
											if (c.V0 == 0)
												c.A1 = 0x80;
											c.V0 = (uint)(short)p.ReadU16(c.T0);
											c.V1 = p.ReadU32(c.A0 + 36);
											c.V0 = unchecked(c.V0 - c.V1);
											long dxSquared = (long)(int)(c.V0) * (int)(c.V0);
											c.LO = (uint)dxSquared;
											c.HI = (uint)(dxSquared >> 32);
											c.V0 = (uint)(short)p.ReadU16(c.T0 + 4);
											c.V1 = p.ReadU32(c.A0 + 44);
											c.A2 = c.LO;
											c.V0 = unchecked(c.V0 - c.V1);
											long dzSquared = (long)(int)(c.V0) * (int)(c.V0);
											c.LO = (uint)dzSquared;
											c.HI = (uint)(dzSquared >> 32);
											c.V1 = c.LO;
											// The falloff is (dx² + dz²) >> 9, keeping only the
											// low 32 bits of each product. dx = 30, dz = 40 gives
											// 2500 >> 9 = 4, so the halfword rises by 124. dx = dz
											// = 300 gives 351, which exceeds 128, so the snapshot
											// value is written back unchanged.
											c.V0 = unchecked(c.A2 + c.V1);
											c.A0 = (uint)((int)(c.V0) >> 9);
											c.V0 = unchecked(c.A1 - c.A0);
											c.V1 = (uint)((int)(c.T1) >> 1);
											if ((int)(c.V0) >= 0) {
												c.V0 = ((int)(c.V1) < 0x81) ? 1u : 0;
												if (c.V0 != 0) {
													c.V0 = unchecked(c.V1 - c.A0);
												} else {
													c.V1 = 0x80;
													c.V0 = unchecked(c.V1 - c.A0);
												}
												c.T2 = unchecked(c.T2 + c.V0);
											}
											p.WriteU16(c.T0 + 2, (ushort)c.T2);
											c.V0 = p.ReadU32(c.T7);
											c.A3 = unchecked(c.A3 + 1);
											c.V0 = (c.A3 < c.V0) ? 1u : 0;
											if (c.V0 == 0)
												break;
											c.T3 = unchecked(c.T3 + 8);
										}
										c.T3 = unchecked(c.T3 + 8);
									}
									c.V0 = 1;
									p.WriteU32(c.T6, c.V0);
								}
							}
						}
					}
				}
			}
			c.T6 = unchecked(c.T6 + 4);
			c.T5 = unchecked(c.T5 + 4);
			c.S1 = unchecked(c.S1 + 400);
			c.S0 = unchecked(c.S0 + 4);
			c.T9 = unchecked(c.T9 + 4);
			c.T4 = unchecked(c.T4 + 1);
			c.V0 = ((int)(c.T4) < 0x8) ? 1u : 0;
			if (c.V0 == 0)
				break;
			c.T8 = unchecked(c.T8 + 4);
		}
		c.T8 = unchecked(c.T8 + 4);
		// With no slot matched, bit 0x8000 of the object's word at +80 is cleared (A2 becomes
		// 0xFFFF7FFF), and bit 0x1000 is cleared in the word at +80 of the structure whose address
		// is stored at 0x1F800000+164. A match sets both bits. Returns V0 = 0.
		c.V0 = 1;
		c.A2 = 0xFFFF0000;
		if (c.S4 != c.V0) {
			c.V0 = 0x800F0000;
			c.V0 = p.ReadU32(c.V0 - 0x24C4);
			c.A2 |= 0x7FFF;
			c.A0 = p.ReadU32(c.V0 + 0x530);
			c.V1 = 0x1F800000;
			c.V0 = p.ReadU32(c.A0 + 80);
			c.A1 = p.ReadU32(c.V1 + 164);
			c.V0 = c.V0 & c.A2;
			p.WriteU32(c.A0 + 80, c.V0);
			c.V0 = p.ReadU32(c.A1 + 80);
			c.V1 = 0xFFFFEFFF;
			c.V0 = c.V0 & c.V1;
			p.WriteU32(c.A1 + 80, c.V0);
		} else {
			c.V0 = 0x800F0000;
			c.V0 = p.ReadU32(c.V0 - 0x24C4);
			c.A0 = p.ReadU32(c.V0 + 0x530);
			c.V1 = 0x1F800000;
			c.V0 = p.ReadU32(c.A0 + 80);
			c.V1 = p.ReadU32(c.V1 + 164);
			c.V0 = c.V0 | 0x8000;
			p.WriteU32(c.A0 + 80, c.V0);
			c.V0 = p.ReadU32(c.V1 + 80);
			c.V0 = c.V0 | 0x1000;
			p.WriteU32(c.V1 + 80, c.V0);
		}
		c.S6 = p.ReadU32(c.SP + 24);
		c.S5 = p.ReadU32(c.SP + 20);
		c.S4 = p.ReadU32(c.SP + 16);
		c.S3 = p.ReadU32(c.SP + 12);
		c.S2 = p.ReadU32(c.SP + 8);
		c.S1 = p.ReadU32(c.SP + 4);
		c.S0 = p.ReadU32(c.SP);
		c.V0 = 0;
		c.SP = unchecked(c.SP + 32);
	}
	/// <summary>
	/// Calls func_80046D74 with A0 = A1 = 1, the same call that opens func_80012C14, keeping RA in
	/// a 24-byte frame.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static unsafe void func_80013210(CpuContext c, IMemory m) {
		PSMemory p = (PSMemory)m;
		c.SP -= 24;
		c.A0 = 1;
		p.WriteU32(c.SP + 16, c.RA);
		c.A1 = c.A0;
		c.RA = 0x80013224;
		MediEvil_game.func_80046D74(c, m);
		c.RA = p.ReadU32(c.SP + 16);
		c.SP = unchecked(c.SP + 24);
	}
	/// <summary>
	/// Has no body; calling it changes neither registers nor memory.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static unsafe void func_80013234_gs(CpuContext c, IMemory m) {
	}
	/// <summary>
	/// Has no body; calling it changes neither registers nor memory.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static unsafe void func_8001323C_gs(CpuContext c, IMemory m) {
	}
	/// <summary>
	/// Steps a counter, found through the structure at 0x1F800000+164 (pointer at +144), by 16
	/// modulo 4096: 4090 becomes 10. The counter picks a 4-byte row of the table at 0x800E11E0.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static unsafe void func_80013244_gs(CpuContext c, IMemory m) {
		PSMemory p = (PSMemory)m;
		c.V0 = 0x1F800000;
		c.V0 = p.ReadU32(c.V0 + 164);
		c.SP -= 32;
		p.WriteU32(c.SP + 24, c.RA);
		c.V1 = p.ReadU32(c.V0 + 144);
		c.V0 = p.ReadU32(c.V1);
		c.V0 = unchecked(c.V0 + 16);
		c.V0 = c.V0 & 0xFFF;
		p.WriteU32(c.V1, c.V0);
		c.V1 = 0x800E0000;
		c.V1 = unchecked(c.V1 + 0x11E0);
		c.V0 = unchecked(c.V0 << 2);
		c.V0 = unchecked(c.V0 + c.V1);
		c.V0 = p.ReadU16(c.V0);
		// Shifting left 16 then arithmetically right 22 sign-extends the halfword and divides it
		// by 64: 0x1000 gives 64, 0xF000 gives -64.
		c.V0 = unchecked(c.V0 << 16);
		c.V0 = (uint)((int)(c.V0) >> 22);
		p.WriteU16(c.SP + 16, (ushort)c.V0);
		c.V0 = 0x800F0000;
		c.A1 = p.ReadU32(c.V0 - 0x25BC);
		// The result becomes the first of three halfwords at SP+16, followed by two zeros. Their
		// address goes in A0 and the word at 0x800F0000-0x25BC plus 148 goes in A1 for
		// func_800A7A3C; V0 returns 0.
		c.A0 = unchecked(c.SP + 16);
		p.WriteU16(c.SP + 18, 0);
		p.WriteU16(c.SP + 20, 0);
		c.A1 = unchecked(c.A1 + 148);
		c.RA = 0x800132B0;
		MediEvil_game.func_800A7A3C(c, m);
		c.RA = p.ReadU32(c.SP + 24);
		c.V0 = 0;
		c.SP = unchecked(c.SP + 32);
	}
	/// <summary>
	/// Starts near the end of func_80013244_gs. The caller must already have built its 32-byte
	/// frame, with RA at SP+24, the halfwords at SP+16 and SP+18, A0 pointing at them and A1
	/// holding the base before the +148.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static unsafe void func_800132A4_gs(CpuContext c, IMemory m) {
		PSMemory p = (PSMemory)m;
		p.WriteU16(c.SP + 20, 0);
		c.A1 = unchecked(c.A1 + 148);
		c.RA = 0x800132B0;
		MediEvil_game.func_800A7A3C(c, m);
		c.RA = p.ReadU32(c.SP + 24);
		c.V0 = 0;
		c.SP = unchecked(c.SP + 32);
	}
}
