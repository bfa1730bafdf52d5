/*
 * Computes two signed coordinates for one of eight entries in a table of 16-bit pairs at
 * 0x800E11E0 and passes them, with packed colour and mode values, to MediEvil_game.func_80077BC4.
 * func_800115EC_landmap builds the whole call: it saves S0 to S4 and RA in a 0x38-byte frame and
 * offsets the coordinates by a record reached through the pointer at 0x80014F98. When A1 is 1, it
 * also picks a colour from a second table and makes an extra call with a derived colour first.
 * func_80011750_landmap repeats only the calling tail and frame teardown, so it depends on
 * registers and a frame that func_800115EC_landmap already set up.
 */
using Recompiled;
using System;
using System.Numerics;
using System.Runtime.CompilerServices;

#pragma warning disable CS8602

namespace Recompiled
{
    public static partial class MediEvil_landmap
    {

        /// <summary>
        /// A0 picks the table entry and A1 selects the mode, and only an A1 of 1 takes the colour
        /// path and the extra call. Callee-saved registers are stored before use and restored at
        /// the end, so the caller's S0 to S4 survive both nested calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800115EC_landmap(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            var a = (ZalriVel.Runtime.Memory.PSMemory)m;
            c.SP = c.SP-0x38;
            a.WriteU32(c.SP+0x30, c.S4);
            c.S4 = c.A0;
            c.V0 = 0x800E0000;
            c.T0 = c.V0+0x11E0;
            // Only the low three bits of A0 count, at 0x800 bytes per entry, so an index of 9
            // reaches the same entry as 1.
            c.A2 = c.S4 << 11;
            c.A2 = c.A2 & 0x3800;
            c.A2 = c.A2+c.T0;
            a.WriteU32(c.SP+0x34, c.RA);
            a.WriteU32(c.SP+0x2C, c.S3);
            a.WriteU32(c.SP+0x28, c.S2);
            a.WriteU32(c.SP+0x24, c.S1);
            a.WriteU32(c.SP+0x20, c.S0);
            c.V0 = (uint)((short)a.ReadU16(c.A2)); // Game loads a signed value here, and does stuff with it
            c.T1 = c.A1;
            // Multiplies the signed first value by 25 and shifts right by 12, so a value of 4096
            // gives 25.
            c.V1 = c.V0 << 1;
            c.V1 = c.V1+c.V0;
            c.V1 = c.V1 << 3;
            c.V1 = c.V1+c.V0;
            c.V1 = (uint)((int)c.V1 >> 12);
            // Multiplies by 6553 through shifts and adds, and the later shift by 12 scales by
            // about 1.6, so 25 becomes 39.
            c.V0 = c.V1 << 1;
            c.V0 = c.V0+c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0+c.V1;
            c.A0 = c.V0 << 6;
            c.A0 = c.A0-c.V0;
            c.A0 = c.A0 << 3;
            c.A0 = c.A0+c.V1;
            c.V0 = 0x80010000;
            // A3 holds a record pointer. The word at its offset 24 indexes 36-byte entries at
            // 0x80014914, whose halfwords at 4 and 8 are offset by the record's halfwords at 0 and
            // 4.
            c.A3 = a.ReadU32((uint)(int)((int)c.V0+20376));
            c.V0 = 0x80010000;
            c.V0 = c.V0+0x4914;
            c.A1 = a.ReadU32((uint)(int)((int)c.A3+24));
            c.A0 = (uint)((int)c.A0 >> 12);
            c.V1 = c.A1 << 3;
            c.V1 = c.V1+c.A1;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1+c.V0;
            c.V0 = a.ReadU16((uint)(int)((int)c.V1+4));
            c.A1 = a.ReadU16((uint)(int)c.A3);
            c.V1 = a.ReadU16((uint)(int)((int)c.V1+8));
            c.V0 = c.V0-c.A1;
            c.S3 = c.A0+c.V0;
            c.A1 = (uint)((short)a.ReadU16((uint)(int)((int)c.A2+2)));
            c.A0 = a.ReadU16((uint)(int)((int)c.A3+4));
            c.V0 = c.A1 << 1;
            c.V0 = c.V0+c.A1;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0+c.A1;
            c.V0 = (uint)((int)c.V0 >> 12);
            c.V1 = c.V1-c.A0;
            // The second value gets only the 25/4096 scale, not the extra 1.6, and is subtracted
            // rather than added.
            c.S2 = c.V1-c.V0;
            c.V0 = 1;
            // Any A1 other than 1 uses the fixed values 0xC00 in S1 and 0x80 in S0.
            if (c.T1 != c.V0) {
                c.S1 = 0xC00;
                c.S0 = 0x80;
            } else {
            c.S1 = 0xC00;
            c.V0 = 0x800F0000;
            c.V0 = a.ReadU32((uint)(int)((int)c.V0-4580));
            c.S1 = 0x1000;
            // Indexes the same base with a 256-byte stride by the low six bits of the word at
            // 0x800EEE1C.
            c.V0 = c.V0 << 8;
            c.V0 = c.V0 & 0x3F00;
            c.V0 = c.V0+c.T0;
            c.V1 = a.ReadU16((uint)(int)c.V0);
            c.V1 = c.V1 << 16;
            c.V0 = (uint)((int)((int)c.V1 >> 16));
            // Takes the absolute value with the xor-and-subtract idiom, divides by 16 and adds
            // 0x40, so the result lies between 0x40 and 0x840.
            c.V1 = (uint)((int)((int)c.V1 >> 31));
            c.V0 = c.V0 ^ c.V1;
            c.V0 = c.V0-c.V1;
            c.V0 = (uint)((int)c.V0 >> 4);
            c.V0 = c.V0+0x40;
            c.A0 = c.V0 << 16;
            c.V1 = (uint)((int)((int)c.A0 >> 16));
            // Values of 0x100 or more clamp the middle byte to 0xFF. The 0xFF00 store runs on both
            // branches and is overwritten when the value is in range.
            c.V0 = (uint)(((int)c.V1 < (int)0x100) ? 1 : 0);
            if (c.V0 == 0) {
                c.S0 = 0xFF00;
            } else {
                c.S0 = 0xFF00;
                c.S0 = c.V1 << 8;
            }
            // The outer bytes get the value divided by 4, also capped at 0xFF, placed in bits 0-7
            // and 16-23. A halfword of 0x0800 gives 192, so S0 becomes 0x30C030.
            c.V0 = (uint)((int)((int)c.A0 >> 18));
            c.V1 = c.V0;
            c.V0 = (uint)(((int)c.V0 < (int)0x100) ? 1 : 0);
            if (c.V0 != 0) {
                c.V1 = c.V1 << 16;
            } else {
                c.V1 = c.V1 << 16;
                c.V1 = 0xFF;
                c.V1 = c.V1 << 16;
            }
            c.V0 = (uint)((int)((int)c.V1 >> 16));
            c.V0 = c.V0 | c.V1;
            c.S0 = c.S0 | c.V0;
        }
            c.V0 = 1;
            if (c.T1 != c.V0) {
                c.A0 = c.S3 << 16;
            } else {
            // Mode 1 first calls with the colour inverted, divided by 4 and masked to 0x3F per
            // byte, so 0x30C030 becomes 0x330F33.
            c.A0 = c.S3 << 16;
            c.V1 = 0xFF0000;
            c.V1 = c.V1 | 0xFFFF;
            c.V1 = c.S0 ^ c.V1;
            c.V1 = (uint)((int)((int)c.V1 >> 2));
            c.V0 = 0x3F0000;
            c.V0 = c.V0 | 0x3F3F;
            c.V1 = c.V1 & c.V0;
            c.A0 = (uint)((int)((int)c.A0 >> 16));
            c.A1 = c.S2 << 16;
            c.A1 = (uint)((int)((int)c.A1 >> 16));
            c.A2 = 0x10;
            c.A3 = c.A2;
            // The stacked arguments are A0 shifted left by 9 at SP+0x10, S1 at 0x14 and the colour
            // at 0x18.
            c.V0 = c.S4 << 9;
            a.WriteU32(c.SP+0x10, c.V0);
            a.WriteU32(c.SP+0x14, c.S1);
            a.WriteU32(c.SP+0x18, c.V1);
            c.RA = 0x8001179C;
            MediEvil_game.func_80077BC4(c, m);
            c.V1 = 0xE1000000;
            c.V1 = c.V1 | 0x240;
            // Stores 0xE1000240 at offset 4 of the pointer returned in V0, before the second call.
            a.WriteU32(c.V0+4, c.V1);
            c.A0 = c.S3 << 16;
            }
            // Both modes end with this call using S0, which in mode 1 is the second of two.
            c.A0 = (uint)((int)((int)c.A0 >> 16));
            c.A1 = c.S2 << 16;
            c.A1 = (uint)((int)((int)c.A1 >> 16));
            c.A2 = 0x10;
            c.A3 = c.A2;
            c.V0 = c.S4 << 9;
            a.WriteU32(c.SP+0x10, c.V0);
            a.WriteU32(c.SP+0x14, c.S1);
            a.WriteU32(c.SP+0x18, c.S0);
            c.RA = 0x800117D4;
            MediEvil_game.func_80077BC4(c, m);
            c.RA = a.ReadU32(c.SP+0x34);
            c.S4 = a.ReadU32(c.SP+0x30);
            c.S3 = a.ReadU32(c.SP+0x2C);
            c.S2 = a.ReadU32(c.SP+0x28);
            c.S1 = a.ReadU32(c.SP+0x24);
            c.S0 = a.ReadU32(c.SP+0x20);
            c.SP = c.SP+0x38;
            return;
        }

