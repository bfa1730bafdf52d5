/*
 * Advances one motion step for the object whose address is at GP+1136, together with a record
 * reached through the word at GP+1156 and kept in S2. It picks a turn step and a speed, turns the
 * angle at S2+12, and moves the first and third position components along that angle using a
 * 4096-entry table. It then settles the move through func_80049420 hits, func_800310DC height
 * probes and, when needed, a search loop that tries up to 16 alternating angles around the start
 * point. Flag bits gathered in S3 carry decisions from one stage to the next, and the stack frame
 * holds the start position (SP+72..80) and scratch vectors that every stage shares. When bit 256
 * of the object's flags is set, a separate early branch may only ease the position toward the
 * triple at +40 and settle its height before returning.
 */
namespace Recompiled;

using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.Intrinsics.X86;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime;

public static partial class MediEvil_game
{
    /// <summary>
    /// Uses MIPS-style registers held in CpuContext: S0–S7, FP and RA are stored in a 144-byte
    /// frame on entry and reloaded at l_exit, and every path, including the early easing branch,
    /// leaves through l_exit. All results are written to memory; RA is loaded with a fixed value
    /// before each call, as a hardware call would do.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002FD0C(CpuContext c, IMemory m)
    {
        // The cast requires the passed IMemory to be a PSMemory; any other implementation throws
        // InvalidCastException here.
        PSMemory _m = (PSMemory)m;
        // Holds the full 64-bit signed product so HI and LO can be filled as a hardware multiply
        // would. Only LO is read afterwards, except in the divide-by-three step at the end, which
        // reads HI.
        long product;
        c.V0 = _m.ReadU32(c.GP + 1136);
        c.V1 = _m.ReadU32(c.GP + 1156);
        // Frame layout: offsets 16..100 are scratch vectors and hit results used across the
        // stages, and offsets 104..140 hold the saved registers.
        c.SP = c.SP - 144;
        _m.WriteU32(c.SP + 116, c.S3);
        _m.WriteU32(c.SP + 140, c.RA);
        _m.WriteU32(c.SP + 136, c.FP);
        _m.WriteU32(c.SP + 132, c.S7);
        _m.WriteU32(c.SP + 128, c.S6);
        _m.WriteU32(c.SP + 124, c.S5);
        _m.WriteU32(c.SP + 120, c.S4);
        _m.WriteU32(c.SP + 112, c.S2);
        _m.WriteU32(c.SP + 108, c.S1);
        _m.WriteU32(c.SP + 104, c.S0);
        // Bit 1024 of the object's flag word at +20 decides whether FP can be nonzero. FP is then
        // used as a mode switch for the turn step, the speed cap, the choice of collision path and
        // the decay at the end.
        c.V0 = _m.ReadU32(c.V0 + 20);
        c.S2 = _m.ReadU32(c.V1 + 12);
        c.V0 = c.V0 & 1024;
        if (c.V0 == 0)
        {
            c.S3 = 0;
        }
        else
        {
            // FP stays 0 when the signed byte at +54 of the object at GP+1376 is negative.
            // Otherwise it becomes the halfword at +1660 of the object at GP+1384.
            c.S3 = 0;
            c.V0 = _m.ReadU32(c.GP + 1376);
            c.V0 = (uint)(sbyte)_m.ReadU8(c.V0 + 54);
            if ((int)c.V0 < 0)
            {
                c.FP = 0;
                goto l_fpChosen;
            }
            c.FP = 0;
            c.V0 = _m.ReadU32(c.GP + 1384);
            c.FP = _m.ReadU16(c.V0 + 1660);
            goto l_fpChosen;
        }
        c.FP = 0;
    l_fpChosen:
        c.V0 = _m.ReadU32(c.GP + 1156);
        // A0 is the record at word +4 of the block at GP+1156. Its halfword at +20 is
        // sign-extended and divided by 4 by the <<16 then >>18 pair (256 gives 64). If the result
        // is below the word at object+72, S3 bit 4 is set. That bit later flips the target angle
        // by 2048 and skips the second collision test in l_noHit.
        c.A0 = _m.ReadU32(c.V0 + 4);
        c.A3 = _m.ReadU32(c.GP + 1136);
        c.V0 = _m.ReadU16(c.A0 + 20);
        c.V1 = _m.ReadU32(c.A3 + 72);
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 18);
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.S3 = c.S3 | 4;
        }
        // Speed S6 starts as the record's halfword at +16 plus the low halfword of object+72. It
        // may be replaced later by the capped value from S2+18.
        c.V1 = _m.ReadU16(c.A0 + 16);
        c.V0 = _m.ReadU16(c.A3 + 72);
        c.A0 = _m.ReadU32(c.A3 + 20);
        c.S6 = c.V1 + c.V0;
        // Bit 256 of the object flags selects the early branch. Without it, the code clears bit
        // 8192 and turn-block bits 2 and 4 of S2+4 before continuing.
        c.V0 = c.A0 & 256;
        if (c.V0 == 0)
        {
            c.V0 = c.A0 | 8192;
        }
        else
        {
            // In both sub-cases of the bit-256 branch, bit 8192 is set in the object flags and the
            // halfword at GP+1132 is set to 1 before anything else.
            c.V0 = c.A0 | 8192;
            _m.WriteU32(c.A3 + 20, c.V0);
            c.V0 = 1;
            c.V1 = (uint)(short)_m.ReadU16(c.A3 + 254);
            c.A0 = 4294934529;
            _m.WriteU16(c.GP + 1132, (ushort)c.V0);
            // The halfword at object+254, sign-extended to −32767 (stored as 0x8001), sends
            // control straight to normal movement.
            if (c.V1 == c.A0)
            {
                c.V0 = 2148466688;
                goto l_readInput;
            }
            c.V0 = 2148466688;
            c.V0 = _m.ReadU32(c.GP + 1376);
            c.V0 = _m.ReadU32(c.V0 + 40);
            // If the word at +40 of the GP+1376 object is below object+254, the sentinel is stored
            // in +254 and normal movement runs, so the next call skips this comparison. Otherwise
            // the easing branch runs and the call ends after it.
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = _m.ReadU32(c.A3 + 40);
                c.V1 = _m.ReadU32(c.A3 + 24);
                c.A1 = (uint)(short)_m.ReadU16(c.A3 + 250);
                c.A2 = _m.ReadU32(c.A3 + 32);
                // The first and third components move by 1/32 of their gap to +40 and +48 on each
                // call: 1000 toward 1320 gives a gap of 320, then >>5 gives 10, so the value
                // becomes 1010. The arithmetic shift rounds negative gaps downward, so a gap of −1
                // still moves by −1.
                c.V0 = c.V0 - c.V1;
                c.V0 = (uint)((int)c.V0 >> 5);
                c.V1 = c.V1 + c.V0;
                c.V0 = _m.ReadU32(c.A3 + 48);
                _m.WriteU32(c.A3 + 24, c.V1);
                c.A0 = c.V1;
                c.V0 = c.V0 - c.A2;
                c.V0 = (uint)((int)c.V0 >> 5);
                c.A2 = c.A2 + c.V0;
                _m.WriteU32(c.A3 + 32, c.A2);
                c.RA = 2147679812;
                // The probe gets the new first component in A0, the signed halfword at object+250
                // in A1 and the new third component in A2. Bit 4 and the upper 16 bits of its
                // result are used below.
                func_800310DC(c, m);
                c.S0 = c.V0;
                c.V0 = c.S0 & 4;
                // When result bit 4 is clear, the upper half minus 900 replaces object+250 only if
                // it is lower, so this branch only ever lowers +250. For example, an upper half of
                // 2000 gives 1100; if +250 is 1500, it becomes 1100.
                if (c.V0 != 0)
                {
                    c.S0 = (uint)((int)c.S0 >> 16);
                }
                else
                {
                    c.S0 = (uint)((int)c.S0 >> 16);
                    c.V1 = _m.ReadU32(c.GP + 1136);
                    c.V0 = (uint)(short)_m.ReadU16(c.V1 + 250);
                    c.S0 = c.S0 - 900;
                    c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        goto l_storeHeight;
                    }
                    _m.WriteU16(c.V1 + 250, (ushort)c.S0);
                }
                c.V1 = _m.ReadU32(c.GP + 1136);
            l_storeHeight:
                c.V0 = (uint)(short)_m.ReadU16(c.V1 + 250);
                // The middle component takes the value of +250. Control then jumps to l_exit,
                // skipping movement, position saving and the flag copy.
                _m.WriteU32(c.V1 + 28, c.V0);
                goto l_exit;
            }
            // A0 still holds −32767 here, so this writes the sentinel that lets later calls bypass
            // the easing test.
            _m.WriteU16(c.A3 + 254, (ushort)c.A0);
            goto l_loadInputBase;
        }
        // Mask 0xFFFFDFFF clears bit 8192 of the object flags. Mask 0xFFFFFFF9 then clears bits 2
        // and 4 of S2+4, which lifts both one-way turn blocks on every step that takes this path.
        c.V0 = 4294959103;
        c.V0 = c.A0 & c.V0;
        _m.WriteU32(c.A3 + 20, c.V0);
        c.V0 = _m.ReadU32(c.S2 + 4);
        c.V1 = 4294967289;
        c.V0 = c.V0 & c.V1;
        _m.WriteU32(c.S2 + 4, c.V0);
    l_loadInputBase:
        c.V0 = 2148466688;
    l_readInput:
        c.V0 = _m.ReadU32(c.V0 - 4572);
        c.S7 = _m.ReadU16(c.S2 + 16);
        c.V0 = c.V0 & 399;
        if (c.V0 != 0)
        {
            c.V0 = c.S3 & 1;
        }
        else
        {
            c.V0 = c.S3 & 1;
            // The turn step is 60, or 90 when the low 16 bits of FP, read as signed, are 11 or
            // more (FP = 12 gives 90).
            c.V0 = c.FP << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.V0 < 11 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.S0 = 60;
            }
            else
            {
                c.S0 = 60;
                c.S0 = 90;
            }
            c.V0 = 2148466688;
            // Only the two bits in mask 167772160 of the word at base+6444 count. The value
            // 33554432 alone adds to the angle, 134217728 alone subtracts, and neither or both
            // leaves the angle unchanged.
            c.V1 = _m.ReadU32(c.V0 + 6444);
            c.V0 = 167772160;
            c.V1 = c.V1 & c.V0;
            c.V0 = 33554432;
            if (c.V1 == c.V0)
            {
                c.V0 = 134217728;
            }
            else
            {
                c.V0 = 134217728;
                if (c.V1 != c.V0)
                {
                    c.V0 = c.S3 & 1;
                    goto l_afterInput;
                }
                c.V0 = c.S3 & 1;
                // Subtracting is skipped when S2+4 bit 2 is set. Bit 4 is still cleared and S3 bit
                // 1 is still set, so a blocked press counts as a turn for later stages.
                c.V0 = _m.ReadU32(c.S2 + 4);
                c.V0 = c.V0 & 2;
                if (c.V0 == 0)
                {
                    c.V0 = _m.ReadU32(c.S2 + 12);
                    c.V0 = c.V0 - c.S0;
                    _m.WriteU32(c.S2 + 12, c.V0);
                }
                c.S3 = c.S3 | 1;
                c.V0 = _m.ReadU32(c.S2 + 4);
                c.V1 = 4294967291;
                goto l_clearDirFlag;
            }
            // Adding is skipped when S2+4 bit 4 is set. The jump to l_clearDirFlag then clears bit
            // 2, so turning one way lifts the block on the other.
            c.V0 = _m.ReadU32(c.S2 + 4);
            c.V0 = c.V0 & 4;
            if (c.V0 == 0)
            {
                c.V0 = _m.ReadU32(c.S2 + 12);
                c.V0 = c.V0 + c.S0;
                _m.WriteU32(c.S2 + 12, c.V0);
            }
            c.S3 = c.S3 | 1;
            c.V0 = _m.ReadU32(c.S2 + 4);
            c.V1 = 4294967293;
        l_clearDirFlag:
            c.V0 = c.V0 & c.V1;
            _m.WriteU32(c.S2 + 4, c.V0);
            c.V0 = c.S3 & 1;
        }
    l_afterInput:
        if (c.V0 != 0)
        {
            // A turn made this step (S3 bit 1) sets bit 2 in the object flags.
            c.V1 = _m.ReadU32(c.GP + 1136);
            c.V0 = _m.ReadU32(c.V1 + 20);
            c.V0 = c.V0 | 2;
            if (c.FP != 0)
            {
                _m.WriteU32(c.V1 + 20, c.V0);
            }
            else
            {
                _m.WriteU32(c.V1 + 20, c.V0);
                // When FP is zero and S2+4 bit 256 is clear, speed S6 becomes the signed halfword
                // at S2+18, capped at 700 (900 becomes 700, 500 stays). S3 bit 2 is set, which
                // later forces the direct collision path instead of the slide search.
                c.V0 = _m.ReadU32(c.S2 + 4);
                c.V0 = c.V0 & 256;
                if (c.V0 == 0)
                {
                    c.V0 = (uint)(short)_m.ReadU16(c.S2 + 18);
                    c.S6 = c.V0;
                    c.V0 = (uint)((int)c.V0 < 701 ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        c.S3 = c.S3 | 2;
                    }
                    else
                    {
                        c.S3 = c.S3 | 2;
                        c.S6 = 700;
                    }
                }
            }
        }
        // S1 is the largest turn applied per step: 90 when the word at +1724 of the GP+1384 object
        // is nonzero, else 60.
        c.V0 = _m.ReadU32(c.GP + 1384);
        c.V0 = _m.ReadU32(c.V0 + 1724);
        if (c.V0 != 0)
        {
            c.S1 = 90;
        }
        else
        {
            c.S1 = 90;
            c.S1 = 60;
        }
        // S5 carries the signed turn to apply at l_applyTurn. It starts at 0 on both sides of the
        // bit-2048 test, so paths that never set it apply no turn.
        c.V1 = _m.ReadU32(c.S2 + 4);
        c.V0 = c.V1 & 2048;
        if (c.V0 == 0)
        {
            c.S5 = 0;
        }
        else
        {
            c.S5 = 0;
            // With S2+4 bit 2048, the target angle S4 is the signed halfword at +66 of the object
            // pointed to by word +128 of the GP+1376 object. The snap threshold S0 is 1024, or
            // 2048 with S1 lowered to 30 when S2+4 bit 8192 is set and FP is zero.
            c.V0 = _m.ReadU32(c.GP + 1376);
            c.V0 = _m.ReadU32(c.V0 + 128);
            c.S4 = (uint)(short)_m.ReadU16(c.V0 + 66);
            c.V0 = c.V1 & 8192;
            if (c.V0 == 0)
            {
                c.S0 = 1024;
            }
            else
            {
                c.S0 = 1024;
                if (c.FP != 0)
                {
                    c.V0 = c.S3 & 1;
                    goto l_checkTurnFlag;
                }
                c.V0 = c.S3 & 1;
                c.S0 = 2048;
                c.S1 = 30;
            }
            c.V0 = c.S3 & 1;
        l_checkTurnFlag:
            if (c.V0 != 0)
            {
                c.V0 = c.S5 << 16;
                goto l_applyTurn;
            }
            // This section is skipped when a turn was already made this step. Otherwise S5 is set
            // to the func_8005C6CC result for the target angle and the current angle.
            c.V0 = c.S5 << 16;
            c.A1 = _m.ReadU32(c.S2 + 12);
            c.A0 = c.S4;
            c.RA = 2147680316;
            func_8005C6CC(c, m);
            c.S5 = c.V0;
            // Takes the absolute value of the low 16 bits using the sign mask and xor then
            // subtract (−1500 becomes 1500). When that exceeds S0, the angle is snapped instead of
            // turned gradually.
            c.V0 = c.V0 << 16;
            c.V1 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.V0 >> 31);
            c.V1 = c.V1 ^ c.V0;
            c.V1 = c.V1 - c.V0;
            c.V1 = (uint)((int)c.S0 < (int)c.V1 ? 1 : 0);
            if (c.V1 == 0)
            {
                c.A2 = c.SP + 48;
                goto l_turnReady;
            }
            // On a snap, func_8003B088 is called with object+24 and object+40, the output at SP+48
            // and A3 = 0. The halfword at SP+50 becomes the angle, and S5 is cleared so
            // l_applyTurn adds nothing more.
            c.A2 = c.SP + 48;
            c.A1 = _m.ReadU32(c.GP + 1136);
            c.A3 = 0;
            c.A0 = c.A1 + 24;
            c.A1 = c.A1 + 40;
            c.RA = 2147680372;
            func_8003B088(c, m);
            c.V0 = (uint)(short)_m.ReadU16(c.SP + 50);
            c.S5 = 0;
            _m.WriteU32(c.S2 + 12, c.V0);
            goto l_turnReady;
        }
        // Without bit 2048, two triples of signed halfwords are read from the pointers at +12 and
        // +16 of the block at base+5436. They are widened to words at SP+16..24 and SP+32..40 and
        // passed to func_8003B088, whose SP+50 halfword is the result.
        c.A0 = 2148466688;
        c.A0 = c.A0 + 5436;
        c.V1 = _m.ReadU32(c.A0 + 12);
        c.V0 = (uint)(short)_m.ReadU16(c.V1);
        _m.WriteU32(c.SP + 16, c.V0);
        c.V0 = (uint)(short)_m.ReadU16(c.V1 + 2);
        c.A1 = c.SP + 32;
        _m.WriteU32(c.SP + 20, c.V0);
        c.V0 = (uint)(short)_m.ReadU16(c.V1 + 4);
        c.V1 = _m.ReadU32(c.A0 + 16);
        c.S0 = c.SP + 48;
        _m.WriteU32(c.SP + 24, c.V0);
        c.V0 = (uint)(short)_m.ReadU16(c.V1);
        c.A2 = c.S0;
        _m.WriteU32(c.SP + 32, c.V0);
        c.V0 = (uint)(short)_m.ReadU16(c.V1 + 2);
        c.A3 = 0;
        _m.WriteU32(c.SP + 36, c.V0);
        c.V0 = (uint)(short)_m.ReadU16(c.V1 + 4);
        c.A0 = c.SP + 16;
        _m.WriteU32(c.SP + 40, c.V0);
        c.RA = 2147680484;
        func_8003B088(c, m);
        // S4 is the low 16 bits of the func_8005C708 result. Its arguments are the target object's
        // halfword at +66, the SP+50 result, and that result plus 2048.
        c.V0 = _m.ReadU32(c.GP + 1376);
        c.V0 = _m.ReadU32(c.V0 + 128);
        c.A1 = (uint)(short)_m.ReadU16(c.SP + 50);
        c.A0 = (uint)(short)_m.ReadU16(c.V0 + 66);
        c.A2 = c.A1 + 2048;
        c.RA = 2147680512;
        func_8005C708(c, m);
        c.S4 = c.V0 & 65535;
        c.V0 = c.S3 & 1;
        if (c.V0 != 0)
        {
            c.V0 = c.S5 << 16;
            goto l_applyTurn;
        }
        c.V0 = c.S5 << 16;
        // When no turn was made, S2+4 bit 32 is clear and the signed halfword at GP+1152 is in
        // 513..1536 inclusive, the angle is set directly from func_8003B088 on object+24 and
        // object+40. S5 stays 0.
        c.V0 = _m.ReadU32(c.S2 + 4);
        c.V0 = c.V0 & 32;
        if (c.V0 == 0)
        {
            c.V1 = (uint)(short)_m.ReadU16(c.GP + 1152);
            c.V0 = (uint)((int)c.V1 < 513 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = (uint)((int)c.V1 < 1537 ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)((int)c.V1 < 1537 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.A2 = c.S0;
                }
                else
                {
                    c.A2 = c.S0;
                    c.A1 = _m.ReadU32(c.GP + 1136);
                    c.A3 = 0;
                    c.A0 = c.A1 + 24;
                    c.A1 = c.A1 + 40;
                    c.RA = 2147680596;
                    func_8003B088(c, m);
                    c.V0 = (uint)(short)_m.ReadU16(c.SP + 50);
                    _m.WriteU32(c.S2 + 12, c.V0);
                    goto l_turnReady;
                }
            }
        }
        // For the remaining cases, a gradual turn is computed only when FP is nonzero and S2+4 bit
        // 16 is clear. Otherwise S5 stays 0.
        if (c.FP == 0)
        {
            c.V0 = c.S5 << 16;
            goto l_applyTurn;
        }
        c.V0 = c.S5 << 16;
        c.V0 = _m.ReadU32(c.S2 + 4);
        c.V0 = c.V0 & 16;
        if (c.V0 != 0)
        {
            c.V0 = c.S5 << 16;
            goto l_applyTurn;
        }
        c.V0 = c.S5 << 16;
        c.V0 = _m.ReadU32(c.GP + 1376);
        c.V0 = _m.ReadU32(c.V0 + 128);
        c.A1 = (uint)(short)_m.ReadU16(c.V0 + 66);
        c.A0 = c.S4;
        c.RA = 2147680664;
        // S0 is the func_8005C6CC result for S4 and the target's own angle at +66. Only when its
        // absolute value is below 512 is S5 set from S4 and the current angle. S4 is first shifted
        // by 2048 when S3 bit 4 is set.
        func_8005C6CC(c, m);
        c.S0 = c.V0;
        c.V1 = (uint)((int)c.S0 >> 31);
        c.V0 = c.S0 ^ c.V1;
        c.V0 = c.V0 - c.V1;
        c.V0 = (uint)((int)c.V0 < 512 ? 1 : 0);
        if (c.V0 == 0)
        {
            c.V0 = c.S3 & 4;
        }
        else
        {
            c.V0 = c.S3 & 4;
            if (c.V0 != 0)
            {
                c.S4 = c.S4 - 2048;
            }
            c.A1 = _m.ReadU32(c.S2 + 12);
            c.A0 = c.S4;
            c.RA = 2147680716;
            func_8005C6CC(c, m);
            c.S5 = c.V0;
        }
    l_turnReady:
        c.V0 = c.S5 << 16;
    // S5 is read as a signed 16-bit value. Zero leaves the angle unchanged.
    l_applyTurn:
        c.V1 = (uint)((int)c.V0 >> 16);
        if ((int)c.V1 >= 0)
        {
            c.V0 = c.S1 << 16;
        }
        else
        {
            c.V0 = c.S1 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.S1 = c.S5;
            }
            // For a negative turn, S1 is subtracted from the angle unless S2+4 bit 2 is set.
            c.V0 = _m.ReadU32(c.S2 + 4);
            c.V0 = c.V0 & 2;
            if (c.V0 != 0)
            {
                c.V0 = c.S1 << 16;
                goto l_afterTurn;
            }
            c.V0 = c.S1 << 16;
            c.V1 = _m.ReadU32(c.S2 + 12);
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V1 = c.V1 - c.V0;
            goto l_storeAngle;
        }
        if ((int)c.V1 <= 0)
        {
            c.V0 = (uint)((int)c.V0 >> 16);
            goto l_afterTurn;
        }
        // For a positive turn, the step is the smaller of S5 and S1: 40 with S1 = 60 gives 40, and
        // 200 gives 60. It is added unless S2+4 bit 4 is set.
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.S1 = c.S5;
        }
        c.V0 = _m.ReadU32(c.S2 + 4);
        c.V0 = c.V0 & 4;
        if (c.V0 != 0)
        {
            c.V0 = c.S1 << 16;
            goto l_afterTurn;
        }
        c.V0 = c.S1 << 16;
        c.V1 = _m.ReadU32(c.S2 + 12);
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 = c.V1 + c.V0;
    l_storeAngle:
        _m.WriteU32(c.S2 + 12, c.V1);
    l_afterTurn:
        c.V0 = _m.ReadU32(c.S2 + 4);
        c.V0 = c.V0 & 8;
        // With S2+4 bit 8, the angle is tested by func_8005C764 against the halfwords at S2+24 and
        // S2+26, each narrowed by one. When that returns 1, the angle is replaced by the low 16
        // bits of func_8005C708 using the unnarrowed bounds. S3 bit 16 is set if a turn was also
        // made this step, which later writes 15 to object+244.
        if (c.V0 != 0)
        {
            c.A0 = _m.ReadU32(c.S2 + 12);
            c.A1 = (uint)(short)_m.ReadU16(c.S2 + 24);
            c.A2 = (uint)(short)_m.ReadU16(c.S2 + 26);
            c.A1 = c.A1 + 1;
            c.A2 = c.A2 - 1;
            c.RA = 2147680896;
            func_8005C764(c, m);
            c.V1 = 1;
            if (c.V0 == c.V1)
            {
                c.A0 = _m.ReadU32(c.S2 + 12);
                c.A1 = (uint)(short)_m.ReadU16(c.S2 + 24);
                c.A2 = (uint)(short)_m.ReadU16(c.S2 + 26);
                c.RA = 2147680928;
                func_8005C708(c, m);
                c.V0 = c.V0 & 65535;
                _m.WriteU32(c.S2 + 12, c.V0);
                c.V0 = c.S3 & 1;
                if (c.V0 != 0)
                {
                    c.S3 = c.S3 | 16;
                }
            }
        }
        // The triple at object+40..48 is copied into SP+72..80 as this step's start point. The
        // first and third components are reset from it, so movement is measured from +40 rather
        // than accumulated on +24 and +32.
        c.V1 = _m.ReadU32(c.GP + 1136);
        c.A0 = _m.ReadU32(c.V1 + 40);
        _m.WriteU32(c.SP + 72, c.A0);
        c.V0 = _m.ReadU32(c.V1 + 44);
        _m.WriteU32(c.SP + 76, c.V0);
        c.V0 = _m.ReadU32(c.V1 + 48);
        _m.WriteU32(c.SP + 80, c.V0);
        _m.WriteU32(c.V1 + 24, c.A0);
        c.V0 = _m.ReadU32(c.SP + 80);
        _m.WriteU32(c.V1 + 32, c.V0);
        // S0 begins as the start's middle component. It is the height passed to the probe below.
        c.V0 = _m.ReadU32(c.S2 + 4);
        c.S0 = _m.ReadU32(c.V1 + 44);
        c.V0 = c.V0 & 512;
        if (c.V0 != 0)
        {
            c.V1 = c.S7 << 16;
        }
        else
        {
            c.V1 = c.S7 << 16;
            // When S2+4 bit 512 is clear, the first word of the GP+1156 block decides whether S7
            // is subtracted from the probe height. S7 is the halfword at S2+16, read as signed.
            // The values 11 and 26..29 subtract it: 27 does, while 25 and 30 do not.
            c.V0 = _m.ReadU32(c.GP + 1156);
            c.V1 = _m.ReadU32(c.V0);
            c.V0 = 11;
            if (c.V1 == c.V0)
            {
                c.V0 = (uint)(c.V1 < c.V0 ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)(c.V1 < c.V0 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = (uint)(c.V1 < 30 ? 1 : 0);
                    goto l_probeFloor;
                }
                c.V0 = (uint)(c.V1 < 30 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = (uint)(c.V1 < 26 ? 1 : 0);
                    goto l_probeFloor;
                }
                c.V0 = (uint)(c.V1 < 26 ? 1 : 0);
                if (c.V0 != 0)
                {
                    goto l_probeFloor;
                }
            }
            c.V0 = c.S7 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.S0 = c.S0 - c.V0;
        l_probeFloor:
            c.V0 = _m.ReadU32(c.GP + 1136);
            c.A0 = _m.ReadU32(c.V0 + 24);
            c.A2 = _m.ReadU32(c.V0 + 32);
            c.A1 = c.S0;
            c.RA = 2147681116;
            func_800310DC(c, m);
            c.S0 = c.V0;
            c.V0 = c.S0 & 8;
            if (c.V0 == 0)
            {
                c.V1 = c.S7 << 16;
            }
            else
            {
                c.V1 = c.S7 << 16;
                c.S3 = c.S3 | 32;
            }
        }
        // The middle component becomes the start's middle minus S7, read as signed. This happens
        // even when the bit-512 test skipped the probe.
        c.V1 = (uint)((int)c.V1 >> 16);
        c.A0 = 2148401152;
        c.A0 = c.A0 + 4576;
        c.V0 = _m.ReadU32(c.SP + 76);
        c.A3 = _m.ReadU32(c.GP + 1136);
        c.V0 = c.V0 - c.V1;
        _m.WriteU32(c.A3 + 28, c.V0);
        // The table entry sits at byte offset (angle & 4095) * 4: its first signed halfword scales
        // the first component and its second the third. Each is multiplied by S6 and shifted right
        // by 12; for example, 2048 * 700 >> 12 = 350. An angle of 4100 wraps to index 4.
        c.V0 = _m.ReadU32(c.S2 + 12);
        c.V1 = c.S6 << 16;
        c.V0 = c.V0 & 4095;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = (uint)(short)_m.ReadU16(c.V0);
        c.V1 = (uint)((int)c.V1 >> 16);
        product = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.T1 = c.LO;
        c.A1 = (uint)((int)c.T1 >> 12);
        _m.WriteU32(c.SP + 16, c.A1);
        c.V0 = _m.ReadU32(c.S2 + 12);
        c.V0 = c.V0 & 4095;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = (uint)(short)_m.ReadU16(c.V0 + 2);
        product = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.A2 = 4294770688;
        c.A2 = c.A2 | 65535;
        c.T1 = c.LO;
        c.V0 = (uint)((int)c.T1 >> 12);
        _m.WriteU32(c.SP + 24, c.V0);
        // Both displacements are subtracted from the reset position. They are kept at SP+16 and
        // SP+24 for reuse.
        c.V0 = _m.ReadU32(c.A3 + 24);
        c.V1 = _m.ReadU32(c.A3 + 20);
        c.V0 = c.V0 - c.A1;
        _m.WriteU32(c.A3 + 24, c.V0);
        c.V0 = _m.ReadU32(c.A3 + 32);
        c.A0 = _m.ReadU32(c.SP + 24);
        c.V1 = c.V1 & c.A2;
        _m.WriteU32(c.A3 + 20, c.V1);
        c.V0 = c.V0 - c.A0;
        _m.WriteU32(c.A3 + 32, c.V0);
        // The object flags gain bit 16, and also 4096 when S2+4 bit 1024 is clear.
        c.V0 = _m.ReadU32(c.S2 + 4);
        c.V0 = c.V0 & 1024;
        if (c.V0 != 0)
        {
            c.V0 = c.V1 | 16;
        }
        else
        {
            c.V0 = c.V1 | 16;
            c.V0 = c.V1 | 4112;
        }
        _m.WriteU32(c.A3 + 20, c.V0);
        // With S2+4 bit 1: the gap from the saved position (S2+28 and S2+36) to the GP+1376
        // object's +36 and +44 is stored at SP+32 and SP+40. Bit 1 is cleared when that object's
        // +80 has bit 32768 set, or when the squared gap exceeds 40000. A gap of (150,150) gives
        // 45000 and clears it; (100,100) gives 20000 and keeps it.
        c.V0 = _m.ReadU32(c.S2 + 4);
        c.V0 = c.V0 & 1;
        if (c.V0 == 0)
        {
            c.V0 = c.S3 & 2;
        }
        else
        {
            c.V0 = c.S3 & 2;
            c.A0 = _m.ReadU32(c.GP + 1376);
            c.V0 = _m.ReadU32(c.S2 + 28);
            c.V1 = _m.ReadU32(c.A0 + 36);
            c.A1 = c.V1 - c.V0;
            _m.WriteU32(c.SP + 32, c.A1);
            c.V1 = _m.ReadU32(c.A0 + 44);
            c.V0 = _m.ReadU32(c.S2 + 36);
            c.V1 = c.V1 - c.V0;
            _m.WriteU32(c.SP + 40, c.V1);
            c.V0 = _m.ReadU32(c.A0 + 80);
            c.V0 = c.V0 & 32768;
            if (c.V0 != 0)
            {
                product = (long)(int)c.A1 * (long)(int)c.A1;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            else
            {
                product = (long)(int)c.A1 * (long)(int)c.A1;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.V0 = c.LO;
                product = (long)(int)c.V1 * (long)(int)c.V1;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.V1 = c.LO;
                c.V1 = c.V0 + c.V1;
                c.V0 = 40000;
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = c.S3 & 2;
                    goto l_afterDistanceCheck;
                }
                c.V0 = c.S3 & 2;
            }
            c.V0 = _m.ReadU32(c.S2 + 4);
            c.V1 = 4294967294;
            c.V0 = c.V0 & c.V1;
            _m.WriteU32(c.S2 + 4, c.V0);
            c.V0 = c.S3 & 2;
        }
    // The direct collision path runs when S3 bit 2 is set, when S2+4 bit 8192 is set, or when the
    // counter at S2+22 is nonzero with FP zero. Every other case goes to the slide search at
    // l_slide.
    l_afterDistanceCheck:
        if (c.V0 != 0)
        {
            c.A0 = c.SP + 72;
        }
        else
        {
            c.A0 = c.SP + 72;
            c.V0 = _m.ReadU32(c.S2 + 4);
            c.V0 = c.V0 & 8192;
            if (c.V0 != 0)
            {
                c.A2 = c.SP + 88;
                goto l_collide;
            }
            c.A2 = c.SP + 88;
            c.V0 = (uint)(short)_m.ReadU16(c.S2 + 22);
            if (c.V0 == 0 || c.FP != 0)
            {
                goto l_slide;
            }
        }
        c.A2 = c.SP + 88;
    l_collide:
        c.V0 = _m.ReadU32(c.GP + 1136);
        c.A3 = 9;
        c.A1 = c.V0 + 24;
        _m.WriteU32(c.V0 + 224, 0);
        _m.WriteU32(c.V0 + 228, 0);
        _m.WriteU32(c.V0 + 232, 0);
        c.RA = 2147681556;
        func_80049420(c, m);
        if (c.V0 == 0)
        {
            c.V1 = 4294967294;
        }
        else
        {
            c.V1 = 4294967294;
            // On a hit, S2+4 bit 1 is set and SP+88 and SP+96 are turned into offsets of the hit
            // point from the start. S3 bit 64 is set, and S0 becomes func_8009B1AC of the squared
            // horizontal length of that offset.
            c.V0 = _m.ReadU32(c.S2 + 4);
            c.V0 = c.V0 | 1;
            _m.WriteU32(c.S2 + 4, c.V0);
            c.A0 = _m.ReadU32(c.SP + 88);
            c.V0 = _m.ReadU32(c.SP + 72);
            c.A0 = c.A0 - c.V0;
            product = (long)(int)c.A0 * (long)(int)c.A0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.V1 = _m.ReadU32(c.SP + 80);
            c.V0 = _m.ReadU32(c.SP + 96);
            c.A1 = c.LO;
            c.V0 = c.V0 - c.V1;
            product = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.S3 = c.S3 | 64;
            _m.WriteU32(c.SP + 88, c.A0);
            _m.WriteU32(c.SP + 96, c.V0);
            c.V1 = c.LO;
            c.A0 = c.A1 + c.V1;
            c.RA = 2147681648;
            func_8009B1AC(c, m);
            c.S0 = c.V0;
            // For hits closer than 100, the sign of the dot product between the hit offset and the
            // start-minus-moved vector decides the outcome; a negative sign clears S3 bit 64. For
            // example, offset (10,0) against (−20,0) gives −200, so the bit is cleared.
            c.V0 = (uint)((int)c.S0 < 100 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.A1 = _m.ReadU32(c.GP + 1136);
                c.V0 = _m.ReadU32(c.SP + 72);
                c.V1 = _m.ReadU32(c.A1 + 24);
                c.A0 = _m.ReadU32(c.SP + 88);
                c.V0 = c.V0 - c.V1;
                product = (long)(int)c.A0 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.V0 = _m.ReadU32(c.SP + 80);
                c.V1 = _m.ReadU32(c.A1 + 32);
                c.A2 = c.LO;
                c.A0 = _m.ReadU32(c.SP + 96);
                c.V0 = c.V0 - c.V1;
                product = (long)(int)c.A0 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.V1 = c.LO;
                c.V0 = c.A2 + c.V1;
                if ((int)c.V0 >= 0)
                {
                    c.V0 = 4294967231;
                }
                else
                {
                    c.V0 = 4294967231;
                    c.S3 = c.S3 & c.V0;
                }
            }
            // The position is set to start plus offset, which is the hit point itself.
            c.V0 = _m.ReadU32(c.SP + 72);
            c.V1 = _m.ReadU32(c.SP + 88);
            c.A0 = _m.ReadU32(c.GP + 1136);
            c.V0 = c.V0 + c.V1;
            _m.WriteU32(c.A0 + 24, c.V0);
            c.V0 = _m.ReadU32(c.SP + 80);
            c.V1 = _m.ReadU32(c.SP + 96);
            c.V0 = c.V0 + c.V1;
            _m.WriteU32(c.A0 + 32, c.V0);
            goto l_afterCollide;
        }
        // No hit: S2+4 bit 1 is cleared using the ~1 mask loaded into V1 before the test.
        c.V0 = _m.ReadU32(c.S2 + 4);
        c.V0 = c.V0 & c.V1;
        _m.WriteU32(c.S2 + 4, c.V0);
    // If the first probe set S3 bit 32, control goes to l_pushBack. Otherwise the floor check runs
    // with S7 shifted into the upper half of V0.
    l_afterCollide:
        c.V0 = c.S3 & 32;
        if (c.V0 == 0)
        {
            c.V0 = c.S7 << 16;
            goto l_checkFloor;
        }
        c.V0 = c.S7 << 16;
        c.V0 = c.S3 & 64;
    // l_pushBack is also reached by jumps back from the floor checks, so S0 here holds whatever
    // that path left in it. The hit point is kept only when S3 bit 64 is set and S0 is below 201.
    l_pushBack:
        Interrupts.Poll(c, m);
        if (c.V0 == 0)
        {
            c.V0 = (uint)((int)c.S0 < 201 ? 1 : 0);
        }
        else
        {
            c.V0 = (uint)((int)c.S0 < 201 ? 1 : 0);
            if (c.V0 != 0)
            {
                goto l_restoreHeight;
            }
        }
        // Backs off from the start along the table entry by 25/512 of each value. The factor 25 is
        // built from shifts: (v*2 + v)*8 + v. An entry of 4096 gives 102400 >> 9 = 200.
        c.A0 = 2148401152;
        c.V0 = _m.ReadU32(c.S2 + 12);
        c.A0 = c.A0 + 4576;
        c.V0 = c.V0 & 4095;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V1 = (uint)(short)_m.ReadU16(c.V0);
        c.A1 = _m.ReadU32(c.GP + 1136);
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        c.V1 = _m.ReadU32(c.SP + 72);
        c.V0 = (uint)((int)c.V0 >> 9);
        c.V1 = c.V1 - c.V0;
        _m.WriteU32(c.A1 + 24, c.V1);
        c.V0 = _m.ReadU32(c.S2 + 12);
        c.V0 = c.V0 & 4095;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V1 = (uint)(short)_m.ReadU16(c.V0 + 2);
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        c.V1 = _m.ReadU32(c.SP + 80);
        c.V0 = (uint)((int)c.V0 >> 9);
        c.V1 = c.V1 - c.V0;
        _m.WriteU32(c.A1 + 32, c.V1);
    // The middle component and S0 return to the start height. The S2+22 counter is reduced by 3
    // but not below 0, so 2 becomes 0 and 10 becomes 7.
    l_restoreHeight:
        c.S0 = _m.ReadU32(c.SP + 76);
        c.V0 = _m.ReadU32(c.GP + 1136);
        _m.WriteU32(c.V0 + 28, c.S0);
        c.V0 = (uint)(short)_m.ReadU16(c.S2 + 22);
        c.V1 = _m.ReadU16(c.S2 + 22);
        c.V0 = c.V0 - 3;
        if ((int)c.V0 >= 0)
        {
            c.V0 = c.V1 - 3;
        }
        else
        {
            c.V0 = c.V1 - 3;
            c.V0 = 0;
        }
        _m.WriteU16(c.S2 + 22, (ushort)c.V0);
        goto l_afterFloor;
    // The middle component becomes the start height minus S7.
    l_checkFloor:
        c.A0 = (uint)((int)c.V0 >> 16);
        c.V0 = _m.ReadU32(c.SP + 76);
        c.V1 = _m.ReadU32(c.GP + 1136);
        c.A1 = c.V0 - c.A0;
        _m.WriteU32(c.V1 + 28, c.A1);
        c.V0 = _m.ReadU32(c.S2 + 4);
        c.V0 = c.V0 & 512;
        if (c.V0 == 0)
        {
            // With S2+4 bit 512 clear, the probe is made 300 below the lowered height at the moved
            // position.
            c.A0 = _m.ReadU32(c.V1 + 24);
            c.A2 = _m.ReadU32(c.V1 + 32);
            c.A1 = c.A1 - 300;
            c.RA = 2147682052;
            func_800310DC(c, m);
            c.S0 = c.V0;
            // If result bit 4 is set, the move is pushed back only when S2+4 bit 4096 is clear and
            // the counter is zero. Otherwise S0 takes the result's upper half.
            c.V0 = c.S0 & 4;
            if (c.V0 != 0)
            {
                c.V0 = _m.ReadU32(c.S2 + 4);
                c.V0 = c.V0 & 4096;
                if (c.V0 == 0)
                {
                    c.V0 = (uint)(short)_m.ReadU16(c.S2 + 22);
                    if (c.V0 == 0)
                    {
                        c.V0 = c.S3 & 64;
                        goto l_pushBack;
                    }
                    c.V0 = c.S3 & 64;
                }
                c.S0 = (uint)((int)c.S0 >> 16);
            }
            else
            {
                // If result bit 4 is clear, the move is pushed back when the word at +40 of the
                // GP+1140 object exceeds the result's upper half by 401 or more.
                c.V0 = _m.ReadU32(c.GP + 1140);
                c.V0 = _m.ReadU32(c.V0 + 40);
                c.S0 = (uint)((int)c.S0 >> 16);
                c.V0 = c.V0 - c.S0;
                c.V0 = (uint)((int)c.V0 < 401 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = c.S3 & 64;
                    goto l_pushBack;
                }
                c.V0 = c.S3 & 64;
            }
        }
        else
        {
            // With bit 512 set, the start height itself is lowered by S7. SP+76, the object's
            // middle component and S0 all take that value.
            c.V0 = _m.ReadU32(c.SP + 76);
            c.V0 = c.V0 - c.A0;
            c.S0 = c.V0;
            _m.WriteU32(c.SP + 76, c.V0);
            _m.WriteU32(c.V1 + 28, c.S0);
        }
    l_afterFloor:
        c.V0 = (uint)(short)_m.ReadU16(c.S2 + 22);
        if (c.V0 != 0)
        {
            // While the counter runs, S2+20 keeps the lowest S0 seen.
            c.V0 = (uint)(short)_m.ReadU16(c.S2 + 20);
            c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
            if (c.V0 != 0)
            {
                _m.WriteU16(c.S2 + 20, (ushort)c.S0);
            }
            // The counter drops by one whenever the middle component is below S0 + 300. With S0 =
            // 1000, a middle of 1200 decrements it and 1400 does not.
            c.V0 = _m.ReadU32(c.GP + 1136);
            c.V1 = _m.ReadU32(c.V0 + 28);
            c.V0 = (uint)((int)c.V1 < (int)c.S0 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = c.V1 - c.S0;
            }
            else
            {
                c.V0 = c.V1 - c.S0;
                c.V1 = (uint)((int)c.V0 >> 31);
                c.V0 = c.V0 ^ c.V1;
                c.V0 = c.V0 - c.V1;
                c.V0 = (uint)((int)c.V0 < 300 ? 1 : 0);
                if (c.V0 == 0)
                {
                    goto l_checkTimer;
                }
            }
            c.V0 = _m.ReadU16(c.S2 + 22);
            c.V0 = c.V0 - 1;
            _m.WriteU16(c.S2 + 22, (ushort)c.V0);
        l_checkTimer:
            c.V0 = (uint)(short)_m.ReadU16(c.S2 + 22);
            if (c.V0 != 0)
            {
                c.V0 = _m.ReadU32(c.S2 + 4);
                c.S0 = (uint)(short)_m.ReadU16(c.S2 + 20);
                c.V0 = c.V0 | 1;
                _m.WriteU32(c.S2 + 4, c.V0);
            }
        }
        // When S0 is at or above the middle component, nothing changes here.
        c.V0 = _m.ReadU32(c.GP + 1136);
        c.V1 = _m.ReadU32(c.V0 + 28);
        c.V0 = (uint)((int)c.S0 < (int)c.V1 ? 1 : 0);
        if (c.V0 == 0)
        {
            c.V0 = c.S0 + 300;
            goto l_savePosition;
        }
        // A drop of more than 300 with the counter idle stores S0 in S2+20 and starts the counter
        // at 30. The middle component is lowered to S0 in either case. For example, a middle of
        // 2000 with S0 = 1500 starts the counter and sets the middle to 1500.
        c.V0 = c.S0 + 300;
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V0 = (uint)(short)_m.ReadU16(c.S2 + 22);
            if (c.V0 != 0)
            {
                c.V0 = 30;
            }
            else
            {
                c.V0 = 30;
                _m.WriteU16(c.S2 + 20, (ushort)c.S0);
                _m.WriteU16(c.S2 + 22, (ushort)c.V0);
            }
        }
        c.V0 = _m.ReadU32(c.GP + 1136);
        _m.WriteU32(c.V0 + 28, c.S0);
        goto l_savePosition;
    // S7 keeps the flags as they were before bit 1 is cleared and the counter is zeroed. The
    // snapshot's bit 128 skips the search.
    l_slide:
        c.S7 = _m.ReadU32(c.S2 + 4);
        c.V0 = 4294967294;
        _m.WriteU16(c.S2 + 22, (ushort)0);
        c.V0 = c.S7 & c.V0;
        _m.WriteU32(c.S2 + 4, c.V0);
        c.V0 = c.S7 & 128;
        if (c.V0 != 0)
        {
            c.V0 = c.S3 & 8;
            goto l_checkSlid;
        }
        c.V0 = c.S3 & 8;
        // The moved offset from the start is stored at SP+16..24. S6 becomes func_8009B1AC of its
        // full three-component squared length. S0 counts tries, S5 holds the angular offset, and
        // S1 keeps the angle the search started from.
        c.A0 = _m.ReadU32(c.GP + 1136);
        c.V1 = _m.ReadU32(c.SP + 72);
        c.V0 = _m.ReadU32(c.A0 + 24);
        c.V0 = c.V0 - c.V1;
        product = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        _m.WriteU32(c.SP + 16, c.V0);
        c.V0 = _m.ReadU32(c.A0 + 28);
        c.V1 = _m.ReadU32(c.SP + 76);
        c.A2 = c.LO;
        c.V0 = c.V0 - c.V1;
        product = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.V1 = _m.ReadU32(c.SP + 80);
        _m.WriteU32(c.SP + 20, c.V0);
        c.V0 = _m.ReadU32(c.A0 + 32);
        c.A1 = c.LO;
        c.V0 = c.V0 - c.V1;
        product = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.S0 = 0;
        c.S5 = c.S0;
        _m.WriteU32(c.SP + 24, c.V0);
        c.S1 = _m.ReadU16(c.S2 + 12);
        c.A0 = c.A2 + c.A1;
        c.V1 = c.LO;
        c.A0 = c.A0 + c.V1;
        c.RA = 2147682536;
        func_8009B1AC(c, m);
        c.S6 = c.V0;
    // Loop target for each retry. func_800A4B9C fills SP+56..64 from the offset at SP+16.
    l_slideLoop:
        Interrupts.Poll(c, m);
        c.A0 = c.SP + 16;
        c.A1 = c.SP + 56;
        c.RA = 2147682552;
        func_800A4B9C(c, m);
        // The probe point reaches 400 past the moved distance: start + SP56 * (S6 + 400) >> 12.
        // SP56 = 4096 with S6 = 300 gives 700.
        c.V0 = c.S6 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 = _m.ReadU32(c.SP + 56);
        c.V0 = c.V0 + 400;
        product = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.V0 = _m.ReadU32(c.SP + 72);
        c.T1 = c.LO;
        c.V1 = (uint)((int)c.T1 >> 12);
        c.V0 = c.V0 + c.V1;
        _m.WriteU32(c.SP + 32, c.V0);
        // The probe height is the object's current middle component when S2+4 bit 64 is set, else
        // the start height.
        c.V0 = _m.ReadU32(c.S2 + 4);
        c.V0 = c.V0 & 64;
        if (c.V0 == 0)
        {
            c.V0 = c.S6 << 16;
        }
        else
        {
            c.V0 = c.S6 << 16;
            c.V0 = _m.ReadU32(c.GP + 1136);
            c.T0 = _m.ReadU32(c.V0 + 28);
            c.V0 = c.S6 << 16;
            goto l_slideHeight;
        }
        c.T0 = _m.ReadU32(c.SP + 76);
    l_slideHeight:
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 = _m.ReadU32(c.SP + 64);
        c.V0 = c.V0 + 400;
        product = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.A0 = c.SP + 72;
        c.A1 = c.SP + 32;
        c.A2 = c.SP + 88;
        c.A3 = 9;
        _m.WriteU32(c.SP + 36, c.T0);
        c.V0 = _m.ReadU32(c.SP + 80);
        c.T1 = c.LO;
        c.V1 = (uint)((int)c.T1 >> 12);
        c.V0 = c.V0 + c.V1;
        _m.WriteU32(c.SP + 40, c.V0);
        c.RA = 2147682696;
        // A miss goes to l_noHit. A hit when the snapshot has bit 1 or the object flags have bit
        // 512 is treated as blocked; any other hit goes to the angle check.
        func_80049420(c, m);
        if (c.V0 == 0)
        {
            c.V0 = c.S7 & 1;
            goto l_noHit;
        }
        c.V0 = c.S7 & 1;
        if (c.V0 == 0)
        {
            c.V0 = _m.ReadU32(c.GP + 1136);
            c.V0 = _m.ReadU32(c.V0 + 20);
            c.V0 = c.V0 & 512;
            if (c.V0 == 0)
            {
                goto l_checkAngles;
            }
        }
    // Sets S2+4 bit 1. l_restorePosition below is also reached directly from l_noHit and
    // l_checkBlocked without setting that bit.
    l_setBlocked:
        Interrupts.Poll(c, m);
        c.V0 = _m.ReadU32(c.S2 + 4);
        c.V0 = c.V0 | 1;
        _m.WriteU32(c.S2 + 4, c.V0);
    // Puts the position back to the triple saved at S2+28..36 on an earlier call.
    l_restorePosition:
        Interrupts.Poll(c, m);
        c.A0 = _m.ReadU32(c.GP + 1136);
        c.V0 = _m.ReadU32(c.S2 + 28);
        c.A1 = _m.ReadU32(c.GP + 1376);
        _m.WriteU32(c.A0 + 24, c.V0);
        c.V0 = _m.ReadU32(c.S2 + 32);
        _m.WriteU32(c.A0 + 28, c.V0);
        c.V0 = _m.ReadU32(c.S2 + 36);
        _m.WriteU32(c.A0 + 32, c.V0);
        // SP+16 and SP+24 receive the gap to the GP+1376 object here, but the next lines overwrite
        // both before any call reads them.
        c.V0 = _m.ReadU32(c.A0 + 24);
        c.V1 = _m.ReadU32(c.A1 + 36);
        c.V0 = c.V0 - c.V1;
        _m.WriteU32(c.SP + 16, c.V0);
        c.V0 = _m.ReadU32(c.A0 + 32);
        c.V1 = _m.ReadU32(c.A1 + 44);
        c.V0 = c.V0 - c.V1;
        _m.WriteU32(c.SP + 24, c.V0);
        // Offset of the restored position from the start and its length S0, plus direction
        // SP+56..64 from func_800A4B9C.
        c.V0 = _m.ReadU32(c.A0 + 24);
        c.V1 = _m.ReadU32(c.SP + 72);
        c.V0 = c.V0 - c.V1;
        product = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        _m.WriteU32(c.SP + 16, c.V0);
        c.V0 = _m.ReadU32(c.A0 + 28);
        c.V1 = _m.ReadU32(c.SP + 76);
        c.A2 = c.LO;
        c.V0 = c.V0 - c.V1;
        product = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.V1 = _m.ReadU32(c.SP + 80);
        _m.WriteU32(c.SP + 20, c.V0);
        c.V0 = _m.ReadU32(c.A0 + 32);
        c.A1 = c.LO;
        c.V0 = c.V0 - c.V1;
        product = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        _m.WriteU32(c.SP + 24, c.V0);
        c.A0 = c.A2 + c.A1;
        c.V1 = c.LO;
        c.A0 = c.A0 + c.V1;
        c.RA = 2147682932;
        func_8009B1AC(c, m);
        c.A0 = c.SP + 16;
        c.A1 = c.SP + 56;
        c.S0 = c.V0;
        c.RA = 2147682948;
        func_800A4B9C(c, m);
        // Lengths are compared on their low 16 bits. If the restored point lies farther than S6
        // from the start, it is pulled in to start + direction * S6 >> 12 on all three components;
        // otherwise object+224..232 are zeroed. For example, S0 = 500 with S6 = 300 moves the
        // point to 300 along the direction.
        c.S0 = c.S0 << 16;
        c.V0 = c.S6 << 16;
        c.A1 = (uint)((int)c.V0 >> 16);
        c.V0 = (uint)((int)c.V0 < (int)c.S0 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V0 = _m.ReadU32(c.SP + 56);
            product = (long)(int)c.V0 * (long)(int)c.A1;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.A0 = _m.ReadU32(c.GP + 1136);
            c.V0 = _m.ReadU32(c.SP + 72);
            c.T1 = c.LO;
            c.V1 = (uint)((int)c.T1 >> 12);
            c.V0 = c.V0 + c.V1;
            _m.WriteU32(c.A0 + 24, c.V0);
            c.V0 = _m.ReadU32(c.SP + 60);
            product = (long)(int)c.V0 * (long)(int)c.A1;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.V0 = _m.ReadU32(c.SP + 76);
            c.T1 = c.LO;
            c.V1 = (uint)((int)c.T1 >> 12);
            c.V0 = c.V0 + c.V1;
            _m.WriteU32(c.A0 + 28, c.V0);
            c.V0 = _m.ReadU32(c.SP + 64);
            product = (long)(int)c.V0 * (long)(int)c.A1;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.V0 = _m.ReadU32(c.SP + 80);
            c.T1 = c.LO;
            c.V1 = (uint)((int)c.T1 >> 12);
            c.V0 = c.V0 + c.V1;
            _m.WriteU32(c.A0 + 32, c.V0);
        }
        else
        {
            c.V0 = _m.ReadU32(c.GP + 1136);
            _m.WriteU32(c.V0 + 224, 0);
            _m.WriteU32(c.V0 + 228, 0);
            _m.WriteU32(c.V0 + 232, 0);
        }
        // The angle is reset by func_8003B088 from the position to the start. S3 bit 8 marks the
        // slide as settled, which makes l_checkSlid skip saving the position.
        c.A1 = c.SP + 72;
        c.A2 = c.SP + 48;
        c.A0 = _m.ReadU32(c.GP + 1136);
        c.A3 = 0;
        c.A0 = c.A0 + 24;
        c.RA = 2147683120;
        func_8003B088(c, m);
        c.V0 = (uint)(short)_m.ReadU16(c.SP + 50);
        c.S3 = c.S3 | 8;
        _m.WriteU32(c.S2 + 12, c.V0);
        goto l_slideDone;
    // If the angle and the target's own angle are both within 63 of S4, the search stops and keeps
    // the current position.
    l_checkAngles:
        c.A1 = _m.ReadU32(c.S2 + 12);
        c.A0 = c.S4;
        c.RA = 2147683148;
        func_8005C6CC(c, m);
        c.V0 = c.V0 << 16;
        c.V1 = (uint)((int)c.V0 >> 16);
        c.V0 = (uint)((int)c.V0 >> 31);
        c.V1 = c.V1 ^ c.V0;
        c.V1 = c.V1 - c.V0;
        c.V1 = (uint)((int)c.V1 < 64 ? 1 : 0);
        if (c.V1 != 0)
        {
            c.V0 = _m.ReadU32(c.GP + 1376);
            c.V0 = _m.ReadU32(c.V0 + 128);
            c.A1 = (uint)(short)_m.ReadU16(c.V0 + 66);
            c.A0 = c.S4;
            c.RA = 2147683208;
            func_8005C6CC(c, m);
            c.V0 = c.V0 << 16;
            c.V1 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.V0 >> 31);
            c.V1 = c.V1 ^ c.V0;
            c.V1 = c.V1 - c.V0;
            c.V1 = (uint)((int)c.V1 < 64 ? 1 : 0);
            if (c.V1 != 0)
            {
                c.V0 = c.S3 & 8;
                goto l_checkSlid;
            }
            c.V0 = c.S3 & 8;
        }
        // Otherwise the hit offset is stored at SP+88..96, and the position is placed along the
        // direction at the hit length minus 400. A hit 1000 away leaves the position 600 from the
        // start.
        c.A1 = _m.ReadU32(c.SP + 88);
        c.V0 = _m.ReadU32(c.SP + 72);
        c.A1 = c.A1 - c.V0;
        product = (long)(int)c.A1 * (long)(int)c.A1;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.A0 = _m.ReadU32(c.SP + 92);
        c.V0 = _m.ReadU32(c.SP + 76);
        c.A3 = c.LO;
        c.A0 = c.A0 - c.V0;
        product = (long)(int)c.A0 * (long)(int)c.A0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.V1 = _m.ReadU32(c.SP + 96);
        c.V0 = _m.ReadU32(c.SP + 80);
        c.A2 = c.LO;
        c.V1 = c.V1 - c.V0;
        product = (long)(int)c.V1 * (long)(int)c.V1;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        _m.WriteU32(c.SP + 88, c.A1);
        _m.WriteU32(c.SP + 92, c.A0);
        _m.WriteU32(c.SP + 96, c.V1);
        c.A0 = c.A3 + c.A2;
        c.T0 = c.LO;
        c.A0 = c.A0 + c.T0;
        c.RA = 2147683336;
        func_8009B1AC(c, m);
        c.V0 = c.V0 - 400;
        c.V0 = c.V0 << 16;
        c.V1 = _m.ReadU32(c.SP + 56);
        c.V0 = (uint)((int)c.V0 >> 16);
        product = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.V1 = c.LO;
        c.A0 = (uint)((int)c.V1 >> 12);
        c.V1 = _m.ReadU32(c.SP + 72);
        c.A1 = _m.ReadU32(c.GP + 1136);
        c.V1 = c.V1 + c.A0;
        _m.WriteU32(c.A1 + 24, c.V1);
        c.V1 = _m.ReadU32(c.SP + 64);
        product = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.V0 = _m.ReadU32(c.SP + 80);
        c.V1 = c.LO;
        c.V1 = (uint)((int)c.V1 >> 12);
        c.V0 = c.V0 + c.V1;
        _m.WriteU32(c.A1 + 32, c.V0);
        goto l_checkSteps;
    // Unless S3 bit 4 is set, a second func_80049420 test runs in mode 8 from the position to the
    // triple at +40, with no output buffer. A hit restores the saved position.
    l_noHit:
        c.V0 = c.S3 & 4;
        if (c.V0 != 0)
        {
            c.A2 = 0;
        }
        else
        {
            c.A2 = 0;
            c.A1 = _m.ReadU32(c.GP + 1136);
            c.A3 = 8;
            c.A0 = c.A1 + 24;
            c.A1 = c.A1 + 40;
            c.RA = 2147683448;
            func_80049420(c, m);
            if (c.V0 != 0)
            {
                goto l_restorePosition;
            }
        }
        // After at least one alternate try that is not the 16th, a nonzero FP sets S2+4 bit 4
        // after odd tries and bit 2 after even ones. A turn made this step also sets S3 bit 16.
        if ((int)c.S0 <= 0)
        {
            c.V0 = 16;
        }
        else
        {
            c.V0 = 16;
            if (c.S0 != c.V0)
            {
                if (c.FP == 0)
                {
                    c.V0 = c.S0 & 1;
                }
                else
                {
                    c.V0 = c.S0 & 1;
                    c.V1 = _m.ReadU32(c.S2 + 4);
                    if (c.V0 != 0)
                    {
                        c.V0 = c.V1 | 4;
                    }
                    else
                    {
                        c.V0 = c.V1 | 4;
                        c.V0 = c.V1 | 2;
                    }
                    _m.WriteU32(c.S2 + 4, c.V0);
                }
                c.V0 = c.S3 & 1;
                if (c.V0 != 0)
                {
                    c.S3 = c.S3 | 16;
                }
            }
        }
        // S0 is the func_8005C6CC result for the starting angle S1 and the current angle. An
        // absolute value below 145 keeps the current angle.
        c.A1 = _m.ReadU32(c.S2 + 12);
        c.V0 = c.S1 << 16;
        c.S1 = (uint)((int)c.V0 >> 16);
        c.A0 = c.S1;
        c.RA = 2147683536;
        func_8005C6CC(c, m);
        c.S0 = c.V0;
        c.V1 = (uint)((int)c.S0 >> 31);
        c.V0 = c.S0 ^ c.V1;
        c.V0 = c.V0 - c.V1;
        c.V0 = (uint)((int)c.V0 < 145 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V0 = c.S3 & 8;
            goto l_checkSlid;
        }
        c.V0 = c.S3 & 8;
        // Otherwise the angle is set exactly 144 from S1: S1 − 144 when the result is
        // non-negative, S1 + 144 when negative. A result of 300 gives S1 − 144.
        if ((int)c.S0 >= 0)
        {
            c.V0 = 4294967152;
        }
        else
        {
            c.V0 = 4294967152;
            c.V0 = 144;
        }
        // The position is rebuilt from the start along entry (angle − 2048) & 4095, scaled by S6
        // >> 12; an angle of 100 uses index 2148.
        c.V0 = c.S1 + c.V0;
        c.A0 = 2148401152;
        c.A0 = c.A0 + 4576;
        _m.WriteU32(c.S2 + 12, c.V0);
        c.V0 = c.V0 - 2048;
        c.V0 = c.V0 & 4095;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V1 = c.S6 << 16;
        c.V0 = (uint)(short)_m.ReadU16(c.V0);
        c.V1 = (uint)((int)c.V1 >> 16);
        product = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.T1 = c.LO;
        c.A1 = (uint)((int)c.T1 >> 12);
        _m.WriteU32(c.SP + 16, c.A1);
        c.V0 = _m.ReadU32(c.S2 + 12);
        c.V0 = c.V0 - 2048;
        c.V0 = c.V0 & 4095;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = (uint)(short)_m.ReadU16(c.V0 + 2);
        product = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.T1 = c.LO;
        c.V0 = (uint)((int)c.T1 >> 12);
        _m.WriteU32(c.SP + 24, c.V0);
        c.V0 = _m.ReadU32(c.SP + 72);
        c.A0 = _m.ReadU32(c.GP + 1136);
        c.V0 = c.V0 + c.A1;
        _m.WriteU32(c.A0 + 24, c.V0);
        c.V0 = _m.ReadU32(c.SP + 80);
        c.V1 = _m.ReadU32(c.SP + 24);
        c.V0 = c.V0 + c.V1;
        _m.WriteU32(c.A0 + 32, c.V0);
        goto l_slideDone;
    // The 16th try without a clear path counts as blocked.
    l_checkSteps:
        c.V0 = 16;
        if (c.S0 == c.V0)
        {
            goto l_setBlocked;
        }
        // Measures how far the settled position ended up from the start.
        c.A0 = _m.ReadU32(c.GP + 1136);
        c.V1 = _m.ReadU32(c.SP + 72);
        c.V0 = _m.ReadU32(c.A0 + 24);
        c.V0 = c.V0 - c.V1;
        product = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        _m.WriteU32(c.SP + 88, c.V0);
        c.V0 = _m.ReadU32(c.A0 + 28);
        c.V1 = _m.ReadU32(c.SP + 76);
        c.A2 = c.LO;
        c.V0 = c.V0 - c.V1;
        product = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.V1 = _m.ReadU32(c.SP + 80);
        _m.WriteU32(c.SP + 92, c.V0);
        c.V0 = _m.ReadU32(c.A0 + 32);
        c.A1 = c.LO;
        c.V0 = c.V0 - c.V1;
        product = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        _m.WriteU32(c.SP + 96, c.V0);
        c.A0 = c.A2 + c.A1;
        c.V1 = c.LO;
        c.A0 = c.A0 + c.V1;
        c.RA = 2147683836;
        func_8009B1AC(c, m);
        c.V0 = c.V0 << 16;
        c.V1 = c.S6 << 16;
        // When it is still shorter than S6 (compared on low 16 bits), the offset grows by 50 each
        // try and alternates in sign. Odd tries use S1 − S5 and even ones S1 + S5, giving S1 − 50,
        // S1 + 100, S1 − 150 and so on. A long enough result ends the search.
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        if (c.V0 == 0)
        {
            c.A0 = c.S5 + 50;
        }
        else
        {
            c.A0 = c.S5 + 50;
            c.S0 = c.S0 + 1;
            c.V0 = c.S0 & 1;
            if (c.V0 == 0)
            {
                c.S5 = c.A0;
            }
            else
            {
                c.S5 = c.A0;
                c.V1 = c.S1 << 16;
                c.V1 = (uint)((int)c.V1 >> 16);
                c.V0 = c.A0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V1 = c.V1 - c.V0;
                goto l_storeSlideAngle;
            }
            c.V1 = c.S1 << 16;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.A0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V1 = c.V1 + c.V0;
        // The new angle is stored and the position is rebuilt along entry (angle − 2048) at
        // distance S6 before looping back to probe again.
        l_storeSlideAngle:
            _m.WriteU32(c.S2 + 12, c.V1);
            c.A0 = 2148401152;
            c.A0 = c.A0 + 4576;
            c.V0 = _m.ReadU32(c.S2 + 12);
            c.V1 = c.S6 << 16;
            c.V0 = c.V0 - 2048;
            c.V0 = c.V0 & 4095;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = (uint)(short)_m.ReadU16(c.V0);
            c.V1 = (uint)((int)c.V1 >> 16);
            product = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.T1 = c.LO;
            c.A1 = (uint)((int)c.T1 >> 12);
            _m.WriteU32(c.SP + 16, c.A1);
            c.V0 = _m.ReadU32(c.S2 + 12);
            c.V0 = c.V0 - 2048;
            c.V0 = c.V0 & 4095;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = (uint)(short)_m.ReadU16(c.V0 + 2);
            product = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.T1 = c.LO;
            c.V0 = (uint)((int)c.T1 >> 12);
            _m.WriteU32(c.SP + 24, c.V0);
            c.V0 = _m.ReadU32(c.SP + 72);
            c.A0 = _m.ReadU32(c.GP + 1136);
            c.V0 = c.V0 + c.A1;
            _m.WriteU32(c.A0 + 24, c.V0);
            c.V0 = _m.ReadU32(c.SP + 80);
            c.V1 = _m.ReadU32(c.SP + 24);
            c.V0 = c.V0 + c.V1;
            _m.WriteU32(c.A0 + 32, c.V0);
            goto l_slideLoop;
        }
    // Position saving and the final floor classification are skipped when the slide settled (S3
    // bit 8) or when S2+4 bit 512 is set.
    l_slideDone:
        c.V0 = c.S3 & 8;
    l_checkSlid:
        if (c.V0 != 0)
        {
            goto l_saveFlags;
        }
        c.V0 = _m.ReadU32(c.S2 + 4);
        c.V0 = c.V0 & 512;
        if (c.V0 != 0)
        {
            goto l_saveFlags;
        }
        // Probes at the current position. A1 is the result's upper half minus 300 and is also
        // stored at SP+36.
        c.V0 = _m.ReadU32(c.GP + 1136);
        c.V1 = _m.ReadU32(c.V0 + 28);
        _m.WriteU32(c.SP + 20, c.V1);
        c.A0 = _m.ReadU32(c.V0 + 24);
        c.A1 = _m.ReadU32(c.V0 + 28);
        c.A2 = _m.ReadU32(c.V0 + 32);
        c.RA = 2147684136;
        func_800310DC(c, m);
        c.S4 = c.V0;
        c.V0 = (uint)((int)c.S4 >> 16);
        c.A1 = c.V0 - 300;
        c.V0 = c.S3 & 32;
        if (c.V0 == 0)
        {
            _m.WriteU32(c.SP + 36, c.A1);
        }
        else
        {
            _m.WriteU32(c.SP + 36, c.A1);
            // With S3 bit 32, when result bit 4 is clear and its low two bits are not both set,
            // the height is compared against the GP+1140 object's +40. Their low halfwords are
            // subtracted, the sign comes from the full-word difference, and below 600 the middle
            // component takes A1.
            c.V0 = c.S4 & 4;
            if (c.V0 != 0)
            {
                c.V1 = c.S4 & 65527;
                goto l_checkFloorType;
            }
            c.V1 = c.S4 & 65527;
            c.V1 = c.S4 & 3;
            c.V0 = 3;
            if (c.V1 == c.V0)
            {
                c.V1 = c.S4 & 65527;
                goto l_compareFloorType;
            }
            c.V1 = c.S4 & 65527;
            c.V1 = _m.ReadU32(c.GP + 1140);
            c.A0 = _m.ReadU16(c.SP + 36);
            c.V0 = _m.ReadU16(c.V1 + 40);
            c.V1 = _m.ReadU32(c.V1 + 40);
            c.V0 = c.V0 - c.A0;
            c.V1 = c.V1 - c.A1;
            c.V1 = (uint)((int)c.V1 >> 31);
            c.V0 = c.V0 ^ c.V1;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.V0 < 600 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V1 = c.S4 & 65527;
                goto l_checkFloorType;
            }
            c.V1 = c.S4 & 65527;
            c.V0 = _m.ReadU32(c.GP + 1136);
            _m.WriteU32(c.V0 + 28, c.A1);
        }
        // Mask 65527 keeps the low 16 bits with bit 8 cleared. A value of exactly 3 sets S2+4 bits
        // 2 and 4; exactly 4 goes to l_checkBlocked; any other value just saves.
        c.V1 = c.S4 & 65527;
    l_checkFloorType:
        c.V0 = 3;
    l_compareFloorType:
        if (c.V1 == c.V0)
        {
            c.V0 = 4;
        }
        else
        {
            c.V0 = 4;
            if (c.V1 == c.V0)
            {
                c.V0 = c.S3 & 1;
                goto l_checkBlocked;
            }
            c.V0 = c.S3 & 1;
            goto l_savePosition;
        }
        c.V0 = _m.ReadU32(c.S2 + 4);
        c.V0 = c.V0 | 6;
        _m.WriteU32(c.S2 + 4, c.V0);
        goto l_savePosition;
    // With S3 bit 1 and FP zero, the position is saved. Otherwise it is restored, unless the word
    // at base−4564 equals 22 or S2+4 bit 128 is set. The restore path ends with S3 bit 8 set, so
    // it does not come back here.
    l_checkBlocked:
        if (c.V0 == 0)
        {
            c.V0 = 2148466688;
        }
        else
        {
            c.V0 = 2148466688;
            if (c.FP == 0)
            {
                goto l_savePosition;
            }
        }
        c.V1 = _m.ReadU32(c.V0 - 4564);
        c.V0 = 22;
        if (c.V1 != c.V0)
        {
            c.V0 = _m.ReadU32(c.S2 + 4);
            c.V0 = c.V0 & 128;
            if (c.V0 == 0)
            {
                goto l_restorePosition;
            }
        }
    // Stores the final position in S2+28..36. Later steps read it back when restoring and in the
    // bit-1 distance check.
    l_savePosition:
        c.V1 = _m.ReadU32(c.GP + 1136);
        c.V0 = _m.ReadU32(c.V1 + 24);
        _m.WriteU32(c.S2 + 28, c.V0);
        c.V0 = _m.ReadU32(c.V1 + 28);
        _m.WriteU32(c.S2 + 32, c.V0);
        c.V0 = _m.ReadU32(c.V1 + 32);
        _m.WriteU32(c.S2 + 36, c.V0);
    // S2+8 receives a copy of S2+4 after every change made during this step.
    l_saveFlags:
        c.V0 = _m.ReadU32(c.S2 + 4);
        if (c.FP != 0)
        {
            _m.WriteU32(c.S2 + 8, c.V0);
        }
        else
        {
            _m.WriteU32(c.S2 + 8, c.V0);
            // With FP zero, the halfwords at object+240 and +242 each lose a third of their value.
            // The high word of a multiply by 1431655766, corrected by the sign bit, gives a
            // division by 3 rounded toward zero. For example, 300 becomes 200 and −7 becomes −5.
            c.A3 = _m.ReadU32(c.GP + 1136);
            c.T0 = 1431633920;
            c.A2 = _m.ReadU16(c.A3 + 240);
            c.T0 = c.T0 | 21846;
            c.V1 = c.A2 << 16;
            c.V0 = (uint)((int)c.V1 >> 16);
            product = (long)(int)c.V0 * (long)(int)c.T0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.A1 = _m.ReadU16(c.A3 + 242);
            c.T2 = c.HI;
            c.A0 = c.A1 << 16;
            c.V0 = (uint)((int)c.A0 >> 16);
            product = (long)(int)c.V0 * (long)(int)c.T0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.V1 = (uint)((int)c.V1 >> 31);
            c.A0 = (uint)((int)c.A0 >> 31);
            c.V1 = c.T2 - c.V1;
            c.A2 = c.A2 - c.V1;
            _m.WriteU16(c.A3 + 240, (ushort)c.A2);
            c.V0 = c.HI;
            c.A0 = c.V0 - c.A0;
            c.A1 = c.A1 - c.A0;
            _m.WriteU16(c.A3 + 242, (ushort)c.A1);
        }
        // S3 bit 16, set by angle limiting or the slide search, writes 15 to the halfword at
        // object+244.
        c.V0 = c.S3 & 16;
        if (c.V0 == 0)
        {
            c.V0 = 15;
        }
        else
        {
            c.V0 = 15;
            c.V1 = _m.ReadU32(c.GP + 1136);
            _m.WriteU16(c.V1 + 244, (ushort)c.V0);
        }
    // Reloads every register saved on entry and releases the 144-byte frame.
    l_exit:
        c.RA = _m.ReadU32(c.SP + 140);
        c.FP = _m.ReadU32(c.SP + 136);
        c.S7 = _m.ReadU32(c.SP + 132);
        c.S6 = _m.ReadU32(c.SP + 128);
        c.S5 = _m.ReadU32(c.SP + 124);
        c.S4 = _m.ReadU32(c.SP + 120);
        c.S3 = _m.ReadU32(c.SP + 116);
        c.S2 = _m.ReadU32(c.SP + 112);
        c.S1 = _m.ReadU32(c.SP + 108);
        c.S0 = _m.ReadU32(c.SP + 104);
        c.SP = c.SP + 144;
        return;
    }
}
