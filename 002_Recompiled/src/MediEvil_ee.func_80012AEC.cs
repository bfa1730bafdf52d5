/*
 * Scales the object's signed halfwords at offsets 0, 2 and 4 by its word at offset 8 in 16.16
 * fixed point. The results are added to the halfwords at 76, 78 and 80 and passed as A0–A2 to
 * func_800485EC, with A3 = 1. The second sum also gets a table term: the signed halfword at
 * 0x800E0000 + 4576 + ((value >> 3) & 16380), times 125, shifted right by 10.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Memory;
using ZalriVel;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Context;

public static partial class MediEvil_ee {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012AEC(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        // addiu $sp, $sp, -0x18
        c.SP = c.SP - 24u;
        // sw $ra, 0x10($sp)
        a.WriteU32(c.SP + 16u, c.RA);
        c.A2 = a.ReadU32(c.V0 + 144u);
        c.A1 = a.ReadU32(c.A2 + 8u);
        c.V0 = (uint)(short)a.ReadU16(c.A2);
        // For example, halfword 200 with value 0x8000 gives 200·32768 >> 16 = 100.
        long efmMult = (long)(int)c.V0 * (long)(int)c.A1;
        c.LO = (uint)efmMult;
        c.HI = (uint)(efmMult >> 32);
        c.A3 = c.LO;
        c.V0 = (uint)(short)a.ReadU16(c.A2 + 2u);
        long efmMult_0 = (long)(int)c.V0 * (long)(int)c.A1;
        c.LO = (uint)efmMult_0;
        c.HI = (uint)(efmMult_0 >> 32);
        c.V1 = 2148401152u; // 0x800E0000
        c.V1 = c.V1 + 4576u;
        c.A0 = (uint)(short)a.ReadU16(c.A2 + 4u);
        // The mask 16380 keeps the table offset 4-byte aligned and below 16384; value 0x10000
        // gives offset 8192.
        c.V0 = (uint)((int)c.A1 >> 3);
        c.V0 = c.V0 & 16380u;
        c.V0 = c.V0 + c.V1;
        c.A3 = (uint)((int)c.A3 >> 16);
        c.T0 = c.LO;
        c.V0 = (uint)(short)a.ReadU16(c.V0);
        c.V1 = (uint)(short)a.ReadU16(c.A2 + 78u);
        long efmMult_1 = (long)(int)c.A0 * (long)(int)c.A1;
        c.LO = (uint)efmMult_1;
        c.HI = (uint)(efmMult_1 >> 32);
        // Computes 125·t as (t·32 − t)·4 + t, then shifts right by 10, so t = 1024 gives 125.
        c.A1 = c.V0 << 5;
        c.A1 = c.A1 - c.V0;
        c.A1 = c.A1 << 2;
        c.A1 = c.A1 + c.V0;
        c.A1 = (uint)((int)c.A1 >> 10);
        c.V0 = (uint)((int)c.T0 >> 16);
        c.V1 = c.V1 + c.V0;
        c.A1 = c.V1 + c.A1;
        c.A0 = (uint)(short)a.ReadU16(c.A2 + 76u);
        c.A2 = (uint)(short)a.ReadU16(c.A2 + 80u);
        c.A0 = c.A0 + c.A3;
        c.A3 = 1u;
        c.T2 = c.LO;
        c.V0 = (uint)((int)c.T2 >> 16);
        c.A2 = c.A2 + c.V0;
        c.RA = 2147560336u;
        MediEvil_game.func_800485EC(c, m);
        // lw   $ra, 0x10($sp)
        c.RA = a.ReadU32(c.SP + 16u);
        // addiu $sp, $sp, 0x18
        c.SP = c.SP + 24u;
        return;
    }
}
