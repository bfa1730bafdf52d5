/*
 * These routines drive one game object: the word at 528482304 + 164 points to it, and the word at
 * object + 144 points to a data block that they share. Each routine takes the register context and
 * memory, carves a stack frame by lowering SP, saves the callee-saved registers it uses, and
 * restores them before returning, with any result in V0. Shared state flows between them. The
 * signed byte at object + 92 picks a state action. The halfword at object + 98 is set to 90 in
 * state 5 and tested against 22, 45 and 0 later. Block + 8 holds a handle that is reset to
 * 0xFFFFFFFF once released, block + 0 holds a value that another routine polls, and block + 60 is
 * a countdown. Three routines start partway through a sequence and rely on the frame and registers
 * that a caller has already set up.
 */
namespace Recompiled {
	public static partial class MediEvil_ch {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_80011474_ch(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
		{
			ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
			// Frame of 56 bytes: S0, S1 and RA go at +40, +44 and +48, and +16 carries the fifth
			// argument of callees. All exits meet at L3, which undoes exactly this.
			c.SP = c.SP - 56u;
			a.WriteU32(c.SP + 40u, c.S0);
			c.S0 = 528482304u;
			c.A0 = (uint)a.ReadU32(c.S0 + 164u);
			c.V0 = 3u;
			a.WriteU32(c.SP + 48u, c.RA);
			a.WriteU32(c.SP + 44u, c.S1);
			// The state byte is read sign-extended. States 2, 3, 5 and 6 each have an action;
			// every other value, including negatives, goes straight to L3.
			c.V1 = (uint)(sbyte)a.ReadU8(c.A0 + 92u);
			c.S1 = (uint)a.ReadU32(c.A0 + 144u);
			// State 3 only clears block + 4, the store just after this if/else.
			if (c.V1 == c.V0) {
				c.V0 = (uint)((int)c.V1 < 4 ? 1 : 0);
			} else {
				c.V0 = (uint)((int)c.V1 < 4 ? 1 : 0);
				// Values of 4 and above are tested against 5 and 6; values below 4 other than 2
				// leave A0 = 6 and exit.
				if (c.V0 == 0u) {
					c.V0 = 2u;
				} else {
					c.V0 = 2u;
					if (c.V1 == c.V0) {
						c.A0 = 6u;
						goto L0;
					}
					c.A0 = 6u;
					goto L3;
				}
				c.V0 = 5u;
				if (c.V1 == c.V0) {
					c.V0 = 6u;
					goto L1;
				}
				c.V0 = 6u;
				if (c.V1 != c.V0) {
					goto L3;
				}
				goto L2;
			}
			a.WriteU32(c.S1 + 4u, 0u);
			goto L3;
			// State 2: calls func_8004B54C with A0 = 6, a fixed address in A1 and 15 in A2.
			L0:
			c.A1 = 2147549184u;
			c.A1 = c.A1 + 20348u;
			c.A2 = 15u;
			c.RA = 2147554532u;
			MediEvil_game.func_8004B54C(c, m);
			goto L3;
			// State 5: func_80043C44 gets the object in A0 (still the value loaded at the top),
			// two fixed addresses, 90 in A3 and 0 as the stacked argument.
			L1:
			c.A1 = 2147811328u;
			c.A1 = c.A1 - 13872u;
			c.A2 = 2147745792u;
			c.A2 = c.A2 + 15888u;
			c.A3 = 90u;
			a.WriteU32(c.SP + 16u, 0u);
			c.RA = 2147554576u;
			MediEvil_game.func_80043C44(c, m);
			c.A0 = 142u;
			c.A1 = 1u;
			c.V1 = (uint)a.ReadU32(c.S0 + 164u);
			c.V0 = 90u;
			// Object + 98 is re-read through the pointer and set to 90, the value that
			// func_80011700 later compares with 22, 45 and 0.
			a.WriteU16(c.V1 + 98u, (ushort)c.V0);
			c.RA = 2147554600u;
			MediEvil_game.func_80048548(c, m);
			// The result of func_80048548(142, 1) is kept at block + 8 so that state 6 can pass it
			// to func_8006820C.
			a.WriteU32(c.S1 + 8u, (uint)(c.V0));
			goto L3;
			// State 6: sets bit 0x10 at object + 80 and bit 0x8000 at object + 76, then builds an
			// argument record at SP + 24 for func_800580B8.
			L2:
			c.A0 = 0u;
			c.RA = 2147554616u;
			MediEvil_game.func_800482FC(c, m);
			c.A1 = (uint)a.ReadU32(c.S0 + 164u);
			c.A0 = c.SP + 24u;
			c.V0 = (uint)a.ReadU32(c.A1 + 80u);
			c.V1 = (uint)a.ReadU32(c.A1 + 76u);
			c.V0 = c.V0 | 16u;
			c.V1 = c.V1 | 32768u;
			a.WriteU32(c.A1 + 80u, c.V0);
			c.V0 = 7u;
			a.WriteU32(c.A1 + 76u, c.V1);
			// Record layout: halfword 7 at +0, bytes 50, 15 and 120 at +2, +4 and +5, the object's
			// halfword at +40 copied to +6, word 203 at +8 and the object pointer at +12.
			a.WriteU16(c.SP + 24u, (ushort)c.V0);
			c.V0 = 50u;
			a.WriteU8(c.SP + 26u, (byte)(c.V0));
			c.V0 = 15u;
			a.WriteU8(c.SP + 28u, (byte)(c.V0));
			c.V0 = 120u;
			a.WriteU8(c.SP + 29u, (byte)(c.V0));
			c.V1 = (uint)a.ReadU16(c.A1 + 40u);
			c.V0 = 203u;
			a.WriteU32(c.SP + 32u, c.V0);
			a.WriteU32(c.SP + 36u, (uint)(c.A1));
			a.WriteU16(c.SP + 30u, (ushort)c.V1);
			c.RA = 2147554704u;
			MediEvil_game.func_800580B8(c, m);
			c.A0 = 0u;
			c.A1 = c.A0;
			c.A2 = c.A0;
			// The value returned by func_800580B8 is stored at block + 0; func_80011854 later
			// passes it to func_80058344.
			a.WriteU32(c.S1 + 0u, (uint)(c.V0));
			c.RA = 2147554724u;
			MediEvil_game.func_8002EB88(c, m);
			c.A0 = 2u;
			c.A1 = 1u;
			c.A2 = 0u;
			c.RA = 2147554740u;
			MediEvil_game.func_8002EB88(c, m);
			c.A0 = (uint)a.ReadU32(c.S1 + 8u);
			c.S0 = 4294967295u;
			// 0xFFFFFFFF marks block + 8 as empty. The held value is passed once to
			// func_8006820C(value, 1) and then overwritten, so running this twice makes only one
			// release call.
			if (c.A0 != c.S0) {
				c.A1 = 1u;
				c.RA = 2147554764u;
				MediEvil_game.func_8006820C(c, m);
				a.WriteU32(c.S1 + 8u, (uint)(c.S0));
			}
			// Two calls to func_80066E28, with 125 and then 128 in A0, zeros in A1 to A3 and 0 as
			// the stacked argument.
			c.A0 = 125u;
			c.A1 = 0u;
			c.A2 = c.A1;
			c.A3 = c.A1;
			a.WriteU32(c.SP + 16u, 0u);
			c.RA = 2147554792u;
			MediEvil_game.func_80066E28(c, m);
			c.A0 = 128u;
			c.A1 = 0u;
			c.A2 = c.A1;
			c.A3 = c.A1;
			a.WriteU32(c.SP + 16u, 0u);
			c.RA = 2147554816u;
			MediEvil_game.func_80066E28(c, m);
			L3:
			c.RA = (uint)a.ReadU32(c.SP + 48u);
			c.S1 = (uint)a.ReadU32(c.SP + 44u);
			c.S0 = (uint)a.ReadU32(c.SP + 40u);
			c.SP = c.SP + 56u;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_80011590_ch(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
		{
			// Runs the second half of state 6 without a prologue. It needs SP to point at a
			// 56-byte frame holding RA, S1 and S0 at +48, +44 and +40, with S1 as the block
			// pointer and V0 as the value to store at block + 0.
			ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
			c.A0 = 0u;
			c.A1 = c.A0;
			c.A2 = c.A0;
			a.WriteU32(c.S1 + 0u, (uint)(c.V0));
			c.RA = 2147554724u;
			MediEvil_game.func_8002EB88(c, m);
			c.A0 = 2u;
			c.A1 = 1u;
			c.A2 = 0u;
			c.RA = 2147554740u;
			MediEvil_game.func_8002EB88(c, m);
			c.A0 = (uint)a.ReadU32(c.S1 + 8u);
			c.S0 = 4294967295u;
			if (c.A0 != c.S0) {
				c.A1 = 1u;
				c.RA = 2147554764u;
				MediEvil_game.func_8006820C(c, m);
				a.WriteU32(c.S1 + 8u, (uint)(c.S0));
			}
			c.A0 = 125u;
			c.A1 = 0u;
			c.A2 = c.A1;
			c.A3 = c.A1;
			a.WriteU32(c.SP + 16u, 0u);
			c.RA = 2147554792u;
			MediEvil_game.func_80066E28(c, m);
			c.A0 = 128u;
			c.A1 = 0u;
			c.A2 = c.A1;
			c.A3 = c.A1;
			a.WriteU32(c.SP + 16u, 0u);
			c.RA = 2147554816u;
			MediEvil_game.func_80066E28(c, m);
			c.RA = (uint)a.ReadU32(c.SP + 48u);
			c.S1 = (uint)a.ReadU32(c.SP + 44u);
			c.S0 = (uint)a.ReadU32(c.SP + 40u);
			c.SP = c.SP + 56u;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_80011614_ch(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
		{
			ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
			// Frame of 40 bytes: S0, S1 and RA at +24, +28 and +32, and +16 and +20 for the
			// stacked arguments of func_80043434.
			c.SP = c.SP - 40u;
			a.WriteU32(c.SP + 28u, c.S1);
			c.S1 = 528482304u;
			c.T0 = (uint)a.ReadU32(c.S1 + 164u);
			a.WriteU32(c.SP + 32u, c.RA);
			a.WriteU32(c.SP + 24u, c.S0);
			c.S0 = (uint)a.ReadU32(c.T0 + 144u);
			c.V1 = (uint)a.ReadU32(c.S0 + 4u);
			c.V0 = 2290614272u;
			c.V0 = c.V0 | 34953u;
			// Multiplying by 0x88888889, keeping the high word and shifting right 3 gives floor(V1
			// / 15), held in A0. A0 × 15 is then rebuilt as (A0 << 4) − A0, so the branch below
			// runs only when the tick count is a multiple of 15. Example: V1 = 30 gives a high
			// word of 16, and 16 >> 3 = 2, and 2 × 15 = 30, so the branch runs.
			ulong reshi_u3 = (ulong)c.V1 * (ulong)c.V0;
			c.LO = (uint)(reshi_u3 & 0xFFFFFFFF);
			c.HI = (uint)(reshi_u3 >> 32);
			c.T1 = (uint)(c.HI);
			c.A0 = c.T1 >> 3;
			c.V0 = c.A0 << 4;
			c.V0 = c.V0 - c.A0;
			if (c.V1 == c.V0) {
				c.V0 = (uint)a.ReadU32(c.T0 + 12u);
				c.V1 = (uint)a.ReadU8(c.V0 + 6u);
				// The action goes ahead only when the byte at offset 6 of the record pointed to by
				// object + 12 equals the parity of the quotient, so even and odd multiples of 15
				// serve different values of that byte.
				c.V0 = c.A0 & 1;
				if (c.V0 != c.V1) {
					c.V0 = 2147549184u;
				} else {
					c.V0 = 2147549184u;
					c.V0 = c.V0 + 20352u;
					// The quotient indexes a byte table at a fixed address. A0 runs from 0 to 18,
					// because the counter wraps below 285.
					c.A0 = c.A0 + c.V0;
					c.V1 = (uint)a.ReadU8(c.A0 + 0u);
					c.V0 = 2u;
					// A table entry of 2 means nothing is issued for this step.
					if (c.V1 == c.V0) {
						c.A1 = (uint)(c.V1);
					} else {
						c.A1 = (uint)(c.V1);
						c.A2 = (uint)a.ReadU16(c.T0 + 36u);
						c.A3 = (uint)a.ReadU16(c.T0 + 40u);
						c.V0 = (uint)a.ReadU16(c.T0 + 44u);
						// func_80043434 gets 161, the table byte and the object's halfwords at +36
						// and +40, with the halfword at +44 and then 0 as stacked arguments.
						c.A0 = 161u;
						a.WriteU32(c.SP + 20u, 0u);
						a.WriteU32(c.SP + 16u, c.V0);
						c.RA = 2147554984u;
						MediEvil_game.func_80043434(c, m);
						c.V0 = (uint)a.ReadU32(c.S1 + 164u);
						c.V0 = (uint)a.ReadU32(c.V0 + 12u);
						c.V1 = (uint)a.ReadU8(c.V0 + 6u);
						c.V0 = 2148466688u;
						// The byte at offset 6 of that record is copied to a fixed global word
						// before func_800434EC is called.
						a.WriteU32(c.V0 - 5696u, c.V1);
						c.RA = 2147555016u;
						MediEvil_game.func_800434EC(c, m);
					}
				}
			}
			c.V0 = (uint)a.ReadU32(c.S0 + 4u);
			c.V0 = c.V0 + 1u;
			a.WriteU32(c.S0 + 4u, (uint)(c.V0));
			// The counter at block + 4 advances every call and returns to 0 once it reaches 285,
			// so it cycles 0 to 284, which is 19 steps of 15.
			c.V0 = (uint)(c.V0 < 285u ? 1 : 0);
			if (c.V0 == 0u) {
				a.WriteU32(c.S0 + 4u, 0u);
			}
			c.RA = (uint)a.ReadU32(c.SP + 32u);
			c.S1 = (uint)a.ReadU32(c.SP + 28u);
			c.S0 = (uint)a.ReadU32(c.SP + 24u);
			c.V0 = 0u;
			c.SP = c.SP + 40u;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_80011700(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
		{
			ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
			c.SP = c.SP - 24u;
			a.WriteU32(c.SP + 16u, c.S0);
			c.S0 = 528482304u;
			c.V0 = (uint)a.ReadU32(c.S0 + 164u);
			a.WriteU32(c.SP + 20u, c.RA);
			// A chain of three pointer loads (object + 116, then +8, then +20) gives the record
			// whose bytes at +16, +17 and +18 are adjusted.
			c.V0 = (uint)a.ReadU32(c.V0 + 116u);
			c.V0 = (uint)a.ReadU32(c.V0 + 8u);
			c.V0 = (uint)a.ReadU32(c.V0 + 20u);
			c.A0 = (uint)a.ReadU32(c.V0 + 0u);
			c.V0 = (uint)a.ReadU8(c.A0 + 16u);
			// Each byte is its source minus 2, but any result below 32 as a signed value becomes
			// 32. Example: a byte of 40 writes 38 at +16, then 36 at +17, then 36 at +18, because
			// the third step re-reads the new byte at +16.
			c.V1 = c.V0 - 2u;
			c.V0 = (uint)((int)c.V1 < 32 ? 1 : 0);
			if (c.V0 == 0u) {
				c.A1 = c.A0 + 16u;
			} else {
				c.A1 = c.A0 + 16u;
				c.V1 = 32u;
			}
			a.WriteU8(c.A0 + 16u, (byte)(c.V1));
			c.V0 = c.V1 & 255;
			c.V1 = c.V0 - 2u;
			c.V0 = (uint)((int)c.V1 < 32 ? 1 : 0);
			if (c.V0 != 0u) {
				c.V1 = 32u;
			}
			a.WriteU8(c.A1 + 1u, (byte)(c.V1));
			c.V0 = (uint)a.ReadU8(c.A0 + 16u);
			c.V1 = c.V0 - 2u;
			c.V0 = (uint)((int)c.V1 < 32 ? 1 : 0);
			if (c.V0 != 0u) {
				c.V1 = 32u;
			}
			a.WriteU8(c.A1 + 2u, (byte)(c.V1));
			c.V0 = (uint)a.ReadU32(c.S0 + 164u);
			// The signed halfword at object + 98 selects the calls: below 22 uses argument 30 and
			// the second func_8002EB88 call gets (1, 1, −1); from 22 to 44 uses argument 22 and
			// (1, 0, −1); 45 and above skips to L1.
			c.V1 = (uint)(short)a.ReadU16(c.V0 + 98u);
			c.V0 = (uint)((int)c.V1 < 22 ? 1 : 0);
			if (c.V0 == 0u) {
				c.A0 = 0u;
			} else {
				c.A0 = 0u;
				c.A1 = c.A0;
				c.A2 = c.A0;
				c.RA = 2147555256u;
				MediEvil_game.func_8002EB88(c, m);
				c.A0 = 1u;
				c.A1 = c.A0;
				c.A2 = 4294967295u;
				c.RA = 2147555272u;
				MediEvil_game.func_8002EB88(c, m);
				c.A1 = (uint)a.ReadU32(c.S0 + 164u);
				c.A0 = 30u;
				goto L0;
			}
			c.V0 = (uint)((int)c.V1 < 45 ? 1 : 0);
			if (c.V0 == 0u) {
				goto L1;
			}
			c.A1 = c.A0;
			c.A2 = c.A0;
			c.RA = 2147555308u;
			MediEvil_game.func_8002EB88(c, m);
			c.A0 = 1u;
			c.A1 = 0u;
			c.A2 = 4294967295u;
			c.RA = 2147555324u;
			MediEvil_game.func_8002EB88(c, m);
			c.A1 = (uint)a.ReadU32(c.S0 + 164u);
			c.A0 = 22u;
			L0:
			c.A1 = c.A1 + 36u;
			c.RA = 2147555340u;
			MediEvil_game.func_80023058(c, m);
			L1:
			c.S0 = 528482304u;
			c.V0 = (uint)a.ReadU32(c.S0 + 164u);
			c.V0 = (uint)(short)a.ReadU16(c.V0 + 98u);
			// A negative halfword also triggers func_80046D74(6, 1) and func_80023058(16, object +
			// 36). This check runs whatever the range test above chose.
			if ((int)c.V0 >= 0) {
				c.A0 = 6u;
			} else {
				c.A0 = 6u;
				c.A1 = 1u;
				c.RA = 2147555376u;
				MediEvil_game.func_80046D74(c, m);
				c.A1 = (uint)a.ReadU32(c.S0 + 164u);
				c.A0 = 16u;
				c.A1 = c.A1 + 36u;
				c.RA = 2147555392u;
				MediEvil_game.func_80023058(c, m);
			}
			c.RA = (uint)a.ReadU32(c.SP + 20u);
			c.S0 = (uint)a.ReadU32(c.SP + 16u);
			c.V0 = 0u;
			c.SP = c.SP + 24u;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_80011750_ch(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
		{
			ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
			// Picks up func_80011700 after its first byte has been clamped. It needs A0 = record,
			// A1 = record + 16, V1 = the first result, S0 = 528482304, and a 24-byte frame with RA
			// at +20 and S0 at +16.
			a.WriteU8(c.A0 + 16u, (byte)(c.V1));
			c.V0 = c.V1 & 255;
			c.V1 = c.V0 - 2u;
			c.V0 = (uint)((int)c.V1 < 32 ? 1 : 0);
			if (c.V0 != 0u) {
				c.V1 = 32u;
			}
			a.WriteU8(c.A1 + 1u, (byte)(c.V1));
			c.V0 = (uint)a.ReadU8(c.A0 + 16u);
			c.V1 = c.V0 - 2u;
			c.V0 = (uint)((int)c.V1 < 32 ? 1 : 0);
			if (c.V0 != 0u) {
				c.V1 = 32u;
			}
			a.WriteU8(c.A1 + 2u, (byte)(c.V1));
			c.V0 = (uint)a.ReadU32(c.S0 + 164u);
			c.V1 = (uint)(short)a.ReadU16(c.V0 + 98u);
			c.V0 = (uint)((int)c.V1 < 22 ? 1 : 0);
			if (c.V0 == 0u) {
				c.A0 = 0u;
			} else {
				c.A0 = 0u;
				c.A1 = c.A0;
				c.A2 = c.A0;
				c.RA = 2147555256u;
				MediEvil_game.func_8002EB88(c, m);
				c.A0 = 1u;
				c.A1 = c.A0;
				c.A2 = 4294967295u;
				c.RA = 2147555272u;
				MediEvil_game.func_8002EB88(c, m);
				c.A1 = (uint)a.ReadU32(c.S0 + 164u);
				c.A0 = 30u;
				goto L0;
			}
			c.V0 = (uint)((int)c.V1 < 45 ? 1 : 0);
			if (c.V0 == 0u) {
				goto L1;
			}
			c.A1 = c.A0;
			c.A2 = c.A0;
			c.RA = 2147555308u;
			MediEvil_game.func_8002EB88(c, m);
			c.A0 = 1u;
			c.A1 = 0u;
			c.A2 = 4294967295u;
			c.RA = 2147555324u;
			MediEvil_game.func_8002EB88(c, m);
			c.A1 = (uint)a.ReadU32(c.S0 + 164u);
			c.A0 = 22u;
			L0:
			c.A1 = c.A1 + 36u;
			c.RA = 2147555340u;
			MediEvil_game.func_80023058(c, m);
			L1:
			c.S0 = 528482304u;
			c.V0 = (uint)a.ReadU32(c.S0 + 164u);
			c.V0 = (uint)(short)a.ReadU16(c.V0 + 98u);
			if ((int)c.V0 >= 0) {
				c.A0 = 6u;
			} else {
				c.A0 = 6u;
				c.A1 = 1u;
				c.RA = 2147555376u;
				MediEvil_game.func_80046D74(c, m);
				c.A1 = (uint)a.ReadU32(c.S0 + 164u);
				c.A0 = 16u;
				c.A1 = c.A1 + 36u;
				c.RA = 2147555392u;
				MediEvil_game.func_80023058(c, m);
			}
			c.RA = (uint)a.ReadU32(c.SP + 20u);
			c.S0 = (uint)a.ReadU32(c.SP + 16u);
			c.V0 = 0u;
			c.SP = c.SP + 24u;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_800117F4_ch(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
		{
			ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
			// Picks up func_80011700 just before its last func_8002EB88 call in the 22 to 44
			// range. The caller must already have set A0, A1, S0 = 528482304 and the 24-byte
			// frame.
			c.A2 = 4294967295u;
			c.RA = 2147555324u;
			MediEvil_game.func_8002EB88(c, m);
			c.A1 = (uint)a.ReadU32(c.S0 + 164u);
			c.A0 = 22u;
			c.A1 = c.A1 + 36u;
			c.RA = 2147555340u;
			MediEvil_game.func_80023058(c, m);
			c.S0 = 528482304u;
			c.V0 = (uint)a.ReadU32(c.S0 + 164u);
			c.V0 = (uint)(short)a.ReadU16(c.V0 + 98u);
			if ((int)c.V0 >= 0) {
				c.A0 = 6u;
			} else {
				c.A0 = 6u;
				c.A1 = 1u;
				c.RA = 2147555376u;
				MediEvil_game.func_80046D74(c, m);
				c.A1 = (uint)a.ReadU32(c.S0 + 164u);
				c.A0 = 16u;
				c.A1 = c.A1 + 36u;
				c.RA = 2147555392u;
				MediEvil_game.func_80023058(c, m);
			}
			c.RA = (uint)a.ReadU32(c.SP + 20u);
			c.S0 = (uint)a.ReadU32(c.SP + 16u);
			c.V0 = 0u;
			c.SP = c.SP + 24u;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_80011854(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
		{
			ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
			c.SP = c.SP - 24u;
			a.WriteU32(c.SP + 16u, c.S0);
			c.S0 = 528482304u;
			c.V0 = (uint)a.ReadU32(c.S0 + 164u);
			a.WriteU32(c.SP + 20u, c.RA);
			c.V0 = (uint)a.ReadU32(c.V0 + 144u);
			// Block + 0 holds the value stored by state 6 of func_80011474_ch. When func_80058344
			// returns 0 for it, func_8004847C(object, 3) is called.
			c.A0 = (uint)a.ReadU32(c.V0 + 0u);
			c.RA = 2147555452u;
			MediEvil_game.func_80058344(c, m);
			if (c.V0 == 0u) {
				c.A0 = (uint)a.ReadU32(c.S0 + 164u);
				c.A1 = 3u;
				c.RA = 2147555472u;
				MediEvil_game.func_8004847C(c, m);
			}
			c.RA = (uint)a.ReadU32(c.SP + 20u);
			c.S0 = (uint)a.ReadU32(c.SP + 16u);
			c.V0 = 0u;
			c.SP = c.SP + 24u;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void ZarokInit(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
		{
			ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
			c.V0 = 528482304u;
			c.V0 = (uint)a.ReadU32(c.V0 + 164u);
			c.SP = c.SP - 24u;
			a.WriteU32(c.SP + 20u, c.RA);
			a.WriteU32(c.SP + 16u, c.S0);
			// S0 keeps the block pointer across the calls so that their results can be stored into
			// the block.
			c.S0 = (uint)a.ReadU32(c.V0 + 144u);
			c.RA = 2147555524u;
			MediEvil_game.func_80047FC8(c, m);
			c.A0 = 1u;
			c.A1 = c.A0;
			c.RA = 2147555536u;
			MediEvil_game.func_80046D74(c, m);
			c.A0 = 43660u;
			c.A1 = 1u;
			c.RA = 2147555548u;
			MediEvil_game.func_80049B64(c, m);
			c.A0 = 43659u;
			c.A1 = 1u;
			// This store sits between setting the arguments and the second call, so the first
			// result from func_80049B64 reaches block + 4 before V0 is overwritten.
			a.WriteU32(c.S0 + 4u, (uint)(c.V0));
			c.RA = 2147555564u;
			MediEvil_game.func_80049B64(c, m);
			a.WriteU32(c.S0 + 8u, (uint)(c.V0));
			// Clearing the countdown at block + 60 means the first func_80011950 call takes it to
			// −1 and so runs its reload branch.
			a.WriteU16(c.S0 + 60u, (ushort)0);
			c.RA = (uint)a.ReadU32(c.SP + 20u);
			c.S0 = (uint)a.ReadU32(c.SP + 16u);
			c.SP = c.SP + 24u;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_80011904_ch(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
		{
			ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
			c.V0 = 528482304u;
			c.A0 = (uint)a.ReadU32(c.V0 + 164u);
			c.SP = c.SP - 24u;
			a.WriteU32(c.SP + 16u, c.RA);
			// Signed state byte: 2 and any value other than 4 return at once. State 4 sets bit
			// 0x8000 at object + 76 and calls func_8004847C(object, 3).
			c.V1 = (uint)(sbyte)a.ReadU8(c.A0 + 92u);
			c.V0 = 2u;
			if (c.V1 == c.V0) {
				c.V0 = 4u;
			} else {
				c.V0 = 4u;
				if (c.V1 != c.V0) {
					c.A1 = 3u;
				} else {
					c.A1 = 3u;
					c.V0 = (uint)a.ReadU32(c.A0 + 76u);
					c.V0 = c.V0 | 32768u;
					a.WriteU32(c.A0 + 76u, c.V0);
					c.RA = 2147555648u;
					MediEvil_game.func_8004847C(c, m);
				}
			}
			c.RA = (uint)a.ReadU32(c.SP + 16u);
			c.SP = c.SP + 24u;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_80011950(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
		{
			ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
			c.V0 = 528482304u;
			c.A0 = (uint)a.ReadU32(c.V0 + 164u);
			c.SP = c.SP - 24u;
			a.WriteU32(c.SP + 20u, c.RA);
			a.WriteU32(c.SP + 16u, c.S0);
			c.V0 = (uint)(short)a.ReadU16(c.A0 + 20u);
			c.S0 = (uint)a.ReadU32(c.A0 + 144u);
			// Each offset is the signed halfword × 65 (built as (h << 6) + h), shifted
			// arithmetically right by 12. Example: 4096 × 65 >> 12 = 65. The result is added to
			// the object's word at +36, and likewise from +32 to the word at +44.
			c.V1 = c.V0 << 6;
			c.V1 = c.V1 + c.V0;
			c.V0 = (uint)a.ReadU32(c.A0 + 36u);
			c.V1 = (uint)((int)c.V1 >> 12);
			c.V0 = c.V0 + c.V1;
			a.WriteU32(c.S0 + 12u, (uint)(c.V0));
			c.V0 = (uint)a.ReadU32(c.A0 + 40u);
			c.V1 = (uint)a.ReadU16(c.S0 + 60u);
			// Block + 16 receives the object's word at +40 minus 290, with no scaling.
			c.V0 = c.V0 - 290u;
			a.WriteU32(c.S0 + 16u, (uint)(c.V0));
			c.A1 = (uint)(short)a.ReadU16(c.A0 + 32u);
			c.A0 = (uint)a.ReadU32(c.A0 + 44u);
			// The countdown at block + 60 is decremented, stored, and sign-extended from 16 bits
			// so that it can be tested for below zero.
			c.V1 = c.V1 - 1u;
			a.WriteU16(c.S0 + 60u, (ushort)c.V1);
			c.V1 = c.V1 << 16;
			c.V1 = (uint)((int)c.V1 >> 16);
			c.V0 = c.A1 << 6;
			c.V0 = c.V0 + c.A1;
			c.V0 = (uint)((int)c.V0 >> 12);
			c.A0 = c.A0 + c.V0;
			if ((int)c.V1 >= 0) {
				a.WriteU32(c.S0 + 20u, (uint)(c.A0));
			} else {
				a.WriteU32(c.S0 + 20u, (uint)(c.A0));
				c.RA = 2147555788u;
				MediEvil_game.func_800A43B8(c, m);
				// The multiply by 0xEA0EA0EB, the added V0, the >> 6 and the sign correction give
				// the quotient of V0 / 70. The later shifts rebuild 70 × quotient as ((q × 9) << 2
				// − q) << 1. Example: V0 = 150 gives a quotient of 2 and a remainder of 10, so the
				// countdown restarts at 30. For non-negative V0 the reload value lies between 20
				// and 89.
				c.V1 = 3926786048u;
				c.V1 = c.V1 | 41195u;
				long reshi_s3 = (long)(int)c.V0 * (long)(int)c.V1;
				c.LO = (uint)(reshi_s3 & 0xFFFFFFFF);
				c.HI = (uint)(reshi_s3 >> 32);
				c.A0 = 2u;
				c.A1 = 0u;
				c.V1 = (uint)((int)c.V0 >> 31);
				c.A3 = (uint)(c.HI);
				c.A2 = c.A3 + c.V0;
				c.A2 = (uint)((int)c.A2 >> 6);
				c.A2 = c.A2 - c.V1;
				c.V1 = c.A2 << 3;
				c.V1 = c.V1 + c.A2;
				c.V1 = c.V1 << ((int)c.A0 & 31);
				c.V1 = c.V1 - c.A2;
				c.V1 = c.V1 << 1;
				c.V0 = c.V0 - c.V1;
				c.V0 = c.V0 + 20u;
				// The reload is stored before the two calls; both then receive A0 = 2, with the
				// fixed address +18316 passed to func_8007A5D4.
				a.WriteU16(c.S0 + 60u, (ushort)c.V0);
				c.RA = 2147555864u;
				MediEvil_game.func_8007A578(c, m);
				c.A0 = 2u;
				c.A1 = 2147549184u;
				c.A1 = c.A1 + 18316u;
				goto L0;
			}
			c.V0 = 3u;
			// Any count from 0 upward except exactly 3 makes no call. At 3, func_8007A578(2, 0)
			// runs and then func_8007A5D4 with the address +18344.
			if (c.V1 != c.V0) {
				c.A0 = 2u;
				goto L1;
			}
			c.A0 = 2u;
			c.A1 = 0u;
			c.RA = 2147555900u;
			MediEvil_game.func_8007A578(c, m);
			c.A0 = 2u;
			c.A1 = 2147549184u;
			c.A1 = c.A1 + 18344u;
			L0:
			c.RA = 2147555920u;
			MediEvil_game.func_8007A5D4(c, m);
			L1:
			c.RA = (uint)a.ReadU32(c.SP + 20u);
			c.S0 = (uint)a.ReadU32(c.SP + 16u);
			c.SP = c.SP + 24u;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_80011A60(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
		{
			// Only sets the return value to 0.
			c.V0 = 0u;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_80011A68_ch(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
		{
			// Only sets the return value to 0.
			c.V0 = 0u;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_80011A70_ch(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
		{
			ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
			c.SP = c.SP - 24u;
			c.V1 = 2147549184u;
			c.A2 = 2147549184u;
			// The word at the fixed address +21292 is a running index. Its old value × 4 selects a
			// word slot in the table that begins 4 bytes later, and the stored index grows by one
			// on every call.
			c.V0 = (uint)a.ReadU32(c.V1 + 21292u);
			c.A2 = c.A2 + 21296u;
			c.A3 = c.V0 << 2;
			c.V0 = c.V0 + 1u;
			a.WriteU32(c.V1 + 21292u, (uint)(c.V0));
			c.V0 = 528482304u;
			c.V0 = (uint)a.ReadU32(c.V0 + 164u);
			c.A1 = 12288u;
			a.WriteU32(c.SP + 16u, c.RA);
			c.A0 = (uint)a.ReadU32(c.V0 + 144u);
			c.A2 = c.A3 + c.A2;
			// func_8002B31C gets block + 12, the constant 12288 and the chosen table slot.
			c.A0 = c.A0 + 12u;
			c.RA = 2147556016u;
			MediEvil_game.func_8002B31C(c, m);
			c.RA = (uint)a.ReadU32(c.SP + 16u);
			c.SP = c.SP + 24u;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_80011AC0_ch(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
		{
			ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
			c.SP = c.SP - 32u;
			a.WriteU32(c.SP + 16u, c.S0);
			c.S0 = 528482304u;
			c.V0 = (uint)a.ReadU32(c.S0 + 164u);
			a.WriteU32(c.SP + 24u, c.RA);
			a.WriteU32(c.SP + 20u, c.S1);
			// S1 holds the block pointer so that block + 4 and block + 0 can be reached after
			// calls that clobber the argument registers.
			c.S1 = (uint)a.ReadU32(c.V0 + 144u);
			c.RA = 2147556068u;
			MediEvil_game.func_80047FC8(c, m);
			c.A1 = 0u;
			c.A0 = (uint)a.ReadU32(c.S0 + 164u);
			c.A2 = c.A1;
			c.RA = 2147556084u;
			// The result of func_800361B4(object, 0, 0) becomes the source argument for
			// func_800234C4(block + 4, result, 20). func_8004B808 is then given that same block +
			// 4.
			MediEvil_game.func_800361B4(c, m);
			c.S0 = c.S1 + 4u;
			c.A0 = c.S0;
			c.A1 = (uint)(c.V0);
			c.A2 = 20u;
			c.RA = 2147556104u;
			MediEvil_game.func_800234C4(c, m);
			c.A0 = c.S0;
			c.RA = 2147556112u;
			MediEvil_game.func_8004B808(c, m);
			c.A0 = 1u;
			c.A1 = c.A0;
			c.RA = 2147556124u;
			MediEvil_game.func_80046D74(c, m);
			// Block + 0 is cleared only after func_80046D74(1, 1) has returned.
			a.WriteU32(c.S1 + 0u, 0u);
			c.RA = (uint)a.ReadU32(c.SP + 24u);
			c.S1 = (uint)a.ReadU32(c.SP + 20u);
			c.S0 = (uint)a.ReadU32(c.SP + 16u);
			c.SP = c.SP + 32u;
		}
	}
}
