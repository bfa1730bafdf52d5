/*
 * Works on the object whose pointer is stored at offset 164 of the block at 0x1F800000. If that
 * object's signed halfword at +98 is zero, func_80064148 is called first with a fixed address.
 * Bits 0x20000 and 0x40000 of the object's word at +84 then set or clear bit 0 of a halfword in
 * two 104-byte entries, which are reached through the object's pointer at +144. When bit 0x40000
 * is set, the function also builds a parameter record on the stack, gets a value from
 * func_8002B980, passes it to twenty func_80053CC0 calls at jittered positions, and hands it to
 * func_8002BA9C. Every path ends with func_8003F4EC.
 */
using System;
using ZalriVel.Runtime.Context;
using MediEvil_game = Recompiled.MediEvil_game;
namespace Recompiled {
    public static partial class MediEvil_ee {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800190F8(CpuContext c, ZalriVel.Runtime.Memory.IMemory memory) {
            ZalriVel.Runtime.Memory.PSMemory m = (ZalriVel.Runtime.Memory.PSMemory)memory;
            // Opens a 72-byte frame and saves S0, S1, S2 and RA at +56..+68, because the body
            // reuses these registers and every call overwrites RA; they are restored at the end.
            c.SP = c.SP - 72;
            m.WriteU32(c.SP + 56, c.S0);
            c.S0 = 0x1F800000;
            c.V0 = m.ReadU32(c.S0 + 164);
            m.WriteU32(c.SP + 68, c.RA);
            m.WriteU32(c.SP + 64, c.S2);
            m.WriteU32(c.SP + 60, c.S1);
            // The halfword is sign-extended, but only the zero test matters: any nonzero bit
            // pattern, 0x8000 included, skips the call below.
            c.V1 = (uint)(short)m.ReadU16(c.V0 + 98);
            // S1 holds the object's pointer at +144 across the calls, and both flag loops go
            // through its word at +4 to reach the entry array.
            c.S1 = m.ReadU32(c.V0 + 144);
            if (c.V1 != 0) {
                // Only A0 is loaded on this path; no call is made.
                c.A0 = 0x80020000;
            } else {
                c.A0 = 0x80020000;
                c.A0 = c.A0 - 0x4AE4;
                c.A1 = 0;
                c.RA = 0x80019130;
                MediEvil_game.func_80064148(c, memory);
            }
            c.V0 = m.ReadU32(c.S0 + 164);
            c.V0 = m.ReadU32(c.V0 + 84);
            c.V1 = 0x00020000;
            // Bit 0x20000 of the object's word at +84 selects the loop that sets bit 0 in each
            // entry.
            c.V0 = c.V0 & c.V1;
            if (c.V0 == 0) {
                c.S0 = 0;
            } else {
                c.S0 = 0;
                c.A0 = c.S0;
                // Runs exactly twice: S0 counts 1 then 2, and A0 is the entry's byte offset, 0
                // then 104. Each pass re-reads the array base from (*(S1+4))+32, so entry k's flag
                // halfword is at base + 104*k + 28.
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, memory);
                    c.V0 = m.ReadU32(c.S1 + 4);
                    c.V1 = m.ReadU32(c.V0 + 32);
                    c.S0 = c.S0 + 1;
                    c.V1 = c.A0 + c.V1;
                    c.V0 = m.ReadU16(c.V1 + 28);
                    // Only bit 0 is set; the other 15 bits of the halfword are kept.
                    c.V0 = c.V0 | 1;
                    m.WriteU16(c.V1 + 28, (ushort)(c.V0 & 0xFFFF));
                    c.V0 = (c.S0 < 2) ? 1u : 0u;
                    if (c.V0 == 0) break;
                    c.A0 = c.A0 + 104;
                }
                c.A0 = c.A0 + 104;
            }
            c.V0 = 0x1F800000;
            c.V0 = m.ReadU32(c.V0 + 164);
            c.V0 = m.ReadU32(c.V0 + 84);
            c.V1 = 0x00040000;
            // This bit is tested separately from 0x20000, so with both bits set, bit 0 is first
            // set and then cleared in the same call.
            c.V0 = c.V0 & c.V1;
            if (c.V0 == 0) {
                c.S0 = 0;
            } else {
                c.S0 = 0;
                c.A0 = c.S0;
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, memory);
                    c.V0 = m.ReadU32(c.S1 + 4);
                    c.V1 = m.ReadU32(c.V0 + 32);
                    c.S0 = c.S0 + 1;
                    c.V1 = c.A0 + c.V1;
                    c.V0 = m.ReadU16(c.V1 + 28);
                    // Masking with 0xFFFE clears bit 0 and keeps the rest.
                    c.V0 = c.V0 & 0xFFFE;
                    m.WriteU16(c.V1 + 28, (ushort)(c.V0 & 0xFFFF));
                    c.V0 = (c.S0 < 2) ? 1u : 0u;
                    if (c.V0 == 0) break;
                    c.A0 = c.A0 + 104;
                }
                c.A0 = c.A0 + 104;
                c.V0 = 0x800F0000;
                c.V0 = m.ReadU32(c.V0 - 0x24C4);
                c.A0 = c.SP + 40;
                // S1 now switches to another object: the pointer at +1328 of the record named by
                // the global word at 0x800F0000-0x24C4. The 20-pass loop reads this object's
                // fields at +8, +36, +40 and +44.
                c.S1 = m.ReadU32(c.V0 + 1328);
                c.S0 = 0;
                c.A1 = m.ReadU32(c.S1 + 128);
                c.V0 = 0x200;
                // Before func_8002B980 runs, this object gets the halfword 0x200 at +48, and bit
                // 0x20000 is ORed into the word its pointer at +128 names.
                m.WriteU16(c.S1 + 48, (ushort)(c.V0 & 0xFFFF));
                c.V0 = m.ReadU32(c.A1);
                c.V1 = 0x00020000;
                c.V0 = c.V0 | c.V1;
                m.WriteU32(c.A1, c.V0);
                // Builds the record at SP+40..SP+50 that A0 points at: bytes 9, 14, 0, 0 at
                // +40..+43, the word 0xFFFFFFFF at +44, and 0xFF in each of +48, +49 and +50.
                c.V0 = 9;
                m.WriteU8(c.SP + 40, (byte)c.V0);
                c.V0 = 14;
                m.WriteU8(c.SP + 41, (byte)c.V0);
                c.V0 = 0xFFFFFFFF;
                m.WriteU32(c.SP + 44, c.V0);
                c.V0 = 0xFF;
                m.WriteU8(c.SP + 42, (byte)0);
                m.WriteU8(c.SP + 43, (byte)0);
                m.WriteU8(c.SP + 48, (byte)c.V0);
                m.WriteU8(c.SP + 49, (byte)c.V0);
                m.WriteU8(c.SP + 50, (byte)c.V0);
                c.RA = 0x80019238;
                MediEvil_game.func_8002B980(c, memory);
                // S2 keeps func_8002B980's result. It is the first argument to every func_80053CC0
                // call and to func_8002BA9C after the loop.
                c.S2 = c.V0;
                // Runs twenty times as S0 counts 1..20. Each pass builds offsets at SP+24, SP+28
                // and SP+32, adds them to the object's words at +36, +40 and +44, and passes SP+24
                // as A1.
                do {
                    ZalriVel.Runtime.Interrupts.Poll(c, memory);
                    c.S0 = c.S0 + 1;
                    c.RA = 0x80019244;
                    MediEvil_game.func_800A43B8(c, memory);
                    // Masking to 7 bits and subtracting 0x40 gives an offset in -64..63. For
                    // example, a returned 0x85 becomes 5 - 64 = -59.
                    c.V0 = c.V0 & 0x7F;
                    c.V0 = c.V0 - 0x40;
                    m.WriteU32(c.SP + 24, c.V0);
                    c.RA = 0x80019254;
                    MediEvil_game.func_800A43B8(c, memory);
                    c.V1 = m.ReadU32(c.S1 + 8);
                    c.V1 = (uint)(short)m.ReadU16(c.V1 + 88);
                    // A zero divisor skips the division, so HI keeps whatever value it held
                    // earlier and that value is used below. The 0x80000000 / -1 case is handled on
                    // its own because C# throws on that overflow; it yields LO 0x80000000 and HI
                    // 0.
                    if (c.V1 != 0) {
                        if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF) {
                            c.LO = 0x80000000;
                            c.HI = 0;
                        } else {
                            c.LO = (uint)((int)c.V0 / (int)c.V1);
                            c.HI = (uint)((int)c.V0 % (int)c.V1);
                        }
                    }
                    // Only the remainder is used, negated. For example, a returned 100 with a
                    // divisor of 30 leaves 10, and SP+28 gets -10. C# % truncates toward zero, so
                    // -7 % 3 = -1, which is stored as 1.
                    c.V1 = c.HI;
                    c.V1 = 0u - c.V1;
                    m.WriteU32(c.SP + 28, c.V1);
                    c.RA = 0x8001927C;
                    MediEvil_game.func_800A43B8(c, memory);
                    c.V0 = c.V0 & 0x7F;
                    c.V0 = c.V0 - 0x40;
                    // A2 and A3 are fixed addresses passed unchanged on every pass; the fifth
                    // argument is the zero word at SP+16.
                    c.A2 = 0x800E0000;
                    c.A3 = 0x800F0000;
                    c.V1 = m.ReadU32(c.SP + 24);
                    c.A2 = c.A2 + 0x1030;
                    m.WriteU32(c.SP + 32, c.V0);
                    c.A0 = m.ReadU32(c.S1 + 36);
                    c.A3 = c.A3 - 0x263C;
                    c.V1 = c.V1 + c.A0;
                    m.WriteU32(c.SP + 24, c.V1);
                    c.V1 = m.ReadU32(c.SP + 28);
                    c.A1 = m.ReadU32(c.S1 + 40);
                    c.A0 = c.S2;
                    c.V1 = c.V1 + c.A1;
                    m.WriteU32(c.SP + 28, c.V1);
                    c.V1 = m.ReadU32(c.S1 + 44);
                    c.A1 = c.SP + 24;
                    c.V0 = c.V0 + c.V1;
                    m.WriteU32(c.SP + 32, c.V0);
                    m.WriteU32(c.SP + 16, 0);
                    c.RA = 0x800192D4;
                    MediEvil_game.func_80053CC0(c, memory);
                    c.V0 = (c.S0 < 20) ? 1u : 0u;
                } while (c.V0 != 0);
                // After the twentieth pass, the same S2 value goes to func_8002BA9C, and then
                // func_8004E820 is called with a fixed address.
                c.A0 = c.S2;
                c.RA = 0x800192E8;
                MediEvil_game.func_8002BA9C(c, memory);
                c.A0 = 0x80020000;
                c.A0 = c.A0 - 0x2570;
                c.RA = 0x800192F4;
                MediEvil_game.func_8004E820(c, memory);
            }
            // Reached on every path, whether or not either flag bit was set.
            c.RA = 0x800192FC;
            MediEvil_game.func_8003F4EC(c, memory);
            c.RA = m.ReadU32(c.SP + 68);
            c.S2 = m.ReadU32(c.SP + 64);
            c.S1 = m.ReadU32(c.SP + 60);
            c.S0 = m.ReadU32(c.SP + 56);
            c.SP = c.SP + 72;
            return;
        }
    }
}
