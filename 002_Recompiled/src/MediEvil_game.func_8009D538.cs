/*
 * Writes an address and the count A1 through pointers held at 0x800E0FC0 and 0x800E0FC4, then
 * writes a control value through the pointer at 0x800E0FC8, and calls func_8009E5B4. It then waits
 * while bit 24 of that control word stays set. V0 returns the count A1, or 0xFFFFFFFF if
 * gpu_sync_game returns nonzero during the wait.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using Recompiled;
using static Recompiled.MediEvil_game;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8009D538(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A1;
        c.A1 = 2148401152;
        c.A1 = m.ReadU32(c.A1 + 4044);
        m.WriteU32(c.SP + 24, c.RA);
        m.WriteU32(c.SP + 20, c.S1);
        c.V0 = m.ReadU32(c.A1);
        // Sets bit 27 (0x08000000) in the word behind the pointer at 0x800E0FCC and leaves its
        // other bits as read.
        c.V1 = 134217728;
        c.V0 = c.V0 | c.V1;
        m.WriteU32(c.A1, c.V0);
        c.V0 = 2148401152;
        c.V0 = m.ReadU32(c.V0 + 4040);
        // The control word is cleared before the address and count are written, and it receives
        // 0x11000002 only after both are in place.
        m.WriteU32(c.V0, 0);
        // The stored address is that of the last word: A0=0x80100000 and A1=8 give 0x80100000+32-4
        // = 0x8010001C.
        c.V0 = c.S0 << 2;
        c.V0 = c.V0 - 4;
        c.V1 = 2148401152;
        c.V1 = m.ReadU32(c.V1 + 4032);
        c.A0 = (c.A0 + c.V0);
        m.WriteU32(c.V1, c.A0);
        c.V0 = 2148401152;
        c.V0 = m.ReadU32(c.V0 + 4036);
        c.V1 = 285212672;
        m.WriteU32(c.V0, c.S0);
        c.V0 = 2148401152;
        c.V0 = m.ReadU32(c.V0 + 4040);
        c.V1 = c.V1 | 2;
        m.WriteU32(c.V0, c.V1);
        c.RA = 0x8009D5B0;
        func_8009E5B4(c, m);
        c.V0 = 2148401152;
        c.V0 = m.ReadU32(c.V0 + 4040);
        c.V0 = m.ReadU32(c.V0);
        c.V1 = 16777216;
        c.V0 = c.V0 & c.V1;
        // If bit 24 is already clear after the call, the count is returned without entering the
        // loop.
        if (c.V0 == 0)
        {
            c.V0 = c.S0;
        }
        else
        {
            c.V0 = c.S0;
            c.S1 = 16777216;
            bool aborted = false;
            while (true)
            {
                // Each pass services interrupts and calls gpu_sync_game; the loop has no pass
                // limit and ends only when that call returns nonzero or bit 24 clears.
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.RA = 0x8009D5DC;
                gpu_sync_game(c, m);
                if (c.V0 != 0)
                {
                    c.V0 = uint.MaxValue;
                    aborted = true;
                    break;
                }
                c.V0 = uint.MaxValue;
                c.V0 = 2148401152;
                c.V0 = m.ReadU32(c.V0 + 4040);
                c.V0 = m.ReadU32(c.V0);
                c.V0 = c.V0 & c.S1;
                if (c.V0 == 0)
                {
                    break;
                }
                c.V0 = c.S0;
            }
            if (!aborted)
            {
                c.V0 = c.S0;
            }
        }
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }
}
