/*
 * Drives a set of numbered channels and two 240-byte entries through words at fixed offsets from
 * one shared base address. func_801BCC78 waits for a channel's busy bit to clear, updates that
 * channel's flag and enable bits, and writes three words into the channel's 16-byte slot.
 * func_801BCE80 switches a two-bit mode stored in the words at offsets 1148 and 1152.
 * func_801BD02C is a handler that counts ticks and processes entries from the start index up to
 * the end index. Several methods clear the word at 1124 while they change this state and set it
 * again when done, and func_801BD02C does nothing to the entries while it is zero.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_main {
	/// <summary>
	/// Channel number arrives in A0 and is kept in S0; A1 to A3 are kept in S2 to S4 because
	/// several calls and polls follow. A fifth word and a sixth byte are read from the caller's
	/// frame, at 16 and 20 bytes above the caller's stack pointer (64 and 68 here, past the 48-byte
	/// frame).
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_801BCC78(CpuContext c, IMemory m)
	{
		var pm = (PSMemory)m;
		c.SP = c.SP - 48u;
		pm.WriteU32(c.SP + 24u, c.S0);
		c.S0 = c.A0;
		pm.WriteU32(c.SP + 32u, c.S2);
		c.S2 = c.A1;
		pm.WriteU32(c.SP + 36u, c.S3);
		c.S3 = c.A2;
		pm.WriteU32(c.SP + 40u, c.S4);
		c.S4 = c.A3;
		c.A0 = 0u;
		// Each channel owns 16 bytes, so channel 3 gives offset 48, and its status word sits at
		// base plus 48 plus 4232.
		c.A1 = c.S0 << 4;
		c.V1 = 16777216u;
		pm.WriteU32(c.SP + 44u, c.RA);
		pm.WriteU32(c.SP + 28u, c.S1);
		c.V0 = 528482304u;
		c.V0 = c.V0 + c.A1;
		c.V0 = pm.ReadU32(c.V0 + 4232u);
		// This byte picks the branch below: exactly 1 sets the channel's flag bit, and any other
		// value clears it.
		c.S1 = pm.ReadU8(c.SP + 68u);
		c.V0 = c.V0 & c.V1;
		bool timedOut = false;
		if (c.V0 == 0u) {
			c.A2 = 65536u;
		} else {
			c.A2 = 65536u;
			// A0 counts the polls. The wait gives up when the counter reaches 65536 and otherwise
			// stops as soon as bit 24 (16777216) reads clear.
			do {
				Interrupts.Poll(c, m);
				if (c.A0 == c.A2) {
					timedOut = true;
					break;
				}
				c.V0 = 528482304u;
				c.V0 = c.V0 + c.A1;
				c.V0 = pm.ReadU32(c.V0 + 4232u);
				c.V0 = c.V0 & c.V1;
				if (c.V0 == 0u) {
					break;
				}
				c.A0 = c.A0 + 1u;
			} while (true);
			if (!timedOut) {
				c.A0 = c.A0 + 1u;
			}
		}
		// On a timeout the current status word goes to func_801B5F90 as A1 with a fixed address in
		// A0, and the method then carries on as if the bit had cleared.
		if (timedOut) {
			c.At = 528482304u;
			c.At = c.At + c.A1;
			c.A1 = pm.ReadU32(c.At + 4232u);
			c.A0 = 2149318656u;
			c.A0 = c.A0 + 2584u;
			c.RA = 2149305648u;
			Recompiled.MediEvil_main.func_801B5F90(c, m);
		}
		c.V0 = 1u;
		Interrupts.Poll(c, m);
		if (c.S1 != c.V0) {
			c.V1 = 2149384192u;
			c.V1 = pm.ReadU32(c.V1 + 1008u);
			// For channel 3 the mask is 1<<3 = 8. It is inverted here so the AND clears only that
			// bit in the byte at offset 2 of the structure addressed by the word at 1008.
			c.V0 = c.V0 << ((int)c.S0 & 31);
			c.A0 = pm.ReadU8(c.V1 + 2u);
			c.V0 = ~(0u | c.V0);
			c.V0 = c.A0 & c.V0;
		} else {
			c.V1 = 2149384192u;
			c.V1 = pm.ReadU32(c.V1 + 1008u);
			c.A0 = pm.ReadU8(c.V1 + 2u);
			c.V0 = c.V0 << ((int)c.S0 & 31);
			c.V0 = c.A0 | c.V0;
		}
		pm.WriteU8(c.V1 + 2u, (byte)c.V0);
		c.V0 = 2149384192u;
		c.V0 = pm.ReadU32(c.V0 + 1008u);
		c.V0 = pm.ReadU32(c.V0);
		pm.WriteU32(c.SP + 16u, c.V0);
		// Enable bit index is channel*4+3, so channel 2 sets bit 11 (0x800) in the word addressed
		// by the pointer at 1004.
		c.A2 = c.S0 << 2;
		c.A2 = c.A2 + 3u;
		c.V1 = 1u;
		c.V1 = c.V1 << ((int)c.A2 & 31);
		c.A1 = 528482304u;
		c.A1 = c.A1 | 4224u;
		c.V0 = c.S0 << 4;
		c.A1 = c.V0 + c.A1;
		c.A0 = 2149384192u;
		c.A0 = pm.ReadU32(c.A0 + 1004u);
		// Packs A2 into the high half and A3 into the low half, for example A2=0x10 and A3=0x20
		// give 0x00100020. The source must fit in 16 bits or it spills into the other half.
		c.V0 = c.S3 << 16;
		c.A2 = pm.ReadU32(c.A0);
		c.V0 = c.V0 | c.S4;
		c.A2 = c.A2 | c.V1;
		pm.WriteU32(c.A0, c.A2);
		// Slot layout starting at base+4224+channel*16 is: A1 word, packed word, then the caller's
		// stack word at +8.
		pm.WriteU32(c.A1, c.S2);
		c.A1 = c.A1 + 4u;
		pm.WriteU32(c.A1, c.V0);
		c.V1 = 2149384192u;
		c.V1 = pm.ReadU32(c.V1 + 980u);
		c.V0 = pm.ReadU8(c.V1);
		c.V0 = c.V0 & 64u;
		// The third word is written only after bit 6 (64) of the byte addressed by the word at 980
		// reads set, with a poll on each try and no limit.
		if (c.V0 != 0u) {
			c.A1 = c.A1 + 4u;
		} else {
			c.A1 = c.A1 + 4u;
			do {
				Interrupts.Poll(c, m);
				c.V0 = pm.ReadU8(c.V1);
				c.V0 = c.V0 & 64u;
			} while (c.V0 == 0u);
		}
		c.V0 = pm.ReadU32(c.SP + 64u);
		pm.WriteU32(c.A1, c.V0);
		c.V0 = pm.ReadU32(c.A1);
		pm.WriteU32(c.SP + 16u, c.V0);
		c.RA = pm.ReadU32(c.SP + 44u);
		c.S4 = pm.ReadU32(c.SP + 40u);
		c.S3 = pm.ReadU32(c.SP + 36u);
		c.S2 = pm.ReadU32(c.SP + 32u);
		c.S1 = pm.ReadU32(c.SP + 28u);
		c.S0 = pm.ReadU32(c.SP + 24u);
		c.SP = c.SP + 48u;
		return;
	}
	/// <summary>
	/// Swaps in A0 as the word at offset 19744 and returns the old value in V0. The next two
	/// methods do the same for 19748 and 19752.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_801BCE20(CpuContext c, IMemory m)
	{
		var pm = (PSMemory)m;
		c.V1 = 2149384192u;
		c.V1 = c.V1 + 19744u;
		c.V0 = pm.ReadU32(c.V1);
		pm.WriteU32(c.V1, c.A0);
		return;
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_801BCE34(CpuContext c, IMemory m)
	{
		var pm = (PSMemory)m;
		c.V1 = 2149384192u;
		c.V1 = c.V1 + 19748u;
		c.V0 = pm.ReadU32(c.V1);
		pm.WriteU32(c.V1, c.A0);
		return;
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_801BCE48(CpuContext c, IMemory m)
	{
		var pm = (PSMemory)m;
		c.V1 = 2149384192u;
		c.V1 = c.V1 + 19752u;
		c.V0 = pm.ReadU32(c.V1);
		pm.WriteU32(c.V1, c.A0);
		return;
	}
	/// <summary>
	/// Forwards its argument as the second argument of func_801B51B0, with 3 as the first.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_801BCE5C(CpuContext c, IMemory m)
	{
		var pm = (PSMemory)m;
		c.SP = c.SP - 24u;
		pm.WriteU32(c.SP + 16u, c.RA);
		c.A1 = c.A0;
		c.A0 = 3u;
		c.RA = 2149305968u;
		Recompiled.MediEvil_main.func_801B51B0(c, m);
		c.RA = pm.ReadU32(c.SP + 16u);
		c.SP = c.SP + 24u;
		return;
	}
	/// <summary>
	/// A0 is the requested mode mask. The current mode is (word 1152 &lt;&lt; 1) | (1 if word 1148
	/// is zero), and that previous mode is returned in V0. Example: 1148=0 and 1152=1 give 3. A
	/// request of 1 leaves 1148 at 0, sets 1152 to 0, and the next call sees mode 1.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_801BCE80(CpuContext c, IMemory m)
	{
		var pm = (PSMemory)m;
		c.V1 = 2149384192u;
		c.V1 = pm.ReadU32(c.V1 + 1152u);
		c.V0 = 2149384192u;
		c.V0 = pm.ReadU32(c.V0 + 1148u);
		c.SP = c.SP - 32u;
		pm.WriteU32(c.SP + 16u, c.S0);
		c.S0 = c.A0;
		pm.WriteU32(c.SP + 28u, c.RA);
		pm.WriteU32(c.SP + 24u, c.S2);
		pm.WriteU32(c.SP + 20u, c.S1);
		c.V1 = c.V1 << 1;
		c.V0 = c.V0 < 1u ? 1u : 0u;
		c.S1 = c.V1 | c.V0;
		// When the mode already matches, nothing is written, including the flag at 1124.
		if (c.S1 == c.S0) {
			c.V0 = c.S0 & 1u;
		} else {
			c.V0 = c.S0 & 1u;
			c.At = 2149384192u;
			pm.WriteU32(c.At + 1124u, 0u);
			if (c.V0 == 0u) {
				c.V0 = 1u;
				c.At = 2149384192u;
				pm.WriteU32(c.At + 1148u, c.V0);
			} else {
				c.V0 = 1u;
				c.S2 = 2149384192u;
				c.S2 = c.S2 + 19776u;
				c.V0 = pm.ReadU32(c.S2);
				c.At = 2149384192u;
				pm.WriteU32(c.At + 1148u, 0u);
				// Signed compare. Only when the counter at 19776 has reached 150 is the
				// pointer-call at 1072 made for entry 0. The counter is reset to zero either way.
				c.V0 = (int)c.V0 < (int)150u ? 1u : 0u;
				if (c.V0 == 0u) {
					c.A0 = 2149384192u;
					c.A0 = pm.ReadU32(c.A0 + 1120u);
					c.V0 = 2149384192u;
					c.V0 = pm.ReadU32(c.V0 + 1072u);
					c.RA = 2149306120u;
					Dispatcher.Call(c, m, c.V0);
				}
				pm.WriteU32(c.S2, 0u);
			}
			c.V0 = c.S0 & 2u;
			if (c.V0 == 0u) {
				c.V1 = 1u;
				c.At = 2149384192u;
				pm.WriteU32(c.At + 1152u, 0u);
			} else {
				c.V1 = 1u;
				c.S0 = 2149384192u;
				c.S0 = c.S0 + 19780u;
				c.V0 = pm.ReadU32(c.S0);
				c.At = 2149384192u;
				pm.WriteU32(c.At + 1152u, c.V1);
				c.V0 = (int)c.V0 < (int)150u ? 1u : 0u;
				if (c.V0 == 0u) {
					c.A0 = 2149384192u;
					c.A0 = pm.ReadU32(c.A0 + 1120u);
					c.V0 = 2149384192u;
					c.V0 = pm.ReadU32(c.V0 + 1072u);
					// Second entry is 240 bytes after the first, and it is guarded by its own
					// counter at 19780.
					c.A0 = c.A0 + 240u;
					c.RA = 2149306208u;
					Dispatcher.Call(c, m, c.V0);
				}
				pm.WriteU32(c.S0, 0u);
			}
			c.V0 = 1u;
			c.At = 2149384192u;
			pm.WriteU32(c.At + 1124u, c.V0);
		}
		c.V0 = c.S1;
		c.RA = pm.ReadU32(c.SP + 28u);
		c.S2 = pm.ReadU32(c.SP + 24u);
		c.S1 = pm.ReadU32(c.SP + 20u);
		c.S0 = pm.ReadU32(c.SP + 16u);
		c.SP = c.SP + 32u;
		return;
	}
	/// <summary>
	/// Puts two fixed addresses into the words at 19764 and 19768 and zeroes the words on either
	/// side, 19760 and 19772. The method reads nothing.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_801BCF98(CpuContext c, IMemory m)
	{
		var pm = (PSMemory)m;
		c.V0 = 2149384192u;
		c.V0 = c.V0 + 19764u;
		c.V1 = 2149318656u;
		c.V1 = c.V1 - 12244u;
		pm.WriteU32(c.V0, c.V1);
		c.V1 = 2149318656u;
		c.V1 = c.V1 - 12348u;
		pm.WriteU32(c.V0 + 4u, c.V1);
		pm.WriteU32(c.V0 - 4u, 0u);
		pm.WriteU32(c.V0 + 8u, 0u);
		return;
	}
	/// <summary>
	/// Returns 1 only when bit 0 is set in both the word at +4 and the word at +0 of the structure
	/// addressed by the word at 1164. In that case it first calls the pointer at 1108 if that
	/// pointer is nonzero. func_801BD1D0 clears bit 0 of the +0 word, so this returns 0 after that
	/// call until something sets it again.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_801BCFC4(CpuContext c, IMemory m)
	{
		var pm = (PSMemory)m;
		c.V1 = 2149384192u;
		c.V1 = pm.ReadU32(c.V1 + 1164u);
		c.SP = c.SP - 24u;
		pm.WriteU32(c.SP + 16u, c.RA);
		c.V0 = pm.ReadU32(c.V1 + 4u);
		c.V0 = c.V0 & 1u;
		if (c.V0 == 0u) {
			c.V0 = 0u;
		} else {
			c.V0 = 0u;
			c.V0 = pm.ReadU32(c.V1);
			c.V0 = c.V0 & 1u;
			if (c.V0 == 0u) {
				c.V0 = 0u;
			} else {
				c.V0 = 0u;
				c.V0 = 2149384192u;
				c.V0 = pm.ReadU32(c.V0 + 1108u);
				if (c.V0 != 0u) {
					c.RA = 2149306392u;
					Dispatcher.Call(c, m, c.V0);
				}
				c.V0 = 1u;
			}
		}
		c.RA = pm.ReadU32(c.SP + 16u);
		c.SP = c.SP + 24u;
		return;
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_801BD02C(CpuContext c, IMemory m)
	{
		var pm = (PSMemory)m;
		c.V1 = 2149384192u;
		c.V1 = pm.ReadU32(c.V1 + 1168u);
		c.SP = c.SP - 24u;
		pm.WriteU32(c.SP + 16u, c.RA);
		// If bit 1 of the halfword at +10 is set, the halfword is zeroed and the handler returns 0
		// without touching any other state.
		c.V0 = pm.ReadU16(c.V1 + 10u);
		c.V0 = c.V0 & 2u;
		if (c.V0 != 0u) {
			pm.WriteU16(c.V1 + 10u, (ushort)0u);
		} else {
			c.V1 = 2149384192u;
			c.V1 = pm.ReadU32(c.V1 + 1148u);
			c.V0 = 1u;
			c.At = 2149384192u;
			if (c.V1 == 0u) {
				// Sets the flag that func_801BD1BC reads and clears.
				pm.WriteU32(c.At + 1172u, c.V0);
			} else {
				pm.WriteU32(c.At + 1172u, c.V0);
				c.A0 = 2149384192u;
				c.A0 = c.A0 + 19776u;
				c.V1 = pm.ReadU32(c.A0);
				// Each counter goes up by one per call until it reaches 150, then stays there,
				// which is the threshold func_801BCE80 tests.
				c.V0 = (int)c.V1 < (int)150u ? 1u : 0u;
				if (c.V0 == 0u) {
					c.V0 = c.V1 + 1u;
				} else {
					c.V0 = c.V1 + 1u;
					pm.WriteU32(c.A0, c.V0);
				}
			}
			c.V0 = 2149384192u;
			c.V0 = pm.ReadU32(c.V0 + 1152u);
			if (c.V0 == 0u) {
				c.A0 = 2149384192u;
				c.A0 = c.A0 + 19780u;
				c.V1 = pm.ReadU32(c.A0);
				c.V0 = (int)c.V1 < (int)150u ? 1u : 0u;
				if (c.V0 == 0u) {
					c.V0 = c.V1 + 1u;
				} else {
					c.V0 = c.V1 + 1u;
					pm.WriteU32(c.A0, c.V0);
				}
			}
			c.V0 = 2149384192u;
			c.V0 = pm.ReadU32(c.V0 + 1124u);
			if (c.V0 != 0u) {
				c.V1 = 2149384192u;
				c.V1 = pm.ReadU32(c.V1 + 1148u);
				c.V0 = 2149384192u;
				c.V0 = pm.ReadU32(c.V0 + 1152u);
				// Runs only when the end index (1152) is not below the start index (1148). Entry
				// addresses are base pointer (1120) plus index*240, computed as ((i<<4)-i)<<4.
				c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
				if (c.V0 != 0u) {
					c.A0 = c.V1 << 4;
				} else {
					c.A0 = c.V1 << 4;
					c.A0 = c.A0 - c.V1;
					c.V0 = 2149384192u;
					c.V0 = pm.ReadU32(c.V0 + 1120u);
					c.A0 = c.A0 << 4;
					c.At = 2149384192u;
					pm.WriteU32(c.At + 1136u, 0u);
					c.At = 2149384192u;
					pm.WriteU32(c.At + 1132u, c.V1);
					c.A0 = c.V0 + c.A0;
					c.RA = 2149306656u;
					Recompiled.MediEvil_main.func_801BD2E0(c, m);
					// A zero result from func_801BD2E0 for the start entry triggers a call through
					// the pointer at 1068 with 65535.
					if (c.V0 == 0u) {
						c.V0 = 2149384192u;
						c.V0 = pm.ReadU32(c.V0 + 1068u);
						c.A0 = 65535u;
						c.RA = 2149306684u;
						Dispatcher.Call(c, m, c.V0);
					}
					c.V1 = 2149384192u;
					c.V1 = pm.ReadU32(c.V1 + 1132u);
					c.V0 = 2149384192u;
					c.V0 = pm.ReadU32(c.V0 + 1152u);
					c.At = 2149384192u;
					pm.WriteU32(c.At + 1140u, 0u);
					c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
					if (c.V0 == 0u) {
						// Both indices are reread after each func_801BD614 call. The loop
						// therefore ends only when a call raises the word at 1132 above the word
						// at 1152 or changes one of them.
						do {
							Interrupts.Poll(c, m);
							c.A0 = c.V1 << 4;
							c.A0 = c.A0 - c.V1;
							c.V0 = 2149384192u;
							c.V0 = pm.ReadU32(c.V0 + 1120u);
							c.A0 = c.A0 << 4;
							c.A0 = c.V0 + c.A0;
							c.RA = 2149306748u;
							Recompiled.MediEvil_main.func_801BD614(c, m);
							c.V1 = 2149384192u;
							c.V1 = pm.ReadU32(c.V1 + 1132u);
							c.V0 = 2149384192u;
							c.V0 = pm.ReadU32(c.V0 + 1152u);
							c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
						} while (c.V0 == 0u);
					}
					// Writes 136 into the halfword at +14 of the structure addressed by the word
					// at 1168, after entry processing.
					c.V1 = 2149384192u;
					c.V1 = pm.ReadU32(c.V1 + 1168u);
					c.V0 = 136u;
					pm.WriteU16(c.V1 + 14u, (ushort)c.V0);
				}
			}
		}
		c.RA = pm.ReadU32(c.SP + 16u);
		c.V0 = 0u;
		c.SP = c.SP + 24u;
		return;
	}
	/// <summary>
	/// Read-and-clear: returns the flag at 1172 in V0 and resets it to zero.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_801BD1BC(CpuContext c, IMemory m)
	{
		var pm = (PSMemory)m;
		c.V0 = 2149384192u;
		c.V0 = pm.ReadU32(c.V0 + 1172u);
		c.At = 2149384192u;
		pm.WriteU32(c.At + 1172u, 0u);
		return;
	}
	/// <summary>
	/// Clears 1124 first so func_801BD02C leaves the entries alone during the reset. S0 is saved
	/// because it holds the address 19760 across both func_801BDC60 and func_801BDC50.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_801BD1D0(CpuContext c, IMemory m)
	{
		var pm = (PSMemory)m;
		c.SP = c.SP - 24u;
		pm.WriteU32(c.SP + 20u, c.RA);
		pm.WriteU32(c.SP + 16u, c.S0);
		c.At = 2149384192u;
		pm.WriteU32(c.At + 1124u, 0u);
		c.RA = 2149306856u;
		Recompiled.MediEvil_main.func_801B5C80(c, m);
		// 3 is loaded into A0 now, and the memory writes in between do not change it, so
		// func_801B5CC0 receives (3, 0).
		c.A0 = 2u;
		c.S0 = 2149384192u;
		c.S0 = c.S0 + 19760u;
		c.A1 = c.S0;
		c.RA = 2149306876u;
		Recompiled.MediEvil_main.func_801BDC60(c, m);
		c.A0 = 2u;
		c.A1 = c.S0;
		c.RA = 2149306888u;
		Recompiled.MediEvil_main.func_801BDC50(c, m);
		c.A0 = 3u;
		c.V1 = 2149384192u;
		c.V1 = pm.ReadU32(c.V1 + 1164u);
		// Writes 0xFFFFFFFE, which clears bit 0 of the word at +0. Bit 0 of the word at +4 is then
		// set.
		c.V0 = 4294967294u;
		pm.WriteU32(c.V1, c.V0);
		c.V0 = pm.ReadU32(c.V1 + 4u);
		c.A1 = 0u;
		c.V0 = c.V0 | 1u;
		pm.WriteU32(c.V1 + 4u, c.V0);
		c.RA = 2149306928u;
		Recompiled.MediEvil_main.func_801B5CC0(c, m);
		c.RA = 2149306936u;
		Recompiled.MediEvil_main.func_801B5C90(c, m);
		// Calls the pointer at 1072 unconditionally for entry 0 and entry 1, then zeroes both tick
		// counters and sets 1124 again.
		c.A0 = 2149384192u;
		c.A0 = pm.ReadU32(c.A0 + 1120u);
		c.V0 = 2149384192u;
		c.V0 = pm.ReadU32(c.V0 + 1072u);
		c.RA = 2149306964u;
		Dispatcher.Call(c, m, c.V0);
		c.A0 = 2149384192u;
		c.A0 = pm.ReadU32(c.A0 + 1120u);
		c.V0 = 2149384192u;
		c.V0 = pm.ReadU32(c.V0 + 1072u);
		c.A0 = c.A0 + 240u;
		c.RA = 2149306992u;
		Dispatcher.Call(c, m, c.V0);
		c.V0 = 2149384192u;
		c.V0 = c.V0 + 19776u;
		pm.WriteU32(c.V0 + 4u, 0u);
		pm.WriteU32(c.V0, 0u);
		c.V0 = 1u;
		c.At = 2149384192u;
		pm.WriteU32(c.At + 1124u, c.V0);
		c.RA = pm.ReadU32(c.SP + 20u);
		c.S0 = pm.ReadU32(c.SP + 16u);
		c.SP = c.SP + 24u;
		return;
	}
	/// <summary>
	/// Runs a shorter sequence of the same calls as func_801BD1D0: func_801B5CC0 gets (3, 1) and
	/// func_801BDC60 gets (2, 19760). It does not touch the entries, the counters or the flag at
	/// 1124.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_801BD29C(CpuContext c, IMemory m)
	{
		var pm = (PSMemory)m;
		c.SP = c.SP - 24u;
		pm.WriteU32(c.SP + 16u, c.RA);
		c.RA = 2149307052u;
		Recompiled.MediEvil_main.func_801B5C80(c, m);
		c.A0 = 3u;
		c.A1 = 1u;
		c.RA = 2149307064u;
		Recompiled.MediEvil_main.func_801B5CC0(c, m);
		c.A1 = 2149384192u;
		c.A1 = c.A1 + 19760u;
		c.A0 = 2u;
		c.RA = 2149307080u;
		Recompiled.MediEvil_main.func_801BDC60(c, m);
		c.RA = 2149307088u;
		Recompiled.MediEvil_main.func_801B5C90(c, m);
		c.RA = pm.ReadU32(c.SP + 16u);
		c.SP = c.SP + 24u;
		return;
	}
}
