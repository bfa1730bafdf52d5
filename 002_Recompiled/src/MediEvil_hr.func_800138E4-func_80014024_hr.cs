/*
 * Runs state-step routines for an object whose pointer is read from the word at 528482304+164,
 * moving values through CpuContext registers and PSMemory as the platform CPU would. Most routines
 * use the object's record pointer at offset 144. That record holds three 32-bit velocities at 0, 4
 * and 8 and positions at 16, 20 and 24. The signed halfwords at 18, 22 and 26 are the upper halves
 * of those positions, and they are copied into object words 36, 40 and 44. V0 carries each
 * routine's result. Routines that call others push a frame below SP and restore RA and the saved S
 * registers from it before returning.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;
namespace Recompiled {
	public static partial class MediEvil_hr {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_800138E4(CpuContext c, IMemory m) {
			// The 48-byte frame holds RA and S0 to S2 at 32 to 44. SP+16 to SP+24 is scratch space
			// for a three-word vector.
			PSMemory a = (PSMemory)m;
			c.SP = c.SP - 48u;
			a.WriteU32(c.SP + 40u, c.S2);
			c.S2 = 528482304u;
			c.V0 = 2147614720u;
			c.A2 = a.ReadU32(c.S2 + 164u);
			c.V0 = a.ReadU32(c.V0 - 23100u);
			a.WriteU32(c.SP + 44u, c.RA);
			a.WriteU32(c.SP + 36u, c.S1);
			a.WriteU32(c.SP + 32u, c.S0);
			c.V1 = a.ReadU32(c.A2 + 36u);
			c.S1 = a.ReadU32(c.A2 + 144u);
			// Signed compare of a global word with the object's word 36. When the global is
			// smaller, the step stops early: it calls func_80046D74 with 3 and 1 and returns 1.
			c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
			if (c.V0 == 0u){
				c.A0 = 3u;
			} else {
				c.A0 = 3u;
				c.A1 = 1u;
				c.RA = 2147563812u;
				MediEvil_game.func_80046D74(c, m);
				c.V0 = 1u;
				goto L0;
			}
			// Adds velocity to position per axis. The record's words 0, 4 and 8 are added into 16,
			// 20 and 24.
			c.V0 = a.ReadU32(c.S1 + 16u);
			c.A0 = a.ReadU32(c.S1);
			c.V1 = a.ReadU32(c.S1 + 20u);
			c.A1 = a.ReadU32(c.S1 + 4u);
			c.V0 = c.V0 + c.A0;
			a.WriteU32(c.S1 + 16u, c.V0);
			c.V0 = a.ReadU32(c.S1 + 24u);
			c.V1 = c.V1 + c.A1;
			a.WriteU32(c.S1 + 20u, c.V1);
			c.V1 = a.ReadU32(c.S1 + 8u);
			// Sign-extends the upper half of the new X position. The result becomes object word 36
			// and is also the value tested against 3133.
			c.A0 = (uint)(short)a.ReadU16(c.S1 + 18u);
			c.V0 = c.V0 + c.V1;
			a.WriteU32(c.S1 + 24u, c.V0);
			a.WriteU32(c.A2 + 36u, c.A0);
			c.V0 = c.A0;
			c.V1 = (uint)(short)a.ReadU16(c.S1 + 26u);
			// Only below 3133 does func_800361B4 run, with A0 = object and A1 = A2 = 0. Object
			// word 40 is written only in that branch; otherwise it keeps its old value.
			c.V0 = (uint)((int)c.V0 < 3133 ? 1 : 0);
			if (c.V0 == 0){
				a.WriteU32(c.A2 + 44u, c.V1);
			} else {
				a.WriteU32(c.A2 + 44u, c.V1);
				c.A0 = c.A2;
				c.A1 = 0u;
				c.A2 = c.A1;
				c.RA = 2147563912u;
				MediEvil_game.func_800361B4(c, m);
				c.A0 = a.ReadU32(c.S2 + 164u);
				// V0 from func_800361B4 is used as a pointer. Its halfword at 16 becomes object
				// word 40 and, shifted left 16, the Y position. This snaps Y to a whole value with
				// a zero fraction.
				c.V1 = (uint)(short)a.ReadU16(c.V0 + 16u);
				a.WriteU32(c.A0 + 40u, c.V1);
				c.V0 = (uint)(short)a.ReadU16(c.V0 + 16u);
				c.V0 = c.V0 << 16;
				a.WriteU32(c.S1 + 20u, c.V0);
			}
			// Passes object+16 and the fixed block at 528482304+96 to func_800A45E8. That block is
			// then A0 for func_800A65F8.
			c.S0 = 528482304u;
			c.S0 = c.S0 + 96u;
			c.A0 = a.ReadU32(c.S2 + 164u);
			c.A1 = c.S0;
			c.A0 = c.A0 + 16u;
			c.RA = 2147563968u;
			MediEvil_game.func_800A45E8(c, m);
			c.V0 = a.ReadU32(c.S1);
			c.A0 = c.S0;
			// Arithmetic shifts keep the sign of each velocity. The three shifted words at SP+16,
			// SP+20 and SP+24 form one vector, passed as both A1 and A2, so func_800A65F8 can
			// rewrite it in place.
			c.V0 = (uint)((int)c.V0 >> 8);
			a.WriteU32(c.SP + 16u, c.V0);
			c.V0 = a.ReadU32(c.S1 + 4u);
			c.A1 = c.SP + 16u;
			c.V0 = (uint)((int)c.V0 >> 8);
			a.WriteU32(c.SP + 20u, c.V0);
			c.V0 = a.ReadU32(c.S1 + 8u);
			c.A2 = c.A1;
			c.V0 = (uint)((int)c.V0 >> 8);
			a.WriteU32(c.SP + 24u, c.V0);
			c.RA = 2147564020u;
			MediEvil_game.func_800A65F8(c, m);
			c.A0 = c.S1 + 64u;
			c.A1 = c.S1 + 32u;
			// Reads the third word of the vector after func_800A65F8 has run and turns the
			// halfword at S1+64 by minus that word shifted right 4. The mask keeps the result in
			// 0..4095 and wraps negatives. Example: with a halfword of 5 and a word of 160, 5 - 10
			// = -5, and -5 & 4095 = 4091.
			c.V1 = a.ReadU32(c.SP + 24u);
			c.V0 = a.ReadU16(c.S1 + 64u);
			c.V1 = 0u - c.V1;
			c.V1 = (uint)((int)c.V1 >> 4);
			c.V0 = c.V0 + c.V1;
			c.V0 = c.V0 & 4095u;
			a.WriteU16(c.S1 + 64u, (ushort)c.V0);
			c.RA = 2147564060u;
			// func_800A7C4C gets S1+64 as A0 and S1+32 as A1.
			MediEvil_game.func_800A7C4C(c, m);
			// Copies object words 36, 40 and 44 into record words 52, 56 and 60. Word 56 is stored
			// 65 lower. Example: 200 becomes 135.
			c.V1 = a.ReadU32(c.S2 + 164u);
			c.V0 = a.ReadU32(c.V1 + 36u);
			a.WriteU32(c.S1 + 52u, c.V0);
			c.V0 = a.ReadU32(c.V1 + 40u);
			a.WriteU32(c.S1 + 56u, c.V0);
			c.A0 = a.ReadU32(c.V1 + 44u);
			c.V1 = c.V0;
			// V0 = 0 is the result on the full path; the early exit returns 1.
			c.V0 = 0u;
			c.V1 = c.V1 - 65u;
			a.WriteU32(c.S1 + 56u, c.V1);
			a.WriteU32(c.S1 + 60u, c.A0);
			L0 : ;
			c.RA = a.ReadU32(c.SP + 44u);
			c.S2 = a.ReadU32(c.SP + 40u);
			c.S1 = a.ReadU32(c.SP + 36u);
			c.S0 = a.ReadU32(c.SP + 32u);
			c.SP = c.SP + 48u;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80013A6C(CpuContext c, IMemory m) {
			PSMemory a = (PSMemory)m;
			// A negative signed halfword at object offset 98 triggers a reset. The byte at
			// 2148466688-5832 is set to 1 and the halfword to 32767, the largest positive short,
			// so this fires once until the halfword goes negative again. A0 is left holding the
			// object pointer.
			c.V0 = 528482304u;
			c.A0 = a.ReadU32(c.V0 + 164u);
			c.V0 = (uint)(short)a.ReadU16(c.A0 + 98u);
			if ((int)c.V0 >= 0){
				c.V0 = 2148466688u;
			} else {
				c.V0 = 2148466688u;
				c.V1 = 1u;
				a.WriteU8(c.V0 - 5832u, (byte)c.V1);
				c.V0 = 32767u;
				a.WriteU16(c.A0 + 98u, (ushort)c.V0);
			}
			c.V0 = 0u;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80013AA0(CpuContext c, IMemory m) {
			PSMemory a = (PSMemory)m;
			c.V0 = 528482304u;
			c.A0 = a.ReadU32(c.V0 + 164u);
			c.SP = c.SP - 24u;
			a.WriteU32(c.SP + 16u, c.RA);
			// A negative halfword at 98 takes the same path as func_80013F2C: it sets bit 32768 in
			// object word 76, calls func_8004847C with A0 = object and A1 = 3, and returns 0
			// without moving anything.
			c.V0 = (uint)(short)a.ReadU16(c.A0 + 98u);
			c.A2 = a.ReadU32(c.A0 + 144u);
			if ((int)c.V0 >= 0){
				c.A1 = 3u;
			} else {
				c.A1 = 3u;
				c.V0 = a.ReadU32(c.A0 + 76u);
				c.V0 = c.V0 | 32768u;
				a.WriteU32(c.A0 + 76u, c.V0);
				c.RA = 2147564244u;
				MediEvil_game.func_8004847C(c, m);
				c.V0 = 0u;
				goto L1;
			}
			c.V0 = a.ReadU32(c.A0 + 44u);
			// When object word 44 is below -5074 (signed), a one-shot flag is checked. That flag
			// is the byte at 2148466688-5844+13, which is the same byte func_80013EEC tests. Only
			// its first setting also sets bit 4096 in word 80 and bit 64 in word 76. Later frames
			// see it nonzero and skip straight to the motion step.
			c.V0 = (uint)((int)c.V0 < -5074 ? 1 : 0);
			if (c.V0 == 0u){
				c.V0 = 2148466688u;
			} else {
				c.V0 = 2148466688u;
				c.V1 = c.V0 - 5844u;
				c.V0 = a.ReadU8(c.V1 + 13u);
				if (c.V0 != 0u){
					c.V0 = 2148466688u;
					goto L0;
				}
				c.V0 = 2148466688u;
				c.V0 = 1u;
				a.WriteU8(c.V1 + 13u, (byte)c.V0);
				c.V0 = a.ReadU32(c.A0 + 80u);
				c.V1 = a.ReadU32(c.A0 + 76u);
				c.V0 = c.V0 | 4096u;
				c.V1 = c.V1 | 64u;
				a.WriteU32(c.A0 + 80u, c.V0);
				a.WriteU32(c.A0 + 76u, c.V1);
			}
			c.V0 = 2148466688u;
			L0 : ;
			// The word at offset 12 behind the pointer at 2148466688-5840 is added to the Y
			// velocity (record word 4). This happens before Y position 20 is advanced, so the new
			// velocity moves Y this same step. X and Z use their velocities unchanged.
			c.A0 = a.ReadU32(c.V0 - 5840u);
			c.V0 = a.ReadU32(c.A2 + 16u);
			c.V1 = a.ReadU32(c.A2);
			c.A1 = a.ReadU32(c.A0 + 12u);
			c.V0 = c.V0 + c.V1;
			a.WriteU32(c.A2 + 16u, c.V0);
			c.V0 = a.ReadU32(c.A2 + 24u);
			c.A0 = a.ReadU32(c.A2 + 8u);
			c.V1 = a.ReadU32(c.A2 + 4u);
			c.V0 = c.V0 + c.A0;
			c.V1 = c.V1 + c.A1;
			a.WriteU32(c.A2 + 4u, c.V1);
			c.V1 = 528482304u;
			a.WriteU32(c.A2 + 24u, c.V0);
			c.V0 = a.ReadU32(c.A2 + 20u);
			c.A1 = a.ReadU32(c.A2 + 4u);
			c.A0 = a.ReadU32(c.V1 + 164u);
			c.V1 = (uint)(short)a.ReadU16(c.A2 + 18u);
			c.V0 = c.V0 + c.A1;
			a.WriteU32(c.A2 + 20u, c.V0);
			// Publishes the whole parts of the three positions to object words 36, 40 and 44.
			// Returns 0.
			a.WriteU32(c.A0 + 36u, c.V1);
			c.V0 = (uint)(short)a.ReadU16(c.A2 + 22u);
			a.WriteU32(c.A0 + 40u, c.V0);
			c.V1 = (uint)(short)a.ReadU16(c.A2 + 26u);
			c.V0 = 0u;
			a.WriteU32(c.A0 + 44u, c.V1);
			L1 : ;
			c.RA = a.ReadU32(c.SP + 16u);
			c.SP = c.SP + 24u;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80013BA4(CpuContext c, IMemory m) {
			PSMemory a = (PSMemory)m;
			c.SP = c.SP - 48u;
			a.WriteU32(c.SP + 36u, c.S1);
			c.S1 = 528482304u;
			c.V0 = a.ReadU32(c.S1 + 164u);
			c.A0 = 3u;
			a.WriteU32(c.SP + 40u, c.RA);
			a.WriteU32(c.SP + 32u, c.S0);
			// Does nothing unless the signed byte at object offset 92 equals 3. In that case V0
			// keeps whatever the caller left in it.
			c.V1 = (uint)(sbyte)a.ReadU8(c.V0 + 92u);
			c.S0 = a.ReadU32(c.V0 + 144u);
			if (c.V1 != c.A0){
				c.A0 = c.SP + 16u;
			} else {
				c.A0 = c.SP + 16u;
				c.A1 = 0u;
				c.RA = 2147564504u;
				// func_80013148 fills SP+16, SP+20 and SP+24 and returns a code. Code 1 passes
				// those three words, with A3 = 1, to func_800485EC. Codes below 1 and above 2
				// return 2. Code 2 runs the move toward the global vector.
				func_80013148(c, m);
				c.V1 = c.V0;
				c.V0 = 1u;
				if (c.V1 == c.V0){
					c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
				} else {
					c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
					if (c.V0 != 0u){
						c.V0 = 2u;
						goto L0;
					}
					c.V0 = 2u;
					if (c.V1 != c.V0){
						c.A0 = 2147614720u;
						goto L0;
					}
					c.A0 = 2147614720u;
					// Rebuilds the record's positions from object words 36, 40 and 44 shifted left
					// 16, so each fraction starts at zero.
					c.A3 = a.ReadU32(c.S1 + 164u);
					c.V0 = a.ReadU32(c.A3 + 36u);
					c.V0 = c.V0 << 16;
					a.WriteU32(c.S0 + 16u, c.V0);
					c.V0 = a.ReadU32(c.A3 + 40u);
					c.V0 = c.V0 << 16;
					a.WriteU32(c.S0 + 20u, c.V0);
					c.V0 = a.ReadU32(c.A3 + 44u);
					c.T0 = 1717960704u;
					c.V0 = c.V0 << 16;
					a.WriteU32(c.S0 + 24u, c.V0);
					// Each velocity is the global three-word vector at 2147614720-23084 minus the
					// object's word for that axis, shifted left 16. It is then scaled through the
					// signed 64-bit HI/LO product with T0.
					c.V0 = a.ReadU32(c.A0 - 23084u);
					c.V1 = a.ReadU32(c.A3 + 36u);
					c.A0 = c.A0 - 23084u;
					c.V0 = c.V0 - c.V1;
					a.WriteU32(c.S0 + 0u, c.V0);
					c.V0 = a.ReadU32(c.A0 + 4u);
					c.V1 = a.ReadU32(c.A3 + 40u);
					c.T0 = c.T0 | 26215u;
					c.V0 = c.V0 - c.V1;
					a.WriteU32(c.S0 + 4u, c.V0);
					c.A0 = a.ReadU32(c.A0 + 8u);
					c.V0 = a.ReadU32(c.S0 + 0u);
					c.A2 = a.ReadU32(c.A3 + 44u);
					c.V0 = c.V0 << 16;
					a.WriteU32(c.S0 + 0u, c.V0);
					c.V1 = c.V0;
					long b = (long)(int)c.V1 * (long)(int)c.T0;
					c.LO = (uint)b;
					c.HI = (uint)(b >> 32);
					c.V0 = a.ReadU32(c.S0 + 4u);
					c.V0 = c.V0 << 16;
					c.T3 = c.HI;
					a.WriteU32(c.S0 + 4u, c.V0);
					c.A1 = c.V0;
					long e = (long)(int)c.A1 * (long)(int)c.T0;
					c.LO = (uint)e;
					c.HI = (uint)(e >> 32);
					c.A0 = c.A0 - c.A2;
					c.V1 = (uint)((int)c.V1 >> 31);
					a.WriteU32(c.S0 + 8u, c.A0);
					c.V0 = c.A0;
					c.V0 = c.V0 << 16;
					a.WriteU32(c.S0 + 8u, c.V0);
					c.A2 = c.V0;
					// Takes HI shifted right 2 and subtracts the product input's sign bit (input
					// >> 31 is -1 for negatives). This rounds the scaled velocity toward zero for
					// negative deltas as well as positive ones.
					c.V0 = (uint)((int)c.T3 >> 2);
					c.V0 = c.V0 - c.V1;
					c.V1 = a.ReadU32(c.S0 + 16u);
					c.T1 = c.HI;
					a.WriteU32(c.S0 + 0u, c.V0);
					long n = (long)(int)c.A2 * (long)(int)c.T0;
					c.LO = (uint)n;
					c.HI = (uint)(n >> 32);
					c.A0 = a.ReadU32(c.S0 + 0u);
					c.A1 = (uint)((int)c.A1 >> 31);
					// Steps each position by its new velocity and copies the upper halves back
					// into object words 36, 40 and 44. It then calls func_80046D74 with 4 and 1.
					// V0 is not set afterward on this path.
					c.V1 = c.V1 + c.A0;
					a.WriteU32(c.S0 + 16u, c.V1);
					c.V1 = a.ReadU32(c.S0 + 20u);
					c.V0 = (uint)((int)c.T1 >> 2);
					c.V0 = c.V0 - c.A1;
					a.WriteU32(c.S0 + 4u, c.V0);
					c.A0 = a.ReadU32(c.S0 + 4u);
					c.A2 = (uint)((int)c.A2 >> 31);
					c.V1 = c.V1 + c.A0;
					c.T0 = c.HI;
					c.V0 = (uint)((int)c.T0 >> 2);
					c.V0 = c.V0 - c.A2;
					a.WriteU32(c.S0 + 8u, c.V0);
					a.WriteU32(c.S0 + 20u, c.V1);
					c.V0 = a.ReadU32(c.S0 + 24u);
					c.V1 = a.ReadU32(c.S0 + 8u);
					c.A0 = (uint)(short)a.ReadU16(c.S0 + 18u);
					c.V0 = c.V0 + c.V1;
					a.WriteU32(c.S0 + 24u, c.V0);
					a.WriteU32(c.A3 + 36u, c.A0);
					c.V0 = (uint)(short)a.ReadU16(c.S0 + 22u);
					c.A1 = 1u;
					a.WriteU32(c.A3 + 40u, c.V0);
					c.V0 = (uint)(short)a.ReadU16(c.S0 + 26u);
					c.A0 = 4u;
					a.WriteU32(c.A3 + 44u, c.V0);
					c.RA = 2147564860u;
					MediEvil_game.func_80046D74(c, m);
					goto L0;
				}
				c.A0 = a.ReadU32(c.SP + 16u);
				c.A1 = a.ReadU32(c.SP + 20u);
				c.A2 = a.ReadU32(c.SP + 24u);
				c.A3 = 1u;
				c.RA = 2147564888u;
				MediEvil_game.func_800485EC(c, m);
			}
			L0 : ;
			c.RA = a.ReadU32(c.SP + 40u);
			c.S1 = a.ReadU32(c.SP + 36u);
			c.S0 = a.ReadU32(c.SP + 32u);
			c.SP = c.SP + 48u;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80013D04_hr(CpuContext c, IMemory m) {
			PSMemory a = (PSMemory)m;
				// Runs only the tail of the code-2 path in func_80013BA4, using the S0, A3, V1 and
				// SP already in the context. S0 is the record, A3 is the object, V1 is the Y
				// position to store, and SP is a 48-byte frame holding RA, S1 and S0, which is
				// popped here.
				a.WriteU32(c.S0 + 20u, c.V1);
				c.V0 = a.ReadU32(c.S0 + 24u);
				c.V1 = a.ReadU32(c.S0 + 8u);
				c.A0 = (uint)(short)a.ReadU16(c.S0 + 18u);
				c.V0 = c.V0 + c.V1;
				a.WriteU32(c.S0 + 24u, c.V0);
				a.WriteU32(c.A3 + 36u, c.A0);
				c.V0 = (uint)(short)a.ReadU16(c.S0 + 22u);
				c.A1 = 1u;
				a.WriteU32(c.A3 + 40u, c.V0);
				c.V0 = (uint)(short)a.ReadU16(c.S0 + 26u);
				c.A0 = 4u;
				a.WriteU32(c.A3 + 44u, c.V0);
				c.RA = 2147564860u;
				MediEvil_game.func_80046D74(c, m);
			
			c.RA = a.ReadU32(c.SP + 40u);
			c.S1 = a.ReadU32(c.SP + 36u);
			c.S0 = a.ReadU32(c.SP + 32u);
			c.SP = c.SP + 48u;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80013D6C_hr(CpuContext c, IMemory m) {
			PSMemory a = (PSMemory)m;
			c.SP = c.SP - 24u;
			// Calls func_80046D74 with A0 = A1 = 1, then func_80047FC8 with whatever registers
			// that call leaves.
			c.A0 = 1u;
			a.WriteU32(c.SP + 16u, c.RA);
			c.A1 = c.A0;
			c.RA = 2147564928u;
			MediEvil_game.func_80046D74(c, m);
			c.RA = 2147564936u;
			MediEvil_game.func_80047FC8(c, m);
			c.RA = a.ReadU32(c.SP + 16u);
			c.SP = c.SP + 24u;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80013D98(CpuContext c, IMemory m) {
			PSMemory a = (PSMemory)m;
			c.A1 = 528482304u;
			c.A0 = a.ReadU32(c.A1 + 164u);
			c.SP = c.SP - 80u;
			a.WriteU32(c.SP + 76u, c.RA);
			a.WriteU32(c.SP + 72u, c.S2);
			a.WriteU32(c.SP + 68u, c.S1);
			a.WriteU32(c.SP + 64u, c.S0);
			// Runs only when the signed byte at object offset 92 is 2. It clears the halfword at
			// 98, spawns eight items in a loop counted by S1, then makes two further calls.
			c.V1 = (uint)(sbyte)a.ReadU8(c.A0 + 92u);
			c.V0 = 2u;
			if (c.V1 != c.V0){
				c.S1 = 0u;
			} else {
				c.S1 = 0u;
				a.WriteU16(c.A0 + 98u, (ushort)0);
				c.S2 = c.A1;
				c.A1 = 0u;
				while (true) {
					// Interrupts are polled on each pass so that the eight spawns in one call
					// don't hold off pending interrupts.
					ZalriVel.Runtime.Interrupts.Poll(c, m);
					c.A0 = a.ReadU32(c.S2 + 164u);
					c.A2 = c.SP + 32u;
					c.RA = 2147565020u;
					// func_8003AEE0 writes three halfwords at SP+32, SP+36 and SP+40. They go to
					// func_80043434 as A2, A3 and the stack word at SP+16; SP+20 is 0.
					MediEvil_game.func_8003AEE0(c, m);
					c.A0 = 47u;
					c.A2 = a.ReadU16(c.SP + 32u);
					c.A3 = a.ReadU16(c.SP + 36u);
					c.V0 = a.ReadU16(c.SP + 40u);
					c.A1 = 4u;
					a.WriteU32(c.SP + 20u, 0u);
					a.WriteU32(c.SP + 16u, c.V0);
					c.RA = 2147565052u;
					MediEvil_game.func_80043434(c, m);
					c.RA = 2147565060u;
					MediEvil_game.func_800434EC(c, m);
					// S0 takes the new item returned by func_800434EC.
					c.S0 = c.V0;
					c.RA = 2147565068u;
					MediEvil_game.func_800A43B8(c, m);
					// Builds a three-halfword vector at SP+24 from two func_800A43B8 results: the
					// first masked to 0..511, the second masked to 0..1023 and raised by 1536 into
					// 1536..2559, and a third value of 0. It is applied with the item's offset 16
					// through func_800A7C4C.
					c.V0 = c.V0 & 511u;
					a.WriteU16(c.SP + 24u, (ushort)c.V0);
					c.RA = 2147565080u;
					MediEvil_game.func_800A43B8(c, m);
					c.A0 = c.SP + 24u;
					c.A1 = c.S0 + 16u;
					c.V0 = c.V0 & 1023u;
					c.V0 = c.V0 + 1536u;
					a.WriteU16(c.SP + 26u, (ushort)c.V0);
					a.WriteU16(c.SP + 28u, (ushort)0);
					c.RA = 2147565108u;
					MediEvil_game.func_800A7C4C(c, m);
					c.S0 = a.ReadU32(c.S0 + 144u);
					c.RA = 2147565120u;
					MediEvil_game.func_800A43B8(c, m);
					// The low bit of a third func_800A43B8 result picks 6 when clear and 5 when
					// set. That value is stored at halfword 4 of the item's record, and the
					// spawning object's pointer is stored at record word 0.
					c.V0 = c.V0 & 1u;
					if (c.V0 != 0u){
						c.V0 = 5u;
					} else {
						c.V0 = 5u;
						c.V0 = 6u;
					}
					a.WriteU16(c.S0 + 4u, (ushort)c.V0);
					c.V0 = a.ReadU32(c.S2 + 164u);
					c.S1 = c.S1 + 1u;
					a.WriteU32(c.S0 + 0u, c.V0);
					c.V0 = (uint)(c.S1 < 8u ? 1 : 0);
					if (c.V0 == 0u){
						break;
					}
					c.A1 = 0u;
				}
				c.A1 = 0u;
				c.A1 = c.SP + 48u;
				c.A2 = 0u;
				c.V0 = 9u;
				// Fills a block at SP+48: bytes 9, 14, 0 and 15, the word 60 at 52, and 196 in
				// bytes 56 to 58. It is passed as A1 to func_80055A70 with A0 = object, A2 = 0, A3
				// = object+16 and a stack argument of 0.
				a.WriteU8(c.SP + 48u, (byte)c.V0);
				c.V0 = 14u;
				a.WriteU8(c.SP + 49u, (byte)c.V0);
				c.V0 = 15u;
				a.WriteU8(c.SP + 51u, (byte)c.V0);
				c.V0 = 60u;
				a.WriteU32(c.SP + 52u, c.V0);
				c.V0 = 528482304u;
				c.A0 = a.ReadU32(c.V0 + 164u);
				c.V0 = 196u;
				a.WriteU8(c.SP + 50u, (byte)0);
				a.WriteU8(c.SP + 56u, (byte)c.V0);
				a.WriteU8(c.SP + 57u, (byte)c.V0);
				a.WriteU8(c.SP + 58u, (byte)c.V0);
				a.WriteU32(c.SP + 16u, 0u);
				c.A3 = c.A0 + 16u;
				c.RA = 2147565244u;
				MediEvil_game.func_80055A70(c, m);
				// func_80066E28 gets 153 followed by four zero arguments, the last one on the
				// stack at SP+16.
				c.A0 = 153u;
				c.A1 = 0u;
				c.A2 = c.A1;
				c.A3 = c.A1;
				a.WriteU32(c.SP + 16u, 0u);
				c.RA = 2147565268u;
				MediEvil_game.func_80066E28(c, m);
			}
			c.RA = a.ReadU32(c.SP + 76u);
			c.S2 = a.ReadU32(c.SP + 72u);
			c.S1 = a.ReadU32(c.SP + 68u);
			c.S0 = a.ReadU32(c.SP + 64u);
			c.SP = c.SP + 80u;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80013EEC(CpuContext c, IMemory m) {
			PSMemory a = (PSMemory)m;
			c.SP = c.SP - 24u;
			c.V0 = 2148466688u;
			// Tests the byte that func_80013AA0 sets once Z drops below -5074. When it is exactly
			// 1, calls func_80046D74 with 2 and 1 and returns 1; any other value returns 0.
			c.V1 = a.ReadU8(c.V0 - 5831u);
			c.V0 = 1u;
			if (c.V1 == c.V0){
				a.WriteU32(c.SP + 16u, c.RA);
			} else {
				a.WriteU32(c.SP + 16u, c.RA);
				c.V0 = 0u;
				goto L0;
			}
			c.A0 = 2u;
			c.A1 = 1u;
			c.RA = 2147565336u;
			MediEvil_game.func_80046D74(c, m);
			c.V0 = 1u;
			L0 : ;
			c.RA = a.ReadU32(c.SP + 16u);
			c.SP = c.SP + 24u;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80013F2C(CpuContext c, IMemory m) {
			PSMemory a = (PSMemory)m;
			c.V0 = 528482304u;
			c.A0 = a.ReadU32(c.V0 + 164u);
			c.SP = c.SP - 24u;
			a.WriteU32(c.SP + 16u, c.RA);
			// Sets bit 32768 in object word 76 before calling func_8004847C with A0 = object and
			// A1 = 3. Returns 0.
			c.V0 = a.ReadU32(c.A0 + 76u);
			c.A1 = 3u;
			c.V0 = c.V0 | 32768u;
			a.WriteU32(c.A0 + 76u, c.V0);
			c.RA = 2147565392u;
			MediEvil_game.func_8004847C(c, m);
			c.RA = a.ReadU32(c.SP + 16u);
			c.V0 = 0u;
			c.SP = c.SP + 24u;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80013F60_hr(CpuContext c, IMemory m) {
			PSMemory a = (PSMemory)m;
			c.SP = c.SP - 32u;
			a.WriteU32(c.SP + 20u, c.S1);
			c.S1 = 528482304u;
			c.V0 = 2148466688u;
			// Branches on the word at offset 12 behind the pointer at 2148466688-5768. Both paths
			// first call func_80046D74 with A0 = A1 = 1.
			c.V0 = a.ReadU32(c.V0 - 5768u);
			c.V1 = a.ReadU32(c.S1 + 164u);
			c.A0 = 1u;
			a.WriteU32(c.SP + 24u, c.RA);
			a.WriteU32(c.SP + 16u, c.S0);
			c.V0 = a.ReadU32(c.V0 + 12u);
			c.S0 = a.ReadU32(c.V1 + 144u);
			if (c.V0 == c.A0){
				c.A1 = c.A0;
				c.RA = 2147565468u;
				MediEvil_game.func_80046D74(c, m);
				// When that word is 1, calls func_8004847C with A1 = 3, then sets bit 32768 in
				// object word 76. It also stores all-ones in record word 8 and clears record word
				// 0.
				c.A0 = a.ReadU32(c.S1 + 164u);
				c.A1 = 3u;
				c.RA = 2147565480u;
				MediEvil_game.func_8004847C(c, m);
				c.V0 = a.ReadU32(c.S1 + 164u);
				c.V1 = a.ReadU32(c.V0 + 76u);
				c.V1 = c.V1 | 32768u;
				a.WriteU32(c.V0 + 76u, c.V1);
				c.V0 = uint.MaxValue;
				a.WriteU32(c.S0 + 8u, c.V0);
				a.WriteU32(c.S0 + 0u, 0u);
			} else {
				c.A1 = c.A0;
				c.RA = 2147565528u;
				MediEvil_game.func_80046D74(c, m);
				// Otherwise calls func_800A48D0 with A0 = the address 2147614720-24732, A1 =
				// object+16, A2 = 128 and A3 = 0. The result is stored in record word 0 and passed
				// with a global word to func_8009F530.
				c.A0 = 2147614720u;
				c.A0 = c.A0 - 24732u;
				c.A2 = 128u;
				c.A1 = a.ReadU32(c.S1 + 164u);
				c.A3 = 0u;
				c.A1 = c.A1 + 16u;
				c.RA = 2147565556u;
				MediEvil_game.func_800A48D0(c, m);
				c.A0 = c.V0;
				c.V0 = 2148466688u;
				c.A1 = a.ReadU32(c.V0 - 9292u);
				c.A2 = 0u;
				a.WriteU32(c.S0 + 0u, c.A0);
				c.RA = 2147565580u;
				MediEvil_game.func_8009F530(c, m);
				c.A0 = 133u;
				c.A1 = 1u;
				// Writes object word 12 plus 48 to offset 56 of the pointer held at offset 44 of
				// the new result. It then stores the return of func_80048548 with 133 and 1 in
				// record word 8.
				c.V0 = a.ReadU32(c.S1 + 164u);
				c.V1 = a.ReadU32(c.S0 + 0u);
				c.V0 = a.ReadU32(c.V0 + 12u);
				c.V1 = a.ReadU32(c.V1 + 44u);
				c.V0 = c.V0 + 48u;
				a.WriteU32(c.V1 + 56u, c.V0);
				c.RA = 2147565616u;
				MediEvil_game.func_80048548(c, m);
				a.WriteU32(c.S0 + 8u, c.V0);
			}
			c.RA = a.ReadU32(c.SP + 24u);
			c.S1 = a.ReadU32(c.SP + 20u);
			c.S0 = a.ReadU32(c.SP + 16u);
			c.SP = c.SP + 32u;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80014014_hr(CpuContext c, IMemory m) {
			PSMemory a = (PSMemory)m;
				// Runs only the last steps of the second path in func_80013F60_hr, with S0 as the
				// record, S1 as the base holding the object pointer, and SP as a 32-byte frame
				// that is popped here.
				c.V0 = a.ReadU32(c.S1 + 164u);
				c.V1 = a.ReadU32(c.S0 + 0u);
				c.V0 = a.ReadU32(c.V0 + 12u);
				c.V1 = a.ReadU32(c.V1 + 44u);
				c.V0 = c.V0 + 48u;
				a.WriteU32(c.V1 + 56u, c.V0);
				c.RA = 2147565616u;
				MediEvil_game.func_80048548(c, m);
				a.WriteU32(c.S0 + 8u, c.V0);
			
			c.RA = a.ReadU32(c.SP + 24u);
			c.S1 = a.ReadU32(c.SP + 20u);
			c.S0 = a.ReadU32(c.SP + 16u);
			c.SP = c.SP + 32u;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80014024_hr(CpuContext c, IMemory m) {
			PSMemory a = (PSMemory)m;
				// Starts one step later than func_80014014_hr. V0 must already hold object word 12
				// and V1 the pointer it is written through at offset 56.
				c.V0 = c.V0 + 48u;
				a.WriteU32(c.V1 + 56u, c.V0);
				c.RA = 2147565616u;
				MediEvil_game.func_80048548(c, m);
				a.WriteU32(c.S0 + 8u, c.V0);
			
			c.RA = a.ReadU32(c.SP + 24u);
			c.S1 = a.ReadU32(c.SP + 20u);
			c.S0 = a.ReadU32(c.SP + 16u);
			c.SP = c.SP + 32u;
		}

	}
}
