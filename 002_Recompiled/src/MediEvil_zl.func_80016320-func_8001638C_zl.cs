/*
 * Two routines that update a state block addressed by S3. They also use a pointer P read from the
 * word at 528482304+164 and a table of signed 16-bit entries starting at 2148401152+4576.
 * func_80016320 raises the halfword at P+48 toward 4096 and uses it as the level S4.
 * func_8001638C_zl instead builds S3+28 and S4 from table entries picked by the phase word at
 * S3+24. From there both run the same tail: they update P's sub-objects, derive a count from S4,
 * call func_800574F0 on that many objects from S3+80 onward, then store position and level fields.
 * Both read S3, S5 and S6 as set by the caller and finish by reloading RA and S0–S6 from a 56-byte
 * frame at SP.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;

namespace Recompiled
{
    public static partial class MediEvil_zl
    {
        /// <summary>
        /// Level step: while P+48 is below 4096 it adds 68 with a ceiling of 4096. Once the value
        /// is 4096 or more, it clears bit 64 of the halfword at *(S3+36)+10 and calls func_80046D74
        /// with A0=3, A1=1. It then runs the shared tail with S4 taken from P+48.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80016320(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304u;
            // P is reloaded from the same fixed word before each later use, because the calls in
            // between may replace it.
            c.V1 = a.ReadU32(c.V0 + 164u);
            // A1 holds the signed value for the comparisons, and A0 holds the zero-extended copy
            // that the addition uses.
            c.A1 = (uint)(short)a.ReadU16(c.V1 + 48u);
            c.A0 = a.ReadU16(c.V1 + 48u);
            // The test is signed, so a negative halfword also takes the increment path.
            c.V0 = (uint)((int)c.A1 < 4096 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = c.A1 + 68u;
                c.V1 = a.ReadU32(c.S3 + 36u);
                c.A0 = 3u;
                c.V0 = a.ReadU16(c.V1 + 10u);
                c.A1 = 1u;
                // 65471 has every bit set except 64, so only that one flag is cleared.
                c.V0 = c.V0 & 65471u;
                a.WriteU16(c.V1 + 10u, (ushort)(c.V0));
                c.RA = 2147574644u;
                MediEvil_game.func_80046D74(c, m);
            }
            else
            {
                c.V0 = c.A1 + 68u;
                // Example: 4000 gives 4068, which is below 4097, so 4068 is written; 4050 gives
                // 4118, so the stored value is held at 4096.
                c.V0 = (uint)((int)c.V0 < 4097 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V0 = c.A0 + 68u;
                }
                else
                {
                    c.V0 = c.A0 + 68u;
                    c.V0 = 4096u;
                }
                // V1 still holds P here, so this writes back to P+48.
                a.WriteU16(c.V1 + 48u, (ushort)(c.V0));
            }
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            // S4 survives the calls below and drives both the loop count and the final level
            // written to *(S3+76)+8.
            c.S4 = (uint)(short)a.ReadU16(c.V0 + 48u);
            c.S1 = 528482304u;
            c.A1 = a.ReadU32(c.S1 + 164u);
            c.V1 = a.ReadU32(c.A1 + 128u);
            c.A1 = c.A1 + 16u;
            c.V0 = a.ReadU16(c.V1 + 66u);
            c.A0 = c.V1 + 64u;
            // Advances the phase at *(P+128)+66 by 17, wrapping within 0..4095 (4090 becomes 11).
            c.V0 = c.V0 + 17u;
            c.V0 = c.V0 & 4095u;
            a.WriteU16(c.V1 + 66u, (ushort)(c.V0));
            c.RA = 2147575032u;
            // The arguments are A0 = *(P+128)+64 and A1 = P+16.
            MediEvil_game.func_800A7A3C(c, m);
            c.A1 = a.ReadU32(c.S1 + 164u);
            c.V0 = a.ReadU16(c.A1 + 48u);
            c.A0 = 2148466688u;
            // The same halfword from P+48 is copied to three slots 8 bytes apart, starting at
            // 2148466688+14788.
            a.WriteU16(c.A0 + 14788u, (ushort)(c.V0));
            c.V0 = a.ReadU16(c.A1 + 48u);
            c.A0 = c.A0 + 14788u;
            a.WriteU16(c.A0 + 8u, (ushort)(c.V0));
            c.V0 = a.ReadU16(c.A1 + 48u);
            c.A1 = c.A1 + 16u;
            a.WriteU16(c.A0 + 16u, (ushort)(c.V0));
            c.RA = 2147575080u;
            // Called with A0 pointing at the first of those three slots and A1 = P+16.
            MediEvil_game.func_800A4F4C(c, m);
            // S0 keeps the table base across the following calls, and every table index below is
            // added to it.
            c.S0 = 2148401152u;
            c.S0 = c.S0 + 4576u;
            c.V1 = a.ReadU32(c.S1 + 164u);
            c.A1 = a.ReadU32(c.S3 + 12u);
            c.V0 = (uint)(short)a.ReadU16(c.V1 + 98u);
            c.A0 = c.V1 + 36u;
            c.V0 = 0u - c.V0;
            // Negates P+98 and keeps 6 bits, selecting one of 64 entries 256 bytes apart. For
            // example, 2 becomes 62 and the byte offset is 15872.
            c.V0 = c.V0 & 63u;
            c.V0 = c.V0 << 8;
            c.V0 = c.V0 + c.S0;
            c.V0 = a.ReadU16(c.V0);
            c.A2 = a.ReadU32(c.A0 + 8u);
            c.V0 = c.V0 << 16;
            // Shifting left 16 then arithmetic right 24 yields the entry's high byte sign-extended
            // (-128..127). Entry 0x0A00 gives 10, and 10-125 = -115.
            c.V0 = (uint)((int)c.V0 >> 24);
            c.V0 = c.V0 - 125u;
            c.A1 = c.A1 + c.V0;
            // P+40 becomes the word at S3+12 plus that offset, and it is also passed in A1.
            a.WriteU32(c.A0 + 4u, c.A1);
            c.A0 = a.ReadU32(c.V1 + 36u);
            c.A3 = 1u;
            c.RA = 2147575160u;
            // Arguments: A0 = *(P+36), A1 = new P+40 value, A2 = *(P+44), A3 = 1.
            MediEvil_game.func_800485EC(c, m);
            c.V0 = a.ReadU32(c.S1 + 164u);
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 98u);
            c.V0 = c.V0 << 9;
            // Keeps the low 5 bits of P+98 and selects entries 512 bytes apart, still within the
            // first 16384 bytes of the table.
            c.V0 = c.V0 & 15872u;
            c.V0 = c.V0 + c.S0;
            c.V0 = a.ReadU16(c.V0);
            c.V1 = a.ReadU32(c.S3 + 28u);
            c.V0 = c.V0 << 16;
            // Left 16 then arithmetic right 23 gives the signed entry divided by 128 (-256..255),
            // and the +196 biases it.
            c.V0 = (uint)((int)c.V0 >> 23);
            c.V0 = c.V0 + 196u;
            {
                // Signed 64-bit product as in a MIPS mult; only the low 32 bits (LO) are used.
                long b = (long)(int)(c.V0) * (long)(int)(c.V1);
                c.LO = (uint)b;
                c.HI = (uint)(b >> 32);
            }
            c.A0 = 0u;
            c.A1 = c.SP + 16u;
            c.A2 = c.A0;
            c.T0 = c.LO;
            c.V0 = (uint)((int)c.T0 >> 12);
            a.WriteU8(c.SP + 18u, (byte)(c.V0));
            a.WriteU8(c.SP + 17u, (byte)(c.V0));
            // (value * S3[28]) >> 12 is written as one byte into all three of SP+16..18. Example:
            // entry 0 and S3[28]=4096 give 196*4096>>12 = 196. Results over 255 keep only their
            // low byte.
            a.WriteU8(c.SP + 16u, (byte)(c.V0));
            c.RA = 2147575248u;
            // Arguments: A0 = 0, A1 = SP+16 (the three bytes), A2 = 0.
            MediEvil_game.func_8004B54C(c, m);
            c.V0 = a.ReadU32(c.S3 + 32u);
            c.V0 = c.V0 + 3u;
            // S3+32 is a phase that moves by 3 on each call, and it is stored before it is used.
            a.WriteU32(c.S3 + 32u, c.V0);
            c.V0 = c.V0 << 6;
            // (phase & 127) << 6 picks one of 128 entries 64 bytes apart.
            c.V0 = c.V0 & 8128u;
            c.V0 = c.V0 + c.S0;
            c.A0 = (uint)(short)a.ReadU16(c.V0);
            c.V0 = 2148466688u;
            // This word at 2148466688-4580 is also read by the loop and by func_8001638C_zl. Here
            // (G & 511) << 5 picks entries 32 bytes apart.
            c.V0 = a.ReadU32(c.V0 - 4580u);
            c.V1 = c.A0 << 1;
            c.V1 = c.V1 + c.A0;
            c.V0 = c.V0 << 5;
            c.V0 = c.V0 & 16352u;
            c.V0 = c.V0 + c.S0;
            c.A0 = (uint)(short)a.ReadU16(c.V0);
            // Three times the first entry, halved with an arithmetic shift, so the sign is kept.
            c.V1 = (uint)((int)c.V1 >> 1);
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            // Three times the second entry, divided by 8.
            c.V0 = (uint)((int)c.V0 >> 3);
            c.A0 = a.ReadU32(c.S3 + 36u);
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU32(c.A0 + 44u);
            c.V1 = c.V1 + 6144u;
            // The sum plus 6144 goes to R+44, where R = *(*(S3+36)+44). With both entries 0 it is
            // 6144.
            a.WriteU32(c.V0 + 44u, c.V1);
            c.V0 = a.ReadU32(c.S3 + 36u);
            c.A0 = a.ReadU32(c.V0 + 44u);
            c.V0 = a.ReadU32(c.S3 + 28u);
            c.V1 = a.ReadU32(c.A0 + 44u);
            {
                long e = (long)(int)(c.V1) * (long)(int)(c.V0);
                c.LO = (uint)e;
                c.HI = (uint)(e >> 32);
            }
            c.T0 = c.LO;
            // R+44 is scaled by S3[28]/4096. This shift is logical, unlike the arithmetic shifts
            // above. Example: 6144 with S3[28]=2048 gives 3072.
            c.V0 = c.T0 >> 12;
            a.WriteU32(c.A0 + 44u, c.V0);
            c.V0 = c.S4 << 2;
            c.V0 = c.V0 + c.S4;
            // Count = S4*5 >> 11. For 4096 that is 10, for 2048 it is 5, and any value below 410
            // gives 0, which skips the loop.
            c.V0 = (uint)((int)c.V0 >> 11);
            a.WriteU16(c.S3 + 40u, (ushort)(c.V0));
            c.V0 = c.V0 & 65535u;
            if (c.V0 == 0u)
            {
                c.S1 = 0u;
            }
            else
            {
                c.S1 = 0u;
                // S2 steps through a table of object pointers that starts at S3+80, one word per
                // pass.
                c.S2 = c.S3;
                do
                {
                    Interrupts.Poll(c, m); // Interrupt point

                    c.V0 = 2148466688u;
                    c.V0 = a.ReadU32(c.V0 - 4580u);
                    c.S0 = a.ReadU32(c.S2 + 80u);
                    c.V0 = c.V0 & 15u;
                    // The position is rewritten only when the low 4 bits of G are zero. G is read
                    // again on each pass.
                    if (c.V0 == 0u)
                    {
                        c.RA = 2147575452u;
                        MediEvil_game.func_800A43B8(c, m);
                        c.V1 = a.ReadU32(c.S5 + 0u);
                        c.V0 = c.V0 & 31u;
                        c.V1 = c.V1 - 15u;
                        c.V1 = c.V1 + c.V0;
                        // func_800A43B8's result masked to 0..31 and then reduced by 15 gives an
                        // offset of -15..+16 around the word at S5.
                        a.WriteU32(c.S0 + 76u, c.V1);
                        c.RA = 2147575476u;
                        MediEvil_game.func_800A43B8(c, m);
                        c.V1 = a.ReadU32(c.S5 + 4u);
                        c.V0 = c.V0 & 31u;
                        // The second coordinate is also moved down by S6, matching S3+68 below.
                        c.V1 = c.V1 - c.S6;
                        c.V1 = c.V1 - 15u;
                        c.V1 = c.V1 + c.V0;
                        a.WriteU32(c.S0 + 80u, c.V1);
                        c.RA = 2147575504u;
                        MediEvil_game.func_800A43B8(c, m);
                        c.V1 = a.ReadU32(c.S5 + 8u);
                        c.V0 = c.V0 & 31u;
                        c.V1 = c.V1 - 15u;
                        c.V1 = c.V1 + c.V0;
                        a.WriteU32(c.S0 + 84u, c.V1);
                    }
                    c.A0 = c.S0;
                    c.RA = 2147575532u;
                    // Called for each object, whether or not its position was changed.
                    MediEvil_game.func_800574F0(c, m);
                    // The count is read back from S3+40 on every pass, and the signed compare ends
                    // the loop once S1 reaches it.
                    c.V0 = a.ReadU16(c.S3 + 40u);
                    c.S1 = c.S1 + 1u;
                    c.V0 = (uint)((int)c.S1 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.S2 = c.S2 + 4u;
                }
                while (true);
                c.S2 = c.S2 + 4u;
            }
            c.V0 = a.ReadU32(c.S5 + 0u);
            // S3+64..72 receive the S5 coordinates without jitter, with S6 taken off the second
            // one, as in the loop.
            a.WriteU32(c.S3 + 64u, c.V0);
            c.V0 = a.ReadU32(c.S5 + 4u);
            c.V1 = a.ReadU32(c.S3 + 76u);
            c.V0 = c.V0 - c.S6;
            a.WriteU32(c.S3 + 68u, c.V0);
            c.V0 = a.ReadU32(c.S5 + 8u);
            a.WriteU32(c.S3 + 72u, c.V0);
            c.V0 = c.S4 << 8;
            c.V0 = c.V0 - c.S4;
            // Level = S4*255 >> 12. Example: 4096 gives 255, and 2048 gives 127.
            c.V0 = (uint)((int)c.V0 >> 12);
            a.WriteU16(c.V1 + 8u, (ushort)(c.V0));
            c.V1 = a.ReadU32(c.S3 + 76u);
            c.V0 = 2u;
            // The halfword at *(S3+76)+10 is set to 2 on every call.
            a.WriteU16(c.V1 + 10u, (ushort)(c.V0));
            // The epilogue reloads RA and S6..S0 from SP+52 down to SP+24, then releases the
            // 56-byte frame.
            c.RA = a.ReadU32(c.SP + 52u);
            c.S6 = a.ReadU32(c.SP + 48u);
            c.S5 = a.ReadU32(c.SP + 44u);
            c.S4 = a.ReadU32(c.SP + 40u);
            c.S3 = a.ReadU32(c.SP + 36u);
            c.S2 = a.ReadU32(c.SP + 32u);
            c.S1 = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 56u;
        }

        /// <summary>
        /// Phase-driven variant. When the low 3 bits of G are zero, it calls func_80027F40 while
        /// P+40 is lowered by S6. It sets S3+28 from a table entry, and when that value is at most
        /// 1 it sets bit 64 and calls func_80046D74 with A0=5. It then advances S3+24 by 20 and
        /// clamps a second entry into S4 before the shared tail.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001638C_zl(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 - 4580u);
            c.V0 = c.V0 & 7u;
            // The block runs only when G & 7 is 0, once for every eight values of G. V1 gets the
            // table's high address on both paths.
            if (c.V0 != 0u)
            {
                c.V1 = 2148401152u;
            }
            else
            {
                c.V1 = 2148401152u;
                c.S1 = 528482304u;
                c.A1 = a.ReadU32(c.S1 + 164u);
                c.S0 = a.ReadU32(c.A1 + 40u);
                c.A0 = 1u;
                c.V0 = c.S0 - c.S6;
                // P+40 is lowered by S6 only for the duration of the call, and the saved S0 value
                // is restored right after.
                a.WriteU32(c.A1 + 40u, c.V0);
                c.RA = 2147574724u;
                // Arguments: A0 = 1, A1 = P.
                MediEvil_game.func_80027F40(c, m);
                c.V0 = a.ReadU32(c.S1 + 164u);
                a.WriteU32(c.V0 + 40u, c.S0);
                c.V1 = 2148401152u;
            }
            c.V0 = a.ReadU32(c.S3 + 24u);
            c.S0 = c.V1 + 4576u;
            c.V0 = c.V0 & 4095u;
            // (S3[24] & 4095) << 2 selects entries 4 bytes apart across 16384 bytes.
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.S0;
            c.V1 = (uint)(short)a.ReadU16(c.V0);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            // Gives 3*entry + 4096, so an entry of 0 gives 4096 and an entry of -1000 gives 1096.
            c.V1 = c.V0 + 4096u;
            if ((int)c.V1 > 0)
            {
                c.V0 = 1u;
            }
            else
            {
                c.V0 = 1u;
                // Non-positive results are forced to 1, so S3+28 always stays at least 1.
                c.V1 = 1u;
            }
            // A result of exactly 1 (an entry of -1365, or any value forced to 1) takes the flag
            // path. Every other result is only stored.
            if (c.V1 != c.V0)
            {
                a.WriteU32(c.S3 + 28u, c.V1);
            }
            else
            {
                a.WriteU32(c.S3 + 28u, c.V1);
                c.V1 = a.ReadU32(c.S3 + 36u);
                c.A0 = 5u;
                c.V0 = a.ReadU16(c.V1 + 10u);
                c.A1 = 1u;
                // Sets bit 64 of the halfword at *(S3+36)+10.
                c.V0 = c.V0 | 64u;
                a.WriteU16(c.V1 + 10u, (ushort)(c.V0));
                c.RA = 2147574828u;
                MediEvil_game.func_80046D74(c, m);
            }
            c.V0 = a.ReadU32(c.S3 + 24u);
            // The phase moves by 20 per call and is stored before it indexes the table again.
            c.V0 = c.V0 + 20u;
            a.WriteU32(c.S3 + 24u, c.V0);
            c.V0 = c.V0 & 4095u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.S0;
            c.V0 = (uint)(short)a.ReadU16(c.V0);
            // The value is entry + 4096, with no factor of 3 this time.
            c.V1 = c.V0 + 4096u;
            if ((int)c.V1 < 0)
            {
                c.V0 = (uint)((int)c.V1 < 4097 ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)((int)c.V1 < 4097 ? 1 : 0);
                c.S4 = 4096u;
            }
            // S4 ends up as entry+4096 clamped to 0..4096. For example, -5000 gives 0, -300 gives
            // 3796, and 100 gives 4096.
            if (c.V0 != 0u)
            {
                c.S4 = c.V1;
                if ((int)c.S4 < 0)
                {
                    c.S4 = 0u;
                }
            }
            // From here the steps match the tail of func_80016320, except that S4 comes from the
            // clamp above.
            c.S1 = 528482304u;
            c.A1 = a.ReadU32(c.S1 + 164u);
            c.V1 = a.ReadU32(c.A1 + 128u);
            c.A1 = c.A1 + 16u;
            c.V0 = a.ReadU16(c.V1 + 66u);
            c.A0 = c.V1 + 64u;
            c.V0 = c.V0 + 17u;
            c.V0 = c.V0 & 4095u;
            a.WriteU16(c.V1 + 66u, (ushort)(c.V0));
            c.RA = 2147575032u;
            MediEvil_game.func_800A7A3C(c, m);
            c.A1 = a.ReadU32(c.S1 + 164u);
            c.V0 = a.ReadU16(c.A1 + 48u);
            c.A0 = 2148466688u;
            a.WriteU16(c.A0 + 14788u, (ushort)(c.V0));
            c.V0 = a.ReadU16(c.A1 + 48u);
            c.A0 = c.A0 + 14788u;
            a.WriteU16(c.A0 + 8u, (ushort)(c.V0));
            c.V0 = a.ReadU16(c.A1 + 48u);
            c.A1 = c.A1 + 16u;
            a.WriteU16(c.A0 + 16u, (ushort)(c.V0));
            c.RA = 2147575080u;
            MediEvil_game.func_800A4F4C(c, m);
            c.S0 = 2148401152u;
            c.S0 = c.S0 + 4576u;
            c.V1 = a.ReadU32(c.S1 + 164u);
            c.A1 = a.ReadU32(c.S3 + 12u);
            c.V0 = (uint)(short)a.ReadU16(c.V1 + 98u);
            c.A0 = c.V1 + 36u;
            c.V0 = 0u - c.V0;
            c.V0 = c.V0 & 63u;
            c.V0 = c.V0 << 8;
            c.V0 = c.V0 + c.S0;
            c.V0 = a.ReadU16(c.V0);
            c.A2 = a.ReadU32(c.A0 + 8u);
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 24);
            c.V0 = c.V0 - 125u;
            c.A1 = c.A1 + c.V0;
            a.WriteU32(c.A0 + 4u, c.A1);
            c.A0 = a.ReadU32(c.V1 + 36u);
            c.A3 = 1u;
            c.RA = 2147575160u;
            MediEvil_game.func_800485EC(c, m);
            c.V0 = a.ReadU32(c.S1 + 164u);
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 98u);
            c.V0 = c.V0 << 9;
            c.V0 = c.V0 & 15872u;
            c.V0 = c.V0 + c.S0;
            c.V0 = a.ReadU16(c.V0);
            // S3+28, written above, scales the three bytes.
            c.V1 = a.ReadU32(c.S3 + 28u);
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 23);
            c.V0 = c.V0 + 196u;
            {
                long b = (long)(int)(c.V0) * (long)(int)(c.V1);
                c.LO = (uint)b;
                c.HI = (uint)(b >> 32);
            }
            c.A0 = 0u;
            c.A1 = c.SP + 16u;
            c.A2 = c.A0;
            c.T0 = c.LO;
            c.V0 = (uint)((int)c.T0 >> 12);
            a.WriteU8(c.SP + 18u, (byte)(c.V0));
            a.WriteU8(c.SP + 17u, (byte)(c.V0));
            a.WriteU8(c.SP + 16u, (byte)(c.V0));
            c.RA = 2147575248u;
            MediEvil_game.func_8004B54C(c, m);
            c.V0 = a.ReadU32(c.S3 + 32u);
            c.V0 = c.V0 + 3u;
            // The S3+32 phase moves by 3, as in func_80016320.
            a.WriteU32(c.S3 + 32u, c.V0);
            c.V0 = c.V0 << 6;
            c.V0 = c.V0 & 8128u;
            c.V0 = c.V0 + c.S0;
            c.A0 = (uint)(short)a.ReadU16(c.V0);
            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 - 4580u);
            c.V1 = c.A0 << 1;
            c.V1 = c.V1 + c.A0;
            c.V0 = c.V0 << 5;
            c.V0 = c.V0 & 16352u;
            c.V0 = c.V0 + c.S0;
            c.A0 = (uint)(short)a.ReadU16(c.V0);
            c.V1 = (uint)((int)c.V1 >> 1);
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = (uint)((int)c.V0 >> 3);
            c.A0 = a.ReadU32(c.S3 + 36u);
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU32(c.A0 + 44u);
            c.V1 = c.V1 + 6144u;
            a.WriteU32(c.V0 + 44u, c.V1);
            c.V0 = a.ReadU32(c.S3 + 36u);
            c.A0 = a.ReadU32(c.V0 + 44u);
            // The S3+28 value set at the start of this routine scales R+44.
            c.V0 = a.ReadU32(c.S3 + 28u);
            c.V1 = a.ReadU32(c.A0 + 44u);
            {
                long e = (long)(int)(c.V1) * (long)(int)(c.V0);
                c.LO = (uint)e;
                c.HI = (uint)(e >> 32);
            }
            c.T0 = c.LO;
            c.V0 = c.T0 >> 12;
            a.WriteU32(c.A0 + 44u, c.V0);
            c.V0 = c.S4 << 2;
            c.V0 = c.V0 + c.S4;
            // S4 is at most 4096 here, so the count is at most 10.
            c.V0 = (uint)((int)c.V0 >> 11);
            a.WriteU16(c.S3 + 40u, (ushort)(c.V0));
            c.V0 = c.V0 & 65535u;
            if (c.V0 == 0u)
            {
                c.S1 = 0u;
            }
            else
            {
                c.S1 = 0u;
                c.S2 = c.S3;
                // One pass for each object pointer from S3+80 onward, up to the count in S3+40.
                do
                {
                    Interrupts.Poll(c, m); // Interrupt point

                    c.V0 = 2148466688u;
                    c.V0 = a.ReadU32(c.V0 - 4580u);
                    c.S0 = a.ReadU32(c.S2 + 80u);
                    c.V0 = c.V0 & 15u;
                    if (c.V0 == 0u)
                    {
                        c.RA = 2147575452u;
                        MediEvil_game.func_800A43B8(c, m);
                        c.V1 = a.ReadU32(c.S5 + 0u);
                        c.V0 = c.V0 & 31u;
                        c.V1 = c.V1 - 15u;
                        c.V1 = c.V1 + c.V0;
                        a.WriteU32(c.S0 + 76u, c.V1);
                        c.RA = 2147575476u;
                        MediEvil_game.func_800A43B8(c, m);
                        c.V1 = a.ReadU32(c.S5 + 4u);
                        c.V0 = c.V0 & 31u;
                        c.V1 = c.V1 - c.S6;
                        c.V1 = c.V1 - 15u;
                        c.V1 = c.V1 + c.V0;
                        a.WriteU32(c.S0 + 80u, c.V1);
                        c.RA = 2147575504u;
                        MediEvil_game.func_800A43B8(c, m);
                        c.V1 = a.ReadU32(c.S5 + 8u);
                        c.V0 = c.V0 & 31u;
                        c.V1 = c.V1 - 15u;
                        c.V1 = c.V1 + c.V0;
                        a.WriteU32(c.S0 + 84u, c.V1);
                    }
                    c.A0 = c.S0;
                    c.RA = 2147575532u;
                    MediEvil_game.func_800574F0(c, m);
                    c.V0 = a.ReadU16(c.S3 + 40u);
                    c.S1 = c.S1 + 1u;
                    c.V0 = (uint)((int)c.S1 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.S2 = c.S2 + 4u;
                }
                while (true);
                c.S2 = c.S2 + 4u;
            }
            c.V0 = a.ReadU32(c.S5 + 0u);
            a.WriteU32(c.S3 + 64u, c.V0);
            c.V0 = a.ReadU32(c.S5 + 4u);
            c.V1 = a.ReadU32(c.S3 + 76u);
            c.V0 = c.V0 - c.S6;
            a.WriteU32(c.S3 + 68u, c.V0);
            c.V0 = a.ReadU32(c.S5 + 8u);
            a.WriteU32(c.S3 + 72u, c.V0);
            c.V0 = c.S4 << 8;
            c.V0 = c.V0 - c.S4;
            // S4 is clamped to 0..4096, so this level stays within 0..255.
            c.V0 = (uint)((int)c.V0 >> 12);
            a.WriteU16(c.V1 + 8u, (ushort)(c.V0));
            c.V1 = a.ReadU32(c.S3 + 76u);
            c.V0 = 2u;
            a.WriteU16(c.V1 + 10u, (ushort)(c.V0));
            // The frame is restored in the same way as in func_80016320.
            c.RA = a.ReadU32(c.SP + 52u);
            c.S6 = a.ReadU32(c.SP + 48u);
            c.S5 = a.ReadU32(c.SP + 44u);
            c.S4 = a.ReadU32(c.SP + 40u);
            c.S3 = a.ReadU32(c.SP + 36u);
            c.S2 = a.ReadU32(c.SP + 32u);
            c.S1 = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 56u;
        }
    }
}
