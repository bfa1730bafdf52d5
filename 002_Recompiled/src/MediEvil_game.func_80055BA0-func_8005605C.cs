/*
 * Builds a block of particle-like records from a small descriptor, and updates it later.
 * func_80055BA0 takes a descriptor address in A0 and flags in A1, allocates one block whose size
 * comes from the descriptor's three counts, fills it and returns its address in V0. func_8005605C
 * takes that same block in A0 and, on each call, changes a per-record level and pushes colours
 * scaled by that level into two objects per record, creating the objects on first use. Both
 * functions rely on the same header offsets (+8, +12, +16, +28, +30), a 104-byte record stride and
 * a random seed word at GP+0x3FC, so the builder must run before the updater.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;


public static partial class MediEvil_game{
	/// <summary>
	/// Reads descriptor bytes N=[0], B=[1] and C=[2], plus words at +4 and +8, and returns the new
	/// block in V0. The block is laid out in this order: a 36-byte header, B words, N records of
	/// 104 bytes, then three arrays of 8-byte slots and one array of 40-byte entries.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80055BA0(CpuContext c, IMemory m) {
		PSMemory _m = (PSMemory) m;
		c.SP = c.SP - 48;
		_m.WriteU32(c.SP + 20, c.S1);
		c.S1 = c.A0;
		_m.WriteU32(c.SP + 44, c.RA);
		_m.WriteU32(c.SP + 40, c.S6);
		_m.WriteU32(c.SP + 36, c.S5);
		_m.WriteU32(c.SP + 32, c.S4);
		_m.WriteU32(c.SP + 28, c.S3);
		_m.WriteU32(c.SP + 24, c.S2);
		_m.WriteU32(c.SP + 16, c.S0);
		// S0 holds B and V0 holds C, so A3 becomes B*C and S4 becomes B*(C-1).
		c.S0 = _m.ReadU8(c.S1 + 1);
		c.V0 = _m.ReadU8(c.S1 + 2);
		unchecked {
			long result1 = (long)(int)(c.S0) * (long)(int)(c.V0);
			c.LO = (uint)result1;
			c.HI = (uint)((ulong)result1 >> 32);
		}
		c.A3 = c.LO;
		c.V1 = c.V0 - 1;
		unchecked {
			long result2 = (long)(int)(c.S0) * (long)(int)(c.V1);
			c.LO = (uint)result2;
			c.HI = (uint)((ulong)result2 >> 32);
		}
		c.A0 = _m.ReadU8(c.S1);
		c.V0 = c.V0 << 1;
		c.S3 = c.A3 << 1;
		c.V0 = c.V0 + c.S3;
		// V0 becomes (2C + 2BC) << 3, which is 16C + 16BC.
		c.V0 = c.V0 << 3;
		c.S4 = c.LO;
		c.V1 = c.S4 << 2;
		c.S5 = c.V1 + c.S4;
		// S5 is 5*B*(C-1) and V1 is 80*B*(C-1), the bytes each record needs in the 40-byte entry
		// area.
		c.V1 = c.S5 << 4;
		c.V0 = c.V0 + c.V1;
		unchecked {
			long result3 = (long)(int)(c.A0) * (long)(int)(c.V0);
			c.LO = (uint)result3;
			c.HI = (uint)((ulong)result3 >> 32);
		}
		c.S6 = c.A1;
		c.A1 = 0;
		c.S0 = c.S0 << 2;
		c.S0 = c.S0 + 36;
		c.V0 = c.A0 << 1;
		c.V0 = c.V0 + c.A0;
		c.V0 = c.V0 << 2;
		c.V0 = c.V0 + c.A0;
		c.V0 = c.V0 << 3;
		// The total size is 4B + 36 + 104N + N*(16C + 16BC + 80B(C-1)). For N=1, B=1, C=2 that
		// gives 144 + 144 = 288 bytes.
		c.S0 = c.S0 + c.V0;
		c.V1 = c.LO;
		c.S0 = c.S0 + c.V1;
		c.A0 = c.S0;
		c.RA = 0x80055C4C;
		// The size goes in A0 and the returned address is kept in S2 as the block base for the
		// rest of the function.
		func_800A403C(c, m);
		c.S2 = c.V0;
		c.A0 = c.S2;
		c.A1 = 0;
		c.A2 = c.S0;
		c.RA = 0x80055C60;
		// Called with the block, 0 and the same size.
		func_8002348C(c, m);
		c.V1 = c.S2 + 36;
		// Header +8 points just past the 36-byte header to the B words, and +32 points past those
		// words to the first record. The updater reads both of these.
		_m.WriteU32(c.S2 + 8, c.V1);
		c.V0 = _m.ReadU8(c.S1 + 1);
		c.V0 = c.V0 << 2;
		c.V1 = c.V1 + c.V0;
		_m.WriteU32(c.S2 + 32, c.V1);
		c.A0 = _m.ReadU8(c.S1);
		c.V0 = _m.ReadU8(c.S1 + 2);
		unchecked {
			long result4 = (long)(int)(c.A0) * (long)(int)(c.V0);
			c.LO = (uint)result4;
			c.HI = (uint)((ulong)result4 >> 32);
		}
		c.T1 = c.LO;
		unchecked {
			long result5 = (long)(int)(c.A0) * (long)(int)(c.S3);
			c.LO = (uint)result5;
			c.HI = (uint)((ulong)result5 >> 32);
		}
		c.A3 = 0;
		c.T0 = c.V1;
		c.V0 = c.A0 << 1;
		c.V0 = c.V0 + c.A0;
		c.V0 = c.V0 << 2;
		c.V0 = c.V0 + c.A0;
		c.V0 = c.V0 << 3;
		// From the end of the records the regions follow each other: T4 (8NC bytes), T3 (8NC), T1
		// (16NBC) and T2 (80NB(C-1)).
		c.T4 = c.T0 + c.V0;
		c.V0 = c.T1 << 3;
		c.T3 = c.T4 + c.V0;
		c.T1 = c.T3 + c.V0;
		c.A1 = c.LO;
		c.V0 = c.A1 << 3;
		if(c.A0 == 0) {
			c.T2 = c.T1 + c.V0;
		} else {
			c.T2 = c.T1 + c.V0;
			c.T5 = c.S5 << 3;
			c.A0 = c.T0 + 0x10;
			c.A1 = c.A3;
			c.A2 = c.A3;
			// For record i, A0 is record+16 and T0 is the record itself. Each record gets five
			// pointers into its own slice of the regions after the records.
			while(true) {
				Interrupts.Poll(c, m);
				c.V0 = _m.ReadU8(c.S1 + 2);
				unchecked {
					long result6 = (long)(int)(c.A3) * (long)(int)(c.V0);
					c.LO = (uint)result6;
					c.HI = (uint)((ulong)result6 >> 32);
				}
				c.T6 = c.LO;
				c.V0 = c.T6 << 3;
				c.V0 = c.T4 + c.V0;
				// record+0 = T4 + 8*C*i, record+12 = T2 + 80*B(C-1)*i, record+16 = that value +
				// 40*B(C-1), record+8 = T1 + 16BC*i and record+4 = T3 + 8*C*i.
				_m.WriteU32(c.T0, c.V0);
				c.V0 = c.A1 << 2;
				c.V0 = c.V0 + c.A1;
				c.V1 = _m.ReadU8(c.S1 + 2);
				c.A1 = c.A1 + c.S4;
				unchecked {
					long result7 = (long)(int)(c.A3) * (long)(int)(c.V1);
					c.LO = (uint)result7;
					c.HI = (uint)((ulong)result7 >> 32);
				}
				c.T0 = c.T0 + 0x68;
				c.V0 = c.V0 << 4;
				c.V0 = c.T2 + c.V0;
				_m.WriteU32(c.A0 - 4, c.V0);
				c.V0 = c.V0 + c.T5;
				_m.WriteU32(c.A0, c.V0);
				c.V1 = c.A2 << 3;
				c.A2 = c.A2 + c.S3;
				c.V1 = c.T1 + c.V1;
				c.A3 = c.A3 + 1;
				_m.WriteU32(c.A0 - 8, c.V1);
				c.T6 = c.LO;
				c.V0 = c.T6 << 3;
				c.V0 = c.T3 + c.V0;
				_m.WriteU32(c.A0 - 12, c.V0);
				c.V0 = _m.ReadU8(c.S1);
				c.V0 = (c.A3 < c.V0) ? 1u : 0u;
				if(c.V0 == 0) { break; }
				c.A0 = c.A0 + 0x68;
			}
			c.A0 = c.A0 + 0x68;
		}
		// The 40-byte entries start at T2, and T0 walks them one after another across all records,
		// with no gaps.
		c.T0 = c.T2;
		c.V0 = _m.ReadU8(c.S1);
		c.A0 = _m.ReadU32(c.S1 + 4);
		if(c.V0 == 0) {
			c.A3 = 0;
		} else {
			c.A3 = 0;
			// The constants 9 and 46 go into bytes 3 and 7 of every entry.
			c.T2 = 9;
			c.T1 = 46;
			do {
				Interrupts.Poll(c, m);
				c.V0 = _m.ReadU8(c.S1 + 1);
				if(c.V0 == 0) {
					c.A2 = 0;
				} else {
					c.A2 = 0;
					do {
						Interrupts.Poll(c, m);
						c.V0 = _m.ReadU8(c.S1 + 2);
						c.V0 = c.V0 - 1;
						c.V0 = c.V0 << 1;
						// Each (record, B) pair gets 2*(C-1) entries, so C=1 produces no entries
						// at all.
						if(c.V0 == 0) {
							c.A1 = 0;
						} else {
							c.A1 = 0;
							c.V1 = c.T0 + 0x25;
							while(true) {
								Interrupts.Poll(c, m);
								// Relative to the entry start, the bytes written are +3, +7, +12,
								// +13, +20, +21, +28, +29, +36 and +37, and the halfwords are +14
								// and +22. All of them are copied from the one template pointed to
								// by descriptor +4.
								_m.WriteU8(c.V1 - 34, (byte)c.T2);
								_m.WriteU8(c.V1 - 30, (byte)c.T1);
								c.V0 = _m.ReadU16(c.A0 + 6);
								_m.WriteU16(c.V1 - 23, (ushort)c.V0);
								c.V0 = _m.ReadU16(c.A0 + 0xA);
								_m.WriteU16(c.V1 - 15, (ushort)c.V0);
								c.V0 = _m.ReadU8(c.A0 + 4);
								_m.WriteU8(c.V1 - 25, (byte)c.V0);
								c.V0 = _m.ReadU8(c.A0 + 5);
								_m.WriteU8(c.V1 - 24, (byte)c.V0);
								c.V0 = _m.ReadU8(c.A0 + 8);
								_m.WriteU8(c.V1 - 17, (byte)c.V0);
								c.V0 = _m.ReadU8(c.A0 + 9);
								_m.WriteU8(c.V1 - 16, (byte)c.V0);
								c.V0 = _m.ReadU8(c.A0 + 0xC);
								_m.WriteU8(c.V1 - 9, (byte)c.V0);
								c.V0 = _m.ReadU8(c.A0 + 0xD);
								_m.WriteU8(c.V1 - 8, (byte)c.V0);
								c.V0 = _m.ReadU8(c.A0 + 0xE);
								c.T0 = c.T0 + 0x28;
								_m.WriteU8(c.V1 - 1, (byte)c.V0);
								c.V0 = _m.ReadU8(c.A0 + 0xF);
								c.A1 = c.A1 + 1;
								_m.WriteU8(c.V1, (byte)c.V0);
								c.V0 = _m.ReadU8(c.S1 + 2);
								c.V0 = c.V0 - 1;
								c.V0 = c.V0 << 1;
								c.V0 = (c.A1 < c.V0) ? 1u : 0u;
								if(c.V0 == 0) { break; }
								c.V1 = c.V1 + 0x28;
							}
							c.V1 = c.V1 + 0x28;
						}
						c.V0 = _m.ReadU8(c.S1 + 1);
						c.A2 = c.A2 + 1;
						c.V0 = (c.A2 < c.V0) ? 1u : 0u;
					} while(c.V0 != 0);
				}
				c.V0 = _m.ReadU8(c.S1);
				c.A3 = c.A3 + 1;
				c.V0 = (c.A3 < c.V0) ? 1u : 0u;
			} while(c.V0 != 0);
		}
		c.V0 = _m.ReadU8(c.S1);
		c.T0 = _m.ReadU32(c.S2 + 32);
		// The header stores N, B and C in bytes 0 to 2 and the descriptor words +4 and +8 at +12
		// and +16.
		_m.WriteU8(c.S2, (byte)c.V0);
		c.V0 = _m.ReadU8(c.S1 + 1);
		c.V1 = _m.ReadU8(c.S2);
		_m.WriteU8(c.S2 + 1, (byte)c.V0);
		c.V0 = _m.ReadU8(c.S1 + 2);
		_m.WriteU8(c.S2 + 2, (byte)c.V0);
		c.V0 = _m.ReadU32(c.S1 + 4);
		c.A3 = 0;
		_m.WriteU32(c.S2 + 12, c.V0);
		c.A0 = _m.ReadU32(c.S1 + 8);
		// The defaults are +20 = 0xFA and +22 to +28 = 0x400, and byte 3, the updater's cycling
		// counter, is cleared.
		c.V0 = 0xFA;
		_m.WriteU16(c.S2 + 20, (ushort)c.V0);
		c.V0 = 0x400;
		_m.WriteU16(c.S2 + 22, (ushort)c.V0);
		_m.WriteU16(c.S2 + 24, (ushort)c.V0);
		_m.WriteU16(c.S2 + 26, (ushort)c.V0);
		_m.WriteU16(c.S2 + 28, (ushort)c.V0);
		_m.WriteU8(c.S2 + 3, 0);
		// Only the low 16 bits of the A1 flags are kept. Bits 1, 2, 3 and 4 (values 1, 4, 8 and
		// 0x10) are tested here and in the updater.
		_m.WriteU16(c.S2 + 30, (ushort)c.S6);
		if(c.V1 == 0) {
			_m.WriteU32(c.S2 + 16, c.A0);
		} else {
			_m.WriteU32(c.S2 + 16, c.A0);
			// A2 is the multiplier of a linear congruential step, seed = seed*0x41C64E6D + 0x3039,
			// on the word at GP+0x3FC. The updater also depends on this seed word.
			c.A2 = 0x41C60000;
			c.A2 = c.A2 | 0x4E6D;
			c.A1 = 0x1000;
			c.A0 = c.T0 + 0x1E;
			while(true) {
				Interrupts.Poll(c, m);
				// A0 is record+30, so this clears the record's flag halfword at +28.
				_m.WriteU16(c.A0 - 2, 0);
				c.V0 = _m.ReadU16(c.S2 + 30);
				c.V0 = c.V0 & 4;
				if(c.V0 != 0) {
					// With flag 4, two seed steps give record+20 and record+22 a value each of
					// (seed >> 16) & 0xFFF, in the range 0 to 4095.
					c.V0 = _m.ReadU32(c.GP + 0x3FC);
					unchecked {
						long result8 = (long)(int)(c.V0) * (long)(int)(c.A2);
						c.LO = (uint)result8;
						c.HI = (uint)((ulong)result8 >> 32);
					}
					c.T6 = c.LO;
					c.V0 = c.T6 + 0x3039;
					_m.WriteU32(c.GP + 0x3FC, c.V0);
					c.V1 = _m.ReadU32(c.GP + 0x3FC);
					c.V0 = _m.ReadU32(c.GP + 0x3FC);
					unchecked {
						long result9 = (long)(int)(c.V0) * (long)(int)(c.A2);
						c.LO = (uint)result9;
						c.HI = (uint)((ulong)result9 >> 32);
						c.V1 = (uint)((int)(c.V1) >> 16);
					}
					c.T6 = c.LO;
					c.V0 = c.T6 + 0x3039;
					_m.WriteU32(c.GP + 0x3FC, c.V0);
					c.V0 = _m.ReadU32(c.GP + 0x3FC);
					c.V1 = c.V1 & 0xFFF;
					_m.WriteU16(c.A0 - 0xA, (ushort)c.V1);
					unchecked {
						c.V0 = (uint)((int)(c.V0) >> 16);
					}
					c.V0 = c.V0 & 0xFFF;
					_m.WriteU16(c.A0 - 8, (ushort)c.V0);
					c.V0 = _m.ReadU32(c.A0 - 0xA);
					// The jittered pair is copied to record+24, and the updater restores +20 from
					// this copy.
					_m.WriteU32(c.A0 - 6, c.V0);
				}
				c.A3 = c.A3 + 1;
				// record+32 and record+36 are zeroed. These are the two object slots that the
				// updater creates lazily, so they must start out null.
				_m.WriteU32(c.A0 + 6, 0);
				_m.WriteU32(c.A0 + 2, 0);
				// Two groups of fields, at record+40 and record+72, are set to
				// 0x1000/0/0x1000/0/0x1000, and record+30 (the level) starts at 0.
				_m.WriteU32(c.A0 + 10, c.A1);
				_m.WriteU32(c.A0 + 14, 0);
				_m.WriteU32(c.A0 + 18, c.A1);
				_m.WriteU32(c.A0 + 22, 0);
				_m.WriteU16(c.A0 + 26, (ushort)c.A1);
				_m.WriteU32(c.A0 + 42, c.A1);
				_m.WriteU32(c.A0 + 46, 0);
				_m.WriteU32(c.A0 + 50, c.A1);
				_m.WriteU32(c.A0 + 54, 0);
				_m.WriteU16(c.A0 + 58, (ushort)c.A1);
				_m.WriteU16(c.A0, 0);
				c.V0 = _m.ReadU8(c.S2);
				c.V0 = (c.A3 < c.V0) ? 1u : 0u;
				if(c.V0 == 0) { break; }
				c.A0 = c.A0 + 0x68;
			}
			c.A0 = c.A0 + 0x68;
		}
		c.V0 = _m.ReadU16(c.S2 + 30);
		c.V0 = c.V0 & 4;
		// The header's +4 and +6 are written only when flag 4 is set.
		if(c.V0 == 0) {
			c.A0 = 0x1000;
		} else {
			c.A0 = 0x1000;
			c.V0 = _m.ReadU8(c.S2 + 2);
			c.V0 = c.V0 - 2;
			if(c.V0 != 0) {
				if(c.A0 == 0x80000000 && c.V0 == 0xFFFFFFFF) {
					c.LO = c.A0;
					c.HI = 0;
				} else {
					// q = 0x1000 / (C-2); for example, C=6 gives q = 0x400.
					c.LO = (uint)((int)c.A0 / (int)c.V0);
					c.HI = (uint)((int)c.A0 % (int)c.V0);
				}
			}
			c.A0 = c.LO;
			c.A1 = 0x41C60000;
			c.V0 = _m.ReadU32(c.GP + 0x3FC);
			c.A1 = c.A1 | 0x4E6D;
			unchecked {
				long result10 = (long)(int)(c.V0) * (long)(int)(c.A1);
				c.LO = (uint)result10;
				c.HI = (uint)((ulong)result10 >> 32);
			}
			c.V1 = c.LO;
			c.V0 = c.V1 + 0x3039;
			_m.WriteU32(c.GP + 0x3FC, c.V0);
			c.V1 = _m.ReadU32(c.GP + 0x3FC);
			c.V0 = _m.ReadU32(c.GP + 0x3FC);
			unchecked {
				long result11 = (long)(int)(c.V0) * (long)(int)(c.A1);
				c.LO = (uint)result11;
				c.HI = (uint)((ulong)result11 >> 32);
				c.V0 = 0x300;
				c.V1 = (uint)((int)(c.V1) >> 16);
			}
			// Header +22 is replaced with 0x300 in this branch.
			_m.WriteU16(c.S2 + 22, (ushort)c.V0);
			c.A3 = c.LO;
			c.V0 = c.A3 + 0x3039;
			_m.WriteU32(c.GP + 0x3FC, c.V0);
			c.V0 = _m.ReadU32(c.GP + 0x3FC);
			c.V1 = c.V1 & 0x1F;
			unchecked {
				c.V0 = (uint)((int)(c.V0) >> 16);
			}
			c.V0 = c.V0 & 0x1F;
			c.V1 = c.A0 + c.V1;
			c.A0 = c.A0 + c.V0;
			// Header +4 and +6 each become q plus its own random 0 to 31, taken from two further
			// seed steps.
			_m.WriteU16(c.S2 + 4, (ushort)c.V1);
			_m.WriteU16(c.S2 + 6, (ushort)c.A0);
		}
		// The block address is returned in V0 before the saved registers are restored.
		c.V0 = c.S2;
		c.RA = _m.ReadU32(c.SP + 44);
		c.S6 = _m.ReadU32(c.SP + 40);
		c.S5 = _m.ReadU32(c.SP + 36);
		c.S4 = _m.ReadU32(c.SP + 32);
		c.S3 = _m.ReadU32(c.SP + 28);
		c.S2 = _m.ReadU32(c.SP + 24);
		c.S1 = _m.ReadU32(c.SP + 20);
		c.S0 = _m.ReadU32(c.SP + 16);
		c.SP = c.SP + 48;
		return;
	}
	
	/// <summary>
	/// Only pops a 48-byte frame. It restores no saved register and leaves RA as it is.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80056054(CpuContext c, IMemory m) {
		c.SP = c.SP + 48;
		return;
	}
	
	/// <summary>
	/// Walks the N records of the block in A0. For each one it adjusts the level at record+30 from
	/// record flag bit 1, then either hides both objects or fills them with colours scaled by the
	/// level. Finally it may advance header byte 3.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8005605C(CpuContext c, IMemory m) {
		PSMemory _m = (PSMemory) m;
		c.SP = c.SP - 48;
		_m.WriteU32(c.SP + 32, c.S4);
		c.S4 = c.A0;
		_m.WriteU32(c.SP + 40, c.S6);
		_m.WriteU32(c.SP + 44, c.RA);
		_m.WriteU32(c.SP + 36, c.S5);
		_m.WriteU32(c.SP + 28, c.S3);
		_m.WriteU32(c.SP + 24, c.S2);
		_m.WriteU32(c.SP + 20, c.S1);
		_m.WriteU32(c.SP + 16, c.S0);
		c.V0 = _m.ReadU8(c.S4);
		// S5 is the current record and S2 points at its level halfword at +30. Both move on by 104
		// bytes per record.
		c.S5 = _m.ReadU32(c.S4 + 32);
		if(c.V0 == 0) {
			c.S6 = 0;
		} else {
			c.S6 = 0;
			c.S2 = c.S5 + 0x1E;
			while(true) {
				Interrupts.Poll(c, m);
				c.V0 = _m.ReadU16(c.S2 - 2);
				c.V0 = c.V0 & 1;
				if(c.V0 != 0) {
					c.V0 = _m.ReadU16(c.S4 + 30);
					c.V0 = c.V0 & 0x10;
					if(c.V0 == 0) {
						c.V0 = 0x1000;
						Interrupts.Poll(c, m);
						_m.WriteU16(c.S2, (ushort)c.V0);
					} else {
						c.V0 = 0x1000;
						// With flag 0x10 the level rises by 0x400 per call and stops at 0x1000, so
						// 0 becomes 0x400, then 0x800, 0xC00 and 0x1000 over four calls. Without
						// the flag it jumps straight to 0x1000.
						c.V0 = (uint)((short)(_m.ReadU16(c.S2)));
						c.V1 = c.V0 + 0x400;
						c.V0 = ((int)c.V1 < 0x1001) ? 1u : 0u;
						if(c.V0 == 0) {
							c.V1 = 0x1000;
						}
						_m.WriteU16(c.S2, (ushort)c.V1);
					}
				} else {
					c.V0 = _m.ReadU16(c.S4 + 30);
					c.V0 = c.V0 & 0x10;
					if(c.V0 != 0) {
						// With flag 0x10 the level falls by 0x400 per call and stops at 0. Without
						// the flag it drops to 0 at once.
						c.V0 = (uint)((short)(_m.ReadU16(c.S2)));
						c.V0 = c.V0 - 0x400;
						if((int)(c.V0) < 0) {
							c.V0 = 0;
						}
						Interrupts.Poll(c, m);
						_m.WriteU16(c.S2, (ushort)c.V0);
					} else {
						_m.WriteU16(c.S2, 0);
					}
				}
				c.V0 = (uint)((short)(_m.ReadU16(c.S2)));
				// When the level is at or below 0, bit 0x40 is set at +10 in each non-null slot
				// object, and nothing is created.
				if((int)(c.V0) <= 0) {
					c.S3 = 0;
					c.A0 = c.S5;
					while(true) {
						Interrupts.Poll(c, m);
						c.V1 = _m.ReadU32(c.A0 + 32);
						if(c.V1 != 0) {
							c.V0 = _m.ReadU16(c.V1 + 10);
							c.V0 = c.V0 | 0x40;
							_m.WriteU16(c.V1 + 10, (ushort)c.V0);
						}
						c.S3 = c.S3 + 1;
						c.V0 = (c.S3 < 2) ? 1u : 0u;
						if(c.V0 == 0) { break; }
						c.A0 = c.A0 + 4;
					}
					c.A0 = c.A0 + 4;
					c.S6 = c.S6 + 1;
				} else {
					c.S3 = 0;
					c.V0 = _m.ReadU16(c.S4 + 30);
					c.V0 = c.V0 & 4;
					// With flag 4, record+20 gets back the saved jitter pair from record+24.
					if(c.V0 == 0) {
						c.V1 = 2;
					} else {
						c.V1 = 2;
						c.V0 = _m.ReadU32(c.S2 - 6);
						_m.WriteU32(c.S2 - 10, c.V0);
						c.S3 = 0;
					}
					c.S1 = c.S5;
					while(true) {
						Interrupts.Poll(c, m);
						c.V0 = _m.ReadU16(c.S2 - 2);
						// Slot 0 (record+32) is tested against record flag mask 2, and slot 1
						// (record+36) against mask 4.
						c.V0 = c.V0 & c.V1;
						if(c.V0 != 0) {
							c.V0 = _m.ReadU32(c.S1 + 32);
							if(c.V0 != 0) {
								c.A0 = c.S3 << 5;
							} else {
								// An empty slot is filled from func_800A51A8, called with A0 =
								// record+40+32*slot, A1 = 0x80 and A2 = header+16. The new object
								// is passed to func_8009F530 with GP+0x5E0, and bit 0x40 is set at
								// +12 of the object that the new object's +44 points to.
								c.A0 = c.S3 << 5;
								c.A0 = c.A0 + 0x28;
								c.A0 = c.S5 + c.A0;
								c.A2 = _m.ReadU32(c.S4 + 16);
								c.A1 = 0x80;
								c.RA = 0x80056190;
								func_800A51A8(c, m);
								c.A0 = c.V0;
								c.A1 = _m.ReadU32(c.GP + 0x5E0);
								c.A2 = 0;
								_m.WriteU32(c.S1 + 32, c.A0);
								c.RA = 0x800561A4;
								func_8009F530(c, m);
								c.V0 = _m.ReadU32(c.S1 + 32);
								c.S0 = _m.ReadU32(c.V0 + 44);
								c.V0 = _m.ReadU16(c.S0 + 12);
								c.V0 = c.V0 | 0x40;
								_m.WriteU16(c.S0 + 12, (ushort)c.V0);
								c.V0 = _m.ReadU32(c.S1 + 32);
							}
							// S0 is the object that the slot object's +44 points to, and it
							// receives the colour bytes.
							c.S0 = _m.ReadU32(c.V0 + 44);
							c.RA = 0x800561D8;
							func_800A43B8(c, m);
							// The colour index is func_800A43B8's result modulo B (the signed
							// remainder from HI). It selects one of the B 4-byte entries at
							// header+8.
							c.V1 = _m.ReadU8(c.S4 + 1);
							if(c.V1 != 0) {
								if(c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF) {
									c.LO = c.V0;
									c.HI = 0;
								} else {
									c.LO = (uint)((int)c.V0 / (int)c.V1);
									c.HI = (uint)((int)c.V0 % (int)c.V1);
								}
							}
							c.A0 = c.HI;
							c.V0 = _m.ReadU32(c.S4 + 8);
							c.A0 = c.A0 << 2;
							c.V0 = c.A0 + c.V0;
							c.V1 = _m.ReadU8(c.V0);
							c.V0 = (uint)((short)(_m.ReadU16(c.S2)));
							unchecked {
								long result12 = (long)(int)(c.V1) * (long)(int)(c.V0);
								c.LO = (uint)result12;
								c.HI = (uint)((ulong)result12 >> 32);
							}
							c.V1 = c.LO;
							// Each of the entry's first three bytes is scaled as byte*level >> 12.
							// For example, 200 at level 0x800 gives 100.
							c.V0 = (uint)((int)(c.V1) >> 12);
							_m.WriteU8(c.S0 + 16, (byte)c.V0);
							c.V0 = _m.ReadU32(c.S4 + 8);
							c.V0 = c.A0 + c.V0;
							c.V1 = _m.ReadU8(c.V0 + 1);
							c.V0 = (uint)((short)(_m.ReadU16(c.S2)));
							unchecked {
								long result13 = (long)(int)(c.V1) * (long)(int)(c.V0);
								c.LO = (uint)result13;
								c.HI = (uint)((ulong)result13 >> 32);
							}
							c.V1 = c.LO;
							c.V0 = (uint)((int)(c.V1) >> 12);
							_m.WriteU8(c.S0 + 17, (byte)c.V0);
							c.V0 = _m.ReadU32(c.S4 + 8);
							c.A0 = c.A0 + c.V0;
							c.V1 = _m.ReadU8(c.A0 + 2);
							c.V0 = (uint)((short)(_m.ReadU16(c.S2)));
							unchecked {
								long result14 = (long)(int)(c.V1) * (long)(int)(c.V0);
								c.LO = (uint)result14;
								c.HI = (uint)((ulong)result14 >> 32);
							}
							c.V1 = c.LO;
							c.V0 = (uint)((int)(c.V1) >> 12);
							_m.WriteU8(c.S0 + 18, (byte)c.V0);
							// S0+20 = ((3*h) << 18) >> 12, where h is the signed halfword at
							// header+28. The default h = 0x400 gives 0x30000.
							c.V1 = (uint)((short)(_m.ReadU16(c.S4 + 28)));
							c.V0 = c.V1 << 1;
							c.V0 = c.V0 + c.V1;
							c.V0 = c.V0 << 18;
							unchecked {
								c.V0 = (uint)((int)(c.V0) >> 12);
							}
							_m.WriteU32(c.S0 + 20, c.V0);
							c.V0 = _m.ReadU16(c.S4 + 30);
							c.V0 = c.V0 & 8;
							// Bit 0x40 at slot+10 is set only when flag 8 is on and bit 0 of the
							// global word is set, and it is cleared otherwise.
							if(c.V0 != 0) {
								c.V0 = 0x800F0000;
								c.V0 = _m.ReadU32(c.V0 - 0x11E4);
								c.V0 = c.V0 & 1;
							}
							c.V1 = _m.ReadU32(c.S1 + 32);
							if(c.V0 != 0) {
								c.V0 = _m.ReadU16(c.V1 + 10);
								c.V0 = c.V0 | 0x40;
							} else {
								c.V0 = _m.ReadU16(c.V1 + 10);
								c.V0 = c.V0 & 0xFFBF;
							}
							_m.WriteU16(c.V1 + 10, (ushort)c.V0);
						} else {
							// If the slot's mask bit is clear, an existing object is marked with
							// bit 0x40 and an empty slot stays empty.
							c.V1 = _m.ReadU32(c.S1 + 32);
							if(c.V1 != 0) {
								c.V0 = _m.ReadU16(c.V1 + 10);
								c.V0 = c.V0 | 0x40;
								_m.WriteU16(c.V1 + 10, (ushort)c.V0);
							}
						}
						c.S1 = c.S1 + 4;
						c.S3 = c.S3 + 1;
						c.V0 = (c.S3 < 2) ? 1u : 0u;
						if(c.V0 == 0) { break; }
						c.V1 = 4;
					}
					c.V1 = 4;
					c.S6 = c.S6 + 1;
				}
				c.S2 = c.S2 + 0x68;
				c.V0 = _m.ReadU8(c.S4);
				c.V0 = (c.S6 < c.V0) ? 1u : 0u;
				if(c.V0 == 0) { break; }
				c.S5 = c.S5 + 0x68;
			}
			c.S5 = c.S5 + 0x68;
		}
		// Without flag 1, header byte 3 steps as (value + 4) mod (template byte 2 >> 1). With a
		// template byte of 20 the modulus is 10, so the byte goes 0, 4, 8, 2, 6.
		c.V0 = _m.ReadU16(c.S4 + 30);
		c.V0 = c.V0 & 1;
		if(c.V0 == 0) {
			c.V0 = _m.ReadU32(c.S4 + 12);
			c.V1 = _m.ReadU8(c.S4 + 3);
			c.V0 = _m.ReadU8(c.V0 + 2);
			c.V1 = c.V1 + 4;
			c.V0 = c.V0 >> 1;
			if(c.V0 != 0) {
				if(c.V1 == 0x80000000 && c.V0 == 0xFFFFFFFF) {
					c.LO = c.V1;
					c.HI = 0;
				} else {
					c.LO = (uint)((int)c.V1 / (int)c.V0);
					c.HI = (uint)((int)c.V1 % (int)c.V0);
				}
			}
			c.V0 = c.HI;
			_m.WriteU8(c.S4 + 3, (byte)c.V0);
		}
		c.RA = _m.ReadU32(c.SP + 44);
		c.S6 = _m.ReadU32(c.SP + 40);
		c.S5 = _m.ReadU32(c.SP + 36);
		c.S4 = _m.ReadU32(c.SP + 32);
		c.S3 = _m.ReadU32(c.SP + 28);
		c.S2 = _m.ReadU32(c.SP + 24);
		c.S1 = _m.ReadU32(c.SP + 20);
		c.S0 = _m.ReadU32(c.SP + 16);
		c.SP = c.SP + 48;
		return;
	}
	
}
