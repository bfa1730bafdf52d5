/*
 * Per-object routines that work on a current object P, whose pointer every method except
 * func_80015064_td reads from offset 164 of address 0x1F800000. They reach P's data block through
 * the word at P+12 and its state block through the word at P+144. Arguments pass in the context's
 * A0–A3, results come back in V0, and saved registers go on a frame carved below SP. func_80014D14
 * uses a shared linear congruential seed to pick a point near P and keeps the V0 of func_8007AAA0
 * or func_8007ABCC in the word at [P+140]+24, which func_80014CB4 can clear. func_80015090 and
 * func_8001518C build a halfword triple for func_800A7C4C from an index byte reached through the
 * state block's first word, and func_8001518C also advances that index. func_800152EC stores a
 * pointer from func_80026408 in that same first word, and func_800154C0_td acts only while the
 * word is nonzero, then zeroes it.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;

#pragma warning disable 0162

namespace Recompiled {
    public static unsafe partial class MediEvil_td {
        /// <summary>
        /// Makes two setup calls: func_80047FC8, then func_80046D74 with 2 and 1. It then stores
        /// the address of byte 48 of P's data block in the word at offset 36 of P's state block,
        /// and ends with func_80048548(0x7C, 0). RA is saved at SP+16 because each nested call
        /// overwrites it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014C64(CpuContext c, IMemory m) {
    // The cast requires the memory object to be a PSMemory; any other IMemory makes it throw
    // InvalidCastException.
    PSMemory a = (PSMemory)m;
            c.SP = c.SP - 24;
            a.WriteU32(c.SP + 16, (uint)(c.RA));
            c.RA = (uint)(0x80014C74L);
            MediEvil_game.func_80047FC8(c, m);
            c.A0 = (uint)(0x2);
            c.A1 = (uint)(0x1);
            c.RA = (uint)(0x80014C80L);
            MediEvil_game.func_80046D74(c, m);
            c.A0 = (uint)(0x7C);
            c.V0 = (uint)(0x1F800000);
            // V1 is P; the data-block and state-block pointers are both read before the store.
            c.V1 = (uint)(a.ReadU32(c.V0 + 164));
            c.A1 = (uint)(0x0);
            c.V0 = (uint)(a.ReadU32(c.V1 + 12));
            c.V1 = (uint)(a.ReadU32(c.V1 + 144));
            c.V0 = c.V0 + 48;
            a.WriteU32(c.V1 + 36, c.V0);
            c.RA = (uint)(0x80014CA4L);
            MediEvil_game.func_80048548(c, m);
            c.RA = (uint)(a.ReadU32(c.SP + 16));
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Reacts to the signed byte at P+92. For 1 or 2 it sets the halfword at P+98 to 90 and
        /// zeroes the word at [P+140]+24, so the next func_80014D14 takes its selection path again.
        /// For 11 it clears bits 6 and 7 of the word at P+80. Zero, negative and other values write
        /// nothing. It calls nothing, so it needs no frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014CB4(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
            c.V0 = (uint)(0x1F800000);
            c.A0 = (uint)(a.ReadU32(c.V0 + 164));
            // Sign extension makes bytes 0x80 and above negative, so they take the early return.
            c.V1 = (uint)((sbyte)(a.ReadU8(c.A0 + 92)));
            if ((int)c.V1 <= (int)0)
            {
                c.V0 = (int)c.V1 < 3 ? 1U : 0U;
                goto L_80014CF0;
            }
            c.V0 = (int)c.V1 < 3 ? 1U : 0U;
            if (c.V0 != 0)
            {
                c.V0 = (uint)(0x5A);
                goto L_80014CE0;
            }
            c.V0 = (uint)(0x5A);
            c.V0 = (uint)(0xB);
            if (c.V1 == c.V0)
            {
                // 0xFFFFFF3F keeps every bit except bits 6 and 7 (0x40 and 0x80).
                c.V1 = (uint)(0xFFFFFF3F);
                goto L_80014CF4;
            }
            c.V1 = (uint)(0xFFFFFF3F);
            goto L_80014CF0;
L_80014CE0:
            c.V1 = (uint)(a.ReadU32(c.A0 + 140));
            a.WriteU16(c.A0 + 98, (ushort)(c.V0));
            a.WriteU32(c.V1 + 24, 0);
L_80014CF0:
            return;
L_80014CF4:
            c.V0 = (uint)(a.ReadU32(c.A0 + 80));
            c.V0 = c.V0 & c.V1;
            a.WriteU32(c.A0 + 80, c.V0);
            return;
        }

        /// <summary>
        /// Places or refreshes whatever is tracked by the word at [P+140]+24. If that word is zero,
        /// it picks a random point near P, fits its height with func_800361B4, stores the point
        /// minus P's position at offsets 4, 8 and 12 of the state block, and calls func_8007AAA0.
        /// If the word is nonzero, it calls func_8007ABCC instead. Either way, the returned V0 is
        /// written back into the same word, and the method returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014D14(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
            c.SP = c.SP - 64;
            a.WriteU32(c.SP + 40, (uint)(c.S0));
            c.S0 = (uint)(0x1F800000);
            c.A0 = (uint)(a.ReadU32(c.S0 + 164));
            a.WriteU32(c.SP + 56, (uint)(c.RA));
            a.WriteU32(c.SP + 52, (uint)(c.S3));
            a.WriteU32(c.SP + 48, (uint)(c.S2));
            a.WriteU32(c.SP + 44, (uint)(c.S1));
            c.V0 = (uint)(a.ReadU32(c.A0 + 140));
            c.V0 = (uint)(a.ReadU32(c.V0 + 24));
            c.S2 = (uint)(a.ReadU32(c.A0 + 144));
            // A nonzero word skips all point selection and goes straight to L_80015018.
            if (c.V0 != 0)
            {
                c.A1 = (uint)(0x10000);
                goto L_80015018;
            }
            c.A1 = (uint)(0x10000);
            c.S1 = (uint)(0x41C60000);
            c.S0 = (uint)(0x800F0000);
            c.V0 = (uint)(a.ReadU32(c.S0 - 9776));
            // S1 becomes 0x41C64E6D, the seed multiplier; the seed word lives at 0x800F0000-9776.
            c.S1 = c.S1 | 0x4E6DU;
            // Seed step: seed = seed*0x41C64E6D + 12345. Only LO, the low 32 bits of the signed
            // product, is kept, so overflow wraps. Every draw in this method repeats the step, so
            // the number of draws per call shifts the sequence seen by anything else using this
            // seed.
            var s0 = (long)(int)c.V0 * (long)(int)c.S1;
            c.LO = (uint)(s0);
            c.HI = (uint)(s0 >> 32);
            c.T0 = (uint)(c.LO);
            c.V0 = c.T0 + 12345;
            a.WriteU32(c.S0 - 9776, c.V0);
            c.V0 = (uint)(a.ReadU32(c.S0 - 9776));
            // Draws use the seed's upper bits (bit 16 and up) through an arithmetic shift.
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.V0 & 7;
            // Bits 16–18 below 4 send half of the outcomes to L_80014DA4; the rest use a fully
            // random table index.
            c.V0 = (int)c.V0 < 4 ? 1U : 0U;
            if (c.V0 != 0)
            {
                // S3 = 640 is the scale applied to both table components at L_80014E1C.
                c.S3 = (uint)(0x280);
                goto L_80014DA4;
            }
            c.S3 = (uint)(0x280);
            c.V0 = (uint)(a.ReadU32(c.S0 - 9776));
            var s1 = (long)(int)c.V0 * (long)(int)c.S1;
            c.LO = (uint)(s1);
            c.HI = (uint)(s1 >> 32);
            c.T0 = (uint)(c.LO);
            c.V0 = c.T0 + 12345;
            a.WriteU32(c.S0 - 9776, c.V0);
            c.V0 = (uint)(a.ReadU32(c.S0 - 9776));
            c.V0 = (uint)((int)c.V0 >> 16);
            // Random table index 0..4095 in V1.
            c.V1 = c.V0 & 0xFFF;
            goto L_80014E1C;
L_80014DA4:
            c.A0 = c.A0 + 36;
            c.V0 = (uint)(0x800F0000);
            c.V0 = (uint)(a.ReadU32(c.V0 - 9412));
            c.A2 = (uint)(c.SP + 32);
            c.A1 = (uint)(a.ReadU32(c.V0 + 1328));
            c.A3 = (uint)(0x0);
            c.A1 = c.A1 + 36;
            c.RA = (uint)(0x80014DD4L);
            MediEvil_game.func_8003B088(c, m);
            c.V0 = (uint)(a.ReadU32(c.S0 - 9776));
            var s2 = (long)(int)c.V0 * (long)(int)c.S1;
            c.LO = (uint)(s2);
            c.HI = (uint)(s2 >> 32);
            c.T0 = (uint)(c.LO);
            c.V0 = c.T0 + 12345;
            a.WriteU32(c.S0 - 9776, c.V0);
            c.V0 = (uint)(a.ReadU32(c.S0 - 9776));
            c.V0 = (uint)((int)c.V0 >> 16);
            // Masking to 15 bits keeps V1 non-negative.
            c.V1 = c.V0 & 0x7FFF;
            if ((int)c.V1 >= (int)0)
            {
                c.V0 = c.V1;
                goto L_80014E08;
            }
            c.V0 = c.V1;
            c.V0 = c.V1 + 1023;
L_80014E08:
            c.V0 = c.V0 & 0xFC00;
            // V1 minus (V1 & 0xFC00) leaves its low 10 bits, 0..1023; subtracting 512 gives a
            // jitter of -512..511. For example, V1 = 0x1234 gives 0x234 = 564, so the jitter is
            // 52.
            c.V0 = c.V1 - c.V0;
            c.V1 = (uint)(a.ReadU16(c.SP + 34));
            c.V0 = c.V0 - 512;
            // Base index plus jitter; the & 0xFFF below wraps the sum into 0..4095.
            c.V1 = c.V1 + c.V0;
L_80014E1C:
            c.V0 = (uint)(0x800E0000);
            c.V0 = c.V0 + 0x11E0;
            // The table at 0x800E11E0 has 4-byte entries, each holding two signed halfwords, which
            // supply the X and Z offsets.
            c.A0 = c.V1 & 0xFFF;
            c.A0 = c.A0 << 2;
            c.A0 = c.A0 + c.V0;
            c.V0 = (uint)((short)(a.ReadU16(c.A0)));
            // Offset = component*640 >> 12. For example, 4096 gives 640 and -2048 gives -320. The
            // arithmetic shift rounds toward minus infinity.
            var s3 = (long)(int)c.V0 * (long)(int)c.S3;
            c.LO = (uint)(s3);
            c.HI = (uint)(s3 >> 32);
            c.S0 = (uint)(0x1F800000);
            c.A3 = (uint)(a.ReadU32(c.S0 + 164));
            c.V0 = (uint)(a.ReadU32(c.A3 + 36));
            c.T0 = (uint)(c.LO);
            c.V1 = (uint)((int)c.T0 >> 12);
            c.V0 = c.V0 + c.V1;
            // The candidate point at SP+16/20/24 is P's X plus the offset, P's Y word minus 10000,
            // and P's Z plus the offset.
            a.WriteU32(c.SP + 16, c.V0);
            c.V0 = (uint)(a.ReadU32(c.A3 + 40));
            c.V0 = c.V0 - 10000;
            a.WriteU32(c.SP + 20, c.V0);
            c.V0 = (uint)((short)(a.ReadU16(c.A0 + 2)));
            var s4 = (long)(int)c.V0 * (long)(int)c.S3;
            c.LO = (uint)(s4);
            c.HI = (uint)(s4 >> 32);
            c.A1 = (uint)(c.SP + 16);
            c.A0 = (uint)(0x0);
            c.A2 = (uint)(c.A0);
            c.V0 = (uint)(a.ReadU32(c.A3 + 44));
            c.T0 = (uint)(c.LO);
            c.V1 = (uint)((int)c.T0 >> 12);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.SP + 24, c.V0);
            c.RA = (uint)(0x80014E9CL);
            // func_800361B4(0, SP+16, 0); a nonzero V0 is used as a pointer whose signed halfword
            // at +16 sets the height.
            MediEvil_game.func_800361B4(c, m);
            c.A1 = (uint)(c.V0);
            if (c.A1 == 0)
            {
                c.V1 = (uint)(0x800F0000);
                goto L_80014EEC;
            }
            c.V1 = (uint)(0x800F0000);
            c.A0 = (uint)(0x41C60000);
            c.V0 = (uint)(a.ReadU32(c.V1 - 9776));
            c.A0 = c.A0 | 0x4E6DU;
            var s5 = (long)(int)c.V0 * (long)(int)c.A0;
            c.LO = (uint)(s5);
            c.HI = (uint)(s5 >> 32);
            c.T0 = (uint)(c.LO);
            c.V0 = c.T0 + 12345;
            a.WriteU32(c.V1 - 9776, c.V0);
            c.V0 = (uint)(a.ReadU32(c.V1 - 9776));
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V1 = c.V0 & 0x7FFF;
            c.V0 = (uint)((short)(a.ReadU16(c.A1 + 16)));
            c.A0 = c.V1;
            if ((int)c.V1 >= (int)0)
            {
                c.A1 = c.V0 - 250;
                goto L_80014ED8;
            }
            c.A1 = c.V0 - 250;
            c.A0 = c.V1 + 511;
L_80014ED8:
            c.V0 = c.A0 & 0xFE00;
            c.V0 = c.V1 - c.V0;
            c.V0 = c.A1 - c.V0;
            goto L_80014EF4;
L_80014EEC:
            c.V0 = (uint)(a.ReadU32(c.S0 + 164));
            c.V0 = (uint)(a.ReadU32(c.V0 + 40));
L_80014EF4:
            a.WriteU32(c.SP + 20, c.V0);
            c.A1 = (uint)(c.SP + 16);
            c.A2 = (uint)(0x0);
            c.S0 = (uint)(0x1F800000);
            c.A0 = (uint)(a.ReadU32(c.S0 + 164));
            c.A3 = (uint)(0x1);
            c.A0 = c.A0 + 36;
            c.RA = (uint)(0x80014F28L);
            // func_80049420(P+36, SP+16, 0, 1). On a nonzero result the whole candidate is reset
            // to P's position, so the second height lookup starts from P.
            MediEvil_game.func_80049420(c, m);
            if (c.V0 == 0)
            {
                c.A0 = (uint)(0x0);
                goto L_80014F58;
            }
            c.A0 = (uint)(0x0);
            c.V1 = (uint)(a.ReadU32(c.S0 + 164));
            c.V0 = (uint)(a.ReadU32(c.V1 + 36));
            a.WriteU32(c.SP + 16, c.V0);
            c.V0 = (uint)(a.ReadU32(c.V1 + 40));
            a.WriteU32(c.SP + 20, c.V0);
            c.V0 = (uint)(a.ReadU32(c.V1 + 44));
            a.WriteU32(c.SP + 24, c.V0);
L_80014F58:
            c.A1 = (uint)(c.SP + 16);
            c.A2 = (uint)(c.A0);
            c.RA = (uint)(0x80014F68L);
            MediEvil_game.func_800361B4(c, m);
            c.A1 = (uint)(c.V0);
            // A zero result keeps the Y already stored at SP+20.
            if (c.A1 == 0)
            {
                c.A0 = (uint)(0x41C60000);
                goto L_80014F44;
            }
            c.A0 = (uint)(0x41C60000);
            c.V1 = (uint)(0x800F0000);
            c.V0 = (uint)(a.ReadU32(c.V1 - 9776));
            c.A0 = c.A0 | 0x4E6DU;
            var s8 = (long)(int)c.V0 * (long)(int)c.A0;
            c.LO = (uint)(s8);
            c.HI = (uint)(s8 >> 32);
            c.T0 = (uint)(c.LO);
            c.V0 = c.T0 + 12345;
            a.WriteU32(c.V1 - 9776, c.V0);
            c.V0 = (uint)(a.ReadU32(c.V1 - 9776));
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V1 = c.V0 & 0x7FFF;
            c.V0 = (uint)((short)(a.ReadU16(c.A1 + 16)));
            c.A0 = c.V1;
            if ((int)c.V1 >= (int)0)
            {
                c.A1 = c.V0 - 250;
                goto L_80014F30;
            }
            c.A1 = c.V0 - 250;
            c.A0 = c.V1 + 511;
L_80014F30:
            c.V0 = c.A0 & 0xFE00;
            c.V0 = c.V1 - c.V0;
            c.V0 = c.A1 - c.V0;
            a.WriteU32(c.SP + 20, c.V0);
L_80014F44:
            c.A0 = (uint)(c.SP + 16);
            c.A1 = (uint)(0x10000);
            c.S0 = (uint)(0x1F800000);
            c.A3 = (uint)(a.ReadU32(c.S0 + 164));
            c.V0 = (uint)(a.ReadU32(c.SP + 16));
            c.V1 = (uint)(a.ReadU32(c.A3 + 36));
            // A1 = 0x19000, passed to func_8007AAA0 along with A2 = A3 = 0.
            c.A1 = c.A1 | 0x9000;
            // Offsets 4, 8 and 12 of the state block receive the candidate minus P's X, Y and Z, a
            // position relative to P.
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.S2 + 4, c.V0);
            c.V0 = (uint)(a.ReadU32(c.SP + 20));
            c.V1 = (uint)(a.ReadU32(c.A3 + 40));
            c.A2 = (uint)(0x0);
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.S2 + 8, c.V0);
            c.V0 = (uint)(a.ReadU32(c.SP + 24));
            c.V1 = (uint)(a.ReadU32(c.A3 + 44));
            c.A3 = (uint)(c.A2);
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.S2 + 12, c.V0);
            c.RA = (uint)(0x80015014L);
            MediEvil_game.func_8007AAA0(c, m);
            goto L_80014FE8;
L_80015018:
            c.A0 = (uint)(0x1);
            c.A1 = c.A1 | 0x9000;
            // func_8007ABCC gets 1, 0x19000, 250 and 762 (0x2FA).
            c.A2 = (uint)(0xFA);
            c.A3 = (uint)(0x2FA);
            c.RA = (uint)(0x80015030L);
            MediEvil_game.func_8007ABCC(c, m);
L_80014FE8:
            c.V1 = (uint)(a.ReadU32(c.S0 + 164));
            c.V1 = (uint)(a.ReadU32(c.V1 + 140));
            // Stores the V0 of whichever call ran, so a zero result makes the next call select a
            // point again.
            a.WriteU32(c.V1 + 24, c.V0);
            c.RA = (uint)(a.ReadU32(c.SP + 56));
            c.S3 = (uint)(a.ReadU32(c.SP + 52));
            c.S2 = (uint)(a.ReadU32(c.SP + 48));
            c.S1 = (uint)(a.ReadU32(c.SP + 44));
            c.S0 = (uint)(a.ReadU32(c.SP + 40));
            c.V0 = (uint)(0x0);
            c.SP = c.SP + 64;
            return;
        }

        /// <summary>
        /// Makes only the two setup calls, func_80047FC8 then func_80046D74 with 1 and 1, without
        /// touching P.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015064_td(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
            c.SP = c.SP - 24;
            a.WriteU32(c.SP + 16, (uint)(c.RA));
            c.RA = (uint)(0x80015074L);
            MediEvil_game.func_80047FC8(c, m);
            c.A0 = (uint)(0x1);
            c.A1 = c.A0;
            c.RA = (uint)(0x80015080L);
            MediEvil_game.func_80046D74(c, m);
            c.RA = (uint)(a.ReadU32(c.SP + 16));
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// After the same setup calls with 1 and 1, points the state block's first word at byte 48
        /// of the data block. It refreshes that byte from a global struct according to the mode
        /// byte at data+6, then builds three halfwords at SP+16 for func_800A7C4C with P+16.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015090(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
            c.SP = c.SP - 32;
            a.WriteU32(c.SP + 24, (uint)(c.RA));
            c.RA = (uint)(0x800150A0L);
            MediEvil_game.func_80047FC8(c, m);
            c.A0 = (uint)(0x1);
            c.A1 = c.A0;
            c.RA = (uint)(0x800150ACL);
            MediEvil_game.func_80046D74(c, m);
            c.V0 = (uint)(0x1F800000);
            c.V1 = (uint)(a.ReadU32(c.V0 + 164));
            c.V0 = (uint)(0x800F0000);
            // G, the word at 0x800F0000-5768, is the same word func_8001518C reads as
            // 0x800F0000-5844+76, and bytes 28 and 29 are shared between the two.
            c.A1 = (uint)(a.ReadU32(c.V0 - 5768));
            c.A0 = (uint)(a.ReadU32(c.V1 + 12));
            c.A2 = (uint)(a.ReadU32(c.V1 + 144));
            c.V0 = c.A0 + 48;
            a.WriteU32(c.A2, c.V0);
            c.V0 = (uint)(a.ReadU32(c.V1 + 12));
            c.V1 = (uint)(a.ReadU8(c.V0 + 6));
            // Mode 0 copies G's byte 29 into data+48, mode 1 copies byte 28, and any other mode
            // leaves data+48 unchanged.
            if (c.V1 == 0)
            {
                c.V0 = (uint)(0x1);
                goto L_80015104;
            }
            c.V0 = (uint)(0x1);
            if (c.V1 == c.V0)
            {
                c.V0 = (uint)(0x1F800000);
                goto L_800150F0;
            }
            c.V0 = (uint)(0x1F800000);
            goto L_80015114;
L_80015104:
            c.V0 = (uint)(a.ReadU8(c.A1 + 29));
            a.WriteU8(c.A0 + 48, (byte)(c.V0));
            goto L_80015110;
L_800150F0:
            c.V0 = (uint)(a.ReadU8(c.A1 + 28));
            a.WriteU8(c.A0 + 48, (byte)(c.V0));
L_80015110:
            c.V0 = (uint)(0x1F800000);
L_80015114:
            c.A1 = (uint)(a.ReadU32(c.V0 + 164));
            c.V0 = (uint)(a.ReadU32(c.A1 + 12));
            c.V0 = (uint)(a.ReadU8(c.V0 + 16));
            c.V1 = (uint)(0x80020000);
            // Shifting left by 4 multiplies by 16; for example, data+16 = 5 gives 80.
            c.V0 = c.V0 << 4;
            a.WriteU16(c.SP + 16, (ushort)(c.V0));
            c.V0 = (uint)(a.ReadU32(c.A2));
            // The halfword table at 0x80020000-15696 is indexed by the signed byte that the state
            // block's first word points at, i.e. data+48.
            c.V1 = c.V1 - 15696;
            c.V0 = (uint)((sbyte)(a.ReadU8(c.V0)));
            c.A0 = (uint)(a.ReadU32(c.A1 + 12));
            // Entries are 2 bytes wide, hence index << 1; a negative byte indexes before the table
            // start.
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.V1;
            c.V1 = (uint)(a.ReadU8(c.A0 + 17));
            c.V0 = (uint)(a.ReadU16(c.V0));
            c.V1 = c.V1 << 4;
            c.V0 = c.V0 + c.V1;
            // SP+18 = table[i] + data[17]*16 - 1024. For example, table 2048 and data[17] = 3 give
            // 1072. Stores truncate each value to 16 bits.
            c.V0 = c.V0 - 1024;
            a.WriteU16(c.SP + 18, (ushort)(c.V0));
            c.V0 = (uint)(a.ReadU32(c.A1 + 12));
            c.A0 = (uint)(c.SP + 16);
            c.V0 = (uint)(a.ReadU8(c.V0 + 18));
            c.A1 = c.A1 + 16;
            c.V0 = c.V0 << 4;
            a.WriteU16(c.SP + 20, (ushort)(c.V0));
            c.RA = (uint)(0x8001517CL);
            MediEvil_game.func_800A7C4C(c, m);
            c.RA = (uint)(a.ReadU32(c.SP + 24));
            c.SP = c.SP + 32;
            return;
        }

        /// <summary>
        /// When a flag byte selected by the mode at data+6 is set, advances the index byte reached
        /// through the state block's first word, cycling through 0..11. It clears the flag, saves
        /// the index into G byte 29 (mode 0) or byte 28 (other modes), and calls func_80048548 with
        /// 0x7A or 0x7B and 1. Then, like func_80015090, it builds the halfword triple for
        /// func_800A7C4C and returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001518C(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
            c.SP = c.SP - 32;
            c.A3 = (uint)(0x1F800000);
            c.V0 = (uint)(0x800F0000);
            c.V1 = (uint)(a.ReadU32(c.A3 + 164));
            // A1 = 0x800F0000-5844; A2 is the word at A1+76, the same G that func_80015090 reads.
            c.A1 = c.V0 - 5844;
            a.WriteU32(c.SP + 28, (uint)(c.RA));
            a.WriteU32(c.SP + 24, (uint)(c.S0));
            c.V0 = (uint)(a.ReadU32(c.V1 + 12));
            c.A2 = (uint)(a.ReadU32(c.A1 + 76));
            c.V0 = (uint)(a.ReadU8(c.V0 + 6));
            c.S0 = (uint)(a.ReadU32(c.V1 + 144));
            // A0 becomes 0x14 for mode 0 and 0x13 otherwise; adding 8 later selects the flag at
            // byte 28 or 27 of that address.
            if (c.V0 == 0) goto L_800151E4;
            c.A0 = (uint)(0x13);
            goto L_800151F0;
L_800151E4:
            c.A0 = (uint)(0x13);
            c.A0 = (uint)(0x14);
L_800151F0:
            c.A0 = c.A0 + c.A1;
            c.V0 = (uint)(a.ReadU8(c.A0 + 8));
            // A clear flag skips straight to rebuilding the triple with the index unchanged.
            if (c.V0 == 0) goto L_80015298;
            c.V0 = (uint)(0x1F800000);
            c.V1 = (uint)(a.ReadU32(c.S0));
            c.V0 = (uint)(a.ReadU8(c.V1));
            // Increments the index byte; once the sign-extended value reaches 12 it is reset to 0,
            // so 11 steps to 0.
            c.V0 = c.V0 + 1;
            a.WriteU8(c.V1, (byte)(c.V0));
            c.V0 = c.V0 << 24;
            c.V0 = (uint)((int)c.V0 >> 24);
            c.V0 = (int)c.V0 < 12 ? 1U : 0U;
            if (c.V0 != 0) goto L_80015284;
            c.V0 = (uint)(a.ReadU32(c.S0));
            a.WriteU8(c.V0, (byte)(0));
L_80015284:
            a.WriteU8(c.A0 + 8, (byte)(0));
            c.V0 = (uint)(a.ReadU32(c.A3 + 164));
            c.V0 = (uint)(a.ReadU32(c.V0 + 12));
            c.V0 = (uint)(a.ReadU8(c.V0 + 6));
            if (c.V0 != 0) goto L_800152D4_set;
            // In mode 0, the 0x7B loaded here is replaced by 0x7A before the call.
            c.A0 = (uint)(0x7B);
            c.V0 = (uint)(a.ReadU32(c.S0));
            c.A0 = (uint)(0x7A);
            c.V0 = (uint)(a.ReadU8(c.V0));
            c.A1 = (uint)(0x1);
            a.WriteU8(c.A2 + 29, (byte)(c.V0));
            goto L_800152E8;
L_800152D4_set:
            c.A0 = (uint)(0x7B);
            c.V0 = (uint)(a.ReadU32(c.S0));
            c.V0 = (uint)(a.ReadU8(c.V0));
            c.A1 = (uint)(0x1);
            a.WriteU8(c.A2 + 28, (byte)(c.V0));
L_800152E8:
            c.RA = (uint)(0x80015268L);
            MediEvil_game.func_80048548(c, m);
            c.V0 = (uint)(0x1F800000);
            goto L_8001529C;
L_80015298:
            c.V0 = (uint)(0x1F800000);
L_8001529C:
            c.A1 = (uint)(a.ReadU32(c.V0 + 164));
            c.V0 = (uint)(a.ReadU32(c.A1 + 12));
            c.V0 = (uint)(a.ReadU8(c.V0 + 16));
            c.V1 = (uint)(0x80020000);
            c.V0 = c.V0 << 4;
            a.WriteU16(c.SP + 16, (ushort)(c.V0));
            c.V0 = (uint)(a.ReadU32(c.S0));
            c.V1 = c.V1 - 15696;
            c.V0 = (uint)((sbyte)(a.ReadU8(c.V0)));
            c.A0 = (uint)(a.ReadU32(c.A1 + 12));
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.V1;
            c.V1 = (uint)(a.ReadU8(c.A0 + 17));
            c.V0 = (uint)(a.ReadU16(c.V0));
            c.V1 = c.V1 << 4;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 - 1024;
            a.WriteU16(c.SP + 18, (ushort)(c.V0));
            c.V0 = (uint)(a.ReadU32(c.A1 + 12));
            c.A0 = (uint)(c.SP + 16);
            c.V0 = (uint)(a.ReadU8(c.V0 + 18));
            c.A1 = c.A1 + 16;
            c.V0 = c.V0 << 4;
            a.WriteU16(c.SP + 20, (ushort)(c.V0));
            c.RA = (uint)(0x800152D8L);
            MediEvil_game.func_800A7C4C(c, m);
            c.RA = (uint)(a.ReadU32(c.SP + 28));
            c.S0 = (uint)(a.ReadU32(c.SP + 24));
            c.V0 = (uint)(0x0);
            c.SP = c.SP + 32;
            return;
        }

        /// <summary>
        /// Calls func_80046D74(1, 1), stores data+48 at offset 4 of the state block, and then calls
        /// func_80026408 with 0x80020000-15640. The returned pointer R goes into the state block's
        /// first word, and P+16 goes into R+12. func_800154C0_td later consumes that first word.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800152EC(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
            c.SP = c.SP - 32;
            c.A0 = (uint)(0x1);
            c.A1 = c.A0;
            a.WriteU32(c.SP + 24, (uint)(c.RA));
            // S0 and S1 are saved because they must hold the state block and 0x1F800000 across
            // both calls.
            a.WriteU32(c.SP + 20, (uint)(c.S1));
            a.WriteU32(c.SP + 16, (uint)(c.S0));
            c.RA = (uint)(0x80015308L);
            MediEvil_game.func_80046D74(c, m);
            c.S1 = (uint)(0x1F800000);
            c.A0 = (uint)(0x80020000);
            c.V1 = (uint)(a.ReadU32(c.S1 + 164));
            c.A0 = c.A0 - 15640;
            c.V0 = (uint)(a.ReadU32(c.V1 + 12));
            c.S0 = (uint)(a.ReadU32(c.V1 + 144));
            c.V0 = c.V0 + 48;
            a.WriteU32(c.S0 + 4, c.V0);
            c.RA = (uint)(0x8001532CL);
            MediEvil_game.func_80026408(c, m);
            c.V1 = (uint)(a.ReadU32(c.S1 + 164));
            a.WriteU32(c.S0, c.V0);
            c.V1 = c.V1 + 16;
            a.WriteU32(c.V0 + 12, c.V1);
            c.RA = (uint)(a.ReadU32(c.SP + 24));
            c.S1 = (uint)(a.ReadU32(c.SP + 20));
            c.S0 = (uint)(a.ReadU32(c.SP + 16));
            c.SP = c.SP + 32;
            return;
        }

        /// <summary>
        /// Calls func_80076550(2), then updates the object reached through the state block's first
        /// word. In most cases its halfword at +8 is zeroed. When G's word at +8 is zero and the
        /// call returned -1, it gets a pulsing value, and a distance check by func_8003BBAC can
        /// also trigger func_8003C74C and func_800483F8 on the entity E at [0x800F0000-9412]+1328.
        /// Every path sets the halfword at +10 to 2 and returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015350(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
            c.SP = c.SP - 56;
            c.V0 = (uint)(0x1F800000);
            c.V0 = (uint)(a.ReadU32(c.V0 + 164));
            c.V1 = (uint)(0x800F0000);
            a.WriteU32(c.SP + 40, (uint)(c.S0));
            c.S0 = (uint)(a.ReadU32(c.V1 - 5768));
            a.WriteU32(c.SP + 52, (uint)(c.RA));
            a.WriteU32(c.SP + 48, (uint)(c.S2));
            a.WriteU32(c.SP + 44, (uint)(c.S1));
            c.S1 = (uint)(a.ReadU32(c.V0 + 144));
            c.A0 = (uint)(0x2);
            c.RA = (uint)(0x80015380L);
            MediEvil_game.func_80076550(c, m);
            c.V1 = (uint)(a.ReadU32(c.S0 + 8));
            // A nonzero G+8, or any result other than -1, leads to L_800154B4.
            if (c.V1 != 0)
            {
                c.A0 = c.V0;
                goto L_800154B4;
            }
            c.A0 = c.V0;
            c.V0 = (uint)(0xFFFFFFFF);
            if (c.A0 != c.V0)
            {
                c.V0 = (uint)(0x800F0000);
                goto L_800154B4;
            }
            c.V0 = (uint)(0x800F0000);
            c.V1 = (uint)(a.ReadU32(c.V0 - 4580));
            c.A1 = (uint)(a.ReadU32(c.S1));
            // The counter word at 0x800F0000-4580 produces a triangle wave. With bit 4 set the
            // value is 32 + low4*8 (32..152), otherwise it is 160 - low4*8 (160..40). For example,
            // 0x13 gives 56 and 0x05 gives 120.
            c.V0 = c.V1 & 0x10;
            if (c.V0 == 0)
            {
                c.V0 = c.V1 & 0xF;
                goto L_800153F8;
            }
            c.V0 = c.V1 & 0xF;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + 32;
            goto L_80015428;
L_800153F8:
            c.V0 = c.V0 << 3;
            c.V1 = (uint)(0xA0);
            c.V0 = c.V1 - c.V0;
L_80015428:
            c.S2 = (uint)(0x1F800000);
            c.A0 = (uint)(a.ReadU32(c.S2 + 164));
            a.WriteU16(c.A1 + 8, (ushort)(c.V0));
            c.A0 = c.A0 + 36;
            c.RA = (uint)(0x800153DCL);
            // func_8003BBAC(P+36); an unsigned result above 0x23FFF skips both calls on E.
            MediEvil_game.func_8003BBAC(c, m);
            c.V1 = (uint)(0x20000);
            c.V1 = c.V1 | 0x3FFF;
            c.V1 = (uint)(c.V1 < c.V0 ? 1 : 0);
            if (c.V1 != 0)
            {
                c.S0 = (uint)(0x800F0000);
                goto L_800154A4;
            }
            c.S0 = (uint)(0x800F0000);
            // The differences between E's and P's positions at offsets 36, 40 and 44 are stored at
            // SP+24, SP+28 and SP+32.
            c.T0 = (uint)(a.ReadU32(c.S0 - 9412));
            c.V0 = (uint)(a.ReadU32(c.T0 + 1328));
            c.A0 = (uint)(a.ReadU32(c.S2 + 164));
            c.A1 = (uint)(a.ReadU32(c.V0 + 36));
            c.V0 = (uint)(a.ReadU32(c.A0 + 36));
            c.A1 = c.A1 - c.V0;
            a.WriteU32(c.SP + 24, c.A1);
            c.V0 = (uint)(a.ReadU32(c.T0 + 1328));
            c.V1 = (uint)(a.ReadU32(c.A0 + 40));
            c.V0 = (uint)(a.ReadU32(c.V0 + 40));
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.SP + 28, c.V0);
            c.V0 = (uint)(a.ReadU32(c.T0 + 1328));
            c.A2 = (uint)(0x0);
            c.A3 = (uint)(a.ReadU32(c.V0 + 44));
            c.V0 = (uint)(a.ReadU32(c.A0 + 44));
            // The X and Z differences are passed times 4 (shifts wrap) as A1 and A3, A2 is 0, and
            // the stack words at SP+16 and SP+20 are 1 and 0.
            c.A1 = c.A1 << 2;
            c.A3 = c.A3 - c.V0;
            c.V0 = (uint)(0x1);
            a.WriteU32(c.SP + 32, c.A3);
            a.WriteU32(c.SP + 16, c.V0);
            a.WriteU32(c.SP + 20, (uint)(0x0));
            c.A0 = (uint)(a.ReadU32(c.T0 + 1328));
            c.A3 = c.A3 << 2;
            c.RA = (uint)(0x80015460L);
            MediEvil_game.func_8003C74C(c, m);
            c.V0 = (uint)(a.ReadU32(c.S2 + 164));
            c.V1 = (uint)(a.ReadU32(c.S0 - 9412));
            c.V0 = (uint)(a.ReadU32(c.V0 + 8));
            c.A2 = (uint)(0x0);
            a.WriteU32(c.SP + 16, (uint)(0x0));
            c.A0 = (uint)(a.ReadU32(c.V1 + 1328));
            c.A1 = (uint)(a.ReadU32(c.V0 + 128));
            c.A3 = c.A2;
            c.RA = (uint)(0x80015484L);
            // func_800483F8(E, the word at [P+8]+128, 0, 0) with a fifth stack argument of 0.
            MediEvil_game.func_800483F8(c, m);
            goto L_800154A4;
L_800154B4:
            c.V0 = (uint)(a.ReadU32(c.S1));
            // L_800154B4 falls through into L_800154A4, so the +10 store runs on this path too.
            a.WriteU16(c.V0 + 8, (ushort)(0));
L_800154A4:
            c.A0 = (uint)(a.ReadU32(c.S1));
            c.V1 = (uint)(0x2);
            a.WriteU16(c.A0 + 10, (ushort)(c.V1));
            c.RA = (uint)(a.ReadU32(c.SP + 52));
            c.S2 = (uint)(a.ReadU32(c.SP + 48));
            c.S1 = (uint)(a.ReadU32(c.SP + 44));
            c.S0 = (uint)(a.ReadU32(c.SP + 40));
            c.V0 = (uint)(0x0);
            c.SP = c.SP + 56;
            return;
        }

        /// <summary>
        /// If the state block's first word holds a pointer R, sets bit 0x10 in the word at R+4 and
        /// zeroes the first word. A repeat call then finds zero and writes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800154C0_td(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
            c.V0 = (uint)(0x1F800000);
            c.V0 = (uint)(a.ReadU32(c.V0 + 164));
            c.A0 = (uint)(a.ReadU32(c.V0 + 144));
            c.V1 = (uint)(a.ReadU32(c.A0));
            if (c.V1 == 0) goto L_80015500;
            c.V0 = (uint)(a.ReadU32(c.V1 + 4));
            c.V0 = c.V0 | 0x10;
            a.WriteU32(c.V1 + 4, c.V0);
            a.WriteU32(c.A0, (uint)(0x0));
L_80015500:
            return;
        }
    }
}
#pragma warning restore 0162
