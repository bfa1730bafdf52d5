/*
 * Runs sector reads from the CD drive through a shared read-state block at address 2149384192 +
 * 788; offsets below are relative to it. cd_read_retry_main starts or restarts a read: it seeks,
 * sets the mode and sends command 6. cb_read_main then handles each sector: it checks the header
 * position, copies the data, moves the buffer pointer on, counts down the remaining sectors and
 * enforces a 1200-count VSync timeout. Completion restores the saved callbacks and sends command
 * 9. It then calls the user callback held at 2149384192 - 172 with code 2 or 5. Bit 0 of the word
 * at 2149384192 - 168 switches the copies to CdGetSector2 and the data-callback path.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Sdk;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled {
	public static partial class MediEvil_main {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void cb_read_main(CpuContext c, IMemory m) {
			var p = (PSMemory)m;
			c.SP = unchecked(c.SP - 48u);
			
			p.WriteU32(c.SP + 36u, c.S1);
			c.S1 = c.A1;
			c.V1 = 2149384192u;
			c.V1 = c.V1 + 788u;
			c.A0 = c.A0 & 255u;
			c.V0 = 1u;
			p.WriteU32(c.SP + 40u, c.RA);
			p.WriteU32(c.SP + 32u, c.S0);
			// The result pointer is also saved at offset 52, so that func_801BB1F8 can pass it to
			// the user callback later.
			p.WriteU32(c.V1 + 52u, c.S1);
			if (c.A0 != c.V0) {
				c.V0 = 4294967295u;
			} else {
				c.V0 = 4294967295u;
				c.V0 = p.ReadU32(c.V1 + 20u);
				// A remaining count of zero or less means there is nothing left to copy, so only
				// the timing and completion checks run.
				if (unchecked((int)c.V0) <= 0) goto L_vsync;
				c.V1 = p.ReadU32(c.V1 + 16u);
				c.V0 = 512u;
				// When the sector size at offset 16 is 512 words, a 3-word header goes into the
				// stack buffer at SP+16 first, so that its position can be checked.
				if (c.V1 == c.V0) {
					c.V0 = 2149384192u;
					c.V0 = p.ReadU32(c.V0 - 168u);
					c.V0 = c.V0 & 1u;
					if (c.V0 == 0u) {
						c.A0 = unchecked(c.SP + 16u);
					} else {
						// In the bit-0 path the data callback is cleared, the header is fetched
						// with CdGetSector2, and CdDataSync waits for it before the other data
						// callback is installed.
						c.A0 = unchecked(c.SP + 16u);
						c.A0 = 0u;
						c.RA = 0x801baff4u;
						CdDataCallback_main(c, m);
						c.A0 = unchecked(c.SP + 16u);
						c.A1 = 3u;
						c.RA = 0x801bb000u;
						CdGetSector2_main(c, m);
						c.A0 = 0u;
						c.RA = 0x801bb008u;
						CdDataSync_main(c, m);
						c.A0 = 2149318656u;
						c.A0 = c.A0 - 19976u;
						c.RA = 0x801bb014u;
						CdDataCallback_main(c, m);
						goto L_pos;
					}
					c.A1 = 3u;
					c.RA = 0x801bb024u;
					CdGetSector_main(c, m);
				L_pos:;
					c.A0 = unchecked(c.SP + 16u);
					c.RA = 0x801bb02cu;
					CdPosToInt_main(c, m);
					c.S0 = 2149384192u;
					c.S0 = c.S0 + 820u;
					c.V1 = p.ReadU32(c.S0);
					// A header position that differs from the expected position at offset 32
					// prints a message and sets the count to -1, which forces a retry below.
					if (c.V0 != c.V1) {
						c.A0 = 2149318656u;
						c.A0 = c.A0 + 2456u;
						c.RA = 0x801bb050u;
						func_801B69A0(c, m);
						c.V1 = unchecked(c.S0 - 32u);
						c.V0 = 4294967295u;
						p.WriteU32(c.V1 + 20u, c.V0);
					}
				}
				c.V0 = 2149384192u;
				c.V0 = p.ReadU32(c.V0 - 168u);
				c.V0 = c.V0 & 1u;
				// In the bit-0 path the data goes out through CdGetSector2 with no bookkeeping
				// here; otherwise it is copied at once and the counters are updated.
				if (c.V0 != 0u) {
					c.V0 = 2149384192u;
					c.V0 = c.V0 + 796u;
					c.A0 = p.ReadU32(c.V0);
					c.A1 = p.ReadU32(c.V0 + 8u);
					c.RA = 0x801bb08cu;
					CdGetSector2_main(c, m);
					goto L_vsync;
				}
				c.S0 = 2149384192u;
				c.S0 = c.S0 + 796u;
				c.A0 = p.ReadU32(c.S0);
				c.A1 = p.ReadU32(c.S0 + 8u);
				c.RA = 0x801bb0acu;
				CdGetSector_main(c, m);
				// Offset 8 moves on by size times 4 bytes. Offset 20 drops by one and offset 32
				// rises by one. Example: pointer P with 512 words and 3 left gives P+2048, 2 left,
				// and the next position.
				c.A0 = unchecked(c.S0 - 8u);
				c.V0 = p.ReadU32(c.S0 + 8u);
				c.V1 = p.ReadU32(c.S0);
				c.V0 = unchecked(c.V0 << 2);
				c.V1 = unchecked(c.V1 + c.V0);
				p.WriteU32(c.A0 + 8u, c.V1);
				c.V0 = p.ReadU32(c.A0 + 20u);
				c.V0 = unchecked(c.V0 - 1u);
				p.WriteU32(c.A0 + 20u, c.V0);
				c.V0 = p.ReadU32(c.A0 + 32u);
				c.V0 = unchecked(c.V0 + 1u);
				p.WriteU32(c.A0 + 32u, c.V0);
				goto L_vsync;
			}
			p.WriteU32(c.V1 + 20u, c.V0);
		L_vsync:;
			c.A0 = 4294967295u;
			c.RA = 0x801bb0f4u;
			VSync_main(c, m);
			c.S0 = 2149384192u;
			c.S0 = c.S0 + 788u;
			// Offset 24 records the VSync count of this pass.
			p.WriteU32(c.S0 + 24u, c.V0);
			c.V0 = p.ReadU32(c.S0 + 20u);
			// A negative count restarts the read through cd_read_retry_main, with A0 = 1 to force
			// the seek and the mode command.
			if (unchecked((int)c.V0) < 0) {
				c.A0 = 1u;
				c.RA = 0x801bb118u;
				cd_read_retry_main(c, m);
			}
			c.A0 = 4294967295u;
			c.RA = 0x801bb120u;
			VSync_main(c, m);
			c.V1 = p.ReadU32(c.S0 + 28u);
			// The signed test marks the read failed once more than 1200 counts have passed since
			// offset 28. Example: with offset 28 at 1000 and the count at 2300, 2200 < 2300, so
			// the remaining count becomes -1.
			c.V1 = unchecked(c.V1 + 1200u);
			c.V1 = ((int)(c.V1) < (int)(c.V0) ? 1u : 0u);
			if (c.V1 == 0u) {
				c.V0 = 4294967295u;
			} else {
				c.V0 = 4294967295u;
				p.WriteU32(c.S0 + 20u, c.V0);
			}
			c.V0 = p.ReadU32(c.S0 + 20u);
			// A nonzero count that is still inside the window returns and waits. A zero count
			// (done) or a timed-out -1 falls through to completion.
			if (c.V0 != 0u) {
				c.A0 = 4294967295u;
				c.RA = 0x801bb154u;
				VSync_main(c, m);
				c.V1 = p.ReadU32(c.S0 + 28u);
				c.V1 = unchecked(c.V1 + 1200u);
				c.V1 = ((int)(c.V1) < (int)(c.V0) ? 1u : 0u);
				if (c.V1 == 0u) goto L_end;
			}
			// Completion restores the ready and data callbacks saved at offsets 44 and 48. It then
			// installs a fixed sync callback, sends command 9 and sets offset 36 to 1.
			c.A0 = p.ReadU32(c.S0 + 44u);
			c.RA = 0x801bb178u;
			CdReadyCallback_main(c, m);
			c.V0 = 2149384192u;
			c.V0 = p.ReadU32(c.V0 - 168u);
			c.V0 = c.V0 & 1u;
			if (c.V0 != 0u) {
				c.A0 = p.ReadU32(c.S0 + 48u);
				c.RA = 0x801bb19cu;
				CdDataCallback_main(c, m);
			}
			c.A0 = 2149318656u;
			c.A0 = c.A0 - 20656u;
			c.RA = 0x801bb1a8u;
			CdSyncCallback_main(c, m);
			c.A0 = 9u;
			c.A1 = 0u;
			c.RA = 0x801bb1b4u;
			CdControlF_main(c, m);
			c.V1 = 2149384192u;
			c.V1 = p.ReadU32(c.V1 - 172u);
			c.V0 = 1u;
			// The user callback runs only if it is nonzero. It gets A0 = 5 when the count is
			// nonzero (failure) or 2 when the count is zero, and A1 = the result pointer.
			if (c.V1 == 0u) {
				p.WriteU32(c.S0 + 36u, c.V0);
			} else {
				p.WriteU32(c.S0 + 36u, c.V0);
				c.V0 = p.ReadU32(c.S0 + 20u);
				if (c.V0 != 0u) {
					c.A0 = 5u;
				} else {
					c.A0 = 5u;
					c.A0 = 2u;
				}
				c.A1 = c.S1;
				c.RA = 0x801bb1e4u;
				Dispatcher.Call(c, m, c.V1);
			}
		L_end:;
			c.RA = p.ReadU32(c.SP + 40u);
			c.S1 = p.ReadU32(c.SP + 36u);
			c.S0 = p.ReadU32(c.SP + 32u);
			c.SP = unchecked(c.SP + 48u);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_801BB1F8(CpuContext c, IMemory m) {
			var p = (PSMemory)m;
			c.SP = unchecked(c.SP - 24u);
			
			p.WriteU32(c.SP + 16u, c.S0);
			c.S0 = 2149384192u;
			c.S0 = c.S0 + 788u;
			p.WriteU32(c.SP + 20u, c.RA);
			c.V0 = p.ReadU32(c.S0 + 16u);
			c.V1 = p.ReadU32(c.S0 + 8u);
			c.V0 = unchecked(c.V0 << 2);
			c.V1 = unchecked(c.V1 + c.V0);
			p.WriteU32(c.S0 + 8u, c.V1);
			c.V0 = p.ReadU32(c.S0 + 20u);
			c.V0 = unchecked(c.V0 - 1u);
			p.WriteU32(c.S0 + 20u, c.V0);
			c.V0 = p.ReadU32(c.S0 + 32u);
			c.V0 = unchecked(c.V0 + 1u);
			p.WriteU32(c.S0 + 32u, c.V0);
			c.V0 = p.ReadU32(c.S0 + 20u);
			if (c.V0 == 0u) {
				c.A0 = p.ReadU32(c.S0 + 44u);
				c.RA = 0x801bb25cu;
				CdReadyCallback_main(c, m);
				c.V0 = 2149384192u;
				c.V0 = p.ReadU32(c.V0 - 168u);
				c.V0 = c.V0 & 1u;
				if (c.V0 != 0u) {
					c.A0 = p.ReadU32(c.S0 + 48u);
					c.RA = 0x801bb280u;
					CdDataCallback_main(c, m);
				}
				c.A0 = 2149318656u;
				c.A0 = c.A0 - 20656u;
				c.RA = 0x801bb28cu;
				CdSyncCallback_main(c, m);
				c.A0 = 9u;
				c.A1 = 0u;
				c.RA = 0x801bb298u;
				CdControlF_main(c, m);
				c.V1 = 2149384192u;
				c.V1 = p.ReadU32(c.V1 - 172u);
				c.V0 = 1u;
				if (c.V1 == 0u) {
					p.WriteU32(c.S0 + 36u, c.V0);
				} else {
					p.WriteU32(c.S0 + 36u, c.V0);
					c.A1 = p.ReadU32(c.S0 + 52u);
					c.A0 = 2u;
					c.RA = 0x801bb2b8u;
					Dispatcher.Call(c, m, c.V1);
				}
			}
			c.RA = p.ReadU32(c.SP + 20u);
			c.S0 = p.ReadU32(c.SP + 16u);
			c.SP = unchecked(c.SP + 24u);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void cd_read_retry_main(CpuContext c, IMemory m) {
			var p = (PSMemory)m;
			c.SP = unchecked(c.SP - 40u);
			
			p.WriteU32(c.SP + 32u, c.S2);
			c.S2 = c.A0;
			c.A0 = 0u;
			p.WriteU32(c.SP + 36u, c.RA);
			p.WriteU32(c.SP + 28u, c.S1);
			p.WriteU32(c.SP + 24u, c.S0);
			c.RA = 0x801bb2e8u;
			// The sync and ready callbacks are cleared, and the data callback too in the bit-0
			// path, so that no handler fires during the restart.
			CdSyncCallback_main(c, m);
			c.A0 = 0u;
			c.RA = 0x801bb2f0u;
			CdReadyCallback_main(c, m);
			c.V0 = 2149384192u;
			c.V0 = p.ReadU32(c.V0 - 168u);
			c.V0 = c.V0 & 1u;
			if (c.V0 != 0u) {
				c.A0 = 0u;
				c.RA = 0x801bb310u;
				CdDataCallback_main(c, m);
			}
			c.RA = 0x801bb318u;
			CdStatus_main(c, m);
			c.V0 = c.V0 & 16u;
			// When CdStatus has bit 16 set, no restart happens. Instead command 1 is sent, offset
			// 28 stamps the start of the 1200-count window, and the count is left at -1.
			if (c.V0 != 0u) {
				c.A0 = 4294967295u;
				c.RA = 0x801bb32cu;
				VSync_main(c, m);
				c.V0 = c.V0 & 63u;
				// The message prints only when the low 6 bits of the VSync count are zero, at most
				// once every 64 counts.
				if (c.V0 != 0u) {
					c.A0 = 1u;
				} else {
					c.A0 = 1u;
					c.A0 = 2149318656u;
					c.A0 = c.A0 + 2480u;
					c.RA = 0x801bb344u;
					func_801B69A0(c, m);
					c.A0 = 1u;
				}
				c.A1 = 0u;
				c.RA = 0x801bb350u;
				CdControlF_main(c, m);
				c.A0 = 4294967295u;
				c.RA = 0x801bb358u;
				VSync_main(c, m);
				c.V1 = 2149384192u;
				c.V1 = c.V1 + 788u;
				p.WriteU32(c.V1 + 28u, c.V0);
				c.V0 = 4294967295u;
				p.WriteU32(c.V1 + 20u, c.V0);
				c.V0 = p.ReadU32(c.V1 + 20u);
			} else {
				// The forced path sends command 9, then command 2 with the value from
				// func_801B8630. A zero return from CdControl gives up through L_failed.
				if (c.S2 != 0u) {
					c.A0 = 2149318656u;
					c.A0 = c.A0 + 2504u;
					c.RA = 0x801bb38cu;
					func_801B69A0(c, m);
					c.A0 = 9u;
					c.A1 = 0u;
					c.A2 = 0u;
					c.RA = 0x801bb39cu;
					CdControl_main(c, m);
					c.RA = 0x801bb3a4u;
					func_801B8630(c, m);
					c.A0 = 2u;
					c.A1 = c.V0;
					c.A2 = 0u;
					c.RA = 0x801bb3b4u;
					CdControl_main(c, m);
					if (c.V0 == 0u) goto L_failed;
				}
				c.RA = 0x801bb3c4u;
				CdFlush(c, m);
				c.S1 = 2149384192u;
				c.S1 = c.S1 + 800u;
				c.S0 = p.ReadU32(c.S1);
				// The desired mode is the low byte of offset 12, stored at SP+16. Command 14 is
				// sent when it differs from CdMode or when A0 forces it. Example: desired 0x80
				// with the current mode also 0x80 and A0 = 0 skips straight to the restart.
				p.WriteU8(c.SP + 16u, (byte)(c.S0));
				c.S0 = c.S0 & 255u;
				c.RA = 0x801bb3e0u;
				CdMode_main(c, m);
				if (c.S0 != c.V0) {
					c.A0 = 14u;
				} else {
					c.A0 = 14u;
					if (c.S2 == 0u) goto L_restart;
				}
				c.A1 = unchecked(c.SP + 16u);
				c.A2 = 0u;
				c.RA = 0x801bb3fcu;
				CdControl_main(c, m);
				if (c.V0 != 0u) goto L_restart;
			// On failure the count is left at -1, so cb_read_main retries or times out.
			L_failed:;
				c.V0 = 2149384192u;
				c.V0 = c.V0 + 788u;
				c.V1 = 4294967295u;
				p.WriteU32(c.V0 + 20u, c.V1);
				c.V0 = p.ReadU32(c.V0 + 20u);
				goto L_end;
			// The restart stores the expected position at offset 32 and resets the buffer pointer
			// from offset 4 to offset 8. It sends command 6, reloads the count from offset 0 into
			// offset 20 and stamps offset 24.
			L_restart:;
				c.RA = 0x801bb428u;
				func_801B8630(c, m);
				c.A0 = c.V0;
				c.RA = 0x801bb430u;
				CdPosToInt_main(c, m);
				c.A0 = 2149318656u;
				c.A0 = c.A0 - 20604u;
				c.S0 = 2149384192u;
				c.S0 = c.S0 + 788u;
				p.WriteU32(c.S0 + 32u, c.V0);
				c.RA = 0x801bb448u;
				CdReadyCallback_main(c, m);
				c.V0 = 2149384192u;
				c.V0 = p.ReadU32(c.V0 - 168u);
				c.V0 = c.V0 & 1u;
				if (c.V0 == 0u) {
					c.A0 = 6u;
				} else {
					c.A0 = 6u;
					c.A0 = 2149318656u;
					c.A0 = c.A0 - 19976u;
					c.RA = 0x801bb46cu;
					CdDataCallback_main(c, m);
					c.A0 = 6u;
				}
				c.V0 = p.ReadU32(c.S0 + 4u);
				c.A1 = 0u;
				p.WriteU32(c.S0 + 8u, c.V0);
				c.RA = 0x801bb480u;
				CdControlF_main(c, m);
				c.V0 = p.ReadU32(c.S0);
				c.A0 = 4294967295u;
				p.WriteU32(c.S0 + 20u, c.V0);
				c.RA = 0x801bb490u;
				VSync_main(c, m);
				p.WriteU32(c.S0 + 24u, c.V0);
				c.V0 = p.ReadU32(c.S0 + 20u);
			}
		L_end:;
			c.RA = p.ReadU32(c.SP + 36u);
			c.S2 = p.ReadU32(c.SP + 32u);
			c.S1 = p.ReadU32(c.SP + 28u);
			c.S0 = p.ReadU32(c.SP + 24u);
			c.SP = unchecked(c.SP + 40u);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_801BB4B0(CpuContext c, IMemory m) {
			var p = (PSMemory)m;
			
			c.V0 = 2149384192u;
			c.V0 = p.ReadU32(c.V0 - 168u);
			c.SP = unchecked(c.SP - 32u);
			p.WriteU32(c.SP + 24u, c.RA);
			p.WriteU32(c.SP + 20u, c.S1);
			c.V0 = c.V0 & 1u;
			if (c.V0 == 0u) {
				p.WriteU32(c.SP + 16u, c.S0);
			} else {
				p.WriteU32(c.SP + 16u, c.S0);
				c.A0 = 0u;
				c.RA = 0x801bb4d8u;
				CdDataSync_main(c, m);
			}
			c.S0 = 2149384192u;
			c.S0 = c.S0 + 788u;
			p.WriteU32(c.S0 + 20u, 0u);
			c.V0 = p.ReadU32(c.S0 + 36u);
			// If offset 36 is already zero, completion runs at once. Otherwise it waits, and it
			// returns without completion if the word clears in time.
			if (c.V0 != 0u) {
				c.V0 = 1u;
				goto L_wait;
			}
			c.V0 = 1u;
			goto L_finish;
		// On timeout the sync callback saved at offset 40 is restored and offset 36 is cleared
		// here. Completion then runs with V0 = -1.
		L_timeout:;
			Interrupts.Poll(c, m);
			c.S0 = 2149384192u;
			c.S0 = c.S0 + 828u;
			c.A0 = p.ReadU32(c.S0);
			c.S0 = unchecked(c.S0 - 40u);
			c.RA = 0x801bb510u;
			CdSyncCallback_main(c, m);
			c.V0 = 4294967295u;
			p.WriteU32(c.S0 + 36u, 0u);
			goto L_finish;
		L_timeout2:;
			Interrupts.Poll(c, m);
			c.S0 = 2149384192u;
			c.S0 = c.S0 + 828u;
			c.A0 = p.ReadU32(c.S0);
			c.S0 = unchecked(c.S0 - 40u);
			c.RA = 0x801bb530u;
			CdSyncCallback_main(c, m);
			p.WriteU32(c.S0 + 36u, 0u);
			goto L_end;
		L_wait:;
			c.A0 = 4294967295u;
			c.RA = 0x801bb544u;
			VSync_main(c, m);
			c.V1 = p.ReadU32(c.S0 + 36u);
			if (c.V1 == 0u) {
				c.S1 = c.V0;
			} else {
				c.S1 = c.V0;
				c.S0 = c.S0 + 36u;
				do {
					Interrupts.Poll(c, m);
					c.A0 = 4294967295u;
					c.RA = 0x801bb560u;
					VSync_main(c, m);
					c.V0 = unchecked(c.V0 - c.S1);
					// The unsigned difference still measures elapsed counts if the VSync counter
					// wraps. The loop gives up at 121 counts.
					c.V0 = (c.V0 < 121u ? 1u : 0u);
					if (c.V0 == 0u) goto L_timeout;
					c.V0 = p.ReadU32(c.S0);
				} while (c.V0 != 0u);
			}
			c.V0 = 0u;
		L_finish:;
			if (c.V0 != 0u) {
				c.S1 = 2149384192u;
				c.S1 = c.S1 + 832u;
				c.A0 = p.ReadU32(c.S1);
				c.RA = 0x801bb5a0u;
				CdReadyCallback_main(c, m);
				c.V0 = 2149384192u;
				c.V0 = p.ReadU32(c.V0 - 168u);
				c.V0 = c.V0 & 1u;
				if (c.V0 != 0u) {
					c.A0 = p.ReadU32(c.S1 + 4u);
					c.RA = 0x801bb5c4u;
					CdDataCallback_main(c, m);
				}
				c.A0 = 2149318656u;
				c.A0 = c.A0 - 20656u;
				c.RA = 0x801bb5d0u;
				CdSyncCallback_main(c, m);
				c.A0 = 9u;
				c.A1 = 0u;
				c.RA = 0x801bb5dcu;
				CdControlF_main(c, m);
				// Completion sets offset 36 to 1 and then waits up to 120 counts for it to clear.
				// The second timeout restores the sync callback without running completion again.
				c.V0 = unchecked(c.S1 - 44u);
				c.V1 = 1u;
				p.WriteU32(c.V0 + 36u, c.V1);
				c.V0 = p.ReadU32(c.S1 - 8u);
				if (c.V0 != 0u) {
					c.A0 = 4294967295u;
					c.RA = 0x801bb600u;
					VSync_main(c, m);
					c.V1 = p.ReadU32(c.S1 - 8u);
					if (c.V1 == 0u) {
						c.S0 = c.V0;
					} else {
						c.S0 = c.V0;
						c.S1 = unchecked(c.S1 - 8u);
						do {
							Interrupts.Poll(c, m);
							c.A0 = 4294967295u;
							c.RA = 0x801bb61cu;
							VSync_main(c, m);
							c.V0 = unchecked(c.V0 - c.S0);
							c.V0 = (c.V0 < 121u ? 1u : 0u);
							if (c.V0 == 0u) goto L_timeout2;
							c.V0 = p.ReadU32(c.S1);
						} while (c.V0 != 0u);
					}
				}
			}
		L_end:;
			c.RA = p.ReadU32(c.SP + 24u);
			c.S1 = p.ReadU32(c.SP + 20u);
			c.S0 = p.ReadU32(c.SP + 16u);
			c.SP = unchecked(c.SP + 32u);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void CdRead_main(CpuContext c, IMemory m) {
			// Forwards to LibCd.CdRead with the registers unchanged.
			LibCd.CdRead(c, m);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void CdReadSync_main(CpuContext c, IMemory m) {
			LibCd.CdReadSync(c, m);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void CdReadCallback_main(CpuContext c, IMemory m) {
			LibCd.CdReadCallback(c, m);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_801BB904(CpuContext c, IMemory m) {
			// Returns the previous value of the word at 2149384192 - 168 in V0 and stores A0
			// there. Bit 0 of that word chooses the CdGetSector2 and data-callback paths used
			// above.
			var p = (PSMemory)m;
			
			c.V0 = 2149384192u;
			c.V0 = p.ReadU32(c.V0 - 168u);
			c.At = 2149384192u;
			p.WriteU32(c.At - 168u, c.A0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_801BB920(CpuContext c, IMemory m) {
			var p = (PSMemory)m;
			c.SP = unchecked(c.SP - 32u);
			
			p.WriteU32(c.SP + 24u, c.S0);
			c.S0 = c.A0;
			c.A0 = 14u;
			c.A1 = unchecked(c.SP + 16u);
			c.A2 = 0u;
			p.WriteU32(c.SP + 28u, c.RA);
			p.WriteU8(c.SP + 16u, (byte)(c.S0));
			c.RA = 0x801bb944u;
			CdControl_main(c, m);
			// Only with bit 256 set are the word at 2149384192 + 10384 and the two fixed callbacks
			// set. Example: 0x120 stores 0 and 0x100 stores 1.
			c.V0 = c.S0 & 256u;
			if (c.V0 == 0u) {
				c.V0 = c.S0 & 32u;
			} else {
				c.V0 = c.S0 & 32u;
				if (c.V0 == 0u) {
					c.V0 = 1u;
				} else {
					c.V0 = 1u;
					c.At = 2149384192u;
					p.WriteU32(c.At + 10384u, 0u);
					goto L_callbacks;
				}
				c.At = 2149384192u;
				p.WriteU32(c.At + 10384u, c.V0);
			L_callbacks:;
				c.A0 = 2149318656u;
				c.A0 = c.A0 - 16416u;
				c.RA = 0x801bb978u;
				CdDataCallback_main(c, m);
				c.A0 = 2149318656u;
				c.A0 = c.A0 - 18012u;
				c.RA = 0x801bb984u;
				CdReadyCallback_main(c, m);
			}
			c.A0 = 27u;
			c.A1 = 0u;
			c.A2 = 0u;
			c.RA = 0x801bb994u;
			CdControl_main(c, m);
			c.RA = p.ReadU32(c.SP + 28u);
			c.S0 = p.ReadU32(c.SP + 24u);
			c.SP = unchecked(c.SP + 32u);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_801BB9A4(CpuContext c, IMemory m) {
			var p = (PSMemory)m;
			
			c.SP = unchecked(c.SP - 24u);
			p.WriteU32(c.SP + 16u, c.RA);
			c.RA = 0x801bb9b4u;
			StCdInterrupt_main(c, m);
			c.RA = p.ReadU32(c.SP + 16u);
			c.SP = unchecked(c.SP + 24u);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_801BB9D0(CpuContext c, IMemory m) {
			var p = (PSMemory)m;
			c.SP = unchecked(c.SP - 40u);
			
			p.WriteU32(c.SP + 24u, c.S0);
			c.S0 = c.A0;
			c.A0 = 1u;
			c.A1 = 0u;
			c.A2 = unchecked(c.SP + 16u);
			p.WriteU32(c.SP + 32u, c.RA);
			p.WriteU32(c.SP + 28u, c.S1);
			c.RA = 0x801bb9f4u;
			CdControlB_main(c, m);
			c.V0 = p.ReadU8(c.SP + 16u);
			c.V0 = c.V0 & 16u;
			if (c.V0 == 0u) {
				c.A0 = 19u;
				goto L_query;
			}
			c.A0 = 19u;
		L_busy:;
			Interrupts.Poll(c, m);
			c.V0 = 16u;
			goto L_end;
		L_query:;
			c.A1 = 0u;
			c.A2 = unchecked(c.SP + 16u);
			c.RA = 0x801bba1cu;
			CdControlB_main(c, m);
			c.A0 = c.V0;
			c.V0 = 1u;
			// Single check: a status other than 2 returns 5, and a failed query also returns 5.
			if (c.S0 != c.V0) {
				c.S1 = 2u;
			} else {
				c.S1 = 2u;
				c.V1 = p.ReadU8(c.SP + 16u);
				c.V0 = 2u;
				if (c.V1 != c.V0) goto L_fail;
				if (c.A0 != 0u) goto L_end;
				c.V0 = 5u;
				goto L_end;
			}
			c.S0 = 0u;
			do {
				Interrupts.Poll(c, m);
				c.V1 = p.ReadU8(c.SP + 16u);
				c.V0 = c.V1 & 2u;
				if (c.V0 != 0u) {
					if (c.V1 == c.S1) {
						if (c.A0 != 0u) {
							c.V0 = 2u;
							goto L_end;
						}
						c.V0 = 2u;
					}
					// Once status bit 2 is seen, this loop keeps querying with no attempt count.
					// It leaves only on bit 16 (returns 16) or on status 2 with a successful query
					// (returns 2).
					while (true) {
						Interrupts.Poll(c, m);
						c.A0 = 30u;
						c.RA = 0x801bba7cu;
						VSync_main(c, m);
						c.A0 = 19u;
						c.A1 = 0u;
						c.A2 = unchecked(c.SP + 16u);
						c.RA = 0x801bba8cu;
						CdControlB_main(c, m);
						c.V1 = p.ReadU8(c.SP + 16u);
						c.A0 = c.V0;
						c.V0 = c.V1 & 16u;
						if (c.V0 != 0u) goto L_busy;
						if (c.V1 == c.S1) {
							if (c.A0 != 0u) break;
							c.V0 = 2u;
						}
					}
					c.V0 = 2u;
					goto L_end;
				}
				c.A0 = 30u;
				c.RA = 0x801bbac0u;
				VSync_main(c, m);
				c.A0 = 19u;
				c.A1 = 0u;
				c.A2 = unchecked(c.SP + 16u);
				c.RA = 0x801bbad0u;
				CdControlB_main(c, m);
				c.V1 = p.ReadU8(c.SP + 16u);
				c.V1 = c.V1 & 16u;
				if (c.V1 != 0u) {
					c.A0 = c.V0;
					goto L_busy;
				}
				c.A0 = c.V0;
				// Each query without bit 2 uses one of 10 attempts. After the tenth, the method
				// returns 5.
				c.S0 = unchecked(c.S0 + 1u);
				c.V0 = ((int)(c.S0) < 10 ? 1u : 0u);
			} while (c.V0 != 0u);
		L_fail:;
			c.V0 = 5u;
		L_end:;
			c.RA = p.ReadU32(c.SP + 32u);
			c.S1 = p.ReadU32(c.SP + 28u);
			c.S0 = p.ReadU32(c.SP + 24u);
			c.SP = unchecked(c.SP + 40u);
		}
	}
}
