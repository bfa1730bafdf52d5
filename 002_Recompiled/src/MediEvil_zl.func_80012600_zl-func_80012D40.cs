/*
 * Updates a record that is mostly reached through the pointer at 0x1F800000 + 0xA4 (called the
 * current object below) and through that object's +0x90 word. The routines read and write fields
 * at fixed offsets, pass values in the emulated registers of CpuContext c, and call out to other
 * routines after setting argument registers and RA. Several routines branch on the signed mode
 * byte at offset 0x5C of the current object. Some share a halfword countdown at offset 8 of the
 * block that record+0x2C4 points to: func_80012600_zl and func_80012CAC load it with 0x30, and
 * func_80012600_zl lowers it by 4 on each call. Each routine that lowers SP saves the callee-saved
 * registers it uses and restores them and SP before returning, while func_80012600_zl and
 * func_800128D0_zl lower nothing but pop a 0x38-byte frame.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_zl
{
    /// <summary>
    /// Starts inside a frame it did not allocate. SP must already point at a 0x38-byte frame whose
    /// slot 0x28 holds the S0 to restore, because the epilogue reloads S0 from there and pops 0x38
    /// bytes without having stored either. On entry V0 and S0 must hold the pointers read below.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012600_zl(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        // Only RA, S2 and S1 are stored here; the S0 slot at SP+0x28 is filled before entry.
        ram.WriteU32(c.SP + 0x34, c.RA);
        ram.WriteU32(c.SP + 0x30, c.S2);
        ram.WriteU32(c.SP + 0x2C, c.S1);
        // S1 holds the record for the whole routine, and each of the three local calls below
        // receives it in A0, in this order.
        c.S1 = ram.ReadU32(c.V0 + 0x90);
        c.A0 = c.S1;
        c.RA = 0x80012600 + 6 * 4;
        func_80013958(c, m);
        c.A0 = c.S1;
        c.RA = 0x80012600 + 8 * 4;
        func_80013E00(c, m);
        c.A0 = c.S1;
        c.RA = 0x80012600 + 10 * 4;
        func_8001504C(c, m);
        // A0 is the object at S0+0xA4. Its signed halfword at 0x5A drives both the block below and
        // the tier chosen further down.
        c.A0 = ram.ReadU32(c.S0 + 0xA4);
        c.V0 = (uint)(short)ram.ReadU16(c.A0 + 0x5A);
        // A zero or negative value writes nothing; the 0x800F0000 load sits on both paths, so V1
        // is set either way.
        if ((int)c.V0 <= 0)
        {
            c.V1 = 0x800F0000;
        }
        else
        {
            // A positive value fills fields from 0x800F170C: 1 at +0, the value at +4, a word from
            // (object+8)+0x24 at +0x10, and the halfword 0x10FD at +0x14.
            c.V1 = 0x800F0000;
            c.V0 = 0x1;
            ram.WriteU32(c.V1 + 0x170C, c.V0);
            c.V0 = (uint)(short)ram.ReadU16(c.A0 + 0x5A);
            c.V1 = c.V1 + 0x170C;
            ram.WriteU32(c.V1 + 0x4, c.V0);
            c.V0 = ram.ReadU32(c.A0 + 0x8);
            c.A0 = ram.ReadU32(c.V0 + 0x24);
            c.V0 = 0x10FD;
            ram.WriteU16(c.V1 + 0x14, (ushort)c.V0);
            ram.WriteU32(c.V1 + 0x10, c.A0);
        }
        c.V0 = ram.ReadU32(c.S0 + 0xA4);
        c.V1 = (uint)(sbyte)ram.ReadU8(c.V0 + 0x5C);
        // The record's first word takes the sign-extended mode byte, so a byte of 0xFF is stored
        // as 0xFFFFFFFF.
        ram.WriteU32(c.S1, c.V1);
        // Picks the record's word at 0x2FC by signed compare: under 501 gives 2, 501 to 1000 gives
        // 1, and 1001 or more gives 0. For example 300 gives 2, 700 gives 1 and 1500 gives 0.
        c.V1 = (uint)(short)ram.ReadU16(c.V0 + 0x5A);
        c.V0 = (uint)((int)c.V1 < 0x1F5 ? 1 : 0);
        if (c.V0 == 0)
        {
            c.V0 = 0x2;
        }
        else
        {
            c.V0 = 0x2;
            ram.WriteU32(c.S1 + 0x2FC, c.V0);
            goto bb_2;
        }
        c.V0 = (uint)((int)c.V1 < 0x3E9 ? 1 : 0);
        if (c.V0 == 0)
        {
            c.V0 = 0x1;
        }
        else
        {
            c.V0 = 0x1;
            ram.WriteU32(c.S1 + 0x2FC, c.V0);
            goto bb_2;
        }
        ram.WriteU32(c.S1 + 0x2FC, 0x0);
        bb_2:
        c.S2 = 0x1F800000;
        c.A1 = ram.ReadU32(c.S2 + 0xA4);
        c.V1 = (uint)(sbyte)ram.ReadU8(c.A1 + 0x5C);
        c.V0 = 0x2;
        // Only modes 2 and 15 reach the distance check; any other mode jumps straight to the
        // countdown at bb_3.
        if (c.V1 == c.V0)
        {
            c.V0 = 0xF;
        }
        else
        {
            c.V0 = 0xF;
            if (c.V1 != c.V0)
            {
                goto bb_3;
            }
        }
        // S0 is reused as the 0x800F0000 base from here, so its entry value is not read again.
        c.S0 = 0x800F0000;
        // dx, dy and dz are the differences between the words at 0x24, 0x28 and 0x2C of the object
        // at (0x800EDB3C)+0x530 and those of the current object. They are kept at SP+0x18, SP+0x1C
        // and SP+0x20, and each is squared with only the low 32 bits kept from LO.
        c.A0 = ram.ReadU32(c.S0 - 0x24C4);
        c.V0 = ram.ReadU32(c.A0 + 0x530);
        c.V1 = ram.ReadU32(c.A1 + 0x24);
        c.V0 = ram.ReadU32(c.V0 + 0x24);
        c.V0 = c.V0 - c.V1;
        long mult = (long)((int)c.V0) * (long)((int)c.V0);
        c.LO = (uint)mult;
        c.HI = (uint)(mult >> 32);
        ram.WriteU32(c.SP + 0x18, c.V0);
        c.V0 = ram.ReadU32(c.A0 + 0x530);
        c.V1 = ram.ReadU32(c.A1 + 0x28);
        c.V0 = ram.ReadU32(c.V0 + 0x28);
        c.A3 = c.LO;
        c.V0 = c.V0 - c.V1;
        long mult1 = (long)((int)c.V0) * (long)((int)c.V0);
        c.LO = (uint)mult1;
        c.HI = (uint)(mult1 >> 32);
        ram.WriteU32(c.SP + 0x1C, c.V0);
        c.V0 = ram.ReadU32(c.A0 + 0x530);
        c.V1 = ram.ReadU32(c.A1 + 0x2C);
        c.V0 = ram.ReadU32(c.V0 + 0x2C);
        c.A2 = c.LO;
        c.V0 = c.V0 - c.V1;
        long mult2 = (long)((int)c.V0) * (long)((int)c.V0);
        c.LO = (uint)mult2;
        c.HI = (uint)(mult2 >> 32);
        c.V1 = 0x70000;
        c.V1 = c.V1 | 0x7A0F;
        ram.WriteU32(c.SP + 0x20, c.V0);
        // The squares are added as unsigned words and compared with 0x77A0F, which is 489999, and
        // sums above it skip the block. For example, dx=dy=dz=400 gives 480000 and enters, while
        // 300, 400, 500 gives 500000 and skips.
        c.V0 = c.A3 + c.A2;
        c.T1 = c.LO;
        c.V0 = c.V0 + c.T1;
        c.V1 = (uint)(c.V1 < c.V0 ? 1 : 0);
        if (c.V1 != 0)
        {
            c.A0 = 0x0;
        }
        else
        {
            c.A0 = 0x0;
            // func_800A4B9C gets the same address in A0 and A1, so it works on the stored
            // difference vector in place; the three words are then reread from the stack for the
            // next call.
            c.A0 = c.SP + 0x18;
            c.A1 = c.A0;
            c.RA = 0x80012600 + 91 * 4;
            MediEvil_game.func_800A4B9C(c, m);
            c.V0 = 0x1;
            // Two extra arguments, 1 and 0, go in the stack slots at SP+0x10 and SP+0x14 for
            // func_8003C74C.
            ram.WriteU32(c.SP + 0x10, c.V0);
            ram.WriteU32(c.SP + 0x14, 0x0);
            c.A1 = ram.ReadU32(c.SP + 0x18);
            c.A2 = ram.ReadU32(c.SP + 0x1C);
            c.V0 = ram.ReadU32(c.S0 - 0x24C4);
            c.A3 = ram.ReadU32(c.SP + 0x20);
            c.A0 = ram.ReadU32(c.V0 + 0x530);
            c.RA = 0x80012600 + 101 * 4;
            MediEvil_game.func_8003C74C(c, m);
            c.A0 = 0xD;
            c.A1 = 0x0;
            // The countdown at (record+0x2C4)+8 is set to 0x30 before func_80023058 runs with
            // A0=0xD and A1=0.
            c.V1 = ram.ReadU32(c.S1 + 0x2C4);
            c.V0 = 0x30;
            ram.WriteU16(c.V1 + 0x8, (ushort)c.V0);
            c.RA = 0x80012600 + 107 * 4;
            MediEvil_game.func_80023058(c, m);
            c.A0 = 0x0;
        }
        // Both paths of the distance check meet here. func_8004C550 gets record+0x2C8 and the
        // current object's +0x10 and +0x24 addresses, and a nonzero V0 runs the block below.
        c.A3 = ram.ReadU32(c.S2 + 0xA4);
        c.A1 = c.S1 + 0x2C8;
        c.A2 = c.A3 + 0x10;
        c.A3 = c.A3 + 0x24;
        c.RA = 0x80012600 + 113 * 4;
        MediEvil_game.func_8004C550(c, m);
        if (c.V0 != 0)
        {
            // S0 is the first word at the address held in record+0x2E8. Its +0x90 word goes to
            // func_800877EC between the calls to func_80047F60 and func_80047F98, and afterwards
            // the countdown is reloaded with 0x30.
            c.V0 = ram.ReadU32(c.S1 + 0x2E8);
            c.S0 = ram.ReadU32(c.V0);
            c.A0 = c.S0;
            c.RA = 0x80012600 + 120 * 4;
            MediEvil_game.func_80047F60(c, m);
            c.A1 = 0x28;
            c.A0 = ram.ReadU32(c.S0 + 0x90);
            c.A2 = 0x0;
            c.RA = 0x80012600 + 124 * 4;
            MediEvil_game.func_800877EC(c, m);
            c.RA = 0x80012600 + 126 * 4;
            MediEvil_game.func_80047F98(c, m);
            c.V1 = ram.ReadU32(c.S1 + 0x2C4);
            c.V0 = 0x30;
            ram.WriteU16(c.V1 + 0x8, (ushort)c.V0);
        }
        bb_3:
        c.V1 = ram.ReadU32(c.S1 + 0x2C4);
        c.V0 = ram.ReadU16(c.V1 + 0x8);
        if (c.V0 == 0)
        {
            c.S0 = c.V0;
        }
        else
        {
            c.S0 = c.V0;
            c.V0 = c.S0 - 0x4;
            if ((int)c.V0 >= 0)
            {
                c.S0 = c.V0;
            }
            else
            {
                c.S0 = c.V0;
                c.V0 = 0;
                c.S0 = c.V0;
            }
            // Only the low 16 bits decide. A nonzero result clears bit 0x8 of the block's word at
            // +4, copies the current object's words at 0x24..0x2C into record+0x2B8..0x2C0, and
            // sets the halfword at +0xA to 2.
            c.V0 = c.S0 & 0xFFFF;
            if (c.V0 != 0)
            {
                ram.WriteU16(c.V1 + 0x8, (ushort)c.S0);
            }
            else
            {
                // On reaching zero, the value is stored, bit 0x8 of the word at +4 is set instead,
                // and the copy below is skipped.
                ram.WriteU16(c.V1 + 0x8, (ushort)c.S0);
                c.V1 = ram.ReadU32(c.S1 + 0x2C4);
                c.V0 = ram.ReadU32(c.V1 + 0x4);
                c.V0 = c.V0 | 0x8;
                ram.WriteU32(c.V1 + 0x4, c.V0);
                goto bb_5;
            }
            c.A1 = 0xFFFFFFF7;
            c.A0 = ram.ReadU32(c.S1 + 0x2C4);
            c.V1 = 0x1F800000;
            c.V0 = ram.ReadU32(c.A0 + 0x4);
            c.V1 = ram.ReadU32(c.V1 + 0xA4);
            c.V0 = c.V0 & c.A1;
            ram.WriteU32(c.A0 + 0x4, c.V0);
            c.V0 = ram.ReadU32(c.V1 + 0x24);
            ram.WriteU32(c.S1 + 0x2B8, c.V0);
            c.V0 = ram.ReadU32(c.V1 + 0x28);
            ram.WriteU32(c.S1 + 0x2BC, c.V0);
            c.V0 = ram.ReadU32(c.V1 + 0x2C);
            c.V1 = ram.ReadU32(c.S1 + 0x2C4);
            ram.WriteU32(c.S1 + 0x2C0, c.V0);
            c.V0 = 0x2;
            ram.WriteU16(c.V1 + 0xA, (ushort)c.V0);
            bb_5:
            c.V1 = ram.ReadU32(c.S1 + 0x2F8);
            c.V0 = 0xFFFFFFFF;
            if (c.V1 != c.V0)
            {
                c.A0 = 0x8C;
            }
            else
            {
                c.A0 = 0x8C;
                c.A1 = 0x0;
                c.V0 = 0x1F800000;
                c.A2 = ram.ReadU32(c.V0 + 0xA4);
                c.A3 = c.S1 + 0x2F8;
                ram.WriteU32(c.SP + 0x10, 0x0);
                c.A2 = c.A2 + 0x24;
                c.RA = 0x80012600 + 179 * 4;
                MediEvil_game.func_80066E28(c, m);
                ram.WriteU32(c.S1 + 0x2F8, c.V0);
            }
            c.A0 = ram.ReadU32(c.S1 + 0x2F8);
            c.A1 = 0x0;
            // A2 is twice the countdown, sign-extended from 16 bits by the shift pair. For
            // example, 44 becomes 0x580000 after the left shift and 88 after the right one. This
            // call also runs when the countdown has just reached 0, with A2=0.
            c.A2 = c.S0 << 17;
            c.A2 = (uint)((int)c.A2 >> 16);
            c.A3 = c.A1;
            c.RA = 0x80012600 + 186 * 4;
            MediEvil_game.func_80068310(c, m);
        }
        // S0 comes back from the slot filled before entry, and SP rises by the full 0x38-byte
        // frame.
        c.RA = ram.ReadU32(c.SP + 0x34);
        c.S2 = ram.ReadU32(c.SP + 0x30);
        c.S1 = ram.ReadU32(c.SP + 0x2C);
        c.S0 = ram.ReadU32(c.SP + 0x28);
        c.SP = c.SP + 0x38;
    }
    /// <summary>
    /// Repeats the closing steps of func_80012600_zl on their own. It needs S1 holding the record,
    /// S0 the countdown and SP at the same 0x38-byte frame, then calls func_80068310 with the
    /// record's +0x2F8 word and twice the countdown, restores RA, S2, S1 and S0, and pops the
    /// frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800128D0_zl(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.A0 = ram.ReadU32(c.S1 + 0x2F8);
        c.A1 = 0x0;
        c.A2 = c.S0 << 17;
        c.A2 = (uint)((int)c.A2 >> 16);
        c.A3 = c.A1;
        c.RA = 0x800128D0 + 6 * 4;
        MediEvil_game.func_80068310(c, m);
        c.RA = ram.ReadU32(c.SP + 0x34);
        c.S2 = ram.ReadU32(c.SP + 0x30);
        c.S1 = ram.ReadU32(c.SP + 0x2C);
        c.S0 = ram.ReadU32(c.SP + 0x28);
        c.SP = c.SP + 0x38;
    }
    /// <summary>
    /// Bit 0x800 of the current object's word at 0x50 skips the whole body. Otherwise the routine
    /// calls func_8003499C and, on a result of 1, updates a block and sets S2 to 1, which makes it
    /// walk a list at the end; S2 starts at 0 on every path.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012900(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.SP = c.SP - 0x28;
        ram.WriteU32(c.SP + 0x1C, c.S1);
        c.S1 = 0x1F800000;
        c.A0 = ram.ReadU32(c.S1 + 0xA4);
        ram.WriteU32(c.SP + 0x24, c.RA);
        ram.WriteU32(c.SP + 0x20, c.S2);
        ram.WriteU32(c.SP + 0x18, c.S0);
        c.V0 = ram.ReadU32(c.A0 + 0x50);
        c.V0 = c.V0 & 0x800;
        if (c.V0 != 0)
        {
            c.S2 = 0x0;
        }
        else
        {
            c.S2 = 0x0;
            // The low halfwords of the words at 0x24, 0x28 and 0x2C are packed into a
            // three-halfword vector at SP+0x10, whose address goes to func_8003499C in A1.
            c.V0 = ram.ReadU16(c.A0 + 0x24);
            ram.WriteU16(c.SP + 0x10, (ushort)c.V0);
            c.V0 = ram.ReadU16(c.A0 + 0x28);
            ram.WriteU16(c.SP + 0x12, (ushort)c.V0);
            c.V0 = ram.ReadU16(c.A0 + 0x2C);
            ram.WriteU16(c.SP + 0x14, (ushort)c.V0);
            c.V0 = ram.ReadU32(c.A0 + 0x50);
            c.V1 = 0x100000;
            c.V0 = c.V0 & c.V1;
            // With bit 0x100000 set, the check below is skipped. With it clear and both halfwords
            // at 0x1F800080 and 0x1F800084 zero, control jumps to bb_2 with S2 still 0, so nothing
            // more happens.
            if (c.V0 != 0)
            {
                c.A1 = c.SP + 0x10;
            }
            else
            {
                c.A1 = c.SP + 0x10;
                c.V0 = 0x1F800000;
                c.V1 = c.V0 + 0x80;
                c.V0 = ram.ReadU16(c.V0 + 0x80);
                c.V1 = ram.ReadU16(c.V1 + 0x4);
                c.V0 = c.V0 | c.V1;
                if (c.V0 == 0)
                {
                    c.V0 = 0x1;
                    goto bb_2;
                }
                c.V0 = 0x1;
            }
            // func_8003499C gets the address 0x78 past the object's +0x80 word, the vector, 0xC000
            // and 0x800, and only a return of exactly 1 continues.
            c.A2 = 0xC000;
            c.A0 = ram.ReadU32(c.A0 + 0x80);
            c.A3 = 0x800;
            c.A0 = c.A0 + 0x78;
            c.RA = 0x80012900 + 39 * 4;
            MediEvil_game.func_8003499C(c, m);
            c.V1 = 0x1;
            if (c.V0 != c.V1)
            {
                c.V0 = 0x1;
            }
            else
            {
                c.V0 = 0x1;
                c.V0 = ram.ReadU32(c.S1 + 0xA4);
                c.V0 = ram.ReadU32(c.V0 + 0x7C);
                // S0 points 8 bytes into the block at object+0x7C, and its signed halfwords at
                // 0x10, 0x12 and 0x14 are the first three arguments to func_800485EC.
                c.S0 = c.V0 + 0x8;
                c.A0 = (uint)(short)ram.ReadU16(c.S0 + 0x10);
                c.A1 = (uint)(short)ram.ReadU16(c.S0 + 0x12);
                c.A2 = (uint)(short)ram.ReadU16(c.S0 + 0x14);
                c.A3 = 0x0;
                c.RA = 0x80012900 + 52 * 4;
                MediEvil_game.func_800485EC(c, m);
                c.V0 = ram.ReadU32(c.S1 + 0xA4);
                c.V1 = (uint)(sbyte)ram.ReadU8(c.V0 + 0x5C);
                c.V0 = 0x9;
                // Mode 9 only sets S2. Any other mode calls func_80046E14(9, 0), then copies the
                // word at S0+0x8 and the halfword at S0+0xC to offsets 0x28 and 0x2C of the block
                // that object+0x7C points at after that call.
                if (c.V1 == c.V0)
                {
                    c.S2 = 0x1;
                }
                else
                {
                    c.S2 = 0x1;
                    c.A0 = c.V0;
                    c.A1 = 0x0;
                    c.RA = 0x80012900 + 61 * 4;
                    MediEvil_game.func_80046E14(c, m);
                    c.V1 = ram.ReadU32(c.S1 + 0xA4);
                    c.V0 = ram.ReadU32(c.S0 + 0x8);
                    c.A0 = ram.ReadU32(c.V1 + 0x7C);
                    ram.WriteU32(c.A0 + 0x28, c.V0);
                    c.A0 = ram.ReadU32(c.V1 + 0x7C);
                    c.V0 = ram.ReadU16(c.S0 + 0xC);
                    ram.WriteU16(c.A0 + 0x2C, (ushort)c.V0);
                    // The byte at 0x4C is cleared only when the object's word at 0x8C is nonzero.
                    c.V0 = ram.ReadU32(c.V1 + 0x8C);
                    if (c.V0 != 0)
                    {
                        ram.WriteU8(c.V0 + 0x4C, 0x0);
                    }
                }
                c.V0 = 0x1;
            }
            bb_2:
            if (c.S2 != c.V0)
            {
                c.V0 = 0x1F800000;
            }
            else
            {
                c.V0 = 0x1F800000;
                c.V0 = ram.ReadU32(c.V0 + 0xA4);
                c.V0 = ram.ReadU32(c.V0 + 0x74);
                if (c.V0 == 0)
                {
                    c.S0 = c.V0;
                }
                else
                {
                    c.S0 = c.V0;
                    c.S1 = 0xFFFFFFFF;
                    do
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = ram.ReadU32(c.S0 + 0x4);
                        c.V0 = ram.ReadU32(c.V0 + 0x20);
                        ram.WriteU16(c.V0 + 0xC, (ushort)c.S1);
                        c.A0 = ram.ReadU32(c.S0 + 0x4);
                        c.RA = 0x80012900 + 93 * 4;
                        MediEvil_game.func_800A292C(c, m);
                        c.S0 = ram.ReadU32(c.S0 + 0x60);
                    } while (c.S0 != 0);
                }
            }
        }
        c.RA = ram.ReadU32(c.SP + 0x24);
        c.S2 = ram.ReadU32(c.SP + 0x20);
        c.S1 = ram.ReadU32(c.SP + 0x1C);
        c.S0 = ram.ReadU32(c.SP + 0x18);
        c.SP = c.SP + 0x28;
    }
    /// <summary>
    /// Works on the record at object+0x90, with 0x8001CA5C in S2 and 0x1F800000 in S4. It passes
    /// SP+0x10 to func_800A4880 and reads back three words there, adding them to the words at
    /// 0x14..0x1C of the block at S2+0x14 to form the record's 0xDC..0xE4 position.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012A9C(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.SP = c.SP - 0x58;
        c.A1 = 0x80020000;
        c.A1 = c.A1 - 0x830;
        ram.WriteU32(c.SP + 0x50, c.S4);
        c.S4 = 0x1F800000;
        c.V0 = 0x80020000;
        ram.WriteU32(c.SP + 0x48, c.S2);
        c.S2 = c.V0 - 0x35A4;
        c.V0 = ram.ReadU32(c.S4 + 0xA4);
        ram.WriteU32(c.SP + 0x54, c.RA);
        ram.WriteU32(c.SP + 0x4C, c.S3);
        ram.WriteU32(c.SP + 0x44, c.S1);
        ram.WriteU32(c.SP + 0x40, c.S0);
        c.A0 = ram.ReadU32(c.S2 + 0x14);
        c.S1 = ram.ReadU32(c.V0 + 0x90);
        c.A2 = c.SP + 0x10;
        c.RA = 0x80012A9C + 17 * 4;
        MediEvil_game.func_800A4880(c, m);
        c.V0 = ram.ReadU32(c.S2 + 0x14);
        c.V0 = ram.ReadU32(c.V0 + 0x14);
        ram.WriteU32(c.S1 + 0xDC, c.V0);
        c.V0 = ram.ReadU32(c.S2 + 0x14);
        c.V0 = ram.ReadU32(c.V0 + 0x18);
        ram.WriteU32(c.S1 + 0xE0, c.V0);
        c.V0 = ram.ReadU32(c.S2 + 0x14);
        c.V0 = ram.ReadU32(c.V0 + 0x1C);
        ram.WriteU32(c.S1 + 0xE4, c.V0);
        // Each component is base plus offset with 32-bit wraparound. For example, a base of (100,
        // 0, -50) with offsets (10, 20, 30) gives (110, 20, -20).
        c.V0 = ram.ReadU32(c.S1 + 0xDC);
        c.V1 = ram.ReadU32(c.SP + 0x10);
        c.V0 = c.V0 + c.V1;
        ram.WriteU32(c.S1 + 0xDC, c.V0);
        c.V0 = ram.ReadU32(c.S1 + 0xE0);
        c.V1 = ram.ReadU32(c.SP + 0x14);
        c.V0 = c.V0 + c.V1;
        ram.WriteU32(c.S1 + 0xE0, c.V0);
        c.V0 = ram.ReadU32(c.S1 + 0xE4);
        c.V1 = ram.ReadU32(c.SP + 0x18);
        c.V0 = c.V0 + c.V1;
        ram.WriteU32(c.S1 + 0xE4, c.V0);
        c.V0 = ram.ReadU32(c.S1 + 0xC);
        c.S3 = 0x1;
        // S3 holds 1 for both flag tests below, and the position at 0x24..0x2C is overwritten only
        // when the record's word at 0xC equals 1.
        if (c.V0 != c.S3)
        {
            c.A0 = 0x80020000;
        }
        else
        {
            c.A0 = 0x80020000;
            c.V0 = ram.ReadU32(c.S1 + 0xDC);
            c.V1 = ram.ReadU32(c.S1 + 0xE0);
            c.A0 = ram.ReadU32(c.S1 + 0xE4);
            ram.WriteU32(c.S1 + 0x24, c.V0);
            ram.WriteU32(c.S1 + 0x28, c.V1);
            ram.WriteU32(c.S1 + 0x2C, c.A0);
            c.A0 = 0x80020000;
        }
        // On both paths, 0x24..0x2C is copied to 0x4C..0x54 and 0x100..0x108 and passed as A3, T0
        // and T1 to func_800A7C4C, with 0x8001F7C8 and the buffer at SP+0x20. That same buffer
        // then goes to func_800A4E3C together with record+0x160 and the word at 0x8001CA64.
        c.A0 = c.A0 - 0x838;
        c.S0 = c.SP + 0x20;
        c.A1 = c.S0;
        c.V0 = ram.ReadU32(c.S1 + 0x24);
        c.V1 = ram.ReadU32(c.S1 + 0x28);
        c.A2 = ram.ReadU32(c.S1 + 0x2C);
        c.A3 = c.V0;
        c.T0 = c.V1;
        c.T1 = c.A2;
        ram.WriteU32(c.S1 + 0x4C, c.V0);
        ram.WriteU32(c.S1 + 0x50, c.V1);
        ram.WriteU32(c.S1 + 0x54, c.A2);
        ram.WriteU32(c.S1 + 0x100, c.A3);
        ram.WriteU32(c.S1 + 0x104, c.T0);
        ram.WriteU32(c.S1 + 0x108, c.T1);
        c.RA = 0x80012A9C + 74 * 4;
        MediEvil_game.func_800A7C4C(c, m);
        c.A0 = c.S1 + 0x160;
        c.A2 = ram.ReadU32(c.S2 + 0x8);
        c.A1 = c.S0;
        c.RA = 0x80012A9C + 78 * 4;
        MediEvil_game.func_800A4E3C(c, m);
        // func_80014374 runs on the record only when its word at 0x110 is 1, the word at
        // 0x800EEE70 is zero, and the mode byte is not 11.
        c.V0 = ram.ReadU32(c.S1 + 0x110);
        if (c.V0 != c.S3)
        {
            c.V0 = 0x800F0000;
        }
        else
        {
            c.V0 = 0x800F0000;
            c.V0 = ram.ReadU32(c.V0 - 0x1190);
            if (c.V0 == 0)
            {
                c.V0 = ram.ReadU32(c.S4 + 0xA4);
                c.V1 = (uint)(sbyte)ram.ReadU8(c.V0 + 0x5C);
                c.V0 = 0xB;
                if (c.V1 != c.V0)
                {
                    c.A0 = c.S1;
                    c.RA = 0x80012A9C + 94 * 4;
                    func_80014374(c, m);
                }
            }
        }
        // func_8005605C runs last on every path, with the record's +0x11C word.
        c.A0 = ram.ReadU32(c.S1 + 0x11C);
        c.RA = 0x80012A9C + 97 * 4;
        MediEvil_game.func_8005605C(c, m);
        c.RA = ram.ReadU32(c.SP + 0x54);
        c.S4 = ram.ReadU32(c.SP + 0x50);
        c.S3 = ram.ReadU32(c.SP + 0x4C);
        c.S2 = ram.ReadU32(c.SP + 0x48);
        c.S1 = ram.ReadU32(c.SP + 0x44);
        c.S0 = ram.ReadU32(c.SP + 0x40);
        c.SP = c.SP + 0x58;
    }
    /// <summary>
    /// Calls func_8008DE58 on the record at object+0x90 at offsets 0x1C0 and 0x1FC from the loop,
    /// where S0 grows by 0x3C, and then at 0x88. Last, it calls func_80056A18 with the record's
    /// +0x11C word.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012C40(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.V0 = 0x1F800000;
        c.V0 = ram.ReadU32(c.V0 + 0xA4);
        c.SP = c.SP - 0x20;
        ram.WriteU32(c.SP + 0x14, c.S1);
        c.S1 = 0x0;
        ram.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = 0x1C0;
        ram.WriteU32(c.SP + 0x1C, c.RA);
        ram.WriteU32(c.SP + 0x18, c.S2);
        c.S2 = ram.ReadU32(c.V0 + 0x90);
        do
        {
            Interrupts.Poll(c, m);
            c.A0 = c.S2 + c.S0;
            c.RA = 0x80012C40 + 12 * 4;
            MediEvil_game.func_8008DE58(c, m);
            c.S1 = c.S1 + 0x1;
            // S1 counts passes, and after the second pass it is 2 and the loop ends before S0
            // moves again, so exactly two blocks are visited.
            c.V0 = (uint)((int)c.S1 < 0x2 ? 1 : 0);
            if (c.V0 == 0)
            {
                break;
            }
            c.S0 = c.S0 + 0x3C;
        } while (true);
        c.S0 = c.S0 + 0x3C;
        c.A0 = c.S2 + 0x88;
        c.RA = 0x80012C40 + 18 * 4;
        MediEvil_game.func_8008DE58(c, m);
        c.A0 = ram.ReadU32(c.S2 + 0x11C);
        c.RA = 0x80012C40 + 21 * 4;
        MediEvil_game.func_80056A18(c, m);
        c.RA = ram.ReadU32(c.SP + 0x1C);
        c.S2 = ram.ReadU32(c.SP + 0x18);
        c.S1 = ram.ReadU32(c.SP + 0x14);
        c.S0 = ram.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x20;
    }
    /// <summary>
    /// Branches on the halfword behind the pointer at 0x800EDB28 and on the mode byte, with A1
    /// holding the record at object+0x90 throughout. A halfword other than 1 just calls
    /// func_80047210. A halfword of 1 makes modes 2 and 15 load the countdown with 0x30, while
    /// other modes call func_80047210, func_800A43B8 and func_80048548.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012CAC(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.SP = c.SP - 0x18;
        c.V1 = 0x1F800000;
        c.V0 = 0x800F0000;
        c.V0 = ram.ReadU32(c.V0 - 0x24D8);
        c.V1 = ram.ReadU32(c.V1 + 0xA4);
        // A0 stays 1 until the first call, so func_80047210 receives A0=1 and A1=record on both
        // paths that reach it.
        c.A0 = 0x1;
        ram.WriteU32(c.SP + 0x10, c.RA);
        c.V0 = ram.ReadU16(c.V0);
        c.A1 = ram.ReadU32(c.V1 + 0x90);
        if (c.V0 != c.A0)
        {
            c.V0 = 0x2;
        }
        else
        {
            c.V0 = 0x2;
            c.V1 = (uint)(sbyte)ram.ReadU8(c.V1 + 0x5C);
            if (c.V1 == c.V0)
            {
                c.V0 = 0xF;
            }
            else
            {
                c.V0 = 0xF;
                if (c.V1 != c.V0)
                {
                    goto bb_2;
                }
            }
            c.V1 = ram.ReadU32(c.A1 + 0x2C4);
            c.V0 = 0x30;
            ram.WriteU16(c.V1 + 0x8, (ushort)c.V0);
            goto bb_3;
            bb_2:
            c.RA = 0x80012CAC + 23 * 4;
            MediEvil_game.func_80047210(c, m);
            c.RA = 0x80012CAC + 25 * 4;
            MediEvil_game.func_800A43B8(c, m);
            // Bit 0 of func_800A43B8's result picks the first argument, 0xA5 for 0 and 0xA6 for 1,
            // and each is passed with A1=1.
            c.V0 = c.V0 & 0x1;
            c.A0 = c.V0 + 0xA5;
            c.A1 = 0x1;
            c.RA = 0x80012CAC + 29 * 4;
            MediEvil_game.func_80048548(c, m);
            goto bb_3;
        }
        c.RA = 0x80012CAC + 33 * 4;
        MediEvil_game.func_80047210(c, m);
        bb_3:
        c.RA = ram.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x18;
    }
    /// <summary>
    /// Runs func_8003D838 on record+0x260, then decrements the record's word at 0x298 and stores it
    /// back. A negative result sets the word at 0x29C to 0x96 (150) and calls func_80046D74(4, 1)
    /// and func_80048548(0xA2, 1). V0 is 0 on return.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012D40(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.V0 = 0x1F800000;
        c.V0 = ram.ReadU32(c.V0 + 0xA4);
        c.SP = c.SP - 0x18;
        ram.WriteU32(c.SP + 0x14, c.RA);
        ram.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = ram.ReadU32(c.V0 + 0x90);
        c.A0 = c.S0 + 0x260;
        c.RA = 0x80012D40 + 8 * 4;
        MediEvil_game.func_8003D838(c, m);
        c.V0 = ram.ReadU32(c.S0 + 0x298);
        c.V0 = c.V0 - 0x1;
        // The test is signed, so 1 becomes 0 with no action, and 0 becomes -1 and triggers. The
        // word is not reset here, so each later call goes more negative and triggers again until
        // something else raises it.
        if ((int)c.V0 >= 0)
        {
            ram.WriteU32(c.S0 + 0x298, c.V0);
        }
        else
        {
            ram.WriteU32(c.S0 + 0x298, c.V0);
            c.V0 = 0x96;
            ram.WriteU32(c.S0 + 0x29C, c.V0);
            c.A0 = 0x4;
            c.A1 = 0x1;
            c.RA = 0x80012D40 + 18 * 4;
            MediEvil_game.func_80046D74(c, m);
            c.A0 = 0xA2;
            c.A1 = 0x1;
            c.RA = 0x80012D40 + 21 * 4;
            MediEvil_game.func_80048548(c, m);
        }
        c.RA = ram.ReadU32(c.SP + 0x14);
        c.S0 = ram.ReadU32(c.SP + 0x10);
        c.V0 = 0x0;
        c.SP = c.SP + 0x18;
    }
}
