/*
 * Collects items lying between two positions into an output buffer. func_80068ED0 fills a 16-byte
 * record for one position: +0 selects a 20-byte entry, +4 indexes a table of 12-byte entries, +8
 * is where that index sits in the 20-byte entry's list, and +0xC is written by a helper.
 * func_80068818 builds two records and then sets a step count, step bytes at 0x800F0804 and
 * direction words at 0x800F08FC. It sets them itself when both +0 values match and through
 * func_800694FC otherwise; func_800689D8 then walks the steps and copies items until its output
 * limit is met. func_800687D4 is separate: it calls func_800A42B4 when a byte reached through
 * fixed addresses is zero.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Address: 0x800687D4
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800687D4(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        // Follows a pointer chain from the fixed address 0x1F800000: first the word at +0xA4, then
        // the word at +0x8 of that object, then the byte at +0x5B.
        c.V0 = 0x1F800000;
        c.V0 = mem.ReadU32(c.V0 + 0xA4);
        // The 0x18-byte frame exists only to keep RA across the possible call; RA is read back
        // before returning.
        c.SP -= 0x18;
        mem.WriteU32(c.SP + 0x10, c.RA);
        c.V0 = mem.ReadU32(c.V0 + 0x8);
        c.V0 = mem.ReadU8(c.V0 + 0x5B);

        // Only a zero byte leads to the call; any other value returns with that byte still in V0.
        if (c.V0 == 0)
        {
            // The callee receives the word at +0x8 of the object A0 points to, not A0 itself.
            c.A0 = mem.ReadU32(c.A0 + 0x8);
            c.RA = 0x80068808;
            func_800A42B4(c, m);
        }
        c.RA = mem.ReadU32(c.SP + 0x10);
        c.SP += 0x18;
        return;
    }

    /// <summary>
    /// Address: 0x80068818
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80068818(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        // The 0x58-byte frame holds S0–S4 and RA at +0x40..+0x54, two 16-byte records at +0x18 and
        // +0x28, the step count at +0x38, and the outgoing fifth and sixth arguments at +0x10 and
        // +0x14.
        c.SP -= 0x58;
        c.V0 = c.A0;
        mem.WriteU32(c.SP + 0x40, c.S0);
        c.S0 = c.A1;
        c.A0 = 0;
        c.A1 = c.V0;
        mem.WriteU32(c.SP + 0x50, c.S4);
        // Under the MIPS o32 convention, the fifth argument sits at the caller's SP+0x10, which is
        // SP+0x68 after this frame. It is the output buffer, and its +2, +4 and +6 halfwords are
        // cleared next, so func_800689D8 starts appending at slot 0.
        c.S4 = mem.ReadU32(c.SP + 0x68);
        c.A3 = c.SP + 0x18;
        mem.WriteU32(c.SP + 0x54, c.RA);
        mem.WriteU32(c.SP + 0x4C, c.S3);
        mem.WriteU32(c.SP + 0x48, c.S2);
        mem.WriteU32(c.SP + 0x44, c.S1);
        // The step count starts at zero before its address is handed to func_800694FC on the L3
        // path.
        mem.WriteU32(c.SP + 0x38, 0);
        mem.WriteU16(c.S4 + 0x2, 0);
        mem.WriteU16(c.S4 + 0x4, 0);
        mem.WriteU16(c.S4 + 0x6, 0);
        // The first record, at SP+0x18, is built from the incoming A0 and whatever A2 the caller
        // passed; func_80068ED0 receives A0 = 0.
        c.RA = 0x80068860;
        func_80068ED0(c, m);
        // The second record, at SP+0x28, is built from the incoming A1. A2 is copied from the
        // just-zeroed A0, so this call always takes func_80068ED0's func_800691E8 branch.
        c.A0 = 0;
        c.A1 = c.S0;
        c.A2 = c.A0;
        c.A3 = c.SP + 0x28;
        c.RA = 0x80068874;
        func_80068ED0(c, m);
        // Records whose +0 words differ go to L3, where func_800694FC is asked to fill the step
        // list.
        c.V1 = mem.ReadU32(c.SP + 0x18);
        c.V0 = mem.ReadU32(c.SP + 0x28);

        if (c.V1 != c.V0)
        {
            c.A0 = c.SP + 0x18;
            goto L3;
        }
        c.A0 = c.SP + 0x18;
        c.V1 = mem.ReadU32(c.SP + 0x1C);
        c.V0 = mem.ReadU32(c.SP + 0x2C);
        // With the same +0, if +4 and +0xC also match, the two positions coincide. The function
        // then returns 0 with the output count still zero.
        if (c.V1 == c.V0)
        {
            c.V1 = mem.ReadU32(c.SP + 0x24);
            c.V0 = mem.ReadU32(c.SP + 0x34);
            if (c.V1 == c.V0)
            {
                c.V0 = 0;
                goto L4;
            }
            c.V0 = 0;
        }
        // This re-check of +0 always passes here, because unequal +0 words have already branched
        // to L3; control reaches the single-step setup.
        c.V1 = mem.ReadU32(c.SP + 0x18);
        c.V0 = mem.ReadU32(c.SP + 0x28);
        if (c.V1 != c.V0)
        {
            c.A0 = c.SP + 0x18;
            goto L3;
        }
        c.A0 = c.SP + 0x18;
        // This is the single-step case: the count 1 is stored at SP+0x38, and the step byte at
        // 0x800F0804 is the first byte of rec1's +0 word.
        c.A2 = 1;
        c.V0 = mem.ReadU8(c.SP + 0x18);
        c.A1 = mem.ReadU32(c.SP + 0x20);
        c.A0 = mem.ReadU32(c.SP + 0x30);
        c.V1 = 0x800F0000;
        mem.WriteU32(c.SP + 0x38, c.A2);
        mem.WriteU8(c.V1 + 0x804, (byte)c.V0);
        // The direction word at 0x800F08FC is 1 when rec1's (+8, +0xC) pair is smaller than
        // rec2's, compared unsigned with +8 first, and 0 otherwise. Example: +8 values 2 and 5
        // give 1; +8 both 3 with +0xC 4 and 1 give 0.
        c.V0 = (c.A1 < c.A0) ? 1u : 0u;
        if (c.V0 != 0)
        {
            c.V0 = 0x800F0000;
        }
        else
        {
            c.V0 = 0x800F0000;
            if (c.A1 != c.A0) goto L0;
            c.V0 = mem.ReadU32(c.SP + 0x24);
            c.V1 = mem.ReadU32(c.SP + 0x34);
            c.V0 = (c.V0 < c.V1) ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.V0 = 0x800F0000;
                goto L0;
            }
            c.V0 = 0x800F0000;
        }
        mem.WriteU32(c.V0 + 0x8FC, c.A2);
        goto L1;
    // This is reached when rec1's pair is not smaller; a zero word makes func_800689D8 walk the
    // step backwards.
    L0:
        mem.WriteU32(c.V0 + 0x8FC, 0);
    L1:
        c.A0 = c.SP + 0x18;
        c.A1 = c.SP + 0x28;
        c.V0 = 0x800F0000;
        c.V0 = c.V0 + 0x8FC;
        c.A3 = 0x800F0000;
        // The fifth and sixth arguments are the direction-word array and the output buffer held in
        // S4.
        mem.WriteU32(c.SP + 0x10, c.V0);
        mem.WriteU32(c.SP + 0x14, c.S4);
        c.A2 = mem.ReadU32(c.SP + 0x38);
        c.A3 = c.A3 + 0x804;
        c.RA = 0x80068940;
        func_800689D8(c, m);
        // func_800689D8 sets V0 to 1 on every return path, so this path returns 1 after the copy.
        c.V1 = 1;
        if (c.V0 == c.V1)
        {
            c.V0 = 1;
            goto L4;
        }
        c.V0 = 1;
    L2:
        Interrupts.Poll(c, m);
        c.V0 = 0;
        goto L4;
    L3:
        c.S1 = c.SP + 0x28;
        c.A1 = c.S1;
        c.A2 = 0;
        c.A3 = c.SP + 0x38;
        c.V0 = 0x800F0000;
        c.S3 = c.V0 + 0x804;
        c.V0 = 0x800F0000;
        c.S2 = c.V0 + 0x8FC;
        mem.WriteU32(c.SP + 0x10, c.S3);
        mem.WriteU32(c.SP + 0x14, c.S2);
        c.RA = 0x80068980;
        // func_800694FC receives rec1, rec2, A2 = 0, the count's address as A3, and the step-byte
        // and direction arrays as stack arguments. Its result must be 1 to go on.
        func_800694FC(c, m);
        c.S0 = c.V0;
        c.V0 = 1;
        if (c.S0 != c.V0)
        {
            c.A0 = c.SP + 0x18;
            goto L2;
        }
        c.A0 = c.SP + 0x18;
        c.A1 = c.S1;
        // The count that func_800694FC left at SP+0x38 tells func_800689D8 how many steps to walk.
        c.A2 = mem.ReadU32(c.SP + 0x38);
        c.A3 = c.S3;
        mem.WriteU32(c.SP + 0x10, c.S2);
        mem.WriteU32(c.SP + 0x14, c.S4);
        c.RA = 0x800689A8;
        func_800689D8(c, m);
        c.V1 = c.V0;
        // Returns 1 only when func_800689D8's result equals func_800694FC's result, which was 1;
        // otherwise returns 0.
        if (c.V1 != c.S0)
        {
            c.V0 = 0;
        }
        else
        {
            c.V0 = 0;
            c.V0 = 1;
        }
    // This is the common exit: it restores S0–S4 and RA, with V0 holding 0 or 1.
    L4:
        c.RA = mem.ReadU32(c.SP + 0x54);
        c.S4 = mem.ReadU32(c.SP + 0x50);
        c.S3 = mem.ReadU32(c.SP + 0x4C);
        c.S2 = mem.ReadU32(c.SP + 0x48);
        c.S1 = mem.ReadU32(c.SP + 0x44);
        c.S0 = mem.ReadU32(c.SP + 0x40);
        c.SP += 0x58;
        return;
    }

    /// <summary>
    /// Address: 0x800689D8
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800689D8(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        // Register roles: T8 and T9 are the start and end records, A2 is the step count, and S3 is
        // the step-byte array. S1 is the fifth argument (SP+0x20 after this 0x10 frame) and holds
        // the direction words; T6 is the sixth argument (SP+0x24) and is the output buffer. T3 is
        // the step index.
        c.SP -= 0x10;
        c.T8 = c.A0;
        c.T9 = c.A1;
        mem.WriteU32(c.SP + 0xC, c.S3);
        c.S3 = c.A3;
        c.T6 = mem.ReadU32(c.SP + 0x24);
        c.T3 = 0;
        mem.WriteU32(c.SP + 0x8, c.S2);
        mem.WriteU32(c.SP + 0x4, c.S1);
        // With a zero count, no step runs and the function returns 1 with nothing copied.
        if (c.A2 == 0)
        {
            mem.WriteU32(c.SP + 0x0, c.S0);
        }
        else
        {
            mem.WriteU32(c.SP + 0x0, c.S0);
            c.V0 = 0x800F0000;
            // S2 is the base 0x800EEE64. Its +0x18 word leads to both the 20-byte table (via
            // +0x58) and the 12-byte table (via +0x60), each table found at +0xC of that object.
            c.S2 = c.V0 - 0x119C;
            c.A3 = 1;
            // T7 is the last step's index, and A3 holds the constant 1 that marks a forward step.
            c.T7 = c.A2 - 1;
            c.S1 = mem.ReadU32(c.SP + 0x20);
            c.V0 = c.S3 + c.T3;
            while (true)
            {
                Interrupts.Poll(c, m);
                // Each step's byte picks a 20-byte entry at byte*5*4; for example, byte 3 gives
                // offset 60. The entry's byte +2 is its list length. The word at +0xC points to an
                // object whose first word points to a byte list of 12-byte-table indices.
                c.V1 = mem.ReadU8(c.V0);
                c.A0 = mem.ReadU32(c.S2 + 0x18);
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.V1;
                c.V1 = mem.ReadU32(c.A0 + 0x58);
                c.V0 = c.V0 << 2;
                c.V1 = mem.ReadU32(c.V1 + 0xC);
                c.A0 = mem.ReadU32(c.S1);
                // A direction word of 1 walks the entry's list forwards; any other value takes the
                // backward walk further down.
                if (c.A0 != c.A3)
                {
                    c.S0 = c.V1 + c.V0;
                }
                else
                {
                    c.S0 = c.V1 + c.V0;
                    // Only the first step starts at rec1's +8 position; later steps start at 0.
                    if (c.T3 != 0)
                    {
                        c.T5 = 0;
                    }
                    else
                    {
                        c.T5 = 0;
                        c.T5 = mem.ReadU32(c.T8 + 0x8);
                    }
                    // Only the last step stops at rec2's +8 position; earlier steps run to the
                    // entry's length minus 1. An end below the start, compared signed, skips the
                    // step.
                    if (c.T3 != c.T7)
                    {
                        c.T1 = c.T5;
                    }
                    else
                    {
                        c.T1 = c.T5;
                        c.T2 = mem.ReadU32(c.T9 + 0x8);
                        c.V0 = ((int)c.T2 < (int)c.T1) ? 1u : 0u;
                        goto L0;
                    }
                    c.V0 = mem.ReadU8(c.S0 + 0x2);
                    c.T2 = c.V0 - 1;
                    c.V0 = ((int)c.T2 < (int)c.T1) ? 1u : 0u;
                L0:
                    if (c.V0 != 0) goto L6;
                    do
                    {
                        Interrupts.Poll(c, m);
                        // Each list position names a 12-byte entry at index*3*4; for example,
                        // index 5 gives offset 60. The entry's first byte counts its items, and
                        // its +8 word points to the 8-byte item slots.
                        c.V0 = mem.ReadU32(c.S0 + 0xC);
                        c.V0 = mem.ReadU32(c.V0 + 0x0);
                        c.A0 = mem.ReadU32(c.S2 + 0x18);
                        c.V0 = c.V0 + c.T1;
                        c.V1 = mem.ReadU8(c.V0);
                        c.A0 = mem.ReadU32(c.A0 + 0x60);
                        c.V0 = c.V1 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.V1 = mem.ReadU32(c.A0 + 0xC);
                        c.V0 = c.V0 << 2;
                        c.T4 = c.V1 + c.V0;
                        c.V0 = mem.ReadU8(c.T4);
                        if (c.V0 == 0)
                        {
                            c.T0 = 0;
                        }
                        else
                        {
                            c.T0 = 0;
                            do
                            {
                                Interrupts.Poll(c, m);
                                // Steps strictly between the first and the last copy every item.
                                if (c.T3 != 0)
                                {
                                    if (c.T3 != c.T7)
                                    {
                                        c.A1 = c.T0 << 3;
                                        goto L1;
                                    }
                                    c.A1 = c.T0 << 3;
                                }
                                // With several steps, the only places with bounds are the first
                                // step's start position and the last step's end position; every
                                // other position copies all items.
                                if (c.A2 != c.A3)
                                {
                                    if (c.T3 == 0)
                                    {
                                        if (c.T1 != c.T5)
                                        {
                                            c.A1 = c.T0 << 3;
                                            goto L1;
                                        }
                                        c.A1 = c.T0 << 3;
                                    }
                                    if (c.T3 == c.T7)
                                    {
                                        if (c.T1 != c.T2)
                                        {
                                            c.A1 = c.T0 << 3;
                                            goto L1;
                                        }
                                        c.A1 = c.T0 << 3;
                                    }
                                    // At rec1's own position in the first step, items whose index
                                    // is below rec1's +0xC are skipped.
                                    if (c.T3 == 0 && c.T1 == c.T5)
                                    {
                                        c.V0 = mem.ReadU32(c.T8 + 0xC);
                                        c.V0 = (c.T0 < c.V0) ? 1u : 0u;
                                        if (c.V0 == 0)
                                        {
                                            c.A1 = c.T0 << 3;
                                            goto L1;
                                        }
                                        c.A1 = c.T0 << 3;
                                    }
                                    // At rec2's own position in the last step, items whose index
                                    // is above rec2's +0xC are skipped.
                                    if (c.T3 == c.T7 && c.T1 == c.T2)
                                    {
                                        c.V0 = mem.ReadU32(c.T9 + 0xC);
                                        c.V0 = (c.V0 < c.T0) ? 1u : 0u;
                                        if (c.V0 == 0)
                                        {
                                            c.A1 = c.T0 << 3;
                                            goto L1;
                                        }
                                        c.A1 = c.T0 << 3;
                                    }
                                    if (c.A2 != c.A3) goto L2;
                                }
                                // A single step whose start and end positions coincide copies only
                                // items from rec1's +0xC up to rec2's +0xC. Example: bounds 2 and
                                // 4 copy items 2, 3 and 4.
                                if (c.T5 == c.T2)
                                {
                                    c.V0 = mem.ReadU32(c.T8 + 0xC);
                                    c.V0 = (c.T0 < c.V0) ? 1u : 0u;
                                    if (c.V0 == 0)
                                    {
                                        c.V0 = mem.ReadU32(c.T9 + 0xC);
                                        c.V0 = (c.V0 < c.T0) ? 1u : 0u;
                                        if (c.V0 == 0)
                                        {
                                            c.A1 = c.T0 << 3;
                                            goto L1;
                                        }
                                        c.A1 = c.T0 << 3;
                                    }
                                }
                                if (c.A2 != c.A3 || c.T5 == c.T2) goto L2;
                                // In a single step spanning several positions, inner positions
                                // copy every item, the start position applies the lower bound and
                                // the end position applies the upper bound.
                                if (c.T1 != c.T5)
                                {
                                    if (c.T1 != c.T2)
                                    {
                                        c.A1 = c.T0 << 3;
                                        goto L1;
                                    }
                                    c.A1 = c.T0 << 3;
                                }
                                else
                                {
                                    c.V0 = mem.ReadU32(c.T8 + 0xC);
                                    c.V0 = (c.T0 < c.V0) ? 1u : 0u;
                                    if (c.V0 == 0)
                                    {
                                        c.A1 = c.T0 << 3;
                                        goto L1;
                                    }
                                    c.A1 = c.T0 << 3;
                                }
                                if (c.T1 != c.T2) goto L2;
                                c.V0 = mem.ReadU32(c.T9 + 0xC);
                                c.V0 = (c.V0 < c.T0) ? 1u : 0u;
                                if (c.V0 != 0)
                                {
                                    c.A1 = c.T0 << 3;
                                    goto L2;
                                }
                                c.A1 = c.T0 << 3;
                            // Copy: three halfwords of item T0 (at offset T0*8 in the entry's
                            // slots) go into the output slot whose index is the output's +2
                            // halfword, at offset index*8 under the output's +8 pointer.
                            L1:
                                c.V1 = mem.ReadU16(c.T6 + 0x2);
                                c.V0 = mem.ReadU32(c.T4 + 0x8);
                                c.A0 = mem.ReadU32(c.T6 + 0x8);
                                c.V1 = c.V1 << 3;
                                c.V0 = c.A1 + c.V0;
                                c.V0 = mem.ReadU16(c.V0);
                                c.V1 = c.V1 + c.A0;
                                mem.WriteU16(c.V1, (ushort)c.V0);
                                c.V1 = mem.ReadU16(c.T6 + 0x2);
                                c.V0 = mem.ReadU32(c.T4 + 0x8);
                                c.A0 = mem.ReadU32(c.T6 + 0x8);
                                c.V1 = c.V1 << 3;
                                c.V0 = c.A1 + c.V0;
                                c.V0 = mem.ReadU16(c.V0 + 0x2);
                                c.V1 = c.V1 + c.A0;
                                mem.WriteU16(c.V1 + 0x2, (ushort)c.V0);
                                c.V0 = mem.ReadU16(c.T6 + 0x2);
                                c.V1 = mem.ReadU32(c.T4 + 0x8);
                                c.V0 = c.V0 << 3;
                                c.A1 = c.A1 + c.V1;
                                c.V1 = mem.ReadU32(c.T6 + 0x8);
                                c.A0 = mem.ReadU16(c.A1 + 0x4);
                                c.V0 = c.V0 + c.V1;
                                mem.WriteU16(c.V0 + 0x4, (ushort)c.A0);
                                c.V0 = mem.ReadU16(c.T6 + 0x2);
                                c.V1 = mem.ReadU16(c.T6 + 0x0);
                                // The output count at +2 grows by one, and the walk ends at once
                                // when it equals the limit halfword at +0. A zero limit is met
                                // only after the 16-bit count wraps.
                                c.V0 = c.V0 + 1;
                                mem.WriteU16(c.T6 + 0x2, (ushort)c.V0);
                                c.V0 = c.V0 & 0xFFFF;
                                if (c.V0 == c.V1)
                                {
                                    c.V0 = 1;
                                    goto L8;
                                }
                                c.V0 = 1;
                            L2:
                                c.V0 = mem.ReadU8(c.T4);
                                // Items run from 0 up to the count byte minus 1, compared signed.
                                c.T0 = c.T0 + 1;
                                c.V0 = ((int)c.T0 < (int)c.V0) ? 1u : 0u;
                            } while (c.V0 != 0);
                        }
                        // Positions advance until they pass the end value T2.
                        c.T1 = c.T1 + 1;
                        c.V0 = ((int)c.T2 < (int)c.T1) ? 1u : 0u;
                    } while (c.V0 == 0);
                    // Moves to the next direction word; the backward walk does the same at L6.
                    c.S1 = c.S1 + 4;
                    goto L7;
                }
                // Backward walk: the first step starts at rec1's +8 position, and later steps
                // start at the entry's last position, length minus 1.
                if (c.T3 != 0)
                {
                    c.T2 = 0;
                }
                else
                {
                    c.T2 = 0;
                    c.T5 = mem.ReadU32(c.T8 + 0x8);
                    goto L3;
                }
                c.V0 = mem.ReadU8(c.S0 + 0x2);
                c.T5 = c.V0 - 1;
            // The last step stops at rec2's +8 position and earlier steps stop at 0; a start below
            // the end skips the step.
            L3:
                if (c.T3 != c.T7)
                {
                    c.T1 = c.T5;
                }
                else
                {
                    c.T1 = c.T5;
                    c.T2 = mem.ReadU32(c.T9 + 0x8);
                }
                c.V0 = ((int)c.T1 < (int)c.T2) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    do
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = mem.ReadU32(c.S0 + 0xC);
                        c.V0 = mem.ReadU32(c.V0 + 0x0);
                        c.A0 = mem.ReadU32(c.S2 + 0x18);
                        c.V0 = c.V0 + c.T1;
                        c.V1 = mem.ReadU8(c.V0);
                        c.A0 = mem.ReadU32(c.A0 + 0x60);
                        c.V0 = c.V1 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.V1 = mem.ReadU32(c.A0 + 0xC);
                        c.V0 = c.V0 << 2;
                        c.T4 = c.V1 + c.V0;
                        c.V0 = mem.ReadU8(c.T4);
                        // Items run from the count minus 1 down to 0, so a zero count gives -1 and
                        // skips the loop.
                        c.T0 = c.V0 - 1;
                        if ((int)c.T0 >= 0)
                        {
                            do
                            {
                                Interrupts.Poll(c, m);
                                // The bounds mirror the forward walk: at rec1's position, items
                                // above rec1's +0xC are skipped, and at rec2's position, items
                                // below rec2's +0xC are skipped.
                                if (c.T3 != 0)
                                {
                                    if (c.T3 != c.T7)
                                    {
                                        c.A1 = c.T0 << 3;
                                        goto L4;
                                    }
                                    c.A1 = c.T0 << 3;
                                }
                                if (c.A2 != c.A3)
                                {
                                    if (c.T3 == 0)
                                    {
                                        if (c.T1 != c.T5)
                                        {
                                            c.A1 = c.T0 << 3;
                                            goto L4;
                                        }
                                        c.A1 = c.T0 << 3;
                                    }
                                    if (c.T3 == c.T7)
                                    {
                                        if (c.T1 != c.T2)
                                        {
                                            c.A1 = c.T0 << 3;
                                            goto L4;
                                        }
                                        c.A1 = c.T0 << 3;
                                    }
                                    if (c.T3 == 0 && c.T1 == c.T5)
                                    {
                                        c.V0 = mem.ReadU32(c.T8 + 0xC);
                                        c.V0 = (c.V0 < c.T0) ? 1u : 0u;
                                        if (c.V0 == 0)
                                        {
                                            c.A1 = c.T0 << 3;
                                            goto L4;
                                        }
                                        c.A1 = c.T0 << 3;
                                    }
                                    if (c.T3 == c.T7 && c.T1 == c.T2)
                                    {
                                        c.V0 = mem.ReadU32(c.T9 + 0xC);
                                        c.V0 = (c.T0 < c.V0) ? 1u : 0u;
                                        if (c.V0 == 0)
                                        {
                                            c.A1 = c.T0 << 3;
                                            goto L4;
                                        }
                                        c.A1 = c.T0 << 3;
                                    }
                                    if (c.A2 != c.A3) goto L5;
                                }
                                // A single step whose start and end coincide copies items from
                                // rec1's +0xC down to rec2's +0xC. Example: bounds 4 and 2 copy
                                // items 4, 3 and 2.
                                if (c.T5 == c.T2)
                                {
                                    c.V0 = mem.ReadU32(c.T8 + 0xC);
                                    c.V0 = (c.V0 < c.T0) ? 1u : 0u;
                                    if (c.V0 == 0)
                                    {
                                        c.V0 = mem.ReadU32(c.T9 + 0xC);
                                        c.V0 = (c.T0 < c.V0) ? 1u : 0u;
                                        if (c.V0 == 0)
                                        {
                                            c.A1 = c.T0 << 3;
                                            goto L4;
                                        }
                                        c.A1 = c.T0 << 3;
                                    }
                                }
                                if (c.A2 != c.A3 || c.T5 == c.T2) goto L5;
                                if (c.T1 != c.T5)
                                {
                                    if (c.T1 != c.T2)
                                    {
                                        c.A1 = c.T0 << 3;
                                        goto L4;
                                    }
                                    c.A1 = c.T0 << 3;
                                }
                                else
                                {
                                    c.V0 = mem.ReadU32(c.T8 + 0xC);
                                    c.V0 = (c.V0 < c.T0) ? 1u : 0u;
                                    if (c.V0 == 0)
                                    {
                                        c.A1 = c.T0 << 3;
                                        goto L4;
                                    }
                                    c.A1 = c.T0 << 3;
                                }
                                if (c.T1 != c.T2) goto L5;
                                c.V0 = mem.ReadU32(c.T9 + 0xC);
                                c.V0 = (c.T0 < c.V0) ? 1u : 0u;
                                if (c.V0 != 0)
                                {
                                    c.A1 = c.T0 << 3;
                                    goto L5;
                                }
                                c.A1 = c.T0 << 3;
                            // Same copy and limit check as in the forward walk.
                            L4:
                                c.V1 = mem.ReadU16(c.T6 + 0x2);
                                c.V0 = mem.ReadU32(c.T4 + 0x8);
                                c.A0 = mem.ReadU32(c.T6 + 0x8);
                                c.V1 = c.V1 << 3;
                                c.V0 = c.A1 + c.V0;
                                c.V0 = mem.ReadU16(c.V0);
                                c.V1 = c.V1 + c.A0;
                                mem.WriteU16(c.V1, (ushort)c.V0);
                                c.V1 = mem.ReadU16(c.T6 + 0x2);
                                c.V0 = mem.ReadU32(c.T4 + 0x8);
                                c.A0 = mem.ReadU32(c.T6 + 0x8);
                                c.V1 = c.V1 << 3;
                                c.V0 = c.A1 + c.V0;
                                c.V0 = mem.ReadU16(c.V0 + 0x2);
                                c.V1 = c.V1 + c.A0;
                                mem.WriteU16(c.V1 + 0x2, (ushort)c.V0);
                                c.V0 = mem.ReadU16(c.T6 + 0x2);
                                c.V1 = mem.ReadU32(c.T4 + 0x8);
                                c.V0 = c.V0 << 3;
                                c.A1 = c.A1 + c.V1;
                                c.V1 = mem.ReadU32(c.T6 + 0x8);
                                c.A0 = mem.ReadU16(c.A1 + 0x4);
                                c.V0 = c.V0 + c.V1;
                                mem.WriteU16(c.V0 + 0x4, (ushort)c.A0);
                                c.V0 = mem.ReadU16(c.T6 + 0x2);
                                c.V1 = mem.ReadU16(c.T6 + 0x0);
                                c.V0 = c.V0 + 1;
                                mem.WriteU16(c.T6 + 0x2, (ushort)c.V0);
                                c.V0 = c.V0 & 0xFFFF;
                                if (c.V0 == c.V1)
                                {
                                    c.V0 = 1;
                                    goto L8;
                                }
                                c.V0 = 1;
                            L5:
                                c.T0 = c.T0 - 1;
                            } while ((int)c.T0 >= 0);
                        }
                        // Positions fall until they drop below T2.
                        c.T1 = c.T1 - 1;
                        c.V0 = ((int)c.T1 < (int)c.T2) ? 1u : 0u;
                    } while (c.V0 == 0);
                }
            L6:
                c.S1 = c.S1 + 4;
            L7:
                c.T3 = c.T3 + 1;
                // Steps stop once T3 reaches the count, compared unsigned.
                c.V0 = (c.T3 < c.A2) ? 1u : 0u;
                if (c.V0 == 0) break;
                c.V0 = c.S3 + c.T3;
            }
            c.V0 = c.S3 + c.T3;
        }
        // Finishing all steps also returns 1, the same value as stopping on a full output.
        c.V0 = 1;
    L8:
        c.S3 = mem.ReadU32(c.SP + 0xC);
        c.S2 = mem.ReadU32(c.SP + 0x8);
        c.S1 = mem.ReadU32(c.SP + 0x4);
        c.S0 = mem.ReadU32(c.SP + 0x0);
        c.SP += 0x10;
        return;
    }

    /// <summary>
    /// Address: 0x80068ED0
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80068ED0(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        // A0 and A1 go straight to func_80069048. A2, kept in S3, picks which helper runs later,
        // and A3, kept in S2, is the 16-byte record to fill.
        c.SP -= 0x40;
        mem.WriteU32(c.SP + 0x2C, c.S1);
        c.S1 = c.A1;
        mem.WriteU32(c.SP + 0x34, c.S3);
        c.S3 = c.A2;
        mem.WriteU32(c.SP + 0x30, c.S2);
        c.S2 = c.A3;
        c.V0 = 0x800F0000;
        mem.WriteU32(c.SP + 0x28, c.S0);
        // S0 is the shared area at 0x800F0834. func_80069048 gets it as A3, S0+4 as its fifth
        // argument, and the address of the record's +4 word as A2.
        c.S0 = c.V0 + 0x834;
        c.V0 = c.S0 + 0x4;
        c.A2 = c.S2 + 0x4;
        c.A3 = c.S0;
        mem.WriteU32(c.SP + 0x38, c.RA);
        mem.WriteU32(c.SP + 0x10, c.V0);
        c.RA = 0x80068F10;
        func_80069048(c, m);
        c.A0 = c.S0;
        c.A1 = c.S0 + 0x8;
        c.A2 = 0x40;
        c.RA = 0x80068F20;
        // func_80074104 is given 0x800F0834, 0x800F083C and 0x40, and its result plus 1 is passed
        // to whichever helper runs next.
        func_80074104(c, m);
        // A zero A2 calls func_800691E8 with six arguments; a nonzero A2 calls func_800692C4 with
        // seven, inserting A2 second. Both receive SP+0x20, where the address of a 12-byte entry
        // is read back afterwards. Both also receive the record's +0xC address and SP+0x24.
        if (c.S3 == 0)
        {
            c.A2 = c.V0 + 0x1;
        }
        else
        {
            c.A2 = c.V0 + 0x1;
            c.A0 = c.S1;
            c.A1 = c.S3;
            c.A3 = c.S0;
            c.V0 = c.SP + 0x20;
            mem.WriteU32(c.SP + 0x10, c.V0);
            c.V0 = c.S2 + 0xC;
            mem.WriteU32(c.SP + 0x14, c.V0);
            c.V0 = c.SP + 0x24;
            mem.WriteU32(c.SP + 0x18, c.V0);
            c.RA = 0x80068F50;
            func_800692C4(c, m);
            c.A0 = 0x800F0000;
            goto L0;
        }
        c.A0 = c.S1;
        c.A1 = c.A2;
        c.A2 = c.S0;
        c.A3 = c.SP + 0x20;
        c.V0 = c.S2 + 0xC;
        mem.WriteU32(c.SP + 0x10, c.V0);
        c.V0 = c.SP + 0x24;
        mem.WriteU32(c.SP + 0x14, c.V0);
        c.RA = 0x80068F7C;
        func_800691E8(c, m);
        c.A0 = 0x800F0000;
    L0:
        c.A0 = c.A0 - 0x119C;
        c.V0 = mem.ReadU32(c.A0 + 0x18);
        c.V0 = mem.ReadU32(c.V0 + 0x60);
        c.A1 = mem.ReadU32(c.SP + 0x20);
        c.V0 = mem.ReadU32(c.V0 + 0xC);
        // Multiplying by 0xAAAAAAAB, keeping HI and shifting right by 3 divides the byte offset
        // from the 12-byte table's start by 12. Example: offset 36 gives HI 24, and 24 >> 3 = 3.
        // The result overwrites the record's +4 word.
        c.V1 = 0xAAAA0000;
        c.V1 = c.V1 | 0xAAAB;
        c.V0 = c.A1 - c.V0;
        ulong product = (ulong)c.V0 * (ulong)c.V1;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.T0 = c.HI;
        c.V0 = c.T0 >> 3;
        mem.WriteU32(c.S2 + 0x4, c.V0);
        // The 12-byte entry's byte at +2 becomes the record's +0 word and selects a 20-byte entry
        // at value*5*4.
        c.V1 = mem.ReadU8(c.A1 + 0x2);
        mem.WriteU32(c.S2 + 0x0, c.V1);
        c.A0 = mem.ReadU32(c.A0 + 0x18);
        c.V0 = c.V1 << 2;
        c.A0 = mem.ReadU32(c.A0 + 0x58);
        c.V0 = c.V0 + c.V1;
        c.V1 = mem.ReadU32(c.A0 + 0xC);
        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = mem.ReadU8(c.V1 + 0x2);
        // An entry with an empty list leaves the record's +8 word as it was.
        if (c.V0 == 0)
        {
            c.A0 = 0;
        }
        else
        {
            c.A0 = 0;
            c.A1 = mem.ReadU32(c.S2 + 0x4);
            do
            {
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.V1 + 0xC);
                c.V0 = mem.ReadU32(c.V0 + 0x0);
                c.V0 = c.V0 + c.A0;
                c.V0 = mem.ReadU8(c.V0);
                // Records the position whose byte equals the +4 index. The scan does not stop
                // there, so with duplicates the last match wins.
                if (c.V0 == c.A1)
                {
                    mem.WriteU32(c.S2 + 0x8, c.A0);
                }
                c.V0 = mem.ReadU8(c.V1 + 0x2);
                c.A0 = c.A0 + 0x1;
                c.V0 = (c.A0 < c.V0) ? 1u : 0u;
            } while (c.V0 != 0);
        }
        c.RA = mem.ReadU32(c.SP + 0x38);
        c.S3 = mem.ReadU32(c.SP + 0x34);
        c.S2 = mem.ReadU32(c.SP + 0x30);
        c.S1 = mem.ReadU32(c.SP + 0x2C);
        c.S0 = mem.ReadU32(c.SP + 0x28);
        c.SP += 0x40;
        return;
    }
}
