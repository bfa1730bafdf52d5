/*
 * Game-state routines that read and write memory through a CpuContext register set. Most of them
 * start from the pointer P stored at offset 164 of the base address 528482304, or from second
 * pointers read near 2148466688. Arguments arrive in A0–A3 and results leave in V0. Each routine
 * that calls out first lowers SP to reserve a frame and saves RA and any S registers it uses, then
 * restores them before returning. func_800190D0 fills a record that func_80019198 advances one
 * step per call, with func_80018E4C driving that step. The signed halfword at P+98 is tested by
 * func_80018D30 and func_80018F04 and zeroed by func_80019564.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_ps
    {
        /// <summary>
        /// Calls func_8005E37C only when the signed halfword at P+98 equals -1. The code passed in
        /// A0 comes from the mode word at offset 12 of the pointer read from 2148466688-5768: mode
        /// 1 gives 120, mode 0 gives 119 and mode 3 gives 121, while any other mode makes no call.
        /// func_80018F74 is then called in every case, and the routine returns 0 in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80018D30(CpuContext c, IMemory m)
        {
            PSMemory mm = (PSMemory)m;
            c.SP = c.SP - 24;
            c.A0 = 2148466688;
            // The OR term adds nothing because 528482304 is positive, so V0 is just that base
            // address; the same pattern recurs in the routines below.
            c.V0 = (uint)((int)528482304 | (((int)528482304 < 0) ? (1 << 16) : (0 << 16)));
            
            c.V0 = mm.ReadU32(c.V0 + 164);
            // 4294967295 is -1 as an unsigned word; the halfword read below is sign-extended, so a
            // stored 0xFFFF compares equal to it.
            c.V1 = 4294967295;
            // RA is saved before any call because each call overwrites it; it is reloaded from
            // SP+16 just before the frame is released.
            mm.WriteU32(c.SP + 16, c.RA);
            c.V0 = (uint)((short)mm.ReadU16(c.V0 + 98));
            c.A0 = mm.ReadU32(c.A0 - 5768);
            if (c.V0 != c.V1)
            {
                c.V0 = 1;
            }
            else
            {
                // V0 = 1 is the comparison value for mode 1; the last branch reloads it with 3 to
                // test for mode 3.
                c.V0 = 1;
                c.V1 = mm.ReadU32(c.A0 + 12);
                bool callSound = true;
                if (c.V1 == c.V0)
                {
                    c.A0 = 120;
                }
                else if (c.V1 == 0)
                {
                    c.V0 = 3;
                    c.A0 = 119;
                }
                else
                {
                    c.V0 = 3;
                    c.A0 = 121;
                    // Reached for any mode other than 0 or 1. With mode 2, for example, callSound
                    // becomes false and nothing is called, while mode 3 keeps it true.
                    callSound = c.V1 == c.V0;
                }
                if (callSound)
                {
                    // Fixed extra arguments for func_8005E37C are A1 = 1, A2 = 0 and A3 = 32767;
                    // A0 holds the code picked above.
                    c.A1 = 1;
                    c.A2 = 0;
                    c.A3 = 32767;
                    c.RA = 0x80018D9C;
                    MediEvil_game.func_8005E37C(c, m);
                }
            }
            // Runs whether or not the code call happened, including when the halfword at P+98 is
            // not -1.
            c.RA = 0x80018DA4;
            func_80018F74(c, m);
            c.RA = mm.ReadU32(c.SP + 16);
            c.V0 = 0;
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Calls func_80046D74 with A0 = 5 when the mode word at offset 12 of the pointer read from
        /// 2148466688-5768 is 3, and with A0 = 7 otherwise. A1 is 1 in both cases, and the routine
        /// returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80018DB4(CpuContext c, IMemory m)
        {
            PSMemory mm = (PSMemory)m;
            c.V0 = 2148466688;
            c.V0 = mm.ReadU32(c.V0 - 5768);
            c.SP = c.SP - 24;
            mm.WriteU32(c.SP + 16, c.RA);
            c.V1 = mm.ReadU32(c.V0 + 12);
            c.V0 = 3;
            if (c.V1 != c.V0)
            {
                c.A0 = 7;
            }
            else
            {
                c.A0 = 7;
                c.A0 = 5;
            }
            c.A1 = 1;
            c.RA = 0x80018DE0;
            MediEvil_game.func_80046D74(c, m);
            c.RA = mm.ReadU32(c.SP + 16);
            c.V0 = 0;
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Follows P to the pointer at P+116 and tests the signed byte at its offset 92. When that
        /// byte equals 16, it calls func_80046D74(6, 1), clears the byte and returns 1; otherwise
        /// it returns 0. A second call then finds 0 and does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80018DF0(CpuContext c, IMemory m)
        {
            PSMemory mm = (PSMemory)m;
            c.SP = c.SP - 24;
            mm.WriteU32(c.SP + 16, c.S0);
            // S0 keeps the base address across the call, which is why the caller's S0 is saved at
            // SP+16 and restored at the end.
            c.S0 = (uint)((int)528482304 | (((int)528482304 < 0) ? (1 << 16) : (0 << 16)));
            c.V0 = mm.ReadU32(c.S0 + 164);
            mm.WriteU32(c.SP + 20, c.RA);
            c.V0 = mm.ReadU32(c.V0 + 116);
            c.V1 = (uint)((sbyte)mm.ReadU8(c.V0 + 92));
            c.V0 = 16;
            if (c.V1 != c.V0)
            {
                c.V0 = 0;
            }
            else
            {
                c.V0 = 0;
                c.A0 = 6;
                c.A1 = 1;
                c.RA = 0x80018E28;
                MediEvil_game.func_80046D74(c, m);
                // P and the pointer at P+116 are read again after the call instead of reusing the
                // earlier values, so the byte cleared is the one current after func_80046D74
                // returns.
                c.V0 = mm.ReadU32(c.S0 + 164);
                c.V1 = mm.ReadU32(c.V0 + 116);
                c.V0 = 1;
                mm.WriteU8(c.V1 + 92, 0);
            }
            c.RA = mm.ReadU32(c.SP + 20);
            c.S0 = mm.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Steps the record that sits 12 bytes into the block pointed to by P+144, using
        /// func_80019198. If that step returns 0 (step skipped, or second coordinate clamped), it
        /// calls func_80046D74(7, 1). Returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80018E4C(CpuContext c, IMemory m)
        {
            PSMemory mm = (PSMemory)m;
            c.V0 = (uint)((int)528482304 | (((int)528482304 < 0) ? (1 << 16) : (0 << 16)));
            c.V0 = mm.ReadU32(c.V0 + 164);
            c.SP = c.SP - 24;
            mm.WriteU32(c.SP + 16, c.RA);
            c.A0 = mm.ReadU32(c.V0 + 144);
            c.A0 = c.A0 + 12;
            c.RA = 0x80018E68;
            func_80019198(c, m);
            if (c.V0 != 0)
            {
                c.A0 = 7;
            }
            else
            {
                c.A0 = 7;
                c.A1 = 1;
                c.RA = 0x80018E78;
                MediEvil_game.func_80046D74(c, m);
            }
            c.RA = mm.ReadU32(c.SP + 16);
            c.V0 = 0;
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Calls func_80046D74(1, 1) when P and the object at offset 1328 of the block read from
        /// 2148466688-9412 are more than 1500 apart, measured on their words at offsets 36 and 44.
        /// The distance is tested in squared form, so no square root is needed. Returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80018E88(CpuContext c, IMemory m)
        {
            PSMemory mm = (PSMemory)m;
            c.V0 = 2148466688;
            c.V1 = (uint)((int)528482304 | (((int)528482304 < 0) ? (1 << 16) : (0 << 16)));
            c.V0 = mm.ReadU32(c.V0 - 9412);
            c.A1 = mm.ReadU32(c.V1 + 164);
            c.SP = c.SP - 24;
            mm.WriteU32(c.SP + 16, c.RA);
            c.A0 = mm.ReadU32(c.V0 + 1328);
            c.V1 = mm.ReadU32(c.A1 + 36);
            c.V0 = mm.ReadU32(c.A0 + 36);
            c.V0 = (uint)(c.V0 - c.V1);
            {
                // Each difference is squared as a signed 64-bit product split into LO and HI, but
                // only LO is used, so the squares and their sum are kept to 32 bits.
                long castres = (int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)castres;
                c.HI = (uint)((ulong)castres >> 32);
            }
            c.V0 = mm.ReadU32(c.A0 + 44);
            c.V1 = mm.ReadU32(c.A1 + 44);
            c.A2 = c.LO;
            c.V0 = (uint)(c.V0 - c.V1);
            {
                long castres = (int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)castres;
                c.HI = (uint)((ulong)castres >> 32);
            }
            // 2228224 | 21776 = 2250000, which is 1500 squared. Differences of 1000 and 1200 give
            // 1000000 + 1440000 = 2440000 and trigger the call. Differences of 900 and 1200 give
            // exactly 2250000 and do not, since the test is strictly greater.
            c.V0 = 2228224;
            c.V0 = c.V0 | 21776;
            c.V1 = c.LO;
            c.V1 = c.A2 + c.V1;
            // The comparison is unsigned, so the sum counts as a value from 0 to 4294967295.
            c.V0 = ((uint)c.V0 < (uint)c.V1) ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.A0 = 1;
            }
            else
            {
                c.A0 = 1;
                c.A1 = c.A0;
                c.RA = 0x80018EF4;
                MediEvil_game.func_80046D74(c, m);
            }
            c.RA = mm.ReadU32(c.SP + 16);
            c.V0 = 0;
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Acts only when the signed halfword at P+98 is below -7, i.e. -8 or lower. It then finds
        /// an 8-byte entry, indexed by the signed byte at P+92, in the table reached through P+8,
        /// then +120, then +12. If the entry's signed byte at offset 5 is nonzero, it is passed to
        /// func_80046D74. func_80018F74 is called afterwards in every case, and the routine returns
        /// 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80018F04(CpuContext c, IMemory m)
        {
            PSMemory mm = (PSMemory)m;
            c.V0 = (uint)((int)528482304 | (((int)528482304 < 0) ? (1 << 16) : (0 << 16)));
            c.A0 = mm.ReadU32(c.V0 + 164);
            c.SP = c.SP - 24;
            mm.WriteU32(c.SP + 16, c.RA);
            c.V0 = (uint)((short)mm.ReadU16(c.A0 + 98));
            c.V0 = ((int)c.V0 < -7) ? 1u : 0u;
            if (c.V0 != 0)
            {
                c.V0 = mm.ReadU32(c.A0 + 8);
                c.V1 = mm.ReadU32(c.V0 + 120);
                c.V0 = (uint)((sbyte)mm.ReadU8(c.A0 + 92));
                c.V1 = mm.ReadU32(c.V1 + 12);
                // Index times 8 gives the entry offset: a byte value of 3 reads the entry at
                // table+24 and its code byte at table+29.
                c.V0 = (uint)(c.V0 << 3);
                c.V0 = (uint)(c.V0 + c.V1);
                c.A0 = (uint)((sbyte)mm.ReadU8(c.V0 + 5));
                // A zero code byte means nothing is called for that entry.
                if (c.A0 != 0)
                {
                    c.A1 = 1;
                    c.RA = 0x80018F5C;
                    MediEvil_game.func_80046D74(c, m);
                }
            }
            c.RA = 0x80018F64;
            func_80018F74(c, m);
            c.RA = mm.ReadU32(c.SP + 16);
            c.V0 = 0;
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Advances four 12-bit counters in the block at P+144 and uses them to index a
        /// 4-byte-stride table T at 2148401152+4576. The first counter offsets the second
        /// coordinate passed to func_800485EC, together with the halfwords at offsets 20 and 24 of
        /// the object at P+12. The other three counters, mixed with bytes 16–18 of that object,
        /// build three halfwords that are passed by address to func_800A7C4C.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80018F74(CpuContext c, IMemory m)
        {
            PSMemory mm = (PSMemory)m;
            // The 40-byte frame holds S0 at +24, S1 at +28, S2 at +32 and RA at +36, leaving
            // SP+16..SP+21 free for the three halfwords passed by address.
            c.SP = c.SP - 40;
            mm.WriteU32(c.SP + 32, c.S2);
            c.S2 = (uint)((int)528482304 | (((int)528482304 < 0) ? (1 << 16) : (0 << 16)));
            mm.WriteU32(c.SP + 28, c.S1);
            c.S1 = 2148401152;
            c.A1 = mm.ReadU32(c.S2 + 164);
            c.S1 = (uint)(c.S1 + 4576);
            mm.WriteU32(c.SP + 36, c.RA);
            mm.WriteU32(c.SP + 24, c.S0);
            c.S0 = mm.ReadU32(c.A1 + 144);
            c.A3 = 1;
            c.V0 = mm.ReadU32(c.S0);
            c.V1 = (uint)((ushort)mm.ReadU16(c.S0 + 4));
            c.A0 = (uint)((ushort)mm.ReadU16(c.S0 + 6));
            // Steps are +54 for the word at offset 0 and +136, +45 and +68 for the halfwords at 4,
            // 6 and 8. Masking with 4095 wraps each to 0–4095, so 4080 + 54 = 4134 becomes 38. The
            // word at offset 0 is also stored back masked.
            c.V0 = (uint)(c.V0 + 54);
            c.V0 = c.V0 & 4095;
            c.V1 = (uint)(c.V1 + 136);
            c.V1 = c.V1 & 4095;
            c.A0 = (uint)(c.A0 + 45);
            mm.WriteU32(c.S0, c.V0);
            c.V0 = (uint)((ushort)mm.ReadU16(c.S0 + 8));
            c.A0 = c.A0 & 4095;
            mm.WriteU16(c.S0 + 4, (ushort)c.V1);
            mm.WriteU16(c.S0 + 6, (ushort)c.A0);
            c.V0 = (uint)(c.V0 + 68);
            c.V0 = c.V0 & 4095;
            mm.WriteU16(c.S0 + 8, (ushort)c.V0);
            c.V0 = mm.ReadU32(c.S0);
            c.V1 = mm.ReadU32(c.A1 + 12);
            c.V0 = c.V0 & 4095;
            // Counter times 4 selects a table entry; only the first halfword of each 4-byte entry
            // is read.
            c.V0 = (uint)(c.V0 << 2);
            c.V0 = (uint)(c.V0 + c.S1);
            c.A1 = (uint)((ushort)mm.ReadU16(c.V0));
            c.A0 = (uint)((short)mm.ReadU16(c.V1 + 20));
            c.V0 = (uint)((short)mm.ReadU16(c.V1 + 22));
            c.A2 = (uint)((short)mm.ReadU16(c.V1 + 24));
            // Shifting left 16 then arithmetically right 25 treats the entry as a signed 16-bit
            // value divided by 512, rounded down. An entry of 16384 gives 32, minus 256 is -224,
            // so A1 becomes the halfword at offset 22 minus 224. Entries from -32768 to 32767 give
            // offsets from -320 to -193.
            c.A1 = (uint)(c.A1 << 16);
            c.A1 = (uint)((int)c.A1 >> 25);
            c.A1 = (uint)(c.A1 - 256);
            c.A1 = (uint)(c.V0 + c.A1);
            c.RA = 0x80019018;
            MediEvil_game.func_800485EC(c, m);
            // The halfwords at SP+16, +18 and +20 are each built from a table entry, taken as a
            // signed value divided by 64, plus 16 times the byte at offset 16, 17 or 18 of the
            // object at P+12. A byte of 10 and an entry of 640 give 160 + 10 = 170.
            c.A0 = (uint)(c.SP + 16);
            c.V0 = (uint)((ushort)mm.ReadU16(c.S0 + 4));
            // P is read again after func_800485EC. It stays in A2 as the third argument of
            // func_800A7C4C, and P+16 becomes A1.
            c.A2 = mm.ReadU32(c.S2 + 164);
            c.V0 = c.V0 & 4095;
            c.V0 = (uint)(c.V0 << 2);
            c.V0 = (uint)(c.V0 + c.S1);
            c.A1 = (uint)(c.A2 + 16);
            c.V0 = (uint)((ushort)mm.ReadU16(c.V0));
            c.V1 = mm.ReadU32(c.A2 + 12);
            c.V0 = (uint)(c.V0 << 16);
            c.V1 = mm.ReadU8(c.V1 + 16);
            c.V0 = (uint)((int)c.V0 >> 22);
            c.V1 = (uint)(c.V1 << 4);
            c.V1 = (uint)(c.V1 + c.V0);
            mm.WriteU16(c.SP + 16, (ushort)c.V1);
            c.V0 = (uint)((ushort)mm.ReadU16(c.S0 + 6));
            c.V1 = mm.ReadU32(c.A2 + 12);
            c.V0 = c.V0 & 4095;
            c.V0 = (uint)(c.V0 << 2);
            c.V0 = (uint)(c.V0 + c.S1);
            c.V1 = mm.ReadU8(c.V1 + 17);
            c.V0 = (uint)((ushort)mm.ReadU16(c.V0));
            c.V1 = (uint)(c.V1 << 4);
            c.V0 = (uint)(c.V0 << 16);
            c.V0 = (uint)((int)c.V0 >> 22);
            c.V1 = (uint)(c.V1 + c.V0);
            mm.WriteU16(c.SP + 18, (ushort)c.V1);
            c.V0 = (uint)((ushort)mm.ReadU16(c.S0 + 8));
            c.V1 = mm.ReadU32(c.A2 + 12);
            c.V0 = c.V0 & 4095;
            c.V0 = (uint)(c.V0 << 2);
            c.V0 = (uint)(c.V0 + c.S1);
            c.V1 = mm.ReadU8(c.V1 + 18);
            c.V0 = (uint)((ushort)mm.ReadU16(c.V0));
            c.V1 = (uint)(c.V1 << 4);
            c.V0 = (uint)(c.V0 << 16);
            c.V0 = (uint)((int)c.V0 >> 22);
            c.V1 = (uint)(c.V1 + c.V0);
            mm.WriteU16(c.SP + 20, (ushort)c.V1);
            c.RA = 0x800190B8;
            MediEvil_game.func_800A7C4C(c, m);
            c.RA = mm.ReadU32(c.SP + 36);
            c.S2 = mm.ReadU32(c.SP + 32);
            c.S1 = mm.ReadU32(c.SP + 28);
            c.S0 = mm.ReadU32(c.SP + 24);
            c.SP = c.SP + 40;
        }

        /// <summary>
        /// Performs only the tail of func_80018F74 without its call to func_800A7C4C. It stores
        /// V1's low half at SP+20 and restores RA, S2, S1, S0 and SP from the same 40-byte frame
        /// layout, so it only works with SP pointing at a frame saved that way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800190B4_ps(CpuContext c, IMemory m)
        {
            PSMemory mm = (PSMemory)m;
            mm.WriteU16(c.SP + 20, (ushort)c.V1);
            c.RA = mm.ReadU32(c.SP + 36);
            c.S2 = mm.ReadU32(c.SP + 32);
            c.S1 = mm.ReadU32(c.SP + 28);
            c.S0 = mm.ReadU32(c.SP + 24);
            c.SP = c.SP + 40;
        }

        /// <summary>
        /// Fills the record D at A0 from an id in A1, three words at A2 and three signed halfwords
        /// at A3. D+0 receives func_80049B64(id, 0), and then func_8003BDC8(id, 1, 1, 0) runs. D+4,
        /// D+8 and D+12 get the words shifted left 16; D+20, D+24 and D+28 get the halfwords
        /// sign-extended and shifted left 16. D+16 is not written. func_80019198 reads this layout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800190D0(CpuContext c, IMemory m)
        {
            PSMemory mm = (PSMemory)m;
            c.SP = c.SP - 40;
            mm.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            mm.WriteU32(c.SP + 24, c.S2);
            // Only the low 16 bits of the id are kept, and the inputs move to S registers because
            // the two calls overwrite A0–A3.
            c.S2 = c.A1 & 65535;
            c.A0 = c.S2;
            c.A1 = 0;
            mm.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.A2;
            mm.WriteU32(c.SP + 28, c.S3);
            mm.WriteU32(c.SP + 32, c.RA);
            c.S3 = c.A3;
            c.RA = 0x80019104;
            MediEvil_game.func_80049B64(c, m);
            c.A0 = c.S2;
            c.A1 = 1;
            c.A2 = c.A1;
            c.A3 = 0;
            mm.WriteU32(c.S0, c.V0);
            c.RA = 0x8001911C;
            MediEvil_game.func_8003BDC8(c, m);
            c.V0 = mm.ReadU32(c.S1);
            // Shifting left 16 puts whole numbers into 16.16 form, so 5 becomes 327680; bits above
            // the low 16 of each input word are lost.
            c.V0 = c.V0 << 16;
            mm.WriteU32(c.S0 + 4, c.V0);
            c.V0 = mm.ReadU32(c.S1 + 4);
            c.V0 = c.V0 << 16;
            mm.WriteU32(c.S0 + 8, c.V0);
            c.V0 = mm.ReadU32(c.S1 + 8);
            c.V0 = c.V0 << 16;
            mm.WriteU32(c.S0 + 12, c.V0);
            // The halfwords are sign-extended first, so -3 becomes 0xFFFD0000 after the shift.
            c.V0 = (uint)((short)mm.ReadU16(c.S3));
            c.V0 = c.V0 << 16;
            mm.WriteU32(c.S0 + 20, c.V0);
            c.V0 = (uint)((short)mm.ReadU16(c.S3 + 2));
            c.V0 = c.V0 << 16;
            mm.WriteU32(c.S0 + 24, c.V0);
            c.V0 = (uint)((short)mm.ReadU16(c.S3 + 4));
            c.V0 = c.V0 << 16;
            mm.WriteU32(c.S0 + 28, c.V0);
            c.RA = mm.ReadU32(c.SP + 32);
            c.S3 = mm.ReadU32(c.SP + 28);
            c.S2 = mm.ReadU32(c.SP + 24);
            c.S1 = mm.ReadU32(c.SP + 20);
            c.S0 = mm.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
        }

        /// <summary>
        /// Advances the record at A0 (layout from func_800190D0) by one step and returns 1 in V0.
        /// It returns 0 instead in two cases. If the signed byte at offset 54 of the object at D+0
        /// is negative, nothing is changed. If the second coordinate was clamped to the limit
        /// returned by func_800361B4, the step still completes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80019198(CpuContext c, IMemory m)
        {
            PSMemory mm = (PSMemory)m;
            // The 48-byte frame keeps a three-word vector at SP+16..SP+27, S0 at +32, S1 at +36,
            // S2 at +40 and RA at +44.
            c.SP = c.SP - 48;
            mm.WriteU32(c.SP + 36, c.S1);
            c.S1 = c.A0;
            mm.WriteU32(c.SP + 44, c.RA);
            mm.WriteU32(c.SP + 40, c.S2);
            mm.WriteU32(c.SP + 32, c.S0);
            c.V0 = mm.ReadU32(c.S1);
            c.V0 = (uint)((sbyte)mm.ReadU8(c.V0 + 54));
            if ((int)c.V0 < 0)
            {
                // S2 holds the result; it starts at 1 and is cleared only by the clamp below.
                c.S2 = 1;
                c.V0 = 0;
            }
            else
            {
                c.S2 = 1;
                // 393216 | 32768 = 425984, which is 6.5 in the 16.16 form func_800190D0 writes; it
                // is added to the rate at D+24 on each step.
                c.A3 = (uint)((int)393216 | (((int)393216 < 0) ? (1 << 16) : (0 << 16)));
                c.A3 = c.A3 | 32768;
                c.A0 = 0;
                c.V0 = mm.ReadU32(c.S1 + 4);
                c.V1 = mm.ReadU32(c.S1 + 20);
                c.A1 = mm.ReadU32(c.S1 + 24);
                c.A2 = mm.ReadU32(c.S1 + 28);
                // Each coordinate word gains its rate: D+4 += D+20, D+8 += D+24 and D+12 += D+28.
                // D+8 uses the rate read before 425984 is added, so that increase shows from the
                // next step.
                c.V0 = (uint)(c.V0 + c.V1);
                mm.WriteU32(c.S1 + 4, c.V0);
                c.V0 = mm.ReadU32(c.S1 + 8);
                c.V1 = mm.ReadU32(c.S1 + 12);
                c.V0 = (uint)(c.V0 + c.A1);
                c.V1 = (uint)(c.V1 + c.A2);
                mm.WriteU32(c.S1 + 8, c.V0);
                c.V0 = c.A1;
                mm.WriteU32(c.S1 + 12, c.V1);
                // The signed halfwords at D+6, D+10 and D+14 are the high halves of the coordinate
                // words in little-endian order, i.e. their whole-number parts. They fill the
                // vector at SP+16, which is passed to func_800361B4 with A0 = A2 = 0.
                c.V1 = (uint)((short)mm.ReadU16(c.S1 + 6));
                c.V0 = (uint)(c.V0 + c.A3);
                mm.WriteU32(c.S1 + 24, c.V0);
                mm.WriteU32(c.SP + 16, c.V1);
                c.V0 = (uint)((short)mm.ReadU16(c.S1 + 10));
                c.A1 = (uint)(c.SP + 16);
                mm.WriteU32(c.SP + 20, c.V0);
                c.V0 = (uint)((short)mm.ReadU16(c.S1 + 14));
                c.A2 = c.A0;
                mm.WriteU32(c.SP + 24, c.V0);
                c.RA = 0x8001923C;
                MediEvil_game.func_800361B4(c, m);
                c.A0 = c.V0;
                // A nonzero result is a pointer. Its signed halfword at offset 16 is copied to
                // offset 144 of the object at D+0 → +128 and serves as a limit for the vector's
                // second entry.
                if (c.A0 != 0)
                {
                    c.V0 = mm.ReadU32(c.S1);
                    c.V1 = mm.ReadU32(c.V0 + 128);
                    c.V0 = (uint)((ushort)mm.ReadU16(c.A0 + 16));
                    mm.WriteU16(c.V1 + 144, (ushort)c.V0);
                    c.V1 = (uint)((short)mm.ReadU16(c.A0 + 16));
                    c.V0 = mm.ReadU32(c.SP + 20);
                    // If the second entry is not below the limit, it is set to the limit and S2
                    // becomes 0. Coordinate 120 with limit 100 becomes 100 and returns 0, while 80
                    // is left alone. Only the vector copy is clamped, not the word at D+8.
                    c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        c.S2 = 0;
                        mm.WriteU32(c.SP + 20, c.V1);
                    }
                }
                // The vector is copied to the first three words of the block at object+144, and
                // func_80047F60 then runs with the object in A0.
                c.V0 = mm.ReadU32(c.S1);
                c.S0 = mm.ReadU32(c.V0 + 144);
                c.V0 = mm.ReadU32(c.SP + 16);
                mm.WriteU32(c.S0, c.V0);
                c.V0 = mm.ReadU32(c.SP + 20);
                mm.WriteU32(c.S0 + 4, c.V0);
                c.V0 = mm.ReadU32(c.SP + 24);
                mm.WriteU32(c.S0 + 8, c.V0);
                c.A0 = mm.ReadU32(c.S1);
                c.RA = 0x800192BC;
                MediEvil_game.func_80047F60(c, m);
                c.V0 = (uint)((ushort)mm.ReadU16(c.S0 + 16));
                c.V0 = c.V0 & 2;
                // When bit value 2 of the halfword at offset 16 of that block is set,
                // func_800485EC gets its second argument from the word at P+40 instead of the
                // vector; A3 is 1 either way.
                if (c.V0 == 0)
                {
                    c.V0 = (uint)((int)528482304 | (((int)528482304 < 0) ? (1 << 16) : (0 << 16)));
                    c.A0 = mm.ReadU32(c.SP + 16);
                    c.A1 = mm.ReadU32(c.SP + 20);
                    c.A2 = mm.ReadU32(c.SP + 24);
                }
                else
                {
                    c.V0 = (uint)((int)528482304 | (((int)528482304 < 0) ? (1 << 16) : (0 << 16)));
                    c.A0 = mm.ReadU32(c.SP + 16);
                    c.V0 = mm.ReadU32(c.V0 + 164);
                    c.A2 = mm.ReadU32(c.SP + 24);
                    c.A1 = mm.ReadU32(c.V0 + 40);
                }
                c.A3 = 1;
                c.RA = 0x800192FC;
                MediEvil_game.func_800485EC(c, m);
                c.RA = 0x80019304;
                MediEvil_game.func_80047F98(c, m);
                // The low halves of the three vector words are written as halfwords at offsets 20,
                // 22 and 24 of the object at D+0 → +12.
                c.V0 = mm.ReadU32(c.S1);
                c.V1 = mm.ReadU32(c.V0 + 12);
                c.V0 = mm.ReadU16(c.SP + 16);
                mm.WriteU16(c.V1 + 20, (ushort)c.V0);
                c.V0 = mm.ReadU32(c.S1);
                c.V1 = mm.ReadU32(c.V0 + 12);
                c.V0 = mm.ReadU16(c.SP + 20);
                mm.WriteU16(c.V1 + 22, (ushort)c.V0);
                c.V0 = mm.ReadU32(c.S1);
                c.V1 = (uint)((ushort)mm.ReadU16(c.SP + 24));
                c.A0 = mm.ReadU32(c.V0 + 12);
                c.V0 = c.S2;
                mm.WriteU16(c.A0 + 24, (ushort)c.V1);
            }
            c.RA = mm.ReadU32(c.SP + 44);
            c.S2 = mm.ReadU32(c.SP + 40);
            c.S1 = mm.ReadU32(c.SP + 36);
            c.S0 = mm.ReadU32(c.SP + 32);
            c.SP = c.SP + 48;
        }

        /// <summary>
        /// Walks four 16-bit ids stored 2 bytes apart from 2147614720-18496 and looks each up with
        /// func_80049B64(id, 1), skipping ids that give 0. With A0 == 1, bit value 8192 is cleared
        /// in the word at object+72 and at offset 40 of the object at object+12. If A1 is also 1,
        /// the byte at offset 5 of (object+144 → +4) is set to 15. Any other A0 sets that bit in
        /// both words instead and zeroes the halfword at offset 54 of the block at object+144.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80019360(CpuContext c, IMemory m)
        {
            PSMemory mm = (PSMemory)m;
            c.SP = c.SP - 40;
            mm.WriteU32(c.SP + 28, c.S3);
            c.S3 = c.A0;
            mm.WriteU32(c.SP + 32, c.S4);
            c.S4 = c.A1;
            mm.WriteU32(c.SP + 20, c.S1);
            c.S1 = 0;
            mm.WriteU32(c.SP + 24, c.S2);
            // 4294959103 has every bit set except 8192, so AND-ing with it clears just that bit:
            // 0x2005 becomes 0x0005.
            c.S2 = 4294959103;
            c.V0 = 2147614720;
            mm.WriteU32(c.SP + 16, c.S0);
            c.S0 = (uint)(c.V0 - 18496);
            mm.WriteU32(c.SP + 36, c.RA);
            while (true)
            {
                // Interrupts.Poll runs once at the top of every pass, before any memory access.
                Interrupts.Poll(c, m);
                c.A0 = (ushort)mm.ReadU16(c.S0);
                c.A1 = 1;
                c.RA = 0x800193A0;
                MediEvil_game.func_80049B64(c, m);
                c.A0 = c.V0;
                if (c.A0 == 0)
                {
                    c.V0 = 1;
                }
                else
                {
                    c.V0 = 1;
                    if (c.S3 == c.V0)
                    {
                        c.V0 = mm.ReadU32(c.A0 + 72);
                        c.V1 = mm.ReadU32(c.A0 + 12);
                        c.V0 = c.V0 & c.S2;
                        mm.WriteU32(c.A0 + 72, c.V0);
                        c.V0 = mm.ReadU32(c.V1 + 40);
                        c.V0 = c.V0 & c.S2;
                        // S4 is compared with S3, which is 1 in this branch, so the extra byte
                        // write needs A1 == 1.
                        if (c.S4 != c.S3)
                        {
                            mm.WriteU32(c.V1 + 40, c.V0);
                        }
                        else
                        {
                            mm.WriteU32(c.V1 + 40, c.V0);
                            c.V0 = mm.ReadU32(c.A0 + 144);
                            c.V1 = mm.ReadU32(c.V0 + 4);
                            c.V0 = 15;
                            mm.WriteU8(c.V1 + 5, (byte)c.V0);
                        }
                    }
                    else
                    {
                        c.V0 = mm.ReadU32(c.A0 + 72);
                        c.V1 = mm.ReadU32(c.A0 + 12);
                        c.V0 = c.V0 | 8192;
                        mm.WriteU32(c.A0 + 72, c.V0);
                        c.V0 = mm.ReadU32(c.V1 + 40);
                        c.V0 = c.V0 | 8192;
                        mm.WriteU32(c.V1 + 40, c.V0);
                        c.V0 = mm.ReadU32(c.A0 + 144);
                        mm.WriteU16(c.V0 + 54, 0);
                    }
                }
                c.S1 = c.S1 + 1;
                // Stops once S1 reaches 4, so exactly four ids are handled; S0 moves by 2 only
                // when another pass follows.
                c.V0 = ((uint)c.S1 < (uint)4) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    break;
                }
                c.S0 = c.S0 + 2;
            }
            c.S0 = c.S0 + 2;
            c.RA = mm.ReadU32(c.SP + 36);
            c.S4 = mm.ReadU32(c.SP + 32);
            c.S3 = mm.ReadU32(c.SP + 28);
            c.S2 = mm.ReadU32(c.SP + 24);
            c.S1 = mm.ReadU32(c.SP + 20);
            c.S0 = mm.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
        }

        /// <summary>
        /// Sets bit values 131072 and 2 in the word at P+80 and 134217728 in the word at P+84. It
        /// then works on the object G at (P+144 → +0), storing a value from func_800A43B8 at G+4
        /// and writing 127 to the word at offset 48 of the P+144 block. For each element of a
        /// 48-byte-stride array at the word G+44, it copies a byte from the table at
        /// 2147614720-14768 to element offset 40 and calls func_800966E8(G, index, S3).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001944C(CpuContext c, IMemory m)
        {
            PSMemory mm = (PSMemory)m;
            c.SP = c.SP - 40;
            mm.WriteU32(c.SP + 16, c.S0);
            c.S0 = (uint)((int)528482304 | (((int)528482304 < 0) ? (1 << 16) : (0 << 16)));
            mm.WriteU32(c.SP + 20, c.S1);
            c.S1 = 0;
            c.V1 = (uint)((int)131072 | (((int)131072 < 0) ? (1 << 16) : (0 << 16)));
            c.A0 = mm.ReadU32(c.S0 + 164);
            c.A1 = (uint)((int)134217728 | (((int)134217728 < 0) ? (1 << 16) : (0 << 16)));
            mm.WriteU32(c.SP + 36, c.RA);
            mm.WriteU32(c.SP + 32, c.S4);
            mm.WriteU32(c.SP + 28, c.S3);
            mm.WriteU32(c.SP + 24, c.S2);
            c.V0 = mm.ReadU32(c.A0 + 80);
            c.S2 = mm.ReadU32(c.A0 + 144);
            c.V0 = c.V0 | c.V1;
            mm.WriteU32(c.A0 + 80, c.V0);
            c.V0 = mm.ReadU32(c.A0 + 84);
            // P+80 is read back after the first write, so bit 2 is OR-ed onto the updated word and
            // both bits stay set.
            c.V1 = mm.ReadU32(c.A0 + 80);
            c.V0 = c.V0 | c.A1;
            c.V1 = c.V1 | 2;
            mm.WriteU32(c.A0 + 84, c.V0);
            mm.WriteU32(c.A0 + 80, c.V1);
            c.RA = 0x800194A8;
            MediEvil_game.func_800A43B8(c, m);
            // The result is masked to 0–32767 and offset by 49152, so the value stored at G+4 lies
            // in 49152–81919.
            c.V0 = c.V0 & 32767;
            c.A1 = 49152;
            c.V1 = mm.ReadU32(c.S2);
            c.S3 = (uint)(c.V0 + c.A1);
            mm.WriteU32(c.V1 + 4, c.S3);
            c.V1 = mm.ReadU32(c.S0 + 164);
            c.A0 = mm.ReadU32(c.S2);
            c.V0 = 127;
            mm.WriteU32(c.S2 + 48, c.V0);
            c.V0 = mm.ReadU32(c.V1 + 12);
            c.S0 = mm.ReadU32(c.A0 + 44);
            c.V1 = mm.ReadU32(c.V0);
            c.V0 = mm.ReadU32(c.A0 + 8);
            // The same mask and offset are applied to the first word of the object at P+12, and
            // the arithmetic shift by 8 below brings it to 192–319. For 0x12345: 9029, then 58181,
            // then 227. This value, not the one stored at G+4, goes to func_800966E8.
            c.V1 = c.V1 & 32767;
            c.V1 = (uint)(c.V1 + c.A1);
            c.V0 = mm.ReadU8(c.V0 + 3);
            // The element count is one more than the byte at offset 3 of the object at G+8, so a
            // byte of 0 still processes one element and 255 processes 256.
            c.V0 = (uint)(c.V0 + 1);
            if (c.V0 == 0)
            {
                c.S3 = (uint)((int)c.V1 >> 8);
            }
            else
            {
                c.S3 = (uint)((int)c.V1 >> 8);
                c.V0 = 2147614720;
                c.S4 = (uint)(c.V0 - 14768);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = (uint)(c.S1 + c.S4);
                    c.V0 = mm.ReadU8(c.V0);
                    c.A1 = c.S1;
                    mm.WriteU8(c.S0 + 40, (byte)c.V0);
                    c.A0 = mm.ReadU32(c.S2);
                    c.A2 = c.S3;
                    c.RA = 0x8001951C;
                    MediEvil_game.func_800966E8(c, m);
                    c.V0 = mm.ReadU32(c.S2);
                    c.V0 = mm.ReadU32(c.V0 + 8);
                    // The count byte is read again after each call, so the loop bound follows
                    // whatever func_800966E8 leaves there. S1 serves as both the array index and
                    // the byte-table index.
                    c.S1 = c.S1 + 1;
                    c.V0 = mm.ReadU8(c.V0 + 3);
                    c.V0 = (uint)(c.V0 + 1);
                    c.V0 = ((uint)c.S1 < (uint)c.V0) ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.S0 = (uint)(c.S0 + 48);
                }
                c.S0 = c.S0 + 48;
            }
            c.RA = mm.ReadU32(c.SP + 36);
            c.S4 = mm.ReadU32(c.SP + 32);
            c.S3 = mm.ReadU32(c.SP + 28);
            c.S2 = mm.ReadU32(c.SP + 24);
            c.S1 = mm.ReadU32(c.SP + 20);
            c.S0 = mm.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
        }

        /// <summary>
        /// Writes 0 to the signed halfword at P+98, the field func_80018D30 compares with -1 and
        /// func_80018F04 compares with -7. After this, neither test passes until something changes
        /// the field again. No frame is needed because it makes no calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80019564(CpuContext c, IMemory m)
        {
            PSMemory mm = (PSMemory)m;
            c.V0 = (uint)((int)528482304 | (((int)528482304 < 0) ? (1 << 16) : (0 << 16)));
            c.V0 = mm.ReadU32(c.V0 + 164);
            mm.WriteU16(c.V0 + 98, 0);
        }
    }
}
