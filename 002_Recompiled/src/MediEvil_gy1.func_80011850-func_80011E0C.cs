/*
 * Runs behaviour for the record named by the word at 0x1F8000A4 (the active record below), using a
 * register-based calling convention on a CpuContext. Arguments go in A0–A3 plus words at SP+0x10
 * and up, and results come back in V0; each method reserves a frame, saves RA and the S registers
 * it uses, and restores them before returning. func_80011850 drives a countdown and, once a
 * threshold is crossed, builds a new object; it then calls func_80011E0C, which writes three
 * randomised 40-byte entries into a wrapping buffer. The other handlers toggle flags and counters
 * on the same record, notably halfword +0x62 and bit 0x40 at [+0x74]+0x24, and pass fixed codes to
 * func_80046D74 and func_80048548.
 */
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using Hexa.NET.ImGui;

namespace Recompiled;

public static partial class MediEvil_gy1
{
    /// <summary>
    /// Advances a two-byte counter in the state block at [active+0x90] and lowers the active
    /// record's word +0x28 by the counter's growing step. When that word reaches or falls under the
    /// state block's word +0x10, it builds a new object and flags the record. It always ends by
    /// calling func_80011E0C and calls func_80023058 only when the low two bits of the word at
    /// 0x800EEE1C are zero.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011850(CpuContext c, IMemory m)
    {
        // m must be a PSMemory; the cast throws InvalidCastException otherwise.
        PSMemory a = (PSMemory)m;

        c.SP = c.SP - 0x00000028;
        a.WriteU32(c.SP + 0x0000001C, c.S1);
        // S1 keeps the base 0x1F800000, so the active record is reread from S1+0xA4 after each
        // call rather than held in a register.
        c.S1 = 0x1F800000;
        c.V0 = a.ReadU32(c.S1 + 0x000000A4);
        a.WriteU32(c.SP + 0x00000020, c.RA);
        a.WriteU32(c.SP + 0x00000018, c.S0);
        c.S0 = a.ReadU32(c.V0 + 0x00000090);
        c.V0 = a.ReadU8(c.S0);
        c.V0 = c.V0 - 0x00000001;
        a.WriteU8(c.S0, (byte)c.V0);
        // Shifting the new byte into bit 31 makes the sign test true when bit 7 is set: a
        // countdown of 0 becomes 0xFF, and any starting value of 0x81 or more also trips it.
        c.V0 = c.V0 << 24;

        if ((int)c.V0 < 0)
        {
            // The reset call puts byte 0 at 6 and byte 1 at 0, so the reset call yields a step of
            // 4 and the next six calls yield 8, 12 … 28 before the countdown hits 0 again.
            c.V0 = 0x00000006;
            a.WriteU8(c.S0, (byte)c.V0);
            a.WriteU8(c.S0 + 1, (byte)0);
        }
        c.V0 = a.ReadU8(c.S0 + 1);
        c.A3 = 0x00000000;
        // Byte 1 grows by 4 per call and wraps at 256; its new value is subtracted from the
        // record's word +0x28 below.
        c.V0 = c.V0 + 0x00000004;
        a.WriteU8(c.S0 + 1, (byte)c.V0);
        c.V0 = a.ReadU32(c.S1 + 0x000000A4);
        c.V1 = a.ReadU8(c.S0 + 1);
        c.A0 = a.ReadU32(c.V0 + 0x00000024);
        c.A1 = a.ReadU32(c.V0 + 0x00000028);
        c.A2 = a.ReadU32(c.V0 + 0x0000002C);
        c.A1 = c.A1 - c.V1;
        a.WriteU32(c.V0 + 0x00000028, c.A1);
        // func_800485EC gets the record's words +0x24, the already lowered +0x28, and +0x2C, with
        // A3 = 0; func_80011A34_gy1 uses the same pattern.
        c.RA = 0x800118C4;
        MediEvil_game.func_800485EC(c, m);
        c.V0 = a.ReadU32(c.S1 + 0x000000A4);
        c.V1 = a.ReadU32(c.V0 + 0x00000028);
        c.V0 = a.ReadU32(c.S0 + 0x00000010);
        // Signed compare: the block runs only when the record's +0x28 is not greater than the
        // state block's +0x10, e.g. 100 against 120 enters it and 130 skips it.
        c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);

