/*
 * Computes a two-coordinate position and stores it, clamped, in the object whose pointer sits at
 * base 2147549184 + 20376. The object's mode word picks the source: one 36-byte table entry, or,
 * in mode 3, a weighted mix of two entries. A fixed-point offset is added to the coordinates, and
 * a countdown moves that offset by a fixed step on each call, then clears it. A one-shot flag
 * calls func_8005E37C once, latched by bit 16 of a byte. The four methods run overlapping parts of
 * one sequence over the same global memory: func_80011298_landmap runs all of it; func_800112F8
 * and func_800112FC_landmap run the middle; func_80011590_landmap runs the closing calls and the
 * release of the 80-byte stack frame.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;
using Recompiled;

namespace Recompiled {
public static partial class MediEvil_landmap {
/// <summary>
/// Runs the whole sequence. It bumps the count in V0 and stores it at A0+20, and may sync drawing.
/// It then places and clamps the point, steps the offset countdown and handles the one-shot
/// trigger. Last come six fixed calls and the release of the stack frame that SP points at on
/// entry.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80011298_landmap(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    // V0 comes in as a count; the incremented value is stored at A0+20 on both branches, so the
    // store happens whether or not V1 is zero.
    c.V0 = c.V0 + 1;
    if (c.V1 == 0) {
        a.WriteU32(c.A0 + 20, c.V0);
    }
    else {
        a.WriteU32(c.A0 + 20, c.V0);
        // Bit 2 (mask 2) of the first word of the record at V1 gates the sync path; when it is
        // clear, V0 becomes 1 and flow joins the positioning code, where V0 is reloaded with the
        // base.
        c.V0 = a.ReadU32(c.V1);
        c.V0 = c.V0 & 2;
        if (c.V0 == 0) {
            c.V0 = 1;
        }
        else {
            c.V0 = 1;
            // The sync path needs both the word at record+8 and the word at record+20 to equal 1;
            // a mismatch in either jumps to L0.
            c.A0 = a.ReadU32(c.V1 + 8);
            if (c.A0 != c.V0) {
                // L0 reads through V0, so V0 must hold the base before the jump; each path that
                // reaches L0 sets it.
                c.V0 = 2147549184;
                goto L0;
            }
            c.V0 = 2147549184;
            c.V0 = a.ReadU32(c.V1 + 20);
            if (c.V0 != c.A0) {
                c.V0 = 2147549184;
                goto L0;
            }
            c.V0 = 2147549184;
            c.A0 = 0;
            c.RA = 2147554016;
            // DrawSync_game is called with A0 = 0 before the stack slot and the word at
            // 2148466688-4560 are written.
            MediEvil_game.DrawSync_game(c, m);
            c.T1 = 1;
            c.V0 = 2148466688;
            c.V1 = a.ReadU32(c.V0 - 8940);
            c.V0 = 2148466688;
            // Only this path writes SP+32 in this method, and the epilogue returns that slot in
            // V0; on every other path the returned value is whatever the slot already held.
            a.WriteU32(c.SP + 32, c.T1);
            a.WriteU32(c.V0 - 4560, c.V1);
        }
    }
    c.V0 = 2147549184;
L0:
    c.A1 = a.ReadU32(c.V0 + 20376);
    // The object's word at +16 selects the mode: 3 interpolates between two table entries, and any
    // other value takes a single entry.
    c.V1 = a.ReadU32(c.A1 + 16);
    c.V0 = 3;
    if (c.V1 != c.V0) {
        c.V0 = 2147549184;
    }
    else {
        c.V0 = 2147549184;
        // The phase is (obj+32 << 11) / obj+36 as signed 32-bit. A zero divisor leaves LO at its
        // previous value, and INT_MIN / -1 yields INT_MIN with remainder 0 instead of throwing.
        // Example: 3 and 2 give 6144 / 2 = 3072.
        c.V1 = a.ReadU32(c.A1 + 32);
        c.V0 = a.ReadU32(c.A1 + 36);
        c.V1 = c.V1 << 11;
        if (c.V0 != 0) {
            if (c.V1 == 0x80000000 && c.V0 == 0xFFFFFFFF) {
                c.LO = 0x80000000;
                c.HI = 0;
            } else {
                c.LO = (uint)((int)c.V1 / (int)c.V0);
                c.HI = (uint)((int)c.V1 % (int)c.V0);
            }
        }
        c.V1 = c.LO;
        c.A2 = 2147549184;
        // The two entry indices are the words at obj+36000 and obj+36004, reached by adding 32768
        // first and then 3232 or 3236.
        c.A0 = 32768;
        c.A0 = c.A1 + c.A0;
        c.A2 = c.A2 + 18708;
        c.A1 = a.ReadU32(c.A0 + 3236);
        c.A0 = a.ReadU32(c.A0 + 3232);
        c.V0 = 2148401152;
        c.V0 = c.V0 + 4576;
        // The phase minus 1024, masked to 0..4095 and multiplied by 4, indexes the table at
        // 2148401152+4576. A phase of 3072 reads entry 2048 at byte 8192; a phase of 0 wraps to
        // entry 3072.
        c.V1 = c.V1 - 1024;
        c.V1 = c.V1 & 4095;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        // Each index is scaled by 36, computed as ((i<<3)+i)<<2, into the table at base+18708; A3
        // is the entry named at obj+36004 and A2 the one named at obj+36000.
        c.V0 = c.A1 << 3;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 2;
        c.A3 = c.V0 + c.A2;
        c.V0 = c.A0 << 3;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.A2 = c.V0 + c.A2;
        // The signed halfword sample plus 4096 is the weight w, and w/8192 is the fraction moved
        // from the A2 entry toward the A3 entry; a sample of 0 gives w = 4096, the midpoint.
        c.A0 = (uint)(short)a.ReadU16(c.V1);
        c.V0 = a.ReadU32(c.A3 + 4);
        c.V1 = a.ReadU32(c.A2 + 4);
        c.A0 = c.A0 + 4096;
        c.V0 = c.V0 - c.V1;
        // Only the low 32 bits of the product are used; the factor is the difference of the words
        // at +4 of the two entries.
        long t1_3 = (long)(int)c.A0 * (long)(int)c.V0;
        c.LO = (uint)t1_3;
        c.HI = (uint)(t1_3 >> 32);
        c.A1 = c.LO;
        // Adding 8191 before the arithmetic shift by 13 rounds negative products toward zero. For
        // example, -409601 becomes -50 instead of -51, while a difference of 100 with w = 4096
        // gives 409600 >> 13 = 50.
        if ((int)c.A1 < 0) {
            c.A1 = c.A1 + 8191;
        }
        c.V0 = a.ReadU32(c.A3 + 8);
        c.V1 = a.ReadU32(c.A2 + 8);
        c.V0 = c.V0 - c.V1;
        long t1_4 = (long)(int)c.A0 * (long)(int)c.V0;
        c.LO = (uint)t1_4;
        c.HI = (uint)(t1_4 >> 32);
        // The results are the A2 entry's halfwords at +4 and +8 plus the scaled differences: S0
        // holds the first coordinate and A1 the second.
        c.V0 = a.ReadU16(c.A2 + 4);
        c.S1 = (uint)((int)c.A1 >> 13);
        c.A0 = c.LO;
        // Both branches form S0 from the first product; only the second product in A0 gets the
        // negative rounding here.
        if ((int)c.A0 >= 0) {
            c.S0 = c.V0 + c.S1;
        }
        else {
            c.S0 = c.V0 + c.S1;
            c.A0 = c.A0 + 8191;
        }
        c.V0 = a.ReadU16(c.A2 + 8);
        c.S1 = (uint)((int)c.A0 >> 13);
        c.A1 = c.V0 + c.S1;
        goto L1;
    }
    // Modes other than 3 take both coordinates directly from the single 36-byte entry whose index
    // is stored at obj+24, using the same table and stride.
    c.A0 = a.ReadU32(c.A1 + 24);
    c.V0 = c.V0 + 18708;
    c.V1 = c.A0 << 3;
    c.V1 = c.V1 + c.A0;
    c.V1 = c.V1 << 2;
    c.V1 = c.V1 + c.V0;
    c.S0 = a.ReadU16(c.V1 + 4);
    c.A1 = a.ReadU16(c.V1 + 8);
L1:
    c.V0 = 2147549184;
    // The pair at base+20280/20284 is a fixed-point offset; the arithmetic shift by 12 drops its
    // fraction, so each 4096 units add 1 to a coordinate.
    c.V1 = a.ReadU32(c.V0 + 20280);
    c.V0 = c.V0 + 20280;
    c.A0 = 2147549184;
    c.V0 = a.ReadU32(c.V0 + 4);
    c.A0 = a.ReadU32(c.A0 + 20376);
    c.V1 = (uint)((int)c.V1 >> 12);
    c.V1 = c.S0 + c.V1;
    // Shifting left 16 and back wraps the sum to a signed 16-bit value before 256 is subtracted.
    // Example: coordinate 400 with offset 8192 gives 400+2-256 = 146. The second coordinate has
    // 120 subtracted instead.
    c.V1 = c.V1 << 16;
    c.V1 = (uint)((int)c.V1 >> 16);
    c.V1 = c.V1 - 256;
    c.V0 = (uint)((int)c.V0 >> 12);
    c.V0 = c.A1 + c.V0;
    c.V0 = c.V0 << 16;
    c.V0 = (uint)((int)c.V0 >> 16);
    c.V0 = c.V0 - 120;
    // The unclamped values are stored first; the clamps below rewrite them in place.
    a.WriteU32(c.A0, c.V1);
    a.WriteU32(c.A0 + 4, c.V0);
    c.V0 = c.V1;
    // Clamps the first coordinate to 0..650: negative values become 0, and anything above 650
    // becomes 650, so 700 is stored as 650.
    c.A1 = ((int)c.V0 < 651) ? 1u : 0u;
    if (c.A1 != 0) {
        if ((int)c.V0 < 0) {
            goto L2;
        }
        if (c.A1 != 0) {
            c.V0 = 2147549184;
            goto L4;
        }
        c.V0 = 2147549184;
    }
    c.V1 = 650;
    goto L3;
L2:
    c.V1 = 0;
L3:
    c.V0 = 2147549184;
L4:
    c.A1 = a.ReadU32(c.V0 + 20376);
    a.WriteU32(c.A0, c.V1);
    c.V0 = a.ReadU32(c.A1 + 4);
    // The second coordinate is read back from memory and clamped to 0..350 in the same way; -5
    // becomes 0.
    c.A0 = ((int)c.V0 < 351) ? 1u : 0u;
    if (c.A0 != 0) {
        if ((int)c.V0 < 0) {
            c.V1 = 0;
            goto L5;
        }
        c.V1 = 0;
        if (c.A0 != 0) {
            c.V1 = c.V0;
            goto L5;
        }
        c.V1 = c.V0;
    }
    c.V1 = 350;
L5:
    c.V0 = 2147549184;
    // A nonzero word at base+20360 holds the countdown and the offset unchanged for this call, and
    // only the clamped store happens.
    c.V0 = a.ReadU32(c.V0 + 20360);
    if (c.V0 != 0) {
        a.WriteU32(c.A1 + 4, c.V1);
    }
    else {
        a.WriteU32(c.A1 + 4, c.V1);
        c.V0 = 2147549184;
        // The word at base+20272 counts the remaining steps. When it is zero the decrement happens
        // only in A2 and memory keeps 0.
        c.A2 = a.ReadU32(c.V0 + 20272);
        if (c.A2 == 0) {
            c.A2 = c.A2 - 1;
        }
        else {
            c.A2 = c.A2 - 1;
            c.A3 = 2147549184;
            c.T0 = c.A3 + 20280;
            c.V1 = 2147549184;
            c.A1 = c.V1 + 20304;
            // Each step subtracts the pair at base+20304/20308 from the offset. With count 3,
            // offset 3000 and step 1000, the offset goes to 2000, then 1000, and on the step that
            // brings the count to 0 it is forced to 0 whatever the subtraction gave.
            a.WriteU32(c.V0 + 20272, c.A2);
            c.V0 = a.ReadU32(c.A3 + 20280);
            c.A0 = a.ReadU32(c.V1 + 20304);
            c.V1 = a.ReadU32(c.T0 + 4);
            c.A1 = a.ReadU32(c.A1 + 4);
            c.V0 = c.V0 - c.A0;
            c.V1 = c.V1 - c.A1;
            a.WriteU32(c.A3 + 20280, c.V0);
            if (c.A2 != 0) {
                a.WriteU32(c.T0 + 4, c.V1);
            }
            else {
                a.WriteU32(c.T0 + 4, c.V1);
                a.WriteU32(c.A3 + 20280, 0);
                a.WriteU32(c.T0 + 4, 0);
            }
        }
    }
    c.A1 = 2147549184;
    // The trigger needs three things: the word at base+20344 equals 1, the word at 2148466688-9356
    // is 0, and the countdown, reread after this call's decrement, is 0.
    c.V1 = a.ReadU32(c.A1 + 20344);
    c.V0 = 1;
    if (c.V1 != c.V0) {
        c.V0 = 2148466688;
    }
    else {
        c.V0 = 2148466688;
        c.V0 = a.ReadU32(c.V0 - 9356);
        if (c.V0 != 0) {
            c.V0 = 2147549184;
        }
        else {
            c.V0 = 2147549184;
            c.V0 = a.ReadU32(c.V0 + 20272);
            if (c.V0 != 0) {
                c.V0 = 2148466688;
            }
            else {
                c.V0 = 2148466688;
                c.V1 = 2148466688;
                c.A0 = a.ReadU32(c.V0 - 9412);
                c.V0 = a.ReadU32(c.V1 - 8940);
                // The trigger word is cleared before the latch is tested, so it is consumed even
                // when the latch bit is already set.
                a.WriteU32(c.A1 + 20344, 0);
                c.A0 = c.A0 + c.V0;
                // The byte at offset 52 of the record found by adding the words at 2148466688-9412
                // and 2148466688-8940 holds bit 16 as a latch; if the bit is set, func_8005E37C is
                // skipped.
                c.V1 = a.ReadU8(c.A0 + 52);
                c.V0 = c.V1 & 16;
                if (c.V0 != 0) {
                    c.V0 = c.V1 | 16;
                }
                else {
                    c.V0 = c.V1 | 16;
                    a.WriteU8(c.A0 + 52, (byte)c.V0);
                    // func_8005E37C receives 502 in A0, 0 in A1 and A2, and 32767 in A3.
                    c.A0 = 502;
                    c.A1 = 0;
                    c.A2 = c.A1;
                    c.A3 = 32767;
                    c.RA = 2147554688;
                    MediEvil_game.func_8005E37C(c, m);
                }
            }
        }
    }
    // RA is loaded with a fixed value before each call, because callees share the same context.
    // These calls come after the coordinates and the offset have been updated.
    c.RA = 2147554696;
    MediEvil_game.func_8004E974(c, m);
    c.RA = 2147554704;
    func_80014460(c, m);
    c.RA = 2147554712;
    MediEvil_game.func_800610C4(c, m);
    c.RA = 2147554720;
    MediEvil_game.func_800246C0(c, m);
    c.RA = 2147554728;
    // The routine at 2147560040 is reached through Dispatcher.Call by address, not by a direct
    // method call.
    Dispatcher.Call(c, m, 2147560040);
    c.V0 = 2148466688;
    // func_8009FD78 receives in A0 the word at 2148466688-9292.
    c.A0 = a.ReadU32(c.V0 - 9292);
    c.RA = 2147554744;
    MediEvil_game.func_8009FD78(c, m);
    // Returns the SP+32 slot in V0 and restores RA, FP and S0–S7 from SP+40..SP+76. SP is released
    // by 80 last, so the frame must still be intact when this point is reached.
    c.V0 = a.ReadU32(c.SP + 32);
    c.RA = a.ReadU32(c.SP + 76);
    c.FP = a.ReadU32(c.SP + 72);
    c.S7 = a.ReadU32(c.SP + 68);
    c.S6 = a.ReadU32(c.SP + 64);
    c.S5 = a.ReadU32(c.SP + 60);
    c.S4 = a.ReadU32(c.SP + 56);
    c.S3 = a.ReadU32(c.SP + 52);
    c.S2 = a.ReadU32(c.SP + 48);
    c.S1 = a.ReadU32(c.SP + 44);
    c.S0 = a.ReadU32(c.SP + 40);
    c.SP = c.SP + 80;
}

/// <summary>
/// Runs the positioning, clamping, countdown and trigger steps of func_80011298_landmap, then calls
/// func_8004E974 and func_80014460. It skips the count update, the sync path, the later calls and
/// the epilogue, and leaves SP and the return slot untouched.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800112F8(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    // Loads the base itself, so callers need not set V0, unlike func_800112FC_landmap.
    c.V0 = 2147549184;
    c.A1 = a.ReadU32(c.V0 + 20376);
    c.V1 = a.ReadU32(c.A1 + 16);
    c.V0 = 3;
    if (c.V1 != c.V0) {
        c.V0 = 2147549184;
    }
    else {
        c.V0 = 2147549184;
        c.V1 = a.ReadU32(c.A1 + 32);
        c.V0 = a.ReadU32(c.A1 + 36);
        c.V1 = c.V1 << 11;
        // As in the full sequence, a zero divisor leaves LO from before, and INT_MIN / -1 gives
        // INT_MIN.
        if (c.V0 != 0) {
            if (c.V1 == 0x80000000 && c.V0 == 0xFFFFFFFF) {
                c.LO = 0x80000000;
                c.HI = 0;
            } else {
                c.LO = (uint)((int)c.V1 / (int)c.V0);
                c.HI = (uint)((int)c.V1 % (int)c.V0);
            }
        }
        c.V1 = c.LO;
        c.A2 = 2147549184;
        c.A0 = 32768;
        c.A0 = c.A1 + c.A0;
        c.A2 = c.A2 + 18708;
        c.A1 = a.ReadU32(c.A0 + 3236);
        c.A0 = a.ReadU32(c.A0 + 3232);
        c.V0 = 2148401152;
        c.V0 = c.V0 + 4576;
        c.V1 = c.V1 - 1024;
        c.V1 = c.V1 & 4095;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = c.A1 << 3;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 2;
        c.A3 = c.V0 + c.A2;
        c.V0 = c.A0 << 3;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.A2 = c.V0 + c.A2;
        c.A0 = (uint)(short)a.ReadU16(c.V1);
        c.V0 = a.ReadU32(c.A3 + 4);
        c.V1 = a.ReadU32(c.A2 + 4);
        c.A0 = c.A0 + 4096;
        c.V0 = c.V0 - c.V1;
        long t1_5 = (long)(int)c.A0 * (long)(int)c.V0;
        c.LO = (uint)t1_5;
        c.HI = (uint)(t1_5 >> 32);
        c.A1 = c.LO;
        // Same rounding toward zero before the shift by 13 as in func_80011298_landmap.
        if ((int)c.A1 < 0) {
            c.A1 = c.A1 + 8191;
        }
        c.V0 = a.ReadU32(c.A3 + 8);
        c.V1 = a.ReadU32(c.A2 + 8);
        c.V0 = c.V0 - c.V1;
        long t1_6 = (long)(int)c.A0 * (long)(int)c.V0;
        c.LO = (uint)t1_6;
        c.HI = (uint)(t1_6 >> 32);
        c.V0 = a.ReadU16(c.A2 + 4);
        c.S1 = (uint)((int)c.A1 >> 13);
        c.A0 = c.LO;
        if ((int)c.A0 >= 0) {
            c.S0 = c.V0 + c.S1;
        }
        else {
            c.S0 = c.V0 + c.S1;
            c.A0 = c.A0 + 8191;
        }
        c.V0 = a.ReadU16(c.A2 + 8);
        c.S1 = (uint)((int)c.A0 >> 13);
        c.A1 = c.V0 + c.S1;
        goto L0;
    }
    c.A0 = a.ReadU32(c.A1 + 24);
    c.V0 = c.V0 + 18708;
    c.V1 = c.A0 << 3;
    c.V1 = c.V1 + c.A0;
    c.V1 = c.V1 << 2;
    c.V1 = c.V1 + c.V0;
    c.S0 = a.ReadU16(c.V1 + 4);
    c.A1 = a.ReadU16(c.V1 + 8);
L0:
    c.V0 = 2147549184;
    c.V1 = a.ReadU32(c.V0 + 20280);
    c.V0 = c.V0 + 20280;
    c.A0 = 2147549184;
    c.V0 = a.ReadU32(c.V0 + 4);
    c.A0 = a.ReadU32(c.A0 + 20376);
    c.V1 = (uint)((int)c.V1 >> 12);
    c.V1 = c.S0 + c.V1;
    c.V1 = c.V1 << 16;
    c.V1 = (uint)((int)c.V1 >> 16);
    c.V1 = c.V1 - 256;
    c.V0 = (uint)((int)c.V0 >> 12);
    c.V0 = c.A1 + c.V0;
    c.V0 = c.V0 << 16;
    c.V0 = (uint)((int)c.V0 >> 16);
    c.V0 = c.V0 - 120;
    a.WriteU32(c.A0, c.V1);
    a.WriteU32(c.A0 + 4, c.V0);
    c.V0 = c.V1;
    // Same clamps as in func_80011298_landmap: 0..650 for the first coordinate, then 0..350 for
    // the second.
    c.A1 = ((int)c.V0 < 651) ? 1u : 0u;
    if (c.A1 != 0) {
        if ((int)c.V0 < 0) {
            goto L1;
        }
        if (c.A1 != 0) {
            c.V0 = 2147549184;
            goto L3;
        }
        c.V0 = 2147549184;
    }
    c.V1 = 650;
    goto L2;
L1:
    c.V1 = 0;
L2:
    c.V0 = 2147549184;
L3:
    c.A1 = a.ReadU32(c.V0 + 20376);
    a.WriteU32(c.A0, c.V1);
    c.V0 = a.ReadU32(c.A1 + 4);
    c.A0 = ((int)c.V0 < 351) ? 1u : 0u;
    if (c.A0 != 0) {
        if ((int)c.V0 < 0) {
            c.V1 = 0;
            goto L4;
        }
        c.V1 = 0;
        if (c.A0 != 0) {
            c.V1 = c.V0;
            goto L4;
        }
        c.V1 = c.V0;
    }
    c.V1 = 350;
L4:
    c.V0 = 2147549184;
    c.V0 = a.ReadU32(c.V0 + 20360);
    if (c.V0 != 0) {
        a.WriteU32(c.A1 + 4, c.V1);
    }
    else {
        a.WriteU32(c.A1 + 4, c.V1);
        c.V0 = 2147549184;
        // Countdown and offset stepping as in func_80011298_landmap; they are skipped while the
        // word at base+20360 is nonzero.
        c.A2 = a.ReadU32(c.V0 + 20272);
        if (c.A2 == 0) {
            c.A2 = c.A2 - 1;
        }
        else {
            c.A2 = c.A2 - 1;
            c.A3 = 2147549184;
            c.T0 = c.A3 + 20280;
            c.V1 = 2147549184;
            c.A1 = c.V1 + 20304;
            a.WriteU32(c.V0 + 20272, c.A2);
            c.V0 = a.ReadU32(c.A3 + 20280);
            c.A0 = a.ReadU32(c.V1 + 20304);
            c.V1 = a.ReadU32(c.T0 + 4);
            c.A1 = a.ReadU32(c.A1 + 4);
            c.V0 = c.V0 - c.A0;
            c.V1 = c.V1 - c.A1;
            a.WriteU32(c.A3 + 20280, c.V0);
            if (c.A2 != 0) {
                a.WriteU32(c.T0 + 4, c.V1);
            }
            else {
                a.WriteU32(c.T0 + 4, c.V1);
                a.WriteU32(c.A3 + 20280, 0);
                a.WriteU32(c.T0 + 4, 0);
            }
        }
    }
    c.A1 = 2147549184;
    // Same three-part trigger condition, with the latch at bit 16 of byte offset 52.
    c.V1 = a.ReadU32(c.A1 + 20344);
    c.V0 = 1;
    if (c.V1 != c.V0) {
        c.V0 = 2148466688;
    }
    else {
        c.V0 = 2148466688;
        c.V0 = a.ReadU32(c.V0 - 9356);
        if (c.V0 != 0) {
            c.V0 = 2147549184;
        }
        else {
            c.V0 = 2147549184;
            c.V0 = a.ReadU32(c.V0 + 20272);
            if (c.V0 != 0) {
                c.V0 = 2148466688;
            }
            else {
                c.V0 = 2148466688;
                c.V1 = 2148466688;
                c.A0 = a.ReadU32(c.V0 - 9412);
                c.V0 = a.ReadU32(c.V1 - 8940);
                a.WriteU32(c.A1 + 20344, 0);
                c.A0 = c.A0 + c.V0;
                c.V1 = a.ReadU8(c.A0 + 52);
                c.V0 = c.V1 & 16;
                if (c.V0 != 0) {
                    c.V0 = c.V1 | 16;
                }
                else {
                    c.V0 = c.V1 | 16;
                    a.WriteU8(c.A0 + 52, (byte)c.V0);
                    c.A0 = 502;
                    c.A1 = 0;
                    c.A2 = c.A1;
                    c.A3 = 32767;
                    c.RA = 2147554688;
                    MediEvil_game.func_8005E37C(c, m);
                }
            }
        }
    }
    c.RA = 2147554696;
    MediEvil_game.func_8004E974(c, m);
    c.RA = 2147554704;
    // Ends after func_80014460; calling func_80011590_landmap next completes the tail of
    // func_80011298_landmap.
    func_80014460(c, m);
}

/// <summary>
/// Performs the same steps as func_800112F8 but does not load the base: the first read is V0+20376,
/// so the caller must leave the base in V0.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800112FC_landmap(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    // With any other value in V0, the object pointer and everything derived from it come from the
    // wrong address.
    c.A1 = a.ReadU32(c.V0 + 20376);
    c.V1 = a.ReadU32(c.A1 + 16);
    c.V0 = 3;
    if (c.V1 != c.V0) {
        c.V0 = 2147549184;
    }
    else {
        c.V0 = 2147549184;
        c.V1 = a.ReadU32(c.A1 + 32);
        c.V0 = a.ReadU32(c.A1 + 36);
        c.V1 = c.V1 << 11;
        if (c.V0 != 0) {
            if (c.V1 == 0x80000000 && c.V0 == 0xFFFFFFFF) {
                c.LO = 0x80000000;
                c.HI = 0;
            } else {
                c.LO = (uint)((int)c.V1 / (int)c.V0);
                c.HI = (uint)((int)c.V1 % (int)c.V0);
            }
        }
        c.V1 = c.LO;
        c.A2 = 2147549184;
        c.A0 = 32768;
        c.A0 = c.A1 + c.A0;
        c.A2 = c.A2 + 18708;
        c.A1 = a.ReadU32(c.A0 + 3236);
        c.A0 = a.ReadU32(c.A0 + 3232);
        c.V0 = 2148401152;
        c.V0 = c.V0 + 4576;
        c.V1 = c.V1 - 1024;
        c.V1 = c.V1 & 4095;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = c.A1 << 3;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 2;
        c.A3 = c.V0 + c.A2;
        c.V0 = c.A0 << 3;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.A2 = c.V0 + c.A2;
        c.A0 = (uint)(short)a.ReadU16(c.V1);
        c.V0 = a.ReadU32(c.A3 + 4);
        c.V1 = a.ReadU32(c.A2 + 4);
        c.A0 = c.A0 + 4096;
        c.V0 = c.V0 - c.V1;
        long t1_7 = (long)(int)c.A0 * (long)(int)c.V0;
        c.LO = (uint)t1_7;
        c.HI = (uint)(t1_7 >> 32);
        c.A1 = c.LO;
        if ((int)c.A1 < 0) {
            c.A1 = c.A1 + 8191;
        }
        c.V0 = a.ReadU32(c.A3 + 8);
        c.V1 = a.ReadU32(c.A2 + 8);
        c.V0 = c.V0 - c.V1;
        long t1_8 = (long)(int)c.A0 * (long)(int)c.V0;
        c.LO = (uint)t1_8;
        c.HI = (uint)(t1_8 >> 32);
        c.V0 = a.ReadU16(c.A2 + 4);
        c.S1 = (uint)((int)c.A1 >> 13);
        c.A0 = c.LO;
        if ((int)c.A0 >= 0) {
            c.S0 = c.V0 + c.S1;
        }
        else {
            c.S0 = c.V0 + c.S1;
            c.A0 = c.A0 + 8191;
        }
        c.V0 = a.ReadU16(c.A2 + 8);
        c.S1 = (uint)((int)c.A0 >> 13);
        c.A1 = c.V0 + c.S1;
        goto L0;
    }
    c.A0 = a.ReadU32(c.A1 + 24);
    c.V0 = c.V0 + 18708;
    c.V1 = c.A0 << 3;
    c.V1 = c.V1 + c.A0;
    c.V1 = c.V1 << 2;
    c.V1 = c.V1 + c.V0;
    c.S0 = a.ReadU16(c.V1 + 4);
    c.A1 = a.ReadU16(c.V1 + 8);
// From here, L0 reloads the base into V0 itself, so only the mode and table reads above depend on
// the caller's V0.
L0:
    c.V0 = 2147549184;
    c.V1 = a.ReadU32(c.V0 + 20280);
    c.V0 = c.V0 + 20280;
    c.A0 = 2147549184;
    c.V0 = a.ReadU32(c.V0 + 4);
    c.A0 = a.ReadU32(c.A0 + 20376);
    c.V1 = (uint)((int)c.V1 >> 12);
    c.V1 = c.S0 + c.V1;
    c.V1 = c.V1 << 16;
    c.V1 = (uint)((int)c.V1 >> 16);
    c.V1 = c.V1 - 256;
    c.V0 = (uint)((int)c.V0 >> 12);
    c.V0 = c.A1 + c.V0;
    c.V0 = c.V0 << 16;
    c.V0 = (uint)((int)c.V0 >> 16);
    c.V0 = c.V0 - 120;
    a.WriteU32(c.A0, c.V1);
    a.WriteU32(c.A0 + 4, c.V0);
    c.V0 = c.V1;
    c.A1 = ((int)c.V0 < 651) ? 1u : 0u;
    if (c.A1 != 0) {
        if ((int)c.V0 < 0) {
            goto L1;
        }
        if (c.A1 != 0) {
            c.V0 = 2147549184;
            goto L3;
        }
        c.V0 = 2147549184;
    }
    c.V1 = 650;
    goto L2;
L1:
    c.V1 = 0;
L2:
    c.V0 = 2147549184;
L3:
    c.A1 = a.ReadU32(c.V0 + 20376);
    a.WriteU32(c.A0, c.V1);
    c.V0 = a.ReadU32(c.A1 + 4);
    c.A0 = ((int)c.V0 < 351) ? 1u : 0u;
    if (c.A0 != 0) {
        if ((int)c.V0 < 0) {
            c.V1 = 0;
            goto L4;
        }
        c.V1 = 0;
        if (c.A0 != 0) {
            c.V1 = c.V0;
            goto L4;
        }
        c.V1 = c.V0;
    }
    c.V1 = 350;
L4:
    c.V0 = 2147549184;
    c.V0 = a.ReadU32(c.V0 + 20360);
    if (c.V0 != 0) {
        a.WriteU32(c.A1 + 4, c.V1);
    }
    else {
        a.WriteU32(c.A1 + 4, c.V1);
        c.V0 = 2147549184;
        // Countdown as before: a count of zero is left at zero, and the step that reaches zero
        // clears the offset.
        c.A2 = a.ReadU32(c.V0 + 20272);
        if (c.A2 == 0) {
            c.A2 = c.A2 - 1;
        }
        else {
            c.A2 = c.A2 - 1;
            c.A3 = 2147549184;
            c.T0 = c.A3 + 20280;
            c.V1 = 2147549184;
            c.A1 = c.V1 + 20304;
            a.WriteU32(c.V0 + 20272, c.A2);
            c.V0 = a.ReadU32(c.A3 + 20280);
            c.A0 = a.ReadU32(c.V1 + 20304);
            c.V1 = a.ReadU32(c.T0 + 4);
            c.A1 = a.ReadU32(c.A1 + 4);
            c.V0 = c.V0 - c.A0;
            c.V1 = c.V1 - c.A1;
            a.WriteU32(c.A3 + 20280, c.V0);
            if (c.A2 != 0) {
                a.WriteU32(c.T0 + 4, c.V1);
            }
            else {
                a.WriteU32(c.T0 + 4, c.V1);
                a.WriteU32(c.A3 + 20280, 0);
                a.WriteU32(c.T0 + 4, 0);
            }
        }
    }
    // Trigger handling matches the other entries; the countdown check sees the value written just
    // above.
    c.A1 = 2147549184;
    c.V1 = a.ReadU32(c.A1 + 20344);
    c.V0 = 1;
    if (c.V1 != c.V0) {
        c.V0 = 2148466688;
    }
    else {
        c.V0 = 2148466688;
        c.V0 = a.ReadU32(c.V0 - 9356);
        if (c.V0 != 0) {
            c.V0 = 2147549184;
        }
        else {
            c.V0 = 2147549184;
            c.V0 = a.ReadU32(c.V0 + 20272);
            if (c.V0 != 0) {
                c.V0 = 2148466688;
            }
            else {
                c.V0 = 2148466688;
                c.V1 = 2148466688;
                c.A0 = a.ReadU32(c.V0 - 9412);
                c.V0 = a.ReadU32(c.V1 - 8940);
                a.WriteU32(c.A1 + 20344, 0);
                c.A0 = c.A0 + c.V0;
                c.V1 = a.ReadU8(c.A0 + 52);
                c.V0 = c.V1 & 16;
                if (c.V0 != 0) {
                    c.V0 = c.V1 | 16;
                }
                else {
                    c.V0 = c.V1 | 16;
                    a.WriteU8(c.A0 + 52, (byte)c.V0);
                    c.A0 = 502;
                    c.A1 = 0;
                    c.A2 = c.A1;
                    c.A3 = 32767;
                    c.RA = 2147554688;
                    MediEvil_game.func_8005E37C(c, m);
                }
            }
        }
    }
    c.RA = 2147554696;
    MediEvil_game.func_8004E974(c, m);
    c.RA = 2147554704;
    // Like func_800112F8, this method stops after func_80014460 and leaves the stack frame alone.
    func_80014460(c, m);
}

/// <summary>
/// Performs only the closing steps of func_80011298_landmap: it calls func_800610C4, func_800246C0,
/// the routine at 2147560040 and func_8009FD78, then returns the SP+32 slot and releases the
/// 80-byte frame.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80011590_landmap(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.RA = 2147554712;
    MediEvil_game.func_800610C4(c, m);
    c.RA = 2147554720;
    MediEvil_game.func_800246C0(c, m);
    c.RA = 2147554728;
    Dispatcher.Call(c, m, 2147560040);
    c.V0 = 2148466688;
    // A0 for func_8009FD78 is the word at 2148466688-9292, as in the full sequence.
    c.A0 = a.ReadU32(c.V0 - 9292);
    c.RA = 2147554744;
    MediEvil_game.func_8009FD78(c, m);
    // SP must still point at the frame whose slots SP+32 through SP+76 hold the return value and
    // the saved registers; SP is advanced by 80 only after all of them are read.
    c.V0 = a.ReadU32(c.SP + 32);
    c.RA = a.ReadU32(c.SP + 76);
    c.FP = a.ReadU32(c.SP + 72);
    c.S7 = a.ReadU32(c.SP + 68);
    c.S6 = a.ReadU32(c.SP + 64);
    c.S5 = a.ReadU32(c.SP + 60);
    c.S4 = a.ReadU32(c.SP + 56);
    c.S3 = a.ReadU32(c.SP + 52);
    c.S2 = a.ReadU32(c.SP + 48);
    c.S1 = a.ReadU32(c.SP + 44);
    c.S0 = a.ReadU32(c.SP + 40);
    c.SP = c.SP + 80;
}
}
}
