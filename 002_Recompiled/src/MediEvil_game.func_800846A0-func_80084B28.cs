/*
 * Sets up and updates game state through the register fields of CpuContext and reads and writes
 * through PSMemory, passing arguments in A0–A3 and the stack slots from SP+16 onward.
 * func_80084974 fills a record found at +144 of the structure named by the scratchpad word at
 * 0x1F8000A4 and sets that record's +68 word to 0xFFFFFFFF. func_80084B28 later reads the same
 * record; any other value at +68 goes to func_800683F4, and the word is then set back to
 * 0xFFFFFFFF. func_800847BC prepares the +896..+936 fields of an object, which func_80084818 then
 * advances and hands to func_80072D84 and func_800733B0. func_80084818 and func_80084704 both
 * reach a shared base through GP+1388, then +144, then +76.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
namespace Recompiled;

public static partial class MediEvil_game
{
	/// <summary>
	/// Sets A1 to 0x800E0000, then restores RA, S1 and S0 from the 32-byte frame at SP and pops
	/// that frame before returning.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_800846A0(CpuContext c, IMemory m) {
		PSMemory a = (PSMemory)m;
		c.S0 = 0u;
		if (c.S0 == 0u) {
			c.A1 = 0x80000000u | 0x000E0000u;
		}
		else {
			c.A1 = 0x80000000u | 0x000E0000u;
			c.V1 = a.ReadU32(c.A0 + 36u);
			c.V0 = a.ReadU32(c.V1 + 4u);
			a.WriteU32(c.S1 + 884u, c.V0);
			c.V0 = a.ReadU32(c.V1 + 16u);
			c.A0 = c.A1 - 1988u;
			a.WriteU32(c.S1 + 888u, c.V0);
			a.WriteU32(c.A1 - 1988u, c.S0);
			c.A1 = c.S1 + 876u;
			a.WriteU32(c.A0 + 20u, c.A2);
			c.A2 = c.S1 + 868u;
			a.WriteU32(c.A0 + 16u, c.A3);
			c.RA = 0x800846E4u;
			func_8002BF28(c, m);
			c.A0 = c.S1;
			a.WriteU32(c.A0 + 1060u, c.V0);
			c.RA = 0x800846F0u;
			func_80084704(c, m);
		}
		c.RA = a.ReadU32(c.SP + 24u);
		c.S1 = a.ReadU32(c.SP + 20u);
		c.S0 = a.ReadU32(c.SP + 16u);
		c.SP = c.SP + 32u;
		return;
	}
	/// <summary>
	/// Takes an object base in A0 and handles two triples of 16-bit values in it. For each triple
	/// it calls func_800A4588 with the shared base, a word from the object and the triple's
	/// address. It then adds the halfwords at +20, +24 and +28 of the shared base to the triple.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_80084704(CpuContext c, IMemory m) {
		PSMemory a = (PSMemory)m;
		c.V0 = a.ReadU32(c.GP + 1388u);
		// Saves S0–S5 and RA in a 48-byte frame; the same slots are reloaded at the end.
		c.SP = c.SP - 48u;
		a.WriteU32(c.SP + 36u, c.S5);
		c.S5 = c.A0;
		a.WriteU32(c.SP + 32u, c.S4);
		// The loop runs exactly twice: on the first pass S4 goes from 1 to 0 and the loop
		// continues, on the second it goes to −1 and the signed test breaks out.
		c.S4 = 1u;
		a.WriteU32(c.SP + 16u, c.S0);
		c.S0 = c.S5 + 8u;
		a.WriteU32(c.SP + 28u, c.S3);
		// First pass: S3=876, S2=S5+4 and S0=S5+8, giving A1 = the word at S5+888 and the triple
		// at S5+876..880. Second pass: each is stepped back, giving the word at S5+884 and the
		// triple at S5+868..872.
		c.S3 = 876u;
		a.WriteU32(c.SP + 40u, c.RA);
		a.WriteU32(c.SP + 24u, c.S2);
		a.WriteU32(c.SP + 20u, c.S1);
		c.V0 = a.ReadU32(c.V0 + 144u);
		c.S2 = c.S5 + 4u;
		c.S1 = c.V0 + 76u;
		while (true) {
			// Poll lets pending interrupts be serviced on every pass.
			global::ZalriVel.Runtime.Interrupts.Poll(c, m);
			c.A0 = c.S1;
			c.A1 = a.ReadU32(c.S2 + 884u);
			c.A2 = c.S5 + c.S3;
			c.RA = 0x80084754u;
			func_800A4588(c, m);
			c.V0 = a.ReadU16(c.S0 + 868u);
			c.V1 = a.ReadU16(c.S1 + 20u);
			c.S3 = c.S3 - 8u;
			c.V0 = c.V0 + c.V1;
			// The sum is cut to 16 bits when stored, so 65530+10 is stored as 4.
			a.WriteU16(c.S0 + 868u, (ushort)c.V0);
			c.V0 = a.ReadU16(c.S0 + 870u);
			c.V1 = a.ReadU16(c.S1 + 24u);
			c.S2 = c.S2 - 4u;
			c.V0 = c.V0 + c.V1;
			a.WriteU16(c.S0 + 870u, (ushort)c.V0);
			c.V0 = a.ReadU16(c.S0 + 872u);
			c.V1 = a.ReadU16(c.S1 + 28u);
			c.S4 = c.S4 - 1u;
			c.V0 = c.V0 + c.V1;
			a.WriteU16(c.S0 + 872u, (ushort)c.V0);
			if ((int)c.S4 < 0) {
				break;
			}
			c.S0 = c.S0 - 8u;
		}
		c.S0 = c.S0 - 8u;
		c.RA = a.ReadU32(c.SP + 40u);
		c.S5 = a.ReadU32(c.SP + 36u);
		c.S4 = a.ReadU32(c.SP + 32u);
		c.S3 = a.ReadU32(c.SP + 28u);
		c.S2 = a.ReadU32(c.SP + 24u);
		c.S1 = a.ReadU32(c.SP + 20u);
		c.S0 = a.ReadU32(c.SP + 16u);
		c.SP = c.SP + 48u;
		return;
	}
	/// <summary>
	/// Initialises the object in A0 for func_80084818. Stores func_800A8648(51)'s result plus 16 at
	/// +896, clears the words at +900..+912 and the halfword at +916, sets the halfword at +912 to
	/// 4080, and zeroes the halfwords at +932, +934 and +936.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_800847BC(CpuContext c, IMemory m) {
		PSMemory a = (PSMemory)m;
		c.SP = c.SP - 24u;
		a.WriteU32(c.SP + 16u, c.S0);
		c.S0 = c.A0;
		a.WriteU32(c.SP + 20u, c.RA);
		c.A0 = 51u;
		c.RA = 0x800847D4u;
		func_800A8648(c, m);
		c.V0 = c.V0 + 16u;
		a.WriteU32(c.S0 + 896u, c.V0);
		c.V0 = 4080u;
		a.WriteU32(c.S0 + 900u, 0u);
		a.WriteU32(c.S0 + 904u, 0u);
		a.WriteU32(c.S0 + 908u, 0u);
		a.WriteU32(c.S0 + 912u, 0u);
		a.WriteU16(c.S0 + 916u, 0);
		a.WriteU16(c.S0 + 900u, 0);
		a.WriteU16(c.S0 + 906u, 0);
		a.WriteU16(c.S0 + 912u, (ushort)c.V0);
		a.WriteU32(c.S0 + 932u, 0u);
		a.WriteU16(c.S0 + 936u, 0);
		c.RA = a.ReadU32(c.SP + 20u);
		c.S0 = a.ReadU32(c.SP + 16u);
		c.SP = c.SP + 24u;
		return;
	}
	/// <summary>
	/// Called with the object prepared by func_800847BC; each call updates its three counters at
	/// +932..+936 and passes results on to func_80072D84 and func_800733B0.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_80084818(CpuContext c, IMemory m) {
		PSMemory a = (PSMemory)m;
		c.SP = c.SP - 72u;
		a.WriteU32(c.SP + 60u, c.S1);
		c.S1 = c.A0;
		c.V0 = a.ReadU32(c.GP + 1388u);
		c.V1 = 0x80000000u | 0x000F0000u;
		a.WriteU32(c.SP + 68u, c.RA);
		a.WriteU32(c.SP + 64u, c.S2);
		a.WriteU32(c.SP + 56u, c.S0);
		c.V0 = a.ReadU32(c.V0 + 144u);
		c.V1 = a.ReadU32(c.V1 - 4496u);
		// If the word at 0x800F0000−4496 is nonzero the counters stay as they are. Otherwise the
		// halfwords at +932, +934 and +936 step by 70, 90 and 80 and wrap at 4096, e.g.
		// 4050+70=4120, and 4120 & 0xFFF = 24.
		if (c.V1 != 0u) {
			c.S2 = c.V0 + 76u;
		}
		else {
			c.S2 = c.V0 + 76u;
			c.V0 = a.ReadU16(c.S1 + 932u);
			c.V1 = a.ReadU16(c.S1 + 934u);
			c.V0 = c.V0 + 70u;
			c.V0 = c.V0 & 0xFFFu;
			c.V1 = c.V1 + 90u;
			a.WriteU16(c.S1 + 932u, (ushort)c.V0);
			c.V0 = a.ReadU16(c.S1 + 936u);
			c.V1 = c.V1 & 0xFFFu;
			a.WriteU16(c.S1 + 934u, (ushort)c.V1);
			c.V0 = c.V0 + 80u;
			c.V0 = c.V0 & 0xFFFu;
			a.WriteU16(c.S1 + 936u, (ushort)c.V0);
		}
		// func_800A7A3C gets the counters' address and the stack area at SP+16. The triple
		// (0,0,4095) at SP+48 is then passed to func_800A4588 twice, first with SP+16 and then
		// with the shared base, each time as both A1 and A2.
		c.A0 = c.S1 + 932u;
		c.A1 = c.SP + 16u;
		c.RA = 0x80084888u;
		func_800A7A3C(c, m);
		c.A0 = c.SP + 16u;
		c.S0 = c.SP + 48u;
		c.A1 = c.S0;
		c.A2 = c.S0;
		c.V0 = 4095u;
		a.WriteU16(c.SP + 48u, 0);
		a.WriteU16(c.SP + 50u, 0);
		a.WriteU16(c.SP + 52u, (ushort)c.V0);
		c.RA = 0x800848ACu;
		func_800A4588(c, m);
		c.A0 = c.S2;
		c.A1 = c.S0;
		c.A2 = c.A1;
		c.RA = 0x800848BCu;
		func_800A4588(c, m);
		c.A0 = c.S2;
		c.A1 = c.SP + 16u;
		// The triple left at SP+48 is copied to the start of an 18-byte block at SP+16 that is
		// cleared first. That block goes to func_80072D84 with the shared base, the object's +900
		// address and A3 = 0.
		c.V0 = a.ReadU16(c.SP + 48u);
		c.V1 = a.ReadU16(c.SP + 50u);
		c.A3 = a.ReadU16(c.SP + 52u);
		c.A2 = c.S1 + 900u;
		a.WriteU32(c.SP + 16u, 0u);
		a.WriteU32(c.SP + 20u, 0u);
		a.WriteU32(c.SP + 24u, 0u);
		a.WriteU32(c.SP + 28u, 0u);
		a.WriteU16(c.SP + 32u, 0);
		a.WriteU16(c.SP + 20u, (ushort)c.A3);
		c.A3 = 0u;
		a.WriteU16(c.SP + 16u, (ushort)c.V0);
		a.WriteU16(c.SP + 18u, (ushort)c.V1);
		c.RA = 0x800848FCu;
		func_80072D84(c, m);
		// GTE control registers 13–15 (background colour) are zeroed only for the func_800733B0
		// call on the object's +896 word. Afterwards they are reloaded from the bytes at
		// +364..+366 of the structure named by the scratchpad word at 0x1F800008, each shifted
		// left by 4 (e.g. 128 becomes 2048).
		c.T0 = 0u;
		c.T1 = c.T0;
		c.T2 = c.T0;
		c.T4 = c.T0 << 4;
		c.T5 = c.T1 << 4;
		c.T6 = c.T2 << 4;
		global::ZalriVel.Runtime.Gte.WriteControl(13, c.T4);
		global::ZalriVel.Runtime.Gte.WriteControl(14, c.T5);
		global::ZalriVel.Runtime.Gte.WriteControl(15, c.T6);
		c.A0 = a.ReadU32(c.S1 + 896u);
		c.RA = 0x8008492Cu;
		func_800733B0(c, m);
		c.V0 = 0x1F800000u;
		c.V0 = a.ReadU32(c.V0 + 8u);
		c.T0 = a.ReadU8(c.V0 + 364u);
		c.T1 = a.ReadU8(c.V0 + 365u);
		c.T2 = a.ReadU8(c.V0 + 366u);
		c.T4 = c.T0 << 4;
		c.T5 = c.T1 << 4;
		c.T6 = c.T2 << 4;
		global::ZalriVel.Runtime.Gte.WriteControl(13, c.T4);
		global::ZalriVel.Runtime.Gte.WriteControl(14, c.T5);
		global::ZalriVel.Runtime.Gte.WriteControl(15, c.T6);
		c.RA = a.ReadU32(c.SP + 68u);
		c.S2 = a.ReadU32(c.SP + 64u);
		c.S1 = a.ReadU32(c.SP + 60u);
		c.S0 = a.ReadU32(c.SP + 56u);
		c.SP = c.SP + 72u;
		return;
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_80084974(CpuContext c, IMemory m) {
		PSMemory a = (PSMemory)m;
		c.SP = c.SP - 72u;
		c.A0 = 1u;
		c.V0 = 0x1F800000u;
		c.V0 = a.ReadU32(c.V0 + 164u);
		a.WriteU32(c.SP + 64u, c.RA);
		a.WriteU32(c.SP + 60u, c.S1);
		a.WriteU32(c.SP + 56u, c.S0);
		c.S0 = a.ReadU32(c.V0 + 144u);
		c.A1 = c.A0;
		c.RA = 0x8008499Cu;
		func_80046D74(c, m);
		c.A1 = 0u;
		c.A2 = 156u;
		c.A0 = c.S0;
		c.RA = 0x800849ACu;
		// func_8002348C is called with the record, 0 and 156. Then the record's first word is
		// cleared and its +68 word is set to 0xFFFFFFFF, the value func_80084B28 checks for.
		func_8002348C(c, m);
		c.A0 = c.SP + 40u;
		c.V1 = 4294967295u;
		c.V0 = 6u;
		a.WriteU32(c.S0, 0u);
		a.WriteU32(c.S0 + 68u, c.V1);
		// Builds a block at SP+40: bytes 6, 0, 0 and 24, the word 0xFFFFFFFF at +44 and three
		// bytes of 128 at +48..+50. Its address goes to func_8002B980, and the result is stored at
		// record+4.
		a.WriteU8(c.SP + 40u, (byte)c.V0);
		c.V0 = 24u;
		a.WriteU8(c.SP + 43u, (byte)c.V0);
		c.V0 = 128u;
		a.WriteU8(c.SP + 41u, 0);
		a.WriteU8(c.SP + 42u, 0);
		a.WriteU32(c.SP + 44u, c.V1);
		a.WriteU8(c.SP + 48u, (byte)c.V0);
		a.WriteU8(c.SP + 49u, (byte)c.V0);
		a.WriteU8(c.SP + 50u, (byte)c.V0);
		c.RA = 0x800849ECu;
		func_8002B980(c, m);
		c.A0 = 2052u;
		c.V1 = a.ReadU32(c.GP + 1388u);
		c.A1 = 30u;
		a.WriteU32(c.S0 + 4u, c.V0);
		c.V0 = a.ReadU32(c.V1 + 116u);
		c.A2 = 0u;
		c.V0 = a.ReadU32(c.V0 + 96u);
		c.A3 = c.A2;
		// Clears the byte at +92 of the structure reached through GP+1388, then +116, then +96.
		a.WriteU8(c.V0 + 92u, 0);
		// func_8003C344 receives 2052, 30, 0 and 0 in A0–A3, plus stack arguments at SP+16..+36:
		// 62500, three zeros, 10 and the address record+8.
		c.V0 = 62500u;
		a.WriteU32(c.SP + 16u, c.V0);
		c.V0 = 10u;
		a.WriteU32(c.SP + 32u, c.V0);
		c.V0 = c.S0 + 8u;
		a.WriteU32(c.SP + 20u, 0u);
		a.WriteU32(c.SP + 24u, 0u);
		a.WriteU32(c.SP + 28u, 0u);
		a.WriteU32(c.SP + 36u, c.V0);
		c.RA = 0x80084A38u;
		func_8003C344(c, m);
		c.V0 = 0x1F800000u;
		c.V0 = a.ReadU32(c.V0 + 164u);
		c.V0 = a.ReadU32(c.V0 + 12u);
		c.S1 = 0u;
		c.V1 = a.ReadU8(c.V0 + 6u);
		// The byte at +6 of the structure behind scratchpad+164's +12 word picks the setup. For 0:
		// func_800A8648(44), record+148 = 40 and record+132 = 122500 (65536|56964). For 1:
		// func_800A8648(55), record+148 = 0 and record+132 = 136900. S0 becomes record+72 in every
		// case.
		if (c.V1 == 0u) {
			c.S0 = c.S0 + 72u;
			c.A0 = 44u;
			c.RA = 0x80084A78u;
			func_800A8648(c, m);
			c.S1 = c.V0;
			c.V1 = 65536u;
			c.V1 = c.V1 | 56964u;
			c.V0 = 40u;
			a.WriteU32(c.S0 + 76u, c.V0);
			a.WriteU32(c.S0 + 60u, c.V1);
		}
		else {
			c.S0 = c.S0 + 72u;
			c.V0 = 1u;
			if (c.V1 == c.V0) {
				c.A0 = 55u;
				c.RA = 0x80084A9Cu;
				func_800A8648(c, m);
				c.S1 = c.V0;
				c.V0 = 131072u;
				c.V0 = c.V0 | 5828u;
				a.WriteU32(c.S0 + 76u, 0u);
				a.WriteU32(c.S0 + 60u, c.V0);
			}
		}
		// The word at +28 of the selected object points to a word A0. A0+8 and A0 are stored at
		// record+112 and +116, the word at GP+928 at +120, the bytes 4 at +126 and +127, and the
		// halfword 3 at +128.
		c.V0 = a.ReadU32(c.S1 + 28u);
		c.V1 = a.ReadU32(c.GP + 928u);
		c.A0 = a.ReadU32(c.V0);
		c.V0 = 4u;
		a.WriteU32(c.S0 + 48u, c.V1);
		a.WriteU8(c.S0 + 54u, (byte)c.V0);
		a.WriteU8(c.S0 + 55u, (byte)c.V0);
		c.V1 = 0x1F800000u;
		c.V1 = a.ReadU32(c.V1 + 164u);
		c.V0 = 3u;
		a.WriteU16(c.S0 + 56u, (ushort)c.V0);
		c.V0 = c.A0 + 8u;
		a.WriteU32(c.S0 + 40u, c.V0);
		a.WriteU32(c.S0 + 44u, c.A0);
		// Record+136 gets +144 of the structure named at scratchpad+164's +60, plus 76. Record+140
		// gets that +60 word itself, and record+152 gets 0x800F0000−9872.
		c.V0 = a.ReadU32(c.V1 + 60u);
		c.V0 = a.ReadU32(c.V0 + 144u);
		c.V0 = c.V0 + 76u;
		a.WriteU32(c.S0 + 64u, c.V0);
		c.V1 = a.ReadU32(c.V1 + 60u);
		c.V0 = 0x80000000u | 0x000F0000u;
		c.V0 = c.V0 - 9872u;
		a.WriteU32(c.S0 + 80u, c.V0);
		a.WriteU32(c.S0 + 68u, c.V1);
		c.RA = a.ReadU32(c.SP + 64u);
		c.S1 = a.ReadU32(c.SP + 60u);
		c.S0 = a.ReadU32(c.SP + 56u);
		c.SP = c.SP + 72u;
		return;
	}
	/// <summary>
	/// Does its work only when the mode byte at +6 tested by func_80084974 is zero; otherwise it
	/// only restores registers.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_80084B28(CpuContext c, IMemory m) {
		PSMemory a = (PSMemory)m;
		c.V0 = 0x1F800000u;
		c.V0 = a.ReadU32(c.V0 + 164u);
		c.SP = c.SP - 40u;
		a.WriteU32(c.SP + 32u, c.RA);
		a.WriteU32(c.SP + 28u, c.S1);
		a.WriteU32(c.SP + 24u, c.S0);
		c.V1 = a.ReadU32(c.V0 + 12u);
		c.V1 = a.ReadU8(c.V1 + 6u);
		c.S0 = a.ReadU32(c.V0 + 144u);
		if (c.V1 != 0u) {
			c.V1 = 0x80000000u | 0x000E0000u;
		}
		else {
			c.V1 = 0x80000000u | 0x000E0000u;
			// The entry index is the word at +12 of the GP+1384 structure. Entries are 48 bytes
			// (index×3, shifted left by 4) from 0x800E0000−3324, so index 2 reads the signed
			// halfword at base+96+44.
			c.V0 = a.ReadU32(c.GP + 1384u);
			c.A0 = a.ReadU32(c.V0 + 12u);
			c.S1 = c.V1 - 3324u;
			c.V0 = c.A0 << 1;
			c.V0 = c.V0 + c.A0;
			c.V0 = c.V0 << 4;
			c.V0 = c.V0 + c.S1;
			c.A0 = (uint)(int)(short)a.ReadU16(c.V0 + 44u);
			c.RA = 0x80084B84u;
			func_8005E1DC(c, m);
			// If func_8005E1DC returns zero, stores 0xFFFF at +128 + 4×(same signed value) in the
			// GP+1384 structure. It then calls func_8006B034 with A0 = 18 and func_8002A180 with
			// record+136's word plus 20, 2, 63, 0x800F0000−9860 and stack argument 32.
			if (c.V0 != 0u) {
				c.A0 = 18u;
			}
			else {
				c.A0 = 18u;
				c.A1 = a.ReadU32(c.GP + 1384u);
				c.V1 = a.ReadU32(c.A1 + 12u);
				c.V0 = c.V1 << 1;
				c.V0 = c.V0 + c.V1;
				c.V0 = c.V0 << 4;
				c.V0 = c.V0 + c.S1;
				c.V0 = (uint)(int)(short)a.ReadU16(c.V0 + 44u);
				c.V0 = c.V0 << 2;
				c.A1 = c.A1 + c.V0;
				c.V0 = 4294967295u;
				a.WriteU16(c.A1 + 128u, (ushort)c.V0);
				c.RA = 0x80084BC8u;
				func_8006B034(c, m);
				c.A1 = 2u;
				c.A2 = 63u;
				c.A3 = 0x80000000u | 0x000F0000u;
				c.A3 = c.A3 - 9860u;
				c.A0 = a.ReadU32(c.S0 + 136u);
				c.V0 = 32u;
				a.WriteU32(c.SP + 16u, c.V0);
				c.A0 = c.A0 + 20u;
				c.RA = 0x80084BECu;
				func_8002A180(c, m);
				// A +68 value other than 0xFFFFFFFF goes to func_800683F4 with 1, 30, 0 and stack
				// argument 20, then is reset to 0xFFFFFFFF, so a repeat call skips this step.
				c.V0 = a.ReadU32(c.S0 + 68u);
				c.S1 = 4294967295u;
				if (c.V0 == c.S1) {
					c.A1 = 1u;
				}
				else {
					c.A1 = 1u;
					c.A2 = 30u;
					c.V0 = 20u;
					a.WriteU32(c.SP + 16u, c.V0);
					c.A0 = a.ReadU32(c.S0 + 68u);
					c.A3 = 0u;
					c.RA = 0x80084C14u;
					func_800683F4(c, m);
					a.WriteU32(c.S0 + 68u, c.S1);
				}
				// Compares the halfword at +1772 of the GP+1384 structure, zero-extended, with the
				// word at 0x800F0000−4564. Only a match leads to func_80049B64 on the +1774
				// halfword with A1 = 0.
				c.V0 = 0x80000000u | 0x000F0000u;
				c.A0 = a.ReadU32(c.GP + 1384u);
				c.V0 = a.ReadU32(c.V0 - 4564u);
				c.V1 = a.ReadU16(c.A0 + 1772u);
				if (c.V1 == c.V0) {
					c.A0 = a.ReadU16(c.A0 + 1774u);
					c.A1 = 0u;
					c.RA = 0x80084C40u;
					func_80049B64(c, m);
					// A nonzero result goes to func_80047F60, then func_80046D74(1, 1) and
					// func_80047F98. Otherwise func_8005BBE0 is tried on the same halfword, and a
					// nonzero result has bit 9 of its +40 word cleared (mask 0xFFFFFDFF).
					if (c.V0 != 0u) {
						c.A0 = c.V0;
						c.RA = 0x80084C50u;
						func_80047F60(c, m);
						c.A0 = 1u;
						c.A1 = c.A0;
						c.RA = 0x80084C5Cu;
						func_80046D74(c, m);
						c.RA = 0x80084C64u;
						func_80047F98(c, m);
					}
					else {
						c.V0 = a.ReadU32(c.GP + 1384u);
						c.A0 = a.ReadU16(c.V0 + 1774u);
						c.RA = 0x80084C80u;
						func_8005BBE0(c, m);
						c.A0 = c.V0;
						if (c.A0 == 0u) {
							c.V1 = 4294966783u;
						}
						else {
							c.V1 = 4294966783u;
							c.V0 = a.ReadU32(c.A0 + 40u);
							c.V0 = c.V0 & c.V1;
							a.WriteU32(c.A0 + 40u, c.V0);
						}
					}
				}
			}
		}
		c.RA = a.ReadU32(c.SP + 32u);
		c.S1 = a.ReadU32(c.SP + 28u);
		c.S0 = a.ReadU32(c.SP + 24u);
		c.SP = c.SP + 40u;
		return;
	}
}
