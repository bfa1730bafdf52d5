/*
 * Tests the segment from the point at A0 to the point at A1 (three 32-bit words each) against
 * 44-byte records, and returns the first or the nearest record the segment enters, or zero.
 * func_80049420 gets up to two index lists from func_8003BA6C, one from the start point and one
 * from the end point. It filters each listed record by its flag halfword and by a distance
 * pre-check, and passes the records that remain to func_80049824. That function moves both
 * endpoints into the record's space with the GTE and steps along the segment in at most eight
 * samples. It reports the first sample that lies within the record's three limits and can write
 * that sample back in world coordinates. Flag bits in A3 choose the record mask and whether the
 * nearest hit is kept instead of the first.
 */
#pragma warning disable CS8981

using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Buffers.Binary;
using System.Numerics;
using System.Runtime.CompilerServices;

namespace Recompiled
{  
    public static partial class MediEvil_game
    {
        #pragma warning disable CS0219, CS8600, CS8625

        /// <summary>
        /// Arguments: A0 is the start point, A1 the end point, A2 an optional three-word output for
        /// the hit point (zero means none is wanted), and A3 the flags. Returns the matching record
        /// pointer in V0, or 0. The frame is 168 bytes. A1 and A3 are spilled into the caller's
        /// argument area at SP+172 and SP+180 so that they survive the nested calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80049420(CpuContext r, IMemory memory)
        // VRAM: 0x80049420
        {
            var m = (PSMemory)memory;
            r.SP = r.SP - (uint)168;
            m.WriteU32(r.SP + 136, r.S2);
            r.S2 = r.A0;
            m.WriteU32(r.SP + 164, r.RA);
            m.WriteU32(r.SP + 160, r.FP);
            m.WriteU32(r.SP + 156, r.S7);
            m.WriteU32(r.SP + 152, r.S6);
            m.WriteU32(r.SP + 148, r.S5);
            m.WriteU32(r.SP + 144, r.S4);
            m.WriteU32(r.SP + 140, r.S3);
            m.WriteU32(r.SP + 132, r.S1);
            m.WriteU32(r.SP + 128, r.S0);
            m.WriteU32(r.SP + 172, r.A1);
            m.WriteU32(r.SP + 180, r.A3);
            // The end-minus-start differences go to SP+32..40, and each is squared as a signed
            // 32-bit product. Only LO, the low 32 bits, is kept, so very large differences wrap.
            r.V0 = m.ReadU32(r.A1);
            r.V1 = m.ReadU32(r.S2);
            r.V0 = r.V0 - r.V1;
            ulong tmp_0 = (ulong)((long)(int)r.V0 * (long)(int)r.V0);
            r.LO = (uint)tmp_0;
            r.HI = (uint)(tmp_0 >> 32);
            r.T0 = m.ReadU32(r.SP + 172);
            m.WriteU32(r.SP + 32, r.V0);
            r.V0 = m.ReadU32(r.T0 + 4);
            r.V1 = m.ReadU32(r.S2 + 4);
            r.A1 = r.LO;
            r.V0 = r.V0 - r.V1;
            ulong tmp_1 = (ulong)((long)(int)r.V0 * (long)(int)r.V0);
            r.LO = (uint)tmp_1;
            r.HI = (uint)(tmp_1 >> 32);
            m.WriteU32(r.SP + 36, r.V0);
            r.V1 = m.ReadU32(r.T0 + 8);
            r.V0 = m.ReadU32(r.S2 + 8);
            r.A0 = r.LO;
            r.V1 = r.V1 - r.V0;
            ulong tmp_2 = (ulong)((long)(int)r.V1 * (long)(int)r.V1);
            r.LO = (uint)tmp_2;
            r.HI = (uint)(tmp_2 >> 32);
            // Reads a global pointer. Its word at +80 is followed later to find the base of the
            // record table.
            r.V0 = 2148466688;
            r.V0 = m.ReadU32(r.V0 - 4484);
            // S5 holds the hit-point output for the whole search. SP+100 (the best record) and
            // SP+120 (the exclude mask) both start at zero.
            r.S5 = r.A2;
            m.WriteU32(r.SP + 100, 0);
            m.WriteU16(r.SP + 120, (ushort)0);
            m.WriteU32(r.SP + 40, r.V1);
            m.WriteU32(r.SP + 104, r.V0);
            // The three squares are summed in A0 and passed to func_8009B1AC. Its result, kept at
            // SP+108, is used in two places: the per-record pre-check and the numerator of the
            // step count in func_80049824.
            r.A0 = r.A1 + r.A0;
            r.T1 = r.LO;
            r.A0 = r.A0 + r.T1;
            r.RA = 2147783892;
            func_8009B1AC(r, memory);
            r.T0 = m.ReadU32(r.SP + 180);
            m.WriteU32(r.SP + 108, r.V0);
            // Chooses the masks from the flags. With bit 3 set, the include mask is 0x500 and the
            // exclude mask is 0. Otherwise, with bit 2 set, the include mask is 0x400. Otherwise
            // the include mask is 0xC00, and the exclude mask is 0x1000 unless bit 1 is set.
            r.V0 = r.T0 & 8;
            if (r.V0 == 0)
            {
                r.FP = 4294967295; // branch delay slot
            }
            else
            {
                // FP holds the smallest squared hit distance seen so far. It starts at 0xFFFFFFFF,
                // so the first hit always passes the unsigned comparison.
                r.FP = 4294967295;
                r.T0 = 1280;
                m.WriteU16(r.SP + 112, (ushort)r.T0);
                goto L0;
            }
            r.T0 = 1024;
            m.WriteU16(r.SP + 112, (ushort)r.T0);
            r.T0 = m.ReadU32(r.SP + 180);
            r.V0 = r.T0 & 4;
            if (r.V0 != 0)
            {
                r.T0 = 3072; // branch delay slot
            }
            else
            {
                r.T0 = 3072;
                m.WriteU16(r.SP + 112, (ushort)r.T0);
                r.T0 = m.ReadU32(r.SP + 180);
                r.V0 = r.T0 & 2;
                if (r.V0 != 0)
                {
                    r.T0 = 4096; // branch delay slot
                }
                else
                {
                    r.T0 = 4096;
                    m.WriteU16(r.SP + 120, (ushort)r.T0);
                }
            }
        // First lookup, made from the start point's first and third words. func_8003BA6C also
        // writes a halfword through A2 to SP+80, which is compared later with the lookup for the
        // end point.
        L0:
            r.A0 = m.ReadU32(r.S2);
            r.A1 = m.ReadU32(r.S2 + 8);
            r.A2 = r.SP + 80;
            r.RA = 2147783996;
            func_8003BA6C(r, memory);
            r.S6 = r.V0;
            // A null first list means nothing is tested, and the function returns 0.
            if (r.S6 == 0)
            {
                r.S7 = 0; // branch delay slot
            }
            else
            {
                r.S7 = 0;
                // Runs at most twice: once for the start point's list, and once for the end
                // point's list if that list differs.
                do
                {
                    Interrupts.Poll(r, memory);
                    // Each list holds an index array pointer at +0 and a count byte at +12. The
                    // record base is read through the global pointer's word at +80, then that
                    // word's +12.
                    r.T0 = m.ReadU32(r.SP + 104);
                    r.S3 = m.ReadU32(r.S6);
                    r.V0 = m.ReadU32(r.T0 + 80);
                    r.T0 = m.ReadU8(r.S6 + 12);
                    m.WriteU8(r.SP + 88, (byte)r.T0);
                    r.V0 = m.ReadU32(r.V0 + 12);
                    r.S4 = 0;
                    // A list with a zero count is skipped without reading its index array.
                    if (r.T0 == 0)
                    {
                        m.WriteU32(r.SP + 96, r.V0); // branch delay slot
                    }
                    else
                    {
                        m.WriteU32(r.SP + 96, r.V0);
                        while (true)
                        {
                            Interrupts.Poll(r, memory);
                            r.V1 = m.ReadU16(r.S3);
                            r.T0 = m.ReadU32(r.SP + 96);
                            // Multiplies the 16-bit index by 44 using shifts. For index 3: 3<<1 =
                            // 6, +3 = 9, <<2 = 36, -3 = 33, <<2 = 132, which equals 3*44.
                            r.V0 = r.V1 << 1;
                            r.V0 = r.V0 + r.V1;
                            r.V0 = r.V0 << 2;
                            r.V0 = r.V0 - r.V1;
                            r.V0 = r.V0 << 2;
                            r.S1 = r.T0 + r.V0;
                            r.A0 = m.ReadU16(r.S1 + 32);
                            // A record is tested only if both bits of 0xC000 are set in its
                            // halfword at +32, at least one include-mask bit is set, and no
                            // exclude-mask bit is set.
                            r.V0 = 49152;
                            r.V1 = r.A0 & 49152;
                            if (r.V1 == r.V0)
                            {
                                r.T0 = m.ReadU16(r.SP + 112);
                                r.V0 = r.A0 & r.T0;
                                if (r.V0 != 0)
                                {
                                    r.T0 = m.ReadU16(r.SP + 120);
                                    r.V0 = r.A0 & r.T0;
                                    if (r.V0 != 0)
                                    {
                                        r.A0 = r.S1 + 20; // branch delay slot
                                    }
                                    else
                                    {
                                        // Subtracts the low halfwords of the start point's words
                                        // from the record's halfwords at +20, +24 and +28. Each
                                        // difference is sign-extended from 16 bits before
                                        // squaring.
                                        r.A0 = r.S1 + 20;
                                        r.V1 = m.ReadU16(r.S1 + 20);
                                        r.V0 = m.ReadU16(r.S2);
                                        r.V1 = r.V1 - r.V0;
                                        r.V0 = r.V1 << 16;
                                        r.V0 = (uint)((int)r.V0 >> 16);
                                        ulong tmp_3 = (ulong)((long)(int)r.V0 * (long)(int)r.V0);
                                        r.LO = (uint)tmp_3;
                                        r.HI = (uint)(tmp_3 >> 32);
                                        m.WriteU16(r.SP + 24, (ushort)r.V1);
                                        r.V1 = m.ReadU16(r.A0 + 4);
                                        r.V0 = m.ReadU16(r.S2 + 4);
                                        r.V1 = r.V1 - r.V0;
                                        r.A2 = r.LO;
                                        r.V0 = r.V1 << 16;
                                        r.V0 = (uint)((int)r.V0 >> 16);
                                        ulong tmp_4 = (ulong)((long)(int)r.V0 * (long)(int)r.V0);
                                        r.LO = (uint)tmp_4;
                                        r.HI = (uint)(tmp_4 >> 32);
                                        m.WriteU16(r.SP + 26, (ushort)r.V1);
                                        r.V1 = m.ReadU16(r.A0 + 8);
                                        r.V0 = m.ReadU16(r.S2 + 8);
                                        r.V1 = r.V1 - r.V0;
                                        r.A1 = r.LO;
                                        r.V0 = r.V1 << 16;
                                        r.V0 = (uint)((int)r.V0 >> 16);
                                        ulong tmp_5 = (ulong)((long)(int)r.V0 * (long)(int)r.V0);
                                        r.LO = (uint)tmp_5;
                                        r.HI = (uint)(tmp_5 >> 32);
                                        m.WriteU16(r.SP + 28, (ushort)r.V1);
                                        // The sum of squares goes through func_8009B1AC into S0.
                                        r.A0 = r.A2 + r.A1;
                                        r.T1 = r.LO;
                                        r.A0 = r.A0 + r.T1;
                                        r.RA = 2147784260;
                                        func_8009B1AC(r, memory);
                                        // The record's word at +40 is also passed through
                                        // func_8009B1AC.
                                        r.A0 = m.ReadU32(r.S1 + 40);
                                        r.S0 = r.V0;
                                        r.RA = 2147784272;
                                        func_8009B1AC(r, memory);
                                        // The record is skipped when S0 minus SP+108, minus the
                                        // +40 result, minus 10 is still positive. For example,
                                        // 500-300-150-10 = 40 skips the record, while 450 gives
                                        // -10 and the record is tested.
                                        r.T0 = m.ReadU32(r.SP + 108);
                                        r.S0 = r.S0 - r.T0;
                                        r.S0 = r.S0 - r.V0;
                                        r.S0 = r.S0 - 10;
                                        if ((int)r.S0 > 0)
                                        {
                                            r.V0 = r.SP + 48; // branch delay slot
                                        }
                                        else
                                        {
                                            // The fifth argument is passed on the stack at SP+16.
                                            // It points at SP+48, a three-word buffer that
                                            // func_80049824 fills with the hit point. A2 carries
                                            // the SP+108 value.
                                            r.V0 = r.SP + 48;
                                            r.A0 = r.S2;
                                            r.A2 = r.T0;
                                            r.A1 = m.ReadU32(r.SP + 172);
                                            r.A3 = r.S1;
                                            m.WriteU32(r.SP + 16, r.V0);
                                            r.RA = 2147784324;
                                            func_80049824(r, memory);
                                            r.V1 = 1;
                                            // func_80049824 returns 1 only when a sample falls
                                            // inside the record.
                                            if (r.V0 == r.V1)
                                            {
                                                // With no output pointer, the first hit returns the
                                                // record at once. No nearest-hit search is done.
                                                if (r.S5 == 0)
                                                {
                                                    r.V0 = r.S1; // branch delay slot
                                                    goto L1;
                                                }
                                                r.V0 = r.S1; // branch delay slot
                                                // Flag bit 0 selects nearest-hit mode. The other
                                                // records and the second list are still scanned.
                                                r.T0 = m.ReadU32(r.SP + 180);
                                                r.V0 = r.T0 & r.V1;
                                                if (r.V0 != 0)
                                                {
                                                    // Squared distance from the start point to this hit
                                                    // point, again keeping only the low 32 bits.
                                                    r.A1 = m.ReadU32(r.SP + 48);
                                                    r.V0 = m.ReadU32(r.S2);
                                                    r.V0 = r.A1 - r.V0;
                                                    ulong tmp_6 = (ulong)((long)(int)r.V0 * (long)(int)r.V0);
                                                    r.LO = (uint)tmp_6;
                                                    r.HI = (uint)(tmp_6 >> 32);
                                                    m.WriteU32(r.SP + 64, r.V0);
                                                    r.V0 = m.ReadU32(r.SP + 52);
                                                    r.V1 = m.ReadU32(r.S2 + 4);
                                                    r.A2 = r.LO;
                                                    r.V0 = r.V0 - r.V1;
                                                    ulong tmp_7 = (ulong)((long)(int)r.V0 * (long)(int)r.V0);
                                                    r.LO = (uint)tmp_7;
                                                    r.HI = (uint)(tmp_7 >> 32);
                                                    m.WriteU32(r.SP + 68, r.V0);
                                                    r.V1 = m.ReadU32(r.S2 + 8);
                                                    r.V0 = m.ReadU32(r.SP + 56);
                                                    r.A0 = r.LO;
                                                    r.V0 = r.V0 - r.V1;
                                                    ulong tmp_8 = (ulong)((long)(int)r.V0 * (long)(int)r.V0);
                                                    r.LO = (uint)tmp_8;
                                                    r.HI = (uint)(tmp_8 >> 32);
                                                    m.WriteU32(r.SP + 72, r.V0);
                                                    r.V0 = r.A2 + r.A0;
                                                    r.V1 = r.LO;
                                                    r.V1 = r.V0 + r.V1;
                                                    // Strict unsigned less-than, so an equal distance
                                                    // keeps the record found earlier.
                                                    r.V0 = (uint)(r.V1 < r.FP ? 1 : 0);
                                                    if (r.V0 != 0)
                                                    {
                                                        // Stores the closer hit point in the output, records
                                                        // its distance in FP, and records the record pointer
                                                        // at SP+100.
                                                        m.WriteU32(r.S5, r.A1);
                                                        r.V0 = m.ReadU32(r.SP + 52);
                                                        m.WriteU32(r.S5 + 4, r.V0);
                                                        r.V0 = m.ReadU32(r.SP + 56);
                                                        r.FP = r.V1;
                                                        m.WriteU32(r.SP + 100, r.S1);
                                                        m.WriteU32(r.S5 + 8, r.V0);
                                                    }
                                                }
                                                else
                                                {
                                                    // First-hit mode: copies the hit point to the output
                                                    // and returns this record.
                                                    r.V0 = m.ReadU32(r.SP + 48);
                                                    m.WriteU32(r.S5, r.V0);
                                                    r.V0 = m.ReadU32(r.SP + 52);
                                                    m.WriteU32(r.S5 + 4, r.V0);
                                                    r.V1 = m.ReadU32(r.SP + 56);
                                                    r.V0 = r.S1;
                                                    m.WriteU32(r.S5 + 8, r.V1);
                                                    goto L1;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // The counter is compared modulo 256 against the count byte, which
                            // matches that byte's range.
                            r.S4 = r.S4 + 1;
                            r.V1 = m.ReadU8(r.SP + 88);
                            r.V0 = r.S4 & 255;
                            r.V0 = (uint)(r.V0 < r.V1 ? 1 : 0);
                            if (r.V0 == 0)
                            {
                                break;
                            }
                            r.S3 = r.S3 + 2; // branch delay slot
                        }
                        r.S3 = r.S3 + 2; // branch delay slot
                    }
                    // Runs only after the first list. The second lookup uses the end point's first
                    // and third words and writes its halfword to SP+82.
                    if (r.S7 == 0)
                    {
                        r.T0 = m.ReadU32(r.SP + 172);
                        r.A0 = m.ReadU32(r.T0);
                        r.A1 = m.ReadU32(r.T0 + 8);
                        r.A2 = r.SP + 82;
                        r.RA = 2147784600;
                        func_8003BA6C(r, memory);
                        r.S6 = r.V0;
                        // A null second list ends the search.
                        if (r.S6 == 0)
                        {
                            break;
                        }
                        // If the two halfwords match, the second list is not scanned.
                        r.V1 = (uint)(short)m.ReadU16(r.SP + 80);
                        r.V0 = (uint)(short)m.ReadU16(r.SP + 82);
                        if (r.V1 == r.V0)
                        {
                            break;
                        }
                    }
                    // S7 reaches 2 after the second pass, which ends the loop.
                    r.S7 = r.S7 + 1;
                    r.V0 = (uint)(r.S7 < 2 ? 1 : 0);
                }
                while (r.V0 != 0);
                // The search found no first hit. Without an output pointer the result is 0.
                if (r.S5 == 0)
                {
                    r.V0 = 0; // branch delay slot
                    goto L1;
                }
                r.V0 = 0;
                // When flag bit 0 is clear, the result is 0. When it is set, the result is the
                // record at SP+100 if FP changed from its starting value, and 0 otherwise.
                r.T0 = m.ReadU32(r.SP + 180);
                r.V0 = r.T0 & 1;
                if (r.V0 == 0)
                {
                    r.V1 = 4294967295; // branch delay slot
                }
                else
                {
                    r.V1 = 4294967295;
                    r.V0 = m.ReadU32(r.SP + 100);
                    if (r.FP != r.V1)
                    {
                        goto L1;
                    }
                }
            }
            r.V0 = 0; // branch delay slot
        // Restores the saved registers and releases the 168-byte frame. V0 already holds the
        // result.
        L1:
            r.RA = m.ReadU32(r.SP + 164);
            r.FP = m.ReadU32(r.SP + 160);
            r.S7 = m.ReadU32(r.SP + 156);
            r.S6 = m.ReadU32(r.SP + 152);
            r.S5 = m.ReadU32(r.SP + 148);
            r.S4 = m.ReadU32(r.SP + 144);
            r.S3 = m.ReadU32(r.SP + 140);
            r.S2 = m.ReadU32(r.SP + 136);
            r.S1 = m.ReadU32(r.SP + 132);
            r.S0 = m.ReadU32(r.SP + 128);
            r.SP = r.SP + 168;
            return;
        }

        /// <summary>
        /// Samples the segment from the point at A0 to the point at A1 inside record A3 and returns
        /// 1 on the first sample within its limits, or 0. A2 sets the sample count. The stack
        /// argument is an optional three-word output for the hit point, which is returned in world
        /// coordinates after func_800A8948 and the re-add of the record's words at +20..+28.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80049824(CpuContext r, IMemory memory)
        // VRAM: 0x80049824
        {
            var m = (PSMemory)memory;
            // The frame is 80 bytes, so the caller's stack slot SP+16 is read here at SP+96.
            r.SP = r.SP - (uint)80;
            m.WriteU32(r.SP + 64, r.S0);
            r.S0 = r.A3;
            m.WriteU32(r.SP + 72, r.RA);
            m.WriteU32(r.SP + 68, r.S1);
            // End point minus the record halfwords at +20, +24 and +28, using only the low
            // halfwords of the end point's words. The three halfwords at SP+40 are loaded into GTE
            // vector 0 as two words.
            r.V0 = m.ReadU16(r.A1);
            r.V1 = m.ReadU16(r.S0 + 20);
            r.S1 = m.ReadU32(r.SP + 96);
            r.V0 = r.V0 - r.V1;
            m.WriteU16(r.SP + 40, (ushort)r.V0);
            r.V0 = m.ReadU16(r.A1 + 4);
            r.V1 = m.ReadU16(r.S0 + 24);
            r.T2 = r.A2;
            r.V0 = r.V0 - r.V1;
            m.WriteU16(r.SP + 42, (ushort)r.V0);
            r.V0 = m.ReadU16(r.A1 + 8);
            r.V1 = m.ReadU16(r.S0 + 28);
            r.A1 = r.SP + 40;
            r.V0 = r.V0 - r.V1;
            m.WriteU16(r.SP + 44, (ushort)r.V0);
            var tmp_0 = m.ReadU32(r.A1);
            Gte.Write(0, tmp_0);
            var tmp_1 = m.ReadU32(r.A1 + 4);
            Gte.Write(1, tmp_1);
            // The first 20 bytes of the record go to GTE control registers 0–4, the PS1 GTE
            // rotation matrix.
            r.T4 = m.ReadU32(r.S0);
            r.T5 = m.ReadU32(r.S0 + 4);
            Gte.WriteControl(0, r.T4, 2147784836u);
            Gte.WriteControl(1, r.T5, 2147784840u);
            r.T4 = m.ReadU32(r.S0 + 8);
            r.T5 = m.ReadU32(r.S0 + 12);
            r.T6 = m.ReadU32(r.S0 + 16);
            Gte.WriteControl(2, r.T4, 2147784856u);
            Gte.WriteControl(3, r.T5, 2147784860u);
            Gte.WriteControl(4, r.T6, 2147784864u);
            // Transforms vector 0 (the end point) before vector 1 is loaded. Vector 1 is not used
            // by this operation, so the order is safe.
            Gte.MvmvaOp(12, false, 0, 0, 3);
            // The same subtraction is done for the start point, reusing the SP+40 buffer, and the
            // result is loaded as GTE vector 1.
            r.V0 = m.ReadU16(r.A0);
            r.V1 = m.ReadU16(r.S0 + 20);
            r.V0 = r.V0 - r.V1;
            m.WriteU16(r.SP + 40, (ushort)r.V0);
            r.V0 = m.ReadU16(r.A0 + 4);
            r.V1 = m.ReadU16(r.S0 + 24);
            r.V0 = r.V0 - r.V1;
            m.WriteU16(r.SP + 42, (ushort)r.V0);
            r.V0 = m.ReadU16(r.A0 + 8);
            r.V1 = m.ReadU16(r.S0 + 28);
            r.V0 = r.V0 - r.V1;
            m.WriteU16(r.SP + 44, (ushort)r.V0);
            var tmp_2 = m.ReadU32(r.A1);
            Gte.Write(2, tmp_2);
            var tmp_3 = m.ReadU32(r.A1 + 4);
            Gte.Write(3, tmp_3);
            // The transformed end point is read from GTE data registers 9–11 into SP+24..28. This
            // must happen before the second operation overwrites those registers.
            r.V0 = r.SP + 24;
            r.T4 = Gte.Read(9);
            r.T5 = Gte.Read(10);
            r.T6 = Gte.Read(11);
            m.WriteU16(r.V0, (ushort)r.T4);
            m.WriteU16(r.V0 + 2, (ushort)r.T5);
            m.WriteU16(r.V0 + 4, (ushort)r.T6);
            // Transforms vector 1 (the start point). The result goes to SP+16..20.
            Gte.MvmvaOp(12, false, 0, 1, 3);
            r.V0 = r.SP + 16;
            r.T4 = Gte.Read(9);
            r.T5 = Gte.Read(10);
            r.T6 = Gte.Read(11);
            m.WriteU16(r.V0, (ushort)r.T4);
            m.WriteU16(r.V0 + 2, (ushort)r.T5);
            m.WriteU16(r.V0 + 4, (ushort)r.T6);
            // T0, A1 and A0 become the transformed end-minus-start differences on the three axes.
            // T1 keeps the start point's third transformed coordinate.
            r.V1 = m.ReadU16(r.SP + 24);
            r.V0 = m.ReadU16(r.SP + 16);
            r.A0 = m.ReadU16(r.SP + 28);
            r.T1 = m.ReadU16(r.SP + 20);
            r.T0 = r.V1 - r.V0;
            r.V1 = m.ReadU16(r.SP + 26);
            r.V0 = m.ReadU16(r.SP + 18);
            r.A0 = r.A0 - r.T1;
            m.WriteU16(r.SP + 48, (ushort)r.T0);
            m.WriteU16(r.SP + 52, (ushort)r.A0);
            r.A1 = r.V1 - r.V0;
            m.WriteU16(r.SP + 50, (ushort)r.A1);
            // Finds the smallest of the three limit halfwords at +34, +36 and +38 and doubles it.
            // A2 starts at 0xFFFFFFFF, so the first halfword is always taken.
            r.V1 = m.ReadU16(r.S0 + 34);
            r.A2 = 4294967295;
            r.V0 = (uint)(r.V1 < r.A2 ? 1 : 0);
            if (r.V0 != 0)
            {
                r.A2 = r.V1; // branch delay slot
            }
            r.V1 = m.ReadU16(r.S0 + 36);
            r.V0 = (uint)(r.V1 < r.A2 ? 1 : 0);
            if (r.V0 != 0)
            {
                r.A2 = r.V1; // branch delay slot
            }
            r.V1 = m.ReadU16(r.S0 + 38);
            r.V0 = (uint)(r.V1 < r.A2 ? 1 : 0);
            if (r.V0 == 0)
            {
                r.A2 = r.A2 << 1; // branch delay slot
            }
            else
            {
                r.A2 = r.A2 << 1;
                r.A2 = r.V1;
                r.A2 = r.A2 << 1;
            }
            // When the doubled minimum is zero, the division is skipped and LO keeps its earlier
            // value.
            if (r.A2 != 0)
            {
                r.LO = r.T2 / r.A2;
                r.HI = r.T2 % r.A2;
            }
            // The step count is the quotient plus 2, capped at 8. For example, with A2=300 and
            // limits 50, 40 and 60: 300/80 = 3, and 3+2 = 5 steps.
            r.A2 = r.LO;
            r.A2 = r.A2 + 2;
            r.V0 = (uint)(r.A2 < 9 ? 1 : 0);
            if (r.V0 != 0)
            {
                r.A3 = r.A2; // branch delay slot
            }
            else
            {
                r.A3 = r.A2;
                r.A2 = 8;
                r.A3 = r.A2; // branch delay slot
            }
            // 65536 divided by the step count gives the step size as a 16.16 fraction. Each
            // difference times this value, shifted right 16, is the per-sample increment. With 5
            // steps, 65536/5 = 13107, and a difference of 200 gives 200*13107 >> 16 = 39.
            // Truncation can leave the last sample slightly short of the end point.
            r.V1 = 65536;
            if (r.A3 != 0)
            {
                r.LO = r.V1 / r.A3;
                r.HI = r.V1 % r.A3;
            }
            r.V1 = r.LO;
            r.V0 = r.T0 << 16;
            r.V0 = (uint)((int)r.V0 >> 16);
            ulong tmp_4 = (ulong)((long)(int)r.V1 * (long)(int)r.V0);
            r.LO = (uint)tmp_4;
            r.HI = (uint)(tmp_4 >> 32);
            r.T0 = r.LO;
            r.V0 = r.A1 << 16;
            r.V0 = (uint)((int)r.V0 >> 16);
            ulong tmp_5 = (ulong)((long)(int)r.V1 * (long)(int)r.V0);
            r.LO = (uint)tmp_5;
            r.HI = (uint)(tmp_5 >> 32);
            r.A1 = r.LO;
            r.V0 = r.A0 << 16;
            r.V0 = (uint)((int)r.V0 >> 16);
            ulong tmp_6 = (ulong)((long)(int)r.V1 * (long)(int)r.V0);
            r.LO = (uint)tmp_6;
            r.HI = (uint)(tmp_6 >> 32);
            // The current sample at SP+32..36 starts at the transformed start point. The start
            // point itself is never tested; the first sample is one increment along the segment.
            r.V0 = m.ReadU32(r.SP + 16);
            // A3 counts the remaining samples, so the loop runs once per step.
            r.A3 = r.A3 - 1;
            m.WriteU16(r.SP + 36, (ushort)r.T1);
            m.WriteU32(r.SP + 32, r.V0);
            r.V0 = r.T0 >> 16;
            m.WriteU16(r.SP + 56, (ushort)r.V0);
            r.V0 = r.A1 >> 16;
            m.WriteU16(r.SP + 58, (ushort)r.V0);
            r.V1 = r.LO;
            r.V0 = r.V1 >> 16;
            if (r.A2 == 0)
            {
                m.WriteU16(r.SP + 60, (ushort)r.V0); // branch delay slot
            }
            else
            {
                m.WriteU16(r.SP + 60, (ushort)r.V0);
                while (true)
                {
                    Interrupts.Poll(r, memory);
                    // Advances the sample by the increment on each axis. The absolute value of
                    // each coordinate is formed with the sign-mask xor-and-subtract trick on its
                    // 16-bit value.
                    r.A0 = m.ReadU16(r.SP + 32);
                    r.V0 = m.ReadU16(r.SP + 56);
                    r.A1 = m.ReadU16(r.SP + 34);
                    r.A2 = m.ReadU16(r.SP + 36);
                    r.V1 = m.ReadU16(r.SP + 60);
                    r.A0 = r.A0 + r.V0;
                    r.A2 = r.A2 + r.V1;
                    m.WriteU16(r.SP + 32, (ushort)r.A0);
                    r.A0 = r.A0 << 16;
                    r.T0 = (uint)((int)r.A0 >> 16);
                    r.V0 = m.ReadU16(r.SP + 58);
                    r.A0 = (uint)((int)r.A0 >> 31);
                    m.WriteU16(r.SP + 36, (ushort)r.A2);
                    r.A1 = r.A1 + r.V0;
                    r.V0 = r.T0 ^ r.A0;
                    m.WriteU16(r.SP + 34, (ushort)r.A1);
                    r.V1 = m.ReadU16(r.S0 + 34);
                    r.V0 = r.V0 - r.A0;
                    // A sample is outside as soon as any limit is smaller than the coordinate's
                    // absolute value. A value equal to the limit counts as inside.
                    r.V1 = (uint)((int)r.V1 < (int)r.V0 ? 1 : 0);
                    if (r.V1 != 0)
                    {
                        r.V0 = r.A3; // branch delay slot
                    }
                    else
                    {
                        r.V0 = r.A3;
                        r.V0 = r.A1 << 16;
                        r.A0 = (uint)((int)r.V0 >> 16);
                        r.V0 = (uint)((int)r.V0 >> 31);
                        r.A0 = r.A0 ^ r.V0;
                        r.V1 = m.ReadU16(r.S0 + 36);
                        r.A0 = r.A0 - r.V0;
                        r.V1 = (uint)((int)r.V1 < (int)r.A0 ? 1 : 0);
                        if (r.V1 != 0)
                        {
                            r.V0 = r.A3; // branch delay slot
                        }
                        else
                        {
                            r.V0 = r.A3;
                            r.V0 = r.A2 << 16;
                            r.A0 = (uint)((int)r.V0 >> 16);
                            r.V0 = (uint)((int)r.V0 >> 31);
                            r.A0 = r.A0 ^ r.V0;
                            r.V1 = m.ReadU16(r.S0 + 38);
                            r.A0 = r.A0 - r.V0;
                            r.V1 = (uint)((int)r.V1 < (int)r.A0 ? 1 : 0);
                            if (r.V1 == 0)
                            {
                                // With no output pointer, the function only reports the hit.
                                if (r.S1 == 0)
                                {
                                    r.A0 = r.S0; // branch delay slot
                                }
                                else
                                {
                                    r.A0 = r.S0;
                                    // Writes the sample's coordinates, sign-extended to 32 bits,
                                    // into the output. func_800A8948 then gets the record as A0
                                    // and the output as both A1 and A2. After that call, the
                                    // record's words at +20, +24 and +28 are added back.
                                    m.WriteU32(r.S1, r.T0);
                                    r.V0 = (uint)(short)m.ReadU16(r.SP + 34);
                                    r.A1 = r.S1;
                                    m.WriteU32(r.S1 + 4, r.V0);
                                    r.V0 = (uint)(short)m.ReadU16(r.SP + 36);
                                    r.A2 = r.S1;
                                    m.WriteU32(r.S1 + 8, r.V0);
                                    r.RA = 2147785468;
                                    func_800A8948(r, memory);
                                    r.V0 = m.ReadU32(r.S1);
                                    r.V1 = m.ReadU32(r.S0 + 20);
                                    r.V0 = r.V0 + r.V1;
                                    m.WriteU32(r.S1, r.V0);
                                    r.V0 = m.ReadU32(r.S1 + 4);
                                    r.V1 = m.ReadU32(r.S0 + 24);
                                    r.V0 = r.V0 + r.V1;
                                    m.WriteU32(r.S1 + 4, r.V0);
                                    r.V0 = m.ReadU32(r.S1 + 8);
                                    r.V1 = m.ReadU32(r.S0 + 28);
                                    r.V0 = r.V0 + r.V1;
                                    m.WriteU32(r.S1 + 8, r.V0);
                                }
                                // Returns 1 at the first sample that lies inside.
                                r.V0 = 1;
                                goto L0;
                            }
                            r.V0 = r.A3;
                        }
                    }
                    // Stops once A3 reaches zero, which happens after the last sample.
                    if (r.V0 == 0)
                    {
                        break;
                    }
                    r.A3 = r.A3 - 1;
                }
                r.A3 = r.A3 - 1; // branch delay slot
            }
            // No sample was inside, so the result is 0.
            r.V0 = 0; // branch delay slot
        // Restores RA, S1 and S0 and releases the 80-byte frame.
        L0:
            r.RA = m.ReadU32(r.SP + 72);
            r.S1 = m.ReadU32(r.SP + 68);
            r.S0 = m.ReadU32(r.SP + 64);
            r.SP = r.SP + 80;
            return;
        }
    }
}
