/*
 * Steps through an array of 104-byte entries reached through [[S1+272]+32], filling five of them,
 * and also defines two standalone routines that work on objects passed in or loaded from memory.
 * All state lives in CpuContext registers and PSMemory, so each method depends on the register
 * values it is entered with. func_80014468_zl finishes one pass of a per-entry loop whose head is
 * at 0x800143EC. func_8001451C, func_80014534_zl and func_800145B0_zl form a nested loop: two
 * inner passes store func_8003B27C results into consecutive words, and the outer step copies six
 * words into each entry; Dispatcher.Call and a direct call link them. Both outer loops end in the
 * same tail: an optional flag pass over the five entries, a counter update at S1+268, and a frame
 * pop.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled;

public static partial class MediEvil_zl
{
    /// <summary>
    /// Continues the per-entry body for entry S5, where S0 is that entry's byte offset. It turns
    /// the incoming V0 into a signed scale, writes two scaled words and one copied word into entry
    /// offsets 92, 96 and 100, then either loops to the next entry or finishes all five.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014468_zl(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        // Masking to 0..127 and subtracting 63 gives -63..64. For example V0=200 becomes 72 and
        // then 9, and with S7=-10 the product in LO is -90.
        c.V0 = c.V0 & 127u;
        c.V0 = c.V0 - 63u;
        { long _p = (long)(int)c.V0 * (long)(int)c.S7; c.LO = (uint)_p; c.HI = (uint)(_p >> 32); }
        // The entry address is S0 plus the array base read from [[S1+272]+32]. The base is reread
        // before each store rather than kept in a register.
        c.V0 = ram.ReadU32(c.S1 + 272u);
        c.A0 = ram.ReadU32(c.SP + 16u);
        c.V1 = ram.ReadU32(c.V0 + 32u);
        c.V0 = ram.ReadU32(c.A0 + 20u);
        c.V1 = c.S0 + c.V1;
        c.A3 = c.LO;
        // Offset 92 gets the word at +20 of the structure pointed to by [SP+16] plus the scaled
        // value. Offset 96 gets that structure's +24 word unchanged.
        c.V0 = c.V0 + c.A3;
        ram.WriteU32(c.V1 + 92u, c.V0);
        c.V0 = ram.ReadU32(c.S1 + 272u);
        c.V1 = ram.ReadU32(c.SP + 16u);
        c.V0 = ram.ReadU32(c.V0 + 32u);
        c.V1 = ram.ReadU32(c.V1 + 24u);
        c.V0 = c.S0 + c.V0;
        ram.WriteU32(c.V0 + 96u, c.V1);
        c.RA = 0x800144B0;
        // A second value from func_800A43B8 is scaled the same way and added to the +28 word for
        // offset 100.
        MediEvil_game.func_800A43B8(c, m);
        c.V0 = c.V0 & 127u;
        c.V0 = c.V0 - 63u;
        { long _p = (long)(int)c.V0 * (long)(int)c.S7; c.LO = (uint)_p; c.HI = (uint)(_p >> 32); }
        c.V0 = ram.ReadU32(c.S1 + 272u);
        // S5 is incremented here, so the loop test below sees the count of finished entries.
        c.S5 = c.S5 + 1u;
        c.V1 = ram.ReadU32(c.V0 + 32u);
        c.V0 = ram.ReadU32(c.SP + 16u);
        c.V1 = c.S0 + c.V1;
        c.V0 = ram.ReadU32(c.V0 + 28u);
        c.A3 = c.LO;
        c.V0 = c.V0 + c.A3;
        ram.WriteU32(c.V1 + 100u, c.V0);
        // While fewer than five entries are done, S0 moves to the next 104-byte entry and control
        // returns to the loop head at 0x800143EC through the dispatcher. That is why the method
        // returns straight after the call.
        c.V0 = ((int)c.S5 < 5) ? 1u : 0;
        if (c.V0 != 0) {
            c.S0 = c.S0 + 104u;
            Dispatcher.Call(c, m, 0x800143ECu); return;
        }
        c.S0 = c.S0 + 104u;
        // When S7 is -25 or less the flag pass is skipped. Otherwise bit 0 of the halfword at
        // offset 28 is set in all five entries, with A1 counting 1 to 5 and A0 stepping by 104.
        c.V0 = ((int)c.S7 < -24) ? 1u : 0;
        if (c.V0 != 0) {
            c.V0 = 65536u;
        } else {
            c.V0 = 65536u;
            c.A1 = 0u;
            c.A0 = c.A1;
            do {
                // Interrupts are polled once per iteration of the flag pass.
                Interrupts.Poll(c, m);
                c.V0 = ram.ReadU32(c.S1 + 272u);
                c.V1 = ram.ReadU32(c.V0 + 32u);
                c.A1 = c.A1 + 1u;
                c.V1 = c.A0 + c.V1;
                c.V0 = ram.ReadU16(c.V1 + 28u);
                c.V0 = c.V0 | 1u;
                ram.WriteU16(c.V1 + 28u, (ushort)c.V0);
                c.V0 = (c.A1 < 5u) ? 1u : 0;
                if (c.V0 == 0) break;
                c.A0 = c.A0 + 104u;
            } while (true);
            c.A0 = c.A0 + 104u;
            c.V0 = 65536u;
        }
        // The word at S1+268 grows by 0x18000 (98304) each time this tail runs. A sum of 3932160
        // or less is simply stored. A larger sum is stored and then replaced by 4293001216 (signed
        // -2031616), so later additions start from that negative value.
        c.V1 = ram.ReadU32(c.S1 + 268u);
        c.V0 = c.V0 | 0x8000u;
        c.V1 = c.V1 + c.V0;
        c.V0 = 3932160u;
        c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
        if (c.V0 == 0) {
            ram.WriteU32(c.S1 + 268u, c.V1);
        } else {
            ram.WriteU32(c.S1 + 268u, c.V1);
            // A0 is built as 0x80020000 minus 2016 before calling func_8004E820.
            c.A0 = 2147614720u;
            c.A0 = c.A0 - 2016u;
            c.V0 = 4293001216u;
            ram.WriteU32(c.S1 + 268u, c.V0);
            c.RA = 0x800147A0;
MediEvil_game.func_8004E820(c, m);
            // The word at offset 672 of the structure whose pointer sits at SP+72, just past this
            // 72-byte frame, rises by 0x5555 but is capped at 65536. For example 50000 becomes
            // 65536 because 71845 exceeds the cap, while 30000 becomes 51845.
            c.A3 = ram.ReadU32(c.SP + 72u);
            c.V0 = ram.ReadU32(c.A3 + 672u);
            c.A0 = 65536u;
            c.V1 = c.V0 + 0x5555u;
            c.V0 = c.A0;
            c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
            if (c.V0 == 0) {
            c.A0 = c.V1;
            }
            ram.WriteU32(c.A3 + 672u, c.A0);
        }
        // Restores the return address, FP and S0–S7 from the 72-byte frame and pops it, so this
        // tail ends the whole five-entry routine rather than one step.
        c.RA = ram.ReadU32(c.SP + 68u);
        c.FP = ram.ReadU32(c.SP + 64u);
        c.S7 = ram.ReadU32(c.SP + 60u);
        c.S6 = ram.ReadU32(c.SP + 56u);
        c.S5 = ram.ReadU32(c.SP + 52u);
        c.S4 = ram.ReadU32(c.SP + 48u);
        c.S3 = ram.ReadU32(c.SP + 44u);
        c.S2 = ram.ReadU32(c.SP + 40u);
        c.S1 = ram.ReadU32(c.SP + 36u);
        c.S0 = ram.ReadU32(c.SP + 32u);
        c.SP = c.SP + 72u;
        return;
    }
    /// <summary>
    /// Starts the two-pass fill for entry S5. S3 counts passes, S6 is a halfword table at
    /// 0x80020000 minus 13612, S0 is the output pointer taken from [SP+24], and S2 = (S5+FP)*4 is
    /// the byte offset of this index's two halfwords.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001451C(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.S3 = 0u;
        c.V0 = 2147614720u;
        c.S6 = c.V0 - 13612u;
        c.S0 = ram.ReadU32(c.SP + 24u);
        c.V0 = c.S5 + c.FP;
        c.S2 = c.V0 << 2;
        // For a nonzero S5 the pass reads its value from the table. Entry 0 instead takes a value
        // from func_800A43B8 reduced into 0..36.
        if (c.S5 != 0) {
            c.A3 = 528482304u;
            c.V0 = c.S2 + c.S6;
            c.A0 = ram.ReadU32(c.A3 + 164u);
            c.A1 = ram.ReadU16(c.V0);
            c.A2 = 0u;
        } else {
            c.A3 = 528482304u;
            c.RA = 0x80014544;
MediEvil_game.func_800A43B8(c, m);
            c.V1 = 3714514944u;
            c.V1 = c.V1 | 0xC8A7u;
            { long _p = (long)(int)c.V0 * (long)(int)c.V1; c.LO = (uint)_p; c.HI = (uint)(_p >> 32); }
            c.A2 = 0u;
            c.A3 = 528482304u;
            // A multiply-high by the constant in V1, a shift by 5 and a sign correction give a
            // quotient in A1. The shifts and adds then form 37 times that quotient, and
            // subtracting it from V0 leaves the remainder. For example V0=100 gives quotient 2 and
            // remainder 26.
            c.V1 = (uint)((int)c.V0 >> 31);
            c.A0 = ram.ReadU32(c.A3 + 164u);
            c.A3 = c.HI;
            c.A1 = c.A3 + c.V0;
            c.A1 = (uint)((int)c.A1 >> 5);
            c.A1 = c.A1 - c.V1;
            c.V1 = c.A1 << 3;
            c.V1 = c.V1 + c.A1;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.A1;
            c.V0 = c.V0 - c.V1;
            c.A1 = c.V0 & 65535u;
        }
        // S2 advances by one halfword so the second pass reads the next table value.
        c.S2 = c.S2 + 2u;
        c.RA = 0x800145A4;
// func_8003B27C receives A0 from word 164 of the block at 528482304, the selected value in A1 and
// zero in A2. Its V0 result is stored at S0.
MediEvil_game.func_8003B27C(c, m);
        ram.WriteU32(c.S0, c.V0);
        c.S3 = c.S3 + 1u;
        // V0 is left holding the "another pass" flag, which func_800145B0_zl tests after the
        // dispatch.
        c.V0 = ((int)c.S3 < 2) ? 1u : 0;
        Dispatcher.Call(c, m, 0x800145B0u); return;
    }
    /// <summary>
    /// Re-entry point for the second pass. It has the same body as func_8001451C but does not reset
    /// S3, S6, S0 or S2, so those registers must still hold the first pass's values.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014534_zl(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        if (c.S5 != 0) {
            c.A3 = 528482304u;
            c.V0 = c.S2 + c.S6;
            c.A0 = ram.ReadU32(c.A3 + 164u);
            c.A1 = ram.ReadU16(c.V0);
            c.A2 = 0u;
        } else {
            c.A3 = 528482304u;
            c.RA = 0x80014544;
MediEvil_game.func_800A43B8(c, m);
            c.V1 = 3714514944u;
            c.V1 = c.V1 | 0xC8A7u;
            { long _p = (long)(int)c.V0 * (long)(int)c.V1; c.LO = (uint)_p; c.HI = (uint)(_p >> 32); }
            c.A2 = 0u;
            c.A3 = 528482304u;
            c.V1 = (uint)((int)c.V0 >> 31);
            c.A0 = ram.ReadU32(c.A3 + 164u);
            c.A3 = c.HI;
            c.A1 = c.A3 + c.V0;
            c.A1 = (uint)((int)c.A1 >> 5);
            c.A1 = c.A1 - c.V1;
            c.V1 = c.A1 << 3;
            c.V1 = c.V1 + c.A1;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.A1;
            c.V0 = c.V0 - c.V1;
            c.A1 = c.V0 & 65535u;
        }
        c.S2 = c.S2 + 2u;
        c.RA = 0x800145A4;
MediEvil_game.func_8003B27C(c, m);
        ram.WriteU32(c.S0, c.V0);
        c.S3 = c.S3 + 1u;
        c.V0 = ((int)c.S3 < 2) ? 1u : 0;
        Dispatcher.Call(c, m, 0x800145B0u); return;
    }
    /// <summary>
    /// Tests the pass flag. After both passes it finishes entry S5 by copying six words and moves
    /// on, with S4 as the current entry's byte offset.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800145B0_zl(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        if (c.V0 != 0) {
            // S0 steps one word so each pass writes its own output slot.
            c.S0 = c.S0 + 4u;
            Dispatcher.Call(c, m, 0x80014534u); return;
        }
        c.S0 = c.S0 + 4u;
        c.S5 = c.S5 + 1u;
        // Offsets 60, 64 and 68 receive words +20, +24 and +28 of the structure at [SP+16].
        // Offsets 92, 96 and 100 receive the same words from the structure at [SP+20].
        c.V0 = ram.ReadU32(c.S1 + 272u);
        c.V1 = ram.ReadU32(c.SP + 16u);
        c.V0 = ram.ReadU32(c.V0 + 32u);
        c.V1 = ram.ReadU32(c.V1 + 20u);
        c.V0 = c.S4 + c.V0;
        ram.WriteU32(c.V0 + 60u, c.V1);
        c.V0 = ram.ReadU32(c.S1 + 272u);
        c.V1 = ram.ReadU32(c.SP + 16u);
        c.V0 = ram.ReadU32(c.V0 + 32u);
        c.V1 = ram.ReadU32(c.V1 + 24u);
        c.V0 = c.S4 + c.V0;
        ram.WriteU32(c.V0 + 64u, c.V1);
        c.V0 = ram.ReadU32(c.S1 + 272u);
        c.V1 = ram.ReadU32(c.SP + 16u);
        c.V0 = ram.ReadU32(c.V0 + 32u);
        c.V1 = ram.ReadU32(c.V1 + 28u);
        c.V0 = c.S4 + c.V0;
        ram.WriteU32(c.V0 + 68u, c.V1);
        c.V0 = ram.ReadU32(c.S1 + 272u);
        c.V1 = ram.ReadU32(c.SP + 20u);
        c.V0 = ram.ReadU32(c.V0 + 32u);
        c.V1 = ram.ReadU32(c.V1 + 20u);
        c.V0 = c.S4 + c.V0;
        ram.WriteU32(c.V0 + 92u, c.V1);
        c.V0 = ram.ReadU32(c.S1 + 272u);
        c.V1 = ram.ReadU32(c.SP + 20u);
        c.V0 = ram.ReadU32(c.V0 + 32u);
        c.V1 = ram.ReadU32(c.V1 + 24u);
        c.V0 = c.S4 + c.V0;
        ram.WriteU32(c.V0 + 96u, c.V1);
        c.V0 = ram.ReadU32(c.S1 + 272u);
        c.V1 = ram.ReadU32(c.SP + 20u);
        c.V0 = ram.ReadU32(c.V0 + 32u);
        c.V1 = ram.ReadU32(c.V1 + 28u);
        c.V0 = c.S4 + c.V0;
        ram.WriteU32(c.V0 + 100u, c.V1);
        // While fewer than five entries are done, S4 moves 104 bytes and func_8001451C restarts
        // the two-pass fill directly, which resets S3.
        c.V0 = ((int)c.S5 < 5) ? 1u : 0;
        if (c.V0 != 0) {
            c.S4 = c.S4 + 104u;
            func_8001451C(c, m); return;
        }
        c.S4 = c.S4 + 104u;
        // From here the flag pass, counter update and frame pop match the tail of
        // func_80014468_zl.
        c.V0 = ((int)c.S7 < -24) ? 1u : 0;
        if (c.V0 != 0) {
            c.V0 = 65536u;
        } else {
            c.V0 = 65536u;
            c.A1 = 0u;
            c.A0 = c.A1;
            do {
                Interrupts.Poll(c, m);
                c.V0 = ram.ReadU32(c.S1 + 272u);
                c.V1 = ram.ReadU32(c.V0 + 32u);
                c.A1 = c.A1 + 1u;
                c.V1 = c.A0 + c.V1;
                c.V0 = ram.ReadU16(c.V1 + 28u);
                c.V0 = c.V0 | 1u;
                ram.WriteU16(c.V1 + 28u, (ushort)c.V0);
                c.V0 = (c.A1 < 5u) ? 1u : 0;
                if (c.V0 == 0) break;
                c.A0 = c.A0 + 104u;
            } while (true);
            c.A0 = c.A0 + 104u;
            c.V0 = 65536u;
        }
        c.V1 = ram.ReadU32(c.S1 + 268u);
        c.V0 = c.V0 | 0x8000u;
        c.V1 = c.V1 + c.V0;
        c.V0 = 3932160u;
        c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
        if (c.V0 == 0) {
            ram.WriteU32(c.S1 + 268u, c.V1);
        } else {
            ram.WriteU32(c.S1 + 268u, c.V1);
            c.A0 = 2147614720u;
            c.A0 = c.A0 - 2016u;
            c.V0 = 4293001216u;
            ram.WriteU32(c.S1 + 268u, c.V0);
            c.RA = 0x800147A0;
MediEvil_game.func_8004E820(c, m);
            c.A3 = ram.ReadU32(c.SP + 72u);
            c.V0 = ram.ReadU32(c.A3 + 672u);
            c.A0 = 65536u;
            c.V1 = c.V0 + 0x5555u;
            c.V0 = c.A0;
            c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
            if (c.V0 == 0) {
            c.A0 = c.V1;
            }
            ram.WriteU32(c.A3 + 672u, c.A0);
        }
        c.RA = ram.ReadU32(c.SP + 68u);
        c.FP = ram.ReadU32(c.SP + 64u);
        c.S7 = ram.ReadU32(c.SP + 60u);
        c.S6 = ram.ReadU32(c.SP + 56u);
        c.S5 = ram.ReadU32(c.SP + 52u);
        c.S4 = ram.ReadU32(c.SP + 48u);
        c.S3 = ram.ReadU32(c.SP + 44u);
        c.S2 = ram.ReadU32(c.SP + 40u);
        c.S1 = ram.ReadU32(c.SP + 36u);
        c.S0 = ram.ReadU32(c.SP + 32u);
        c.SP = c.SP + 72u;
        return;
    }
    /// <summary>
    /// Takes an object in A0, keeps it in S0 across calls, and saves S0 and RA in a 24-byte frame.
    /// It sets bit 16 of word +4 in the structure at [S0+116] first, then calls func_80027888 with
    /// the word at +120 and func_8008D56C with the address S0+124, and finally sets the same bit in
    /// the structures at [S0+220] and [S0+256].
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800147FC(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.SP = c.SP - 24u;
        ram.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        ram.WriteU32(c.SP + 20u, c.RA);
        c.V1 = ram.ReadU32(c.S0 + 116u);
        c.V0 = ram.ReadU32(c.V1 + 4u);
        c.V0 = c.V0 | 16u;
        ram.WriteU32(c.V1 + 4u, c.V0);
        c.A0 = ram.ReadU32(c.S0 + 120u);
        c.RA = 0x80014830;
MediEvil_game.func_80027888(c, m);
        c.A0 = c.S0 + 124u;
        c.RA = 0x80014838;
MediEvil_game.func_8008D56C(c, m);
        c.V1 = ram.ReadU32(c.S0 + 220u);
        c.V0 = ram.ReadU32(c.V1 + 4u);
        c.V0 = c.V0 | 16u;
        ram.WriteU32(c.V1 + 4u, c.V0);
        c.V1 = ram.ReadU32(c.S0 + 256u);
        c.V0 = ram.ReadU32(c.V1 + 4u);
        c.V0 = c.V0 | 16u;
        ram.WriteU32(c.V1 + 4u, c.V0);
        // Restores RA and S0 and releases the 24-byte frame.
        c.RA = ram.ReadU32(c.SP + 20u);
        c.S0 = ram.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
        return;
    }
    /// <summary>
    /// Loads structure S2 from [[528482304+164]+144]. Only when S2's word 672 is nonzero, the byte
    /// at T0+92 is not 15, and S2's word 12 is nonzero does it measure the squared distance between
    /// S2's words 36/40/44 and words 36/40/44 of the object at [[2148466688-9412]+1328].
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014878_zl(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.V0 = 528482304u;
        c.T0 = ram.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 96u;
        ram.WriteU32(c.SP + 88u, c.RA);
        ram.WriteU32(c.SP + 84u, c.S3);
        ram.WriteU32(c.SP + 80u, c.S2);
        ram.WriteU32(c.SP + 76u, c.S1);
        ram.WriteU32(c.SP + 72u, c.S0);
        c.S2 = ram.ReadU32(c.T0 + 144u);
        c.V0 = ram.ReadU32(c.S2 + 672u);
        if (c.V0 == 0) {
            c.S3 = c.S2 + 12u;
        } else {
            c.S3 = c.S2 + 12u;
            // The byte is sign-extended before it is compared with 15.
            c.V1 = (uint)(sbyte)ram.ReadU8(c.T0 + 92u);
            c.V0 = 15u;
            if (c.V1 != c.V0) {
                c.V0 = ram.ReadU32(c.S2 + 12u);
                if (c.V0 == 0) {
                    c.S0 = 2148466688u;
                } else {
                    c.S0 = 2148466688u;
                    c.A0 = ram.ReadU32(c.S0 - 9412u);
                    c.V1 = ram.ReadU32(c.A0 + 1328u);
                    c.V0 = ram.ReadU32(c.S3 + 24u);
                    c.V1 = ram.ReadU32(c.V1 + 36u);
                    c.V0 = c.V0 - c.V1;
                    { long _p = (long)(int)c.V0 * (long)(int)c.V0; c.LO = (uint)_p; c.HI = (uint)(_p >> 32); }
                    // The per-axis differences are kept at SP+24, +28 and +32 as a three-word
                    // vector used later. Only the low 32 bits of each square in LO are summed, so
                    // differences larger than 46340 wrap.
                    ram.WriteU32(c.SP + 24u, c.V0);
                    c.V1 = ram.ReadU32(c.A0 + 1328u);
                    c.V0 = ram.ReadU32(c.S3 + 28u);
                    c.V1 = ram.ReadU32(c.V1 + 40u);
                    c.A2 = c.LO;
                    c.V0 = c.V0 - c.V1;
                    { long _p = (long)(int)c.V0 * (long)(int)c.V0; c.LO = (uint)_p; c.HI = (uint)(_p >> 32); }
                    ram.WriteU32(c.SP + 28u, c.V0);
                    c.V1 = ram.ReadU32(c.A0 + 1328u);
                    c.V1 = ram.ReadU32(c.V1 + 44u);
                    c.V0 = ram.ReadU32(c.S3 + 32u);
                    c.A1 = c.LO;
                    c.V0 = c.V0 - c.V1;
                    { long _p = (long)(int)c.V0 * (long)(int)c.V0; c.LO = (uint)_p; c.HI = (uint)(_p >> 32); }
                    // The threshold is 639999, so the block below runs only when the sum is at
                    // least 640000 (800 squared). For example differences 600, 500 and 0 give
                    // 610000, which skips it.
                    c.V1 = 589824u;
                    c.V1 = c.V1 | 0xC3FFu;
                    ram.WriteU32(c.SP + 32u, c.V0);
                    c.V0 = c.A2 + c.A1;
                    c.T2 = c.LO;
                    c.V0 = c.V0 + c.T2;
                    c.V1 = ((int)c.V1 < (int)c.V0) ? 1u : 0;
                    if (c.V1 == 0) {
                        c.A0 = 1u;
                    } else {
                        c.A0 = 1u;
                        // func_80049D68 gets A0=1, a result word at SP+64 in A1, A2=0, A3=T0+16,
                        // and a fifth argument T0+36 in the stack slot at SP+16. Bit 0 of the
                        // result gates the rest.
                        c.A1 = c.SP + 64u;
                        c.A2 = 0u;
                        c.A3 = c.T0 + 16u;
                        c.V0 = c.T0 + 36u;
                        ram.WriteU32(c.SP + 16u, c.V0);
                        c.RA = 0x80014970;
MediEvil_game.func_80049D68(c, m);
                        c.V0 = ram.ReadU32(c.SP + 64u);
                        c.V0 = c.V0 & 1u;
                        if (c.V0 == 0) {
                            c.V0 = 1u;
                        } else {
                            c.V0 = 1u;
                            // Builds a record at SP+40 for func_8003B578: halfword 1, then word
                            // S2+36, the object pointer, halfword 0, halfword 70, and at +60 the
                            // address of the difference vector.
                            c.A0 = c.SP + 40u;
                            c.S1 = c.SP + 24u;
                            c.V1 = ram.ReadU32(c.S0 - 9412u);
                            c.S0 = c.S2 + 36u;
                            // Clearing word 12 makes later calls exit at the word-12 test for as
                            // long as it stays zero.
                            ram.WriteU32(c.S2 + 12u, 0u);
                            ram.WriteU16(c.SP + 40u, (ushort)c.V0);
                            c.V1 = ram.ReadU32(c.V1 + 1328u);
                            c.V0 = 70u;
                            ram.WriteU16(c.SP + 52u, (ushort)0);
                            ram.WriteU32(c.SP + 60u, c.S1);
                            ram.WriteU32(c.SP + 44u, c.S0);
                            ram.WriteU16(c.SP + 54u, (ushort)c.V0);
                            ram.WriteU32(c.SP + 48u, c.V1);
                            c.RA = 0x800149BC;
MediEvil_game.func_8003B578(c, m);
                            // func_8003B088 receives S2+36, the difference vector, S2+48 and A3=1.
                            // func_800A7C4C then gets S2+48 and S2+16.
                            c.A0 = c.S0;
                            c.A1 = c.S1;
                            c.S0 = c.S2 + 48u;
                            c.A2 = c.S0;
                            c.A3 = 1u;
                            c.RA = 0x800149D4;
MediEvil_game.func_8003B088(c, m);
                            c.A0 = c.S0;
                            c.A1 = c.S2 + 16u;
                            c.RA = 0x800149E0;
MediEvil_game.func_800A7C4C(c, m);
                            // Writes 120 to word 76 of S3, which is the address S2+88.
                            c.V0 = 120u;
                            ram.WriteU32(c.S3 + 76u, c.V0);
                            // Word 672 drops by 8192 and is clamped at zero. For example 5000
                            // becomes 0 and 20000 becomes 11808.
                            c.V0 = ram.ReadU32(c.S2 + 672u);
                            c.V0 = c.V0 - 8192u;
                            if ((int)c.V0 < 0) {
                            c.V0 = 0u;
                            }
                            ram.WriteU32(c.S2 + 672u, c.V0);
                            // Ends the block by calling func_80048548 with 137 and 1.
                            c.A0 = 137u;
                            c.A1 = 1u;
                            c.RA = 0x80014A10;
MediEvil_game.func_80048548(c, m);
                        }
                    }
                }
            }
        }
        // Restores RA and S0–S3 from the 96-byte frame. Every early exit also lands here.
        c.RA = ram.ReadU32(c.SP + 88u);
        c.S3 = ram.ReadU32(c.SP + 84u);
        c.S2 = ram.ReadU32(c.SP + 80u);
        c.S1 = ram.ReadU32(c.SP + 76u);
        c.S0 = ram.ReadU32(c.SP + 72u);
        c.SP = c.SP + 96u;
        return;
    }
}
