/*
 * Runs a set of routines, each acting on a CpuContext register file and its memory. They share a
 * record reached through the pointer word at 0x800F0000 - 0x24C4, whose +0x530 field leads to a
 * second record, and an object pointer kept at scratchpad 0x1F8000A4, whose +0x90 field points to
 * a state block with a step counter at +4. Several routines run a timed ramp: while the counter is
 * below a limit they bump it, call func_8005AF44 and add its result into an accumulator, and they
 * make a different call once the limit is reached. func_800133CC_ee, func_8001355C and
 * func_80013A94 each end by dispatching to 0x80013B5C, which writes halfwords into the shared
 * record when its flag, owner and sign checks pass; func_80013468 and func_80013970_ee write the
 * +0x6DC halfword themselves only when the signed byte at +0x36 is negative, the case
 * func_80013B5C_ee skips. Each framed routine saves RA and the saved registers it uses, sets RA
 * before every call, then restores them and returns with V0 set to zero.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
using System.Runtime.CompilerServices;
using static Recompiled.MediEvil_game;

namespace Recompiled;

public static partial class MediEvil_ee {
    /// <summary>
    /// Asks func_8005E1DC about 0x12. Only when it answers 1, the second record has flag bit
    /// 0x10000000 set and its +0x88 pointer leads to the scratchpad object, it calls
    /// func_80046D74(2, 1) and stores that 1 into field +20 of the record behind 0x800F0000 -
    /// 0x1688. Whatever the outcome, it then dispatches to 0x80013B5C.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800133CC_ee(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP -= 32;
        c.V0 = 0x800F0000;
        c.V0 = mem.ReadU32(c.V0 - 0x24C4);
        mem.WriteU32(c.SP + 24, c.RA);
        mem.WriteU32(c.SP + 20, c.S1);
        mem.WriteU32(c.SP + 16, c.S0);
        // S0 is callee-saved, so the second record survives the call to func_8005E1DC and is still
        // there for the flag and owner checks.
        c.S0 = mem.ReadU32(c.V0 + 0x530);
        c.A0 = 0x12;
        c.RA = 0x800133F0;
        func_8005E1DC(c, m);
        // The result is kept in S1 because V0 is reused for the comparison and later loads; on the
        // one path that stores it, the value is always 1.
        c.S1 = c.V0;
        c.V0 = 1;
        // V1 gets the same mask on both sides of this branch, so its value does not depend on
        // which way the branch went.
        if (c.S1 != c.V0) {
            c.V1 = 0x10000000;
        } else {
            c.V1 = 0x10000000;
            c.V0 = mem.ReadU32(c.S0 + 0x50);
            c.V0 &= c.V1;
            if (c.V0 == 0) {
                c.V1 = 0x1F800000;
            } else {
                c.V1 = 0x1F800000;
                // Owner check: the word that +0x88 points to must equal the object pointer at
                // scratchpad 0x1F8000A4.
                c.V0 = mem.ReadU32(c.S0 + 0x88);
                c.A0 = mem.ReadU32(c.V0);
                c.V0 = mem.ReadU32(c.V1 + 0xA4);
                if (c.A0 != c.V0) {
                    c.A0 = 2;
                } else {
                    c.A0 = 2;
                    c.A1 = 1;
                    c.RA = 0x80013438;
                    func_80046D74(c, m);
                    c.V0 = 0x800F0000;
                    c.V0 = mem.ReadU32(c.V0 - 0x1688);
                    mem.WriteU32(c.V0 + 20, c.S1);
                }
            }
        }
        c.RA = 0x80013450;
        // Runs on every path, including when func_8005E1DC returned something other than 1.
        Dispatcher.Call(c, m, 0x80013B5C);
        c.RA = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.V0 = 0;
        c.SP += 32;
    }
    /// <summary>
    /// Drives a 90-step ramp on the scratchpad object's state block. While the counter at +4 is
    /// below 90, it advances the counter and calls func_8005AF44(2, -1400, 90, old counter). It
    /// adds the result into the accumulator at +0x10 and passes the accumulator's upper 16 bits to
    /// func_800485EC with the object's +0x24 and +0x2C words. Once the limit is reached, it calls
    /// func_80046D74(3, 1) on each call. It then runs the shared +0x6DC adjustment with an offset
    /// of 0x578.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013468(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP -= 32;
        mem.WriteU32(c.SP + 20, c.S1);
        c.S1 = 0x1F800000;
        c.V0 = mem.ReadU32(c.S1 + 0xA4);
        mem.WriteU32(c.SP + 24, c.RA);
        mem.WriteU32(c.SP + 16, c.S0);
        c.S0 = mem.ReadU32(c.V0 + 0x90);
        c.A3 = mem.ReadU32(c.S0 + 4);
        // The compare is signed, so a negative counter also counts as below the limit. Example:
        // counter 89 passes and becomes 90, and the next call takes the limit branch; starting
        // from 0 this gives 90 ramp calls.
        c.V0 = (uint)((int)c.A3 < 90 ? 1 : 0);
        if (c.V0 == 0) {
            c.A0 = 2;
        } else {
            c.A0 = 2;
            // 0xFFFFFA88 is -1400 as a signed word, the same size as the 0x578 offset used in the
            // tail.
            c.A1 = 0xFFFFFA88;
            c.A2 = 90;
            // The new counter is written back before the call, while A3 still holds the old value
            // and goes to func_8005AF44 as its fourth argument.
            c.V0 = c.A3 + 1;
            mem.WriteU32(c.S0 + 4, c.V0);
            c.RA = 0x800134B0;
            func_8005AF44(c, m);
            c.A3 = 1;
            c.A1 = mem.ReadU32(c.S0 + 0x10);
            // The object pointer is reloaded from the scratchpad after the call rather than kept
            // in a register.
            c.V1 = mem.ReadU32(c.S1 + 0xA4);
            c.A1 += c.V0;
            mem.WriteU32(c.S0 + 0x10, c.A1);
            c.A0 = mem.ReadU32(c.V1 + 0x24);
            c.A2 = mem.ReadU32(c.V1 + 0x2C);
            // The arithmetic shift keeps the sign: an accumulator of 0x00028000 passes 2, and
            // 0xFFFF8000 passes -1.
            c.A1 = (uint)((int)c.A1 >> 16);
            c.RA = 0x800134D4;
            func_800485EC(c, m);
            c.V0 = 0x800F0000;
            // Both branches leave V0 = 0x800F0000 for the tail, which uses it as the base for the
            // shared pointer word.
            goto loc_80016F38;
        }
        c.A0 = 3;
        c.A1 = 1;
        c.RA = 0x800134E8;
        func_80046D74(c, m);
        c.V0 = 0x800F0000;
    // Tail: A1 becomes the shared record and A0 the second record taken from its +0x530 field.
    loc_80016F38:
        c.A1 = mem.ReadU32(c.V0 - 0x24C4);
        c.A0 = mem.ReadU32(c.A1 + 0x530);
        c.V1 = mem.ReadU32(c.A0 + 0x80);
        c.V0 = 0x800D0000;
        c.V1 = mem.ReadU32(c.V1 + 0x80);
        c.V0 += 0x4FB4;
        // The halfword at +0x6DC is rewritten only when two things hold: the second record's +0x80
        // object does not hold 0x800D4FB4 at its own +0x80, and the signed byte at +0x36 is
        // negative. Otherwise nothing is stored.
        if (c.V1 != c.V0) {
            c.V0 = unchecked((uint)(sbyte)mem.ReadU8(c.A0 + 0x36));
            if ((int)c.V0 >= 0) {
                c.V0 = 0x1F800000;
            } else {
                c.V0 = 0x1F800000;
                c.V0 = mem.ReadU32(c.V0 + 0xA4);
                c.V0 = mem.ReadU32(c.V0 + 0xC);
                c.V0 = mem.ReadU16(c.V0 + 0x16);
                // The stored value is the halfword read through the object's +0xC pointer, minus
                // 0x578, truncated to 16 bits: a source of 0x100 stores 0xFB88.
                c.V0 -= 0x578;
                mem.WriteU16(c.A1 + 0x6DC, (ushort)c.V0);
            }
        }
        c.RA = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.V0 = 0;
        c.SP += 32;
    }
    /// <summary>
    /// Chooses a func_80046D74 call from the byte at 0x800F0000 - 0x16C1: values 1 to 4 call it
    /// with (4, 1), exactly 5 calls it with (7, 1), and 0 or anything above 5 skips it. Next, if
    /// the bytes at +0x15 and +0x16 of the block at 0x800F0000 - 0x16D4 are both non-zero, it
    /// clears the word at 0x800F0000 + 0x1710 and calls func_80046D74(5, 1). It always ends by
    /// dispatching to 0x80013B5C.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001355C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = 0x800F0000;
        // func_80013AB4 clears this byte once its own counter reaches 20.
        c.V1 = mem.ReadU8(c.V0 - 0x16C1);
        c.SP -= 24;
        // The byte is zero-extended, so this signed compare behaves as unsigned: 0 to 4 go one
        // way, 5 to 255 the other.
        c.V0 = (uint)((int)c.V1 < 5 ? 1 : 0);
        if (c.V0 == 0) {
            mem.WriteU32(c.SP + 16, c.RA);
        } else {
            mem.WriteU32(c.SP + 16, c.RA);
            // Zero takes the below-5 branch but jumps past the call straight to the second check.
            if (c.V1 != 0) {
                c.A0 = 4;
                goto loc_800163C4;
            }
            c.A0 = 4;
            c.V0 = 0x800F0000;
            goto loc_800164E0;
        }
        c.V0 = 5;
        // Any value from 6 to 255 also skips the call.
        if (c.V1 != c.V0) {
            c.V0 = 0x800F0000;
            goto loc_800164E0;
        }
        c.V0 = 0x800F0000;
        c.A0 = 7;
    // Shared call site: A0 is 4 or 7 depending on which branch arrived here.
    loc_800163C4:
        c.A1 = 1;
        c.RA = 0x8001359C;
        func_80046D74(c, m);
        c.V0 = 0x800F0000;
    // V1 is the block base, and both flag bytes must be non-zero for the second call.
    loc_800164E0:
        c.V1 = c.V0 - 0x16D4;
        c.V0 = mem.ReadU8(c.V1 + 0x15);
        if (c.V0 != 0) {
            c.V0 = mem.ReadU8(c.V1 + 0x16);
            if (c.V0 == 0) {
                c.V0 = 0x800F0000;
            } else {
                c.V0 = 0x800F0000;
                // The word is cleared before func_80046D74(5, 1) runs.
                mem.WriteU32(c.V0 + 0x1710, 0);
                c.A0 = 5;
                c.A1 = 1;
                c.RA = 0x800135D4;
                func_80046D74(c, m);
            }
        }
        c.RA = 0x800135DC;
        Dispatcher.Call(c, m, 0x80013B5C);
        c.RA = mem.ReadU32(c.SP + 16);
        c.V0 = 0;
        c.SP += 24;
    }
    /// <summary>
    /// Runs a two-mode timer on the object's state block (S3). It then rebuilds the object's
    /// nine-halfword block at +0x10 from three halfwords in the record at object+0x80 (S4). When
    /// the second record owns this object, it also adds three derived values into words +0xBC,
    /// +0xC0 and +0xC4 of the second record's +0x80 object.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800135EC_ee(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP -= 64;
        c.V0 = 0x1F800000;
        c.V1 = 0x800F0000;
        c.V0 = mem.ReadU32(c.V0 + 0xA4);
        c.A0 = 1;
        mem.WriteU32(c.SP + 60, c.RA);
        mem.WriteU32(c.SP + 56, c.S6);
        mem.WriteU32(c.SP + 52, c.S5);
        mem.WriteU32(c.SP + 48, c.S4);
        mem.WriteU32(c.SP + 44, c.S3);
        mem.WriteU32(c.SP + 40, c.S2);
        mem.WriteU32(c.SP + 36, c.S1);
        mem.WriteU32(c.SP + 32, c.S0);
        c.S3 = mem.ReadU32(c.V0 + 0x90);
        c.S4 = mem.ReadU32(c.V0 + 0x80);
        c.V0 = mem.ReadU32(c.V1 - 0x24C4);
        // The first word of the state block selects the mode; A0 already holds 1 for the
        // comparison and is reused as the first argument to func_8005AF44 on the mode-1 path.
        c.V1 = mem.ReadU32(c.S3);
        c.S6 = mem.ReadU32(c.V0 + 0x530);
        // Mode 1 runs up to 15 steps with func_8005AF44(1, 0x100, 15, old counter). When the
        // counter reaches 15, mode and counter are both reset to 0 and func_80023058(8, 0) is
        // called, so later calls take the other branch.
        if (c.V1 == c.A0) {
            c.A3 = mem.ReadU32(c.S3 + 4);
            c.V0 = (uint)((int)c.A3 < 15 ? 1 : 0);
            if (c.V0 == 0) {
                c.A2 = 15;
            } else {
                c.A2 = 15;
                c.A1 = 0x00000100;
                c.V0 = c.A3 + c.A0;
                goto loc_80013760;
            }
            c.A0 = 8;
            c.A1 = 0;
            mem.WriteU32(c.S3, 0);
            mem.WriteU32(c.S3 + 4, 0);
            c.RA = 0x80013670;
            func_80023058(c, m);
            goto loc_80013944;
        }
        c.A3 = mem.ReadU32(c.S3 + 4);
        // Any other mode runs up to 60 steps with func_8005AF44(0, -0x100, 60, old counter). After
        // 60, each call goes to the limit path, which does not reset the counter.
        c.V0 = (uint)((int)c.A3 < 60 ? 1 : 0);
        if (c.V0 == 0) {
            c.A0 = 0;
            goto loc_8001387C;
        }
        c.A0 = 0;
        c.A1 = 0xFFFFFF00;
        c.A2 = 60;
        c.V0 = c.A3 + 1;
    // Shared ramp step: stores the new counter, calls func_8005AF44 with the mode's arguments and
    // adds its result to the accumulator word at +8.
    loc_80013760:
        mem.WriteU32(c.S3 + 4, c.V0);
        c.RA = 0x800136A0;
        func_8005AF44(c, m);
        c.V1 = mem.ReadU32(c.S3 + 8);
        c.V1 += c.V0;
        mem.WriteU32(c.S3 + 8, c.V1);
        goto loc_80013944;
    // Limit path: calls func_80046D74(3, 1) and zeroes the accumulator. It passes the +0x24 word
    // to func_8006820C with 1 only when that word is not -1, then sets it to -1 so it is passed
    // only once.
    loc_8001387C:
        c.A0 = 3;
        c.A1 = 1;
        c.RA = 0x800136C0;
        func_80046D74(c, m);
        c.A0 = mem.ReadU32(c.S3 + 0x24);
        c.S0 = 0xFFFFFFFF;
        if (c.A0 != c.S0) {
            c.A1 = 1;
            c.RA = 0x800136D8;
            func_8006820C(c, m);
            mem.WriteU32(c.S3 + 0x24, c.S0);
        }
        mem.WriteU32(c.S3 + 8, 0);
    // Reads the signed halfword at +0xA, which overlaps the accumulator word at +8, and multiplies
    // it by the signed bytes at +12 and +13. Only the low 16 bits of each product are stored, into
    // S4+0x40 and S4+0x44: 0x10 times -2 stores 0xFFE0.
    loc_80013944:
        c.V1 = unchecked((uint)(short)mem.ReadU16(c.S3 + 0xA));
        c.V0 = unchecked((uint)(sbyte)mem.ReadU8(c.S3 + 12));
        long _mult_result = (long)((int)c.V1) * ((int)c.V0);
        c.LO = (uint)(_mult_result);
        c.HI = (uint)(_mult_result >> 32);
        c.T1 = c.LO;
        mem.WriteU16(c.S4 + 0x40, (ushort)c.T1);
        c.V1 = unchecked((uint)(short)mem.ReadU16(c.S3 + 0xA));
        c.V0 = unchecked((uint)(sbyte)mem.ReadU8(c.S3 + 13));
        long _mult_result_2 = (long)((int)c.V1) * ((int)c.V0);
        c.LO = (uint)(_mult_result_2);
        c.HI = (uint)(_mult_result_2 >> 32);
        c.S5 = 0x1F800000;
        // S1 holds 0x1000 for every pattern write below.
        c.S1 = 0x1000;
        c.A1 = mem.ReadU32(c.S5 + 0xA4);
        c.T1 = c.LO;
        mem.WriteU16(c.S4 + 0x44, (ushort)c.T1);
        // Resets the object's halfwords at +0x10 to +0x21 to 0x1000 at the first, fifth and ninth
        // positions and zero elsewhere, then passes the signed S4+0x42 value and that block to
        // func_800AC700.
        mem.WriteU32(c.A1 + 0x10, c.S1);
        mem.WriteU32(c.A1 + 0x14, 0);
        mem.WriteU32(c.A1 + 0x18, c.S1);
        mem.WriteU32(c.A1 + 0x1C, 0);
        mem.WriteU16(c.A1 + 0x20, (ushort)c.S1);
        c.A0 = unchecked((uint)(short)mem.ReadU16(c.S4 + 0x42));
        c.A1 += 0x10;
        c.RA = 0x8001373C;
        func_800AC700(c, m);
        c.S2 = 0x1F800000;
        // The same pattern is laid at scratchpad 0x1F800060 and passed with the S4+0x40 value to
        // func_800B29C8, then with the object's block to func_800A4CFC. It is re-seeded before the
        // S4+0x44 value goes through func_800A43E8, so that step does not start from what the
        // earlier calls left there.
        c.S0 = c.S2 + 0x60;
        mem.WriteU32(c.S2 + 0x60, c.S1);
        mem.WriteU32(c.S0 + 4, 0);
        mem.WriteU32(c.S0 + 8, c.S1);
        mem.WriteU32(c.S0 + 12, 0);
        mem.WriteU16(c.S0 + 16, (ushort)c.S1);
        c.A0 = unchecked((uint)(short)mem.ReadU16(c.S4 + 0x40));
        c.A1 = c.S0;
        c.RA = 0x80013764;
        func_800B29C8(c, m);
        c.A0 = mem.ReadU32(c.S5 + 0xA4);
        c.A1 = c.S0;
        c.A0 += 0x10;
        c.RA = 0x80013774;
        func_800A4CFC(c, m);
        mem.WriteU32(c.S2 + 0x60, c.S1);
        mem.WriteU32(c.S0 + 4, 0);
        mem.WriteU32(c.S0 + 8, c.S1);
        mem.WriteU32(c.S0 + 12, 0);
        mem.WriteU16(c.S0 + 16, (ushort)c.S1);
        c.A0 = unchecked((uint)(short)mem.ReadU16(c.S4 + 0x44));
        c.A1 = c.S0;
        c.RA = 0x80013794;
        func_800A43E8(c, m);
        c.A0 = mem.ReadU32(c.S5 + 0xA4);
        c.A1 = c.S0;
        c.A0 += 0x10;
        c.RA = 0x800137A4;
        func_800A4CFC(c, m);
        // This is the same owner test as in func_800133CC_ee and func_80013B5C_ee: flag bit
        // 0x10000000 in the second record, and its +0x88 pointer leading to this object.
        c.V0 = mem.ReadU32(c.S6 + 0x50);
        c.V1 = 0x10000000;
        c.V0 &= c.V1;
        if (c.V0 != 0) {
            c.V0 = mem.ReadU32(c.S6 + 0x88);
            c.A2 = mem.ReadU32(c.V0);
            c.V0 = mem.ReadU32(c.S5 + 0xA4);
            if (c.A2 == c.V0) {
                // Computes a = h0*w14 + h2*w15, where hi is the signed halfword at object+0x10+2i
                // and w14, w15 are the signed bytes at state +14 and +15. b uses h3 and h5, and c
                // uses h6 and h8.
                c.V1 = unchecked((uint)(short)mem.ReadU16(c.A2 + 0x10));
                c.V0 = unchecked((uint)(sbyte)mem.ReadU8(c.S3 + 14));
                long _mult_result_3 = (long)((int)c.V1) * ((int)c.V0);
                c.LO = (uint)(_mult_result_3);
                c.HI = (uint)(_mult_result_3 >> 32);
                c.V1 = unchecked((uint)(short)mem.ReadU16(c.A2 + 0x14));
                c.A0 = c.LO;
                c.V0 = unchecked((uint)(sbyte)mem.ReadU8(c.S3 + 15));
                long _mult_result_4 = (long)((int)c.V1) * ((int)c.V0);
                c.LO = (uint)(_mult_result_4);
                c.HI = (uint)(_mult_result_4 >> 32);
                c.V1 = c.LO;
                c.A1 = c.A0 + c.V1;
                mem.WriteU32(c.SP + 16, c.A1);
                c.V1 = unchecked((uint)(short)mem.ReadU16(c.A2 + 0x16));
                c.V0 = unchecked((uint)(sbyte)mem.ReadU8(c.S3 + 14));
                long _mult_result_5 = (long)((int)c.V1) * ((int)c.V0);
                c.LO = (uint)(_mult_result_5);
                c.HI = (uint)(_mult_result_5 >> 32);
                c.V1 = unchecked((uint)(short)mem.ReadU16(c.A2 + 0x1A));
                c.A0 = c.LO;
                c.V0 = unchecked((uint)(sbyte)mem.ReadU8(c.S3 + 15));
                long _mult_result_6 = (long)((int)c.V1) * ((int)c.V0);
                c.LO = (uint)(_mult_result_6);
                c.HI = (uint)(_mult_result_6 >> 32);
                c.V1 = c.LO;
                c.V1 = c.A0 + c.V1;
                mem.WriteU32(c.SP + 20, c.V1);
                c.A0 = unchecked((uint)(short)mem.ReadU16(c.A2 + 0x1C));
                c.V0 = unchecked((uint)(sbyte)mem.ReadU8(c.S3 + 14));
                long _mult_result_7 = (long)((int)c.A0) * ((int)c.V0);
                c.LO = (uint)(_mult_result_7);
                c.HI = (uint)(_mult_result_7 >> 32);
                c.A0 = unchecked((uint)(short)mem.ReadU16(c.A2 + 0x20));
                c.A3 = c.LO;
                c.V0 = unchecked((uint)(sbyte)mem.ReadU8(c.S3 + 15));
                long _mult_result_8 = (long)((int)c.A0) * ((int)c.V0);
                c.LO = (uint)(_mult_result_8);
                c.HI = (uint)(_mult_result_8 >> 32);
                c.T0 = c.LO;
                // Forms a*b, b*b and c*b; each keeps only the low 32 bits, so large values wrap.
                long _mult_result_9 = (long)((int)c.A1) * ((int)c.V1);
                c.LO = (uint)(_mult_result_9);
                c.HI = (uint)(_mult_result_9 >> 32);
                c.A1 = c.LO;
                // Multiplying by 0x88888889, keeping the high word, adding the dividend, shifting
                // right 5 and subtracting the dividend's sign bit is signed division by 60 rounded
                // toward zero: 600 gives 10, and -600 gives -10.
                c.V0 = 0x88880000;
                c.V0 |= 0x8889;
                long _mult_result_10 = (long)((int)c.A1) * ((int)c.V0);
                c.LO = (uint)(_mult_result_10);
                c.HI = (uint)(_mult_result_10 >> 32);
                c.T2 = c.HI;
                long _mult_result_11 = (long)((int)c.V1) * ((int)c.V1);
                c.LO = (uint)(_mult_result_11);
                c.HI = (uint)(_mult_result_11 >> 32);
                c.A0 = c.LO;
                c.A2 = c.A3 + c.T0;
                long _mult_result_12 = (long)((int)c.A2) * ((int)c.V1);
                c.LO = (uint)(_mult_result_12);
                c.HI = (uint)(_mult_result_12 >> 32);
                c.V1 = c.LO;
                long _mult_result_13 = (long)((int)c.A0) * ((int)c.V0);
                c.LO = (uint)(_mult_result_13);
                c.HI = (uint)(_mult_result_13 >> 32);
                c.A3 = c.HI;
                long _mult_result_14 = (long)((int)c.V1) * ((int)c.V0);
                c.LO = (uint)(_mult_result_14);
                c.HI = (uint)(_mult_result_14 >> 32);
                // This store of c at SP+24 is overwritten below by c*b/60.
                mem.WriteU32(c.SP + 24, c.A2);
                c.A2 = c.T2 + c.A1;
                c.A2 = (uint)((int)c.A2 >> 5);
                c.A1 = (uint)((int)c.A1 >> 31);
                c.A2 -= c.A1;
                mem.WriteU32(c.SP + 16, c.A2);
                c.V0 = c.A3 + c.A0;
                c.V0 = (uint)((int)c.V0 >> 5);
                c.A0 = (uint)((int)c.A0 >> 31);
                c.V0 -= c.A0;
                mem.WriteU32(c.SP + 20, c.V0);
                c.T0 = c.HI;
                c.V0 = c.T0 + c.V1;
                c.V0 = (uint)((int)c.V0 >> 5);
                c.V1 = (uint)((int)c.V1 >> 31);
                c.V0 -= c.V1;
                mem.WriteU32(c.SP + 24, c.V0);
                // The quotients a*b/60, b*b/60 and c*b/60 are added to the words at +0xBC, +0xC0
                // and +0xC4, with the second record's +0x80 pointer reloaded before each add.
                c.V1 = mem.ReadU32(c.S6 + 0x80);
                c.V0 = mem.ReadU32(c.V1 + 0xBC);
                c.V0 += c.A2;
                mem.WriteU32(c.V1 + 0xBC, c.V0);
                c.A0 = mem.ReadU32(c.S6 + 0x80);
                c.V1 = mem.ReadU32(c.SP + 20);
                c.V0 = mem.ReadU32(c.A0 + 0xC0);
                c.V0 += c.V1;
                mem.WriteU32(c.A0 + 0xC0, c.V0);
                c.A0 = mem.ReadU32(c.S6 + 0x80);
                c.V1 = mem.ReadU32(c.SP + 24);
                c.V0 = mem.ReadU32(c.A0 + 0xC4);
                c.V0 += c.V1;
                mem.WriteU32(c.A0 + 0xC4, c.V0);
            }
        }
        c.RA = mem.ReadU32(c.SP + 60);
        c.S6 = mem.ReadU32(c.SP + 56);
        c.S5 = mem.ReadU32(c.SP + 52);
        c.S4 = mem.ReadU32(c.SP + 48);
        c.S3 = mem.ReadU32(c.SP + 44);
        c.S2 = mem.ReadU32(c.SP + 40);
        c.S1 = mem.ReadU32(c.SP + 36);
        c.S0 = mem.ReadU32(c.SP + 32);
        c.V0 = 0;
        c.SP += 64;
    }
    /// <summary>
    /// Works like func_80013468 but is gated: when the signed halfword at object+0x62 is positive,
    /// only the tail runs. Otherwise, if the state word at +0x20 is still -1, it stores the result
    /// of func_80066E28(0xA6, 0, 0, 0, 0) there so later calls skip that step. It then runs the
    /// same 90-step ramp, calls func_80046D74(6, 1) once the ramp is done, and its tail subtracts
    /// 0xAF0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013970_ee(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP -= 40;
        mem.WriteU32(c.SP + 28, c.S1);
        c.S1 = 0x1F800000;
        c.V0 = mem.ReadU32(c.S1 + 0xA4);
        mem.WriteU32(c.SP + 32, c.RA);
        mem.WriteU32(c.SP + 24, c.S0);
        c.V1 = unchecked((uint)(short)mem.ReadU16(c.V0 + 0x62));
        c.S0 = mem.ReadU32(c.V0 + 0x90);
        if ((int)c.V1 > 0) {
            c.V0 = 0x800F0000;
        } else {
            c.V0 = 0x800F0000;
            c.V1 = mem.ReadU32(c.S0 + 0x20);
            c.V0 = 0xFFFFFFFF;
            if (c.V1 != c.V0) {
                c.A0 = 0xA6;
            } else {
                c.A0 = 0xA6;
                c.A1 = 0;
                c.A2 = c.A1;
                c.A3 = c.A1;
                // The fifth argument goes on the stack at SP+16, after the four register
                // arguments.
                mem.WriteU32(c.SP + 16, 0);
                c.RA = 0x800139BC;
                func_80066E28(c, m);
                // The stored result replaces -1, unless func_80066E28 itself returned -1, in which
                // case the call repeats next time.
                mem.WriteU32(c.S0 + 0x20, c.V0);
            }
            c.A3 = mem.ReadU32(c.S0 + 4);
            c.V0 = (uint)((int)c.A3 < 90 ? 1 : 0);
            if (c.V0 == 0) {
                c.A0 = 2;
            } else {
                c.A0 = 2;
                c.A1 = 0xFFFFFA88;
                c.A2 = 90;
                c.V0 = c.A3 + 1;
                mem.WriteU32(c.S0 + 4, c.V0);
                c.RA = 0x800139E8;
                func_8005AF44(c, m);
                c.A3 = 1;
                c.A1 = mem.ReadU32(c.S0 + 0x10);
                c.V1 = mem.ReadU32(c.S1 + 0xA4);
                c.A1 += c.V0;
                mem.WriteU32(c.S0 + 0x10, c.A1);
                c.A0 = mem.ReadU32(c.V1 + 0x24);
                c.A2 = mem.ReadU32(c.V1 + 0x2C);
                c.A1 = (uint)((int)c.A1 >> 16);
                c.RA = 0x80013A0C;
                func_800485EC(c, m);
                c.V0 = 0x800F0000;
                goto loc_80013C1C;
            }
            c.A0 = 6;
            c.A1 = 1;
            c.RA = 0x80013A20;
            func_80046D74(c, m);
            c.V0 = 0x800F0000;
        }
    loc_80013C1C:
        c.A1 = mem.ReadU32(c.V0 - 0x24C4);
        c.A0 = mem.ReadU32(c.A1 + 0x530);
        c.V1 = mem.ReadU32(c.A0 + 0x80);
        c.V0 = 0x800D0000;
        c.V1 = mem.ReadU32(c.V1 + 0x80);
        c.V0 += 0x4FB4;
        if (c.V1 != c.V0) {
            c.V0 = unchecked((uint)(sbyte)mem.ReadU8(c.A0 + 0x36));
            if ((int)c.V0 >= 0) {
                c.V0 = 0x1F800000;
            } else {
                c.V0 = 0x1F800000;
                c.V0 = mem.ReadU32(c.V0 + 0xA4);
                c.V0 = mem.ReadU32(c.V0 + 0xC);
                c.V0 = mem.ReadU16(c.V0 + 0x16);
                // 0xAF0 is twice the 0x578 used by func_80013468 and matches the third case in
                // func_80013B5C_ee.
                c.V0 -= 0xAF0;
                mem.WriteU16(c.A1 + 0x6DC, (ushort)c.V0);
            }
        }
        c.RA = mem.ReadU32(c.SP + 32);
        c.S1 = mem.ReadU32(c.SP + 28);
        c.S0 = mem.ReadU32(c.SP + 24);
        c.V0 = 0;
        c.SP += 40;
    }
    /// <summary>
    /// Only dispatches to 0x80013B5C; RA is saved around the call because loading it for the call
    /// overwrites the caller's return address.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013A94(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP -= 24;
        mem.WriteU32(c.SP + 16, c.RA);
        c.RA = 0x80013AA4;
        Dispatcher.Call(c, m, 0x80013B5C);
        c.RA = mem.ReadU32(c.SP + 16);
        c.V0 = 0;
        c.SP += 24;
    }
    /// <summary>
    /// Runs only when the halfword at object+0x62 is zero or negative. It fetches three halfwords
    /// through the routine at 0x80013C8C and passes them to func_80043434 with 0xF3, then calls
    /// func_800434EC. It sets +0x62 to 15, so the block is skipped while that stays positive, and
    /// counts runs in the byte at state+0x1C.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013AB4(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP -= 48;
        mem.WriteU32(c.SP + 36, c.S1);
        c.S1 = 0x1F800000;
        c.V0 = mem.ReadU32(c.S1 + 0xA4);
        mem.WriteU32(c.SP + 40, c.RA);
        mem.WriteU32(c.SP + 32, c.S0);
        c.V1 = unchecked((uint)(short)mem.ReadU16(c.V0 + 0x62));
        c.S0 = mem.ReadU32(c.V0 + 0x90);
        if ((int)c.V1 <= 0) {
            // A0 points at SP+24 to SP+29, where the three halfwords are read back after the
            // dispatch.
            c.A0 = c.SP + 24;
            c.RA = 0x80013AE4;
            Dispatcher.Call(c, m, 0x80013C8C);
            c.A0 = 0xF3;
            c.A2 = mem.ReadU16(c.SP + 24);
            c.A3 = mem.ReadU16(c.SP + 26);
            c.V0 = mem.ReadU16(c.SP + 28);
            c.A1 = 0;
            // Stack arguments five and six are the third halfword at SP+16 and zero at SP+20.
            mem.WriteU32(c.SP + 20, 0);
            mem.WriteU32(c.SP + 16, c.V0);
            c.RA = 0x80013B04;
            func_80043434(c, m);
            c.RA = 0x80013B0C;
            // No arguments are loaded, so func_800434EC receives whatever the registers hold after
            // func_80043434.
            func_800434EC(c, m);
            c.V1 = mem.ReadU32(c.S1 + 0xA4);
            c.V0 = 0xF;
            mem.WriteU16(c.V1 + 0x62, (ushort)c.V0);
            // This byte counter wraps: only the run that brings it to exactly 20 calls
            // func_80046D74(3, 1) and clears the byte at 0x800F0000 - 0x16C1 that func_8001355C
            // branches on. It reaches 20 again only after wrapping past 255.
            c.V0 = mem.ReadU8(c.S0 + 0x1C);
            c.V1 = 0x14;
            c.V0 += 1;
            mem.WriteU8(c.S0 + 0x1C, (byte)c.V0);
            // Masking keeps the comparison on the stored 8-bit value.
            c.V0 &= 0xFF;
            if (c.V0 != c.V1) {
                c.A0 = 3;
            } else {
                c.A0 = 3;
                c.A1 = 1;
                c.RA = 0x80013B3C;
                func_80046D74(c, m);
                c.V0 = 0x800F0000;
                mem.WriteU8(c.V0 - 0x16C1, (byte)0);
            }
        }
        c.RA = mem.ReadU32(c.SP + 40);
        c.S1 = mem.ReadU32(c.SP + 36);
        c.S0 = mem.ReadU32(c.SP + 32);
        c.V0 = 0;
        c.SP += 48;
    }
    /// <summary>
    /// Frameless routine that acts only when three checks pass: the second record's flag bit
    /// 0x10000000 is set, its +0x88 pointer leads to the scratchpad object, and the signed byte at
    /// +0x36 is non-negative. It returns early if the byte at +0xA4 of the second record's +0x80
    /// object is non-zero or flag bit 0x00100000 is set. Otherwise it writes fixed halfwords to
    /// +0x6DA and +0x6DE of the shared record and picks a value for +0x6DC from the object's byte
    /// at +0x5C.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013B5C_ee(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = 0x800F0000;
        c.A1 = mem.ReadU32(c.V0 - 0x24C4);
        c.V1 = 0x1F800000;
        c.A0 = mem.ReadU32(c.A1 + 0x530);
        c.V0 = 0x10000000;
        c.A2 = mem.ReadU32(c.A0 + 0x50);
        c.V1 = mem.ReadU32(c.V1 + 0xA4);
        c.V0 &= c.A2;
        if (c.V0 != 0) {
            c.V0 = mem.ReadU32(c.A0 + 0x88);
            c.A3 = mem.ReadU32(c.V0);
            if (c.A3 == c.V1) {
                c.V0 = unchecked((uint)(sbyte)mem.ReadU8(c.A0 + 0x36));
                if ((int)c.V0 >= 0) {
                    c.V0 = mem.ReadU32(c.A0 + 0x80);
                    c.V0 = mem.ReadU8(c.V0 + 0xA4);
                    if (c.V0 != 0) {
                        c.V0 = 0x00100000;
                        return;
                    }
                    c.V0 = 0x00100000;
                    c.V0 &= c.A2;
                    if (c.V0 != 0) {
                        c.V0 = 0x1225;
                        return;
                    }
                    c.V0 = 0x1225;
                    mem.WriteU16(c.A1 + 0x6DA, (ushort)c.V0);
                    c.V0 = 0xFFFFF0F2;
                    // 0xFFFFF0F2 is truncated to the halfword 0xF0F2.
                    mem.WriteU16(c.A1 + 0x6DE, (ushort)c.V0);
                    // The index is byte - 1, sign-extended from 8 bits and compared unsigned
                    // against 7. Bytes 1 to 7 give indexes 0 to 6, while 0 and anything from 8 up
                    // fail; byte 3, for example, reads the table word at 0x800100D8 + 8.
                    c.V0 = mem.ReadU8(c.A3 + 0x5C);
                    c.V0 -= 1;
                    c.V0 <<= 24;
                    c.V1 = (uint)((int)c.V0 >> 24);
                    c.V0 = (uint)(c.V1 < 7 ? 1 : 0);
                    // Out-of-range indexes fall through to the third case below, which subtracts
                    // 0xAF0.
                    if (c.V0 == 0) {
                        c.V0 = 0x80010000;
                    } else {
                        c.V0 = 0x80010000;
                        c.V0 += 0xD8;
                        c.V1 <<= 2;
                        c.V1 += c.V0;
                        // The table word is a code address: three known addresses jump to the
                        // cases here, and any other is run through the dispatcher, after which
                        // this routine returns.
                        c.V0 = mem.ReadU32(c.V1);
                        uint _entry = c.V0;
                        if (_entry == 0x80013C18) {
                            goto loc_80013C18;
                        } else if (_entry == 0x80013C38) {
                            goto loc_80013C38;
                        } else if (_entry == 0x80013C60) {
                            goto loc_80013C60;
                        } else {
                            Dispatcher.Call(c, m, c.V0);
                            return;
                        }
                    // Case with no offset: copies the halfword at +0x16 of the object's +0xC
                    // target into +0x6DC unchanged.
                    loc_80013C18:
                        c.V0 = 0x1F800000;
                        c.V0 = mem.ReadU32(c.V0 + 0xA4);
                        c.V1 = 0x800F0000;
                        c.V0 = mem.ReadU32(c.V0 + 0xC);
                        c.V1 = mem.ReadU32(c.V1 - 0x24C4);
                        c.V0 = mem.ReadU16(c.V0 + 0x16);
                        mem.WriteU16(c.V1 + 0x6DC, (ushort)c.V0);
                        return;
                    // Same source halfword, minus 0x578.
                    loc_80013C38:
                        c.V0 = 0x1F800000;
                        c.V0 = mem.ReadU32(c.V0 + 0xA4);
                        c.V0 = mem.ReadU32(c.V0 + 0xC);
                        c.V1 = 0x800F0000;
                        c.V0 = mem.ReadU16(c.V0 + 0x16);
                        c.V1 = mem.ReadU32(c.V1 - 0x24C4);
                        c.V0 -= 0x578;
                        mem.WriteU16(c.V1 + 0x6DC, (ushort)c.V0);
                        return;
                    }
                // Same source halfword, minus 0xAF0; also reached for out-of-range indexes.
                loc_80013C60:
                    c.V0 = 0x1F800000;
                    c.V0 = mem.ReadU32(c.V0 + 0xA4);
                    c.V0 = mem.ReadU32(c.V0 + 0xC);
                    c.V1 = 0x800F0000;
                    c.V0 = mem.ReadU16(c.V0 + 0x16);
                    c.V1 = mem.ReadU32(c.V1 - 0x24C4);
                    c.V0 -= 0xAF0;
                    mem.WriteU16(c.V1 + 0x6DC, (ushort)c.V0);
                }
            }
        }
    }
}
