/*
 * For each 24-byte record in the table at offset 32 of the object held at GP+1552, finds the NUL
 * that ends the string the record points to and overwrites it with a marker byte. The table ends
 * at a record whose first halfword reads -1, and an empty table returns at once.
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
    public static void func_80061038(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = mem.ReadU32(c.GP + 1552);
        c.A2 = mem.ReadU32(c.V0 + 32);
        c.V1 = (uint)(short)mem.ReadU16(c.A2);
        c.V0 = 0xffffffff;
        if (c.V1 == c.V0)
        {
            c.A3 = c.V0;
            return;
        }
        c.A3 = c.V0;
        c.A1 = c.A2 + 2;
        while (true)
        {
            Poll(c, m);
            c.V0 = mem.ReadU16(c.A1);
            // Records with flag 0x01 or 0x10 set at +2 are skipped.
            c.V0 = c.V0 & 0x11;
            if (c.V0 == 0)
            {
                // The string address is the word at record+8, since A1 points at record+2.
                c.V1 = mem.ReadU32(c.A1 + 6);
                while (true)
                {
                    Poll(c, m);
                    c.V0 = mem.ReadU8(c.V1);
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.V1 = c.V1 + 1;
                }
                c.V1 = c.V1 + 1;
                c.V1 = c.V1 - 1;
                c.V0 = mem.ReadU16(c.A1);
                c.V0 = c.V0 & 32;
                // Flag 0x20 selects byte 32; otherwise byte 64 is written in place of the
                // terminator.
                if (c.V0 == 0)
                {
                    c.A0 = 64;
                }
                else
                {
                    c.A0 = 0x00000020;
                }
                mem.WriteU8(c.V1, (byte)(c.A0));
            }
            c.A2 = c.A2 + 24;
            c.V0 = (uint)(short)mem.ReadU16(c.A2);
            if (c.V0 == c.A3)
            {
                break;
            }
            c.A1 = c.A1 + 24;
        }
        c.A1 = c.A1 + 24;
        return;
    }
}
