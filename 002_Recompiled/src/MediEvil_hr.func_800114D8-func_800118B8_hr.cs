/*
 * Works on a structure whose pointer sits at offset 164 of the fixed address 528482304, mostly
 * through that structure's sub-structure at +144 and the sub-structure's child at +36, whose
 * halfword at +8 carries a flag in bit 0. func_80011664_hr sets that flag and loads 640 into the
 * sub-structure's halfword at +40. func_80011604_hr lowers that counter by 64 per call and clears
 * the flag once it reaches zero. func_800114D8 zeroes the counter and clears the flag on a newly
 * returned child. Routines that call out lower SP, save RA and the S registers they use, and set
 * RA before each MediEvil_game call. func_80011590_hr, func_80011750_hr and func_800117F4_hr begin
 * mid-routine and need registers and stack frame already in the state the matching full routine
 * leaves.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class MediEvil_hr
    {
        /// <summary>
        /// Calls func_80046D74 with A0 = A1 = 1, zeroes the counter at +40 of the +144
        /// sub-structure, then runs func_80047FC8 and func_8004BABC. It builds three halfwords at
        /// 2147614720 - 24744 and passes the address 12 bytes below them to func_80027698. The
        /// pointer that call returns becomes the sub-structure's child at +36, with bit 0 of its
        /// halfword at +8 cleared.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800114D8(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            c.SP = c.SP - 32;
            c.A0 = 1;
            memory.WriteU32(c.SP + 16, c.S0);
            c.S0 = 528482304;
            c.V0 = memory.ReadU32(c.S0 + 164);
            memory.WriteU32(c.SP + 24, c.RA);
            memory.WriteU32(c.SP + 20, c.S1);
            c.S1 = memory.ReadU32(c.V0 + 144);
            c.A1 = c.A0;
            c.RA = 2147554560;
            MediEvil_game.func_80046D74(c, m);
            memory.WriteU16(c.S1 + 40, 0);
            c.RA = 2147554568;
            MediEvil_game.func_80047FC8(c, m);
            c.RA = 2147554576;
            MediEvil_game.func_8004BABC(c, m);
            c.A2 = memory.ReadU32(c.S0 + 164);
            c.A3 = 2147614720;
            // Each component takes a signed halfword, multiplies it by 145 (built as ((v*9)<<4)+v)
            // and shifts it arithmetically right by 12. It adds the result to an unsigned halfword
            // and truncates to 16 bits. Example: v = 4096 gives 593920 >> 12 = 145, so with 100 at
            // +36 the stored value is 245; v = -4096 gives -145 because the shift keeps the sign.
            c.V1 = (uint)(short)memory.ReadU16(c.A2 + 20);
            c.A1 = 0;
            c.V0 = c.V1 << 3;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.V1 = memory.ReadU16(c.A2 + 36);
            c.V0 = (uint)((int)c.V0 >> 12);
            c.V1 = c.V1 + c.V0;
            memory.WriteU16(c.A3 - 24744, (ushort)c.V1);
            // Second component: the halfword at +26, scaled the same way and added to +40, is
            // stored 2 bytes above the first.
            c.V1 = (uint)(short)memory.ReadU16(c.A2 + 26);
            c.A3 = c.A3 - 24744;
            c.V0 = c.V1 << 3;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.V1 = memory.ReadU16(c.A2 + 40);
            c.V0 = (uint)((int)c.V0 >> 12);
            c.V1 = c.V1 + c.V0;
            memory.WriteU16(c.A3 + 2, (ushort)c.V1);
            // Third component: +32 scaled and added to +44, stored 4 bytes above the first; A0 is
            // then pointed 12 bytes below the first for the call.
            c.V1 = (uint)(short)memory.ReadU16(c.A2 + 32);
            c.A0 = c.A3 - 12;
            c.V0 = c.V1 << 3;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.V1 = memory.ReadU16(c.A2 + 44);
            c.V0 = (uint)((int)c.V0 >> 12);
            c.V1 = c.V1 + c.V0;
            memory.WriteU16(c.A3 + 4, (ushort)c.V1);
            c.RA = 2147554708;
            MediEvil_game.func_80027698(c, m);
            // 65534 masks off only bit 0, so the child's other flag bits are kept.
            memory.WriteU32(c.S1 + 36, c.V0);
            c.V1 = memory.ReadU16(c.V0 + 8);
            c.V1 = c.V1 & 65534;
            memory.WriteU16(c.V0 + 8, (ushort)c.V1);
            c.RA = memory.ReadU32(c.SP + 24);
            c.S1 = memory.ReadU32(c.SP + 20);
            c.S0 = memory.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Repeats the tail of func_800114D8 from the third component store onward. It never lowers
        /// SP itself. It expects A3, V1, V0 and S1 to hold what that routine has at this point, and
        /// SP to address its 32-byte frame with RA, S1 and S0 saved at +24, +20 and +16, which it
        /// pops.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011590_hr(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            memory.WriteU16(c.A3 + 4, (ushort)c.V1);
            memory.WriteU32(c.S1 + 36, c.V0);
            c.V1 = memory.ReadU16(c.V0 + 8);
            c.V1 = c.V1 & 65534;
            memory.WriteU16(c.V0 + 8, (ushort)c.V1);
            c.RA = memory.ReadU32(c.SP + 24);
            c.S1 = memory.ReadU32(c.SP + 20);
            c.S0 = memory.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Compares the low 6 bits of the word at 2148466688 - 4580 with the halfword at +48 of the
        /// +164 structure's +12 pointer, shifted left by 5. Only on a match does it call
        /// func_80046D74 with A0 = 5, A1 = 1. V0 is set to 0 on both paths.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800115BC(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            c.SP = c.SP - 24;
            c.V0 = 528482304;
            c.V0 = memory.ReadU32(c.V0 + 164);
            c.V1 = 2148466688;
            memory.WriteU32(c.SP + 16, c.RA);
            c.V0 = memory.ReadU32(c.V0 + 12);
            c.V1 = memory.ReadU32(c.V1 - 4580);
            c.V0 = memory.ReadU16(c.V0 + 48);
            c.V1 = c.V1 & 63;
            // The masked word is at most 63, so a match needs the halfword to be 0 with low bits
            // 0, or 1 with low bits exactly 32; a halfword of 2 or more gives at least 64 and
            // never matches.
            c.V0 = c.V0 << 5;
            c.A0 = 5;
            if (c.V1 == c.V0)
            {
                c.A1 = 1;
                c.RA = 2147554804;
                MediEvil_game.func_80046D74(c, m);
            }
            c.RA = memory.ReadU32(c.SP + 16);
            c.V0 = 0;
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Lowers the counter at +40 of the +144 sub-structure by 64. If the counter is zero or
        /// negative as a signed value, nothing is written. While the result stays positive, it is
        /// stored and copied to +44 of the child at +36. Once the result reaches zero or below, +40
        /// is zeroed and bit 0 of the child's +8 flags is cleared instead. From the 640 set by
        /// func_80011664_hr, the tenth call turns 64 into 0 and takes the clearing path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011604_hr(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            c.V0 = 528482304;
            c.V0 = memory.ReadU32(c.V0 + 164);
            c.A0 = memory.ReadU32(c.V0 + 144);
            c.V0 = (uint)(short)memory.ReadU16(c.A0 + 40);
            c.V1 = memory.ReadU16(c.A0 + 40);
            if ((int)c.V0 <= 0)
            {
                c.V1 = c.V1 - 64;
                return;
            }
            c.V1 = c.V1 - 64;
            // Shifting by 16 tests the low 16 bits as signed: 576 gives a positive word, while 40
            // - 64 wraps to a low half of 65512, whose top bit makes the shifted word negative.
            c.V0 = c.V1 << 16;
            if ((int)c.V0 > 0)
            {
                memory.WriteU16(c.A0 + 40, (ushort)c.V1);
            }
            else
            {
                memory.WriteU16(c.A0 + 40, (ushort)c.V1);
                c.V1 = memory.ReadU32(c.A0 + 36);
                memory.WriteU16(c.A0 + 40, 0);
                c.V0 = memory.ReadU16(c.V1 + 8);
                c.V0 = c.V0 & 65534;
                memory.WriteU16(c.V1 + 8, (ushort)c.V0);
                return;
            }
            c.V0 = memory.ReadU32(c.A0 + 36);
            memory.WriteU16(c.V0 + 44, (ushort)c.V1);
        }

        /// <summary>
        /// Calls func_80043434 with A0 = 47, A1 = 3, A2 = A3 = 0 and two zero stack arguments, then
        /// func_800434EC, whose result S1 keeps as the object worked on. A three-halfword vector at
        /// SP+40 goes with S1+16 to func_800A7A3C. Then S1+16, the address 2147614720 - 24188 and
        /// SP+24 go to func_800A4880, which fills three words at SP+24. These words are offset by
        /// the +164 structure's +36, +40 and +44 and stored into S1 at the same offsets.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011664_hr(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            c.SP = c.SP - 72;
            c.A0 = 47;
            memory.WriteU32(c.SP + 48, c.S0);
            c.S0 = 528482304;
            c.A1 = 3;
            c.V0 = memory.ReadU32(c.S0 + 164);
            c.A2 = 0;
            memory.WriteU32(c.SP + 64, c.RA);
            memory.WriteU32(c.SP + 60, c.S3);
            memory.WriteU32(c.SP + 56, c.S2);
            memory.WriteU32(c.SP + 52, c.S1);
            c.S3 = memory.ReadU32(c.V0 + 144);
            c.V0 = memory.ReadU32(c.V0 + 12);
            c.A3 = c.A2;
            memory.WriteU32(c.SP + 16, 0);
            memory.WriteU32(c.SP + 20, 0);
            // S2 points 48 bytes into the +164 structure's +12 block. Its halfword at +2 picks
            // both the first vector component (150 when zero, 0 otherwise) and the 3 or 4 written
            // later.
            c.S2 = c.V0 + 48;
            c.RA = 2147554988;
            MediEvil_game.func_80043434(c, m);
            c.RA = 2147554996;
            MediEvil_game.func_800434EC(c, m);
            c.V1 = memory.ReadU16(c.S2 + 2);
            if (c.V1 == 0)
            {
                c.S1 = c.V0;
                c.V1 = memory.ReadU32(c.S0 + 164);
                c.V0 = 150;
                memory.WriteU16(c.SP + 40, (ushort)c.V0);
                c.V0 = memory.ReadU32(c.V1 + 12);
            }
            else
            {
                c.S1 = c.V0;
                c.V0 = memory.ReadU32(c.S0 + 164);
                memory.WriteU16(c.SP + 40, 0);
                c.V0 = memory.ReadU32(c.V0 + 12);
            }
            // Second component is the byte at +17 of the +12 block times 16 (5 gives 80); the
            // third is zero.
            c.V0 = memory.ReadU8(c.V0 + 17);
            memory.WriteU16(c.SP + 44, 0);
            c.V0 = c.V0 << 4;
            memory.WriteU16(c.SP + 42, (ushort)c.V0);
            c.A0 = c.SP + 40;
            c.S0 = c.S1 + 16;
            c.A1 = c.S0;
            c.RA = 2147555084;
            MediEvil_game.func_800A7A3C(c, m);
            c.A0 = c.S0;
            c.A1 = 2147614720;
            c.A1 = c.A1 - 24188;
            c.A2 = c.SP + 24;
            c.RA = 2147555104;
            MediEvil_game.func_800A4880(c, m);
            // The +164 pointer is read afresh after the calls, and each summed word is written
            // back to the stack as well as into S1.
            c.V0 = 528482304;
            c.A1 = memory.ReadU32(c.V0 + 164);
            c.A0 = memory.ReadU32(c.SP + 24);
            c.V0 = memory.ReadU32(c.A1 + 36);
            c.A0 = c.A0 + c.V0;
            c.V0 = memory.ReadU32(c.SP + 28);
            memory.WriteU32(c.SP + 24, c.A0);
            c.V1 = memory.ReadU32(c.A1 + 40);
            c.V0 = c.V0 + c.V1;
            memory.WriteU32(c.SP + 28, c.V0);
            c.V0 = memory.ReadU32(c.SP + 32);
            c.V1 = memory.ReadU32(c.A1 + 44);
            c.V0 = c.V0 + c.V1;
            memory.WriteU32(c.SP + 32, c.V0);
            memory.WriteU32(c.S1 + 36, c.A0);
            c.V0 = memory.ReadU32(c.SP + 28);
            memory.WriteU32(c.S1 + 40, c.V0);
            c.V0 = memory.ReadU32(c.SP + 32);
            memory.WriteU32(c.S1 + 44, c.V0);
            c.V0 = memory.ReadU16(c.S2 + 2);
            c.S0 = memory.ReadU32(c.S1 + 144);
            if (c.V0 != 0)
            {
                c.V0 = 4;
            }
            else
            {
                c.V0 = 3;
            }
            memory.WriteU16(c.S0 + 4, (ushort)c.V0);
            c.V0 = 528482304;
            c.V0 = memory.ReadU32(c.V0 + 164);
            // The new object's +144 structure gets the type value 3 or 4 at +4 and the current
            // +164 pointer in its first word.
            memory.WriteU32(c.S0, c.V0);
            c.V1 = memory.ReadU32(c.S3 + 36);
            c.V0 = 640;
            // This 640 is the counter func_80011604_hr lowers by 64 per call. The flag bit set
            // here is the one that function and func_800114D8 clear.
            memory.WriteU16(c.S3 + 40, (ushort)c.V0);
            c.V0 = memory.ReadU16(c.V1 + 8);
            c.V0 = c.V0 | 1;
            memory.WriteU16(c.V1 + 8, (ushort)c.V0);
            c.RA = memory.ReadU32(c.SP + 64);
            c.S3 = memory.ReadU32(c.SP + 60);
            c.S2 = memory.ReadU32(c.SP + 56);
            c.S1 = memory.ReadU32(c.SP + 52);
            c.S0 = memory.ReadU32(c.SP + 48);
            c.SP = c.SP + 72;
        }

        /// <summary>
        /// Repeats func_80011664_hr from the third summed word onward. It expects A0 to hold the
        /// first summed word, A1 the +164 structure, S1 the object, and S2 and S3 as that routine
        /// sets them. It also needs SP at that routine's 72-byte frame, with the sums at SP+28 and
        /// SP+32 and RA and S0 to S3 saved, which it restores.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011750_hr(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            c.V0 = memory.ReadU32(c.SP + 32);
            c.V1 = memory.ReadU32(c.A1 + 44);
            c.V0 = c.V0 + c.V1;
            memory.WriteU32(c.SP + 32, c.V0);
            memory.WriteU32(c.S1 + 36, c.A0);
            c.V0 = memory.ReadU32(c.SP + 28);
            memory.WriteU32(c.S1 + 40, c.V0);
            c.V0 = memory.ReadU32(c.SP + 32);
            memory.WriteU32(c.S1 + 44, c.V0);
            c.V0 = memory.ReadU16(c.S2 + 2);
            c.S0 = memory.ReadU32(c.S1 + 144);
            if (c.V0 != 0)
            {
                c.V0 = 4;
            }
            else
            {
                c.V0 = 3;
            }
            memory.WriteU16(c.S0 + 4, (ushort)c.V0);
            c.V0 = 528482304;
            c.V0 = memory.ReadU32(c.V0 + 164);
            memory.WriteU32(c.S0, c.V0);
            c.V1 = memory.ReadU32(c.S3 + 36);
            c.V0 = 640;
            memory.WriteU16(c.S3 + 40, (ushort)c.V0);
            c.V0 = memory.ReadU16(c.V1 + 8);
            c.V0 = c.V0 | 1;
            memory.WriteU16(c.V1 + 8, (ushort)c.V0);
            c.RA = memory.ReadU32(c.SP + 64);
            c.S3 = memory.ReadU32(c.SP + 60);
            c.S2 = memory.ReadU32(c.SP + 56);
            c.S1 = memory.ReadU32(c.SP + 52);
            c.S0 = memory.ReadU32(c.SP + 48);
            c.SP = c.SP + 72;
        }

        /// <summary>
        /// Passes the +164 structure plus 16, the address 2147614720 - 24180 and SP+24 to
        /// func_800A4880, then adds the structure's words at +36, +40 and +44 to the three result
        /// words. It then calls func_80053CC0 with A0 from +4 of the structure pointed to at
        /// 2148466688 - 5768, A1 = SP+24, A2 = A3 = 0, and 4 as the stack argument at SP+16.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800117E0(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            c.SP = c.SP - 56;
            c.A1 = 2147614720;
            c.A1 = c.A1 - 24180;
            memory.WriteU32(c.SP + 40, c.S0);
            c.S0 = 528482304;
            c.A0 = memory.ReadU32(c.S0 + 164);
            c.V0 = 2148466688;
            memory.WriteU32(c.SP + 44, c.S1);
            c.S1 = memory.ReadU32(c.V0 - 5768);
            c.A2 = c.SP + 24;
            memory.WriteU32(c.SP + 48, c.RA);
            c.A0 = c.A0 + 16;
            c.RA = 2147555348;
            MediEvil_game.func_800A4880(c, m);
            // The +164 pointer is reloaded after the call; the three sums stay on the stack and
            // are passed by address.
            c.A0 = memory.ReadU32(c.S0 + 164);
            c.V0 = memory.ReadU32(c.SP + 24);
            c.V1 = memory.ReadU32(c.A0 + 36);
            c.V0 = c.V0 + c.V1;
            memory.WriteU32(c.SP + 24, c.V0);
            c.V0 = memory.ReadU32(c.SP + 28);
            c.V1 = memory.ReadU32(c.A0 + 40);
            c.A1 = c.SP + 24;
            c.V0 = c.V0 + c.V1;
            memory.WriteU32(c.SP + 28, c.V0);
            c.V0 = memory.ReadU32(c.SP + 32);
            c.V1 = memory.ReadU32(c.A0 + 44);
            c.A2 = 0;
            c.V0 = c.V0 + c.V1;
            memory.WriteU32(c.SP + 32, c.V0);
            c.V0 = 4;
            memory.WriteU32(c.SP + 16, c.V0);
            c.A0 = memory.ReadU32(c.S1 + 4);
            c.A3 = c.A2;
            c.RA = 2147555432;
            MediEvil_game.func_80053CC0(c, m);
            c.RA = memory.ReadU32(c.SP + 48);
            c.S1 = memory.ReadU32(c.SP + 44);
            c.S0 = memory.ReadU32(c.SP + 40);
            c.SP = c.SP + 56;
        }

        /// <summary>
        /// Same body as func_800117E0 without its frame setup. It reads S0 as the base and never
        /// sets A1, so it needs SP already lowered by 56, the caller's S0 saved at SP+40, S0
        /// holding 528482304 and A1 holding 2147614720 - 24180.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800117F4_hr(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            c.A0 = memory.ReadU32(c.S0 + 164);
            c.V0 = 2148466688;
            memory.WriteU32(c.SP + 44, c.S1);
            c.S1 = memory.ReadU32(c.V0 - 5768);
            c.A2 = c.SP + 24;
            memory.WriteU32(c.SP + 48, c.RA);
            c.A0 = c.A0 + 16;
            c.RA = 2147555348;
            MediEvil_game.func_800A4880(c, m);
            c.A0 = memory.ReadU32(c.S0 + 164);
            c.V0 = memory.ReadU32(c.SP + 24);
            c.V1 = memory.ReadU32(c.A0 + 36);
            c.V0 = c.V0 + c.V1;
            memory.WriteU32(c.SP + 24, c.V0);
            c.V0 = memory.ReadU32(c.SP + 28);
            c.V1 = memory.ReadU32(c.A0 + 40);
            c.A1 = c.SP + 24;
            c.V0 = c.V0 + c.V1;
            memory.WriteU32(c.SP + 28, c.V0);
            c.V0 = memory.ReadU32(c.SP + 32);
            c.V1 = memory.ReadU32(c.A0 + 44);
            c.A2 = 0;
            c.V0 = c.V0 + c.V1;
            memory.WriteU32(c.SP + 32, c.V0);
            c.V0 = 4;
            memory.WriteU32(c.SP + 16, c.V0);
            c.A0 = memory.ReadU32(c.S1 + 4);
            c.A3 = c.A2;
            c.RA = 2147555432;
            MediEvil_game.func_80053CC0(c, m);
            c.RA = memory.ReadU32(c.SP + 48);
            c.S1 = memory.ReadU32(c.SP + 44);
            c.S0 = memory.ReadU32(c.SP + 40);
            c.SP = c.SP + 56;
        }

        /// <summary>
        /// Reads the +144 sub-structure into S0 before calling func_80048214, then hands that
        /// sub-structure's child at +36 to func_80027888.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001187C(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            c.V0 = 528482304;
            c.V0 = memory.ReadU32(c.V0 + 164);
            c.SP = c.SP - 24;
            memory.WriteU32(c.SP + 20, c.RA);
            memory.WriteU32(c.SP + 16, c.S0);
            c.S0 = memory.ReadU32(c.V0 + 144);
            c.RA = 2147555484;
            MediEvil_game.func_80048214(c, m);
            c.A0 = memory.ReadU32(c.S0 + 36);
            c.RA = 2147555496;
            MediEvil_game.func_80027888(c, m);
            c.RA = memory.ReadU32(c.SP + 20);
            c.S0 = memory.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Reads the +144 sub-structure into S0 and the +164 structure's +8 pointer into S2. It
        /// calls func_80047FC8, func_80046D74 (A0 = A1 = 1) and func_800A43B8, and stores that last
        /// result modulo 120 at +98 of the +164 structure. It then zeroes the sub-structure's first
        /// four halfwords and fills the block at +140 from fields of the S2 structure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800118B8_hr(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            c.SP = c.SP - 32;
            memory.WriteU32(c.SP + 20, c.S1);
            c.S1 = 528482304;
            c.V0 = memory.ReadU32(c.S1 + 164);
            memory.WriteU32(c.SP + 28, c.RA);
            memory.WriteU32(c.SP + 24, c.S2);
            memory.WriteU32(c.SP + 16, c.S0);
            c.S0 = memory.ReadU32(c.V0 + 144);
            c.S2 = memory.ReadU32(c.V0 + 8);
            c.RA = 2147555556;
            MediEvil_game.func_80047FC8(c, m);
            c.A0 = 1;
            c.A1 = c.A0;
            c.RA = 2147555568;
            MediEvil_game.func_80046D74(c, m);
            c.RA = 2147555576;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = 2290614272;
            c.V1 = c.V1 | 34953;
            // Multiplying by the constant, adding the value to HI, shifting by 6 and subtracting
            // the sign word gives the quotient by 120, truncated toward zero. The shifts then
            // rebuild quotient times 120 (times 15, then times 8). Example: 250 gives quotient 2,
            // product 240, and stores 10; -250 gives -2 and stores -10 as a halfword.
            long product = (long)(int)c.V0 * (int)c.V1;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.V1 = (uint)((int)c.V0 >> 31);
            c.A3 = c.HI;
            c.A0 = c.A3 + c.V0;
            c.A0 = (uint)((int)c.A0 >> 6);
            c.A0 = c.A0 - c.V1;
            c.V1 = c.A0 << 4;
            c.V1 = c.V1 - c.A0;
            c.V1 = c.V1 << 3;
            c.A0 = memory.ReadU32(c.S1 + 164);
            c.V0 = c.V0 - c.V1;
            memory.WriteU16(c.A0 + 98, (ushort)c.V0);
            memory.WriteU16(c.S0, 0);
            memory.WriteU16(c.S0 + 2, 0);
            memory.WriteU16(c.S0 + 4, 0);
            memory.WriteU16(c.S0 + 6, 0);
            // The +140 block pointer is read from the +164 structure again before each store.
            c.V0 = memory.ReadU32(c.A0 + 140);
            memory.WriteU32(c.V0 + 24, 0);
            c.V0 = memory.ReadU32(c.A0 + 140);
            memory.WriteU32(c.V0 + 4, 0);
            memory.WriteU32(c.V0, 0);
            c.A1 = memory.ReadU32(c.A0 + 140);
            // func_80068788 receives the byte at +91 of the S2 structure and the address 28 bytes
            // into the +140 block.
            c.A0 = memory.ReadU8(c.S2 + 91);
            c.A1 = c.A1 + 28;
            c.RA = 2147555692;
            MediEvil_game.func_80068788(c, m);
            c.A2 = memory.ReadU32(c.S1 + 164);
            c.V0 = memory.ReadU32(c.A2 + 140);
            c.A1 = 2148401152;
            memory.WriteU32(c.V0 + 40, 0);
            c.V1 = memory.ReadU32(c.A2 + 140);
            c.V0 = 68;
            memory.WriteU32(c.V1 + 44, c.V0);
            c.V1 = memory.ReadU32(c.A2 + 140);
            c.V0 = memory.ReadU32(c.S2 + 100);
            c.A1 = c.A1 + 4576;
            memory.WriteU32(c.V1 + 48, c.V0);
            c.V1 = memory.ReadU32(c.A2 + 140);
            c.V0 = 62500;
            memory.WriteU32(c.V1 + 52, c.V0);
            // The halfwords at +94 and +96 index a halfword table at 2148401152 + 4576. (h << 1) &
            // 16380 clears bit 0, keeps 13 bits of h and doubles it to a byte offset, so h = 5
            // reads entry 4 at offset 8. The +96 entry fills the high half of the word at +56 and
            // the +94 entry the low half.
            c.V1 = memory.ReadU16(c.S2 + 94);
            c.V0 = memory.ReadU16(c.S2 + 96);
            c.V1 = c.V1 << 1;
            c.V1 = c.V1 & 16380;
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 & 16380;
            c.V0 = c.V0 + c.A1;
            c.V1 = c.V1 + c.A1;
            c.A0 = memory.ReadU16(c.V0);
            c.V0 = memory.ReadU16(c.V1);
            c.V1 = memory.ReadU32(c.A2 + 140);
            c.A0 = c.A0 << 16;
            c.V0 = c.V0 | c.A0;
            // 589824 has its low 16 bits clear, so ORing it keeps the +98 halfword intact in the
            // low half of the word at +60.
            c.A0 = 589824;
            memory.WriteU32(c.V1 + 56, c.V0);
            c.V0 = memory.ReadU16(c.S2 + 98);
            c.V1 = memory.ReadU32(c.A2 + 140);
            c.V0 = c.V0 | c.A0;
            memory.WriteU32(c.V1 + 60, c.V0);
            c.V1 = memory.ReadU32(c.A2 + 140);
            // +64 receives the byte at +90 zero-extended, and +68 is cleared.
            c.V0 = memory.ReadU8(c.S2 + 90);
            memory.WriteU32(c.V1 + 64, c.V0);
            c.V0 = memory.ReadU32(c.A2 + 140);
            memory.WriteU32(c.V0 + 68, 0);
            c.RA = memory.ReadU32(c.SP + 28);
            c.S2 = memory.ReadU32(c.SP + 24);
            c.S1 = memory.ReadU32(c.SP + 20);
            c.S0 = memory.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }
    }
}
