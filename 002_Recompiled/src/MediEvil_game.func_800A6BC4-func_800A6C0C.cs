/*
 * Expands a zero-terminated byte string at S0 into the output buffer whose pointer is kept at
 * GP+2096, consuming 4-byte argument slots through the pointer kept at GP+2100. A state value in
 * A0 selects how each byte is read: state 0 copies bytes until it meets the byte held in S1, and
 * states 1 to 4 read directive bytes through jump tables at 0x800C0000. Directives either write
 * bytes directly or hand a value loaded through an argument to func_800A7124. func_800A6BE8 and
 * func_800A6C0C each perform one step of state 0 or state 1 and then continue in func_800A6BC4.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {
	/// <summary>
	/// Runs the state loop, one byte per pass, until a zero byte. On entry V0 must already hold the
	/// flag "A0 &lt; 5", because the first pass tests V0 before it reads any byte. On the normal
	/// exit V0 is again that flag for the final state.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_800A6BC4(CpuContext c, IMemory m) {
		PSMemory memory = (PSMemory)m;
		while (true) {
			// Polled once per byte, so long strings still let interrupts run.
			Interrupts.Poll(c, m);
			// A state of 5 or more resets to state 0 and skips the current byte.
			if (c.V0 == 0x0) {
				c.V0 = 0x800C0000;
				goto L_800A70F8;
			}
			// Jump table at 0x800C6D64, one 4-byte entry per state; for A0 = 2 the entry is read
			// from 0x800C6D6C.
			c.V0 = 0x800C0000;
			c.V0 = c.V0 + 28004;
			c.V1 = c.A0 << 2;
			c.V1 = c.V1 + c.V0;
			c.V0 = memory.ReadU32(c.V1);
			switch (c.V0) {
			case 0x800A6BE8:
				goto L_800A6BE8;
			case 0x800A6C0C:
				goto L_800A6C0C;
			case 0x800A6E50:
				goto L_800A6E50;
			case 0x800A6EC4:
				goto L_800A6EC4;
			case 0x800A6FD0:
				goto L_800A6FD0;
			default:
				// A table entry that is not one of the labels here is run by the dispatcher, and
				// this method returns without its stack epilogue.
				Dispatcher.Call(c, m, c.V0);
				return;
			}
		// State 0: copies a plain byte, or switches to state 1 when the byte equals S1.
		L_800A6BE8:
			c.V1 = memory.ReadU8(c.S0);
			if (c.V1 == c.S1) {
				c.A0 = 1u;
				goto skip_char;
			}
			c.V0 = memory.ReadU32(c.GP + 2096);
			memory.WriteU8(c.V0, (byte)c.V1);
			goto bump_output;
		// State 1: decodes the byte after the S1 byte; bytes outside 35..119 are copied literally.
		L_800A6C0C:
			c.V0 = memory.ReadU8(c.S0);
			// The unsigned subtraction makes one compare enough: byte 34 gives 0xFFFFFFFF and
			// fails, byte 119 gives 84 and passes.
			c.V1 = c.V0 - 35;
			c.V0 = c.V1 < 85 ? 1u : 0u;
			if (c.V0 == 0x0) {
				c.V0 = 0x800C0000;
				goto L_800A6E30;
			}
			c.V0 = 0x800C0000;
			// Second table at 0x800C6D7C, indexed by byte minus 35.
			c.V0 = c.V0 + 28028;
			c.V1 = c.V1 << 2;
			c.V1 = c.V1 + c.V0;
			c.V0 = memory.ReadU32(c.V1);
			switch (c.V0) {
			case 0x800A6C40:
				goto L_800A6C40;
			case 0x800A6C98:
				goto L_800A6C98;
			case 0x800A6CB8:
				goto L_800A6CB8;
			case 0x800A6CE0:
				goto L_800A6CE0;
			case 0x800A6CE8:
				goto L_800A6CE8;
			case 0x800A6CF0:
				goto L_800A6CF0;
			case 0x800A6CF8:
				goto L_800A6CF8;
			case 0x800A6D1C:
				goto L_800A6D1C;
			case 0x800A6D40:
				goto L_800A6D40;
			case 0x800A6D64:
				goto L_800A6D64;
			case 0x800A6D88:
				goto L_800A6D88;
			case 0x800A6DAC:
				goto L_800A6DAC;
			case 0x800A6DD0:
				goto L_800A6DD0;
			case 0x800A6E14:
				goto L_800A6E14;
			case 0x800A6E30:
				goto L_800A6E30;
			default:
				Dispatcher.Call(c, m, c.V0);
				return;
			}
		// Advances the argument pointer to the next slot and calls func_800B9B94 with the output
		// pointer and the word that slot points to. It then advances the output pointer by the
		// value func_800B33E0 returns for that same word.
		L_800A6C40:
			c.V1 = memory.ReadU32(c.GP + 2100);
			c.V0 = c.V1 + 4;
			memory.WriteU32(c.GP + 2100, c.V0);
			c.V0 = memory.ReadU32(c.V1 + 4);
			c.A0 = memory.ReadU32(c.GP + 2096);
			c.A1 = memory.ReadU32(c.V0);
			c.S0 = c.S0 + 1;
			c.RA = 0x800A6C64;
			func_800B9B94(c, m);
			c.V0 = memory.ReadU32(c.GP + 2100);
			c.V0 = memory.ReadU32(c.V0);
			c.A0 = memory.ReadU32(c.V0);
			c.RA = 0x800A6C80;
			func_800B33E0(c, m);
			c.V1 = memory.ReadU32(c.GP + 2096);
			c.V1 = c.V1 + c.V0;
			memory.WriteU32(c.GP + 2096, c.V1);
			c.A0 = 0u;
			goto next_char;
		// Writes the low byte of the next argument slot itself with its top four bits set, so 0x05
		// becomes 0xF5.
		L_800A6C98:
			c.V1 = memory.ReadU32(c.GP + 2100);
			c.A0 = 0u;
			c.V0 = c.V1 + 4;
			memory.WriteU32(c.GP + 2100, c.V0);
			c.V0 = memory.ReadU8(c.V1 + 4);
			c.V1 = memory.ReadU32(c.GP + 2096);
			c.V0 = c.V0 | 240u;
			goto store_byte;
		// Same as above, but the byte is read through the pointer held in the slot.
		L_800A6CB8:
			c.V1 = memory.ReadU32(c.GP + 2100);
			c.V0 = c.V1 + 4;
			memory.WriteU32(c.GP + 2100, c.V0);
			c.V0 = memory.ReadU32(c.V1 + 4);
			c.A0 = 0u;
			c.V0 = memory.ReadU8(c.V0);
			c.V1 = memory.ReadU32(c.GP + 2096);
			c.V0 = c.V0 | 240u;
			goto store_byte;
		// These three directives only change state (3, 2 or 4) and consume no argument.
		L_800A6CE0:
			c.A0 = 3u;
			goto skip_char;
		L_800A6CE8:
			c.A0 = 2u;
			goto skip_char;
		L_800A6CF0:
			c.A0 = 4u;
			goto skip_char;
		// Numeric directives: with the argument pointer at P, slot P+4 holds a pointer to the
		// value and slot P+8 becomes A1. The pointer is advanced to P+4 here and to P+8 after the
		// call. The handlers differ only in the width and sign of the value loaded.
		L_800A6CF8:
			c.V0 = memory.ReadU32(c.GP + 2100);
			c.V1 = c.V0 + 4;
			memory.WriteU32(c.GP + 2100, c.V1);
			c.V0 = memory.ReadU32(c.V0 + 4);
			c.A1 = memory.ReadU32(c.V1 + 4);
			c.A0 = memory.ReadU32(c.V0);
			c.A2 = 32u;
			goto call_800A7124;
		L_800A6D1C:
			c.V0 = memory.ReadU32(c.GP + 2100);
			c.V1 = c.V0 + 4;
			memory.WriteU32(c.GP + 2100, c.V1);
			c.V0 = memory.ReadU32(c.V0 + 4);
			c.A1 = memory.ReadU32(c.V1 + 4);
			c.A0 = memory.ReadU16(c.V0);
			c.A2 = 32u;
			goto call_800A7124;
		L_800A6D40:
			c.V0 = memory.ReadU32(c.GP + 2100);
			c.V1 = c.V0 + 4;
			memory.WriteU32(c.GP + 2100, c.V1);
			c.V0 = memory.ReadU32(c.V0 + 4);
			c.A1 = memory.ReadU32(c.V1 + 4);
			c.A0 = memory.ReadU8(c.V0);
			c.A2 = 32u;
			goto call_800A7124;
		L_800A6D64:
			c.V0 = memory.ReadU32(c.GP + 2100);
			c.V1 = c.V0 + 4;
			memory.WriteU32(c.GP + 2100, c.V1);
			c.V0 = memory.ReadU32(c.V0 + 4);
			c.A1 = memory.ReadU32(c.V1 + 4);
			c.A0 = memory.ReadU32(c.V0);
			c.A2 = 32u;
			goto call_800A7124;
		L_800A6D88:
			c.V0 = memory.ReadU32(c.GP + 2100);
			c.V1 = c.V0 + 4;
			memory.WriteU32(c.GP + 2100, c.V1);
			c.V0 = memory.ReadU32(c.V0 + 4);
			c.A1 = memory.ReadU32(c.V1 + 4);
			// Sign-extends a 16-bit value, so 0xFFFE becomes 0xFFFFFFFE.
			c.A0 = (uint)(short)memory.ReadU16(c.V0);
			c.A2 = 32u;
			goto call_800A7124;
		L_800A6DAC:
			c.V0 = memory.ReadU32(c.GP + 2100);
			c.V1 = c.V0 + 4;
			memory.WriteU32(c.GP + 2100, c.V1);
			c.V0 = memory.ReadU32(c.V0 + 4);
			c.A1 = memory.ReadU32(c.V1 + 4);
			c.A0 = (uint)(sbyte)memory.ReadU8(c.V0);
			c.A2 = 32u;
			goto call_800A7124;
		// Skips forward until it reaches a byte 62 directly preceded by the S1 byte, then steps
		// past it; A0 is left unchanged, so the following byte is decoded in the same state.
		L_800A6DD0:
			c.V0 = memory.ReadU8(c.S0);
			if (c.V0 == 0x0) {
				c.V1 = 0u;
				goto skip_char;
			}
			c.V1 = 0u;
			c.A1 = 62u;
			do {
				Interrupts.Poll(c, m);
				// V1 starts at 0, so on the first pass the match needs S1 to be 0.
				if (c.V1 == c.S1 && c.V0 == c.A1) {
					goto skip_char;
				}
				c.V1 = memory.ReadU8(c.S0);
				c.S0 = c.S0 + 1;
				c.V0 = memory.ReadU8(c.S0);
			} while (c.V0 != 0x0);
			// Reached when the scan hits the terminator without a match; S0 then steps one byte
			// past that zero.
			c.S0 = c.S0 + 1;
			goto next_char;
		// Passes the signed halfword at GP+1852 plus 1 to func_800A7124 with A1 = 1 and A2 = 32,
		// without consuming an argument slot.
		L_800A6E14:
			c.A1 = 1u;
			c.A0 = (uint)(short)memory.ReadU16(c.GP + 1852);
			c.A2 = 32u;
			c.A0 = c.A0 + c.A1;
			c.RA = 0x800A6E28;
			func_800A7124(c, m);
			c.A0 = 0u;
			goto skip_char;
		// Literal copy of the current byte, returning to state 0.
		L_800A6E30:
			c.V0 = memory.ReadU32(c.GP + 2096);
			c.V1 = memory.ReadU8(c.S0);
			c.A0 = 0u;
			memory.WriteU8(c.V0, (byte)c.V1);
		// Shared tail for the plain copies: V0 holds the output pointer just written.
		bump_output:
			c.V0 = c.V0 + 1;
			memory.WriteU32(c.GP + 2096, c.V0);
			c.S0 = c.S0 + 1;
			goto next_char;
		// State 2 maps byte 108 to output byte 224, byte 99 to 226 and byte 114 to 225. Any other
		// byte is dropped, and the state returns to 0.
		L_800A6E50:
			c.V1 = memory.ReadU8(c.S0);
			c.V0 = 108u;
			if (c.V1 == c.V0) {
				c.V0 = ((int)c.V1 < 109) ? 1u : 0u;
				c.A0 = 0u;
				c.V1 = memory.ReadU32(c.GP + 2096);
				c.V0 = 224u;
				goto store_byte;
			}
			// The signed compare against 109 splits the search, so only 99 is tested below 109 and
			// only 114 at or above it.
			c.V0 = ((int)c.V1 < 109) ? 1u : 0u;
			if (c.V0 != 0x0) {
				c.V0 = 99u;
				c.A0 = 0u;
				if (c.V1 == c.V0) {
					goto emit_226;
				}
				c.S0 = c.S0 + 1;
				goto next_char;
			}
			c.V0 = 99u;
			c.V0 = 114u;
			c.A0 = 0u;
			if (c.V1 == c.V0) {
				goto emit_225;
			}
			c.S0 = c.S0 + 1;
			goto next_char;
		emit_225:
			c.V1 = memory.ReadU32(c.GP + 2096);
			c.V0 = 225u;
			goto store_byte;
		emit_226:
			c.V1 = memory.ReadU32(c.GP + 2096);
			c.V0 = 226u;
		// Shared write: V1 is the output pointer and V0 the byte; both the output pointer and S0
		// advance by one.
		store_byte:
			memory.WriteU8(c.V1, (byte)c.V0);
			c.V1 = c.V1 + 1;
			memory.WriteU32(c.GP + 2096, c.V1);
			c.S0 = c.S0 + 1;
			goto next_char;
		// State 3: bytes 66..119 index the table at 0x800C6E54; others reset to state 0. Its own
		// handlers pass A2 = 48, but the table can also reach the A2 = 108 handlers.
		L_800A6EC4:
			c.V0 = memory.ReadU8(c.S0);
			c.V1 = c.V0 - 66;
			c.V0 = c.V1 < 54 ? 1u : 0u;
			if (c.V0 == 0x0) {
				c.V0 = 0x800C0000;
				goto L_800A70F8;
			}
			c.V0 = 0x800C0000;
			c.V0 = c.V0 + 28372;
			c.V1 = c.V1 << 2;
			c.V1 = c.V1 + c.V0;
			c.V0 = memory.ReadU32(c.V1);
			switch (c.V0) {
			case 0x800A6EF8:
				goto L_800A6EF8;
			case 0x800A6F1C:
				goto L_800A6F1C;
			case 0x800A6F40:
				goto L_800A6F40;
			case 0x800A6F64:
				goto L_800A6F64;
			case 0x800A6F88:
				goto L_800A6F88;
			case 0x800A6FAC:
				goto L_800A6FAC;
			case 0x800A7004:
				goto L_800A7004;
			case 0x800A7028:
				goto L_800A7028;
			case 0x800A704C:
				goto L_800A704C;
			case 0x800A7070:
				goto L_800A7070;
			case 0x800A7094:
				goto L_800A7094;
			case 0x800A70B8:
				goto L_800A70B8;
			case 0x800A70F8:
				goto L_800A70F8;
			default:
				Dispatcher.Call(c, m, c.V0);
				return;
			}
		L_800A6EF8:
			c.V0 = memory.ReadU32(c.GP + 2100);
			c.V1 = c.V0 + 4;
			memory.WriteU32(c.GP + 2100, c.V1);
			c.V0 = memory.ReadU32(c.V0 + 4);
			c.A1 = memory.ReadU32(c.V1 + 4);
			c.A0 = memory.ReadU32(c.V0);
			c.A2 = 48u;
			goto call_800A7124;
		L_800A6F1C:
			c.V0 = memory.ReadU32(c.GP + 2100);
			c.V1 = c.V0 + 4;
			memory.WriteU32(c.GP + 2100, c.V1);
			c.V0 = memory.ReadU32(c.V0 + 4);
			c.A1 = memory.ReadU32(c.V1 + 4);
			c.A0 = memory.ReadU16(c.V0);
			c.A2 = 48u;
			goto call_800A7124;
		L_800A6F40:
			c.V0 = memory.ReadU32(c.GP + 2100);
			c.V1 = c.V0 + 4;
			memory.WriteU32(c.GP + 2100, c.V1);
			c.V0 = memory.ReadU32(c.V0 + 4);
			c.A1 = memory.ReadU32(c.V1 + 4);
			c.A0 = memory.ReadU8(c.V0);
			c.A2 = 48u;
			goto call_800A7124;
		L_800A6F64:
			c.V0 = memory.ReadU32(c.GP + 2100);
			c.V1 = c.V0 + 4;
			memory.WriteU32(c.GP + 2100, c.V1);
			c.V0 = memory.ReadU32(c.V0 + 4);
			c.A1 = memory.ReadU32(c.V1 + 4);
			c.A0 = memory.ReadU32(c.V0);
			c.A2 = 48u;
			goto call_800A7124;
		L_800A6F88:
			c.V0 = memory.ReadU32(c.GP + 2100);
			c.V1 = c.V0 + 4;
			memory.WriteU32(c.GP + 2100, c.V1);
			c.V0 = memory.ReadU32(c.V0 + 4);
			c.A1 = memory.ReadU32(c.V1 + 4);
			c.A0 = (uint)(short)memory.ReadU16(c.V0);
			c.A2 = 48u;
			goto call_800A7124;
		L_800A6FAC:
			c.V0 = memory.ReadU32(c.GP + 2100);
			c.V1 = c.V0 + 4;
			memory.WriteU32(c.GP + 2100, c.V1);
			c.V0 = memory.ReadU32(c.V0 + 4);
			c.A1 = memory.ReadU32(c.V1 + 4);
			c.A0 = (uint)(sbyte)memory.ReadU8(c.V0);
			c.A2 = 48u;
			goto call_800A7124;
		// State 4: same byte range, table at 0x800C6F2C, whose known targets all pass A2 = 108.
		L_800A6FD0:
			c.V0 = memory.ReadU8(c.S0);
			c.V1 = c.V0 - 66;
			c.V0 = c.V1 < 54 ? 1u : 0u;
			if (c.V0 == 0x0) {
				c.V0 = 0x800C0000;
				goto L_800A70F8;
			}
			c.V0 = 0x800C0000;
			c.V0 = c.V0 + 28588;
			c.V1 = c.V1 << 2;
			c.V1 = c.V1 + c.V0;
			c.V0 = memory.ReadU32(c.V1);
			switch (c.V0) {
			case 0x800A7004:
				goto L_800A7004;
			case 0x800A7028:
				goto L_800A7028;
			case 0x800A704C:
				goto L_800A704C;
			case 0x800A7070:
				goto L_800A7070;
			case 0x800A7094:
				goto L_800A7094;
			case 0x800A70B8:
				goto L_800A70B8;
			case 0x800A70F8:
				goto L_800A70F8;
			default:
				Dispatcher.Call(c, m, c.V0);
				return;
			}
		L_800A7004:
			c.V0 = memory.ReadU32(c.GP + 2100);
			c.V1 = c.V0 + 4;
			memory.WriteU32(c.GP + 2100, c.V1);
			c.V0 = memory.ReadU32(c.V0 + 4);
			c.A1 = memory.ReadU32(c.V1 + 4);
			c.A0 = memory.ReadU32(c.V0);
			c.A2 = 108u;
			goto call_800A7124;
		L_800A7028:
			c.V0 = memory.ReadU32(c.GP + 2100);
			c.V1 = c.V0 + 4;
			memory.WriteU32(c.GP + 2100, c.V1);
			c.V0 = memory.ReadU32(c.V0 + 4);
			c.A1 = memory.ReadU32(c.V1 + 4);
			c.A0 = memory.ReadU16(c.V0);
			c.A2 = 108u;
			goto call_800A7124;
		L_800A704C:
			c.V0 = memory.ReadU32(c.GP + 2100);
			c.V1 = c.V0 + 4;
			memory.WriteU32(c.GP + 2100, c.V1);
			c.V0 = memory.ReadU32(c.V0 + 4);
			c.A1 = memory.ReadU32(c.V1 + 4);
			c.A0 = memory.ReadU8(c.V0);
			c.A2 = 108u;
			goto call_800A7124;
		L_800A7070:
			c.V0 = memory.ReadU32(c.GP + 2100);
			c.V1 = c.V0 + 4;
			memory.WriteU32(c.GP + 2100, c.V1);
			c.V0 = memory.ReadU32(c.V0 + 4);
			c.A1 = memory.ReadU32(c.V1 + 4);
			c.A0 = memory.ReadU32(c.V0);
			c.A2 = 108u;
			goto call_800A7124;
		L_800A7094:
			c.V0 = memory.ReadU32(c.GP + 2100);
			c.V1 = c.V0 + 4;
			memory.WriteU32(c.GP + 2100, c.V1);
			c.V0 = memory.ReadU32(c.V0 + 4);
			c.A1 = memory.ReadU32(c.V1 + 4);
			c.A0 = (uint)(short)memory.ReadU16(c.V0);
			c.A2 = 108u;
			goto call_800A7124;
		L_800A70B8:
			c.V0 = memory.ReadU32(c.GP + 2100);
			c.V1 = c.V0 + 4;
			memory.WriteU32(c.GP + 2100, c.V1);
			c.V0 = memory.ReadU32(c.V0 + 4);
			c.A1 = memory.ReadU32(c.V1 + 4);
			c.A0 = (uint)(sbyte)memory.ReadU8(c.V0);
			c.A2 = 108u;
		// Shared tail for numeric directives: after func_800A7124 returns, the argument pointer
		// advances once more, so each such directive consumes two slots, and the state returns to
		// 0.
		call_800A7124:
			c.S0 = c.S0 + 1;
			c.RA = 0x800A70E0;
			func_800A7124(c, m);
			c.V0 = memory.ReadU32(c.GP + 2100);
			c.V0 = c.V0 + 4;
			memory.WriteU32(c.GP + 2100, c.V0);
			c.A0 = 0u;
			goto next_char;
		// Out-of-range state or directive byte: reset to state 0.
		L_800A70F8:
			c.A0 = 0u;
		skip_char:
			c.S0 = c.S0 + 1;
		// Loop test: stops at a zero byte, otherwise recomputes the state-range flag for the check
		// at the top.
		next_char:
			c.V0 = memory.ReadU8(c.S0);
			if (c.V0 == 0x0) {
				break;
			}
			c.V0 = c.A0 < 5 ? 1u : 0u;
		}
		// Reloads S0, S1 and RA from the 32-byte stack frame at SP+16..24 and releases it.
		c.V0 = c.A0 < 5 ? 1u : 0u;
		c.RA = memory.ReadU32(c.SP + 24);
		c.S1 = memory.ReadU32(c.SP + 20);
		c.S0 = memory.ReadU32(c.SP + 16);
		c.SP = c.SP + 32;
	}

	/// <summary>
	/// Performs one state-0 step for the byte at S0. If bytes remain, it continues in func_800A6BC4
	/// with the range flag preset. Otherwise it runs the same epilogue itself.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_800A6BE8(CpuContext c, IMemory m) {
		PSMemory memory = (PSMemory)m;
		c.V1 = memory.ReadU8(c.S0);
		if (c.V1 == c.S1) {
			c.A0 = 1u;
			c.S0 = c.S0 + 1;
		} else {
			c.V0 = memory.ReadU32(c.GP + 2096);
			memory.WriteU8(c.V0, (byte)c.V1);
			c.V0 = c.V0 + 1;
			memory.WriteU32(c.GP + 2096, c.V0);
			c.S0 = c.S0 + 1;
		}
		c.V0 = memory.ReadU8(c.S0);
		if (c.V0 != 0x0) {
			c.V0 = c.A0 < 5 ? 1u : 0u;
			// The loop method returns through its own epilogue, so this method returns right after
			// it.
			func_800A6BC4(c, m);
			return;
		}
		c.V0 = c.A0 < 5 ? 1u : 0u;
		c.RA = memory.ReadU32(c.SP + 24);
		c.S1 = memory.ReadU32(c.SP + 20);
		c.S0 = memory.ReadU32(c.SP + 16);
		c.SP = c.SP + 32;
	}

	/// <summary>
	/// Performs one state-1 directive step with the same handlers as the loop's state 1. It then
	/// continues in func_800A6BC4 or finishes exactly as func_800A6BE8 does.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_800A6C0C(CpuContext c, IMemory m) {
		PSMemory memory = (PSMemory)m;
		c.V0 = memory.ReadU8(c.S0);
		c.V1 = c.V0 - 35;
		c.V0 = c.V1 < 85 ? 1u : 0u;
		// Bytes outside 35..119 fall to the literal copy, as in the loop.
		if (c.V0 == 0x0) {
			c.V0 = 0x800C0000;
			goto L_800A6E30;
		}
		c.V0 = 0x800C0000;
		c.V0 = c.V0 + 28028;
		c.V1 = c.V1 << 2;
		c.V1 = c.V1 + c.V0;
		c.V0 = memory.ReadU32(c.V1);
		switch (c.V0) {
		case 0x800A6C40:
			goto L_800A6C40;
		case 0x800A6C98:
			goto L_800A6C98;
		case 0x800A6CB8:
			goto L_800A6CB8;
		case 0x800A6CE0:
			goto L_800A6CE0;
		case 0x800A6CE8:
			goto L_800A6CE8;
		case 0x800A6CF0:
			goto L_800A6CF0;
		case 0x800A6CF8:
			goto L_800A6CF8;
		case 0x800A6D1C:
			goto L_800A6D1C;
		case 0x800A6D40:
			goto L_800A6D40;
		case 0x800A6D64:
			goto L_800A6D64;
		case 0x800A6D88:
			goto L_800A6D88;
		case 0x800A6DAC:
			goto L_800A6DAC;
		case 0x800A6DD0:
			goto L_800A6DD0;
		case 0x800A6E14:
			goto L_800A6E14;
		case 0x800A6E30:
			goto L_800A6E30;
		default:
			Dispatcher.Call(c, m, c.V0);
			return;
		}
	L_800A6C40:
		c.V1 = memory.ReadU32(c.GP + 2100);
		c.V0 = c.V1 + 4;
		memory.WriteU32(c.GP + 2100, c.V0);
		c.V0 = memory.ReadU32(c.V1 + 4);
		c.A0 = memory.ReadU32(c.GP + 2096);
		c.A1 = memory.ReadU32(c.V0);
		c.S0 = c.S0 + 1;
		c.RA = 0x800A6C64;
		func_800B9B94(c, m);
		c.V0 = memory.ReadU32(c.GP + 2100);
		c.V0 = memory.ReadU32(c.V0);
		c.A0 = memory.ReadU32(c.V0);
		c.RA = 0x800A6C80;
		func_800B33E0(c, m);
		c.V1 = memory.ReadU32(c.GP + 2096);
		c.V1 = c.V1 + c.V0;
		memory.WriteU32(c.GP + 2096, c.V1);
		c.A0 = 0u;
		goto next_char;
	// Low byte of the slot with its top four bits set, as in the loop.
	L_800A6C98:
		c.V1 = memory.ReadU32(c.GP + 2100);
		c.A0 = 0u;
		c.V0 = c.V1 + 4;
		memory.WriteU32(c.GP + 2100, c.V0);
		c.V0 = memory.ReadU8(c.V1 + 4);
		c.V1 = memory.ReadU32(c.GP + 2096);
		c.V0 = c.V0 | 240u;
		goto store_byte;
	L_800A6CB8:
		c.V1 = memory.ReadU32(c.GP + 2100);
		c.V0 = c.V1 + 4;
		memory.WriteU32(c.GP + 2100, c.V0);
		c.V0 = memory.ReadU32(c.V1 + 4);
		c.A0 = 0u;
		c.V0 = memory.ReadU8(c.V0);
		c.V1 = memory.ReadU32(c.GP + 2096);
		c.V0 = c.V0 | 240u;
		goto store_byte;
	L_800A6CE0:
		c.A0 = 3u;
		goto skip_char;
	L_800A6CE8:
		c.A0 = 2u;
		goto skip_char;
	L_800A6CF0:
		c.A0 = 4u;
		goto skip_char;
	// Numeric directives consume two argument slots, one before and one after func_800A7124.
	L_800A6CF8:
		c.V0 = memory.ReadU32(c.GP + 2100);
		c.V1 = c.V0 + 4;
		memory.WriteU32(c.GP + 2100, c.V1);
		c.V0 = memory.ReadU32(c.V0 + 4);
		c.A1 = memory.ReadU32(c.V1 + 4);
		c.A0 = memory.ReadU32(c.V0);
		c.A2 = 32u;
		goto call_800A7124;
	L_800A6D1C:
		c.V0 = memory.ReadU32(c.GP + 2100);
		c.V1 = c.V0 + 4;
		memory.WriteU32(c.GP + 2100, c.V1);
		c.V0 = memory.ReadU32(c.V0 + 4);
		c.A1 = memory.ReadU32(c.V1 + 4);
		c.A0 = memory.ReadU16(c.V0);
		c.A2 = 32u;
		goto call_800A7124;
	L_800A6D40:
		c.V0 = memory.ReadU32(c.GP + 2100);
		c.V1 = c.V0 + 4;
		memory.WriteU32(c.GP + 2100, c.V1);
		c.V0 = memory.ReadU32(c.V0 + 4);
		c.A1 = memory.ReadU32(c.V1 + 4);
		c.A0 = memory.ReadU8(c.V0);
		c.A2 = 32u;
		goto call_800A7124;
	L_800A6D64:
		c.V0 = memory.ReadU32(c.GP + 2100);
		c.V1 = c.V0 + 4;
		memory.WriteU32(c.GP + 2100, c.V1);
		c.V0 = memory.ReadU32(c.V0 + 4);
		c.A1 = memory.ReadU32(c.V1 + 4);
		c.A0 = memory.ReadU32(c.V0);
		c.A2 = 32u;
		goto call_800A7124;
	L_800A6D88:
		c.V0 = memory.ReadU32(c.GP + 2100);
		c.V1 = c.V0 + 4;
		memory.WriteU32(c.GP + 2100, c.V1);
		c.V0 = memory.ReadU32(c.V0 + 4);
		c.A1 = memory.ReadU32(c.V1 + 4);
		c.A0 = (uint)(short)memory.ReadU16(c.V0);
		c.A2 = 32u;
		goto call_800A7124;
	L_800A6DAC:
		c.V0 = memory.ReadU32(c.GP + 2100);
		c.V1 = c.V0 + 4;
		memory.WriteU32(c.GP + 2100, c.V1);
		c.V0 = memory.ReadU32(c.V0 + 4);
		c.A1 = memory.ReadU32(c.V1 + 4);
		c.A0 = (uint)(sbyte)memory.ReadU8(c.V0);
		c.A2 = 32u;
		goto call_800A7124;
	// Same scan for byte 62 after the S1 byte as in the loop; A0 keeps its value.
	L_800A6DD0:
		c.V0 = memory.ReadU8(c.S0);
		if (c.V0 == 0x0) {
			c.V1 = 0u;
			goto skip_char;
		}
		c.V1 = 0u;
		c.A1 = 62u;
		do {
			Interrupts.Poll(c, m);
			if (c.V1 == c.S1 && c.V0 == c.A1) {
				goto skip_char;
			}
			c.V1 = memory.ReadU8(c.S0);
			c.S0 = c.S0 + 1;
			c.V0 = memory.ReadU8(c.S0);
		} while (c.V0 != 0x0);
		c.S0 = c.S0 + 1;
		goto next_char;
	// Uses the halfword at GP+1852 plus 1, with no argument slot consumed.
	L_800A6E14:
		c.A1 = 1u;
		c.A0 = (uint)(short)memory.ReadU16(c.GP + 1852);
		c.A2 = 32u;
		c.A0 = c.A0 + c.A1;
		c.RA = 0x800A6E28;
		func_800A7124(c, m);
		c.A0 = 0u;
		goto skip_char;
	L_800A6E30:
		c.V0 = memory.ReadU32(c.GP + 2096);
		c.V1 = memory.ReadU8(c.S0);
		c.A0 = 0u;
		memory.WriteU8(c.V0, (byte)c.V1);
		c.V0 = c.V0 + 1;
		memory.WriteU32(c.GP + 2096, c.V0);
		c.S0 = c.S0 + 1;
		goto next_char;
	store_byte:
		memory.WriteU8(c.V1, (byte)c.V0);
		c.V1 = c.V1 + 1;
		memory.WriteU32(c.GP + 2096, c.V1);
		c.S0 = c.S0 + 1;
		goto next_char;
	// The argument pointer advances again after the call, completing the two-slot step.
	call_800A7124:
		c.S0 = c.S0 + 1;
		c.RA = 0x800A70E0;
		func_800A7124(c, m);
		c.V0 = memory.ReadU32(c.GP + 2100);
		c.V0 = c.V0 + 4;
		memory.WriteU32(c.GP + 2100, c.V0);
		c.A0 = 0u;
		goto next_char;
	skip_char:
		c.S0 = c.S0 + 1;
	// A nonzero byte hands control to the loop method, which needs V0 to hold the range flag
	// before it is called.
	next_char:
		c.V0 = memory.ReadU8(c.S0);
		if (c.V0 != 0x0) {
			c.V0 = c.A0 < 5 ? 1u : 0u;
			func_800A6BC4(c, m);
			return;
		}
		c.V0 = c.A0 < 5 ? 1u : 0u;
		c.RA = memory.ReadU32(c.SP + 24);
		c.S1 = memory.ReadU32(c.SP + 20);
		c.S0 = memory.ReadU32(c.SP + 16);
		c.SP = c.SP + 32;
	}
}
