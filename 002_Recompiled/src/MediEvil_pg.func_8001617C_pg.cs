/*
 * Runs a dispatched routine and sets halfword offset 90 of the base structure to 500. It then
 * copies that structure's halfwords at offsets 36, 40 and 44 into a three-halfword vector on the
 * stack and passes it to func_800342B0. A nonzero result selects an entry for func_800485EC, and
 * the method finishes by building a second stack triple for func_800A7C4C.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_pg
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001617C_pg(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory) m;
        c.SP = c.SP - 40u;
        a.WriteU32(c.SP + 36, c.RA);
        a.WriteU32(c.SP + 32, c.S0);
        c.RA = 2147574156u;
        Dispatcher.Call(c, m, 2147563032u);
        // S0 keeps the fixed base across the calls because it was saved in this frame and is
        // restored at the end.
        c.S0 = 528482304u;
        c.V1 = a.ReadU32(c.S0 + 164);
        c.A0 = a.ReadU16(c.V1 + 36);
        c.V0 = 500u;
        a.WriteU16(c.V1 + 90, (ushort) c.V0);
        a.WriteU16(c.SP + 24, (ushort) c.A0);
        c.V0 = a.ReadU16(c.V1 + 40);
        c.A1 = 0u;
        a.WriteU16(c.SP + 26, (ushort) c.V0);
        c.V0 = a.ReadU16(c.V1 + 44);
        c.A0 = c.SP + 24u;
        a.WriteU16(c.SP + 28, (ushort) c.V0);
        c.RA = 2147574212u;
        MediEvil_game.func_800342B0(c, m);
        // The result is a 1-based index into a table of pointers. Zero skips the lookup, and a
        // result of 3 reads the word 8 bytes into the table.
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
            c.A0 = (uint) (short) a.ReadU16(c.SP + 24);
            c.A2 = (uint) (short) a.ReadU16(c.SP + 28);
            // func_800485EC receives the first and third vector halfwords sign-extended, the
            // entry's signed halfword at offset 16, and 0.
            c.A1 = (uint) (short) a.ReadU16(c.V0 + 16);
            c.A3 = 0u;
            c.RA = 2147574264u;
            MediEvil_game.func_800485EC(c, m);
        }
        c.V0 = 1024u;
        a.WriteU16(c.SP + 16, (ushort) c.V0);
        c.RA = 2147574276u;
        MediEvil_game.func_800A43B8(c, m);
        c.A0 = c.SP + 16u;
        c.A1 = a.ReadU32(c.S0 + 164);
        // The stack triple becomes 1024, the low 12 bits of func_800A43B8's result, and 0, and is
        // passed with the base structure plus 16.
        c.V0 = c.V0 & 4095u;
        a.WriteU16(c.SP + 18, (ushort) c.V0);
        a.WriteU16(c.SP + 20, (ushort) 0u);
        c.A1 = c.A1 + 16u;
        c.RA = 2147574304u;
        MediEvil_game.func_800A7C4C(c, m);
        c.RA = a.ReadU32(c.SP + 36);
        c.S0 = a.ReadU32(c.SP + 32);
        c.SP = c.SP + 40u;
        return;
    }
}
