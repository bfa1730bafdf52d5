/*
 * These handlers work on an emulated CPU context and memory. Each one loads a first record pointer
 * from the word at offset 164 of the fixed base 528482304, and most then load a second record from
 * +144 of that first record. They update counters, positions and flag bits in these records and
 * call other routines, passing arguments in A0–A3 and in stack slots from SP+16 up. Most handlers
 * reserve a stack frame, save RA and the saved registers they use, restore them and set V0 to 0
 * before returning. func_800160FC_gy2 has three later entry points that resume its body and need
 * the registers and frame it has already set up.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_gy2
    {
        /// <summary>
        /// Adds the second record's words at +36, +40 and +44 to its words at +52, +56 and +60. It
        /// takes a table word indexed by the first record's halfword at +98 and a global counter,
        /// and counts down the halfword at +32. When that countdown runs out it calls
        /// func_80046D74(7, 1).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015DA8(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 24;
            c.V0 = 528482304;
            c.A0 = 2148401152;
            c.A0 = c.A0 - 11048;
            c.V1 = 2148466688;
            // A1 is the first record; the global word read next is the counter mixed into the
            // table index.
            c.A1 = a.ReadU32(c.V0 + 164);
            c.V1 = a.ReadU32(c.V1 - 4580);
            c.A3 = 0;
            // RA and S0 are saved because func_800485EC is called below and S0 must survive that
            // call.
            a.WriteU32(c.SP + 20, c.RA);
            a.WriteU32(c.SP + 16, c.S0);
            // The index is built from this sign-extended halfword. Example: value 5 and counter
            // 100 give (5*2+100)&63 = 46, then 46*4 = 184 bytes into the table at A0. The &63
            // keeps every index within 64 words.
            c.V0 = (uint)(short)a.ReadU16(c.A1 + 98);
            c.S0 = a.ReadU32(c.A1 + 144);
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 & 63;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V1 = a.ReadU32(c.S0 + 52);
            c.A0 = a.ReadU32(c.S0 + 36);
            // The table word is loaded before A0 is reused, because A0 gets a different value on
            // the next lines.
            c.A1 = a.ReadU32(c.V0);
            c.V0 = a.ReadU32(c.S0 + 56);
            c.A2 = a.ReadU32(c.S0 + 60);
            c.V1 = c.V1 + c.A0;
            // The halfword at +54 is read only after this store, so it reflects the updated word
            // at +52.
            a.WriteU32(c.S0 + 52, c.V1);
            c.A0 = (uint)(short)a.ReadU16(c.S0 + 54);
            c.V1 = a.ReadU32(c.S0 + 40);
            // This is an arithmetic shift, so the sign is kept. Example: 0x5800 becomes 11, and
            // its low byte is stored at +34.
            c.A1 = (uint)((int)c.A1 >> 11);
            a.WriteU8(c.S0 + 34, (byte)c.A1);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.S0 + 56, c.V0);
            c.V0 = a.ReadU32(c.S0 + 44);
            c.V1 = (uint)(short)a.ReadU16(c.S0 + 58);
            c.A2 = c.A2 + c.V0;
            // The second argument is the halfword at +58, read after the +56 store, plus the
            // shifted table value.
            c.A1 = c.V1 + c.A1;
            a.WriteU32(c.S0 + 60, c.A2);
            // The third argument is the new +60 word shifted right by 16 as a signed value.
            c.A2 = (uint)((int)c.A2 >> 16);
            c.RA = 0x80015E3C;
            // Called as func_800485EC(halfword +54, A1, A2, 0).
            MediEvil_game.func_800485EC(c, m);
            c.V0 = a.ReadU16(c.S0 + 32);
            c.V0 = c.V0 - 1;
            a.WriteU16(c.S0 + 32, (ushort)(c.V0 & 0xFFFF));
            // Shifting left by 16 and comparing signed treats the halfword as signed. A count of 1
            // drops to 0, and a count of 0 wraps to 0xFFFF, which reads as -1. Both cases take the
            // else branch.
            c.V0 = c.V0 << 16;
            if ((int)c.V0 > 0)
            {
                c.A0 = 7;
            }
            else
            {
                c.A0 = 7;
                c.A1 = 1;
                c.RA = 0x80015E60;
                MediEvil_game.func_80046D74(c, m);
            }
            c.RA = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.V0 = 0;
            c.SP = c.SP + 24;
        }
        /// <summary>
        /// If the first record's halfword at +98 is below -15, this handler writes 6 to byte +0 of
        /// the second record and calls func_80046D74(2, 1). It then always calls func_800164D4 and,
        /// on some counter values, func_80023058.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015E74(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 32;
            a.WriteU32(c.SP + 20, c.S1);
            // S1 holds the base across the calls because it is a saved register.
            c.S1 = 528482304;
            c.V1 = a.ReadU32(c.S1 + 164);
            a.WriteU32(c.SP + 24, c.RA);
            a.WriteU32(c.SP + 16, c.S0);
            c.V0 = (uint)(short)a.ReadU16(c.V1 + 98);
            c.S0 = a.ReadU32(c.V1 + 144);
            // Example: a halfword of -16 sets V0 to 1 and runs the else branch, while -15 skips
            // it.
            c.V0 = (uint)((int)c.V0 < -15 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = 6;
            }
            else
            {
                c.V0 = 6;
                a.WriteU8(c.S0, (byte)c.V0);
                c.A0 = 2;
                c.A1 = 1;
                c.RA = 0x80015EB0;
                MediEvil_game.func_80046D74(c, m);
            }
            // The arguments for func_800164D4 are built here. A0 is the second record's word at
            // +4, and A1 is the second record plus 12. A2 is 4294967226, which is -70 as a signed
            // word. A3 is the word reached through first+116, then +8, then +20, plus 16.
            c.V0 = a.ReadU32(c.S1 + 164);
            c.V0 = a.ReadU32(c.V0 + 116);
            // From here on S1 holds second+12 instead of the base, so it can be passed again after
            // the call.
            c.S1 = c.S0 + 12;
            c.V0 = a.ReadU32(c.V0 + 8);
            c.A1 = c.S1;
            c.V0 = a.ReadU32(c.V0 + 20);
            c.A2 = 4294967226;
            c.A3 = a.ReadU32(c.V0);
            c.A0 = a.ReadU32(c.S0 + 4);
            c.A3 = c.A3 + 16;
            c.RA = 0x80015EE0;
            func_800164D4(c, m);
            c.V0 = 2148466688;
            c.V0 = a.ReadU32(c.V0 - 4580);
            // func_80023058(25, second+12) runs only when the low two bits of the global counter
            // are all zero.
            c.V0 = c.V0 & 3;
            if (c.V0 != 0)
            {
                c.A0 = 25;
            }
            else
            {
                c.A0 = 25;
                c.A1 = c.S1;
                c.RA = 0x80015F00;
                MediEvil_game.func_80023058(c, m);
            }
            c.RA = a.ReadU32(c.SP + 24);
            c.S1 = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.V0 = 0;
            c.SP = c.SP + 32;
        }
        /// <summary>
        /// Each call steps two byte counters in the second record and lowers the first record's
        /// word at +40 by a growing amount. Once that word falls to the second record's word at +16
        /// or below, it runs a chain of set-up calls. It then calls func_800164D4 and func_80023058
        /// as func_80015E74 does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015F18(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 40;
            a.WriteU32(c.SP + 28, c.S1);
            c.S1 = 528482304;
            c.V0 = a.ReadU32(c.S1 + 164);
            a.WriteU32(c.SP + 32, c.RA);
            a.WriteU32(c.SP + 24, c.S0);
            c.S0 = a.ReadU32(c.V0 + 144);
            c.V0 = a.ReadU8(c.S0);
            c.V0 = c.V0 - 1;
            a.WriteU8(c.S0, (byte)(c.V0 & 0xFF));
            // The shift by 24 makes the byte test signed, so decrementing a 0 gives 0xFF, which
            // reads as negative. From a stored 6, the byte runs 5 down to 0, and on the seventh
            // call it resets to 6 with byte +1 cleared.
            c.V0 = c.V0 << 24;
            if ((int)c.V0 >= 0)
            {
                c.V0 = 6;
            }
            else
            {
                c.V0 = 6;
                a.WriteU8(c.S0, (byte)c.V0);
                a.WriteU8(c.S0 + 1, (byte)0);
            }
            c.V0 = a.ReadU8(c.S0 + 1);
            c.A3 = 0;
            // Byte +1 grows by 4 per call and wraps at 256 through the byte store. Example: after
            // a reset, the amounts subtracted are 4, 8, 12 and so on.
            c.V0 = c.V0 + 4;
            a.WriteU8(c.S0 + 1, (byte)c.V0);
            c.V0 = a.ReadU32(c.S1 + 164);
            c.V1 = a.ReadU8(c.S0 + 1);
            c.A0 = a.ReadU32(c.V0 + 36);
            c.A1 = a.ReadU32(c.V0 + 40);
            c.A2 = a.ReadU32(c.V0 + 44);
            c.A1 = c.A1 - c.V1;
            a.WriteU32(c.V0 + 40, c.A1);
            c.RA = 0x80015F8C;
            // Called as func_800485EC with the first record's words at +36, the updated +40 and
            // +44, and A3 = 0.
            MediEvil_game.func_800485EC(c, m);
            c.V0 = a.ReadU32(c.S1 + 164);
            c.V1 = a.ReadU32(c.V0 + 40);
            c.V0 = a.ReadU32(c.S0 + 16);
            // A signed compare. The block below runs only when the second record's +16 word is not
            // below the first record's +40 word.
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = 528482304;
            }
            else
            {
                c.V0 = 528482304;
                c.RA = 0x80015FB4;
                MediEvil_game.func_800A43B8(c, m);
                // These steps compute the signed remainder of the returned value divided by 2,
                // rounding toward zero. Example: 7 gives 1; -7 gives -7 - (-6) = -1, which &255
                // turns into 255.
                c.V1 = c.V0 >> 31;
                c.V1 = c.V0 + c.V1;
                c.V1 = (uint)((int)c.V1 >> 1);
                c.V1 = c.V1 << 1;
                c.V0 = c.V0 - c.V1;
                c.A1 = c.V0 & 255;
                c.V0 = a.ReadU32(c.S1 + 164);
                // Arguments for func_80043434: A0 is the second record's halfword at +2, and A1 is
                // the parity byte. A2 and A3 are the low halfwords of the first record's +36 and
                // +40. The stack slots take its +44 halfword and the +66 halfword of the record at
                // first+128.
                c.A0 = a.ReadU16(c.S0 + 2);
                c.V1 = a.ReadU16(c.V0 + 44);
                c.A2 = a.ReadU16(c.V0 + 36);
                c.A3 = a.ReadU16(c.V0 + 40);
                a.WriteU32(c.SP + 16, c.V1);
                c.V0 = a.ReadU32(c.V0 + 128);
                c.V0 = a.ReadU16(c.V0 + 66);
                a.WriteU32(c.SP + 20, c.V0);
                c.RA = 0x80015FF8;
                MediEvil_game.func_80043434(c, m);
                c.RA = 0x80016000;
                MediEvil_game.func_800434EC(c, m);
                c.A0 = c.V0;
                c.A2 = a.ReadU32(c.S1 + 164);
                c.A1 = 1;
                // The result of func_800434EC is kept at second+8. func_800160FC_gy2 and
                // func_800161A0 read that record through this slot.
                a.WriteU32(c.S0 + 8, c.A0);
                c.RA = 0x80016014;
                MediEvil_game.func_8003BDA0(c, m);
                c.A0 = 3;
                c.A1 = 1;
                c.RA = 0x80016020;
                MediEvil_game.func_80046D74(c, m);
                c.A0 = 226;
                c.A1 = 1;
                c.RA = 0x8001602C;
                MediEvil_game.func_80048548(c, m);
                c.A1 = a.ReadU32(c.S1 + 164);
                c.V1 = a.ReadU32(c.A1 + 116);
                c.V0 = a.ReadU16(c.V1 + 36);
                // The mask 65471 clears only the bit with value 64, the same bit that
                // func_800161A0 sets.
                c.V0 = c.V0 & 65471;
                a.WriteU16(c.V1 + 36, (ushort)(c.V0 & 0xFFFF));
                c.V0 = a.ReadU32(c.A1 + 76);
                // Sets the bit with value 32768 in the first record's word at +76.
                c.V0 = c.V0 | 32768;
                a.WriteU32(c.A1 + 76, c.V0);
                c.A0 = a.ReadU32(c.S0 + 28);
                if (c.A0 == 0)
                {
                    c.V0 = 528482304;
                }
                else
                {
                    // A1 still holds the first record here, loaded just after the func_80048546
                    // call, and A2 is the record stored at second+8.
                    c.V0 = 528482304;
                    c.A2 = a.ReadU32(c.S0 + 8);
                    c.RA = 0x80016078;
                    MediEvil_game.func_8008F10C(c, m);
                    c.V0 = 528482304;
                }
            }
            c.V1 = a.ReadU32(c.V0 + 164);
            // The default third argument is -70. It becomes 70 when halfword +98 is below -7, for
            // example at -8.
            c.A2 = 4294967226;
            c.V0 = (uint)(short)a.ReadU16(c.V1 + 98);
            c.V0 = (uint)((int)c.V0 < -7 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.S1 = c.S0 + 12;
            }
            else
            {
                c.S1 = c.S0 + 12;
                c.A2 = 70;
            }
            c.V0 = a.ReadU32(c.V1 + 116);
            c.V0 = a.ReadU32(c.V0 + 8);
            c.V0 = a.ReadU32(c.V0 + 20);
            c.A1 = c.S1;
            c.A3 = a.ReadU32(c.V0);
            c.A0 = a.ReadU32(c.S0 + 4);
            c.A3 = c.A3 + 16;
            c.RA = 0x800160C4;
            func_800164D4(c, m);
            c.V0 = 2148466688;
            c.V0 = a.ReadU32(c.V0 - 4580);
            c.V0 = c.V0 & 3;
            if (c.V0 != 0)
            {
                c.A0 = 25;
            }
            else
            {
                c.A0 = 25;
                c.A1 = c.S1;
                c.RA = 0x800160E4;
                MediEvil_game.func_80023058(c, m);
            }
            c.RA = a.ReadU32(c.SP + 32);
            c.S1 = a.ReadU32(c.SP + 28);
            c.S0 = a.ReadU32(c.SP + 24);
            c.V0 = 0;
            c.SP = c.SP + 40;
        }
        /// <summary>
        /// If the signed byte at +54 of the record in second+8 is negative, this handler calls
        /// func_80046D74(6, 1). Then, if the signed byte at +92 of the record at first+116 equals
        /// 16, it calls func_80046D74(4, 1). Otherwise it calls func_800485EC with that record's
        /// words at +36, +40 and +44 and A3 = 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800160FC_gy2(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 32;
            a.WriteU32(c.SP + 20, c.S1);
            c.S1 = 528482304;
            c.V0 = a.ReadU32(c.S1 + 164);
            a.WriteU32(c.SP + 24, c.RA);
            a.WriteU32(c.SP + 16, c.S0);
            c.S0 = a.ReadU32(c.V0 + 144);
            c.V0 = a.ReadU32(c.S0 + 8);
            // Sign extension makes stored byte values 128–255 count as negative.
            c.V0 = (uint)(sbyte)a.ReadU8(c.V0 + 54);
            if ((int)c.V0 >= 0)
            {
                c.A0 = 6;
            }
            else
            {
                c.A0 = 6;
                c.A1 = 1;
                c.RA = 0x8001613C;
                MediEvil_game.func_80046D74(c, m);
            }
            c.V0 = a.ReadU32(c.S1 + 164);
            c.V0 = a.ReadU32(c.V0 + 116);
            c.V1 = (uint)(sbyte)a.ReadU8(c.V0 + 92);
            c.V0 = 16;
            if (c.V1 != c.V0)
            {
                c.A0 = 4;
                c.V0 = a.ReadU32(c.S0 + 8);
                c.A0 = a.ReadU32(c.V0 + 36);
                c.A1 = a.ReadU32(c.V0 + 40);
                c.A2 = a.ReadU32(c.V0 + 44);
                c.A3 = 0;
                c.RA = 0x80016188;
                MediEvil_game.func_800485EC(c, m);
            }
            else
            {
                c.A0 = 4;
                c.A1 = 1;
                c.RA = 0x80016164;
                MediEvil_game.func_80046D74(c, m);
            }
            c.RA = a.ReadU32(c.SP + 24);
            c.S1 = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.V0 = 0;
            c.SP = c.SP + 32;
        }
        /// <summary>
        /// This entry point resumes the same body but reserves no frame and does not save S1. It
        /// needs S1 to hold the base and SP already lowered by 32 with S1 saved at SP+20, as
        /// func_800160FC_gy2 arranges. It then saves RA and S0 itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80016108_gy2(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = a.ReadU32(c.S1 + 164);
            a.WriteU32(c.SP + 24, c.RA);
            a.WriteU32(c.SP + 16, c.S0);
            c.S0 = a.ReadU32(c.V0 + 144);
            c.V0 = a.ReadU32(c.S0 + 8);
            c.V0 = (uint)(sbyte)a.ReadU8(c.V0 + 54);
            if ((int)c.V0 >= 0)
            {
                c.A0 = 6;
            }
            else
            {
                c.A0 = 6;
                c.A1 = 1;
                c.RA = 0x8001613C;
                MediEvil_game.func_80046D74(c, m);
            }
            c.V0 = a.ReadU32(c.S1 + 164);
            c.V0 = a.ReadU32(c.V0 + 116);
            c.V1 = (uint)(sbyte)a.ReadU8(c.V0 + 92);
            c.V0 = 16;
            if (c.V1 != c.V0)
            {
                c.A0 = 4;
                c.V0 = a.ReadU32(c.S0 + 8);
                c.A0 = a.ReadU32(c.V0 + 36);
                c.A1 = a.ReadU32(c.V0 + 40);
                c.A2 = a.ReadU32(c.V0 + 44);
                c.A3 = 0;
                c.RA = 0x80016188;
                MediEvil_game.func_800485EC(c, m);
            }
            else
            {
                c.A0 = 4;
                c.A1 = 1;
                c.RA = 0x80016164;
                MediEvil_game.func_80046D74(c, m);
            }
            c.RA = a.ReadU32(c.SP + 24);
            c.S1 = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.V0 = 0;
            c.SP = c.SP + 32;
        }
        /// <summary>
        /// This entry point starts at the sign test. It needs V0 to hold the sign-extended +54
        /// byte, S0 the second record and S1 the base. RA, S0 and S1 must already be saved at
        /// SP+24, SP+16 and SP+20 of a 32-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001612C_gy2(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            if ((int)c.V0 >= 0)
            {
                c.A0 = 6;
            }
            else
            {
                c.A0 = 6;
                c.A1 = 1;
                c.RA = 0x8001613C;
                MediEvil_game.func_80046D74(c, m);
            }
            c.V0 = a.ReadU32(c.S1 + 164);
            c.V0 = a.ReadU32(c.V0 + 116);
            c.V1 = (uint)(sbyte)a.ReadU8(c.V0 + 92);
            c.V0 = 16;
            if (c.V1 != c.V0)
            {
                c.A0 = 4;
                c.V0 = a.ReadU32(c.S0 + 8);
                c.A0 = a.ReadU32(c.V0 + 36);
                c.A1 = a.ReadU32(c.V0 + 40);
                c.A2 = a.ReadU32(c.V0 + 44);
                c.A3 = 0;
                c.RA = 0x80016188;
                MediEvil_game.func_800485EC(c, m);
            }
            else
            {
                c.A0 = 4;
                c.A1 = 1;
                c.RA = 0x80016164;
                MediEvil_game.func_80046D74(c, m);
            }
            c.RA = a.ReadU32(c.SP + 24);
            c.S1 = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.V0 = 0;
            c.SP = c.SP + 32;
        }
        /// <summary>
        /// This entry point needs A0–A2 loaded as on the not-16 path and the 32-byte frame in
        /// place. It makes the func_800485EC call and then unwinds that frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80016180_gy2(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.A3 = 0;
            c.RA = 0x80016188;
            MediEvil_game.func_800485EC(c, m);
            c.RA = a.ReadU32(c.SP + 24);
            c.S1 = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.V0 = 0;
            c.SP = c.SP + 32;
        }
        /// <summary>
        /// Like func_800160FC_gy2, this handler checks the sign byte first. It then sets the flag
        /// bit 64 that func_80015F18 clears and, if the record in second+8 has a nonzero word at
        /// +128, calls func_8003C74C. Finally it calls func_80046D74(5, 1) and clears a bit in a
        /// record reached through first+124.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800161A0(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 40;
            a.WriteU32(c.SP + 28, c.S1);
            c.S1 = 528482304;
            c.V0 = a.ReadU32(c.S1 + 164);
            a.WriteU32(c.SP + 32, c.RA);
            a.WriteU32(c.SP + 24, c.S0);
            c.S0 = a.ReadU32(c.V0 + 144);
            c.V0 = a.ReadU32(c.S0 + 8);
            c.V0 = (uint)(sbyte)a.ReadU8(c.V0 + 54);
            if ((int)c.V0 >= 0)
            {
                c.A0 = 6;
            }
            else
            {
                c.A0 = 6;
                c.A1 = 1;
                c.RA = 0x800161E0;
                MediEvil_game.func_80046D74(c, m);
            }
            c.A0 = a.ReadU32(c.S1 + 164);
            c.V1 = a.ReadU32(c.A0 + 116);
            c.V0 = a.ReadU16(c.V1 + 36);
            c.V0 = c.V0 | 64;
            a.WriteU16(c.V1 + 36, (ushort)(c.V0 & 0xFFFF));
            c.V0 = a.ReadU32(c.S0 + 8);
            c.V0 = a.ReadU32(c.V0 + 128);
            if (c.V0 == 0)
            {
                c.V0 = 1;
            }
            else
            {
                c.V0 = 1;
                // A0 still holds the first record here; its signed halfwords at +20, +26 and +32
                // become A1–A3, and stack slots SP+16 and SP+20 get 1 and 0.
                c.A1 = (uint)(short)a.ReadU16(c.A0 + 20);
                c.A2 = (uint)(short)a.ReadU16(c.A0 + 26);
                c.A3 = (uint)(short)a.ReadU16(c.A0 + 32);
                a.WriteU32(c.SP + 16, c.V0);
                a.WriteU32(c.SP + 20, 0);
                // A0 is replaced by the record in second+8 only after the three halfwords have
                // been read.
                c.A0 = a.ReadU32(c.S0 + 8);
                c.RA = 0x80016238;
                MediEvil_game.func_8003C74C(c, m);
            }
            c.A0 = 5;
            c.A1 = 1;
            c.RA = 0x80016244;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = a.ReadU32(c.S1 + 164);
            c.V0 = a.ReadU32(c.V0 + 124);
            c.A0 = a.ReadU32(c.V0 + 4);
            c.V1 = a.ReadU16(c.A0 + 78);
            // The mask 65531 clears only the bit with value 4 of the halfword at +78 in the record
            // at (first+124)+4.
            c.V1 = c.V1 & 65531;
            a.WriteU16(c.A0 + 78, (ushort)(c.V1 & 0xFFFF));
            c.RA = a.ReadU32(c.SP + 32);
            c.S1 = a.ReadU32(c.SP + 28);
            c.S0 = a.ReadU32(c.SP + 24);
            c.V0 = 0;
            c.SP = c.SP + 40;
        }
        /// <summary>
        /// Advances the halfword at +64 of the record at first+128 by 146, keeping it in 0–4095.
        /// Example: 4000 + 146 = 4146, which &amp;4095 gives 50.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80016284(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304;
            c.A1 = a.ReadU32(c.V0 + 164);
            c.SP = c.SP - 24;
            a.WriteU32(c.SP + 16, c.RA);
            c.V1 = a.ReadU32(c.A1 + 128);
            c.V0 = a.ReadU16(c.V1 + 64);
            c.V0 = c.V0 + 146;
            c.V0 = c.V0 & 4095;
            a.WriteU16(c.V1 + 64, (ushort)(c.V0 & 0xFFFF));
            c.A0 = a.ReadU32(c.A1 + 128);
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 64);
            // Because of the 12-bit mask the value is never negative. Values 0–1023 call
            // func_800A7C4C(record+64, first+16), and values 1024–4095 call func_80046D74(6, 1).
            c.V0 = (uint)((int)c.V0 < 1024 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.A0 = c.A0 + 64;
                c.A0 = 6;
                c.A1 = 1;
                c.RA = 0x800162E8;
                MediEvil_game.func_80046D74(c, m);
            }
            else
            {
                c.A0 = c.A0 + 64;
                c.A1 = c.A1 + 16;
                c.RA = 0x800162D4;
                MediEvil_game.func_800A7C4C(c, m);
            }
            c.RA = a.ReadU32(c.SP + 16);
            c.V0 = 0;
            c.SP = c.SP + 24;
        }
        /// <summary>
        /// Calls func_80048214, then calls func_800A4B5C with the second record's word at +4 when
        /// that word is nonzero. S0 keeps the second record across the first call, and this handler
        /// does not set V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800162F8(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304;
            c.V0 = a.ReadU32(c.V0 + 164);
            c.SP = c.SP - 24;
            a.WriteU32(c.SP + 20, c.RA);
            a.WriteU32(c.SP + 16, c.S0);
            c.S0 = a.ReadU32(c.V0 + 144);
            c.RA = 0x80016318;
            MediEvil_game.func_80048214(c, m);
            c.A0 = a.ReadU32(c.S0 + 4);
            if (c.A0 != 0)
            {
                c.RA = 0x80016330;
                MediEvil_game.func_800A4B5C(c, m);
            }
            c.RA = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
        /// <summary>
        /// The handler branches on the first record's halfword at +98, the same field func_80015E74
        /// and func_80015F18 compare with -15 and -7. When it is zero, this handler flags a record,
        /// fires several calls and then decrements the field. When it is nonzero, it may call
        /// func_8004847C.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80016340(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304;
            c.A0 = a.ReadU32(c.V0 + 164);
            c.SP = c.SP - 56;
            a.WriteU32(c.SP + 52, c.RA);
            a.WriteU32(c.SP + 48, c.S0);
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 98);
            if (c.V0 == 0)
            {
                c.V0 = a.ReadU32(c.A0 + 132);
                if (c.V0 != 0)
                {
                    // The record to flag comes through the +116 chain when +116 is nonzero, and
                    // otherwise through the word at (first+112)+4. In both cases the bit with
                    // value 16 is set in its halfword at +14, and the record goes to func_8003BAF0
                    // in A0.
                    c.V0 = a.ReadU32(c.A0 + 116);
                    if (c.V0 != 0)
                    {
                        c.V0 = a.ReadU32(c.V0 + 8);
                        c.V0 = a.ReadU32(c.V0 + 20);
                        c.V1 = a.ReadU32(c.V0);
                        c.V0 = a.ReadU16(c.V1 + 14);
                        c.V0 = c.V0 | 16;
                        a.WriteU16(c.V1 + 14, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = a.ReadU32(c.A0 + 116);
                        c.V0 = a.ReadU32(c.V0 + 8);
                        c.V0 = a.ReadU32(c.V0 + 20);
                        c.A0 = a.ReadU32(c.V0);
                    }
                    else
                    {
                        c.V0 = a.ReadU32(c.A0 + 112);
                        c.V1 = a.ReadU32(c.V0 + 4);
                        c.V0 = a.ReadU16(c.V1 + 14);
                        c.V0 = c.V0 | 16;
                        a.WriteU16(c.V1 + 14, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = a.ReadU32(c.A0 + 112);
                        c.A0 = a.ReadU32(c.V0 + 4);
                    }
                    c.RA = 0x80016404;
                    MediEvil_game.func_8003BAF0(c, m);
                    c.A0 = 2;
                    c.A1 = c.SP + 24;
                    c.A2 = 15;
                    // The three bytes at SP+24 are zeroed before their address is passed as A1 to
                    // func_8004B54C(2, SP+24, 15).
                    a.WriteU8(c.SP + 26, (byte)0);
                    a.WriteU8(c.SP + 25, (byte)0);
                    a.WriteU8(c.SP + 24, (byte)0);
                    c.RA = 0x80016420;
                    MediEvil_game.func_8004B54C(c, m);
                }
                c.A0 = 227;
                c.A1 = 1;
                c.RA = 0x8001642C;
                MediEvil_game.func_80048548(c, m);
                // This builds the block at SP+32 for func_80055A70: bytes 1, 2, 1 and 0, then the
                // word 0xFFFFFFFF at +36 and the bytes 64, 64, 64 at +40. A0 is the first record,
                // A1 the block, A2 0, A3 first+16, and 1 goes in the stack slot at SP+16.
                c.A1 = c.SP + 32;
                c.A2 = 0;
                c.V1 = 1;
                c.S0 = 528482304;
                c.A0 = a.ReadU32(c.S0 + 164);
                c.V0 = 2;
                a.WriteU8(c.SP + 33, (byte)c.V0);
                c.V0 = uint.MaxValue;
                a.WriteU32(c.SP + 36, c.V0);
                c.V0 = 64;
                a.WriteU8(c.SP + 40, (byte)c.V0);
                a.WriteU8(c.SP + 41, (byte)c.V0);
                a.WriteU8(c.SP + 42, (byte)c.V0);
                c.V0 = 1;
                a.WriteU8(c.SP + 32, (byte)c.V1);
                a.WriteU8(c.SP + 34, (byte)c.V1);
                a.WriteU8(c.SP + 35, (byte)0);
                a.WriteU32(c.SP + 16, c.V0);
                c.A3 = c.A0 + 16;
                c.RA = 0x8001647C;
                MediEvil_game.func_80055A70(c, m);
                c.V1 = a.ReadU32(c.S0 + 164);
                c.V0 = a.ReadU16(c.V1 + 98);
                // Decrementing from 0 stores 65535, which reads as -1 as a signed halfword. The
                // next call therefore takes the nonzero branch.
                c.V0 = c.V0 - 1;
                a.WriteU16(c.V1 + 98, (ushort)(c.V0 & 0xFFFF));
            }
            else
            {
                bool skip = false;
                // func_8004847C(first record, 3) runs when the word at +132 is zero or when it
                // points to a byte equal to 3. Any other byte value skips the call.
                c.V0 = a.ReadU32(c.A0 + 132);
                if (c.V0 != 0)
                {
                    c.V1 = a.ReadU8(c.V0);
                    c.V0 = 3;
                    skip = c.V1 != c.V0;
                }
                if (!skip)
                {
                    c.A1 = 3;
                    c.RA = 0x800164C0;
                    MediEvil_game.func_8004847C(c, m);
                }
            }
            c.RA = a.ReadU32(c.SP + 52);
            c.S0 = a.ReadU32(c.SP + 48);
            c.V0 = 0;
            c.SP = c.SP + 56;
        }
    }
}
