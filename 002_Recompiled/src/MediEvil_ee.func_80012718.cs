/*
 * Reports changes in the object's match state through func_80046D74(2, 1) and can run a two-point
 * distance test. It first reads the word through the pointer at 0x800F0000 − 9412, offsets 1328,
 * 136, then 0. If that word equals the record at base+164, it stores whether the object's word at
 * offset 8 equals a table entry into offset 12, then reports. Otherwise it compares the dispatched
 * routine's result with offset 12: a different result is stored and reported, and an equal one can
 * lead to the distance test. V0 is 0 on return.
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
    public static void func_80012718(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        // addiu $sp, $sp, -0x28
        c.SP = c.SP - 40u;
        // sw $s1, 0x1c($sp)
        a.WriteU32(c.SP + 28u, c.S1);
        c.S1 = 528482304u;
        // sw $s2, 0x20($sp)
        a.WriteU32(c.SP + 32u, c.S2);
        c.S2 = 2148466688u; // 0x800F0000
        c.V1 = a.ReadU32(c.S2 - 9412u);
        c.V0 = a.ReadU32(c.S1 + 164u);
        // sw $ra, 0x24($sp)
        a.WriteU32(c.SP + 36u, c.RA);
        // sw $s0, 0x18($sp)
        a.WriteU32(c.SP + 24u, c.S0);
        c.V1 = a.ReadU32(c.V1 + 1328u);
        c.S0 = a.ReadU32(c.V0 + 144u);
        c.V1 = a.ReadU32(c.V1 + 136u);
        c.A0 = a.ReadU32(c.V0 + 12u);
        c.V1 = a.ReadU32(c.V1);
        // A1 is the byte at offset 6 of the record at offset 12 of the base+164 record, and it
        // indexes the 4-byte table below.
        c.A1 = a.ReadU8(c.A0 + 6u);
        if (c.V1 != c.V0) {
            c.A0 = 2u;
            c.RA = 2147559320u;
            // A0 = 2 is set before the dispatched call. Its V0 result is then compared with the
            // value already at offset 12 of the object data.
            Dispatcher.Call(c, m, 2147560808u);
            c.V1 = a.ReadU32(c.S0 + 12u);
            // If the result is unchanged, the distance test runs only when bit 0x40000000 of the
            // word at offset 80 of the base+164 record is set. T2 keeps that record for the later
            // call.
            if (c.V0 == c.V1) {
                c.A0 = 2u;
                c.T2 = a.ReadU32(c.S1 + 164u);
                c.V0 = a.ReadU32(c.T2 + 80u);
                c.V1 = 1073741824u; // 0x40000000
                c.V0 = c.V0 & c.V1;
                if (c.V0 != 0u) {
                    // The halfwords at 1754, 1756 and 1758 of the structure at 0x800F0000 − 9412
                    // form a point. They are subtracted from the object's halfwords at 76, 78, 80
                    // and then at 84, 86, 88. Each difference is cut to 16 bits and sign-extended
                    // before squaring, so 3 − 5 becomes −2 and squares to 4.
                    c.A0 = a.ReadU32(c.S2 - 9412u);
                    c.V0 = a.ReadU16(c.S0 + 76u);
                    c.V1 = a.ReadU16(c.A0 + 1754u);
                    c.V1 = c.V1 - c.V0;
                    c.V0 = c.V1 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    // Each product is read from LO only after the next difference is prepared. T1,
                    // T0 and A3 collect the first three squares, and A2, A0 and T4 the second
                    // three. Moving a LO read past the next multiply would take the wrong square.
                    long efmMult = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)efmMult;
                    c.HI = (uint)(efmMult >> 32);
                    c.A1 = c.A0 + 1754u;
                    // sh   $v1, 0x10($sp)
                    a.WriteU16(c.SP + 16u, (ushort)c.V1);
                    c.V1 = a.ReadU16(c.A1 + 2u);
                    c.V0 = a.ReadU16(c.S0 + 78u);
                    c.V1 = c.V1 - c.V0;
                    c.T1 = c.LO;
                    c.V0 = c.V1 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    long efmMult_0 = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)efmMult_0;
                    c.HI = (uint)(efmMult_0 >> 32);
                    // sh   $v1, 0x12($sp)
                    a.WriteU16(c.SP + 18u, (ushort)c.V1);
                    c.V1 = a.ReadU16(c.A1 + 4u);
                    c.V0 = a.ReadU16(c.S0 + 80u);
                    c.V1 = c.V1 - c.V0;
                    c.T0 = c.LO;
                    c.V0 = c.V1 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    long efmMult_1 = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)efmMult_1;
                    c.HI = (uint)(efmMult_1 >> 32);
                    // sh   $v1, 0x14($sp)
                    a.WriteU16(c.SP + 20u, (ushort)c.V1);
                    c.V1 = a.ReadU16(c.A0 + 1754u);
                    c.V0 = a.ReadU16(c.S0 + 84u);
                    c.V1 = c.V1 - c.V0;
                    c.A3 = c.LO;
                    c.V0 = c.V1 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    long efmMult_2 = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)efmMult_2;
                    c.HI = (uint)(efmMult_2 >> 32);
                    // sh   $v1, 0x10($sp)
                    a.WriteU16(c.SP + 16u, (ushort)c.V1);
                    c.V1 = a.ReadU16(c.A1 + 2u);
                    c.V0 = a.ReadU16(c.S0 + 86u);
                    c.V1 = c.V1 - c.V0;
                    c.A2 = c.LO;
                    c.V0 = c.V1 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    long efmMult_3 = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)efmMult_3;
                    c.HI = (uint)(efmMult_3 >> 32);
                    // sh   $v1, 0x12($sp)
                    a.WriteU16(c.SP + 18u, (ushort)c.V1);
                    c.V1 = a.ReadU16(c.A1 + 4u);
                    c.V0 = a.ReadU16(c.S0 + 88u);
                    c.V1 = c.V1 - c.V0;
                    c.A0 = c.LO;
                    c.V0 = c.V1 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    long efmMult_4 = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)efmMult_4;
                    c.HI = (uint)(efmMult_4 >> 32);
                    // sh   $v1, 0x14($sp)
                    a.WriteU16(c.SP + 20u, (ushort)c.V1);
                    // For the first sum, differences 3, 4 and 0 give 9 + 16 + 0 = 25. The limit is
                    // the word at offset 4 of the structure pointed to from 0x800F0000 − 5840,
                    // compared unsigned.
                    c.V1 = c.T1 + c.T0;
                    c.V0 = 2148466688u; // 0x800F0000
                    c.V0 = a.ReadU32(c.V0 - 5840u);
                    c.V1 = c.V1 + c.A3;
                    c.V0 = a.ReadU32(c.V0 + 4u);
                    c.A0 = c.A2 + c.A0;
                    // func_8004847C(record, 3) runs only when both sums exceed the limit. With
                    // limit 100 and sums 25 and 400, the first test already stops it.
                    c.V1 = (uint)(c.V0 < c.V1 ? 1 : 0);
                    c.T4 = c.LO;
                    if (c.V1 == 0u) {
                        c.A0 = c.A0 + c.T4;
                    } else {
                        c.A0 = c.A0 + c.T4;
                        c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                        if (c.V0 == 0u) {
                            c.A0 = c.T2;
                        } else {
                            c.A0 = c.T2;
                            c.A1 = 3u;
                            c.RA = 2147559664u;
                            MediEvil_game.func_8004847C(c, m);
                        }
                    }
                }
            } else {
                c.A0 = 2u;
                // sw   $v0, 0xc($s0)
                a.WriteU32(c.S0 + 12u, c.V0);
                c.A1 = 1u;
                c.RA = 2147559348u;
                MediEvil_game.func_80046D74(c, m);
            }
        } else {
            // The table at 0x80020000 − 21320 holds one word per index, so index 3 reads byte
            // offset 12. The xor followed by unsigned-below-1 gives 1 only when offset 8 equals
            // that entry, and 0 otherwise.
            c.A0 = 2u;
            c.V0 = 2147614720u; // 0x80020000
            c.V0 = c.V0 - 21320u;
            c.V1 = c.A1 << ((int)c.A0 & 31);
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU32(c.S0 + 8u);
            c.V1 = a.ReadU32(c.V1);
            c.A1 = 1u;
            c.V0 = c.V0 ^ c.V1;
            c.V0 = (uint)(c.V0 < c.A1 ? 1 : 0);
            // sw   $v0, 0xc($s0)
            a.WriteU32(c.S0 + 12u, c.V0);
            c.RA = 2147559304u;
            MediEvil_game.func_80046D74(c, m);
        }
        // lw   $ra, 0x24($sp)
        c.RA = a.ReadU32(c.SP + 36u);
        // lw   $s2, 0x20($sp)
        c.S2 = a.ReadU32(c.SP + 32u);
        // lw   $s1, 0x1c($sp)
        c.S1 = a.ReadU32(c.SP + 28u);
        // lw   $s0, 0x18($sp)
        c.S0 = a.ReadU32(c.SP + 24u);
        // V0 is cleared as the return value on every path.
        c.V0 = 0u;
        // addiu $sp, $sp, 0x28
        c.SP = c.SP + 40u;
        return;
    }
}
