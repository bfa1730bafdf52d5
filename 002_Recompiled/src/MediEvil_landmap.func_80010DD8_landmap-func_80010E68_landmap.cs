/*
 * Three entry points share one long body that works on MIPS-style registers in CpuContext and on
 * memory through PSMemory. func_80010DD8_landmap runs a setup block only when V1 differs from V0,
 * func_80010DE4 always runs it, and func_80010E68_landmap starts at the loop-counter step; past
 * those points the code is the same. The inner loop counts S4 up to 8 while S0 steps by 4. The
 * outer loop counts S1 against a limit read from a shared record while S2 steps by 12, and an
 * unfinished loop continues at a dispatched address and returns. After both loops, FP chooses
 * between a capped counter increment and a chain of table and flag checks, which can call
 * func_8005E37C, or func_8004E7B0 and func_80066E28, before ending in func_800112F8 or another
 * dispatch.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using ZalriVel.UI;

namespace Recompiled;

public static partial class MediEvil_landmap {

    /// <summary>
    /// Runs the setup block only when V1 and V0 differ; when they are equal, control goes straight
    /// to the record update that all three entry points share, and A1 and A2 are never read.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010DD8_landmap(CpuContext c, IMemory m) {
        // Every read and write below goes through PSMemory, so m must be a PSMemory; any other
        // IMemory makes this cast throw InvalidCastException.
        PSMemory a = (PSMemory)m;
        if (c.V1 != c.V0) {
        // Setup clears the word at A0+3228, then copies the word at A1+24 into A0+3232 and the
        // word at A2+56 into A0+3236.
        a.WriteU32(c.A0 + 3228u, 0u);
        c.V0 = a.ReadU32(c.A1 + 24u);
        a.WriteU32(c.A0 + 3232u, c.V0);
        c.V0 = a.ReadU32(c.A2 + 56u);
        a.WriteU32(c.A0 + 3236u, c.V0);
        // RA is loaded before each call because the MIPS convention passes a callee its return
        // address in RA; execution resumes here once the dispatched call returns.
        c.RA = 2147552768u;
        Dispatcher.Call(c, m, 2147559296u);
        // Arguments for func_80066E28: A0 is 107, A1 to A3 are zero, and the stack word at SP+16,
        // the fifth-argument slot under the MIPS convention, is also zero.
        c.A0 = 107u;
        c.A1 = 0u;
        c.A2 = c.A1;
        c.A3 = c.A1;
        a.WriteU32(c.SP + 16u, 0u);
        c.RA = 2147552792u;
        MediEvil_game.func_80066E28(c, m);
        }
        // A0 is replaced by the record pointer stored at S6+20376; the record's field +16 is set
        // to 3 and fields +32 and +40 are cleared.
        c.A0 = a.ReadU32(c.S6 + 20376u);
        c.V0 = 3u;
        a.WriteU32(c.A0 + 16u, c.V0);
        c.V0 = c.A0 + c.S7;
        a.WriteU32(c.A0 + 40u, 0u);
        a.WriteU32(c.A0 + 32u, 0u);
        // The word x at A0+S7+3240 is scaled by 15/8: shifting left by 4 and subtracting gives
        // 15x, the shift by 2 gives 60x, and the arithmetic shift by 5 divides by 32. For x = 8
        // the steps give 128, 120, 480 and 15. The result holds only while 60x fits in 32 bits,
        // that is |x| up to about 35.7 million.
        c.V1 = a.ReadU32(c.V0 + 3240u);
        c.V0 = c.V1 << 4;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 2;
        // Adding 31 to a negative product before the shift makes the division round toward zero
        // rather than down: x = -1 gives -60, then -29, then -1 instead of -2.
        if ((int)c.V0 < 0) {
        c.V0 = c.V0 + 31u;
        }
        c.V0 = (uint)((int)c.V0 >> 5);
        a.WriteU32(c.A0 + 36u, c.V0);
        c.V0 = 2147549184u;
        // Fields +44 and +48 of the record and the word 20320 past the constant in V0 are cleared
        // before the loop counters move.
        a.WriteU32(c.A0 + 44u, 0u);
        a.WriteU32(c.A0 + 48u, 0u);
        a.WriteU32(c.V0 + 20320u, 0u);
        // Inner loop: while S4 is below 8 (unsigned), control continues at the dispatched address.
        // S0 advances by 4 on both paths, so it moves one word for each pass.
        c.S4 = c.S4 + 1u;
        c.V0 = c.S4 < 8u ? 1u : 0u;
        if (c.V0 != 0u) {
        c.S0 = c.S0 + 4u;
        Dispatcher.Call(c, m, 2147552652u);
        return;
        }
        // After the inner passes, S1 is compared signed against field +52 of the record, which is
        // reloaded from memory. While S1 is smaller, S2 advances by 12 and the outer loop
        // continues through the dispatcher.
        c.S0 = c.S0 + 4u;
        c.V1 = 2147549184u;
        c.V0 = a.ReadU32(c.V1 + 20376u);
        c.V0 = a.ReadU32(c.V0 + 52u);
        c.S1 = c.S1 + 1u;
        c.V0 = (int)c.S1 < (int)c.V0 ? 1u : 0u;
        if (c.V0 != 0u) {
        c.S2 = c.S2 + 12u;
        Dispatcher.Call(c, m, 2147552340u);
        return;
        }
        c.S2 = c.S2 + 12u;
        // The record's counter at +20 goes up by one whatever FP holds; FP only chooses what
        // follows.
        c.V0 = 2147549184u;
        c.A0 = a.ReadU32(c.V0 + 20376u);
        c.V0 = a.ReadU32(c.A0 + 20u);
        c.V0 = c.V0 + 1u;
        // A nonzero FP skips the whole else block and ends in the capped counter update at its
        // end.
        if (c.FP != 0u) {
        a.WriteU32(c.A0 + 20u, c.V0);
        }
        else {
        a.WriteU32(c.A0 + 20u, c.V0);
        // V0 is the record address plus 32768. Every sub-path here resets the word at V0+3228 to
        // 0, while the FP path increments that same word.
        c.V0 = 32768u;
        c.V1 = 2148466688u;
        c.V1 = a.ReadU32(c.V1 - 9244u);
        c.V0 = c.A0 + c.V0;
        // A nonzero word 9244 below the constant in V1 skips the pointer setup and goes on to the
        // table checks.
        if (c.V1 != 0u) {
        a.WriteU32(c.V0 + 3228u, 0u);
        }
        else {
        a.WriteU32(c.V0 + 3228u, 0u);
        c.V0 = 2147549184u;
        c.V0 = a.ReadU32(c.V0 + 20368u);
        // A nonzero word 20368 past the other constant also skips the setup. V0 is loaded before
        // the goto because the first step at the label subtracts from V0.
        if (c.V0 != 0u) {
        c.V0 = 2148335616u;
        goto loc_80010EB0;
        }
        c.V0 = 2148335616u;
        // Pointer setup stores the constant plus 432 at A1-3120 and the constant plus 420 eight
        // bytes above it. The flag word at A0-9260 is stored twice, and the later store, its old
        // value OR 5, is the one that remains.
        c.A1 = 2148466688u;
        c.V1 = c.A1 - 3120u;
        c.V0 = 2147549184u;
        c.V0 = c.V0 + 420u;
        c.A0 = 2148466688u;
        a.WriteU32(c.V1 + 8u, c.V0);
        c.V0 = 2147549184u;
        c.V1 = a.ReadU32(c.A0 - 9260u);
        c.V0 = c.V0 + 432u;
        a.WriteU32(c.A1 - 3120u, c.V0);
        c.V0 = c.V1 | 4u;
        c.V1 = c.V1 | 5u;
        a.WriteU32(c.A0 - 9260u, c.V0);
        a.WriteU32(c.A0 - 9260u, c.V1);
        }
        c.V0 = 2148335616u;
        // First table: the sign-extended halfword at A0+188 indexes 4-byte entries that start at
        // A0+172, and the entry is compared with the word 9712 below the constant. Index 2 reads
        // A0+180.
        loc_80010EB0:
        c.A0 = c.V0 - 8852u;
        c.V1 = 2148466688u;
        c.V0 = (uint)(short)a.ReadU16(c.A0 + 188u);
        c.V1 = a.ReadU32(c.V1 - 9712u);
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = a.ReadU32(c.V0 + 172u);
        // A match together with a zero halfword at A0+190 leads to the flag checks at
        // loc_80010F44. Otherwise the second table is tried: entries at A0+396 indexed by the
        // halfword at A0+412, with a zero halfword required at A0+414.
        if (c.V1 == c.V0) {
        c.V0 = (uint)(short)a.ReadU16(c.A0 + 190u);
        if (c.V0 == 0u) {
        c.V0 = 2148466688u;
        goto loc_80010F44;
        }
        c.V0 = 2148466688u;
        }
        c.V0 = (uint)(short)a.ReadU16(c.A0 + 412u);
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = a.ReadU32(c.V0 + 396u);
        // A miss on the second table jumps to loc_80010F84, with V0 loaded first because that
        // label reads relative to V0.
        if (c.V1 != c.V0) {
        c.V0 = 2147549184u;
        goto loc_80010F84;
        }
        c.V0 = 2147549184u;
        c.V0 = (uint)(short)a.ReadU16(c.A0 + 414u);
        if (c.V0 != 0u) {
        c.V0 = 2147549184u;
        goto loc_80010F84;
        }
        c.V0 = 2147549184u;
        c.V0 = 2148466688u;
        // The bit test runs only when both the word 9356 below the constant and the halfword 9240
        // below it are zero; if either is nonzero, control falls through to loc_80010F84.
        loc_80010F44:
        c.V0 = a.ReadU32(c.V0 - 9356u);
        if (c.V0 != 0u) {
        c.V0 = 2147549184u;
        }
        else {
        c.V0 = 2147549184u;
        c.V0 = 2148466688u;
        c.V0 = (uint)(short)a.ReadU16(c.V0 - 9240u);
        if (c.V0 != 0u) {
        c.V0 = 2147549184u;
        }
        else {
        c.V0 = 2147549184u;
        // Bit 0 of the byte at offset 52 from the sum of the words read at 9412 and 8940 below the
        // constant picks the branch. When the bit is set, 516 goes to func_8005E37C at
        // loc_80010FA4.
        c.V0 = 2148466688u;
        c.V1 = 2148466688u;
        c.V0 = a.ReadU32(c.V0 - 9412u);
        c.V1 = a.ReadU32(c.V1 - 8940u);
        c.V0 = c.V0 + c.V1;
        c.V0 = a.ReadU8(c.V0 + 52u);
        c.V0 = c.V0 & 1u;
        if (c.V0 != 0u) {
        c.A0 = 516u;
        goto loc_80010FA4;
        }
        c.A0 = 516u;
        // Bit clear: record field +16 becomes 4 and counter +20 returns to 0, func_8004E7B0 gets
        // A0 = A1 = 1 and A2 = 40, func_80066E28 gets 73 with zero arguments, and the flag word is
        // cleared before func_800112F8, with no dispatch.
        c.A0 = 1u;
        c.A1 = c.A0;
        c.A2 = 40u;
        c.V0 = 2147549184u;
        c.V1 = a.ReadU32(c.V0 + 20376u);
        c.V0 = 4u;
        a.WriteU32(c.V1 + 16u, c.V0);
        a.WriteU32(c.V1 + 20u, 0u);
        c.RA = 2147553280u;
        MediEvil_game.func_8004E7B0(c, m);
        c.A0 = 73u;
        c.A1 = 0u;
        c.A2 = c.A1;
        c.A3 = c.A1;
        a.WriteU32(c.SP + 16u, 0u);
        c.RA = 2147553304u;
        MediEvil_game.func_80066E28(c, m);
        c.V0 = 2148466688u;
        a.WriteU32(c.V0 - 9260u, 0u);
        func_800112F8(c, m);
        return;
        }
        }
        // Each of these ends the method with the same dispatch and no call to func_8005E37C: a
        // nonzero word at 20368, a nonzero word at 9244, a miss on the third table (entries at
        // A0+204 indexed by the halfword at A0+220), or a nonzero halfword at A0+222.
        loc_80010F84:
        c.V0 = a.ReadU32(c.V0 + 20368u);
        if (c.V0 != 0u) {
        c.V0 = 2147549184u;
        Dispatcher.Call(c, m, 2147554044u);
        return;
        }
        c.V0 = 2147549184u;
        c.V0 = 2148466688u;
        c.V0 = a.ReadU32(c.V0 - 9244u);
        if (c.V0 != 0u) {
        c.V0 = 2147549184u;
        Dispatcher.Call(c, m, 2147554044u);
        return;
        }
        c.V0 = 2147549184u;
        c.V0 = 2148335616u;
        c.A0 = c.V0 - 8852u;
        c.V1 = 2148466688u;
        c.V0 = (uint)(short)a.ReadU16(c.A0 + 220u);
        c.V1 = a.ReadU32(c.V1 - 9712u);
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = a.ReadU32(c.V0 + 204u);
        if (c.V1 != c.V0) {
        c.V0 = 2147549184u;
        Dispatcher.Call(c, m, 2147554044u);
        return;
        }
        c.V0 = 2147549184u;
        c.V0 = (uint)(short)a.ReadU16(c.A0 + 222u);
        if (c.V0 != 0u) {
        c.V0 = 2147549184u;
        Dispatcher.Call(c, m, 2147554044u);
        return;
        }
        c.V0 = 2147549184u;
        // All third-table checks passed, so 502 becomes A0 for func_8005E37C.
        c.A0 = 502u;
        // Shared call with A0 set to 516 or 502, A1 and A2 zero and A3 32767, followed by the same
        // dispatch the failed checks use.
        loc_80010FA4:
        c.A1 = 0u;
        c.A2 = c.A1;
        c.A3 = 32767u;
        c.RA = 2147553432u;
        MediEvil_game.func_8005E37C(c, m);
        c.V0 = 2147549184u;
        Dispatcher.Call(c, m, 2147554044u);
        return;
        }
        // FP path: the word at record+32768+3228 is incremented and capped at 32767 by a signed
        // compare. A stored 5 becomes 6, while 32767 becomes 32768, fails the test and is written
        // back as 32767. The flag word 9260 below the constant is cleared before func_800112F8.
        c.A1 = 32767u;
        c.V0 = 32768u;
        c.A0 = c.A0 + c.V0;
        c.V1 = a.ReadU32(c.A0 + 3228u);
        c.V0 = 2148466688u;
        a.WriteU32(c.V0 - 9260u, 0u);
        c.V0 = c.A1;
        c.V1 = c.V1 + 1u;
        c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
        if (c.V0 == 0u) {
        c.A1 = c.V1;
        }
        a.WriteU32(c.A0 + 3228u, c.A1);
        func_800112F8(c, m);
    }

    /// <summary>
    /// Same body as func_80010DD8_landmap without the V1/V0 test, so the setup block runs on every
    /// call and A0, A1 and A2 must point at readable memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010DE4(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        // A0+3228 is zeroed here before the copies, just as in the guarded block.
        a.WriteU32(c.A0 + 3228u, 0u);
        c.V0 = a.ReadU32(c.A1 + 24u);
        a.WriteU32(c.A0 + 3232u, c.V0);
        c.V0 = a.ReadU32(c.A2 + 56u);
        a.WriteU32(c.A0 + 3236u, c.V0);
        c.RA = 2147552768u;
        Dispatcher.Call(c, m, 2147559296u);
        c.A0 = 107u;
        c.A1 = 0u;
        c.A2 = c.A1;
        c.A3 = c.A1;
        a.WriteU32(c.SP + 16u, 0u);
        c.RA = 2147552792u;
        MediEvil_game.func_80066E28(c, m);
        // From here the record update matches func_80010DD8_landmap, with S6 and S7 supplying the
        // record pointer and the offset to the scaled word.
        c.A0 = a.ReadU32(c.S6 + 20376u);
        c.V0 = 3u;
        a.WriteU32(c.A0 + 16u, c.V0);
        c.V0 = c.A0 + c.S7;
        a.WriteU32(c.A0 + 40u, 0u);
        a.WriteU32(c.A0 + 32u, 0u);
        c.V1 = a.ReadU32(c.V0 + 3240u);
        c.V0 = c.V1 << 4;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 2;
        // Rounds a negative 60x toward zero before dividing by 32; -8 gives -480, then -449, then
        // -15.
        if ((int)c.V0 < 0) {
        c.V0 = c.V0 + 31u;
        }
        c.V0 = (uint)((int)c.V0 >> 5);
        a.WriteU32(c.A0 + 36u, c.V0);
        c.V0 = 2147549184u;
        a.WriteU32(c.A0 + 44u, 0u);
        a.WriteU32(c.A0 + 48u, 0u);
        a.WriteU32(c.V0 + 20320u, 0u);
        // While S4 is below 8, this method returns after dispatching, so the rest runs only on the
        // final inner pass.
        c.S4 = c.S4 + 1u;
        c.V0 = c.S4 < 8u ? 1u : 0u;
        if (c.V0 != 0u) {
        c.S0 = c.S0 + 4u;
        Dispatcher.Call(c, m, 2147552652u);
        return;
        }
        // S1 compares signed: a negative limit at +52 ends the outer loop at once.
        c.S0 = c.S0 + 4u;
        c.V1 = 2147549184u;
        c.V0 = a.ReadU32(c.V1 + 20376u);
        c.V0 = a.ReadU32(c.V0 + 52u);
        c.S1 = c.S1 + 1u;
        c.V0 = (int)c.S1 < (int)c.V0 ? 1u : 0u;
        if (c.V0 != 0u) {
        c.S2 = c.S2 + 12u;
        Dispatcher.Call(c, m, 2147552340u);
        return;
        }
        c.S2 = c.S2 + 12u;
        c.V0 = 2147549184u;
        c.A0 = a.ReadU32(c.V0 + 20376u);
        c.V0 = a.ReadU32(c.A0 + 20u);
        c.V0 = c.V0 + 1u;
        // FP nonzero leads to the capped counter update; zero leads to the reset and the checks.
        if (c.FP != 0u) {
        a.WriteU32(c.A0 + 20u, c.V0);
        }
        else {
        a.WriteU32(c.A0 + 20u, c.V0);
        c.V0 = 32768u;
        c.V1 = 2148466688u;
        c.V1 = a.ReadU32(c.V1 - 9244u);
        c.V0 = c.A0 + c.V0;
        if (c.V1 != 0u) {
        a.WriteU32(c.V0 + 3228u, 0u);
        }
        else {
        a.WriteU32(c.V0 + 3228u, 0u);
        c.V0 = 2147549184u;
        c.V0 = a.ReadU32(c.V0 + 20368u);
        // V0 gets its base before the jump because loc_80010EB0 subtracts 8852 from it.
        if (c.V0 != 0u) {
        c.V0 = 2148335616u;
        goto loc_80010EB0;
        }
        c.V0 = 2148335616u;
        c.A1 = 2148466688u;
        c.V1 = c.A1 - 3120u;
        c.V0 = 2147549184u;
        c.V0 = c.V0 + 420u;
        c.A0 = 2148466688u;
        a.WriteU32(c.V1 + 8u, c.V0);
        c.V0 = 2147549184u;
        c.V1 = a.ReadU32(c.A0 - 9260u);
        c.V0 = c.V0 + 432u;
        a.WriteU32(c.A1 - 3120u, c.V0);
        c.V0 = c.V1 | 4u;
        c.V1 = c.V1 | 5u;
        a.WriteU32(c.A0 - 9260u, c.V0);
        a.WriteU32(c.A0 - 9260u, c.V1);
        }
        c.V0 = 2148335616u;
        // The three tables hang off the same address, A0 = V0 - 8852, and their indexes at +188,
        // +412 and +220 are halfwords read as signed.
        loc_80010EB0:
        c.A0 = c.V0 - 8852u;
        c.V1 = 2148466688u;
        c.V0 = (uint)(short)a.ReadU16(c.A0 + 188u);
        c.V1 = a.ReadU32(c.V1 - 9712u);
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = a.ReadU32(c.V0 + 172u);
        if (c.V1 == c.V0) {
        c.V0 = (uint)(short)a.ReadU16(c.A0 + 190u);
        if (c.V0 == 0u) {
        c.V0 = 2148466688u;
        goto loc_80010F44;
        }
        c.V0 = 2148466688u;
        }
        c.V0 = (uint)(short)a.ReadU16(c.A0 + 412u);
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = a.ReadU32(c.V0 + 396u);
        // A match on the second table still needs a zero halfword at +414 before the flag checks
        // run.
        if (c.V1 != c.V0) {
        c.V0 = 2147549184u;
        goto loc_80010F84;
        }
        c.V0 = 2147549184u;
        c.V0 = (uint)(short)a.ReadU16(c.A0 + 414u);
        if (c.V0 != 0u) {
        c.V0 = 2147549184u;
        goto loc_80010F84;
        }
        c.V0 = 2147549184u;
        c.V0 = 2148466688u;
        loc_80010F44:
        c.V0 = a.ReadU32(c.V0 - 9356u);
        if (c.V0 != 0u) {
        c.V0 = 2147549184u;
        }
        else {
        c.V0 = 2147549184u;
        c.V0 = 2148466688u;
        c.V0 = (uint)(short)a.ReadU16(c.V0 - 9240u);
        if (c.V0 != 0u) {
        c.V0 = 2147549184u;
        }
        else {
        c.V0 = 2147549184u;
        // The byte address is the sum of two loaded words plus 52; only bit 0 of that byte is
        // used.
        c.V0 = 2148466688u;
        c.V1 = 2148466688u;
        c.V0 = a.ReadU32(c.V0 - 9412u);
        c.V1 = a.ReadU32(c.V1 - 8940u);
        c.V0 = c.V0 + c.V1;
        c.V0 = a.ReadU8(c.V0 + 52u);
        c.V0 = c.V0 & 1u;
        if (c.V0 != 0u) {
        c.A0 = 516u;
        goto loc_80010FA4;
        }
        c.A0 = 516u;
        // A0 is loaded with 516 and then 1; only 1 reaches func_8004E7B0.
        c.A0 = 1u;
        c.A1 = c.A0;
        c.A2 = 40u;
        c.V0 = 2147549184u;
        c.V1 = a.ReadU32(c.V0 + 20376u);
        c.V0 = 4u;
        a.WriteU32(c.V1 + 16u, c.V0);
        a.WriteU32(c.V1 + 20u, 0u);
        c.RA = 2147553280u;
        MediEvil_game.func_8004E7B0(c, m);
        c.A0 = 73u;
        c.A1 = 0u;
        c.A2 = c.A1;
        c.A3 = c.A1;
        a.WriteU32(c.SP + 16u, 0u);
        c.RA = 2147553304u;
        MediEvil_game.func_80066E28(c, m);
        c.V0 = 2148466688u;
        a.WriteU32(c.V0 - 9260u, 0u);
        func_800112F8(c, m);
        return;
        }
        }
        // The four exits below all dispatch to the same address and skip func_8005E37C.
        loc_80010F84:
        c.V0 = a.ReadU32(c.V0 + 20368u);
        if (c.V0 != 0u) {
        c.V0 = 2147549184u;
        Dispatcher.Call(c, m, 2147554044u);
        return;
        }
        c.V0 = 2147549184u;
        c.V0 = 2148466688u;
        c.V0 = a.ReadU32(c.V0 - 9244u);
        if (c.V0 != 0u) {
        c.V0 = 2147549184u;
        Dispatcher.Call(c, m, 2147554044u);
        return;
        }
        c.V0 = 2147549184u;
        c.V0 = 2148335616u;
        c.A0 = c.V0 - 8852u;
        c.V1 = 2148466688u;
        c.V0 = (uint)(short)a.ReadU16(c.A0 + 220u);
        c.V1 = a.ReadU32(c.V1 - 9712u);
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = a.ReadU32(c.V0 + 204u);
        if (c.V1 != c.V0) {
        c.V0 = 2147549184u;
        Dispatcher.Call(c, m, 2147554044u);
        return;
        }
        c.V0 = 2147549184u;
        c.V0 = (uint)(short)a.ReadU16(c.A0 + 222u);
        if (c.V0 != 0u) {
        c.V0 = 2147549184u;
        Dispatcher.Call(c, m, 2147554044u);
        return;
        }
        c.V0 = 2147549184u;
        // 502 here, against 516 from the bit test, is the only difference in the shared call.
        c.A0 = 502u;
        loc_80010FA4:
        c.A1 = 0u;
        c.A2 = c.A1;
        c.A3 = 32767u;
        c.RA = 2147553432u;
        MediEvil_game.func_8005E37C(c, m);
        c.V0 = 2147549184u;
        Dispatcher.Call(c, m, 2147554044u);
        return;
        }
        // The signed compare caps the counter at 32767, and a value already at the cap stays
        // there.
        c.A1 = 32767u;
        c.V0 = 32768u;
        c.A0 = c.A0 + c.V0;
        c.V1 = a.ReadU32(c.A0 + 3228u);
        c.V0 = 2148466688u;
        a.WriteU32(c.V0 - 9260u, 0u);
        c.V0 = c.A1;
        c.V1 = c.V1 + 1u;
        c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
        if (c.V0 == 0u) {
        c.A1 = c.V1;
        }
        a.WriteU32(c.A0 + 3228u, c.A1);
        func_800112F8(c, m);
    }

    /// <summary>
    /// Enters at the inner-loop step and skips both the setup and the record field writes, so S4,
    /// S0, S1 and S2 must already hold the loop state left by an earlier pass.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010E68_landmap(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        // A caller's S4 of 7 becomes 8 and falls through to the outer-loop test, while 6 becomes 7
        // and dispatches again.
        c.S4 = c.S4 + 1u;
        c.V0 = c.S4 < 8u ? 1u : 0u;
        if (c.V0 != 0u) {
        c.S0 = c.S0 + 4u;
        Dispatcher.Call(c, m, 2147552652u);
        return;
        }
        // S0 still advances by 4 on the last inner pass, before the outer test.
        c.S0 = c.S0 + 4u;
        c.V1 = 2147549184u;
        c.V0 = a.ReadU32(c.V1 + 20376u);
        c.V0 = a.ReadU32(c.V0 + 52u);
        c.S1 = c.S1 + 1u;
        c.V0 = (int)c.S1 < (int)c.V0 ? 1u : 0u;
        if (c.V0 != 0u) {
        c.S2 = c.S2 + 12u;
        Dispatcher.Call(c, m, 2147552340u);
        return;
        }
        // S2 steps by 12 on both outer-loop paths.
        c.S2 = c.S2 + 12u;
        c.V0 = 2147549184u;
        c.A0 = a.ReadU32(c.V0 + 20376u);
        c.V0 = a.ReadU32(c.A0 + 20u);
        c.V0 = c.V0 + 1u;
        // The counter at +20 is written on both FP paths before anything else differs.
        if (c.FP != 0u) {
        a.WriteU32(c.A0 + 20u, c.V0);
        }
        else {
        a.WriteU32(c.A0 + 20u, c.V0);
        c.V0 = 32768u;
        c.V1 = 2148466688u;
        c.V1 = a.ReadU32(c.V1 - 9244u);
        c.V0 = c.A0 + c.V0;
        if (c.V1 != 0u) {
        a.WriteU32(c.V0 + 3228u, 0u);
        }
        else {
        // The reset of record+32768+3228 comes first, so it holds on every FP-zero path, including
        // those that end in a dispatch.
        a.WriteU32(c.V0 + 3228u, 0u);
        c.V0 = 2147549184u;
        c.V0 = a.ReadU32(c.V0 + 20368u);
        if (c.V0 != 0u) {
        c.V0 = 2148335616u;
        goto loc_80010EB0;
        }
        c.V0 = 2148335616u;
        c.A1 = 2148466688u;
        c.V1 = c.A1 - 3120u;
        c.V0 = 2147549184u;
        c.V0 = c.V0 + 420u;
        c.A0 = 2148466688u;
        a.WriteU32(c.V1 + 8u, c.V0);
        c.V0 = 2147549184u;
        c.V1 = a.ReadU32(c.A0 - 9260u);
        c.V0 = c.V0 + 432u;
        a.WriteU32(c.A1 - 3120u, c.V0);
        c.V0 = c.V1 | 4u;
        c.V1 = c.V1 | 5u;
        a.WriteU32(c.A0 - 9260u, c.V0);
        a.WriteU32(c.A0 - 9260u, c.V1);
        }
        c.V0 = 2148335616u;
        // The entry compared is the one selected by the signed halfword index; index 0 reads
        // A0+172 itself.
        loc_80010EB0:
        c.A0 = c.V0 - 8852u;
        c.V1 = 2148466688u;
        c.V0 = (uint)(short)a.ReadU16(c.A0 + 188u);
        c.V1 = a.ReadU32(c.V1 - 9712u);
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = a.ReadU32(c.V0 + 172u);
        if (c.V1 == c.V0) {
        c.V0 = (uint)(short)a.ReadU16(c.A0 + 190u);
        if (c.V0 == 0u) {
        c.V0 = 2148466688u;
        goto loc_80010F44;
        }
        c.V0 = 2148466688u;
        }
        c.V0 = (uint)(short)a.ReadU16(c.A0 + 412u);
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = a.ReadU32(c.V0 + 396u);
        if (c.V1 != c.V0) {
        c.V0 = 2147549184u;
        goto loc_80010F84;
        }
        c.V0 = 2147549184u;
        c.V0 = (uint)(short)a.ReadU16(c.A0 + 414u);
        if (c.V0 != 0u) {
        c.V0 = 2147549184u;
        goto loc_80010F84;
        }
        c.V0 = 2147549184u;
        c.V0 = 2148466688u;
        // A nonzero word or halfword here leaves V0 loaded so that the read at loc_80010F84 uses
        // the right base.
        loc_80010F44:
        c.V0 = a.ReadU32(c.V0 - 9356u);
        if (c.V0 != 0u) {
        c.V0 = 2147549184u;
        }
        else {
        c.V0 = 2147549184u;
        c.V0 = 2148466688u;
        c.V0 = (uint)(short)a.ReadU16(c.V0 - 9240u);
        if (c.V0 != 0u) {
        c.V0 = 2147549184u;
        }
        else {
        c.V0 = 2147549184u;
        c.V0 = 2148466688u;
        c.V1 = 2148466688u;
        c.V0 = a.ReadU32(c.V0 - 9412u);
        c.V1 = a.ReadU32(c.V1 - 8940u);
        c.V0 = c.V0 + c.V1;
        // Only bit 0 is tested, so other bits in the byte do not affect the branch.
        c.V0 = a.ReadU8(c.V0 + 52u);
        c.V0 = c.V0 & 1u;
        if (c.V0 != 0u) {
        c.A0 = 516u;
        goto loc_80010FA4;
        }
        c.A0 = 516u;
        // The branch for a clear bit sets record field +16 to 4, where the shared update set it to
        // 3.
        c.A0 = 1u;
        c.A1 = c.A0;
        c.A2 = 40u;
        c.V0 = 2147549184u;
        c.V1 = a.ReadU32(c.V0 + 20376u);
        c.V0 = 4u;
        a.WriteU32(c.V1 + 16u, c.V0);
        a.WriteU32(c.V1 + 20u, 0u);
        c.RA = 2147553280u;
        MediEvil_game.func_8004E7B0(c, m);
        c.A0 = 73u;
        c.A1 = 0u;
        c.A2 = c.A1;
        c.A3 = c.A1;
        a.WriteU32(c.SP + 16u, 0u);
        c.RA = 2147553304u;
        MediEvil_game.func_80066E28(c, m);
        c.V0 = 2148466688u;
        a.WriteU32(c.V0 - 9260u, 0u);
        func_800112F8(c, m);
        return;
        }
        }
        // The word at 20368 is checked again here, since the jumps from the second table reach
        // this point without passing the earlier check.
        loc_80010F84:
        c.V0 = a.ReadU32(c.V0 + 20368u);
        if (c.V0 != 0u) {
        c.V0 = 2147549184u;
        Dispatcher.Call(c, m, 2147554044u);
        return;
        }
        c.V0 = 2147549184u;
        c.V0 = 2148466688u;
        c.V0 = a.ReadU32(c.V0 - 9244u);
        if (c.V0 != 0u) {
        c.V0 = 2147549184u;
        Dispatcher.Call(c, m, 2147554044u);
        return;
        }
        c.V0 = 2147549184u;
        // The third table uses the same base address as the first two.
        c.V0 = 2148335616u;
        c.A0 = c.V0 - 8852u;
        c.V1 = 2148466688u;
        c.V0 = (uint)(short)a.ReadU16(c.A0 + 220u);
        c.V1 = a.ReadU32(c.V1 - 9712u);
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = a.ReadU32(c.V0 + 204u);
        if (c.V1 != c.V0) {
        c.V0 = 2147549184u;
        Dispatcher.Call(c, m, 2147554044u);
        return;
        }
        c.V0 = 2147549184u;
        c.V0 = (uint)(short)a.ReadU16(c.A0 + 222u);
        if (c.V0 != 0u) {
        c.V0 = 2147549184u;
        Dispatcher.Call(c, m, 2147554044u);
        return;
        }
        c.V0 = 2147549184u;
        c.A0 = 502u;
        // func_8005E37C always receives 32767 in A3 and zero in A1 and A2.
        loc_80010FA4:
        c.A1 = 0u;
        c.A2 = c.A1;
        c.A3 = 32767u;
        c.RA = 2147553432u;
        MediEvil_game.func_8005E37C(c, m);
        c.V0 = 2147549184u;
        Dispatcher.Call(c, m, 2147554044u);
        return;
        }
        // 32767 in A1 is both the cap and the value written when the incremented counter passes
        // it.
        c.A1 = 32767u;
        c.V0 = 32768u;
        c.A0 = c.A0 + c.V0;
        c.V1 = a.ReadU32(c.A0 + 3228u);
        c.V0 = 2148466688u;
        a.WriteU32(c.V0 - 9260u, 0u);
        c.V0 = c.A1;
        c.V1 = c.V1 + 1u;
        c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
        if (c.V0 == 0u) {
        c.A1 = c.V1;
        }
        a.WriteU32(c.A0 + 3228u, c.A1);
        func_800112F8(c, m);
    }
}
