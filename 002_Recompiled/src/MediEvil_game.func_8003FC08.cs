/*
 * Updates the record whose pointer sits at offset 140 of the block that the word at 0x1F800000+164
 * points to, and the flag bits in block word 104 choose the path. In one path, func_80048758 or
 * func_80048DB8 finds a pointer that is copied into the record; then func_8004084C and
 * func_80046D74 run and V0 returns 1. Otherwise a squared-distance test, against a limit read
 * through the block's offset-8 pointer, selects func_8004A184, func_8004A62C or func_8004A2E0, and
 * its result is saved at record offset 24. RA and S0 live in a 48-byte frame that L3 restores.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003FC08(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        // Each path re-reads the block pointer from this address after a call instead of keeping
        // it, since argument registers such as A3 and V1 may be overwritten by callees.
        c.V1 = 0x1F800000;
        c.V1 = a.ReadU32(c.V1 + 164);
        // Frame layout: RA at SP+44, S0 at SP+40, a stack argument word at SP+16 and a three-word
        // buffer at SP+24..32; every exit passes L3, which restores both registers and pops 48
        // bytes.
        c.SP = c.SP - 48;
        a.WriteU32(c.SP + 44, c.RA);
        a.WriteU32(c.SP + 40, c.S0);
        c.V0 = a.ReadU32(c.V1 + 104);
        // S0 keeps the block's offset-8 pointer for the whole method; its words 91, 104, 108, 112
        // and 116 feed the calls and the distance limit after L1.
        c.S0 = a.ReadU32(c.V1 + 8);
        c.V0 = c.V0 & 16;
        // Flag bit 16 with a negative signed halfword at block offset 98 exits early:
        // func_80046D74 gets A0 = 1, A1 = 1 and V0 returns 0. A non-negative halfword falls
        // through.
        if (c.V0 != 0)
        {
            c.V0 = (uint)(short)a.ReadU16(c.V1 + 98);
            if ((int)c.V0 >= 0)
            {
                c.A0 = 1;
            }
            else
            {
                c.A0 = 1;
                c.A1 = c.A0;
                c.RA = 0x8003FC48;
                func_80046D74(c, m);
                c.V0 = 0;
                goto L3;
            }
        }

        c.A3 = 0x1F800000;
        c.A3 = a.ReadU32(c.A3 + 164);
        c.V1 = a.ReadU32(c.A3 + 104);
        c.V0 = c.V1 & 64;
        // Flag bit 64 selects the func_80048758 search; if it is clear, bit 32 selects
        // func_80048DB8 further down, and with neither bit control goes straight to L1.
        if (c.V0 == 0)
        {
            c.A0 = 0;
        }
        else
        {
            c.A0 = 0;
            // Both searches take A0 = 0, A1 = record+40, A2 = block+16, A3 = block+36; a zero V0
            // means nothing was found and leads to L1.
            c.A2 = c.A3 + 16;
            c.A1 = a.ReadU32(c.A3 + 140);
            c.A3 = c.A3 + 36;
            c.A1 = c.A1 + 40;
            c.RA = 0x8003FC84;
            func_80048758(c, m);
            if (c.V0 == 0)
            {
                goto L1;
            }

            c.A1 = 0x1F800000;
            c.A1 = a.ReadU32(c.A1 + 164);
            c.V0 = a.ReadU32(c.A1 + 104);
            c.V0 = c.V0 & 32;
            // With bit 32 also set, the word at offset 1328 of the structure GP+1384 points to is
            // compared with the first word of the object behind record offset 72; on a match it
            // becomes record word 0.
            if (c.V0 != 0)
            {
                c.A2 = a.ReadU32(c.A1 + 140);
                c.V0 = a.ReadU32(c.GP + 1384);
                c.V1 = a.ReadU32(c.A2 + 72);
                c.A0 = a.ReadU32(c.V0 + 1328);
                c.V0 = a.ReadU32(c.V1);
                if (c.A0 == c.V0)
                {
                    // The object's words 36 and 40 go to record offsets 8 and 12; L0 then copies
                    // word 44 to offset 16, so all three are filled together.
                    a.WriteU32(c.A2, c.A0);
                    c.V1 = a.ReadU32(c.A1 + 140);
                    c.V0 = a.ReadU32(c.V1);
                    c.V0 = a.ReadU32(c.V0 + 36);
                    a.WriteU32(c.V1 + 8, c.V0);
                    c.V1 = a.ReadU32(c.A1 + 140);
                    c.V0 = a.ReadU32(c.V1);
                    c.V0 = a.ReadU32(c.V0 + 40);
                    a.WriteU32(c.V1 + 12, c.V0);
                    c.V1 = a.ReadU32(c.A1 + 140);
                    goto L0;
                }
            }

            c.A3 = 0x1F800000;
            c.A3 = a.ReadU32(c.A3 + 164);
            // The first word of the offset-72 object is compared with record word 4; if they are
            // equal, nothing changes and control goes to L1.
            c.A2 = a.ReadU32(c.A3 + 140);
            c.V0 = a.ReadU32(c.A2 + 72);
            c.V1 = a.ReadU32(c.A2 + 4);
            c.A1 = a.ReadU32(c.V0);
            if (c.V1 == c.A1)
            {
                goto L1;
            }

            // If the halfwords at offset 4 of the object behind block offset 12 and of the object
            // behind the candidate's offset 12 are equal, the candidate is dropped.
            c.V0 = a.ReadU32(c.A3 + 12);
            c.V1 = a.ReadU32(c.A1 + 12);
            c.A0 = a.ReadU16(c.V0 + 4);
            c.V0 = a.ReadU16(c.V1 + 4);
            if (c.A0 == c.V0)
            {
                c.A0 = 3;
                goto L1;
            }

            c.A0 = 3;
            // The candidate becomes record word 4, and its words 36, 40 and 44 fill record offsets
            // 8, 12 and 16; func_80046D74 then runs with A0 = 3, A1 = 1, and V0 returns 0, not 1.
            a.WriteU32(c.A2 + 4, c.A1);
            c.V1 = a.ReadU32(c.A3 + 140);
            c.V0 = a.ReadU32(c.V1 + 4);
            c.V0 = a.ReadU32(c.V0 + 36);
            a.WriteU32(c.V1 + 8, c.V0);
            c.V1 = a.ReadU32(c.A3 + 140);
            c.V0 = a.ReadU32(c.V1 + 4);
            c.V0 = a.ReadU32(c.V0 + 40);
            a.WriteU32(c.V1 + 12, c.V0);
            c.V1 = a.ReadU32(c.A3 + 140);
            c.V0 = a.ReadU32(c.V1 + 4);
            c.V0 = a.ReadU32(c.V0 + 44);
            c.A1 = 1;
            a.WriteU32(c.V1 + 16, c.V0);
            c.RA = 0x8003FDB8;
            func_80046D74(c, m);
            c.V0 = 0;
            goto L3;
        }

        c.V0 = c.V1 & 32;
        if (c.V0 == 0)
        {
            c.A2 = c.A3 + 16;
            goto L1;
        }

        c.A2 = c.A3 + 16;
        c.A1 = a.ReadU32(c.A3 + 140);
        c.A3 = c.A3 + 36;
        c.A1 = c.A1 + 40;
        c.RA = 0x8003FDDC;
        func_80048DB8(c, m);
        c.A0 = 0x1F800000;
        c.A0 = a.ReadU32(c.A0 + 164);
        c.V1 = a.ReadU32(c.A0 + 140);
        if (c.V0 == 0)
        {
            // Record word 0 takes the result even when it is zero, so a failed search clears the
            // old pointer before L1.
            a.WriteU32(c.V1, c.V0);
            goto L1;
        }

        a.WriteU32(c.V1, c.V0);
        c.V1 = a.ReadU32(c.A0 + 140);
        c.V0 = a.ReadU32(c.V1);
        c.V0 = a.ReadU32(c.V0 + 36);
        a.WriteU32(c.V1 + 8, c.V0);
        c.V1 = a.ReadU32(c.A0 + 140);
        c.V0 = a.ReadU32(c.V1);
        c.V0 = a.ReadU32(c.V0 + 40);
        a.WriteU32(c.V1 + 12, c.V0);
        c.V1 = a.ReadU32(c.A0 + 140);
        // Success tail: func_8004084C's result becomes A0 for func_80046D74 with A1 = 1. This is
        // the only path that returns V0 = 1.
        L0:;
        c.V0 = a.ReadU32(c.V1);
        c.V0 = a.ReadU32(c.V0 + 44);
        a.WriteU32(c.V1 + 16, c.V0);
        c.RA = 0x8003FE48;
        func_8004084C(c, m);
        c.A0 = c.V0;
        c.A1 = 1;
        c.RA = 0x8003FE54;
        func_80046D74(c, m);
        c.V0 = 1;
        goto L3;
        L1:;
        c.A2 = 0x1F800000;
        c.A2 = a.ReadU32(c.A2 + 164);
        c.A3 = a.ReadU32(c.A2 + 140);
        c.V0 = a.ReadU32(c.A3 + 24);
        // A nonzero record word 24 skips the distance test and calls func_8004A2E0 after the else
        // block.
        if (c.V0 != 0)
        {
            c.A0 = 0x800E0000;
        }
        else
        {
            c.A0 = 0x800E0000;
            c.V1 = a.ReadU32(c.A2 + 12);
            c.V0 = a.ReadU32(c.A2 + 36);
            // dx is block word 36 minus the signed halfword at offset 20 of the object behind
            // block offset 12. dz is word 44 minus its halfword at offset 24. Each square is
            // formed in 64 bits, but only LO, the low 32 bits, is summed.
            c.A1 = (uint)(short)a.ReadU16(c.V1 + 20);
            c.V0 = c.V0 - c.A1;
            long product = (long)(int)c.V0 * (int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.V1 = (uint)(short)a.ReadU16(c.V1 + 24);
            c.V0 = a.ReadU32(c.A2 + 44);
            c.A0 = c.LO;
            c.V0 = c.V0 - c.V1;
            product = (long)(int)c.V0 * (int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.V0 = a.ReadU32(c.S0 + 116);
            c.V1 = c.LO;
            c.V1 = c.A0 + c.V1;
            // Unsigned compare of the limit at S0+116 with dx²+dz². Example: dx = 30, dz = 40
            // gives 900 + 1600 = 2500. A limit of 2000 is below that, so func_8004A184 runs; a
            // limit of 3000 takes the other branch.
            c.V0 = c.V0 < c.V1 ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.A0 = c.SP + 24;
            }
            else
            {
                c.A0 = c.SP + 24;
                // Builds three sign-extended words at SP+24 from that object's halfwords 20, 22
                // and 24. A0 points at them; func_8004A184 also gets S0 words 104 and 108 and A3 =
                // record+28.
                a.WriteU32(c.SP + 24, c.A1);
                c.V0 = a.ReadU32(c.A2 + 12);
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 22);
                a.WriteU32(c.SP + 28, c.V0);
                c.V0 = a.ReadU32(c.A2 + 12);
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 24);
                a.WriteU32(c.SP + 32, c.V0);
                c.A1 = a.ReadU32(c.S0 + 104);
                c.A3 = a.ReadU32(c.A2 + 140);
                c.A2 = a.ReadU32(c.S0 + 108);
                c.A3 = c.A3 + 28;
                c.RA = 0x8003FF08;
                func_8004A184(c, m);
                goto L2;
            }

            c.V0 = a.ReadU32(c.A2 + 104);
            c.V0 = c.V0 & 128;
            // Flag bit 128 takes func_800A43B8's result reduced modulo 4096 with the sign of the
            // input; otherwise it uses the unsigned halfword at offset 66 of the object behind
            // block offset 128.
            if (c.V0 != 0)
            {
                c.RA = 0x8003FF2C;
                func_800A43B8(c, m);
                c.V1 = c.V0;
                if ((int)c.V1 >= 0)
                {
                    c.V0 = (uint)((int)c.V0 >> 12);
                }
                else
                {
                    // Adding 0xFFF before the shift makes negative values round toward zero.
                    // Example: 5000 gives 5000 - 4096 = 904, while -5000 gives -905 >> 12 = -1, so
                    // -5000 + 4096 = -904.
                    c.V0 = (uint)((int)c.V0 >> 12);
                    c.V0 = c.V1 + 0xFFF;
                    c.V0 = (uint)((int)c.V0 >> 12);
                }

                c.V0 = c.V0 << 12;
                c.A1 = c.V1 - c.V0;
            }
            else
            {
                c.V0 = a.ReadU32(c.A2 + 128);
                c.A1 = a.ReadU16(c.V0 + 66);
            }

            // The left shift followed by an arithmetic right shift by 16 sign-extends the low
            // halfword. func_8004A62C gets this signed A1, the byte at S0+91 as A0 and record+28
            // as A2.
            c.A1 = c.A1 << 16;
            c.V0 = 0x1F800000;
            c.V0 = a.ReadU32(c.V0 + 164);
            c.A1 = (uint)(short)((int)c.A1 >> 16);
            c.A2 = a.ReadU32(c.V0 + 140);
            c.A0 = a.ReadU8(c.S0 + 91);
            c.A2 = c.A2 + 28;
            c.RA = 0x8003FF7C;
            func_8004A62C(c, m);
            goto L2;
        }

        // The nonzero-word-24 path passes A0 = 0x800E1030, A1 = S0 word 112, A2 = 0, A3 =
        // record+28, and a stack argument of 1 at SP+16.
        c.A0 = c.A0 + 0x1030;
        c.A2 = 0;
        c.V0 = 1;
        a.WriteU32(c.SP + 16, c.V0);
        c.A1 = a.ReadU32(c.S0 + 112);
        c.A3 = c.A3 + 28;
        c.RA = 0x8003FFA0;
        func_8004A2E0(c, m);
        // The V0 of whichever call ran is saved at record offset 24, the word that L1 tests on the
        // next call; the method then returns 0.
        L2:;
        c.V1 = 0x1F800000;
        c.V1 = a.ReadU32(c.V1 + 164);
        c.V1 = a.ReadU32(c.V1 + 140);
        a.WriteU32(c.V1 + 24, c.V0);
        c.V0 = 0;
        L3:;
        c.RA = a.ReadU32(c.SP + 44);
        c.S0 = a.ReadU32(c.SP + 40);
        c.SP = c.SP + 48;
        return;
    }
}
