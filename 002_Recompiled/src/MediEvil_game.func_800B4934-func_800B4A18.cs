/*
 * Walks a list of 4-byte entries whose first halfword picks an action through a table of 32-bit
 * values. It ends by optionally loading GTE control registers and calling one finishing routine,
 * then unwinds a 184-byte stack frame. func_800B4934 is the loop; func_800B4970, func_800B49C4 and
 * func_800B4A18 each run the body of one of the first three table cases, then rejoin the loop or
 * finish. The cursor lives in A2 and in the stack slot at SP+96, and A0, parked at SP+100 across
 * each call, decides whether another entry follows.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Main loop, which runs until A0 is zero at the bottom test or a table value makes it return
    /// early.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800B4934(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        do {
            Interrupts.Poll(c, m);
            c.V0 = ps.ReadU16(c.A2);
            // Shifting left then arithmetically right sign-extends the halfword, so 65535 becomes
            // -1, and the unsigned compare below rejects it like any value of 16 or more; 5
            // passes.
            c.V0 = (uint)(c.V0 << 16);
            c.V1 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)(c.V1 < 16u ? 1 : 0);
            // The cursor moves past the entry before the range check, so skipped entries still
            // advance it, and a called routine sees A2 already pointing at the next entry.
            c.A2 = (uint)(c.A2 + 4);
            // In a do-while, continue jumps straight to the A0 test without reloading A0 from the
            // stack.
            if (c.V0 == 0) { continue; }
            c.V0 = (uint)(2148270080u + 30800u);
            // Index times four plus the fixed base gives the table slot, so index 3 reads the word
            // 12 bytes past the base.
            c.V1 = (uint)(c.V1 << 2);
            c.V1 = (uint)(c.V1 + c.V0);
            c.V0 = ps.ReadU32(c.V1);
            // Ten values lead to a pair of draw routines, one skips the entry, five return a byte,
            // and any other value goes to the dispatcher.
            switch (c.V0)
            {
                case 2148223344u:
                    // A0 is parked at SP+100 because the call may change it; it is read back after
                    // the switch for the loop test.
                    ps.WriteU32(c.SP + 100u, c.A0);
                    // S1 being zero picks the first routine, whose arguments leave out the SP+24
                    // slot.
                    if (c.S1 == 0) { StoreDrawArgs(c, ps, false); c.RA = 2148223380u; func_800B0900(c, m); }
                    else { StoreDrawArgs(c, ps, true); c.RA = 2148223420u; func_800B76BC(c, m); }
                    break;
                case 2148223428u:
                    ps.WriteU32(c.SP + 100u, c.A0);
                    if (c.S1 == 0) { StoreDrawArgs(c, ps, false); c.RA = 2148223464u; func_800B0AC0(c, m); }
                    else { StoreDrawArgs(c, ps, true); c.RA = 2148223504u; func_800B7A04(c, m); }
                    break;
                case 2148223512u:
                    ps.WriteU32(c.SP + 100u, c.A0);
                    if (c.S1 == 0) { StoreDrawArgs(c, ps, false); c.RA = 2148223548u; func_800B0068(c, m); }
                    else { StoreDrawArgs(c, ps, true); c.RA = 2148223588u; func_800B59C8(c, m); }
                    break;
                case 2148223596u:
                    ps.WriteU32(c.SP + 100u, c.A0);
                    if (c.S1 == 0) { StoreDrawArgs(c, ps, false); c.RA = 2148223632u; func_800B0240(c, m); }
                    else { StoreDrawArgs(c, ps, true); c.RA = 2148223672u; func_800B5DA4(c, m); }
                    break;
                case 2148223680u:
                    ps.WriteU32(c.SP + 100u, c.A0);
                    if (c.S1 == 0) { StoreDrawArgs(c, ps, false); c.RA = 2148223716u; func_800B0CB8(c, m); }
                    else { StoreDrawArgs(c, ps, true); c.RA = 2148223756u; func_800B7DBC(c, m); }
                    break;
                case 2148223764u:
                    ps.WriteU32(c.SP + 100u, c.A0);
                    if (c.S1 == 0) { StoreDrawArgs(c, ps, false); c.RA = 2148223800u; func_800B0EA4(c, m); }
                    else { StoreDrawArgs(c, ps, true); c.RA = 2148223840u; func_800B8288(c, m); }
                    break;
                case 2148223848u:
                    ps.WriteU32(c.SP + 100u, c.A0);
                    if (c.S1 == 0) { StoreDrawArgs(c, ps, false); c.RA = 2148223884u; func_800B0458(c, m); }
                    else { StoreDrawArgs(c, ps, true); c.RA = 2148223924u; func_800B6238(c, m); }
                    break;
                case 2148223932u:
                    ps.WriteU32(c.SP + 100u, c.A0);
                    if (c.S1 == 0) { StoreDrawArgs(c, ps, false); c.RA = 2148223968u; func_800B065C(c, m); }
                    else { StoreDrawArgs(c, ps, true); c.RA = 2148224008u; func_800B6724(c, m); }
                    break;
                case 2148224016u:
                    ps.WriteU32(c.SP + 100u, c.A0);
                    if (c.S1 == 0) { StoreDrawArgs(c, ps, false); c.RA = 2148224052u; func_800B6E70(c, m); }
                    else { StoreDrawArgs(c, ps, true); c.RA = 2148224092u; func_800B89A8(c, m); }
                    break;
                case 2148224100u:
                    ps.WriteU32(c.SP + 100u, c.A0);
                    if (c.S1 == 0) { StoreDrawArgs(c, ps, false); c.RA = 2148224136u; func_800B7224(c, m); }
                    else { StoreDrawArgs(c, ps, true); c.RA = 2148224176u; func_800B906C(c, m); }
                    break;
                case 2148224184u:
                    // This value skips the entry and leaves A0 unchanged.
                    continue;
                case 2148226632u:
                    // V1 still holds the table slot address, so the byte read is relative to it.
                    // These returns pop a 32-byte frame and never reach FinishPrimitiveList.
                    ReadByteAndReturn(c, ps, 0u);
                    return;
                case 2148226644u:
                    ReadByteAndReturn(c, ps, 1u);
                    return;
                case 2148226656u:
                    ReadByteAndReturn(c, ps, 2u);
                    return;
                case 2148226668u:
                    ReadByteAndReturn(c, ps, 3u);
                    return;
                case 2148226680u:
                    ReadByteAndReturn(c, ps, 4u);
                    return;
                default:
                    // The table value itself is passed as the call target, and the loop ends with
                    // no finishing step.
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
            // The reload from SP+96 replaces the A2+4 advance, so whatever sits in that slot
            // decides the next entry read.
            c.A2 = ps.ReadU32(c.SP + 96u);
            c.A0 = ps.ReadU32(c.SP + 100u);
        } while (c.A0 != 0);

        // Reached only when A0 is zero at the loop test.
        FinishPrimitiveList(c, m, ps);
    }

    /// <summary>
    /// Same steps as the first draw case of the loop, usable as a separate entry point.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800B4970(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        ps.WriteU32(c.SP + 100u, c.A0);
        if (c.S1 == 0) { StoreDrawArgs(c, ps, false); c.RA = 2148223380u; func_800B0900(c, m); }
        else { StoreDrawArgs(c, ps, true); c.RA = 2148223420u; func_800B76BC(c, m); }
        c.A2 = ps.ReadU32(c.SP + 96u);
        c.A0 = ps.ReadU32(c.SP + 100u);
        // Re-enters the loop from the top, so the next entry is read from the reloaded A2.
        if (c.A0 != 0) { func_800B4934(c, m); return; }
        FinishPrimitiveList(c, m, ps);
    }

    /// <summary>
    /// Same pattern for the second draw case.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800B49C4(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        ps.WriteU32(c.SP + 100u, c.A0);
        if (c.S1 == 0) { StoreDrawArgs(c, ps, false); c.RA = 2148223464u; func_800B0AC0(c, m); }
        else { StoreDrawArgs(c, ps, true); c.RA = 2148223504u; func_800B7A04(c, m); }
        c.A2 = ps.ReadU32(c.SP + 96u);
        c.A0 = ps.ReadU32(c.SP + 100u);
        if (c.A0 != 0) { func_800B4934(c, m); return; }
        FinishPrimitiveList(c, m, ps);
    }

    /// <summary>
    /// Same pattern for the third draw case.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800B4A18(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        ps.WriteU32(c.SP + 100u, c.A0);
        if (c.S1 == 0) { StoreDrawArgs(c, ps, false); c.RA = 2148223548u; func_800B0068(c, m); }
        else { StoreDrawArgs(c, ps, true); c.RA = 2148223588u; func_800B59C8(c, m); }
        c.A2 = ps.ReadU32(c.SP + 96u);
        c.A0 = ps.ReadU32(c.SP + 100u);
        if (c.A0 != 0) { func_800B4934(c, m); return; }
        FinishPrimitiveList(c, m, ps);
    }

    /// <summary>
    /// Sets the registers and stack slots every draw routine here receives: A0 from S3, A1 from S2,
    /// and the values from S0 and S4 at SP+16 and SP+20. A2 keeps the already advanced cursor.
    /// </summary>
    private static void StoreDrawArgs(CpuContext c, PSMemory ps, bool storeS1)
    {
        c.A0 = c.S3;
        c.A3 = 528482304u;
        // A3 is the word 16 bytes past the fixed address, read fresh for each call.
        c.A3 = ps.ReadU32(c.A3 + 16u);
        c.A1 = c.S2;
        ps.WriteU32(c.SP + 16u, c.S0);
        ps.WriteU32(c.SP + 20u, c.S4);
        // Only the S1-nonzero routines get this third stack value.
        if (storeS1) { ps.WriteU32(c.SP + 24u, c.S1); }
    }

    /// <summary>
    /// Returns one byte in V0 and restores RA, S1 and S0 from a 32-byte frame before popping it.
    /// </summary>
    private static void ReadByteAndReturn(CpuContext c, PSMemory ps, uint offset)
    {
        c.V0 = ps.ReadU8((uint)(c.V1 + offset));
        c.RA = ps.ReadU32(c.SP + 24u);
        c.S1 = ps.ReadU32(c.SP + 20u);
        c.S0 = ps.ReadU32(c.SP + 16u);
        c.SP = (uint)(c.SP + 32u);
    }

    /// <summary>
    /// Bit 0 of S6 gates the matrix load, bit 1 the colour load, and bit 8192 of the word at FP
    /// gates the call; the frame restore runs in every case.
    /// </summary>
    private static void FinishPrimitiveList(CpuContext c, IMemory m, PSMemory ps)
    {
        c.V0 = (uint)(c.S6 & 1);
        bool loadMatrix = c.V0 != 0;
        c.V0 = (uint)(c.S7 + 332u);
        // Five words starting at S7+332 go to GTE control registers 16 to 20, two at a time then
        // three.
        if (loadMatrix) {
            c.T4 = ps.ReadU32(c.V0);
            c.T5 = ps.ReadU32((uint)(c.V0 + 4u));
            Gte.WriteControl(16, c.T4);
            Gte.WriteControl(17, c.T5);
            c.T4 = ps.ReadU32((uint)(c.V0 + 8u));
            c.T5 = ps.ReadU32((uint)(c.V0 + 12u));
            c.T6 = ps.ReadU32((uint)(c.V0 + 16u));
            Gte.WriteControl(18, c.T4);
            Gte.WriteControl(19, c.T5);
            Gte.WriteControl(20, c.T6);
        }
        c.V0 = (uint)(c.S6 & 2);
        if (c.V0 != 0) {
            c.T2 = ps.ReadU8(c.S7 + 364u);
            c.T3 = ps.ReadU8(c.S7 + 365u);
            c.T1 = ps.ReadU8(c.S7 + 366u);
            // Each byte is scaled by 16, so a byte of 128 is written as 2048.
            c.T4 = (uint)(c.T2 << 4);
            c.T5 = (uint)(c.T3 << 4);
            c.T6 = (uint)(c.T1 << 4);
            Gte.WriteControl(13, c.T4);
            Gte.WriteControl(14, c.T5);
            Gte.WriteControl(15, c.T6);
        }
        c.V0 = ps.ReadU32(c.FP);
        c.V0 = (uint)(c.V0 & 8192u);
        // A2 is set from S5 even when the call below is skipped.
        c.A2 = c.S5;
        if (c.V0 != 0) {
            c.A3 = 16711680u;
            c.T2 = ps.ReadU32(c.SP + 136u);
            c.A1 = ps.ReadU8(c.SP + 132u);
            c.A0 = ps.ReadU32(c.T2 + 4u);
            // OR-ing 65535 into 16711680 gives A3 = 16777215, the low 24 bits set.
            c.A3 = (uint)(c.A3 | 65535u);
            c.RA = 2148224340u;
            func_800AF414(c, m);
        }
        // Restores RA, FP and S7 down to S0 from SP+144..180, then pops the whole 184-byte frame.
        c.RA = ps.ReadU32(c.SP + 180u);
        c.FP = ps.ReadU32(c.SP + 176u);
        c.S7 = ps.ReadU32(c.SP + 172u);
        c.S6 = ps.ReadU32(c.SP + 168u);
        c.S5 = ps.ReadU32(c.SP + 164u);
        c.S4 = ps.ReadU32(c.SP + 160u);
        c.S3 = ps.ReadU32(c.SP + 156u);
        c.S2 = ps.ReadU32(c.SP + 152u);
        c.S1 = ps.ReadU32(c.SP + 148u);
        c.S0 = ps.ReadU32(c.SP + 144u);
        c.SP = (uint)(c.SP + 184u);
    }
}
