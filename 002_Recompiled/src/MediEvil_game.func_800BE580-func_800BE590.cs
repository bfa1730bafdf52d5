/*
 * Copies selected fields of a record at A0 into halfwords of a structure reached through a pointer
 * stored at a fixed global address, in three variants that differ only in how the halfword at
 * offset 384 is built. Each variant writes offset 384 on every call, then uses T1 as a bit mask
 * choosing which other destination fields to write, with any nonzero T2 selecting all of them. The
 * halfword at offset 386 takes its top bits from a mode chosen through a table in memory indexed
 * by the record's halfword at offset 10; a table entry matching none of the known targets goes to
 * Dispatcher.Call and ends the method early. The later steps copy four halfwords unchanged and set
 * or clear four single bits of the halfword at offset 426, depending on whether record words are
 * zero.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
using Recompiled;

namespace Recompiled {

	/// <summary>
	/// game functions
	/// </summary>
	public static partial class MediEvil_game {

		/// <summary>
		/// 0x800BE580
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_800BE580(CpuContext c, IMemory m) {
			// The cast assumes m is a PSMemory; any other IMemory implementation throws
			// InvalidCastException here.
			PSMemory a = (PSMemory)m;
			// A1 supplies the top bits of the offset-384 halfword. Since it is nonzero, the
			// clamping branch runs, so the stored value is 0xD000 with the clamped level in the
			// low seven bits.
			c.A1 = 53248U;
			if ((c.A1 == 0U)) {
				c.V0 = c.A2 & 32767U;
			} else  {
				c.V0 = c.A2 & 32767U;
				// The halfword at A0+4 is read twice: sign-extended into A3 for the range tests,
				// and zero-extended into V1 as the value kept when it is in range.
				c.A3 = (uint)(short)(((ushort)(a.ReadU16(c.A0 + 4U))));
				c.V1 = ((ushort)(a.ReadU16(c.A0 + 4U)));
				// Clamps to 0..127: values of 128 or more become 127, negatives become 0, and the
				// rest pass through. For example, 200, 0xFFF0 (-16) and 50 store 0xD07F, 0xD000
				// and 0xD032.
				c.V0 = (uint)((((int)c.A3 < 128)) ? 1 : 0);
				if ((c.V0 == 0U)) {
					c.A2 = 127U;
				} else  {
					c.A2 = 127U;
					if ((((int)c.A3 < 0))) {
						c.A2 = 0U;
					} else  {
						c.A2 = 0U;
						c.A2 = c.V1;
					}
				}
				c.V0 = c.A2 & 32767U;
			}
			c.V1 = 2148466688U;
			// The destination base is a pointer read from a fixed global address. It is read again
			// before every later write rather than kept in a local.
			c.V1 = a.ReadU32((c.V1)-(13884U));
			c.V0 = c.V0 | c.A1;
			a.WriteU16((c.V1)+(384U), ((ushort)(c.V0)));
			// When T2 is nonzero, the T1 tests are skipped and the mode lookup runs. Otherwise, T1
			// & 2 clear skips offset 386 entirely. T1 & 2 set with T1 & 8 clear goes to
			// L_clearSecond, which adds no mode bits. With both set, the lookup runs.
			if ((c.T2 != 0U)) {
				c.V0 = c.T1 & 2U;
			} else  {
				c.V0 = c.T1 & 2U;
				if ((c.V0 == 0U)) {
					c.V0 = c.T1 & 8U;
					goto L_field16;
				}
				c.V0 = c.T1 & 8U;
				if ((c.V0 == 0U)) {
					goto L_clearSecond;
				}
			}
			// The mode index is the sign-extended halfword at A0+10. The unsigned compare against
			// 8 rejects both indexes of 8 or more and negatives, since -1 becomes 0xFFFFFFFF.
			// Every rejected index falls through to L_clearSecond.
			c.V1 = (uint)(short)(((ushort)(a.ReadU16(c.A0 + 10U))));
			c.V0 = (uint)((((c.V1) < (8U))) ? 1 : 0);
			if ((c.V0 == 0U)) {
				c.V0 = c.V1 << 2;
			} else  {
				c.V0 = c.V1 << 2;
				// Index times four selects a 32-bit entry of a table in memory. The nested
				// compares below search that entry among eight known targets; the last target maps
				// to L_clearSecond and the other seven to a mode label.
				c.At = 2148270080U;
				c.At = c.At + c.V0;
				c.V0 = a.ReadU32((c.At)+(31184U));
				uint __jump_val_0 = c.V0;
				if (__jump_val_0 <= 2148263472U) {
					if (__jump_val_0 <= 2148263456U) {
						if (__jump_val_0 == 2148263448U) {
							goto L_mode0;
						} else  if (__jump_val_0 == 2148263456U) {
							goto L_mode1;
						}
					} else  {
						if (__jump_val_0 == 2148263464U) {
							goto L_mode2;
						} else  if (__jump_val_0 == 2148263472U) {
							goto L_mode3;
						}
					}
				} else  if (__jump_val_0 <= 2148263488U) {
					if (__jump_val_0 == 2148263480U) {
						goto L_mode4;
					} else  if (__jump_val_0 == 2148263488U) {
						goto L_mode5;
					}
				} else  {
					if (__jump_val_0 == 2148263496U) {
						goto L_mode6;
					} else  if (__jump_val_0 == 2148263504U) {
						goto L_clearSecond;
					}
				}
				// An entry matching none of the eight targets is passed to Dispatcher.Call and the
				// method returns at once. Offset 386 and all later fields are then left unwritten.
				Dispatcher.Call(c, m, c.V0); return;
			// Each mode label gives the top nibble of the offset-386 halfword: 0x8000, 0x9000,
			// 0xA000, 0xB000, 0xC000, 0xD000 or 0xE000, in label order.
			L_mode0:
				c.A1 = 32768U;
				goto L_second;
			L_mode1:
				c.A1 = 36864U;
				goto L_second;
			L_mode2:
				c.A1 = 40960U;
				goto L_second;
			L_mode3:
				c.A1 = 45056U;
				goto L_second;
			L_mode4:
				c.A1 = 49152U;
				goto L_second;
			L_mode5:
				c.A1 = 53248U;
				goto L_second;
			L_mode6:
				c.A1 = 57344U;
				goto L_second;
			}
		// This is reached from the T1 & 8 test, from an out-of-range index, or from the eighth
		// table target. It loads the halfword at A0+6 unclamped, and A1 = 0 adds no mode bits.
		L_clearSecond:
			c.T0 = ((ushort)(a.ReadU16(c.A0 + 6U)));
			c.A1 = 0U;
		// With mode bits present, the halfword at A0+6 is clamped to 0..127 the same way offset 4
		// was. With A1 = 0, only its top bit is masked off, so 0x8005 is stored as 0x0005.
		L_second:
			if ((c.A1 == 0U)) {
				c.V0 = c.T0 & 32767U;
			} else  {
				c.V0 = c.T0 & 32767U;
				c.A2 = (uint)(short)(((ushort)(a.ReadU16(c.A0 + 6U))));
				c.V1 = ((ushort)(a.ReadU16(c.A0 + 6U)));
				c.V0 = (uint)((((int)c.A2 < 128)) ? 1 : 0);
				if ((c.V0 == 0U)) {
					c.T0 = 127U;
				} else  {
					c.T0 = 127U;
					if ((((int)c.A2 < 0))) {
						c.T0 = 0U;
					} else  {
						c.T0 = 0U;
						c.T0 = c.V1;
					}
				}
				c.V0 = c.T0 & 32767U;
			}
			c.V1 = 2148466688U;
			c.V1 = a.ReadU32((c.V1)-(13884U));
			c.V0 = c.V0 | c.A1;
			// For example, mode 0xA000 with 300 at A0+6 stores 0xA07F. The L_clearSecond path with
			// the same 300 stores 0x012C.
			a.WriteU16((c.V1)+(386U), ((ushort)(c.V0)));
		// Each step from here writes when T2 is nonzero or its T1 bit is set, and otherwise jumps
		// to the next label. T1 & 64 copies A0+16 to 432, T1 & 128 copies A0+18 to 434, T1 & 1024
		// copies A0+28 to 436, and T1 & 2048 copies A0+30 to 438.
		L_field16:
			if ((c.T2 != 0U)) {
				c.V0 = c.T1 & 64U;
			} else  {
				c.V0 = c.T1 & 64U;
				if ((c.V0 == 0U)) {
					goto L_field18;
				}
			}
			c.V1 = 2148466688U;
			c.V1 = a.ReadU32((c.V1)-(13884U));
			// The copy is unchanged: no clamping and no mode bits, unlike offsets 384 and 386.
			c.V0 = ((ushort)(a.ReadU16(c.A0 + 16U)));
			a.WriteU16((c.V1)+(432U), ((ushort)(c.V0)));
		L_field18:
			if ((c.T2 != 0U)) {
				c.V0 = c.T1 & 128U;
			} else  {
				c.V0 = c.T1 & 128U;
				if ((c.V0 == 0U)) {
					goto L_field28;
				}
			}
			c.V1 = 2148466688U;
			c.V1 = a.ReadU32((c.V1)-(13884U));
			c.V0 = ((ushort)(a.ReadU16(c.A0 + 18U)));
			a.WriteU16((c.V1)+(434U), ((ushort)(c.V0)));
		L_field28:
			if ((c.T2 != 0U)) {
				c.V0 = c.T1 & 1024U;
			} else  {
				c.V0 = c.T1 & 1024U;
				if ((c.V0 == 0U)) {
					goto L_field30;
				}
			}
			c.V1 = 2148466688U;
			c.V1 = a.ReadU32((c.V1)-(13884U));
			c.V0 = ((ushort)(a.ReadU16(c.A0 + 28U)));
			a.WriteU16((c.V1)+(436U), ((ushort)(c.V0)));
		L_field30:
			if ((c.T2 != 0U)) {
				c.V0 = c.T1 & 2048U;
			} else  {
				c.V0 = c.T1 & 2048U;
				if ((c.V0 == 0U)) {
					goto L_flag4;
				}
			}
			c.V1 = 2148466688U;
			c.V1 = a.ReadU32((c.V1)-(13884U));
			c.V0 = ((ushort)(a.ReadU16(c.A0 + 30U)));
			a.WriteU16((c.V1)+(438U), ((ushort)(c.V0)));
		// Each flag step does a read-modify-write on the halfword at offset 426 and touches one
		// bit, so the other bits survive. Here T1 & 256 ties the word at A0+20 to bit 0x4: nonzero
		// sets it, and zero clears it with 0xFFFB.
		L_flag4:
			if ((c.T2 != 0U)) {
				c.V0 = c.T1 & 256U;
			} else  {
				c.V0 = c.T1 & 256U;
				if ((c.V0 == 0U)) {
					goto L_flag1;
				}
			}
			c.V0 = a.ReadU32((c.A0)+(20U));
			if ((c.V0 == 0U)) {
				c.V1 = 2148466688U;
				c.V1 = a.ReadU32((c.V1)-(13884U));
				c.V0 = ((ushort)(a.ReadU16((c.V1)+(426U))));
				c.V0 = c.V0 & 65531U;
			} else  {
				c.V1 = 2148466688U;
				c.V1 = a.ReadU32((c.V1)-(13884U));
				c.V0 = ((ushort)(a.ReadU16((c.V1)+(426U))));
				c.V0 = c.V0 | 4U;
			}
			// For example, 0x0003 at offset 426 becomes 0x0007 when the word at A0+20 is nonzero
			// (say 7), and stays 0x0003 when it is zero.
			a.WriteU16((c.V1)+(426U), ((ushort)(c.V0)));
		// T1 & 512 ties the word at A0+24 to bit 0x1, which is cleared with 0xFFFE.
		L_flag1:
			if ((c.T2 != 0U)) {
				c.V0 = c.T1 & 512U;
			} else  {
				c.V0 = c.T1 & 512U;
				if ((c.V0 == 0U)) {
					goto L_flag8;
				}
			}
			c.V0 = a.ReadU32((c.A0)+(24U));
			if ((c.V0 == 0U)) {
				c.V1 = 2148466688U;
				c.V1 = a.ReadU32((c.V1)-(13884U));
				c.V0 = ((ushort)(a.ReadU16((c.V1)+(426U))));
				c.V0 = c.V0 & 65534U;
			} else  {
				c.V1 = 2148466688U;
				c.V1 = a.ReadU32((c.V1)-(13884U));
				c.V0 = ((ushort)(a.ReadU16((c.V1)+(426U))));
				c.V0 = c.V0 | 1U;
			}
			a.WriteU16((c.V1)+(426U), ((ushort)(c.V0)));
		// T1 & 4096 ties the word at A0+32 to bit 0x8, which is cleared with 0xFFF7.
		L_flag8:
			if ((c.T2 != 0U)) {
				c.V0 = c.T1 & 4096U;
			} else  {
				c.V0 = c.T1 & 4096U;
				if ((c.V0 == 0U)) {
					goto L_flag2;
				}
			}
			c.V0 = a.ReadU32((c.A0)+(32U));
			if ((c.V0 == 0U)) {
				c.V1 = 2148466688U;
				c.V1 = a.ReadU32((c.V1)-(13884U));
				c.V0 = ((ushort)(a.ReadU16((c.V1)+(426U))));
				c.V0 = c.V0 & 65527U;
			} else  {
				c.V1 = 2148466688U;
				c.V1 = a.ReadU32((c.V1)-(13884U));
				c.V0 = ((ushort)(a.ReadU16((c.V1)+(426U))));
				c.V0 = c.V0 | 8U;
			}
			a.WriteU16((c.V1)+(426U), ((ushort)(c.V0)));
		// T1 & 8192 ties the word at A0+36 to bit 0x2, which is cleared with 0xFFFD. This is the
		// last step, so a clear T1 bit here simply ends the method.
		L_flag2:
			if ((c.T2 != 0U)) {
				c.V0 = c.T1 & 8192U;
			} else  {
				c.V0 = c.T1 & 8192U;
				if ((c.V0 == 0U)) {
					goto L_end;
				}
			}
			c.V0 = a.ReadU32((c.A0)+(36U));
			if ((c.V0 == 0U)) {
				c.V1 = 2148466688U;
				c.V1 = a.ReadU32((c.V1)-(13884U));
				c.V0 = ((ushort)(a.ReadU16((c.V1)+(426U))));
				c.V0 = c.V0 & 65533U;
			} else  {
				c.V1 = 2148466688U;
				c.V1 = a.ReadU32((c.V1)-(13884U));
				c.V0 = ((ushort)(a.ReadU16((c.V1)+(426U))));
				c.V0 = c.V0 | 2U;
			}
			a.WriteU16((c.V1)+(426U), ((ushort)(c.V0)));
		L_end:
			;
		}

		/// <summary>
		/// 0x800BE588
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_800BE588(CpuContext c, IMemory m) {
			PSMemory a = (PSMemory)m;
			// This follows the same sequence as func_800BE580, except that the offset-384 top bits
			// are 0xE000. For example, 200 at A0+4 stores 0xE07F, and -3 stores 0xE000.
			c.A1 = 57344U;
			if ((c.A1 == 0U)) {
				c.V0 = c.A2 & 32767U;
			} else  {
				c.V0 = c.A2 & 32767U;
				c.A3 = (uint)(short)(((ushort)(a.ReadU16(c.A0 + 4U))));
				c.V1 = ((ushort)(a.ReadU16(c.A0 + 4U)));
				c.V0 = (uint)((((int)c.A3 < 128)) ? 1 : 0);
				if ((c.V0 == 0U)) {
					c.A2 = 127U;
				} else  {
					c.A2 = 127U;
					if ((((int)c.A3 < 0))) {
						c.A2 = 0U;
					} else  {
						c.A2 = 0U;
						c.A2 = c.V1;
					}
				}
				c.V0 = c.A2 & 32767U;
			}
			c.V1 = 2148466688U;
			c.V1 = a.ReadU32((c.V1)-(13884U));
			c.V0 = c.V0 | c.A1;
			a.WriteU16((c.V1)+(384U), ((ushort)(c.V0)));
			// The offset-386 gating, mode lookup, field copies and flag steps below match
			// func_800BE580 step for step.
			if ((c.T2 != 0U)) {
				c.V0 = c.T1 & 2U;
			} else  {
				c.V0 = c.T1 & 2U;
				if ((c.V0 == 0U)) {
					c.V0 = c.T1 & 8U;
					goto L_field16;
				}
				c.V0 = c.T1 & 8U;
				if ((c.V0 == 0U)) {
					goto L_clearSecond;
				}
			}
			// A value of 5 at A0+10 passes the range test and reads the sixth table entry. A value
			// of 8 or a negative value goes to L_clearSecond instead.
			c.V1 = (uint)(short)(((ushort)(a.ReadU16(c.A0 + 10U))));
			c.V0 = (uint)((((c.V1) < (8U))) ? 1 : 0);
			if ((c.V0 == 0U)) {
				c.V0 = c.V1 << 2;
			} else  {
				c.V0 = c.V1 << 2;
				c.At = 2148270080U;
				c.At = c.At + c.V0;
				c.V0 = a.ReadU32((c.At)+(31184U));
				uint __jump_val_1 = c.V0;
				if (__jump_val_1 <= 2148263472U) {
					if (__jump_val_1 <= 2148263456U) {
						if (__jump_val_1 == 2148263448U) {
							goto L_mode0;
						} else  if (__jump_val_1 == 2148263456U) {
							goto L_mode1;
						}
					} else  {
						if (__jump_val_1 == 2148263464U) {
							goto L_mode2;
						} else  if (__jump_val_1 == 2148263472U) {
							goto L_mode3;
						}
					}
				} else  if (__jump_val_1 <= 2148263488U) {
					if (__jump_val_1 == 2148263480U) {
						goto L_mode4;
					} else  if (__jump_val_1 == 2148263488U) {
						goto L_mode5;
					}
				} else  {
					if (__jump_val_1 == 2148263496U) {
						goto L_mode6;
					} else  if (__jump_val_1 == 2148263504U) {
						goto L_clearSecond;
					}
				}
				// An unmatched table entry dispatches and returns before offset 386 or any later
				// field is written.
				Dispatcher.Call(c, m, c.V0); return;
			L_mode0:
				c.A1 = 32768U;
				goto L_second;
			L_mode1:
				c.A1 = 36864U;
				goto L_second;
			L_mode2:
				c.A1 = 40960U;
				goto L_second;
			L_mode3:
				c.A1 = 45056U;
				goto L_second;
			L_mode4:
				c.A1 = 49152U;
				goto L_second;
			L_mode5:
				c.A1 = 53248U;
				goto L_second;
			L_mode6:
				c.A1 = 57344U;
				goto L_second;
			}
		// The record halfword at A0+6 is stored with only its top bit cleared, and no mode bits
		// are added.
		L_clearSecond:
			c.T0 = ((ushort)(a.ReadU16(c.A0 + 6U)));
			c.A1 = 0U;
		L_second:
			if ((c.A1 == 0U)) {
				c.V0 = c.T0 & 32767U;
			} else  {
				c.V0 = c.T0 & 32767U;
				c.A2 = (uint)(short)(((ushort)(a.ReadU16(c.A0 + 6U))));
				c.V1 = ((ushort)(a.ReadU16(c.A0 + 6U)));
				c.V0 = (uint)((((int)c.A2 < 128)) ? 1 : 0);
				if ((c.V0 == 0U)) {
					c.T0 = 127U;
				} else  {
					c.T0 = 127U;
					if ((((int)c.A2 < 0))) {
						c.T0 = 0U;
					} else  {
						c.T0 = 0U;
						c.T0 = c.V1;
					}
				}
				c.V0 = c.T0 & 32767U;
			}
			c.V1 = 2148466688U;
			c.V1 = a.ReadU32((c.V1)-(13884U));
			c.V0 = c.V0 | c.A1;
			a.WriteU16((c.V1)+(386U), ((ushort)(c.V0)));
		// From here T2 or the matching T1 bit decides each copy and flag step, exactly as in the
		// first variant.
		L_field16:
			if ((c.T2 != 0U)) {
				c.V0 = c.T1 & 64U;
			} else  {
				c.V0 = c.T1 & 64U;
				if ((c.V0 == 0U)) {
					goto L_field18;
				}
			}
			c.V1 = 2148466688U;
			c.V1 = a.ReadU32((c.V1)-(13884U));
			c.V0 = ((ushort)(a.ReadU16(c.A0 + 16U)));
			a.WriteU16((c.V1)+(432U), ((ushort)(c.V0)));
		L_field18:
			if ((c.T2 != 0U)) {
				c.V0 = c.T1 & 128U;
			} else  {
				c.V0 = c.T1 & 128U;
				if ((c.V0 == 0U)) {
					goto L_field28;
				}
			}
			c.V1 = 2148466688U;
			c.V1 = a.ReadU32((c.V1)-(13884U));
			c.V0 = ((ushort)(a.ReadU16(c.A0 + 18U)));
			a.WriteU16((c.V1)+(434U), ((ushort)(c.V0)));
		L_field28:
			if ((c.T2 != 0U)) {
				c.V0 = c.T1 & 1024U;
			} else  {
				c.V0 = c.T1 & 1024U;
				if ((c.V0 == 0U)) {
					goto L_field30;
				}
			}
			c.V1 = 2148466688U;
			c.V1 = a.ReadU32((c.V1)-(13884U));
			c.V0 = ((ushort)(a.ReadU16(c.A0 + 28U)));
			a.WriteU16((c.V1)+(436U), ((ushort)(c.V0)));
		L_field30:
			if ((c.T2 != 0U)) {
				c.V0 = c.T1 & 2048U;
			} else  {
				c.V0 = c.T1 & 2048U;
				if ((c.V0 == 0U)) {
					goto L_flag4;
				}
			}
			c.V1 = 2148466688U;
			c.V1 = a.ReadU32((c.V1)-(13884U));
			c.V0 = ((ushort)(a.ReadU16(c.A0 + 30U)));
			a.WriteU16((c.V1)+(438U), ((ushort)(c.V0)));
		// A nonzero word at A0+20 sets bit 0x4 of offset 426, and zero clears it.
		L_flag4:
			if ((c.T2 != 0U)) {
				c.V0 = c.T1 & 256U;
			} else  {
				c.V0 = c.T1 & 256U;
				if ((c.V0 == 0U)) {
					goto L_flag1;
				}
			}
			c.V0 = a.ReadU32((c.A0)+(20U));
			if ((c.V0 == 0U)) {
				c.V1 = 2148466688U;
				c.V1 = a.ReadU32((c.V1)-(13884U));
				c.V0 = ((ushort)(a.ReadU16((c.V1)+(426U))));
				c.V0 = c.V0 & 65531U;
			} else  {
				c.V1 = 2148466688U;
				c.V1 = a.ReadU32((c.V1)-(13884U));
				c.V0 = ((ushort)(a.ReadU16((c.V1)+(426U))));
				c.V0 = c.V0 | 4U;
			}
			a.WriteU16((c.V1)+(426U), ((ushort)(c.V0)));
		L_flag1:
			if ((c.T2 != 0U)) {
				c.V0 = c.T1 & 512U;
			} else  {
				c.V0 = c.T1 & 512U;
				if ((c.V0 == 0U)) {
					goto L_flag8;
				}
			}
			c.V0 = a.ReadU32((c.A0)+(24U));
			if ((c.V0 == 0U)) {
				c.V1 = 2148466688U;
				c.V1 = a.ReadU32((c.V1)-(13884U));
				c.V0 = ((ushort)(a.ReadU16((c.V1)+(426U))));
				c.V0 = c.V0 & 65534U;
			} else  {
				c.V1 = 2148466688U;
				c.V1 = a.ReadU32((c.V1)-(13884U));
				c.V0 = ((ushort)(a.ReadU16((c.V1)+(426U))));
				c.V0 = c.V0 | 1U;
			}
			a.WriteU16((c.V1)+(426U), ((ushort)(c.V0)));
		L_flag8:
			if ((c.T2 != 0U)) {
				c.V0 = c.T1 & 4096U;
			} else  {
				c.V0 = c.T1 & 4096U;
				if ((c.V0 == 0U)) {
					goto L_flag2;
				}
			}
			c.V0 = a.ReadU32((c.A0)+(32U));
			if ((c.V0 == 0U)) {
				c.V1 = 2148466688U;
				c.V1 = a.ReadU32((c.V1)-(13884U));
				c.V0 = ((ushort)(a.ReadU16((c.V1)+(426U))));
				c.V0 = c.V0 & 65527U;
			} else  {
				c.V1 = 2148466688U;
				c.V1 = a.ReadU32((c.V1)-(13884U));
				c.V0 = ((ushort)(a.ReadU16((c.V1)+(426U))));
				c.V0 = c.V0 | 8U;
			}
			a.WriteU16((c.V1)+(426U), ((ushort)(c.V0)));
		// In the final flag step, the word at A0+36 drives bit 0x2 of offset 426.
		L_flag2:
			if ((c.T2 != 0U)) {
				c.V0 = c.T1 & 8192U;
			} else  {
				c.V0 = c.T1 & 8192U;
				if ((c.V0 == 0U)) {
					goto L_end;
				}
			}
			c.V0 = a.ReadU32((c.A0)+(36U));
			if ((c.V0 == 0U)) {
				c.V1 = 2148466688U;
				c.V1 = a.ReadU32((c.V1)-(13884U));
				c.V0 = ((ushort)(a.ReadU16((c.V1)+(426U))));
				c.V0 = c.V0 & 65533U;
			} else  {
				c.V1 = 2148466688U;
				c.V1 = a.ReadU32((c.V1)-(13884U));
				c.V0 = ((ushort)(a.ReadU16((c.V1)+(426U))));
				c.V0 = c.V0 | 2U;
			}
			a.WriteU16((c.V1)+(426U), ((ushort)(c.V0)));
		L_end:
			;
		}

		/// <summary>
		/// 0x800BE590
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_800BE590(CpuContext c, IMemory m) {
			PSMemory a = (PSMemory)m;
			// Unlike the other variants, A2 is loaded from A0+4 and A1 is 0, so the first branch
			// runs. Offset 384 gets the halfword with its top bit cleared and no clamping: 0x8123
			// stores 0x0123, and 300 stores 300.
			c.A2 = ((ushort)(a.ReadU16(c.A0 + 4U)));
			c.A1 = 0U;
			if ((c.A1 == 0U)) {
				c.V0 = c.A2 & 32767U;
			} else  {
				c.V0 = c.A2 & 32767U;
				c.A3 = (uint)(short)(((ushort)(a.ReadU16(c.A0 + 4U))));
				c.V1 = ((ushort)(a.ReadU16(c.A0 + 4U)));
				c.V0 = (uint)((((int)c.A3 < 128)) ? 1 : 0);
				if ((c.V0 == 0U)) {
					c.A2 = 127U;
				} else  {
					c.A2 = 127U;
					if ((((int)c.A3 < 0))) {
						c.A2 = 0U;
					} else  {
						c.A2 = 0U;
						c.A2 = c.V1;
					}
				}
				c.V0 = c.A2 & 32767U;
			}
			c.V1 = 2148466688U;
			c.V1 = a.ReadU32((c.V1)-(13884U));
			c.V0 = c.V0 | c.A1;
			a.WriteU16((c.V1)+(384U), ((ushort)(c.V0)));
			// The rest matches the other two variants, with T2 or T1 gating offset 386, the four
			// copies and the four flag bits.
			if ((c.T2 != 0U)) {
				c.V0 = c.T1 & 2U;
			} else  {
				c.V0 = c.T1 & 2U;
				if ((c.V0 == 0U)) {
					c.V0 = c.T1 & 8U;
					goto L_field16;
				}
				c.V0 = c.T1 & 8U;
				if ((c.V0 == 0U)) {
					goto L_clearSecond;
				}
			}
			// As before, an index of 8 or more, or a negative one, takes L_clearSecond rather than
			// the table.
			c.V1 = (uint)(short)(((ushort)(a.ReadU16(c.A0 + 10U))));
			c.V0 = (uint)((((c.V1) < (8U))) ? 1 : 0);
			if ((c.V0 == 0U)) {
				c.V0 = c.V1 << 2;
			} else  {
				c.V0 = c.V1 << 2;
				c.At = 2148270080U;
				c.At = c.At + c.V0;
				c.V0 = a.ReadU32((c.At)+(31184U));
				uint __jump_val_2 = c.V0;
				if (__jump_val_2 <= 2148263472U) {
					if (__jump_val_2 <= 2148263456U) {
						if (__jump_val_2 == 2148263448U) {
							goto L_mode0;
						} else  if (__jump_val_2 == 2148263456U) {
							goto L_mode1;
						}
					} else  {
						if (__jump_val_2 == 2148263464U) {
							goto L_mode2;
						} else  if (__jump_val_2 == 2148263472U) {
							goto L_mode3;
						}
					}
				} else  if (__jump_val_2 <= 2148263488U) {
					if (__jump_val_2 == 2148263480U) {
						goto L_mode4;
					} else  if (__jump_val_2 == 2148263488U) {
						goto L_mode5;
					}
				} else  {
					if (__jump_val_2 == 2148263496U) {
						goto L_mode6;
					} else  if (__jump_val_2 == 2148263504U) {
						goto L_clearSecond;
					}
				}
				// An unmatched table entry hands control to Dispatcher.Call and skips every
				// remaining write.
				Dispatcher.Call(c, m, c.V0); return;
			L_mode0:
				c.A1 = 32768U;
				goto L_second;
			L_mode1:
				c.A1 = 36864U;
				goto L_second;
			L_mode2:
				c.A1 = 40960U;
				goto L_second;
			L_mode3:
				c.A1 = 45056U;
				goto L_second;
			L_mode4:
				c.A1 = 49152U;
				goto L_second;
			L_mode5:
				c.A1 = 53248U;
				goto L_second;
			L_mode6:
				c.A1 = 57344U;
				goto L_second;
			}
		// With no mode bits, the offset-386 value is the A0+6 halfword masked to 15 bits.
		L_clearSecond:
			c.T0 = ((ushort)(a.ReadU16(c.A0 + 6U)));
			c.A1 = 0U;
		L_second:
			if ((c.A1 == 0U)) {
				c.V0 = c.T0 & 32767U;
			} else  {
				c.V0 = c.T0 & 32767U;
				c.A2 = (uint)(short)(((ushort)(a.ReadU16(c.A0 + 6U))));
				c.V1 = ((ushort)(a.ReadU16(c.A0 + 6U)));
				c.V0 = (uint)((((int)c.A2 < 128)) ? 1 : 0);
				if ((c.V0 == 0U)) {
					c.T0 = 127U;
				} else  {
					c.T0 = 127U;
					if ((((int)c.A2 < 0))) {
						c.T0 = 0U;
					} else  {
						c.T0 = 0U;
						c.T0 = c.V1;
					}
				}
				c.V0 = c.T0 & 32767U;
			}
			c.V1 = 2148466688U;
			c.V1 = a.ReadU32((c.V1)-(13884U));
			c.V0 = c.V0 | c.A1;
			a.WriteU16((c.V1)+(386U), ((ushort)(c.V0)));
		// The four halfword copies follow, each gated by T2 or its own T1 bit.
		L_field16:
			if ((c.T2 != 0U)) {
				c.V0 = c.T1 & 64U;
			} else  {
				c.V0 = c.T1 & 64U;
				if ((c.V0 == 0U)) {
					goto L_field18;
				}
			}
			c.V1 = 2148466688U;
			c.V1 = a.ReadU32((c.V1)-(13884U));
			c.V0 = ((ushort)(a.ReadU16(c.A0 + 16U)));
			a.WriteU16((c.V1)+(432U), ((ushort)(c.V0)));
		L_field18:
			if ((c.T2 != 0U)) {
				c.V0 = c.T1 & 128U;
			} else  {
				c.V0 = c.T1 & 128U;
				if ((c.V0 == 0U)) {
					goto L_field28;
				}
			}
			c.V1 = 2148466688U;
			c.V1 = a.ReadU32((c.V1)-(13884U));
			c.V0 = ((ushort)(a.ReadU16(c.A0 + 18U)));
			a.WriteU16((c.V1)+(434U), ((ushort)(c.V0)));
		L_field28:
			if ((c.T2 != 0U)) {
				c.V0 = c.T1 & 1024U;
			} else  {
				c.V0 = c.T1 & 1024U;
				if ((c.V0 == 0U)) {
					goto L_field30;
				}
			}
			c.V1 = 2148466688U;
			c.V1 = a.ReadU32((c.V1)-(13884U));
			c.V0 = ((ushort)(a.ReadU16(c.A0 + 28U)));
			a.WriteU16((c.V1)+(436U), ((ushort)(c.V0)));
		L_field30:
			if ((c.T2 != 0U)) {
				c.V0 = c.T1 & 2048U;
			} else  {
				c.V0 = c.T1 & 2048U;
				if ((c.V0 == 0U)) {
					goto L_flag4;
				}
			}
			c.V1 = 2148466688U;
			c.V1 = a.ReadU32((c.V1)-(13884U));
			c.V0 = ((ushort)(a.ReadU16(c.A0 + 30U)));
			a.WriteU16((c.V1)+(438U), ((ushort)(c.V0)));
		// The flag steps keep the other bits of offset 426 and change only their own bit.
		L_flag4:
			if ((c.T2 != 0U)) {
				c.V0 = c.T1 & 256U;
			} else  {
				c.V0 = c.T1 & 256U;
				if ((c.V0 == 0U)) {
					goto L_flag1;
				}
			}
			c.V0 = a.ReadU32((c.A0)+(20U));
			if ((c.V0 == 0U)) {
				c.V1 = 2148466688U;
				c.V1 = a.ReadU32((c.V1)-(13884U));
				c.V0 = ((ushort)(a.ReadU16((c.V1)+(426U))));
				c.V0 = c.V0 & 65531U;
			} else  {
				c.V1 = 2148466688U;
				c.V1 = a.ReadU32((c.V1)-(13884U));
				c.V0 = ((ushort)(a.ReadU16((c.V1)+(426U))));
				c.V0 = c.V0 | 4U;
			}
			a.WriteU16((c.V1)+(426U), ((ushort)(c.V0)));
		L_flag1:
			if ((c.T2 != 0U)) {
				c.V0 = c.T1 & 512U;
			} else  {
				c.V0 = c.T1 & 512U;
				if ((c.V0 == 0U)) {
					goto L_flag8;
				}
			}
			c.V0 = a.ReadU32((c.A0)+(24U));
			if ((c.V0 == 0U)) {
				c.V1 = 2148466688U;
				c.V1 = a.ReadU32((c.V1)-(13884U));
				c.V0 = ((ushort)(a.ReadU16((c.V1)+(426U))));
				c.V0 = c.V0 & 65534U;
			} else  {
				c.V1 = 2148466688U;
				c.V1 = a.ReadU32((c.V1)-(13884U));
				c.V0 = ((ushort)(a.ReadU16((c.V1)+(426U))));
				c.V0 = c.V0 | 1U;
			}
			a.WriteU16((c.V1)+(426U), ((ushort)(c.V0)));
		L_flag8:
			if ((c.T2 != 0U)) {
				c.V0 = c.T1 & 4096U;
			} else  {
				c.V0 = c.T1 & 4096U;
				if ((c.V0 == 0U)) {
					goto L_flag2;
				}
			}
			c.V0 = a.ReadU32((c.A0)+(32U));
			if ((c.V0 == 0U)) {
				c.V1 = 2148466688U;
				c.V1 = a.ReadU32((c.V1)-(13884U));
				c.V0 = ((ushort)(a.ReadU16((c.V1)+(426U))));
				c.V0 = c.V0 & 65527U;
			} else  {
				c.V1 = 2148466688U;
				c.V1 = a.ReadU32((c.V1)-(13884U));
				c.V0 = ((ushort)(a.ReadU16((c.V1)+(426U))));
				c.V0 = c.V0 | 8U;
			}
			a.WriteU16((c.V1)+(426U), ((ushort)(c.V0)));
		// The last step ends at L_end either way; the word at A0+36 only sets or clears bit 0x2.
		L_flag2:
			if ((c.T2 != 0U)) {
				c.V0 = c.T1 & 8192U;
			} else  {
				c.V0 = c.T1 & 8192U;
				if ((c.V0 == 0U)) {
					goto L_end;
				}
			}
			c.V0 = a.ReadU32((c.A0)+(36U));
			if ((c.V0 == 0U)) {
				c.V1 = 2148466688U;
				c.V1 = a.ReadU32((c.V1)-(13884U));
				c.V0 = ((ushort)(a.ReadU16((c.V1)+(426U))));
				c.V0 = c.V0 & 65533U;
			} else  {
				c.V1 = 2148466688U;
				c.V1 = a.ReadU32((c.V1)-(13884U));
				c.V0 = ((ushort)(a.ReadU16((c.V1)+(426U))));
				c.V0 = c.V0 | 2U;
			}
			a.WriteU16((c.V1)+(426U), ((ushort)(c.V0)));
		L_end:
			;
		}
	}
}
