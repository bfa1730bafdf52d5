/*
 * Keeps a set of 48-byte element records for one object up to date and derives geometry from them.
 * The object pointer arrives in A0. The word at object +8 points to a header whose bytes give
 * counts and scales. The element array starts at the word at object +44. func_800967F4 writes a
 * byte into element +41, and func_800966E8 writes a byte into element +42 and rebuilds one
 * element's slice of the vertex array at object +28. func_80096034 walks the elements, runs both
 * vertex sets through the GTE, and writes a padded bounding box of the element positions as eight
 * corners to the array at object +40.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;


namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// A0 is the object (kept in S0) and A1 is a flag word (kept in FP, where only bit 0 is
        /// tested). The 144-byte frame holds the callee-saved registers at +104..+140, a 3x3 short
        /// matrix at +48..+65 and a 32-bit translation at +32/+36/+40. It also holds a short vector
        /// at +96..+101, per-axis short minimums at +80/+82/+84 and maximums at +88/+90/+92.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80096034(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.SP -= 144;
            mem.WriteU32(c.SP + 104, c.S0);
            c.S0 = c.A0;
            mem.WriteU32(c.SP + 136, c.FP);
            c.FP = c.A1;
            mem.WriteU32(c.SP + 112, c.S2);
            c.S2 = 0;
            // The matrix at SP+48 starts with 4096 on the diagonal and zero elsewhere. The word
            // writes at +48 and +56 set those shorts to 4096 and +50 and +58 to 0. The halfword at
            // +64 is the last diagonal entry, and the zero words at +52 and +60 clear the
            // remaining entries.
            c.V0 = 4096;
            mem.WriteU32(c.SP + 48, c.V0);
            mem.WriteU32(c.SP + 56, c.V0);
            mem.WriteU16(c.SP + 64, (ushort)c.V0);
            // Minimums start at 32767, the largest short, so any smaller translation replaces
            // them.
            c.V0 = 32767;
            mem.WriteU16(c.SP + 80, (ushort)c.V0);
            mem.WriteU16(c.SP + 82, (ushort)c.V0);
            mem.WriteU16(c.SP + 84, (ushort)c.V0);
            // The low 16 bits of this value are 0x8000, which reads back as -32768, the smallest
            // short. It seeds the maximums at +88..+92.
            c.V0 = 4294934528;
            mem.WriteU32(c.SP + 140, c.RA);
            mem.WriteU32(c.SP + 132, c.S7);
            mem.WriteU32(c.SP + 128, c.S6);
            mem.WriteU32(c.SP + 124, c.S5);
            mem.WriteU32(c.SP + 120, c.S4);
            mem.WriteU32(c.SP + 116, c.S3);
            mem.WriteU32(c.SP + 108, c.S1);
            // The translation accumulator and the +96 vector start at zero. The accumulator only
            // grows through the S2 != 0 path below, which adds into it.
            mem.WriteU32(c.SP + 32, 0);
            mem.WriteU32(c.SP + 36, 0);
            mem.WriteU32(c.SP + 40, 0);
            mem.WriteU32(c.SP + 96, 0);
            mem.WriteU16(c.SP + 100, 0);
            mem.WriteU32(c.SP + 52, 0);
            mem.WriteU32(c.SP + 60, 0);
            mem.WriteU16(c.SP + 88, (ushort)c.V0);
            mem.WriteU16(c.SP + 90, (ushort)c.V0);
            mem.WriteU16(c.SP + 92, (ushort)c.V0);
            // The loop bound is header byte +3 plus one, so S2 runs from 0 up to and including the
            // count. With a count of 2 the body runs three times.
            c.V0 = mem.ReadU32(c.S0 + 8);
            c.V0 = mem.ReadU8(c.V0 + 3);
            c.S5 = mem.ReadU32(c.S0 + 44);
            c.V0 += 1;
            if (c.V0 == 0) {
                c.S3 = c.S2;
            } else {
                // S5 walks the 48-byte element records, and S1 (element +42) and S4 (element +32)
                // move with it. S6 is a fixed 18-byte slot at S7+96: it is passed to the called
                // helpers and then read back as a matrix.
                c.S3 = c.S2;
                c.S7 = 528482304;
                c.S6 = c.S7 + 96;
                c.S1 = c.S5 + 42;
                c.S4 = c.S5 + 32;
                while (true) {
                    Interrupts.Poll(c, m);
                    // Bit 1 of the object's first byte picks the path. When it is clear, the
                    // transform comes from the helpers and the running translation. When it is
                    // set, the element's own matrix is loaded and the element's position relative
                    // to the first element is used.
                    c.V0 = mem.ReadU8(c.S0);
                    c.V0 = c.V0 & 2;
                    if (c.V0 == 0) {
                        // From the second element on, func_800A4880 is called with the SP+48
                        // matrix, the SP+96 vector and an output at SP+16. The three words it
                        // leaves at SP+16 are added into the accumulator.
                        if (c.S2 != 0) {
                            c.A0 = c.S4;
                            c.A1 = c.S6;
                            c.RA = 2148098376;
                            func_800A7A3C(c, m);
                            // When FP bit 0 is set, one more call on the SP+48 matrix and the S6
                            // slot runs before the vector step.
                            c.V0 = c.FP & 1;
                            if (c.V0 == 0) {
                                c.A0 = c.SP + 48;
                            } else {
                                c.A0 = c.SP + 48;
                                c.A1 = c.S6;
                                c.RA = 2148098396;
                                func_800A4F4C(c, m);
                            }
                            c.A0 = c.SP + 48;
                            c.A1 = c.SP + 96;
                            // S1-49 is byte +41 of the previous element: S1 is this element +42,
                            // and subtracting 49 lands 48+7 bytes back. It becomes the third short
                            // of the SP+96 vector, the only part of that vector that is ever
                            // non-zero.
                            c.V0 = mem.ReadU8(c.S1 - 49);
                            c.A2 = c.SP + 16;
                            mem.WriteU16(c.SP + 100, (ushort)c.V0);
                            c.RA = 2148098420;
                            func_800A4880(c, m);
                            c.T2 = 528482304;
                            c.T2 += 96;
                            c.V0 = mem.ReadU32(c.SP + 32);
                            c.V1 = mem.ReadU32(c.SP + 16);
                            c.A0 = mem.ReadU32(c.SP + 20);
                            c.A1 = mem.ReadU32(c.SP + 24);
                            c.V0 += c.V1;
                            mem.WriteU32(c.SP + 32, c.V0);
                            c.V0 = mem.ReadU32(c.SP + 36);
                            c.V1 = mem.ReadU32(c.SP + 40);
                            c.V0 += c.A0;
                            c.V1 += c.A1;
                            mem.WriteU32(c.SP + 36, c.V0);
                            mem.WriteU32(c.SP + 40, c.V1);
                            // The S6 slot goes into GTE control registers 0-4 (the rotation
                            // matrix); its five words carry the nine shorts.
                            c.T4 = mem.ReadU32(c.T2 + 0);
                            c.T5 = mem.ReadU32(c.T2 + 4);
                            Gte.WriteControl(0, c.T4, 2148098484);
                            Gte.WriteControl(1, c.T5, 2148098488);
                            c.T4 = mem.ReadU32(c.T2 + 8);
                            c.T5 = mem.ReadU32(c.T2 + 12);
                            c.T6 = mem.ReadU32(c.T2 + 16);
                            Gte.WriteControl(2, c.T4, 2148098504);
                            Gte.WriteControl(3, c.T5, 2148098508);
                            Gte.WriteControl(4, c.T6, 2148098512);
                        } else {
                            // On the first element no step has been accumulated yet, so only the
                            // helper call on element +32 comes before loading the S6 slot into the
                            // GTE.
                            c.A0 = c.S4;
                            c.A1 = c.S7 + 96;
                            c.RA = 2148098312;
                            func_800A7A3C(c, m);
                            c.T1 = 528482304;
                            c.T1 += 96;
                            c.T4 = mem.ReadU32(c.T1 + 0);
                            c.T5 = mem.ReadU32(c.T1 + 4);
                            Gte.WriteControl(0, c.T4, 2148098328);
                            Gte.WriteControl(1, c.T5, 2148098332);
                            c.T4 = mem.ReadU32(c.T1 + 8);
                            c.T5 = mem.ReadU32(c.T1 + 12);
                            c.T6 = mem.ReadU32(c.T1 + 16);
                            Gte.WriteControl(2, c.T4, 2148098348);
                            Gte.WriteControl(3, c.T5, 2148098352);
                            Gte.WriteControl(4, c.T6, 2148098356);
                        }
                        // Both branches of the clear-bit path finish the same way. The S6 slot's
                        // 18 bytes are copied into SP+48, so the next element's vector step uses
                        // this element's matrix. The accumulator then goes to GTE translation
                        // registers 5-7.
                        c.V0 = mem.ReadU32(c.S7 + 96);
                        c.V1 = mem.ReadU32(c.S6 + 4);
                        c.A0 = mem.ReadU32(c.S6 + 8);
                        c.A1 = mem.ReadU32(c.S6 + 12);
                        c.A2 = mem.ReadU16(c.S6 + 16);
                        c.T3 = mem.ReadU32(c.SP + 32);
                        c.T1 = mem.ReadU32(c.SP + 36);
                        c.T2 = mem.ReadU32(c.SP + 40);
                        mem.WriteU32(c.SP + 48, c.V0);
                        mem.WriteU32(c.SP + 52, c.V1);
                        mem.WriteU32(c.SP + 56, c.A0);
                        mem.WriteU32(c.SP + 60, c.A1);
                        mem.WriteU16(c.SP + 64, (ushort)c.A2);
                        Gte.WriteControl(5, c.T3, 2148098568);
                        Gte.WriteControl(6, c.T1, 2148098572);
                        Gte.WriteControl(7, c.T2, 2148098576);
                    } else {
                        // The element's first 20 bytes go straight into the GTE matrix. SP+48 is
                        // not updated on this path.
                        c.T4 = mem.ReadU32(c.S5 + 0);
                        c.T5 = mem.ReadU32(c.S5 + 4);
                        Gte.WriteControl(0, c.T4, 2148098596);
                        Gte.WriteControl(1, c.T5, 2148098600);
                        c.T4 = mem.ReadU32(c.S5 + 8);
                        c.T5 = mem.ReadU32(c.S5 + 12);
                        c.T6 = mem.ReadU32(c.S5 + 16);
                        Gte.WriteControl(2, c.T4, 2148098616);
                        Gte.WriteControl(3, c.T5, 2148098620);
                        Gte.WriteControl(4, c.T6, 2148098624);
                        // The translation is element words +20/+24/+28 minus the same words of the
                        // first element, re-read through object +44 each time. This places element
                        // 0 at the origin and overwrites the accumulator.
                        c.V1 = mem.ReadU32(c.S0 + 44);
                        c.V0 = mem.ReadU32(c.S1 - 22);
                        c.V1 = mem.ReadU32(c.V1 + 20);
                        c.V0 -= c.V1;
                        mem.WriteU32(c.SP + 32, c.V0);
                        c.V1 = mem.ReadU32(c.S0 + 44);
                        c.V0 = mem.ReadU32(c.S1 - 18);
                        c.V1 = mem.ReadU32(c.V1 + 24);
                        c.T3 = mem.ReadU32(c.SP + 32);
                        c.V0 -= c.V1;
                        mem.WriteU32(c.SP + 36, c.V0);
                        c.V1 = mem.ReadU32(c.S0 + 44);
                        c.V0 = mem.ReadU32(c.S1 - 14);
                        c.V1 = mem.ReadU32(c.V1 + 28);
                        c.T1 = mem.ReadU32(c.SP + 36);
                        c.V0 -= c.V1;
                        mem.WriteU32(c.SP + 40, c.V0);
                        Gte.WriteControl(5, c.T3, 2148098700);
                        Gte.WriteControl(6, c.T1, 2148098704);
                        Gte.WriteControl(7, c.V0, 2148098708);
                    }
                    // Bounding box update: each axis compares the full 32-bit translation, signed,
                    // with the stored short and keeps only its low 16 bits. For example, on the
                    // first pass x = -50 beats both the 32767 minimum and the -32768 maximum, so
                    // -50 is stored in both.
                    c.V0 = (uint)(short)mem.ReadU16(c.SP + 80);
                    c.V1 = mem.ReadU32(c.SP + 32);
                    c.V0 = (int)c.V1 < (int)c.V0 ? 1u : 0u;
                    if (c.V0 != 0) {
                        c.V0 = mem.ReadU16(c.SP + 32);
                        mem.WriteU16(c.SP + 80, (ushort)c.V0);
                    }
                    c.V0 = (uint)(short)mem.ReadU16(c.SP + 88);
                    c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
                    if (c.V0 != 0) {
                        c.V0 = mem.ReadU16(c.SP + 32);
                        mem.WriteU16(c.SP + 88, (ushort)c.V0);
                    }
                    c.V0 = (uint)(short)mem.ReadU16(c.SP + 82);
                    c.V1 = mem.ReadU32(c.SP + 36);
                    c.V0 = (int)c.V1 < (int)c.V0 ? 1u : 0u;
                    if (c.V0 != 0) {
                        c.V0 = mem.ReadU16(c.SP + 36);
                        mem.WriteU16(c.SP + 82, (ushort)c.V0);
                    }
                    c.V0 = (uint)(short)mem.ReadU16(c.SP + 90);
                    c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
                    if (c.V0 != 0) {
                        c.V0 = mem.ReadU16(c.SP + 36);
                        mem.WriteU16(c.SP + 90, (ushort)c.V0);
                    }
                    c.V0 = (uint)(short)mem.ReadU16(c.SP + 84);
                    c.V1 = mem.ReadU32(c.SP + 40);
                    c.V0 = (int)c.V1 < (int)c.V0 ? 1u : 0u;
                    if (c.V0 != 0) {
                        c.V0 = mem.ReadU16(c.SP + 40);
                        mem.WriteU16(c.SP + 84, (ushort)c.V0);
                    }
                    c.V0 = (uint)(short)mem.ReadU16(c.SP + 92);
                    c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
                    if (c.V0 != 0) {
                        c.V0 = mem.ReadU16(c.SP + 40);
                        mem.WriteU16(c.SP + 92, (ushort)c.V0);
                    }
                    // S3 keeps the largest byte +42 seen, but only for indices below the count, so
                    // the extra final pass (index equal to the count) cannot raise it.
                    c.V1 = mem.ReadU8(c.S1);
                    c.V0 = (uint)c.S3 < c.V1 ? 1u : 0u;
                    if (c.V0 != 0) {
                        c.V0 = mem.ReadU32(c.S0 + 8);
                        c.V0 = mem.ReadU8(c.V0 + 3);
                        c.V0 = (uint)c.S2 < c.V0 ? 1u : 0u;
                        if (c.V0 != 0) {
                            c.S3 = c.V1;
                        }
                    }
                    // A1 is the number of vertices per element (header byte +4), and each
                    // element's slice starts index*count*8 bytes in. For example, element 2 with 6
                    // vertices begins 96 bytes in. The offset is added to the source at +28 and
                    // the outputs at +32 and +36, but not to the second source at +24, which every
                    // element reads from its start.
                    c.V0 = mem.ReadU32(c.S0 + 8);
                    c.A1 = mem.ReadU8(c.V0 + 4);
                    long product = ((long)(int)c.S2 * (long)(int)c.A1);
                    c.LO = (uint)(product >> 0);
                    c.HI = (uint)(product >> 32);
                    c.T0 = 0;
                    c.A3 = mem.ReadU32(c.S0 + 24);
                    c.V1 = mem.ReadU32(c.S0 + 28);
                    c.A0 = mem.ReadU32(c.S0 + 36);
                    c.T1 = c.LO;
                    c.V0 = c.T1 << 3;
                    c.A2 = c.V1 + c.V0;
                    c.V1 = mem.ReadU32(c.S0 + 32);
                    c.A0 = c.A0 + c.V0;
                    if (c.A1 == 0) {
                        c.V1 = c.V1 + c.V0;
                    } else {
                        c.V1 = c.V1 + c.V0;
                        // Each pass handles three 8-byte vertices from each source and advances
                        // every pointer by 24. The next vector is loaded before the previous
                        // result is read from GTE data registers 9-11. Each result is stored as
                        // three shorts in the matching output slot: the +28 source goes to the +32
                        // output and the +24 source to the +36 output.
                        while (true) {
                            Interrupts.Poll(c, m);
                            // Data registers 0/1 take the xy and z words of vector 0, 2/3 those of
                            // vector 1, and 4/5 those of vector 2, matching the fourth MvmvaOp
                            // argument.
                            uint firstXy0 = mem.ReadU32(c.A2 + 0);
                            Gte.Write(0, firstXy0);
                            uint firstZ0 = mem.ReadU32(c.A2 + 4);
                            Gte.Write(1, firstZ0);
                            Gte.MvmvaOp(12, false, 0, 0, 0);
                            c.V0 = c.A2 + 8;
                            uint firstXy1 = mem.ReadU32(c.V0 + 0);
                            Gte.Write(2, firstXy1);
                            uint firstZ1 = mem.ReadU32(c.V0 + 4);
                            Gte.Write(3, firstZ1);
                            c.T4 = Gte.Read(9);
                            c.T5 = Gte.Read(10);
                            c.T6 = Gte.Read(11);
                            mem.WriteU16(c.V1 + 0, (ushort)c.T4);
                            mem.WriteU16(c.V1 + 2, (ushort)c.T5);
                            mem.WriteU16(c.V1 + 4, (ushort)c.T6);
                            Gte.MvmvaOp(12, false, 0, 1, 0);
                            c.V0 = c.A2 + 16;
                            uint firstXy2 = mem.ReadU32(c.V0 + 0);
                            Gte.Write(4, firstXy2);
                            uint firstZ2 = mem.ReadU32(c.V0 + 4);
                            Gte.Write(5, firstZ2);
                            c.V0 = c.V1 + 8;
                            c.T4 = Gte.Read(9);
                            c.T5 = Gte.Read(10);
                            c.T6 = Gte.Read(11);
                            mem.WriteU16(c.V0 + 0, (ushort)c.T4);
                            mem.WriteU16(c.V0 + 2, (ushort)c.T5);
                            mem.WriteU16(c.V0 + 4, (ushort)c.T6);
                            Gte.MvmvaOp(12, false, 0, 2, 0);
                            uint secondXy0 = mem.ReadU32(c.A3 + 0);
                            Gte.Write(0, secondXy0);
                            uint secondZ0 = mem.ReadU32(c.A3 + 4);
                            Gte.Write(1, secondZ0);
                            c.V0 = c.V1 + 16;
                            c.T4 = Gte.Read(9);
                            c.T5 = Gte.Read(10);
                            c.T6 = Gte.Read(11);
                            mem.WriteU16(c.V0 + 0, (ushort)c.T4);
                            mem.WriteU16(c.V0 + 2, (ushort)c.T5);
                            mem.WriteU16(c.V0 + 4, (ushort)c.T6);
                            Gte.MvmvaOp(12, false, 0, 0, 0);
                            c.V0 = c.A3 + 8;
                            uint secondXy1 = mem.ReadU32(c.V0 + 0);
                            Gte.Write(2, secondXy1);
                            uint secondZ1 = mem.ReadU32(c.V0 + 4);
                            Gte.Write(3, secondZ1);
                            c.T4 = Gte.Read(9);
                            c.T5 = Gte.Read(10);
                            c.T6 = Gte.Read(11);
                            mem.WriteU16(c.A0 + 0, (ushort)c.T4);
                            mem.WriteU16(c.A0 + 2, (ushort)c.T5);
                            mem.WriteU16(c.A0 + 4, (ushort)c.T6);
                            Gte.MvmvaOp(12, false, 0, 1, 0);
                            c.V0 = c.A3 + 16;
                            uint secondXy2 = mem.ReadU32(c.V0 + 0);
                            Gte.Write(4, secondXy2);
                            uint secondZ2 = mem.ReadU32(c.V0 + 4);
                            Gte.Write(5, secondZ2);
                            c.V0 = c.A0 + 8;
                            c.T4 = Gte.Read(9);
                            c.T5 = Gte.Read(10);
                            c.T6 = Gte.Read(11);
                            mem.WriteU16(c.V0 + 0, (ushort)c.T4);
                            mem.WriteU16(c.V0 + 2, (ushort)c.T5);
                            mem.WriteU16(c.V0 + 4, (ushort)c.T6);
                            Gte.MvmvaOp(12, false, 0, 2, 0);
                            c.V0 = c.A0 + 16;
                            c.T4 = Gte.Read(9);
                            c.T5 = Gte.Read(10);
                            c.T6 = Gte.Read(11);
                            mem.WriteU16(c.V0 + 0, (ushort)c.T4);
                            mem.WriteU16(c.V0 + 2, (ushort)c.T5);
                            mem.WriteU16(c.V0 + 4, (ushort)c.T6);
                            c.T0 += 3;
                            c.A2 += 24;
                            c.A3 += 24;
                            c.V0 = mem.ReadU32(c.S0 + 8);
                            c.V1 += 24;
                            c.V0 = mem.ReadU8(c.V0 + 4);
                            // The test comes after each group of three. With 6 vertices the loop
                            // runs two passes.
                            c.V0 = (uint)c.T0 < c.V0 ? 1u : 0u;
                            if (c.V0 == 0) {
                                break;
                            }
                            c.A0 += 24;
                        }
                        c.A0 += 24;
                    }
                    // Moves to the next element: the index increments, and S1 and S4 advance 48
                    // bytes. The count is re-read from the header on every pass.
                    c.S2 += 1;
                    c.S1 += 48;
                    c.V0 = mem.ReadU32(c.S0 + 8);
                    c.S4 += 48;
                    c.V0 = mem.ReadU8(c.V0 + 3);
                    c.V0 += 1;
                    c.V0 = (uint)c.S2 < c.V0 ? 1u : 0u;
                    if (c.V0 == 0) {
                        break;
                    }
                    c.S5 += 48;
                }
                c.S5 += 48;
            }
            // The box is widened by S3 on every side: minimums minus S3 and maximums plus S3, in
            // 16-bit arithmetic. With min x -50, max x 70 and S3 = 20, the stored range becomes
            // -70..90.
            c.A0 = mem.ReadU16(c.SP + 80);
            c.V0 = mem.ReadU16(c.SP + 82);
            c.V1 = mem.ReadU16(c.SP + 88);
            c.V0 -= c.S3;
            mem.WriteU16(c.SP + 82, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.SP + 84);
            c.V1 += c.S3;
            mem.WriteU16(c.SP + 88, (ushort)c.V1);
            c.V1 = mem.ReadU16(c.SP + 92);
            c.A0 -= c.S3;
            mem.WriteU16(c.SP + 80, (ushort)c.A0);
            c.V0 -= c.S3;
            mem.WriteU16(c.SP + 84, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.SP + 90);
            c.V1 += c.S3;
            mem.WriteU16(c.SP + 92, (ushort)c.V1);
            c.V0 += c.S3;
            mem.WriteU16(c.SP + 90, (ushort)c.V0);
            // Eight corners are written at an 8-byte stride to the array at object +40, three
            // shorts each. Corner k takes max x if bit 2 of k is set, max y if bit 1 is set and
            // max z if bit 0 is set. So corner 0 is all minimums and corner 7 is all maximums.
            c.V1 = mem.ReadU32(c.S0 + 40);
            mem.WriteU16(c.V1 + 0, (ushort)c.A0);
            c.V0 = mem.ReadU16(c.SP + 82);
            mem.WriteU16(c.V1 + 2, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.SP + 84);
            mem.WriteU16(c.V1 + 4, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.SP + 80);
            mem.WriteU16(c.V1 + 8, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.SP + 82);
            mem.WriteU16(c.V1 + 10, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.SP + 92);
            mem.WriteU16(c.V1 + 12, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.SP + 80);
            mem.WriteU16(c.V1 + 16, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.SP + 90);
            mem.WriteU16(c.V1 + 18, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.SP + 84);
            mem.WriteU16(c.V1 + 20, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.SP + 80);
            mem.WriteU16(c.V1 + 24, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.SP + 90);
            mem.WriteU16(c.V1 + 26, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.SP + 92);
            mem.WriteU16(c.V1 + 28, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.SP + 88);
            mem.WriteU16(c.V1 + 32, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.SP + 82);
            mem.WriteU16(c.V1 + 34, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.SP + 84);
            mem.WriteU16(c.V1 + 36, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.SP + 88);
            mem.WriteU16(c.V1 + 40, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.SP + 82);
            mem.WriteU16(c.V1 + 42, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.SP + 92);
            mem.WriteU16(c.V1 + 44, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.SP + 88);
            mem.WriteU16(c.V1 + 48, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.SP + 90);
            mem.WriteU16(c.V1 + 50, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.SP + 84);
            mem.WriteU16(c.V1 + 52, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.SP + 88);
            mem.WriteU16(c.V1 + 56, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.SP + 90);
            mem.WriteU16(c.V1 + 58, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.SP + 92);
            mem.WriteU16(c.V1 + 60, (ushort)c.V0);
            // Restores the callee-saved registers and releases the frame, mirroring the saves at
            // entry.
            c.RA = mem.ReadU32(c.SP + 140);
            c.FP = mem.ReadU32(c.SP + 136);
            c.S7 = mem.ReadU32(c.SP + 132);
            c.S6 = mem.ReadU32(c.SP + 128);
            c.S5 = mem.ReadU32(c.SP + 124);
            c.S4 = mem.ReadU32(c.SP + 120);
            c.S3 = mem.ReadU32(c.SP + 116);
            c.S2 = mem.ReadU32(c.SP + 112);
            c.S1 = mem.ReadU32(c.SP + 108);
            c.S0 = mem.ReadU32(c.SP + 104);
            c.SP += 144;
        }
        /// <summary>
        /// A0 is the object, A1 an element index and A2 a scale. The element record is the word at
        /// object +44 plus index*48, computed as A1*3 shifted left by 4 (index 2 gives 96). The
        /// method stores the scale at element +44, writes a scaled byte to element +42, then
        /// rebuilds this element's slice of the +28 vertex array from the source array at object
        /// +20.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800966E8(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.T2 = c.A0;
            c.V0 = c.A1 << 1;
            c.V0 = c.V0 + c.A1;
            c.V1 = mem.ReadU32(c.T2 + 44);
            c.V0 = c.V0 << 4;
            c.T1 = c.V1 + c.V0;
            mem.WriteU16(c.T1 + 44, (ushort)c.A2);
            c.V0 = mem.ReadU32(c.T2 + 8);
            c.V1 = mem.ReadU8(c.V0 + 5);
            c.V0 = mem.ReadU8(c.T1 + 40);
            // Byte +42 = ((header byte +5 * element byte +40) >> 8) * scale >> 8. For example, 200
            // and 128 give 100, and a scale of 512 then gives 200. Only the low byte is stored, so
            // results above 255 wrap.
            long sizeProduct = ((long)(int)c.V1 * (long)(int)c.V0);
            c.LO = (uint)(sizeProduct >> 0);
            c.HI = (uint)(sizeProduct >> 32);
            c.T3 = c.LO;
            c.V0 = c.T3 >> 8;
            long scaledSize = ((long)(int)c.V0 * (long)(int)c.A2);
            c.LO = (uint)(scaledSize >> 0);
            c.HI = (uint)(scaledSize >> 32);
            c.T3 = c.LO;
            c.V0 = c.T3 >> 8;
            mem.WriteU8(c.T1 + 42, (byte)c.V0);
            c.V0 = mem.ReadU32(c.T2 + 8);
            c.A0 = mem.ReadU8(c.V0 + 4);
            long offsetProduct = ((long)(int)c.A1 * (long)(int)c.A0);
            c.LO = (uint)(offsetProduct >> 0);
            c.HI = (uint)(offsetProduct >> 32);
            c.T0 = 0;
            // The output slice starts at index*count*8 in the +28 array, the same slice
            // func_80096034 reads for this element. The source at +20 is not offset by the index,
            // so every element is built from the same source vertices.
            c.V1 = mem.ReadU32(c.T2 + 28);
            c.A1 = mem.ReadU32(c.T2 + 20);
            c.T3 = c.LO;
            c.V0 = c.T3 << 3;
            // With a vertex count of zero nothing more is written, but +42 and +44 have already
            // been updated.
            if (c.A0 == 0) {
                c.A3 = c.V1 + c.V0;
                return;
            }
            c.A3 = c.V1 + c.V0;
            // A0 tracks output +4, so A0 - 2 is the y slot and A0 + 0 the z slot of the current
            // 8-byte vertex.
            c.A0 = c.A3 + 4;
            while (true) {
                Interrupts.Poll(c, m);
                // Each coordinate is the signed source short times byte +40, shifted right 8
                // (signed), then times the scale and shifted right 8 again. The last shift is
                // unsigned, but only the low 16 bits are stored, and those match a signed shift.
                // Example: x = -256, byte 128, scale 512 gives -32768 >> 8 = -128, then -128*512 =
                // -65536, and >> 8 = -256.
                c.V1 = (uint)(short)mem.ReadU16(c.A1 + 0);
                c.V0 = mem.ReadU8(c.T1 + 40);
                long xProduct = ((long)(int)c.V1 * (long)(int)c.V0);
                c.LO = (uint)(xProduct >> 0);
                c.HI = (uint)(xProduct >> 32);
                c.T3 = c.LO;
                c.V0 = (uint)((int)c.T3 >> 8);
                long scaledX = ((long)(int)c.V0 * (long)(int)c.A2);
                c.LO = (uint)(scaledX >> 0);
                c.HI = (uint)(scaledX >> 32);
                c.T3 = c.LO;
                c.V0 = c.T3 >> 8;
                mem.WriteU16(c.A3 + 0, (ushort)c.V0);
                c.V1 = (uint)(short)mem.ReadU16(c.A1 + 2);
                c.V0 = mem.ReadU8(c.T1 + 40);
                long yProduct = ((long)(int)c.V1 * (long)(int)c.V0);
                c.LO = (uint)(yProduct >> 0);
                c.HI = (uint)(yProduct >> 32);
                c.T3 = c.LO;
                c.V0 = (uint)((int)c.T3 >> 8);
                long scaledY = ((long)(int)c.V0 * (long)(int)c.A2);
                c.LO = (uint)(scaledY >> 0);
                c.HI = (uint)(scaledY >> 32);
                c.T0 += 1;
                c.A3 += 8;
                // The z of each rebuilt vertex is set to 0, so all of them lie in one plane.
                mem.WriteU16(c.A0 + 0, (ushort)0);
                c.T3 = c.LO;
                c.V0 = c.T3 >> 8;
                mem.WriteU16(c.A0 - 2, (ushort)c.V0);
                // The count is re-read from the header on each pass. T0 counts single vertices,
                // and the loop exits once it reaches the count.
                c.V0 = mem.ReadU32(c.T2 + 8);
                c.A1 += 8;
                c.V0 = mem.ReadU8(c.V0 + 4);
                c.V0 = (uint)c.T0 < c.V0 ? 1u : 0u;
                if (c.V0 == 0) {
                    break;
                }
                c.A0 += 8;
            }
            c.A0 += 8;
        }
        /// <summary>
        /// A0 is the object and A1 a value, which is stored at object +4. The method then writes
        /// (header byte +2 * value) &gt;&gt; 16 as a byte into +41 of each of the header byte +3
        /// elements; for example, 100 and 32768 give 50. With an element count of zero, only the +4
        /// store happens. func_80096034 later reads the previous element's +41 as the third
        /// component of its per-element vector.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800967F4(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.V0 = mem.ReadU32(c.A0 + 8);
            c.A3 = mem.ReadU8(c.V0 + 2);
            mem.WriteU32(c.A0 + 4, c.A1);
            c.V0 = mem.ReadU8(c.V0 + 3);
            c.A2 = mem.ReadU32(c.A0 + 44);
            if (c.V0 == 0) {
                c.V1 = 0;
                return;
            }
            c.V1 = 0;
            // The product is computed once before the loop, so every element gets the same byte,
            // and only its low 8 bits survive the write.
            long product = ((long)(int)c.A3 * (long)(int)c.A1);
            c.LO = (uint)(product >> 0);
            c.HI = (uint)(product >> 32);
            c.T0 = c.LO;
            c.A1 = c.T0 >> 16;
            // Stepping A2 by 48 visits element +41 for indices 0 through count-1.
            while (true) {
                Interrupts.Poll(c, m);
                mem.WriteU8(c.A2 + 41, (byte)c.A1);
                c.V0 = mem.ReadU32(c.A0 + 8);
                c.V1 += 1;
                c.V0 = mem.ReadU8(c.V0 + 3);
                c.V0 = (uint)c.V1 < c.V0 ? 1u : 0u;
                if (c.V0 == 0) {
                    break;
                }
                c.A2 += 48;
            }
            c.A2 += 48;
        }
    }
}
