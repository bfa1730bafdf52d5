/*
 * Runs one frame of a timed script whose state block is pointed to by GP+0x644. If no block exists
 * yet, func_80064270 may start one. The frame then calls an optional hook, honours two wait flags,
 * and walks ten 0x2C-byte track records from index 9 down to 0. Track 9 holds a command list whose
 * entries fire when their frame number equals the block counter at +0x34; they reposition tracks,
 * bind objects into the slot table at +0x1F0, write object fields and set flags. Tracks 0 to 8
 * interpolate four values towards keyframes, and tracks 3 to 8 apply the result to the object in
 * slot S5−3. Afterwards the counter advances, func_8002D0F4 runs, and func_800646B4 follows when
 * no track or command list stayed active.
 */
namespace Recompiled {
	using System.Runtime.CompilerServices;
	using ZalriVel.Runtime;
	using ZalriVel.Runtime.Context;
	using ZalriVel.Runtime.Memory;
	using ZalriVel.Runtime.Dispatch;

	public static partial class MediEvil_game {
		// func_800648A8
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_800648A8(CpuContext c, IMemory m) {
			// The cast requires m to be a PSMemory. V0 gets the state block pointer, and zero
			// means no script is running yet.
			PSMemory mem = (PSMemory)m;
			c.V0 = mem.ReadU32(c.GP + 0x644);
			// Reserves 0x58 bytes: saved registers at +0x30 to +0x54, the current track offset at
			// +0x28, outgoing stack arguments at +0x10 and +0x14, and a three-word vector at
			// +0x18.
			c.SP = c.SP - 0x58;
			mem.WriteU32(c.SP + 0x4C, c.S7);
			// S7 records whether any track did work this frame and decides at the end whether
			// func_800646B4 is called.
			c.S7 = 0;
			mem.WriteU32(c.SP + 0x54, c.RA);
			mem.WriteU32(c.SP + 0x50, c.FP);
			mem.WriteU32(c.SP + 0x48, c.S6);
			mem.WriteU32(c.SP + 0x44, c.S5);
			mem.WriteU32(c.SP + 0x40, c.S4);
			mem.WriteU32(c.SP + 0x3C, c.S3);
			mem.WriteU32(c.SP + 0x38, c.S2);
			mem.WriteU32(c.SP + 0x34, c.S1);
			// With a live block the start checks are skipped; S0 is saved on both paths so the
			// frame holds the same registers either way.
			if (c.V0 != 0) {
				mem.WriteU32(c.SP + 0x30, c.S0);
				goto L_run_script;
			}
			mem.WriteU32(c.SP + 0x30, c.S0);
			// With no block, a script only starts when GP+0x638 is nonzero and bit 0x100 of the
			// word at 0x80070000−0x11DC is clear. Otherwise the method returns having changed
			// nothing but the saved registers.
			c.V0 = mem.ReadU32(c.GP + 0x638);
			if (c.V0 == 0) {
				c.V0 = 0x80070000;
				goto L_epilogue;
			}
			c.V0 = 0x80070000;
			c.V0 = mem.ReadU32(c.V0 - 0x11DC);
			c.V0 = c.V0 & 0x100;
			if (c.V0 != 0) goto L_epilogue;
			c.RA = 0x8006490C;
			// After this call the block pointer is read again from GP+0x644 and used directly.
			func_80064270(c, m);
			// Sets bit 0 of GP+0x760, then calls the optional hook stored at +0x2C of the record
			// that block+0x24 points to.
			L_run_script:
			c.V0 = mem.ReadU32(c.GP + 0x644);
			c.V1 = mem.ReadU32(c.V0 + 0x24);
			c.V0 = mem.ReadU32(c.GP + 0x760);
			c.V1 = mem.ReadU32(c.V1 + 0x2C);
			c.V0 = c.V0 | 0x1;
			mem.WriteU32(c.GP + 0x760, c.V0);
			if (c.V1 != 0) {
				c.RA = 0x80064938;
				Dispatcher.Call(c, m, c.V1);
			}
			// Bit 0x1000 of the flags at block+0x20 is a hold. While bit 0x10 of GP+0x6CC is set,
			// the whole update returns early. Once that bit clears, the hold bit is dropped, and
			// func_8006DB8C runs first if GP+0x610 is zero. The handler at L_80065098 sets this
			// bit.
			c.V0 = mem.ReadU32(c.GP + 0x644);
			c.V0 = mem.ReadU32(c.V0 + 0x20);
			c.V0 = c.V0 & 0x1000;
			if (c.V0 == 0) goto L_check_wait_flag;
			c.V0 = mem.ReadU32(c.GP + 0x610);
			if (c.V0 != 0) goto L_check_pause;
			c.V0 = mem.ReadU32(c.GP + 0x6CC);
			c.V0 = c.V0 & 0x10;
			if (c.V0 != 0) goto L_epilogue;
			c.RA = 0x80064980;
			func_8006DB8C(c, m);
			goto L_clear_pause_flag;
			// Reached when a command sets bit 0x2000: the remaining tracks are skipped and S7 is
			// forced to 0, so func_800646B4 runs after the counter update.
			L_stopped:
			Interrupts.Poll(c, m);
			c.S7 = 0;
			goto L_finish;
			L_check_pause:
			c.V0 = mem.ReadU32(c.GP + 0x6CC);
			c.V0 = c.V0 & 0x10;
			if (c.V0 != 0) goto L_epilogue;
			L_clear_pause_flag:
			c.V0 = mem.ReadU32(c.GP + 0x644);
			c.V1 = mem.ReadU32(c.V0 + 0x20);
			c.A0 = 0xFFFFEFFF;
			c.V1 = c.V1 & c.A0;
			mem.WriteU32(c.V0 + 0x20, c.V1);
			// Bit 0x800 waits until GP+0x63C equals the target at block+0x30, which L_80064F7C
			// sets. Until then the frame is skipped, including the counter increment. On a match,
			// both GP+0x63C and the bit are cleared.
			L_check_wait_flag:
			c.A0 = mem.ReadU32(c.GP + 0x644);
			c.V0 = mem.ReadU32(c.A0 + 0x20);
			c.V0 = c.V0 & 0x800;
			if (c.V0 == 0) {
				// S5 is the track index, counting down from 9 to 0; each branch sets it to 9
				// before the loop.
				c.S5 = 9;
				goto L_setup_tracks;
			}
			c.S5 = 9;
			c.V1 = mem.ReadU32(c.GP + 0x63C);
			c.V0 = mem.ReadU32(c.A0 + 0x30);
			if (c.V1 != c.V0) {
				c.V1 = 0xFFFFF7FF;
				goto L_epilogue;
			}
			c.V1 = 0xFFFFF7FF;
			c.V0 = mem.ReadU32(c.A0 + 0x20);
			mem.WriteU32(c.GP + 0x63C, 0);
			c.V0 = c.V0 & c.V1;
			mem.WriteU32(c.A0 + 0x20, c.V0);
			c.S5 = 9;
			// S4 and S6−0xC18 both address the three-word vector at 0x80070000−0xC18, which
			// handlers read after calling func_80064194 or func_80064230. FP addresses a fixed
			// area used only by L_80065044.
			L_setup_tracks:
			c.S6 = 0x80070000;
			c.S4 = c.S6 - 0xC18;
			c.V0 = 0x80070000;
			c.FP = c.V0 - 0x119C;
			// SP+0x28 holds the current track's offset inside the block. It starts at 0x1C4 = 0x38
			// + 9×0x2C and drops by 0x2C per step, so track i sits at block+0x38+i×0x2C.
			c.T0 = 0x1C4;
			mem.WriteU32(c.SP + 0x28, c.T0);
			L_track_loop:
			Interrupts.Poll(c, m);
			c.V1 = mem.ReadU32(c.GP + 0x644);
			c.T0 = mem.ReadU32(c.SP + 0x28);
			c.V0 = 9;
			// Only track 9 carries the command list; tracks 8 to 0 take the keyframe path at
			// L_track.
			if (c.S5 != c.V0) {
				c.S3 = c.V1 + c.T0;
				goto L_track;
			}
			c.S3 = c.V1 + c.T0;
			L_command_loop:
			Interrupts.Poll(c, m);
			// Track+0x28 points at the next command. The list stops when that pointer is null or
			// when the command's signed frame number at +8 differs from the counter at block+0x34,
			// so all commands due in the same frame run now.
			c.A0 = mem.ReadU32(c.S3 + 0x28);
			if (c.A0 == 0) goto L_commands_done;
			c.V0 = mem.ReadU32(c.GP + 0x644);
			c.V1 = (uint)(short)mem.ReadU16(c.A0 + 0x8);
			c.V0 = mem.ReadU32(c.V0 + 0x34);
			if (c.V1 != c.V0) goto L_commands_done;
			c.V1 = mem.ReadU32(c.A0 + 0xC);
			// The command type is at +0xC, and types of 26 or more skip straight to the next
			// command. Arguments start at command+0x10, and S1 points at them for every handler.
			c.V0 = (uint)(c.V1 < 26 ? 1 : 0);
			if (c.V0 == 0) {
				c.S1 = c.A0 + 0x10;
				goto L_command_next;
			}
			c.S1 = c.A0 + 0x10;
			// Reads the handler address from the table at 0x800C60D0 at type×4 and jumps to the
			// matching label. An address matching none is invoked through Dispatcher.Call, and the
			// method returns at once.
			c.V0 = 0x800C0000;
			c.V0 = c.V0 + 0x60D0;
			c.V1 = c.V1 << 2;
			c.V1 = c.V1 + c.V0;
			c.V0 = mem.ReadU32(c.V1 + 0);
			uint jumpAddr = c.V0;
			if (jumpAddr == 0x80064A88) goto L_80064A88;
			if (jumpAddr == 0x80064A9C) goto L_80064A9C;
			if (jumpAddr == 0x80064AB0) goto L_80064AB0;
			if (jumpAddr == 0x80064ACC) goto L_80064ACC;
			if (jumpAddr == 0x80064B3C) goto L_80064B3C;
			if (jumpAddr == 0x80064B8C) goto L_80064B8C;
			if (jumpAddr == 0x80064C0C) goto L_80064C0C;
			if (jumpAddr == 0x80064C20) goto L_80064C20;
			if (jumpAddr == 0x80064C6C) goto L_80064C6C;
			if (jumpAddr == 0x80064D04) goto L_80064D04;
			if (jumpAddr == 0x80064D30) goto L_80064D30;
			if (jumpAddr == 0x80064D64) goto L_80064D64;
			if (jumpAddr == 0x80064DC0) goto L_80064DC0;
			if (jumpAddr == 0x80064DEC) goto L_80064DEC;
			if (jumpAddr == 0x80064E18) goto L_80064E18;
			if (jumpAddr == 0x80064E50) goto L_80064E50;
			if (jumpAddr == 0x80064E9C) goto L_80064E9C;
			if (jumpAddr == 0x80064ED8) goto L_80064ED8;
			if (jumpAddr == 0x80064EF8) goto L_80064EF8;
			if (jumpAddr == 0x80064F14) goto L_80064F14;
			if (jumpAddr == 0x80064F30) goto L_80064F30;
			if (jumpAddr == 0x80064F3C) goto L_80064F3C;
			if (jumpAddr == 0x80064F7C) goto L_80064F7C;
			if (jumpAddr == 0x80064FB4) goto L_80064FB4;
			if (jumpAddr == 0x80065044) goto L_80065044;
			if (jumpAddr == 0x80065098) goto L_80065098;
			Dispatcher.Call(c, m, c.V0);
			return;
			// Toggles bit 0x400, which stops keyframe tracks from loading their next key once the
			// current segment ends.
			L_80064A88:
			c.V1 = mem.ReadU32(c.GP + 0x644);
			c.V0 = mem.ReadU32(c.V1 + 0x20);
			c.V0 = c.V0 ^ 0x400;
			goto L_store_flags;
			// Toggles bit 0x200, which makes the end of the frame pass GP+0x478 to func_8002D0F4
			// instead of block+0x2C.
			L_80064A9C:
			c.V1 = mem.ReadU32(c.GP + 0x644);
			c.V0 = mem.ReadU32(c.V1 + 0x20);
			c.V0 = c.V0 ^ 0x200;
			goto L_store_flags;
			// Calls the function whose address is argument 0, with argument 1 in A0.
			L_80064AB0:
			c.A0 = mem.ReadU32(c.S1 + 0x4);
			c.V0 = mem.ReadU32(c.S1 + 0x0);
			c.RA = 0x80064AC4;
			Dispatcher.Call(c, m, c.V0);
			goto L_command_next;
			// Argument 0 is a track index x. The shifts compute ((3x)<<2 − x)<<2 = 44x = x×0x2C,
			// so adding 0x38 gives the track record; for example, index 2 gives block+0x90.
			L_80064ACC:
			c.V1 = mem.ReadU32(c.S1 + 0x0);
			c.A0 = c.S1 + 0x4;
			c.V0 = c.V1 << 1;
			c.V0 = c.V0 + c.V1;
			c.V0 = c.V0 << 2;
			c.V0 = c.V0 - c.V1;
			c.V0 = c.V0 << 2;
			c.V1 = mem.ReadU32(c.GP + 0x644);
			c.V0 = c.V0 + 0x38;
			c.S0 = c.V1 + c.V0;
			c.RA = 0x80064AF8;
			func_80064194(c, m);
			// The vector filled by func_80064194 is shifted left 16 in place, then copied into
			// track words +0, +4 and +8; argument 4 goes to +0xC.
			c.A0 = mem.ReadU32(c.S6 - 0xC18);
			c.A0 = c.A0 << 16;
			mem.WriteU32(c.S6 - 0xC18, c.A0);
			c.V0 = mem.ReadU32(c.S4 + 0x4);
			c.V1 = mem.ReadU32(c.S4 + 0x8);
			c.V0 = c.V0 << 16;
			c.V1 = c.V1 << 16;
			mem.WriteU32(c.S4 + 0x4, c.V0);
			mem.WriteU32(c.S4 + 0x8, c.V1);
			mem.WriteU32(c.S0 + 0x0, c.A0);
			c.V0 = mem.ReadU32(c.S4 + 0x4);
			mem.WriteU32(c.S0 + 0x4, c.V0);
			c.V0 = mem.ReadU32(c.S4 + 0x8);
			mem.WriteU32(c.S0 + 0x8, c.V0);
			goto L_store_fourth_word;
			// Same as the previous handler, except that arguments 1 to 3 are copied into the track
			// unshifted.
			L_80064B3C:
			c.V1 = mem.ReadU32(c.S1 + 0x0);
			c.A0 = mem.ReadU32(c.S1 + 0x4);
			c.V0 = c.V1 << 1;
			c.V0 = c.V0 + c.V1;
			c.V0 = c.V0 << 2;
			c.V0 = c.V0 - c.V1;
			c.V0 = c.V0 << 2;
			c.V1 = mem.ReadU32(c.GP + 0x644);
			c.V0 = c.V0 + 0x38;
			c.S0 = c.V1 + c.V0;
			mem.WriteU32(c.S0 + 0x0, c.A0);
			c.V0 = mem.ReadU32(c.S1 + 0x8);
			mem.WriteU32(c.S0 + 0x4, c.V0);
			c.V0 = mem.ReadU32(c.S1 + 0xC);
			mem.WriteU32(c.S0 + 0x8, c.V0);
			L_store_fourth_word:
			c.V0 = mem.ReadU32(c.S1 + 0x10);
			mem.WriteU32(c.S0 + 0xC, c.V0);
			goto L_command_next;
			// S2 is a slot index. func_80064194 reads a vector from argument offset +0xC.
			// func_80043434 then gets the halfword and byte arguments in A0 and A1, the vector's
			// low halves in A2, A3 and stack +0x10, and argument halfword +0x18 on stack +0x14.
			L_80064B8C:
			c.S2 = mem.ReadU32(c.S1 + 0x0);
			c.A0 = c.S1 + 0xC;
			c.RA = 0x80064B98;
			func_80064194(c, m);
			c.V0 = mem.ReadU16(c.S4 + 0x8);
			c.A0 = mem.ReadU16(c.S1 + 0x4);
			c.A1 = mem.ReadU8(c.S1 + 0x8);
			c.A2 = mem.ReadU16(c.S6 - 0xC18);
			mem.WriteU32(c.SP + 0x10, c.V0);
			c.V0 = mem.ReadU16(c.S1 + 0x18);
			c.A3 = mem.ReadU16(c.S4 + 0x4);
			mem.WriteU32(c.SP + 0x14, c.V0);
			c.RA = 0x80064BBC;
			func_80043434(c, m);
			c.V0 = 0x80070000;
			c.V0 = c.V0 - 0x1670;
			// Sets bit 0x4 and bit 0x40 in two words of the area at 0x80070000−0x1670.
			// func_800434EC's return value then becomes the current object at 0x1F8000A4.
			c.V1 = mem.ReadU32(c.V0 + 0x28);
			c.A0 = mem.ReadU32(c.V0 + 0x2C);
			c.V1 = c.V1 | 0x4;
			c.A0 = c.A0 | 0x40;
			mem.WriteU32(c.V0 + 0x28, c.V1);
			mem.WriteU32(c.V0 + 0x2C, c.A0);
			c.RA = 0x80064BE0;
			func_800434EC(c, m);
			c.At = 0x1F800000;
			mem.WriteU32(c.At + 0xA4, c.V0);
			// The track for slot S2 is track S2+3, because 0xBC = 0x38 + 3×0x2C. Its +0xC word
			// gets argument +0x18 shifted left 16.
			c.V0 = c.S2 << 1;
			c.V0 = c.V0 + c.S2;
			c.V0 = c.V0 << 2;
			c.V0 = c.V0 - c.S2;
			c.V0 = c.V0 << 2;
			c.A0 = mem.ReadU32(c.GP + 0x644);
			c.V1 = mem.ReadU32(c.S1 + 0x18);
			c.V0 = c.V0 + 0xBC;
			goto L_store_height;
			// Picks the object either through the pointer at GP+0x568 (field +0x530) or directly
			// from GP+0x560, then binds it to slot argument 0.
			L_80064C0C:
			c.V0 = mem.ReadU32(c.GP + 0x568);
			c.V0 = mem.ReadU32(c.V0 + 0x530);
			goto L_store_object_slot;
			L_80064C20:
			c.V0 = mem.ReadU32(c.GP + 0x560);
			L_store_object_slot:
			c.At = 0x1F800000;
			mem.WriteU32(c.At + 0xA4, c.V0);
			c.S2 = mem.ReadU32(c.S1 + 0x0);
			c.V1 = 0x1F800000;
			c.V1 = mem.ReadU32(c.V1 + 0xA4);
			c.A0 = mem.ReadU32(c.GP + 0x644);
			c.V0 = c.S2 << 1;
			c.V0 = c.V0 + c.S2;
			c.V0 = c.V0 << 2;
			c.V0 = c.V0 - c.S2;
			c.V0 = c.V0 << 2;
			// The track's fourth value is the signed halfword at +0x42 of the record at
			// object+0x80.
			c.V1 = mem.ReadU32(c.V1 + 0x80);
			c.V0 = c.V0 + 0xBC;
			c.V1 = (uint)(short)mem.ReadU16(c.V1 + 0x42);
			L_store_height:
			c.S0 = c.A0 + c.V0;
			c.V1 = c.V1 << 16;
			mem.WriteU32(c.S0 + 0xC, c.V1);
			goto L_store_position;
			// func_80049B64(argument 1, 10) returns the object. The fourth value is the byte at
			// +0x11 of the record at object+0xC, shifted left 20.
			L_80064C6C:
			c.A0 = mem.ReadU32(c.S1 + 0x4);
			c.S2 = mem.ReadU32(c.S1 + 0x0);
			c.A1 = 0xA;
			c.RA = 0x80064C7C;
			func_80049B64(c, m);
			c.V1 = c.S2 << 1;
			c.V1 = c.V1 + c.S2;
			c.V1 = c.V1 << 2;
			c.V1 = c.V1 - c.S2;
			c.V1 = c.V1 << 2;
			c.V1 = c.V1 + 0xBC;
			c.At = 0x1F800000;
			mem.WriteU32(c.At + 0xA4, c.V0);
			c.V0 = mem.ReadU32(c.V0 + 0xC);
			c.A0 = mem.ReadU32(c.GP + 0x644);
			c.V0 = mem.ReadU8(c.V0 + 0x11);
			c.S0 = c.A0 + c.V1;
			c.V0 = c.V0 << 20;
			mem.WriteU32(c.S0 + 0xC, c.V0);
			// Shared tail: copies the object's words at +0x24, +0x28 and +0x2C, each shifted left
			// 16, into track +0, +4 and +8, and stores the object in slot S2 at block+0x1F0.
			L_store_position:
			c.A0 = 0x1F800000;
			c.A0 = mem.ReadU32(c.A0 + 0xA4);
			c.V0 = mem.ReadU32(c.A0 + 0x24);
			c.V0 = c.V0 << 16;
			mem.WriteU32(c.S0 + 0x0, c.V0);
			c.V0 = mem.ReadU32(c.A0 + 0x28);
			c.V0 = c.V0 << 16;
			mem.WriteU32(c.S0 + 0x4, c.V0);
			c.V0 = mem.ReadU32(c.A0 + 0x2C);
			c.V0 = c.V0 << 16;
			mem.WriteU32(c.S0 + 0x8, c.V0);
			c.V0 = mem.ReadU32(c.GP + 0x644);
			c.V1 = c.S2 << 2;
			c.V0 = c.V0 + c.V1;
			mem.WriteU32(c.V0 + 0x1F0, c.A0);
			goto L_command_next;
			// Handlers from here on call func_800653CC with a slot index from argument 0, then
			// read the object pointer at 0x1F8000A4. This one also calls func_800653EC and empties
			// the slot.
			L_80064D04:
			c.A0 = mem.ReadU32(c.S1 + 0x0);
			c.RA = 0x80064D10;
			func_800653CC(c, m);
			c.RA = 0x80064D18;
			func_800653EC(c, m);
			c.V0 = mem.ReadU32(c.S1 + 0x0);
			c.V1 = mem.ReadU32(c.GP + 0x644);
			c.V0 = c.V0 << 2;
			c.V1 = c.V1 + c.V0;
			mem.WriteU32(c.V1 + 0x1F0, 0);
			goto L_command_next;
			// Stores the object at block+0x2C and clears bit 0x200, so func_8002D0F4 receives it
			// at the end of the frame.
			L_80064D30:
			c.A0 = mem.ReadU32(c.S1 + 0x0);
			c.RA = 0x80064D3C;
			func_800653CC(c, m);
			c.A0 = mem.ReadU32(c.GP + 0x644);
			c.V0 = 0x1F800000;
			c.V0 = mem.ReadU32(c.V0 + 0xA4);
			mem.WriteU32(c.A0 + 0x2C, c.V0);
			c.V0 = mem.ReadU32(c.A0 + 0x20);
			c.V1 = 0xFFFFFDFF;
			c.V0 = c.V0 & c.V1;
			mem.WriteU32(c.A0 + 0x20, c.V0);
			goto L_command_next;
			L_80064D64:
			c.A0 = mem.ReadU32(c.S1 + 0x0);
			c.RA = 0x80064D70;
			func_800653CC(c, m);
			// Passes the object, two constant addresses, −1 and a stack argument of 12 to
			// func_80043C44. It then calls func_8002348C with the word at +0x10 of the record at
			// object+0x6C, 0 and 12.
			c.A1 = 0x80060000;
			c.A1 = c.A1 + 0x54BC;
			c.A2 = 0x80040000;
			c.A2 = c.A2 + 0x3E10;
			c.A3 = 0xFFFFFFFF;
			c.A0 = 0x1F800000;
			c.A0 = mem.ReadU32(c.A0 + 0xA4);
			c.V0 = 0xC;
			mem.WriteU32(c.SP + 0x10, c.V0);
			c.RA = 0x80064D98;
			func_80043C44(c, m);
			c.V0 = 0x1F800000;
			c.V0 = mem.ReadU32(c.V0 + 0xA4);
			c.V0 = mem.ReadU32(c.V0 + 0x6C);
			c.A1 = 0;
			c.A0 = mem.ReadU32(c.V0 + 0x10);
			c.A2 = 0xC;
			c.RA = 0x80064DB8;
			func_8002348C(c, m);
			goto L_command_next;
			L_80064DC0:
			c.A0 = mem.ReadU32(c.S1 + 0x0);
			c.RA = 0x80064DCC;
			func_800653CC(c, m);
			c.A0 = 0x1F800000;
			c.A0 = mem.ReadU32(c.A0 + 0xA4);
			c.RA = 0x80064DDC;
			func_80065618(c, m);
			// func_80065618 returns a record whose +0x10 pointer gets argument 1 at +4. The next
			// handler writes +0 instead, and the one after writes both.
			c.A0 = mem.ReadU32(c.V0 + 0x10);
			c.V0 = mem.ReadU32(c.S1 + 0x4);
			mem.WriteU32(c.A0 + 0x4, c.V0);
			goto L_command_next;
			L_80064DEC:
			c.A0 = mem.ReadU32(c.S1 + 0x0);
			c.RA = 0x80064DF8;
			func_800653CC(c, m);
			c.A0 = 0x1F800000;
			c.A0 = mem.ReadU32(c.A0 + 0xA4);
			c.RA = 0x80064E08;
			func_80065618(c, m);
			c.A0 = mem.ReadU32(c.V0 + 0x10);
			c.V0 = mem.ReadU32(c.S1 + 0x4);
			mem.WriteU32(c.A0 + 0x0, c.V0);
			goto L_command_next;
			L_80064E18:
			c.A0 = mem.ReadU32(c.S1 + 0x0);
			c.RA = 0x80064E24;
			func_800653CC(c, m);
			c.A0 = 0x1F800000;
			c.A0 = mem.ReadU32(c.A0 + 0xA4);
			c.RA = 0x80064E34;
			func_80065618(c, m);
			c.A0 = mem.ReadU32(c.V0 + 0x10);
			c.V0 = mem.ReadU32(c.S1 + 0x4);
			mem.WriteU32(c.A0 + 0x4, c.V0);
			c.V0 = mem.ReadU32(c.S1 + 0x8);
			mem.WriteU32(c.A0 + 0x0, c.V0);
			goto L_command_next;
			L_80064E50:
			c.A0 = mem.ReadU32(c.S1 + 0x0);
			c.RA = 0x80064E5C;
			func_800653CC(c, m);
			// Writes the low halves of the vector read from the arguments into halfwords +8, +0xA
			// and +0xC of the record at object+0x80.
			c.A0 = c.S1 + 0x4;
			c.RA = 0x80064E64;
			func_80064194(c, m);
			c.A0 = 0x1F800000;
			c.A0 = mem.ReadU32(c.A0 + 0xA4);
			c.V0 = mem.ReadU16(c.S6 - 0xC18);
			c.V1 = mem.ReadU32(c.A0 + 0x80);
			mem.WriteU16(c.V1 + 0x8, (ushort)c.V0);
			c.V1 = mem.ReadU32(c.A0 + 0x80);
			c.V0 = mem.ReadU16(c.S4 + 0x4);
			mem.WriteU16(c.V1 + 0xA, (ushort)c.V0);
			c.V1 = mem.ReadU32(c.A0 + 0x80);
			c.V0 = mem.ReadU16(c.S4 + 0x8);
			mem.WriteU16(c.V1 + 0xC, (ushort)c.V0);
			goto L_command_next;
			L_80064E9C:
			c.A0 = mem.ReadU32(c.S1 + 0x0);
			c.RA = 0x80064EA8;
			func_800653CC(c, m);
			c.A0 = 0x1F800000;
			c.A0 = mem.ReadU32(c.A0 + 0xA4);
			c.RA = 0x80064EB8;
			func_80065618(c, m);
			c.A0 = mem.ReadU32(c.V0 + 0x10);
			// Copies the object bound to slot argument 1 into +8 of the record reached through
			// func_80065618; an empty slot copies 0.
			c.S2 = mem.ReadU32(c.S1 + 0x4);
			c.V0 = mem.ReadU32(c.GP + 0x644);
			c.V1 = c.S2 << 2;
			c.V0 = c.V0 + c.V1;
			c.V0 = mem.ReadU32(c.V0 + 0x1F0);
			mem.WriteU32(c.A0 + 0x8, c.V0);
			goto L_command_next;
			L_80064ED8:
			c.A0 = mem.ReadU32(c.S1 + 0x0);
			c.RA = 0x80064EE4;
			func_800653CC(c, m);
			c.A0 = mem.ReadU32(c.S1 + 0x4);
			c.A1 = 1;
			c.RA = 0x80064EF0;
			func_80046D74(c, m);
			goto L_command_next;
			// Writes byte argument 1 into the table at 0x80070000−0x16D4, at index argument 0 plus
			// 8.
			L_80064EF8:
			c.V0 = 0x80070000;
			c.V0 = c.V0 - 0x16D4;
			c.V1 = mem.ReadU32(c.S1 + 0x0);
			c.A0 = mem.ReadU8(c.S1 + 0x4);
			c.V1 = c.V1 + c.V0;
			mem.WriteU8(c.V1 + 0x8, (byte)c.A0);
			goto L_command_next;
			L_80064F14:
			c.A0 = mem.ReadU32(c.S1 + 0x0);
			c.A1 = 1;
			c.A2 = 0;
			c.A3 = 0x7FFF;
			c.RA = 0x80064F28;
			func_8005E37C(c, m);
			goto L_command_next;
			// Both forms call func_80066E28 with halfword argument 0, A1 = A3 = 0 and zero on the
			// stack. This form passes A2 = 0, and the next passes a pointer to a copy of the
			// vector at SP+0x18.
			L_80064F30:
			c.A1 = 0;
			c.A2 = c.A1;
			goto L_call_80066E28;
			L_80064F3C:
			c.A0 = c.S1 + 0x4;
			c.RA = 0x80064F44;
			func_80064194(c, m);
			c.A1 = 0;
			c.V0 = mem.ReadU32(c.S6 - 0xC18);
			c.V1 = mem.ReadU32(c.S4 + 0x4);
			c.A0 = mem.ReadU32(c.S4 + 0x8);
			c.A2 = c.SP + 0x18;
			mem.WriteU32(c.SP + 0x18, c.V0);
			mem.WriteU32(c.SP + 0x1C, c.V1);
			mem.WriteU32(c.SP + 0x20, c.A0);
			L_call_80066E28:
			c.A0 = mem.ReadU16(c.S1 + 0x0);
			c.A3 = c.A1;
			mem.WriteU32(c.SP + 0x10, 0);
			c.RA = 0x80064F74;
			func_80066E28(c, m);
			goto L_command_next;
			// Sets wait bit 0x800 with target argument 0, unless GP+0x63C already equals it.
			L_80064F7C:
			c.V1 = mem.ReadU32(c.GP + 0x63C);
			c.V0 = mem.ReadU32(c.S1 + 0x0);
			if (c.V1 == c.V0) goto L_command_next;
			c.V0 = mem.ReadU32(c.GP + 0x644);
			c.V1 = mem.ReadU32(c.V0 + 0x20);
			c.V1 = c.V1 | 0x800;
			mem.WriteU32(c.V0 + 0x20, c.V1);
			c.V1 = mem.ReadU32(c.S1 + 0x0);
			mem.WriteU32(c.V0 + 0x30, c.V1);
			goto L_command_next;
			// Argument −1 only clears GP+0x634. Otherwise the object's fields from +0x10 to +0x2C
			// are copied to block +0 to +0x1C, with +0x20 copied as a halfword to +0x10.
			L_80064FB4:
			c.A0 = mem.ReadU32(c.S1 + 0x0);
			c.V0 = 0xFFFFFFFF;
			if (c.A0 == c.V0) {
				mem.WriteU32(c.GP + 0x634, 0);
				goto L_command_next;
			}
			c.RA = 0x80064FD8;
			func_800653CC(c, m);
			c.V1 = 0x1F800000;
			c.V1 = mem.ReadU32(c.V1 + 0xA4);
			c.A0 = mem.ReadU32(c.GP + 0x644);
			c.V0 = mem.ReadU32(c.V1 + 0x10);
			mem.WriteU32(c.A0 + 0, c.V0);
			c.V0 = mem.ReadU32(c.V1 + 0x14);
			mem.WriteU32(c.A0 + 0x4, c.V0);
			c.V0 = mem.ReadU32(c.V1 + 0x18);
			mem.WriteU32(c.A0 + 0x8, c.V0);
			c.V0 = mem.ReadU32(c.V1 + 0x1C);
			mem.WriteU32(c.A0 + 0xC, c.V0);
			c.V0 = mem.ReadU16(c.V1 + 0x20);
			mem.WriteU16(c.A0 + 0x10, (ushort)c.V0);
			c.V0 = mem.ReadU32(c.V1 + 0x24);
			mem.WriteU32(c.A0 + 0x14, c.V0);
			c.V0 = mem.ReadU32(c.V1 + 0x28);
			mem.WriteU32(c.A0 + 0x18, c.V0);
			c.V0 = mem.ReadU32(c.V1 + 0x2C);
			mem.WriteU32(c.A0 + 0x1C, c.V0);
			goto L_command_next;
			// Writes FP+0x98 as argument 0, or FP+0x9C when that is −1, with bit 0x8000 set.
			// func_8006DBD8(GP+0x664) follows only while bit 0x10 of GP+0x6CC is clear.
			L_80065044:
			c.V1 = mem.ReadU32(c.S1 + 0x0);
			c.V0 = 0xFFFFFFFF;
			if (c.V1 == c.V0) {
				c.V0 = mem.ReadU16(c.FP + 0x9C);
				c.V0 = c.V0 | 0x8000;
			} else {
				c.V0 = mem.ReadU16(c.S1 + 0x0);
				c.V0 = c.V0 | 0x8000;
			}
			mem.WriteU16(c.FP + 0x98, (ushort)c.V0);
			c.V0 = mem.ReadU32(c.GP + 0x6CC);
			c.V0 = c.V0 & 0x10;
			if (c.V0 != 0) goto L_command_next;
			c.A0 = mem.ReadU16(c.GP + 0x664);
			c.RA = 0x80065090;
			func_8006DBD8(c, m);
			goto L_command_next;
			// Sets hold bit 0x1000 only when bit 0x10 of GP+0x6CC is set. V1 holds the block, so
			// L_store_flags writes the flags back.
			L_80065098:
			c.V0 = mem.ReadU32(c.GP + 0x6CC);
			c.V0 = c.V0 & 0x10;
			if (c.V0 == 0) goto L_command_next;
			c.V1 = mem.ReadU32(c.GP + 0x644);
			c.V0 = mem.ReadU32(c.V1 + 0x20);
			c.V0 = c.V0 | 0x1000;
			L_store_flags:
			mem.WriteU32(c.V1 + 0x20, c.V0);
			// Bit 0x2000 ends the whole update. Otherwise the command pointer moves on by the
			// signed size at command+0xA, and a 0 from func_80065424 clears it, ending the list.
			L_command_next:
			c.V0 = mem.ReadU32(c.GP + 0x644);
			c.V0 = mem.ReadU32(c.V0 + 0x20);
			c.V0 = c.V0 & 0x2000;
			if (c.V0 != 0) {
				c.A0 = c.S3;
				goto L_stopped;
			}
			c.A0 = c.S3;
			c.V0 = mem.ReadU32(c.S3 + 0x28);
			c.V1 = (uint)(short)mem.ReadU16(c.V0 + 0xA);
			c.V0 = c.V0 + c.V1;
			mem.WriteU32(c.S3 + 0x28, c.V0);
			c.RA = 0x800650FC;
			func_80065424(c, m);
			if (c.V0 == 0) {
				mem.WriteU32(c.S3 + 0x28, 0);
			}
			goto L_command_loop;
			// A list with a command still pending keeps the script active through S7.
			L_commands_done:
			c.V0 = mem.ReadU32(c.S3 + 0x28);
			if (c.V0 == 0) goto L_next_track;
			c.S7 = 1;
			goto L_next_track;
			// +0x26 counts elapsed frames and +0x24 holds the segment length. While they differ
			// the track interpolates; otherwise it may load the next key.
			L_track:
			c.A3 = (uint)(short)mem.ReadU16(c.S3 + 0x26);
			c.A2 = (uint)(short)mem.ReadU16(c.S3 + 0x24);
			if (c.A3 != c.A2) goto L_interpolate;
			// V1 still holds the block pointer read at the loop head.
			c.V0 = mem.ReadU32(c.V1 + 0x20);
			c.V0 = c.V0 & 0x400;
			if (c.V0 != 0) goto L_next_track;
			c.A0 = c.S3;
			c.RA = 0x80065154;
			// Only a result of 1 loads a new key; any other value leaves the track idle this frame
			// without setting S7.
			func_80065424(c, m);
			c.V1 = 1;
			if (c.V0 != c.V1) goto L_next_track;
			c.S0 = mem.ReadU32(c.S3 + 0x28);
			c.A0 = c.S0 + 0x10;
			c.RA = 0x8006516C;
			func_80064230(c, m);
			// func_80064230 fills the vector from key+0x10. Each delta is the target minus the
			// current integer part. The halfword at +2 is the upper half of word +0, which is
			// stored shifted by 16; +6, +0xA and +0xE work the same way. The fourth target is the
			// signed halfword at key+0x16.
			c.V1 = (uint)(short)mem.ReadU16(c.S3 + 0x2);
			c.V0 = mem.ReadU32(c.S6 - 0xC18);
			c.V0 = c.V0 - c.V1;
			c.V1 = (uint)(short)mem.ReadU16(c.S3 + 0x6);
			mem.WriteU32(c.S3 + 0x10, c.V0);
			c.V0 = mem.ReadU32(c.S4 + 0x4);
			c.V0 = c.V0 - c.V1;
			c.V1 = (uint)(short)mem.ReadU16(c.S3 + 0xA);
			mem.WriteU32(c.S3 + 0x14, c.V0);
			c.V0 = mem.ReadU32(c.S4 + 0x8);
			c.V0 = c.V0 - c.V1;
			mem.WriteU32(c.S3 + 0x18, c.V0);
			c.V0 = (uint)(short)mem.ReadU16(c.S0 + 0x16);
			c.V1 = (uint)(short)mem.ReadU16(c.S3 + 0xE);
			c.V0 = c.V0 - c.V1;
			mem.WriteU32(c.S3 + 0x1C, c.V0);
			c.V0 = mem.ReadU32(c.S0 + 0xC);
			c.V1 = mem.ReadU32(c.GP + 0x644);
			mem.WriteU32(c.S3 + 0x20, c.V0);
			c.V0 = mem.ReadU32(c.S3 + 0x28);
			// The length is the key's frame at +8 minus the counter's low half; for example, key
			// frame 40 at counter 30 gives 10. Elapsed restarts at 0, and the key pointer advances
			// by its size at +0xA.
			c.A0 = mem.ReadU16(c.V1 + 0x34);
			c.V1 = mem.ReadU32(c.S3 + 0x28);
			c.V0 = mem.ReadU16(c.V0 + 0x8);
			mem.WriteU16(c.S3 + 0x26, (ushort)0);
			c.V0 = c.V0 - c.A0;
			mem.WriteU16(c.S3 + 0x24, (ushort)c.V0);
			c.V0 = (uint)(short)mem.ReadU16(c.V1 + 0xA);
			c.V1 = c.V1 + c.V0;
			mem.WriteU32(c.S3 + 0x28, c.V1);
			goto L_advance;
			// Each of the four values has func_8005AF44(track word +0x20, delta, length, elapsed)
			// added to it. The first call's A2 and A3 were loaded at L_track.
			L_interpolate:
			c.A0 = mem.ReadU32(c.S3 + 0x20);
			c.A1 = mem.ReadU32(c.S3 + 0x10);
			c.RA = 0x80065208;
			func_8005AF44(c, m);
			c.A0 = mem.ReadU32(c.S3 + 0x20);
			c.A1 = mem.ReadU32(c.S3 + 0x14);
			c.A2 = (uint)(short)mem.ReadU16(c.S3 + 0x24);
			c.V1 = mem.ReadU32(c.S3 + 0x0);
			c.A3 = (uint)(short)mem.ReadU16(c.S3 + 0x26);
			c.V1 = c.V1 + c.V0;
			mem.WriteU32(c.S3 + 0x0, c.V1);
			c.RA = 0x80065228;
			func_8005AF44(c, m);
			c.A0 = mem.ReadU32(c.S3 + 0x20);
			c.A1 = mem.ReadU32(c.S3 + 0x18);
			c.A2 = (uint)(short)mem.ReadU16(c.S3 + 0x24);
			c.V1 = mem.ReadU32(c.S3 + 0x4);
			c.A3 = (uint)(short)mem.ReadU16(c.S3 + 0x26);
			c.V1 = c.V1 + c.V0;
			mem.WriteU32(c.S3 + 0x4, c.V1);
			c.RA = 0x80065248;
			func_8005AF44(c, m);
			c.A0 = mem.ReadU32(c.S3 + 0x20);
			c.A1 = mem.ReadU32(c.S3 + 0x1C);
			c.A2 = (uint)(short)mem.ReadU16(c.S3 + 0x24);
			c.V1 = mem.ReadU32(c.S3 + 0x8);
			c.A3 = (uint)(short)mem.ReadU16(c.S3 + 0x26);
			c.V1 = c.V1 + c.V0;
			mem.WriteU32(c.S3 + 0x8, c.V1);
			c.RA = 0x80065268;
			func_8005AF44(c, m);
			c.V1 = mem.ReadU32(c.S3 + 0xC);
			c.V1 = c.V1 + c.V0;
			// Tracks 0 to 2 have no object. A track with S5 ≥ 3 uses slot S5−3 and puts its object
			// at 0x1F8000A4.
			c.V0 = (uint)((int)c.S5 < 3 ? 1 : 0);
			if (c.V0 != 0) {
				mem.WriteU32(c.S3 + 0xC, c.V1);
				goto L_advance;
			}
			mem.WriteU32(c.S3 + 0xC, c.V1);
			c.S2 = c.S5 - 0x3;
			c.V0 = mem.ReadU32(c.GP + 0x644);
			c.V1 = c.S2 << 2;
			c.V0 = c.V0 + c.V1;
			c.V0 = mem.ReadU32(c.V0 + 0x1F0);
			c.V1 = mem.ReadU32(c.S3 + 0x10);
			c.At = 0x1F800000;
			mem.WriteU32(c.At + 0xA4, c.V0);
			// func_800485EC runs only when one of the three position deltas is nonzero. It gets
			// the track's integer x and z and the object's word at +0x28.
			if (c.V1 != 0) goto L_move_object;
			c.V0 = mem.ReadU32(c.S3 + 0x14);
			if (c.V0 != 0) goto L_move_object;
			c.V0 = mem.ReadU32(c.S3 + 0x18);
			if (c.V0 == 0) goto L_rotate_object;
			L_move_object:
			c.A0 = (uint)(short)mem.ReadU16(c.S3 + 0x2);
			c.V0 = 0x1F800000;
			c.V0 = mem.ReadU32(c.V0 + 0xA4);
			c.A2 = (uint)(short)mem.ReadU16(c.S3 + 0xA);
			c.A1 = mem.ReadU32(c.V0 + 0x28);
			c.A3 = 1;
			c.RA = 0x800652E4;
			func_800485EC(c, m);
			// A nonzero fourth delta builds at 0x1F800060 a 3x3 halfword matrix with 0x1000 at
			// indices 0, 4 and 8 and zeros elsewhere. func_800AC700 gets the integer fourth value
			// and the matrix, then func_800A4CFC gets object+0x10 and the matrix.
			L_rotate_object:
			c.V0 = mem.ReadU32(c.S3 + 0x1C);
			if (c.V0 == 0) {
				c.S0 = 0x1F800000;
				goto L_advance;
			}
			c.S0 = 0x1F800000;
			c.V0 = 0x1000;
			mem.WriteU32(c.S0 + 0x60, c.V0);
			c.S0 = c.S0 + 0x60;
			mem.WriteU32(c.S0 + 4, 0);
			mem.WriteU32(c.S0 + 8, c.V0);
			mem.WriteU32(c.S0 + 0xC, 0);
			mem.WriteU16(c.S0 + 0x10, (ushort)c.V0);
			c.A0 = (uint)(short)mem.ReadU16(c.S3 + 0xE);
			c.A1 = c.S0;
			c.RA = 0x8006531C;
			func_800AC700(c, m);
			c.A0 = 0x1F800000;
			c.A0 = mem.ReadU32(c.A0 + 0xA4);
			c.A1 = c.S0;
			c.A0 = c.A0 + 0x10;
			c.RA = 0x80065330;
			func_800A4CFC(c, m);
			// Every interpolating or freshly loaded track counts one elapsed frame and marks the
			// script active.
			L_advance:
			c.V0 = mem.ReadU16(c.S3 + 0x26);
			c.S7 = 1;
			c.V0 = c.V0 + c.S7;
			mem.WriteU16(c.S3 + 0x26, (ushort)c.V0);
			L_next_track:
			c.T0 = mem.ReadU32(c.SP + 0x28);
			// S5 and the stored offset step down together, and the loop ends after track 0.
			c.S5 = c.S5 - 0x1;
			c.T0 = c.T0 - 0x2C;
			if ((int)c.S5 < 0) goto L_tracks_done;
			mem.WriteU32(c.SP + 0x28, c.T0);
			goto L_track_loop;
			L_tracks_done:
			mem.WriteU32(c.SP + 0x28, c.T0);
			// The counter at block+0x34 rises on every frame that reaches here, including a stop
			// by bit 0x2000.
			L_finish:
			c.A0 = mem.ReadU32(c.GP + 0x644);
			c.V0 = mem.ReadU32(c.A0 + 0x34);
			c.V1 = mem.ReadU32(c.A0 + 0x20);
			c.V0 = c.V0 + 0x1;
			c.V1 = c.V1 & 0x200;
			if (c.V1 != 0) {
				mem.WriteU32(c.A0 + 0x34, c.V0);
				c.A0 = mem.ReadU32(c.GP + 0x478);
				goto L_update_target;
			}
			mem.WriteU32(c.A0 + 0x34, c.V0);
			c.A0 = mem.ReadU32(c.A0 + 0x2C);
			L_update_target:
			c.RA = 0x8006538C;
			func_8002D0F4(c, m);
			// With no active track and no pending command, func_800646B4 runs.
			if (c.S7 == 0) {
				c.RA = 0x8006539C;
				func_800646B4(c, m);
			}
			// Restores the registers saved on entry; the early returns for the hold and wait flags
			// also pass through here.
			L_epilogue:
			c.RA = mem.ReadU32(c.SP + 0x54);
			c.FP = mem.ReadU32(c.SP + 0x50);
			c.S7 = mem.ReadU32(c.SP + 0x4C);
			c.S6 = mem.ReadU32(c.SP + 0x48);
			c.S5 = mem.ReadU32(c.SP + 0x44);
			c.S4 = mem.ReadU32(c.SP + 0x40);
			c.S3 = mem.ReadU32(c.SP + 0x3C);
			c.S2 = mem.ReadU32(c.SP + 0x38);
			c.S1 = mem.ReadU32(c.SP + 0x34);
			c.S0 = mem.ReadU32(c.SP + 0x30);
			c.SP = c.SP + 0x58;
			return;
		}
	}
}
