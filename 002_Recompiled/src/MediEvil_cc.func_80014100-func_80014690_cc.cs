/*
 * Selects and starts an action for one sub-record and stores the results in that sub-record. P is
 * the word at address 528482304 + 164, and the sub-record is the block P points to at +140.
 * func_80014100, func_80014424_cc and func_800145C8_cc test some of these: the signed 16-bit value
 * at P+98, a 16-bit counter reached through P+144, and whether sub-record +24 is nonzero. Each of
 * those three then calls func_80046D74, func_8007AAA0, func_8007A930 or func_8007ABCC and returns
 * 1 or 0 in V0. A squared-distance test between P+36/P+44 and a point under P+12 chooses between a
 * near branch and a far branch. func_80014368_cc, func_80014468_cc and func_800145B0_cc push no
 * frame and finish inside the frame of func_80014100 or func_80014424_cc, so SP and the saved
 * registers must be exactly as those methods leave them.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using CpuContext = ZalriVel.Runtime.Context.CpuContext;
using PSMemory = ZalriVel.Runtime.Memory.PSMemory;
using System.Runtime.CompilerServices;
using static Recompiled.MediEvil_game;

namespace Recompiled
{
    public static partial class MediEvil_cc
    {
        /// <summary>
        /// Returns 1 on the branches that end in func_80046D74 or func_8007AAA0, and 0 on the
        /// branches that end in func_8007A930 or func_8007ABCC.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80014100(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // Pushes a 64-byte frame with S0 at +40, S1 at +44, S2 at +48, S3 at +52 and RA at
            // +56. label_145EC and func_80014368_cc both pop exactly this layout, so these offsets
            // must stay in step with them.
            c.SP = c.SP - 64u;
            mem.WriteU32(c.SP + 44u, (uint)c.S1);
            // S1 keeps the base address so that P can be reread after each call; P itself is not
            // held in a register across calls.
            c.S1 = 528482304u;
            c.V0 = mem.ReadU32(c.S1 + 164u);
            mem.WriteU32(c.SP + 56u, (uint)c.RA);
            mem.WriteU32(c.SP + 52u, (uint)c.S3);
            mem.WriteU32(c.SP + 48u, (uint)c.S2);
            mem.WriteU32(c.SP + 40u, (uint)c.S0);
            // S2 points at the 16-bit counter that the action branches decrement. S3 supplies the
            // limit at +116 and the argument at +112. S0 is the sub-record whose offsets 0, 8, 12,
            // 16, 24 and 48 this method fills.
            c.S2 = mem.ReadU32(c.V0 + 144u);
            c.S3 = mem.ReadU32(c.V0 + 8u);
            c.V1 = (uint)((short)mem.ReadU16(c.V0 + 98u));
            c.S0 = mem.ReadU32(c.V0 + 140u);
            // A negative 16-bit value at P+98 is replaced before going on; a zero or positive
            // value is left alone.
            if ((int)c.V1 >= 0) goto label_14120; else goto label_14128;
            label_14120:
            c.V0 = 983040u;
            goto label_1416C;
            label_14128:
            c.V0 = 983040u;
            c.RA = 2147565888u;
            func_800A43B8(c, m);
            c.V1 = 458096640u;
            c.V1 = c.V1 | 33205u;
            // Multiplying by the combined constant and taking HI >> 5, then subtracting the sign
            // bit, divides V0 by 300 rounding toward zero; for example, V0 = 1000 gives a quotient
            // of 3.
            var temp_cc1 = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)temp_cc1;
            c.HI = (uint)(temp_cc1 >> 32);
            c.V1 = (uint)((int)c.V0 >> 31);
            c.T0 = c.HI;
            c.A0 = (uint)((int)c.T0 >> 5);
            c.A0 = c.A0 - c.V1;
            // The shifts and adds build 300 × quotient: first 5q, then 80q − 5q = 75q, then 4 ×
            // 75q = 300q. Subtracting this leaves V0 mod 300, so 1000 − 900 = 100 is written to
            // P+98. A negative V0 gives a remainder between −299 and 0.
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.A0;
            c.A0 = c.V1 << 4;
            c.A0 = c.A0 - c.V1;
            c.A0 = c.A0 << 2;
            c.V1 = mem.ReadU32(c.S1 + 164u);
            c.V0 = c.V0 - c.A0;
            mem.WriteU16(c.V1 + 98u, (ushort)c.V0);
            // Clearing offset 24 makes the check at label_145C4 run the distance test instead of
            // taking the func_8007ABCC branch.
            mem.WriteU32(c.S0 + 24u, 0u);
            c.V0 = 983040u;
            label_1416C:
            c.V0 = c.V0 | 16960u;
            mem.WriteU32(c.S0 + 48u, (uint)c.V0);
            c.V0 = (uint)((short)mem.ReadU16(c.S2));
            // Only a negative counter at [S2] tries func_80048DB8 first; a zero or positive
            // counter goes straight to the func_80048758 step.
            if ((int)c.V0 >= 0) goto label_141A4; else goto label_141AC;
            label_141A4:
            c.V0 = 196608u;
            goto label_141F0;
            label_141AC:
            c.V0 = 196608u;
            c.A0 = 0u;
            c.A3 = mem.ReadU32(c.S1 + 164u);
            c.A1 = c.S0 + 40u;
            c.A2 = c.A3 + 16u;
            c.A3 = c.A3 + 36u;
            c.RA = 2147566004u;
            // The arguments are A0 = 0, A1 = S0+40, A2 = P+16 and A3 = P+36. A zero result is
            // still stored at S0+0 and falls through to the func_80048758 attempt.
            func_80048DB8(c, m);
            if (c.V0 == 0u) goto label_141E8; else goto label_141F8;
            label_141E8:
            mem.WriteU32(c.S0, (uint)c.V0);
            c.V0 = 196608u;
            goto label_141F0;
            label_141F8:
            mem.WriteU32(c.S0, (uint)c.V0);
            // A nonzero result is used as a pointer: its words at +36, +40 and +44 go to S0+8, +12
            // and +16, and then func_80046D74 runs with A0 = 5, A1 = 1.
            c.V0 = mem.ReadU32(c.V0 + 36u);
            c.V1 = mem.ReadU32(c.S0);
            mem.WriteU32(c.S0 + 8u, (uint)c.V0);
            c.V0 = mem.ReadU32(c.V1 + 40u);
            c.A0 = 5u;
            mem.WriteU32(c.S0 + 12u, (uint)c.V0);
            c.V0 = mem.ReadU32(c.V1 + 44u);
            c.A1 = 1u;
            mem.WriteU32(c.S0 + 16u, (uint)c.V0);
            goto label_142F8;
            label_141F0:
            c.V0 = c.V0 | 53392u;
            c.S1 = 528482304u;
            c.A3 = mem.ReadU32(c.S1 + 164u);
            c.A0 = 0u;
            mem.WriteU32(c.S0 + 48u, (uint)c.V0);
            c.A2 = c.A3 + 16u;
            c.A1 = mem.ReadU32(c.A3 + 140u);
            c.A3 = c.A3 + 36u;
            c.A1 = c.A1 + 40u;
            c.RA = 2147566096u;
            // Takes the same argument shape as func_80048DB8, except that A1 comes from a fresh
            // read of P+140. A zero result goes on to label_145C4.
            func_80048758(c, m);
            if (c.V0 == 0u) goto label_145C4; else goto label_14234;
            label_14234:
            c.A2 = mem.ReadU32(c.S1 + 164u);
            c.A1 = mem.ReadU32(c.A2 + 140u);
            c.V0 = mem.ReadU32(c.A1 + 72u);
            c.V1 = mem.ReadU32(c.A1 + 4u);
            // A0 is the first word of the block that sub-record +72 points to. If A0 already
            // equals sub-record +4, or the 16-bit field at +4 of its +12 pointer is zero, nothing
            // changes and control goes to label_145C4.
            c.A0 = mem.ReadU32(c.V0);
            if (c.V1 == c.A0) goto label_145C4; else goto label_14258;
            label_14258:
            c.V0 = mem.ReadU32(c.A0 + 12u);
            c.V0 = mem.ReadU16(c.V0 + 4u);
            if (c.V0 == 0u) goto label_145C4; else goto label_1426C;
            label_1426C:
            mem.WriteU32(c.A1 + 4u, (uint)c.A0);
            c.V1 = mem.ReadU32(c.A2 + 140u);
            c.V0 = mem.ReadU32(c.V1 + 4u);
            c.V0 = mem.ReadU32(c.V0 + 36u);
            mem.WriteU32(c.V1 + 8u, (uint)c.V0);
            c.V1 = mem.ReadU32(c.A2 + 140u);
            c.V0 = mem.ReadU32(c.V1 + 4u);
            c.V0 = mem.ReadU32(c.V0 + 40u);
            mem.WriteU32(c.V1 + 12u, (uint)c.V0);
            c.V1 = mem.ReadU32(c.A2 + 140u);
            c.V0 = mem.ReadU32(c.V1 + 4u);
            c.V0 = mem.ReadU32(c.V0 + 44u);
            c.A0 = 3u;
            mem.WriteU32(c.V1 + 16u, (uint)c.V0);
            c.V0 = mem.ReadU16(c.S2);
            c.A1 = 1u;
            c.V0 = c.V0 - 1u;
            mem.WriteU16(c.S2, (ushort)c.V0);
            label_142F8:
            c.RA = 2147566280u;
            func_80046D74(c, m);
            c.V0 = 1u;
            goto label_145EC;
            label_145C4:
            c.V0 = mem.ReadU32(c.S0 + 24u);
            if (c.V0 != 0u) goto label_142D8; else goto label_142E0;
            label_142D8:
            c.A0 = 1025u;
            goto label_145D8;
            label_142E0:
            c.A0 = 1025u;
            c.S1 = 528482304u;
            c.A0 = mem.ReadU32(c.S1 + 164u);
            // Squares P+36 minus the signed 16-bit value at [P+12]+20, and P+44 minus the one at
            // +24, keeping only the low 32 bits (LO) of each product. For example, differences of
            // 30 and 40 give 900 + 1600 = 2500.
            c.V1 = mem.ReadU32(c.A0 + 12u);
            c.V0 = mem.ReadU32(c.A0 + 36u);
            c.A2 = (uint)((short)mem.ReadU16(c.V1 + 20u));
            c.V0 = c.V0 - c.A2;
            var temp_cc1_2 = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)temp_cc1_2;
            c.HI = (uint)(temp_cc1_2 >> 32);
            c.V1 = (uint)((short)mem.ReadU16(c.V1 + 24u));
            c.V0 = mem.ReadU32(c.A0 + 44u);
            c.A1 = c.LO;
            c.V0 = c.V0 - c.V1;
            var temp_cc2 = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)temp_cc2;
            c.HI = (uint)(temp_cc2 >> 32);
            c.V0 = mem.ReadU32(c.S3 + 116u);
            c.V1 = c.LO;
            c.V1 = c.A1 + c.V1;
            // This is an unsigned compare. The far branch runs only when the limit at S3+116 is
            // below the sum, so a sum equal to the limit counts as near; a limit of 2000 against a
            // sum of 2500 takes label_14344.
            c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
            if (c.V0 == 0u) goto label_1438C; else goto label_14344;
            label_14344:
            c.A3 = 800u;
            // Builds three words at SP+24..32 from the signed 16-bit fields at +20, +22 and +24 of
            // [P+12] and passes their address with A1 = S3+112, A2 = 100, A3 = 800. The result is
            // stored at S0+24 and V0 = 1.
            mem.WriteU32(c.SP + 24u, (uint)c.A2);
            c.V0 = mem.ReadU32(c.A0 + 12u);
            c.V0 = (uint)((short)mem.ReadU16(c.V0 + 22u));
            mem.WriteU32(c.SP + 28u, (uint)c.V0);
            c.V0 = mem.ReadU32(c.A0 + 12u);
            c.A2 = 100u;
            c.V0 = (uint)((short)mem.ReadU16(c.V0 + 24u));
            mem.WriteU32(c.SP + 32u, (uint)c.V0);
            c.A1 = mem.ReadU32(c.S3 + 112u);
            c.A0 = c.SP + 24u;
            c.RA = 2147566444u;
            func_8007AAA0(c, m);
            mem.WriteU32(c.S0 + 24u, (uint)c.V0);
            c.V0 = 1u;
            goto label_145EC;
            label_1438C:
            c.A3 = 800u;
            c.RA = 2147566464u;
            func_800A43B8(c, m);
            // The func_800A43B8 result is masked to 0..4095 and passed with A1 = 0, A2 = 500, A3 =
            // 100, and 800 as a fifth argument at SP+16.
            c.A0 = c.V0 & 4095u;
            c.A1 = 0u;
            c.A2 = 500u;
            c.A3 = 100u;
            c.V0 = 800u;
            mem.WriteU32(c.SP + 16u, (uint)c.V0);
            c.RA = 2147566492u;
            func_8007A930(c, m);
            c.V1 = 1u;
            // The result is stored at S0+24 either way, but only a result of exactly 1 also
            // decrements the counter at [S2].
            if (c.V0 != c.V1) goto label_145FC; else goto label_143C0;
            label_143C0:
            mem.WriteU32(c.S0 + 24u, (uint)c.V0);
            c.V0 = mem.ReadU16(c.S2);
            c.V0 = c.V0 - 1u;
            mem.WriteU16(c.S2, (ushort)c.V0);
            label_143D0:
            c.V0 = mem.ReadU32(c.S1 + 164u);
            c.A0 = mem.ReadU32(c.V0 + 128u);
            c.V1 = mem.ReadU32(c.A0);
            c.V0 = 0u;
            c.V1 = c.V1 | 1025u;
            mem.WriteU32(c.A0, (uint)c.V1);
            goto label_145EC;
            label_145D8:
            c.A2 = 100u;
            c.A1 = mem.ReadU32(c.S3 + 112u);
            c.A3 = 800u;
            c.RA = 2147566572u;
            func_8007ABCC(c, m);
            // The func_8007ABCC result is written through a fresh read of P+140 rather than
            // through S0.
            c.V1 = 528482304u;
            c.V1 = mem.ReadU32(c.V1 + 164u);
            c.V1 = mem.ReadU32(c.V1 + 140u);
            mem.WriteU32(c.V1 + 24u, (uint)c.V0);
            c.V0 = 0u;
            label_145EC:
            c.RA = mem.ReadU32(c.SP + 56u);
            c.S3 = mem.ReadU32(c.SP + 52u);
            c.S2 = mem.ReadU32(c.SP + 48u);
            c.S1 = mem.ReadU32(c.SP + 44u);
            c.S0 = mem.ReadU32(c.SP + 40u);
            c.SP = c.SP + 64u;
            return;
            label_145FC:
            mem.WriteU32(c.S0 + 24u, (uint)c.V0);
            goto label_143D0;
        }

        /// <summary>
        /// Ends inside func_80014100's frame: it stores V0 at S0+24, returns 1, restores RA and
        /// S0–S3 from the 64-byte layout and pops it. It pushes nothing, so SP and S0 must be as
        /// func_80014100 set them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80014368_cc(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.A0 = c.SP + 24u;
            mem.WriteU32(c.S0 + 24u, (uint)c.V0);
            c.V0 = 1u;
            c.RA = mem.ReadU32(c.SP + 56u);
            c.S3 = mem.ReadU32(c.SP + 52u);
            c.S2 = mem.ReadU32(c.SP + 48u);
            c.S1 = mem.ReadU32(c.SP + 44u);
            c.S0 = mem.ReadU32(c.SP + 40u);
            c.SP = c.SP + 64u;
            return;
        }

        /// <summary>
        /// Follows the same plan as func_80014100 with a 48-byte frame, where S1 = [P+8] takes the
        /// role of S3 and there is no func_80048758 step. It returns 1 on every branch except the
        /// one through func_8007ABCC, which returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80014424_cc(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 528482304u;
            c.A3 = mem.ReadU32(c.V0 + 164u);
            // RA goes to +40, S1 to +36 and S0 to +32; func_80014468_cc and func_800145B0_cc pop
            // this same layout.
            c.SP = c.SP - 48u;
            mem.WriteU32(c.SP + 40u, (uint)c.RA);
            mem.WriteU32(c.SP + 36u, (uint)c.S1);
            mem.WriteU32(c.SP + 32u, (uint)c.S0);
            c.V1 = mem.ReadU32(c.A3 + 144u);
            c.S1 = mem.ReadU32(c.A3 + 8u);
            c.V0 = (uint)((short)mem.ReadU16(c.A3 + 98u));
            c.S0 = mem.ReadU32(c.A3 + 140u);
            // Unlike func_80014100, a negative P+98 is not replaced; it leads straight to
            // func_80046D74 with A0 = 2, A1 = 1 and a return of 1.
            if ((int)c.V0 < 0) goto label_144BC; else goto label_1444C;
            label_144BC:
            c.A0 = 2u;
            goto label_14660;
            label_1444C:
            c.A0 = 2u;
            c.V0 = mem.ReadU32(c.S0 + 4u);
            // A negative signed byte at offset 54 of the block at [S0+4] takes that same A0 = 2
            // exit, before 1000000 is written to S0+48.
            c.V0 = (uint)((sbyte)mem.ReadU8(c.V0 + 54u));
            if ((int)c.V0 < 0) goto label_14464; else goto label_1447C;
            label_14464:
            c.V0 = 983040u;
            goto label_14660;
            label_1447C:
            c.V0 = 983040u;
            c.V0 = c.V0 | 16960u;
            mem.WriteU32(c.S0 + 48u, (uint)c.V0);
            // V1 still holds [P+144]. A negative counter tries func_80048DB8; otherwise control
            // goes to the check of S0+24. The counter is never decremented in this method.
            c.V0 = (uint)((short)mem.ReadU16(c.V1));
            if ((int)c.V0 >= 0) goto label_144C4; else goto label_14494;
            label_144C4:
            c.A0 = 0u;
            goto label_145C4;
            label_14494:
            c.A0 = 0u;
            c.A1 = c.S0 + 40u;
            c.A2 = c.A3 + 16u;
            c.A3 = c.A3 + 36u;
            c.RA = 2147566740u;
            // A nonzero result fills S0+8..16 from its +36..+44 and calls func_80046D74 with A0 =
            // 5; a zero result is stored at S0 and the S0+24 check follows.
            func_80048DB8(c, m);
            if (c.V0 == 0u) goto label_145C8; else goto label_144D0;
            label_145C8:
            mem.WriteU32(c.S0, (uint)c.V0);
            goto label_145C4;
            label_144D0:
            mem.WriteU32(c.S0, (uint)c.V0);
            c.V0 = mem.ReadU32(c.V0 + 36u);
            c.V1 = mem.ReadU32(c.S0);
            mem.WriteU32(c.S0 + 8u, (uint)c.V0);
            c.V0 = mem.ReadU32(c.V1 + 40u);
            c.A0 = 5u;
            mem.WriteU32(c.S0 + 12u, (uint)c.V0);
            c.V0 = mem.ReadU32(c.V1 + 44u);
            c.A1 = 1u;
            mem.WriteU32(c.S0 + 16u, (uint)c.V0);
            goto label_14638;
            label_145C4:
            c.V0 = mem.ReadU32(c.S0 + 24u);
            if (c.V0 != 0u) goto label_145A8; else goto label_145B0;
            label_145A8:
            c.A0 = 1025u;
            goto label_14698;
            label_145B0:
            c.A0 = 1025u;
            c.V0 = 528482304u;
            c.A0 = mem.ReadU32(c.V0 + 164u);
            // This is the same squared-distance sum as in func_80014100, compared with the limit
            // at S1+116.
            c.V1 = mem.ReadU32(c.A0 + 12u);
            c.V0 = mem.ReadU32(c.A0 + 36u);
            c.A2 = (uint)((short)mem.ReadU16(c.V1 + 20u));
            c.V0 = c.V0 - c.A2;
            var temp_cc1 = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)temp_cc1;
            c.HI = (uint)(temp_cc1 >> 32);
            c.V1 = (uint)((short)mem.ReadU16(c.V1 + 24u));
            c.V0 = mem.ReadU32(c.A0 + 44u);
            c.A1 = c.LO;
            c.V0 = c.V0 - c.V1;
            var temp_cc2 = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)temp_cc2;
            c.HI = (uint)(temp_cc2 >> 32);
            c.V0 = mem.ReadU32(c.S1 + 116u);
            c.V1 = c.LO;
            c.V1 = c.A1 + c.V1;
            c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
            if (c.V0 == 0u) goto label_14630; else goto label_145F8;
            label_145F8:
            c.A3 = 800u;
            // In the far case the three words go at SP+16..24, because this frame is smaller.
            mem.WriteU32(c.SP + 16u, (uint)c.A2);
            c.V0 = mem.ReadU32(c.A0 + 12u);
            c.V0 = (uint)((short)mem.ReadU16(c.V0 + 22u));
            mem.WriteU32(c.SP + 20u, (uint)c.V0);
            c.V0 = mem.ReadU32(c.A0 + 12u);
            c.A2 = 100u;
            c.V0 = (uint)((short)mem.ReadU16(c.V0 + 24u));
            mem.WriteU32(c.SP + 24u, (uint)c.V0);
            c.A1 = mem.ReadU32(c.S1 + 112u);
            c.A0 = c.SP + 16u;
            c.RA = 2147566944u;
            func_8007AAA0(c, m);
            mem.WriteU32(c.S0 + 24u, (uint)c.V0);
            goto label_146A0;
            label_14630:
            c.A3 = 800u;
            c.A2 = 100u;
            // In the near case, A0 points at offset 36 of the block at [S0+4] rather than at a
            // stack copy.
            c.A0 = mem.ReadU32(c.S0 + 4u);
            c.A1 = mem.ReadU32(c.S1 + 112u);
            c.A0 = c.A0 + 36u;
            c.RA = 2147566972u;
            func_8007AAA0(c, m);
            // A nonzero result is stored and returns 1. A zero result is stored, then
            // func_80046D74 runs with A0 = 2, A1 = 1, which also returns 1.
            if (c.V0 != 0u) goto label_14684; else goto label_14650;
            label_14650:
            mem.WriteU32(c.S0 + 24u, (uint)c.V0);
            c.A0 = 2u;
            label_14660:
            c.A1 = 1u;
            label_14638:
            c.RA = 2147566996u;
            func_80046D74(c, m);
            label_146A0:
            c.V0 = 1u;
            goto label_146A4;
            label_14684:
            mem.WriteU32(c.S0 + 24u, (uint)c.V0);
            goto label_146A0;
            label_14698:
            c.A2 = 100u;
            c.A1 = mem.ReadU32(c.S1 + 112u);
            c.A3 = 800u;
            c.RA = 2147567020u;
            func_8007ABCC(c, m);
            mem.WriteU32(c.S0 + 24u, (uint)c.V0);
            c.V0 = 0u;
            label_146A4:
            c.RA = mem.ReadU32(c.SP + 40u);
            c.S1 = mem.ReadU32(c.SP + 36u);
            c.S0 = mem.ReadU32(c.SP + 32u);
            c.SP = c.SP + 48u;
            return;
        }

        /// <summary>
        /// Resumes func_80014424_cc at the write of 1000000, inside its already-pushed 48-byte
        /// frame. It expects S0 to be the sub-record, V1 the counter pointer, A3 = P and S1 =
        /// [P+8], as that method leaves them, and it pops 48 bytes on exit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80014468_cc(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 983040u;
            c.V0 = c.V0 | 16960u;
            mem.WriteU32(c.S0 + 48u, (uint)c.V0);
            c.V0 = (uint)((short)mem.ReadU16(c.V1));
            if ((int)c.V0 >= 0) goto label_144C4; else goto label_14494;
            label_144C4:
            c.A0 = 0u;
            goto label_145C4;
            label_14494:
            c.A0 = 0u;
            c.A1 = c.S0 + 40u;
            c.A2 = c.A3 + 16u;
            c.A3 = c.A3 + 36u;
            c.RA = 2147566740u;
            func_80048DB8(c, m);
            if (c.V0 == 0u) goto label_145C8; else goto label_144D0;
            label_145C8:
            mem.WriteU32(c.S0, (uint)c.V0);
            goto label_145C4;
            label_144D0:
            mem.WriteU32(c.S0, (uint)c.V0);
            c.V0 = mem.ReadU32(c.V0 + 36u);
            c.V1 = mem.ReadU32(c.S0);
            mem.WriteU32(c.S0 + 8u, (uint)c.V0);
            c.V0 = mem.ReadU32(c.V1 + 40u);
            c.A0 = 5u;
            mem.WriteU32(c.S0 + 12u, (uint)c.V0);
            c.V0 = mem.ReadU32(c.V1 + 44u);
            c.A1 = 1u;
            mem.WriteU32(c.S0 + 16u, (uint)c.V0);
            goto label_14638;
            label_145C4:
            c.V0 = mem.ReadU32(c.S0 + 24u);
            if (c.V0 != 0u) goto label_145A8; else goto label_145B0;
            label_145A8:
            c.A0 = 1025u;
            goto label_14698;
            label_145B0:
            c.A0 = 1025u;
            c.V0 = 528482304u;
            c.A0 = mem.ReadU32(c.V0 + 164u);
            c.V1 = mem.ReadU32(c.A0 + 12u);
            c.V0 = mem.ReadU32(c.A0 + 36u);
            c.A2 = (uint)((short)mem.ReadU16(c.V1 + 20u));
            c.V0 = c.V0 - c.A2;
            var temp_cc1 = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)temp_cc1;
            c.HI = (uint)(temp_cc1 >> 32);
            c.V1 = (uint)((short)mem.ReadU16(c.V1 + 24u));
            c.V0 = mem.ReadU32(c.A0 + 44u);
            c.A1 = c.LO;
            c.V0 = c.V0 - c.V1;
            var temp_cc2 = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)temp_cc2;
            c.HI = (uint)(temp_cc2 >> 32);
            // The limit comes from S1+116, so S1 must already hold [P+8] on entry.
            c.V0 = mem.ReadU32(c.S1 + 116u);
            c.V1 = c.LO;
            c.V1 = c.A1 + c.V1;
            c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
            if (c.V0 == 0u) goto label_14630; else goto label_145F8;
            label_145F8:
            c.A3 = 800u;
            mem.WriteU32(c.SP + 16u, (uint)c.A2);
            c.V0 = mem.ReadU32(c.A0 + 12u);
            c.V0 = (uint)((short)mem.ReadU16(c.V0 + 22u));
            mem.WriteU32(c.SP + 20u, (uint)c.V0);
            c.V0 = mem.ReadU32(c.A0 + 12u);
            c.A2 = 100u;
            c.V0 = (uint)((short)mem.ReadU16(c.V0 + 24u));
            mem.WriteU32(c.SP + 24u, (uint)c.V0);
            c.A1 = mem.ReadU32(c.S1 + 112u);
            c.A0 = c.SP + 16u;
            c.RA = 2147566944u;
            func_8007AAA0(c, m);
            mem.WriteU32(c.S0 + 24u, (uint)c.V0);
            goto label_146A0;
            label_14630:
            c.A3 = 800u;
            c.A2 = 100u;
            c.A0 = mem.ReadU32(c.S0 + 4u);
            c.A1 = mem.ReadU32(c.S1 + 112u);
            c.A0 = c.A0 + 36u;
            c.RA = 2147566972u;
            func_8007AAA0(c, m);
            if (c.V0 != 0u) goto label_14684; else goto label_14650;
            label_14650:
            mem.WriteU32(c.S0 + 24u, (uint)c.V0);
            c.A0 = 2u;
            c.A1 = 1u;
            label_14638:
            c.RA = 2147566996u;
            func_80046D74(c, m);
            label_146A0:
            c.V0 = 1u;
            goto label_146A4;
            label_14684:
            mem.WriteU32(c.S0 + 24u, (uint)c.V0);
            goto label_146A0;
            label_14698:
            c.A2 = 100u;
            c.A1 = mem.ReadU32(c.S1 + 112u);
            c.A3 = 800u;
            c.RA = 2147567020u;
            // As in func_80014424_cc, a nonzero S0+24 is replaced by the func_8007ABCC result, and
            // 0 is returned.
            func_8007ABCC(c, m);
            mem.WriteU32(c.S0 + 24u, (uint)c.V0);
            c.V0 = 0u;
            label_146A4:
            c.RA = mem.ReadU32(c.SP + 40u);
            c.S1 = mem.ReadU32(c.SP + 36u);
            c.S0 = mem.ReadU32(c.SP + 32u);
            c.SP = c.SP + 48u;
            return;
        }

        /// <summary>
        /// Pops func_80014424_cc's 48-byte frame, restoring RA, S1 and S0, and returns 0. It must
        /// be entered with SP as that frame leaves it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_800145B0_cc(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 0u;
            c.RA = mem.ReadU32(c.SP + 40u);
            c.S1 = mem.ReadU32(c.SP + 36u);
            c.S0 = mem.ReadU32(c.SP + 32u);
            c.SP = c.SP + 48u;
            return;
        }

        /// <summary>
        /// Pushes its own 40-byte frame. It returns 0 only when S0+24 was already nonzero and
        /// func_8007ABCC replaces it; otherwise it returns 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_800145C8_cc(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = mem.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 40u;
            mem.WriteU32(c.SP + 36u, (uint)c.RA);
            mem.WriteU32(c.SP + 32u, (uint)c.S0);
            c.A1 = mem.ReadU32(c.V0 + 8u);
            c.V1 = (uint)((short)mem.ReadU16(c.V0 + 98u));
            c.S0 = mem.ReadU32(c.V0 + 140u);
            // A negative P+98 goes straight to func_80046D74 with A0 = 2, A1 = 1.
            if ((int)c.V1 < 0) goto label_14658; else goto label_14630;
            label_14658:
            c.A0 = 2u;
            goto label_1470C;
            label_14630:
            c.A0 = 2u;
            c.V0 = mem.ReadU32(c.S0 + 24u);
            if (c.V0 != 0u) goto label_146A8; else goto label_14660;
            label_146A8:
            c.A0 = 1025u;
            goto label_14750;
            label_14660:
            c.A0 = 1025u;
            // Builds three words at SP+16 from +36, +40 and +44 of the block at [S0], subtracting
            // 200 from the middle one; for example, 1000 at +40 is passed as 800.
            c.V0 = mem.ReadU32(c.S0);
            c.V0 = mem.ReadU32(c.V0 + 36u);
            mem.WriteU32(c.SP + 16u, (uint)c.V0);
            c.V0 = mem.ReadU32(c.S0);
            c.V0 = mem.ReadU32(c.V0 + 40u);
            c.V0 = c.V0 - 200u;
            mem.WriteU32(c.SP + 20u, (uint)c.V0);
            c.V0 = mem.ReadU32(c.S0);
            c.A0 = c.SP + 16u;
            c.V0 = mem.ReadU32(c.V0 + 44u);
            c.A2 = 100u;
            mem.WriteU32(c.SP + 24u, (uint)c.V0);
            // A1 comes from [P+8]+108 here, not from +112 as in the methods above.
            c.A1 = mem.ReadU32(c.A1 + 108u);
            c.A3 = 800u;
            c.RA = 2147567180u;
            func_8007AAA0(c, m);
            // A nonzero result is stored and returns 1. A zero result is stored, followed by
            // func_80046D74 with A0 = 2.
            if (c.V0 != 0u) goto label_146FC; else goto label_146B8;
            label_146B8:
            mem.WriteU32(c.S0 + 24u, (uint)c.V0);
            c.A0 = 2u;
            label_1470C:
            c.A1 = 1u;
            c.RA = 2147567200u;
            func_80046D74(c, m);
            label_14728:
            c.V0 = 1u;
            goto label_147E0;
            label_146FC:
            mem.WriteU32(c.S0 + 24u, (uint)c.V0);
            goto label_14728;
            label_14750:
            c.A2 = 100u;
            c.A1 = mem.ReadU32(c.A1 + 108u);
            c.A3 = 800u;
            c.RA = 2147567224u;
            func_8007ABCC(c, m);
            mem.WriteU32(c.S0 + 24u, (uint)c.V0);
            c.V0 = 0u;
            label_147E0:
            c.RA = mem.ReadU32(c.SP + 36u);
            c.S0 = mem.ReadU32(c.SP + 32u);
            c.SP = c.SP + 40u;
            return;
        }

        /// <summary>
        /// Sets bit 0 of the word that P+128 points to only when bit 20 (1048576) of P+80 is set.
        /// It then always calls func_8003F4EC and leaves V0 as that call returns it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80014690_cc(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 528482304u;
            c.A0 = mem.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 24u;
            mem.WriteU32(c.SP + 16u, (uint)c.RA);
            c.V0 = mem.ReadU32(c.A0 + 80u);
            c.V1 = 1048576u;
            c.V0 = c.V0 & c.V1;
            if (c.V0 != 0u) goto label_146C0; else goto label_146C8;
            label_146C0:
            c.V1 = mem.ReadU32(c.A0 + 128u);
            c.V0 = mem.ReadU32(c.V1);
            c.V0 = c.V0 | 1u;
            mem.WriteU32(c.V1, (uint)c.V0);
            label_146C8:
            c.RA = 2147567316u;
            func_8003F4EC(c, m);
            c.RA = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }
    }
}
