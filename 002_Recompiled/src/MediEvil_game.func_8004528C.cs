/*
 * Processes one pending request in the record found through the pointer at 0x1f800000+164, called
 * the base below. The flag word at offset 0 of the record at base+128 (held in S1) is copied aside
 * and cleared, and its bits then choose what is updated. Four magnitudes come from halfwords of
 * the record at base+8, are scaled by a shift or a multiplier and optionally by a factor at
 * S1+108, and are then written with chosen signs into three output words that were zeroed first.
 * Other bits move the wrapping 12-bit halfword at S1+66, either toward a target (given directly,
 * or derived from halfword differences through func_8009B1AC and a lookup table) or by a fixed
 * step, and any such change leads to a call to func_800A7A3C and possibly to func_800A8C80. Status
 * bits in base+80 are cleared on entry and set again as each case runs, and the callee-saved
 * registers are kept in an 80-byte stack frame.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004528C(CpuContext c, IMemory m)
        {
            // The IMemory argument is cast to PSMemory for the typed reads and writes, and the
            // same m is passed on unchanged to every callee.
            PSMemory a = (PSMemory)m;
            // 528482304 is 0x1f800000, the same address that later blocks re-read at offset 164,
            // so A1 here and every later reload point at the one base record.
            c.A1 = 528482304u;
            c.A1 = a.ReadU32(c.A1 + 164u);
            // Reserves an 80-byte frame. Offsets 40 to 76 keep RA, FP and S7 to S0, which this
            // routine overwrites and puts back before returning. Offsets 16 to 32 are scratch for
            // the difference values and for the call arguments built further down.
            c.SP = c.SP - 80u;
            a.WriteU32(c.SP + 76u, c.RA);
            a.WriteU32(c.SP + 72u, c.FP);
            a.WriteU32(c.SP + 68u, c.S7);
            a.WriteU32(c.SP + 64u, c.S6);
            a.WriteU32(c.SP + 60u, c.S5);
            a.WriteU32(c.SP + 56u, c.S4);
            a.WriteU32(c.SP + 52u, c.S3);
            a.WriteU32(c.SP + 48u, c.S2);
            a.WriteU32(c.SP + 44u, c.S1);
            a.WriteU32(c.SP + 40u, c.S0);
            // S1 is the record at base+128. Its word 0 holds the pending flags, S1+16..24 (through
            // S3) receive the three output words, and S2 = S1+64 addresses the halfwords read and
            // updated below.
            c.S1 = a.ReadU32(c.A1 + 128u);
            c.V1 = 0xfe5f0000u;
            c.S3 = c.S1 + 16u;
            // The three output words are zeroed first, so any output whose flag bits are absent
            // ends this call as zero.
            a.WriteU32(c.S1 + 16u, 0u);
            a.WriteU32(c.S3 + 4u, 0u);
            a.WriteU32(c.S3 + 8u, 0u);
            // The flag word is copied to S1+4 before it is cleared below, so the last request
            // stays readable after it is consumed.
            c.V0 = a.ReadU32(c.S1);
            // 0xfe5fffff clears exactly 0x01000000, 0x00800000 and 0x00200000 in base+80. These
            // are three of the bits this routine may set again below, so each one reflects only
            // the current call. Bit 0x00100000 is kept.
            c.V1 = c.V1 | 0xffffu;
            a.WriteU32(c.S1 + 4u, c.V0);
            c.V0 = a.ReadU32(c.A1 + 80u);
            // FP holds base+16 for the rest of the routine: the difference block reads base+36,
            // +40 and +44 through it, and both calls receive it as an argument.
            c.FP = c.A1 + 16u;
            // A0 keeps the masked status word so that the 0x08000000 test below can use it without
            // another read.
            c.A0 = c.V0 & c.V1;
            a.WriteU32(c.A1 + 80u, c.A0);
            c.V1 = a.ReadU32(c.S1);
            // With no pending flags, nothing but the register restore follows; the masking of
            // base+80 has already happened.
            if (c.V1 == 0u)
            {
                c.S2 = c.S1 + 64u;
            }
            else
            {
                c.S2 = c.S1 + 64u;
                c.V0 = 0x08000000u;
                // When base+80 has 0x08000000 set, the flag word is left in place rather than
                // cleared, and no further work is done.
                c.V0 = c.A0 & c.V0;
                if (c.V0 != 0u)
                {
                    c.S0 = c.V1;
                }
                else
                {
                    c.S0 = c.V1;
                    c.V0 = c.S0 & 0x400u;
                    // The request is consumed here. A0 becomes the record at base+8, whose
                    // halfwords at 40, 42, 44 and 46 supply the four magnitudes S7, S6, S4 and S5
                    // in that order.
                    a.WriteU32(c.S1, 0u);
                    c.A0 = a.ReadU32(c.A1 + 8u);
                    if (c.V0 == 0u)
                    {
                        // Without 0x400, each halfword is scaled by a shift. With 0x800 the shift
                        // is 11 and 0x01000000 is marked in base+80; otherwise the shift is 12. A
                        // halfword of 3 gives 6144 or 12288.
                        c.V0 = c.S0 & 0x800u;
                        if (c.V0 != 0u)
                        {
                            c.V0 = a.ReadU16(c.A0 + 40u);
                            c.V1 = a.ReadU16(c.A0 + 42u);
                            c.S7 = c.V0 << 11;
                            c.S6 = c.V1 << 11;
                            c.V0 = a.ReadU16(c.A0 + 44u);
                            c.V1 = a.ReadU16(c.A0 + 46u);
                            c.S4 = c.V0 << 11;
                            c.S5 = c.V1 << 11;
                            c.V0 = a.ReadU32(c.A1 + 80u);
                            c.V1 = 0x01000000u;
                            c.V0 = c.V0 | c.V1;
                            a.WriteU32(c.A1 + 80u, c.V0);
                        }
                        else
                        {
                            c.V0 = a.ReadU16(c.A0 + 40u);
                            c.V1 = a.ReadU16(c.A0 + 42u);
                            c.S7 = c.V0 << 12;
                            c.S6 = c.V1 << 12;
                            c.V0 = a.ReadU16(c.A0 + 44u);
                            c.V1 = a.ReadU16(c.A0 + 46u);
                            c.S4 = c.V0 << 12;
                            c.S5 = c.V1 << 12;
                        }
                    }
                    else
                    {
                        // With 0x400, each halfword is instead multiplied by the signed word at
                        // A0+48, and 0x00800000 is marked. Each mult keeps the signed 64-bit
                        // product in HI:LO, and only the low 32 bits in LO are used.
                        c.V1 = a.ReadU32(c.A0 + 48u);
                        c.V0 = a.ReadU16(c.A0 + 40u);
                        // mult $2,$3
                        {
                            // The u16 operand is zero-extended, so only the word at A0+48 can make
                            // this product negative.
                            ulong _p = (ulong)((long)(int)c.V0 * (long)(int)c.V1);
                            c.LO = (uint)(_p >>  0);
                            c.HI = (uint)(_p >> 32);
                        }
                        c.S7 = c.LO;
                        c.V0 = a.ReadU16(c.A0 + 42u);
                        // mult $2,$3
                        {
                            ulong _p = (ulong)((long)(int)c.V0 * (long)(int)c.V1);
                            c.LO = (uint)(_p >>  0);
                            c.HI = (uint)(_p >> 32);
                        }
                        c.S6 = c.LO;
                        c.V0 = a.ReadU16(c.A0 + 44u);
                        // mult $2,$3
                        {
                            ulong _p = (ulong)((long)(int)c.V0 * (long)(int)c.V1);
                            c.LO = (uint)(_p >>  0);
                            c.HI = (uint)(_p >> 32);
                        }
                        c.S4 = c.LO;
                        c.V0 = a.ReadU16(c.A0 + 46u);
                        // mult $2,$3
                        {
                            ulong _p = (ulong)((long)(int)c.V0 * (long)(int)c.V1);
                            c.LO = (uint)(_p >>  0);
                            c.HI = (uint)(_p >> 32);
                        }
                        c.V0 = a.ReadU32(c.A1 + 80u);
                        c.V1 = 0x00800000u;
                        c.V0 = c.V0 | c.V1;
                        c.S5 = c.LO;
                        a.WriteU32(c.A1 + 80u, c.V0);
                    }

                    // A nonzero word at S1+108 scales all four magnitudes as ((x >> 6) * factor)
                    // >> 10, with both shifts unsigned, so 0x10000 leaves them unchanged: 12288 >>
                    // 6 = 192, 192 * 65536 = 12582912, and >> 10 gives 12288. A zero word skips
                    // the scaling.
                    c.V1 = a.ReadU32(c.S1 + 108u);
                    c.V0 = c.S7 >> 6;
                    if (c.V1 != 0u)
                    {
                        // mult $2,$3
                        {
                            ulong _p = (ulong)((long)(int)c.V0 * (long)(int)c.V1);
                            c.LO = (uint)(_p >>  0);
                            c.HI = (uint)(_p >> 32);
                        }
                        c.A2 = c.LO;
                        c.V0 = c.S6 >> 6;
                        // mult $2,$3
                        {
                            ulong _p = (ulong)((long)(int)c.V0 * (long)(int)c.V1);
                            c.LO = (uint)(_p >>  0);
                            c.HI = (uint)(_p >> 32);
                        }
                        c.A1 = c.LO;
                        c.V0 = c.S4 >> 6;
                        // mult $2,$3
                        {
                            ulong _p = (ulong)((long)(int)c.V0 * (long)(int)c.V1);
                            c.LO = (uint)(_p >>  0);
                            c.HI = (uint)(_p >> 32);
                        }
                        c.A0 = c.LO;
                        c.V0 = c.S5 >> 6;
                        // mult $2,$3
                        {
                            ulong _p = (ulong)((long)(int)c.V0 * (long)(int)c.V1);
                            c.LO = (uint)(_p >>  0);
                            c.HI = (uint)(_p >> 32);
                        }
                        c.S7 = c.A2 >> 10;
                        c.S6 = c.A1 >> 10;
                        c.S4 = c.A0 >> 10;
                        c.V1 = c.LO;
                        c.S5 = c.V1 >> 10;
                    }

                    // Runs only when 0x1000 is set and 0x8000 is clear in the flags.
                    c.V1 = c.S0 & 0x9000u;
                    c.V0 = 0x1000u;
                    if (c.V1 == c.V0)
                    {
                        // The base is re-read from 0x1f800000+164. The block runs only while
                        // base+80 bit 0x00100000 is clear. It sets that bit once S1+76 has been
                        // replaced, and this routine never clears it.
                        c.A0 = 0x1f800000u;
                        c.A0 = a.ReadU32(c.A0 + 164u);
                        c.V0 = a.ReadU32(c.A0 + 80u);
                        c.V1 = 0x00100000u;
                        c.V0 = c.V0 & c.V1;
                        if (c.V0 == 0u)
                        {
                            c.V0 = a.ReadU32(c.S1 + 76u);
                            // Only a non-negative word at S1+76 is replaced. It becomes the
                            // negation of the word at offset 60 of the record at base+8. When byte
                            // base+52 has 0x20 and base+80 has 0x8000, a further 0x140000 is
                            // subtracted by adding 0xffec0000.
                            if ((int)c.V0 >= 0)
                            {
                                c.V0 = a.ReadU32(c.A0 + 8u);
                                c.V0 = a.ReadU32(c.V0 + 60u);
                                c.V1 = 0u - c.V0;
                                a.WriteU32(c.S1 + 76u, c.V1);
                                c.V0 = a.ReadU8(c.A0 + 52u);
                                c.V0 = c.V0 & 0x20u;
                                if (c.V0 != 0u)
                                {
                                    c.V0 = a.ReadU32(c.A0 + 80u);
                                    c.V0 = c.V0 & 0x8000u;
                                    if (c.V0 != 0u)
                                    {
                                        c.V0 = 0xffec0000u;
                                        c.V0 = c.V1 + c.V0;
                                        a.WriteU32(c.S1 + 76u, c.V0);
                                    }
                                }
                                c.V0 = 0x1f800000u;
                                c.V0 = a.ReadU32(c.V0 + 164u);
                                c.V1 = a.ReadU32(c.V0 + 80u);
                                c.A0 = 0x00100000u;
                                c.V1 = c.V1 | c.A0;
                                a.WriteU32(c.V0 + 80u, c.V1);
                            }
                        }
                    }
                    // 0x2000 without 0x8000 marks 0x00200000 in base+80, one of the bits cleared
                    // on entry.
                    c.V1 = c.S0 & 0xa000u;
                    c.V0 = 0x2000u;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 0x1f800000u;
                        c.V0 = a.ReadU32(c.V0 + 164u);
                        c.V1 = a.ReadU32(c.V0 + 80u);
                        c.A0 = 0x00200000u;
                        c.V1 = c.V1 | c.A0;
                        a.WriteU32(c.V0 + 80u, c.V1);
                    }

                    // Either 0x100 or 0x200 makes this block choose a target in A0 and step the
                    // wrapping 12-bit value at S2+2 (S1+66) toward it.
                    c.V0 = c.S0 & 0x300u;
                    if (c.V0 != 0u)
                    {
                        c.V0 = c.S0 & 0x100u;
                        if (c.V0 == 0u)
                        {
                            // Without 0x100 (so with 0x200), the target is the signed halfword at
                            // S1+10, used as it is.
                            c.A0 = c.S1 + 8u;
                            c.A0 = (uint)(short)a.ReadU16(c.A0 + 2u);
                        }
                        else
                        {
                            // With 0x100, the target comes from three 16-bit differences between
                            // the halfwords at S1+8, +10 and +12 and those at FP+20, +24 and +28.
                            // The differences are kept at SP+16, +18 and +20, and only the first
                            // and third are squared.
                            c.A0 = c.S1 + 8u;
                            c.V0 = a.ReadU16(c.S1 + 8u);
                            c.V1 = a.ReadU16(c.FP + 20u);
                            c.V0 = c.V0 - c.V1;
                            a.WriteU16(c.SP + 16u, (ushort)c.V0);
                            // Shifting left and then arithmetically right by 16 sign-extends the
                            // 16-bit difference, so 0xffff counts as -1 when squared.
                            c.V0 = c.V0 << 16;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            // mult $2,$2
                            {
                                ulong _p = (ulong)((long)(int)c.V0 * (long)(int)c.V0);
                                c.LO = (uint)(_p >>  0);
                                c.HI = (uint)(_p >> 32);
                            }
                            c.V0 = a.ReadU16(c.A0 + 2u);
                            c.V1 = a.ReadU16(c.FP + 24u);
                            c.V0 = c.V0 - c.V1;
                            a.WriteU16(c.SP + 18u, (ushort)c.V0);
                            c.V1 = a.ReadU16(c.A0 + 4u);
                            c.V0 = a.ReadU16(c.FP + 28u);
                            c.V1 = c.V1 - c.V0;
                            c.A1 = c.LO;
                            c.V0 = c.V1 << 16;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            // mult $2,$2
                            {
                                ulong _p = (ulong)((long)(int)c.V0 * (long)(int)c.V0);
                                c.LO = (uint)(_p >>  0);
                                c.HI = (uint)(_p >> 32);
                            }
                            c.A2 = c.LO;
                            // The sum of the two squares is the argument to func_8009B1AC; a zero
                            // sum is raised to 1 before the call.
                            c.A0 = c.A1 + c.A2;
                            a.WriteU16(c.SP + 20u, (ushort)c.V1);
                            if (c.A0 == 0u)
                            {
                                c.A0 = 0x00000001u;
                            }
                            c.RA = 0x80045588u;
                            func_8009B1AC(c, m);
                            // The call's V0 result r is the divisor. Below 0x7fff the quotient is
                            // (d0 << 16) / r; otherwise it is (d0 << 8) / (r >> 8). Both give
                            // about d0 * 65536 / r. The division runs only for a nonzero divisor;
                            // otherwise LO keeps its earlier contents.
                            c.A0 = c.V0;
                            c.V0 = (uint)((int)c.A0 < 0x7fff ? 1 : 0);
                            c.V1 = (uint)((int)c.A0 >> 8);
                            if (c.V0 == 0u)
                            {
                                // Reading SP+16 back as a signed halfword restores the first
                                // difference with its sign before the shift.
                                c.V0 = (uint)(short)a.ReadU16(c.SP + 16u);
                                c.V0 = c.V0 << 8;
                                // div $2,$3
                                if (c.V1 != 0u)
                                {
                                    if (c.V0 == 0x80000000u && c.V1 == uint.MaxValue)
                                    {
                                        c.LO = 0x80000000u;
                                        c.HI = 0u;
                                    }
                                    else
                                    {
                                        c.LO = (uint)((int)c.V0 / (int)c.V1);
                                        c.HI = (uint)((int)c.V0 % (int)c.V1);
                                    }
                                }
                            }
                            else
                            {
                                c.V0 = (uint)(short)a.ReadU16(c.SP + 16u);
                                c.V0 = c.V0 << 16;
                                // div $2,$4
                                if (c.A0 != 0u)
                                {
                                    if (c.V0 == 0x80000000u && c.A0 == uint.MaxValue)
                                    {
                                        c.LO = 0x80000000u;
                                        c.HI = 0u;
                                    }
                                    else
                                    {
                                        c.LO = (uint)((int)c.V0 / (int)c.A0);
                                        c.HI = (uint)((int)c.V0 % (int)c.A0);
                                    }
                                }
                            }
                            c.V0 = c.LO;
                            // The quotient >> 4 is clamped to -4096..4096 and indexes a table of
                            // signed halfwords at 0x800e529c at byte offset (v + 4096) * 2. For d0
                            // = 100 and r = 200: (100 << 16) / 200 = 32768, >> 4 gives 2048, and
                            // the entry is read at byte offset 12288.
                            c.V1 = (uint)((int)c.V0 >> 4);
                            c.V0 = 0x800e0000u;
                            c.A0 = c.V0 + 0x529cu;
                            c.V0 = (uint)((int)c.V1 < -4096 ? 1 : 0);
                            if (c.V0 != 0u)
                            {
                                c.V1 = 0xfffff000u;
                            }
                            c.V0 = (uint)((int)c.V1 < 4097 ? 1 : 0);
                            if (c.V0 == 0u)
                            {
                                c.V1 = 0x1000u;
                            }
                            c.V0 = c.V1 + 0x1000u;
                            c.V0 = c.V0 << 1;
                            c.V0 = c.V0 + c.A0;
                            c.V1 = (uint)(short)a.ReadU16(c.V0);
                            c.V0 = 0x400u;
                            // The target is 0x400 minus the table entry. A negative third
                            // difference turns it into 0x800 minus that value; otherwise a
                            // negative first difference adds 0x1000.
                            c.A0 = c.V0 - c.V1;
                            c.V0 = (uint)(short)a.ReadU16(c.SP + 20u);
                            if ((int)c.V0 < 0)
                            {
                                c.V0 = 0x800u;
                                c.A0 = c.V0 - c.A0;
                            }
                            else
                            {
                                c.V0 = (uint)(short)a.ReadU16(c.SP + 16u);
                                if ((int)c.V0 < 0)
                                {
                                    c.A0 = c.A0 + 0x1000u;
                                }
                            }
                        }

                        // A2 is the step size, the word at offset 104 of the record at base+128.
                        // When the signed byte at base+92 equals 9, the step is tripled, so 40
                        // becomes 120.
                        c.V1 = 0x1f800000u;
                        c.V1 = a.ReadU32(c.V1 + 164u);
                        c.V0 = a.ReadU32(c.V1 + 128u);
                        c.V1 = (uint)(sbyte)a.ReadU8(c.V1 + 92u);
                        c.A2 = a.ReadU32(c.V0 + 104u);
                        c.V0 = 0x00000009u;
                        if (c.V1 == c.V0)
                        {
                            c.V0 = c.A2 << 1;
                            c.A2 = c.A2 + c.V0;
                        }
                        // If (target - current) & 0xfff is at most 0x800, the shorter way round is
                        // upward. A0 becomes that distance, with 0x1000 added when the target is
                        // below the current value, and the step is cut to that distance so this
                        // turn does not pass the target.
                        c.V1 = (uint)(short)a.ReadU16(c.S2 + 2u);
                        c.A1 = c.A0 - c.V1;
                        c.V0 = c.A1 & 0xfffu;
                        c.V0 = (uint)((int)c.V0 < 0x801 ? 1 : 0);
                        if (c.V0 != 0u)
                        {
                            c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
                            c.V1 = c.V1 - c.A0;
                            if (c.V0 == 0u)
                            {
                                c.A0 = c.A1;
                            }
                            else
                            {
                                c.V0 = 0x1000u;
                                c.A0 = c.V0 - c.V1;
                            }
                            c.V0 = (uint)((int)c.A0 < (int)c.A2 ? 1 : 0);
                            if (c.V0 != 0u)
                            {
                                c.A2 = c.A0;
                            }
                        }
                        else
                        {
                            // Otherwise the downward distance is used and the step is negated. For
                            // current 100, target 4000 and step 40: 3900 & 0xfff exceeds 0x800,
                            // the distance is 4096 - 3900 = 196, the step becomes -40, and the new
                            // value is (100 - 40) & 0xfff = 60.
                            c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
                            if (c.V0 == 0u)
                            {
                                c.A0 = c.V1 - c.A0;
                            }
                            else
                            {
                                c.V0 = 0x1000u;
                                c.A0 = c.V0 - c.A1;
                            }
                            c.V0 = (uint)((int)c.A0 < (int)c.A2 ? 1 : 0);
                            if (c.V0 != 0u)
                            {
                                c.V0 = 0u - c.A0;
                            }
                            else
                            {
                                c.V0 = 0u - c.A2;
                            }
                            c.A2 = c.V0;
                        }
                        // When flag bit 1 is set and base+80 lacks 0x2000, a remaining distance
                        // above 0x400 drops bit 1 from S0, which later stops the S7 output word
                        // from being written.
                        c.V0 = c.S0 & 0x1u;
                        c.V1 = 0x00020000u;
                        if (c.V0 != 0u)
                        {
                            c.V0 = 0x1f800000u;
                            c.V0 = a.ReadU32(c.V0 + 164u);
                            c.V0 = a.ReadU32(c.V0 + 80u);
                            c.V0 = c.V0 & 0x2000u;
                            if (c.V0 == 0u)
                            {
                                c.V1 = (uint)((int)c.A0 >> 31);
                                c.V0 = c.A0 ^ c.V1;
                                c.V0 = c.V0 - c.V1;
                                c.V0 = (uint)((int)c.V0 < 0x401 ? 1 : 0);
                                c.V1 = 0x00020000u;
                                if (c.V0 == 0u)
                                {
                                    c.V0 = 0xfffffffeu;
                                    c.S0 = c.S0 & c.V0;
                                }
                            }
                        }
                        // A turn always marks 0x20000 in S0, which later triggers the calls. The
                        // new value is stored masked to 0..4095.
                        c.V0 = a.ReadU16(c.S2 + 2u);
                        c.S0 = c.S0 | c.V1;
                        c.V0 = c.V0 + c.A2;
                        c.V0 = c.V0 & 0xfffu;
                        a.WriteU16(c.S2 + 2u, (ushort)c.V0);
                    }

                    // Flags 0x40 and 0x80 move the same value down or up by the untripled halfword
                    // at offset 104 of the base+128 record, with 0x40 winning when both are set.
                    // Either also marks 0x20000, and this step adds to any turn made above.
                    c.V0 = c.S0 & 0x40u;
                    c.A0 = 0x00020000u;
                    if (c.V0 != 0u)
                    {
                        c.V0 = 0x1f800000u;
                        c.V0 = a.ReadU32(c.V0 + 164u);
                        c.V1 = a.ReadU32(c.V0 + 128u);
                        c.V0 = a.ReadU16(c.S2 + 2u);
                        c.V1 = a.ReadU16(c.V1 + 104u);
                        c.S0 = c.S0 | c.A0;
                        c.V0 = c.V0 - c.V1;
                        c.V0 = c.V0 & 0xfffu;
                        a.WriteU16(c.S2 + 2u, (ushort)c.V0);
                    }
                    else
                    {
                        c.V0 = c.S0 & 0x80u;
                        if (c.V0 != 0u)
                        {
                            c.V0 = 0x1f800000u;
                            c.V0 = a.ReadU32(c.V0 + 164u);
                            c.V1 = a.ReadU32(c.V0 + 128u);
                            c.V0 = a.ReadU16(c.S2 + 2u);
                            c.V1 = a.ReadU16(c.V1 + 104u);
                            c.S0 = c.S0 | c.A0;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = c.V0 & 0xfffu;
                            a.WriteU16(c.S2 + 2u, (ushort)c.V0);
                        }
                    }
                    c.V0 = 0x00010000u;

                    // Output words are written only when S0 lacks 0x10000 and the byte at S1+166
                    // is zero. Within each pair the first bit wins: at S3+8, bit 1 gives +S7 and
                    // bit 2 gives -S6; at S3, bit 4 gives -S4 and bit 8 gives +S4; at S3+4, 0x10
                    // gives -S5 and 0x20 gives +S5.
                    c.V0 = c.S0 & c.V0;
                    if (c.V0 == 0u)
                    {
                        c.V0 = a.ReadU8(c.S1 + 166u);
                        if (c.V0 == 0u)
                        {
                            c.V0 = c.S0 & 0x1u;
                            if (c.V0 != 0u)
                            {
                                a.WriteU32(c.S3 + 8u, c.S7);
                            }
                            else
                            {
                                c.V0 = c.S0 & 0x2u;
                                if (c.V0 != 0u)
                                {
                                    c.V0 = 0u - c.S6;
                                    a.WriteU32(c.S3 + 8u, c.V0);
                                }
                            }
                            c.V0 = c.S0 & 0x4u;
                            if (c.V0 != 0u)
                            {
                                c.V0 = 0u - c.S4;
                                a.WriteU32(c.S3, c.V0);
                            }
                            else
                            {
                                c.V0 = c.S0 & 0x8u;
                                if (c.V0 != 0u)
                                {
                                    a.WriteU32(c.S3, c.S4);
                                }
                            }
                            c.V0 = c.S0 & 0x10u;
                            if (c.V0 != 0u)
                            {
                                c.V0 = 0u - c.S5;
                                a.WriteU32(c.S3 + 4u, c.V0);
                            }
                            else
                            {
                                c.V0 = c.S0 & 0x20u;
                                if (c.V0 != 0u)
                                {
                                    a.WriteU32(c.S3 + 4u, c.S5);
                                }
                            }
                        }
                    }
                    c.V0 = 0x00020000u;

                    // Runs only when S0 has 0x20000, either set by a change of S2+2 above or
                    // already present in the flags.
                    c.V0 = c.S0 & c.V0;
                    if (c.V0 == 0u)
                    {
                        c.V0 = 0x00040000u;
                    }
                    else
                    {
                        // With 0x40000, a copy of the halfwords at S2, S2+6 and S2+4 is built at
                        // SP+16 in that order, so the callee sees the last two swapped, reusing
                        // the slots that held the differences. Otherwise S2 itself is passed. FP
                        // is the second argument.
                        c.V0 = 0x00040000u;
                        c.V0 = c.S0 & c.V0;
                        c.A0 = c.SP + 16u;
                        if (c.V0 != 0u)
                        {
                            c.V0 = a.ReadU16(c.S2);
                            a.WriteU16(c.SP + 16u, (ushort)c.V0);
                            c.V0 = a.ReadU16(c.S2 + 6u);
                            a.WriteU16(c.SP + 18u, (ushort)c.V0);
                            c.V0 = a.ReadU16(c.S2 + 4u);
                            a.WriteU16(c.SP + 20u, (ushort)c.V0);
                        }
                        else
                        {
                            c.A0 = c.S2;
                        }
                        c.A1 = c.FP;
                        // RA is loaded with the address the callee returns through; the RA saved
                        // in the frame is put back at exit.
                        c.RA = 0x80045880u;
                        func_800A7A3C(c, m);
                        c.V1 = 0x1f800000u;
                        c.V1 = a.ReadU32(c.V1 + 164u);
                        // When the signed halfword at base+48 is not 0x1000, it is written three
                        // times as words at SP+24..32. func_800A8C80 then gets FP in A0 and the
                        // address of that triple in A1.
                        c.A0 = (uint)(short)a.ReadU16(c.V1 + 48u);
                        c.V0 = 0x00001000u;
                        c.A1 = c.SP + 24u;
                        if (c.A0 != c.V0)
                        {
                            a.WriteU32(c.SP + 24u, c.A0);
                            c.V0 = (uint)(short)a.ReadU16(c.V1 + 48u);
                            c.A0 = c.FP;
                            a.WriteU32(c.SP + 28u, c.V0);
                            c.V0 = (uint)(short)a.ReadU16(c.V1 + 48u);
                            a.WriteU32(c.SP + 32u, c.V0);
                            c.RA = 0x800458B8u;
                            func_800A8C80(c, m);
                        }
                    }
                }
            }
            // Reloads RA, FP and S7 to S0 from the frame and releases its 80 bytes, matching the
            // saves made on entry.
            c.RA = a.ReadU32(c.SP + 76u);
            c.FP = a.ReadU32(c.SP + 72u);
            c.S7 = a.ReadU32(c.SP + 68u);
            c.S6 = a.ReadU32(c.SP + 64u);
            c.S5 = a.ReadU32(c.SP + 60u);
            c.S4 = a.ReadU32(c.SP + 56u);
            c.S3 = a.ReadU32(c.SP + 52u);
            c.S2 = a.ReadU32(c.SP + 48u);
            c.S1 = a.ReadU32(c.SP + 44u);
            c.S0 = a.ReadU32(c.SP + 40u);
            c.SP = c.SP + 80u;
        }
    }
}
