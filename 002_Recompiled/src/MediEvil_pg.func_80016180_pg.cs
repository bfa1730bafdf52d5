/*
 * Has the same body as func_8001617C_pg but does not lower SP on entry. It stores RA and S0 at
 * offsets 36 and 32 of the current SP and adds 40 to SP on exit, so the caller must already have
 * lowered SP by 40 for this frame.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_pg
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016180_pg(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory) m;
        a.WriteU32(c.SP + 36, c.RA);
        a.WriteU32(c.SP + 32, c.S0);
        c.RA = 2147574156;
        Dispatcher.Call(c, m, 2147563032);
        c.S0 = 528482304;
        c.V1 = a.ReadU32(c.S0 + 164);
        c.A0 = a.ReadU16(c.V1 + 36);
        c.V0 = 500;
        a.WriteU16(c.V1 + 90, (ushort)c.V0);
        a.WriteU16(c.SP + 24, (ushort)c.A0);
        c.V0 = a.ReadU16(c.V1 + 40);
        c.A1 = 0;
        a.WriteU16(c.SP + 26, (ushort)c.V0);
        c.V0 = a.ReadU16(c.V1 + 44);
        c.A0 = c.SP + 24u;
        a.WriteU16(c.SP + 28, (ushort)c.V0);
        c.RA = 2147574212;
        MediEvil_game.func_800342B0(c, m);
        // As in func_8001617C_pg, a zero result skips the table lookup, and a nonzero one indexes
        // the pointer table from 1.
        c.V1 = c.V0 & 65535u;
        if (c.V1 == 0u)
        {
            c.V0 = 2148466688u;
        }
        else
        {
            c.V0 = 2148466688u;
            c.V0 = c.V0 - 7352u;
            c.V1 = c.V1 - 1u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU32(c.V1);
            c.A0 = (uint)(short)a.ReadU16(c.SP + 24);
            c.A2 = (uint)(short)a.ReadU16(c.SP + 28);
            c.A1 = (uint)(short)a.ReadU16(c.V0 + 16);
            c.A3 = 0;
            c.RA = 2147574264;
            MediEvil_game.func_800485EC(c, m);
        }
        c.V0 = 1024;
        a.WriteU16(c.SP + 16, (ushort)c.V0);
        c.RA = 2147574276;
        MediEvil_game.func_800A43B8(c, m);
        c.A0 = c.SP + 16u;
        c.A1 = a.ReadU32(c.S0 + 164);
        c.V0 = c.V0 & 4095;
        a.WriteU16(c.SP + 18, (ushort)c.V0);
        a.WriteU16(c.SP + 20, (ushort)0);
        c.A1 = c.A1 + 16;
        c.RA = 2147574304;
        MediEvil_game.func_800A7C4C(c, m);
        c.RA = a.ReadU32(c.SP + 36);
        c.S0 = a.ReadU32(c.SP + 32);
        // This pops the 40 bytes this method never reserved, leaving SP 40 higher than on entry.
        c.SP = c.SP + 40;
    }
}