        if (c.V0 == 0)
        {
            c.V0 = 0x1F800000;
            c.RA = 0x800118EC;
            MediEvil_game.func_800A43B8(c, m);
            // Computes the value from func_800A43B8 modulo 2 with truncating division: 7 → 7−6 =
            // 1, and −3 → (−3+1)>>1 = −1, ×2 = −2, −3−(−2) = −1, which the 0xFF mask turns into
            // 0xFF.
            c.V1 = c.V0 >> 31;
            c.V1 = c.V0 + c.V1;
            c.V1 = (uint)((int)c.V1 >> 1);
            c.V1 = c.V1 << 1;
            c.V0 = c.V0 - c.V1;
            c.A1 = c.V0 & 0x000000FF;
            c.V0 = a.ReadU32(c.S1 + 0x000000A4);
            // Arguments for func_80043434 are A0 = state halfword +2, A1 = the parity byte, A2/A3
            // = halfwords at record +0x24 and +0x28, and stack words = halfword at record +0x2C
            // and halfword [record+0x80]+0x42.
            c.A0 = a.ReadU16(c.S0 + 0x00000002);
            c.V1 = a.ReadU16(c.V0 + 0x0000002C);
            c.A2 = a.ReadU16(c.V0 + 0x00000024);
            c.A3 = a.ReadU16(c.V0 + 0x00000028);
            a.WriteU32(c.SP + 0x00000010, c.V1);
            c.V0 = a.ReadU32(c.V0 + 0x00000080);
            c.V0 = a.ReadU16(c.V0 + 0x00000042);
            a.WriteU32(c.SP + 0x00000014, c.V0);
            c.RA = 0x80011930;
            MediEvil_game.func_80043434(c, m);
            c.RA = 0x80011938;
            MediEvil_game.func_800434EC(c, m);
            // The V0 from func_800434EC is stored in state +8, the slot func_80011A34_gy1 and
            // func_80011AD8 read. It is also passed to func_8003BDA0 with A1 = 1 and A2 = the
            // active record.
            c.A0 = c.V0;
            c.A2 = a.ReadU32(c.S1 + 0x000000A4);
            c.A1 = 0x00000001;
            a.WriteU32(c.S0 + 0x00000008, c.A0);
            c.RA = 0x8001194C;
            MediEvil_game.func_8003BDA0(c, m);
            c.A0 = 0x00000003;
            c.A1 = 0x00000001;
            c.RA = 0x80011958;
            MediEvil_game.func_80046D74(c, m);
            c.A0 = 0x000000E2;
            c.A1 = 0x00000001;
            c.RA = 0x80011964;
            MediEvil_game.func_80048548(c, m);
            // Clears bit 0x40 of the halfword at [record+0x74]+0x24, which func_80011AD8 sets, and
            // sets bit 0x8000 of the record's word +0x4C.
            c.A1 = a.ReadU32(c.S1 + 0x000000A4);
            c.V1 = a.ReadU32(c.A1 + 0x00000074);
            c.V0 = a.ReadU16(c.V1 + 0x00000024);
            c.V0 = c.V0 & 0xFFBF;
            a.WriteU16(c.V1 + 0x00000024, (ushort)c.V0);
            c.V0 = a.ReadU32(c.A1 + 0x0000004C);
            c.V0 = c.V0 | 0x00008000;
            a.WriteU32(c.A1 + 0x0000004C, c.V0);
            // Only when state +0x1C is non-zero: func_8008F10C gets it in A0, the active record
            // still in A1, and the object from state +8 in A2.
            c.A0 = a.ReadU32(c.S0 + 0x0000001C);

            if (c.A0 != 0)
            {
                c.A2 = a.ReadU32(c.S0 + 0x00000008);
                c.RA = 0x800119B0;
                MediEvil_game.func_8008F10C(c, m);
            }
        }
        c.V0 = 0x1F800000;
        c.V1 = a.ReadU32(c.V0 + 0x000000A4);
        // A2 is −70, or 70 when the record's signed halfword +0x62 is below −7. func_80011E0C
        // replaces a negative multiplier with the func_800A43B8 value modulo 70, so only the
        // second case fixes the multiplier at 70.
        c.A2 = 0xFFFFFFBA;
        c.V0 = (uint)(short)a.ReadU16(c.V1 + 0x00000062);
        c.V0 = (uint)(((int)c.V0 < -7) ? 1 : 0);
        // State +0xC holds three base words that func_80011E0C reads through A1; the same address
        // is A1 for func_80023058.
        c.S1 = c.S0 + 0x0000000C;

