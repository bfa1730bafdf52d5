/*
 * Builds and animates one effect record, reached as the word at offset 144 of the structure whose
 * address sits at offset 164 of a fixed base, by working on a CpuContext register file and
 * PSMemory. func_800128D4 must run first: it fills the record with a scale word, a 3x3 grid of
 * halfwords with three position words, 16 random phase and rate pairs, a buffer object at +44 and
 * two copies of a computed triple. func_80012D68_hh is the per-update step: it advances the phases
 * through a lookup table, writes three clamped bytes per entry into the buffer, and, unless the
 * mode byte is 3, refreshes the halfword pairs at 232 and 240. func_80012BFC acts on the same mode
 * byte, only for the values 2 and 3, and copies record positions into another global structure.
 * func_80012E14_hh repeats the start of one update-loop iteration using registers its caller left
 * set, then passes control on through Dispatcher.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

/// <summary>
/// Generated static recompilation methods.
/// </summary>
public static partial class MediEvil_hh
{
	/// <summary>
	/// 0x800128D4
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_800128D4(CpuContext context, IMemory memory)
	{
		var pm = (PSMemory)memory;
		// Opens a 72-byte frame; S0 to S3 and RA are saved in its upper words and restored before
		// SP is released, so the caller keeps its values.
		context.SP = context.SP - 72;
		pm.WriteU32(context.SP + 48, (uint)(context.S0));
		// S0 holds the fixed base; the structure at base+164 gives a byte index n (at +6 of its
		// +12 object) and, at +144, the record this method fills.
		context.S0 = 528482304u;
		context.A2 = pm.ReadU32(context.S0 + 164);
		context.A0 = 0x1u;
		pm.WriteU32(context.SP + 64, (uint)(context.RA));
		pm.WriteU32(context.SP + 60, (uint)(context.S3));
		pm.WriteU32(context.SP + 56, (uint)(context.S2));
		pm.WriteU32(context.SP + 52, (uint)(context.S1));
		context.V0 = pm.ReadU32(context.A2 + 12);
		context.A1 = context.A0;
		context.V0 = pm.ReadU8(context.V0 + 6);
		context.S1 = pm.ReadU32(context.A2 + 144);
		// Scales n by 20 with shifts and adds: (n<<2)+n is 5n, and <<2 again is 20n. For n = 3
		// that is 60, so S3 points at the fourth 20-byte entry of the table.
		context.V1 = context.V0 << 2;
		context.V1 = (uint)((int)context.V1 + (int)context.V0);
		context.V1 = context.V1 << 2;
		context.V0 = 2147614720u;
		context.V0 = context.V0 - 26656;
		context.S3 = (uint)((int)context.V1 + (int)context.V0);
		// Each RA store before a call holds the address execution resumes at; callees can change
		// RA, which is why it is kept in the frame.
		context.RA = 2147559716u;
		MediEvil_game.func_80046D74(context, memory);
		context.A0 = 128u;
		context.A1 = 0u;
		context.V0 = 16384u;
		// Record word 0 becomes 16384, the factor the update method multiplies by in mode 1; +248
		// is zeroed, which selects its first way of refreshing the pair at 240.
		pm.WriteU32(context.S1, (uint)(context.V0));
		pm.WriteU32(context.S1 + 184, (uint)(0));
		pm.WriteU32(context.S1 + 248, (uint)(0));
		context.RA = 2147559744u;
		MediEvil_game.func_800A403C(context, memory);
		context.A0 = 2148466688u;
		context.A0 = context.A0 - 9788;
		// The func_800A403C result stays in S2 as the value passed to func_8005C354, func_80025BD8
		// and func_800A42B4.
		context.S2 = context.V0;
		context.A1 = context.S2;
		// The entry's first two signed halfwords are passed, one in A3 and one in the stack slot
		// at SP+16, where arguments after the four registers go; SP+20 to SP+28 get zeros.
		context.A3 = (uint)(short)pm.ReadU16(context.S3);
		context.V0 = (uint)(short)pm.ReadU16(context.S3 + 2);
		context.A2 = 16u;
		pm.WriteU32(context.SP + 20, (uint)(0));
		pm.WriteU32(context.SP + 24, (uint)(0));
		pm.WriteU32(context.SP + 28, (uint)(0));
		pm.WriteU32(context.SP + 16, (uint)(context.V0));
		context.RA = 2147559792u;
		MediEvil_game.func_8005C354(context, memory);
		// Recomputes n and reads the byte at offset 32+n of the structure in the global word; that
		// byte times 8 selects an 8-byte element of the array at the entry's +12 word, so a byte
		// of 2 means offset 16.
		context.V0 = pm.ReadU32(context.S0 + 164);
		context.V1 = 2148466688u;
		context.A0 = pm.ReadU32(context.V0 + 12);
		context.V0 = pm.ReadU32(context.V1 - 9412);
		context.V1 = pm.ReadU8(context.A0 + 6);
		context.V0 = (uint)((int)context.V0 + (int)context.V1);
		context.V0 = pm.ReadU8(context.V0 + 32);
		context.V1 = pm.ReadU32(context.S3 + 12);
		context.V0 = context.V0 << 3;
		context.V0 = (uint)((int)context.V0 + (int)context.V1);
		context.V1 = pm.ReadU16(context.V0);
		context.V0 = 1u;
		// A first halfword of 1 picks the word at -25592 of the block, anything else the word at
		// -25588; it is stored 8 bytes into the block at -25620 before func_80025BD8 receives that
		// block.
		if (context.V1 != context.V0)
		{
			context.V0 = 2147614720u;
			context.V1 = pm.ReadU32(context.V0 - 25588);
			context.V0 = 2147614720u;
		}
		else
		{
			context.V0 = 2147614720u;
			context.V0 = 2147614720u;
			context.V1 = pm.ReadU32(context.V0 - 25592);
			context.V0 = 2147614720u;
		}
		pm.WriteU32(context.V0 - 25612, (uint)(context.V1));
		context.A0 = context.S2;
		context.A1 = 16u;
		context.A2 = 2147614720u;
		context.A2 = context.A2 - 25620;
		context.RA = 2147559900u;
		MediEvil_game.func_80025BD8(context, memory);
		context.A0 = context.S2;
		// The result is kept at record+44; the update method later reaches its buffer word at +36
		// and its halfwords at +8 and +10.
		pm.WriteU32(context.S1 + 44, (uint)(context.V0));
		context.RA = 2147559912u;
		MediEvil_game.func_800A42B4(context, memory);
		// func_8005C958 is called with 21 here and 22 later, each time followed by func_8005CA18
		// on the first word of the +12 object; signed halfwords 20, 22 and 24 of the returned
		// pointer are widened into record words.
		context.A0 = 21u;
		context.RA = 2147559920u;
		MediEvil_game.func_8005C958(context, memory);
		context.V0 = 528482304u;
		context.V0 = pm.ReadU32(context.V0 + 164);
		context.V0 = pm.ReadU32(context.V0 + 12);
		context.A0 = pm.ReadU32(context.V0);
		context.S2 = 0u;
		context.RA = 2147559952u;
		MediEvil_game.func_8005CA18(context, memory);
		context.V1 = context.V0;
		// Record words 12 to 24 hold 4096, 0, 4096, 0 with a 4096 halfword at 28; their address,
		// record+12, goes into the +44 object's +12 field, so that object points back into the
		// record.
		context.V0 = 4096u;
		pm.WriteU32(context.S1 + 12, (uint)(context.V0));
		pm.WriteU32(context.S1 + 16, (uint)(0));
		pm.WriteU32(context.S1 + 20, (uint)(context.V0));
		pm.WriteU32(context.S1 + 24, (uint)(0));
		pm.WriteU16(context.S1 + 28, (ushort)(context.V0));
		context.V0 = (uint)(short)pm.ReadU16(context.V1 + 20);
		pm.WriteU32(context.S1 + 32, (uint)(context.V0));
		context.V0 = (uint)(short)pm.ReadU16(context.V1 + 22);
		pm.WriteU32(context.S1 + 36, (uint)(context.V0));
		context.V0 = (uint)(short)pm.ReadU16(context.V1 + 24);
		context.V1 = pm.ReadU32(context.S1 + 44);
		pm.WriteU32(context.S1 + 40, (uint)(context.V0));
		context.V0 = (uint)((int)context.S1 + 12);
		pm.WriteU32(context.V1 + 12, (uint)(context.V0));
		context.V0 = pm.ReadU32(context.S1 + 44);
		context.S0 = context.S1;
		// The +44 object's halfword at 8 starts at 0 and the one at 10 at 2.
		pm.WriteU16(context.V0 + 8, (ushort)(0));
		context.V1 = pm.ReadU32(context.S1 + 44);
		context.V0 = 2u;
		pm.WriteU16(context.V1 + 10, (ushort)(context.V0));
		// S2 counts 1 to 16 and the break test follows the stores, so all 16 passes run; S0 moves
		// 2 bytes a pass, filling halfwords at record+48 to 78 and record+80 to 110.
		while (true)
		{
			Interrupts.Poll(context, memory);
			context.S2 = (uint)((int)context.S2 + 1);
			context.RA = 2147560056u;
			MediEvil_game.func_800A43B8(context, memory);
			// Phase masked to 0..4095, the same wrap range the update uses.
			context.V0 = context.V0 & 4095;
			pm.WriteU16(context.S0 + 48, (ushort)(context.V0));
			context.RA = 2147560068u;
			MediEvil_game.func_800A43B8(context, memory);
			// Rate masked to 0..63 then raised by 63, giving 63..126, so every phase advances on
			// each update.
			context.V0 = context.V0 & 63;
			context.V0 = (uint)((int)context.V0 + 63);
			pm.WriteU16(context.S0 + 80, (ushort)(context.V0));
			context.V0 = (uint)((int)context.S2 < 16 ? 1 : 0);
			if (context.V0 == 0)
			{
				break;
			}
			context.S0 = (uint)((int)context.S0 + 2);
		}
		context.S0 = (uint)((int)context.S0 + 2);
		context.A0 = 22u;
		context.RA = 2147560100u;
		MediEvil_game.func_8005C958(context, memory);
		context.V0 = 528482304u;
		context.V0 = pm.ReadU32(context.V0 + 164);
		context.V0 = pm.ReadU32(context.V0 + 12);
		context.A0 = pm.ReadU32(context.V0);
		context.RA = 2147560132u;
		MediEvil_game.func_8005CA18(context, memory);
		context.V1 = context.V0;
		context.V0 = (uint)(short)pm.ReadU16(context.V1 + 20);
		pm.WriteU32(context.S1 + 112, (uint)(context.V0));
		context.V0 = (uint)(short)pm.ReadU16(context.V1 + 22);
		pm.WriteU32(context.S1 + 116, (uint)(context.V0));
		context.V0 = (uint)(short)pm.ReadU16(context.V1 + 24);
		pm.WriteU32(context.S1 + 120, (uint)(context.V0));
		// The nine halfwords returned for the entry's +16 halfword are stored at record+192 with
		// rows and columns swapped, taking both as 3x3 row-major grids: source offset 2 (row 0,
		// column 1) lands at 6 (row 1, column 0), while 0, 8 and 16 stay.
		context.A0 = pm.ReadU16(context.S3 + 16);
		context.RA = 2147560184u;
		MediEvil_game.func_8005BB9C(context, memory);
		context.A2 = (uint)((int)context.S1 + 192);
		context.T4 = pm.ReadU16(context.V0 + 2);
		context.T5 = pm.ReadU16(context.V0 + 6);
		context.T6 = pm.ReadU16(context.V0 + 4);
		context.T7 = pm.ReadU16(context.V0 + 12);
		pm.WriteU16(context.A2 + 6, (ushort)(context.T4));
		pm.WriteU16(context.A2 + 2, (ushort)(context.T5));
		pm.WriteU16(context.A2 + 12, (ushort)(context.T6));
		pm.WriteU16(context.A2 + 4, (ushort)(context.T7));
		context.T4 = pm.ReadU16(context.V0 + 10);
		context.T5 = pm.ReadU16(context.V0 + 14);
		context.T6 = pm.ReadU16(context.V0);
		context.T7 = pm.ReadU16(context.V0 + 8);
		pm.WriteU16(context.A2 + 14, (ushort)(context.T4));
		pm.WriteU16(context.A2 + 10, (ushort)(context.T5));
		pm.WriteU16(context.A2, (ushort)(context.T6));
		pm.WriteU16(context.A2 + 8, (ushort)(context.T7));
		context.T4 = pm.ReadU16(context.V0 + 16);
		pm.WriteU16(context.A2 + 16, (ushort)(context.T4));
		// The three words after the grid go to record words 212, 216 and 220.
		context.V1 = pm.ReadU32(context.V0 + 20);
		pm.WriteU32(context.S1 + 212, (uint)(context.V1));
		context.V1 = pm.ReadU32(context.V0 + 24);
		pm.WriteU32(context.S1 + 216, (uint)(context.V1));
		context.V0 = pm.ReadU32(context.V0 + 28);
		pm.WriteU32(context.S1 + 220, (uint)(context.V0));
		context.A1 = pm.ReadU16(context.S3 + 16);
		context.A0 = 1u;
		context.RA = 2147560312u;
		MediEvil_game.func_8009582C(context, memory);
		// The triple at SP+32 to SP+40 is each of words 212, 216, 220 plus the signed grid
		// halfword at 196, 202 or 208, the grid's third column; func_8003B088 gets word 212's
		// address, this triple, output slot 224 and A3 = 1.
		context.A0 = (uint)((int)context.S1 + 212);
		context.A2 = (uint)(short)pm.ReadU16(context.S1 + 196);
		context.V1 = pm.ReadU32(context.S1 + 212);
		context.A1 = (uint)((int)context.SP + 32);
		pm.WriteU32(context.S1 + 188, (uint)(context.V0));
		context.V1 = (uint)((int)context.V1 + (int)context.A2);
		pm.WriteU32(context.SP + 32, (uint)(context.V1));
		context.V1 = (uint)(short)pm.ReadU16(context.S1 + 202);
		context.A3 = 1u;
		context.V0 = pm.ReadU32(context.S1 + 216);
		context.A2 = (uint)((int)context.S1 + 224);
		context.V0 = (uint)((int)context.V0 + (int)context.V1);
		pm.WriteU32(context.SP + 36, (uint)(context.V0));
		context.V1 = (uint)(short)pm.ReadU16(context.S1 + 208);
		context.V0 = pm.ReadU32(context.S1 + 220);
		context.V0 = (uint)((int)context.V0 + (int)context.V1);
		pm.WriteU32(context.SP + 40, (uint)(context.V0));
		context.RA = 2147560384u;
		MediEvil_game.func_8003B088(context, memory);
		// The word and halfword at 224 are copied to 232 and 240, so both pairs the update method
		// reads start out equal to it.
		context.V0 = pm.ReadU32(context.S1 + 224);
		context.V1 = pm.ReadU16(context.S1 + 228);
		context.A0 = context.V0;
		context.A1 = context.V1;
		pm.WriteU32(context.S1 + 232, (uint)(context.V0));
		pm.WriteU16(context.S1 + 236, (ushort)(context.V1));
		pm.WriteU32(context.S1 + 240, (uint)(context.A0));
		pm.WriteU16(context.S1 + 244, (ushort)(context.A1));
		context.RA = pm.ReadU32(context.SP + 64);
		context.S3 = pm.ReadU32(context.SP + 60);
		context.S2 = pm.ReadU32(context.SP + 56);
		context.S1 = pm.ReadU32(context.SP + 52);
		context.S0 = pm.ReadU32(context.SP + 48);
		context.SP = context.SP + 72;
	}

	/// <summary>
	/// 0x80012BFC
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80012BFC(CpuContext context, IMemory memory)
	{
		var pm = (PSMemory)memory;
		// A 32-byte frame keeps S0, S1 and RA.
		context.SP = context.SP - 32;
		context.V1 = 528482304u;
		context.V1 = pm.ReadU32(context.V1 + 164);
		context.V0 = 2148466688u;
		pm.WriteU32(context.SP + 16, (uint)(context.S0));
		// S0 is taken from a fixed global word; in mode 2 halfwords at its offsets 124 to 136 are
		// written.
		context.S0 = pm.ReadU32(context.V0 - 5768);
		context.A0 = 2u;
		pm.WriteU32(context.SP + 24, (uint)(context.RA));
		pm.WriteU32(context.SP + 20, (uint)(context.S1));
		// The signed mode byte at +92 decides the work: 2 and 3 each run a branch, and any other
		// value only restores registers.
		context.A1 = (uint)(sbyte)pm.ReadU8(context.V1 + 92);
		context.S1 = pm.ReadU32(context.V1 + 144);
		if (context.A1 == context.A0)
		{
			context.V0 = 3u;
			context.V0 = 2148466688u;
			context.V1 = pm.ReadU32(context.V1 + 12);
			// Uses the same n and offset-32 byte array as func_800128D4: a nonzero byte picks the
			// word at +8 of the 20-byte entry, zero picks +4; for n = 2 the entry is 40 bytes in.
			context.V0 = pm.ReadU32(context.V0 - 9412);
			context.A0 = pm.ReadU8(context.V1 + 6);
			context.V0 = (uint)((int)context.V0 + (int)context.A0);
			context.V0 = pm.ReadU8(context.V0 + 32);
			if (context.V0 != 0)
			{
				context.V1 = 2147614720u;
				context.V1 = context.V1 - 26656;
				context.V0 = context.A0 << 2;
				context.V0 = (uint)((int)context.V0 + (int)context.A0);
				context.V0 = context.V0 << 2;
				context.V0 = (uint)((int)context.V0 + (int)context.V1);
				context.A0 = pm.ReadU32(context.V0 + 8);
			}
			else
			{
				context.V1 = 2147614720u;
				context.V1 = context.V1 - 26656;
				context.V0 = context.A0 << 2;
				context.V0 = (uint)((int)context.V0 + (int)context.A0);
				context.V0 = context.V0 << 2;
				context.V0 = (uint)((int)context.V0 + (int)context.V1);
				context.A0 = pm.ReadU32(context.V0 + 4);
			}
			// A zero word skips func_80064148; a nonzero one is passed with A1 = 0.
			if (context.A0 != 0)
			{
				context.A1 = 0u;
				context.RA = 2147560628u;
				MediEvil_game.func_80064148(context, memory);
			}
			// func_8007A5D4 and then func_8007A578 get A0 = 1; mode 3 makes the same pair of calls
			// with the address at -27000 in place of -27068.
			context.A0 = 1u;
			context.A1 = 2147614720u;
			context.A1 = context.A1 - 27068;
			context.RA = 2147560644u;
			MediEvil_game.func_8007A5D4(context, memory);
			context.A0 = 1u;
			context.A1 = 0u;
			context.RA = 2147560656u;
			MediEvil_game.func_8007A578(context, memory);
			// The low-addressed halfwords of record words 212, 216 and 220 are copied to two
			// triples, at S0+124 and S0+132.
			context.V0 = pm.ReadU16(context.S1 + 212);
			pm.WriteU16(context.S0 + 124, (ushort)(context.V0));
			context.V0 = pm.ReadU16(context.S1 + 216);
			pm.WriteU16(context.S0 + 126, (ushort)(context.V0));
			context.V0 = pm.ReadU16(context.S1 + 220);
			pm.WriteU16(context.S0 + 128, (ushort)(context.V0));
			context.V0 = pm.ReadU16(context.S1 + 212);
			pm.WriteU16(context.S0 + 132, (ushort)(context.V0));
			context.V0 = pm.ReadU16(context.S1 + 216);
			pm.WriteU16(context.S0 + 134, (ushort)(context.V0));
			// The later store to 134 wins, so the second triple keeps the record's first and third
			// values but takes its middle one from +40 of the object at offset 1328 of the global
			// structure.
			context.V0 = 2148466688u;
			context.V1 = pm.ReadU16(context.S1 + 220);
			context.V0 = pm.ReadU32(context.V0 - 9412);
			pm.WriteU16(context.S0 + 136, (ushort)(context.V1));
			context.V0 = pm.ReadU32(context.V0 + 1328);
			context.V0 = pm.ReadU16(context.V0 + 40);
			pm.WriteU16(context.S0 + 134, (ushort)(context.V0));
		}
		else
		{
			context.V0 = 3u;
			// Sets the 32768 bit in the word at +76 of the structure, leaving its other bits as
			// they were.
			if (context.A1 == context.V0)
			{
				context.A0 = 1u;
				context.A1 = 2147614720u;
				context.V0 = pm.ReadU32(context.V1 + 76);
				context.A1 = context.A1 - 27000;
				context.V0 = context.V0 | 32768;
				pm.WriteU32(context.V1 + 76, (uint)(context.V0));
				context.RA = 2147560776u;
				MediEvil_game.func_8007A5D4(context, memory);
				context.A0 = 1u;
				context.A1 = 0u;
				context.RA = 2147560788u;
				MediEvil_game.func_8007A578(context, memory);
			}
			else
			{
				context.A0 = 1u;
			}
		}
		context.RA = pm.ReadU32(context.SP + 24);
		context.S1 = pm.ReadU32(context.SP + 20);
		context.S0 = pm.ReadU32(context.SP + 16);
		context.SP = context.SP + 32;
	}

	/// <summary>
	/// 0x80012D68
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80012D68_hh(CpuContext context, IMemory memory)
	{
		var pm = (PSMemory)memory;
		// A 48-byte frame keeps RA and S0.
		context.SP = context.SP - 48;
		context.V0 = 528482304u;
		context.A1 = pm.ReadU32(context.V0 + 164);
		context.V1 = 2148401152u;
		pm.WriteU32(context.SP + 44, (uint)(context.RA));
		pm.WriteU32(context.SP + 40, (uint)(context.S0));
		// The low six bits of the signed halfword at +98, times 256, give a byte offset into the
		// table: 70 becomes 6, offset 1536. The 64 possible offsets span the same table the loop
		// below walks in 4-byte steps.
		context.V0 = (uint)(short)pm.ReadU16(context.A1 + 98);
		context.V1 = context.V1 + 4576;
		context.V0 = context.V0 << 8;
		context.V0 = context.V0 & 16128;
		context.V0 = (uint)((int)context.V0 + (int)context.V1);
		context.V0 = pm.ReadU16(context.V0);
		context.S0 = pm.ReadU32(context.A1 + 144);
		// Shifting left 16 then arithmetic right 24 gives the halfword's upper byte, signed,
		// -128..127; adding 128 gives a level 0..255. A halfword of 6656 gives 26 and level 154.
		context.V0 = context.V0 << 16;
		context.V0 = (uint)((int)context.V0 >> 24);
		context.A0 = (uint)((int)context.V0 + 128);
		if ((int)context.A0 < 0)
		{
			context.A0 = 0u;
		}
		context.V1 = (uint)(sbyte)pm.ReadU8(context.A1 + 92);
		context.V0 = 1u;
		// Mode 1 multiplies the level by record word 0 in 64 bits, keeps bits 16 and up of the low
		// word and adds 64; with 16384 that is level/4 + 64, so 154 gives 102.
		if (context.V1 == context.V0)
		{
			context.V0 = pm.ReadU32(context.S0);
			long b = (long)(int)context.A0 * (long)(int)context.V0;
			context.LO = (uint)b;
			context.HI = (uint)(b >> 32);
			context.V1 = pm.ReadU32(context.S0 + 44);
			context.T2 = context.LO;
			context.V0 = (uint)((int)context.T2 >> 16);
			context.V0 = (uint)((int)context.V0 + 64);
			pm.WriteU16(context.V1 + 8, (ushort)(context.V0));
		}
		else
		{
			// In other modes the +44 object's halfword at 8 drops by one per call and stays at 0
			// once it reaches it.
			context.V1 = pm.ReadU32(context.S0 + 44);
			context.V0 = pm.ReadU16(context.V1 + 8);
			if (context.V0 == 0)
			{
				context.V0 = (uint)((int)context.V0 + -1);
			}
			else
			{
				context.V0 = (uint)((int)context.V0 + -1);
				pm.WriteU16(context.V1 + 8, (ushort)(context.V0));
			}
		}
		// T0 counts 16 entries, T1 is the table base, A2 walks the phase and rate arrays 2 bytes a
		// pass, and A3 is the output offset, starting at 4 and growing by 4.
		context.T0 = 0u;
		context.V0 = 2148401152u;
		context.T1 = context.V0 + 4576;
		context.A2 = context.S0;
		context.A3 = 4u;
		while (true)
		{
			Interrupts.Poll(context, memory);
			context.V0 = pm.ReadU16(context.A2 + 48);
			context.V1 = pm.ReadU16(context.A2 + 80);
			context.A0 = pm.ReadU32(context.S0 + 44);
			// The phase gains its rate and wraps to 0..4095 before being stored back: 4050 + 100 =
			// 4150 becomes 54.
			context.V0 = (uint)((int)context.V0 + (int)context.V1);
			context.A0 = pm.ReadU32(context.A0 + 36);
			context.V0 = context.V0 & 4095;
			pm.WriteU16(context.A2 + 48, (ushort)(context.V0));
			context.V0 = context.V0 << 2;
			context.V0 = (uint)((int)context.V0 + (int)context.T1);
			// The same shift pair turns the table halfword at phase*4 into a signed offset A1 of
			// -128..127, added to each of record bytes 8, 9 and 10.
			context.V0 = pm.ReadU16(context.V0);
			context.V1 = pm.ReadU8(context.S0 + 8);
			context.V0 = context.V0 << 16;
			context.A1 = (uint)((int)context.V0 >> 24);
			// Each sum is clamped to 0..255 before its store: 200 + 80 = 280 is stored as 255, and
			// 10 - 30 = -20 as 0.
			context.V1 = (uint)((int)context.V1 + (int)context.A1);
			context.V0 = (uint)((int)context.V1 < 256 ? 1 : 0);
			if (context.V0 != 0)
			{
				// Both branches add A3, so entry i lands at buffer+4+4i, where the buffer is word
				// +36 of the +44 object; the fourth byte of each entry is not written.
				context.A0 = (uint)((int)context.A0 + (int)context.A3);
			}
			else
			{
				context.A0 = (uint)((int)context.A0 + (int)context.A3);
				context.V1 = 255u;
			}
			if ((int)context.V1 < 0)
			{
				context.V1 = 0u;
			}
			pm.WriteU8(context.A0, (byte)(context.V1));
			context.V0 = pm.ReadU8(context.S0 + 9);
			context.V1 = (uint)((int)context.V0 + (int)context.A1);
			context.V0 = (uint)((int)context.V1 < 256 ? 1 : 0);
			if (context.V0 == 0)
			{
				context.V1 = 255u;
			}
			if ((int)context.V1 < 0)
			{
				context.V1 = 0u;
			}
			pm.WriteU8(context.A0 + 1, (byte)(context.V1));
			context.V0 = pm.ReadU8(context.S0 + 10);
			context.V1 = (uint)((int)context.V0 + (int)context.A1);
			context.V0 = (uint)((int)context.V1 < 256 ? 1 : 0);
			if (context.V0 == 0)
			{
				context.V1 = 255u;
			}
			if ((int)context.V1 < 0)
			{
				context.V1 = 0u;
			}
			pm.WriteU8(context.A0 + 2, (byte)(context.V1));
			context.A2 = (uint)((int)context.A2 + 2);
			context.T0 = (uint)((int)context.T0 + 1);
			context.V0 = (uint)((int)context.T0 < 16 ? 1 : 0);
			if (context.V0 == 0)
			{
				break;
			}
			context.A3 = (uint)((int)context.A3 + 4);
		}
		context.A3 = (uint)((int)context.A3 + 4);
		context.V0 = 528482304u;
		context.V1 = pm.ReadU32(context.S0 + 44);
		context.A0 = pm.ReadU32(context.V0 + 164);
		context.V0 = 2u;
		// Halfword 10 of the +44 object is reset to 2 on every update.
		pm.WriteU16(context.V1 + 10, (ushort)(context.V0));
		context.V1 = (uint)(sbyte)pm.ReadU8(context.A0 + 92);
		context.V0 = 3u;
		// Mode 3 skips the rest; in other modes record word 248 chooses how the pair at 240 and
		// 242 is refreshed.
		if (context.V1 != context.V0)
		{
			context.V0 = pm.ReadU32(context.S0 + 248);
			if (context.V0 == 0)
			{
				// With word 248 zero, the stack triple comes from words 36, 40 and 44 of the
				// object at offset 1328 of the global structure, the middle one lowered by the
				// signed halfword at +88 of that object's +8 pointer; func_8003B088 then writes
				// into 240 instead of 224.
				context.V0 = 2148466688u;
				context.V0 = 2148466688u;
				context.V1 = pm.ReadU32(context.V0 - 9412);
				context.V0 = pm.ReadU32(context.V1 + 1328);
				context.V0 = pm.ReadU32(context.V0 + 36);
				pm.WriteU32(context.SP + 24, (uint)(context.V0));
				context.V0 = pm.ReadU32(context.V1 + 1328);
				context.T0 = pm.ReadU32(context.V0 + 40);
				pm.WriteU32(context.SP + 28, (uint)(context.T0));
				context.V0 = pm.ReadU32(context.V1 + 1328);
				context.V0 = pm.ReadU32(context.V0 + 44);
				context.A0 = (uint)((int)context.S0 + 212);
				pm.WriteU32(context.SP + 32, (uint)(context.V0));
				context.V0 = pm.ReadU32(context.V1 + 1328);
				context.A1 = (uint)((int)context.SP + 24);
				context.V0 = pm.ReadU32(context.V0 + 8);
				context.A2 = (uint)((int)context.S0 + 240);
				context.V0 = (uint)(short)pm.ReadU16(context.V0 + 88);
				context.A3 = 1u;
				context.T0 = (uint)((int)context.T0 - (int)context.V0);
				pm.WriteU32(context.SP + 28, (uint)(context.T0));
				context.RA = 2147561408u;
				MediEvil_game.func_8003B088(context, memory);
				context.A2 = 16u;
			}
			else
			{
				// Otherwise new values are drawn only when the low six bits of the global word are
				// zero, one value in 64; on other calls 240 and 242 keep their last values.
				context.V0 = 2148466688u;
				context.V0 = pm.ReadU32(context.V0 - 4580);
				context.V0 = context.V0 & 63;
				if (context.V0 != 0)
				{
					context.A2 = 16u;
				}
				else
				{
					context.A2 = 16u;
					context.RA = 2147561256u;
					MediEvil_game.func_800A43B8(context, memory);
					// 240 becomes halfword 224 minus 0..255, and 242 becomes halfword 226 plus
					// 0..511 minus 256, a spread of -256..+255.
					context.V1 = pm.ReadU16(context.S0 + 224);
					context.V0 = context.V0 & 255;
					context.V1 = (uint)((int)context.V1 - (int)context.V0);
					pm.WriteU16(context.S0 + 240, (ushort)(context.V1));
					context.RA = 2147561276u;
					MediEvil_game.func_800A43B8(context, memory);
					context.V1 = pm.ReadU16(context.S0 + 226);
					context.V0 = context.V0 & 511;
					context.V1 = (uint)((int)context.V1 + (int)context.V0);
					context.V1 = (uint)((int)context.V1 - 256);
					pm.WriteU16(context.S0 + 242, (ushort)(context.V1));
					context.A2 = 16u;
				}
			}
			// func_8003BCC8 gets the halfwords at 232, 240 and 224, with 16 in A2 and 256 on the
			// stack, and its result replaces 232; the second call does the same for 234, 242 and
			// 226 with 512.
			context.A0 = (uint)(short)pm.ReadU16(context.S0 + 232);
			context.A1 = (uint)(short)pm.ReadU16(context.S0 + 240);
			context.A3 = (uint)(short)pm.ReadU16(context.S0 + 224);
			context.V0 = 256u;
			pm.WriteU32(context.SP + 16, (uint)(context.V0));
			context.RA = 2147561436u;
			MediEvil_game.func_8003BCC8(context, memory);
			context.A0 = (uint)(short)pm.ReadU16(context.S0 + 234);
			context.A1 = (uint)(short)pm.ReadU16(context.S0 + 242);
			context.A3 = (uint)(short)pm.ReadU16(context.S0 + 226);
			context.A2 = 16u;
			pm.WriteU16(context.S0 + 232, (ushort)(context.V0));
			context.V0 = 512u;
			pm.WriteU32(context.SP + 16, (uint)(context.V0));
			context.RA = 2147561468u;
			MediEvil_game.func_8003BCC8(context, memory);
			// func_800A7C4C then receives the pair at 232 and the grid at 192.
			context.A0 = (uint)((int)context.S0 + 232);
			context.A1 = (uint)((int)context.S0 + 192);
			pm.WriteU16(context.S0 + 234, (ushort)(context.V0));
			context.RA = 2147561484u;
			MediEvil_game.func_800A7C4C(context, memory);
		}
		context.RA = pm.ReadU32(context.SP + 44);
		context.S0 = pm.ReadU32(context.SP + 40);
		context.SP = context.SP + 48;
	}

	/// <summary>
	/// 0x80012E14
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80012E14_hh(CpuContext context, IMemory memory)
	{
		// No frame is set up: A2, A3, S0 and T1 must already hold the phase pointer, output
		// offset, record and table base, as the loop in func_80012D68_hh leaves them; the code
		// matches the start of that loop body.
		var pm = (PSMemory)memory;
		context.V0 = pm.ReadU16(context.A2 + 48);
		context.V1 = pm.ReadU16(context.A2 + 80);
		context.A0 = pm.ReadU32(context.S0 + 44);
		context.V0 = (uint)((int)context.V0 + (int)context.V1);
		context.A0 = pm.ReadU32(context.A0 + 36);
		context.V0 = context.V0 & 4095;
		pm.WriteU16(context.A2 + 48, (ushort)(context.V0));
		context.V0 = context.V0 << 2;
		context.V0 = (uint)((int)context.V0 + (int)context.T1);
		context.V0 = pm.ReadU16(context.V0);
		context.V1 = pm.ReadU8(context.S0 + 8);
		context.V0 = context.V0 << 16;
		context.A1 = (uint)((int)context.V0 >> 24);
		context.V1 = (uint)((int)context.V1 + (int)context.A1);
		context.V0 = (uint)((int)context.V1 < 256 ? 1 : 0);
		if (context.V0 != 0)
		{
			context.A0 = (uint)((int)context.A0 + (int)context.A3);
		}
		else
		{
			context.A0 = (uint)((int)context.A0 + (int)context.A3);
			context.V1 = 255u;
		}
		if ((int)context.V1 < 0)
		{
			context.V1 = 0u;
		}
		// The first byte is clamped and stored as in the loop.
		pm.WriteU8(context.A0, (byte)(context.V1));
		context.V0 = pm.ReadU8(context.S0 + 9);
		context.V1 = (uint)((int)context.V0 + (int)context.A1);
		context.V0 = (uint)((int)context.V1 < 256 ? 1 : 0);
		if (context.V0 == 0)
		{
			context.V1 = 255u;
		}
		// The second sum is clamped at 255 but not stored here; Dispatcher.Call continues at
		// 0x80012E94 when V1 is non-negative and at 0x80012E90, four bytes earlier, when it is
		// negative.
		if ((int)context.V1 >= 0)
		{
			Dispatcher.Call(context, memory, 0x80012E94u);
			return;
		}
		Dispatcher.Call(context, memory, 0x80012E90u);
	}
}
