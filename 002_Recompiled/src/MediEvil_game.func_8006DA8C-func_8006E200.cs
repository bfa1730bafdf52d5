/*
 * Each method takes its arguments from CpuContext registers, returns its result in V0 and reaches
 * memory through the PSMemory view. Methods that call others lower SP, save RA (and S0 when they
 * use it) in their frame, and restore both before returning. Most of the code steps 16-bit fields
 * of a shared block at 0x800F0000 - 4532: offsets 4, 6 and 8 move by 5 within 0..127, offset 10
 * moves by 5 within -64..128 and is turned into offset 12, and offset 18 counts down through 2, 1,
 * 0. Separate methods pass a field to func_80062128 and, when it differs from a GP-relative cached
 * copy, store it and call func_80066E28. Bit 16 of the word at GP+1740, which func_8006DA8C sets,
 * decides which of the offset 6 and offset 8 paths also calls func_8006DBD8.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;

namespace Recompiled; 
using static MediEvil_game;

public static partial class MediEvil_game {
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8006DA8C(CpuContext c, IMemory m) {
		// Memory subclass
		PSMemory mem = (PSMemory)m;
		
		// Instructions
		c.V0 = mem.ReadU32(c.GP + 1804);
		c.SP -= 24;
		mem.WriteU32(0x10 + c.SP, c.S0);
		// A0 is copied into S0, whose old value is saved in the frame, so the index is still
		// available after the calls below.
		c.S0 = c.A0;
		// The test is unsigned. A word of 11 or more at GP+1804 always calls func_8006D960. Below
		// 11, it is called only when bit 16 is already set at GP+1740 or GP+1784.
		c.V0 = c.V0 < 11 ? 1u : 0u;
		if (c.V0 == 0) {
			mem.WriteU32(0x14 + c.SP, c.RA);
			c.RA = 0x8006DAD8;
			func_8006D960(c, m);
		} else {
			mem.WriteU32(0x14 + c.SP, c.RA);
			c.V0 = mem.ReadU32(c.GP + 1740);
			c.V0 = c.V0 & 16;
			if (c.V0 == 0) {
				c.V0 = mem.ReadU32(c.GP + 1784);
				c.V0 = c.V0 & 16;
			}
			if (c.V0 != 0) {
				c.RA = 0x8006DAD8;
				func_8006D960(c, m);
			}
		}
		
		// The word at GP+1784 gets bit 16 only when it is already nonzero; a zero word stays zero.
		c.V0 = mem.ReadU32(c.GP + 1784);
		if (c.V0 == 0) {
			c.V0 = c.V0 | 16;
		} else {
			c.V0 = c.V0 | 16;
			mem.WriteU32(c.GP + 1784, c.V0);
		}
		
		// Bit 16 of GP+1740 is set on every path through this method.
		c.A0 = 0xB;
		c.V0 = mem.ReadU32(c.GP + 1740);
		c.V0 = c.V0 | 16;
		mem.WriteU32(c.GP + 1740, c.V0);
		c.A1 = 0;
		c.RA = 0x8006DB08;
		func_8006CF74(c, m);
		c.V0 = 0x800E0000;
		c.V0 = c.V0 - 13168;
		// S0 becomes the address of an entry in a table of 4-byte entries at 0x800E0000 - 13168,
		// indexed by the caller's A0; index 3 gives the table base plus 12.
		c.S0 = c.S0 << 2;
		c.S0 = c.S0 + c.V0;
		c.A2 = mem.ReadU8(c.S0 + 1);
		c.A0 = mem.ReadU8(c.S0);
		// Byte 0 of the entry goes in A0. Byte 1 is split: its low 7 bits go in A1 and its top bit
		// in A2, so 0x85 gives A1 = 5 and A2 = 1.
		c.A1 = c.A2 & 127;
		c.A2 = c.A2 >> 7;
		c.RA = 0x8006DB2C;
		func_8006D008(c, m);
		c.A0 = 9;
		c.A1 = 0;
		c.RA = 0x8006DB38;
		func_8006CF74(c, m);
		// The entry's 16-bit field at offset 2 is returned in V0. This read needs S0 to still hold
		// the entry address after both calls.
		c.V0 = mem.ReadU16(c.S0 + 2);
		c.RA = mem.ReadU32(c.SP + 20);
		c.S0 = mem.ReadU32(c.SP + 16);
		c.SP += 24;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8006DB4C(CpuContext c, IMemory m) {
		// Memory subclass
		PSMemory mem = (PSMemory)m;
		
		// Instructions
		c.SP -= 24;
		mem.WriteU32(0x10 + c.SP, c.S0);
		// The caller's A0 is kept in S0 because A0 is reused for the func_8006CF74 arguments. It
		// is then passed to func_8006DA8C, whose V0 is left as this method's result.
		c.S0 = c.A0;
		c.A0 = 6;
		mem.WriteU32(0x14 + c.SP, c.RA);
		c.A1 = 0;
		c.RA = 0x8006DB68;
		func_8006CF74(c, m);
		c.A0 = 7;
		c.A1 = 0;
		c.RA = 0x8006DB74;
		func_8006CF74(c, m);
		c.A0 = c.S0;
		c.RA = 0x8006DB7C;
		func_8006DA8C(c, m);
		c.RA = mem.ReadU32(c.SP + 20);
		c.S0 = mem.ReadU32(c.SP + 16);
		c.SP += 24;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8006DB8C(CpuContext c, IMemory m) {
		// Memory subclass
		PSMemory mem = (PSMemory)m;
		
		// Instructions
		c.SP -= 24;
		c.A0 = 0xB;
		mem.WriteU32(0x10 + c.SP, c.RA);
		c.A1 = 0;
		c.RA = 0x8006DBA0;
		func_8006CF74(c, m);
		// func_8006CF74(5, 0) runs only when bit 16 of GP+1740 is set. The calls with 11 and 8
		// always run, before and after it.
		c.V0 = mem.ReadU32(c.GP + 1740);
		c.V0 = c.V0 & 16;
		if (c.V0 == 0) {
			c.A0 = 5;
		} else {
			{
				// Branch delay slot
				c.A0 = 5;
			}
			c.A1 = 0;
			c.RA = 0x8006DBBC;
			func_8006CF74(c, m);
		}
		c.A0 = 8;
		c.A1 = 0;
		c.RA = 0x8006DBC8;
		func_8006CF74(c, m);
		c.RA = mem.ReadU32(c.SP + 16);
		c.SP += 24;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8006DBD8(CpuContext c, IMemory m) {
		// Memory subclass
		PSMemory mem = (PSMemory)m;
		
		// Instructions
		c.SP -= 32;
		c.V0 = 0x800F0000;
		c.V0 = mem.ReadU32(c.V0 - 4532);
		c.V1 = 0;
		mem.WriteU32(0x18 + c.SP, c.RA);
		// A 4-byte record is built at SP+16. Bytes 0 and 2 take the low byte of A0. Bytes 1 and 3
		// take it only when bit 2 of the word at 0x800F0000 - 4532 is set, and are 0 otherwise, so
		// A0 = 0x50 with the bit clear gives 50 00 50 00.
		mem.WriteU8(0x10 + c.SP, (byte)c.A0);
		c.V0 = c.V0 & 2;
		if (c.V0 == 0) {
			mem.WriteU8(0x12 + c.SP, (byte)c.A0);
		} else {
			{
				// Branch delay slot
				mem.WriteU8(0x12 + c.SP, (byte)c.A0);
				c.V1 = c.A0;
			}
		}
		// CdMix_game receives the address of this stack record, which exists only while this frame
		// is live.
		c.A0 = c.SP + 16;
		mem.WriteU8(0x11 + c.SP, (byte)c.V1);
		mem.WriteU8(0x13 + c.SP, (byte)c.V1);
		c.RA = 0x8006DC10;
		CdMix_game(c, m);
		c.RA = mem.ReadU32(c.SP + 24);
		c.SP += 32;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8006DC20(CpuContext c, IMemory m) {
		// Memory subclass
		PSMemory mem = (PSMemory)m;
		
		// Instructions
		c.SP -= 24;
		mem.WriteU32(0x10 + c.SP, c.RA);
		c.A0 = 1;
		c.RA = 0x8006DC30;
		func_8006226C(c, m);
		c.RA = mem.ReadU32(c.SP + 16);
		c.SP += 24;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8006DC40(CpuContext c, IMemory m) {
		// Memory subclass
		PSMemory mem = (PSMemory)m;
		
		// Instructions
		c.V1 = 0x800F0000;
		// The constant 4 is stored in the word at 0x800F0000 - 4500; func_8006DC7C writes 5 to the
		// same word.
		c.V0 = 4;
		mem.WriteU32(c.V1 - 4500, c.V0);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8006DC50(CpuContext c, IMemory m) {
		// Memory subclass
		PSMemory mem = (PSMemory)m;
		
		// Instructions
		c.SP -= 24;
		c.A0 = 500;
		c.A1 = 0;
		c.A2 = c.A1;
		mem.WriteU32(0x10 + c.SP, c.RA);
		c.A3 = 32767;
		c.RA = 0x8006DC6C;
		func_8005E37C(c, m);
		c.RA = mem.ReadU32(c.SP + 16);
		c.SP += 24;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8006DC7C(CpuContext c, IMemory m) {
		// Memory subclass
		PSMemory mem = (PSMemory)m;
		
		// Instructions
		c.A0 = 0x800F0000;
		// The word at offset 16 of the base 0x800F0000 - 4580 is used in two ways. It is a byte
		// offset into the record pointed to by GP+1384, where bit 3 of byte 52 is cleared. It is
		// also the selector for the bit changes below.
		c.A0 = c.A0 - 4580;
		c.V1 = mem.ReadU32(c.GP + 1384);
		c.V0 = mem.ReadU32(c.A0 + 16);
		c.V1 = c.V1 + c.V0;
		c.V0 = mem.ReadU8(c.V1 + 52);
		c.V0 = c.V0 & 247;
		mem.WriteU8(c.V1 + 52, (byte)c.V0);
		c.V1 = mem.ReadU32(c.A0 + 16);
		c.V0 = 15;
		// Selector 15 sets one bit in the word at offset 48 of the GP+1384 record. That bit is
		// 0x100000 when bit 0 of its byte 59 is set, otherwise 0x400000, because the second
		// constant replaces the first.
		if (c.V1 == c.V0) {
			c.V0 = c.V1 < 16 ? 1u : 0u;
			c.A0 = mem.ReadU32(c.GP + 1384);
			c.V0 = mem.ReadU8(c.A0 + 59);
			c.V0 = c.V0 & 1;
			if (c.V0 != 0) {
				c.V1 = 1048576;
				c.V0 = mem.ReadU32(c.A0 + 48);
			} else {
				c.V1 = 1048576;
				c.V0 = mem.ReadU32(c.A0 + 48);
				c.V1 = 4194304;
			}
			c.V0 = c.V0 | c.V1;
			mem.WriteU32(c.A0 + 48, c.V0);
		} else {
			c.V0 = c.V1 < 16 ? 1u : 0u;
			// Selector 7 clears bit 22 (mask 0xFFBFFFFF) and selector 16 sets bit 23 (0x800000).
			// Any other selector leaves offset 48 unchanged.
			if (c.V0 != 0) {
				c.V0 = 7;
				if (c.V1 == c.V0) {
					c.A0 = mem.ReadU32(c.GP + 1384);
					c.V1 = 0xFFBF0000;
					c.V0 = mem.ReadU32(c.A0 + 48);
					c.V1 = c.V1 | 65535;
					c.V0 = c.V0 & c.V1;
					mem.WriteU32(c.A0 + 48, c.V0);
				}
			} else {
				c.V0 = 16;
				if (c.V1 == c.V0) {
					c.V0 = mem.ReadU32(c.GP + 1384);
					c.V1 = mem.ReadU32(c.V0 + 48);
					c.A0 = 8388608;
					c.V1 = c.V1 | c.A0;
					mem.WriteU32(c.V0 + 48, c.V1);
				}
			}
		}
		// Whatever the selector, 5 is written to 0x800F0000 - 4500, which is the base above plus
		// 80.
		c.V1 = 0x800F0000;
		c.V0 = 5;
		mem.WriteU32(c.V1 - 4500, c.V0);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8006DD60(CpuContext c, IMemory m) {
		// Memory subclass
		PSMemory mem = (PSMemory)m;
		
		// Instructions
		c.SP -= 32;
		c.V0 = 0x800E0000;
		// Bit 21 (0x200000) of the word at 0x800E0000 - 24020 sets the order of two steps. When it
		// is clear, bit 1 of byte 52 is set first and func_80094A40(1) is called after. When it is
		// set, func_80094A40(0) runs first and the bit is cleared after. The byte is in the record
		// at GP+1384 plus the word at 0x800F0000 - 4564.
		c.V0 = mem.ReadU32(c.V0 - 24020);
		c.V1 = 2097152;
		c.V0 = c.V0 & c.V1;
		if (c.V0 == 0) {
			mem.WriteU32(0x18 + c.SP, c.RA);
			c.V0 = 0x800F0000;
			c.V1 = mem.ReadU32(c.GP + 1384);
			c.V0 = mem.ReadU32(c.V0 - 4564);
			c.V1 = c.V1 + c.V0;
			c.V0 = mem.ReadU8(c.V1 + 52);
			c.A0 = 1;
			c.V0 = c.V0 | 2;
			mem.WriteU8(c.V1 + 52, (byte)c.V0);
			c.RA = 0x8006DDD4;
			func_80094A40(c, m);
		} else {
			mem.WriteU32(0x18 + c.SP, c.RA);
			c.A0 = 0;
			c.RA = 0x8006DD84;
			func_80094A40(c, m);
			c.V0 = 0x800F0000;
			c.V1 = mem.ReadU32(c.GP + 1384);
			c.V0 = mem.ReadU32(c.V0 - 4564);
			c.V1 = c.V1 + c.V0;
			c.V0 = mem.ReadU8(c.V1 + 52);
			c.V0 = c.V0 & 253;
			mem.WriteU8(c.V1 + 52, (byte)c.V0);
		}
		// Both paths end with func_80066E28(0x39, 0, 0, 0), with a fifth argument of 0 stored at
		// SP+16.
		c.A0 = 0x39;
		c.A1 = 0;
		c.A2 = c.A1;
		c.A3 = c.A1;
		mem.WriteU32(0x10 + c.SP, 0);
		c.RA = 0x8006DDEC;
		func_80066E28(c, m);
		c.RA = mem.ReadU32(c.SP + 24);
		c.SP += 32;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8006DDFC(CpuContext c, IMemory m) {
		// Memory subclass
		PSMemory mem = (PSMemory)m;
		
		// Instructions
		c.V0 = 0x800E0000;
		// The same bit 21 test as in func_8006DD60 picks one of two addresses 4 bytes apart for
		// GP+1572: 0x800F0000 - 10248 when the bit is clear, 0x800F0000 - 10252 when it is set.
		c.V0 = mem.ReadU32(c.V0 - 24020);
		c.V1 = 2097152;
		c.V0 = c.V0 & c.V1;
		if (c.V0 == 0) {
			c.V0 = 0x800F0000;
			c.V0 = c.V0 - 10248;
		} else {
			c.V0 = 0x800F0000;
			c.V0 = c.V0 - 10252;
		}
		mem.WriteU32(c.GP + 1572, c.V0);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8006DE30(CpuContext c, IMemory m) {
		// Memory subclass
		PSMemory mem = (PSMemory)m;
		
		// Instructions
		c.SP -= 24;
		mem.WriteU32(0x10 + c.SP, c.RA);
		c.A0 = 4;
		c.RA = 0x8006DE40;
		func_800624C8(c, m);
		// The follow-up calls run only when func_800624C8(4) returns 0. func_8006E1BC does the
		// same with 5 and 32767 in place of 4 and 30.
		if (c.V0 == 0) {
			c.RA = 0x8006DE50;
			func_8006F31C(c, m);
			c.A0 = 4;
			c.A1 = 0;
			c.A2 = c.A1;
			c.A3 = 30;
			c.RA = 0x8006DE64;
			func_8005E37C(c, m);
		}
		c.RA = mem.ReadU32(c.SP + 16);
		c.SP += 24;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8006DE74(CpuContext c, IMemory m) {
		// Memory subclass
		PSMemory mem = (PSMemory)m;
		
		// Instructions
		c.V0 = 0x800F0000;
		c.A0 = c.V0 - 4532;
		c.V1 = mem.ReadU16(c.A0 + 4);
		// This decrements by 5 with a floor of 0: values below 5 become 0, so 3 gives 0 and 12
		// gives 7. Offsets 6 and 8 use the same pattern.
		c.V0 = c.V1 < 5 ? 1u : 0u;
		if (c.V0 != 0) {
			c.V0 = 0;
		} else {
			{
				// Branch delay slot
				c.V0 = 0;
			}
			c.V0 = c.V1 - 5;
		}
		mem.WriteU16(c.A0 + 4, (ushort)c.V0);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8006DE9C(CpuContext c, IMemory m) {
		// Memory subclass
		PSMemory mem = (PSMemory)m;
		
		// Instructions
		c.V0 = 0x800F0000;
		c.A0 = c.V0 - 4532;
		c.V1 = mem.ReadU16(c.A0 + 4);
		// This increments by 5 with a ceiling of 127: values of 122 or more become 127, so 120
		// gives 125 and 124 gives 127.
		c.V0 = c.V1 < 122 ? 1u : 0u;
		if (c.V0 != 0) {
			c.V0 = c.V1 + 5;
		} else {
			{
				// Branch delay slot
				c.V0 = c.V1 + 5;
			}
			c.V0 = 127;
		}
		mem.WriteU16(c.A0 + 4, (ushort)c.V0);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8006DEC4(CpuContext c, IMemory m) {
		// Memory subclass
		PSMemory mem = (PSMemory)m;
		
		// Instructions
		c.SP -= 32;
		mem.WriteU32(0x18 + c.SP, c.S0);
		c.S0 = 0x800F0000;
		c.S0 = c.S0 - 4532;
		mem.WriteU32(0x1C + c.SP, c.RA);
		// A0 passes through from the caller; func_80062128 gets A1 = 127 and A2 = the offset 4
		// field.
		c.A2 = mem.ReadU16(c.S0 + 4);
		c.A1 = 127;
		c.RA = 0x8006DEE4;
		func_80062128(c, m);
		// The field is read again after the call and compared with the copy at GP+1616. Only a
		// change stores the new value, calls func_80066E28(64, 0, 0, 0) with a fifth argument of
		// 0, and saves its V0 at GP+540. When the values match, GP+540 is left as it was.
		c.V1 = mem.ReadU16(c.S0 + 4);
		c.V0 = mem.ReadU16(c.GP + 1616);
		if (c.V0 == c.V1) {
			c.A0 = 64;
		} else {
			c.A0 = 64;
			c.A1 = 0;
			c.A2 = c.A1;
			c.A3 = c.A1;
			mem.WriteU16(c.GP + 1616, (ushort)c.V1);
			mem.WriteU32(0x10 + c.SP, 0);
			c.RA = 0x8006DF10;
			func_80066E28(c, m);
			mem.WriteU32(c.GP + 540, c.V0);
		}
		c.RA = mem.ReadU32(c.SP + 28);
		c.S0 = mem.ReadU32(c.SP + 24);
		c.SP += 32;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8006DF24(CpuContext c, IMemory m) {
		// Memory subclass
		PSMemory mem = (PSMemory)m;
		
		// Instructions
		c.V0 = 0x800F0000;
		c.A0 = c.V0 - 4532;
		c.V1 = mem.ReadU16(c.A0 + 6);
		c.V0 = c.V1 < 5 ? 1u : 0u;
		if (c.V0 != 0) {
			c.V0 = 0;
		} else {
			{
				// Branch delay slot
				c.V0 = 0;
			}
			c.V0 = c.V1 - 5;
		}
		mem.WriteU16(c.A0 + 6, (ushort)c.V0);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8006DF4C(CpuContext c, IMemory m) {
		// Memory subclass
		PSMemory mem = (PSMemory)m;
		
		// Instructions
		c.V0 = 0x800F0000;
		c.A0 = c.V0 - 4532;
		c.V1 = mem.ReadU16(c.A0 + 6);
		c.V0 = c.V1 < 122 ? 1u : 0u;
		if (c.V0 != 0) {
			c.V0 = c.V1 + 5;
		} else {
			{
				// Branch delay slot
				c.V0 = c.V1 + 5;
			}
			c.V0 = 127;
		}
		mem.WriteU16(c.A0 + 6, (ushort)c.V0);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8006DF74(CpuContext c, IMemory m) {
		// Memory subclass
		PSMemory mem = (PSMemory)m;
		
		// Instructions
		c.SP -= 32;
		mem.WriteU32(0x18 + c.SP, c.S0);
		c.S0 = 0x800F0000;
		c.S0 = c.S0 - 4532;
		mem.WriteU32(0x1C + c.SP, c.RA);
		c.A2 = mem.ReadU16(c.S0 + 6);
		c.A1 = 127;
		c.RA = 0x8006DF94;
		func_80062128(c, m);
		c.V1 = mem.ReadU16(c.S0 + 6);
		// This is the same change test for offset 6, cached at GP+1628. Here func_80066E28 gets A1
		// = 32 and the new value as its fifth argument.
		c.V0 = mem.ReadU16(c.GP + 1628);
		if (c.V0 == c.V1) {
			c.A0 = 64;
		} else {
			c.A0 = 64;
			c.A1 = 32;
			mem.WriteU16(c.GP + 1628, (ushort)c.V1);
			c.V0 = c.V1 & 65535;
			c.A2 = 0;
			c.A3 = c.A2;
			mem.WriteU32(0x10 + c.SP, c.V0);
			c.RA = 0x8006DFC4;
			func_80066E28(c, m);
			c.V1 = mem.ReadU32(c.GP + 1740);
			mem.WriteU32(c.GP + 540, c.V0);
			// After a change, func_8006DBD8 gets the cached value only when bit 16 of GP+1740 is
			// set.
			c.V1 = c.V1 & 16;
			if (c.V1 != 0) {
				c.A0 = mem.ReadU16(c.GP + 1628);
				c.RA = 0x8006DFE4;
				func_8006DBD8(c, m);
			}
		}
		c.RA = mem.ReadU32(c.SP + 28);
		c.S0 = mem.ReadU32(c.SP + 24);
		c.SP += 32;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8006DFF4(CpuContext c, IMemory m) {
		// Memory subclass
		PSMemory mem = (PSMemory)m;
		
		// Instructions
		c.V0 = 0x800F0000;
		c.A0 = c.V0 - 4532;
		c.V1 = mem.ReadU16(c.A0 + 8);
		c.V0 = c.V1 < 5 ? 1u : 0u;
		if (c.V0 != 0) {
			c.V0 = 0;
		} else {
			{
				// Branch delay slot
				c.V0 = 0;
			}
			c.V0 = c.V1 - 5;
		}
		mem.WriteU16(c.A0 + 8, (ushort)c.V0);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8006E01C(CpuContext c, IMemory m) {
		// Memory subclass
		PSMemory mem = (PSMemory)m;
		
		// Instructions
		c.V0 = 0x800F0000;
		c.A0 = c.V0 - 4532;
		c.V1 = mem.ReadU16(c.A0 + 8);
		c.V0 = c.V1 < 122 ? 1u : 0u;
		if (c.V0 != 0) {
			c.V0 = c.V1 + 5;
		} else {
			{
				// Branch delay slot
				c.V0 = c.V1 + 5;
			}
			c.V0 = 127;
		}
		mem.WriteU16(c.A0 + 8, (ushort)c.V0);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8006E044(CpuContext c, IMemory m) {
		// Memory subclass
		PSMemory mem = (PSMemory)m;
		
		// Instructions
		c.SP -= 32;
		mem.WriteU32(0x18 + c.SP, c.S0);
		c.S0 = 0x800F0000;
		c.S0 = c.S0 - 4532;
		mem.WriteU32(0x1C + c.SP, c.RA);
		c.A2 = mem.ReadU16(c.S0 + 8);
		c.A1 = 127;
		c.RA = 0x8006E064;
		func_80062128(c, m);
		c.V1 = mem.ReadU16(c.S0 + 8);
		c.V0 = mem.ReadU16(c.GP + 1636);
		if (c.V0 == c.V1) {
			c.A0 = 64;
		} else {
			c.A0 = 64;
			c.A1 = 32;
			mem.WriteU16(c.GP + 1636, (ushort)c.V1);
			c.V0 = c.V1 & 65535;
			c.A2 = 0;
			c.A3 = c.A2;
			mem.WriteU32(0x10 + c.SP, c.V0);
			c.RA = 0x8006E094;
			func_80066E28(c, m);
			c.V1 = mem.ReadU32(c.GP + 1740);
			mem.WriteU32(c.GP + 540, c.V0);
			c.V1 = c.V1 & 16;
			// This is the reverse of func_8006DF74: func_8006DBD8 gets the offset 8 value only
			// when bit 16 of GP+1740 is clear.
			if (c.V1 == 0) {
				c.A0 = mem.ReadU16(c.GP + 1636);
				c.RA = 0x8006E0B4;
				func_8006DBD8(c, m);
			}
		}
		c.RA = mem.ReadU32(c.SP + 28);
		c.S0 = mem.ReadU32(c.SP + 24);
		c.SP += 32;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8006E0C4(CpuContext c, IMemory m) {
		// Memory subclass
		PSMemory mem = (PSMemory)m;
		
		// Instructions
		c.SP -= 24;
		mem.WriteU32(0x10 + c.SP, c.RA);
		c.RA = 0x8006E0D4;
		func_8007A180(c, m);
		c.V0 = 0x800F0000;
		c.V1 = c.V0 - 4532;
		// Offset 10 is read as signed, shifted left 12, divided by 128 rounding toward zero (127
		// is added to negatives before the arithmetic shift), and then 4096 is added. Because v <<
		// 12 is a multiple of 128, this equals v * 32 + 4096: -64 gives 2048 and 128 gives 8192.
		c.V0 = unchecked((uint)(short)mem.ReadU16(c.V1 + 10));
		c.V0 = c.V0 << 12;
		if ((int)c.V0 < 0) {
			c.V0 = c.V0 + 127;
		}
		c.V0 = unchecked((uint)((int)c.V0 >> 7));
		c.V0 = c.V0 + 4096;
		mem.WriteU16(c.V1 + 12, (ushort)c.V0);
		c.RA = mem.ReadU32(c.SP + 16);
		c.SP += 24;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8006E110(CpuContext c, IMemory m) {
		// Memory subclass
		PSMemory mem = (PSMemory)m;
		
		// Instructions
		c.SP -= 24;
		c.V0 = 0x800F0000;
		c.A0 = c.V0 - 4532;
		mem.WriteU32(0x10 + c.SP, c.RA);
		c.V0 = unchecked((uint)(short)mem.ReadU16(c.A0 + 10));
		c.V1 = mem.ReadU16(c.A0 + 10);
		// This is a signed decrement by 5 with a floor of -64, where 4294967232 truncates to -64
		// in 16 bits. So -59 gives -64 and -50 gives -55.
		c.V0 = (int)c.V0 < -58 ? 1u : 0u;
		if (c.V0 != 0) {
			c.V0 = 4294967232;
		} else {
			{
				// Branch delay slot
				c.V0 = 4294967232;
			}
			c.V0 = c.V1 - 5;
		}
		mem.WriteU16(c.A0 + 10, (ushort)c.V0);
		// After each step, func_8006E0C4 recomputes offset 12 from the new value.
		c.RA = 0x8006E140;
		func_8006E0C4(c, m);
		c.RA = mem.ReadU32(c.SP + 16);
		c.SP += 24;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8006E150(CpuContext c, IMemory m) {
		// Memory subclass
		PSMemory mem = (PSMemory)m;
		
		// Instructions
		c.SP -= 24;
		c.V0 = 0x800F0000;
		c.A0 = c.V0 - 4532;
		mem.WriteU32(0x10 + c.SP, c.RA);
		c.V0 = unchecked((uint)(short)mem.ReadU16(c.A0 + 10));
		c.V1 = mem.ReadU16(c.A0 + 10);
		// This is a signed increment by 5 with a ceiling of 128: 122 gives 127, and 123 or more
		// gives 128.
		c.V0 = (int)c.V0 < 123 ? 1u : 0u;
		if (c.V0 != 0) {
			c.V0 = c.V1 + 5;
		} else {
			{
				// Branch delay slot
				c.V0 = c.V1 + 5;
			}
			c.V0 = 128;
		}
		mem.WriteU16(c.A0 + 10, (ushort)c.V0);
		c.RA = 0x8006E180;
		func_8006E0C4(c, m);
		c.RA = mem.ReadU32(c.SP + 16);
		c.SP += 24;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8006E190(CpuContext c, IMemory m) {
		// Memory subclass
		PSMemory mem = (PSMemory)m;
		
		// Instructions
		c.SP -= 24;
		c.V0 = 0x800F0000;
		// 0x800F0000 - 4522 is offset 10 of the shared block. Adding 64 maps its -64..128 range
		// onto 0..192, matching A1 = 192, while A0 passes through from the caller.
		c.A2 = unchecked((uint)(short)mem.ReadU16(c.V0 - 4522));
		c.A1 = 192;
		mem.WriteU32(0x10 + c.SP, c.RA);
		c.A2 = c.A2 + 64;
		c.RA = 0x8006E1AC;
		func_80062128(c, m);
		c.RA = mem.ReadU32(c.SP + 16);
		c.SP += 24;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8006E1BC(CpuContext c, IMemory m) {
		// Memory subclass
		PSMemory mem = (PSMemory)m;
		
		// Instructions
		c.SP -= 24;
		mem.WriteU32(0x10 + c.SP, c.RA);
		c.A0 = 5;
		c.RA = 0x8006E1CC;
		func_800624C8(c, m);
		if (c.V0 == 0) {
			c.RA = 0x8006E1DC;
			func_8006F31C(c, m);
			c.A0 = 5;
			c.A1 = 0;
			c.A2 = c.A1;
			c.A3 = 32767;
			c.RA = 0x8006E1F0;
			func_8005E37C(c, m);
		}
		c.RA = mem.ReadU32(c.SP + 16);
		c.SP += 24;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8006E200(CpuContext c, IMemory m) {
		// Memory subclass
		PSMemory mem = (PSMemory)m;
		
		// Instructions
		c.SP -= 24;
		c.V0 = 0x800F0000;
		c.V0 = c.V0 - 4532;
		mem.WriteU32(0x10 + c.SP, c.RA);
		c.V1 = mem.ReadU16(c.V0 + 18);
		// Offset 18 counts down by one and wraps from 0 to 2, cycling 2, 1, 0. A larger value is
		// simply decremented.
		if (c.V1 != 0) {
			c.V1 = c.V1 - 1;
		} else {
			{
				// Branch delay slot
				c.V1 = c.V1 - 1;
			}
			c.V1 = 2;
		}
		mem.WriteU16(c.V0 + 18, (ushort)c.V1);
		c.RA = 0x8006E22C;
		// func_80022B5C is called only after the new value is stored.
		func_80022B5C(c, m);
		c.RA = mem.ReadU32(c.SP + 16);
		c.SP += 24;
	}
}
