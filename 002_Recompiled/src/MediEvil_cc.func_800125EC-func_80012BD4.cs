using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_cc
    {
        /// <summary>
        /// Returns V0 = 1 when the byte check at the end matches and 0 otherwise; O stays in S0 and
        /// the base address in S1 across the calls, and both are restored from the 32-byte frame on
        /// return.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800125EC(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;

            c.SP -= 32;
            ps.WriteU32(c.SP + 20, unchecked(c.S1));
            // S1 holds the base so that R can be reloaded after calls; A2 is R and S0 is O from
            // here on.
            c.S1 = 528482304u;
            c.A2 = (ps.ReadU32(c.S1 + 164u));
            c.V1 = 131072u;
            ps.WriteU32(c.SP + 24, unchecked(c.RA));
            ps.WriteU32(c.SP + 16, unchecked(c.S0));
            c.V0 = (ps.ReadU32(c.A2 + 84u));
            c.S0 = (ps.ReadU32(c.A2 + 144u));
            // Bit 131072 of R+84 starts the countdown; when it is clear the method goes straight
            // to ticking whatever counter is already at O+88.
            c.V0 = c.V0 & c.V1;
            if (c.V0 == 0)
            {
                c.V1 = 4294770688u;
                goto L0;
            }
            c.V1 = 4294770688u;
            // 4294770688 | 65535 gives 4294836223, which has every bit set except 131072, so the
            // AND below clears only the start flag and the countdown is not restarted on the next
            // call.
            c.V1 = c.V1 | 65535u;
            c.A0 = 140u;
            c.V0 = 90u;
            ps.WriteU16(c.S0 + 88u, unchecked((ushort)c.V0));
            c.V0 = (ps.ReadU32(c.A2 + 84u));
            c.A1 = 1u;
            c.V0 = c.V0 & c.V1;
            ps.WriteU32(c.A2 + 84u, unchecked(c.V0));
            // func_80048548 is called with A0 = 140 and A1 = 1, and its V0 is kept at O+424, the
            // slot that is released later in this method and in func_80012AAC and func_80012BD4.
            c.RA = 2147558976u;
            MediEvil_game.func_80048548(c, m);
            ps.WriteU32(c.S0 + 424u, unchecked(c.V0));
            L0:
            c.V0 = (uint)((short)(ps.ReadU16(c.S0 + 88u)));
            c.V1 = (ps.ReadU16(c.S0 + 88u));
            if ((int)c.V0 <= 0)
            {
                c.A0 = c.S0 + 36u;
                goto L1;
            }
            c.A0 = c.S0 + 36u;
            // Example: a counter of 1 is written back as 0, func_8008D474 runs once with A0 =
            // O+36, and the reread value 0 then sets bit 262144 in R+84.
            c.V0 = c.V1 - 1u;
            ps.WriteU16(c.S0 + 88u, unchecked((ushort)c.V0));
            c.RA = 2147559008u;
            MediEvil_game.func_8008D474(c, m);
            c.V0 = (uint)((short)(ps.ReadU16(c.S0 + 88u)));
            // A nonzero reread is just one more tick; only the tick that leaves the counter at
            // zero sets the end flag.
            if (c.V0 != 0)
            {
                c.V0 = 528482304u;
                goto L2;
            }
            c.V0 = 528482304u;
            // R is reloaded through S1, which the frame keeps across the call, and bit 262144 is
            // ORed into R+84 with the other bits left unchanged.
            c.V0 = (ps.ReadU32(c.S1 + 164u));
            c.V1 = (ps.ReadU32(c.V0 + 84u));
            c.A0 = 262144u;
            c.V1 = c.V1 | c.A0;
            ps.WriteU32(c.V0 + 84u, unchecked(c.V1));
            L2:
            c.V0 = 528482304u;
            L1:
            c.V0 = (ps.ReadU32(c.V0 + 164u));
            c.A2 = (ps.ReadU32(c.V0 + 116u));
            // The byte at +92 of the structure loaded here is compared with 16 after sign
            // extension. On a match it is reset to 0 first, so this block runs once until 16 is
            // stored there again, and func_80046D74 is then called with A0 = 15 and A1 = 1.
            c.V1 = (uint)((sbyte)(ps.ReadU8(c.A2 + 92u)));
            c.V0 = 16u;
            if (c.V1 != c.V0)
            {
                c.V0 = 0u;
                goto L3;
            }
            c.V0 = 0u;
            c.A0 = 15u;
            c.A1 = 1u;
            ps.WriteU8(c.A2 + 92u, unchecked((byte)0));
            c.RA = 2147559100u;
            MediEvil_game.func_80046D74(c, m);
            // O+424 uses 4294967295 (-1) as its empty value. A stored handle is passed to
            // func_8006820C with A1 = 1 and then replaced with -1, while an empty slot skips the
            // call; either way V0 ends as 1.
            c.A0 = (ps.ReadU32(c.S0 + 424u));
            c.S1 = 4294967295;
            if (c.A0 == c.S1)
            {
                c.V0 = 1u;
                goto L4;
            }
            c.V0 = 1u;
            c.A1 = 1u;
            c.RA = 2147559124u;
            MediEvil_game.func_8006820C(c, m);
            ps.WriteU32(c.S0 + 424u, unchecked(c.S1));
            c.V0 = 1u;
            L4:
            L3:
            c.RA = (ps.ReadU32(c.SP + 24));
            c.S1 = (ps.ReadU32(c.SP + 20));
            c.S0 = (ps.ReadU32(c.SP + 16));
            c.SP += 32;
        }

        /// <summary>
        /// Expects the caller to have lowered SP by 32, saved S1 at SP+20, and set S1 to 528482304,
        /// A2 to R and V1 to 131072, as func_800125EC does in its first steps. It saves only RA and
        /// S0 itself, and it restores S1 from the slot it did not write.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80012600_cc(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;

            ps.WriteU32(c.SP + 24, unchecked(c.RA));
            ps.WriteU32(c.SP + 16, unchecked(c.S0));
            // From here the flow matches func_800125EC: start the 90-step countdown when bit
            // 131072 of R+84 is set, tick it, and set bit 262144 when it reaches zero.
            c.V0 = (ps.ReadU32(c.A2 + 84u));
            c.S0 = (ps.ReadU32(c.A2 + 144u));
            c.V0 = c.V0 & c.V1;
            if (c.V0 == 0)
            {
                c.V1 = 4294770688u;
                goto L0;
            }
            c.V1 = 4294770688u;
            c.V1 = c.V1 | 65535u;
            c.A0 = 140u;
            c.V0 = 90u;
            ps.WriteU16(c.S0 + 88u, unchecked((ushort)c.V0));
            c.V0 = (ps.ReadU32(c.A2 + 84u));
            c.A1 = 1u;
            c.V0 = c.V0 & c.V1;
            ps.WriteU32(c.A2 + 84u, unchecked(c.V0));
            c.RA = 2147558976u;
            MediEvil_game.func_80048548(c, m);
            ps.WriteU32(c.S0 + 424u, unchecked(c.V0));
            L0:
            c.V0 = (uint)((short)(ps.ReadU16(c.S0 + 88u)));
            c.V1 = (ps.ReadU16(c.S0 + 88u));
            if ((int)c.V0 <= 0)
            {
                c.A0 = c.S0 + 36u;
                goto L1;
            }
            c.A0 = c.S0 + 36u;
            c.V0 = c.V1 - 1u;
            ps.WriteU16(c.S0 + 88u, unchecked((ushort)c.V0));
            c.RA = 2147559008u;
            MediEvil_game.func_8008D474(c, m);
            c.V0 = (uint)((short)(ps.ReadU16(c.S0 + 88u)));
            if (c.V0 != 0)
            {
                c.V0 = 528482304u;
                goto L2;
            }
            c.V0 = 528482304u;
            c.V0 = (ps.ReadU32(c.S1 + 164u));
            c.V1 = (ps.ReadU32(c.V0 + 84u));
            c.A0 = 262144u;
            c.V1 = c.V1 | c.A0;
            ps.WriteU32(c.V0 + 84u, unchecked(c.V1));
            L2:
            c.V0 = 528482304u;
            L1:
            c.V0 = (ps.ReadU32(c.V0 + 164u));
            c.A2 = (ps.ReadU32(c.V0 + 116u));
            c.V1 = (uint)((sbyte)(ps.ReadU8(c.A2 + 92u)));
            c.V0 = 16u;
            if (c.V1 != c.V0)
            {
                c.V0 = 0u;
                goto L3;
            }
            c.V0 = 0u;
            c.A0 = 15u;
            c.A1 = 1u;
            ps.WriteU8(c.A2 + 92u, unchecked((byte)0));
            c.RA = 2147559100u;
            MediEvil_game.func_80046D74(c, m);
            // As in func_800125EC, the O+424 slot is released after func_80046D74(15, 1) is
            // called, and V0 is 1 only on this matched path.
            c.A0 = (ps.ReadU32(c.S0 + 424u));
            c.S1 = 4294967295;
            if (c.A0 == c.S1)
            {
                c.V0 = 1u;
                goto L4;
            }
            c.V0 = 1u;
            c.A1 = 1u;
            c.RA = 2147559124u;
            MediEvil_game.func_8006820C(c, m);
            ps.WriteU32(c.S0 + 424u, unchecked(c.S1));
            c.V0 = 1u;
            L4:
            L3:
            c.RA = (ps.ReadU32(c.SP + 24));
            c.S1 = (ps.ReadU32(c.SP + 20));
            c.S0 = (ps.ReadU32(c.SP + 16));
            c.SP += 32;
        }

        /// <summary>
        /// Returns V0 = 0 on every path. When the signed halfword at R+98 is negative, it calls
        /// func_80046F04, then func_80046D74(15, 1), and releases the slot at O+432. Otherwise it
        /// sets bit 262144 in R+84, calls func_80012D08, rewrites the halfwords at O+12 and O+14,
        /// and calls func_800A7C4C.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800126F0_cc(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;

            c.SP -= 32;
            ps.WriteU32(c.SP + 20, unchecked(c.S1));
            c.S1 = 528482304u;
            c.A0 = (ps.ReadU32(c.S1 + 164u));
            ps.WriteU32(c.SP + 24, unchecked(c.RA));
            ps.WriteU32(c.SP + 16, unchecked(c.S0));
            c.V0 = (uint)((short)(ps.ReadU16(c.A0 + 98u)));
            c.S0 = (ps.ReadU32(c.A0 + 144u));
            // The halfword is tested as a signed 16-bit number, so zero takes the non-negative
            // branch.
            if ((int)c.V0 >= 0)
            {
                c.V1 = 262144u;
                goto L0;
            }
            c.V1 = 262144u;
            // S1 is reused as the empty marker -1 here; this branch never needs the base address
            // again.
            c.S1 = 4294967295;
            c.RA = 2147559200u;
            MediEvil_game.func_80046F04(c, m);
            c.A0 = 15u;
            c.A1 = 1u;
            c.RA = 2147559212u;
            MediEvil_game.func_80046D74(c, m);
            c.A0 = (ps.ReadU32(c.S0 + 432u));
            if (c.A0 == c.S1)
            {
                c.V0 = 0u;
                goto L1;
            }
            c.V0 = 0u;
            c.A1 = 1u;
            c.RA = 2147559236u;
            MediEvil_game.func_8006820C(c, m);
            ps.WriteU32(c.S0 + 432u, unchecked(c.S1));
            goto L2;
            L0:
            c.V0 = (ps.ReadU32(c.A0 + 84u));
            c.V0 = c.V0 | c.V1;
            ps.WriteU32(c.A0 + 84u, unchecked(c.V0));
            c.RA = 2147559264u;
            func_80012D08(c, m);
            // 2148401152 + 4576 is the start of a halfword table, which func_800127F4 also reads.
            c.A3 = 2148401152u;
            c.A3 = c.A3 + 4576u;
            c.A1 = (ps.ReadU32(c.S1 + 164u));
            c.A2 = 90u;
            c.V0 = (uint)((short)(ps.ReadU16(c.A1 + 98u)));
            c.A0 = c.S0 + 12u;
            // The byte offset is ((90 - v) << 9) & 15872, which keeps bits 9 to 13 and so selects
            // one of 32 entries spaced 512 bytes apart. Example: v = 10 gives 80 << 9 = 40960,
            // which masks to 8192.
            c.V0 = c.A2 - c.V0;
            c.V0 = c.V0 << 9;
            c.V0 = c.V0 & 15872u;
            c.V0 = c.V0 + c.A3;
            c.V0 = (ps.ReadU16(c.V0));
            c.V1 = (ps.ReadU16(c.S0 + 28u));
            // Shifting left by 16 and then arithmetic right by 21 sign-extends the table entry and
            // divides it by 32, rounding toward minus infinity. For example, 1024 becomes 32 and
            // -1024 becomes -32.
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 21);
            c.V1 = c.V1 + c.V0;
            // The sum with the halfword at O+28 wraps into 0..4095 before it is stored at O+12;
            // for example, 4090 + 32 = 4122 becomes 26.
            c.V1 = c.V1 & 4095u;
            ps.WriteU16(c.S0 + 12u, unchecked((ushort)c.V1));
            c.V0 = (uint)((short)(ps.ReadU16(c.A1 + 98u)));
            c.A1 = c.A1 + 16u;
            // The second offset uses shift 8 and mask 16128, keeping bits 8 to 13, so v = 10 gives
            // 20480 masked to 4096. That entry is divided by 16 (shift 20), added to O+30, wrapped
            // to 12 bits and stored at O+14.
            c.A2 = c.A2 - c.V0;
            c.A2 = c.A2 << 8;
            c.A2 = c.A2 & 16128u;
            c.A2 = c.A2 + c.A3;
            c.V1 = (ps.ReadU16(c.A2));
            c.V0 = (ps.ReadU16(c.S0 + 30u));
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 20);
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 & 4095u;
            ps.WriteU16(c.S0 + 14u, unchecked((ushort)c.V0));
            c.RA = 2147559388u;
            // func_800A7C4C receives A0 = O+12, which points at the two halfwords just written,
            // and A1 = R+16.
            MediEvil_game.func_800A7C4C(c, m);
            L2:
            c.V0 = 0u;
            L1:
            c.RA = (ps.ReadU32(c.SP + 24));
            c.S1 = (ps.ReadU32(c.SP + 20));
            c.S0 = (ps.ReadU32(c.SP + 16));
            c.SP += 32;
        }

        /// <summary>
        /// Sets bit 262144 in R+84 and calls func_80012D08. Only when the signed halfword at R+98
        /// is above zero does it recompute O+12 and O+14 as func_800126F0_cc does and call
        /// func_800A7C4C. If the byte flag at S1+14 is set, where S1 is 2148466688 - 5844, it calls
        /// func_800139A0 once and stores 1 at S3+52. It always returns V0 = 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800127F4(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;

            c.SP -= 48;
            c.V0 = 2148466688u;
            ps.WriteU32(c.SP + 28, unchecked(c.S1));
            c.S1 = c.V0 - 5844u;
            ps.WriteU32(c.SP + 32, unchecked(c.S2));
            c.S2 = 528482304u;
            c.V1 = (ps.ReadU32(c.S2 + 164u));
            c.A0 = 262144u;
            ps.WriteU32(c.SP + 40, unchecked(c.RA));
            ps.WriteU32(c.SP + 36, unchecked(c.S3));
            ps.WriteU32(c.SP + 24, unchecked(c.S0));
            // S3 is the word at S1+76 and must hold a usable address whenever the flag at S1+14 is
            // set, because S3+16 and S3+52 are used below.
            c.S3 = (ps.ReadU32(c.S1 + 76u));
            c.V0 = (ps.ReadU32(c.V1 + 84u));
            c.S0 = (ps.ReadU32(c.V1 + 144u));
            c.V0 = c.V0 | c.A0;
            ps.WriteU32(c.V1 + 84u, unchecked(c.V0));
            c.RA = 2147559480u;
            func_80012D08(c, m);
            c.A3 = (ps.ReadU32(c.S2 + 164u));
            c.V0 = (uint)((short)(ps.ReadU16(c.A3 + 98u)));
            // Unlike func_800126F0_cc, a value of zero here skips the table update, because only
            // values above zero go on.
            if ((int)c.V0 <= 0)
            {
                c.A2 = 2148401152u;
                goto L0;
            }
            c.A2 = 2148401152u;
            c.A2 = c.A2 + 4576u;
            c.A1 = 90u;
            c.V0 = c.A1 - c.V0;
            c.V0 = c.V0 << 9;
            c.V0 = c.V0 & 15872u;
            c.V0 = c.V0 + c.A2;
            c.V0 = (ps.ReadU16(c.V0));
            c.V1 = (ps.ReadU16(c.S0 + 28u));
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 21);
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 & 4095u;
            ps.WriteU16(c.S0 + 12u, unchecked((ushort)c.V1));
            c.V0 = (uint)((short)(ps.ReadU16(c.A3 + 98u)));
            c.A0 = c.S0 + 12u;
            c.A1 = c.A1 - c.V0;
            c.A1 = c.A1 << 8;
            c.A1 = c.A1 & 16128u;
            c.A1 = c.A1 + c.A2;
            c.V1 = (ps.ReadU16(c.A1));
            c.A1 = c.A3 + 16u;
            c.V0 = (ps.ReadU16(c.S0 + 30u));
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 20);
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 & 4095u;
            ps.WriteU16(c.S0 + 14u, unchecked((ushort)c.V0));
            c.RA = 2147559616u;
            MediEvil_game.func_800A7C4C(c, m);
            L0:
            c.V0 = (ps.ReadU8(c.S1 + 14u));
            if (c.V0 == 0)
            {
                c.A1 = 2148401152u;
                goto L1;
            }
            c.A1 = 2148401152u;
            c.A1 = c.A1 + 4576u;
            c.A0 = c.S3 + 16u;
            c.A3 = c.SP + 16u;
            // The flag is cleared before the call, so the block runs once each time the byte is
            // set.
            ps.WriteU8(c.S1 + 14u, unchecked((byte)0));
            c.V0 = (ps.ReadU16(c.S0 + 22u));
            c.A2 = (ps.ReadU32(c.S2 + 164u));
            c.V0 = c.V0 & 4095u;
            // (halfword at O+22 & 4095) << 2 selects a 4-byte entry of the same table, whose
            // halfwords at offsets 0 and 2 are read as signed values; for example, 1024 gives byte
            // offset 4096.
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A1;
            c.V1 = (uint)((short)(ps.ReadU16(c.V0)));
            c.V0 = 4294967236u;
            ps.WriteU16(c.SP + 18, unchecked((ushort)c.V0));
            // Each value is scaled by 15/4096: (v << 4) - v gives 15v, followed by an arithmetic
            // shift right by 12, so 4096 becomes 15 and -4096 becomes -15. The halfwords at SP+16,
            // SP+18 and SP+20 then hold the first scaled value, the low 16 bits of 4294967236
            // (-60), and the second scaled value.
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = (uint)((int)c.V0 >> 12);
            ps.WriteU16(c.SP + 16, unchecked((ushort)c.V0));
            c.V0 = (ps.ReadU16(c.S0 + 22u));
            c.A2 = c.A2 + 36u;
            c.V0 = c.V0 & 4095u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A1;
            c.V1 = (uint)((short)(ps.ReadU16(c.V0 + 2u)));
            c.A1 = 46269u;
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = (uint)((int)c.V0 >> 12);
            ps.WriteU16(c.SP + 20, unchecked((ushort)c.V0));
            // func_800139A0 receives A0 = S3+16, A1 = 46269, A2 = R+36, and A3 pointing at the
            // three stack halfwords.
            c.RA = 2147559744u;
            func_800139A0(c, m);
            c.V0 = 1u;
            ps.WriteU32(c.S3 + 52u, unchecked(c.V0));
            L1:
            c.RA = (ps.ReadU32(c.SP + 40));
            c.S3 = (ps.ReadU32(c.SP + 36));
            c.S2 = (ps.ReadU32(c.SP + 32));
            c.S1 = (ps.ReadU32(c.SP + 28));
            c.S0 = (ps.ReadU32(c.SP + 24));
            c.V0 = 0u;
            c.SP += 48;
        }

        /// <summary>
        /// Expects func_800127F4's state at the point where the byte at S1+14 was found set. That
        /// means a 48-byte frame with RA, S3, S2, S1 and S0 saved at SP+40 down to SP+24, plus A1 =
        /// 2148401152, S0 = O, S1 = 2148466688 - 5844, S2 = 528482304, and S3 = the word from
        /// S1+76. It then makes the same func_800139A0 call, stores 1 at S3+52, pops that frame and
        /// returns V0 = 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800128D0_cc(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;

            c.A1 = c.A1 + 4576u;
            c.A0 = c.S3 + 16u;
            c.A3 = c.SP + 16u;
            ps.WriteU8(c.S1 + 14u, unchecked((byte)0));
            c.V0 = (ps.ReadU16(c.S0 + 22u));
            c.A2 = (ps.ReadU32(c.S2 + 164u));
            c.V0 = c.V0 & 4095u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A1;
            c.V1 = (uint)((short)(ps.ReadU16(c.V0)));
            c.V0 = 4294967236u;
            ps.WriteU16(c.SP + 18, unchecked((ushort)c.V0));
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = (uint)((int)c.V0 >> 12);
            ps.WriteU16(c.SP + 16, unchecked((ushort)c.V0));
            c.V0 = (ps.ReadU16(c.S0 + 22u));
            c.A2 = c.A2 + 36u;
            c.V0 = c.V0 & 4095u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A1;
            c.V1 = (uint)((short)(ps.ReadU16(c.V0 + 2u)));
            c.A1 = 46269u;
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = (uint)((int)c.V0 >> 12);
            ps.WriteU16(c.SP + 20, unchecked((ushort)c.V0));
            c.RA = 2147559744u;
            func_800139A0(c, m);
            c.V0 = 1u;
            ps.WriteU32(c.S3 + 52u, unchecked(c.V0));
            c.RA = (ps.ReadU32(c.SP + 40));
            c.S3 = (ps.ReadU32(c.SP + 36));
            c.S2 = (ps.ReadU32(c.SP + 32));
            c.S1 = (ps.ReadU32(c.SP + 28));
            c.S0 = (ps.ReadU32(c.SP + 24));
            c.V0 = 0u;
            c.SP += 48;
        }

        /// <summary>
        /// Calls func_80046D74 with A0 = 15 and A1 = 1 only when the words at O+12 and O+4 are
        /// equal, and returns V0 = 0 either way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80012968(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;

            c.V0 = 528482304u;
            c.V0 = (ps.ReadU32(c.V0 + 164u));
            c.SP -= 24;
            ps.WriteU32(c.SP + 16, unchecked(c.RA));
            c.V0 = (ps.ReadU32(c.V0 + 144u));
            c.V1 = (ps.ReadU32(c.V0 + 12u));
            c.V0 = (ps.ReadU32(c.V0 + 4u));
            if (c.V1 != c.V0)
            {
                c.A0 = 15u;
                goto L0;
            }
            c.A0 = 15u;
            c.A1 = 1u;
            c.RA = 2147559836u;
            MediEvil_game.func_80046D74(c, m);
            L0:
            c.RA = (ps.ReadU32(c.SP + 16));
            c.V0 = 0u;
            c.SP += 24;
        }

        /// <summary>
        /// Branches on the halfword at the record P, which is the word at 2148466688 - 9432. Any
        /// value other than 1 leads to a call to func_80047210. A value of 1 goes on only when the
        /// signed byte at R+92 is 5 and a halfword two pointers deep from P equals 258.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800129AC(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;

            c.SP -= 32;
            c.V1 = 2148466688u;
            c.V0 = 2148466688u;
            c.A2 = (ps.ReadU32(c.V0 - 9432u));
            c.A1 = 528482304u;
            ps.WriteU32(c.SP + 20, unchecked(c.S1));
            // S1 points at the record whose halfword at +10 counts the matches below, and S0 keeps
            // the byte 5 read from R+92 through the calls.
            c.S1 = (ps.ReadU32(c.V1 - 5768u));
            c.A0 = 1u;
            ps.WriteU32(c.SP + 24, unchecked(c.RA));
            ps.WriteU32(c.SP + 16, unchecked(c.S0));
            c.V0 = (ps.ReadU16(c.A2));
            c.V1 = (ps.ReadU32(c.A1 + 164u));
            if (c.V0 != c.A0)
            {
                c.V0 = 5u;
                goto L0;
            }
            c.V0 = 5u;
            c.S0 = (uint)((sbyte)(ps.ReadU8(c.V1 + 92u)));
            if (c.S0 != c.V0)
            {
                goto L1;
            }
            // The words at P+4 and then at +12 of that record must both hold usable addresses
            // whenever the state is 1 and the byte is 5, because they are dereferenced unchecked.
            c.V0 = (ps.ReadU32(c.A2 + 4u));
            c.V0 = (ps.ReadU32(c.V0 + 12u));
            c.V1 = (ps.ReadU16(c.V0 + 4u));
            c.V0 = 258u;
            if (c.V1 != c.V0)
            {
                c.A1 = 2148466688u;
                goto L1;
            }
            c.A1 = 2148466688u;
            c.A1 = c.A1 - 10560u;
            c.A2 = 3u;
            c.RA = 2147559968u;
            // func_8004B54C receives A0 = 1, A1 = 2148466688 - 10560 and A2 = 3.
            MediEvil_game.func_8004B54C(c, m);
            c.V0 = (ps.ReadU16(c.S1 + 10u));
            c.V0 = c.V0 + 1u;
            ps.WriteU16(c.S1 + 10u, unchecked((ushort)c.V0));
            // The incremented counter is sign-extended and compared with S0, which is 5 here.
            // Going from 4 to 5 calls func_80046D74(18, 1), while any other count calls
            // func_80046E14(6, 0). The counter is never reset here, so 5 matches again only after
            // the halfword wraps past 65535.
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            if (c.V0 != c.S0)
            {
                c.A0 = 6u;
                goto L2;
            }
            c.A0 = 6u;
            c.A0 = 18u;
            c.A1 = 1u;
            c.RA = 2147560012u;
            MediEvil_game.func_80046D74(c, m);
            goto L1;
            L2:
            c.A1 = 0u;
            c.RA = 2147560028u;
            MediEvil_game.func_80046E14(c, m);
            goto L1;
            L0:
            c.RA = 2147560044u;
            MediEvil_game.func_80047210(c, m);
            L1:
            c.RA = (ps.ReadU32(c.SP + 24));
            c.S1 = (ps.ReadU32(c.SP + 20));
            c.S0 = (ps.ReadU32(c.SP + 16));
            c.SP += 32;
        }

        /// <summary>
        /// Passes O+36 to func_8008CFE0 inside a 24-byte frame that saves only RA; V0 is not set
        /// here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80012A80_cc(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;

            c.V0 = 528482304u;
            c.V0 = (ps.ReadU32(c.V0 + 164u));
            c.SP -= 24;
            ps.WriteU32(c.SP + 16, unchecked(c.RA));
            c.A0 = (ps.ReadU32(c.V0 + 144u));
            c.A0 = c.A0 + 36u;
            c.RA = 2147560092u;
            MediEvil_game.func_8008CFE0(c, m);
            c.RA = (ps.ReadU32(c.SP + 16));
            c.SP += 24;
        }

        /// <summary>
        /// Passes O+36 to func_8008C7E4 and the word at O+92 to func_80053A48. It then zeroes the
        /// word at 2148466688 + 5900, flags the eight sub-objects if O+420 is 1, and releases the
        /// four handle slots.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80012AAC(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;

            c.SP -= 32;
            ps.WriteU32(c.SP + 16, unchecked(c.S0));
            c.S0 = 528482304u;
            c.V0 = (ps.ReadU32(c.S0 + 164u));
            ps.WriteU32(c.SP + 24, unchecked(c.RA));
            ps.WriteU32(c.SP + 20, unchecked(c.S1));
            c.S1 = (ps.ReadU32(c.V0 + 144u));
            c.A0 = c.S1 + 36u;
            c.RA = 2147560144u;
            MediEvil_game.func_8008C7E4(c, m);
            c.A0 = (ps.ReadU32(c.S1 + 92u));
            c.RA = 2147560156u;
            MediEvil_game.func_80053A48(c, m);
            c.V0 = (ps.ReadU32(c.S0 + 164u));
            c.V0 = (ps.ReadU32(c.V0 + 12u));
            c.V0 = (ps.ReadU32(c.V0 + 40u));
            c.V1 = 1024u;
            // Bits 1024 and 512 of the word at +40 of the record at R+12 are tested together. Only
            // the combination of 1024 set and 512 clear stores the low 16 bits of 4294934548 at
            // 2148466688 - 4356.
            c.V0 = c.V0 & 1536u;
            if (c.V0 != c.V1)
            {
                c.V0 = 2148466688u;
                goto L0;
            }
            c.V0 = 2148466688u;
            c.V1 = 2148466688u;
            c.V0 = 4294934548u;
            ps.WriteU16(c.V1 - 4356u, unchecked((ushort)c.V0));
            c.V0 = 2148466688u;
            L0:
            ps.WriteU32(c.V0 + 5900u, unchecked(0u));
            c.V1 = (ps.ReadU32(c.S1 + 420u));
            c.V0 = 1u;
            // O+420 = 1, which func_80012BD4 sets, means the pointers at O+132 through O+160 are
            // filled; any other value skips the loop.
            if (c.V1 != c.V0)
            {
                c.A0 = c.S1;
                goto L1;
            }
            c.A0 = c.S1;
            c.A1 = 0u;
            L2:
            Interrupts.Poll(c, m);
            c.V0 = (ps.ReadU32(c.A0 + 132u));
            c.V1 = (ps.ReadU16(c.V0 + 10u));
            c.A1 = c.A1 + 1u;
            c.V1 = c.V1 | 256u;
            ps.WriteU16(c.V0 + 10u, unchecked((ushort)c.V1));
            c.V0 = ((int)c.A1 < 8) ? 1u : 0;
            if (c.V0 == 0)
            {
                goto L3;
            }
            else
            {
                c.A0 = c.A0 + 4u;
                goto L2;
            }
            L3:
            c.A0 = c.A0 + 4u;
            // Clearing O+420 stops a second call from flagging the same sub-objects again.
            ps.WriteU32(c.S1 + 420u, unchecked(0u));
            L1:
            c.A0 = (ps.ReadU32(c.S1 + 424u));
            c.S0 = 4294967295;
            if (c.A0 == c.S0)
            {
                goto L4;
            }
            c.A1 = 1u;
            c.RA = 2147560296u;
            MediEvil_game.func_8006820C(c, m);
            ps.WriteU32(c.S1 + 424u, unchecked(c.S0));
            L4:
            c.A0 = (ps.ReadU32(c.S1 + 428u));
            if (c.A0 == c.S0)
            {
                goto L5;
            }
            c.A1 = 1u;
            c.RA = 2147560324u;
            MediEvil_game.func_8006820C(c, m);
            ps.WriteU32(c.S1 + 428u, unchecked(c.S0));
            L5:
            c.A0 = (ps.ReadU32(c.S1 + 432u));
            if (c.A0 == c.S0)
            {
                goto L6;
            }
            c.A1 = 1u;
            c.RA = 2147560352u;
            MediEvil_game.func_8006820C(c, m);
            ps.WriteU32(c.S1 + 432u, unchecked(c.S0));
            L6:
            c.A0 = (ps.ReadU32(c.S1 + 436u));
            if (c.A0 == c.S0)
            {
                goto L7;
            }
            c.A1 = 1u;
            c.RA = 2147560380u;
            MediEvil_game.func_8006820C(c, m);
            ps.WriteU32(c.S1 + 436u, unchecked(c.S0));
            L7:
            c.RA = (ps.ReadU32(c.SP + 24));
            c.S1 = (ps.ReadU32(c.SP + 20));
            c.S0 = (ps.ReadU32(c.SP + 16));
            c.SP += 32;
        }

        /// <summary>
        /// Builds eight sub-objects in O and then refreshes two handles. Pass i (0 to 7) uses S0 =
        /// O + 32i, S1 = O + 4i and A0 = O + 164 + 32i, so each sub-object gets a 32-byte block
        /// starting at O+164 and a pointer slot at O+132 + 4i.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80012BD4(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;

            c.V0 = 528482304u;
            c.V0 = (ps.ReadU32(c.V0 + 164u));
            c.SP -= 48;
            ps.WriteU32(c.SP + 32, unchecked(c.S4));
            c.S4 = 0u;
            ps.WriteU32(c.SP + 40, unchecked(c.S6));
            c.S6 = 2148466688u;
            ps.WriteU32(c.SP + 36, unchecked(c.S5));
            c.S5 = 224u;
            ps.WriteU32(c.SP + 44, unchecked(c.RA));
            ps.WriteU32(c.SP + 28, unchecked(c.S3));
            ps.WriteU32(c.SP + 24, unchecked(c.S2));
            ps.WriteU32(c.SP + 20, unchecked(c.S1));
            ps.WriteU32(c.SP + 16, unchecked(c.S0));
            c.S2 = (ps.ReadU32(c.V0 + 144u));
            c.S3 = 164u;
            c.S1 = c.S2;
            c.S0 = c.S2;
            L0:
            Interrupts.Poll(c, m);
            c.V0 = 528482304u;
            // R is reloaded on each pass, and its words at +36, +40 and +44 are copied to offsets
            // 20, 24 and 28 of the current block. func_800A51A8 is then called with that block as
            // A0, A1 = 128, and A2 = the word at +14476 of the record pointed to by 2148466688 -
            // 8812.
            c.V1 = (ps.ReadU32(c.V0 + 164u));
            c.A0 = c.S2 + c.S3;
            c.V0 = (ps.ReadU32(c.V1 + 36u));
            c.A1 = 128u;
            ps.WriteU32(c.S0 + 184u, unchecked(c.V0));
            c.V0 = (ps.ReadU32(c.V1 + 40u));
            // S3 and S0 advance by 32 before the call; the loop state is kept in saved registers
            // so that it carries across func_800A51A8 and func_8009F530.
            c.S3 = c.S3 + 32u;
            ps.WriteU32(c.S0 + 188u, unchecked(c.V0));
            c.V0 = 2148466688u;
            c.V1 = (ps.ReadU32(c.V1 + 44u));
            c.V0 = (ps.ReadU32(c.V0 - 8812u));
            c.S4 = c.S4 + 1u;
            ps.WriteU32(c.S0 + 192u, unchecked(c.V1));
            c.A2 = (ps.ReadU32(c.V0 + 14476u));
            c.S0 = c.S0 + 32u;
            c.RA = 2147560544u;
            MediEvil_game.func_800A51A8(c, m);
            c.A0 = c.V0;
            c.A1 = (ps.ReadU32(c.S6 - 9292u));
            c.A2 = 0u;
            // The V0 returned by func_800A51A8 is stored at O+132 + 4i and passed to func_8009F530
            // with A1 = the word at 2148466688 - 9292 and A2 = 0.
            ps.WriteU32(c.S1 + 132u, unchecked(c.A0));
            c.RA = 2147560564u;
            MediEvil_game.func_8009F530(c, m);
            c.A0 = 131072u;
            c.A0 = c.A0 | 32768u;
            c.V0 = (ps.ReadU32(c.S1 + 132u));
            c.S1 = c.S1 + 4u;
            // Through the pointer at +44 of the new sub-object, the byte at +18 gets 32, the bytes
            // at +16 and +17 get 224, and the word at +20 gets 131072 | 32768 = 163840.
            c.V1 = (ps.ReadU32(c.V0 + 44u));
            c.V0 = 32u;
            ps.WriteU8(c.V1 + 18u, unchecked((byte)c.V0));
            // S4 was incremented earlier in the pass, so the test S4 < 8 ends the loop after the
            // pass with i = 7; the store at +20 appears on both branches so that it also happens
            // on that last pass.
            c.V0 = ((int)c.S4 < 8) ? 1u : 0;
            ps.WriteU8(c.V1 + 16u, unchecked((byte)c.S5));
            ps.WriteU8(c.V1 + 17u, unchecked((byte)c.S5));
            if (c.V0 == 0)
            {
                goto L1;
            }
            ps.WriteU32(c.V1 + 20u, unchecked(c.A0));
            goto L0;
            L1:
            ps.WriteU32(c.V1 + 20u, unchecked(c.A0));
            c.V0 = 1u;
            c.A0 = (ps.ReadU32(c.S2 + 424u));
            c.S0 = 4294967295;
            if (c.A0 == c.S0)
            {
                // O+420 = 1 is written on both branches, and func_80012AAC checks this value
                // before it touches the pointers.
                ps.WriteU32(c.S2 + 420u, unchecked(c.V0));
                goto L2;
            }
            ps.WriteU32(c.S2 + 420u, unchecked(c.V0));
            // The handle at O+424 is released with A1 = 1, taken from V0, which still holds 1, and
            // the slot is then reset to -1.
            c.A1 = c.V0;
            c.RA = 2147560640u;
            MediEvil_game.func_8006820C(c, m);
            ps.WriteU32(c.S2 + 424u, unchecked(c.S0));
            L2:
            c.A0 = 165u;
            c.A1 = 1u;
            c.RA = 2147560656u;
            MediEvil_game.func_80048548(c, m);
            c.A0 = 153u;
            c.A1 = 1u;
            c.RA = 2147560668u;
            MediEvil_game.func_80048548(c, m);
            ps.WriteU32(c.S2 + 432u, unchecked(c.V0));
            c.RA = (ps.ReadU32(c.SP + 44));
            c.S6 = (ps.ReadU32(c.SP + 40));
            c.S5 = (ps.ReadU32(c.SP + 36));
            c.S4 = (ps.ReadU32(c.SP + 32));
            c.S3 = (ps.ReadU32(c.SP + 28));
            c.S2 = (ps.ReadU32(c.SP + 24));
            c.S1 = (ps.ReadU32(c.SP + 20));
            c.S0 = (ps.ReadU32(c.SP + 16));
            c.SP += 48;
        }

    }
}
