/*
 * Two near-identical routines each refresh one entry of a halfword table from a source record,
 * then either move on to the next entry or finish the loop. S0 points at the source record. S3
 * selects the entry, whose address is a table base read from a fixed global word plus S3*2. S1 is
 * a bit mask choosing which fields to refresh, and a nonzero S2 refreshes all of them. S4 counts
 * entries toward 24 and S5 advances by 2 per entry. The two methods differ only in the constant
 * merged into entry+2.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime;
using System.Runtime.CompilerServices;
namespace Recompiled {
	public static partial class MediEvil_game {
		/// <summary>
		/// Clamped source values are packed into bit fields of the halfwords at entry+2, entry+8
		/// and entry+10, each field rewritten by read-modify-write so the neighbouring bits
		/// survive.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_800C26AC(CpuContext c, IMemory m) {
			PSMemory a = (PSMemory) m;
			// Constant OR'd into entry+2 below; it is the only difference from func_800C26B4.
			// Because it is nonzero, the guarded block always runs.
			c.A0 = 36864u;
			if (c.A0 != 0u) {
				// The halfword at S0+10 is sign-extended first: 128 or more clamps to 127 and
				// negatives to 0, so 300 gives 127 and -5 gives 0.
				c.V1 = (uint)(short)(a.ReadU16((c.S0 + 10u)));
				c.V0 = (((int) c.V1 < 128) ? 1u : 0u);
				if (c.V0 == 0u) {
					c.A1 = 127u;
				} else if ((int) c.V1 < 0) {
					c.A1 = 0u;
				}
			}
			// Every later write re-reads the table base the same way and adds S3*2.
			c.V0 = 2148466688u;
			c.V0 = a.ReadU32((c.V0 - 13884u));
			c.V1 = (c.S3 << 1);
			c.V1 = (c.V1 + c.V0);
			c.V0 = (c.A1 | c.A0);
			a.WriteU16((c.V1 + 2u), ((ushort)(c.V0)));
			// This gate pattern repeats below: a section runs when S2 is nonzero or its S1 bit is
			// set, and otherwise jumps to the next label. Bit 128 passes the word at S0+28 and
			// index S3|3 to func_800BC41C.
			if (c.S2 != 0u) {
				c.V0 = (c.S1 & 128u);
			} else {
				c.V0 = (c.S1 & 128u);
				if (c.V0 == 0u) {
					goto L0;
				}
			}
			c.A1 = a.ReadU32((c.S0 + 28u));
			c.A0 = (c.S3 | 3u);
			// RA gets the return address the callee would see on the real CPU, since the context
			// mirrors its link register.
			c.RA = 2148280124u;
			func_800BC41C(c, m);
			L0:;
			// Bit 65536 makes the same call with the word at S0+32 and index S3|7.
			if (c.S2 != 0u) {
				c.V0 = 65536u;
			} else {
				c.V0 = 65536u;
				c.V0 = (c.S1 & c.V0);
				if (c.V0 == 0u) {
					goto L1;
				}
			}
			c.A1 = a.ReadU32((c.S0 + 32u));
			c.A0 = (c.S3 | 7u);
			c.RA = 2148280156u;
			func_800BC41C(c, m);
			L1:;
			// Bit 131072 copies the whole halfword at S0+58 into entry+8. This copy must come
			// before the partial updates of entry+8 below, which overwrite fields of it.
			if (c.S2 != 0u) {
				c.V0 = (c.S3 << 1);
			} else {
				c.V0 = (c.S3 << 1);
				c.V0 = 131072u;
				c.V0 = (c.S1 & c.V0);
				if (c.V0 == 0u) {
					c.V0 = (c.S3 << 1);
					goto L2;
				}
				c.V0 = (c.S3 << 1);
			}
			c.V1 = 2148466688u;
			c.V1 = a.ReadU32((c.V1 - 13884u));
			c.A0 = a.ReadU16((c.S0 + 58u));
			c.V0 = (c.V0 + c.V1);
			a.WriteU16((c.V0 + 8u), ((ushort)(c.A0)));
			L2:;
			// Bit 262144 copies the halfword at S0+60 into entry+10, likewise ahead of the field
			// updates of entry+10.
			if (c.S2 != 0u) {
				c.V0 = (c.S3 << 1);
			} else {
				c.V0 = (c.S3 << 1);
				c.V0 = 262144u;
				c.V0 = (c.S1 & c.V0);
				if (c.V0 == 0u) {
					c.V0 = (c.S3 << 1);
					goto L3;
				}
				c.V0 = (c.S3 << 1);
			}
			c.V1 = 2148466688u;
			c.V1 = a.ReadU32((c.V1 - 13884u));
			c.A0 = a.ReadU16((c.S0 + 60u));
			c.V0 = (c.V0 + c.V1);
			a.WriteU16((c.V0 + 10u), ((ushort)(c.A0)));
			L3:;
			// Bit 2048 puts the halfword at S0+48, clamped to 127, into the high byte of entry+8
			// and keeps the low byte.
			if (c.S2 != 0u) {
				c.V0 = (c.S1 & 2048u);
			} else {
				c.V0 = (c.S1 & 2048u);
				if (c.V0 == 0u) {
					goto L5;
				}
			}
			c.A1 = a.ReadU16((c.S0 + 48u));
			c.V0 = ((c.A1 < 128u) ? 1u : 0u);
			if (c.V0 == 0u) {
				c.A1 = 127u;
			}
			// A2 adds 128, which becomes bit 15 after the shift, only when the bit-256 gate is
			// open and the word at S0+36 equals 5. For example, A1=100, A2=128 and an old low byte
			// of 42 give (228<<8)|42 = 58410.
			if (c.S2 != 0u) {
				c.A2 = 0u;
			} else {
				c.A2 = 0u;
				c.V0 = (c.S1 & 256u);
				if (c.V0 == 0u) {
					goto L4;
				}
			}
			c.V1 = a.ReadU32((c.S0 + 36u));
			c.V0 = 5u;
			if (c.V1 == c.V0) {
				c.A2 = 128u;
			}
			L4:;
			c.V0 = 2148466688u;
			c.V0 = a.ReadU32((c.V0 - 13884u));
			c.A0 = (c.S3 << 1);
			c.A0 = (c.A0 + c.V0);
			c.V0 = a.ReadU16((c.A0 + 8u));
			c.V1 = (c.V0 & 255u);
			c.V0 = (c.A1 | c.A2);
			c.V0 = (c.V0 << 8);
			c.V1 = (c.V1 | c.V0);
			a.WriteU16((c.A0 + 8u), ((ushort)(c.V1)));
			L5:;
			// Bit 4096 puts the halfword at S0+50, clamped to 15, into bits 4–7 of entry+8; mask
			// 65295 clears exactly those bits.
			if (c.S2 != 0u) {
				c.V0 = (c.S1 & 4096u);
			} else {
				c.V0 = (c.S1 & 4096u);
				if (c.V0 == 0u) {
					goto L6;
				}
			}
			c.A1 = a.ReadU16((c.S0 + 50u));
			c.V0 = ((c.A1 < 16u) ? 1u : 0u);
			if (c.V0 == 0u) {
				c.A1 = 15u;
			}
			c.V0 = 2148466688u;
			c.V0 = a.ReadU32((c.V0 - 13884u));
			c.A0 = (c.S3 << 1);
			c.A0 = (c.A0 + c.V0);
			c.V0 = a.ReadU16((c.A0 + 8u));
			c.V1 = (c.A1 << 4);
			c.V0 = (c.V0 & 65295u);
			c.V0 = (c.V0 | c.V1);
			a.WriteU16((c.A0 + 8u), ((ushort)(c.V0)));
			L6:;
			// Bit 8192 takes the halfword at S0+52, clamped to 127, ORs in a mode from A2, and
			// shifts the result left 6 into entry+10, keeping its low 6 bits.
			if (c.S2 != 0u) {
				c.V0 = (c.S1 & 8192u);
			} else {
				c.V0 = (c.S1 & 8192u);
				if (c.V0 == 0u) {
					goto L10;
				}
			}
			c.A1 = a.ReadU16((c.S0 + 52u));
			c.V0 = ((c.A1 < 128u) ? 1u : 0u);
			if (c.V0 == 0u) {
				c.A1 = 127u;
			}
			// A2 defaults to 256. When the bit-512 gate is open, the word at S0+40 maps 1 to 0, 5
			// to 512 and 7 to 768; any other value keeps 256.
			if (c.S2 != 0u) {
				c.A2 = 256u;
			} else {
				c.A2 = 256u;
				c.V0 = (c.S1 & 512u);
				if (c.V0 == 0u) {
					goto L9;
				}
			}
			c.V1 = a.ReadU32((c.S0 + 40u));
			c.V0 = 5u;
			if (c.V1 == c.V0) {
				c.V0 = (((int) c.V1 < 6) ? 1u : 0u);
			} else {
				c.V0 = (((int) c.V1 < 6) ? 1u : 0u);
				if (c.V0 == 0u) {
					c.V0 = 1u;
				} else {
					c.V0 = 1u;
					if (c.V1 != c.V0) {
						goto L9;
					}
					goto L7;
				}
				c.V0 = 7u;
				if (c.V1 != c.V0) {
					goto L9;
				}
				goto L8;
				L7:;
				c.A2 = 0u;
				goto L9;
			}
			c.A2 = 512u;
			goto L9;
			L8:;
			c.A2 = 768u;
			L9:;
			c.V0 = 2148466688u;
			c.V0 = a.ReadU32((c.V0 - 13884u));
			c.A0 = (c.S3 << 1);
			c.A0 = (c.A0 + c.V0);
			c.V0 = a.ReadU16((c.A0 + 10u));
			c.V1 = (c.V0 & 63u);
			// Example: A1=127 and A2=512 give 639<<6 = 40896, which is ORed with the old low 6
			// bits. The ushort cast drops anything above bit 15.
			c.V0 = (c.A1 | c.A2);
			c.V0 = (c.V0 << 6);
			c.V1 = (c.V1 | c.V0);
			a.WriteU16((c.A0 + 10u), ((ushort)(c.V1)));
			L10:;
			// Bit 16384 puts the halfword at S0+54, clamped to 31, into bits 0–4 of entry+10. Bit
			// 5 (A2 = 32) is set only when the bit-1024 gate is open and the word at S0+44 equals
			// 7; a value of 3 leaves it clear.
			if (c.S2 != 0u) {
				c.V0 = (c.S1 & 16384u);
			} else {
				c.V0 = (c.S1 & 16384u);
				if (c.V0 == 0u) {
					goto L12;
				}
			}
			c.A1 = a.ReadU16((c.S0 + 54u));
			c.V0 = ((c.A1 < 32u) ? 1u : 0u);
			if (c.V0 == 0u) {
				c.A1 = 31u;
			}
			if (c.S2 != 0u) {
				c.A2 = 0u;
			} else {
				c.A2 = 0u;
				c.V0 = (c.S1 & 1024u);
				if (c.V0 == 0u) {
					goto L11;
				}
			}
			c.V1 = a.ReadU32((c.S0 + 44u));
			c.V0 = 3u;
			if (c.V1 == c.V0) {
				c.V0 = 7u;
			} else {
				c.V0 = 7u;
				if (c.V1 == c.V0) {
					c.A2 = 32u;
				}
			}
			L11:;
			c.V0 = 2148466688u;
			c.V0 = a.ReadU32((c.V0 - 13884u));
			c.A0 = (c.S3 << 1);
			c.A0 = (c.A0 + c.V0);
			c.V0 = a.ReadU16((c.A0 + 10u));
			c.V1 = (c.A1 | c.A2);
			c.V0 = (c.V0 & 65472u);
			c.V0 = (c.V0 | c.V1);
			a.WriteU16((c.A0 + 10u), ((ushort)(c.V0)));
			L12:;
			// Bit 32768 puts the halfword at S0+56, clamped to 15, into the low 4 bits of entry+8;
			// mask 65520 clears just those bits.
			if (c.S2 != 0u) {
				c.V0 = (c.S1 & 32768u);
			} else {
				c.V0 = (c.S1 & 32768u);
				if (c.V0 == 0u) {
					goto L13;
				}
			}
			c.A1 = a.ReadU16((c.S0 + 56u));
			c.V0 = ((c.A1 < 16u) ? 1u : 0u);
			if (c.V0 == 0u) {
				c.A1 = 15u;
			}
			c.V0 = 2148466688u;
			c.V0 = a.ReadU32((c.V0 - 13884u));
			c.V1 = (c.S3 << 1);
			c.V1 = (c.V1 + c.V0);
			c.V0 = a.ReadU16((c.V1 + 8u));
			c.V0 = (c.V0 & 65520u);
			c.V0 = (c.V0 | c.A1);
			a.WriteU16((c.V1 + 8u), ((ushort)(c.V0)));
			L13:;
			// While fewer than 24 entries are done, S5 steps by 2 and control passes to
			// func_800C24C0 for the next entry, returning right after that call.
			c.S4 = (c.S4 + 1u);
			c.V0 = (((int) c.S4 < 24) ? 1u : 0u);
			if (c.V0 != 0u) {
				c.S5 = (c.S5 + 2u);
				func_800C24C0(c, m);
				return;
			}
			// After the 24th entry, a two-pass loop keeps its counter at SP+16 and a value at
			// SP+20. Each pass multiplies the value by 13 (shift-add to 3v, shift to 12v, plus v),
			// so it goes 1, 13, 169, and interrupts are polled on each pass.
			c.S5 = (c.S5 + 2u);
			c.V0 = 1u;
			a.WriteU32((c.SP + 20u), c.V0);
			a.WriteU32((c.SP + 16u), 0u);
			goto L15;
			L14:;
			Interrupts.Poll(c, m);
			c.V1 = a.ReadU32((c.SP + 20u));
			c.V0 = (c.V1 << 1);
			c.V0 = (c.V0 + c.V1);
			c.V0 = (c.V0 << 2);
			c.V0 = (c.V0 + c.V1);
			a.WriteU32((c.SP + 20u), c.V0);
			c.V0 = a.ReadU32((c.SP + 16u));
			c.V0 = (c.V0 + 1u);
			a.WriteU32((c.SP + 16u), c.V0);
			L15:;
			c.V0 = a.ReadU32((c.SP + 16u));
			c.V0 = (((int) c.V0 < 2) ? 1u : 0u);
			if (c.V0 != 0u) {
				goto L14;
			}
			// Reloads RA and S0–S5 from the 56-byte stack frame and releases it, so the caller
			// gets back its saved registers.
			c.RA = a.ReadU32((c.SP + 48u));
			c.S5 = a.ReadU32((c.SP + 44u));
			c.S4 = a.ReadU32((c.SP + 40u));
			c.S3 = a.ReadU32((c.SP + 36u));
			c.S2 = a.ReadU32((c.SP + 32u));
			c.S1 = a.ReadU32((c.SP + 28u));
			c.S0 = a.ReadU32((c.SP + 24u));
			c.SP = (c.SP + 56u);
		}
		
		/// <summary>
		/// Performs the same per-entry update as func_800C26AC step for step, except for the
		/// constant in A0. A change made to only one of the two leaves them out of step.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_800C26B4(CpuContext c, IMemory m) {
			PSMemory a = (PSMemory) m;
			// Constant merged into entry+2 alongside the clamped value from S0+10.
			c.A0 = 40960u;
			if (c.A0 != 0u) {
				c.V1 = (uint)(short)(a.ReadU16((c.S0 + 10u)));
				c.V0 = (((int) c.V1 < 128) ? 1u : 0u);
				if (c.V0 == 0u) {
					c.A1 = 127u;
				} else if ((int) c.V1 < 0) {
					c.A1 = 0u;
				}
			}
			c.V0 = 2148466688u;
			c.V0 = a.ReadU32((c.V0 - 13884u));
			c.V1 = (c.S3 << 1);
			c.V1 = (c.V1 + c.V0);
			c.V0 = (c.A1 | c.A0);
			a.WriteU16((c.V1 + 2u), ((ushort)(c.V0)));
			// Gates and packing match the earlier method. Bits 128 and 65536 call func_800BC41C,
			// and bits 131072 and 262144 copy whole halfwords. The remaining bits rewrite fields
			// of entry+8 and entry+10.
			if (c.S2 != 0u) {
				c.V0 = (c.S1 & 128u);
			} else {
				c.V0 = (c.S1 & 128u);
				if (c.V0 == 0u) {
					goto L0;
				}
			}
			c.A1 = a.ReadU32((c.S0 + 28u));
			c.A0 = (c.S3 | 3u);
			c.RA = 2148280124u;
			func_800BC41C(c, m);
			L0:;
			if (c.S2 != 0u) {
				c.V0 = 65536u;
			} else {
				c.V0 = 65536u;
				c.V0 = (c.S1 & c.V0);
				if (c.V0 == 0u) {
					goto L1;
				}
			}
			c.A1 = a.ReadU32((c.S0 + 32u));
			c.A0 = (c.S3 | 7u);
			c.RA = 2148280156u;
			func_800BC41C(c, m);
			L1:;
			if (c.S2 != 0u) {
				c.V0 = (c.S3 << 1);
			} else {
				c.V0 = (c.S3 << 1);
				c.V0 = 131072u;
				c.V0 = (c.S1 & c.V0);
				if (c.V0 == 0u) {
					c.V0 = (c.S3 << 1);
					goto L2;
				}
				c.V0 = (c.S3 << 1);
			}
			c.V1 = 2148466688u;
			c.V1 = a.ReadU32((c.V1 - 13884u));
			c.A0 = a.ReadU16((c.S0 + 58u));
			c.V0 = (c.V0 + c.V1);
			a.WriteU16((c.V0 + 8u), ((ushort)(c.A0)));
			L2:;
			if (c.S2 != 0u) {
				c.V0 = (c.S3 << 1);
			} else {
				c.V0 = (c.S3 << 1);
				c.V0 = 262144u;
				c.V0 = (c.S1 & c.V0);
				if (c.V0 == 0u) {
					c.V0 = (c.S3 << 1);
					goto L3;
				}
				c.V0 = (c.S3 << 1);
			}
			c.V1 = 2148466688u;
			c.V1 = a.ReadU32((c.V1 - 13884u));
			c.A0 = a.ReadU16((c.S0 + 60u));
			c.V0 = (c.V0 + c.V1);
			a.WriteU16((c.V0 + 10u), ((ushort)(c.A0)));
			L3:;
			if (c.S2 != 0u) {
				c.V0 = (c.S1 & 2048u);
			} else {
				c.V0 = (c.S1 & 2048u);
				if (c.V0 == 0u) {
					goto L5;
				}
			}
			c.A1 = a.ReadU16((c.S0 + 48u));
			c.V0 = ((c.A1 < 128u) ? 1u : 0u);
			if (c.V0 == 0u) {
				c.A1 = 127u;
			}
			if (c.S2 != 0u) {
				c.A2 = 0u;
			} else {
				c.A2 = 0u;
				c.V0 = (c.S1 & 256u);
				if (c.V0 == 0u) {
					goto L4;
				}
			}
			c.V1 = a.ReadU32((c.S0 + 36u));
			c.V0 = 5u;
			if (c.V1 == c.V0) {
				c.A2 = 128u;
			}
			L4:;
			c.V0 = 2148466688u;
			c.V0 = a.ReadU32((c.V0 - 13884u));
			c.A0 = (c.S3 << 1);
			c.A0 = (c.A0 + c.V0);
			c.V0 = a.ReadU16((c.A0 + 8u));
			c.V1 = (c.V0 & 255u);
			c.V0 = (c.A1 | c.A2);
			c.V0 = (c.V0 << 8);
			c.V1 = (c.V1 | c.V0);
			a.WriteU16((c.A0 + 8u), ((ushort)(c.V1)));
			L5:;
			if (c.S2 != 0u) {
				c.V0 = (c.S1 & 4096u);
			} else {
				c.V0 = (c.S1 & 4096u);
				if (c.V0 == 0u) {
					goto L6;
				}
			}
			c.A1 = a.ReadU16((c.S0 + 50u));
			c.V0 = ((c.A1 < 16u) ? 1u : 0u);
			if (c.V0 == 0u) {
				c.A1 = 15u;
			}
			c.V0 = 2148466688u;
			c.V0 = a.ReadU32((c.V0 - 13884u));
			c.A0 = (c.S3 << 1);
			c.A0 = (c.A0 + c.V0);
			c.V0 = a.ReadU16((c.A0 + 8u));
			c.V1 = (c.A1 << 4);
			c.V0 = (c.V0 & 65295u);
			c.V0 = (c.V0 | c.V1);
			a.WriteU16((c.A0 + 8u), ((ushort)(c.V0)));
			L6:;
			if (c.S2 != 0u) {
				c.V0 = (c.S1 & 8192u);
			} else {
				c.V0 = (c.S1 & 8192u);
				if (c.V0 == 0u) {
					goto L10;
				}
			}
			c.A1 = a.ReadU16((c.S0 + 52u));
			c.V0 = ((c.A1 < 128u) ? 1u : 0u);
			if (c.V0 == 0u) {
				c.A1 = 127u;
			}
			if (c.S2 != 0u) {
				c.A2 = 256u;
			} else {
				c.A2 = 256u;
				c.V0 = (c.S1 & 512u);
				if (c.V0 == 0u) {
					goto L9;
				}
			}
			// Same mode mapping as before: 1 gives 0, 5 gives 512, 7 gives 768, and anything else
			// gives 256.
			c.V1 = a.ReadU32((c.S0 + 40u));
			c.V0 = 5u;
			if (c.V1 == c.V0) {
				c.V0 = (((int) c.V1 < 6) ? 1u : 0u);
			} else {
				c.V0 = (((int) c.V1 < 6) ? 1u : 0u);
				if (c.V0 == 0u) {
					c.V0 = 1u;
				} else {
					c.V0 = 1u;
					if (c.V1 != c.V0) {
						goto L9;
					}
					goto L7;
				}
				c.V0 = 7u;
				if (c.V1 != c.V0) {
					goto L9;
				}
				goto L8;
				L7:;
				c.A2 = 0u;
				goto L9;
			}
			c.A2 = 512u;
			goto L9;
			L8:;
			c.A2 = 768u;
			L9:;
			c.V0 = 2148466688u;
			c.V0 = a.ReadU32((c.V0 - 13884u));
			c.A0 = (c.S3 << 1);
			c.A0 = (c.A0 + c.V0);
			c.V0 = a.ReadU16((c.A0 + 10u));
			c.V1 = (c.V0 & 63u);
			c.V0 = (c.A1 | c.A2);
			c.V0 = (c.V0 << 6);
			c.V1 = (c.V1 | c.V0);
			a.WriteU16((c.A0 + 10u), ((ushort)(c.V1)));
			L10:;
			if (c.S2 != 0u) {
				c.V0 = (c.S1 & 16384u);
			} else {
				c.V0 = (c.S1 & 16384u);
				if (c.V0 == 0u) {
					goto L12;
				}
			}
			c.A1 = a.ReadU16((c.S0 + 54u));
			c.V0 = ((c.A1 < 32u) ? 1u : 0u);
			if (c.V0 == 0u) {
				c.A1 = 31u;
			}
			if (c.S2 != 0u) {
				c.A2 = 0u;
			} else {
				c.A2 = 0u;
				c.V0 = (c.S1 & 1024u);
				if (c.V0 == 0u) {
					goto L11;
				}
			}
			c.V1 = a.ReadU32((c.S0 + 44u));
			c.V0 = 3u;
			if (c.V1 == c.V0) {
				c.V0 = 7u;
			} else {
				c.V0 = 7u;
				if (c.V1 == c.V0) {
					c.A2 = 32u;
				}
			}
			L11:;
			c.V0 = 2148466688u;
			c.V0 = a.ReadU32((c.V0 - 13884u));
			c.A0 = (c.S3 << 1);
			c.A0 = (c.A0 + c.V0);
			c.V0 = a.ReadU16((c.A0 + 10u));
			c.V1 = (c.A1 | c.A2);
			c.V0 = (c.V0 & 65472u);
			c.V0 = (c.V0 | c.V1);
			a.WriteU16((c.A0 + 10u), ((ushort)(c.V0)));
			L12:;
			if (c.S2 != 0u) {
				c.V0 = (c.S1 & 32768u);
			} else {
				c.V0 = (c.S1 & 32768u);
				if (c.V0 == 0u) {
					goto L13;
				}
			}
			c.A1 = a.ReadU16((c.S0 + 56u));
			c.V0 = ((c.A1 < 16u) ? 1u : 0u);
			if (c.V0 == 0u) {
				c.A1 = 15u;
			}
			c.V0 = 2148466688u;
			c.V0 = a.ReadU32((c.V0 - 13884u));
			c.V1 = (c.S3 << 1);
			c.V1 = (c.V1 + c.V0);
			c.V0 = a.ReadU16((c.V1 + 8u));
			c.V0 = (c.V0 & 65520u);
			c.V0 = (c.V0 | c.A1);
			a.WriteU16((c.V1 + 8u), ((ushort)(c.V0)));
			L13:;
			// Same ending as before: under 24 entries control continues through func_800C24C0.
			// Otherwise the two-pass multiply-by-13 loop runs and the frame is restored.
			c.S4 = (c.S4 + 1u);
			c.V0 = (((int) c.S4 < 24) ? 1u : 0u);
			if (c.V0 != 0u) {
				c.S5 = (c.S5 + 2u);
				func_800C24C0(c, m);
				return;
			}
			c.S5 = (c.S5 + 2u);
			c.V0 = 1u;
			a.WriteU32((c.SP + 20u), c.V0);
			a.WriteU32((c.SP + 16u), 0u);
			goto L15;
			L14:;
			Interrupts.Poll(c, m);
			c.V1 = a.ReadU32((c.SP + 20u));
			c.V0 = (c.V1 << 1);
			c.V0 = (c.V0 + c.V1);
			c.V0 = (c.V0 << 2);
			c.V0 = (c.V0 + c.V1);
			a.WriteU32((c.SP + 20u), c.V0);
			c.V0 = a.ReadU32((c.SP + 16u));
			c.V0 = (c.V0 + 1u);
			a.WriteU32((c.SP + 16u), c.V0);
			L15:;
			c.V0 = a.ReadU32((c.SP + 16u));
			c.V0 = (((int) c.V0 < 2) ? 1u : 0u);
			if (c.V0 != 0u) {
				goto L14;
			}
			c.RA = a.ReadU32((c.SP + 48u));
			c.S5 = a.ReadU32((c.SP + 44u));
			c.S4 = a.ReadU32((c.SP + 40u));
			c.S3 = a.ReadU32((c.SP + 36u));
			c.S2 = a.ReadU32((c.SP + 32u));
			c.S1 = a.ReadU32((c.SP + 28u));
			c.S0 = a.ReadU32((c.SP + 24u));
			c.SP = (c.SP + 56u);
		}
		
	}
}
