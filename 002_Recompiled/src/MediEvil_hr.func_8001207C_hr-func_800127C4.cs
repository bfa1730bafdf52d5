/*
 * These routines run MIPS-style code over a CpuContext register file and PSMemory. Each one pushes
 * a stack frame, saves RA and the S registers it uses, and restores them before it returns. All of
 * them work on one record whose address is read from 0x1F800000 + 164, and on the objects it
 * points to at offsets 8, 12, 128, 140 and 144. Arguments travel in A0–A3, with further ones in
 * stack words from SP + 16, and results come back in V0. They share the halfword at record + 48,
 * the +144 object's +36 word, and its +0x650 and +0x654 words; func_800127C4 passes on the +0x654
 * word that func_800126A4 stores.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Reflection.PortableExecutable;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics;
using static Recompiled.MediEvil_game;
using System.Net.Http.Headers;

namespace Recompiled {
    public static partial class MediEvil_hr {
        /// <summary>
        /// Returns 0 in V0 on all three paths. A negative signed halfword at record + 98 leads only
        /// to func_80046D74 with A0 = A1 = 1. Otherwise 0x77A10 goes into the +140 object's +48
        /// word and func_80048DB8 (A0 = 4) is called. A nonzero answer lowers that word to 0x27100
        /// and runs the copy-and-flag branch. A zero answer calls func_80046D74(1, 1) and then
        /// lowers the word.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public static unsafe void func_8001207C_hr(CpuContext c, IMemory m) {
			PSMemory a = (PSMemory)m;

			c.SP = c.SP - 32;
			a.WriteU32(c.SP + 24, c.S2);
			c.S2 = 0x1F800000;
			c.A3 = a.ReadU32(c.S2 + 164);
			a.WriteU32(c.SP + 28, c.RA);
			a.WriteU32(c.SP + 20, c.S1);
			a.WriteU32(c.SP + 16, c.S0);
			// The halfword is sign-extended, so raw values 0x8000–0xFFFF count as negative and
			// take the early exit.
			c.V0 = unchecked((uint)(short)a.ReadU16(c.A3 + 98));
			// S1 keeps the +128 object for the success branch, which ORs 0x601 into its first
			// word.
			c.S1 = a.ReadU32(c.A3 + 128);
			if (unchecked((int)(c.V0)) >= 0)
			{
				c.V0 = 0x70000;
			}
			else
			{
				c.V0 = 0x70000;
				c.A0 = 1;
				c.A1 = c.A0;
				c.RA = 0x800120B4;
				func_80046D74(c, m);
				c.V0 = 0;
				goto L_800124A0;
			}
			c.V0 = c.V0 | 0x7A10;
			c.A0 = 4;
			c.V1 = a.ReadU32(c.A3 + 140);
			c.A2 = c.A3 + 16;
			// S0 = object + 40 survives the call, so both writes at S0 + 8 land on object + 48.
			c.S0 = c.V1 + 40;
			a.WriteU32(c.S0 + 8, c.V0);
			c.A1 = a.ReadU32(c.A3 + 140);
			c.A3 = c.A3 + 36;
			c.A1 = c.A1 + 40;
			c.RA = 0x800120E4;
			func_80048DB8(c, m);
			if (c.V0 == 0)
			{
				c.V0 = 0x20000;
			}
			else
			{
				c.V0 = 0x20000;
				c.V0 = c.V0 | 0x7100;
				a.WriteU32(c.S0 + 8, c.V0);
				c.V0 = 0x800F0000;
				// A0 is the pointer stored at 0x800F0000 - 0x24C4. The words at +36, +40 and +44
				// of the object found at its +0x530 are copied into +8, +12 and +16 of the +140
				// object.
				c.A0 = a.ReadU32(c.V0 - 0x24C4);
				c.A1 = a.ReadU32(c.S2 + 164);
				c.V0 = a.ReadU32(c.A0 + 0x530);
				c.V1 = a.ReadU32(c.A1 + 140);
				c.V0 = a.ReadU32(c.V0 + 36);
				a.WriteU32(c.V1 + 8, c.V0);
				c.V0 = a.ReadU32(c.A0 + 0x530);
				c.V1 = a.ReadU32(c.A1 + 140);
				c.V0 = a.ReadU32(c.V0 + 40);
				c.A2 = c.S1 + 8;
				a.WriteU32(c.V1 + 12, c.V0);
				c.V0 = a.ReadU32(c.A0 + 0x530);
				c.V1 = a.ReadU32(c.A1 + 140);
				c.V0 = a.ReadU32(c.V0 + 44);
				c.A3 = 0;
				a.WriteU32(c.V1 + 16, c.V0);
				c.A0 = a.ReadU32(c.A1 + 140);
				c.A1 = c.A1 + 36;
				c.A0 = c.A0 + 8;
				c.RA = 0x8001214C;
				// Arguments are A0 = the +140 object + 8 (the triple just copied), A1 = record +
				// 36, A2 = the +128 object + 8 and A3 = 0.
				func_8003B088(c, m);
				c.V1 = a.ReadU32(c.S1);

				c.V0 = 0;
				// 0x601 sets bits 0x400, 0x200 and 0x001 and leaves the other bits as they were.
				c.V1 = c.V1 | 0x601;
				a.WriteU32(c.S1, c.V1);
				goto L_800124A0;
			}
			c.A0 = 1;
			c.A1 = c.A0;
			c.RA = 0x8001216C;
			func_80046D74(c, m);
			c.V0 = 0x20000;
			c.V0 = c.V0 | 0x7100;
			a.WriteU32(c.S0 + 8, c.V0);
			c.V0 = 0;
		L_800124A0:
			c.RA = a.ReadU32(c.SP + 28);
			c.S2 = a.ReadU32(c.SP + 24);
			c.S1 = a.ReadU32(c.SP + 20);
			c.S0 = a.ReadU32(c.SP + 16);
			c.SP = c.SP + 32;
		}

		/// <summary>
		/// Returns 0. It calls func_80046D74(1, 1) and then zeroes the +140 object's first word
		/// (its target pointer) in three cases: record + 98 is negative, the target is null, or the
		/// target's signed byte at +54 is negative. Otherwise func_80048DB8 (A0 = 0) is asked about
		/// the target. A nonzero answer swaps the target and calls func_80046D74(7, 1). A zero
		/// answer runs a radius test.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public static unsafe void func_80012194_hr(CpuContext c, IMemory m) {
			PSMemory a = (PSMemory)m;

			c.SP = c.SP - 40;
			a.WriteU32(c.SP + 32, c.S0);
			c.S0 = 0x1F800000;
			c.A3 = a.ReadU32(c.S0 + 164);
			a.WriteU32(c.SP + 36, c.RA);
			c.V0 = unchecked((uint)(short)a.ReadU16(c.A3 + 98));
			if (unchecked((int)(c.V0)) < 0)
			{
				c.A0 = 1;
			}
			else
			{
				c.A0 = 1;
				c.A1 = a.ReadU32(c.A3 + 140);
				c.V0 = a.ReadU32(c.A1);
				if (c.V0 != 0)
				{
					c.V0 = unchecked((uint)(sbyte)a.ReadU8(c.V0 + 54));
					if (unchecked((int)(c.V0)) >= 0)
					{
						c.A0 = 0;
						goto L_8001222C;
					}
					c.A0 = 0;
                    c.A0 = 1;
				}
			}
			// A0 is 1 on every path that reaches here, so both arguments are 1.
			c.A1 = c.A0;
			c.RA = 0x800121EC;
			func_80046D74(c, m);
			c.V0 = 0x1F800000;
			c.V0 = a.ReadU32(c.V0 + 164);
			c.V1 = a.ReadU32(c.V0 + 140);
			c.V0 = 0;
			a.WriteU32(c.V1, 0);
			goto L_800124A4;
		L_8001222C:
			c.A1 = c.A1 + 40;
			c.A2 = c.A3 + 16;
			c.A3 = c.A3 + 36;
			c.RA = 0x80012218;
			func_80048DB8(c, m);
			if (c.V0 == 0)
			{
				c.A0 = 7;
			}
			else
			{
				c.A0 = 7;
				c.V0 = a.ReadU32(c.S0 + 164);
				c.V1 = a.ReadU32(c.V0 + 140);
				c.V0 = a.ReadU32(c.V1 + 72);
                // This is a double dereference: the word that the +72 pointer points at becomes
                // the object's new first word.
                c.V0 = a.ReadU32(c.V0);
                c.A1 = 1;
				a.WriteU32(c.V1, c.V0);

				goto L_8001233C;
			}
			c.A1 = a.ReadU32(c.S0 + 164);
			c.V0 = a.ReadU32(c.A1 + 140);
			c.V1 = a.ReadU32(c.V0 + 8);
			c.V0 = a.ReadU32(c.A1 + 36);
			// The differences between the +140 object's words at +8, +12 and +16 and record + 36,
			// +40 and +44 are saved at SP + 16, +20 and +24. Only the first and third take part in
			// the test below.
			c.A2 = c.V1 - c.V0;
			a.WriteU32(c.SP + 16, c.A2);
			c.V0 = a.ReadU32(c.A1 + 140);
			c.V1 = a.ReadU32(c.A1 + 40);
			c.V0 = a.ReadU32(c.V0 + 12);
			c.V0 = c.V0 - c.V1;
			a.WriteU32(c.SP + 20, c.V0);
			c.V0 = a.ReadU32(c.A1 + 140);
			c.V1 = a.ReadU32(c.V0 + 16);
			c.V0 = a.ReadU32(c.A1 + 44);
			c.A0 = c.V1 - c.V0;
			a.WriteU32(c.SP + 24, c.A0);
			c.A3 = a.ReadU32(c.A1 + 140);
			c.V0 = a.ReadU32(c.A3);
			// The radius comes from the target's signed halfword h at +48: (h << 2) + h, shifted
			// left 5, is h × 160.
			c.V1 = unchecked((uint)(short)a.ReadU16(c.V0 + 48));
			c.V0 = c.V1 << 2;
			c.V0 = c.V0 + c.V1;
			c.V0 = c.V0 << 5;
			if (unchecked((int)(c.V0)) >= 0)
			{
				c.V1 = c.V0;
			}
			else
			{
				c.V1 = c.V0;
				// Adding 0xFFF before the arithmetic shift makes the divide by 4096 round toward
				// zero. For h = -1 the product is -160, and (-160 + 4095) >> 12 = 0 rather than
				// -1.
				c.V1 = c.V0 + 0xFFF;
			}
			// Example: h = 0x1000 gives 655360 >> 12 = 160.
			c.V1 = unchecked((uint)((int)c.V1 >> 12));
			long prodX = (long)(int)c.A2 * (long)(int)c.A2;
			c.LO = unchecked((uint)prodX);
			c.HI = unchecked((uint)(prodX >> 32));
			c.A2 = c.LO;
			long prodZ = (long)(int)c.A0 * (long)(int)c.A0;
			c.LO = unchecked((uint)prodZ);
			c.HI = unchecked((uint)(prodZ >> 32));
			c.V0 = c.LO;
			long prodR = (long)(int)c.V1 * (long)(int)c.V1;
			c.LO = unchecked((uint)prodR);
			c.HI = unchecked((uint)(prodR >> 32));
			c.V0 = c.A2 + c.V0;
			c.V1 = c.LO;
			// It compares first² + third² against r², using only the low 32 bits of each product
			// and an unsigned comparison. With r = 160 and both differences 100, 20000 < 25600, so
			// the code calls func_80046D74(5, 1).
			c.V0 = (uint)((c.V0 < c.V1) ? 1 : 0);
			if (c.V0 != 0)
			{
				c.A0 = 5;
			}
			else
			{
				c.A0 = 5;
				// Outside the radius, the low halves of the +140 object's +8, +12 and +16 words go
				// to +8, +10 and +12 of the +128 object, and bits 0x101 are set in its first word.
				c.A0 = a.ReadU32(c.A1 + 128);
				c.V0 = a.ReadU16(c.A3 + 8);
				a.WriteU16(c.A0 + 8, unchecked((ushort)c.V0));
				c.V0 = a.ReadU32(c.A1 + 140);
				c.V1 = a.ReadU16(c.V0 + 12);
				c.V0 = 0;
				a.WriteU16(c.A0 + 10, unchecked((ushort)c.V1));
				c.A1 = a.ReadU32(c.A1 + 140);
				c.V1 = a.ReadU32(c.A0);
				c.A1 = a.ReadU16(c.A1 + 16);
				c.V1 = c.V1 | 0x101;
				a.WriteU32(c.A0, c.V1);
				a.WriteU16(c.A0 + 12, unchecked((ushort)c.A1));
				goto L_800124A4;
			}
			c.A1 = 1;
		L_8001233C:
			c.RA = 0x80012358;
			func_80046D74(c, m);
			c.V0 = 0;
		L_800124A4:
			c.RA = a.ReadU32(c.SP + 36);
			c.S0 = a.ReadU32(c.SP + 32);
			c.SP = c.SP + 40;
		}

		/// <summary>
		/// Caches the +144 object in S2 and the +8 object in S1, then calls func_80046D74(1, 1). It
		/// settles record + 48, stores it shifted left 16 at S2 + 36 and sets bit 0x20000 on the
		/// +128 object. Finally it calls func_80047FC8, func_8003BF2C, func_8004BABC and
		/// func_8003C344 in that order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public static unsafe void func_8001236C_hr(CpuContext c, IMemory m) {
			PSMemory a = (PSMemory)m;

			c.SP = c.SP - 64;
			c.A0 = 1;
			a.WriteU32(c.SP + 48, c.S0);
			c.S0 = 0x1F800000;
			c.V0 = a.ReadU32(c.S0 + 164);
			a.WriteU32(c.SP + 60, c.RA);
			a.WriteU32(c.SP + 56, c.S2);
			a.WriteU32(c.SP + 52, c.S1);
			c.S2 = a.ReadU32(c.V0 + 144);
			c.S1 = a.ReadU32(c.V0 + 8);
			c.A1 = c.A0;
			c.RA = 0x8001239C;
			func_80046D74(c, m);
			c.A0 = a.ReadU32(c.S0 + 164);
			c.V0 = a.ReadU32(c.A0 + 12);
			c.V1 = a.ReadU8(c.V0 + 6);
			c.V0 = 1;
			// The halfword becomes 0xAAA when the +12 object's byte at +6 is 1. A set 0x200 bit in
			// that object's +40 word then replaces it with the object's own +48 halfword, so the
			// flag wins when both conditions hold.
			if (c.V1 != c.V0)
			{
				c.V0 = 0xAAA;
			}
			else
			{
				c.V0 = 0xAAA;
				a.WriteU16(c.A0 + 48, unchecked((ushort)c.V0));
				c.A0 = a.ReadU32(c.S0 + 164);
			}
			c.V1 = a.ReadU32(c.A0 + 12);
			c.V0 = a.ReadU32(c.V1 + 40);
			c.V0 = c.V0 & 0x200;
			if (c.V0 != 0)
			{
				c.V0 = a.ReadU16(c.V1 + 48);
				a.WriteU16(c.A0 + 48, unchecked((ushort)c.V0));
			}
			c.V1 = a.ReadU32(c.S0 + 164);
			c.V0 = unchecked((uint)(short)a.ReadU16(c.V1 + 48));
			// The value is sign-extended and then shifted, so 0xAAA becomes 0x0AAA0000;
			// func_800124A8 lowers this same word.
			c.V0 = c.V0 << 16;
			a.WriteU32(c.S2 + 36, c.V0);
			c.A0 = a.ReadU32(c.V1 + 128);
			c.V0 = a.ReadU32(c.A0);
			c.V1 = 0x20000;
			c.V0 = c.V0 | c.V1;
			a.WriteU32(c.A0, c.V0);
			c.RA = 0x80012424;
			func_80047FC8(c, m);
			c.A0 = a.ReadU32(c.S0 + 164);
			c.V0 = a.ReadU32(c.A0 + 128);
			c.V0 = a.ReadU16(c.V0 + 66);
			// A1 points at SP + 40; only its halfword at +42 is written here, taken from the +128
			// object's +66.
			c.A1 = c.SP + 40;
			a.WriteU16(c.SP + 42, unchecked((ushort)c.V0));
			c.A2 = a.ReadU32(c.A0 + 128);
			c.A0 = c.A0 + 16;
			c.A2 = c.A2 + 148;
			c.RA = 0x80012450;
			func_8003BF2C(c, m);
			c.RA = 0x80012458;
			// func_8004BABC receives whatever registers func_8003BF2C left.
			func_8004BABC(c, m);
			c.A0 = 5;
			c.A1 = 1;
			// There are ten arguments: A0 = 5, A1 = 1, A2 = 0x42 and A3 = 0. The stack words at SP
			// + 16 to +36 hold the +8 object's +100 word, 0, 0, its signed +98 halfword, 4 and the
			// +144 object.
			c.A2 = 0x42;
			c.V0 = a.ReadU32(c.S1 + 100);
			c.A3 = 0;
			a.WriteU32(c.SP + 20, 0);
			a.WriteU32(c.SP + 24, 0);
			a.WriteU32(c.SP + 16, c.V0);
			c.V1 = unchecked((uint)(short)a.ReadU16(c.S1 + 98));
			c.V0 = 0x4;
			a.WriteU32(c.SP + 32, c.V0);
			a.WriteU32(c.SP + 36, c.S2);
			a.WriteU32(c.SP + 28, c.V1);
			c.RA = 0x80012490;
			func_8003C344(c, m);
			c.RA = a.ReadU32(c.SP + 60);
			c.S2 = a.ReadU32(c.SP + 56);
			c.S1 = a.ReadU32(c.SP + 52);
			c.S0 = a.ReadU32(c.SP + 48);
			c.SP = c.SP + 64;
		}

		/// <summary>
		/// Returns 0. If the +144 object's signed halfword at +38 is below 1000, it only calls
		/// func_80046D74(2, 1). Otherwise it calls func_80048758. After that, unless record + 48
		/// equals 0x1000, it sets bit 0x20000 on the +128 object and bit 0x200 in the +12 object's
		/// +40 word.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public static unsafe void func_800124A8(CpuContext c, IMemory m) {
			PSMemory a = (PSMemory)m;

			c.V0 = 0x1F800000;
			c.A3 = a.ReadU32(c.V0 + 164);
			c.SP = c.SP - 24;
			a.WriteU32(c.SP + 20, c.RA);
			a.WriteU32(c.SP + 16, c.S0);
			c.S0 = a.ReadU32(c.A3 + 144);
			c.V0 = unchecked((uint)(short)a.ReadU16(c.S0 + 38));
			c.V0 = unchecked(((int)(c.V0) < 1000) ? 1u : 0);
			if (c.V0 == 0)
			{
				c.A0 = 2;
			}
			else
			{
				c.A0 = 2;
				c.A1 = 1;
				c.RA = 0x800124E0;
				func_80046D74(c, m);
				c.V0 = 0;
				goto L_800127B4;
			}
			c.A0 = 0;
			c.A1 = c.S0;
			c.A2 = c.A3 + 16;
			c.A3 = c.A3 + 36;
			c.RA = 0x800124FC;
			// Arguments are A0 = 0, A1 = the +144 object, A2 = record + 16 and A3 = record + 36.
			func_80048758(c, m);
			if (c.V0 == 0)
			{
				c.A1 = 0;
			}
			else
			{
				c.A1 = 0;
				c.V0 = a.ReadU32(c.S0 + 28);
				c.A0 = a.ReadU32(c.S0 + 32);
				// The +144 object holds an entry count at +28 and a table at +32. Each entry is 8
				// bytes and its first word points to an object. A count of 0 skips the loop, and
				// the count is compared unsigned.
				if (c.V0 == 0)
				{
					c.V1 = c.A1;
				}
				else
				{
					c.V1 = c.A1;
					c.A3 = 5;
					c.A2 = c.V0;
				L_80012584_D:
					ZalriVel.Runtime.Interrupts.Poll(c, m);
					c.V0 = a.ReadU32(c.A0);
					c.V0 = unchecked((uint)(sbyte)a.ReadU8(c.V0 + 92));
					// Counts the entries whose object has the signed byte 5 at +92.
					if (c.V0 == c.A3)
					{
						c.V1 = c.V1 + 1;
					}
					c.A1 = c.A1 + 1;
					c.V0 = unchecked((uint)((c.A1 < c.A2) ? 1 : 0));
					if (c.V0 != 0)
					{
						c.A0 = c.A0 + 8;
						goto L_80012584_D;
					}
					c.A0 = c.A0 + 8;
				}
				c.V0 = a.ReadU32(c.S0 + 36);
				// Each match takes 2 from the upper halfword. Three matches subtract 3 << 17 =
				// 0x60000, turning 0x0AAA0000 into 0x0AA40000, so record + 48 gets 0xAA4.
				c.V1 = c.V1 << 17;
				c.V0 = c.V0 - c.V1;
				c.V1 = 0x1F800000;
				c.V1 = a.ReadU32(c.V1 + 164);
				a.WriteU32(c.S0 + 36, c.V0);
				c.V0 = unchecked((uint)((int)c.V0 >> 16));
				a.WriteU16(c.V1 + 48, unchecked((ushort)c.V0));
			}
			c.V0 = 0x1F800000;
			c.A1 = a.ReadU32(c.V0 + 164);
			c.V1 = unchecked((uint)(short)a.ReadU16(c.A1 + 48));
			c.V0 = 0x1000;
			// The sign-extended halfword is compared with 0x1000, and any other value, negatives
			// included, sets both bits. Bit 0x200 is the one that func_8001236C and func_80012644
			// test.
			if (c.V1 == c.V0)
			{
				c.V1 = 0x20000;
			}
			else
			{
				c.V1 = 0x20000;
				c.A0 = a.ReadU32(c.A1 + 128);
				c.V0 = a.ReadU32(c.A0);
				c.V0 = c.V0 | c.V1;
				a.WriteU32(c.A0, c.V0);
				c.V1 = a.ReadU32(c.A1 + 12);
				c.V0 = a.ReadU32(c.V1 + 40);
				c.V0 = c.V0 | 0x200;
				a.WriteU32(c.V1 + 40, c.V0);
			}
			c.V0 = 0;
		L_800127B4:
			c.RA = a.ReadU32(c.SP + 20);
			c.S0 = a.ReadU32(c.SP + 16);
			c.SP = c.SP + 24;
		}

		/// <summary>
		/// Sets bit 0x8000 in record + 76 and calls func_8004847C (A0 = record, A1 = 3). If the +12
		/// object's byte at +6 is 0, it writes 1 to the byte at 0x800F0000 - 0x16CC. It then calls
		/// func_80066E28 with A0 = 0x7C, A1 = A3 = 0, A2 = record + 36 and a 0 at SP + 16. Returns
		/// 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public static unsafe void func_800125C8(CpuContext c, IMemory m) {
			PSMemory a = (PSMemory)m;

			c.SP = c.SP - 32;
			a.WriteU32(c.SP + 24, c.S0);
			c.S0 = 0x1F800000;
			c.A0 = a.ReadU32(c.S0 + 164);
			a.WriteU32(c.SP + 28, c.RA);
			c.V0 = a.ReadU32(c.A0 + 76);
			c.A1 = 3;
			c.V0 = c.V0 | 0x8000;
			a.WriteU32(c.A0 + 76, c.V0);
			c.RA = 0x800125F0;
			func_8004847C(c, m);
			c.A2 = a.ReadU32(c.S0 + 164);
			c.V0 = a.ReadU32(c.A2 + 12);
			c.V0 = a.ReadU8(c.V0 + 6);
			if (c.V0 != 0)
			{
				c.A0 = 0x7C;
			}
			else
			{
				c.A0 = 0x7C;
				c.A1 = 0;
				c.V1 = 0x800F0000;
				c.V0 = 1;
				c.A2 = c.A2 + 36;
				c.A3 = c.A1;
				a.WriteU8(c.V1 - 0x16CC, unchecked((byte)c.V0));
				a.WriteU32(c.SP + 16, 0);
				c.RA = 0x80012630;
				func_80066E28(c, m);
			}
			c.RA = a.ReadU32(c.SP + 28);
			c.S0 = a.ReadU32(c.SP + 24);
			c.V0 = 0;
			c.SP = c.SP + 32;
        }

        /// <summary>
        /// Enters at the byte test of func_800125C8 and builds no frame, yet it restores RA and S0
        /// from SP + 28 and SP + 24 and pops 32 bytes. The caller must already have pushed that
        /// frame, with V0 = the +12 object and A2 = the record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public static unsafe void func_80012600_hr(CpuContext c, IMemory m) {
			PSMemory a = (PSMemory)m;

			c.V0 = a.ReadU8(c.V0 + 6);
			if (c.V0 != 0)
			{
				c.A0 = 0x7C;
			}
			else
			{
				c.A0 = 0x7C;
				c.A1 = 0;
				c.V1 = 0x800F0000;
				c.V0 = 1;
				c.A2 = c.A2 + 36;
				c.A3 = c.A1;
				a.WriteU8(c.V1 - 0x16CC, unchecked((byte)c.V0));
				a.WriteU32(c.SP + 16, 0);
				c.RA = 0x80012630;
				func_80066E28(c, m);
			}
			c.RA = a.ReadU32(c.SP + 28);
			c.S0 = a.ReadU32(c.SP + 24);
			c.V0 = 0;
			c.SP = c.SP + 32;
        }

        /// <summary>
        /// Calls func_8003C3F4 with A0 = the +144 object. If bit 0x200 is set in the +12 object's
        /// +40 word, it then copies record + 48 there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static unsafe void func_80012644(CpuContext c, IMemory m) {
			PSMemory a = (PSMemory)m;

			c.SP = c.SP - 24;
			a.WriteU32(c.SP + 16, c.S0);
			c.S0 = 0x1F800000;
			c.V0 = a.ReadU32(c.S0 + 164);
			a.WriteU32(c.SP + 20, c.RA);
			c.A0 = a.ReadU32(c.V0 + 144);
			c.RA = 0x80012664;
			func_8003C3F4(c, m);
			c.V1 = a.ReadU32(c.S0 + 164);
			c.A0 = a.ReadU32(c.V1 + 12);
			c.V0 = a.ReadU32(c.A0 + 40);
			c.V0 = c.V0 & 0x200;
			if (c.V0 != 0)
			{
				// This is stored as a sign-extended 32-bit word covering bytes +48 to +51, while
				// func_8001236C reads only the halfword at +48.
				c.V0 = unchecked((uint)(short)a.ReadU16(c.V1 + 48));
				a.WriteU32(c.A0 + 48, c.V0);
			}
			c.RA = a.ReadU32(c.SP + 20);
			c.S0 = a.ReadU32(c.SP + 16);
			c.SP = c.SP + 24;
		}

		/// <summary>
		/// Fills 36 records of 40 bytes in the +144 object from one source block. It stores at
		/// +0x654 a pointer derived from the result of func_800A8648 (A0 = 0x247). Then it copies
		/// record + 36, +40 and +44 into +16, +20 and +24.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public static unsafe void func_800126A4(CpuContext c, IMemory m) {
			PSMemory a = (PSMemory)m;

			c.SP = c.SP - 24;
			c.A1 = 0x24;
			c.T0 = 9;
			c.A3 = 0x2C;
			c.V0 = 0x1F800000;
			c.V1 = 0x800F0000;
			c.V0 = a.ReadU32(c.V0 + 164);
			c.V1 = a.ReadU32(c.V1 - 0x226C);
			c.A2 = 0x80;
			a.WriteU32(c.SP + 20, c.RA);
			a.WriteU32(c.SP + 16, c.S0);
			c.S0 = a.ReadU32(c.V0 + 144);
			// The source block is the pointer at 0x800F0000 - 0x226C followed by its word at
			// +0x2288, and it is also kept at +0x658.
			c.A0 = a.ReadU32(c.V1 + 0x2288);
			// V1 steps through the records from +212, 40 bytes at a time, writing at offsets -33
			// through 0. The first record spans +179 to +212, and the last V1 is 212 + 35 × 40 =
			// 1612.
			c.V1 = c.S0 + 212;

			a.WriteU32(c.S0 + 0x658, c.A0);

			do
			{
				ZalriVel.Runtime.Interrupts.Poll(c, m);
				a.WriteU8(c.V1 - 33, unchecked((byte)c.T0));
				a.WriteU8(c.V1 - 29, unchecked((byte)c.A3));
				a.WriteU8(c.V1 - 32, unchecked((byte)c.A2));
				a.WriteU8(c.V1 - 31, unchecked((byte)c.A2));
				a.WriteU8(c.V1 - 30, unchecked((byte)c.A2));
				c.V0 = a.ReadU32(c.A0 + 4);
				a.WriteU32(c.V1 - 24, c.V0);
				c.V0 = a.ReadU32(c.A0 + 8);
				a.WriteU32(c.V1 - 16, c.V0);
				c.V0 = a.ReadU16(c.A0 + 12);
				a.WriteU16(c.V1 - 8, unchecked((ushort)c.V0));
				c.V0 = a.ReadU16(c.A0 + 14);
				c.A1 = c.A1 - 1;
				a.WriteU16(c.V1, unchecked((ushort)c.V0));
				// A1 starts at 0x24 = 36 and is tested after the decrement, so the body runs
				// exactly 36 times.
				if (unchecked((int)(c.A1)) <= 0)
				{
					break;
				}
				c.V1 = c.V1 + 40;
			} while (true);
			
			c.V1 = c.V1 + 40;
			c.A0 = 0x247;
			c.RA = 0x80012734;
			func_800A8648(c, m);
			c.V1 = 0x1F800000;
			c.V1 = a.ReadU32(c.V1 + 164);
			c.V1 = a.ReadU32(c.V1 + 12);
			c.V1 = a.ReadU8(c.V1 + 6);
			// The word at result + 28 is dereferenced, and then 48 is added if the +12 object's
			// byte at +6 is 0, else 40.
			if (c.V1 != 0)
			{
				c.V0 = c.V0 + 16;
			}
			else
			{
				c.V0 = c.V0 + 16;
				c.V0 = a.ReadU32(c.V0 + 12);
				c.V0 = a.ReadU32(c.V0);
				c.V0 = c.V0 + 48;
				goto L_80012C2C;
			}
			c.V0 = a.ReadU32(c.V0 + 12);
			c.V0 = a.ReadU32(c.V0);
			c.V0 = c.V0 + 40;
		L_80012C2C:
			a.WriteU32(c.S0 + 0x654, c.V0);
			c.V0 = 0x1F800000;
			c.V1 = a.ReadU32(c.V0 + 164);
			c.V0 = a.ReadU32(c.V1 + 36);
			a.WriteU32(c.S0 + 16, c.V0);
			c.V0 = a.ReadU32(c.V1 + 40);
			a.WriteU32(c.S0 + 20, c.V0);
			c.V0 = a.ReadU32(c.V1 + 44);
			a.WriteU32(c.S0 + 24, c.V0);
			c.RA = a.ReadU32(c.SP + 20);
			c.S0 = a.ReadU32(c.SP + 16);
			c.SP = c.SP + 24;
        }

        /// <summary>
        /// Clears the +144 object's +0x650 word and calls func_80049B64 (A0 = 0x155, A1 = 0). It
        /// acts only when the returned S1 is non-null and the low 24 bits of the +4 word of S1's
        /// +12 object equal 0x2B0009. Then it sets +0x650 to 1 and calls func_800A4880 (A0 = S1 +
        /// 16, A1 = the +0x654 word, A2 = the +144 object). Finally it adds S1's +36, +40 and +44
        /// words to the +144 object's +0, +4 and +8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static unsafe void func_800127C4(CpuContext c, IMemory m) {
			PSMemory a = (PSMemory)m;

			c.SP = c.SP - 32;
			c.V0 = 0x1F800000;
			c.V0 = a.ReadU32(c.V0 + 164);
			c.A0 = 0x155;
			a.WriteU32(c.SP + 24, c.RA);
			a.WriteU32(c.SP + 20, c.S1);
			a.WriteU32(c.SP + 16, c.S0);
			c.S0 = a.ReadU32(c.V0 + 144);
			c.A1 = 0;
			a.WriteU32(c.S0 + 0x650, 0);
			c.RA = 0x800127F0;
			func_80049B64(c, m);
			c.S1 = c.V0;
			if (c.S1 == 0)
			{
				c.A0 = 0xFF0000;
			}
			else
			{
				c.A0 = 0xFF0000;
				// 0xFF0000 | 0xFFFF = 0x00FFFFFF drops the top byte, so both 0x7F2B0009 and
				// 0x002B0009 match.
				c.A0 = c.A0 | 0xFFFF;
				c.V0 = a.ReadU32(c.S1 + 12);
				c.V1 = 0x2B0000;
				c.V0 = a.ReadU32(c.V0 + 4);
				c.V1 = c.V1 | 9;
				c.V0 = c.V0 & c.A0;
				if (c.V0 != c.V1)
				{
					c.A0 = c.S1 + 16;
				}
				else
				{
					c.A0 = c.S1 + 16;
					c.V0 = 1;
					c.A1 = a.ReadU32(c.S0 + 0x654);
					c.A2 = c.S0;
					a.WriteU32(c.S0 + 0x650, c.V0);
					c.RA = 0x80012830;
					func_800A4880(c, m);
					c.V0 = a.ReadU32(c.S0);
					c.V1 = a.ReadU32(c.S1 + 36);
					// The additions come after func_800A4880 returns, so that call sees the words
					// before the offset is applied.
					c.V0 = c.V0 + c.V1;
					a.WriteU32(c.S0, c.V0);
					c.V0 = a.ReadU32(c.S0 + 4);
					c.V1 = a.ReadU32(c.S1 + 40);
					c.V0 = c.V0 + c.V1;
					a.WriteU32(c.S0 + 4, c.V0);
					c.V0 = a.ReadU32(c.S0 + 8);
					c.V1 = a.ReadU32(c.S1 + 44);
					c.V0 = c.V0 + c.V1;
					a.WriteU32(c.S0 + 8, c.V0);
				}
			}
			c.RA = a.ReadU32(c.SP + 24);
			c.S1 = a.ReadU32(c.SP + 20);
			c.S0 = a.ReadU32(c.SP + 16);
			c.SP = c.SP + 32;
		}
    }
}
