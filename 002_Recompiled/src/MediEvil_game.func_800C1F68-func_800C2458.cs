/*
 * Copies 16-bit values between caller memory and a table reached through a pointer stored at the
 * fixed address 0x800F0000 - 13884. Each method reads that pointer fresh from emulated memory.
 * func_800C1F68 copies up to 32 halfwords from a caller block into the table at byte offsets 448
 * to 510, chosen by a 32-bit mask. func_800C2438 copies one halfword from a 16-byte table entry to
 * a caller address, and func_800C2458 forwards its first two arguments to func_800C4058 with two
 * fixed extra arguments. All three take arguments and keep scratch values in CpuContext registers,
 * and access memory through the PSMemory cast of the IMemory they receive.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {
    /// <summary>
    /// Expects A0 to point at a block whose first word is a mask, followed by 32 halfwords at
    /// offsets 4 to 66. Bit i of the mask selects the halfword at A0+4+2i and copies it to table
    /// offset 448+2i, and a mask of zero copies all 32. For example, mask 0x00000005 copies the
    /// halfwords at A0+4 and A0+8 to table offsets 448 and 452 and leaves the other 30 table slots
    /// unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_800C1F68(CpuContext c, IMemory m) {
		PSMemory mem = (PSMemory)m;
		c.A1 = mem.ReadU32(c.A0);
		// A2 is 1 only when the mask is zero. Every block below ORs it into its test, so an empty
		// mask means copy everything rather than copy nothing.
		c.A2 = (uint)((c.A1 < 1U) ? 1 : 0);
		c.V0 = c.A1 & 0x00000001U;
		if (c.A2 != 0 || c.V0 != 0) {
			// Rebuilds the address 0x800F0000 - 13884 and loads the table pointer from it. The
			// same reload is repeated in every block, so no block depends on V1 surviving from an
			// earlier one.
			c.V1 = 0x800F0000U;
			c.V1 = mem.ReadU32(c.V1 - 13884U);
			c.V0 = mem.ReadU16(c.A0 + 4U);
			mem.WriteU16(c.V1 + 448U, (ushort)(c.V0));
		}
		c.V0 = c.A1 & 0x00000002U;
		if (c.A2 != 0 || c.V0 != 0) {
			c.V1 = 0x800F0000U;
			c.V1 = mem.ReadU32(c.V1 - 13884U);
			c.V0 = mem.ReadU16(c.A0 + 6U);
			mem.WriteU16(c.V1 + 450U, (ushort)(c.V0));
		}
		c.V0 = c.A1 & 0x00000004U;
		if (c.A2 != 0 || c.V0 != 0) {
			c.V1 = 0x800F0000U;
			c.V1 = mem.ReadU32(c.V1 - 13884U);
			c.V0 = mem.ReadU16(c.A0 + 8U);
			mem.WriteU16(c.V1 + 452U, (ushort)(c.V0));
		}
		c.V0 = c.A1 & 0x00000008U;
		if (c.A2 != 0 || c.V0 != 0) {
			c.V1 = 0x800F0000U;
			c.V1 = mem.ReadU32(c.V1 - 13884U);
			c.V0 = mem.ReadU16(c.A0 + 10U);
			mem.WriteU16(c.V1 + 454U, (ushort)(c.V0));
		}
		c.V0 = c.A1 & 0x00000010U;
		if (c.A2 != 0 || c.V0 != 0) {
			c.V1 = 0x800F0000U;
			c.V1 = mem.ReadU32(c.V1 - 13884U);
			c.V0 = mem.ReadU16(c.A0 + 12U);
			mem.WriteU16(c.V1 + 456U, (ushort)(c.V0));
		}
		c.V0 = c.A1 & 0x00000020U;
		if (c.A2 != 0 || c.V0 != 0) {
			c.V1 = 0x800F0000U;
			c.V1 = mem.ReadU32(c.V1 - 13884U);
			c.V0 = mem.ReadU16(c.A0 + 14U);
			mem.WriteU16(c.V1 + 458U, (ushort)(c.V0));
		}
		c.V0 = c.A1 & 0x00000040U;
		if (c.A2 != 0 || c.V0 != 0) {
			c.V1 = 0x800F0000U;
			c.V1 = mem.ReadU32(c.V1 - 13884U);
			c.V0 = mem.ReadU16(c.A0 + 16U);
			mem.WriteU16(c.V1 + 460U, (ushort)(c.V0));
		}
		c.V0 = c.A1 & 0x00000080U;
		if (c.A2 != 0 || c.V0 != 0) {
			c.V1 = 0x800F0000U;
			c.V1 = mem.ReadU32(c.V1 - 13884U);
			c.V0 = mem.ReadU16(c.A0 + 18U);
			mem.WriteU16(c.V1 + 462U, (ushort)(c.V0));
		}
		c.V0 = c.A1 & 0x00000100U;
		if (c.A2 != 0 || c.V0 != 0) {
			c.V1 = 0x800F0000U;
			c.V1 = mem.ReadU32(c.V1 - 13884U);
			c.V0 = mem.ReadU16(c.A0 + 20U);
			mem.WriteU16(c.V1 + 464U, (ushort)(c.V0));
		}
		c.V0 = c.A1 & 0x00000200U;
		if (c.A2 != 0 || c.V0 != 0) {
			c.V1 = 0x800F0000U;
			c.V1 = mem.ReadU32(c.V1 - 13884U);
			c.V0 = mem.ReadU16(c.A0 + 22U);
			mem.WriteU16(c.V1 + 466U, (ushort)(c.V0));
		}
		c.V0 = c.A1 & 0x00000400U;
		if (c.A2 != 0 || c.V0 != 0) {
			c.V1 = 0x800F0000U;
			c.V1 = mem.ReadU32(c.V1 - 13884U);
			c.V0 = mem.ReadU16(c.A0 + 24U);
			mem.WriteU16(c.V1 + 468U, (ushort)(c.V0));
		}
		c.V0 = c.A1 & 0x00000800U;
		if (c.A2 != 0 || c.V0 != 0) {
			c.V1 = 0x800F0000U;
			c.V1 = mem.ReadU32(c.V1 - 13884U);
			c.V0 = mem.ReadU16(c.A0 + 26U);
			mem.WriteU16(c.V1 + 470U, (ushort)(c.V0));
		}
		c.V0 = c.A1 & 0x00001000U;
		if (c.A2 != 0 || c.V0 != 0) {
			c.V1 = 0x800F0000U;
			c.V1 = mem.ReadU32(c.V1 - 13884U);
			c.V0 = mem.ReadU16(c.A0 + 28U);
			mem.WriteU16(c.V1 + 472U, (ushort)(c.V0));
		}
		c.V0 = c.A1 & 0x00002000U;
		if (c.A2 != 0 || c.V0 != 0) {
			c.V1 = 0x800F0000U;
			c.V1 = mem.ReadU32(c.V1 - 13884U);
			c.V0 = mem.ReadU16(c.A0 + 30U);
			mem.WriteU16(c.V1 + 474U, (ushort)(c.V0));
		}
		c.V0 = c.A1 & 0x00004000U;
		if (c.A2 != 0 || c.V0 != 0) {
			c.V1 = 0x800F0000U;
			c.V1 = mem.ReadU32(c.V1 - 13884U);
			c.V0 = mem.ReadU16(c.A0 + 32U);
			mem.WriteU16(c.V1 + 476U, (ushort)(c.V0));
		}
		c.V0 = c.A1 & 0x00008000U;
		if (c.A2 != 0 || c.V0 != 0) {
			c.V1 = 0x800F0000U;
			c.V1 = mem.ReadU32(c.V1 - 13884U);
			c.V0 = mem.ReadU16(c.A0 + 34U);
			mem.WriteU16(c.V1 + 478U, (ushort)(c.V0));
		}
		// From bit 16 on, the constant no longer fits an AND immediate and is built in V0 first,
		// but the test is the same as for the lower bits.
		c.V0 = 0x00010000U;
		c.V0 = c.A1 & c.V0;
		if (c.A2 != 0 || c.V0 != 0) {
			c.V1 = 0x800F0000U;
			c.V1 = mem.ReadU32(c.V1 - 13884U);
			c.V0 = mem.ReadU16(c.A0 + 36U);
			mem.WriteU16(c.V1 + 480U, (ushort)(c.V0));
		}
		c.V0 = 0x00020000U;
		c.V0 = c.A1 & c.V0;
		if (c.A2 != 0 || c.V0 != 0) {
			c.V1 = 0x800F0000U;
			c.V1 = mem.ReadU32(c.V1 - 13884U);
			c.V0 = mem.ReadU16(c.A0 + 38U);
			mem.WriteU16(c.V1 + 482U, (ushort)(c.V0));
		}
		c.V0 = 0x00040000U;
		c.V0 = c.A1 & c.V0;
		if (c.A2 != 0 || c.V0 != 0) {
			c.V1 = 0x800F0000U;
			c.V1 = mem.ReadU32(c.V1 - 13884U);
			c.V0 = mem.ReadU16(c.A0 + 40U);
			mem.WriteU16(c.V1 + 484U, (ushort)(c.V0));
		}
		c.V0 = 0x00080000U;
		c.V0 = c.A1 & c.V0;
		if (c.A2 != 0 || c.V0 != 0) {
			c.V1 = 0x800F0000U;
			c.V1 = mem.ReadU32(c.V1 - 13884U);
			c.V0 = mem.ReadU16(c.A0 + 42U);
			mem.WriteU16(c.V1 + 486U, (ushort)(c.V0));
		}
		c.V0 = 0x00100000U;
		c.V0 = c.A1 & c.V0;
		if (c.A2 != 0 || c.V0 != 0) {
			c.V1 = 0x800F0000U;
			c.V1 = mem.ReadU32(c.V1 - 13884U);
			c.V0 = mem.ReadU16(c.A0 + 44U);
			mem.WriteU16(c.V1 + 488U, (ushort)(c.V0));
		}
		c.V0 = 0x00200000U;
		c.V0 = c.A1 & c.V0;
		if (c.A2 != 0 || c.V0 != 0) {
			c.V1 = 0x800F0000U;
			c.V1 = mem.ReadU32(c.V1 - 13884U);
			c.V0 = mem.ReadU16(c.A0 + 46U);
			mem.WriteU16(c.V1 + 490U, (ushort)(c.V0));
		}
		c.V0 = 0x00400000U;
		c.V0 = c.A1 & c.V0;
		if (c.A2 != 0 || c.V0 != 0) {
			c.V1 = 0x800F0000U;
			c.V1 = mem.ReadU32(c.V1 - 13884U);
			c.V0 = mem.ReadU16(c.A0 + 48U);
			mem.WriteU16(c.V1 + 492U, (ushort)(c.V0));
		}
		c.V0 = 0x00800000U;
		c.V0 = c.A1 & c.V0;
		if (c.A2 != 0 || c.V0 != 0) {
			c.V1 = 0x800F0000U;
			c.V1 = mem.ReadU32(c.V1 - 13884U);
			c.V0 = mem.ReadU16(c.A0 + 50U);
			mem.WriteU16(c.V1 + 494U, (ushort)(c.V0));
		}
		c.V0 = 0x01000000U;
		c.V0 = c.A1 & c.V0;
		if (c.A2 != 0 || c.V0 != 0) {
			c.V1 = 0x800F0000U;
			c.V1 = mem.ReadU32(c.V1 - 13884U);
			c.V0 = mem.ReadU16(c.A0 + 52U);
			mem.WriteU16(c.V1 + 496U, (ushort)(c.V0));
		}
		c.V0 = 0x02000000U;
		c.V0 = c.A1 & c.V0;
		if (c.A2 != 0 || c.V0 != 0) {
			c.V1 = 0x800F0000U;
			c.V1 = mem.ReadU32(c.V1 - 13884U);
			c.V0 = mem.ReadU16(c.A0 + 54U);
			mem.WriteU16(c.V1 + 498U, (ushort)(c.V0));
		}
		c.V0 = 0x04000000U;
		c.V0 = c.A1 & c.V0;
		if (c.A2 != 0 || c.V0 != 0) {
			c.V1 = 0x800F0000U;
			c.V1 = mem.ReadU32(c.V1 - 13884U);
			c.V0 = mem.ReadU16(c.A0 + 56U);
			mem.WriteU16(c.V1 + 500U, (ushort)(c.V0));
		}
		c.V0 = 0x08000000U;
		c.V0 = c.A1 & c.V0;
		if (c.A2 != 0 || c.V0 != 0) {
			c.V1 = 0x800F0000U;
			c.V1 = mem.ReadU32(c.V1 - 13884U);
			c.V0 = mem.ReadU16(c.A0 + 58U);
			mem.WriteU16(c.V1 + 502U, (ushort)(c.V0));
		}
		c.V0 = 0x10000000U;
		c.V0 = c.A1 & c.V0;
		if (c.A2 != 0 || c.V0 != 0) {
			c.V1 = 0x800F0000U;
			c.V1 = mem.ReadU32(c.V1 - 13884U);
			c.V0 = mem.ReadU16(c.A0 + 60U);
			mem.WriteU16(c.V1 + 504U, (ushort)(c.V0));
		}
		c.V0 = 0x20000000U;
		c.V0 = c.A1 & c.V0;
		if (c.A2 != 0 || c.V0 != 0) {
			c.V1 = 0x800F0000U;
			c.V1 = mem.ReadU32(c.V1 - 13884U);
			c.V0 = mem.ReadU16(c.A0 + 62U);
			mem.WriteU16(c.V1 + 506U, (ushort)(c.V0));
		}
		c.V0 = 0x40000000U;
		c.V0 = c.A1 & c.V0;
		if (c.A2 != 0 || c.V0 != 0) {
			c.V1 = 0x800F0000U;
			c.V1 = mem.ReadU32(c.V1 - 13884U);
			c.V0 = mem.ReadU16(c.A0 + 64U);
			mem.WriteU16(c.V1 + 508U, (ushort)(c.V0));
		}
		// Bit 31 is tested through the sign of A1 read as a signed int, which is negative exactly
		// when the top bit is set. This block copies the last halfword, at A0+66, to table offset
		// 510.
		if (c.A2 != 0 || (int)(c.A1) < 0) {
			c.V1 = 0x800F0000U;
			c.V1 = mem.ReadU32(c.V1 - 13884U);
			c.V0 = mem.ReadU16(c.A0 + 66U);
			mem.WriteU16(c.V1 + 510U, (ushort)(c.V0));
		}
	}
    /// <summary>
    /// Reads the halfword at offset 12 of the 16-byte table entry whose index is in A0 and stores
    /// it at the address in A1. For index 3 the shift gives 48, so the read is at table+60. The
    /// index is not range-checked, and the shift and add are done in 32 bits, so very large indices
    /// wrap around.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_800C2438(CpuContext c, IMemory m) {
		PSMemory mem = (PSMemory)m;
		c.V0 = 0x800F0000U;
		c.V0 = mem.ReadU32(c.V0 - 13884U);
		c.A0 = c.A0 << 4;
		c.A0 = c.A0 + c.V0;
		c.V0 = mem.ReadU16(c.A0 + 12U);
		// Only 16 bits are written at A1, and V0 still holds the copied value when the method
		// returns.
		mem.WriteU16(c.A1, (ushort)(c.V0));
	}
    /// <summary>
    /// Calls func_800C4058 with A0 and A1 passed through unchanged and A2, A3 set to 202 and 203,
    /// inside a 24-byte stack frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_800C2458(CpuContext c, IMemory m) {
		PSMemory mem = (PSMemory)m;
		c.SP = c.SP - 24U;
		// RA is saved at SP+16 before it is overwritten for the call. It is restored afterwards,
		// so the caller's return address survives the nested call.
		mem.WriteU32(c.SP + 16U, c.RA);
		c.A2 = 202U;
		c.A3 = 203U;
		// Sets the emulated return address to 0x800C246C, which lies just past the start of this
		// routine, as the caller address func_800C4058 sees.
		c.RA = 2148279404U;
		func_800C4058(c, m);
		c.RA = mem.ReadU32(c.SP + 16U);
		// Releasing the same 24 bytes that were reserved on entry keeps SP balanced for the
		// caller.
		c.SP = c.SP + 24U;
	}
}
