/*
 * Two helpers over the linked objects set up by func_80053854. func_80053A88 copies an eight-field
 * block into the record and repoints the record's +12 at that copy. func_80053B1C takes the object
 * at A0+44 and, unless a skip flag is set, steps each of its 40-byte entries whose counter is
 * still running. It then decrements a countdown whose expiry sets flag bit 2. Bit 4 of that
 * object's flags reports that no entry counter was nonzero.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80053A88(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // Fields are read from the old +12 target before +12 is overwritten. Seven are 32-bit
            // words, and source+16 is a 16-bit halfword.
            c.V0 = a.ReadU32(c.A0 + 12u);
            c.V1 = a.ReadU32(c.A0 + 12u);
            c.V0 = a.ReadU32(c.V0 + 0u);
            a.WriteU32(c.A0 + 16u, c.V0);
            c.V0 = a.ReadU32(c.V1 + 4u);
            a.WriteU32(c.A0 + 20u, c.V0);
            c.V0 = a.ReadU32(c.V1 + 8u);
            a.WriteU32(c.A0 + 24u, c.V0);
            c.V0 = a.ReadU32(c.V1 + 12u);
            a.WriteU32(c.A0 + 28u, c.V0);
            c.V0 = a.ReadU16(c.V1 + 16u);
            a.WriteU16(c.A0 + 32u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.V1 + 20u);
            a.WriteU32(c.A0 + 36u, c.V0);
            c.V0 = a.ReadU32(c.V1 + 24u);
            a.WriteU32(c.A0 + 40u, c.V0);
            c.V1 = a.ReadU32(c.V1 + 28u);
            c.V0 = a.ReadU16(c.A0 + 0u);
            c.A1 = c.A0 + 16u;
            // Points +12 at the copy at +16 and sets bit 16, the flag that func_80053854 tests
            // before calling here.
            a.WriteU32(c.A0 + 12u, c.A1);
            c.V0 = c.V0 | 16u;
            a.WriteU16(c.A0 + 0u, (ushort)c.V0);
            c.V0 = c.V0 & 2u;
            // With bit 2 set, the object at A0+60 also gets its +12 pointed at the copy.
            if (c.V0 == 0u)
            {
                a.WriteU32(c.A0 + 44u, c.V1);
                return;
            }
            a.WriteU32(c.A0 + 44u, c.V1);
            c.V0 = a.ReadU32(c.A0 + 60u);
            a.WriteU32(c.V0 + 12u, c.A1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80053B1C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // Allocates a 40-byte frame. SP+16 is left for the stack argument of func_80053CC0.
            c.SP = c.SP - 40u;
            a.WriteU32(c.SP + 36u, c.RA);
            a.WriteU32(c.SP + 32u, c.S2);
            a.WriteU32(c.SP + 28u, c.S1);
            a.WriteU32(c.SP + 24u, c.S0);
            // S0 is the object at A0+44. Its fields are S2, the entry array at +32; S1, the entry
            // count at +24; A1, the owner at +60; and +26, a signed countdown.
            c.S0 = a.ReadU32(c.A0 + 44u);
            c.S2 = a.ReadU32(c.S0 + 32u);
            c.S1 = a.ReadU16(c.S0 + 24u);
            c.V0 = (uint)((short)a.ReadU16(c.S0 + 26u));
            c.A1 = a.ReadU32(c.S0 + 60u);
            // When the countdown is zero and bit 4 survived the last step, A0's halfword +10 gets
            // bit 256.
            if (c.V0 == 0u)
            {
                c.V0 = a.ReadU16(c.S0 + 2u);
                c.V0 = c.V0 & 4u;
                if (c.V0 != 0u)
                {
                    c.V0 = a.ReadU16(c.A0 + 10u);
                    c.V0 = c.V0 | 256u;
                    a.WriteU16(c.A0 + 10u, (ushort)c.V0);
                }
            }
            c.V0 = a.ReadU16(c.A1 + 0u);
            c.V0 = c.V0 & 32u;
            // If owner bit 32, A0 bit 64 or the object's bit 1 is set, only bit 4 is set, and the
            // method returns without stepping or counting down.
            if (c.V0 == 0u)
            {
                c.V0 = a.ReadU16(c.A0 + 10u);
                c.V0 = c.V0 & 64u;
                if (c.V0 == 0u)
                {
                    c.V1 = a.ReadU16(c.S0 + 2u);
                    c.V0 = c.V1 & 1u;
                    if (c.V0 == 0u)
                    {
                        goto L0;
                    }
                }
            }
            c.V0 = a.ReadU16(c.S0 + 2u);
            c.V0 = c.V0 | 4u;
            goto L1;

        L0:
            c.V0 = c.V1 | 4u;
            a.WriteU16(c.S0 + 2u, (ushort)c.V0);
            // Only while bit 2 is clear is func_80053CC0 called, with the owner in A0 and zero in
            // A1–A3 and in the stack slot.
            c.V0 = c.V0 & 2u;
            if (c.V0 != 0u)
            {
                c.V0 = c.S1;
            }
            else
            {
                c.V0 = c.S1;
                a.WriteU32(c.SP + 16u, 0u);
                c.A0 = c.A1;
                c.A1 = 0u;
                c.A2 = c.A1;
                c.A3 = c.A1;
                c.RA = 2147826664u;
                func_80053CC0(c, m);
                c.V0 = c.S1;
            }
            // The body runs count times. For example, a count of 3 runs with S1 = 2, 1, 0 and then
            // breaks; a count of 0 skips the loop.
            if (c.V0 == 0u)
            {
                c.S1 = c.S1 - 1u;
            }
            else
            {
                c.S1 = c.S1 - 1u;
                c.A2 = c.S2 + 8u;
                while (true)
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    // A2 is entry+8, so A2+24 is the counter at +32. While the counter is nonzero,
                    // it is decremented and words +0, +4, +8 gain +16, +20, +24; then +20 gains
                    // the object's +20. For example, with +4 = 100, +20 = 6 and an object +20 of
                    // 1, the result is 106 and 7.
                    c.V0 = a.ReadU32(c.A2 + 24u);
                    if (c.V0 == 0u)
                    {
                        c.V0 = c.V0 - 1u;
                    }
                    else
                    {
                        c.V0 = c.V0 - 1u;
                        a.WriteU32(c.A2 + 24u, c.V0);
                        c.V0 = a.ReadU16(c.S0 + 2u);
                        c.V0 = c.V0 & 65531u;
                        a.WriteU16(c.S0 + 2u, (ushort)c.V0);
                        c.V0 = a.ReadU32(c.S2 + 0u);
                        c.V1 = a.ReadU32(c.A2 + 8u);
                        c.V0 = c.V0 + c.V1;
                        a.WriteU32(c.S2 + 0u, c.V0);
                        c.V0 = a.ReadU32(c.A2 - 4u);
                        c.V1 = a.ReadU32(c.A2 + 12u);
                        c.V0 = c.V0 + c.V1;
                        c.A0 = c.V1;
                        a.WriteU32(c.A2 - 4u, c.V0);
                        c.V0 = a.ReadU32(c.A2 + 0u);
                        c.V1 = a.ReadU32(c.A2 + 16u);
                        c.A1 = a.ReadU32(c.S0 + 20u);
                        c.V0 = c.V0 + c.V1;
                        c.A0 = c.A0 + c.A1;
                        a.WriteU32(c.A2 + 0u, c.V0);
                        a.WriteU32(c.A2 + 12u, c.A0);
                    }
                    // Advances both pointers by one 40-byte entry.
                    c.A2 = c.A2 + 40u;
                    c.S2 = c.S2 + 40u;
                    c.V0 = c.S1;
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.S1 = c.S1 - 1u;
                }
                c.S1 = c.S1 - 1u;
            }
            // A countdown of zero or less is left alone. A positive one is decremented, and on
            // reaching zero it sets bit 2, which stops later func_80053CC0 calls.
            c.V0 = (uint)((short)a.ReadU16(c.S0 + 26u));
            c.V1 = a.ReadU16(c.S0 + 26u);
            if ((int)c.V0 <= 0)
            {
                c.V0 = c.V1 - 1u;
                goto L2;
            }
            c.V0 = c.V1 - 1u;
            a.WriteU16(c.S0 + 26u, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            if (c.V0 != 0u)
            {
                goto L2;
            }
            c.V0 = a.ReadU16(c.S0 + 2u);
            c.V0 = c.V0 | 2u;
        L1:
            a.WriteU16(c.S0 + 2u, (ushort)c.V0);
        L2:
            c.RA = a.ReadU32(c.SP + 36u);
            c.S2 = a.ReadU32(c.SP + 32u);
            c.S1 = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 40u;
        }
    }
}
