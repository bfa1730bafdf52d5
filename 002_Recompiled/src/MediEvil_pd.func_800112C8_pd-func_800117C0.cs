/*
 * Game-logic routines that run against an emulated MIPS CPU context and guest memory: each method
 * reads its inputs from registers and memory, calls helpers in MediEvil_game, and leaves any
 * result in V0. Most of them start from the same record pointer, the word at offset 164 of the
 * fixed base value 528482304, and reach linked blocks through its words at +128, +140 and +144.
 * func_80011614_pd sets up the block at +144, which holds an index, a current value, a capped
 * counter, a table pointer and a handle word. func_800117C0 steps through that table of 8-byte
 * entries and moves the current value toward each entry's second word. func_80011590_pd and
 * func_80011750_pd enter partway through the bodies of func_800114B8 and func_800116B0 and unwind
 * those methods' stack frames, so that frame must already be set up when they are entered.
 */
using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static unsafe partial class MediEvil_pd
    {
        /// <summary>
        /// Calls func_80048DB8 with A0 = 0, A1 = the block at record+140 plus 40, A2 = record+16
        /// and A3 = record+36, and stores the result into the first word of the block at
        /// record+140. A nonzero result calls func_80046D74(15, 1) and returns 1. A zero result
        /// returns 0, and it also calls func_80046D74(2, 1) when the signed halfwords at +18 of the
        /// block at +144 and at +66 of the record at +128 match. Otherwise it copies the first
        /// halfword into +10 of the +128 record and sets bit 0x200 in that record's first word.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static unsafe void func_800112C8_pd(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // Opens a 32-byte frame and saves S0, S1 and RA, because S0 and S1 are reused here and
            // RA is overwritten by each call; the epilogue restores all three before popping the
            // frame.
            c.SP = c.SP - 32;
            a.WriteU32(c.SP + 16, c.S0);
            c.S0 = 528482304;
            c.V0 = a.ReadU32(c.S0 + 164);
            c.A0 = 0;
            a.WriteU32(c.SP + 24, c.RA);
            a.WriteU32(c.SP + 20, c.S1);
            c.A2 = c.V0 + 16;
            c.A3 = c.V0 + 36;
            c.A1 = a.ReadU32(c.V0 + 140);
            // S1 holds the block at record+144 across the call, since S registers survive calls
            // while A and V registers need not.
            c.S1 = a.ReadU32(c.V0 + 144);
            c.A1 = c.A1 + 40;
            // RA is set to the guest address just after the call, as a MIPS call instruction
            // would; every call in these methods follows this pattern.
            c.RA = 2147554044;
            MediEvil_game.func_80048DB8(c, m);
            // The record pointer is read again rather than kept in V0, because V0 now holds the
            // call's result.
            c.A0 = a.ReadU32(c.S0 + 164);
            c.V1 = a.ReadU32(c.A0 + 140);
            if (c.V0 == 0)
            {
                a.WriteU32(c.V1, c.V0);
                c.A0 = a.ReadU32(c.A0 + 128);
                // Both halfwords are sign-extended for the comparison. A1 keeps the zero-extended
                // form, but the store at +10 writes only 16 bits, so the stored value is the same
                // either way.
                c.V1 = (uint)(short)a.ReadU16(c.S1 + 18);
                c.V0 = (uint)(short)a.ReadU16(c.A0 + 66);
                c.A1 = a.ReadU16(c.S1 + 18);
                if (c.V1 == c.V0)
                {
                    c.A0 = 2;
                    c.A1 = 1;
                    c.RA = 2147554120;
                    MediEvil_game.func_80046D74(c, m);
                    c.V0 = 0;
                }
                else
                {
                    c.V0 = a.ReadU32(c.A0);
                    a.WriteU16(c.A0 + 10, (ushort)(uint)c.A1);
                    // The bit is set after the halfword is copied; for example, a first word of
                    // 0x0001 becomes 0x0201.
                    c.V0 = c.V0 | 512;
                    a.WriteU32(c.A0, c.V0);
                    c.V0 = 0;
                }
            }
            else
            {
                a.WriteU32(c.V1, c.V0);
                c.A0 = 15;
                c.A1 = 1;
                c.RA = 2147554076;
                MediEvil_game.func_80046D74(c, m);
                c.V0 = 1;
            }
            c.RA = a.ReadU32(c.SP + 24);
            c.S1 = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
            return;
        }

        /// <summary>
        /// Makes the same func_80048DB8 call as func_800112C8_pd and stores the result into the
        /// block at record+140 the same way. A zero result calls func_80046D74(2, 1) and returns 0.
        /// A nonzero result is used as a pointer: func_8003B218 receives the signed halfword at +66
        /// of the record at +128, record+36 and result+36. Its return value selects either
        /// func_80046D74(5, 1) with V0 = 1, or func_8003B088 followed by setting bit 0x200 in that
        /// record with V0 = 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static unsafe void func_80011378(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 32;
            a.WriteU32(c.SP + 20, c.S1);
            c.S1 = 528482304;
            c.A3 = a.ReadU32(c.S1 + 164);
            c.A0 = 0;
            a.WriteU32(c.SP + 24, c.RA);
            a.WriteU32(c.SP + 16, c.S0);
            c.A2 = c.A3 + 16;
            c.A1 = a.ReadU32(c.A3 + 140);
            c.A3 = c.A3 + 36;
            c.A1 = c.A1 + 40;
            c.RA = 2147554216;
            MediEvil_game.func_80048DB8(c, m);
            c.A2 = a.ReadU32(c.S1 + 164);
            c.V1 = a.ReadU32(c.A2 + 140);
            if (c.V0 == 0)
            {
                a.WriteU32(c.V1, c.V0);
                c.A0 = 2;
                c.A1 = 1;
                c.RA = 2147554356;
                MediEvil_game.func_80046D74(c, m);
                c.V0 = 0;
            }
            else
            {
                a.WriteU32(c.V1, c.V0);
                c.A1 = c.A2 + 36;
                // Reading back the word just written gives the func_80048DB8 result, so A2 ends up
                // as that result plus 36.
                c.V0 = a.ReadU32(c.A2 + 140);
                c.S0 = a.ReadU32(c.A2 + 128);
                c.A2 = a.ReadU32(c.V0);
                c.A0 = (uint)(short)a.ReadU16(c.S0 + 66);
                c.A2 = c.A2 + 36;
                c.RA = 2147554264;
                MediEvil_game.func_8003B218(c, m);
                // The test is signed: any return below 256, negative values included, takes the
                // func_80046D74(5, 1) path, and 256 or more goes on to func_8003B088.
                c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.A0 = 5;
                    // A0 is reloaded with the record pointer after func_8003B218. S0 still holds
                    // the +128 record and S1 still holds the base value.
                    c.A0 = a.ReadU32(c.S1 + 164);
                    c.A2 = c.S0 + 8;
                    c.V0 = a.ReadU32(c.A0 + 140);
                    c.A3 = 0;
                    c.A1 = a.ReadU32(c.V0);
                    c.A0 = c.A0 + 36;
                    c.A1 = c.A1 + 36;
                    c.RA = 2147554324;
                    // The arguments are A0 = record+36, A1 = result+36, A2 = +8 of the record held
                    // in S0, and A3 = 0.
                    MediEvil_game.func_8003B088(c, m);
                    c.V0 = a.ReadU32(c.S0);
                    c.V0 = c.V0 | 512;
                    a.WriteU32(c.S0, c.V0);
                    c.V0 = 0;
                }
                else
                {
                    c.A0 = 5;
                    c.A1 = 1;
                    c.RA = 2147554284;
                    MediEvil_game.func_80046D74(c, m);
                    c.V0 = 1;
                }
            }
            c.RA = a.ReadU32(c.SP + 24);
            c.S1 = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
            return;
        }

        /// <summary>
        /// Compares the record's word at +40 with a limit: the signed halfword at +158 of the
        /// record at +128, plus the signed halfword at +88 of the block at +8, plus 100. If the
        /// word exceeds that limit, it calls func_800462A4(1, word + 5). Otherwise it calls
        /// func_800485EC with the words at +36, +40 plus 5 and +44, and A3 = 1. V0 is 0 either way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static unsafe void func_8001144C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304;
            c.A2 = a.ReadU32(c.V0 + 164);
            c.SP = c.SP - 24;
            a.WriteU32(c.SP + 16, c.RA);
            c.V0 = a.ReadU32(c.A2 + 128);
            c.V1 = (uint)(short)a.ReadU16(c.V0 + 158);
            c.V0 = a.ReadU32(c.A2 + 8);
            c.A1 = a.ReadU32(c.A2 + 40);
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 88);
            c.V1 = c.A1 - c.V1;
            c.V0 = c.V0 + 100;
            // Example: +40 = 200, +158 = 20 and +88 = 50 give 150 < 180, so func_800462A4 gets A1
            // = 205. With +40 = 160 the test 150 < 140 fails and func_800485EC is called.
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.A1 = c.A1 + 5;
                c.A0 = a.ReadU32(c.A2 + 36);
                c.A2 = a.ReadU32(c.A2 + 44);
                c.A3 = 1;
                c.RA = 2147554472;
                MediEvil_game.func_800485EC(c, m);
            }
            else
            {
                c.A1 = c.A1 + 5;
                c.A0 = 1;
                c.RA = 2147554448;
                MediEvil_game.func_800462A4(c, m);
            }
            c.RA = a.ReadU32(c.SP + 16);
            c.V0 = 0;
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Takes the difference between the words at +36, +40 and +44 of another record, reached
        /// through a global pointer word and its +1328 field, and the same words of the current
        /// record. The current record's +40 is first lowered by half the signed halfword at +88 of
        /// its block at +8. If the squared length is under 28900, it calls func_80049D68. If bit 0
        /// of the output word is set, it rebuilds the difference with the middle component zeroed
        /// and passes it through func_800A4B9C. It then doubles the vector, hands it to
        /// func_8003C74C with the other record, and calls func_80023058(26, 0).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static unsafe void func_800114B8(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 64;
            c.V0 = 2148466688;
            a.WriteU32(c.SP + 52, c.S1);
            c.S1 = 528482304;
            c.V0 = a.ReadU32(c.V0 - 9412);
            c.T0 = a.ReadU32(c.S1 + 164);
            a.WriteU32(c.SP + 56, c.RA);
            a.WriteU32(c.SP + 48, c.S0);
            c.S0 = a.ReadU32(c.V0 + 1328);
            c.V1 = a.ReadU32(c.T0 + 36);
            c.V0 = a.ReadU32(c.S0 + 36);
            c.V0 = c.V0 - c.V1;
            // Only the low 32 bits of each square are kept in LO, and the sum is compared as
            // signed, so components larger than 46340 in size no longer give their true square.
            long prod = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)prod;
            c.HI = (uint)(prod >> 32);
            a.WriteU32(c.SP + 24, c.V0);
            c.V0 = a.ReadU32(c.T0 + 8);
            c.V1 = a.ReadU32(c.T0 + 40);
            c.A0 = a.ReadU16(c.V0 + 88);
            c.V0 = a.ReadU32(c.S0 + 40);
            // Shifting left 16 and then arithmetic right 17 reads the low halfword as signed and
            // halves it, rounding down: 0xFFF6 (-10) becomes -5, and 7 becomes 3.
            c.A0 = c.A0 << 16;
            c.A0 = (uint)((int)c.A0 >> 17);
            c.A1 = c.LO;
            c.V1 = c.V1 - c.A0;
            c.V0 = c.V0 - c.V1;
            prod = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)prod;
            c.HI = (uint)(prod >> 32);
            a.WriteU32(c.SP + 28, c.V0);
            c.V1 = a.ReadU32(c.T0 + 44);
            c.V0 = a.ReadU32(c.S0 + 44);
            c.A0 = c.LO;
            c.V0 = c.V0 - c.V1;
            prod = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)prod;
            c.HI = (uint)(prod >> 32);
            a.WriteU32(c.SP + 32, c.V0);
            c.V0 = c.A1 + c.A0;
            c.V1 = c.LO;
            c.V0 = c.V0 + c.V1;
            // 28900 is 170 squared. Example: differences of 100, 50 and 80 give 10000 + 2500 +
            // 6400 = 18900, so the close-range branch runs.
            c.V0 = (uint)((int)c.V0 < 28900 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.A0 = 1;
            }
            else
            {
                // func_80049D68 gets A0 = 1, A1 = the stack word at SP+40, A2 = 0, A3 = record+16,
                // and a fifth argument at SP+16 = record+36, following the MIPS convention of
                // passing arguments past the fourth on the stack. Bit 0 of the word at SP+40 is
                // read back afterwards.
                c.A0 = 1;
                c.A1 = c.SP + 40;
                c.A2 = 0;
                c.A3 = c.T0 + 16;
                c.V0 = c.T0 + 36;
                a.WriteU32(c.SP + 16, c.V0);
                c.RA = 2147554668;
                MediEvil_game.func_80049D68(c, m);
                c.V0 = a.ReadU32(c.SP + 40);
                c.V0 = c.V0 & 1;
                if (c.V0 == 0)
                {
                    c.A0 = c.SP + 24;
                }
                else
                {
                    c.A0 = c.SP + 24;
                    // The record pointer is reloaded because T0, which held it, is not preserved
                    // across the call.
                    c.A1 = a.ReadU32(c.S1 + 164);
                    c.V0 = a.ReadU32(c.S0 + 36);
                    c.V1 = a.ReadU32(c.A1 + 36);
                    c.V0 = c.V0 - c.V1;
                    a.WriteU32(c.SP + 24, c.V0);
                    c.V0 = a.ReadU32(c.S0 + 40);
                    c.V1 = a.ReadU32(c.A1 + 40);
                    c.V0 = c.V0 - c.V1;
                    a.WriteU32(c.SP + 28, c.V0);
                    c.V0 = a.ReadU32(c.S0 + 44);
                    c.V1 = a.ReadU32(c.A1 + 44);
                    c.A1 = c.A0;
                    // The middle difference is overwritten with 0 right after being stored. Unlike
                    // in the range test, it is also taken without the halfword offset.
                    a.WriteU32(c.SP + 28, 0);
                    c.V0 = c.V0 - c.V1;
                    a.WriteU32(c.SP + 32, c.V0);
                    c.RA = 2147554760;
                    // func_800A4B9C receives the same stack vector at SP+24 as both arguments, and
                    // the three words are read back from it afterwards.
                    MediEvil_game.func_800A4B9C(c, m);
                    c.A0 = c.S0;
                    c.A1 = a.ReadU32(c.SP + 24);
                    c.A2 = a.ReadU32(c.SP + 28);
                    c.A3 = a.ReadU32(c.SP + 32);
                    c.V0 = 1;
                    a.WriteU32(c.SP + 16, c.V0);
                    a.WriteU32(c.SP + 20, 0);
                    // V0 = 1 serves as both the fifth stack argument and the shift amount,
                    // doubling each component; for example, 300 becomes 600.
                    c.A1 = c.A1 << ((int)c.V0 & 31);
                    c.A2 = c.A2 << ((int)c.V0 & 31);
                    c.A3 = c.A3 << ((int)c.V0 & 31);
                    c.RA = 2147554804;
                    MediEvil_game.func_8003C74C(c, m);
                    c.A0 = 26;
                    c.A1 = 0;
                    c.RA = 2147554816;
                    MediEvil_game.func_80023058(c, m);
                }
            }
            c.RA = a.ReadU32(c.SP + 56);
            c.S1 = a.ReadU32(c.SP + 52);
            c.S0 = a.ReadU32(c.SP + 48);
            c.SP = c.SP + 64;
            return;
        }

        /// <summary>
        /// Enters the close-range branch of func_800114B8 just before its first subtraction. It
        /// expects V0 and V1 to hold the +36 words of S0 and of the record in A1, and A0 = SP+24.
        /// It also expects func_800114B8's 64-byte frame, with S0, S1 and RA at +48, +52 and +56,
        /// which it restores and pops. The rest matches that branch step for step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static unsafe void func_80011590_pd(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.SP + 24, c.V0);
            c.V0 = a.ReadU32(c.S0 + 40);
            c.V1 = a.ReadU32(c.A1 + 40);
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.SP + 28, c.V0);
            c.V0 = a.ReadU32(c.S0 + 44);
            c.V1 = a.ReadU32(c.A1 + 44);
            c.A1 = c.A0;
            a.WriteU32(c.SP + 28, 0);
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.SP + 32, c.V0);
            c.RA = 2147554760;
            MediEvil_game.func_800A4B9C(c, m);
            c.A0 = c.S0;
            c.A1 = a.ReadU32(c.SP + 24);
            c.A2 = a.ReadU32(c.SP + 28);
            c.A3 = a.ReadU32(c.SP + 32);
            c.V0 = 1;
            a.WriteU32(c.SP + 16, c.V0);
            a.WriteU32(c.SP + 20, 0);
            c.A1 = c.A1 << ((int)c.V0 & 31);
            c.A2 = c.A2 << ((int)c.V0 & 31);
            c.A3 = c.A3 << ((int)c.V0 & 31);
            c.RA = 2147554804;
            MediEvil_game.func_8003C74C(c, m);
            c.A0 = 26;
            c.A1 = 0;
            c.RA = 2147554816;
            MediEvil_game.func_80023058(c, m);
            c.RA = a.ReadU32(c.SP + 56);
            c.S1 = a.ReadU32(c.SP + 52);
            c.S0 = a.ReadU32(c.SP + 48);
            c.SP = c.SP + 64;
            return;
        }

        /// <summary>
        /// Resets the block at record+144. It calls func_80047FC8 with the caller's argument
        /// registers, then func_80046D74(1, 1), and zeroes the block's words at +0 and +8. It
        /// points +12 at one of two tables 88 bytes apart, chosen by the byte at +6 of the block at
        /// record+12. Finally it sets +16 to 0xFFFFFFFF and copies the second word of table entry 0
        /// into +4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static unsafe void func_80011614_pd(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 32;
            a.WriteU32(c.SP + 16, c.S0);
            c.S0 = 528482304;
            c.V0 = a.ReadU32(c.S0 + 164);
            a.WriteU32(c.SP + 24, c.RA);
            a.WriteU32(c.SP + 20, c.S1);
            c.S1 = a.ReadU32(c.V0 + 144);
            c.RA = 2147554872;
            MediEvil_game.func_80047FC8(c, m);
            c.A0 = 1;
            c.A1 = c.A0;
            c.RA = 2147554884;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = a.ReadU32(c.S0 + 164);
            // The block pointer was put in S1 before the calls so it survives them; the record
            // itself is read again.
            a.WriteU32(c.S1, 0);
            a.WriteU32(c.S1 + 8, 0);
            c.V0 = a.ReadU32(c.V0 + 12);
            c.V0 = a.ReadU8(c.V0 + 6);
            if (c.V0 != 0)
            {
                c.V0 = 2147549184;
                c.V0 = 2147549184;
                c.V0 = c.V0 + 20656;
            }
            else
            {
                c.V0 = 2147549184;
                c.V0 = c.V0 + 20568;
            }
            a.WriteU32(c.S1 + 12, c.V0);
            c.V0 = a.ReadU32(c.S1);
            c.V1 = a.ReadU32(c.S1 + 12);
            // Entries are 8 bytes, so entry i starts at table + i*8. The index was just set to 0,
            // so this reads the second word of the first entry.
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU32(c.V0 + 4);
            // func_800117C0 skips func_8006820C when +16 holds 0xFFFFFFFF, and writes this value
            // back after calling it.
            c.V0 = uint.MaxValue;
            a.WriteU32(c.S1 + 16, c.V0);
            a.WriteU32(c.S1 + 4, c.V1);
            c.RA = a.ReadU32(c.SP + 24);
            c.S1 = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
            return;
        }

        /// <summary>
        /// Acts on the signed byte at record+92. For 4, it calls func_80048548(135, 0) and stores
        /// the result in +16 of the block at record+144. It then sets bit 4 in the halfword at +78
        /// of the block reached through record+124 and then +4, sets 0x1000 in record+80 and 0x40
        /// in record+76, and calls func_8004E730(41843, 49152, 0). For 13, it calls
        /// func_80048548(142, 1) only when the first word of the block at record+12 equals 41908.
        /// Other values do nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static unsafe void func_800116B0(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 32;
            a.WriteU32(c.SP + 20, c.S1);
            c.S1 = 528482304;
            c.V1 = a.ReadU32(c.S1 + 164);
            c.V0 = 4;
            a.WriteU32(c.SP + 24, c.RA);
            a.WriteU32(c.SP + 16, c.S0);
            c.A0 = (uint)(sbyte)a.ReadU8(c.V1 + 92);
            c.S0 = a.ReadU32(c.V1 + 144);
            if (c.A0 == c.V0)
            {
                // The 13 placed in V0 is replaced by the call's return value, which is what gets
                // stored at +16.
                c.V0 = 13;
                c.A0 = 135;
                c.A1 = 0;
                c.RA = 2147555096;
                MediEvil_game.func_80048548(c, m);
                // The record is reloaded into A2 because the call may have changed the argument
                // registers.
                c.A2 = a.ReadU32(c.S1 + 164);
                a.WriteU32(c.S0 + 16, c.V0);
                c.V0 = a.ReadU32(c.A2 + 124);
                c.V1 = a.ReadU32(c.V0 + 4);
                c.A0 = 41843;
                c.V0 = a.ReadU16(c.V1 + 78);
                c.A1 = 49152;
                c.V0 = c.V0 | 4;
                a.WriteU16(c.V1 + 78, (ushort)(uint)c.V0);
                c.V0 = a.ReadU32(c.A2 + 80);
                c.V1 = a.ReadU32(c.A2 + 76);
                c.V0 = c.V0 | 4096;
                c.V1 = c.V1 | 64;
                a.WriteU32(c.A2 + 80, c.V0);
                a.WriteU32(c.A2 + 76, c.V1);
                c.A2 = 0;
                c.RA = 2147555168;
                MediEvil_game.func_8004E730(c, m);
            }
            else
            {
                c.V0 = 13;
                if (c.A0 == c.V0)
                {
                    c.V0 = a.ReadU32(c.V1 + 12);
                    c.V1 = a.ReadU32(c.V0);
                    c.V0 = 41908;
                    if (c.V1 != c.V0)
                    {
                        c.A0 = 142;
                    }
                    else
                    {
                        c.A0 = 142;
                        c.A1 = 1;
                        c.RA = 2147555076;
                        MediEvil_game.func_80048548(c, m);
                    }
                }
            }
            c.RA = a.ReadU32(c.SP + 24);
            c.S1 = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
            return;
        }

        /// <summary>
        /// Runs the tail of func_800116B0's first branch. It stores V0 into A2+80 and V1 into
        /// A2+76, then calls func_8004E730 with the caller's A0 and A1 and A2 = 0. It then restores
        /// S0, S1 and RA from func_800116B0's 32-byte frame and pops it, so that frame must already
        /// be in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static unsafe void func_80011750_pd(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            a.WriteU32(c.A2 + 80, c.V0);
            a.WriteU32(c.A2 + 76, c.V1);
            c.A2 = 0;
            c.RA = 2147555168;
            MediEvil_game.func_8004E730(c, m);
            c.RA = a.ReadU32(c.SP + 24);
            c.S1 = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
            return;
        }

        /// <summary>
        /// Reads the word at +44 of the record reached through the global pointer word and its
        /// +1328 field. At 6157 or more (signed) it calls func_80046D74(13, 1): for example, 6157
        /// triggers the call and 6156 does not. V0 is 0 on both paths.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static unsafe void func_80011774(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 2148466688;
            c.V0 = a.ReadU32(c.V0 - 9412);
            c.SP = c.SP - 24;
            a.WriteU32(c.SP + 16, c.RA);
            c.V0 = a.ReadU32(c.V0 + 1328);
            c.V0 = a.ReadU32(c.V0 + 44);
            c.V0 = (uint)((int)c.V0 < 6157 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = 0;
            }
            else
            {
                c.V0 = 0;
                c.A0 = 13;
                c.A1 = 1;
                c.RA = 2147555244;
                MediEvil_game.func_80046D74(c, m);
                c.V0 = 0;
            }
            c.RA = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Advances and applies the block at record+144 that func_80011614_pd sets up. When the
        /// distance between record+44 and a signed halfword of the block at record+12 reaches the
        /// current entry's first word, it steps the table index. It moves the block's current value
        /// toward the entry's second word by at most 54000 per call. It passes adjusted
        /// record+36/+40/+44 words to func_800485EC and writes the scaled current value into a
        /// halfword of the block at record+116. V0 is 0 on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static unsafe void func_800117C0(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 64;
            a.WriteU32(c.SP + 40, c.S0);
            c.S0 = 528482304;
            c.V1 = a.ReadU32(c.S0 + 164);
            c.A0 = 25;
            a.WriteU32(c.SP + 60, c.RA);
            a.WriteU32(c.SP + 56, c.S4);
            a.WriteU32(c.SP + 52, c.S3);
            a.WriteU32(c.SP + 48, c.S2);
            a.WriteU32(c.SP + 44, c.S1);
            c.A1 = c.V1 + 36;
            c.S1 = a.ReadU32(c.V1 + 144);
            c.S3 = a.ReadU32(c.V1 + 128);
            // S2 points at the current table entry: the table at +12 plus the index at +0 times 8.
            c.V0 = a.ReadU32(c.S1);
            c.A2 = a.ReadU32(c.S1 + 12);
            c.V0 = c.V0 << 3;
            c.S2 = c.A2 + c.V0;
            c.RA = 2147555336;
            MediEvil_game.func_80023058(c, m);
            c.V1 = a.ReadU32(c.S0 + 164);
            c.V0 = a.ReadU32(c.V1 + 12);
            // S4 is the absolute value of record+44 minus this signed halfword, using a sign mask
            // of 0 or all ones: (x ^ mask) - mask negates only negative values. For example, -300
            // gives mask -1, then 299, then 300.
            c.A0 = (uint)(short)a.ReadU16(c.V0 + 24);
            c.V0 = a.ReadU32(c.V1 + 44);
            c.V1 = a.ReadU32(c.S2);
            c.V0 = c.V0 - c.A0;
            c.A0 = (uint)((int)c.V0 >> 31);
            c.V0 = c.V0 ^ c.A0;
            c.S4 = c.V0 - c.A0;
            // The compare with the entry's first word is unsigned; the index advances only when S4
            // is at least that word.
            c.V1 = (uint)(c.S4 < c.V1 ? 1 : 0);
            if (c.V1 == 0)
            {
                c.V0 = a.ReadU32(c.S1);
                c.V1 = a.ReadU32(c.S1 + 12);
                c.V0 = c.V0 + 1;
                a.WriteU32(c.S1, c.V0);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                // After the increment, the new entry's first word is compared with 65535. Only on
                // a match is a handle at +16 other than 0xFFFFFFFF released through func_8006820C,
                // and func_80066E28(136, 0, 0, 0) is then called with a fifth stack argument of 0.
                c.V1 = a.ReadU32(c.V0);
                c.V0 = 65535;
                if (c.V1 != c.V0)
                {
                    // S0 is reused for 0xFFFFFFFF here, so the base value is loaded again further
                    // down before it is needed.
                    c.S0 = uint.MaxValue;
                }
                else
                {
                    c.S0 = uint.MaxValue;
                    c.A0 = a.ReadU32(c.S1 + 16);
                    if (c.A0 != c.S0)
                    {
                        c.A1 = 1;
                        c.RA = 2147555456;
                        MediEvil_game.func_8006820C(c, m);
                        a.WriteU32(c.S1 + 16, c.S0);
                    }
                    a.WriteU32(c.SP + 16, 0);
                    c.A0 = 136;
                    c.A1 = 0;
                    c.A2 = c.A1;
                    c.A3 = c.A1;
                    c.RA = 2147555484;
                    MediEvil_game.func_80066E28(c, m);
                }
            }
            c.V0 = a.ReadU32(c.S1);
            c.V1 = a.ReadU32(c.S1 + 12);
            c.A1 = a.ReadU32(c.S1 + 4);
            c.V0 = c.V0 << 3;
            c.S2 = c.V1 + c.V0;
            c.V0 = a.ReadU32(c.S2 + 4);
            // V1 is the target (the second word of the current, possibly new, entry) minus the
            // current value at +4. A positive gap is capped at 54000 and a negative one at -54000,
            // and the step is added to +4; a gap of 0 leaves +4 unchanged. Example: current 100000
            // and target 10000 give -90000, capped to -54000, so +4 becomes 46000.
            c.V1 = c.V0 - c.A1;
            if ((int)c.V1 <= 0)
            {
                c.V0 = 54000;
            }
            else
            {
                c.V0 = 54000;
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.A0 = c.V1;
                }
                else
                {
                    c.A0 = c.V1;
                    c.A0 = 54000;
                }
                c.V0 = c.A1 + c.A0;
                a.WriteU32(c.S1 + 4, c.V0);
            }
            if ((int)c.V1 >= 0)
            {
                c.V0 = 528482304;
            }
            else
            {
                c.V0 = 528482304;
                // 0xFFFF0000 | 11536 is -54000 as a signed word, the lower bound for a negative
                // step.
                c.V0 = 4294901760;
                c.V0 = c.V0 | 11536;
                c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V1 = 4294901760;
                    c.V1 = c.V1 | 11536;
                }
                c.V0 = a.ReadU32(c.S1 + 4);
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.S1 + 4, c.V0);
                c.V0 = 528482304;
            }
            // Builds a three-word vector at SP+24: record+36, record+40, and record+44 plus the
            // signed halfword at block+6.
            c.A0 = a.ReadU32(c.V0 + 164);
            c.A1 = a.ReadU32(c.A0 + 36);
            a.WriteU32(c.SP + 24, c.A1);
            c.V0 = a.ReadU32(c.A0 + 40);
            a.WriteU32(c.SP + 28, c.V0);
            c.V1 = (uint)(short)a.ReadU16(c.S1 + 6);
            c.V0 = a.ReadU32(c.A0 + 44);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.SP + 32, c.V0);
            // Only when S4 is 5701 or more (unsigned) and the byte at +6 of the block at record+12
            // is 0 is the first component offset by the counter at block+8 and func_8003B088
            // called.
            c.V0 = (uint)(c.S4 < 5701 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = a.ReadU32(c.A0 + 12);
                c.V0 = a.ReadU8(c.V0 + 6);
                if (c.V0 == 0)
                {
                    c.V0 = a.ReadU32(c.S1 + 8);
                    c.V0 = c.A1 + c.V0;
                    a.WriteU32(c.SP + 24, c.V0);
                    // The offset uses the counter's old value. The counter then rises by one and
                    // stops at 8: for example, 7 becomes 8 and 8 stays 8.
                    c.V0 = a.ReadU32(c.S1 + 8);
                    c.V1 = c.V0 + 1;
                    c.V0 = (uint)((int)c.V1 < 9 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        c.V1 = 8;
                    }
                    a.WriteU32(c.S1 + 8, c.V1);
                    c.A0 = c.A0 + 36;
                    c.A1 = c.SP + 24;
                    c.A2 = c.S3 + 64;
                    c.A3 = 0;
                    c.RA = 2147555760;
                    // func_8003B088 gets record+36, the stack vector, +64 of the record at +128,
                    // and 0. The vector is read back from the stack afterwards for func_800485EC.
                    MediEvil_game.func_8003B088(c, m);
                }
            }
            c.A0 = a.ReadU32(c.SP + 24);
            c.A1 = a.ReadU32(c.SP + 28);
            c.A2 = a.ReadU32(c.SP + 32);
            c.A3 = 0;
            c.RA = 2147555780;
            MediEvil_game.func_800485EC(c, m);
            c.A1 = c.S3 + 64;
            // S0 may hold 0xFFFFFFFF from the table step above, so the base value is loaded again.
            c.S0 = 528482304;
            c.A0 = a.ReadU32(c.S0 + 164);
            c.A2 = c.S3 + 148;
            c.A0 = c.A0 + 16;
            c.RA = 2147555804;
            MediEvil_game.func_8003BF2C(c, m);
            // A signed multiply by 0x84210843 keeping HI, plus the dividend, shifted right 4, plus
            // 1 for negatives, divides by 31 rounding toward zero. The following >>16 keeps the
            // upper part. Example: +4 = 7936 gives 2031616 / 31 = 65536, so 1 is stored. The <<8
            // loses top bits when |+4| is 2^23 or more.
            c.V0 = 2216755200;
            c.V1 = a.ReadU32(c.S1 + 4);
            c.V0 = c.V0 | 2115;
            c.V1 = c.V1 << 8;
            long prod = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)prod;
            c.HI = (uint)(prod >> 32);
            c.A0 = a.ReadU32(c.S0 + 164);
            c.T0 = c.HI;
            c.V0 = c.T0 + c.V1;
            c.V0 = (uint)((int)c.V0 >> 4);
            c.V1 = (uint)((int)c.V1 >> 31);
            c.V0 = c.V0 - c.V1;
            c.V1 = a.ReadU32(c.A0 + 116);
            c.V0 = (uint)((int)c.V0 >> 16);
            a.WriteU16(c.V1 + 38, (ushort)(uint)c.V0);
            c.RA = 2147555864;
            // func_800A43B8 is called with whatever argument registers remain. When the low two
            // bits of its result are both 0, func_80023058 is called with 5 and record+36.
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 3;
            if (c.V0 != 0)
            {
                c.A0 = 5;
            }
            else
            {
                c.A0 = 5;
                c.A1 = a.ReadU32(c.S0 + 164);
                c.A1 = c.A1 + 36;
                c.RA = 2147555888;
                MediEvil_game.func_80023058(c, m);
            }
            c.RA = a.ReadU32(c.SP + 60);
            c.S4 = a.ReadU32(c.SP + 56);
            c.S3 = a.ReadU32(c.SP + 52);
            c.S2 = a.ReadU32(c.SP + 48);
            c.S1 = a.ReadU32(c.SP + 44);
            c.S0 = a.ReadU32(c.SP + 40);
            c.V0 = 0;
            c.SP = c.SP + 64;
            return;
        }
    }
}
