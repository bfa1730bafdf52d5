/*
 * Sets up, updates and passes on a group of records reached through the pointer stored at
 * 0x1F800000+164 (called P below) and its two sub-records at P+140 (Q) and P+144 (R).
 * func_80017FF4 fills R, Q and the halfword at P+98. It also stores the results of func_80027698
 * and func_8002B980 at R+104 and R+108, and passes R+44 to func_8008D480; the other methods pass
 * one or more of those three items to further routines. func_80018600 loads R+0 with 640 and
 * func_800183F4 lowers it by 64 per call, while func_800182C4 and func_80018528 reload and
 * decrement P+98. Every method follows the MIPS calling convention on the CpuContext: it takes a
 * frame from SP, saves RA and any S registers it uses, loads RA before each call and restores them
 * all before returning.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_td
    {
        /// <summary>
        /// Initialises the records behind P. S2 keeps the record pointer read from P+8, S1 keeps R,
        /// and S0 keeps the base so P can be re-read after each call. V and A registers are not
        /// preserved across calls, so nothing lasting is held in them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80017FF4(CpuContext c, IMemory m)
        {
            // The IMemory is cast to PSMemory for its typed read and write helpers; any other
            // IMemory implementation makes this cast throw InvalidCastException.
            PSMemory a = (PSMemory)m;

            // The 48-byte frame holds the caller's S0, S1, S2 and RA at SP+32..44, restored at the
            // end, and the parameter block at SP+16 built for func_8002B980.
            c.SP -= 48;
            a.WriteU32(c.SP + 32, c.S0);
            c.S0 = 0x1F800000;
            c.V0 = a.ReadU32(c.S0 + 164);
            a.WriteU32(c.SP + 44, c.RA);
            a.WriteU32(c.SP + 40, c.S2);
            a.WriteU32(c.SP + 36, c.S1);
            c.S2 = a.ReadU32(c.V0 + 8);
            c.RA = 0x8001801C;

            MediEvil_game.func_80047FC8(c, m);

            c.V0 = a.ReadU32(c.S0 + 164);
            c.S1 = a.ReadU32(c.V0 + 144);
            // Only the first halfword of R is cleared; func_800183F4 treats it as a countdown that
            // stays idle while it is zero or negative.
            a.WriteU16(c.S1, 0);
            c.V0 = a.ReadU32(c.V0 + 12);
            // The byte at offset 6 of the record at P+12 picks the call: 0 calls func_80046D74
            // with A0 = 1, 1 calls it with A0 = 15, and any other value makes no call. Both
            // branches set V0 to 1 so the following test can compare against it.
            c.V1 = a.ReadU8(c.V0 + 6);
            if (c.V1 == 0)
            {
                c.V0 = 1;
                c.A0 = 1;
            }
            else
            {
                c.V0 = 1;
                c.A0 = 15;
            }
            if (c.V1 == 0 || c.V1 == c.V0)
            {
                c.A1 = 1;
                c.RA = 0x80018064;
                MediEvil_game.func_80046D74(c, m);
            }
            c.S0 = 0x1F800000;
            c.RA = 0x8001806C;
            MediEvil_game.func_800A43B8(c, m);
            // Multiplying by 0x1B4E81B5, keeping the high word and shifting right 5 divides V0 by
            // 300; subtracting V0>>31 rounds negative quotients toward zero. The quotient q is
            // rebuilt as q*5, q*75 and q*300 with shifts and subtractions, and V0 minus that is
            // the remainder. For example 700 gives q = 2 and stores 100, so non-negative input
            // puts 0..299 into P+98.
            c.V1 = 0x1B4E_0000;
            c.V1 |= 0x81B5;
            long lo30 = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)lo30;
            c.HI = (uint)(lo30 >> 32);
            c.V1 = (uint)((int)c.V0 >> 31);
            c.T0 = c.HI;
            c.A0 = (uint)((int)c.T0 >> 5);
            c.A0 -= c.V1;
            c.V1 = c.A0 << 2;
            c.V1 += c.A0;
            c.A0 = c.V1 << 4;
            c.A0 -= c.V1;
            c.V1 = a.ReadU32(c.S0 + 164);
            c.A0 <<= 2;
            c.A1 = a.ReadU32(c.V1 + 140);
            c.V0 = c.V0 - c.A0;
            a.WriteU16(c.V1 + 98, (ushort)c.V0);
            // Zeroes the words at Q+24, Q+4 and Q+0 before func_80068788 receives the byte at
            // S2+91 in A0 and Q+28 in A1.
            a.WriteU32(c.A1 + 24, 0);
            c.V0 = a.ReadU32(c.V1 + 140);
            a.WriteU32(c.V0 + 4, 0);
            a.WriteU32(c.V0, 0);
            c.A1 = a.ReadU32(c.V1 + 140);
            c.A0 = a.ReadU8(c.S2 + 91);
            c.A1 = c.A1 + 28;
            c.RA = 0x800180D0;
            MediEvil_game.func_80068788(c, m);
            // Copies seven words and one halfword from P+16..P+44 into R+12..R+40. P+32 is copied
            // only as a halfword into R+28, so R+30 is not written. The copies interleave with
            // loading func_8008D480's arguments: the fixed pointer 0x800E0000-236, R+44 and R+12.
            c.V1 = a.ReadU32(c.S0 + 164);
            c.V0 = a.ReadU32(c.V1 + 16);
            a.WriteU32(c.S1 + 12, c.V0);
            c.V0 = a.ReadU32(c.V1 + 20);
            a.WriteU32(c.S1 + 16, c.V0);
            c.V0 = a.ReadU32(c.V1 + 24);
            a.WriteU32(c.S1 + 20, c.V0);
            c.V0 = a.ReadU32(c.V1 + 28);
            a.WriteU32(c.S1 + 24, c.V0);
            c.V0 = a.ReadU16(c.V1 + 32);
            c.A0 = 0x800E0000;
            a.WriteU16(c.S1 + 28, (ushort)c.V0);
            c.V0 = a.ReadU32(c.V1 + 36);
            c.A0 = c.A0 - 236;
            a.WriteU32(c.S1 + 32, c.V0);
            c.V0 = a.ReadU32(c.V1 + 40);
            c.A1 = c.S1 + 44;
            a.WriteU32(c.S1 + 36, c.V0);
            c.V0 = a.ReadU32(c.V1 + 44);
            c.A2 = c.S1 + 12;
            a.WriteU32(c.S1 + 40, c.V0);
            c.RA = 0x8001813C;
            MediEvil_game.func_8008D480(c, m);

            // Builds three halfwords at 0x80020000-14192 (+0, +2, +4). Each is the halfword at
            // P+36, P+40 or P+44 plus the signed halfword at P+20, P+26 or P+32 times 145 (v*9,
            // then *16, then +v), shifted right 12; only the low 16 bits of the sum are kept. For
            // example 4096 adds 145 and -4096 subtracts 145. func_80027698 then gets A0 = this
            // block minus 12 and A1 = R+32.
            c.A2 = a.ReadU32(c.S0 + 164);
            c.A3 = 0x80020000;
            c.V1 = (uint)(short)a.ReadU16(c.A2 + 20);
            c.A1 = c.S1 + 32;
            c.V0 = c.V1 << 3;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU16(c.A2 + 36);
            c.V0 = (uint)((int)c.V0 >> 12);
            c.V1 = c.V1 + c.V0;
            a.WriteU16(c.A3 - 14192, (ushort)c.V1);
            c.V1 = (uint)(short)a.ReadU16(c.A2 + 26);
            c.A3 = c.A3 - 14192;
            c.V0 = c.V1 << 3;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU16(c.A2 + 40);
            c.V0 = (uint)((int)c.V0 >> 12);
            c.V1 = c.V1 + c.V0;
            a.WriteU16(c.A3 + 2, (ushort)c.V1);
            c.V1 = (uint)(short)a.ReadU16(c.A2 + 32);
            c.A0 = c.A3 - 12;
            c.V0 = c.V1 << 3;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU16(c.A2 + 44);
            c.V0 = (uint)((int)c.V0 >> 12);
            c.V1 = c.V1 + c.V0;
            a.WriteU16(c.A3 + 4, (ushort)c.V1);
            c.RA = 0x800181C0;
            MediEvil_game.func_80027698(c, m);

            // The result of func_80027698 is kept at R+104 and used as a pointer. Bit 0 of its
            // halfword at +8 is cleared here; func_80018600 sets that bit and func_800183F4 clears
            // it when its countdown runs out.
            a.WriteU32(c.S1 + 104, c.V0);
            c.V1 = a.ReadU16(c.V0 + 8);
            c.A0 = c.SP + 16;
            c.V1 = c.V1 & 0xFFFE;
            a.WriteU16(c.V0 + 8, (ushort)c.V1);
            // Fills the block at SP+16 for func_8002B980: bytes 1, 0, 0, 0x1E at +16..19, the word
            // 0xFFFFFFFF at +20, and 0x80 in each byte at +24..26. The byte at +27 is not written.
            c.V0 = 1;
            a.WriteU8(c.SP + 16, (byte)c.V0);
            c.V0 = 0x1E;
            a.WriteU8(c.SP + 19, (byte)c.V0);
            c.V0 = 0xFFFFFFFF;
            a.WriteU32(c.SP + 20, c.V0);
            c.V0 = 0x80;
            a.WriteU8(c.SP + 17, (byte)0);
            a.WriteU8(c.SP + 18, (byte)0);
            a.WriteU8(c.SP + 24, (byte)c.V0);
            a.WriteU8(c.SP + 25, (byte)c.V0);
            a.WriteU8(c.SP + 26, (byte)c.V0);
            c.RA = 0x80018208;
            MediEvil_game.func_8002B980(c, m);
            // P is re-read into A2 because A registers are not preserved across the call; the
            // value func_8002B980 returns is stored at R+108.
            c.A2 = a.ReadU32(c.S0 + 164);
            a.WriteU32(c.S1 + 108, c.V0);

            // Fills Q+40..Q+68 in order: 0x3E, 0, the word at S2+100, 0xF424, a word built from a
            // halfword table, the halfword at S2+98 with 0x01B0 in its upper half, the byte at
            // S2+90, and 0.
            c.V1 = a.ReadU32(c.A2 + 140);
            c.V0 = 0x3E;
            a.WriteU32(c.V1 + 40, c.V0);

            c.V0 = a.ReadU32(c.A2 + 140);
            c.A1 = 0x800E0000;
            a.WriteU32(c.V0 + 44, 0);
            c.V1 = a.ReadU32(c.A2 + 140);
            c.V0 = a.ReadU32(c.S2 + 100);
            c.A1 = c.A1 + 4576;
            a.WriteU32(c.V1 + 48, c.V0);
            c.V1 = a.ReadU32(c.A2 + 140);
            c.V0 = 0xF424;
            a.WriteU32(c.V1 + 52, c.V0);

            // The halfwords at S2+94 and S2+96 index a halfword table at 0x800E0000+4576. Doubling
            // and masking with 0x3FFC turns each into a byte offset up to 0x3FFC with bits 0 and 1
            // clear, so an odd index reads the same entry as the even one below it. For index 5,
            // 5<<1 = 10 and 10 & 0x3FFC = 8. The entry for S2+96 becomes the upper halfword and
            // the entry for S2+94 the lower.
            c.V1 = a.ReadU16(c.S2 + 94);
            c.V0 = a.ReadU16(c.S2 + 96);
            c.V1 = c.V1 << 1;
            c.V1 = c.V1 & 0x3FFC;
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 & 0x3FFC;
            c.V0 = c.V0 + c.A1;
            c.V1 = c.V1 + c.A1;
            c.A0 = a.ReadU16(c.V0);
            c.V0 = a.ReadU16(c.V1);
            c.V1 = a.ReadU32(c.A2 + 140);
            c.A0 = c.A0 << 16;
            c.V0 = c.V0 | c.A0;
            c.A0 = 0x01B0_0000;
            a.WriteU32(c.V1 + 56, c.V0);
            c.V0 = a.ReadU16(c.S2 + 98);
            c.V1 = a.ReadU32(c.A2 + 140);
            c.V0 = c.V0 | c.A0;
            a.WriteU32(c.V1 + 60, c.V0);
            c.V1 = a.ReadU32(c.A2 + 140);
            c.V0 = a.ReadU8(c.S2 + 90);
            a.WriteU32(c.V1 + 64, c.V0);
            c.V0 = a.ReadU32(c.A2 + 140);
            a.WriteU32(c.V0 + 68, 0);
            c.RA = a.ReadU32(c.SP + 44);
            c.S2 = a.ReadU32(c.SP + 40);
            c.S1 = a.ReadU32(c.SP + 36);
            c.S0 = a.ReadU32(c.SP + 32);
            c.SP = c.SP + 48;
        }

        /// <summary>
        /// Reloads P+98 with a value from func_800A43B8 reduced modulo 300, as in func_80017FF4,
        /// and clears Q+24. It then acts on the signed byte at P+92. With 14, and the byte at
        /// offset 6 of the P+12 record equal to 1, it calls func_80046D74(15, 1) and sets P+98 to
        /// 30. With 15 it stores 15 in P+98. With 5 it calls func_80048548(132, 1). Other values
        /// make no call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800182C4(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;

            c.SP -= 24;
            a.WriteU32(c.SP + 20, c.RA);
            a.WriteU32(c.SP + 16, c.S0);
            c.RA = 0x800182D4;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = 0x1B4E_0000;
            c.V1 |= 0x81B5;
            long lo31 = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)lo31;
            c.HI = (uint)(lo31 >> 32);
            c.S0 = 0x1F800000;
            c.V1 = (uint)((int)c.V0 >> 31);
            c.A1 = a.ReadU32(c.S0 + 164);
            c.A2 = c.HI;
            c.A0 = (uint)((int)c.A2 >> 5);
            c.A0 -= c.V1;
            c.V1 = c.A0 << 2;
            c.V1 += c.A0;
            c.A0 = c.V1 << 4;
            c.A0 -= c.V1;
            c.A0 <<= 2;
            c.V1 = a.ReadU32(c.A1 + 140);
            c.V0 = c.V0 - c.A0;
            a.WriteU16(c.A1 + 98, (ushort)c.V0);
            a.WriteU32(c.V1 + 24, 0);
            // The byte is sign-extended, so 0x80..0xFF count as negative and fall into the
            // below-15 branch, where only 5 leads to a call.
            c.V1 = (uint)(sbyte)a.ReadU8(c.A1 + 92);
            c.V0 = 0xE;
            if (c.V1 == c.V0)
            {
                c.V0 = (uint)((int)c.V1 < 15 ? 1 : 0);
                c.V0 = a.ReadU32(c.A1 + 12);
                c.V1 = a.ReadU8(c.V0 + 6);
                c.V0 = 1;
                if (c.V1 != c.V0)
                {
                    c.A0 = 15;
                }
                else
                {
                    c.A0 = 15;
                    c.A1 = c.V0;
                    c.RA = 0x80018390;
                    MediEvil_game.func_80046D74(c, m);
                    // P is re-read after the call, and P+98 is overwritten with 30, replacing the
                    // remainder stored above.
                    c.V1 = a.ReadU32(c.S0 + 164);
                    c.V0 = 30;
                    a.WriteU16(c.V1 + 98, (ushort)c.V0);
                }
            }
            else
            {
                c.V0 = (uint)((int)c.V1 < 15 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = 5;
                    c.V0 = 15;
                    if (c.V1 == c.V0)
                    {
                        // A1 still holds P here and V1 equals 15 on this path, so P+98 becomes 15.
                        a.WriteU16(c.A1 + 98, (ushort)c.V1);
                    }
                }
                else
                {
                    c.V0 = 5;
                    if (c.V1 == c.V0)
                    {
                        c.A0 = 132;
                        c.A1 = 1;
                        c.RA = 0x80018360;
                        MediEvil_game.func_80048548(c, m);
                    }
                    else
                    {
                        c.A0 = 132;
                    }
                }
            }
            c.RA = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Passes the three items func_80017FF4 stored in R to other routines: the address R+44 to
        /// func_8008D56C, the word at R+104 to func_80027888 and the word at R+108 to
        /// func_8002BA9C. S0 keeps R across the calls because A registers are not preserved.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800183AC(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;

            c.V0 = 0x1F800000;
            c.V0 = a.ReadU32(c.V0 + 164);
            c.SP -= 24;
            a.WriteU32(c.SP + 20, c.RA);
            a.WriteU32(c.SP + 16, c.S0);
            c.S0 = a.ReadU32(c.V0 + 144);
            c.A0 = c.S0 + 44;
            c.RA = 0x800183CC;
            MediEvil_game.func_8008D56C(c, m);
            c.A0 = a.ReadU32(c.S0 + 104);
            c.RA = 0x800183D8;
            MediEvil_game.func_80027888(c, m);
            c.A0 = a.ReadU32(c.S0 + 108);
            c.RA = 0x800183E4;
            MediEvil_game.func_8002BA9C(c, m);
            c.RA = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Per-call update of R. It resets two halfwords against a limit, passes R+44 to
        /// func_8008D5B8 and steps the countdown at R+0. On some calls it also sends a vector
        /// derived from func_8003B27C's result to func_80053CC0 with the handle at R+108.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800183F4(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;

            c.V0 = 0x1F800000;
            c.V0 = a.ReadU32(c.V0 + 164);
            c.SP -= 48;
            a.WriteU32(c.SP + 44, c.RA);
            a.WriteU32(c.SP + 40, c.S0);
            c.S0 = a.ReadU32(c.V0 + 144);
            // If the signed halfword at R+56 is not below the byte at R+64, it is reset to 0. With
            // a limit of 8, 8 becomes 0 while 7 is kept. A limit of 0 zeroes any non-negative R+56
            // and also zeroes R+58.
            c.V0 = (uint)(short)a.ReadU16(c.S0 + 56);
            c.V1 = a.ReadU8(c.S0 + 64);
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0)
            {
                a.WriteU16(c.S0 + 56, 0);
            }
            c.V0 = a.ReadU8(c.S0 + 64);
            if (c.V0 == 0)
            {
                a.WriteU16(c.S0 + 58, 0);
            }
            c.A0 = c.S0 + 44;
            c.RA = 0x80018448;
            MediEvil_game.func_8008D5B8(c, m);
            // The countdown at R+0 moves only while it is positive. It drops by 64 per call, and
            // the new value is mirrored into the halfword at +44 of the R+104 handle. When the
            // result is zero or negative, R+0 is set to 0 and bit 0 of the handle's halfword at +8
            // is cleared instead. From the 640 set by func_80018600 this takes ten calls: 576 down
            // to 64, then 0.
            c.V0 = (uint)(short)a.ReadU16(c.S0);
            c.V1 = a.ReadU16(c.S0);
            if ((int)c.V0 <= 0)
            {
                c.V1 = c.V1 - 64;
            }
            else
            {
                c.V1 = c.V1 - 64;
                // Shifting left 16 and testing as a signed int reads the low 16 bits as a signed
                // halfword. A start of 10 gives -54, which ends the countdown rather than wrapping
                // to a large value.
                c.V0 = c.V1 << 16;
                if ((int)c.V0 > 0)
                {
                    a.WriteU16(c.S0, (ushort)c.V1);
                    c.V0 = a.ReadU32(c.S0 + 104);
                    a.WriteU16(c.V0 + 44, (ushort)c.V1);
                }
                else
                {
                    a.WriteU16(c.S0, (ushort)c.V1);
                    c.V1 = a.ReadU32(c.S0 + 104);
                    a.WriteU16(c.S0, 0);
                    c.V0 = a.ReadU16(c.V1 + 8);
                    c.V0 = c.V0 & 0xFFFE;
                    a.WriteU16(c.V1 + 8, (ushort)c.V0);
                }
            }
            // The call sequence below runs only when the low three bits of the word at
            // 0x800F0000-4580 are zero, one value in every eight.
            c.V0 = 0x800F0000;
            c.V0 = a.ReadU32(c.V0 - 4580);
            c.V0 = c.V0 & 7;
            if (c.V0 != 0)
            {
                c.A1 = 1;
            }
            else
            {
                c.A1 = 1;
                c.V0 = 0x1F800000;
                c.A0 = a.ReadU32(c.V0 + 164);
                c.A2 = 0;
                c.RA = 0x800184B4;
                MediEvil_game.func_8003B27C(c, m);
                // func_8003B27C returns a pointer in V0. Its words at +20, +24 and +28 go into a
                // three-word vector at SP+24, with the middle word lowered by 96. func_80053CC0
                // then gets the R+108 handle, that vector, A2 = A3 = 0 and a fifth argument of 0
                // at SP+16.
                c.V1 = a.ReadU32(c.V0 + 20);
                c.A1 = c.SP + 24;
                a.WriteU32(c.SP + 24, c.V1);
                c.V1 = a.ReadU32(c.V0 + 24);
                c.A2 = 0;
                a.WriteU32(c.SP + 28, c.V1);
                c.V0 = a.ReadU32(c.V0 + 28);
                c.V1 = c.V1 - 96;
                a.WriteU32(c.SP + 28, c.V1);
                a.WriteU32(c.SP + 32, c.V0);
                a.WriteU32(c.SP + 16, 0);
                c.A0 = a.ReadU32(c.S0 + 108);
                c.A3 = c.A2;
                c.RA = 0x800184EC;
                MediEvil_game.func_80053CC0(c, m);
            }
            c.RA = a.ReadU32(c.SP + 44);
            c.S0 = a.ReadU32(c.SP + 40);
            c.SP = c.SP + 48;
        }

        /// <summary>
        /// Passes R+44 to func_8008DE58. Only RA needs saving because nothing is kept across the
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800184FC(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;

            c.V0 = 0x1F800000;
            c.V0 = a.ReadU32(c.V0 + 164);
            c.SP -= 24;
            a.WriteU32(c.SP + 16, c.RA);
            c.A0 = a.ReadU32(c.V0 + 144);
            c.A0 = c.A0 + 44;
            c.RA = 0x80018518;
            MediEvil_game.func_8008DE58(c, m);
            c.RA = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Calls func_80048DB8 with A0 = 0, A1 = Q+40, A2 = P+16 and A3 = P+36, keeps its pointer
        /// result in S0, then decrements the halfword at P+98. S0 and S1 are saved because both are
        /// used across calls, and the method returns with V0 = 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80018528(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;

            c.SP -= 32;
            a.WriteU32(c.SP + 16, c.S0);
            c.S0 = 0x1F800000;
            c.A3 = a.ReadU32(c.S0 + 164);
            c.A0 = 0;
            a.WriteU32(c.SP + 24, c.RA);
            a.WriteU32(c.SP + 20, c.S1);
            c.A2 = c.A3 + 16;
            c.A1 = a.ReadU32(c.A3 + 140);
            c.A3 = c.A3 + 36;
            c.A1 = c.A1 + 40;
            c.RA = 0x80018558;
            MediEvil_game.func_80048DB8(c, m);
            c.A1 = a.ReadU32(c.S0 + 164);
            // The halfword is decremented on every call, but the test uses its value before the
            // decrement. While that value is positive nothing else happens. When it was 0 or
            // negative as a signed halfword, the store wraps (0 becomes 0xFFFF) and func_80046D74
            // is called with A1 = 1, and A0 = 13 if func_80048DB8 returned non-zero or 14 if it
            // returned zero.
            c.V1 = a.ReadU16(c.A1 + 98);
            c.S0 = c.V0;
            c.A0 = c.V1 - 1;
            c.V1 = c.V1 << 16;
            if ((int)c.V1 > 0)
            {
                a.WriteU16(c.A1 + 98, (ushort)c.A0);
            }
            else
            {
                a.WriteU16(c.A1 + 98, (ushort)c.A0);
                if (c.S0 == 0)
                {
                    c.A0 = 14;
                }
                else
                {
                    c.A0 = 14;
                    c.A0 = 13;
                }
                c.A1 = 1;
                c.RA = 0x8001858C;
                MediEvil_game.func_80046D74(c, m);
            }
            // Only when bit 0x40000 of the word at P+104 is set and func_80048DB8 returned
            // non-zero, func_8003B088 gets P+36, the returned record's +36, the word at P+128 plus
            // 8, and A3 = 0. Bit 0x200 is then set in the word P+128 points to. S1 holds the base
            // because S0 now holds the returned pointer.
            c.S1 = 0x1F800000;
            c.A2 = a.ReadU32(c.S1 + 164);
            c.V0 = a.ReadU32(c.A2 + 104);
            c.V1 = 0x40000;
            c.V0 = c.V0 & c.V1;
            if (c.V0 != 0)
            {
                if (c.S0 == 0)
                {
                    c.A0 = c.A2 + 36;
                }
                else
                {
                    c.A0 = c.A2 + 36;
                    c.A1 = c.S0 + 36;
                    c.A2 = a.ReadU32(c.A2 + 128);
                    c.A3 = 0;
                    c.A2 = c.A2 + 8;
                    c.RA = 0x800185C8;
                    MediEvil_game.func_8003B088(c, m);
                    c.V0 = a.ReadU32(c.S1 + 164);
                    c.V1 = a.ReadU32(c.V0 + 128);
                    c.V0 = a.ReadU32(c.V1);
                    c.V0 = c.V0 | 0x200;
                    a.WriteU32(c.V1, c.V0);
                }
            }
            c.RA = a.ReadU32(c.SP + 24);
            c.S1 = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.V0 = 0;
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Refills R from the results of func_8003B088 and func_800A7C4C, adds small offsets, arms
        /// the R+0 countdown, and calls func_8008E45C and func_80048548(138, 1). The 72-byte frame
        /// holds an 18-byte block at SP+16 that is read back after func_800A7C4C, and a
        /// three-halfword vector at SP+48 whose address S2 keeps across calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80018600(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;

            c.SP -= 72;
            a.WriteU32(c.SP + 64, c.S2);
            c.S2 = c.SP + 48;
            c.A2 = c.S2;
            a.WriteU32(c.SP + 60, c.S1);
            c.S1 = 0x1F800000;
            // func_8003B088 receives P+36, the word at +1328 of the record pointed to by
            // 0x800F0000-9412 plus 36, the SP+48 vector address, and A3 = 1. func_800A7C4C then
            // receives that vector address and SP+16.
            c.V0 = 0x800F0000;
            c.V0 = a.ReadU32(c.V0 - 9412);
            c.V1 = a.ReadU32(c.S1 + 164);
            c.A3 = 1;
            a.WriteU32(c.SP + 68, c.RA);
            a.WriteU32(c.SP + 56, c.S0);
            c.A0 = c.V1 + 36;
            c.A1 = a.ReadU32(c.V0 + 1328);
            c.S0 = a.ReadU32(c.V1 + 144);
            c.A1 = c.A1 + 36;
            c.RA = 0x80018644;
            MediEvil_game.func_8003B088(c, m);

            c.A0 = c.S2;
            c.A1 = c.SP + 16;
            c.RA = 0x80018650;
            MediEvil_game.func_800A7C4C(c, m);
            // Copies SP+16..SP+33 into R+12..R+29 as four words and a halfword. P+36, P+40 and
            // P+44 become the starting values of R+32, R+36 and R+40.
            c.V0 = a.ReadU32(c.SP + 16);
            c.A1 = a.ReadU32(c.S1 + 164);
            a.WriteU32(c.S0 + 12, c.V0);
            c.V0 = a.ReadU32(c.SP + 20);
            c.A0 = (uint)(short)a.ReadU16(c.S0 + 12);
            a.WriteU32(c.S0 + 16, c.V0);
            c.V0 = a.ReadU32(c.SP + 24);
            c.V1 = a.ReadU16(c.S0 + 16);
            a.WriteU32(c.S0 + 20, c.V0);
            c.V0 = a.ReadU32(c.SP + 28);
            a.WriteU32(c.S0 + 24, c.V0);
            c.V0 = a.ReadU16(c.SP + 32);
            a.WriteU16(c.S0 + 28, (ushort)c.V0);

            // Each of R+32, R+36 and R+40 is raised by the signed halfword at R+16, R+22 or R+28
            // shifted right 5, plus the signed halfword at R+12, R+18 or R+24 times 3 shifted
            // right 8. The <<16 then >>21 pair sign-extends and shifts by 5 in one step. For
            // example 64 at R+16 and 256 at R+12 add 2 + 3 = 5 to R+32. R+36 is then lowered by
            // 152.
            c.V0 = a.ReadU32(c.A1 + 36);
            c.V1 = c.V1 << 16;
            a.WriteU32(c.S0 + 32, c.V0);
            c.V0 = a.ReadU32(c.A1 + 40);
            c.V1 = (uint)((int)c.V1 >> 21);
            a.WriteU32(c.S0 + 36, c.V0);
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = (uint)((int)c.V0 >> 8);
            c.V1 = c.V1 + c.V0;
            c.A1 = a.ReadU32(c.A1 + 44);
            c.V0 = a.ReadU32(c.S0 + 32);
            c.A0 = a.ReadU16(c.S0 + 22);
            c.V0 = c.V0 + c.V1;
            c.A0 = c.A0 << 16;
            c.V1 = (uint)(short)a.ReadU16(c.S0 + 18);
            c.A0 = (uint)((int)c.A0 >> 21);
            a.WriteU32(c.S0 + 32, c.V0);
            a.WriteU32(c.S0 + 40, c.A1);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)((int)c.V0 >> 8);
            c.A0 = c.A0 + c.V0;
            c.V0 = a.ReadU32(c.S0 + 36);
            c.V1 = a.ReadU16(c.S0 + 28);
            c.V0 = c.V0 + c.A0;
            c.V1 = c.V1 << 16;
            c.A0 = (uint)(short)a.ReadU16(c.S0 + 24);
            c.V1 = (uint)((int)c.V1 >> 21);
            a.WriteU32(c.S0 + 36, c.V0);
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = (uint)((int)c.V0 >> 8);
            c.V1 = c.V1 + c.V0;
            c.V0 = c.A1;
            c.A0 = a.ReadU32(c.S0 + 36);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.S0 + 40, c.V0);
            c.A0 = c.A0 - 152;
            a.WriteU32(c.S0 + 36, c.A0);

            c.RA = 0x80018730;
            MediEvil_game.func_800A43B8(c, m);
            // Three values from func_800A43B8 are masked to 0..127 and reduced by 63, giving
            // -63..64 each, and replace the halfwords at SP+48, SP+50 and SP+52. For example 200 &
            // 127 = 72, and 72 minus 63 gives 9.
            c.V0 = c.V0 & 127;
            c.V0 = c.V0 - 63;
            a.WriteU16(c.SP + 48, (ushort)c.V0);
            c.RA = 0x80018740;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 127;
            c.V0 = c.V0 - 63;
            a.WriteU16(c.SP + 50, (ushort)c.V0);
            c.RA = 0x80018750;
            MediEvil_game.func_800A43B8(c, m);
            c.A0 = c.S2;
            c.A1 = c.SP + 16;
            c.V0 = c.V0 & 127;
            c.V0 = c.V0 - 63;
            a.WriteU16(c.SP + 52, (ushort)c.V0);
            c.RA = 0x80018768;
            // func_800A7A3C receives the new vector and the SP+16 block, and func_800A4E3C then
            // receives R+12, SP+16 and R+12 again.
            MediEvil_game.func_800A7A3C(c, m);
            c.A0 = c.S0 + 12;
            c.A1 = c.SP + 16;
            c.A2 = c.A0;
            c.RA = 0x80018778;
            MediEvil_game.func_800A4E3C(c, m);
            // Arms R+0 at 640, which func_800183F4 lowers by 64 per call. It also sets bit 0 of
            // the halfword at +8 of the R+104 handle, the bit that countdown clears when it
            // reaches zero.
            c.V1 = a.ReadU32(c.S0 + 104);
            c.V0 = 640;
            a.WriteU16(c.S0, (ushort)c.V0);
            c.V0 = a.ReadU16(c.V1 + 8);
            c.A0 = c.S0 + 44;
            c.V0 = c.V0 | 1;
            a.WriteU16(c.V1 + 8, (ushort)c.V0);
            c.RA = 0x80018798;
            MediEvil_game.func_8008E45C(c, m);
            c.A0 = 138;
            c.A1 = 1;
            c.RA = 0x800187A4;
            MediEvil_game.func_80048548(c, m);
            c.RA = a.ReadU32(c.SP + 68);
            c.S2 = a.ReadU32(c.SP + 64);
            c.S1 = a.ReadU32(c.SP + 60);
            c.S0 = a.ReadU32(c.SP + 56);
            c.SP = c.SP + 72;
        }

        /// <summary>
        /// Calls func_80053CC0 with the R+108 handle, the address R+32, the pointer
        /// 0x800E0000+4144, A3 = 0, and a fifth argument of 0 at SP+16, the same slot func_800183F4
        /// uses for this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800187BC(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;

            c.V0 = 0x1F800000;
            c.A2 = 0x800E0000;
            c.V0 = a.ReadU32(c.V0 + 164);
            c.A2 = c.A2 + 4144;
            c.SP -= 32;
            a.WriteU32(c.SP + 24, c.RA);
            c.V0 = a.ReadU32(c.V0 + 144);
            c.A3 = 0;
            a.WriteU32(c.SP + 16, 0);
            c.A0 = a.ReadU32(c.V0 + 108);
            c.A1 = c.V0 + 32;
            c.RA = 0x800187EC;
            MediEvil_game.func_80053CC0(c, m);
            c.RA = a.ReadU32(c.SP + 24);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Reads the halfword behind the pointer stored at 0x800F0000-9432. When it equals 1,
        /// func_80048548 is called with A0 = 131 and A1 = 1. func_80047210 is called on either
        /// path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800187FC(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;

            c.V0 = 0x800F0000;
            c.V0 = a.ReadU32(c.V0 - 9432);
            c.SP -= 24;
            a.WriteU32(c.SP + 16, c.RA);
            c.V1 = a.ReadU16(c.V0);
            c.V0 = 1;
            if (c.V1 != c.V0)
            {
                c.A0 = 131;
            }
            else
            {
                c.A0 = 131;
                c.A1 = c.V0;
                c.RA = 0x80018824;
                MediEvil_game.func_80048548(c, m);
            }
            c.RA = 0x8001882C;
            MediEvil_game.func_80047210(c, m);
            c.RA = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
    }
}
