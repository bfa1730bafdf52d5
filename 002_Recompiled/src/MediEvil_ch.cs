/*
 * Per-call update routines that work on one object whose address is read from word 164 past the
 * fixed base 528482304. The object's word at +144 points to a path record holding a phase and a
 * segment index, and its word at +128 points to a further record. func_80010784 advances the phase
 * through a table of points, interpolates a position, passes it and derived values to
 * MediEvil_game routines, and keeps a handle at +60 of the path record that is created and
 * released by a distance-like test. func_80010D94_ch raises the halfword at object+48 by 512 per
 * call until it reaches 3072. func_80010DD8_ch runs the same tail using a frame and registers its
 * caller has already prepared.
 */
namespace Recompiled;

public static partial class MediEvil_ch {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001072C_ch(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        // m must be a PSMemory; any other IMemory makes this cast throw InvalidCastException.
        ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.V0 = 528482304u;
        c.A0 = a.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 24u;
        // RA is saved in the 24-byte frame because the call below overwrites it, and it is
        // reloaded before returning.
        a.WriteU32(c.SP + 16u, c.RA);
        // The byte at +92 is sign-extended, so only the exact values 11 and 16 match the
        // comparisons below.
        c.V1 = (uint)(sbyte)a.ReadU8(c.A0 + 92u);
        c.V0 = 11u;
        // A0 ends as 1 only when the byte is neither 11 nor 16 and bit 29 (mask 536870912) of the
        // word at +80 is clear. Every other path reaches A0 = 0. Example: byte 5 with word 0 gives
        // 1, and byte 5 with word 536870912 gives 0.
        if (c.V1 == c.V0) {
            c.V0 = 16u;
        } else {
            c.V0 = 16u;
            if (c.V1 == c.V0) {
                c.V1 = 536870912u;
            } else {
                c.V1 = 536870912u;
                c.V0 = a.ReadU32(c.A0 + 80u);
                c.V0 = c.V0 & c.V1;
                if (c.V0 == 0u) {
                    c.A0 = 1u;
                    goto L0;
                }
                c.A0 = 1u;
            }
        }
        c.A0 = 0u;
        L0:;
        c.RA = 2147551092u;
        MediEvil_game.func_800482FC(c, m);
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Advances the path record by one step, places the object from the current segment, updates
    /// the +128 record and the path record's derived fields, and creates or releases the handle at
    /// path+60. It returns 0 in V0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80010784(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.V0 = 528482304u;
        c.A0 = a.ReadU32(c.V0 + 164u);
        // Builds a 120-byte frame with RA, S2, S1 and S0 saved at SP+116 down to SP+104. SP+16 to
        // SP+96 hold outgoing stack arguments and scratch vectors for the calls below.
        c.SP = c.SP - 120u;
        a.WriteU32(c.SP + 116u, c.RA);
        a.WriteU32(c.SP + 112u, c.S2);
        a.WriteU32(c.SP + 108u, c.S1);
        a.WriteU32(c.SP + 104u, c.S0);
        // In the path record S1, the halfword at +6 is a phase in 1/4096 steps of a segment. Byte
        // +8 is the segment index, bytes +9 and +10 are its lower and upper limits, and bit 0 of
        // byte +11 selects the direction.
        c.S1 = a.ReadU32(c.A0 + 144u);
        c.V0 = a.ReadU8(c.S1 + 11u);
        c.V0 = c.V0 & 1u;
        // With the bit set, the phase steps down by 682. If it turns negative and the index is not
        // yet at the +9 limit, the phase is stored as old+3414 (wrapping up by 4096) and the index
        // drops by one. Example: phase 300 gives -382, stored as 3714.
        if (c.V0 != 0u) {
            c.A1 = a.ReadU16(c.S1 + 6u);
            c.V0 = c.A1 - 682u;
            a.WriteU16(c.S1 + 6u, (ushort)c.V0);
            // Shifting left by 16 tests the sign of the stored 16-bit phase, not of the 32-bit
            // difference.
            c.V0 = c.V0 << 16;
            if ((int)c.V0 >= 0) {
                c.S2 = 528482304u;
                goto L3;
            }
            c.S2 = 528482304u;
            c.V1 = (uint)(sbyte)a.ReadU8(c.S1 + 8u);
            c.V0 = a.ReadU8(c.S1 + 9u);
            // At the limit the negative phase stays stored, because V1 is overwritten at L0 before
            // it is ever written back.
            if (c.V1 == c.V0) {
                c.V1 = c.A1 + 3414u;
                goto L0;
            }
            c.V1 = c.A1 + 3414u;
            c.V0 = a.ReadU8(c.S1 + 8u);
            a.WriteU16(c.S1 + 6u, (ushort)c.V1);
            c.V0 = c.V0 - 1u;
            goto L2;
        }
        // With the bit clear, the phase steps up by 682. If the sign-extended result reaches 4096
        // and the index is not at the +10 limit, old-3414 is stored and the index rises by one.
        // Example: phase 3500 gives 4182, stored as 86.
        c.A1 = a.ReadU16(c.S1 + 6u);
        c.V0 = c.A1 + 682u;
        a.WriteU16(c.S1 + 6u, (ushort)c.V0);
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = (uint)((int)c.V0 < 4096 ? 1 : 0);
        if (c.V0 != 0u) {
            c.S2 = 528482304u;
            goto L3;
        }
        c.S2 = 528482304u;
        c.V1 = (uint)(sbyte)a.ReadU8(c.S1 + 8u);
        c.V0 = a.ReadU8(c.S1 + 10u);
        if (c.V1 != c.V0) {
            c.V1 = c.A1 - 3414u;
            goto L1;
        }
        c.V1 = c.A1 - 3414u;
        // End of the path in either direction. A0 is still the object pointer. func_800111EC runs
        // only when byte +6 of the record at object+12 is 1 and the signed byte at object+92 is
        // 14. func_80010E50 always runs here.
        L0:;
        c.V0 = a.ReadU32(c.A0 + 12u);
        c.V1 = a.ReadU8(c.V0 + 6u);
        c.V0 = 1u;
        if (c.V1 != c.V0) {
            c.V0 = 14u;
        } else {
            c.V0 = 14u;
            c.V1 = (uint)(sbyte)a.ReadU8(c.A0 + 92u);
            if (c.V1 == c.V0) {
                c.RA = 2147551332u;
                func_800111EC(c, m);
            }
        }
        c.S2 = 528482304u;
        c.RA = 2147551340u;
        func_80010E50(c, m);
        goto L3;
        L1:;
        c.V0 = a.ReadU8(c.S1 + 8u);
        a.WriteU16(c.S1 + 6u, (ushort)c.V1);
        c.V0 = c.V0 + 1u;
        L2:;
        // Writes back the index changed at L1 (+1) or before the jump from the decreasing branch
        // (-1).
        a.WriteU8(c.S1 + 8u, (byte)c.V0);
        c.S2 = 528482304u;
        L3:;
        c.V0 = a.ReadU32(c.S2 + 164u);
        c.V0 = a.ReadU32(c.V0 + 12u);
        c.V0 = a.ReadU8(c.V0 + 6u);
        // This block runs only when byte +6 of the record at object+12 is zero. func_80046D74(16,
        // 1) and func_8003C74C follow only if func_80011310 returns 1.
        if (c.V0 == 0u) {
            c.RA = 2147551408u;
            func_80011310(c, m);
            c.S0 = c.V0;
            c.V0 = 1u;
            if (c.S0 != c.V0) {
                c.A0 = 16u;
            } else {
                c.A0 = 16u;
                c.A1 = c.V0;
                c.RA = 2147551432u;
                MediEvil_game.func_80046D74(c, m);
                c.V1 = 2148466688u;
                c.V0 = a.ReadU32(c.S2 + 164u);
                c.V1 = a.ReadU32(c.V1 - 9412u);
                // The signed halfwords at object+20, +26 and +32 are multiplied by 4 into A1 to
                // A3. The values 10 and 1 go to the stack slots at SP+16 and SP+20 after the
                // register arguments. A0 is the word at +1328 of the record whose address is
                // stored at 2148466688-9412.
                c.A1 = (uint)(short)a.ReadU16(c.V0 + 20u);
                c.A2 = (uint)(short)a.ReadU16(c.V0 + 26u);
                c.A3 = (uint)(short)a.ReadU16(c.V0 + 32u);
                c.V0 = 10u;
                a.WriteU32(c.SP + 16u, c.V0);
                a.WriteU32(c.SP + 20u, c.S0);
                c.A0 = a.ReadU32(c.V1 + 1328u);
                c.A1 = c.A1 << 2;
                c.A2 = c.A2 << 2;
                c.A3 = c.A3 << 2;
                c.RA = 2147551488u;
                MediEvil_game.func_8003C74C(c, m);
            }
        }
        // Table entries are 8 bytes wide and indexed by the signed byte at S1+8. Offsets +8, +10
        // and +12 are the first three halfwords of entry i+1. Entry i is kept at SP+24 to SP+32,
        // entry i+1 at SP+40 to SP+48, and their differences at SP+56 to SP+64. Each read reloads
        // the table address from memory.
        c.V1 = a.ReadU32(c.S1);
        c.V0 = (uint)(sbyte)a.ReadU8(c.S1 + 8u);
        c.V1 = a.ReadU32(c.V1 + 8u);
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        c.A0 = (uint)(short)a.ReadU16(c.V0);
        a.WriteU32(c.SP + 24u, c.A0);
        c.V1 = a.ReadU32(c.S1);
        c.V0 = (uint)(sbyte)a.ReadU8(c.S1 + 8u);
        c.V1 = a.ReadU32(c.V1 + 8u);
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        c.T0 = (uint)(short)a.ReadU16(c.V0 + 2u);
        a.WriteU32(c.SP + 28u, c.T0);
        c.V1 = a.ReadU32(c.S1);
        c.V0 = (uint)(sbyte)a.ReadU8(c.S1 + 8u);
        c.V1 = a.ReadU32(c.V1 + 8u);
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        c.A2 = (uint)(short)a.ReadU16(c.V0 + 4u);
        a.WriteU32(c.SP + 32u, c.A2);
        c.V1 = a.ReadU32(c.S1);
        c.V0 = (uint)(sbyte)a.ReadU8(c.S1 + 8u);
        c.V1 = a.ReadU32(c.V1 + 8u);
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        c.A3 = (uint)(short)a.ReadU16(c.V0 + 8u);
        a.WriteU32(c.SP + 40u, c.A3);
        c.V1 = a.ReadU32(c.S1);
        c.V0 = (uint)(sbyte)a.ReadU8(c.S1 + 8u);
        c.V1 = a.ReadU32(c.V1 + 8u);
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        c.A1 = (uint)(short)a.ReadU16(c.V0 + 10u);
        c.A3 = c.A3 - c.A0;
        a.WriteU32(c.SP + 44u, c.A1);
        c.V1 = a.ReadU32(c.S1);
        c.V0 = (uint)(sbyte)a.ReadU8(c.S1 + 8u);
        c.V1 = a.ReadU32(c.V1 + 8u);
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        c.V1 = (uint)(short)a.ReadU16(c.V0 + 12u);
        c.A1 = c.A1 - c.T0;
        a.WriteU32(c.SP + 56u, c.A3);
        a.WriteU32(c.SP + 60u, c.A1);
        a.WriteU32(c.SP + 48u, c.V1);
        c.V1 = c.V1 - c.A2;
        a.WriteU32(c.SP + 64u, c.V1);
        // X and Z are interpolated as start + (difference * phase) >> 12 using only the low 32
        // bits in LO, while Y is not interpolated. Example: x0 = 100, x1 = 300 and phase 2048 give
        // 100 + (200 * 2048 >> 12) = 200, stored at SP+72. Z goes to SP+80.
        c.V0 = (uint)(short)a.ReadU16(c.S1 + 6u);
        var scaledX = (long)(int)c.A3 * (long)(int)c.V0;
        c.LO = (uint)scaledX;
        c.HI = (uint)(scaledX >> 32);
        c.T1 = c.LO;
        c.V0 = (uint)((int)c.T1 >> 12);
        c.A0 = c.A0 + c.V0;
        a.WriteU32(c.SP + 72u, c.A0);
        c.V0 = (uint)(short)a.ReadU16(c.S1 + 6u);
        var scaledZ = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)scaledZ;
        c.HI = (uint)(scaledZ >> 32);
        c.S0 = 528482304u;
        c.V1 = a.ReadU32(c.S0 + 164u);
        c.T1 = c.LO;
        c.V0 = (uint)((int)c.T1 >> 12);
        c.A2 = c.A2 + c.V0;
        a.WriteU32(c.SP + 80u, c.A2);
        // func_800485EC receives the interpolated X in A0, the object's word at +40 in A1, the
        // interpolated Z in A2 and 0 in A3.
        c.A1 = a.ReadU32(c.V1 + 40u);
        c.A3 = 0u;
        c.RA = 2147551772u;
        MediEvil_game.func_800485EC(c, m);
        // The two segment points are passed in travel order: entry i then entry i+1 when bit 0 is
        // clear, and swapped when it is set. A2 is the +128 record's address plus 64.
        c.V0 = a.ReadU8(c.S1 + 11u);
        c.V0 = c.V0 & 1u;
        if (c.V0 == 0u) {
            c.A1 = c.SP + 24u;
        } else {
            c.A1 = c.SP + 24u;
            c.V0 = a.ReadU32(c.S0 + 164u);
            c.A0 = c.SP + 40u;
            goto L4;
        }
        c.A0 = c.SP + 24u;
        c.V0 = a.ReadU32(c.S0 + 164u);
        c.A1 = c.SP + 40u;
        L4:;
        c.A2 = a.ReadU32(c.V0 + 128u);
        c.A3 = 0u;
        c.A2 = c.A2 + 64u;
        c.RA = 2147551832u;
        MediEvil_game.func_8003B088(c, m);
        // Sets bit 17 (131072) in the first word of the +128 record and writes 3072 to object+48,
        // the threshold that func_80010D94_ch tests.
        c.S2 = 528482304u;
        c.A1 = a.ReadU32(c.S2 + 164u);
        c.A0 = a.ReadU32(c.A1 + 128u);
        c.V0 = a.ReadU32(c.A0);
        c.V1 = 131072u;
        c.V0 = c.V0 | c.V1;
        a.WriteU32(c.A0, c.V0);
        c.V1 = a.ReadU32(c.A1 + 128u);
        c.V0 = 3072u;
        a.WriteU16(c.A1 + 48u, (ushort)c.V0);
        // Offsets from the object's words +36, +40 and +44 to the signed halfwords at +120, +122
        // and +124 of the +128 record are stored at SP+88 to SP+96. Their squares, each cut to its
        // low 32 bits, are summed into A0 for func_8009B1AC.
        c.V1 = (uint)(short)a.ReadU16(c.V1 + 120u);
        a.WriteU32(c.SP + 88u, c.V1);
        c.V0 = a.ReadU32(c.A1 + 128u);
        c.A0 = (uint)(short)a.ReadU16(c.V0 + 122u);
        a.WriteU32(c.SP + 92u, c.A0);
        c.V0 = a.ReadU32(c.A1 + 128u);
        c.A2 = (uint)(short)a.ReadU16(c.V0 + 124u);
        a.WriteU32(c.SP + 96u, c.A2);
        c.V0 = a.ReadU32(c.A1 + 36u);
        c.V1 = c.V1 - c.V0;
        var squareX = (long)(int)c.V1 * (long)(int)c.V1;
        c.LO = (uint)squareX;
        c.HI = (uint)(squareX >> 32);
        a.WriteU32(c.SP + 88u, c.V1);
        c.V0 = a.ReadU32(c.A1 + 40u);
        c.A3 = c.LO;
        c.A0 = c.A0 - c.V0;
        var squareY = (long)(int)c.A0 * (long)(int)c.A0;
        c.LO = (uint)squareY;
        c.HI = (uint)(squareY >> 32);
        a.WriteU32(c.SP + 92u, c.A0);
        c.V0 = a.ReadU32(c.A1 + 44u);
        c.V1 = c.LO;
        c.A2 = c.A2 - c.V0;
        var squareZ = (long)(int)c.A2 * (long)(int)c.A2;
        c.LO = (uint)squareZ;
        c.HI = (uint)(squareZ >> 32);
        a.WriteU32(c.SP + 96u, c.A2);
        c.A0 = c.A3 + c.V1;
        c.T0 = c.LO;
        c.A0 = c.A0 + c.T0;
        c.RA = 2147552016u;
        MediEvil_game.func_8009B1AC(c, m);
        // The func_8009B1AC result is stored at S1+52. S1+32 to S1+40 copy the object's +36 to
        // +44, and S1+36 is then lowered by 112. The halfword at S1+44 drops by four times the
        // result and is masked to 0..4095 (100 - 4*30 = -20 becomes 4076). S1+46 copies the
        // halfword at +66 of the +128 record.
        c.A1 = a.ReadU32(c.S2 + 164u);
        c.V1 = a.ReadU16(c.S1 + 44u);
        a.WriteU32(c.S1 + 52u, c.V0);
        c.V0 = a.ReadU32(c.A1 + 36u);
        a.WriteU32(c.S1 + 32u, c.V0);
        c.V0 = a.ReadU32(c.A1 + 40u);
        c.A0 = c.S1 + 44u;
        a.WriteU32(c.S1 + 36u, c.V0);
        c.V0 = a.ReadU32(c.S1 + 52u);
        c.A2 = a.ReadU32(c.A1 + 44u);
        c.V0 = c.V0 << 2;
        c.V1 = c.V1 - c.V0;
        c.V0 = a.ReadU32(c.S1 + 36u);
        c.V1 = c.V1 & 4095u;
        a.WriteU16(c.S1 + 44u, (ushort)c.V1);
        a.WriteU32(c.S1 + 40u, c.A2);
        c.V0 = c.V0 - 112u;
        a.WriteU32(c.S1 + 36u, c.V0);
        c.V0 = a.ReadU32(c.A1 + 128u);
        c.S0 = c.S1 + 12u;
        c.V0 = a.ReadU16(c.V0 + 66u);
        c.A1 = c.S0;
        a.WriteU16(c.S1 + 46u, (ushort)c.V0);
        c.RA = 2147552116u;
        // func_800A7C4C gets S1+44 in A0 and S1+12 in A1. The halfword at object+48 is then copied
        // into three halfwords 8 bytes apart starting at 2148466688+14788, and that address
        // becomes A0 for func_800A4F4C.
        MediEvil_game.func_800A7C4C(c, m);
        c.V0 = a.ReadU32(c.S2 + 164u);
        c.V1 = a.ReadU16(c.V0 + 48u);
        c.A0 = 2148466688u;
        a.WriteU16(c.A0 + 14788u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.V0 + 48u);
        c.A0 = c.A0 + 14788u;
        a.WriteU16(c.A0 + 8u, (ushort)c.V1);
        c.V0 = a.ReadU16(c.V0 + 48u);
        c.A1 = c.S0;
        a.WriteU16(c.A0 + 16u, (ushort)c.V0);
        c.RA = 2147552164u;
        MediEvil_game.func_800A4F4C(c, m);
        // If the word at S1+56 minus the word at +76 of the +128 record is above 2228224 as signed
        // values, func_8005CE3C(object+36, 0) runs. When its result is at most 489999 (458752 |
        // 31247), func_8002EB88(1, 1, 10) and func_80048548(126, 1) run as well. func_80055054
        // then runs with the word at S1+68, object+36, 8191 and 10.
        c.A0 = a.ReadU32(c.S2 + 164u);
        c.V0 = a.ReadU32(c.A0 + 128u);
        c.V1 = a.ReadU32(c.S1 + 56u);
        c.V0 = a.ReadU32(c.V0 + 76u);
        c.V1 = c.V1 - c.V0;
        c.V0 = 2228224u;
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        if (c.V0 == 0u) {
            c.A0 = c.A0 + 36u;
        } else {
            c.A0 = c.A0 + 36u;
            c.A1 = 0u;
            c.RA = 2147552216u;
            MediEvil_game.func_8005CE3C(c, m);
            c.V1 = 458752u;
            c.V1 = c.V1 | 31247u;
            c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            if (c.V1 != 0u) {
                c.A2 = 8191u;
            } else {
                c.A2 = 8191u;
                c.A0 = 1u;
                c.A1 = c.A0;
                c.A2 = 10u;
                c.RA = 2147552252u;
                MediEvil_game.func_8002EB88(c, m);
                c.A0 = 126u;
                c.A1 = 1u;
                c.RA = 2147552264u;
                MediEvil_game.func_80048548(c, m);
                c.A2 = 8191u;
            }
            c.A3 = 10u;
            c.A1 = a.ReadU32(c.S2 + 164u);
            c.A0 = a.ReadU32(c.S1 + 68u);
            c.A1 = c.A1 + 36u;
            c.RA = 2147552288u;
            MediEvil_game.func_80055054(c, m);
        }
        c.S2 = 528482304u;
        c.A1 = a.ReadU32(c.S2 + 164u);
        c.V0 = a.ReadU32(c.A1 + 128u);
        c.V0 = a.ReadU32(c.V0 + 76u);
        // Saving the current +76 value at S1+56 makes the next call's comparison measure the drop
        // since this call.
        a.WriteU32(c.S1 + 56u, c.V0);
        // S1+60 holds a handle, with uint.MaxValue meaning none. With no handle and bit 29 of
        // object+80 clear, the sum of squared offsets from the point stored at 2148466688-9156
        // goes through func_8009B1AC. A result below 2048 creates a handle via func_80066E28(134,
        // 0, object+36, S1+60) with a zero stack argument.
        c.V0 = a.ReadU32(c.S1 + 60u);
        c.S0 = uint.MaxValue;
        long nearX;
        long nearY;
        long nearZ;
        if (c.V0 != c.S0) {
            c.V0 = 2148466688u;
        } else {
            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.A1 + 80u);
            c.V1 = 536870912u;
            c.V0 = c.V0 & c.V1;
            if (c.V0 != 0u) {
                c.V0 = 2148466688u;
                goto L5;
            }
            c.V0 = 2148466688u;
            c.A0 = a.ReadU32(c.V0 - 9156u);
            c.V0 = a.ReadU32(c.A1 + 36u);
            c.V1 = a.ReadU32(c.A0);
            c.V0 = c.V0 - c.V1;
            nearX = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)nearX;
            c.HI = (uint)(nearX >> 32);
            a.WriteU32(c.SP + 88u, c.V0);
            c.V0 = a.ReadU32(c.A1 + 40u);
            c.V1 = a.ReadU32(c.A0 + 4u);
            c.A3 = c.LO;
            c.V0 = c.V0 - c.V1;
            nearY = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)nearY;
            c.HI = (uint)(nearY >> 32);
            a.WriteU32(c.SP + 92u, c.V0);
            c.V1 = a.ReadU32(c.A0 + 8u);
            c.V0 = a.ReadU32(c.A1 + 44u);
            c.A2 = c.LO;
            c.V0 = c.V0 - c.V1;
            nearZ = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)nearZ;
            c.HI = (uint)(nearZ >> 32);
            a.WriteU32(c.SP + 96u, c.V0);
            c.A0 = c.A3 + c.A2;
            c.V1 = c.LO;
            c.A0 = c.A0 + c.V1;
            c.RA = 2147552456u;
            MediEvil_game.func_8009B1AC(c, m);
            c.V0 = (uint)((int)c.V0 < 2048 ? 1 : 0);
            if (c.V0 == 0u) {
                c.A0 = 134u;
                goto L5;
            }
            c.A0 = 134u;
            c.A1 = 0u;
            c.A2 = a.ReadU32(c.S2 + 164u);
            c.A3 = c.S1 + 60u;
            a.WriteU32(c.SP + 16u, 0u);
            c.A2 = c.A2 + 36u;
            c.RA = 2147552492u;
            MediEvil_game.func_80066E28(c, m);
            a.WriteU32(c.S1 + 60u, c.V0);
            goto L5;
        }
        // With a handle held, the same result is doubled and compared with 4097.
        // func_8006820C(handle, 1) releases it and S1+60 is reset only from 2049 upward. A result
        // of exactly 2048 neither creates nor releases a handle.
        c.A0 = a.ReadU32(c.V0 - 9156u);
        c.V0 = a.ReadU32(c.A1 + 36u);
        c.V1 = a.ReadU32(c.A0);
        c.V0 = c.V0 - c.V1;
        long farX = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)farX;
        c.HI = (uint)(farX >> 32);
        a.WriteU32(c.SP + 88u, c.V0);
        c.V0 = a.ReadU32(c.A1 + 40u);
        c.V1 = a.ReadU32(c.A0 + 4u);
        c.A3 = c.LO;
        c.V0 = c.V0 - c.V1;
        long farY = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)farY;
        c.HI = (uint)(farY >> 32);
        a.WriteU32(c.SP + 92u, c.V0);
        c.V1 = a.ReadU32(c.A0 + 8u);
        c.V0 = a.ReadU32(c.A1 + 44u);
        c.A2 = c.LO;
        c.V0 = c.V0 - c.V1;
        long farZ = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)farZ;
        c.HI = (uint)(farZ >> 32);
        a.WriteU32(c.SP + 96u, c.V0);
        c.A0 = c.A3 + c.A2;
        c.V1 = c.LO;
        c.A0 = c.A0 + c.V1;
        c.RA = 2147552600u;
        MediEvil_game.func_8009B1AC(c, m);
        c.V0 = c.V0 << 1;
        c.V0 = (uint)((int)c.V0 < 4097 ? 1 : 0);
        if (c.V0 == 0u) {
            c.A0 = a.ReadU32(c.S1 + 60u);
            c.A1 = 1u;
            c.RA = 2147552628u;
            MediEvil_game.func_8006820C(c, m);
            a.WriteU32(c.S1 + 60u, c.S0);
        }
        L5:;
        // Restores the saved registers, returns 0 in V0 and pops the 120-byte frame.
        c.RA = a.ReadU32(c.SP + 116u);
        c.S2 = a.ReadU32(c.SP + 112u);
        c.S1 = a.ReadU32(c.SP + 108u);
        c.S0 = a.ReadU32(c.SP + 104u);
        c.V0 = 0u;
        c.SP = c.SP + 120u;
    }

    /// <summary>
    /// Below 3072, the signed halfword at object+48 is copied into the three slots, the S0+12 data
    /// is refreshed, the value is raised by 512, and bit 17 of the +128 record's first word is set.
    /// At 3072 or more, func_80046D74(13, 1) runs instead. Example: starting from 0, the update
    /// runs for 0 through 2560 (six calls), and the seventh call takes the other branch.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80010D94_ch(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.SP = c.SP - 32u;
        a.WriteU32(c.SP + 20u, c.S1);
        c.S1 = 528482304u;
        c.V1 = a.ReadU32(c.S1 + 164u);
        a.WriteU32(c.SP + 24u, c.RA);
        a.WriteU32(c.SP + 16u, c.S0);
        c.V0 = (uint)(short)a.ReadU16(c.V1 + 48u);
        c.S0 = a.ReadU32(c.V1 + 144u);
        c.V0 = (uint)((int)c.V0 < 3072 ? 1 : 0);
        if (c.V0 != 0u) {
            c.A0 = c.S0 + 44u;
        } else {
            c.A0 = c.S0 + 44u;
            c.A0 = 13u;
            c.A1 = 1u;
            c.RA = 2147552716u;
            MediEvil_game.func_80046D74(c, m);
            goto L0;
        }
        // S0 moves to the +12 field of the object+144 record, and A0 already holds its +44 field
        // from the branch above.
        c.S0 = c.S0 + 12u;
        c.A1 = c.S0;
        c.RA = 2147552736u;
        MediEvil_game.func_800A7C4C(c, m);
        c.V0 = a.ReadU32(c.S1 + 164u);
        c.V1 = a.ReadU16(c.V0 + 48u);
        c.A0 = 2148466688u;
        // The value copied into the three slots is the one before the increment of 512 below.
        a.WriteU16(c.A0 + 14788u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.V0 + 48u);
        c.A0 = c.A0 + 14788u;
        a.WriteU16(c.A0 + 8u, (ushort)c.V1);
        c.V0 = a.ReadU16(c.V0 + 48u);
        c.A1 = c.S0;
        a.WriteU16(c.A0 + 16u, (ushort)c.V0);
        c.RA = 2147552784u;
        MediEvil_game.func_800A4F4C(c, m);
        c.V1 = a.ReadU32(c.S1 + 164u);
        c.V0 = a.ReadU16(c.V1 + 48u);
        c.A0 = a.ReadU32(c.V1 + 128u);
        c.V0 = c.V0 + 512u;
        a.WriteU16(c.V1 + 48u, (ushort)c.V0);
        c.V0 = a.ReadU32(c.A0);
        c.V1 = 131072u;
        c.V0 = c.V0 | c.V1;
        a.WriteU32(c.A0, c.V0);
        L0:;
        c.RA = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.V0 = 0u;
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Repeats the tail of func_80010D94_ch from its func_800A7C4C call without building a frame.
    /// The caller must already have pushed 32 bytes with RA, S1 and S0 at SP+24, +20 and +16, and
    /// must have set S1 to 528482304, S0 to the path record's +12 field and A0 to its +44 field.
    /// This method pops that frame and restores those registers itself.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80010DD8_ch(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.A1 = c.S0;
        c.RA = 2147552736u;
        MediEvil_game.func_800A7C4C(c, m);
        c.V0 = a.ReadU32(c.S1 + 164u);
        c.V1 = a.ReadU16(c.V0 + 48u);
        c.A0 = 2148466688u;
        a.WriteU16(c.A0 + 14788u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.V0 + 48u);
        c.A0 = c.A0 + 14788u;
        a.WriteU16(c.A0 + 8u, (ushort)c.V1);
        c.V0 = a.ReadU16(c.V0 + 48u);
        c.A1 = c.S0;
        a.WriteU16(c.A0 + 16u, (ushort)c.V0);
        c.RA = 2147552784u;
        MediEvil_game.func_800A4F4C(c, m);
        c.V1 = a.ReadU32(c.S1 + 164u);
        c.V0 = a.ReadU16(c.V1 + 48u);
        c.A0 = a.ReadU32(c.V1 + 128u);
        c.V0 = c.V0 + 512u;
        a.WriteU16(c.V1 + 48u, (ushort)c.V0);
        c.V0 = a.ReadU32(c.A0);
        c.V1 = 131072u;
        c.V0 = c.V0 | c.V1;
        a.WriteU32(c.A0, c.V0);
        c.RA = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.V0 = 0u;
        c.SP = c.SP + 32u;
    }
}
