/*
 * Routines that update shared game state through a global structure whose address is held at
 * GP+0x568, and through counters at fixed addresses. One pair of routines stores a handle at
 * +0x668 of that structure and later releases it, with 0xFFFFFFFF meaning none. Another pair keeps
 * a nested enable count that toggles a byte and a flag bit on the object at +0x530. func_8006CF74
 * appends A0/A1 pairs to a 32-entry ring at 0x800F095C, and func_8006D060 passes ring entries to
 * func_8006D164 while also ramping a value over 30 steps.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006CD00(CpuContext ctx, IMemory mem)
    {
        var ram = (PSMemory)mem;
        ctx.V0 = 0x1F800000;
        // The word at 0x1F800000+0xA4 is a pointer, and its field +0x90 gives the object whose
        // +0x1C0 entry is checked below.
        ctx.V0 = ram.ReadU32(ctx.V0 + 0xA4);
        ctx.V1 = ram.ReadU32(ctx.GP + 0x568);
        ctx.SP = ctx.SP - 24;
        ram.WriteU32(ctx.SP + 20, ctx.RA);
        ram.WriteU32(ctx.SP + 16, ctx.S0);
        ctx.A0 = ram.ReadU32(ctx.V0 + 0x90);
        ctx.V0 = 0x10000;
        // Field +0x65C of the global structure is set to 0x10000 and +0x664 is cleared before any
        // callee runs.
        ram.WriteU32(ctx.V1 + 0x65C, ctx.V0);
        ram.WriteU32(ctx.V1 + 0x664, 0x0);
        ctx.A0 = ram.ReadU32(ctx.A0 + 0x1C0);
        // A zero entry at +0x1C0 skips the call; otherwise that entry is passed in A0 to
        // func_8008D534.
        if (ctx.A0 != 0x0)
        {
            ctx.RA = 0x8006CD40;
            func_8008D534(ctx, mem);
        }

        // The structure pointer is reloaded from GP+0x568 because the callee may have overwritten
        // V0 and V1.
        ctx.V0 = ram.ReadU32(ctx.GP + 0x568);
        ctx.A0 = ram.ReadU32(ctx.V0 + 0x668);
        ctx.S0 = 0xFFFFFFFF;
        // 0xFFFFFFFF in +0x668 means no handle is held; func_8006CDBC fills this slot with the
        // result of func_80066E28.
        if (ctx.A0 != ctx.S0)
        {
            ctx.A1 = 0x1;
            ctx.RA = 0x8006CD60;
            // The held handle is released with A1 = 1, then the slot is marked empty so a repeated
            // call does nothing.
            func_8006820C(ctx, mem);
            ctx.V0 = ram.ReadU32(ctx.GP + 0x568);
            ram.WriteU32(ctx.V0 + 0x668, ctx.S0);
        }

        ctx.RA = ram.ReadU32(ctx.SP + 20);
        ctx.S0 = ram.ReadU32(ctx.SP + 16);
        ctx.SP = ctx.SP + 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006CD7C(CpuContext ctx, IMemory mem)
    {
        var ram = (PSMemory)mem;
        ctx.V0 = ram.ReadU32(ctx.GP + 0x568);
        ctx.V0 = ram.ReadU32(ctx.V0 + 0x530);
        ctx.V0 = ram.ReadU32(ctx.V0 + 0x74);
        ctx.V1 = 0xFF;
        // Writes 0xFF to byte +0x23 of the object reached through +0x530 and then +0x74, and again
        // to the same byte of the object linked at +0x60 of it. The chain is walked again from
        // GP+0x568 for the second write.
        ram.WriteU8(ctx.V0 + 0x23, (byte)(ctx.V1 & 0xFF));
        ctx.V0 = ram.ReadU32(ctx.GP + 0x568);
        ctx.V0 = ram.ReadU32(ctx.V0 + 0x530);
        ctx.V0 = ram.ReadU32(ctx.V0 + 0x74);
        ctx.V0 = ram.ReadU32(ctx.V0 + 0x60);
        ram.WriteU8(ctx.V0 + 0x23, (byte)(ctx.V1 & 0xFF));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006CDBC(CpuContext ctx, IMemory mem)
    {
        var ram = (PSMemory)mem;
        ctx.SP = ctx.SP - 32;
        ctx.A0 = 0x5C;
        ctx.A3 = ram.ReadU32(ctx.GP + 0x568);
        ctx.A1 = 0x0;
        ram.WriteU32(ctx.SP + 24, ctx.RA);
        ctx.A2 = ram.ReadU32(ctx.A3 + 0x530);
        ctx.A3 = ctx.A3 + 0x668;
        // The zero at SP+16 is the fifth argument. A2 points 0x24 bytes into the object at +0x530,
        // and A3 is the address of the handle slot +0x668.
        ram.WriteU32(ctx.SP + 16, 0x0);
        ctx.A2 = ctx.A2 + 0x24;
        ctx.RA = 0x8006CDE4;
        func_80066E28(ctx, mem);
        ctx.V1 = ram.ReadU32(ctx.GP + 0x568);
        // The callee's V0 result becomes the handle that func_8006CD00 releases.
        ram.WriteU32(ctx.V1 + 0x668, ctx.V0);
        ctx.RA = ram.ReadU32(ctx.SP + 24);
        ctx.SP = ctx.SP + 32;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006CE00(CpuContext ctx, IMemory mem)
    {
        var ram = (PSMemory)mem;
        ctx.V0 = ram.ReadU32(ctx.GP + 0x568);
        // Stores the A0 argument into field +0x658 of the global structure.
        ram.WriteU32(ctx.V0 + 0x658, ctx.A0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006CE0C(CpuContext ctx, IMemory mem)
    {
        var ram = (PSMemory)mem;
        ctx.SP = ctx.SP - 24;
        // A nonzero A0 increments the nesting count at GP+0x6A8 and a zero A0 decrements it. Only
        // the 0-to-1 and 1-to-0 transitions change state, so enable, enable, disable leaves the
        // state on until a second disable.
        if (ctx.A0 == 0x0)
        {
            ram.WriteU32(ctx.SP + 16, ctx.RA);
        }
        else
        {
            ram.WriteU32(ctx.SP + 16, ctx.RA);
            ctx.V0 = ram.ReadU32(ctx.GP + 0x6A8);
            ctx.V1 = ctx.V0;
            ctx.V0 = ctx.V0 + 0x1;
            ram.WriteU32(ctx.GP + 0x6A8, ctx.V0);
            // A nonzero earlier value means an outer enable is already active, so the routine
            // returns without touching the object.
            if (ctx.V1 != 0x0)
            {
                ctx.A0 = 0x1;
                goto L1;
            }

            ctx.A0 = 0x1;
            ctx.V0 = ram.ReadU32(ctx.GP + 0x568);
            ctx.V1 = ram.ReadU32(ctx.V0 + 0x530);
            ctx.V0 = 0xFFFFFFFF;
            // On the first enable, byte +0x36 of the object at +0x530 becomes 0xFF and bit 0x2 of
            // its word +0x50 is set. func_8006CED0 is then called with A0 = 1.
            ram.WriteU8(ctx.V1 + 0x36, (byte)(ctx.V0 & 0xFF));
            ctx.V0 = ram.ReadU32(ctx.GP + 0x568);
            ctx.V1 = ram.ReadU32(ctx.V0 + 0x530);
            ctx.V0 = ram.ReadU32(ctx.V1 + 0x50);
            ctx.V0 = ctx.V0 | 0x2;
            ram.WriteU32(ctx.V1 + 0x50, ctx.V0);
            goto L0;
        }

        ctx.V0 = ram.ReadU32(ctx.GP + 0x6A8);
        // A disable with the count already at 0 wraps it to 0xFFFFFFFF, which is nonzero, so no
        // state is cleared.
        ctx.V0 = ctx.V0 - 0x1;
        ram.WriteU32(ctx.GP + 0x6A8, ctx.V0);
        if (ctx.V0 != 0x0)
        {
            ctx.A0 = 0x0;
            goto L1;
        }

        ctx.A0 = 0x0;
        ctx.V0 = ram.ReadU32(ctx.GP + 0x568);
        ctx.V0 = ram.ReadU32(ctx.V0 + 0x530);
        // On the last disable, the enable path is mirrored: byte +0x36 is zeroed, bit 0x2 is
        // cleared with mask 0xFFFFFFFD, and func_8006CED0 is called with A0 = 0.
        ram.WriteU8(ctx.V0 + 0x36, (byte)(0x0 & 0xFF));
        ctx.V0 = ram.ReadU32(ctx.GP + 0x568);
        ctx.A1 = ram.ReadU32(ctx.V0 + 0x530);
        ctx.V0 = ram.ReadU32(ctx.A1 + 0x50);
        ctx.V1 = 0xFFFFFFFD;
        ctx.V0 = ctx.V0 & ctx.V1;
        ram.WriteU32(ctx.A1 + 0x50, ctx.V0);
        L0:
        ctx.RA = 0x8006CEC0;
        func_8006CED0(ctx, mem);
        L1:
        ctx.RA = ram.ReadU32(ctx.SP + 16);
        ctx.SP = ctx.SP + 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006CED0(CpuContext ctx, IMemory mem)
    {
        var ram = (PSMemory)mem;
        // Adjusts the word at 0x800EEE40 (0x800F0000 - 0x11E4 + 0x24). A nonzero A0 adds 1 and a
        // zero A0 subtracts 1.
        if (ctx.A0 == 0x0)
        {
            ctx.V1 = 0x800F0000;
        }
        else
        {
            ctx.V1 = 0x800F0000;
            ctx.V1 = ctx.V1 - 0x11E4;
            ctx.V0 = ram.ReadU32(ctx.V1 + 0x24);
            ctx.V0 = ctx.V0 + 0x1;
            ram.WriteU32(ctx.V1 + 0x24, ctx.V0);
            return;
        }

        ctx.V1 = ctx.V1 - 0x11E4;
        ctx.V0 = ram.ReadU32(ctx.V1 + 0x24);
        ctx.V0 = ctx.V0 - 0x1;
        ram.WriteU32(ctx.V1 + 0x24, ctx.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006CF08(CpuContext ctx, IMemory mem)
    {
        var ram = (PSMemory)mem;
        ctx.V0 = 0x800E0000;
        // Walks a table at 0x800DCF0C of 0x1C-byte entries and stops at the first entry whose
        // first word is zero. A table that starts with a zero word skips the loop.
        ctx.V1 = ram.ReadU32(ctx.V0 - 0x30F4);
        ctx.SP = ctx.SP - 24;
        ram.WriteU32(ctx.SP + 16, ctx.S0);
        ctx.S0 = ctx.V0 - 0x30F4;
        if (ctx.V1 == 0x0)
        {
            ram.WriteU32(ctx.SP + 20, ctx.RA);
        }
        else
        {
            ram.WriteU32(ctx.SP + 20, ctx.RA);
            do
            {
                // Interrupts are polled inside both loops so they are still serviced while these
                // loops wait.
                Interrupts.Poll(ctx, mem);
                ctx.RA = 0x8006CF2C;
                // func_800A8684 runs once per entry, before the search attempts for that entry.
                func_800A8684(ctx, mem);
                while (true)
                {
                    Interrupts.Poll(ctx, mem);
                    ctx.A1 = ram.ReadU32(ctx.S0);
                    ctx.A0 = ctx.S0 + 0x4;
                    ctx.RA = 0x8006CF38;
                    // The search gets A0 = entry + 4 and A1 = the entry's first word. A zero V0
                    // repeats the search after func_800A8690 with no retry limit.
                    CdSearchFile_game(ctx, mem);
                    if (ctx.V0 != 0x0)
                    {
                        break;
                    }

                    ctx.RA = 0x8006CF48;
                    func_800A8690(ctx, mem);
                }

                ctx.S0 = ctx.S0 + 0x1C;
                ctx.V0 = ram.ReadU32(ctx.S0);
            } while (ctx.V0 != 0x0);
        }

        ctx.RA = ram.ReadU32(ctx.SP + 20);
        ctx.S0 = ram.ReadU32(ctx.SP + 16);
        ctx.SP = ctx.SP + 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006CF74(CpuContext ctx, IMemory mem)
    {
        var ram = (PSMemory)mem;
        ctx.V0 = ram.ReadU32(ctx.GP + 0x70C);
        ctx.A2 = ctx.A0;
        ctx.V0 = ctx.V0 + 0x1;
        // Every queued pair is counted at GP+0x70C; func_8006D060 reads the ring only while this
        // count is nonzero.
        ram.WriteU32(ctx.GP + 0x70C, ctx.V0);
        ctx.V0 = 0x5;
        // A0 = 5 also sets GP+0x6F8 from the flags at GP+0x6CC: 0xFFFFFFEF if bit 0x10 is set,
        // else 0xFFFFFFDF if bit 0x20 is set, else 0.
        if (ctx.A2 != ctx.V0)
        {
            ctx.V1 = 0x800F0000;
        }
        else
        {
            ctx.V1 = 0x800F0000;
            ctx.V1 = ram.ReadU32(ctx.GP + 0x6CC);
            ctx.V0 = ctx.V1 & 0x10;
            if (ctx.V0 == 0x0)
            {
                ctx.V0 = 0xFFFFFFEF;
            }
            else
            {
                ctx.V0 = 0xFFFFFFEF;
                ram.WriteU32(ctx.GP + 0x6F8, ctx.V0);
                // V1 held the flags on this path, so every path reloads 0x800F0000 before L0
                // builds the ring address from it.
                ctx.V1 = 0x800F0000;
                goto L0;
            }

            ctx.V0 = ctx.V1 & 0x20;
            if (ctx.V0 == 0x0)
            {
                ctx.V0 = 0xFFFFFFDF;
            }
            else
            {
                ctx.V0 = 0xFFFFFFDF;
                ram.WriteU32(ctx.GP + 0x6F8, ctx.V0);
                ctx.V1 = 0x800F0000;
                goto L0;
            }

            ram.WriteU32(ctx.GP + 0x6F8, 0x0);
            ctx.V1 = 0x800F0000;
        }

        L0:
        ctx.A0 = ram.ReadU32(ctx.GP + 0x6E8);
        ctx.V1 = ctx.V1 + 0x95C;
        // Each ring entry is 8 bytes at 0x800F095C + index*8, with A0 at +0 and A1 at +4.
        ctx.V0 = ctx.A0 << 3;
        ctx.V0 = ctx.V0 + ctx.V1;
        ctx.A0 = ctx.A0 + 0x1;
        ram.WriteU32(ctx.V0 + 0x0, ctx.A2);
        ram.WriteU32(ctx.V0 + 0x4, ctx.A1);
        ctx.V0 = 0x20;
        ram.WriteU32(ctx.GP + 0x6E8, ctx.A0);
        // The write index at GP+0x6E8 wraps after 32 entries. At index 31 the pair lands at
        // 0x800F0A54 and the index returns to 0.
        if (ctx.A0 == ctx.V0)
        {
            ram.WriteU32(ctx.GP + 0x6E8, 0x0);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006D008(CpuContext ctx, IMemory mem)
    {
        var ram = (PSMemory)mem;
        ctx.SP = ctx.SP - 24;
        ram.WriteU32(ctx.SP + 16, ctx.S0);
        ctx.S0 = ctx.A1;
        ram.WriteU32(ctx.SP + 20, ctx.RA);
        // The low byte of A1 is kept at GP+0x6F5, and A1 is held in S0 so it survives the first
        // queue call.
        ram.WriteU8(ctx.GP + 0x6F5, (byte)(ctx.S0 & 0xFF));
        // When A2 is zero, A0 is queued with bit 31 set; otherwise it is queued unchanged. For
        // example, A0 = 0x12 with A2 = 0 queues 0x80000012 as a type-1 pair.
        if (ctx.A2 == 0x0)
        {
            ctx.V0 = ctx.A0;
        }
        else
        {
            ctx.V0 = ctx.A0;
            ctx.A0 = 0x1;
            ctx.A1 = ctx.V0;
            goto L0;
        }

        ctx.A0 = 0x1;
        ctx.A1 = 0x80000000;
        ctx.A1 = ctx.V0 | ctx.A1;
        L0:
        ctx.RA = 0x8006D044;
        func_8006CF74(ctx, mem);
        // A type-4 pair then carries the saved A1, so each call adds two ring entries.
        ctx.A0 = 0x4;
        ctx.A1 = ctx.S0;
        ctx.RA = 0x8006D050;
        func_8006CF74(ctx, mem);
        ctx.RA = ram.ReadU32(ctx.SP + 20);
        ctx.S0 = ram.ReadU32(ctx.SP + 16);
        ctx.SP = ctx.SP + 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006D060(CpuContext ctx, IMemory mem)
    {
        var ram = (PSMemory)mem;
        ctx.SP = ctx.SP - 24;
        ctx.V0 = ram.ReadU32(ctx.GP + 0x6CC);
        ctx.V1 = 0x40;
        ctx.V0 = ctx.V0 & 0x50;
        // The ramp runs only while bit 0x40 of the GP+0x6CC flags is set and bit 0x10 is clear.
        if (ctx.V0 != ctx.V1)
        {
            ram.WriteU32(ctx.SP + 16, ctx.RA);
        }
        else
        {
            ram.WriteU32(ctx.SP + 16, ctx.RA);
            ctx.V0 = 0x800F0000;
            ctx.V1 = ram.ReadU16(ctx.V0 - 0x11AC);
            ctx.V0 = ram.ReadU16(ctx.GP + 0x6E0);
            // This is the signed product of the halfwords at 0x800EEE54 and GP+0x6E0; the two
            // shifts by 12 round it down to a multiple of 4096.
            ctx.LO = (uint)((long)(int)ctx.V1 * (long)(int)ctx.V0);
            ctx.HI = (uint)(((long)(int)ctx.V1 * (long)(int)ctx.V0) >> 32);
            ctx.V1 = 0x88880000;
            ctx.V1 = ctx.V1 | 0x8889;
            ctx.V0 = ctx.LO;
            ctx.V0 = (uint)((int)ctx.V0 >> 12);
            ctx.V0 = ctx.V0 << 12;
            // Keeping the high word of the product with 0x88888889 and shifting it right by 4 is
            // unsigned division by 30.
            ctx.LO = (uint)((ulong)ctx.V0 * (ulong)ctx.V1);
            ctx.HI = (uint)(((ulong)ctx.V0 * (ulong)ctx.V1) >> 32);
            ctx.V0 = ram.ReadU16(ctx.GP + 0x710);
            ctx.V0 = ctx.V0 + 0x1;
            // The step counter at GP+0x710 is incremented before use, and func_8006DBD8 receives
            // (quotient * step) >> 12.
            ram.WriteU16(ctx.GP + 0x710, (ushort)(ctx.V0 & 0xFFFF));
            ctx.A2 = ctx.HI;
            ctx.V1 = ctx.V0 & 0xFFFF;
            ctx.V0 = ctx.A2 >> 4;
            ctx.LO = (uint)((long)(int)ctx.V0 * (long)(int)ctx.V1);
            ctx.HI = (uint)(((long)(int)ctx.V0 * (long)(int)ctx.V1) >> 32);
            ctx.V0 = ctx.LO;
            // For example, a product of 245760 divides to 8192. Step 1 passes 2 and step 30 passes
            // 60, which equals 245760 >> 12, so the value grows linearly to the full amount.
            ctx.A0 = ctx.V0 >> 12;
            ctx.RA = 0x8006D0D0;
            func_8006DBD8(ctx, mem);
            ctx.V1 = ram.ReadU16(ctx.GP + 0x710);
            ctx.V0 = 0x1E;
            // At step 30, bit 0x40 is cleared with mask 0xFFFFFFBF, ending the ramp; the step
            // counter itself is not reset here.
            if (ctx.V1 != ctx.V0)
            {
                ctx.V1 = 0xFFFFFFBF;
            }
            else
            {
                ctx.V1 = 0xFFFFFFBF;
                ctx.V0 = ram.ReadU32(ctx.GP + 0x6CC);
                ctx.V0 = ctx.V0 & ctx.V1;
                ram.WriteU32(ctx.GP + 0x6CC, ctx.V0);
            }
        }

        ctx.V0 = ram.ReadU32(ctx.GP + 0x70C);
        if (ctx.V0 != 0x0)
        {
            ctx.V1 = ram.ReadU32(ctx.GP + 0x6EC);
            ctx.V0 = 0x1;
            // Mode 1 at GP+0x6EC passes the entry at the current read index without moving it.
            // Mode 2 first advances the index at GP+0x6F0, wrapping 32 to 0. Any other mode skips
            // func_8006D164.
            if (ctx.V1 != ctx.V0)
            {
                ctx.V1 = ram.ReadU32(ctx.GP + 0x6EC);
                ctx.V0 = 0x2;
                if (ctx.V1 != ctx.V0)
                {
                    ctx.V1 = 0x20;
                    goto L0;
                }

                ctx.V1 = 0x20;
                ctx.V0 = ram.ReadU32(ctx.GP + 0x6F0);
                ctx.V0 = ctx.V0 + 0x1;
                ram.WriteU32(ctx.GP + 0x6F0, ctx.V0);
                if (ctx.V0 == ctx.V1)
                {
                    ram.WriteU32(ctx.GP + 0x6F0, 0x0);
                }
            }

            ctx.V0 = ram.ReadU32(ctx.GP + 0x6F0);
            ctx.A0 = 0x800F0000;
            ctx.A0 = ctx.A0 + 0x95C;
            ctx.V0 = ctx.V0 << 3;
            // A0 becomes the address of one ring entry; for example, index 3 gives 0x800F0974.
            ctx.A0 = ctx.V0 + ctx.A0;
            ctx.RA = 0x8006D154;
            func_8006D164(ctx, mem);
        }

        L0:
        ctx.RA = ram.ReadU32(ctx.SP + 16);
        ctx.SP = ctx.SP + 24;
    }
}
