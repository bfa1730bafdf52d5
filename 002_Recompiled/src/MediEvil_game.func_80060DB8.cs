/*
 * Builds four corner points, eight bytes apart at A1, for a box that is five eighths of the source
 * width and centred within it, keeping the source y and height.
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
    public static void func_80060DB8(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.A2 = (uint)(short)mem.ReadU16(c.A0 + 4);
        c.V0 = mem.ReadU16(c.A0);
        c.V1 = c.A2 << 2;
        c.V1 = c.V1 + c.A2;
        // Arithmetic shifts keep the width signed. For width 64, V1 = 320>>3 = 40 is the inner
        // width and A2 = (64-40)>>1 = 12 is each side margin, so x runs from x+12 to x+52.
        c.V1 = (uint)((int)c.V1 >> 3);
        c.A2 = c.A2 - c.V1;
        c.A2 = (uint)((int)c.A2 >> 1);
        c.V0 = c.V0 + c.A2;
        mem.WriteU16(c.A1 + 0, (ushort)(c.V0));
        c.V0 = mem.ReadU16(c.A0 + 2);
        mem.WriteU16(c.A1 + 2, (ushort)(c.V0));
        c.V0 = mem.ReadU16(c.A0);
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 + c.A2;
        mem.WriteU16(c.A1 + 8, (ushort)(c.V0));
        c.V0 = mem.ReadU16(c.A0 + 2);
        mem.WriteU16(c.A1 + 10, (ushort)(c.V0));
        c.V0 = mem.ReadU16(c.A0);
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 + c.A2;
        mem.WriteU16(c.A1 + 16, (ushort)(c.V0));
        c.V0 = mem.ReadU16(c.A0 + 2);
        // The last two points add the height at +6 to the source y and reuse the same left and
        // right x values.
        c.V1 = mem.ReadU16(c.A0 + 6);
        c.V0 = c.V0 + c.V1;
        mem.WriteU16(c.A1 + 18, (ushort)(c.V0));
        c.V0 = mem.ReadU16(c.A0);
        c.V0 = c.V0 + c.A2;
        mem.WriteU16(c.A1 + 24, (ushort)(c.V0));
        c.V0 = mem.ReadU16(c.A0 + 2);
        c.V1 = mem.ReadU16(c.A0 + 6);
        c.V0 = c.V0 + c.V1;
        mem.WriteU16(c.A1 + 26, (ushort)(c.V0));
        return;
    }
}
