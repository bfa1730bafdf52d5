/*
 * These routines drive object behaviour by reading and writing game structures through an emulated
 * CPU register context and memory, calling helpers in MediEvil_game. Most of them find their
 * current object through the word at 528482304 + 164 and reach its sub-records through pointer
 * fields at +128, +140 and +144. func_80011750_la moves its object toward a sequence of stored
 * points, stepping an index forward or backward when the object gets close, and otherwise tests a
 * range and triggers follow-up calls. func_800117F4_la, func_80011A20 and func_80011DB8_la start
 * partway through another routine's work. They depend on the registers and the stack frame that
 * routine has already set up.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_la {
	/// <summary>
	/// Expects A1 to be the object and S0–S3 to be preset. It pops a 72-byte frame it did not push,
	/// so the caller must have saved RA and S0–S3 at SP+48..64. On the V0 != 0 path it leaves
	/// through func_80011724 instead of the epilogue.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80011750_la(CpuContext c, IMemory m) {
		PSMemory mm = (PSMemory)m;
		// P is the record at A1+140. Both branches first store V0 into P's first word.
		c.V1 = mm.ReadU32(c.A1 + 140);
		if (c.V0 == 0) {
			mm.WriteU32(c.V1, c.V0);
		} else {
			// Copies the three words at +36, +40 and +44 of the record V0 points to into P+8..16.
			// It then passes func_8004084C's result to func_80011724 as A0.
			mm.WriteU32(c.V1, c.V0);
			c.V1 = mm.ReadU32(c.A1 + 140);
			c.V0 = mm.ReadU32(c.V1 + 0);
			c.V0 = mm.ReadU32(c.V0 + 36);
			mm.WriteU32(c.V1 + 8, c.V0);
			c.V1 = mm.ReadU32(c.A1 + 140);
			c.V0 = mm.ReadU32(c.V1 + 0);
			c.V0 = mm.ReadU32(c.V0 + 40);
			mm.WriteU32(c.V1 + 12, c.V0);
			c.V1 = mm.ReadU32(c.A1 + 140);
			c.V0 = mm.ReadU32(c.V1 + 0);
			c.V0 = mm.ReadU32(c.V0 + 44);
			mm.WriteU32(c.V1 + 16, c.V0);
			c.RA = 2147555248;
			MediEvil_game.func_8004084C(c, mm);
			c.A0 = c.V0;
			func_80011724(c, mm);
			return;
		}
		c.A3 = mm.ReadU32(c.A1 + 140);
		// A zero at P+24 selects the distance test. A nonzero value selects the range test in the
		// else branch.
		c.V0 = mm.ReadU32(c.A3 + 24);
		if (c.V0 == 0) {
			// Squared x/z distance from the object (+36, +44) to the target in S0 (+8, +16), using
			// only the low 32 bits of each product. For example, dx 30 and dz 40 give 900 + 1600 =
			// 2500, which is below 2501 and so counts as near.
			c.V0 = mm.ReadU32(c.A1 + 36);
			c.V1 = mm.ReadU32(c.S0 + 8);
			c.V0 = c.V0 - c.V1;
			ulong squaredX = (ulong)((long)(int)c.V0 * (long)(int)c.V0);
			c.LO = (uint)squaredX;
			c.HI = (uint)(squaredX >> 32);
			c.V0 = mm.ReadU32(c.A1 + 44);
			c.V1 = mm.ReadU32(c.S0 + 16);
			c.A0 = c.LO;
			c.V0 = c.V0 - c.V1;
			ulong squaredZ = (ulong)((long)(int)c.V0 * (long)(int)c.V0);
			c.LO = (uint)squaredZ;
			c.HI = (uint)(squaredZ >> 32);
			c.V1 = c.LO;
			c.V0 = c.A0 + c.V1;
			c.V0 = (uint)(c.V0 < 2501 ? 1 : 0);
			if (c.V0 == 0) {
				c.V1 = 65536;
				c.A0 = (uint)(c.S0 + 8);
				c.A2 = 2500;
				// When far, func_8004A184 gets A0 = S0+8, A2 = 2500 and A3 = P+28. Its result is
				// stored at +24 of the record reached through S2+164 and +140.
				c.A1 = mm.ReadU32(c.S3 + 104);
				c.A3 = (uint)((int)c.A3 + 28);
				c.RA = 2147555624;
				MediEvil_game.func_8004A184(c, mm);
				c.V1 = mm.ReadU32(c.S2 + 164);
				c.V1 = mm.ReadU32(c.V1 + 140);
				mm.WriteU32(c.V1 + 24, c.V0);
			} else {
				c.V1 = 65536;
				// Bit 0x10000 of the object's word at +72 chooses whether the point index steps
				// backward (clear) or forward (set).
				c.V0 = mm.ReadU32(c.A1 + 72);
				c.V0 = c.V0 & c.V1;
				if (c.V0 == 0) {
					// Stepping back below zero wraps to count − 1. The count is read from the word
					// table at 2147549184 + 26156, indexed by S0+0. With a count of 5, index 0
					// becomes −1 and then 4.
					c.V1 = 2147549184;
					c.V0 = mm.ReadU32(c.S0 + 4);
					c.V0 = (uint)((int)c.V0 + -1);
					if ((int)c.V0 >= 0) {
						mm.WriteU32(c.S0 + 4, c.V0);
					} else {
						mm.WriteU32(c.S0 + 4, c.V0);
						c.V1 = 2147549184;
						c.V0 = mm.ReadU32(c.S0 + 0);
						c.V1 = c.V1 + 26156;
						c.V0 = c.V0 << 2;
						c.V0 = c.V0 + c.V1;
						c.V0 = mm.ReadU32(c.V0 + 0);
						c.V0 = c.V0 - 1;
						mm.WriteU32(c.S0 + 4, c.V0);
					}
				} else {
					// Stepping forward to the count wraps to 0. With a count of 5, index 4 becomes
					// 5 and then 0.
					c.V1 = 2147549184;
					c.V1 = c.V1 + 26156;
					c.A0 = mm.ReadU32(c.S0 + 4);
					c.V0 = mm.ReadU32(c.S0 + 0);
					c.A0 = c.A0 + 1;
					c.V0 = c.V0 << 2;
					c.V0 = c.V0 + c.V1;
					mm.WriteU32(c.S0 + 4, c.A0);
					c.V0 = mm.ReadU32(c.V0 + 0);
					if (c.A0 == c.V0) {
						mm.WriteU32(c.S0 + 4, 0u);
					}
				}
				// S1 is an array of pointer lists. Entry S0+0 picks a list, and S0+4 picks a point
				// in it. That point's signed halfwords at +0, +2 and +4 become the new target at
				// S0+8, +12 and +16, which the next distance test uses.
				c.V0 = mm.ReadU32(c.S0 + 0);
				c.V1 = mm.ReadU32(c.S0 + 4);
				c.V0 = c.V0 << 2;
				c.V0 = (uint)(c.S1 + c.V0);
				c.V0 = mm.ReadU32(c.V0 + 0);
				c.V1 = c.V1 << 2;
				c.V1 = c.V1 + c.V0;
				c.V0 = mm.ReadU32(c.V1 + 0);
				c.V1 = mm.ReadU32(c.S0 + 0);
				c.V1 = c.V1 << 2;
				c.V0 = (uint)(short)mm.ReadU16(c.V0 + 0);
				c.V1 = (uint)(c.S1 + c.V1);
				mm.WriteU32(c.S0 + 8, c.V0);
				c.V0 = mm.ReadU32(c.S0 + 4);
				c.V1 = mm.ReadU32(c.V1 + 0);
				c.V0 = c.V0 << 2;
				c.V0 = c.V0 + c.V1;
				c.V1 = mm.ReadU32(c.S0 + 0);
				c.V0 = mm.ReadU32(c.V0 + 0);
				c.V1 = c.V1 << 2;
				c.V0 = (uint)(short)mm.ReadU16(c.V0 + 2);
				c.V1 = (uint)(c.S1 + c.V1);
				mm.WriteU32(c.S0 + 12, c.V0);
				c.V0 = mm.ReadU32(c.S0 + 4);
				c.V1 = mm.ReadU32(c.V1 + 0);
				c.V0 = c.V0 << 2;
				c.V0 = c.V0 + c.V1;
				c.V0 = mm.ReadU32(c.V0 + 0);
				c.V0 = (uint)(short)mm.ReadU16(c.V0 + 4);
				mm.WriteU32(c.S0 + 16, c.V0);
			}
		} else {
			// Halfword P+32 indexes 8-byte entries in the array at P+36. That entry's three signed
			// halfwords form a vector at SP+32..40, and S1 is repointed at that vector.
			c.V0 = mm.ReadU16(c.A3 + 32);
			c.V1 = mm.ReadU32(c.A3 + 36);
			c.V0 = c.V0 << 3;
			c.V0 = c.V0 + c.V1;
			c.V0 = (uint)(short)mm.ReadU16(c.V0 + 0);
			mm.WriteU32(c.SP + 32, c.V0);
			c.V1 = mm.ReadU32(c.A1 + 140);
			c.V0 = mm.ReadU16(c.V1 + 32);
			c.V1 = mm.ReadU32(c.V1 + 36);
			c.V0 = c.V0 << 3;
			c.V0 = c.V0 + c.V1;
			c.V0 = (uint)(short)mm.ReadU16(c.V0 + 2);
			mm.WriteU32(c.SP + 36, c.V0);
			c.V1 = mm.ReadU32(c.A1 + 140);
			c.V0 = mm.ReadU16(c.V1 + 32);
			c.V1 = mm.ReadU32(c.V1 + 36);
			c.V0 = c.V0 << 3;
			c.V0 = c.V0 + c.V1;
			c.V0 = (uint)(short)mm.ReadU16(c.V0 + 4);
			c.S1 = (uint)(c.SP + 32);
			mm.WriteU32(c.SP + 40, c.V0);
			c.V0 = mm.ReadU32(c.A1 + 128);
			c.A2 = c.S1;
			// func_8003B218 takes A0 = the signed halfword at +66 of the object's +128 record, A1
			// = object+36 and A2 = the vector. A result of 1536 or less takes the func_8004A2E0
			// path.
			c.A0 = (uint)(short)mm.ReadU16(c.V0 + 66);
			c.A1 = (uint)((int)c.A1 + 36);
			c.RA = 2147555752;
			MediEvil_game.func_8003B218(c, mm);
			c.V0 = (uint)((int)c.V0 < 1537 ? 1 : 0);
			if (c.V0 != 0) {
				c.A0 = (uint)(c.S0 + 8);
				c.V0 = mm.ReadU32(c.S2 + 164);
				c.A2 = 2500;
				c.A3 = mm.ReadU32(c.V0 + 140);
				c.V0 = (uint)(0 + 1);
				// The word at SP+16 carries a fifth argument, 1, for func_8004A2E0.
				mm.WriteU32(c.SP + 16, c.V0);
				c.A1 = mm.ReadU32(c.S3 + 112);
				c.A3 = (uint)((int)c.A3 + 28);
				c.RA = 2147555848;
				MediEvil_game.func_8004A2E0(c, mm);
				c.V1 = mm.ReadU32(c.S2 + 164);
				c.V1 = mm.ReadU32(c.V1 + 140);
				mm.WriteU32(c.V1 + 24, c.V0);
			} else {
				c.A0 = (uint)(c.S0 + 8);
				c.A1 = c.S1;
				c.A2 = (uint)((int)c.SP + 24);
				c.A0 = mm.ReadU32(c.S2 + 164);
				c.A3 = 0;
				c.A0 = (uint)((int)c.A0 + 36);
				c.RA = 2147555788;
				// func_8003B088 fills a buffer at SP+24. Its signed halfword at SP+26 is saved in
				// S0+24 before func_80046E14 is called with 14 and 1.
				MediEvil_game.func_8003B088(c, mm);
				c.A0 = 14;
				c.V0 = (uint)(short)mm.ReadU16(c.SP + 26);
				c.A1 = 1;
				mm.WriteU32(c.S0 + 24, c.V0);
				c.RA = 2147555808;
				MediEvil_game.func_80046E14(c, mm);
			}
		}
		// Returns 0 and restores the caller's RA and S0–S3 from the 72-byte frame.
		c.V0 = 0;
		c.RA = mm.ReadU32(c.SP + 64);
		c.S3 = mm.ReadU32(c.SP + 60);
		c.S2 = mm.ReadU32(c.SP + 56);
		c.S1 = mm.ReadU32(c.SP + 52);
		c.S0 = mm.ReadU32(c.SP + 48);
		c.SP = (uint)((int)c.SP + 72);
	}
	/// <summary>
	/// Resumes func_80011750_la's distance test after the x term. It expects V0 = the z difference,
	/// A0 = the squared x term, A3 = P, A1 = the object, and S0–S3 plus the 72-byte frame as that
	/// routine sets them.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_800117F4_la(CpuContext c, IMemory m) {
		PSMemory mm = (PSMemory)m;
		ulong squared = (ulong)((long)(int)c.V0 * (long)(int)c.V0);
		c.LO = (uint)squared;
		c.HI = (uint)(squared >> 32);
		c.V1 = c.LO;
		c.V0 = c.A0 + c.V1;
		c.V0 = (uint)(c.V0 < 2501 ? 1 : 0);
		if (c.V0 == 0) {
			c.V1 = 65536;
			c.A0 = (uint)(c.S0 + 8);
			c.A2 = 2500;
			c.A1 = mm.ReadU32(c.S3 + 104);
			c.A3 = (uint)((int)c.A3 + 28);
			c.RA = 2147555624;
			MediEvil_game.func_8004A184(c, mm);
			c.V1 = mm.ReadU32(c.S2 + 164);
			c.V1 = mm.ReadU32(c.V1 + 140);
			mm.WriteU32(c.V1 + 24, c.V0);
		} else {
			c.V1 = 65536;
			c.V0 = mm.ReadU32(c.A1 + 72);
			c.V0 = c.V0 & c.V1;
			if (c.V0 == 0) {
				c.V1 = 2147549184;
				c.V0 = mm.ReadU32(c.S0 + 4);
				c.V0 = (uint)((int)c.V0 + -1);
				if ((int)c.V0 >= 0) {
					mm.WriteU32(c.S0 + 4, c.V0);
				} else {
					mm.WriteU32(c.S0 + 4, c.V0);
					c.V1 = 2147549184;
					c.V0 = mm.ReadU32(c.S0 + 0);
					c.V1 = c.V1 + 26156;
					c.V0 = c.V0 << 2;
					c.V0 = c.V0 + c.V1;
					c.V0 = mm.ReadU32(c.V0 + 0);
					c.V0 = c.V0 - 1;
					mm.WriteU32(c.S0 + 4, c.V0);
				}
			} else {
				c.V1 = 2147549184;
				c.V1 = c.V1 + 26156;
				c.A0 = mm.ReadU32(c.S0 + 4);
				c.V0 = mm.ReadU32(c.S0 + 0);
				c.A0 = c.A0 + 1;
				c.V0 = c.V0 << 2;
				c.V0 = c.V0 + c.V1;
				mm.WriteU32(c.S0 + 4, c.A0);
				c.V0 = mm.ReadU32(c.V0 + 0);
				if (c.A0 == c.V0) {
					mm.WriteU32(c.S0 + 4, 0u);
				}
			}
			c.V0 = mm.ReadU32(c.S0 + 0);
			c.V1 = mm.ReadU32(c.S0 + 4);
			c.V0 = c.V0 << 2;
			c.V0 = (uint)(c.S1 + c.V0);
			c.V0 = mm.ReadU32(c.V0 + 0);
			c.V1 = c.V1 << 2;
			c.V1 = c.V1 + c.V0;
			c.V0 = mm.ReadU32(c.V1 + 0);
			c.V1 = mm.ReadU32(c.S0 + 0);
			c.V1 = c.V1 << 2;
			c.V0 = (uint)(short)mm.ReadU16(c.V0 + 0);
			c.V1 = (uint)(c.S1 + c.V1);
			mm.WriteU32(c.S0 + 8, c.V0);
			c.V0 = mm.ReadU32(c.S0 + 4);
			c.V1 = mm.ReadU32(c.V1 + 0);
			c.V0 = c.V0 << 2;
			c.V0 = c.V0 + c.V1;
			c.V1 = mm.ReadU32(c.S0 + 0);
			c.V0 = mm.ReadU32(c.V0 + 0);
			c.V1 = c.V1 << 2;
			c.V0 = (uint)(short)mm.ReadU16(c.V0 + 2);
			c.V1 = (uint)(c.S1 + c.V1);
			mm.WriteU32(c.S0 + 12, c.V0);
			c.V0 = mm.ReadU32(c.S0 + 4);
			c.V1 = mm.ReadU32(c.V1 + 0);
			c.V0 = c.V0 << 2;
			c.V0 = c.V0 + c.V1;
			c.V0 = mm.ReadU32(c.V0 + 0);
			c.V0 = (uint)(short)mm.ReadU16(c.V0 + 4);
			mm.WriteU32(c.S0 + 16, c.V0);
		}
		c.V0 = 0;
		c.RA = mm.ReadU32(c.SP + 64);
		c.S3 = mm.ReadU32(c.SP + 60);
		c.S2 = mm.ReadU32(c.SP + 56);
		c.S1 = mm.ReadU32(c.SP + 52);
		c.S0 = mm.ReadU32(c.SP + 48);
		c.SP = (uint)((int)c.SP + 72);
	}
	/// <summary>
	/// Only restores RA and S0–S3 from a 72-byte frame and pops it. V0 is left as it was.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80011A20(CpuContext c, IMemory m) {
		PSMemory mm = (PSMemory)m;
		c.RA = mm.ReadU32(c.SP + 64);
		c.S3 = mm.ReadU32(c.SP + 60);
		c.S2 = mm.ReadU32(c.SP + 56);
		c.S1 = mm.ReadU32(c.SP + 52);
		c.S0 = mm.ReadU32(c.SP + 48);
		c.SP = (uint)((int)c.SP + 72);
	}
	/// <summary>
	/// Returns 0 in every case. It does extra work only when the current object's signed byte at
	/// +92 equals 4 and func_8003B218 returns more than 1536.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80011A3C_la(CpuContext c, IMemory m) {
		PSMemory mm = (PSMemory)m;
		c.SP = (uint)((int)c.SP + -40);
		mm.WriteU32(c.SP + 24, c.S0);
		c.S0 = 528482304;
		c.V0 = mm.ReadU32(c.S0 + 164);
		mm.WriteU32(c.SP + 36, c.RA);
		mm.WriteU32(c.SP + 32, c.S2);
		mm.WriteU32(c.SP + 28, c.S1);
		// The object's +144 record is kept in S2 so it is still at hand after the calls below.
		c.S2 = mm.ReadU32(c.V0 + 144);
		c.RA = 2147555940;
		MediEvil_game.func_80040188(c, mm);
		c.A0 = mm.ReadU32(c.S0 + 164);
		c.V1 = (uint)(sbyte)mm.ReadU8(c.A0 + 92);
		c.V0 = (uint)(0 + 4);
		if (c.V1 != c.V0) {
			c.V0 = 0;
		} else {
			c.V0 = 0;
			c.A1 = (uint)((int)c.A0 + 36);
			c.S1 = 2148466688;
			// The second point is at +36 of the record found through the word at S1−9412 and its
			// +1328 field.
			c.V0 = mm.ReadU32(c.S1 - 9412);
			c.V1 = mm.ReadU32(c.A0 + 128);
			c.A2 = mm.ReadU32(c.V0 + 1328);
			c.A0 = (uint)(short)mm.ReadU16(c.V1 + 66);
			c.A2 = (uint)((int)c.A2 + 36);
			c.RA = 2147555996;
			MediEvil_game.func_8003B218(c, mm);
			c.V0 = (uint)((int)c.V0 < 1537 ? 1 : 0);
			if (c.V0 != 0) {
				c.V0 = 0;
			} else {
				c.V0 = 0;
				c.A2 = (uint)((int)c.SP + 16);
				c.A3 = 0;
				c.V0 = mm.ReadU32(c.S1 - 9412);
				c.A0 = mm.ReadU32(c.S0 + 164);
				c.A1 = mm.ReadU32(c.V0 + 1328);
				c.A0 = (uint)((int)c.A0 + 36);
				c.A1 = (uint)((int)c.A1 + 36);
				c.RA = 2147556040;
				// func_8003B088 writes a buffer at SP+16. Its halfword at SP+18 goes to the +144
				// record's +24 before func_80046E14 is called with 14 and 1, the same pattern as
				// in func_80011750_la.
				MediEvil_game.func_8003B088(c, mm);
				c.A0 = 14;
				c.V0 = (uint)(short)mm.ReadU16(c.SP + 18);
				c.A1 = 1;
				mm.WriteU32(c.S2 + 24, c.V0);
				c.RA = 2147556060;
				MediEvil_game.func_80046E14(c, mm);
				c.V0 = 0;
			}
		}
		c.RA = mm.ReadU32(c.SP + 36);
		c.S2 = mm.ReadU32(c.SP + 32);
		c.S1 = mm.ReadU32(c.SP + 28);
		c.S0 = mm.ReadU32(c.SP + 24);
		c.SP = (uint)((int)c.SP + 40);
	}
	/// <summary>
	/// Compares the signed halfword at +66 of the object's +128 record with the word at +24 of its
	/// +144 record. The comparison uses the full word, so a word of 65535 never matches a halfword
	/// of −1.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80011AF8(CpuContext c, IMemory m) {
		PSMemory mm = (PSMemory)m;
		c.V0 = 528482304;
		c.A0 = mm.ReadU32(c.V0 + 164);
		c.SP = (uint)((int)c.SP + -24);
		mm.WriteU32(c.SP + 16, c.RA);
		c.A2 = mm.ReadU32(c.A0 + 128);
		c.A1 = mm.ReadU32(c.A0 + 144);
		c.V1 = (uint)(short)mm.ReadU16(c.A2 + 66);
		c.V0 = mm.ReadU32(c.A1 + 24);
		if (c.V1 == c.V0) {
			c.RA = 2147556140;
			MediEvil_game.func_80046F04(c, mm);
		} else {
			// On a mismatch, copies the low halfword into +10 and sets bit 512 in the +128
			// record's flags.
			c.V0 = mm.ReadU16(c.A1 + 24);
			mm.WriteU16(c.A2 + 10, (ushort)c.V0);
			c.V1 = mm.ReadU32(c.A0 + 128);
			c.V0 = mm.ReadU32(c.V1 + 0);
			c.V0 = c.V0 | 512;
			mm.WriteU32(c.V1 + 0, c.V0);
		}
		c.RA = mm.ReadU32(c.SP + 16);
		c.V0 = 0;
		c.SP = (uint)((int)c.SP + 24);
	}
	/// <summary>
	/// Keeps a 16-bit counter at object+98. It reloads the counter to 22 when func_8004C550
	/// succeeds and counts it down otherwise, with extra work once the counter goes negative.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80011B68_la(CpuContext c, IMemory m) {
		PSMemory mm = (PSMemory)m;
		c.SP = (uint)((int)c.SP + -32);
		mm.WriteU32(c.SP + 16, c.S0);
		c.S0 = 528482304;
		c.V0 = mm.ReadU32(c.S0 + 164);
		c.A0 = 0;
		mm.WriteU32(c.SP + 24, c.RA);
		mm.WriteU32(c.SP + 20, c.S1);
		c.A2 = (uint)((int)c.V0 + 16);
		c.A3 = (uint)((int)c.V0 + 36);
		c.A1 = mm.ReadU32(c.V0 + 140);
		c.S1 = mm.ReadU32(c.V0 + 144);
		c.A1 = (uint)((int)c.A1 + 40);
		c.RA = 2147556252;
		MediEvil_game.func_8004C550(c, mm);
		// On a nonzero result, sets flag 8192 on the +128 record and reloads the counter to 22.
		if (c.V0 != 0) {
			c.V0 = 0;
			c.A1 = mm.ReadU32(c.S0 + 164);
			c.A0 = mm.ReadU32(c.A1 + 128);
			c.V1 = mm.ReadU32(c.A0 + 0);
			c.V1 = c.V1 | 8192;
			mm.WriteU32(c.A0 + 0, c.V1);
			c.V1 = (uint)(0 + 22);
			mm.WriteU16(c.A1 + 98, (ushort)c.V1);
		} else {
			c.V0 = 0;
			c.V1 = mm.ReadU32(c.S0 + 164);
			c.V0 = mm.ReadU16(c.V1 + 98);
			c.V0 = (uint)((int)c.V0 + -1);
			mm.WriteU16(c.V1 + 98, (ushort)c.V0);
			// The shift tests the sign of the 16-bit counter. Starting from 22, the 22nd
			// consecutive zero result leaves 0 and still sets flag 8192; the 23rd reaches −1.
			c.V0 = c.V0 << 16;
			if ((int)c.V0 >= 0) {
				c.V0 = (uint)(0 + 16);
				c.V1 = mm.ReadU32(c.V1 + 128);
				c.V0 = mm.ReadU32(c.V1 + 0);
				c.V0 = c.V0 | 8192;
				mm.WriteU32(c.V1 + 0, c.V0);
				c.V0 = 0;
			} else {
				c.V0 = (uint)(0 + 16);
				// Needs the signed byte at +92 of the object at +116 to equal 16. That byte is
				// cleared, so a later call skips this block until the byte is 16 again.
				c.A0 = mm.ReadU32(c.V1 + 116);
				c.V1 = (uint)(sbyte)mm.ReadU8(c.A0 + 92);
				if (c.V1 != c.V0) {
					c.V0 = 0;
				} else {
					c.V0 = 0;
					mm.WriteU8(c.A0 + 92, (byte)0);
					c.RA = 2147556372;
					MediEvil_game.func_800A43B8(c, mm);
					c.V1 = 2290614272;
					c.V1 = c.V1 | 34953;
					// The high product, shift and sign correction give the quotient of V0 by 60.
					// The code then subtracts 60 times that quotient and adds 15. For example, 130
					// gives 130 − 120 + 15 = 25. Any non-negative V0 yields a value from 15 to 74.
					ulong product = (ulong)((long)(int)c.V0 * (long)(int)c.V1);
					c.LO = (uint)product;
					c.HI = (uint)(product >> 32);
					c.V1 = (uint)((int)c.V0 >> 31);
					c.T0 = c.HI;
					c.A0 = c.T0 + c.V0;
					c.A0 = (uint)((int)c.A0 >> 5);
					c.A0 = c.A0 - c.V1;
					c.V1 = c.A0 << 4;
					c.V1 = c.V1 - c.A0;
					c.V1 = c.V1 << 2;
					c.V0 = (uint)((int)c.V0 - (int)c.V1);
					c.V0 = (uint)((int)c.V0 + 15);
					mm.WriteU16(c.S1 + 28, (ushort)c.V0);
					c.RA = 2147556432;
					MediEvil_game.func_80046F04(c, mm);
					c.V0 = 0;
				}
			}
		}
		c.RA = mm.ReadU32(c.SP + 24);
		c.S1 = mm.ReadU32(c.SP + 20);
		c.S0 = mm.ReadU32(c.SP + 16);
		c.SP = (uint)((int)c.SP + 32);
	}
	/// <summary>
	/// Calls func_80046D74 with 17 and 1 only when a flag byte is nonzero. Returns 0.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80011C88(CpuContext c, IMemory m) {
		PSMemory mm = (PSMemory)m;
		c.V0 = 528482304;
		c.V0 = mm.ReadU32(c.V0 + 164);
		c.SP = (uint)((int)c.SP + -24);
		mm.WriteU32(c.SP + 16, c.RA);
		c.V1 = mm.ReadU32(c.V0 + 12);
		c.V0 = 2148466688;
		c.V1 = mm.ReadU32(c.V1 + 52);
		c.V0 = (uint)((int)c.V0 + -5844);
		// The byte is at +8 of the entry found by adding the word at +52 of the object's +12
		// record to 2148466688 − 5844.
		c.V1 = c.V1 + c.V0;
		c.V0 = mm.ReadU8(c.V1 + 8);
		if (c.V0 == 0) {
			c.A0 = (uint)(0 + 17);
		} else {
			c.A0 = (uint)(0 + 17);
			c.A1 = 1;
			c.RA = 2147556548;
			MediEvil_game.func_80046D74(c, mm);
		}
		c.RA = mm.ReadU32(c.SP + 16);
		c.V0 = 0;
		c.SP = (uint)((int)c.SP + 24);
	}
	/// <summary>
	/// Counts down the word at +36 of the object's +144 record, called S0 here. Each step moves
	/// that record and may trigger two paired calls. Once the count is used up, the routine ends it
	/// instead.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80011CD4(CpuContext c, IMemory m) {
		PSMemory mm = (PSMemory)m;
		c.SP = (uint)((int)c.SP + -56);
		mm.WriteU32(c.SP + 44, c.S1);
		c.S1 = 528482304;
		c.A2 = mm.ReadU32(c.S1 + 164);
		mm.WriteU32(c.SP + 48, c.RA);
		mm.WriteU32(c.SP + 40, c.S0);
		c.S0 = mm.ReadU32(c.A2 + 144);
		c.V0 = mm.ReadU32(c.S0 + 36);
		c.V1 = c.V0;
		c.V0 = (uint)((int)c.V0 + -1);
		// The test uses the value before the decrement. A value of 0 stores −1, clears bits 0x1000
		// at object+80 and 0x40 at object+76, and calls func_80046D74 with 2 and 1. A value of 3
		// stores 2 and runs the update.
		if (c.V1 == 0) {
			mm.WriteU32(c.S0 + 36, c.V0);
			c.A0 = 2;
			c.A1 = 1;
			c.V0 = mm.ReadU32(c.A2 + 80);
			c.V1 = 4294963199;
			c.V0 = c.V0 & c.V1;
			mm.WriteU32(c.A2 + 80, c.V0);
			c.V0 = mm.ReadU32(c.A2 + 76);
			c.V1 = 4294967231;
			c.V0 = c.V0 & c.V1;
			mm.WriteU32(c.A2 + 76, c.V0);
			c.RA = 2147556940;
			MediEvil_game.func_80046D74(c, mm);
		} else {
			mm.WriteU32(c.S0 + 36, c.V0);
			c.A3 = (uint)(0 + 1);
			// Adds the rates at +68, +76 and +72 to the words at +52, +60 and +56. The halfwords
			// at +54, +62 and +58 lie inside those words and are read after each update.
			c.V0 = mm.ReadU32(c.S0 + 52);
			c.V1 = mm.ReadU32(c.S0 + 68);
			c.A1 = mm.ReadU32(c.S0 + 40);
			c.V0 = c.V0 + c.V1;
			mm.WriteU32(c.S0 + 52, c.V0);
			c.V0 = mm.ReadU32(c.S0 + 60);
			c.V1 = mm.ReadU32(c.S0 + 76);
			c.A0 = (uint)(short)mm.ReadU16(c.S0 + 54);
			c.V0 = c.V0 + c.V1;
			mm.WriteU32(c.S0 + 60, c.V0);
			c.V0 = mm.ReadU32(c.S0 + 56);
			c.V1 = mm.ReadU32(c.S0 + 72);
			c.A2 = (uint)(short)mm.ReadU16(c.S0 + 62);
			c.V0 = c.V0 + c.V1;
			c.V1 = 2148401152;
			mm.WriteU32(c.S0 + 56, c.V0);
			// Halfword +46 lies inside the word at +44 and is read before +40 is added at 548. It
			// is masked to 0–4095 to pick a 4-byte entry at 2148401152 + 4576. That entry's signed
			// halfword is stored in +48.
			c.V0 = (uint)(short)mm.ReadU16(c.S0 + 46);
			c.V1 = (uint)((int)c.V1 + 4576);
			c.V0 = c.V0 & 4095;
			c.V0 = c.V0 << 2;
			c.V0 = c.V0 + c.V1;
			c.V1 = mm.ReadU32(c.S0 + 44);
			c.V0 = (uint)(short)mm.ReadU16(c.V0 + 0);
			c.V1 = (uint)((int)c.V1 + (int)c.A1);
			mm.WriteU32(c.S0 + 48, c.V0);
			c.A1 = c.V0;
			c.V0 = (uint)(short)mm.ReadU16(c.S0 + 58);
			// Uses an arithmetic shift, so a table value of −80 subtracts −10.
			c.A1 = (uint)((int)c.A1 >> 3);
			mm.WriteU32(c.S0 + 44, c.V1);
			c.A1 = (uint)((int)c.V0 - (int)c.A1);
			c.RA = 2147556748;
			MediEvil_game.func_800485EC(c, mm);
			c.A0 = mm.ReadU32(c.S1 + 164);
			c.V0 = mm.ReadU32(c.A0 + 40);
			// Continues only if object+40 is negative, the signed halfword at +22 of the object's
			// +12 record is positive, and S0+44 is at most 100663295 when compared as signed.
			if ((int)c.V0 < 0) {
				c.V0 = mm.ReadU32(c.A0 + 12);
				c.V0 = (uint)(short)mm.ReadU16(c.V0 + 22);
				if ((int)c.V0 <= 0) {
					c.V0 = 100597760;
				} else {
					c.V0 = 100597760;
					c.V1 = mm.ReadU32(c.S0 + 44);
					c.V0 = c.V0 | 65535;
					c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
					if (c.V0 != 0) {
						c.A1 = 0;
					} else {
						c.A1 = 0;
						c.A2 = (uint)((int)c.SP + 24);
						c.RA = 2147556824;
						// func_8003AEE0 fills SP+24 from the object in A0. func_80053CC0 then gets
						// the S0+84 word, that buffer, and zeros in A2, A3 and the stack slot. The
						// second round reloads A0 because the calls may change it.
						MediEvil_game.func_8003AEE0(c, mm);
						c.A1 = (uint)((int)c.SP + 24);
						c.A2 = 0;
						mm.WriteU32(c.SP + 16, 0u);
						c.A0 = mm.ReadU32(c.S0 + 84);
						c.A3 = c.A2;
						c.RA = 2147556848;
						MediEvil_game.func_80053CC0(c, mm);
						c.A1 = 0;
						c.A0 = mm.ReadU32(c.S1 + 164);
						c.A2 = (uint)((int)c.SP + 24);
						c.RA = 2147556864;
						MediEvil_game.func_8003AEE0(c, mm);
						c.A1 = (uint)((int)c.SP + 24);
						c.A2 = 0;
						mm.WriteU32(c.SP + 16, 0u);
						c.A0 = mm.ReadU32(c.S0 + 84);
						c.A3 = c.A2;
						c.RA = 2147556888;
						MediEvil_game.func_80053CC0(c, mm);
					}
				}
			}
		}
		c.RA = mm.ReadU32(c.SP + 48);
		c.S1 = mm.ReadU32(c.SP + 44);
		c.S0 = mm.ReadU32(c.SP + 40);
		c.V0 = 0;
		c.SP = (uint)((int)c.SP + 56);
	}
	/// <summary>
	/// Enters at func_80011CD4's S0+44 threshold check. It needs S0, S1 and A0 (the object) set and
	/// a 56-byte frame to pop.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80011DB8_la(CpuContext c, IMemory m) {
		PSMemory mm = (PSMemory)m;
		c.V0 = 100597760;
		c.V1 = mm.ReadU32(c.S0 + 44);
		c.V0 = c.V0 | 65535;
		c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
		if (c.V0 != 0) {
			c.A1 = 0;
		} else {
			c.A1 = 0;
			c.A2 = (uint)((int)c.SP + 24);
			c.RA = 2147556824;
			MediEvil_game.func_8003AEE0(c, mm);
			c.A1 = (uint)((int)c.SP + 24);
			c.A2 = 0;
			mm.WriteU32(c.SP + 16, 0u);
			c.A0 = mm.ReadU32(c.S0 + 84);
			c.A3 = c.A2;
			c.RA = 2147556848;
			MediEvil_game.func_80053CC0(c, mm);
			c.A1 = 0;
			c.A0 = mm.ReadU32(c.S1 + 164);
			c.A2 = (uint)((int)c.SP + 24);
			c.RA = 2147556864;
			MediEvil_game.func_8003AEE0(c, mm);
			c.A1 = (uint)((int)c.SP + 24);
			c.A2 = 0;
			mm.WriteU32(c.SP + 16, 0u);
			c.A0 = mm.ReadU32(c.S0 + 84);
			c.A3 = c.A2;
			c.RA = 2147556888;
			MediEvil_game.func_80053CC0(c, mm);
		}
		c.RA = mm.ReadU32(c.SP + 48);
		c.S1 = mm.ReadU32(c.SP + 44);
		c.S0 = mm.ReadU32(c.SP + 40);
		c.V0 = 0;
		c.SP = (uint)((int)c.SP + 56);
	}
}
