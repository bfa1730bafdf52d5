/*
 * Takes down the object pointed to by GP+1552. It passes its linked pieces to func_800A42B4,
 * func_800A69E0 and func_8009F2F4, passes the object itself to func_800A42B4, removes it from the
 * word array at 0x800F0000 - 3184 (length at GP+1540), and clears GP+1552. When GP+1552 is zero,
 * nothing runs beyond saving and restoring registers. A routine address read from the object's
 * +188 is called last, after the object is gone.
 */
using Recompiled;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime;
using System.Runtime.CompilerServices;
using static ZalriVel.Runtime.Dispatch.Dispatcher;
using static ZalriVel.Runtime.Interrupts;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80060E58(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.A0 = mem.ReadU32(c.GP + 1552);
        // The 32-byte frame holds RA, S2, S1 and S0, which are restored at the end on both paths.
        c.SP = c.SP - 32;
        mem.WriteU32(c.SP + 28, c.RA);
        mem.WriteU32(c.SP + 24, c.S2);
        mem.WriteU32(c.SP + 20, c.S1);
        if (c.A0 == 0)
        {
            mem.WriteU32(c.SP + 16, c.S0);
        }
        else
        {
            mem.WriteU32(c.SP + 16, c.S0);
            c.V1 = 0xffffff7f;
            c.V0 = mem.ReadU32(c.GP + 1740);
            c.A0 = mem.ReadU32(c.A0 + 8);
            c.V0 = c.V0 & c.V1;
            mem.WriteU32(c.GP + 1740, c.V0);
            if (c.A0 != 0)
            {
                c.V0 = mem.ReadU16(c.A0);
                c.V0 = c.V0 & 4;
                if (c.V0 != 0)
                {
                    c.A0 = mem.ReadU32(c.A0 + 8);
                    c.RA = 0x80060eb0;
                    func_800A42B4(c, m);
                }
                // Reloaded from GP+1552 because the call above may change A0.
                c.A0 = mem.ReadU32(c.GP + 1552);
                c.V1 = mem.ReadU32(c.A0 + 8);
                c.V0 = mem.ReadU16(c.V1);
                c.V0 = c.V0 & 2;
                if (c.V0 != 0)
                {
                    // When the piece at +8 has flag 2 set, it is recorded at +20, so the next step
                    // hands it to func_800A42B4 instead of calling func_80061038.
                    mem.WriteU32(c.A0 + 20, c.V1);
                }
            }
            c.V0 = mem.ReadU32(c.GP + 1552);
            c.A0 = mem.ReadU32(c.V0 + 20);
            // The routine address at +188 is read now, while the object is still reachable; it is
            // called only after GP+1552 is cleared.
            c.S2 = mem.ReadU32(c.V0 + 188);
            if (c.A0 != 0)
            {
                c.RA = 0x80060ef8;
                func_800A42B4(c, m);
            }
            else
            {
                c.RA = 0x80060f08;
                func_80061038(c, m);
            }
            c.V0 = mem.ReadU32(c.GP + 1552);
            c.A0 = mem.ReadU32(c.V0 + 4);
            c.V1 = mem.ReadU16(c.A0 + 4);
            c.V1 = c.V1 & 65534;
            mem.WriteU16(c.A0 + 4, (ushort)(c.V1));
            c.S0 = (uint)(short)mem.ReadU16(c.V0 + 120);
            c.S1 = mem.ReadU32(c.V0 + 36);
            // S0 is a signed halfword count, so zero or negative skips the loop. Each pointer in
            // the array at +36 has its word at +16 zeroed before it is passed to func_800A69E0.
            if ((int)c.S0 > 0)
            {
                do 
                {
                    Poll(c, m);
                    c.V0 = mem.ReadU32(c.S1);
                    c.S0 = c.S0 - 1;
                    mem.WriteU32(c.V0 + 16, 0);
                    c.A0 = mem.ReadU32(c.S1);
                    c.S1 = c.S1 + 4;
                    c.RA = 0x80060f50;
                    func_800A69E0(c, m);
                }
                while ((int)c.S0 > 0);
            }
            c.V0 = mem.ReadU32(c.GP + 1552);
            c.A0 = mem.ReadU32(c.V0 + 28);
            c.RA = 0x80060f6c;
            func_8009F2F4(c, m);
            c.A0 = mem.ReadU32(c.GP + 1552);
            c.RA = 0x80060f78;
            func_800A42B4(c, m);
            c.V1 = mem.ReadU32(c.GP + 1540);
            c.S0 = c.V1 - 1;
            // Searches from the last index downward for the object; with a count of 0, S0 is -1
            // and the search is skipped.
            if ((int)c.S0 < 0)
            {
                c.V0 = 0x800f0000;
            }
            else
            {
                c.V0 = 0x800f0000;
                c.A1 = c.V0 - 3184;
                c.A0 = mem.ReadU32(c.GP + 1552);
                c.A2 = c.V1;
                c.V1 = c.S0;
                c.V0 = c.S0 << 2;
                while (true)
                {
                    Poll(c, m);
                    c.V0 = c.V0 + c.A1;
                    c.V0 = mem.ReadU32(c.V0);
                    if (c.V0 == c.A0)
                    {
                        // V1 still holds count-1, so a match before the last slot shifts the later
                        // entries down by one. Example: for [P,Q,R] with Q found at index 1, R is
                        // copied into slot 1, then the count drops to 2, leaving [P,R].
                        c.V0 = (uint)(c.S0 < c.V1 ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            c.A0 = c.A2 - 1;
                            c.V1 = c.S0 << 2;
                            while (true)
                            {
                                Poll(c, m);
                                c.V0 = c.S0 + 1;
                                c.S0 = c.V0;
                                c.V0 = c.S0 << 2;
                                c.V0 = c.V0 + c.A1;
                                c.V0 = mem.ReadU32(c.V0);
                                c.V1 = c.V1 + c.A1;
                                mem.WriteU32(c.V1, c.V0);
                                c.V0 = (uint)(c.S0 < c.A0 ? 1 : 0);
                                if (c.V0 == 0)
                                {
                                    break;
                                }
                                c.V1 = c.S0 << 2;
                            }
                            c.V1 = c.S0 << 2;
                        }
                        break;
                    }
                    c.V0 = (uint)(c.S0 < c.V1 ? 1 : 0);
                    c.S0 = c.S0 - 1;
                    if ((int)c.S0 < 0)
                    {
                        break;
                    }
                    c.V0 = c.S0 << 2;
                }
                c.V0 = c.S0 << 2;
            }
            // The count is decremented and the current-object pointer cleared before the routine
            // from +188 runs.
            c.V0 = mem.ReadU32(c.GP + 1540);
            mem.WriteU32(c.GP + 1552, 0);
            c.V0 = c.V0 - 1;
            mem.WriteU32(c.GP + 1540, c.V0);
            if (c.S2 != 0)
            {
                c.RA = 0x80061020;
                Call(c, m, c.S2);
            }
        }
        c.RA = mem.ReadU32(c.SP + 28);
        c.S2 = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
        return;
    }
}
