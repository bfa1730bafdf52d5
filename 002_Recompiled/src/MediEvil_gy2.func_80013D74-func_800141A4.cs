/*
 * Runs one step of behaviour for a record whose pointer is stored at the fixed address 528482304 +
 * 164, and provides entry points that resume execution at each branch target of that step.
 * func_80013D74 saves S0–S3 and RA in a 64-byte frame and loads pointers from record offsets 124,
 * 128 and 144. It stores a remainder of a func_800A43B8 result at record+98, then picks an action
 * through a 16-entry word table indexed by the byte at record+92. Each method named after a table
 * target repeats one action and then the same restore block, so it only works when the frame and
 * S0, S1 and S3 are set up as func_80013D74 leaves them; func_800140C4 is that restore block
 * alone. func_800140E0 and func_800141A4 use the same record: the first fills the words at
 * record[144]+4..12 from a lookup result, and the second compares the halfword at record[144] with
 * record[128]+66, each returning 0 in V0.
 */
using System;
using System.Runtime.CompilerServices;


namespace Recompiled
{
    public static partial class MediEvil_gy2
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013D74(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            // Builds a 64-byte frame. The registers saved at SP+40..56 are read back by the
            // restore block here and by every entry method below, so these offsets must stay in
            // step with them.
            c.SP = c.SP - 64;
            m.WriteU32(c.SP + 48, c.S2);
            // S2 keeps the fixed base for the whole method. The record pointer at base+164 is read
            // again after each call instead of reusing V1, which the remainder code overwrites.
            c.S2 = 528482304;
            c.V1 = m.ReadU32(c.S2 + 164);
            m.WriteU32(c.SP + 56, c.RA);
            m.WriteU32(c.SP + 52, c.S3);
            m.WriteU32(c.SP + 44, c.S1);
            m.WriteU32(c.SP + 40, c.S0);
            c.V0 = m.ReadU32(c.V1 + 124);
            c.A0 = 8;
            c.V0 = m.ReadU32(c.V0 + 4);
            c.S0 = m.ReadU32(c.V1 + 144);
            // S1 points at a flags halfword 78 bytes into the object reached through
            // record[124]->[4]. The bit with value 4 is cleared below and set again only by the
            // 0x80013EE0 case.
            c.S1 = c.V0 + 78;
            // The byte at record+92 is read sign-extended here: the value 8 selects a remainder by
            // 37, and any other value selects a remainder by 300. The same byte is read again,
            // unsigned, below to pick the table entry.
            c.V0 = (uint)(sbyte)m.ReadU8(c.V1 + 92);
            c.S3 = m.ReadU32(c.V1 + 128);
            if (c.V0 == c.A0)
            {
                c.RA = 0x80013DC0;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = 3714514944;
                c.V1 = c.V1 | 51367;
                // Signed division of the returned V0 by 37 using a multiply-high. The constant
                // 3714514944|51367 is about 2^37/37, but as an int it is negative, so V0 is added
                // back to the high word before the shift by 5. Subtracting the sign word (0 or -1)
                // rounds the quotient toward zero.
                var mult1 = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)mult1;
                c.HI = (uint)(mult1 >> 32);
                c.V1 = (uint)((int)c.V0 >> 31);
                c.T0 = c.HI;
                c.A0 = c.T0 + c.V0;
                c.A0 = (uint)((int)c.A0 >> 5);
                c.A0 = c.A0 - c.V1;
                // 37*q is built as ((q*9)*4)+q, so the difference is V0 % 37 with the sign of V0.
                // Example: V0 = 100 gives q = 2 and 74, so 26 is stored.
                c.V1 = c.A0 << 3;
                c.V1 = c.V1 + c.A0;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.A0;
                c.A0 = m.ReadU32(c.S2 + 164);
                c.V0 = c.V0 - c.V1;
                // Only the low 16 bits of the remainder are kept in the halfword at record+98.
                m.WriteU16(c.A0 + 98, (ushort)c.V0);
            }
            else
            {
                c.RA = 0x80013E08;
                MediEvil_game.func_800A43B8(c, m);
                // Same pattern for 300. This constant is about 2^37/300 and is positive, so no
                // add-back is needed before the shift.
                c.V1 = 458096640;
                c.V1 = c.V1 | 33205;
                var mult2 = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)mult2;
                c.HI = (uint)(mult2 >> 32);
                c.V1 = (uint)((int)c.V0 >> 31);
                c.T0 = c.HI;
                c.A0 = (uint)((int)c.T0 >> 5);
                c.A0 = c.A0 - c.V1;
                // 300*q is built as (((q*5)*16)-(q*5))*4. Example: V0 = 1000 gives q = 3 and 900,
                // leaving a remainder of 100.
                c.V1 = c.A0 << 2;
                c.V1 = c.V1 + c.A0;
                c.A0 = c.V1 << 4;
                c.A0 = c.A0 - c.V1;
                c.A0 = c.A0 << 2;
                c.V1 = m.ReadU32(c.S2 + 164);
                c.V0 = c.V0 - c.A0;
                m.WriteU16(c.V1 + 98, (ushort)c.V0);
            }
            c.V0 = m.ReadU16(c.S1);
            // 65531 clears only the bit with value 4 of the flags halfword.
            c.V0 = c.V0 & 65531;
            m.WriteU16(c.S1, (ushort)c.V0);
            c.V0 = 528482304;
            c.V1 = m.ReadU32(c.V0 + 164);
            // The word at record[8]->[52] is copied to record[128]+104. The 0x80013EE0 case
            // overwrites it with the same word shifted right by 3.
            c.V0 = m.ReadU32(c.V1 + 8);
            c.V0 = m.ReadU32(c.V0 + 52);
            m.WriteU32(c.S3 + 104, c.V0);
            // The byte is re-read unsigned, reduced by 1 and sign-extended from 8 bits, so bytes
            // 1..16 become indices 0..15. Byte 0 becomes -1, which fails the unsigned < 16 test,
            // as do bytes 17..255; in those cases no action runs.
            c.V0 = m.ReadU8(c.V1 + 92);
            c.V0 = c.V0 - 1;
            c.V0 = c.V0 << 24;
            c.V1 = (uint)((int)c.V0 >> 24);
            c.V0 = (c.V1 < 16) ? 1u : 0u;
            if (c.V0 == 0)
            {
                // Out-of-range index: only the register restore runs.
                c.V0 = 0x80010000;
            }
            else
            {
                c.V0 = 0x80010000;
                // The table word is read from 0x80010088 + 4*index, and that word is a code
                // address.
                c.V0 = c.V0 + 136;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = m.ReadU32(c.V1);
                switch (c.V0)
                {
                    case 0x80013EB0:
                        goto L_80013EB0;
                    case 0x80013EB8:
                        goto L_80013EB8;
                    case 0x80013EE0:
                        goto L_80013EE0;
                    case 0x80013F68:
                        goto L_80013F68;
                    case 0x80014034:
                        goto L_80014034;
                    case 0x800140A4:
                        goto L_800140A4;
                    case 0x800140AC:
                        goto L_800140AC;
                    case 0x800140C4:
                        goto L_800140C4;
                    // An address not listed is handed to the dispatcher, and the method returns
                    // without the restore block below. The code at that address has to pop the
                    // frame itself, as the entry methods below do.
                    default:
                        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                        return;
                }
            // The 219, 216 and 218/219 paths share the call at L_800140B8, which passes the value
            // in A0 with A1 = 1.
            L_80013EB0:
                c.A0 = 219;
                goto L_800140B8;
            L_80013EB8:
                c.A1 = c.S0 + 4;
                c.A2 = c.SP + 16;
                c.V0 = 528482304;
                c.A0 = m.ReadU32(c.V0 + 164);
                c.A3 = 0;
                c.A0 = c.A0 + 36;
                c.RA = 0x80013ED4;
                MediEvil_game.func_8003B088(c, m);
                c.V0 = m.ReadU16(c.SP + 18);
                m.WriteU16(c.S0, (ushort)c.V0);
                goto L_800140C4;
            L_80013EE0:
                c.S0 = 528482304;
                c.V0 = m.ReadU32(c.S0 + 164);
                c.V0 = m.ReadU32(c.V0 + 8);
                c.V0 = m.ReadU32(c.V0 + 52);
                c.V0 = c.V0 >> 3;
                m.WriteU32(c.S3 + 104, c.V0);
                c.RA = 0x80013F08;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = 3714514944;
                c.V1 = c.V1 | 51367;
                var mult3 = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)mult3;
                c.HI = (uint)(mult3 >> 32);
                c.V1 = (uint)((int)c.V0 >> 31);
                c.T0 = c.HI;
                c.A0 = c.T0 + c.V0;
                c.A0 = (uint)((int)c.A0 >> 5);
                c.A0 = c.A0 - c.V1;
                c.V1 = c.A0 << 3;
                c.V1 = c.V1 + c.A0;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.A0;
                c.V0 = c.V0 - c.V1;
                c.V1 = m.ReadU32(c.S0 + 164);
                // Adds 150 to the remainder by 37, so non-negative results store 150..186 at
                // record+98.
                c.V0 = c.V0 + 150;
                m.WriteU16(c.V1 + 98, (ushort)c.V0);
                c.V0 = m.ReadU16(c.S1);
                // Sets the flag bit that was cleared before the dispatch.
                c.V0 = c.V0 | 4;
                m.WriteU16(c.S1, (ushort)c.V0);
                c.RA = 0x80013F5C;
                MediEvil_game.func_800A43B8(c, m);
                // The low bit of a second func_800A43B8 result selects 213 or 214 for the shared
                // call.
                c.V0 = c.V0 & 1;
                c.A0 = c.V0 + 213;
                goto L_800140B8;
            L_80013F68:
                c.S1 = 528482304;
                c.A0 = m.ReadU32(c.S1 + 164);
                c.V0 = m.ReadU32(c.A0 + 140);
                // Clears record[140]+24 first; it is set again from the func_8004A62C result at
                // the end of this case.
                m.WriteU32(c.V0 + 24, 0);
                c.V1 = m.ReadU32(c.A0 + 12);
                c.V0 = m.ReadU32(c.A0 + 36);
                // Squared distance over two axes between record+36/record+44 and the signed
                // halfwords at record[12]+20/+24, keeping only the low 32 bits of each square.
                // Example: differences 30 and 40 give 900 + 1600 = 2500.
                c.A2 = (uint)(short)m.ReadU16(c.V1 + 20);
                c.V0 = c.V0 - c.A2;
                var mult4 = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)mult4;
                c.HI = (uint)(mult4 >> 32);
                c.V1 = (uint)(short)m.ReadU16(c.V1 + 24);
                c.V0 = m.ReadU32(c.A0 + 44);
                c.A1 = c.LO;
                c.V0 = c.V0 - c.V1;
                var mult5 = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)mult5;
                c.HI = (uint)(mult5 >> 32);
                c.V0 = m.ReadU32(c.A0 + 8);
                c.V0 = m.ReadU32(c.V0 + 116);
                c.V1 = c.LO;
                c.V1 = c.A1 + c.V1;
                // Unsigned compare. When the threshold at record[8]->[116] is below the squared
                // distance, the signed halfwords at record[12]+20, +22 and +24 are copied into the
                // words at record[144]+4, +8 and +12.
                c.V0 = (c.V0 < c.V1) ? 1u : 0u;
                if (c.V0 != 0)
                {
                    m.WriteU32(c.S0 + 4, c.A2);
                    c.V0 = m.ReadU32(c.A0 + 12);
                    c.V0 = (uint)(short)m.ReadU16(c.V0 + 22);
                    m.WriteU32(c.S0 + 8, c.V0);
                    c.V0 = m.ReadU32(c.A0 + 12);
                    c.V0 = (uint)(short)m.ReadU16(c.V0 + 24);
                    m.WriteU32(c.S0 + 12, c.V0);
                }
                c.A1 = m.ReadU16(c.S3 + 66);
                c.V0 = m.ReadU32(c.S1 + 164);
                // Subtracting 2048 and masking to 12 bits moves the halfword at record[128]+66 by
                // half of the 0..4095 range. Example: 1000 becomes 3048.
                c.A1 = c.A1 - 2048;
                c.A1 = c.A1 & 4095;
                c.V1 = m.ReadU32(c.V0 + 8);
                c.A2 = m.ReadU32(c.V0 + 140);
                // func_8004A62C receives the byte at record[8]+91 in A0, the masked value in A1
                // and record[140]+28 in A2. Its V0 is stored at record[140]+24.
                c.A0 = m.ReadU8(c.V1 + 91);
                c.A2 = c.A2 + 28;
                c.RA = 0x80014020;
                MediEvil_game.func_8004A62C(c, m);
                c.V1 = m.ReadU32(c.S1 + 164);
                c.V1 = m.ReadU32(c.V1 + 140);
                m.WriteU32(c.V1 + 24, c.V0);
                goto L_800140C4;
            L_80014034:
                c.V0 = 528482304;
                c.A0 = m.ReadU32(c.V0 + 164);
                // Copies the signed halfwords at record[124]+40, +42 and +44 into words at SP+24,
                // +28 and +32. These are passed to func_8003B088 where the 0x80013EB8 case passes
                // record[144]+4.
                c.V0 = m.ReadU32(c.A0 + 124);
                c.V0 = (uint)(short)m.ReadU16(c.V0 + 40);
                m.WriteU32(c.SP + 24, c.V0);
                c.V0 = m.ReadU32(c.A0 + 124);
                c.A1 = c.SP + 24;
                c.V0 = (uint)(short)m.ReadU16(c.V0 + 42);
                c.A2 = c.SP + 16;
                m.WriteU32(c.SP + 28, c.V0);
                c.V0 = m.ReadU32(c.A0 + 124);
                c.A3 = 0;
                c.V0 = (uint)(short)m.ReadU16(c.V0 + 44);
                c.A0 = c.A0 + 36;
                m.WriteU32(c.SP + 32, c.V0);
                c.RA = 0x80014080;
                MediEvil_game.func_8003B088(c, m);
                c.RA = 0x80014088;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = m.ReadU16(c.SP + 18);
                // The low byte r of a func_800A43B8 result is added, then 2176 = 2048 + 128 is
                // subtracted and the sum masked to 12 bits. This gives the buffer halfword shifted
                // by half the range, plus an offset from -128 to 127. Example: 3000 with r = 100
                // gives 924.
                c.V0 = c.V0 & 255;
                c.V1 = c.V1 + c.V0;
                c.V1 = c.V1 - 2176;
                c.V1 = c.V1 & 4095;
                m.WriteU16(c.S0, (ushort)c.V1);
                goto L_800140C4;
            L_800140A4:
                c.A0 = 216;
                goto L_800140B8;
            L_800140AC:
                c.RA = 0x800140B4;
                MediEvil_game.func_800A43B8(c, m);
                c.V0 = c.V0 & 1;
                // OR with the low bit turns 218 into 218 or 219.
                c.A0 = c.V0 | 218;
            L_800140B8:
                c.A1 = 1;
                c.RA = 0x800140C4;
                MediEvil_game.func_80048548(c, m);
            }
        // Restore block, reached by every path of the method except the dispatcher return.
        L_800140C4:
            c.RA = m.ReadU32(c.SP + 56);
            c.S3 = m.ReadU32(c.SP + 52);
            c.S2 = m.ReadU32(c.SP + 48);
            c.S1 = m.ReadU32(c.SP + 44);
            c.S0 = m.ReadU32(c.SP + 40);
            c.SP = c.SP + 64;
        }

        /// <summary>
        /// Entry for the 0x80013EB0 target: makes the 219 call and pops the frame built by
        /// func_80013D74, so it must only be entered with that frame in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013EB0(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            c.A0 = 219;
            c.A1 = 1;
            c.RA = 0x800140C4;
            MediEvil_game.func_80048548(c, m);
            c.RA = m.ReadU32(c.SP + 56);
            c.S3 = m.ReadU32(c.SP + 52);
            c.S2 = m.ReadU32(c.SP + 48);
            c.S1 = m.ReadU32(c.SP + 44);
            c.S0 = m.ReadU32(c.SP + 40);
            c.SP = c.SP + 64;
        }

        /// <summary>
        /// Entry for the 0x80013EB8 target; it relies on S0 still holding record[144] and on the
        /// 64-byte frame from func_80013D74.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013EB8(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            c.A1 = c.S0 + 4;
            c.A2 = c.SP + 16;
            c.V0 = 528482304;
            c.A0 = m.ReadU32(c.V0 + 164);
            c.A3 = 0;
            c.A0 = c.A0 + 36;
            c.RA = 0x80013ED4;
            MediEvil_game.func_8003B088(c, m);
            c.V0 = m.ReadU16(c.SP + 18);
            m.WriteU16(c.S0, (ushort)c.V0);
            c.RA = m.ReadU32(c.SP + 56);
            c.S3 = m.ReadU32(c.SP + 52);
            c.S2 = m.ReadU32(c.SP + 48);
            c.S1 = m.ReadU32(c.SP + 44);
            c.S0 = m.ReadU32(c.SP + 40);
            c.SP = c.SP + 64;
        }

        /// <summary>
        /// Entry for the 0x80013EE0 target; besides the frame, it relies on S3 = record[128] and on
        /// S1 pointing at the flags halfword, as func_80013D74 sets them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013EE0_gy2(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            c.S0 = 528482304;
            c.V0 = m.ReadU32(c.S0 + 164);
            c.V0 = m.ReadU32(c.V0 + 8);
            c.V0 = m.ReadU32(c.V0 + 52);
            c.V0 = c.V0 >> 3;
            m.WriteU32(c.S3 + 104, c.V0);
            c.RA = 0x80013F08;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = 3714514944;
            c.V1 = c.V1 | 51367;
            var mult3 = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)mult3;
            c.HI = (uint)(mult3 >> 32);
            c.V1 = (uint)((int)c.V0 >> 31);
            c.T0 = c.HI;
            c.A0 = c.T0 + c.V0;
            c.A0 = (uint)((int)c.A0 >> 5);
            c.A0 = c.A0 - c.V1;
            c.V1 = c.A0 << 3;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.A0;
            c.V0 = c.V0 - c.V1;
            c.V1 = m.ReadU32(c.S0 + 164);
            c.V0 = c.V0 + 150;
            m.WriteU16(c.V1 + 98, (ushort)c.V0);
            c.V0 = m.ReadU16(c.S1);
            c.V0 = c.V0 | 4;
            m.WriteU16(c.S1, (ushort)c.V0);
            c.RA = 0x80013F5C;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 1;
            c.A0 = c.V0 + 213;
            c.A1 = 1;
            c.RA = 0x800140C4;
            MediEvil_game.func_80048548(c, m);
            c.RA = m.ReadU32(c.SP + 56);
            c.S3 = m.ReadU32(c.SP + 52);
            c.S2 = m.ReadU32(c.SP + 48);
            c.S1 = m.ReadU32(c.SP + 44);
            c.S0 = m.ReadU32(c.SP + 40);
            c.SP = c.SP + 64;
        }

        /// <summary>
        /// Entry for the 0x80013F68 target; it needs S0 = record[144] and S3 = record[128] from
        /// func_80013D74.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013F68(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            c.S1 = 528482304;
            c.A0 = m.ReadU32(c.S1 + 164);
            c.V0 = m.ReadU32(c.A0 + 140);
            m.WriteU32(c.V0 + 24, 0);
            c.V1 = m.ReadU32(c.A0 + 12);
            c.V0 = m.ReadU32(c.A0 + 36);
            c.A2 = (uint)(short)m.ReadU16(c.V1 + 20);
            c.V0 = c.V0 - c.A2;
            var mult4 = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)mult4;
            c.HI = (uint)(mult4 >> 32);
            c.V1 = (uint)(short)m.ReadU16(c.V1 + 24);
            c.V0 = m.ReadU32(c.A0 + 44);
            c.A1 = c.LO;
            c.V0 = c.V0 - c.V1;
            var mult5 = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)mult5;
            c.HI = (uint)(mult5 >> 32);
            c.V0 = m.ReadU32(c.A0 + 8);
            c.V0 = m.ReadU32(c.V0 + 116);
            c.V1 = c.LO;
            c.V1 = c.A1 + c.V1;
            c.V0 = (c.V0 < c.V1) ? 1u : 0u;
            if (c.V0 != 0)
            {
                m.WriteU32(c.S0 + 4, c.A2);
                c.V0 = m.ReadU32(c.A0 + 12);
                c.V0 = (uint)(short)m.ReadU16(c.V0 + 22);
                m.WriteU32(c.S0 + 8, c.V0);
                c.V0 = m.ReadU32(c.A0 + 12);
                c.V0 = (uint)(short)m.ReadU16(c.V0 + 24);
                m.WriteU32(c.S0 + 12, c.V0);
            }
            c.A1 = m.ReadU16(c.S3 + 66);
            c.V0 = m.ReadU32(c.S1 + 164);
            c.A1 = c.A1 - 2048;
            c.A1 = c.A1 & 4095;
            c.V1 = m.ReadU32(c.V0 + 8);
            c.A2 = m.ReadU32(c.V0 + 140);
            c.A0 = m.ReadU8(c.V1 + 91);
            c.A2 = c.A2 + 28;
            c.RA = 0x80014020;
            MediEvil_game.func_8004A62C(c, m);
            c.V1 = m.ReadU32(c.S1 + 164);
            c.V1 = m.ReadU32(c.V1 + 140);
            m.WriteU32(c.V1 + 24, c.V0);
            c.RA = m.ReadU32(c.SP + 56);
            c.S3 = m.ReadU32(c.SP + 52);
            c.S2 = m.ReadU32(c.SP + 48);
            c.S1 = m.ReadU32(c.SP + 44);
            c.S0 = m.ReadU32(c.SP + 40);
            c.SP = c.SP + 64;
        }

        /// <summary>
        /// Resumes partway through the 0x80013F68 case. Before the call, V1 must hold record[8], A2
        /// must hold record[140], A1 the masked value and S1 the base.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014014_gy2(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            c.A0 = m.ReadU8(c.V1 + 91);
            c.A2 = c.A2 + 28;
            c.RA = 0x80014020;
            MediEvil_game.func_8004A62C(c, m);
            c.V1 = m.ReadU32(c.S1 + 164);
            c.V1 = m.ReadU32(c.V1 + 140);
            m.WriteU32(c.V1 + 24, c.V0);

            func_800140C4(c, m);
        }

        /// <summary>
        /// Resumes after the func_8004A62C call: V1 must hold the record pointer and V0 the result
        /// to store at record[140]+24.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014024_gy2(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            c.V1 = m.ReadU32(c.V1 + 140);
            m.WriteU32(c.V1 + 24, c.V0);

            func_800140C4(c, m);
        }

        /// <summary>
        /// Entry for the 0x80014034 target; it needs S0 = record[144] and the frame from
        /// func_80013D74.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014034(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            c.V0 = 528482304;
            c.A0 = m.ReadU32(c.V0 + 164);
            c.V0 = m.ReadU32(c.A0 + 124);
            c.V0 = (uint)(short)m.ReadU16(c.V0 + 40);
            m.WriteU32(c.SP + 24, c.V0);
            c.V0 = m.ReadU32(c.A0 + 124);
            c.A1 = c.SP + 24;
            c.V0 = (uint)(short)m.ReadU16(c.V0 + 42);
            c.A2 = c.SP + 16;
            m.WriteU32(c.SP + 28, c.V0);
            c.V0 = m.ReadU32(c.A0 + 124);
            c.A3 = 0;
            c.V0 = (uint)(short)m.ReadU16(c.V0 + 44);
            c.A0 = c.A0 + 36;
            m.WriteU32(c.SP + 32, c.V0);
            c.RA = 0x80014080;
            MediEvil_game.func_8003B088(c, m);
            c.RA = 0x80014088;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = m.ReadU16(c.SP + 18);
            c.V0 = c.V0 & 255;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 - 2176;
            c.V1 = c.V1 & 4095;
            m.WriteU16(c.S0, (ushort)c.V1);
            c.RA = m.ReadU32(c.SP + 56);
            c.S3 = m.ReadU32(c.SP + 52);
            c.S2 = m.ReadU32(c.SP + 48);
            c.S1 = m.ReadU32(c.SP + 44);
            c.S0 = m.ReadU32(c.SP + 40);
            c.SP = c.SP + 64;
        }

        /// <summary>
        /// Entry for the 0x800140A4 target: makes the 216 call, then pops the frame of
        /// func_80013D74.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800140A4_gy2(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            c.A0 = 216;
            c.A1 = 1;
            c.RA = 0x800140C4;
            MediEvil_game.func_80048548(c, m);
            c.RA = m.ReadU32(c.SP + 56);
            c.S3 = m.ReadU32(c.SP + 52);
            c.S2 = m.ReadU32(c.SP + 48);
            c.S1 = m.ReadU32(c.SP + 44);
            c.S0 = m.ReadU32(c.SP + 40);
            c.SP = c.SP + 64;
        }

        /// <summary>
        /// Entry for the 0x800140AC target: makes the 218-or-219 call, then pops the frame of
        /// func_80013D74.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800140AC(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            c.RA = 0x800140B4;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 1;
            c.A0 = c.V0 | 218;
            c.A1 = 1;
            c.RA = 0x800140C4;
            MediEvil_game.func_80048548(c, m);
            c.RA = m.ReadU32(c.SP + 56);
            c.S3 = m.ReadU32(c.SP + 52);
            c.S2 = m.ReadU32(c.SP + 48);
            c.S1 = m.ReadU32(c.SP + 44);
            c.S0 = m.ReadU32(c.SP + 40);
            c.SP = c.SP + 64;
        }

        /// <summary>
        /// Restore block alone: reloads RA and S0–S3 from the 64-byte frame of func_80013D74 and
        /// pops it, so it must only run with that frame on the stack.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800140C4(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            c.RA = m.ReadU32(c.SP + 56);
            c.S3 = m.ReadU32(c.SP + 52);
            c.S2 = m.ReadU32(c.SP + 48);
            c.S1 = m.ReadU32(c.SP + 44);
            c.S0 = m.ReadU32(c.SP + 40);
            c.SP = c.SP + 64;
        }

        /// <summary>
        /// Calls func_80048DB8 with 36, record[140]+40, record+16 and record+36. A zero result
        /// changes nothing. Otherwise the result pointer is stored at record[140]+0, the words at
        /// result+36, +40 and +44 are copied to record[144]+4, +8 and +12, and func_80046D74(13, 1)
        /// is called. V0 is always 0 on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800140E0(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            c.SP = c.SP - 32;
            m.WriteU32(c.SP + 20, c.S1);
            c.S1 = 528482304;
            c.V0 = m.ReadU32(c.S1 + 164);
            c.A0 = 36;
            m.WriteU32(c.SP + 24, c.RA);
            m.WriteU32(c.SP + 16, c.S0);
            c.A2 = c.V0 + 16;
            // A3 = record+36 is formed from the 36 already loaded into A0.
            c.A3 = c.V0 + c.A0;
            c.A1 = m.ReadU32(c.V0 + 140);
            c.S0 = m.ReadU32(c.V0 + 144);
            c.A1 = c.A1 + 40;
            c.RA = 0x80014114;
            MediEvil_game.func_80048DB8(c, m);
            c.A0 = c.V0;
            if (c.A0 == 0)
            {
                c.A1 = 1;
            }
            else
            {
                c.A1 = 1;
                // V1 holds the record pointer across the copies, and each copy reloads
                // record[140]->[0] from memory.
                c.V1 = m.ReadU32(c.S1 + 164);
                c.V0 = m.ReadU32(c.V1 + 140);
                m.WriteU32(c.V0, c.A0);
                c.V0 = m.ReadU32(c.V1 + 140);
                c.V0 = m.ReadU32(c.V0);
                c.V0 = m.ReadU32(c.V0 + 36);
                m.WriteU32(c.S0 + 4, c.V0);
                c.V0 = m.ReadU32(c.V1 + 140);
                c.V0 = m.ReadU32(c.V0);
                c.V0 = m.ReadU32(c.V0 + 40);
                m.WriteU32(c.S0 + 8, c.V0);
                c.V0 = m.ReadU32(c.V1 + 140);
                c.V0 = m.ReadU32(c.V0);
                c.V0 = m.ReadU32(c.V0 + 44);
                c.A0 = 13;
                m.WriteU32(c.S0 + 12, c.V0);
                c.RA = 0x8001418C;
                MediEvil_game.func_80046D74(c, m);
            }
            c.RA = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.V0 = 0;
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Compares the signed halfword at record[144] with the one at record[128]+66. When they
        /// match, it calls func_80046D74(14, 1); otherwise it copies the halfword into
        /// record[128]+10 and sets bit 512 in the word at record[128]. V0 is 0 on return either
        /// way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800141A4(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            c.V0 = 528482304;
            c.V0 = m.ReadU32(c.V0 + 164);
            c.SP = c.SP - 24;
            m.WriteU32(c.SP + 16, c.RA);
            c.V1 = m.ReadU32(c.V0 + 144);
            c.A1 = m.ReadU32(c.V0 + 128);
            c.A0 = (uint)(short)m.ReadU16(c.V1);
            c.V0 = (uint)(short)m.ReadU16(c.A1 + 66);
            // V1 keeps the same halfword unsigned for the store, so the same 16 bits are written.
            c.V1 = m.ReadU16(c.V1);
            if (c.A0 != c.V0)
            {
                c.A0 = 14;
            }
            else
            {
                c.A0 = 14;
                c.A1 = 1;
                c.RA = 0x800141D8;
                MediEvil_game.func_80046D74(c, m);
                // Skips the copy and the flag set.
                goto L_800141F0;
            }
            c.V0 = m.ReadU32(c.A1);
            m.WriteU16(c.A1 + 10, (ushort)c.V1);
            c.V0 = c.V0 | 512;
            m.WriteU32(c.A1, c.V0);
        L_800141F0:
            c.RA = m.ReadU32(c.SP + 16);
            c.V0 = 0;
            c.SP = c.SP + 24;
        }
    }
}
