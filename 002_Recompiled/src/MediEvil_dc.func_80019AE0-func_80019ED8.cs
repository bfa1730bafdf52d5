/*
 * Handlers that update the object whose pointer is stored at address 0x1f8000a4 (called P below)
 * and the records it links to in emulated memory, using CpuContext register fields as their
 * arguments and results. Each of the first eight handlers changes a few fields of P or its linked
 * records and then runs the same closing sequence: it clears word 0x18 of the record at *(P+0x8c),
 * calls func_800A43B8, and calls func_80048548 with 0xc1 and 1 only when the low two bits of that
 * result are zero. Those eight handlers set up no stack frame of their own, yet they finish by
 * reloading RA and S0 from SP+0x24 and SP+0x20 and adding 40 to SP, so SP must already point at a
 * 40-byte frame holding those values. func_80019ED8 reads word 0x18 of that same record to choose
 * between func_8004A184 and func_8004A2E0, so a handler that has cleared it steers the next run
 * toward func_8004A184.
 */
using System.Runtime.CompilerServices;
using ZalriVel.UI;
using ZalriVel.UI.BigPicture;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using Hexa.NET.ImGui;

namespace Recompiled
{
    public static partial class MediEvil_dc
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80019AE0(CpuContext c, IMemory mem)
        {
            // Every memory access goes through PSMemory, so the IMemory passed in must be a
            // PSMemory or the cast throws InvalidCastException.
            PSMemory m = (PSMemory)mem;
            c.V0 = 0x1f800000;
            // A0 holds P and still holds it when func_8003C74C is called below.
            c.A0 = m.ReadU32(0x1f8000a4);
            // 0xffffc950 is -14000 read as a signed 32-bit value.
            c.A2 = 0xffffc950;
            c.A1 = (uint)(short)m.ReadU16(0x14 + c.A0);
            c.A3 = (uint)(short)m.ReadU16(0x20 + c.A0);
            c.V0 = m.ReadU32(0x50 + c.A0);
            // Both halfwords are sign-extended before doubling, so 0xFFFE (-2) becomes 0xFFFFFFFC
            // (-4).
            c.A1 = c.A1 << 1;
            c.A3 = c.A3 << 1;
            // Sets the 0x10 and 0x800 bits of P's word at 0x50 and keeps all other bits.
            c.V0 = c.V0 | 0x810;
            m.WriteU32(0x50 + c.A0, c.V0);
            c.V0 = 1;
            // Writes 1 into the stack slots at SP+0x10 and SP+0x14, which are the outgoing
            // argument slots after A0 to A3 under the MIPS calling convention.
            m.WriteU32(0x10 + c.SP, c.V0);
            m.WriteU32(0x14 + c.SP, c.V0);
            // RA is set to the emulated return address before each call, so the callee can save or
            // use it.
            c.RA = 0x80019b18;
            MediEvil_game.func_8003C74C(c, mem);
            c.A0 = 0xc6;
            c.A1 = 1;
            c.RA = 0x80019b24;
            // This call passes 0xc6 and 1. The closing sequence below passes 0xc1 and 1 to the
            // same function.
            MediEvil_game.func_80048548(c, mem);
            c.V0 = 0x1f800000;
            c.V0 = m.ReadU32(0x1f8000a4);
            c.V0 = m.ReadU32(0x8c + c.V0);
            // Start of the closing sequence shared by the first eight handlers. P is reloaded
            // because the calls above may have changed register fields, and word 0x18 of the
            // record at P+0x8c is cleared.
            m.WriteU32(0x18 + c.V0, 0);
            c.RA = 0x80019d6c;
            MediEvil_game.func_800A43B8(c, mem);
            // Keeps the low two bits of func_800A43B8's result. For example, 8 gives 0 and leads
            // to the call, while 5 gives 1 and skips it.
            c.V0 = c.V0 & 3;
            if (c.V0 != 0)
            {
                // Only A0 is set on this branch, and no call is made.
                c.A0 = 0xc1;
            }
            else
            {
                c.A0 = 0xc1;
                c.A1 = 1;
                c.RA = 0x80019d80;
                MediEvil_game.func_80048548(c, mem);
            }
            // Restores RA and S0 from a frame this method did not allocate, then releases those 40
            // bytes.
            c.RA = m.ReadU32(0x24 + c.SP);
            c.S0 = m.ReadU32(0x20 + c.SP);
            c.SP = c.SP + 40;
        }
        /// <summary>
        /// Stores 120 as the halfword at P+0x62, then runs the shared closing sequence.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80019B2C(CpuContext c, IMemory mem)
        {
            PSMemory m = (PSMemory)mem;
            c.V0 = 0x1f800000;
            c.V1 = m.ReadU32(0x1f8000a4);
            c.V0 = 120;
            m.WriteU16(0x62 + c.V1, (ushort)(c.V0));
            c.V0 = 0x1f800000;
            c.V0 = m.ReadU32(0x1f8000a4);
            c.V0 = m.ReadU32(0x8c + c.V0);
            m.WriteU32(0x18 + c.V0, 0);
            c.RA = 0x80019d6c;
            MediEvil_game.func_800A43B8(c, mem);
            c.V0 = c.V0 & 3;
            if (c.V0 != 0)
            {
                c.A0 = 0xc1;
            }
            else
            {
                c.A0 = 0xc1;
                c.A1 = 1;
                c.RA = 0x80019d80;
                MediEvil_game.func_80048548(c, mem);
            }
            c.RA = m.ReadU32(0x24 + c.SP);
            c.S0 = m.ReadU32(0x20 + c.SP);
            c.SP = c.SP + 40;
        }
        /// <summary>
        /// Calls func_8003B088, then reads the halfword at SP+0x1a, moves it by 1024 up or down,
        /// wraps it to 12 bits and stores the result on the record at P+0x8c.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80019B3C(CpuContext c, IMemory mem)
        {
            PSMemory m = (PSMemory)mem;
            // A2 passes the address SP+0x18, and the halfword at SP+0x1a is read after the call.
            c.A2 = 0x18 + c.SP;
            c.A3 = 0;
            c.V0 = 0x800f0000;
            c.S0 = 0x1f800000;
            // 0x800f0000 - 0x24c4 is address 0x800edb3c. The pointer stored there, read at field
            // 0x530 and offset by 36, becomes A0.
            c.V0 = m.ReadU32(c.V0 - 0x24c4);
            // S0 is 0x1f800000, so 0xa4 + S0 reads the same pointer P used by the other handlers.
            // A1 becomes P + 36.
            c.A1 = m.ReadU32(0xa4 + c.S0);
            c.A0 = m.ReadU32(0x530 + c.V0);
            c.A1 = c.A1 + 36;
            c.A0 = c.A0 + 36;
            c.RA = 0x80019b64;
            MediEvil_game.func_8003B088(c, mem);
            c.RA = 0x80019b6c;
            MediEvil_game.func_800A43B8(c, mem);
            // Bit 0 of func_800A43B8's result picks the direction: when it is set, 1024 is
            // subtracted, and when it is clear, 1024 is added.
            c.V0 = c.V0 & 1;
            if (c.V0 != 0)
            {
                c.V0 = m.ReadU16(0x1a + c.SP);
                c.V1 = m.ReadU32(0xa4 + c.S0);
                c.V0 = c.V0 - 1024;
            }
            else
            {
                c.V0 = m.ReadU16(0x1a + c.SP);
                c.V1 = m.ReadU32(0xa4 + c.S0);
                c.V0 = c.V0 + 1024;
            }
            c.V1 = m.ReadU32(0x8c + c.V1);
            // Masking with 0xfff wraps the value into 0 to 4095. For example, 3840 + 1024 = 4864
            // becomes 768, and 200 - 1024 wraps to 0xFFFFFD48, which becomes 3400.
            c.V0 = c.V0 & 0xfff;
            m.WriteU16(0x4e + c.V1, (ushort)(c.V0));
            c.V0 = 0x1f800000;
            c.V0 = m.ReadU32(0x1f8000a4);
            c.V0 = m.ReadU32(0x8c + c.V0);
            m.WriteU32(0x18 + c.V0, 0);
            c.RA = 0x80019d6c;
            MediEvil_game.func_800A43B8(c, mem);
            c.V0 = c.V0 & 3;
            if (c.V0 != 0)
            {
                c.A0 = 0xc1;
            }
            else
            {
                c.A0 = 0xc1;
                c.A1 = 1;
                c.RA = 0x80019d80;
                MediEvil_game.func_80048548(c, mem);
            }
            c.RA = m.ReadU32(0x24 + c.SP);
            c.S0 = m.ReadU32(0x20 + c.SP);
            c.SP = c.SP + 40;
        }
        /// <summary>
        /// Adjusts P's flag fields and sets three bytes of a record reached through P+0x74, then
        /// runs the shared closing sequence.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80019BA4(CpuContext c, IMemory mem)
        {
            PSMemory m = (PSMemory)mem;
            c.A1 = 0x1f800000;
            c.A0 = m.ReadU32(0x1f8000a4);
            c.V0 = m.ReadU32(0x50 + c.A0);
            c.V1 = m.ReadU8(0x34 + c.A0);
            c.V0 = c.V0 | 0x810;
            m.WriteU32(0x50 + c.A0, c.V0);
            c.V0 = m.ReadU32(0x54 + c.A0);
            // Masking with 0xf3 clears bits 2 and 3 (mask 0x0c) of the byte at P+0x34 and keeps
            // the rest.
            c.V1 = c.V1 & 0xf3;
            m.WriteU8(0x34 + c.A0, (byte)(c.V1));
            c.V1 = m.ReadU32(0x1f8000a4);
            // Sets bits 0x8000 and 0x8 in P's word at 0x54.
            c.V0 = c.V0 | 0x8008;
            m.WriteU32(0x54 + c.A0, c.V0);
            // Follows the pointer chain *(*(*(*(P+0x74)+8)+0x14)+0) to the record whose bytes at
            // 0x10, 0x11 and 0x12 are each set to 0x14 (20).
            c.V0 = m.ReadU32(0x74 + c.V1);
            c.V0 = m.ReadU32(0x8 + c.V0);
            c.V0 = m.ReadU32(0x14 + c.V0);
            c.V0 = m.ReadU32(0 + c.V0);
            c.V1 = 0x14;
            m.WriteU8(0x10 + c.V0, (byte)(c.V1));
            // V0 is moved to the first of the three bytes, so the next two stores use offsets 1
            // and 2.
            c.V0 = 0x10 + c.V0;
            m.WriteU8(0x01 + c.V0, (byte)(c.V1));
            m.WriteU8(0x02 + c.V0, (byte)(c.V1));
            c.V0 = 0x1f800000;
            c.V0 = m.ReadU32(0x1f8000a4);
            c.V0 = m.ReadU32(0x8c + c.V0);
            m.WriteU32(0x18 + c.V0, 0);
            c.RA = 0x80019d6c;
            MediEvil_game.func_800A43B8(c, mem);
            c.V0 = c.V0 & 3;
            if (c.V0 != 0)
            {
                c.A0 = 0xc1;
            }
            else
            {
                c.A0 = 0xc1;
                c.A1 = 1;
                c.RA = 0x80019d80;
                MediEvil_game.func_80048548(c, mem);
            }
            c.RA = m.ReadU32(0x24 + c.SP);
            c.S0 = m.ReadU32(0x20 + c.SP);
            c.SP = c.SP + 40;
        }
        /// <summary>
        /// Calls func_800482FC with 1, stores 15 at P+0x62 and clears bit 3 of P's word at 0x54.
        /// func_80019BA4 sets that same bit, and func_80019C38 calls func_800482FC with 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80019C0C(CpuContext c, IMemory mem)
        {
            PSMemory m = (PSMemory)mem;
            c.A0 = 1;
            c.RA = 0x80019c14;
            MediEvil_game.func_800482FC(c, mem);
            c.V0 = 0x1f800000;
            // A0 is reloaded with P after the call instead of being reused, because the call may
            // change register fields.
            c.A0 = m.ReadU32(0x1f8000a4);
            c.V0 = 15;
            m.WriteU16(0x62 + c.A0, (ushort)(c.V0));
            c.V0 = m.ReadU32(0x54 + c.A0);
            // The mask 0xfffffff7 keeps every bit except 0x8.
            c.V1 = 0xfffffff7;
            c.V0 = c.V0 & c.V1;
            m.WriteU32(0x54 + c.A0, c.V0);
            c.V0 = 0x1f800000;
            c.V0 = m.ReadU32(0x1f8000a4);
            c.V0 = m.ReadU32(0x8c + c.V0);
            m.WriteU32(0x18 + c.V0, 0);
            c.RA = 0x80019d6c;
            MediEvil_game.func_800A43B8(c, mem);
            c.V0 = c.V0 & 3;
            if (c.V0 != 0)
            {
                c.A0 = 0xc1;
            }
            else
            {
                c.A0 = 0xc1;
                c.A1 = 1;
                c.RA = 0x80019d80;
                MediEvil_game.func_80048548(c, mem);
            }
            c.RA = m.ReadU32(0x24 + c.SP);
            c.S0 = m.ReadU32(0x20 + c.SP);
            c.SP = c.SP + 40;
        }
        /// <summary>
        /// Calls func_800482FC with 0, updates P's flags, calls func_800485EC with three values
        /// from the record at P+0x0c, and then writes a scaled byte and a flag bit into the record
        /// at P+0x80.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80019C38(CpuContext c, IMemory mem)
        {
            PSMemory m = (PSMemory)mem;
            c.A0 = 0;
            c.RA = 0x80019c40;
            MediEvil_game.func_800482FC(c, mem);
            // S0 is overwritten here, but it is restored from the caller's frame at the end.
            c.S0 = 0x1f800000;
            c.V1 = m.ReadU32(0x1f8000a4);
            c.V0 = m.ReadU8(0x34 + c.V1);
            c.V0 = c.V0 & 0xf3;
            m.WriteU8(0x34 + c.V1, (byte)(c.V0));
            c.V0 = m.ReadU32(0x50 + c.V1);
            c.A0 = m.ReadU32(0x1f8000a4);
            c.V0 = c.V0 | 0x10;
            m.WriteU32(0x50 + c.V1, c.V0);
            c.V0 = m.ReadU32(0x0c + c.A0);
            // The halfwords at 0x14, 0x16 and 0x18 of the record at P+0x0c are sign-extended and
            // passed as A0, A1 and A2, with 1 in A3.
            c.A0 = (uint)(short)m.ReadU16(0x14 + c.V0);
            c.A1 = (uint)(short)m.ReadU16(0x16 + c.V0);
            c.A2 = (uint)(short)m.ReadU16(0x18 + c.V0);
            c.A3 = 1;
            c.RA = 0x80019c88;
            MediEvil_game.func_800485EC(c, mem);
            // P is loaded again because func_800485EC may have changed V1 and A0.
            c.V1 = m.ReadU32(0x1f8000a4);
            c.V0 = m.ReadU32(0x0c + c.V1);
            c.V0 = m.ReadU8(0x11 + c.V0);
            c.A0 = m.ReadU32(0x80 + c.V1);
            // Shifting left by 4 multiplies the unsigned byte at 0x11 by 16, so a byte of 5 is
            // stored as 80 in the halfword at 0x42.
            c.V0 = c.V0 << 4;
            m.WriteU16(0x42 + c.A0, (ushort)(c.V0));
            c.A0 = m.ReadU32(0x80 + c.V1);
            c.V0 = m.ReadU32(0x0 + c.A0);
            // Sets bit 0x20000 in the first word of the record at P+0x80.
            c.V1 = 0x20000;
            c.V0 = c.V0 | c.V1;
            m.WriteU32(0x0 + c.A0, c.V0);
            c.V0 = 0x1f800000;
            c.V0 = m.ReadU32(0x1f8000a4);
            c.V0 = m.ReadU32(0x8c + c.V0);
            m.WriteU32(0x18 + c.V0, 0);
            c.RA = 0x80019d6c;
            MediEvil_game.func_800A43B8(c, mem);
            c.V0 = c.V0 & 3;
            if (c.V0 != 0)
            {
                c.A0 = 0xc1;
            }
            else
            {
                c.A0 = 0xc1;
                c.A1 = 1;
                c.RA = 0x80019d80;
                MediEvil_game.func_80048548(c, mem);
            }
            c.RA = m.ReadU32(0x24 + c.SP);
            c.S0 = m.ReadU32(0x20 + c.SP);
            c.SP = c.SP + 40;
        }
        /// <summary>
        /// Copies the three signed halfwords at 0x14, 0x16 and 0x18 of the record at P+0x0c into
        /// the words at 0x08, 0x0c and 0x10 of the record at P+0x8c, then runs the shared closing
        /// sequence.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80019CC4(CpuContext c, IMemory mem)
        {
            PSMemory m = (PSMemory)mem;
            c.V0 = 0x1f800000;
            c.V1 = m.ReadU32(0x1f8000a4);
            c.V0 = m.ReadU32(0x0c + c.V1);
            c.A0 = m.ReadU32(0x8c + c.V1);
            // Sign extension widens each halfword to a full word, so 0xFFF0 is stored as
            // 0xFFFFFFF0 (-16) and 0x0010 is stored as 16.
            c.V0 = (uint)(short)m.ReadU16(0x14 + c.V0);
            m.WriteU32(0x8 + c.A0, c.V0);
            c.V0 = m.ReadU32(0x0c + c.V1);
            c.A0 = m.ReadU32(0x8c + c.V1);
            c.V0 = (uint)(short)m.ReadU16(0x16 + c.V0);
            m.WriteU32(0x0c + c.A0, c.V0);
            c.V0 = m.ReadU32(0x0c + c.V1);
            c.V1 = m.ReadU32(0x8c + c.V1);
            c.V0 = (uint)(short)m.ReadU16(0x18 + c.V0);
            m.WriteU32(0x10 + c.V1, c.V0);
            c.V0 = 0x1f800000;
            c.V0 = m.ReadU32(0x1f8000a4);
            c.V0 = m.ReadU32(0x8c + c.V0);
            m.WriteU32(0x18 + c.V0, 0);
            c.RA = 0x80019d6c;
            MediEvil_game.func_800A43B8(c, mem);
            c.V0 = c.V0 & 3;
            if (c.V0 != 0)
            {
                c.A0 = 0xc1;
            }
            else
            {
                c.A0 = 0xc1;
                c.A1 = 1;
                c.RA = 0x80019d80;
                MediEvil_game.func_80048548(c, mem);
            }
            c.RA = m.ReadU32(0x24 + c.SP);
            c.S0 = m.ReadU32(0x20 + c.SP);
            c.SP = c.SP + 40;
        }
        /// <summary>
        /// Stores the remainder of func_800A43B8's result divided by 300 as the halfword at P+0x62,
        /// then runs the shared closing sequence.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80019D0C(CpuContext c, IMemory mem)
        {
            PSMemory m = (PSMemory)mem;
            c.RA = 0x80019d14;
            MediEvil_game.func_800A43B8(c, mem);
            // 0x1b4e81b5 serves as a fixed-point reciprocal of 300. The high word of the signed
            // 64-bit product, shifted right by 5, is the quotient rounded down.
            c.V1 = 0x1b4e0000;
            c.V1 = c.V1 | 0x81b5;
            long _macTmp = (long)(int)c.V0 * (long)(int)c.V1; c.LO = (uint)_macTmp; c.HI = (uint)(_macTmp >> 32);
            c.A1 = 0x1f800000;
            // Subtracting the sign word (0 or -1) changes the rounded-down quotient into one
            // truncated toward zero, so negative inputs give negative remainders.
            c.V1 = (uint)((int)c.V0 >> 31);
            c.T0 = c.HI;
            c.A0 = (uint)((int)c.T0 >> 5);
            c.A0 = c.A0 - c.V1;
            // These shifts build quotient times 300 as ((q*4 + q)*16 - 5q)*4, which equals (80q -
            // 5q)*4.
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.A0;
            c.A0 = c.V1 << 4;
            c.A0 = c.A0 - c.V1;
            c.A0 = c.A0 << 2;
            c.V1 = m.ReadU32(0xa4 + c.A1);
            // For example, 1000 gives quotient 3 and remainder 1000 - 900 = 100. An input of -1000
            // gives quotient -3 and remainder -100, which is stored as the halfword 0xFF9C.
            c.V0 = c.V0 - c.A0;
            m.WriteU16(0x62 + c.V1, (ushort)(c.V0));
            c.V0 = 0x1f800000;
            c.V0 = m.ReadU32(0x1f8000a4);
            c.V0 = m.ReadU32(0x8c + c.V0);
            m.WriteU32(0x18 + c.V0, 0);
            c.RA = 0x80019d6c;
            MediEvil_game.func_800A43B8(c, mem);
            c.V0 = c.V0 & 3;
            if (c.V0 != 0)
            {
                c.A0 = 0xc1;
            }
            else
            {
                c.A0 = 0xc1;
                c.A1 = 1;
                c.RA = 0x80019d80;
                MediEvil_game.func_80048548(c, mem);
            }
            c.RA = m.ReadU32(0x24 + c.SP);
            c.S0 = m.ReadU32(0x20 + c.SP);
            c.SP = c.SP + 40;
        }
        /// <summary>
        /// When the word at 0x800eee2c equals 20, lowers the halfword count at offset 8 of a record
        /// reached from *(P+0x90) by 10 per call, stopping at 0. It keeps the word at 0x9c of that
        /// object in step: that word is filled from func_80066E28 when it holds -1, passed with the
        /// new count to func_80068310, and handed to func_8006820C and reset to -1 once the count
        /// is already 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80019D90(CpuContext c, IMemory mem)
        {
            PSMemory m = (PSMemory)mem;
            // Unlike the handlers above, this one allocates its own 40-byte frame and saves RA, S1
            // and S0 in it, restoring them before it returns.
            c.SP = c.SP - 40;
            c.V0 = 0x1f800000;
            c.V1 = 0x800f0000;
            c.A1 = m.ReadU32(0x1f8000a4);
            // 0x800f0000 - 0x11d4 is address 0x800eee2c. Any value there other than 20 skips all
            // the work.
            c.V0 = m.ReadU32(c.V1 - 0x11d4);
            c.A0 = 20;
            m.WriteU32(0x20 + c.SP, c.RA);
            m.WriteU32(0x1c + c.SP, c.S1);
            m.WriteU32(0x18 + c.SP, c.S0);
            // S0 is the object at P+0x90. Its word at 0x78 points to the record that holds the
            // count.
            c.S0 = m.ReadU32(0x90 + c.A1);
            if (c.V0 == c.A0)
            {
                c.V1 = m.ReadU32(0x78 + c.S0);
                c.V0 = m.ReadU16(0x08 + c.V1);
                // When the count is already 0, the method only releases a word at 0x9c that is not
                // -1 and sets it back to -1, so later calls with a count of 0 do nothing more.
                if (c.V0 == 0)
                {
                    c.S1 = c.V0;
                    c.A0 = m.ReadU32(0x9c + c.S0);
                    c.S1 = 0xffffffff;
                    if (c.A0 != c.S1)
                    {
                        c.A1 = 1;
                        c.RA = 0x80019ec0;
                        MediEvil_game.func_8006820C(c, mem);
                        m.WriteU32(0x9c + c.S0, c.S1);
                    }
                }
                else
                {
                    c.S1 = c.V0;
                    // The halfword is read unsigned, so the difference is negative only when the
                    // count is below 10. For example, 25 becomes 15, while 4 becomes -6 and is
                    // clamped to 0.
                    c.V0 = c.S1 - 10;
                    if ((int)c.V0 >= 0)
                    {
                        c.S1 = c.V0;
                    }
                    else
                    {
                        c.S1 = c.V0;
                        c.V0 = 0;
                        c.S1 = c.V0;
                    }
                    c.V0 = c.S1 & 0xffff;
                    // A nonzero new count clears bit 3 of the record's word at 4, copies P's words
                    // at 0x24, 0x28 and 0x2c into S0 at 0x90, 0x94 and 0x98, and sets the record's
                    // halfword at 0x0a to 2. A new count of 0 sets bit 3 instead.
                    if (c.V0 != 0)
                    {
                        m.WriteU16(0x08 + c.V1, (ushort)(c.S1));
                        c.A0 = m.ReadU32(0x78 + c.S0);
                        c.V0 = m.ReadU32(0x04 + c.A0);
                        c.V1 = 0xfffffff7;
                        c.V0 = c.V0 & c.V1;
                        m.WriteU32(0x04 + c.A0, c.V0);
                        // A1 still holds P, loaded before the branch.
                        c.V0 = m.ReadU32(0x24 + c.A1);
                        c.V1 = m.ReadU32(0x78 + c.S0);
                        m.WriteU32(0x90 + c.S0, c.V0);
                        c.V0 = m.ReadU32(0x28 + c.A1);
                        m.WriteU32(0x94 + c.S0, c.V0);
                        c.V0 = m.ReadU32(0x2c + c.A1);
                        m.WriteU32(0x98 + c.S0, c.V0);
                        c.V0 = 2;
                        m.WriteU16(0x0a + c.V1, (ushort)(c.V0));
                    }
                    else
                    {
                        m.WriteU16(0x08 + c.V1, (ushort)(c.S1));
                        c.V1 = m.ReadU32(0x78 + c.S0);
                        c.V0 = m.ReadU32(0x04 + c.V1);
                        c.V0 = c.V0 | 0x8;
                        m.WriteU32(0x04 + c.V1, c.V0);
                    }
                    c.V1 = m.ReadU32(0x9c + c.S0);
                    c.V0 = 0xffffffff;
                    // func_80066E28 is called only when the word at 0x9c is -1, and its result
                    // replaces the -1 there.
                    if (c.V1 != c.V0)
                    {
                        c.A0 = 199;
                    }
                    else
                    {
                        c.A0 = 199;
                        c.A1 = 0;
                        c.V0 = 0x1f800000;
                        c.A2 = m.ReadU32(0x1f8000a4);
                        // A3 passes the address of the word at S0+0x9c, A2 is P + 36, and the
                        // stack slot at SP+0x10 is zeroed as a further argument.
                        c.A3 = 0x9c + c.S0;
                        m.WriteU32(0x10 + c.SP, 0);
                        c.A2 = c.A2 + 36;
                        c.RA = 0x80019e84;
                        MediEvil_game.func_80066E28(c, mem);
                        m.WriteU32(0x9c + c.S0, c.V0);
                    }
                    c.A0 = m.ReadU32(0x9c + c.S0);
                    c.A1 = 0;
                    // Shifting left and then arithmetic-right by 16 sign-extends the low halfword
                    // of the count, so counts of 0x8000 or more are passed as negative values.
                    c.A2 = c.S1 << 16;
                    c.A2 = (uint)((int)c.A2 >> 16);
                    c.A3 = c.A1;
                    c.RA = 0x80019ea0;
                    MediEvil_game.func_80068310(c, mem);
                }
            }
            c.RA = m.ReadU32(0x20 + c.SP);
            c.S1 = m.ReadU32(0x1c + c.SP);
            c.S0 = m.ReadU32(0x18 + c.SP);
            c.SP = c.SP + 40;
        }
        /// <summary>
        /// Advances one step using the record T at P+0x8c and always returns 0 in V0. It either
        /// ends early by calling func_80046D74 with a code in A0 and 1 in A1, or it stores the
        /// result of func_8004A184 or func_8004A2E0 in T+0x18. The codes are: 2 when P+0x68 has bit
        /// 0x800 and the halfword at P+0x62 is negative; 1 or 2 when func_80048DB8 returns 0
        /// without bit 0x1000; 0x16 or 0x12 after the two checks below; and 5 or 2 when
        /// func_8004A184 returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80019ED8(CpuContext c, IMemory mem)
        {
            PSMemory m = (PSMemory)mem;
            c.V0 = 0x1f800000;
            c.V1 = m.ReadU32(0x1f8000a4);
            c.SP = c.SP - 40;
            m.WriteU32(0x24 + c.SP, c.RA);
            m.WriteU32(0x20 + c.SP, c.S2);
            m.WriteU32(0x1c + c.SP, c.S1);
            m.WriteU32(0x18 + c.SP, c.S0);
            c.V0 = m.ReadU32(0x68 + c.V1);
            // S2 is the record at P+0x08. Its words at 0x68, 0x6c and 0x70 are later passed to
            // func_8004A184 or func_8004A2E0.
            c.S2 = m.ReadU32(0x08 + c.V1);
            // Bit 0x1000 of P's word at 0x68 picks S1, the address later passed as A0. When the
            // bit is set, S1 is T+8; otherwise it is 36 bytes past the record whose pointer is T's
            // first word.
            c.V0 = c.V0 & 0x1000;
            if (c.V0 != 0)
            {
                c.V0 = m.ReadU32(0x8c + c.V1);
                c.S1 = c.V0 + 8;
            }
            else
            {
                c.V0 = m.ReadU32(0x8c + c.V1);
                c.V0 = m.ReadU32(0 + c.V0);
                c.S1 = c.V0 + 36;
            }
            c.V0 = 0x1f800000;
            c.V1 = m.ReadU32(0x1f8000a4);
            c.V0 = m.ReadU32(0x68 + c.V1);
            // When bit 0x800 is set, a negative signed halfword at P+0x62 (for example 0xFFFF,
            // which is -1) ends the step at once with code 2. Zero or a positive value continues.
            c.V0 = c.V0 & 0x800;
            if (c.V0 == 0)
            {
                c.S0 = 0x1f800000;
                goto label_0;
            }
            c.S0 = 0x1f800000;
            c.V0 = (uint)(short)m.ReadU16(0x62 + c.V1);
            if ((int)c.V0 >= 0)
            {
                c.A0 = 2;
                goto label_0;
            }
            c.A0 = 2;
            // Shared early exit: Interrupts.Poll runs first, then func_80046D74 receives the code
            // already placed in A0, and V0 is set to 0.
            label_poll:
            Interrupts.Poll(c, mem);
            c.A1 = 1;
            c.RA = 0x80019f60;
            MediEvil_game.func_80046D74(c, mem);
            c.V0 = 0;
            goto label_4;
            label_0:
            c.A3 = m.ReadU32(0x1f8000a4);
            c.A0 = 0;
            c.A2 = 0x10 + c.A3;
            c.A1 = m.ReadU32(0x8c + c.A3);
            c.A3 = c.A3 + 36;
            c.A1 = c.A1 + 40;
            c.RA = 0x80019f84;
            MediEvil_game.func_80048DB8(c, mem);
            c.A0 = m.ReadU32(0x1f8000a4);
            c.V1 = m.ReadU32(0x8c + c.A0);
            if (c.V0 == 0)
            {
                m.WriteU32(0 + c.V1, c.V0);
            }
            else
            {
                m.WriteU32(0 + c.V1, c.V0);
                // When bit 0x1000 is set, the words at 0x24, 0x28 and 0x2c of the record just
                // returned are copied into T at 0x08, 0x0c and 0x10, the same words func_80019CC4
                // fills from signed halfwords.
                c.V0 = m.ReadU32(0x68 + c.A0);
                c.V0 = c.V0 & 0x1000;
                if (c.V0 == 0)
                {
                    c.V0 = 0x1f800000;
                    goto label_2;
                }
                c.V0 = 0x1f800000;
                c.V1 = m.ReadU32(0x8c + c.A0);
                c.V0 = m.ReadU32(0 + c.V1);
                c.V0 = m.ReadU32(0x24 + c.V0);
                m.WriteU32(0x08 + c.V1, c.V0);
                c.V1 = m.ReadU32(0x8c + c.A0);
                c.V0 = m.ReadU32(0 + c.V1);
                c.V0 = m.ReadU32(0x28 + c.V0);
                m.WriteU32(0x0c + c.V1, c.V0);
                c.V1 = m.ReadU32(0x8c + c.A0);
                c.V0 = m.ReadU32(0 + c.V1);
                c.V0 = m.ReadU32(0x2c + c.V0);
                m.WriteU32(0x10 + c.V1, c.V0);
                goto label_3;
            }
            // A zero result still continues when bit 0x1000 is set. Otherwise the step ends with
            // code 2 if bit 0x2000 is set, and with code 1 if it is not.
            c.V1 = m.ReadU32(0x68 + c.A0);
            c.V0 = c.V1 & 0x1000;
            if (c.V0 != 0)
            {
                c.V0 = 0x1f800000;
                goto label_2;
            }
            c.V0 = 0x1f800000;
            c.V0 = c.V1 & 0x2000;
            if (c.V0 == 0)
            {
                c.A0 = 1;
                goto label_poll;
            }
            c.A0 = 1;
            c.A0 = 2;
            goto label_poll;
            label_3:
            c.V0 = 0x1f800000;
            // label_3 and label_2 meet here with V0 equal to 0x1f800000, so this line reads P
            // again. R is the record at P+0x0c.
            label_2:
            c.V0 = m.ReadU32(0xa4 + c.V0);
            c.V0 = m.ReadU32(0x0c + c.V0);
            c.V1 = m.ReadU8(0x06 + c.V0);
            c.V0 = 1;
            // func_8001AEE4 is consulted only when R's byte at 6 equals 1. A result of 0 from it
            // ends the step with code 0x16.
            if (c.V1 == c.V0)
            {
                c.RA = 0x8001a054;
                func_8001AEE4(c, mem);
                if (c.V0 == 0)
                {
                    c.A0 = 0x16;
                    goto label_poll;
                }
                c.A0 = 0x16;
            }
            c.A0 = 1;
            c.RA = 0x8001a064;
            // func_8001ACB4 is called with 1. A result of exactly 1 ends the step with code 0x12,
            // and any other value continues.
            func_8001ACB4(c, mem);
            c.A0 = 1;
            if (c.V0 != c.A0)
            {
                c.S0 = 0x1f800000;
            }
            else
            {
                c.S0 = 0x1f800000;
                c.A0 = 0x12;
                goto label_poll;
            }
            c.V1 = m.ReadU32(0xa4 + c.S0);
            c.A3 = m.ReadU32(0x8c + c.V1);
            // T+0x18 selects the next call: 0 leads to func_8004A184, and a nonzero value leads to
            // func_8004A2E0 with 0x401 as a stack argument.
            c.V0 = m.ReadU32(0x18 + c.A3);
            if (c.V0 != 0)
            {
                c.V0 = 0x401;
            }
            else
            {
                c.V0 = 0x401;
                c.V0 = m.ReadU32(0x0c + c.V1);
                c.V0 = m.ReadU8(0x06 + c.V0);
                // A2 is 0x77a1, or 0x27100 when R's byte at 6 is 1. A0 still holds 1 at this
                // point.
                if (c.V0 != c.A0)
                {
                    c.A2 = 0x77a1;
                }
                else
                {
                    c.A2 = 0x77a1;
                    c.A2 = 0x20000;
                    c.A2 = c.A2 | 0x7100;
                }
                // func_8004A184 receives S1, S2's word at 0x68, the value chosen above and T+28.
                c.A0 = c.S1;
                c.A1 = m.ReadU32(0x68 + c.S2);
                c.A3 = c.A3 + 28;
                c.RA = 0x8001a0c8;
                MediEvil_game.func_8004A184(c, mem);
                c.A0 = m.ReadU32(0x1f8000a4);
                c.V1 = m.ReadU32(0x8c + c.A0);
                // The result is stored in T+0x18 either way. A nonzero result returns 0, while a
                // result of 0 ends the step with code 5 if T's first word is nonzero and with code
                // 2 if it is 0.
                if (c.V0 != 0)
                {
                    m.WriteU32(0x18 + c.V1, c.V0);
                    goto label_1_1;
                }
                m.WriteU32(0x18 + c.V1, c.V0);
                c.V0 = m.ReadU32(0x8c + c.A0);
                c.V0 = m.ReadU32(0 + c.V0);
                if (c.V0 != 0)
                {
                    c.A0 = 5;
                    goto label_poll;
                }
                c.A0 = 5;
                c.A0 = 2;
                goto label_poll;
            }
            // func_8004A2E0 receives S1, S2's words at 0x70 and 0x6c, T+28, and the value 0x401 in
            // the stack slot at SP+0x10.
            c.A0 = c.S1;
            m.WriteU32(0x10 + c.SP, c.V0);
            c.A1 = m.ReadU32(0x70 + c.S2);
            c.A2 = m.ReadU32(0x6c + c.S2);
            c.A3 = c.A3 + 28;
            c.RA = 0x8001a114;
            MediEvil_game.func_8004A2E0(c, mem);
            c.V1 = m.ReadU32(0x1f8000a4);
            c.A0 = c.V0;
            c.V1 = m.ReadU32(0x8c + c.V1);
            c.V0 = 0;
            // The result replaces T+0x18 and V0 is 0 on both branches, so no code is passed to
            // func_80046D74 on this path.
            if (c.A0 == 0)
            {
                m.WriteU32(0x18 + c.V1, c.A0);
                goto label_4;
            }
            m.WriteU32(0x18 + c.V1, c.A0);
            label_1_1:
            c.V0 = 0;
            label_4:
            c.RA = m.ReadU32(0x24 + c.SP);
            c.S2 = m.ReadU32(0x20 + c.SP);
            c.S1 = m.ReadU32(0x1c + c.SP);
            c.S0 = m.ReadU32(0x18 + c.SP);
            c.SP = c.SP + 40;
        }
    }
}
