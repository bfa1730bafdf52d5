/*
 * Six routines that read and write CPU register state in a CpuContext and memory through PSMemory,
 * setting A0–A3 and RA before each call to another routine. func_80014468_pg turns a dot product
 * into a signed step, moves the word at S1+4 by that step between two bounds, adds the step into
 * the word at S1, and copies the results into objects reached through their pointer at offset 128.
 * It also fills or empties a value at S1+12 whose 4294967295 means empty. func_800145B0_pg runs
 * the same tail from the point where a bound is stored. func_800148D0, func_80014950 and
 * func_80014B2C share a state block reached through offset 144 of the object at 528482304+164:
 * word 0 is a counter, word 4 its limit of 60, word 12 an accumulator.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_pg
{
    /// <summary>
    /// Expects a 112-byte frame already on the stack, with S0–S3 and RA saved at SP+88..104, since
    /// this body never lowers SP. It also expects A0, A1, S1, S2 and S3 to be set on entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014468_pg(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        long product;
        // The caller's V0 goes into frame slot SP+64; nothing below reads it back.
        memory.WriteU32(c.SP + 64, c.V0);
        c.V0 = memory.ReadU32(c.A1 + 1328);
        c.V1 = memory.ReadU32(c.A0 + 36);
        c.V0 = memory.ReadU32(c.V0 + 36);
        memory.WriteU32(c.SP + 28, 0);
        c.V0 = c.V0 - c.V1;
        memory.WriteU32(c.SP + 24, c.V0);
        c.V0 = memory.ReadU32(c.A1 + 1328);
        c.V1 = memory.ReadU32(c.S2 + 8);
        c.V0 = memory.ReadU32(c.V0 + 44);
        c.V0 = c.V0 - c.V1;
        memory.WriteU32(c.SP + 32, c.V0);
        c.V0 = memory.ReadU32(c.A1 + 1328);
        c.V0 = memory.ReadU32(c.V0 + 128);
        // Halfwords 74 and 82 of the object at P+128 are sign-extended. Together they form a
        // second vector (h74, 0, h82) at SP+40..48.
        c.V0 = (uint)((short)memory.ReadU16(c.V0 + 74));
        c.S0 = c.SP + 72;
        memory.WriteU32(c.SP + 44, 0);
        memory.WriteU32(c.SP + 40, c.V0);
        c.V0 = memory.ReadU32(c.A1 + 1328);
        c.A2 = c.S0;
        c.V0 = memory.ReadU32(c.V0 + 128);
        c.A0 = c.SP + 24;
        c.V0 = (uint)((short)memory.ReadU16(c.V0 + 82));
        c.A1 = c.SP + 56;
        memory.WriteU32(c.SP + 48, c.V0);
        c.RA = 0x800144E0;
        // Called with A0=SP+24 (the difference vector), A1=SP+56 and A2=SP+72.
        MediEvil_game.func_800A88F0(c, m);
        c.A0 = c.S0;
        c.A1 = c.A0;
        c.RA = 0x800144EC;
        // The SP+72 buffer is passed as both arguments, so the buffer is worked on in place.
        MediEvil_game.func_8005BF5C(c, m);
        c.V1 = memory.ReadU32(c.SP + 72);
        c.V0 = memory.ReadU32(c.SP + 40);
        // This is a dot product of the words at SP+72..80 with SP+40..48, keeping only the low 32
        // bits of each product. The middle factor at SP+44 is 0, so the middle term is always 0.
        // Example: (100, 7, −50)·(20, 0, 30) = 2000 + 0 − 1500 = 500.
        product = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.V1 = memory.ReadU32(c.SP + 76);
        c.A2 = c.LO;
        c.V0 = memory.ReadU32(c.SP + 44);
        product = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.V1 = memory.ReadU32(c.SP + 80);
        c.A1 = c.LO;
        c.V0 = memory.ReadU32(c.SP + 48);
        product = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        // The threshold is 262144|37855 = 299999, because 37855 has no bits in common with 262144.
        c.A0 = 262144;
        c.A0 = c.A0 | 37855;
        c.V0 = c.A2 + c.A1;
        c.V1 = c.LO;
        c.S0 = c.V0 + c.V1;
        // The sum is multiplied by 8, so 500 becomes 4000.
        c.S0 = c.S0 << 3;
        // This is a branch-free absolute value. V1 is 0 for a non-negative S0 and all ones for a
        // negative one. For −4000, the XOR gives 3999 and subtracting −1 gives 4000.
        c.V1 = (uint)((int)c.S0 >> 31);
        c.V0 = c.S0 ^ c.V1;
        c.V0 = c.V0 - c.V1;
        // The step survives only if its magnitude exceeds 299999. A dot product of 37499 gives
        // 299992, which is zeroed; 37500 gives 300000, which is kept.
        c.A0 = ((int)c.A0 < (int)c.V0) ? 1u : 0;
        if (c.A0 == 0) {
            c.S0 = 0;
        }
        if ((int)c.S0 <= 0) {
            c.A0 = 4174446592;
        }
        else
        {
            // For a positive step, the signed word at S1+4 rises by S0>>5 only while it is below
            // the upper bound 4174446592. If it is already at or above that bound, control jumps
            // to L1 and the word at S1 is not changed either. Example: S0=320000 adds 10000.
            c.A0 = 4174446592;
            c.V1 = memory.ReadU32(c.S1 + 4);
            c.V0 = ((int)c.V1 < (int)c.A0) ? 1u : 0;
            if (c.V0 == 0) {
                c.V0 = (uint)((int)c.S0 >> 5);
                goto L1;
            }
            c.V0 = (uint)((int)c.S0 >> 5);
            c.V0 = c.V1 + c.V0;
            memory.WriteU32(c.S1 + 4, c.V0);
            // V0 becomes 1 when the raised value has passed the upper bound, so the else branch
            // after L0 writes the bound back and clamps the value.
            c.V0 = ((int)c.A0 < (int)c.V0) ? 1u : 0;
            goto L0;
        }
        // A negative step mirrors the positive case with the lower bound 4148166656. It applies
        // only while the value is above that bound and is clamped if it falls below. Read as
        // signed ints, this bound is below 4174446592, so the value stays between the two bounds.
        if ((int)c.S0 >= 0) {
            c.A0 = 4148166656;
            goto L1;
        }
        c.A0 = 4148166656;
        c.V1 = memory.ReadU32(c.S1 + 4);
        c.V0 = ((int)c.A0 < (int)c.V1) ? 1u : 0;
        if (c.V0 == 0) {
            c.V0 = (uint)((int)c.S0 >> 5);
            goto L1;
        }
        // The >>5 is an arithmetic shift, so a negative step stays negative: −320000 becomes
        // −10000.
        c.V0 = (uint)((int)c.S0 >> 5);
        c.V0 = c.V1 + c.V0;
        memory.WriteU32(c.S1 + 4, c.V0);
        c.V0 = ((int)c.V0 < (int)c.A0) ? 1u : 0;
        L0:
        if (c.V0 == 0) {
            c.V1 = 268369920;
        }
        else
        {
            c.V1 = 268369920;
            memory.WriteU32(c.S1 + 4, c.A0);
        }
        // The same step is added to the word at S1, and the sum keeps only the bits set in the
        // mask.
        c.V0 = memory.ReadU32(c.S1);
        // The object at (S3+164)+128 receives the upper 16 bits of the new S1 word at halfword 66.
        // Bit 131072 is then set in that object's first word.
        c.A0 = memory.ReadU32(c.S3 + 164);
        c.V0 = c.V0 + c.S0;
        c.V0 = c.V0 & c.V1;
        memory.WriteU32(c.S1, c.V0);
        c.V1 = memory.ReadU32(c.A0 + 128);
        c.V0 = (uint)((int)c.V0 >> 16);
        memory.WriteU16(c.V1 + 66, (ushort)c.V0);
        c.A0 = memory.ReadU32(c.A0 + 128);
        c.V0 = memory.ReadU32(c.A0);
        c.V1 = 131072;
        c.V0 = c.V0 | c.V1;
        memory.WriteU32(c.A0, c.V0);
        // Every path reaches L1, including the zero-step path and the at-bound paths that skip the
        // updates.
        L1:
        c.A0 = memory.ReadU32(c.S2);
        // The sign-extended halfword at S1+6 is stored into S2+4. It is passed with S2[0], S2[8]
        // and 0 to func_800485EC.
        c.A1 = (uint)((short)memory.ReadU16(c.S1 + 6));
        c.A2 = memory.ReadU32(c.S2 + 8);
        c.A3 = 0;
        memory.WriteU32(c.S2 + 4, c.A1);
        c.RA = 0x80014608;
        MediEvil_game.func_800485EC(c, m);
        c.A0 = memory.ReadU32(c.S1 + 8);
        c.RA = 0x80014614;
        MediEvil_game.func_80047F60(c, m);
        // The second func_800485EC call rereads all three S2 words, so it sees whatever the calls
        // in between left there.
        c.A0 = memory.ReadU32(c.S2);
        c.A1 = memory.ReadU32(c.S2 + 4);
        c.A2 = memory.ReadU32(c.S2 + 8);
        c.A3 = 0;
        c.RA = 0x80014628;
        MediEvil_game.func_800485EC(c, m);
        c.RA = 0x80014630;
        MediEvil_game.func_80047F98(c, m);
        c.V0 = 528482304;
        c.V0 = memory.ReadU32(c.V0 + 164);
        c.V1 = memory.ReadU32(c.S1 + 8);
        c.V0 = memory.ReadU32(c.V0 + 128);
        c.V1 = memory.ReadU32(c.V1 + 128);
        c.V0 = memory.ReadU16(c.V0 + 66);
        memory.WriteU16(c.V1 + 66, (ushort)c.V0);
        c.V0 = memory.ReadU32(c.S1 + 8);
        c.A0 = memory.ReadU32(c.V0 + 128);
        c.V0 = memory.ReadU32(c.A0);
        c.V1 = 131072;
        c.V0 = c.V0 | c.V1;
        if (c.S0 == 0) {
            memory.WriteU32(c.A0, c.V0);
        }
        else
        {
            memory.WriteU32(c.A0, c.V0);
            // The next branch runs only when the value at S1+4 lies strictly between the two
            // bounds.
            c.V1 = memory.ReadU32(c.S1 + 4);
            c.V0 = 4174446592;
            c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0;
            if (c.V0 == 0) {
                c.V0 = 4148166656;
            }
            else
            {
                c.V0 = 4148166656;
                c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
                if (c.V0 == 0) {
                    c.V0 = 4294967295;
                }
                else
                {
                    c.V0 = 4294967295;
                    // func_80048548(141,1) runs only when S1+12 holds 4294967295, and its V0 is
                    // stored there. Repeated calls while the value moves do not call it again.
                    // func_80023058(17,0) runs on every in-range call.
                    c.V1 = memory.ReadU32(c.S1 + 12);
                    if (c.V1 != c.V0) {
                        c.A0 = 17;
                    }
                    else
                    {
                        c.A0 = 17;
                        c.A0 = 141;
                        c.A1 = 1;
                        c.RA = 0x800146B0;
                        MediEvil_game.func_80048548(c, m);
                        memory.WriteU32(c.S1 + 12, c.V0);
                        c.A0 = 17;
                    }
                    c.A1 = 0;
                    c.RA = 0x800146C0;
                    MediEvil_game.func_80023058(c, m);
                    goto L2;
                }
            }
            // At or past a bound, a held value is passed to func_8006820C with 1, and S1+12 is
            // reset to 4294967295. func_80066E28(155,0,0,0) then runs with a fifth argument of 0
            // at SP+16. If S1+12 is already empty, nothing is called.
            c.A0 = memory.ReadU32(c.S1 + 12);
            c.S0 = 4294967295;
            if (c.A0 == c.S0) {
                goto L2;
            }
            c.A1 = 1;
            c.RA = 0x800146E0;
            MediEvil_game.func_8006820C(c, m);
            c.A0 = 155;
            c.A1 = 0;
            c.A2 = c.A1;
            c.A3 = c.A1;
            memory.WriteU32(c.S1 + 12, c.S0);
            memory.WriteU32(c.SP + 16, 0);
            c.RA = 0x800146FC;
            MediEvil_game.func_80066E28(c, m);
            goto L2;
        }
        // When the step is zero, a held value is released the same way, but func_80066E28 is not
        // called.
        c.A0 = memory.ReadU32(c.S1 + 12);
        c.S0 = 4294967295;
        if (c.A0 != c.S0) {
            c.A1 = 1;
            c.RA = 0x8001471C;
            MediEvil_game.func_8006820C(c, m);
            memory.WriteU32(c.S1 + 12, c.S0);
        }
        L2:
        c.RA = memory.ReadU32(c.SP + 104);
        c.S3 = memory.ReadU32(c.SP + 100);
        c.S2 = memory.ReadU32(c.SP + 96);
        c.S1 = memory.ReadU32(c.SP + 92);
        c.S0 = memory.ReadU32(c.SP + 88);
        c.SP = c.SP + 112;
    }

    /// <summary>
    /// Runs the tail of func_80014468_pg from the else branch after L0, where a bound in A0 is
    /// stored into S1+4, through to its return, with the same RA values. The caller must supply S0
    /// (the step), S1, S2, S3, A0 and the 112-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800145B0_pg(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.V1 = 268369920;
        memory.WriteU32(c.S1 + 4, c.A0);
        c.V0 = memory.ReadU32(c.S1);
        c.A0 = memory.ReadU32(c.S3 + 164);
        c.V0 = c.V0 + c.S0;
        c.V0 = c.V0 & c.V1;
        memory.WriteU32(c.S1, c.V0);
        c.V1 = memory.ReadU32(c.A0 + 128);
        c.V0 = (uint)((int)c.V0 >> 16);
        memory.WriteU16(c.V1 + 66, (ushort)c.V0);
        c.A0 = memory.ReadU32(c.A0 + 128);
        c.V0 = memory.ReadU32(c.A0);
        c.V1 = 131072;
        c.V0 = c.V0 | c.V1;
        memory.WriteU32(c.A0, c.V0);
        c.A0 = memory.ReadU32(c.S2);
        c.A1 = (uint)((short)memory.ReadU16(c.S1 + 6));
        c.A2 = memory.ReadU32(c.S2 + 8);
        c.A3 = 0;
        memory.WriteU32(c.S2 + 4, c.A1);
        c.RA = 0x80014608;
        MediEvil_game.func_800485EC(c, m);
        c.A0 = memory.ReadU32(c.S1 + 8);
        c.RA = 0x80014614;
        MediEvil_game.func_80047F60(c, m);
        c.A0 = memory.ReadU32(c.S2);
        c.A1 = memory.ReadU32(c.S2 + 4);
        c.A2 = memory.ReadU32(c.S2 + 8);
        c.A3 = 0;
        c.RA = 0x80014628;
        MediEvil_game.func_800485EC(c, m);
        c.RA = 0x80014630;
        MediEvil_game.func_80047F98(c, m);
        c.V0 = 528482304;
        c.V0 = memory.ReadU32(c.V0 + 164);
        c.V1 = memory.ReadU32(c.S1 + 8);
        c.V0 = memory.ReadU32(c.V0 + 128);
        c.V1 = memory.ReadU32(c.V1 + 128);
        c.V0 = memory.ReadU16(c.V0 + 66);
        memory.WriteU16(c.V1 + 66, (ushort)c.V0);
        c.V0 = memory.ReadU32(c.S1 + 8);
        c.A0 = memory.ReadU32(c.V0 + 128);
        c.V0 = memory.ReadU32(c.A0);
        c.V1 = 131072;
        c.V0 = c.V0 | c.V1;
        if (c.S0 == 0) {
            memory.WriteU32(c.A0, c.V0);
        }
        else
        {
            memory.WriteU32(c.A0, c.V0);
            c.V1 = memory.ReadU32(c.S1 + 4);
            c.V0 = 4174446592;
            c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0;
            if (c.V0 == 0) {
                c.V0 = 4148166656;
            }
            else
            {
                c.V0 = 4148166656;
                c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
                if (c.V0 == 0) {
                    c.V0 = 4294967295;
                }
                else
                {
                    c.V0 = 4294967295;
                    c.V1 = memory.ReadU32(c.S1 + 12);
                    if (c.V1 != c.V0) {
                        c.A0 = 17;
                    }
                    else
                    {
                        c.A0 = 17;
                        c.A0 = 141;
                        c.A1 = 1;
                        c.RA = 0x800146B0;
                        MediEvil_game.func_80048548(c, m);
                        memory.WriteU32(c.S1 + 12, c.V0);
                        c.A0 = 17;
                    }
                    c.A1 = 0;
                    c.RA = 0x800146C0;
                    MediEvil_game.func_80023058(c, m);
                    goto L0;
                }
            }
            c.A0 = memory.ReadU32(c.S1 + 12);
            c.S0 = 4294967295;
            if (c.A0 == c.S0) {
                goto L0;
            }
            c.A1 = 1;
            c.RA = 0x800146E0;
            MediEvil_game.func_8006820C(c, m);
            c.A0 = 155;
            c.A1 = 0;
            c.A2 = c.A1;
            c.A3 = c.A1;
            memory.WriteU32(c.S1 + 12, c.S0);
            memory.WriteU32(c.SP + 16, 0);
            c.RA = 0x800146FC;
            MediEvil_game.func_80066E28(c, m);
            goto L0;
        }
        c.A0 = memory.ReadU32(c.S1 + 12);
        c.S0 = 4294967295;
        if (c.A0 != c.S0) {
            c.A1 = 1;
            c.RA = 0x8001471C;
            MediEvil_game.func_8006820C(c, m);
            memory.WriteU32(c.S1 + 12, c.S0);
        }
        L0:
        c.RA = memory.ReadU32(c.SP + 104);
        c.S3 = memory.ReadU32(c.SP + 100);
        c.S2 = memory.ReadU32(c.SP + 96);
        c.S1 = memory.ReadU32(c.SP + 92);
        c.S0 = memory.ReadU32(c.SP + 88);
        c.SP = c.SP + 112;
    }

    /// <summary>
    /// Allocates a 56-byte frame and saves S0–S2 and RA. S1 becomes the shared state block and S2
    /// becomes its sub-block at S1+20.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001473C(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.SP = c.SP - 56;
        memory.WriteU32(c.SP + 40, c.S0);
        c.S0 = 528482304;
        c.V0 = memory.ReadU32(c.S0 + 164);
        memory.WriteU32(c.SP + 52, c.RA);
        memory.WriteU32(c.SP + 48, c.S2);
        memory.WriteU32(c.SP + 44, c.S1);
        c.S1 = memory.ReadU32(c.V0 + 144);
        c.S2 = c.S1 + 20;
        c.RA = 0x80014764;
        MediEvil_game.func_80047FC8(c, m);
        // Bit 0 is cleared in three consecutive bytes reached through the chain 116→4→32→20. The
        // chain is walked again before each byte, so each step reads the current pointers.
        c.V0 = memory.ReadU32(c.S0 + 164);
        c.V0 = memory.ReadU32(c.V0 + 116);
        c.V0 = memory.ReadU32(c.V0 + 4);
        c.V0 = memory.ReadU32(c.V0 + 32);
        c.V1 = memory.ReadU32(c.V0 + 20);
        c.V0 = memory.ReadU8(c.V1);
        c.V0 = c.V0 & 254;
        memory.WriteU8(c.V1, (byte)c.V0);
        c.V0 = memory.ReadU32(c.S0 + 164);
        c.V0 = memory.ReadU32(c.V0 + 116);
        c.V0 = memory.ReadU32(c.V0 + 4);
        c.V0 = memory.ReadU32(c.V0 + 32);
        c.V1 = memory.ReadU32(c.V0 + 20);
        c.V0 = memory.ReadU8(c.V1 + 1);
        c.V0 = c.V0 & 254;
        memory.WriteU8(c.V1 + 1, (byte)c.V0);
        c.V0 = memory.ReadU32(c.S0 + 164);
        c.V0 = memory.ReadU32(c.V0 + 116);
        c.V0 = memory.ReadU32(c.V0 + 4);
        c.V0 = memory.ReadU32(c.V0 + 32);
        c.V1 = memory.ReadU32(c.V0 + 20);
        c.V0 = memory.ReadU8(c.V1 + 2);
        c.V0 = c.V0 & 254;
        memory.WriteU8(c.V1 + 2, (byte)c.V0);
        c.RA = 0x80014810;
        MediEvil_game.func_8004BABC(c, m);
        c.A0 = 1;
        c.A1 = c.A0;
        c.RA = 0x8001481C;
        MediEvil_game.func_80046D74(c, m);
        c.A0 = c.SP + 16;
        c.A1 = c.S2;
        c.V0 = 1;
        memory.WriteU8(c.SP + 24, (byte)c.V0);
        c.V0 = 5;
        memory.WriteU8(c.SP + 25, (byte)c.V0);
        c.V0 = 4294967295;
        memory.WriteU32(c.SP + 28, c.V0);
        c.V0 = 32;
        memory.WriteU8(c.SP + 32, (byte)c.V0);
        c.V0 = 64;
        memory.WriteU8(c.SP + 33, (byte)c.V0);
        c.V0 = 16;
        memory.WriteU8(c.SP + 34, (byte)c.V0);
        c.V0 = 4294966272;
        memory.WriteU8(c.SP + 26, (byte)0);
        memory.WriteU8(c.SP + 27, (byte)0);
        memory.WriteU16(c.SP + 16, (ushort)c.V0);
        memory.WriteU16(c.SP + 18, (ushort)0);
        memory.WriteU16(c.SP + 20, (ushort)0);
        c.RA = 0x80014870;
        // Called as func_800A7A3C(SP+16, S2).
        MediEvil_game.func_800A7A3C(c, m);
        // Copies the object's words 36, 40 and 44 into state words 40, 44 and 48, the same copy
        // func_80014B2C makes.
        c.V1 = memory.ReadU32(c.S0 + 164);
        c.V0 = memory.ReadU32(c.V1 + 36);
        memory.WriteU32(c.S1 + 40, c.V0);
        c.V0 = memory.ReadU32(c.V1 + 40);
        c.A0 = 76;
        memory.WriteU32(c.S1 + 44, c.V0);
        c.V0 = memory.ReadU32(c.V1 + 44);
        c.A1 = 0;
        memory.WriteU32(c.S1 + 48, c.V0);
        c.RA = 0x800148A0;
        // func_800A403C(76,0) returns a pointer that is stored at S1+52, and its first halfword is
        // zeroed. func_80014950 later reads offset 64 of it.
        MediEvil_game.func_800A403C(c, m);
        c.A0 = c.SP + 24;
        memory.WriteU32(c.S1 + 52, c.V0);
        memory.WriteU16(c.V0, (ushort)0);
        c.A1 = memory.ReadU32(c.S1 + 52);
        c.A2 = c.S2;
        c.RA = 0x800148B8;
        MediEvil_game.func_800534A4(c, m);
        c.RA = memory.ReadU32(c.SP + 52);
        c.S2 = memory.ReadU32(c.SP + 48);
        c.S1 = memory.ReadU32(c.SP + 44);
        c.S0 = memory.ReadU32(c.SP + 40);
        c.SP = c.SP + 56;
    }

    /// <summary>
    /// Acts only when the word at ((2148466688−9412)→1328→136) equals the object pointer at
    /// 528482304+164. Either way it returns V0=0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800148D0(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.V0 = 2148466688;
        c.V0 = memory.ReadU32(c.V0 - 9412);
        c.SP = c.SP - 32;
        memory.WriteU32(c.SP + 24, c.RA);
        memory.WriteU32(c.SP + 20, c.S1);
        memory.WriteU32(c.SP + 16, c.S0);
        c.V0 = memory.ReadU32(c.V0 + 1328);
        c.S1 = 528482304;
        c.V0 = memory.ReadU32(c.V0 + 136);
        c.V1 = memory.ReadU32(c.S1 + 164);
        c.V0 = memory.ReadU32(c.V0);
        c.S0 = memory.ReadU32(c.V1 + 144);
        if (c.V0 != c.V1) {
            c.A0 = 2;
        }
        else
        {
            c.A0 = 2;
            c.A1 = 1;
            c.RA = 0x80014910;
            MediEvil_game.func_80046D74(c, m);
            // Sets the counter to 0 and the limit to 60, and copies word 48 of the object at
            // (object+12) into state+8. func_80048548(120,1) is then called and its result is
            // ignored.
            c.V1 = memory.ReadU32(c.S1 + 164);
            c.V0 = 60;
            memory.WriteU32(c.S0 + 4, c.V0);
            memory.WriteU32(c.S0, 0);
            c.V0 = memory.ReadU32(c.V1 + 12);
            c.A0 = 120;
            c.V0 = memory.ReadU32(c.V0 + 48);
            c.A1 = 1;
            memory.WriteU32(c.S0 + 8, c.V0);
            c.RA = 0x80014938;
            MediEvil_game.func_80048548(c, m);
        }
        c.RA = memory.ReadU32(c.SP + 24);
        c.S1 = memory.ReadU32(c.SP + 20);
        c.S0 = memory.ReadU32(c.SP + 16);
        c.V0 = 0;
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Advances the shared counter by one per call. It performs extra work on the first three ticks
    /// and resets the counter when it reaches the limit.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014950(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.SP = c.SP - 48;
        memory.WriteU32(c.SP + 36, c.S1);
        c.S1 = 528482304;
        c.V1 = memory.ReadU32(c.S1 + 164);
        memory.WriteU32(c.SP + 40, c.RA);
        memory.WriteU32(c.SP + 32, c.S0);
        c.S0 = memory.ReadU32(c.V1 + 144);
        c.A3 = memory.ReadU32(c.S0);
        c.V0 = memory.ReadU32(c.S0 + 4);
        c.V0 = ((int)c.A3 < (int)c.V0) ? 1u : 0;
        if (c.V0 == 0) {
            c.V0 = 2148466688;
        }
        else
        {
            // This is the same ownership test as in func_800148D0. On a mismatch, control goes to
            // L0 with A0=3.
            c.V0 = 2148466688;
            c.V0 = memory.ReadU32(c.V0 - 9412);
            c.V0 = memory.ReadU32(c.V0 + 1328);
            c.V0 = memory.ReadU32(c.V0 + 136);
            c.V0 = memory.ReadU32(c.V0);
            if (c.V0 != c.V1) {
                c.A0 = 3;
                goto L0;
            }
            c.A0 = 3;
            // The counter is incremented. func_8005AF44(1, state+8, limit, old counter) is called,
            // and its V0 is added into state+12.
            c.A0 = 1;
            c.A1 = memory.ReadU32(c.S0 + 8);
            c.A2 = memory.ReadU32(c.S0 + 4);
            c.V0 = c.A3 + c.A0;
            memory.WriteU32(c.S0, c.V0);
            c.RA = 0x800149C8;
            MediEvil_game.func_8005AF44(c, m);
            c.A1 = memory.ReadU32(c.S0 + 12);
            c.V1 = memory.ReadU32(c.S1 + 164);
            c.A1 = c.A1 + c.V0;
            memory.WriteU32(c.S0 + 12, c.A1);
            c.V0 = memory.ReadU32(c.V1 + 12);
            c.A3 = 1;
            // Calls func_800485EC(h20, h22 − (acc>>16), h24, 1) using halfwords of the object at
            // (object+12). Example: h22=500 and acc=196608 give 500−3=497.
            c.A0 = (uint)((short)memory.ReadU16(c.V0 + 20));
            c.A2 = (uint)((short)memory.ReadU16(c.V0 + 24));
            c.V0 = (uint)((short)memory.ReadU16(c.V0 + 22));
            c.A1 = (uint)((int)c.A1 >> 16);
            c.A1 = c.V0 - c.A1;
            c.RA = 0x800149F8;
            MediEvil_game.func_800485EC(c, m);
            c.V0 = memory.ReadU32(c.S0);
            // Only ticks where the incremented counter is 1 to 3 reach the loop. From 4 onward,
            // the call returns after func_800485EC.
            c.V0 = ((int)c.V0 < 4) ? 1u : 0;
            if (c.V0 == 0) {
                goto exit;
            }
            // The loop count is halfword 24 of (state+52)→64 shifted right by 3, so 40 gives 5 and
            // anything below 8 gives no iterations. It is reread after every iteration.
            c.V0 = memory.ReadU32(c.S0 + 52);
            c.V0 = memory.ReadU32(c.V0 + 64);
            c.V0 = memory.ReadU16(c.V0 + 24);
            c.V0 = c.V0 >> 3;
            if (c.V0 == 0) {
                c.S1 = 0;
                goto exit;
            }
            c.S1 = 0;
            c.V0 = 4294965248;
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                // The record at SP+24 gets −2048 (the low 16 bits of 4294965248), the
                // func_800A43B8 result masked to 0..4095, and 0. It is then passed with state+20
                // to func_800A7C4C.
                memory.WriteU16(c.SP + 24, (ushort)c.V0);
                c.RA = 0x80014A3C;
                MediEvil_game.func_800A43B8(c, m);
                c.A0 = c.SP + 24;
                c.A1 = c.S0 + 20;
                c.V0 = c.V0 & 4095;
                memory.WriteU16(c.SP + 26, (ushort)c.V0);
                memory.WriteU16(c.SP + 28, (ushort)0);
                c.RA = 0x80014A54;
                MediEvil_game.func_800A7C4C(c, m);
                c.A1 = 0;
                c.A0 = 528482304;
                // Computes (h*25)>>9 by shifts: 2h+h=3h, ×8=24h, +h=25h. For h=1024 this gives
                // 25600>>9=50, which is added to object word 36 to form state+40. State+48 is
                // built the same way from h36 and word 44.
                c.V1 = (uint)((short)memory.ReadU16(c.S0 + 24));
                c.A0 = memory.ReadU32(c.A0 + 164);
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V1 = memory.ReadU32(c.A0 + 36);
                c.V0 = (uint)((int)c.V0 >> 9);
                c.V1 = c.V1 + c.V0;
                memory.WriteU32(c.S0 + 40, c.V1);
                c.V0 = memory.ReadU32(c.A0 + 40);
                c.V1 = (uint)((short)memory.ReadU16(c.S0 + 36));
                c.A2 = c.A1;
                memory.WriteU32(c.S0 + 44, c.V0);
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V1 = memory.ReadU32(c.A0 + 44);
                c.V0 = (uint)((int)c.V0 >> 9);
                c.V1 = c.V1 + c.V0;
                memory.WriteU32(c.S0 + 48, c.V1);
                // Calls func_80053CC0(state+52 pointer, 0, 0, 0) with a fifth argument of 0 at
                // SP+16.
                memory.WriteU32(c.SP + 16, 0);
                c.A0 = memory.ReadU32(c.S0 + 52);
                c.A3 = c.A1;
                c.RA = 0x80014AC4;
                MediEvil_game.func_80053CC0(c, m);
                c.V0 = memory.ReadU32(c.S0 + 52);
                c.V0 = memory.ReadU32(c.V0 + 64);
                c.V0 = memory.ReadU16(c.V0 + 24);
                c.S1 = c.S1 + 1;
                c.V0 = c.V0 >> 3;
                c.V0 = ((int)c.S1 < (int)c.V0) ? 1u : 0;
                if (c.V0 == 0) {
                    break;
                }
                c.V0 = 4294965248;
            }
            c.V0 = 4294965248;
            goto exit;
        }
        // Reached when the counter has hit its limit or the ownership test failed. It calls
        // func_80046D74(3,1), sets the counter to 0 and the limit to 60, and loads state+8 from
        // the sign-extended halfword at state+14.
        c.A0 = 3;
        L0:
        c.A1 = 1;
        c.RA = 0x80014B00;
        MediEvil_game.func_80046D74(c, m);
        c.V1 = (uint)((short)memory.ReadU16(c.S0 + 14));
        c.V0 = 60;
        memory.WriteU32(c.S0 + 4, c.V0);
        memory.WriteU32(c.S0, 0);
        memory.WriteU32(c.S0 + 8, c.V1);
        exit:
        c.RA = memory.ReadU32(c.SP + 40);
        c.S1 = memory.ReadU32(c.SP + 36);
        c.S0 = memory.ReadU32(c.SP + 32);
        c.V0 = 0;
        c.SP = c.SP + 48;
    }

    /// <summary>
    /// Mirrors func_80014950 without the loop: func_8005AF44 is called with 0 and its result is
    /// subtracted from state+12. Once the counter reaches its limit, func_80046D74(1,1) runs and
    /// the accumulator is cleared. It always returns V0=0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014B2C(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.SP = c.SP - 32;
        memory.WriteU32(c.SP + 20, c.S1);
        c.S1 = 528482304;
        c.V0 = memory.ReadU32(c.S1 + 164);
        memory.WriteU32(c.SP + 24, c.RA);
        memory.WriteU32(c.SP + 16, c.S0);
        c.S0 = memory.ReadU32(c.V0 + 144);
        c.A3 = memory.ReadU32(c.S0);
        c.V0 = memory.ReadU32(c.S0 + 4);
        c.V0 = ((int)c.A3 < (int)c.V0) ? 1u : 0;
        if (c.V0 == 0) {
            c.A0 = 0;
        }
        else
        {
            c.A0 = 0;
            c.A1 = memory.ReadU32(c.S0 + 8);
            c.A2 = memory.ReadU32(c.S0 + 4);
            c.V0 = c.A3 + 1;
            memory.WriteU32(c.S0, c.V0);
            c.RA = 0x80014B78;
            MediEvil_game.func_8005AF44(c, m);
            c.A1 = memory.ReadU32(c.S0 + 12);
            c.V1 = memory.ReadU32(c.S1 + 164);
            c.A1 = c.A1 - c.V0;
            memory.WriteU32(c.S0 + 12, c.A1);
            c.V0 = memory.ReadU32(c.V1 + 12);
            c.A3 = 1;
            c.A0 = (uint)((short)memory.ReadU16(c.V0 + 20));
            c.A2 = (uint)((short)memory.ReadU16(c.V0 + 24));
            c.V0 = (uint)((short)memory.ReadU16(c.V0 + 22));
            c.A1 = (uint)((int)c.A1 >> 16);
            c.A1 = c.V0 - c.A1;
            c.RA = 0x80014BA8;
            MediEvil_game.func_800485EC(c, m);
            // After moving, the object's words 36, 40 and 44 are copied unchanged into state words
            // 40, 44 and 48.
            c.V1 = memory.ReadU32(c.S1 + 164);
            c.V0 = memory.ReadU32(c.V1 + 36);
            memory.WriteU32(c.S0 + 40, c.V0);
            c.V0 = memory.ReadU32(c.V1 + 40);
            memory.WriteU32(c.S0 + 44, c.V0);
            c.V0 = memory.ReadU32(c.V1 + 44);
            memory.WriteU32(c.S0 + 48, c.V0);
            goto l_V0;
        }
        c.A0 = 1;
        c.A1 = c.A0;
        c.RA = 0x80014BE0;
        MediEvil_game.func_80046D74(c, m);
        memory.WriteU32(c.S0 + 12, 0);
        l_V0:
        c.RA = memory.ReadU32(c.SP + 24);
        c.S1 = memory.ReadU32(c.SP + 20);
        c.S0 = memory.ReadU32(c.SP + 16);
        c.V0 = 0;
        c.SP = c.SP + 32;
    }
}
