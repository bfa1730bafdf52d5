/*
 * Finishes an element begun by func_80059790: it stores the three projected coordinates, projects
 * the fourth vertex, writes the averaged depth, and links the packet if the value at SP+24 passes
 * the same range test as in func_80059778. With elements left it calls func_80059790 again,
 * otherwise func_80059C98. The two functions loop by calling each other, so every element adds two
 * nested host calls.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80059830(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        // A0, V1 and V0 must already point at packet offsets 8, 16 and 24, and these stores must
        // come before the single-vertex projection that shifts registers 12 to 14.
        uint _f = Gte.Read(12);
        a.WriteU32(c.A0, _f);
        uint _f1 = Gte.Read(13);
        a.WriteU32(c.V1, _f1);
        uint _f2 = Gte.Read(14);
        a.WriteU32(c.V0, _f2);
        uint _f3 = a.ReadU32(c.T1);
        Gte.Write(0, _f3);
        uint _f4 = a.ReadU32(c.T1 + 4u);
        Gte.Write(1, _f4);
        Gte.Rtps(12, false);
        c.T1 = c.T1 + 88u;
        c.A1 = c.A1 + 88u;
        Gte.Avsz4();
        uint _f5 = Gte.Read(7);
        a.WriteU32(c.T7, _f5);
        c.V0 = c.S1 + 32u;
        uint _f6 = Gte.Read(14);
        a.WriteU32(c.V0, _f6);
        c.A0 = a.ReadU32(c.SP + 24u);
        c.V0 = (uint)((int)c.A0 < 3 ? 1 : 0);
        if (c.V0 == 0u) {
            c.V0 = 528482304u;
            c.V0 = a.ReadU16(c.V0 + 142u);
            c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0u) {
                c.A0 = c.A0 << 2;
            } else {
                c.A0 = c.A0 << 2;
                c.V0 = 528482304u;
                c.V0 = a.ReadU32(c.V0 + 156u);
                c.A0 = c.A0 + c.V0;
                c.V0 = a.ReadU32(c.S1);
                c.V1 = a.ReadU32(c.A0);
                c.V0 = c.V0 & c.T3;
                c.V1 = c.V1 & c.T2;
                c.V0 = c.V0 | c.V1;
                a.WriteU32(c.S1, c.V0);
                c.V0 = a.ReadU32(c.A0);
                c.V1 = c.S1 & c.T2;
                c.V0 = c.V0 & c.T3;
                c.V0 = c.V0 | c.V1;
                a.WriteU32(c.A0, c.V0);
                c.V0 = a.ReadU32(c.A3 - 10u);
                a.WriteU32(c.A2 - 24u, c.V0);
                c.V0 = a.ReadU32(c.A3 - 6u);
                a.WriteU32(c.A2 - 16u, c.V0);
                c.V0 = a.ReadU16(c.A3 - 2u);
                a.WriteU16(c.A2 - 8u, (ushort)c.V0);
                c.V0 = a.ReadU16(c.A3);
                // S1 and A2 step by 40 only for a linked packet.
                c.S1 = c.S1 + 40u;
                a.WriteU16(c.A2, (ushort)c.V0);
                c.A2 = c.A2 + 40u;
            }
        }
        c.A3 = c.A3 + 28u;
        c.S2 = c.S2 + 28u;
        // T0 holds the number of elements still to go; 0 ends the run and leaves T0 at 0xFFFFFFFF
        // before the epilogue.
        c.V0 = c.T0;
        if (c.V0 != 0u) {
            c.T0 = c.T0 - 1u;
            func_80059790(c, m);
            return;
        }
        c.T0 = c.T0 - 1u;
        func_80059C98(c, m);
    }
}
