/*
 * These methods work on a record whose address is stored at 0x1F800000+0xA4 (called P below), and
 * on the records that P+8, P+0x8C (called Q) and P+0x90 point to. Values pass to and from
 * MediEvil_game routines through the CpuContext registers and the PSMemory view of memory.
 * func_80010C90 refills the P+0x90 record from a table entry, sets a 0/1 flag from a signed dot
 * product, and rebuilds Q. func_80010FC0 and func_800110D0 adjust P by the byte at P+92 and flags
 * at P+0x54. func_80011150 uses the word at Q+24, which func_80010C90 and func_80010FC0 clear, to
 * choose one of two callees, then stores the result back there. Methods ending in _pd start
 * partway through the method before them and rely on the registers and stack frame that method
 * would have set up.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static unsafe partial class MediEvil_pd
{
    // loc_80010C90
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010C90(CpuContext c, IMemory m)
    {
        // Saves S0–S2 and RA at SP+0x30..0x3C of a 0x40-byte frame, and uses SP+0x10..0x2C as
        // scratch for a callee's output and a vector with its differences. S2 is loaded with [P+8]
        // and S1 with [P+0x90]; both stay live across the calls below.
        var a = (PSMemory)m;
        c.SP -= 0x40;
        a.WriteU32(c.SP + 0x30, c.S0);
        c.S0 = 0x1F800000;
        c.V0 = a.ReadU32(c.S0 + 0xA4);
        a.WriteU32(c.SP + 0x3C, c.RA);
        a.WriteU32(c.SP + 0x38, c.S2);
        a.WriteU32(c.SP + 0x34, c.S1);
        c.S2 = a.ReadU32(c.V0 + 0x8);
        c.S1 = a.ReadU32(c.V0 + 0x90);
        c.RA = 0x80010CBC;
        MediEvil_game.func_80047FC8(c, m);
        c.A0 = 0x2;
        c.A1 = 0x1;
        c.RA = 0x80010CC8;
        MediEvil_game.func_80046D74(c, m);
        c.RA = 0x80010CD0;
        MediEvil_game.func_800A43B8(c, m);
        // 0x1B4E81B5 combined with the arithmetic shift by 5 on HI gives the signed quotient
        // V0/300. Subtracting the sign word rounds negative values toward zero.
        c.V1 = 0x1B4E0000;
        c.V1 = c.V1 | 0x81B5;
        long hilo;
        hilo = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)hilo;
        c.HI = (uint)(hilo >> 32);
        c.A0 = 0;
        c.A3 = a.ReadU32(c.S0 + 0xA4);
        c.A2 = (uint)((int)c.V0 >> 31);
        c.A1 = c.A3 + 36;
        c.V1 = c.HI;
        c.V1 = (uint)((int)c.V1 >> 5);
        c.V1 -= c.A2;
        // V1*5, then *15, then *4 rebuilds 300*quotient, so V0 ends as V0 % 300 with the
        // dividend's sign. For example, 1000 gives quotient 3 and stores 100, and -1 gives
        // quotient 0 and stores -1.
        c.A2 = c.V1 << 2;
        c.A2 += c.V1;
        c.V1 = c.A2 << 4;
        c.V1 -= c.A2;
        c.V1 = c.V1 << 2;
        c.V0 -= c.V1;
        c.A2 = c.A0;
        a.WriteU16(c.A3 + 98, (ushort)(c.V0 & 0xFFFF));
        // func_80068ED0 gets A0=0, A1=P+36, A2=0 and A3 pointing at the scratch area. It must
        // leave an index word at SP+0x14, which is read right after the call.
        c.A3 = c.SP + 0x10;
        c.RA = 0x80010D20;
        MediEvil_game.func_80068ED0(c, m);
        c.V0 = 0x800F0000;
        c.A0 = a.ReadU32(c.SP + 0x14);
        c.V1 = a.ReadU32(c.V0 - 0x1184);
        // Index*3<<2 steps through 12-byte entries of the table reached via
        // [[0x800EEE7C]+0x60]+12. Each entry holds a count byte at +0 and, at +8, a pointer to an
        // array of 8-byte items.
        c.V0 = c.A0 << 1;
        c.V1 = a.ReadU32(c.V1 + 0x60);
        c.V0 += c.A0;
        c.V1 = a.ReadU32(c.V1 + 12);
        c.V0 = c.V0 << 2;
        c.V1 += c.V0;
        c.V0 = a.ReadU32(c.V1 + 8);
        c.V0 = a.ReadU32(c.V0);
        // The first item's word (its two halfwords at +0 and +2) and its halfword at +4 are copied
        // to S1+0 and S1+4.
        a.WriteU32(c.S1, c.V0);
        c.V0 = a.ReadU32(c.V1 + 8);
        c.A1 = a.ReadU32(c.S0 + 0xA4);
        c.V0 = a.ReadU16(c.V0 + 0x4);
        a.WriteU16(c.S1 + 4, (ushort)(c.V0 & 0xFFFF));
        c.V0 = a.ReadU8(c.V1);
        c.A0 = a.ReadU32(c.V1 + 8);
        // count<<3 - 8 addresses the last 8-byte item, so a count of 3 reads offset 16. Its word
        // and its halfword at +4 go to S1+8 and S1+12. The count has to be at least one for this
        // to stay inside the array.
        c.V0 = c.V0 << 3;
        c.V0 += c.A0;
        c.V0 = a.ReadU32(c.V0 - 0x8);
        a.WriteU32(c.S1 + 8, c.V0);
        c.V0 = a.ReadU8(c.V1);
        c.V1 = a.ReadU32(c.V1 + 8);
        c.V0 = c.V0 << 3;
        c.V0 += c.V1;
        c.V0 = a.ReadU16(c.V0 - 0x4);
        c.A1 += 16;
        a.WriteU16(c.S1 + 12, (ushort)(c.V0 & 0xFFFF));
        // A1 = P+16. Halfwords at A1+4, A1+10 and A1+16 form a vector saved at SP+0x20..0x24. Each
        // is sign-extended by the shift-left-16, shift-right-16 pairs before use.
        c.A0 = a.ReadU16(c.A1 + 4);
        a.WriteU16(c.SP + 0x20, (ushort)(c.A0 & 0xFFFF));
        c.A2 = a.ReadU16(c.A1 + 10);
        a.WriteU16(c.SP + 0x22, (ushort)(c.A2 & 0xFFFF));
        c.A3 = a.ReadU16(c.A1 + 16);
        c.A0 = c.A0 << 16;
        a.WriteU16(c.SP + 0x24, (ushort)(c.A3 & 0xFFFF));
        c.V1 = a.ReadU16(c.S1);
        c.V0 = a.ReadU16(c.A1 + 20);
        c.A0 = (uint)((int)c.A0 >> 16);
        // Each component of S1's first point minus the position at A1+20/24/28 is truncated to 16
        // bits and sign-extended, then multiplied by the matching vector component. The
        // differences are stored at SP+0x28..0x2C.
        c.V1 -= c.V0;
        c.V0 = c.V1 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        long hilo_1;
        hilo_1 = (long)(int)c.A0 * (long)(int)c.V0;
        c.LO = (uint)hilo_1;
        c.HI = (uint)(hilo_1 >> 32);
        c.A2 = c.A2 << 16;
        a.WriteU16(c.SP + 0x28, (ushort)(c.V1 & 0xFFFF));
        c.V1 = a.ReadU16(c.S1 + 2);
        c.V0 = a.ReadU16(c.A1 + 24);
        c.A2 = (uint)((int)c.A2 >> 16);
        c.V1 -= c.V0;
        c.T0 = c.LO;
        c.V0 = c.V1 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        long hilo_2;
        hilo_2 = (long)(int)c.A2 * (long)(int)c.V0;
        c.LO = (uint)hilo_2;
        c.HI = (uint)(hilo_2 >> 32);
        c.A3 = c.A3 << 16;
        a.WriteU16(c.SP + 0x2A, (ushort)(c.V1 & 0xFFFF));
        c.V1 = a.ReadU16(c.S1 + 4);
        c.V0 = a.ReadU16(c.A1 + 28);
        c.A3 = (uint)((int)c.A3 >> 16);
        c.V1 -= c.V0;
        c.A0 = c.LO;
        c.V0 = c.V1 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        long hilo_3;
        hilo_3 = (long)(int)c.A3 * (long)(int)c.V0;
        c.LO = (uint)hilo_3;
        c.HI = (uint)(hilo_3 >> 32);
        // T0 + A0 + T2 is the dot product of the two vectors. Only the low 32 bits of each product
        // are kept.
        c.V0 = c.T0 + c.A0;
        c.T2 = c.LO;
        c.V0 += c.T2;
        // A dot product of zero or less writes 1 to S1+16, and a positive one writes 0. For
        // example, (1,0,0)·(-5,0,0) = -5, so 1 is stored.
        if ((int)c.V0 <= (int)(0))
        { 
        a.WriteU16(c.SP + 0x2C, (ushort)(c.V1 & 0xFFFF));
        }
        else
        {
        a.WriteU16(c.SP + 0x2C, (ushort)(c.V1 & 0xFFFF));
        a.WriteU16(c.S1 + 16, (ushort)(0 & 0xFFFF));
            {
                goto L0;
            }
        }
        c.V0 = 0x1;
        a.WriteU16(c.S1 + 16, (ushort)(c.V0 & 0xFFFF));
    L0:
        c.S0 = 0x1F800000;
        c.V1 = a.ReadU32(c.S0 + 0xA4);
        c.V0 = a.ReadU32(c.V1 + 0x8C);
        a.WriteU32(c.V0 + 24, 0);
        c.V0 = a.ReadU32(c.V1 + 0x8C);
        a.WriteU32(c.V0 + 4, 0);
        a.WriteU32(c.V0, 0);
        c.A1 = a.ReadU32(c.V1 + 0x8C);
        // func_80068788 gets the byte at S2+91 and a pointer to Q+28, so whatever it writes starts
        // at offset 28.
        c.A0 = a.ReadU8(c.S2 + 91);
        c.A1 += 28;
        c.RA = 0x80010E90;
        MediEvil_game.func_80068788(c, m);
        c.A2 = a.ReadU32(c.S0 + 0xA4);
        c.V1 = a.ReadU32(c.A2 + 0x8C);
        c.V0 = 0x20;
        a.WriteU32(c.V1 + 40, c.V0);
        c.V0 = a.ReadU32(c.A2 + 0x8C);
        c.A1 = 0x800E0000;
        a.WriteU32(c.V0 + 44, 0);
        c.V1 = a.ReadU32(c.A2 + 0x8C);
        c.V0 = a.ReadU32(c.S2 + 100);
        c.A1 += 4576;
        a.WriteU32(c.V1 + 48, c.V0);
        c.V1 = a.ReadU32(c.A2 + 0x8C);
        c.V0 = 0xF424;
        a.WriteU32(c.V1 + 52, c.V0);
        // Each halfword at S2+94 and S2+96 becomes (x<<1)&0x3FFC, an even byte offset into a
        // halfword table at 0x800E11E0. For example, x=5 reads the halfword at table+8. The two
        // looked-up halfwords are packed as (S2+96's value<<16)|S2+94's value into Q+56.
        c.V1 = a.ReadU16(c.S2 + 94);
        c.V0 = a.ReadU16(c.S2 + 96);
        c.V1 = c.V1 << 1;
        c.V1 = c.V1 & 16380;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 & 16380;
        c.V0 += c.A1;
        c.V1 += c.A1;
        c.A0 = a.ReadU16(c.V0);
        c.V0 = a.ReadU16(c.V1);
        c.V1 = a.ReadU32(c.A2 + 0x8C);
        c.A0 = c.A0 << 16;
        c.V0 = c.V0 | c.A0;
        c.A0 = 0x09240000;
        a.WriteU32(c.V1 + 56, c.V0);
        // Q+60 receives the halfword at S2+98 ORed into 0x09240000, and Q+64 receives the byte at
        // S2+90.
        c.V0 = a.ReadU16(c.S2 + 98);
        c.V1 = a.ReadU32(c.A2 + 0x8C);
        c.V0 = c.V0 | c.A0;
        a.WriteU32(c.V1 + 60, c.V0);
        c.V1 = a.ReadU32(c.A2 + 0x8C);
        c.V0 = a.ReadU8(c.S2 + 90);
        a.WriteU32(c.V1 + 64, c.V0);
        c.V0 = a.ReadU32(c.A2 + 0x8C);
        a.WriteU32(c.V0 + 68, 0);
        // Restores the saved registers and frame. func_80010DD8_pd and the path through L0 finish
        // with this same sequence.
        c.RA = a.ReadU32(c.SP + 0x3C);
        c.S2 = a.ReadU32(c.SP + 0x38);
        c.S1 = a.ReadU32(c.SP + 0x34);
        c.S0 = a.ReadU32(c.SP + 0x30);
        c.SP += 0x40;
    }

    /// <summary>
    /// Enters func_80010C90's sequence in the middle of the dot-product step. It expects the first
    /// difference in V1 and the first component in A0. It also expects A1=P+16, unshifted second
    /// and third components in A2 and A3, S1, S2 and the 0x40-byte frame with saved registers at
    /// SP+0x30..0x3C.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010DD8_pd(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.V0 = c.V1 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        long hilo_2;
        hilo_2 = (long)(int)c.A0 * (long)(int)c.V0;
        c.LO = (uint)hilo_2;
        c.HI = (uint)(hilo_2 >> 32);
        c.A2 = c.A2 << 16;
        a.WriteU16(c.SP + 0x28, (ushort)(c.V1 & 0xFFFF));
        c.V1 = a.ReadU16(c.S1 + 2);
        c.V0 = a.ReadU16(c.A1 + 24);
        c.A2 = (uint)((int)c.A2 >> 16);
        c.V1 -= c.V0;
        c.T0 = c.LO;
        c.V0 = c.V1 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        long hilo_3;
        hilo_3 = (long)(int)c.A2 * (long)(int)c.V0;
        c.LO = (uint)hilo_3;
        c.HI = (uint)(hilo_3 >> 32);
        c.A3 = c.A3 << 16;
        a.WriteU16(c.SP + 0x2A, (ushort)(c.V1 & 0xFFFF));
        c.V1 = a.ReadU16(c.S1 + 4);
        c.V0 = a.ReadU16(c.A1 + 28);
        c.A3 = (uint)((int)c.A3 >> 16);
        c.V1 -= c.V0;
        c.A0 = c.LO;
        c.V0 = c.V1 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        long hilo_4;

        hilo_4 = (long)(int)c.A3 * (long)(int)c.V0;
        c.LO = (uint)hilo_4;
        c.HI = (uint)(hilo_4 >> 32);
        c.V0 = c.T0 + c.A0;
        c.T2 = c.LO;
        c.V0 += c.T2;
        // The same rule as in func_80010C90 applies: a sum of zero or less writes 1 to S1+16, and
        // otherwise 0 is written.
        if ((int)c.V0 <= (int)(0))
        {
            a.WriteU16(c.SP + 0x2C, (ushort)(c.V1 & 0xFFFF));
        }
        else
        {
            a.WriteU16(c.SP + 0x2C, (ushort)(c.V1 & 0xFFFF));
            a.WriteU16(c.S1 + 16, (ushort)(0 & 0xFFFF));
            {

                goto L0;
            }
        }
        c.V0 = 0x1;
        a.WriteU16(c.S1 + 16, (ushort)(c.V0 & 0xFFFF));
    L0:
        c.S0 = 0x1F800000;
        c.V1 = a.ReadU32(c.S0 + 0xA4);
        c.V0 = a.ReadU32(c.V1 + 0x8C);
        a.WriteU32(c.V0 + 24, 0);
        c.V0 = a.ReadU32(c.V1 + 0x8C);
        a.WriteU32(c.V0 + 4, 0);
        a.WriteU32(c.V0, 0);
        c.A1 = a.ReadU32(c.V1 + 0x8C);
        c.A0 = a.ReadU8(c.S2 + 91);
        c.A1 += 28;
        c.RA = 0x80010E90;
        MediEvil_game.func_80068788(c, m);
        c.A2 = a.ReadU32(c.S0 + 0xA4);
        c.V1 = a.ReadU32(c.A2 + 0x8C);
        c.V0 = 0x20;
        a.WriteU32(c.V1 + 40, c.V0);
        c.V0 = a.ReadU32(c.A2 + 0x8C);
        c.A1 = 0x800E0000;
        a.WriteU32(c.V0 + 44, 0);
        c.V1 = a.ReadU32(c.A2 + 0x8C);
        c.V0 = a.ReadU32(c.S2 + 100);
        c.A1 += 4576;
        a.WriteU32(c.V1 + 48, c.V0);
        c.V1 = a.ReadU32(c.A2 + 0x8C);
        c.V0 = 0xF424;
        a.WriteU32(c.V1 + 52, c.V0);
        // The same table lookup applies: (x<<1)&0x3FFC indexes halfwords at 0x800E11E0.
        c.V1 = a.ReadU16(c.S2 + 94);
        c.V0 = a.ReadU16(c.S2 + 96);
        c.V1 = c.V1 << 1;
        c.V1 = c.V1 & 16380;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 & 16380;
        c.V0 += c.A1;
        c.V1 += c.A1;
        c.A0 = a.ReadU16(c.V0);
        c.V0 = a.ReadU16(c.V1);
        c.V1 = a.ReadU32(c.A2 + 0x8C);
        c.A0 = c.A0 << 16;
        c.V0 = c.V0 | c.A0;
        c.A0 = 0x09240000;
        a.WriteU32(c.V1 + 56, c.V0);
        c.V0 = a.ReadU16(c.S2 + 98);
        c.V1 = a.ReadU32(c.A2 + 0x8C);
        c.V0 = c.V0 | c.A0;
        a.WriteU32(c.V1 + 60, c.V0);
        c.V1 = a.ReadU32(c.A2 + 0x8C);
        c.V0 = a.ReadU8(c.S2 + 90);
        a.WriteU32(c.V1 + 64, c.V0);
        c.V0 = a.ReadU32(c.A2 + 0x8C);
        a.WriteU32(c.V0 + 68, 0);
        c.RA = a.ReadU32(c.SP + 0x3C);
        c.S2 = a.ReadU32(c.SP + 0x38);
        c.S1 = a.ReadU32(c.SP + 0x34);
        c.S0 = a.ReadU32(c.SP + 0x30);
        c.SP += 0x40;
    }

    /// <summary>
    /// Reads the halfword at the start of the record pointed to by [0x800EDB28]. A value of exactly
    /// 1 takes the L0 path, and any other value calls only func_80047210.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010F4C(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP -= 0x18;
        a.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = 0x800F0000;
        c.V0 = a.ReadU32(c.S0 - 0x24D8);
        a.WriteU32(c.SP + 0x14, c.RA);
        c.V1 = a.ReadU16(c.V0);
        c.V0 = 0x1;
        if (c.V1 == (uint)c.V0)
        {
            goto L0;
        }
        c.RA = 0x80010FB0;
        MediEvil_game.func_80047210(c, m);
        goto L1;
    L0:
        c.RA = 0x80010F78;
        MediEvil_game.func_800A43B8(c, m);
        // The low bit of func_800A43B8's result selects 119 or 120 as A0 for func_80048548, with
        // A1=1.
        c.V0 = c.V0 & 1;
        c.A0 = c.V0 + 119;
        c.A1 = 1;
        c.RA = 0x80010F88;
        MediEvil_game.func_80048548(c, m);
        // The record pointer is re-read after the calls. Its words at +4 and +8 become the
        // arguments for func_800458E8.
        c.V0 = a.ReadU32(c.S0 - 0x24D8);
        c.A0 = a.ReadU32(c.V0 + 4);
        c.A1 = a.ReadU32(c.V0 + 8);
        c.RA = 0x80010FA0;
        MediEvil_game.func_800458E8(c, m);
    L1:
        c.RA = a.ReadU32(c.SP + 0x14);
        c.S0 = a.ReadU32(c.SP + 0x10);
        c.SP += 0x18;
    }

    /// <summary>
    /// S1 holds [P+144] for the write at S1+18. The halfword at P+98 is set from the state byte at
    /// P+92 before the later fields are updated.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010FC0(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP -= 0x20;
        a.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = 0x1F800000;
        c.V1 = a.ReadU32(c.S0 + 0xA4);
        a.WriteU32(c.SP + 0x18, c.RA);
        a.WriteU32(c.SP + 0x14, c.S1);
        c.V0 = a.ReadU8(c.V1 + 92);
        c.S1 = a.ReadU32(c.V1 + 144);
        // The unsigned subtraction makes only bytes 8 and 9 pass, because smaller values wrap to
        // large numbers. Those two store the fixed value 5 and skip the call.
        c.V0 = c.V0 - 8;
        c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V0 = 0x5;
            goto L0;
        }
        c.V0 = 0x5;
        c.RA = 0x80010FF8;
        MediEvil_game.func_800A43B8(c, m);
        // The same division by 300 as in func_80010C90 applies, so the stored value is
        // func_800A43B8's result % 300. For example, 650 stores 50.
        c.V1 = 0x1B4E0000;
        c.V1 = c.V1 | 0x81B5;
        long hilo;
        hilo = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)hilo;
        c.HI = (uint)(hilo >> 32);
        c.V1 = (uint)((int)c.V0 >> 31);
        c.A1 = c.HI;
        c.A0 = (uint)((int)c.A1 >> 5);
        c.A0 -= c.V1;
        c.V1 = c.A0 << 2;
        c.V1 += c.A0;
        c.A0 = c.V1 << 4;
        c.A0 -= c.V1;
        c.A0 = c.A0 << 2;
        // V1 is reloaded with P here, because the taken branch above already had P in V1 from the
        // start of the method.
        c.V1 = a.ReadU32(c.S0 + 0xA4);
        c.V0 -= c.A0;
        L0:
        a.WriteU16(c.V1 + 98, (ushort)(c.V0 & 0xFFFF));
        c.V0 = 0x1F800000;
        c.A0 = a.ReadU32(c.V0 + 0xA4);
        c.V0 = a.ReadU32(c.A0 + 0x8C);
        // Clears Q+24, which makes the next func_80011150 call use func_8004A184. It also copies
        // [[P+8]+52] to [P+128]+104.
        a.WriteU32(c.V0 + 24, 0);
        c.V0 = a.ReadU32(c.A0 + 8);
        c.V1 = a.ReadU32(c.A0 + 128);
        c.V0 = a.ReadU32(c.V0 + 52);
        a.WriteU32(c.V1 + 104, c.V0);
        // The state byte is read as signed. A value of 13 updates S1+18, 15 triples the word just
        // written, and other values change nothing more.
        c.V1 = (uint)(sbyte)a.ReadU8(c.A0 + 92);
        c.V0 = 0xD;
        if (c.V1 == (uint)c.V0)
        {
            c.V0 = 0xF;
        }
        else
        {
            c.V0 = 0xF;
            if (c.V1 != (uint)c.V0)
            {

                goto L2;
            }

            goto L1;
        }

        c.V0 = a.ReadU32(c.A0 + 128);
        c.V0 = a.ReadU16(c.V0 + 0x42);
        // Subtracting 0x800 and masking with 0xFFF keeps the result in 0..0xFFF. For example,
        // 0x100 becomes 0x900 and 0x900 becomes 0x100.
        c.V0 = c.V0 - 0x800;
        c.V0 = c.V0 & 0xFFF;
        a.WriteU16(c.S1 + 18, (ushort)(c.V0 & 0xFFFF));
        goto L2;
    L1:
        c.V0 = a.ReadU32(c.A0 + 8);
        c.V1 = a.ReadU32(c.V0 + 52);
        c.A0 = a.ReadU32(c.A0 + 128);
        // V1<<1 plus V1 is 3*V1. This replaces the value at [P+128]+104 that was set a few lines
        // earlier.
        c.V0 = c.V1 << 1;
        c.V0 += c.V1;
        a.WriteU32(c.A0 + 104, c.V0);
    L2:
        c.RA = a.ReadU32(c.SP + 0x18);
        c.S1 = a.ReadU32(c.SP + 0x14);
        c.S0 = a.ReadU32(c.SP + 0x10);
        c.SP += 0x20;
    }

    /// <summary>
    /// Acts only when bit 0x2000000 of the word at P+0x54 is set and the signed byte at P+92 is not
    /// 16. In every other case it returns without any change.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800110D0(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.V0 = 0x1F800000;
        c.A3 = a.ReadU32(c.V0 + 0xA4);
        c.SP -= 0x18;
        a.WriteU32(c.SP + 0x10, c.RA);
        c.V0 = a.ReadU32(c.A3 + 0x54);
        c.V1 = 0x2000000;
        c.V0 = c.V0 & c.V1;
        if (c.V0 == (uint)(0))
        {
            c.V0 = 0x10;
        }
        else
        {
            c.V0 = 0x10;
            c.V1 = (uint)(sbyte)a.ReadU8(c.A3 + 92);
            if (c.V1 == (uint)c.V0)
            {
                c.A0 = c.V0;
            }
            else
            {
                c.A0 = c.V0;
                c.A1 = 0x1;
                // 0xFFFFFFCF clears bits 0x10 and 0x20 of the word at P+0x54 and leaves the tested
                // bit 0x2000000 set. P+0x50 gains bits 0x10E0 and P+0x4C gains bit 0x40.
                c.A2 = 0xFFFFFFCF;
                c.V0 = a.ReadU32(c.A3 + 0x50);
                c.V1 = a.ReadU32(c.A3 + 0x4C);
                c.V0 = c.V0 | 0x10E0;
                a.WriteU32(c.A3 + 0x50, c.V0);
                c.V0 = a.ReadU32(c.A3 + 0x54);
                c.V1 = c.V1 | 0x40;
                a.WriteU32(c.A3 + 0x4C, c.V1);
                c.V0 = c.V0 & c.A2;
                a.WriteU32(c.A3 + 0x54, c.V0);
                c.RA = 0x80011134;
                // A0 still holds 16 here. The calls are func_80046D74(16, 1) and then
                // func_80048548(0x7C, 1).
                MediEvil_game.func_80046D74(c, m);
                c.A0 = 0x7C;
                c.A1 = 0x1;
                c.RA = 0x80011140;
                MediEvil_game.func_80048548(c, m);
            }
        }
        c.RA = a.ReadU32(c.SP + 0x10);
        c.SP += 0x18;
    }

    /// <summary>
    /// Returns V0=1 only when func_80048DB8 reports nonzero, and returns 0 otherwise. S0 holds
    /// [P+0x90] and S1 holds [P+8]; the words at S1+0x68, 0x6C and 0x70 are passed on as arguments.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011150(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP -= 0x40;
        a.WriteU32(c.SP + 0x30, c.S2);
        c.S2 = 0x1F800000;
        c.V0 = a.ReadU32(c.S2 + 0xA4);
        c.A0 = 0;
        a.WriteU32(c.SP + 0x38, c.RA);
        a.WriteU32(c.SP + 0x34, c.S3);
        a.WriteU32(c.SP + 0x2C, c.S1);
        a.WriteU32(c.SP + 0x28, c.S0);
        // func_80048DB8 gets A0=0, Q+40, P+16 and P+36. Its result is stored at Q+0 whatever its
        // value.
        c.A2 = c.V0 + 16;
        c.A3 = c.V0 + 36;
        c.A1 = a.ReadU32(c.V0 + 0x8C);
        c.S0 = a.ReadU32(c.V0 + 0x90);
        c.S1 = a.ReadU32(c.V0 + 0x8);
        c.A1 += 40;
        c.RA = 0x80011190;
        MediEvil_game.func_80048DB8(c, m);
        c.A3 = a.ReadU32(c.S2 + 0xA4);
        c.V1 = a.ReadU32(c.A3 + 0x8C);
        c.S3 = 0;
        if (c.V0 == (uint)(0))
        {
            a.WriteU32(c.V1, c.V0);
            goto L0;
        }
        a.WriteU32(c.V1, c.V0);
        c.A0 = 0xF;
        c.A1 = 0x1;
        c.RA = 0x800111B4;
        MediEvil_game.func_80046D74(c, m);
        c.V0 = 0x1;
        goto L2;
    L0:
        c.V0 = a.ReadU16(c.S0 + 0x10);
        c.V0 = c.V0 << 3;
        c.V0 += c.S0;
        c.V0 = (uint)(short)a.ReadU16(c.V0);
        a.WriteU32(c.SP + 0x18, c.V0);
        c.V0 = a.ReadU16(c.S0 + 0x10);
        c.V0 = c.V0 << 3;
        c.V0 += c.S0;
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 2);
        a.WriteU32(c.SP + 0x1C, c.V0);
        c.V0 = a.ReadU16(c.S0 + 0x10);
        c.V0 = c.V0 << 3;
        c.V0 += c.S0;
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 4);
        a.WriteU32(c.SP + 0x20, c.V0);
        c.A3 = a.ReadU32(c.A3 + 0x8C);
        c.V0 = a.ReadU32(c.A3 + 0x18);
        // A nonzero word at Q+24 selects func_8004A2E0, which takes an extra stack argument of 1
        // at SP+0x10. A zero word selects func_8004A184. Either result is written back to Q+24, so
        // the choice on the next call depends on this one.
        if (c.V0 == (uint)(0))
        {
            c.A0 = c.SP + 24;
        }
        else
        {
            c.A0 = c.SP + 24;
            c.V0 = 0x1;
            a.WriteU32(c.SP + 0x10, c.V0);
            c.A1 = a.ReadU32(c.S1 + 0x70);
            c.A2 = a.ReadU32(c.S1 + 0x6C);
            c.A3 = c.A3 + 28;
            c.RA = 0x80011240;
            MediEvil_game.func_8004A2E0(c, m);
            c.V1 = a.ReadU32(c.S2 + 0xA4);
            c.V1 = a.ReadU32(c.V1 + 0x8C);
            if (c.V0 != (uint)(0))
            {
                a.WriteU32(c.V1 + 24, c.V0);
                goto L1;
            }
            // On the func_8004A2E0 path the method returns 0 whether the result is zero or not,
            // and the index is left unchanged.
            a.WriteU32(c.V1 + 24, c.V0);
            c.V0 = 0;
            goto L2;
        }
        c.A1 = a.ReadU32(c.S1 + 0x68);
        c.A2 = a.ReadU32(c.S1 + 0x6C);
        c.A3 = c.A3 + 28;
        c.RA = 0x8001126C;
        MediEvil_game.func_8004A184(c, m);
        c.V1 = a.ReadU32(c.S2 + 0xA4);
        c.V1 = a.ReadU32(c.V1 + 0x8C);
        if (c.V0 != (uint)(0))
        {
            a.WriteU32(c.V1 + 24, c.V0);
            goto L1;
        }
        // Only a zero result from func_8004A184 sets S3, and with it the index toggle below.
        a.WriteU32(c.V1 + 24, c.V0);
        c.S3 = 1;
    L1:
        c.V0 = 0x1;
        if (c.S3 != (uint)c.V0)
        {
            c.V0 = 0;
            goto L2;
        }
        c.V0 = 0;
        c.A0 = 0xE;
        c.V0 = a.ReadU16(c.S0 + 0x10);
        c.A1 = 0x1;
        // XOR 1 flips the index's low bit, so 0 and 1 swap and 2 and 3 swap. func_80046D74(14, 1)
        // follows.
        c.V0 = c.V0 ^ c.A1;
        a.WriteU16(c.S0 + 0x10, (ushort)(c.V0 & 0xFFFF));
        c.RA = 0x800112A8;
        MediEvil_game.func_80046D74(c, m);
        c.V0 = 0;
    L2:
        c.RA = a.ReadU32(c.SP + 0x38);
        c.S3 = a.ReadU32(c.SP + 0x34);
        c.S2 = a.ReadU32(c.SP + 0x30);
        c.S1 = a.ReadU32(c.SP + 0x2C);
        c.S0 = a.ReadU32(c.SP + 0x28);
        c.SP += 0x40;
    }

    /// <summary>
    /// Enters func_80011150 just after A1=[S1+0x68] was loaded. It expects A0 to point at the
    /// vector on the stack and A3 to hold Q, and it needs S0–S2, S3=0 and the 0x40-byte frame
    /// already set up.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011260_pd(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.A2 = a.ReadU32(c.S1 + 0x6C);
        c.A3 = c.A3 + 28;
        c.RA = 0x8001126C;
        MediEvil_game.func_8004A184(c, m);
        c.V1 = a.ReadU32(c.S2 + 0xA4);
        c.V1 = a.ReadU32(c.V1 + 0x8C);
        if (c.V0 != (uint)(0))
        {
            a.WriteU32(c.V1 + 24, c.V0);
            goto L0;
        }
        // A zero result here stores 0 at Q+24, sets S3 and leads to the index toggle.
        a.WriteU32(c.V1 + 24, c.V0);
        c.S3 = 1;
    L0:
        c.V0 = 0x1;
        if (c.S3 != (uint)c.V0)
        {
            c.V0 = 0;
            goto L1;
        }
        c.V0 = 0;
        c.A0 = 0xE;
        c.V0 = a.ReadU16(c.S0 + 0x10);
        c.A1 = 0x1;
        c.V0 = c.V0 ^ c.A1;
        a.WriteU16(c.S0 + 0x10, (ushort)(c.V0 & 0xFFFF));
        c.RA = 0x800112A8;
        MediEvil_game.func_80046D74(c, m);
        c.V0 = 0;
    L1:
        c.RA = a.ReadU32(c.SP + 0x38);
        c.S3 = a.ReadU32(c.SP + 0x34);
        c.S2 = a.ReadU32(c.SP + 0x30);
        c.S1 = a.ReadU32(c.SP + 0x2C);
        c.S0 = a.ReadU32(c.SP + 0x28);
        c.SP += 0x40;
    }

    /// <summary>
    /// Enters at the index toggle. It expects V0 to hold the halfword read from S0+0x10 and A0 to
    /// hold func_80046D74's first argument, with the frame of func_80011150 still on the stack.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011298_pd(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.A1 = 0x1;
        // Writes the flipped index back and returns 0 after restoring RA and S0–S3 from
        // SP+0x28..0x38 and releasing the 0x40-byte frame.
        c.V0 = c.V0 ^ c.A1;
        a.WriteU16(c.S0 + 0x10, (ushort)(c.V0 & 0xFFFF));
        c.RA = 0x800112A8;
        MediEvil_game.func_80046D74(c, m);
        c.V0 = 0;
        c.RA = a.ReadU32(c.SP + 0x38);
        c.S3 = a.ReadU32(c.SP + 0x34);
        c.S2 = a.ReadU32(c.SP + 0x30);
        c.S1 = a.ReadU32(c.SP + 0x2C);
        c.S0 = a.ReadU32(c.SP + 0x28);
        c.SP += 0x40;
    }
}
