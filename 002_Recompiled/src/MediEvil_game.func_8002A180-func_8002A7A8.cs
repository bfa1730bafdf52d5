/*
 * Builds a tree of segment records inside one block, and fills slots of a 32-byte-slot ring, all
 * through CpuContext registers and IMemory. func_8002A3B4 sizes and fills the block: a 160-byte
 * header, then a record-pointer table, then 144-byte records. It makes the first record the root,
 * stores the block at GP+1120, and pushes it onto the list whose head is at 0x800F0000-8068+4.
 * func_8002A674 then takes the next free record as a child of a given record. func_8002A7A8 serves
 * both to turn a start point, base angle and spread into an end point. func_8002A3B4 must run
 * first, since the others read the block from GP+1120.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;

namespace Recompiled
{
	public static partial class MediEvil_game
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8002A180(CpuContext c, IMemory m)
		{
			var psMem = (ZalriVel.Runtime.Memory.PSMemory)m;
			// S2 becomes the word at the address held in 0x800F0000-8028. Its halfword +12 is the
			// next slot index, word +4 the slot array base, and the bytes from +20 (S5) are
			// settings.
			c.V0 = 0x800F0000;
			c.V0 = psMem.ReadU32(c.V0 - 8028);
			c.SP -= 0x48;
			psMem.WriteU32(c.SP + 60, c.S7);
			c.S7 = c.A0;
			psMem.WriteU32(c.SP + 64, c.FP);
			c.FP = c.A1;
			psMem.WriteU32(c.SP + 56, c.S6);
			c.S6 = c.A2;
			psMem.WriteU32(c.SP + 48, c.S4);
			// S4 is half the mask, so (value & S6) - S4 centres the jitter on zero: with S6=3 and
			// S4=1 the added offset ranges over -1..2.
			c.S4 = (uint)((int)c.S6 >> 1);
			psMem.WriteU32(c.SP + 68, c.RA);
			psMem.WriteU32(c.SP + 52, c.S5);
			psMem.WriteU32(c.SP + 44, c.S3);
			psMem.WriteU32(c.SP + 40, c.S2);
			psMem.WriteU32(c.SP + 36, c.S1);
			psMem.WriteU32(c.SP + 32, c.S0);
			// A3 goes to the caller's home slot for the fourth argument, and the count comes from
			// the fifth-argument slot at SP+88; both lie above this 0x48-byte frame.
			psMem.WriteU32(c.SP + 84, c.A3);
			c.S2 = psMem.ReadU32(c.V0 + 0);
			c.S3 = psMem.ReadU32(c.SP + 88);
			c.S5 = c.S2 + 20;
			// A count of zero or less skips the loop entirely.
			if ((int)c.S3 > 0)
			{
				do
				{
					ZalriVel.Runtime.Interrupts.Poll(c, m);
					c.V0 = (uint)(short)psMem.ReadU16(c.S2 + 12);
					c.V1 = psMem.ReadU32(c.S2 + 4);
					c.V0 = c.V0 << 5;
					// Slot address = array base + index*32, so index 3 gives base+96.
					c.S1 = c.V1 + c.V0;
					c.V0 = (uint)(short)psMem.ReadU16(c.S1 + 24);
					// Only a slot whose halfword +24 is zero is filled. A busy slot does not
					// advance the index, so every remaining pass finds the same slot and nothing
					// more is written while S3 still counts down.
					if (c.V0 == 0)
					{
						c.V0 = psMem.ReadU8(c.S5 + 1);
						c.V0 = c.V0 + 1;
						// The stored value is settings byte 1 plus one, which fits a halfword and
						// is never zero, so the slot reads as busy afterward.
						psMem.WriteU16(c.S1 + 24, (ushort)c.V0);
						// Each RA assignment holds the address just after the call, the return
						// address the callee sees.
						c.RA = 0x8002A210;
						func_800A43B8(c, m);
						c.V1 = psMem.ReadU8(c.S5 + 7);
						c.S0 = c.V0 & c.V1;
						// S0 = FP + (value & settings byte 7), the scale applied to the vector
						// below.
						c.S0 = c.FP + c.S0;
						c.RA = 0x8002A224;
						func_800A43B8(c, m);
						c.V0 = c.V0 & 0xFFF;
						c.V0 = c.V0 - 0x800;
						// Masking to 12 bits and subtracting 0x800 gives a component in
						// -2048..2047; for example 0xC00 becomes 0x400.
						psMem.WriteU32(c.SP + 16, c.V0);
						c.RA = 0x8002A234;
						func_800A43B8(c, m);
						c.V0 = c.V0 & 0xFFF;
						c.V0 = c.V0 - 0x800;
						psMem.WriteU32(c.SP + 20, c.V0);
						c.RA = 0x8002A244;
						func_800A43B8(c, m);
						c.V0 = c.V0 & 0xFFF;
						c.V0 = c.V0 - 0x800;
						c.A0 = c.SP + 16;
						c.A1 = c.A0;
						psMem.WriteU32(c.SP + 24, c.V0);
						c.RA = 0x8002A25C;
						// A0 and A1 both point at the three stack words at SP+16, so the words
						// read back below are whatever func_800A4B9C leaves there.
						func_800A4B9C(c, m);
						c.RA = 0x8002A264;
						func_800A43B8(c, m);
						c.V1 = psMem.ReadU32(c.SP + 16);
						long tempFpDouble = (long)(int)c.V1 * (long)(int)c.S0;
						c.LO = (uint)tempFpDouble;
						c.HI = (uint)(tempFpDouble >> 32);
						c.V0 = c.V0 & c.S6;
						c.V0 = c.V0 - c.S4;
						c.T0 = c.LO;
						c.V1 = (uint)((int)c.T0 >> 12);
						c.V1 = c.V1 + c.V0;
						// Each byte is (component*S0)>>12 plus the centred jitter; component 1024
						// with S0=8 gives 8192>>12 = 2. Only the low byte is kept.
						psMem.WriteU8(c.S1 + 16, (byte)c.V1);
						c.RA = 0x8002A28C;
						func_800A43B8(c, m);
						c.V1 = psMem.ReadU32(c.SP + 20);
						long tempFpDouble2 = (long)(int)c.V1 * (long)(int)c.S0;
						c.LO = (uint)tempFpDouble2;
						c.HI = (uint)(tempFpDouble2 >> 32);
						c.V0 = c.V0 & c.S6;
						c.V0 = c.V0 - c.S4;
						c.T0 = c.LO;
						c.V1 = (uint)((int)c.T0 >> 12);
						c.V1 = c.V1 + c.V0;
						psMem.WriteU8(c.S1 + 17, (byte)c.V1);
						c.RA = 0x8002A2B4;
						func_800A43B8(c, m);
						c.V1 = psMem.ReadU32(c.SP + 24);
						long tempFpDouble3 = (long)(int)c.V1 * (long)(int)c.S0;
						c.LO = (uint)tempFpDouble3;
						c.HI = (uint)(tempFpDouble3 >> 32);
						c.V0 = c.V0 & c.S6;
						c.V0 = c.V0 - c.S4;
						psMem.WriteU32(c.S1 + 28, 0);
						c.T0 = c.LO;
						c.V1 = (uint)((int)c.T0 >> 12);
						c.V1 = c.V1 + c.V0;
						psMem.WriteU8(c.S1 + 18, (byte)c.V1);
						c.V0 = psMem.ReadU16(c.S7);
						psMem.WriteU16(c.S1 + 0, (ushort)c.V0);
						c.V0 = psMem.ReadU16(c.S7 + 4);
						psMem.WriteU16(c.S1 + 2, (ushort)c.V0);
						c.V0 = psMem.ReadU16(c.S7 + 8);
						c.V1 = psMem.ReadU32(c.S1 + 0);
						// Halfwords 0, 4 and 8 of the A0 block become the slot position at +0..+4;
						// the word at +0 and halfword +4 are then copied to +8..+12, so both
						// copies start equal.
						psMem.WriteU16(c.S1 + 4, (ushort)c.V0);
						c.A0 = c.V0;
						c.V0 = 0xFFFFFFFF;
						psMem.WriteU16(c.S1 + 26, (ushort)c.V0);
						psMem.WriteU32(c.S1 + 8, c.V1);
						psMem.WriteU16(c.S1 + 12, (ushort)c.A0);
						// The fourth argument is a pointer; the word it points to goes to slot
						// +20.
						c.T0 = psMem.ReadU32(c.SP + 84);
						c.V0 = psMem.ReadU32(c.T0 + 0);
						psMem.WriteU32(c.S1 + 20, c.V0);
						c.V0 = psMem.ReadU8(c.S2 + 39);
						psMem.WriteU8(c.S1 + 23, (byte)c.V0);
						c.V0 = psMem.ReadU16(c.S2 + 12);
						c.V0 = c.V0 + 1;
						psMem.WriteU16(c.S2 + 12, (ushort)c.V0);
						c.V0 = c.V0 << 16;
						c.V1 = psMem.ReadU8(c.S5 + 0);
						c.V0 = (uint)((int)c.V0 >> 16);
						// The index is incremented and compared signed against settings byte 0; if
						// that byte is 32, index 31 advances and wraps to 0.
						c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
						if (c.V0 == 0)
						{
							psMem.WriteU16(c.S2 + 12, (ushort)0);
						}
					}
					c.S3 = c.S3 - 1;
				} while ((int)c.S3 > 0);
			}
			// Saved registers and SP are restored so the caller sees them unchanged.
			c.RA = psMem.ReadU32(c.SP + 68);
			c.FP = psMem.ReadU32(c.SP + 64);
			c.S7 = psMem.ReadU32(c.SP + 60);
			c.S6 = psMem.ReadU32(c.SP + 56);
			c.S5 = psMem.ReadU32(c.SP + 52);
			c.S4 = psMem.ReadU32(c.SP + 48);
			c.S3 = psMem.ReadU32(c.SP + 44);
			c.S2 = psMem.ReadU32(c.SP + 40);
			c.S1 = psMem.ReadU32(c.SP + 36);
			c.S0 = psMem.ReadU32(c.SP + 32);
			c.SP += 0x48;
			return;

		}
		

		/// <summary>
		/// Empty body: a call leaves every register and memory as they were.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8002A39C(CpuContext c, IMemory m)
		{
		}
		

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8002A3A4(CpuContext c, IMemory m)
		{
		}
		

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8002A3AC(CpuContext c, IMemory m)
		{
		}
		

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8002A3B4(CpuContext c, IMemory m)
		{
			var psMem = (ZalriVel.Runtime.Memory.PSMemory)m;
			c.SP -= 0x48;
			psMem.WriteU32(c.SP + 52, c.S3);
			c.S3 = c.A0;
			psMem.WriteU32(c.SP + 56, c.S4);
			c.S4 = c.A1;
			psMem.WriteU32(c.SP + 60, c.S5);
			c.S5 = c.A2;
			psMem.WriteU32(c.SP + 40, c.S0);
			c.S0 = c.A3;
			// A0 = ((n*9)*4+n)*4+160 = 148n+160: header, n four-byte pointers and n 144-byte
			// records; n=2 gives 456.
			c.A0 = (uint)c.S0 << 3;
			c.A0 = c.A0 + c.S0;
			c.A0 = (uint)c.A0 << 2;
			c.A0 = c.A0 + c.S0;
			c.A0 = (uint)c.A0 << 2;
			c.A0 = c.A0 + 0x000000A0;
			psMem.WriteU32(c.SP + 44, c.S1);
			c.S1 = psMem.ReadU32(c.SP + 88);
			c.A1 = 0;
			psMem.WriteU32(c.SP + 64, c.RA);
			psMem.WriteU32(c.SP + 48, c.S2);
			c.RA = 0x8002A408;
			// func_800A403C is called with that size and A1=0, and its V0 is used as the block
			// base S2.
			func_800A403C(c, m);
			c.A2 = c.S0 - 1;
			c.S2 = c.V0;
			c.V0 = 4194304;
			psMem.WriteU32(c.S2 + 4, c.V0);
			c.V0 = 128;
			psMem.WriteU16(c.S2 + 8, (ushort)c.V0);
			c.V0 = 2;
			psMem.WriteU16(c.S2 + 10, (ushort)c.V0);
			c.V0 = 0x80030000;
			c.V0 = c.V0 - 21520;
			psMem.WriteU32(c.S2 + 16, c.V0);
			c.V0 = c.S2 + 160;
			psMem.WriteU32(c.S2 + 36, c.V0);
			c.V1 = c.V0;
			psMem.WriteU32(c.S2 + 40, c.V0);
			c.V0 = (uint)c.S0 << 2;
			// +36 is the pointer table start and +40 the cursor to the next free entry; records
			// begin right after the n table slots.
			c.A1 = c.V1 + c.V0;
			psMem.WriteU32(c.S2 + 12, 0);
			psMem.WriteU32(c.S2 + 20, 0);
			psMem.WriteU32(c.S2 + 28, c.S0);
			psMem.WriteU32(c.S2 + 32, c.S1);
			if (c.S0 != 0)
			{
				// A2 starts at n-1 and the loop breaks after the pass where it is zero, so it runs
				// exactly n times.
				c.A3 = 1;
				c.A0 = c.A1 + 48;
				while (true)
				{
					ZalriVel.Runtime.Interrupts.Poll(c, m);
					psMem.WriteU32(c.V1 + 0, c.A1);
					psMem.WriteU32(c.A0 - 20, 0);
					// Each pass stores the record address in the table, zeroes record words +28,
					// +36, +44 and +48, and sets +32 to 1; A0 runs 48 bytes ahead of the record
					// address.
					psMem.WriteU32(c.A0 - 16, c.A3);
					psMem.WriteU32(c.A0 - 12, 0);
					psMem.WriteU32(c.A0 - 4, 0);
					psMem.WriteU32(c.A0 + 0, 0);
					c.A0 = c.A0 + 144;
					c.A1 = c.A1 + 144;
					c.V1 = c.V1 + 4;
					c.V0 = c.A2;
					if (c.V0 == 0) break;
					c.A2 = c.A2 - 1;

				}
				c.A2 = c.A2 - 1;
			}
			c.A2 = 0;
			c.T0 = 7;
			c.A3 = 36;
			c.A0 = 0xFFFFFFFF;
			c.A1 = 32;
			c.V1 = c.S2;
			c.V0 = 20;
			psMem.WriteU32(c.S2 + 56, c.V0);
			c.V0 = 4;
			psMem.WriteU32(c.S2 + 60, c.V0);
			c.V0 = 384;
			// Header settings: +140 is the spread func_8002A674 passes on, +144 and +148 bound the
			// later-generation length in func_8002A7A8, +156 is the generation limit, and +24
			// starts with no flags.
			psMem.WriteU32(c.S2 + 140, c.V0);
			c.V0 = 14;
			psMem.WriteU32(c.S2 + 144, c.V0);
			c.V0 = 28;
			psMem.WriteU32(c.S2 + 148, c.V0);
			c.V0 = 160;
			psMem.WriteU32(c.S2 + 152, c.V0);
			c.V0 = 10;
			psMem.WriteU32(c.S2 + 24, 0);
			psMem.WriteU32(c.S2 + 44, c.S3);
			psMem.WriteU32(c.S2 + 48, c.S4);
			psMem.WriteU32(c.S2 + 52, c.S5);
			psMem.WriteU32(c.S2 + 156, c.V0);
			// Two passes fill 32-byte entries at S2+68 and S2+100 with fixed bytes and halfwords,
			// A2 counting 0 and 1.
			while (true)
			{
				ZalriVel.Runtime.Interrupts.Poll(c, m);
				c.V0 = c.V1 + 68;
				psMem.WriteU8(c.V0 + 3, (byte)c.T0);
				psMem.WriteU8(c.V0 + 7, (byte)c.A3);
				psMem.WriteU16(c.V1 + 76, (ushort)c.A0);
				psMem.WriteU16(c.V1 + 84, (ushort)c.A0);
				psMem.WriteU16(c.V1 + 92, (ushort)c.A0);
				psMem.WriteU16(c.V1 + 78, (ushort)c.A0);
				psMem.WriteU16(c.V1 + 86, (ushort)c.A0);
				psMem.WriteU16(c.V1 + 94, (ushort)c.A0);
				psMem.WriteU16(c.V1 + 90, (ushort)c.A1);
				c.A2 = c.A2 + 1;
				c.V0 = (uint)((int)c.A2 < 2 ? 1 : 0);
				if (c.V0 == 0) break;
				c.V1 = c.V1 + 32;

			}
			c.V1 = c.V1 + 32;
			c.V0 = psMem.ReadU32(c.S2 + 40);
			c.A0 = psMem.ReadU32(c.GP + 1504);
			c.V0 = psMem.ReadU32(c.V0 + 0);
			// The first table entry becomes the root record at +64 and the cursor moves one slot,
			// so children start from the second record.
			psMem.WriteU32(c.S2 + 64, c.V0);
			c.V0 = psMem.ReadU32(c.S2 + 40);
			c.V1 = psMem.ReadU32(c.S2 + 64);
			c.V0 = c.V0 + 4;
			psMem.WriteU32(c.S2 + 40, c.V0);
			psMem.WriteU32(c.V1 + 4, 0);
			c.V0 = psMem.ReadU32(c.S2 + 64);
			psMem.WriteU32(c.V0 + 0, 0);
			c.V0 = psMem.ReadU32(c.S2 + 64);
			psMem.WriteU32(c.V0 + 52, 0);
			c.V0 = psMem.ReadU32(c.S2 + 64);
			// The root has zero links at +0 and +4, no parent at +52, start point (A0, A1), +28
			// set to 1 and generation 0 at +40.
			psMem.WriteU32(c.V0 + 8, c.S3);
			c.V0 = psMem.ReadU32(c.S2 + 64);
			psMem.WriteU32(c.V0 + 12, c.S4);
			c.V1 = psMem.ReadU32(c.S2 + 64);
			c.V0 = 1;
			psMem.WriteU32(c.V1 + 28, c.V0);
			c.V0 = psMem.ReadU32(c.S2 + 64);
			psMem.WriteU32(c.V0 + 40, 0);
			c.V1 = psMem.ReadU32(c.A0 + 124);
			c.A1 = c.S4;
			c.V0 = psMem.ReadU16(c.V1 + 16);
			c.V1 = psMem.ReadU16(c.V1 + 32);
			c.V0 = c.V0 << 3;
			c.V1 = c.V1 + c.V0;
			// Each of +132, +134 and +136 gets a + (b<<3) from two halfwords of the structure at
			// word +124 of the object at GP+1504; b=5 and a=2 give 42.
			psMem.WriteU16(c.S2 + 132, (ushort)c.V1);
			c.V1 = psMem.ReadU32(c.A0 + 124);
			c.A2 = c.S5;
			// GP+1120 must be set before the func_8002A7A8 call, because that callee reads the
			// block from there.
			psMem.WriteU32(c.GP + 1120, c.S2);
			c.V0 = psMem.ReadU16(c.V1 + 22);
			c.V1 = psMem.ReadU16(c.V1 + 36);
			c.V0 = c.V0 << 3;
			c.V1 = c.V1 + c.V0;
			psMem.WriteU16(c.S2 + 134, (ushort)c.V1);
			c.V1 = psMem.ReadU32(c.S2 + 64);
			c.V0 = psMem.ReadU32(c.A0 + 124);
			c.V1 = c.V1 + 16;
			c.A0 = psMem.ReadU16(c.V0 + 28);
			c.V0 = psMem.ReadU16(c.V0 + 40);
			c.A0 = (uint)c.A0 << 3;
			c.V0 = c.V0 + c.A0;
			psMem.WriteU16(c.S2 + 136, (ushort)c.V0);
			// Stack words SP+16..+32 become the callee's SP+64..+80: pointers to root +16, +20 and
			// +24 for results, then mode 0 and generation 0. With spread A3=0, mode 0 yields
			// exactly the base angle A2.
			psMem.WriteU32(c.SP + 16, c.V1);
			c.V0 = psMem.ReadU32(c.S2 + 64);
			c.A3 = 0;
			c.V0 = c.V0 + 20;
			psMem.WriteU32(c.SP + 20, c.V0);
			c.V0 = psMem.ReadU32(c.S2 + 64);
			c.A0 = c.S3;
			psMem.WriteU32(c.SP + 28, 0);
			psMem.WriteU32(c.SP + 32, 0);
			c.V0 = c.V0 + 24;
			psMem.WriteU32(c.SP + 24, c.V0);
			c.RA = 0x8002A62C;
			func_8002A7A8(c, m);
			c.A0 = psMem.ReadU32(c.S2 + 64);
			c.RA = 0x8002A638;
			// func_8002AEC4 receives the finished root record in A0.
			func_8002AEC4(c, m);
			c.V1 = 0x800F0000;
			c.V1 = c.V1 - 8068;
			c.A0 = psMem.ReadU32(c.V1 + 4);
			c.V0 = c.S2;
			psMem.WriteU32(c.V0 + 0, c.A0);
			// Pushes the block onto the list: its +0 takes the old head, then the head becomes S2.
			psMem.WriteU32(c.V1 + 4, c.V0);
			c.RA = psMem.ReadU32(c.SP + 64);
			c.S5 = psMem.ReadU32(c.SP + 60);
			c.S4 = psMem.ReadU32(c.SP + 56);
			c.S3 = psMem.ReadU32(c.SP + 52);
			c.S2 = psMem.ReadU32(c.SP + 48);
			c.S1 = psMem.ReadU32(c.SP + 44);
			c.S0 = psMem.ReadU32(c.SP + 40);
			c.SP += 0x48;
			return;

		}
		

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8002A674(CpuContext c, IMemory m)
		{
			var psMem = (ZalriVel.Runtime.Memory.PSMemory)m;
			// A3 is the block set up by func_8002A3B4; A0 is the parent record and A1 the mode
			// forwarded to func_8002A7A8.
			c.A3 = psMem.ReadU32(c.GP + 1120);
			c.SP -= 0x30;
			psMem.WriteU32(c.SP + 44, c.RA);
			psMem.WriteU32(c.SP + 40, c.S0);
			c.V0 = psMem.ReadU32(c.A3 + 24);
			c.V0 = c.V0 & 1;
			c.A2 = c.A0;
			if (c.V0 != 0)
			{
				c.V0 = 0;
			}
			else
			{
				c.V0 = psMem.ReadU32(c.A2 + 40);
				c.V1 = psMem.ReadU32(c.A3 + 156);
				c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
			}
			// A child is made only when bit 0 of +24 is clear and the parent's generation is below
			// +156 (signed). Either failure leaves V0 = 0, which is returned.
			if (c.V0 != 0)
			{
				c.V0 = psMem.ReadU32(c.A3 + 40);
				c.V1 = psMem.ReadU32(c.A3 + 64);
				c.S0 = psMem.ReadU32(c.V0 + 0);
				c.V0 = psMem.ReadU32(c.V1 + 4);
				psMem.WriteU32(c.S0 + 4, c.V0);
				c.V0 = psMem.ReadU32(c.A3 + 64);
				psMem.WriteU32(c.S0 + 52, c.A2);
				psMem.WriteU32(c.S0 + 0, c.V0);
				c.V0 = psMem.ReadU32(c.A3 + 64);
				// The next free record S0 is linked next to the root: its +0 points at the root,
				// its +4 takes the root's old +4, the root's +4 becomes S0, and +52 holds the
				// parent.
				psMem.WriteU32(c.V0 + 4, c.S0);
				c.A0 = psMem.ReadU32(c.A3 + 40);
				c.V0 = psMem.ReadU32(c.A3 + 28);
				c.V1 = psMem.ReadU32(c.A3 + 36);
				c.A0 = c.A0 + 4;
				c.V0 = (uint)c.V0 << 2;
				c.V1 = c.V1 + c.V0;
				psMem.WriteU32(c.A3 + 40, c.A0);
				c.A0 = (uint)(c.A0 < c.V1 ? 1 : 0);
				// The cursor advances one slot; once it reaches table start + n*4 (unsigned), bit
				// 0 of +24 is set and later calls return 0. With n=3 the root uses one record and
				// the second child sets the flag.
				if (c.A0 == 0)
				{
					c.V0 = psMem.ReadU32(c.A3 + 24);
					c.V0 = c.V0 | 1;
					psMem.WriteU32(c.A3 + 24, c.V0);
				}
				c.V0 = psMem.ReadU32(c.A2 + 16);
				psMem.WriteU32(c.S0 + 8, c.V0);
				c.V1 = psMem.ReadU32(c.A2 + 20);
				c.V0 = 1;
				psMem.WriteU32(c.S0 + 28, c.V0);
				psMem.WriteU32(c.S0 + 12, c.V1);
				c.V0 = psMem.ReadU32(c.A2 + 40);
				c.V0 = c.V0 + 1;
				// The child starts at the parent's end point (+16, +20), and its generation is one
				// more than the parent's.
				psMem.WriteU32(c.S0 + 40, c.V0);
				c.V0 = c.S0 + 16;
				psMem.WriteU32(c.SP + 16, c.V0);
				c.V0 = c.S0 + 20;
				psMem.WriteU32(c.SP + 20, c.V0);
				c.V0 = c.S0 + 24;
				psMem.WriteU32(c.SP + 24, c.V0);
				psMem.WriteU32(c.SP + 28, c.A1);
				c.V0 = psMem.ReadU32(c.S0 + 40);
				psMem.WriteU32(c.SP + 32, c.V0);
				c.A0 = psMem.ReadU32(c.S0 + 8);
				c.A1 = psMem.ReadU32(c.S0 + 12);
				c.A2 = psMem.ReadU32(c.A3 + 52);
				c.A3 = psMem.ReadU32(c.A3 + 140);
				c.RA = 0x8002A78C;
				// Arguments are the start point, the block's base angle +52, the spread +140,
				// result pointers to child +16/+20/+24, the caller's mode and the new generation.
				func_8002A7A8(c, m);
				c.A0 = c.S0;
				c.RA = 0x8002A794;
				func_8002AEC4(c, m);
				// The new record is returned in V0.
				c.V0 = c.S0;
			}
			c.RA = psMem.ReadU32(c.SP + 44);
			c.S0 = psMem.ReadU32(c.SP + 40);
			c.SP += 0x30;
			return;

		}
		

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8002A7A8(CpuContext c, IMemory m)
		{
			var psMem = (ZalriVel.Runtime.Memory.PSMemory)m;
			c.SP -= 0x30;
			// V1 is the mode at SP+76, the caller's SP+28 seen through this 0x30-byte frame; SP+80
			// holds the generation and SP+64..+72 the output pointers.
			c.V1 = psMem.ReadU32(c.SP + 76);
			psMem.WriteU32(c.SP + 32, c.S4);
			c.S4 = c.A0;
			psMem.WriteU32(c.SP + 36, c.S5);
			c.S5 = c.A1;
			psMem.WriteU32(c.SP + 24, c.S2);
			c.S2 = c.A2;
			psMem.WriteU32(c.SP + 16, c.S0);
			c.S0 = c.A3;
			psMem.WriteU32(c.SP + 20, c.S1);
			c.S1 = 0;
			psMem.WriteU32(c.SP + 28, c.S3);
			// S3 is the block at GP+1120, read below for the length bounds.
			c.S3 = psMem.ReadU32(c.GP + 1120);
			c.V0 = 1;
			psMem.WriteU32(c.SP + 40, c.RA);
			// Mode 1: angle = base + spread + value % (spread+1); spread 16 with value 37 gives
			// 37%17 = 3, so base+19.
			if (c.V1 == c.V0)
			{
				c.RA = 0x8002A82C;
				func_800A43B8(c, m);
				c.V1 = c.S0 + 1;
				if (c.V1 != 0)
				{
					// This guard keeps int.MinValue / -1, which throws in C#, from running. When
					// the divisor is zero, HI keeps its earlier value.
					if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF)
					{
						c.LO = 0x80000000;
						c.HI = 0;
					}
					else
					{
						c.LO = (uint)((int)c.V0 / (int)c.V1);
						c.HI = (uint)((int)c.V0 % (int)c.V1);
					}
				}
				c.V1 = c.HI;
				c.V1 = c.S2 + c.V1;
				c.S1 = c.V1 + c.S0;
			}
			else
			{
				c.V0 = 2;
				// Mode 0: angle = base - spread + value % (2*spread+1), covering
				// base-spread..base+spread for non-negative values. C#'s % keeps the dividend's
				// sign.
				if (c.V1 == 0)
				{
					c.RA = 0x8002A80C;
					func_800A43B8(c, m);
					c.V1 = c.S0 << 1;
					c.V1 = c.V1 + 1;
					if (c.V1 != 0)
					{
						if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF)
						{
							c.LO = 0x80000000;
							c.HI = 0;
						}
						else
						{
							c.LO = (uint)((int)c.V0 / (int)c.V1);
							c.HI = (uint)((int)c.V0 % (int)c.V1);
						}
					}
					c.V1 = c.HI;
					c.V1 = c.S2 + c.V1;
					c.S1 = c.V1 - c.S0;
				}
				else if (c.V1 == c.V0)
				{
					c.RA = 0x8002A850;
					func_800A43B8(c, m);
					if (c.S0 != 0)
					{
						if (c.V0 == 0x80000000 && c.S0 == 0xFFFFFFFF)
						{
							c.LO = 0x80000000;
							c.HI = 0;
						}
						else
						{
							c.LO = (uint)((int)c.V0 / (int)c.S0);
							c.HI = (uint)((int)c.V0 % (int)c.S0);
						}
					}
					c.V1 = c.HI;
					c.V1 = c.S2 - c.V1;
					c.S1 = c.V1 - c.S0;
				}
			}
			c.V0 = psMem.ReadU32(c.SP + 80);
			c.V0 = (uint)((int)c.V0 < 3 ? 1 : 0);
			c.A1 = 64;
			// Generations 0..2 use length 64. From generation 3 on, the length is +144 plus value
			// % (+148 - +144), which is 14..27 with the setup values.
			if (c.V0 == 0)
			{
				c.RA = 0x8002A880;
				func_800A43B8(c, m);
				c.V1 = psMem.ReadU32(c.S3 + 148);
				c.A0 = psMem.ReadU32(c.S3 + 144);
				c.V1 = c.V1 - c.A0;
				if (c.V1 != 0)
				{
					if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF)
					{
						c.LO = 0x80000000;
						c.HI = 0;
					}
					else
					{
						c.LO = (uint)((int)c.V0 / (int)c.V1);
						c.HI = (uint)((int)c.V0 % (int)c.V1);
					}
				}
				c.V1 = c.HI;
				c.A1 = c.A0 + c.V1;
			}
			c.V0 = 0x800E0000;
			c.V0 = c.V0 + 4576;
			c.A0 = c.S1 & 0xFFF;
			c.A0 = (uint)c.A0 << 2;
			c.A0 = c.A0 + c.V0;
			// The low 12 bits of the angle index 4096 four-byte entries at 0x800E0000+4576, read
			// as two signed halfwords; angle 4097 wraps to entry 1.
			c.V0 = (uint)(short)psMem.ReadU16(c.A0 + 0);
			long tempFpDouble = (long)(int)c.A1 * (long)(int)c.V0;
			c.LO = (uint)tempFpDouble;
			c.HI = (uint)(tempFpDouble >> 32);
			c.V1 = psMem.ReadU32(c.SP + 64);
			c.T0 = c.LO;
			c.V0 = (uint)((int)c.T0 >> 12);
			c.V0 = c.S4 + c.V0;
			// End x = start x + (length * first factor)>>12, so a factor of 4096 with length 64
			// adds 64; it is written through the pointer at SP+64.
			psMem.WriteU32(c.V1 + 0, c.V0);
			c.V0 = (uint)(short)psMem.ReadU16(c.A0 + 2);
			long tempFpDouble2 = (long)(int)c.A1 * (long)(int)c.V0;
			c.LO = (uint)tempFpDouble2;
			c.HI = (uint)(tempFpDouble2 >> 32);
			c.V1 = psMem.ReadU32(c.SP + 68);
			c.T0 = c.LO;
			c.V0 = (uint)((int)c.T0 >> 12);
			c.V0 = c.S5 + c.V0;
			// The second factor gives end y the same way, through SP+68.
			psMem.WriteU32(c.V1 + 0, c.V0);
			c.V0 = psMem.ReadU32(c.SP + 72);
			// The final angle is written through SP+72.
			psMem.WriteU32(c.V0 + 0, c.S1);
			c.RA = psMem.ReadU32(c.SP + 40);
			c.S5 = psMem.ReadU32(c.SP + 36);
			c.S4 = psMem.ReadU32(c.SP + 32);
			c.S3 = psMem.ReadU32(c.SP + 28);
			c.S2 = psMem.ReadU32(c.SP + 24);
			c.S1 = psMem.ReadU32(c.SP + 20);
			c.S0 = psMem.ReadU32(c.SP + 16);
			c.SP += 0x30;
			return;

		}
		
	}
}
