/*
 * Runs one step of a 40-step sequence, then a tail that decides whether to hand control on and
 * updates shared state. The step adds the word at S3+2364 to itself by the word at S7+2380. It
 * calls func_8005AF44 twice with the step count from gp+1688 and the total 40, adds the two
 * results into S1+4 and gp+1680, passes the upper 16 bits of the updated words to func_800485EC,
 * and counts the step. On the 40th step it resets the count and sets the state halfword at offset
 * 1696 of the record at gp+1384 to 3. The tail either jumps to func_80069D04 or updates a
 * countdown, an object pointer at S5+1476 and flag words, then releases the caller's 64-byte
 * frame.
 */
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;

namespace Recompiled;

public static partial class MediEvil_game
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80069FE0(CpuContext c, IMemory m)
    {
        // The cast assumes m is a PSMemory. Arguments go in A0–A3 and results come back in V0, so
        // each register must be set just before the call that reads it.
        PSMemory? a = (PSMemory?)m;
        // First interpolation call: A0=1, A1=start value from S2+4, A2=40 steps, A3=current step
        // from gp+1688. The step is read here, before it is incremented further down, so both
        // calls see the same step.
        c.A0 = 1u;
        c.A2 = 40u;
        c.A1 = a.ReadU32((c.S2 + 4u));
        c.V0 = a.ReadU32((c.S3 + 2364u));
        c.V1 = a.ReadU32((c.S7 + 2380u));
        c.A3 = a.ReadU32((c.GP + 1688u));
        // The word at S3+2364 is advanced before any call, and its upper 16 bits later become
        // func_800485EC's first argument.
        c.V0 = (c.V0 + c.V1);
        a.WriteU32((c.S3 + 2364u), c.V0);
        // jal 0x8005AF44
        c.RA = 2147917828u;
        func_8005AF44(c, m);
        // Second call: A0=0, start value from gp+1684, same total and step. V0 still holds the
        // first call's result and is added into S1+4 below, before this call overwrites it.
        c.A0 = 0u;
        c.A2 = 40u;
        c.A1 = a.ReadU32((c.GP + 1684u));
        c.A3 = a.ReadU32((c.GP + 1688u));
        c.V1 = a.ReadU32((c.S1 + 4u));
        c.T0 = a.ReadU32((c.S1 + 8u));
        c.T1 = a.ReadU32((c.S2 + 8u));
        c.V1 = (c.V1 + c.V0);
        // S1+8 simply accumulates S2+8 and does not depend on either call.
        c.T0 = (c.T0 + c.T1);
        a.WriteU32((c.S1 + 4u), c.V1);
        a.WriteU32((c.S1 + 8u), c.T0);
        // jal 0x8005AF44
        c.RA = 2147917876u;
        func_8005AF44(c, m);
        c.A3 = 1u;
        // The halfwords at S1+6 and S1+10 are the sign-extended upper halves of the words just
        // written at S1+4 and S1+8 (memory is little-endian), so func_800485EC gets their whole
        // parts. A3=1 is passed as is.
        c.A1 = ((uint)((short)a.ReadU16((c.S1 + 6u))));
        c.A2 = ((uint)((short)a.ReadU16((c.S1 + 10u))));
        c.A0 = a.ReadU32((c.S3 + 2364u));
        c.V1 = a.ReadU32((c.GP + 1680u));
        // V0 is now the second call's result, and it accumulates into gp+1680.
        c.V1 = (c.V1 + c.V0);
        a.WriteU32((c.GP + 1680u), c.V1);
        // The arithmetic shift keeps the sign: 0xFFFE0000 becomes −2, not 65534.
        c.A0 = ((uint)(((int)c.A0 >> 16)));
        // jal 0x800485EC
        c.RA = 2147917916u;
        func_800485EC(c, m);
        c.A1 = 528482304u;
        c.A1 = a.ReadU32((c.A1 + 164u));
        // gp+1682 is the upper half of the word just updated at gp+1680. It is wrapped to 0–4095
        // before being stored at +66 of the record at +128; for example 5000 becomes 904 and −1
        // becomes 4095.
        c.V0 = ((uint)((short)a.ReadU16((c.GP + 1682u))));
        c.A0 = a.ReadU32((c.GP + 1688u));
        c.V1 = a.ReadU32((c.A1 + 128u));
        c.V0 = (c.V0 & 4095u);
        a.WriteU16((c.V1 + 66u), ((ushort)(c.V0)));
        c.A1 = a.ReadU32((c.A1 + 128u));
        // The step count advances only after both calls used the old value. Bit 17 (131072) is
        // then set in word +0 of the same record.
        c.A0 = (c.A0 + 1u);
        a.WriteU32((c.GP + 1688u), c.A0);
        c.V0 = a.ReadU32((c.A1 + 0u));
        c.V1 = 131072u;
        c.V0 = (c.V0 | c.V1);
        a.WriteU32((c.A1 + 0u), c.V0);
        c.V0 = 40u;
        // On the 40th step (the count equals the 40 passed as A2), the count restarts at 0. S2+4,
        // the next first call's start value, becomes halfword +1756 of the gp+1384 record minus
        // the whole part at S1+6, and the state halfword becomes 3.
        if (c.A0 == c.V0) {
            c.A0 = a.ReadU32((c.GP + 1384u));
            c.V1 = ((uint)((short)a.ReadU16((c.S1 + 6u))));
            c.V0 = ((uint)((short)a.ReadU16((c.A0 + 1756u))));
            a.WriteU32((c.GP + 1688u), (uint)(0));
            c.V0 = (c.V0 - c.V1);
            a.WriteU32((c.S2 + 4u), c.V0);
            c.V0 = 3u;
            a.WriteU16((c.A0 + 1696u), ((ushort)(c.V0)));
        }
        c.V0 = a.ReadU32((c.GP + 1384u));
        c.V0 = ((uint)(a.ReadU16((c.V0 + 1696u))));
        // Continue only if S4 equals the state halfword or S4 is 8. Otherwise control passes to
        // func_80069D04, and this method returns without running the register restore at its end.
        if (c.S4 == c.V0) {
            c.V0 = 8u;
        } else {
            c.V0 = 8u;
            if (c.S4 != c.V0) {
                // j 0x80069D04
                func_80069D04(c, m);
                return;
            }
        }
        // Countdown at record +1684. If it is already ≤0, the decremented value is never stored,
        // so it stays as it is. A0 still holds the record pointer for the checks after this block.
        c.A0 = a.ReadU32((c.GP + 1384u));
        c.V0 = a.ReadU32((c.A0 + 1684u));
        if (((int)c.V0 <= 0)) {
            c.V0 = (c.V0 - 1u);
        } else {
            c.V0 = (c.V0 - 1u);
            // The count has just reached 0 or below (for example 1 → 0). Store it and clear bit 13
            // of +1652. If S5+1476 holds an object, set bit 3 and clear bit 0 of its word +28,
            // then zero the pointer.
            if (((int)c.V0 <= 0)) {
                a.WriteU32((c.A0 + 1684u), c.V0);
                c.V0 = a.ReadU32((c.A0 + 1652u));
                c.V1 = 4294959103u;
                c.V0 = (c.V0 & c.V1);
                a.WriteU32((c.A0 + 1652u), c.V0);
                c.V1 = a.ReadU32((c.S5 + 1476u));
                if (c.V1 != 0u) {
                    c.V0 = a.ReadU32((c.V1 + 28u));
                    c.V0 = (c.V0 | 8u);
                    a.WriteU32((c.V1 + 28u), c.V0);
                    c.A0 = a.ReadU32((c.S5 + 1476u));
                    c.V0 = a.ReadU32((c.A0 + 28u));
                    c.V1 = 4294967294u;
                    c.V0 = (c.V0 & c.V1);
                    a.WriteU32((c.A0 + 28u), c.V0);
                    a.WriteU32((c.S5 + 1476u), (uint)(0));
                }
            } else {
                // The count is still positive, so store it. If bit 13 of +1648 is clear and no
                // object is held, create one with func_8002BF28 and three fixed addresses, and
                // keep the V0 it returns in S5+1476. Then call func_80080180 with 655362, and
                // func_80066E28 with 99, zeros, and a zero fifth argument at SP+16.
                a.WriteU32((c.A0 + 1684u), c.V0);
                c.V0 = a.ReadU32((c.A0 + 1648u));
                c.V0 = (c.V0 & 8192u);
                if (c.V0 == 0u) {
                    c.V0 = a.ReadU32((c.S5 + 1476u));
                    if (c.V0 != 0u) {
                        c.A0 = 2148401152u;
                    } else {
                        c.A0 = 2148401152u;
                        c.A1 = 2148466688u;
                        c.A1 = (c.A1 - 9132u);
                        c.A2 = 2148466688u;
                        c.A2 = (c.A2 - 9124u);
                        c.A0 = (c.A0 - 14940u);
                        // jal 0x8002BF28
                        c.RA = 2147918852u;
                        func_8002BF28(c, m);
                        c.A0 = 655360u;
                        c.A0 = (c.A0 | 2u);
                        a.WriteU32((c.S5 + 1476u), c.V0);
                        // jal 0x80080180
                        c.RA = 2147918868u;
                        func_80080180(c, m);
                        c.A0 = 99u;
                        c.A1 = 0u;
                        c.A2 = c.A1;
                        c.A3 = c.A1;
                        a.WriteU32((c.SP + 16u), (uint)(0));
                        // jal 0x80066E28
                        c.RA = 2147918892u;
                        func_80066E28(c, m);
                    }
                }
                // Copy halfwords +36, +40 and +44 of the record at 528482304+164, and +300, +304
                // and +308 of S5, into the packed halfwords gp+1664–1668 and gp+1672–1676.
                c.A1 = 528482304u;
                c.A1 = a.ReadU32((c.A1 + 164u));
                c.V1 = a.ReadU32((c.GP + 1384u));
                c.V0 = ((uint)(a.ReadU16((c.A1 + 36u))));
                a.WriteU16((c.GP + 1664u), ((ushort)(c.V0)));
                c.V0 = ((uint)(a.ReadU16((c.A1 + 40u))));
                a.WriteU16((c.GP + 1666u), ((ushort)(c.V0)));
                c.V0 = ((uint)(a.ReadU16((c.A1 + 44u))));
                a.WriteU16((c.GP + 1668u), ((ushort)(c.V0)));
                c.V0 = ((uint)(a.ReadU16((c.S5 + 300u))));
                a.WriteU16((c.GP + 1672u), ((ushort)(c.V0)));
                c.V0 = ((uint)(a.ReadU16((c.S5 + 304u))));
                a.WriteU16((c.GP + 1674u), ((ushort)(c.V0)));
                c.V0 = ((uint)(a.ReadU16((c.S5 + 308u))));
                // A multiply-high by 2290614272|34953, an add, a shift by 4 and a sign correction
                // compute (count<<16)/30, truncated toward zero. A count of 15 gives 983040/30 =
                // 32768.
                c.A0 = 2290614272u;
                a.WriteU16((c.GP + 1676u), ((ushort)(c.V0)));
                c.V0 = a.ReadU32((c.V1 + 1684u));
                c.A0 = (c.A0 | 34953u);
                c.V0 = (c.V0 << 16);
                long b_0 = (long)((int)c.V0) * (long)((int)c.A0);
                c.LO = (uint)(b_0);
                c.HI = (uint)(b_0 >> 32);
                c.T2 = c.HI;
                c.V1 = (c.T2 + c.V0);
                c.V1 = ((uint)(((int)c.V1 >> 4)));
                c.V0 = ((uint)(((int)c.V0 >> 31)));
                c.A0 = (c.V1 - c.V0);
                c.V1 = a.ReadU32((c.S5 + 1476u));
                // The object's halfword +8 gets the quotient shifted right by 7 (32768 → 256).
                // Word +108 of the record at +128 gets the quotient plus 65536 (98304).
                c.V0 = ((uint)(((int)c.A0 >> 7)));
                a.WriteU16((c.V1 + 8u), ((ushort)(c.V0)));
                c.V0 = 65536u;
                c.V1 = a.ReadU32((c.A1 + 128u));
                c.V0 = (c.A0 + c.V0);
                a.WriteU32((c.V1 + 108u), c.V0);
            }
            // Reload the record pointer, because the calls above may have overwritten A0.
            c.A0 = a.ReadU32((c.GP + 1384u));
        }
        // Call func_8006CD00 only when word +1628 is above 65536 (signed compare) and bits 17–24
        // (33423360) of +1652 are all clear.
        c.V1 = a.ReadU32((c.A0 + 1628u));
        c.V0 = 65536u;
        c.V0 = ((uint)(((int)c.V0 < (int)c.V1) ? 1 : 0));
        if (c.V0 == 0u) {
            c.V1 = 33423360u;
        } else {
            c.V1 = 33423360u;
            c.V0 = a.ReadU32((c.A0 + 1652u));
            c.V0 = (c.V0 & c.V1);
            if (c.V0 == 0u) {
                // jal 0x8006CD00
                c.RA = 2147919176u;
                func_8006CD00(c, m);
            }
        }
        // clearFlag is true only when word +1660 is zero and bit 20 is clear in word +80 of the
        // object pointed to by +1328. When true, bit 9 (512) of the word at 2148466688−4580+8 is
        // cleared; otherwise it is set.
        bool clearFlag = false;
        c.V1 = a.ReadU32((c.GP + 1384u));
        c.V0 = a.ReadU32((c.V1 + 1660u));
        if (c.V0 == 0u) {
            c.V0 = a.ReadU32((c.V1 + 1328u));
            c.V0 = a.ReadU32((c.V0 + 80u));
            c.V1 = 1048576u;
            c.V0 = (c.V0 & c.V1);
            clearFlag = (c.V0 == 0u);
            c.V0 = 2148466688u;
        }
        if (clearFlag) {
            c.V0 = (c.V0 - 4580u);
            c.V1 = a.ReadU32((c.V0 + 8u));
            c.A0 = 4294966783u;
            c.V1 = (c.V1 & c.A0);
            a.WriteU32((c.V0 + 8u), c.V1);
        } else {
            c.V1 = 2148466688u;
            c.V1 = (c.V1 - 4580u);
            c.V0 = a.ReadU32((c.V1 + 8u));
            c.V0 = (c.V0 | 512u);
            a.WriteU32((c.V1 + 8u), c.V0);
        }
        c.A0 = a.ReadU32((c.GP + 1384u));
        // The mask 0xFC00FFFF clears bits 16–25 of +1652, which includes the bits tested before
        // the func_8006CD00 call.
        c.V1 = 4227792896u;
        c.V0 = a.ReadU32((c.A0 + 1652u));
        c.V1 = (c.V1 | 65535u);
        c.V0 = (c.V0 & c.V1);
        a.WriteU32((c.A0 + 1652u), c.V0);
        // Restore RA and S0–S7 from SP+24 to SP+56 and drop 64 bytes. The method never allocates
        // this frame, so it must be entered with the enclosing routine's frame still in place.
        c.RA = a.ReadU32((c.SP + 56u));
        c.S7 = a.ReadU32((c.SP + 52u));
        c.S6 = a.ReadU32((c.SP + 48u));
        c.S5 = a.ReadU32((c.SP + 44u));
        c.S4 = a.ReadU32((c.SP + 40u));
        c.S3 = a.ReadU32((c.SP + 36u));
        c.S2 = a.ReadU32((c.SP + 32u));
        c.S1 = a.ReadU32((c.SP + 28u));
        c.S0 = a.ReadU32((c.SP + 24u));
        c.SP = (c.SP + 64u);
    }
}
