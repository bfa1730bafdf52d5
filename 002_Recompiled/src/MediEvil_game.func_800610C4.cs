/*
 * Draws a list of entries from last to first, as found through a table of 32-bit pointers with u16
 * GP+1540 entries. A first scan picks the highest index whose flags at +68 have neither bit 32 nor
 * bit 64 set, so that entry can be marked. The main loop stores each entry pointer in GP+1552, and
 * every later step reads the current entry back from there. Flagged entries only update linked
 * objects and are skipped. The others get a box, a set of row slots filled from 24-byte items
 * grouped by a key, and per-item primitives spliced into a list. Unused slots are then cleared and
 * several helpers finish the entry.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;
public static partial class MediEvil_game {
	/// <summary>
	/// Reserves a 112-byte frame and saves RA, FP and S0–S7, which the body uses as loop state. The
	/// epilogue restores them in the same layout.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)] public static void func_800610C4(CpuContext c, IMemory m) { var a = (PSMemory)m; c.V0 = a.ReadU16(c.GP + 1540);
		c.SP = c.SP - 112;
		a.WriteU32(c.SP + 108, c.RA);
		a.WriteU32(c.SP + 104, c.FP);
		a.WriteU32(c.SP + 100, c.S7);
		a.WriteU32(c.SP + 96, c.S6);
		a.WriteU32(c.SP + 92, c.S5);
		a.WriteU32(c.SP + 88, c.S4);
		a.WriteU32(c.SP + 84, c.S3);
		a.WriteU32(c.SP + 80, c.S2);
		a.WriteU32(c.SP + 76, c.S1);
		a.WriteU32(c.SP + 72, c.S0);
		c.V0 = c.V0 - 1;
		// SP+48 starts at count-1. With a count of zero it becomes 0xFFFF, which reads as -1 when
		// sign-extended, so the scan below is skipped.
		a.WriteU16(c.SP + 48, (ushort)(c.V0));
		c.V0 = c.V0 << 16;
		// Scans downward and stops at the first entry whose flags have neither bit 32 nor bit 64
		// set. For example, with 3 entries where only index 2 is flagged, SP+48 ends at 1. If
		// every entry is flagged, it ends at -1.
		if ((int)c.V0 >= 0) {
			c.V0 = 2148466688;
			c.A0 = c.V0 - 3184;
			do {
				Interrupts.Poll(c, m);
				c.T0 = a.ReadU16(c.SP + 48);
				c.V0 = c.T0 << 16;
				// Shifting left by 16 and then arithmetically right by 14 sign-extends the 16-bit
				// index and multiplies it by 4, giving a byte offset into the pointer table.
				c.V0 = (uint)((int)c.V0 >> 14);
				c.V0 = c.V0 + c.A0;
				c.V1 = a.ReadU32(c.V0 + 0);
				c.V0 = a.ReadU16(c.V1 + 68);
				a.WriteU32(c.GP + 1552, c.V1);
				c.V0 = c.V0 & 96;
				if ((int)(c.V0) == 0) {
					break;
				};
				c.V0 = c.T0 - 1;
				a.WriteU16(c.SP + 48, (ushort)(c.V0));
				c.V0 = c.V0 << 16;
			} while ((int)c.V0 >= 0);
		};
		// The main loop keeps its index at SP+40 and runs from count-1 down to 0. It enters at
		// L_80061340, which stores the index and stops once the index goes negative.
		c.V0 = a.ReadU16(c.GP + 1540);
		c.V0 = c.V0 - 1;
		goto L_80061340;
		L_800610F8:
		Interrupts.Poll(c, m);
		c.T1 = a.ReadU16(c.SP + 40);
		c.V1 = c.V1 - 3184;
		c.V0 = c.T1 << 16;
		c.A0 = (uint)((int)c.V0 >> 16);
		c.V0 = c.A0 << 2;
		c.V0 = c.V0 + c.V1;
		c.V1 = a.ReadU32(c.V0 + 0);
		c.V0 = a.ReadU16(c.V1 + 68);
		a.WriteU32(c.GP + 1552, c.V1);
		c.V0 = c.V0 & 96;
		// Entries with bit 32 or 64 clear their +124 field and call func_80062580. They skip
		// drawing unless s16 +122 is nonzero and bit 2 of the u16 at offset 4 of their +4 object
		// is clear.
		if ((int)(c.V0) != 0) {
			a.WriteU16(c.V1 + 124, (ushort)(0));
			c.RA = 0x8006119C;
			func_80062580(c, m);
			c.V1 = a.ReadU32(c.GP + 1552);
			c.V0 = (uint)(short)a.ReadU16(c.V1 + 122);
			if ((int)(c.V0) != 0) {
				c.V0 = a.ReadU32(c.V1 + 4);
				c.V0 = a.ReadU16(c.V0 + 4);
				c.V0 = c.V0 & 2;
				if ((int)(c.V0) == 0) {
					goto L_8006119C;
				};
			};
			c.V0 = a.ReadU16(c.V1 + 68);
			c.V0 = c.V0 & 32;
			// For bit 32, the +4 object either gets 401 written to its first word (bit 16 clear)
			// or has its u16 at +4 cleared (bit 16 set).
			if ((int)(c.V0) != 0) {
				c.V1 = a.ReadU32(c.V1 + 4);
				c.V0 = a.ReadU16(c.V1 + 4);
				c.V0 = c.V0 & 16;
				if ((int)(c.V0) == 0) {
					c.V0 = 401;
				} else {
					c.V0 = 401;
					a.WriteU16(c.V1 + 4, (ushort)(0));
					goto L_80061180;
				}
				a.WriteU32(c.V1 + 0, c.V0);
			};
			L_80061180:
			c.V0 = a.ReadU32(c.GP + 1552);
			c.V1 = a.ReadU32(c.V0 + 56);
			// Sets bit 16 in the word at +4 of the objects at +56 and +60, skipping whichever
			// pointer is null.
			if (c.V1 != 0) {
				c.V0 = a.ReadU32(c.V1 + 4);
				c.V0 = c.V0 | 16;
				a.WriteU32(c.V1 + 4, c.V0);
				c.V0 = a.ReadU32(c.GP + 1552);
			};
			c.V1 = a.ReadU32(c.V0 + 60);
			if (c.V1 != 0) {
				c.V0 = a.ReadU32(c.V1 + 4);
				c.V0 = c.V0 | 16;
				a.WriteU32(c.V1 + 4, c.V0);
			};
			c.V1 = a.ReadU32(c.GP + 1552);
			c.V0 = a.ReadU16(c.V1 + 68);
			// Sets bit 128 in the flags, then jumps to the loop decrement without drawing.
			c.V0 = c.V0 | 128;
			a.WriteU16(c.V1 + 68, (ushort)(c.V0));
			goto L_80061330;
		};
		c.T0 = a.ReadU16(c.SP + 48);
		c.V0 = c.T0 << 16;
		c.V0 = (uint)((int)c.V0 >> 16);
		// Only the index chosen by the first scan gets 128 at +124. Every other unflagged entry
		// gets 0.
		if ((int)(c.A0) != (int)(c.V0)) {
			c.V0 = 128;
		} else {
			c.V0 = 128;
			a.WriteU16(c.V1 + 124, (ushort)(c.V0));
			goto L_80061208;
		}
		a.WriteU16(c.V1 + 124, (ushort)(0));
		L_80061208:
		c.RA = 0x800612A4;
		func_80062580(c, m);
		L_8006119C:
		c.V0 = a.ReadU32(c.GP + 1552);
		c.V0 = a.ReadU32(c.V0 + 48);
		// A nonzero +48 pointer is kept at SP+68 for the bit-64 checks on items. Otherwise SP+68
		// is 0.
		if (c.V0 != 0) {
			a.WriteU32(c.SP + 68, c.V0);
			c.V0 = 2148466688;
			c.V0 = c.V0 - 10360;
			a.WriteU32(c.GP + 1572, c.V0);
		} else {
			a.WriteU32(c.SP + 68, 0);
		}
		c.V0 = a.ReadU32(c.GP + 1552);
		c.A0 = a.ReadU32(c.V0 + 28);
		c.A2 = a.ReadU16(c.V0 + 82);
		c.V1 = a.ReadU16(c.V0 + 104);
		c.A1 = (uint)(short)a.ReadU16(c.V0 + 80);
		c.A3 = (uint)(short)a.ReadU16(c.V0 + 122);
		c.A2 = c.A2 + c.V1;
		c.A2 = c.A2 + 2;
		c.A2 = c.A2 << 16;
		c.A2 = (uint)((int)c.A2 >> 16);
		// Copies the low byte of s16 +122 into all four bytes. For example, 0x40 becomes
		// 0x40404040. This value is kept at SP+64 and passed to later drawing calls.
		c.V1 = c.A3 << 24;
		c.V0 = c.A3 << 16;
		c.V1 = c.V1 | c.V0;
		c.V0 = c.A3 << 8;
		c.V1 = c.V1 | c.V0;
		c.V1 = c.V1 | c.A3;
		a.WriteU32(c.SP + 64, c.V1);
		c.RA = 0x80061324;
		func_8009E91C(c, m);
		c.V0 = a.ReadU32(c.GP + 1552);
		c.A0 = a.ReadU32(c.V0 + 28);
		c.S7 = 0;
		c.RA = 0x80061338;
		func_800A05FC(c, m);
		c.V0 = a.ReadU32(c.GP + 1552);
		c.V0 = a.ReadU32(c.V0 + 28);
		c.T1 = a.ReadU32(c.SP + 64);
		c.A0 = a.ReadU16(c.V0 + 12);
		c.A1 = a.ReadU16(c.V0 + 14);
		c.A2 = a.ReadU16(c.V0 + 16);
		c.A3 = a.ReadU16(c.V0 + 18);
		c.V0 = a.ReadU32(c.GP + 1504);
		a.WriteU32(c.SP + 16, c.T1);
		// Pads the four u16 values at offsets 12–18 of the +28 object by -5, -3, +8 and +4. For
		// example, 100 at offset 12 becomes 95. Each result is sign-extended to 16 bits before
		// func_80078C74 is called.
		c.A0 = c.A0 - 5;
		c.A0 = c.A0 << 16;
		c.A0 = (uint)((int)c.A0 >> 16);
		c.A1 = c.A1 - 3;
		c.A1 = c.A1 << 16;
		c.A1 = (uint)((int)c.A1 >> 16);
		c.A2 = c.A2 + 8;
		c.A2 = c.A2 << 16;
		c.A2 = (uint)((int)c.A2 >> 16);
		c.A3 = c.A3 + 4;
		c.A3 = c.A3 << 16;
		c.A3 = (uint)((int)c.A3 >> 16);
		a.WriteU32(c.SP + 20, c.V0);
		c.RA = 0x80061398;
		func_80078C74(c, m);
		c.A1 = a.ReadU32(c.GP + 1552);
		c.V0 = a.ReadU32(c.A1 + 28);
		// Positions the +56 object at the +28 origin plus offsets +138/+146 and +140/+150. The +60
		// object's y becomes +82 plus +88.
		c.V1 = a.ReadU16(c.V0 + 12);
		c.V0 = a.ReadU16(c.A1 + 138);
		c.V1 = c.V1 + c.V0;
		c.V0 = a.ReadU16(c.A1 + 146);
		c.A0 = a.ReadU32(c.A1 + 56);
		c.V0 = c.V0 + c.V1;
		a.WriteU16(c.A0 + 24, (ushort)(c.V0));
		c.V0 = a.ReadU32(c.A1 + 28);
		c.V1 = a.ReadU16(c.V0 + 14);
		c.V0 = a.ReadU16(c.A1 + 140);
		c.V1 = c.V1 + c.V0;
		c.V0 = a.ReadU16(c.A1 + 150);
		c.A0 = a.ReadU32(c.A1 + 56);
		c.V0 = c.V0 + c.V1;
		a.WriteU16(c.A0 + 26, (ushort)(c.V0));
		c.V0 = a.ReadU16(c.A1 + 82);
		c.V1 = a.ReadU16(c.A1 + 88);
		c.A0 = a.ReadU32(c.A1 + 60);
		c.V0 = c.V0 + c.V1;
		a.WriteU16(c.A0 + 26, (ushort)(c.V0));
		c.V0 = (uint)(short)a.ReadU16(c.A1 + 92);
		c.A2 = (uint)(short)a.ReadU16(c.A1 + 72);
		if (c.A2 != 0) {
			// Mirrors a MIPS divide. The int.MinValue / -1 case is set by hand (quotient
			// int.MinValue, remainder 0) because C# would throw an OverflowException.
			if (c.V0 == 2147483648 && c.A2 == 0xFFFFFFFF) {
				c.LO = 2147483648;
				c.HI = 0;
			} else {
				c.LO = (uint)((int)c.V0 / (int)c.A2);
				c.HI = (uint)((int)c.V0 % (int)c.A2);
			}
		}
		// The remainder of s16 +92 by s16 +72 goes to SP+32. For example, 25 and 10 give 5. SP+24,
		// the previous key, starts at -1.
		c.A0 = c.HI;
		c.T0 = 0xFFFFFFFF;
		a.WriteU16(c.SP + 24, (ushort)(c.T0));
		c.S6 = a.ReadU16(c.A1 + 134);
		c.V0 = a.ReadU32(c.A1 + 160);
		c.V1 = a.ReadU32(c.A1 + 40);
		c.V0 = c.V0 << 2;
		// FP walks the pointer table at +40 from index u32 +160. S3 points into the slot table at
		// +36 at index s16 +134.
		c.FP = c.V1 + c.V0;
		c.V0 = (uint)(short)a.ReadU16(c.A1 + 134);
		c.V1 = a.ReadU32(c.A1 + 36);
		c.V0 = c.V0 << 2;
		a.WriteU16(c.SP + 32, (ushort)(c.A0));
		c.A0 = c.A0 << 16;
		// A nonzero remainder adds one extra row pass. For example, +134 = 3 with remainder 5
		// gives 4 passes.
		if ((int)(c.A0) == 0) {
			c.S3 = c.V1 + c.V0;
		} else {
			c.S3 = c.V1 + c.V0;
			c.S6 = c.S6 + 1;
		}
		c.V1 = a.ReadU32(c.A1 + 8);
		c.V0 = 2148401152;
		c.V0 = c.V0 - 23720;
		// When +8 matches the constant, the vertical offset at SP+56 is 0. Otherwise it is (s16
		// +72 - 15) >> 1, so 25 gives 5.
		if (c.V1 == c.V0) {
			c.V0 = c.A2 - 15;
		} else {
			c.V0 = c.A2 - 15;
			c.V0 = c.V0 >> 1;
			a.WriteU16(c.SP + 56, (ushort)(c.V0));
			goto L_80061454;
		}
		a.WriteU16(c.SP + 56, (ushort)(0));
		L_80061454:
		c.A1 = a.ReadU32(c.GP + 1552);
		c.V0 = a.ReadU16(c.A1 + 68);
		c.V0 = c.V0 & 16;
		// With flag 16 set, slot S3+4 is placed from +80, +82, +86 and +106, then filled by
		// func_800A6A3C using GP+440 = +112. The next optional slot then moves to S3+8.
		if ((int)(c.V0) == 0) {
			c.A0 = c.S3 + 4;
		} else {
			c.A0 = c.S3 + 4;
			c.V1 = a.ReadU32(c.S3 + 4);
			c.V0 = a.ReadU16(c.A1 + 80);
			a.WriteU16(c.V1 + 24, (ushort)(c.V0));
			c.V1 = a.ReadU16(c.A1 + 82);
			c.V0 = a.ReadU16(c.A1 + 86);
			c.V1 = c.V1 + c.V0;
			c.V0 = a.ReadU16(c.A1 + 106);
			c.A0 = a.ReadU32(c.S3 + 4);
			c.V1 = c.V1 - c.V0;
			a.WriteU16(c.A0 + 26, (ushort)(c.V1));
			c.V0 = a.ReadU32(c.A1 + 112);
			a.WriteU32(c.GP + 440, c.V0);
			c.A0 = a.ReadU32(c.S3 + 4);
			c.A2 = a.ReadU16(c.A1 + 118);
			c.A1 = 2148466688;
			c.A1 = c.A1 - 10356;
			c.RA = 0x800614E8;
			func_800A6A3C(c, m);
			c.A0 = c.S3 + 8;
			c.A1 = a.ReadU32(c.GP + 1552);
		}
		c.V0 = a.ReadU16(c.A1 + 68);
		c.V0 = c.V0 & 8;
		// With flag 8 set, the next optional slot is placed at +80/+82 and filled using +108 and
		// +116.
		if ((int)(c.V0) == 0) {
			c.V0 = c.S6 - 1;
			goto L_800615F4;
		}
		c.V0 = c.S6 - 1;
		c.V1 = a.ReadU32(c.A0 + 0);
		c.V0 = a.ReadU16(c.A1 + 80);
		a.WriteU16(c.V1 + 24, (ushort)(c.V0));
		c.V1 = a.ReadU32(c.A0 + 0);
		c.V0 = a.ReadU16(c.A1 + 82);
		a.WriteU16(c.V1 + 26, (ushort)(c.V0));
		c.V0 = a.ReadU32(c.A1 + 108);
		a.WriteU32(c.GP + 440, c.V0);
		c.A0 = a.ReadU32(c.A0 + 0);
		c.A2 = a.ReadU16(c.A1 + 116);
		c.A1 = 2148466688;
		c.A1 = c.A1 - 10356;
		c.RA = 0x8006154C;
		func_800A6A3C(c, m);
		c.V0 = c.S6 - 1;
		goto L_800615F4;
		L_8006155C:
		Interrupts.Poll(c, m);
		c.S4 = a.ReadU32(c.FP + 0);
		c.T1 = a.ReadU16(c.SP + 24);
		c.V0 = c.T1 << 16;
		c.V1 = (uint)(short)a.ReadU16(c.S4 + 0);
		c.V0 = (uint)((int)c.V0 >> 16);
		// A row starts only when its first item's s16 key is greater than the previous row's key.
		// Otherwise the row loop ends early at L_800617F8.
		c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
		c.V1 = a.ReadU16(c.S4 + 0);
		if ((int)(c.V0) == 0) {
			c.FP = c.FP + 4;
			goto L_800617F8;
		}
		c.FP = c.FP + 4;
		c.V0 = a.ReadU32(c.GP + 1552);
		c.A0 = a.ReadU32(c.V0 + 8);
		a.WriteU16(c.GP + 1568, (ushort)(0));
		if (c.A0 == 0) {
			a.WriteU16(c.SP + 24, (ushort)(c.V1));
		} else {
			a.WriteU16(c.SP + 24, (ushort)(c.V1));
			c.V0 = (uint)(short)a.ReadU16(c.S4 + 0);
			// The key selects a 24-byte record: key*3 << 3. Key 2 gives offset 48 into the table
			// at offset 8 of the +8 object. A nonzero word at record +16 is called with the item
			// in A0.
			c.V1 = c.V0 << 1;
			c.V1 = c.V1 + c.V0;
			c.V0 = a.ReadU32(c.A0 + 8);
			c.V1 = c.V1 << 3;
			c.V0 = c.V0 + c.V1;
			c.V1 = a.ReadU32(c.V0 + 16);
			a.WriteU32(c.GP + 1584, c.V0);
			if (c.V1 != 0) {
				c.A0 = c.S4;
				c.RA = 0x800615C8;
				Dispatcher.Call(c, m, c.V1);
			};
			c.V0 = a.ReadU32(c.GP + 1584);
			c.V0 = a.ReadU32(c.V0 + 20);
			c.V0 = c.V0 & 64;
			// Bit 64 of record +20 sets GP+1568 to 1. This later halves the shade value and adds
			// 2048 to the draw mode.
			if ((int)(c.V0) == 0) {
				c.T0 = 1;
			} else {
				c.T0 = 1;
				a.WriteU16(c.GP + 1568, (ushort)(c.T0));
			}
		}
		c.S5 = 0;
		// S4 steps over 24-byte items, and S2 = S4+10 addresses the item's later fields. Items
		// stay in this row while their key equals SP+24.
		c.S2 = c.S4 + 10;
		do {
			Interrupts.Poll(c, m);
			c.V0 = a.ReadU16(c.S2 - 8);
			c.V0 = c.V0 & 1;
			long product;
			// Bit 1 of the item's u16 at +2 picks the primitive path. Clear items instead fill the
			// current row slot.
			if ((int)(c.V0) != 0) {
				c.S0 = c.S4;
			} else {
				c.S0 = c.S4;
				c.V1 = a.ReadU32(c.S3 + 0);
				c.V0 = a.ReadU16(c.V1 + 20);
				c.A0 = a.ReadU32(c.GP + 1552);
				// The 65529 mask clears bits 2 and 4 of the slot's u16 at +20 before they are
				// reapplied from the record.
				c.V0 = c.V0 & 65529;
				a.WriteU16(c.V1 + 20, (ushort)(c.V0));
				c.V0 = a.ReadU16(c.A0 + 72);
				// Row y is SP+56 + (u16 +72 × row index S7) - SP+32. For example, 5 + 12×2 - 5 =
				// 24.
				product = (long)(int)c.V0 * (long)(int)c.S7;
				c.LO = (uint)product;
				c.HI = (uint)(product >> 32);
				c.T1 = a.ReadU16(c.SP + 32);
				c.T0 = c.LO;
				c.V0 = c.T0 - c.T1;
				c.T0 = a.ReadU16(c.SP + 56);
				c.V1 = a.ReadU32(c.S3 + 0);
				c.V0 = c.T0 + c.V0;
				a.WriteU16(c.V1 + 26, (ushort)(c.V0));
				c.V0 = a.ReadU32(c.A0 + 8);
				if (c.V0 != 0) {
					c.V0 = a.ReadU32(c.GP + 1584);
					c.V0 = a.ReadU32(c.V0 + 20);
					c.V0 = c.V0 & 4;
					if ((int)(c.V0) == 0) {
						c.T1 = 1;
					} else {
						c.T1 = 1;
						c.V1 = a.ReadU32(c.S3 + 0);
						c.V0 = a.ReadU16(c.V1 + 20);
						c.V0 = c.V0 | 4;
						goto L_8006163C;
					}
					c.V0 = (uint)(short)a.ReadU16(c.GP + 1568);
					if ((int)(c.V0) != (int)(c.T1)) {
						goto L_8006166C;
					};
					c.V1 = a.ReadU32(c.S3 + 0);
					c.V0 = a.ReadU16(c.V1 + 20);
					c.V0 = c.V0 | 2;
					L_8006163C:
					a.WriteU16(c.V1 + 20, (ushort)(c.V0));
					L_8006166C:
					c.V0 = a.ReadU32(c.GP + 1584);
					// Record bit 32 or bit 2097152 draws an extra box with A0 = -5, A1 one pixel
					// above the row's bottom, A2 = width +84 + 10, and A3 = 0.
					c.V1 = 2097152;
					c.V0 = a.ReadU32(c.V0 + 20);
					c.V1 = c.V1 | 32;
					c.V0 = c.V0 & c.V1;
					if ((int)(c.V0) == 0) {
						c.A0 = 4294967291;
					} else {
						c.A0 = 4294967291;
						c.V0 = a.ReadU32(c.S3 + 0);
						c.V1 = a.ReadU32(c.GP + 1552);
						c.T0 = a.ReadU32(c.SP + 64);
						c.T1 = a.ReadU16(c.SP + 56);
						c.A1 = a.ReadU16(c.V0 + 26);
						c.V0 = a.ReadU16(c.V1 + 72);
						c.A2 = a.ReadU16(c.V1 + 84);
						c.A3 = 0;
						a.WriteU32(c.SP + 16, c.T0);
						c.A1 = c.A1 + c.V0;
						c.A1 = c.A1 - c.T1;
						c.A1 = c.A1 - 1;
						c.A1 = c.A1 << 16;
						c.A1 = (uint)((int)c.A1 >> 16);
						c.A2 = c.A2 + 10;
						c.A2 = c.A2 << 16;
						c.V0 = a.ReadU32(c.V1 + 28);
						c.A2 = (uint)((int)c.A2 >> 16);
						a.WriteU32(c.SP + 20, c.V0);
						c.RA = 0x80061718;
						func_80078C74(c, m);
					}
				}
				c.V0 = a.ReadU32(c.GP + 1552);
				c.A0 = a.ReadU32(c.S3 + 0);
				c.A2 = a.ReadU16(c.V0 + 126);
				c.A1 = c.S0 + 8;
				c.RA = 0x8006172C;
				func_800A6A3C(c, m);
				c.V0 = a.ReadU32(c.S3 + 0);
				// Each filled slot gets 1 at +16, and S3 moves down one slot. This path skips the
				// S5 increment.
				c.S3 = c.S3 - 4;
				c.T0 = 1;
				a.WriteU32(c.V0 + 16, c.T0);
				goto L_80061958;
			};
			c.V0 = 528482304;
			c.V0 = a.ReadU32(c.V0 + 4);
			c.A0 = a.ReadU16(c.S2 - 6);
			c.A1 = a.ReadU32(c.GP + 1552);
			c.V1 = c.V0 << 3;
			c.V1 = c.V1 - c.V0;
			c.V0 = a.ReadU32(c.S2 + 2);
			c.V1 = c.V1 << 2;
			// S0 = word at item +12 + 28 × the word read from the constant address plus 4, so an
			// index of 2 gives offset 56.
			c.S0 = c.V0 + c.V1;
			a.WriteU16(c.S0 + 16, (ushort)(c.A0));
			c.V0 = a.ReadU16(c.A1 + 72);
			product = (long)(int)c.V0 * (long)(int)c.S7;
			c.LO = (uint)product;
			c.HI = (uint)(product >> 32);
			c.T0 = a.ReadU16(c.SP + 32);
			c.V0 = a.ReadU16(c.S2 - 4);
			c.V0 = c.V0 - c.T0;
			c.T0 = 1;
			c.T1 = c.LO;
			c.V0 = c.V0 + c.T1;
			a.WriteU16(c.S0 + 18, (ushort)(c.V0));
			c.V0 = (uint)(short)a.ReadU16(c.GP + 1568);
			c.V1 = a.ReadU16(c.A1 + 122);
			if ((int)(c.V0) != (int)(c.T0)) {
				c.V0 = c.V1 << 16;
			} else {
				c.V0 = c.V1 << 16;
				// When GP+1568 is 1, the shade is halved by an arithmetic shift. For example, 128
				// becomes 64. The result is written to bytes 12–14.
				c.V1 = (uint)((int)c.V0 >> 17);
				c.V0 = c.V1 << 16;
			}
			c.S1 = (uint)((int)c.V0 >> 16);
			c.A0 = 16711680;
			c.A0 = c.A0 | 65535;
			c.A2 = 4278190080;
			a.WriteU8(c.S0 + 14, (byte)(c.S1));
			a.WriteU8(c.S0 + 13, (byte)(c.S1));
			a.WriteU8(c.S0 + 12, (byte)(c.S1));
			c.A1 = 528482304;
			c.A1 = a.ReadU32(c.A1 + 156);
			c.V1 = a.ReadU32(c.S0 + 0);
			c.V0 = a.ReadU32(c.A1 + 8);
			// Splices S0 in front of the list whose 24-bit link sits in the low bits of the word
			// at A1+8. The top byte of both words is kept.
			c.V1 = c.V1 & c.A2;
			c.V0 = c.V0 & c.A0;
			c.V1 = c.V1 | c.V0;
			a.WriteU32(c.S0 + 0, c.V1);
			c.V0 = a.ReadU32(c.A1 + 8);
			c.A0 = c.S0 & c.A0;
			c.V0 = c.V0 & c.A2;
			c.V0 = c.V0 | c.A0;
			a.WriteU32(c.A1 + 8, c.V0);
			c.V1 = a.ReadU16(c.S2 - 8);
			c.V0 = c.V1 & 8;
			// Bit 8 runs the callback at record offset 20 of the +8 object. A null callback draws
			// nothing.
			if ((int)(c.V0) != 0) {
				c.A1 = a.ReadU32(c.GP + 1552);
				c.V0 = a.ReadU32(c.A1 + 8);
				c.A2 = a.ReadU32(c.V0 + 20);
				if (c.A2 == 0) {
					c.A0 = c.V1 & 64;
				} else {
					c.A0 = c.V1 & 64;
					if (c.A0 != 0) {
						c.T1 = a.ReadU32(c.SP + 68);
						c.V1 = (uint)(sbyte)a.ReadU8(c.S2 + 1);
						c.V0 = a.ReadU32(c.T1 + 0);
						// With bit 64 set, an item whose sbyte at +11 differs from the first word
						// of the SP+68 object is skipped.
						if (c.V1 != c.V0) {
							goto L_80061954;
						}
					}
					if (c.A0 == 0) {
						c.S1 = 2;
					} else {
						c.S1 = 2;
						c.T0 = a.ReadU32(c.SP + 68);
						c.V0 = a.ReadU32(c.T0 + 8);
						c.V1 = (uint)(short)a.ReadU16(c.S2 - 6);
						c.V0 = 0 - c.V0;
						// With bit 64, the callback runs only if s16 item +4 lies strictly between
						// -word +8 of the SP+68 object and s16 +84. Otherwise S1 stays 2 and draws
						// directly.
						c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
						if ((int)(c.V0) == 0) {
							goto L_800619A0;
						}
						c.V0 = (uint)(short)a.ReadU16(c.A1 + 84);
						c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0;
						if ((int)(c.V0) == 0) {
							goto L_800619A0;
						}
						c.V1 = (uint)(sbyte)a.ReadU8(c.S2 + 1);
						c.V0 = c.V1 << 1;
						c.V0 = c.V0 + c.V1;
						c.V1 = a.ReadU32(c.A1 + 52);
						// Shifting by S1 = 2 multiplies by 4, so the index is sbyte × 12 into the
						// +52 table. A match with the item count S5 raises the mode to 3.
						c.V0 = c.V0 << (int)(c.S1 & 31);
						c.V0 = c.V0 + c.V1;
						c.V1 = c.S5 << 16;
						c.V0 = (uint)(short)a.ReadU16(c.V0 + 0);
						c.V1 = (uint)((int)c.V1 >> 16);
						if (c.V0 == c.V1) {
							c.S1 = 3;
						}
						c.A0 = a.ReadU8(c.S2 + 0);
						c.A1 = c.S1;
						goto L_800619B0;
					}
					c.A0 = a.ReadU8(c.S2 + 0);
					c.A1 = 0;
					L_800619B0:
					c.RA = 0x800618DC;
					Dispatcher.Call(c, m, c.A2);
					c.S1 = c.V0;
					L_800619A0:
					if (c.S1 != 0) {
						c.A1 = (uint)(short)a.ReadU16(c.S0 + 16);
						c.A2 = (uint)(short)a.ReadU16(c.S0 + 24);
						c.A0 = c.S1;
						c.RA = 0x800618F8;
						func_80078FF4(c, m);
						c.A0 = c.S1;
						c.A1 = (uint)(short)a.ReadU16(c.S0 + 18);
						c.A2 = (uint)(short)a.ReadU16(c.S0 + 26);
						c.S0 = c.V0;
						c.RA = 0x8006190C;
						func_80079050(c, m);
						c.A3 = c.S1;
						c.S0 = c.S0 << 16;
						c.A0 = (uint)((int)c.S0 >> 16);
						c.V0 = c.V0 << 16;
						c.V1 = (uint)(short)a.ReadU16(c.GP + 1568);
						c.T1 = 1;
						if ((int)(c.V1) != (int)(c.T1)) {
							c.A1 = (uint)((int)c.V0 >> 16);
						} else {
							c.A1 = (uint)((int)c.V0 >> 16);
							c.A3 = c.A3 | 2048;
						}
						c.V0 = a.ReadU32(c.GP + 1552);
						c.A2 = a.ReadU32(c.SP + 64);
						c.V0 = a.ReadU32(c.V0 + 28);
						a.WriteU32(c.SP + 16, c.V0);
						c.RA = 0x80061944;
						func_80078A78(c, m);
					}
				}
			};
			L_80061954:
			c.S5 = c.S5 + 1;
			L_80061958:
			c.V0 = a.ReadU32(c.FP + 0);
			c.S4 = c.S4 + 24;
			// The row ends when S4 reaches the next row pointer at FP or when the key changes.
			if (c.S4 == c.V0) {
				c.S2 = c.S2 + 24;
				break;
			};
			c.S2 = c.S2 + 24;
			c.T0 = a.ReadU16(c.SP + 24);
			c.V1 = (uint)(short)a.ReadU16(c.S4 + 0);
			c.V0 = c.T0 << 16;
			c.V0 = (uint)((int)c.V0 >> 16);
		} while ((int)(c.V1) == (int)(c.V0));
		// S7 counts rows and feeds the y offset. S6 counts down the remaining row passes.
		c.S7 = c.S7 + 1;
		c.V0 = c.S6 - 1;
		L_800615F4:
		c.S6 = c.V0;
		c.V0 = c.V0 << 16;
		c.V0 = (uint)((int)c.V0 >> 16);
		c.V1 = 0xFFFFFFFF;
		// S6 is compared as s16 against -1, so exactly S6 passes run from its starting value.
		if ((int)(c.V0) != (int)(c.V1)) {
			goto L_8006155C;
		};
		L_800617F8:
		c.V1 = a.ReadU32(c.GP + 1552);
		c.V0 = a.ReadU32(c.V1 + 36);
		c.V0 = ((uint)(c.S3) < (uint)(c.V0)) ? 1u : 0;
		// Every slot from S3 down to the +36 table base that was not filled gets 0 at +16.
		if ((int)(c.V0) == 0) {
			do {
				Interrupts.Poll(c, m);
				c.V0 = a.ReadU32(c.S3 + 0);
				a.WriteU32(c.V0 + 16, 0);
				c.V0 = a.ReadU32(c.V1 + 36);
				c.S3 = c.S3 - 4;
				c.V0 = ((uint)(c.S3) < (uint)(c.V0)) ? 1u : 0;
			} while ((int)(c.V0) == 0);
		};
		c.V0 = a.ReadU32(c.GP + 1552);
		c.A0 = (uint)(short)a.ReadU16(c.V0 + 122);
		c.A1 = a.ReadU32(c.V0 + 36);
		c.A2 = (uint)(short)a.ReadU16(c.V0 + 120);
		c.RA = 0x800619E8;
		func_80062730(c, m);
		c.RA = 0x800619F0;
		func_80061B00(c, m);
		c.A1 = a.ReadU32(c.GP + 1552);
		c.V0 = 2148401152;
		c.V1 = a.ReadU32(c.A1 + 8);
		c.V0 = c.V0 - 23524;
		// Only when +8 holds this second constant does an extra block store SP+64 into the object
		// at 280 past the GP+1884 target and call func_8007729C twice.
		if (c.V1 != c.V0) {
			c.T0 = 2148401152;
		} else {
			c.T0 = 2148401152;
			c.V0 = a.ReadU32(c.GP + 1884);
			c.V1 = a.ReadU32(c.V0 + 0);
			c.T1 = a.ReadU32(c.SP + 64);
			c.V1 = c.V1 + 280;
			a.WriteU32(c.V1 + 20, c.T1);
			c.V0 = a.ReadU16(c.A1 + 82);
			c.A0 = a.ReadU16(c.A1 + 86);
			c.T0 = c.T0 - 10420;
			a.WriteU32(c.GP + 1896, c.V1);
			c.V1 = a.ReadU16(c.GP + 1544);
			c.V0 = c.V0 + c.A0;
			c.V0 = c.V0 - 21;
			a.WriteU16(c.T0 + 130, (ushort)(c.V0));
			c.V0 = 43;
			// When u16 GP+1544 is 43, the first call keeps the previous x at +128 instead of
			// setting +80 + 8.
			if ((int)(c.V1) == (int)(c.V0)) {
				c.A0 = c.V1;
			} else {
				c.A0 = c.V1;
				c.V0 = a.ReadU16(c.A1 + 80);
				c.V0 = c.V0 + 8;
				a.WriteU16(c.T0 + 128, (ushort)(c.V0));
				c.RA = 0x80061A60;
				func_8007729C(c, m);
			}
			// The second call uses 38 and moves the point 3 up and to +80 + +84 - 58.
			c.A0 = 38;
			c.T1 = 2148401152;
			c.T1 = c.T1 - 10420;
			c.A1 = a.ReadU32(c.GP + 1552);
			c.V0 = a.ReadU16(c.T1 + 130);
			c.V1 = a.ReadU16(c.A1 + 80);
			c.A1 = a.ReadU16(c.A1 + 84);
			c.V0 = c.V0 - 3;
			a.WriteU16(c.T1 + 130, (ushort)(c.V0));
			c.V1 = c.V1 + c.A1;
			c.V1 = c.V1 - 58;
			a.WriteU16(c.T1 + 128, (ushort)(c.V1));
			c.RA = 0x80061A94;
			func_8007729C(c, m);
		};
		// Finishes with func_8009FD78 on the +28 object and func_800A05FC on the GP+1504 value.
		c.V0 = a.ReadU32(c.GP + 1552);
		c.A0 = a.ReadU32(c.V0 + 28);
		c.RA = 0x80061AA8;
		func_8009FD78(c, m);
		c.A0 = a.ReadU32(c.GP + 1504);
		c.RA = 0x80061AB4;
		func_800A05FC(c, m);
		L_80061330:
		c.T0 = a.ReadU16(c.SP + 40);
		// Both the skipped and the drawn paths continue the loop from this point.
		c.V0 = c.T0 - 1;
		L_80061340:
		a.WriteU16(c.SP + 40, (ushort)(c.V0));
		c.V0 = c.V0 << 16;
		if ((int)c.V0 >= 0) {
			c.V1 = 2148466688;
			goto L_800610F8;
		};
		c.V1 = 2148466688;
		// Restores the registers saved on entry and releases the 112-byte frame.
		c.RA = a.ReadU32(c.SP + 108);
		c.FP = a.ReadU32(c.SP + 104);
		c.S7 = a.ReadU32(c.SP + 100);
		c.S6 = a.ReadU32(c.SP + 96);
		c.S5 = a.ReadU32(c.SP + 92);
		c.S4 = a.ReadU32(c.SP + 88);
		c.S3 = a.ReadU32(c.SP + 84);
		c.S2 = a.ReadU32(c.SP + 80);
		c.S1 = a.ReadU32(c.SP + 76);
		c.S0 = a.ReadU32(c.SP + 72);
		c.SP = c.SP + 112;
	}
}
