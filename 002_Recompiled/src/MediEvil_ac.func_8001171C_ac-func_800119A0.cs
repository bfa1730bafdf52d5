/*
 * Runs one step of a routine on the record whose address is stored 164 bytes past the fixed base
 * 528482304, and on the sub-record whose address is that record's word at offset 140.
 * func_8001171C_ac reserves a 40-byte stack frame and saves RA, S2, S1 and S0. It picks a pointer
 * into the sub-record or into the entry that the sub-record links to. It then calls func_80048DB8,
 * func_800A43B8 and one of func_8004A184 or func_8004A2E0, storing their results back into the
 * sub-record at offsets 0 and 24. Each of the other methods starts at a later point of that same
 * sequence and reuses its frame and its S1, S2 and A0 values, and each finishes by restoring from
 * that frame as func_800119A0 does. Every path through func_8001171C_ac leaves V0 at 0, except the
 * one where func_8004A184 returns 0 while the sub-record's word 0 is non-zero, which leaves 1.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;

namespace Recompiled {
public static partial class MediEvil_ac {
// 0x8001171C..0x80011750 | size: 0x34
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8001171C_ac(CpuContext c, IMemory m) {
	var mem = (PSMemory)m;
	// The record pointer is read again from base+164 after each call below rather than kept in a
	// register, so any change a callee makes to that pointer is picked up.
	c.V0 = 528482304;
	c.V1 = mem.ReadU32(c.V0 + 164);
	// Reserves a 40-byte frame: RA, S2, S1 and S0 go to offsets 36, 32, 28 and 24, and offset 16
	// is later used for a fifth argument to func_8004A2E0. Every exit restores these and adds 40
	// back to SP.
	c.SP = c.SP - 40;
	mem.WriteU32(c.SP + 36, c.RA);
	mem.WriteU32(c.SP + 32, c.S2);
	mem.WriteU32(c.SP + 28, c.S1);
	mem.WriteU32(c.SP + 24, c.S0);
	// The flags word at offset 104 steers most branches: bit 4096 chooses the pointer source and
	// the field copy, bit 2048 enables the early-exit test, and bit 8192 picks an argument to
	// func_80046D74.
	c.V0 = mem.ReadU32(c.V1 + 104);
	// S1 survives all the calls and later supplies its words at offsets 104, 108 and 112 as
	// arguments.
	c.S1 = mem.ReadU32(c.V1 + 8);
	c.V0 = c.V0 & 4096;
	// With bit 4096 set, S2 points 8 bytes into the sub-record. Otherwise it points 36 bytes into
	// the entry whose address is the sub-record's word 0, so that word must already be a valid
	// pointer in this case.
	if (c.V0 != 0u) {
		c.V0 = mem.ReadU32(c.V1 + 140);
		c.S2 = c.V0 + 8;
	} else {
		c.V0 = mem.ReadU32(c.V1 + 140);
		c.V0 = mem.ReadU32(c.V0 + 0);
		c.S2 = c.V0 + 36;
	}
	c.V0 = 528482304;
	c.V1 = mem.ReadU32(c.V0 + 164);
	c.V0 = mem.ReadU32(c.V1 + 104);
	c.V0 = c.V0 & 2048;
	// With bit 2048 clear, the sign test is skipped and control goes straight to func_80048DB8.
	if (c.V0 == 0u) {
		c.S0 = 528482304;
		goto L_800117B0;
	}
	c.S0 = 528482304;
	c.V0 = c.V1 + 98;
	// The halfword at offset 98 is sign-extended, so 0xFFFF reads as -1 and takes the early exit,
	// while 0x7FFF (32767) goes on.
	c.V0 = (uint)(short)mem.ReadU16(c.V0);
	if ((int)c.V0 >= 0) goto L_800117B0;
	// The early exit calls func_80046D74 with 2 and 1 and returns 0. It is also reached from the
	// end when func_8004A184 returns 0 and the sub-record's word 0 is zero; the A0 set there is
	// replaced by 2 here.
	L_8001179C:
	ZalriVel.Runtime.Interrupts.Poll(c, m);
	c.A0 = 2;
	c.A1 = 1;
	c.RA = 0x800117A8;
	MediEvil_game.func_80046D74(c, m);
	c.V0 = 0;
	goto L_800119A0;
	L_800117B0:
	c.A3 = mem.ReadU32(c.S0 + 164);
	c.A0 = 0;
	c.A2 = c.A3 + 16;
	c.A1 = mem.ReadU32(c.A3 + 140);
	c.A3 = c.A3 + 36;
	c.A1 = c.A1 + 40;
	c.RA = 0x800117CC;
	MediEvil_game.func_80048DB8(c, m);
	c.A0 = mem.ReadU32(c.S0 + 164);
	c.V1 = mem.ReadU32(c.A0 + 140);
	if (c.V0 == 0u) {
		mem.WriteU32(c.V1 + 0, c.V0);
	} else {
		mem.WriteU32(c.V1 + 0, c.V0);
		// On a non-zero result with bit 4096 set, the words at offsets 36, 40 and 44 of the
		// returned entry are copied to the sub-record's offsets 8, 12 and 16.
		c.V0 = mem.ReadU32(c.A0 + 104);
		c.V0 = c.V0 & 4096;
		if (c.V0 == 0u) goto L_80011870;
		c.V1 = mem.ReadU32(c.A0 + 140);
		c.V0 = mem.ReadU32(c.V1 + 0);
		c.V0 = mem.ReadU32(c.V0 + 36);
		mem.WriteU32(c.V1 + 8, c.V0);
		c.V1 = mem.ReadU32(c.A0 + 140);
		c.V0 = mem.ReadU32(c.V1 + 0);
		c.V0 = mem.ReadU32(c.V0 + 40);
		mem.WriteU32(c.V1 + 12, c.V0);
		c.V1 = mem.ReadU32(c.A0 + 140);
		c.V0 = mem.ReadU32(c.V1 + 0);
		c.V0 = mem.ReadU32(c.V0 + 44);
		mem.WriteU32(c.V1 + 16, c.V0);
		goto L_80011870;
	}
	// On a zero result the flags are read again. With bit 4096 set nothing is called; otherwise
	// func_80046D74 gets 2 when bit 8192 is set and 1 when it is clear, so flags 0x2000 give 2 and
	// flags 0 give 1.
	c.V1 = mem.ReadU32(c.A0 + 104);
	c.V0 = c.V1 & 4096;
	if (c.V0 != 0u) {
		c.V0 = c.V1 & 8192;
	} else {
		c.V0 = c.V1 & 8192;
		if (c.V0 == 0u) {
			c.A0 = 1;
		} else {
			c.A0 = 1;
			c.A0 = 2;
		}
		c.A1 = 1;
		c.RA = 0x80011870;
		MediEvil_game.func_80046D74(c, m);
	}
	L_80011870:
	c.RA = 0x80011878;
	// Only the low 7 bits of func_800A43B8's result count: a return of 0x80 masks to 0 and takes
	// the extra checks, while 0x81 masks to 1 and skips them.
	MediEvil_game.func_800A43B8(c, m);
	c.V0 = c.V0 & 127;
	if (c.V0 != 0u) {
		c.S0 = 528482304;
	} else {
		c.S0 = 528482304;
		c.V0 = 528482304;
		c.V0 = mem.ReadU32(c.V0 + 164);
		c.V1 = mem.ReadU32(c.V0 + 140);
		c.V0 = mem.ReadU32(c.V1 + 0);
		// The extra checks apply only while the sub-record's word 0 is non-zero.
		if (c.V0 != 0u) {
			c.V0 = mem.ReadU32(c.V1 + 72);
			// Builds 0x22550F and compares it, unsigned, with the word 4 bytes into the entry at
			// sub-record offset 72. A value of 0x225510 is greater and skips on; 0x22550F itself
			// is not greater and goes to the byte check.
			c.V1 = 0x220000;
			c.V0 = mem.ReadU32(c.V0 + 4);
			c.V1 = c.V1 | 0x550F;
			c.V1 = (uint)((c.V1 < c.V0) ? 1 : 0);
			if (c.V1 != 0u) {
				c.V0 = 0x800F0000;
			} else {
				c.V0 = 0x800F0000;
				// Follows the pointer stored at 0x800EDB3C, then the pointer at its offset 0x530,
				// and reads the signed byte at 0x36. A negative byte such as 0xFF continues
				// normally.
				c.V0 = mem.ReadU32(c.V0 - 0x24C4);
				c.V0 = mem.ReadU32(c.V0 + 0x530);
				c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 0x36);
				if ((int)c.V0 < 0) {
					c.A0 = 0xD;
				} else {
					// A byte of zero or more calls func_80046D74 with 0xD and 1, then
					// func_80048548 with 0x9C and 1. It then returns 0 without touching the
					// sub-record's word 24.
					c.A0 = 0xD;
					c.A1 = 1;
					c.RA = 0x800118EC;
					MediEvil_game.func_80046D74(c, m);
					c.A0 = 0x9C;
					c.A1 = 1;
					c.RA = 0x800118F8;
					MediEvil_game.func_80048548(c, m);
					c.V0 = 0;
					goto L_800119A0;
				}
			}
		}
	}
	// Word 24 of the sub-record picks the call. Zero means func_8004A184 with S1's words 104 and
	// 108; non-zero means func_8004A2E0 with S1's words 112 and 108. Both get S2 and the
	// sub-record address plus 28, and their result overwrites word 24.
	c.V0 = mem.ReadU32(c.S0 + 164);
	c.A3 = mem.ReadU32(c.V0 + 140);
	c.V0 = mem.ReadU32(c.A3 + 24);
	if (c.V0 != 0u) {
		c.A0 = c.S2;
	} else {
		c.A0 = c.S2;
		c.A1 = mem.ReadU32(c.S1 + 104);
		c.A2 = mem.ReadU32(c.S1 + 108);
		c.A3 = c.A3 + 28;
		c.RA = 0x80011930;
		MediEvil_game.func_8004A184(c, m);
		c.A0 = mem.ReadU32(c.S0 + 164);
		c.V1 = mem.ReadU32(c.A0 + 140);
		// A non-zero result from func_8004A184 returns 0 at once.
		if (c.V0 != 0u) {
			mem.WriteU32(c.V1 + 24, c.V0);
			goto L_8001199C;
		}
		mem.WriteU32(c.V1 + 24, c.V0);
		c.V0 = mem.ReadU32(c.A0 + 140);
		c.V0 = mem.ReadU32(c.V0 + 0);
		// When func_8004A184 returns 0 and the sub-record's word 0 is zero, control takes the
		// early exit. Otherwise func_80046D74 gets 5 and 1 and the method returns 1, the only path
		// that returns 1.
		if (c.V0 == 0u) {
			c.A0 = 5;
			goto L_8001179C;
		}
		c.A0 = 5;
		c.A1 = 1;
		c.RA = 0x80011964;
		MediEvil_game.func_80046D74(c, m);
		c.V0 = 1;
		goto L_800119A0;
	}
	// 1025 is written at SP+16, below the saved registers, as a fifth argument for func_8004A2E0.
	c.V0 = 1025;
	mem.WriteU32(c.SP + 16, c.V0);
	c.A1 = mem.ReadU32(c.S1 + 112);
	c.A2 = mem.ReadU32(c.S1 + 108);
	c.A3 = c.A3 + 28;
	c.RA = 0x80011984;
	MediEvil_game.func_8004A2E0(c, m);
	c.V1 = mem.ReadU32(c.S0 + 164);
	c.A0 = c.V0;
	c.V1 = mem.ReadU32(c.V1 + 140);
	c.V0 = 0;
	// Zero or not, the result from func_8004A2E0 is stored to word 24 and the method returns 0.
	if (c.A0 == 0u) {
		mem.WriteU32(c.V1 + 24, c.A0);
		goto L_800119A0;
	}
	mem.WriteU32(c.V1 + 24, c.A0);
	L_8001199C:
	c.V0 = 0;
	L_800119A0:
	c.RA = mem.ReadU32(c.SP + 36);
	c.S2 = mem.ReadU32(c.SP + 32);
	c.S1 = mem.ReadU32(c.SP + 28);
	c.S0 = mem.ReadU32(c.SP + 24);
	c.SP = c.SP + 40;
	return;
}

// 0x80011750..0x8001179C | size: 0x4C
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80011750_ac(CpuContext c, IMemory m) {
	var mem = (PSMemory)m;
	// Starts after the S2 choice for the bit 4096 case. V0 must already hold the sub-record
	// address, and S1 and the 40-byte frame must be set up as func_8001171C_ac leaves them,
	// because this method restores from SP+24..36 without saving first.
	c.S2 = c.V0 + 8;
	c.V0 = 528482304;
	c.V1 = mem.ReadU32(c.V0 + 164);
	c.V0 = mem.ReadU32(c.V1 + 104);
	c.V0 = c.V0 & 2048;
	if (c.V0 == 0u) {
		c.S0 = 528482304;
		goto L_800117B0;
	}
	c.S0 = 528482304;
	c.V0 = c.V1 + 98;
	// With bit 2048 set, only a negative halfword at offset 98 takes the early exit here.
	c.V0 = (uint)(short)mem.ReadU16(c.V0);
	if ((int)c.V0 >= 0) goto L_800117B0;
	L_8001179C:
	ZalriVel.Runtime.Interrupts.Poll(c, m);
	c.A0 = 2;
	c.A1 = 1;
	c.RA = 0x800117A8;
	// Unlike func_8001179C, this early exit polls interrupts before the call.
	MediEvil_game.func_80046D74(c, m);
	c.V0 = 0;
	goto L_800119A0;
	L_800117B0:
	c.A3 = mem.ReadU32(c.S0 + 164);
	c.A0 = 0;
	c.A2 = c.A3 + 16;
	c.A1 = mem.ReadU32(c.A3 + 140);
	c.A3 = c.A3 + 36;
	c.A1 = c.A1 + 40;
	c.RA = 0x800117CC;
	// The returned pointer replaces the sub-record's word 0 before any test on it.
	MediEvil_game.func_80048DB8(c, m);
	c.A0 = mem.ReadU32(c.S0 + 164);
	c.V1 = mem.ReadU32(c.A0 + 140);
	if (c.V0 == 0u) {
		mem.WriteU32(c.V1 + 0, c.V0);
	} else {
		mem.WriteU32(c.V1 + 0, c.V0);
		c.V0 = mem.ReadU32(c.A0 + 104);
		c.V0 = c.V0 & 4096;
		if (c.V0 == 0u) goto L_80011870;
		c.V1 = mem.ReadU32(c.A0 + 140);
		c.V0 = mem.ReadU32(c.V1 + 0);
		c.V0 = mem.ReadU32(c.V0 + 36);
		mem.WriteU32(c.V1 + 8, c.V0);
		c.V1 = mem.ReadU32(c.A0 + 140);
		c.V0 = mem.ReadU32(c.V1 + 0);
		c.V0 = mem.ReadU32(c.V0 + 40);
		mem.WriteU32(c.V1 + 12, c.V0);
		c.V1 = mem.ReadU32(c.A0 + 140);
		c.V0 = mem.ReadU32(c.V1 + 0);
		c.V0 = mem.ReadU32(c.V0 + 44);
		mem.WriteU32(c.V1 + 16, c.V0);
		goto L_80011870;
	}
	c.V1 = mem.ReadU32(c.A0 + 104);
	c.V0 = c.V1 & 4096;
	if (c.V0 != 0u) {
		c.V0 = c.V1 & 8192;
	} else {
		c.V0 = c.V1 & 8192;
		if (c.V0 == 0u) {
			c.A0 = 1;
		} else {
			c.A0 = 1;
			c.A0 = 2;
		}
		c.A1 = 1;
		c.RA = 0x80011870;
		MediEvil_game.func_80046D74(c, m);
	}
	L_80011870:
	c.RA = 0x80011878;
	// From this call on, the flow matches func_8001171C_ac.
	MediEvil_game.func_800A43B8(c, m);
	c.V0 = c.V0 & 127;
	if (c.V0 != 0u) {
		c.S0 = 528482304;
	} else {
		c.S0 = 528482304;
		c.V0 = 528482304;
		c.V0 = mem.ReadU32(c.V0 + 164);
		c.V1 = mem.ReadU32(c.V0 + 140);
		c.V0 = mem.ReadU32(c.V1 + 0);
		if (c.V0 != 0u) {
			c.V0 = mem.ReadU32(c.V1 + 72);
			c.V1 = 0x220000;
			c.V0 = mem.ReadU32(c.V0 + 4);
			c.V1 = c.V1 | 0x550F;
			c.V1 = (uint)((c.V1 < c.V0) ? 1 : 0);
			if (c.V1 != 0u) {
				c.V0 = 0x800F0000;
			} else {
				c.V0 = 0x800F0000;
				c.V0 = mem.ReadU32(c.V0 - 0x24C4);
				c.V0 = mem.ReadU32(c.V0 + 0x530);
				c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 0x36);
				if ((int)c.V0 < 0) {
					c.A0 = 0xD;
				} else {
					c.A0 = 0xD;
					c.A1 = 1;
					c.RA = 0x800118EC;
					MediEvil_game.func_80046D74(c, m);
					c.A0 = 0x9C;
					c.A1 = 1;
					c.RA = 0x800118F8;
					MediEvil_game.func_80048548(c, m);
					c.V0 = 0;
					goto L_800119A0;
				}
			}
		}
	}
	c.V0 = mem.ReadU32(c.S0 + 164);
	c.A3 = mem.ReadU32(c.V0 + 140);
	c.V0 = mem.ReadU32(c.A3 + 24);
	// S2 still holds the sub-record address plus 8 from the first step.
	if (c.V0 != 0u) {
		c.A0 = c.S2;
	} else {
		c.A0 = c.S2;
		c.A1 = mem.ReadU32(c.S1 + 104);
		c.A2 = mem.ReadU32(c.S1 + 108);
		c.A3 = c.A3 + 28;
		c.RA = 0x80011930;
		MediEvil_game.func_8004A184(c, m);
		c.A0 = mem.ReadU32(c.S0 + 164);
		c.V1 = mem.ReadU32(c.A0 + 140);
		if (c.V0 != 0u) {
			mem.WriteU32(c.V1 + 24, c.V0);
			goto L_8001199C;
		}
		mem.WriteU32(c.V1 + 24, c.V0);
		c.V0 = mem.ReadU32(c.A0 + 140);
		c.V0 = mem.ReadU32(c.V0 + 0);
		if (c.V0 == 0u) {
			c.A0 = 5;
			goto L_8001179C;
		}
		c.A0 = 5;
		c.A1 = 1;
		c.RA = 0x80011964;
		MediEvil_game.func_80046D74(c, m);
		c.V0 = 1;
		goto L_800119A0;
	}
	// The stack argument must be stored before the call that reads it.
	c.V0 = 1025;
	mem.WriteU32(c.SP + 16, c.V0);
	c.A1 = mem.ReadU32(c.S1 + 112);
	c.A2 = mem.ReadU32(c.S1 + 108);
	c.A3 = c.A3 + 28;
	c.RA = 0x80011984;
	MediEvil_game.func_8004A2E0(c, m);
	c.V1 = mem.ReadU32(c.S0 + 164);
	c.A0 = c.V0;
	c.V1 = mem.ReadU32(c.V1 + 140);
	c.V0 = 0;
	if (c.A0 == 0u) {
		mem.WriteU32(c.V1 + 24, c.A0);
		goto L_800119A0;
	}
	mem.WriteU32(c.V1 + 24, c.A0);
	L_8001199C:
	c.V0 = 0;
	L_800119A0:
	c.RA = mem.ReadU32(c.SP + 36);
	c.S2 = mem.ReadU32(c.SP + 32);
	c.S1 = mem.ReadU32(c.SP + 28);
	c.S0 = mem.ReadU32(c.SP + 24);
	c.SP = c.SP + 40;
	return;
}

// 0x8001179C..0x800117F4 | size: 0x58
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8001179C(CpuContext c, IMemory m) {
	var mem = (PSMemory)m;
	// Needs the 40-byte frame in place, since func_800119A0 restores from it. Calls func_80046D74
	// with 2 and 1 without polling interrupts, then returns 0.
	c.A0 = 2;
	c.A1 = 1;
	c.RA = 0x800117A8;
	MediEvil_game.func_80046D74(c, m);
	c.V0 = 0;
	// Hands off to func_800119A0 for the register restore.
	func_800119A0(c, m);
	return;
}

// 0x800117F4..0x80011848 | size: 0x54
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800117F4_ac(CpuContext c, IMemory m) {
	var mem = (PSMemory)m;
	// A0 must hold the record address, and the sub-record's word 0 must point to an entry. The
	// entry's words 36, 40 and 44 are copied into the sub-record's words 8, 12 and 16, then flow
	// continues as after a successful func_80048DB8 with bit 4096 set.
	c.V1 = mem.ReadU32(c.A0 + 140);
	c.V0 = mem.ReadU32(c.V1 + 0);
	c.V0 = mem.ReadU32(c.V0 + 36);
	mem.WriteU32(c.V1 + 8, c.V0);
	c.V1 = mem.ReadU32(c.A0 + 140);
	c.V0 = mem.ReadU32(c.V1 + 0);
	c.V0 = mem.ReadU32(c.V0 + 40);
	mem.WriteU32(c.V1 + 12, c.V0);
	c.V1 = mem.ReadU32(c.A0 + 140);
	c.V0 = mem.ReadU32(c.V1 + 0);
	c.V0 = mem.ReadU32(c.V0 + 44);
	mem.WriteU32(c.V1 + 16, c.V0);
	c.RA = 0x80011878;
	// S0 is set after this call in both branches, so the later reads at S0+164 do not depend on
	// what S0 held on entry.
	MediEvil_game.func_800A43B8(c, m);
	c.V0 = c.V0 & 127;
	if (c.V0 != 0u) {
		c.S0 = 528482304;
	} else {
		c.S0 = 528482304;
		c.V0 = 528482304;
		c.V0 = mem.ReadU32(c.V0 + 164);
		c.V1 = mem.ReadU32(c.V0 + 140);
		c.V0 = mem.ReadU32(c.V1 + 0);
		if (c.V0 != 0u) {
			c.V0 = mem.ReadU32(c.V1 + 72);
			c.V1 = 0x220000;
			c.V0 = mem.ReadU32(c.V0 + 4);
			c.V1 = c.V1 | 0x550F;
			c.V1 = (uint)((c.V1 < c.V0) ? 1 : 0);
			if (c.V1 != 0u) {
				c.V0 = 0x800F0000;
			} else {
				c.V0 = 0x800F0000;
				c.V0 = mem.ReadU32(c.V0 - 0x24C4);
				c.V0 = mem.ReadU32(c.V0 + 0x530);
				c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 0x36);
				if ((int)c.V0 < 0) {
					c.A0 = 0xD;
				} else {
					c.A0 = 0xD;
					c.A1 = 1;
					c.RA = 0x800118EC;
					MediEvil_game.func_80046D74(c, m);
					c.A0 = 0x9C;
					c.A1 = 1;
					c.RA = 0x800118F8;
					MediEvil_game.func_80048548(c, m);
					c.V0 = 0;
					goto L_800119A0;
				}
			}
		}
	}
	c.V0 = mem.ReadU32(c.S0 + 164);
	c.A3 = mem.ReadU32(c.V0 + 140);
	c.V0 = mem.ReadU32(c.A3 + 24);
	if (c.V0 != 0u) {
		c.A0 = c.S2;
	} else {
		c.A0 = c.S2;
		// S1 and S2 are read here but never set by this method; they must hold the values
		// func_8001171C_ac gave them.
		c.A1 = mem.ReadU32(c.S1 + 104);
		c.A2 = mem.ReadU32(c.S1 + 108);
		c.A3 = c.A3 + 28;
		c.RA = 0x80011930;
		MediEvil_game.func_8004A184(c, m);
		c.A0 = mem.ReadU32(c.S0 + 164);
		c.V1 = mem.ReadU32(c.A0 + 140);
		if (c.V0 != 0u) {
			mem.WriteU32(c.V1 + 24, c.V0);
			goto L_8001199C;
		}
		mem.WriteU32(c.V1 + 24, c.V0);
		c.V0 = mem.ReadU32(c.A0 + 140);
		c.V0 = mem.ReadU32(c.V0 + 0);
		if (c.V0 == 0u) {
			c.A0 = 5;
			// Here the early exit goes through func_8001179C, so no interrupt poll happens, and
			// the 5 in A0 is replaced by 2.
			func_8001179C(c, m);
			return;
		}
		c.A0 = 5;
		c.A1 = 1;
		c.RA = 0x80011964;
		MediEvil_game.func_80046D74(c, m);
		c.V0 = 1;
		goto L_800119A0;
	}
	c.V0 = 1025;
	mem.WriteU32(c.SP + 16, c.V0);
	c.A1 = mem.ReadU32(c.S1 + 112);
	c.A2 = mem.ReadU32(c.S1 + 108);
	c.A3 = c.A3 + 28;
	c.RA = 0x80011984;
	MediEvil_game.func_8004A2E0(c, m);
	c.V1 = mem.ReadU32(c.S0 + 164);
	c.A0 = c.V0;
	c.V1 = mem.ReadU32(c.V1 + 140);
	c.V0 = 0;
	if (c.A0 == 0u) {
		mem.WriteU32(c.V1 + 24, c.A0);
		goto L_800119A0;
	}
	mem.WriteU32(c.V1 + 24, c.A0);
	L_8001199C:
	c.V0 = 0;
	L_800119A0:
	c.RA = mem.ReadU32(c.SP + 36);
	c.S2 = mem.ReadU32(c.SP + 32);
	c.S1 = mem.ReadU32(c.SP + 28);
	c.S0 = mem.ReadU32(c.SP + 24);
	c.SP = c.SP + 40;
	return;
}

// 0x80011848..0x80011870 | size: 0x28
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80011848(CpuContext c, IMemory m) {
	var mem = (PSMemory)m;
	// Starts at the zero-result case of func_80048DB8, with A0 holding the record address. Flags
	// 0x1000 make no call to func_80046D74, while flags 0 pass it 1.
	c.V1 = mem.ReadU32(c.A0 + 104);
	c.V0 = c.V1 & 4096;
	if (c.V0 != 0u) {
		c.V0 = c.V1 & 8192;
	} else {
		c.V0 = c.V1 & 8192;
		if (c.V0 == 0u) {
			c.A0 = 1;
		} else {
			c.A0 = 1;
			c.A0 = 2;
		}
		c.A1 = 1;
		c.RA = 0x80011870;
		MediEvil_game.func_80046D74(c, m);
	}
	c.RA = 0x80011878;
	// Continues into the masked-result checks, whether or not func_80046D74 was called.
	MediEvil_game.func_800A43B8(c, m);
	c.V0 = c.V0 & 127;
	if (c.V0 != 0u) {
		c.S0 = 528482304;
	} else {
		c.S0 = 528482304;
		c.V0 = 528482304;
		c.V0 = mem.ReadU32(c.V0 + 164);
		c.V1 = mem.ReadU32(c.V0 + 140);
		c.V0 = mem.ReadU32(c.V1 + 0);
		if (c.V0 != 0u) {
			c.V0 = mem.ReadU32(c.V1 + 72);
			c.V1 = 0x220000;
			c.V0 = mem.ReadU32(c.V0 + 4);
			c.V1 = c.V1 | 0x550F;
			c.V1 = (uint)((c.V1 < c.V0) ? 1 : 0);
			if (c.V1 != 0u) {
				c.V0 = 0x800F0000;
			} else {
				c.V0 = 0x800F0000;
				c.V0 = mem.ReadU32(c.V0 - 0x24C4);
				c.V0 = mem.ReadU32(c.V0 + 0x530);
				c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 0x36);
				if ((int)c.V0 < 0) {
					c.A0 = 0xD;
				} else {
					c.A0 = 0xD;
					c.A1 = 1;
					c.RA = 0x800118EC;
					MediEvil_game.func_80046D74(c, m);
					c.A0 = 0x9C;
					c.A1 = 1;
					c.RA = 0x800118F8;
					MediEvil_game.func_80048548(c, m);
					c.V0 = 0;
					goto L_800119A0;
				}
			}
		}
	}
	c.V0 = mem.ReadU32(c.S0 + 164);
	c.A3 = mem.ReadU32(c.V0 + 140);
	c.V0 = mem.ReadU32(c.A3 + 24);
	if (c.V0 != 0u) {
		c.A0 = c.S2;
	} else {
		c.A0 = c.S2;
		// A1 and A2 come from S1, which this method never sets, so it relies on the S1 left by
		// func_8001171C_ac.
		c.A1 = mem.ReadU32(c.S1 + 104);
		c.A2 = mem.ReadU32(c.S1 + 108);
		c.A3 = c.A3 + 28;
		c.RA = 0x80011930;
		MediEvil_game.func_8004A184(c, m);
		c.A0 = mem.ReadU32(c.S0 + 164);
		c.V1 = mem.ReadU32(c.A0 + 140);
		if (c.V0 != 0u) {
			mem.WriteU32(c.V1 + 24, c.V0);
			goto L_8001199C;
		}
		mem.WriteU32(c.V1 + 24, c.V0);
		c.V0 = mem.ReadU32(c.A0 + 140);
		c.V0 = mem.ReadU32(c.V0 + 0);
		if (c.V0 == 0u) {
			c.A0 = 5;
			func_8001179C(c, m);
			return;
		}
		c.A0 = 5;
		c.A1 = 1;
		c.RA = 0x80011964;
		MediEvil_game.func_80046D74(c, m);
		c.V0 = 1;
		goto L_800119A0;
	}
	c.V0 = 1025;
	mem.WriteU32(c.SP + 16, c.V0);
	c.A1 = mem.ReadU32(c.S1 + 112);
	c.A2 = mem.ReadU32(c.S1 + 108);
	c.A3 = c.A3 + 28;
	c.RA = 0x80011984;
	MediEvil_game.func_8004A2E0(c, m);
	c.V1 = mem.ReadU32(c.S0 + 164);
	c.A0 = c.V0;
	c.V1 = mem.ReadU32(c.V1 + 140);
	c.V0 = 0;
	if (c.A0 == 0u) {
		mem.WriteU32(c.V1 + 24, c.A0);
		goto L_800119A0;
	}
	mem.WriteU32(c.V1 + 24, c.A0);
	L_8001199C:
	c.V0 = 0;
	L_800119A0:
	c.RA = mem.ReadU32(c.SP + 36);
	c.S2 = mem.ReadU32(c.SP + 32);
	c.S1 = mem.ReadU32(c.SP + 28);
	c.S0 = mem.ReadU32(c.SP + 24);
	c.SP = c.SP + 40;
	return;
}

// 0x80011870..0x800119A0 | size: 0x130
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80011870(CpuContext c, IMemory m) {
	var mem = (PSMemory)m;
	// Starts at the func_800A43B8 call and needs S1, S2 and the frame from func_8001171C_ac.
	c.RA = 0x80011878;
	MediEvil_game.func_800A43B8(c, m);
	c.V0 = c.V0 & 127;
	if (c.V0 != 0u) {
		c.S0 = 528482304;
	} else {
		c.S0 = 528482304;
		c.V0 = 528482304;
		c.V0 = mem.ReadU32(c.V0 + 164);
		c.V1 = mem.ReadU32(c.V0 + 140);
		c.V0 = mem.ReadU32(c.V1 + 0);
		if (c.V0 != 0u) {
			c.V0 = mem.ReadU32(c.V1 + 72);
			c.V1 = 0x220000;
			c.V0 = mem.ReadU32(c.V0 + 4);
			c.V1 = c.V1 | 0x550F;
			// Because the compare is unsigned, a value with the top bit set, such as 0x80000000,
			// also counts as above 0x22550F.
			c.V1 = (uint)((c.V1 < c.V0) ? 1 : 0);
			if (c.V1 != 0u) {
				c.V0 = 0x800F0000;
			} else {
				c.V0 = 0x800F0000;
				c.V0 = mem.ReadU32(c.V0 - 0x24C4);
				c.V0 = mem.ReadU32(c.V0 + 0x530);
				c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 0x36);
				if ((int)c.V0 < 0) {
					c.A0 = 0xD;
				} else {
					c.A0 = 0xD;
					c.A1 = 1;
					c.RA = 0x800118EC;
					MediEvil_game.func_80046D74(c, m);
					c.A0 = 0x9C;
					c.A1 = 1;
					c.RA = 0x800118F8;
					MediEvil_game.func_80048548(c, m);
					c.V0 = 0;
					goto L_800119A0;
				}
			}
		}
	}
	c.V0 = mem.ReadU32(c.S0 + 164);
	c.A3 = mem.ReadU32(c.V0 + 140);
	c.V0 = mem.ReadU32(c.A3 + 24);
	if (c.V0 != 0u) {
		c.A0 = c.S2;
	} else {
		c.A0 = c.S2;
		c.A1 = mem.ReadU32(c.S1 + 104);
		c.A2 = mem.ReadU32(c.S1 + 108);
		c.A3 = c.A3 + 28;
		c.RA = 0x80011930;
		MediEvil_game.func_8004A184(c, m);
		c.A0 = mem.ReadU32(c.S0 + 164);
		c.V1 = mem.ReadU32(c.A0 + 140);
		if (c.V0 != 0u) {
			mem.WriteU32(c.V1 + 24, c.V0);
			goto L_8001199C;
		}
		mem.WriteU32(c.V1 + 24, c.V0);
		c.V0 = mem.ReadU32(c.A0 + 140);
		c.V0 = mem.ReadU32(c.V0 + 0);
		if (c.V0 == 0u) {
			c.A0 = 5;
			func_8001179C(c, m);
			return;
		}
		c.A0 = 5;
		c.A1 = 1;
		c.RA = 0x80011964;
		MediEvil_game.func_80046D74(c, m);
		c.V0 = 1;
		goto L_800119A0;
	}
	// When word 24 is already non-zero, func_8004A2E0 is called with 1025 on the stack, and its
	// result, zero or not, replaces word 24.
	c.V0 = 1025;
	mem.WriteU32(c.SP + 16, c.V0);
	c.A1 = mem.ReadU32(c.S1 + 112);
	c.A2 = mem.ReadU32(c.S1 + 108);
	c.A3 = c.A3 + 28;
	c.RA = 0x80011984;
	MediEvil_game.func_8004A2E0(c, m);
	c.V1 = mem.ReadU32(c.S0 + 164);
	c.A0 = c.V0;
	c.V1 = mem.ReadU32(c.V1 + 140);
	c.V0 = 0;
	if (c.A0 == 0u) {
		mem.WriteU32(c.V1 + 24, c.A0);
		goto L_800119A0;
	}
	mem.WriteU32(c.V1 + 24, c.A0);
	L_8001199C:
	c.V0 = 0;
	L_800119A0:
	c.RA = mem.ReadU32(c.SP + 36);
	c.S2 = mem.ReadU32(c.SP + 32);
	c.S1 = mem.ReadU32(c.SP + 28);
	c.S0 = mem.ReadU32(c.SP + 24);
	c.SP = c.SP + 40;
	return;
}

// 0x800119A0..0x800119A8 | size: 0x8
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800119A0(CpuContext c, IMemory m) {
	var mem = (PSMemory)m;
	// Shared exit: restores RA from SP+36 and S2, S1 and S0 from 32, 28 and 24, then adds 40 to
	// SP. It leaves V0 untouched, so the caller's V0 stands as the result.
	c.RA = mem.ReadU32(c.SP + 36);
	c.S2 = mem.ReadU32(c.SP + 32);
	c.S1 = mem.ReadU32(c.SP + 28);
	c.S0 = mem.ReadU32(c.SP + 24);
	// Must run once per frame, since each run pops 40 bytes.
	c.SP = c.SP + 40;
	return;
}
}
}
