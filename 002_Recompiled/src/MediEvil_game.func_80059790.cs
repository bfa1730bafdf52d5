/*
 * Does the first half of one element's work from func_80059778's loop (translation, three-vertex
 * projection and packet header at S1) with the same register roles. It then hands A0, V1 and V0,
 * pointing at packet offsets 8, 16 and 24, to func_80059830, which finishes the element.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80059790(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V1 = 528482304u;
        c.V1 = a.ReadU32(c.V1 + 52u);
        c.V0 = a.ReadU32(c.T1 + 24u);
        a.WriteU32(c.V1 + 20u, c.V0);
        c.V0 = a.ReadU32(c.T1 + 28u);
        a.WriteU32(c.V1 + 24u, c.V0);
        c.V0 = a.ReadU32(c.T1 + 32u);
        c.T8 = c.V1;
        a.WriteU32(c.V1 + 28u, c.V0);
        c.T4 = a.ReadU32(c.T8 + 20u);
        c.T5 = a.ReadU32(c.T8 + 24u);
        // The translation goes through the structure at [528482304+52] before it reaches GTE
        // control registers 5 to 7, so that structure also ends up holding it.
        Gte.WriteControl(5, c.T4, 2147850180u);
        c.T6 = a.ReadU32(c.T8 + 28u);
        Gte.WriteControl(6, c.T5, 2147850188u);
        Gte.WriteControl(7, c.T6, 2147850192u);
        c.V1 = c.A1 + 8u;
        c.V0 = c.A1 + 24u;
        uint _f = a.ReadU32(c.A1);
        Gte.Write(0, _f);
        uint _f1 = a.ReadU32(c.A1 + 4u);
        Gte.Write(1, _f1);
        uint _f2 = a.ReadU32(c.V1);
        Gte.Write(2, _f2);
        uint _f3 = a.ReadU32(c.V1 + 4u);
        Gte.Write(3, _f3);
        uint _f4 = a.ReadU32(c.V0);
        Gte.Write(4, _f4);
        uint _f5 = a.ReadU32(c.V0 + 4u);
        Gte.Write(5, _f5);
        Gte.Rtpt(12, false);
        c.V1 = a.ReadU32(c.A3 + 2u);
        c.V0 = 9u;
        a.WriteU8(c.A2 - 33u, (byte)c.V0);
        c.V0 = 44u;
        // S0 nonzero leaves 46 rather than 44 at offset 7. That byte must follow the word store at
        // offset 4, which covers it.
        a.WriteU32(c.A2 - 32u, c.V1);
        if (c.S0 == 0u) {
            a.WriteU8(c.A2 - 29u, (byte)c.V0);
        } else {
            a.WriteU8(c.A2 - 29u, (byte)c.V0);
            c.V0 = 46u;
            a.WriteU8(c.A2 - 29u, (byte)c.V0);
        }
        c.A0 = c.S1 + 8u;
        c.V1 = c.S1 + 16u;
        c.V0 = c.S1 + 24u;
        func_80059830(c, m);
    }
}
