/*
 * Runs one update step for a record S1, whose pointer is the word at offset 128 of a block P. P is
 * itself the word at fixed address 528482304 + 164. The step lowers S1's word at 52 by P's
 * halfword at 96 shifted into the upper 16 bits. It then calls func_80036810 on S1+48 and keeps
 * the returned bits in S3. Those bits, P's flag words at 80 and 84, and several table lookups
 * decide which helpers run and how S1+76, P+55, P+95 and P+96 are rewritten. Every path ends by
 * copying S1's halfwords at 50, 54 and 58 into P's words at 36, 40 and 44. P is re-read after each
 * call, because the calls get the whole register context and may change any scratch register.
 */
namespace Recompiled
{
    using System.Runtime.CompilerServices;
    using System.Numerics;
    using Hexa.NET.ImGui;
    using ZalriVel.Runtime;
    using ZalriVel.Runtime.Context;
    using ZalriVel.Runtime.Memory;

    public static partial class MediEvil_game
    {
        /// <summary>
        /// Inputs come from c.SP and c.GP and from memory reached through the fixed address. On
        /// exit RA, S0 to S5 and SP hold their entry values. The 72-byte frame holds those saves at
        /// SP+40..SP+64, the fifth-argument word at SP+16 and a three-word vector at SP+24..SP+32.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800448D8(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException when m is any other IMemory, so callers must
            // pass a PSMemory.
            PSMemory a = (PSMemory)m;
            // P is the word stored at 528482304 + 164; each later use re-reads it the same way
            // rather than trusting a scratch register.
            c.A1 = 528482304;
            c.A1 = a.ReadU32(c.A1 + 164);
            // The seven saved registers go to slots that are restored in the same order at the
            // end, and every branch reaches that restore through L10.
            c.SP = c.SP - 72;
            a.WriteU32(c.SP + 64, c.RA);
            a.WriteU32(c.SP + 60, c.S5);
            a.WriteU32(c.SP + 56, c.S4);
            a.WriteU32(c.SP + 52, c.S3);
            a.WriteU32(c.SP + 48, c.S2);
            a.WriteU32(c.SP + 44, c.S1);
            a.WriteU32(c.SP + 40, c.S0);
            // S1 comes from P+128 and lives in a saved register, so it survives all the calls
            // below. P+12 is followed to a halfword at offset 4.
            c.V0 = a.ReadU32(c.A1 + 12);
            c.V1 = a.ReadU32(c.A1 + 80);
            c.S1 = a.ReadU32(c.A1 + 128);
            c.V0 = a.ReadU16(c.V0 + 4);
            c.V1 = c.V1 & 32;
            // V0 becomes 1 only when that halfword is zero, so S2 starts as 8 for a zero halfword
            // and 0 otherwise. Every later test of S2 & 8 asks exactly this.
            c.V0 = c.V0 < 1 ? 1u : 0u;
            // With bit 32 of P+80 set, nothing changes except the final copy at L10. The S2
            // assignment is written on both arms so it is ready whichever way the test goes, and
            // that repeated-statement pattern recurs throughout.
            if (c.V1 != 0)
            {
                c.S2 = c.V0 << 3;
            }
            else
            {
                c.S2 = c.V0 << 3;
                // S1+52 is lowered by P's halfword at 96 moved into the upper 16 bits; for
                // example, 3 subtracts 196608. S5 keeps this lowered value for the comparisons
                // further down. The amount added back at L6 is whatever P+96 holds by then, and
                // some branches rewrite it.
                c.A0 = c.S1 + 48;
                c.V0 = a.ReadU16(c.A1 + 96);
                c.V1 = a.ReadU32(c.S1 + 52);
                c.V0 = c.V0 << 16;
                c.V1 = c.V1 - c.V0;
                c.S5 = c.V1;
                a.WriteU32(c.S1 + 52, c.V1);
                c.RA = 2147764544;
                // func_80036810 receives A0 = S1+48. Its V0 is kept in S3, and S3's bits 2, 8, 16,
                // 32, 64 and 128 steer the branches below.
                func_80036810(c, m);
                c.A0 = 528482304;
                c.A0 = a.ReadU32(c.A0 + 164);
                c.V1 = a.ReadU32(c.A0 + 80);
                c.V1 = c.V1 & 64;
                // With bit 64 of P+80 set, the whole update is skipped. Only P+55, P+96 and P+95
                // are zeroed before L10, and S1+52 keeps its lowered value.
                if (c.V1 != 0)
                {
                    c.S3 = c.V0;
                }
                else
                {
                    c.S3 = c.V0;
                    // S4 is a reference level. It is 2147483648 (int.MinValue read signed) when
                    // S1's own word at 128 is null. Otherwise it is S1's signed halfword at 158
                    // shifted into the upper 16 bits, so 12 gives 786432.
                    c.V0 = a.ReadU32(c.S1 + 128);
                    if (c.V0 == 0)
                    {
                        c.S4 = 2147483648;
                    }
                    else
                    {
                        c.S4 = 2147483648;
                        c.V0 = (uint)(short)a.ReadU16(c.S1 + 158);
                        c.S4 = c.V0 << 16;
                    }

                    // The mask is 0xFE7FFFFF, so P+84 loses bits 8388608 and 16777216 while S0
                    // keeps the old word. The block that follows sets at most one of those two
                    // bits again.
                    c.V0 = 4269735936;
                    c.S0 = a.ReadU32(c.A0 + 84);
                    c.V0 = c.V0 | 65535;
                    c.V0 = c.S0 & c.V0;
                    a.WriteU32(c.A0 + 84, c.V0);
                    // Only S3 bit 64 enters this block. With bit 128 also set, the 16777216 branch
                    // runs; otherwise the func_80043C44 call with A3 = 4 runs.
                    c.V0 = c.S3 & 64;
                    if (c.V0 == 0)
                    {
                        c.V0 = c.S3 & 128;
                    }
                    else
                    {
                        c.V0 = c.S3 & 128;
                        if (c.V0 == 0)
                        {
                            c.V0 = c.S0 & 1024;
                        }
                        else
                        {
                            // The old P+84 bit 1024, the old bit 16777216, or a negative signed
                            // byte at P+54 each skip the helper calls. Bit 16777216 is still set
                            // at L0 in all three cases.
                            c.V0 = c.S0 & 1024;
                            if (c.V0 != 0)
                            {
                                c.V0 = 16777216;
                            }
                            else
                            {
                                c.V0 = 16777216;
                                c.V0 = c.S0 & c.V0;
                                if (c.V0 == 0)
                                {
                                    c.V0 = (uint)(sbyte)a.ReadU8(c.A0 + 54);
                                    if ((int)c.V0 < 0)
                                    {
                                        c.V0 = c.S2 & 8;
                                    }
                                    else
                                    {
                                        c.V0 = c.S2 & 8;
                                        // For a zero halfword, func_80046138(1) is called, then
                                        // func_80043C44 with A0 = P, A3 = 4294967295 (-1 signed)
                                        // and 8 in the fifth-argument slot at SP+16. Otherwise
                                        // only func_800462A4(1) is called.
                                        if (c.V0 != 0)
                                        {
                                            c.A0 = 1;
                                            c.RA = 2147764696;
                                            func_80046138(c, m);
                                            c.A1 = 2147811328;
                                            c.A1 = c.A1 - 12932;
                                            c.A2 = 2147745792;
                                            c.A2 = c.A2 + 15888;
                                            c.A3 = 4294967295;
                                            c.A0 = 528482304;
                                            c.A0 = a.ReadU32(c.A0 + 164);
                                            c.V0 = 8;
                                            a.WriteU32(c.SP + 16, c.V0);
                                            c.RA = 2147764736;
                                            func_80043C44(c, m);
                                        }
                                        else
                                        {
                                            c.A0 = 1;
                                            c.RA = 2147764752;
                                            func_800462A4(c, m);
                                        }
                                    }
                                }
                            }

                            // V0 and V1 are loaded with P and P+84 for the shared store at L0, and
                            // A0 carries the bit to set.
                            c.V0 = 528482304;
                            c.V0 = a.ReadU32(c.V0 + 164);
                            c.V1 = a.ReadU32(c.V0 + 84);
                            c.A0 = 16777216;
                            goto L0;
                        }

                        // Zero goes into the fifth-argument slot. A0 still holds P from the read
                        // made right after func_80036810.
                        a.WriteU32(c.SP + 16, 0);
                        c.A1 = 2147811328;
                        c.A1 = c.A1 - 13216;
                        c.A2 = 2147745792;
                        c.A2 = c.A2 + 15888;
                        c.A3 = 4;
                        c.RA = 2147764804;
                        func_80043C44(c, m);
                        // 8388608 | 512 tests two bits of the old P+84; if either was set, the
                        // func_8002BAEC call is skipped.
                        c.V0 = 8388608;
                        c.V0 = c.V0 | 512;
                        c.V0 = c.S0 & c.V0;
                        if (c.V0 != 0)
                        {
                            c.A2 = 7;
                        }
                        else
                        {
                            c.A2 = 7;
                            // func_8002BAEC gets A0 = P+36, A2 = 7, A3 = 0, and A1 derived from
                            // the halfword at offset 88 of the record that P+8 points to.
                            c.A0 = 528482304;
                            c.A0 = a.ReadU32(c.A0 + 164);
                            c.V0 = a.ReadU32(c.A0 + 8);
                            c.A3 = 0;
                            c.A1 = a.ReadU16(c.V0 + 88);
                            c.A0 = c.A0 + 36;
                            c.A1 = c.A1 << 16;
                            // Shifting left 16 and then arithmetically right 18 sign-extends the
                            // halfword and divides it by 4, rounding down. For example, 100 gives
                            // 25 and 65528 (-8) gives -2.
                            c.A1 = (uint)((int)c.A1 >> 18);
                            c.RA = 2147764864;
                            func_8002BAEC(c, m);
                        }

                        c.V0 = 528482304;
                        c.V0 = a.ReadU32(c.V0 + 164);
                        c.V1 = a.ReadU32(c.V0 + 84);
                        c.A0 = 8388608;
                        L0: ;
                        // Both routes into this point leave P in V0, P+84 in V1 and the bit to set
                        // in A0: 16777216 from the bit-128 branch, 8388608 from this one.
                        c.V1 = c.V1 | c.A0;
                        a.WriteU32(c.V0 + 84, c.V1);
                    }

                    // These checks run only for a zero halfword. Any one of them jumping to L3
                    // skips both the S2 bit 64 work and the func_8006A77C and func_800485EC calls.
                    c.V0 = c.S2 & 8;
                    if (c.V0 == 0)
                    {
                        c.V1 = 5242880;
                    }
                    else
                    {
                        c.V1 = 5242880;
                        c.A0 = 528482304;
                        c.A0 = a.ReadU32(c.A0 + 164);
                        // 5242880 covers bits 4194304 and 1048576 of P+80; either one skips.
                        c.V0 = a.ReadU32(c.A0 + 80);
                        c.V0 = c.V0 & c.V1;
                        if (c.V0 != 0)
                        {
                            c.V0 = c.S3 & 2;
                            goto L3;
                        }

                        c.V0 = c.S3 & 2;
                        // Bit 33554432 of P+84 skips.
                        c.V0 = a.ReadU32(c.A0 + 84);
                        c.V1 = 33554432;
                        c.V0 = c.V0 & c.V1;
                        if (c.V0 != 0)
                        {
                            c.V0 = c.S3 & 2;
                            goto L3;
                        }

                        c.V0 = c.S3 & 2;
                        // Bit 8 in the byte at offset 164 of the record named by P+128 skips; that
                        // pointer is read fresh here, not taken from S1.
                        c.V0 = a.ReadU32(c.A0 + 128);
                        c.V0 = a.ReadU8(c.V0 + 164);
                        c.V0 = c.V0 & 8;
                        if (c.V0 != 0)
                        {
                            c.V0 = c.S3 & 2;
                            goto L3;
                        }

                        c.V0 = c.S3 & 2;
                        // Bit 64 of the word at offset 1644 in the record whose pointer sits at
                        // GP+1384 skips.
                        c.A0 = a.ReadU32(c.GP + 1384);
                        c.V0 = a.ReadU32(c.A0 + 1644);
                        c.V0 = c.V0 & 64;
                        if (c.V0 != 0)
                        {
                            c.V0 = c.S3 & 2;
                            goto L3;
                        }

                        c.V0 = c.S3 & 2;
                        c.V0 = 2148466688;
                        // The check skips when S1+76 is greater, signed, than the word at offset
                        // 12 of the record pointed to from 2148466688 - 5840. The same limit word
                        // is used again in the S1+76 adjustments and the countdown test below.
                        c.V0 = a.ReadU32(c.V0 - 5840);
                        c.V1 = a.ReadU32(c.S1 + 76);
                        c.V0 = a.ReadU32(c.V0 + 12);
                        c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0;
                        if (c.V0 != 0)
                        {
                            c.V0 = c.S3 & 2;
                            goto L3;
                        }

                        c.V0 = c.S3 & 2;
                        // A non-zero word at P+1688 skips.
                        c.V0 = a.ReadU32(c.A0 + 1688);
                        if (c.V0 != 0)
                        {
                            c.V0 = c.S3 & 2;
                            goto L3;
                        }

                        c.V0 = c.S3 & 2;
                        // When S1+128 is non-null, its halfword at 8 indexes a word table at
                        // GP+1984. Bits 12 to 14 of the halfword found there pick one of eight
                        // bytes at 2148466688 - 10300; for example, 0x3ABC gives index 3. If that
                        // byte has any bit in mask 14, the S4 test is bypassed and control goes
                        // straight to L1.
                        c.V0 = a.ReadU32(c.S1 + 128);
                        if (c.V0 != 0)
                        {
                            c.V0 = a.ReadU16(c.V0 + 8);
                            c.V1 = a.ReadU32(c.GP + 1984);
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = a.ReadU32(c.V0);
                            c.V0 = a.ReadU16(c.V0);
                            c.V1 = 2148466688;
                            c.V1 = c.V1 - 10300;
                            c.V0 = c.V0 & 28672;
                            c.V0 = c.V0 >> 12;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = a.ReadU8(c.V0);
                            c.V0 = c.V0 & 14;
                            if (c.V0 != 0)
                            {
                                c.V0 = c.S3 & 8;
                                goto L1;
                            }

                            c.V0 = c.S3 & 8;
                            // 4278583296 read signed is -16384000, that is -(250 << 16). This asks
                            // whether S4 minus 250 << 16 is below S1+52. When it is, S3 needs bit
                            // 8 or bit 32 (mask 40) to go on, and without either the code jumps to
                            // L3.
                            c.V0 = 4278583296;
                            c.V1 = a.ReadU32(c.S1 + 52);
                            c.V0 = c.S4 + c.V0;
                            c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0;
                            if (c.V0 == 0)
                            {
                                c.V0 = c.S3 & 40;
                            }
                            else
                            {
                                c.V0 = c.S3 & 40;
                                if (c.V0 == 0)
                                {
                                    c.V0 = c.S3 & 2;
                                    goto L3;
                                }

                                c.V0 = c.S3 & 2;
                            }
                        }

                        // At L1, S2 always gains bit 64. Only when S3 bit 8 is set does a probe
                        // run that may clear it again.
                        c.V0 = c.S3 & 8;
                        L1: ;
                        if (c.V0 == 0)
                        {
                            c.S2 = c.S2 | 64;
                        }
                        else
                        {
                            c.S2 = c.S2 | 64;
                            // The probe copies P's words at 36, 40 and 44 into the stack vector at
                            // SP+24. It then offsets the first and third entries by S1's signed
                            // halfwords at 148 and 152, scaled by 25/512.
                            c.V1 = 528482304;
                            c.V1 = a.ReadU32(c.V1 + 164);
                            c.A2 = a.ReadU32(c.V1 + 36);
                            a.WriteU32(c.SP + 24, c.A2);
                            c.V0 = a.ReadU32(c.V1 + 40);
                            a.WriteU32(c.SP + 28, c.V0);
                            c.A3 = a.ReadU32(c.V1 + 44);
                            c.A0 = 0;
                            a.WriteU32(c.SP + 32, c.A3);
                            c.V1 = (uint)(short)a.ReadU16(c.S1 + 148);
                            c.A1 = c.SP + 24;
                            // The shifts and adds build 25 times the value (3x, then 24x, then
                            // 25x). The arithmetic shift by 9 divides by 512, rounding down, so
                            // 1024 gives 25600 and then 50.
                            c.V0 = c.V1 << 1;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = c.V0 << 3;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = (uint)((int)c.V0 >> 9);
                            c.A2 = c.A2 + c.V0;
                            a.WriteU32(c.SP + 24, c.A2);
                            c.V1 = (uint)(short)a.ReadU16(c.S1 + 152);
                            c.A2 = c.A0;
                            c.V0 = c.V1 << 1;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = c.V0 << 3;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = (uint)((int)c.V0 >> 9);
                            c.A3 = c.A3 + c.V0;
                            a.WriteU32(c.SP + 32, c.A3);
                            c.RA = 2147765312;
                            // func_800361B4 gets A0 = 0, A1 = the vector at SP+24 and A2 = 0. A
                            // zero V0 leaves S2 bit 64 set.
                            func_800361B4(c, m);
                            c.A1 = c.V0;
                            if ((int)c.A1 == 0)
                            {
                                c.V1 = 4278583296;
                            }
                            else
                            {
                                c.V1 = 4278583296;
                                // For a non-null result, its signed halfword at 16 is shifted up,
                                // lowered by 250 << 16 and compared with S1+52. If it is not below
                                // S1+52, bit 64 stays.
                                c.V0 = (uint)(short)a.ReadU16(c.A1 + 16);
                                c.A0 = a.ReadU32(c.S1 + 52);
                                c.V0 = c.V0 << 16;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = (int)c.V0 < (int)c.A0 ? 1u : 0;
                                if (c.V0 == 0)
                                {
                                    c.V0 = c.S2 & 64;
                                    goto L2;
                                }

                                c.V0 = c.S2 & 64;
                                // The result's first word is a record pointer. Its halfword at 8
                                // goes through the same two-level table lookup as above, and a
                                // byte with any bit in mask 14 keeps bit 64.
                                c.V0 = a.ReadU32(c.A1);
                                c.V0 = a.ReadU16(c.V0 + 8);
                                c.V1 = a.ReadU32(c.GP + 1984);
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = a.ReadU32(c.V0);
                                c.V0 = a.ReadU16(c.V0);
                                c.V1 = 2148466688;
                                c.V1 = c.V1 - 10300;
                                c.V0 = c.V0 & 28672;
                                c.V0 = c.V0 >> 12;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = a.ReadU8(c.V0);
                                c.V0 = c.V0 & 14;
                                if (c.V0 != 0)
                                {
                                    c.V0 = c.S2 & 64;
                                    goto L2;
                                }

                                c.V0 = c.S2 & 64;
                                c.V0 = 4294967231;
                                // 4294967231 is ~64, so only S2 bit 64 is cleared, which skips the
                                // calls after L2.
                                c.S2 = c.S2 & c.V0;
                            }
                        }

                        c.V0 = c.S2 & 64;
                        L2: ;
                        if (c.V0 == 0)
                        {
                            c.V0 = c.S3 & 2;
                            goto L3;
                        }

                        c.V0 = c.S3 & 2;
                        // With bit 64 still set, func_8006A77C(21) is called, then func_800485EC
                        // with S1's signed halfwords at 120, 122 and 124 and A3 = 1. After that,
                        // bit 1 of the byte at S1+164 is set.
                        c.A0 = 21;
                        c.RA = 2147765456;
                        func_8006A77C(c, m);
                        c.A0 = (uint)(short)a.ReadU16(c.S1 + 120);
                        c.A1 = (uint)(short)a.ReadU16(c.S1 + 122);
                        c.A2 = (uint)(short)a.ReadU16(c.S1 + 124);
                        c.A3 = 1;
                        c.RA = 2147765476;
                        func_800485EC(c, m);
                        c.V0 = a.ReadU8(c.S1 + 164);
                        c.V0 = c.V0 | 1;
                        a.WriteU8(c.S1 + 164, (byte)c.V0);
                    }

                    c.V0 = c.S3 & 2;
                    L3: ;
                    // L3 splits on S3 bit 2. When that bit is set and P+80 has both 1048576 and
                    // 32768, the S1+76 adjustment path runs; any other combination goes to the
                    // path that clears bit 67108864.
                    if (c.V0 == 0)
                    {
                        c.V0 = 1048576;
                    }
                    else
                    {
                        c.V0 = 1048576;
                        c.A0 = 528482304;
                        c.A0 = a.ReadU32(c.A0 + 164);
                        c.V1 = a.ReadU32(c.A0 + 80);
                        c.V0 = c.V0 | 32768;
                        c.S0 = c.V1 & c.V0;
                        if (c.S0 != c.V0)
                        {
                            c.V0 = 4227792896;
                        }
                        else
                        {
                            c.V0 = 4227792896;
                            // A negative S1+76 is left unchanged and goes straight to
                            // func_8004CB28 at L4.
                            c.A1 = a.ReadU32(c.S1 + 76);
                            if ((int)c.A1 < 0)
                            {
                                c.V0 = c.S2 & 8;
                            }
                            else
                            {
                                c.V0 = c.S2 & 8;
                                if (c.V0 == 0)
                                {
                                    c.V0 = 2148466688;
                                }
                                else
                                {
                                    c.V0 = 2148466688;
                                    // A2 + 4 is 2148466688 - 5840, the same pointer as in the
                                    // limit checks; call its offset-12 word Q. For a zero
                                    // halfword, S1+76 becomes the larger of -16Q and -13 * (S1+76
                                    // >> 4).
                                    c.A2 = c.V0 - 5844;
                                    c.V0 = a.ReadU32(c.A2 + 4);
                                    c.V0 = a.ReadU32(c.V0 + 12);
                                    // For example, S1+76 = 160 and Q = 100 give -1600 and -130, so
                                    // S1+76 becomes -130.
                                    c.V1 = (uint)((int)c.A1 >> 4);
                                    c.V0 = c.V0 << 4;
                                    c.A0 = 0 - c.V0;
                                    c.V0 = c.V1 << 1;
                                    c.V0 = c.V0 + c.V1;
                                    c.V0 = c.V0 << 2;
                                    c.V0 = c.V0 + c.V1;
                                    c.V1 = 0 - c.V0;
                                    c.V0 = (int)c.A0 < (int)c.V1 ? 1u : 0;
                                    if (c.V0 == 0)
                                    {
                                        c.V0 = 2148466688;
                                    }
                                    else
                                    {
                                        c.V0 = 2148466688;
                                        c.A0 = c.V1;
                                    }

                                    a.WriteU32(c.S1 + 76, c.A0);
                                    // When the word at offset 4 of the record pointed to from
                                    // 2148466688 - 8152 is positive, 4293656576 (-1310720 signed,
                                    // that is -(20 << 16)) is added to the stored value. A0 itself
                                    // is not updated, so the re-read below sees the sum.
                                    c.V0 = a.ReadU32(c.V0 - 8152);
                                    c.V0 = a.ReadU32(c.V0 + 4);
                                    if ((int)c.V0 <= 0)
                                    {
                                        c.V0 = 4293656576;
                                    }
                                    else
                                    {
                                        c.V0 = 4293656576;
                                        c.V0 = c.A0 + c.V0;
                                        a.WriteU32(c.S1 + 76, c.V0);
                                    }

                                    c.V1 = a.ReadU32(c.S1 + 76);
                                    c.V0 = a.ReadU32(c.A2 + 4);
                                    // x ^ (x >> 31), minus (x >> 31), gives the absolute value of
                                    // S1+76. If that is below 6Q, S1+76 is zeroed; in the example,
                                    // 130 < 600, so it becomes 0.
                                    c.A1 = (uint)((int)c.V1 >> 31);
                                    c.V1 = c.V1 ^ c.A1;
                                    c.A0 = a.ReadU32(c.V0 + 12);
                                    c.V1 = c.V1 - c.A1;
                                    c.V0 = c.A0 << 1;
                                    c.V0 = c.V0 + c.A0;
                                    c.V0 = c.V0 << 1;
                                    c.V1 = (int)c.V1 < (int)c.V0 ? 1u : 0;
                                    if (c.V1 == 0)
                                    {
                                        goto L4;
                                    }

                                    a.WriteU32(c.S1 + 76, 0);
                                    goto L4;
                                }

                                // For a non-zero halfword, Q is first added to S1+76. The value
                                // then becomes the larger of -16Q and -7 * (sum >> 3). For
                                // example, S1+76 = 100 and Q = 60 give a sum of 160 and then -140,
                                // which is above -960, so -140 is stored.
                                c.A0 = 2148466688;
                                c.A0 = c.A0 - 5844;
                                c.V0 = a.ReadU32(c.A0 + 4);
                                c.V1 = a.ReadU32(c.V0 + 12);
                                c.V1 = c.A1 + c.V1;
                                a.WriteU32(c.S1 + 76, c.V1);
                                c.V0 = a.ReadU32(c.A0 + 4);
                                c.V0 = a.ReadU32(c.V0 + 12);
                                c.V1 = (uint)((int)c.V1 >> 3);
                                c.V0 = c.V0 << 4;
                                c.A0 = 0 - c.V0;
                                c.V0 = c.V1 << 3;
                                c.V1 = c.V1 - c.V0;
                                c.V0 = (int)c.A0 < (int)c.V1 ? 1u : 0;
                                if (c.V0 != 0)
                                {
                                    c.A0 = c.V1;
                                }

                                a.WriteU32(c.S1 + 76, c.A0);
                            }

                            // After func_8004CB28 returns, bit 1048576 of P+80 is cleared with
                            // mask 0xFFEFFFFF.
                            L4: ;
                            c.RA = 2147765808;
                            func_8004CB28(c, m);
                            c.A0 = 528482304;
                            c.A0 = a.ReadU32(c.A0 + 164);
                            c.V1 = 4293853184;
                            c.V0 = a.ReadU32(c.A0 + 80);
                            c.V1 = c.V1 | 65535;
                            c.V0 = c.V0 & c.V1;
                            a.WriteU32(c.A0 + 80, c.V0);
                            goto L6;
                        }

                        // 4227792896 | 65535 is 0xFBFFFFFF, which clears bit 67108864 in A1, the
                        // copy of P+80 that is then stored.
                        c.V0 = c.V0 | 65535;
                        c.A1 = c.V1 & c.V0;
                        c.V0 = 1048576;
                        // When only bit 1048576 of the pair was set, bit 67108864 is set back if
                        // S1+76 is above 5111808, that is 78 << 16.
                        if (c.S0 != c.V0)
                        {
                            a.WriteU32(c.A0 + 80, c.A1);
                        }
                        else
                        {
                            a.WriteU32(c.A0 + 80, c.A1);
                            c.V1 = a.ReadU32(c.S1 + 76);
                            c.V0 = 5111808;
                            c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0;
                            if (c.V0 == 0)
                            {
                                c.V0 = 67108864;
                            }
                            else
                            {
                                c.V0 = 67108864;
                                c.V0 = c.A1 | c.V0;
                                a.WriteU32(c.A0 + 80, c.V0);
                            }
                        }

                        // P+84 masked with 33554432 | 2048 equals 33554432 only when bit 33554432
                        // is set and bit 2048 is clear. That case, and each check below that jumps
                        // to L5, skips starting the countdown.
                        c.A0 = 528482304;
                        c.A0 = a.ReadU32(c.A0 + 164);
                        c.V0 = 33554432;
                        c.V1 = a.ReadU32(c.A0 + 84);
                        c.V0 = c.V0 | 2048;
                        c.V1 = c.V1 & c.V0;
                        c.V0 = 33554432;
                        if (c.V1 == c.V0)
                        {
                            c.V1 = 1048576;
                        }
                        else
                        {
                            c.V1 = 1048576;
                            c.V0 = a.ReadU32(c.A0 + 80);
                            c.V0 = c.V0 & c.V1;
                            if (c.V0 != 0)
                            {
                                c.V1 = 4293853184;
                                goto L5;
                            }

                            c.V1 = 4293853184;
                            // A2 is S5 minus S4, and A1 is its upper 16 bits taken by a signed
                            // shift. Below 21, the countdown is not started.
                            c.A2 = c.S5 - c.S4;
                            c.A1 = (uint)((int)c.A2 >> 16);
                            c.V0 = (int)c.A1 < 21 ? 1u : 0;
                            if (c.V0 != 0)
                            {
                                c.V0 = 2148466688;
                                goto L5;
                            }

                            c.V0 = 2148466688;
                            // S1+76 above the same limit word, or bit 1 of S1's byte at 165, also
                            // skips.
                            c.V0 = a.ReadU32(c.V0 - 5840);
                            c.V1 = a.ReadU32(c.S1 + 76);
                            c.V0 = a.ReadU32(c.V0 + 12);
                            c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0;
                            if (c.V0 != 0)
                            {
                                c.V1 = 4293853184;
                                goto L5;
                            }

                            c.V1 = 4293853184;
                            c.V0 = a.ReadU8(c.S1 + 165);
                            c.V0 = c.V0 & 1;
                            if (c.V0 != 0)
                            {
                                c.V0 = 4;
                                goto L5;
                            }

                            // P+55 = 4 starts a countdown, P+96 gets A1 and P+95 gets A2 >> 18, a
                            // quarter of A1 rounded down. For example, A2 = 40 << 16 gives 40 and
                            // 10. If nothing else rewrites them, each pass through L9 (the first
                            // later in this same call) takes P+96 to 30, 20, 10 and 0.
                            c.V0 = 4;
                            a.WriteU8(c.A0 + 55, (byte)c.V0);
                            c.V1 = 528482304;
                            c.V1 = a.ReadU32(c.V1 + 164);
                            c.V0 = (uint)((int)c.A2 >> 18);
                            a.WriteU16(c.A0 + 96, (ushort)c.A1);
                            a.WriteU8(c.V1 + 95, (byte)c.V0);
                            c.A0 = 528482304;
                            c.A0 = a.ReadU32(c.A0 + 164);
                        }

                        // L5 clears bit 1048576 of P+80 and zeroes S1+76 on every route that
                        // reaches it.
                        c.V1 = 4293853184;
                        L5: ;
                        c.V0 = a.ReadU32(c.A0 + 80);
                        c.V1 = c.V1 | 65535;
                        c.V0 = c.V0 & c.V1;
                        a.WriteU32(c.A0 + 80, c.V0);
                        a.WriteU32(c.S1 + 76, 0);
                        goto L6;
                    }

                    // This part is reached only with S3 bit 2 clear. With P+80 bit 1048576 set, a
                    // negative S1+76 and S1+52 now above S5, S1+76 is zeroed. For a zero halfword,
                    // func_80048548(87, 1) is also called, and both cases go to L6.
                    c.V0 = 528482304;
                    c.V0 = a.ReadU32(c.V0 + 164);
                    c.V0 = a.ReadU32(c.V0 + 80);
                    c.V1 = 1048576;
                    c.V0 = c.V0 & c.V1;
                    if (c.V0 == 0)
                    {
                        c.V0 = c.S2 & 64;
                    }
                    else
                    {
                        c.V0 = c.S2 & 64;
                        c.V0 = a.ReadU32(c.S1 + 76);
                        if ((int)c.V0 >= 0)
                        {
                            c.V0 = c.S2 & 64;
                        }
                        else
                        {
                            c.V0 = c.S2 & 64;
                            c.V0 = a.ReadU32(c.S1 + 52);
                            c.V0 = (int)c.S5 < (int)c.V0 ? 1u : 0;
                            if (c.V0 == 0)
                            {
                                c.V0 = c.S2 & 8;
                            }
                            else
                            {
                                c.V0 = c.S2 & 8;
                                if (c.V0 == 0)
                                {
                                    a.WriteU32(c.S1 + 76, 0);
                                    goto L6;
                                }

                                a.WriteU32(c.S1 + 76, 0);
                                c.A0 = 87;
                                c.A1 = 1;
                                c.RA = 2147766160;
                                func_80048548(c, m);
                                goto L6;
                            }

                            c.V0 = c.S2 & 64;
                        }
                    }

                    // With S2 bit 64 set, nothing more happens before L6.
                    if (c.V0 != 0)
                    {
                        c.V0 = c.S3 & 2;
                    }
                    else
                    {
                        c.V0 = c.S3 & 2;
                        if (c.V0 != 0)
                        {
                            c.V1 = 1048576;
                        }
                        else
                        {
                            // Otherwise the countdown is cleared (P+55 and P+96 zeroed) and bit
                            // 1048576 of P+80 is set. A1 keeps P+84 for the tests below.
                            c.V1 = 1048576;
                            c.V0 = 528482304;
                            c.V0 = a.ReadU32(c.V0 + 164);
                            a.WriteU8(c.V0 + 55, (byte)0);
                            c.A0 = 528482304;
                            c.A0 = a.ReadU32(c.A0 + 164);
                            a.WriteU16(c.V0 + 96, (ushort)0);
                            c.V0 = a.ReadU32(c.A0 + 80);
                            c.A1 = a.ReadU32(c.A0 + 84);
                            c.V0 = c.V0 | c.V1;
                            a.WriteU32(c.A0 + 80, c.V0);
                            // Bit 4096 of P+84 ends the checks here.
                            c.V0 = c.A1 & 4096;
                            if (c.V0 != 0)
                            {
                                c.V0 = 6488064;
                            }
                            else
                            {
                                c.V0 = 6488064;
                                // 6488064 | 65535 is 6553599, so the test passes only for S1+76 of
                                // at least 6553600, that is 100 << 16.
                                c.V1 = a.ReadU32(c.S1 + 76);
                                c.V0 = c.V0 | 65535;
                                c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0;
                                if (c.V0 == 0)
                                {
                                    c.V0 = 2148335616;
                                }
                                else
                                {
                                    c.V0 = 2148335616;
                                    // S1+128 equal to the address 2148335616 + 20404 stops here. A
                                    // null S1+128 skips the distance test; otherwise S4 minus
                                    // S1+52 must exceed 65536000, that is 1000 << 16.
                                    c.V1 = a.ReadU32(c.S1 + 128);
                                    c.V0 = c.V0 + 20404;
                                    if (c.V1 != c.V0)
                                    {
                                        if (c.V1 == 0)
                                        {
                                            c.V0 = 65536000;
                                        }
                                        else
                                        {
                                            c.V0 = 65536000;
                                            c.V1 = a.ReadU32(c.S1 + 52);
                                            c.V1 = c.S4 - c.V1;
                                            c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0;
                                            if (c.V0 == 0)
                                            {
                                                goto L6;
                                            }
                                        }

                                        // Bit 4194304 of P+84 or S3 bit 16 skips. Otherwise bit 32
                                        // of the byte at P+52 chooses between func_80046138(2) and
                                        // func_800462A4(2).
                                        c.V0 = 4194304;
                                        c.V0 = c.A1 & c.V0;
                                        if (c.V0 != 0)
                                        {
                                            c.V0 = c.S3 & 16;
                                        }
                                        else
                                        {
                                            c.V0 = c.S3 & 16;
                                            if (c.V0 == 0)
                                            {
                                                c.V0 = a.ReadU8(c.A0 + 52);
                                                c.V0 = c.V0 & 32;
                                                if (c.V0 != 0)
                                                {
                                                    c.A0 = 2;
                                                    c.RA = 2147766364;
                                                    func_80046138(c, m);
                                                }
                                                else
                                                {
                                                    c.A0 = 2;
                                                    c.RA = 2147766380;
                                                    func_800462A4(c, m);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // At L6, the current P+96, shifted up 16, is added back to S1+52; a zero
                    // halfword adds nothing.
                    L6: ;
                    c.V1 = 528482304;
                    c.V1 = a.ReadU32(c.V1 + 164);
                    c.V0 = a.ReadU16(c.V1 + 96);
                    if (c.V0 == 0)
                    {
                        c.V0 = c.V0 << 16;
                    }
                    else
                    {
                        c.V0 = c.V0 << 16;
                        c.V1 = a.ReadU32(c.S1 + 52);
                        c.V1 = c.V1 + c.V0;
                        a.WriteU32(c.S1 + 52, c.V1);
                    }

                    // While P+80 bit 1048576 is set, bit 33554432 of P+84 is cleared with mask
                    // 0xFDFFFFFF, so the next test fails.
                    c.A0 = 528482304;
                    c.A0 = a.ReadU32(c.A0 + 164);
                    c.V0 = a.ReadU32(c.A0 + 80);
                    c.V1 = 1048576;
                    c.V0 = c.V0 & c.V1;
                    if (c.V0 == 0)
                    {
                        c.V1 = 4261347328;
                    }
                    else
                    {
                        c.V1 = 4261347328;
                        c.V0 = a.ReadU32(c.A0 + 84);
                        c.V1 = c.V1 | 65535;
                        c.V0 = c.V0 & c.V1;
                        a.WriteU32(c.A0 + 84, c.V0);
                        c.A0 = 528482304;
                        c.A0 = a.ReadU32(c.A0 + 164);
                    }

                    // This is the same test as before: bit 33554432 set and bit 2048 clear in
                    // P+84.
                    c.V0 = 33554432;
                    c.V1 = a.ReadU32(c.A0 + 84);
                    c.V0 = c.V0 | 2048;
                    c.V1 = c.V1 & c.V0;
                    c.V0 = 33554432;
                    if (c.V1 == c.V0)
                    {
                        // With P+52 bit 32 set and the signed byte at P+54 non-negative,
                        // func_80046138(1) is called. S1's words at 72, 76, 80, 188, 192 and 196
                        // and its halfword at 184 are then zeroed.
                        c.V0 = a.ReadU8(c.A0 + 52);
                        c.V0 = c.V0 & 32;
                        if (c.V0 != 0)
                        {
                            c.V0 = (uint)(sbyte)a.ReadU8(c.A0 + 54);
                            if ((int)c.V0 >= 0)
                            {
                                c.A0 = 1;
                                c.RA = 2147766552;
                                func_80046138(c, m);
                                a.WriteU32(c.S1 + 72, 0);
                                a.WriteU32(c.S1 + 76, 0);
                                a.WriteU32(c.S1 + 80, 0);
                                a.WriteU32(c.S1 + 188, 0);
                                a.WriteU32(c.S1 + 192, 0);
                                a.WriteU32(c.S1 + 196, 0);
                                a.WriteU16(c.S1 + 184, (ushort)0);
                            }
                        }

                        // P+96 grows by 10 per call while it is below twice the signed halfword at
                        // offset 88 of the record P+8 points to. With 30 there, it climbs 0, 10, …
                        // up to 60 and then stops growing.
                        c.V1 = 528482304;
                        c.V1 = a.ReadU32(c.V1 + 164);
                        c.V0 = a.ReadU32(c.V1 + 8);
                        c.V0 = (uint)(short)a.ReadU16(c.V0 + 88);
                        c.A0 = a.ReadU16(c.V1 + 96);
                        c.V0 = c.V0 << 1;
                        c.V0 = (int)c.A0 < (int)c.V0 ? 1u : 0;
                        if (c.V0 == 0)
                        {
                            c.V0 = c.A0 + 10;
                        }
                        else
                        {
                            c.V0 = c.A0 + 10;
                            a.WriteU16(c.V1 + 96, (ushort)c.V0);
                            goto L7;
                        }

                        // Once the limit is reached, P+52 bit 32 set goes straight to L8;
                        // otherwise func_800462A4(1) runs before L7.
                        c.V0 = a.ReadU8(c.V1 + 52);
                        c.V0 = c.V0 & 32;
                        if (c.V0 != 0)
                        {
                            goto L8;
                        }

                        c.A0 = 1;
                        c.RA = 2147766660;
                        func_800462A4(c, m);
                        // At L7, bit 134217728 is set in P+80 only when P+52 bit 32 is clear.
                        L7: ;
                        c.A0 = 528482304;
                        c.A0 = a.ReadU32(c.A0 + 164);
                        c.V0 = a.ReadU8(c.A0 + 52);
                        c.V0 = c.V0 & 32;
                        if (c.V0 != 0)
                        {
                            c.V1 = 134217728;
                        }
                        else
                        {
                            c.V1 = 134217728;
                            c.V0 = a.ReadU32(c.A0 + 80);
                            c.V0 = c.V0 | c.V1;
                            a.WriteU32(c.A0 + 80, c.V0);
                        }
                    }
                    else
                    {
                        // Outside that case, a running countdown (P+55 non-zero) jumps to L9;
                        // otherwise P+96 is zeroed.
                        c.V0 = a.ReadU8(c.A0 + 55);
                        if (c.V0 != 0)
                        {
                            goto L9;
                        }

                        a.WriteU16(c.A0 + 96, (ushort)0);
                    }

                    // L8 falls through into L9 only while P+55 is non-zero.
                    L8: ;
                    c.V0 = 528482304;
                    c.V0 = a.ReadU32(c.V0 + 164);
                    c.V0 = a.ReadU8(c.V0 + 55);
                    if (c.V0 == 0)
                    {
                        goto L10;
                    }

                    // L9 lowers P+55 by one and P+96 by the step in P+95. The byte and ushort
                    // casts make a P+96 smaller than the step wrap around instead of going
                    // negative.
                    L9: ;
                    c.V1 = 528482304;
                    c.V1 = a.ReadU32(c.V1 + 164);
                    c.V0 = a.ReadU8(c.V1 + 55);
                    c.V0 = c.V0 - 1;
                    a.WriteU8(c.V1 + 55, (byte)c.V0);
                    c.V1 = 528482304;
                    c.V1 = a.ReadU32(c.V1 + 164);
                    c.A0 = a.ReadU8(c.V1 + 95);
                    c.V0 = a.ReadU16(c.V1 + 96);
                    c.V0 = c.V0 - c.A0;
                    a.WriteU16(c.V1 + 96, (ushort)c.V0);
                    goto L10;
                }

                // This is reached only when P+80 bit 64 was set after func_80036810, and A0 is P
                // from that read.
                a.WriteU8(c.A0 + 55, (byte)0);
                c.V0 = 528482304;
                c.V0 = a.ReadU32(c.V0 + 164);
                a.WriteU16(c.A0 + 96, (ushort)0);
                a.WriteU8(c.V0 + 95, (byte)0);
            }

            // L10 is the shared tail: S1's signed halfwords at 50, 54 and 58 become P's words at
            // 36, 40 and 44. The saved registers and SP are then restored.
            L10: ;
            c.V1 = 528482304;
            c.V1 = a.ReadU32(c.V1 + 164);
            c.V0 = (uint)(short)a.ReadU16(c.S1 + 50);
            a.WriteU32(c.V1 + 36, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.S1 + 54);
            a.WriteU32(c.V1 + 40, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.S1 + 58);
            a.WriteU32(c.V1 + 44, c.V0);
            c.RA = a.ReadU32(c.SP + 64);
            c.S5 = a.ReadU32(c.SP + 60);
            c.S4 = a.ReadU32(c.SP + 56);
            c.S3 = a.ReadU32(c.SP + 52);
            c.S2 = a.ReadU32(c.SP + 48);
            c.S1 = a.ReadU32(c.SP + 44);
            c.S0 = a.ReadU32(c.SP + 40);
            c.SP = c.SP + 72;
        }
    }
}
