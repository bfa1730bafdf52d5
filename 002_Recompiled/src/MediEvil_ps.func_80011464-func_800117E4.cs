/*
 * Updates an object found through the pointer at offset 164 from the fixed base 528482304, using
 * register-level routines that each read and write a CpuContext, treat the IMemory as PSMemory,
 * save RA and the S registers they use in their own stack frame, and return 0 in V0. func_80011464
 * copies three words from that object into a linked record, then picks a callee or rewrites a flag
 * word depending on flag bits. func_8001158C and func_800117E4 run one longer sequence: an
 * optional early-exit check, a bounded counter step, a vector transform, an angle update and three
 * table-scaled values, ending with the same three-word copy and a flag update. func_80011590_ps
 * and func_80011750_ps enter that sequence further in, so the caller must already have set the
 * registers and, for the last one, the stack frame that the earlier steps would have prepared.
 */
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
namespace Recompiled {
    public static partial class MediEvil_ps {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_80011464(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
			// The cast assumes the IMemory passed in is a PSMemory; any other implementation
			// throws InvalidCastException here.
			PSMemory a = (PSMemory)m;
			c.V0 = 528482304u;
			// A0 holds the object pointer P read from base+164; it is still P on the path to
			// func_80046F04 but becomes the loop counter on the other path.
			c.A0 = a.ReadU32(c.V0 + 164u);
			// addiu SP, SP, -0x20
			c.SP = c.SP - 32u;
			// sw RA, 0x18(SP)
			a.WriteU32(c.SP + 24u, c.RA);
			// sw S1, 0x14(SP)
			a.WriteU32(c.SP + 20u, c.S1);
			// sw S0, 0x10(SP)
			a.WriteU32(c.SP + 16u, c.S0);
			// V1 is the record pointed to by P+144; the words at P+36, +40 and +44 are copied into
			// it at +28, +32 and +36, the same copy the longer routines make near their end.
			c.V1 = a.ReadU32(c.A0 + 144u);
			c.V0 = a.ReadU32(c.A0 + 36u);
			a.WriteU32(c.V1 + 28u, c.V0);
			c.V0 = a.ReadU32(c.A0 + 40u);
			a.WriteU32(c.V1 + 32u, c.V0);
			c.V0 = a.ReadU32(c.A0 + 44u);
			a.WriteU32(c.V1 + 36u, c.V0);
			// Bit 0x08 of the byte at +164 in the object at P+128 chooses the branch: clear calls
			// func_80046F04 with A2 = 0, set searches a record list first.
			c.V0 = a.ReadU32(c.A0 + 128u);
			c.V0 = a.ReadU8(c.V0 + 164u);
			c.V0 = c.V0 & 8u;
			if (c.V0 == 0u) {
				c.A2 = 0u;
				c.RA = 2147554676u;
				MediEvil_game.func_80046F04(c, m);
			} else {
				c.A2 = 0u;
				// The list has a 16-bit count at +48 and starts at the address in the word at +4;
				// entries are 96 bytes apart and the word at +72 of each is a candidate pointer.
				c.V0 = a.ReadU32(c.A0 + 124u);
				c.A1 = a.ReadU16(c.V0 + 48u);
				c.V1 = a.ReadU32(c.V0 + 4u);
				c.V0 = (uint)(c.A2 < c.A1 ? 1 : 0);
				// With a count of 0 the loop is skipped and A2 stays 0.
				if (c.V0 == 0u) {
					c.A0 = c.A2;
				} else {
					c.A0 = c.A2;
					// A2 ends as the last non-zero +72 word, so entries holding 0, X, 0, Y yield
					// Y.
					while (true) {
						ZalriVel.Runtime.Interrupts.Poll(c, m);
						c.V0 = a.ReadU32(c.V1 + 72u);
						if (c.V0 != 0u) {
							c.A2 = c.V0;
						}
						// addiu A0, A0, 1
						c.A0 = c.A0 + 1u;
						c.V0 = (uint)(c.A0 < c.A1 ? 1 : 0);
						if (c.V0 == 0u) {
							break;
						}
						// addiu V1, V1, 0x60
						c.V1 = c.V1 + 96u;
					}
					// addiu V1, V1, 0x60
					c.V1 = c.V1 + 96u;
				}
				// Bit 0x20 of the byte at +52 of the found pointer chooses between calling
				// func_80046D74 with (11, 1) and rewriting the flag word of the P+128 object.
				c.V0 = a.ReadU8(c.A2 + 52u);
				c.V0 = c.V0 & 32u;
				if (c.V0 == 0u) {
					c.A0 = 11u;
					c.V0 = 528482304u;
					c.V0 = a.ReadU32(c.V0 + 164u);
					// S1 and S0 are loaded before the call because S registers survive it; S0
					// keeps the flag word as read before func_800A43B8 runs, and the OR below is
					// written over whatever that word holds afterwards.
					c.S1 = a.ReadU32(c.V0 + 128u);
					c.S0 = a.ReadU32(c.S1);
					c.RA = 2147554628u;
					MediEvil_game.func_800A43B8(c, m);
					// The result is truncated toward zero to an even number and compared with
					// result minus 1; these match only for positive odd results: 5 gives 4 and 4
					// (OR 66), 4 gives 4 and 3 (OR 130), and -3 gives -2 and -4 (OR 130).
					c.V1 = c.V0 >> 31;
					c.V1 = c.V0 + c.V1;
					c.V1 = (uint)((int)c.V1 >> 1);
					c.V1 = c.V1 << 1;
					c.V0 = c.V0 - 1u;
					if (c.V1 != c.V0) {
						// ori V0, S0, 0x82
						c.V0 = c.S0 | 130u;
					} else {
						// ori V0, S0, 0x42
						c.V0 = c.S0 | 66u;
					}
					// sw V0, 0x0(S1)
					a.WriteU32(c.S1, c.V0);
				} else {
					c.A0 = 11u;
					c.A1 = 1u;
					c.RA = 2147554588u;
					MediEvil_game.func_80046D74(c, m);
				}
			}
			// Every path ends here, restoring RA, S1 and S0 and returning 0 in V0.
			c.RA = a.ReadU32(c.SP + 24u);
			c.S1 = a.ReadU32(c.SP + 20u);
			c.S0 = a.ReadU32(c.SP + 16u);
			// addiu V0, ZERO, 0x0
			c.V0 = 0u;
			// jr RA
			// addiu SP, SP, 0x20
			c.SP = c.SP + 32u;
			return;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_8001158C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
			PSMemory a = (PSMemory)m;
			c.V0 = 528482304u;
			c.A3 = a.ReadU32(c.V0 + 164u);
			// addiu SP, SP, -0x60
			c.SP = c.SP - 96u;
			// sw RA, 0x5C(SP)
			a.WriteU32(c.SP + 92u, c.RA);
			// sw S2, 0x58(SP)
			a.WriteU32(c.SP + 88u, c.S2);
			// sw S1, 0x54(SP)
			a.WriteU32(c.SP + 84u, c.S1);
			// sw S0, 0x50(SP)
			a.WriteU32(c.SP + 80u, c.S0);
			// Bit 0x200 of the word at +40 in the object at P+12 enables a check by func_80048DB8
			// on P+16, P+36 and the word at P+140 plus 40; A3 is overwritten here, so later steps
			// reload P from base+164 through S1.
			c.V0 = a.ReadU32(c.A3 + 12u);
			c.V0 = a.ReadU32(c.V0 + 40u);
			c.S2 = a.ReadU32(c.A3 + 144u);
			c.V0 = c.V0 & 512u;
			if (c.V0 == 0u) {
				c.A0 = 0u;
			} else {
				c.A0 = 0u;
				c.A1 = a.ReadU32(c.A3 + 140u);
				c.A2 = c.A3 + 16u;
				c.A3 = c.A3 + 36u;
				c.A1 = c.A1 + 40u;
				c.RA = 2147554776u;
				MediEvil_game.func_80048DB8(c, m);
				// A non-zero result calls func_80046D74 with (11, 1) and returns 0 at once,
				// skipping the counter, vector and flag updates below.
				if (c.V0 == 0u) {
					c.A0 = 11u;
				} else {
					c.A0 = 11u;
					c.A1 = 1u;
					c.RA = 2147554792u;
					MediEvil_game.func_80046D74(c, m);
					c.V0 = 0u;
					c.RA = a.ReadU32(c.SP + 92u);
					c.S2 = a.ReadU32(c.SP + 88u);
					c.S1 = a.ReadU32(c.SP + 84u);
					c.S0 = a.ReadU32(c.SP + 80u);
					c.SP = c.SP + 96u;
					return;
				}
			}
			// The signed word at S2 is advanced by the step at S2+4 only while it is below 4608,
			// with no clamp: 4600 with step 16 becomes 4616, and the next call takes the
			// func_80046D74(11, 1) branch instead.
			c.V1 = a.ReadU32(c.S2);
			c.V0 = (uint)((int)c.V1 < 4608 ? 1 : 0);
			if (c.V0 != 0u) {
				c.V0 = a.ReadU32(c.S2 + 4u);
				c.V0 = c.V1 + c.V0;
				// sw V0, 0x0(S2)
				a.WriteU32(c.S2, c.V0);
			} else {
				c.A0 = 11u;
				c.A1 = 1u;
				c.RA = 2147554852u;
				MediEvil_game.func_80046D74(c, m);
			}
			// S1 keeps the base address for the reloads below; S0 points at a buffer at SP+48 in
			// this frame that func_800A45E8 fills from P+16.
			c.S1 = 528482304u;
			c.S0 = c.SP + 48u;
			c.A0 = a.ReadU32(c.S1 + 164u);
			c.A1 = c.S0;
			c.A0 = c.A0 + 16u;
			c.RA = 2147554876u;
			MediEvil_game.func_800A45E8(c, m);
			c.V1 = a.ReadU32(c.S1 + 164u);
			c.V0 = a.ReadU32(c.V1 + 128u);
			c.V0 = a.ReadU32(c.V0 + 72u);
			// The words at +72, +76 and +80 of the P+128 object are each shifted arithmetically
			// right by 8, keeping the sign (0x1200 becomes 0x12, -512 becomes -2), and form a
			// vector at SP+32.
			c.V0 = (uint)((int)c.V0 >> 8);
			// sw V0, 0x20(SP)
			a.WriteU32(c.SP + 32u, c.V0);
			c.V0 = a.ReadU32(c.V1 + 128u);
			c.V0 = a.ReadU32(c.V0 + 76u);
			c.A0 = c.S0;
			c.V0 = (uint)((int)c.V0 >> 8);
			// sw V0, 0x24(SP)
			a.WriteU32(c.SP + 36u, c.V0);
			c.V0 = a.ReadU32(c.V1 + 128u);
			c.A1 = c.SP + 32u;
			c.V0 = a.ReadU32(c.V0 + 80u);
			c.A2 = c.A1;
			c.V0 = (uint)((int)c.V0 >> 8);
			// sw V0, 0x28(SP)
			a.WriteU32(c.SP + 40u, c.V0);
			// func_800A65F8 gets the SP+48 buffer in A0 and SP+32 as both A1 and A2, so input and
			// output share that vector; its third word is read back right after the call.
			c.RA = 2147554960u;
			MediEvil_game.func_800A65F8(c, m);
			c.V0 = a.ReadU32(c.SP + 40u);
			c.V1 = a.ReadU16(c.S2 + 40u);
			c.A1 = a.ReadU32(c.S1 + 164u);
			// The negated third word, divided by 16 with an arithmetic shift, is added to the
			// 16-bit value at S2+40 and wrapped to 0..4095 by the mask: 4000 with a third word of
			// -1600 gives 4000 + 100 = 4100, stored as 4.
			c.V0 = 0u - c.V0;
			c.V0 = (uint)((int)c.V0 >> 4);
			c.V1 = c.V1 + c.V0;
			c.V1 = c.V1 & 4095u;
			// sh V1, 0x28(S2)
			a.WriteU16(c.S2 + 40u, (ushort)c.V1);
			c.V0 = a.ReadU32(c.A1 + 128u);
			c.A2 = 2148401152u;
			c.V0 = a.ReadU16(c.V0 + 66u);
			// A2 is the base of a table of 32-bit words indexed below by the negated signed
			// half-word h read from P+98.
			c.A2 = c.A2 - 11048u;
			// sh V0, 0x2A(S2)
			a.WriteU16(c.S2 + 42u, (ushort)c.V0);
			c.V0 = (uint)(short)a.ReadU16(c.A1 + 98u);
			c.A0 = c.S2 + 40u;
			// The first index is ((-h) & 7) * 8, a multiple of 8 in 0..56: h = 0 reads word 0 and
			// h = -1 reads word 8.
			c.V0 = 0u - c.V0;
			c.V0 = c.V0 << 5;
			c.V0 = c.V0 & 224u;
			c.V0 = c.V0 + c.A2;
			c.V0 = a.ReadU32(c.V0);
			c.V1 = a.ReadU32(c.S2);
			// Each table word is divided by 32 with an arithmetic shift and added to the counter
			// at S2 as already advanced above; the three sums go to SP+16, SP+20 and SP+24.
			c.V0 = (uint)((int)c.V0 >> 5);
			c.V1 = c.V1 + c.V0;
			// sw V1, 0x10(SP)
			a.WriteU32(c.SP + 16u, c.V1);
			c.V0 = (uint)(short)a.ReadU16(c.A1 + 98u);
			c.S0 = c.S2 + 8u;
			// The second index is (8 * (-h) + 17) & 63 and the third is (8 * (-h) + 33) & 63, so h
			// = 0 reads words 17 and 33 and h = -1 reads 25 and 41; the mask keeps every index
			// inside 64 words.
			c.V0 = 0u - c.V0;
			c.V0 = c.V0 << 3;
			c.V0 = c.V0 + 17u;
			c.V0 = c.V0 & 63u;
			c.V0 = c.V0 << 2;
			c.V0 = c.V0 + c.A2;
			c.V0 = a.ReadU32(c.V0);
			c.V1 = a.ReadU32(c.S2);
			c.V0 = (uint)((int)c.V0 >> 5);
			c.V1 = c.V1 + c.V0;
			// sw V1, 0x14(SP)
			a.WriteU32(c.SP + 20u, c.V1);
			c.V0 = (uint)(short)a.ReadU16(c.A1 + 98u);
			c.A1 = c.S0;
			c.V0 = 0u - c.V0;
			c.V0 = c.V0 << 3;
			c.V0 = c.V0 + 33u;
			c.V0 = c.V0 & 63u;
			c.V0 = c.V0 << 2;
			c.V0 = c.V0 + c.A2;
			c.V0 = a.ReadU32(c.V0);
			c.V1 = a.ReadU32(c.S2);
			c.V0 = (uint)((int)c.V0 >> 5);
			c.V1 = c.V1 + c.V0;
			// sw V1, 0x18(SP)
			a.WriteU32(c.SP + 24u, c.V1);
			// A0 = S2+40 and A1 = S2+8, both set above, are the arguments of func_800A7C4C;
			// func_800A8C80 then receives S2+8 and the SP+16 triple.
			c.RA = 2147555164u;
			MediEvil_game.func_800A7C4C(c, m);
			c.A0 = c.S0;
			c.A1 = c.SP + 16u;
			c.RA = 2147555176u;
			MediEvil_game.func_800A8C80(c, m);
			c.A0 = a.ReadU32(c.S1 + 164u);
			c.V1 = a.ReadU32(c.S2);
			c.V0 = a.ReadU32(c.A0 + 36u);
			// sw V0, 0x1C(S2)
			a.WriteU32(c.S2 + 28u, c.V0);
			c.V0 = a.ReadU32(c.A0 + 40u);
			// sw V0, 0x20(S2)
			a.WriteU32(c.S2 + 32u, c.V0);
			c.V0 = a.ReadU32(c.A0 + 44u);
			// sw V0, 0x24(S2)
			a.WriteU32(c.S2 + 36u, c.V0);
			// The counter times 35 is built from shifts and adds ((v*8 + v)*4 - v), shifted right
			// by 11 and subtracted from the word just copied to S2+32: a counter of 4096 gives
			// 143360 >> 11 = 70.
			c.V0 = c.V1 << 3;
			c.V0 = c.V0 + c.V1;
			c.V0 = c.V0 << 2;
			c.V0 = c.V0 - c.V1;
			c.V1 = a.ReadU32(c.S2 + 32u);
			c.V0 = (uint)((int)c.V0 >> 11);
			c.V1 = c.V1 - c.V0;
			// sw V1, 0x20(S2)
			a.WriteU32(c.S2 + 32u, c.V1);
			// Bits 0x1001 are set in the first word of the P+128 object, and V0 is cleared as the
			// return value.
			c.A0 = a.ReadU32(c.A0 + 128u);
			c.V1 = a.ReadU32(c.A0);
			c.V0 = 0u;
			c.V1 = c.V1 | 4097u;
			// sw V1, 0x0(A0)
			a.WriteU32(c.A0, c.V1);
			c.RA = a.ReadU32(c.SP + 92u);
			c.S2 = a.ReadU32(c.SP + 88u);
			c.S1 = a.ReadU32(c.SP + 84u);
			c.S0 = a.ReadU32(c.SP + 80u);
			// jr RA
			// addiu SP, SP, 0x60
			c.SP = c.SP + 96u;
			return;
		}
        
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_80011590_ps(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
			PSMemory a = (PSMemory)m;
			// V0 is not set here, so the caller must load it with the base address before the
			// call; from this point the steps and RA values match func_8001158C.
			c.A3 = a.ReadU32(c.V0 + 164u);
			// addiu SP, SP, -0x60
			c.SP = c.SP - 96u;
			// sw RA, 0x5C(SP)
			a.WriteU32(c.SP + 92u, c.RA);
			// sw S2, 0x58(SP)
			a.WriteU32(c.SP + 88u, c.S2);
			// sw S1, 0x54(SP)
			a.WriteU32(c.SP + 84u, c.S1);
			// sw S0, 0x50(SP)
			a.WriteU32(c.SP + 80u, c.S0);
			c.V0 = a.ReadU32(c.A3 + 12u);
			c.V0 = a.ReadU32(c.V0 + 40u);
			c.S2 = a.ReadU32(c.A3 + 144u);
			c.V0 = c.V0 & 512u;
			if (c.V0 == 0u) {
				c.A0 = 0u;
			} else {
				c.A0 = 0u;
				c.A1 = a.ReadU32(c.A3 + 140u);
				c.A2 = c.A3 + 16u;
				c.A3 = c.A3 + 36u;
				c.A1 = c.A1 + 40u;
				c.RA = 2147554776u;
				MediEvil_game.func_80048DB8(c, m);
				if (c.V0 == 0u) {
					c.A0 = 11u;
				} else {
					c.A0 = 11u;
					c.A1 = 1u;
					c.RA = 2147554792u;
					MediEvil_game.func_80046D74(c, m);
					c.V0 = 0u;
					c.RA = a.ReadU32(c.SP + 92u);
					c.S2 = a.ReadU32(c.SP + 88u);
					c.S1 = a.ReadU32(c.SP + 84u);
					c.S0 = a.ReadU32(c.SP + 80u);
					c.SP = c.SP + 96u;
					return;
				}
			}
			c.V1 = a.ReadU32(c.S2);
			c.V0 = (uint)((int)c.V1 < 4608 ? 1 : 0);
			if (c.V0 != 0u) {
				c.V0 = a.ReadU32(c.S2 + 4u);
				c.V0 = c.V1 + c.V0;
				// sw V0, 0x0(S2)
				a.WriteU32(c.S2, c.V0);
			} else {
				c.A0 = 11u;
				c.A1 = 1u;
				c.RA = 2147554852u;
				MediEvil_game.func_80046D74(c, m);
			}
			// S1 is reset to the base here, so only the first load depends on the incoming V0.
			c.S1 = 528482304u;
			c.S0 = c.SP + 48u;
			c.A0 = a.ReadU32(c.S1 + 164u);
			c.A1 = c.S0;
			c.A0 = c.A0 + 16u;
			c.RA = 2147554876u;
			MediEvil_game.func_800A45E8(c, m);
			c.V1 = a.ReadU32(c.S1 + 164u);
			c.V0 = a.ReadU32(c.V1 + 128u);
			c.V0 = a.ReadU32(c.V0 + 72u);
			c.V0 = (uint)((int)c.V0 >> 8);
			// sw V0, 0x20(SP)
			a.WriteU32(c.SP + 32u, c.V0);
			c.V0 = a.ReadU32(c.V1 + 128u);
			c.V0 = a.ReadU32(c.V0 + 76u);
			c.A0 = c.S0;
			c.V0 = (uint)((int)c.V0 >> 8);
			// sw V0, 0x24(SP)
			a.WriteU32(c.SP + 36u, c.V0);
			c.V0 = a.ReadU32(c.V1 + 128u);
			c.A1 = c.SP + 32u;
			c.V0 = a.ReadU32(c.V0 + 80u);
			c.A2 = c.A1;
			c.V0 = (uint)((int)c.V0 >> 8);
			// sw V0, 0x28(SP)
			a.WriteU32(c.SP + 40u, c.V0);
			c.RA = 2147554960u;
			MediEvil_game.func_800A65F8(c, m);
			c.V0 = a.ReadU32(c.SP + 40u);
			c.V1 = a.ReadU16(c.S2 + 40u);
			c.A1 = a.ReadU32(c.S1 + 164u);
			c.V0 = 0u - c.V0;
			c.V0 = (uint)((int)c.V0 >> 4);
			c.V1 = c.V1 + c.V0;
			c.V1 = c.V1 & 4095u;
			// sh V1, 0x28(S2)
			a.WriteU16(c.S2 + 40u, (ushort)c.V1);
			c.V0 = a.ReadU32(c.A1 + 128u);
			c.A2 = 2148401152u;
			c.V0 = a.ReadU16(c.V0 + 66u);
			c.A2 = c.A2 - 11048u;
			// sh V0, 0x2A(S2)
			a.WriteU16(c.S2 + 42u, (ushort)c.V0);
			c.V0 = (uint)(short)a.ReadU16(c.A1 + 98u);
			c.A0 = c.S2 + 40u;
			c.V0 = 0u - c.V0;
			c.V0 = c.V0 << 5;
			c.V0 = c.V0 & 224u;
			c.V0 = c.V0 + c.A2;
			c.V0 = a.ReadU32(c.V0);
			c.V1 = a.ReadU32(c.S2);
			c.V0 = (uint)((int)c.V0 >> 5);
			c.V1 = c.V1 + c.V0;
			// sw V1, 0x10(SP)
			a.WriteU32(c.SP + 16u, c.V1);
			c.V0 = (uint)(short)a.ReadU16(c.A1 + 98u);
			c.S0 = c.S2 + 8u;
			c.V0 = 0u - c.V0;
			c.V0 = c.V0 << 3;
			c.V0 = c.V0 + 17u;
			c.V0 = c.V0 & 63u;
			c.V0 = c.V0 << 2;
			c.V0 = c.V0 + c.A2;
			c.V0 = a.ReadU32(c.V0);
			c.V1 = a.ReadU32(c.S2);
			c.V0 = (uint)((int)c.V0 >> 5);
			c.V1 = c.V1 + c.V0;
			// sw V1, 0x14(SP)
			a.WriteU32(c.SP + 20u, c.V1);
			c.V0 = (uint)(short)a.ReadU16(c.A1 + 98u);
			c.A1 = c.S0;
			c.V0 = 0u - c.V0;
			c.V0 = c.V0 << 3;
			c.V0 = c.V0 + 33u;
			c.V0 = c.V0 & 63u;
			c.V0 = c.V0 << 2;
			c.V0 = c.V0 + c.A2;
			c.V0 = a.ReadU32(c.V0);
			c.V1 = a.ReadU32(c.S2);
			c.V0 = (uint)((int)c.V0 >> 5);
			c.V1 = c.V1 + c.V0;
			// sw V1, 0x18(SP)
			a.WriteU32(c.SP + 24u, c.V1);
			c.RA = 2147555164u;
			MediEvil_game.func_800A7C4C(c, m);
			c.A0 = c.S0;
			c.A1 = c.SP + 16u;
			c.RA = 2147555176u;
			MediEvil_game.func_800A8C80(c, m);
			c.A0 = a.ReadU32(c.S1 + 164u);
			c.V1 = a.ReadU32(c.S2);
			c.V0 = a.ReadU32(c.A0 + 36u);
			// sw V0, 0x1C(S2)
			a.WriteU32(c.S2 + 28u, c.V0);
			c.V0 = a.ReadU32(c.A0 + 40u);
			// sw V0, 0x20(S2)
			a.WriteU32(c.S2 + 32u, c.V0);
			c.V0 = a.ReadU32(c.A0 + 44u);
			// sw V0, 0x24(S2)
			a.WriteU32(c.S2 + 36u, c.V0);
			c.V0 = c.V1 << 3;
			c.V0 = c.V0 + c.V1;
			c.V0 = c.V0 << 2;
			c.V0 = c.V0 - c.V1;
			c.V1 = a.ReadU32(c.S2 + 32u);
			c.V0 = (uint)((int)c.V0 >> 11);
			c.V1 = c.V1 - c.V0;
			// sw V1, 0x20(S2)
			a.WriteU32(c.S2 + 32u, c.V1);
			c.A0 = a.ReadU32(c.A0 + 128u);
			c.V1 = a.ReadU32(c.A0);
			c.V0 = 0u;
			c.V1 = c.V1 | 4097u;
			// sw V1, 0x0(A0)
			a.WriteU32(c.A0, c.V1);
			c.RA = a.ReadU32(c.SP + 92u);
			c.S2 = a.ReadU32(c.SP + 88u);
			c.S1 = a.ReadU32(c.SP + 84u);
			c.S0 = a.ReadU32(c.SP + 80u);
			// jr RA
			// addiu SP, SP, 0x60
			c.SP = c.SP + 96u;
			return;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_80011750_ps(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
			PSMemory a = (PSMemory)m;
			// Starts at the third table sum: V1 must hold the counter and V0 the shifted table
			// word, SP must point at a 96-byte frame with RA and S0 to S2 saved at +92 down to +80
			// and SP+16 and SP+20 filled, and S0 and A1 must equal S2+8, S1 the base and A0 S2+40.
			c.V1 = c.V1 + c.V0;
			// sw V1, 0x18(SP)
			a.WriteU32(c.SP + 24u, c.V1);
			c.RA = 2147555164u;
			MediEvil_game.func_800A7C4C(c, m);
			c.A0 = c.S0;
			c.A1 = c.SP + 16u;
			c.RA = 2147555176u;
			MediEvil_game.func_800A8C80(c, m);
			c.A0 = a.ReadU32(c.S1 + 164u);
			c.V1 = a.ReadU32(c.S2);
			c.V0 = a.ReadU32(c.A0 + 36u);
			// sw V0, 0x1C(S2)
			a.WriteU32(c.S2 + 28u, c.V0);
			c.V0 = a.ReadU32(c.A0 + 40u);
			// sw V0, 0x20(S2)
			a.WriteU32(c.S2 + 32u, c.V0);
			c.V0 = a.ReadU32(c.A0 + 44u);
			// sw V0, 0x24(S2)
			a.WriteU32(c.S2 + 36u, c.V0);
			c.V0 = c.V1 << 3;
			c.V0 = c.V0 + c.V1;
			c.V0 = c.V0 << 2;
			c.V0 = c.V0 - c.V1;
			c.V1 = a.ReadU32(c.S2 + 32u);
			c.V0 = (uint)((int)c.V0 >> 11);
			c.V1 = c.V1 - c.V0;
			// sw V1, 0x20(S2)
			a.WriteU32(c.S2 + 32u, c.V1);
			c.A0 = a.ReadU32(c.A0 + 128u);
			c.V1 = a.ReadU32(c.A0);
			c.V0 = 0u;
			c.V1 = c.V1 | 4097u;
			// sw V1, 0x0(A0)
			a.WriteU32(c.A0, c.V1);
			// RA and S0 to S2 come from the frame the caller prepared, which is then popped, so
			// control returns to the RA saved there.
			c.RA = a.ReadU32(c.SP + 92u);
			c.S2 = a.ReadU32(c.SP + 88u);
			c.S1 = a.ReadU32(c.SP + 84u);
			c.S0 = a.ReadU32(c.SP + 80u);
			// jr RA
			// addiu SP, SP, 0x60
			c.SP = c.SP + 96u;
			return;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_800117E4(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
			PSMemory a = (PSMemory)m;
			// Performs the same steps as func_8001158C, differing only in the values loaded into
			// RA before each call.
			c.V0 = 528482304u;
			c.A3 = a.ReadU32(c.V0 + 164u);
			// addiu SP, SP, -0x60
			c.SP = c.SP - 96u;
			// sw RA, 0x5C(SP)
			a.WriteU32(c.SP + 92u, c.RA);
			// sw S2, 0x58(SP)
			a.WriteU32(c.SP + 88u, c.S2);
			// sw S1, 0x54(SP)
			a.WriteU32(c.SP + 84u, c.S1);
			// sw S0, 0x50(SP)
			a.WriteU32(c.SP + 80u, c.S0);
			c.V0 = a.ReadU32(c.A3 + 12u);
			c.V0 = a.ReadU32(c.V0 + 40u);
			c.S2 = a.ReadU32(c.A3 + 144u);
			c.V0 = c.V0 & 512u;
			if (c.V0 == 0u) {
				c.A0 = 0u;
			} else {
				c.A0 = 0u;
				c.A1 = a.ReadU32(c.A3 + 140u);
				c.A2 = c.A3 + 16u;
				c.A3 = c.A3 + 36u;
				c.A1 = c.A1 + 40u;
				c.RA = 2147555376u;
				MediEvil_game.func_80048DB8(c, m);
				if (c.V0 == 0u) {
					c.A0 = 11u;
				} else {
					c.A0 = 11u;
					c.A1 = 1u;
					c.RA = 2147555392u;
					MediEvil_game.func_80046D74(c, m);
					c.V0 = 0u;
					c.RA = a.ReadU32(c.SP + 92u);
					c.S2 = a.ReadU32(c.SP + 88u);
					c.S1 = a.ReadU32(c.SP + 84u);
					c.S0 = a.ReadU32(c.SP + 80u);
					c.SP = c.SP + 96u;
					return;
				}
			}
			c.V1 = a.ReadU32(c.S2);
			// The same 4608 limit applies: a counter at or above it is left unchanged and
			// func_80046D74(11, 1) is called instead.
			c.V0 = (uint)((int)c.V1 < 4608 ? 1 : 0);
			if (c.V0 != 0u) {
				c.V0 = a.ReadU32(c.S2 + 4u);
				c.V0 = c.V1 + c.V0;
				// sw V0, 0x0(S2)
				a.WriteU32(c.S2, c.V0);
			} else {
				c.A0 = 11u;
				c.A1 = 1u;
				c.RA = 2147555452u;
				MediEvil_game.func_80046D74(c, m);
			}
			c.S1 = 528482304u;
			c.S0 = c.SP + 48u;
			c.A0 = a.ReadU32(c.S1 + 164u);
			c.A1 = c.S0;
			c.A0 = c.A0 + 16u;
			c.RA = 2147555476u;
			MediEvil_game.func_800A45E8(c, m);
			c.V1 = a.ReadU32(c.S1 + 164u);
			c.V0 = a.ReadU32(c.V1 + 128u);
			c.V0 = a.ReadU32(c.V0 + 72u);
			c.V0 = (uint)((int)c.V0 >> 8);
			// sw V0, 0x20(SP)
			a.WriteU32(c.SP + 32u, c.V0);
			c.V0 = a.ReadU32(c.V1 + 128u);
			c.V0 = a.ReadU32(c.V0 + 76u);
			c.A0 = c.S0;
			c.V0 = (uint)((int)c.V0 >> 8);
			// sw V0, 0x24(SP)
			a.WriteU32(c.SP + 36u, c.V0);
			c.V0 = a.ReadU32(c.V1 + 128u);
			c.A1 = c.SP + 32u;
			c.V0 = a.ReadU32(c.V0 + 80u);
			c.A2 = c.A1;
			c.V0 = (uint)((int)c.V0 >> 8);
			// sw V0, 0x28(SP)
			a.WriteU32(c.SP + 40u, c.V0);
			c.RA = 2147555560u;
			MediEvil_game.func_800A65F8(c, m);
			c.V0 = a.ReadU32(c.SP + 40u);
			c.V1 = a.ReadU16(c.S2 + 40u);
			c.A1 = a.ReadU32(c.S1 + 164u);
			c.V0 = 0u - c.V0;
			c.V0 = (uint)((int)c.V0 >> 4);
			c.V1 = c.V1 + c.V0;
			c.V1 = c.V1 & 4095u;
			// sh V1, 0x28(S2)
			a.WriteU16(c.S2 + 40u, (ushort)c.V1);
			c.V0 = a.ReadU32(c.A1 + 128u);
			c.A2 = 2148401152u;
			c.V0 = a.ReadU16(c.V0 + 66u);
			c.A2 = c.A2 - 11048u;
			// sh V0, 0x2A(S2)
			a.WriteU16(c.S2 + 42u, (ushort)c.V0);
			c.V0 = (uint)(short)a.ReadU16(c.A1 + 98u);
			c.A0 = c.S2 + 40u;
			c.V0 = 0u - c.V0;
			c.V0 = c.V0 << 5;
			c.V0 = c.V0 & 224u;
			c.V0 = c.V0 + c.A2;
			c.V0 = a.ReadU32(c.V0);
			c.V1 = a.ReadU32(c.S2);
			c.V0 = (uint)((int)c.V0 >> 5);
			c.V1 = c.V1 + c.V0;
			// sw V1, 0x10(SP)
			a.WriteU32(c.SP + 16u, c.V1);
			c.V0 = (uint)(short)a.ReadU16(c.A1 + 98u);
			c.S0 = c.S2 + 8u;
			c.V0 = 0u - c.V0;
			c.V0 = c.V0 << 3;
			c.V0 = c.V0 + 17u;
			c.V0 = c.V0 & 63u;
			c.V0 = c.V0 << 2;
			c.V0 = c.V0 + c.A2;
			c.V0 = a.ReadU32(c.V0);
			c.V1 = a.ReadU32(c.S2);
			c.V0 = (uint)((int)c.V0 >> 5);
			c.V1 = c.V1 + c.V0;
			// sw V1, 0x14(SP)
			a.WriteU32(c.SP + 20u, c.V1);
			c.V0 = (uint)(short)a.ReadU16(c.A1 + 98u);
			c.A1 = c.S0;
			c.V0 = 0u - c.V0;
			c.V0 = c.V0 << 3;
			c.V0 = c.V0 + 33u;
			c.V0 = c.V0 & 63u;
			c.V0 = c.V0 << 2;
			c.V0 = c.V0 + c.A2;
			c.V0 = a.ReadU32(c.V0);
			c.V1 = a.ReadU32(c.S2);
			c.V0 = (uint)((int)c.V0 >> 5);
			c.V1 = c.V1 + c.V0;
			// sw V1, 0x18(SP)
			a.WriteU32(c.SP + 24u, c.V1);
			c.RA = 2147555764u;
			MediEvil_game.func_800A7C4C(c, m);
			c.A0 = c.S0;
			c.A1 = c.SP + 16u;
			c.RA = 2147555776u;
			MediEvil_game.func_800A8C80(c, m);
			c.A0 = a.ReadU32(c.S1 + 164u);
			c.V1 = a.ReadU32(c.S2);
			c.V0 = a.ReadU32(c.A0 + 36u);
			// sw V0, 0x1C(S2)
			a.WriteU32(c.S2 + 28u, c.V0);
			c.V0 = a.ReadU32(c.A0 + 40u);
			// sw V0, 0x20(S2)
			a.WriteU32(c.S2 + 32u, c.V0);
			c.V0 = a.ReadU32(c.A0 + 44u);
			// sw V0, 0x24(S2)
			a.WriteU32(c.S2 + 36u, c.V0);
			// The same reduction as above: a counter of 2048 gives 71680 >> 11 = 35 subtracted
			// from S2+32.
			c.V0 = c.V1 << 3;
			c.V0 = c.V0 + c.V1;
			c.V0 = c.V0 << 2;
			c.V0 = c.V0 - c.V1;
			c.V1 = a.ReadU32(c.S2 + 32u);
			c.V0 = (uint)((int)c.V0 >> 11);
			c.V1 = c.V1 - c.V0;
			// sw V1, 0x20(S2)
			a.WriteU32(c.S2 + 32u, c.V1);
			c.A0 = a.ReadU32(c.A0 + 128u);
			c.V1 = a.ReadU32(c.A0);
			c.V0 = 0u;
			// Bits 0x1001 are set in the flag word of the P+128 object, and V0 = 0 is returned.
			c.V1 = c.V1 | 4097u;
			// sw V1, 0x0(A0)
			a.WriteU32(c.A0, c.V1);
			c.RA = a.ReadU32(c.SP + 92u);
			c.S2 = a.ReadU32(c.SP + 88u);
			c.S1 = a.ReadU32(c.SP + 84u);
			c.S0 = a.ReadU32(c.SP + 80u);
			// jr RA
			// addiu SP, SP, 0x60
			c.SP = c.SP + 96u;
			return;
		}
	}
}
