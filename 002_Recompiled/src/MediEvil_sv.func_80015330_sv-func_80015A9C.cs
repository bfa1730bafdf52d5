/*
 * Each method runs a routine on a shared CpuContext register file and a PSMemory space. Arguments
 * go in A0–A3, results come back in V0, and RA and saved registers are stacked at SP and restored
 * on exit. Most methods follow the pointer at 0x1F8000A4, then its +0x90 field, to one shared
 * record and update its fields. func_80015330_sv steps a level at +0x10 and writes packed values
 * derived from it. It also fires one-shot setups (func_80015900, func_800159CC) keyed by a
 * halfword at 0x800EDBFC. func_80015630, func_800156E8 and func_80015718_sv branch on
 * func_800157BC's 0-or-1 result, and func_80015A9C seeds the record.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled {
	public static partial class MediEvil_sv {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80015330_sv(CpuContext c, IMemory m) {
			var a = (PSMemory)m;
			// 0x1F800000 with the low bits ORed in gives the pointer slot at 0x1F8000A4; its +0x90
			// field becomes S1, the record used for the rest of the method.
			c.V0 = 0x1F800000;
			c.V0 = a.ReadU32(c.V0 | 0xA4);
			c.SP = c.SP - 0x48;
			a.WriteU32(c.SP + 0x40, c.RA);
			a.WriteU32(c.SP + 0x3C, c.S1);
			a.WriteU32(c.SP + 0x38, c.S0);
			c.S1 = a.ReadU32(c.V0 + 0x90);
			c.V1 = a.ReadU32(c.S1 + 0x14);
			c.V0 = 0x00000001;
			// With flag +0x14 equal to 1, the level rises by 2, is capped at 256, and the flag is
			// cleared. Otherwise the level falls by 1, floored at 0. Examples: 255+2=257 fails the
			// <257 test and becomes 256; 0-1=-1 is negative and becomes 0.
			if (c.V1 == c.V0) {
				c.V0 = a.ReadU32(c.S1 + 0x10);
				c.V1 = c.V0 + 0x00000002;
				c.V0 = ((int)c.V1 < 257) ? 1u : 0u;
				if (c.V0 == 0) {
					c.V1 = 0x00000100;
				}
				a.WriteU32(c.S1 + 0x10, c.V1);
				a.WriteU32(c.S1 + 0x14, 0x00000000);
			} else {
				c.V0 = a.ReadU32(c.S1 + 0x10);
				c.V0 -= 0x00000001;
				if ((int)c.V0 < 0) {
					c.V0 = 0x00000000;
				}
				a.WriteU32(c.S1 + 0x10, c.V0);
			}
			// The low 16 bits of the level accumulate in halfword +0x94. Once that 16-bit sum
			// reaches 0x300 the else branch runs and resets it to 0. At level 256 this happens
			// every third call.
			c.V0 = a.ReadU16(c.S1 + 0x94);
			c.V1 = a.ReadU16(c.S1 + 0x10);
			c.V0 += c.V1;
			a.WriteU16(c.S1 + 0x94, (ushort)(int)(short)c.V0);
			c.V0 &= 0xFFFF;
			c.V0 = (c.V0 < 0x00000300) ? 1u : 0u;
			if (c.V0 != 0) {
				c.S0 = c.SP + 0x20;
			} else {
				c.S0 = c.SP + 0x20;
				// func_80015820 fills the three words at SP+0x20 from the object at +0x98. That
				// vector, the object at +0x90 and two fixed addresses, plus a zero stack argument,
				// go to func_80053CC0.
				c.A0 = a.ReadU32(c.S1 + 0x98);
				c.A1 = c.S0;
				c.RA = 0x800153D4;
				func_80015820(c,m);
				c.A1 = c.S0;
				c.A2 = 0x800E0000;
				c.A2 += 0x00001030;
				c.A3 = 0x800F0000;
				a.WriteU32(c.SP + 0x10, 0x00000000);
				c.A0 = a.ReadU32(c.S1 + 0x90);
				c.A3 = c.A3 - 0x0000263C;
				c.RA = 0x800153F4;
				MediEvil_game.func_80053CC0(c,m);
				a.WriteU16(c.S1 + 0x94, (ushort)0);
			}
			// Byte SP+0x18 = ((level*191)>>8)+64, since (v*3<<6)-v = 191v. Level 256 gives
			// 191+64=255 and level 0 gives 64.
			c.V1 = a.ReadU32(c.S1 + 0x10);
			c.V0 = c.V1 << 1;
			c.V0 += c.V1;
			c.V0 = c.V0 << 6;
			c.V0 -= c.V1;
			c.V0 = (uint)((int)c.V0 >> 8);
			c.V0 += 0x00000040;
			a.WriteU8(c.SP + 0x18, (byte)c.V0);
			// Byte SP+0x19 = (level*5)>>3, so level 256 gives 160 (stored as a byte); byte SP+0x1A
			// is fixed at 0.
			c.V1 = a.ReadU32(c.S1 + 0x10);
			c.T0 = 0x00000000;
			a.WriteU8(c.SP + 0x1A, (byte)0);
			c.V0 = c.V1 << 2;
			c.V0 += c.V1;
			c.V0 = c.V0 >> 3;
			a.WriteU8(c.SP + 0x19, (byte)c.V0);
			c.A3 = a.ReadU32(c.S1 + 0x04);
			// The loop walks four 8-byte entries from the pointer at +0x04, using each entry's
			// first word as an object pointer. T0 reaches 4 on the fourth pass and breaks before
			// its store, so the store after the loop covers that fourth entry.
			while (true) {
				Interrupts.Poll(c,m);
				c.T0 += 0x00000001;
				c.A2 = a.ReadU32(c.A3);
				c.A3 += 0x00000008;
				c.A0 = a.ReadU8(c.SP + 0x1A);
				c.V1 = a.ReadU8(c.SP + 0x18);
				c.V0 = a.ReadU8(c.SP + 0x19);
				// The packed halfword is byte0&0xF8, then byte1&0xF8 shifted left 8, then
				// byte2&0xE0 shifted left 3, then byte2 bits 3–4 shifted right 3. It is written to
				// +6 of each object.
				c.A1 = c.A0 & 0x00000018;
				c.A1 = c.A1 >> 3;
				c.V1 &= 0x000000F8;
				c.V0 &= 0x000000F8;
				c.V0 = c.V0 << 8;
				c.V1 |= c.V0;
				c.A0 &= 0x000000E0;
				c.A0 = c.A0 << 3;
				c.V1 |= c.A0;
				c.A1 |= c.V1;
				c.V0 = (c.T0 < 0x00000004) ? 1u : 0u;
				if (c.V0 == 0) {
					break;
				}
				a.WriteU16(c.A2 + 0x0006, (ushort)(int)(short)c.A1);
			}
			a.WriteU16(c.A2 + 0x0006, (ushort)(int)(short)c.A1);
			c.V1 = a.ReadU32(c.S1 + 0x10);
			c.V0 = 0x00000100;
			// This branch runs only when the level is exactly 256 and both bits 0x600 are set in
			// word +0x28 of the object at +0x0C. It sets bit 0x100 at +0x0A of the objects at
			// +0x40 and +0x18 and clears those two bits, so it fires once until the bits are set
			// again.
			if (c.V1 != c.V0) {
				c.V0 = 0x1F800000;
			} else {
				c.V0 = 0x1F800000;
				c.T0 = a.ReadU32(c.V0 | 0xA4);
				c.V0 = a.ReadU32(c.T0 + 0x0C);
				c.V0 = a.ReadU32(c.V0 + 0x28);
				c.V1 = 0x00000600;
				c.V0 &= c.V1;
				if (c.V0 != c.V1) {
					c.A1 = 0x0000B107;
				} else {
					c.A1 = 0x0000B107;
					c.V1 = a.ReadU32(c.S1 + 0x40);
					c.V0 = a.ReadU16(c.V1 + 0x000A);
					c.V0 |= 0x00000100;
					a.WriteU16(c.V1 + 0x000A, (ushort)c.V0);
					c.A0 = a.ReadU32(c.T0 + 0x0C);
					c.V0 = a.ReadU32(c.A0 + 0x28);
					c.V1 = 0xFFFFFDFF;
					c.V0 &= c.V1;
					a.WriteU32(c.A0 + 0x28, c.V0);
					c.V1 = a.ReadU32(c.S1 + 0x18);
					c.V0 = a.ReadU16(c.V1 + 0x000A);
					c.A2 = c.T0 + 0x00000024;
					c.V0 |= 0x00000100;
					a.WriteU16(c.V1 + 0x000A, (ushort)c.V0);
					c.A3 = a.ReadU32(c.T0 + 0x0C);
					c.A0 = c.S1 + 0x0000006C;
					c.V0 = a.ReadU32(c.A3 + 0x28);
					c.V1 = 0xFFFFFBFF;
					c.V0 &= c.V1;
					a.WriteU32(c.A3 + 0x28, c.V0);
					// Halfwords +0x14 and +0x20 are scaled by 15/4096 with an arithmetic shift;
					// 4096 gives 15. Together with -60 (0xFFC4) they form the vector at SP+0x30
					// passed as A3.
					c.V1 = (uint)(int)(short)a.ReadU16(c.T0 + 0x14);
					c.V0 = 0xFFFFFFC4;
					a.WriteU16(c.SP + 0x32, (ushort)c.V0);
					c.V0 = c.V1 << 4;
					c.V0 -= c.V1;
					c.V0 = (uint)((int)c.V0 >> 12);
					a.WriteU16(c.SP + 0x30, (ushort)c.V0);
					c.V1 = (uint)(int)(short)a.ReadU16(c.T0 + 0x20);
					c.A3 = c.SP + 0x00000030;
					c.V0 = c.V1 << 4;
					c.V0 -= c.V1;
					c.V0 = (uint)((int)c.V0 >> 12);
					a.WriteU16(c.SP + 0x34, (ushort)c.V0);
					c.RA = 0x80015554;
					// The routine at 0x80016408 receives the record's +0x6C block, the fields from
					// +0x24, the text id 0xB107 in A1 and the vector. Then +0x68 is set to 1 and
					// func_80048548 is called with 0x58 and 1.
					Dispatcher.Call(c,m,0x80016408);
					c.A0 = 0x00000058;
					c.A1 = 0x00000001;
					c.V0 = c.A1;
					a.WriteU32(c.S1 + 0x68, c.V0);
					c.RA = 0x80015568;
					MediEvil_game.func_80048548(c,m);
				}
			}
			// While +0x68 holds 1, func_800164D0 runs on the +0x6C block each call. Its V0
			// overwrites +0x68, so any other return value stops later calls.
			c.V1 = a.ReadU32(c.S1 + 0x68);
			c.V0 = 0x00000001;
			if (c.V1 != c.V0) {
				c.S0 = 0x800F0000;
			} else {
				c.S0 = 0x800F0000;
				c.A0 = c.S1 + 0x6C;
				c.RA = 0x80015580;
				func_800164D0(c,m);
				a.WriteU32(c.S1 + 0x68, c.V0);
				c.S0 = 0x800F0000;
			}
			// The shared halfword at 0x800EDBFC is reset to 0xFFFF before acting. A value of 30
			// therefore runs its setup once per write: it sets bit 0x200, calls func_80015900,
			// then makes two func_8004E730 calls with ids 0xB25F and 0xB261.
			c.V1 = (uint)(int)(short)a.ReadU16(c.S0 - 0x2404);
			c.V0 = 0x0000001E;
			if (c.V1 != c.V0) {
				c.V0 = 0x00000020;
			} else {
				c.V0 = 0x00000020;
				c.V0 = 0x1F800000;
				c.V0 = a.ReadU32(c.V0 | 0xA4);
				c.A0 = a.ReadU32(c.V0 + 0x0C);
				c.V0 = a.ReadU32(c.A0 + 0x28);
				c.V1 = 0xFFFFFFFF;
				a.WriteU16(c.S0 - 0x2404, (ushort)c.V1);
				c.V0 |= 0x00000200;
				a.WriteU32(c.A0 + 0x28, c.V0);
				c.RA = 0x800155C4;
				func_80015900(c,m);
				c.A0 = 0x0000B25F;
				c.A1 = 0x0000C000;
				c.A2 = 0x00000000;
				c.RA = 0x800155D4;
				MediEvil_game.func_8004E730(c,m);
				c.A0 = 0x0000B261;
				c.A1 = 0x0000C000;
				c.A2 = 0x00000001;
				c.RA = 0x800155E4;
				MediEvil_game.func_8004E730(c,m);
				// The halfword is re-read after the callees, so the value-32 test below sees what
				// they left rather than the stale 30.
				c.V1 = (uint)(int)(short)a.ReadU16(c.S0 - 0x2404);
				c.V0 = 0x00000020;
			}
			// Value 32 sets bit 0x400, resets the halfword to 0xFFFF and calls func_800159CC.
			if (c.V1 != c.V0) {
				c.V0 = 0x1F800000;
			} else {
				c.V0 = 0x1F800000;
				c.V0 = a.ReadU32(c.V0 | 0xA4);
				c.A0 = a.ReadU32(c.V0 + 0x0C);
				c.V0 = a.ReadU32(c.A0 + 0x28);
				c.V1 = 0xFFFFFFFF;
				a.WriteU16(c.S0 - 0x2404, (ushort)c.V1);
				c.V0 |= 0x00000400;
				a.WriteU32(c.A0 + 0x28, c.V0);
				c.RA = 0x8001561C;
				func_800159CC(c,m);
			}
			c.RA = a.ReadU32(c.SP + 0x40);
			c.S1 = a.ReadU32(c.SP + 0x3C);
			c.S0 = a.ReadU32(c.SP + 0x38);
			c.SP = c.SP + 0x48;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80015630(CpuContext c, IMemory m) {
			var a = (PSMemory)m;
			// Loads the record into S0; func_800157BC decides which branch runs.
			c.V0 = 0x1F800000;
			c.V0 = a.ReadU32(c.V0 | 0xA4);
			c.SP = c.SP - 0x18;
			a.WriteU32(c.SP + 0x14, c.RA);
			a.WriteU32(c.SP + 0x10, c.S0);
			c.S0 = a.ReadU32(c.V0 + 0x90);
			c.RA = 0x80015650;
			func_800157BC(c,m);
			c.A0 = c.V0;
			c.V0 = 0x00000001;
			if (c.A0 != c.V0) {
				c.V1 = 0x00030000;
			} else {
				c.V1 = 0x00030000;
				c.V0 = a.ReadU32(c.S0 + 0x0C);
				c.A1 = 0x003C0000;
				c.V1 += c.V0;
				// Gate result 1 adds 0x30000 to +0x0C with a signed cap at 0x3C0000, and flag
				// +0x14 is set to 1. Starting from 0, twenty calls reach the cap.
				c.V0 = ((int)c.A1 < (int)c.V1) ? 1u : 0u;
				if (c.V0 != 0) {
					c.V1 = c.A1;
				}
				a.WriteU32(c.S0 + 0x0C, c.V1);
				c.V0 = c.V1;
				// Only a call that leaves the value at the cap calls func_80046D74(2,1). A gate
				// result of 0 falls through to func_80046D74(3,1) instead.
				if (c.V0 != c.A1) {
					a.WriteU32(c.S0 + 0x14, c.A0);
					goto L1;
				}
				a.WriteU32(c.S0 + 0x14, c.A0);
				c.A0 = 0x00000002;
				goto L0;
			}
			c.A0 = 0x00000003;
			L0: ;
			c.A1 = 0x00000001;
			c.RA = 0x800156A0;
			MediEvil_game.func_80046D74(c,m);
			L1: ;
			c.A2 = 0x00000000;
			c.A1 = a.ReadU32(c.S0 + 0x00);
			// For two 8-byte entries at the pointer in +0x00, (entry word +4 + value)>>16 is
			// written to halfword +2 of the entry's object. The store precedes the exit test, so
			// both entries are written. Example: base 0 with value 0x3C0000 writes 60.
			while (true) {
				Interrupts.Poll(c,m);
				c.A2 += 0x00000001;
				c.A0 = a.ReadU32(c.A1);
				c.V0 = a.ReadU32(c.A1 + 0x0004);
				c.V1 = a.ReadU32(c.S0 + 0x0C);
				c.V0 += c.V1;
				c.V0 = c.V0 >> 16;
				a.WriteU16(c.A0 + 0x0002, (ushort)(int)(short)c.V0);
				c.V0 = (c.A2 < 0x00000002) ? 1u : 0u;
				if (c.V0 == 0) {
					break;
				}
				c.A1 += 0x00000008;
			}
			c.A1 += 0x00000008;
			c.RA = a.ReadU32(c.SP + 0x14);
			c.S0 = a.ReadU32(c.SP + 0x10);
			c.V0 = 0x00000000;
			c.SP = c.SP + 0x18;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_800156E8(CpuContext c, IMemory m) {
			var a = (PSMemory)m;
			c.SP = c.SP - 0x18;
			a.WriteU32(c.SP + 0x10, c.RA);
			c.RA = 0x800156F8;
			// Calls func_80046D74(3,1) only when func_800157BC returns 0; always returns 0 in V0.
			func_800157BC(c,m);
			if (c.V0 != 0) {
				c.A0 = 0x00000003;
			} else {
				c.A0 = 0x00000003;
				c.A1 = 0x00000001;
				c.RA = 0x80015708;
				MediEvil_game.func_80046D74(c,m);
			}
			c.RA = a.ReadU32(c.SP + 0x10);
			c.V0 = 0x00000000;
			c.SP = c.SP + 0x18;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80015718_sv(CpuContext c, IMemory m) {
			var a = (PSMemory)m;
			c.V0 = 0x1F800000;
			c.V0 = a.ReadU32(c.V0 | 0xA4);
			c.SP = c.SP - 0x18;
			a.WriteU32(c.SP + 0x14, c.RA);
			a.WriteU32(c.SP + 0x10, c.S0);
			c.S0 = a.ReadU32(c.V0 + 0x90);
			c.RA = 0x80015738;
			// Gate result 1 calls func_80046D74(1,1) and leaves +0x0C unchanged before refreshing
			// the entries.
			func_800157BC(c,m);
			c.V1 = 0x00000001;
			if (c.V0 != c.V1) {
				c.V0 = 0xFFFB0000;
			} else {
				c.V0 = 0xFFFB0000;
				c.A0 = c.V1;
				c.A1 = c.V1;
				c.RA = 0x80015750;
				MediEvil_game.func_80046D74(c,m);
				c.A2 = 0x00000000;
				goto L0;
			}
			// Otherwise +0x0C drops by 0x50000 (0xFFFB0000), floored at 0, so 0x3C0000 reaches 0
			// after 12 calls; the loop below matches func_80015630's.
			c.V1 = a.ReadU32(c.S0 + 0x0C);
			c.V1 += c.V0;
			if ((int)c.V1 < 0) {
				c.V1 = 0x00000000;
			}
			a.WriteU32(c.S0 + 0x0C, c.V1);
			c.A2 = 0x00000000;
			L0: ;
			c.A1 = a.ReadU32(c.S0 + 0x00);
			while (true) {
				Interrupts.Poll(c,m);
				c.A2 += 0x00000001;
				c.A0 = a.ReadU32(c.A1);
				c.V0 = a.ReadU32(c.A1 + 0x0004);
				c.V1 = a.ReadU32(c.S0 + 0x0C);
				c.V0 += c.V1;
				c.V0 = c.V0 >> 16;
				a.WriteU16(c.A0 + 0x0002, (ushort)(int)(short)c.V0);
				c.V0 = (c.A2 < 0x00000002) ? 1u : 0u;
				if (c.V0 == 0) {
					break;
				}
				c.A1 += 0x00000008;
			}
			c.A1 += 0x00000008;
			c.RA = a.ReadU32(c.SP + 0x14);
			c.S0 = a.ReadU32(c.SP + 0x10);
			c.V0 = 0x00000000;
			c.SP = c.SP + 0x18;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_800157BC(CpuContext c, IMemory m) {
			var a = (PSMemory)m;
			// Returns 1 only if three tests pass in order: halfword +0x64E of the object at
			// 0x800EDB3C equals 4, the pointer chain +0x530→+0x80→+0x80 equals record +0x08, and
			// bit 0x100000 of word +0x50 is clear. Any failed test returns 0.
			c.V0 = 0x1F800000;
			c.V1 = 0x800F0000;
			c.A0 = 0x00000004;
			c.V0 = a.ReadU32(c.V0 | 0xA4);
			c.V1 = a.ReadU32(c.V1 - 0x24C4);
			c.A2 = a.ReadU32(c.V0 + 0x90);
			c.V0 = a.ReadU16(c.V1 + 0x064E);
			c.A1 = a.ReadU32(c.V1 + 0x0530);
			if (c.V0 != c.A0) {
				c.V0 = 0x00000000;
				return;
			}
			c.V0 = 0x00000000;
			c.V0 = a.ReadU32(c.A1 + 0x80);
			c.V1 = a.ReadU32(c.V0 + 0x80);
			c.V0 = a.ReadU32(c.A2 + 0x08);
			if (c.V1 != c.V0) {
				c.V0 = 0x00000000;
				return;
			}
			c.V0 = 0x00000000;
			c.V1 = a.ReadU32(c.A1 + 0x50);
			c.A0 = 0x00100000;
			c.V1 &= c.A0;
			if (c.V1 == 0) {
				c.V0 = 0x00000001;
				return;
			}
			// Reaching here means bit 0x100000 is set, so V0 ends as 0.
			c.V0 = 0x00000001;
			c.V0 = 0x00000000;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80015820(CpuContext c, IMemory m) {
			var a = (PSMemory)m;
			// A0 is the source object and A1 the three-word output; both are kept in S0/S1 across
			// calls.
			c.SP = c.SP - 0x30;
			a.WriteU32(c.SP + 0x20, c.S0);
			c.S0 = c.A0;
			a.WriteU32(c.SP + 0x24, c.S1);
			a.WriteU32(c.SP + 0x28, c.RA);
			c.S1 = c.A1;
			c.RA = 0x8001583C;
			MediEvil_game.func_800A43B8(c,m);
			// Each axis takes func_800A43B8's V0 modulo twice the halfword at +0x22/+0x24/+0x26,
			// minus that halfword. Half-range 100 with V0=250 gives 250%200-100=-50, so
			// non-negative V0 lands in [-h, h-1].
			c.A0 = a.ReadU16(c.S0 + 0x00000022);
			c.V1 = c.A0 << 1;
			if (c.V1 != 0) {
				// A zero divisor skips the division and HI keeps its prior value. The one
				// overflowing case, 0x80000000 by -1, is given fixed results instead of a .NET
				// exception.
				if (c.V0 == 2147483648U && c.V1 == 4294967295U) {
					c.LO = 2147483648U;
					c.HI = 0;
				} else {
					c.LO = (uint)((int)c.V0 / (int)c.V1);
					c.HI = (uint)((int)c.V0 % (int)c.V1);
				}
			}
			c.V1 = c.HI;
			c.V1 = c.V1 - c.A0;
			a.WriteU32(c.SP + 0x10, c.V1);
			c.RA = 0x80015860;
			MediEvil_game.func_800A43B8(c,m);
			c.A0 = a.ReadU16(c.S0 + 0x00000024);
			c.V1 = c.A0 << 1;
			if (c.V1 != 0) {
				if (c.V0 == 2147483648U && c.V1 == 4294967295U) {
					c.LO = 2147483648U;
					c.HI = 0;
				} else {
					c.LO = (uint)((int)c.V0 / (int)c.V1);
					c.HI = (uint)((int)c.V0 % (int)c.V1);
				}
			}
			c.V1 = c.HI;
			c.V1 = c.V1 - c.A0;
			a.WriteU32(c.SP + 0x14, c.V1);
			c.RA = 0x80015884;
			MediEvil_game.func_800A43B8(c,m);
			c.A0 = a.ReadU16(c.S0 + 0x00000026);
			c.V1 = c.A0 << 1;
			if (c.V1 != 0) {
				if (c.V0 == 2147483648U && c.V1 == 4294967295U) {
					c.LO = 2147483648U;
					c.HI = 0;
				} else {
					c.LO = (uint)((int)c.V0 / (int)c.V1);
					c.HI = (uint)((int)c.V0 % (int)c.V1);
				}
			}
			c.V1 = c.HI;
			c.A1 = c.SP + 0x10;
			c.A2 = c.S1;
			c.V1 = c.V1 - c.A0;
			c.A0 = c.S0;
			a.WriteU32(c.SP + 0x18, c.V1);
			c.RA = 0x800158B0;
			MediEvil_game.func_800A8948(c,m);
			// After func_800A8948(object, SP+0x10, output), the object's words +0x14, +0x18 and
			// +0x1C are added to the output's three words.
			c.V0 = a.ReadU32(c.S1 + 0x00000000);
			c.V1 = a.ReadU32(c.S0 + 0x00000014);
			c.V0 += c.V1;
			a.WriteU32(c.S1 + 0x00000000, c.V0);
			c.V0 = a.ReadU32(c.S1 + 0x00000004);
			c.V1 = a.ReadU32(c.S0 + 0x00000018);
			c.V0 += c.V1;
			a.WriteU32(c.S1 + 0x00000004, c.V0);
			c.V0 = a.ReadU32(c.S1 + 0x00000008);
			c.V1 = a.ReadU32(c.S0 + 0x0000001C);
			c.V0 += c.V1;
			a.WriteU32(c.S1 + 0x00000008, c.V0);
			c.RA = a.ReadU32(c.SP + 0x28);
			c.S1 = a.ReadU32(c.SP + 0x24);
			c.S0 = a.ReadU32(c.SP + 0x20);
			c.SP = c.SP + 0x30;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80015900(CpuContext c, IMemory m) {
			var a = (PSMemory)m;
			c.SP = c.SP - 0x28;
			a.WriteU32(c.SP + 0x1C, c.S1);
			c.S1 = 0x1F800000;
			c.V0 = a.ReadU32(c.S1 + 0xA4);
			a.WriteU32(c.SP + 0x24, c.RA);
			a.WriteU32(c.SP + 0x20, c.S2);
			a.WriteU32(c.SP + 0x18, c.S0);
			c.S0 = a.ReadU32(c.V0 + 0x90);
			c.A0 = 0x0000019A;
			c.RA = 0x80015928;
			// func_800A8648(0x19A) feeds func_800A8DC0 with record+0x48, 0x80 and 0; the result
			// goes to +0x40. func_8009F530 is then given it with the word at 0x800EDBB4 and 0, and
			// its result goes to +0x44.
			MediEvil_game.func_800A8648(c,m);
			c.A0 = c.V0;
			c.A2 = 0x00000080;
			c.A3 = 0x00000000;
			c.S2 = c.S0 + 0x48;
			c.A1 = c.S2;
			c.RA = 0x80015940;
			MediEvil_game.func_800A8DC0(c,m);
			c.A0 = c.V0;
			c.V0 = 0x800F0000;
			c.A1 = a.ReadU32(c.V0 - 0x244C);
			c.A2 = 0x00000000;
			a.WriteU32(c.S0 + 0x40, c.A0);
			c.RA = 0x80015958;
			MediEvil_game.func_8009F530(c,m);
			// The halfword triple {0x400, byte +0x11 shifted left 4, 0} at SP+0x10 goes to
			// func_800A7C4C along with record+0x48.
			c.V1 = a.ReadU32(c.S1 + 0xA4);
			a.WriteU32(c.S0 + 0x44, c.V0);
			c.V0 = 0x00000400;
			a.WriteU16(c.SP + 0x10, (ushort)c.V0);
			c.V0 = a.ReadU32(c.V1 + 0x0C);
			c.A0 = c.SP + 0x10;
			c.V0 = a.ReadU8(c.V0 + 0x00000011);
			c.A1 = c.S2;
			a.WriteU16(c.SP + 0x14, (ushort)0);
			c.V0 = c.V0 << 4;
			a.WriteU16(c.SP + 0x12, (ushort)c.V0);
			c.RA = 0x80015988;
			MediEvil_game.func_800A7C4C(c,m);
			// The 0x1F8000A4 pointer is re-read after the calls before copying its three words
			// +0x24..+0x2C into record +0x5C..+0x64.
			c.V1 = a.ReadU32(c.S1 + 0xA4);
			c.V0 = a.ReadU32(c.V1 + 0x00000024);
			a.WriteU32(c.S0 + 0x5C, c.V0);
			c.V0 = a.ReadU32(c.V1 + 0x00000028);
			a.WriteU32(c.S0 + 0x60, c.V0);
			c.V0 = a.ReadU32(c.V1 + 0x0000002C);
			a.WriteU32(c.S0 + 0x64, c.V0);
			c.RA = a.ReadU32(c.SP + 0x24);
			c.S2 = a.ReadU32(c.SP + 0x20);
			c.S1 = a.ReadU32(c.SP + 0x1C);
			c.S0 = a.ReadU32(c.SP + 0x18);
			c.SP = c.SP + 0x28;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_800159CC(CpuContext c, IMemory m) {
			var a = (PSMemory)m;
			c.SP = c.SP - 0x20;
			a.WriteU32(c.SP + 0x14, c.S1);
			c.S1 = 0x1F800000;
			c.V0 = a.ReadU32(c.S1 + 0xA4);
			a.WriteU32(c.SP + 0x18, c.RA);
			a.WriteU32(c.SP + 0x10, c.S0);
			c.S0 = a.ReadU32(c.V0 + 0x90);
			c.A0 = 0x00000197;
			c.RA = 0x800159F0;
			MediEvil_game.func_800A8648(c,m);
			c.A0 = c.V0;
			c.A2 = 0x00000080;
			c.A3 = 0x00000000;
			c.A1 = c.S0 + 0x20;
			c.RA = 0x80015A04;
			MediEvil_game.func_800A8DC0(c,m);
			c.A0 = c.V0;
			c.V0 = 0x800F0000;
			c.A1 = a.ReadU32(c.V0 - 0x244C);
			c.A2 = 0x00000000;
			// Same sequence as func_80015900 with id 0x197 and buffer record+0x20; the results go
			// to +0x18 and +0x1C.
			a.WriteU32(c.S0 + 0x18, c.A0);
			c.RA = 0x80015A1C;
			MediEvil_game.func_8009F530(c,m);
			c.V1 = a.ReadU32(c.S1 + 0xA4);
			a.WriteU32(c.S0 + 0x1C, c.V0);
			c.V0 = a.ReadU32(c.V1 + 0x00000010);
			a.WriteU32(c.S0 + 0x20, c.V0);
			c.V0 = a.ReadU32(c.V1 + 0x00000014);
			a.WriteU32(c.S0 + 0x24, c.V0);
			c.V0 = a.ReadU32(c.V1 + 0x00000018);
			a.WriteU32(c.S0 + 0x28, c.V0);
			c.V0 = a.ReadU32(c.V1 + 0x0000001C);
			a.WriteU32(c.S0 + 0x2C, c.V0);
			c.V0 = a.ReadU16(c.V1 + 0x00000020);
			a.WriteU16(c.S0 + 0x30, (ushort)c.V0);
			// The copy from the 0x1F8000A4 object overwrites record +0x20..+0x3C, including the
			// buffer just passed to func_800A8DC0. The word at +0x38 is stored as source +0x28
			// minus 90.
			c.V0 = a.ReadU32(c.V1 + 0x00000024);
			a.WriteU32(c.S0 + 0x34, c.V0);
			c.V0 = a.ReadU32(c.V1 + 0x00000028);
			a.WriteU32(c.S0 + 0x38, c.V0);
			c.V1 = a.ReadU32(c.V1 + 0x0000002C);
			c.V0 = c.V0 - 0x0000005A;
			a.WriteU32(c.S0 + 0x38, c.V0);
			a.WriteU32(c.S0 + 0x3C, c.V1);
			c.RA = a.ReadU32(c.SP + 0x18);
			c.S1 = a.ReadU32(c.SP + 0x14);
			c.S0 = a.ReadU32(c.SP + 0x10);
			c.SP = c.SP + 0x20;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80015A9C(CpuContext c, IMemory m) {
			var a = (PSMemory)m;
			c.SP = c.SP - 0x48;
			c.A0 = 0x00000049;
			c.A1 = c.SP + 0x28;
			c.V0 = 0x1F800000;
			c.V1 = a.ReadU32(c.V0 + 0xA4);
			c.V0 = 0x80010000;
			c.A2 = 0x00000019;
			a.WriteU32(c.SP + 0x44, c.RA);
			a.WriteU32(c.SP + 0x40, c.S0);
			c.T3 = c.V0 + 0x000000B4;
			// ReadWordLeft/Right pairs copy 8 bytes from 0x800100B4 to SP+0x28 without needing
			// word alignment.
			c.T0 = a.ReadWordLeft(c.T0, c.T3+0x3);
			c.T0 = a.ReadWordRight(c.T0, c.T3);
			c.T1 = a.ReadWordLeft(c.T1, c.T3+0x7);
			c.T1 = a.ReadWordRight(c.T1, c.T3+0x4);
			a.WriteWordLeft(c.SP + 0x2B, c.T0);
			a.WriteWordRight(c.SP + 0x28, c.T0);
			a.WriteWordLeft(c.SP + 0x2F, c.T1);
			a.WriteWordRight(c.SP + 0x2C, c.T1);
			c.V0 = 0x00000004;
			c.S0 = a.ReadU32(c.V1 + 0x90);
			c.A3 = 0x00000000;
			a.WriteU32(c.SP + 0x10, 0x00000000);
			a.WriteU32(c.SP + 0x14, 0x00000000);
			a.WriteU32(c.SP + 0x18, 0x00000000);
			a.WriteU32(c.SP + 0x20, c.V0);
			a.WriteU32(c.SP + 0x1C, c.S0);
			c.RA = 0x80015B08;
			// func_8005B078 gets A0=0x49, the 8 copied bytes, A2=0x19 and A3=0. Stack arguments at
			// SP+0x10..0x20 are 0, 0, 0, the record and 4.
			MediEvil_game.func_8005B078(c,m);
			c.A0 = 0x00000000;
			c.V1 = c.S0;
			// For four inline 8-byte entries starting at the record itself, the sign-extended
			// halfword +2 of each entry's object is stored in the entry's second word.
			while (true) {
				Interrupts.Poll(c,m);
				c.V0 = a.ReadU32(c.V1);
				c.V0 = (uint)(int)(short)a.ReadU16(c.V0 + 0x0002);
				c.A0 = c.A0 + 0x00000001;
				a.WriteU32(c.V1 + 0x0004, c.V0);
				c.V0 = (c.A0 < 0x00000004) ? 1u : 0u;
				if (c.V0 == 0) {
					break;
				}
				c.V1 = c.V1 + 0x00000008;
			}
			c.V1 = c.V1 + 0x00000008;
			c.A0 = 0x00000000;
			c.A1 = c.SP + 0x30;
			// The three copied halfwords are sign-extended into words at SP+0x30..0x38 for
			// func_800361B4, and A3 holds the third value too.
			c.V0 = (uint)(int)(short)a.ReadU16(c.SP + 0x28);
			c.V1 = (uint)(int)(short)a.ReadU16(c.SP + 0x2A);
			c.A3 = (uint)(int)(short)a.ReadU16(c.SP + 0x2C);
			c.A2 = c.A0;
			a.WriteU32(c.SP + 0x30, c.V0);
			a.WriteU32(c.SP + 0x34, c.V1);
			a.WriteU32(c.SP + 0x38, c.A3);
			c.RA = 0x80015B58;
			MediEvil_game.func_800361B4(c,m);
			c.V1 = 0x1F800000;
			// func_800361B4's V0 is dereferenced and the loaded word is stored at record +0x20.
			c.V0 = a.ReadU32(c.V0);
			c.V1 = a.ReadU32(c.V1 | 0xA4);
			a.WriteU32(c.S0 + 0x20, c.V0);
			// Record +0x24 becomes 40 when word +0x30 of the +0x0C object is non-zero, and 0
			// otherwise.
			c.V0 = a.ReadU32(c.V1 + 0x0C);
			c.V0 = a.ReadU32(c.V0 + 0x30);
			if (c.V0 != 0) {
				c.V0 = 0x00000028;
			} else {
				c.V0 = 0x00000028;
				a.WriteU32(c.S0 + 0x24, 0x00000000);
				goto L0;
			}
			a.WriteU32(c.S0 + 0x24, c.V0);
			L0: ;
			c.RA = a.ReadU32(c.SP + 0x44);
			c.S0 = a.ReadU32(c.SP + 0x40);
			c.SP = c.SP + 0x48;
		}
	}
}
