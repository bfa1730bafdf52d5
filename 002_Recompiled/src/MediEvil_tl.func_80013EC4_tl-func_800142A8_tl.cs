/*
 * Runs setup and per-call update logic on a shared global structure whose pointer is stored at
 * 0x800F0000 - 0x23E4. Each method builds a frame on the emulated stack: it lowers SP, saves RA
 * and the S registers it uses, and restores them at exit, with arguments in A0–A3 and results in
 * V0. func_80014138_tl sets up ids 0x10 and 0x11 through func_80017B24, the countdown at +0x1A4
 * and the saved dispatch result. func_800142A8_tl then moves the word at +0x190 between 0 and 1 on
 * status bits, reloads the countdown, and calls func_800140F0 on a table match or when the
 * countdown reaches zero. func_80013EC4_tl steps two objects reached through +0x2FC and +0x300;
 * func_80014014_tl and func_80014024_tl reuse its frame layout and tail.
 */
namespace Recompiled;

using System;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
using Mem = ZalriVel.Runtime.Memory.PSMemory;
using RegisterU = System.UInt32;
using RegisterS = System.Int32;

public static partial class MediEvil_tl
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013EC4_tl(CpuContext c, IMemory memory)
    {
        // The cast requires the memory to be a PSMemory; any other IMemory implementation throws
        // InvalidCastException here.
        var m = (Mem)memory;
        c.V0 = 0x800F_0000;
        c.V0 = m.ReadU32(c.V0 - 0x23E4);
        // Reserves a 0x20-byte frame with RA at +0x18, S1 at +0x14 and S0 at +0x10;
        // func_80014014_tl and func_80014024_tl restore from this same layout, so the offsets must
        // stay in step.
        c.SP -= 0x20;
        m.WriteU32(c.SP + 0x18, c.RA);
        m.WriteU32(c.SP + 0x14, c.S1);
        m.WriteU32(c.SP + 0x10, c.S0);
        // S1 is the object pointer stored at global+0x2FC and S0 is the record at its +0x20; both
        // stay valid across the calls below because S registers are saved here and restored at
        // exit.
        c.S1 = m.ReadU32(c.V0 + 0x2FC);
        c.S0 = m.ReadU32(c.S1 + 0x20);
        // The halfword at S0+0x12 is sign-extended, so 0xFFFF compares as -1 and takes the nonzero
        // branch.
        c.V0 = (RegisterU)(RegisterS)(short)m.ReadU16(c.S0 + 0x12);
        if (c.V0 == 0)
        {
            // RA is set to the address after the call site before each call, so a callee that
            // saves RA in its own frame stores the expected return address.
            c.RA = 0x8001_3F04;
            MediEvil_game.func_800A43B8(c, memory);
            // Only the low seven bits of the callee's V0 are kept, and the setup below runs only
            // when all seven are zero: a result of 0x80 qualifies, 0x81 does not.
            c.V0 &= 0x7F;
            if (c.V0 != 0)
            {
                // Each branch ends with V0 = 0x800F0000 because the shared code after the branches
                // reaches the global pointer through V0 - 0x23E4, and the calls may overwrite V0.
                c.V0 = 0x800F_0000;
            }
            else
            {
                c.V0 = 0x800F_0000;
                c.RA = 0x8001_3F18;
                MediEvil_game.func_800A43B8(c, memory);
                c.A0 = c.S1;
                // A1 = (result & 3) + 1 lies in 1..4; a result of 6 gives 2 + 1 = 3.
                c.V0 &= 3;
                c.A1 = c.V0 + 1;
                c.RA = 0x8001_3F28;
                MediEvil_game.func_800A3980(c, memory);
                // A0 is reloaded with S1 before every call because a callee may change it.
                c.A0 = c.S1;
                c.A1 = 0;
                c.RA = 0x8001_3F34;
                MediEvil_game.func_800A39D4(c, memory);
                c.A0 = c.S1;
                c.A1 = 0x100;
                c.RA = 0x8001_3F40;
                MediEvil_game.func_800A2BD4(c, memory);
                c.V0 = 0x800F_0000;
            }
        }
        else
        {
            // Compares the counter halfword at S0+0x10 with the limit at S0+0xA minus one, both
            // sign-extended.
            c.V0 = (RegisterU)(RegisterS)(short)m.ReadU16(c.S0 + 0xA);
            c.V1 = (RegisterU)(RegisterS)(short)m.ReadU16(c.S0 + 0x10);
            c.V0 -= 1;
            // The calls run only when counter >= limit - 1: with limit 5, counter 3 gives 3 < 4
            // and skips them, while counter 4 gives 4 < 4 false and runs them.
            c.V1 = ((RegisterS)c.V1 < (RegisterS)c.V0) ? 1u : 0u;
            if (c.V1 != 0)
            {
                c.V0 = 0x800F_0000;
            }
            else
            {
                c.V0 = 0x800F_0000;
                c.A0 = c.S1;
                c.A1 = 0;
                c.RA = 0x8001_3F6C;
                MediEvil_game.func_800A3980(c, memory);
                c.A0 = c.S1;
                c.A1 = 0;
                c.RA = 0x8001_3F78;
                MediEvil_game.func_800A39D4(c, memory);
                c.A0 = c.S1;
                c.A1 = 0x100;
                c.RA = 0x8001_3F84;
                // This branch ends with func_800A2BEC, where the zero-state branch uses
                // func_800A2BD4, both with A1 = 0x100.
                MediEvil_game.func_800A2BEC(c, memory);
                c.V0 = 0x800F_0000;
            }
        }
        // For the second object, S1 is the pointer at global+0x300 and S0 is its record at +0x20.
        // The halfword at S0+0x12 selects case 1, 0 or 3; any other value calls nothing.
        c.A0 = m.ReadU32(c.V0 - 0x23E4);
        c.S1 = m.ReadU32(c.A0 + 0x300);
        c.S0 = m.ReadU32(c.S1 + 0x20);
        c.V1 = (RegisterU)(RegisterS)(short)m.ReadU16(c.S0 + 0x12);
        c.A1 = 1;
        c.V0 = ((RegisterS)c.V1 < 2) ? 1u : 0u;
        // These flags merge shared tails. advance steps the counter; setAnimation calls
        // func_800A3980 with the case's A1 and then falls into playAnimation, which calls
        // func_800A39D4 with A1.
        var advance = false;
        var setAnimation = false;
        var playAnimation = false;
        if (c.V1 == c.A1)
        {
            // In case 1, a nonzero word at global+0x190 advances the counter. A zero word instead
            // calls func_800A3980 with A1 = 3 and then func_800A39D4 with limit - 1.
            c.V0 = m.ReadU32(c.A0 + 0x190);
            c.A0 = c.S1;
            if (c.V0 != 0)
            {
                advance = true;
            }
            else
            {
                c.A1 = 3;
                c.RA = 0x8001_4008;
                MediEvil_game.func_800A3980(c, memory);
                // A1 = limit - 1, truncated to 16 bits and sign-extended by the shift pair; a
                // limit of 0 gives 0xFFFF and so -1.
                c.A1 = m.ReadU16(c.S0 + 0xA);
                c.A0 = c.S1;
                c.A1 -= 1;
                c.A1 <<= 16;
                c.A1 = (RegisterU)((RegisterS)c.A1 >> 16);
                playAnimation = true;
            }
        }
        else if (c.V1 == 0)
        {
            // In case 0, the counter advances unless +0x190 equals 1; when it does,
            // func_800A3980(S1, 3) and then func_800A39D4(S1, 0) run.
            c.V0 = m.ReadU32(c.A0 + 0x190);
            c.A0 = c.S1;
            if (c.V0 != c.A1)
            {
                advance = true;
            }
            else
            {
                c.A1 = 3;
                setAnimation = true;
            }
        }
        else if (c.V1 == 3)
        {
            // Case 3 counts up when +0x190 is 1 and down otherwise, writing the 16-bit counter
            // back each time.
            c.V0 = m.ReadU32(c.A0 + 0x190);
            if (c.V0 == c.A1)
            {
                c.V0 = m.ReadU16(c.S0 + 0x10);
                c.V1 = (RegisterU)(RegisterS)(short)m.ReadU16(c.S0 + 0xA);
                c.V0 += 1;
                m.WriteU16(c.S0 + 0x10, (ushort)c.V0);
                // The shift pair sign-extends the stored counter before comparing it with the
                // limit, and reaching the limit exactly selects func_800A3980(S1, 1). For example,
                // counter 4 with limit 5 becomes 5, which matches.
                c.V0 <<= 16;
                c.V0 = (RegisterU)((RegisterS)c.V0 >> 16);
                if (c.V0 == c.V1)
                {
                    c.A0 = c.S1;
                    c.A1 = 1;
                    setAnimation = true;
                }
                c.V0 = 0x800F_0000;
            }
            else
            {
                c.V0 = m.ReadU16(c.S0 + 0x10);
                c.V0 -= 1;
                m.WriteU16(c.S0 + 0x10, (ushort)c.V0);
                // Shifting left by 16 puts the halfword's sign bit into bit 31, so the test fires
                // when the counter drops below zero (0 becomes 0xFFFF); func_800A3980(S1, 0) then
                // runs.
                c.V0 <<= 16;
                if ((RegisterS)c.V0 < 0)
                {
                    c.A0 = c.S1;
                    c.A1 = 0;
                    setAnimation = true;
                }
                c.V0 = 0x800F_0000;
            }
        }
        else
        {
            c.V0 = 0x800F_0000;
        }
        if (advance)
        {
            // The counter wraps: it is incremented and stored, then reset to 0 if it equals the
            // limit, so with limit 3 it cycles 0, 1, 2, 0.
            c.V0 = m.ReadU16(c.S0 + 0x10);
            c.V1 = (RegisterU)(RegisterS)(short)m.ReadU16(c.S0 + 0xA);
            c.V0 += 1;
            m.WriteU16(c.S0 + 0x10, (ushort)c.V0);
            c.V0 <<= 16;
            c.V0 = (RegisterU)((RegisterS)c.V0 >> 16);
            if (c.V0 == c.V1)
            {
                m.WriteU16(c.S0 + 0x10, (ushort)0);
            }
            c.V0 = 0x800F_0000;
        }
        if (setAnimation)
        {
            c.RA = 0x8001_40B0;
            // A0 and A1 were set by the case; after func_800A3980, A1 is forced to 0 for the
            // following func_800A39D4.
            MediEvil_game.func_800A3980(c, memory);
            c.A0 = c.S1;
            c.A1 = 0;
            playAnimation = true;
        }
        if (playAnimation)
        {
            c.RA = 0x8001_40C0;
            MediEvil_game.func_800A39D4(c, memory);
            c.V0 = 0x800F_0000;
        }
        // Every path arrives with V0 = 0x800F0000; the 32-bit word at global+0xC rises by one per
        // call and wraps past 0xFFFFFFFF.
        c.V1 = m.ReadU32(c.V0 - 0x23E4);
        c.V0 = m.ReadU32(c.V1 + 0xC);
        c.V0 += 1;
        m.WriteU32(c.V1 + 0xC, c.V0);
        c.RA = m.ReadU32(c.SP + 0x18);
        c.S1 = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        c.SP += 0x20;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014014_tl(CpuContext c, IMemory memory)
    {
        var m = (Mem)memory;
        // Sign-extends the low halfword of A1 before func_800A39D4, the same conversion made
        // before the case-1 call above.
        c.A1 <<= 16;
        c.A1 = (RegisterU)((RegisterS)c.A1 >> 16);
        // No frame is allocated here, yet the epilogue pops 0x20 bytes and reloads RA, S1 and S0
        // from +0x18, +0x14 and +0x10. The caller's frame must therefore follow func_80013EC4_tl's
        // layout, and A0 must already hold the object pointer.
        c.RA = 0x8001_40C0;
        MediEvil_game.func_800A39D4(c, memory);
        c.V0 = 0x800F_0000;
        c.V1 = m.ReadU32(c.V0 - 0x23E4);
        c.V0 = m.ReadU32(c.V1 + 0xC);
        c.V0 += 1;
        m.WriteU32(c.V1 + 0xC, c.V0);
        c.RA = m.ReadU32(c.SP + 0x18);
        c.S1 = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        c.SP += 0x20;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014024_tl(CpuContext c, IMemory memory)
    {
        var m = (Mem)memory;
        // Expects V0 to hold the counter just read from S0+0x10 and S0 to hold the record. It
        // stores counter + 1, resets the counter to 0 on reaching the signed limit at S0+0xA, then
        // runs func_80013EC4_tl's shared tail and 0x20-byte epilogue.
        c.V1 = (RegisterU)(RegisterS)(short)m.ReadU16(c.S0 + 0xA);
        c.V0 += 1;
        m.WriteU16(c.S0 + 0x10, (ushort)c.V0);
        c.V0 <<= 16;
        c.V0 = (RegisterU)((RegisterS)c.V0 >> 16);
        if (c.V0 != c.V1)
        {
            c.V0 = 0x800F_0000;
        }
        else
        {
            c.V0 = 0x800F_0000;
            m.WriteU16(c.S0 + 0x10, (ushort)0);
        }
        c.V1 = m.ReadU32(c.V0 - 0x23E4);
        c.V0 = m.ReadU32(c.V1 + 0xC);
        c.V0 += 1;
        m.WriteU32(c.V1 + 0xC, c.V0);
        c.RA = m.ReadU32(c.SP + 0x18);
        c.S1 = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        c.SP += 0x20;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800140F0(CpuContext c, IMemory memory)
    {
        var m = (Mem)memory;
        // S0 is saved because it carries the index across func_80012908, which receives the same
        // A0.
        c.SP -= 0x18;
        m.WriteU32(c.SP + 0x10, c.S0);
        m.WriteU32(c.SP + 0x14, c.RA);
        c.S0 = c.A0;
        c.RA = 0x8001_4104;
        func_80012908(c, memory);
        c.V0 = 0x800F_0000;
        c.V0 = m.ReadU32(c.V0 - 0x23E4);
        c.V1 = m.ReadU32(c.V0 + 0x18C);
        // The index is scaled by 4 to address a table of 32-bit words whose base is the pointer at
        // global+0x18C; index 5 reads base + 20.
        c.S0 <<= 2;
        c.S0 += c.V1;
        c.V1 = m.ReadU32(c.S0);
        // Clears global+0x188 and stores the selected table word into global+0x178.
        m.WriteU32(c.V0 + 0x188, 0);
        m.WriteU32(c.V0 + 0x178, c.V1);
        c.RA = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        c.SP += 0x18;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014138_tl(CpuContext c, IMemory memory)
    {
        var m = (Mem)memory;
        c.SP -= 0x20;
        c.A0 = 0;
        m.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = 0x800F_0000;
        c.V1 = m.ReadU32(c.S0 - 0x23E4);
        // Sets global+0x1A4 to 150 and global+0x168 to 350; func_800142A8_tl later decrements
        // +0x1A4 once per call.
        c.V0 = 0x96;
        m.WriteU32(c.SP + 0x18, c.RA);
        m.WriteU32(c.SP + 0x14, c.S1);
        m.WriteU32(c.V1 + 0x1A4, c.V0);
        c.V0 = 0x15E;
        m.WriteU32(c.V1 + 0x168, c.V0);
        c.RA = 0x8001_4168;
        Dispatcher.Call(c, memory, 0x8001_7FA4);
        c.A0 = 0x8001_0000;
        c.A0 += 0x20;
        c.A1 = 4;
        c.RA = 0x8001_4178;
        // func_80018094 receives an address in A0 (0x80010020, then 0x8001002C) and a small value
        // in A1.
        func_80018094(c, memory);
        c.A0 = 0x8001_0000;
        c.A0 += 0x2C;
        c.A1 = 5;
        c.RA = 0x8001_4188;
        func_80018094(c, memory);
        c.V0 = 0x8002_0000;
        c.A0 = m.ReadU32(c.V0 - 0x7060);
        c.RA = 0x8001_4198;
        MediEvil_game.func_8009FD78(c, memory);
        c.V0 = 0x800F_0000;
        c.A0 = m.ReadU32(c.V0 - 0x244C);
        c.RA = 0x8001_41A8;
        MediEvil_game.func_800A05FC(c, memory);
        c.RA = 0x8001_41B0;
        // The V0 from dispatch target 0x80017C94 is saved at 0x80020000 - 0x6DE8, and
        // func_800142A8_tl compares each new result with this saved one.
        Dispatcher.Call(c, memory, 0x8001_7C94);
        c.V1 = 0x8002_0000;
        m.WriteU32(c.V1 - 0x6DE8, c.V0);
        c.V1 = uint.MaxValue;
        // For 0xFFFFFFFF, ids 0x10 and 0x11 both get (9, 1), then 0x10 gets (3, 0) and 0x11 gets
        // (5, 0), and global+0x190 is cleared.
        if (c.V0 == c.V1)
        {
            c.A0 = 0x10;
            c.A1 = 0x09;
            c.A2 = 0x01;
            c.RA = 0x8001_41D0;
            func_80017B24(c, memory);
            c.A0 = 0x11;
            c.A1 = 0x09;
            c.A2 = 0x01;
            c.RA = 0x8001_41E0;
            func_80017B24(c, memory);
            c.A0 = 0x10;
            c.A1 = 0x03;
            c.A2 = 0x00;
            c.RA = 0x8001_41F0;
            func_80017B24(c, memory);
            c.A0 = 0x11;
            c.A1 = 0x05;
            c.A2 = 0x00;
            c.RA = 0x8001_4200;
            func_80017B24(c, memory);
            c.V0 = m.ReadU32(c.S0 - 0x23E4);
            m.WriteU32(c.V0 + 0x190, 0);
        }
        else
        {
            c.A0 = 0x10;
            c.V0 = m.ReadU32(c.S0 - 0x23E4);
            c.V0 = m.ReadU32(c.V0 + 0x190);
            // S0 is overwritten with an id here, so this branch never reaches the global pointer
            // through S0 again.
            c.S0 = 0x11;
            // Which id gets 3 depends on +0x190: zero gives 3 to 0x10 and 4 to 0x11, while nonzero
            // swaps them.
            if (c.V0 != 0)
            {
                c.S1 = 0x10;
            }
            else
            {
                c.S0 = 0x10;
                c.S1 = 0x11;
            }
            c.A0 = 0x10;
            c.A1 = 0x09;
            c.A2 = 0x01;
            c.RA = 0x8001_4244;
            func_80017B24(c, memory);
            c.A0 = 0x11;
            c.A1 = 0x09;
            c.A2 = 0x01;
            c.RA = 0x8001_4254;
            func_80017B24(c, memory);
            c.A0 = c.S0;
            c.A1 = 0x03;
            c.A2 = 0x00;
            c.RA = 0x8001_4264;
            func_80017B24(c, memory);
            c.A0 = c.S1;
            c.A1 = 0x04;
            c.A2 = 0x00;
            c.RA = 0x8001_4274;
            func_80017B24(c, memory);
        }
        c.V1 = 0x800F_0000;
        c.V0 = m.ReadU32(c.V1 - 0x242C);
        c.RA = m.ReadU32(c.SP + 0x18);
        c.S1 = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        // Sets bit 0 of the word at 0x800F0000 - 0x242C, which func_800142A8_tl zeroes on its
        // table-match path when +0x190 is 0.
        c.V0 |= 1;
        m.WriteU32(c.V1 - 0x242C, c.V0);
        c.V0 = 0x800E_0000;
        c.V1 = m.ReadU32(c.V0 - 0x6144);
        c.V0 = 0x800F_0000;
        // Copies the word at 0x800E0000 - 0x6144 into 0x800F0000 - 0xC30.
        m.WriteU32(c.V0 - 0xC30, c.V1);
        c.SP += 0x20;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800142A8_tl(CpuContext c, IMemory memory)
    {
        var m = (Mem)memory;
        c.V0 = 0x800F_0000;
        c.A0 = m.ReadU32(c.V0 - 0x23E4);
        // Reserves a 0x28-byte frame with RA at +0x20, S1 at +0x1C and S0 at +0x18; +0x10 holds
        // the fifth argument passed to func_80066E28.
        c.SP -= 0x28;
        m.WriteU32(c.SP + 0x20, c.RA);
        m.WriteU32(c.SP + 0x1C, c.S1);
        m.WriteU32(c.SP + 0x18, c.S0);
        // When both global+0x100 and global+0x104 are zero, the mask 0xFFFFF9FF clears bits 9 and
        // 10 of global+4.
        c.V0 = m.ReadU32(c.A0 + 0x100);
        if (c.V0 == 0)
        {
            c.V0 = m.ReadU32(c.A0 + 0x104);
            if (c.V0 == 0)
            {
                c.V0 = m.ReadU32(c.A0 + 4);
                c.V1 = 0xFFFF_F9FF;
                c.V0 &= c.V1;
                m.WriteU32(c.A0 + 4, c.V0);
            }
        }
        c.V0 = 0x800F_0000;
        // P is the pointer at 0x800F0000 - 0x248C; when P is non-null and its word at +4 is 1, the
        // rest of the update is skipped.
        c.V1 = m.ReadU32(c.V0 - 0x248C);
        c.V0 = 1;
        var handled = false;
        if (c.V1 != 0)
        {
            c.A0 = m.ReadU32(c.V1 + 4);
            if (c.A0 == c.V0)
            {
                handled = true;
                c.V0 = m.ReadU32(c.V1);
                c.V0 &= 2;
                // global+0x188 is zeroed and the global's first word set to 2 only when bit 1 of
                // P's first word is set and P+0x14 equals 1.
                if (c.V0 != 0)
                {
                    c.V0 = m.ReadU32(c.V1 + 0x14);
                    c.V0 = 0x800F_0000;
                    if (m.ReadU32(c.V1 + 0x14) == c.A0)
                    {
                        c.V1 = m.ReadU32(c.V0 - 0x23E4);
                        c.V0 = 2;
                        m.WriteU32(c.V1 + 0x188, 0);
                        m.WriteU32(c.V1, c.V0);
                    }
                }
            }
        }
        if (!handled)
        {
            c.RA = 0x8001_4354;
            MediEvil_game.func_800A43B8(c, memory);
            // When the low seven bits of func_800A43B8's result are zero, bit 0 of a second result
            // shifts 0x40 to set bit 6 or bit 7 of global+4 (0x40 << 1 = 0x80).
            c.V0 &= 0x7F;
            if (c.V0 == 0)
            {
                c.RA = 0x8001_4368;
                MediEvil_game.func_800A43B8(c, memory);
                c.V1 = 0x800F_0000;
                c.V0 &= 1;
                c.A1 = m.ReadU32(c.V1 - 0x23E4);
                c.V1 = 0x40;
                c.A0 = m.ReadU32(c.A1 + 4);
                c.V1 <<= (int)c.V0 & 31;
                c.A0 |= c.V1;
                m.WriteU32(c.A1 + 4, c.A0);
            }
            c.RA = 0x8001_4390;
            Dispatcher.Call(c, memory, 0x8001_7C94);
            // S1 holds the new dispatch result, and V0 holds the one saved by the previous call or
            // by func_80014138_tl.
            c.S1 = c.V0;
            c.V0 = 0x8002_0000;
            c.V0 = m.ReadU32(c.V0 - 0x6DE8);
            c.V1 = uint.MaxValue;
            // Only transitions act here, and both reload +0x1A4 with 300. Valid to 0xFFFFFFFF
            // clears +0x190 and sets 0x10 to (3, 0) and 0x11 to (5, 1); 0xFFFFFFFF to valid sets
            // 0x11 to (4, 1).
            if (c.V0 != c.V1)
            {
                if (c.S1 == c.V1)
                {
                    c.A0 = 0x10;
                    c.A1 = 0x03;
                    c.S0 = 0x800F_0000;
                    c.V0 = m.ReadU32(c.S0 - 0x23E4);
                    c.A2 = 0x00;
                    m.WriteU32(c.V0 + 0x190, 0);
                    c.RA = 0x8001_43CC;
                    func_80017B24(c, memory);
                    c.A0 = 0x11;
                    c.A1 = 0x05;
                    c.A2 = 0x01;
                    c.RA = 0x8001_43DC;
                    func_80017B24(c, memory);
                    c.V1 = m.ReadU32(c.S0 - 0x23E4);
                    c.V0 = 0x12C;
                    m.WriteU32(c.V1 + 0x1A4, c.V0);
                }
            }
            else
            {
                c.A0 = 0x11;
                if (c.S1 != c.V0)
                {
                    c.A1 = 0x04;
                    c.A2 = 0x01;
                    c.RA = 0x8001_43FC;
                    func_80017B24(c, memory);
                    c.V0 = 0x800F_0000;
                    c.V1 = m.ReadU32(c.V0 - 0x23E4);
                    c.V0 = 0x12C;
                    m.WriteU32(c.V1 + 0x1A4, c.V0);
                }
            }
            c.V0 = 0x8002_0000;
            // The new result is saved so the next call compares against it.
            m.WriteU32(c.V0 - 0x6DE8, c.S1);
            c.V0 = uint.MaxValue;
            // For 0xFFFFFFFF, +0x190 is forced to 0, and +0x1A4 is reloaded with 300 only if the
            // upper half of the word at 0x800F0000 + 0x1928 is nonzero.
            if (c.S1 == c.V0)
            {
                c.V0 = 0x800F_0000;
                c.V0 = m.ReadU32(c.V0 + 0x1928);
                c.V1 = 0xFFFF_0000;
                c.V0 &= c.V1;
                if (c.V0 != 0)
                {
                    c.V0 = 0x800F_0000;
                    c.V1 = m.ReadU32(c.V0 - 0x23E4);
                    c.V0 = 0x12C;
                    m.WriteU32(c.V1 + 0x1A4, c.V0);
                }
                c.V0 = 0x800F_0000;
                c.V0 = m.ReadU32(c.V0 - 0x23E4);
                m.WriteU32(c.V0 + 0x190, 0);
            }
            else
            {
                var changed = false;
                c.V0 = 0x800F_0000;
                // Bit 0x80000 raises a +0x190 of 0 or below by one, giving 4 to 0x10 and 3 to
                // 0x11. Only if that did not happen, bit 0x40000 lowers a positive value by one,
                // giving 3 to 0x10 and 4 to 0x11. With both bits set, 0 ends at 1.
                c.V0 = m.ReadU32(c.V0 + 0x1928);
                c.V1 = 0x80000;
                c.V0 &= c.V1;
                if (c.V0 != 0)
                {
                    c.V0 = 0x800F_0000;
                    c.V1 = m.ReadU32(c.V0 - 0x23E4);
                    c.V0 = m.ReadU32(c.V1 + 0x190);
                    c.A0 = 0x10;
                    if ((RegisterS)c.V0 <= 0)
                    {
                        c.A1 = 0x04;
                        c.A2 = 0x01;
                        c.V0 += c.A2;
                        m.WriteU32(c.V1 + 0x190, c.V0);
                        c.V0 = 0x12C;
                        m.WriteU32(c.V1 + 0x1A4, c.V0);
                        c.RA = 0x8001_4498;
                        func_80017B24(c, memory);
                        c.A0 = 0x11;
                        c.A1 = 0x03;
                        changed = true;
                    }
                }
                if (!changed)
                {
                    c.V0 = 0x800F_0000;
                    c.V0 = m.ReadU32(c.V0 + 0x1928);
                    c.V1 = 0x40000;
                    c.V0 &= c.V1;
                    if (c.V0 != 0)
                    {
                        c.V0 = 0x800F_0000;
                        c.V1 = m.ReadU32(c.V0 - 0x23E4);
                        c.V0 = m.ReadU32(c.V1 + 0x190);
                        c.A0 = 0x10;
                        if ((RegisterS)c.V0 > 0)
                        {
                            c.A1 = 0x03;
                            c.A2 = 0x01;
                            c.V0 -= 1;
                            m.WriteU32(c.V1 + 0x190, c.V0);
                            c.V0 = 0x12C;
                            m.WriteU32(c.V1 + 0x1A4, c.V0);
                            c.RA = 0x8001_44F0;
                            func_80017B24(c, memory);
                            c.A0 = 0x11;
                            c.A1 = 0x04;
                            changed = true;
                        }
                    }
                }
                // After either change, the second id call runs with A2 = 1, then func_80066E28
                // gets 0x39 and zeros, including the stacked fifth argument.
                if (changed)
                {
                    c.A2 = 0x01;
                    c.RA = 0x8001_4500;
                    func_80017B24(c, memory);
                    c.A0 = 0x39;
                    c.A1 = 0;
                    c.A2 = c.A1;
                    c.A3 = c.A1;
                    m.WriteU32(c.SP + 0x10, 0);
                    c.RA = 0x8001_4518;
                    MediEvil_game.func_80066E28(c, memory);
                }
            }
            c.V0 = 0x800D_0000;
            // B = 0x800D0000 - 0x2294. The signed halfword at B+0xBC indexes a word table at
            // B+0xAC, and that entry is compared with the word at 0x800F0000 - 0x25F0; index 2
            // reads B+0xAC+8.
            c.A0 = c.V0 - 0x2294;
            c.V1 = 0x800F_0000;
            c.V0 = (RegisterU)(RegisterS)(short)m.ReadU16(c.A0 + 0xBC);
            c.V1 = m.ReadU32(c.V1 - 0x25F0);
            c.V0 <<= 2;
            c.V0 += c.A0;
            c.V0 = m.ReadU32(c.V0 + 0xAC);
            var confirmed = false;
            if (c.V1 == c.V0)
            {
                c.V0 = (RegisterU)(RegisterS)(short)m.ReadU16(c.A0 + 0xBE);
                // The halfword at B+0xBE must be 0; storing 0xFFFF there (read back as -1) makes
                // this block run once until something writes 0 again.
                if (c.V0 == 0)
                {
                    confirmed = true;
                    c.V0 = uint.MaxValue;
                    m.WriteU16(c.A0 + 0xBE, (ushort)c.V0);
                    c.V0 = 0x800F_0000;
                    c.V1 = m.ReadU32(c.V0 - 0x23E4);
                    c.A0 = 0xFFFF_F9FF;
                    c.V0 = m.ReadU32(c.V1 + 4);
                    c.A1 = m.ReadU32(c.V1 + 0x190);
                    c.V0 &= c.A0;
                    m.WriteU32(c.V1 + 4, c.V0);
                    // If +0x190 is 0, this calls func_8004E7B0(1, 1, 8) and func_80066E28(0x81,
                    // ...), then zeroes 0x800F0000 - 0x242C. If it is 1, it calls func_800140F0(1)
                    // and the same func_80066E28. Other values do nothing more.
                    if (c.A1 == 0)
                    {
                        c.A0 = 1;
                        c.A1 = c.A0;
                        c.A2 = 8;
                        c.RA = 0x8001_45A0;
                        MediEvil_game.func_8004E7B0(c, memory);
                        c.A0 = 0x81;
                        c.A1 = 0;
                        c.A2 = c.A1;
                        c.A3 = c.A1;
                        m.WriteU32(c.SP + 0x10, 0);
                        c.RA = 0x8001_45B8;
                        MediEvil_game.func_80066E28(c, memory);
                        c.V0 = 0x800F_0000;
                        m.WriteU32(c.V0 - 0x242C, 0);
                    }
                    else
                    {
                        c.V0 = 1;
                        if (c.A1 == c.V0)
                        {
                            c.A0 = 1;
                            c.RA = 0x8001_45CC;
                            func_800140F0(c, memory);
                            c.A0 = 0x81;
                            c.A1 = 0;
                            c.A2 = c.A1;
                            c.A3 = c.A1;
                            m.WriteU32(c.SP + 0x10, 0);
                            c.RA = 0x8001_45E4;
                            MediEvil_game.func_80066E28(c, memory);
                            c.V0 = 0x8002_0000;
                            // Copies the halfword at the saved dispatch result's address into
                            // 0x800F0000 - 0x22F0.
                            c.V1 = m.ReadU16(c.V0 - 0x6DE8);
                            c.V0 = 0x800F_0000;
                            m.WriteU16(c.V0 - 0x22F0, (ushort)c.V1);
                        }
                    }
                }
            }
            if (!confirmed)
            {
                // Without a match, the count at +0x1A4 drops by one per call, and func_800140F0(5)
                // runs on the call that reaches zero; after a reload to 300, that is the 300th
                // call.
                c.V0 = 0x800F_0000;
                c.V1 = m.ReadU32(c.V0 - 0x23E4);
                c.V0 = m.ReadU32(c.V1 + 0x1A4);
                c.V0 -= 1;
                m.WriteU32(c.V1 + 0x1A4, c.V0);
                if (c.V0 == 0)
                {
                    c.A0 = 5;
                    c.RA = 0x8001_461C;
                    func_800140F0(c, memory);
                }
            }
        }
        // Epilogue for the 0x28-byte frame; the early exit taken when P's word at +4 is 1 also
        // lands here.
        c.RA = m.ReadU32(c.SP + 0x20);
        c.S1 = m.ReadU32(c.SP + 0x1C);
        c.S0 = m.ReadU32(c.SP + 0x18);
        c.SP += 0x28;
    }
}
