/*
 * Runs a one-shot setup sequence on the emulated CPU state. It builds a 0x48-byte stack frame,
 * saves RA, FP and S0–S7, calls a fixed chain of game routines with constant arguments, fills
 * several tables, then restores the saved registers. Six handles from func_800A6758 are stored in
 * a word table at 0x80018F70. A record stream at 0x8001812C is then walked, and three 0x18-byte
 * and eight 0x2C-byte descriptor records become objects whose pointers are written into the
 * structure addressed by the word at 0x800EDC1C. That word is read again after every call rather
 * than kept in a register.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
namespace Recompiled;
public static partial class MediEvil_tl
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80011750_tl(CpuContext c, IMemory m)
	{
		// The cast throws InvalidCastException unless m is a PSMemory.
		PSMemory ram = (PSMemory) m;
		// Frame layout: saved registers sit at SP+0x20..0x44, and SP+0x10..0x1C carries the fifth
		// and later arguments of calls made from here.
		c.SP -= 0x48;
		c.A0 = 0x19;
		c.A1 = 0xA;
		c.A2 = 0x800;
		c.A3 = c.A2;
		ram.WriteU32(c.SP + 0x44, c.RA);
		ram.WriteU32(c.SP + 0x40, c.FP);
		ram.WriteU32(c.SP + 0x3C, c.S7);
		ram.WriteU32(c.SP + 0x38, c.S6);
		ram.WriteU32(c.SP + 0x34, c.S5);
		ram.WriteU32(c.SP + 0x30, c.S4);
		ram.WriteU32(c.SP + 0x2C, c.S3);
		ram.WriteU32(c.SP + 0x28, c.S2);
		ram.WriteU32(c.SP + 0x24, c.S1);
		ram.WriteU32(c.SP + 0x20, c.S0);
		// Before every call, RA is loaded with the guest address that follows that call site.
		c.RA = 0x80011790;
		MediEvil_game.func_8005A9E0(c, m);
		// S6 is zero here. It is passed as an argument at the next two uses, then counts the first
		// loop's passes.
		c.S6 = 0x0;
		c.RA = 0x80011798;
		MediEvil_game.func_8009BF28(c, m);
		c.S4 = 0x800D0000;
		c.RA = 0x800117A0;
		MediEvil_game.func_8005A5DC(c, m);
		c.A0 = 0x0;
		c.V0 = 0x800F0000;
		// Clears the word at 0x800EEE2C.
		ram.WriteU32(c.V0 - 0x11D4, 0x0);
		c.RA = 0x800117B0;
		MediEvil_game.func_80065C14(c, m);
		// The high half of S1 supplies the [SP+0x14] argument in the loop below. Adding 0x400000
		// per pass yields 1, 0x41 and 0x81.
		c.S1 = 0x10000;
		c.RA = 0x800117B8;
		func_80012284(c, m);
		c.A0 = 0x0;
		c.RA = 0x800117C0;
		MediEvil_game.func_80066950(c, m);
		c.RA = 0x800117C8;
		MediEvil_game.func_80022AE8(c, m);
		c.A0 = 0x0;
		c.RA = 0x800117D0;
		MediEvil_game.func_8009B5B4(c, m);
		c.A0 = 0x86;
		c.RA = 0x800117D8;
		MediEvil_game.func_800A804C(c, m);
		c.A0 = 0x86;
		c.RA = 0x800117E0;
		MediEvil_game.func_800A83E0(c, m);
		c.A0 = 0x86;
		c.RA = 0x800117E8;
		MediEvil_game.func_800A8564(c, m);
		c.A0 = 0x86;
		c.RA = 0x800117F0;
		MediEvil_game.func_8009B67C(c, m);
		c.A0 = 0x87;
		c.RA = 0x800117F8;
		MediEvil_game.func_800A804C(c, m);
		c.A0 = 0x87;
		c.RA = 0x80011800;
		MediEvil_game.func_800A83E0(c, m);
		c.A0 = 0xA;
		c.RA = 0x80011808;
		MediEvil_game.func_8005AD88(c, m);
		c.RA = 0x80011810;
		MediEvil_game.func_8005E234(c, m);
		c.A0 = 0x0;
		c.RA = 0x80011818;
		MediEvil_game.func_8002CF08(c, m);
		c.RA = 0x80011820;
		MediEvil_game.func_800241F4(c, m);
		c.RA = 0x80011828;
		MediEvil_game.func_8007A358(c, m);
		c.RA = 0x80011830;
		MediEvil_game.func_80051030(c, m);
		c.A0 = 0x8000;
		c.A1 = 0x2800;
		c.RA = 0x8001183C;
		MediEvil_game.func_800A47C0(c, m);
		// Reads the index word at 0x1F800004 and fetches entry index*4 from the table at
		// 0x800EDDF4. For example, index 3 reads 0x800EDE00. The entry is stored at 0x1F800010.
		c.V1 = 0x800F0000;
		c.V0 = 0x1F800000;
		c.V0 = ram.ReadU32(c.V0 + 0x4);
		c.V1 -= 0x220C;
		c.V0 <<= 2;
		c.V0 += c.V1;
		c.V1 = ram.ReadU32(c.V0);
		c.V0 = 0x1F800000;
		ram.WriteU32(c.V0 + 0x10, c.V1);
		c.RA = 0x80011864;
		MediEvil_game.func_8006D4CC(c, m);
		c.A0 = c.S6;
		c.RA = 0x8001186C;
		MediEvil_game.func_800712A8(c, m);
		// A0 and A1 both point to 0x8001893C. The returned value is saved at 0x80018FA0 and reused
		// as A2 by all six func_800A6758 calls.
		c.A0 = 0x80020000;
		c.A0 -= 0x76C4;
		c.A1 = c.A0;
		c.A2 = 0x2;
		c.A3 = c.S6;
		c.RA = 0x80011884;
		MediEvil_game.func_8009EFC4(c, m);
		c.V1 = 0x80020000;
		c.S2 = c.V1;
		c.V1 = 0x80020000;
		c.S0 = c.V1 - 0x7090;
		ram.WriteU32(c.S2 - 0x7060, c.V0);
		// Runs three passes, as S6 goes from 0 to 3. Each call gets A1=0x800CE4F0, A3=0x26 and
		// stack arguments 2, 1/0x41/0x81, 0xB2 and 0x3E. Results go to 0x80018F70, +4 and +8.
		while (true)
		{
			Interrupts.Poll(c, m);
			c.A0 = 0x0;
			c.A1 = c.S4 - 0x1B10;
			c.A3 = 0x26;
			c.S6 += 0x1;
			c.S7 = 0x2;
			c.V0 = (uint) ((int) c.S1 >> 16);
			c.A2 = ram.ReadU32(c.S2 - 0x7060);
			c.S3 = 0xB2;
			ram.WriteU32(c.SP + 0x14, c.V0);
			c.V0 = 0x3E;
			ram.WriteU32(c.SP + 0x10, c.S7);
			ram.WriteU32(c.SP + 0x18, c.S3);
			ram.WriteU32(c.SP + 0x1C, c.V0);
			c.RA = 0x800118D0;
			MediEvil_game.func_800A6758(c, m);
			ram.WriteU32(c.S0, c.V0);
			c.V0 = 0x400000;
			c.S1 += c.V0;
			c.V0 = (uint) (((int) c.S6 < 3) ? 1 : 0);
			if (c.V0 == 0)
			{
				break;
			}
			c.S0 += 0x4;
		}
		c.S0 += 0x4;
		// Three more calls fill slots +0xC, +0x10 and +0x14 of the same table. S7 still holds 2,
		// and S3 holds 0xB2 for the first of these calls.
		c.A0 = 0x0;
		c.S0 = 0x800D0000;
		c.S0 -= 0x1B10;
		c.A1 = c.S0;
		c.A3 = 0x13;
		c.S2 = 0x80020000;
		// S6 is reset to 0 to count the six passes of the record walk.
		c.S6 = c.A0;
		c.A2 = ram.ReadU32(c.S2 - 0x7060);
		c.V0 = 0xC1;
		ram.WriteU32(c.SP + 0x14, c.V0);
		c.V0 = 0xD;
		ram.WriteU32(c.SP + 0x10, c.S7);
		ram.WriteU32(c.SP + 0x18, c.S3);
		ram.WriteU32(c.SP + 0x1C, c.V0);
		c.RA = 0x80011924;
		MediEvil_game.func_800A6758(c, m);
		c.A0 = 0x0;
		c.A1 = c.S0;
		c.A3 = 0xA;
		c.S1 = 0x80020000;
		c.S1 -= 0x7090;
		c.S5 = 0x1;
		c.S4 = 0x62;
		c.A2 = ram.ReadU32(c.S2 - 0x7060);
		c.S3 = 0x14;
		ram.WriteU32(c.S1 + 0xC, c.V0);
		ram.WriteU32(c.SP + 0x10, c.S7);
		ram.WriteU32(c.SP + 0x14, c.S5);
		ram.WriteU32(c.SP + 0x18, c.S4);
		ram.WriteU32(c.SP + 0x1C, c.S3);
		c.RA = 0x80011960;
		MediEvil_game.func_800A6758(c, m);
		c.A0 = 0x0;
		c.A1 = c.S0;
		c.A2 = ram.ReadU32(c.S2 - 0x7060);
		c.A3 = 0xA;
		ram.WriteU32(c.S1 + 0x10, c.V0);
		c.V0 = 0x41;
		ram.WriteU32(c.SP + 0x10, c.S7);
		ram.WriteU32(c.SP + 0x14, c.V0);
		ram.WriteU32(c.SP + 0x18, c.S4);
		ram.WriteU32(c.SP + 0x1C, c.S3);
		c.RA = 0x8001198C;
		MediEvil_game.func_800A6758(c, m);
		// A1 is the cursor into the record stream, T1 (-1) marks its end, and T0 (0x10) is the one
		// record type that is indexed. A0 is a per-type length table at 0x800188D0.
		c.V1 = 0x80020000;
		c.V1 -= 0x7ED4;
		c.A1 = c.V1;
		c.T1 = 0xFFFFFFFF;
		c.T0 = 0x10;
		c.V1 = 0x800F0000;
		c.A0 = 0x80020000;
		c.V1 = ram.ReadU32(c.V1 - 0x23E4);
		c.A0 -= 0x7730;
		ram.WriteU32(c.S1 + 0x14, c.V0);
		c.V0 = 0x80020000;
		c.A3 = c.V1;
		c.V1 = 0x800F0000;
		c.V1 = ram.ReadU32(c.V1 - 0x226C);
		c.V0 -= 0x76BC;
		// Six pointers, 16 bytes apart from 0x80018944 to 0x80018994, go into the object at
		// [0x800EDD94]. The ones for 0x80018974 and 0x80018984 are stored swapped, at +0x150 and
		// +0x14C.
		ram.WriteU32(c.V1 + 0x140, c.V0);
		c.V0 = 0x80020000;
		c.V0 -= 0x76AC;
		ram.WriteU32(c.V1 + 0x144, c.V0);
		c.V0 = 0x80020000;
		c.V0 -= 0x769C;
		ram.WriteU32(c.V1 + 0x148, c.V0);
		c.V0 = 0x80020000;
		c.V0 -= 0x768C;
		ram.WriteU32(c.V1 + 0x150, c.V0);
		c.V0 = 0x80020000;
		c.V0 -= 0x767C;
		ram.WriteU32(c.V1 + 0x14C, c.V0);
		c.V0 = 0x80020000;
		c.V0 -= 0x766C;
		ram.WriteU32(c.V1 + 0x154, c.V0);
		c.V0 = 0x800F0000;
		c.V0 -= 0x1240;
		// Sets the halfword at 0x800EEDE4 to 0x1600 and the next halfword to 0.
		c.V1 = 0x1600;
		ram.WriteU16(c.V0 + 0x24, (ushort) c.V1);
		ram.WriteU16(c.V0 + 0x26, 0x0);
		c.V0 = 0x15E;
		// In the base structure, word 0 is set to 1, +0xF8 to 0x15E (350), and +0x178 to the
		// stream start.
		ram.WriteU32(c.A3, c.S5);
		ram.WriteU32(c.A3 + 0xF8, c.V0);
		ram.WriteU32(c.A3 + 0x178, c.A1);
		// The walk runs only while the word at the cursor is not -1. The cursor is left on that
		// terminator, so the later passes read -1 and skip the walk.
		while (true)
		{
			Interrupts.Poll(c, m);
			c.V0 = ram.ReadU32(c.A1);
			if (c.V0 != c.T1)
			{
				c.A2 = 0xFFFFFFFF;
				while (true)
				{
					Interrupts.Poll(c, m);
					c.V0 = ram.ReadU32(c.A1);
					if (c.V0 != c.T0)
					{
						c.V0 <<= 2;
					}
					else
					{
						// For a type-0x10 record, word 1 is an index. The address of the record's
						// payload (cursor+8) is stored at [base+0x18C]+index*4. For example, index
						// 5 writes to offset 20.
						c.V0 <<= 2;
						c.V0 = ram.ReadU32(c.A1 + 0x4);
						c.V1 = ram.ReadU32(c.A3 + 0x18C);
						c.V0 <<= 2;
						c.V0 += c.V1;
						c.V1 = c.A1 + 0x8;
						ram.WriteU32(c.V0, c.V1);
						c.V0 = ram.ReadU32(c.A1);
						c.V0 <<= 2;
					}
					// The record's type, times 4, selects a word count from the length table. The
					// cursor advances by that count times 4 bytes.
					c.V0 += c.A0;
					c.V0 = ram.ReadU32(c.V0);
					c.V0 <<= 2;
					c.A1 += c.V0;
					c.V0 = ram.ReadU32(c.A1);
					if (c.V0 == c.A2)
					{
						break;
					}
				}
			}
			c.S6 += 0x1;
			c.V0 = (uint) (((int) c.S6 < 6) ? 1 : 0);
			if (c.V0 == 0)
			{
				break;
			}
		}
		c.S6 = 0x0;
		c.RA = 0x80011AB0;
		func_8001233C(c, m);
		c.S3 = 0x800F0000;
		c.V0 = 0x80020000;
		c.V0 -= 0x756C;
		// Each pass handles one 0x18-byte record, starting at 0x80018A8C. S1, S7 and FP+S4 address
		// its halfwords at +0, +4 and +2. S5 points 8 bytes into the record. S2 is the offset of a
		// 0x20-byte slot in the base structure, starting at 0x29C.
		c.FP = c.V0 - 0x8;
		c.S7 = c.FP + 0x4;
		c.S1 = c.FP;
		c.S2 = 0x29C;
		c.S5 = c.V0;
		c.S4 = c.S6;
		while (true)
		{
			Interrupts.Poll(c, m);
			c.A1 = ram.ReadU32(c.S3 - 0x23E4);
			c.A0 = c.S5;
			c.A1 += c.S2;
			c.RA = 0x80011AE4;
			MediEvil_game.func_800A7A3C(c, m);
			c.A0 = c.S6 << 5;
			c.S5 += 0x18;
			c.V0 = ram.ReadU32(c.S3 - 0x23E4);
			// The three signed halfwords of the record are widened to words at slot offsets +0x14,
			// +0x18 and +0x1C, which are base+0x2B0+i*32 onward.
			c.V1 = (uint) (short) ram.ReadU16(c.S1);
			c.A0 += c.V0;
			c.V0 = c.FP + c.S4;
			ram.WriteU32(c.A0 + 0x2B0, c.V1);
			c.V0 = (uint) (short) ram.ReadU16(c.V0 + 0x2);
			c.S0 = c.S6 << 2;
			ram.WriteU32(c.A0 + 0x2B4, c.V0);
			c.V0 = (uint) (short) ram.ReadU16(c.S7);
			c.S6 += 0x1;
			ram.WriteU32(c.A0 + 0x2B8, c.V0);
			c.A0 = ram.ReadU32(c.S1 + 0x10);
			c.S4 += 0x18;
			c.RA = 0x80011B24;
			// The record's word at +0x10 goes through func_800A8648 and then func_800A27DC. The
			// result is stored at base+0x2FC+i*4, and the func_800A26E8 result is stored at
			// base+0x308+i*4.
			MediEvil_game.func_800A8648(c, m);
			c.A0 = c.V0;
			c.A1 = 0x0;
			c.A3 = ram.ReadU32(c.S3 - 0x23E4);
			c.A2 = 0x80;
			c.A3 += c.S2;
			c.RA = 0x80011B3C;
			MediEvil_game.func_800A27DC(c, m);
			c.A0 = c.V0;
			c.A2 = 0x0;
			c.V1 = 0x800F0000;
			c.V0 = ram.ReadU32(c.S3 - 0x23E4);
			c.A1 = ram.ReadU32(c.V1 - 0x244C);
			c.V0 += c.S0;
			ram.WriteU32(c.V0 + 0x2FC, c.A0);
			c.RA = 0x80011B5C;
			MediEvil_game.func_800A26E8(c, m);
			c.V1 = ram.ReadU32(c.S3 - 0x23E4);
			c.S7 += 0x18;
			c.V1 += c.S0;
			c.A0 = ram.ReadU32(c.V1 + 0x2FC);
			c.S2 += 0x20;
			ram.WriteU32(c.V1 + 0x308, c.V0);
			c.A1 = (uint) (short) ram.ReadU16(c.S1 + 0x14);
			c.S1 += 0x18;
			c.RA = 0x80011B80;
			MediEvil_game.func_800A3980(c, m);
			c.V0 = (uint) (((int) c.S6 < 3) ? 1 : 0);
			if (c.V0 == 0)
			{
				break;
			}
			c.S0 = 0x800F0000;
		}
		c.S0 = 0x800F0000;
		// For the objects at base+0x2FC and base+0x300, follows +0x20 and then +4, and sets bit
		// 0x20 in the halfword at +0xA.
		c.A0 = ram.ReadU32(c.S0 - 0x23E4);
		c.V0 = ram.ReadU32(c.A0 + 0x2FC);
		c.V0 = ram.ReadU32(c.V0 + 0x20);
		c.V1 = ram.ReadU32(c.V0 + 0x4);
		c.V0 = ram.ReadU16(c.V1 + 0xA);
		c.V0 |= 0x20;
		ram.WriteU16(c.V1 + 0xA, (ushort) c.V0);
		c.V0 = ram.ReadU32(c.A0 + 0x300);
		c.V0 = ram.ReadU32(c.V0 + 0x20);
		c.V1 = ram.ReadU32(c.V0 + 0x4);
		c.V0 = ram.ReadU16(c.V1 + 0xA);
		c.A1 = 0x400;
		c.V0 |= 0x20;
		ram.WriteU16(c.V1 + 0xA, (ushort) c.V0);
		c.A0 = ram.ReadU32(c.A0 + 0x300);
		c.S6 = 0x0;
		c.RA = 0x80011BF0;
		MediEvil_game.func_800A2BEC(c, m);
		c.V0 = ram.ReadU32(c.S0 - 0x23E4);
		c.S5 = c.S0;
		c.A0 = ram.ReadU32(c.V0 + 0x304);
		c.A1 = 0x400;
		c.RA = 0x80011C04;
		MediEvil_game.func_800A2BEC(c, m);
		c.V0 = ram.ReadU32(c.S5 - 0x23E4);
		c.S2 = c.S6;
		c.A0 = ram.ReadU32(c.V0 + 0x304);
		c.A1 = c.S6;
		c.RA = 0x80011C18;
		MediEvil_game.func_800A39D4(c, m);
		c.V0 = 0x80020000;
		c.S4 = c.V0 - 0x750C;
		c.S3 = c.S4 + 0x4;
		c.S1 = c.S4;
		// Eight passes over 0x2C-byte records at 0x80018AF4. Record words +0x10..+0x20 become the
		// arguments of the routine at guest address 0x80010080, reached through the dispatcher.
		// Its result is stored at base+0x1C0+i*4.
		while (true)
		{
			Interrupts.Poll(c, m);
			c.V0 = ram.ReadU32(c.S1 + 0x18);
			ram.WriteU32(c.SP + 0x10, c.V0);
			c.V0 = ram.ReadU32(c.S1 + 0x1C);
			ram.WriteU32(c.SP + 0x14, c.V0);
			c.V0 = ram.ReadU32(c.S1 + 0x20);
			c.A0 = 0x0;
			ram.WriteU32(c.SP + 0x18, c.V0);
			c.A2 = ram.ReadU32(c.S1 + 0x10);
			c.A3 = ram.ReadU32(c.S1 + 0x14);
			c.A1 = c.A0;
			c.RA = 0x80011C5C;
			Dispatcher.Call(c, m, 0x80010080);
			c.A1 = ram.ReadU32(c.S5 - 0x23E4);
			c.S0 = c.S6 << 2;
			c.A1 += c.S0;
			ram.WriteU32(c.A1 + 0x1C0, c.V0);
			c.V1 = ram.ReadU32(c.S1 + 0x24);
			c.A0 = c.S4 + 0x8;
			// The new object's first word is set from the record's word at +0x24. Its
			// +0x1C/+0x20/+0x24 take the record's signed halfwords, and its +0xA8 takes the
			// record's word at +0x28.
			ram.WriteU32(c.V0, c.V1);
			c.A1 = ram.ReadU32(c.A1 + 0x1C0);
			c.A0 = c.S2 + c.A0;
			c.A1 += 0x8;
			c.RA = 0x80011C88;
			MediEvil_game.func_800A7A3C(c, m);
			c.V1 = ram.ReadU32(c.S5 - 0x23E4);
			c.V0 = (uint) (short) ram.ReadU16(c.S1);
			c.V1 += c.S0;
			c.A0 = ram.ReadU32(c.V1 + 0x1C0);
			c.S6 += 0x1;
			ram.WriteU32(c.A0 + 0x1C, c.V0);
			c.V0 = c.S4 + c.S2;
			c.A0 = ram.ReadU32(c.V1 + 0x1C0);
			c.V0 = (uint) (short) ram.ReadU16(c.V0 + 0x2);
			c.S2 += 0x2C;
			ram.WriteU32(c.A0 + 0x20, c.V0);
			c.A0 = ram.ReadU32(c.V1 + 0x1C0);
			c.V0 = (uint) (short) ram.ReadU16(c.S3);
			c.S3 += 0x2C;
			ram.WriteU32(c.A0 + 0x24, c.V0);
			c.V1 = ram.ReadU32(c.V1 + 0x1C0);
			c.V0 = ram.ReadU32(c.S1 + 0x28);
			ram.WriteU32(c.V1 + 0xA8, c.V0);
			c.V0 = (uint) (((int) c.S6 < 8) ? 1 : 0);
			if (c.V0 == 0)
			{
				break;
			}
			c.S1 += 0x2C;
		}
		c.S1 += 0x2C;
		c.S0 = 0x800F0000;
		c.A0 = ram.ReadU32(c.S0 - 0x23E4);
		c.V1 = ram.ReadU32(c.A0 + 0x1C0);
		c.V0 = ram.ReadU32(c.V1 + 0xA8);
		// Only the first object gets +0xAC set to +0xA8 shifted right arithmetically by 5 (for
		// example 0x1000 becomes 0x80), and bit 0x4 set in its first word.
		c.V0 = (uint) ((int) c.V0 >> 5);
		ram.WriteU32(c.V1 + 0xAC, c.V0);
		c.V1 = ram.ReadU32(c.A0 + 0x1C0);
		c.A0 = 0x80020000;
		c.V0 = ram.ReadU32(c.V1);
		c.A0 -= 0x7144;
		c.V0 |= 0x4;
		ram.WriteU32(c.V1, c.V0);
		c.RA = 0x80011D20;
		MediEvil_game.func_8004E820(c, m);
		c.RA = 0x80011D28;
		MediEvil_game.func_8009BF28(c, m);
		c.A0 = 0x77;
		c.A1 = 0x0;
		c.A2 = c.A1;
		c.A3 = c.A1;
		c.V1 = ram.ReadU32(c.S0 - 0x23E4);
		// Sets base+0x350, +0x354 and +0x358 to -1. Only +0x350 is then replaced here, by the
		// result of func_80066E28(0x77, 0, 0, 0, 0).
		c.V0 = 0xFFFFFFFF;
		ram.WriteU32(c.V1 + 0x350, c.V0);
		ram.WriteU32(c.V1 + 0x354, c.V0);
		ram.WriteU32(c.V1 + 0x358, c.V0);
		ram.WriteU32(c.SP + 0x10, 0x0);
		c.RA = 0x80011D54;
		MediEvil_game.func_80066E28(c, m);
		c.V1 = ram.ReadU32(c.S0 - 0x23E4);
		ram.WriteU32(c.V1 + 0x350, c.V0);
		c.RA = 0x80011D60;
		func_80017428(c, m);
		c.V0 = 0x800F0000;
		c.A0 = c.V0 - 0x11E4;
		// If bit 0x1000 of the word at 0x800EEE24 is set, it is cleared before func_80012840 runs.
		// Otherwise the function goes straight to the epilogue.
		c.V1 = ram.ReadU32(c.A0 + 0x8);
		c.V0 = c.V1 & 0x1000;
		if (c.V0 == 0)
		{
			c.V0 = 0xFFFFEFFF;
		}
		else
		{
			c.V0 = 0xFFFFEFFF;
			c.V0 = c.V1 & c.V0;
			ram.WriteU32(c.A0 + 0x8, c.V0);
			c.RA = 0x80011D88;
			func_80012840(c, m);
		}
		// Restores the registers saved at entry and releases the 0x48-byte frame.
		c.RA = ram.ReadU32(c.SP + 0x44);
		c.FP = ram.ReadU32(c.SP + 0x40);
		c.S7 = ram.ReadU32(c.SP + 0x3C);
		c.S6 = ram.ReadU32(c.SP + 0x38);
		c.S5 = ram.ReadU32(c.SP + 0x34);
		c.S4 = ram.ReadU32(c.SP + 0x30);
		c.S3 = ram.ReadU32(c.SP + 0x2C);
		c.S2 = ram.ReadU32(c.SP + 0x28);
		c.S1 = ram.ReadU32(c.SP + 0x24);
		c.S0 = ram.ReadU32(c.SP + 0x20);
		c.SP += 0x48;
		return;
	}

}
