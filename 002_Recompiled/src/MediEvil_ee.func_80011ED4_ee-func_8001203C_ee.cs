/*
 * Fills the record found at offset 144 of the root object (the object whose pointer sits at
 * 528482304+164). It stores two pointers returned by func_800A403C and fills a table of 72 items
 * of 20 bytes each. It then picks four 64-byte list entries whose keys match a table row, and
 * writes 16-bit midpoints of pairs of xyz values plus the difference of two midpoints.
 * func_80011ED4_ee does the whole sequence inside its own 56-byte frame. func_8001203C_ee runs the
 * same steps from the clearing of bit 0 of byte 2 onward and relies on its caller for the frame
 * and for V0, V1, A0, S1 and S2. Registers pass between the methods and their helpers through
 * CpuContext, and all data lives in PSMemory.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
	public static partial class MediEvil_ee {
		/// <summary>
		/// Saves S0, S1, S2 and RA at SP+40..52 and restores them before releasing the 56 bytes.
		/// SP+16..24 serves as the argument block for func_800A0C3C, and SP+32..36 holds scratch
		/// sums for the midpoints.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_80011ED4_ee(CpuContext c, IMemory m) {
			PSMemory a = (PSMemory)m;
			c.SP = c.SP - 56U;
			a.WriteU32(c.SP + 40U, c.S0);
			// S0 keeps this base across the calls. The root pointer is its word at +164, and every
			// chain below re-reads that word after a call rather than reusing a loaded pointer.
			c.S0 = 528482304U;
			c.V0 = a.ReadU32(c.S0 + 164U);
			a.WriteU32(c.SP + 52U, c.RA);
			a.WriteU32(c.SP + 48U, c.S2);
			a.WriteU32(c.SP + 44U, c.S1);
			// V1 is the object at root+12 and S1 is the record at root+144 that the rest of the
			// method fills. S2 is the byte at offset 6 of V1, later used as a row index into two
			// word tables.
			c.V1 = a.ReadU32(c.V0 + 12U);
			c.S1 = a.ReadU32(c.V0 + 144U);
			c.S2 = a.ReadU8(c.V1 + 6U);
			c.RA = 2147557124U;
			MediEvil_game.func_80047FC8(c, m);
			c.V0 = a.ReadU32(c.S0 + 164U);
			c.V0 = a.ReadU32(c.V0 + 116U);
			c.V0 = a.ReadU32(c.V0 + 8U);
			c.V0 = a.ReadU32(c.V0 + 20U);
			// The chain root+164, +116, +8, +20 and then the first word there reaches one object.
			// That object is passed to func_8003BAF0, and afterwards its bytes 16, 17 and 18 are
			// each set to 64.
			c.A0 = a.ReadU32(c.V0);
			c.RA = 2147557168U;
			MediEvil_game.func_8003BAF0(c, m);
			c.V0 = a.ReadU32(c.S0 + 164U);
			c.V0 = a.ReadU32(c.V0 + 116U);
			c.V0 = a.ReadU32(c.V0 + 8U);
			c.V0 = a.ReadU32(c.V0 + 20U);
			c.V0 = a.ReadU32(c.V0);
			c.V1 = 64U;
			a.WriteU8(c.V0 + 16U, (byte)c.V1);
			c.V0 = a.ReadU32(c.S0 + 164U);
			c.V0 = a.ReadU32(c.V0 + 116U);
			c.V0 = a.ReadU32(c.V0 + 8U);
			c.V0 = a.ReadU32(c.V0 + 20U);
			c.V0 = a.ReadU32(c.V0);
			a.WriteU8(c.V0 + 17U, (byte)c.V1);
			c.V0 = a.ReadU32(c.S0 + 164U);
			c.V0 = a.ReadU32(c.V0 + 116U);
			c.V0 = a.ReadU32(c.V0 + 8U);
			c.V0 = a.ReadU32(c.V0 + 20U);
			// A0 and A1 are both 1 for func_80046D74.
			c.A0 = 1U;
			c.V0 = a.ReadU32(c.V0);
			c.A1 = c.A0;
			a.WriteU8(c.V0 + 18U, (byte)c.V1);
			c.RA = 2147557304U;
			MediEvil_game.func_80046D74(c, m);
			c.A0 = 1440U;
			c.A1 = 0U;
			c.RA = 2147557316U;
			// The pointer returned in V0 is kept at S1+16, and V0+720 is kept at S1+20. With
			// 20-byte items, 720 is the start of item 36, the first of the second half of the 72
			// items.
			MediEvil_game.func_800A403C(c, m);
			c.T0 = 0U;
			c.A1 = 4U;
			c.A0 = 80U;
			a.WriteU32(c.S1 + 16U, c.V0);
			c.V1 = c.V0;
			c.V0 = c.V0 + 720U;
			// V1 points at byte 7 of item 0, and each pass writes 4 to byte 3 and 80 to byte 7 of
			// one item. The counter is tested before V1 advances, so exactly items 0 to 71 are
			// written, covering bytes 0 to 1439 of the block.
			c.V1 = c.V1 + 7U;
			a.WriteU32(c.S1 + 20U, c.V0);
			while(true) {
				// Each pass of every loop in both methods calls Interrupts.Poll once.
				Interrupts.Poll(c, m);
				c.T0 = c.T0 + 1U;
				a.WriteU8(c.V1 - 4U, (byte)c.A1);
				a.WriteU8(c.V1, (byte)c.A0);
				c.V0 = (c.T0 < 72U) ? 1U : 0U;
				if (c.V0 == 0U) {
					break;
				}
				c.V1 = c.V1 + 20U;
			}
			// This step leaves V1 past the table, but V1 is reloaded below before any use.
			c.V1 = c.V1 + 20U;
			c.A0 = 320U;
			c.A1 = 0U;
			c.RA = 2147557384U;
			// The pointer returned for the request with 320 is kept at S1+24.
			MediEvil_game.func_800A403C(c, m);
			c.A0 = 528482304U;
			c.V1 = a.ReadU32(c.A0 + 164U);
			a.WriteU32(c.S1 + 24U, c.V0);
			c.V0 = a.ReadU32(c.V1 + 116U);
			c.V0 = a.ReadU32(c.V0 + 4U);
			c.V0 = a.ReadU32(c.V0 + 32U);
			c.V1 = a.ReadU32(c.V0 + 20U);
			c.V0 = a.ReadU8(c.V1 + 2U);
			// Bit 0 is cleared in the bytes at offsets 2, 1 and 0 of the object reached through
			// root+116, +4, +32, +20, reloading the chain for each byte.
			c.V0 = c.V0 & 254U;
			a.WriteU8(c.V1 + 2U, (byte)c.V0);
			c.V0 = a.ReadU32(c.A0 + 164U);
			c.V0 = a.ReadU32(c.V0 + 116U);
			c.T0 = 0U;
			c.V0 = a.ReadU32(c.V0 + 4U);
			c.V1 = 2148466688U;
			c.V0 = a.ReadU32(c.V0 + 32U);
			// T6 is a base whose word at +24 leads to a list header. T3 is 16711680|65535 =
			// 16777215, a mask for the low 24 bits, and T2 is 65536|118 = 65654, the value the
			// masked word must equal. T5 is a table with 16 bytes per row, and T4 is S2's low
			// byte.
			c.T6 = c.V1 - 4508U;
			c.V1 = a.ReadU32(c.V0 + 20U);
			c.T3 = 16711680U;
			c.V0 = a.ReadU8(c.V1 + 1U);
			c.T3 = c.T3 | 65535U;
			c.V0 = c.V0 & 254U;
			a.WriteU8(c.V1 + 1U, (byte)c.V0);
			c.V0 = a.ReadU32(c.A0 + 164U);
			c.T2 = 65536U;
			c.V0 = a.ReadU32(c.V0 + 116U);
			c.T2 = c.T2 | 118U;
			c.V0 = a.ReadU32(c.V0 + 4U);
			c.V1 = 2147614720U;
			c.V0 = a.ReadU32(c.V0 + 32U);
			c.T5 = c.V1 - 21304U;
			c.V1 = a.ReadU32(c.V0 + 20U);
			c.T4 = c.S2 & 255;
			c.V0 = a.ReadU8(c.V1);
			c.T1 = c.S1;
			c.V0 = c.V0 & 254U;
			a.WriteU8(c.V1, (byte)c.V0);
			while(true) {
				Interrupts.Poll(c, m);
				// For each slot T0 from 0 to 3, the header at pointer(T6+24)+84 gives a count (u16
				// at +8) and the first 64-byte entry (word at +12). Both values are re-read on
				// every pass.
				c.V0 = a.ReadU32(c.T6 + 24U);
				c.V0 = a.ReadU32(c.V0 + 84U);
				c.A1 = a.ReadU16(c.V0 + 8U);
				c.A0 = a.ReadU32(c.V0 + 12U);
				c.V0 = c.A1;
				// With a count of 0 the inner scan is skipped, and the slot at S1+28+4*T0 keeps
				// whatever it held.
				if (c.V0 == 0U) {
					c.A1 = c.A1 - 1U;
				} else {
					c.A1 = c.A1 - 1U;
					c.V0 = c.T0 << 2;
					c.V1 = c.T4 << 4;
					c.V0 = c.V0 + c.V1;
					// A3 addresses the word at T5 + 16*S2 + 4*T0, the key an entry's first word
					// must match. A2 is S1+4*T0, so matches land at S1+28, +32, +36 or +40.
					c.A3 = c.V0 + c.T5;
					c.A2 = c.T1;
					while(true) {
						Interrupts.Poll(c, m);
						c.V0 = a.ReadU32(c.A0 + 4U);
						c.V0 = c.V0 & c.T3;
						// An entry matches when the low 24 bits of its word at +4 equal 65654 and
						// its word at +0 equals the table word. A later match overwrites an
						// earlier one, so the last match in the list wins.
						if (c.V0 == c.T2) {
							c.V1 = a.ReadU32(c.A0);
							c.V0 = a.ReadU32(c.A3);
							if (c.V1 == c.V0) {
								a.WriteU32(c.A2 + 28U, c.A0);
							}
						}
						c.A0 = c.A0 + 64U;
						// A1 starts at count-1 and is tested after each entry, so exactly count
						// entries are visited. For count 3, A1 goes 2, 1, 0 and the loop stops
						// after the third entry.
						c.V0 = c.A1;
						if (c.V0 == 0U) {
							break;
						}
						c.A1 = c.A1 - 1U;
					}
					c.A1 = c.A1 - 1U;
				}
				c.T0 = c.T0 + 1U;
				c.V0 = (c.T0 < 4U) ? 1U : 0U;
				if (c.V0 == 0U) {
					break;
				}
				c.T1 = c.T1 + 4U;
			}
			c.T1 = c.T1 + 4U;
			c.A0 = 527U;
			c.RA = 2147557696U;
			// func_800A8648 is called with 527. From its result, the chain +24, the word there,
			// then +168 leads to an array of 24-byte records. Each record has two halves 12 bytes
			// apart, each with a pointer at +4.
			MediEvil_game.func_800A8648(c, m);
			c.V0 = a.ReadU32(c.V0 + 24U);
			c.T0 = 0U;
			c.V0 = a.ReadU32(c.V0);
			c.A3 = c.S1;
			c.A2 = a.ReadU32(c.V0 + 168U);
			while(true) {
				Interrupts.Poll(c, m);
				c.A1 = c.A2 + 12U;
				c.V0 = a.ReadU32(c.A2 + 4U);
				c.V1 = a.ReadU32(c.A1 + 4U);
				c.A0 = a.ReadU16(c.V0);
				c.V0 = a.ReadU16(c.V1);
				// The three u16 values under the two pointers are summed component by component
				// and halved. Shifting left 16 and then arithmetic right 17 takes the sum's low 16
				// bits as signed and divides by 2: 100 and 300 give 200, and 0xFFF6 (-10) and 4
				// give -3.
				c.A0 = c.A0 + c.V0;
				a.WriteU16(c.SP + 32U, (ushort)c.A0);
				c.V0 = a.ReadU32(c.A2 + 4U);
				c.V1 = a.ReadU32(c.A1 + 4U);
				c.V0 = a.ReadU16(c.V0 + 2U);
				c.V1 = a.ReadU16(c.V1 + 2U);
				c.A0 = c.A0 << 16;
				c.V0 = c.V0 + c.V1;
				a.WriteU16(c.SP + 34U, (ushort)c.V0);
				c.V0 = a.ReadU32(c.A2 + 4U);
				c.V1 = a.ReadU32(c.A1 + 4U);
				c.V0 = a.ReadU16(c.V0 + 4U);
				c.V1 = a.ReadU16(c.V1 + 4U);
				c.A0 = (uint)((int)c.A0 >> 17);
				c.V0 = c.V0 + c.V1;
				a.WriteU16(c.SP + 36U, (ushort)c.V0);
				// The x, y and z midpoints of record i go to S1+44, +46 and +48 plus 8*i, so the
				// four records fill S1+44 through S1+73 at an 8-byte stride.
				a.WriteU16(c.A3 + 44U, (ushort)c.A0);
				c.V0 = a.ReadU16(c.SP + 34U);
				c.T0 = c.T0 + 1U;
				c.V0 = c.V0 << 16;
				c.V0 = (uint)((int)c.V0 >> 17);
				a.WriteU16(c.A3 + 46U, (ushort)c.V0);
				c.V0 = a.ReadU16(c.SP + 36U);
				c.A2 = c.A2 + 24U;
				c.V0 = c.V0 << 16;
				c.V0 = (uint)((int)c.V0 >> 17);
				a.WriteU16(c.A3 + 48U, (ushort)c.V0);
				c.V0 = (c.T0 < 4U) ? 1U : 0U;
				if (c.V0 == 0U) {
					break;
				}
				c.A3 = c.A3 + 8U;
			}
			c.A3 = c.A3 + 8U;
			// The same halving is applied to the u16 values at +20, +22 and +24 of the entries
			// stored in slots 0 and 1 (S1+28, S1+32), giving a midpoint at S1+76..80. This reads
			// through whatever pointers the slot scan left there.
			c.V0 = a.ReadU32(c.S1 + 28U);
			c.V1 = a.ReadU32(c.S1 + 32U);
			c.A0 = a.ReadU16(c.V0 + 20U);
			c.V0 = a.ReadU16(c.V1 + 20U);
			c.A0 = c.A0 + c.V0;
			a.WriteU16(c.SP + 32U, (ushort)c.A0);
			c.V0 = a.ReadU32(c.S1 + 28U);
			c.V1 = a.ReadU32(c.S1 + 32U);
			c.V0 = a.ReadU16(c.V0 + 22U);
			c.V1 = a.ReadU16(c.V1 + 22U);
			c.A0 = c.A0 << 16;
			c.V0 = c.V0 + c.V1;
			a.WriteU16(c.SP + 34U, (ushort)c.V0);
			c.V0 = a.ReadU32(c.S1 + 28U);
			c.V1 = a.ReadU32(c.S1 + 32U);
			c.V0 = a.ReadU16(c.V0 + 24U);
			c.V1 = a.ReadU16(c.V1 + 24U);
			c.A0 = (uint)((int)c.A0 >> 17);
			c.V0 = c.V0 + c.V1;
			a.WriteU16(c.SP + 36U, (ushort)c.V0);
			a.WriteU16(c.S1 + 76U, (ushort)c.A0);
			c.V0 = a.ReadU16(c.SP + 34U);
			c.V0 = c.V0 << 16;
			c.V0 = (uint)((int)c.V0 >> 17);
			a.WriteU16(c.S1 + 78U, (ushort)c.V0);
			c.V0 = a.ReadU16(c.SP + 36U);
			c.V0 = c.V0 << 16;
			c.V0 = (uint)((int)c.V0 >> 17);
			a.WriteU16(c.S1 + 80U, (ushort)c.V0);
			// Slots 2 and 3 (S1+36, S1+40) give a second midpoint at S1+84..88.
			c.V0 = a.ReadU32(c.S1 + 36U);
			c.V1 = a.ReadU32(c.S1 + 40U);
			c.A0 = a.ReadU16(c.V0 + 20U);
			c.V0 = a.ReadU16(c.V1 + 20U);
			c.A0 = c.A0 + c.V0;
			a.WriteU16(c.SP + 32U, (ushort)c.A0);
			c.V0 = a.ReadU32(c.S1 + 36U);
			c.V1 = a.ReadU32(c.S1 + 40U);
			c.V0 = a.ReadU16(c.V0 + 22U);
			c.V1 = a.ReadU16(c.V1 + 22U);
			c.A0 = c.A0 << 16;
			c.V0 = c.V0 + c.V1;
			a.WriteU16(c.SP + 34U, (ushort)c.V0);
			c.V0 = a.ReadU32(c.S1 + 36U);
			c.V1 = a.ReadU32(c.S1 + 40U);
			c.V0 = a.ReadU16(c.V0 + 24U);
			c.V1 = a.ReadU16(c.V1 + 24U);
			c.A0 = (uint)((int)c.A0 >> 17);
			c.V0 = c.V0 + c.V1;
			a.WriteU16(c.SP + 36U, (ushort)c.V0);
			a.WriteU16(c.S1 + 84U, (ushort)c.A0);
			c.V0 = a.ReadU16(c.SP + 34U);
			c.V0 = c.V0 << 16;
			c.V0 = (uint)((int)c.V0 >> 17);
			a.WriteU16(c.S1 + 86U, (ushort)c.V0);
			// A0 still holds the second x midpoint, so S1+0, +2 and +4 receive the second midpoint
			// minus the first, stored as 16 bits. For x values of 300 and 100, S1+0 gets 200.
			c.V0 = c.A0;
			c.A0 = a.ReadU16(c.S1 + 76U);
			c.V1 = a.ReadU16(c.SP + 36U);
			c.V0 = c.V0 - c.A0;
			c.V1 = c.V1 << 16;
			a.WriteU16(c.S1 + 0U, (ushort)c.V0);
			c.V0 = a.ReadU16(c.S1 + 86U);
			c.A0 = a.ReadU16(c.S1 + 78U);
			c.V1 = (uint)((int)c.V1 >> 17);
			a.WriteU16(c.S1 + 88U, (ushort)c.V1);
			c.V0 = c.V0 - c.A0;
			c.A0 = 528482304U;
			a.WriteU16(c.S1 + 2U, (ushort)c.V0);
			c.V0 = c.V1;
			c.V1 = a.ReadU16(c.S1 + 80U);
			c.A0 = a.ReadU32(c.A0 + 164U);
			c.V0 = c.V0 - c.V1;
			a.WriteU16(c.S1 + 4U, (ushort)c.V0);
			// Bit 512 of the word at +40 of the object at root+12 selects one of two word tables 8
			// bytes apart. Entry S2 of the chosen table, at 4 bytes per entry, is stored at S1+8.
			c.V0 = a.ReadU32(c.A0 + 12U);
			c.V0 = a.ReadU32(c.V0 + 40U);
			c.V0 = c.V0 & 512U;
			if (c.V0 == 0U) {
				c.V0 = 2147614720U;
				c.V0 = c.V0 - 21320U;
			} else {
				c.V0 = 2147614720U;
				c.V0 = c.V0 - 21312U;
			}
			c.V1 = c.S2 & 255;
			c.V1 = c.V1 << 2;
			c.V1 = c.V1 + c.V0;
			c.V0 = a.ReadU32(c.V1);
			a.WriteU32(c.S1 + 8U, c.V0);
			c.RA = 2147558240U;
			// func_80012AEC runs only after S1+0..88, including S1+8, are in place.
			MediEvil_ee.func_80012AEC(c, m);
			// The second midpoint is sign-extended into words at SP+16, +20 and +24, with A1
			// pointing at that block, A0 at root+16 and A2 at a fixed address. The word at SP+20
			// is then replaced by the word at root+40 before func_800A0C3C is called.
			c.V0 = (uint)(short)a.ReadU16(c.S1 + 84U);
			c.A1 = c.SP + 16U;
			a.WriteU32(c.SP + 16U, c.V0);
			c.V0 = (uint)(short)a.ReadU16(c.S1 + 86U);
			c.A2 = 2148401152U;
			a.WriteU32(c.SP + 20U, c.V0);
			c.V0 = 528482304U;
			c.V1 = (uint)(short)a.ReadU16(c.S1 + 88U);
			c.A0 = a.ReadU32(c.V0 + 164U);
			c.A2 = c.A2 - 30900U;
			a.WriteU32(c.SP + 24U, c.V1);
			c.V0 = a.ReadU32(c.A0 + 40U);
			c.A0 = c.A0 + 16U;
			a.WriteU32(c.SP + 20U, c.V0);
			c.RA = 2147558300U;
			MediEvil_game.func_800A0C3C(c, m);
			c.V0 = uint.MaxValue;
			// Setting S1+92 to all ones is the last write before the saved registers are restored.
			a.WriteU32(c.S1 + 92U, c.V0);
			c.RA = a.ReadU32(c.SP + 52U);
			c.S2 = a.ReadU32(c.SP + 48U);
			c.S1 = a.ReadU32(c.SP + 44U);
			c.S0 = a.ReadU32(c.SP + 40U);
			c.SP = c.SP + 56U;
		}
		
		/// <summary>
		/// Runs the same steps as func_80011ED4_ee from the clearing of bit 0 at byte 2 onward,
		/// without building a frame. It expects V0 to hold the byte read from V1+2, A0 the base
		/// whose +164 word is the root, S1 the record and S2 the row index. SP must point at a
		/// 56-byte frame with RA, S2, S1 and S0 saved at SP+52..40, which it restores and releases.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_8001203C_ee(CpuContext c, IMemory m) {
			PSMemory a = (PSMemory)m;
			c.V0 = c.V0 & 254U;
			a.WriteU8(c.V1 + 2U, (byte)c.V0);
			c.V0 = a.ReadU32(c.A0 + 164U);
			c.V0 = a.ReadU32(c.V0 + 116U);
			c.T0 = 0U;
			c.V0 = a.ReadU32(c.V0 + 4U);
			c.V1 = 2148466688U;
			c.V0 = a.ReadU32(c.V0 + 32U);
			c.T6 = c.V1 - 4508U;
			c.V1 = a.ReadU32(c.V0 + 20U);
			c.T3 = 16711680U;
			c.V0 = a.ReadU8(c.V1 + 1U);
			c.T3 = c.T3 | 65535U;
			c.V0 = c.V0 & 254U;
			a.WriteU8(c.V1 + 1U, (byte)c.V0);
			c.V0 = a.ReadU32(c.A0 + 164U);
			c.T2 = 65536U;
			c.V0 = a.ReadU32(c.V0 + 116U);
			c.T2 = c.T2 | 118U;
			c.V0 = a.ReadU32(c.V0 + 4U);
			c.V1 = 2147614720U;
			c.V0 = a.ReadU32(c.V0 + 32U);
			c.T5 = c.V1 - 21304U;
			c.V1 = a.ReadU32(c.V0 + 20U);
			c.T4 = c.S2 & 255;
			c.V0 = a.ReadU8(c.V1);
			c.T1 = c.S1;
			c.V0 = c.V0 & 254U;
			a.WriteU8(c.V1, (byte)c.V0);
			// Four slots are scanned over 64-byte entries, with the last matching entry stored at
			// S1+28+4*T0.
			while(true) {
				Interrupts.Poll(c, m);
				c.V0 = a.ReadU32(c.T6 + 24U);
				c.V0 = a.ReadU32(c.V0 + 84U);
				c.A1 = a.ReadU16(c.V0 + 8U);
				c.A0 = a.ReadU32(c.V0 + 12U);
				c.V0 = c.A1;
				if (c.V0 == 0U) {
					c.A1 = c.A1 - 1U;
				} else {
					c.A1 = c.A1 - 1U;
					c.V0 = c.T0 << 2;
					c.V1 = c.T4 << 4;
					c.V0 = c.V0 + c.V1;
					c.A3 = c.V0 + c.T5;
					c.A2 = c.T1;
					while(true) {
						Interrupts.Poll(c, m);
						c.V0 = a.ReadU32(c.A0 + 4U);
						c.V0 = c.V0 & c.T3;
						if (c.V0 == c.T2) {
							c.V1 = a.ReadU32(c.A0);
							c.V0 = a.ReadU32(c.A3);
							if (c.V1 == c.V0) {
								a.WriteU32(c.A2 + 28U, c.A0);
							}
						}
						c.A0 = c.A0 + 64U;
						c.V0 = c.A1;
						if (c.V0 == 0U) {
							break;
						}
						c.A1 = c.A1 - 1U;
					}
					c.A1 = c.A1 - 1U;
				}
				c.T0 = c.T0 + 1U;
				c.V0 = (c.T0 < 4U) ? 1U : 0U;
				if (c.V0 == 0U) {
					break;
				}
				c.T1 = c.T1 + 4U;
			}
			c.T1 = c.T1 + 4U;
			c.A0 = 527U;
			c.RA = 2147557696U;
			MediEvil_game.func_800A8648(c, m);
			c.V0 = a.ReadU32(c.V0 + 24U);
			c.T0 = 0U;
			c.V0 = a.ReadU32(c.V0);
			c.A3 = c.S1;
			c.A2 = a.ReadU32(c.V0 + 168U);
			// Four 24-byte records give halved sums at S1+44+8*i, with the same signed 16-bit
			// rounding toward the arithmetic shift.
			while(true) {
				Interrupts.Poll(c, m);
				c.A1 = c.A2 + 12U;
				c.V0 = a.ReadU32(c.A2 + 4U);
				c.V1 = a.ReadU32(c.A1 + 4U);
				c.A0 = a.ReadU16(c.V0);
				c.V0 = a.ReadU16(c.V1);
				c.A0 = c.A0 + c.V0;
				a.WriteU16(c.SP + 32U, (ushort)c.A0);
				c.V0 = a.ReadU32(c.A2 + 4U);
				c.V1 = a.ReadU32(c.A1 + 4U);
				c.V0 = a.ReadU16(c.V0 + 2U);
				c.V1 = a.ReadU16(c.V1 + 2U);
				c.A0 = c.A0 << 16;
				c.V0 = c.V0 + c.V1;
				a.WriteU16(c.SP + 34U, (ushort)c.V0);
				c.V0 = a.ReadU32(c.A2 + 4U);
				c.V1 = a.ReadU32(c.A1 + 4U);
				c.V0 = a.ReadU16(c.V0 + 4U);
				c.V1 = a.ReadU16(c.V1 + 4U);
				c.A0 = (uint)((int)c.A0 >> 17);
				c.V0 = c.V0 + c.V1;
				a.WriteU16(c.SP + 36U, (ushort)c.V0);
				a.WriteU16(c.A3 + 44U, (ushort)c.A0);
				c.V0 = a.ReadU16(c.SP + 34U);
				c.T0 = c.T0 + 1U;
				c.V0 = c.V0 << 16;
				c.V0 = (uint)((int)c.V0 >> 17);
				a.WriteU16(c.A3 + 46U, (ushort)c.V0);
				c.V0 = a.ReadU16(c.SP + 36U);
				c.A2 = c.A2 + 24U;
				c.V0 = c.V0 << 16;
				c.V0 = (uint)((int)c.V0 >> 17);
				a.WriteU16(c.A3 + 48U, (ushort)c.V0);
				c.V0 = (c.T0 < 4U) ? 1U : 0U;
				if (c.V0 == 0U) {
					break;
				}
				c.A3 = c.A3 + 8U;
			}
			c.A3 = c.A3 + 8U;
			c.V0 = a.ReadU32(c.S1 + 28U);
			c.V1 = a.ReadU32(c.S1 + 32U);
			c.A0 = a.ReadU16(c.V0 + 20U);
			c.V0 = a.ReadU16(c.V1 + 20U);
			c.A0 = c.A0 + c.V0;
			a.WriteU16(c.SP + 32U, (ushort)c.A0);
			c.V0 = a.ReadU32(c.S1 + 28U);
			c.V1 = a.ReadU32(c.S1 + 32U);
			c.V0 = a.ReadU16(c.V0 + 22U);
			c.V1 = a.ReadU16(c.V1 + 22U);
			c.A0 = c.A0 << 16;
			c.V0 = c.V0 + c.V1;
			a.WriteU16(c.SP + 34U, (ushort)c.V0);
			c.V0 = a.ReadU32(c.S1 + 28U);
			c.V1 = a.ReadU32(c.S1 + 32U);
			c.V0 = a.ReadU16(c.V0 + 24U);
			c.V1 = a.ReadU16(c.V1 + 24U);
			c.A0 = (uint)((int)c.A0 >> 17);
			c.V0 = c.V0 + c.V1;
			a.WriteU16(c.SP + 36U, (ushort)c.V0);
			a.WriteU16(c.S1 + 76U, (ushort)c.A0);
			c.V0 = a.ReadU16(c.SP + 34U);
			c.V0 = c.V0 << 16;
			c.V0 = (uint)((int)c.V0 >> 17);
			a.WriteU16(c.S1 + 78U, (ushort)c.V0);
			c.V0 = a.ReadU16(c.SP + 36U);
			c.V0 = c.V0 << 16;
			c.V0 = (uint)((int)c.V0 >> 17);
			a.WriteU16(c.S1 + 80U, (ushort)c.V0);
			c.V0 = a.ReadU32(c.S1 + 36U);
			c.V1 = a.ReadU32(c.S1 + 40U);
			c.A0 = a.ReadU16(c.V0 + 20U);
			c.V0 = a.ReadU16(c.V1 + 20U);
			c.A0 = c.A0 + c.V0;
			a.WriteU16(c.SP + 32U, (ushort)c.A0);
			c.V0 = a.ReadU32(c.S1 + 36U);
			c.V1 = a.ReadU32(c.S1 + 40U);
			c.V0 = a.ReadU16(c.V0 + 22U);
			c.V1 = a.ReadU16(c.V1 + 22U);
			c.A0 = c.A0 << 16;
			c.V0 = c.V0 + c.V1;
			a.WriteU16(c.SP + 34U, (ushort)c.V0);
			c.V0 = a.ReadU32(c.S1 + 36U);
			c.V1 = a.ReadU32(c.S1 + 40U);
			c.V0 = a.ReadU16(c.V0 + 24U);
			c.V1 = a.ReadU16(c.V1 + 24U);
			c.A0 = (uint)((int)c.A0 >> 17);
			c.V0 = c.V0 + c.V1;
			a.WriteU16(c.SP + 36U, (ushort)c.V0);
			a.WriteU16(c.S1 + 84U, (ushort)c.A0);
			c.V0 = a.ReadU16(c.SP + 34U);
			c.V0 = c.V0 << 16;
			c.V0 = (uint)((int)c.V0 >> 17);
			a.WriteU16(c.S1 + 86U, (ushort)c.V0);
			// S1+0..4 get the second midpoint minus the first, truncated to 16 bits.
			c.V0 = c.A0;
			c.A0 = a.ReadU16(c.S1 + 76U);
			c.V1 = a.ReadU16(c.SP + 36U);
			c.V0 = c.V0 - c.A0;
			c.V1 = c.V1 << 16;
			a.WriteU16(c.S1 + 0U, (ushort)c.V0);
			c.V0 = a.ReadU16(c.S1 + 86U);
			c.A0 = a.ReadU16(c.S1 + 78U);
			c.V1 = (uint)((int)c.V1 >> 17);
			a.WriteU16(c.S1 + 88U, (ushort)c.V1);
			c.V0 = c.V0 - c.A0;
			c.A0 = 528482304U;
			a.WriteU16(c.S1 + 2U, (ushort)c.V0);
			c.V0 = c.V1;
			c.V1 = a.ReadU16(c.S1 + 80U);
			c.A0 = a.ReadU32(c.A0 + 164U);
			c.V0 = c.V0 - c.V1;
			a.WriteU16(c.S1 + 4U, (ushort)c.V0);
			c.V0 = a.ReadU32(c.A0 + 12U);
			c.V0 = a.ReadU32(c.V0 + 40U);
			c.V0 = c.V0 & 512U;
			// With bit 512 clear, the table at offset -21320 is used; otherwise the one 8 bytes
			// later at -21312 is used.
			if (c.V0 == 0U) {
				c.V0 = 2147614720U;
				c.V0 = c.V0 - 21320U;
			} else {
				c.V0 = 2147614720U;
				c.V0 = c.V0 - 21312U;
			}
			c.V1 = c.S2 & 255;
			c.V1 = c.V1 << 2;
			c.V1 = c.V1 + c.V0;
			c.V0 = a.ReadU32(c.V1);
			a.WriteU32(c.S1 + 8U, c.V0);
			c.RA = 2147558240U;
			MediEvil_ee.func_80012AEC(c, m);
			c.V0 = (uint)(short)a.ReadU16(c.S1 + 84U);
			c.A1 = c.SP + 16U;
			a.WriteU32(c.SP + 16U, c.V0);
			c.V0 = (uint)(short)a.ReadU16(c.S1 + 86U);
			c.A2 = 2148401152U;
			a.WriteU32(c.SP + 20U, c.V0);
			c.V0 = 528482304U;
			c.V1 = (uint)(short)a.ReadU16(c.S1 + 88U);
			c.A0 = a.ReadU32(c.V0 + 164U);
			c.A2 = c.A2 - 30900U;
			a.WriteU32(c.SP + 24U, c.V1);
			c.V0 = a.ReadU32(c.A0 + 40U);
			c.A0 = c.A0 + 16U;
			a.WriteU32(c.SP + 20U, c.V0);
			c.RA = 2147558300U;
			MediEvil_game.func_800A0C3C(c, m);
			c.V0 = uint.MaxValue;
			a.WriteU32(c.S1 + 92U, c.V0);
			// These loads read the words the caller's frame saved, so the caller's S0, S1, S2 and
			// RA come back only if that frame layout is in place.
			c.RA = a.ReadU32(c.SP + 52U);
			c.S2 = a.ReadU32(c.SP + 48U);
			c.S1 = a.ReadU32(c.SP + 44U);
			c.S0 = a.ReadU32(c.SP + 40U);
			c.SP = c.SP + 56U;
		}
	}
}
