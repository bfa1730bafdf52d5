/*
 * Handlers that work on a shared record reached through the word at 0x1F800000 + 164, keyed mostly
 * on its signed 16-bit counter at +98 and its signed byte at +92. Some entries set the counter to
 * fixed values (11, 45, 135, 90) and start follow-up calls. Others read the counter on each run,
 * return 0 in V0, and derive effects from it: a position offset, periodic triggers and a
 * three-byte level. Several entries only finish a 40-byte stack frame they did not push, restoring
 * S0–S2 and RA from SP+24..36, so SP must point at that frame when they run. Data moves between
 * methods only through the emulated registers in CpuContext and through memory.
 */
namespace Recompiled;

using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

public static partial class MediEvil_cc {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011F28_cc(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.V1 = 0x80020000u;
		c.V0 = (uint)(short)memory.ReadU16(c.S2 + 8u);
		c.V1 = c.V1 - 0x76DCu;
		c.V0 = c.V0 << 2;
		c.V0 = c.V0 + c.V1;
		c.A0 = memory.ReadU32(c.V0);
		// S0 keeps 0x1F800000 so the record pointer at +164 can be reread after each call; this
		// relies on S0 surviving those calls.
		c.S0 = 0x1F800000u;
		c.RA = 0x80011F48u;
		MediEvil_game.func_8005BBE0(c, m);
		c.S2 = c.V0;
		c.A1 = memory.ReadU32(c.S0 + 164u);
		c.A0 = c.S1 + 12u;
		// Clears the halfword at S1+12 and stores the byte at S2+17 times 16 in S1+14 before
		// func_800A7C4C receives S1+12; e.g. byte 5 gives 80.
		memory.WriteU16(c.S1 + 12u, (ushort)0x0000u);
		c.V0 = memory.ReadU8(c.S2 + 17u);
		c.A1 = c.A1 + 16u;
		c.V0 = c.V0 << 4;
		memory.WriteU16(c.S1 + 14u, (ushort)c.V0);
		c.RA = 0x80011F6Cu;
		MediEvil_game.func_800A7C4C(c, m);
		c.V0 = memory.ReadU32(c.S1 + 12u);
		c.V1 = memory.ReadU16(c.S1 + 16u);
		c.A2 = memory.ReadU32(c.S0 + 164u);
		c.A3 = 0x1u;
		// Copies the 6 bytes at S1+12..+17 (a word plus a halfword) to S1+20..+25.
		memory.WriteU32(c.S1 + 20u, c.V0);
		memory.WriteU16(c.S1 + 24u, (ushort)c.V1);
		c.V0 = (uint)(short)memory.ReadU16(c.A2 + 20u);
		c.A1 = (uint)(short)memory.ReadU16(c.S2 + 22u);
		// Shift by A3 = 1, add, shift by 3 and add make 25 times the halfword x at record+20, and
		// the arithmetic shift by 8 divides by 256. Example: x = 512 gives 12800 >> 8 = 50, so an
		// S2+20 of 1000 becomes 950 in A0.
		c.A0 = c.V0 << ((int)c.A3 & 31);
		c.A0 = c.A0 + c.V0;
		c.A0 = c.A0 << 3;
		c.A0 = c.A0 + c.V0;
		c.V0 = (uint)(short)memory.ReadU16(c.S2 + 20u);
		c.A0 = (uint)((int)c.A0 >> 8);
		c.A0 = c.V0 - c.A0;
		c.V0 = (uint)(short)memory.ReadU16(c.A2 + 32u);
		// The second argument is just the halfword at S2+22 minus 25.
		c.A1 = c.A1 - 25u;
		// The same 25/256 scaling, applied to the halfword at record+32, is subtracted from S2+24
		// to form the third argument.
		c.A2 = c.V0 << ((int)c.A3 & 31);
		c.A2 = c.A2 + c.V0;
		c.A2 = c.A2 << 3;
		c.A2 = c.A2 + c.V0;
		c.V0 = (uint)(short)memory.ReadU16(c.S2 + 24u);
		c.A2 = (uint)((int)c.A2 >> 8);
		c.A2 = c.V0 - c.A2;
		c.RA = 0x80011FD0u;
		MediEvil_game.func_800485EC(c, m);
		c.A0 = 0x1u;
		c.V1 = memory.ReadU32(c.S0 + 164u);
		c.V0 = 0xbu;
		// Sets the counter at record+98 to 11 before calling func_800482FC(1) and
		// func_80048548(0x8B, 1).
		memory.WriteU16(c.V1 + 98u, (ushort)c.V0);
		c.RA = 0x80011FE4u;
		MediEvil_game.func_800482FC(c, m);
		c.A0 = 0x8bu;
		c.A1 = 0x1u;
		c.RA = 0x80011FF0u;
		MediEvil_game.func_80048548(c, m);
		c.A0 = memory.ReadU32(c.S0 + 164u);
		c.V1 = (uint)(sbyte)memory.ReadU8(c.A0 + 92u);
		c.V0 = 0xdu;
		// Bit 0x400 is set in the flag word at +40 of the object that record+12 points to, but
		// only when the signed byte at record+92 equals 13.
		if (c.V1 == c.V0) {
			c.V1 = memory.ReadU32(c.A0 + 12u);
			c.V0 = memory.ReadU32(c.V1 + 40u);
			c.V0 = c.V0 | 0x400u;
			memory.WriteU32(c.V1 + 40u, c.V0);
		}
		// Restores S0–S2 and RA from the 40-byte frame at SP and pops it; the other frame-closing
		// entries here use this same layout.
		c.RA = memory.ReadU32(c.SP + 36u);
		c.S2 = memory.ReadU32(c.SP + 32u);
		c.S1 = memory.ReadU32(c.SP + 28u);
		c.S0 = memory.ReadU32(c.SP + 24u);
		c.SP = c.SP + 40u;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80012024_cc(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.V0 = 0x1F800000u;
		c.V1 = memory.ReadU32(c.V0 + 164u);
		c.V0 = 0xbu;
		memory.WriteU16(c.V1 + 98u, (ushort)c.V0);
		c.RA = memory.ReadU32(c.SP + 36u);
		c.S2 = memory.ReadU32(c.SP + 32u);
		c.S1 = memory.ReadU32(c.SP + 28u);
		c.S0 = memory.ReadU32(c.SP + 24u);
		c.SP = c.SP + 40u;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80012038(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.V1 = memory.ReadU32(c.S1 + 420u);
		c.V0 = 0x1u;
		if (c.V1 != c.V0) {
			c.A0 = 0u;
		} else {
			c.A0 = 0u;
			c.A1 = c.S1;
			// Walks the 8 pointers at S1+132 through S1+160 and sets bit 0x100 in each target's
			// halfword at +10. A0 counts 1..8 and the loop stops after the eighth pass;
			// Interrupts.Poll is called once per pass.
			do {
				Interrupts.Poll(c, m);
				c.V0 = memory.ReadU32(c.A1 + 132u);
				c.V1 = memory.ReadU16(c.V0 + 10u);
				c.A0 = c.A0 + 1u;
				c.V1 = c.V1 | 0x100u;
				memory.WriteU16(c.V0 + 10u, (ushort)c.V1);
				c.V0 = (int)c.A0 < 8 ? 1u : 0u;
				if (c.V0 == 0) break;
				c.A1 = c.A1 + 4u;
			} while (true);
			c.A1 = c.A1 + 4u;
			memory.WriteU32(c.S1 + 420u, 0u);
		}
		// The phase at S2+8 cycles through 0..3 as (v+1)&3. When it wraps to 0, the counter at
		// record+98 gets 135 (0x87); otherwise it gets 45 (0x2D). E.g. 3 becomes 0 and gives 135,
		// while 1 becomes 2 and gives 45.
		c.V0 = memory.ReadU16(c.S2 + 8u);
		c.V0 = c.V0 + 1u;
		c.V0 = c.V0 & 0x3u;
		if (c.V0 != 0u) {
			memory.WriteU16(c.S2 + 8u, (ushort)c.V0);
		} else {
			memory.WriteU16(c.S2 + 8u, (ushort)c.V0);
			c.V0 = 0x1F800000u;
			c.V1 = memory.ReadU32(c.V0 + 164u);
			c.V0 = 0x87u;
			goto after_2;
		}
		c.V0 = 0x1F800000u;
		c.V1 = memory.ReadU32(c.V0 + 164u);
		c.V0 = 0x2du;
		after_2:;
		memory.WriteU16(c.V1 + 98u, (ushort)c.V0);
		c.A0 = 0u;
		c.RA = 0x800120B4u;
		MediEvil_game.func_800482FC(c, m);
		// func_80066E28 gets 0x8E, 0, 0 and the address S1+428, plus a fifth argument of 0 in the
		// stack slot SP+16; its V0 overwrites S1+428.
		c.A0 = 0x8eu;
		c.A1 = 0u;
		c.A2 = c.A1;
		c.A3 = c.S1 + 428u;
		memory.WriteU32(c.SP + 16u, 0u);
		c.RA = 0x800120CCu;
		MediEvil_game.func_80066E28(c, m);
		memory.WriteU32(c.S1 + 428u, c.V0);
		c.RA = memory.ReadU32(c.SP + 36u);
		c.S2 = memory.ReadU32(c.SP + 32u);
		c.S1 = memory.ReadU32(c.SP + 28u);
		c.S0 = memory.ReadU32(c.SP + 24u);
		c.SP = c.SP + 40u;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001203C_cc(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.V0 = 0x1u;
		if (c.V1 != c.V0) {
			c.A0 = 0u;
		} else {
			c.A0 = 0u;
			c.A1 = c.S1;
			do {
				Interrupts.Poll(c, m);
				c.V0 = memory.ReadU32(c.A1 + 132u);
				c.V1 = memory.ReadU16(c.V0 + 10u);
				c.A0 = c.A0 + 1u;
				c.V1 = c.V1 | 0x100u;
				memory.WriteU16(c.V0 + 10u, (ushort)c.V1);
				c.V0 = (int)c.A0 < 8 ? 1u : 0u;
				if (c.V0 == 0) break;
				c.A1 = c.A1 + 4u;
			} while (true);
			c.A1 = c.A1 + 4u;
			memory.WriteU32(c.S1 + 420u, 0u);
		}
		c.V0 = memory.ReadU16(c.S2 + 8u);
		c.V0 = c.V0 + 1u;
		c.V0 = c.V0 & 0x3u;
		if (c.V0 != 0u) {
			memory.WriteU16(c.S2 + 8u, (ushort)c.V0);
		} else {
			memory.WriteU16(c.S2 + 8u, (ushort)c.V0);
			c.V0 = 0x1F800000u;
			c.V1 = memory.ReadU32(c.V0 + 164u);
			c.V0 = 0x87u;
			goto after_2;
		}
		c.V0 = 0x1F800000u;
		c.V1 = memory.ReadU32(c.V0 + 164u);
		c.V0 = 0x2du;
		after_2:;
		memory.WriteU16(c.V1 + 98u, (ushort)c.V0);
		c.A0 = 0u;
		c.RA = 0x800120B4u;
		MediEvil_game.func_800482FC(c, m);
		c.A0 = 0x8eu;
		c.A1 = 0u;
		c.A2 = c.A1;
		c.A3 = c.S1 + 428u;
		memory.WriteU32(c.SP + 16u, 0u);
		c.RA = 0x800120CCu;
		MediEvil_game.func_80066E28(c, m);
		memory.WriteU32(c.S1 + 428u, c.V0);
		Dispatcher.Call(c, m, 0x800121BCu);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800120D4(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.S0 = 0x1F800000u;
		c.V1 = memory.ReadU32(c.S0 + 164u);
		c.V0 = 0x5au;
		memory.WriteU16(c.V1 + 98u, (ushort)c.V0);
		c.RA = 0x800120E8u;
		func_80012BD4(c, m);
		c.V0 = memory.ReadU32(c.S1 + 12u);
		c.V1 = memory.ReadU16(c.S1 + 16u);
		c.A0 = memory.ReadU32(c.S0 + 164u);
		memory.WriteU32(c.S1 + 28u, c.V0);
		memory.WriteU16(c.S1 + 32u, (ushort)c.V1);
		c.V0 = memory.ReadU32(c.A0 + 84u);
		c.V1 = 0x40000u;
		c.V0 = c.V0 | c.V1;
		c.V1 = (uint)(sbyte)memory.ReadU8(c.A0 + 92u);
		memory.WriteU32(c.A0 + 84u, c.V0);
		c.V0 = 0x12u;
		if (c.V1 == c.V0) {
			c.V1 = memory.ReadU32(c.A0 + 12u);
			c.V0 = memory.ReadU32(c.V1 + 40u);
			c.V0 = c.V0 | 0x200u;
			memory.WriteU32(c.V1 + 40u, c.V0);
			// Writes 3 to the halfwords S2+4 and S2+6. It then resolves S2+8 through the same
			// pointer table as func_80011F28_cc, and func_8005BBE0's result replaces S2.
			c.V0 = 0x3u;
			c.V1 = 0x80020000u;
			memory.WriteU16(c.S2 + 6u, (ushort)c.V0);
			memory.WriteU16(c.S2 + 4u, (ushort)c.V0);
			c.V0 = (uint)(short)memory.ReadU16(c.S2 + 8u);
			c.V1 = c.V1 - 0x76DCu;
			c.V0 = c.V0 << 2;
			c.V0 = c.V0 + c.V1;
			c.A0 = memory.ReadU32(c.V0);
			c.RA = 0x80012160u;
			MediEvil_game.func_8005BBE0(c, m);
			c.S2 = c.V0;
			c.A0 = 0x80020000u;
			c.A0 = c.A0 - 0x7710u;
			// Builds three halfwords at 0x1F800000+128: S2+20, S2+22 plus 100, and S2+24. It then
			// copies those 8 bytes, including the 2 bytes after the third halfword, as two words
			// to +40 and +44 of 0x80020000 - 0x77E0.
			c.V0 = memory.ReadU16(c.S2 + 20u);
			c.A2 = 0x1F800000u;
			memory.WriteU16(c.A2 + 128u, (ushort)c.V0);
			c.V0 = memory.ReadU16(c.S2 + 22u);
			c.V1 = c.A2 + 128u;
			c.V0 = c.V0 + 100u;
			memory.WriteU16(c.V1 + 2u, (ushort)c.V0);
			c.V0 = memory.ReadU16(c.S2 + 24u);
			c.A1 = 0u;
			memory.WriteU16(c.V1 + 4u, (ushort)c.V0);
			c.V0 = 0x80020000u;
			c.A2 = memory.ReadU32(c.A2 + 128u);
			c.V1 = memory.ReadU32(c.V1 + 4u);
			c.V0 = c.V0 - 0x77E0u;
			memory.WriteU32(c.V0 + 40u, c.A2);
			memory.WriteU32(c.V0 + 44u, c.V1);
			// func_80064148 gets A0 = 0x80020000 - 0x7710, A1 = 0 and the first copied word still
			// in A2; func_8006CF74(5, 0) follows.
			c.RA = 0x800121B0u;
			MediEvil_game.func_80064148(c, m);
			c.A0 = 0x5u;
			c.A1 = 0u;
			c.RA = 0x800121BCu;
			MediEvil_game.func_8006CF74(c, m);
		}
		c.RA = memory.ReadU32(c.SP + 36u);
		c.S2 = memory.ReadU32(c.SP + 32u);
		c.S1 = memory.ReadU32(c.SP + 28u);
		c.S0 = memory.ReadU32(c.SP + 24u);
		c.SP = c.SP + 40u;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800121BC_cc(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.RA = memory.ReadU32(c.SP + 36u);
		c.S2 = memory.ReadU32(c.SP + 32u);
		c.S1 = memory.ReadU32(c.SP + 28u);
		c.S0 = memory.ReadU32(c.SP + 24u);
		c.SP = c.SP + 40u;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800121D4_cc(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.SP = c.SP - 24u;
		c.V0 = 0x1F800000u;
		c.A2 = 0x800E0000u;
		c.A1 = memory.ReadU32(c.V0 + 164u);
		c.A2 = c.A2 + 0x11e0u;
		memory.WriteU32(c.SP + 16u, c.RA);
		c.V0 = (uint)(short)memory.ReadU16(c.A1 + 98u);
		c.A0 = memory.ReadU32(c.A1 + 144u);
		// Index is (counter & 0x3F) * 256 bytes. The <<16 then >>23 sign-extends the table
		// halfword and divides it by 128, rounding down. The sum with object+28 is masked to
		// 0..4095, so a table value of 1280 adds 10 and 4090 wraps to 4.
		c.V0 = c.V0 << 8;
		c.V0 = c.V0 & 16128u;
		c.V0 = c.V0 + c.A2;
		c.V1 = memory.ReadU16(c.V0);
		c.V0 = memory.ReadU16(c.A0 + 28u);
		c.V1 = c.V1 << 16;
		c.V1 = (uint)((int)c.V1 >> 23);
		c.V0 = c.V0 + c.V1;
		c.V0 = c.V0 & 4095u;
		memory.WriteU16(c.A0 + 12u, (ushort)c.V0);
		// The second offset uses index (counter & 0x7F) * 128 bytes and divides the halfword by
		// 64. The result is added to object+30, masked, and stored at object+14.
		c.V0 = (uint)(short)memory.ReadU16(c.A1 + 98u);
		c.A1 = c.A1 + 16u;
		c.V0 = c.V0 << 7;
		c.V0 = c.V0 & 16256u;
		c.V0 = c.V0 + c.A2;
		c.V0 = memory.ReadU16(c.V0);
		c.V1 = memory.ReadU16(c.A0 + 30u);
		c.V0 = c.V0 << 16;
		c.V0 = (uint)((int)c.V0 >> 22);
		c.V1 = c.V1 + c.V0;
		c.V1 = c.V1 & 4095u;
		memory.WriteU16(c.A0 + 14u, (ushort)c.V1);
		c.A0 = c.A0 + 12u;
		c.RA = 0x80012254u;
		MediEvil_game.func_800A7C4C(c, m);
		c.RA = memory.ReadU32(c.SP + 16u);
		c.V0 = 0x0u;
		c.SP = c.SP + 24u;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80012264(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.V0 = 0x1F800000u;
		c.V0 = memory.ReadU32(c.V0 + 164u);
		c.SP = c.SP - 24u;
		memory.WriteU32(c.SP + 16u, c.RA);
		c.V0 = (uint)(short)memory.ReadU16(c.V0 + 98u);
		if ((int)c.V0 >= 0) {
			c.A0 = 0x5u;
		} else {
			c.A0 = 0x5u;
			c.A1 = 0x1u;
			c.RA = 0x8001228Cu;
			MediEvil_game.func_80046D74(c, m);
		}
		c.RA = memory.ReadU32(c.SP + 16u);
		c.V0 = 0x0u;
		c.SP = c.SP + 24u;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001229C(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.V0 = 0x1F800000u;
		c.V0 = memory.ReadU32(c.V0 + 164u);
		c.SP = c.SP - 32u;
		memory.WriteU32(c.SP + 24u, c.RA);
		memory.WriteU32(c.SP + 20u, c.S1);
		memory.WriteU32(c.SP + 16u, c.S0);
		c.V1 = (uint)(short)memory.ReadU16(c.V0 + 98u);
		c.S0 = memory.ReadU32(c.V0 + 144u);
		if ((int)c.V1 >= 0) {
			c.A0 = 0xeu;
		} else {
			c.A0 = 0xeu;
			c.A1 = 0x1u;
			c.RA = 0x800122CCu;
			MediEvil_game.func_80046D74(c, m);
			// -1 marks an empty handle slot. A held value is passed to func_8006820C with 1 and
			// then replaced by -1, so later runs skip the call.
			c.A0 = memory.ReadU32(c.S0 + 428u);
			c.S1 = 0xffffffffu;
			if (c.A0 != c.S1) {
				c.A1 = 0x1u;
				c.RA = 0x800122E4u;
				MediEvil_game.func_8006820C(c, m);
				memory.WriteU32(c.S0 + 428u, c.S1);
			}
		}
		c.S0 = 0x1F800000u;
		c.V0 = memory.ReadU32(c.S0 + 164u);
		// Signed remainder by 7. HI of x*0x92492493, plus x, shifted right 2, minus the sign bit
		// gives the truncated quotient q; x - (8q - q) is the remainder. E.g. x = 35 gives q = 5
		// and remainder 0, so func_8002EB88(1, 1, 4) runs; x = -14 also gives remainder 0.
		c.V1 = 0x92490000u;
		c.V0 = memory.ReadU16(c.V0 + 98u);
		c.V1 = c.V1 | 0x2493u;
		c.V0 = c.V0 << 16;
		c.A0 = (uint)((int)c.V0 >> 16);
		long mulResult = (long)(int)c.A0 * (long)(int)c.V1; c.LO = (uint)mulResult; c.HI = (uint)(mulResult >> 32);
		c.V0 = (uint)((int)c.V0 >> 31);
		c.A3 = c.HI;
		c.V1 = c.A3 + c.A0;
		c.V1 = (uint)((int)c.V1 >> 2);
		c.V1 = c.V1 - c.V0;
		c.V0 = c.V1 << 3;
		c.V0 = c.V0 - c.V1;
		c.A0 = c.A0 - c.V0;
		// Only the low 16 bits of the remainder are tested, after being moved to the top of A0.
		c.A0 = c.A0 << 16;
		if (c.A0 != 0u) {
			c.A0 = 0x1u;
		} else {
			c.A0 = 0x1u;
			c.A1 = c.A0;
			c.A2 = 0x4u;
			c.RA = 0x80012340u;
			MediEvil_game.func_8002EB88(c, m);
		}
		c.V0 = memory.ReadU32(c.S0 + 164u);
		// The same pattern with 0x88888889, shift 3 and 16q - q gives the remainder by 15. E.g. x
		// = 30 calls func_80023058(14, 0), while x = 35 leaves 5 and skips it.
		c.V1 = 0x88880000u;
		c.V0 = memory.ReadU16(c.V0 + 98u);
		c.V1 = c.V1 | 0x8889u;
		c.V0 = c.V0 << 16;
		c.A0 = (uint)((int)c.V0 >> 16);
		long mulResult2 = (long)(int)c.A0 * (long)(int)c.V1; c.LO = (uint)mulResult2; c.HI = (uint)(mulResult2 >> 32);
		c.V0 = (uint)((int)c.V0 >> 31);
		c.A3 = c.HI;
		c.V1 = c.A3 + c.A0;
		c.V1 = (uint)((int)c.V1 >> 3);
		c.V1 = c.V1 - c.V0;
		c.V0 = c.V1 << 4;
		c.V0 = c.V0 - c.V1;
		c.A0 = c.A0 - c.V0;
		c.A0 = c.A0 << 16;
		if (c.A0 != 0u) {
			c.A0 = 0xeu;
		} else {
			c.A0 = 0xeu;
			c.A1 = 0x0u;
			c.RA = 0x80012390u;
			MediEvil_game.func_80023058(c, m);
		}
		c.RA = memory.ReadU32(c.SP + 24u);
		c.S1 = memory.ReadU32(c.SP + 20u);
		c.S0 = memory.ReadU32(c.SP + 16u);
		c.V0 = 0x0u;
		c.SP = c.SP + 32u;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800123A8(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.SP = c.SP - 64u;
		memory.WriteU32(c.SP + 48u, c.S2);
		c.S2 = 0x1F800000u;
		c.A0 = memory.ReadU32(c.S2 + 164u);
		memory.WriteU32(c.SP + 56u, c.RA);
		memory.WriteU32(c.SP + 52u, c.S3);
		memory.WriteU32(c.SP + 44u, c.S1);
		memory.WriteU32(c.SP + 40u, c.S0);
		c.A3 = (uint)(short)memory.ReadU16(c.A0 + 98u);
		c.S3 = 0xbu;
		if ((int)c.A3 >= 0) {
			c.S1 = c.S3 - c.A3;
		} else {
			c.S1 = c.S3 - c.A3;
			// With a negative counter, the byte at record+92 picks the call. 14 gives
			// func_80046D74(5, 1) and other values except 15 give func_80046D74(3, 1). 15 gives
			// func_80046D74(16, 1) unless bit 0x200 is set in the flag word at +40 of the object
			// that record+12 points to.
			c.V1 = (uint)(sbyte)memory.ReadU8(c.A0 + 92u);
			c.V0 = 0xeu;
			if (c.V1 != c.V0) {
				c.V0 = 0xfu;
			} else {
				c.V0 = 0xfu;
				c.A0 = 0x5u;
				goto after_1;
			}
			if (c.V1 == c.V0) {
				c.V0 = memory.ReadU32(c.A0 + 12u);
				c.V0 = memory.ReadU32(c.V0 + 40u);
				c.V0 = c.V0 & 0x200u;
				if (c.V0 == 0u) {
					c.A1 = 0x3u;
				} else {
					c.A1 = 0x3u;
					// With that bit set, bit 0x8000 goes into record+76 instead, and func_8004847C
					// gets the record itself in A0 and 3 in A1.
					c.V0 = memory.ReadU32(c.A0 + 76u);
					c.V0 = c.V0 | 0x8000u;
					memory.WriteU32(c.A0 + 76u, c.V0);
					c.RA = 0x80012428u;
					MediEvil_game.func_8004847C(c, m);
					c.V0 = 0u;
					goto after_2;
				}
				c.A0 = 0x10u;
			} else {
				c.A0 = 0x3u;
			}
			after_1:;
			c.A1 = 0x1u;
			c.RA = 0x80012444u;
			MediEvil_game.func_80046D74(c, m);
			c.V0 = 0x0u;
			goto after_2;
		}
		// S0 is the sign applied to func_8005AF44's result: -1 when byte +92 is 15, else 1. A0
		// likewise gets 0 for 15 and 1 otherwise.
		c.A0 = (uint)(sbyte)memory.ReadU8(c.A0 + 92u);
		c.V0 = 0xfu;
		if (c.A0 != c.V0) {
			c.S0 = 0x1u;
		} else {
			c.S0 = 0x1u;
			c.S0 = 0xffffffffu;
		}
		// The fourth argument is 10 - counter, clamped at 0; counter 4 gives 6, counter 12 gives
		// 0.
		c.V0 = 0xau;
		c.A3 = c.V0 - c.A3;
		c.V0 = c.A0 ^ 0xfu;
		if ((int)c.A3 >= 0) {
			c.A0 = (0x0u < c.V0 ? 1u : 0u);
		} else {
			c.A0 = (0x0u < c.V0 ? 1u : 0u);
			c.A3 = 0u;
		}
		c.A1 = 0x1dbu;
		c.A2 = 0xbu;
		c.RA = 0x80012484u;
		MediEvil_game.func_8005AF44(c, m);
		// The result times S0, shifted right 8, scales the halfwords at record+20, +26 and +32.
		// Each product is shifted right 20 and stored at SP+16, +20 and +24.
		c.V1 = c.S0 << 16;
		c.V1 = (uint)((int)c.V1 >> 16);
		long mulResult = (long)(int)c.V0 * (long)(int)c.V1; c.LO = (uint)mulResult; c.HI = (uint)(mulResult >> 32);
		c.A2 = memory.ReadU32(c.S2 + 164u);
		c.V0 = c.LO;
		c.V1 = (uint)(short)memory.ReadU16(c.A2 + 20u);
		c.V0 = (uint)((int)c.V0 >> 8);
		long mulResult2 = (long)(int)c.V0 * (long)(int)c.V1; c.LO = (uint)mulResult2; c.HI = (uint)(mulResult2 >> 32);
		c.V1 = c.LO;
		c.T0 = (uint)((int)c.V1 >> 20);
		memory.WriteU32(c.SP + 16u, c.T0);
		c.V1 = (uint)(short)memory.ReadU16(c.A2 + 26u);
		long mulResult3 = (long)(int)c.V0 * (long)(int)c.V1; c.LO = (uint)mulResult3; c.HI = (uint)(mulResult3 >> 32);
		c.V1 = c.LO;
		c.V1 = (uint)((int)c.V1 >> 20);
		memory.WriteU32(c.SP + 20u, c.V1);
		c.V1 = (uint)(short)memory.ReadU16(c.A2 + 32u);
		long mulResult4 = (long)(int)c.V0 * (long)(int)c.V1; c.LO = (uint)mulResult4; c.HI = (uint)(mulResult4 >> 32);
		c.A3 = 0x1u;
		c.V1 = c.LO;
		c.V0 = (uint)((int)c.V1 >> 20);
		memory.WriteU32(c.SP + 24u, c.V0);
		c.A1 = memory.ReadU32(c.A2 + 40u);
		c.A0 = memory.ReadU32(c.A2 + 36u);
		c.A2 = memory.ReadU32(c.A2 + 44u);
		// The first and third offsets are added to the words at record+36 and +44. A1 passes
		// record+40 unchanged, so the second offset travels only in the SP+20 slot.
		c.A0 = c.T0 + c.A0;
		c.A2 = c.V0 + c.A2;
		c.RA = 0x800124FCu;
		MediEvil_game.func_800485EC(c, m);
		// For a byte at +92 of 13 or 14 (value minus 13 below 2, unsigned), the level is 132 while
		// S1 ≥ 5, else -124 - 132*(5-S1)/5 kept as a byte; S1 = 4 gives -150, stored as 106. For
		// other bytes it is 132 while S1 < 6, else 132*(11-S1)/5; S1 = 8 gives 79 and S1 = 11
		// gives 0.
		c.V0 = memory.ReadU32(c.S2 + 164u);
		c.V0 = memory.ReadU8(c.V0 + 92u);
		c.V0 = c.V0 - 0xdu;
		c.V0 = c.V0 < 0x2u ? 1u : 0u;
		if (c.V0 == 0u) {
			c.V0 = (int)c.S1 < 5 ? 1u : 0u;
		} else {
			c.V0 = (int)c.S1 < 5 ? 1u : 0u;
			if (c.V0 == 0u) {
				c.A0 = 0x66660000u;
				goto after_3;
			}
			// The <<5, add, <<2 steps multiply by 132. Multiplying by 0x66666667 and taking HI >>
			// 1 minus the sign bit then gives the signed quotient by 5.
			c.A0 = 0x66660000u;
			c.A0 = c.A0 | 0x6667u;
			c.V1 = 0x5u;
			c.V1 = c.V1 - c.S1;
			c.V0 = c.V1 << 5;
			c.V0 = c.V0 + c.V1;
			c.V0 = c.V0 << 2;
			long mulResult5 = (long)(int)c.V0 * (long)(int)c.A0; c.LO = (uint)mulResult5; c.HI = (uint)(mulResult5 >> 32);
			c.V0 = (uint)((int)c.V0 >> 31);
			c.T1 = c.HI;
			c.V1 = (uint)((int)c.T1 >> 1);
			c.V1 = c.V1 - c.V0;
			c.V0 = 0xffffff84u;
			c.V1 = c.V0 - c.V1;
			goto after_4;
		}
		c.V0 = (int)c.S1 < 6 ? 1u : 0u;
		if (c.V0 != 0u) {
			c.A0 = 0x66660000u;
		} else {
			c.A0 = 0x66660000u;
			c.A0 = c.A0 | 0x6667u;
			c.V1 = c.S3 - c.S1;
			c.V0 = c.V1 << 5;
			c.V0 = c.V0 + c.V1;
			c.V0 = c.V0 << 2;
			long mulResult6 = (long)(int)c.V0 * (long)(int)c.A0; c.LO = (uint)mulResult6; c.HI = (uint)(mulResult6 >> 32);
			c.V0 = (uint)((int)c.V0 >> 31);
			c.T1 = c.HI;
			c.V1 = (uint)((int)c.T1 >> 1);
			c.V1 = c.V1 - c.V0;
			goto after_4;
		}
		after_3:;
		c.V1 = 0x84u;
		after_4:;
		c.V0 = 0x1F800000u;
		c.V0 = memory.ReadU32(c.V0 + 164u);
		// The level fills bytes SP+32..34. The word read back from SP+32 carries those three bytes
		// plus whatever lies at SP+35, and is written to +16 of the object reached through
		// record+116, then +8, then +20, then the word there.
		memory.WriteU8(c.SP + 34u, (byte)c.V1);
		memory.WriteU8(c.SP + 33u, (byte)c.V1);
		memory.WriteU8(c.SP + 32u, (byte)c.V1);
		c.V0 = memory.ReadU32(c.V0 + 116u);
		c.V0 = memory.ReadU32(c.V0 + 8u);
		c.V0 = memory.ReadU32(c.V0 + 20u);
		c.V1 = memory.ReadU32(c.SP + 32u);
		c.A0 = memory.ReadU32(c.V0);
		c.V0 = 0x0u;
		memory.WriteU32(c.A0 + 16u, c.V1);
		after_2:;
		c.RA = memory.ReadU32(c.SP + 56u);
		c.S3 = memory.ReadU32(c.SP + 52u);
		c.S2 = memory.ReadU32(c.SP + 48u);
		c.S1 = memory.ReadU32(c.SP + 44u);
		c.S0 = memory.ReadU32(c.SP + 40u);
		c.SP = c.SP + 64u;
    }
}
