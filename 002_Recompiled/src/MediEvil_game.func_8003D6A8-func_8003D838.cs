/*
 * Steps an object through a table of entries. Each entry leads to a record that holds a point
 * count byte and a pointer to 8-byte points of signed 16-bit x, y, z. func_8003D6A8 must run
 * first, because it sets the cursor (entry index byte +2, point index byte +3, record pointer +4,
 * point pointer +8) and the reach threshold at +0x18. Each call of func_8003D838 then compares the
 * current point with the position words at +0x24, +0x28 and +0x2C of the structure pointed to by
 * 528482304 + 0xA4, and advances the cursor and updates dependent state. func_8003D808 hands off
 * and clears the pointer at +0x1C.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
public static partial class MediEvil_game {

/// <summary>
/// Sets up the object at A1 from the data at A0. It gives object+0x14, the A0 pointer and 12 to
/// func_800234C4, then calls func_8003E004 when bit 1 of the A0 halfword is set and func_8003E2C0
/// otherwise. After that it points the cursor at the current entry and point and records reference
/// values. Object and source stay in S0 and S1 across the calls, which is why those registers are
/// saved on the 32-byte frame first.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8003D6A8(CpuContext c, IMemory m) {
	var a = (PSMemory)m;

	c.SP = c.SP - 32;
	a.WriteU32(c.SP + 0x14, (uint)(c.S1));
	c.S1 = (uint)(c.A0);
	a.WriteU32(c.SP + 0x10, (uint)(c.S0));
	c.S0 = (uint)(c.A1);
	c.A0 = (uint)(c.S0 + 0x14);
	c.A1 = (uint)(c.S1);
	a.WriteU32(c.SP + 0x18, (uint)(c.RA));
	c.A2 = 12;
	c.RA = 2147735248;
	func_800234C4(c, m);
	c.V0 = a.ReadU16(c.S1 + 0x0);
	c.V0 = (uint)(c.V0 & 0x1);
	if (c.V0 != 0) {
		c.A0 = (uint)(c.S0);
		c.RA = 2147735276;
		func_8003E004(c, m);
		// A1 is loaded in both branches because the lookup below reads the word at A1 - 0x1184.
		c.A1 = 2148466688;
	} else {
		c.A0 = (uint)(c.S0);
		c.RA = 2147735292;
		func_8003E2C0(c, m);
		c.A1 = 2148466688;
	}
	// The entry address is the signed byte at +2 times 4 plus the table pointer at +0x1C, and the
	// entry's halfword at +2 is the record index n.
	c.V0 = (uint)((sbyte)a.ReadU8(c.S0 + 0x2));
	c.V1 = a.ReadU32(c.S0 + 0x1C);
	c.V0 = (uint)(c.V0 << 2);
	c.V0 = (uint)(c.V0 + c.V1);
	c.A0 = (uint)(a.ReadU16(c.V0 + 0x2));
	// Following the words at A1 - 0x1184, then +0x60, then +0xC reaches an array of 12-byte
	// records. n*12 is built as ((n<<1)+n)<<2, so n = 5 lands at offset 60, and that record's
	// address is stored at +4.
	c.V1 = a.ReadU32(c.A1 - 0x1184);
	c.V0 = (uint)(c.A0 << 1);
	c.V1 = a.ReadU32(c.V1 + 0x60);
	c.V0 = (uint)(c.V0 + c.A0);
	c.V1 = a.ReadU32(c.V1 + 0xC);
	c.V0 = (uint)(c.V0 << 2);
	c.V1 = (uint)(c.V1 + c.V0);
	// The point pointer at +8 is the record's array pointer (its +8 word) plus the signed byte at
	// +3 times 8, so point index 2 adds 16.
	c.V0 = (uint)((sbyte)a.ReadU8(c.S0 + 0x3));
	a.WriteU32(c.S0 + 0x4, c.V1);
	c.V1 = a.ReadU32(c.V1 + 0x8);
	c.V0 = (uint)(c.V0 << 3);
	c.V1 = (uint)(c.V1 + c.V0);
	a.WriteU32(c.S0 + 0x8, c.V1);
	// When bit 8 of the source flags is clear, func_800485EC receives the point's coordinates with
	// A3 = 1. If mask 3072 is set, the y argument is the shared structure's +0x28 word instead of
	// the point's y.
	c.A0 = a.ReadU16(c.S1 + 0x0);
	c.V0 = (uint)(c.A0 & 8);
	if (c.V0 == 0) {
		c.V0 = (uint)(c.A0 & 3072);
		if (c.V0 != 0) {
			c.A0 = (uint)((short)a.ReadU16(c.V1 + 0x0));
			c.V0 = (uint)(528482304);
			c.V0 = a.ReadU32(c.V0 + 0xA4);
			c.A2 = (uint)((short)a.ReadU16(c.V1 + 0x4));
			c.A1 = a.ReadU32(c.V0 + 0x28);
		} else {
			c.A0 = (uint)((short)a.ReadU16(c.V1 + 0x0));
			c.A1 = (uint)((short)a.ReadU16(c.V1 + 0x2));
			c.A2 = (uint)((short)a.ReadU16(c.V1 + 0x4));
		}
		c.A3 = 1;
		c.RA = 2147735444;
		func_800485EC(c, m);
	}
	// Halfword reads of the shared words at +0x24, +0x28 and +0x2C are cached in +0xC, +0xE and
	// +0x10, and func_8003D838 refreshes the same fields.
	c.V1 = (uint)(528482304);
	c.V1 = a.ReadU32(c.V1 + 0xA4);
	c.V0 = a.ReadU16(c.V1 + 0x24);
	a.WriteU16(c.S0 + 0xc, (ushort)(c.V0));
	c.V0 = a.ReadU16(c.V1 + 0x28);
	a.WriteU16(c.S0 + 0xe, (ushort)(c.V0));
	c.V0 = a.ReadU16(c.V1 + 0x2C);
	c.V1 = a.ReadU32(c.S0 + 0x18);
	a.WriteU16(c.S0 + 0x10, (ushort)(c.V0));
	// A zero threshold is replaced by 625, the squared distance func_8003D838 compares against, so
	// the default reach is 25 units.
	if (c.V1 == 0) {
		c.V0 = (uint)(625);
		a.WriteU32(c.S0 + 0x18, c.V0);
	}
	// +0x34 takes the halfword at +0x42 of the record pointed to by the shared +0x80 word, and
	// func_8003D838 later passes it on and overwrites it.
	c.V0 = (uint)(528482304);
	c.V0 = a.ReadU32(c.V0 + 0xA4);
	c.V0 = a.ReadU32(c.V0 + 0x80);
	c.V0 = a.ReadU16(c.V0 + 0x42);
	a.WriteU16(c.S0 + 0x34, (ushort)(c.V0));
	c.RA = a.ReadU32(c.SP + 0x18);
	c.S1 = a.ReadU32(c.SP + 0x14);
	c.S0 = a.ReadU32(c.SP + 0x10);
	c.SP = c.SP + 32;

	return;
}

/// <summary>
/// Passes the pointer held at +0x1C to func_800A42B4 and then zeroes the field. The read must come
/// before the store, because the argument is taken from that same field.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8003D808(CpuContext c, IMemory m) {
	var a = (PSMemory)m;

	c.SP = c.SP - 24;
	a.WriteU32(c.SP + 0x10, (uint)(c.S0));
	c.S0 = (uint)(c.A0);
	a.WriteU32(c.SP + 0x14, (uint)(c.RA));
	c.A0 = a.ReadU32(c.S0 + 0x1C);
	c.RA = 2147735588;
	func_800A42B4(c, m);
	a.WriteU32(c.S0 + 0x1c, 0);
	c.RA = a.ReadU32(c.SP + 0x14);
	c.S0 = a.ReadU32(c.SP + 0x10);
	c.SP = c.SP + 24;

	return;
}

/// <summary>
/// Moves the cursor when the current point is reached, then updates the positions. V0 is 1 only
/// when the last entry is finished and flag 16 is set, and every other path ends with V0 = 0.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8003D838(CpuContext c, IMemory m) {
	var a = (PSMemory)m;
	long product;
	// advance records whether the cursor moves on this call, and applyOffset records whether the
	// final func_800485EC call runs.
	bool advance = true;
	bool applyOffset = true;

	c.SP = c.SP - 88;
	a.WriteU32(c.SP + 0x48, (uint)(c.S0));
	c.S0 = (uint)(c.A0);
	a.WriteU32(c.SP + 0x54, (uint)(c.RA));
	a.WriteU32(c.SP + 0x50, (uint)(c.S2));
	a.WriteU32(c.SP + 0x4C, (uint)(c.S1));
	// Bit 2 of the state halfword is cleared on every call and set again only on a wrap, so the
	// flag-128 code below sees whether a wrap happened during this call.
	c.V0 = a.ReadU16(c.S0 + 0x0);
	c.V1 = a.ReadU16(c.S0 + 0x14);
	c.V0 = (uint)(c.V0 & 65533);
	c.V1 = (uint)(c.V1 & 3072);
	// The delta from the shared position to the current point goes to stack slots 0x10, 0x14 and
	// 0x18. Under mask 3072 the y delta is forced to 0, so only x and z count.
	if (c.V1 == 0) {
		a.WriteU16(c.S0 + 0x0, (ushort)(c.V0));
		c.V0 = a.ReadU32(c.S0 + 0x8);
		c.A0 = (uint)(528482304);
		c.A0 = a.ReadU32(c.A0 + 0xA4);
		c.V0 = (uint)((short)a.ReadU16(c.V0 + 0x0));
		c.V1 = a.ReadU32(c.A0 + 0x24);
		c.V0 = (uint)(c.V0 - c.V1);
		a.WriteU32(c.SP + 0x10, c.V0);
		c.V0 = a.ReadU32(c.S0 + 0x8);
		c.V1 = a.ReadU32(c.A0 + 0x28);
		c.V0 = (uint)((short)a.ReadU16(c.V0 + 0x2));
		c.V0 = (uint)(c.V0 - c.V1);
		a.WriteU32(c.SP + 0x14, c.V0);
	} else {
		a.WriteU16(c.S0 + 0x0, (ushort)(c.V0));
		c.V0 = a.ReadU32(c.S0 + 0x8);
		c.A0 = (uint)(528482304);
		c.A0 = a.ReadU32(c.A0 + 0xA4);
		c.V0 = (uint)((short)a.ReadU16(c.V0 + 0x0));
		c.V1 = a.ReadU32(c.A0 + 0x24);
		a.WriteU32(c.SP + 0x14, 0);
		c.V0 = (uint)(c.V0 - c.V1);
		a.WriteU32(c.SP + 0x10, c.V0);
	}
	c.V0 = a.ReadU32(c.S0 + 0x8);
	c.V1 = a.ReadU32(c.A0 + 0x2C);
	c.V0 = (uint)((short)a.ReadU16(c.V0 + 0x4));
	c.V0 = (uint)(c.V0 - c.V1);
	a.WriteU32(c.SP + 0x18, c.V0);
	// S2 = dx² + dy² + dz², with each square keeping only the low 32 bits in LO, so deltas 3, 0, 4
	// give 25. The comparison with +0x18 is signed.
	c.V0 = a.ReadU32(c.SP + 0x10);
	product = (long)(int)c.V0 * (int)c.V0;
	c.LO = (uint)product;
	c.HI = (uint)(product >> 32);
	c.V1 = c.LO;
	c.V0 = a.ReadU32(c.SP + 0x14);
	product = (long)(int)c.V0 * (int)c.V0;
	c.LO = (uint)product;
	c.HI = (uint)(product >> 32);
	c.T1 = c.LO;
	c.V0 = a.ReadU32(c.SP + 0x18);
	product = (long)(int)c.V0 * (int)c.V0;
	c.LO = (uint)product;
	c.HI = (uint)(product >> 32);
	c.V1 = (uint)(c.V1 + c.T1);
	c.V0 = a.ReadU32(c.S0 + 0x18);
	c.A0 = c.LO;
	c.S2 = (uint)(c.V1 + c.A0);
	c.V0 = (int)c.S2 < (int)c.V0 ? 1U : 0U;
	// Inside the threshold the cursor always advances. Otherwise func_8005C2E4 receives the shared
	// position, the cache at +0xC and the point pointer, and only a return of exactly 1 advances
	// the cursor.
	if (c.V0 != 0) {
		c.A1 = (uint)(c.S0 + 0xC);
	} else {
		c.A1 = (uint)(c.S0 + 0xC);
		c.A0 = (uint)(528482304);
		c.A0 = a.ReadU32(c.A0 + 0xA4);
		c.A2 = a.ReadU32(c.S0 + 0x8);
		c.A0 = (uint)(c.A0 + 0x24);
		c.RA = 2147735864;
		func_8005C2E4(c, m);
		c.V1 = 1;
		advance = c.V0 == c.V1;
	}

	// When bit 1 of the state is set, the step is -1 and both limits are -1. When it is clear, the
	// step is +1, the point limit is the count byte at the start of the current record, and the
	// entry limit is the signed byte at +0x16.
	if (advance) {
		c.V0 = a.ReadU16(c.S0 + 0x0);
		c.V0 = (uint)(c.V0 & 1);
		if (c.V0 != 0) {
			c.V1 = 0xFFFFFFFF;
			c.A0 = (uint)(c.V1);
			c.A1 = (uint)(c.V1);
		} else {
			c.V1 = 0xFFFFFFFF;
			c.V0 = a.ReadU32(c.S0 + 0x4);
			c.A1 = (uint)((sbyte)a.ReadU8(c.S0 + 0x16));
			c.A0 = a.ReadU8(c.V0 + 0x0);
			c.V1 = 1;
		}

		// S1 keeps the old point pointer for func_8003B088. The point index byte is stepped and
		// then sign-extended before comparison, so 0xFF compares as -1.
		c.V0 = a.ReadU8(c.S0 + 0x3);
		c.S1 = a.ReadU32(c.S0 + 0x8);
		c.V0 = c.V0 + c.V1;
		a.WriteU8(c.S0 + 0x3, (byte)c.V0);
		c.V0 = (uint)(c.V0 << 24);
		c.V0 = (uint)((int)c.V0 >> 24);
		// Moving past a record's last point moves to the next entry; going forward with a count of
		// 4, index 3 steps to 4 and hits the limit.
		if (c.V0 == c.A0) {
			c.V0 = a.ReadU8(c.S0 + 0x2);
			c.V0 = c.V0 + c.V1;
			a.WriteU8(c.S0 + 0x2, (byte)c.V0);
			c.V0 = (uint)(c.V0 << 24);
			c.A0 = (uint)((int)c.V0 >> 24);
			// Moving past the last entry, the flags at +0x14 choose between stopping (16),
			// reversing (32) or wrapping.
			if (c.A0 == c.A1) {
				c.V1 = a.ReadU16(c.S0 + 0x14);
				c.V0 = (uint)(c.V1 & 16);
				// Stop case: if flag 256 is also set, func_80046D74 receives the signed byte at
				// +0x17 and 1. The method then returns 1 at once and skips every position and flag
				// update below.
				if (c.V0 != 0) {
					c.V0 = (uint)(c.V1 & 256);
					if (c.V0 != 0) {
						c.V0 = 1;
						c.A0 = (uint)((sbyte)a.ReadU8(c.S0 + 0x17));
						c.A1 = 1;
						c.RA = 2147736028;
						func_80046D74(c, m);
					}
					c.V0 = 1;
					c.RA = a.ReadU32(c.SP + 0x54);
					c.S2 = a.ReadU32(c.SP + 0x50);
					c.S1 = a.ReadU32(c.SP + 0x4C);
					c.S0 = a.ReadU32(c.SP + 0x48);
					c.SP = c.SP + 88;

					return;
				}
				// Reversing flips bit 1. Turning forward restarts at entry 0, point 1. Turning
				// backward sets the entry to byte +0x16 - 1 and the point to count - 1 of the
				// record still held at +4.
				c.V0 = (uint)(c.V1 & 32);
				if (c.V0 != 0) {
					c.V0 = a.ReadU16(c.S0 + 0x0);
					c.V0 = (uint)(c.V0 & 1);
					if (c.V0 != 0) {
						c.V1 = 1;
						c.V0 = a.ReadU16(c.S0 + 0x0);
						a.WriteU8(c.S0 + 0x2, 0);
						a.WriteU8(c.S0 + 0x3, (byte)c.V1);
						c.V0 = (uint)(c.V0 & 65534);
						a.WriteU16(c.S0 + 0x0, (ushort)(c.V0));
					} else {
						c.V0 = a.ReadU8(c.S0 + 0x16);
						c.V1 = a.ReadU32(c.S0 + 0x4);
						c.V0 = c.V0 - 1;
						a.WriteU8(c.S0 + 0x2, (byte)c.V0);
						c.V0 = a.ReadU16(c.S0 + 0x0);
						c.V1 = a.ReadU8(c.V1 + 0x0);
						c.V0 = (uint)(c.V0 | 1);
						c.V1 = c.V1 - 1;
						a.WriteU16(c.S0 + 0x0, (ushort)(c.V0));
						a.WriteU8(c.S0 + 0x3, (byte)c.V1);
					}
				} else {
					// Wrapping keeps the direction. Backward restarts at the last entry,
					// recomputes +4 for it and takes point count - 2; forward restarts at entry 0,
					// point 1. Bit 2 is then set to mark the wrap.
					c.V0 = a.ReadU16(c.S0 + 0x0);
					c.V0 = (uint)(c.V0 & 1);
					if (c.V0 != 0) {
						c.A1 = 2148466688;
						c.V0 = a.ReadU8(c.S0 + 0x16);
						c.V1 = a.ReadU32(c.S0 + 0x1C);
						c.V0 = c.V0 - 1;
						a.WriteU8(c.S0 + 0x2, (byte)c.V0);
						c.V0 = (uint)(c.V0 << 24);
						c.V0 = (uint)((int)c.V0 >> 22);
						c.V0 = c.V0 + c.V1;
						c.A0 = a.ReadU16(c.V0 + 0x2);
						c.V0 = a.ReadU32(c.A1 - 0x1184);
						c.V1 = (uint)(c.A0 << 1);
						c.V0 = a.ReadU32(c.V0 + 0x60);
						c.V1 = c.V1 + c.A0;
						c.V0 = a.ReadU32(c.V0 + 0xC);
						c.V1 = (uint)(c.V1 << 2);
						c.V0 = c.V0 + c.V1;
						a.WriteU32(c.S0 + 0x4, c.V0);
						c.V0 = a.ReadU8(c.V0 + 0x0);
						c.V0 = c.V0 - 2;
					} else {
						c.A1 = 2148466688;
						c.V0 = 1;
						a.WriteU8(c.S0 + 0x2, 0);
					}
					a.WriteU8(c.S0 + 0x3, (byte)c.V0);
					c.V0 = a.ReadU16(c.S0 + 0x0);
					c.V0 = (uint)(c.V0 | 2);
					a.WriteU16(c.S0 + 0x0, (ushort)(c.V0));
				}
			} else {
				// On an ordinary entry change, backward looks up the new entry's record and starts
				// at its count - 2, while forward starts at point 1.
				c.V0 = a.ReadU16(c.S0 + 0x0);
				c.V0 = (uint)(c.V0 & 1);
				if (c.V0 != 0) {
					c.A1 = 2148466688;
					c.V1 = a.ReadU32(c.S0 + 0x1C);
					c.V0 = (uint)(c.A0 << 2);
					c.V0 = c.V0 + c.V1;
					c.A0 = a.ReadU16(c.V0 + 0x2);
					c.V0 = a.ReadU32(c.A1 - 0x1184);
					c.V1 = (uint)(c.A0 << 1);
					c.V0 = a.ReadU32(c.V0 + 0x60);
					c.V1 = c.V1 + c.A0;
					c.V0 = a.ReadU32(c.V0 + 0xC);
					c.V1 = (uint)(c.V1 << 2);
					c.V0 = c.V0 + c.V1;
					a.WriteU32(c.S0 + 0x4, c.V0);
					c.V0 = a.ReadU8(c.V0 + 0x0);
					c.V0 = c.V0 - 2;
				} else {
					c.A1 = 2148466688;
					c.V0 = 1;
				}
				a.WriteU8(c.S0 + 0x3, (byte)c.V0);
			}

			// Once the entry and point indices are settled, +4 and +8 are recomputed with the same
			// lookup func_8003D6A8 uses.
			c.A1 = 2148466688;
			c.V0 = (uint)((sbyte)a.ReadU8(c.S0 + 0x2));
			c.V1 = a.ReadU32(c.S0 + 0x1C);
			c.V0 = (uint)(c.V0 << 2);
			c.V0 = (uint)(c.V0 + c.V1);
			c.A0 = (uint)(a.ReadU16(c.V0 + 0x2));
			c.V1 = a.ReadU32(c.A1 - 0x1184);
			c.V0 = (uint)(c.A0 << 1);
			c.V1 = a.ReadU32(c.V1 + 0x60);
			c.V0 = (uint)(c.V0 + c.A0);
			c.V1 = a.ReadU32(c.V1 + 0xC);
			c.V0 = (uint)(c.V0 << 2);
			c.V1 = (uint)(c.V1 + c.V0);
			c.V0 = (uint)((sbyte)a.ReadU8(c.S0 + 0x3));
			a.WriteU32(c.S0 + 0x4, c.V1);
			c.V1 = a.ReadU32(c.V1 + 0x8);
			c.V0 = (uint)(c.V0 << 3);
			c.V1 = (uint)(c.V1 + c.V0);
			a.WriteU32(c.S0 + 0x8, c.V1);
		} else {
			// Within a record the point pointer moves by step * 8: +8 forward, and a wrapped
			// unsigned add of -8 backward.
			c.V0 = a.ReadU32(c.S0 + 0x8);
			c.V1 = (uint)(c.V1 << 3);
			c.V0 = c.V0 + c.V1;
			a.WriteU32(c.S0 + 0x8, c.V0);
		}

		// The new point's squared distance is built the same way, func_8009B1AC receives the sum
		// in A0, and its V0 is stored at +0x20.
		c.V0 = a.ReadU32(c.S0 + 0x8);
		c.V1 = (uint)((short)a.ReadU16(c.V0 + 0x0));
		a.WriteU32(c.SP + 0x20, c.V1);
		c.V0 = a.ReadU32(c.S0 + 0x8);
		c.A0 = (uint)((short)a.ReadU16(c.V0 + 0x2));
		a.WriteU32(c.SP + 0x24, c.A0);
		c.V0 = a.ReadU32(c.S0 + 0x8);
		c.A2 = (uint)(528482304);
		c.A2 = a.ReadU32(c.A2 + 0xA4);
		c.A1 = (uint)((short)a.ReadU16(c.V0 + 0x4));
		a.WriteU32(c.SP + 0x28, c.A1);
		c.V0 = a.ReadU32(c.A2 + 0x24);
		c.V1 = (uint)(c.V1 - c.V0);
		product = (long)(int)c.V1 * (int)c.V1;
		c.LO = (uint)product;
		c.HI = (uint)(product >> 32);
		a.WriteU32(c.SP + 0x20, c.V1);
		c.V0 = a.ReadU32(c.A2 + 0x28);
		c.A3 = c.LO;
		c.A0 = (uint)(c.A0 - c.V0);
		product = (long)(int)c.A0 * (int)c.A0;
		c.LO = (uint)product;
		c.HI = (uint)(product >> 32);
		a.WriteU32(c.SP + 0x24, c.A0);
		c.V0 = a.ReadU32(c.A2 + 0x2C);
		c.V1 = c.LO;
		c.A1 = (uint)(c.A1 - c.V0);
		product = (long)(int)c.A1 * (int)c.A1;
		c.LO = (uint)product;
		c.HI = (uint)(product >> 32);
		a.WriteU32(c.SP + 0x28, c.A1);
		c.A0 = (uint)(c.A3 + c.V1);
		c.T1 = c.LO;
		c.A0 = (uint)(c.A0 + c.T1);
		c.RA = 2147736604;
		func_8009B1AC(c, m);
		c.V1 = a.ReadU16(c.S0 + 0x34);
		c.A0 = a.ReadU32(c.S0 + 0x8);
		a.WriteU32(c.S0 + 0x20, c.V0);
		a.WriteU16(c.S0 + 0x24, (ushort)(0));
		a.WriteU16(c.S0 + 0x28, (ushort)(0));
		a.WriteU16(c.S0 + 0x26, (ushort)(c.V1));
		// The stack slots at 0x20 are reused for the new point's absolute coordinates and those at
		// 0x30 hold the old point from S1. func_8003B088 then gets the old point in A0, the new
		// one in A1, output address +0x2C and A3 = 0.
		c.V0 = (uint)((short)a.ReadU16(c.A0 + 0x0));
		a.WriteU32(c.SP + 0x20, c.V0);
		c.V0 = a.ReadU32(c.S0 + 0x8);
		c.V0 = (uint)((short)a.ReadU16(c.V0 + 0x2));
		a.WriteU32(c.SP + 0x24, c.V0);
		c.V0 = a.ReadU32(c.S0 + 0x8);
		c.V0 = (uint)((short)a.ReadU16(c.V0 + 0x4));
		c.A1 = (uint)(c.SP + 0x20);
		a.WriteU32(c.SP + 0x28, c.V0);
		c.V0 = (uint)((short)a.ReadU16(c.S1 + 0x0));
		c.A2 = (uint)(c.S0 + 0x2C);
		a.WriteU32(c.SP + 0x30, c.V0);
		c.V0 = (uint)((short)a.ReadU16(c.S1 + 0x2));
		c.A3 = 0;
		a.WriteU32(c.SP + 0x34, c.V0);
		c.V0 = (uint)((short)a.ReadU16(c.S1 + 0x4));
		c.A0 = (uint)(c.SP + 0x30);
		a.WriteU32(c.SP + 0x38, c.V0);
		c.RA = 2147736720;
		func_8003B088(c, m);
	}

	// With flag 128 and a wrap on this call, the first point of the current record (read through
	// +4, then its +8) goes to func_800485EC, with y taken from shared +0x28 under mask 3072.
	c.V1 = a.ReadU16(c.S0 + 0x14);
	c.V0 = (uint)(c.V1 & 128);
	if (c.V0 != 0) {
		c.V0 = a.ReadU16(c.S0 + 0x0);
		c.V0 = (uint)(c.V0 & 2);
		if (c.V0 != 0) {
			c.V0 = (uint)(c.V1 & 3072);
			if (c.V0 != 0) {
				c.V0 = a.ReadU32(c.S0 + 0x4);
				c.V1 = (uint)(528482304);
				c.V1 = a.ReadU32(c.V1 + 0xA4);
				c.V0 = a.ReadU32(c.V0 + 0x8);
				c.A1 = a.ReadU32(c.V1 + 0x28);
				c.A0 = (uint)((short)a.ReadU16(c.V0 + 0x0));
			} else {
				c.V0 = a.ReadU32(c.S0 + 0x4);
				c.V0 = a.ReadU32(c.V0 + 0x8);
				c.A0 = (uint)((short)a.ReadU16(c.V0 + 0x0));
				c.A1 = (uint)((short)a.ReadU16(c.V0 + 0x2));
			}
			c.A2 = (uint)((short)a.ReadU16(c.V0 + 0x4));
			c.A3 = 1;
			c.RA = 2147736836;
			func_800485EC(c, m);
		}
	}
	// A2 is the word at +0x34 of the record at shared +8, shifted left 14 and then arithmetically
	// right 16; 400 gives 100, so the value is divided by 4 and kept to signed 16 bits.
	// func_8003BC2C's result replaces +0x34.
	c.V0 = (uint)(528482304);
	c.V0 = a.ReadU32(c.V0 + 0xA4);
	c.V0 = a.ReadU32(c.V0 + 0x8);
	c.A0 = (uint)((short)a.ReadU16(c.S0 + 0x34));
	c.A2 = a.ReadU32(c.V0 + 0x34);
	c.A1 = (uint)((short)a.ReadU16(c.S0 + 0x2E));
	c.A2 = (uint)(c.A2 << 14);
	c.A2 = (uint)((int)c.A2 >> 16);
	c.RA = 2147736876;
	func_8003BC2C(c, m);
	c.A1 = (uint)(528482304);
	c.A1 = a.ReadU32(c.A1 + 0xA4);
	c.V1 = a.ReadU16(c.S0 + 0x14);
	a.WriteU16(c.S0 + 0x34, (ushort)(c.V0));
	c.V0 = a.ReadU16(c.A1 + 0x24);
	a.WriteU16(c.S0 + 0xc, (ushort)(c.V0));
	c.V0 = a.ReadU16(c.A1 + 0x28);
	a.WriteU16(c.S0 + 0xe, (ushort)(c.V0));
	c.V0 = a.ReadU16(c.A1 + 0x2C);
	a.WriteU16(c.S0 + 0x10, (ushort)(c.V0));
	// Flags 512 or 1024 rebuild the delta to the current point on the stack, with dy zero under
	// 1024, to offset the shared position.
	c.V0 = (uint)(c.V1 & 1536);
	if (c.V0 != 0) {
		c.V0 = (uint)(c.V1 & 1024);
		if (c.V0 != 0) {
			c.V0 = a.ReadU32(c.S0 + 0x8);
			c.V1 = a.ReadU32(c.A1 + 0x24);
			c.V0 = (uint)((short)a.ReadU16(c.V0 + 0x0));
			a.WriteU32(c.SP + 0x14, 0);
			c.V0 = c.V0 - c.V1;
			a.WriteU32(c.SP + 0x10, c.V0);
		} else {
			c.V0 = a.ReadU32(c.S0 + 0x8);
			c.V1 = a.ReadU32(c.A1 + 0x24);
			c.V0 = (uint)((short)a.ReadU16(c.V0 + 0x0));
			c.V0 = c.V0 - c.V1;
			a.WriteU32(c.SP + 0x10, c.V0);
			c.V0 = a.ReadU32(c.S0 + 0x8);
			c.V1 = a.ReadU32(c.A1 + 0x28);
			c.V0 = (uint)((short)a.ReadU16(c.V0 + 0x2));
			c.V0 = c.V0 - c.V1;
			a.WriteU32(c.SP + 0x14, c.V0);
		}
		c.V0 = a.ReadU32(c.S0 + 0x8);
		c.V1 = a.ReadU32(c.A1 + 0x2C);
		c.V0 = (uint)((short)a.ReadU16(c.V0 + 0x4));
		c.V0 = c.V0 - c.V1;
		a.WriteU32(c.SP + 0x18, c.V0);
		// Flag 4096 with the old squared distance S2 of at least 626 leads to one extra call. With
		// 8192 set, func_800A7A3C gets the vector (0, +0x34, 0) and shared +0x10. Otherwise shared
		// position plus delta is written to 528482304 + 0x74, +0x78 and +0x7C, and func_800A0C3C
		// gets shared +0x10, that address and a constant address.
		c.V1 = a.ReadU16(c.S0 + 0x14);
		c.V0 = (uint)(c.V1 & 4096);
		if (c.V0 == 0) {
			c.V0 = (uint)((int)c.S2 < 626 ? 1 : 0);
		} else {
			c.V0 = (uint)((int)c.S2 < 626 ? 1 : 0);
			if (c.V0 == 0) {
				c.V0 = (uint)(c.V1 & 8192);
				if (c.V0 != 0) {
					c.A0 = (uint)(c.SP + 0x40);
					a.WriteU16(c.SP + 0x40, (ushort)(0));
					c.V0 = a.ReadU16(c.S0 + 0x34);
					c.A1 = (uint)(528482304);
					c.A1 = a.ReadU32(c.A1 + 0xA4);
					a.WriteU16(c.SP + 0x44, (ushort)(0));
					c.A1 = (uint)(c.A1 + 0x10);
					a.WriteU16(c.SP + 0x42, (ushort)(c.V0));
					c.RA = 2147737120;
					func_800A7A3C(c, m);
				} else {
					c.A2 = (uint)(528482304);
					c.A0 = (uint)(528482304);
					c.A0 = a.ReadU32(c.A0 + 0xA4);
					c.V1 = a.ReadU32(c.SP + 0x10);
					c.V0 = a.ReadU32(c.A0 + 0x24);
					c.A1 = (uint)(c.A2 + 0x74);
					c.V0 = c.V0 + c.V1;
					a.WriteU32(c.A2 + 0x74, c.V0);
					c.A2 = 2148401152;
					c.V0 = a.ReadU32(c.A0 + 0x28);
					c.V1 = a.ReadU32(c.SP + 0x14);
					c.A2 = (uint)(c.A2 - 0x78B4);
					c.V0 = c.V0 + c.V1;
					a.WriteU32(c.A1 + 0x4, c.V0);
					c.V0 = a.ReadU32(c.A0 + 0x2C);
					c.V1 = a.ReadU32(c.SP + 0x18);
					c.A0 = (uint)(c.A0 + 0x10);
					c.V0 = c.V0 + c.V1;
					a.WriteU32(c.A1 + 0x8, c.V0);
					c.RA = 2147737208;
					func_800A0C3C(c, m);
				}
			}
		}
		// func_800A4B9C gets the delta as both input and output, so its result replaces the stack
		// vector in place.
		c.A0 = (uint)(c.SP + 0x10);
		c.A1 = (uint)(c.A0);
		c.RA = 2147737220;
		func_800A4B9C(c, m);
		// The scale factor is the halfword at +0x28 of the record at shared +8, shifted right 4.
		c.V1 = (uint)(528482304);
		c.V1 = a.ReadU32(c.V1 + 0xA4);
		c.V0 = a.ReadU32(c.V1 + 0x8);
		c.V0 = a.ReadU16(c.V0 + 0x28);
		c.A0 = a.ReadU16(c.S0 + 0x14);
		c.A2 = (uint)(c.V0 >> 4);
		c.V0 = (uint)(c.A0 & 512);
		// Flag 512 offsets all three axes as shared coordinate + (delta * factor) >> 12, so a
		// delta of 4096 with factor 16 adds 16. Under 1024 alone, y stays the raw shared +0x28
		// word.
		if (c.V0 != 0) {
			c.A3 = 1;
			c.V0 = a.ReadU32(c.SP + 0x10);
			product = (long)(int)c.V0 * (int)c.A2;
			c.LO = (uint)product;
			c.HI = (uint)(product >> 32);
			c.T1 = c.LO;
			c.V0 = a.ReadU32(c.SP + 0x14);
			product = (long)(int)c.V0 * (int)c.A2;
			c.LO = (uint)product;
			c.HI = (uint)(product >> 32);
			c.A1 = c.LO;
			c.V0 = a.ReadU32(c.SP + 0x18);
			product = (long)(int)c.V0 * (int)c.A2;
			c.LO = (uint)product;
			c.HI = (uint)(product >> 32);
			c.V0 = a.ReadU32(c.V1 + 0x24);
			c.A0 = (uint)((int)c.T1 >> 12);
			c.A0 = (uint)(c.V0 + c.A0);
			c.V0 = a.ReadU32(c.V1 + 0x28);
			c.A1 = (uint)((int)c.A1 >> 12);
			c.A1 = (uint)(c.V0 + c.A1);
		} else {
			c.A3 = 1;
			c.V0 = (uint)(c.A0 & 1024);
			if (c.V0 == 0) {
				c.V0 = 0;
				applyOffset = false;
			} else {
				c.V0 = a.ReadU32(c.SP + 0x10);
				product = (long)(int)c.V0 * (int)c.A2;
				c.LO = (uint)product;
				c.HI = (uint)(product >> 32);
				c.T1 = c.LO;
				c.V0 = a.ReadU32(c.SP + 0x18);
				product = (long)(int)c.V0 * (int)c.A2;
				c.LO = (uint)product;
				c.HI = (uint)(product >> 32);
				c.A1 = a.ReadU32(c.V1 + 0x28);
				c.V0 = a.ReadU32(c.V1 + 0x24);
				c.A0 = (uint)((int)c.T1 >> 12);
				c.A0 = (uint)(c.V0 + c.A0);
			}
		}
		// The z product is still in LO from the last multiply, so no multiply may come between
		// that product and this read.
		if (applyOffset) {
			c.V0 = a.ReadU32(c.V1 + 0x2C);
			c.A2 = c.LO;
			c.A2 = (uint)((int)c.A2 >> 12);
			c.A2 = (uint)(c.V0 + c.A2);
			c.RA = 2147737412;
			func_800485EC(c, m);
			c.V0 = 0;
		}
	} else {
		// Without 512 or 1024, flag 2048 copies the point's three halfwords to +0x8, +0xA and +0xC
		// of the record at shared +0x80. It then ORs 257 into that record's first word, or 262144
		// | 257 together with +0x46 = +0x34 when flag 8192 is set.
		c.V0 = (uint)(c.V1 & 2048);
		if (c.V0 != 0) {
			c.V0 = a.ReadU32(c.S0 + 0x8);
			c.V1 = a.ReadU32(c.A1 + 0x80);
			c.V0 = a.ReadU16(c.V0 + 0x0);
			a.WriteU16(c.V1 + 0x8, (ushort)(c.V0));
			c.V0 = a.ReadU32(c.S0 + 0x8);
			c.V1 = a.ReadU32(c.A1 + 0x80);
			c.V0 = a.ReadU16(c.V0 + 0x2);
			a.WriteU16(c.V1 + 0xa, (ushort)(c.V0));
			c.V0 = a.ReadU32(c.S0 + 0x8);
			c.V1 = a.ReadU32(c.A1 + 0x80);
			c.V0 = a.ReadU16(c.V0 + 0x4);
			a.WriteU16(c.V1 + 0xc, (ushort)(c.V0));
			c.V0 = a.ReadU16(c.S0 + 0x14);
			c.V0 = (uint)(c.V0 & 8192);
			if (c.V0 != 0) {
				c.V1 = 262144;
				c.A0 = a.ReadU32(c.A1 + 0x80);
				c.V0 = a.ReadU32(c.A0 + 0x0);
				c.V1 = c.V1 | 257;
				c.V0 = (uint)(c.V0 | c.V1);
				a.WriteU32(c.A0 + 0x0, c.V0);
				c.V1 = a.ReadU32(c.A1 + 0x80);
				c.V0 = a.ReadU16(c.S0 + 0x34);
				a.WriteU16(c.V1 + 0x46, (ushort)(c.V0));
			} else {
				c.V1 = a.ReadU32(c.A1 + 0x80);
				c.V0 = a.ReadU32(c.V1 + 0x0);
				c.V0 = (uint)(c.V0 | 257);
				a.WriteU32(c.V1 + 0x0, c.V0);
			}
		}
		c.V0 = 0;
	}
	c.RA = a.ReadU32(c.SP + 0x54);
	c.S2 = a.ReadU32(c.SP + 0x50);
	c.S1 = a.ReadU32(c.SP + 0x4C);
	c.S0 = a.ReadU32(c.SP + 0x48);
	c.SP = c.SP + 88;

	return;
}
}
}
