/*
 * Sets up, resets and updates a 1776-byte block whose address is stored at GP+1384, and every
 * routine here reaches it through that pointer. func_8006993C stores what func_800A403C returns
 * for the argument 1776, seeds the header words and then runs func_800699B0, which fills fixed
 * values from offset 1612 onward. func_80069A10 does its work only when the index at offset 1332
 * matches the word at 0x800EEE1C+16. It then copies fields and moves the count at offset 4 into
 * offset 0, at most 300 at a time. The other routines copy halfwords from a table by a list of
 * indices, link or unlink a record through offset 1328 and bit 0x20 of its byte 52, and pass the
 * block to func_800A42B4.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;
public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006993C(CpuContext c, IMemory m)
    {
        var pm = (PSMemory)m;

        // The frame saves RA at SP+16 because the nested calls overwrite RA, and RA is reloaded
        // just before SP is released.
        c.SP = c.SP - 24;
        c.A0 = 1776;
        pm.WriteU32(c.SP + 16, c.RA);
        c.A1 = 0;
        c.RA = 2147916112; // 0x80069950
        func_800A403C(c, m);
        c.A0 = c.V0;
        c.A1 = 0;
        // The pointer is stored at GP+1384 before the calls below, because every later routine
        // reads the block address again from there.
        pm.WriteU32(c.GP + 1384, c.A0);
        c.A2 = 1776;
        c.RA = 2147916132; // 0x80069964
        func_8002348C(c, m);
        c.V0 = pm.ReadU32(c.GP + 1384);
        c.V1 = 300;
        // Offset 0 starts at 300, the same ceiling that func_80069A10 uses when it moves the count
        // at offset 4.
        pm.WriteU32(c.V0, c.V1);
        c.V1 = 18;
        pm.WriteU32(c.V0 + 12, c.V1);
        c.V1 = 4294967295;
        // 0xFFFFFFFF at offset 1332 makes func_80069A10 skip its body.
        pm.WriteU32(c.V0 + 1332, c.V1);
        c.V1 = 65536;
        pm.WriteU32(c.V0 + 4, 0);
        pm.WriteU32(c.V0 + 8, 0);
        pm.WriteU32(c.V0 + 16, 0);
        // Offset 1628 lies inside the 140-byte range that func_800699B0 passes to func_8002348C,
        // and that routine stores 65536 there again after the call.
        pm.WriteU32(c.V0 + 1628, c.V1);
        c.RA = 2147916184; // 0x80069998
        func_8005D92C(c, m);
        c.RA = 2147916192; // 0x800699A0
        func_800699B0(c, m);
        c.RA = pm.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800699B0(CpuContext c, IMemory m)
    {
        var pm = (PSMemory)m;

        c.SP = c.SP - 24;
        c.A1 = 0;
        c.A0 = pm.ReadU32(c.GP + 1384);
        c.A2 = 140;
        pm.WriteU32(c.SP + 16, c.RA);
        // The range runs from offset 1612 for 140 bytes, up to 1752. The stores to 1628, 1640 and
        // 1718 fall inside it, so they must come after the call.
        c.A0 = c.A0 + 1612;
        c.RA = 2147916236; // 0x800699CC
        func_8002348C(c, m);
        c.A0 = pm.ReadU32(c.GP + 1384);
        c.V0 = 65536;
        pm.WriteU32(c.A0 + 1628, c.V0);
        c.V0 = 4294967295;
        pm.WriteU32(c.A0 + 1640, c.V0);
        c.V0 = 65525;
        pm.WriteU16(c.A0 + 1718, (ushort)c.V0);
        c.V0 = pm.ReadU32(c.A0 + 1768);
        c.V1 = 4294967293;
        pm.WriteU32(c.GP + 1704, 0);
        // The mask 0xFFFFFFFD clears only bit 1 of the word at offset 1768.
        c.V0 = c.V0 & c.V1;
        pm.WriteU32(c.A0 + 1768, c.V0);
        c.RA = pm.ReadU32(c.SP + 16);
        c.V0 = 2148466688;
        pm.WriteU32(c.V0 - 4544, 0);
        c.SP = c.SP + 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80069A10(CpuContext c, IMemory m)
    {
        var pm = (PSMemory)m;

        c.SP = c.SP - 24;
        c.A0 = pm.ReadU32(c.GP + 1384);
        c.V0 = 2148466688;
        pm.WriteU32(c.SP + 16, c.S0);
        // S0 is saved at SP+16 and restored on exit, and it holds 0x800EEE1C for the whole
        // routine.
        c.S0 = c.V0 - 4580;
        pm.WriteU32(c.SP + 20, c.RA);
        c.V0 = pm.ReadU32(c.S0 + 16);
        c.V1 = pm.ReadU32(c.A0 + 1332);
        // A mismatch resets offset 1332 to 0xFFFFFFFF, so the body below runs only when both words
        // match and are not 0xFFFFFFFF.
        if (c.V1 == c.V0)
        {
            c.V0 = 4294967295;
        }
        else
        {
            c.V0 = 4294967295;
            pm.WriteU32(c.A0 + 1332, c.V0);
        }
        c.A0 = pm.ReadU32(c.GP + 1384);
        c.V1 = pm.ReadU32(c.A0 + 1332);
        c.V0 = 4294967295;
        if (c.V1 == c.V0)
        {
            c.V1 = 2148466688;
        }
        else
        {
            c.V1 = 2148466688;
            c.V0 = pm.ReadU32(c.A0 + 1420);
            pm.WriteU32(c.V1 - 5764, c.V0);
            c.A0 = pm.ReadU32(c.A0 + 1608);
            c.RA = 2147916400; // 0x80069A70
            func_80094A40(c, m);
            c.A0 = pm.ReadU32(c.GP + 1384);
            c.V0 = pm.ReadU32(c.A0 + 1608);
            // Offset 1608 is read again after func_80094A40 returns. If it is then zero, bit 1 is
            // cleared at block + (word at S0+16) + 52, with the matched index used as a byte
            // offset.
            if (c.V0 == 0)
            {
                c.V1 = pm.ReadU32(c.S0 + 16);
                c.V1 = c.A0 + c.V1;
                c.V0 = pm.ReadU8(c.V1 + 52);
                c.V0 = c.V0 & 253;
                pm.WriteU8(c.V1 + 52, (byte)c.V0);
            }
            c.A1 = pm.ReadU32(c.GP + 1384);
            c.V0 = pm.ReadU32(c.A1 + 1596);
            c.V1 = pm.ReadU32(c.A1 + 1600);
            c.A2 = pm.ReadU32(c.A1 + 1604);
            c.A0 = c.A1 + 128;
            pm.WriteU32(c.A1 + 12, c.V0);
            pm.WriteU32(c.A1 + 16, c.V1);
            pm.WriteU32(c.A1 + 20, c.A2);
            c.A1 = c.A1 + 1424;
            c.A2 = 172;
            c.RA = 2147916500; // 0x80069AD4
            func_800234C4(c, m);
            c.V0 = pm.ReadU32(c.S0 + 44);
            c.V0 = c.V0 & 128;
            // When bit 7 of the word at S0+44 is set, offset 0 is reset to 300 and offset 4 is
            // left unchanged.
            if (c.V0 != 0)
            {
                c.V0 = 300;
                c.V1 = pm.ReadU32(c.GP + 1384);
                pm.WriteU32(c.V1, c.V0);
            }
            else
            {
                c.V0 = 300;
                c.A1 = pm.ReadU32(c.GP + 1384);
                c.V1 = pm.ReadU32(c.A1 + 4);
                c.V0 = 1;
                // This takes the signed minimum of offset 4 and 300. For example, 750 puts 300 at
                // offset 0 and leaves 450 at offset 4, while 120 gives 120 and 0.
                if ((int)c.V1 >= (int)301)
                {
                    c.V0 = 0;
                }
                if (c.V0 == 0)
                {
                    c.A0 = 300;
                }
                else
                {
                    c.A0 = 300;
                    c.A0 = c.V1;
                }
                c.V0 = c.V1 - c.A0;
                pm.WriteU32(c.A1 + 4, c.V0);
                pm.WriteU32(c.A1, c.A0);
            }
        }

        c.RA = pm.ReadU32(c.SP + 20);
        c.S0 = pm.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80069B34(CpuContext c, IMemory m)
    {
        var pm = (PSMemory)m;

        // A0 points to a list of 32-bit indices ended by 0xFFFFFFFF. An empty list returns at once
        // with V0 set to 0x800E0000.
        c.V1 = pm.ReadU32(c.A0);
        c.V0 = 4294967295;
        if (c.V1 == c.V0)
        {
            c.V0 = 2148401152;
            return;
        }

        c.V0 = 2148401152; // 0x800E0000
        c.A1 = pm.ReadU32(c.GP + 1384);
        c.A3 = c.V0 - 24760;
        c.A2 = 4294967295;
        c.V0 = pm.ReadU32(c.A0);
        c.A0 = c.A0 + 4;

        while (true)
        {
            Interrupts.Poll(c, m);
            // Index n is scaled to 20n for the 20-byte table entries and to 4n for the
            // destination. For n = 2, the halfword at A3+48 is stored at block+136.
            c.V1 = c.V0 << 2;
            c.V0 = c.V1 + c.V0;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A3;
            c.V0 = pm.ReadU16(c.V0 + 8);
            c.V1 = c.A1 + c.V1;
            pm.WriteU16(c.V1 + 128, (ushort)c.V0);
            // The next index is read before the terminator test, so the stop value is never used
            // as an index.
            c.V0 = pm.ReadU32(c.A0);
            if (c.V0 == c.A2)
            {
                break;
            }
            c.A0 = c.A0 + 4;
        }
        
        c.A0 = c.A0 + 4;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80069B8C(CpuContext c, IMemory m)
    {
        var pm = (PSMemory)m;

        c.SP = c.SP - 24;
        pm.WriteU32(c.SP + 16, c.RA);
        c.RA = 2147916700; // 0x80069B9C
        func_80069BB8(c, m);
        c.A0 = pm.ReadU32(c.GP + 1384);
        c.RA = 2147916712; // 0x80069BA8
        // The block pointer from GP+1384 is passed to func_800A42B4.
        func_800A42B4(c, m);
        c.RA = pm.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80069BB8(CpuContext c, IMemory m)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80069BC0(CpuContext c, IMemory m)
    {
        var pm = (PSMemory)m;

        c.V0 = pm.ReadU32(c.GP + 1384);
        // The record address is kept at offset 1328 and bit 0x20 of its byte 52 is set, and
        // func_80069C10 clears both.
        pm.WriteU32(c.V0 + 1328, c.A0);
        c.V0 = pm.ReadU8(c.A0 + 52);
        c.V0 = c.V0 | 32;
        pm.WriteU8(c.A0 + 52, (byte)c.V0);
        c.V1 = pm.ReadU32(c.GP + 1384);
        c.V0 = pm.ReadU16(c.A0 + 36);
        // Halfwords at record offsets 36, 40 and 44 go to block offsets 1754, 1756 and 1758, and
        // offset 40 is also copied to 1676.
        pm.WriteU16(c.V1 + 1754, (ushort)c.V0);
        c.V0 = pm.ReadU16(c.A0 + 40);
        pm.WriteU16(c.V1 + 1756, (ushort)c.V0);
        c.V0 = pm.ReadU16(c.A0 + 44);
        pm.WriteU16(c.V1 + 1758, (ushort)c.V0);
        c.V0 = pm.ReadU16(c.A0 + 40);
        pm.WriteU16(c.V1 + 1676, (ushort)c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80069C10(CpuContext c, IMemory m)
    {
        var pm = (PSMemory)m;

        c.V0 = pm.ReadU32(c.GP + 1384);
        // Offset 1328 is zeroed whatever record it holds, and mask 223 clears only bit 0x20 of
        // A0's byte 52.
        pm.WriteU32(c.V0 + 1328, 0);
        c.V0 = pm.ReadU8(c.A0 + 52);
        c.V0 = c.V0 & 223;
        pm.WriteU8(c.A0 + 52, (byte)c.V0);
    }
}
