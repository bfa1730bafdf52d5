/*
 * Moves rectangles of 32-bit words between memory and a word reached through a pointer kept at
 * 2149384192−9252, and queues callbacks in a 64-entry ring. Shared state sits at fixed offsets
 * from 2149384192: pointers at −9252 through −9236, the −9248 word whose bits are waited on and
 * which takes commands, the ring head and tail at −9216 and −9212, and a byte table at +3800. The
 * two rectangle routines clamp a 16-bit width and height and write a header. They then move the
 * first (count mod 16) words one at a time and hand any whole 16-word blocks to the
 * −9244/−9240/−9236 words. The rectangle routines and func_801B40C0 wait on bits while polling
 * interrupts, and some waits return −1 in V0 when gpu_sync_main reports nonzero. Success returns
 * 0, or for func_801B40C0 the ring's pending count.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_main {
    /// <summary>
    /// Sends a rectangle: A0 points at a two-word header with signed halfwords at +4 and +6, and A1
    /// at the payload words. V0 is 0 on success, or −1 when the clamped size yields no words or
    /// gpu_sync_main fails during the wait.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B3AF0(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        // Opens a 48-byte frame for S0–S5 and RA; both the success and the −1 exits go through
        // L3_FALSE, which restores them.
        c.SP = (uint)(c.SP - 48);
        memory.WriteU32(unchecked(c.SP + 20u), (uint)c.S1);
        // The header and source pointers move into S1 and S2 because A0 and A1 are reused as
        // scratch before and after the call.
        c.S1 = unchecked(c.A0);
        memory.WriteU32(unchecked(c.SP + 24u), (uint)c.S2);
        c.S2 = unchecked(c.A1);
        memory.WriteU32(unchecked(c.SP + 40u), (uint)c.RA);
        memory.WriteU32(unchecked(c.SP + 36u), (uint)c.S5);
        memory.WriteU32(unchecked(c.SP + 32u), (uint)c.S4);
        memory.WriteU32(unchecked(c.SP + 28u), (uint)c.S3);
        memory.WriteU32(unchecked(c.SP + 16u), (uint)c.S0);
        c.RA = 2149268252u;
        func_801B485C(c, m);
        // Field +4 is clamped to [0, limit], with limit the signed halfword at base−9508: negative
        // becomes 0, above the limit becomes the limit, else unchanged. With limit 320: 400 gives
        // 320, −5 gives 0.
        c.A1 = ((uint)unchecked((int)((short)(memory.ReadU16(unchecked(c.S1 + 4u))))));
        c.V1 = ((ushort)(memory.ReadU16(unchecked(c.S1 + 4u))));
        if (unchecked((int)c.A1) < 0) {
            c.S5 = 0u;
        } else {
            c.S5 = 0u;
            c.A0 = unchecked(c.V1);
            c.V0 = 2149384192u;
            c.V0 = ((uint)unchecked((int)((short)(memory.ReadU16(unchecked(c.V0 - 9508u))))));
            c.V1 = 2149384192u;
            c.V1 = ((ushort)(memory.ReadU16(unchecked(c.V1 - 9508u))));
            // V0 is 1 only when the limit is strictly below the value, which is the case that
            // substitutes the limit.
            c.V0 = unchecked(((((int)c.V0) < ((int)c.A1)) ? 1u : 0u));
            if (c.V0 == 0) {
                goto L0_FALSE;
            }
            c.A0 = unchecked(c.V1);
            goto L0_TRUE;
        }
        // Reached only from the negative branch, forcing the field to 0.
        c.A0 = 0u;
        L0_TRUE:
        L0_FALSE:
        c.A1 = ((uint)unchecked((int)((short)(memory.ReadU16(unchecked(c.S1 + 6u))))));
        c.V1 = ((ushort)(memory.ReadU16(unchecked(c.S1 + 6u))));
        if (unchecked((int)c.A1) < 0) {
            memory.WriteU16(unchecked(c.S1 + 4u), (ushort)unchecked(c.A0));
        } else {
            memory.WriteU16(unchecked(c.S1 + 4u), (ushort)unchecked(c.A0));
            c.A0 = unchecked(c.V1);
            c.V0 = 2149384192u;
            c.V0 = ((uint)unchecked((int)((short)(memory.ReadU16(unchecked(c.V0 - 9506u))))));
            c.V1 = 2149384192u;
            c.V1 = ((ushort)(memory.ReadU16(unchecked(c.V1 - 9506u))));
            c.V0 = unchecked(((((int)c.V0) < ((int)c.A1)) ? 1u : 0u));
            if (c.V0 == 0) {
                // The clamped +6 is parked in the upper half so the arithmetic shift back down
                // sign-extends it for the signed multiply.
                c.V0 = unchecked(c.A0 << 16);
                goto L2_FALSE;
            }
            c.V0 = unchecked(c.A0 << 16);
            c.A0 = unchecked(c.V1);
            goto L1_TRUE;
        }
        c.A0 = 0u;
        L1_TRUE:
        c.V0 = unchecked(c.A0 << 16);
        L2_FALSE:
        c.V1 = ((uint)unchecked((int)((short)(memory.ReadU16(unchecked(c.S1 + 4u))))));
        c.V0 = unchecked(((uint)(((int)(c.V0)) >> 16)));
        {
            // Signed 64-bit product of the two clamped fields split into HI and LO; only LO is
            // used afterwards.
            long result = unchecked(((long)(int)c.V1) * ((long)(int)c.V0));
            c.LO = unchecked((uint)result);
            c.HI = unchecked((uint)(((ulong)result) >> 32));
        }
        memory.WriteU16(unchecked(c.S1 + 6u), (ushort)unchecked(c.A0));
        c.A2 = unchecked(c.LO);
        // Word count is (product + 1) / 2, truncated toward zero by adding the sign bit before the
        // shift; 10 × 7 = 70 gives 71 and then 35 words.
        c.V1 = unchecked(c.A2 + 1u);
        c.V0 = unchecked(c.V1 >> 31);
        c.V1 = unchecked(c.V1 + c.V0);
        c.A0 = unchecked(((uint)(((int)(c.V1)) >> 1)));
        // A count of zero or less returns −1 before anything is written through the shared
        // pointers.
        if (unchecked((int)c.A0) > 0) {
            // V1 >> 5 equals count >> 4, the number of whole 16-word blocks; the remainder count −
            // 16 × blocks follows. For 35 words: 2 blocks, remainder 3.
            c.S0 = unchecked(((uint)(((int)(c.V1)) >> 5)));
        } else {
            c.S0 = unchecked(((uint)(((int)(c.V1)) >> 5)));
            c.V0 = 4294967295u;
            goto L3_FALSE;
        }
        c.V1 = unchecked(c.S0);
        c.V0 = unchecked(c.V1 << 4);
        c.S0 = unchecked(c.A0 - c.V0);
        c.V0 = 2149384192u;
        // The word at base−9248 holds an address; the word at that address is tested for bit
        // 67108864, and the code waits here until that bit is set.
        c.V0 = memory.ReadU32(unchecked(c.V0 - 9248u));
        c.S4 = unchecked(c.V1);
        c.V0 = memory.ReadU32(unchecked(c.V0));
        c.V1 = 67108864u;
        c.V0 = unchecked(c.V0 & c.V1);
        if (c.V0 != 0) {
            c.A0 = 2684354560u;
        } else {
            c.A0 = 2684354560u;
            c.S3 = 67108864u;
            // Each pass polls interrupts and calls gpu_sync_main; a nonzero V0 leaves with −1
            // through the common exit, so no command is written.
            while (true) {
                Interrupts.Poll(c, m);
                c.RA = 2149268484u;
                gpu_sync_main(c, m);
                if (c.V0 != 0u) {
                    c.V0 = 4294967295u;
                    goto L3_FALSE;
                }
                c.V0 = 4294967295u;
                c.V0 = 2149384192u;
                c.V0 = memory.ReadU32(unchecked(c.V0 - 9248u));
                c.V0 = memory.ReadU32(unchecked(c.V0));
                c.V0 = unchecked(c.V0 & c.S3);
                if (c.V0 != 0) {
                    goto L4_TRUE;
                }
                c.A0 = 2684354560u;
            }
            L4_TRUE:
            c.A0 = 2684354560u;
        }
        // Once ready: 67108864 goes to the −9248 target, then 16777216 and the command 2684354560
        // to the −9252 target, followed by both header words.
        c.V1 = 2149384192u;
        c.V1 = memory.ReadU32(unchecked(c.V1 - 9248u));
        c.V0 = 67108864u;
        memory.WriteU32(unchecked(c.V1), unchecked(c.V0));
        c.V1 = 2149384192u;
        c.V1 = memory.ReadU32(unchecked(c.V1 - 9252u));
        c.V0 = 16777216u;
        memory.WriteU32(unchecked(c.V1), unchecked(c.V0));
        c.V0 = 2149384192u;
        c.V0 = memory.ReadU32(unchecked(c.V0 - 9252u));
        if (c.S5 != 0) {
            c.A0 = 2952790016u;
        }
        memory.WriteU32(unchecked(c.V0), unchecked(c.A0));
        c.V1 = 2149384192u;
        c.V1 = memory.ReadU32(unchecked(c.V1 - 9252u));
        c.V0 = memory.ReadU32(unchecked(c.S1));
        memory.WriteU32(unchecked(c.V1), unchecked(c.V0));
        c.V1 = 2149384192u;
        c.V1 = memory.ReadU32(unchecked(c.V1 - 9252u));
        c.V0 = memory.ReadU32(unchecked(c.S1 + 4u));
        // Pre-decrementing and comparing with 4294967295 makes a remainder of 0 write nothing;
        // otherwise exactly that many words go out from S2, each stepping S2 by 4, so S2 ends at
        // the first block word.
        c.S0 = unchecked(c.S0 - 1u);
        memory.WriteU32(unchecked(c.V1), unchecked(c.V0));
        c.V0 = 4294967295u;
        if (c.S0 != c.V0) {
            c.A0 = 4294967295u;
            while (true) {
                Interrupts.Poll(c, m);
                c.V1 = memory.ReadU32(unchecked(c.S2));
                c.S2 = unchecked(c.S2 + 4u);
                c.V0 = 2149384192u;
                c.V0 = memory.ReadU32(unchecked(c.V0 - 9252u));
                c.S0 = unchecked(c.S0 - 1u);
                if (c.S0 == c.A0) {
                    goto L5_TRUE;
                }
                memory.WriteU32(unchecked(c.V0), unchecked(c.V1));
            }
            L5_TRUE:
            memory.WriteU32(unchecked(c.V0), unchecked(c.V1));
        }
        // When blocks remain, the −9248 target gets 67108866, −9244 the S2 address, −9240 (blocks
        // << 16) | 16 (2 blocks → 131088), and −9236 16777729; the routine returns without waiting
        // for them.
        if (c.S4 == 0) {
            c.V1 = 67108864u;
        } else {
            c.V1 = 67108864u;
            c.V0 = 2149384192u;
            c.V0 = memory.ReadU32(unchecked(c.V0 - 9248u));
            c.V1 = unchecked(c.V1 | 2u);
            memory.WriteU32(unchecked(c.V0), unchecked(c.V1));
            c.V0 = 2149384192u;
            c.V0 = memory.ReadU32(unchecked(c.V0 - 9244u));
            c.A0 = 16777216u;
            memory.WriteU32(unchecked(c.V0), unchecked(c.S2));
            c.V0 = unchecked(c.S4 << 16);
            c.V1 = 2149384192u;
            c.V1 = memory.ReadU32(unchecked(c.V1 - 9240u));
            c.V0 = unchecked(c.V0 | 16u);
            memory.WriteU32(unchecked(c.V1), unchecked(c.V0));
            c.V0 = 2149384192u;
            c.V0 = memory.ReadU32(unchecked(c.V0 - 9236u));
            c.A0 = unchecked(c.A0 | 513u);
            memory.WriteU32(unchecked(c.V0), unchecked(c.A0));
        }
        // Success value; the −1 paths jump past it to the restore.
        c.V0 = 0u;
        L3_FALSE:
        c.RA = memory.ReadU32(unchecked(c.SP + 40u));
        c.S5 = memory.ReadU32(unchecked(c.SP + 36u));
        c.S4 = memory.ReadU32(unchecked(c.SP + 32u));
        c.S3 = memory.ReadU32(unchecked(c.SP + 28u));
        c.S2 = memory.ReadU32(unchecked(c.SP + 24u));
        c.S1 = memory.ReadU32(unchecked(c.SP + 20u));
        c.S0 = memory.ReadU32(unchecked(c.SP + 16u));
        c.SP = (uint)(c.SP + 48);
        return;
    }

    /// <summary>
    /// Reads a rectangle into memory: same header layout and clamping as func_801B3AF0, but words
    /// come from the −9252 target and are stored starting at A1. Returns 0, or −1 as in the send
    /// routine.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B3D2C(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        // Opens a 40-byte frame for S0–S4 and RA, restored at L3_FALSE on every exit.
        c.SP = (uint)(c.SP - 40);
        memory.WriteU32(unchecked(c.SP + 20u), (uint)c.S1);
        c.S1 = unchecked(c.A0);
        memory.WriteU32(unchecked(c.SP + 24u), (uint)c.S2);
        c.S2 = unchecked(c.A1);
        memory.WriteU32(unchecked(c.SP + 36u), (uint)c.RA);
        memory.WriteU32(unchecked(c.SP + 32u), (uint)c.S4);
        memory.WriteU32(unchecked(c.SP + 28u), (uint)c.S3);
        memory.WriteU32(unchecked(c.SP + 16u), (uint)c.S0);
        c.RA = 2149268820u;
        func_801B485C(c, m);
        // Same clamp of +4 against the halfword at base−9508; the negative branch falls through to
        // the 0 assignment.
        c.A1 = ((uint)unchecked((int)((short)(memory.ReadU16(unchecked(c.S1 + 4u))))));
        c.V1 = ((ushort)(memory.ReadU16(unchecked(c.S1 + 4u))));
        if (unchecked((int)c.A1) < 0) {
            c.A0 = unchecked(c.V1);
        } else {
            c.A0 = unchecked(c.V1);
            c.V0 = 2149384192u;
            c.V0 = ((uint)unchecked((int)((short)(memory.ReadU16(unchecked(c.V0 - 9508u))))));
            c.V1 = 2149384192u;
            c.V1 = ((ushort)(memory.ReadU16(unchecked(c.V1 - 9508u))));
            c.V0 = unchecked(((((int)c.V0) < ((int)c.A1)) ? 1u : 0u));
            if (c.V0 == 0) {
                goto L0_FALSE;
            }
            c.A0 = unchecked(c.V1);
            goto L0_TRUE;
        }
        c.A0 = 0u;
        L0_TRUE:
        L0_FALSE:
        c.A1 = ((uint)unchecked((int)((short)(memory.ReadU16(unchecked(c.S1 + 6u))))));
        c.V1 = ((ushort)(memory.ReadU16(unchecked(c.S1 + 6u))));
        if (unchecked((int)c.A1) < 0) {
            memory.WriteU16(unchecked(c.S1 + 4u), (ushort)unchecked(c.A0));
        } else {
            memory.WriteU16(unchecked(c.S1 + 4u), (ushort)unchecked(c.A0));
            c.A0 = unchecked(c.V1);
            c.V0 = 2149384192u;
            c.V0 = ((uint)unchecked((int)((short)(memory.ReadU16(unchecked(c.V0 - 9506u))))));
            c.V1 = 2149384192u;
            c.V1 = ((ushort)(memory.ReadU16(unchecked(c.V1 - 9506u))));
            c.V0 = unchecked(((((int)c.V0) < ((int)c.A1)) ? 1u : 0u));
            if (c.V0 == 0) {
                c.V0 = unchecked(c.A0 << 16);
                goto L2_FALSE;
            }
            c.V0 = unchecked(c.A0 << 16);
            c.A0 = unchecked(c.V1);
            goto L1_TRUE;
        }
        c.A0 = 0u;
        L1_TRUE:
        c.V0 = unchecked(c.A0 << 16);
        L2_FALSE:
        c.V1 = ((uint)unchecked((int)((short)(memory.ReadU16(unchecked(c.S1 + 4u))))));
        c.V0 = unchecked(((uint)(((int)(c.V0)) >> 16)));
        {
            long result = unchecked(((long)(int)c.V1) * ((long)(int)c.V0));
            c.LO = unchecked((uint)result);
            c.HI = unchecked((uint)(((ulong)result) >> 32));
        }
        memory.WriteU16(unchecked(c.S1 + 6u), (ushort)unchecked(c.A0));
        // Same derivation as the send routine: count = (product + 1) / 2, S4 = count >> 4 blocks,
        // S0 = count − 16 × S4 remainder.
        c.A2 = unchecked(c.LO);
        c.V1 = unchecked(c.A2 + 1u);
        c.V0 = unchecked(c.V1 >> 31);
        c.V1 = unchecked(c.V1 + c.V0);
        c.A0 = unchecked(((uint)(((int)(c.V1)) >> 1)));
        if (unchecked((int)c.A0) > 0) {
            c.S0 = unchecked(((uint)(((int)(c.V1)) >> 5)));
        } else {
            c.S0 = unchecked(((uint)(((int)(c.V1)) >> 5)));
            c.V0 = 4294967295u;
            goto L3_FALSE;
        }
        c.V1 = unchecked(c.S0);
        c.V0 = unchecked(c.V1 << 4);
        c.S0 = unchecked(c.A0 - c.V0);
        c.V0 = 2149384192u;
        c.V0 = memory.ReadU32(unchecked(c.V0 - 9248u));
        c.S4 = unchecked(c.V1);
        c.V0 = memory.ReadU32(unchecked(c.V0));
        c.V1 = 67108864u;
        c.V0 = unchecked(c.V0 & c.V1);
        // Waits for bit 67108864 of the −9248 target with the same gpu_sync_main abort.
        if (c.V0 == 0) {
            c.S3 = 67108864u;
            do {
                Interrupts.Poll(c, m);
                c.RA = 2149269048u;
                gpu_sync_main(c, m);
                if (c.V0 != 0u) {
                    c.V0 = 4294967295u;
                    goto L3_FALSE;
                }
                c.V0 = 4294967295u;
                c.V0 = 2149384192u;
                c.V0 = memory.ReadU32(unchecked(c.V0 - 9248u));
                c.V0 = memory.ReadU32(unchecked(c.V0));
                c.V0 = unchecked(c.V0 & c.S3);
            } while (c.V0 == 0);
        }
        // Writes 67108864 to the −9248 target, then 16777216, the command 3221225472 and the two
        // header words to the −9252 target.
        c.V1 = 2149384192u;
        c.V1 = memory.ReadU32(unchecked(c.V1 - 9248u));
        c.V0 = 67108864u;
        memory.WriteU32(unchecked(c.V1), unchecked(c.V0));
        c.V1 = 2149384192u;
        c.V1 = memory.ReadU32(unchecked(c.V1 - 9252u));
        c.V0 = 16777216u;
        memory.WriteU32(unchecked(c.V1), unchecked(c.V0));
        c.V1 = 2149384192u;
        c.V1 = memory.ReadU32(unchecked(c.V1 - 9252u));
        c.V0 = 3221225472u;
        memory.WriteU32(unchecked(c.V1), unchecked(c.V0));
        c.V1 = 2149384192u;
        c.V1 = memory.ReadU32(unchecked(c.V1 - 9252u));
        c.V0 = memory.ReadU32(unchecked(c.S1));
        memory.WriteU32(unchecked(c.V1), unchecked(c.V0));
        c.V1 = 2149384192u;
        c.V1 = memory.ReadU32(unchecked(c.V1 - 9252u));
        c.V0 = memory.ReadU32(unchecked(c.S1 + 4u));
        memory.WriteU32(unchecked(c.V1), unchecked(c.V0));
        // A second wait, this time on bit 134217728 of the −9248 target, must finish before any
        // word is read; it aborts the same way.
        c.V0 = 2149384192u;
        c.V0 = memory.ReadU32(unchecked(c.V0 - 9248u));
        c.V0 = memory.ReadU32(unchecked(c.V0));
        c.V1 = 134217728u;
        c.V0 = unchecked(c.V0 & c.V1);
        if (c.V0 == 0) {
            c.S1 = 134217728u;
            do {
                Interrupts.Poll(c, m);
                c.RA = 2149269220u;
                gpu_sync_main(c, m);
                if (c.V0 != 0u) {
                    c.V0 = 4294967295u;
                    goto L3_FALSE;
                }
                c.V0 = 4294967295u;
                c.V0 = 2149384192u;
                c.V0 = memory.ReadU32(unchecked(c.V0 - 9248u));
                c.V0 = memory.ReadU32(unchecked(c.V0));
                c.V0 = unchecked(c.V0 & c.S1);
            } while (c.V0 == 0);
        }
        // Each word read from the −9252 target is stored at S2, with S2 stepped after the store
        // and once more after the last, so it ends just past the remainder words; a zero remainder
        // skips both.
        c.S0 = unchecked(c.S0 - 1u);
        c.V0 = 4294967295u;
        if (c.S0 == c.V0) {
            c.V1 = 4294967295u;
            goto L6_TRUE;
        }
        c.V1 = 4294967295u;
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = 2149384192u;
            c.V0 = memory.ReadU32(unchecked(c.V0 - 9252u));
            c.V0 = memory.ReadU32(unchecked(c.V0));
            c.S0 = unchecked(c.S0 - 1u);
            memory.WriteU32(unchecked(c.S2), unchecked(c.V0));
            if (c.S0 == c.V1) {
                break;
            }
            c.S2 = unchecked(c.S2 + 4u);
        }
        c.S2 = unchecked(c.S2 + 4u);
        L6_TRUE:
        if (c.S4 == 0) {
            c.V1 = 67108864u;
        } else {
            c.V1 = 67108864u;
            c.V0 = 2149384192u;
            c.V0 = memory.ReadU32(unchecked(c.V0 - 9248u));
            c.V1 = unchecked(c.V1 | 3u);
            memory.WriteU32(unchecked(c.V0), unchecked(c.V1));
            c.V0 = 2149384192u;
            c.V0 = memory.ReadU32(unchecked(c.V0 - 9244u));
            c.A0 = 16777216u;
            memory.WriteU32(unchecked(c.V0), unchecked(c.S2));
            c.V0 = unchecked(c.S4 << 16);
            c.V1 = 2149384192u;
            c.V1 = memory.ReadU32(unchecked(c.V1 - 9240u));
            c.V0 = unchecked(c.V0 | 16u);
            memory.WriteU32(unchecked(c.V1), unchecked(c.V0));
            c.V0 = 2149384192u;
            c.V0 = memory.ReadU32(unchecked(c.V0 - 9236u));
            c.A0 = unchecked(c.A0 | 512u);
            memory.WriteU32(unchecked(c.V0), unchecked(c.A0));
        }
        // Success; the two wait loops' −1 exits bypass this.
        c.V0 = 0u;
        L3_FALSE:
        c.RA = memory.ReadU32(unchecked(c.SP + 36u));
        c.S4 = memory.ReadU32(unchecked(c.SP + 32u));
        c.S3 = memory.ReadU32(unchecked(c.SP + 28u));
        c.S2 = memory.ReadU32(unchecked(c.SP + 24u));
        c.S1 = memory.ReadU32(unchecked(c.SP + 20u));
        c.S0 = memory.ReadU32(unchecked(c.SP + 16u));
        c.SP = (uint)(c.SP + 40);
        return;
    }

    /// <summary>
    /// Writes A0 to the −9248 target and records its low byte in a byte table at 2149384192 + 3800,
    /// indexed by A0's top byte; func_801B3FD0 reads the table back. A0 = 0x05000012 stores 0x12 at
    /// index 5.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B3FAC(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        c.V0 = 2149384192u;
        c.V0 = memory.ReadU32(unchecked(c.V0 - 9248u));
        memory.WriteU32(unchecked(c.V0), unchecked(c.A0));
        // A0 >> 24 is always 0–255, so every write lands within 256 bytes of the table start.
        c.V0 = unchecked(c.A0 >> 24);
        c.At = 2149384192u;
        unchecked {
            c.At = (uint)(c.At + c.V0);
        }
        memory.WriteU8(unchecked(c.At + 3800u), (byte)unchecked(c.A0));
        return;
    }

    /// <summary>
    /// Returns in V0 the byte that func_801B3FAC last recorded at index A0; A0 is added without
    /// masking, so only 0–255 reach bytes that routine writes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B3FD0(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        c.V0 = 2149384192u;
        unchecked {
            c.V0 = (uint)(c.V0 + c.A0);
        }
        c.V0 = ((byte)(memory.ReadU8(unchecked(c.V0 + 3800u))));
        return;
    }

    /// <summary>
    /// Writes 67108864 to the −9248 target, then copies A1 words from A0 to the −9252 target with
    /// no wait and no abort; returns 0. A1 = 0 writes only the first word.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B3FE4(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        // A2 counts down from A1 − 1 to 4294967295; with A1 = 3 the loop writes at A2 = 1 and 0
        // and writes the last word when A2 wraps.
        c.A2 = unchecked(c.A1 - 1u);
        c.V1 = 2149384192u;
        c.V1 = memory.ReadU32(unchecked(c.V1 - 9248u));
        c.V0 = 67108864u;
        if (c.A1 == 0) {
            memory.WriteU32(unchecked(c.V1), unchecked(c.V0));
        } else {
            memory.WriteU32(unchecked(c.V1), unchecked(c.V0));
            c.A1 = 4294967295u;
            while (true) {
                Interrupts.Poll(c, m);
                c.V1 = memory.ReadU32(unchecked(c.A0));
                c.A0 = unchecked(c.A0 + 4u);
                c.V0 = 2149384192u;
                c.V0 = memory.ReadU32(unchecked(c.V0 - 9252u));
                c.A2 = unchecked(c.A2 - 1u);
                if (c.A2 == c.A1) {
                    goto L0_TRUE;
                }
                memory.WriteU32(unchecked(c.V0), unchecked(c.V1));
            }
            L0_TRUE:
            memory.WriteU32(unchecked(c.V0), unchecked(c.V1));
        }
        c.V0 = 0u;
        return;
    }

    /// <summary>
    /// Starts a block hand-off with no block size: 67108866 to the −9248 target, address A0 to
    /// −9244, 0 to −9240 and 16778241 to −9236, with no wait beforehand.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B4024(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        c.V1 = 67108864u;
        c.V0 = 2149384192u;
        c.V0 = memory.ReadU32(unchecked(c.V0 - 9248u));
        c.V1 = unchecked(c.V1 | 2u);
        memory.WriteU32(unchecked(c.V0), unchecked(c.V1));
        c.V0 = 2149384192u;
        c.V0 = memory.ReadU32(unchecked(c.V0 - 9244u));
        memory.WriteU32(unchecked(c.V0), unchecked(c.A0));
        c.V0 = 2149384192u;
        c.V0 = memory.ReadU32(unchecked(c.V0 - 9240u));
        c.V1 = 16777216u;
        memory.WriteU32(unchecked(c.V0), unchecked(((uint)0)));
        c.V0 = 2149384192u;
        c.V0 = memory.ReadU32(unchecked(c.V0 - 9236u));
        // 16777216 | 1025 = 16778241, compared with 16777729 and 16777728 in the rectangle
        // routines.
        c.V1 = unchecked(c.V1 | 1025u);
        memory.WriteU32(unchecked(c.V0), unchecked(c.V1));
        return;
    }

    /// <summary>
    /// Writes A0 | 268435456 to the −9248 target, then reads one word from the −9252 target and
    /// returns its low 24 bits.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B406C(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        c.V0 = 268435456u;
        c.V1 = 2149384192u;
        c.V1 = memory.ReadU32(unchecked(c.V1 - 9248u));
        c.A0 = unchecked(c.A0 | c.V0);
        memory.WriteU32(unchecked(c.V1), unchecked(c.A0));
        c.V0 = 2149384192u;
        c.V0 = memory.ReadU32(unchecked(c.V0 - 9252u));
        // 16711680 | 65535 = 16777215, so a read of 0x12345678 returns 0x345678.
        c.V1 = 16711680u;
        c.V0 = memory.ReadU32(unchecked(c.V0));
        c.V1 = unchecked(c.V1 | 65535u);
        c.V0 = unchecked(c.V0 & c.V1);
        return;
    }

    /// <summary>
    /// Calls func_801B40C0 with A2 cleared and the caller's A2 moved into A3, so the A1 pointer is
    /// queued as is with nothing copied. V0 comes back unchanged; only RA is saved in the 24-byte
    /// frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B409C(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        c.SP = (uint)(c.SP - 24);
        memory.WriteU32(unchecked(c.SP + 16u), (uint)c.RA);
        c.A3 = unchecked(c.A2);
        c.A2 = 0u;
        c.RA = 2149269680u;
        func_801B40C0(c, m);
        c.RA = memory.ReadU32(unchecked(c.SP + 16u));
        c.SP = (uint)(c.SP + 24);
        return;
    }

    /// <summary>
    /// Runs the callback at address A0 with arguments A1 and A3, either at once or by queuing it in
    /// a 64-entry ring of 96-byte entries at 2149384192 + 4064. A2 is a byte count of words at A1
    /// to copy into the entry. V0 is 0 after a direct call, −1 on abort, or the number of pending
    /// entries.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B40C0(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        // The callback goes to S3, the argument pointer to S0, the byte count to S1 and the second
        // argument to S2, so they survive the calls below.
        c.SP = (uint)(c.SP - 40);
        memory.WriteU32(unchecked(c.SP + 28u), (uint)c.S3);
        c.S3 = unchecked(c.A0);
        memory.WriteU32(unchecked(c.SP + 16u), (uint)c.S0);
        c.S0 = unchecked(c.A1);
        memory.WriteU32(unchecked(c.SP + 20u), (uint)c.S1);
        c.S1 = unchecked(c.A2);
        memory.WriteU32(unchecked(c.SP + 24u), (uint)c.S2);
        memory.WriteU32(unchecked(c.SP + 32u), (uint)c.RA);
        c.S2 = unchecked(c.A3);
        c.RA = 2149269740u;
        func_801B485C(c, m);
        // Control enters at the fullness test; the block above runs only while the ring is full.
        goto L1_TAIL;
        L0_TAIL:
        Interrupts.Poll(c, m);
        c.RA = 2149269756u;
        gpu_sync_main(c, m);
        if (c.V0 != 0u) {
            c.V0 = 4294967295u;
            goto L4_FALSE;
        }
        c.V0 = 4294967295u;
        c.RA = 2149269772u;
        func_801B4370(c, m);
        L1_TAIL:
        c.V0 = 2149384192u;
        c.V0 = memory.ReadU32(unchecked(c.V0 - 9216u));
        c.V1 = 2149384192u;
        c.V1 = memory.ReadU32(unchecked(c.V1 - 9212u));
        unchecked {
            c.V0 = (uint)(c.V0 + 1u);
        }
        c.V0 = unchecked(c.V0 & 63u);
        if (c.V0 == c.V1) {
            goto L0_TAIL;
        }
        // The result of func_801B52CC(0) is saved at base−9208 and passed back to func_801B52CC on
        // both later exits.
        c.A0 = 0u;
        c.RA = 2149269812u;
        func_801B52CC(c, m);
        // A0 points at a structure at base−9512 whose byte +1, word +8 (set to 1 here) and word
        // +12 choose the path.
        c.A0 = 2149384192u;
        unchecked {
            c.A0 = (uint)(c.A0 - 9512u);
        }
        c.At = 2149384192u;
        memory.WriteU32(unchecked(c.At - 9208u), unchecked(c.V0));
        c.V1 = ((byte)(memory.ReadU8(unchecked(c.A0 + 1u))));
        c.V0 = 1u;
        // A direct call happens if byte +1 is 0, or if the ring is empty, bit 16777216 of the
        // −9236 target is clear and word +12 is 0; any other case queues.
        if (c.V1 == 0) {
            memory.WriteU32(unchecked(c.A0 + 8u), unchecked(c.V0));
        } else {
            memory.WriteU32(unchecked(c.A0 + 8u), unchecked(c.V0));
            c.V1 = 2149384192u;
            c.V1 = memory.ReadU32(unchecked(c.V1 - 9216u));
            c.V0 = 2149384192u;
            c.V0 = memory.ReadU32(unchecked(c.V0 - 9212u));
            if (c.V1 != c.V0) {
                goto L2_TRUE;
            }
            c.V0 = 2149384192u;
            c.V0 = memory.ReadU32(unchecked(c.V0 - 9236u));
            c.V0 = memory.ReadU32(unchecked(c.V0));
            c.V1 = 16777216u;
            c.V0 = unchecked(c.V0 & c.V1);
            if (c.V0 != 0) {
                goto L2_TRUE;
            }
            c.V0 = memory.ReadU32(unchecked(c.A0 + 12u));
            if (c.V0 != 0) {
                goto L2_TRUE;
            }
        }
        // Direct path: spins, polling interrupts only and with no abort, until bit 67108864 of the
        // −9248 target is set.
        c.V1 = 2149384192u;
        c.V1 = memory.ReadU32(unchecked(c.V1 - 9248u));
        c.A0 = 67108864u;
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = memory.ReadU32(unchecked(c.V1));
            c.V0 = unchecked(c.V0 & c.A0);
            if (c.V0 == 0) {
                continue;
            }
            break;
        }
        // Callback via Dispatcher with A0 = the argument pointer and A1 = S2; the byte count is
        // ignored here, so nothing is copied.
        c.A0 = unchecked(c.S0);
        c.A1 = unchecked(c.S2);
        c.RA = 2149269964u;
        Dispatcher.Call(c, m, c.S3);
        c.A0 = 2149384192u;
        c.A0 = memory.ReadU32(unchecked(c.A0 - 9208u));
        c.RA = 2149269980u;
        func_801B52CC(c, m);
        c.V0 = 0u;
        goto L4_FALSE;
        L2_TRUE:
        c.A1 = 2149253120u;
        unchecked {
            c.A1 = (uint)(c.A1 + 17264u);
        }
        c.A0 = 2u;
        c.RA = 2149270004u;
        func_801B51B0(c, m);
        // Copies S1 / 4 words from S0 into the head entry's data area at base + 4076 + head × 96,
        // with head × 96 built as ((head << 1) + head) << 5. Head 5 and S1 12 put 3 words at base
        // + 4556.
        if (c.S1 == 0) {
            c.A2 = 0u;
        } else {
            c.A2 = 0u;
            c.T0 = 2149384192u;
            unchecked {
                c.T0 = (uint)(c.T0 + 4076u);
            }
            c.A3 = unchecked(c.S0);
            c.V0 = unchecked(c.S1);
            while (true) {
                Interrupts.Poll(c, m);
                // The bound is recomputed from S1 on each pass; adding 3 before shifting truncates
                // negative counts toward zero, so any S1 below 4 copies nothing.
                if (unchecked((int)c.V0) < 0) {
                    unchecked {
                        c.V0 = (uint)(c.V0 + 3u);
                    }
                }
                c.V0 = unchecked(((uint)(((int)(c.V0)) >> 2)));
                c.V0 = unchecked(((((int)c.A2) < ((int)c.V0)) ? 1u : 0u));
                if (c.V0 == 0) {
                    c.A0 = unchecked(c.A2 << 2);
                    break;
                }
                c.A0 = unchecked(c.A2 << 2);
                c.A1 = memory.ReadU32(unchecked(c.A3));
                c.A3 = unchecked(c.A3 + 4u);
                c.V1 = 2149384192u;
                c.V1 = memory.ReadU32(unchecked(c.V1 - 9216u));
                unchecked {
                    c.A2 = (uint)(c.A2 + 1u);
                }
                c.V0 = unchecked(c.V1 << 1);
                unchecked {
                    c.V0 = (uint)(c.V0 + c.V1);
                }
                c.V0 = unchecked(c.V0 << 5);
                unchecked {
                    c.V0 = (uint)(c.V0 + c.T0);
                }
                unchecked {
                    c.A0 = (uint)(c.A0 + c.V0);
                }
                memory.WriteU32(unchecked(c.A0), unchecked(c.A1));
                c.V0 = unchecked(c.S1);
            }
            // The entry's argument word (+4068 in the entry stride) is set to the entry's own data
            // area, so the queued callback gets the copy rather than the caller's buffer.
            c.V0 = 2149384192u;
            c.V0 = memory.ReadU32(unchecked(c.V0 - 9216u));
            c.V1 = 2149384192u;
            c.V1 = memory.ReadU32(unchecked(c.V1 - 9216u));
            c.A0 = unchecked(c.V0 << 1);
            unchecked {
                c.A0 = (uint)(c.A0 + c.V0);
            }
            c.A0 = unchecked(c.A0 << 5);
            c.V0 = unchecked(c.V1 << 1);
            unchecked {
                c.V0 = (uint)(c.V0 + c.V1);
            }
            c.V0 = unchecked(c.V0 << 5);
            c.V1 = 2149384192u;
            unchecked {
                c.V1 = (uint)(c.V1 + 4076u);
            }
            unchecked {
                c.V0 = (uint)(c.V0 + c.V1);
            }
            c.At = 2149384192u;
            unchecked {
                c.At = (uint)(c.At + c.A0);
            }
            memory.WriteU32(unchecked(c.At + 4068u), unchecked(c.V0));
            goto L3_TAIL;
        }
        // With a byte count of 0, the caller's pointer itself is stored as the argument, not a
        // copy of what it points at.
        c.V1 = 2149384192u;
        c.V1 = memory.ReadU32(unchecked(c.V1 - 9216u));
        c.V0 = unchecked(c.V1 << 1);
        unchecked {
            c.V0 = (uint)(c.V0 + c.V1);
        }
        c.V0 = unchecked(c.V0 << 5);
        c.At = 2149384192u;
        unchecked {
            c.At = (uint)(c.At + c.V0);
        }
        memory.WriteU32(unchecked(c.At + 4068u), unchecked(c.S0));
        L3_TAIL:
        c.V1 = 2149384192u;
        c.V1 = memory.ReadU32(unchecked(c.V1 - 9216u));
        c.V0 = unchecked(c.V1 << 1);
        unchecked {
            c.V0 = (uint)(c.V0 + c.V1);
        }
        c.V0 = unchecked(c.V0 << 5);
        c.At = 2149384192u;
        unchecked {
            c.At = (uint)(c.At + c.V0);
        }
        memory.WriteU32(unchecked(c.At + 4072u), unchecked(c.S2));
        c.V1 = 2149384192u;
        c.V1 = memory.ReadU32(unchecked(c.V1 - 9216u));
        c.V0 = unchecked(c.V1 << 1);
        unchecked {
            c.V0 = (uint)(c.V0 + c.V1);
        }
        c.V0 = unchecked(c.V0 << 5);
        c.At = 2149384192u;
        unchecked {
            c.At = (uint)(c.At + c.V0);
        }
        memory.WriteU32(unchecked(c.At + 4064u), unchecked(c.S3));
        // Head advances with wraparound (63 to 0) only after every field of the entry is written.
        c.V0 = 2149384192u;
        c.V0 = memory.ReadU32(unchecked(c.V0 - 9216u));
        c.A0 = 2149384192u;
        c.A0 = memory.ReadU32(unchecked(c.A0 - 9208u));
        unchecked {
            c.V0 = (uint)(c.V0 + 1u);
        }
        c.V0 = unchecked(c.V0 & 63u);
        c.At = 2149384192u;
        memory.WriteU32(unchecked(c.At - 9216u), unchecked(c.V0));
        // Passes the saved value back to func_801B52CC, then calls func_801B4370.
        c.RA = 2149270320u;
        func_801B52CC(c, m);
        c.RA = 2149270328u;
        func_801B4370(c, m);
        // Returns (head − tail) & 63, the number of pending entries; head 2 with tail 60 gives 6.
        c.V0 = 2149384192u;
        c.V0 = memory.ReadU32(unchecked(c.V0 - 9216u));
        c.V1 = 2149384192u;
        c.V1 = memory.ReadU32(unchecked(c.V1 - 9212u));
        unchecked {
            c.V0 = (uint)(c.V0 - c.V1);
        }
        c.V0 = unchecked(c.V0 & 63u);
        L4_FALSE:
        c.RA = memory.ReadU32(unchecked(c.SP + 32u));
        c.S3 = memory.ReadU32(unchecked(c.SP + 28u));
        c.S2 = memory.ReadU32(unchecked(c.SP + 24u));
        c.S1 = memory.ReadU32(unchecked(c.SP + 20u));
        c.S0 = memory.ReadU32(unchecked(c.SP + 16u));
        c.SP = (uint)(c.SP + 40);
        return;
    }
}
