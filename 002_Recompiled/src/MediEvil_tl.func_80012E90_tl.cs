/*
 * Advances a set of per-frame interpolations and eased values kept in a shared structure, then
 * writes the results to the object addressed by S4 and to GTE control register 26. The structure
 * is reached through the pointer word at 0x800F0000 - 9188. The stages run in a fixed order, and
 * each passes its results on through fields of that structure or through the stack slots at
 * SP+16..68. The stages are: a linear interpolation of three words, a table-driven ease of one
 * word, copying base coordinates, building the target at +216..+224, moving S4, easing the word at
 * +316, adjusting every node of a linked list, and finally a shrinking table-driven offset on S4.
 * Bits 512, 1024, 2048, 256 and 8 of the flag word at +4 choose branches, and several countdowns
 * clear their own flag or their counter pair when they finish. Helpers share the register context
 * c, so the global pointer is reloaded after the helper calls.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_tl
    {
        /// <summary>
        /// Entry contract: A2 points at the structure read in the first stage, A1 holds the start
        /// value for the +232 output, A0 is overwritten before use, LO holds the interpolation
        /// factor, and S4 holds the object pointer. SP must already address a 136-byte frame that
        /// holds the saved RA and S0–S5.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012E90_tl(CpuContext c, IMemory m)
        {
            // If m is not a PSMemory, this cast throws InvalidCastException.
            PSMemory r = (PSMemory)m;
            c.V0 = r.ReadU32(c.A2 + 336u);
            // LO is read as an input here, before any multiply in this body overwrites it.
            c.V1 = c.LO;
            c.V0 -= c.A1;
            // The factor is LO arithmetically shifted right by 12. With the later >>14, the
            // effective fraction is LO / 2^26; for example, LO = 0x800000 gives A3 = 2048, which
            // is 2048/16384 = 1/8.
            c.A3 = (uint)((int)c.V1 >> 12);
            // Each product is computed in 64 bits and split into LO and HI, but only LO is used
            // later, so results wrap at 32 bits.
            long multLong0 = (long)(int)c.V0 * (long)(int)c.A3;
            c.LO = unchecked((uint)multLong0);
            c.HI = (uint)(multLong0 >> 32);
            c.V0 = r.ReadU32(c.A2 + 340u);
            c.V1 = r.ReadU32(c.A2 + 324u);
            c.T1 = c.LO;
            c.V0 -= c.V1;
            long multLong1 = (long)(int)c.V0 * (long)(int)c.A3;
            c.LO = unchecked((uint)multLong1);
            c.HI = (uint)(multLong1 >> 32);
            c.A0 = r.ReadU32(c.A2 + 328u);
            c.V0 = r.ReadU32(c.A2 + 344u);
            c.T0 = c.LO;
            c.V0 -= c.A0;
            long multLong2 = (long)(int)c.V0 * (long)(int)c.A3;
            c.LO = unchecked((uint)multLong2);
            c.HI = (uint)(multLong2 >> 32);
            // Each output is start + ((end - start) * factor >> 14). For example, start A1 = 0,
            // end 1000 and factor 2048 give 1000 * 2048 = 2048000, and >>14 gives 125, which is
            // written to +232.
            c.V0 = (uint)((int)c.T1 >> 14);
            c.A1 += c.V0;
            c.V0 = (uint)((int)c.T0 >> 14);
            r.WriteU32(c.A2 + 232u, c.A1);
            c.A1 = r.ReadU32(c.A2 + 356u);
            c.V1 += c.V0;
            r.WriteU32(c.A2 + 236u, c.V1);
            c.V1 = r.ReadU32(c.A2 + 352u);
            c.T2 = c.LO;
            c.V0 = (uint)((int)c.T2 >> 14);
            c.A0 += c.V0;
            // +240 is written on both paths; the counter pair at +352/+356 is zeroed only when its
            // two words match.
            if (c.A1 != c.V1)
            {
                r.WriteU32(c.A2 + 240u, c.A0);
            }
            else
            {
                r.WriteU32(c.A2 + 240u, c.A0);
                r.WriteU32(c.A2 + 352u, 0);
                r.WriteU32(c.A2 + 356u, 0);
            }

            c.V0 = 0x800F0000u;
            // The shared structure pointer is kept at 0x800F0000 - 9188; the other stages reuse
            // this same slot.
            c.A2 = r.ReadU32(c.V0 - 9188u);
            c.V0 = r.ReadU32(c.A2 + 368u);
            long divLong0;
            // A zero total at +368 skips the whole ease, so no division by zero can happen here.
            if (c.V0 != 0u)
            {
                c.A0 = c.V0;
                c.V1 = r.ReadU32(c.A2 + 372u);
                c.V1 += 1;
                // The step count at +372 is incremented and scaled by 2048. For example, with a
                // total of 8 and a count of 3, (3+1)*2048/8 = 1024.
                c.V0 = c.V1 << 11;
                if (c.A0 != 0u)
                {
                    // C# throws OverflowException for int.MinValue / -1, so that case sets LO and
                    // HI directly instead of dividing.
                    if (c.V0 == 0x80000000u && c.A0 == 0xFFFFFFFFu)
                    {
                        c.LO = 0x80000000u;
                        c.HI = 0u;
                    }
                    else
                    {
                        c.LO = unchecked((uint)((int)c.V0 / (int)c.A0));
                        c.HI = unchecked((uint)((int)c.V0 % (int)c.A0));
                    }
                }

                c.V0 = c.LO;
                r.WriteU32(c.A2 + 372u, c.V1);
                c.V1 = 0x800E0000u;
                c.V1 += 4576u;
                // The table index is (quotient - 1024) & 4095, scaled by 4 bytes per entry from
                // 0x800E0000+4576. In the example, quotient 1024 gives index 0, and the final step
                // (count == total) gives 2048 - 1024 = 1024.
                c.V0 -= 1024u;
                c.V0 &= 4095u;
                c.V0 <<= 2;
                c.V0 += c.V1;
                c.A0 = (uint)(short)r.ReadU16(c.V0);
                c.V0 = r.ReadU32(c.A2 + 364u);
                c.V1 = r.ReadU32(c.A2 + 360u);
                // The signed table halfword is offset by 4096. The result is +360 + (delta *
                // (entry+4096) >> 13), so an entry of -4096 yields +360, 0 yields the midpoint,
                // and 4096 yields +364.
                c.A3 = c.A0 + 4096u;
                c.V0 -= c.V1;
                divLong0 = (long)(int)c.V0 * (long)(int)c.A3;
                c.LO = unchecked((uint)divLong0);
                c.HI = (uint)(divLong0 >> 32);
                c.A1 = r.ReadU32(c.A2 + 372u);
                c.A0 = r.ReadU32(c.A2 + 368u);
                c.T0 = c.LO;
                c.V0 = (uint)((int)c.T0 >> 13);
                c.V1 += c.V0;
                // Once the incremented count equals the total, both +368 and +372 are cleared,
                // which disables this ease until they are set again.
                if (c.A1 != c.A0)
                {
                    r.WriteU32(c.A2 + 248u, c.V1);
                }
                else
                {
                    r.WriteU32(c.A2 + 248u, c.V1);
                    r.WriteU32(c.A2 + 368u, 0);
                    r.WriteU32(c.A2 + 372u, 0);
                }
            }
            else
            {
                c.A0 = c.V0;
            }

            c.S0 = 0x800F0000u;
            c.T1 = r.ReadU32(c.S0 - 9188u);
            // The three words at +52..+60 are copied to +152..+160 and to +200..+208, and the
            // words at +104..+112 are copied to +184..+192. These act as bases for the branches
            // below.
            c.V0 = r.ReadU32(c.T1 + 52u);
            c.V1 = r.ReadU32(c.T1 + 56u);
            c.A0 = r.ReadU32(c.T1 + 60u);
            c.A1 = r.ReadU32(c.T1 + 104u);
            r.WriteU32(c.T1 + 152u, c.V0);
            c.A2 = c.V0;
            r.WriteU32(c.T1 + 156u, c.V1);
            c.A3 = c.V1;
            r.WriteU32(c.T1 + 160u, c.A0);
            c.T0 = c.A0;
            c.V0 = c.V1;
            c.V1 = r.ReadU32(c.T1 + 108u);
            c.A0 = r.ReadU32(c.T1 + 112u);
            // +172 receives the +56 value plus 512.
            c.V0 += 512u;
            r.WriteU32(c.T1 + 204u, c.A3);
            r.WriteU32(c.T1 + 172u, c.V0);
            c.V0 = c.A3;
            r.WriteU32(c.T1 + 188u, c.V1);
            c.V1 = r.ReadU32(c.T1 + 4u);
            // +204 was just written with the +56 value and is overwritten here with that value
            // minus 256.
            c.V0 -= 256u;
            r.WriteU32(c.T1 + 184u, c.A1);
            r.WriteU32(c.T1 + 200u, c.A2);
            r.WriteU32(c.T1 + 208u, c.T0);
            r.WriteU32(c.T1 + 204u, c.V0);
            // Bit 512 of the flag word takes priority. Bit 1024 is tested only when 512 is clear,
            // and the offset path runs only when both are clear.
            c.V0 = c.V1 & 512u;
            long mult0;
            long mult1;
            long div0;
            long div1;
            long div2;
            long mult2;
            long mult3;
            long div3;
            long div4;
            if (c.V0 == 0u)
            {
                r.WriteU32(c.T1 + 192u, c.A0);
            }
            else
            {
                r.WriteU32(c.T1 + 192u, c.A0);
                c.V0 = r.ReadU32(c.T1 + 284u);
                // In this branch the counter at +284 counts down but stops at zero rather than
                // wrapping.
                if (c.V0 != 0u)
                {
                    c.V0 -= 1u;
                    r.WriteU32(c.T1 + 284u, c.V0);
                }

                c.V1 = r.ReadU32(c.S0 - 9188u);
                c.A0 = r.ReadU32(c.V1 + 184u);
                c.V0 = r.ReadU32(c.V1 + 284u);
                // Each of +216..+224 becomes (word*t + halfword*(24-t)) / 24, where t is the
                // counter at +284, the words come from +184..+192 and the halfwords from
                // +288..+292. For example, t = 12, a word of 240 and a halfword of 0 give 120; t =
                // 0 gives just the halfword.
                mult0 = (long)(int)c.A0 * (long)(int)c.V0;
                c.LO = unchecked((uint)mult0);
                c.HI = (uint)(mult0 >> 32);
                c.A1 = 24u;
                c.A2 = c.LO;
                c.A0 = (uint)(short)r.ReadU16(c.V1 + 288u);
                c.V0 = c.A1 - c.V0;
                mult1 = (long)(int)c.A0 * (long)(int)c.V0;
                c.LO = unchecked((uint)mult1);
                c.HI = (uint)(mult1 >> 32);
                c.A3 = 0x2AAA0000u;
                c.T0 = c.LO;
                // A3 = 0x2AAAAAAB. Taking the high word of a product with it, shifting right 2 and
                // subtracting the sum's sign bit gives signed division by 24, truncated toward
                // zero.
                c.A3 |= 43691u;
                c.A2 += c.T0;
                div0 = (long)(int)c.A2 * (long)(int)c.A3;
                c.LO = unchecked((uint)div0);
                c.HI = (uint)(div0 >> 32);
                c.A0 = r.ReadU32(c.V1 + 188u);
                c.T3 = c.HI;
                c.V0 = r.ReadU32(c.V1 + 284u);
                div1 = (long)(int)c.A0 * (long)(int)c.V0;
                c.LO = unchecked((uint)div1);
                c.HI = (uint)(div1 >> 32);
                c.T2 = c.LO;
                c.A0 = (uint)(short)r.ReadU16(c.V1 + 290u);
                c.V0 = c.A1 - c.V0;
                div2 = (long)(int)c.A0 * (long)(int)c.V0;
                c.LO = unchecked((uint)div2);
                c.HI = (uint)(div2 >> 32);
                c.V0 = r.ReadU32(c.V1 + 192u);
                c.T1 = c.LO;
                c.A0 = r.ReadU32(c.V1 + 284u);
                mult2 = (long)(int)c.V0 * (long)(int)c.A0;
                c.LO = unchecked((uint)mult2);
                c.HI = (uint)(mult2 >> 32);
                c.T0 = c.LO;
                c.V0 = (uint)(short)r.ReadU16(c.V1 + 292u);
                c.A1 = c.A1 - c.A0;
                mult3 = (long)(int)c.V0 * (long)(int)c.A1;
                c.LO = unchecked((uint)mult3);
                c.HI = (uint)(mult3 >> 32);
                c.T5 = c.LO;
                c.A0 = c.T2 + c.T1;
                div3 = (long)(int)c.A0 * (long)(int)c.A3;
                c.LO = unchecked((uint)div3);
                c.HI = (uint)(div3 >> 32);
                c.T1 = c.HI;
                c.A1 = c.T0 + c.T5;
                div4 = (long)(int)c.A1 * (long)(int)c.A3;
                c.LO = unchecked((uint)div4);
                c.HI = (uint)(div4 >> 32);
                // Subtracting (sum >> 31), which is -1 for negative sums, corrects the rounding so
                // that negative results truncate toward zero.
                c.A2 = (uint)((int)c.A2 >> 31);
                c.V0 = (uint)((int)c.T3 >> 2);
                c.V0 -= c.A2;
                r.WriteU32(c.V1 + 216u, c.V0);
                c.A0 = (uint)((int)c.A0 >> 31);
                c.V0 = (uint)((int)c.T1 >> 2);
                c.V0 -= c.A0;
                c.A1 = (uint)((int)c.A1 >> 31);
                r.WriteU32(c.V1 + 220u, c.V0);
                c.A3 = c.HI;
                c.V0 = (uint)((int)c.A3 >> 2);
                // The third component (+224) is finished in the tail shared with the 1024 branch.
                goto afterPadEnable;
            }

            c.V0 = c.V1 & 1024u;
            if (c.V0 == 0u)
            {
                c.A0 = c.T1 + 120u;
                goto afterPadDisable;
            }

            c.A0 = c.T1 + 120u;
            // The counter is decremented without a zero check; when it reaches zero, bit 1024 is
            // cleared, so this branch runs for the last time on that call.
            c.V0 = r.ReadU32(c.T1 + 284u);
            c.V0 -= 1u;
            if (c.V0 != 0u)
            {
                r.WriteU32(c.T1 + 284u, c.V0);
            }
            else
            {
                r.WriteU32(c.T1 + 284u, c.V0);
                c.V0 = r.ReadU32(c.T1 + 4u);
                c.V1 = 0xFFFFFBFFu;
                c.V0 &= c.V1;
                r.WriteU32(c.T1 + 4u, c.V0);
            }

            c.V1 = r.ReadU32(c.S0 - 9188u);
            c.A0 = (uint)(short)r.ReadU16(c.V1 + 288u);
            c.V0 = r.ReadU32(c.V1 + 284u);
            // The roles are swapped from the 512 branch: the halfwords at +288..+292 get weight t
            // and the words at +184..+192 get 40-t. So when t reaches 0, the result equals the
            // words.
            long mult4 = (long)(int)c.A0 * (long)(int)c.V0;
            c.LO = unchecked((uint)mult4);
            c.HI = (uint)(mult4 >> 32);
            c.A1 = 40u;
            c.A2 = c.LO;
            c.A0 = r.ReadU32(c.V1 + 184u);
            c.V0 = c.A1 - c.V0;
            long mult5 = (long)(int)c.A0 * (long)(int)c.V0;
            c.LO = unchecked((uint)mult5);
            c.HI = (uint)(mult5 >> 32);
            c.A3 = 0x66660000u;
            c.T0 = c.LO;
            // A3 = 0x66666667; the high word shifted right 4, minus the sign bit, divides the
            // signed sum by 40.
            c.A3 |= 26215u;
            c.A2 += c.T0;
            long div5 = (long)(int)c.A2 * (long)(int)c.A3;
            c.LO = unchecked((uint)div5);
            c.HI = (uint)(div5 >> 32);
            c.A0 = (uint)(short)r.ReadU16(c.V1 + 290u);
            c.T3 = c.HI;
            c.V0 = r.ReadU32(c.V1 + 284u);
            long mult6 = (long)(int)c.A0 * (long)(int)c.V0;
            c.LO = unchecked((uint)mult6);
            c.HI = (uint)(mult6 >> 32);
            c.T2 = c.LO;
            c.A0 = r.ReadU32(c.V1 + 188u);
            c.V0 = c.A1 - c.V0;
            long mult7 = (long)(int)c.A0 * (long)(int)c.V0;
            c.LO = unchecked((uint)mult7);
            c.HI = (uint)(mult7 >> 32);
            c.V0 = (uint)(short)r.ReadU16(c.V1 + 292u);
            c.T1 = c.LO;
            c.A0 = r.ReadU32(c.V1 + 284u);
            long mult8 = (long)(int)c.V0 * (long)(int)c.A0;
            c.LO = unchecked((uint)mult8);
            c.HI = (uint)(mult8 >> 32);
            c.T0 = c.LO;
            c.V0 = r.ReadU32(c.V1 + 192u);
            c.A1 = c.A1 - c.A0;
            long mult9 = (long)(int)c.V0 * (long)(int)c.A1;
            c.LO = unchecked((uint)mult9);
            c.HI = (uint)(mult9 >> 32);
            c.T5 = c.LO;
            c.A0 = c.T2 + c.T1;
            long div6 = (long)(int)c.A0 * (long)(int)c.A3;
            c.LO = unchecked((uint)div6);
            c.HI = (uint)(div6 >> 32);
            c.T1 = c.HI;
            c.A1 = c.T0 + c.T5;
            long div7 = (long)(int)c.A1 * (long)(int)c.A3;
            c.LO = unchecked((uint)div7);
            c.HI = (uint)(div7 >> 32);
            c.A2 = (uint)((int)c.A2 >> 31);
            c.V0 = (uint)((int)c.T3 >> 4);
            c.V0 -= c.A2;
            r.WriteU32(c.V1 + 216u, c.V0);
            c.A0 = (uint)((int)c.A0 >> 31);
            c.V0 = (uint)((int)c.T1 >> 4);
            c.V0 -= c.A0;
            c.A1 = (uint)((int)c.A1 >> 31);
            r.WriteU32(c.V1 + 220u, c.V0);
            c.A3 = c.HI;
            c.V0 = (uint)((int)c.A3 >> 4);
            // Both blend branches end here, storing the third blended value. They then skip the
            // offset path, so its helper call and additions do not run.
            afterPadEnable:
            c.V0 -= c.A1;
            r.WriteU32(c.V1 + 224u, c.V0);
            goto afterFrontFace;

            afterPadDisable:
            c.V0 = r.ReadU32(c.T1 + 184u);
            c.V1 = r.ReadU32(c.T1 + 188u);
            c.A1 = r.ReadU32(c.T1 + 192u);
            c.A2 = r.ReadU16(c.T1 + 232u);
            r.WriteU32(c.T1 + 216u, c.V0);
            r.WriteU32(c.T1 + 220u, c.V1);
            r.WriteU32(c.T1 + 224u, c.A1);
            // The low halfwords of the three first-stage outputs at +232/+236/+240 are packed as
            // three halfwords at SP+64 for the helper.
            r.WriteU16(c.SP + 64u, (ushort)c.A2);
            c.V0 = r.ReadU16(c.T1 + 236u);
            c.A1 = c.SP + 64u;
            r.WriteU16(c.SP + 66u, (ushort)c.V0);
            c.V0 = r.ReadU16(c.T1 + 240u);
            c.A2 = c.SP + 16u;
            r.WriteU16(c.SP + 68u, (ushort)c.V0);
            // func_800A4880 is called with A0 = structure+120, A1 = SP+64 and A2 = SP+16. The
            // three words it leaves at SP+16..24 are then added to +216..+224.
            c.RA = 0x80013250; MediEvil_game.func_800A4880(c, m);
            c.A0 = r.ReadU32(c.S0 - 9188u);
            c.V1 = r.ReadU32(c.SP + 16u);
            c.V0 = r.ReadU32(c.A0 + 216u);
            c.V0 += c.V1;
            r.WriteU32(c.A0 + 216u, c.V0);
            c.V0 = r.ReadU32(c.A0 + 220u);
            c.V1 = r.ReadU32(c.SP + 20u);
            c.V0 += c.V1;
            r.WriteU32(c.A0 + 220u, c.V0);
            c.V0 = r.ReadU32(c.A0 + 224u);
            c.V1 = r.ReadU32(c.SP + 24u);
            c.V0 += c.V1;
            r.WriteU32(c.A0 + 224u, c.V0);
            afterFrontFace:
            c.S0 = 0x800F0000u;
            // S4's words at +20/+24/+28 are set from the bases at +200..+208 before the helper
            // receives S4 and structure+216.
            c.A1 = r.ReadU32(c.S0 - 9188u);
            c.A0 = c.S4;
            c.V0 = r.ReadU32(c.A1 + 200u);
            c.A2 = 0x800E0000u;
            r.WriteU32(c.S4 + 20u, c.V0);
            c.V0 = r.ReadU32(c.A1 + 204u);
            c.A2 -= 30900u;
            r.WriteU32(c.S4 + 24u, c.V0);
            c.V0 = r.ReadU32(c.A1 + 208u);
            c.A1 += 216u;
            r.WriteU32(c.S4 + 28u, c.V0);
            c.RA = 0x800132C4; MediEvil_game.func_800A0C3C(c, m);
            c.A0 = r.ReadU32(c.S0 - 9188u);
            // SP+48..56 receive the target at +216..+224 minus S4's position after the helper.
            // This vector is compared and stored below.
            c.V1 = r.ReadU32(c.S4 + 20u);
            c.V0 = r.ReadU32(c.A0 + 216u);
            c.V0 -= c.V1;
            r.WriteU32(c.SP + 48u, c.V0);
            c.V0 = r.ReadU32(c.A0 + 220u);
            c.V1 = r.ReadU32(c.S4 + 24u);
            c.V0 -= c.V1;
            r.WriteU32(c.SP + 52u, c.V0);
            c.V0 = r.ReadU32(c.A0 + 224u);
            c.V1 = r.ReadU32(c.S4 + 28u);
            c.V0 -= c.V1;
            r.WriteU32(c.SP + 56u, c.V0);
            c.V0 = r.ReadU32(c.A0 + 4u);
            // With bit 2048 set, the word at +316 decays without looking at the vector.
            c.V0 = c.V0 & 2048u;
            if (c.V0 != 0u)
            {
                c.V1 = r.ReadU32(c.A0 + 316u);
                // Subtracting (v+15)>>4 removes about 1/16 of v, rounded up, so positive values
                // reach zero. For example, 100 becomes 93 and 1 becomes 0.
                c.V0 = c.V1 + 15u;
                c.V0 = (uint)((int)c.V0 >> 4);
                c.V1 -= c.V0;
            }
            else
            {
                c.V0 = r.ReadU32(c.A0 + 296u);
                // If the stored words at +296..+304 are all zero, the word at +316 is not updated
                // in this call.
                if (c.V0 == 0u)
                {
                    c.V0 = r.ReadU32(c.A0 + 300u);
                    if (c.V0 == 0u)
                    {
                        c.V0 = r.ReadU32(c.A0 + 304u);
                        if (c.V0 == 0u)
                        {
                            c.S0 = 0x800F0000u;
                            goto afterMotionblurUpdate;
                        }

                        c.S0 = 0x800F0000u;
                    }
                }

                c.A0 = c.SP + 48u;
                c.S0 = 0x800F0000u;
                c.A1 = r.ReadU32(c.S0 - 9188u);
                c.A2 = c.SP + 16u;
                c.A1 += 296u;
                // func_800A8898 gets the new vector at SP+48 and the stored vector at +296, and
                // writes its results starting at SP+16.
                c.RA = 0x80013378; MediEvil_game.func_800A8898(c, m);
                c.V0 = r.ReadU32(c.SP + 20u);
                c.A0 = r.ReadU32(c.S0 - 9188u);
                // Shifting left 14 and then arithmetically right 12 sign-extends the low 18 bits
                // of SP+20 and multiplies them by 4. That value is stored at +312 as the easing
                // target.
                c.V0 <<= 14;
                c.V1 = r.ReadU32(c.A0 + 316u);
                c.V0 = (uint)((int)c.V0 >> 12);
                r.WriteU32(c.A0 + 312u, c.V0);
                // The word at +316 moves 1/16 of the way to the target. For example, a current
                // value of 0 and a target of 160 give 10.
                c.V0 -= c.V1;
                c.V0 = (uint)((int)c.V0 >> 4);
                c.V1 += c.V0;
            }

            r.WriteU32(c.A0 + 316u, c.V1);
            c.S0 = 0x800F0000u;

            afterMotionblurUpdate:
            c.V0 = r.ReadU32(c.S0 - 9188u);
            c.V0 = r.ReadU32(c.V0 + 316u);
            // A zero at +316 skips both the table lookup and func_800A4CFC.
            if (c.V0 == 0u)
            {
                c.A0 = c.S4;
                goto afterMotionblurZeroCheck;
            }

            c.A0 = c.S4;
            c.V1 = 0x800E0000u;
            c.V1 += 4576u;
            // The value at +316 masked to 12 bits indexes the same 4-byte table; the signed
            // halfwords at +0 (a) and +2 (b) are read from the entry.
            c.V0 &= 4095u;
            c.V0 <<= 2;
            c.V0 += c.V1;
            c.V1 = 0x800F0000u;
            c.A1 = c.V1 + 14884u;
            c.A3 = (uint)(short)r.ReadU16(c.V0);
            c.A2 = (uint)(short)r.ReadU16(c.V0 + 2u);
            c.V0 = 0u - c.A3;
            // The four halfwords form the pattern b, -a over a, b, with rows three halfwords
            // apart, starting at 0x800F0000+14884. The other halfwords in that block are not
            // written here.
            r.WriteU16(c.V1 + 14884u, (ushort)c.A2);
            r.WriteU16(c.A1 + 2u, (ushort)c.V0);
            r.WriteU16(c.A1 + 6u, (ushort)c.A3);
            r.WriteU16(c.A1 + 8u, (ushort)c.A2);
            c.RA = 0x800133F8; MediEvil_game.func_800A4CFC(c, m);

            afterMotionblurZeroCheck:
            c.A1 = r.ReadU32(c.S0 - 9188u);
            // This frame's vector is saved to +296..+304, so the next call compares against it.
            c.V0 = r.ReadU32(c.SP + 48u);
            r.WriteU32(c.A1 + 296u, c.V0);
            c.V0 = r.ReadU32(c.SP + 52u);
            r.WriteU32(c.A1 + 300u, c.V0);
            c.V0 = r.ReadU32(c.SP + 56u);
            r.WriteU32(c.A1 + 304u, c.V0);
            c.V0 = 0x800F0000u;
            // Only the first and third words of S4's position are copied, to +36 and +44 of the
            // object at 0x800F0000 - 9656.
            c.V1 = r.ReadU32(c.V0 - 9656u);
            c.V0 = r.ReadU32(c.S4 + 20u);
            r.WriteU32(c.V1 + 36u, c.V0);
            c.V0 = r.ReadU32(c.S4 + 28u);
            r.WriteU32(c.V1 + 44u, c.V0);
            c.V0 = 0x800F0000u;
            // The list head comes from 0x800F0000 - 8064. An empty list skips the loop, and each
            // node's word at +0 links to the next node.
            c.A0 = r.ReadU32(c.V0 - 8064u);
            if (c.A0 == 0u)
            {
                c.A3 = 0x180000u;
                goto afterOtsLoop;
            }
            c.A3 = 0x180000u;
            c.A2 = 0x80000u;

            do
            {
                // Interrupts are polled once per node, so a long list does not hold up pending
                // interrupts.
                Interrupts.Poll(c, m);
                c.V1 = r.ReadU32(c.A0 + 4u);
                // Nodes with neither bit 0x100000 nor 0x80000 set are left unchanged.
                c.V0 = c.V1 & c.A3;
                if (c.V0 == 0u)
                {
                    c.V0 = c.V1 & c.A2;
                }
                else
                {
                    c.V0 = c.V1 & c.A2;
                    if (c.V0 != 0u)
                    {
                        c.V0 = (uint)(short)r.ReadU16(c.A0 + 44u);
                        c.V1 = r.ReadU32(c.A1 + 280u);
                        c.V1 -= c.V0;
                    }
                    else
                    {
                        // Without bit 0x80000, the node aims 1250 above the structure's word at
                        // +280 instead of at +280 itself.
                        c.V0 = (uint)(short)r.ReadU16(c.A0 + 44u);
                        c.V1 = r.ReadU32(c.A1 + 280u);
                        c.V0 -= 1250u;
                        c.V1 -= c.V0;
                    }

                    c.V0 = r.ReadU16(c.A0 + 44u);
                    // The node's halfword at +44 moves 1/64 of the way toward its target, and the
                    // sum is truncated to 16 bits. For example, 1000 toward 1640 becomes 1010;
                    // toward 1640+1250 it becomes 1029.
                    c.V1 = (uint)((int)c.V1 >> 6);
                    c.V0 = unchecked((uint)((int)c.V0 + (int)c.V1));
                    r.WriteU16(c.A0 + 44u, (ushort)c.V0);
                }

                c.A0 = r.ReadU32(c.A0);
            }
            while (c.A0 != 0u);

            afterOtsLoop:
            c.S0 = 0x800F0000u;
            c.A0 = r.ReadU32(c.S0 - 9188u);
            // The low halfword of the eased value at +248 goes to 0x800F0000 - 4640 and to +192 of
            // the object at 0x800F0000 - 9292. GTE control register 26 is loaded from that +192
            // copy at the end.
            c.V1 = r.ReadU16(c.A0 + 248u);
            c.V0 = 0x800F0000u;
            r.WriteU16(c.V0 - 4640u, (ushort)c.V1);
            c.V0 = 0x800F0000u;
            c.V1 = r.ReadU32(c.V0 - 9292u);
            c.V0 = r.ReadU16(c.A0 + 248u);
            r.WriteU16(c.V1 + 192u, (ushort)c.V0);
            c.A1 = r.ReadU32(c.A0 + 4u);
            c.V0 = 256u;
            // The call runs only when bit 256 is set and bit 8 is clear. Bit 256 is cleared first,
            // so it fires once per setting.
            c.V1 = c.A1 & 264u;
            if (c.V1 != c.V0)
            {
                c.V0 = 0xFFFFFEFFu;
                goto skipMrSpriteClear;
            }

            c.V0 = 0xFFFFFEFFu;
            c.V0 = c.A1 & c.V0;
            r.WriteU32(c.A0 + 4u, c.V0);
            c.A0 = 64u;
            c.A1 = 30u;
            c.A2 = 0x4000u;
            // func_80013D8C is called with the arguments 64, 30 and 0x4000.
            c.RA = 0x8001350C; func_80013D8C(c, m);

            skipMrSpriteClear:
            c.A3 = r.ReadU32(c.S0 - 9188u);
            c.V0 = r.ReadU32(c.A3 + 4u);
            // The next stage applies a shrinking offset to S4 only while bit 8 is set.
            c.V0 = c.V0 & 8u;
            if (c.V0 == 0u)
            {
                c.A1 = 0x800E0000u;
                goto afterGlareFlip;
            }
            c.A1 = 0x800E0000u;
            c.V1 = r.ReadU32(c.A3 + 652u);
            c.A2 = r.ReadU32(c.A3 + 656u);
            c.A0 = r.ReadU32(c.A3 + 660u);
            c.V0 = c.V1 - c.A2;
            // The phase is ((total - remaining) * rate) / total, masked to 12 bits, where total is
            // +652, remaining is +656, and the rates are +660 and +664. If total is zero, the
            // division is skipped and LO keeps the product.
            long mult10 = (long)(int)c.V0 * (long)(int)c.A0;
            c.LO = unchecked((uint)mult10);
            c.HI = (uint)(mult10 >> 32);
            c.T0 = c.LO;
            if (c.V1 != 0u)
            {
                if (c.T0 == 0x80000000u && c.V1 == 0xFFFFFFFFu)
                {
                    c.LO = 0x80000000u;
                    c.HI = 0u;
                }
                else
                {
                    c.LO = unchecked((uint)((int)c.T0 / (int)c.V1));
                    c.HI = unchecked((uint)((int)c.T0 % (int)c.V1));
                }
            }

            c.V0 = c.LO;
            c.A1 += 4576u;
            c.V0 &= 4095u;
            c.V0 <<= 2;
            c.V0 += c.A1;
            c.S3 = (uint)(short)r.ReadU16(c.V0);
            c.V0 = r.ReadU32(c.A3 + 644u);
            // The amplitude is table value * (+644 or +648) * remaining / total, then >>16. It
            // therefore shrinks linearly as the word at +656 counts down. For example, with a
            // total of 30, the first step scales by 30/30 and the last by 1/30.
            long mult11 = (long)(int)c.S3 * (long)(int)c.V0;
            c.LO = unchecked((uint)mult11);
            c.HI = (uint)(mult11 >> 32);
            c.T0 = c.LO;
            long mult12 = (long)(int)c.T0 * (long)(int)c.A2;
            c.LO = unchecked((uint)mult12);
            c.HI = (uint)(mult12 >> 32);
            c.T0 = c.LO;
            if (c.V1 != 0u)
            {
                if (c.T0 == 0x80000000u && c.V1 == 0xFFFFFFFFu)
                {
                    c.LO = 0x80000000u;
                    c.HI = 0u;
                }
                else
                {
                    c.LO = unchecked((uint)((int)c.T0 / (int)c.V1));
                    c.HI = unchecked((uint)((int)c.T0 % (int)c.V1));
                }
            }

            c.V1 = c.LO;
            c.V1 = (uint)((int)c.V1 >> 16);
            r.WriteU16(c.SP + 64u, (ushort)c.V1);
            c.V1 = r.ReadU32(c.A3 + 652u);
            c.A2 = r.ReadU32(c.A3 + 656u);
            c.A0 = r.ReadU32(c.A3 + 664u);
            c.V0 = c.V1 - c.A2;
            long mult13 = (long)(int)c.V0 * (long)(int)c.A0;
            c.LO = unchecked((uint)mult13);
            c.HI = (uint)(mult13 >> 32);
            c.T0 = c.LO;
            if (c.V1 != 0u)
            {
                if (c.T0 == 0x80000000u && c.V1 == 0xFFFFFFFFu)
                {
                    c.LO = 0x80000000u;
                    c.HI = 0u;
                }
                else
                {
                    c.LO = unchecked((uint)((int)c.T0 / (int)c.V1));
                    c.HI = unchecked((uint)((int)c.T0 % (int)c.V1));
                }
            }

            c.V0 = c.LO;
            c.V0 &= 4095u;
            c.V0 <<= 2;
            c.V0 += c.A1;
            c.S3 = (uint)(short)r.ReadU16(c.V0);
            c.V0 = r.ReadU32(c.A3 + 648u);
            long mult14 = (long)(int)c.S3 * (long)(int)c.V0;
            c.LO = unchecked((uint)mult14);
            c.HI = (uint)(mult14 >> 32);
            c.T0 = c.LO;
            long mult15 = (long)(int)c.T0 * (long)(int)c.A2;
            c.LO = unchecked((uint)mult15);
            c.HI = (uint)(mult15 >> 32);
            c.T0 = c.LO;
            if (c.V1 != 0u)
            {
                if (c.T0 == 0x80000000u && c.V1 == 0xFFFFFFFFu)
                {
                    c.LO = 0x80000000u;
                    c.HI = 0u;
                }
                else
                {
                    c.LO = unchecked((uint)((int)c.T0 / (int)c.V1));
                    c.HI = unchecked((uint)((int)c.T0 % (int)c.V1));
                }
            }

            c.V1 = c.LO;
            c.A0 = c.S4;
            c.A1 = c.SP + 64u;
            // Only two offset components are produced; the third halfword is zero.
            r.WriteU16(c.SP + 68u, (ushort)0);
            c.A2 = c.SP + 16u;
            c.V1 = (uint)((int)c.V1 >> 16);
            r.WriteU16(c.SP + 66u, (ushort)c.V1);
            // func_800A4880 is called with S4 and the halfwords at SP+64, and the words it leaves
            // at SP+16..24 are added to S4's position.
            c.RA = 0x80013628; MediEvil_game.func_800A4880(c, m);
            c.V0 = r.ReadU32(c.S4 + 20u);
            c.V1 = r.ReadU32(c.SP + 16u);
            c.V0 += c.V1;
            r.WriteU32(c.S4 + 20u, c.V0);
            c.V0 = r.ReadU32(c.S4 + 24u);
            c.V1 = r.ReadU32(c.SP + 20u);
            c.V0 += c.V1;
            r.WriteU32(c.S4 + 24u, c.V0);
            c.V0 = r.ReadU32(c.S4 + 28u);
            c.V1 = r.ReadU32(c.SP + 24u);
            c.A0 = r.ReadU32(c.S0 - 9188u);
            c.V0 += c.V1;
            r.WriteU32(c.S4 + 28u, c.V0);
            c.V0 = r.ReadU32(c.A0 + 656u);
            // The remaining count drops each call; when it reaches zero, bit 8 is cleared, which
            // ends the offset. A value of zero on entry wraps to 0xFFFFFFFF instead.
            c.V0 -= 1u;
            if (c.V0 != 0u)
            {
                r.WriteU32(c.A0 + 656u, c.V0);
            }
            else
            {
                r.WriteU32(c.A0 + 656u, c.V0);
                c.V0 = r.ReadU32(c.A0 + 4u);
                c.V1 = 0xFFFFFFF7u;
                c.V0 &= c.V1;
                r.WriteU32(c.A0 + 4u, c.V0);
            }

            afterGlareFlip:
            c.S0 = 0x800F0000u;
            c.A0 = r.ReadU32(c.S0 - 4336u);
            // func_800A0B00 receives the word at 0x800F0000 - 4336, and bit 2 of the halfword at
            // +8 of that word is then set before func_800A0480 runs.
            c.RA = 0x80013698; MediEvil_game.func_800A0B00(c, m);
            c.V1 = r.ReadU32(c.S0 - 4336u);
            c.V0 = r.ReadU16(c.V1 + 8u);
            c.V0 = c.V0 | 2u;
            r.WriteU16(c.V1 + 8u, (ushort)c.V0);
            c.RA = 0x800136B4; MediEvil_game.func_800A0480(c, m);
            c.V0 = 0x800F0000u;
            c.V0 = r.ReadU32(c.V0 - 9292u);
            c.V0 = r.ReadU16(c.V0 + 192u);
            // The halfword copied earlier from +248 is written to GTE control register 26.
            Gte.WriteControl(26, c.V0);
            // RA and S0–S5 are restored from SP+104..128, and the 136-byte frame is released.
            c.RA = r.ReadU32(c.SP + 128u);
            c.S5 = r.ReadU32(c.SP + 124u);
            c.S4 = r.ReadU32(c.SP + 120u);
            c.S3 = r.ReadU32(c.SP + 116u);
            c.S2 = r.ReadU32(c.SP + 112u);
            c.S1 = r.ReadU32(c.SP + 108u);
            c.S0 = r.ReadU32(c.SP + 104u);
            c.SP += 136u;
        }
    }
}
