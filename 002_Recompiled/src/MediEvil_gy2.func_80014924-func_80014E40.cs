/*
 * Works on a record whose address is stored at offset 164 from the base 528482304. It mostly fills
 * that record's sub-record at +140 and its halfword at +98, using constants, table lookups and
 * remainders of func_800A43B8's result. func_80014924 sets up the sub-record after one of two
 * calls to func_80046D74. func_80014B8C_gy2 chooses func_80046D74 or func_80047210 from a global
 * halfword and the record's byte at +92, while func_80014C38_gy2 uses that byte to pick an action
 * through a jump table held in memory. The five shorter methods each repeat one table action
 * without a prologue, so they depend on a 32-byte frame laid out as func_80014C38_gy2 builds it.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_gy2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014924(CpuContext c, IMemory m)
    {
        // The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException
        // here.
        PSMemory r = (PSMemory)m;

        // Builds a 32-byte frame: S0, S1, S2 and RA go to SP+16, +20, +24 and +28 and are reloaded
        // from the same slots before returning.
        c.SP -= 32;
        r.WriteU32(c.SP + 16, c.S0);
        // S0 keeps the base for the record pointer; S1 becomes the record's pointer at +144 and S2
        // its pointer at +8, both held across the calls below.
        c.S0 = 528482304;
        c.V0 = r.ReadU32(c.S0 + 164);
        r.WriteU32(c.SP + 28, c.RA);
        r.WriteU32(c.SP + 24, c.S2);
        r.WriteU32(c.SP + 20, c.S1);
        c.S1 = r.ReadU32(c.V0 + 144);
        c.S2 = r.ReadU32(c.V0 + 8);
        // RA is given a fixed value before each call; the entry RA was saved at SP+28 and is
        // reloaded from there at exit.
        c.RA = 2147567952;
        MediEvil_game.func_80047FC8(c, m);
        // The record pointer is read again after the call instead of kept in V0, since the callee
        // may change V0; the word at S1 is then cleared.
        c.V0 = r.ReadU32(c.S0 + 164);
        r.WriteU32(c.S1, 0);
        c.V1 = r.ReadU32(c.V0 + 12);
        // If the byte at +6 of the record's +12 object is non-zero and bit 512 of that object's
        // word at +40 is clear, the path goes to L_0 with func_80046D74(13, 1); every other case
        // lets the parity of func_800A43B8's result choose the first argument.
        c.V0 = r.ReadU8(c.V1 + 6);
        if (c.V0 != 0)
        {
            c.V0 = r.ReadU32(c.V1 + 40);
            c.V0 = c.V0 & 512;
            if (c.V0 == 0)
            {
                c.A0 = 13;
                goto L_0;
            }
            c.A0 = 13;
        }
        c.RA = 2147568012;
        MediEvil_game.func_800A43B8(c, m);
        // An odd result gives A0 = 1 and an even one A0 = 2; A1 is 1 either way, and this path
        // then jumps to L_1.
        c.V0 = c.V0 & 1;
        if (c.V0 == 0)
        {
            c.A0 = 2;
        }
        else
        {
            c.A0 = 2;
            c.A0 = 1;
        }
        c.A1 = 1;
        c.RA = 2147568036;
        MediEvil_game.func_80046D74(c, m);
        goto L_1;
    L_0:
        c.A1 = 1;
        c.RA = 2147568052;
        MediEvil_game.func_80046D74(c, m);
        // The word at S1 takes the word at +4 of the object whose pointer is stored at global
        // address 2148466688 - 5768.
        c.V0 = 2148466688;
        c.V0 = r.ReadU32(c.V0 - 5768);
        c.V0 = r.ReadU32(c.V0 + 4);
        r.WriteU32(c.S1, c.V0);
        c.RA = 2147568076;
        MediEvil_game.func_800A43B8(c, m);
        // Multiply-high by 0x88888889, adding the dividend, shifting right 4 and subtracting the
        // sign bit gives the signed quotient by 30; subtracting 30 times it leaves the remainder,
        // e.g. 47 gives quotient 1 and remainder 17, stored as the halfword at S1+12.
        c.V1 = 2290614272;
        c.V1 = c.V1 | 34953;
        {
            long q = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)(q);
            c.HI = (uint)(q >> 32);
        }
        c.A1 = 8;
        c.A2 = 0;
        c.V1 = (uint)((int)c.V0 >> 31);
        // func_8003B394 gets the record, 8 and 0; its result is kept in S0, which is why S0 is
        // reloaded at L_1.
        c.A0 = r.ReadU32(c.S0 + 164);
        c.T0 = c.HI;
        c.A3 = c.T0 + c.V0;
        c.A3 = (uint)((int)c.A3 >> 4);
        c.A3 -= c.V1;
        c.V1 = c.A3 << 4;
        c.V1 -= c.A3;
        c.V1 <<= 1;
        c.V0 -= c.V1;
        r.WriteU16(c.S1 + 12, (ushort)c.V0);
        c.RA = 2147568144;
        MediEvil_game.func_8003B394(c, m);
        c.S0 = c.V0;
        c.A0 = c.S0;
        c.A1 = 2147614720;
        c.A1 -= 26412;
        // A2 points at S1+4 for func_800A4588; afterwards the halfwords at S1+4, +6 and +8 each
        // get the halfword at S0+20, +24 and +28 added, truncated to 16 bits so sums wrap.
        c.A2 = c.S1 + 4;
        c.RA = 2147568168;
        MediEvil_game.func_800A4588(c, m);
        c.V0 = r.ReadU16(c.S1 + 4);
        c.V1 = r.ReadU16(c.S0 + 20);
        c.V0 += c.V1;
        r.WriteU16(c.S1 + 4, (ushort)c.V0);
        c.V0 = r.ReadU16(c.S1 + 6);
        c.V1 = r.ReadU16(c.S0 + 24);
        c.V0 += c.V1;
        r.WriteU16(c.S1 + 6, (ushort)c.V0);
        c.V0 = r.ReadU16(c.S1 + 8);
        c.V1 = r.ReadU16(c.S0 + 28);
        c.V0 += c.V1;
        r.WriteU16(c.S1 + 8, (ushort)c.V0);
    L_1:
        c.S0 = 528482304;
        c.RA = 2147568236;
        MediEvil_game.func_800A43B8(c, m);
        // Same technique with 0x1B4E81B5 and shift 6 gives the signed quotient by 600; quotient
        // times 600, built as ((q*5)*15)*8, is subtracted, e.g. 1234 gives 2 and remainder 34,
        // stored as the record's halfword at +98.
        c.V1 = 458096640;
        c.V1 = c.V1 | 33205;
        {
            long q = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)(q);
            c.HI = (uint)(q >> 32);
        }
        c.V1 = (uint)((int)c.V0 >> 31);
        c.T0 = c.HI;
        c.A0 = (uint)((int)c.T0 >> 6);
        c.A0 -= c.V1;
        c.V1 = c.A0 << 2;
        c.V1 += c.A0;
        c.A0 = c.V1 << 4;
        c.A0 -= c.V1;
        c.V1 = r.ReadU32(c.S0 + 164);
        c.A0 <<= 3;
        c.A1 = r.ReadU32(c.V1 + 140);
        c.V0 -= c.A0;
        r.WriteU16(c.V1 + 98, (ushort)c.V0);
        // Clears words +24, +4 and +0 of the sub-record at +140 before func_80068788 receives S2's
        // byte at +91 and the sub-record address plus 28.
        r.WriteU32(c.A1 + 24, 0);
        c.V0 = r.ReadU32(c.V1 + 140);
        r.WriteU32(c.V0 + 4, 0);
        r.WriteU32(c.V0, 0);
        c.A1 = r.ReadU32(c.V1 + 140);
        c.A0 = r.ReadU8(c.S2 + 91);
        c.A1 = c.A1 + 28;
        c.RA = 2147568336;
        MediEvil_game.func_80068788(c, m);
        // Pointers are read again after the call; A2 holds the record for the remaining fills.
        c.A2 = r.ReadU32(c.S0 + 164);
        c.V1 = r.ReadU32(c.A2 + 140);
        // Fills the sub-record: +40 = 63, +44 = 0, +48 = S2's word at +100, +52 = 62500.
        c.V0 = 63;
        r.WriteU32(c.V1 + 40, c.V0);
        c.V0 = r.ReadU32(c.A2 + 140);
        c.A1 = 2148401152;
        r.WriteU32(c.V0 + 44, 0);
        c.V1 = r.ReadU32(c.A2 + 140);
        c.V0 = r.ReadU32(c.S2 + 100);
        c.A1 += 4576;
        r.WriteU32(c.V1 + 48, c.V0);
        c.V1 = r.ReadU32(c.A2 + 140);
        c.V0 = 62500;
        r.WriteU32(c.V1 + 52, c.V0);
        // Each index is doubled and masked with 16380, so the byte offset is a multiple of 4 below
        // 16384, e.g. 5 gives 10 then 8; halfwords from the table at 2148401152 + 4576 form word
        // +56, low half from S2+94, high half from S2+96.
        c.V1 = r.ReadU16(c.S2 + 94);
        c.V0 = r.ReadU16(c.S2 + 96);
        c.V1 <<= 1;
        c.V1 &= 16380;
        c.V0 <<= 1;
        c.V0 &= 16380;
        c.V0 += c.A1;
        c.V1 += c.A1;
        c.A0 = r.ReadU16(c.V0);
        c.V0 = r.ReadU16(c.V1);
        c.V1 = r.ReadU32(c.A2 + 140);
        c.A0 <<= 16;
        c.V0 |= c.A0;
        // 10747904 has no bits in the low 16, so word +60 is S2's halfword at +98 with only upper
        // bits added.
        c.A0 = 10747904;
        r.WriteU32(c.V1 + 56, c.V0);
        c.V0 = r.ReadU16(c.S2 + 98);
        c.V1 = r.ReadU32(c.A2 + 140);
        c.V0 |= c.A0;
        r.WriteU32(c.V1 + 60, c.V0);
        c.V1 = r.ReadU32(c.A2 + 140);
        // +64 takes S2's byte at +90 and +68 is cleared before the saved registers are reloaded.
        c.V0 = r.ReadU8(c.S2 + 90);
        r.WriteU32(c.V1 + 64, c.V0);
        c.V0 = r.ReadU32(c.A2 + 140);
        r.WriteU32(c.V0 + 68, 0);
        c.RA = r.ReadU32(c.SP + 28);
        c.S2 = r.ReadU32(c.SP + 24);
        c.S1 = r.ReadU32(c.SP + 20);
        c.S0 = r.ReadU32(c.SP + 16);
        c.SP += 32;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014B8C_gy2(CpuContext c, IMemory m)
    {
        PSMemory r = (PSMemory)m;

        // The halfword read through the pointer at global address 2148466688 - 9432 is checked
        // only for 1 and 7; any other value goes to L_2 and calls func_80047210.
        c.V0 = 2148466688;
        c.V0 = r.ReadU32(c.V0 - 9432);
        // Only RA is saved, at SP+16 of a 24-byte frame.
        c.SP -= 24;
        r.WriteU32(c.SP + 16, c.RA);
        c.V1 = r.ReadU16(c.V0);
        c.V0 = 1;
        if (c.V1 == c.V0)
        {
            c.V0 = 7;
        }
        else
        {
            c.V0 = 7;
            if (c.V1 == c.V0)
            {
                c.V0 = 528482304;
                goto L_0;
            }
            c.V0 = 528482304;
            goto L_2;
        }
        // For value 1, the record's byte at +92, sign-extended, equal to 13 leads to
        // func_80046D74(14, 1); any other byte leads to func_80047210.
        c.V0 = 528482304;
        c.V0 = r.ReadU32(c.V0 + 164);
        c.V1 = (uint)(sbyte)r.ReadU8(c.V0 + 92);
        c.V0 = 13;
        if (c.V1 != c.V0)
        {
            c.A0 = 14;
            goto L_2;
        }
        c.A0 = 14;
        goto L_1;
    L_0:
        c.V0 = r.ReadU32(c.V0 + 164);
        c.V1 = (uint)(sbyte)r.ReadU8(c.V0 + 92);
        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V0 = (uint)((int)c.V1 < 4 ? 1 : 0);
            goto L_3;
        }
        c.V0 = (uint)((int)c.V1 < 4 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.A0 = 4;
        }
        else
        {
            c.A0 = 4;
            c.V0 = 13;
            if (c.V1 != c.V0)
            {
                c.A0 = 14;
                goto L_3;
            }
            c.A0 = 14;
        }
    L_1:
        c.A1 = 1;
        c.RA = 2147568664;
        MediEvil_game.func_80046D74(c, m);
        goto L_3;
    L_2:
        c.RA = 2147568680;
        MediEvil_game.func_80047210(c, m);
    L_3:
        c.RA = r.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014C38_gy2(CpuContext c, IMemory m)
    {
        PSMemory r = (PSMemory)m;

        // S0 is saved at SP+24 and RA at SP+28; SP+16 serves as a buffer for func_8003B088 in the
        // L_6 case.
        c.SP -= 32;
        r.WriteU32(c.SP + 24, c.S0);
        c.S0 = 528482304;
        c.V1 = r.ReadU32(c.S0 + 164);
        r.WriteU32(c.SP + 28, c.RA);
        // The byte at +92 minus 8, compared unsigned below 2, holds only for bytes 8 and 9, which
        // store 5 at +98; other bytes store the remainder by 600 of func_800A43B8's result. V1
        // holds the record on both paths.
        c.V0 = r.ReadU8(c.V1 + 92);
        c.V0 -= 8;
        c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V0 = 5;
        }
        else
        {
            c.V0 = 5;
            c.RA = 2147568748;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = 458096640;
            c.V1 = c.V1 | 33205;
            {
                long q = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)(q);
                c.HI = (uint)(q >> 32);
            }
            c.V1 = (uint)((int)c.V0 >> 31);
            c.T0 = c.HI;
            c.A0 = (uint)((int)c.T0 >> 6);
            c.A0 -= c.V1;
            c.V1 = c.A0 << 2;
            c.V1 += c.A0;
            c.A0 = c.V1 << 4;
            c.A0 -= c.V1;
            c.A0 <<= 3;
            c.V1 = r.ReadU32(c.S0 + 164);
            c.V0 -= c.A0;
        }
        r.WriteU16(c.V1 + 98, (ushort)c.V0);
        // The sub-record's word at +24 is cleared before the table dispatch.
        c.V0 = 528482304;
        c.V1 = r.ReadU32(c.V0 + 164);
        c.V0 = r.ReadU32(c.V1 + 140);
        r.WriteU32(c.V0 + 24, 0);
        // Subtracting 4, sign-extending the low byte and comparing unsigned below 12 accepts only
        // bytes 4 to 15 as indices 0 to 11; any other byte skips to L_9.
        c.V0 = r.ReadU8(c.V1 + 92);
        c.V0 -= 4;
        c.V0 <<= 24;
        c.V1 = (uint)((int)c.V0 >> 24);
        c.V0 = (uint)(c.V1 < 12 ? 1 : 0);
        if (c.V0 == 0)
        {
            c.V0 = 2147549184;
        }
        else
        {
            // Each index picks a 4-byte entry of the table at 2147549184 + 224, read from memory
            // at run time, e.g. byte 6 gives index 2 and the entry at +232.
            c.V0 = 2147549184;
            c.V0 += 224;
            c.V1 <<= 2;
            c.V1 += c.V0;
            c.V0 = r.ReadU32(c.V1);
            // Known entry values map to the labels below, and L_9 only exits. An unknown value
            // goes to Dispatcher.Call and this method returns without reloading RA, S0 or SP; the
            // single-action methods below each reload those slots and pop 32 bytes themselves.
            switch (c.V0)
            {
                case 2147568892:
                    goto L_0;
                case 2147568924:
                    goto L_1;
                case 2147568984:
                    goto L_2;
                case 2147569044:
                    goto L_3;
                case 2147569216:
                    goto L_4;
                case 2147569236:
                    goto L_6;
                case 2147569484:
                    goto L_7;
                case 2147569640:
                    goto L_9;
                default:
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
        L_0:
            c.V0 = 528482304;
            c.V1 = r.ReadU32(c.V0 + 164);
            c.V0 = r.ReadU32(c.V1 + 84);
            c.V0 = c.V0 | 32768;
            r.WriteU32(c.V1 + 84, c.V0);
            goto L_9;
        L_1:
            c.A1 = 4294901760;
            c.V0 = 528482304;
            c.V1 = r.ReadU32(c.V0 + 164);
            c.A1 = c.A1 | 32767;
            c.V0 = r.ReadU32(c.V1 + 84);
            c.A0 = r.ReadU32(c.V1 + 12);
            c.V0 = c.V0 & c.A1;
            r.WriteU32(c.V1 + 84, c.V0);
            c.V0 = r.ReadU32(c.A0 + 40);
            c.V0 = c.V0 | 512;
            r.WriteU32(c.A0 + 40, c.V0);
            c.RA = 2147568976;
            func_800152D8(c, m);
            goto L_9;
        L_2:
            c.V0 = 528482304;
            c.V0 = r.ReadU32(c.V0 + 164);
            c.V1 = r.ReadU32(c.V0 + 128);
            c.V0 = r.ReadU32(c.V1);
            c.V0 = c.V0 | 4096;
            r.WriteU32(c.V1, c.V0);
            c.RA = 2147569024;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 1;
            if (c.V0 != 0)
            {
                c.A0 = 205;
                goto L_5;
            }
            c.A0 = 205;
            c.A0 = 206;
            goto L_5;
        L_3:
            c.RA = 2147569052;
            // func_80048548(205, 1) runs only when the result's low three bits are all zero, one
            // value in eight.
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 7;
            if (c.V0 != 0)
            {
                c.V0 = 528482304;
            }
            else
            {
                c.V0 = 528482304;
                c.A0 = 205;
                c.A1 = 1;
                c.RA = 2147569076;
                MediEvil_game.func_80048548(c, m);
                c.V0 = 528482304;
            }
            c.A0 = r.ReadU32(c.V0 + 164);
            // Word +48 gets a constant, word +0 points at the object at +1328 of the global
            // pointer at 2148466688 - 9412, and that object's words +36, +40 and +44 are copied
            // into +8, +12 and +16.
            c.V1 = 2228224;
            c.V0 = r.ReadU32(c.A0 + 140);
            c.V1 = c.V1 | 21776;
            r.WriteU32(c.V0 + 48, c.V1);
            c.V0 = 2148466688;
            c.V0 = r.ReadU32(c.V0 - 9412);
            c.V1 = r.ReadU32(c.A0 + 140);
            c.V0 = r.ReadU32(c.V0 + 1328);
            r.WriteU32(c.V1, c.V0);
            c.V1 = r.ReadU32(c.A0 + 140);
            c.V0 = r.ReadU32(c.V1);
            c.V0 = r.ReadU32(c.V0 + 36);
            r.WriteU32(c.V1 + 8, c.V0);
            c.V1 = r.ReadU32(c.A0 + 140);
            c.V0 = r.ReadU32(c.V1);
            c.V0 = r.ReadU32(c.V0 + 40);
            r.WriteU32(c.V1 + 12, c.V0);
            c.V1 = r.ReadU32(c.A0 + 140);
            c.V0 = r.ReadU32(c.V1);
            c.V0 = r.ReadU32(c.V0 + 44);
            r.WriteU32(c.V1 + 16, c.V0);
            c.RA = 2147569208;
            func_800152D8(c, m);
            goto L_9;
        L_4:
            c.A0 = 207;
        L_5:
            c.A1 = 1;
            c.RA = 2147569228;
            MediEvil_game.func_80048548(c, m);
            goto L_9;
        L_6:
            c.S0 = 528482304;
            // Multiply-high by 0xAAAAAAAB then shift 1 divides unsigned by 3 the word at +36 of
            // the record's +8 object, e.g. 300 gives 100.
            c.A1 = r.ReadU32(c.S0 + 164);
            c.V0 = r.ReadU32(c.A1 + 8);
            c.V1 = r.ReadU32(c.V0 + 36);
            c.V0 = 2863267840;
            c.V0 = c.V0 | 43691;
            {
                ulong q = (ulong)c.V1 * (ulong)c.V0;
                c.LO = (uint)(q);
                c.HI = (uint)(q >> 32);
            }
            // The record's halfword at +90 is sign-extended but compared unsigned, so a negative
            // value is never below the third; when not below, func_80046D74(2, 1) runs instead.
            c.V0 = (uint)(short)r.ReadU16(c.A1 + 90);
            c.T0 = c.HI;
            c.V1 = c.T0 >> 1;
            c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = 2148466688;
            }
            else
            {
                c.V0 = 2148466688;
                // When below, the three words are copied as in L_3, and func_8003B088 receives
                // sub-record+8, record+36, the buffer at SP+16 and 0; the halfword left at SP+18
                // becomes +78.
                c.A0 = r.ReadU32(c.V0 - 9412);
                c.V0 = r.ReadU32(c.A0 + 1328);
                c.V1 = r.ReadU32(c.A1 + 140);
                c.V0 = r.ReadU32(c.V0 + 36);
                r.WriteU32(c.V1 + 8, c.V0);
                c.V0 = r.ReadU32(c.A0 + 1328);
                c.V1 = r.ReadU32(c.A1 + 140);
                c.V0 = r.ReadU32(c.V0 + 40);
                c.A2 = c.SP + 16;
                r.WriteU32(c.V1 + 12, c.V0);
                c.V0 = r.ReadU32(c.A0 + 1328);
                c.V1 = r.ReadU32(c.A1 + 140);
                c.V0 = r.ReadU32(c.V0 + 44);
                c.A3 = 0;
                r.WriteU32(c.V1 + 16, c.V0);
                c.A0 = r.ReadU32(c.A1 + 140);
                c.A1 += 36;
                c.A0 += 8;
                c.RA = 2147569380;
                MediEvil_game.func_8003B088(c, m);
                c.V0 = r.ReadU32(c.S0 + 164);
                c.V1 = r.ReadU32(c.V0 + 140);
                c.V0 = r.ReadU16(c.SP + 18);
                r.WriteU16(c.V1 + 78, (ushort)c.V0);
                c.RA = 2147569404;
                MediEvil_game.func_800A43B8(c, m);
                // Remainder by 30 plus 90 goes to +98 at L_8, e.g. 47 gives 17 then 107; a
                // negative result gives a negative remainder and a smaller sum.
                c.V1 = 2290614272;
                c.V1 = c.V1 | 34953;
                {
                    long q = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)(q);
                    c.HI = (uint)(q >> 32);
                }
                c.V1 = (uint)((int)c.V0 >> 31);
                c.T0 = c.HI;
                c.A0 = c.T0 + c.V0;
                c.A0 = (uint)((int)c.A0 >> 4);
                c.A0 -= c.V1;
                c.V1 = c.A0 << 4;
                c.V1 -= c.A0;
                c.V1 <<= 1;
                c.V0 -= c.V1;
                c.V1 = r.ReadU32(c.S0 + 164);
                c.V0 += 90;
                goto L_8;
            }
            c.A0 = 2;
            c.A1 = 1;
            c.RA = 2147569476;
            MediEvil_game.func_80046D74(c, m);
            goto L_9;
        L_7:
            c.S0 = 528482304;
            // Same three-word copy, but +78 takes the halfword at +66 of the record's +128 object
            // and +98 gets the remainder by 30 plus 30.
            c.V0 = 2148466688;
            c.A1 = r.ReadU32(c.V0 - 9412);
            c.A0 = r.ReadU32(c.S0 + 164);
            c.V0 = r.ReadU32(c.A1 + 1328);
            c.V1 = r.ReadU32(c.A0 + 140);
            c.V0 = r.ReadU32(c.V0 + 36);
            r.WriteU32(c.V1 + 8, c.V0);
            c.V0 = r.ReadU32(c.A1 + 1328);
            c.V1 = r.ReadU32(c.A0 + 140);
            c.V0 = r.ReadU32(c.V0 + 40);
            r.WriteU32(c.V1 + 12, c.V0);
            c.V0 = r.ReadU32(c.A1 + 1328);
            c.V1 = r.ReadU32(c.A0 + 140);
            c.V0 = r.ReadU32(c.V0 + 44);
            r.WriteU32(c.V1 + 16, c.V0);
            c.V0 = r.ReadU32(c.A0 + 128);
            c.V1 = r.ReadU32(c.A0 + 140);
            c.V0 = r.ReadU16(c.V0 + 66);
            r.WriteU16(c.V1 + 78, (ushort)c.V0);
            c.RA = 2147569580;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = 2290614272;
            c.V1 = c.V1 | 34953;
            {
                long q = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)(q);
                c.HI = (uint)(q >> 32);
            }
            c.V1 = (uint)((int)c.V0 >> 31);
            c.T0 = c.HI;
            c.A0 = c.T0 + c.V0;
            c.A0 = (uint)((int)c.A0 >> 4);
            c.A0 -= c.V1;
            c.V1 = c.A0 << 4;
            c.V1 -= c.A0;
            c.V1 <<= 1;
            c.V0 -= c.V1;
            c.V1 = r.ReadU32(c.S0 + 164);
            c.V0 += 30;
        L_8:
            r.WriteU16(c.V1 + 98, (ushort)c.V0);
        }
    L_9:
        c.RA = r.ReadU32(c.SP + 28);
        c.S0 = r.ReadU32(c.SP + 24);
        c.SP += 32;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014CFC(CpuContext c, IMemory m)
    {
        PSMemory r = (PSMemory)m;

        // Repeats the L_0 case. With no prologue, it reloads RA and S0 from SP+28 and SP+24 and
        // pops 32 bytes, so the caller must have built that frame.
        c.V0 = 528482304;
        c.V1 = r.ReadU32(c.V0 + 164);
        c.V0 = r.ReadU32(c.V1 + 84);
        c.V0 = c.V0 | 32768;
        r.WriteU32(c.V1 + 84, c.V0);
        c.RA = r.ReadU32(c.SP + 28);
        c.S0 = r.ReadU32(c.SP + 24);
        c.SP += 32;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014D1C(CpuContext c, IMemory m)
    {
        PSMemory r = (PSMemory)m;

        // Repeats the L_1 case with the same RA value, then unwinds the 32-byte frame as
        // func_80014CFC does.
        c.A1 = 4294901760;
        c.V0 = 528482304;
        c.V1 = r.ReadU32(c.V0 + 164);
        c.A1 = c.A1 | 32767;
        c.V0 = r.ReadU32(c.V1 + 84);
        c.A0 = r.ReadU32(c.V1 + 12);
        c.V0 = c.V0 & c.A1;
        r.WriteU32(c.V1 + 84, c.V0);
        c.V0 = r.ReadU32(c.A0 + 40);
        c.V0 = c.V0 | 512;
        r.WriteU32(c.A0 + 40, c.V0);
        c.RA = 2147568976;
        func_800152D8(c, m);
        c.RA = r.ReadU32(c.SP + 28);
        c.S0 = r.ReadU32(c.SP + 24);
        c.SP += 32;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014D58(CpuContext c, IMemory m)
    {
        PSMemory r = (PSMemory)m;

        // Repeats the L_2 case and its L_5 call with the same RA values, then unwinds the caller's
        // 32-byte frame.
        c.V0 = 528482304;
        c.V0 = r.ReadU32(c.V0 + 164);
        c.V1 = r.ReadU32(c.V0 + 128);
        c.V0 = r.ReadU32(c.V1);
        c.V0 = c.V0 | 4096;
        r.WriteU32(c.V1, c.V0);
        c.RA = 2147569024;
        MediEvil_game.func_800A43B8(c, m);
        c.V0 = c.V0 & 1;
        if (c.V0 != 0)
        {
            c.A0 = 205;
        }
        else
        {
            c.A0 = 205;
            c.A0 = 206;
        }
        c.A1 = 1;
        c.RA = 2147569228;
        MediEvil_game.func_80048548(c, m);
        c.RA = r.ReadU32(c.SP + 28);
        c.S0 = r.ReadU32(c.SP + 24);
        c.SP += 32;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014D94(CpuContext c, IMemory m)
    {
        PSMemory r = (PSMemory)m;

        // Repeats the L_3 case, the one-in-eight func_80048548(205, 1) call included, then unwinds
        // a frame it did not build.
        c.RA = 2147569052;
        MediEvil_game.func_800A43B8(c, m);
        c.V0 = c.V0 & 7;
        if (c.V0 != 0)
        {
            c.V0 = 528482304;
        }
        else
        {
            c.V0 = 528482304;
            c.A0 = 205;
            c.A1 = 1;
            c.RA = 2147569076;
            MediEvil_game.func_80048548(c, m);
            c.V0 = 528482304;
        }
        c.A0 = r.ReadU32(c.V0 + 164);
        c.V1 = 2228224;
        c.V0 = r.ReadU32(c.A0 + 140);
        c.V1 = c.V1 | 21776;
        r.WriteU32(c.V0 + 48, c.V1);
        c.V0 = 2148466688;
        c.V0 = r.ReadU32(c.V0 - 9412);
        c.V1 = r.ReadU32(c.A0 + 140);
        c.V0 = r.ReadU32(c.V0 + 1328);
        r.WriteU32(c.V1, c.V0);
        c.V1 = r.ReadU32(c.A0 + 140);
        c.V0 = r.ReadU32(c.V1);
        c.V0 = r.ReadU32(c.V0 + 36);
        r.WriteU32(c.V1 + 8, c.V0);
        c.V1 = r.ReadU32(c.A0 + 140);
        c.V0 = r.ReadU32(c.V1);
        c.V0 = r.ReadU32(c.V0 + 40);
        r.WriteU32(c.V1 + 12, c.V0);
        c.V1 = r.ReadU32(c.A0 + 140);
        c.V0 = r.ReadU32(c.V1);
        c.V0 = r.ReadU32(c.V0 + 44);
        r.WriteU32(c.V1 + 16, c.V0);
        c.RA = 2147569208;
        func_800152D8(c, m);
        c.RA = r.ReadU32(c.SP + 28);
        c.S0 = r.ReadU32(c.SP + 24);
        c.SP += 32;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014E40(CpuContext c, IMemory m)
    {
        PSMemory r = (PSMemory)m;

        // Repeats the L_4 case, func_80048548(207, 1), followed by the same frame unwinding.
        c.A0 = 207;
        c.A1 = 1;
        c.RA = 2147569228;
        MediEvil_game.func_80048548(c, m);
        c.RA = r.ReadU32(c.SP + 28);
        c.S0 = r.ReadU32(c.SP + 24);
        c.SP += 32;
    }
}
