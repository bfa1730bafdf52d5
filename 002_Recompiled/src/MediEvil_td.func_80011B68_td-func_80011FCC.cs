/*
 * func_80011B68_td consumes one-shot byte flags in the block at 0x80100000 - 5844, calling game
 * routines for each flag that is set. It then steps two halfwords of the object whose pointer is
 * that block's word +76, and may toggle the object's mode word. func_80011DB8_td follows it,
 * building six vectors from two tables scaled by one of those halfwords, and pops the stack frame
 * func_80011B68_td pushed. func_80011EB4 uses a rand-style seed word to pick pairs of values 0..11
 * into the record pointed to by the word at 0x80100000 - 5768. func_80011FC0 and func_80011FCC
 * enter that method's draw step with its registers already loaded. All arguments and results pass
 * through CpuContext registers, and RA is set before each call.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_td
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011B68_td(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // Opens a 48-byte frame. RA and S0–S3 are saved at SP+24..40 and restored only by
        // func_80011DB8_td, which this method ends by calling, so the two must stay paired.
        c.SP = c.SP - 48;
        c.V0 = 2148466688;
        // V1 = 0x80100000 - 5844 is the flag block. S1, the word at its offset 76, serves as the
        // object pointer here and in func_80011DB8_td.
        c.V1 = c.V0 - 5844;
        mem.WriteU32(c.SP + 40, c.RA);
        mem.WriteU32(c.SP + 36, c.S3);
        mem.WriteU32(c.SP + 32, c.S2);
        mem.WriteU32(c.SP + 28, c.S1);
        mem.WriteU32(c.SP + 24, c.S0);
        c.V0 = mem.ReadU8(c.V1 + 18);
        c.S1 = mem.ReadU32(c.V1 + 76);
        // The call below happens only when byte +18 is set and the object's word +12 is zero. The
        // flag is cleared before the call, so the request fires once.
        if(c.V0 == 0)
        {
            c.V0 = 2148466688;
        }
        else
        {
            c.V0 = 2148466688;
            c.V0 = mem.ReadU32(c.S1 + 12);
            if(c.V0 != 0)
            {
                c.V0 = 2148466688;
            }
            else
            {
                c.V0 = 2148466688;
                mem.WriteU8(c.V1 + 18, 0);
                // A1 copies A0, so func_80076614 receives 3, 3, 9, 1.
                c.A0 = 3;
                c.A1 = c.A0;
                c.A2 = 9;
                c.A3 = 1;
                c.RA = 0x80011BC0;
                MediEvil_game.func_80076614(c, m);
                c.V0 = 2148466688;
            }
        }
        c.S0 = c.V0 - 5844;
        c.V0 = mem.ReadU8(c.S0 + 14);
        // Byte +14 is a one-shot request: it is cleared, then func_80049B64 is called with 43325
        // and 10, and its result is not used here.
        if(c.V0 == 0)
        {
            c.A0 = 43325;
        }
        else
        {
            c.A0 = 43325;
            mem.WriteU8(c.S0 + 14, 0);
            c.A1 = 10;
            c.RA = 0x80011BE4;
            MediEvil_game.func_80049B64(c, m);
        }
        c.V0 = mem.ReadU8(c.S0 + 17);
        // Same pattern with byte +17 and argument 1. A nonzero result is treated as an address:
        // its word +80 loses bit 0x1000 (mask 0xFFFFEFFF) and its word +76 loses bit 0x40 (mask
        // 0xFFFFFFBF).
        if(c.V0 == 0)
        {
            c.A0 = 43325;
        }
        else
        {
            c.A0 = 43325;
            mem.WriteU8(c.S0 + 17, 0);
            c.A1 = 1;
            c.RA = 0x80011C00;
            MediEvil_game.func_80049B64(c, m);
            c.A0 = c.V0;
            if(c.A0 == 0)
            {
                c.V1 = 4294963199;
            }
            else
            {
                c.V1 = 4294963199;
                c.V0 = mem.ReadU32(c.A0 + 80);
                c.V0 = c.V0 & c.V1;
                mem.WriteU32(c.A0 + 80, c.V0);
                c.V0 = mem.ReadU32(c.A0 + 76);
                c.V1 = 4294967231;
                c.V0 = c.V0 & c.V1;
                mem.WriteU32(c.A0 + 76, c.V0);
            }
        }
        // The result of func_80076550(2) is kept in A1, and 0xFFFFFFFF skips the whole block
        // below.
        c.A0 = 2;
        c.RA = 0x80011C34;
        MediEvil_game.func_80076550(c, m);
        c.A1 = c.V0;
        c.V0 = 0xFFFFFFFF;
        if(c.A1 == c.V0)
        {
            c.V0 = 2148466688;
        }
        else
        {
            c.V0 = 2148466688;
            // Follows the pointer at 0x80100000 - 9412 and compares its halfword +1614 with 11.
            c.V0 = mem.ReadU32(c.V0 - 9412);
            c.V1 = mem.ReadU16(c.V0 + 1614);
            c.V0 = 11;
            if(c.V1 != c.V0)
            {
                c.V0 = 20;
            }
            else
            {
                // When that halfword is 11, A1 is replaced by 20, so this case takes the same path
                // as a result of 20. 0x80100000 - 5826 is byte +18 of the flag block, the flag
                // tested at entry. The words at 0x80100000 + 5932 + 20 and + 8 become 1 and 0.
                c.V0 = 20;
                c.A1 = 20;
                c.V0 = 2148466688;
                mem.WriteU8(c.V0 - 5826, 0);
                c.V0 = 2148466688;
                c.V0 = c.V0 + 5932;
                c.V1 = 1;
                mem.WriteU32(c.V0 + 20, c.V1);
                mem.WriteU32(c.V0 + 8, 0);
                c.V0 = 20;
            }
            // handled is set only when A1 is 20 and the object's first word is nonzero. A 20 with
            // a zero word falls to the branch below, where A1 is nonzero, so nothing happens.
            bool handled = false;
            if(c.A1 == c.V0)
            {
                c.A0 = mem.ReadU32(c.S1);
                if(c.A0 != 0)
                {
                    c.A1 = 1;
                    c.RA = 0x80011CA0;
                    // The object's first word goes to func_80049B64 with 1. Only a nonzero result
                    // leads on to func_80047F60 on that result, then func_80046D74(3, 1), then
                    // func_80047F98.
                    MediEvil_game.func_80049B64(c, m);
                    if(c.V0 != 0)
                    {
                        c.A0 = c.V0;
                        c.RA = 0x80011CB0;
                        MediEvil_game.func_80047F60(c, m);
                        c.A0 = 3;
                        c.A1 = 1;
                        c.RA = 0x80011CBC;
                        MediEvil_game.func_80046D74(c, m);
                        c.RA = 0x80011CC4;
                        MediEvil_game.func_80047F98(c, m);
                    }
                    handled = true;
                }
            }
            if(!handled)
            {
                // For any other result, byte +18 of the flag block is cleared only when the result
                // is zero.
                if(c.A1 != 0)
                {
                    c.V0 = 2148466688;
                }
                else
                {
                    c.V0 = 2148466688;
                    mem.WriteU8(c.V0 - 5826, 0);
                }
            }
        }
        c.RA = 0x80011CE0;
        func_80012158(c, m);
        // Halfword +260 advances by 32 each call and wraps within 0..4095: 4080 + 32 = 4112,
        // masked to 16.
        c.V0 = mem.ReadU16(c.S1 + 260);
        c.V1 = mem.ReadU32(c.S1 + 40);
        c.V0 = c.V0 + 32;
        c.V0 = c.V0 & 0xfff;
        mem.WriteU16(c.S1 + 260, (ushort)c.V0);
        c.V0 = 1;
        // Word +40 sets the direction for signed halfword +38. When it is 1, the value rises by
        // 256 while below 4096; otherwise it falls by 256 while above 0. The test comes before the
        // step, so 4000 becomes 4256 and 100 becomes -156. Multiples of 256 stop exactly at 4096
        // or 0.
        if(c.V1 == c.V0)
        {
            c.V0 = (uint)(short)mem.ReadU16(c.S1 + 38);
            c.V1 = mem.ReadU16(c.S1 + 38);
            c.V0 = ((int)c.V0 < (int)0x1000) ? 1U : 0U;
            if(c.V0 == 0)
            {
                c.V0 = c.V1 + 256;
            }
            else
            {
                c.V0 = c.V1 + 256;
                mem.WriteU16(c.S1 + 38, (ushort)c.V0);
            }
        }
        else
        {
            c.V0 = (uint)(short)mem.ReadU16(c.S1 + 38);
            c.V1 = mem.ReadU16(c.S1 + 38);
            if((int)c.V0 <= 0)
            {
                c.V0 = c.V1 - 256;
            }
            else
            {
                c.V0 = c.V1 - 256;
                mem.WriteU16(c.S1 + 38, (ushort)c.V0);
            }
        }
        c.V0 = 2148466688;
        c.V1 = c.V0 - 5844;
        // pressed is true when byte +25, or else byte +26, equals 1, and both bytes are then
        // cleared together. S0 is 0 on every path into func_80011DB8_td.
        c.V0 = mem.ReadU8(c.V1 + 25);
        c.A0 = 1;
        bool pressed = true;
        if(c.V0 == c.A0)
        {
            c.V0 = 2148466688;
        }
        else
        {
            c.V0 = 2148466688;
            c.V0 = mem.ReadU8(c.V1 + 26);
            c.S0 = 0;
            if(c.V0 != c.A0)
            {
                pressed = false;
            }
            else
            {
                c.V0 = 2148466688;
            }
        }
        if(pressed)
        {
            c.V0 = mem.ReadU32(c.V0 - 9412);
            mem.WriteU8(c.V1 + 25, 0);
            mem.WriteU8(c.V1 + 26, 0);
            // Goes from the pointer at 0x80100000 - 9412 to its word +1328, then tests bit
            // 0x10000000 of that record's word +80. Word +40 is toggled only when the bit is set.
            c.V0 = mem.ReadU32(c.V0 + 1328);
            c.V0 = mem.ReadU32(c.V0 + 80);
            c.V1 = 268435456;
            c.V0 = c.V0 & c.V1;
            if(c.V0 == 0)
            {
                c.A0 = 46854;
            }
            else
            {
                c.A0 = 46854;
                c.A2 = mem.ReadU32(c.S1 + 40);
                c.A1 = 49152;
                // (x < 1) turns 0 into 1 and any nonzero value into 0, which flips the direction
                // used above.
                c.A2 = (c.A2 < 1) ? 1U : 0U;
                mem.WriteU32(c.S1 + 40, c.A2);
                c.RA = 0x80011D98;
                // func_8004E730 is called for 46854, 46855 and 46856 in turn, each with 49152 and
                // word +40, which is reread before each call.
                MediEvil_game.func_8004E730(c, m);
                c.A0 = 46855;
                c.A2 = mem.ReadU32(c.S1 + 40);
                c.A1 = 49152;
                c.RA = 0x80011DA8;
                MediEvil_game.func_8004E730(c, m);
                c.A0 = 46856;
                c.A2 = mem.ReadU32(c.S1 + 40);
                c.A1 = 49152;
                c.RA = 0x80011DB8;
                MediEvil_game.func_8004E730(c, m);
            }
            c.S0 = 0;
        }
        // S1 and the frame set up here carry over into func_80011DB8_td.
        func_80011DB8_td(c, m);
    }

    /// <summary>
    /// Must be entered from func_80011B68_td: it reads the object pointer in S1 and ends by popping
    /// the 48-byte frame that method pushed.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011DB8_td(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // Loops six times with S0 as a signed 16-bit counter. S3 points to a base table and S2 to
        // an offset table 48 bytes later, both with 8-byte entries.
        c.S0 = 0;
        c.V0 = 2147614720;
        c.S3 = c.V0 - 17468;
        c.V0 = 2147614720;
        c.S2 = c.V0 - 17420;
        c.A1 = c.S0 << 16;
        while(true)
        {
            // Poll lets pending interrupts run between iterations.
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.A1 = (uint)((int)c.A1 >> 16);
            c.A2 = c.A1 << 3;
            c.V1 = (uint)(short)mem.ReadU16(c.S1 + 38);
            c.A0 = c.A2 + c.S2;
            // The shifts and adds build k = 850*h from signed halfword +38: 3h, 24h, 25h, then 25h
            // + 400h = 425h, doubled. With h = 256, k = 217600.
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.V1;
            c.V1 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.V1 = (uint)(short)mem.ReadU16(c.A0);
            c.V0 = c.V0 << 1;
            // Only LO is used. A signed offset component times k, shifted right 12 arithmetically,
            // is added to the base component. Example: component 16 with h = 256 gives 3481600 >>
            // 12 = 850.
            c.LO = (uint)((long)(int)c.V1 * (long)(int)c.V0);
            c.HI = (uint)((long)(int)c.V1 * (long)(int)c.V0 >> 32);
            c.A2 = c.A2 + c.S3;
            c.V0 = mem.ReadU16(c.A2);
            c.T0 = c.LO;
            c.V1 = (uint)((int)c.T0 >> 12);
            c.V0 = c.V0 + c.V1;
            // The vector is assembled at SP+16. Halfwords 0 and 2 are the base plus the scaled
            // offset, while SP+18 is copied unchanged from the base entry.
            mem.WriteU16(c.SP + 16, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.A2 + 2);
            mem.WriteU16(c.SP + 18, (ushort)c.V0);
            c.V1 = (uint)(short)mem.ReadU16(c.S1 + 38);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.V1;
            c.V1 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.V1 = (uint)(short)mem.ReadU16(c.A0 + 4);
            c.V0 = c.V0 << 1;
            c.LO = (uint)((long)(int)c.V1 * (long)(int)c.V0);
            c.HI = (uint)((long)(int)c.V1 * (long)(int)c.V0 >> 32);
            // The destination is S1 + 44 + i*32, so the six results fill 32-byte slots from +44 to
            // +236. func_800A7A3C receives the vector address in A0 and the slot address in A1.
            c.A1 = c.A1 << 5;
            c.A1 = c.A1 + 44;
            c.A1 = c.S1 + c.A1;
            c.A0 = c.SP + 16;
            c.V0 = mem.ReadU16(c.A2 + 4);
            c.T0 = c.LO;
            c.V1 = (uint)((int)c.T0 >> 12);
            c.V0 = c.V0 + c.V1;
            mem.WriteU16(c.SP + 20, (ushort)c.V0);
            c.RA = 0x80011E7C;
            MediEvil_game.func_800A7A3C(c, m);
            // The counter is incremented and sign-extended from 16 bits, and the loop exits once
            // it reaches 6.
            c.V0 = c.S0 + 1;
            c.S0 = c.V0;
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = ((int)c.V0 < 6) ? 1U : 0U;
            if(c.V0 == 0)
            {
                break;
            }
            c.A1 = c.S0 << 16;
        }
        c.A1 = c.S0 << 16;
        // Reloads the registers saved by func_80011B68_td before the frame is released.
        c.RA = mem.ReadU32(c.SP + 40);
        c.S3 = mem.ReadU32(c.SP + 36);
        c.S2 = mem.ReadU32(c.SP + 32);
        c.S1 = mem.ReadU32(c.SP + 28);
        c.S0 = mem.ReadU32(c.SP + 24);
        c.SP = c.SP + 48;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011EB4(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // 0x41C60000 | 0x4E6D = 1103515245. With the +12345 below, the seed word at 0x80100000 -
        // 9776 becomes seed*1103515245 + 12345 (low 32 bits), and (seed >> 16) & 0x7FFF yields r
        // in 0..32767.
        c.A0 = 1103495168;
        c.V1 = 2148466688;
        c.V0 = mem.ReadU32(c.V1 - 9776);
        c.A0 = c.A0 | 20077;
        c.LO = (uint)((long)(int)c.V0 * (long)(int)c.A0);
        c.HI = (uint)((long)(int)c.V0 * (long)(int)c.A0 >> 32);
        c.SP = c.SP - 8;
        // 0x2AAB0000 | 0xAAAB = 0x2AAAAAAB. The high word of r times it, shifted right 1, is r /
        // 12, and r - 12*(r/12) is r mod 12. Example: r = 25 gives high word 4, quotient 2,
        // remainder 1.
        c.A1 = 715784192;
        c.V0 = c.LO;
        c.V0 = c.V0 + 12345;
        mem.WriteU32(c.V1 - 9776, c.V0);
        c.A0 = mem.ReadU32(c.V1 - 9776);
        c.A1 = c.A1 | 43691;
        c.A0 = (uint)((int)c.A0 >> 16);
        c.A0 = c.A0 & 0x7fff;
        c.LO = (uint)((long)(int)c.A0 * (long)(int)c.A1);
        c.HI = (uint)((long)(int)c.A0 * (long)(int)c.A1 >> 32);
        c.T0 = 1103495168;
        c.T0 = c.T0 | 20077;
        c.A3 = 715784192;
        c.A3 = c.A3 | 43691;
        mem.WriteU32(c.SP + 4, c.S1);
        mem.WriteU32(c.SP, c.S0);
        c.V0 = 2148466688;
        // T2 is the record at the pointer stored at 0x80100000 - 5768. Its word +24 is zeroed, and
        // its bytes +28..+33 receive the picks.
        c.T2 = mem.ReadU32(c.V0 - 5768);
        c.A1 = c.V1;
        // Subtracting the sign bit belongs to signed division, but r is masked to 15 bits, so it
        // is 0 here.
        c.V0 = (uint)((int)c.A0 >> 31);
        mem.WriteU32(c.T2 + 24, 0);
        c.A2 = c.HI;
        c.V1 = (uint)((int)c.A2 >> 1);
        c.V1 = c.V1 - c.V0;
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.A0 = c.A0 - c.V0;
        // T5 keeps the first pick, and A2 holds it sign-extended from a byte for comparison.
        c.T5 = c.A0;
        c.A0 = c.A0 << 24;
        c.A2 = (uint)((int)c.A0 >> 24);
        // Draws again until the second pick differs from the first. The seed word advances on
        // every draw, rejected ones included.
        while(true)
        {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(c.A1 - 9776);
            c.LO = (uint)((long)(int)c.V0 * (long)(int)c.T0);
            c.HI = (uint)((long)(int)c.V0 * (long)(int)c.T0 >> 32);
            c.V0 = c.LO;
            c.V0 = c.V0 + 12345;
            mem.WriteU32(c.A1 - 9776, c.V0);
            c.A0 = mem.ReadU32(c.A1 - 9776);
            c.A0 = (uint)((int)c.A0 >> 16);
            c.A0 = c.A0 & 0x7fff;
            c.LO = (uint)((long)(int)c.A0 * (long)(int)c.A3);
            c.HI = (uint)((long)(int)c.A0 * (long)(int)c.A3 >> 32);
            c.V0 = c.HI;
            c.V1 = (uint)((int)c.V0 >> 1);
            c.V0 = (uint)((int)c.A0 >> 31);
            c.V1 = c.V1 - c.V0;
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.A0 = c.A0 - c.V0;
            c.V0 = c.A0 << 24;
            c.V0 = (uint)((int)c.V0 >> 24);
            if(c.A2 != c.V0)
            {
                break;
            }
            c.T4 = 0;
        }
        c.T4 = 0;
        c.T3 = 2148466688;
        c.T8 = 1103495168;
        c.T8 = c.T8 | 20077;
        c.T7 = 715784192;
        c.T7 = c.T7 | 43691;
        c.S0 = 0;
        // The first pick goes to byte +28 and the second to +29.
        mem.WriteU8(c.T2 + 28, (byte)c.T5);
        mem.WriteU8(c.T2 + 29, (byte)c.A0);
        // The outer loop runs T4 = 0 and 1, storing pair T4 with its first value at byte +31 +
        // 2*T4 and its second at +30 + 2*T4.
        while(true)
        {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = c.T4 << 24;
            c.T6 = (uint)((int)c.V0 >> 24);
            // S0 is 0 here, so T9 is 1 exactly when T4 is above 0, which enables comparison with
            // earlier pairs.
            c.T9 = ((int)c.S0 < (int)c.T6) ? 1U : 0U;
            while(true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                // Each attempt advances the seed twice. The first new seed gives T5 and the second
                // gives T1, both reduced mod 12 as above, with A2 = 1 as the shift count.
                c.V0 = mem.ReadU32(c.T3 - 9776);
                c.LO = (uint)((long)(int)c.V0 * (long)(int)c.T8);
                c.HI = (uint)((long)(int)c.V0 * (long)(int)c.T8 >> 32);
                c.V0 = c.LO;
                c.V0 = c.V0 + 12345;
                mem.WriteU32(c.T3 - 9776, c.V0);
                c.A1 = mem.ReadU32(c.T3 - 9776);
                c.V0 = mem.ReadU32(c.T3 - 9776);
                c.LO = (uint)((long)(int)c.V0 * (long)(int)c.T8);
                c.HI = (uint)((long)(int)c.V0 * (long)(int)c.T8 >> 32);
                c.V0 = c.LO;
                c.A1 = (uint)((int)c.A1 >> 16);
                c.A1 = c.A1 & 0x7fff;
                c.LO = (uint)((long)(int)c.A1 * (long)(int)c.T7);
                c.HI = (uint)((long)(int)c.A1 * (long)(int)c.T7 >> 32);
                c.A2 = 1;
                c.V0 = c.V0 + 12345;
                mem.WriteU32(c.T3 - 9776, c.V0);
                c.A0 = mem.ReadU32(c.T3 - 9776);
                c.V1 = c.HI;
                c.A0 = (uint)((int)c.A0 >> 16);
                c.A0 = c.A0 & 0x7fff;
                c.LO = (uint)((long)(int)c.A0 * (long)(int)c.T7);
                c.HI = (uint)((long)(int)c.A0 * (long)(int)c.T7 >> 32);
                c.V0 = (uint)((int)c.A1 >> 31);
                c.V1 = (uint)((int)c.V1 >> ((int)c.A2 & 0x1f));
                c.V1 = c.V1 - c.V0;
                c.V0 = c.V1 << ((int)c.A2 & 0x1f);
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 2;
                c.A1 = c.A1 - c.V0;
                c.T5 = c.A1;
                c.V0 = (uint)((int)c.A0 >> 31);
                c.A1 = c.A1 << 24;
                c.A1 = (uint)((int)c.A1 >> 24);
                c.A3 = c.HI;
                c.V1 = (uint)((int)c.A3 >> ((int)c.A2 & 0x1f));
                c.V1 = c.V1 - c.V0;
                c.V0 = c.V1 << ((int)c.A2 & 0x1f);
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 2;
                c.A0 = c.A0 - c.V0;
                c.T1 = c.A0;
                c.A0 = c.A0 << 24;
                c.A0 = (uint)((int)c.A0 >> 24);
                // A pair is rejected when its two values are equal, or when its first equals byte
                // +29 and its second equals byte +28.
                bool rejected = c.A1 == c.A0;
                if(!rejected)
                {
                    c.V0 = (uint)(sbyte)mem.ReadU8(c.T2 + 29);
                    if(c.A1 == c.V0)
                    {
                        c.V0 = (uint)(sbyte)mem.ReadU8(c.T2 + 28);
                        rejected = c.A0 == c.V0;
                    }
                }
                if(rejected)
                {
                    c.A2 = 0;
                }
                else if(c.T6 != 0)
                {
                    // For T4 = 1 this scans stored pairs j < T4. (j << 24) >> 23 is 2*j, so bytes
                    // +31 and +30 of each pair are compared with T5 and T1, and a full match
                    // clears A2 to force a retry.
                    if(c.T9 == 0)
                    {
                        c.A0 = 0;
                    }
                    else
                    {
                        c.A0 = 0;
                        c.V0 = c.T5 << 24;
                        c.T0 = (uint)((int)c.V0 >> 24);
                        c.V0 = c.T1 << 24;
                        c.A3 = (uint)((int)c.V0 >> 24);
                        c.V0 = c.T4 << 24;
                        c.A1 = (uint)((int)c.V0 >> 24);
                        c.V0 = c.A0 << 24;
                        while(true)
                        {
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            c.V0 = (uint)((int)c.V0 >> 23);
                            c.V1 = c.T2 + c.V0;
                            c.V0 = (uint)(sbyte)mem.ReadU8(c.V1 + 31);
                            if(c.T0 != c.V0)
                            {
                                c.V0 = c.A0 + 1;
                            }
                            else
                            {
                                c.V0 = c.A0 + 1;
                                c.V0 = (uint)(sbyte)mem.ReadU8(c.V1 + 30);
                                if(c.A3 != c.V0)
                                {
                                    c.V0 = c.A0 + 1;
                                }
                                else
                                {
                                    c.V0 = c.A0 + 1;
                                    c.A2 = 0;
                                }
                            }
                            c.A0 = c.V0;
                            c.V0 = c.V0 << 24;
                            c.V0 = (uint)((int)c.V0 >> 24);
                            c.V0 = ((int)c.V0 < (int)c.A1) ? 1U : 0U;
                            if(c.V0 == 0)
                            {
                                break;
                            }
                            c.V0 = c.A0 << 24;
                        }
                        c.V0 = c.A0 << 24;
                    }
                }
                // A2 still 1 means the pair passed every check, so the inner loop ends.
                if(c.A2 != 0)
                {
                    break;
                }
                c.V1 = c.T4 << 24;
            }
            c.V1 = c.T4 << 24;
            c.V0 = c.T4 + 1;
            c.T4 = c.V0;
            c.V1 = (uint)((int)c.V1 >> 23);
            c.V1 = c.T2 + c.V1;
            c.V0 = c.V0 << 24;
            c.V0 = (uint)((int)c.V0 >> 24);
            c.V0 = ((int)c.V0 < 2) ? 1U : 0U;
            // The first value is written to +31 before the count check, and +30 receives the
            // second value on both exits.
            mem.WriteU8(c.V1 + 31, (byte)c.T5);
            if(c.V0 == 0)
            {
                break;
            }
            mem.WriteU8(c.V1 + 30, (byte)c.T1);
        }
        mem.WriteU8(c.V1 + 30, (byte)c.T1);
        // Restores S1 and S0 from the 8-byte frame. S0 was overwritten with 0 for the comparisons
        // above.
        c.S1 = mem.ReadU32(c.SP + 4);
        c.S0 = mem.ReadU32(c.SP);
        c.SP = c.SP + 8;
    }

    /// <summary>
    /// Recomputes T6 and T9 from T4 and S0 as at the head of the outer loop in func_80011EB4, then
    /// runs the draw step. T2, T3, T4, T7 and T8 must already hold the values that method loads.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011FC0(CpuContext c, IMemory m)
    {
        c.V0 = c.T4 << 24;
        c.T6 = (uint)((int)c.V0 >> 24);
        c.T9 = ((int)c.S0 < (int)c.T6) ? 1U : 0U;
        func_80011FCC(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011FCC(CpuContext c, IMemory m)
    {
        // One draw attempt using the seed base in T3, multiplier in T8 and divisor constant in T7.
        // It makes two seed advances as in func_80011EB4 and computes the first value's quotient
        // by 12, leaving 12*q in V0 and the second value's product in HI.
        var mem = (PSMemory)m;
        c.V0 = mem.ReadU32(c.T3 - 9776);
        c.LO = (uint)((long)(int)c.V0 * (long)(int)c.T8);
        c.HI = (uint)((long)(int)c.V0 * (long)(int)c.T8 >> 32);
        c.V0 = c.LO;
        c.V0 = c.V0 + 12345;
        mem.WriteU32(c.T3 - 9776, c.V0);
        c.A1 = mem.ReadU32(c.T3 - 9776);
        c.V0 = mem.ReadU32(c.T3 - 9776);
        c.LO = (uint)((long)(int)c.V0 * (long)(int)c.T8);
        c.HI = (uint)((long)(int)c.V0 * (long)(int)c.T8 >> 32);
        c.V0 = c.LO;
        c.A1 = (uint)((int)c.A1 >> 16);
        c.A1 = c.A1 & 0x7fff;
        c.LO = (uint)((long)(int)c.A1 * (long)(int)c.T7);
        c.HI = (uint)((long)(int)c.A1 * (long)(int)c.T7 >> 32);
        c.A2 = 1;
        c.V0 = c.V0 + 12345;
        mem.WriteU32(c.T3 - 9776, c.V0);
        c.A0 = mem.ReadU32(c.T3 - 9776);
        c.V1 = c.HI;
        c.A0 = (uint)((int)c.A0 >> 16);
        c.A0 = c.A0 & 0x7fff;
        c.LO = (uint)((long)(int)c.A0 * (long)(int)c.T7);
        c.HI = (uint)((long)(int)c.A0 * (long)(int)c.T7 >> 32);
        c.V0 = (uint)((int)c.A1 >> 31);
        c.V1 = (uint)((int)c.V1 >> ((int)c.A2 & 0x1f));
        c.V1 = c.V1 - c.V0;
        c.V0 = c.V1 << ((int)c.A2 & 0x1f);
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        // Control passes to the code registered for 0x8001203C, which continues from the registers
        // as they stand, including the unsubtracted first value in A1.
        Dispatcher.Call(c, m, (uint)0x8001203C);
    }
}