        /// <summary>
        /// Re-enters the tail of func_800115EC_landmap without a prologue. It compares T1 with
        /// whatever V0 holds, not with 1, and uses S0 to S4 as already computed. It restores
        /// registers from a frame at SP that must already hold them, then adds 0x38 to SP.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011750_landmap(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            var a = (ZalriVel.Runtime.Memory.PSMemory)m;
            if (c.T1 != c.V0) {
                c.A0 = c.S3 << 16;
            } else {
            c.A0 = c.S3 << 16;
            c.V1 = 0xFF0000;
            c.V1 = c.V1 | 0xFFFF;
            c.V1 = c.S0 ^ c.V1;
            c.V1 = (uint)((int)((int)c.V1 >> 2));
            c.V0 = 0x3F0000;
            c.V0 = c.V0 | 0x3F3F;
            c.V1 = c.V1 & c.V0;
            c.A0 = (uint)((int)((int)c.A0 >> 16));
            c.A1 = c.S2 << 16;
            c.A1 = (uint)((int)((int)c.A1 >> 16));
            c.A2 = 0x10;
            c.A3 = c.A2;
            c.V0 = c.S4 << 9;
            a.WriteU32(c.SP+0x10, c.V0);
            a.WriteU32(c.SP+0x14, c.S1);
            a.WriteU32(c.SP+0x18, c.V1);
            c.RA = 0x8001179C;
            MediEvil_game.func_80077BC4(c, m);
            c.V1 = 0xE1000000;
            c.V1 = c.V1 | 0x240;
            a.WriteU32(c.V0+4, c.V1);
            c.A0 = c.S3 << 16;
            }
            c.A0 = (uint)((int)((int)c.A0 >> 16));
            c.A1 = c.S2 << 16;
            c.A1 = (uint)((int)((int)c.A1 >> 16));
            c.A2 = 0x10;
            c.A3 = c.A2;
            c.V0 = c.S4 << 9;
            a.WriteU32(c.SP+0x10, c.V0);
            a.WriteU32(c.SP+0x14, c.S1);
            a.WriteU32(c.SP+0x18, c.S0);
            c.RA = 0x800117D4;
            MediEvil_game.func_80077BC4(c, m);
            c.RA = a.ReadU32(c.SP+0x34);
            c.S4 = a.ReadU32(c.SP+0x30);
            c.S3 = a.ReadU32(c.SP+0x2C);
            c.S2 = a.ReadU32(c.SP+0x28);
            c.S1 = a.ReadU32(c.SP+0x24);
            c.S0 = a.ReadU32(c.SP+0x20);
            c.SP = c.SP+0x38;
            return;
        }

    }
}
