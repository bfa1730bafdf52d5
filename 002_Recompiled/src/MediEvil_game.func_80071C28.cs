/*
 * Steps two tracked 16.16 points toward their targets, loads a transform into the GTE, refreshes
 * per-vertex data, and emits depth-faded triangle and quad packets linked into a slot table. A
 * header step first copies three signed halves from the record at S2+160 into S4 and advances that
 * record pointer by S6*8; a nonzero S6 hands control to func_80071808 instead. Otherwise two
 * 44-byte entries move by a mode-dependent step, angles from S4 and offsets from the records
 * behind GP+1504, GP+1136 and GP+1140 build the eight words at SP+72, and those go to GTE control
 * registers 0 to 7. Each vertex record then gets fresh position bytes and a scale word, and each
 * face that survives a screen-bounds test and has any non-zero fade byte is written at the packet
 * cursor and chained into slot 1 or 2. The cursor is saved and one fixed node is chained into each
 * of those two slots last.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
namespace Recompiled {
    public static partial class MediEvil_game {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80071C28(CpuContext c, IMemory m) {
            // The cast assumes m is a PSMemory; any other IMemory makes it throw
            // InvalidCastException before anything is read.
            PSMemory a = (PSMemory)m;
            uint gteValue;
            // The record pointer at S2+160 is re-read before each field. The signed halves at +2,
            // +4 and +6 become 16.16 words at S4+16, +20 and +24, so a half of -3 is stored as
            // -3<<16 = -196608.
            c.V0 = a.ReadU32(c.S2 + 160U);
            c.V0 = (uint)((short)a.ReadU16(c.V0 + 2U));
            c.V1 = a.ReadU32(c.S2 + 160U);
            c.V0 = c.V0 << 16;
            a.WriteU32(c.S4 + 16U, c.V0);
            c.V0 = (uint)((short)a.ReadU16(c.V1 + 4U));
            c.V1 = a.ReadU32(c.S2 + 160U);
            c.V0 = c.V0 << 16;
            a.WriteU32(c.S4 + 20U, c.V0);
            c.V1 = (uint)((short)a.ReadU16(c.V1 + 6U));
            // The half at S4+32 is set to 2 on every call, before the branch on S6.
            c.V0 = 2U;
            a.WriteU16(c.S4 + 32U, (ushort)c.V0);
            c.V1 = c.V1 << 16;
            a.WriteU32(c.S4 + 24U, c.V1);
            // The record pointer advances by S6 eight-byte steps, so S6 = 3 moves it 24 bytes.
            // With S6 = 0 the pointer is written back unchanged and the body below runs.
            c.V0 = a.ReadU32(c.S2 + 160U);
            c.V1 = c.S6 << 3;
            c.V0 = c.V0 + c.V1;
            // With S6 nonzero, the advanced pointer is stored and func_80071808 runs, and this
            // method then returns. Nothing below runs on that path, including the reload of saved
            // words at the end.
            if(c.S6 != 0U) {
                a.WriteU32(c.S2 + 160U, c.V0);
                func_80071808(c, m);
                return;
            }
            a.WriteU32(c.S2 + 160U, c.V0);
            // S2 becomes the entry counter and counts 0 then 1. S3 points at the x word of the
            // first 44-byte entry and S0 eight bytes past it, so S0-8, S0-4 and S0 are the current
            // x, y and z, and S0+8..16 hold the target.
            c.S2 = 0U;
            c.V0 = 2148466688U;
            c.S3 = c.V0 + 4232U;
            c.S0 = c.S3 + 8U;
            // These words are the per-entry offsets added to the target. Entry 0 reads SP+40..48
            // and entry 1 reads SP+56..64, addressed as SP+40 + counter*16. SP+56 and SP+60 are
            // read again after the loop.
            a.WriteU32(c.SP + 44U, 0U);
            a.WriteU32(c.SP + 48U, 0U);
            a.WriteU32(c.SP + 56U, 0U);
            a.WriteU32(c.SP + 60U, 0U);
            a.WriteU32(c.SP + 64U, 0U);
loop_1:
            Interrupts.Poll(c, m);
            // A zero mode half at S0+24 skips the entry, so its position and stored step stay as
            // they are.
            c.V0 = a.ReadU16(c.S0 + 24U);
            if(c.V0 == 0U) {
                c.V0 = c.S2 << 4;
            } else {
                c.V0 = c.S2 << 4;
                // For each axis, delta = target + offset - current, shifted right 16 to keep only
                // the signed integer part. For example, target 655360 (10.0), offset 0 and current
                // 294912 (4.5) give 360448 >> 16 = 5.
                c.A1 = c.SP + 40U;
                c.A1 = c.A1 + c.V0;
                c.V0 = a.ReadU32(c.S0 + 8U);
                c.V1 = a.ReadU32(c.A1);
                c.A0 = a.ReadU32(c.S3);
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 - c.A0;
                c.V0 = (uint)((int)c.V0 >> 16);
                {
                    // Each integer delta is squared into LO and held in A3, then A2, then V1 while
                    // the next axis is worked out. The deltas themselves go to SP+24, +28 and +32.
                    long mulintermediate = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)mulintermediate;
                    c.HI = (uint)(mulintermediate >> 32);
                }
                a.WriteU32(c.SP + 24U, c.V0);
                c.V0 = a.ReadU32(c.S0 + 12U);
                c.V1 = a.ReadU32(c.A1 + 4U);
                c.A0 = a.ReadU32(c.S0 - 4U);
                c.V0 = c.V0 + c.V1;
                c.A3 = c.LO;
                c.V0 = c.V0 - c.A0;
                c.V0 = (uint)((int)c.V0 >> 16);
                {
                    long mulintermediate = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)mulintermediate;
                    c.HI = (uint)(mulintermediate >> 32);
                }
                a.WriteU32(c.SP + 28U, c.V0);
                c.V1 = a.ReadU32(c.A1 + 8U);
                c.V0 = a.ReadU32(c.S0 + 16U);
                c.A0 = a.ReadU32(c.S0);
                c.V0 = c.V0 + c.V1;
                c.A2 = c.LO;
                c.V0 = c.V0 - c.A0;
                c.V0 = (uint)((int)c.V0 >> 16);
                {
                    long mulintermediate = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)mulintermediate;
                    c.HI = (uint)(mulintermediate >> 32);
                }
                a.WriteU32(c.SP + 32U, c.V0);
                // A0 = dx² + dy² + dz², so deltas 3, 4, 0 pass 25 to func_8009B1AC. Its V0 result
                // is kept in S1, and every mode below compares or divides with S1 as the distance.
                c.A0 = c.A3 + c.A2;
                c.V1 = c.LO;
                c.A0 = c.A0 + c.V1;
                c.RA = 2147950104U;
                func_8009B1AC(c, m);
                // func_800A4B9C gets SP+24 as both A0 and A1, so the delta vector there is
                // rewritten in place. The per-axis moves at label_2 read the rewritten values.
                c.A0 = c.SP + 24U;
                c.A1 = c.A0;
                c.S1 = c.V0;
                c.RA = 2147950120U;
                func_800A4B9C(c, m);
                // Dispatch on the mode half. Mode 2 falls through to the ratio test, mode 1 goes
                // to label_1 and mode 3 to label_0. Any larger value reaches label_2 with a step
                // of 0, which stores 0 and adds nothing to the position.
                c.V1 = a.ReadU16(c.S0 + 24U);
                c.V0 = 2U;
                if(c.V1 == c.V0) {
                    c.V0 = (uint)(((int)c.V1 < 3) ? 1 : 0);
                } else {
                    c.V0 = (uint)(((int)c.V1 < 3) ? 1 : 0);
                    if(c.V0 == 0U) {
                        c.V0 = 1U;
                    } else {
                        c.V0 = 1U;
                        if(c.V1 == c.V0) {
                            c.A0 = 0U;
                            goto label_1;
                        }
                        c.A0 = 0U;
                        goto label_2;
                    }
                    c.V0 = 3U;
                    if(c.V1 == c.V0) {
                        c.A0 = 0U;
                        goto label_0;
                    }
                    c.A0 = 0U;
                    goto label_2;
// Mode 1 grows the step on each call. The previous step at S0+32 is multiplied by k+1 and divided
// by k, where k is the half at S0+26; a stored 0 starts the step at 65536, one unit in 16.16. For
// example, 65536 with k = 4 becomes 81920. With k = 0 the division is skipped, and LO still holds
// prev*1, so the step stays the same.
label_1:
                    c.A0 = a.ReadU32(c.S0 + 32U);
                    if(c.A0 == 0U) {
                        c.A0 = 65536U;
                    } else {
                        c.V0 = a.ReadU16(c.S0 + 26U);
                        c.V1 = c.V0 + 1U;
                        {
                            long mulintermediate = (long)(int)c.A0 * (long)(int)c.V1;
                            c.LO = (uint)mulintermediate;
                            c.HI = (uint)(mulintermediate >> 32);
                        }
                        c.V1 = c.LO;
                        if(c.V0 != 0U) {
                            // This guard makes int.MinValue / -1 give LO = int.MinValue and HI =
                            // 0, where plain C# division would throw.
                            if(c.V1 == 2147483648U && c.V0 == 4294967295U) {
                                c.LO = 2147483648U;
                                c.HI = 0U;
                            } else {
                                c.LO = (uint)((int)c.V1 / (int)c.V0);
                                c.HI = (uint)((int)c.V1 % (int)c.V0);
                            }
                        }
                        c.A0 = c.LO;
                    }
                    // This is an unsigned compare. When the distance as 16.16 is below the new
                    // step, the mode is cleared, so the next call skips the entry. This call still
                    // moves by the full, capped step.
                    c.V0 = c.S1 << 16;
                    c.V0 = (uint)((c.V0 < c.A0) ? 1 : 0);
                    if(c.V0 == 0U) {
                        goto label_2;
                    }
                    a.WriteU16(c.S0 + 24U, (ushort)0);
                    goto label_2;
                }
                // Mode 2 computes q = (distance << 16) / k, unsigned, with k the half at S0+26.
                // While q is above 65535 the entry moves by q; otherwise it snaps to the target,
                // its mode is cleared and the step becomes 0. For example, distance 20 with k = 4
                // gives 327680, a move of 5 units.
                c.V1 = a.ReadU16(c.S0 + 26U);
                c.V0 = c.S1 << 16;
                if(c.V1 != 0U) {
                    c.LO = c.V0 / c.V1;
                    c.HI = c.V0 % c.V1;
                }
                c.A0 = c.LO;
                c.V0 = 65535U;
                c.V0 = (uint)(((int)c.V0 < (int)c.A0) ? 1 : 0);
                if(c.V0 != 0U) {
                    goto label_2;
                }
                // Snapping copies target x, y and z from S0+8..16 into the current words at S3,
                // S0-4 and S0.
                c.V0 = a.ReadU32(c.S0 + 8U);
                a.WriteU16(c.S0 + 24U, (ushort)0);
                a.WriteU32(c.S3, c.V0);
                c.V0 = a.ReadU32(c.S0 + 12U);
                c.V1 = a.ReadU32(c.S0 + 16U);
                c.A0 = 0U;
                a.WriteU32(c.S0 - 4U, c.V0);
                a.WriteU32(c.S0, c.V1);
                goto label_2;
// Mode 3 moves a fixed k units per call, using a step of k<<16, while the distance is at least k.
// Once the distance is below k, the mode is cleared and the distance value itself, unshifted,
// becomes the step. Since it is then under k ≤ 65535, its integer part is 0 and that last call
// does not move.
label_0:
                c.V1 = a.ReadU16(c.S0 + 26U);
                c.V0 = (uint)((c.S1 < c.V1) ? 1 : 0);
                if(c.V0 == 0U) {
                    c.A0 = c.S1;
                } else {
                    c.A0 = c.S1;
                    a.WriteU16(c.S0 + 24U, (ushort)0);
                    goto label_2;
                }
                c.A0 = c.V1 << 16;
// The step's integer part is capped at the half at S0+28 using a signed compare. The capped step
// is stored at S0+32, where mode 1 reads it back on the next call.
label_2:
                c.V1 = a.ReadU16(c.S0 + 28U);
                c.V0 = (uint)((int)c.A0 >> 16);
                c.V0 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
                if(c.V0 != 0U) {
                    c.A0 = c.V1 << 16;
                }
                a.WriteU32(c.S0 + 32U, c.A0);
                // Each rewritten delta component is multiplied by the step's integer part, shifted
                // left 4, and added to the current position. For example, a component of 4096 with
                // step 3 adds 4096*3<<4 = 196608, which is 3.0 in 16.16. The scaled values also
                // replace SP+24..32.
                c.V0 = a.ReadU32(c.SP + 24U);
                c.V1 = (uint)((int)c.A0 >> 16);
                {
                    long mulintermediate = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)mulintermediate;
                    c.HI = (uint)(mulintermediate >> 32);
                }
                c.A3 = c.LO;
                c.V0 = a.ReadU32(c.SP + 28U);
                {
                    long mulintermediate = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)mulintermediate;
                    c.HI = (uint)(mulintermediate >> 32);
                }
                c.A0 = c.LO;
                c.V0 = a.ReadU32(c.SP + 32U);
                {
                    long mulintermediate = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)mulintermediate;
                    c.HI = (uint)(mulintermediate >> 32);
                }
                c.V1 = c.A3 << 4;
                c.V0 = c.A0 << 4;
                a.WriteU32(c.SP + 24U, c.V1);
                a.WriteU32(c.SP + 28U, c.V0);
                c.A1 = c.LO;
                c.V0 = c.A1 << 4;
                a.WriteU32(c.SP + 32U, c.V0);
                c.V0 = a.ReadU32(c.S3);
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.S3, c.V0);
                c.V0 = a.ReadU32(c.S0 - 4U);
                c.V1 = a.ReadU32(c.SP + 28U);
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.S0 - 4U, c.V0);
                c.V0 = a.ReadU32(c.S0);
                c.V1 = a.ReadU32(c.SP + 32U);
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.S0, c.V0);
            }
            // Entries are 44 bytes apart, and the loop runs exactly twice. S3 advances on both the
            // looping path and the exit path, so afterwards it sits 88 bytes past its start.
            c.S2 = c.S2 + 1U;
            c.S0 = c.S0 + 44U;
            c.V0 = (uint)((c.S2 < 2U) ? 1 : 0);
            if(c.V0 == 0U) {
                goto after_3;
            }
            c.S3 = c.S3 + 44U;
            goto loop_1;
after_3:
            c.S3 = c.S3 + 44U;
            // The signed halves at S4+2, +6 and +10 are masked to 0..4095 and packed at SP+16..20;
            // for example, -1 becomes 4095 and 4100 becomes 4. func_800A7A3C then gets SP+16 as A0
            // and SP+72 as A1.
            c.A0 = c.SP + 16U;
            c.V0 = (uint)((short)a.ReadU16(c.S4 + 2U));
            c.A1 = c.SP + 72U;
            c.V0 = c.V0 & 4095U;
            a.WriteU16(c.SP + 16U, (ushort)c.V0);
            c.V0 = (uint)((short)a.ReadU16(c.S4 + 6U));
            c.V1 = (uint)((short)a.ReadU16(c.S4 + 10U));
            c.V0 = c.V0 & 4095U;
            c.V1 = c.V1 & 4095U;
            a.WriteU16(c.SP + 18U, (ushort)c.V0);
            a.WriteU16(c.SP + 20U, (ushort)c.V1);
            c.RA = 2147950588U;
            func_800A7A3C(c, m);
            // Through the pointer at GP+1504 and its word at +124, each signed half at +16, +22
            // and +28 is multiplied by (the signed half at S5+10) + 1000 and shifted right 12. For
            // example, 4096 with a zero half gives 4096*1000 >> 12 = 1000. The raw halves written
            // to SP+16..20 along the way are replaced by these results.
            c.A2 = a.ReadU32(c.GP + 1504U);
            c.V0 = a.ReadU32(c.A2 + 124U);
            c.A0 = a.ReadU16(c.V0 + 16U);
            c.V0 = (uint)((short)a.ReadU16(c.S5 + 10U));
            c.V1 = c.A0 << 16;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.V0 + 1000U;
            {
                long mulintermediate = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)mulintermediate;
                c.HI = (uint)(mulintermediate >> 32);
            }
            a.WriteU16(c.SP + 16U, (ushort)c.A0);
            c.V0 = a.ReadU32(c.A2 + 124U);
            c.A0 = a.ReadU16(c.V0 + 22U);
            c.V0 = (uint)((short)a.ReadU16(c.S5 + 10U));
            c.V1 = c.A0 << 16;
            c.A3 = c.LO;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.V0 + 1000U;
            {
                long mulintermediate = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)mulintermediate;
                c.HI = (uint)(mulintermediate >> 32);
            }
            a.WriteU16(c.SP + 18U, (ushort)c.A0);
            c.V0 = a.ReadU32(c.A2 + 124U);
            c.A0 = a.ReadU16(c.V0 + 28U);
            c.V0 = (uint)((short)a.ReadU16(c.S5 + 10U));
            c.V1 = c.A0 << 16;
            c.A1 = c.LO;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.V0 + 1000U;
            {
                long mulintermediate = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)mulintermediate;
                c.HI = (uint)(mulintermediate >> 32);
            }
            a.WriteU16(c.SP + 20U, (ushort)c.A0);
            // An arithmetic shift keeps the sign, so a product of -8192000 becomes -2000.
            c.V1 = (uint)((int)c.A3 >> 12);
            c.A0 = (uint)((int)c.A1 >> 12);
            a.WriteU16(c.SP + 16U, (ushort)c.V1);
            a.WriteU16(c.SP + 18U, (ushort)c.A0);
            c.T0 = c.LO;
            c.A1 = (uint)((int)c.T0 >> 12);
            a.WriteU16(c.SP + 20U, (ushort)c.A1);
            // The halves at +32, +36 and +40 of the same record are added and those at +116, +120
            // and +124 subtracted, giving the vector at SP+16..20 that func_800A4880 reads. Only
            // the low 16 bits of each sum are stored.
            c.V0 = a.ReadU32(c.A2 + 124U);
            c.V0 = a.ReadU16(c.V0 + 32U);
            c.V1 = c.V1 + c.V0;
            a.WriteU16(c.SP + 16U, (ushort)c.V1);
            c.V0 = a.ReadU32(c.A2 + 124U);
            c.V0 = a.ReadU16(c.V0 + 36U);
            c.A0 = c.A0 + c.V0;
            a.WriteU16(c.SP + 18U, (ushort)c.A0);
            c.V0 = a.ReadU32(c.A2 + 124U);
            c.V0 = a.ReadU16(c.V0 + 40U);
            c.A1 = c.A1 + c.V0;
            a.WriteU16(c.SP + 20U, (ushort)c.A1);
            c.V0 = a.ReadU32(c.A2 + 124U);
            c.V0 = a.ReadU16(c.V0 + 116U);
            c.V1 = c.V1 - c.V0;
            a.WriteU16(c.SP + 16U, (ushort)c.V1);
            c.V0 = a.ReadU32(c.A2 + 124U);
            c.V0 = a.ReadU16(c.V0 + 120U);
            c.A0 = c.A0 - c.V0;
            a.WriteU16(c.SP + 18U, (ushort)c.A0);
            c.V0 = a.ReadU32(c.A2 + 124U);
            c.V0 = a.ReadU16(c.V0 + 124U);
            c.A1 = c.A1 - c.V0;
            a.WriteU16(c.SP + 20U, (ushort)c.A1);
            // Bit 21 (2097152) of the word at +20 behind GP+1136 chooses the path. Both paths call
            // func_800A45E8 with the record behind GP+1140 plus 16 and with SP+160. When the bit
            // is set, func_800A4F4C is also called with the GP+1136 record plus 116 and SP+160.
            c.V0 = a.ReadU32(c.GP + 1136U);
            c.V0 = a.ReadU32(c.V0 + 20U);
            c.V1 = 2097152U;
            c.V0 = c.V0 & c.V1;
            if(c.V0 == 0U) {
                c.S0 = c.SP + 160U;
            } else {
                c.S0 = c.SP + 160U;
                c.A0 = a.ReadU32(c.GP + 1140U);
                c.A1 = c.S0;
                c.A0 = c.A0 + 16U;
                c.RA = 2147950928U;
                func_800A45E8(c, m);
                c.A0 = a.ReadU32(c.GP + 1136U);
                c.A1 = c.S0;
                c.A0 = c.A0 + 116U;
                c.RA = 2147950944U;
                func_800A4F4C(c, m);
                c.A0 = c.S0;
                goto after_4;
            }
            c.A0 = a.ReadU32(c.GP + 1140U);
            c.A1 = c.S0;
            c.A0 = c.A0 + 16U;
            c.RA = 2147950968U;
            func_800A45E8(c, m);
            c.A0 = c.S0;
after_4:
            c.A1 = c.SP + 16U;
            c.A2 = c.SP + 92U;
            c.RA = 2147950984U;
            func_800A4880(c, m);
            // The integer part of (word at S5 minus SP+56) is added to SP+92, and the integer part
            // of (word at S5+4 minus SP+60) to SP+96. For example, a difference of 196608 adds 3.
            c.S1 = c.SP + 72U;
            c.A0 = c.S1;
            c.S0 = c.SP + 104U;
            c.A1 = c.S0;
            c.A2 = a.ReadU32(c.S5);
            c.V0 = a.ReadU32(c.SP + 56U);
            c.V1 = a.ReadU32(c.S5 + 4U);
            c.A3 = a.ReadU32(c.SP + 60U);
            c.A2 = c.A2 - c.V0;
            c.A2 = (uint)((int)c.A2 >> 16);
            c.V0 = a.ReadU32(c.SP + 92U);
            c.V1 = c.V1 - c.A3;
            c.V0 = c.V0 + c.A2;
            a.WriteU32(c.SP + 92U, c.V0);
            c.V0 = a.ReadU32(c.SP + 96U);
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.SP + 96U, c.V0);
            // func_800A45E8 is called with SP+72 and SP+104. The same bit-21 test then picks A0
            // for func_800A4E3C: the GP+1136 record plus 116 when set, otherwise the GP+1504
            // record plus 128. A1 = SP+104 and A2 = SP+72 in both cases.
            c.RA = 2147951060U;
            func_800A45E8(c, m);
            c.A0 = a.ReadU32(c.GP + 1136U);
            c.V0 = a.ReadU32(c.A0 + 20U);
            c.V1 = 2097152U;
            c.V0 = c.V0 & c.V1;
            if(c.V0 == 0U) {
                c.A0 = c.A0 + 116U;
            } else {
                c.A0 = c.A0 + 116U;
                c.A1 = c.S0;
                c.A2 = c.S1;
                goto after_5;
            }
            c.A1 = c.S0;
            c.A0 = a.ReadU32(c.GP + 1504U);
            c.A2 = c.S1;
            c.A0 = c.A0 + 128U;
after_5:
            c.S2 = 0U;
            c.RA = 2147951124U;
            func_800A4E3C(c, m);
            // The eight words at SP+72 go into GTE control registers 0 to 7, the rotation and
            // translation that Rtpt and Rtps apply below. This load has to come before the face
            // loop.
            c.V0 = c.SP + 72U;
            c.T4 = a.ReadU32(c.V0);
            c.T5 = a.ReadU32(c.V0 + 4U);
            Gte.WriteControl(0, c.T4, 2147951136U);
            Gte.WriteControl(1, c.T5, 2147951140U);
            c.T4 = a.ReadU32(c.V0 + 8U);
            c.T5 = a.ReadU32(c.V0 + 12U);
            c.T6 = a.ReadU32(c.V0 + 16U);
            Gte.WriteControl(2, c.T4, 2147951156U);
            Gte.WriteControl(3, c.T5, 2147951160U);
            Gte.WriteControl(4, c.T6, 2147951164U);
            c.T4 = a.ReadU32(c.V0 + 20U);
            c.T5 = a.ReadU32(c.V0 + 24U);
            Gte.WriteControl(5, c.T4, 2147951176U);
            c.T6 = a.ReadU32(c.V0 + 28U);
            Gte.WriteControl(6, c.T5, 2147951184U);
            Gte.WriteControl(7, c.T6, 2147951188U);
            // The fixed block at base+4060 supplies the depth settings. The word at +260 is parked
            // at SP+192 as the depth offset and re-read per face, and the word at +264 stays in S5
            // as the depth cap. The record behind +4 gives the vertex count (half at +4) and,
            // through its word at +12, a source array of 8-byte items.
            c.V0 = 2148466688U;
            c.A0 = c.V0 + 4060U;
            c.A1 = a.ReadU32(c.A0 + 4U);
            c.V0 = a.ReadU32(c.A1 + 12U);
            c.S7 = a.ReadU32(c.A0 + 260U);
            c.V1 = a.ReadU32(c.V0);
            a.WriteU32(c.SP + 192U, c.S7);
            c.S5 = a.ReadU32(c.A0 + 264U);
            c.T8 = a.ReadU16(c.A1 + 4U);
            c.S3 = a.ReadU32(c.A0 + 20U);
            if(c.T8 == 0U) {
                c.V0 = 2148401152U;
            } else {
                c.V0 = 2148401152U;
                c.T1 = c.V0 - 11048U;
                c.S7 = a.ReadU32(c.SP + 192U);
                c.T0 = c.A0;
                c.A1 = c.S3 + 4U;
                c.A2 = c.V1;
                c.A3 = c.S5 - c.S7;
            // For each 16-byte vertex record at S3, six bytes from the source item are copied into
            // +8..+13. The index half at +0 selects a word in the table below T1. The shifts
            // ((v*3)*8 + v)*2 multiply that word by 50, and bits 16 and up are kept as A0, so v =
            // 65536 gives A0 = 50.
            loop_2:
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.A2);
                a.WriteU32(c.A1 + 4U, c.V0);
                c.V0 = a.ReadU16(c.A2 + 4U);
                a.WriteU16(c.A1 + 8U, (ushort)c.V0);
                c.V0 = a.ReadU16(c.S3);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.T1;
                c.V1 = a.ReadU32(c.V0);
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 1;
                c.A0 = (uint)((int)c.V0 >> 16);
                // The scale word at +4 is ((A0*4 + 255) << 16) divided by (S5 - word at SP+192),
                // signed. For example, A0 = 50 with a span of 4096 gives (455<<16)/4096 = 7280. A
                // zero span skips the division and leaves LO as it was.
                c.V0 = c.A0 << 2;
                c.V0 = c.V0 + 255U;
                c.V0 = c.V0 << 16;
                if(c.A3 != 0U) {
                    if(c.V0 == 2147483648U && c.A3 == 4294967295U) {
                        c.LO = 2147483648U;
                        c.HI = 0U;
                    } else {
                        c.LO = (uint)((int)c.V0 / (int)c.A3);
                        c.HI = (uint)((int)c.V0 % (int)c.A3);
                    }
                }
                c.V0 = c.LO;
                // The half at +10, which is the upper half of the word just copied to +8, is
                // raised by A0. The index half advances by the step half at base+276 and wraps
                // with & 63, so index 62 with step 3 becomes 1.
                c.S2 = c.S2 + 1U;
                c.V1 = a.ReadU16(c.A1 + 6U);
                c.A2 = c.A2 + 8U;
                c.V1 = c.V1 + c.A0;
                a.WriteU16(c.A1 + 6U, (ushort)c.V1);
                a.WriteU32(c.A1, c.V0);
                c.V0 = a.ReadU16(c.S3);
                c.V1 = a.ReadU16(c.T0 + 276U);
                c.A1 = c.A1 + 16U;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 & 63U;
                a.WriteU16(c.S3, (ushort)c.V0);
                c.V0 = (uint)((c.S2 < c.T8) ? 1 : 0);
                if(c.V0 == 0U) {
                    goto after_6;
                }
                c.S3 = c.S3 + 16U;
                goto loop_2;
after_6:
                c.S3 = c.S3 + 16U;
            }
            // Face pass setup. T2 is the packet cursor, read from +16 of the fixed block at
            // 528482304. S2 walks one flag word per face from the pointer at base+16, T8 is the
            // total face count at +8 of the base+4 record, and T7 is the face stream from that
            // record's word at +16.
            c.V0 = 2148466688U;
            c.V1 = c.V0 + 4060U;
            c.T2 = 528482304U;
            c.T2 = a.ReadU32(c.T2 + 16U);
            c.V0 = a.ReadU32(c.V1 + 4U);
            c.S2 = a.ReadU32(c.V1 + 16U);
            c.T8 = a.ReadU16(c.V0 + 8U);
            c.T7 = a.ReadU32(c.V0 + 16U);
            if(c.T8 == 0U) {
                c.S6 = c.V1;
            } else {
                c.S6 = c.V1;
                // SP+136 holds the per-vertex depths. S1 and FP are the low-24-bit and top-byte
                // masks used when linking packets.
                c.T9 = c.SP + 136U;
                c.S1 = 16711680U;
                c.S1 = c.S1 | 65535U;
                c.FP = 4278190080U;
            // Each group starts with a 4-byte header: a signed type half and a face count n. Type
            // 4 runs the triangle loop and type 5 the quad loop at label_4. Any other type only
            // steps past the header. Each group's n is taken from T8, and the outer loop ends only
            // when T8 is exactly 0.
            loop_3:
                Interrupts.Poll(c, m);
                c.A0 = a.ReadU16(c.T7 + 2U);
                c.V0 = a.ReadU16(c.T7);
                c.V0 = c.V0 << 16;
                c.V1 = (uint)((int)c.V0 >> 16);
                c.V0 = 4U;
                if(c.V1 == c.V0) {
                    c.T7 = c.T7 + 4U;
                } else {
                    c.T7 = c.T7 + 4U;
                    c.V0 = 5U;
                    if(c.V1 == c.V0) {
                        c.V0 = c.A0 << 16;
                        goto label_4;
                    }
                    c.V0 = c.A0 << 16;
                    goto after_12;
                }
                c.V0 = c.A0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.T8 = c.T8 - c.V0;
                // S4 = n-1 counts down as a signed 16-bit value. A count of 0 gives -1, and the
                // group emits nothing.
                c.V0 = c.A0 - 1U;
                c.S4 = c.V0;
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.S7 = 4294967295U;
                if(c.V0 == c.S7) {
                    c.T3 = c.T2;
                    goto after_12;
                }
                c.T3 = c.T2;
                c.T6 = c.T7 + 4U;
                c.A1 = c.T2 + 7U;
            // For a triangle, the vertex indices at T7, T7+2 and T7+4 are each multiplied by 16 to
            // address records in the array at base+20, which are the records refreshed above (S3,
            // T4, T5). Their +8 and +12 words fill GTE data registers 0 to 5, and Rtpt transforms
            // all three.
            loop_5:
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU16(c.T7);
                c.A0 = a.ReadU32(c.S6 + 20U);
                c.V1 = a.ReadU16(c.T6 - 2U);
                c.V0 = c.V0 << 4;
                c.S3 = c.A0 + c.V0;
                c.V1 = c.V1 << 4;
                c.T4 = c.A0 + c.V1;
                c.V0 = a.ReadU16(c.T6);
                c.V1 = c.T4 + 8U;
                c.V0 = c.V0 << 4;
                c.T5 = c.A0 + c.V0;
                c.A0 = c.S3 + 8U;
                c.V0 = c.T5 + 8U;
                gteValue = a.ReadU32(c.A0);
                Gte.Write(0, gteValue);
                gteValue = a.ReadU32(c.A0 + 4U);
                Gte.Write(1, gteValue);
                gteValue = a.ReadU32(c.V1);
                Gte.Write(2, gteValue);
                gteValue = a.ReadU32(c.V1 + 4U);
                Gte.Write(3, gteValue);
                gteValue = a.ReadU32(c.V0);
                Gte.Write(4, gteValue);
                gteValue = a.ReadU32(c.V0 + 4U);
                Gte.Write(5, gteValue);
                Gte.Rtpt(12, false);
                // A flag word of 1 selects slot 1 and the colour at base+268; any other value
                // selects slot 2 and the colour at base+272. A0 keeps the slot number until the
                // link step.
                c.V1 = a.ReadU32(c.S2);
                c.V0 = 1U;
                if(c.V1 != c.V0) {
                    c.A0 = 2U;
                } else {
                    c.A0 = 2U;
                    c.A0 = c.V0;
                    c.T0 = c.S6 + 268U;
                    goto label_5;
                }
                c.T0 = c.S6 + 272U;
label_5:
                gteValue = Gte.Read(12);
                a.WriteU32(c.T3 + 8U, gteValue);
                gteValue = Gte.Read(13);
                a.WriteU32(c.T3 + 16U, gteValue);
                gteValue = Gte.Read(14);
                a.WriteU32(c.T3 + 24U, gteValue);
                // The face is rejected when all three x halves (T3+8, +16, +24, read through A1 =
                // T3+7) are negative, or all are at least the limit half at +152 of the fixed
                // block. The y halves are then tested the same way against +154. For example, x =
                // -5, 20, 400 with limit 320 is kept, because 20 is inside.
                c.V0 = (uint)((short)a.ReadU16(c.A1 + 1U));
                if((int)c.V0 < 0) {
                    c.V0 = (uint)((short)a.ReadU16(c.A1 + 9U));
                    if((int)c.V0 < 0) {
                        c.V0 = (uint)((short)a.ReadU16(c.A1 + 17U));
                        if((int)c.V0 < 0) {
                            goto after_7;
                        }
                    }
                    c.V0 = (uint)((short)a.ReadU16(c.A1 + 1U));
                }
                c.V1 = 528482304U;
                c.V1 = (uint)((short)a.ReadU16(c.V1 + 152U));
                c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                if(c.V0 == 0U) {
                    c.V0 = (uint)((short)a.ReadU16(c.A1 + 9U));
                    c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                    if(c.V0 == 0U) {
                        c.V0 = (uint)((short)a.ReadU16(c.A1 + 17U));
                        c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                        if(c.V0 == 0U) {
                            goto after_7;
                        }
                    }
                }
                c.V0 = (uint)((short)a.ReadU16(c.A1 + 3U));
                if((int)c.V0 < 0) {
                    c.V0 = (uint)((short)a.ReadU16(c.A1 + 11U));
                    if((int)c.V0 < 0) {
                        c.V0 = (uint)((short)a.ReadU16(c.A1 + 19U));
                        if((int)c.V0 < 0) {
                            goto after_7;
                        }
                    }
                    c.V0 = (uint)((short)a.ReadU16(c.A1 + 3U));
                }
                c.V1 = 528482304U;
                c.V1 = (uint)((short)a.ReadU16(c.V1 + 154U));
                c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                if(c.V0 == 0U) {
                    c.V0 = (uint)((short)a.ReadU16(c.A1 + 11U));
                    c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                    if(c.V0 == 0U) {
                        c.V0 = (uint)((short)a.ReadU16(c.A1 + 19U));
                        c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                        if(c.V0 == 0U) {
                            goto after_7;
                        }
                    }
                }
                // Depth results from registers 17 to 19, one per vertex, are stored at SP+136..144
                // and clamped below.
                gteValue = Gte.Read(17);
                a.WriteU32(c.T9, gteValue);
                gteValue = Gte.Read(18);
                a.WriteU32(c.T9 + 4U, gteValue);
                gteValue = Gte.Read(19);
                a.WriteU32(c.T9 + 8U, gteValue);
                c.S0 = 2U;
                c.V1 = c.T9 + 8U;
            // This loop walks the three depth words down from SP+144. Each has the word at SP+192
            // subtracted and is clamped to 0..S5. For example, with offset 1000 and cap 2000, a
            // depth of 1500 gives 500 and a depth of 900 gives 0.
            loop_7:
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.V1);
                c.S7 = a.ReadU32(c.SP + 192U);
                c.V0 = c.V0 - c.S7;
                if((int)c.V0 >= 0) {
                    a.WriteU32(c.V1, c.V0);
                    if((int)c.V0 > (int)c.S5) {
                        goto label_6;
                    }
                    goto after_8;
                }
                a.WriteU32(c.V1, c.V0);
                a.WriteU32(c.V1, 0U);
                goto after_8;
label_6:
                a.WriteU32(c.V1, c.S5);
after_8:
                c.S0 = c.S0 - 1U;
                if((int)c.S0 < 0) {
                    goto after_9;
                }
                c.V1 = c.V1 - 4U;
                goto loop_7;
after_9:
                c.V1 = c.V1 - 4U;
                // Each fade byte is (vertex scale word × clamped depth) >> 16, capped at 255, then
                // XORed with the byte at base+278. For example, scale 7280 and depth 500 give
                // 3640000 >> 16 = 55, and an XOR byte of 255 turns that into 200. A negative
                // product shifts to a large unsigned value and so also caps at 255.
                c.V1 = a.ReadU32(c.S3 + 4U);
                c.V0 = a.ReadU32(c.SP + 136U);
                {
                    long mulintermediate = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)mulintermediate;
                    c.HI = (uint)(mulintermediate >> 32);
                }
                c.S7 = c.LO;
                c.V1 = c.S7 >> 16;
                c.V0 = (uint)((c.V1 < 256U) ? 1 : 0);
                if(c.V0 == 0U) {
                    c.V1 = 255U;
                }
                c.A3 = a.ReadU8(c.S6 + 278U);
                c.V0 = a.ReadU32(c.SP + 140U);
                a.WriteU8(c.SP + 152U, (byte)c.V1);
                c.T1 = c.V1 ^ c.A3;
                a.WriteU8(c.SP + 152U, (byte)c.T1);
                c.V1 = a.ReadU32(c.T4 + 4U);
                {
                    long mulintermediate = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)mulintermediate;
                    c.HI = (uint)(mulintermediate >> 32);
                }
                c.S7 = c.LO;
                c.V1 = c.S7 >> 16;
                c.V0 = (uint)((c.V1 < 256U) ? 1 : 0);
                if(c.V0 != 0U) {
                    c.A2 = c.V1 ^ c.A3;
                } else {
                    c.A2 = c.V1 ^ c.A3;
                    c.V1 = 255U;
                    c.A2 = c.V1 ^ c.A3;
                }
                a.WriteU8(c.SP + 153U, (byte)c.A2);
                c.V1 = a.ReadU32(c.T5 + 4U);
                c.V0 = a.ReadU32(c.SP + 144U);
                {
                    long mulintermediate = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)mulintermediate;
                    c.HI = (uint)(mulintermediate >> 32);
                }
                c.S7 = c.LO;
                c.V1 = c.S7 >> 16;
                c.V0 = (uint)((c.V1 < 256U) ? 1 : 0);
                if(c.V0 != 0U) {
                    c.V1 = c.V1 ^ c.A3;
                } else {
                    c.V1 = c.V1 ^ c.A3;
                    c.V1 = 255U;
                    c.V1 = c.V1 ^ c.A3;
                }
                // The face is dropped only when all three XORed fade bytes are 0.
                c.V0 = c.T1 & 255U;
                if(c.V0 != 0U) {
                    a.WriteU8(c.SP + 154U, (byte)c.V1);
                } else {
                    a.WriteU8(c.SP + 154U, (byte)c.V1);
                    c.V0 = c.A2 & 255U;
                    if(c.V0 != 0U) {
                        c.V0 = c.V1 & 255U;
                    } else {
                        c.V0 = c.V1 & 255U;
                        if(c.V0 == 0U) {
                            goto after_7;
                        }
                    }
                }
                // Each vertex colour byte is its fade byte ANDed with the matching byte of the
                // selected colour; for example, fade 200 with 240 gives 192. Vertex k's colour
                // sits at T3+4+8k, just below its position word.
                c.V0 = a.ReadU8(c.SP + 152U);
                c.V1 = a.ReadU8(c.T0);
                c.V0 = c.V0 & c.V1;
                a.WriteU8(c.A1 - 3U, (byte)c.V0);
                c.V0 = a.ReadU8(c.SP + 152U);
                c.V1 = a.ReadU8(c.T0 + 1U);
                c.V0 = c.V0 & c.V1;
                a.WriteU8(c.A1 - 2U, (byte)c.V0);
                c.V0 = a.ReadU8(c.SP + 152U);
                c.V1 = a.ReadU8(c.T0 + 2U);
                c.V0 = c.V0 & c.V1;
                a.WriteU8(c.A1 - 1U, (byte)c.V0);
                c.V0 = a.ReadU8(c.SP + 153U);
                c.V1 = a.ReadU8(c.T0);
                c.V0 = c.V0 & c.V1;
                a.WriteU8(c.A1 + 5U, (byte)c.V0);
                c.V0 = a.ReadU8(c.SP + 153U);
                c.V1 = a.ReadU8(c.T0 + 1U);
                c.V0 = c.V0 & c.V1;
                a.WriteU8(c.A1 + 6U, (byte)c.V0);
                c.V0 = a.ReadU8(c.SP + 153U);
                c.V1 = a.ReadU8(c.T0 + 2U);
                c.V0 = c.V0 & c.V1;
                a.WriteU8(c.A1 + 7U, (byte)c.V0);
                c.V0 = a.ReadU8(c.SP + 154U);
                c.V1 = a.ReadU8(c.T0);
                c.V0 = c.V0 & c.V1;
                a.WriteU8(c.A1 + 13U, (byte)c.V0);
                c.V0 = a.ReadU8(c.SP + 154U);
                c.V1 = a.ReadU8(c.T0 + 1U);
                c.V0 = c.V0 & c.V1;
                a.WriteU8(c.A1 + 14U, (byte)c.V0);
                c.V0 = a.ReadU8(c.SP + 154U);
                c.V1 = a.ReadU8(c.T0 + 2U);
                c.V0 = c.V0 & c.V1;
                a.WriteU8(c.A1 + 15U, (byte)c.V0);
                // The packet is linked at the head of the chosen slot in the table whose pointer
                // is at +156. The packet's low 24 bits take the slot's old link, and the slot's
                // low 24 bits then point at the packet, with FP keeping both top bytes. Reading
                // the slot before overwriting it keeps earlier packets reachable.
                c.V0 = 528482304U;
                c.V0 = a.ReadU32(c.V0 + 156U);
                c.A0 = c.A0 << 2;
                c.A0 = c.A0 + c.V0;
                c.V0 = a.ReadU32(c.T3);
                c.V1 = a.ReadU32(c.A0);
                c.V0 = c.V0 & c.FP;
                c.V1 = c.V1 & c.S1;
                c.V0 = c.V0 | c.V1;
                c.V1 = c.T3 & c.S1;
                a.WriteU32(c.T3, c.V0);
                c.V0 = a.ReadU32(c.A0);
                c.T3 = c.T3 + 28U;
                c.V0 = c.V0 & c.FP;
                c.V0 = c.V0 | c.V1;
                a.WriteU32(c.A0, c.V0);
                // After linking, the packet's top byte becomes 6 and its byte at +7 becomes 50. T3
                // and A1 have both moved on by the 28-byte packet size.
                c.V0 = 6U;
                a.WriteU8(c.A1 - 4U, (byte)c.V0);
                c.V0 = 50U;
                a.WriteU8(c.A1, (byte)c.V0);
                c.A1 = c.A1 + 28U;
// The next face record is 16 bytes on, with the next flag word 4 bytes on. When S4 reaches -1 the
// group ends, and T2 takes the advanced T3.
after_7:
                c.T6 = c.T6 + 16U;
                c.T7 = c.T7 + 16U;
                c.V0 = c.S4 - 1U;
                c.S4 = c.V0;
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.S7 = 4294967295U;
                if(c.V0 != c.S7) {
                    c.S2 = c.S2 + 4U;
                    goto loop_5;
                }
                c.S2 = c.S2 + 4U;
                c.T2 = c.T3;
                goto after_12;
// Quad groups follow the triangle path but read four indices per 20-byte face record: T7, +2, +4
// and +6.
label_4:
                c.V0 = (uint)((int)c.V0 >> 16);
                c.T8 = c.T8 - c.V0;
                c.V0 = c.A0 - 1U;
                c.S4 = c.V0;
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.S7 = 4294967295U;
                if(c.V0 == c.S7) {
                    c.T3 = c.T2;
                    goto after_11;
                }
                c.T3 = c.T2;
                c.T6 = c.T7 + 6U;
                c.A2 = c.T2 + 7U;
            // Rtpt transforms the vertices for indices 0, 1 and 3 into T3+8, +16 and +24. The
            // index-2 vertex (T5) goes through Rtps and lands at T3+32. The depth registers 16 to
            // 19 then line up with S3, T4, A1 and T5, which is how SP+136..148 are paired below.
            loop_9:
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU16(c.T7);
                c.A1 = a.ReadU32(c.S6 + 20U);
                c.V1 = a.ReadU16(c.T6 - 4U);
                c.A0 = a.ReadU16(c.T6 - 2U);
                c.V0 = c.V0 << 4;
                c.S3 = c.A1 + c.V0;
                c.V1 = c.V1 << 4;
                c.T4 = c.A1 + c.V1;
                c.A0 = c.A0 << 4;
                c.T5 = c.A1 + c.A0;
                c.A0 = c.S3 + 8U;
                c.V0 = a.ReadU16(c.T6);
                c.V1 = c.T4 + 8U;
                c.V0 = c.V0 << 4;
                c.A1 = c.A1 + c.V0;
                c.V0 = c.A1 + 8U;
                gteValue = a.ReadU32(c.A0);
                Gte.Write(0, gteValue);
                gteValue = a.ReadU32(c.A0 + 4U);
                Gte.Write(1, gteValue);
                gteValue = a.ReadU32(c.V1);
                Gte.Write(2, gteValue);
                gteValue = a.ReadU32(c.V1 + 4U);
                Gte.Write(3, gteValue);
                gteValue = a.ReadU32(c.V0);
                Gte.Write(4, gteValue);
                gteValue = a.ReadU32(c.V0 + 4U);
                Gte.Write(5, gteValue);
                Gte.Rtpt(12, false);
                c.V1 = a.ReadU32(c.S2);
                c.V0 = 1U;
                if(c.V1 != c.V0) {
                    c.A0 = 2U;
                } else {
                    c.A0 = 2U;
                    c.A0 = c.V0;
                    c.T0 = c.S6 + 268U;
                    goto label_7;
                }
                c.T0 = c.S6 + 272U;
label_7:
                gteValue = Gte.Read(12);
                a.WriteU32(c.T3 + 8U, gteValue);
                gteValue = Gte.Read(13);
                a.WriteU32(c.T3 + 16U, gteValue);
                gteValue = Gte.Read(14);
                a.WriteU32(c.T3 + 24U, gteValue);
                c.V0 = c.T5 + 8U;
                gteValue = a.ReadU32(c.V0);
                Gte.Write(0, gteValue);
                gteValue = a.ReadU32(c.V0 + 4U);
                Gte.Write(1, gteValue);
                Gte.Rtps(12, false);
                c.V0 = c.T3 + 32U;
                gteValue = Gte.Read(14);
                a.WriteU32(c.V0, gteValue);
                gteValue = Gte.Read(16);
                a.WriteU32(c.T9, gteValue);
                gteValue = Gte.Read(17);
                a.WriteU32(c.T9 + 4U, gteValue);
                gteValue = Gte.Read(18);
                a.WriteU32(c.T9 + 8U, gteValue);
                gteValue = Gte.Read(19);
                a.WriteU32(c.T9 + 12U, gteValue);
                // Quads use the triangle reject rule over four x halves (+8, +16, +24, +32) and
                // four y halves.
                c.V0 = (uint)((short)a.ReadU16(c.A2 + 1U));
                if((int)c.V0 < 0) {
                    c.V0 = (uint)((short)a.ReadU16(c.A2 + 9U));
                    if((int)c.V0 < 0) {
                        c.V0 = (uint)((short)a.ReadU16(c.A2 + 17U));
                        if((int)c.V0 < 0) {
                            c.V0 = (uint)((short)a.ReadU16(c.A2 + 25U));
                            if((int)c.V0 < 0) {
                                goto after_10;
                            }
                        }
                    }
                    c.V0 = (uint)((short)a.ReadU16(c.A2 + 1U));
                }
                c.V1 = 528482304U;
                c.V1 = (uint)((short)a.ReadU16(c.V1 + 152U));
                c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                if(c.V0 == 0U) {
                    c.V0 = (uint)((short)a.ReadU16(c.A2 + 9U));
                    c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                    if(c.V0 == 0U) {
                        c.V0 = (uint)((short)a.ReadU16(c.A2 + 17U));
                        c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                        if(c.V0 == 0U) {
                            c.V0 = (uint)((short)a.ReadU16(c.A2 + 25U));
                            c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                            if(c.V0 == 0U) {
                                goto after_10;
                            }
                        }
                    }
                }
                c.V0 = (uint)((short)a.ReadU16(c.A2 + 3U));
                if((int)c.V0 < 0) {
                    c.V0 = (uint)((short)a.ReadU16(c.A2 + 11U));
                    if((int)c.V0 < 0) {
                        c.V0 = (uint)((short)a.ReadU16(c.A2 + 19U));
                        if((int)c.V0 < 0) {
                            c.V0 = (uint)((short)a.ReadU16(c.A2 + 27U));
                            if((int)c.V0 < 0) {
                                goto after_10;
                            }
                        }
                    }
                    c.V0 = (uint)((short)a.ReadU16(c.A2 + 3U));
                }
                c.V1 = 528482304U;
                c.V1 = (uint)((short)a.ReadU16(c.V1 + 154U));
                c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                if(c.V0 != 0U) {
                    // S0 = 3 is set before the remaining y checks so that, if the face is kept,
                    // the clamp loop covers four depth words from SP+148 down.
                    c.S0 = 3U;
                } else {
                    c.S0 = 3U;
                    c.V0 = (uint)((short)a.ReadU16(c.A2 + 11U));
                    c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                    if(c.V0 == 0U) {
                        c.V0 = (uint)((short)a.ReadU16(c.A2 + 19U));
                        c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                        if(c.V0 == 0U) {
                            c.V0 = (uint)((short)a.ReadU16(c.A2 + 27U));
                            c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                            if(c.V0 == 0U) {
                                goto after_10;
                            }
                        }
                    }
                }
                c.V1 = c.T9 + 12U;
loop_11:
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.V1);
                c.S7 = a.ReadU32(c.SP + 192U);
                c.V0 = c.V0 - c.S7;
                if((int)c.V0 >= 0) {
                    a.WriteU32(c.V1, c.V0);
                    if((int)c.V0 > (int)c.S5) {
                        goto label_8;
                    }
                    goto after_13;
                }
                a.WriteU32(c.V1, c.V0);
                a.WriteU32(c.V1, 0U);
                goto after_13;
label_8:
                a.WriteU32(c.V1, c.S5);
after_13:
                c.S0 = c.S0 - 1U;
                if((int)c.S0 < 0) {
                    goto after_14;
                }
                c.V1 = c.V1 - 4U;
                goto loop_11;
after_14:
                c.V1 = c.V1 - 4U;
                c.V1 = a.ReadU32(c.S3 + 4U);
                c.V0 = a.ReadU32(c.SP + 136U);
                {
                    long mulintermediate = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)mulintermediate;
                    c.HI = (uint)(mulintermediate >> 32);
                }
                c.S7 = c.LO;
                c.V1 = c.S7 >> 16;
                c.V0 = (uint)((c.V1 < 256U) ? 1 : 0);
                if(c.V0 == 0U) {
                    c.V1 = 255U;
                }
                c.A3 = a.ReadU8(c.S6 + 278U);
                c.V0 = a.ReadU32(c.SP + 140U);
                a.WriteU8(c.SP + 152U, (byte)c.V1);
                c.T2 = c.V1 ^ c.A3;
                a.WriteU8(c.SP + 152U, (byte)c.T2);
                c.V1 = a.ReadU32(c.T4 + 4U);
                {
                    long mulintermediate = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)mulintermediate;
                    c.HI = (uint)(mulintermediate >> 32);
                }
                c.S7 = c.LO;
                c.V1 = c.S7 >> 16;
                c.V0 = (uint)((c.V1 < 256U) ? 1 : 0);
                if(c.V0 != 0U) {
                    c.T1 = c.V1 ^ c.A3;
                } else {
                    c.T1 = c.V1 ^ c.A3;
                    c.V1 = 255U;
                    c.T1 = c.V1 ^ c.A3;
                }
                a.WriteU8(c.SP + 153U, (byte)c.T1);
                // A1 still holds the fourth-index vertex record here and is only then reused for
                // its fade byte.
                c.V1 = a.ReadU32(c.A1 + 4U);
                c.V0 = a.ReadU32(c.SP + 144U);
                {
                    long mulintermediate = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)mulintermediate;
                    c.HI = (uint)(mulintermediate >> 32);
                }
                c.S7 = c.LO;
                c.V1 = c.S7 >> 16;
                c.V0 = (uint)((c.V1 < 256U) ? 1 : 0);
                if(c.V0 != 0U) {
                    c.A1 = c.V1 ^ c.A3;
                } else {
                    c.A1 = c.V1 ^ c.A3;
                    c.V1 = 255U;
                    c.A1 = c.V1 ^ c.A3;
                }
                a.WriteU8(c.SP + 154U, (byte)c.A1);
                c.V1 = a.ReadU32(c.T5 + 4U);
                c.V0 = a.ReadU32(c.SP + 148U);
                {
                    long mulintermediate = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)mulintermediate;
                    c.HI = (uint)(mulintermediate >> 32);
                }
                c.S7 = c.LO;
                c.V1 = c.S7 >> 16;
                c.V0 = (uint)((c.V1 < 256U) ? 1 : 0);
                if(c.V0 != 0U) {
                    c.V1 = c.V1 ^ c.A3;
                } else {
                    c.V1 = c.V1 ^ c.A3;
                    c.V1 = 255U;
                    c.V1 = c.V1 ^ c.A3;
                }
                // The quad is dropped only when all four fade bytes are 0.
                c.V0 = c.T2 & 255U;
                if(c.V0 != 0U) {
                    a.WriteU8(c.SP + 155U, (byte)c.V1);
                } else {
                    a.WriteU8(c.SP + 155U, (byte)c.V1);
                    c.V0 = c.T1 & 255U;
                    if(c.V0 != 0U) {
                        c.V0 = c.A1 & 255U;
                    } else {
                        c.V0 = c.A1 & 255U;
                        if(c.V0 != 0U) {
                            c.V0 = c.V1 & 255U;
                        } else {
                            c.V0 = c.V1 & 255U;
                            if(c.V0 == 0U) {
                                goto after_10;
                            }
                        }
                    }
                }
                // The four colours go to T3+4, +12, +20 and +28, each just below its position
                // word.
                c.V0 = a.ReadU8(c.SP + 152U);
                c.V1 = a.ReadU8(c.T0);
                c.V0 = c.V0 & c.V1;
                a.WriteU8(c.A2 - 3U, (byte)c.V0);
                c.V0 = a.ReadU8(c.SP + 152U);
                c.V1 = a.ReadU8(c.T0 + 1U);
                c.V0 = c.V0 & c.V1;
                a.WriteU8(c.A2 - 2U, (byte)c.V0);
                c.V0 = a.ReadU8(c.SP + 152U);
                c.V1 = a.ReadU8(c.T0 + 2U);
                c.V0 = c.V0 & c.V1;
                a.WriteU8(c.A2 - 1U, (byte)c.V0);
                c.V0 = a.ReadU8(c.SP + 153U);
                c.V1 = a.ReadU8(c.T0);
                c.V0 = c.V0 & c.V1;
                a.WriteU8(c.A2 + 5U, (byte)c.V0);
                c.V0 = a.ReadU8(c.SP + 153U);
                c.V1 = a.ReadU8(c.T0 + 1U);
                c.V0 = c.V0 & c.V1;
                a.WriteU8(c.A2 + 6U, (byte)c.V0);
                c.V0 = a.ReadU8(c.SP + 153U);
                c.V1 = a.ReadU8(c.T0 + 2U);
                c.V0 = c.V0 & c.V1;
                a.WriteU8(c.A2 + 7U, (byte)c.V0);
                c.V0 = a.ReadU8(c.SP + 154U);
                c.V1 = a.ReadU8(c.T0);
                c.V0 = c.V0 & c.V1;
                a.WriteU8(c.A2 + 13U, (byte)c.V0);
                c.V0 = a.ReadU8(c.SP + 154U);
                c.V1 = a.ReadU8(c.T0 + 1U);
                c.V0 = c.V0 & c.V1;
                a.WriteU8(c.A2 + 14U, (byte)c.V0);
                c.V0 = a.ReadU8(c.SP + 154U);
                c.V1 = a.ReadU8(c.T0 + 2U);
                c.V0 = c.V0 & c.V1;
                a.WriteU8(c.A2 + 15U, (byte)c.V0);
                c.V0 = a.ReadU8(c.SP + 155U);
                c.V1 = a.ReadU8(c.T0);
                c.V0 = c.V0 & c.V1;
                a.WriteU8(c.A2 + 21U, (byte)c.V0);
                c.V0 = a.ReadU8(c.SP + 155U);
                c.V1 = a.ReadU8(c.T0 + 1U);
                c.V0 = c.V0 & c.V1;
                a.WriteU8(c.A2 + 22U, (byte)c.V0);
                c.V0 = a.ReadU8(c.SP + 155U);
                c.V1 = a.ReadU8(c.T0 + 2U);
                c.V0 = c.V0 & c.V1;
                a.WriteU8(c.A2 + 23U, (byte)c.V0);
                // Quads are linked the same way. The packet is 36 bytes, its top byte becomes 8
                // and its byte at +7 becomes 58.
                c.V0 = 528482304U;
                c.V0 = a.ReadU32(c.V0 + 156U);
                c.A0 = c.A0 << 2;
                c.A0 = c.A0 + c.V0;
                c.V0 = a.ReadU32(c.T3);
                c.V1 = a.ReadU32(c.A0);
                c.V0 = c.V0 & c.FP;
                c.V1 = c.V1 & c.S1;
                c.V0 = c.V0 | c.V1;
                c.V1 = c.T3 & c.S1;
                a.WriteU32(c.T3, c.V0);
                c.V0 = a.ReadU32(c.A0);
                c.T3 = c.T3 + 36U;
                c.V0 = c.V0 & c.FP;
                c.V0 = c.V0 | c.V1;
                a.WriteU32(c.A0, c.V0);
                c.V0 = 8U;
                a.WriteU8(c.A2 - 4U, (byte)c.V0);
                c.V0 = 58U;
                a.WriteU8(c.A2, (byte)c.V0);
                c.A2 = c.A2 + 36U;
// Quad face records are 20 bytes apart, and flag words stay 4 bytes apart.
after_10:
                c.T6 = c.T6 + 20U;
                c.T7 = c.T7 + 20U;
                c.V0 = c.S4 - 1U;
                c.S4 = c.V0;
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.S7 = 4294967295U;
                if(c.V0 != c.S7) {
                    c.S2 = c.S2 + 4U;
                    goto loop_9;
                }
                c.S2 = c.S2 + 4U;
// T2 takes the cursor after each group so the next group appends after it.
after_11:
                c.T2 = c.T3;
after_12:
                if(c.T8 != 0U) {
                    goto loop_3;
                }
            }
            // The final cursor is written back to +16 of the fixed block, where it was read. The
            // word at +4 there, times 32, picks a node in each of two arrays 64 bytes apart
            // starting at base+4084; index 1, for example, picks base+4084+32 and base+4084+96.
            c.T0 = 16711680U;
            c.T0 = c.T0 | 65535U;
            c.A2 = 2148466688U;
            c.A2 = c.A2 + 4084U;
            c.A0 = 528482304U;
            c.A0 = a.ReadU32(c.A0 + 4U);
            c.A3 = 528482304U;
            c.A3 = a.ReadU32(c.A3 + 156U);
            c.T1 = 4278190080U;
            c.At = 528482304U;
            a.WriteU32(c.At + 16U, c.T2);
            // The two chosen nodes go into slots 1 and 2 with the same head insertion as faces.
            // Because they are inserted last, each ends up ahead of every face packet linked in
            // this call.
            c.A0 = c.A0 << 5;
            c.A1 = c.A0 + c.A2;
            c.A2 = c.A2 + 64U;
            c.A0 = c.A0 + c.A2;
            c.V1 = a.ReadU32(c.A1);
            c.V0 = a.ReadU32(c.A3 + 4U);
            c.V1 = c.V1 & c.T1;
            c.V0 = c.V0 & c.T0;
            c.V1 = c.V1 | c.V0;
            a.WriteU32(c.A1, c.V1);
            c.V0 = a.ReadU32(c.A3 + 4U);
            c.A1 = c.A1 & c.T0;
            c.V0 = c.V0 & c.T1;
            c.V0 = c.V0 | c.A1;
            a.WriteU32(c.A3 + 4U, c.V0);
            c.V1 = a.ReadU32(c.A0);
            c.V0 = a.ReadU32(c.A3 + 8U);
            c.V1 = c.V1 & c.T1;
            c.V0 = c.V0 & c.T0;
            c.V1 = c.V1 | c.V0;
            a.WriteU32(c.A0, c.V1);
            c.V0 = a.ReadU32(c.A3 + 8U);
            c.A0 = c.A0 & c.T0;
            c.V0 = c.V0 & c.T1;
            c.V0 = c.V0 | c.A0;
            a.WriteU32(c.A3 + 8U, c.V0);
            // RA, FP and S7..S0 are reloaded from SP+200..236 and SP rises by 240. Nothing here
            // reserves that area, so it must already be in place on entry, along with the values
            // in S2, S4, S5 and S6.
            c.RA = a.ReadU32(c.SP + 236U);
            c.FP = a.ReadU32(c.SP + 232U);
            c.S7 = a.ReadU32(c.SP + 228U);
            c.S6 = a.ReadU32(c.SP + 224U);
            c.S5 = a.ReadU32(c.SP + 220U);
            c.S4 = a.ReadU32(c.SP + 216U);
            c.S3 = a.ReadU32(c.SP + 212U);
            c.S2 = a.ReadU32(c.SP + 208U);
            c.S1 = a.ReadU32(c.SP + 204U);
            c.S0 = a.ReadU32(c.SP + 200U);
            c.SP = c.SP + 240U;
        }
    }
}
