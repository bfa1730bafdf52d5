/*
 * Flips bits in a bitmap and stores projected screen coordinates for one step of a loop, then
 * either repeats the loop or leaves it. func_80010DD8_td flips five bits, whose indices are sums
 * of registers and multiply results, and writes GTE registers 12–14 into a word table. When a flag
 * is clear, it folds the averaged depth into S7 and then counts S0 down. func_80010F88_td is only
 * that closing count test and branch. Both rely on registers set by earlier code, including T1,
 * T2, T4, T6, T7, S6 and A1.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
using System.Runtime.CompilerServices;
using System.Numerics;

namespace Recompiled;
public static partial class MediEvil_td
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010DD8_td(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // Finishes a bit flip begun before entry: V0 holds a byte index, so A0 minus V0*8 is the
        // bit position, and T7 shifted by it is XORed into the byte at A3.
        c.V0 = c.V0 << 3;
        c.V0 = (uint)(c.A0 - c.V0);
        c.V1 = mem.ReadU8(c.A3);
        c.V0 = c.T7 << (int)c.V0;
        c.V1 = c.V1 ^ c.V0;
        mem.WriteU8(c.A3, (byte)(c.V1 & 0xFF));
        c.V1 = mem.ReadU32((c.T6 + 0x0000000C));
        c.T3 = c.LO;
        c.A0 = (uint)(c.T3 + c.T1);
        c.A2 = c.A0;
        // Bit index A0 splits into a byte offset from the bitmap base read at T6+0xC and a bit
        // position; A0 = 21 gives byte 2 and bit 5 (21 - 16).
        c.V0 = (uint)((int)c.A0 >> 3);
        if ((int)c.A0 >= 0)
        {
            c.A3 = (uint)(c.V1 + c.V0);
        }
        else
        {
            c.A3 = (uint)(c.V1 + c.V0);
            // For negative A0, adding 7 before the shift makes the quotient used for the bit
            // position round toward zero.
            c.A2 = (uint)(c.A0 + 0x00000007);
        }
        {
            long prod = (long)(int)c.T1 * (long)(int)c.S6;
            c.LO = (uint)prod;
            c.HI = (uint)((ulong)prod >> 32);
        }
        c.V0 = (uint)((int)c.A2 >> 3);
        c.V0 = c.V0 << 3;
        c.V0 = (uint)(c.A0 - c.V0);
        c.V1 = mem.ReadU8(c.A3);
        c.V0 = c.T7 << (int)c.V0;
        c.V1 = c.V1 ^ c.V0;
        mem.WriteU8(c.A3, (byte)(c.V1 & 0xFF));
        c.V1 = mem.ReadU32((c.T6 + 0x0000000C));
        c.T0 = c.LO;
        c.A0 = (uint)(c.T0 + c.A1);
        c.A2 = c.A0;
        c.V0 = (uint)((int)c.A0 >> 3);
        if ((int)c.A0 >= 0)
        {
            c.A3 = (uint)(c.V1 + c.V0);
        }
        else
        {
            c.A3 = (uint)(c.V1 + c.V0);
            c.A2 = (uint)(c.A0 + 0x00000007);
        }
        c.V0 = (uint)((int)c.A2 >> 3);
        c.V0 = c.V0 << 3;
        c.V0 = (uint)(c.A0 - c.V0);
        c.A0 = (uint)(c.T3 + c.A1);
        c.A2 = c.A0;
        c.V1 = mem.ReadU8(c.A3);
        c.V0 = c.T7 << (int)c.V0;
        c.V1 = c.V1 ^ c.V0;
        mem.WriteU8(c.A3, (byte)(c.V1 & 0xFF));
        c.V1 = mem.ReadU32((c.T6 + 0x0000000C));
        c.V0 = (uint)((int)c.A0 >> 3);
        if ((int)c.A0 >= 0)
        {
            c.A3 = (uint)(c.V1 + c.V0);
        }
        else
        {
            c.A3 = (uint)(c.V1 + c.V0);
            c.A2 = (uint)(c.A0 + 0x00000007);
        }
        c.V0 = (uint)((int)c.A2 >> 3);
        c.V0 = c.V0 << 3;
        c.V0 = (uint)(c.A0 - c.V0);
        c.A0 = (uint)(c.T0 + c.T2);
        c.A2 = c.A0;
        c.V1 = mem.ReadU8(c.A3);
        c.V0 = c.T7 << (int)c.V0;
        c.V1 = c.V1 ^ c.V0;
        mem.WriteU8(c.A3, (byte)(c.V1 & 0xFF));
        c.V1 = mem.ReadU32((c.T6 + 0x0000000C));
        c.V0 = (uint)((int)c.A0 >> 3);
        if ((int)c.A0 >= 0)
        {
            c.T0 = (uint)(c.V1 + c.V0);
        }
        else
        {
            c.T0 = (uint)(c.V1 + c.V0);
            c.A2 = (uint)(c.A0 + 0x00000007);
        }
        c.V0 = (uint)((int)c.A2 >> 3);
        c.V0 = c.V0 << 3;
        c.V0 = (uint)(c.A0 - c.V0);
        c.A0 = (uint)(c.T4 + c.T1);
        c.A3 = c.A0;
        c.V1 = mem.ReadU8(c.T0);
        c.V0 = c.T7 << (int)c.V0;
        c.V1 = c.V1 ^ c.V0;
        mem.WriteU8(c.T0, (byte)(c.V1 & 0xFF));
        c.V1 = mem.ReadU32((c.T6 + 0x0000000C));
        c.V0 = (uint)((int)c.A0 >> 3);
        if ((int)c.A0 >= 0)
        {
            c.A2 = (uint)(c.V1 + c.V0);
        }
        else
        {
            c.A2 = (uint)(c.V1 + c.V0);
            c.A3 = (uint)(c.A0 + 0x00000007);
        }
        c.V0 = (uint)((int)c.A3 >> 3);
        c.V0 = c.V0 << 3;
        c.V0 = (uint)(c.A0 - c.V0);
        c.V0 = c.T7 << (int)c.V0;
        c.V1 = mem.ReadU8(c.A2);
        // A1, T2 and T1 are scaled by 4 to index 32-bit words in the table whose address is stored
        // at T6+8.
        c.A1 = c.A1 << 2;
        c.V1 = c.V1 ^ c.V0;
        mem.WriteU8(c.A2, (byte)(c.V1 & 0xFF));
        c.V1 = c.T2 << 2;
        c.A0 = mem.ReadU32((c.T6 + 0x00000008));
        c.V0 = c.T1 << 2;
        c.A1 = (uint)(c.A0 + c.A1);
        c.V1 = (uint)(c.A0 + c.V1);
        c.A0 = (uint)(c.A0 + c.V0);
        // GTE data registers 12, 13 and 14 hold the three projected screen XY pairs; each goes to
        // its own index.
        mem.WriteU32(c.A1, Gte.Read(12));
        mem.WriteU32(c.V1, Gte.Read(13));
        mem.WriteU32(c.A0, Gte.Read(14));
        c.T8 = mem.ReadU32((c.SP + 0x00000040));
        // The object addressed by the word at SP+0x40 has a flag at +0x20; only when it is zero
        // does depth averaging run.
        c.V0 = mem.ReadU32((c.T8 + 0x00000020));
        if (c.V0 != 0u)
        {
            c.V0 = c.S0;
        }
        else
        {
            c.V0 = c.S0;
            // AVSZ3 averages the three screen Z values into GTE register 7, which passes through
            // SP+0x38 before the compare.
            Gte.Avsz3();
            c.V0 = (uint)(c.SP + 0x00000038);
            mem.WriteU32(c.V0, Gte.Read(7));
            c.V1 = mem.ReadU32((c.SP + 0x00000038));
            // Keeps S7 as a signed maximum: a depth of 50 with S7 at 30 makes S7 50, while 10
            // leaves it at 30.
            c.V0 = (uint)((int)c.V1 < (int)c.S7 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V1 = c.S7;
            }
            c.S7 = c.V1;
            c.V0 = c.S0;
        }
        // V0 holds S0 from before the decrement, so S0 = 1 loops once more and S0 = 0 leaves with
        // S0 wrapped to 0xFFFFFFFF.
        if (c.V0 != 0u)
        {
            c.S0 = (uint)(c.S0 - 1u);
            func_80010D20(c, m);
            return;
        }
        c.S0 = (uint)(c.S0 - 1u);
        Dispatcher.Call(c, m, 0x800112FCu);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010F88_td(CpuContext c, IMemory m)
    {
        // V0 must already hold the pre-decrement count, exactly as at the end of func_80010DD8_td.
        if (c.V0 != 0u)
        {
            c.S0 = (uint)(c.S0 - 1u);
            func_80010D20(c, m);
            return;
        }
        c.S0 = (uint)(c.S0 - 1u);
        Dispatcher.Call(c, m, 0x800112FCu);
    }
}
