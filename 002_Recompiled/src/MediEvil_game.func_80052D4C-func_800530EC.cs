/*
 * Runs a group of game routines that share one register context and memory, and they pass results
 * through registers and stack slots rather than return values. func_80052D4C ends each pass of a
 * loop that func_80052C00 runs. func_80052DB4 and func_80052E34 count down the halfword at offset
 * 98 of the object whose address is stored at 528482304+164, and act when it wraps below zero.
 * func_80052EAC builds two transformed points on its stack and hands them down the chain
 * func_80052F80, func_80052FC0, func_80052FC8. That chain must run in that order, because each
 * step uses registers the previous one set and the last one pops the 48-byte frame func_80052EAC
 * pushed. func_800530EC drives a counter in the object at offset 144 of the same stored object.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Advances the cursors S3 by 4 and S2 and S0 by 16, and the index S5 by 1. It loops back
        /// into func_80052C00 while S5 is below the byte at offset 4 of the record that S1+4 points
        /// to.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80052D4C(CpuContext c, IMemory m)
        {
            var
            ram = (PSMemory)m;
            c.S3 = c.S3 + 4;
            c.S2 = c.S2 + 16;
            c.V1 = ram.ReadU32(c.S1 + 4);
            c.V0 = ram.ReadU8(c.V1 + 4);
            c.S5 = c.S5 + 1;
            c.V0 = (uint)(c.S5 < c.V0 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.S0 = c.S0 + 16;
                func_80052C00(c, m);
                return;
            }
            // Loop finished: multiplies S4 by the word at S1+72, keeps the low 32 bits from LO and
            // shifts right 16 with sign. For example, 0x8000 * 200 = 0x640000 gives 100, which is
            // stored as the halfword at offset 44 of the object at S1+76.
            c.S0 = c.S0 + 16;
            c.V0 = ram.ReadU32(c.S1 + 72);
            c.LO = (uint)((int)c.S4 * (int)c.V0);
            c.HI = (uint)(((long)(int)c.S4 * (long)(int)c.V0) >> 32);
            c.V1 = ram.ReadU32(c.S1 + 76);
            c.T0 = c.LO;
            c.V0 = (uint)((int)c.T0 >> 16);
            ram.WriteU16(c.V1 + 44, (ushort)c.V0);
            // Restores RA and S0-S5 from the slots of a 56-byte frame and pops it, with V0 cleared
            // as the result.
            c.RA = ram.ReadU32(c.SP + 48);
            c.S5 = ram.ReadU32(c.SP + 44);
            c.S4 = ram.ReadU32(c.SP + 40);
            c.S3 = ram.ReadU32(c.SP + 36);
            c.S2 = ram.ReadU32(c.SP + 32);
            c.S1 = ram.ReadU32(c.SP + 28);
            c.S0 = ram.ReadU32(c.SP + 24);
            c.V0 = 0;
            c.SP = c.SP + 56;
        }

        /// <summary>
        /// On expiry, calls func_80027888 with the word at S0+76, then func_80046D74(3, 1), then
        /// handles the value at S0+80.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80052DB4(CpuContext c, IMemory m)
        {
            var
            ram = (PSMemory)m;
            c.V1 = 528482304u;
            c.V1 = ram.ReadU32(c.V1 + 164);
            c.SP = c.SP - 32;
            ram.WriteU32(c.SP + 24, c.RA);
            ram.WriteU32(c.SP + 20, c.S1);
            ram.WriteU32(c.SP + 16, c.S0);
            c.V0 = ram.ReadU16(c.V1 + 98);
            c.S0 = ram.ReadU32(c.V1 + 144);
            c.V0 = c.V0 - 1u;
            ram.WriteU16(c.V1 + 98, (ushort)c.V0);
            // Shifting the 16-bit result into the top half makes the sign test look at bit 15. Any
            // value from 0x8000 to 0xFFFF after the decrement counts as expired, for example 0
            // wrapping to 0xFFFF.
            c.V0 = c.V0 << 16;
            if ((int)c.V0 < 0)
            {
                c.A0 = ram.ReadU32(c.S0 + 76);
                // S1 holds the value 0xFFFFFFFF through both calls. It is saved in the frame and
                // restored at exit.
                c.S1 = 0xFFFFFFFFu;
                c.RA = 0x80052DF4;
                func_80027888(c, m);
                c.A0 = 3;
                c.A1 = 1;
                c.RA = 0x80052E00;
                func_80046D74(c, m);
                c.A0 = ram.ReadU32(c.S0 + 80);
                // func_8006820C is called only when S0+80 is not 0xFFFFFFFF, and the slot is set
                // back to 0xFFFFFFFF afterwards, so a later expiry does not repeat the call.
                if (c.A0 != c.S1)
                {
                    c.A1 = 1;
                    c.RA = 0x80052E18;
                    func_8006820C(c, m);
                    ram.WriteU32(c.S0 + 80, c.S1);
                }
            }
            c.RA = ram.ReadU32(c.SP + 24);
            c.S1 = ram.ReadU32(c.SP + 20);
            c.S0 = ram.ReadU32(c.SP + 16);
            c.V0 = 0;
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Counts down the same halfword at offset 98 as func_80052DB4. On expiry it first handles
        /// the S0+80 slot and then calls func_8004847C with the object itself and 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80052E34(CpuContext c, IMemory m)
        {
            var
            ram = (PSMemory)m;
            c.V1 = 528482304u;
            c.V1 = ram.ReadU32(c.V1 + 164);
            c.SP = c.SP - 32;
            ram.WriteU32(c.SP + 24, c.RA);
            ram.WriteU32(c.SP + 20, c.S1);
            ram.WriteU32(c.SP + 16, c.S0);
            c.V0 = ram.ReadU16(c.V1 + 98);
            c.S0 = ram.ReadU32(c.V1 + 144);
            c.V0 = c.V0 - 1u;
            ram.WriteU16(c.V1 + 98, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            c.S1 = 0xFFFFFFFFu;
            if ((int)c.V0 < 0)
            {
                c.A0 = ram.ReadU32(c.S0 + 80);
                if (c.A0 != c.S1)
                {
                    c.A1 = 1;
                    c.RA = 0x80052E80;
                    func_8006820C(c, m);
                    ram.WriteU32(c.S0 + 80, c.S1);
                }
                c.A0 = 528482304u;
                c.A0 = ram.ReadU32(c.A0 + 164);
                c.A1 = 3;
                c.RA = 0x80052E94;
                func_8004847C(c, m);
            }
            c.RA = ram.ReadU32(c.SP + 24);
            c.S1 = ram.ReadU32(c.SP + 20);
            c.S0 = ram.ReadU32(c.SP + 16);
            c.V0 = 0;
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Proceeds only when the word at offset 12 of the object at GP+1384 is 5, bit 0x20000 of
        /// its word at 1652 is clear, and func_8005CE3C returns at most 122499 (65536 | 56963).
        /// func_8005CE3C is called on offset 36 of the object at 528482304+164.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80052EAC(CpuContext c, IMemory m)
        {
            var
            ram = (PSMemory)m;
            c.A0 = ram.ReadU32(c.GP + 1384);
            c.SP = c.SP - 48;
            ram.WriteU32(c.SP + 44, c.RA);
            ram.WriteU32(c.SP + 40, c.S0);
            c.V1 = ram.ReadU32(c.A0 + 12);
            c.V0 = 5;
            if (c.V1 != c.V0)
            {
                c.V1 = 131072u;
            }
            else
            {
                c.V1 = 131072u;
                c.V0 = ram.ReadU32(c.A0 + 1652);
                c.V0 = c.V0 & c.V1;
                if (c.V0 == 0u)
                {
                    c.A0 = 528482304u;
                    c.A0 = ram.ReadU32(c.A0 + 164);
                    c.A1 = 0;
                    c.A0 = c.A0 + 36;
                    c.RA = 0x80052EF4;
                    func_8005CE3C(c, m);
                    c.V1 = 65536u;
                    c.V1 = c.V1 | 56963u;
                    // Signed comparison: V1 becomes 1 only when the result exceeds 122499, which
                    // skips the rest. A result of exactly 122499 still proceeds.
                    c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                    if (c.V1 == 0u)
                    {
                        c.V0 = ram.ReadU32(c.GP + 1384);
                        // func_80047CF4(11, 0) runs between func_80047F60 and func_80047F98. Its
                        // result is kept in S0 across func_80047F98 and is used only if non-zero.
                        c.A0 = ram.ReadU32(c.V0 + 1328);
                        c.RA = 0x80052F1C;
                        func_80047F60(c, m);
                        c.A0 = 11;
                        c.A1 = 0;
                        c.RA = 0x80052F28;
                        func_80047CF4(c, m);
                        c.S0 = c.V0;
                        c.RA = 0x80052F30;
                        func_80047F98(c, m);
                        if (c.S0 != 0u)
                        {
                            // S0 is replaced by the pointer at offset 144 of the found object. The
                            // continuations read offsets 112, 116 and 136 from it and write
                            // offsets 60 and 64.
                            c.S0 = ram.ReadU32(c.S0 + 144);
                            c.A0 = ram.ReadU32(c.S0 + 136);
                            c.A1 = ram.ReadU32(c.S0 + 116);
                            // func_800A4588 gets the structure at S0+136, the source at S0+116 and
                            // the output at SP+24. The halfwords at offsets 20, 24 and 28 of that
                            // structure are then added to the outputs at SP+24, SP+26 and SP+28,
                            // the last one in func_80052F80.
                            c.A2 = c.SP + 24;
                            c.RA = 0x80052F50;
                            func_800A4588(c, m);
                            c.V1 = ram.ReadU32(c.S0 + 136);
                            c.V0 = ram.ReadU16(c.SP + 24);
                            c.V1 = ram.ReadU16(c.V1 + 20);
                            c.V0 = c.V0 + c.V1;
                            ram.WriteU16(c.SP + 24, (ushort)c.V0);
                            c.V1 = ram.ReadU32(c.S0 + 136);
                            c.V0 = ram.ReadU16(c.SP + 26);
                            c.V1 = ram.ReadU16(c.V1 + 24);
                            c.V0 = c.V0 + c.V1;
                            ram.WriteU16(c.SP + 26, (ushort)c.V0);
                            // Tail continuation: this frame, S0 and the point at SP+24 stay live,
                            // and func_80052F80 carries on from here.
                            func_80052F80(c, m);
                            return;
                        }
                    }
                }
            }
            c.RA = ram.ReadU32(c.SP + 44);
            c.S0 = ram.ReadU32(c.SP + 40);
            c.SP = c.SP + 48;
        }

        /// <summary>
        /// Finishes the third component of the first point. It then adds halfword 0 of the vectors
        /// at S0+112 and S0+116 into V1 and SP+16, and loads halfword 2 of the first vector for the
        /// next step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80052F80(CpuContext c, IMemory m)
        {
            var
            ram = (PSMemory)m;
            c.V1 = ram.ReadU32(c.S0 + 136);
            c.V0 = ram.ReadU16(c.SP + 28);
            c.V1 = ram.ReadU16(c.V1 + 28);
            c.V0 = c.V0 + c.V1;
            ram.WriteU16(c.SP + 28, (ushort)c.V0);
            c.V0 = ram.ReadU32(c.S0 + 112);
            c.A0 = ram.ReadU32(c.S0 + 116);
            c.V1 = ram.ReadU16(c.V0);
            c.V0 = ram.ReadU16(c.A0);
            // A1 = SP+16 is the second point's buffer. It is carried unchanged through
            // func_80052FC0 into func_80052FC8.
            c.A1 = c.SP + 16;
            c.V1 = c.V1 + c.V0;
            ram.WriteU16(c.SP + 16, (ushort)c.V1);
            c.V0 = ram.ReadU32(c.S0 + 112);
            c.A0 = ram.ReadU32(c.S0 + 116);
            c.V0 = ram.ReadU16(c.V0 + 2);
            func_80052FC0(c, m);
        }

        /// <summary>
        /// Relies on A0 still pointing to the S0+116 vector and V1 holding the halfword-0 sum. It
        /// loads halfword 2 and moves the sum into the upper 16 bits for the sign-extending shift.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80052FC0(CpuContext c, IMemory m)
        {
            var
            ram = (PSMemory)m;
            c.A0 = ram.ReadU16(c.A0 + 2);
            c.V1 = c.V1 << 16;
            func_80052FC8(c, m);
        }

        /// <summary>
        /// Completes the second point as the per-component sums of the S0+112 and S0+116 vectors
        /// and transforms it. It offsets that point like the first, then tests both points against
        /// the object at 528482304+164.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80052FC8(CpuContext c, IMemory m)
        {
            var
            ram = (PSMemory)m;
            c.V0 = c.V0 + c.A0;
            ram.WriteU16(c.SP + 18, (ushort)c.V0);
            c.V0 = ram.ReadU32(c.S0 + 112);
            c.A0 = ram.ReadU32(c.S0 + 116);
            c.V0 = ram.ReadU16(c.V0 + 4);
            c.A0 = ram.ReadU16(c.A0 + 4);
            // Shifting right by 19 a value already moved up 16 sign-extends the 16-bit sum and
            // divides it by 8, rounding down. For example, 0x50 + 0x60 = 176 gives 22, and -16
            // gives -2; only this first component is scaled.
            c.V1 = (uint)((int)c.V1 >> 19);
            ram.WriteU16(c.SP + 16, (ushort)c.V1);
            c.V0 = c.V0 + c.A0;
            ram.WriteU16(c.SP + 20, (ushort)c.V0);
            c.A0 = ram.ReadU32(c.S0 + 136);
            // A2 equals A1, so func_800A4588 writes its output over its input at SP+16.
            c.A2 = c.A1;
            c.RA = 0x80052FFC;
            func_800A4588(c, m);
            // T0 allows exactly two passes: first the point at SP+24, then the point at SP+16
            // after A1 steps back 8 bytes. T2 = 1 and T1 = 450 are the values recorded on a hit.
            c.T0 = 1;
            c.T2 = c.T0;
            c.V1 = ram.ReadU32(c.S0 + 136);
            c.V0 = ram.ReadU16(c.SP + 16);
            c.V1 = ram.ReadU16(c.V1 + 20);
            c.T1 = 450;
            c.V0 = c.V0 + c.V1;
            ram.WriteU16(c.SP + 16, (ushort)c.V0);
            c.V1 = ram.ReadU32(c.S0 + 136);
            c.V0 = ram.ReadU16(c.SP + 18);
            c.V1 = ram.ReadU16(c.V1 + 24);
            c.A1 = c.SP + 24;
            c.V0 = c.V0 + c.V1;
            ram.WriteU16(c.SP + 18, (ushort)c.V0);
            c.V1 = ram.ReadU32(c.S0 + 136);
            c.V0 = ram.ReadU16(c.SP + 20);
            c.V1 = ram.ReadU16(c.V1 + 28);
            c.A3 = 528482304u;
            c.A3 = ram.ReadU32(c.A3 + 164);
            c.V0 = c.V0 + c.V1;
            ram.WriteU16(c.SP + 20, (ushort)c.V0);
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V1 = ram.ReadU16(c.A1);
                c.V0 = ram.ReadU16(c.A3 + 36);
                // dx and dz are 32-bit differences, truncated to 16 bits when stored and when
                // sign-extended for squaring.
                c.A2 = c.V1 - c.V0;
                ram.WriteU16(c.SP + 32, (ushort)c.A2);
                c.V1 = ram.ReadU16(c.A1 + 4);
                c.V0 = ram.ReadU16(c.A3 + 44);
                c.A0 = c.V1 - c.V0;
                ram.WriteU16(c.SP + 36, (ushort)c.A0);
                // Height test: with D = the word at offset 40 minus the signed Y, the unsigned
                // test D - 1 < 169 holds only for 1 <= D <= 169. For example, 100 - 50 gives 49,
                // which passes, while D = 0 wraps to 0xFFFFFFFF and fails.
                c.V1 = (uint)(short)ram.ReadU16(c.A1 + 2);
                c.V0 = ram.ReadU32(c.A3 + 40);
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 - 1u;
                c.V0 = (uint)(c.V0 < 169u ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.V0 = c.A2 << 16;
                }
                else
                {
                    c.V0 = c.A2 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.LO = (uint)((int)c.V0 * (int)c.V0);
                    c.HI = (uint)(((long)(int)c.V0 * (long)(int)c.V0) >> 32);
                    c.V1 = c.LO;
                    c.V0 = c.A0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.LO = (uint)((int)c.V0 * (int)c.V0);
                    c.HI = (uint)(((long)(int)c.V0 * (long)(int)c.V0) >> 32);
                    c.T4 = c.LO;
                    c.V0 = c.V1 + c.T4;
                    // Horizontal test on the squared distance: dx = 30 and dz = 20 give 900 + 400
                    // = 1300 < 1600, which is a hit. dx = 40 and dz = 0 give exactly 1600, which
                    // is a miss.
                    c.V0 = (uint)((int)c.V0 < 1600 ? 1 : 0);
                    if (c.V0 != 0u)
                    {
                        // On a hit, stores 1 at S0+60 and 450 at S0+64 and stops, so the second
                        // point is not tested once the first matches.
                        ram.WriteU32(c.S0 + 60, c.T2);
                        ram.WriteU16(c.S0 + 64, (ushort)c.T1);
                        break;
                    }
                }
                // After the second pass misses, T0 reaches -1 and the loop ends with nothing
                // written.
                c.T0 = c.T0 - 1u;
                if ((int)c.T0 < 0)
                {
                    c.A1 = c.A1 - 8u;
                    break;
                }
                c.A1 = c.A1 - 8u;
            }
            // Pops the 48-byte frame pushed by func_80052EAC and restores its RA and S0.
            c.RA = ram.ReadU32(c.SP + 44);
            c.S0 = ram.ReadU32(c.SP + 40);
            c.SP = c.SP + 48;
        }

        /// <summary>
        /// When the halfword at the object stored at GP+1364 is not 1, only func_80047210 runs.
        /// Otherwise, a chain of checks decides whether the counter at offset 0 of the object at
        /// offset 144 (held in A1) is decremented.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800530EC(CpuContext c, IMemory m)
        {
            var
            ram = (PSMemory)m;
            c.SP = c.SP - 24;
            c.A0 = ram.ReadU32(c.GP + 1364);
            c.A2 = 528482304u;
            c.A2 = ram.ReadU32(c.A2 + 164);
            c.V1 = 1;
            ram.WriteU32(c.SP + 16, c.RA);
            c.V0 = ram.ReadU16(c.A0);
            c.A1 = ram.ReadU32(c.A2 + 144);
            if (c.V0 == c.V1)
            {
                c.A3 = ram.ReadU32(c.A0 + 4);
                c.A0 = ram.ReadU32(c.GP + 1384);
                c.V1 = ram.ReadU32(c.A3 + 60);
                c.V0 = ram.ReadU32(c.A0 + 1328);
                // Continues only when the word at offset 60 of the object at A0+4 equals the word
                // at 1328 of the object at GP+1384, and that object's word at 12 is 5 or 12.
                if (c.V1 != c.V0)
                {
                    c.V0 = 5;
                }
                else
                {
                    c.V0 = 5;
                    c.V1 = ram.ReadU32(c.A0 + 12);
                    var matchesFirstMode = c.V1 == c.V0;
                    c.V0 = 12;
                    if (matchesFirstMode || c.V1 == c.V0)
                    {
                        c.V0 = ram.ReadU32(c.A3 + 12);
                        c.V1 = ram.ReadU16(c.V0 + 4);
                        c.V0 = 11;
                        // Also requires halfword 4 of the record at A3+12 to be 11, and bit 1
                        // (value 2) of the halfword pointed to by A1+4 to be set.
                        if (c.V1 == c.V0)
                        {
                            c.V0 = ram.ReadU32(c.A1 + 4);
                            c.V0 = ram.ReadU16(c.V0);
                            c.V0 = c.V0 & 2u;
                            if (c.V0 != 0u)
                            {
                                c.V0 = ram.ReadU16(c.A1);
                                c.V0 = c.V0 - 1u;
                                ram.WriteU16(c.A1, (ushort)c.V0);
                                // Only the low 16 bits are tested. A counter of 3 becomes 2 and
                                // the halfword at A1+2 is set to 22, and 0 wraps to 0xFFFF, which
                                // also sets 22. A counter of 1 becomes 0 and takes the other path.
                                c.V0 = c.V0 << 16;
                                if (c.V0 != 0u)
                                {
                                    c.V0 = 22;
                                    ram.WriteU16(c.A1 + 2, (ushort)c.V0);
                                }
                                else
                                {
                                    c.V0 = 22;
                                    c.A0 = 2;
                                    // Counter reached zero: sets bit 16 of the word at offset 80
                                    // of the object at 528482304+164 and bit 512 of the word at
                                    // offset 40 of the object its +12 points to. It then calls
                                    // func_80046D74(2, 1) and leaves A1+2 unchanged.
                                    c.V0 = ram.ReadU32(c.A2 + 80);
                                    c.V1 = ram.ReadU32(c.A2 + 12);
                                    c.V0 = c.V0 | 16u;
                                    ram.WriteU32(c.A2 + 80, c.V0);
                                    c.V0 = ram.ReadU32(c.V1 + 40);
                                    c.A1 = 1;
                                    c.V0 = c.V0 | 512u;
                                    ram.WriteU32(c.V1 + 40, c.V0);
                                    c.RA = 0x800531C0;
                                    func_80046D74(c, m);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                c.RA = 0x800531D8;
                func_80047210(c, m);
            }
            // Restores RA and pops the 24-byte frame on every path.
            c.RA = ram.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
    }
}
