/*
 * Drives several pieces of state kept at fixed addresses near 0x800F0000 and reached through GP.
 * func_80079E50 alternates between two words, passes the selected one to LoadImage_game, and then
 * either advances a position halfword or wraps it to the start of the other of two regions.
 * func_80079F98 builds a buffer on the stack, looks it up with CdSearchFile_game and then calls
 * CdControlB_game. A 40-byte block at 0x800F17B8 holds a halfword array created by func_8007A02C
 * and 16.16 values that func_8007A0F0 sets, func_8007A25C turns into per-step deltas and
 * func_8007A2D4 steps, with func_8007A180 refilling the array after each change. A list of 28-byte
 * records chosen from a table is counted and given 48-byte slots and timers by func_8007A358 and
 * func_8007A45C, ticked by func_8007A4A0, and its slot memory is released through func_8007A430.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

#pragma warning disable CS0164, CS0219, CS0162

namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// Advances a two-slot sequence kept in the block at 0x800F174C (S0). The word at S0+28
        /// picks one of the two words at S0+20/S0+24, which goes to LoadImage_game with S0+52 as
        /// the first argument. The slot index then flips, the halfword at S0+52 grows by the
        /// halfword at S0+56, and the result is checked against the end of the current region
        /// described at S0+32+8*k, where k is the word at S0+48.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80079E50(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 0x800F0000u;
            c.V0 = a.ReadU32(c.V0 + 5964u);
            // Opens a 24-byte frame holding RA at SP+20 and S0 at SP+16; both are reloaded at L2
            // before return.
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 20u, c.RA);
            // The word at 0x800F174C gates only the check of 0x800F69C0 below; with it zero,
            // control still reaches the LoadImage_game call through L3.
            if (c.V0 == 0u) {
            a.WriteU32(c.SP + 16u, c.S0);
            goto L3;
            }
            a.WriteU32(c.SP + 16u, c.S0);
            c.V0 = 0x800F0000u;
            c.V0 = a.ReadU32(c.V0 + 27072u);
            // When the word at 0x800F69C0 is nonzero, StCdInterrupt_game is called and the word is
            // cleared, so it runs at most once each time the word is set.
            if (c.V0 == 0u) {
            c.A0 = 0x800F0000u;
            goto L0;
            }
            c.A0 = 0x800F0000u;
            c.RA = 0x80079E84u;
            StCdInterrupt_game(c, m);
            c.At = 0x800F0000u;
            a.WriteU32(c.At + 27072u, 0u);
            L3:
            c.A0 = 0x800F0000u;
            L0:
            c.A0 = c.A0 + 6016u;
            // 0x800F1780 − 52 = 0x800F174C, so S0 is the same address whose first word was tested
            // above, and A0 (S0+52) stays as the first argument to LoadImage_game.
            c.S0 = c.A0 - 52u;
            c.V0 = a.ReadU32(c.S0 + 28u);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.S0;
            c.A1 = a.ReadU32(c.V0 + 20u);
            c.RA = 0x80079EB4u;
            LoadImage_game(c, m);
            c.V0 = a.ReadU32(c.S0 + 28u);
            c.V1 = (uint)(ushort)a.ReadU16(c.S0 + 52u);
            c.A1 = (uint)(ushort)a.ReadU16(c.S0 + 56u);
            c.A2 = a.ReadU32(c.S0 + 48u);
            // A3 is 1 when the index is 0 and 0 otherwise, so the slot alternates 0, 1, 0, 1; it
            // is written back to S0+28 below.
            c.A3 = (c.V0 < 1u) ? 1u : 0u;
            c.V1 = c.V1 + c.A1;
            a.WriteU16(c.S0 + 52u, (ushort)c.V1);
            c.V1 = c.V1 << 16;
            c.V0 = c.A2 << 3;
            c.V0 = c.V0 + c.S0;
            a.WriteU32(c.S0 + 28u, c.A3);
            // Region end = start halfword at +32 plus length halfword at +36 of entry k, both
            // sign-extended; e.g. start 0 and length 240 give a limit of 240.
            c.A0 = (uint)(short)a.ReadU16(c.V0 + 32u);
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 36u);
            c.V1 = (uint)((int)c.V1 >> 16);
            c.A0 = c.A0 + c.V0;
            // Signed 16-bit compare of the advanced position against the limit; e.g. position 224
            // plus step 16 = 240 is not below 240, so control goes to L1.
            c.V1 = ((int)c.V1 < (int)c.A0) ? 1u : 0u;
            if (c.V1 == 0u) {
            c.A1 = c.A1 << 16;
            goto L1;
            }
            c.A1 = c.A1 << 16;
            c.V0 = (uint)(short)a.ReadU16(c.S0 + 58u);
            c.A1 = (uint)((int)c.A1 >> 16);
            // Still inside the region: multiplies the signed step at S0+56 by the signed halfword
            // at S0+58, then halves the product rounding toward zero by adding the sign bit before
            // the arithmetic shift (5120 → 2560, −3 → −1). func_800B1DB8 gets the word of the
            // newly selected slot and this half product.
            long t_80079F18 = (long)(int)c.A1 * (long)(int)c.V0;
            c.LO = (uint)t_80079F18; c.HI = (uint)(t_80079F18 >> 32);
            c.V0 = c.A3 << 2;
            c.V0 = c.V0 + c.S0;
            c.A0 = a.ReadU32(c.V0 + 20u);
            c.A1 = c.LO;
            c.V0 = c.A1 >> 31;
            c.A1 = c.A1 + c.V0;
            c.A1 = (uint)((int)c.A1 >> 1);
            c.RA = 0x80079F28u;
            func_800B1DB8(c, m);
            goto L2;
            L1:
            c.V0 = 1u;
            a.WriteU32(c.S0 + 60u, c.V0);
            c.V0 = (c.A2 < c.V0) ? 1u : 0u;
            a.WriteU32(c.S0 + 48u, c.V0);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.S0;
            c.V1 = (uint)(ushort)a.ReadU16(c.V0 + 32u);
            a.WriteU16(c.S0 + 52u, (ushort)c.V1);
            c.V0 = (uint)(ushort)a.ReadU16(c.V0 + 34u);
            a.WriteU16(c.S0 + 54u, (ushort)c.V0);
            L2:
            c.RA = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Returns A0 unchanged when the word at 0x800F174C is zero, otherwise (3·A0)&gt;&gt;1 in
        /// unsigned 32-bit arithmetic: 100 gives 150 and 7 gives 10. 3·A0 wraps for A0 above
        /// 0x55555555.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80079F70(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 0x800F0000u;
            c.V0 = a.ReadU32(c.V0 + 5964u);
            if (c.V0 == 0u) {
            c.V0 = c.A0 << 1;
            c.V0 = c.A0;
            return;
            } else {
            c.V0 = c.A0 << 1;
            }
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 >> 1;
        }

        /// <summary>
        /// Seeds a buffer at SP+16 with the halfword at 0x800ED910, then calls func_800B2808 on it
        /// twice: first with the caller's A0, then with 0x800ED914. The buffer and the block at
        /// 0x800F17A0 go to CdSearchFile_game. Returns 0 when that call returns 0; otherwise
        /// returns 1 if CdControlB_game returns nonzero and 0 if it returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80079F98(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 72u;
            c.A1 = c.A0;
            c.V0 = 0x800F0000u;
            c.V0 = a.ReadU16(c.V0 - 9968u);
            c.A0 = c.SP + 16u;
            a.WriteU32(c.SP + 68u, c.RA);
            a.WriteU32(c.SP + 64u, c.S0);
            // Only the first halfword of the buffer is set before the two func_800B2808 calls,
            // both of which take SP+16 as their first argument.
            a.WriteU16(c.SP + 16u, (ushort)c.V0);
            c.RA = 0x80079FBCu;
            func_800B2808(c, m);
            c.A0 = c.SP + 16u;
            c.A1 = 0x800F0000u;
            c.A1 = c.A1 - 9964u;
            c.RA = 0x80079FCCu;
            func_800B2808(c, m);
            c.V0 = 0x800F0000u;
            c.S0 = c.V0 + 6048u;
            c.A0 = c.S0;
            c.A1 = c.SP + 16u;
            c.RA = 0x80079FE0u;
            CdSearchFile_game(c, m);
            if (c.V0 != 0u) {
            c.A0 = 21u;
            } else {
            c.A0 = 21u;
            c.V0 = 0u;
            goto L0;
            }
            c.A1 = c.S0;
            // Rounds the word at 0x800F17A4 up to a multiple of 2048 with (x+2047) & 0xFFFFF800:
            // 5000 becomes 6144 and 4096 stays 4096. The result is stored both back into the block
            // and at GP+1916.
            c.V1 = 4294965248u;
            c.V0 = a.ReadU32(c.S0 + 4u);
            c.V0 = c.V0 + 2047u;
            c.V0 = c.V0 & c.V1;
            a.WriteU32(c.A1 + 4u, c.V0);
            a.WriteU32(c.GP + 1916u, c.V0);
            // CdControlB_game is called with A0 = 21, A1 = the 0x800F17A0 block and A2 = 0.
            c.A2 = 0u;
            c.RA = 0x8007A010u;
            CdControlB_game(c, m);
            // The unsigned 0 < V0 test turns any nonzero result into 1.
            c.V0 = (0u < c.V0) ? 1u : 0u;
            L0:
            c.RA = a.ReadU32(c.SP + 68u);
            c.S0 = a.ReadU32(c.SP + 64u);
            c.SP = c.SP + 72u;
        }

        /// <summary>
        /// Sets up the 40-byte block at 0x800F17B8. It calls func_8002348C(block, 0, 40), stores
        /// (A0 &amp; 0xFFFF) &gt;&gt; 5 as the entry count at +4, gets a pointer from func_800A403C
        /// for (count+64)*2 bytes, and stores that pointer at +0. Example: A0 = 640 gives a count
        /// of 20 and a request of 168 bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007A02C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 32u;
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            a.WriteU32(c.SP + 24u, c.S2);
            c.S2 = 0x800F0000u;
            a.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.S2 + 6072u;
            c.A0 = c.S1;
            c.A1 = 0u;
            a.WriteU32(c.SP + 28u, c.RA);
            c.A2 = 40u;
            c.RA = 0x8007A05Cu;
            func_8002348C(c, m);
            c.S0 = c.S0 & 65535u;
            c.S0 = c.S0 >> 5;
            a.WriteU16(c.S1 + 4u, (ushort)c.S0);
            c.A0 = c.S0 & 65535u;
            c.A1 = 0u;
            c.A0 = c.A0 + 64u;
            c.A0 = c.A0 << 1;
            c.RA = 0x8007A07Cu;
            func_800A403C(c, m);
            c.A0 = 0u;
            c.V1 = (uint)(ushort)a.ReadU16(c.S1 + 4u);
            c.A1 = 4095u;
            // The pointer goes to block+0 (0x800F17B8), which func_8007A180 later fills and
            // func_8007A0C0_Impl passes to func_800A42B4.
            a.WriteU32(c.S2 + 6072u, c.V0);
            // The fill starts after the first count halfwords, which func_8007A180 writes; the 64
            // halfwords after them are set to 4095 here.
            c.V1 = c.V1 << 1;
            c.V1 = c.V0 + c.V1;
            L0:
            Interrupts.Poll(c, m);
            a.WriteU16(c.V1, (ushort)c.A1);
            c.A0 = c.A0 + 1u;
            c.V0 = (c.A0 < 64u) ? 1u : 0u;
            if (c.V0 == 0u) goto L1;
            c.V1 = c.V1 + 2u;
            goto L0;
            L1:
            c.V1 = c.V1 + 2u;
            c.RA = a.ReadU32(c.SP + 28u);
            c.S2 = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007A0C0(CpuContext c, IMemory m)
        {
            // PreHook.Run decides whether the body runs; when it returns false, func_8007A0C0_Impl
            // is skipped entirely.
            if (!PreHook.Run(TerrainPatch.ReleaseFog, c, m)) return;
            func_8007A0C0_Impl(c, m);
        }

        /// <summary>
        /// Passes the pointer stored at 0x800F17B8 by func_8007A02C to func_800A42B4, then zeroes
        /// that word so a later call passes 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007A0C0_Impl(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = 0x800F0000u;
            c.A0 = a.ReadU32(c.S0 + 6072u);
            a.WriteU32(c.SP + 20u, c.RA);
            c.RA = 0x8007A0DCu;
            func_800A42B4(c, m);
            c.RA = a.ReadU32(c.SP + 20u);
            a.WriteU32(c.S0 + 6072u, 0u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Sets the block's four 16.16 values from the arguments (A0→+8, A1→+12, A2→+24, A3→+28),
        /// each shifted left 16 so only its low 16 bits survive. It also clears their per-step
        /// deltas at +16, +20, +32 and +36. func_800A0738 first gets the word at GP+1504 and the
        /// low halves of A2 and A3; func_8007A180 then rebuilds the array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007A0F0(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 40u;
            a.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A0;
            a.WriteU32(c.SP + 28u, c.S3);
            c.S3 = c.A1;
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A2 & 65535u;
            a.WriteU32(c.SP + 24u, c.S2);
            c.S2 = c.A3 & 65535u;
            c.A1 = c.S0;
            c.A0 = a.ReadU32(c.GP + 1504u);
            a.WriteU32(c.SP + 32u, c.RA);
            c.A2 = c.S2;
            c.RA = 0x8007A128u;
            func_800A0738(c, m);
            c.V0 = 0x800F0000u;
            c.V0 = c.V0 + 6072u;
            c.S1 = c.S1 << 16;
            c.S3 = c.S3 << 16;
            c.S0 = c.S0 << 16;
            c.S2 = c.S2 << 16;
            a.WriteU32(c.V0 + 8u, c.S1);
            a.WriteU32(c.V0 + 12u, c.S3);
            a.WriteU32(c.V0 + 24u, c.S0);
            a.WriteU32(c.V0 + 28u, c.S2);
            a.WriteU32(c.V0 + 16u, 0u);
            a.WriteU32(c.V0 + 20u, 0u);
            a.WriteU32(c.V0 + 32u, 0u);
            a.WriteU32(c.V0 + 36u, 0u);
            c.RA = 0x8007A164u;
            func_8007A180(c, m);
            c.RA = a.ReadU32(c.SP + 32u);
            c.S3 = a.ReadU32(c.SP + 28u);
            c.S2 = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Rebuilds the halfword array of the block at 0x800F17B8 for all count entries (+4). Entry
        /// i is (v&gt;&gt;16) − ((s·(4096 − t[i]))&gt;&gt;7). Here v starts as the 16.16 value at
        /// +8, s is the signed halfword at 0x800EEE56, and t[i] is a signed halfword read from the
        /// table at 0x800E11E0. v advances by a per-entry step only for indices inside the span
        /// given by +24 and +28.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007A180(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.A2 = 0u;
            c.V0 = 0x800F0000u;
            c.T0 = c.V0 + 6072u;
            c.V1 = a.ReadU32(c.T0 + 8u);
            c.T1 = a.ReadU32(c.V0 + 6072u);
            c.A1 = a.ReadU32(c.T0 + 28u);
            c.A0 = a.ReadU32(c.T0 + 24u);
            c.A3 = c.V1;
            // Shifting a 16.16 value right by 21 gives its integer part divided by 32, the same
            // scale as the >>5 that set the count in func_8007A02C; e.g. +24 = 64<<16 gives start
            // index 2.
            c.V0 = c.A1 - c.A0;
            c.V0 = (uint)((int)c.V0 >> 21);
            c.T3 = (uint)((int)c.A0 >> 21);
            c.V1 = a.ReadU32(c.T0 + 12u);
            c.A0 = (uint)(ushort)a.ReadU16(c.T0 + 4u);
            // Step = (+12 − +8) / span, signed; e.g. values 10.0 and 30.0 (655360 and 1966080)
            // over a span of 4 give 327680, i.e. 5.0 per entry.
            c.V1 = c.V1 - c.A3;
            if (c.V0 != 0u) {
            if(c.V1 == 0x80000000u && c.V0 == 0xFFFFFFFFu){c.LO = 0x80000000u;c.HI=0;}else{c.LO = (uint)((int)c.V1 / (int)c.V0);c.HI = (uint)((int)c.V1 % (int)c.V0);}
            }
            c.T2 = c.LO;
            // A count of zero returns before any entry is written.
            if (c.A0 == 0u) {
            c.A1 = (uint)((int)c.A1 >> 21);
            return;
            } else {
            c.A1 = (uint)((int)c.A1 >> 21);
            }
            c.V0 = 0x800F0000u;
            c.T5 = c.V0 - 4532u;
            c.V0 = 0x800E0000u;
            c.T4 = c.V0 + 4576u;
            c.A0 = c.T0;
            c.T0 = 4096u;
            L3:
            Interrupts.Poll(c, m);
            c.V1 = (uint)(ushort)a.ReadU16(c.A0 + 4u);
            // Table index = (i·1024)/count, unsigned; since i < count it stays below 1024, and the
            // & 4095 leaves it unchanged. With count 20 and i = 5 the index is 256, a byte offset
            // of 1024 from 0x800E11E0. Only the first halfword of each 4-byte table entry is read.
            c.V0 = c.A2 << 10;
            if (c.V1 != 0u) {
            c.LO = c.V0 / c.V1;c.HI = c.V0 % c.V1;
            }
            c.V0 = c.LO;
            c.V0 = c.V0 & 4095u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.T4;
            c.V0 = (uint)(short)a.ReadU16(c.V0);
            c.V1 = (uint)(short)a.ReadU16(c.T5 + 10u);
            c.V0 = c.T0 - c.V0;
            long t_8007A21C_0 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)t_8007A21C_0; c.HI = (uint)(t_8007A21C_0 >> 32);
            c.V0 = c.LO;
            // Example: s = 64 and t[i] = 0 give 64·4096>>7 = 2048, which is subtracted from the
            // integer part of v.
            c.V1 = (uint)((int)c.V0 >> 7);
            c.V0 = (uint)((int)c.A3 >> 16);
            c.V0 = c.V0 - c.V1;
            a.WriteU16(c.T1, (ushort)c.V0);
            // Unsigned compares: v advances after entry i only when start ≤ i ≤ end, and holds its
            // value before the start and past the end. With start 2 and end 5, v changes after
            // entries 2, 3, 4 and 5.
            c.V0 = (c.A2 < c.T3) ? 1u : 0u;
            if (c.V0 == 0u) goto L0;
            c.V0 = (c.A1 < c.A2) ? 1u : 0u;
            goto L1;
            L0:
            c.V0 = (c.A1 < c.A2) ? 1u : 0u;
            if (c.V0 != 0u) goto L1;
            c.A3 = c.A3 + c.T2;
            L1:
            c.A2 = c.A2 + 1u;
            // The count is re-read from +4 on every pass rather than kept in a register.
            c.V0 = (uint)(ushort)a.ReadU16(c.A0 + 4u);
            c.V0 = (c.A2 < c.V0) ? 1u : 0u;
            if (c.V0 == 0u) goto L2;
            c.T1 = c.T1 + 2u;
            goto L3;
            L2:
            c.T1 = c.T1 + 2u;
        }

        /// <summary>
        /// Prepares a move of the block's four 16.16 values toward new targets over n steps; n is
        /// the low 16 bits of the fifth argument, read from SP+16. Each delta is
        /// ((target&lt;&lt;16) − current) / n, signed: current 10.0 (655360) to target 20 over 8
        /// steps gives 81920, i.e. 1.25 per step. n goes to +6, and the deltas go to +16, +20, +32
        /// and +36, matching +8, +12, +24 and +28.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007A25C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V1 = 0x800F0000u;
            c.V1 = c.V1 + 6072u;
            c.A0 = c.A0 << 16;
            c.V0 = a.ReadU32(c.V1 + 8u);
            c.T1 = a.ReadU32(c.SP + 16u);
            c.A0 = c.A0 - c.V0;
            c.V0 = c.T1 & 65535u;
            if (c.V0 != 0u) {
            if(c.A0 == 0x80000000u && c.V0 == 0xFFFFFFFFu){c.LO = 0x80000000u;c.HI=0;}else{c.LO = (uint)((int)c.A0 / (int)c.V0);c.HI = (uint)((int)c.A0 % (int)c.V0);}
            }
            c.A0 = c.LO;
            c.T0 = a.ReadU32(c.V1 + 12u);
            c.A1 = c.A1 << 16;
            c.A1 = c.A1 - c.T0;
            if (c.V0 != 0u) {
            if(c.A1 == 0x80000000u && c.V0 == 0xFFFFFFFFu){c.LO = 0x80000000u;c.HI=0;}else{c.LO = (uint)((int)c.A1 / (int)c.V0);c.HI = (uint)((int)c.A1 % (int)c.V0);}
            }
            c.A1 = c.LO;
            c.T0 = a.ReadU32(c.V1 + 24u);
            c.A2 = c.A2 << 16;
            c.A2 = c.A2 - c.T0;
            if (c.V0 != 0u) {
            if(c.A2 == 0x80000000u && c.V0 == 0xFFFFFFFFu){c.LO = 0x80000000u;c.HI=0;}else{c.LO = (uint)((int)c.A2 / (int)c.V0);c.HI = (uint)((int)c.A2 % (int)c.V0);}
            }
            c.A2 = c.LO;
            c.T0 = a.ReadU32(c.V1 + 28u);
            c.A3 = c.A3 << 16;
            c.A3 = c.A3 - c.T0;
            if (c.V0 != 0u) {
            if(c.A3 == 0x80000000u && c.V0 == 0xFFFFFFFFu){c.LO = 0x80000000u;c.HI=0;}else{c.LO = (uint)((int)c.A3 / (int)c.V0);c.HI = (uint)((int)c.A3 % (int)c.V0);}
            }
            c.A3 = c.LO;
            a.WriteU16(c.V1 + 6u, (ushort)c.T1);
            a.WriteU32(c.V1 + 16u, c.A0);
            a.WriteU32(c.V1 + 20u, c.A1);
            a.WriteU32(c.V1 + 32u, c.A2);
            a.WriteU32(c.V1 + 36u, c.A3);
        }

        /// <summary>
        /// Performs one step of the move prepared by func_8007A25C. It decrements the halfword at
        /// +6 and adds each delta to its value (+8 += +16, +12 += +20, +24 += +32, +28 += +36). It
        /// then calls func_800A0738 with the word at GP+1504 and the integer parts of +24 and +28,
        /// and rebuilds the array through func_8007A180.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007A2D4(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 24u;
            c.V1 = 0x800F0000u;
            c.V1 = c.V1 + 6072u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.V0 = (uint)(ushort)a.ReadU16(c.V1 + 6u);
            c.A1 = a.ReadU32(c.V1 + 16u);
            c.A0 = a.ReadU32(c.V1 + 12u);
            c.A2 = a.ReadU32(c.V1 + 20u);
            c.V0 = c.V0 - 1u;
            c.A0 = c.A0 + c.A2;
            a.WriteU16(c.V1 + 6u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.V1 + 8u);
            c.A2 = a.ReadU32(c.V1 + 28u);
            a.WriteU32(c.V1 + 12u, c.A0);
            c.A0 = a.ReadU32(c.V1 + 36u);
            c.V0 = c.V0 + c.A1;
            c.A1 = a.ReadU32(c.V1 + 24u);
            c.A2 = c.A2 + c.A0;
            a.WriteU32(c.V1 + 28u, c.A2);
            c.A2 = (uint)((int)c.A2 >> 16);
            a.WriteU32(c.V1 + 8u, c.V0);
            c.V0 = a.ReadU32(c.V1 + 32u);
            c.A0 = a.ReadU32(c.GP + 1504u);
            c.A1 = c.A1 + c.V0;
            a.WriteU32(c.V1 + 24u, c.A1);
            c.A1 = (uint)((int)c.A1 >> 16);
            c.RA = 0x8007A340u;
            func_800A0738(c, m);
            c.RA = 0x8007A348u;
            func_8007A180(c, m);
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Uses the word at 0x800EEE2C as an index into the pointer table at 0x800DDB10 to pick a
        /// record list. After clearing GP+1932 (count) and GP+1936 (slot memory), it stores the
        /// list pointer at GP+1940. A null list returns here without calling func_8007A45C.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007A358(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 24u;
            c.V1 = 0x800E0000u;
            c.V0 = 0x800F0000u;
            c.V0 = a.ReadU32(c.V0 - 4564u);
            c.V1 = c.V1 - 9456u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = a.ReadU32(c.V0);
            a.WriteU32(c.GP + 1936u, 0u);
            a.WriteU32(c.GP + 1932u, 0u);
            a.WriteU32(c.GP + 1940u, c.V0);
            if (c.V0 == 0u) {
            c.A0 = c.V0;
            goto L0;
            }
            c.A0 = c.V0;
            // Records are 28 bytes apart, and the list ends at the first record whose first word
            // is 0xFFFFFFFF; a list that starts with that marker leaves the count at 0.
            c.V1 = a.ReadU32(c.A0);
            c.V0 = 4294967295u;
            if (c.V1 == c.V0) {
            c.A1 = 0u;
            goto L1;
            }
            c.A1 = 0u;
            c.A2 = c.V0;
            c.V1 = c.A0 + 20u;
            L2:
            Interrupts.Poll(c, m);
            // For each record, clears the word at +4 and copies the word at +24 into +20; V1 runs
            // at record+20, so V1−16 is +4 and V1+4 is +24.
            c.A1 = c.A1 + 1u;
            c.V0 = a.ReadU32(c.V1 + 4u);
            c.A0 = c.A0 + 28u;
            a.WriteU32(c.V1 - 16u, 0u);
            a.WriteU32(c.V1, c.V0);
            c.V0 = a.ReadU32(c.A0);
            if (c.V0 == c.A2) goto L3;
            c.V1 = c.V1 + 28u;
            goto L2;
            L3:
            c.V1 = c.V1 + 28u;
            L1:
            a.WriteU32(c.GP + 1932u, c.A1);
            if ((int)c.A1 <= 0) {
            c.A0 = c.A1 << 1;
            goto L4;
            } else {
            c.A0 = c.A1 << 1;
            }
            // Requests count·48 bytes from func_800A403C ((n·2+n)<<4); three records give 144
            // bytes.
            c.A0 = c.A0 + c.A1;
            c.A0 = c.A0 << 4;
            c.A1 = 0u;
            c.RA = 0x8007A3E8u;
            func_800A403C(c, m);
            c.V1 = c.V0;
            c.A0 = a.ReadU32(c.GP + 1940u);
            c.A2 = a.ReadU32(c.GP + 1932u);
            a.WriteU32(c.GP + 1936u, c.V1);
            if ((int)c.A2 <= 0) {
            c.A1 = 0u;
            goto L5;
            } else {
            c.A1 = 0u;
            }
            L6:
            Interrupts.Poll(c, m);
            // Record i gets slot base + 48·i at +4: with three records that is base, base+48 and
            // base+96.
            a.WriteU32(c.A0 + 4u, c.V1);
            c.V1 = c.V1 + 48u;
            c.A1 = c.A1 + 1u;
            c.V0 = ((int)c.A1 < (int)c.A2) ? 1u : 0u;
            if (c.V0 == 0u) goto L7;
            c.A0 = c.A0 + 28u;
            goto L6;
            L7:
            c.A0 = c.A0 + 28u;
            L5:
            L4:
            c.RA = 0x8007A420u;
            func_8007A45C(c, m);
            L0:
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Passes the slot memory at GP+1936 to func_800A42B4 when it is nonzero and then clears
        /// the word; when it is zero, nothing is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007A430(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.A0 = a.ReadU32(c.GP + 1936u);
            c.SP = c.SP - 24u;
            if (c.A0 == 0u) {
            a.WriteU32(c.SP + 16u, c.RA);
            goto L0;
            }
            a.WriteU32(c.SP + 16u, c.RA);
            c.RA = 0x8007A448u;
            func_800A42B4(c, m);
            a.WriteU32(c.GP + 1936u, 0u);
            L0:
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Resets the timer fields of each of the GP+1932 records in the list at GP+1940: halfword
        /// +8 to 0, halfwords +10 and +12 to 1, and word +20 to a copy of word +24. A count of zero
        /// or less returns at once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007A45C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.A1 = a.ReadU32(c.GP + 1932u);
            c.V0 = a.ReadU32(c.GP + 1940u);
            if ((int)c.A1 <= 0) {
            c.A0 = 0u;
            return;
            } else {
            c.A0 = 0u;
            }
            c.A2 = 1u;
            c.V1 = c.V0 + 12u;
            L7:
            Interrupts.Poll(c, m);
            c.V0 = a.ReadU32(c.V1 + 12u);
            c.A0 = c.A0 + 1u;
            a.WriteU16(c.V1 - 4u, (ushort)0);
            a.WriteU16(c.V1 - 2u, (ushort)c.A2);
            a.WriteU16(c.V1, (ushort)c.A2);
            a.WriteU32(c.V1 + 8u, c.V0);
            c.V0 = ((int)c.A0 < (int)c.A1) ? 1u : 0u;
            if (c.V0 == 0u) goto L0;
            c.V1 = c.V1 + 28u;
            goto L7;
            L0:
            c.V1 = c.V1 + 28u;
        }

        /// <summary>
        /// Ticks each record in the list. For each record whose halfword +18 has bit 0 set, it
        /// decrements the countdown at +10; when that reaches 0, it runs handlers through
        /// Dispatcher.Call with the record pointer in A0 and then reloads the countdown from +12.
        /// The record count at GP+1932 is re-read after every record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007A4A0(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = a.ReadU32(c.GP + 1932u);
            c.SP = c.SP - 40u;
            a.WriteU32(c.SP + 20u, c.S1);
            c.S1 = a.ReadU32(c.GP + 1940u);
            a.WriteU32(c.SP + 24u, c.S2);
            c.S2 = 0u;
            a.WriteU32(c.SP + 32u, c.RA);
            a.WriteU32(c.SP + 28u, c.S3);
            if ((int)c.V0 <= 0) {
            a.WriteU32(c.SP + 16u, c.S0);
            goto L0;
            }
            a.WriteU32(c.SP + 16u, c.S0);
            c.V0 = 0x800E0000u;
            c.S3 = c.V0 - 9356u;
            c.S0 = c.S1 + 10u;
            L3:
            Interrupts.Poll(c, m);
            // S0 is record+10, so S0+8 is the flag halfword at +18; records with bit 0 clear are
            // skipped untouched.
            c.V0 = (uint)(ushort)a.ReadU16(c.S0 + 8u);
            c.V0 = c.V0 & 1u;
            if (c.V0 == 0u) goto L1;
            c.V0 = (uint)(ushort)a.ReadU16(c.S0);
            c.V0 = c.V0 - 1u;
            a.WriteU16(c.S0, (ushort)c.V0);
            // Only the low 16 bits decide: a countdown of 3 fires on the third tick, and 1 (as set
            // by func_8007A45C) fires on the first.
            c.V0 = c.V0 << 16;
            if (c.V0 != 0u) goto L1;
            L5:
            Interrupts.Poll(c, m);
            // The handler address comes from two lookups: the signed halfword at +8 indexes the
            // word array pointed to by +20, and that word indexes the address table at 0x800DDB74.
            // Example: +8 = 2 reads the third word of the array; if that word is 5, the sixth
            // entry of the table is called.
            c.V0 = (uint)(short)a.ReadU16(c.S0 - 2u);
            c.V1 = a.ReadU32(c.S0 + 10u);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = a.ReadU32(c.V0);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.S3;
            c.V0 = a.ReadU32(c.V0);
            c.A0 = c.S1;
            c.RA = 0x8007A534u;
            Dispatcher.Call(c, m, c.V0);
            // The countdown is reloaded from +12 whatever the handler returns. A nonzero return
            // calls a handler again in the same tick, and the lookup is repeated, so that call
            // uses whatever +8 and +20 hold at that point.
            c.V1 = (uint)(ushort)a.ReadU16(c.S0 + 2u);
            if (c.V0 == 0u) goto L6;
            a.WriteU16(c.S0, (ushort)c.V1);
            goto L5;
            L6:
            a.WriteU16(c.S0, (ushort)c.V1);
            L1:
            c.S2 = c.S2 + 1u;
            c.S0 = c.S0 + 28u;
            c.V0 = a.ReadU32(c.GP + 1932u);
            c.V0 = ((int)c.S2 < (int)c.V0) ? 1u : 0u;
            if (c.V0 == 0u) goto L2;
            c.S1 = c.S1 + 28u;
            goto L3;
            L2:
            c.S1 = c.S1 + 28u;
            L0:
            c.RA = a.ReadU32(c.SP + 32u);
            c.S3 = a.ReadU32(c.SP + 28u);
            c.S2 = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }
    }
}
