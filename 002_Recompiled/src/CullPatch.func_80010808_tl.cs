/*
 * Projects an object's test vertices through the PlayStation GTE and drops the object when none
 * pass the screen mask or when its depth is beyond a global limit. Otherwise it builds draw data
 * for the buffer selected by [base+4]. The object pointer arrives in A0 and stays in S4. Two
 * helpers first prepare the transform block at [base+52], whose eight words are then loaded into
 * GTE control registers. Surviving objects get a table slot chosen from depth, have their packet
 * chain spliced into that slot and may have a wave amplitude animated. The code then walks rows of
 * vertex pairs, interpolating columns, adding a wave offset to z, computing a depth-scaled byte
 * per column and writing projected line records; every path ends at L2, which restores the saved
 * registers.
 */
namespace Recompiled;

using static Recompiled.MediEvil_game;
using static Recompiled.MediEvil_tl;
using static ZalriVel.Runtime.Gte;

public static partial class CullPatch {
    /// <summary>
    /// A0 must point at the object record. Fields read include flags at +0, pointers at +4, +40,
    /// +44 and +48, and counts at +140 and +144; results go to +152, +156 and +172. S0 and S1 both
    /// start as the same fixed base address, used for shared words such as [base+52] and
    /// [base+136].
    /// </summary>
    public static void func_80010808_tl(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        var ram = (ZalriVel.Runtime.Memory.PSMemory)m;
        // Reserves the 328-byte frame. Offsets 288–324 hold the saved S0–S7, FP and RA. The rest
        // is scratch: the offset vector at 16, projected points at 24–40, interpolated rows from
        // 48, per-column words from 192, depth at 232, spilled T registers at 240–272 and loop
        // state at 276–284.
        c.SP = c.SP - 328u;
        ram.WriteU32(c.SP + 304u, c.S4);
        // S4 keeps the object pointer for the whole call, because the helpers called below may
        // overwrite A0 while S registers survive calls.
        c.S4 = c.A0;
        ram.WriteU32(c.SP + 292u, c.S1);
        c.S1 = 528482304u;
        ram.WriteU32(c.SP + 288u, c.S0);
        c.S0 = 528482304u;
        ram.WriteU32(c.SP + 324u, c.RA);
        ram.WriteU32(c.SP + 320u, c.FP);
        ram.WriteU32(c.SP + 316u, c.S7);
        ram.WriteU32(c.SP + 312u, c.S6);
        ram.WriteU32(c.SP + 308u, c.S5);
        ram.WriteU32(c.SP + 300u, c.S3);
        ram.WriteU32(c.SP + 296u, c.S2);
        // First helper call: A0 is the structure 160 bytes into the object at [base+136], A1 is
        // the object's +4 pointer and A2 is the transform block at [base+52].
        c.A1 = ram.ReadU32(c.S4 + 4u);
        c.A0 = ram.ReadU32(c.S1 + 136u);
        c.A2 = ram.ReadU32(c.S0 + 52u);
        c.A0 = c.A0 + 160u;
        // RA is set to the return address the call would use, so callees that read RA see a
        // consistent link value.
        c.RA = 2147551316u;
        MediEvil_game.func_800A4E3C(c, m);
        // Builds a three-halfword offset at SP+16. Each component is a halfword of [S4+4] (at 20,
        // 24 and 28) minus the matching halfword of the [base+136] object (at 180, 184 and 188),
        // truncated to 16 bits.
        c.A1 = c.SP + 16u;
        c.V0 = ram.ReadU32(c.S4 + 4u);
        c.A3 = ram.ReadU32(c.S1 + 136u);
        c.V0 = ram.ReadU16(c.V0 + 20u);
        c.V1 = ram.ReadU16(c.A3 + 180u);
        c.A2 = ram.ReadU32(c.S0 + 52u);
        c.V0 = c.V0 - c.V1;
        ram.WriteU16(c.SP + 16u, (ushort)c.V0);
        c.V0 = ram.ReadU32(c.S4 + 4u);
        c.V1 = ram.ReadU16(c.A3 + 184u);
        c.V0 = ram.ReadU16(c.V0 + 24u);
        c.A0 = c.A3 + 160u;
        c.V0 = c.V0 - c.V1;
        ram.WriteU16(c.SP + 18u, (ushort)c.V0);
        c.V0 = ram.ReadU32(c.S4 + 4u);
        c.V1 = ram.ReadU16(c.A3 + 188u);
        c.V0 = ram.ReadU16(c.V0 + 28u);
        c.A2 = c.A2 + 20u;
        c.V0 = c.V0 - c.V1;
        ram.WriteU16(c.SP + 20u, (ushort)c.V0);
        // The second helper gets that offset in A1 and, in A2, the address 20 bytes into the
        // transform block, which is the part loaded into control registers 5–7 below. Those loads
        // come after this call, so anything it stores in the block is what reaches the GTE.
        c.RA = 2147551400u;
        MediEvil_game.func_800A4880(c, m);
        // Loads the eight words of the transform block into GTE control registers 0–7. The GTE
        // uses these as the rotation matrix (0–4) and translation vector (5–7) for every RTPT in
        // this function.
        c.S0 = c.S0 + 52u;
        c.T7 = ram.ReadU32(c.S0);
        c.T4 = ram.ReadU32(c.T7);
        c.T5 = ram.ReadU32(c.T7 + 4u);
        WriteControl(0, c.T4);
        WriteControl(1, c.T5);
        c.T4 = ram.ReadU32(c.T7 + 8u);
        c.T5 = ram.ReadU32(c.T7 + 12u);
        c.T6 = ram.ReadU32(c.T7 + 16u);
        WriteControl(2, c.T4);
        WriteControl(3, c.T5);
        WriteControl(4, c.T6);
        c.T4 = ram.ReadU32(c.T7 + 20u);
        c.T5 = ram.ReadU32(c.T7 + 24u);
        WriteControl(5, c.T4);
        c.T6 = ram.ReadU32(c.T7 + 28u);
        WriteControl(6, c.T5);
        WriteControl(7, c.T6);
        // The first three 8-byte vertices of the [S4+48] list go into GTE data registers 0–5 as
        // V0, V1 and V2. Each vertex is an x,y word followed by a z word.
        c.V0 = ram.ReadU32(c.S4 + 48u);
        c.T8 = ram.ReadU32(c.S4 + 48u);
        c.V1 = c.V0 + 8u;
        c.V0 = c.V0 + 16u;
        Write(0, ram.ReadU32(c.T8));
        Write(1, ram.ReadU32(c.T8 + 4u));
        Write(2, ram.ReadU32(c.V1));
        Write(3, ram.ReadU32(c.V1 + 4u));
        Write(4, ram.ReadU32(c.V0));
        Write(5, ram.ReadU32(c.V0 + 4u));
        // RTPT transforms and perspective-projects all three vertices. The screen coordinates land
        // in data registers 12–14 and are copied to SP+24, SP+32 and SP+40. Each Store call also
        // passes the stored value and its address on to the projection layer.
        ZalriVel.Runtime.Hle.NativeProjection.Rtpt(12, false);
        c.A1 = c.SP + 24u;
        uint pv0 = Read(12);
        uint pva1 = c.A1;
        ram.WriteU32(pva1, pv0);
        ZalriVel.Runtime.Hle.NativeProjection.Store(12, pva1, pv0, false);
        c.A0 = c.SP + 32u;
        uint pv1 = Read(13);
        uint pva2 = c.A0;
        ram.WriteU32(pva2, pv1);
        ZalriVel.Runtime.Hle.NativeProjection.Store(13, pva2, pv1, false);
        c.V0 = c.SP + 40u;
        uint pv2 = Read(14);
        uint pva3 = c.V0;
        ram.WriteU32(pva3, pv2);
        ZalriVel.Runtime.Hle.NativeProjection.Store(14, pva3, pv2, false);
        // Builds the cull mask from the top byte plus CullMaskX. A projected point passes when
        // CullBias of its packed screen word has none of these bits set. The first passing point
        // sends control straight to the depth stage at the write of register 19.
        c.V1 = 0xff000000u;
        c.V0 = ram.ReadU32(c.SP + 24u);
        c.V1 = c.V1 | CullMaskX;
        c.V0 = CullBias(c.V0) & c.V1;
        if (c.V0 == 0u) {
            c.V0 = c.SP + 232u;
        } else {
            c.V0 = c.SP + 232u;
            c.V0 = ram.ReadU32(c.SP + 32u);
            c.V0 = CullBias(c.V0) & c.V1;
            if (c.V0 == 0u) {
                c.V0 = c.SP + 232u;
            } else {
                c.V0 = c.SP + 232u;
                c.V0 = ram.ReadU32(c.SP + 40u);
                c.V0 = CullBias(c.V0) & c.V1;
                if (c.V0 == 0u) {
                    c.V0 = c.SP + 232u;
                } else {
                    // If all three points fail, a fourth vertex at offset 24 of the list is
                    // projected together with two copies of one fixed vertex (both GTE slots read
                    // the same address). Only the first two results are re-tested; A1 and A0 still
                    // hold SP+24 and SP+32 from above.
                    c.V0 = c.SP + 232u;
                    c.T7 = 2148466688u;
                    c.T7 = c.T7 - 9788u;
                    c.T8 = 2148466688u;
                    c.V0 = ram.ReadU32(c.S4 + 48u);
                    c.T8 = c.T8 - 9788u;
                    c.V0 = c.V0 + 24u;
                    Write(0, ram.ReadU32(c.V0));
                    Write(1, ram.ReadU32(c.V0 + 4u));
                    Write(2, ram.ReadU32(c.T7));
                    Write(3, ram.ReadU32(c.T7 + 4u));
                    Write(4, ram.ReadU32(c.T8));
                    Write(5, ram.ReadU32(c.T8 + 4u));
                    ZalriVel.Runtime.Hle.NativeProjection.Rtpt(12, false);
                    uint pv3 = Read(12);
                    uint pva4 = c.A1;
                    ram.WriteU32(pva4, pv3);
                    ZalriVel.Runtime.Hle.NativeProjection.Store(12, pva4, pv3, false);
                    uint pv4 = Read(13);
                    uint pva5 = c.A0;
                    ram.WriteU32(pva5, pv4);
                    ZalriVel.Runtime.Hle.NativeProjection.Store(13, pva5, pv4, false);
                    c.V0 = ram.ReadU32(c.SP + 24u);
                    c.V0 = CullBias(c.V0) & c.V1;
                    if (c.V0 == 0u) {
                        c.V0 = c.SP + 232u;
                    } else {
                        c.V0 = c.SP + 232u;
                        c.V0 = ram.ReadU32(c.SP + 32u);
                        c.V0 = CullBias(c.V0) & c.V1;
                        // Neither retry point passes, so the object is dropped. The jump to L2
                        // skips the depth, linking and geometry stages and only restores
                        // registers.
                        if (c.V0 != 0u) {
                            c.V0 = c.SP + 232u;
                            goto L2;
                        }
                        c.V0 = c.SP + 232u;
                    }
                }
            }
        }
        // Every surviving path arrives here with V0 = SP+232. It stores GTE register 19 (SZ3, the
        // depth of the last vertex of the most recent RTPT), so in the retry case the depth comes
        // from the fixed vertex.
        ram.WriteU32(c.V0, ZalriVel.Runtime.Gte.Read(19));
        c.V0 = 2148466688u;
        // A0 is a signed global depth limit. An object whose depth exceeds it takes the first
        // branch and ends at L2 after only computing V1.
        c.A0 = (uint)(short)ram.ReadU16(c.V0 - 4636u);
        c.A2 = ram.ReadU32(c.SP + 232u);
        c.V0 = (uint)((int)c.A0 < (int)c.A2 ? 1 : 0);
        if (c.V0 != 0u) {
            c.V1 = c.A0 - c.A2;
        } else {
            // Computes the remaining depth as a 16.16 fraction of the limit: ((limit − z) << 16) /
            // limit. Example: limit 4000 and z 1000 give 3000·65536/4000 = 49152 (0.75). The
            // fraction is 65536 at z 0 and 0 at z = limit, and is stored in S4+156.
            c.V1 = c.A0 - c.A2;
            c.V1 = c.V1 << 16;
            if (c.A0 != 0u) {
                // C# throws on int.MinValue / -1, so that one case is given its result explicitly.
                // When the limit is zero no division runs, and LO keeps whatever it held before.
                if ((c.V1 == 0x80000000U) && (c.A0 == 0xffffffffU)) {
                    c.LO = 0x80000000U;
                    c.HI = 0u;
                } else {
                    c.LO = (uint)((int)c.V1 / (int)c.A0);
                    c.HI = (uint)((int)c.V1 % (int)c.A0);
                }
            }
            c.V1 = c.LO;
            c.V0 = 528482304u;
            c.A0 = 2147614720u;
            // Shifts the depth right arithmetically by the low five bits of the halfword at
            // base+140 and keeps it in SP+232. If the result is below the global word read next,
            // the fraction is stored and the function returns without linking or drawing.
            c.A1 = ram.ReadU16(c.V0 + 140u);
            c.V0 = ram.ReadU32(c.A0 - 32480u);
            c.A0 = (uint)((int)c.A2 >> (int)(c.A1 & 31));
            c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
            ram.WriteU32(c.SP + 232u, c.A0);
            if (c.V0 != 0u) {
                ram.WriteU32(c.S4 + 156u, c.V1);
            } else {
                ram.WriteU32(c.S4 + 156u, c.V1);
                // Clamps the shifted depth to one less than the halfword at +104 of the [base+136]
                // object and stores it in S4+152; that value picks the slot in the table at
                // [T1+120] below. Example: halfword 256 and shifted depth 300 give slot 255.
                c.V0 = 528482304u;
                c.V0 = ram.ReadU32(c.V0 + 136u);
                c.V0 = ram.ReadU16(c.V0 + 104u);
                c.V1 = c.A0;
                c.A0 = c.V0 - 1u;
                c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V1 = c.A0;
                }
                c.V0 = ram.ReadU32(c.S4 + 0u);
                c.V0 = c.V0 & 1u;
                // Flag bit 0 of [S4] adds a call to func_800104C4 with the object pointer. The
                // slot is stored in both branches before that call.
                if (c.V0 == 0u) {
                    ram.WriteU32(c.S4 + 152u, c.V1);
                } else {
                    ram.WriteU32(c.S4 + 152u, c.V1);
                    c.A0 = c.S4;
                    c.RA = 2147551872u;
                    MediEvil_tl.func_800104C4(c, m);
                }
                // The wave amplitude in S4+172 is only animated while the global word read here is
                // zero and flag bit 1 of [S4] is set.
                c.V0 = 2148466688u;
                c.V0 = ram.ReadU32(c.V0 - 4496u);
                if (c.V0 == 0u) {
                    c.A0 = ram.ReadU32(c.S4 + 0u);
                    c.V0 = c.A0 & 2u;
                    if (c.V0 != 0u) {
                        // A nonzero amplitude ramps by [S4+168] >> 5 per call: upward while flag
                        // bit 2 is set, downward otherwise. Example: [168] = 4096 gives a step of
                        // 128, so 32 calls reach 4096.
                        c.V1 = ram.ReadU32(c.S4 + 172u);
                        if (c.V1 == 0u) {
                            c.V0 = c.A0 & 4u;
                        } else {
                            c.V0 = c.A0 & 4u;
                            if (c.V0 != 0u) {
                                c.V0 = ram.ReadU32(c.S4 + 168u);
                                c.A0 = ram.ReadU32(c.S4 + 168u);
                                c.V0 = (uint)((int)c.V0 >> 5);
                                c.V0 = c.V1 + c.V0;
                                ram.WriteU32(c.S4 + 172u, c.V0);
                                // Upward ramp: once the amplitude reaches [S4+168] it is clamped
                                // there and bit 2 is cleared (0xFFFFFFFB masks bit 2), so the next
                                // call ramps downward.
                                c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                                if (c.V0 != 0u) {
                                    c.V1 = 0xfffffffbu;
                                    goto loc_80010FBC;
                                }
                                c.V1 = 0xfffffffbu;
                                c.V0 = ram.ReadU32(c.S4 + 0u);
                                ram.WriteU32(c.S4 + 172u, c.A0);
                                c.V0 = c.V0 & c.V1;
                                ram.WriteU32(c.S4 + 0u, c.V0);
                                goto loc_80010FBC;
                            }
                            // Downward ramp: a result of zero or below is replaced by 0, which
                            // hands the next call to the restart check.
                            c.V0 = ram.ReadU32(c.S4 + 168u);
                            c.V0 = (uint)((int)c.V0 >> 5);
                            c.V0 = c.V1 - c.V0;
                            if ((int)c.V0 > 0) {
                                ram.WriteU32(c.S4 + 172u, c.V0);
                                goto loc_80010FBC;
                            }
                            ram.WriteU32(c.S4 + 172u, c.V0);
                            ram.WriteU32(c.S4 + 172u, 0u);
                            goto loc_80010FBC;
                        }
                        // Zero amplitude: the ramp restarts only when the low six bits of
                        // func_800A43B8's result are zero. It then begins at one step with bit 2
                        // set, so it ramps upward.
                        c.RA = 2147552028u;
                        MediEvil_game.func_800A43B8(c, m);
                        c.V0 = c.V0 & 63u;
                        if (c.V0 == 0u) {
                            c.V0 = ram.ReadU32(c.S4 + 168u);
                            c.V1 = ram.ReadU32(c.S4 + 0u);
                            c.V0 = (uint)((int)c.V0 >> 5);
                            c.V1 = c.V1 | 4u;
                            ram.WriteU32(c.S4 + 172u, c.V0);
                            ram.WriteU32(c.S4 + 0u, c.V1);
                        }
                    }
                }
                // Links the object's packets into the table. A1 (from [base+4]) selects a buffer
                // pointer at S4+52+4·A1 and a 32-byte header at S4+68+32·A1. LO =
                // [S4+140]·[S4+144] counts 96-byte entries, so the link word of the buffer's last
                // 32 bytes is at buffer + count·96 − 32. Example: 3·4 = 12 entries put it at
                // offset 1120.
                loc_80010FBC:
                c.V1 = ram.ReadU32(c.S4 + 140u);
                c.V0 = ram.ReadU32(c.S4 + 144u);
                long pm0 = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)pm0;
                c.HI = (uint)(pm0 >> 32);
                c.T0 = 0x00ff0000u;
                c.T0 = c.T0 | 0xffffu;
                c.V0 = 528482304u;
                c.A1 = ram.ReadU32(c.V0 + 4u);
                c.A3 = 0xff000000u;
                c.A2 = c.A1 << 2;
                c.A2 = c.S4 + c.A2;
                c.A1 = c.A1 << 5;
                c.A1 = c.A1 + 68u;
                c.A1 = c.S4 + c.A1;
                c.V0 = ram.ReadU32(c.A2 + 52u);
                c.V1 = c.LO;
                c.A0 = c.V1 << 1;
                c.A0 = c.A0 + c.V1;
                c.A0 = c.A0 << 5;
                c.A0 = c.A0 + c.V0;
                c.V0 = 528482304u;
                c.T1 = ram.ReadU32(c.V0 + 136u);
                c.V0 = ram.ReadU32(c.S4 + 152u);
                c.V1 = ram.ReadU32(c.T1 + 120u);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                // Splices using 24-bit link fields and keeps each top byte. That link word takes
                // the current link in table slot [S4+152] of the array at [T1+120], and the slot's
                // link is then set to the header's address.
                c.V1 = ram.ReadU32(c.A0 - 32u);
                c.V0 = ram.ReadU32(c.V0 + 0u);
                c.V1 = c.V1 & c.A3;
                c.V0 = c.V0 & c.T0;
                c.V1 = c.V1 | c.V0;
                ram.WriteU32(c.A0 - 32u, c.V1);
                c.V1 = ram.ReadU32(c.S4 + 152u);
                c.V0 = ram.ReadU32(c.T1 + 120u);
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = ram.ReadU32(c.V1 + 0u);
                c.A1 = c.A1 & c.T0;
                c.V0 = c.V0 & c.A3;
                c.V0 = c.V0 | c.A1;
                ram.WriteU32(c.V1 + 0u, c.V0);
                // Row setup: T4 and S7 walk two parallel vertex lists ([S4+40] and [S4+44], 8
                // bytes per vertex). T0 and FP point at the next vertex of each list, and T1 at
                // T4's z field. The buffer pointer is kept at SP+280 as an output cursor, and T3
                // walks 20-byte line records from the pointer at S4+60+4·A1.
                c.T4 = ram.ReadU32(c.S4 + 40u);
                c.S7 = ram.ReadU32(c.S4 + 44u);
                c.T7 = ram.ReadU32(c.A2 + 52u);
                c.T0 = c.T4 + 8u;
                ram.WriteU32(c.SP + 280u, c.T7);
                c.V0 = ram.ReadU32(c.S4 + 148u);
                c.T3 = ram.ReadU32(c.A2 + 60u);
                // The row count is [S4+140], or one more when [S4+148] is below 4096. That extra
                // row is interpolated and gets line records but no func_800105C0 call (see the T5
                // < [S4+140] test).
                c.V0 = (uint)((int)c.V0 < 4096 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.FP = c.S7 + 8u;
                } else {
                    c.FP = c.S7 + 8u;
                    c.V0 = ram.ReadU32(c.S4 + 140u);
                    c.V0 = c.V0 + 1u;
                    ram.WriteU32(c.SP + 276u, c.V0);
                    goto loc_80011318;
                }
                c.T8 = ram.ReadU32(c.S4 + 140u);
                ram.WriteU32(c.SP + 276u, c.T8);
                loc_80011318:
                c.T7 = ram.ReadU32(c.SP + 276u);
                // Each pass handles one row: column points from the T4/S7 pair and from the next
                // pair, then line records along the first. A row count of zero or less skips all
                // geometry. T9 holds a global base and T6 the 4096-entry table used for the wave.
                if ((int)c.T7 <= 0) {
                    c.T5 = 0u;
                } else {
                    c.T5 = 0u;
                    c.T9 = 2148466688u;
                    c.V0 = 2148401152u;
                    c.T6 = c.V0 + 4576u;
                    c.T2 = c.SP + 192u;
                    c.T1 = c.T4 + 4u;
                    while (true) {
                        // Gives the runtime a chance to service pending interrupts on each pass of
                        // these loops.
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.S5 = c.SP + 56u;
                        // The column loop runs S0 = 1..[S4+144], so the division below only runs
                        // with a count of at least 1. t = (S0 << 12) / count is a 4.12 fraction;
                        // for example count 4 and S0 1 give 1024 (0.25).
                        c.V1 = ram.ReadU32(c.S4 + 144u);
                        c.S0 = 1u;
                        c.V0 = c.V1 + c.S0;
                        c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
                        if (c.V0 == 0u) {
                            c.S3 = c.SP + 128u;
                        } else {
                            c.S3 = c.SP + 128u;
                            c.S6 = 80u;
                            c.S2 = c.SP + 132u;
                            c.S1 = c.SP + 60u;
                            while (true) {
                                ZalriVel.Runtime.Interrupts.Poll(c, m);
                                c.A0 = c.S0 << 12;
                                if (c.V1 != 0u) {
                                    if ((c.A0 == 0x80000000U) && (c.V1 == 0xffffffffU)) {
                                        c.LO = 0x80000000U;
                                        c.HI = 0u;
                                    } else {
                                        c.LO = (uint)((int)c.A0 / (int)c.V1);
                                        c.HI = (uint)((int)c.A0 % (int)c.V1);
                                    }
                                }
                                c.A0 = c.LO;
                                // Each component is a + ((b − a)·t >> 12), with a from the T4
                                // vertex and b from the S7 vertex, written to the point at S5 (x
                                // at S5, y at S1−2, z at S1). Example: a 100, b 300 and t 1024
                                // give 100 + 50 = 150.
                                c.V0 = (uint)(short)ram.ReadU16(c.S7 + 0u);
                                c.V1 = (uint)(short)ram.ReadU16(c.T4 + 0u);
                                c.V0 = c.V0 - c.V1;
                                long pm1 = (long)(int)c.V0 * (long)(int)c.A0;
                                c.LO = (uint)pm1;
                                c.HI = (uint)(pm1 >> 32);
                                c.V0 = ram.ReadU16(c.T4 + 0u);
                                c.V1 = c.LO;
                                c.V1 = (uint)((int)c.V1 >> 12);
                                c.V0 = c.V0 + c.V1;
                                ram.WriteU16(c.S5 + 0u, (ushort)c.V0);
                                c.V0 = (uint)(short)ram.ReadU16(c.S7 + 2u);
                                c.V1 = (uint)(short)ram.ReadU16(c.T1 - 2u);
                                c.V0 = c.V0 - c.V1;
                                long pm2 = (long)(int)c.V0 * (long)(int)c.A0;
                                c.LO = (uint)pm2;
                                c.HI = (uint)(pm2 >> 32);
                                c.V0 = ram.ReadU16(c.T1 - 2u);
                                c.V1 = c.LO;
                                c.V1 = (uint)((int)c.V1 >> 12);
                                c.V0 = c.V0 + c.V1;
                                ram.WriteU16(c.S1 - 2u, (ushort)c.V0);
                                c.V0 = (uint)(short)ram.ReadU16(c.S7 + 4u);
                                c.V1 = (uint)(short)ram.ReadU16(c.T1 - 0u);
                                c.V0 = c.V0 - c.V1;
                                long pm3 = (long)(int)c.V0 * (long)(int)c.A0;
                                c.LO = (uint)pm3;
                                c.HI = (uint)(pm3 >> 32);
                                c.V0 = ram.ReadU16(c.T1 + 0u);
                                c.V1 = c.LO;
                                c.V1 = (uint)((int)c.V1 >> 12);
                                c.V0 = c.V0 + c.V1;
                                ram.WriteU16(c.S1 + 0u, (ushort)c.V0);
                                // Applies the same interpolation between the next vertices (T0 and
                                // FP) into the second row at S3 (y at S2−2, z at S2). Points are 8
                                // bytes apart, so the second row, starting at SP+128, reaches the
                                // word array at SP+192 after eight points.
                                c.V0 = (uint)(short)ram.ReadU16(c.FP + 0u);
                                c.V1 = (uint)(short)ram.ReadU16(c.T0 + 0u);
                                c.V0 = c.V0 - c.V1;
                                long pm4 = (long)(int)c.V0 * (long)(int)c.A0;
                                c.LO = (uint)pm4;
                                c.HI = (uint)(pm4 >> 32);
                                c.V0 = ram.ReadU16(c.T0 + 0u);
                                c.V1 = c.LO;
                                c.V1 = (uint)((int)c.V1 >> 12);
                                c.V0 = c.V0 + c.V1;
                                ram.WriteU16(c.S3 + 0u, (ushort)c.V0);
                                c.V0 = (uint)(short)ram.ReadU16(c.FP + 2u);
                                c.V1 = (uint)(short)ram.ReadU16(c.T0 + 2u);
                                c.V0 = c.V0 - c.V1;
                                long pm5 = (long)(int)c.V0 * (long)(int)c.A0;
                                c.LO = (uint)pm5;
                                c.HI = (uint)(pm5 >> 32);
                                c.V0 = ram.ReadU16(c.T0 + 2u);
                                c.V1 = c.LO;
                                c.V1 = (uint)((int)c.V1 >> 12);
                                c.V0 = c.V0 + c.V1;
                                ram.WriteU16(c.S2 - 2u, (ushort)c.V0);
                                c.V0 = (uint)(short)ram.ReadU16(c.FP + 4u);
                                c.V1 = (uint)(short)ram.ReadU16(c.T0 + 4u);
                                c.V0 = c.V0 - c.V1;
                                long pm6 = (long)(int)c.V0 * (long)(int)c.A0;
                                c.LO = (uint)pm6;
                                c.HI = (uint)(pm6 >> 32);
                                c.V0 = ram.ReadU16(c.T0 + 4u);
                                c.V1 = c.LO;
                                c.V1 = (uint)((int)c.V1 >> 12);
                                c.V0 = c.V0 + c.V1;
                                ram.WriteU16(c.S2 + 0u, (ushort)c.V0);
                                c.V0 = ram.ReadU32(c.S4 + 0u);
                                c.V0 = c.V0 & 2u;
                                // Adds the wave term when flag bit 1 is set and the amplitude at
                                // S4+172 is nonzero. z gains ((table[(x·16 + g·[S4+160]) & 4095] +
                                // table[(y·16 + g·[S4+164]) & 4095]) · amplitude) >> 12, where g
                                // is the global word at T9−4580 and table entries are signed
                                // halfwords 4 bytes apart from T6. Example: table values 60 and 40
                                // with amplitude 2048 add 50.
                                if (c.V0 != 0u) {
                                    c.A1 = ram.ReadU32(c.S4 + 172u);
                                    if (c.A1 != 0u) {
                                        c.V1 = ram.ReadU32(c.T9 - 4580u);
                                        c.V0 = ram.ReadU32(c.S4 + 160u);
                                        long pm7 = (long)(int)c.V1 * (long)(int)c.V0;
                                        c.LO = (uint)pm7;
                                        c.HI = (uint)(pm7 >> 32);
                                        c.T7 = c.LO;
                                        ram.WriteU32(c.SP + 284u, c.T7);
                                        c.V0 = ram.ReadU32(c.S4 + 164u);
                                        long pm8 = (long)(int)c.V1 * (long)(int)c.V0;
                                        c.LO = (uint)pm8;
                                        c.HI = (uint)(pm8 >> 32);
                                        c.V0 = (uint)(short)ram.ReadU16(c.S5 + 0u);
                                        c.V1 = (uint)(short)ram.ReadU16(c.S1 - 2u);
                                        c.V0 = c.V0 << 4;
                                        c.V0 = c.V0 + c.T7;
                                        c.V1 = c.V1 << 4;
                                        c.A0 = c.LO;
                                        c.A0 = c.V1 + c.A0;
                                        c.V1 = c.V0 & 4095u;
                                        c.V1 = c.V1 << 2;
                                        c.V1 = c.V1 + c.T6;
                                        c.V0 = c.A0 & 4095u;
                                        c.V0 = c.V0 << 2;
                                        c.V0 = c.V0 + c.T6;
                                        c.V1 = (uint)(short)ram.ReadU16(c.V1 + 0u);
                                        c.V0 = (uint)(short)ram.ReadU16(c.V0 + 0u);
                                        c.V1 = c.V1 + c.V0;
                                        long pm9 = (long)(int)c.V1 * (long)(int)c.A1;
                                        c.LO = (uint)pm9;
                                        c.HI = (uint)(pm9 >> 32);
                                        c.V0 = ram.ReadU16(c.S1 + 0u);
                                        c.V1 = c.LO;
                                        c.V1 = (uint)((int)c.V1 >> 12);
                                        c.V0 = c.V0 + c.V1;
                                        ram.WriteU16(c.S1 + 0u, (ushort)c.V0);
                                        // Applies the same wave term to the second row's point,
                                        // re-reading the amplitude from S4+172 for the final
                                        // product.
                                        c.V1 = ram.ReadU32(c.T9 - 4580u);
                                        c.V0 = ram.ReadU32(c.S4 + 160u);
                                        long pm10 = (long)(int)c.V1 * (long)(int)c.V0;
                                        c.LO = (uint)pm10;
                                        c.HI = (uint)(pm10 >> 32);
                                        c.T7 = c.LO;
                                        ram.WriteU32(c.SP + 284u, c.T7);
                                        c.V0 = ram.ReadU32(c.S4 + 164u);
                                        long pm11 = (long)(int)c.V1 * (long)(int)c.V0;
                                        c.LO = (uint)pm11;
                                        c.HI = (uint)(pm11 >> 32);
                                        c.V0 = (uint)(short)ram.ReadU16(c.S3 + 0u);
                                        c.V1 = (uint)(short)ram.ReadU16(c.S2 - 2u);
                                        c.V0 = c.V0 << 4;
                                        c.V0 = c.V0 + c.T7;
                                        c.V1 = c.V1 << 4;
                                        c.A0 = c.LO;
                                        c.A0 = c.V1 + c.A0;
                                        c.V1 = c.V0 & 4095u;
                                        c.V1 = c.V1 << 2;
                                        c.V1 = c.V1 + c.T6;
                                        c.V0 = c.A0 & 4095u;
                                        c.V0 = c.V0 << 2;
                                        c.V0 = c.V0 + c.T6;
                                        c.V1 = (uint)(short)ram.ReadU16(c.V1 + 0u);
                                        c.V0 = (uint)(short)ram.ReadU16(c.V0 + 0u);
                                        c.A0 = ram.ReadU32(c.S4 + 172u);
                                        c.V1 = c.V1 + c.V0;
                                        long pm12 = (long)(int)c.V1 * (long)(int)c.A0;
                                        c.LO = (uint)pm12;
                                        c.HI = (uint)(pm12 >> 32);
                                        c.V0 = ram.ReadU16(c.S2 + 0u);
                                        c.V1 = c.LO;
                                        c.V1 = (uint)((int)c.V1 >> 12);
                                        c.V0 = c.V0 + c.V1;
                                        ram.WriteU16(c.S2 + 0u, (ushort)c.V0);
                                    }
                                }
                                // Computes the per-column value ((80·S0) / [S4+144] + 8) ·
                                // [S4+156] >> 16 and stores it as word S0 of the array at SP+192;
                                // S6 holds 80·S0. Example: count 4, S0 2 and fraction 49152 give
                                // (40 + 8)·49152 >> 16 = 36. The value peaks at 88 when S0 equals
                                // the count and the fraction is 65536.
                                c.V0 = ram.ReadU32(c.S4 + 144u);
                                if (c.V0 != 0u) {
                                    if ((c.S6 == 0x80000000U) && (c.V0 == 0xffffffffU)) {
                                        c.LO = 0x80000000U;
                                        c.HI = 0u;
                                    } else {
                                        c.LO = (uint)((int)c.S6 / (int)c.V0);
                                        c.HI = (uint)((int)c.S6 % (int)c.V0);
                                    }
                                }
                                c.V0 = c.LO;
                                c.V1 = ram.ReadU32(c.S4 + 156u);
                                c.V0 = c.V0 + 8u;
                                long pm13 = (long)(int)c.V0 * (long)(int)c.V1;
                                c.LO = (uint)pm13;
                                c.HI = (uint)(pm13 >> 32);
                                c.V0 = c.S0 << 2;
                                c.V0 = c.T2 + c.V0;
                                c.V1 = c.LO;
                                c.A3 = (uint)((int)c.V1 >> 16);
                                ram.WriteU32(c.V0 + 0u, c.A3);
                                // Only the first [S4+140] rows call func_800105C0, with A0 and A1
                                // the current points of the two rows and A2 the output cursor. Its
                                // returned V0 becomes the new cursor at SP+280.
                                c.V0 = ram.ReadU32(c.S4 + 140u);
                                c.V0 = (uint)((int)c.T5 < (int)c.V0 ? 1 : 0);
                                if (c.V0 == 0u) {
                                    c.A0 = c.S5;
                                } else {
                                    c.A0 = c.S5;
                                    c.A2 = ram.ReadU32(c.SP + 280u);
                                    c.A1 = c.S3;
                                    // Callees may change the T registers, and the loop still needs
                                    // T0–T6 and T9, so they are spilled to SP+240..272 around the
                                    // call. T7 is reloaded from SP+276 before use.
                                    ram.WriteU32(c.SP + 240u, c.T0);
                                    ram.WriteU32(c.SP + 244u, c.T1);
                                    ram.WriteU32(c.SP + 248u, c.T2);
                                    ram.WriteU32(c.SP + 252u, c.T3);
                                    ram.WriteU32(c.SP + 256u, c.T4);
                                    ram.WriteU32(c.SP + 260u, c.T5);
                                    ram.WriteU32(c.SP + 264u, c.T6);
                                    ram.WriteU32(c.SP + 272u, c.T9);
                                    c.RA = 2147553032u;
                                    MediEvil_tl.func_800105C0(c, m);
                                    ram.WriteU32(c.SP + 280u, c.V0);
                                    c.T9 = ram.ReadU32(c.SP + 272u);
                                    c.T6 = ram.ReadU32(c.SP + 264u);
                                    c.T5 = ram.ReadU32(c.SP + 260u);
                                    c.T4 = ram.ReadU32(c.SP + 256u);
                                    c.T3 = ram.ReadU32(c.SP + 252u);
                                    c.T2 = ram.ReadU32(c.SP + 248u);
                                    c.T1 = ram.ReadU32(c.SP + 244u);
                                    c.T0 = ram.ReadU32(c.SP + 240u);
                                }
                                // Advances both rows and their y/z pointers to the next 8-byte
                                // point.
                                c.S1 = c.S1 + 8u;
                                c.S5 = c.S5 + 8u;
                                c.S2 = c.S2 + 8u;
                                c.S3 = c.S3 + 8u;
                                c.V1 = ram.ReadU32(c.S4 + 144u);
                                c.S0 = c.S0 + 1u;
                                c.V0 = c.V1 + 1u;
                                c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
                                if (c.V0 == 0u) {
                                    break;
                                }
                                c.S6 = c.S6 + 80u;
                            }
                            c.S6 = c.S6 + 80u;
                        }
                        // Point 0 of the first row (SP+48) is the row's start vertex copied
                        // unchanged, so SP+48 onward holds count + 1 contiguous points.
                        c.V0 = ram.ReadU32(c.T4 + 0u);
                        c.S5 = c.SP + 48u;
                        ram.WriteU32(c.SP + 48u, c.V0);
                        c.V0 = ram.ReadU16(c.T1 - 0u);
                        ram.WriteU16(c.S5 + 4u, (ushort)c.V0);
                        // Word 0 of the column array is set to the constant itself. The loop below
                        // turns words 1..count into constant + v·0x10101, copying the low byte of
                        // v into three bytes; for example 36 (0x24) becomes 0x52242424. Values up
                        // to 88 fit in one byte, so no carry reaches the top byte.
                        c.V0 = 1375731712u;
                        ram.WriteU32(c.SP + 192u, c.V0);
                        c.V0 = ram.ReadU32(c.S4 + 144u);
                        c.S0 = 1u;
                        c.V0 = c.V0 + c.S0;
                        c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
                        if (c.V0 == 0u) {
                            c.S3 = c.SP + 56u;
                        } else {
                            c.S3 = c.SP + 56u;
                            c.A1 = 1375731712u;
                            c.A0 = c.T2 + 4u;
                            while (true) {
                                ZalriVel.Runtime.Interrupts.Poll(c, m);
                                c.V0 = ram.ReadU32(c.A0 + 0u);
                                c.S0 = c.S0 + 1u;
                                c.V1 = c.V0 << 8;
                                c.V1 = c.V1 + c.V0;
                                c.V1 = c.V1 << 8;
                                c.V1 = c.V1 + c.V0;
                                c.V1 = c.V1 + c.A1;
                                ram.WriteU32(c.A0 + 0u, c.V1);
                                c.V0 = ram.ReadU32(c.S4 + 144u);
                                c.V0 = c.V0 + 1u;
                                c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
                                if (c.V0 == 0u) {
                                    break;
                                }
                                c.A0 = c.A0 + 4u;
                            }
                            c.A0 = c.A0 + 4u;
                        }
                        // Line pass for segments S0 = 0..count−1. V0 is point S0 of the first row,
                        // and V1 and V2 are both point S0 + 1, so RTPT yields the two endpoints in
                        // registers 12 and 13 (register 14 repeats the second).
                        c.V0 = ram.ReadU32(c.S4 + 144u);
                        if ((int)c.V0 <= 0) {
                            c.S0 = 0u;
                        } else {
                            c.S0 = 0u;
                            c.A0 = c.T3 + 16u;
                            while (true) {
                                ZalriVel.Runtime.Interrupts.Poll(c, m);
                                Write(0, ram.ReadU32(c.S5 + 0u));
                                Write(1, ram.ReadU32(c.S5 + 4u));
                                Write(2, ram.ReadU32(c.S3 + 0u));
                                Write(3, ram.ReadU32(c.S3 + 4u));
                                Write(4, ram.ReadU32(c.S3 + 0u));
                                Write(5, ram.ReadU32(c.S3 + 4u));
                                ZalriVel.Runtime.Hle.NativeProjection.Rtpt(12, false);
                                c.V0 = c.S0 << 2;
                                // Each 20-byte record at T3 gets column words S0 and S0 + 1 at +4
                                // and +12 and the projected endpoints at +8 and +16; the word at
                                // +0 is not written here. T3 is not reset between rows, so the
                                // records for all rows follow one another.
                                c.V0 = c.T2 + c.V0;
                                c.V0 = ram.ReadU32(c.V0 + 0u);
                                c.V1 = c.S0 + 1u;
                                ram.WriteU32(c.A0 - 12u, c.V0);
                                c.V0 = c.V1 << 2;
                                c.V0 = c.T2 + c.V0;
                                c.V0 = ram.ReadU32(c.V0 + 0u);
                                ram.WriteU32(c.A0 - 4u, c.V0);
                                c.V0 = c.T3 + 8u;
                                uint pv5 = Read(12);
                                uint pva6 = c.V0;
                                ram.WriteU32(pva6, pv5);
                                ZalriVel.Runtime.Hle.NativeProjection.Store(12, pva6, pv5, false);
                                uint pv6 = Read(13);
                                uint pva7 = c.A0;
                                ram.WriteU32(pva7, pv6);
                                ZalriVel.Runtime.Hle.NativeProjection.Store(13, pva7, pv6, false);
                                c.A0 = c.A0 + 20u;
                                c.T3 = c.T3 + 20u;
                                c.S5 = c.S5 + 8u;
                                c.V0 = ram.ReadU32(c.S4 + 144u);
                                c.S0 = c.V1;
                                c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
                                if (c.V0 == 0u) {
                                    break;
                                }
                                c.S3 = c.S3 + 8u;
                            }
                            c.S3 = c.S3 + 8u;
                        }
                        // Moves both vertex lists on by one vertex. The row loop ends once T5
                        // reaches the count saved at SP+276.
                        c.T1 = c.T1 + 8u;
                        c.T4 = c.T4 + 8u;
                        c.T0 = c.T0 + 8u;
                        c.S7 = c.S7 + 8u;
                        c.T7 = ram.ReadU32(c.SP + 276u);
                        c.T5 = c.T5 + 1u;
                        c.V0 = (uint)((int)c.T5 < (int)c.T7 ? 1 : 0);
                        if (c.V0 == 0u) {
                            break;
                        }
                        c.FP = c.FP + 8u;
                    }
                    c.FP = c.FP + 8u;
                }
            }
        }
        L2:
        c.RA = ram.ReadU32(c.SP + 324u);
        c.FP = ram.ReadU32(c.SP + 320u);
        c.S7 = ram.ReadU32(c.SP + 316u);
        c.S6 = ram.ReadU32(c.SP + 312u);
        c.S5 = ram.ReadU32(c.SP + 308u);
        c.S4 = ram.ReadU32(c.SP + 304u);
        c.S3 = ram.ReadU32(c.SP + 300u);
        c.S2 = ram.ReadU32(c.SP + 296u);
        c.S1 = ram.ReadU32(c.SP + 292u);
        c.S0 = ram.ReadU32(c.SP + 288u);
        c.SP = c.SP + 328u;
    }
}
