/*
 * Turns runs of indexed triangle and quad face records into GPU polygon packets. For each face,
 * the routines look up vertex positions by 16-bit index (index×8 bytes into the vertex array) and
 * project them with the GTE. Faces that fail the winding, depth-range or screen-Y tests are
 * dropped. A kept face can have its colour lit from its normal, then fills a 32- or 40-byte packet
 * that is linked into an ordering-table slot chosen by scaled average depth. Both routines share a
 * work structure passed as the fifth argument: slots +0..+12 hold the current face's vertex
 * pointers, which each pass refills for the next face right after projecting, and other slots hold
 * the table base, depth shift, offset, bounds, last winding and depth, a resume pointer and a
 * counter. The face count is the halfword just before the first record; the advanced packet cursor
 * is written to a fixed address +16 on return.
 */
using System.Runtime.CompilerServices;

using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Hle;

namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// Emits textured-triangle packets for a run of 24-byte records. Inputs are A0 vertex
        /// array, A1 normal array, A2 first record, A3 packet cursor, and stack words at the
        /// caller's SP+16/+20/+24: work structure, NCDS-versus-NCCS selector, and flag word. Flag
        /// bits as used here: 2 keeps back faces, 2 and 4 together flip the normal of back faces, 8
        /// or 16 set bit 1 of the colour's top byte, and 32 skips lighting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B59C8(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            uint value;
            uint address;
            // The 48-byte frame holds S0-S6 at +16..+40, the working colour word at SP+0 and a
            // negated normal at SP+8..+13.
            c.SP = c.SP - 48u;
            // T7 is the vertex base, T3 the record cursor and T1 the packet cursor; A2 and A3 are
            // later rebased for field access.
            c.T7 = c.A0;
            c.T3 = c.A2;
            c.T1 = c.A3;
            a.WriteU32(c.SP + 40u, c.S6);
            a.WriteU32(c.SP + 36u, c.S5);
            a.WriteU32(c.SP + 32u, c.S4);
            a.WriteU32(c.SP + 28u, c.S3);
            a.WriteU32(c.SP + 24u, c.S2);
            a.WriteU32(c.SP + 20u, c.S1);
            a.WriteU32(c.SP + 16u, c.S0);
            c.V0 = a.ReadU16(c.T3);
            // The face count is the unsigned halfword two bytes before the first record.
            c.T2 = a.ReadU16(c.T3 - 2u);
            // The fifth argument sits at the caller's SP+16, which is SP+64 after this 48-byte
            // frame.
            c.T0 = a.ReadU32(c.SP + 64u);
            c.T5 = 528482304u;
            // The Y limit for the screen test is read once as an unsigned halfword from a fixed
            // address +154 and held in T5.
            c.T5 = a.ReadU16(c.T5 + 154u);
            // Each vertex entry is 8 bytes, so index 5 points at T7+40.
            c.V0 = c.V0 << 3;
            c.V0 = c.T7 + c.V0;
            c.V1 = c.T2;
            a.WriteU32(c.T0 + 0u, c.V0);
            c.V0 = a.ReadU16(c.T3 + 2u);
            // T8 is the ordering-table base (+32), S2 the depth shift (+36), S1 the exclusive
            // upper bound (+40) and S0 the inclusive lower bound (+44).
            c.T8 = a.ReadU32(c.T0 + 32u);
            c.S2 = a.ReadU16(c.T0 + 36u);
            c.S1 = a.ReadU32(c.T0 + 40u);
            c.V0 = c.V0 << 3;
            c.V0 = c.T7 + c.V0;
            a.WriteU32(c.T0 + 4u, c.V0);
            c.V0 = a.ReadU16(c.T3 + 4u);
            c.S0 = a.ReadU32(c.T0 + 44u);
            c.V0 = c.V0 << 3;
            c.V0 = c.T7 + c.V0;
            a.WriteU32(c.T0 + 8u, c.V0);
            c.S3 = a.ReadU32(c.SP + 68u);
            // T6 is the flag word, tested per face.
            c.T6 = a.ReadU32(c.SP + 72u);
            // With a count of zero, no face is drawn, +68 is left as it was, +64 gets the first
            // record pointer, and the unchanged packet cursor is still published.
            if (c.V1 == 0u) {
                c.T2 = c.T2 - 1u;
            } else {
                // T2 counts the faces left after the current one; a count of 3 runs three passes
                // with T2 at 2, 1 and 0.
                c.T2 = c.T2 - 1u;
                // These masks split a tag word into its low 24-bit link (0x00FFFFFF) and its top
                // byte (0xFF000000).
                c.T4 = 16711680u;
                c.T4 = c.T4 | 65535u;
                c.T9 = 4278190080u;
                // A2 becomes record+16 and A3 packet+28, so record and packet fields sit at fixed
                // offsets around them; for example, A2+8 is the next record's first index and
                // A3-18 is packet+10.
                c.A2 = c.A2 + 16u;
                c.A3 = c.A3 + 28u;
                while (true) {
                    // Lets the runtime service pending interrupts once per face.
                    Interrupts.Poll(c, m);
                    // Loads the three vertices into GTE V0-V2 (data registers 0-5, two words each)
                    // from the pointers prepared by the previous pass or by the setup.
                    c.S4 = a.ReadU32(c.T0 + 0u);
                    c.S5 = a.ReadU32(c.T0 + 4u);
                    c.S6 = a.ReadU32(c.T0 + 8u);
                    value = a.ReadU32(c.S4 + 0u);
                    ZalriVel.Runtime.Gte.Write(0, value);
                    value = a.ReadU32(c.S4 + 4u);
                    ZalriVel.Runtime.Gte.Write(1, value);
                    value = a.ReadU32(c.S5 + 0u);
                    ZalriVel.Runtime.Gte.Write(2, value);
                    value = a.ReadU32(c.S5 + 4u);
                    ZalriVel.Runtime.Gte.Write(3, value);
                    value = a.ReadU32(c.S6 + 0u);
                    ZalriVel.Runtime.Gte.Write(4, value);
                    value = a.ReadU32(c.S6 + 4u);
                    ZalriVel.Runtime.Gte.Write(5, value);
                    // RTPT projects all three vertices, leaving screen XY in SXY0-2 (registers
                    // 12-14) and depths in SZ1-3.
                    ZalriVel.Runtime.Hle.NativeProjection.Rtpt(12, false);
                    // The next face's indices are fetched now, because the GTE already holds this
                    // face and the slots are free. On the last pass, this reads the record just
                    // past the run and leaves those pointers in the slots.
                    c.V0 = a.ReadU16(c.A2 + 8u);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.T7 + c.V0;
                    a.WriteU32(c.T0 + 0u, c.V0);
                    c.V0 = a.ReadU16(c.A2 + 10u);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.T7 + c.V0;
                    a.WriteU32(c.T0 + 4u, c.V0);
                    c.V0 = a.ReadU16(c.A2 + 12u);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.T7 + c.V0;
                    a.WriteU32(c.T0 + 8u, c.V0);
                    // NCLIP puts the signed area of the projected triangle, which gives its
                    // winding, in MAC0 (register 24).
                    ZalriVel.Runtime.Gte.Nclip();
                    // The colour word at record+20 is copied to SP+0, so it can be altered without
                    // touching the record.
                    c.V0 = a.ReadU32(c.A2 + 4u);
                    a.WriteU32(c.SP + 0u, c.V0);
                    // If either flag bit 8 or 16 is set, bit 1 of the colour word's top byte is
                    // set.
                    c.V0 = c.T6 & 24u;
                    if (c.V0 != 0u) {
                        c.V0 = a.ReadU8(c.SP + 3u);
                        c.V0 = c.V0 | 2u;
                        a.WriteU8(c.SP + 3u, (byte)c.V0);
                    }
                    // The colour goes to RGBC (register 6), the colour input that NCDS/NCCS read
                    // later.
                    value = a.ReadU32(c.SP + 0u);
                    ZalriVel.Runtime.Gte.Write(6, value);
                    // The winding is kept at +52 for the back-face lighting check further down.
                    c.V0 = c.T0 + 52u;
                    value = ZalriVel.Runtime.Gte.Read(24);
                    a.WriteU32(c.V0 + 0u, value);
                    // Unless flag bit 2 is set, a face with winding <= 0 is skipped; this includes
                    // zero-area faces.
                    c.V0 = c.T6 & 2u;
                    if (c.V0 == 0u) {
                        c.V0 = a.ReadU32(c.T0 + 52u);
                        if ((int)(c.V0) <= 0) {
                            goto L2;
                        }
                    }
                    // AVSZ3 averages SZ1-SZ3 with the GTE's scale factor into OTZ (register 7).
                    ZalriVel.Runtime.Gte.Avsz3();
                    c.V0 = c.T0 + 56u;
                    value = ZalriVel.Runtime.Gte.Read(7);
                    a.WriteU32(c.V0 + 0u, value);
                    // The table depth is z = (OTZ >> shift) + offset, using an arithmetic shift
                    // taken mod 32 and the signed halfword at +38. For example, OTZ 400, shift 2
                    // and offset 10 give 110.
                    c.V0 = a.ReadU32(c.T0 + 56u);
                    c.V1 = (uint)(short)a.ReadU16(c.T0 + 38u);
                    c.V0 = (uint)((int)(c.V0) >> ((int)c.S2 & 0x1F));
                    c.V1 = c.V0 + c.V1;
                    // z is stored at +56 either way, but the face goes on only when lower <= z <
                    // upper, compared as signed values.
                    c.V0 = (uint)((int)(c.V1) < (int)(c.S0) ? 1 : 0);
                    if (c.V0 != 0u) {
                        a.WriteU32(c.T0 + 56u, c.V1);
                    } else {
                        a.WriteU32(c.T0 + 56u, c.V1);
                        c.V0 = (uint)((int)(c.V1) < (int)(c.S1) ? 1 : 0);
                        if (c.V0 != 0u) {
                            // Screen XY of the three vertices go to packet +8, +16 and +24,
                            // written both to memory and through NativeProjection.Store with their
                            // GTE register numbers.
                            value = ZalriVel.Runtime.Gte.Read(12);
                            address = c.T1 + 8u;
                            a.WriteU32(address, value);
                            ZalriVel.Runtime.Hle.NativeProjection.Store(12, address, value, false);
                            value = ZalriVel.Runtime.Gte.Read(13);
                            address = c.T1 + 16u;
                            a.WriteU32(address, value);
                            ZalriVel.Runtime.Hle.NativeProjection.Store(13, address, value, false);
                            value = ZalriVel.Runtime.Gte.Read(14);
                            address = c.T1 + 24u;
                            a.WriteU32(address, value);
                            ZalriVel.Runtime.Hle.NativeProjection.Store(14, address, value, false);
                            // The screen test reads the signed Y halves at packet +10, +18 and
                            // +26. It drops the face only when all three Y are negative or all
                            // three are >= the limit. With a limit of 100, Ys of -5, 150 and 40
                            // keep the face, while 120, 130 and 200 drop it.
                            c.V0 = (uint)(short)a.ReadU16(c.A3 - 18u);
                            if ((int)(c.V0) >= 0) {
                                c.V0 = (uint)((int)(c.V0) < (int)(c.T5) ? 1 : 0);
                            } else {
                                c.V0 = (uint)((int)(c.V0) < (int)(c.T5) ? 1 : 0);
                                c.V0 = (uint)(short)a.ReadU16(c.A3 - 10u);
                                if ((int)(c.V0) < 0) {
                                    c.V0 = (uint)(short)a.ReadU16(c.A3 - 2u);
                                    if ((int)(c.V0) < 0) {
                                        goto L2;
                                    }
                                }
                                c.V0 = (uint)(short)a.ReadU16(c.A3 - 18u);
                                c.V0 = (uint)((int)(c.V0) < (int)(c.T5) ? 1 : 0);
                            }
                            if (c.V0 != 0u) {
                                // Whichever way the Y test passes, V0 ends up holding flag bit 32
                                // for the lighting choice.
                                c.V0 = c.T6 & 32u;
                            } else {
                                c.V0 = c.T6 & 32u;
                                c.V0 = (uint)(short)a.ReadU16(c.A3 - 10u);
                                c.V0 = (uint)((int)(c.V0) < (int)(c.T5) ? 1 : 0);
                                if (c.V0 != 0u) {
                                    c.V0 = c.T6 & 32u;
                                } else {
                                    c.V0 = c.T6 & 32u;
                                    c.V0 = (uint)(short)a.ReadU16(c.A3 - 2u);
                                    c.V0 = (uint)((int)(c.V0) < (int)(c.T5) ? 1 : 0);
                                    if (c.V0 == 0u) {
                                        c.V0 = c.T6 & 32u;
                                        goto L2;
                                    }
                                    c.V0 = c.T6 & 32u;
                                }
                            }
                            // When flag bit 32 is set, no lighting is done and the adjusted colour
                            // word is copied to packet +4.
                            if (c.V0 != 0u) {
                                c.V1 = c.T6 & 6u;
                            } else {
                                // With flag bits 2 and 4 both set and a winding <= 0, each normal
                                // component is negated into SP+8..+12 and loaded as V0 instead of
                                // the stored normal.
                                c.V1 = c.T6 & 6u;
                                c.V0 = 6u;
                                if (c.V1 == c.V0) {
                                    c.V0 = a.ReadU32(c.T0 + 52u);
                                    if ((int)(c.V0) <= 0) {
                                        // The normal index is the halfword at record+6; normal
                                        // entries are 8 bytes from A1.
                                        c.V0 = a.ReadU16(c.A2 - 10u);
                                        c.V0 = c.V0 << 3;
                                        c.V0 = c.V0 + c.A1;
                                        c.V0 = a.ReadU16(c.V0 + 0u);
                                        // Subtracting from zero negates the component, and the
                                        // halfword store keeps the low 16 bits; for example, 4096
                                        // becomes 0xF000.
                                        c.V0 = 0u - c.V0;
                                        a.WriteU16(c.SP + 8u, (ushort)c.V0);
                                        c.V0 = a.ReadU16(c.A2 - 10u);
                                        c.V0 = c.V0 << 3;
                                        c.V0 = c.V0 + c.A1;
                                        c.V0 = a.ReadU16(c.V0 + 2u);
                                        c.V0 = 0u - c.V0;
                                        a.WriteU16(c.SP + 10u, (ushort)c.V0);
                                        c.V0 = a.ReadU16(c.A2 - 10u);
                                        c.V0 = c.V0 << 3;
                                        c.V0 = c.V0 + c.A1;
                                        c.V0 = a.ReadU16(c.V0 + 4u);
                                        c.V0 = 0u - c.V0;
                                        a.WriteU16(c.SP + 12u, (ushort)c.V0);
                                        c.V0 = c.SP + 8u;
                                        value = a.ReadU32(c.V0 + 0u);
                                        ZalriVel.Runtime.Gte.Write(0, value);
                                        value = a.ReadU32(c.V0 + 4u);
                                        ZalriVel.Runtime.Gte.Write(1, value);
                                        goto L0;
                                    }
                                }
                                // In all other lit cases, the normal entry is loaded into V0 as
                                // stored.
                                c.V0 = a.ReadU16(c.A2 - 10u);
                                c.V0 = c.V0 << 3;
                                c.V0 = c.A1 + c.V0;
                                value = a.ReadU32(c.V0 + 0u);
                                ZalriVel.Runtime.Gte.Write(0, value);
                                value = a.ReadU32(c.V0 + 4u);
                                ZalriVel.Runtime.Gte.Write(1, value);
                                L0:
                                if (c.S3 != 0u) {
                                    ZalriVel.Runtime.Gte.NcdsOp(12, true);
                                    c.V0 = c.T1 + 4u;
                                } else {
                                    ZalriVel.Runtime.Gte.NccsOp(12, true);
                                    c.V0 = c.T1 + 4u;
                                }
                                value = ZalriVel.Runtime.Gte.Read(22);
                                a.WriteU32(c.V0 + 0u, value);
                                goto L1;
                            }
                            c.V0 = a.ReadU32(c.SP + 0u);
                            a.WriteU32(c.A3 - 24u, c.V0);
                            L1:
                            c.V0 = a.ReadU32(c.T0 + 56u);
                            c.V1 = a.ReadU32(c.T1 + 0u);
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 + c.T8;
                            c.V0 = a.ReadU32(c.V0 + 0u);
                            c.V1 = c.V1 & c.T9;
                            c.V0 = c.V0 & c.T4;
                            c.V1 = c.V1 | c.V0;
                            a.WriteU32(c.T1 + 0u, c.V1);
                            c.A0 = a.ReadU32(c.T0 + 56u);
                            c.A0 = c.A0 << 2;
                            c.A0 = c.A0 + c.T8;
                            c.V0 = a.ReadU32(c.A0 + 0u);
                            c.V1 = c.T1 & c.T4;
                            c.V0 = c.V0 & c.T9;
                            c.V0 = c.V0 | c.V1;
                            a.WriteU32(c.A0 + 0u, c.V0);
                            // The top byte of the tag is overwritten with 7, the word count after
                            // the tag: 1+7 words make 32 bytes, matching the cursor advance below.
                            c.V0 = 7u;
                            a.WriteU8(c.A3 - 25u, (byte)c.V0);
                            // Record words +8 and +12 go to packet +12 and +20, and the halfword
                            // at record+16 goes to packet +28.
                            c.V0 = a.ReadU32(c.A2 - 8u);
                            a.WriteU32(c.A3 - 16u, c.V0);
                            c.V0 = a.ReadU32(c.A2 - 4u);
                            a.WriteU32(c.A3 - 8u, c.V0);
                            c.V0 = a.ReadU16(c.A2 + 0u);
                            c.T1 = c.T1 + 32u;
                            a.WriteU16(c.A3 + 0u, (ushort)c.V0);
                            c.A3 = c.A3 + 32u;
                        }
                    }
                    L2:
                    c.A2 = c.A2 + 24u;
                    c.T3 = c.T3 + 24u;
                    // The counter at +68 drops by one per face, skipped faces included; the last
                    // decrement is stored after the loop exits.
                    c.V1 = c.T2;
                    c.V0 = a.ReadU32(c.T0 + 68u);
                    c.T2 = c.T2 - 1u;
                    c.V0 = c.V0 - 1u;
                    if (c.V1 == 0u) {
                        break;
                    }
                    a.WriteU32(c.T0 + 68u, c.V0);
                }
                a.WriteU32(c.T0 + 68u, c.V0);
            }
            // T3 now points past the processed records (start + count*24, so 3 faces give
            // start+72) and is stored at +64 for resuming.
            a.WriteU32(c.T0 + 64u, c.T3);
            c.S6 = a.ReadU32(c.SP + 40u);
            c.S5 = a.ReadU32(c.SP + 36u);
            c.S4 = a.ReadU32(c.SP + 32u);
            c.S3 = a.ReadU32(c.SP + 28u);
            c.S2 = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            // The advanced packet cursor is published at a fixed address +16; it is the routine's
            // only returned position for the packets.
            c.At = 528482304u;
            a.WriteU32(c.At + 16u, c.T1);
            c.SP = c.SP + 48u;
            return;
        }

        /// <summary>
        /// Emits textured-quad packets for a run of 28-byte records, with the same argument order
        /// and flag bits as the triangle routine. The stack words are read at SP+72/+76/+80 because
        /// the frame here is 56 bytes. Each quad is projected as RTPT on three corners plus RTPS on
        /// the fourth.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B5DA4(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            uint value;
            uint address;
            // The frame saves S0-S7, and SP+16 keeps the lower depth bound because S2 is reused as
            // a vertex pointer.
            c.SP = c.SP - 56u;
            c.T6 = c.A0;
            c.T3 = c.A2;
            c.T1 = c.A3;
            a.WriteU32(c.SP + 52u, c.S7);
            a.WriteU32(c.SP + 48u, c.S6);
            a.WriteU32(c.SP + 44u, c.S5);
            a.WriteU32(c.SP + 40u, c.S4);
            a.WriteU32(c.SP + 36u, c.S3);
            a.WriteU32(c.SP + 32u, c.S2);
            a.WriteU32(c.SP + 28u, c.S1);
            a.WriteU32(c.SP + 24u, c.S0);
            // The four indices at record +0..+6 fill work slots +0..+12.
            c.V0 = a.ReadU16(c.T3);
            c.T5 = a.ReadU16(c.T3 - 2u);
            c.T0 = a.ReadU32(c.SP + 72u);
            c.T4 = 528482304u;
            // T4 holds the same unsigned Y limit from a fixed address +154.
            c.T4 = a.ReadU16(c.T4 + 154u);
            c.V0 = c.V0 << 3;
            c.V0 = c.T6 + c.V0;
            c.V1 = c.T5;
            a.WriteU32(c.T0 + 0u, c.V0);
            c.V0 = a.ReadU16(c.T3 + 2u);
            // S0 is the table base, S4 the shift, S3 the upper bound, and the lower bound from +44
            // is spilled below.
            c.S0 = a.ReadU32(c.T0 + 32u);
            c.S4 = a.ReadU16(c.T0 + 36u);
            c.V0 = c.V0 << 3;
            c.V0 = c.T6 + c.V0;
            a.WriteU32(c.T0 + 4u, c.V0);
            c.V0 = a.ReadU16(c.T3 + 4u);
            c.S3 = a.ReadU32(c.T0 + 40u);
            c.V0 = c.V0 << 3;
            c.V0 = c.T6 + c.V0;
            a.WriteU32(c.T0 + 8u, c.V0);
            c.V0 = a.ReadU16(c.T3 + 6u);
            c.S2 = a.ReadU32(c.T0 + 44u);
            c.V0 = c.V0 << 3;
            c.V0 = c.T6 + c.V0;
            a.WriteU32(c.T0 + 12u, c.V0);
            c.S5 = a.ReadU32(c.SP + 76u);
            // S5 selects NCDS over NCCS, and T8 is the flag word.
            c.T8 = a.ReadU32(c.SP + 80u);
            c.T5 = c.T5 - 1u;
            if (c.V1 == 0u) {
                a.WriteU32(c.SP + 16u, c.S2);
            } else {
                a.WriteU32(c.SP + 16u, c.S2);
                // T9 addresses the winding slot, A2 becomes record+22 and A3 packet+28.
                c.T9 = c.T0 + 52u;
                c.T7 = 16711680u;
                c.T7 = c.T7 | 65535u;
                c.S1 = 4278190080u;
                c.A2 = c.A2 + 22u;
                c.A3 = c.A3 + 28u;
                while (true) {
                    Interrupts.Poll(c, m);
                    // RTPT projects the corners from slots +0, +4 and +12, which are record
                    // indices 0, 1 and 3.
                    c.S6 = a.ReadU32(c.T0 + 0u);
                    c.S7 = a.ReadU32(c.T0 + 4u);
                    c.S2 = a.ReadU32(c.T0 + 12u);
                    value = a.ReadU32(c.S6 + 0u);
                    ZalriVel.Runtime.Gte.Write(0, value);
                    value = a.ReadU32(c.S6 + 4u);
                    ZalriVel.Runtime.Gte.Write(1, value);
                    value = a.ReadU32(c.S7 + 0u);
                    ZalriVel.Runtime.Gte.Write(2, value);
                    value = a.ReadU32(c.S7 + 4u);
                    ZalriVel.Runtime.Gte.Write(3, value);
                    value = a.ReadU32(c.S2 + 0u);
                    ZalriVel.Runtime.Gte.Write(4, value);
                    value = a.ReadU32(c.S2 + 4u);
                    ZalriVel.Runtime.Gte.Write(5, value);
                    ZalriVel.Runtime.Hle.NativeProjection.Rtpt(12, false);
                    // Prefetches the next record's indices 0, 1 and 3 (record +28, +30 and +34).
                    // Slot +8 is refilled only after its vertex is loaded.
                    c.V0 = a.ReadU16(c.A2 + 6u);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.T6 + c.V0;
                    a.WriteU32(c.T0 + 0u, c.V0);
                    c.V0 = a.ReadU16(c.A2 + 8u);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.T6 + c.V0;
                    a.WriteU32(c.T0 + 4u, c.V0);
                    c.V0 = a.ReadU16(c.A2 + 12u);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.T6 + c.V0;
                    a.WriteU32(c.T0 + 12u, c.V0);
                    // NCLIP gives the winding of the triangle formed by indices 0, 1 and 3.
                    ZalriVel.Runtime.Gte.Nclip();
                    // T2 marks a back face for the lighting step and is cleared on every pass.
                    c.T2 = 0u;
                    // SXY0 is saved to packet+8 now, because the RTPS below shifts the screen FIFO
                    // and pushes this entry out.
                    c.V0 = c.T1 + 8u;
                    value = ZalriVel.Runtime.Gte.Read(12);
                    address = c.V0;
                    a.WriteU32(address, value);
                    ZalriVel.Runtime.Hle.NativeProjection.Store(12, address, value, false);
                    // Loads the index-2 corner into V0 before its slot is overwritten.
                    c.S6 = a.ReadU32(c.T0 + 8u);
                    value = a.ReadU32(c.S6 + 0u);
                    ZalriVel.Runtime.Gte.Write(0, value);
                    value = a.ReadU32(c.S6 + 4u);
                    ZalriVel.Runtime.Gte.Write(1, value);
                    // The winding is saved before RTPS, since RTPS also writes MAC0.
                    value = ZalriVel.Runtime.Gte.Read(24);
                    a.WriteU32(c.T9 + 0u, value);
                    // After RTPS, SXY0-2 hold indices 1, 3 and 2, and SZ0-3 hold all four depths
                    // for AVSZ4.
                    ZalriVel.Runtime.Hle.NativeProjection.Rtps(12, false);
                    c.V0 = a.ReadU16(c.A2 + 10u);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.T6 + c.V0;
                    a.WriteU32(c.T0 + 8u, c.V0);
                    // The colour word sits at record+24.
                    c.V0 = a.ReadU32(c.A2 + 2u);
                    a.WriteU32(c.SP + 0u, c.V0);
                    c.V0 = c.T8 & 24u;
                    if (c.V0 != 0u) {
                        c.V0 = a.ReadU8(c.SP + 3u);
                        c.V0 = c.V0 | 2u;
                        a.WriteU8(c.SP + 3u, (byte)c.V0);
                    }
                    value = a.ReadU32(c.SP + 0u);
                    ZalriVel.Runtime.Gte.Write(6, value);
                    c.V0 = a.ReadU32(c.T0 + 52u);
                    // A winding <= 0 triggers a second NCLIP on indices 1, 3 and 2, which replaces
                    // the value at +52. A second result >= 0 sets T2. The face is dropped only
                    // when T2 is set and flag bit 2 is clear. For example, -50 then 20 drops the
                    // face, while -50 then -20 keeps it with the normal unflipped.
                    if ((int)(c.V0) <= 0) {
                        ZalriVel.Runtime.Gte.Nclip();
                        value = ZalriVel.Runtime.Gte.Read(24);
                        a.WriteU32(c.T9 + 0u, value);
                        c.V0 = a.ReadU32(c.T0 + 52u);
                        if ((int)(c.V0) < 0) {
                            c.V0 = c.T8 & 2u;
                        } else {
                            c.V0 = c.T8 & 2u;
                            c.T2 = 1u;
                        }
                        if (c.V0 == 0u) {
                            if (c.T2 != 0u) {
                                goto L1;
                            }
                        }
                    }
                    // AVSZ4 averages SZ0-SZ3 into OTZ.
                    ZalriVel.Runtime.Gte.Avsz4();
                    c.V0 = c.T0 + 56u;
                    value = ZalriVel.Runtime.Gte.Read(7);
                    a.WriteU32(c.V0 + 0u, value);
                    c.V0 = a.ReadU32(c.T0 + 56u);
                    c.V1 = (uint)(short)a.ReadU16(c.T0 + 38u);
                    c.V0 = (uint)((int)(c.V0) >> ((int)c.S4 & 0x1F));
                    c.V1 = c.V0 + c.V1;
                    a.WriteU32(c.T0 + 56u, c.V1);
                    // The face is kept only when the spilled lower bound <= z < upper; z is
                    // already stored at +56.
                    c.S7 = a.ReadU32(c.SP + 16u);
                    c.V0 = (uint)((int)(c.V1) < (int)(c.S7) ? 1 : 0);
                    if (c.V0 != 0u) {
                        c.V0 = (uint)((int)(c.V1) < (int)(c.S3) ? 1 : 0);
                    } else {
                        c.V0 = (uint)((int)(c.V1) < (int)(c.S3) ? 1 : 0);
                        if (c.V0 == 0u) {
                            c.A0 = c.T1 + 16u;
                        } else {
                            c.A0 = c.T1 + 16u;
                            c.V1 = c.T1 + 24u;
                            c.V0 = c.T1 + 32u;
                            // Screen XY of indices 1, 3 and 2 go to packet +16, +24 and +32.
                            value = ZalriVel.Runtime.Gte.Read(12);
                            address = c.A0;
                            a.WriteU32(address, value);
                            ZalriVel.Runtime.Hle.NativeProjection.Store(12, address, value, false);
                            value = ZalriVel.Runtime.Gte.Read(13);
                            address = c.V1;
                            a.WriteU32(address, value);
                            ZalriVel.Runtime.Hle.NativeProjection.Store(13, address, value, false);
                            value = ZalriVel.Runtime.Gte.Read(14);
                            address = c.V0;
                            a.WriteU32(address, value);
                            ZalriVel.Runtime.Hle.NativeProjection.Store(14, address, value, false);
                            // Same screen test over four Ys (packet +10, +18, +26, +34): the quad
                            // is dropped only if all four are negative or all four are >= the
                            // limit.
                            c.V0 = (uint)(short)a.ReadU16(c.A3 - 18u);
                            if ((int)(c.V0) >= 0) {
                                c.V0 = (uint)((int)(c.V0) < (int)(c.T4) ? 1 : 0);
                            } else {
                                c.V0 = (uint)((int)(c.V0) < (int)(c.T4) ? 1 : 0);
                                c.V0 = (uint)(short)a.ReadU16(c.A3 - 10u);
                                if ((int)(c.V0) < 0) {
                                    c.V0 = (uint)(short)a.ReadU16(c.A3 - 2u);
                                    if ((int)(c.V0) < 0) {
                                        c.V0 = (uint)(short)a.ReadU16(c.A3 + 6u);
                                        if ((int)(c.V0) < 0) {
                                            goto L1;
                                        }
                                    }
                                }
                                c.V0 = (uint)(short)a.ReadU16(c.A3 - 18u);
                                c.V0 = (uint)((int)(c.V0) < (int)(c.T4) ? 1 : 0);
                            }
                            if (c.V0 != 0u) {
                                c.V0 = c.T8 & 32u;
                            } else {
                                c.V0 = c.T8 & 32u;
                                c.V0 = (uint)(short)a.ReadU16(c.A3 - 10u);
                                c.V0 = (uint)((int)(c.V0) < (int)(c.T4) ? 1 : 0);
                                if (c.V0 != 0u) {
                                    c.V0 = c.T8 & 32u;
                                } else {
                                    c.V0 = c.T8 & 32u;
                                    c.V0 = (uint)(short)a.ReadU16(c.A3 - 2u);
                                    c.V0 = (uint)((int)(c.V0) < (int)(c.T4) ? 1 : 0);
                                    if (c.V0 != 0u) {
                                        c.V0 = c.T8 & 32u;
                                    } else {
                                        c.V0 = c.T8 & 32u;
                                        c.V0 = (uint)(short)a.ReadU16(c.A3 + 6u);
                                        c.V0 = (uint)((int)(c.V0) < (int)(c.T4) ? 1 : 0);
                                        if (c.V0 == 0u) {
                                            c.V0 = c.T8 & 32u;
                                            goto L1;
                                        }
                                        c.V0 = c.T8 & 32u;
                                    }
                                }
                            }
                            if (c.V0 != 0u) {
                                c.V1 = c.T8 & 6u;
                            } else {
                                c.V1 = c.T8 & 6u;
                                c.V0 = 6u;
                                if (c.V1 == c.V0) {
                                    // The normal is flipped only when flag bits 2 and 4 are set
                                    // and T2 marked the face, which requires a first winding <= 0
                                    // and a second >= 0.
                                    if (c.T2 != 0u) {
                                        // The normal index is the halfword at record+8.
                                        c.V0 = a.ReadU16(c.A2 - 14u);
                                        c.V0 = c.V0 << 3;
                                        c.V0 = c.V0 + c.A1;
                                        c.V0 = a.ReadU16(c.V0 + 0u);
                                        c.V0 = 0u - c.V0;
                                        a.WriteU16(c.SP + 8u, (ushort)c.V0);
                                        c.V0 = a.ReadU16(c.A2 - 14u);
                                        c.V0 = c.V0 << 3;
                                        c.V0 = c.V0 + c.A1;
                                        c.V0 = a.ReadU16(c.V0 + 2u);
                                        c.V0 = 0u - c.V0;
                                        a.WriteU16(c.SP + 10u, (ushort)c.V0);
                                        c.V0 = a.ReadU16(c.A2 - 14u);
                                        c.V0 = c.V0 << 3;
                                        c.V0 = c.V0 + c.A1;
                                        c.V0 = a.ReadU16(c.V0 + 4u);
                                        c.V0 = 0u - c.V0;
                                        a.WriteU16(c.SP + 12u, (ushort)c.V0);
                                        c.V0 = c.SP + 8u;
                                        value = a.ReadU32(c.V0 + 0u);
                                        ZalriVel.Runtime.Gte.Write(0, value);
                                        value = a.ReadU32(c.V0 + 4u);
                                        ZalriVel.Runtime.Gte.Write(1, value);
                                        goto L0;
                                    }
                                }
                                c.V0 = a.ReadU16(c.A2 - 14u);
                                c.V0 = c.V0 << 3;
                                c.V0 = c.A1 + c.V0;
                                value = a.ReadU32(c.V0 + 0u);
                                ZalriVel.Runtime.Gte.Write(0, value);
                                value = a.ReadU32(c.V0 + 4u);
                                ZalriVel.Runtime.Gte.Write(1, value);
                                L0:
                                if (c.S5 != 0u) {
                                    ZalriVel.Runtime.Gte.NcdsOp(12, true);
                                    c.V0 = c.T1 + 4u;
                                } else {
                                    ZalriVel.Runtime.Gte.NccsOp(12, true);
                                    c.V0 = c.T1 + 4u;
                                }
                                value = ZalriVel.Runtime.Gte.Read(22);
                                a.WriteU32(c.V0 + 0u, value);
                                goto L2;
                            }
                            c.V0 = a.ReadU32(c.SP + 0u);
                            a.WriteU32(c.A3 - 24u, c.V0);
                            L2:
                            c.V0 = a.ReadU32(c.T0 + 56u);
                            c.V1 = a.ReadU32(c.T1 + 0u);
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 + c.S0;
                            c.V0 = a.ReadU32(c.V0 + 0u);
                            c.V1 = c.V1 & c.S1;
                            c.V0 = c.V0 & c.T7;
                            c.V1 = c.V1 | c.V0;
                            a.WriteU32(c.T1 + 0u, c.V1);
                            c.A0 = a.ReadU32(c.T0 + 56u);
                            c.A0 = c.A0 << 2;
                            c.A0 = c.A0 + c.S0;
                            c.V0 = a.ReadU32(c.A0 + 0u);
                            c.V1 = c.T1 & c.T7;
                            c.V0 = c.V0 & c.S1;
                            c.V0 = c.V0 | c.V1;
                            a.WriteU32(c.A0 + 0u, c.V0);
                            // A length byte of 9 means 10 words, which is 40 bytes and matches the
                            // cursor advance.
                            c.V0 = 9u;
                            a.WriteU8(c.A3 - 25u, (byte)c.V0);
                            // Record words +12 and +16 go to packet +12 and +20; halfwords at
                            // record +20 and +22 go to packet +36 and +28.
                            c.V0 = a.ReadU32(c.A2 - 10u);
                            a.WriteU32(c.A3 - 16u, c.V0);
                            c.V0 = a.ReadU32(c.A2 - 6u);
                            a.WriteU32(c.A3 - 8u, c.V0);
                            c.V0 = a.ReadU16(c.A2 - 2u);
                            a.WriteU16(c.A3 + 8u, (ushort)c.V0);
                            c.V0 = a.ReadU16(c.A2 + 0u);
                            c.T1 = c.T1 + 40u;
                            a.WriteU16(c.A3 + 0u, (ushort)c.V0);
                            c.A3 = c.A3 + 40u;
                        }
                    }
                    L1:
                    c.A2 = c.A2 + 28u;
                    c.T3 = c.T3 + 28u;
                    c.V1 = c.T5;
                    c.V0 = a.ReadU32(c.T0 + 68u);
                    c.T5 = c.T5 - 1u;
                    c.V0 = c.V0 - 1u;
                    if (c.V1 == 0u) {
                        break;
                    }
                    a.WriteU32(c.T0 + 68u, c.V0);
                }
                a.WriteU32(c.T0 + 68u, c.V0);
            }
            // The position after the last record (start + count*28) is stored at +64.
            a.WriteU32(c.T0 + 64u, c.T3);
            c.S7 = a.ReadU32(c.SP + 52u);
            c.S6 = a.ReadU32(c.SP + 48u);
            c.S5 = a.ReadU32(c.SP + 44u);
            c.S4 = a.ReadU32(c.SP + 40u);
            c.S3 = a.ReadU32(c.SP + 36u);
            c.S2 = a.ReadU32(c.SP + 32u);
            c.S1 = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.At = 528482304u;
            // Publishes the advanced packet cursor at a fixed address +16.
            a.WriteU32(c.At + 16u, c.T1);
            c.SP = c.SP + 56u;
            return;
        }
    }
}
