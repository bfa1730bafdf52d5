using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;
namespace Recompiled;
public static partial class MediEvil_game {
	/// <summary>
	/// Runs the command records starting at s2, one per pass. Each record holds a 16-bit type at
	/// +0, its length in bytes at +3, flags at +4 and arguments from +12. It expects s4, s5 and a
	/// 64-byte caller frame at sp to be set up already. It returns gp+204 in v0.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8004E370(CpuContext c, IMemory m) {
		PSMemory a = ((PSMemory)(m));
		// The loop ends only when s3 equals s4. In this loop, only case 0 changes s3.
		do {
			// Interrupts are polled once per record, so they are still serviced while a long list
			// is walked.
			Interrupts.Poll(c, m);
			//  v0 = read_u32(s2 + 4)
			c.V0 = a.ReadU32(c.S2 + 4u);
			//  v1 = 262144
			c.V1 = 262144u;
			//  write_u32(gp + 1420, s4)
			a.WriteU32(c.GP + 1420u, c.S4);
			//  v0 = v0 & v1
			c.V0 = c.V0 & c.V1;
			//  if v0 != 0 goto L243
			if (c.V0 == 0u) {
			//  v0 = read_u16(s2)
			c.V0 = a.ReadU16(c.S2);
			//  v0 = v0 - 4
			c.V0 = c.V0 - 4u;
			//  v0 = v0 << 16
			c.V0 = c.V0 << 16;
			//  v1 = (int)v0 >> 16
			c.V1 = (uint)(((int)(c.V0)) >> 16);
			//  v0 = v1 < 121 ? 1 : 0
			c.V0 = (uint)((c.V1 < 121u) ? 1 : 0);
			//  if v0 == 0 goto L243
			if (c.V0 == 0u) {
				//  v0 = 2148270080
				c.V0 = 2148270080u;
			} else {
				//  v0 = 2148270080
				c.V0 = 2148270080u;
				//  v0 = v0 + 23008
				c.V0 = c.V0 + 23008u;
				//  v1 = v1 << 2
				c.V1 = c.V1 << 2;
				//  v1 = v1 + v0
				c.V1 = c.V1 + c.V0;
				//  v0 = read_u32(v1)
				c.V0 = a.ReadU32(c.V1);
			// A record is skipped when its flags have 262144 set. Before that check, gp+1420 is
			// reset to s4, so a failed lookup affects only the current record. The type minus 4 is
			// sign-extended and compared unsigned, so only types 4..124 pass. A type of 2 becomes
			// -2, which wraps far above 121 and is skipped. For type 10, the entry is read from
			// 2148293088 + 6*4.
			uint jumpTableEntry36 = c.V0;
			// Each table entry is matched against the known handler addresses. An entry that
			// matches none is called through the dispatcher, and the routine returns at once
			// without the end-of-record bookkeeping.
			if (jumpTableEntry36 <= 2147804552u) {
				if (jumpTableEntry36 <= 2147804268u) {
					if (jumpTableEntry36 <= 2147804108u) {
						if (jumpTableEntry36 == 2147804100u) {
							//  case 0:
							goto L40;
						}
						if (jumpTableEntry36 == 2147804108u) {
							//  case 1:
							goto L42;
						}
					} else {
						if (jumpTableEntry36 == 2147804144u) {
							//  case 2:
							goto L49;
						}
						if (jumpTableEntry36 == 2147804200u) {
							//  case 3:
							goto L57;
						}
						if (jumpTableEntry36 == 2147804268u) {
							//  case 5:
							goto L65;
						}
					}
				} else if (jumpTableEntry36 <= 2147804396u) {
					if (jumpTableEntry36 == 2147804332u) {
						//  case 6:
						goto L76;
					}
					if (jumpTableEntry36 == 2147804396u) {
						//  case 7:
						goto L90;
					}
				} else {
					if (jumpTableEntry36 == 2147804460u) {
						//  case 8:
						goto L105;
					}
					if (jumpTableEntry36 == 2147804528u) {
						//  case 9:
						goto L123;
					}
					if (jumpTableEntry36 == 2147804552u) {
						//  case 10:
						goto L132;
					}
				}
			} else if (jumpTableEntry36 <= 2147804744u) {
				if (jumpTableEntry36 <= 2147804660u) {
					if (jumpTableEntry36 == 2147804632u) {
						//  case 11:
						goto L160;
					}
					if (jumpTableEntry36 == 2147804660u) {
						//  case 12:
						goto L170;
					}
				} else {
					if (jumpTableEntry36 == 2147804676u) {
						//  case 13:
						goto L195;
					}
					if (jumpTableEntry36 == 2147804704u) {
						//  case 14:
						goto L205;
					}
					if (jumpTableEntry36 == 2147804744u) {
						//  case 16:
						goto L243;
					}
				}
			} else if (jumpTableEntry36 <= 2147806680u) {
				if (jumpTableEntry36 == 2147806652u) {
					//  case 18:
					goto L263;
				}
				if (jumpTableEntry36 == 2147806664u) {
					//  case 19:
					goto L266;
				}
				if (jumpTableEntry36 == 2147806680u) {
					//  case 20:
					goto L273;
				}
			} else {
				if (jumpTableEntry36 == 2147806692u) {
					//  case 21:
					goto L276;
				}
				if (jumpTableEntry36 == 2147806704u) {
					//  case 22:
					goto L281;
				}
				if (jumpTableEntry36 == 2147806708u) {
					//  case 23:
					goto L284;
				}
			}
				//   dispatch_jump
				Dispatcher.Call(c, m, c.V0);
				return;
			// Setting s3 stops s2 from advancing at L262 and can end the loop.
			L40:
			//  s3 = 1
			c.S3 = 1u;
			//  goto L243
			goto L243;
			// Calls the function address held at +12 with +16 as its argument. A zero address
			// means nothing is called.
			L42:
			//  v0 = read_u32(s2 + 12)
			c.V0 = a.ReadU32(c.S2 + 12u);
			//  if v0 == 0 goto L243
			if (c.V0 == 0u) {
				goto L243;
			}
			//  a0 = read_u32(s2 + 16)
			c.A0 = a.ReadU32(c.S2 + 16u);
			//  ra = 2147804136
			c.RA = 2147804136u;
			//  call_indirect(v0)
			Dispatcher.Call(c, m, c.V0);
			//  goto L243
			goto L243;
			// Looks up the object named by +12. It passes 3 to func_8004847C and sets bit 32768 at
			// +76. A null result zeroes gp+1420, so this record is not marked done.
			L49:
			//  a0 = read_u32(s2 + 12)
			c.A0 = a.ReadU32(c.S2 + 12u);
			//  a1 = 1
			c.A1 = 1u;
			//  a2 = 0
			c.A2 = 0u;
			//  ra = 2147804160
			c.RA = 2147804160u;
			//  call func_8004E1F0
			func_8004E1F0(c, m);
			//  s0 = v0
			c.S0 = c.V0;
			//  if s0 == 0 goto L73
			if (c.S0 == 0u) {
				//  a0 = s0
				c.A0 = c.S0;
				//  goto L73
				goto L73;
			}
			//  a0 = s0
			c.A0 = c.S0;
			//  a1 = 3
			c.A1 = 3u;
			//  ra = 2147804180
			c.RA = 2147804180u;
			//  call func_8004847C
			func_8004847C(c, m);
			//  v0 = read_u32(s0 + 76)
			c.V0 = a.ReadU32(c.S0 + 76u);
			//  v0 = v0 | 32768
			c.V0 = c.V0 | 32768u;
			//  write_u32(s0 + 76, v0)
			a.WriteU32(c.S0 + 76u, c.V0);
			//  goto L243
			goto L243;
			// Clears bit 8192 in two places: at +72 of the object, and at +40 of the object
			// pointed to by its +12. The mask is 4294967295 - 8192 = 4294959103. A null lookup
			// zeroes gp+1420, as in case 2.
			L57:
			//  a0 = read_u32(s2 + 12)
			c.A0 = a.ReadU32(c.S2 + 12u);
			//  a1 = 1
			c.A1 = 1u;
			//  a2 = 0
			c.A2 = 0u;
			//  ra = 2147804216
			c.RA = 2147804216u;
			//  call func_8004E1F0
			func_8004E1F0(c, m);
			//  s0 = v0
			c.S0 = c.V0;
			//  if s0 == 0 goto L73
			if (c.S0 == 0u) {
				//  a0 = 4294959103
				c.A0 = 4294959103u;
			} else {
				//  a0 = 4294959103
				c.A0 = 4294959103u;
				//  v0 = read_u32(s0 + 72)
				c.V0 = a.ReadU32(c.S0 + 72u);
				//  v1 = read_u32(s0 + 12)
				c.V1 = a.ReadU32(c.S0 + 12u);
				//  v0 = v0 & a0
				c.V0 = c.V0 & c.A0;
				//  write_u32(s0 + 72, v0)
				a.WriteU32(c.S0 + 72u, c.V0);
				//  v0 = read_u32(v1 + 40)
				c.V0 = a.ReadU32(c.V1 + 40u);
				//  v0 = v0 & a0
				c.V0 = c.V0 & c.A0;
				//  goto L229
				goto L229;
			}
			// Zeroing gp+1420 makes the check at L243 fail, which clears gp+204 and leaves the
			// record unmarked.
			L73:
			//  write_u32(gp + 1420, 0)
			a.WriteU32(c.GP + 1420u, 0u);
			//  goto L243
			goto L243;
			// Unlike cases 2 and 3, a null lookup here only skips the calls. gp+1420 is left as
			// is, so the record can still be marked done.
			L65:
			//  a0 = read_u32(s2 + 12)
			c.A0 = a.ReadU32(c.S2 + 12u);
			//  a1 = 1
			c.A1 = 1u;
			//  a2 = 0
			c.A2 = 0u;
			//  ra = 2147804284
			c.RA = 2147804284u;
			//  call func_8004E1F0
			func_8004E1F0(c, m);
			//  s0 = v0
			c.S0 = c.V0;
			//  if s0 == 0 goto L243
			if (c.S0 == 0u) {
				goto L243;
			}
			//  a0 = s0
			c.A0 = c.S0;
			//  ra = 2147804304
			c.RA = 2147804304u;
			//  call func_80047F60
			func_80047F60(c, m);
			//  a0 = read_u32(s2 + 16)
			c.A0 = a.ReadU32(c.S2 + 16u);
			//  a1 = 1
			c.A1 = 1u;
			//  ra = 2147804316
			c.RA = 2147804316u;
			//  call func_80046D74
			func_80046D74(c, m);
			//  ra = 2147804324
			c.RA = 2147804324u;
			//  call func_80047F98
			func_80047F98(c, m);
			//  goto L243
			goto L243;
			// Calls func_8004E6DC with a1 = 1 for each word in the array at +20, using the count
			// at +12. A count below 1 makes no call. The count is read again after every call.
			// With a count of 3, the words at +20, +24 and +28 are passed.
			L76:
			//  s1 = s2 + 20
			c.S1 = c.S2 + 20u;
			//  v0 = read_u32(s2 + 12)
			c.V0 = a.ReadU32(c.S2 + 12u);
			//  if (int)v0 < 1 goto L243
			if (((int)(c.V0)) < 1) {
				//  s0 = 0
				c.S0 = 0u;
			} else {
				//  s0 = 0
				c.S0 = 0u;
				while (true) {
					Interrupts.Poll(c, m);
					//  a1 = 1
					c.A1 = 1u;
					//  a0 = read_u32(s1)
					c.A0 = a.ReadU32(c.S1);
					//  s0 = s0 + a1
					c.S0 = c.S0 + c.A1;
					//  ra = 2147804368
					c.RA = 2147804368u;
					//  call func_8004E6DC
					func_8004E6DC(c, m);
					//  v0 = read_u32(s2 + 12)
					c.V0 = a.ReadU32(c.S2 + 12u);
					//  v0 = (int)s0 < (int)v0 ? 1 : 0
					c.V0 = (uint)((((int)(c.S0)) < ((int)(c.V0))) ? 1 : 0);
					// The compare runs after the call, so each turn handles one element before the
					// count is tested.
					if (c.V0 != 0u) {
					} else {
						break;
					}
					//  s1 = s1 + 4
					c.S1 = c.S1 + 4u;
				}
				//  s1 = s1 + 4
				c.S1 = c.S1 + 4u;
			}
			//  goto L243
			goto L243;
			// Same walk as case 6, but a1 is 0.
			L90:
			//  s1 = s2 + 20
			c.S1 = c.S2 + 20u;
			//  v0 = read_u32(s2 + 12)
			c.V0 = a.ReadU32(c.S2 + 12u);
			//  if (int)v0 < 1 goto L243
			if (((int)(c.V0)) < 1) {
				//  s0 = 0
				c.S0 = 0u;
			} else {
				//  s0 = 0
				c.S0 = 0u;
				while (true) {
					Interrupts.Poll(c, m);
					//  a1 = 0
					c.A1 = 0u;
					//  a0 = read_u32(s1)
					c.A0 = a.ReadU32(c.S1);
					//  s0 = s0 + 1
					c.S0 = c.S0 + 1u;
					//  ra = 2147804432
					c.RA = 2147804432u;
					//  call func_8004E6DC
					func_8004E6DC(c, m);
					//  v0 = read_u32(s2 + 12)
					c.V0 = a.ReadU32(c.S2 + 12u);
					//  v0 = (int)s0 < (int)v0 ? 1 : 0
					c.V0 = (uint)((((int)(c.S0)) < ((int)(c.V0))) ? 1 : 0);
					if (c.V0 != 0u) {
					} else {
						break;
					}
					//  s1 = s1 + 4
					c.S1 = c.S1 + 4u;
				}
				//  s1 = s1 + 4
				c.S1 = c.S1 + 4u;
			}
			//  goto L243
			goto L243;
			// Calls func_8004E730 for each array word, with a1 taken once more from +16 on every
			// turn and a2 = 0.
			L105:
			//  s1 = s2 + 20
			c.S1 = c.S2 + 20u;
			//  v0 = read_u32(s2 + 12)
			c.V0 = a.ReadU32(c.S2 + 12u);
			//  if (int)v0 < 1 goto L243
			if (((int)(c.V0)) < 1) {
				//  s0 = 0
				c.S0 = 0u;
			} else {
				//  s0 = 0
				c.S0 = 0u;
				while (true) {
					Interrupts.Poll(c, m);
					//  a2 = 0
					c.A2 = 0u;
					//  a0 = read_u32(s1)
					c.A0 = a.ReadU32(c.S1);
					//  a1 = read_u32(s2 + 16)
					c.A1 = a.ReadU32(c.S2 + 16u);
					//  s0 = s0 + 1
					c.S0 = c.S0 + 1u;
					//  ra = 2147804500
					c.RA = 2147804500u;
					//  call func_8004E730
					func_8004E730(c, m);
					//  v0 = read_u32(s2 + 12)
					c.V0 = a.ReadU32(c.S2 + 12u);
					//  v0 = (int)s0 < (int)v0 ? 1 : 0
					c.V0 = (uint)((((int)(c.S0)) < ((int)(c.V0))) ? 1 : 0);
					if (c.V0 != 0u) {
					} else {
						break;
					}
					//  s1 = s1 + 4
					c.S1 = c.S1 + 4u;
				}
				//  s1 = s1 + 4
				c.S1 = c.S1 + 4u;
			}
			//  goto L243
			goto L243;
			// A single func_8004E730 call, with +12 and +16 as arguments.
			L123:
			//  a0 = read_u32(s2 + 12)
			c.A0 = a.ReadU32(c.S2 + 12u);
			//  a1 = read_u32(s2 + 16)
			c.A1 = a.ReadU32(c.S2 + 16u);
			//  a2 = 0
			c.A2 = 0u;
			//  ra = 2147804544
			c.RA = 2147804544u;
			//  call func_8004E730
			func_8004E730(c, m);
			//  goto L243
			goto L243;
			// Reads six signed 16-bit arguments from +12 to +22. The first three go in a0 to a2
			// and a3 is fixed at 25. The rest go to sp+16, sp+20 and sp+24, the stack slots after
			// the four register arguments. A halfword of 65535 is passed as -1. After that,
			// func_80066E28 is called with 244 and zeros.
			L132:
			//  v0 = read_u16(s2 + 18)
			c.V0 = a.ReadU16(c.S2 + 18u);
			//  v0 = sign_extend_h(v0)
			c.V0 = (uint)((short)(c.V0));
			//  a0 = read_u16(s2 + 12)
			c.A0 = a.ReadU16(c.S2 + 12u);
			//  a0 = sign_extend_h(a0)
			c.A0 = (uint)((short)(c.A0));
			//  a1 = read_u16(s2 + 14)
			c.A1 = a.ReadU16(c.S2 + 14u);
			//  a1 = sign_extend_h(a1)
			c.A1 = (uint)((short)(c.A1));
			//  a2 = read_u16(s2 + 16)
			c.A2 = a.ReadU16(c.S2 + 16u);
			//  a2 = sign_extend_h(a2)
			c.A2 = (uint)((short)(c.A2));
			//  write_u32(sp + 16, v0)
			a.WriteU32(c.SP + 16u, c.V0);
			//  v0 = read_u16(s2 + 20)
			c.V0 = a.ReadU16(c.S2 + 20u);
			//  v0 = sign_extend_h(v0)
			c.V0 = (uint)((short)(c.V0));
			//  write_u32(sp + 20, v0)
			a.WriteU32(c.SP + 20u, c.V0);
			//  v0 = read_u16(s2 + 22)
			c.V0 = a.ReadU16(c.S2 + 22u);
			//  a3 = 25
			c.A3 = 25u;
			//  v0 = sign_extend_h(v0)
			c.V0 = (uint)((short)(c.V0));
			//  write_u32(sp + 24, v0)
			a.WriteU32(c.SP + 24u, c.V0);
			//  ra = 2147804600
			c.RA = 2147804600u;
			//  call func_80095618
			func_80095618(c, m);
			//  a0 = 244
			c.A0 = 244u;
			//  a1 = 0
			c.A1 = 0u;
			//  a2 = a1
			c.A2 = c.A1;
			//  a3 = a1
			c.A3 = c.A1;
			//  write_u32(sp + 16, 0)
			a.WriteU32(c.SP + 16u, 0u);
			//  ra = 2147804624
			c.RA = 2147804624u;
			//  call func_80066E28
			func_80066E28(c, m);
			//  goto L243
			goto L243;
			// Stores the byte at +16 into 2148466688 - 5844 = 2148460844, plus the unscaled offset
			// at +12, plus 8.
			L160:
			//  v0 = 2148466688
			c.V0 = 2148466688u;
			//  v0 = v0 - 5844
			c.V0 = c.V0 - 5844u;
			//  v1 = read_u32(s2 + 12)
			c.V1 = a.ReadU32(c.S2 + 12u);
			//  a0 = read_u8(s2 + 16)
			c.A0 = a.ReadU8(c.S2 + 16u);
			//  v1 = v1 + v0
			c.V1 = c.V1 + c.V0;
			//  write_u8(v1 + 8, a0)
			a.WriteU8(c.V1 + 8u, ((byte)(c.A0)));
			//  goto L243
			goto L243;
			// Stores the word at +12 into +8 of the object whose address is held at gp+1436.
			L170:
			//  v1 = read_u32(gp + 1436)
			c.V1 = a.ReadU32(c.GP + 1436u);
			//  v0 = read_u32(s2 + 12)
			c.V0 = a.ReadU32(c.S2 + 12u);
			//  write_u32(v1 + 8, v0)
			a.WriteU32(c.V1 + 8u, c.V0);
			//  goto L243
			goto L243;
			// Calls func_8003BDC8 with +12, 1, 0 and 1.
			L195:
			//  a0 = read_u32(s2 + 12)
			c.A0 = a.ReadU32(c.S2 + 12u);
			//  a1 = 1
			c.A1 = 1u;
			//  a2 = 0
			c.A2 = 0u;
			//  a3 = a1
			c.A3 = c.A1;
			//  ra = 2147804696
			c.RA = 2147804696u;
			//  call func_8003BDC8
			func_8003BDC8(c, m);
			//  goto L243
			goto L243;
			// When func_8005BBE0 returns non-null, bit 512 is set at +40 of that result. A null
			// result skips the change.
			L205:
			//  a0 = read_u32(s2 + 12)
			c.A0 = a.ReadU32(c.S2 + 12u);
			//  ra = 2147804716
			c.RA = 2147804716u;
			//  call func_8005BBE0
			func_8005BBE0(c, m);
			//  v1 = v0
			c.V1 = c.V0;
			//  if v1 == 0 goto L243
			if (c.V1 == 0u) {
				goto L243;
			}
			//  v0 = read_u32(v1 + 40)
			c.V0 = a.ReadU32(c.V1 + 40u);
			//  v0 = v0 | 512
			c.V0 = c.V0 | 512u;
			// This write is shared: case 3 clears bit 8192 here, and case 14 sets bit 512.
			L229:
			//  write_u32(v1 + 40, v0)
			a.WriteU32(c.V1 + 40u, c.V0);
			}
			}
			// If gp+1420 still holds s4, the record may be marked done. Otherwise gp+204 is
			// cleared, which becomes the routine's result.
			L243:
			//  v0 = read_u32(gp + 1420)
			c.V0 = a.ReadU32(c.GP + 1420u);
			if (c.V0 != c.S4) {
				//  v0 = 65536
				c.V0 = 65536u;
			} else {
				//  v0 = 65536
				c.V0 = 65536u;
				//  v1 = read_u32(s2 + 4)
				c.V1 = a.ReadU32(c.S2 + 4u);
				//  v0 = v1 & v0
				c.V0 = c.V1 & c.V0;
				//  if v0 != 0 goto L262
				if (c.V0 != 0u) {
					// Records with 65536 in their flags are never marked, so they run on every
					// pass.
					goto L262;
				}
				//  v0 = read_u32(s5 + 12)
				c.V0 = a.ReadU32(c.S5 + 12u);
				//  v0 = read_u32(v0 + 4)
				c.V0 = a.ReadU32(c.V0 + 4u);
				//  v0 = v0 & 128
				c.V0 = c.V0 & 128u;
				//  if v0 != 0 goto L262
				if (c.V0 != 0u) {
					//  v0 = 262144
					c.V0 = 262144u;
					// While bit 128 is set in the word at +4 of the object held at s5+12, no
					// record is marked.
					goto L262;
				}
				//  v0 = 262144
				c.V0 = 262144u;
				//  v0 = v1 | v0
				c.V0 = c.V1 | c.V0;
				//  write_u32(s2 + 4, v0)
				a.WriteU32(c.S2 + 4u, c.V0);
				goto L262;
			}
			//  write_u32(gp + 204, 0)
			a.WriteU32(c.GP + 204u, 0u);
			// A length byte of 0 leaves s2 where it is, so the same record runs again on the next
			// turn.
			L262:
			if (c.S3 == 0u) {
				//  v0 = read_u8(s2 + 3)
				c.V0 = a.ReadU8(c.S2 + 3u);
				//  s2 = s2 + v0
				c.S2 = c.S2 + c.V0;
			}
		} while (c.S3 != c.S4);
		//  v0 = read_u32(gp + 204)
		c.V0 = a.ReadU32(c.GP + 204u);
		//  return
		c.RA = a.ReadU32(c.SP + 56);
		// Restores ra and s0 to s5 from the 64-byte frame and pops it.
		c.S5 = a.ReadU32(c.SP + 52);
		c.S4 = a.ReadU32(c.SP + 48);
		c.S3 = a.ReadU32(c.SP + 44);
		c.S2 = a.ReadU32(c.SP + 40);
		c.S1 = a.ReadU32(c.SP + 36);
		c.S0 = a.ReadU32(c.SP + 32);
		c.SP = c.SP + 64;
		return;
		// These paths leave the loop. They store 0 or a value into the word at s1, store 60 at +12
		// of the record, and write a per-step delta to s1+4.
		L263:
		//  v0 = 60
		c.V0 = 60u;
		//  write_u32(s1, 0)
		a.WriteU32(c.S1, 0u);
		//  goto L278
		goto L278;
		L266:
		//  a0 = 12582912
		c.A0 = 12582912u;
		//  v0 = 60
		c.V0 = 60u;
		//  write_u32(s1, 0)
		a.WriteU32(c.S1, 0u);
		//  goto L278
		goto L278;
		// Stores 27262976 at s1, and computes the delta toward a0.
		L273:
		//  a0 = 0
		c.A0 = 0u;
		//  v0 = 27262976
		c.V0 = 27262976u;
		//  goto L277
		goto L277;
		L276:
		//  a0 = 12582912
		c.A0 = 12582912u;
		//  v0 = 27262976
		c.V0 = 27262976u;
		//  goto L277
		goto L277;
		L281:
		//  a0 = 0
		c.A0 = 0u;
		// Stores 12582912 at s1. The 60 that follows is the divisor.
		L284:
		//  v0 = 12582912
		c.V0 = 12582912u;
		L277:
		//  write_u32(s1, v0)
		a.WriteU32(c.S1, c.V0);
		//  v0 = 60
		c.V0 = 60u;
		// The delta at s1+4 is (a0 - word at s1) / word at s2+12. For example, 12582912 - 0 over
		// 60 gives 209715, with remainder 12.
		L278:
		//  write_u32(s2 + 12, v0)
		a.WriteU32(c.S2 + 12u, c.V0);
		//  v1 = read_u32(s1)
		c.V1 = a.ReadU32(c.S1);
		//  v0 = read_u32(s2 + 12)
		c.V0 = a.ReadU32(c.S2 + 12u);
		//  v1 = a0 - v1
		c.V1 = c.A0 - c.V1;
		// A zero divisor leaves LO unchanged. Without this guard, C# would throw
		// DivideByZeroException.
		if (c.V0 != 0u) {
			// The int.MinValue / -1 case is set by hand to int.MinValue with remainder 0, because
			// C# throws OverflowException on it.
			if ((c.V1 == 2147483648u) && (c.V0 == 4294967295u)) {
				c.LO = 2147483648u;
				c.HI = 0u;
			} else {
				// C# integer division truncates toward zero, and the remainder takes the sign of
				// the dividend.
				c.LO = (uint)(((int)(c.V1)) / ((int)(c.V0)));
				c.HI = (uint)(((int)(c.V1)) % ((int)(c.V0)));
			}
		}
		//  v1 = LO
		c.V1 = c.LO;
		//  v0 = s2
		c.V0 = c.S2;
		//  write_u32(s1 + 4, v1)
		a.WriteU32(c.S1 + 4u, c.V1);
		//  return
		c.RA = a.ReadU32(c.SP + 36);
		c.S4 = a.ReadU32(c.SP + 32);
		c.S3 = a.ReadU32(c.SP + 28);
		c.S2 = a.ReadU32(c.SP + 24);
		c.S1 = a.ReadU32(c.SP + 20);
		c.S0 = a.ReadU32(c.SP + 16);
		c.SP = c.SP + 40;
	}
	/// <summary>
	/// Entry that runs case 0 and then the end-of-record bookkeeping. It needs s2, s4, s5 and the
	/// caller's 64-byte frame, the same as func_8004E370.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8004E3C4(CpuContext c, IMemory m) {
		PSMemory a = ((PSMemory)(m));
		//  s3 = 1
		c.S3 = 1u;
		//  v0 = read_u32(gp + 1420)
		c.V0 = a.ReadU32(c.GP + 1420u);
		// Performs the same mark-done or clear-result step as L243 in func_8004E370.
		if (c.V0 != c.S4) {
			//  v0 = 65536
			c.V0 = 65536u;
		} else {
		//  v0 = 65536
		c.V0 = 65536u;
		//  v1 = read_u32(s2 + 4)
		c.V1 = a.ReadU32(c.S2 + 4u);
		//  v0 = v1 & v0
		c.V0 = c.V1 & c.V0;
		//  if v0 != 0 goto L263
		if (c.V0 != 0u) {
			goto L263;
		}
		//  v0 = read_u32(s5 + 12)
		c.V0 = a.ReadU32(c.S5 + 12u);
		//  v0 = read_u32(v0 + 4)
		c.V0 = a.ReadU32(c.V0 + 4u);
		//  v0 = v0 & 128
		c.V0 = c.V0 & 128u;
		//  if v0 != 0 goto L263
		if (c.V0 != 0u) {
			//  v0 = 262144
			c.V0 = 262144u;
			goto L263;
		}
		//  v0 = 262144
		c.V0 = 262144u;
		//  v0 = v1 | v0
		c.V0 = c.V1 | c.V0;
		//  write_u32(s2 + 4, v0)
		a.WriteU32(c.S2 + 4u, c.V0);
		goto L263;
		}
		//  write_u32(gp + 204, 0)
		a.WriteU32(c.GP + 204u, 0u);
		L263:
		if (c.S3 == 0u) {
			//  v0 = read_u8(s2 + 3)
			c.V0 = a.ReadU8(c.S2 + 3u);
			//  s2 = s2 + v0
			c.S2 = c.S2 + c.V0;
		}
		// Continues with the next record by re-entering the loop at its top. That re-polls
		// interrupts and resets gp+1420 to s4. It returns here only when s3 equals s4.
		if (c.S3 != c.S4) {
			func_8004E370(c, m);
			return;
		}
		//  v0 = read_u32(gp + 204)
		c.V0 = a.ReadU32(c.GP + 204u);
		//  return
		c.RA = a.ReadU32(c.SP + 56);
		c.S5 = a.ReadU32(c.SP + 52);
		c.S4 = a.ReadU32(c.SP + 48);
		c.S3 = a.ReadU32(c.SP + 44);
		c.S2 = a.ReadU32(c.SP + 40);
		c.S1 = a.ReadU32(c.SP + 36);
		c.S0 = a.ReadU32(c.SP + 32);
		c.SP = c.SP + 64;
	}
	/// <summary>
	/// Entry for case 1: the optional indirect call, then the shared end-of-record steps.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8004E3CC(CpuContext c, IMemory m) {
		PSMemory a = ((PSMemory)(m));
		//  v0 = read_u32(s2 + 12)
		c.V0 = a.ReadU32(c.S2 + 12u);
		// A zero address at +12 skips the call.
		if (c.V0 != 0u) {
			//  a0 = read_u32(s2 + 16)
			c.A0 = a.ReadU32(c.S2 + 16u);
			//  ra = 2147804136
			c.RA = 2147804136u;
			//  call_indirect(v0)
			Dispatcher.Call(c, m, c.V0);
		}
		//  v0 = read_u32(gp + 1420)
		c.V0 = a.ReadU32(c.GP + 1420u);
		if (c.V0 != c.S4) {
			//  v0 = 65536
			c.V0 = 65536u;
		} else {
		//  v0 = 65536
		c.V0 = 65536u;
		//  v1 = read_u32(s2 + 4)
		c.V1 = a.ReadU32(c.S2 + 4u);
		//  v0 = v1 & v0
		c.V0 = c.V1 & c.V0;
		//  if v0 != 0 goto L263
		if (c.V0 != 0u) {
			goto L263;
		}
		//  v0 = read_u32(s5 + 12)
		c.V0 = a.ReadU32(c.S5 + 12u);
		//  v0 = read_u32(v0 + 4)
		c.V0 = a.ReadU32(c.V0 + 4u);
		//  v0 = v0 & 128
		c.V0 = c.V0 & 128u;
		//  if v0 != 0 goto L263
		if (c.V0 != 0u) {
			//  v0 = 262144
			c.V0 = 262144u;
			goto L263;
		}
		//  v0 = 262144
		c.V0 = 262144u;
		//  v0 = v1 | v0
		c.V0 = c.V1 | c.V0;
		//  write_u32(s2 + 4, v0)
		a.WriteU32(c.S2 + 4u, c.V0);
		goto L263;
		}
		//  write_u32(gp + 204, 0)
		a.WriteU32(c.GP + 204u, 0u);
		L263:
		if (c.S3 == 0u) {
			//  v0 = read_u8(s2 + 3)
			c.V0 = a.ReadU8(c.S2 + 3u);
			//  s2 = s2 + v0
			c.S2 = c.S2 + c.V0;
		}
		if (c.S3 != c.S4) {
			func_8004E370(c, m);
			return;
		}
		//  v0 = read_u32(gp + 204)
		c.V0 = a.ReadU32(c.GP + 204u);
		//  return
		c.RA = a.ReadU32(c.SP + 56);
		c.S5 = a.ReadU32(c.SP + 52);
		c.S4 = a.ReadU32(c.SP + 48);
		c.S3 = a.ReadU32(c.SP + 44);
		c.S2 = a.ReadU32(c.SP + 40);
		c.S1 = a.ReadU32(c.SP + 36);
		c.S0 = a.ReadU32(c.SP + 32);
		c.SP = c.SP + 64;
	}
	/// <summary>
	/// Entry for case 2. The lookup, the flag set at +76, and the null handling match the in-loop
	/// case.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8004E3F0(CpuContext c, IMemory m) {
		PSMemory a = ((PSMemory)(m));
		//  a0 = read_u32(s2 + 12)
		c.A0 = a.ReadU32(c.S2 + 12u);
		//  a1 = 1
		c.A1 = 1u;
		//  a2 = 0
		c.A2 = 0u;
		//  ra = 2147804160
		c.RA = 2147804160u;
		//  call func_8004E1F0
		func_8004E1F0(c, m);
		//  s0 = v0
		c.S0 = c.V0;
		// A null object zeroes gp+1420 below, so this record stays unmarked and gp+204 is cleared.
		if (c.S0 == 0u) {
			//  a0 = s0
			c.A0 = c.S0;
		} else {
			//  a0 = s0
			c.A0 = c.S0;
			//  a1 = 3
			c.A1 = 3u;
			//  ra = 2147804180
			c.RA = 2147804180u;
			//  call func_8004847C
			func_8004847C(c, m);
			//  v0 = read_u32(s0 + 76)
			c.V0 = a.ReadU32(c.S0 + 76u);
			//  v0 = v0 | 32768
			c.V0 = c.V0 | 32768u;
			//  write_u32(s0 + 76, v0)
			a.WriteU32(c.S0 + 76u, c.V0);
			goto L57;
		}
		//  write_u32(gp + 1420, 0)
		a.WriteU32(c.GP + 1420u, 0u);
		L57:
		//  v0 = read_u32(gp + 1420)
		c.V0 = a.ReadU32(c.GP + 1420u);
		if (c.V0 != c.S4) {
			//  v0 = 65536
			c.V0 = 65536u;
		} else {
		//  v0 = 65536
		c.V0 = 65536u;
		//  v1 = read_u32(s2 + 4)
		c.V1 = a.ReadU32(c.S2 + 4u);
		//  v0 = v1 & v0
		c.V0 = c.V1 & c.V0;
		//  if v0 != 0 goto L263
		if (c.V0 != 0u) {
			goto L263;
		}
		//  v0 = read_u32(s5 + 12)
		c.V0 = a.ReadU32(c.S5 + 12u);
		//  v0 = read_u32(v0 + 4)
		c.V0 = a.ReadU32(c.V0 + 4u);
		//  v0 = v0 & 128
		c.V0 = c.V0 & 128u;
		//  if v0 != 0 goto L263
		if (c.V0 != 0u) {
			//  v0 = 262144
			c.V0 = 262144u;
			goto L263;
		}
		//  v0 = 262144
		c.V0 = 262144u;
		//  v0 = v1 | v0
		c.V0 = c.V1 | c.V0;
		//  write_u32(s2 + 4, v0)
		a.WriteU32(c.S2 + 4u, c.V0);
		goto L263;
		}
		//  write_u32(gp + 204, 0)
		a.WriteU32(c.GP + 204u, 0u);
		L263:
		if (c.S3 == 0u) {
			//  v0 = read_u8(s2 + 3)
			c.V0 = a.ReadU8(c.S2 + 3u);
			//  s2 = s2 + v0
			c.S2 = c.S2 + c.V0;
		}
		if (c.S3 != c.S4) {
			func_8004E370(c, m);
			return;
		}
		//  v0 = read_u32(gp + 204)
		c.V0 = a.ReadU32(c.GP + 204u);
		//  return
		c.RA = a.ReadU32(c.SP + 56);
		c.S5 = a.ReadU32(c.SP + 52);
		c.S4 = a.ReadU32(c.SP + 48);
		c.S3 = a.ReadU32(c.SP + 44);
		c.S2 = a.ReadU32(c.SP + 40);
		c.S1 = a.ReadU32(c.SP + 36);
		c.S0 = a.ReadU32(c.SP + 32);
		c.SP = c.SP + 64;
	}
	/// <summary>
	/// Entry for case 3. It clears bit 8192 with mask 4294959103 at +72 of the object and at +40 of
	/// the object its +12 points to.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8004E428(CpuContext c, IMemory m) {
		PSMemory a = ((PSMemory)(m));
		//  a0 = read_u32(s2 + 12)
		c.A0 = a.ReadU32(c.S2 + 12u);
		//  a1 = 1
		c.A1 = 1u;
		//  a2 = 0
		c.A2 = 0u;
		//  ra = 2147804216
		c.RA = 2147804216u;
		//  call func_8004E1F0
		func_8004E1F0(c, m);
		//  s0 = v0
		c.S0 = c.V0;
		if (c.S0 == 0u) {
			//  a0 = 4294959103
			c.A0 = 4294959103u;
		} else {
			//  a0 = 4294959103
			c.A0 = 4294959103u;
			//  v0 = read_u32(s0 + 72)
			c.V0 = a.ReadU32(c.S0 + 72u);
			//  v1 = read_u32(s0 + 12)
			c.V1 = a.ReadU32(c.S0 + 12u);
			//  v0 = v0 & a0
			c.V0 = c.V0 & c.A0;
			//  write_u32(s0 + 72, v0)
			a.WriteU32(c.S0 + 72u, c.V0);
			//  v0 = read_u32(v1 + 40)
			c.V0 = a.ReadU32(c.V1 + 40u);
			//  v0 = v0 & a0
			c.V0 = c.V0 & c.A0;
			goto L57;
		}
		//  write_u32(gp + 1420, 0)
		a.WriteU32(c.GP + 1420u, 0u);
		// The null path skips the write at L57, because v0 and v1 are not set on this path.
		goto L59;
		L57:
		//  write_u32(v1 + 40, v0)
		a.WriteU32(c.V1 + 40u, c.V0);
		L59:
		//  v0 = read_u32(gp + 1420)
		c.V0 = a.ReadU32(c.GP + 1420u);
		if (c.V0 != c.S4) {
			//  v0 = 65536
			c.V0 = 65536u;
		} else {
		//  v0 = 65536
		c.V0 = 65536u;
		//  v1 = read_u32(s2 + 4)
		c.V1 = a.ReadU32(c.S2 + 4u);
		//  v0 = v1 & v0
		c.V0 = c.V1 & c.V0;
		//  if v0 != 0 goto L263
		if (c.V0 != 0u) {
			goto L263;
		}
		//  v0 = read_u32(s5 + 12)
		c.V0 = a.ReadU32(c.S5 + 12u);
		//  v0 = read_u32(v0 + 4)
		c.V0 = a.ReadU32(c.V0 + 4u);
		//  v0 = v0 & 128
		c.V0 = c.V0 & 128u;
		//  if v0 != 0 goto L263
		if (c.V0 != 0u) {
			//  v0 = 262144
			c.V0 = 262144u;
			goto L263;
		}
		//  v0 = 262144
		c.V0 = 262144u;
		//  v0 = v1 | v0
		c.V0 = c.V1 | c.V0;
		//  write_u32(s2 + 4, v0)
		a.WriteU32(c.S2 + 4u, c.V0);
		goto L263;
		}
		//  write_u32(gp + 204, 0)
		a.WriteU32(c.GP + 204u, 0u);
		L263:
		if (c.S3 == 0u) {
			//  v0 = read_u8(s2 + 3)
			c.V0 = a.ReadU8(c.S2 + 3u);
			//  s2 = s2 + v0
			c.S2 = c.S2 + c.V0;
		}
		if (c.S3 != c.S4) {
			func_8004E370(c, m);
			return;
		}
		//  v0 = read_u32(gp + 204)
		c.V0 = a.ReadU32(c.GP + 204u);
		//  return
		c.RA = a.ReadU32(c.SP + 56);
		c.S5 = a.ReadU32(c.SP + 52);
		c.S4 = a.ReadU32(c.SP + 48);
		c.S3 = a.ReadU32(c.SP + 44);
		c.S2 = a.ReadU32(c.SP + 40);
		c.S1 = a.ReadU32(c.SP + 36);
		c.S0 = a.ReadU32(c.SP + 32);
		c.SP = c.SP + 64;
	}
	/// <summary>
	/// Entry for case 5. A null lookup skips the three calls but does not zero gp+1420.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8004E46C(CpuContext c, IMemory m) {
		PSMemory a = ((PSMemory)(m));
		//  a0 = read_u32(s2 + 12)
		c.A0 = a.ReadU32(c.S2 + 12u);
		//  a1 = 1
		c.A1 = 1u;
		//  a2 = 0
		c.A2 = 0u;
		//  ra = 2147804284
		c.RA = 2147804284u;
		//  call func_8004E1F0
		func_8004E1F0(c, m);
		//  s0 = v0
		c.S0 = c.V0;
		// func_80047F60 gets the object, func_80046D74 gets +16 and 1, and func_80047F98 is called
		// last, in this order.
		if (c.S0 != 0u) {
			//  a0 = s0
			c.A0 = c.S0;
			//  ra = 2147804304
			c.RA = 2147804304u;
			//  call func_80047F60
			func_80047F60(c, m);
			//  a0 = read_u32(s2 + 16)
			c.A0 = a.ReadU32(c.S2 + 16u);
			//  a1 = 1
			c.A1 = 1u;
			//  ra = 2147804316
			c.RA = 2147804316u;
			//  call func_80046D74
			func_80046D74(c, m);
			//  ra = 2147804324
			c.RA = 2147804324u;
			//  call func_80047F98
			func_80047F98(c, m);
		}
		//  v0 = read_u32(gp + 1420)
		c.V0 = a.ReadU32(c.GP + 1420u);
		if (c.V0 != c.S4) {
			//  v0 = 65536
			c.V0 = 65536u;
		} else {
		//  v0 = 65536
		c.V0 = 65536u;
		//  v1 = read_u32(s2 + 4)
		c.V1 = a.ReadU32(c.S2 + 4u);
		//  v0 = v1 & v0
		c.V0 = c.V1 & c.V0;
		//  if v0 != 0 goto L263
		if (c.V0 != 0u) {
			goto L263;
		}
		//  v0 = read_u32(s5 + 12)
		c.V0 = a.ReadU32(c.S5 + 12u);
		//  v0 = read_u32(v0 + 4)
		c.V0 = a.ReadU32(c.V0 + 4u);
		//  v0 = v0 & 128
		c.V0 = c.V0 & 128u;
		//  if v0 != 0 goto L263
		if (c.V0 != 0u) {
			//  v0 = 262144
			c.V0 = 262144u;
			goto L263;
		}
		//  v0 = 262144
		c.V0 = 262144u;
		//  v0 = v1 | v0
		c.V0 = c.V1 | c.V0;
		//  write_u32(s2 + 4, v0)
		a.WriteU32(c.S2 + 4u, c.V0);
		goto L263;
		}
		//  write_u32(gp + 204, 0)
		a.WriteU32(c.GP + 204u, 0u);
		L263:
		if (c.S3 == 0u) {
			//  v0 = read_u8(s2 + 3)
			c.V0 = a.ReadU8(c.S2 + 3u);
			//  s2 = s2 + v0
			c.S2 = c.S2 + c.V0;
		}
		if (c.S3 != c.S4) {
			func_8004E370(c, m);
			return;
		}
		//  v0 = read_u32(gp + 204)
		c.V0 = a.ReadU32(c.GP + 204u);
		//  return
		c.RA = a.ReadU32(c.SP + 56);
		c.S5 = a.ReadU32(c.SP + 52);
		c.S4 = a.ReadU32(c.SP + 48);
		c.S3 = a.ReadU32(c.SP + 44);
		c.S2 = a.ReadU32(c.SP + 40);
		c.S1 = a.ReadU32(c.SP + 36);
		c.S0 = a.ReadU32(c.SP + 32);
		c.SP = c.SP + 64;
	}
	/// <summary>
	/// Entry for case 6: calls func_8004E6DC with a1 = 1 for each of the count at +12 words,
	/// starting at +20.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8004E4AC(CpuContext c, IMemory m) {
		PSMemory a = ((PSMemory)(m));
		//  s1 = s2 + 20
		c.S1 = c.S2 + 20u;
		//  v0 = read_u32(s2 + 12)
		c.V0 = a.ReadU32(c.S2 + 12u);
		// A count of 0 or a negative count makes no call, but the end-of-record steps still run.
		if (((int)(c.V0)) < 1) {
			//  s0 = 0
			c.S0 = 0u;
		} else {
			//  s0 = 0
			c.S0 = 0u;
			// The count at +12 is read again after every call.
			while (true) {
				Interrupts.Poll(c, m);
				//  a1 = 1
				c.A1 = 1u;
				//  a0 = read_u32(s1)
				c.A0 = a.ReadU32(c.S1);
				//  s0 = s0 + a1
				c.S0 = c.S0 + c.A1;
				//  ra = 2147804368
				c.RA = 2147804368u;
				//  call func_8004E6DC
				func_8004E6DC(c, m);
				//  v0 = read_u32(s2 + 12)
				c.V0 = a.ReadU32(c.S2 + 12u);
				//  v0 = (int)s0 < (int)v0 ? 1 : 0
				c.V0 = (uint)((((int)(c.S0)) < ((int)(c.V0))) ? 1 : 0);
				if (c.V0 != 0u) {
				} else {
					break;
				}
				//  s1 = s1 + 4
				c.S1 = c.S1 + 4u;
			}
			//  s1 = s1 + 4
			c.S1 = c.S1 + 4u;
		}
		//  v0 = read_u32(gp + 1420)
		c.V0 = a.ReadU32(c.GP + 1420u);
		if (c.V0 != c.S4) {
			//  v0 = 65536
			c.V0 = 65536u;
		} else {
		//  v0 = 65536
		c.V0 = 65536u;
		//  v1 = read_u32(s2 + 4)
		c.V1 = a.ReadU32(c.S2 + 4u);
		//  v0 = v1 & v0
		c.V0 = c.V1 & c.V0;
		//  if v0 != 0 goto L263
		if (c.V0 != 0u) {
			goto L263;
		}
		//  v0 = read_u32(s5 + 12)
		c.V0 = a.ReadU32(c.S5 + 12u);
		//  v0 = read_u32(v0 + 4)
		c.V0 = a.ReadU32(c.V0 + 4u);
		//  v0 = v0 & 128
		c.V0 = c.V0 & 128u;
		//  if v0 != 0 goto L263
		if (c.V0 != 0u) {
			//  v0 = 262144
			c.V0 = 262144u;
			goto L263;
		}
		//  v0 = 262144
		c.V0 = 262144u;
		//  v0 = v1 | v0
		c.V0 = c.V1 | c.V0;
		//  write_u32(s2 + 4, v0)
		a.WriteU32(c.S2 + 4u, c.V0);
		goto L263;
		}
		//  write_u32(gp + 204, 0)
		a.WriteU32(c.GP + 204u, 0u);
		L263:
		if (c.S3 == 0u) {
			//  v0 = read_u8(s2 + 3)
			c.V0 = a.ReadU8(c.S2 + 3u);
			//  s2 = s2 + v0
			c.S2 = c.S2 + c.V0;
		}
		if (c.S3 != c.S4) {
			func_8004E370(c, m);
			return;
		}
		//  v0 = read_u32(gp + 204)
		c.V0 = a.ReadU32(c.GP + 204u);
		//  return
		c.RA = a.ReadU32(c.SP + 56);
		c.S5 = a.ReadU32(c.SP + 52);
		c.S4 = a.ReadU32(c.SP + 48);
		c.S3 = a.ReadU32(c.SP + 44);
		c.S2 = a.ReadU32(c.SP + 40);
		c.S1 = a.ReadU32(c.SP + 36);
		c.S0 = a.ReadU32(c.SP + 32);
		c.SP = c.SP + 64;
	}
}
