/*
 * Packs fields from a source record into 16-bit words of a table whose base address is held in the
 * global word at 2148466688 - 13884, and also provides a mask update and small register wrappers.
 * func_800C26D8 and func_800C2720 run the same gated sections. In each section, a bit of S1 (or
 * every section when S2 is nonzero) picks a field of the record at S0, clamps it, and either
 * writes it into halfwords at base + S3*2 + 2, 8 or 10 or passes it to func_800BC41C. Both methods
 * end in func_800C29FC, which advances the S4 counter and either re-enters func_800C24C0 or
 * restores S0–S5 and RA from a 56-byte stack frame and releases it. func_800C2A88 and
 * func_800C2C78 also write through that same table pointer.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// First sets the halfword at entry+2, then runs the S1/S2-gated sections. When A0 is
        /// nonzero, the signed halfword at S0+10 changes A1 only when it is out of range: 128 or
        /// more gives 127 and a negative value gives 0. A value in 0..127 leaves A1 as it came in.
        /// When A0 is zero, A1 is left untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800C26D8(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            if (c.A0 != 0u)
            {
                // The cast to short sign-extends, so a stored 65534 reads as -2 and selects the A1
                // = 0 case.
                c.V1 = (uint)(short)mem.ReadU16(c.S0 + 10u);
                c.V0 = (int)c.V1 < 128 ? 1u : 0u;

                if (c.V0 == 0u)
                {
                    c.A1 = 127u;
                }
                else if ((int)c.V1 < 0)
                {
                    c.A1 = 0u;
                }
            }

            // Entry address = table pointer + S3*2. For S3 = 16 the entry starts 32 bytes in, and
            // this write lands at byte 34.
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 13884u);
            c.V1 = c.S3 << 1;
            c.V1 = c.V1 + c.V0;
            // Stores A1 OR A0 truncated to 16 bits. When A0 is zero only A1 is stored.
            c.V0 = c.A1 | c.A0;
            mem.WriteU16(c.V1 + 2u, (ushort)c.V0);

            // When S2 is nonzero, the bit test result is computed but not checked, so the section
            // always runs. When S2 is zero, the section runs only if S1 bit 128 is set. Every
            // later section follows this pattern with its own bit.
            if (c.S2 != 0u)
            {
                c.V0 = c.S1 & 128u;
            }
            else
            {
                c.V0 = c.S1 & 128u;
                if (c.V0 == 0u) goto L_800C2770;
            }

            // Passes the word at S0+28 in A1, and S3 with its low two bits set in A0, to
            // func_800BC41C. For S3 = 16 this gives A0 = 19. RA is set beforehand as the callee's
            // return address.
            c.A1 = mem.ReadU32(c.S0 + 28u);
            c.A0 = c.S3 | 3u;
            c.RA = 2148280124u;
            func_800BC41C(c, m);

L_800C2770:
            if (c.S2 != 0u)
            {
                c.V0 = 65536u;
            }
            else
            {
                c.V0 = 65536u;
                c.V0 = c.S1 & c.V0;
                if (c.V0 == 0u) goto L_800C2B00;
            }

            // Same call with the word at S0+32 and S3 with its low three bits set. S3 = 16 gives
            // A0 = 23.
            c.A1 = mem.ReadU32(c.S0 + 32u);
            c.A0 = c.S3 | 7u;
            c.RA = 2148280156u;
            func_800BC41C(c, m);

L_800C2B00:
            if (c.S2 != 0u)
            {
                c.V0 = c.S3 << 1;
            }
            else
            {
                c.V0 = c.S3 << 1;
                c.V0 = 131072u;
                c.V0 = c.S1 & c.V0;
                if (c.V0 == 0u)
                {
                    c.V0 = c.S3 << 1;
                    goto L_800C2BB0;
                }
                c.V0 = c.S3 << 1;
            }

            // The table pointer is reloaded in each section, so every write uses its value at that
            // moment. This copies the halfword at S0+58 whole into entry+8. The later sections
            // that edit only some bits of entry+8 run after this copy and build on it.
            c.V1 = 2148466688u;
            c.V1 = mem.ReadU32(c.V1 - 13884u);
            c.A0 = mem.ReadU16(c.S0 + 58u);
            c.V0 = c.V0 + c.V1;
            mem.WriteU16(c.V0 + 8u, (ushort)c.A0);

L_800C2BB0:
            if (c.S2 != 0u)
            {
                c.V0 = c.S3 << 1;
            }
            else
            {
                c.V0 = c.S3 << 1;
                c.V0 = 262144u;
                c.V0 = c.S1 & c.V0;
                if (c.V0 == 0u)
                {
                    c.V0 = c.S3 << 1;
                    goto L_800C2C48;
                }
                c.V0 = c.S3 << 1;
            }

            // Copies the halfword at S0+60 whole into entry+10, before the later partial edits of
            // that same halfword.
            c.V1 = 2148466688u;
            c.V1 = mem.ReadU32(c.V1 - 13884u);
            c.A0 = mem.ReadU16(c.S0 + 60u);
            c.V0 = c.V0 + c.V1;
            mem.WriteU16(c.V0 + 10u, (ushort)c.A0);

L_800C2C48:
            if (c.S2 != 0u)
            {
                c.V0 = c.S1 & 2048u;
            }
            else
            {
                c.V0 = c.S1 & 2048u;
                if (c.V0 == 0u) goto L_800C2CAC;
            }

            // Unsigned compare, so any value from 128 to 65535 clamps to 127 and the result fits
            // in seven bits.
            c.A1 = mem.ReadU16(c.S0 + 48u);
            c.V0 = c.A1 < 128u ? 1u : 0u;
            if (c.V0 == 0u)
            {
                c.A1 = 127u;
            }

            // A2 gets value 128 only when the mode word may be tested (S2 nonzero or S1 bit 256
            // set) and the word at S0+36 equals 5. Otherwise A2 stays 0.
            if (c.S2 != 0u)
            {
                c.A2 = 0u;
            }
            else
            {
                c.A2 = 0u;
                c.V0 = c.S1 & 256u;
                if (c.V0 == 0u) goto L_800C2C9C;
            }

            c.V1 = mem.ReadU32(c.S0 + 36u);
            c.V0 = 5u;
            if (c.V1 == c.V0)
            {
                c.A2 = 128u;
            }

// Keeps the low byte of entry+8 and replaces the high byte with A1|A2. Example: A1 = 100 and A2 =
// 128 give 228 << 8 = 58368, which is ORed with the old low byte.
L_800C2C9C:
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 13884u);
            c.A0 = c.S3 << 1;
            c.A0 = c.A0 + c.V0;
            c.V0 = mem.ReadU16(c.A0 + 8u);
            c.V1 = c.V0 & 255u;
            c.V0 = c.A1 | c.A2;
            c.V0 = c.V0 << 8;
            c.V1 = c.V1 | c.V0;
            mem.WriteU16(c.A0 + 8u, (ushort)c.V1);

L_800C2CAC:
            if (c.S2 != 0u)
            {
                c.V0 = c.S1 & 4096u;
            }
            else
            {
                c.V0 = c.S1 & 4096u;
                if (c.V0 == 0u) goto L_800C2D50;
            }

            // Clamps the halfword at S0+50 to 15 so it fits in four bits.
            c.A1 = mem.ReadU16(c.S0 + 50u);
            c.V0 = c.A1 < 16u ? 1u : 0u;
            if (c.V0 == 0u)
            {
                c.A1 = 15u;
            }

            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 13884u);
            c.A0 = c.S3 << 1;
            c.A0 = c.A0 + c.V0;
            c.V0 = mem.ReadU16(c.A0 + 8u);
            c.V1 = c.A1 << 4;
            // 65295 clears bits 4–7 and keeps the rest; A1 << 4 then fills those bits. A1 = 15
            // puts 240 there.
            c.V0 = c.V0 & 65295u;
            c.V0 = c.V0 | c.V1;
            mem.WriteU16(c.A0 + 8u, (ushort)c.V0);

L_800C2D50:
            if (c.S2 != 0u)
            {
                c.V0 = c.S1 & 8192u;
            }
            else
            {
                c.V0 = c.S1 & 8192u;
                if (c.V0 == 0u) goto L_800C2F28;
            }

            // Clamps the halfword at S0+52 to 127, giving seven bits.
            c.A1 = mem.ReadU16(c.S0 + 52u);
            c.V0 = c.A1 < 128u ? 1u : 0u;
            if (c.V0 == 0u)
            {
                c.A1 = 127u;
            }

            // A2 defaults to 256 (bit 8) and keeps that value unless the word at S0+40 is
            // examined.
            if (c.S2 != 0u)
            {
                c.A2 = 256u;
            }
            else
            {
                c.A2 = 256u;
                c.V0 = c.S1 & 512u;
                if (c.V0 == 0u) goto L_800C2EC0;
            }

            // The jumps map the word at S0+40 to A2. A value of 1 gives 0, 5 gives 512 and 7 gives
            // 768. Any other value, negatives included, leaves 256. The signed compare against 6
            // only separates the test for 1 from the test for 7.
            c.V1 = mem.ReadU32(c.S0 + 40u);
            c.V0 = 5u;
            if (c.V1 == c.V0)
            {
                c.V0 = (int)c.V1 < 6 ? 1u : 0u;
            }
            else
            {
                c.V0 = (int)c.V1 < 6 ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    c.V0 = 1u;
                }
                else
                {
                    c.V0 = 1u;
                    if (c.V1 != c.V0) goto L_800C2EC0;
                    goto L_800C2EA8;
                }

                c.V0 = 7u;
                if (c.V1 != c.V0) goto L_800C2EC0;
                goto L_800C2EC8;

L_800C2EA8:
                c.A2 = 0u;
                goto L_800C2EC0;
            }

            c.A2 = 512u;
            goto L_800C2EC0;

L_800C2EC8:
            c.A2 = 768u;

// Keeps the low six bits of entry+10 and writes A1|A2 into bits 6–15. A1|A2 is at most 1023, so
// the shift stays within 16 bits. Example: A1 = 100 and A2 = 768 give 868 << 6 = 55552.
L_800C2EC0:
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 13884u);
            c.A0 = c.S3 << 1;
            c.A0 = c.A0 + c.V0;
            c.V0 = mem.ReadU16(c.A0 + 10u);
            c.V1 = c.V0 & 63u;
            c.V0 = c.A1 | c.A2;
            c.V0 = c.V0 << 6;
            c.V1 = c.V1 | c.V0;
            mem.WriteU16(c.A0 + 10u, (ushort)c.V1);

L_800C2F28:
            if (c.S2 != 0u)
            {
                c.V0 = c.S1 & 16384u;
            }
            else
            {
                c.V0 = c.S1 & 16384u;
                if (c.V0 == 0u) goto L_800C2FD0;
            }

            // Clamps the halfword at S0+54 to 31 so it fits in five bits.
            c.A1 = mem.ReadU16(c.S0 + 54u);
            c.V0 = c.A1 < 32u ? 1u : 0u;
            if (c.V0 == 0u)
            {
                c.A1 = 31u;
            }

            if (c.S2 != 0u)
            {
                c.A2 = 0u;
            }
            else
            {
                c.A2 = 0u;
                c.V0 = c.S1 & 1024u;
                if (c.V0 == 0u) goto L_800C2FC4;
            }

            // Only a word of 7 at S0+44 sets A2 to 32 (bit 5). A value of 3, and every other
            // value, leaves A2 at 0.
            c.V1 = mem.ReadU32(c.S0 + 44u);
            c.V0 = 3u;
            if (c.V1 == c.V0)
            {
                c.V0 = 7u;
            }
            else
            {
                c.V0 = 7u;
                if (c.V1 == c.V0)
                {
                    c.A2 = 32u;
                }
            }

// 65472 clears the low six bits of entry+10, which then take A1|A2. Bits 6–15 written above stay
// intact. Example: A1 = 31 and A2 = 32 give 63.
L_800C2FC4:
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 13884u);
            c.A0 = c.S3 << 1;
            c.A0 = c.A0 + c.V0;
            c.V0 = mem.ReadU16(c.A0 + 10u);
            c.V1 = c.A1 | c.A2;
            c.V0 = c.V0 & 65472u;
            c.V0 = c.V0 | c.V1;
            mem.WriteU16(c.A0 + 10u, (ushort)c.V0);

// Last section. When it is skipped the method still goes on to func_800C29FC, so every path ends
// there.
L_800C2FD0:
            if (c.S2 != 0u)
            {
                c.V0 = c.S1 & 32768u;
            }
            else
            {
                c.V0 = c.S1 & 32768u;
                if (c.V0 == 0u)
                {
                    func_800C29FC(c, m);
                    return;
                }
            }

            // Clamps the halfword at S0+56 to 15 and puts it in the low four bits of entry+8,
            // keeping the other twelve bits (mask 65520).
            c.A1 = mem.ReadU16(c.S0 + 56u);
            c.V0 = c.A1 < 16u ? 1u : 0u;
            if (c.V0 == 0u)
            {
                c.A1 = 15u;
            }

            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 13884u);
            c.V1 = c.S3 << 1;
            c.V1 = c.V1 + c.V0;
            c.V0 = mem.ReadU16(c.V1 + 8u);
            c.V0 = c.V0 & 65520u;
            c.V0 = c.V0 | c.A1;
            mem.WriteU16(c.V1 + 8u, (ushort)c.V0);
            func_800C29FC(c, m);
        }

        /// <summary>
        /// Runs the same S1/S2-gated sections as func_800C26D8, from the func_800BC41C calls
        /// onward. It skips the A0/A1 clamp and the write to entry+2, and likewise ends in
        /// func_800C29FC. It reads S0–S3 and the stack frame the same way, so those must be set up
        /// before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800C2720(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            // S2 nonzero runs every section regardless of S1. With S2 zero, bit 128 of S1 gates
            // this call.
            if (c.S2 != 0u)
            {
                c.V0 = c.S1 & 128u;
            }
            else
            {
                c.V0 = c.S1 & 128u;
                if (c.V0 == 0u) goto L_800C2724;
            }

            c.A1 = mem.ReadU32(c.S0 + 28u);
            c.A0 = c.S3 | 3u;
            c.RA = 2148280124u;
            func_800BC41C(c, m);

L_800C2724:
            if (c.S2 != 0u)
            {
                c.V0 = 65536u;
            }
            else
            {
                c.V0 = 65536u;
                c.V0 = c.S1 & c.V0;
                if (c.V0 == 0u) goto L_800C2728;
            }

            c.A1 = mem.ReadU32(c.S0 + 32u);
            c.A0 = c.S3 | 7u;
            c.RA = 2148280156u;
            func_800BC41C(c, m);

L_800C2728:
            if (c.S2 != 0u)
            {
                c.V0 = c.S3 << 1;
            }
            else
            {
                c.V0 = c.S3 << 1;
                c.V0 = 131072u;
                c.V0 = c.S1 & c.V0;
                if (c.V0 == 0u)
                {
                    c.V0 = c.S3 << 1;
                    goto L_800C272c;
                }
                c.V0 = c.S3 << 1;
            }

            // These whole-halfword copies to entry+8 and entry+10 come before the partial bit
            // edits below, which build on them.
            c.V1 = 2148466688u;
            c.V1 = mem.ReadU32(c.V1 - 13884u);
            c.A0 = mem.ReadU16(c.S0 + 58u);
            c.V0 = c.V0 + c.V1;
            mem.WriteU16(c.V0 + 8u, (ushort)c.A0);

L_800C272c:
            if (c.S2 != 0u)
            {
                c.V0 = c.S3 << 1;
            }
            else
            {
                c.V0 = c.S3 << 1;
                c.V0 = 262144u;
                c.V0 = c.S1 & c.V0;
                if (c.V0 == 0u)
                {
                    c.V0 = c.S3 << 1;
                    goto L_800C2730;
                }
                c.V0 = c.S3 << 1;
            }

            c.V1 = 2148466688u;
            c.V1 = mem.ReadU32(c.V1 - 13884u);
            c.A0 = mem.ReadU16(c.S0 + 60u);
            c.V0 = c.V0 + c.V1;
            mem.WriteU16(c.V0 + 10u, (ushort)c.A0);

L_800C2730:
            if (c.S2 != 0u)
            {
                c.V0 = c.S1 & 2048u;
            }
            else
            {
                c.V0 = c.S1 & 2048u;
                if (c.V0 == 0u) goto L_800C2734;
            }

            // Same high-byte packing of entry+8 as in func_800C26D8: the value is clamped to 127,
            // and A2 is 128 only when the word at S0+36 is 5.
            c.A1 = mem.ReadU16(c.S0 + 48u);
            c.V0 = c.A1 < 128u ? 1u : 0u;
            if (c.V0 == 0u)
            {
                c.A1 = 127u;
            }

            if (c.S2 != 0u)
            {
                c.A2 = 0u;
            }
            else
            {
                c.A2 = 0u;
                c.V0 = c.S1 & 256u;
                if (c.V0 == 0u) goto L_800C2738;
            }

            c.V1 = mem.ReadU32(c.S0 + 36u);
            c.V0 = 5u;
            if (c.V1 == c.V0)
            {
                c.A2 = 128u;
            }

L_800C2738:
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 13884u);
            c.A0 = c.S3 << 1;
            c.A0 = c.A0 + c.V0;
            c.V0 = mem.ReadU16(c.A0 + 8u);
            c.V1 = c.V0 & 255u;
            c.V0 = c.A1 | c.A2;
            c.V0 = c.V0 << 8;
            c.V1 = c.V1 | c.V0;
            mem.WriteU16(c.A0 + 8u, (ushort)c.V1);

L_800C2734:
            if (c.S2 != 0u)
            {
                c.V0 = c.S1 & 4096u;
            }
            else
            {
                c.V0 = c.S1 & 4096u;
                if (c.V0 == 0u) goto L_800C2740;
            }

            // Clamped to 15 and placed in bits 4–7 of entry+8.
            c.A1 = mem.ReadU16(c.S0 + 50u);
            c.V0 = c.A1 < 16u ? 1u : 0u;
            if (c.V0 == 0u)
            {
                c.A1 = 15u;
            }

            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 13884u);
            c.A0 = c.S3 << 1;
            c.A0 = c.A0 + c.V0;
            c.V0 = mem.ReadU16(c.A0 + 8u);
            c.V1 = c.A1 << 4;
            c.V0 = c.V0 & 65295u;
            c.V0 = c.V0 | c.V1;
            mem.WriteU16(c.A0 + 8u, (ushort)c.V0);

L_800C2740:
            if (c.S2 != 0u)
            {
                c.V0 = c.S1 & 8192u;
            }
            else
            {
                c.V0 = c.S1 & 8192u;
                if (c.V0 == 0u) goto L_800C2744;
            }

            c.A1 = mem.ReadU16(c.S0 + 52u);
            c.V0 = c.A1 < 128u ? 1u : 0u;
            if (c.V0 == 0u)
            {
                c.A1 = 127u;
            }

            if (c.S2 != 0u)
            {
                c.A2 = 256u;
            }
            else
            {
                c.A2 = 256u;
                c.V0 = c.S1 & 512u;
                if (c.V0 == 0u) goto L_800C2748;
            }

            // Same mapping as in func_800C26D8: 1 gives A2 = 0, 5 gives 512, 7 gives 768, and
            // anything else leaves 256.
            c.V1 = mem.ReadU32(c.S0 + 40u);
            c.V0 = 5u;
            if (c.V1 == c.V0)
            {
                c.V0 = (int)c.V1 < 6 ? 1u : 0u;
            }
            else
            {
                c.V0 = (int)c.V1 < 6 ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    c.V0 = 1u;
                }
                else
                {
                    c.V0 = 1u;
                    if (c.V1 != c.V0) goto L_800C2748;
                    goto L_800C274C;
                }

                c.V0 = 7u;
                if (c.V1 != c.V0) goto L_800C2748;
                goto L_800C2750;

L_800C274C:
                c.A2 = 0u;
                goto L_800C2748;
            }

            c.A2 = 512u;
            goto L_800C2748;

L_800C2750:
            c.A2 = 768u;

// Bits 0–5 of entry+10 are kept; A1|A2 fills bits 6–15.
L_800C2748:
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 13884u);
            c.A0 = c.S3 << 1;
            c.A0 = c.A0 + c.V0;
            c.V0 = mem.ReadU16(c.A0 + 10u);
            c.V1 = c.V0 & 63u;
            c.V0 = c.A1 | c.A2;
            c.V0 = c.V0 << 6;
            c.V1 = c.V1 | c.V0;
            mem.WriteU16(c.A0 + 10u, (ushort)c.V1);

L_800C2744:
            if (c.S2 != 0u)
            {
                c.V0 = c.S1 & 16384u;
            }
            else
            {
                c.V0 = c.S1 & 16384u;
                if (c.V0 == 0u) goto L_800C2828;
            }

            c.A1 = mem.ReadU16(c.S0 + 54u);
            c.V0 = c.A1 < 32u ? 1u : 0u;
            if (c.V0 == 0u)
            {
                c.A1 = 31u;
            }

            if (c.S2 != 0u)
            {
                c.A2 = 0u;
            }
            else
            {
                c.A2 = 0u;
                c.V0 = c.S1 & 1024u;
                if (c.V0 == 0u) goto L_800C27C4;
            }

            // A value of 7 sets A2 to 32; 3 and other values leave 0.
            c.V1 = mem.ReadU32(c.S0 + 44u);
            c.V0 = 3u;
            if (c.V1 == c.V0)
            {
                c.V0 = 7u;
            }
            else
            {
                c.V0 = 7u;
                if (c.V1 == c.V0)
                {
                    c.A2 = 32u;
                }
            }

L_800C27C4:
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 13884u);
            c.A0 = c.S3 << 1;
            c.A0 = c.A0 + c.V0;
            c.V0 = mem.ReadU16(c.A0 + 10u);
            c.V1 = c.A1 | c.A2;
            c.V0 = c.V0 & 65472u;
            c.V0 = c.V0 | c.V1;
            mem.WriteU16(c.A0 + 10u, (ushort)c.V0);

// Every path reaches func_800C29FC, whether or not bit 32768 is set.
L_800C2828:
            if (c.S2 != 0u)
            {
                c.V0 = c.S1 & 32768u;
            }
            else
            {
                c.V0 = c.S1 & 32768u;
                if (c.V0 == 0u)
                {
                    func_800C29FC(c, m);
                    return;
                }
            }

            c.A1 = mem.ReadU16(c.S0 + 56u);
            c.V0 = c.A1 < 16u ? 1u : 0u;
            if (c.V0 == 0u)
            {
                c.A1 = 15u;
            }

            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 13884u);
            c.V1 = c.S3 << 1;
            c.V1 = c.V1 + c.V0;
            c.V0 = mem.ReadU16(c.V1 + 8u);
            c.V0 = c.V0 & 65520u;
            c.V0 = c.V0 | c.A1;
            mem.WriteU16(c.V1 + 8u, (ushort)c.V0);
            func_800C29FC(c, m);
        }

        /// <summary>
        /// Ends one pass of an entry loop. S4 counts passes and S5 advances by 2 per pass. While S4
        /// is below 24, control continues in func_800C24C0. At 24, it runs a two-step computation
        /// with interrupt polls and then unwinds the caller's 56-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800C29FC(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.S4 = c.S4 + 1u;
            // Signed compare: the loop continues while the incremented S4 is below 24.
            c.V0 = (int)c.S4 < 24 ? 1u : 0u;
            if (c.V0 != 0u)
            {
                // S5 is stepped by 2 on both branches, including the final pass.
                c.S5 = c.S5 + 2u;
                func_800C24C0(c, m);
            }
            else
            {
                c.S5 = c.S5 + 2u;
                c.V0 = 1u;
                // Two stack words act as an accumulator (SP+20, starting at 1) and a counter
                // (SP+16, starting at 0).
                mem.WriteU32(c.SP + 20u, c.V0);
                mem.WriteU32(c.SP + 16u, 0u);
                goto L_800C2A54;
L_800C2A10:
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V1 = mem.ReadU32(c.SP + 20u);
                // Shift-and-add multiply by 13: (x*2 + x)*4 + x. Starting at 1, the two iterations
                // give 13 and then 169.
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                mem.WriteU32(c.SP + 20u, c.V0);
                c.V0 = mem.ReadU32(c.SP + 16u);
                c.V0 = c.V0 + 1u;
                mem.WriteU32(c.SP + 16u, c.V0);
L_800C2A54:
                c.V0 = mem.ReadU32(c.SP + 16u);
                // Runs while the counter is below 2.
                c.V0 = (int)c.V0 < 2 ? 1u : 0u;
                if (c.V0 != 0u)
                {
                    goto L_800C2A10;
                }
                // Reloads RA and S0–S5 from SP+24 through SP+48 and pops 56 bytes. The frame must
                // already hold those saved values when S4 reaches 24.
                c.RA = mem.ReadU32(c.SP + 48u);
                c.S5 = mem.ReadU32(c.SP + 44u);
                c.S4 = mem.ReadU32(c.SP + 40u);
                c.S3 = mem.ReadU32(c.SP + 36u);
                c.S2 = mem.ReadU32(c.SP + 32u);
                c.S1 = mem.ReadU32(c.SP + 28u);
                c.S0 = mem.ReadU32(c.SP + 24u);
                c.SP = c.SP + 56u;
            }
            return;
        }

        /// <summary>
        /// Adds (A0 = 1) or removes (A0 = 0) the mask in A1; any other A0 returns without writing.
        /// When bit 0 of the word at 2148466688 - 13680 is set, the change goes to the block at
        /// 2148466688 + 28048. There, offsets 0 and 2 hold the added mask and offsets 4 and 6 the
        /// removed one, and bit 0 of the word at 2148466688 - 13732 is set. Otherwise the change
        /// goes to table+392…398 and the word at 2148466688 - 13776.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800C2A88(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // 16711680 | 65535 = 16777215, so A1 keeps its low 24 bits. The halfword writes take
            // the low 16 bits and A2 takes bits 16–23. Example: A1 = 196613 gives 5 and A2 = 3.
            c.V0 = 16711680u;
            c.V0 = c.V0 | 65535u;
            c.A1 = c.A1 & c.V0;
            if (c.A0 == 0u)
            {
                c.A2 = c.A1 >> 16;
            }
            else
            {
                c.A2 = c.A1 >> 16;
                c.V0 = 1u;
                if (c.A0 != c.V0) goto L_800C2B64;
                c.V0 = 2148466688u;
                // Bit 0 of this word chooses between the block at 2148466688 + 28048 and the table
                // fields.
                c.V0 = mem.ReadU32(c.V0 - 13680u);
                c.V0 = c.V0 & 1u;
                if (c.V0 != 0u)
                {
                    // Records the mask as added at offsets 0 and 2. The full 24-bit A1 is ORed
                    // into the word at 2148466688 - 13736, and the word at 2148466688 - 13732 is
                    // marked with bit 0.
                    c.A0 = 2148466688u;
                    c.A0 = c.A0 + 28048u;
                    mem.WriteU16(c.A0, (ushort)c.A1);
                    mem.WriteU16(c.A0 + 2u, (ushort)c.A2);
                    c.V0 = 2148466688u;
                    c.V0 = mem.ReadU32(c.V0 - 13732u);
                    c.V0 = c.V0 | 1u;
                    c.At = 2148466688u;
                    mem.WriteU32(c.At - 13732u, c.V0);
                    c.V0 = 2148466688u;
                    c.V0 = mem.ReadU32(c.V0 - 13736u);
                    c.V0 = c.V0 | c.A1;
                    c.At = 2148466688u;
                    mem.WriteU32(c.At - 13736u, c.V0);
                    // Removes the same bits from the removed-mask halves at offsets 4 and 6, so
                    // bits just added no longer appear there. Each write is skipped when no bit
                    // overlaps.
                    c.V0 = mem.ReadU16(c.A0 + 4u);
                    c.V0 = c.V0 & c.A1;
                    if (c.V0 != 0u)
                    {
                        c.V0 = mem.ReadU16(c.A0 + 4u);
                        c.V1 = ~(0u | c.A1);
                        c.V0 = c.V0 & c.V1;
                        mem.WriteU16(c.A0 + 4u, (ushort)c.V0);
                    }
                    c.V0 = mem.ReadU16(c.A0 + 6u);
                    c.V0 = c.V0 & c.A2;
                    if (c.V0 == 0u) goto L_800C2B64;
                    c.V0 = mem.ReadU16(c.A0 + 6u);
                    c.V1 = ~(0u | c.A2);
                    c.V0 = c.V0 & c.V1;
                    mem.WriteU16(c.A0 + 6u, (ushort)c.V0);
                    return;
                }
                // Flag clear: stores the halves at table+392 and +394 and ORs A1 into the word at
                // 2148466688 - 13776, which is written at L_800C2B5C.
                c.V0 = 2148466688u;
                c.V0 = mem.ReadU32(c.V0 - 13776u);
                c.V1 = 2148466688u;
                c.V1 = mem.ReadU32(c.V1 - 13884u);
                c.V0 = c.V0 | c.A1;
                mem.WriteU16(c.V1 + 392u, (ushort)c.A1);
                mem.WriteU16(c.V1 + 394u, (ushort)c.A2);
                goto L_800C2B5C;
            }

            // A0 = 0 mirrors the add path. It writes offsets 4 and 6 and clears A1's bits from the
            // word at 2148466688 - 13736 and from offsets 0 and 2.
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 13680u);
            c.V0 = c.V0 & 1u;
            if (c.V0 != 0u)
            {
                c.A0 = 2148466688u;
                c.A0 = c.A0 + 28048u;
                mem.WriteU16(c.A0 + 4u, (ushort)c.A1);
                mem.WriteU16(c.A0 + 6u, (ushort)c.A2);
                c.V0 = 2148466688u;
                c.V0 = mem.ReadU32(c.V0 - 13732u);
                c.V0 = c.V0 | 1u;
                c.At = 2148466688u;
                mem.WriteU32(c.At - 13732u, c.V0);
                c.V0 = 2148466688u;
                c.V0 = mem.ReadU32(c.V0 - 13736u);
                // V1 holds ~A1 and is reused for offset 0 below.
                c.V1 = ~(0u | c.A1);
                c.V0 = c.V0 & c.V1;
                c.At = 2148466688u;
                mem.WriteU32(c.At - 13736u, c.V0);
                c.V0 = mem.ReadU16(c.A0);
                c.V0 = c.V0 & c.A1;
                if (c.V0 != 0u)
                {
                    c.V0 = mem.ReadU16(c.A0);
                    c.V0 = c.V0 & c.V1;
                    mem.WriteU16(c.A0, (ushort)c.V0);
                }
                c.V0 = mem.ReadU16(c.A0 + 2u);
                c.V0 = c.V0 & c.A2;
                if (c.V0 == 0u) goto L_800C2B64;
                c.V0 = mem.ReadU16(c.A0 + 2u);
                c.V1 = ~(0u | c.A2);
                c.V0 = c.V0 & c.V1;
                mem.WriteU16(c.A0 + 2u, (ushort)c.V0);
                return;
            }
            // Flag clear: stores the halves at table+396 and +398 and clears A1's bits from the
            // word at 2148466688 - 13776.
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 13884u);
            mem.WriteU16(c.V0 + 396u, (ushort)c.A1);
            mem.WriteU16(c.V0 + 398u, (ushort)c.A2);
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 13776u);
            c.V1 = ~(0u | c.A1);
            c.V0 = c.V0 & c.V1;

L_800C2B5C:
            c.At = 2148466688u;
            mem.WriteU32(c.At - 13776u, c.V0);

L_800C2B64:
            return;
        }

        /// <summary>
        /// Calls func_800C4058 with A0 and A1 passed through and 204 and 205 in A2 and A3. RA is
        /// saved and restored around the call in a 24-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800C2C48(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 24u;
            mem.WriteU32(c.SP + 16u, c.RA);
            c.A2 = 204u;
            c.A3 = 205u;
            c.RA = 2148281436u;
            func_800C4058(c, m);
            c.RA = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }

        /// <summary>
        /// Clamps signed A0 to 0..63, stores it in bits 8–13 of the halfword at table+426, and
        /// returns the clamped value in V0. Example: -5 stores 0, 20 stores 5120 (20 &lt;&lt; 8),
        /// and 100 clamps to 63 and stores 16128.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800C2C78(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = c.A0;
            if ((int)c.V0 < 0)
            {
                c.A1 = 0u;
            }
            else
            {
                c.A1 = 0u;
                c.A1 = c.V0;
                c.V0 = (int)c.A1 < 64 ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    c.A1 = 63u;
                }
            }
            c.A0 = 2148466688u;
            c.A0 = mem.ReadU32(c.A0 - 13884u);
            c.V0 = c.A1 & 63u;
            c.V1 = mem.ReadU16(c.A0 + 426u);
            c.V0 = c.V0 << 8;
            // 49407 keeps bits 0–7 and 14–15 and clears bits 8–13 for the new value.
            c.V1 = c.V1 & 49407u;
            c.V1 = c.V1 | c.V0;
            c.V0 = c.A1;
            mem.WriteU16(c.A0 + 426u, (ushort)c.V1);
            return;
        }

        /// <summary>
        /// Loads 176 into T2 and 13 into T1 and hands control to Dispatcher.Call with T2's value.
        /// It touches no memory itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800C2CC8(CpuContext c, IMemory m)
        {
            c.T2 = 176u;
            c.T1 = 13u;
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.T2);
        }

        /// <summary>
        /// Sign-extends the low 16 bits of A0 and A1 before calling func_800C43E8, keeping RA on a
        /// 24-byte frame. Example: A0 = 65535 becomes 4294967295 (−1), and A0 = 74565 becomes 9029
        /// because bit 16 and above are dropped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800C2CD8(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 24u;
            mem.WriteU32(c.SP + 16u, c.RA);
            c.A0 = c.A0 << 16;
            c.A1 = c.A1 << 16;
            c.A0 = (uint)((int)c.A0 >> 16);
            c.A1 = (uint)((int)c.A1 >> 16);
            c.RA = 2148281588u;
            func_800C43E8(c, m);
            c.RA = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }
    }
}
