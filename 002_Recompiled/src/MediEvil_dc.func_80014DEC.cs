/*
 * Runs state 3 on each call until it switches to state 4. It counts down S2+476 or, once that is
 * spent, calls func_800483F8. A match between the word at base-9712 and an entry from either of
 * two listed records decrements S2+466 and can call func_80048548(135, 1). The wait continues or
 * ends based on S1 and on S2+466 and S2+494. Each call advances a phase at S2+478 that drives
 * several byte values, grows halfwords 480..484, and reapplies the transform and position writes
 * of func_80014B40.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using Recompiled;

namespace Recompiled {
    public static partial class MediEvil_dc {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014DEC(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 4580u);
            c.V0 = c.V0 & 3u;
            if (c.V0 != 0) {
                c.A0 = 1u;
            }
            else {
                c.A0 = 1u;
                c.A1 = 0;
                c.RA = 2147569164u;
                MediEvil_game.func_80023058(c, m);
            }
            // The count is tested signed and decremented unsigned. A positive count drops by one.
            // Zero or below calls func_800483F8 with S1, the word at 2147614720-12048, zero in A2
            // and A3, and zero at SP+16.
            c.V0 = (uint)(short)mem.ReadU16(c.S2 + 476u); // Signed
            c.V1 = mem.ReadU16(c.S2 + 476u);
            if ((int)c.V0 > 0) {
                c.V0 = c.V1 - 1;
                mem.WriteU16(c.S2 + 476u, (ushort)c.V0);
                // A1 holds the base on both paths for the reads at base-8160.
                c.A1 = 2148466688u;
            }
            else {
                c.V0 = (uint)((int)c.V1 - 1);
                c.A0 = c.S1;
                c.A2 = 0;
                c.V0 = 2147614720u;
                c.A1 = mem.ReadU32(c.V0 - 12048u);
                c.A3 = c.A2;
                mem.WriteU32(c.SP + 16u, 0);
                c.RA = 2147569208u;
                MediEvil_game.func_800483F8(c, m);
                c.A1 = 2148466688u;
            }
            // The record at base-8160 uses its signed halfword at 28 to index 4-byte entries from
            // offset 12; index 2 reads offset 20. If that entry differs from the word at
            // base-9712, the same lookup runs on the record at base-8156.
            c.V1 = mem.ReadU32(c.A1 - 8160u);
            c.A0 = 2148466688u;
            c.V0 = (uint)(short)mem.ReadU16(c.V1 + 28u);
            c.A0 = mem.ReadU32(c.A0 - 9712u);
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = mem.ReadU32(c.V1 + 12u);
            if (c.A0 == c.V0) {
                c.A1 = c.A1 - 8160u;
            }
            else {
                c.A1 = c.A1 - 8160u;
                c.V0 = mem.ReadU32(c.A1 + 4u);
                c.V1 = (uint)(short)mem.ReadU16(c.V0 + 28u);
                c.V1 = c.V1 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = mem.ReadU32(c.V0 + 12u);
            }
            // On a match, S2+466 drops by one. The shift by 16 tests the new 16-bit value's sign,
            // and only a positive result sets S2+464 to 2 and calls func_80048548(135, 1).
            if (c.A0 == c.V0) {
                c.V0 = mem.ReadU16(c.S2 + 466u);
                c.V0 = c.V0 - 1u;
                mem.WriteU16(c.S2 + 466u, (ushort)c.V0);
                c.V0 = c.V0 << 16;
                if ((int)c.V0 <= 0) {
                    c.V0 = 2;
                }
                else {
                    c.V0 = 2;
                    mem.WriteU16(c.S2 + 464u, (ushort)c.V0);
                    c.A0 = 135;
                    c.A1 = 1;
                    c.RA = 2147569348u;
                    MediEvil_game.func_80048548(c, m);
                }
            }
            // The wait holds only if S1's signed byte at 54 is at least -1, its halfword at 88 is
            // not 1, S2+466 is positive, and S2+494 is still positive after its decrement.
            // Starting from 150, the wait lasts 149 decrements and ends on the 150th.
            bool stillWaiting = false;
            c.V0 = (uint)(sbyte)mem.ReadU8(c.S1 + 54u);
            c.V0 = (uint)(((int)c.V0 < -1) ? 1u : 0u);
            if (c.V0 != 0) {
                c.V0 = 1;
            }
            else {
                c.V0 = 1;
                c.V1 = (uint)(short)mem.ReadU16(c.S1 + 88u);
                if (c.V1 != c.V0) {
                    c.V0 = (uint)(short)mem.ReadU16(c.S2 + 466u);
                    if ((int)c.V0 > 0) {
                        c.V0 = mem.ReadU16(c.S2 + 494u);
                        c.V0 = c.V0 - 1u;
                        mem.WriteU16(c.S2 + 494u, (ushort)c.V0);
                        c.V0 = c.V0 << 16;
                        stillWaiting = (int)c.V0 > 0;
                        c.A0 = 2148401152u;
                    }
                }
            }
            // When the wait ends and S2+284 is not 0xFFFFFFFF, func_8006820C runs with it and 1,
            // then S2+284 is reset so the call is not repeated. State 4 is then written to S2+472.
            if (!stillWaiting) {
                c.A0 = mem.ReadU32(c.S2 + 284u);
                c.S0 = 0xFFFFFFFFu;
                if (c.A0 == c.S0) {
                    c.V0 = 4;
                }
                else {
                    c.V0 = 4;
                    c.A1 = 1;
                    c.RA = 2147569452u;
                    MediEvil_game.func_8006820C(c, m);
                    mem.WriteU32(c.S2 + 284u, c.S0);
                    c.V0 = 4;
                }
                mem.WriteU32(c.S2 + 472u, c.V0);
                c.A0 = 2148401152u;
            }
            // The phase advances by 128 modulo 4096, wrapping every 32 calls. It indexes 4-byte
            // entries of the table at A0+4576, whose first halfword is read signed.
            c.V0 = mem.ReadU16(c.S2 + 478u);
            c.A0 = c.A0 + 4576u;
            c.V0 = c.V0 + 128u;
            c.V0 = c.V0 & 4095u;
            mem.WriteU16(c.S2 + 478u, (ushort)c.V0);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = mem.ReadU16(c.V0);
            // The entry's absolute value shifted right by 5, plus 127, becomes the byte stored at
            // SP+72..74; an entry of ±4096 gives 255.
            c.V0 = c.V0 << 16;
            c.V1 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.V0 >> 31);
            c.V1 = c.V1 ^ c.V0;
            c.V1 = c.V1 - c.V0;
            c.V1 = (uint)((int)c.V1 >> 5);
            c.A1 = c.V1 + 127;
            mem.WriteU8(c.SP + 72u, (byte)c.A1);
            mem.WriteU8(c.SP + 73u, (byte)c.A1);
            mem.WriteU8(c.SP + 74u, (byte)c.A1);
            c.V0 = mem.ReadU16(c.S2 + 478u);
            c.V1 = mem.ReadU32(c.S2 + 488u);
            c.V0 = c.V0 & 4095u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            // The same entry's absolute value times 255 (x<<8 minus x), shifted right by 12, goes
            // to bytes 1 and 2 behind the record's pointer at offset 8, with byte 0 set to 0; 4096
            // gives 255.
            c.V0 = mem.ReadU16(c.V0);
            c.V1 = mem.ReadU32(c.V1 + 8u);
            c.V0 = c.V0 << 16;
            mem.WriteU8(c.V1, (byte)0);
            c.V1 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.V0 >> 31);
            c.V1 = c.V1 ^ c.V0;
            c.V1 = c.V1 - c.V0;
            c.V0 = c.V1 << 8;
            c.A0 = mem.ReadU32(c.S2 + 488u);
            c.V0 = c.V0 - c.V1;
            c.V1 = mem.ReadU32(c.A0 + 8u);
            c.A1 = (uint)((int)c.V0 >> 12);
            mem.WriteU8(c.V1 + 1u, (byte)c.A1);
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.V0 = mem.ReadU32(c.V0 + 8u);
            mem.WriteU8(c.V0 + 2u, (byte)c.A1);
            // While S2+464 is positive, it counts down and both words at 16 and 20 of the S2+460
            // record take the word at base-10560. At zero or below, word 16 takes the SP+72 word
            // and word 20 takes offset 364 of the record at base-9292.
            c.V0 = (uint)(short)mem.ReadU16(c.S2 + 464u);
            c.V1 = mem.ReadU16(c.S2 + 464u);
            if ((int)c.V0 <= 0) {
                c.V0 = (uint)((int)c.V1 - 1);
                c.V1 = mem.ReadU32(c.S2 + 460u);
                c.V0 = mem.ReadU32(c.SP + 72u);
                mem.WriteU32(c.V1 + 16u, c.V0);
                c.V0 = 2148466688u;
                c.V0 = mem.ReadU32(c.V0 - 9292u);
                c.V1 = mem.ReadU32(c.S2 + 460u);
                c.V0 = mem.ReadU32(c.V0 + 364u);
                mem.WriteU32(c.V1 + 20u, c.V0);
            }
            else {
                c.V0 = (uint)((int)c.V1 - 1);
                c.V1 = mem.ReadU32(c.S2 + 460u);
                c.A0 = 2148466688u;
                mem.WriteU16(c.S2 + 464u, (ushort)c.V0);
                c.V0 = mem.ReadU32(c.A0 - 10560u);
                mem.WriteU32(c.V1 + 16u, c.V0);
                c.V1 = mem.ReadU32(c.S2 + 460u);
                c.V0 = mem.ReadU32(c.A0 - 10560u);
                mem.WriteU32(c.V1 + 20u, c.V0);
            }
            // Grows in steps of 256: halfword 482 first until it reaches 2048, then 480 and 484
            // together while 480 is below 2048. From 0, 482 takes 8 calls; from 512, 480 takes 6
            // more.
            c.V0 = (uint)(short)mem.ReadU16(c.S2 + 482u);
            c.V1 = mem.ReadU16(c.S2 + 482u);
            c.V0 = (uint)(((int)c.V0 < 2048) ? 1u : 0u);
            if (c.V0 == 0) {
                c.V0 = c.V1 + 256u;
                c.V0 = (uint)(short)mem.ReadU16(c.S2 + 480u);
                c.V1 = mem.ReadU16(c.S2 + 480u);
                c.V0 = (uint)(((int)c.V0 < 2048) ? 1u : 0u);
                if (c.V0 == 0) {
                    c.V1 = c.V1 + 256u;
                }
                else {
                    c.V1 = c.V1 + 256u;
                    c.V0 = mem.ReadU16(c.S2 + 484u);
                    mem.WriteU16(c.S2 + 480u, (ushort)c.V1);
                    c.V0 = c.V0 + 256u;
                    mem.WriteU16(c.S2 + 484u, (ushort)c.V0);
                }
            }
            else {
                c.V0 = c.V1 + 256u;
                mem.WriteU16(c.S2 + 482u, (ushort)c.V0);
            }
            // Repeats func_80014B40's transform and position sequence, with S0 holding the S2+24
            // block.
            c.A0 = c.SP + 24u;
            c.S0 = c.S2 + 24u;
            mem.WriteU16(c.SP + 24u, (ushort)0);
            c.V0 = mem.ReadU16(c.S2 + 492u);
            c.A1 = c.S0;
            mem.WriteU16(c.SP + 28u, (ushort)0);
            mem.WriteU16(c.SP + 26u, (ushort)c.V0);
            c.RA = 2147569832u;
            MediEvil_game.func_800A7A3C(c, m);
            c.V0 = mem.ReadU16(c.S2 + 480u);
            c.A0 = 2148466688u;
            mem.WriteU16(c.A0 + 14788u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S2 + 482u);
            c.A0 = c.A0 + 14788u;
            mem.WriteU16(c.A0 + 8u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S2 + 484u);
            c.A1 = c.S0;
            mem.WriteU16(c.A0 + 16u, (ushort)c.V0);
            c.RA = 2147569872u;
            MediEvil_game.func_800A4F4C(c, m);
            c.A0 = c.S0;
            c.A1 = 2147614720u;
            c.A1 = c.A1 - 12044u;
            c.A2 = c.SP + 32u;
            c.RA = 2147569892u;
            MediEvil_game.func_800A4880(c, m);
            c.A0 = mem.ReadU32(c.SP + 32u);
            c.V0 = mem.ReadU32(c.S2 + 44u);
            c.A0 = c.A0 + c.V0;
            c.V0 = mem.ReadU32(c.SP + 36u);
            mem.WriteU32(c.SP + 32u, c.A0);
            c.V1 = mem.ReadU32(c.S2 + 48u);
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.SP + 36u, c.V0);
            c.V0 = mem.ReadU32(c.SP + 40u);
            c.V1 = mem.ReadU32(c.S2 + 52u);
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.SP + 40u, c.V0);
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.V0 = mem.ReadU32(c.V0 + 32u);
            mem.WriteU32(c.V0 + 60u, c.A0);
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.V1 = mem.ReadU32(c.V0 + 32u);
            c.V0 = mem.ReadU32(c.SP + 36u);
            mem.WriteU32(c.V1 + 64u, c.V0);
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.V1 = mem.ReadU32(c.V0 + 32u);
            c.V0 = mem.ReadU32(c.SP + 40u);
            mem.WriteU32(c.V1 + 68u, c.V0);
            // The fixed block's words 36..44 again fill offsets 92..100.
            c.V0 = 528482304u;
            c.V1 = mem.ReadU32(c.S2 + 488u);
            c.A0 = mem.ReadU32(c.V0 + 164u);
            c.V1 = mem.ReadU32(c.V1 + 32u);
            c.V0 = mem.ReadU32(c.A0 + 36u);
            mem.WriteU32(c.V1 + 92u, c.V0);
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.V1 = mem.ReadU32(c.V0 + 32u);
            c.V0 = mem.ReadU32(c.A0 + 40u);
            mem.WriteU32(c.V1 + 96u, c.V0);
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.V1 = mem.ReadU32(c.V0 + 32u);
            c.V0 = mem.ReadU32(c.A0 + 44u);
            mem.WriteU32(c.V1 + 100u, c.V0);
            // Restores S0–S2 and RA, pops 96 bytes and returns 0 in V0.
            c.RA = mem.ReadU32(c.SP + 92u);
            c.S2 = mem.ReadU32(c.SP + 88u);
            c.S1 = mem.ReadU32(c.SP + 84u);
            c.S0 = mem.ReadU32(c.SP + 80u);
            c.V0 = 0;
            c.SP = c.SP + 96u;
            return;
        }
    }
}
