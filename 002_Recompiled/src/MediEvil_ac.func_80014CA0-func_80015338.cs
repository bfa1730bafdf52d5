/*
 * Creates, updates and releases a group of three objects whose pointers sit in an array reached
 * through the word at offset 144 of the structure pointed to by the word at 528482304+164, plus
 * one separate handle kept at offset 4 of the structure pointed to by the word at 2148466688-5768.
 * func_80014CA0 fills the array and that handle, and the other methods read what it wrote, so it
 * must run first. func_80014E10 is the repeating update: it moves each object's target, sets two
 * clamped halfwords from func_8009B1AC, averages the three positions into offsets 36 to 44 of the
 * structure at 528482304+164, and eases three bytes toward a table row. func_80015250 and
 * func_800152A4 walk the same three pointers, and the latter also releases companion handles and
 * passes the separate handle to func_80027888. func_80015338 builds a different set of records in
 * the array region and places something with func_800485EC.
 */
using System.Buffers;
using System.Buffers.Binary;
using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;

namespace Recompiled;
using static MediEvil_game;
public static partial class MediEvil_ac {
    /// <summary>
    /// Saves S0 to S6 and RA in an 88-byte frame. S2 and S3 walk 8-byte table rows (a word at +0, a
    /// halfword at +4), S4 and S5 walk two halfword tables with a 2-byte stride, and S6 counts the
    /// objects made.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80014CA0(CpuContext c, IMemory m) {
        var p = (PSMemory)m;
        c.SP = c.SP - 88u;
        p.WriteU32(c.SP + 80u, c.S6);
        c.S6 = 0u;
        // Each table base is the same constant minus a fixed offset. The rows at base-16568 are
        // the same rows func_80014E10 later indexes by a random row number.
        c.V0 = 2147614720u;
        p.WriteU32(c.SP + 76u, c.S5);
        c.S5 = (uint)(c.V0 - 16512u);
        c.V0 = 2147614720u;
        p.WriteU32(c.SP + 72u, c.S4);
        c.S4 = (uint)(c.V0 - 16520u);
        c.V0 = 2147614720u;
        c.V1 = 528482304u;
        c.V1 = p.ReadU32(c.V1 + 164u);
        c.V0 = (uint)(c.V0 - 16568u);
        p.WriteU32(c.SP + 68u, c.S3);
        c.S3 = (uint)(c.V0 + 4u);
        p.WriteU32(c.SP + 64u, c.S2);
        c.S2 = c.V0;
        p.WriteU32(c.SP + 84u, c.RA);
        p.WriteU32(c.SP + 60u, c.S1);
        p.WriteU32(c.SP + 56u, c.S0);
        // A0 is the array pointer. S0 keeps it as the write cursor, one 4-byte slot per object.
        c.A0 = p.ReadU32(c.V1 + 144u);
        // These bytes at SP+24..SP+27 and the halfword at SP+28 are set once and stay the same for
        // all three calls. Only SP+16..SP+20 and SP+30..SP+40 change per iteration.
        c.V0 = 6u;
        p.WriteU8(c.SP + 24u, (byte)c.V0);
        c.V0 = 1u;
        p.WriteU8(c.SP + 25u, (byte)c.V0);
        c.V0 = 18u;
        p.WriteU8(c.SP + 26u, (byte)c.V0);
        c.V0 = 8u;
        p.WriteU16(c.SP + 28u, (ushort)c.V0);
        c.V0 = 2148466688u;
        c.V1 = p.ReadU32(c.V0 - 8812u);
        c.V0 = 32768u;
        p.WriteU8(c.SP + 27u, (byte)0);
        // The word at SP+44 is fixed at 32768. The word at SP+48 is copied once, before the loop,
        // from offset 17540 of the structure pointed to by the word at 2148466688-8812.
        p.WriteU32(c.SP + 44u, c.V0);
        c.V0 = p.ReadU32(c.V1 + 17540u);
        c.S0 = c.A0;
        p.WriteU32(c.SP + 48u, c.V0);
        // Runs exactly three times. S6 is incremented before the signed test against 3, and the
        // cursor advances only when the loop continues, so the extra add after the loop leaves S0
        // 12 bytes past the start.
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = p.ReadU32(c.S2);
            c.S2 = (uint)(c.S2 + 8u);
            c.S6 = (uint)(c.S6 + 1u);
            p.WriteU32(c.SP + 36u, c.V0);
            c.V0 = p.ReadU16(c.S3);
            c.S3 = (uint)(c.S3 + 8u);
            p.WriteU16(c.SP + 40u, (ushort)c.V0);
            c.V0 = p.ReadU16(c.S4);
            c.S4 = (uint)(c.S4 + 2u);
            p.WriteU16(c.SP + 32u, (ushort)c.V0);
            c.V0 = p.ReadU16(c.S5);
            c.S5 = (uint)(c.S5 + 2u);
            p.WriteU16(c.SP + 30u, (ushort)c.V0);
            c.RA = 2147569004u;
            // Each func_800A43B8 result is masked to 0..4095 before it is stored at SP+16 and
            // SP+18, so a return of 5000 becomes 904. SP+20 is then zeroed.
            func_800A43B8(c, m);
            c.V0 = (uint)(c.V0 & 4095u);
            p.WriteU16(c.SP + 16u, (ushort)c.V0);
            c.RA = 2147569016u;
            func_800A43B8(c, m);
            // The arguments are the parameter block at SP+24, offset 36 of the structure at
            // 528482304+164, the three halfwords at SP+16, and offset 36 of the structure at
            // offset 1328 of the one pointed to by the word at 2148466688-9412.
            c.A0 = (uint)(c.SP + 24u);
            c.V0 = (uint)(c.V0 & 4095u);
            c.S1 = 528482304u;
            p.WriteU16(c.SP + 18u, (ushort)c.V0);
            c.V0 = 2148466688u;
            c.A1 = p.ReadU32(c.S1 + 164u);
            c.V0 = p.ReadU32(c.V0 - 9412u);
            c.A2 = (uint)(c.SP + 16u);
            p.WriteU16(c.SP + 20u, (ushort)0);
            c.A3 = p.ReadU32(c.V0 + 1328u);
            c.A1 = (uint)(c.A1 + 36u);
            c.A3 = (uint)(c.A3 + 36u);
            c.RA = 2147569068u;
            func_80057190(c, m);
            // The new object goes into slot i. Its companion word 12 bytes later is set to -1,
            // which func_800152A4 reads as nothing to release.
            p.WriteU32(c.S0, c.V0);
            c.V0 = 4294967295u;
            p.WriteU32(c.S0 + 12u, c.V0);
            c.V0 = (uint) ((int) c.S6 < (int) 3u ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.S0 = (uint)(c.S0 + 4u);
        }
        // S1 still holds 528482304 from the loop body, so the same structure pointer is read again
        // here.
        c.S0 = (uint)(c.S0 + 4u);
        c.A0 = 2147614720u;
        c.A1 = p.ReadU32(c.S1 + 164u);
        c.A0 = (uint)(c.A0 - 16544u);
        c.A1 = (uint)(c.A1 + 36u);
        c.RA = 2147569112u;
        // The result is stored at offset 4 of the structure pointed to by the word at
        // 2148466688-5768. func_80014E10 writes into it at +28, and func_800152A4 hands it to
        // func_80027888.
        func_80027698(c, m);
        c.V1 = 2148466688u;
        c.V1 = p.ReadU32(c.V1 - 5768u);
        p.WriteU32(c.V1 + 4u, c.V0);
        c.RA = p.ReadU32(c.SP + 84u);
        c.S6 = p.ReadU32(c.SP + 80u);
        c.S5 = p.ReadU32(c.SP + 76u);
        c.S4 = p.ReadU32(c.SP + 72u);
        c.S3 = p.ReadU32(c.SP + 68u);
        c.S2 = p.ReadU32(c.SP + 64u);
        c.S1 = p.ReadU32(c.SP + 60u);
        c.S0 = p.ReadU32(c.SP + 56u);
        c.SP = c.SP + 88u;
    }
    /// <summary>
    /// Keeps S4 pointing at offset 36 of the reference structure (the word at 2148466688-9412, then
    /// offset 1328). The three words there serve as the base for new targets.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80014E10(CpuContext c, IMemory m) {
        var p = (PSMemory)m;
        c.A3 = 528482304u;
        c.V0 = 2148466688u;
        c.A0 = p.ReadU32(c.A3 + 164u);
        c.V1 = p.ReadU32(c.V0 - 9412u);
        c.SP = c.SP - 64u;
        p.WriteU32(c.SP + 56u, c.RA);
        p.WriteU32(c.SP + 52u, c.S5);
        p.WriteU32(c.SP + 48u, c.S4);
        p.WriteU32(c.SP + 44u, c.S3);
        p.WriteU32(c.SP + 40u, c.S2);
        p.WriteU32(c.SP + 36u, c.S1);
        p.WriteU32(c.SP + 32u, c.S0);
        // Bit 512 of the word at offset 40 of the structure at player+12 is a one-time flag. The
        // first call sets it and seeds the positions; later calls skip straight to the update
        // loop.
        c.A2 = p.ReadU32(c.A0 + 12u);
        c.V0 = p.ReadU32(c.V1 + 1328u);
        c.S3 = p.ReadU32(c.A0 + 144u);
        c.A1 = p.ReadU32(c.A2 + 40u);
        c.S4 = (uint)(c.V0 + 36u);
        c.V0 = (uint)(c.A1 & 512u);
        if (c.V0 != 0u) {
            c.V0 = 2148466688u;
        } else {
            c.V0 = 2148466688u;
            c.V0 = (uint)(c.A1 | 512u);
            p.WriteU32(c.A2 + 40u, c.V0);
            c.V0 = p.ReadU32(c.V1 + 1328u);
            c.V0 = p.ReadU32(c.V0 + 36u);
            // Offsets 36 to 44 of the structure at 528482304+164 are copied from the reference
            // structure. The middle word is then lowered by 3500, so 5000 becomes 1500.
            p.WriteU32(c.A0 + 36u, c.V0);
            c.V0 = p.ReadU32(c.V1 + 1328u);
            c.S2 = 0u;
            c.V0 = p.ReadU32(c.V0 + 40u);
            c.S5 = c.A3;
            p.WriteU32(c.A0 + 40u, c.V0);
            c.V1 = p.ReadU32(c.V1 + 1328u);
            c.S1 = c.S3;
            c.V1 = p.ReadU32(c.V1 + 44u);
            c.V0 = (uint)(c.V0 - 3500u);
            p.WriteU32(c.A0 + 40u, c.V0);
            p.WriteU32(c.A0 + 44u, c.V1);
            // The seed loop copies those three words into each object's offsets 56 to 64. It then
            // stores func_80048548(152, 0) in the slot's companion word at +12, replacing the -1
            // written by func_80014CA0.
            while (true) {
                Interrupts.Poll(c, m);
                c.V1 = p.ReadU32(c.S5 + 164u);
                c.S0 = p.ReadU32(c.S1);
                c.V0 = p.ReadU32(c.V1 + 36u);
                c.A0 = 152u;
                p.WriteU32(c.S0 + 56u, c.V0);
                c.V0 = p.ReadU32(c.V1 + 40u);
                c.S2 = (uint)(c.S2 + 1u);
                p.WriteU32(c.S0 + 60u, c.V0);
                c.V0 = p.ReadU32(c.V1 + 44u);
                c.A1 = 0u;
                p.WriteU32(c.S0 + 64u, c.V0);
                c.RA = 2147569368u;
                func_80048548(c, m);
                p.WriteU32(c.S1 + 12u, c.V0);
                c.V0 = (uint) ((int) c.S2 < (int) 3u ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.S1 = (uint)(c.S1 + 4u);
            }
            c.S1 = (uint)(c.S1 + 4u);
            c.V0 = 2148466688u;
        }
        // S5 points at a counter word. Offsets 36 to 44 are zeroed here because the loop below
        // adds the three object positions into them.
        c.S5 = (uint)(c.V0 - 4580u);
        c.V0 = 528482304u;
        c.V0 = p.ReadU32(c.V0 + 164u);
        c.S2 = 0u;
        p.WriteU32(c.V0 + 36u, 0u);
        p.WriteU32(c.V0 + 40u, 0u);
        p.WriteU32(c.V0 + 44u, 0u);
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = 2148466688u;
            c.S0 = p.ReadU32(c.S3);
            c.V0 = p.ReadU32(c.V0 - 4580u);
            // A new target is always chosen when the counter's low five bits are zero. Otherwise
            // it is chosen only if bit 512 of the word 8 bytes after the counter is set.
            c.V0 = (uint)(c.V0 & 31u);
            bool retarget = true;
            if (c.V0 == 0u) {
                c.S1 = (uint)(c.S0 + 76u);
            } else {
                c.S1 = (uint)(c.S0 + 76u);
                c.V0 = p.ReadU32(c.S5 + 8u);
                c.V0 = (uint)(c.V0 & 512u);
                retarget = c.V0 != 0u;
            }
            if (retarget) {
                c.RA = 2147569472u;
                // The first target word is the reference value minus 64 plus (random & 127),
                // giving -64..+63 around it. For example, a reference of 1000 and low bits of 100
                // give 1036.
                func_800A43B8(c, m);
                c.V1 = p.ReadU32(c.S4);
                c.V0 = (uint)(c.V0 & 127u);
                c.V1 = (uint)(c.V1 - 64u);
                c.V1 = (uint)(c.V1 + c.V0);
                p.WriteU32(c.S0 + 76u, c.V1);
                c.RA = 2147569496u;
                // The second target word is the reference value minus twice the signed halfword at
                // +88 of the structure at reference +8, plus (random & 255). For example, 500 -
                // 2*100 + 30 = 330.
                func_800A43B8(c, m);
                c.V1 = 2148466688u;
                c.V1 = p.ReadU32(c.V1 - 9412u);
                c.V1 = p.ReadU32(c.V1 + 1328u);
                c.V1 = p.ReadU32(c.V1 + 8u);
                c.V0 = (uint)(c.V0 & 255u);
                c.V1 = (uint)(short)p.ReadU16(c.V1 + 88u);
                c.A0 = p.ReadU32(c.S4 + 4u);
                c.V1 = (uint)(c.V1 << 1);
                c.A0 = (uint)(c.A0 - c.V1);
                c.A0 = (uint)(c.A0 + c.V0);
                p.WriteU32(c.S1 + 4u, c.A0);
                c.RA = 2147569552u;
                // The third target word is built the same way as the first, from reference +8.
                func_800A43B8(c, m);
                c.V1 = p.ReadU32(c.S4 + 8u);
                c.V0 = (uint)(c.V0 & 127u);
                c.V1 = (uint)(c.V1 - 64u);
                c.V1 = (uint)(c.V1 + c.V0);
                p.WriteU32(c.S1 + 8u, c.V1);
            }
            // Each target-minus-position difference (+76..+84 minus +56..+64) is squared with a
            // signed 64-bit multiply. Only the low words are summed, and that sum goes to
            // func_8009B1AC; the raw differences are left at SP+16..SP+24.
            c.V0 = p.ReadU32(c.S0 + 76u);
            c.V1 = p.ReadU32(c.S0 + 56u);
            c.V0 = (uint)(c.V0 - c.V1);
            var squareX = ((long)(int)c.V0) * ((long)(int)c.V0);c.LO = (uint)squareX; c.HI = (uint)(squareX >> 32); 
            p.WriteU32(c.SP + 16u, c.V0);
            c.V0 = p.ReadU32(c.S0 + 80u);
            c.V1 = p.ReadU32(c.S0 + 60u);
            c.A1 = c.LO;
            c.V0 = (uint)(c.V0 - c.V1);
            var squareY = ((long)(int)c.V0) * ((long)(int)c.V0);c.LO = (uint)squareY; c.HI = (uint)(squareY >> 32); 
            p.WriteU32(c.SP + 20u, c.V0);
            c.V1 = p.ReadU32(c.S0 + 64u);
            c.V0 = p.ReadU32(c.S0 + 84u);
            c.A0 = c.LO;
            c.V0 = (uint)(c.V0 - c.V1);
            var squareZ = ((long)(int)c.V0) * ((long)(int)c.V0);c.LO = (uint)squareZ; c.HI = (uint)(squareZ >> 32); 
            p.WriteU32(c.SP + 24u, c.V0);
            c.A0 = (uint)(c.A1 + c.A0);
            c.V1 = c.LO;
            c.A0 = (uint)(c.A0 + c.V1);
            c.RA = 2147569668u;
            func_8009B1AC(c, m);
            // A quarter of the result is clamped between half of the halfword at +8 and the full
            // halfword, then written to +32. With +8 = 200, a result of 200 gives 100, and a
            // result of 1000 gives 200.
            c.A2 = c.V0;
            c.V0 = (uint)(c.A2 >> 2);
            c.A3 = p.ReadU16(c.S0 + 8u);
            c.V1 = (uint)(c.V0 & 65535u);
            p.WriteU16(c.S0 + 32u, (ushort)c.V0);
            c.A1 = (uint)(c.A3 & 65535u);
            c.A0 = (uint)(c.A1 >> 1);
            c.V0 = (uint) (c.V1 < c.A0 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = (uint) (c.A1 < c.V1 ? 1 : 0);
                if (c.V0 != 0u) {
                    p.WriteU16(c.S0 + 32u, (ushort)c.A3);
                }
            } else {
                c.V0 = (uint) (c.A1 < c.V1 ? 1 : 0);
                p.WriteU16(c.S0 + 32u, (ushort)c.A0);
            }
            // The unscaled result is clamped between a quarter of the halfword at +6 and the full
            // halfword, then written to +30. With +6 = 400, a result of 50 gives 100, 250 stays
            // 250, and 600 gives 400.
            c.A3 = p.ReadU16(c.S0 + 6u);
            c.V1 = (uint)(c.A2 & 65535u);
            c.A1 = (uint)(c.A3 & 65535u);
            c.A0 = (uint)(c.A1 >> 2);
            c.V0 = (uint) (c.V1 < c.A0 ? 1 : 0);
            if (c.V0 == 0u) {
                p.WriteU16(c.S0 + 30u, (ushort)c.A2);
                c.V0 = (uint) (c.A1 < c.V1 ? 1 : 0);
                if (c.V0 != 0u) {
                    p.WriteU16(c.S0 + 30u, (ushort)c.A3);
                }
            } else {
                p.WriteU16(c.S0 + 30u, (ushort)c.A2);
                p.WriteU16(c.S0 + 30u, (ushort)c.A0);
            }
            // After func_800574F0 updates the object, its offsets 56 to 64 are added into offsets
            // 36 to 44 of the structure at 528482304+164.
            c.A0 = c.S0;
            c.RA = 2147569788u;
            func_800574F0(c, m);
            c.V0 = 528482304u;
            c.A1 = p.ReadU32(c.V0 + 164u);
            c.V1 = p.ReadU32(c.S0 + 56u);
            c.V0 = p.ReadU32(c.A1 + 36u);
            c.V0 = (uint)(c.V0 + c.V1);
            p.WriteU32(c.A1 + 36u, c.V0);
            c.V0 = p.ReadU32(c.A1 + 40u);
            c.V1 = p.ReadU32(c.S0 + 60u);
            c.V0 = (uint)(c.V0 + c.V1);
            p.WriteU32(c.A1 + 40u, c.V0);
            c.V0 = p.ReadU32(c.A1 + 44u);
            c.V1 = p.ReadU32(c.S0 + 64u);
            c.S2 = (uint)(c.S2 + 1u);
            c.V0 = (uint)(c.V0 + c.V1);
            p.WriteU32(c.A1 + 44u, c.V0);
            // The object loop runs three times, matching the three slots made by func_80014CA0.
            c.V0 = (uint) ((int) c.S2 < (int) 3u ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.S3 = (uint)(c.S3 + 4u);
        }
        c.S3 = (uint)(c.S3 + 4u);
        // 1431633920 | 21846 forms 1431655766. Taking the high word of the signed product and
        // subtracting the sign bit divides by 3, rounding toward zero: a sum of 300 gives 100 and
        // -300 gives -100. The three sums therefore become averages, and A1 still points at the
        // same structure.
        c.S0 = 1431633920u;
        c.V0 = p.ReadU32(c.A1 + 36u);
        c.S0 = (uint)(c.S0 | 21846u);
        var thirdX = ((long)(int)c.V0) * ((long)(int)c.S0);c.LO = (uint)thirdX; c.HI = (uint)(thirdX >> 32); 
        c.T0 = c.HI;
        c.V1 = p.ReadU32(c.A1 + 40u);
        var thirdY = ((long)(int)c.V1) * ((long)(int)c.S0);c.LO = (uint)thirdY; c.HI = (uint)(thirdY >> 32); 
        c.A2 = c.HI;
        c.A0 = p.ReadU32(c.A1 + 44u);
        var thirdZ = ((long)(int)c.A0) * ((long)(int)c.S0);c.LO = (uint)thirdZ; c.HI = (uint)(thirdZ >> 32); 
        c.V0 = (uint)((int)c.V0 >> 31);
        c.V0 = (uint)(c.T0 - c.V0);
        c.V1 = (uint)((int)c.V1 >> 31);
        p.WriteU32(c.A1 + 36u, c.V0);
        c.V0 = 2148466688u;
        c.V1 = (uint)(c.A2 - c.V1);
        c.A0 = (uint)((int)c.A0 >> 31);
        p.WriteU32(c.A1 + 40u, c.V1);
        c.A3 = c.HI;
        c.A0 = (uint)(c.A3 - c.A0);
        p.WriteU32(c.A1 + 44u, c.A0);
        // On every counter value whose low four bits are zero, a new row number is computed as v -
        // 3*(v/3) from a random v and stored in the halfword at 2147614720-13480. For example, v =
        // 10 gives 10 - 9 = 1.
        c.V0 = p.ReadU32(c.V0 - 4580u);
        c.V0 = (uint)(c.V0 & 15u);
        if (c.V0 != 0u) {
            c.V0 = 2147614720u;
        } else {
            c.V0 = 2147614720u;
            c.RA = 2147569988u;
            func_800A43B8(c, m);
            var thirdRandom = ((long)(int)c.V0) * ((long)(int)c.S0);c.LO = (uint)thirdRandom; c.HI = (uint)(thirdRandom >> 32); 
            c.A1 = 2147614720u;
            c.A0 = (uint)((int)c.V0 >> 31);
            c.T2 = c.HI;
            c.A0 = (uint)(c.T2 - c.A0);
            c.V1 = (uint)(c.A0 << 1);
            c.V1 = (uint)(c.V1 + c.A0);
            c.V0 = (uint)(c.V0 - c.V1);
            p.WriteU16(c.A1 - 13480u, (ushort)c.V0);
            c.V0 = 2147614720u;
        }
        // The signed row number times 8 indexes the 8-byte table at 2147614720-16568. Its three
        // signed halfwords at +0, +2 and +4 are each raised to at least 112, so 90 becomes 112 and
        // 150 stays 150.
        c.V1 = (uint)(short)p.ReadU16(c.V0 - 13480u);
        c.V0 = 2147614720u;
        c.V0 = (uint)(c.V0 - 16568u);
        c.V1 = (uint)(c.V1 << 3);
        c.V1 = (uint)(c.V1 + c.V0);
        c.A0 = (uint)(short)p.ReadU16(c.V1);
        c.T1 = 112u;
        c.V0 = (uint) ((int) c.A0 < (int) c.T1 ? 1 : 0);
        if (c.V0 == 0u) {
            c.T1 = c.A0;
        }
        p.WriteU32(c.SP + 16u, c.T1);
        c.A0 = (uint)(short)p.ReadU16(c.V1 + 2u);
        c.A1 = 112u;
        c.V0 = (uint) ((int) c.A0 < (int) c.A1 ? 1 : 0);
        if (c.V0 == 0u) {
            c.A1 = c.A0;
        }
        p.WriteU32(c.SP + 20u, c.A1);
        c.V1 = (uint)(short)p.ReadU16(c.V1 + 4u);
        c.T0 = 112u;
        c.V0 = (uint) ((int) c.V1 < (int) c.T0 ? 1 : 0);
        if (c.V0 != 0u) {
            c.A3 = 2147614720u;
        } else {
            c.A3 = 2147614720u;
            c.T0 = c.V1;
        }
        // Each of the three bytes at 2147614720-13476 moves an eighth of the way toward its
        // target, using an arithmetic shift. Current 40 with target 200 gives 60, and current 200
        // with target 112 gives 200 + (-88 >> 3) = 189.
        c.V1 = p.ReadU8(c.A3 - 13476u);
        c.A2 = (uint)(c.A3 - 13476u);
        p.WriteU32(c.SP + 24u, c.T0);
        c.A0 = p.ReadU8(c.A2 + 1u);
        c.V0 = (uint)(c.T1 - c.V1);
        c.V0 = (uint)((int)c.V0 >> 3);
        c.V1 = (uint)(c.V1 + c.V0);
        c.V0 = (uint)(c.A1 - c.A0);
        c.V0 = (uint)((int)c.V0 >> 3);
        c.A0 = (uint)(c.A0 + c.V0);
        p.WriteU8(c.A3 - 13476u, (byte)c.V1);
        c.A1 = p.ReadU8(c.A2 + 2u);
        c.V1 = 2148466688u;
        p.WriteU8(c.A2 + 1u, (byte)c.A0);
        c.V1 = p.ReadU32(c.V1 - 5768u);
        c.V0 = (uint)(c.T0 - c.A1);
        c.V0 = (uint)((int)c.V0 >> 3);
        c.A1 = (uint)(c.A1 + c.V0);
        p.WriteU8(c.A2 + 2u, (byte)c.A1);
        c.V1 = p.ReadU32(c.V1 + 4u);
        // The full word holding those bytes is copied to +28 of the handle created at the end of
        // func_80014CA0.
        c.V0 = p.ReadU32(c.A3 - 13476u);
        p.WriteU32(c.V1 + 28u, c.V0);
        c.RA = p.ReadU32(c.SP + 56u);
        c.S5 = p.ReadU32(c.SP + 52u);
        c.S4 = p.ReadU32(c.SP + 48u);
        c.S3 = p.ReadU32(c.SP + 44u);
        c.S2 = p.ReadU32(c.SP + 40u);
        c.S1 = p.ReadU32(c.SP + 36u);
        c.S0 = p.ReadU32(c.SP + 32u);
        c.SP = c.SP + 64u;
    }
    /// <summary>
    /// The do-while runs its body before the signed test, so func_800576A8 is called exactly once
    /// for each of the three array pointers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80015250(CpuContext c, IMemory m) {
        var p = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = p.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 32u;
        p.WriteU32(c.SP + 20u, c.S1);
        c.S1 = 0u;
        p.WriteU32(c.SP + 24u, c.RA);
        p.WriteU32(c.SP + 16u, c.S0);
        c.S0 = p.ReadU32(c.V0 + 144u);
        do {
            Interrupts.Poll(c, m);
            c.A0 = p.ReadU32(c.S0);
            c.S0 = (uint)(c.S0 + 4u);
            c.S1 = (uint)(c.S1 + 1u);
            c.RA = 2147570308u;
            func_800576A8(c, m);
            c.V0 = (uint) ((int) c.S1 < (int) 3u ? 1 : 0);
        } while (c.V0 != 0u);
        c.RA = p.ReadU32(c.SP + 24u);
        c.S1 = p.ReadU32(c.SP + 20u);
        c.S0 = p.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
    /// <summary>
    /// S2 holds -1 as the empty marker for companion words throughout the loop.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_800152A4(CpuContext c, IMemory m) {
        var p = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = p.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 32u;
        p.WriteU32(c.SP + 20u, c.S1);
        c.S1 = 0u;
        p.WriteU32(c.SP + 24u, c.S2);
        c.S2 = 4294967295u;
        p.WriteU32(c.SP + 28u, c.RA);
        p.WriteU32(c.SP + 16u, c.S0);
        c.S0 = p.ReadU32(c.V0 + 144u);
        while (true) {
            Interrupts.Poll(c, m);
            c.A0 = p.ReadU32(c.S0);
            c.RA = 2147570396u;
            func_80057BAC(c, m);
            c.A0 = p.ReadU32(c.S0 + 12u);
            // A companion handle is released with func_8006820C(handle, 1) only if it is not -1.
            // It is then reset to -1, so a repeated call does not release it again.
            if (c.A0 != c.S2) {
                c.A1 = 1u;
                c.RA = 2147570420u;
                func_8006820C(c, m);
                p.WriteU32(c.S0 + 12u, c.S2);
            }
            c.S1 = (uint)(c.S1 + 1u);
            c.V0 = (uint) ((int) c.S1 < (int) 3u ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.S0 = (uint)(c.S0 + 4u);
        }
        // After the three objects, the separate handle from offset 4 of the structure at
        // 2148466688-5768 is passed to func_80027888.
        c.S0 = (uint)(c.S0 + 4u);
        c.V0 = 2148466688u;
        c.V0 = p.ReadU32(c.V0 - 5768u);
        c.A0 = p.ReadU32(c.V0 + 4u);
        c.RA = 2147570464u;
        func_80027888(c, m);
        c.RA = p.ReadU32(c.SP + 28u);
        c.S2 = p.ReadU32(c.SP + 24u);
        c.S1 = p.ReadU32(c.SP + 20u);
        c.S0 = p.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
    /// <summary>
    /// Saves S0 to S7 and RA in a 72-byte frame. S6 holds the array pointer from offset 144, and S5
    /// counts the records built.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80015338(CpuContext c, IMemory m) {
        var p = (PSMemory)m;
        c.SP = c.SP - 72u;
        p.WriteU32(c.SP + 32u, c.S0);
        c.S0 = 528482304u;
        c.V0 = p.ReadU32(c.S0 + 164u);
        p.WriteU32(c.SP + 64u, c.RA);
        p.WriteU32(c.SP + 60u, c.S7);
        p.WriteU32(c.SP + 56u, c.S6);
        p.WriteU32(c.SP + 52u, c.S5);
        p.WriteU32(c.SP + 48u, c.S4);
        p.WriteU32(c.SP + 44u, c.S3);
        p.WriteU32(c.SP + 40u, c.S2);
        p.WriteU32(c.SP + 36u, c.S1);
        c.S6 = p.ReadU32(c.V0 + 144u);
        c.S5 = 0u;
        c.RA = 2147570548u;
        func_80047FC8(c, m);
        c.V0 = p.ReadU32(c.S0 + 164u);
        c.V0 = p.ReadU32(c.V0 + 112u);
        c.S7 = 2148466688u;
        // func_8003BAF0 receives the word at offset 4 of the structure pointed to by offset 112.
        // The loop below reads offsets 16 and 20 of that same structure.
        c.A0 = p.ReadU32(c.V0 + 4u);
        c.S4 = (uint)(c.S6 + 8u);
        c.RA = 2147570576u;
        func_8003BAF0(c, m);
        // The block at SP+16 holds bytes 1, 0, 0, 0, the word -1 at +20, and bytes 64, 64, 32 at
        // +24..+26. func_8002B980's result goes to array word 0.
        c.A0 = (uint)(c.SP + 16u);
        c.S2 = 1u;
        c.S3 = 4294967295u;
        c.S0 = 64u;
        c.S1 = 32u;
        p.WriteU8(c.SP + 16u, (byte)c.S2);
        p.WriteU8(c.SP + 17u, (byte)0);
        p.WriteU8(c.SP + 18u, (byte)0);
        p.WriteU8(c.SP + 19u, (byte)0);
        p.WriteU32(c.SP + 20u, c.S3);
        p.WriteU8(c.SP + 24u, (byte)c.S0);
        p.WriteU8(c.SP + 25u, (byte)c.S0);
        p.WriteU8(c.SP + 26u, (byte)c.S1);
        c.RA = 2147570632u;
        func_8002B980(c, m);
        c.A0 = (uint)(c.SP + 16u);
        p.WriteU32(c.S6, c.V0);
        c.V0 = 5u;
        // The block is written in full again, differing only in byte +17 = 5. This result goes to
        // array word 1.
        p.WriteU8(c.SP + 16u, (byte)c.S2);
        p.WriteU8(c.SP + 17u, (byte)c.V0);
        p.WriteU8(c.SP + 18u, (byte)0);
        p.WriteU8(c.SP + 19u, (byte)0);
        p.WriteU32(c.SP + 20u, c.S3);
        p.WriteU8(c.SP + 24u, (byte)c.S0);
        p.WriteU8(c.SP + 25u, (byte)c.S0);
        p.WriteU8(c.SP + 26u, (byte)c.S1);
        c.RA = 2147570680u;
        func_8002B980(c, m);
        // The value returned by func_800A8648(247) is kept in S1 and passed as the first argument
        // to all four func_800A8DC0 calls.
        c.A0 = 247u;
        p.WriteU32(c.S6 + 4u, c.V0);
        c.RA = 2147570692u;
        func_800A8648(c, m);
        c.S1 = c.V0;
        // Runs four times on an unsigned count. S4 starts at array+8 and steps 76 bytes per
        // record. Each func_800A8DC0(S1, S4+4, 160, 0) result is stored at S4 and has bit 64 of
        // its halfword +10 set.
        while (true) {
            Interrupts.Poll(c, m);
            c.A0 = c.S1;
            c.A1 = (uint)(c.S4 + 4u);
            c.A2 = 160u;
            c.A3 = 0u;
            c.RA = 2147570716u;
            func_800A8DC0(c, m);
            p.WriteU32(c.S4, c.V0);
            c.V1 = p.ReadU16(c.V0 + 10u);
            c.A1 = p.ReadU32(c.S7 - 9292u);
            c.V1 = (uint)(c.V1 | 64u);
            p.WriteU16(c.V0 + 10u, (ushort)c.V1);
            c.A0 = p.ReadU32(c.S4);
            c.A2 = 0u;
            c.RA = 2147570748u;
            // func_8009F530 gets the record, the word at S7-9292 and 0. The structure it returns
            // gets the low two bits of halfword +30 set and its words +16 and +20 copied from
            // offsets 16 and 20 of the structure at offset 112, then 4.
            func_8009F530(c, m);
            c.S0 = 528482304u;
            c.V1 = p.ReadU16(c.V0 + 30u);
            c.A0 = p.ReadU32(c.S0 + 164u);
            c.V1 = (uint)(c.V1 | 3u);
            p.WriteU16(c.V0 + 30u, (ushort)c.V1);
            c.V1 = p.ReadU32(c.A0 + 112u);
            c.V1 = p.ReadU32(c.V1 + 4u);
            c.V1 = p.ReadU32(c.V1 + 16u);
            p.WriteU32(c.V0 + 16u, c.V1);
            c.V1 = p.ReadU32(c.A0 + 112u);
            c.V1 = p.ReadU32(c.V1 + 4u);
            c.S5 = (uint)(c.S5 + 1u);
            c.V1 = p.ReadU32(c.V1 + 20u);
            p.WriteU32(c.V0 + 20u, c.V1);
            c.V0 = (uint) (c.S5 < 4u ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.S4 = (uint)(c.S4 + 76u);
        }
        c.S4 = (uint)(c.S4 + 76u);
        // A0 still holds the structure pointer loaded in the last loop iteration, so func_800361B4
        // receives it with 0 and 0. Halfword +16 of its result is stored at array+312.
        c.A1 = 0u;
        c.A2 = c.A1;
        c.RA = 2147570848u;
        func_800361B4(c, m);
        c.A0 = 1u;
        c.V0 = p.ReadU16(c.V0 + 16u);
        c.A1 = c.A0;
        p.WriteU16(c.S6 + 312u, (ushort)c.V0);
        c.RA = 2147570868u;
        func_80046D74(c, m);
        c.A1 = 0u;
        // func_800361B4 is called again with the same arguments. Its signed halfword +16 minus
        // 1500 becomes the second argument of func_800485EC, between the words at offsets 36 and
        // 44, with 1 last.
        c.A0 = p.ReadU32(c.S0 + 164u);
        c.A2 = c.A1;
        c.RA = 2147570884u;
        func_800361B4(c, m);
        c.A3 = 1u;
        c.V1 = p.ReadU32(c.S0 + 164u);
        c.A1 = (uint)(short)p.ReadU16(c.V0 + 16u);
        c.A0 = p.ReadU32(c.V1 + 36u);
        c.A2 = p.ReadU32(c.V1 + 44u);
        c.A1 = (uint)(c.A1 - 1500u);
        c.RA = 2147570912u;
        func_800485EC(c, m);
        c.RA = p.ReadU32(c.SP + 64u);
        c.S7 = p.ReadU32(c.SP + 60u);
        c.S6 = p.ReadU32(c.SP + 56u);
        c.S5 = p.ReadU32(c.SP + 52u);
        c.S4 = p.ReadU32(c.SP + 48u);
        c.S3 = p.ReadU32(c.SP + 44u);
        c.S2 = p.ReadU32(c.SP + 40u);
        c.S1 = p.ReadU32(c.SP + 36u);
        c.S0 = p.ReadU32(c.SP + 32u);
        c.SP = c.SP + 72u;
    }
}
