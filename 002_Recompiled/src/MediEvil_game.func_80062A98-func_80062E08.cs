/*
 * Runs three routines that take their inputs from the CpuContext registers and PSMemory, and leave
 * their results in V0. func_80062A98 works on the object whose address is stored at GP+1552 (P
 * below). It eases 16-bit fields of P toward their targets, lays out a clamped window over a
 * 12-byte record, and picks an entry pointer T3 from a word table. It returns T3, or 0 while the
 * eased values are still far apart. func_80062DE4 repeats only that function's closing test on
 * registers its caller has set. func_80062E08 builds a zero-terminated byte string in a buffer
 * from func_800A403C and returns where the string starts.
 */
using System.Runtime.CompilerServices;

namespace Recompiled;

using global::System;
using global::System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

public static partial class MediEvil_game
{
    /// <summary>
    /// Expects GP to be set and reads everything else from memory, rereading P after each stage. On
    /// return V0 holds T3 or 0, and T3, T4 and P+12 are left set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80062A98(CpuContext c, IMemory m)
    {
        // The cast assumes m is a PSMemory; any other IMemory makes it throw InvalidCastException.
        PSMemory mem = (PSMemory) m;
        c.V0 = mem.ReadU32(c.GP + 1552U);
        c.V1 = (uint) (short) mem.ReadU16(c.V0 + 152U);
        c.V0 = (uint) (short) mem.ReadU16(c.V0 + 150U);
        // A1 is the signed gap from P+150 to P+152, and the next three lines turn it into its
        // magnitude. For A1 = -7, V1 is all ones, A1^V1 is 6, and 6-(-1) is 7. T4 keeps this gap
        // from before the update until the final test.
        c.A1 = c.V1 - c.V0;
        c.V1 = (uint) ((int) c.A1 >> 31);
        c.V0 = c.A1 ^ c.V1;
        c.T4 = c.V0 - c.V1;
        if (c.T4 == 0U)
        {
            c.V0 = (uint) ((int) c.T4 < 5 ? 1 : 0);
        }
        else
        {
            c.V0 = (uint) ((int) c.T4 < 5 ? 1 : 0);
            // A gap of 5 or more moves P+150 by a quarter of the signed gap, and the arithmetic
            // shift rounds toward minus infinity: 0 toward 20 steps by 5. A smaller nonzero gap
            // moves by exactly 1 in its direction: 10 toward 7 steps by -1.
            if (c.V0 == 0U)
            {
                c.A1 = (uint) ((int) c.A1 >> 2);
            }
            else
            {
                if ((int) c.A1 <= 0)
                    c.V0 = uint.MaxValue;
                else
                {
                    // Only the second store counts here, so a positive gap gives a step of +1.
                    c.V0 = uint.MaxValue;
                    c.V0 = 1U;
                }
                c.A1 = c.V0;
            }
            c.V1 = mem.ReadU32(c.GP + 1552U);
            c.V0 = (uint) mem.ReadU16(c.V1 + 150U);
            c.V0 = c.V0 + c.A1;
            // The sum is written back as 16 bits, so it wraps within a halfword.
            mem.WriteU16(c.V1 + 150U, (ushort) c.V0);
        }
        c.A2 = mem.ReadU32(c.GP + 1552U);
        c.A1 = (uint) (short) mem.ReadU16(c.A2 + 152U);
        c.A0 = (uint) (short) mem.ReadU16(c.A2 + 94U);
        c.V0 = (uint) (short) mem.ReadU16(c.A2 + 92U);
        c.V1 = (uint) (short) mem.ReadU16(c.A2 + 72U);
        // V0 records whether s16 P+92 is below s16 P+94, which later decides whether the table
        // index gets one extra.
        c.V0 = (uint) ((int) c.V0 < (int) c.A0 ? 1 : 0);
        // LO receives s16 P+152 divided by s16 P+72, truncated toward zero. The int.MinValue / -1
        // case is answered directly because C# would throw OverflowException. When P+72 is zero no
        // division runs and LO keeps its earlier contents.
        if (c.V1 != 0U)
        {
            if (c.A1 == 2147483648U && c.V1 == uint.MaxValue)
            {
                c.LO = 2147483648U;
                c.HI = 0U;
            }
            else
            {
                c.LO = (uint) ((int) c.A1 / (int) c.V1);
                c.HI = (uint) ((int) c.A1 % (int) c.V1);
            }
        }
        c.A0 = c.LO;
        // Index = word at P+160 plus the quotient, plus 1 when P+92 < P+94. Example: word 100,
        // P+152 = 10 and P+72 = 4 give quotient 2, so the index is 102, or 103.
        if (c.V0 == 0U)
        {
            c.V0 = c.A0 + 1U;
        }
        else
        {
            c.V0 = c.A0 + 1U;
            c.V1 = mem.ReadU32(c.A2 + 160U);
            c.A1 = c.V1 + c.V0;
            goto L_0x0020;
        }
        c.V0 = mem.ReadU32(c.A2 + 160U);
        c.A1 = c.V0 + c.A0;
        L_0x0020:
        c.A0 = mem.ReadU32(c.GP + 1552U);
        c.V0 = c.A1 << 2;
        c.V1 = mem.ReadU32(c.A0 + 40U);
        c.T2 = mem.ReadU32(c.A0 + 48U);
        c.V0 = c.V0 + c.V1;
        c.T3 = mem.ReadU32(c.V0);
        if (c.T2 == 0U)
        {
            mem.WriteU32(c.A0 + 16U, c.T3);
        }
        else
        {
            mem.WriteU32(c.A0 + 16U, c.T3);
            // T2 points to a block: word 0 is a record index, +4 a record count, +8 a scale T1 and
            // +12 a window width T0. A3 is record number word0 in the 12-byte array at P+52
            // (index*3<<2 = index*12).
            c.V1 = mem.ReadU32(c.T2);
            c.T0 = mem.ReadU32(c.T2 + 12U);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V1 = mem.ReadU32(c.A0 + 52U);
            c.V0 = c.V0 << 2;
            c.A3 = c.V1 + c.V0;
            c.V1 = (uint) (short) mem.ReadU16(c.A3 + 8U);
            c.T1 = mem.ReadU32(c.T2 + 8U);
            // When T0 is at least the record length s16 A3+8, the whole record fits. P+148 becomes
            // s16 P+84/2 - T1*len/2 + T1*s16 A3+0, and the jump to L_00d0 skips the A3+4 write,
            // the -1 seeding and the record loop.
            c.V0 = (uint) ((int) c.T0 < (int) c.V1 ? 1 : 0);
            if (c.V0 != 0U)
            {
                c.A1 = (uint) ((int) c.T0 >> 1);
            }
            else
            {
                c.A1 = (uint) ((int) c.T0 >> 1);
                long productA = (long) (int) c.T1 * (long) (int) c.V1;
                c.LO = (uint) productA;
                c.HI = (uint) (productA >> 32);
                c.V1 = c.LO;
                c.V0 = (uint) (short) mem.ReadU16(c.A3);
                long productB = (long) (int) c.T1 * (long) (int) c.V0;
                c.LO = (uint) productB;
                c.HI = (uint) (productB >> 32);
                c.V0 = mem.ReadU16(c.A0 + 84U);
                c.V1 = (uint) ((int) c.V1 >> 1);
                c.V0 = c.V0 << 16;
                c.V0 = (uint) ((int) c.V0 >> 17);
                c.A1 = c.V0 - c.V1;
                c.A2 = c.LO;
                c.V0 = c.A1 + c.A2;
                mem.WriteU16(c.A0 + 148U, (ushort) c.V0);
                goto L_00d0;
            }
            // Otherwise a window of width T0 centred on position s16 A3+0 is clamped into [0,
            // len]. A3+4 gets the window start times T1, and P+148 gets the position's offset
            // inside the window times T1.
            c.A2 = (uint) (short) mem.ReadU16(c.A3);
            c.V0 = (uint) ((int) c.A2 < (int) c.A1 ? 1 : 0);
            if (c.V0 == 0U)
            {
                c.V0 = c.A2;
            }
            else
            {
                // Position below half the window: start is 0. Example with len 100, T0 20 and T1
                // 2: position 5 gives A3+4 = 0 and P+148 = 10.
                c.V0 = c.A2;
                long productC = (long) (int) c.T1 * (long) (int) c.V0;
                c.LO = (uint) productC;
                c.HI = (uint) (productC >> 32);
                mem.WriteU16(c.A3 + 4U, (ushort) 0);
                c.T5 = c.LO;
                mem.WriteU16(c.A0 + 148U, (ushort) c.T5);
                goto L_013c;
            }
            c.V0 = c.V1 - c.A1;
            c.V0 = (uint) ((int) c.A2 < (int) c.V0 ? 1 : 0);
            if (c.V0 != 0U)
            {
                c.V0 = c.A2 - c.A1;
            }
            else
            {
                // Position within half a window of len: start is len-T0. Position 95 gives start
                // 80, A3+4 = 160 and P+148 = (95-80)*2 = 30.
                c.V0 = c.A2 - c.A1;
                c.A1 = c.V1 - c.T0;
                long productD = (long) (int) c.A1 * (long) (int) c.T1;
                c.LO = (uint) productD;
                c.HI = (uint) (productD >> 32);
                c.V0 = (uint) (short) mem.ReadU16(c.A3);
                c.V1 = c.LO;
                c.V0 = c.V0 - c.A1;
                long productE = (long) (int) c.V0 * (long) (int) c.T1;
                c.LO = (uint) productE;
                c.HI = (uint) (productE >> 32);
                mem.WriteU16(c.A3 + 4U, (ushort) c.V1);
                c.A1 = c.LO;
                mem.WriteU16(c.A0 + 148U, (ushort) c.A1);
                goto L_013c;
            }
            // Middle case, start = position - T0/2: position 50 gives A3+4 = 80 and P+148 = 10*2 =
            // 20.
            long productF = (long) (int) c.V0 * (long) (int) c.T1;
            c.LO = (uint) productF;
            c.HI = (uint) (productF >> 32);
            c.V1 = c.LO;
            long productG = (long) (int) c.A1 * (long) (int) c.T1;
            c.LO = (uint) productG;
            c.HI = (uint) (productG >> 32);
            mem.WriteU16(c.A3 + 4U, (ushort) c.V1);
            c.V0 = c.LO;
            mem.WriteU16(c.A0 + 148U, (ushort) c.V0);
            L_013c:
            c.A0 = mem.ReadU32(c.GP + 1552U);
            // A value of -1 at P+146 marks it as unset. The fresh targets are copied in (A3+4 to
            // A3+2, P+148 to P+146) so the easing below starts at the target instead of moving
            // away from -1.
            c.V1 = (uint) (short) mem.ReadU16(c.A0 + 146U);
            c.V0 = uint.MaxValue;
            if (c.V1 == c.V0)
            {
                c.V0 = (uint) mem.ReadU16(c.A3 + 4U);
                mem.WriteU16(c.A3 + 2U, (ushort) c.V0);
                c.V0 = (uint) mem.ReadU16(c.A0 + 148U);
                mem.WriteU16(c.A0 + 146U, (ushort) c.V0);
            }
            // The loop runs once per record for the count at T2+4, and a count of 0 or less skips
            // it. T2 is then reused to hold P, while T1 still holds the scale read from the block.
            c.V0 = mem.ReadU32(c.T2 + 4U);
            c.V1 = mem.ReadU32(c.GP + 1552U);
            c.T0 = c.V0 - 1U;
            c.A3 = mem.ReadU32(c.V1 + 52U);
            if ((int) c.T0 < 0)
            {
                c.A2 = c.A3 + 8U;
            }
            else
            {
                c.A2 = c.A3 + 8U;
                c.T2 = c.V1;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // Per 12-byte record, halfword +2 eases toward +4. A gap under 2 in magnitude
                    // is added whole, a larger one is halved: from 10 toward 20 it goes 15, 17,
                    // 18, 19, 20.
                    c.V1 = (uint) (short) mem.ReadU16(c.A2 - 4U);
                    c.V0 = (uint) (short) mem.ReadU16(c.A2 - 6U);
                    c.A1 = c.V1 - c.V0;
                    c.V1 = (uint) ((int) c.A1 >> 31);
                    c.V0 = c.A1 ^ c.V1;
                    c.A3 = c.V0 - c.V1;
                    c.V0 = (uint) ((int) c.A3 < 2 ? 1 : 0);
                    c.V1 = (uint) mem.ReadU16(c.A2 - 6U);
                    if (c.V0 == 0U)
                    {
                        c.A1 = (uint) ((int) c.A1 >> 1);
                    }
                    c.V1 = c.V1 + c.A1;
                    c.V0 = c.V1 << 16;
                    c.A1 = (uint) ((int) c.V0 >> 16);
                    // Next the loop goes over the s16 count at +8 of 24-byte entries, starting at
                    // index s16 +10 in the table at P+32. Each entry's +4 becomes its +8 minus the
                    // new +2 value, walking from the last entry down. A count of 0 or less writes
                    // none.
                    c.V0 = (uint) (short) mem.ReadU16(c.A2);
                    mem.WriteU16(c.A2 - 6U, (ushort) c.V1);
                    c.V1 = (uint) (short) mem.ReadU16(c.A2 + 2U);
                    c.A0 = c.V0 - 1U;
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V1 = mem.ReadU32(c.T2 + 32U);
                    c.V0 = c.V0 << 3;
                    if ((int) c.A0 < 0)
                    {
                        c.V1 = c.V1 + c.V0;
                    }
                    else
                    {
                        c.V1 = c.V1 + c.V0;
                        c.V0 = c.A0 << 1;
                        c.V0 = c.V0 + c.A0;
                        c.V0 = c.V0 << 3;
                        c.V1 = c.V0 + c.V1;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = (uint) mem.ReadU16(c.V1 + 8U);
                            c.A0 = c.A0 - 1U;
                            c.V0 = c.V0 - c.A1;
                            mem.WriteU16(c.V1 + 4U, (ushort) c.V0);
                            if ((int) c.A0 < 0) break;
                            c.V1 = c.V1 - 24U;
                        }
                        c.V1 = c.V1 - 24U;
                    }
                    c.T0 = c.T0 - 1U;
                    if ((int) c.T0 < 0) break;
                    c.A2 = c.A2 + 12U;
                }
                c.A2 = c.A2 + 12U;
            }
            L_00d0:
            c.A2 = mem.ReadU32(c.GP + 1552U);
            c.A0 = (uint) (short) mem.ReadU16(c.A2 + 148U);
            c.V1 = (uint) (short) mem.ReadU16(c.A2 + 146U);
            c.V0 = (uint) ((int) c.T1 >> 1);
            mem.WriteU16(c.A2 + 138U, (ushort) c.V0);
            c.V0 = (uint) mem.ReadU16(c.A2 + 72U);
            c.A1 = c.A0 - c.V1;
            c.V1 = (uint) ((int) c.A1 >> 31);
            c.A0 = c.A1 ^ c.V1;
            c.A3 = c.A0 - c.V1;
            c.V0 = c.V0 << 16;
            c.V1 = (uint) mem.ReadU16(c.A2 + 146U);
            c.V0 = (uint) ((int) c.V0 >> 17);
            if (c.A3 == 0U)
            {
                mem.WriteU16(c.A2 + 140U, (ushort) c.V0);
            }
            else
            {
                mem.WriteU16(c.A2 + 140U, (ushort) c.V0);
                c.V0 = (uint) ((int) c.A3 < 2 ? 1 : 0);
                if (c.V0 != 0U)
                {
                    c.V0 = c.V1 + c.A1;
                }
                else
                {
                    c.V0 = c.V1 + c.A1;
                    c.A1 = (uint) ((int) c.A1 >> 1);
                    c.V0 = c.V1 + c.A1;
                }
                mem.WriteU16(c.A2 + 146U, (ushort) c.V0);
            }
            // A3 becomes 1 when the scale T1 is below the gap between P+148 and P+146 measured
            // before easing; a nonzero A3 forces the 0 result.
            c.A3 = (uint) ((int) c.T1 < (int) c.A3 ? 1 : 0);
            goto L_0228;
        }
        // Without a record block, P+146 and P+148 are zeroed and P+138 and P+140 take the halves
        // of s16 P+84 and P+72. A3 is 0, so only the T4 test decides the result.
        c.V1 = (uint) mem.ReadU16(c.A0 + 84U);
        c.V0 = (uint) mem.ReadU16(c.A0 + 72U);
        c.A3 = 0U;
        mem.WriteU16(c.A0 + 146U, (ushort) 0);
        mem.WriteU16(c.A0 + 148U, (ushort) 0);
        c.V1 = c.V1 << 16;
        c.V1 = (uint) ((int) c.V1 >> 17);
        c.V0 = c.V0 << 16;
        c.V0 = (uint) ((int) c.V0 >> 17);
        mem.WriteU16(c.A0 + 138U, (ushort) c.V1);
        mem.WriteU16(c.A0 + 140U, (ushort) c.V0);
        L_0228:
        c.A0 = (uint) (short) mem.ReadU16(c.T3);
        c.A1 = mem.ReadU32(c.GP + 1552U);
        c.V1 = c.A0 << 1;
        c.V0 = mem.ReadU32(c.A1 + 8U);
        c.V1 = c.V1 + c.A0;
        c.V0 = (uint) mem.ReadU32(c.V0 + 8U);
        c.V1 = c.V1 << 3;
        c.V0 = c.V0 + c.V1;
        // V0 becomes T3 only when A3 is zero and T4 is at most s16 P+72, that is, when P+150
        // started within P+72 of P+152. With P+72 = 4, a starting gap of 4 returns T3 and a gap of
        // 5 returns 0.
        if (c.A3 != 0U)
        {
            mem.WriteU32(c.A1 + 12U, c.V0);
        }
        else
        {
            mem.WriteU32(c.A1 + 12U, c.V0);
            c.V0 = (uint) (short) mem.ReadU16(c.A1 + 72U);
            c.V0 = (uint) ((int) c.V0 < (int) c.T4 ? 1 : 0);
            if (c.V0 == 0U)
            {
                goto L_0270;
            }
        }
        c.V0 = 0U;
        return;
        L_0270:
        c.V0 = c.T3;
    }

    /// <summary>
    /// Runs the closing test of func_80062A98 on its own: V0 becomes 0 when s16 at A1+72 is below
    /// T4, otherwise T3. A1, T3 and T4 must already hold the object pointer, entry pointer and gap,
    /// and nothing is written to memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80062DE4(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory) m;
        c.V0 = (uint) (short) mem.ReadU16(c.A1 + 72U);
        c.V0 = (uint) ((int) c.V0 < (int) c.T4 ? 1 : 0);
        if (c.V0 != 0U)
        {
            c.V0 = 0U;
            return;
        }
        c.V0 = c.T3;
    }

    /// <summary>
    /// Builds a string from the descriptor whose address is the word at A0, and returns its start
    /// in V0. The descriptor holds flags at +0, a size at +2, source text at +4, a record list at
    /// +8 and a callback at +16. S0, S1, S2 and RA are saved in a 40-byte stack frame and restored
    /// at the end.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80062E08(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory) m;
        c.SP = c.SP - 40U;
        mem.WriteU32(c.SP + 28U, c.S1);
        c.S1 = c.A0;
        mem.WriteU32(c.SP + 36U, c.RA);
        mem.WriteU32(c.SP + 32U, c.S2);
        mem.WriteU32(c.SP + 24U, c.S0);
        c.S0 = mem.ReadU32(c.S1);
        c.V0 = (uint) mem.ReadU16(c.S0);
        c.V0 = c.V0 & 2U;
        // With flag bit 2 set, the request is 28 bytes larger and the new block is stored back
        // through S1, so the caller's word now refers to it. func_800234C4 then receives the new
        // block, the old descriptor and 28. The descriptor is reread from the new block, and text
        // starts 28 bytes in.
        if (c.V0 == 0U)
        {
            c.A1 = 0U;
        }
        else
        {
            c.A1 = 0U;
            c.A0 = (uint) mem.ReadU16(c.S0 + 2U);
            c.A0 = c.A0 + 28U;
            c.RA = 2147888712U;
            func_800A403C(c, m);
            c.S2 = c.V0 + 28U;
            c.A0 = c.V0;
            c.A1 = c.S0;
            c.A2 = 28U;
            mem.WriteU32(c.S1, c.A0);
            c.RA = 2147888736U;
            func_800234C4(c, m);
            c.S0 = mem.ReadU32(c.S1);
            goto L_0050;
        }
        // Without flag bit 2, the block from func_800A403C itself is the start of the text.
        c.A0 = (uint) mem.ReadU16(c.S0 + 2U);
        c.A1 = 0U;
        c.RA = 2147888760U;
        func_800A403C(c, m);
        c.S2 = c.V0;
        L_0050:
        c.A0 = (uint) mem.ReadU32(c.S0 + 4U);
        mem.WriteU32(c.SP + 16U, c.S2);
        // Copies the source bytes up to but not including the first zero; an empty source copies
        // nothing.
        c.V0 = (uint) mem.ReadU8(c.A0);
        if (c.V0 != 0U)
        {
            do
            {
                Interrupts.Poll(c, m);
                c.V1 = (uint) mem.ReadU8(c.A0);
                c.V0 = mem.ReadU32(c.SP + 16U);
                mem.WriteU8(c.V0, (byte) c.V1);
                c.V0 = mem.ReadU32(c.SP + 16U);
                c.A0 = c.A0 + 1U;
                c.V0 = c.V0 + 1U;
                mem.WriteU32(c.SP + 16U, c.V0);
                c.V0 = (uint) mem.ReadU8(c.A0);
            } while (c.V0 != 0U);
        }
        // A nonzero callback address is called through Dispatcher with A0 = the current block
        // (reread through S1) and A1 = the cursor slot.
        c.V0 = mem.ReadU32(c.S0 + 16U);
        if (c.V0 != 0U)
        {
            c.A0 = mem.ReadU32(c.S1);
            c.A1 = c.SP + 16U;
            c.RA = 2147888864U;
            Dispatcher.Call(c, m, c.V0);
        }
        // Flag bit 8 skips the record list. The list is an array of 24-byte records ending at one
        // whose first word is zero, and T0 tracks each record's flag word at +20.
        c.V0 = (uint) mem.ReadU16(c.S0);
        c.V0 = c.V0 & 8U;
        if (c.V0 == 0U)
        {
            c.A1 = mem.ReadU32(c.S0 + 8U);
            c.V0 = mem.ReadU32(c.A1);
            if (c.V0 == 0U)
            {
                c.V0 = 2148401152U;
            }
            else
            {
                c.V0 = 2148401152U;
                c.A3 = c.SP + 16U;
                c.T1 = 64U;
                c.T2 = c.V0 - 26436U;
                c.T0 = c.A1 + 20U;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // One bit of the record's flag word is masked off and written back before
                    // testing, so it stays cleared in memory.
                    c.V0 = 4292804608U;
                    c.V0 = c.V0 | 65535U;
                    c.V1 = mem.ReadU32(c.T0);
                    c.V1 = c.V1 & c.V0;
                    c.V0 = 1245184U;
                    mem.WriteU32(c.T0, c.V1);
                    c.V1 = c.V1 & c.V0;
                    if (c.V1 == 0U)
                    {
                        c.A2 = 0U;
                    }
                    else
                    {
                        c.A2 = 0U;
                        c.V1 = mem.ReadU32(c.A3);
                        c.V0 = 100U;
                        mem.WriteU8(c.V1, (byte) c.T1);
                        c.V1 = c.V1 + 1U;
                        mem.WriteU32(c.A3, c.V1);
                        mem.WriteU8(c.V1, (byte) c.V0);
                        c.V0 = c.V1 + 1U;
                        mem.WriteU32(c.A3, c.V0);
                        c.A0 = mem.ReadU32(c.T0);
                        c.V0 = 1048576U;
                        c.V0 = c.A0 & c.V0;
                        if (c.V0 == 0U)
                        {
                            c.V0 = 48U;
                        }
                        else
                        {
                            c.V0 = 48U;
                            c.A2 = 2148466688U;
                            c.A2 = c.A2 - 10336U;
                            mem.WriteU8(c.V1 + 1U, (byte) c.V0);
                            c.V0 = c.V1 + 2U;
                            mem.WriteU32(c.A3, c.V0);
                            goto L_0160;
                        }
                        c.V0 = 196608U;
                        c.V0 = c.A0 & c.V0;
                        if (c.V0 == 0U)
                        {
                            c.V0 = 49U;
                        }
                        else
                        {
                            c.V0 = 49U;
                            mem.WriteU8(c.V1 + 1U, (byte) c.V0);
                            c.V0 = c.V1 + 2U;
                            mem.WriteU32(c.A3, c.V0);
                            c.V0 = mem.ReadU32(c.T0);
                            c.V1 = 131072U;
                            c.V0 = c.V0 & c.V1;
                            if (c.V0 == 0U)
                            {
                                c.V0 = 2148401152U;
                            }
                            else
                            {
                                c.V0 = 2148401152U;
                                c.A2 = 2148466688U;
                                c.A2 = c.A2 - 10328U;
                                goto L_0160;
                            }
                            c.A2 = c.V0 - 23440U;
                        }
                    }
                    // Every record then gets the T1 byte and byte 62, followed by its name. A
                    // first word below 400 indexes the 4-byte pointer table at T2, and 400 or more
                    // is itself the text address.
                    L_0160:
                    c.V0 = mem.ReadU32(c.A3);
                    c.V1 = 62U;
                    mem.WriteU8(c.V0, (byte) c.T1);
                    c.V0 = c.V0 + 1U;
                    mem.WriteU32(c.A3, c.V0);
                    mem.WriteU8(c.V0, (byte) c.V1);
                    c.V0 = c.V0 + 1U;
                    mem.WriteU32(c.A3, c.V0);
                    c.V1 = mem.ReadU32(c.A1);
                    c.V0 = (uint) (c.V1 < 400U ? 1 : 0);
                    if (c.V0 != 0U)
                    {
                        c.V0 = c.V1 << 2;
                    }
                    else
                    {
                        c.V0 = c.V1 << 2;
                        c.A0 = c.V1;
                        goto L_0180;
                    }
                    c.V0 = c.V0 + c.T2;
                    c.A0 = mem.ReadU32(c.V0);
                    goto L_0180;
                    L_01d8:
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32(c.A3);
                    c.A0 = c.A0 + 1U;
                    mem.WriteU8(c.V0, (byte) c.V1);
                    c.V0 = c.V0 + 1U;
                    mem.WriteU32(c.A3, c.V0);
                    L_0180:
                    c.V1 = (uint) mem.ReadU8(c.A0);
                    c.V0 = (uint) (c.V1 < 4U ? 1 : 0);
                    if (c.V0 == 0U)
                    {
                        c.V0 = 1769472U;
                        goto L_01d8;
                    }
                    c.V0 = 1769472U;
                    // If any of bits 1769472|57344 is set, zero-terminated text at A2 is appended.
                    // A pointer chosen earlier wins; otherwise the first set bit among 524288,
                    // 8192, 16384 and 32768, tested in that order, picks an offset from the
                    // constant base.
                    c.V1 = mem.ReadU32(c.T0);
                    c.V0 = c.V0 | 57344U;
                    c.V0 = c.V1 & c.V0;
                    if (c.V0 != 0U)
                    {
                        if (c.A2 != 0U)
                        {
                            c.V0 = 524288U;
                            goto L_020c;
                        }
                        c.V0 = 524288U;
                        c.V0 = c.V1 & c.V0;
                        if (c.V0 == 0U)
                        {
                            c.V0 = 2148401152U;
                        }
                        else
                        {
                            c.V0 = 2148401152U;
                            c.A2 = c.V0 - 23424U;
                            goto L_020c;
                        }
                        c.V0 = c.V1 & 8192U;
                        if (c.V0 == 0U)
                        {
                            c.V0 = 2148401152U;
                        }
                        else
                        {
                            c.V0 = 2148401152U;
                            c.A2 = c.V0 - 23392U;
                            goto L_020c;
                        }
                        c.V0 = c.V1 & 16384U;
                        if (c.V0 == 0U)
                        {
                            c.V0 = 2148401152U;
                        }
                        else
                        {
                            c.V0 = 2148401152U;
                            c.A2 = c.V0 - 23380U;
                            goto L_020c;
                        }
                        c.V0 = c.V1 & 32768U;
                        if (c.V0 == 0U)
                        {
                            c.V0 = 2148401152U;
                            goto L_020c;
                        }
                        c.V0 = 2148401152U;
                        c.A2 = c.V0 - 23404U;
                        goto L_020c;
                        L_0200:
                        Interrupts.Poll(c, m);
                        c.V0 = mem.ReadU32(c.A3);
                        c.A2 = c.A2 + 1U;
                        mem.WriteU8(c.V0, (byte) c.V1);
                        c.V0 = c.V0 + 1U;
                        mem.WriteU32(c.A3, c.V0);
                        L_020c:
                        c.V1 = (uint) mem.ReadU8(c.A2);
                        if (c.V1 != 0U)
                        {
                            goto L_0200;
                        }
                    }
                    // A1 and T0 advance together by one 24-byte record, and a zero first word in
                    // the next record ends the loop.
                    c.A1 = c.A1 + 24U;
                    c.V0 = mem.ReadU32(c.A1);
                    if (c.V0 == 0U) break;
                    c.T0 = c.T0 + 24U;
                }
                c.T0 = c.T0 + 24U;
            }
        }
        // A zero byte ends the output at the cursor. V0 returns S2, which is the text start, 28
        // bytes into the block in the flag-2 case.
        c.V1 = mem.ReadU32(c.SP + 16U);
        c.V0 = c.S2;
        mem.WriteU8(c.V1, (byte) 0);
        c.RA = mem.ReadU32(c.SP + 36U);
        c.S2 = mem.ReadU32(c.SP + 32U);
        c.S1 = mem.ReadU32(c.SP + 28U);
        c.S0 = mem.ReadU32(c.SP + 24U);
        c.SP = c.SP + 40U;
    }
}
