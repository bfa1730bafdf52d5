/*
 * Builds and queues a batch of screen quads. The transform (rotation matrix and translation) is
 * loaded into the GTE control registers first, because every projection in the loop below depends
 * on it. Each 40-byte element may have three of its words damped. If it is live, one point is
 * projected through the GTE, and when depth and size checks pass, four rotated screen corners are
 * written into the matching 40-byte output record, which is linked into a depth-indexed list.
 * Nothing happens when bit 64 of the header halfword or bit 4 of the descriptor halfword is set.
 */
namespace Recompiled;

using System;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Hle;
using ZalriVel.Runtime.Memory;
public static partial class MediEvil_sf {
    /// <param name="c">CPU context. Code can modify this.</param>
    /// <param name="m">Memory.</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001658C(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        // Reserves a 72-byte frame. RA and S0–S6 are saved at 40..68 because the body overwrites
        // them, and SP+16..35 serves as scratch for the GTE vector, screen position and depth.
        c.SP = c.SP - 72u;
        a.WriteU32(c.SP + 68u, c.RA);
        a.WriteU32(c.SP + 64u, c.S6);
        a.WriteU32(c.SP + 60u, c.S5);
        a.WriteU32(c.SP + 56u, c.S4);
        a.WriteU32(c.SP + 52u, c.S3);
        a.WriteU32(c.SP + 48u, c.S2);
        a.WriteU32(c.SP + 44u, c.S1);
        a.WriteU32(c.SP + 40u, c.S0);
        // A0 is the object. Its word at +8 gives the header A2, and the header's word at +44 gives
        // the descriptor A3, which holds the element array, its count and the size factors.
        c.A2 = a.ReadU32(c.A0 + 8u);
        c.S1 = c.A1;
        c.A3 = a.ReadU32(c.A2 + 44u);
        // The word at 2148466688−8812 is a table base, and the descriptor word at +48 indexes it
        // in 4-byte steps to get an entry pointer whose bytes 2 and 3 are used next.
        c.V1 = 2148466688u;
        c.V0 = a.ReadU32(c.A3 + 48u);
        c.V1 = a.ReadU32(c.V1 - 8812u);
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        c.V1 = a.ReadU32(c.V0);
        c.A1 = a.ReadU32(c.A3 + 44u);
        c.V0 = a.ReadU8(c.V1 + 2u);
        // S6 and S5 are entry bytes 2 and 3 times the descriptor word at +44, and are later
        // divided by depth. For example, byte 16 times 4096 is 65536, which at depth 1024 gives
        // 64.
        ulong multResult0 = (ulong)((long)(int)c.V0 * (long)(int)c.A1);
        c.LO = (uint)multResult0;
        c.HI = (uint)(multResult0 >> 32);
        c.S6 = c.LO;
        c.V1 = a.ReadU8(c.V1 + 3u);
        ulong multResult1 = (ulong)((long)(int)c.V1 * (long)(int)c.A1);
        c.LO = (uint)multResult1;
        c.HI = (uint)(multResult1 >> 32);
        // S4 walks the element array, and S3 holds its halfword count.
        c.S4 = a.ReadU32(c.A3 + 32u);
        // The word at offset 4 of the 528482304 block, times 4, selects one of the object's
        // pointers from A0+12 onward, so index 1 reads A0+16. S2 is that output record area.
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 4u);
        c.S3 = a.ReadU16(c.A3 + 24u);
        c.V0 = c.V0 << 2;
        c.A0 = c.A0 + c.V0;
        c.V0 = a.ReadU16(c.A2 + 10u);
        c.S2 = a.ReadU32(c.A0 + 12u);
        c.V0 = c.V0 & 64u;
        c.S5 = c.LO;
        if (c.V0 == 0u) {
            c.V0 = a.ReadU16(c.A3 + 2u);
            c.V0 = c.V0 & 4u;
            if (c.V0 != 0u) {
                c.S0 = 528482304u;
            } else {
                c.S0 = 528482304u;
                // The three words at A1+180..188 are negated into +20..28 of the structure pointed
                // to by the block's word at +52. func_800A65F8 then gets A0 = A1+160 and that
                // vector's address in both A1 and A2.
                c.V0 = a.ReadU32(c.S1 + 180u);
                c.A1 = a.ReadU32(c.S0 + 52u);
                c.V0 = 0u - c.V0;
                a.WriteU32(c.A1 + 20u, c.V0);
                c.V0 = a.ReadU32(c.S1 + 184u);
                c.S0 = c.S0 + 52u;
                c.V0 = 0u - c.V0;
                a.WriteU32(c.A1 + 24u, c.V0);
                c.V0 = a.ReadU32(c.S1 + 188u);
                c.S1 = c.S1 + 160u;
                c.A0 = c.S1;
                c.V0 = 0u - c.V0;
                a.WriteU32(c.A1 + 28u, c.V0);
                c.A1 = c.A1 + 20u;
                c.A2 = c.A1;
                c.RA = 2147575416u;
                MediEvil_game.func_800A65F8(c, m);
                // GTE control registers 0–4 take the five words at A1+160, and 5–7 take the vector
                // as it stands after the call. This must precede the loop's RTPS.
                c.T4 = a.ReadU32(c.S1);
                c.T5 = a.ReadU32(c.S1 + 4u);
                Gte.WriteControl(0, c.T4, 2147575424u);
                Gte.WriteControl(1, c.T5, 2147575428u);
                c.T4 = a.ReadU32(c.S1 + 8u);
                c.T5 = a.ReadU32(c.S1 + 12u);
                c.T6 = a.ReadU32(c.S1 + 16u);
                Gte.WriteControl(2, c.T4, 2147575444u);
                Gte.WriteControl(3, c.T5, 2147575448u);
                Gte.WriteControl(4, c.T6, 2147575452u);
                c.S0 = a.ReadU32(c.S0);
                c.T4 = a.ReadU32(c.S0 + 20u);
                c.T5 = a.ReadU32(c.S0 + 24u);
                Gte.WriteControl(5, c.T4, 2147575472u);
                c.T6 = a.ReadU32(c.S0 + 28u);
                Gte.WriteControl(6, c.T5, 2147575480u);
                Gte.WriteControl(7, c.T6, 2147575484u);
                // A zero count skips the loop. Otherwise S3 is pre-decremented and tested after
                // each pass, so the loop runs exactly count times: with count 2, S3 goes to 1,
                // pass one runs, S3 goes to 0, pass two runs, then the loop breaks.
                c.V0 = c.S3;
                if (c.V0 == 0u) {
                    c.S3 = c.S3 - 1u;
                } else {
                    c.S3 = c.S3 - 1u;
                    // S0 is a table of 4-byte entries, each two signed halfwords. T6 = 0x00FFFFFF
                    // and T7 = 0xFF000000 split link words. T4 = S2+34 and T5 = S4+36, so fields
                    // are reached by negative offsets.
                    c.V0 = 2148401152u;
                    c.S0 = c.V0 + 4576u;
                    c.T6 = 16711680u;
                    c.T6 = c.T6 | 65535u;
                    c.T7 = 4278190080u;
                    c.T4 = c.S2 + 34u;
                    c.T5 = c.S4 + 36u;
                    while (true) {
                        // Pending interrupts are polled once per element.
                        Interrupts.Poll(c, m);
                        c.V0 = a.ReadU32(c.T5 - 4u);
                        // When the element word at +32 is at least 36, the words at +16, +20 and
                        // +24 each become 216·v >> 8, built from shifts and subtracts (7v, 28v,
                        // 27v, 216v). For example, 256 becomes 216.
                        c.V0 = (uint)(c.V0 < 36u ? 1 : 0);
                        if (c.V0 == 0u) {
                            c.V1 = a.ReadU32(c.T5 - 20u);
                            c.V0 = c.V1 << 3;
                            c.V0 = c.V0 - c.V1;
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 - c.V1;
                            c.V0 = c.V0 << 3;
                            c.V1 = a.ReadU32(c.T5 - 16u);
                            c.V0 = (uint)((int)c.V0 >> (int)(8));
                            a.WriteU32(c.T5 - 20u, c.V0);
                            c.V0 = c.V1 << 3;
                            c.V0 = c.V0 - c.V1;
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 - c.V1;
                            c.V0 = c.V0 << 3;
                            c.V1 = a.ReadU32(c.T5 - 12u);
                            c.V0 = (uint)((int)c.V0 >> (int)(8));
                            a.WriteU32(c.T5 - 16u, c.V0);
                            c.V0 = c.V1 << 3;
                            c.V0 = c.V0 - c.V1;
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 - c.V1;
                            c.V0 = c.V0 << 3;
                            c.V0 = (uint)((int)c.V0 >> (int)(8));
                            a.WriteU32(c.T5 - 12u, c.V0);
                        }
                        // A zero word at +32 skips drawing, but the pointers still advance.
                        c.V0 = a.ReadU32(c.T5 - 4u);
                        if (c.V0 != 0u) {
                            // Halfwords +2, +6 and +10 are packed at SP+16..21 and fed to GTE data
                            // registers 0 and 1 for a one-point RTPS.
                            c.V0 = (uint)(short)a.ReadU16(c.S4 + 2u);
                            a.WriteU16(c.SP + 16u, (ushort)c.V0);
                            c.V0 = (uint)(short)a.ReadU16(c.T5 - 30u);
                            a.WriteU16(c.SP + 18u, (ushort)c.V0);
                            c.V0 = (uint)(short)a.ReadU16(c.T5 - 26u);
                            a.WriteU16(c.SP + 20u, (ushort)c.V0);
                            c.V0 = c.SP + 16u;
                            uint gteValue0 = a.ReadU32((uint)(int)(0 + c.V0));
                            Gte.Write(0, gteValue0);
                            uint gteValue1 = a.ReadU32((uint)(int)(4 + c.V0));
                            Gte.Write(1, gteValue1);
                            NativeProjection.Rtps(12, false);
                            c.V0 = c.SP + 32u;
                            // Register 19 holds the projected depth. It is kept at SP+32 and
                            // reused as the list index.
                            uint gteValue2 = Gte.Read(19);
                            a.WriteU32(c.V0, gteValue2);
                            c.V1 = a.ReadU32(c.SP + 32u);
                            // The element is dropped when its depth is below 3 or not below the
                            // halfword at block offset 142. Since depth is at least 3 here, the
                            // zero and −1 divisor cases never apply.
                            c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
                            if (c.V0 != 0u) {
                                c.V0 = 528482304u;
                            } else {
                                c.V0 = 528482304u;
                                c.V0 = a.ReadU16(c.V0 + 142u);
                                c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                                if (c.V0 != 0u) {
                                    if (c.V1 != 0u) {
                                        if (c.S6 == 2147483648u && c.V1 == 4294967295u) {
                                            c.LO = 2147483648u;
                                            c.HI = 0u;
                                        } else {
                                            // The size term w is S6 divided by depth, cut to a
                                            // signed 16-bit value. It must be below 96: 65536/1024
                                            // = 64 passes, but 65536/512 = 128 drops the element.
                                            c.LO = (uint)((int)c.S6 / (int)c.V1);
                                            c.HI = (uint)((int)c.S6 % (int)c.V1);
                                        }
                                    }
                                    c.A1 = c.LO;
                                    c.V0 = c.A1 << 16;
                                    c.T3 = (uint)((int)c.V0 >> (int)(16));
                                    c.V0 = (uint)((int)c.T3 < 96 ? 1 : 0);
                                    if (c.V0 != 0u) {
                                        if (c.V1 != 0u) {
                                            if (c.S5 == 2147483648u && c.V1 == 4294967295u) {
                                                c.LO = 2147483648u;
                                                c.HI = 0u;
                                            } else {
                                                // The second size term h is S5 divided by depth,
                                                // with no bound check.
                                                c.LO = (uint)((int)c.S5 / (int)c.V1);
                                                c.HI = (uint)((int)c.S5 % (int)c.V1);
                                            }
                                        }
                                        c.A0 = c.LO;
                                        c.V0 = c.SP + 24u;
                                        // Register 14 holds the projected screen pair, with x kept
                                        // at SP+24 and y at SP+26.
                                        uint gteValue3 = Gte.Read(14);
                                        uint rtBaseAddress0 = c.V0;
                                        a.WriteU32(rtBaseAddress0, gteValue3);
                                        NativeProjection.Store(14, rtBaseAddress0, gteValue3, false);
                                        c.V0 = 128u;
                                        c.A1 = 0u - c.A1;
                                        // Bytes +4..+6 of the output record are each set to 128.
                                        a.WriteU8(c.T4 - 30u, (byte)c.V0);
                                        a.WriteU8(c.T4 - 29u, (byte)c.V0);
                                        a.WriteU8(c.T4 - 28u, (byte)c.V0);
                                        // The element halfword at +36, masked to 0..4095, picks a
                                        // table entry. T0 is its signed halfword at +2 (s) and A2
                                        // the one at +0 (k).
                                        c.V0 = a.ReadU16(c.T5);
                                        c.A1 = c.A1 << 16;
                                        c.V0 = c.V0 & 4095u;
                                        c.V0 = c.V0 << 2;
                                        c.V0 = c.V0 + c.S0;
                                        c.T0 = (uint)(short)a.ReadU16(c.V0 + 2u);
                                        c.A1 = (uint)((int)c.A1 >> (int)(16));
                                        // Products of ±w and ±h with s and k are summed and
                                        // shifted right by 12, so 4096 acts as 1.0. For example,
                                        // with s = 0, k = 4096, w = 10 and h = 6, x at
                                        // +8/+16/+24/+32 is 6, 6, −6, −6 and y at +10/+18/+26/+34
                                        // is −10, 10, −10, 10.
                                        ulong multResult2 = (ulong)((long)(int)c.A1 * (long)(int)c.T0);
                                        c.LO = (uint)multResult2;
                                        c.HI = (uint)(multResult2 >> 32);
                                        c.T1 = c.LO;
                                        ulong multResult3 = (ulong)((long)(int)c.T3 * (long)(int)c.T0);
                                        c.LO = (uint)multResult3;
                                        c.HI = (uint)(multResult3 >> 32);
                                        c.T2 = c.LO;
                                        c.V1 = c.A0 << 16;
                                        c.V1 = (uint)((int)c.V1 >> (int)(16));
                                        ulong multResult4 = (ulong)((long)(int)c.V1 * (long)(int)c.T0);
                                        c.LO = (uint)multResult4;
                                        c.HI = (uint)(multResult4 >> 32);
                                        c.A3 = c.LO;
                                        c.A2 = (uint)(short)a.ReadU16(c.V0);
                                        ulong multResult5 = (ulong)((long)(int)c.A1 * (long)(int)c.A2);
                                        c.LO = (uint)multResult5;
                                        c.HI = (uint)(multResult5 >> 32);
                                        c.A1 = c.LO;
                                        ulong multResult6 = (ulong)((long)(int)c.T3 * (long)(int)c.A2);
                                        c.LO = (uint)multResult6;
                                        c.HI = (uint)(multResult6 >> 32);
                                        c.T3 = c.LO;
                                        ulong multResult7 = (ulong)((long)(int)c.V1 * (long)(int)c.A2);
                                        c.LO = (uint)multResult7;
                                        c.HI = (uint)(multResult7 >> 32);
                                        c.A0 = 0u - c.A0;
                                        c.V1 = c.LO;
                                        c.A0 = c.A0 << 16;
                                        c.A0 = (uint)((int)c.A0 >> (int)(16));
                                        ulong multResult8 = (ulong)((long)(int)c.A0 * (long)(int)c.A2);
                                        c.LO = (uint)multResult8;
                                        c.HI = (uint)(multResult8 >> 32);
                                        c.V0 = c.T1 - c.V1;
                                        c.V0 = (uint)((int)c.V0 >> (int)(12));
                                        a.WriteU16(c.T4 - 10u, (ushort)c.V0);
                                        c.V0 = c.A3 + c.A1;
                                        c.V0 = (uint)((int)c.V0 >> (int)(12));
                                        c.A2 = c.LO;
                                        c.V1 = c.T2 - c.V1;
                                        c.V1 = (uint)((int)c.V1 >> (int)(12));
                                        ulong multResult9 = (ulong)((long)(int)c.A0 * (long)(int)c.T0);
                                        c.LO = (uint)multResult9;
                                        c.HI = (uint)(multResult9 >> 32);
                                        c.A3 = c.A3 + c.T3;
                                        c.A3 = (uint)((int)c.A3 >> (int)(12));
                                        a.WriteU16(c.T4 - 8u, (ushort)c.V0);
                                        a.WriteU16(c.T4 - 2u, (ushort)c.V1);
                                        a.WriteU16(c.T4, (ushort)c.A3);
                                        c.T1 = c.T1 - c.A2;
                                        c.T1 = (uint)((int)c.T1 >> (int)(12));
                                        c.T2 = c.T2 - c.A2;
                                        c.T2 = (uint)((int)c.T2 >> (int)(12));
                                        a.WriteU16(c.T4 - 26u, (ushort)c.T1);
                                        a.WriteU16(c.T4 - 18u, (ushort)c.T2);
                                        c.A0 = c.LO;
                                        c.A1 = c.A0 + c.A1;
                                        c.A1 = (uint)((int)c.A1 >> (int)(12));
                                        c.A0 = c.A0 + c.T3;
                                        c.A0 = (uint)((int)c.A0 >> (int)(12));
                                        a.WriteU16(c.T4 - 24u, (ushort)c.A1);
                                        a.WriteU16(c.T4 - 16u, (ushort)c.A0);
                                        // The screen x from SP+24 is added to the four x halfwords
                                        // and the y from SP+26 to the four y halfwords, wrapping
                                        // in 16 bits.
                                        c.V1 = a.ReadU16(c.SP + 24u);
                                        c.V0 = c.T1;
                                        c.V0 = c.V0 + c.V1;
                                        a.WriteU16(c.T4 - 26u, (ushort)c.V0);
                                        c.V1 = a.ReadU16(c.SP + 24u);
                                        c.V0 = c.T2;
                                        c.V0 = c.V0 + c.V1;
                                        a.WriteU16(c.T4 - 18u, (ushort)c.V0);
                                        c.V0 = a.ReadU16(c.T4 - 10u);
                                        c.V1 = a.ReadU16(c.SP + 24u);
                                        c.V0 = c.V0 + c.V1;
                                        a.WriteU16(c.T4 - 10u, (ushort)c.V0);
                                        c.V0 = a.ReadU16(c.T4 - 2u);
                                        c.V1 = a.ReadU16(c.SP + 24u);
                                        c.V0 = c.V0 + c.V1;
                                        a.WriteU16(c.T4 - 2u, (ushort)c.V0);
                                        c.V1 = a.ReadU16(c.SP + 26u);
                                        c.V0 = c.A1;
                                        c.V0 = c.V0 + c.V1;
                                        a.WriteU16(c.T4 - 24u, (ushort)c.V0);
                                        c.V1 = a.ReadU16(c.SP + 26u);
                                        c.V0 = c.A0;
                                        c.V0 = c.V0 + c.V1;
                                        a.WriteU16(c.T4 - 16u, (ushort)c.V0);
                                        c.V0 = a.ReadU16(c.T4 - 8u);
                                        c.V1 = a.ReadU16(c.SP + 26u);
                                        c.V0 = c.V0 + c.V1;
                                        a.WriteU16(c.T4 - 8u, (ushort)c.V0);
                                        c.V1 = a.ReadU16(c.SP + 26u);
                                        c.V0 = c.A3;
                                        c.V0 = c.V0 + c.V1;
                                        a.WriteU16(c.T4, (ushort)c.V0);
                                        // The record is pushed onto the head of the list whose
                                        // head word sits at depth×4 in the table named by block
                                        // word +156. The record's low 24 bits take the old link
                                        // and the head's low 24 bits take the record address, and
                                        // both keep their own top byte. A later record at the same
                                        // depth lands in front of this one.
                                        c.V0 = 528482304u;
                                        c.A0 = a.ReadU32(c.SP + 32u);
                                        c.V0 = a.ReadU32(c.V0 + 156u);
                                        c.V1 = a.ReadU32(c.S2);
                                        c.A0 = c.A0 << 2;
                                        c.A0 = c.A0 + c.V0;
                                        c.V0 = a.ReadU32(c.A0);
                                        c.V1 = c.V1 & c.T7;
                                        c.V0 = c.V0 & c.T6;
                                        c.V1 = c.V1 | c.V0;
                                        a.WriteU32(c.S2, c.V1);
                                        c.V0 = a.ReadU32(c.A0);
                                        c.V1 = c.S2 & c.T6;
                                        c.V0 = c.V0 & c.T7;
                                        c.V0 = c.V0 | c.V1;
                                        a.WriteU32(c.A0, c.V0);
                                    }
                                }
                            }
                        }
                        // All four pointers step 40 bytes whether or not anything was written, so
                        // element i always pairs with output record i.
                        c.T5 = c.T5 + 40u;
                        c.S4 = c.S4 + 40u;
                        c.T4 = c.T4 + 40u;
                        c.S2 = c.S2 + 40u;
                        c.V0 = c.S3;
                        if (c.V0 == 0u) {
                            break;
                        }
                        c.S3 = c.S3 - 1u;
                    }
                    c.S3 = c.S3 - 1u;
                }
            }
        }
        // Every path, including the flag exits, ends here: RA and S0–S6 are restored and the
        // 72-byte frame is released.
        c.RA = a.ReadU32(c.SP + 68u);
        c.S6 = a.ReadU32(c.SP + 64u);
        c.S5 = a.ReadU32(c.SP + 60u);
        c.S4 = a.ReadU32(c.SP + 56u);
        c.S3 = a.ReadU32(c.SP + 52u);
        c.S2 = a.ReadU32(c.SP + 48u);
        c.S1 = a.ReadU32(c.SP + 44u);
        c.S0 = a.ReadU32(c.SP + 40u);
        c.SP = c.SP + 72u;
    }
}
