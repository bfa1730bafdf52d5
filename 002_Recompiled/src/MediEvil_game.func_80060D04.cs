/*
 * Appends one 24-byte record at the write cursor kept in the word at A1, filling it from the
 * arguments and a table lookup, then moves the cursor past it.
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
    public static void func_80060D04(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // A0 is a word index into the pointer table at GP+1984, so index 3 becomes byte offset 12.
        c.A0 = c.A0 << 2;
        c.V0 = mem.ReadU32(c.GP + 1984);
        c.V1 = mem.ReadU32(c.SP + 16);
        c.A0 = c.A0 + c.V0;
        c.V0 = mem.ReadU32(c.A1);
        c.A0 = mem.ReadU32(c.A0);
        mem.WriteU16(c.V0 + 0, (ushort)(c.V1));
        mem.WriteU16(c.V0 + 2, (ushort)(c.A2));
        mem.WriteU16(c.V0 + 4, (ushort)(c.A3));
        mem.WriteU16(c.V0 + 6, (ushort)(0));
        mem.WriteU32(c.V0 + 16, c.A0);
        c.V0 = mem.ReadU32(c.A1);
        c.V0 = c.V0 + 24;
        mem.WriteU32(c.A1, c.V0);
        // Zeroes the halfword at +2 of the next slot, where the cursor now points.
        mem.WriteU16(c.V0 + 2, (ushort)(0));
        return;
    }
}
