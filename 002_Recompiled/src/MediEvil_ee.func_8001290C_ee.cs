/*
 * Steps the object's value at offset 8 by 128 toward a per-index limit, then handles a countdown
 * and periodic calls. The direction is the word at offset 12. The dispatched routine refreshes it
 * unless the word at offset 80, reached through 0x800F0000 − 9412 and 1328, has a bit of
 * 0x10100000 set. On reaching the limit the value is clamped and func_80046D74(3, 1) runs.
 * func_8006820C(word, 1) also runs when the word at offset 92 is not −1. func_80012AEC then uses
 * the new value. The counter at offset 98 of the base+164 record and a result of func_800A43B8
 * gate the remaining calls.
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
    public static void func_8001290C_ee(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        // addiu $sp, $sp, -0x20
        c.SP = c.SP - 32u;
        c.V0 = 2148466688u; // 0x800F0000
        c.V0 = a.ReadU32(c.V0 - 9412u);
        c.V1 = 528482304u;
        // sw $ra, 0x18($sp)
        a.WriteU32(c.SP + 24u, c.RA);
        // sw $s1, 0x14($sp)
        a.WriteU32(c.SP + 20u, c.S1);
        // sw $s0, 0x10($sp)
        a.WriteU32(c.SP + 16u, c.S0);
        c.V0 = a.ReadU32(c.V0 + 1328u);
        c.A0 = 269484032u; // 0x10100000
        c.V0 = a.ReadU32(c.V0 + 80u);
        c.V1 = a.ReadU32(c.V1 + 164u);
        c.V0 = c.V0 & c.A0;
        c.A0 = a.ReadU32(c.V1 + 12u);
        c.S0 = a.ReadU32(c.V1 + 144u);
        c.S1 = a.ReadU8(c.A0 + 6u);
        if (c.V0 == 0u) {
            c.RA = 2147559768u;
            Dispatcher.Call(c, m, 2147560808u);
            // sw   $v0, 0xc($s0)
            a.WriteU32(c.S0 + 12u, c.V0);
        }
        c.V1 = a.ReadU32(c.S0 + 12u);
        c.V0 = 1u;
        bool limitReached;
        // Any direction other than 1 decrements toward the entry at 0x80020000 − 21320 + 4·index.
        // Direction 1 increments toward the entry 8 bytes further on, and both comparisons are
        // signed. For example, with value 300 and lower limit 256, 172 is stored; on the next call
        // 256 < 172 fails and the value is set to 256.
        if (c.V1 != c.V0) {
            c.V0 = 2147614720u; // 0x80020000
            c.V0 = c.V0 - 21320u;
            c.V1 = c.S1 & 255u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.A0 = a.ReadU32(c.S0 + 8u);
            c.V1 = a.ReadU32(c.V1);
            c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
            limitReached = c.V0 == 0u;
            c.V0 = c.A0 - 128u;
            if (!limitReached) {
                // sw   $v0, 0x8($s0)
                a.WriteU32(c.S0 + 8u, c.V0);
            }
        } else {
            c.V0 = 2147614720u; // 0x80020000
            c.V0 = 2147614720u; // 0x80020000
            c.V0 = c.V0 - 21312u;
            c.V1 = c.S1 & 255u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.A0 = a.ReadU32(c.S0 + 8u);
            c.V1 = a.ReadU32(c.V1);
            c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
            limitReached = c.V0 == 0u;
            c.V0 = c.A0 + 128u;
            if (!limitReached) {
                // sw   $v0, 0x8($s0)
                a.WriteU32(c.S0 + 8u, c.V0);
            }
        }
        // V1 still holds the table entry, so the clamp writes the limit itself.
        if (limitReached) {
            c.A0 = 3u;
            c.A1 = 1u;
            // sw   $v1, 0x8($s0)
            a.WriteU32(c.S0 + 8u, c.V1);
            c.RA = 2147559904u;
            MediEvil_game.func_80046D74(c, m);
            c.A0 = a.ReadU32(c.S0 + 92u);
            c.V0 = uint.MaxValue; // 0xffffffff
            if (c.A0 != c.V0) {
                c.A1 = 1u;
                c.RA = 2147559928u;
                MediEvil_game.func_8006820C(c, m);
            }
        }
        // func_80012AEC reads offset 8, so it has to run after the step or clamp.
        c.S1 = 528482304u;
        c.RA = 2147559936u;
        func_80012AEC(c, m);
        c.V0 = a.ReadU32(c.S1 + 164u);
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 98u);
        // When the signed counter at offset 98 is zero or negative, func_80048548(124, 1) runs.
        // Its result is kept at offset 92 of the object data, and the counter restarts at 35.
        if ((int)c.V0 > 0) {
            c.A0 = 124u;
        } else {
            c.A0 = 124u;
            c.A1 = 1u;
            c.RA = 2147559968u;
            MediEvil_game.func_80048548(c, m);
            c.V1 = a.ReadU32(c.S1 + 164u);
            // sw   $v0, 0x5c($s0)
            a.WriteU32(c.S0 + 92u, c.V0);
            c.V0 = 35u;
            a.WriteU16(c.V1 + 98u, (ushort)c.V0);
        }
        c.A1 = a.ReadU32(c.S1 + 164u);
        // Computes the signed remainder by 10 without a divide. Multiplying n by 0x66666667,
        // shifting HI right by 2 and subtracting the sign bit gives n/10. For n = 30, HI is 12,
        // the quotient 3 and the remainder 0, so func_80023058(4, record+36) runs. For n = 35, HI
        // is 14, the quotient 3 and the remainder 5, so there is no call.
        c.V1 = 1717960704u;
        c.V0 = a.ReadU16(c.A1 + 98u);
        c.V1 = c.V1 | 26215u;
        c.V0 = c.V0 << 16;
        c.A0 = (uint)((int)c.V0 >> 16);
        long efmMult = (long)(int)c.A0 * (long)(int)c.V1;
        c.LO = (uint)efmMult;
        c.HI = (uint)(efmMult >> 32);
        c.V0 = (uint)((int)c.V0 >> 31);
        c.A2 = c.HI;
        c.V1 = (uint)((int)c.A2 >> 2);
        c.V1 = c.V1 - c.V0;
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 1;
        c.A0 = c.A0 - c.V0;
        c.A0 = c.A0 << 16;
        if (c.A0 != 0u) {
            c.A0 = 4u;
        } else {
            c.A0 = 4u;
            c.A1 = c.A1 + 36u;
            c.RA = 2147560064u;
            MediEvil_game.func_80023058(c, m);
        }
        c.RA = 2147560072u;
        MediEvil_game.func_800A43B8(c, m);
        // Only results of func_800A43B8 whose low five bits are zero trigger func_80048548(175,
        // 1); 64 does, 65 does not.
        c.V0 = c.V0 & 31u;
        if (c.V0 != 0u) {
            c.A0 = 175u;
        } else {
            c.A0 = 175u;
            c.A1 = 1u;
            c.RA = 2147560092u;
            MediEvil_game.func_80048548(c, m);
        }
        // lw   $ra, 0x18($sp)
        c.RA = a.ReadU32(c.SP + 24u);
        // lw   $s1, 0x14($sp)
        c.S1 = a.ReadU32(c.SP + 20u);
        // lw   $s0, 0x10($sp)
        c.S0 = a.ReadU32(c.SP + 16u);
        // V0 is 0 on return.
        c.V0 = 0u;
        // addiu $sp, $sp, 0x20
        c.SP = c.SP + 32u;
        return;
    }
}
