/*
 * Routines that read and update game data in emulated memory through a CpuContext register set.
 * Arguments arrive in A0–A3, further ones go on the stack from SP+16, and results come back in V0;
 * each routine that calls others moves SP down, saves RA and any S registers it uses, and restores
 * them before returning. Nine of them start from the pointer stored at offset 164 above the fixed
 * base 528482304, called O here, and work on the record whose address is in O[144]. That record's
 * first word is shared: func_80018D2C fills it from func_80058614, func_80018BEC and func_80018DC0
 * pass it on, func_80018CE4 passes it on and then zeroes it, and func_80018A7C and func_80018F94
 * overwrite it. The rest work on globals below 2148466688 or 2147614720, such as packing table
 * bytes into list entries or deriving positions from two records.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using static ZalriVel.Runtime.Interrupts;
using static Recompiled.MediEvil_game;

namespace Recompiled;

public static partial class MediEvil_dc
{
    /// <summary>
    /// Gets a buffer from func_800A403C(128, 0) and has func_8005B078 fill it. For each 8-byte
    /// entry it rewrites a 16-bit field from one of two 3-byte tables, then passes the buffer
    /// pointer to func_800A42B4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001879C_dc(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        // 48-byte frame: RA and S0 sit at +44 and +40, and +16 to +32 carry the fifth to ninth
        // arguments of func_8005B078.
        c.SP -= 48;
        c.A0 = 128;
        c.A1 = 0;
        mem.WriteU32(c.SP + 44, c.RA);
        mem.WriteU32(c.SP + 40, c.S0);
        c.RA = 2147583924;
        // The returned V0 goes into S0 because it must survive the next call and serves as both
        // the list start and the final argument to func_800A42B4.
        func_800A403C(c, m);
        c.A0 = 98;
        c.A1 = 0;
        c.V1 = 1024;
        c.S0 = c.V0;
        c.V0 = 16;
        c.A2 = 43853;
        c.A3 = c.A1;
        // The stack arguments are 1024, 0, 0, the buffer from S0, and 16.
        mem.WriteU32(c.SP + 16, c.V1);
        mem.WriteU32(c.SP + 20, 0);
        mem.WriteU32(c.SP + 24, 0);
        mem.WriteU32(c.SP + 28, c.S0);
        mem.WriteU32(c.SP + 32, c.V0);
        c.RA = 2147583976;
        func_8005B078(c, m);
        c.T0 = c.S0;
        // Only the upper half of the result, sign-extended, is used as the entry count; for
        // example, a result of 196608 gives 3 entries.
        c.T1 = (uint)((int)c.V0 >> 16);
        c.A3 = 0;
        // With a zero count the loop is skipped and the buffer goes straight to func_800A42B4.
        if (c.T1 != 0)
        {
            c.T5 = 2147614720;
            // T3 and T2 are two 3-byte tables four bytes apart; the reads through T5 - 11532 and
            // T4 - 11528 are their first bytes.
            c.T3 = c.T5 - 11532;
            c.T4 = 2147614720;
            c.T2 = c.T4 - 11528;
            while (true)
            {
                // Polls for interrupts once per entry.
                Poll(c, m);
                // Each entry's first word points to the item being updated; the signed halfword at
                // that item's offset 2 picks the table.
                c.A2 = mem.ReadU32(c.T0);
                c.V0 = (uint)(short)(mem.ReadU16(c.A2 + 2));
                c.V0 = (uint)((int)c.V0 < 101 ? 1 : 0);
                // Values of 101 or more use the table at T3, and values up to 100 use the one at
                // T2.
                if (c.V0 == 0)
                {
                    c.A0 = mem.ReadU8(c.T3 + 2);
                    c.V1 = mem.ReadU8(c.T5 - 11532);
                    c.V0 = mem.ReadU8(c.T3 + 1);
                    c.A1 = c.A0 & 24;
                }
                else
                {
                    c.A0 = mem.ReadU8(c.T2 + 2);
                    c.V1 = mem.ReadU8(c.T4 - 11528);
                    c.V0 = mem.ReadU8(c.T2 + 1);
                    c.A1 = c.A0 & 24;
                }
                // Byte 0 keeps its top five bits in bits 3–7, byte 1 its top five in bits 11–15,
                // and byte 2 sends its top three to bits 8–10 and its bits 3–4 to bits 0–1,
                // leaving bit 2 clear. With all three bytes 255 the result is 63488 + 248 + 1792 +
                // 3 = 65531.
                c.A1 = c.A1 >> 3;
                c.V1 = c.V1 & 248;
                c.V0 = c.V0 & 248;
                c.V0 = c.V0 << 8;
                c.V1 = c.V1 | c.V0;
                c.A0 = c.A0 & 224;
                c.A0 = c.A0 << 3;
                c.V1 = c.V1 | c.A0;
                c.A1 = c.A1 | c.V1;
                mem.WriteU16(c.A2 + 6, (ushort)c.A1);
                c.A3 = c.A3 + 1;
                // Unsigned compare against the count; T0 steps 8 bytes only when another entry
                // follows.
                c.V0 = (uint)((c.A3 < c.T1) ? 1 : 0);
                if (c.V0 == 0)
                {
                    break;
                }
                c.T0 = c.T0 + 8;
            }
            c.T0 = c.T0 + 8;
        }
        c.A0 = c.S0;
        c.RA = 2147584136;
        // Receives the buffer from the first call once all entries are written.
        func_800A42B4(c, m);
        c.RA = mem.ReadU32(c.SP + 44);
        c.S0 = mem.ReadU32(c.SP + 40);
        c.SP = c.SP + 48;
    }

    /// <summary>
    /// Stores 2 and 5 into two globals below 2148466688, then calls func_8005A99C and func_80064148
    /// with the address 2147614720 - 13932 and 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80018898(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 24;
        c.V1 = 2148466688;
        c.V0 = 2;
        mem.WriteU32(c.V1 - 4560, c.V0);
        c.V1 = 2148466688;
        c.V0 = 5;
        mem.WriteU32(c.SP + 16, c.RA);
        mem.WriteU32(c.V1 - 4500, c.V0);
        c.RA = 2147584188;
        func_8005A99C(c, m);
        c.A0 = 2147614720;
        c.A0 = c.A0 - 13932;
        c.A1 = 0;
        c.RA = 2147584204;
        func_80064148(c, m);
        c.RA = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Calls func_80049B64(24218, 1) and stores its result as the first word of the block addressed
    /// by offset 12 of the record pointed to from 2148466688 - 9640, zeroing the word after it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800188DC(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 24;
        c.V0 = 2148466688;
        c.A0 = 24218;
        c.V0 = mem.ReadU32(c.V0 - 9640);
        mem.WriteU32(c.SP + 20, c.RA);
        mem.WriteU32(c.SP + 16, c.S0);
        // The target address is read before the call and kept in S0, since argument and result
        // registers are not preserved across it.
        c.S0 = mem.ReadU32(c.V0 + 12);
        c.A1 = 1;
        c.RA = 2147584256;
        func_80049B64(c, m);
        mem.WriteU32(c.S0, c.V0);
        mem.WriteU32(c.S0 + 4, 0);
        c.RA = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Leaf routine that fills the record T pointed to from 2148466688 - 9660. It uses source S,
    /// which is offset 1328 of the record pointed to from - 9412, and Q, the first word of H at
    /// offset 12 of the - 9640 record. It then moves a shared level at H's offset 4 up or down by
    /// 20.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80018918(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.V0 = 2148466688;
        c.V1 = 2148466688;
        c.A0 = 2148466688;
        c.V0 = mem.ReadU32(c.V0 - 9412);
        c.V1 = mem.ReadU32(c.V1 - 9640);
        c.A2 = mem.ReadU32(c.A0 - 9660);
        c.A1 = mem.ReadU32(c.V0 + 1328);
        c.A3 = mem.ReadU32(c.V1 + 12);
        // Offset 24 gets the constant 4294947839, which is -19457 as a signed word; offset 28 is
        // S's offset 40 minus 800, and offset 32 copies S's offset 44.
        c.V0 = 4294947839;
        mem.WriteU32(c.A2 + 24, c.V0);
        c.V0 = mem.ReadU32(c.A1 + 40);
        c.V0 = c.V0 - 800;
        mem.WriteU32(c.A2 + 28, c.V0);
        c.V0 = mem.ReadU32(c.A1 + 44);
        mem.WriteU32(c.A2 + 32, c.V0);
        c.V0 = mem.ReadU32(c.A3);
        c.A0 = mem.ReadU32(c.A1 + 36);
        c.V0 = mem.ReadU32(c.V0 + 36);
        c.SP = c.SP - 16;
        // The differences S minus Q for offsets 36, 40 and 44 go into a 16-byte stack scratch area
        // at SP, SP+4 and SP+8; only the first and third are read back.
        c.A0 = c.A0 - c.V0;
        mem.WriteU32(c.SP, c.A0);
        c.V1 = mem.ReadU32(c.A3);
        c.V0 = mem.ReadU32(c.A1 + 40);
        c.V1 = mem.ReadU32(c.V1 + 40);
        c.V0 = c.V0 - c.V1;
        mem.WriteU32(c.SP + 4, c.V0);
        c.V1 = mem.ReadU32(c.A3);
        c.V0 = mem.ReadU32(c.A1 + 44);
        c.V1 = mem.ReadU32(c.V1 + 44);
        c.V0 = c.V0 - c.V1;
        mem.WriteU32(c.SP + 8, c.V0);
        c.V0 = mem.ReadU32(c.A3);
        c.V0 = mem.ReadU32(c.V0 + 36);
        // An arithmetic halving puts T's offsets 40 and 48 midway between Q and S; for example, Q
        // at 100 and S at 300 gives 100 + 100 = 200. T's offset 44 takes S's offset 40 unchanged.
        c.A0 = (uint)((int)c.A0 >> 1);
        c.V0 = c.V0 + c.A0;
        mem.WriteU32(c.A2 + 40, c.V0);
        c.V0 = mem.ReadU32(c.A1 + 40);
        mem.WriteU32(c.A2 + 44, c.V0);
        c.V1 = mem.ReadU32(c.A3);
        c.V0 = mem.ReadU32(c.SP + 8);
        c.V1 = mem.ReadU32(c.V1 + 44);
        c.V0 = (uint)((int)c.V0 >> 1);
        c.V1 = c.V1 + c.V0;
        mem.WriteU32(c.A2 + 48, c.V1);
        c.V0 = mem.ReadU32(c.A3);
        c.V1 = mem.ReadU8(c.V0 + 92);
        // The unsigned subtract-and-compare accepts exactly 19 and 20; otherwise the byte, read as
        // signed, must equal 23 or 11 to raise the level.
        c.V0 = c.V1 - 19;
        c.V0 = (uint)((c.V0 < 2) ? 1 : 0);
        bool raise;
        if (c.V0 != 0)
        {
            c.V0 = c.V1 << 24;
            raise = true;
        }
        else
        {
            c.V0 = c.V1 << 24;
            c.V1 = (uint)((int)c.V0 >> 24);
            c.V0 = 23;
            if (c.V1 == c.V0)
            {
                c.V0 = 11;
                raise = true;
            }
            else
            {
                c.V0 = 11;
                raise = c.V1 == c.V0;
            }
        }
        if (raise)
        {
            // Raising adds 20 and caps at 300 by signed compare, so starting from 0 the level
            // reaches the cap after 15 calls.
            c.V0 = mem.ReadU32(c.A3 + 4);
            c.V1 = c.V0 + 20;
            c.V0 = (uint)((int)c.V1 < 301 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V1 = 300;
            }
            mem.WriteU32(c.A3 + 4, c.V1);
        }
        else
        {
            // Lowering subtracts 20 and floors at 0, so 30 becomes 10 and then 0.
            c.V0 = mem.ReadU32(c.A3 + 4);
            c.V0 = c.V0 - 20;
            if ((int)c.V0 < 0L)
            {
                c.V0 = 0;
            }
            mem.WriteU32(c.A3 + 4, c.V0);
        }
        c.V0 = 2148466688;
        // T is reloaded and its offset 44 reduced by the updated level.
        c.A0 = mem.ReadU32(c.V0 - 9660);
        c.V1 = mem.ReadU32(c.A3 + 4);
        c.V0 = mem.ReadU32(c.A0 + 44);
        c.V0 = c.V0 - c.V1;
        mem.WriteU32(c.A0 + 44, c.V0);
        c.SP = c.SP + 16;
    }

    /// <summary>
    /// Calls func_80047FC8 and then sets and clears flag bits in the records at O[112] offsets 0
    /// and 4. It sets three bytes to 128, calls func_80046D74(1, 1), zeroes the shared word at
    /// O[144], and uses the record returned by func_800361B4(O, 0, 0).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80018A7C(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 32;
        mem.WriteU32(c.SP + 20, c.S1);
        // S1 holds the base across calls so that O can be re-read from offset 164 afterwards.
        c.S1 = 528482304;
        c.V0 = mem.ReadU32(c.S1 + 164);
        mem.WriteU32(c.SP + 24, c.RA);
        mem.WriteU32(c.SP + 16, c.S0);
        c.S0 = mem.ReadU32(c.V0 + 144);
        c.RA = 2147584672;
        func_80047FC8(c, m);
        c.A0 = mem.ReadU32(c.S1 + 164);
        c.V0 = mem.ReadU32(c.A0 + 112);
        c.V1 = mem.ReadU32(c.V0 + 4);
        c.V0 = mem.ReadU16(c.V1 + 14);
        // Sets the bit worth 8 at offset 14 of the O[112][1] record; the next step clears the bit
        // worth 2 at offset 10 of the O[112][0] record using mask 65533.
        c.V0 = c.V0 | 8;
        mem.WriteU16(c.V1 + 14, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.A0 + 112);
        c.V1 = mem.ReadU32(c.V0);
        c.V0 = mem.ReadU16(c.V1 + 10);
        c.V0 = c.V0 & 65533;
        mem.WriteU16(c.V1 + 10, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.A0 + 112);
        c.V0 = mem.ReadU32(c.V0);
        c.V1 = mem.ReadU32(c.V0 + 44);
        c.V0 = mem.ReadU32(c.V1);
        // Sets the bit worth 16 in the first word of the block addressed by offset 44 of the
        // O[112][0] record.
        c.V0 = c.V0 | 16;
        mem.WriteU32(c.V1, c.V0);
        c.V0 = mem.ReadU32(c.A0 + 112);
        c.V0 = mem.ReadU32(c.V0 + 4);
        c.V1 = 128;
        // The value 128, held in V1, goes to bytes 20, 21 and 22 of the O[112][1] record.
        mem.WriteU8(c.V0 + 20, (byte)c.V1);
        c.V0 = mem.ReadU32(c.S1 + 164);
        c.V0 = mem.ReadU32(c.V0 + 112);
        c.V0 = mem.ReadU32(c.V0 + 4);
        mem.WriteU8(c.V0 + 21, (byte)c.V1);
        c.V0 = mem.ReadU32(c.S1 + 164);
        c.V0 = mem.ReadU32(c.V0 + 112);
        c.A0 = 1;
        c.V0 = mem.ReadU32(c.V0 + 4);
        c.A1 = c.A0;
        mem.WriteU8(c.V0 + 22, (byte)c.V1);
        c.RA = 2147584864;
        func_80046D74(c, m);
        c.A1 = 0;
        c.A0 = mem.ReadU32(c.S1 + 164);
        c.A2 = c.A1;
        mem.WriteU32(c.S0, 0);
        c.RA = 2147584884;
        func_800361B4(c, m);
        c.V1 = mem.ReadU32(c.S1 + 164);
        c.V1 = mem.ReadU32(c.V1 + 12);
        c.V1 = mem.ReadU8(c.V1 + 6);
        c.V1 = c.V1 & 2;
        // The branch is chosen by the bit worth 2 in byte 6 of the O[12] record. When the bit is
        // clear, the halfword at offset 16 of the returned record is copied to offset 24 of the
        // O[144] record, which func_80018E10 later compares against.
        if (c.V1 == 0)
        {
            c.A1 = c.V0;
            c.V0 = mem.ReadU16(c.V0 + 16);
            mem.WriteU16(c.S0 + 24, (ushort)c.V0);
        }
        else
        {
            c.A1 = c.V0;
            // When the bit is set, S0 advances 4 bytes and func_800234C4 gets that address, the
            // returned record and 20. func_8004B808 then gets the same address, and mask
            // 4294967287 clears the bit worth 8 in O[84].
            c.S0 = c.S0 + 4;
            c.A0 = c.S0;
            c.A2 = 20;
            c.RA = 2147584936;
            func_800234C4(c, m);
            c.A0 = c.S0;
            c.RA = 2147584944;
            func_8004B808(c, m);
            c.A0 = mem.ReadU32(c.S1 + 164);
            c.V0 = mem.ReadU32(c.A0 + 84);
            c.V1 = 4294967287;
            c.V0 = c.V0 & c.V1;
            mem.WriteU32(c.A0 + 84, c.V0);
        }
        c.RA = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Passes the shared word at O[144] to func_80058E2C, and does nothing when that word is zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80018BEC(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.V0 = 528482304;
        c.V0 = mem.ReadU32(c.V0 + 164);
        c.SP = c.SP - 24;
        mem.WriteU32(c.SP + 16, c.RA);
        c.V0 = mem.ReadU32(c.V0 + 144);
        c.A0 = mem.ReadU32(c.V0);
        if (c.A0 != 0)
        {
            c.RA = 2147585052;
            func_80058E2C(c, m);
        }
        c.RA = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Leaf routine that uses no stack. Only when A0 is 1 and the shared word at O[144] is non-zero
    /// does it set the bit worth 64 at offset 10 of the O[112][0] record.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80018C2C(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.V0 = 528482304;
        c.A1 = mem.ReadU32(c.V0 + 164);
        c.V0 = 1;
        c.V1 = mem.ReadU32(c.A1 + 144);
        if (c.A0 == c.V0)
        {
            c.V0 = mem.ReadU32(c.V1);
            if (c.V0 != 0)
            {
                c.V0 = mem.ReadU32(c.A1 + 112);
                c.V1 = mem.ReadU32(c.V0);
                c.V0 = mem.ReadU16(c.V1 + 10);
                c.V0 = c.V0 | 64;
                mem.WriteU16(c.V1 + 10, (ushort)c.V0);
            }
        }
    }

    /// <summary>
    /// Checks the record pointed to from 2148466688 - 9432. If its first halfword is 1, it calls
    /// func_80046D74(2, 1) only when the halfword at offset 4 of the record reached through its
    /// offsets 4 then 12 is 11. Otherwise it calls func_80047210 with that record in A0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80018C7C(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.V0 = 2148466688;
        c.A0 = mem.ReadU32(c.V0 - 9432);
        c.SP = c.SP - 24;
        mem.WriteU32(c.SP + 16, c.RA);
        c.V1 = mem.ReadU16(c.A0);
        c.V0 = 1;
        if (c.V1 == c.V0)
        {
            c.V0 = mem.ReadU32(c.A0 + 4);
            c.V0 = mem.ReadU32(c.V0 + 12);
            c.V1 = mem.ReadU16(c.V0 + 4);
            c.V0 = 11;
            if (c.V1 != c.V0)
            {
                // When the inner test fails no call is made, though A0 is still set to 2 on this
                // path.
                c.A0 = 2;
            }
            else
            {
                c.A0 = 2;
                c.A1 = 1;
                c.RA = 2147585220;
                func_80046D74(c, m);
            }
        }
        else
        {
            c.RA = 2147585236;
            func_80047210(c, m);
        }
        c.RA = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Passes the shared word at O[144] to func_80058688 when it is non-zero and then zeroes it, so
    /// a second call does nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80018CE4(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.V0 = 528482304;
        c.V0 = mem.ReadU32(c.V0 + 164);
        c.SP = c.SP - 24;
        mem.WriteU32(c.SP + 20, c.RA);
        mem.WriteU32(c.SP + 16, c.S0);
        // S0 keeps the slot address because the slot is written after the call.
        c.S0 = mem.ReadU32(c.V0 + 144);
        c.A0 = mem.ReadU32(c.S0);
        if (c.A0 != 0)
        {
            c.RA = 2147585304;
            func_80058688(c, m);
            mem.WriteU32(c.S0, 0);
        }
        c.RA = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Runs only when the signed byte at O[92] is 2. It gets a value from func_80058614 using
    /// O[112][1], stores it as the shared word at O[144], and passes it with 60, 10 and 0 to
    /// func_80058BB8. It then sets flag bits in O[80] and O[76] and calls func_80048548.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80018D2C(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 32;
        mem.WriteU32(c.SP + 20, c.S1);
        c.S1 = 528482304;
        c.A0 = mem.ReadU32(c.S1 + 164);
        c.V1 = 2;
        mem.WriteU32(c.SP + 24, c.RA);
        mem.WriteU32(c.SP + 16, c.S0);
        c.V0 = (uint)(sbyte)(mem.ReadU8(c.A0 + 92));
        c.S0 = mem.ReadU32(c.A0 + 144);
        if (c.V0 == c.V1)
        {
            c.V0 = mem.ReadU32(c.A0 + 112);
            c.A0 = mem.ReadU32(c.V0 + 4);
            c.RA = 2147585388;
            func_80058614(c, m);
            c.A0 = c.V0;
            c.A1 = 60;
            c.A2 = 10;
            c.A3 = 0;
            // The result is stored into the slot while it is still in A0; S0 keeps the slot
            // address across the calls.
            mem.WriteU32(c.S0, c.A0);
            c.RA = 2147585412;
            func_80058BB8(c, m);
            c.A0 = 134;
            c.A2 = mem.ReadU32(c.S1 + 164);
            c.A1 = 1;
            c.V0 = mem.ReadU32(c.A2 + 80);
            c.V1 = mem.ReadU32(c.A2 + 76);
            // Sets the bit worth 16 in O[80] and the bit worth 32768 in O[76]; A2 still holds O
            // when func_80048548 is called with 134 and 1.
            c.V0 = c.V0 | 16;
            c.V1 = c.V1 | 32768;
            mem.WriteU32(c.A2 + 80, c.V0);
            mem.WriteU32(c.A2 + 76, c.V1);
            c.RA = 2147585452;
            func_80048548(c, m);
        }
        c.RA = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Passes the shared word at O[144] to func_80058D3C, even when that word is zero, and calls
    /// func_8004847C(O, 3) when func_80058D3C returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80018DC0(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 24;
        mem.WriteU32(c.SP + 16, c.S0);
        c.S0 = 528482304;
        c.V0 = mem.ReadU32(c.S0 + 164);
        mem.WriteU32(c.SP + 20, c.RA);
        c.V0 = mem.ReadU32(c.V0 + 144);
        c.A0 = mem.ReadU32(c.V0);
        c.RA = 2147585512;
        func_80058D3C(c, m);
        if (c.V0 == 0)
        {
            c.A0 = mem.ReadU32(c.S0 + 164);
            c.A1 = 3;
            c.RA = 2147585532;
            func_8004847C(c, m);
        }
        c.RA = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        // V0 is set to 0 after the restores, so the routine returns 0 whatever either call
        // returned.
        c.V0 = 0;
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Returns 0 in V0. When byte 6 of the O[12] record is below 2 and a switch matches, it
    /// compares the halfword saved at offset 24 of the O[144] record with the one from
    /// func_800361B4 and calls func_80046D74(2, 1) if the saved one is smaller.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80018E10(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 24;
        c.V0 = 528482304;
        c.A0 = mem.ReadU32(c.V0 + 164);
        c.V1 = 2148466688;
        mem.WriteU32(c.SP + 20, c.RA);
        mem.WriteU32(c.SP + 16, c.S0);
        c.A1 = mem.ReadU32(c.A0 + 12);
        c.S0 = mem.ReadU32(c.A0 + 144);
        c.V0 = mem.ReadU8(c.A1 + 6);
        // G, the record pointed to from 2148466688 - 5768, holds two switches at offsets 4 and 12
        // that are checked against offset 48 of the O[12] record.
        c.A0 = mem.ReadU32(c.V1 - 5768);
        c.V0 = (uint)((c.V0 < 2) ? 1 : 0);
        if (c.V0 == 0)
        {
            c.V1 = 1;
        }
        else
        {
            c.V1 = 1;
            // A match needs G[4] equal to 1 with offset 48 equal to 1, or G[12] equal to 1 with
            // offset 48 equal to 2; for example, G[4] 0, G[12] 1 and offset 48 at 2 matches
            // through the second test.
            bool matched = false;
            c.V0 = mem.ReadU32(c.A0 + 4);
            if (c.V0 == c.V1)
            {
                c.V0 = mem.ReadU32(c.A1 + 48);
                matched = c.V0 == c.V1;
            }
            if (!matched)
            {
                c.V0 = mem.ReadU32(c.A0 + 12);
                if (c.V0 != c.V1)
                {
                    c.V0 = 2;
                }
                else
                {
                    c.V0 = 2;
                    c.V1 = mem.ReadU32(c.A1 + 48);
                    matched = c.V1 == c.V0;
                }
            }
            if (matched)
            {
                c.A1 = 0;
                c.V0 = 528482304;
                c.A0 = mem.ReadU32(c.V0 + 164);
                c.A2 = c.A1;
                c.RA = 2147585688;
                func_800361B4(c, m);
                c.V1 = (uint)(short)(mem.ReadU16(c.V0 + 16));
                c.V0 = (uint)(short)(mem.ReadU16(c.S0 + 24));
                // Signed 16-bit compare: a saved 5 against a current 7 triggers the call, while 7
                // against 5, or equal values, do not.
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.A0 = 2;
                }
                else
                {
                    c.A0 = 2;
                    c.A1 = 1;
                    c.RA = 2147585720;
                    func_80046D74(c, m);
                }
            }
        }
        c.RA = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.V0 = 0;
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Calls func_80046D74(1, 1), then func_80043434 with 5 and values read from O and its O[12]
    /// record, and sets flags in a global block. It stores func_800434EC's result at offset 4 of
    /// the O[144] record, calls func_800485EC with O's offsets 36, 40 and 44, and ends with
    /// func_800190FC.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80018ECC(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 40;
        c.A0 = 1;
        mem.WriteU32(c.SP + 24, c.S0);
        c.S0 = 528482304;
        c.V0 = mem.ReadU32(c.S0 + 164);
        mem.WriteU32(c.SP + 32, c.RA);
        mem.WriteU32(c.SP + 28, c.S1);
        c.S1 = mem.ReadU32(c.V0 + 144);
        c.A1 = c.A0;
        c.RA = 2147585780;
        func_80046D74(c, m);
        c.V0 = mem.ReadU32(c.S0 + 164);
        c.V1 = mem.ReadU32(c.V0 + 12);
        c.A2 = mem.ReadU16(c.V0 + 36);
        // Only the low halfwords of offsets 36, 40 and 44 are passed. The fifth argument, at
        // SP+16, is offset 44; the sixth, at SP+20, is byte 17 of the O[12] record times 16, so 3
        // becomes 48.
        c.A3 = mem.ReadU16(c.V0 + 40);
        c.A1 = mem.ReadU8(c.V1 + 48);
        c.V1 = mem.ReadU16(c.V0 + 44);
        mem.WriteU32(c.SP + 16, c.V1);
        c.V0 = mem.ReadU32(c.V0 + 12);
        c.V0 = mem.ReadU8(c.V0 + 17);
        c.A0 = 5;
        c.V0 = c.V0 << 4;
        mem.WriteU32(c.SP + 20, c.V0);
        c.RA = 2147585844;
        func_80043434(c, m);
        c.V1 = 2148466688;
        c.V1 = c.V1 - 5744;
        c.V0 = mem.ReadU32(c.V1 + 40);
        c.A0 = mem.ReadU32(c.V1 + 44);
        // The bits worth 4 at offset 40 and 64 at offset 44 of the block at 2148466688 - 5744 are
        // set before func_800434EC runs.
        c.V0 = c.V0 | 4;
        c.A0 = c.A0 | 64;
        mem.WriteU32(c.V1 + 40, c.V0);
        mem.WriteU32(c.V1 + 44, c.A0);
        c.RA = 2147585880;
        func_800434EC(c, m);
        c.V1 = mem.ReadU32(c.S0 + 164);
        c.A3 = 1;
        mem.WriteU32(c.S1 + 4, c.V0);
        c.A0 = mem.ReadU32(c.V1 + 36);
        c.A1 = mem.ReadU32(c.V1 + 40);
        c.A2 = mem.ReadU32(c.V1 + 44);
        // The full words are passed here, with the second argument being O's offset 40 less 1000
        // and 1 in A3.
        c.A1 = c.A1 - 1000;
        c.RA = 2147585912;
        func_800485EC(c, m);
        c.RA = 2147585920;
        func_800190FC(c, m);
        c.RA = mem.ReadU32(c.SP + 32);
        c.S1 = mem.ReadU32(c.SP + 28);
        c.S0 = mem.ReadU32(c.SP + 24);
        c.SP = c.SP + 40;
    }

    /// <summary>
    /// Leaf routine driven by the signed byte at O[92]. When it is 1 the shared word at O[144] is
    /// zeroed; when it is 2 the halfword at offset 8 is zeroed and the word becomes minus half its
    /// value; other values change nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80018F94(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.V0 = 528482304;
        c.V0 = mem.ReadU32(c.V0 + 164);
        c.V1 = 1;
        c.A1 = (uint)(sbyte)(mem.ReadU8(c.V0 + 92));
        c.A0 = mem.ReadU32(c.V0 + 144);
        if (c.A1 == c.V1)
        {
            c.V0 = 2;
            mem.WriteU32(c.A0, 0);
        }
        else
        {
            c.V0 = 2;
            if (c.A1 == c.V0)
            {
                c.V0 = mem.ReadU32(c.A0);
                mem.WriteU16(c.A0 + 8, 0);
                // The arithmetic shift rounds toward negative infinity before the negation, so 100
                // becomes -50 and -7 becomes 4.
                c.V0 = (uint)((int)c.V0 >> 1);
                c.V0 = 0 - c.V0;
                mem.WriteU32(c.A0, c.V0);
            }
        }
    }
}
