/*
 * Routines here act on records reached through a fixed base address: the word at base+164 points
 * to a record P, and P+144 points to the record S that most methods read and write. Each method
 * keeps MIPS-style state in CpuContext. It lowers SP for a frame, saves RA and any S registers it
 * reuses, passes arguments in A0 to A3 with extra ones at SP+16 upward, and restores everything
 * before returning. func_8001501C fills S with two values from func_800A403C, two set-ups through
 * func_8005B078 and a handle at S+144; func_8001529C and func_80015200 later pass those same
 * values to other routines. func_80014DD4 loads a placement block into S+68..S+99, sets the
 * countdown at S+2 to 640 and sets a flag bit, and func_80014B4C lowers that countdown by 64 per
 * call and clears the bit when it runs out. func_80014C80_sv and func_80014CE0 query func_80048DB8
 * with the same arguments and act on its result.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

#nullable disable

#pragma warning disable CS0164
#pragma warning disable CS0612

namespace Recompiled {
    public static partial class MediEvil_sv {
        /// <summary>
        /// Per-call step for S: resets the index at S+112 against the limit byte at S+120, advances
        /// the S+100 block through func_8008D5B8, and runs the S+2 countdown. On one value in eight
        /// of a global word, it also calls func_80053CC0 with a position taken from func_8003B27C's
        /// result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014B4C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            // The IMemory is cast to PSMemory for its typed reads and writes; any other
            // implementation makes this cast throw InvalidCastException.
            PSMemory a = (PSMemory) m;
            c.V0 = 528482304;
            c.V0 = a.ReadU32(c.V0 + 164);
            // 48-byte frame: RA at +44, S0 at +40, a three-word copy at +24..+35, and the fifth
            // argument of func_80053CC0 at +16.
            c.SP = c.SP - 48;
            a.WriteU32(c.SP + 44, c.RA);
            a.WriteU32(c.SP + 40, c.S0);
            c.S0 = a.ReadU32(c.V0 + 144);
            // The halfword at +112 is compared signed against the unsigned byte at +120 and reset
            // to 0 once it reaches or passes it. With a byte of 4, a halfword of 4 resets and 3
            // stays; a zero byte resets any non-negative value, while negatives stay.
            c.V0 = (uint)(short)a.ReadU16(c.S0 + 112);
            c.V1 = a.ReadU8(c.S0 + 120);
            c.V0 = ((int) c.V0 < (int) c.V1) ? 1u : 0;
                if (c.V0 == 0) {
                    a.WriteU16(c.S0 + 112, (ushort)(0));
                }
            c.V0 = a.ReadU8(c.S0 + 120);
                // A zero limit byte also clears the halfword at +114.
                if (c.V0 == 0) {
                    a.WriteU16(c.S0 + 114, (ushort)(0));
                }
            // S+100 is the same sub-block that func_80014C54 and func_80014DD4 hand to their
            // callees.
            c.A0 = c.S0 + 100;
            // RA is set to the resume address before each call, as a real call instruction would;
            // this pattern repeats throughout the file.
            c.RA = 2147568544;
            MediEvil_game.func_8008D5B8(c, m);
            // S+2 is read signed for the test and unsigned for the arithmetic. A value of zero or
            // below is left unchanged, since the subtraction in that branch is never stored.
            c.V0 = (uint)(short)a.ReadU16(c.S0 + 2);
            c.V1 = a.ReadU16(c.S0 + 2);
                if ((int) c.V0 <= 0) {
                    c.V1 = c.V1 - 64;
                }
                else {
                    c.V1 = c.V1 - 64;
                    // The shift makes the test see the result as a signed 16-bit value. Starting
                    // from the 640 set by func_80014DD4, the value steps 576, 512, ... 64, and
                    // each step is mirrored into halfword +44 of the record at S+160; the tenth
                    // call reaches 0 and takes the other branch.
                    c.V0 = c.V1 << 16;
                        if ((int) c.V0 > 0) {
                            a.WriteU16(c.S0 + 2, (ushort)(c.V1));
                            c.V0 = a.ReadU32(c.S0 + 160);
                            a.WriteU16(c.V0 + 44, (ushort)(c.V1));
                        } else {
                            // When the countdown reaches zero or below, it is stored as 0 and bit
                            // 0 of halfword +8 in the S+160 record is cleared; func_80014DD4 is
                            // what sets that bit.
                            a.WriteU16(c.S0 + 2, (ushort)(c.V1));
                            c.V1 = a.ReadU32(c.S0 + 160);
                            a.WriteU16(c.S0 + 2, (ushort)(0));
                            c.V0 = a.ReadU16(c.V1 + 8);
                            c.V0 = c.V0 & 65534;
                            a.WriteU16(c.V1 + 8, (ushort)(c.V0));
                        }
                }
            c.V0 = 2148466688;
            // Only when the low three bits of this global word are zero (one value in eight) does
            // the extra call run.
            c.V0 = a.ReadU32(c.V0 - 4580);
            c.V0 = c.V0 & 7;
                if (c.V0 != 0) {
                    c.A1 = 1;
                }
                else {
                    c.A1 = 1;
                    c.V0 = 528482304;
                    c.A0 = a.ReadU32(c.V0 + 164);
                    c.A2 = 0;
                    c.RA = 2147568652;
                    // func_8003B27C gets P, A1 = 1 and A2 = 0. Its result is used as a pointer
                    // whose words +20, +24 and +28 are copied to SP+24..SP+35, with the middle
                    // word lowered by 96.
                    MediEvil_game.func_8003B27C(c, m);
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
                    // SP+16 is the fifth argument, 0. A1 points at the stack copy, and A0 is the
                    // word at S+164, the same first argument func_80014F90 uses.
                    a.WriteU32(c.SP + 16, 0);
                    c.A0 = a.ReadU32(c.S0 + 164);
                    c.A3 = c.A2;
                    c.RA = 2147568708;
                    MediEvil_game.func_80053CC0(c, m);
                }
            // RA and S0 are restored and the frame popped, so callers see S0 unchanged.
            c.RA = a.ReadU32(c.SP + 44);
            c.S0 = a.ReadU32(c.SP + 40);
            c.SP = c.SP + 48;
        }
        
        /// <summary>
        /// Advances the S+100 block through func_8008DE58; only RA is saved, in a 24-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014C54(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            PSMemory a = (PSMemory) m;
            c.V0 = 528482304;
            c.V0 = a.ReadU32(c.V0 + 164);
            c.SP = c.SP - 24;
            a.WriteU32(c.SP + 16, c.RA);
            c.A0 = a.ReadU32(c.V0 + 144);
            c.A0 = c.A0 + 100;
            c.RA = 2147568752;
            MediEvil_game.func_8008DE58(c, m);
            c.RA = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
        
        /// <summary>
        /// Calls func_8003D838 on S+4, then queries func_80048DB8 with 304, word(P+140)+40, P+16
        /// and P+36. A nonzero answer triggers func_80046D74(14, 1). V0 is 0 on return whatever the
        /// query gave.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014C80_sv(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            PSMemory a = (PSMemory) m;
            c.SP = c.SP - 24;
            a.WriteU32(c.SP + 16, c.S0);
            // S0 keeps the base so P is re-read after the first call rather than held in a
            // register across it.
            c.S0 = 528482304;
            c.V0 = a.ReadU32(c.S0 + 164);
            a.WriteU32(c.SP + 20, c.RA);
            c.A0 = a.ReadU32(c.V0 + 144);
            c.A0 = c.A0 + 4;
            c.RA = 2147568800;
            MediEvil_game.func_8003D838(c, m);
            c.A3 = a.ReadU32(c.S0 + 164);
            c.A0 = 304;
            c.A2 = c.A3 + 16;
            c.A1 = a.ReadU32(c.A3 + 140);
            c.A3 = c.A3 + 36;
            c.A1 = c.A1 + 40;
            c.RA = 2147568828;
            MediEvil_game.func_80048DB8(c, m);
                // A0 is 14 on both paths, but only the nonzero path makes the call.
                if (c.V0 == 0) {
                    c.A0 = 14;
                }
                else {
                    c.A0 = 14;
                    c.A1 = 1;
                    c.RA = 2147568844;
                    MediEvil_game.func_80046D74(c, m);
                }
            c.RA = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.V0 = 0;
            c.SP = c.SP + 24;
        }
        
        /// <summary>
        /// Queries func_80048DB8 like func_80014C80_sv, keeps the result in S0, and steps the
        /// halfword countdown at P+98. Only when that countdown was already 0 or below does it call
        /// func_80046D74 and, on a nonzero result, func_80048548(144, 1). It then may call
        /// func_8003B088 and set bit 512 of a flag word, and returns V0 = 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014CE0(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            PSMemory a = (PSMemory) m;
            // 32-byte frame saving S0, S1 and RA at +16, +20 and +24.
            c.SP = c.SP - 32;
            a.WriteU32(c.SP + 16, c.S0);
            c.S0 = 528482304;
            c.A3 = a.ReadU32(c.S0 + 164);
            c.A0 = 304;
            a.WriteU32(c.SP + 24, c.RA);
            a.WriteU32(c.SP + 20, c.S1);
            c.A2 = c.A3 + 16;
            c.A1 = a.ReadU32(c.A3 + 140);
            c.A3 = c.A3 + 36;
            c.A1 = c.A1 + 40;
            c.RA = 2147568912;
            MediEvil_game.func_80048DB8(c, m);
            c.A1 = a.ReadU32(c.S0 + 164);
            c.V1 = a.ReadU16(c.A1 + 98);
            c.S0 = c.V0;
            c.A0 = c.V1 - 1;
            // The test uses the value before the decrement, seen as signed 16 bits. A value of 5
            // becomes 4 with nothing else, while 0 is stored as 0xFFFF and goes on to the calls
            // below.
            c.V1 = c.V1 << 16;
                if ((int) c.V1 > 0) {
                    a.WriteU16(c.A1 + 98, (ushort)(c.A0));
                }
                else {
                    a.WriteU16(c.A1 + 98, (ushort)(c.A0));
                        // A zero query result calls func_80046D74 with 15; A0 ends as 15 even
                        // though 13 is written first.
                        if (c.S0 == 0) {
                            c.A0 = 13;
                            c.A0 = 15;
                            c.A1 = 1;
                            c.RA = 2147568992;
                            MediEvil_game.func_80046D74(c, m);
                        }
                        else {
                            // A nonzero result calls func_80046D74 with 13 and then
                            // func_80048548(144, 1).
                            c.A0 = 13;
                            c.A1 = 1;
                            c.RA = 2147568960;
                            MediEvil_game.func_80046D74(c, m);
                            c.A0 = 144;
                            c.A1 = 1;
                            c.RA = 2147568972;
                            MediEvil_game.func_80048548(c, m);
                            c.S1 = 528482304;
                        }
                }
            // S1 holds the base so P can be re-read after the calls above.
            c.S1 = 528482304;
            c.A2 = a.ReadU32(c.S1 + 164);
            c.V0 = a.ReadU32(c.A2 + 104);
            c.V1 = 262144;
            // The call needs both bit 0x40000 of the word at P+104 and a nonzero query result.
            c.V0 = c.V0 & c.V1;
                if (c.V0 != 0) {
                        if (c.S0 == 0) {
                            c.A0 = c.A2 + 36;
                        } else {
                            // func_8003B088 gets P+36, result+36, word(P+128)+8 and 0;
                            // func_80014DD4 calls the same routine with a stack buffer as its
                            // third argument.
                            c.A0 = c.A2 + 36;
                            c.A1 = c.S0 + 36;
                            c.A2 = a.ReadU32(c.A2 + 128);
                            c.A3 = 0;
                            c.A2 = c.A2 + 8;
                            c.RA = 2147569052;
                            MediEvil_game.func_8003B088(c, m);
                            // Bit 512 is ORed into the first word of the record pointed to by
                            // P+128, keeping its other bits.
                            c.V0 = a.ReadU32(c.S1 + 164);
                            c.V1 = a.ReadU32(c.V0 + 128);
                            c.V0 = a.ReadU32(c.V1);
                            c.V0 = c.V0 | 512;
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
        /// Fills the placement block S+68..S+99 and restarts the S+2 countdown. It builds a stack
        /// vector through func_8003B088 and turns it into nine 16-bit values via func_800A7C4C. It
        /// then offsets the position from P+36..P+47 by those values, combines them with a vector
        /// of three func_800A43B8 values, and finally sets a flag bit and calls two more routines.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014DD4(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            PSMemory a = (PSMemory) m;
            // 72-byte frame: SP+16..SP+33 receive an 18-byte block, SP+48..SP+53 hold three
            // halfwords addressed through S2, and S0, S1, S2 and RA sit at +56..+68.
            c.SP = c.SP - 72;
            a.WriteU32(c.SP + 64, c.S2);
            c.S2 = c.SP + 48;
            c.A2 = c.S2;
            a.WriteU32(c.SP + 60, c.S1);
            c.S1 = 528482304;
            c.V0 = 2148466688;
            c.V0 = a.ReadU32(c.V0 - 9412);
            c.V1 = a.ReadU32(c.S1 + 164);
            c.A3 = 1;
            a.WriteU32(c.SP + 68, c.RA);
            a.WriteU32(c.SP + 56, c.S0);
            c.A0 = c.V1 + 36;
            // A1 is word +1328 of the record named by a global pointer word, plus 36. With A0 =
            // P+36, A2 = the stack vector and A3 = 1, func_8003B088 writes into that vector.
            c.A1 = a.ReadU32(c.V0 + 1328);
            c.S0 = a.ReadU32(c.V1 + 144);
            c.A1 = c.A1 + 36;
            c.RA = 2147569176;
            MediEvil_game.func_8003B088(c, m);
            c.A0 = c.S2;
            c.A1 = c.SP + 16;
            c.RA = 2147569188;
            // func_800A7C4C takes the vector and fills SP+16..SP+33, which is then copied to
            // S+68..S+85 as four words and a halfword.
            MediEvil_game.func_800A7C4C(c, m);
            c.V0 = a.ReadU32(c.SP + 16);
            c.A1 = a.ReadU32(c.S1 + 164);
            a.WriteU32(c.S0 + 68, c.V0);
            c.V0 = a.ReadU32(c.SP + 20);
            c.A0 = (uint)(short)a.ReadU16(c.S0 + 68);
            a.WriteU32(c.S0 + 72, c.V0);
            c.V0 = a.ReadU32(c.SP + 24);
            c.V1 = a.ReadU16(c.S0 + 72);
            a.WriteU32(c.S0 + 76, c.V0);
            c.V0 = a.ReadU32(c.SP + 28);
            a.WriteU32(c.S0 + 80, c.V0);
            c.V0 = a.ReadU16(c.SP + 32);
            a.WriteU16(c.S0 + 84, (ushort)(c.V0));
            // S+88, S+92 and S+96 start as the three words at P+36, P+40 and P+44.
            c.V0 = a.ReadU32(c.A1 + 36);
            // Each coordinate gains two terms from one row of the nine halfwords, with rows at
            // +68, +74 and +80. The terms are the row's third entry shifted right 5 (divided by
            // 32, sign kept) plus three times its first entry shifted right 8. For example, a row
            // of (256, x, 4096) adds 128 + 3 = 131 to S+88.
            c.V1 = c.V1 << 16;
            a.WriteU32(c.S0 + 88, c.V0);
            c.V0 = a.ReadU32(c.A1 + 40);
            c.V1 = (uint)((int) c.V1 >> 21);
            a.WriteU32(c.S0 + 92, c.V0);
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = (uint)((int) c.V0 >> 8);
            c.V1 = c.V1 + c.V0;
            c.A1 = a.ReadU32(c.A1 + 44);
            c.V0 = a.ReadU32(c.S0 + 88);
            // Second row: halfword +78 over 32 plus 3 * (+74) / 256 is added to S+92.
            c.A0 = a.ReadU16(c.S0 + 78);
            c.V0 = c.V0 + c.V1;
            c.A0 = c.A0 << 16;
            c.V1 = (uint)(short)a.ReadU16(c.S0 + 74);
            c.A0 = (uint)((int) c.A0 >> 21);
            a.WriteU32(c.S0 + 88, c.V0);
            a.WriteU32(c.S0 + 96, c.A1);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)((int) c.V0 >> 8);
            c.A0 = c.A0 + c.V0;
            c.V0 = a.ReadU32(c.S0 + 92);
            // Third row: halfwords +84 and +80 give the offset that rebuilds S+96 from the P+44
            // value held in A1.
            c.V1 = a.ReadU16(c.S0 + 84);
            c.V0 = c.V0 + c.A0;
            c.V1 = c.V1 << 16;
            c.A0 = (uint)(short)a.ReadU16(c.S0 + 80);
            c.V1 = (uint)((int) c.V1 >> 21);
            a.WriteU32(c.S0 + 92, c.V0);
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = (uint)((int) c.V0 >> 8);
            c.V1 = c.V1 + c.V0;
            c.V0 = c.A1;
            c.A0 = a.ReadU32(c.S0 + 92);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.S0 + 96, c.V0);
            // After its offset, S+92 is lowered by a further 152.
            c.A0 = c.A0 - 152;
            a.WriteU32(c.S0 + 92, c.A0);
            c.RA = 2147569412;
            // Three calls to func_800A43B8 each give a value masked to 0..127 and then reduced by
            // 63. The halfwords at SP+48, +50 and +52 therefore lie in -63..64, overwriting the
            // vector from func_8003B088.
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 127;
            c.V0 = c.V0 - 63;
            a.WriteU16(c.SP + 48, (ushort)(c.V0));
            c.RA = 2147569428;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 127;
            c.V0 = c.V0 - 63;
            a.WriteU16(c.SP + 50, (ushort)(c.V0));
            c.RA = 2147569444;
            MediEvil_game.func_800A43B8(c, m);
            c.A0 = c.S2;
            c.A1 = c.SP + 16;
            c.V0 = c.V0 & 127;
            c.V0 = c.V0 - 63;
            a.WriteU16(c.SP + 52, (ushort)(c.V0));
            c.RA = 2147569468;
            // func_800A7A3C rebuilds the SP+16 block from the new vector. func_800A4E3C then
            // combines S+68 with it and writes back to S+68, since A0 and A2 are equal.
            MediEvil_game.func_800A7A3C(c, m);
            c.A0 = c.S0 + 68;
            c.A1 = c.SP + 16;
            c.A2 = c.A0;
            c.RA = 2147569484;
            MediEvil_game.func_800A4E3C(c, m);
            // A countdown of 640, with 64 taken per func_80014B4C call, keeps bit 0 of the S+160
            // record's halfword +8 set for nine calls; the tenth call clears it.
            c.V1 = a.ReadU32(c.S0 + 160);
            c.V0 = 640;
            a.WriteU16(c.S0 + 2, (ushort)(c.V0));
            c.V0 = a.ReadU16(c.V1 + 8);
            c.A0 = c.S0 + 100;
            c.V0 = c.V0 | 1;
            a.WriteU16(c.V1 + 8, (ushort)(c.V0));
            c.RA = 2147569516;
            // The S+100 block goes to func_8008E45C, followed by func_80048548(142, 1).
            MediEvil_game.func_8008E45C(c, m);
            c.A0 = 142;
            c.A1 = 1;
            c.RA = 2147569528;
            MediEvil_game.func_80048548(c, m);
            c.RA = a.ReadU32(c.SP + 68);
            c.S2 = a.ReadU32(c.SP + 64);
            c.S1 = a.ReadU32(c.SP + 60);
            c.S0 = a.ReadU32(c.SP + 56);
            c.SP = c.SP + 72;
        }
        
        /// <summary>
        /// Calls func_80053CC0 with A0 = the word at S+164, A1 = S+88 (the position func_80014DD4
        /// writes), A2 = a fixed address, A3 = 0, and a fifth stack argument of 0 at SP+16.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014F90(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            PSMemory a = (PSMemory) m;
            c.SP = c.SP - 32;
            c.V0 = 528482304;
            c.A2 = 2148401152;
            c.V0 = a.ReadU32(c.V0 + 164);
            c.A2 = c.A2 + 4144;
            a.WriteU32(c.SP + 24, c.RA);
            c.V0 = a.ReadU32(c.V0 + 144);
            c.A3 = 0;
            a.WriteU32(c.SP + 16, 0);
            c.A0 = a.ReadU32(c.V0 + 164);
            c.A1 = c.V0 + 88;
            c.RA = 2147569600;
            MediEvil_game.func_80053CC0(c, m);
            c.RA = a.ReadU32(c.SP + 24);
            c.SP = c.SP + 32;
        }
        
        /// <summary>
        /// If the halfword named by a global pointer word equals 1, calls func_80048548(146, 1) and
        /// func_80046D74(12, 1); func_80047210 runs on every path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014FD0(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            PSMemory a = (PSMemory) m;
            c.V0 = 2148466688;
            c.V0 = a.ReadU32(c.V0 - 9432);
            c.SP = c.SP - 24;
            a.WriteU32(c.SP + 16, c.RA);
            c.V1 = a.ReadU16(c.V0);
            c.V0 = 1;
                if (c.V1 != c.V0) {
                    c.A0 = 146;
                }
                else {
                    c.A0 = 146;
                    c.A1 = c.V0;
                    c.RA = 2147569656;
                    MediEvil_game.func_80048548(c, m);
                    c.A0 = 12;
                    c.A1 = 1;
                    c.RA = 2147569668;
                    MediEvil_game.func_80046D74(c, m);
                }
            c.RA = 2147569676;
            MediEvil_game.func_80047210(c, m);
            c.RA = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
        
        /// <summary>
        /// Sets up record S. It copies a 16-byte table from a fixed address to SP+40, calls
        /// func_80046D74(3, 1), and stores two func_800A403C results at S+0 and S+4, passing each
        /// on to func_8005B078. It also fills two pointer entries, stores results of func_800361B4,
        /// func_8002B980 and func_8005BB9C at S+8, S+144 and S+152, and runs func_80015900 or
        /// func_800159CC according to two flag bits.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001501C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            PSMemory a = (PSMemory) m;
            // 88-byte frame: SP+16..SP+35 carry stack arguments, SP+40..SP+55 the copied table,
            // SP+56..SP+66 a descriptor, and S0, S1 and RA sit at +72..+80.
            c.SP = c.SP - 88;
            c.A0 = 3;
            c.V0 = 528482304;
            c.V1 = a.ReadU32(c.V0 + 164);
            c.V0 = 2147549184;
            a.WriteU32(c.SP + 80, c.RA);
            a.WriteU32(c.SP + 76, c.S1);
            a.WriteU32(c.SP + 72, c.S0);
            c.T3 = c.V0 + 164;
            c.T0 = a.ReadU32(c.T3);
            c.T1 = a.ReadU32(c.T3 + 4);
            c.T2 = a.ReadU32(c.T3 + 8);
            a.WriteU32(c.SP + 40, c.T0);
            a.WriteU32(c.SP + 44, c.T1);
            a.WriteU32(c.SP + 48, c.T2);
            c.T0 = a.ReadU32(c.T3 + 12);
            a.WriteU32(c.SP + 52, c.T0);
            c.S0 = a.ReadU32(c.V1 + 144);
            c.A1 = 1;
            c.RA = 2147569776;
            MediEvil_game.func_80046D74(c, m);
            c.A0 = 16;
            c.A1 = 0;
            // These are func_800A403C(16, 0) and func_800A403C(32, 0); their results at S+0 and
            // S+4 are what func_8001529C later passes to func_800A42B4.
            c.RA = 2147569788;
            MediEvil_game.func_800A403C(c, m);
            c.A0 = 32;
            c.A1 = 0;
            a.WriteU32(c.S0, c.V0);
            c.RA = 2147569804;
            MediEvil_game.func_800A403C(c, m);
            c.A0 = 66;
            c.A1 = 0;
            // func_8005B078 gets 66, 0, 45289 and 0 in registers, plus five stack words: 0, 0, 0,
            // the word at S+0, and 2.
            c.A2 = 45289;
            c.A3 = c.A1;
            a.WriteU32(c.S0 + 4, c.V0);
            a.WriteU32(c.SP + 16, 0);
            a.WriteU32(c.SP + 20, 0);
            a.WriteU32(c.SP + 24, 0);
            c.V1 = a.ReadU32(c.S0);
            c.V0 = 2;
            a.WriteU32(c.SP + 32, c.V0);
            a.WriteU32(c.SP + 28, c.V1);
            c.RA = 2147569856;
            MediEvil_game.func_8005B078(c, m);
            // Walks two 8-byte entries starting at the word in S+0. For each, the signed halfword
            // at +2 of the record its first word points to is shifted into the upper 16 bits and
            // stored in its second word, so 3 becomes 0x30000. The counter stops after the second
            // entry, and Interrupts.Poll runs once per pass.
            c.A0 = 0;
            c.V1 = a.ReadU32(c.S0);
            do {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.V1);
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 2);
                c.A0 = c.A0 + 1;
                c.V0 = c.V0 << 16;
                a.WriteU32(c.V1 + 4, c.V0);
                c.V0 = (c.A0 < 2) ? 1u : 0;
                if (c.V0 == 0) break;
                c.V1 = c.V1 + 8;
            } while (true);
            c.V1 = c.V1 + 8;
            c.A0 = 98;
            c.A1 = 0;
            // Second set-up: 98, 0, 45290 and 0, with stack words 1024, 0, 0, the word at S+4, and
            // 4.
            c.A2 = 45290;
            c.A3 = c.A1;
            c.V0 = 1024;
            a.WriteU32(c.SP + 16, c.V0);
            a.WriteU32(c.SP + 20, 0);
            a.WriteU32(c.SP + 24, 0);
            c.V1 = a.ReadU32(c.S0 + 4);
            c.V0 = 4;
            a.WriteU32(c.SP + 32, c.V0);
            a.WriteU32(c.SP + 28, c.V1);
            c.RA = 2147569956;
            MediEvil_game.func_8005B078(c, m);
            c.A0 = 0;
            c.A1 = c.SP + 40;
            c.A2 = c.A0;
            c.RA = 2147569972;
            // func_800361B4 takes 0, the copied table and 0; the word its result points to is kept
            // at S+8.
            MediEvil_game.func_800361B4(c, m);
            // S1 keeps the base so P can be re-read after each call.
            c.S1 = 528482304;
            c.V0 = a.ReadU32(c.V0);
            c.V1 = a.ReadU32(c.S1 + 164);
            a.WriteU32(c.S0 + 8, c.V0);
            c.V0 = a.ReadU32(c.V1 + 12);
            c.V0 = a.ReadU32(c.V0 + 40);
            // Bit 512 of word +40 in the record at P+12 selects func_80015900, and bit 1024
            // selects func_800159CC. Each test re-reads the flag word, and func_80015200 checks
            // the same two bits.
            c.V0 = c.V0 & 512;
                if (c.V0 != 0) {
                    c.RA = 2147570024;
                    func_80015900(c, m);
                }
            c.V0 = a.ReadU32(c.S1 + 164);
            c.V0 = a.ReadU32(c.V0 + 12);
            c.V0 = a.ReadU32(c.V0 + 40);
            c.V0 = c.V0 & 1024;
                if (c.V0 == 0) {
                    c.A0 = c.SP + 56;
                }
                else {
                    c.A0 = c.SP + 56;
                    c.RA = 2147570068;
                    func_800159CC(c, m);
                    c.A0 = c.SP + 56;
                }
            c.V0 = 2;
            // S+12, S+16, S+20 and halfword S+148 are cleared before the handle is made.
            a.WriteU32(c.S0 + 12, 0);
            a.WriteU32(c.S0 + 16, 0);
            a.WriteU32(c.S0 + 20, 0);
            a.WriteU16(c.S0 + 148, (ushort)(0));
            // Descriptor at SP+56: bytes 2, 0, 0, 60, then the word 0xFFFFFFFF at +60 and bytes
            // 128, 128, 128 at +64..+66. A0 already points at it from both branches above.
            a.WriteU8(c.SP + 56, (byte)(c.V0));
            c.V0 = 60;
            a.WriteU8(c.SP + 59, (byte)(c.V0));
            c.V0 = uint.MaxValue;
            a.WriteU32(c.SP + 60, c.V0);
            c.V0 = 128;
            a.WriteU8(c.SP + 57, (byte)(0));
            a.WriteU8(c.SP + 58, (byte)(0));
            a.WriteU8(c.SP + 64, (byte)(c.V0));
            a.WriteU8(c.SP + 65, (byte)(c.V0));
            a.WriteU8(c.SP + 66, (byte)(c.V0));
            c.RA = 2147570140;
            // func_8002B980's result is kept at S+144, which func_80015200 later passes to
            // func_8002BA9C; func_8005BB9C(45321)'s result goes to S+152.
            MediEvil_game.func_8002B980(c, m);
            c.A0 = 45321;
            a.WriteU32(c.S0 + 144, c.V0);
            c.RA = 2147570152;
            MediEvil_game.func_8005BB9C(c, m);
            a.WriteU32(c.S0 + 152, c.V0);
            c.RA = a.ReadU32(c.SP + 80);
            c.S1 = a.ReadU32(c.SP + 76);
            c.S0 = a.ReadU32(c.SP + 72);
            c.SP = c.SP + 88;
        }
        
        /// <summary>
        /// Checks the same flag bits 512 and 1024 that func_8001501C tests, and for each set bit
        /// ORs bit 256 into halfword +10 of the record pointed to by S+64 or S+24 respectively. It
        /// then passes the handle at S+144 to func_8002BA9C.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015200(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            PSMemory a = (PSMemory) m;
            c.A1 = 528482304;
            c.V1 = a.ReadU32(c.A1 + 164);
            c.SP = c.SP - 24;
            a.WriteU32(c.SP + 16, c.RA);
            c.V0 = a.ReadU32(c.V1 + 12);
            c.V0 = a.ReadU32(c.V0 + 40);
            // A0 holds S from here on, and A1 keeps the base so the flag word is re-read for the
            // second test.
            c.A0 = a.ReadU32(c.V1 + 144);
            c.V0 = c.V0 & 512;
                if (c.V0 != 0) {
                    c.V1 = a.ReadU32(c.A0 + 64);
                    c.V0 = a.ReadU16(c.V1 + 10);
                    c.V0 = c.V0 | 256;
                    a.WriteU16(c.V1 + 10, (ushort)(c.V0));
                }
            c.V0 = a.ReadU32(c.A1 + 164);
            c.V0 = a.ReadU32(c.V0 + 12);
            c.V0 = a.ReadU32(c.V0 + 40);
            c.V0 = c.V0 & 1024;
                if (c.V0 != 0) {
                    c.V1 = a.ReadU32(c.A0 + 24);
                    c.V0 = a.ReadU16(c.V1 + 10);
                    c.V0 = c.V0 | 256;
                    a.WriteU16(c.V1 + 10, (ushort)(c.V0));
                }
            c.A0 = a.ReadU32(c.A0 + 144);
            c.RA = 2147570316;
            MediEvil_game.func_8002BA9C(c, m);
            c.RA = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
        
        /// <summary>
        /// Passes the two values at S+0 and S+4, stored by func_8001501C, to func_800A42B4 one
        /// after the other; S0 keeps S across the first call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001529C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            PSMemory a = (PSMemory) m;
            c.V0 = 528482304;
            c.V0 = a.ReadU32(c.V0 + 164);
            c.SP = c.SP - 24;
            a.WriteU32(c.SP + 20, c.RA);
            a.WriteU32(c.SP + 16, c.S0);
            c.S0 = a.ReadU32(c.V0 + 144);
            c.A0 = a.ReadU32(c.S0);
            c.RA = 2147570372;
            MediEvil_game.func_800A42B4(c, m);
            c.A0 = a.ReadU32(c.S0 + 4);
            c.RA = 2147570384;
            MediEvil_game.func_800A42B4(c, m);
            c.RA = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
        
        /// <summary>
        /// When the signed byte at P+92 equals 1, calls func_80048548 with 134, 123 and 125, each
        /// with A1 = 1. Any other value, negatives included, does nothing beyond building and
        /// popping the frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800152E0(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            PSMemory a = (PSMemory) m;
            c.V0 = 528482304;
            c.V0 = a.ReadU32(c.V0 + 164);
            c.SP = c.SP - 24;
            a.WriteU32(c.SP + 16, c.RA);
            c.V1 = (uint)(sbyte)a.ReadU8(c.V0 + 92);
            c.V0 = 1;
                if (c.V1 != c.V0) {
                    c.A0 = 134;
                }
                else {
                    c.A0 = 134;
                    c.A1 = c.V0;
                    c.RA = 2147570440;
                    MediEvil_game.func_80048548(c, m);
                    c.A0 = 123;
                    c.A1 = 1;
                    c.RA = 2147570452;
                    MediEvil_game.func_80048548(c, m);
                    c.A0 = 125;
                    c.A1 = 1;
                    c.RA = 2147570464;
                    MediEvil_game.func_80048548(c, m);
                }
            c.RA = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
    }
}
