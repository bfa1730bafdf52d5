/*
 * Game-logic routines that work on a shared register context c and memory m. Each saves RA and any
 * S registers it uses in a frame carved from SP, and restores them before returning. Arguments go
 * to MediEvil_game routines in A0–A3, with extras at SP + 16. func_80016408_sv fills a record and
 * func_800164D0 steps it once, returning whether it ran unclamped. func_800163CC applies that step
 * to the record at offset 144 of the object at [528482304 + 164]. Bit 1024 of that object's flag
 * word, set by func_800162E0_sv, picks the A0 that func_8001628C passes.
 */
using System.Runtime.CompilerServices;

using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_sv
{
	/// <summary>
	/// Runs inside a caller's 96-byte frame, using S0–S4 and SP as already set. Each pass calls
	/// func_80053CC0 and bumps the counter in S1. While S1 is below 10, control goes out through
	/// Dispatcher.Call; at 10, four closing calls run and the frame is popped.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80016180_sv(CpuContext c, IMemory m)
	{
		PSMemory psMemory = (PSMemory)m;
		c.A1 = c.SP + 40u;
		// SP + 16 is the first stack argument slot after A0–A3, zeroed here for func_80053CC0.
		psMemory.WriteU32(c.SP + 16u, 0u);
		c.A0 = c.S0;
		c.A1 = c.SP + 40u;
		c.A2 = c.S4 + 4144u;
		c.A3 = c.S3 - 9788u;
		// Each RA assignment gives the callee the return address it expects in RA; the C# call
		// itself still returns here.
		c.RA = 2147574172u;
		MediEvil_game.func_80053CC0(c, m);
		c.S1 = c.S1 + 1u;
		// Example: S1 arriving as 8 becomes 9, and 9 < 10 dispatches again; arriving as 9 it
		// becomes 10 and falls through to the closing calls.
		c.V0 = (uint)((c.S1 < 10u) ? 1 : 0);
		if (c.V0 != 0)
		{
			c.A0 = c.S2;
			// Returns without the restore below, leaving the 96-byte frame in place for the
			// dispatched code.
			Dispatcher.Call(c, m, 2147574140u);
			return;
		}
		c.A0 = c.S2;
		c.A0 = c.S0;
		c.RA = 2147574196u;
		MediEvil_game.func_8002BA9C(c, m);
		c.A0 = 45280u;
		c.A1 = 49152u;
		c.A2 = 0u;
		c.RA = 2147574212u;
		MediEvil_game.func_8004E730(c, m);
		c.A0 = 88u;
		c.A1 = 1u;
		c.RA = 2147574224u;
		MediEvil_game.func_80048548(c, m);
		c.A0 = 8u;
		c.A1 = 0u;
		c.RA = 2147574236u;
		MediEvil_game.func_80023058(c, m);
		// Restores the saved registers and pops all 96 bytes, so SP must still be the caller's
		// frame base.
		c.RA = psMemory.ReadU32(c.SP + 92);
		c.S4 = psMemory.ReadU32(c.SP + 88);
		c.S3 = psMemory.ReadU32(c.SP + 84);
		c.S2 = psMemory.ReadU32(c.SP + 80);
		c.S1 = psMemory.ReadU32(c.SP + 76);
		c.S0 = psMemory.ReadU32(c.SP + 72);
		c.SP += 96u;
	}

	/// <summary>
	/// Calls func_800482FC(0) only when A0 is 1 and bit 512 of the flag word is clear; any other A0
	/// does nothing beyond the frame setup.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_800161FC(CpuContext c, IMemory m)
	{
		PSMemory psMemory = (PSMemory)m;
		c.SP -= 24u;
		c.V0 = 1u;
		if (c.A0 != c.V0)
		{
			psMemory.WriteU32(c.SP + 16, c.RA);
		}
		else
		{
			psMemory.WriteU32(c.SP + 16, c.RA);
			// Pointer chain: the word at 528482304 + 164 gives an object, its offset 12 gives a
			// record, and offset 40 of that record is the flag word. func_8001628C reads the same
			// word and func_800162E0_sv writes it.
			c.V0 = 528482304u;
			c.V0 = psMemory.ReadU32(c.V0 + 164u);
			c.V0 = psMemory.ReadU32(c.V0 + 12u);
			c.V0 = psMemory.ReadU32(c.V0 + 40u);
			c.V0 &= 512u;
			if (c.V0 == 0)
			{
				c.A0 = 0u;
				c.RA = 2147574332u;
				MediEvil_game.func_800482FC(c, m);
			}
		}
		c.RA = psMemory.ReadU32(c.SP + 16);
		c.SP += 24u;
	}

	/// <summary>
	/// Calls func_8003C74C for the object at offset 1328 of the structure whose pointer sits at
	/// 2148466688 - 9412. A1 = A3 = 0, A2 = 4294946816 (−20480 as a signed word), and 1 goes in
	/// both stack slots SP + 16 and SP + 20.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8001624C(CpuContext c, IMemory m)
	{
		PSMemory psMemory = (PSMemory)m;
		c.SP -= 32u;
		c.V0 = 2148466688u;
		c.A1 = 0u;
		c.A2 = 4294946816u;
		c.V0 = psMemory.ReadU32(c.V0 - 9412);
		c.A3 = c.A1;
		psMemory.WriteU32(c.SP + 24, c.RA);
		c.A0 = psMemory.ReadU32(c.V0 + 1328);
		c.V0 = 1u;
		psMemory.WriteU32(c.SP + 16, c.V0);
		psMemory.WriteU32(c.SP + 20, c.V0);
		c.RA = 2147574396u;
		MediEvil_game.func_8003C74C(c, m);
		c.RA = psMemory.ReadU32(c.SP + 24);
		c.SP += 32u;
	}

	/// <summary>
	/// After func_80047FC8, calls func_80046D74 with A1 = 1. A0 depends on bit 1024 of the flag
	/// word: 1 when the bit is clear, 4 when it is set.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8001628C(CpuContext c, IMemory m)
	{
		PSMemory psMemory = (PSMemory)m;
		c.SP -= 24u;
		psMemory.WriteU32(c.SP + 16, c.RA);
		c.RA = 2147574428u;
		MediEvil_game.func_80047FC8(c, m);
		c.V0 = 528482304u;
		c.V0 = psMemory.ReadU32(c.V0 + 164u);
		c.V0 = psMemory.ReadU32(c.V0 + 12u);
		c.V0 = psMemory.ReadU32(c.V0 + 40u);
		c.V0 &= 1024u;
		if (c.V0 == 0)
		{
			c.A0 = 1u;
		}
		else
		{
			c.A0 = 1u;
			c.A0 = 4u;
		}
		c.A1 = 1u;
		c.RA = 2147574480u;
		MediEvil_game.func_80046D74(c, m);
		c.RA = psMemory.ReadU32(c.SP + 16);
		c.SP += 24u;
	}

	/// <summary>
	/// Branches on the signed byte at offset 92 of the object at [528482304 + 164]. Value 2 sets
	/// bit 1024 in the flag word and calls func_80048548(135, 1). Value 3 builds a halfword triple
	/// on the stack, dispatches with the object's offset-144 word as A0, then calls
	/// func_80048548(88, 1). Any other value only sets up and pops the frame.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_800162E0_sv(CpuContext c, IMemory m)
	{
		PSMemory psMemory = (PSMemory)m;
		c.SP -= 32u;
		c.V0 = 528482304u;
		c.A2 = psMemory.ReadU32(c.V0 + 164u);
		c.V0 = 2u;
		psMemory.WriteU32(c.SP + 24, c.RA);
		c.V1 = (uint)(sbyte)psMemory.ReadU8(c.A2 + 92u);
		c.A0 = psMemory.ReadU32(c.A2 + 144u);
		if (c.V1 == c.V0)
		{
			c.V0 = 3u;
		}
		else
		{
			c.V0 = 3u;
			if (c.V1 == c.V0)
			{
				// 4294967236 is −60; its low 16 bits become the middle halfword at SP + 18.
				c.V0 = 4294967236u;
				goto L0;
			}
			c.V0 = 4294967236u;
			goto L2;
		}
		c.V1 = psMemory.ReadU32(c.A2 + 12u);
		c.A0 = 135u;
		c.V0 = psMemory.ReadU32(c.V1 + 40);
		c.A1 = 1u;
		c.V0 |= 1024u;
		psMemory.WriteU32(c.V1 + 40, c.V0);
		goto L1;
		L0:
		c.A1 = 45522u;
		c.V1 = (uint)(short)psMemory.ReadU16(c.A2 + 20u);
		c.A3 = c.SP + 16;
		psMemory.WriteU16(c.SP + 18, (ushort)c.V0);
		// Scales by 15/4096 with a shift and subtract: V1 * 16 − V1 = 15 * V1, then an arithmetic
		// shift right by 12. Example: 4096 gives 61440 >> 12 = 15, and −4096 gives −15 because the
		// shift keeps the sign.
		c.V0 = c.V1 << 4;
		c.V0 -= c.V1;
		c.V0 = (uint)((int)c.V0 >> 12);
		psMemory.WriteU16(c.SP + 16, (ushort)c.V0);
		c.V1 = (uint)(short)psMemory.ReadU16(c.A2 + 32u);
		// A2 now points 36 bytes into the object and is passed as the third argument; A3 points at
		// the triple at SP + 16, 18 and 20.
		c.A2 += 36u;
		c.V0 = c.V1 << 4;
		c.V0 -= c.V1;
		c.V0 = (uint)((int)c.V0 >> 12);
		psMemory.WriteU16(c.SP + 20, (ushort)c.V0);
		c.RA = 2147574636u;
		Dispatcher.Call(c, m, 2147574792u);
		c.A0 = 88u;
		c.A1 = 1u;
		L1:
		c.RA = 2147574652u;
		MediEvil_game.func_80048548(c, m);
		L2:
		c.RA = psMemory.ReadU32(c.SP + 24);
		c.SP += 32u;
	}

	/// <summary>
	/// Acts only when the signed halfword at 2148466688 - 9220 equals 31. It first resets that
	/// halfword to 0xFFFF so later calls skip, then calls func_80064148 with A0 = 2147582368 and A1
	/// = 0. It returns 0 in V0 either way.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8001638C_sv(CpuContext c, IMemory m)
	{
		PSMemory psMemory = (PSMemory)m;
		c.SP -= 24u;
		c.A0 = 2148466688u;
		c.V1 = (uint)(short)psMemory.ReadU16(c.A0 - 9220);
		c.V0 = 31u;
		if (c.V1 != c.V0)
		{
			psMemory.WriteU32(c.SP + 16, c.RA);
		}
		else
		{
			psMemory.WriteU32(c.SP + 16, c.RA);
			c.V0 = uint.MaxValue;
			psMemory.WriteU16(c.A0 - 9220, (ushort)c.V0);
			c.A0 = 2147614720u;
			c.A0 -= 32352u;
			c.A1 = 0u;
			c.RA = 2147574716u;
			MediEvil_game.func_80064148(c, m);
		}
		c.RA = psMemory.ReadU32(c.SP + 16);
		c.V0 = 0u;
		c.SP += 24u;
	}

	/// <summary>
	/// Steps the record at offset 144 of the object at [528482304 + 164] through func_800164D0. A
	/// zero result triggers func_80046D74(4, 1); V0 is 0 on return regardless.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_800163CC(CpuContext c, IMemory m)
	{
		PSMemory psMemory = (PSMemory)m;
		c.V0 = 528482304u;
		c.V0 = psMemory.ReadU32(c.V0 + 164u);
		c.SP -= 24u;
		psMemory.WriteU32(c.SP + 16, c.RA);
		c.A0 = psMemory.ReadU32(c.V0 + 144u);
		c.RA = 2147574760u;
		func_800164D0(c, m);
		if (c.V0 != 0)
		{
			c.A0 = 4u;
		}
		else
		{
			c.A0 = 4u;
			c.A1 = 1u;
			c.RA = 2147574776u;
			MediEvil_game.func_80046D74(c, m);
		}
		c.RA = psMemory.ReadU32(c.SP + 16);
		c.V0 = 0u;
		c.SP += 24u;
	}

	/// <summary>
	/// Fills the record at A0 as follows. Offset 0 gets the pointer func_80049B64 returns for the
	/// id, and offsets 4, 8 and 12 get the three words at A2 shifted left by 16. Offsets 20, 24 and
	/// 28 get the signed halfwords at A3 shifted left by 16, and offset 16 is left untouched.
	/// Example: word 3 becomes 196608, and halfword −2 becomes 0xFFFE0000.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80016408_sv(CpuContext c, IMemory m)
	{
		PSMemory psMemory = (PSMemory)m;
		c.SP -= 40u;
		psMemory.WriteU32(c.SP + 16, c.S0);
		c.S0 = c.A0;
		psMemory.WriteU32(c.SP + 24, c.S2);
		// Only the low 16 bits of A1 are kept as the id, and the same id goes to both calls.
		c.S2 = c.A1 & 0xFFFF;
		c.A0 = c.S2;
		c.A1 = 0u;
		psMemory.WriteU32(c.SP + 20, c.S1);
		c.S1 = c.A2;
		psMemory.WriteU32(c.SP + 28, c.S3);
		psMemory.WriteU32(c.SP + 32, c.RA);
		c.S3 = c.A3;
		c.RA = 2147574844u;
		MediEvil_game.func_80049B64(c, m);
		c.A0 = c.S2;
		c.A1 = 1u;
		c.A2 = c.A1;
		c.A3 = 0u;
		psMemory.WriteU32(c.S0, c.V0);
		c.RA = 2147574868u;
		MediEvil_game.func_8003BDC8(c, m);
		c.V0 = psMemory.ReadU32(c.S1);
		c.V0 <<= 16;
		psMemory.WriteU32(c.S0 + 4, c.V0);
		c.V0 = psMemory.ReadU32(c.S1 + 4);
		c.V0 <<= 16;
		psMemory.WriteU32(c.S0 + 8, c.V0);
		c.V0 = psMemory.ReadU32(c.S1 + 8);
		c.V0 <<= 16;
		psMemory.WriteU32(c.S0 + 12, c.V0);
		c.V0 = (uint)(short)psMemory.ReadU16(c.S3);
		c.V0 <<= 16;
		psMemory.WriteU32(c.S0 + 20, c.V0);
		c.V0 = (uint)(short)psMemory.ReadU16(c.S3 + 2);
		c.V0 <<= 16;
		psMemory.WriteU32(c.S0 + 24, c.V0);
		c.V0 = (uint)(short)psMemory.ReadU16(c.S3 + 4);
		c.V0 <<= 16;
		psMemory.WriteU32(c.S0 + 28, c.V0);
		c.RA = psMemory.ReadU32(c.SP + 32);
		c.S3 = psMemory.ReadU32(c.SP + 28);
		c.S2 = psMemory.ReadU32(c.SP + 24);
		c.S1 = psMemory.ReadU32(c.SP + 20);
		c.S0 = psMemory.ReadU32(c.SP + 16);
		c.SP += 40u;
	}

	/// <summary>
	/// Steps the record at A0 once and returns V0. The result is 0 if the signed byte at offset 54
	/// of the object at [A0] is negative, in which case nothing changes. It is also 0 when the
	/// clamp below fires, and 1 otherwise. Offsets 20, 24 and 28 are added into 4, 8 and 12, then
	/// offset 24 is raised. The signed halfwords at 6, 10 and 14 travel as stack words.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_800164D0(CpuContext c, IMemory m)
	{
		PSMemory psMemory = (PSMemory)m;
		c.SP -= 48u;
		psMemory.WriteU32(c.SP + 36, c.S1);
		c.S1 = c.A0;
		psMemory.WriteU32(c.SP + 44, c.RA);
		psMemory.WriteU32(c.SP + 40, c.S2);
		psMemory.WriteU32(c.SP + 32, c.S0);
		c.V0 = psMemory.ReadU32(c.S1);
		c.V0 = (uint)(sbyte)psMemory.ReadU8(c.V0 + 54u);
		if ((int)c.V0 >= 0)
		{
			c.S2 = 1u;
		}
		else
		{
			c.S2 = 1u;
			c.V0 = 0u;
			goto L1;
		}
		// A3 = 393216 | 32768 = 425984. This is added to offset 24 after its old value has gone
		// into offset 8.
		c.A3 = 393216u;
		c.A3 |= 32768;
		c.A0 = 0u;
		c.V0 = psMemory.ReadU32(c.S1 + 4);
		c.V1 = psMemory.ReadU32(c.S1 + 20);
		c.A1 = psMemory.ReadU32(c.S1 + 24);
		c.A2 = psMemory.ReadU32(c.S1 + 28);
		c.V0 += c.V1;
		psMemory.WriteU32(c.S1 + 4, c.V0);
		c.V0 = psMemory.ReadU32(c.S1 + 8);
		c.V1 = psMemory.ReadU32(c.S1 + 12);
		c.V0 += c.A1;
		c.V1 += c.A2;
		psMemory.WriteU32(c.S1 + 8, c.V0);
		c.V0 = c.A1;
		psMemory.WriteU32(c.S1 + 12, c.V1);
		c.V1 = (uint)(short)psMemory.ReadU16(c.S1 + 6);
		c.V0 += c.A3;
		psMemory.WriteU32(c.S1 + 24, c.V0);
		psMemory.WriteU32(c.SP + 16, c.V1);
		c.V0 = (uint)(short)psMemory.ReadU16(c.S1 + 10);
		c.A1 = c.SP + 16;
		psMemory.WriteU32(c.SP + 20, c.V0);
		c.V0 = (uint)(short)psMemory.ReadU16(c.S1 + 14);
		c.A2 = c.A0;
		psMemory.WriteU32(c.SP + 24, c.V0);
		c.RA = 2147575156u;
		// func_800361B4 receives A0 = A2 = 0 and the stack triple in A1; a zero result skips the
		// clamp.
		MediEvil_game.func_800361B4(c, m);
		c.A0 = c.V0;
		if (c.A0 != 0)
		{
			c.V0 = psMemory.ReadU32(c.S1);
			c.V1 = psMemory.ReadU32(c.V0 + 128u);
			c.V0 = psMemory.ReadU16(c.A0 + 16u);
			psMemory.WriteU16(c.V1 + 144u, (ushort)c.V0);
			c.V1 = (uint)(short)psMemory.ReadU16(c.A0 + 16u);
			c.V0 = psMemory.ReadU32(c.SP + 20);
			// The halfword at offset 16 of the result is first copied to offset 144 of the
			// object's +128 record. If the middle stack value is not below that halfword, it is
			// replaced by it and the return value drops to 0. Example: 50 against 40 becomes 40;
			// 30 against 40 stays.
			c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
			if (c.V0 == 0)
			{
				c.S2 = 0u;
				psMemory.WriteU32(c.SP + 20, c.V1);
			}
		}
		c.V0 = psMemory.ReadU32(c.S1);
		c.S0 = psMemory.ReadU32(c.V0 + 144u);
		c.V0 = psMemory.ReadU32(c.SP + 16);
		psMemory.WriteU32(c.S0, c.V0);
		c.V0 = psMemory.ReadU32(c.SP + 20);
		psMemory.WriteU32(c.S0 + 4, c.V0);
		c.V0 = psMemory.ReadU32(c.SP + 24);
		psMemory.WriteU32(c.S0 + 8, c.V0);
		c.A0 = psMemory.ReadU32(c.S1);
		c.RA = 2147575284u;
		MediEvil_game.func_80047F60(c, m);
		c.V0 = psMemory.ReadU16(c.S0 + 16u);
		c.V0 &= 2u;
		// If the bit with value 2 is set in the halfword at offset 16 of the object's +144 record,
		// A1 becomes the word at offset 40 of the object at [528482304 + 164] instead of the
		// middle stack value.
		if (c.V0 == 0)
		{
			c.V0 = 528482304u;
		}
		else
		{
			c.V0 = 528482304u;
			c.A0 = psMemory.ReadU32(c.SP + 16);
			c.V0 = psMemory.ReadU32(c.V0 + 164u);
			c.A2 = psMemory.ReadU32(c.SP + 24);
			c.A1 = psMemory.ReadU32(c.V0 + 40u);
			goto L0;
		}
		c.A0 = psMemory.ReadU32(c.SP + 16);
		c.A1 = psMemory.ReadU32(c.SP + 20);
		c.A2 = psMemory.ReadU32(c.SP + 24);
		L0:
		c.A3 = 1u;
		c.RA = 2147575348u;
		MediEvil_game.func_800485EC(c, m);
		c.RA = 2147575356u;
		MediEvil_game.func_80047F98(c, m);
		// The halfwords at stack offsets 16, 20 and 24 go to offsets 20, 22 and 24 of the object's
		// +12 record, with the object re-read from [A0] before each store.
		c.V0 = psMemory.ReadU32(c.S1);
		c.V1 = psMemory.ReadU32(c.V0 + 12u);
		c.V0 = psMemory.ReadU16(c.SP + 16);
		psMemory.WriteU16(c.V1 + 20u, (ushort)c.V0);
		c.V0 = psMemory.ReadU32(c.S1);
		c.V1 = psMemory.ReadU32(c.V0 + 12u);
		c.V0 = psMemory.ReadU16(c.SP + 20);
		psMemory.WriteU16(c.V1 + 22u, (ushort)c.V0);
		c.V0 = psMemory.ReadU32(c.S1);
		c.V1 = psMemory.ReadU16(c.SP + 24);
		c.A0 = psMemory.ReadU32(c.V0 + 12u);
		c.V0 = c.S2;
		psMemory.WriteU16(c.A0 + 24u, (ushort)c.V1);
		L1:
		c.RA = psMemory.ReadU32(c.SP + 44);
		c.S2 = psMemory.ReadU32(c.SP + 40);
		c.S1 = psMemory.ReadU32(c.SP + 36);
		c.S0 = psMemory.ReadU32(c.SP + 32);
		c.SP += 48u;
	}

	/// <summary>
	/// Writes one halfword at 2148401152 - 14906: 0 when A0 is nonzero, 45009 when A0 is zero.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80016698_sv(CpuContext c, IMemory m)
	{
		PSMemory psMemory = (PSMemory)m;
		if (c.A0 == 0)
		{
			c.V1 = 2148401152u;
		}
		else
		{
			c.V1 = 2148401152u;
			c.V0 = 2148401152u;
			psMemory.WriteU16(c.V0 - 14906, 0);
			return;
		}
		c.V0 = 45009u;
		psMemory.WriteU16(c.V1 - 14906, (ushort)c.V0);
	}

	/// <summary>
	/// Passes its A0 as the third argument of func_8004E730, with A0 = 1 and A1 = 49152.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_800166B8(CpuContext c, IMemory m)
	{
		PSMemory psMemory = (PSMemory)m;
		c.SP -= 24u;
		c.A2 = c.A0;
		c.A0 = 1u;
		psMemory.WriteU32(c.SP + 16, c.RA);
		c.A1 = 49152u;
		c.RA = 2147575504u;
		MediEvil_game.func_8004E730(c, m);
		c.RA = psMemory.ReadU32(c.SP + 16);
		c.SP += 24u;
	}

	/// <summary>
	/// Calls func_80066E28 with A0 = 88, A1–A3 = 0 and 0 at SP + 16, then calls func_8006D9BC with
	/// A0 = 4.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_800166E0(CpuContext c, IMemory m)
	{
		PSMemory psMemory = (PSMemory)m;
		c.SP -= 32u;
		c.A0 = 88u;
		c.A1 = 0u;
		c.A2 = c.A1;
		c.A3 = c.A1;
		psMemory.WriteU32(c.SP + 24, c.RA);
		psMemory.WriteU32(c.SP + 16, 0u);
		c.RA = 2147575552u;
		MediEvil_game.func_80066E28(c, m);
		c.A0 = 4u;
		c.RA = 2147575560u;
		MediEvil_game.func_8006D9BC(c, m);
		c.RA = psMemory.ReadU32(c.SP + 24);
		c.SP += 32u;
	}

	/// <summary>
	/// Calls func_8003BDC8(id, 1, 0, 1) for ids 45313 through 45316, four calls in all. After
	/// 45316, S0 becomes 45317, 45316 &lt; 45317 ends the loop, and A0 is left at 45317.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80016718(CpuContext c, IMemory m)
	{
		PSMemory psMemory = (PSMemory)m;
		c.SP -= 32u;
		psMemory.WriteU32(c.SP + 16, c.S0);
		c.S0 = 45313u;
		psMemory.WriteU32(c.SP + 20, c.S1);
		c.S1 = 45316u;
		psMemory.WriteU32(c.SP + 24, c.RA);
		c.A0 = c.S0;
		while (true)
		{
			// Interrupts are polled once per pass, before the call.
			Interrupts.Poll(c, m);
			c.A1 = 1u;
			c.A2 = 0u;
			c.A3 = c.A1;
			c.RA = 2147575620u;
			MediEvil_game.func_8003BDC8(c, m);
			c.S0++;
			c.V0 = (uint)((c.S1 < c.S0) ? 1 : 0);
			if (c.V0 != 0)
			{
				break;
			}
			c.A0 = c.S0;
		}
		c.A0 = c.S0;
		c.RA = psMemory.ReadU32(c.SP + 24);
		c.S1 = psMemory.ReadU32(c.SP + 20);
		c.S0 = psMemory.ReadU32(c.SP + 16);
		c.SP += 32u;
	}

	/// <summary>
	/// Runs only if neither bit 1048576 nor bit 2048 is set at offset 80 of the object at offset
	/// 1328 of [2148466688 - 9412]. It sets bits 2256 there, which include 2048, so later calls
	/// skip while that bit stays set. It also sets bit 65536 at offset 84, and passes two halfword
	/// triples to func_800B2B68: the object's offsets 20, 26 and 32, and offsets 4, 10 and 16 of
	/// the record at [2148466688 - 9192].
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80016768(CpuContext c, IMemory m)
	{
		PSMemory psMemory = (PSMemory)m;
		c.V0 = 2148466688u;
		c.A0 = psMemory.ReadU32(c.V0 - 9412);
		c.SP -= 40u;
		psMemory.WriteU32(c.SP + 36, c.RA);
		psMemory.WriteU32(c.SP + 32, c.S0);
		c.S0 = psMemory.ReadU32(c.A0 + 1328);
		c.V1 = 1048576u;
		c.V0 = psMemory.ReadU32(c.S0 + 80u);
		c.V1 |= 2048u;
		c.V0 &= c.V1;
		if (c.V0 != 0)
		{
			c.V1 = c.S0;
		}
		else
		{
			c.V1 = c.S0;
			c.V0 = psMemory.ReadU32(c.V1 + 80u);
			c.V0 |= 2256u;
			psMemory.WriteU32(c.V1 + 80, c.V0);
			c.A0 = psMemory.ReadU32(c.A0 + 1328);
			c.V0 = psMemory.ReadU32(c.A0 + 84u);
			c.V1 = 65536u;
			c.V0 |= c.V1;
			psMemory.WriteU32(c.A0 + 84, c.V0);
			c.V0 = psMemory.ReadU16(c.S0 + 20u);
			psMemory.WriteU16(c.SP + 16, (ushort)c.V0);
			c.V0 = psMemory.ReadU16(c.S0 + 26u);
			psMemory.WriteU16(c.SP + 18, (ushort)c.V0);
			c.V0 = 2148466688u;
			c.A0 = psMemory.ReadU16(c.S0 + 32u);
			c.V1 = psMemory.ReadU32(c.V0 - 9192);
			psMemory.WriteU16(c.SP + 20, (ushort)c.A0);
			c.V0 = psMemory.ReadU16(c.V1 + 4u);
			c.A1 = c.SP + 24;
			psMemory.WriteU16(c.SP + 24, (ushort)c.V0);
			c.V0 = psMemory.ReadU16(c.V1 + 10u);
			c.A0 = 2148466688u;
			psMemory.WriteU16(c.SP + 26, (ushort)c.V0);
			c.V1 = psMemory.ReadU16(c.V1 + 16u);
			c.V0 = 1u;
			psMemory.WriteU32(c.A0 - 9200, c.V0);
			c.A0 = c.SP + 16;
			psMemory.WriteU16(c.SP + 28, (ushort)c.V1);
			c.RA = 2147575832u;
			MediEvil_game.func_800B2B68(c, m);
			c.A0 = c.V0;
			// The result is read as a signed 16-bit value. Only 513 or more is added to the
			// halfword at offset 66 of the object's +128 record, which then wraps to 0–4095
			// through the mask. Example: 4000 + 600 = 4600, and 4600 & 4095 = 504.
			c.V0 = c.A0 << 16;
			c.V0 = (uint)((int)c.V0 >> 16);
			c.V0 = (uint)(((int)c.V0 < 513) ? 1 : 0);
			if (c.V0 == 0)
			{
				c.V1 = psMemory.ReadU32(c.S0 + 128u);
				c.V0 = psMemory.ReadU16(c.V1 + 66u);
				c.V0 += c.A0;
				psMemory.WriteU16(c.V1 + 66u, (ushort)c.V0);
				c.V1 = psMemory.ReadU32(c.S0 + 128u);
				c.V0 = psMemory.ReadU16(c.V1 + 66u);
				c.V0 &= 4095u;
				psMemory.WriteU16(c.V1 + 66u, (ushort)c.V0);
			}
		}
		c.RA = psMemory.ReadU32(c.SP + 36);
		c.S0 = psMemory.ReadU32(c.SP + 32);
		c.SP += 40u;
	}

	/// <summary>
	/// For ids 45313 through 45316, takes the pointer func_80049B64 returns (A1 = 0). It stores 30
	/// in that pointer's byte at offset 52 and clears the bits with values 2 and 16 in its word at
	/// offset 80, since 4294967277 is the complement of 18. S0–S3 carry the id, the limit, the mask
	/// and the byte across the calls.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80016870(CpuContext c, IMemory m)
	{
		PSMemory psMemory = (PSMemory)m;
		c.SP -= 40u;
		psMemory.WriteU32(c.SP + 16, c.S0);
		c.S0 = 45313u;
		psMemory.WriteU32(c.SP + 28, c.S3);
		c.S3 = 30u;
		psMemory.WriteU32(c.SP + 24, c.S2);
		c.S2 = 4294967277u;
		psMemory.WriteU32(c.SP + 20, c.S1);
		c.S1 = 45316u;
		psMemory.WriteU32(c.SP + 32, c.RA);
		c.A0 = c.S0;
		while (true)
		{
			Interrupts.Poll(c, m);
			c.A1 = 0u;
			c.RA = 2147575972u;
			MediEvil_game.func_80049B64(c, m);
			c.V1 = psMemory.ReadU32(c.V0 + 80u);
			c.S0++;
			psMemory.WriteU8(c.V0 + 52u, (byte)c.S3);
			c.V1 &= c.S2;
			psMemory.WriteU32(c.V0 + 80, c.V1);
			c.V0 = (uint)((c.S1 < c.S0) ? 1 : 0);
			if (c.V0 != 0)
			{
				break;
			}
			c.A0 = c.S0;
		}
		c.A0 = c.S0;
		c.RA = psMemory.ReadU32(c.SP + 32);
		c.S3 = psMemory.ReadU32(c.SP + 28);
		c.S2 = psMemory.ReadU32(c.SP + 24);
		c.S1 = psMemory.ReadU32(c.SP + 20);
		c.S0 = psMemory.ReadU32(c.SP + 16);
		c.SP += 40u;
	}
}
