/*
 * These methods work on a shared structure whose pointer is the word at offset 164 of a fixed base
 * address, and several of them also follow that structure's pointer at offset 144. Registers live
 * in CpuContext and memory in PSMemory. A prologue lowers SP and saves RA and the S registers it
 * uses, and the epilogue reads them back from the same slots before raising SP. func_800114A0
 * walks four 4-byte entries and builds one object per non-zero entry through a chain of
 * MediEvil_game calls. func_800114E4, func_80011590 and func_800115EC resume that loop partway
 * through, relying on the registers and 56-byte frame func_800114A0 set up, and continue through
 * Dispatcher.Call; func_80011750 and func_800117F4 stand in the same relation to func_800116F4 and
 * its 40-byte frame.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
	public static partial class MediEvil_cc {
		//------------------------------------------------------------
		// func_800114A0
		//------------------------------------------------------------
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_800114A0_cc(CpuContext c, IMemory m) {
			// IMemory is cast to PSMemory for the typed reads and writes; any other IMemory
			// implementation throws InvalidCastException here.
			var a = (PSMemory)m;

			// Reserves a 56-byte frame; RA and S0–S5 go to offsets 24–48, and the continuation
			// methods below restore from these same offsets.
			c.SP = c.SP - 56u;
			a.WriteU32(c.SP + 36u, c.S3);
			c.S3 = 0u;
			a.WriteU32(c.SP + 40u, c.S4);
			// S3 starts at 0 and sums a 16-bit field from each placed object; S4 takes that same
			// zero as the entry counter.
			c.S4 = c.S3;
			c.V0 = 528482304u;
			a.WriteU32(c.SP + 32u, c.S2);
			// S2 keeps the fixed base so the pointer at +164 is re-read at each use rather than
			// cached.
			c.S2 = c.V0;
			c.V0 = a.ReadU32(c.S2 + 164u);
			c.V1 = 2148466688u;
			a.WriteU32(c.SP + 48u, c.RA);
			a.WriteU32(c.SP + 44u, c.S5);
			a.WriteU32(c.SP + 28u, c.S1);
			a.WriteU32(c.SP + 24u, c.S0);
			c.V0 = a.ReadU32(c.V0 + 12u);
			// S5 is a fixed address; three bytes are copied into S5+16..18 for every non-zero
			// entry.
			c.S5 = c.V1 - 5744u;
			// S1 points at the first of four 4-byte entries at offset 48 of the record reached
			// through +164 then +12; each entry has a 16-bit value at +0 and a byte at +2.
			c.S1 = c.V0 + 48u;

			while (true) {
				// Interrupts.Poll runs at the top of every pass, including passes that skip their
				// entry.
				Interrupts.Poll(c, m);
				c.V0 = a.ReadU16(c.S1);
				// A zero 16-bit value skips the entry: nothing is created and S3 does not grow,
				// but the counter still advances.
				if (c.V0 == 0u) {
					c.A0 = c.V0;
				} else {
					c.A0 = c.V0;
					c.V0 = a.ReadU32(c.S2 + 164u);
					c.A1 = a.ReadU8(c.S1 + 2u);
					c.A2 = a.ReadU16(c.V0 + 36u);
					c.A3 = a.ReadU16(c.V0 + 40u);
					c.V0 = a.ReadU16(c.V0 + 44u);
					// The fifth and sixth arguments go on the stack at SP+16 and SP+20, as in the
					// MIPS o32 convention: the 16-bit field at +44 and a zero.
					a.WriteU32(c.SP + 20u, 0u);
					a.WriteU32(c.SP + 16u, c.V0);
					c.RA = 2147554580u;
					MediEvil_game.func_80043434(c, m);

					// V1 keeps the +164 pointer for the three byte copies, while the +12 pointer
					// is re-read before each copy.
					c.V1 = a.ReadU32(c.S2 + 164u);
					c.V0 = a.ReadU32(c.V1 + 12u);
					c.V0 = a.ReadU8(c.V0 + 16u);
					a.WriteU8(c.S5 + 16u, (byte)c.V0);
					c.V0 = a.ReadU32(c.V1 + 12u);
					c.V0 = a.ReadU8(c.V0 + 17u);
					a.WriteU8(c.S5 + 17u, (byte)c.V0);
					c.V0 = a.ReadU32(c.V1 + 12u);
					c.V0 = a.ReadU8(c.V0 + 18u);
					a.WriteU8(c.S5 + 18u, (byte)c.V0);
					c.RA = 2147554648u;
					MediEvil_game.func_800434EC(c, m);
					// func_800434EC's result is kept in S0 as the object every following call in
					// this pass gets in A0.
					c.S0 = c.V0;
					c.A0 = c.S0;
					c.A2 = a.ReadU32(c.S2 + 164u);
					c.A1 = 4u;
					c.RA = 2147554668u;
					MediEvil_game.func_8003BDA0(c, m);
					c.A0 = c.S0;
					c.V0 = a.ReadU32(c.S0 + 80u);
					// ORs 0x60000000 into the word at +80 of the object, setting bits 29 and 30
					// and keeping the other bits.
					c.V1 = 1610612736u;
					c.V0 = c.V0 | c.V1;
					a.WriteU32(c.S0 + 80u, c.V0);
					c.RA = 2147554692u;
					MediEvil_game.func_800429A0(c, m);
					c.A0 = c.S0;
					c.A1 = 1u;
					c.RA = 2147554704u;
					MediEvil_game.func_800428B0(c, m);
					c.A0 = c.S0;
					c.RA = 2147554712u;
					MediEvil_game.func_800439A4(c, m);
					c.A1 = a.ReadU32(c.S2 + 164u);
					c.A0 = c.S0;
					c.RA = 2147554724u;
					MediEvil_game.func_80047BD0(c, m);
					c.A0 = c.S0;
					c.RA = 2147554732u;
					MediEvil_game.func_80047F60(c, m);
					c.A3 = 1u;
					c.V0 = a.ReadU32(c.S2 + 164u);
					// The low 16 bits of S3 are sign-extended and subtracted from the word at +40:
					// if that word is 200 and the first two objects add 20 and 12, the calls get
					// 200, 180, then 168.
					c.A1 = c.S3 << 16;
					c.A0 = a.ReadU32(c.V0 + 36u);
					c.A2 = a.ReadU32(c.V0 + 44u);
					c.V0 = a.ReadU32(c.V0 + 40u);
					c.A1 = (uint)((int)c.A1 >> 16);
					c.A1 = c.V0 - c.A1;
					c.RA = 2147554768u;
					MediEvil_game.func_800485EC(c, m);
					c.RA = 2147554776u;
					MediEvil_game.func_80047F98(c, m);
					// Adds the 16-bit value at +88 of the record the object points to at +8, which
					// offsets every later entry.
					c.V0 = a.ReadU32(c.S0 + 8u);
					c.V0 = a.ReadU16(c.V0 + 88u);
					c.S3 = c.S3 + c.V0;
				}

				// S4 is incremented and its sign-extended low 16 bits are compared with 4, so
				// counts 1–3 continue and 4 ends the loop, giving exactly four entries.
				c.V0 = c.S4 + 1u;
				c.S4 = c.V0;
				c.V0 = c.V0 << 16;
				c.V0 = (uint)((int)c.V0 >> 16);
				c.V0 = ((int)c.V0 < 4) ? 1u : 0u;
				if (c.V0 == 0) break;
				// S1 steps to the next 4-byte entry only when the loop continues.
				c.S1 = c.S1 + 4u;
			}

			c.S1 = c.S1 + 4u;
			// Restores RA and S0–S5 from the frame and releases the 56 bytes.
			c.RA = a.ReadU32(c.SP + 48u);
			c.S5 = a.ReadU32(c.SP + 44u);
			c.S4 = a.ReadU32(c.SP + 40u);
			c.S3 = a.ReadU32(c.SP + 36u);
			c.S2 = a.ReadU32(c.SP + 32u);
			c.S1 = a.ReadU32(c.SP + 28u);
			c.S0 = a.ReadU32(c.SP + 24u);
			c.SP = c.SP + 56u;
		}

		//------------------------------------------------------------
		// func_800114E4
		//------------------------------------------------------------
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_800114E4_cc(CpuContext c, IMemory m) {
			var a = (PSMemory)m;

			// Entered with S1, S2, S5 and the 56-byte frame already set as in func_800114A0, it
			// handles one entry; a zero entry goes on through Dispatcher.Call instead.
			c.V0 = a.ReadU16(c.S1);
			if (c.V0 == 0u) {
				c.A0 = c.V0;
				Dispatcher.Call(c, m, 2147554796u);
				return;
			}
			c.A0 = c.V0;
			c.V0 = a.ReadU32(c.S2 + 164u);
			c.A1 = a.ReadU8(c.S1 + 2u);
			c.A2 = a.ReadU16(c.V0 + 36u);
			c.A3 = a.ReadU16(c.V0 + 40u);
			c.V0 = a.ReadU16(c.V0 + 44u);
			a.WriteU32(c.SP + 20u, 0u);
			a.WriteU32(c.SP + 16u, c.V0);
			c.RA = 2147554580u;
			// Runs the loop body only up to func_800428B0 and returns without restoring registers
			// or SP; the calls from func_800439A4 onward are the ones func_80011590 makes.
			MediEvil_game.func_80043434(c, m);

			c.V1 = a.ReadU32(c.S2 + 164u);
			c.V0 = a.ReadU32(c.V1 + 12u);
			c.V0 = a.ReadU8(c.V0 + 16u);
			a.WriteU8(c.S5 + 16u, (byte)c.V0);
			c.V0 = a.ReadU32(c.V1 + 12u);
			c.V0 = a.ReadU8(c.V0 + 17u);
			a.WriteU8(c.S5 + 17u, (byte)c.V0);
			c.V0 = a.ReadU32(c.V1 + 12u);
			c.V0 = a.ReadU8(c.V0 + 18u);
			a.WriteU8(c.S5 + 18u, (byte)c.V0);
			c.RA = 2147554648u;
			MediEvil_game.func_800434EC(c, m);
			c.S0 = c.V0;
			c.A0 = c.S0;
			c.A2 = a.ReadU32(c.S2 + 164u);
			c.A1 = 4u;
			c.RA = 2147554668u;
			MediEvil_game.func_8003BDA0(c, m);
			c.A0 = c.S0;
			c.V0 = a.ReadU32(c.S0 + 80u);
			c.V1 = 1610612736u;
			c.V0 = c.V0 | c.V1;
			a.WriteU32(c.S0 + 80u, c.V0);
			c.RA = 2147554692u;
			MediEvil_game.func_800429A0(c, m);
			c.A0 = c.S0;
			c.A1 = 1u;
			c.RA = 2147554704u;
			MediEvil_game.func_800428B0(c, m);
		}

		//------------------------------------------------------------
		// func_80011590
		//------------------------------------------------------------
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80011590_cc(CpuContext c, IMemory m) {
			var a = (PSMemory)m;

			// Expects S0 to still hold the object from func_800434EC, S3 the running sum and S4
			// the counter.
			c.A0 = c.S0;
			c.RA = 2147554712u;
			MediEvil_game.func_800439A4(c, m);
			c.A1 = a.ReadU32(c.S2 + 164u);
			c.A0 = c.S0;
			c.RA = 2147554724u;
			MediEvil_game.func_80047BD0(c, m);
			c.A0 = c.S0;
			c.RA = 2147554732u;
			MediEvil_game.func_80047F60(c, m);
			c.A3 = 1u;
			c.V0 = a.ReadU32(c.S2 + 164u);
			c.A1 = c.S3 << 16;
			c.A0 = a.ReadU32(c.V0 + 36u);
			c.A2 = a.ReadU32(c.V0 + 44u);
			c.V0 = a.ReadU32(c.V0 + 40u);
			c.A1 = (uint)((int)c.A1 >> 16);
			c.A1 = c.V0 - c.A1;
			c.RA = 2147554768u;
			MediEvil_game.func_800485EC(c, m);
			c.RA = 2147554776u;
			MediEvil_game.func_80047F98(c, m);
			c.V0 = a.ReadU32(c.S0 + 8u);
			c.V0 = a.ReadU16(c.V0 + 88u);
			c.S3 = c.S3 + c.V0;

			c.V0 = c.S4 + 1u;
			c.S4 = c.V0;
			c.V0 = c.V0 << 16;
			c.V0 = (uint)((int)c.V0 >> 16);
			c.V0 = ((int)c.V0 < 4) ? 1u : 0u;
			// While fewer than four entries are done, S1 advances and control continues through
			// Dispatcher.Call; only after the fourth is the frame unwound here.
			if (c.V0 != 0) {
				c.S1 = c.S1 + 4u;
				Dispatcher.Call(c, m, 2147554532u);
				return;
			}
			c.S1 = c.S1 + 4u;
			c.RA = a.ReadU32(c.SP + 48u);
			c.S5 = a.ReadU32(c.SP + 44u);
			c.S4 = a.ReadU32(c.SP + 40u);
			c.S3 = a.ReadU32(c.SP + 36u);
			c.S2 = a.ReadU32(c.SP + 32u);
			c.S1 = a.ReadU32(c.SP + 28u);
			c.S0 = a.ReadU32(c.SP + 24u);
			c.SP = c.SP + 56u;
		}

		//------------------------------------------------------------
		// func_800115EC
		//------------------------------------------------------------
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_800115EC_cc(CpuContext c, IMemory m) {
			var a = (PSMemory)m;

			// Performs only the counter step of func_800114A0, with the same four-entry limit, the
			// same dispatch and the same frame unwind.
			c.V0 = c.S4 + 1u;
			c.S4 = c.V0;
			c.V0 = c.V0 << 16;
			c.V0 = (uint)((int)c.V0 >> 16);
			c.V0 = ((int)c.V0 < 4) ? 1u : 0u;
			if (c.V0 != 0) {
				c.S1 = c.S1 + 4u;
				Dispatcher.Call(c, m, 2147554532u);
				return;
			}
			c.S1 = c.S1 + 4u;
			c.RA = a.ReadU32(c.SP + 48u);
			c.S5 = a.ReadU32(c.SP + 44u);
			c.S4 = a.ReadU32(c.SP + 40u);
			c.S3 = a.ReadU32(c.SP + 36u);
			c.S2 = a.ReadU32(c.SP + 32u);
			c.S1 = a.ReadU32(c.SP + 28u);
			c.S0 = a.ReadU32(c.SP + 24u);
			c.SP = c.SP + 56u;
		}

		//------------------------------------------------------------
		// func_8001162C
		//------------------------------------------------------------
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8001162C(CpuContext c, IMemory m) {
			var a = (PSMemory)m;

			c.V0 = 528482304u;
			c.V0 = a.ReadU32(c.V0 + 164u);
			c.SP = c.SP - 24u;
			a.WriteU32(c.SP + 20u, c.RA);
			a.WriteU32(c.SP + 16u, c.S0);
			// S0 holds the block at +144 across both calls, since S registers are preserved across
			// calls.
			c.S0 = a.ReadU32(c.V0 + 144u);
			c.A0 = a.ReadU32(c.S0 + 0u);
			// func_80058688 gets the block's first word only when that word is non-zero.
			if (c.A0 != 0u) {
				c.RA = 2147554912u;
				MediEvil_game.func_80058688(c, m);
			}

			c.V1 = a.ReadU32(c.S0 + 40u);
			c.V0 = 1u;
			// func_8003C3F4 gets the address of the block's +4 field only when its word at +40
			// equals 1.
			if (c.V1 == c.V0) {
				c.A0 = c.S0 + 4u;
				c.RA = 2147554936u;
				MediEvil_game.func_8003C3F4(c, m);
			}

			c.RA = a.ReadU32(c.SP + 20u);
			c.S0 = a.ReadU32(c.SP + 16u);
			c.SP = c.SP + 24u;
		}

		//------------------------------------------------------------
		// func_80011688
		//------------------------------------------------------------
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80011688_cc(CpuContext c, IMemory m) {
			var a = (PSMemory)m;

			c.SP = c.SP - 24u;
			c.V0 = 528482304u;
			c.V0 = a.ReadU32(c.V0 + 164u);
			c.A0 = 11u;
			a.WriteU32(c.SP + 20u, c.RA);
			a.WriteU32(c.SP + 16u, c.S0);
			// The byte at +92 is sign-extended before the compare with 11, so a stored 0x8B reads
			// as -117 and fails.
			c.V1 = (uint)(sbyte)a.ReadU8(c.V0 + 92u);
			c.S0 = a.ReadU32(c.V0 + 144u);
			if (c.V1 == c.A0) {
				c.A0 = a.ReadU32(c.S0 + 0u);
				if (c.A0 != 0u) {
					c.RA = 2147555016u;
					MediEvil_game.func_80058D3C(c, m);
					// A0 must be loaded before S0 is overwritten: S0 still points at the block
					// here, and afterward holds func_80058D3C's result for the test below.
					c.A0 = a.ReadU32(c.S0 + 0u);
					c.S0 = c.V0;
					c.RA = 2147555028u;
					MediEvil_game.func_80058E2C(c, m);
					// func_80046D74(13, 1) runs only when func_80058D3C returned zero; otherwise
					// only A0 is set and nothing is called.
					if (c.S0 != 0u) {
						c.A0 = 13u;
					} else {
						c.A0 = 13u;
						c.A1 = 1u;
						c.RA = 2147555044u;
						MediEvil_game.func_80046D74(c, m);
					}
				}
			}
			c.RA = a.ReadU32(c.SP + 20u);
			c.S0 = a.ReadU32(c.SP + 16u);
			c.SP = c.SP + 24u;
		}

		//------------------------------------------------------------
		// func_800116F4
		//------------------------------------------------------------
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_800116F4_cc(CpuContext c, IMemory m) {
			var a = (PSMemory)m;

			// Reserves 40 bytes and saves RA and S0–S3 at 16–32; func_80011750 and func_800117F4
			// restore from these same slots.
			c.SP = c.SP - 40u;
			a.WriteU32(c.SP + 24u, c.S2);
			c.S2 = 528482304u;
			c.A0 = a.ReadU32(c.S2 + 164u);
			c.V1 = 11u;
			a.WriteU32(c.SP + 32u, c.RA);
			a.WriteU32(c.SP + 28u, c.S3);
			a.WriteU32(c.SP + 20u, c.S1);
			a.WriteU32(c.SP + 16u, c.S0);
			c.V0 = (uint)(sbyte)a.ReadU8(c.A0 + 92u);
			c.S0 = a.ReadU32(c.A0 + 144u);
			// Work happens only when the signed byte at +92 equals 11; otherwise the method just
			// restores and returns.
			if (c.V0 == c.V1) {
				c.V0 = a.ReadU32(c.A0 + 112u);
				c.A0 = a.ReadU32(c.V0 + 4u);
				c.RA = 2147555132u;
				MediEvil_game.func_80058614(c, m);
				c.A0 = c.V0;
				c.A1 = 45u;
				c.A2 = 10u;
				c.A3 = 0u;
				// func_80058614's result is stored in the block's first word before func_80058BB8
				// gets it with 45, 10 and 0.
				a.WriteU32(c.S0 + 0u, c.A0);
				c.RA = 2147555156u;
				MediEvil_game.func_80058BB8(c, m);
				c.V1 = a.ReadU32(c.S2 + 164u);
				c.V0 = a.ReadU32(c.V1 + 80u);
				c.S1 = a.ReadU32(c.V1 + 60u);
				// Bit 4 (value 16) is set in the word at +80 on both branches; S1 takes the list
				// head at +60.
				c.V0 = c.V0 | 16u;
				if (c.S1 == 0u) {
					a.WriteU32(c.V1 + 80u, c.V0);
				} else {
					a.WriteU32(c.V1 + 80u, c.V0);
					c.S3 = 2148466688u;

					// Walks a singly linked list whose next pointer is at +4 of each node; a null
					// head skips the loop and func_80047D68.
					do {
						Interrupts.Poll(c, m);
						c.A0 = c.S1;
						c.RA = 2147555196u;
						MediEvil_game.func_80047F60(c, m);
						c.A0 = 1u;
						c.A1 = c.A0;
						c.RA = 2147555208u;
						MediEvil_game.func_80046D74(c, m);
						c.A0 = 64u;
						c.V0 = a.ReadU32(c.S2 + 164u);
						c.A1 = 0u;
						// The byte at +54 of the structure is cleared on every pass.
						a.WriteU8(c.V0 + 54u, (byte)0);
						c.RA = 2147555228u;
						MediEvil_game.func_800A403C(c, m);
						// func_800A403C(64, 0) returns a pointer kept in S0; func_800234C4 then
						// gets it, the current +12 pointer and 64.
						c.S0 = c.V0;
						c.V0 = a.ReadU32(c.S2 + 164u);
						c.A0 = c.S0;
						c.A1 = a.ReadU32(c.V0 + 12u);
						c.A2 = 64u;
						c.RA = 2147555252u;
						MediEvil_game.func_800234C4(c, m);
						// A counter at a fixed address is read, 65535 minus it goes into the new
						// block's first word, and the counter is decremented: starting at 5, the
						// first node gets 65530 and the next 65531.
						c.V1 = a.ReadU32(c.S3 - 9440u);
						c.V0 = 65535u;
						c.V0 = c.V0 - c.V1;
						a.WriteU32(c.S0 + 0u, c.V0);
						c.V0 = a.ReadU32(c.S2 + 164u);
						c.V1 = c.V1 - 1u;
						a.WriteU32(c.S3 - 9440u, c.V1);
						// The new block replaces the pointer at +12, so the next node's
						// func_800234C4 call receives this block.
						a.WriteU32(c.V0 + 12u, c.S0);
						c.RA = 2147555288u;
						MediEvil_game.func_80047F98(c, m);
						// Moves to the next node through the link at +4 of the current one.
						c.S1 = a.ReadU32(c.S1 + 4u);
					} while (c.S1 != 0u);
					c.RA = 2147555312u;
					MediEvil_game.func_80047D68(c, m);
				}
				c.RA = 2147555320u;
				MediEvil_game.func_800A43B8(c, m);
				c.A0 = 132u;
				c.A1 = 1u;
				c.RA = 2147555332u;
				MediEvil_game.func_80048548(c, m);
			}
			c.RA = a.ReadU32(c.SP + 32u);
			c.S3 = a.ReadU32(c.SP + 28u);
			c.S2 = a.ReadU32(c.SP + 24u);
			c.S1 = a.ReadU32(c.SP + 20u);
			c.S0 = a.ReadU32(c.SP + 16u);
			c.SP = c.SP + 40u;
		}

		//------------------------------------------------------------
		// func_80011750
		//------------------------------------------------------------
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80011750_cc(CpuContext c, IMemory m) {
			var a = (PSMemory)m;

			// Resumes func_800116F4 at the store into the block's first word, expecting A0, S0, S2
			// and its 40-byte frame to be set already.
			a.WriteU32(c.S0 + 0u, c.A0);
			c.V1 = a.ReadU32(c.S2 + 164u);
			c.V0 = a.ReadU32(c.V1 + 80u);
			c.S1 = a.ReadU32(c.V1 + 60u);
			c.V0 = c.V0 | 16u;
			if (c.S1 == 0u) {
				a.WriteU32(c.V1 + 80u, c.V0);
			} else {
				a.WriteU32(c.V1 + 80u, c.V0);
				c.S3 = 2148466688u;

				do {
					Interrupts.Poll(c, m);
					c.A0 = c.S1;
					c.RA = 2147555196u;
					MediEvil_game.func_80047F60(c, m);
					c.A0 = 1u;
					c.A1 = c.A0;
					c.RA = 2147555208u;
					MediEvil_game.func_80046D74(c, m);
					c.A0 = 64u;
					c.V0 = a.ReadU32(c.S2 + 164u);
					c.A1 = 0u;
					a.WriteU8(c.V0 + 54u, (byte)0);
					c.RA = 2147555228u;
					MediEvil_game.func_800A403C(c, m);
					c.S0 = c.V0;
					c.V0 = a.ReadU32(c.S2 + 164u);
					c.A0 = c.S0;
					c.A1 = a.ReadU32(c.V0 + 12u);
					c.A2 = 64u;
					c.RA = 2147555252u;
					MediEvil_game.func_800234C4(c, m);
					c.V1 = a.ReadU32(c.S3 - 9440u);
					c.V0 = 65535u;
					c.V0 = c.V0 - c.V1;
					a.WriteU32(c.S0 + 0u, c.V0);
					c.V0 = a.ReadU32(c.S2 + 164u);
					c.V1 = c.V1 - 1u;
					a.WriteU32(c.S3 - 9440u, c.V1);
					a.WriteU32(c.V0 + 12u, c.S0);
					c.RA = 2147555288u;
					MediEvil_game.func_80047F98(c, m);
					c.S1 = a.ReadU32(c.S1 + 4u);
				} while (c.S1 != 0u);
				c.RA = 2147555312u;
				MediEvil_game.func_80047D68(c, m);
			}
			c.RA = 2147555320u;
			MediEvil_game.func_800A43B8(c, m);
			c.A0 = 132u;
			c.A1 = 1u;
			c.RA = 2147555332u;
			MediEvil_game.func_80048548(c, m);
			c.RA = a.ReadU32(c.SP + 32u);
			c.S3 = a.ReadU32(c.SP + 28u);
			c.S2 = a.ReadU32(c.SP + 24u);
			c.S1 = a.ReadU32(c.SP + 20u);
			c.S0 = a.ReadU32(c.SP + 16u);
			c.SP = c.SP + 40u;
		}

		//------------------------------------------------------------
		// func_800117F4
		//------------------------------------------------------------
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_800117F4_cc(CpuContext c, IMemory m) {
			var a = (PSMemory)m;

			// Performs only the final func_80048548(132, 1) call and the 40-byte frame unwind of
			// func_800116F4.
			c.A0 = 132u;
			c.A1 = 1u;
			c.RA = 2147555332u;
			MediEvil_game.func_80048548(c, m);
			c.RA = a.ReadU32(c.SP + 32u);
			c.S3 = a.ReadU32(c.SP + 28u);
			c.S2 = a.ReadU32(c.SP + 24u);
			c.S1 = a.ReadU32(c.SP + 20u);
			c.S0 = a.ReadU32(c.SP + 16u);
			c.SP = c.SP + 40u;
		}

		//------------------------------------------------------------
		// func_80011820
		//------------------------------------------------------------
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80011820(CpuContext c, IMemory m) {
			var a = (PSMemory)m;

			c.SP = c.SP - 24u;
			a.WriteU32(c.SP + 16u, c.S0);
			c.S0 = 528482304u;
			c.A3 = a.ReadU32(c.S0 + 164u);
			a.WriteU32(c.SP + 20u, c.RA);
			// A1 first holds the block at +144; its word at +40 must equal 1 for any call to be
			// made.
			c.A1 = a.ReadU32(c.A3 + 144u);
			c.V1 = a.ReadU32(c.A1 + 40u);
			c.V0 = 1u;
			if (c.V1 != c.V0) {
				c.A0 = 0u;
			} else {
				c.A0 = 0u;
				c.A1 = c.A1 + 4u;
				// A2 must be computed before A3 is overwritten with the +36 address, because both
				// derive from the structure pointer A3 held.
				c.A2 = c.A3 + 16u;
				c.A3 = c.A3 + 36u;
				c.RA = 2147555420u;
				MediEvil_game.func_80048DB8(c, m);
				// A non-zero result from func_80048DB8 leads to func_8004847C(structure, 2).
				if (c.V0 != 0u) {
					c.A0 = a.ReadU32(c.S0 + 164u);
					c.A1 = 2u;
					c.RA = 2147555440u;
					MediEvil_game.func_8004847C(c, m);
				}
			}
			c.RA = a.ReadU32(c.SP + 20u);
			c.S0 = a.ReadU32(c.SP + 16u);
			// V0 is set to 0 on every path, so the method always returns 0.
			c.V0 = 0u;
			c.SP = c.SP + 24u;
		}

		//------------------------------------------------------------
		// func_80011884
		//------------------------------------------------------------
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80011884(CpuContext c, IMemory m) {
			var a = (PSMemory)m;

			c.V0 = 528482304u;
			c.A0 = a.ReadU32(c.V0 + 164u);
			c.SP = c.SP - 24u;
			a.WriteU32(c.SP + 16u, c.RA);
			// Bit 15 (32768) is ORed into the word at +76 before the structure and 3 go to
			// func_8004847C; V0 is 0 on return.
			c.V0 = a.ReadU32(c.A0 + 76u);
			c.A1 = 3u;
			c.V0 = c.V0 | 32768u;
			a.WriteU32(c.A0 + 76u, c.V0);
			c.RA = 2147555496u;
			MediEvil_game.func_8004847C(c, m);
			c.RA = a.ReadU32(c.SP + 16u);
			c.V0 = 0u;
			c.SP = c.SP + 24u;
		}

		//------------------------------------------------------------
		// func_800118B8
		//------------------------------------------------------------
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_800118B8_cc(CpuContext c, IMemory m) {
			var a = (PSMemory)m;

			// Reserves 48 bytes: RA and S0–S2 at 32–44, plus a local record at SP+16..26 that is
			// passed to func_800534A4.
			c.SP = c.SP - 48u;
			c.V0 = 528482304u;
			c.A0 = a.ReadU32(c.V0 + 164u);
			c.V1 = 2148466688u;
			a.WriteU32(c.SP + 44u, c.RA);
			a.WriteU32(c.SP + 40u, c.S2);
			a.WriteU32(c.SP + 36u, c.S1);
			a.WriteU32(c.SP + 32u, c.S0);
			c.V0 = a.ReadU32(c.A0 + 12u);
			c.V1 = a.ReadU32(c.V1 - 5768u);
			c.V0 = a.ReadU32(c.V0 + 40u);
			c.S2 = a.ReadU32(c.A0 + 144u);
			// Tests bit 10 (1024) of the word at +40 of the record at +12 of the structure.
			c.V0 = c.V0 & 1024u;
			if (c.V0 == 0u) {
				c.A0 = 14u;
				// A0 is set to 14 and then overwritten with 1, so this branch calls
				// func_80046D74(1, 1).
				c.A0 = 1u;
				c.A1 = c.A0;
				c.RA = 2147555624u;
				MediEvil_game.func_80046D74(c, m);
			} else {
				c.A0 = 14u;
				// The 16-bit field at +8 of V1's target is incremented and masked to two bits,
				// cycling 0, 1, 2, 3, 0.
				c.V0 = a.ReadU16(c.V1 + 8u);
				c.A1 = 1u;
				c.V0 = c.V0 + c.A1;
				c.V0 = c.V0 & 3u;
				a.WriteU16(c.V1 + 8u, (ushort)c.V0);
				c.RA = 2147555596u;
				MediEvil_game.func_80046D74(c, m);
				c.V1 = 2148466688u;
				// Only the low 16 bits are stored, so 4294934544 writes 0x8010.
				c.V0 = 4294934544u;
				a.WriteU16(c.V1 - 4356u, (ushort)c.V0);
			}

			c.S1 = 528482304u;
			c.A1 = a.ReadU32(c.S1 + 164u);
			// S2 is the block at +144; fields +0, +12, +14 and +16 are filled before func_800A7C4C
			// reads from +12.
			a.WriteU16(c.S2 + 0u, (ushort)0u);
			c.V0 = a.ReadU32(c.A1 + 12u);
			c.V0 = a.ReadU8(c.V0 + 16u);
			// Byte +16 of the +12 record is shifted left by 4 into +12 of the block, so 3 becomes
			// 48; byte +17 fills +14 the same way.
			c.V0 = c.V0 << 4;
			a.WriteU16(c.S2 + 12u, (ushort)c.V0);
			c.V0 = a.ReadU32(c.A1 + 12u);
			c.A0 = c.S2 + 12u;
			c.V0 = a.ReadU8(c.V0 + 17u);
			c.A1 = c.A1 + 16u;
			a.WriteU16(c.S2 + 16u, (ushort)0u);
			c.V0 = c.V0 << 4;
			a.WriteU16(c.S2 + 14u, (ushort)c.V0);
			c.RA = 2147555692u;
			MediEvil_game.func_800A7C4C(c, m);
			c.A0 = 2147549184u;
			c.A0 = c.A0 + 30976u;
			c.A2 = a.ReadU32(c.S1 + 164u);
			c.A1 = c.S2 + 36u;
			// Clears +420 and +88 before func_8008C700 gets the block's +36 address and the
			// structure's +16 address.
			a.WriteU32(c.S2 + 420u, 0u);
			a.WriteU16(c.S2 + 88u, (ushort)0u);
			c.A2 = c.A2 + 16u;
			c.RA = 2147555724u;
			MediEvil_game.func_8008C700(c, m);
			c.A0 = 76u;
			c.A1 = 0u;
			c.V0 = 5u;
			// Builds the local record: bytes 5, 4, 0, 0, then the word 0xFFFFFFFF, then three
			// bytes of 32.
			a.WriteU8(c.SP + 16u, (byte)c.V0);
			c.V0 = 4u;
			// S0 keeps 0xFFFFFFFF across the calls below and is later written to +424 through
			// +436.
			c.S0 = 4294967295u;
			a.WriteU8(c.SP + 17u, (byte)c.V0);
			c.V0 = 32u;
			a.WriteU8(c.SP + 18u, (byte)0u);
			a.WriteU8(c.SP + 19u, (byte)0u);
			a.WriteU32(c.SP + 20u, c.S0);
			a.WriteU8(c.SP + 24u, (byte)c.V0);
			a.WriteU8(c.SP + 25u, (byte)c.V0);
			a.WriteU8(c.SP + 26u, (byte)c.V0);
			c.RA = 2147555784u;
			MediEvil_game.func_800A403C(c, m);
			c.A0 = c.SP + 16u;
			c.V1 = 4u;
			// The result of func_800A403C(76, 0) is kept at +92 with its first 16-bit field set to
			// 4; func_800534A4 then gets the local record, that pointer and the block's +100
			// address.
			a.WriteU32(c.S2 + 92u, c.V0);
			a.WriteU16(c.V0 + 0u, (ushort)c.V1);
			c.A1 = a.ReadU32(c.S2 + 92u);
			c.A2 = c.S2 + 100u;
			c.RA = 2147555812u;
			MediEvil_game.func_800534A4(c, m);
			a.WriteU16(c.S2 + 90u, (ushort)0u);
			c.RA = 2147555820u;
			MediEvil_game.func_80047FC8(c, m);
			c.A1 = 1u;
			c.A0 = a.ReadU32(c.S1 + 164u);
			c.A2 = 0u;
			c.RA = 2147555836u;
			MediEvil_game.func_8003B27C(c, m);
			// The result of func_8003B27C(structure, 1, 0) is kept at +96.
			a.WriteU32(c.S2 + 96u, c.V0);
			c.RA = 2147555844u;
			MediEvil_game.func_8004BABC(c, m);
			c.A0 = 0u;
			a.WriteU32(c.S2 + 424u, c.S0);
			a.WriteU32(c.S2 + 428u, c.S0);
			a.WriteU32(c.S2 + 432u, c.S0);
			a.WriteU32(c.S2 + 436u, c.S0);
			c.RA = 2147555868u;
			MediEvil_game.func_800241C8(c, m);
			c.A0 = 0u;
			// func_800241C8(0)'s result has bit 0 cleared before it goes to func_800241E0 with 0,
			// so 7 becomes 6.
			c.A1 = c.V0 & 65534u;
			c.RA = 2147555880u;
			MediEvil_game.func_800241E0(c, m);
			c.RA = a.ReadU32(c.SP + 44u);
			c.S2 = a.ReadU32(c.SP + 40u);
			c.S1 = a.ReadU32(c.SP + 36u);
			c.S0 = a.ReadU32(c.SP + 32u);
			c.SP = c.SP + 48u;
		}
	}
}
