/*
 * Updates one record on each call: the word at 0x1F800000+164 points to a second record (T0 or A0
 * below), and that record's word at +144 gives S1, the record this routine updates. Half-word
 * countdowns at S1+170, S1+228 and the word at S1+236 decide when extra calls are made. A six-pass
 * loop reads a shared table of 4096 pairs of signed 16-bit values at 0x800E11E0 and writes six
 * pairs of 3-value coordinate slots into S1. The routine then fills byte blocks and a half-word
 * block, and compares the separation between the second record and a third record against the
 * thresholds 321 and 640 to pick further updates. S0-S3 and RA are restored on exit, and V0 is
 * returned as 0.
 */
namespace Recompiled;

using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using System.Runtime.CompilerServices;

public static partial class MediEvil_zl
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8001A234(CpuContext c, IMemory m)
	{
		// The IMemory argument is cast straight to PSMemory, so passing any other implementation
		// throws InvalidCastException before anything is read or written.
		PSMemory a = (PSMemory)m;
		// Opens a 96-byte stack frame. SP+72..88 keep S0-S3 and RA for the epilogue, and SP+16..64
		// hold scratch words used further down.
		c.SP = c.SP - 96u;
		a.WriteU32(c.SP + 72u, c.S0);
		c.S0 = 0x1F800000u;
		c.V0 = a.ReadU32(c.S0 + 164u);
		a.WriteU32(c.SP + 88u, c.RA);
		a.WriteU32(c.SP + 84u, c.S3);
		a.WriteU32(c.SP + 80u, c.S2);
		a.WriteU32(c.SP + 76u, c.S1);
		// S1 stays fixed for the rest of the routine; every later offset such as +168, +170 or
		// +228 is relative to this record.
		c.S1 = a.ReadU32(c.V0 + 144u);
		c.V0 = a.ReadU16(c.S1 + 170u);
		// The counter at S1+170 is decremented on every call and wraps to 0xFFFF at zero. The
		// block below runs only when the counter was already 0 before the decrement. For example,
		// 1 becomes 0 with no action, and the next call takes the 0 to 0xFFFF path.
		c.V1 = c.V0 - 1;
		c.V0 = c.V0 & 0xFFFFu;
		if ((uint)(c.V0) != 0)
		{
			a.WriteU16(c.S1 + 170u, (ushort)((c.V1 & 0xFFFFu)));
		}
		else
		{
			a.WriteU16(c.S1 + 170u, (ushort)((c.V1 & 0xFFFFu)));
			// The four calls run in this order with fixed arguments: a pointer at 0x80020428, the
			// pair (49,1), the pair (20,1), and the word at S1+172.
			c.A0 = 0x80020000u;
			c.A0 = c.A0 + 0x428u;
			c.RA = 0x8001A280u;
			MediEvil_game.func_8004E820(c, m);
			c.A0 = 0x31u/*49*/;
			c.A1 = 0x1u/*1*/;
			c.RA = 0x8001A28Cu;
			MediEvil_game.func_80048548(c, m);
			c.A0 = 0x14u/*20*/;
			c.A1 = 0x1u/*1*/;
			c.RA = 0x8001A298u;
			MediEvil_game.func_80046D74(c, m);
			c.A0 = a.ReadU32(c.S1 + 172u);
			c.RA = 0x8001A2A4u;
			MediEvil_game.func_80027888(c, m);
			c.V0 = a.ReadU32(c.S1 + 56u);
			c.V1 = a.ReadU32(c.V0 + 32u);
			c.V0 = a.ReadU16(c.V1 + 28u);
			// Clears only bit 0 of the half-words at +28 and +132 of the record reached through
			// S1+56 and then +32. All other bits are written back unchanged.
			c.V0 = c.V0 & 0xFFFEu;
			a.WriteU16(c.V1 + 28u, (ushort)((c.V0 & 0xFFFFu)));
			c.V0 = a.ReadU32(c.S1 + 56u);
			c.V1 = a.ReadU32(c.V0 + 32u);
			c.V0 = a.ReadU16(c.V1 + 132u);
			c.V0 = c.V0 & 0xFFFEu;
			a.WriteU16(c.V1 + 132u, (ushort)((c.V0 & 0xFFFFu)));
		}
		// Sets up the loop. T3 counts the 6 passes, T1 and T2 walk two 6-entry half-word tables in
		// 2-byte steps, and A3 walks S1 in 8-byte steps, so each pass writes its own slot.
		c.T3 = 0u/*0*/;
		c.V0 = 0x800E0000u;
		c.T4 = c.V0 + 0x11E0u;
		c.T0 = a.ReadU32(c.S0 + 164u);
		c.A3 = c.S1;
		c.V0 = 0x80020000u;
		c.T2 = c.V0 + 0x384;
		c.V0 = 0x80020000u;
		c.T1 = c.V0 + 0x378;
		while (true)
		{
			// Interrupts are polled once per pass, before any memory is read.
			ZalriVel.Runtime.Interrupts.Poll(c, m);
			c.V1 = a.ReadU16(c.T1);
			// Bit 0x1000 of the T1 entry picks the formula. When the bit is clear, index = S1+168
			// plus the sign-extended entry. When it is set, index = the sign-extended entry minus
			// S1+168.
			c.V0 = c.V1 & 0x1000u;
			if ((uint)(c.V0) == 0)
			{
				c.V1 = c.V1 << 16;
				c.V0 = a.ReadU16(c.S1 + 168u);
				c.V1 = (uint)((int)c.V1 >> 16);
				c.V0 = c.V0 + c.V1;
			}
			else
			{
				c.V0 = c.V1 << 16;
				c.V1 = a.ReadU16(c.S1 + 168u);
				c.V0 = (uint)((int)c.V0 >> 16);
				c.V0 = c.V0 - c.V1;
			}
			// Masking to 0xFFF and multiplying by 4 keeps every lookup inside the 4096 four-byte
			// entries at T4. For example, index 4100 wraps to entry 4.
			c.V0 = c.V0 & 0xFFFu;
			c.V0 = c.V0 << 2;
			c.V0 = c.V0 + c.T4;
			c.V1 = (uint)(short)a.ReadU16(c.V0);
			c.A2 = (uint)(short)a.ReadU16(c.V0 + 2u);
			// The second lookup adds the T2 entry, the signed half at +66 of the record pointed to
			// by T0+128, and the first pair's first value shifted right by 4, then wraps with
			// 0xFFF the same way.
			c.V0 = a.ReadU32(c.T0 + 128u);
			c.A0 = (uint)(short)a.ReadU16(c.T2);
			c.V0 = (uint)(short)a.ReadU16(c.V0 + 66u);
			c.A0 = c.A0 + c.V0;
			c.V0 = (uint)((int)c.V1 >> 4);
			c.A0 = c.A0 + c.V0;
			c.A0 = c.A0 & 0xFFFu;
			c.A0 = c.A0 << 2;
			c.A0 = c.A0 + c.T4;
			c.V1 = (uint)(short)a.ReadU16(c.A0);
			// A1 = 3 times the first pair's second value. It feeds both vertical results: >>7
			// minus 640 for SP+28, and >>6 for SP+44.
			c.A1 = c.A2 << 1;
			c.V0 = c.V1 << 1;
			c.V0 = c.V0 + c.V1;
			c.V1 = a.ReadU32(c.T0 + 36u);
			// The far point is T0's words at +36 and +44 plus 3*value>>5. The near point at SP+40
			// and SP+48 uses >>4 instead, so its offset is twice as large; a value of 4096 gives
			// 384 versus 768.
			c.V0 = (uint)((int)c.V0 >> 5);
			c.V1 = c.V1 + c.V0;
			a.WriteU32(c.SP + 24u, c.V1);
			c.V1 = (uint)(short)a.ReadU16(c.A0 + 2u);
			c.A1 = c.A1 + c.A2;
			c.V0 = c.V1 << 1;
			c.V0 = c.V0 + c.V1;
			c.V1 = a.ReadU32(c.T0 + 44u);
			c.V0 = (uint)((int)c.V0 >> 5);
			c.V1 = c.V1 + c.V0;
			c.V0 = (uint)((int)c.A1 >> 7);
			a.WriteU32(c.SP + 32u, c.V1);
			c.V1 = a.ReadU32(c.T0 + 40u);
			// The far vertical value is T0+40 plus (3*p>>7)-640. For example, p=4096 gives 96-640
			// = -544 added to T0+40.
			c.V0 = c.V0 - 640u;
			c.V1 = c.V1 + c.V0;
			a.WriteU32(c.SP + 28u, c.V1);
			c.V1 = (uint)(short)a.ReadU16(c.A0);
			c.V0 = c.V1 << 1;
			c.V0 = c.V0 + c.V1;
			c.V1 = a.ReadU32(c.T0 + 36u);
			c.V0 = (uint)((int)c.V0 >> 4);
			c.V1 = c.V1 + c.V0;
			a.WriteU32(c.SP + 40u, c.V1);
			c.V1 = (uint)(short)a.ReadU16(c.A0 + 2u);
			c.V0 = c.V1 << 1;
			c.V0 = c.V0 + c.V1;
			c.V1 = a.ReadU32(c.T0 + 44u);
			c.V0 = (uint)((int)c.V0 >> 4);
			c.V1 = c.V1 + c.V0;
			a.WriteU32(c.SP + 48u, c.V1);
			c.V0 = a.ReadU32(c.T0 + 40u);
			c.A1 = (uint)((int)c.A1 >> 6);
			c.V0 = c.V0 + c.A1;
			a.WriteU32(c.SP + 44u, c.V0);
			c.V1 = a.ReadU32(c.T0 + 40u);
			// Clamps the near vertical value so it never exceeds T0+40. With T0+40 = 100 and a
			// computed 292, 100 is stored.
			c.V0 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
			if ((uint)(c.V0) != 0)
			{
				a.WriteU32(c.SP + 44u, c.V1);
			}
			// Only the first 16-bit half of each scratch word is copied. The far point goes to
			// A3+116..120 and the near point to A3+68..72, so six passes cover S1+116..164 and
			// S1+68..116.
			c.V0 = a.ReadU16(c.SP + 24u);
			a.WriteU16(c.A3 + 116u, (ushort)((c.V0 & 0xFFFFu)));
			c.V0 = a.ReadU16(c.SP + 28u);
			a.WriteU16(c.A3 + 118u, (ushort)((c.V0 & 0xFFFFu)));
			c.V0 = a.ReadU16(c.SP + 32u);
			a.WriteU16(c.A3 + 120u, (ushort)((c.V0 & 0xFFFFu)));
			c.V0 = a.ReadU16(c.SP + 40u);
			c.T2 = c.T2 + 2u;
			a.WriteU16(c.A3 + 68u, (ushort)((c.V0 & 0xFFFFu)));
			c.V0 = a.ReadU16(c.SP + 44u);
			c.T1 = c.T1 + 2u;
			a.WriteU16(c.A3 + 70u, (ushort)((c.V0 & 0xFFFFu)));
			c.V0 = a.ReadU16(c.SP + 48u);
			c.T3 = c.T3 + 1;
			a.WriteU16(c.A3 + 72u, (ushort)((c.V0 & 0xFFFFu)));
			// The loop exits after the sixth pass, when T3 reaches 6. A3 advances only when
			// another pass follows.
			c.V0 = (uint)(((int)c.T3 < 6) ? 1 : 0);
			if ((uint)(c.V0) == 0) break;
			c.A3 = c.A3 + 8u;
		}
		c.A3 = c.A3 + 8u;
		c.A1 = 0x19u/*25*/;
		c.S3 = 0x1F800000u;
		c.A0 = a.ReadU32(c.S3 + 164u);
		c.A2 = 0x0u/*0*/;
		c.RA = 0x8001A49Cu;
		// func_8003B394 is called with the second record, 25 and 0. Halves +20, +24 and +28 of the
		// record it returns are copied twice, to S1+176..180 and S1+184..188.
		MediEvil_game.func_8003B394(c, m);
		c.A0 = c.V0;
		c.V0 = a.ReadU16(c.A0 + 20u);
		a.WriteU16(c.S1 + 176u, (ushort)((c.V0 & 0xFFFFu)));
		c.V0 = a.ReadU16(c.A0 + 24u);
		a.WriteU16(c.S1 + 178u, (ushort)((c.V0 & 0xFFFFu)));
		c.V0 = a.ReadU16(c.A0 + 28u);
		a.WriteU16(c.S1 + 180u, (ushort)((c.V0 & 0xFFFFu)));
		c.V0 = a.ReadU16(c.A0 + 20u);
		a.WriteU16(c.S1 + 184u, (ushort)((c.V0 & 0xFFFFu)));
		c.V0 = a.ReadU16(c.A0 + 24u);
		a.WriteU16(c.S1 + 186u, (ushort)((c.V0 & 0xFFFFu)));
		c.V0 = a.ReadU16(c.A0 + 28u);
		c.A0 = a.ReadU32(c.S3 + 164u);
		a.WriteU16(c.S1 + 188u, (ushort)((c.V0 & 0xFFFFu)));
		// S1+192..196 and S1+200..204 form two points placed symmetrically about (half +36 +
		// short(+20)>>3, half +40 - 320, half +44 + short(+32)>>3). The first point subtracts
		// 5*short>>6 and the second adds it; short +16 = 64 gives an offset of 5.
		c.V0 = (uint)(short)a.ReadU16(c.A0 + 20u);
		c.V1 = a.ReadU16(c.A0 + 36u);
		c.A1 = (uint)(short)a.ReadU16(c.A0 + 16u);
		c.V0 = (uint)((int)c.V0 >> 3);
		c.V1 = c.V1 + c.V0;
		c.V0 = c.A1 << 2;
		c.V0 = c.V0 + c.A1;
		c.V0 = (uint)((int)c.V0 >> 6);
		c.V1 = c.V1 - c.V0;
		a.WriteU16(c.S1 + 192u, (ushort)((c.V1 & 0xFFFFu)));
		c.V0 = a.ReadU16(c.A0 + 40u);
		c.V0 = c.V0 - 320u;
		a.WriteU16(c.S1 + 194u, (ushort)((c.V0 & 0xFFFFu)));
		c.V0 = (uint)(short)a.ReadU16(c.A0 + 32u);
		c.V1 = a.ReadU16(c.A0 + 44u);
		c.A1 = (uint)(short)a.ReadU16(c.A0 + 28u);
		c.V0 = (uint)((int)c.V0 >> 3);
		c.V1 = c.V1 + c.V0;
		c.V0 = c.A1 << 2;
		c.V0 = c.V0 + c.A1;
		c.V0 = (uint)((int)c.V0 >> 6);
		c.V1 = c.V1 - c.V0;
		a.WriteU16(c.S1 + 196u, (ushort)((c.V1 & 0xFFFFu)));
		c.V0 = (uint)(short)a.ReadU16(c.A0 + 20u);
		c.V1 = a.ReadU16(c.A0 + 36u);
		c.A1 = (uint)(short)a.ReadU16(c.A0 + 16u);
		c.V0 = (uint)((int)c.V0 >> 3);
		c.V1 = c.V1 + c.V0;
		c.V0 = c.A1 << 2;
		c.V0 = c.V0 + c.A1;
		c.V0 = (uint)((int)c.V0 >> 6);
		c.V1 = c.V1 + c.V0;
		a.WriteU16(c.S1 + 200u, (ushort)((c.V1 & 0xFFFFu)));
		c.V0 = a.ReadU16(c.A0 + 40u);
		c.V0 = c.V0 - 320u;
		a.WriteU16(c.S1 + 202u, (ushort)((c.V0 & 0xFFFFu)));
		c.V0 = (uint)(short)a.ReadU16(c.A0 + 32u);
		c.V1 = a.ReadU16(c.A0 + 44u);
		c.A0 = (uint)(short)a.ReadU16(c.A0 + 28u);
		c.V0 = (uint)((int)c.V0 >> 3);
		c.V1 = c.V1 + c.V0;
		c.V0 = c.A0 << 2;
		c.V0 = c.V0 + c.A0;
		c.V0 = (uint)((int)c.V0 >> 6);
		c.V1 = c.V1 + c.V0;
		a.WriteU16(c.S1 + 204u, (ushort)((c.V1 & 0xFFFFu)));
		c.RA = 0x8001A5ACu;
		MediEvil_game.func_800A43B8(c, m);
		// Each byte comes from a fresh return of func_800A43B8. v|0xC0 lands in 192..255,
		// (v&0x3F)+16 in 16..79, and (v&0x3F)-128 in 128..191 after truncation. Every fourth byte
		// is the fixed 46 held in S0.
		c.V1 = a.ReadU32(c.S1 + 52u);
		c.V1 = a.ReadU32(c.V1 + 8u);
		c.V0 = c.V0 | 0xC0u;
		a.WriteU8(c.V1 + 0u, (byte)((c.V0 & 0xFFu)));
		c.RA = 0x8001A5C4u;
		MediEvil_game.func_800A43B8(c, m);
		c.V1 = a.ReadU32(c.S1 + 52u);
		c.V0 = c.V0 & 0x3Fu;
		c.V1 = a.ReadU32(c.V1 + 8u);
		c.V0 = c.V0 - 128;
		a.WriteU8(c.V1 + 1u, (byte)((c.V0 & 0xFFu)));
		c.RA = 0x8001A5DCu;
		MediEvil_game.func_800A43B8(c, m);
		c.V1 = a.ReadU32(c.S1 + 52u);
		c.V0 = c.V0 & 0x3Fu;
		c.V1 = a.ReadU32(c.V1 + 8u);
		c.V0 = c.V0 + 16;
		a.WriteU8(c.V1 + 2u, (byte)((c.V0 & 0xFFu)));
		c.V0 = a.ReadU32(c.S1 + 52u);
		c.V0 = a.ReadU32(c.V0 + 8u);
		c.S0 = 46u/*46*/;
		a.WriteU8(c.V0 + 3u, (byte)((c.S0 & 0xFFu)));
		c.RA = 0x8001A608u;
		MediEvil_game.func_800A43B8(c, m);
		c.V1 = a.ReadU32(c.S1 + 52u);
		c.V1 = a.ReadU32(c.V1 + 8u);
		c.V0 = c.V0 | 0xC0u;
		a.WriteU8(c.V1 + 4u, (byte)((c.V0 & 0xFFu)));
		c.RA = 0x8001A620u;
		MediEvil_game.func_800A43B8(c, m);
		c.V1 = a.ReadU32(c.S1 + 52u);
		c.V0 = c.V0 & 0x3Fu;
		c.V1 = a.ReadU32(c.V1 + 8u);
		c.V0 = c.V0 + 16;
		a.WriteU8(c.V1 + 5u, (byte)((c.V0 & 0xFFu)));
		c.RA = 0x8001A638u;
		MediEvil_game.func_800A43B8(c, m);
		c.V1 = a.ReadU32(c.S1 + 52u);
		c.V0 = c.V0 & 0x3Fu;
		c.V1 = a.ReadU32(c.V1 + 8u);
		c.V0 = c.V0 + 16;
		a.WriteU8(c.V1 + 6u, (byte)((c.V0 & 0xFFu)));
		c.V0 = a.ReadU32(c.S1 + 52u);
		c.V0 = a.ReadU32(c.V0 + 8u);
		a.WriteU8(c.V0 + 7u, (byte)((c.S0 & 0xFFu)));
		c.RA = 0x8001A660u;
		MediEvil_game.func_800A43B8(c, m);
		// The second block, through S1+56 and then +8, takes 12 bytes in three groups of four that
		// use the same rules. The +48 case gives 48..111.
		c.V1 = a.ReadU32(c.S1 + 56u);
		c.V1 = a.ReadU32(c.V1 + 8u);
		c.V0 = c.V0 | 0xC0u;
		a.WriteU8(c.V1 + 0u, (byte)((c.V0 & 0xFFu)));
		c.RA = 0x8001A678u;
		MediEvil_game.func_800A43B8(c, m);
		c.V1 = a.ReadU32(c.S1 + 56u);
		c.V1 = a.ReadU32(c.V1 + 8u);
		c.V0 = c.V0 | 0xC0u;
		a.WriteU8(c.V1 + 1u, (byte)((c.V0 & 0xFFu)));
		c.RA = 0x8001A690u;
		MediEvil_game.func_800A43B8(c, m);
		c.V1 = a.ReadU32(c.S1 + 56u);
		c.V1 = a.ReadU32(c.V1 + 8u);
		c.V0 = c.V0 | 0xC0u;
		a.WriteU8(c.V1 + 2u, (byte)((c.V0 & 0xFFu)));
		c.V0 = a.ReadU32(c.S1 + 56u);
		c.V0 = a.ReadU32(c.V0 + 8u);
		a.WriteU8(c.V0 + 3u, (byte)((c.S0 & 0xFFu)));
		c.RA = 0x8001A6B8u;
		MediEvil_game.func_800A43B8(c, m);
		c.V1 = a.ReadU32(c.S1 + 56u);
		c.V0 = c.V0 & 0x3Fu;
		c.V1 = a.ReadU32(c.V1 + 8u);
		c.V0 = c.V0 + 48;
		a.WriteU8(c.V1 + 4u, (byte)((c.V0 & 0xFFu)));
		c.RA = 0x8001A6D0u;
		MediEvil_game.func_800A43B8(c, m);
		c.V1 = a.ReadU32(c.S1 + 56u);
		c.V0 = c.V0 & 0x3Fu;
		c.V1 = a.ReadU32(c.V1 + 8u);
		c.V0 = c.V0 - 128;
		a.WriteU8(c.V1 + 5u, (byte)((c.V0 & 0xFFu)));
		c.RA = 0x8001A6E8u;
		MediEvil_game.func_800A43B8(c, m);
		c.V1 = a.ReadU32(c.S1 + 56u);
		c.V1 = a.ReadU32(c.V1 + 8u);
		c.V0 = c.V0 | 0xC0u;
		a.WriteU8(c.V1 + 6u, (byte)((c.V0 & 0xFFu)));
		c.V0 = a.ReadU32(c.S1 + 56u);
		c.V0 = a.ReadU32(c.V0 + 8u);
		a.WriteU8(c.V0 + 7u, (byte)((c.S0 & 0xFFu)));
		c.RA = 0x8001A710u;
		MediEvil_game.func_800A43B8(c, m);
		c.V1 = a.ReadU32(c.S1 + 56u);
		c.V0 = c.V0 & 0x3Fu;
		c.V1 = a.ReadU32(c.V1 + 8u);
		c.V0 = c.V0 + 16;
		a.WriteU8(c.V1 + 8u, (byte)((c.V0 & 0xFFu)));
		c.RA = 0x8001A728u;
		MediEvil_game.func_800A43B8(c, m);
		c.V1 = a.ReadU32(c.S1 + 56u);
		c.V0 = c.V0 & 0x3Fu;
		c.V1 = a.ReadU32(c.V1 + 8u);
		c.V0 = c.V0 + 16;
		a.WriteU8(c.V1 + 9u, (byte)((c.V0 & 0xFFu)));
		c.RA = 0x8001A740u;
		MediEvil_game.func_800A43B8(c, m);
		c.V1 = a.ReadU32(c.S1 + 56u);
		c.V0 = c.V0 & 0x3Fu;
		c.V1 = a.ReadU32(c.V1 + 8u);
		c.V0 = c.V0 - 128;
		a.WriteU8(c.V1 + 10u, (byte)((c.V0 & 0xFFu)));
		c.V0 = a.ReadU32(c.S1 + 56u);
		c.A1 = 0x800E0000u;
		c.V0 = a.ReadU32(c.V0 + 8u);
		c.A1 = c.A1 + 0x11E0u;
		a.WriteU8(c.V0 + 11u, (byte)((c.S0 & 0xFFu)));
		// The counter at S1+170 picks every 64th table entry: offset (counter&0x3F)<<8. The first
		// half-word, sign-extended and shifted right by 7, plus 40, is written to three bytes at
		// 0x800203C4+30..32. A value of 4096 gives 72 and -4096 gives 8.
		c.V0 = a.ReadU16(c.S1 + 170u);
		c.V1 = 0x80020000u;
		c.V0 = c.V0 << 8;
		c.V0 = c.V0 & 0x3F00u;
		c.V0 = c.V0 + c.A1;
		c.V0 = a.ReadU16(c.V0);
		c.V1 = c.V1 + 0x3C4;
		c.V0 = c.V0 << 16;
		c.V0 = (uint)((int)c.V0 >> 23);
		c.V0 = c.V0 + 0x28u/*40*/;
		a.WriteU8(c.V1 + 30u, (byte)((c.V0 & 0xFFu)));
		c.V0 = a.ReadU16(c.S1 + 170u);
		c.V0 = c.V0 << 8;
		c.V0 = c.V0 & 0x3F00u;
		c.V0 = c.V0 + c.A1;
		c.V0 = a.ReadU16(c.V0);
		c.V0 = c.V0 << 16;
		c.V0 = (uint)((int)c.V0 >> 23);
		c.V0 = c.V0 + 0x28u/*40*/;
		a.WriteU8(c.V1 + 31u, (byte)((c.V0 & 0xFFu)));
		c.V0 = a.ReadU16(c.S1 + 170u);
		c.V0 = c.V0 << 8;
		c.V0 = c.V0 & 0x3F00u;
		c.V0 = c.V0 + c.A1;
		c.V0 = a.ReadU16(c.V0);
		c.V0 = c.V0 << 16;
		c.V0 = (uint)((int)c.V0 >> 23);
		c.V0 = c.V0 + 0x28u/*40*/;
		a.WriteU8(c.V1 + 32u, (byte)((c.V0 & 0xFFu)));
		c.V1 = a.ReadU32(c.S1 + 44u);
		// The half at +10 of the S1+44 record is set to 2. Three 8-byte groups at its +12 pointer
		// then start with half S1+48 plus the same table value >>6, with zeros after the first two
		// groups. For example, 4096 adds 64.
		c.V0 = 0x2u/*2*/;
		a.WriteU16(c.V1 + 10u, (ushort)((c.V0 & 0xFFFFu)));
		c.V0 = a.ReadU16(c.S1 + 170u);
		c.A0 = a.ReadU32(c.S1 + 44u);
		c.V0 = c.V0 << 8;
		c.V0 = c.V0 & 0x3F00u;
		c.V0 = c.V0 + c.A1;
		c.V1 = a.ReadU16(c.V0);
		c.V0 = a.ReadU16(c.S1 + 48u);
		c.A0 = a.ReadU32(c.A0 + 12u);
		c.V1 = c.V1 << 16;
		c.V1 = (uint)((int)c.V1 >> 22);
		c.V0 = c.V0 + c.V1;
		a.WriteU16(c.A0 + 0u, (ushort)((c.V0 & 0xFFFFu)));
		c.V0 = a.ReadU32(c.S1 + 44u);
		c.V0 = a.ReadU32(c.V0 + 12u);
		a.WriteU16(c.V0 + 2u, (ushort)((0 & 0xFFFFu)));
		c.V0 = a.ReadU32(c.S1 + 44u);
		c.V0 = a.ReadU32(c.V0 + 12u);
		a.WriteU16(c.V0 + 4u, (ushort)((0 & 0xFFFFu)));
		c.V0 = a.ReadU32(c.S1 + 44u);
		c.V0 = a.ReadU32(c.V0 + 12u);
		a.WriteU16(c.V0 + 6u, (ushort)((0 & 0xFFFFu)));
		c.V0 = a.ReadU16(c.S1 + 170u);
		c.A0 = a.ReadU32(c.S1 + 44u);
		c.V0 = c.V0 << 8;
		c.V0 = c.V0 & 0x3F00u;
		c.V0 = c.V0 + c.A1;
		c.V1 = a.ReadU16(c.V0);
		c.V0 = a.ReadU16(c.S1 + 48u);
		c.A0 = a.ReadU32(c.A0 + 12u);
		c.V1 = c.V1 << 16;
		c.V1 = (uint)((int)c.V1 >> 22);
		c.V0 = c.V0 + c.V1;
		a.WriteU16(c.A0 + 8u, (ushort)((c.V0 & 0xFFFFu)));
		c.V0 = a.ReadU32(c.S1 + 44u);
		c.V0 = a.ReadU32(c.V0 + 12u);
		a.WriteU16(c.V0 + 10u, (ushort)((0 & 0xFFFFu)));
		c.V0 = a.ReadU32(c.S1 + 44u);
		c.V0 = a.ReadU32(c.V0 + 12u);
		c.A3 = 0u/*0*/;
		a.WriteU16(c.V0 + 12u, (ushort)((0 & 0xFFFFu)));
		c.V0 = a.ReadU32(c.S1 + 44u);
		c.T0 = a.ReadU32(c.S3 + 164u);
		c.V0 = a.ReadU32(c.V0 + 12u);
		c.S2 = 0x800F0000u;
		a.WriteU16(c.V0 + 14u, (ushort)((0 & 0xFFFFu)));
		c.V0 = a.ReadU16(c.S1 + 170u);
		c.A0 = c.T0 + 36u;
		c.V0 = c.V0 << 8;
		c.V0 = c.V0 & 0x3F00u;
		c.V0 = c.V0 + c.A1;
		c.V1 = a.ReadU16(c.V0);
		c.V0 = a.ReadU32(c.S1 + 44u);
		// The word at 0x800F0000-0x24C4, then +1328, is the third record used from here on.
		// func_8003B088 receives the second record's +36, the third record's +36, and +8 of the
		// second record's +128 pointer.
		c.A1 = a.ReadU32(c.S2 - 0x24C4u);
		c.V1 = c.V1 << 16;
		c.A2 = a.ReadU32(c.V0 + 12u);
		c.V0 = a.ReadU16(c.S1 + 48u);
		c.V1 = (uint)((int)c.V1 >> 22);
		c.V0 = c.V0 + c.V1;
		a.WriteU16(c.A2 + 16u, (ushort)((c.V0 & 0xFFFFu)));
		c.A1 = a.ReadU32(c.A1 + 1328u);
		c.A2 = a.ReadU32(c.T0 + 128u);
		c.A1 = c.A1 + 36u;
		c.A2 = c.A2 + 8u;
		c.RA = 0x8001A91Cu;
		MediEvil_game.func_8003B088(c, m);
		c.A1 = a.ReadU32(c.S3 + 164u);
		c.V1 = a.ReadU32(c.A1 + 128u);
		c.V0 = a.ReadU32(c.V1 + 0u);
		c.A0 = a.ReadU32(c.S2 - 0x24C4u);
		// Sets bit 0x200 in the first word of the record at second+128 without touching its other
		// bits.
		c.V0 = c.V0 | 0x200u;
		a.WriteU32(c.V1 + 0u, c.V0);
		c.V0 = a.ReadU32(c.A0 + 1328u);
		c.V1 = a.ReadU32(c.A1 + 36u);
		c.V0 = a.ReadU32(c.V0 + 36u);
		// The per-axis differences, third minus second at +36, +40 and +44, are kept at SP+56..64.
		// Only the low 32 bits of each square are summed, so an axis gap above 46340 wraps.
		c.V0 = c.V0 - c.V1;
		{ var r = (long)((int)c.V0 * (long)(int)c.V0); c.LO = (uint)(r); c.HI = (uint)(r >> 32); }
		a.WriteU32(c.SP + 56u, c.V0);
		c.V0 = a.ReadU32(c.A0 + 1328u);
		c.V1 = a.ReadU32(c.A1 + 40u);
		c.V0 = a.ReadU32(c.V0 + 40u);
		c.A3 = c.LO;
		c.V0 = c.V0 - c.V1;
		{ var r = (long)((int)c.V0 * (long)(int)c.V0); c.LO = (uint)(r); c.HI = (uint)(r >> 32); }
		a.WriteU32(c.SP + 60u, c.V0);
		c.V0 = a.ReadU32(c.A0 + 1328u);
		c.V1 = a.ReadU32(c.A1 + 44u);
		c.V0 = a.ReadU32(c.V0 + 44u);
		c.A2 = c.LO;
		c.V0 = c.V0 - c.V1;
		{ var r = (long)((int)c.V0 * (long)(int)c.V0); c.LO = (uint)(r); c.HI = (uint)(r >> 32); }
		a.WriteU32(c.SP + 64u, c.V0);
		c.A0 = c.A3 + c.A2;
		c.V1 = c.LO;
		c.A0 = c.A0 + c.V1;
		c.RA = 0x8001A9A8u;
		// The sum of squares goes to func_8009B1AC. Its result, kept in S0, is compared with 321
		// and 640 below.
		MediEvil_game.func_8009B1AC(c, m);
		c.S0 = c.V0;
		c.V0 = (uint)(((int)c.S0 < 321) ? 1 : 0);
		// Results of 320 or less skip the block below. A result from 321 to 639 runs both the
		// block and the later below-640 block.
		if ((uint)(c.V0) != 0)
		{
			c.V0 = (uint)(((int)c.S0 < 640) ? 1 : 0);
		}
		else
		{
			c.V0 = (uint)(((int)c.S0 < 640) ? 1 : 0);
			c.A0 = c.SP + 56u;
			c.A1 = c.A0;
			c.RA = 0x8001A9C4u;
			// func_800A4B9C gets SP+56 as both input and output, so it transforms the difference
			// vector in place.
			MediEvil_game.func_800A4B9C(c, m);
			c.V0 = a.ReadU32(c.SP + 56u);
			c.V1 = a.ReadU32(c.S3 + 164u);
			// The vertical component is forced to 0. x and z become 20*v>>12 (4096 gives 20),
			// offset by the second record's +36 and +44, with y taken from its +40.
			a.WriteU32(c.SP + 60u, 0u/*0*/);
			c.A0 = c.V0 << 2;
			c.A0 = c.A0 + c.V0;
			c.A0 = c.A0 << 2;
			c.V0 = a.ReadU32(c.SP + 64u);
			c.A0 = (uint)((int)c.A0 >> 12);
			a.WriteU32(c.SP + 56u, c.A0);
			c.A2 = c.V0 << 2;
			c.A2 = c.A2 + c.V0;
			c.A2 = c.A2 << 2;
			c.A2 = (uint)((int)c.A2 >> 12);
			a.WriteU32(c.SP + 64u, c.A2);
			c.V0 = a.ReadU32(c.V1 + 36u);
			c.A0 = c.A0 + c.V0;
			a.WriteU32(c.SP + 56u, c.A0);
			c.A1 = a.ReadU32(c.V1 + 40u);
			a.WriteU32(c.SP + 60u, c.A1);
			c.V0 = a.ReadU32(c.V1 + 44u);
			c.A3 = 0x1u/*1*/;
			c.A2 = c.A2 + c.V0;
			a.WriteU32(c.SP + 64u, c.A2);
			c.RA = 0x8001AA2Cu;
			// func_800485EC receives the three values x, y and z plus 1 in A0..A3, not the stack
			// address.
			MediEvil_game.func_800485EC(c, m);
			c.A0 = a.ReadU32(c.S3 + 164u);
			c.V0 = a.ReadU32(c.A0 + 36u);
			// Copies the second record's three words into S1+32..40. It then takes halves from a
			// func_8003B394(second, 19, 0) result for S1+60..64.
			a.WriteU32(c.S1 + 32u, c.V0);
			c.V0 = a.ReadU32(c.A0 + 40u);
			c.A1 = 0x13u/*19*/;
			a.WriteU32(c.S1 + 36u, c.V0);
			c.V0 = a.ReadU32(c.A0 + 44u);
			c.A2 = 0x0u/*0*/;
			a.WriteU32(c.S1 + 40u, c.V0);
			c.RA = 0x8001AA5Cu;
			MediEvil_game.func_8003B394(c, m);
			c.A0 = c.V0;
			c.V0 = a.ReadU16(c.A0 + 20u);
			a.WriteU16(c.S1 + 60u, (ushort)((c.V0 & 0xFFFFu)));
			c.V0 = a.ReadU16(c.S1 + 168u);
			c.V1 = a.ReadU16(c.A0 + 24u);
			// Decreases S1+168 by 64 with wraparound inside 0..4095, so 30 becomes 4062. This
			// shifts the index offset the loop above applies on later calls.
			c.V0 = c.V0 - 64u;
			a.WriteU16(c.S1 + 62u, (ushort)((c.V1 & 0xFFFFu)));
			c.V1 = a.ReadU16(c.A0 + 28u);
			c.V0 = c.V0 & 0xFFFu;
			a.WriteU16(c.S1 + 168u, (ushort)((c.V0 & 0xFFFFu)));
			a.WriteU16(c.S1 + 64u, (ushort)((c.V1 & 0xFFFFu)));
			c.V0 = (uint)(((int)c.S0 < 640) ? 1 : 0);
		}
		if ((uint)(c.V0) != 0)
		{
			// When the result is below 640, the third record's halves +36, +40 and +44 overwrite
			// both symmetric points computed earlier.
			c.V1 = a.ReadU32(c.S2 - 0x24C4u);
			c.V0 = a.ReadU32(c.V1 + 1328u);
			c.V0 = a.ReadU16(c.V0 + 36u);
			a.WriteU16(c.S1 + 192u, (ushort)((c.V0 & 0xFFFFu)));
			c.V0 = a.ReadU32(c.V1 + 1328u);
			c.V0 = a.ReadU16(c.V0 + 40u);
			a.WriteU16(c.S1 + 194u, (ushort)((c.V0 & 0xFFFFu)));
			c.V0 = a.ReadU32(c.V1 + 1328u);
			c.V0 = a.ReadU16(c.V0 + 44u);
			a.WriteU16(c.S1 + 196u, (ushort)((c.V0 & 0xFFFFu)));
			c.V0 = a.ReadU32(c.V1 + 1328u);
			c.V0 = a.ReadU16(c.V0 + 36u);
			a.WriteU16(c.S1 + 200u, (ushort)((c.V0 & 0xFFFFu)));
			c.V0 = a.ReadU32(c.V1 + 1328u);
			c.V0 = a.ReadU16(c.V0 + 40u);
			a.WriteU16(c.S1 + 202u, (ushort)((c.V0 & 0xFFFFu)));
			c.V0 = a.ReadU32(c.V1 + 1328u);
			c.A0 = a.ReadU16(c.S1 + 228u);
			c.V0 = a.ReadU16(c.V0 + 44u);
			// S1+228 acts as a cooldown. While it is nonzero it only counts down. At zero the
			// calls below run, and it is reset to 30.
			if ((uint)(c.A0) != 0)
			{
				a.WriteU16(c.S1 + 204u, (ushort)((c.V0 & 0xFFFFu)));
				c.V0 = c.A0 - 1;
				a.WriteU16(c.S1 + 228u, (ushort)((c.V0 & 0xFFFFu)));
			}
			else
			{
				a.WriteU16(c.S1 + 204u, (ushort)((c.V0 & 0xFFFFu)));
				c.V0 = a.ReadU32(c.V1 + 1328u);
				c.V0 = (uint)(short)a.ReadU16(c.V0 + 88u);
				// func_800483F8 runs only when the signed half at the third record's +88 is 0 or
				// less. It gets that record, 0x10101010, 0, 0, and 0 at SP+16.
				if ((int)(c.V0) > 0)
				{
					c.A1 = 0x10100000u;
				}
				else
				{
					c.A1 = 0x10100000u;
					c.A1 = c.A1 | 0x1010u;
					c.A2 = 0x0u/*0*/;
					a.WriteU32(c.SP + 16u, 0x0u/*0*/);
					c.A0 = a.ReadU32(c.V1 + 1328u);
					c.A3 = c.A2;
					c.RA = 0x8001AB48u;
					MediEvil_game.func_800483F8(c, m);
				}
				c.V0 = a.ReadU32(c.S2 - 0x24C4u);
				c.A0 = a.ReadU32(c.V0 + 1328u);
				c.RA = 0x8001AB5Cu;
				// After the optional call, func_8003CB50 gets the third record, then the same
				// 0x80020428 pointer call follows, then func_80048548(149,1).
				MediEvil_game.func_8003CB50(c, m);
				c.A0 = 0x80020000u;
				c.A0 = c.A0 + 0x428u;
				c.RA = 0x8001AB68u;
				MediEvil_game.func_8004E820(c, m);
				c.A0 = 0x95u/*149*/;
				c.A1 = 0x1u/*1*/;
				c.RA = 0x8001AB74u;
				MediEvil_game.func_80048548(c, m);
				c.V0 = 0x1Eu/*30*/;
				a.WriteU16(c.S1 + 228u, (ushort)((c.V0 & 0xFFFFu)));
			}
		}
		else
		{
			// At a result of 640 or more the cooldown is cleared, so the next call that comes
			// within range runs the calls at once.
			a.WriteU16(c.S1 + 228u, (ushort)((0 & 0xFFFFu)));
		}
		// The word at S1+236 counts down once per call. At zero it calls func_80048548(147,1) and
		// reloads 60, so the call repeats every 61 calls.
		c.V0 = a.ReadU32(c.S1 + 236u);
		if ((uint)(c.V0) != 0)
		{
			c.V0 = c.V0 - 1;
		}
		else
		{
			c.V0 = c.V0 - 1;
			c.A0 = 0x93u/*147*/;
			c.A1 = 0x1u/*1*/;
			c.RA = 0x8001ABACu;
			MediEvil_game.func_80048548(c, m);
			c.V0 = 0x3Cu/*60*/;
		}
		a.WriteU32(c.S1 + 236u, c.V0);
		// The epilogue restores the registers saved in the prologue from the same slots. It sets
		// V0 to 0 and releases the 96-byte frame.
		c.RA = a.ReadU32(c.SP + 88u);
		c.S3 = a.ReadU32(c.SP + 84u);
		c.S2 = a.ReadU32(c.SP + 80u);
		c.S1 = a.ReadU32(c.SP + 76u);
		c.S0 = a.ReadU32(c.SP + 72u);
		c.V0 = 0u/*0*/;
		c.SP = c.SP + 96u;
		return;
	}
}
