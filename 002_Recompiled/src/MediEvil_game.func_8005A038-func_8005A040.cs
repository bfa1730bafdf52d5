/*
 * Runs a state machine keyed on the word at S2-4508: the value minus 2 indexes jump tables read
 * from guest memory, and each label handles one case. The word at GP+1488 carries the next state
 * between handlers. The first loop polls interrupts and calls handlers until one of them leaves
 * that word nonzero. Later dispatches on the current or the new state choose follow-up work. At
 * l34 the new state is copied back to S2-4508 and control passes to func_8005A0EC's neighbour
 * func_80059EAC.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled {
	public static partial class MediEvil_game {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_8005A038(CpuContext c, IMemory m)              {
			// The cast assumes m is a PSMemory; any other IMemory makes it throw
			// InvalidCastException before any work is done.
			var p = (PSMemory)m;
			c.V0 = 3;
			p.WriteU32(c.S5 + 4u, c.V0);
			// RA is set to the guest address just past each call before the call is made, so the
			// callee sees the return address it would have had.
			c.RA = 0x8005a048;
			func_8009BBFC(c, m);
			c.A0 = 11;
			c.RA = 0x8005a050;
			func_8009B84C(c, m);
			c.A0 = 110;
			c.RA = 0x8005a058;
			func_8006DBD8(c, m);
			// The word at GP+1488 is cleared here, so the loop at l1 keeps running until some
			// handler stores a nonzero next state.
			p.WriteU32(c.GP + 1488, 0);
			c.V0 = 0x800C0000;
			// S4 holds the base of the first jump table, which has one 4-byte entry per state from
			// 2 to 9.
			c.S4 = c.V0 + 23908;
			c.V0 = 0x800F0000;
			c.S1 = c.V0 - 4532;
			l1:
				Interrupts.Poll(c, m);
				// V1 = state - 2 is compared unsigned, so states 0 and 1 wrap to huge values and
				// fail the "< 8" test. For example, state 5 gives V1 = 3, which selects the entry
				// at S4 + 12.
				c.V0 = p.ReadU32(c.S2 - 4508);
				c.V1 = c.V0 - 2;
				c.V0 = c.V1 < 8 ? 1u : 0u;
				if (c.V0 == 0) {
					c.V0 = c.V1 << 2;
					goto l14;
				}
				c.V0 = c.V1 << 2;
				c.V0 = c.V0 + c.S4;
				c.V0 = p.ReadU32(c.V0);
				switch (c.V0) {
					case 0x8005a12c: goto l2;
					case 0x8005a140: goto l3;
					case 0x8005a154: goto l4;
					case 0x8005a174: goto l5;
					case 0x8005a1ec: goto l9;
					case 0x8005a1fc: goto l10;
					case 0x8005a24c: goto l14;
					case 0x8005a290: goto l15;
					case 0x8005a2cc: goto l16;
					case 0x8005a2d8: goto l17;
					case 0x8005a304: goto l18;
					case 0x8005a314: goto l19;
					case 0x8005a324: goto l20;
					case 0x8005a334: goto l21;
					case 0x8005a370: goto l22;
					case 0x8005a38c: goto l23;
					case 0x8005a4b8: goto l28;
					case 0x8005a4c8: goto l29;
					case 0x8005a4d0: goto l30;
					case 0x8005a4e0: goto l31;
					case 0x8005a4f8: goto l32;
					case 0x8005a514: goto l33;
					case 0x8005a53c: goto l34;
					// A table entry that matches no label here is handed to Dispatcher.Call, and
					// the method then returns without storing the new state.
					default: goto lw1;
				}
				lw1:
				Dispatcher.Call(c, m, c.V0);
				return;
			l2:
				c.RA = 0x8005a134;
				Dispatcher.Call(c, m, 2147557436u);
				p.WriteU32(c.GP + 1488, c.V0);
				goto l14;
			l3:
				c.RA = 0x8005a148;
				func_8002364C(c, m);
				p.WriteU32(c.GP + 1488, c.V0);
				goto l14;
			l4:
				c.V0 = p.ReadU32(c.S1 + 20u);
				c.V0 += 1;
				p.WriteU32(c.S1 + 20u, c.V0);
				c.RA = 0x8005a168;
				Dispatcher.Call(c, m, 2147549656u);
				p.WriteU32(c.GP + 1488, c.V0);
				goto l14;
			l5:
				c.A0 = 0x1F800000;
			l6:
				Interrupts.Poll(c, m);
				// A0 is 0x1F800000 | 1004 for the first func_800A3D8C call. Its result is stored
				// at 0x1F800000 and later passed back to that same function as A0.
				c.A0 |= 1004;
				c.RA = 0x8005a180;
				func_800A3D8C(c, m);
				c.A0 = p.ReadU32(c.S5 + 4u);
				c.At = 0x1F800000;
				p.WriteU32(c.At, c.V0);
				c.RA = 0x8005a194;
				Dispatcher.Call(c, m, 0x800795E0u);
				c.A0 = 0x1F800000;
				c.A0 = p.ReadU32(c.A0);
				c.RA = 0x8005a1a4;
				func_800A3D8C(c, m);
				// Chooses the next state from the current one. State 6 gives 2 and state 5 gives
				// 3; state 8 reaches l13 with V1 = 8, so 8 is stored. Any other state leaves
				// GP+1488 unchanged.
				c.V1 = p.ReadU32(c.S2 - 4508);
				c.V0 = 6;
				if (c.V1 == c.V0) goto l11;
				c.V0 = c.V1 < 7 ? 1u : 0u;
				if (c.V0 == 0) goto l7;
				c.V0 = 5;
				if (c.V1 != c.V0) {
					c.V0 = 3;
					goto l14;
				}
				c.V0 = 3;
				goto l8;
			l7:
				c.V0 = 8;
				if (c.V1 != c.V0) goto l14;
				goto l13;
			l8:
				p.WriteU32(c.GP + 1488, c.V0);
				goto l14;
			l9:
				c.V0 = p.ReadU32(c.GP + 248u);
				c.A0 = 0x1F800000;
				if (c.V0 == 0) goto l6;
			l10:
				c.RA = 0x8005a204;
				Dispatcher.Call(c, m, 2147553944u);
				p.WriteU32(c.GP + 1488, c.V0);
				// If the call's result equals S3 and the state is 8, the next state is 2. For
				// other states the choice is made at l12 from flag bit 4096 at S0+8: clear gives
				// 6, set gives 2.
				if (c.V0 != c.S3) goto l14;
				c.V0 = 8;
				c.V1 = p.ReadU32(c.S2 - 4508);
				if (c.V1 != c.V0) goto l12;
			l11:
				c.V0 = 2;
				p.WriteU32(c.GP + 1488, c.V0);
				goto l14;
			l12:
				c.V0 = p.ReadU32(c.S0 + 8u);
				c.V0 &= 4096;
				if (c.V0 == 0) {
					c.V1 = 6;
				} else {
					c.V1 = 2;
				}
			l13:
				p.WriteU32(c.GP + 1488, c.V1);
			l14:
				c.V0 = p.ReadU32(c.GP + 1488);
				if (c.V0 == 0) goto l1;
				c.V0 = p.ReadU32(c.S2 - 4508);
				c.V1 = c.V0 - 2;
				c.V0 = c.V1 < 8 ? 1u : 0u;
				if (c.V0 == 0) goto l34;
				c.V0 = 0x800C0000;
				c.V0 = c.V0 + 23940;
				c.V1 = c.V1 << 2;
				c.V1 = c.V1 + c.V0;
				c.V0 = p.ReadU32(c.V1);
				switch (c.V0) {
					case 0x8005a290: goto l15;
					case 0x8005a2cc: goto l16;
					case 0x8005a2d8: goto l17;
					case 0x8005a304: goto l18;
					case 0x8005a314: goto l19;
					case 0x8005a324: goto l20;
					case 0x8005a334: goto l21;
					case 0x8005a370: goto l22;
					case 0x8005a38c: goto l23;
					case 0x8005a4b8: goto l28;
					case 0x8005a4c8: goto l29;
					case 0x8005a4d0: goto l30;
					case 0x8005a4e0: goto l31;
					case 0x8005a4f8: goto l32;
					case 0x8005a514: goto l33;
					case 0x8005a53c: goto l34;
					default: goto lw2;
				}
				lw2:
				Dispatcher.Call(c, m, c.V0);
				return;
			l15:
				c.RA = 0x8005a298;
				Dispatcher.Call(c, m, 2147556792u);
				// After this call the next state, not the current one, selects the case. Next
				// state - 1 must be below 12, so only states 1 to 12 use the table at +23972.
				c.V0 = p.ReadU32(c.GP + 1488);
				c.V1 = c.V0 - 1;
				c.V0 = c.V1 < 12 ? 1u : 0u;
				if (c.V0 == 0) goto l34;
				c.V0 = 0x800C0000;
				c.V0 = c.V0 + 23972;
				c.V1 = c.V1 << 2;
				c.V1 = c.V1 + c.V0;
				c.V0 = p.ReadU32(c.V1);
				switch (c.V0) {
					case 0x8005a2cc: goto l16;
					case 0x8005a2d8: goto l17;
					case 0x8005a304: goto l18;
					case 0x8005a314: goto l19;
					case 0x8005a324: goto l20;
					case 0x8005a370: goto l22;
					case 0x8005a38c: goto l23;
					case 0x8005a4b8: goto l28;
					case 0x8005a4d0: goto l30;
					case 0x8005a53c: goto l34;
					default: goto lw3;
				}
				lw3:
				Dispatcher.Call(c, m, c.V0);
				return;
			l16:
				c.V0 = 6;
				p.WriteU32(c.S0 + 20u, c.V0);
				goto l30;
			l17:
				c.V0 = p.ReadU32(c.S0 + 8u);
				// Sets bit 1024 in the word at S0+8. It then calls func_8005A6B0, copies S3 into
				// GP+252, makes 4 the next state and clears GP+1492.
				c.V0 |= 1024;
				p.WriteU32(c.S0 + 8u, c.V0);
				c.RA = 0x8005a2ec;
				func_8005A6B0(c, m);
				c.V0 = 4;
				p.WriteU32(c.GP + 252u, c.S3);
				p.WriteU32(c.GP + 1488, c.V0);
				p.WriteU32(c.GP + 1492u, 0);
				goto l34;
			l18:
				c.V0 = 9;
				p.WriteU32(c.GP + 1488, c.V0);
				goto l34;
			l19:
				c.V0 = 6;
				p.WriteU32(c.GP + 1488, c.V0);
				goto l34;
			l20:
				c.V0 = 2;
				p.WriteU32(c.GP + 1488, c.V0);
				goto l34;
			l21:
				c.RA = 0x8005a33c;
				func_80023A30(c, m);
				// Dispatches once more on the next state. Only states 3 to 8 index the table at
				// +24020; any other value goes straight to l34.
				c.V0 = p.ReadU32(c.GP + 1488);
				c.V1 = c.V0 - 3;
				c.V0 = c.V1 < 6 ? 1u : 0u;
				if (c.V0 == 0) goto l34;
				c.V0 = 0x800C0000;
				c.V0 = c.V0 + 24020;
				c.V1 = c.V1 << 2;
				c.V1 = c.V1 + c.V0;
				c.V0 = p.ReadU32(c.V1);
				switch (c.V0) {
					case 0x8005a370: goto l22;
					case 0x8005a38c: goto l23;
					case 0x8005a4b8: goto l28;
					case 0x8005a4d0: goto l30;
					case 0x8005a53c: goto l34;
					default: goto lw4;
				}
				lw4:
				Dispatcher.Call(c, m, c.V0);
				return;
			l22:
				c.RA = 0x8005a378;
				func_80069B8C(c, m);
				c.V0 = 2;
				p.WriteU32(c.GP + 252u, 0);
				p.WriteU32(c.GP + 1488, c.V0);
				goto l34;
			l23:
				c.V1 = p.ReadU32(c.GP + 1384u);
				c.V0 = p.ReadU32(c.S0 + 16u);
				p.WriteU32(c.GP + 1492u, 0);
				c.V1 += c.V0;
				c.V0 = p.ReadU8(c.V1 + 52);
				c.V0 &= 1;
				if (c.V0 != 0) goto l24;
				p.WriteU32(c.GP + 1492u, c.S3);
				c.A0 = p.ReadU8(c.V1 + 52);
				c.V0 = c.A0 & 8;
				if (c.V0 != 0) {
					c.V0 = c.A0 | 1;
				} else {
					c.V0 = c.A0 | 1;
					p.WriteU8(c.V1 + 52, (byte)(c.V0));
				}
				c.V1 = p.ReadU32(c.GP + 1384u);
				c.V0 = p.ReadU32(c.S0 + 16u);
				c.V1 += c.V0;
				c.V0 = p.ReadU8(c.V1 + 52);
				c.V0 &= 247;
				p.WriteU8(c.V1 + 52, (byte)(c.V0));
			l24:
				c.V1 = p.ReadU32(c.S0 + 16u);
				c.V0 = 23;
				c.A0 = 0x800E0000;
				// Index 23 makes 8 the next state. Any other index makes it 3 and goes on to
				// func_80069B34.
				if (c.V1 != c.V0) goto l25;
				c.V0 = 8;
				p.WriteU32(c.GP + 1488, c.V0);
				goto l34;
			l25:
				c.V0 = 3;
				p.WriteU32(c.GP + 1488, c.V0);
				c.A0 = c.A0 - 15008;
				c.RA = 0x8005a41c;
				func_80069B34(c, m);
				c.V0 = 0x800F0000;
				c.V0 = p.ReadU32(c.V0 - 5756u);
				// When the global word equals S3 and the pointed-to word at +1332 differs from the
				// index, 18 is written to S0+20, the index's low half is saved at S0+26, and the
				// method leaves.
				if (c.V0 != c.S3) goto l26;
				c.V0 = p.ReadU32(c.GP + 1384u);
				c.V1 = p.ReadU32(c.V0 + 1332u);
				c.V0 = p.ReadU32(c.S0 + 16u);
				if (c.V1 != c.V0) {
					c.V0 = 18;
					c.V1 = p.ReadU16(c.S0 + 16u);
					p.WriteU32(c.S0 + 20u, c.V0);
					p.WriteU16(c.S0 + 26u, (ushort)(c.V1));
					goto l34;
				}
				c.V0 = 18;
			l26:
				c.V1 = p.ReadU32(c.S0 + 16u);
				c.V0 = 18;
				if (c.V1 != c.V0) goto l27;
				c.V0 = p.ReadU16(c.S0 + 26u);
				c.V1 = p.ReadU32(c.GP + 1384u);
				c.V1 += c.V0;
				p.WriteU32(c.S0 + 16u, c.V0);
				c.V0 = p.ReadU8(c.V1 + 52);
				c.V0 &= 239;
				p.WriteU8(c.V1 + 52, (byte)(c.V0));
				p.WriteU32(c.GP + 1492u, c.S3);
			l27:
				c.A0 = p.ReadU32(c.S0 + 16u);
				c.RA = 0x8005a4a0;
				func_8005A898(c, m);
				// func_8005A898's result is always stored at S0+20. Only a zero result also makes
				// 4 the next state.
				if (c.V0 != 0) {
					p.WriteU32(c.S0 + 20u, c.V0);
					goto l34;
				}
				p.WriteU32(c.S0 + 20u, c.V0);
				c.V0 = 4;
				p.WriteU32(c.GP + 1488, c.V0);
				goto l34;
			l28:
				c.V0 = 5;
				p.WriteU32(c.GP + 1488, c.V0);
				goto l34;
			l29:
				c.RA = 0x8005a4d0;
				Dispatcher.Call(c, m, 2147559632u);
			l30:
				c.V0 = 3;
				p.WriteU32(c.GP + 1488, c.V0);
				goto l34;
			l31:
				Interrupts.Poll(c, m);
				c.RA = 0x8005a4e8;
				func_8009BBFC(c, m);
				c.A0 = 3;
				c.RA = 0x8005a4f0;
				func_8009B84C(c, m);
				goto l34;
			l32:
				c.V0 = p.ReadU32(c.GP + 248u);
				if (c.V0 != 0) goto l33;
				p.WriteU32(c.GP + 248u, c.S3);
				goto l31;
			l33:
				c.RA = 0x8005a51c;
				Dispatcher.Call(c, m, 2147554704u);
				c.V0 = p.ReadU32(c.GP + 252u);
				if (c.V0 != c.S3) goto l34;
				c.RA = 0x8005a534;
				func_80069B8C(c, m);
				p.WriteU32(c.GP + 252u, 0);
				p.WriteU32(c.GP + 248u, 0);
			l34:
				c.V0 = p.ReadU32(c.GP + 1488);
				p.WriteU32(c.S2 - 4508, c.V0);
				func_80059EAC(c, m);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_8005A040(CpuContext c, IMemory m)              {
			// Repeats the setup calls of func_8005A038 without storing 3 at S5+4 first, then
			// continues in func_8005A0EC.
			c.RA = 0x8005a048;
			func_8009BBFC(c, m);
			c.A0 = 11;
			c.RA = 0x8005a050;
			func_8009B84C(c, m);
			c.A0 = 110;
			c.RA = 0x8005a058;
			func_8006DBD8(c, m);
			func_8005A0EC(c, m);
		}
	}
}
