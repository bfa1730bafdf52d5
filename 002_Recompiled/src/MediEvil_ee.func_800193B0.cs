/*
 * Acts only when the signed global halfword at 0x800F0000-0x2404 equals 28. In that case it writes
 * 0xFFFF there, which reads back as -1, so later calls do nothing until 28 is stored again. It
 * then calls func_8004E730 with 0xB264, 0xC000 and 0, and func_80064148 with a fixed address. V0
 * is 0 on return.
 */
using System;
using ZalriVel.Runtime.Context;
using MediEvil_game = Recompiled.MediEvil_game;
namespace Recompiled {
    public static partial class MediEvil_ee {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800193B0(CpuContext c, ZalriVel.Runtime.Memory.IMemory memory) {
            ZalriVel.Runtime.Memory.PSMemory m = (ZalriVel.Runtime.Memory.PSMemory)memory;
            c.SP = c.SP - 24;
            c.A0 = 0x800F0000;
            c.V1 = (uint)(short)m.ReadU16(c.A0 - 0x2404);
            c.V0 = 28;
            if (c.V1 != c.V0) {
                // RA is stored on both paths so the shared ending can restore it.
                m.WriteU32(c.SP + 16, c.RA);
            } else {
                m.WriteU32(c.SP + 16, c.RA);
                c.V0 = 0xFFFFFFFF;
                // The halfword is changed before the two calls, so the match against 28 fails from
                // this point on.
                m.WriteU16(c.A0 - 0x2404, (ushort)(c.V0 & 0xFFFF));
                c.A0 = 0xB264;
                c.A1 = 0x0000C000;
                c.A2 = 0;
                c.RA = 0x800193E0;
                MediEvil_game.func_8004E730(c, memory);
                c.A0 = 0x80020000;
                c.A0 = c.A0 - 0x4B18;
                c.A1 = 0;
                c.RA = 0x800193F0;
                MediEvil_game.func_80064148(c, memory);
            }
            c.RA = m.ReadU32(c.SP + 16);
            c.V0 = 0;
            c.SP = c.SP + 24;
            return;
        }
    }
}
