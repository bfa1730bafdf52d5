/*
 * Builds and uses a shared record found through the word at 0x800EE978. func_800101F8 fills its
 * slots: slot 0 from func_800A403C, slots 4 and 12 with objects from func_800A48D0, slots 8 and 16
 * with each object's +44 word, and slot 20 cleared. func_800101F8 must run before func_8001043C,
 * which reads slots 0, 4 and 12, and before func_8001049C, which writes slot 20 only while it is
 * zero. func_80010678 resets a second record reached through 0x1F8000A4 and picks a setup from a
 * jump table; func_80010770_sf to func_80010910 are those setups as separate entry points that
 * finish its frame. Every method works on CpuContext registers and PSMemory. Arguments go in A0–A3
 * plus stack slots from SP+16, and each method saves the registers it changes in a frame it pops
 * on exit.
 */
namespace Recompiled;

using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using static MediEvil_game;

public static partial class MediEvil_sf
{
    /// <summary>
    /// Fills the shared record, then asks func_8005B078 for two entry lists and passes each to the
    /// routine at 0x80018A80. The second list's objects are shifted by a net −5120 around that
    /// call, and the object returned for 44460 gets the same −5120 shift.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800101F8(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        // 88-byte frame: outgoing stack arguments at SP+16..SP+35, an 11-byte descriptor at
        // SP+40..SP+50, and saved S0–S5 and RA at SP+56..SP+83.
        c.SP = c.SP - 88;
        c.A0 = 76;
        a.WriteU32(c.SP + 72, c.S4);
        // S4 holds 1 for the whole method: it fills descriptor byte 40 and later marks both table
        // bytes.
        c.S4 = 1;
        c.V0 = 3;
        // Descriptor contents: byte 40 = 1, 41 = 3, 42 = 0, 43 = 0, word 44 = 0xFFFFFFFF, 48 = 96,
        // 49 = 64, 50 = 0. These stores are mixed with register saves, but all of them finish
        // before the descriptor is passed on.
        a.WriteU8(c.SP + 41, (byte)c.V0);
        c.V0 = 0xFFFFFFFF;
        a.WriteU32(c.SP + 44, c.V0);
        c.V0 = 96;
        a.WriteU8(c.SP + 48, (byte)c.V0);
        c.V0 = 64;
        a.WriteU32(c.SP + 64, c.S2);
        // S2 = 0x800EE92C. The record pointer is read from S2+76, which is 0x800EE978, the word
        // the other two record methods read. S2+8 starts a byte table that is indexed below.
        c.S2 = 0x800F0000;
        c.S2 = c.S2 - 5844;
        a.WriteU32(c.SP + 80, c.RA);
        a.WriteU32(c.SP + 76, c.S5);
        a.WriteU32(c.SP + 68, c.S3);
        a.WriteU32(c.SP + 60, c.S1);
        a.WriteU32(c.SP + 56, c.S0);
        a.WriteU8(c.SP + 40, (byte)c.S4);
        a.WriteU8(c.SP + 42, (byte)0);
        a.WriteU8(c.SP + 43, (byte)0);
        a.WriteU8(c.SP + 49, (byte)c.V0);
        a.WriteU8(c.SP + 50, (byte)0);
        // S5 keeps the record pointer across every call below, so all record stores go through it.
        c.S5 = a.ReadU32(c.S2 + 76);
        c.A1 = 0;
        c.RA = 0x80010264;
        func_800A403C(c, m);
        c.A0 = c.SP + 40;
        c.S1 = 0x800F0000;
        c.S1 = c.S1 + 14756;
        // Slot 0 takes the result, and its first halfword is zeroed before slot 0 is read back as
        // the second argument of func_800534A4.
        a.WriteU32(c.S5, c.V0);
        a.WriteU16(c.V0, (ushort)0);
        c.A1 = a.ReadU32(c.S5);
        c.A2 = c.S1;
        c.RA = 0x80010284;
        // Called with A0 = the descriptor at SP+40, A1 = slot 0 and A2 = 0x800F39A4. S1 keeps that
        // address for the two calls that follow.
        func_800534A4(c, m);
        c.A0 = 0x80020000;
        c.A0 = c.A0 - 26780;
        c.A1 = c.S1;
        c.A2 = 128;
        c.S0 = 0x800F0000;
        c.S0 = c.S0 - 9788;
        c.A3 = c.S0;
        c.RA = 0x800102A4;
        // The first of two calls that differ only in A0 (0x80019764 here, 0x80019790 next), with
        // A2 = 128 and A3 = 0x800ED9C4. The result goes to slot 4 and its +44 word to slot 8.
        func_800A48D0(c, m);
        a.WriteU32(c.S5 + 4, c.V0);
        c.A0 = c.V0;
        c.S3 = 0x800F0000;
        c.A1 = a.ReadU32(c.S3 - 9292);
        c.V0 = a.ReadU32(c.V0 + 44);
        c.A2 = 0;
        a.WriteU32(c.S5 + 8, c.V0);
        c.RA = 0x800102C4;
        // func_8009F530 receives the new object, the word at 0x800EDBB4 and 0.
        func_8009F530(c, m);
        c.A0 = 0x80020000;
        c.A0 = c.A0 - 26736;
        c.A1 = c.S1;
        c.A2 = 128;
        c.A3 = c.S0;
        c.RA = 0x800102DC;
        func_800A48D0(c, m);
        a.WriteU32(c.S5 + 12, c.V0);
        c.A0 = c.V0;
        c.A1 = a.ReadU32(c.S3 - 9292);
        c.V0 = a.ReadU32(c.V0 + 44);
        c.A2 = 0;
        a.WriteU32(c.S5 + 16, c.V0);
        c.RA = 0x800102F8;
        func_8009F530(c, m);
        c.A0 = 98;
        c.A1 = 0;
        c.V1 = 0x80020000;
        c.A2 = 44455;
        c.V0 = a.ReadU8(c.V1 - 26508);
        c.V1 = c.V1 - 26508;
        c.A3 = c.A1;
        // Two indices are read from the bytes at 0x80019874 and 0x80019875, and each sets one byte
        // in the table at 0x800EE934 to 1. For example, an index of 5 marks byte 0x800EE939.
        c.V0 = c.V0 + c.S2;
        a.WriteU8(c.V0 + 8, (byte)c.S4);
        c.V0 = a.ReadU8(c.V1 + 1);
        c.S0 = 0x1F800000;
        c.V0 = c.V0 + c.S2;
        a.WriteU8(c.V0 + 8, (byte)c.S4);
        // S1 takes the word at 0x1F800010 as a list buffer. It goes in stack slot SP+28 and is
        // then given to 0x80018A80 with the count.
        c.S1 = a.ReadU32(c.S0 + 16);
        c.V0 = 1024;
        // Stack arguments are SP+16 = 1024, SP+20 = 0, SP+24 = 0, SP+28 = the buffer and SP+32 =
        // 38. The register arguments are 98, 0, 44455 and 0.
        a.WriteU32(c.SP + 16, c.V0);
        c.V0 = 38;
        a.WriteU32(c.SP + 20, 0);
        a.WriteU32(c.SP + 24, 0);
        a.WriteU32(c.SP + 32, c.V0);
        a.WriteU32(c.SP + 28, c.S1);
        c.RA = 0x80010350;
        func_8005B078(c, m);
        c.A0 = c.S1;
        // The entry count is the upper halfword of func_8005B078's result, taken with an
        // arithmetic shift; for example, 0x00030000 gives 3.
        c.A1 = (uint)((int)c.V0 >> 16);
        c.RA = 0x8001035C;
        Dispatcher.Call(c, m, 0x80018A80);
        c.A0 = 66;
        c.A1 = 0;
        c.A2 = 44460;
        c.A3 = c.A1;
        // Second list: the buffer pointer is read again from 0x1F800010. The arguments are 66, 0,
        // 44460 and 0, with stack values 0, 0, 0, buffer and 83. 44460 is passed again to
        // func_8005BB9C at the end.
        c.S1 = a.ReadU32(c.S0 + 16);
        c.V0 = 83;
        a.WriteU32(c.SP + 16, 0);
        a.WriteU32(c.SP + 20, 0);
        a.WriteU32(c.SP + 24, 0);
        a.WriteU32(c.SP + 32, c.V0);
        a.WriteU32(c.SP + 28, c.S1);
        c.RA = 0x8001038C;
        func_8005B078(c, m);
        c.A1 = c.S1;
        // S0 keeps this second count through both loops and through the dispatched call between
        // them. The second loop depends on that call leaving S0 and S1 unchanged.
        c.S0 = (uint)((int)c.V0 >> 16);
        // With a zero count both loops are skipped; otherwise each runs at least once. Each pass
        // handles one 8-byte entry whose first word points to an object.
        if (c.S0 == 0)
        {
            c.A0 = 0;
        }
        else
        {
            c.A0 = 0;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.A1);
                c.A0 = c.A0 + 1;
                c.V1 = a.ReadU16(c.V0 + 2);
                // Adds 1280 to the halfword at +2 of each entry's object before the list goes to
                // 0x80018A80. Only 16 bits are stored, so 65000 + 1280 wraps to 744.
                c.V1 = c.V1 + 1280;
                a.WriteU16(c.V0 + 2, (ushort)c.V1);
                c.V0 = (uint)(c.A0 < c.S0 ? 1 : 0);
                if (c.V0 == 0)
                {
                    break;
                }
                c.A1 = c.A1 + 8;
            }
            c.A1 = c.A1 + 8;
        }
        c.A0 = c.S1;
        c.A1 = c.S0;
        c.RA = 0x800103CC;
        // The second list goes to the same routine as the first, with S1 as the buffer and S0 as
        // the count.
        Dispatcher.Call(c, m, 0x80018A80);
        c.A1 = c.S1;
        if (c.S0 == 0)
        {
            c.A0 = 0;
        }
        else
        {
            c.A0 = 0;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.A1);
                c.A0 = c.A0 + 1;
                c.V1 = a.ReadU16(c.V0 + 2);
                // Subtracting 6400 after the call leaves each halfword 5120 below where it
                // started, wrapping in 16 bits; for example, 10000 → 11280 → 4880.
                c.V1 = c.V1 - 6400;
                a.WriteU16(c.V0 + 2, (ushort)c.V1);
                c.V0 = (uint)(c.A0 < c.S0 ? 1 : 0);
                if (c.V0 == 0)
                {
                    break;
                }
                c.A1 = c.A1 + 8;
            }
            c.A1 = c.A1 + 8;
        }
        // The word at +24 of the object func_8005BB9C returns for 44460 is lowered by 5120, the
        // same net shift given to each list entry.
        c.A0 = 44460;
        c.RA = 0x80010404;
        func_8005BB9C(c, m);
        c.V1 = a.ReadU32(c.V0 + 24);
        c.V1 = c.V1 - 5120;
        a.WriteU32(c.V0 + 24, c.V1);
        // Clearing slot 20 lets func_8001049C run its setup again.
        a.WriteU32(c.S5 + 20, 0);
        c.RA = a.ReadU32(c.SP + 80);
        c.S5 = a.ReadU32(c.SP + 76);
        c.S4 = a.ReadU32(c.SP + 72);
        c.S3 = a.ReadU32(c.SP + 68);
        c.S2 = a.ReadU32(c.SP + 64);
        c.S1 = a.ReadU32(c.SP + 60);
        c.S0 = a.ReadU32(c.SP + 56);
        c.SP = c.SP + 88;
    }

    /// <summary>
    /// Passes slot 0 to func_80053A48, then sets bit 0x100 in the halfword at +10 of the objects in
    /// slots 4 and 12. func_800101F8 must have filled those slots first.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001043C(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 24;
        c.V0 = 0x800F0000;
        a.WriteU32(c.SP + 16, c.S0);
        // S0 keeps the record pointer across the call so that slots 4 and 12 can be read
        // afterward.
        c.S0 = a.ReadU32(c.V0 - 5768);
        a.WriteU32(c.SP + 20, c.RA);
        c.A0 = a.ReadU32(c.S0);
        c.RA = 0x8001045C;
        func_80053A48(c, m);
        c.V1 = a.ReadU32(c.S0 + 4);
        c.V0 = a.ReadU16(c.V1 + 10);
        c.V0 = c.V0 | 256;
        a.WriteU16(c.V1 + 10, (ushort)c.V0);
        c.V1 = a.ReadU32(c.S0 + 12);
        c.V0 = a.ReadU16(c.V1 + 10);
        c.V0 = c.V0 | 256;
        a.WriteU16(c.V1 + 10, (ushort)c.V0);
        c.RA = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Does its work only while slot 20 is zero. It runs a chain of checks on a current object and,
    /// if all pass, creates an object with func_800434EC and stores it in slot 20. Later calls then
    /// do nothing until func_800101F8 clears the slot.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001049C(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 64;
        c.V0 = 0x800F0000;
        a.WriteU32(c.SP + 44, c.S1);
        c.S1 = a.ReadU32(c.V0 - 5768);
        a.WriteU32(c.SP + 56, c.RA);
        a.WriteU32(c.SP + 52, c.S3);
        a.WriteU32(c.SP + 48, c.S2);
        a.WriteU32(c.SP + 40, c.S0);
        c.V0 = a.ReadU32(c.S1 + 20);
        // A nonzero slot 20 skips straight to the epilogue.
        if (c.V0 != 0)
        {
            c.S0 = 0x800F0000;
        }
        else
        {
            c.S0 = 0x800F0000;
            c.V0 = a.ReadU32(c.S0 - 9412);
            c.V1 = a.ReadU32(c.V0 + 1328);
            // The current object is the word at +1328 of the structure that 0x800EDB3C points to.
            // A negative signed byte at its +54 ends the method.
            c.V0 = (uint)(sbyte)a.ReadU8(c.V1 + 54);
            if ((int)c.V0 < 0)
            {
                c.S3 = 0x800F0000;
            }
            else
            {
                c.S3 = 0x800F0000;
                c.V0 = a.ReadU32(c.V1 + 128);
                c.V0 = a.ReadU32(c.V0 + 128);
                c.V0 = a.ReadU16(c.V0 + 8);
                c.V1 = a.ReadU32(c.S3 - 8812);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = a.ReadU32(c.V0);
                c.V1 = 0x800F0000;
                c.V0 = a.ReadU16(c.V0);
                c.S2 = c.V1 - 10300;
                // Flag lookup: a 16-bit id at +8 of a nested object indexes the pointer table
                // whose base is the word at 0x800EDD94. Bits 12–14 of the halfword that entry
                // points to select one of eight bytes at 0x800ED7C4, and bit 0x10 of that byte
                // must be set. For example, 0x3ABC gives 3, so byte 0x800ED7C7 is tested.
                c.V0 = c.V0 & 28672;
                c.V0 = c.V0 >> 12;
                c.V0 = c.V0 + c.S2;
                c.V0 = a.ReadU8(c.V0);
                c.V0 = c.V0 & 16;
                if (c.V0 != 0)
                {
                    c.RA = 0x80010544;
                    func_800A43B8(c, m);
                    // The low 12 bits of func_800A43B8's result index 4-byte entries at
                    // 0x800E11E0. Each entry holds two signed halfword offsets.
                    c.V0 = c.V0 & 4095;
                    c.V1 = 0x800E0000;
                    c.V1 = c.V1 + 4576;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.A1 = (uint)(short)a.ReadU16(c.V0);
                    c.T0 = a.ReadU32(c.S0 - 9412);
                    // Each offset h is scaled to h·15 >> 7 (arithmetic shift); for example, 256 →
                    // 3840 → 30, and −256 → −30.
                    c.A0 = c.A1 << 4;
                    c.A0 = c.A0 - c.A1;
                    c.V1 = a.ReadU32(c.T0 + 1328);
                    c.A0 = (uint)((int)c.A0 >> 7);
                    c.V1 = a.ReadU32(c.V1 + 36);
                    c.A1 = c.SP + 24;
                    c.V1 = c.V1 + c.A0;
                    // Builds a three-word point at SP+24. It holds the object's +36 word plus the
                    // first scaled offset, its +40 word unchanged, and its +44 word plus the
                    // second scaled offset.
                    a.WriteU32(c.SP + 24, c.V1);
                    c.V1 = a.ReadU32(c.T0 + 1328);
                    c.A0 = 0;
                    c.V1 = a.ReadU32(c.V1 + 40);
                    c.A2 = c.A0;
                    a.WriteU32(c.SP + 28, c.V1);
                    c.A3 = (uint)(short)a.ReadU16(c.V0 + 2);
                    c.V0 = a.ReadU32(c.T0 + 1328);
                    c.V1 = c.A3 << 4;
                    c.V1 = c.V1 - c.A3;
                    c.V0 = a.ReadU32(c.V0 + 44);
                    c.V1 = (uint)((int)c.V1 >> 7);
                    c.V0 = c.V0 + c.V1;
                    a.WriteU32(c.SP + 32, c.V0);
                    c.RA = 0x800105B8;
                    // func_800361B4 gets A0 = 0, A1 = the point and A2 = 0. A zero result ends the
                    // method; otherwise the object its result points to goes through the same flag
                    // lookup.
                    func_800361B4(c, m);
                    if (c.V0 != 0)
                    {
                        c.V0 = a.ReadU32(c.V0);
                        c.V0 = a.ReadU16(c.V0 + 8);
                        c.V1 = a.ReadU32(c.S3 - 8812);
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = a.ReadU32(c.V0);
                        c.V0 = a.ReadU16(c.V0);
                        c.V0 = c.V0 & 28672;
                        c.V0 = c.V0 >> 12;
                        c.V0 = c.V0 + c.S2;
                        c.V0 = a.ReadU8(c.V0);
                        c.V0 = c.V0 & 16;
                        if (c.V0 == 0)
                        {
                            c.A0 = 98;
                        }
                        else
                        {
                            c.A0 = 98;
                            // The halfwords at SP+24, SP+28 and SP+32 go in A2, A3 and stack slot
                            // SP+16, with A0 = 98, A1 = 1 and SP+20 = 0.
                            c.A2 = a.ReadU16(c.SP + 24);
                            c.A3 = a.ReadU16(c.SP + 28);
                            c.V0 = a.ReadU16(c.SP + 32);
                            c.A1 = 1;
                            a.WriteU32(c.SP + 20, 0);
                            a.WriteU32(c.SP + 16, c.V0);
                            c.RA = 0x80010624;
                            func_80043434(c, m);
                            c.V1 = 0x800F0000;
                            c.V1 = c.V1 - 5744;
                            // Sets bit 4 in the word at 0x800EE9B8 and bit 0x40 in the word at
                            // 0x800EE9BC before calling func_800434EC.
                            c.V0 = a.ReadU32(c.V1 + 40);
                            c.A0 = a.ReadU32(c.V1 + 44);
                            c.V0 = c.V0 | 4;
                            c.A0 = c.A0 | 64;
                            a.WriteU32(c.V1 + 40, c.V0);
                            a.WriteU32(c.V1 + 44, c.A0);
                            c.RA = 0x80010648;
                            func_800434EC(c, m);
                            // The new object goes into slot 20, which blocks this setup on later
                            // calls, and bit 0x1000 is set in its word at +80.
                            a.WriteU32(c.S1 + 20, c.V0);
                            c.V1 = a.ReadU32(c.V0 + 80);
                            c.V1 = c.V1 | 4096;
                            a.WriteU32(c.V0 + 80, c.V1);
                        }
                    }
                }
            }
        }
        c.RA = a.ReadU32(c.SP + 56);
        c.S3 = a.ReadU32(c.SP + 52);
        c.S2 = a.ReadU32(c.SP + 48);
        c.S1 = a.ReadU32(c.SP + 44);
        c.S0 = a.ReadU32(c.SP + 40);
        c.SP = c.SP + 64;
    }

    /// <summary>
    /// Resets the record at +144 of the object that 0x1F8000A4 points to and sets a flag in an
    /// object's state word. It then selects a setup by a 16-bit type value through a jump table.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80010678(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 40;
        c.A0 = 1;
        a.WriteU32(c.SP + 24, c.S0);
        c.S0 = 0x1F800000;
        c.V0 = a.ReadU32(c.S0 + 164);
        a.WriteU32(c.SP + 32, c.RA);
        a.WriteU32(c.SP + 28, c.S1);
        // S1 holds the record for the whole method and for the separate entry points below, which
        // read S1 without setting it.
        c.S1 = a.ReadU32(c.V0 + 144);
        c.A1 = c.A0;
        c.RA = 0x800106A0;
        func_80046D74(c, m);
        c.RA = 0x800106A8;
        func_80047FC8(c, m);
        c.V1 = a.ReadU32(c.S0 + 164);
        c.V0 = a.ReadU32(c.V1 + 8);
        c.V0 = a.ReadU16(c.V0 + 6);
        c.V0 = c.V0 & 1;
        // Bit 0 of the halfword at +6 of the object at +8 picks the target: a pointer reached
        // through +112, or a chain through +116, +8, +20, +0 and +8. Either way, bit 8 is set in
        // the word that the target's +44 points to.
        if (c.V0 != 0)
        {
            c.V0 = a.ReadU32(c.V1 + 112);
            c.V0 = a.ReadU32(c.V0);
        }
        else
        {
            c.V0 = a.ReadU32(c.V1 + 116);
            c.V0 = a.ReadU32(c.V0 + 8);
            c.V0 = a.ReadU32(c.V0 + 20);
            c.V0 = a.ReadU32(c.V0);
            c.V0 = a.ReadU32(c.V0 + 8);
        }
        c.V1 = a.ReadU32(c.V0 + 44);
        c.V0 = a.ReadU32(c.V1);
        c.V0 = c.V0 | 8;
        a.WriteU32(c.V1, c.V0);
        c.RA = 0x80010724;
        func_8004BABC(c, m);
        c.V0 = 0x1F800000;
        c.V0 = a.ReadU32(c.V0 + 164);
        // Clears record bytes 0–5; the word store covers offset 2, so offsets 2 and 4 stay zero
        // unless a case writes them.
        a.WriteU32(c.S1, 0);
        a.WriteU16(c.S1 + 4, (ushort)0);
        c.V0 = a.ReadU32(c.V0 + 12);
        c.V0 = a.ReadU16(c.V0 + 4);
        // Type values 24–35 give indices 0–11 into 4-byte entries at 0x80010128. Values below 24
        // wrap to a large unsigned number and fail the < 12 test, as do values above 35, so only
        // the tail runs. For example, 26 → index 2 → entry at 0x80010130.
        c.V1 = c.V0 - 24;
        c.V0 = (uint)(c.V1 < 12 ? 1 : 0);
        if (c.V0 == 0)
        {
            c.V0 = 0x80010000;
        }
        else
        {
            c.V0 = 0x80010000;
            c.V0 = c.V0 + 296;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU32(c.V1);
            uint targetAddr = c.V0;
            switch (targetAddr)
            {
                // Offset 4 becomes −60 if the byte at +6 of the object at +12 is nonzero,
                // otherwise −15. Then bit 0 is set in one byte of a pair and cleared in the other:
                // when nonzero, set in the first byte and cleared in the second; when zero, the
                // reverse.
                case 0x80010770:
                    c.V0 = 0x1F800000;
                    c.V0 = a.ReadU32(c.V0 + 164);
                    c.V0 = a.ReadU32(c.V0 + 12);
                    c.V0 = a.ReadU8(c.V0 + 6);
                    if (c.V0 != 0)
                    {
                        c.V0 = 0xFFFFFFC4;
                    }
                    else
                    {
                        c.V0 = 0xFFFFFFC4;
                        c.V0 = 0xFFFFFFF1;
                    }
                    a.WriteU16(c.S1 + 4, (ushort)c.V0);
                    c.A0 = 0x1F800000;
                    c.V1 = a.ReadU32(c.A0 + 164);
                    c.V0 = a.ReadU32(c.V1 + 12);
                    c.V0 = a.ReadU8(c.V0 + 6);
                    if (c.V0 == 0)
                    {
                        c.V0 = a.ReadU32(c.V1 + 116);
                        c.V0 = a.ReadU32(c.V0 + 4);
                        c.V0 = a.ReadU32(c.V0 + 32);
                        c.V1 = a.ReadU32(c.V0 + 20);
                        c.V0 = a.ReadU8(c.V1 + 1);
                        c.V0 = c.V0 | 1;
                        a.WriteU8(c.V1 + 1, (byte)c.V0);
                        c.V0 = a.ReadU32(c.A0 + 164);
                        c.V0 = a.ReadU32(c.V0 + 116);
                        c.V0 = a.ReadU32(c.V0 + 4);
                        c.V0 = a.ReadU32(c.V0 + 32);
                        c.V1 = a.ReadU32(c.V0 + 20);
                        c.V0 = a.ReadU8(c.V1);
                        c.V0 = c.V0 & 254;
                    }
                    else
                    {
                        c.V0 = a.ReadU32(c.V1 + 116);
                        c.V0 = a.ReadU32(c.V0 + 4);
                        c.V0 = a.ReadU32(c.V0 + 32);
                        c.V1 = a.ReadU32(c.V0 + 20);
                        c.V0 = a.ReadU8(c.V1 + 1);
                        c.V0 = c.V0 & 254;
                        a.WriteU8(c.V1 + 1, (byte)c.V0);
                        c.V0 = a.ReadU32(c.A0 + 164);
                        c.V0 = a.ReadU32(c.V0 + 116);
                        c.V0 = a.ReadU32(c.V0 + 4);
                        c.V0 = a.ReadU32(c.V0 + 32);
                        c.V1 = a.ReadU32(c.V0 + 20);
                        c.V0 = a.ReadU8(c.V1);
                        c.V0 = c.V0 | 1;
                    }
                    a.WriteU8(c.V1, (byte)c.V0);
                    c.V0 = 0x1F800000;
                    c.A0 = 125;
                    c.V1 = a.ReadU32(c.V0 + 164);
                    c.A1 = 0;
                    c.V0 = a.ReadU32(c.V1 + 36);
                    // Copies the object's +36, +40 and +44 words to offsets 16, 20 and 24, with
                    // offset 20 raised by 1680. It then calls func_80066E28(125, 0, offset 16,
                    // offset 8) with stack argument 0 and stores the result at offset 8.
                    c.A2 = c.S1 + 16;
                    a.WriteU32(c.S1 + 16, c.V0);
                    c.V0 = a.ReadU32(c.V1 + 40);
                    c.A3 = c.S1 + 8;
                    a.WriteU32(c.S1 + 20, c.V0);
                    c.V1 = a.ReadU32(c.V1 + 44);
                    c.V0 = c.V0 + 1680;
                    a.WriteU32(c.S1 + 20, c.V0);
                    a.WriteU32(c.S1 + 24, c.V1);
                    a.WriteU32(c.SP + 16, 0);
                    c.RA = 0x800108CC;
                    func_80066E28(c, m);
                    a.WriteU32(c.S1 + 8, c.V0);
                    break;
                // The remaining cases each set offset 2 (this one also sets offset 4), call
                // func_80048548 with a type number and 1, and store the result at offset 8. The
                // values 0xFFE2 and 0xFE3E are −30 and −450 as 16-bit values.
                case 0x800108D4:
                    c.A0 = 129;
                    c.A1 = 1;
                    c.V0 = 30;
                    a.WriteU16(c.S1 + 2, (ushort)c.V0);
                    c.V0 = 49;
                    a.WriteU16(c.S1 + 4, (ushort)c.V0);
                    c.RA = 0x80010938;
                    func_80048548(c, m);
                    a.WriteU32(c.S1 + 8, c.V0);
                    break;
                case 0x800108F0:
                    c.A0 = 126;
                    c.A1 = 1;
                    c.V0 = 0xFFFFFFE2;
                    a.WriteU16(c.S1 + 2, (ushort)c.V0);
                    c.RA = 0x80010938;
                    func_80048548(c, m);
                    a.WriteU32(c.S1 + 8, c.V0);
                    break;
                case 0x80010900:
                    c.A0 = 125;
                    c.A1 = 1;
                    c.V0 = 10;
                    a.WriteU16(c.S1 + 2, (ushort)c.V0);
                    c.RA = 0x80010938;
                    func_80048548(c, m);
                    a.WriteU32(c.S1 + 8, c.V0);
                    break;
                case 0x80010910:
                    c.A0 = 126;
                    c.A1 = 1;
                    c.V0 = 10;
                    a.WriteU16(c.S1 + 2, (ushort)c.V0);
                    c.RA = 0x80010938;
                    func_80048548(c, m);
                    a.WriteU32(c.S1 + 8, c.V0);
                    break;
                case 0x80010920:
                    c.A0 = 147;
                    c.A1 = 1;
                    c.V0 = 0xFFFFFE3E;
                    a.WriteU16(c.S1 + 2, (ushort)c.V0);
                    c.RA = 0x80010938;
                    func_80048548(c, m);
                    a.WriteU32(c.S1 + 8, c.V0);
                    break;
                // This target does no setup and goes straight to the tail.
                case 0x8001093C:
                    break;
                // Any other table target goes through the dispatcher, and the method returns at
                // once without clearing offset 12 or popping its frame.
                default:
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
        }
        // Every case that breaks, and any type value outside 24–35, ends with offset 12 cleared
        // and the 40-byte frame popped.
        a.WriteU32(c.S1 + 12, 0);
        c.RA = a.ReadU32(c.SP + 32);
        c.S1 = a.ReadU32(c.SP + 28);
        c.S0 = a.ReadU32(c.SP + 24);
        c.SP = c.SP + 40;
    }

    /// <summary>
    /// Does the same work as func_80010678's 0x80010770 case. It uses S1 and the 40-byte frame that
    /// func_80010678 set up and ends by popping that frame, so it must be entered with both in
    /// place.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80010770_sf(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 0x1F800000;
        c.V0 = a.ReadU32(c.V0 + 164);
        c.V0 = a.ReadU32(c.V0 + 12);
        c.V0 = a.ReadU8(c.V0 + 6);
        if (c.V0 != 0)
        {
            c.V0 = 0xFFFFFFC4;
        }
        else
        {
            c.V0 = 0xFFFFFFC4;
            c.V0 = 0xFFFFFFF1;
        }
        a.WriteU16(c.S1 + 4, (ushort)c.V0);
        c.A0 = 0x1F800000;
        c.V1 = a.ReadU32(c.A0 + 164);
        c.V0 = a.ReadU32(c.V1 + 12);
        c.V0 = a.ReadU8(c.V0 + 6);
        // The branch test is the reverse of the inline case's, but the outcome is the same: a
        // nonzero byte sets bit 0 of the first byte of the pair and clears it in the second.
        if (c.V0 != 0)
        {
            c.V0 = a.ReadU32(c.V1 + 116);
            c.V0 = a.ReadU32(c.V0 + 4);
            c.V0 = a.ReadU32(c.V0 + 32);
            c.V1 = a.ReadU32(c.V0 + 20);
            c.V0 = a.ReadU8(c.V1 + 1);
            c.V0 = c.V0 & 254;
            a.WriteU8(c.V1 + 1, (byte)c.V0);
            c.V0 = a.ReadU32(c.A0 + 164);
            c.V0 = a.ReadU32(c.V0 + 116);
            c.V0 = a.ReadU32(c.V0 + 4);
            c.V0 = a.ReadU32(c.V0 + 32);
            c.V1 = a.ReadU32(c.V0 + 20);
            c.V0 = a.ReadU8(c.V1);
            c.V0 = c.V0 | 1;
        }
        else
        {
            c.V0 = a.ReadU32(c.V1 + 116);
            c.V0 = a.ReadU32(c.V0 + 4);
            c.V0 = a.ReadU32(c.V0 + 32);
            c.V1 = a.ReadU32(c.V0 + 20);
            c.V0 = a.ReadU8(c.V1 + 1);
            c.V0 = c.V0 | 1;
            a.WriteU8(c.V1 + 1, (byte)c.V0);
            c.V0 = a.ReadU32(c.A0 + 164);
            c.V0 = a.ReadU32(c.V0 + 116);
            c.V0 = a.ReadU32(c.V0 + 4);
            c.V0 = a.ReadU32(c.V0 + 32);
            c.V1 = a.ReadU32(c.V0 + 20);
            c.V0 = a.ReadU8(c.V1);
            c.V0 = c.V0 & 254;
        }
        a.WriteU8(c.V1, (byte)c.V0);
        c.V0 = 0x1F800000;
        c.A0 = 125;
        c.V1 = a.ReadU32(c.V0 + 164);
        c.A1 = 0;
        c.V0 = a.ReadU32(c.V1 + 36);
        c.A2 = c.S1 + 16;
        a.WriteU32(c.S1 + 16, c.V0);
        c.V0 = a.ReadU32(c.V1 + 40);
        c.A3 = c.S1 + 8;
        a.WriteU32(c.S1 + 20, c.V0);
        c.V1 = a.ReadU32(c.V1 + 44);
        c.V0 = c.V0 + 1680;
        a.WriteU32(c.S1 + 20, c.V0);
        a.WriteU32(c.S1 + 24, c.V1);
        a.WriteU32(c.SP + 16, 0);
        c.RA = 0x800108CC;
        func_80066E28(c, m);
        a.WriteU32(c.S1 + 8, c.V0);
        // Clears offset 12 and restores RA, S1 and S0 from func_80010678's frame before popping
        // its 40 bytes.
        a.WriteU32(c.S1 + 12, 0);
        c.RA = a.ReadU32(c.SP + 32);
        c.S1 = a.ReadU32(c.SP + 28);
        c.S0 = a.ReadU32(c.SP + 24);
        c.SP = c.SP + 40;
    }

    /// <summary>
    /// Entry point for the 0x800108D4 case: offset 2 = 30, offset 4 = 49, then func_80048548(129,
    /// 1) into offset 8. Like the others, it needs func_80010678's frame and S1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800108D4(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.A0 = 129;
        c.A1 = 1;
        c.V0 = 30;
        a.WriteU16(c.S1 + 2, (ushort)c.V0);
        c.V0 = 49;
        a.WriteU16(c.S1 + 4, (ushort)c.V0);
        c.RA = 0x80010938;
        func_80048548(c, m);
        a.WriteU32(c.S1 + 8, c.V0);
        a.WriteU32(c.S1 + 12, 0);
        c.RA = a.ReadU32(c.SP + 32);
        c.S1 = a.ReadU32(c.SP + 28);
        c.S0 = a.ReadU32(c.SP + 24);
        c.SP = c.SP + 40;
    }

    /// <summary>
    /// Entry point for the 0x800108F0 case: offset 2 = −30 and func_80048548(126, 1). Offset 4
    /// keeps the zero that func_80010678 wrote.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800108F0(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.A0 = 126;
        c.A1 = 1;
        c.V0 = 0xFFFFFFE2;
        a.WriteU16(c.S1 + 2, (ushort)c.V0);
        c.RA = 0x80010938;
        func_80048548(c, m);
        a.WriteU32(c.S1 + 8, c.V0);
        a.WriteU32(c.S1 + 12, 0);
        c.RA = a.ReadU32(c.SP + 32);
        c.S1 = a.ReadU32(c.SP + 28);
        c.S0 = a.ReadU32(c.SP + 24);
        c.SP = c.SP + 40;
    }

    /// <summary>
    /// Entry point for the 0x80010900 case: offset 2 = 10 and func_80048548(125, 1), with the
    /// result at offset 8.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80010900(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.A0 = 125;
        c.A1 = 1;
        c.V0 = 10;
        a.WriteU16(c.S1 + 2, (ushort)c.V0);
        c.RA = 0x80010938;
        func_80048548(c, m);
        a.WriteU32(c.S1 + 8, c.V0);
        a.WriteU32(c.S1 + 12, 0);
        c.RA = a.ReadU32(c.SP + 32);
        c.S1 = a.ReadU32(c.SP + 28);
        c.S0 = a.ReadU32(c.SP + 24);
        c.SP = c.SP + 40;
    }

    /// <summary>
    /// Entry point for the 0x80010910 case: offset 2 = 10 and func_80048548(126, 1). It differs
    /// from func_80010900 only in the first argument.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80010910(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.A0 = 126;
        c.A1 = 1;
        c.V0 = 10;
        a.WriteU16(c.S1 + 2, (ushort)c.V0);
        c.RA = 0x80010938;
        func_80048548(c, m);
        a.WriteU32(c.S1 + 8, c.V0);
        a.WriteU32(c.S1 + 12, 0);
        c.RA = a.ReadU32(c.SP + 32);
        c.S1 = a.ReadU32(c.SP + 28);
        c.S0 = a.ReadU32(c.SP + 24);
        c.SP = c.SP + 40;
    }
}
