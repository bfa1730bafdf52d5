/*
 * Runs a set of 40-byte entries owned by one object. The word at offset +44 of the object points
 * to a control block. That block holds flags at +2, the entry count at +24, a timer at +26,
 * counter bounds at +28/+30, the entry array at +32 and a ring index at +52. func_80015DD4 fills
 * ring slots with a position, a velocity and a lifetime counter at entry+32. func_80015B88
 * decrements each live counter and adds velocity to position. func_80015FF8_sf projects each entry
 * whose counter is nonzero through the GTE and links a screen quad into an ordering table. Block
 * flag 4 carries "no entry was counting" from the update to the draw.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Hle;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using Recompiled;
using static Recompiled.MediEvil_game;
namespace Recompiled
{
    public static partial class MediEvil_sf
    {
        /// <summary>
        /// Steps one object's entries. A0 is the object. It sets block flag 4 while no entry is
        /// counting, flag 2 when the timer runs out, and object bit 256 once both hold on entry to
        /// a later call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80015B88(CpuContext c, IMemory m) {
    var a = (PSMemory)m;
    // Builds a 104-byte frame and saves RA and S0–S4, which the epilogue restores before
    // returning.
    c.SP = c.SP - 104;
    c.V0 = 2148466688;
    a.WriteU32(c.SP + 100, c.RA);
    a.WriteU32(c.SP + 96, c.S4);
    a.WriteU32(c.SP + 92, c.S3);
    a.WriteU32(c.SP + 88, c.S2);
    a.WriteU32(c.SP + 84, c.S1);
    a.WriteU32(c.SP + 80, c.S0);
    // S1 = control block, S2 = first entry, S3 = entry count, V1 = signed timer, S4 = a word read
    // through the pointer at a fixed address.
    c.S1 = a.ReadU32(c.A0 + 44);
    c.V0 = a.ReadU32(c.V0 - 9412);
    c.S2 = a.ReadU32(c.S1 + 32);
    c.S3 = a.ReadU16(c.S1 + 24);
    c.V1 = (uint)(short)a.ReadU16(c.S1 + 26);
    c.S4 = a.ReadU32(c.V0 + 1328);
    // Flag 4 tested here is the value left by the previous call. An expired timer with no counting
    // entries marks object halfword +10 with bit 256.
    if (c.V1 == 0) {
        c.V0 = a.ReadU16(c.S1 + 2);
        c.V0 = c.V0 & 4;
        if (c.V0 != 0) {
            c.V0 = a.ReadU16(c.A0 + 10);
            c.V0 = c.V0 | 256;
            a.WriteU16(c.A0 + 10, (ushort)c.V0);
        }
    }
    // If object bit 64 is set, V0 stays nonzero and the block flags are not read. Otherwise V0
    // becomes block flag 1.
    c.V0 = a.ReadU16(c.A0 + 10);
    c.V0 = c.V0 & 64;
    if (c.V0 == 0) {
        c.V1 = a.ReadU16(c.S1 + 2);
        c.V0 = c.V1 & 1;
    }
    // Either condition sets flag 4 and skips the whole update, including the timer.
    if (c.V0 != 0) {
        c.V0 = a.ReadU16(c.S1 + 2);
        c.V0 = c.V0 | 4;
        a.WriteU16(c.S1 + 2, (ushort)c.V0);
    } else {
        c.V0 = c.V1 | 4;
        a.WriteU16(c.S1 + 2, (ushort)c.V0);
        // The loop runs exactly count times: S3 starts at count−1 and is tested after each pass.
        // For count 2 the passes see 1 and then 0. Count 0 skips it.
        c.V0 = c.S3;
        if (c.V0 == 0) {
            c.S3 = c.S3 - 1;
        } else {
            c.S3 = c.S3 - 1;
            c.S0 = c.S2 + 24;
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                // S0 points at entry+24, so S0+8 is the counter at entry+32. Entries whose counter
                // is zero are left untouched.
                c.V0 = a.ReadU32(c.S0 + 8);
                if (c.V0 == 0) {
                    c.V0 = c.V0 - 1;
                } else {
                    c.V0 = c.V0 - 1;
                    a.WriteU32(c.S0 + 8, c.V0);
                    // Any counting entry clears flag 4, even one whose counter reaches zero now.
                    // After the loop, flag 4 stays set only if every counter was zero on entry.
                    c.V0 = a.ReadU16(c.S1 + 2);
                    c.V0 = c.V0 & 65531;
                    a.WriteU16(c.S1 + 2, (ushort)c.V0);
                    // Adds the velocity words at +16/+20/+24 to the position words at +0/+4/+8.
                    c.V0 = a.ReadU32(c.S2);
                    c.V1 = a.ReadU32(c.S0 - 8);
                    c.A2 = c.SP + 48;
                    c.V0 = c.V0 + c.V1;
                    a.WriteU32(c.S2, c.V0);
                    c.V0 = a.ReadU32(c.S0 - 20);
                    c.A0 = a.ReadU32(c.S0 - 4);
                    c.V1 = a.ReadU32(c.S0 - 16);
                    c.A1 = a.ReadU32(c.S0);
                    c.V0 = c.V0 + c.A0;
                    c.V1 = c.V1 + c.A1;
                    a.WriteU32(c.S0 - 20, c.V0);
                    a.WriteU32(c.S0 - 16, c.V1);
                    // Copies the signed halfwords at +2, +6 and +10 of the updated position words
                    // into three words at SP+16. It then calls func_80039AAC with A0=1, A1=SP+16,
                    // A2=SP+48 and A3=0.
                    c.V0 = (uint)(short)a.ReadU16(c.S2 + 2);
                    c.A3 = 0;
                    a.WriteU32(c.SP + 16, c.V0);
                    c.V0 = (uint)(short)a.ReadU16(c.S0 - 18);
                    c.A0 = 1;
                    a.WriteU32(c.SP + 20, c.V0);
                    c.V0 = (uint)(short)a.ReadU16(c.S0 - 14);
                    c.A1 = c.SP + 16;
                    a.WriteU32(c.SP + 24, c.V0);
                    c.RA = 2147572920;
                    Recompiled.MediEvil_game.func_80039AAC(c, m);
                    // Acts only if that call returns nonzero and the word it left at SP+48 equals
                    // S4.
                    if (c.V0 != 0) {
                        c.V0 = a.ReadU32(c.SP + 48);
                        if (c.V0 != c.S4) {
                            c.A0 = c.SP + 32;
                        } else {
                            c.A0 = c.SP + 32;
                            // Stores each velocity component shifted right 8 (arithmetic) at
                            // SP+32..40. It passes SP+32 as both A0 and A1 to func_800A4B9C, whose
                            // results are read back from the same words.
                            c.V0 = a.ReadU32(c.S0 - 8);
                            c.V0 = (uint)((int)c.V0 >> 8);
                            a.WriteU32(c.SP + 32, c.V0);
                            c.V0 = a.ReadU32(c.S0 - 4);
                            c.V0 = (uint)((int)c.V0 >> 8);
                            a.WriteU32(c.SP + 36, c.V0);
                            c.V0 = a.ReadU32(c.S0);
                            c.A1 = c.A0;
                            c.V0 = (uint)((int)c.V0 >> 8);
                            a.WriteU32(c.SP + 40, c.V0);
                            c.RA = 2147572996;
                            Recompiled.MediEvil_game.func_800A4B9C(c, m);
                            c.V1 = a.ReadU32(c.SP + 32);
                            c.A0 = a.ReadU32(c.S4 + 128);
                            c.V0 = c.V1 << 1;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = c.V0 << 8;
                            c.V1 = a.ReadU32(c.A0 + 188);
                            c.V0 = (uint)((int)c.V0 >> 4);
                            c.V1 = c.V1 + c.V0;
                            a.WriteU32(c.A0 + 188, c.V1);
                            c.V1 = a.ReadU32(c.SP + 36);
                            c.A0 = a.ReadU32(c.S4 + 128);
                            c.V0 = c.V1 << 1;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = c.V0 << 8;
                            c.V1 = a.ReadU32(c.A0 + 192);
                            c.V0 = (uint)((int)c.V0 >> 4);
                            c.V1 = c.V1 + c.V0;
                            a.WriteU32(c.A0 + 192, c.V1);
                            c.V1 = a.ReadU32(c.SP + 40);
                            c.A0 = a.ReadU32(c.S4 + 128);
                            c.V0 = c.V1 << 1;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = c.V0 << 8;
                            c.V1 = a.ReadU32(c.A0 + 196);
                            c.V0 = (uint)((int)c.V0 >> 4);
                            c.V1 = c.V1 + c.V0;
                            a.WriteU32(c.A0 + 196, c.V1);
                        }
                    }
                }
                // Entries are 40 bytes apart, and both entry pointers advance together.
                c.S0 = c.S0 + 40;
                c.S2 = c.S2 + 40;
                c.V0 = c.S3;
                if (c.V0 == 0) {
                    break;
                }
                c.S3 = c.S3 - 1;
            }
            c.S3 = c.S3 - 1;
        }
        // Only a positive timer counts down. When it reaches 0, flag 2 is set. Zero or negative
        // values are left unchanged, for example a timer of 1 → 0 sets flag 2 once.
        c.V0 = (uint)(short)a.ReadU16(c.S1 + 26);
        c.V1 = a.ReadU16(c.S1 + 26);
        if ((int)c.V0 <= 0) {
            c.V0 = c.V1 - 1;
        } else {
            c.V0 = c.V1 - 1;
            a.WriteU16(c.S1 + 26, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            if (c.V0 == 0) {
                c.V0 = a.ReadU16(c.S1 + 2);
                c.V0 = c.V0 | 2;
                a.WriteU16(c.S1 + 2, (ushort)c.V0);
            }
        }
    }
    // Restores the saved registers and frees the 104-byte frame.
    c.RA = a.ReadU32(c.SP + 100);
    c.S4 = a.ReadU32(c.SP + 96);
    c.S3 = a.ReadU32(c.SP + 92);
    c.S2 = a.ReadU32(c.SP + 88);
    c.S1 = a.ReadU32(c.SP + 84);
    c.S0 = a.ReadU32(c.SP + 80);
    c.SP = c.SP + 104;
    return;
}

        /// <summary>
        /// Spawns A2 entries into the ring of block A0 (S3). All of them are built from record A1
        /// of a table of 32-byte records, whose base is read through two pointer loads at a fixed
        /// address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80015DD4(CpuContext c, IMemory m) {
    var a = (PSMemory)m;
    c.SP = c.SP - 56;
    a.WriteU32(c.SP + 44, c.S3);
    c.S3 = c.A0;
    a.WriteU32(c.SP + 40, c.S2);
    c.S2 = c.A2;
    a.WriteU32(c.SP + 52, c.RA);
    c.V1 = c.S2;
    c.S2 = c.S2 - 1;
    c.V0 = 528482304;
    c.V0 = a.ReadU32(c.V0 + 164);
    // S0 = record base + A1·32 + 8. For example, A1=3 points 104 bytes past the table base.
    c.A1 = c.A1 << 5;
    a.WriteU32(c.SP + 48, c.S4);
    a.WriteU32(c.SP + 36, c.S1);
    a.WriteU32(c.SP + 32, c.S0);
    c.V0 = a.ReadU32(c.V0 + 144);
    c.A1 = c.A1 + 8;
    if (c.V1 == 0) {
        c.S0 = c.V0 + c.A1;
    } else {
        c.S0 = c.V0 + c.A1;
        // 5120 is the fixed third component of every random vector below.
        c.S4 = 5120;
        while (true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            // Uses ring slot index·40 in the entry array and stores index+1, wrapping to 0 when it
            // equals the count at +24. For example, index 7 with count 8 fills slot 7 and resets
            // the index.
            c.V1 = a.ReadU16(c.S3 + 52);
            c.A0 = c.V1 + 1;
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU32(c.S3 + 32);
            c.V0 = c.V0 << 3;
            a.WriteU16(c.S3 + 52, (ushort)c.A0);
            c.S1 = c.V1 + c.V0;
            c.V0 = a.ReadU16(c.S3 + 24);
            c.A0 = c.A0 & 65535;
            if (c.A0 == c.V0) {
                a.WriteU16(c.S3 + 52, (ushort)0);
            }
            c.RA = 2147573344;
            Recompiled.MediEvil_game.func_800A43B8(c, m);
            // Counter = low(+28) + signed remainder of the func_800A43B8 result by (high(+30) −
            // low). For example, low 10, high 20 and a result of 37 give 17. A negative result
            // gives a negative remainder and a counter below low.
            c.A0 = a.ReadU16(c.S3 + 28);
            c.V1 = a.ReadU16(c.S3 + 30);
            c.V1 = c.V1 - c.A0;
            if (c.V1 != 0) {
                // Int32.MinValue / −1 would throw in C#, so that case is given fixed LO/HI values
                // instead.
                if (c.V0 == 2147483648 && c.V1 == 4294967295) {
                    c.LO = 2147483648u;
                    c.HI = 0;
                } else {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            c.V1 = c.HI;
            c.A0 = c.A0 + c.V1;
            // This is the counter that func_80015B88 decrements and func_80015FF8_sf tests.
            a.WriteU32(c.S1 + 32, c.A0);
            // Record words at +28/+32/+36 are shifted left 16 into the entry's position words.
            c.V0 = a.ReadU32(c.S0 + 20);
            c.V0 = c.V0 << 16;
            a.WriteU32(c.S1, c.V0);
            c.V0 = a.ReadU32(c.S0 + 24);
            c.V0 = c.V0 << 16;
            a.WriteU32(c.S1 + 4, c.V0);
            c.V0 = a.ReadU32(c.S0 + 28);
            c.V0 = c.V0 << 16;
            a.WriteU32(c.S1 + 8, c.V0);
            c.RA = 2147573432;
            Recompiled.MediEvil_game.func_800A43B8(c, m);
            // Two more func_800A43B8 results are masked to 0..2047 and shifted to −1024..1023. For
            // example, 3000 gives 952, then −72.
            c.V0 = c.V0 & 2047;
            c.V0 = c.V0 - 1024;
            a.WriteU32(c.SP + 16, c.V0);
            c.RA = 2147573448;
            Recompiled.MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 2047;
            c.V0 = c.V0 - 1024;
            a.WriteU32(c.SP + 20, c.V0);
            a.WriteU32(c.SP + 24, c.S4);
            // Velocity = 3×3 matrix × vector. The nine signed halfwords at record +8..+24 form
            // rows for +16, +20 and +24. Each product is shifted right 4 before summing, for
            // example row (4096,0,0) with x=100 gives 409600>>4 = 25600.
            c.A0 = (uint)(short)a.ReadU16(c.S0);
            c.V1 = a.ReadU32(c.SP + 16);
            {
                long c0 = (long)((int)c.A0) * (long)(int)c.V1;
                c.LO = (uint)c0;
                c.HI = (uint)(c0 >> 32);
            }
            c.V1 = (uint)(short)a.ReadU16(c.S0 + 2);
            c.A1 = c.LO;
            c.V0 = a.ReadU32(c.SP + 20);
            {
                long c0 = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)c0;
                c.HI = (uint)(c0 >> 32);
            }
            c.V1 = (uint)(short)a.ReadU16(c.S0 + 4);
            c.T0 = c.LO;
            c.V0 = a.ReadU32(c.SP + 24);
            {
                long c0 = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)c0;
                c.HI = (uint)(c0 >> 32);
            }
            c.V1 = (uint)((int)c.A1 >> 4);
            c.V0 = (uint)((int)c.T0 >> 4);
            c.V1 = c.V1 + c.V0;
            c.A0 = c.LO;
            c.V0 = (uint)((int)c.A0 >> 4);
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.S1 + 16, c.V1);
            c.V1 = (uint)(short)a.ReadU16(c.S0 + 6);
            c.V0 = a.ReadU32(c.SP + 16);
            {
                long c0 = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)c0;
                c.HI = (uint)(c0 >> 32);
            }
            c.V1 = (uint)(short)a.ReadU16(c.S0 + 8);
            c.A1 = c.LO;
            c.V0 = a.ReadU32(c.SP + 20);
            {
                long c0 = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)c0;
                c.HI = (uint)(c0 >> 32);
            }
            c.V1 = (uint)(short)a.ReadU16(c.S0 + 10);
            c.A0 = c.LO;
            c.V0 = a.ReadU32(c.SP + 24);
            {
                long c0 = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)c0;
                c.HI = (uint)(c0 >> 32);
            }
            c.V1 = (uint)((int)c.A1 >> 4);
            c.V0 = (uint)((int)c.A0 >> 4);
            c.V1 = c.V1 + c.V0;
            c.T0 = c.LO;
            c.V0 = (uint)((int)c.T0 >> 4);
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.S1 + 20, c.V1);
            c.V1 = (uint)(short)a.ReadU16(c.S0 + 12);
            c.V0 = a.ReadU32(c.SP + 16);
            {
                long c0 = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)c0;
                c.HI = (uint)(c0 >> 32);
            }
            c.V1 = (uint)(short)a.ReadU16(c.S0 + 14);
            c.A2 = c.LO;
            c.V0 = a.ReadU32(c.SP + 20);
            {
                long c0 = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)c0;
                c.HI = (uint)(c0 >> 32);
            }
            c.V1 = (uint)(short)a.ReadU16(c.S0 + 16);
            c.A1 = c.LO;
            c.V0 = a.ReadU32(c.SP + 24);
            {
                long c0 = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)c0;
                c.HI = (uint)(c0 >> 32);
            }
            // S2 starts at count−1, so the loop body runs count times. The +24 store appears on
            // both exits so the last pass also writes it.
            c.A0 = c.S2;
            c.S2 = c.S2 - 1;
            c.V1 = (uint)((int)c.A2 >> 4);
            c.V0 = (uint)((int)c.A1 >> 4);
            c.V1 = c.V1 + c.V0;
            c.T0 = c.LO;
            c.V0 = (uint)((int)c.T0 >> 4);
            c.V1 = c.V1 + c.V0;
            if (c.A0 == 0) {
                break;
            }
            a.WriteU32(c.S1 + 24, c.V1);
        }
        a.WriteU32(c.S1 + 24, c.V1);
    }
    // Restores the saved registers and frees the 56-byte frame.
    c.RA = a.ReadU32(c.SP + 52);
    c.S4 = a.ReadU32(c.SP + 48);
    c.S3 = a.ReadU32(c.SP + 44);
    c.S2 = a.ReadU32(c.SP + 40);
    c.S1 = a.ReadU32(c.SP + 36);
    c.S0 = a.ReadU32(c.SP + 32);
    c.SP = c.SP + 56;
    return;
}

        /// <summary>
        /// Draws the live entries of the object at A0+8 as screen quads. A1 supplies the view data
        /// at +160..+188.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80015FF8_sf(CpuContext c, IMemory m) {
    var a = (PSMemory)m;
    c.V0 = 528482304;
    // A word at a fixed address selects the primitive buffer at A0+12+index·4. For example, index
    // 1 reads A0+16.
    c.V0 = a.ReadU32(c.V0 + 4);
    c.SP = c.SP - 72;
    a.WriteU32(c.SP + 44, c.S1);
    c.S1 = c.A1;
    a.WriteU32(c.SP + 68, c.RA);
    a.WriteU32(c.SP + 64, c.S6);
    a.WriteU32(c.SP + 60, c.S5);
    a.WriteU32(c.SP + 56, c.S4);
    a.WriteU32(c.SP + 52, c.S3);
    a.WriteU32(c.SP + 48, c.S2);
    a.WriteU32(c.SP + 40, c.S0);
    c.A1 = a.ReadU32(c.A0 + 8);
    c.V0 = c.V0 << 2;
    c.A0 = c.A0 + c.V0;
    c.V0 = 2148466688;
    c.S2 = a.ReadU32(c.A0 + 12);
    // S6 = a 4-byte-entry table indexed by block word +48. Bytes +2 and +3 of the chosen entry
    // size each quad.
    c.A0 = a.ReadU32(c.V0 - 8812);
    c.V0 = a.ReadU16(c.A1 + 10);
    c.S4 = a.ReadU32(c.A1 + 44);
    c.V0 = c.V0 & 64;
    c.S5 = a.ReadU32(c.S4 + 32);
    c.V1 = a.ReadU32(c.S4 + 48);
    c.S3 = a.ReadU16(c.S4 + 24);
    c.V1 = c.V1 << 2;
    c.V1 = c.V1 + c.A0;
    c.S6 = a.ReadU32(c.V1);
    // Draws only when object bit 64 is clear and block flag 4 is clear, that is, when the last
    // update found a counting entry.
    if (c.V0 == 0) {
        c.V0 = a.ReadU16(c.S4 + 2);
        c.V0 = c.V0 & 4;
        if (c.V0 != 0) {
            c.S0 = 528482304;
        } else {
            c.S0 = 528482304;
            // Writes the negated S1+180/184/188 into words +20..+28 of the block at a fixed
            // pointer. func_800A65F8 then gets S1+160 and that vector as both input and output.
            c.V0 = a.ReadU32(c.S1 + 180);
            c.A1 = a.ReadU32(c.S0 + 52);
            c.V0 = 0 - c.V0;
            a.WriteU32(c.A1 + 20, c.V0);
            c.V0 = a.ReadU32(c.S1 + 184);
            c.S0 = c.S0 + 52;
            c.V0 = 0 - c.V0;
            a.WriteU32(c.A1 + 24, c.V0);
            c.V0 = a.ReadU32(c.S1 + 188);
            c.S1 = c.S1 + 160;
            c.A0 = c.S1;
            c.V0 = 0 - c.V0;
            a.WriteU32(c.A1 + 28, c.V0);
            c.A1 = c.A1 + 20;
            c.A2 = c.A1;
            c.RA = 2147573952;
            Recompiled.MediEvil_game.func_800A65F8(c, m);
            // Loads GTE control registers 0–4 from S1+160 (the rotation matrix) and 5–7 from the
            // vector above (the translation). They must be set before the RTPS in the loop.
            c.T4 = a.ReadU32(c.S1);
            c.T5 = a.ReadU32(c.S1 + 4);
            ZalriVel.Runtime.Gte.WriteControl(0, c.T4, 2147573960);
            ZalriVel.Runtime.Gte.WriteControl(1, c.T5, 2147573964);
            c.T4 = a.ReadU32(c.S1 + 8);
            c.T5 = a.ReadU32(c.S1 + 12);
            c.T6 = a.ReadU32(c.S1 + 16);
            ZalriVel.Runtime.Gte.WriteControl(2, c.T4, 2147573980);
            ZalriVel.Runtime.Gte.WriteControl(3, c.T5, 2147573984);
            ZalriVel.Runtime.Gte.WriteControl(4, c.T6, 2147573988);
            c.S0 = a.ReadU32(c.S0);
            c.T4 = a.ReadU32(c.S0 + 20);
            c.T5 = a.ReadU32(c.S0 + 24);
            ZalriVel.Runtime.Gte.WriteControl(5, c.T4, 2147574008);
            c.T6 = a.ReadU32(c.S0 + 28);
            ZalriVel.Runtime.Gte.WriteControl(6, c.T5, 2147574016);
            ZalriVel.Runtime.Gte.WriteControl(7, c.T6, 2147574020);
            c.V0 = c.S3;
            if (c.V0 == 0) {
                c.S3 = c.S3 - 1;
            } else {
                c.S3 = c.S3 - 1;
                // T0 = 0x00FFFFFF and T1 = 0xFF000000 split an ordering-table word into its low 24
                // link bits and top byte. A2 = prim+26 and A3 = entry+32.
                c.T0 = 16711680;
                c.T0 = c.T0 | 65535;
                c.T1 = 4278190080;
                c.A2 = c.S2 + 26;
                c.A3 = c.S5 + 32;
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    // Only entries with a nonzero counter are drawn. The others are skipped, but
                    // the pointers still advance.
                    c.V0 = a.ReadU32(c.A3);
                    if (c.V0 != 0) {
                        // Packs the signed halfwords at entry +2/+6/+10 into GTE data registers 0
                        // and 1, projects them with RTPS, and reads data register 19 as depth.
                        c.V0 = (uint)(short)a.ReadU16(c.S5 + 2);
                        a.WriteU16(c.SP + 16, (ushort)c.V0);
                        c.V0 = (uint)(short)a.ReadU16(c.A3 - 26);
                        a.WriteU16(c.SP + 18, (ushort)c.V0);
                        c.V0 = (uint)(short)a.ReadU16(c.A3 - 22);
                        a.WriteU16(c.SP + 20, (ushort)c.V0);
                        c.V0 = c.SP + 16;
                        uint vectorXY = a.ReadU32(c.V0);
                        ZalriVel.Runtime.Gte.Write(0, vectorXY);
                        uint vectorZ = a.ReadU32(c.V0 + 4);
                        ZalriVel.Runtime.Gte.Write(1, vectorZ);
                        ZalriVel.Runtime.Hle.NativeProjection.Rtps(12, false);
                        c.V0 = c.SP + 32;
                        uint depth = ZalriVel.Runtime.Gte.Read(19);
                        a.WriteU32(c.V0, depth);
                        c.V1 = a.ReadU32(c.SP + 32);
                        // Depth below 3, or at or above the halfword at a fixed address +142, is
                        // not drawn. The lower bound also keeps both divisors nonzero.
                        c.V0 = (int)c.V1 < 3 ? 1u : 0u;
                        if (c.V0 != 0) {
                            c.V0 = 528482304;
                        } else {
                            c.V0 = 528482304;
                            c.V0 = a.ReadU16(c.V0 + 142);
                            c.V0 = (int)c.V1 < (int)c.V0 ? 1u : 0u;
                            if (c.V0 != 0) {
                                // Half-width = (byte+2 + 2)·block word +44 / depth, unsigned. For
                                // example, 6, 4096 and 1024 give 32. The quad is dropped when this
                                // is 96 or more as a signed halfword.
                                c.V0 = a.ReadU8(c.S6 + 2);
                                c.A1 = a.ReadU32(c.S4 + 44);
                                c.V0 = c.V0 + 2;
                                {
                                    long c0 = (long)(int)c.V0 * (long)(int)c.A1;
                                    c.LO = (uint)c0;
                                    c.HI = (uint)(c0 >> 32);
                                }
                                c.T3 = c.LO;
                                if (c.V1 != 0) {
                                    c.LO = c.T3 / c.V1;
                                    c.HI = c.T3 % c.V1;
                                }
                                c.A0 = c.LO;
                                c.V0 = c.A0 << 16;
                                c.V0 = (uint)(((int)c.V0) >> 16);
                                c.V0 = (int)c.V0 < 96 ? 1u : 0u;
                                if (c.V0 != 0) {
                                    // Half-height = byte+3 · block word +44 / depth.
                                    c.V0 = a.ReadU8(c.S6 + 3);
                                    {
                                        long c0 = (long)(int)c.V0 * (long)(int)c.A1;
                                        c.LO = (uint)c0;
                                        c.HI = (uint)(c0 >> 32);
                                    }
                                    c.T3 = c.LO;
                                    if (c.V1 != 0) {
                                        c.LO = c.T3 / c.V1;
                                        c.HI = c.T3 % c.V1;
                                    }
                                    c.A1 = c.LO;
                                    c.V0 = c.SP + 24;
                                    // Screen X is at SP+24 and screen Y at SP+26.
                                    uint screenXY = ZalriVel.Runtime.Gte.Read(14);
                                    a.WriteU32(c.V0, screenXY);
                                    ZalriVel.Runtime.Hle.NativeProjection.Store(14, c.V0, screenXY, false);
                                    // Adds (block halfword +30 − counter)>>2 to both half-extents,
                                    // so the quad grows as the counter falls. For example, 40 − 20
                                    // gives 5.
                                    c.V1 = a.ReadU16(c.S4 + 30);
                                    c.V0 = a.ReadU32(c.A3);
                                    c.V1 = c.V1 - c.V0;
                                    c.V1 = c.V1 >> 2;
                                    c.V0 = a.ReadU16(c.SP + 24);
                                    c.A0 = c.A0 + c.V1;
                                    c.V0 = c.V0 - c.A0;
                                    // Corner pairs are 8 bytes apart from prim+8: (x−w,y−h),
                                    // (x+w,y−h), (x−w,y+h), (x+w,y+h).
                                    a.WriteU16(c.A2 - 18, (ushort)c.V0);
                                    a.WriteU16(c.A2 - 2, (ushort)c.V0);
                                    c.V0 = a.ReadU16(c.SP + 24);
                                    c.V0 = c.V0 + c.A0;
                                    a.WriteU16(c.A2 - 10, (ushort)c.V0);
                                    a.WriteU16(c.A2 + 6, (ushort)c.V0);
                                    c.V0 = a.ReadU16(c.SP + 26);
                                    c.A1 = c.A1 + c.V1;
                                    c.V0 = c.V0 - c.A1;
                                    a.WriteU16(c.A2 - 16, (ushort)c.V0);
                                    a.WriteU16(c.A2 - 8, (ushort)c.V0);
                                    c.V0 = a.ReadU16(c.SP + 26);
                                    c.V0 = c.V0 + c.A1;
                                    a.WriteU16(c.A2 + 8, (ushort)c.V0);
                                    a.WriteU16(c.A2, (ushort)c.V0);
                                    // Inserts at the head of ordering-table slot depth·4 past the
                                    // base at a fixed address +156. For example, depth 100 uses
                                    // +400. The primitive keeps its top byte and takes the slot's
                                    // old link. The slot keeps its top byte and takes the
                                    // primitive's low 24 address bits.
                                    c.V0 = 528482304;
                                    c.A0 = a.ReadU32(c.SP + 32);
                                    c.V0 = a.ReadU32(c.V0 + 156);
                                    c.V1 = a.ReadU32(c.S2);
                                    c.A0 = c.A0 << 2;
                                    c.A0 = c.A0 + c.V0;
                                    c.V0 = a.ReadU32(c.A0);
                                    c.V1 = c.V1 & c.T1;
                                    c.V0 = c.V0 & c.T0;
                                    c.V1 = c.V1 | c.V0;
                                    a.WriteU32(c.S2, c.V1);
                                    c.V0 = a.ReadU32(c.A0);
                                    c.V1 = c.S2 & c.T0;
                                    c.V0 = c.V0 & c.T1;
                                    c.V0 = c.V0 | c.V1;
                                    a.WriteU32(c.A0, c.V0);
                                }
                            }
                        }
                    }
                    // Entries and primitives share the 40-byte stride, so entry i always pairs
                    // with primitive i.
                    c.A3 = c.A3 + 40;
                    c.S5 = c.S5 + 40;
                    c.A2 = c.A2 + 40;
                    c.S2 = c.S2 + 40;
                    c.V0 = c.S3;
                    if (c.V0 == 0) {
                        break;
                    }
                    c.S3 = c.S3 - 1;
                }
                c.S3 = c.S3 - 1;
            }
        }
    }
    // Restores the saved registers and frees the 72-byte frame.
    c.RA = a.ReadU32(c.SP + 68);
    c.S6 = a.ReadU32(c.SP + 64);
    c.S5 = a.ReadU32(c.SP + 60);
    c.S4 = a.ReadU32(c.SP + 56);
    c.S3 = a.ReadU32(c.SP + 52);
    c.S2 = a.ReadU32(c.SP + 48);
    c.S1 = a.ReadU32(c.SP + 44);
    c.S0 = a.ReadU32(c.SP + 40);
    c.SP = c.SP + 72;
    return;
}

    }
}
