/*
 * Spawns, projects and frees small screen-facing particle quads, plus setup and teardown for two
 * pairs of handles kept in a shared global record. func_80029950 fills free 40-byte slots of a
 * ring held by a descriptor with a start position, spread velocities, a lifetime and a small
 * variant value. func_80029AFC walks the same slots and projects each live one through the
 * PlayStation geometry coprocessor (GTE). It writes a four-corner screen primitive per slot and
 * links it into a depth-indexed table. func_80029E74/func_80029F9C and func_8002A06C/func_8002A128
 * fill and release the handles at offsets 36 and 40 of the global record, and func_80029FFC and
 * func_8002A0D0 pass those handles on to other routines.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Hle;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// Emits up to a requested number of particles: A0 points to three position words, A1 is a
        /// base scale, A2 a mask for a per-particle scale term, A3 points to a word copied into
        /// each slot, and the fifth argument is the count. Each pass claims the next ring slot
        /// whether or not it is free, so a full ring emits fewer particles than asked for.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80029950(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            // The 56-byte frame puts the caller's first stack argument at SP+72, which is why the
            // count is read from there after the adjustment.
            c.SP -= 0x38;
            c.V0 = 0x800F0000;
            mem.WriteU32(c.SP + 28, c.S3);
            c.S3 = mem.ReadU32(c.SP + 72);
            // Two loads reach the particle descriptor: a global pointer, the word it points to,
            // then the descriptor at offset 44 of that object.
            c.V0 = mem.ReadU32(c.V0 - 0x1F64);
            mem.WriteU32(c.SP + 32, c.S4);
            c.S4 = c.A0;
            mem.WriteU32(c.SP + 36, c.S5);
            c.S5 = c.A1;
            mem.WriteU32(c.SP + 40, c.S6);
            c.S6 = c.A2;
            mem.WriteU32(c.SP + 44, c.S7);
            c.S7 = c.A3;
            mem.WriteU32(c.SP + 48, c.RA);
            mem.WriteU32(c.SP + 24, c.S2);
            mem.WriteU32(c.SP + 20, c.S1);
            mem.WriteU32(c.SP + 16, c.S0);
            c.V1 = c.S3;
            c.V0 = mem.ReadU32(c.V0);
            c.S2 = mem.ReadU32(c.V0 + 44);
            // A zero count skips the loop, so no slot is touched and the ring index does not
            // advance.
            if (c.V1 == 0) {
                c.S3 = c.S3 - 1;
            }
            else {
                c.S3 = c.S3 - 1;
                // S3 holds the remaining passes minus one, and V0 carries the value before the
                // decrement to the test at the bottom, so the body runs exactly count times.
                while (true) {
                    Interrupts.Poll(c, m);
                    // The halfword at descriptor+52 is the next slot index and +24 the slot count.
                    // The index advances by one and wraps to 0 when it reaches the count, e.g.
                    // with 8 slots, index 7 uses slot 7 and stores 0.
                    c.V1 = mem.ReadU16(c.S2 + 52);
                    c.A0 = c.V1 + 1;
                    // Slot address is array base (descriptor+32) plus index*40, computed as
                    // ((index<<2)+index)<<3.
                    c.V0 = c.V1 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V1 = mem.ReadU32(c.S2 + 32);
                    c.V0 = c.V0 << 3;
                    mem.WriteU16(c.S2 + 52, (ushort)c.A0);
                    c.S1 = c.V1 + c.V0;
                    c.V0 = mem.ReadU16(c.S2 + 24);
                    c.A0 = c.A0 & 0xFFFF;
                    if (c.A0 == c.V0) {
                        mem.WriteU16(c.S2 + 52, (ushort)0);
                    }
                    // A nonzero word at slot+32 marks a live particle, which is left untouched.
                    // That pass is still used up.
                    c.V0 = mem.ReadU32(c.S1 + 32);
                    if (c.V0 != 0) {
                        c.V0 = c.S3;
                    }
                    else {
                        c.V0 = c.S3;
                        c.RA = 0x800299FC;
                        func_800A43B8(c, m);
                        // Lifetime is min + (value mod (max - min)), with min and max taken from
                        // halfwords +28 and +30. For example min 10, max 30 and a value of 47 give
                        // 47 % 20 = 7 and a lifetime of 17.
                        c.A0 = mem.ReadU16(c.S2 + 28);
                        c.V1 = mem.ReadU16(c.S2 + 30);
                        c.V1 = c.V1 - c.A0;
                        if (c.V1 != 0) {
                            // This guard avoids dividing int.MinValue by -1, which would throw in
                            // C#. It sets the results the hardware division would give.
                            if (c.V0 != 0x80000000 || c.V1 != 0xFFFFFFFF) {
                                c.LO = (uint)((int)c.V0 / (int)c.V1);
                                c.HI = (uint)((int)c.V0 % (int)c.V1);
                            }
                            else {
                                c.LO = 0x80000000;
                                c.HI = 0;
                            }
                        }
                        c.V1 = c.HI;
                        c.A0 = c.A0 + c.V1;
                        mem.WriteU32(c.S1 + 32, c.A0);
                        // Each position component is shifted into the high half of a 16.16 word,
                        // and func_80029AFC later reads just those high halfwords back.
                        c.V0 = mem.ReadU32(c.S4);
                        c.V0 = c.V0 << 16;
                        mem.WriteU32(c.S1, c.V0);
                        c.V0 = mem.ReadU32(c.S4 + 4);
                        c.V0 = c.V0 << 16;
                        mem.WriteU32(c.S1 + 4, c.V0);
                        c.V0 = mem.ReadU32(c.S4 + 8);
                        c.V0 = c.V0 << 16;
                        mem.WriteU32(c.S1 + 8, c.V0);
                        c.RA = 0x80029A54;
                        func_800A43B8(c, m);
                        // Per-particle scale is ((value & mask) + A1) * 2, used for all three
                        // velocity components below.
                        c.S0 = c.V0 & c.S6;
                        c.S0 = c.S5 + c.S0;
                        c.S0 = c.S0 << 1;
                        c.RA = 0x80029A64;
                        func_800A43B8(c, m);
                        // Each component uses a value masked to 0..4095 and offset by 1023, giving
                        // -1023..3072 before scaling. Words +16 and +24 are then doubled and +20
                        // is not.
                        c.V0 = c.V0 & 0xFFF;
                        c.V0 = c.V0 - 0x3FF;
                        long lo_hi_temp = (long)(int)c.V0 * (long)(int)c.S0;
                        c.LO = (uint)lo_hi_temp;
                        c.HI = (uint)(lo_hi_temp >> 32);
                        c.V1 = c.LO;
                        c.V0 = c.V1 << 1;
                        mem.WriteU32(c.S1 + 16, c.V0);
                        c.RA = 0x80029A80;
                        func_800A43B8(c, m);
                        c.V0 = c.V0 & 0xFFF;
                        c.V0 = c.V0 - 0x3FF;
                        lo_hi_temp = (long)(int)c.V0 * (long)(int)c.S0;
                        c.LO = (uint)lo_hi_temp;
                        c.HI = (uint)(lo_hi_temp >> 32);
                        c.V1 = c.LO;
                        mem.WriteU32(c.S1 + 20, c.V1);
                        c.RA = 0x80029A98;
                        func_800A43B8(c, m);
                        c.V0 = c.V0 & 0xFFF;
                        c.V0 = c.V0 - 0x3FF;
                        lo_hi_temp = (long)(int)c.V0 * (long)(int)c.S0;
                        c.LO = (uint)lo_hi_temp;
                        c.HI = (uint)(lo_hi_temp >> 32);
                        c.V1 = c.LO;
                        c.V0 = c.V1 << 1;
                        mem.WriteU32(c.S1 + 24, c.V0);
                        // The byte write to slot+39 has to follow this word write, because on this
                        // little-endian memory it replaces the top byte of the word just stored at
                        // +36.
                        c.V0 = mem.ReadU32(c.S7);
                        mem.WriteU32(c.S1 + 36, c.V0);
                        c.RA = 0x80029ABC;
                        func_800A43B8(c, m);
                        // Only the low four bits are kept, so the variant byte is 0..15;
                        // func_80029AFC adds it to both size terms.
                        c.V0 = c.V0 & 15;
                        mem.WriteU8(c.S1 + 39, (byte)c.V0);
                        c.V0 = c.S3;
                    }
                    if (c.V0 == 0) break;
                    c.S3 = c.S3 - 1;
                }
                c.S3 = c.S3 - 1;
            }
            // Restores every callee-saved register from the frame before returning, since callers
            // rely on S0–S7 and RA surviving.
            c.RA = mem.ReadU32(c.SP + 48);
            c.S7 = mem.ReadU32(c.SP + 44);
            c.S6 = mem.ReadU32(c.SP + 40);
            c.S5 = mem.ReadU32(c.SP + 36);
            c.S4 = mem.ReadU32(c.SP + 32);
            c.S3 = mem.ReadU32(c.SP + 28);
            c.S2 = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP += 56;
            return;
        }
        /// <summary>
        /// Draws the particles of the object in A0 into the primitive buffer selected by the
        /// scratchpad word at +4, using A1 as a second object whose +0xA0 block and +0x7C pointer
        /// feed the camera setup. Nothing is drawn when flag bit 0x40 of the object or bit 4 of the
        /// descriptor is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80029AFC(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.V0 = 0x1F800000;
            c.V0 = mem.ReadU32(c.V0 + 4);
            c.SP -= 0x48;
            mem.WriteU32(c.SP + 60, c.S5);
            c.S5 = c.A1;
            mem.WriteU32(c.SP + 68, c.RA);
            mem.WriteU32(c.SP + 64, c.S6);
            mem.WriteU32(c.SP + 56, c.S4);
            mem.WriteU32(c.SP + 52, c.S3);
            mem.WriteU32(c.SP + 48, c.S2);
            mem.WriteU32(c.SP + 44, c.S1);
            mem.WriteU32(c.SP + 40, c.S0);
            // The scratchpad word is a buffer index: A0 + 12 + index*4 holds the output primitive
            // array for that buffer, so index 1 reads the word at A0+16.
            c.A1 = mem.ReadU32(c.A0 + 8);
            c.V0 = c.V0 << 2;
            c.A0 = c.A0 + c.V0;
            c.S3 = mem.ReadU32(c.A1 + 44);
            c.S1 = mem.ReadU32(c.A0 + 12);
            c.V0 = mem.ReadU16(c.A1 + 10);
            // The descriptor word at +48 indexes a pointer table reached through GP; the entry's
            // bytes +2 and +3 provide the base width and height terms.
            c.A0 = mem.ReadU32(c.GP + 0x7C0);
            c.V0 = c.V0 & 0x40;
            c.S4 = mem.ReadU32(c.S3 + 32);
            c.V1 = mem.ReadU32(c.S3 + 48);
            c.S2 = mem.ReadU16(c.S3 + 24);
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.A0;
            c.S6 = mem.ReadU32(c.V1);
            if (c.V0 == 0) {
                c.V0 = mem.ReadU16(c.S3 + 2);
                c.V0 = c.V0 & 4;
                if (c.V0 != 0) {
                    c.S0 = c.S5 + 0xA0;
                }
                else {
                    // Stores the object's +12 word into scratchpad +0x38 before the call, because
                    // the code after it reads three halfwords through that scratchpad pointer.
                    c.S0 = c.S5 + 0xA0;
                    c.A1 = mem.ReadU32(c.A1 + 12);
                    c.A2 = 0x1F800000;
                    c.A2 = mem.ReadU32(c.A2 + 0x34);
                    c.At = 0x1F800000;
                    mem.WriteU32(c.At + 0x38, c.A1);
                    c.A0 = c.S0;
                    c.RA = 0x80029B9C;
                    func_800A4E3C(c, m);
                    c.A2 = 0x1F800000;
                    c.A2 = mem.ReadU32(c.A2 + 0x38);
                    c.V1 = mem.ReadU32(c.S5 + 0x7C);
                    c.V0 = mem.ReadU16(c.A2 + 0x14);
                    c.V1 = mem.ReadU16(c.V1 + 0x74);
                    c.A0 = c.S0;
                    // Builds a short vector of halfword differences between the object at
                    // scratchpad +0x38 (offsets 0x14, 0x18, 0x1C) and the one at A1+0x7C (0x74,
                    // 0x78, 0x7C), stored at SP+16..21 for func_800A4880.
                    c.V0 = c.V0 - c.V1;
                    mem.WriteU16(c.SP + 16, (ushort)c.V0);
                    c.V1 = mem.ReadU32(c.S5 + 0x7C);
                    c.V0 = mem.ReadU16(c.A2 + 0x18);
                    c.V1 = mem.ReadU16(c.V1 + 0x78);
                    c.A1 = c.SP + 0x10;
                    c.V0 = c.V0 - c.V1;
                    mem.WriteU16(c.SP + 18, (ushort)c.V0);
                    c.V1 = mem.ReadU32(c.S5 + 0x7C);
                    c.V0 = mem.ReadU16(c.A2 + 0x1C);
                    c.A2 = 0x1F800000;
                    c.A2 = mem.ReadU32(c.A2 + 0x34);
                    c.V1 = mem.ReadU16(c.V1 + 0x7C);
                    c.A2 = c.A2 + 0x14;
                    c.V0 = c.V0 - c.V1;
                    mem.WriteU16(c.SP + 20, (ushort)c.V0);
                    c.RA = 0x80029BF8;
                    func_800A4880(c, m);
                    // Copies eight words from the scratchpad +0x34 block into GTE control
                    // registers 0–7, the rotation matrix and translation used by the projection in
                    // the loop.
                    c.T7 = 0x1F800000;
                    c.T7 = mem.ReadU32(c.T7 + 0x34);
                    c.T4 = mem.ReadU32(c.T7 + 0);
                    c.T5 = mem.ReadU32(c.T7 + 4);
                    Gte.WriteControl(0, c.T4, 0x80029C0C);
                    Gte.WriteControl(1, c.T5, 0x80029C10);
                    c.T4 = mem.ReadU32(c.T7 + 8);
                    c.T5 = mem.ReadU32(c.T7 + 0xC);
                    c.T6 = mem.ReadU32(c.T7 + 0x10);
                    Gte.WriteControl(2, c.T4, 0x80029C20);
                    Gte.WriteControl(3, c.T5, 0x80029C24);
                    Gte.WriteControl(4, c.T6, 0x80029C28);
                    c.T4 = mem.ReadU32(c.T7 + 0x14);
                    c.T5 = mem.ReadU32(c.T7 + 0x18);
                    Gte.WriteControl(5, c.T4, 0x80029C34);
                    c.T6 = mem.ReadU32(c.T7 + 0x1C);
                    Gte.WriteControl(6, c.T5, 0x80029C3C);
                    Gte.WriteControl(7, c.T6, 0x80029C40);
                    c.V0 = c.S2;
                    if (c.V0 == 0) {
                        c.S2 = c.S2 - 1;
                    }
                    else {
                        c.S2 = c.S2 - 1;
                        c.T2 = 0xFF0000;
                        c.T2 = c.T2 | 0xFFFF;
                        c.T3 = 0xFF000000;
                        // A3 and T1 are offset copies of the output and slot pointers
                        // (primitive+0x1A and slot+0x26), so the negative displacements below
                        // reach fields from the start of each 40-byte record.
                        c.A3 = c.S1 + 0x1A;
                        c.T1 = c.S4 + 0x26;
                        while (true) {
                            Interrupts.Poll(c, m);
                            // T1-6 is slot+32, the lifetime word; zero means the slot is empty and
                            // produces no primitive.
                            c.V0 = mem.ReadU32(c.T1 - 0x6);
                            if (c.V0 != 0) {
                                // Reads the high halfwords of the 16.16 position words at slot +0,
                                // +4 and +8, which are the integer parts used as the vertex.
                                c.V0 = (uint)(short)mem.ReadU16(c.S4 + 2);
                                mem.WriteU16(c.SP + 16, (ushort)c.V0);
                                c.V0 = (uint)(short)mem.ReadU16(c.T1 - 0x20);
                                mem.WriteU16(c.SP + 18, (ushort)c.V0);
                                c.V0 = (uint)(short)mem.ReadU16(c.T1 - 0x1C);
                                mem.WriteU16(c.SP + 20, (ushort)c.V0);
                                c.V0 = c.SP + 16;
                                uint gteTmp0 = mem.ReadU32(c.V0 + 0);
                                Gte.Write(0, gteTmp0);
                                uint gteTmp1 = mem.ReadU32(c.V0 + 4);
                                Gte.Write(1, gteTmp1);
                                // RTPS rotates, translates and perspective-projects the vertex
                                // loaded from SP+16; data register 19 then holds its depth, kept
                                // at SP+0x20.
                                NativeProjection.Rtps(12, false);
                                c.V0 = c.SP + 0x20;
                                uint gteTmp2 = Gte.Read(19);
                                mem.WriteU32(c.V0, gteTmp2);
                                c.A2 = mem.ReadU32(c.SP + 0x20);
                                // Depths below 3, or at or beyond the scratchpad halfword at
                                // +0x8E, are skipped. This also keeps the later divisions by depth
                                // from seeing zero.
                                c.V0 = (uint)(((int)c.A2 < 3) ? 1 : 0);
                                if (c.V0 == 0) {
                                    c.V0 = 0x1F800000;
                                    c.V0 = mem.ReadU16(c.V0 + 0x8E);
                                    c.V0 = (uint)(((int)c.A2 < (int)c.V0) ? 1 : 0);
                                    if (c.V0 != 0) {
                                        // Half-width is (entry byte 2 + variant + 4) * scale /
                                        // depth, and half-height is (entry byte 3 + variant) *
                                        // scale / depth, with the scale from descriptor+44. For
                                        // example 10, 3 and 64 at depth 100 give 1088/100 = 10.
                                        c.A1 = mem.ReadU8(c.T1 + 1);
                                        c.V0 = mem.ReadU8(c.S6 + 2);
                                        c.A0 = mem.ReadU32(c.S3 + 44);
                                        c.V1 = c.A1 + 4;
                                        c.V0 = c.V0 + c.V1;
                                        long lo_hi_temp = (long)(int)c.V0 * (long)(int)c.A0;
                                        c.LO = (uint)lo_hi_temp;
                                        c.HI = (uint)(lo_hi_temp >> 32);
                                        c.V1 = c.LO;
                                        if (c.A2 != 0) {
                                            c.LO = c.V1 / c.A2;
                                            c.HI = c.V1 % c.A2;
                                        }
                                        c.V1 = c.LO;
                                        c.V0 = mem.ReadU8(c.S6 + 3);
                                        c.V0 = c.V0 + c.A1;
                                        lo_hi_temp = (long)(int)c.V0 * (long)(int)c.A0;
                                        c.LO = (uint)lo_hi_temp;
                                        c.HI = (uint)(lo_hi_temp >> 32);
                                        // The shift grows with age: ((max lifetime - remaining) *
                                        // 2) >> 6, i.e. one step per 32 ticks. Max 40 and
                                        // remaining 8 give a shift of 1, halving both sizes.
                                        c.V0 = mem.ReadU16(c.S3 + 30);
                                        c.A0 = mem.ReadU32(c.T1 - 0x6);
                                        c.V0 = c.V0 - c.A0;
                                        c.S0 = c.LO;
                                        c.V0 = c.V0 << 1;
                                        c.A1 = c.V0 >> 6;
                                        if (c.A2 != 0) {
                                            c.LO = c.S0 / c.A2;
                                            c.HI = c.S0 % c.A2;
                                        }
                                        c.A0 = c.LO;
                                        // Each size is sign-extended from its low 16 bits before
                                        // the arithmetic shift. Results of zero or below are
                                        // raised to 1, so a visible particle is never less than a
                                        // point wide.
                                        c.V1 = c.V1 << 16;
                                        c.V1 = (uint)((int)c.V1 >> 16);
                                        c.V1 = (uint)((int)c.V1 >> ((int)c.A1 & 31));
                                        if ((int)c.V1 <= 0) {
                                            c.T0 = c.V1;
                                            c.T0 = 1;
                                        }
                                        else {
                                            c.T0 = c.V1;
                                        }
                                        c.V0 = c.A0 << 16;
                                        c.V0 = (uint)((int)c.V0 >> 16);
                                        c.V0 = (uint)((int)c.V0 >> ((int)c.A1 & 31));
                                        if ((int)c.V0 <= 0) {
                                            c.V1 = c.V0;
                                            c.V1 = 1;
                                        }
                                        else {
                                            c.V1 = c.V0;
                                        }
                                        c.V0 = c.SP + 24;
                                        // Data register 14 holds the projected screen X,Y, kept at
                                        // SP+24; the halfwords at +0x18 and +0x1A are its X and Y.
                                        uint gteTmp3 = Gte.Read(14);
                                        uint stco0 = c.V0;
                                        mem.WriteU32(stco0, gteTmp3);
                                        NativeProjection.Store(14, stco0, gteTmp3, false);
                                        // Copies slot bytes +36..+38 into primitive bytes +4..+6.
                                        c.V0 = mem.ReadU8(c.T1 - 0x2);
                                        mem.WriteU8(c.A3 - 0x16, (byte)c.V0);
                                        c.V0 = mem.ReadU8(c.T1 - 0x1);
                                        mem.WriteU8(c.A3 - 0x15, (byte)c.V0);
                                        c.V0 = mem.ReadU8(c.T1 + 0x0);
                                        mem.WriteU8(c.A3 - 0x14, (byte)c.V0);
                                        // Writes four corners with an 8-byte stride: (x-w,y-h) at
                                        // +8, (x+w,y-h) at +16, (x-w,y+h) at +24 and (x+w,y+h) at
                                        // +32.
                                        c.V0 = mem.ReadU16(c.SP + 0x18);
                                        c.V0 = c.V0 - c.T0;
                                        mem.WriteU16(c.A3 - 0x12, (ushort)c.V0);
                                        mem.WriteU16(c.A3 - 0x2, (ushort)c.V0);
                                        c.V0 = mem.ReadU16(c.SP + 0x18);
                                        c.V0 = c.V0 + c.T0;
                                        mem.WriteU16(c.A3 - 0xA, (ushort)c.V0);
                                        mem.WriteU16(c.A3 + 0x6, (ushort)c.V0);
                                        c.V0 = mem.ReadU16(c.SP + 0x1A);
                                        c.V0 = c.V0 - c.V1;
                                        mem.WriteU16(c.A3 - 0x10, (ushort)c.V0);
                                        mem.WriteU16(c.A3 - 0x8, (ushort)c.V0);
                                        c.V0 = mem.ReadU16(c.SP + 0x1A);
                                        c.V0 = c.V0 + c.V1;
                                        mem.WriteU16(c.A3 + 0x8, (ushort)c.V0);
                                        mem.WriteU16(c.A3 + 0x0, (ushort)c.V0);
                                        // Links the primitive into the list whose table base is at
                                        // scratchpad +0x9C, at entry depth*4. The primitive keeps
                                        // its top byte and takes the entry's low 24 bits, and the
                                        // entry then takes the primitive's low 24 address bits.
                                        c.A0 = mem.ReadU32(c.SP + 0x20);
                                        c.V0 = 0x1F800000;
                                        c.V0 = mem.ReadU32(c.V0 + 0x9C);
                                        c.V1 = mem.ReadU32(c.S1 + 0);
                                        c.A0 = c.A0 << 2;
                                        c.A0 = c.A0 + c.V0;
                                        c.V0 = mem.ReadU32(c.A0 + 0);
                                        c.V1 = c.V1 & c.T3;
                                        c.V0 = c.V0 & c.T2;
                                        c.V1 = c.V1 | c.V0;
                                        mem.WriteU32(c.S1 + 0, c.V1);
                                        c.V0 = mem.ReadU32(c.A0 + 0);
                                        c.V1 = c.S1 & c.T2;
                                        c.V0 = c.V0 & c.T3;
                                        c.V0 = c.V0 | c.V1;
                                        mem.WriteU32(c.A0 + 0, c.V0);
                                    }
                                }
                            }
                            // All four pointers advance by one 40-byte record on every pass, so
                            // each slot keeps a fixed primitive even when it is skipped.
                            c.T1 = c.T1 + 0x28;
                            c.S4 = c.S4 + 0x28;
                            c.A3 = c.A3 + 0x28;
                            c.S1 = c.S1 + 0x28;
                            c.V0 = c.S2;
                            if (c.V0 == 0) break;
                            c.S2 = c.S2 - 1;
                        }
                        c.S2 = c.S2 - 1;
                    }
                }
            }
            c.RA = mem.ReadU32(c.SP + 68);
            c.S6 = mem.ReadU32(c.SP + 64);
            c.S5 = mem.ReadU32(c.SP + 60);
            c.S4 = mem.ReadU32(c.SP + 56);
            c.S3 = mem.ReadU32(c.SP + 52);
            c.S2 = mem.ReadU32(c.SP + 48);
            c.S1 = mem.ReadU32(c.SP + 44);
            c.S0 = mem.ReadU32(c.SP + 40);
            c.SP += 72;
            return;
        }
        /// <summary>
        /// Fills global record offset 36 with a two-word block and gives each word a 76-byte object
        /// described by a parameter record on the stack. Both setups use the same final argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80029E74(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.SP -= 0x38;
            c.A0 = 8;
            c.A1 = 0;
            mem.WriteU32(c.SP + 48, c.RA);
            mem.WriteU32(c.SP + 44, c.S3);
            mem.WriteU32(c.SP + 40, c.S2);
            mem.WriteU32(c.SP + 36, c.S1);
            mem.WriteU32(c.SP + 32, c.S0);
            c.RA = 0x80029E98;
            // The result of func_800A403C(8, 0) is kept at record+36 and used below as a pair of
            // pointers.
            func_800A403C(c, m);
            c.A0 = 76;
            c.A1 = 0;
            c.S0 = 0x800F0000;
            c.S0 = c.S0 - 0x1F84;
            c.S3 = 9;
            c.S2 = 0xFFFFFFFF;
            mem.WriteU32(c.S0 + 36, c.V0);
            c.V0 = 190;
            // Parameter record at SP+16: bytes 0..3 are 0, 9, 0, 0; word +4 is -1; bytes +8..+10
            // are 190, 126 and 62. The second setup reuses the layout with byte 0 set to 2 and
            // bytes +8..+10 all 96.
            mem.WriteU8(c.SP + 24, (byte)c.V0);
            c.V0 = 126;
            mem.WriteU8(c.SP + 25, (byte)c.V0);
            c.V0 = 62;
            mem.WriteU8(c.SP + 16, (byte)0);
            mem.WriteU8(c.SP + 17, (byte)c.S3);
            mem.WriteU8(c.SP + 18, (byte)0);
            mem.WriteU8(c.SP + 19, (byte)0);
            mem.WriteU32(c.SP + 20, c.S2);
            mem.WriteU8(c.SP + 26, (byte)c.V0);
            c.RA = 0x80029EE4;
            func_800A403C(c, m);
            c.V1 = mem.ReadU32(c.S0 + 36);
            mem.WriteU32(c.V1, c.V0);
            c.V0 = mem.ReadU32(c.S0 + 36);
            c.A0 = c.SP + 16;
            c.V0 = mem.ReadU32(c.V0);
            c.S1 = 0x800F0000;
            // The first halfword of each new object is cleared before it is passed to
            // func_800534A4.
            mem.WriteU16(c.V0, (ushort)0);
            c.V0 = mem.ReadU32(c.S0 + 36);
            c.S1 = c.S1 + 0x39A4;
            c.A1 = mem.ReadU32(c.V0);
            c.A2 = c.S1;
            c.RA = 0x80029F18;
            // S1 is loaded before the first call and reused as the third argument for the second
            // object, since it is callee-saved.
            func_800534A4(c, m);
            c.A0 = 76;
            c.A1 = 0;
            c.V0 = 2;
            mem.WriteU8(c.SP + 16, (byte)c.V0);
            c.V0 = 96;
            mem.WriteU8(c.SP + 17, (byte)c.S3);
            mem.WriteU8(c.SP + 18, (byte)0);
            mem.WriteU8(c.SP + 19, (byte)0);
            mem.WriteU32(c.SP + 20, c.S2);
            mem.WriteU8(c.SP + 24, (byte)c.V0);
            mem.WriteU8(c.SP + 25, (byte)c.V0);
            mem.WriteU8(c.SP + 26, (byte)c.V0);
            c.RA = 0x80029F4C;
            func_800A403C(c, m);
            c.V1 = mem.ReadU32(c.S0 + 36);
            mem.WriteU32(c.V1 + 4, c.V0);
            c.V0 = mem.ReadU32(c.S0 + 36);
            c.V0 = mem.ReadU32(c.V0 + 4);
            mem.WriteU16(c.V0, (ushort)0);
            c.V0 = mem.ReadU32(c.S0 + 36);
            c.A0 = c.SP + 16;
            c.A1 = mem.ReadU32(c.V0 + 4);
            c.A2 = c.S1;
            c.RA = 0x80029F80;
            func_800534A4(c, m);
            c.RA = mem.ReadU32(c.SP + 48);
            c.S3 = mem.ReadU32(c.SP + 44);
            c.S2 = mem.ReadU32(c.SP + 40);
            c.S1 = mem.ReadU32(c.SP + 36);
            c.S0 = mem.ReadU32(c.SP + 32);
            c.SP += 56;
            return;
        }
        /// <summary>
        /// Releases what func_80029E74 set up: both inner objects go to func_80053A48, then the
        /// two-word block itself goes to func_800A42B4. A zero record+36 skips all three.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80029F9C(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.SP -= 0x18;
            c.V0 = 0x800F0000;
            mem.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.V0 - 0x1F84;
            mem.WriteU32(c.SP + 20, c.RA);
            c.A0 = mem.ReadU32(c.S0 + 36);
            if (c.A0 != 0) {
                c.A0 = mem.ReadU32(c.A0);
                c.RA = 0x80029FCC;
                func_80053A48(c, m);
                // Record+36 is read again after the call rather than reused from a register,
                // because A0 and V0 do not survive func_80053A48.
                c.V0 = mem.ReadU32(c.S0 + 36);
                c.A0 = mem.ReadU32(c.V0 + 4);
                c.RA = 0x80029FE0;
                func_80053A48(c, m);
                c.A0 = mem.ReadU32(c.S0 + 36);
                c.RA = 0x80029FEC;
                func_800A42B4(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP += 24;
            return;
        }
        /// <summary>
        /// Calls func_80054904 once per object held at record+36, passing the caller's A0 as the
        /// second argument, zeros as the third and fourth, and 2 then 1 as the stack argument at
        /// SP+16.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80029FFC(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.SP -= 0x28;
            mem.WriteU32(c.SP + 28, c.S1);
            c.S1 = c.A0;
            c.A1 = c.S1;
            c.A2 = 0;
            mem.WriteU32(c.SP + 24, c.S0);
            c.S0 = 0x800F0000;
            c.S0 = c.S0 - 0x1F84;
            mem.WriteU32(c.SP + 32, c.RA);
            c.V1 = mem.ReadU32(c.S0 + 36);
            c.V0 = 2;
            mem.WriteU32(c.SP + 16, c.V0);
            c.A0 = mem.ReadU32(c.V1);
            c.A3 = c.A2;
            c.RA = 0x8002A038;
            func_80054904(c, m);
            c.A1 = c.S1;
            c.A2 = 0;
            c.V1 = mem.ReadU32(c.S0 + 36);
            c.V0 = 1;
            mem.WriteU32(c.SP + 16, c.V0);
            c.A0 = mem.ReadU32(c.V1 + 4);
            c.A3 = c.A2;
            c.RA = 0x8002A058;
            func_80054904(c, m);
            c.RA = mem.ReadU32(c.SP + 32);
            c.S1 = mem.ReadU32(c.SP + 28);
            c.S0 = mem.ReadU32(c.SP + 24);
            c.SP += 40;
            return;
        }
        /// <summary>
        /// Same two-level setup as func_80029E74 for record+40: a four-byte holder whose single
        /// word receives the result of func_800A403C(60, 0), then passed to func_8008D480 with a
        /// fixed table as the first argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002A06C(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.SP -= 0x18;
            c.A0 = 4;
            c.A1 = 0;
            mem.WriteU32(c.SP + 20, c.RA);
            mem.WriteU32(c.SP + 16, c.S0);
            c.RA = 0x8002A084;
            func_800A403C(c, m);
            c.A0 = 60;
            c.A1 = 0;
            c.S0 = 0x800F0000;
            c.S0 = c.S0 - 0x1F84;
            mem.WriteU32(c.S0 + 40, c.V0);
            c.RA = 0x8002A09C;
            func_800A403C(c, m);
            c.A0 = 0x800E0000;
            c.V1 = mem.ReadU32(c.S0 + 40);
            c.A0 = c.A0 - 0x164;
            mem.WriteU32(c.V1, c.V0);
            c.V0 = mem.ReadU32(c.S0 + 40);
            c.A2 = 0x800F0000;
            c.A1 = mem.ReadU32(c.V0);
            c.A2 = c.A2 + 0x39A4;
            c.RA = 0x8002A0C0;
            func_8008D480(c, m);
            c.RA = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP += 24;
            return;
        }
        /// <summary>
        /// Skips func_8008D5B8 when the global word it tests equals 1; in both cases it then calls
        /// func_8008DE58 with the object found through the same global pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002A0D0(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.SP -= 0x18;
            c.V0 = 0x800F0000;
            c.V1 = mem.ReadU32(c.V0 - 0x1190);
            c.V0 = 1;
            if (c.V1 == c.V0) {
                mem.WriteU32(c.SP + 16, c.RA);
            }
            else {
                mem.WriteU32(c.SP + 16, c.RA);
                c.V0 = 0x800F0000;
                c.V0 = mem.ReadU32(c.V0 - 0x1F5C);
                c.A0 = mem.ReadU32(c.V0 + 0);
                c.RA = 0x8002A100;
                func_8008D5B8(c, m);
            }
            c.V0 = 0x800F0000;
            c.V0 = mem.ReadU32(c.V0 - 0x1F5C);
            c.A0 = mem.ReadU32(c.V0 + 0);
            c.RA = 0x8002A118;
            func_8008DE58(c, m);
            c.RA = mem.ReadU32(c.SP + 16);
            c.SP += 24;
            return;
        }
        /// <summary>
        /// Undoes func_8002A06C: passes the inner object to func_8008D56C and then to
        /// func_800A42B4, and finally passes the holder itself to func_800A42B4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002A128(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.SP -= 0x18;
            mem.WriteU32(c.SP + 16, c.S0);
            c.S0 = 0x800F0000;
            c.S0 = c.S0 - 0x1F84;
            mem.WriteU32(c.SP + 20, c.RA);
            c.V0 = mem.ReadU32(c.S0 + 40);
            c.A0 = mem.ReadU32(c.V0 + 0);
            c.RA = 0x8002A150;
            func_8008D56C(c, m);
            c.V0 = mem.ReadU32(c.S0 + 40);
            c.A0 = mem.ReadU32(c.V0 + 0);
            c.RA = 0x8002A164;
            func_800A42B4(c, m);
            // The holder is passed last because the two earlier steps read the inner pointer out
            // of it.
            c.A0 = mem.ReadU32(c.S0 + 40);
            c.RA = 0x8002A170;
            func_800A42B4(c, m);
            c.RA = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP += 24;
            return;
        }
    }
}
