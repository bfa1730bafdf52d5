/*
 * Handlers for one loop over entries. Each action handler does one operation from the record at
 * S1, then runs a common continuation. That continuation either diverts to func_80064988 or
 * advances the record pointer kept at S3+40. func_8006510C and func_80065124 close a loop pass:
 * they count S5 down, move the entry pointer at SP+40 back 44 bytes, and resume in func_80064A18
 * while S5 stays non-negative. func_80065124 also adds per-step increments to four values of each
 * entry and starts a new segment from the next record when a segment ends. At loop end, the final
 * step updates the object whose pointer is at GP+1604, calls func_8002D0F4, calls func_800646B4 if
 * no entry set S7, and unwinds the 0x58-byte frame.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

public static partial class MediEvil_game {
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80064ED8(CpuContext c, IMemory m) { // in MediEvil_game.cs
		PSMemory mPS = (PSMemory) m;
		// Calls func_800653CC with the word at S1, then func_80046D74 with the word at S1+4 and A1
		// = 1.
		c.A0 = mPS.ReadU32(c.S1);
		c.RA = 0x80064EE4;
		func_800653CC(c, m);
		c.A0 = mPS.ReadU32(c.S1 + 4);
		c.A1 = 1;
		c.RA = 0x80064EF0;
		func_80046D74(c, m);
		// Common continuation, repeated in every handler here. If bit 0x2000 is set in the word at
		// offset 32 of the object whose pointer is at GP+1604, control goes to func_80064988 with
		// A0 = S3 and the record advance below is skipped.
		c.V0 = mPS.ReadU32(c.GP + 1604);
		c.V0 = mPS.ReadU32(c.V0 + 32);
		c.V0 = c.V0 & 0x2000;
		if (c.V0 != 0) {
			c.A0 = c.S3;
			func_80064988(c, m);
			return;
		}
		c.A0 = c.S3;
		// S3+40 points to the current record, and the sign-extended halfword at record+10 is the
		// byte distance to the next one. Example: a record at 0x80100000 holding 0x000C moves to
		// 0x8010000C, while 0xFFF4 moves back 12 bytes.
		c.V0 = mPS.ReadU32(c.S3 + 40);
		c.V1 = (uint)(short)mPS.ReadU16(c.V0 + 10);
		c.V0 = c.V0 + c.V1;
		mPS.WriteU32(c.S3 + 40, c.V0);
		c.RA = 0x800650FC;
		// func_80065424 gets S3 in A0. A zero result clears the record pointer at S3+40, so later
		// code sees no current record. Both outcomes continue in func_80064A2C.
		func_80065424(c, m);
		if (c.V0 != 0) {
			func_80064A2C(c, m);
			return;
		}
		mPS.WriteU32(c.S3 + 40, 0);
		func_80064A2C(c, m);
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80064EF8(CpuContext c, IMemory m) { // in MediEvil_game.cs
		PSMemory mPS = (PSMemory) m;
		// 0x800F0000 - 0x16D4 = 0x800EE92C. The word at S1 is a byte offset from that base, and
		// the byte at S1+4 is stored 8 bytes past it. Example: offset 0x20 writes to 0x800EE954.
		c.V0 = 0x800F0000;
		c.V0 = c.V0 - 0x16D4;
		c.V1 = mPS.ReadU32(c.S1);
		c.A0 = mPS.ReadU8(c.S1 + 4);
		c.V1 = c.V1 + c.V0;
		mPS.WriteU8(c.V1 + 8, (byte)c.A0);
		c.V0 = mPS.ReadU32(c.GP + 1604);
		c.V0 = mPS.ReadU32(c.V0 + 32);
		c.V0 = c.V0 & 0x2000;
		if (c.V0 != 0) {
			c.A0 = c.S3;
			func_80064988(c, m);
			return;
		}
		c.A0 = c.S3;
		c.V0 = mPS.ReadU32(c.S3 + 40);
		c.V1 = (uint)(short)mPS.ReadU16(c.V0 + 10);
		c.V0 = c.V0 + c.V1;
		mPS.WriteU32(c.S3 + 40, c.V0);
		c.RA = 0x800650FC;
		func_80065424(c, m);
		if (c.V0 != 0) {
			func_80064A2C(c, m);
			return;
		}
		mPS.WriteU32(c.S3 + 40, 0);
		func_80064A2C(c, m);
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80064F14(CpuContext c, IMemory m) { // in MediEvil_game.cs
		PSMemory mPS = (PSMemory) m;
		// Calls func_8005E37C with the word at S1 and the fixed arguments 1, 0 and 0x7FFF.
		c.A0 = mPS.ReadU32(c.S1);
		c.A1 = 1;
		c.A2 = 0;
		c.A3 = 0x7FFF;
		c.RA = 0x80064F28;
		func_8005E37C(c, m);
		c.V0 = mPS.ReadU32(c.GP + 1604);
		c.V0 = mPS.ReadU32(c.V0 + 32);
		c.V0 = c.V0 & 0x2000;
		if (c.V0 != 0) {
			c.A0 = c.S3;
			func_80064988(c, m);
			return;
		}
		c.A0 = c.S3;
		c.V0 = mPS.ReadU32(c.S3 + 40);
		c.V1 = (uint)(short)mPS.ReadU16(c.V0 + 10);
		c.V0 = c.V0 + c.V1;
		mPS.WriteU32(c.S3 + 40, c.V0);
		c.RA = 0x800650FC;
		func_80065424(c, m);
		if (c.V0 != 0) {
			func_80064A2C(c, m);
			return;
		}
		mPS.WriteU32(c.S3 + 40, 0);
		func_80064A2C(c, m);
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80064F30(CpuContext c, IMemory m) { // in MediEvil_game.cs
		PSMemory mPS = (PSMemory) m;
		// Every argument besides the halfword at S1 is zero, including the stack slot at SP+16
		// written before func_80066E28.
		c.A1 = 0;
		c.A2 = c.A1;
		c.A0 = mPS.ReadU16(c.S1);
		c.A3 = c.A1;
		mPS.WriteU32(c.SP + 16, 0);
		c.RA = 0x80064F74;
		func_80066E28(c, m);
		c.V0 = mPS.ReadU32(c.GP + 1604);
		c.V0 = mPS.ReadU32(c.V0 + 32);
		c.V0 = c.V0 & 0x2000;
		if (c.V0 != 0) {
			c.A0 = c.S3;
			func_80064988(c, m);
			return;
		}
		c.A0 = c.S3;
		c.V0 = mPS.ReadU32(c.S3 + 40);
		c.V1 = (uint)(short)mPS.ReadU16(c.V0 + 10);
		c.V0 = c.V0 + c.V1;
		mPS.WriteU32(c.S3 + 40, c.V0);
		c.RA = 0x800650FC;
		func_80065424(c, m);
		if (c.V0 != 0) {
			func_80064A2C(c, m);
			return;
		}
		mPS.WriteU32(c.S3 + 40, 0);
		func_80064A2C(c, m);
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80064F3C(CpuContext c, IMemory m) { // in MediEvil_game.cs
		PSMemory mPS = (PSMemory) m;
		// func_80064194 gets the address S1+4, not the value stored there.
		c.A0 = c.S1 + 4;
		c.RA = 0x80064F44;
		func_80064194(c, m);
		c.A1 = 0;
		// Builds a three-word block at SP+24 from the word at S6-3096 and the words at S4+4 and
		// S4+8, and passes its address in A2. Otherwise func_80066E28 gets the same arguments as
		// in func_80064F30. The same three sources feed the deltas in func_80065124.
		c.V0 = mPS.ReadU32(c.S6 - 3096);
		c.V1 = mPS.ReadU32(c.S4 + 4);
		c.A0 = mPS.ReadU32(c.S4 + 8);
		c.A2 = c.SP + 24;
		mPS.WriteU32(c.SP + 24, c.V0);
		mPS.WriteU32(c.SP + 28, c.V1);
		mPS.WriteU32(c.SP + 32, c.A0);
		c.A0 = mPS.ReadU16(c.S1);
		c.A3 = c.A1;
		mPS.WriteU32(c.SP + 16, 0);
		c.RA = 0x80064F74;
		func_80066E28(c, m);
		c.V0 = mPS.ReadU32(c.GP + 1604);
		c.V0 = mPS.ReadU32(c.V0 + 32);
		c.V0 = c.V0 & 0x2000;
		if (c.V0 != 0) {
			c.A0 = c.S3;
			func_80064988(c, m);
			return;
		}
		c.A0 = c.S3;
		c.V0 = mPS.ReadU32(c.S3 + 40);
		c.V1 = (uint)(short)mPS.ReadU16(c.V0 + 10);
		c.V0 = c.V0 + c.V1;
		mPS.WriteU32(c.S3 + 40, c.V0);
		c.RA = 0x800650FC;
		func_80065424(c, m);
		if (c.V0 != 0) {
			func_80064A2C(c, m);
			return;
		}
		mPS.WriteU32(c.S3 + 40, 0);
		func_80064A2C(c, m);
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80064F7C(CpuContext c, IMemory m) { // in MediEvil_game.cs
		PSMemory mPS = (PSMemory) m;
		// When the word at S1 differs from the word at GP+1596, bit 0x800 is set in the object's
		// flag word at offset 32 and the new word is stored at offset 48. An equal word leaves
		// both unchanged.
		c.V1 = mPS.ReadU32(c.GP + 1596);
		c.V0 = mPS.ReadU32(c.S1);
		if (c.V1 != c.V0) {
			c.V0 = mPS.ReadU32(c.GP + 1604);
			c.V1 = mPS.ReadU32(c.V0 + 32);
			c.V1 = c.V1 | 0x800;
			mPS.WriteU32(c.V0 + 32, c.V1);
			c.V1 = mPS.ReadU32(c.S1);
			mPS.WriteU32(c.V0 + 48, c.V1);
		}
		c.V0 = mPS.ReadU32(c.GP + 1604);
		c.V0 = mPS.ReadU32(c.V0 + 32);
		c.V0 = c.V0 & 0x2000;
		if (c.V0 != 0) {
			c.A0 = c.S3;
			func_80064988(c, m);
			return;
		}
		c.A0 = c.S3;
		c.V0 = mPS.ReadU32(c.S3 + 40);
		c.V1 = (uint)(short)mPS.ReadU16(c.V0 + 10);
		c.V0 = c.V0 + c.V1;
		mPS.WriteU32(c.S3 + 40, c.V0);
		c.RA = 0x800650FC;
		func_80065424(c, m);
		if (c.V0 != 0) {
			func_80064A2C(c, m);
			return;
		}
		mPS.WriteU32(c.S3 + 40, 0);
		func_80064A2C(c, m);
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80064FB4(CpuContext c, IMemory m) { // in MediEvil_game.cs
		PSMemory mPS = (PSMemory) m;
		c.A0 = mPS.ReadU32(c.S1);
		// If S1 holds 0xFFFFFFFF, only the word at GP+1588 is cleared. Any other value goes to
		// func_800653CC, and then the copy below runs.
		c.V0 = 0xFFFFFFFF;
		if (c.A0 == c.V0) {
			mPS.WriteU32(c.GP + 1588, 0);
		} else {
			c.RA = 0x80064FD8;
			func_800653CC(c, m);
			// The pointer at 0x1F800000+164 is read after func_800653CC returns. Source offsets
			// 16..47 map to object offsets 0..31, except that source offset 32 is copied as a
			// single halfword into offset 16, so object bytes 18 and 19 keep their old values.
			c.V1 = 0x1F800000;
			c.V1 = mPS.ReadU32(c.V1 + 164);
			c.A0 = mPS.ReadU32(c.GP + 1604);
			c.V0 = mPS.ReadU32(c.V1 + 16);
			mPS.WriteU32(c.A0, c.V0);
			c.V0 = mPS.ReadU32(c.V1 + 20);
			mPS.WriteU32(c.A0 + 4, c.V0);
			c.V0 = mPS.ReadU32(c.V1 + 24);
			mPS.WriteU32(c.A0 + 8, c.V0);
			c.V0 = mPS.ReadU32(c.V1 + 28);
			mPS.WriteU32(c.A0 + 12, c.V0);
			c.V0 = mPS.ReadU16(c.V1 + 32);
			mPS.WriteU16(c.A0 + 16, (ushort)c.V0);
			c.V0 = mPS.ReadU32(c.V1 + 36);
			mPS.WriteU32(c.A0 + 20, c.V0);
			c.V0 = mPS.ReadU32(c.V1 + 40);
			mPS.WriteU32(c.A0 + 24, c.V0);
			c.V0 = mPS.ReadU32(c.V1 + 44);
			mPS.WriteU32(c.A0 + 28, c.V0);
		}
		c.V0 = mPS.ReadU32(c.GP + 1604);
		c.V0 = mPS.ReadU32(c.V0 + 32);
		c.V0 = c.V0 & 0x2000;
		if (c.V0 != 0) {
			c.A0 = c.S3;
			func_80064988(c, m);
			return;
		}
		c.A0 = c.S3;
		c.V0 = mPS.ReadU32(c.S3 + 40);
		c.V1 = (uint)(short)mPS.ReadU16(c.V0 + 10);
		c.V0 = c.V0 + c.V1;
		mPS.WriteU32(c.S3 + 40, c.V0);
		c.RA = 0x800650FC;
		func_80065424(c, m);
		if (c.V0 != 0) {
			func_80064A2C(c, m);
			return;
		}
		mPS.WriteU32(c.S3 + 40, 0);
		func_80064A2C(c, m);
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80065044(CpuContext c, IMemory m) { // in MediEvil_game.cs
		PSMemory mPS = (PSMemory) m;
		c.V1 = mPS.ReadU32(c.S1);
		// The halfword written to FP+0x98 always has bit 0x8000 set. Its low bits come from the
		// halfword at FP+0x9C when the word at S1 is 0xFFFFFFFF, and from the halfword at S1
		// otherwise. Example: 0x0012 at S1 gives 0x8012.
		c.V0 = 0xFFFFFFFF;
		if (c.V1 == c.V0) {
			c.V0 = mPS.ReadU16(c.FP + 0x9C);
			c.V0 = c.V0 | 0x8000;
		} else {
			c.V0 = mPS.ReadU16(c.S1);
			c.V0 = c.V0 | 0x8000;
		}
		mPS.WriteU16(c.FP + 0x98, (ushort)c.V0);
		c.V0 = mPS.ReadU32(c.GP + 1740);
		// func_8006DBD8 is called with the halfword at GP+1636 only while bit 0x10 of the word at
		// GP+1740 is clear.
		c.V0 = c.V0 & 0x10;
		if (c.V0 == 0) {
			c.A0 = mPS.ReadU16(c.GP + 1636);
			c.RA = 0x80065090;
			func_8006DBD8(c, m);
		}
		c.V0 = mPS.ReadU32(c.GP + 1604);
		c.V0 = mPS.ReadU32(c.V0 + 32);
		c.V0 = c.V0 & 0x2000;
		if (c.V0 != 0) {
			c.A0 = c.S3;
			func_80064988(c, m);
			return;
		}
		c.A0 = c.S3;
		c.V0 = mPS.ReadU32(c.S3 + 40);
		c.V1 = (uint)(short)mPS.ReadU16(c.V0 + 10);
		c.V0 = c.V0 + c.V1;
		mPS.WriteU32(c.S3 + 40, c.V0);
		c.RA = 0x800650FC;
		func_80065424(c, m);
		if (c.V0 != 0) {
			func_80064A2C(c, m);
			return;
		}
		mPS.WriteU32(c.S3 + 40, 0);
		func_80064A2C(c, m);
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80065098(CpuContext c, IMemory m) { // in MediEvil_game.cs
		PSMemory mPS = (PSMemory) m;
		// Here the same bit 0x10 at GP+1740 instead sets bit 0x1000 in the object's flag word.
		// With the bit clear, nothing changes before the common continuation.
		c.V0 = mPS.ReadU32(c.GP + 1740);
		c.V0 = c.V0 & 0x10;
		if (c.V0 != 0) {
			c.V1 = mPS.ReadU32(c.GP + 1604);
			c.V0 = mPS.ReadU32(c.V1 + 32);
			c.V0 = c.V0 | 0x1000;
			mPS.WriteU32(c.V1 + 32, c.V0);
		}
		c.V0 = mPS.ReadU32(c.GP + 1604);
		c.V0 = mPS.ReadU32(c.V0 + 32);
		c.V0 = c.V0 & 0x2000;
		if (c.V0 != 0) {
			c.A0 = c.S3;
			func_80064988(c, m);
			return;
		}
		c.A0 = c.S3;
		c.V0 = mPS.ReadU32(c.S3 + 40);
		c.V1 = (uint)(short)mPS.ReadU16(c.V0 + 10);
		c.V0 = c.V0 + c.V1;
		mPS.WriteU32(c.S3 + 40, c.V0);
		c.RA = 0x800650FC;
		func_80065424(c, m);
		if (c.V0 != 0) {
			func_80064A2C(c, m);
			return;
		}
		mPS.WriteU32(c.S3 + 40, 0);
		func_80064A2C(c, m);
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_800650C0(CpuContext c, IMemory m) { // in MediEvil_game.cs
		PSMemory mPS = (PSMemory) m;
		// Stores V0 into the word at V1+32 using whatever the caller left in those registers, then
		// runs the common continuation in func_800650C4.
		mPS.WriteU32(c.V1 + 32, c.V0);
		func_800650C4(c, m);
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_800650C4(CpuContext c, IMemory m) { // in MediEvil_game.cs
		PSMemory mPS = (PSMemory) m;
		c.V0 = mPS.ReadU32(c.GP + 1604);
		c.V0 = mPS.ReadU32(c.V0 + 32);
		c.V0 = c.V0 & 0x2000;
		if (c.V0 != 0) {
			c.A0 = c.S3;
			func_80064988(c, m);
			return;
		}
		c.A0 = c.S3;
		c.V0 = mPS.ReadU32(c.S3 + 40);
		c.V1 = (uint)(short)mPS.ReadU16(c.V0 + 10);
		c.V0 = c.V0 + c.V1;
		mPS.WriteU32(c.S3 + 40, c.V0);
		c.RA = 0x800650FC;
		func_80065424(c, m);
		if (c.V0 != 0) {
			func_80064A2C(c, m);
			return;
		}
		mPS.WriteU32(c.S3 + 40, 0);
		func_80064A2C(c, m);
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8006510C(CpuContext c, IMemory m) { // in MediEvil_game.cs
		PSMemory mPS = (PSMemory) m;
		// A non-null record pointer at S3+40 marks this entry as still active by setting S7, which
		// the final step reads.
		c.V0 = mPS.ReadU32(c.S3 + 40);
		if (c.V0 != 0) {
			c.S7 = 1;
		}
		// Loop step: SP+40 holds an entry pointer moved back 0x2C (44) bytes per entry, and S5
		// counts down. While S5 stays non-negative, the loop resumes in func_80064A18. Arriving
		// with S5 = 0 decrements it to -1 and falls through to the final step.
		c.T0 = mPS.ReadU32(c.SP + 40);
		c.S5 = c.S5 - 1;
		c.T0 = c.T0 - 0x2C;
		if ((int)c.S5 >= 0) {
			mPS.WriteU32(c.SP + 40, c.T0);
			func_80064A18(c, m);
			return;
		}
		mPS.WriteU32(c.SP + 40, c.T0);
		// Final step: increments the counter at object offset 52. It picks A0 for func_8002D0F4
		// from object offset 44 when bit 0x200 of the flag word is clear, and from GP+1144 when
		// that bit is set.
		c.A0 = mPS.ReadU32(c.GP + 1604);
		c.V0 = mPS.ReadU32(c.A0 + 52);
		c.V1 = mPS.ReadU32(c.A0 + 32);
		c.V0 = c.V0 + 1;
		c.V1 = c.V1 & 0x200;
		if (c.V1 == 0) {
			mPS.WriteU32(c.A0 + 52, c.V0);
			c.A0 = mPS.ReadU32(c.A0 + 44);
		} else {
			mPS.WriteU32(c.A0 + 52, c.V0);
			c.A0 = mPS.ReadU32(c.GP + 1144);
		}
		c.RA = 0x8006538C;
		func_8002D0F4(c, m);
		// func_800646B4 runs only when no entry set S7 during the loop.
		if (c.S7 == 0) {
			c.RA = 0x8006539C;
			func_800646B4(c, m);
		}
		// Restores RA, FP and S0..S7 from the frame and pops 0x58 bytes.
		c.RA = mPS.ReadU32(c.SP + 84);
		c.FP = mPS.ReadU32(c.SP + 80);
		c.S7 = mPS.ReadU32(c.SP + 76);
		c.S6 = mPS.ReadU32(c.SP + 72);
		c.S5 = mPS.ReadU32(c.SP + 68);
		c.S4 = mPS.ReadU32(c.SP + 64);
		c.S3 = mPS.ReadU32(c.SP + 60);
		c.S2 = mPS.ReadU32(c.SP + 56);
		c.S1 = mPS.ReadU32(c.SP + 52);
		c.S0 = mPS.ReadU32(c.SP + 48);
		c.SP = c.SP + 0x58;
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80065124(CpuContext c, IMemory m) { // in MediEvil_game.cs
		PSMemory mPS = (PSMemory) m;
		// Each entry at S3 moves through a segment of steps: the halfword at S3+38 is the current
		// step and S3+36 the step count. advanceStep decides whether the step counter grows and S7
		// is set.
		bool advanceStep = true;
		c.A3 = (uint)(short)mPS.ReadU16(c.S3 + 38);
		c.A2 = (uint)(short)mPS.ReadU16(c.S3 + 36);
		if (c.A3 == c.A2) {
			// V1 is not loaded in this method, so the caller must leave the flag word's object
			// pointer in it. Bit 0x400 there keeps an entry at its final step without advancing.
			c.V0 = mPS.ReadU32(c.V1 + 32);
			c.V0 = c.V0 & 0x400;
			if (c.V0 != 0) {
				advanceStep = false;
			} else {
				c.A0 = c.S3;
				c.RA = 0x80065154;
				// Only a result of exactly 1 from func_80065424 starts a new segment. Any other
				// value leaves the entry unchanged and not advanced.
				func_80065424(c, m);
				c.V1 = 1;
				if (c.V0 != c.V1) {
					advanceStep = false;
				} else {
					c.S0 = mPS.ReadU32(c.S3 + 40);
					c.A0 = c.S0 + 0x10;
					c.RA = 0x8006516C;
					func_80064230(c, m);
					// Each new delta is a target minus the entry's current value. The targets are
					// the words at S6-3096, S4+4 and S4+8 minus the halfwords at S3+2, S3+6 and
					// S3+10, plus the halfword at record+22 minus the one at S3+14. The word at
					// record+12 goes to S3+32 as A0 for the func_8005AF44 calls.
					c.V1 = (uint)(short)mPS.ReadU16(c.S3 + 2);
					c.V0 = mPS.ReadU32(c.S6 - 3096);
					c.V0 = c.V0 - c.V1;
					c.V1 = (uint)(short)mPS.ReadU16(c.S3 + 6);
					mPS.WriteU32(c.S3 + 16, c.V0);
					c.V0 = mPS.ReadU32(c.S4 + 4);
					c.V0 = c.V0 - c.V1;
					c.V1 = (uint)(short)mPS.ReadU16(c.S3 + 10);
					mPS.WriteU32(c.S3 + 20, c.V0);
					c.V0 = mPS.ReadU32(c.S4 + 8);
					c.V0 = c.V0 - c.V1;
					mPS.WriteU32(c.S3 + 24, c.V0);
					c.V0 = (uint)(short)mPS.ReadU16(c.S0 + 22);
					c.V1 = (uint)(short)mPS.ReadU16(c.S3 + 14);
					c.V0 = c.V0 - c.V1;
					mPS.WriteU32(c.S3 + 28, c.V0);
					c.V0 = mPS.ReadU32(c.S0 + 12);
					c.V1 = mPS.ReadU32(c.GP + 1604);
					mPS.WriteU32(c.S3 + 32, c.V0);
					c.V0 = mPS.ReadU32(c.S3 + 40);
					c.A0 = mPS.ReadU16(c.V1 + 52);
					c.V1 = mPS.ReadU32(c.S3 + 40);
					c.V0 = mPS.ReadU16(c.V0 + 8);
					// The step counter restarts at 0. The step count becomes the halfword at
					// record+8 minus the halfword at object offset 52. The record pointer then
					// advances as in the common continuation. Example: 30 at record+8 and 10 at
					// offset 52 gives 20 steps.
					mPS.WriteU16(c.S3 + 38, (ushort)0);
					c.V0 = c.V0 - c.A0;
					mPS.WriteU16(c.S3 + 36, (ushort)c.V0);
					c.V0 = (uint)(short)mPS.ReadU16(c.V1 + 10);
					c.V1 = c.V1 + c.V0;
					mPS.WriteU32(c.S3 + 40, c.V1);
				}
			}
		} else {
			c.A0 = mPS.ReadU32(c.S3 + 32);
			c.A1 = mPS.ReadU32(c.S3 + 16);
			c.RA = 0x80065208;
			// This first call takes A2 (step count) and A3 (current step) from the loads at the
			// start of the method; later calls reload them. Each result in V0 is added to one of
			// the words at S3+0, +4, +8 and +12, with the deltas at S3+16, +20, +24 and +28 passed
			// as A1.
			func_8005AF44(c, m);
			c.A0 = mPS.ReadU32(c.S3 + 32);
			c.A1 = mPS.ReadU32(c.S3 + 20);
			c.A2 = (uint)(short)mPS.ReadU16(c.S3 + 36);
			c.V1 = mPS.ReadU32(c.S3);
			c.A3 = (uint)(short)mPS.ReadU16(c.S3 + 38);
			c.V1 = c.V1 + c.V0;
			mPS.WriteU32(c.S3, c.V1);
			c.RA = 0x80065228;
			func_8005AF44(c, m);
			c.A0 = mPS.ReadU32(c.S3 + 32);
			c.A1 = mPS.ReadU32(c.S3 + 24);
			c.A2 = (uint)(short)mPS.ReadU16(c.S3 + 36);
			c.V1 = mPS.ReadU32(c.S3 + 4);
			c.A3 = (uint)(short)mPS.ReadU16(c.S3 + 38);
			c.V1 = c.V1 + c.V0;
			mPS.WriteU32(c.S3 + 4, c.V1);
			c.RA = 0x80065248;
			func_8005AF44(c, m);
			c.A0 = mPS.ReadU32(c.S3 + 32);
			c.A1 = mPS.ReadU32(c.S3 + 28);
			c.A2 = (uint)(short)mPS.ReadU16(c.S3 + 36);
			c.V1 = mPS.ReadU32(c.S3 + 8);
			c.A3 = (uint)(short)mPS.ReadU16(c.S3 + 38);
			c.V1 = c.V1 + c.V0;
			mPS.WriteU32(c.S3 + 8, c.V1);
			c.RA = 0x80065268;
			func_8005AF44(c, m);
			c.V1 = mPS.ReadU32(c.S3 + 12);
			c.V1 = c.V1 + c.V0;
			// Entries with S5 below 3 stop after the accumulation. Others read the pointer at
			// object offset 496 + (S5-3)*4 and store it at 0x1F800000+164. Example: S5 = 5 reads
			// offset 504.
			c.V0 = (int)c.S5 < 3 ? 1u : 0u;
			if (c.V0 != 0) {
				mPS.WriteU32(c.S3 + 12, c.V1);
			} else {
				mPS.WriteU32(c.S3 + 12, c.V1);
				c.S2 = c.S5 - 3;
				c.V0 = mPS.ReadU32(c.GP + 1604);
				c.V1 = c.S2 << 2;
				c.V0 = c.V0 + c.V1;
				c.V0 = mPS.ReadU32(c.V0 + 496);
				c.V1 = mPS.ReadU32(c.S3 + 16);
				c.At = 0x1F800000;
				mPS.WriteU32(c.At + 164, c.V0);
				bool placeObject = true;
				// func_800485EC is skipped only when all three deltas at S3+16, +20 and +24 are
				// zero.
				if (c.V1 == 0) {
					c.V0 = mPS.ReadU32(c.S3 + 20);
					if (c.V0 == 0) {
						c.V0 = mPS.ReadU32(c.S3 + 24);
						if (c.V0 == 0) {
							placeObject = false;
						}
					}
				}
				if (placeObject) {
					c.A0 = (uint)(short)mPS.ReadU16(c.S3 + 2);
					c.V0 = 0x1F800000;
					c.V0 = mPS.ReadU32(c.V0 + 164);
					c.A2 = (uint)(short)mPS.ReadU16(c.S3 + 10);
					c.A1 = mPS.ReadU32(c.V0 + 40);
					c.A3 = 1;
					c.RA = 0x800652E4;
					func_800485EC(c, m);
				}
				c.V0 = mPS.ReadU32(c.S3 + 28);
				// A zero delta at S3+28 skips the block. Otherwise an 18-byte block at
				// 0x1F800000+96 gets 0x1000 in its first, fifth and ninth halfword and zero
				// elsewhere. It is then passed with the halfword at S3+14 to func_800AC700, and
				// with the stored pointer plus 0x10 to func_800A4CFC.
				if (c.V0 == 0) {
					c.S0 = 0x1F800000;
				} else {
					c.S0 = 0x1F800000;
					c.V0 = 0x1000;
					mPS.WriteU32(c.S0 + 96, c.V0);
					c.S0 = c.S0 + 0x60;
					mPS.WriteU32(c.S0 + 4, 0);
					mPS.WriteU32(c.S0 + 8, c.V0);
					mPS.WriteU32(c.S0 + 12, 0);
					mPS.WriteU16(c.S0 + 16, (ushort)c.V0);
					c.A0 = (uint)(short)mPS.ReadU16(c.S3 + 14);
					c.A1 = c.S0;
					c.RA = 0x8006531C;
					func_800AC700(c, m);
					c.A0 = 0x1F800000;
					c.A0 = mPS.ReadU32(c.A0 + 164);
					c.A1 = c.S0;
					c.A0 = c.A0 + 0x10;
					c.RA = 0x80065330;
					func_800A4CFC(c, m);
				}
			}
		}
		if (advanceStep) {
			c.V0 = mPS.ReadU16(c.S3 + 38);
			// Advancing sets S7, so an entry that moved keeps func_800646B4 from running.
			c.S7 = 1;
			c.V0 = c.V0 + c.S7;
			mPS.WriteU16(c.S3 + 38, (ushort)c.V0);
		}
		c.T0 = mPS.ReadU32(c.SP + 40);
		c.S5 = c.S5 - 1;
		c.T0 = c.T0 - 0x2C;
		if ((int)c.S5 >= 0) {
			mPS.WriteU32(c.SP + 40, c.T0);
			func_80064A18(c, m);
			return;
		}
		mPS.WriteU32(c.SP + 40, c.T0);
		c.A0 = mPS.ReadU32(c.GP + 1604);
		c.V0 = mPS.ReadU32(c.A0 + 52);
		c.V1 = mPS.ReadU32(c.A0 + 32);
		c.V0 = c.V0 + 1;
		c.V1 = c.V1 & 0x200;
		if (c.V1 == 0) {
			mPS.WriteU32(c.A0 + 52, c.V0);
			c.A0 = mPS.ReadU32(c.A0 + 44);
		} else {
			mPS.WriteU32(c.A0 + 52, c.V0);
			c.A0 = mPS.ReadU32(c.GP + 1144);
		}
		c.RA = 0x8006538C;
		func_8002D0F4(c, m);
		if (c.S7 == 0) {
			c.RA = 0x8006539C;
			func_800646B4(c, m);
		}
		c.RA = mPS.ReadU32(c.SP + 84);
		c.FP = mPS.ReadU32(c.SP + 80);
		c.S7 = mPS.ReadU32(c.SP + 76);
		c.S6 = mPS.ReadU32(c.SP + 72);
		c.S5 = mPS.ReadU32(c.SP + 68);
		c.S4 = mPS.ReadU32(c.SP + 64);
		c.S3 = mPS.ReadU32(c.SP + 60);
		c.S2 = mPS.ReadU32(c.SP + 56);
		c.S1 = mPS.ReadU32(c.SP + 52);
		c.S0 = mPS.ReadU32(c.SP + 48);
		c.SP = c.SP + 0x58;
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80065354(CpuContext c, IMemory m) { // in MediEvil_game.cs
		PSMemory mPS = (PSMemory) m;
		// Entry into the final step on its own. It relies on S7 and the saved frame exactly as the
		// loop exit does.
		c.A0 = mPS.ReadU32(c.GP + 1604);
		c.V0 = mPS.ReadU32(c.A0 + 52);
		c.V1 = mPS.ReadU32(c.A0 + 32);
		c.V0 = c.V0 + 1;
		c.V1 = c.V1 & 0x200;
		if (c.V1 == 0) {
			mPS.WriteU32(c.A0 + 52, c.V0);
			c.A0 = mPS.ReadU32(c.A0 + 44);
		} else {
			mPS.WriteU32(c.A0 + 52, c.V0);
			c.A0 = mPS.ReadU32(c.GP + 1144);
		}
		c.RA = 0x8006538C;
		func_8002D0F4(c, m);
		if (c.S7 == 0) {
			c.RA = 0x8006539C;
			func_800646B4(c, m);
		}
		c.RA = mPS.ReadU32(c.SP + 84);
		c.FP = mPS.ReadU32(c.SP + 80);
		c.S7 = mPS.ReadU32(c.SP + 76);
		c.S6 = mPS.ReadU32(c.SP + 72);
		c.S5 = mPS.ReadU32(c.SP + 68);
		c.S4 = mPS.ReadU32(c.SP + 64);
		c.S3 = mPS.ReadU32(c.SP + 60);
		c.S2 = mPS.ReadU32(c.SP + 56);
		c.S1 = mPS.ReadU32(c.SP + 52);
		c.S0 = mPS.ReadU32(c.SP + 48);
		c.SP = c.SP + 0x58;
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8006539C(CpuContext c, IMemory m) { // in MediEvil_game.cs
		PSMemory mPS = (PSMemory) m;
		// Only reloads the saved registers and releases the 0x58-byte frame, with no other work.
		c.RA = mPS.ReadU32(c.SP + 84);
		c.FP = mPS.ReadU32(c.SP + 80);
		c.S7 = mPS.ReadU32(c.SP + 76);
		c.S6 = mPS.ReadU32(c.SP + 72);
		c.S5 = mPS.ReadU32(c.SP + 68);
		c.S4 = mPS.ReadU32(c.SP + 64);
		c.S3 = mPS.ReadU32(c.SP + 60);
		c.S2 = mPS.ReadU32(c.SP + 56);
		c.S1 = mPS.ReadU32(c.SP + 52);
		c.S0 = mPS.ReadU32(c.SP + 48);
		c.SP = c.SP + 0x58;
	}


}