        if (c.V0 != 0)
            c.A2 = 0x00000046;
        // A3 points 0x10 bytes past the word reached through [[[record+0x74]+8]+0x14], and its
        // first word is copied into each entry. A0 is state +4, whose field +0x2C describes the
        // entry buffer.
        c.V0 = a.ReadU32(c.V1 + 0x00000074);
        c.V0 = a.ReadU32(c.V0 + 0x00000008);
        c.V0 = a.ReadU32(c.V0 + 0x00000014);
        c.A1 = c.S1;
        c.A3 = a.ReadU32(c.V0);
        c.A0 = a.ReadU32(c.S0 + 0x00000004);
        c.A3 = c.A3 + 0x00000010;
        c.RA = 0x800119FC;
        func_80011E0C(c, m);
        // 0x800F0000 − 0x11E4 addresses 0x800EEE1C; func_80023058 (A0 = 0x19) runs only when that
        // word's low two bits are zero.
        c.V0 = 0x800F0000;
        c.V0 = a.ReadU32(c.V0 - 0x000011E4);
        c.V0 = c.V0 & 0x00000003;
        c.A0 = 0x00000019;

        if (c.V0 == 0)
        {
            c.A1 = c.S1;
            c.RA = 0x80011A1C;
            MediEvil_game.func_80023058(c, m);
        }
        c.RA = a.ReadU32(c.SP + 0x00000020);
        c.S1 = a.ReadU32(c.SP + 0x0000001C);
        c.S0 = a.ReadU32(c.SP + 0x00000018);
        c.V0 = 0x00000000;
        c.SP = c.SP + 0x00000028;
        return;
    }

    /// <summary>
    /// If the signed byte at [state+8]+0x36 is negative, calls func_80046D74(6, 1). Then if the
    /// signed byte at [record+0x74]+0x5C equals 16, it calls func_80046D74(4, 1). Otherwise it
    /// passes the +0x24, +0x28 and +0x2C words of the object at state +8 to func_800485EC with A3 =
    /// 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011A34_gy1(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.SP = c.SP - 0x00000020;
        a.WriteU32(c.SP + 0x00000014, c.S1);
        c.S1 = 0x1F800000;
        c.V0 = a.ReadU32(c.S1 + 0x000000A4);
        a.WriteU32(c.SP + 0x00000018, c.RA);
        a.WriteU32(c.SP + 0x00000010, c.S0);
        c.S0 = a.ReadU32(c.V0 + 0x00000090);
        c.V0 = a.ReadU32(c.S0 + 0x00000008);
        // Sign-extending the byte makes any value from 0x80 to 0xFF count as negative.
        c.V0 = (uint)(sbyte)a.ReadU8(c.V0 + 0x00000036);
        c.A0 = 0x00000006;

        if ((int)c.V0 < 0)
        {
            c.A1 = 0x00000001;
            c.RA = 0x80011A74;
            MediEvil_game.func_80046D74(c, m);
        }
        c.V0 = a.ReadU32(c.S1 + 0x000000A4);
        c.V0 = a.ReadU32(c.V0 + 0x00000074);
        c.V1 = (uint)(sbyte)a.ReadU8(c.V0 + 0x0000005C);
        c.V0 = 0x00000010;
        c.A0 = 0x00000004;

        if (c.V1 == c.V0)
        {
            c.A1 = 0x00000001;
            c.RA = 0x80011A9C;
            MediEvil_game.func_80046D74(c, m);
        }
        else
        {
            c.V0 = a.ReadU32(c.S0 + 0x00000008);
            c.A0 = a.ReadU32(c.V0 + 0x00000024);
            c.A1 = a.ReadU32(c.V0 + 0x00000028);
            c.A2 = a.ReadU32(c.V0 + 0x0000002C);
            c.A3 = 0x00000000;
            c.RA = 0x80011AC0;
            MediEvil_game.func_800485EC(c, m);
        }
        c.RA = a.ReadU32(c.SP + 0x00000018);
        c.S1 = a.ReadU32(c.SP + 0x00000014);
        c.S0 = a.ReadU32(c.SP + 0x00000010);
        c.V0 = 0x00000000;
        c.SP = c.SP + 0x00000020;
        return;
    }

    /// <summary>
    /// Uses the same sign guard as func_80011A34_gy1, then sets the flag that func_80011850 clears.
    /// It optionally calls func_8003C74C and always calls func_80046D74(5, 1). Finally it clears
    /// one bit of a halfword reached through record +0x7C.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011AD8(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.SP = c.SP - 0x00000028;
        a.WriteU32(c.SP + 0x0000001C, c.S1);
        c.S1 = 0x1F800000;
        c.V0 = a.ReadU32(c.S1 + 0x000000A4);
        a.WriteU32(c.SP + 0x00000020, c.RA);
        a.WriteU32(c.SP + 0x00000018, c.S0);
        c.S0 = a.ReadU32(c.V0 + 0x00000090);
        c.V0 = a.ReadU32(c.S0 + 0x00000008);
        c.V0 = (uint)(sbyte)a.ReadU8(c.V0 + 0x00000036);
        c.A0 = 0x00000006;

        if ((int)c.V0 < 0)
        {
            c.A1 = 0x00000001;
            c.RA = 0x80011B18;
            MediEvil_game.func_80046D74(c, m);
        }
        c.A0 = a.ReadU32(c.S1 + 0x000000A4);
        c.V1 = a.ReadU32(c.A0 + 0x00000074);
        // Sets bit 0x40 of the halfword at [record+0x74]+0x24; func_80011850 clears it again when
        // it builds a new object.
        c.V0 = a.ReadU16(c.V1 + 0x00000024);
        c.V0 = c.V0 | 0x00000040;
        a.WriteU16(c.V1 + 0x00000024, (ushort)c.V0);
        c.V0 = a.ReadU32(c.S0 + 0x00000008);
        c.V0 = a.ReadU32(c.V0 + 0x00000080);

        // func_8003C74C runs only when [state+8]+0x80 is non-zero. It receives that object in A0,
        // the record's signed halfwords +0x14, +0x1A and +0x20 in A1–A3, and stack words 1 and 0.
        if (c.V0 == 0)
        {
            c.V0 = 0x00000001;
        }
        else
        {
            c.V0 = 0x00000001;
            c.A1 = (uint)(short)a.ReadU16(c.A0 + 0x00000014);
            c.A2 = (uint)(short)a.ReadU16(c.A0 + 0x0000001A);
            c.A3 = (uint)(short)a.ReadU16(c.A0 + 0x00000020);
            a.WriteU32(c.SP + 0x00000010, c.V0);
            a.WriteU32(c.SP + 0x00000014, 0x00000000);
            c.A0 = a.ReadU32(c.S0 + 0x00000008);
            c.RA = 0x80011B70;
            MediEvil_game.func_8003C74C(c, m);
        }
        c.A0 = 0x00000005;
        c.A1 = 0x00000001;
        c.RA = 0x80011B7C;
        MediEvil_game.func_80046D74(c, m);
        c.V0 = a.ReadU32(c.S1 + 0x000000A4);
        c.V0 = a.ReadU32(c.V0 + 0x0000007C);
        c.A0 = a.ReadU32(c.V0 + 0x00000004);
        // Masking with 0xFFFB clears only bit 2 of the halfword at [[record+0x7C]+4]+0x4E.
        c.V1 = a.ReadU16(c.A0 + 0x0000004E);
        c.V1 = c.V1 & 0xFFFB;
        a.WriteU16(c.A0 + 0x0000004E, (ushort)c.V1);
        c.RA = a.ReadU32(c.SP + 0x00000020);
        c.S1 = a.ReadU32(c.SP + 0x0000001C);
        c.S0 = a.ReadU32(c.SP + 0x00000018);
        c.V0 = 0x00000000;
        c.SP = c.SP + 0x00000028;
        return;
    }

    /// <summary>
    /// Steps the halfword at [record+0x80]+0x40 by 0x92 modulo 4096. While the result is below
    /// 1024, it passes that halfword's address and record+0x10 to func_800A7C4C; otherwise it calls
    /// func_80046D74(6, 1).
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011BBC_gy1(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.V0 = 0x1F800000;
        c.A1 = a.ReadU32(c.V0 + 0x000000A4);
        c.SP = c.SP - 0x00000018;
        a.WriteU32(c.SP + 0x00000010, c.RA);
        c.V1 = a.ReadU32(c.A1 + 0x00000080);
        c.V0 = a.ReadU16(c.V1 + 0x00000040);
        c.V0 = c.V0 + 0x00000092;
        // The 0xFFF mask wraps the sum into 0..4095, e.g. 4000 + 146 = 4146 becomes 50, so the
        // signed reread is never negative. 900 + 146 = 1046 fails the < 1024 test and takes the
        // else branch.
        c.V0 = c.V0 & 0x00000FFF;
        a.WriteU16(c.V1 + 0x00000040, (ushort)c.V0);
        c.A0 = a.ReadU32(c.A1 + 0x00000080);
        c.V0 = (uint)(short)a.ReadU16(c.A0 + 0x00000040);
        c.V0 = (uint)(((int)c.V0 < 1024) ? 1 : 0);
        c.A0 = c.A0 + 0x00000040;

        if (c.V0 != 0)
        {
            c.A1 = c.A1 + 0x00000010;
            c.RA = 0x80011C0C;
            MediEvil_game.func_800A7C4C(c, m);
        }
        else
        {
            c.A0 = 0x00000006;
            c.A1 = 0x00000001;
            c.RA = 0x80011C20;
            MediEvil_game.func_80046D74(c, m);
        }
        c.RA = a.ReadU32(c.SP + 0x00000010);
        c.V0 = 0x00000000;
        c.SP = c.SP + 0x00000018;
        return;
    }

    /// <summary>
    /// Passes its incoming A0–A3 unchanged to func_80048214. S0 is loaded before that call, so the
    /// state block found on entry is the one whose word +4, if non-zero, goes to func_800A4B5C.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011C30(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.V0 = 0x1F800000;
        c.V0 = a.ReadU32(c.V0 + 0x000000A4);
        c.SP = c.SP - 0x00000018;
        a.WriteU32(c.SP + 0x00000014, c.RA);
        a.WriteU32(c.SP + 0x00000010, c.S0);
        c.S0 = a.ReadU32(c.V0 + 0x00000090);
        c.RA = 0x80011C50;
        MediEvil_game.func_80048214(c, m);
        c.A0 = a.ReadU32(c.S0 + 0x00000004);

        if (c.A0 != 0)
        {
            c.RA = 0x80011C68;
            MediEvil_game.func_800A4B5C(c, m);
        }
        c.RA = a.ReadU32(c.SP + 0x00000014);
        c.S0 = a.ReadU32(c.SP + 0x00000010);
        c.SP = c.SP + 0x00000018;
        return;
    }

    /// <summary>
    /// Branches on the record's signed halfword +0x62. At zero, it calls func_80048548(0xE3, 1) and
    /// func_80055A70, then decrements +0x62 to −1, so a later call with no other change takes the
    /// other branch; if +0x84 is also non-zero, it first flags an object and passes it to
    /// func_8003BAF0 and func_8004B54C. At non-zero, it calls func_8004847C with A1 = 3.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011C78(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.V0 = 0x1F800000;
        c.A0 = a.ReadU32(c.V0 + 0x000000A4);
        c.SP = c.SP - 0x00000038;
        a.WriteU32(c.SP + 0x00000034, c.RA);
        a.WriteU32(c.SP + 0x00000030, c.S0);
        c.V0 = (uint)(short)a.ReadU16(c.A0 + 0x00000062);

        if (c.V0 == 0)
        {
            c.V0 = a.ReadU32(c.A0 + 0x00000084);

            if (c.V0 != 0)
            {
                // The object is the word at [[record+0x74]+8]+0x14 when +0x74 is set, else
                // [record+0x70]+4. Both arms set bit 0x10 of its halfword +0xE and leave it in A0.
                c.V0 = a.ReadU32(c.A0 + 0x00000074);

                if (c.V0 != 0)
                {
                    c.V0 = a.ReadU32(c.V0 + 0x00000008);
                    c.V0 = a.ReadU32(c.V0 + 0x00000014);
                    c.V1 = a.ReadU32(c.V0);
                    c.V0 = a.ReadU16(c.V1 + 0x0000000E);
                    c.V0 = c.V0 | 0x00000010;
                    a.WriteU16(c.V1 + 0x0000000E, (ushort)c.V0);
                    c.V0 = a.ReadU32(c.A0 + 0x00000074);
                    c.V0 = a.ReadU32(c.V0 + 0x00000008);
                    c.V0 = a.ReadU32(c.V0 + 0x00000014);
                    c.A0 = a.ReadU32(c.V0);
                }
                else
                {
                    c.V0 = a.ReadU32(c.A0 + 0x00000070);
                    c.V1 = a.ReadU32(c.V0 + 0x00000004);
                    c.V0 = a.ReadU16(c.V1 + 0x0000000E);
                    c.V0 = c.V0 | 0x00000010;
                    a.WriteU16(c.V1 + 0x0000000E, (ushort)c.V0);
                    c.V0 = a.ReadU32(c.A0 + 0x00000070);
                    c.A0 = a.ReadU32(c.V0 + 0x00000004);
                }
                c.RA = 0x80011D3C;
                MediEvil_game.func_8003BAF0(c, m);
                c.A0 = 0x00000002;
                // A1 points at three zeroed stack bytes SP+0x18..0x1A, passed with A0 = 2 and A2 =
                // 15.
                c.A1 = c.SP + 0x00000018;
                c.A2 = 0x0000000F;
                a.WriteU8(c.SP + 0x0000001A, (byte)0);
                a.WriteU8(c.SP + 0x00000019, (byte)0);
                a.WriteU8(c.SP + 0x00000018, (byte)0);
                c.RA = 0x80011D58;
                MediEvil_game.func_8004B54C(c, m);
            }
            c.A0 = 0x000000E3;
            c.A1 = 0x00000001;
            c.RA = 0x80011D64;
            MediEvil_game.func_80048548(c, m);
            // Builds an argument block at SP+0x20: bytes 1, 2, 1, 0, the word −1 at +0x24, and
            // 0x40 in bytes +0x28..+0x2A. With stack word 1, A2 = 0, A0 = the record and A3 =
            // record+0x10, it goes to func_80055A70.
            c.A1 = c.SP + 0x00000020;
            c.A2 = 0x00000000;
            c.V1 = 0x00000001;
            c.S0 = 0x1F800000;
            c.A0 = a.ReadU32(c.S0 + 0x000000A4);
            c.V0 = 0x00000002;
            a.WriteU8(c.SP + 0x00000021, (byte)c.V0);
            c.V0 = 0xFFFFFFFF;
            a.WriteU32(c.SP + 0x00000024, c.V0);
            c.V0 = 0x00000040;
            a.WriteU8(c.SP + 0x00000028, (byte)c.V0);
            a.WriteU8(c.SP + 0x00000029, (byte)c.V0);
            a.WriteU8(c.SP + 0x0000002A, (byte)c.V0);
            c.V0 = 0x00000001;
            a.WriteU8(c.SP + 0x00000020, (byte)c.V1);
            a.WriteU8(c.SP + 0x00000022, (byte)c.V1);
            a.WriteU8(c.SP + 0x00000023, (byte)0);
            a.WriteU32(c.SP + 0x00000010, c.V0);
            c.A3 = c.A0 + 0x00000010;
            c.RA = 0x80011DB4;
            MediEvil_game.func_80055A70(c, m);
            // The record is reread after the call; the halfword wraps from 0 to 0xFFFF, which
            // reads as −1 when signed.
            c.V1 = a.ReadU32(c.S0 + 0x000000A4);
            c.V0 = a.ReadU16(c.V1 + 0x00000062);
            c.V0 = c.V0 - 0x00000001;
            a.WriteU16(c.V1 + 0x00000062, (ushort)c.V0);
        }
        else
        {
            // A0 still holds the record here. V0 = 3 is loaded only for the comparison, so both a
            // null +0x84 and a first byte of 3 lead to func_8004847C.
            c.V0 = a.ReadU32(c.A0 + 0x00000084);

            if (c.V0 != 0)
            {
                c.V1 = a.ReadU8(c.V0);
                c.V0 = 0x00000003;
            }

            if (c.V0 == 0 || c.V1 == c.V0)
            {
                c.A1 = 0x00000003;
                c.RA = 0x80011DF8;
                MediEvil_game.func_8004847C(c, m);
            }
        }
        c.RA = a.ReadU32(c.SP + 0x00000034);
        c.S0 = a.ReadU32(c.SP + 0x00000030);
        c.V0 = 0x00000000;
        c.SP = c.SP + 0x00000038;
        return;
    }

    /// <summary>
    /// Performs the closing steps of func_80011C78's zero branch: it decrements the halfword at
    /// V1+0x62 and unwinds a 0x38-byte frame, restoring RA and S0 from SP+0x34 and SP+0x30. It
    /// allocates nothing, so it must be entered with V1 set and SP at such a frame.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011DB8_gy1(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.V0 = a.ReadU16(c.V1 + 0x00000062);
        c.V0 = c.V0 - 0x00000001;
        a.WriteU16(c.V1 + 0x00000062, (ushort)c.V0);
        c.RA = a.ReadU32(c.SP + 0x00000034);
        c.S0 = a.ReadU32(c.SP + 0x00000030);
        c.V0 = 0x00000000;
        c.SP = c.SP + 0x00000038;
        return;
    }

    /// <summary>
    /// Writes three 40-byte entries into the buffer described by the word at A0+0x2C (the pool
    /// below). A1 points at three base words, A2 is a multiplier, and A3 points at a word copied
    /// into each entry. Nothing is written when bit 1 of the pool's halfword +2 is set or its
    /// signed halfword +0x1A is zero.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011E0C(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.SP = c.SP - 0x00000030;
        a.WriteU32(c.SP + 0x00000020, c.S4);
        // The inputs move into S registers (S4 = A1, S2 = A2, S5 = A3) because the A registers are
        // reloaded for every call in the loop.
        c.S4 = c.A1;
        a.WriteU32(c.SP + 0x00000028, c.RA);
        a.WriteU32(c.SP + 0x00000024, c.S5);
        a.WriteU32(c.SP + 0x0000001C, c.S3);
        a.WriteU32(c.SP + 0x00000018, c.S2);
        a.WriteU32(c.SP + 0x00000014, c.S1);
        a.WriteU32(c.SP + 0x00000010, c.S0);
        c.S1 = a.ReadU32(c.A0 + 0x0000002C);
        c.S2 = c.A2;
        c.V0 = a.ReadU16(c.S1 + 0x00000002);
        c.V0 = c.V0 & 0x00000002;
        c.S5 = c.A3;

        if (c.V0 == 0)
        {
            c.V0 = (uint)(short)a.ReadU16(c.S1 + 0x0000001A);

            if (c.V0 != 0)
            {
                // S3 counts 2, 1, 0, and the loop exits after the pass that takes it to −1, so
                // exactly three entries are written.
                c.S3 = 0x00000002;

                // A negative multiplier is replaced by the func_800A43B8 value modulo its
                // magnitude. C#'s % keeps the dividend's sign, so −70 gives a result in −69..69.
                if ((int)c.S2 < 0)
                {
                    c.RA = 0x80011E6C;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V1 = 0x00000000 - c.S2;

                    if (c.V1 != 0)
                    {
                        // Avoids int.MinValue / −1, which throws OverflowException in C#; that
                        // case sets the quotient to 0x80000000 and the remainder to 0.
                        if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF)
                        {
                            c.LO = 0x80000000;
                            c.HI = 0x00000000;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.V0 / (int)c.V1);
                            c.HI = (uint)((int)c.V0 % (int)c.V1);
                        }
                    }
                    c.S2 = c.HI;
                }

                do
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    // Entry address = pool word +0x20 + index × 40, computed as ((i << 2) + i) <<
                    // 3, so index 3 gives 120. The stored index is then advanced and reset to 0 on
                    // reaching the count at +0x18, e.g. with count 8, 7 → 0.
                    c.V1 = a.ReadU16(c.S1 + 0x00000034);
                    c.A0 = c.V1 + 0x00000001;
                    c.V0 = c.V1 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V1 = a.ReadU32(c.S1 + 0x00000020);
                    c.V0 = c.V0 << 3;
                    a.WriteU16(c.S1 + 0x00000034, (ushort)c.A0);
                    c.S0 = c.V1 + c.V0;
                    c.V0 = a.ReadU16(c.S1 + 0x00000018);
                    c.A0 = c.A0 & 0x0000FFFF;

                    if (c.A0 == c.V0)
                        a.WriteU16(c.S1 + 0x00000034, (ushort)0);
                    c.RA = 0x80011EB8;
                    MediEvil_game.func_800A43B8(c, m);
                    // Entry +0x20 = low + value mod (high − low), using pool halfwords +0x1C and
                    // +0x1E: low 10, high 30 and value 47 give 10 + 7 = 17.
                    c.A0 = a.ReadU16(c.S1 + 0x0000001C);
                    c.V1 = a.ReadU16(c.S1 + 0x0000001E);
                    c.V1 = c.V1 - c.A0;

                    if (c.V1 != 0)
                    {
                        if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF)
                        {
                            c.LO = 0x80000000;
                            c.HI = 0x00000000;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.V0 / (int)c.V1);
                            c.HI = (uint)((int)c.V0 % (int)c.V1);
                        }
                    }
                    c.V1 = c.HI;
                    c.A0 = c.A0 + c.V1;
                    a.WriteU32(c.S0 + 0x00000020, c.A0);
                    c.RA = 0x80011EE0;
                    MediEvil_game.func_800A43B8(c, m);
                    // Mask and offset put entry +0x10 and +0x18 in −2048..2047, and +0x14 is
                    // zeroed. The three words are passed to func_800A4B9C as both its A0 and A1.
                    c.V0 = c.V0 & 0x00000FFF;
                    c.V0 = c.V0 - 0x00000800;
                    a.WriteU32(c.S0 + 0x00000010, c.V0);
                    a.WriteU32(c.S0 + 0x00000014, 0x00000000);
                    c.RA = 0x80011EF4;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 0x00000FFF;
                    c.V0 = c.V0 - 0x00000800;
                    c.A0 = c.S0 + 0x00000010;
                    c.A1 = c.A0;
                    a.WriteU32(c.S0 + 0x00000018, c.V0);
                    c.RA = 0x80011F0C;
                    MediEvil_game.func_800A4B9C(c, m);
                    c.V0 = a.ReadU32(c.S0 + 0x00000010);
                    // Entry +0 and +8 = base word << 16 plus (component × multiplier) << 4,
                    // keeping the low 32 bits of the product; entry +4 has no offset. Base 3,
                    // component 100 and multiplier 70 give 196608 + 112000 = 308608.
                    long b = (long)(int)c.V0 * (long)(int)c.S2;
                    c.LO = (uint)b;
                    c.HI = (uint)(b >> 32);
                    c.T1 = c.LO;
                    c.V0 = a.ReadU32(c.S0 + 0x00000018);
                    c.V1 = a.ReadU32(c.S4 + 0x00000000);
                    long e = (long)(int)c.V0 * (long)(int)c.S2;
                    c.LO = (uint)e;
                    c.HI = (uint)(e >> 32);
                    c.V1 = c.V1 << 16;
                    c.V0 = c.T1 << 4;
                    c.V1 = c.V1 + c.V0;
                    a.WriteU32(c.S0 + 0x00000000, c.V1);
                    c.V0 = a.ReadU32(c.S4 + 0x00000004);
                    c.V0 = c.V0 << 16;
                    a.WriteU32(c.S0 + 0x00000004, c.V0);
                    c.V0 = a.ReadU32(c.S4 + 0x00000008);
                    c.V0 = c.V0 << 16;
                    c.A0 = c.LO;
                    c.V1 = c.A0 << 4;
                    c.V0 = c.V0 + c.V1;
                    a.WriteU32(c.S0 + 0x00000008, c.V0);
                    c.RA = 0x80011F68;
                    MediEvil_game.func_800A43B8(c, m);
                    // Each component becomes component × 64 − 256 + (value & 0x1FF), an added
                    // offset in −256..255; 10 with a masked value of 300 gives 640 − 256 + 300 =
                    // 684.
                    c.V1 = a.ReadU32(c.S0 + 0x00000010);
                    c.V0 = c.V0 & 0x000001FF;
                    c.V1 = c.V1 << 6;
                    c.V1 = c.V1 - 0x00000100;
                    c.V1 = c.V1 + c.V0;
                    a.WriteU32(c.S0 + 0x00000010, c.V1);
                    c.RA = 0x80011F84;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V1 = a.ReadU32(c.S0 + 0x00000014);
                    c.V0 = c.V0 & 0x000001FF;
                    c.V1 = c.V1 << 6;
                    c.V1 = c.V1 - 0x00000100;
                    c.V1 = c.V1 + c.V0;
                    a.WriteU32(c.S0 + 0x00000014, c.V1);
                    c.RA = 0x80011FA0;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V1 = a.ReadU32(c.S0 + 0x00000018);
                    c.V0 = c.V0 & 0x000001FF;
                    c.V1 = c.V1 << 6;
                    c.V1 = c.V1 - 0x00000100;
                    c.V1 = c.V1 + c.V0;
                    a.WriteU32(c.S0 + 0x00000018, c.V1);
                    // The word at A3 goes to entry +0x24, then byte +0x27, which lies inside that
                    // word, is overwritten with 4 + (value & 7), i.e. 4..11.
                    c.V0 = a.ReadU32(c.S5 + 0x00000000);
                    a.WriteU32(c.S0 + 0x00000024, c.V0);
                    c.RA = 0x80011FC4;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V1 = c.S3 - 0x00000001;
                    c.S3 = c.V1;
                    c.V0 = c.V0 & 0x00000007;
                    c.V0 = c.V0 + 0x00000004;
                    // Sign-extending the low 16 bits of S3 lets the exit test compare against −1.
                    c.V1 = c.V1 << 16;
                    c.V1 = (uint)((int)c.V1 >> 16);
                    a.WriteU8(c.S0 + 0x00000027, (byte)c.V0);
                    c.V0 = 0xFFFFFFFF;
                } while (c.V1 != c.V0);
            }
        }
        c.RA = a.ReadU32(c.SP + 0x00000028);
        c.S5 = a.ReadU32(c.SP + 0x00000024);
        c.S4 = a.ReadU32(c.SP + 0x00000020);
        c.S3 = a.ReadU32(c.SP + 0x0000001C);
        c.S2 = a.ReadU32(c.SP + 0x00000018);
        c.S1 = a.ReadU32(c.SP + 0x00000014);
        c.S0 = a.ReadU32(c.SP + 0x00000010);
        c.SP = c.SP + 0x00000030;
        return;
    }
}
