/*
 * These routines start from the object pointer stored at address 528482304 plus 164, and usually
 * from the record that object holds at offset 144. Arguments and results pass through the
 * CpuContext register fields, and saved registers sit in frames carved from c.SP. Three of the
 * routines end by calling MediEvil_game.func_80048548 with a constant in A0 and 1 in A1. The
 * others stamp flags and fields into that record, or fill arrays of 96-byte and 48-byte entries.
 * One 48-byte-entry loop appears twice: inside func_80012D58, and as func_80012E90_ps, which
 * expects the registers and 32-byte frame that func_80012D58 builds.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime;

namespace Recompiled;

public static partial class MediEvil_ps {
    /// <summary>
    /// Uses a 72-byte frame that saves S0, S1 and RA. SP+24..32 and SP+40..48 serve as two
    /// three-word scratch vectors. func_800A4880 fills the first vector, and each word is raised by
    /// the matching word of the object's +12 pointee. The 16-bit values read at those words'
    /// addresses then go to func_80043434. The object that func_800434EC returns gets a jittered
    /// second vector through func_800A0C3C, and its +144 record is filled before func_80048548 is
    /// called with 215.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80012A4C(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP = c.SP - 72;
        mem.WriteU32(c.SP + 60, c.S1);
        // S1 holds the base address for the whole routine, so the object pointer at base+164 is
        // re-read through it after each call.
        c.S1 = 528482304;
        c.V0 = mem.ReadU32(c.S1 + 164);
        c.A1 = 2147614720;
        mem.WriteU32(c.SP + 64, c.RA);
        mem.WriteU32(c.SP + 56, c.S0);
        c.S0 = mem.ReadU32(c.V0 + 144);
        c.A1 = c.A1 - 17452;
        c.A0 = mem.ReadU32(c.S0 + 12);
        // A2 points func_800A4880 at SP+24; the words read back afterwards from SP+24, SP+28 and
        // SP+32 are its output.
        c.A2 = c.SP + 24;
        c.RA = 2147560060;
        MediEvil_game.func_800A4880(c, m);
        c.V1 = mem.ReadU32(c.S0 + 12);
        c.V0 = mem.ReadU32(c.SP + 24);
        c.V1 = mem.ReadU32(c.V1 + 20);
        // A0 = 30 and A1 = 0 are the first two arguments to func_80043434. A2, A3 and the fifth
        // argument slot at SP+16 carry the three sums, and the sixth slot at SP+20 is 0.
        c.A0 = 30;
        c.V0 = c.V0 + c.V1;
        mem.WriteU32(c.SP + 24, c.V0);
        c.V1 = mem.ReadU32(c.S0 + 12);
        c.V0 = mem.ReadU32(c.SP + 28);
        c.V1 = mem.ReadU32(c.V1 + 24);
        c.A2 = mem.ReadU16(c.SP + 24);
        c.V0 = c.V0 + c.V1;
        mem.WriteU32(c.SP + 28, c.V0);
        c.V1 = mem.ReadU32(c.S0 + 12);
        c.V0 = mem.ReadU32(c.SP + 32);
        c.V1 = mem.ReadU32(c.V1 + 28);
        c.A3 = mem.ReadU16(c.SP + 28);
        c.V0 = c.V0 + c.V1;
        mem.WriteU32(c.SP + 32, c.V0);
        c.V0 = mem.ReadU16(c.SP + 32);
        c.A1 = 0;
        mem.WriteU32(c.SP + 20, 0);
        mem.WriteU32(c.SP + 16, c.V0);
        c.RA = 2147560152;
        MediEvil_game.func_80043434(c, m);
        c.RA = 2147560160;
        MediEvil_game.func_800434EC(c, m);
        // S0 keeps the object returned by func_800434EC across the following calls; its +16 field
        // and +144 record are used below.
        c.S0 = c.V0;
        c.RA = 2147560168;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = mem.ReadU32(c.S1 + 164);
        c.V1 = (uint)(short)mem.ReadU16(c.V1 + 20);
        // Each func_800A43B8 result is masked to 0..1023. For the first and third components 512
        // is then subtracted, giving -512..511 around the signed 16-bit base at +20 or +32, while
        // the component based at +26 only gets 0..1023 added. For example, a result of 1300 masks
        // to 276, so a base of 100 gives 100 + 276 - 512 = -136.
        c.V0 = c.V0 & 1023;
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 - 512;
        mem.WriteU32(c.SP + 40, c.V1);
        c.RA = 2147560200;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = mem.ReadU32(c.S1 + 164);
        c.V1 = (uint)(short)mem.ReadU16(c.V1 + 26);
        c.V0 = c.V0 & 1023;
        c.V1 = c.V1 + c.V0;
        mem.WriteU32(c.SP + 44, c.V1);
        c.RA = 2147560228;
        MediEvil_game.func_800A43B8(c, m);
        // func_800A0C3C receives the new object's +16 field, the finished vector at SP+40 and a
        // fixed address.
        c.A0 = c.S0 + 16;
        c.A1 = c.SP + 40;
        c.A2 = 2148401152;
        c.A2 = c.A2 - 30900;
        c.V0 = c.V0 & 1023;
        c.V1 = mem.ReadU32(c.S1 + 164);
        // The jittered words at SP+40, SP+44 and SP+48 are each increased by the matching word at
        // SP+24, SP+28 and SP+32. Each component therefore ends as base plus jitter plus adjusted
        // func_800A4880 output.
        c.A3 = mem.ReadU32(c.SP + 40);
        c.T1 = mem.ReadU32(c.SP + 24);
        c.T0 = mem.ReadU32(c.SP + 44);
        c.T2 = mem.ReadU32(c.SP + 28);
        c.A3 = c.A3 + c.T1;
        c.V1 = (uint)(short)mem.ReadU16(c.V1 + 32);
        c.T0 = c.T0 + c.T2;
        mem.WriteU32(c.SP + 40, c.A3);
        mem.WriteU32(c.SP + 44, c.T0);
        c.V1 = c.V1 + c.V0;
        c.V0 = mem.ReadU32(c.SP + 32);
        c.V1 = c.V1 - 512;
        mem.WriteU32(c.SP + 48, c.V1);
        c.V1 = c.V1 + c.V0;
        mem.WriteU32(c.SP + 48, c.V1);
        c.RA = 2147560316;
        MediEvil_game.func_800A0C3C(c, m);
        // In the new object's +144 record, 5 goes to +2 and the base object pointer to +4. The
        // value 97 (bits 1, 32 and 64) is ORed into the halfword at +0, keeping its other bits.
        c.V0 = 5;
        c.S0 = mem.ReadU32(c.S0 + 144);
        c.A0 = mem.ReadU32(c.S1 + 164);
        c.V1 = mem.ReadU16(c.S0);
        c.S1 = 2148401152;
        mem.WriteU16(c.S0 + 2, (ushort)c.V0);
        mem.WriteU32(c.S0 + 4, c.A0);
        c.V1 = c.V1 | 97;
        mem.WriteU16(c.S0, (ushort)c.V1);
        // The fixed block at 2148401152 - 960 supplies the copies: its halfword +0 goes to +8,
        // byte +2 to +10, and halfword +4 to +12.
        c.V0 = mem.ReadU16(c.S1 - 960);
        c.S1 = c.S1 - 960;
        mem.WriteU16(c.S0 + 8, (ushort)c.V0);
        c.V0 = mem.ReadU8(c.S1 + 2);
        mem.WriteU8(c.S0 + 10, (byte)c.V0);
        c.RA = 2147560376;
        MediEvil_game.func_800A43B8(c, m);
        c.A0 = 215;
        c.V1 = mem.ReadU8(c.S1 + 3);
        // Byte +11 gets the block's byte +3 plus a result masked to 0..31, minus 16, which is a
        // shift of -16..+15. For example, 10 + 3 - 16 = -3 is stored as the byte 253.
        c.V0 = c.V0 & 31;
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 - 16;
        mem.WriteU8(c.S0 + 11, (byte)c.V1);
        c.V0 = mem.ReadU16(c.S1 + 4);
        c.A1 = 1;
        mem.WriteU16(c.S0 + 12, (ushort)c.V0);
        c.RA = 2147560416;
        MediEvil_game.func_80048548(c, m);
        // Restores RA, S1 and S0 from the frame and releases its 72 bytes.
        c.RA = mem.ReadU32(c.SP + 64);
        c.S1 = mem.ReadU32(c.SP + 60);
        c.S0 = mem.ReadU32(c.SP + 56);
        c.SP = c.SP + 72;
    }

    /// <summary>
    /// In a 24-byte frame that preserves only RA, writes 8 to the halfword at +4 of the base
    /// object's +144 record, then calls func_80048548 with 216 and 1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80012BF4(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP = c.SP - 24;
        c.V0 = 528482304;
        c.A0 = 216;
        c.V0 = mem.ReadU32(c.V0 + 164);
        c.A1 = 1;
        mem.WriteU32(c.SP + 16, c.RA);
        c.V1 = mem.ReadU32(c.V0 + 144);
        c.V0 = 8;
        mem.WriteU16(c.V1 + 4, (ushort)c.V0);
        c.RA = 2147560476;
        MediEvil_game.func_80048548(c, m);
        c.RA = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Calls func_800182C8 with three arguments: the word that the pointer stored at 2148466688 -
    /// 5768 points to, the +12 field of the base object's +144 record, and a one-bit flag taken
    /// from the object's word at +76. It then calls func_80048548 with 213 and 1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80012C2C(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V1 = 528482304;
        c.V0 = 2148466688;
        c.V0 = mem.ReadU32(c.V0 - 5768);
        c.V1 = mem.ReadU32(c.V1 + 164);
        c.SP = c.SP - 24;
        mem.WriteU32(c.SP + 16, c.RA);
        c.A0 = mem.ReadU32(c.V0);
        c.A2 = mem.ReadU32(c.V1 + 76);
        c.V0 = mem.ReadU32(c.V1 + 144);
        // The flag is 1 when bit 5 (value 32) of the +76 word is clear. For example, a word of 32
        // gives 32 >> 5 = 1, then 1 ^ 1 = 0, and & 1 keeps 0.
        c.A2 = c.A2 >> 5;
        c.A2 = c.A2 ^ 1;
        c.A1 = mem.ReadU32(c.V0 + 12);
        c.A2 = c.A2 & 1;
        c.RA = 2147560548;
        func_800182C8(c, m);
        c.A0 = 213;
        c.A1 = 1;
        c.RA = 2147560560;
        MediEvil_game.func_80048548(c, m);
        c.RA = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Writes 16 to byte +52 of the base object. It also writes 1024 to the halfword +32 of the
    /// block that +44 points to, inside the structure named by the first word of the object's +144
    /// record. The list record at object +124 holds a halfword count at +48 and an entry array
    /// pointer at +4, with entries 96 bytes apart. Halfword +78 becomes 1 in each entry before the
    /// last and 4 in the last. Finally a fixed address is stored at +148 of the structure at object
    /// +8.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80012C80(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.A1 = 528482304;
        c.V1 = mem.ReadU32(c.A1 + 164);
        c.A0 = mem.ReadU32(c.V1 + 144);
        c.V0 = 16;
        mem.WriteU8(c.V1 + 52, (byte)c.V0);
        c.V0 = mem.ReadU32(c.A0);
        c.A0 = mem.ReadU32(c.A1 + 164);
        c.V1 = mem.ReadU32(c.V0 + 44);
        c.V0 = 1024;
        mem.WriteU16(c.V1 + 32, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.A0 + 124);
        c.V0 = mem.ReadU16(c.V0 + 48);
        c.V0 = c.V0 - 1;
        // A count of 1 skips the loop, leaving only the last-entry write below.
        if (c.V0 == 0)
        {
            c.V1 = 0;
        }
        else
        {
            c.V1 = 0;
            c.A1 = c.A0;
            c.A2 = 1;
            c.A0 = c.V1;
            // Once entered the body runs at least once, stepping A0 through offsets 0, 96, 192 and
            // onward until the index reaches count - 1. The count and array pointer are re-read on
            // every pass.
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.A1 + 124);
                c.V0 = mem.ReadU32(c.V0 + 4);
                c.V0 = c.A0 + c.V0;
                mem.WriteU16(c.V0 + 78, (ushort)c.A2);
                c.V0 = mem.ReadU32(c.A1 + 124);
                c.V1 = c.V1 + 1;
                c.V0 = mem.ReadU16(c.V0 + 48);
                c.V0 = c.V0 - 1;
                c.V0 = (uint)(c.V1 < c.V0 ? 1 : 0);
                if (c.V0 == 0) break;
                c.A0 = c.A0 + 96;
            }
            c.A0 = c.A0 + 96;
        }
        // The last entry's +78 is addressed as count*96 - 18 from the array start, with count*96
        // built as (count*2 + count) << 5. For count 4 this is 384 - 18 = 366, which is entry 3 at
        // 288 plus 78.
        c.V0 = 528482304;
        c.A1 = mem.ReadU32(c.V0 + 164);
        c.A0 = mem.ReadU32(c.A1 + 124);
        c.V1 = mem.ReadU16(c.A0 + 48);
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V1 = mem.ReadU32(c.A0 + 4);
        c.V0 = c.V0 << 5;
        c.V0 = c.V0 + c.V1;
        c.V1 = 4;
        mem.WriteU16(c.V0 - 18, (ushort)c.V1);
        c.V0 = 2147745792;
        c.V1 = mem.ReadU32(c.A1 + 8);
        c.V0 = c.V0 - 6108;
        mem.WriteU32(c.V1 + 148, c.V0);
    }

    /// <summary>
    /// Compares the value at +4 of the structure named by the record's first word with the copy
    /// kept at record +48. On a change it calls func_800967F4 and func_80096AF4, refreshes the
    /// copy, and calls func_80096848 if the new value is zero. When the value is zero it sets bit
    /// 16 of object +80 and bit 64 of a halfword behind +112, returning 0. Otherwise it clears both
    /// bits, advances three counters, fills 48-byte entries and calls func_80096848.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80012D58(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // These flags replace jumps. clearFlags skips the zero test when the refreshed value is
        // nonzero, and finished skips the clear-and-fill block once the bits are set.
        bool clearFlags = false;
        bool finished = false;
        c.SP = c.SP - 32;
        mem.WriteU32(c.SP + 20, c.S1);
        c.S1 = 528482304;
        c.V0 = mem.ReadU32(c.S1 + 164);
        mem.WriteU32(c.SP + 28, c.RA);
        mem.WriteU32(c.SP + 24, c.S2);
        mem.WriteU32(c.SP + 16, c.S0);
        c.S0 = mem.ReadU32(c.V0 + 144);
        c.A0 = mem.ReadU32(c.S0);
        c.V0 = mem.ReadU32(c.S0 + 48);
        c.A1 = mem.ReadU32(c.A0 + 4);
        if (c.A1 != c.V0)
        {
            c.RA = 2147560860;
            MediEvil_game.func_800967F4(c, m);
            c.A0 = mem.ReadU32(c.S1 + 164);
            c.A1 = mem.ReadU32(c.S0);
            c.RA = 2147560876;
            MediEvil_game.func_80096AF4(c, m);
            c.V0 = mem.ReadU32(c.S0);
            c.A0 = mem.ReadU32(c.S0);
            c.V0 = mem.ReadU32(c.V0 + 4);
            // The copy at +48 is refreshed before the zero test, so a later call sees no change
            // unless the value moves again.
            mem.WriteU32(c.S0 + 48, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 4);
            if (c.V0 != 0)
            {
                c.V0 = 528482304;
                clearFlags = true;
            }
            else
            {
                c.V0 = 528482304;
                c.A2 = mem.ReadU32(c.S1 + 164);
                c.A1 = 1;
                c.A2 = c.A2 + 16;
                c.RA = 2147560928;
                MediEvil_game.func_80096848(c, m);
            }
        }
        if (!clearFlags)
        {
            c.V0 = mem.ReadU32(c.S0);
            c.V0 = mem.ReadU32(c.V0 + 4);
            if (c.V0 != 0)
            {
                c.V0 = 528482304;
            }
            else
            {
                c.V0 = 528482304;
                c.V1 = mem.ReadU32(c.S1 + 164);
                c.V0 = mem.ReadU32(c.V1 + 80);
                c.A0 = mem.ReadU32(c.V1 + 112);
                c.V0 = c.V0 | 16;
                mem.WriteU32(c.V1 + 80, c.V0);
                c.A0 = mem.ReadU32(c.A0);
                c.V1 = mem.ReadU16(c.A0 + 10);
                c.V0 = 0;
                c.V1 = c.V1 | 64;
                mem.WriteU16(c.A0 + 10, (ushort)c.V1);
                finished = true;
            }
        }
        if (!finished)
        {
            c.V1 = mem.ReadU32(c.V0 + 164);
            // 4294967279 and 65471 are the complements of 16 and 64, so these ANDs clear exactly
            // the bits that the zero branch sets.
            c.A0 = 4294967279;
            c.V0 = mem.ReadU32(c.V1 + 80);
            c.A1 = mem.ReadU32(c.V1 + 112);
            c.V0 = c.V0 & c.A0;
            mem.WriteU32(c.V1 + 80, c.V0);
            c.V1 = mem.ReadU32(c.A1);
            c.V0 = mem.ReadU16(c.V1 + 10);
            c.V0 = c.V0 & 65471;
            mem.WriteU16(c.V1 + 10, (ushort)c.V0);
            // Record words +40, +44 and +52 advance by 33, 26 and 6 per call. Their old values
            // seed six phase counters: T3 = old+40 + 1057, T7 = old+40 + 41, T4 = old+44 + 34, T6
            // = old+44 + 1050, T8 = old+44 + 30, and T5 = old+52 + 10.
            c.A1 = mem.ReadU32(c.S0 + 40);
            c.A0 = mem.ReadU32(c.S0 + 44);
            c.A2 = mem.ReadU32(c.S0 + 52);
            c.V1 = mem.ReadU32(c.S0);
            c.V0 = c.A1 + 33;
            mem.WriteU32(c.S0 + 40, c.V0);
            c.V0 = c.A0 + 26;
            mem.WriteU32(c.S0 + 44, c.V0);
            c.V0 = c.A2 + 6;
            mem.WriteU32(c.S0 + 52, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 8);
            c.A3 = 1;
            // S1 is the count byte at +3 of the block at +8. Entries 1..S1-1 are filled, so a
            // count of 0 or 1 fills none.
            c.S1 = mem.ReadU8(c.V0 + 3);
            c.V0 = (uint)(c.A3 < c.S1 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.T2 = 255;
            }
            else
            {
                c.T2 = 255;
                c.V0 = 2148401152;
                c.T1 = c.V0 + 4576;
                c.T8 = c.A0 + 30;
                c.T7 = c.A1 + 41;
                c.T6 = c.A0 + 1050;
                c.T5 = c.A2 + 10;
                c.T4 = c.A0 + 34;
                c.T3 = c.A1 + 1057;
                c.A2 = 48;
                while (true)
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    // The weight A1 is min(A3, S1 >> 1). With S1 = 5, entries 1 to 4 get weights
                    // 1, 2, 2 and 2.
                    c.A1 = c.S1 >> 1;
                    c.V0 = (uint)(c.A3 < c.A1 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        c.V0 = c.T3 & 4095;
                    }
                    else
                    {
                        c.V0 = c.T3 & 4095;
                        c.A1 = c.A3;
                    }
                    // Samples come from a table of signed 16-bit values at T1, read at byte
                    // offsets (T3 & 4095)*4, (T4 & 1023)*16 and (T5 & 511)*32. Each offset stays
                    // below 16384; for example, T3 = 5000 gives 904*4 = 3616. Each sample is
                    // multiplied by 255 from T2.
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.T1;
                    c.V0 = (uint)(short)mem.ReadU16(c.V0);
                    { long _m=(long)(int)c.V0*(long)(int)c.T2; c.LO=(uint)_m; c.HI=(uint)(_m>>32); }
                    c.V0 = c.T4 << 4;
                    c.V0 = c.V0 & 16368;
                    c.V0 = c.V0 + c.T1;
                    c.T0 = c.LO;
                    c.V0 = (uint)(short)mem.ReadU16(c.V0);
                    { long _m=(long)(int)c.V0*(long)(int)c.T2; c.LO=(uint)_m; c.HI=(uint)(_m>>32); }
                    c.V0 = c.T5 << 5;
                    c.V0 = c.V0 & 16352;
                    c.V0 = c.V0 + c.T1;
                    c.V1 = c.LO;
                    c.V0 = (uint)(short)mem.ReadU16(c.V0);
                    { long _m=(long)(int)c.V0*(long)(int)c.T2; c.LO=(uint)_m; c.HI=(uint)(_m>>32); }
                    c.S2 = c.LO;
                    // The second and third products are shifted right by 17 (an unsigned shift of
                    // the uint field) and multiplied by the weight. The first product is shifted
                    // by 13 and left unweighted. Their sum, cut to 16 bits, is stored at +32 of
                    // the entry at offset A2 = A3*48 in the array that +44 points to.
                    c.V0 = c.V1 >> 17;
                    { long _m=(long)(int)c.V0*(long)(int)c.A1; c.LO=(uint)_m; c.HI=(uint)(_m>>32); }
                    c.A0 = c.LO;
                    c.V0 = c.S2 >> 17;
                    { long _m=(long)(int)c.V0*(long)(int)c.A1; c.LO=(uint)_m; c.HI=(uint)(_m>>32); }
                    c.V0 = mem.ReadU32(c.S0);
                    c.V1 = mem.ReadU32(c.V0 + 44);
                    c.V0 = c.T0 >> 13;
                    c.V0 = c.V0 + c.A0;
                    c.V1 = c.A2 + c.V1;
                    c.S2 = c.LO;
                    c.V0 = c.V0 + c.S2;
                    mem.WriteU16(c.V1 + 32, (ushort)c.V0);
                    // The same three-sample sum from T6, T7 and T8 goes to +34, and +36 is zeroed.
                    c.V0 = c.T6 & 4095;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.T1;
                    c.V0 = (uint)(short)mem.ReadU16(c.V0);
                    { long _m=(long)(int)c.V0*(long)(int)c.T2; c.LO=(uint)_m; c.HI=(uint)(_m>>32); }
                    c.V0 = c.T7 << 4;
                    c.V0 = c.V0 & 16368;
                    c.V0 = c.V0 + c.T1;
                    c.T0 = c.LO;
                    c.V0 = (uint)(short)mem.ReadU16(c.V0);
                    { long _m=(long)(int)c.V0*(long)(int)c.T2; c.LO=(uint)_m; c.HI=(uint)(_m>>32); }
                    c.V0 = c.T8 << 5;
                    c.V0 = c.V0 & 16352;
                    c.V0 = c.V0 + c.T1;
                    c.V1 = c.LO;
                    c.V0 = (uint)(short)mem.ReadU16(c.V0);
                    { long _m=(long)(int)c.V0*(long)(int)c.T2; c.LO=(uint)_m; c.HI=(uint)(_m>>32); }
                    c.S2 = c.LO;
                    c.V0 = c.V1 >> 17;
                    { long _m=(long)(int)c.V0*(long)(int)c.A1; c.LO=(uint)_m; c.HI=(uint)(_m>>32); }
                    c.A0 = c.LO;
                    c.V0 = c.S2 >> 17;
                    { long _m=(long)(int)c.V0*(long)(int)c.A1; c.LO=(uint)_m; c.HI=(uint)(_m>>32); }
                    // Per entry, T3 and T6 advance by 1024, a quarter of their 4096-step range. T4
                    // and T7 advance by 8, and T5 and T8 by 4.
                    c.T3 = c.T3 + 1024;
                    c.A3 = c.A3 + 1;
                    c.T4 = c.T4 + 8;
                    c.T5 = c.T5 + 4;
                    c.V0 = mem.ReadU32(c.S0);
                    c.T6 = c.T6 + 1024;
                    c.V1 = mem.ReadU32(c.V0 + 44);
                    c.V0 = c.T0 >> 13;
                    c.V0 = c.V0 + c.A0;
                    c.V1 = c.A2 + c.V1;
                    c.S2 = c.LO;
                    c.V0 = c.V0 + c.S2;
                    mem.WriteU16(c.V1 + 34, (ushort)c.V0);
                    c.V0 = mem.ReadU32(c.S0);
                    c.T7 = c.T7 + 8;
                    c.V0 = mem.ReadU32(c.V0 + 44);
                    c.T8 = c.T8 + 4;
                    c.V0 = c.A2 + c.V0;
                    mem.WriteU16(c.V0 + 36, (ushort)0);
                    c.V0 = (uint)(c.A3 < c.S1 ? 1 : 0);
                    if (c.V0 == 0) break;
                    c.A2 = c.A2 + 48;
                }
                c.A2 = c.A2 + 48;
            }
            // Same func_80096848 arguments as the change branch: the record's first word, 1, and
            // object + 16.
            c.A1 = 1;
            c.V0 = 528482304;
            c.A2 = mem.ReadU32(c.V0 + 164);
            c.A0 = mem.ReadU32(c.S0);
            c.A2 = c.A2 + 16;
            c.RA = 2147561544;
            MediEvil_game.func_80096848(c, m);
            c.V0 = 0;
        }
        c.RA = mem.ReadU32(c.SP + 28);
        c.S2 = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Runs the weighted entry-filling loop and the closing func_80096848 call with no prologue. It
    /// takes A0, A1 and A2 as the old +44, +40 and +52 values, A3 as the first entry index, S0 as
    /// the record and S1 as the entry count. It then restores RA and S0 through S2 from a 32-byte
    /// frame at c.SP and pops it, so the caller must already have built that frame. V0 is 0 on
    /// return.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80012E90_ps(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = (uint)(c.A3 < c.S1 ? 1 : 0);
        if (c.V0 == 0)
        {
            c.T2 = 255;
        }
        else
        {
            c.T2 = 255;
            c.V0 = 2148401152;
            c.T1 = c.V0 + 4576;
            c.T8 = c.A0 + 30;
            c.T7 = c.A1 + 41;
            c.T6 = c.A0 + 1050;
            c.T5 = c.A2 + 10;
            c.T4 = c.A0 + 34;
            c.T3 = c.A1 + 1057;
            c.A2 = 48;
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A1 = c.S1 >> 1;
                c.V0 = (uint)(c.A3 < c.A1 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = c.T3 & 4095;
                }
                else
                {
                    c.V0 = c.T3 & 4095;
                    c.A1 = c.A3;
                }
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.T1;
                c.V0 = (uint)(short)mem.ReadU16(c.V0);
                { long _m=(long)(int)c.V0*(long)(int)c.T2; c.LO=(uint)_m; c.HI=(uint)(_m>>32); }
                c.V0 = c.T4 << 4;
                c.V0 = c.V0 & 16368;
                c.V0 = c.V0 + c.T1;
                c.T0 = c.LO;
                c.V0 = (uint)(short)mem.ReadU16(c.V0);
                { long _m=(long)(int)c.V0*(long)(int)c.T2; c.LO=(uint)_m; c.HI=(uint)(_m>>32); }
                c.V0 = c.T5 << 5;
                c.V0 = c.V0 & 16352;
                c.V0 = c.V0 + c.T1;
                c.V1 = c.LO;
                c.V0 = (uint)(short)mem.ReadU16(c.V0);
                { long _m=(long)(int)c.V0*(long)(int)c.T2; c.LO=(uint)_m; c.HI=(uint)(_m>>32); }
                c.S2 = c.LO;
                c.V0 = c.V1 >> 17;
                { long _m=(long)(int)c.V0*(long)(int)c.A1; c.LO=(uint)_m; c.HI=(uint)(_m>>32); }
                c.A0 = c.LO;
                c.V0 = c.S2 >> 17;
                { long _m=(long)(int)c.V0*(long)(int)c.A1; c.LO=(uint)_m; c.HI=(uint)(_m>>32); }
                c.V0 = mem.ReadU32(c.S0);
                c.V1 = mem.ReadU32(c.V0 + 44);
                c.V0 = c.T0 >> 13;
                c.V0 = c.V0 + c.A0;
                c.V1 = c.A2 + c.V1;
                c.S2 = c.LO;
                c.V0 = c.V0 + c.S2;
                mem.WriteU16(c.V1 + 32, (ushort)c.V0);
                c.V0 = c.T6 & 4095;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.T1;
                c.V0 = (uint)(short)mem.ReadU16(c.V0);
                { long _m=(long)(int)c.V0*(long)(int)c.T2; c.LO=(uint)_m; c.HI=(uint)(_m>>32); }
                c.V0 = c.T7 << 4;
                c.V0 = c.V0 & 16368;
                c.V0 = c.V0 + c.T1;
                c.T0 = c.LO;
                c.V0 = (uint)(short)mem.ReadU16(c.V0);
                { long _m=(long)(int)c.V0*(long)(int)c.T2; c.LO=(uint)_m; c.HI=(uint)(_m>>32); }
                c.V0 = c.T8 << 5;
                c.V0 = c.V0 & 16352;
                c.V0 = c.V0 + c.T1;
                c.V1 = c.LO;
                c.V0 = (uint)(short)mem.ReadU16(c.V0);
                { long _m=(long)(int)c.V0*(long)(int)c.T2; c.LO=(uint)_m; c.HI=(uint)(_m>>32); }
                c.S2 = c.LO;
                c.V0 = c.V1 >> 17;
                { long _m=(long)(int)c.V0*(long)(int)c.A1; c.LO=(uint)_m; c.HI=(uint)(_m>>32); }
                c.A0 = c.LO;
                c.V0 = c.S2 >> 17;
                { long _m=(long)(int)c.V0*(long)(int)c.A1; c.LO=(uint)_m; c.HI=(uint)(_m>>32); }
                c.T3 = c.T3 + 1024;
                c.A3 = c.A3 + 1;
                c.T4 = c.T4 + 8;
                c.T5 = c.T5 + 4;
                c.V0 = mem.ReadU32(c.S0);
                c.T6 = c.T6 + 1024;
                c.V1 = mem.ReadU32(c.V0 + 44);
                c.V0 = c.T0 >> 13;
                c.V0 = c.V0 + c.A0;
                c.V1 = c.A2 + c.V1;
                c.S2 = c.LO;
                c.V0 = c.V0 + c.S2;
                mem.WriteU16(c.V1 + 34, (ushort)c.V0);
                c.V0 = mem.ReadU32(c.S0);
                c.T7 = c.T7 + 8;
                c.V0 = mem.ReadU32(c.V0 + 44);
                c.T8 = c.T8 + 4;
                c.V0 = c.A2 + c.V0;
                mem.WriteU16(c.V0 + 36, (ushort)0);
                c.V0 = (uint)(c.A3 < c.S1 ? 1 : 0);
                if (c.V0 == 0) break;
                c.A2 = c.A2 + 48;
            }
            c.A2 = c.A2 + 48;
        }
        // Finishes like func_80012D58: func_80096848 gets the record's first word, 1 and base
        // object + 16.
        c.A1 = 1;
        c.V0 = 528482304;
        c.A2 = mem.ReadU32(c.V0 + 164);
        c.A0 = mem.ReadU32(c.S0);
        c.A2 = c.A2 + 16;
        c.RA = 2147561544;
        MediEvil_game.func_80096848(c, m);
        c.V0 = 0;
        c.RA = mem.ReadU32(c.SP + 28);
        c.S2 = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }
}
