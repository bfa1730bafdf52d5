/*
 * Formats per-entry text and handles numbered codes against a state block whose address is held at
 * GP+1848. func_8006FFB0 gets a buffer from func_800A403C and writes two header pieces through
 * func_800234EC. It then calls func_8006FC30 for indices 0 to 2, and all of them share one cursor
 * kept at SP+16 and passed by address. func_80070158 maps codes 502 to 512 through a jump table to
 * handlers that mostly call func_800710F8 with an argument chosen by a flag and store a 16-bit
 * status at offset 1254 of the state block. func_8007019C and the four methods after it resume
 * that switch inside its stack frame, and func_80070090 and func_800700E4 walk arrays of 40-byte
 * records.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

#pragma warning disable CS8625
namespace Recompiled {
	public static partial class MediEvil_game {
		/// <summary>
		/// Appends one entry's text at the cursor that A1 points to, then stores the advanced
		/// cursor back through A1. A0 is the entry index, or -1 to use a fixed record with no
		/// letter prefix. For other indices, A0 / 3 picks a base pointer and A0 mod 3 picks one
		/// 1360-byte record at offset 524 within it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_8006FC30(CpuContext c, IMemory m) {
			var a = ((PSMemory)m);
			c.SP -= 40;
			a.WriteU32(c.SP + 32, c.S2);
			c.S2 = c.A1;
			a.WriteU32(c.SP + 36, c.RA);
			a.WriteU32(c.SP + 28, c.S1);
			a.WriteU32(c.SP + 24, c.S0);
			// Copies the caller's cursor into the stack slot at SP+16; every write below advances
			// this slot, and its address is what func_800234EC receives.
			c.V0 = a.ReadU32(c.S2);
			a.WriteU32(c.SP + 16, c.V0);
			c.V0 = 4294967295;
			if (c.A0 != c.V0) {
				c.A2 = 0;
			}
			else
			{
				c.A2 = 0;
				c.V0 = 2148466688u;
				c.S1 = c.V0 + 2700;
				goto L_CheckEntry;
			}
			// Multiplying by 0x55555556 and taking HI minus the sign bit is signed division by 3:
			// A0 = 4 gives 4 * 0x55555556 = 0x155555558, so HI and the quotient are 1.
			c.V0 = 1431633920u;
			c.V0 = c.V0 | 21846;
			{var _ = (long)(int)c.A0 * (long)(int)c.V0; c.LO = (uint)_; c.HI = (uint)(_ >> 32);};
			c.V0 = (uint)((int)(c.A0) >> 31);
			c.T2 = c.HI;
			c.A1 = c.T2 - c.V0;
			// Quotient 0 takes the pointer at offset 4 of the state block, and quotients 1 and 2
			// take the pointers at offsets 12 and 16; any other quotient leaves A2 at 0.
			if (c.A1 == 0)
			{
				c.V0 = a.ReadU32(c.GP + 1848);
				c.A2 = a.ReadU32(c.V0 + 4);
				c.V0 = 1431633920u;
			}
			else
			{
				if ((int)c.A1 < 0)
				{
					c.V0 = (uint)((int)c.A1 < 3 ? 1 : 0);
				}
				else
				{
					c.V0 = (uint)((int)c.A1 < 3 ? 1 : 0);
					if (c.V0 == 0)
					{
						c.A1 -= 1;
					}
					else
					{
						c.A1 -= 1;
						c.V0 = a.ReadU32(c.GP + 1848);
						c.V1 = c.A1 << 2;
						c.V0 += c.V1;
						c.A2 = a.ReadU32(c.V0 + 12);
					}
				}
				c.V0 = 1431633920u;
			}
			// Repeats the division to get the remainder A0 - 3 * q, so A0 = 4 gives remainder 1,
			// which both selects the record and sets the prefix character.
			c.V0 = c.V0 | 21846;
			{var _ = (long)(int)c.A0 * (long)(int)c.V0; c.LO = (uint)_; c.HI = (uint)(_ >> 32);};
			c.V0 = (uint)((int)(c.A0) >> 31);
			c.V1 = a.ReadU32(c.SP + 16);
			c.T2 = c.HI;
			c.A1 = c.T2 - c.V0;
			c.V0 = c.A1 << 1;
			c.V0 += c.A1;
			c.A1 = c.A0 - c.V0;
			c.V0 = c.A1 + 65;
			// Writes three bytes, the letter 'A' plus the remainder, '.' (46) and a space (32);
			// the slot ends three bytes past where it began.
			a.WriteU8(c.V1 + 0, (byte)(c.V0)); 
			c.V1 = a.ReadU32(c.SP + 16);
			c.V0 = c.V1 + 1;
			a.WriteU32(c.SP + 16, c.V0);
			c.V0 = 46;
			a.WriteU8(c.V1 + 1, (byte)(c.V0)); 
			c.V1 = a.ReadU32(c.SP + 16);
			c.V0 = c.V1 + 1;
			a.WriteU32(c.SP + 16, c.V0);
			c.V0 = 32;
			a.WriteU8(c.V1 + 1, (byte)(c.V0)); 
			// Record address is base + 1360 * remainder + 524, built as 5r, plus 80r to make 85r,
			// then times 16; remainder 1 gives base + 1884.
			c.V0 = c.A1 << 2;
			c.V0 += c.A1;
			c.V1 = c.V0 << 4;
			c.V0 += c.V1;
			c.V0 = c.V0 << 4;
			c.V0 += 524;
			c.V1 = a.ReadU32(c.SP + 16);
			c.S1 = c.A2 + c.V0;
			c.V1 += 1;
			a.WriteU32(c.SP + 16, c.V1);
			// A zero 16-bit field at record+4 appends only one fixed word through func_800234EC;
			// any other value indexes a 4-byte word table and adds a formatted number.
			L_CheckEntry:
			c.V0 = a.ReadU16(c.S1 + 4);
			if (c.V0 == 0)
			{
				// Only func_800234EC runs on this path, so the final cursor is whatever that call
				// leaves in the slot.
				c.S0 = c.SP + 16;
				c.A0 = c.SP + 16;
				c.V0 = 2148401152u;
				c.A1 = a.ReadU32(c.V0 - 25016);
				c.A2 = 0;
				c.RA = 0x8006FF8C;
				func_800234EC(c, m);
			}
			else
			{
				c.S0 = c.SP + 16;
				c.A0 = c.S0;
				c.V1 = 2148401152u;
				c.V1 -= 23324;
				// The field value times 4 indexes the table, so value 3 reads the word 12 bytes
				// into it.
				c.V0 = c.V0 << 2;
				c.V0 += c.V1;
				c.A1 = a.ReadU32(c.V0 + 0);
				c.A2 = 0;
				c.RA = 0x8006FD78;
				func_800234EC(c, m);
				c.A0 = c.S0;
				c.A1 = 2148466688u;
				c.A1 -= 10088;
				// Steps the cursor back one byte between the two calls, so the second call's
				// output starts one byte before where the first left the slot.
				c.V0 = a.ReadU32(c.SP + 16);
				c.A2 = 0;
				c.V0 -= 1;
				a.WriteU32(c.SP + 16, c.V0);
				c.RA = 0x8006FD98;
				func_800234EC(c, m);
				// The unsigned word at record+28 is divided by 1800 (multiply by 0x91A2B3C5, HI
				// shifted right 10), then by 60 (0x88888889, shift 5), leaving T0 as the quotient
				// and T1 as the remainder; 225000 gives 125, then T0 = 2 and T1 = 5.
				c.V1 = a.ReadU32(c.S1 + 28);
				c.V0 = 2443313152u;
				c.V0 = c.V0 | 46021;
				{var _ = (ulong)c.V1 * (ulong)c.V0; c.LO = (uint)_; c.HI = (uint)(_ >> 32);};
				c.V0 = 2290614272u;
				c.T2 = c.HI;
				c.V0 = c.V0 | 34953;
				c.A1 = c.T2 >> 10;
				{var _ = (long)(int)c.A1 * (long)(int)c.V0; c.LO = (uint)_; c.HI = (uint)(_ >> 32);};
				// The slot is stepped back one byte here; only when T0 is 100 or more is that byte
				// overwritten with a hundreds digit and the slot moved forward again.
				c.A2 = a.ReadU32(c.SP + 16);
				c.V0 = c.A2 - 1;
				a.WriteU32(c.SP + 16, c.V0);
				c.V0 = (uint)((int)(c.A1) >> 31);
				c.T2 = c.HI;
				c.V1 = c.T2 + c.A1;
				c.V1 = (uint)((int)(c.V1) >> 5);
				c.V1 = c.V1 - c.V0;
				c.V0 = c.V1 << 4;
				c.V0 -= c.V1;
				c.V0 = c.V0 << 2;
				c.T1 = c.A1 - c.V0;
				c.A1 = c.V1 << 16;
				c.T0 = (uint)((int)(c.A1) >> 16);
				c.V0 = (uint)((int)c.T0 < 100 ? 1 : 0);
				if (c.V0 != 0)
				{
					c.V0 = 1374355456u;
				}
				else
				{
					// Hundreds digit is (T0 mod 1000) / 100 + 48, using division by 1000
					// (0x10624DD3, shift 6) and by 100 (0x51EB851F, shift 5); T0 = 102 writes '1'.
					c.V0 = 1374355456u;
					c.V0 = 274857984u;
					c.V0 = c.V0 | 19923;
					{var _ = (long)(int)c.T0 * (long)(int)c.V0; c.LO = (uint)_; c.HI = (uint)(_ >> 32);};
					c.A0 = 1374355456u;
					c.A0 = c.A0 | 34079;
					c.V0 = (uint)((int)(c.A1) >> 31);
					c.T2 = c.HI;
					c.V1 = (uint)((int)(c.T2) >> 6);
					c.V1 = c.V1 - c.V0;
					c.V0 = c.V1 << 5;
					c.V0 -= c.V1;
					c.V0 = c.V0 << 2;
					c.V0 += c.V1;
					c.V0 = c.V0 << 3;
					c.V0 = c.T0 - c.V0;
					c.V0 = c.V0 << 16;
					c.V1 = (uint)((int)(c.V0) >> 16);
					{var _ = (long)(int)c.V1 * (long)(int)c.A0; c.LO = (uint)_; c.HI = (uint)(_ >> 32);};
					c.V0 = (uint)((int)(c.V0) >> 31);
					c.T2 = c.HI;
					c.V1 = (uint)((int)(c.T2) >> 5);
					c.V1 = c.V1 - c.V0;
					c.V1 = c.V1 + 48;
					a.WriteU8(c.A2 - 1, (byte)(c.V1)); 
					a.WriteU32(c.SP + 16, c.A2);
					c.V0 = 1374355456u;
				}
				// T0 mod 100 is split into tens and units by division by 10 (0x66666667, shift 2),
				// so T0 = 102 gives '0' and then '2'.
				c.V0 = c.V0 | 34079;
				{var _ = (long)(int)c.T0 * (long)(int)c.V0; c.LO = (uint)_; c.HI = (uint)(_ >> 32);};
				c.A3 = 1717960704u;
				c.A3 = c.A3 | 26215;
				c.A1 = (uint)((int)(c.A1) >> 31);
				c.V1 = c.HI;
				c.V1 = (uint)((int)(c.V1) >> 5);
				c.V1 = c.V1 - c.A1;
				c.V0 = c.V1 << 1;
				c.V0 += c.V1;
				c.V0 = c.V0 << 3;
				c.V0 += c.V1;
				c.V0 = c.V0 << 2;
				c.V0 = c.T0 - c.V0;
				c.V0 = c.V0 << 16;
				c.V1 = (uint)((int)(c.V0) >> 16);
				{var _ = (long)(int)c.V1 * (long)(int)c.A3; c.LO = (uint)_; c.HI = (uint)(_ >> 32);};
				c.V1 = c.HI;
				{var _ = (long)(int)c.T0 * (long)(int)c.A3; c.LO = (uint)_; c.HI = (uint)(_ >> 32);};
				c.A0 = a.ReadU32(c.SP + 16);
				c.V0 = (uint)((int)(c.V0) >> 31);
				c.V1 = (uint)((int)(c.V1) >> 2);
				c.V1 = c.V1 - c.V0;
				c.V1 = c.V1 + 48;
				a.WriteU8(c.A0 + 0, (byte)(c.V1)); 
				c.A0 += 1;
				a.WriteU32(c.SP + 16, c.A0);
				c.A2 = c.HI;
				c.V1 = (uint)((int)(c.A2) >> 2);
				c.V1 = c.V1 - c.A1;
				c.V0 = c.V1 << 2;
				c.A1 = c.T1 << 16;
				c.A2 = (uint)((int)(c.A1) >> 16);
				c.V0 += c.V1;
				{var _ = (long)(int)c.A2 * (long)(int)c.A3; c.LO = (uint)_; c.HI = (uint)(_ >> 32);};
				c.V0 = c.V0 << 1;
				c.V0 = c.T0 - c.V0;
				c.V0 += 48;
				// Writes the units digit, ':' (58), the two digits of T1 and a zero byte, leaving
				// the slot one past the zero; T0 = 2 and T1 = 5 append "02:05".
				a.WriteU8(c.A0 + 0, (byte)(c.V0)); 
				c.V0 = c.A0 + 1;
				a.WriteU32(c.SP + 16, c.V0);
				c.V0 = 58;
				a.WriteU8(c.A0 + 1, (byte)(c.V0)); 
				c.V0 = c.A0 + 2;
				c.A1 = (uint)((int)(c.A1) >> 31);
				a.WriteU32(c.SP + 16, c.V0);
				c.A3 = c.HI;
				c.V1 = (uint)((int)(c.A3) >> 2);
				c.V1 = c.V1 - c.A1;
				c.V0 = c.V1 + 48;
				a.WriteU8(c.A0 + 2, (byte)(c.V0)); 
				c.V0 = c.A0 + 3;
				a.WriteU32(c.SP + 16, c.V0);
				c.V0 = c.V1 << 2;
				c.V0 += c.V1;
				c.V0 = c.V0 << 1;
				c.A2 = c.A2 - c.V0;
				c.A2 += 48;
				c.V0 = c.A0 + 4;
				a.WriteU8(c.A0 + 3, (byte)(c.A2)); 
				a.WriteU32(c.SP + 16, c.V0);
				a.WriteU8(c.A0 + 4, (byte)0); 
				c.A0 += 5;
				a.WriteU32(c.SP + 16, c.A0);
			}
			// Publishes the advanced cursor back through the pointer the caller passed in A1.
			c.V0 = a.ReadU32(c.SP + 16);
			a.WriteU32(c.S2, c.V0);
			c.RA = a.ReadU32(c.SP + 36);
			c.S2 = a.ReadU32(c.SP + 32);
			c.S1 = a.ReadU32(c.SP + 28);
			c.S0 = a.ReadU32(c.SP + 24);
			c.SP += 40;
		}

		/// <summary>
		/// Builds the full text in a buffer from func_800A403C (called with 1024 and 0) and returns
		/// the buffer start in V0. After two header calls it appends entries 0, 1 and 2 through
		/// func_8006FC30 and ends the buffer with a zero byte.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_8006FFB0(CpuContext c, IMemory m) {
			var a = ((PSMemory)m);
			c.SP -= 56;
			c.A0 = 1024;
			c.V0 = a.ReadU32(c.GP + 1848);
			c.A1 = 0;
			a.WriteU32(c.SP + 32, c.S2);
			c.S2 = c.A1;
			a.WriteU32(c.SP + 44, c.S5);
			a.WriteU32(c.SP + 48, c.RA);
			a.WriteU32(c.SP + 40, c.S4);
			a.WriteU32(c.SP + 36, c.S3);
			a.WriteU32(c.SP + 28, c.S1);
			a.WriteU32(c.SP + 24, c.S0);
			// S4's 16-bit field at +516 holds the selected index, the same field func_800701DC
			// writes.
			c.S4 = a.ReadU32(c.V0 + 4);
			c.S5 = 1;
			c.RA = 0x8006FFEC;
			func_800A403C(c, m);
			c.S1 = c.SP + 16;
			c.A0 = c.S1;
			c.A2 = 0;
			c.V1 = 2148401152u;
			c.S0 = a.ReadU32(c.V1 - 24808);
			c.S3 = c.V0;
			a.WriteU32(c.SP + 16, c.S3);
			c.A1 = c.S0;
			c.RA = 0x80070010;
			func_800234EC(c, m);
			// The second header call reads from S0 plus the first call's V0 plus one.
			c.S0 += c.V0;
			c.A0 = c.S1;
			c.A1 = c.S0 + 1;
			c.A2 = 0;
			c.RA = 0x80070024;
			func_800234EC(c, m);
			do
			{
				ZalriVel.Runtime.Interrupts.Poll(c, m);
				c.V0 = a.ReadU16(c.S4 + 516);
				// For the selected index only, the byte just before the cursor is overwritten with
				// 1 before that entry is appended.
				if (c.S2 != c.V0)
				{
					c.A0 = c.S2;
				}
				else
				{
					c.A0 = c.S2;
					c.V0 = a.ReadU32(c.SP + 16);
					a.WriteU8(c.V0 - 1, (byte)(c.S5)); 
				}
				c.A1 = c.SP + 16;
				c.RA = 0x80070048;
				func_8006FC30(c, m);
				c.S2 += 1;
				c.V0 = (uint)((int)c.S2 < 3 ? 1 : 0);
				if (c.V0 == 0)
				{
					break;
				}
				c.V0 = c.S3;
			} while (true);
			// V0 keeps the buffer start, because the restores below touch only other registers.
			c.V0 = c.S3;
			c.V1 = a.ReadU32(c.SP + 16);
			a.WriteU8(c.V1 + 0, (byte)0); 
			c.RA = a.ReadU32(c.SP + 48);
			c.S5 = a.ReadU32(c.SP + 44);
			c.S4 = a.ReadU32(c.SP + 40);
			c.S3 = a.ReadU32(c.SP + 36);
			c.S2 = a.ReadU32(c.SP + 32);
			c.S1 = a.ReadU32(c.SP + 28);
			c.S0 = a.ReadU32(c.SP + 24);
			c.V1 += 1;
			a.WriteU32(c.SP + 16, c.V1);
			c.SP += 56;
		}

		/// <summary>
		/// Returns in V0 the sum over A0 records of 40 bytes at A1 of the word at +24 divided by
		/// 8192, rounded up when any of its low 13 bits are set; a count of 0 or less returns 0. A
		/// word of 20000 adds 3, two full units of 8192 plus a remainder of 3616.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_80070090(CpuContext c, IMemory m) {
			var a = ((PSMemory)m);
			c.A3 = 0;
			if ((int)c.A0 <= 0)
			{
				c.A2 = c.A3;
			}
			else
			{
				c.A2 = c.A3;
				do
				{
					ZalriVel.Runtime.Interrupts.Poll(c, m);
					c.V0 = a.ReadU32(c.A1 + 24);
					if ((int)c.V0 >= 0)
					{
						c.V1 = c.V0;
					}
					else
					{
						// For a negative word, 8191 is added before the arithmetic shift so that
						// the shift truncates toward zero.
						c.V1 = c.V0;
						c.V1 = c.V0 + 8191;
					}
					c.V0 &= 8191;
					if (c.V0 == 0)
					{
						c.V1 = (uint)((int)(c.V1) >> 13);
					}
					else
					{
						c.V1 = (uint)((int)(c.V1) >> 13);
						c.V0 = c.A2 + 1;
						c.A2 = c.V0 + c.V1;
						goto L_Next;
					}
					c.A2 += c.V1;
					L_Next:
					c.A3 += 1;
					c.V0 = (uint)((int)c.A3 < (int)c.A0 ? 1 : 0);
					if (c.V0 == 0)
					{
						break;
					}
					c.A1 += 40;
				} while (true);
				c.A1 += 40;
			}
			c.V0 = c.A2;
		}

		/// <summary>
		/// Calls func_800AFF08 with each of A0 records of 40 bytes at A1 and with A2, and returns
		/// in V0 the index of the first record for which it returns 0. It returns -1 when none does
		/// or the count is 0 or less.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_800700E4(CpuContext c, IMemory m) {
			var a = ((PSMemory)m);
			c.SP -= 40;
			a.WriteU32(c.SP + 24, c.S2);
			c.S2 = c.A0;
			c.A0 = c.A1;
			a.WriteU32(c.SP + 28, c.S3);
			c.S3 = c.A2;
			a.WriteU32(c.SP + 16, c.S0);
			c.S0 = 0;
			a.WriteU32(c.SP + 32, c.RA);
			if ((int)c.S2 <= 0)
			{
				a.WriteU32(c.SP + 20, c.S1);
			}
			else
			{
				a.WriteU32(c.SP + 20, c.S1);
				c.S1 = c.A0;
				do
				{
					ZalriVel.Runtime.Interrupts.Poll(c, m);
					c.A0 = c.S1;
					c.A1 = c.S3;
					c.RA = 0x80070120;
					func_800AFF08(c, m);
					if (c.V0 == 0)
					{
						c.V0 = c.S0;
						goto L_Return;
					}
					c.V0 = c.S0;
					c.S0 += 1;
					c.V0 = (uint)((int)c.S0 < (int)c.S2 ? 1 : 0);
					if (c.V0 == 0)
					{
						break;
					}
					c.S1 += 40;
				} while (true);
				c.S1 += 40;
			}
			c.V0 = 4294967295;
			L_Return:
			c.RA = a.ReadU32(c.SP + 32);
			c.S3 = a.ReadU32(c.SP + 28);
			c.S2 = a.ReadU32(c.SP + 24);
			c.S1 = a.ReadU32(c.SP + 20);
			c.S0 = a.ReadU32(c.SP + 16);
			c.SP += 40;
		}

		/// <summary>
		/// Handles code A0 with flag A1 and returns 1 whenever a handler here runs. The flag is
		/// moved into A0 and the code into A2 first, so handlers see the flag as their first
		/// argument. Table entries that match no label go to the dispatcher instead.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_80070158(CpuContext c, IMemory m) {
			var a = ((PSMemory)m);
			c.SP -= 24;
			c.A2 = c.A0;
			c.A0 = c.A1;
			a.WriteU32(c.SP + 16, c.S0);
			c.S0 = 0;
			// Subtracting 502 and comparing unsigned against 11 rejects both smaller and larger
			// codes in one test: 501 wraps to a huge value and falls straight to the exit.
			c.V1 = c.A2 - 502;
			c.V0 = (uint)(c.V1 < 11 ? 1 : 0);
			if (c.V0 == 0)
			{
				a.WriteU32(c.SP + 20, c.RA);
			}
			else
			{
				a.WriteU32(c.SP + 20, c.RA);
				c.V0 = 2148270080u;
				c.V0 = c.V0 + 26024;
				c.V1 = c.V1 << 2;
				c.V1 += c.V0;
				c.V0 = a.ReadU32(c.V1 + 0);
				switch (c.V0)
					{
					case 2147942812u:
						goto L_8007019C;
					case 2147942844u:
						goto L_800701BC;
					case 2147942860u:
						goto L_800701CC;
					case 2147942876u:
						goto L_800701DC;
					case 2147942984u:
						goto L_80070248;
					case 2147943008u:
						goto L_80070260;
					case 2147943060u:
						goto L_80070294;
					case 2147943092u:
						goto L_800702B4;
					case 2147943132u:
						goto L_800702DC;
					default:
						ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
						return;
				}
				// With flag 0 the code itself is handed to func_800712A8; otherwise S0 = 1, which
				// makes the common exit store status 11.
				L_8007019C:
				if (c.A0 == 0)
				{
					c.A0 = c.A2;
					c.RA = 0x800701AC;
					func_800712A8(c, m);
					c.V0 = 1;
					goto L_Finish;
				}
				c.S0 = 1;
				goto L_800702DC;
				L_800701BC:
				if (c.A0 != 0)
				{
					goto L_CallF00;
				}
				goto L_StoreNine;
				L_800701CC:
				c.RA = 0x800701D4;
				func_80070310(c, m);
				c.V0 = 1;
				goto L_Finish;
				// Records the flag as the selected index in two places, then checks the 16-bit
				// field at +528 of record number flag, using the same 1360-byte stride as
				// func_8006FC30. Zero stores status 7, clears bit 6 (value 64) of the block's
				// first word and calls func_800710F8(1, 8); nonzero calls func_800710F8(1, 509).
				L_800701DC:
				c.A2 = a.ReadU32(c.GP + 1848);
				c.V0 = a.ReadU32(c.A2 + 4);
				a.WriteU16(c.V0 + 516, (ushort)c.A0);
				c.V0 = c.A0 << 2;
				c.V0 += c.A0;
				c.V1 = c.V0 << 4;
				c.V0 += c.V1;
				c.V1 = a.ReadU32(c.A2 + 4);
				c.V0 = c.V0 << 4;
				a.WriteU16(c.A2 + 1252, (ushort)c.A0);
				c.V0 += c.V1;
				c.V0 = a.ReadU16(c.V0 + 528);
				if (c.V0 != 0)
				{
					c.A0 = 1;
				}
				else
				{
					c.A0 = 1;
					c.A1 = 8;
					c.V0 = 7;
					a.WriteU16(c.A2 + 1254, (ushort)c.V0);
					c.V0 = a.ReadU32(c.A2 + 0);
					c.V1 = 4294967231u;
					c.V0 &= c.V1;
					a.WriteU32(c.A2 + 0, c.V0);
					goto L_Call10F8;
				}
				c.A1 = 509;
				goto L_Call10F8;
				L_80070248:
				if (c.A0 != 0)
				{
					goto L_CallF00;
				}
				// Status 9 is stored when the flag is 0 for the two labels that otherwise call
				// func_80070F00.
				L_StoreNine:
				c.V1 = a.ReadU32(c.GP + 1848);
				c.V0 = 9;
				a.WriteU16(c.V1 + 1254, (ushort)c.V0);
				goto L_800702DC;
				// Flag set calls func_800710F8(1, 507) and then func_80070DA8; flag clear stores
				// status 7 and calls func_800710F8(1, 8).
				L_80070260:
				if (c.A0 != 0)
				{
					c.A0 = 1;
				}
				else
				{
					c.A0 = 1;
					c.A1 = 8;
					c.V1 = a.ReadU32(c.GP + 1848);
					c.V0 = 7;
					a.WriteU16(c.V1 + 1254, (ushort)c.V0);
					goto L_Call10F8;
				}
				c.A1 = 507;
				c.RA = 0x80070284;
				func_800710F8(c, m);
				c.RA = 0x8007028C;
				func_80070DA8(c, m);
				c.V0 = 1;
				goto L_Finish;
				// Flag set falls through to func_80070F00 with A0 = 1, and flag clear calls
				// func_800710F8(1, 510).
				L_80070294:
				if (c.A0 != 0)
				{
					c.A0 = 1;
				}
				else
				{
					c.A0 = 1;
					c.A1 = 510;
					goto L_Call10F8;
				}
				// Arrives with A0 = 1 from the label above, but with A0 still holding the flag
				// from the two labels that jump here.
				L_CallF00:
				c.RA = 0x800702AC;
				func_80070F00(c, m);
				c.V0 = 1;
				goto L_Finish;
				// Flag set calls func_800710F8(1, 508); flag clear stores status 10 and calls
				// func_800710F8(1, 11).
				L_800702B4:
				if (c.A0 != 0)
				{
					c.A0 = 1;
				}
				else
				{
					c.A0 = 1;
					c.A1 = 11;
					c.V1 = a.ReadU32(c.GP + 1848);
					c.V0 = 10;
					a.WriteU16(c.V1 + 1254, (ushort)c.V0);
					goto L_Call10F8;
				}
				c.A1 = 508;
				L_Call10F8:
				c.RA = 0x800702DC;
				func_800710F8(c, m);
			}
			L_800702DC:
			c.V0 = 1;
			// S0 is 1 only on the flag-set path of the first label, and then status 11 is written
			// unless the state-block pointer is null; V0 is forced to 1 before return.
			L_Finish:
			if (c.S0 == c.V0)
			{
				c.V1 = a.ReadU32(c.GP + 1848);
				if (c.V1 == 0)
				{
					c.V0 = 11;
				}
				else
				{
					c.V0 = 11;
					a.WriteU16(c.V1 + 1254, (ushort)c.V0);
				}
			}
			c.RA = a.ReadU32(c.SP + 20);
			c.S0 = a.ReadU32(c.SP + 16);
			c.V0 = 1;
			c.SP += 24;
		}

		/// <summary>
		/// Resumes func_80070158 at its first jump target. It allocates no frame, yet restores RA
		/// and S0 from SP+20 and SP+16 and pops 24 bytes, so it needs that method's frame, S0 and
		/// the code in A2 already in place.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_8007019C(CpuContext c, IMemory m) {
			var a = ((PSMemory)m);
			if (c.A0 == 0)
			{
				c.A0 = c.A2;
				c.RA = 0x800701AC;
				func_800712A8(c, m);
				c.V0 = 1;
			}
			else
			{
				c.S0 = 1;
				c.V0 = 1;
			}
			if (c.S0 == c.V0)
			{
				c.V1 = a.ReadU32(c.GP + 1848);
				if (c.V1 == 0)
				{
					c.V0 = 11;
				}
				else
				{
					c.V0 = 11;
					a.WriteU16(c.V1 + 1254, (ushort)c.V0);
				}
			}
			c.RA = a.ReadU32(c.SP + 20);
			c.S0 = a.ReadU32(c.SP + 16);
			c.V0 = 1;
			c.SP += 24;
		}

		/// <summary>
		/// Same resume contract as func_8007019C, for the label that calls func_80070F00 with the
		/// flag still in A0 or stores status 9.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_800701BC(CpuContext c, IMemory m) {
			var a = ((PSMemory)m);
			if (c.A0 == 0)
			{
				c.V1 = a.ReadU32(c.GP + 1848);
				c.V0 = 9;
				a.WriteU16(c.V1 + 1254, (ushort)c.V0);
			}
			else
			{
				c.RA = 0x800702AC;
				func_80070F00(c, m);
				c.V0 = 1;
				goto L_Finish;
			}
			c.V0 = 1;
			L_Finish:
			if (c.S0 == c.V0)
			{
				c.V1 = a.ReadU32(c.GP + 1848);
				if (c.V1 == 0)
				{
					c.V0 = 11;
				}
				else
				{
					c.V0 = 11;
					a.WriteU16(c.V1 + 1254, (ushort)c.V0);
				}
			}
			c.RA = a.ReadU32(c.SP + 20);
			c.S0 = a.ReadU32(c.SP + 16);
			c.V0 = 1;
			c.SP += 24;
		}

		/// <summary>
		/// Resume entry for the label that only calls func_80070310, keeping the status-11 check on
		/// the caller's S0.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_800701CC(CpuContext c, IMemory m) {
			var a = ((PSMemory)m);
			c.RA = 0x800701D4;
			func_80070310(c, m);
			c.V0 = 1;
			if (c.S0 == c.V0)
			{
				c.V1 = a.ReadU32(c.GP + 1848);
				if (c.V1 == 0)
				{
					c.V0 = 11;
				}
				else
				{
					c.V0 = 11;
					a.WriteU16(c.V1 + 1254, (ushort)c.V0);
				}
			}
			c.RA = a.ReadU32(c.SP + 20);
			c.S0 = a.ReadU32(c.SP + 16);
			c.V0 = 1;
			c.SP += 24;
		}

		/// <summary>
		/// Resume entry for the selected-index handler, which records the index and picks the
		/// func_800710F8 argument from the record's field at +528.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_800701DC(CpuContext c, IMemory m) {
			var a = ((PSMemory)m);
			c.A2 = a.ReadU32(c.GP + 1848);
			c.V0 = a.ReadU32(c.A2 + 4);
			a.WriteU16(c.V0 + 516, (ushort)c.A0);
			c.V0 = c.A0 << 2;
			c.V0 += c.A0;
			c.V1 = c.V0 << 4;
			c.V0 += c.V1;
			c.V1 = a.ReadU32(c.A2 + 4);
			c.V0 = c.V0 << 4;
			a.WriteU16(c.A2 + 1252, (ushort)c.A0);
			c.V0 += c.V1;
			c.V0 = a.ReadU16(c.V0 + 528);
			if (c.V0 != 0)
			{
				c.A0 = 1;
			}
			else
			{
				c.A0 = 1;
				c.A1 = 8;
				c.V0 = 7;
				a.WriteU16(c.A2 + 1254, (ushort)c.V0);
				c.V0 = a.ReadU32(c.A2 + 0);
				c.V1 = 4294967231u;
				c.V0 &= c.V1;
				a.WriteU32(c.A2 + 0, c.V0);
				goto L_Call10F8;
			}
			c.A1 = 509;
			L_Call10F8:
			c.RA = 0x800702DC;
			func_800710F8(c, m);
			c.V0 = 1;
			if (c.S0 == c.V0)
			{
				c.V1 = a.ReadU32(c.GP + 1848);
				if (c.V1 == 0)
				{
					c.V0 = 11;
				}
				else
				{
					c.V0 = 11;
					a.WriteU16(c.V1 + 1254, (ushort)c.V0);
				}
			}
			c.RA = a.ReadU32(c.SP + 20);
			c.S0 = a.ReadU32(c.SP + 16);
			c.V0 = 1;
			c.SP += 24;
		}

		/// <summary>
		/// Same body as func_800701BC, matching the second jump target that shares the status-9
		/// path.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_80070248(CpuContext c, IMemory m) {
			var a = ((PSMemory)m);
			if (c.A0 == 0)
			{
				c.V1 = a.ReadU32(c.GP + 1848);
				c.V0 = 9;
				a.WriteU16(c.V1 + 1254, (ushort)c.V0);
			}
			else
			{
				c.RA = 0x800702AC;
				func_80070F00(c, m);
				c.V0 = 1;
				goto L_Finish;
			}
			c.V0 = 1;
			L_Finish:
			if (c.S0 == c.V0)
			{
				c.V1 = a.ReadU32(c.GP + 1848);
				if (c.V1 == 0)
				{
					c.V0 = 11;
				}
				else
				{
					c.V0 = 11;
					a.WriteU16(c.V1 + 1254, (ushort)c.V0);
				}
			}
			c.RA = a.ReadU32(c.SP + 20);
			c.S0 = a.ReadU32(c.SP + 16);
			c.V0 = 1;
			c.SP += 24;
		}

	}
}
#pragma warning restore CS8625
