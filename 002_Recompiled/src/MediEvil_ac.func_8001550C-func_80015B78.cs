/*
 * Five routines run a four-slot effect record reached through word +144 of the structure P whose
 * pointer sits at 0x1F800000+164. Each slot is 76 bytes from record+8: word +0 points to an object
 * whose halfword +10 bit 0x40 marks the slot finished, +24/+28/+32 hold a position, +36/+40/+44
 * velocity words whose inner signed halfwords are added each step, and +52/+54/+56 are 12-bit
 * angles with per-step deltas at +60/+62/+64. func_80015578 fills slots according to a mode byte
 * in P, and func_80015890 (mode 1) and func_80015B78 (mode 3) then advance fields only that setup
 * writes, so setup must come first. func_80015AD8 advances the record word +316 that mode 2
 * zeroes, and func_8001550C passes each slot's object word and two record header words to other
 * routines.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using static ZalriVel.Runtime.Interrupts;

public static partial class MediEvil_ac {
    /// <summary>
    /// Reads the record from P+144, calls func_80048214, gives record words +0 and +4 to
    /// func_8002BA9C, then passes each slot's word +0 to func_800A8EB4. S0, S1 and RA are saved in
    /// a 32-byte frame and restored before return.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001550C(CpuContext c, IMemory m) {
        var ram = (PSMemory)m;
        c.V0 = 0x1F800000u;
        c.V0 = ram.ReadU32(c.V0 + 164);
        c.SP -= 32;
        ram.WriteU32(c.SP + 24, c.RA);
        ram.WriteU32(c.SP + 20, c.S1);
        ram.WriteU32(c.SP + 16, c.S0);
        c.S0 = ram.ReadU32(c.V0 + 144);
        c.S1 = 0;
        c.RA = 0x80015530;
        MediEvil_game.func_80048214(c, m);
        c.A0 = ram.ReadU32(c.S0);
        c.RA = 0x8001553C;
        MediEvil_game.func_8002BA9C(c, m);
        c.A0 = ram.ReadU32(c.S0 + 4);
        // S0 now addresses slot 0, and the loop steps it by 76, so the fourth pass reads
        // record+8+3*76 = record+236.
        c.S0 = c.S0 + 8;
        c.RA = 0x80015548;
        MediEvil_game.func_8002BA9C(c, m);

        do {
            Poll(c, m);
            c.A0 = ram.ReadU32(c.S0);
            // The counter is raised before the compare, so S1 runs 1..4 and the body runs exactly
            // four times.
            c.S1 = c.S1 + 1;
            c.S0 = c.S0 + 76;
            c.RA = 0x80015558;
            MediEvil_game.func_800A8EB4(c, m);
            c.V0 = (uint)(c.S1 < 4u ? 1 : 0);
        } while (c.V0 != 0);
        c.RA = ram.ReadU32(c.SP + 24);
        c.S1 = ram.ReadU32(c.SP + 20);
        c.S0 = ram.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
        return;
    }

    /// <summary>
    /// Sets up the record according to the signed mode byte at P+92. Modes 1, 2 and 3 write memory.
    /// Any other value only restores the saved registers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015578(CpuContext c, IMemory m) {
        var ram = (PSMemory)m;
        c.SP -= 56;
        ram.WriteU32(c.SP + 24, c.S0);
        c.S0 = 0x1F800000u;
        c.A0 = ram.ReadU32(c.S0 + 164);
        c.V0 = 2;
        ram.WriteU32(c.SP + 52, c.RA);
        ram.WriteU32(c.SP + 48, c.S6);
        ram.WriteU32(c.SP + 44, c.S5);
        ram.WriteU32(c.SP + 40, c.S4);
        ram.WriteU32(c.SP + 36, c.S3);
        ram.WriteU32(c.SP + 32, c.S2);
        ram.WriteU32(c.SP + 28, c.S1);
        // Sign extension makes bytes 0x80..0xFF negative, so they fall into the below-3 branch,
        // where only 1 acts.
        c.V1 = (uint)(sbyte)ram.ReadU8(c.A0 + 92);
        c.S1 = ram.ReadU32(c.A0 + 144);
        if (c.V1 == c.V0) {
            c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
            // Mode 2 zeroes record+316, the word that func_80015AD8 raises by 0x50000 per call and
            // whose halfword at +318 it reads as an offset.
            ram.WriteU32(c.S1 + 316, 0);
            c.V0 = ram.ReadU32(c.A0 + 128);
            ram.WriteU16(c.V0 + 64, 0);
            c.RA = 0x800156B4;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = ram.ReadU32(c.S0 + 164);
            c.V1 = ram.ReadU32(c.V1 + 128);
            // func_800A43B8's result is cut to 12 bits (0..4095) before being stored as an angle
            // of the object at P+128.
            c.V0 = c.V0 & 0xFFF;
            ram.WriteU16(c.V1 + 66, (ushort)c.V0);
            c.RA = 0x800156CC;
            MediEvil_game.func_800A43B8(c, m);
            c.A0 = ram.ReadU32(c.S0 + 164);
            c.V1 = ram.ReadU32(c.A0 + 128);
            c.V0 = c.V0 & 0xFFF;
            ram.WriteU16(c.V1 + 68, (ushort)c.V0);
            c.A0 = ram.ReadU32(c.A0 + 128);
            c.V0 = ram.ReadU32(c.A0);
            // Bit 0x20000 is set in the object's first word only after its halfwords +64, +66 and
            // +68 are written.
            c.V1 = 0x20000;
            c.V0 = c.V0 | c.V1;
            ram.WriteU32(c.A0, c.V0);
        } else {
            c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
            if (c.V0 == 0) {
                c.V0 = 1;
                c.V0 = 3;
                if (c.V1 == c.V0) {
                    c.S3 = 0;
                    c.V0 = ram.ReadU32(c.A0 + 124);
                    c.V1 = ram.ReadU32(c.V0 + 4);
                    c.S2 = c.S1 + 8;
                    c.V0 = ram.ReadU16(c.V1 + 78);
                    c.S0 = c.S1 + 48;
                    // Sets bit 0 of halfword +78 in the object found through word +4 of the object
                    // at P+124.
                    c.V0 = c.V0 | 1;
                    ram.WriteU16(c.V1 + 78, (ushort)c.V0);
                    c.RA = 0x80015720;
                    MediEvil_game.func_800A43B8(c, m);
                    c.RA = 0x80015728;
                    // The first func_800A43B8 result is dropped. Only the second, masked to 12
                    // bits, seeds S4 as the starting table index.
                    MediEvil_game.func_800A43B8(c, m);
                    c.S4 = c.V0 & 0xFFF;
                    c.V0 = 0x800E0000u;
                    // S6 = 0x800E11E0 addresses a table of 4-byte entries (two signed halfwords),
                    // indexed by a 12-bit value times 4.
                    c.S6 = c.V0 + 4576;

                    // S2 walks the slots and S0 stays at slot+40, so S0-16 is slot+24 and S0+12 is
                    // slot+52.
                    while (true) {
                        Poll(c, m);
                        c.A0 = ram.ReadU32(c.S2);
                        c.S5 = 0x1F800000u;
                        c.V0 = ram.ReadU16(c.A0 + 10);
                        c.V1 = ram.ReadU32(c.S5 + 164);
                        c.V0 = c.V0 & 0xFFBFu;
                        // The 0xFFBF mask clears bit 0x40, so the step routines no longer skip
                        // this slot.
                        ram.WriteU16(c.A0 + 10, (ushort)c.V0);
                        c.V0 = ram.ReadU32(c.V1 + 36);
                        ram.WriteU32(c.S0 - 16, c.V0);
                        c.V0 = ram.ReadU32(c.V1 + 40);
                        ram.WriteU32(c.S0 - 12, c.V0);
                        c.V0 = ram.ReadU32(c.V1 + 44);
                        c.S3 = c.S3 + 1;
                        ram.WriteU32(c.S0 - 8, c.V0);
                        c.V0 = (uint)(short)ram.ReadU16(c.S1 + 312);
                        c.S2 = c.S2 + 76;
                        ram.WriteU16(c.S0 + 12, 0);
                        // Overwrites the copied P+40 at slot+28 with the signed halfword at
                        // record+312, so every slot starts exactly at the level where
                        // func_80015B78 finishes it.
                        ram.WriteU32(c.S0 - 12, c.V0);
                        c.RA = 0x80015784;
                        MediEvil_game.func_800A43B8(c, m);
                        c.V0 = c.V0 & 0xFFF;
                        ram.WriteU16(c.S0 + 14, (ushort)c.V0);
                        c.RA = 0x80015790;
                        MediEvil_game.func_800A43B8(c, m);
                        c.V0 = c.V0 & 0xFFF;
                        ram.WriteU16(c.S0 + 16, (ushort)c.V0);
                        ram.WriteU16(c.S0 + 20, 0);
                        c.RA = 0x800157A0;
                        MediEvil_game.func_800A43B8(c, m);
                        // (r & 0x1FF) - 256 gives a spin delta of -256..255; r & 0x1FF = 10 gives
                        // -246.
                        c.V0 = c.V0 & 0x1FFu;
                        c.V0 = c.V0 - 256;
                        ram.WriteU16(c.S0 + 22, (ushort)c.V0);
                        c.RA = 0x800157B0;
                        MediEvil_game.func_800A43B8(c, m);
                        c.V0 = c.V0 & 0x1FFu;
                        c.V0 = c.V0 - 256;
                        c.A0 = c.S4 << 2;
                        c.A0 = c.A0 + c.S6;
                        ram.WriteU16(c.S0 + 24, (ushort)c.V0);
                        // The index steps by 1024 mod 4096, so the four slots use entries a
                        // quarter of the table apart: start 3500 gives 3500, 428, 1452, 2476.
                        c.V0 = c.S4 + 1024;
                        c.V1 = (uint)(short)ram.ReadU16(c.A0);
                        c.S4 = c.V0 & 0xFFF;
                        // The shift-add computes 800 times the halfword: (v*3)<<3 = 24v, plus v =
                        // 25v, <<5 = 800v. A table value of 2 stores 1600 at slot+36.
                        c.V0 = c.V1 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 3;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 5;
                        ram.WriteU32(c.S0 - 4, c.V0);
                        c.V1 = (uint)(short)ram.ReadU16(c.A0 + 2);
                        // 0xFFE20000 puts -30 in the halfword func_80015B78 adds to slot+28 before
                        // adding 5 to it. By that arithmetic alone, slot+28 runs -30, -55, -75,
                        // -90, -100, -105, -105 … and is back at the level on the 13th step.
                        c.V0 = 0xFFE20000u;
                        ram.WriteU32(c.S0, c.V0);
                        c.V0 = c.V1 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 3;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 5;
                        ram.WriteU32(c.S0 + 4, c.V0);
                        c.V0 = (uint)(c.S3 < 4u ? 1 : 0);
                        if (c.V0 == 0) {
                            break;
                        }
                        c.S0 = c.S0 + 76;
                    }
                    c.S0 = c.S0 + 76;
                    c.A2 = 0;
                    c.V0 = 20;
                    // The fifth argument, 20, goes in the stack slot at SP+16. func_80054904 also
                    // gets record word +4, P and two zeros.
                    ram.WriteU32(c.SP + 16, c.V0);
                    c.A0 = ram.ReadU32(c.S1 + 4);
                    c.A1 = ram.ReadU32(c.S5 + 164);
                    c.A3 = c.A2;
                    c.RA = 0x80015834;
                    MediEvil_game.func_80054904(c, m);
                    c.A1 = 0;
                    c.A2 = c.A1;
                    ram.WriteU32(c.SP + 16, 0);
                    c.A0 = ram.ReadU32(c.S1 + 4);
                    c.A3 = c.A1;
                    c.RA = 0x8001584C;
                    MediEvil_game.func_80053CC0(c, m);
                    c.A0 = 120;
                    c.A1 = 1;
                    c.RA = 0x80015858;
                    // Mode 3 passes 1 with both 120 and 121 to func_80048548, whereas mode 1
                    // passes 121 with 0.
                    MediEvil_game.func_80048548(c, m);
                    c.A0 = 121;
                    c.A1 = 1;
                    c.RA = 0x80015868;
                    MediEvil_game.func_80048548(c, m);
                } else {
                    c.S3 = 0;
                }
            } else {
                c.V0 = 1;
                if (c.V1 == c.V0) {
                    c.S3 = 0;
                    c.S2 = c.S1 + 8;
                    // S1 = slot+72, the countdown field. Its offsets reach the other fields: S1-48
                    // = slot+24, S1-4 = slot+68.
                    c.S1 = c.S1 + 80;
                    c.S4 = c.S3;

                    while (true) {
                        Poll(c, m);
                        c.A0 = ram.ReadU32(c.S2);
                        c.V1 = 0x1F800000u;
                        c.V0 = ram.ReadU16(c.A0 + 10);
                        c.V1 = ram.ReadU32(c.V1 + 164);
                        c.V0 = c.V0 & 0xFFBFu;
                        ram.WriteU16(c.A0 + 10, (ushort)c.V0);
                        c.V0 = ram.ReadU32(c.V1 + 36);
                        ram.WriteU32(c.S1 - 48, c.V0);
                        c.V0 = ram.ReadU32(c.V1 + 40);
                        c.S3 = c.S3 + 1;
                        ram.WriteU32(c.S1 - 44, c.V0);
                        c.V1 = ram.ReadU32(c.V1 + 44);
                        c.V0 = 1;
                        // Zeroes all three velocity words and sets slot+68 to 1, which allows
                        // func_80015890 exactly one relaunch when the slot reaches the record+312
                        // level.
                        ram.WriteU32(c.S1 - 36, 0);
                        ram.WriteU32(c.S1 - 32, 0);
                        ram.WriteU32(c.S1 - 28, 0);
                        ram.WriteU32(c.S1 - 4, c.V0);
                        ram.WriteU16(c.S1 - 20, 0);
                        ram.WriteU32(c.S1 - 40, c.V1);
                        c.RA = 0x80015644;
                        MediEvil_game.func_800A43B8(c, m);
                        c.V0 = c.V0 & 0xFFF;
                        ram.WriteU16(c.S1 - 18, (ushort)c.V0);
                        c.RA = 0x80015650;
                        MediEvil_game.func_800A43B8(c, m);
                        c.A0 = c.S2 + 52;
                        c.S0 = c.S2 + 4;
                        c.A1 = c.S0;
                        c.V0 = c.V0 & 0xFFF;
                        ram.WriteU16(c.S1 - 16, (ushort)c.V0);
                        c.RA = 0x80015668;
                        // func_800A7A3C takes the angle triple at slot+52 and slot+4.
                        // func_800A8C80 then gets slot+4 and 0x8001B580 (0x80020000 - 0x4A80), the
                        // same pair func_80015890 repeats each step.
                        MediEvil_game.func_800A7A3C(c, m);
                        c.A0 = c.S0;
                        c.A1 = 0x80020000;
                        c.A1 = c.A1 - 0x4A80;
                        c.RA = 0x80015678;
                        MediEvil_game.func_800A8C80(c, m);
                        // The countdown at slot+72 becomes 0, 7, 14, 21 for slots 0..3, so the
                        // step routine releases them 7 calls apart.
                        ram.WriteU16(c.S1, (ushort)c.S4);
                        c.S4 = c.S4 + 7;
                        // The word write clears both slot+60 and slot+62, and slot+64 is cleared
                        // next, so mode-1 slots start without spin.
                        ram.WriteU32(c.S1 - 12, 0);
                        ram.WriteU16(c.S1 - 8, 0);
                        c.S1 = c.S1 + 76;
                        c.V0 = (uint)(c.S3 < 4u ? 1 : 0);
                        if (c.V0 == 0) {
                            break;
                        }
                        c.S2 = c.S2 + 76;
                    }
                    c.S2 = c.S2 + 76;
                    c.A0 = 121;
                    c.A1 = 0;
                    c.RA = 0x80015868;
                    MediEvil_game.func_80048548(c, m);
                } else {
                    c.S3 = 0;
                }
            }
        }
        c.RA = ram.ReadU32(c.SP + 52);
        c.S6 = ram.ReadU32(c.SP + 48);
        c.S5 = ram.ReadU32(c.SP + 44);
        c.S4 = ram.ReadU32(c.SP + 40);
        c.S3 = ram.ReadU32(c.SP + 36);
        c.S2 = ram.ReadU32(c.SP + 32);
        c.S1 = ram.ReadU32(c.SP + 28);
        c.S0 = ram.ReadU32(c.SP + 24);
        c.SP = c.SP + 56;
        return;
    }

    /// <summary>
    /// Steps the four mode-1 slots. A counting-down slot only decrements. A moving slot integrates
    /// position and spin and falls until it reaches the record+312 level, relaunches once, and is
    /// marked finished on its second arrival. Returns 0 in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015890(CpuContext c, IMemory m) {
        var ram = (PSMemory)m;
        c.SP -= 56;
        ram.WriteU32(c.SP + 24, c.S0);
        // S0 starts at 1 and any counting or moving slot resets it to 0. It stays 1 only when
        // every slot already had bit 0x40 set, which triggers func_80046D74(2, 1).
        c.S0 = 1;
        ram.WriteU32(c.SP + 36, c.S3);
        c.S3 = 0;
        c.V0 = 0x1F800000u;
        c.V0 = ram.ReadU32(c.V0 + 164);
        c.V1 = 0x800E0000u;
        ram.WriteU32(c.SP + 48, c.RA);
        ram.WriteU32(c.SP + 44, c.S5);
        ram.WriteU32(c.SP + 40, c.S4);
        ram.WriteU32(c.SP + 32, c.S2);
        ram.WriteU32(c.SP + 28, c.S1);
        c.S4 = ram.ReadU32(c.V0 + 144);
        c.S5 = c.V1 + 4576;
        c.S2 = c.S4 + 8;
        c.S1 = c.S4 + 80;

        while (true) {
            Poll(c, m);
            c.V0 = (uint)(short)ram.ReadU16(c.S1);
            c.V1 = ram.ReadU16(c.S1);
            // A nonzero countdown is decremented, and the slot does nothing else this call.
            if (c.V0 != 0) {
                c.V0 = c.V1 - 1u;
                ram.WriteU16(c.S1, (ushort)c.V0);
                c.S0 = 0;
            } else {
                c.V0 = c.V1 - 1u;
                c.V0 = ram.ReadU32(c.S2);
                c.V0 = ram.ReadU16(c.V0 + 10);
                c.V0 = c.V0 & 0x40u;
                // A slot whose object has bit 0x40 set is skipped entirely.
                if (c.V0 != 0) {
                    c.A0 = c.S2 + 52;
                } else {
                    c.A0 = c.S2 + 52;
                    c.S0 = c.S2 + 4;
                    c.A1 = c.S0;
                    // Position words gain the signed halfwords at slot+38, +42 and +46, which lie
                    // inside the velocity words at +36, +40 and +44. Then slot+40 gains 0x50000.
                    c.V1 = (uint)(short)ram.ReadU16(c.S1 - 34);
                    c.V0 = ram.ReadU32(c.S1 - 48);
                    c.A2 = (uint)(short)ram.ReadU16(c.S1 - 30);
                    c.A3 = (uint)(short)ram.ReadU16(c.S1 - 26);
                    c.V0 = c.V0 + c.V1;
                    ram.WriteU32(c.S1 - 48, c.V0);
                    c.V0 = ram.ReadU32(c.S1 - 44);
                    c.V1 = ram.ReadU32(c.S1 - 40);
                    c.V0 = c.V0 + c.A2;
                    c.V1 = c.V1 + c.A3;
                    ram.WriteU32(c.S1 - 40, c.V1);
                    c.V1 = ram.ReadU16(c.S1 - 20);
                    c.A2 = ram.ReadU16(c.S1 - 12);
                    c.A3 = 0x50000;
                    ram.WriteU32(c.S1 - 44, c.V0);
                    c.V0 = ram.ReadU32(c.S1 - 32);
                    c.V1 = c.V1 + c.A2;
                    c.A2 = ram.ReadU16(c.S1 - 18);
                    c.V0 = c.V0 + c.A3;
                    ram.WriteU32(c.S1 - 32, c.V0);
                    c.V0 = ram.ReadU16(c.S1 - 10);
                    // All three angles wrap modulo 4096 after adding their deltas.
                    c.V1 = c.V1 & 0xFFF;
                    ram.WriteU16(c.S1 - 20, (ushort)c.V1);
                    c.V1 = ram.ReadU16(c.S1 - 8);
                    c.A2 = c.A2 + c.V0;
                    c.V0 = ram.ReadU16(c.S1 - 16);
                    c.A2 = c.A2 & 0xFFF;
                    ram.WriteU16(c.S1 - 18, (ushort)c.A2);
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 & 0xFFF;
                    ram.WriteU16(c.S1 - 16, (ushort)c.V0);
                    c.RA = 0x80015988;
                    MediEvil_game.func_800A7A3C(c, m);
                    c.A0 = c.S0;
                    c.A1 = 0x80020000;
                    c.A1 = c.A1 - 0x4A80;
                    c.RA = 0x80015998;
                    MediEvil_game.func_800A8C80(c, m);
                    // The slot keeps moving while slot+28 is below, as a signed compare, the
                    // halfword at record+312.
                    c.A0 = (uint)(short)ram.ReadU16(c.S4 + 312);
                    c.V0 = ram.ReadU32(c.S1 - 44);
                    c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.S0 = 0;
                    } else {
                        c.S0 = 0;
                        c.V1 = ram.ReadU32(c.S1 - 4);
                        c.V0 = 1;
                        // On the first arrival (slot+68 == 1), slot+28 snaps to the level. A
                        // random table entry gives horizontal velocities of 160 times each
                        // halfword (v<<2 + v = 5v, <<5 = 160v). slot+40 gets -20 in its adding
                        // halfword, spin is re-randomised and slot+68 drops to 0. By that
                        // arithmetic the offset runs -20, -35, -45, -50, -50, -45, -35, -20, 0,
                        // reaching the level again on the ninth step.
                        if (c.V1 == c.V0) {
                            ram.WriteU32(c.S1 - 44, c.A0);
                            c.RA = 0x800159C8;
                            MediEvil_game.func_800A43B8(c, m);
                            c.V0 = c.V0 & 0xFFF;
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 + c.S5;
                            c.A0 = (uint)(short)ram.ReadU16(c.V0);
                            c.V1 = c.A0 << 2;
                            c.V1 = c.V1 + c.A0;
                            c.V1 = c.V1 << 5;
                            ram.WriteU32(c.S1 - 36, c.V1);
                            c.V1 = (uint)(short)ram.ReadU16(c.V0 + 2);
                            c.V0 = 0xFFEC0000u;
                            ram.WriteU32(c.S1 - 32, c.V0);
                            ram.WriteU16(c.S1 - 12, 0);
                            c.V0 = c.V1 << 2;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = c.V0 << 5;
                            ram.WriteU32(c.S1 - 28, c.V0);
                            c.RA = 0x80015A10;
                            MediEvil_game.func_800A43B8(c, m);
                            c.V0 = c.V0 & 0x1FFu;
                            c.V0 = c.V0 - 256;
                            ram.WriteU16(c.S1 - 10, (ushort)c.V0);
                            c.RA = 0x80015A20;
                            MediEvil_game.func_800A43B8(c, m);
                            c.V0 = c.V0 & 0x1FFu;
                            c.V0 = c.V0 - 256;
                            ram.WriteU16(c.S1 - 8, (ushort)c.V0);
                            ram.WriteU32(c.S1 - 4, 0);
                        } else {
                            // The second arrival marks the slot finished by setting bit 0x40.
                            c.V1 = ram.ReadU32(c.S2);
                            c.V0 = ram.ReadU16(c.V1 + 10);
                            c.V0 = c.V0 | 0x40u;
                            ram.WriteU16(c.V1 + 10, (ushort)c.V0);
                        }
                    }

                    c.V1 = ram.ReadU32(c.S1 - 4);
                    c.V0 = 1;
                    // Only slot 0, and only before its relaunch, calls func_80053CC0 with record
                    // word +0, its position at slot+24 and zeros. The relaunch clears slot+68
                    // first, so the bounce step already skips the call.
                    if (c.V1 == c.V0) {
                        if (c.S3 != 0) {
                            c.A1 = c.S2 + 24;
                        } else {
                            c.A1 = c.S2 + 24;
                            c.A2 = 0;
                            ram.WriteU32(c.SP + 16, 0);
                            c.A0 = ram.ReadU32(c.S4);
                            c.A3 = c.A2;
                            c.RA = 0x80015A78;
                            MediEvil_game.func_80053CC0(c, m);
                        }
                    }
                }
            }
            c.S3 = c.S3 + 1;
            c.S1 = c.S1 + 76;
            c.V0 = (uint)(c.S3 < 4u ? 1 : 0);
            if (c.V0 == 0) {
                break;
            }
            c.S2 = c.S2 + 76;
        }
        c.S2 = c.S2 + 76;
        c.V0 = 1;
        if (c.S0 != c.V0) {
            c.A0 = 2;
        } else {
            c.A0 = 2;
            c.A1 = c.V0;
            c.RA = 0x80015AB0;
            MediEvil_game.func_80046D74(c, m);
        }

        c.RA = ram.ReadU32(c.SP + 48);
        c.S5 = ram.ReadU32(c.SP + 44);
        c.S4 = ram.ReadU32(c.SP + 40);
        c.S3 = ram.ReadU32(c.SP + 36);
        c.S2 = ram.ReadU32(c.SP + 32);
        c.S1 = ram.ReadU32(c.SP + 28);
        c.S0 = ram.ReadU32(c.SP + 24);
        c.V0 = 0;
        c.SP = c.SP + 56;
        return;
    }

    /// <summary>
    /// Calls func_800485EC with P+36, P+44 and P+40 plus the signed halfword at record+318, then
    /// adds 0x50000 to record+316. Since +318 lies inside that word, the offset read by later calls
    /// changes each time, starting from the zero mode 2 writes. Returns 0 in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015AD8(CpuContext c, IMemory m) {
        var ram = (PSMemory)m;
        c.SP -= 32;
        ram.WriteU32(c.SP + 20, c.S1);
        c.S1 = 0x1F800000u;
        c.V0 = ram.ReadU32(c.S1 + 164);
        c.A3 = 1;
        ram.WriteU32(c.SP + 24, c.RA);
        ram.WriteU32(c.SP + 16, c.S0);
        c.S0 = ram.ReadU32(c.V0 + 144);
        c.A0 = ram.ReadU32(c.V0 + 36);
        c.A1 = ram.ReadU32(c.V0 + 40);
        c.V1 = (uint)(short)ram.ReadU16(c.S0 + 318);
        c.A2 = ram.ReadU32(c.V0 + 44);
        c.A1 = c.A1 + c.V1;
        c.RA = 0x80015B10;
        MediEvil_game.func_800485EC(c, m);
        c.V1 = 0x50000;
        c.V0 = ram.ReadU32(c.S0 + 316);
        c.A2 = ram.ReadU32(c.S1 + 164);
        c.V0 = c.V0 + c.V1;
        c.V1 = (uint)(short)ram.ReadU16(c.S0 + 312);
        ram.WriteU32(c.S0 + 316, c.V0);
        c.V0 = ram.ReadU32(c.A2 + 40);
        c.A1 = c.V1 - 100u;
        // Once P+40 is at least record+312 minus 100 (level 500 means P+40 >= 400), func_800485EC
        // is called again at exactly that height, followed by func_800482FC(0) and
        // func_80046D74(3, 1).
        c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
        if (c.V0 == 0) {
            c.A0 = ram.ReadU32(c.A2 + 36);
            c.A2 = ram.ReadU32(c.A2 + 44);
            c.A3 = 1;
            c.RA = 0x80015B4C;
            MediEvil_game.func_800485EC(c, m);
            c.A0 = 0;
            c.RA = 0x80015B54;
            MediEvil_game.func_800482FC(c, m);
            c.A0 = 3;
            c.A1 = 1;
            c.RA = 0x80015B60;
            MediEvil_game.func_80046D74(c, m);
        }
        c.RA = ram.ReadU32(c.SP + 24);
        c.S1 = ram.ReadU32(c.SP + 20);
        c.S0 = ram.ReadU32(c.SP + 16);
        c.V0 = 0;
        c.SP = c.SP + 32;
        return;
    }

    /// <summary>
    /// Steps the four mode-3 slots. Unlike func_80015890 there is no countdown, relaunch or
    /// func_800A8C80 call, and the angles advance after func_800A7A3C, so that call sees the
    /// previous step's angles. Returns 0 in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015B78(CpuContext c, IMemory m) {
        var ram = (PSMemory)m;
        c.V0 = 0x1F800000u;
        c.V0 = ram.ReadU32(c.V0 + 164);
        c.SP -= 40;
        ram.WriteU32(c.SP + 32, c.S4);
        // S4 starts at 1 and any slot still below the level clears it. If it survives all four
        // slots, func_8004847C(P, 3) runs.
        c.S4 = 1;
        ram.WriteU32(c.SP + 36, c.RA);
        ram.WriteU32(c.SP + 28, c.S3);
        ram.WriteU32(c.SP + 24, c.S2);
        ram.WriteU32(c.SP + 20, c.S1);
        ram.WriteU32(c.SP + 16, c.S0);
        c.S3 = ram.ReadU32(c.V0 + 144);
        c.S2 = 0;
        c.S1 = c.S3 + 8;
        c.S0 = c.S3 + 36;

        while (true) {
            Poll(c, m);
            c.V0 = ram.ReadU32(c.S1);
            c.V0 = ram.ReadU16(c.V0 + 10);
            c.V0 = c.V0 & 0x40;
            if (c.V0 != 0) {
                c.A0 = c.S1 + 52;
            } else {
                c.A0 = c.S1 + 52;
                c.A1 = c.S1 + 4;
                // S0 points at slot+28, so S0-4 is slot+24, S0+10/+14/+18 are the added halfwords,
                // and S0+12 is the velocity word at slot+40.
                c.V1 = (uint)(short)ram.ReadU16(c.S0 + 10);
                c.V0 = ram.ReadU32(c.S0 - 4);
                c.A2 = (uint)(short)ram.ReadU16(c.S0 + 14);
                c.A3 = (uint)(short)ram.ReadU16(c.S0 + 18);
                c.V0 = c.V0 + c.V1;
                ram.WriteU32(c.S0 - 4, c.V0);
                c.V0 = ram.ReadU32(c.S0);
                c.V1 = ram.ReadU32(c.S0 + 4);
                c.V0 = c.V0 + c.A2;
                ram.WriteU32(c.S0, c.V0);
                c.V0 = ram.ReadU32(c.S0 + 12);
                c.V1 = c.V1 + c.A3;
                ram.WriteU32(c.S0 + 4, c.V1);
                c.V1 = 0x50000;
                c.V0 = c.V0 + c.V1;
                ram.WriteU32(c.S0 + 12, c.V0);
                c.RA = 0x80015C14;
                MediEvil_game.func_800A7A3C(c, m);
                c.V1 = ram.ReadU16(c.S0 + 24);
                c.V0 = ram.ReadU16(c.S0 + 32);
                c.A0 = ram.ReadU16(c.S0 + 26);
                c.V1 = c.V1 + c.V0;
                c.V0 = ram.ReadU16(c.S0 + 34);
                c.V1 = c.V1 & 0xFFF;
                ram.WriteU16(c.S0 + 24, (ushort)c.V1);
                c.V1 = ram.ReadU16(c.S0 + 36);
                c.A0 = c.A0 + c.V0;
                c.V0 = ram.ReadU16(c.S0 + 28);
                c.A0 = c.A0 & 0xFFF;
                ram.WriteU16(c.S0 + 26, (ushort)c.A0);
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 & 0xFFF;
                ram.WriteU16(c.S0 + 28, (ushort)c.V0);
                c.V1 = (uint)(short)ram.ReadU16(c.S3 + 312);
                c.V0 = ram.ReadU32(c.S0);
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                // Reaching the level sets bit 0x40. A slot that finishes on this call does not
                // clear S4, so it already counts as done.
                if (c.V0 == 0) {
                    c.V1 = ram.ReadU32(c.S1);
                    c.V0 = ram.ReadU16(c.V1 + 10);
                    c.V0 = c.V0 | 0x40u;
                    ram.WriteU16(c.V1 + 10, (ushort)c.V0);
                } else {
                    c.S4 = 0;
                }
            }

            c.S2 = c.S2 + 1;
            c.S0 = c.S0 + 76;
            c.V0 = (uint)(c.S2 < 4u ? 1 : 0);
            if (c.V0 == 0) {
                break;
            }
            c.S1 = c.S1 + 76;
        }
        c.S1 = c.S1 + 76;
        c.V0 = 1;
        if (c.S4 != c.V0) {
            c.V0 = 0x1F800000u;
        } else {
            c.V0 = 0x1F800000u;
            c.A0 = ram.ReadU32(c.V0 + 164);
            c.A1 = 3;
            c.RA = 0x80015CB4;
            MediEvil_game.func_8004847C(c, m);
        }
        c.RA = ram.ReadU32(c.SP + 36);
        c.S4 = ram.ReadU32(c.SP + 32);
        c.S3 = ram.ReadU32(c.SP + 28);
        c.S2 = ram.ReadU32(c.SP + 24);
        c.S1 = ram.ReadU32(c.SP + 20);
        c.S0 = ram.ReadU32(c.SP + 16);
        c.V0 = 0;
        c.SP = c.SP + 40;
        return;
    }
}
