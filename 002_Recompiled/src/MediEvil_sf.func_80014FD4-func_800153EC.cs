/*
 * Each routine works on a CpuContext register file: arguments arrive in A0–A3, and RA plus any S
 * registers a routine uses are saved in its stack frame and restored before return. func_80014FD4
 * and func_80015000_sf both read the structure whose pointer sits at 0x1F800000+0xA4 and use its
 * +0x90 word; the second runs a 16-bit countdown in that structure and, when it expires, rearms it
 * and may trigger a chain of calls. func_80015118 fills a run of 40-byte records and allocates a
 * 12-byte block of three 6-bit counters. func_800153EC later advances that block, and both
 * routines reach it through a +0x2C field and then +0x3C. func_8001520C fills 16 or 6 slots of a
 * ring buffer from a caller's three words plus values returned by func_800A43B8.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
namespace Recompiled;
public static partial class MediEvil_sf
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80014FD4(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 0x1F800000;
        c.V0 = mem.ReadU32(c.V0 + 0xA4);
        c.SP -= 0x18;
        // RA is saved in the frame because the call below overwrites it, and it is reloaded
        // afterwards so the routine returns to its own caller.
        mem.WriteU32(c.SP + 0x10, c.RA);
        // A0 receives the structure's +0x90 word, the same field func_80015000_sf keeps in S0.
        c.A0 = mem.ReadU32(c.V0 + 0x90);
        c.RA = 0x80014FF0;
        MediEvil_game.func_8003C3F4(c, m);
        c.RA = mem.ReadU32(c.SP + 0x10);
        c.SP += 0x18;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80015000_sf(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP -= 0x20;
        mem.WriteU32(c.SP + 0x14, c.S1);
        c.S1 = 0x1F800000;
        c.V1 = mem.ReadU32(c.S1 + 0xA4);
        mem.WriteU32(c.SP + 0x18, c.RA);
        mem.WriteU32(c.SP + 0x10, c.S0);
        c.V0 = mem.ReadU16(c.V1 + 0x62);
        c.S0 = mem.ReadU32(c.V1 + 0x90);
        // The halfword counter at +0x62 is decremented and stored back even when it is not yet
        // expired.
        c.V0 -= 1;
        mem.WriteU16(c.V1 + 0x62, (ushort)(c.V0));
        // Shifting the counter into the top half lets the signed test see it as a 16-bit value, so
        // a counter that was 1 (now 0) or 0 (now 0xFFFF, negative) both take the branch.
        c.V0 <<= 16;
        if ((int)(c.V0) <= 0)
        {
            c.RA = 0x8001503C;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = 0x88880000;
            c.V1 |= 0x8889;
            // V0 holds the func_800A43B8 result. The multiply-high, add, shift by 7 and sign
            // correction give its quotient by 240; the next steps form quotient*15*16 and subtract
            // it, leaving the remainder, and then add 240. For V0 = 500 the quotient is 2, the
            // remainder 20, and the rearmed counter 260.
            var ___mul_tmp_221 = ((long)((int)(c.V0)) * (long)((int)(c.V1)));
            c.LO = (uint)___mul_tmp_221;
            c.HI = (uint)((ulong)___mul_tmp_221 >> 32);
            c.A0 = 0;
            c.A1 = c.S0;
            c.V1 = (uint)((int)(c.V0) >> 31);
            c.A3 = mem.ReadU32(c.S1 + 0xA4);
            c.T0 = c.HI;
            c.A2 = c.T0 + c.V0;
            // sra $a2, $a2, 7
            c.A2 = (uint)((int)c.A2 >> 7);
            c.A2 -= c.V1;
            c.V1 = c.A2 << 4;
            c.V1 -= c.A2;
            c.V1 <<= 4;
            c.V0 -= c.V1;
            c.V0 += 0xF0;
            // func_80048758 gets A0 = 0, A1 = the +0x90 word, and A2 and A3 pointing at offsets 16
            // and 36 of the counter's structure; only a nonzero V0 result lets the scan below run.
            c.A2 = c.A3 + 16;
            mem.WriteU16(c.A3 + 0x62, (ushort)(c.V0));
            c.A3 += 36;
            c.RA = 0x8001508C;
            MediEvil_game.func_80048758(c, m);
            if (c.V0 != 0)
            {
                // S0 holds an entry count at +0x1C and, at +0x20, a table of 8-byte entries whose
                // first word points to an object; a count of 0 skips the scan.
                c.V0 = mem.ReadU32(c.S0 + 0x1C);
                if (c.V0 == 0)
                {
                    c.A1 = 0;
                }
                else
                {
                    c.A1 = 0;
                    c.A2 = 1;
                    do
                    {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.V0 = mem.ReadU32(c.S0 + 0x20);
                        c.V1 = c.A1 << 3;
                        c.V1 += c.V0;
                        c.A0 = mem.ReadU32(c.V1);
                        // The scan stops at the first object whose signed byte at +0x5C equals 1
                        // (held in A2). Only that object is passed in A0 to func_80047F60,
                        // followed by func_80046D74(14, 1) and func_80047F98.
                        c.V0 = (uint)(sbyte)mem.ReadU8(c.A0 + 0x5C);
                        if (c.V0 != c.A2)
                        {
                            c.A1 += 1;
                        }
                        else
                        {
                            c.A1 += 1;
                            c.RA = 0x800150D4;
                            MediEvil_game.func_80047F60(c, m);
                            c.A0 = 14;
                            c.A1 = 1;
                            c.RA = 0x800150E0;
                            MediEvil_game.func_80046D74(c, m);
                            c.RA = 0x800150E8;
                            MediEvil_game.func_80047F98(c, m);
                            break;
                        }
                        c.V0 = mem.ReadU32(c.S0 + 0x1C);
                        // The unsigned compare keeps the index below the count, which is re-read
                        // from +0x1C on every pass.
                        c.V0 = (uint)(c.A1 < c.V0 ? 1 : 0);
                    } while (c.V0 != 0);
                }
            }
        }
        c.RA = mem.ReadU32(c.SP + 0x18);
        c.S1 = mem.ReadU32(c.SP + 0x14);
        c.S0 = mem.ReadU32(c.SP + 0x10);
        c.SP += 0x20;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80015118(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP -= 0x18;
        mem.WriteU32(c.SP + 0x14, c.RA);
        mem.WriteU32(c.SP + 0x10, c.S0);
        // A0 carries two pointers. Its +0x8 object's +0x2C field gives S0, whose +0x3C field later
        // holds the counter block. Its +0xC word is the destination of the records written below.
        c.V0 = mem.ReadU32(c.A0 + 0x8);
        c.S0 = mem.ReadU32(c.V0 + 0x2C);
        c.V1 = 0x800F0000;
        c.V0 = mem.ReadU16(c.S0 + 0x18);
        // A2 becomes the entry of the word table at 0x800F0000-0x226C indexed by the word at
        // S0+0x30. Its words at +4 and +8 and halfwords at +12 and +14 are copied into every
        // record.
        c.V1 = mem.ReadU32(c.V1 - 0x226C);
        // The record count is twice the halfword at S0+0x18; a halfword of zero skips the loop.
        c.A3 = c.V0 << 1;
        c.A1 = c.A3;
        c.V0 = mem.ReadU32(c.S0 + 0x30);
        c.V0 <<= 2;
        c.V0 += c.V1;
        c.V1 = mem.ReadU32(c.A0 + 0xC);
        c.A2 = mem.ReadU32(c.V0);
        if (c.A1 == 0)
        {
            c.A3 -= 1;
        }
        else
        {
            c.A3 -= 1;
            c.T1 = 0x800F0000;
            c.T0 = 9;
            c.A1 = 44;
            c.A0 = c.V1 + 36;
            // Records are 40 bytes apart and addressed relative to A0 = dest+36. Each gets byte 9
            // at +3, the word from 0x800F0000-0x293C at +4, byte 44 at +7, and the copied fields
            // at +12, +20, +28 and +36. A3 starts at 2n-1 and the loop ends after the write made
            // with A3 = 0, giving 2n records: n = 3 fills 6 records, 240 bytes.
            for (; ; )
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.T1 - 0x293C);
                mem.WriteU8(c.A0 - 33, (byte)(c.T0));
                mem.WriteU32(c.A0 - 32, c.V0);
                mem.WriteU8(c.A0 - 29, (byte)(c.A1));
                c.V0 = mem.ReadU32(c.A2 + 4);
                mem.WriteU32(c.A0 - 24, c.V0);
                c.V0 = mem.ReadU32(c.A2 + 8);
                mem.WriteU32(c.A0 - 16, c.V0);
                c.V0 = mem.ReadU16(c.A2 + 12);
                c.V1 = c.A3;
                mem.WriteU16(c.A0 - 8, (ushort)(c.V0));
                c.V0 = mem.ReadU16(c.A2 + 14);
                c.A3 -= 1;
                mem.WriteU16(c.A0 + 0, (ushort)(c.V0));
                if (c.V1 == 0)
                {
                    break;
                }
                c.A0 += 40;
            }
            c.A0 += 40;
        }
        c.A0 = 12;
        c.A1 = 0;
        c.RA = 0x800151C8;
        // func_800A403C(12, 0) returns a pointer to a 12-byte block, which is stored at S0+0x3C.
        // Each of the block's three words then gets a func_800A43B8 result masked to 0..63.
        MediEvil_game.func_800A403C(c, m);
        mem.WriteU32(c.S0 + 0x3C, c.V0);
        c.RA = 0x800151D0;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = mem.ReadU32(c.S0 + 0x3C);
        c.V0 &= 0x3F;
        mem.WriteU32(c.V1, c.V0);
        c.RA = 0x800151E0;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = mem.ReadU32(c.S0 + 0x3C);
        c.V0 &= 0x3F;
        mem.WriteU32(c.V1 + 4, c.V0);
        c.RA = 0x800151F0;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = mem.ReadU32(c.S0 + 0x3C);
        c.V0 &= 0x3F;
        mem.WriteU32(c.V1 + 8, c.V0);
        c.RA = mem.ReadU32(c.SP + 0x14);
        c.S0 = mem.ReadU32(c.SP + 0x10);
        c.SP += 0x18;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001520C(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 0x800F0000;
        c.V0 = mem.ReadU32(c.V0 - 0x1688);
        c.SP -= 0x30;
        mem.WriteU32(c.SP + 0x1C, c.S3);
        c.S3 = c.A0;
        mem.WriteU32(c.SP + 0x20, c.S4);
        c.S4 = c.A1;
        mem.WriteU32(c.SP + 0x18, c.S2);
        mem.WriteU32(c.SP + 0x28, c.RA);
        mem.WriteU32(c.SP + 0x24, c.S5);
        mem.WriteU32(c.SP + 0x14, c.S1);
        mem.WriteU32(c.SP + 0x10, c.S0);
        // S1 is the +0x8 field of the object whose pointer is stored at 0x800F0000-0x1688; it
        // holds the ring buffer used below.
        c.S1 = mem.ReadU32(c.V0 + 0x8);
        // A0 selects the mode and A1 points to three words copied into each slot. S2 is set to one
        // less than the slot count: mode 0 gives 15, mode 1 gives 5, and any other value gives -1,
        // whose low 16 bits 0xFFFF skip the loop.
        if (c.S3 == 0)
        {
            c.S2 = 0;
            c.S2 = 0x10;
            c.V0 = c.S2 - 1;
            c.S2 = c.V0;
        }
        else
        {
            c.S2 = 0;
            c.V0 = 1;
            if (c.S3 == c.V0)
            {
                c.S2 = 6;
                c.V0 = c.S2 - 1;
                c.S2 = c.V0;
            }
            else
            {
                c.V0 = c.S2 - 1;
                c.S2 = c.V0;
            }
        }
        c.V0 = c.V0 & 0xFFFF;
        c.V1 = 0xFFFF;
        if (c.V0 == c.V1)
        {
            c.S5 = 0x1000;
        }
        else
        {
            c.S5 = 0x1000;
            // The do-while runs until S2-1 reads 0xFFFF in 16 bits, so it writes S2+1 slots: 16
            // for mode 0 and 6 for mode 1.
            do
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                // The halfword at S1+0x34 is the next slot index. The slot address is the table at
                // S1+0x20 plus index*40 (index*5, then *8), and the stored index wraps to 0 once
                // it reaches the halfword at S1+0x18.
                c.V1 = mem.ReadU16(c.S1 + 0x34);
                c.A0 = c.V1 + 1;
                c.V0 = c.V1 << 2;
                c.V0 += c.V1;
                c.V1 = mem.ReadU32(c.S1 + 0x20);
                c.V0 <<= 3;
                mem.WriteU16(c.S1 + 0x34, (ushort)(c.A0));
                c.S0 = c.V1 + c.V0;
                c.V0 = mem.ReadU16(c.S1 + 0x18);
                c.A0 &= 0xFFFF;
                if (c.A0 == c.V0)
                {
                    mem.WriteU16(c.S1 + 0x34, (ushort)(0));
                }
                c.RA = 0x800152C0;
                MediEvil_game.func_800A43B8(c, m);
                c.A0 = mem.ReadU16(c.S1 + 0x1C);
                c.V1 = mem.ReadU16(c.S1 + 0x1E);
                // The remainder of the func_800A43B8 result by the span between halfwords +0x1E
                // and +0x1C is added to +0x1C and stored at slot+0x20. A span of zero skips the
                // division, so HI keeps whatever it held.
                c.V1 -= c.A0;
                if (c.V1 != 0)
                {
                    if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF)
                    {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    }
                    else
                    {
                        c.LO = (uint)((int)(c.V0) / (int)(c.V1));
                        c.HI = (uint)((int)(c.V0) % (int)(c.V1));
                    }
                }
                c.V1 = c.HI;
                c.A0 += c.V1;
                mem.WriteU32(c.S0 + 0x20, c.A0);
                // Each of the three input words is moved into the upper 16 bits of the slot's
                // words at +0, +4 and +8.
                c.V0 = mem.ReadU32(c.S4);
                c.V0 <<= 16;
                mem.WriteU32(c.S0, c.V0);
                c.V0 = mem.ReadU32(c.S4 + 4);
                c.V0 <<= 16;
                mem.WriteU32(c.S0 + 4, c.V0);
                c.V0 = mem.ReadU32(c.S4 + 8);
                c.V0 <<= 16;
                mem.WriteU32(c.S0 + 8, c.V0);
                // Mode 0 draws three values, keeps 13 bits of each and centers them on S5 =
                // 0x1000. +0x10 gets (r-0x1000)<<9, +0x14 gets (0x1000-r)<<10, and +0x18 the
                // negation of the first form. For r = 0x1800, +0x10 gets 0x800<<9 = 0x100000. Mode
                // 1 uses shifts of 8 and 9, halving each result, which gives 0x80000 here.
                if (c.S3 == 0)
                {
                    c.RA = 0x80015334;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 &= 0x1FFF;
                    c.V0 -= 0x1000;
                    c.V0 <<= 9;
                    mem.WriteU32(c.S0 + 0x10, c.V0);
                    c.RA = 0x80015348;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 &= 0x1FFF;
                    c.V0 = c.S5 - c.V0;
                    c.V0 <<= 10;
                    mem.WriteU32(c.S0 + 0x14, c.V0);
                    c.RA = 0x8001535C;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 &= 0x1FFF;
                    c.V0 -= 0x1000;
                    c.V0 <<= 9;
                    c.V0 = (uint)(0 - c.V0);
                    mem.WriteU32(c.S0 + 0x18, c.V0);
                }
                else if (c.S3 == 1)
                {
                    c.RA = 0x80015374;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 &= 0x1FFF;
                    c.V0 -= 0x1000;
                    c.V0 <<= 8;
                    mem.WriteU32(c.S0 + 0x10, c.V0);
                    c.RA = 0x80015388;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 &= 0x1FFF;
                    c.V0 = c.S5 - c.V0;
                    c.V0 <<= 9;
                    mem.WriteU32(c.S0 + 0x14, c.V0);
                    c.RA = 0x8001539C;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 &= 0x1FFF;
                    c.V0 -= 0x1000;
                    c.V0 <<= 8;
                    c.V0 = (uint)(0 - c.V0);
                    mem.WriteU32(c.S0 + 0x18, c.V0);
                }
                c.V1 = c.S2 - 1;
                c.S2 = c.V1;
                c.V1 &= 0xFFFF;
                c.V0 = 0xFFFF;
            } while (c.V1 != c.V0);
        }
        c.RA = mem.ReadU32(c.SP + 0x28);
        c.S5 = mem.ReadU32(c.SP + 0x24);
        c.S4 = mem.ReadU32(c.SP + 0x20);
        c.S3 = mem.ReadU32(c.SP + 0x1C);
        c.S2 = mem.ReadU32(c.SP + 0x18);
        c.S1 = mem.ReadU32(c.SP + 0x14);
        c.S0 = mem.ReadU32(c.SP + 0x10);
        c.SP += 0x30;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800153EC(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP -= 0x18;
        mem.WriteU32(c.SP + 0x10, c.RA);
        // The routine follows +0x2C and then +0x3C to the block set up by func_80015118 and steps
        // its three words by 5, 1 and 1. The mask wraps each to 0..63, so 62 + 5 = 67 becomes 3.
        c.V0 = mem.ReadU32(c.A0 + 0x2C);
        c.A1 = mem.ReadU32(c.V0 + 0x3C);
        c.V0 = mem.ReadU32(c.A1);
        c.V1 = mem.ReadU32(c.A1 + 4);
        c.V0 += 5;
        c.V0 &= 0x3F;
        c.V1 += 1;
        mem.WriteU32(c.A1, c.V0);
        c.V0 = mem.ReadU32(c.A1 + 8);
        c.V1 &= 0x3F;
        mem.WriteU32(c.A1 + 4, c.V1);
        c.V0 += 1;
        c.V0 &= 0x3F;
        mem.WriteU32(c.A1 + 8, c.V0);
        c.RA = 0x80015438;
        // When func_8005250C runs, A0 is still the incoming pointer and A1 is the counter block.
        MediEvil_game.func_8005250C(c, m);
        c.RA = mem.ReadU32(c.SP + 0x10);
        c.SP += 0x18;
    }
}
