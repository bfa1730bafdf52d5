/*
 * These functions run against a CpuContext register file and PSMemory, and they share a record
 * whose pointer is stored at offset 164 from the fixed base 528482304. func_80017888 resets the
 * record's +90 halfword to 500 and makes calls that take its stored coordinates. func_8001793C
 * moves that halfword by 5 on each call and flips a direction bit at the limits. It then splits
 * the distance above 500 into whole 37-unit steps plus a fraction, writes per-index values through
 * func_800966E8, and finally calls func_80017D2C. func_80017D2C fills three entries of a ring
 * buffer using values returned by func_800A43B8. func_80017C70 counts down the record's +98
 * halfword and reloads it. Each function saves the RA and callee-saved registers it changes in a
 * stack frame and restores them before returning.
 */
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime;
using System.Runtime.CompilerServices;
namespace Recompiled;
public static partial class MediEvil_ps {

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017888(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        // Reserves a 40-byte frame. RA goes at +36 and S0 at +32, a three-halfword vector at
        // +24..+28 and a second one at +16..+20.
        c.SP = c.SP - 40u;
        a.WriteU32((uint)(((c.SP + 36u))), (uint)(((c.RA))));
        a.WriteU32((uint)(((c.SP + 32u))), (uint)(((c.S0))));
        // RA is loaded with a fixed value before each call, giving the register state the callee
        // sees. The caller's own RA stays in the frame until the epilogue.
        c.RA = 2147580056u;
        // Dispatcher.Call runs the routine by absolute address. Only the caller's incoming
        // registers go with it; no arguments are set here.
        Dispatcher.Call(c, m, 2147561572u);
        // S0 keeps the base so that the record pointer at base+164 can be read again after later
        // calls.
        c.S0 = 528482304u;
        c.V1 = a.ReadU32((uint)((c.S0 + 164u)));
        c.A0 = (uint)(a.ReadU16((uint)((c.V1 + 36u))));
        c.V0 = 500u;
        // Resets the record's +90 halfword to 500. func_8001793C moves this value by 5 each call
        // and measures its distance above 500.
        a.WriteU16((uint)((c.V1 + 90u)), (ushort)(c.V0));
        // Copies the halfwords at record +36, +40 and +44 into a contiguous vector at SP+24 and
        // passes its address in A0, with A1 = 0.
        a.WriteU16((uint)(((c.SP + 24u))), (ushort)(c.A0));
        c.V0 = (uint)(a.ReadU16((uint)((c.V1 + 40u))));
        c.A1 = 0u;
        a.WriteU16((uint)(((c.SP + 26u))), (ushort)(c.V0));
        c.V0 = (uint)(a.ReadU16((uint)((c.V1 + 44u))));
        c.A0 = c.SP + 24u;
        a.WriteU16((uint)(((c.SP + 28u))), (ushort)(c.V0));
        c.RA = 2147580112u;
        MediEvil_game.func_800342B0(c, m);
        // Only the low 16 bits of the result are used. Zero skips the table lookup.
        c.V1 = (ushort)(((c.V0 & 65535u)));
        if (c.V1 == 0u) {
            c.V0 = 2148466688u;
        } else {
            c.V0 = 2148466688u;
            // A nonzero result n selects word n-1 of a pointer table that sits 7352 below the
            // constant base. For example, n = 3 reads table offset 8.
            c.V0 = c.V0 - 7352u;
            c.V1 = c.V1 - 1u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU32((uint)((c.V1 + 0u)));
            // The arguments are sign-extended: the first and third stacked components, plus the
            // halfword at +16 of the selected table entry, with A3 = 0.
            c.A0 = (uint)((short)a.ReadU16((uint)(((c.SP + 24u)))));
            c.A2 = (uint)((short)a.ReadU16((uint)(((c.SP + 28u)))));
            c.A1 = (uint)((short)a.ReadU16((uint)((c.V0 + 16u))));
            c.A3 = 0u;
            c.RA = 2147580164u;
            MediEvil_game.func_800485EC(c, m);
        }
        c.V0 = 1024u;
        // Builds the second vector at SP+16: 1024, then the low 12 bits (0..4095) of
        // func_800A43B8's result, then 0. It is passed to func_800A7C4C with A1 = record+16.
        a.WriteU16((uint)(((c.SP + 16u))), (ushort)(c.V0));
        c.RA = 2147580176u;
        MediEvil_game.func_800A43B8(c, m);
        c.A0 = c.SP + 16u;
        c.A1 = a.ReadU32((uint)((c.S0 + 164u)));
        c.V0 = ((uint)((ushort)(((c.V0 & 4095u)))));
        a.WriteU16((uint)(((c.SP + 18u))), (ushort)(c.V0));
        a.WriteU16((uint)(((c.SP + 20u))), (ushort)((uint)(0)));
        c.A1 = c.A1 + 16u;
        c.RA = 2147580204u;
        MediEvil_game.func_800A7C4C(c, m);
        c.RA = a.ReadU32((uint)(((c.SP + 36u))));
        c.S0 = a.ReadU32((uint)(((c.SP + 32u))));
        c.SP = c.SP + 40u;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001793C(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304u;
        c.V1 = 2148466688u;
        // A0 becomes the record. V1 is a global word that is stored at SP+16 on both branches; its
        // +8 word later becomes func_80017D2C's first argument.
        c.A0 = a.ReadU32((uint)((c.V0 + 164u)));
        c.V1 = a.ReadU32((uint)((c.V1 + 4294961528u)));
        // A 64-byte frame that saves RA, FP and S0-S7, since the loop below needs them across
        // calls.
        c.SP = c.SP - 64u;
        a.WriteU32((uint)(((c.SP + 60u))), (uint)(((c.RA))));
        a.WriteU32((uint)(((c.SP + 56u))), (uint)(((c.FP))));
        a.WriteU32((uint)(((c.SP + 52u))), (uint)(((c.S7))));
        a.WriteU32((uint)(((c.SP + 48u))), (uint)(((c.S6))));
        a.WriteU32((uint)(((c.SP + 44u))), (uint)(((c.S5))));
        a.WriteU32((uint)(((c.SP + 40u))), (uint)(((c.S4))));
        a.WriteU32((uint)(((c.SP + 36u))), (uint)(((c.S3))));
        a.WriteU32((uint)(((c.SP + 32u))), (uint)(((c.S2))));
        a.WriteU32((uint)(((c.SP + 28u))), (uint)(((c.S1))));
        a.WriteU32((uint)(((c.SP + 24u))), (uint)(((c.S0))));
        c.V0 = a.ReadU32((uint)((c.A0 + 12u)));
        // S5 points to a slot whose word 0 is the object handed to func_800966E8 and
        // func_80096AF4.
        c.S5 = a.ReadU32((uint)((c.A0 + 144u)));
        c.V0 = a.ReadU32((uint)((c.V0 + 40u)));
        // Bit 512 of word +40 in the object at record+12 sets the direction: if set, the +90
        // counter falls by 5; if clear, it rises by 5. The counter is stored modulo 16 bits and
        // compared as signed.
        c.V0 = ((uint)(((c.V0 & 512u))));
        if (c.V0 != 0) {
            a.WriteU32((uint)(((c.SP + 16u))), (uint)(((c.V1))));
            c.V0 = (ushort)((a.ReadU16((uint)((c.A0 + 90u)))));
            c.V0 = ((uint)((ushort)(((ushort)((c.V0 - 5u)))))); var v5 = c.V0; a.WriteU16((uint)((c.A0 + 90u)), (ushort)(v5));
            c.V0 = c.V0 << 16;
            c.V0 = ((uint)(((int)c.V0 >> 16)));
            // If the counter has been decremented to 500 or less, func_8004847C is called with A1
            // = 3.
            c.V0 = (uint)((((int)c.V0 < 501)) ? 1 : 0);
            if (c.V0 == 0u) {
                c.A3 = 528482304u;
            } else {
                c.A3 = 528482304u;
                c.A1 = 3u;
                c.RA = 2147580416u;
                MediEvil_game.func_8004847C(c, m);
                c.A3 = 528482304u;
            }
        } else {
            a.WriteU32((uint)(((c.SP + 16u))), (uint)(((c.V1))));
            c.V0 = (ushort)((a.ReadU16((uint)((c.A0 + 90u)))));
            c.V0 = ((uint)((ushort)(((ushort)((c.V0 + 5u)))))); var v4 = c.V0; a.WriteU16((uint)((c.A0 + 90u)), (ushort)(v4));
            c.V0 = c.V0 << 16;
            c.V0 = ((uint)(((int)c.V0 >> 16)));
            // If the counter has been incremented to 651 or more, bit 512 is set, so later calls
            // count down. For example, 645 to 650 keeps rising, while 650 to 655 sets the bit.
            c.V0 = (uint)((((int)c.V0 < (int)651)) ? 1 : 0);
            if (c.V0 != 0u) {
                c.A3 = 528482304u;
            } else {
                c.A3 = 528482304u;
                c.V1 = a.ReadU32((uint)((c.A0 + 12u)));
                c.V0 = a.ReadU32((uint)((c.V1 + 40u)));
                c.V0 = c.V0 | 512u;
                a.WriteU32((uint)((c.V1 + 40u)), (uint)(((c.V0))));
            }
        }
        c.A2 = a.ReadU32((uint)((c.A3 + 164u)));
        c.V1 = 3714514944u;
        c.V0 = ((uint)((short)a.ReadU16((uint)((c.A2 + 90u)))));
        c.V1 = c.V1 | 51367u;
        c.V0 = c.V0 - 500u;
        // Divides v-500 by 37 using a reciprocal multiply: take the high word, add the dividend,
        // shift right arithmetically by 5, then subtract the sign bit so the result truncates
        // toward zero. The 37 matches the 37*S3+500 product below. For example, v = 650 gives
        // 150/37 = 4, and v = 495 gives -5/37 = 0.
        long r1 = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)r1;
        c.HI = (uint)(r1 >> 32);
        // T0 is word +4 of the slot's object and T1 is byte +2 of its +8 object. Their product
        // shifted right by 16 becomes S4 inside the loop.
        c.A1 = a.ReadU32((uint)((c.S5 + 0u)));
        c.A0 = a.ReadU32((uint)((c.A1 + 8u)));
        c.T0 = a.ReadU32((uint)((c.A1 + 4u)));
        c.T1 = ((uint)(((byte)(a.ReadU8((uint)((c.A0 + 2u)))))));
        c.T2 = (uint)(c.HI);
        c.V1 = c.T2 + c.V0;
        c.V1 = ((uint)(((int)c.V1 >> 5)));
        c.V0 = ((uint)(((int)c.V0 >> 31)));
        c.S3 = c.V1 - c.V0;
        // When there is no whole step (S3 == 0), bits 4 and 8 of record byte +52 are cleared and
        // bit 16 of record word +80 is set. Otherwise the opposite happens.
        if (c.S3 == 0u) {
            c.V1 = 4294967279u;
            c.V0 = ((uint)(((byte)(a.ReadU8((uint)((c.A2 + 52u)))))));
            c.V0 = ((uint)(((byte)((c.V0 & 243u)))));
            a.WriteU8((uint)((c.A2 + 52u)), (byte)(((byte)(c.V0))));
            c.V1 = a.ReadU32((uint)((c.A3 + 164u)));
            c.V0 = a.ReadU32((uint)((c.V1 + 80u)));
            c.V0 = c.V0 | 16u;
            a.WriteU32((uint)((c.V1 + 80u)), (uint)(((c.V0))));
        } else {
            c.V1 = 4294967279u;
            c.V0 = ((uint)(((byte)(a.ReadU8((uint)((c.A2 + 52u)))))));
            c.V0 = ((uint)(((byte)((c.V0 | 12u)))));
            a.WriteU8((uint)((c.A2 + 52u)), (byte)(((byte)(c.V0))));
            c.A0 = a.ReadU32((uint)((c.A3 + 164u)));
            c.V0 = a.ReadU32((uint)((c.A0 + 80u)));
            c.V0 = c.V0 & c.V1;
            a.WriteU32((uint)((c.A0 + 80u)), (uint)(((c.V0))));
        }
        c.V1 = 528482304u;
        // (S3*9)*4 + S3 equals 37*S3, so S2 = v - (37*S3 + 500) is the remainder after the whole
        // steps. For example, v = 600 gives S3 = 2 and S2 = 600 - 574 = 26.
        c.V0 = c.S3 << 3;
        c.V0 = c.V0 + c.S3;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.S3;
        c.V1 = a.ReadU32((uint)((c.V1 + 164u)));
        c.V0 = c.V0 + 500u;
        c.A1 = ((uint)((short)a.ReadU16((uint)((c.V1 + 90u)))));
        c.A0 = a.ReadU32((uint)((c.V1 + 12u)));
        c.S2 = c.A1 - c.V0;
        c.V1 = a.ReadU32((uint)((c.A0 + 0u)));
        c.V0 = 49152u;
        // S7 is ((word 0 of the object at record+12) & 32767) + 49152, shifted right by 8, which
        // always falls between 192 and 319.
        c.V1 = ((uint)(((c.V1 & 32767u))));
        c.V1 = c.V1 + c.V0;
        // A remainder of zero or less, which includes every v below 500, becomes 1.
        if ((int)c.S2 > 0) {
            c.S7 = ((uint)(((int)c.V1 >> 8)));
        } else {
            c.S7 = ((uint)(((int)c.V1 >> 8)));
            c.S2 = 1u;
        }
        c.V0 = 3714514944u;
        c.V0 = c.V0 | 51367u;
        // Applies the same divide-by-37 to S2<<16, giving the remainder as a 16.16 fraction of one
        // step. For example, S2 = 26 gives 1703936/37 = 46052.
        c.V1 = c.S2 << 16;
        long r2 = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)r2;
        c.HI = (uint)(r2 >> 32);
        c.A1 = a.ReadU32((uint)((c.S5 + 0u)));
        c.A0 = a.ReadU32((uint)((c.A1 + 8u)));
        // S6 is byte +3 of the same +8 object. The loop visits indices 0 through S6 inclusive.
        c.S6 = ((uint)(((byte)(a.ReadU8((uint)((c.A0 + 3u)))))));
        c.T2 = (uint)(c.HI);
        c.V0 = c.T2 + c.V1;
        c.V0 = ((uint)(((int)c.V0 >> 5)));
        c.V1 = ((uint)(((int)c.V1 >> 31)));
        c.S2 = c.V0 - c.V1;
        c.V0 = c.S6 + 1u;
        // V1 is word +44 of the object. The byte written for index i lies at V1 + 41 + 48*i.
        c.V1 = a.ReadU32((uint)((c.A1 + 44u)));
        if (c.V0 == 0u) {
            c.S0 = 0u;
        } else {
            c.S0 = 0u;
            // S4 is the low word of T1*T0 shifted right by 16. FP is (S4*S2)>>16, the fractional
            // share of S4.
            long r3 = (long)(int)c.T1 * (long)(int)c.T0;
            c.LO = (uint)r3;
            c.HI = (uint)(r3 >> 32);
            c.T2 = (uint)(c.LO);
            c.S4 = ((uint)(((c.T2 >> 16))));
            long r4 = (long)(int)c.S4 * (long)(int)c.S2;
            c.LO = (uint)r4;
            c.HI = (uint)(r4 >> 32);
            c.S1 = c.V1 + 41u;
            c.T2 = (uint)(c.LO);
            c.FP = ((uint)(((c.T2 >> 16))));
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                // Each index is compared with the whole-step count S3. Indices below it get byte
                // S4 and A2 = S7. The equal index gets byte FP and A2 = (S7*S2)>>16. Indices above
                // it get A2 = 0, and byte 0 is written after the call. For example, with S3 = 2
                // and S6 = 4, indices 0 and 1 are full, index 2 is partial, and indices 3 and 4
                // are zero.
                c.V0 = (uint)(((((uint)c.S0 < (uint)c.S3)) ? 1 : 0));
                if (c.V0 == 0u) {
                    c.A1 = c.S0;
                    if (c.S0 != c.S3) {
                        long r7 = (long)(int)c.S7 * (long)(int)c.S2;
                        c.LO = (uint)r7;
                        c.HI = (uint)(r7 >> 32);
                        c.A0 = a.ReadU32((uint)((c.S5 + 0u)));
                        c.A2 = 0u;
                        c.RA = 2147580836u;
                        MediEvil_game.func_800966E8(c, m);
                        a.WriteU8((uint)(c.S1), (byte)(((byte)((uint)(0)))));
                        c.S0 = c.S0 + 1u;
                    } else {
                        long r5 = (long)(int)c.S7 * (long)(int)c.S2;
                        c.LO = (uint)r5;
                        c.HI = (uint)(r5 >> 32);
                        c.A1 = c.S0;
                        a.WriteU8((uint)(c.S1), (byte)(((byte)(c.FP))));
                        c.A0 = a.ReadU32((uint)((c.S5 + 0u)));
                        c.T2 = (uint)(c.LO);
                        c.A2 = ((uint)(((c.T2 >> 16))));
                        c.RA = 2147580816u;
                        MediEvil_game.func_800966E8(c, m);
                        c.S0 = c.S0 + 1u;
                    }
                } else {
                    c.A1 = c.S0;
                    a.WriteU8((uint)(c.S1), (byte)(((byte)(c.S4))));
                    c.A0 = a.ReadU32((uint)((c.S5 + 0u)));
                    c.A2 = c.S7;
                    c.RA = 2147580776u;
                    MediEvil_game.func_800966E8(c, m);
                    c.S0 = c.S0 + 1u;
                }
                c.V0 = c.S6 + 1u;
                c.V0 = (uint)(((((uint)c.S0 < (uint)c.V0)) ? 1 : 0));
                if (c.V0 == 0u) break;
                c.S1 = c.S1 + 48u;
            }
            c.S1 = c.S1 + 48u;
        }
        c.S0 = 528482304u;
        c.A0 = 65536u;
        c.V0 = 2148466688u;
        // func_80096AF4 runs only when bit 16 of record word +72 equals bit 0 of a global word;
        // that bit is shifted up to 16 for the comparison.
        c.V0 = a.ReadU32((uint)((c.V0 + 4294962716u)));
        c.A2 = a.ReadU32((uint)((c.S0 + 164u)));
        c.V0 = ((uint)(((c.V0 & 1u))));
        c.V1 = a.ReadU32((uint)((c.A2 + 72u)));
        c.V0 = c.V0 << 16;
        c.V1 = c.V1 & c.A0;
        if (c.V1 == c.V0) {
            c.A1 = a.ReadU32((uint)((c.S5 + 0u)));
            c.A0 = c.A2;
            c.RA = 2147580916u;
            MediEvil_game.func_80096AF4(c, m);
        }
        // The arguments for func_80017D2C are: A0 = word +8 of the global saved at SP+16; A1 =
        // record+36, whose words +0, +4 and +8 are read as a base; A2 = -5; A3 = word +4 of the
        // record's +112 object, plus 16.
        c.A2 = 4294967291u;
        c.A1 = a.ReadU32((uint)((c.S0 + 164u)));
        c.T2 = a.ReadU32((uint)(((c.SP + 16u))));
        c.V0 = a.ReadU32((uint)((c.A1 + 112u)));
        c.A1 = c.A1 + 36u;
        c.A3 = a.ReadU32((uint)((c.V0 + 4u)));
        c.A0 = a.ReadU32((uint)((c.T2 + 8u)));
        c.A3 = c.A3 + 16u;
        c.RA = 2147580952u;
        func_80017D2C(c, m);
        c.RA = a.ReadU32((uint)(((c.SP + 60u))));
        c.FP = a.ReadU32((uint)(((c.SP + 56u))));
        c.S7 = a.ReadU32((uint)(((c.SP + 52u))));
        c.S6 = a.ReadU32((uint)(((c.SP + 48u))));
        c.S5 = a.ReadU32((uint)(((c.SP + 44u))));
        c.S4 = a.ReadU32((uint)(((c.SP + 40u))));
        c.S3 = a.ReadU32((uint)(((c.SP + 36u))));
        c.S2 = a.ReadU32((uint)(((c.SP + 32u))));
        c.S1 = a.ReadU32((uint)(((c.SP + 28u))));
        c.S0 = a.ReadU32((uint)(((c.SP + 24u))));
        c.SP = c.SP + 64u;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017C48_ps(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 24u;
        a.WriteU32((uint)(((c.SP + 16u))), (uint)(((c.RA))));
        c.RA = 2147581016u;
        // Runs func_80047FC8 and then func_8004BABC, passing on whatever argument registers the
        // caller set. Only RA is kept in the 24-byte frame.
        MediEvil_game.func_80047FC8(c, m);
        c.RA = 2147581024u;
        MediEvil_game.func_8004BABC(c, m);
        c.RA = a.ReadU32((uint)(((c.SP + 16u))));
        c.SP = c.SP + 24u;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017C70(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 24u;
        a.WriteU32((uint)(((c.SP + 16u))), (uint)(((c.S0))));
        c.S0 = 528482304u;
        c.A0 = a.ReadU32((uint)((c.S0 + 164u)));
        a.WriteU32((uint)(((c.SP + 20u))), (uint)(((c.RA))));
        // V0 is the object at record+116. Nothing happens unless its signed byte +92 equals 16.
        c.V0 = a.ReadU32((uint)((c.A0 + 116u)));
        c.V1 = (uint)(((sbyte)(a.ReadU8((uint)((c.V0 + 92u))))));
        c.V0 = 16u;
        if (c.V1 == c.V0) {
            // Decrements record halfword +98. Shifting left by 16 moves bit 15 into the sign, so 0
            // going to 0xFFFF triggers a reload, while 5 going to 4 does not.
            c.V0 = (ushort)((a.ReadU16((uint)((c.A0 + 98u)))));
            c.V0 = ((uint)((ushort)(((ushort)((c.V0 - 1u)))))); var v6 = c.V0; a.WriteU16((uint)((c.A0 + 98u)), (ushort)(v6));
            c.V0 = c.V0 << 16;
            if ((int)c.V0 < 0) {
                c.RA = 2147581120u;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = a.ReadU32((uint)((c.S0 + 164u)));
                // Reloads +98 with the low 6 bits of func_800A43B8's result, giving 0..63.
                c.V0 = ((uint)((ushort)(((c.V0 & 63u)))));
                a.WriteU16((uint)((c.V1 + 98u)), (ushort)(c.V0));
                c.RA = 2147581136u;
                MediEvil_game.func_800A43B8(c, m);
                // A second result whose low two bits are both zero writes 2 to byte +32 of the
                // object; any other value writes 1.
                c.V0 = ((uint)(((c.V0 & 3u))));
                if (c.V0 == 0u) {
                    c.V0 = a.ReadU32((uint)((c.S0 + 164u)));
                    c.V1 = a.ReadU32((uint)((c.V0 + 116u)));
                    c.V0 = 2u;
                } else {
                    c.V0 = a.ReadU32((uint)((c.S0 + 164u)));
                    c.V1 = a.ReadU32((uint)((c.V0 + 116u)));
                    c.V0 = 1u;
                }
                a.WriteU8((uint)((c.V1 + 32u)), (byte)(((byte)(c.V0))));
                c.V0 = 528482304u;
                c.V0 = a.ReadU32((uint)((c.V0 + 164u)));
                c.V0 = a.ReadU32((uint)((c.V0 + 116u)));
                // Clearing byte +92 stops the countdown until that byte is set to 16 again.
                a.WriteU8((uint)((c.V0 + 92u)), (byte)((uint)(0)));
            }
        }
        c.RA = a.ReadU32((uint)(((c.SP + 20u))));
        c.S0 = a.ReadU32((uint)(((c.SP + 16u))));
        c.SP = c.SP + 24u;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017D2C(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 48u;
        a.WriteU32((uint)(((c.SP + 32u))), (uint)(((c.S4))));
        // S4 = A1 points to three base words at +0, +4 and +8. S2 = A2 is a scale factor, or a
        // divisor when negative. S5 = A3 points to the word copied into each entry. S1 is the
        // state block at word +44 of A0.
        c.S4 = c.A1;
        a.WriteU32((uint)(((c.SP + 40u))), (uint)(((c.RA))));
        a.WriteU32((uint)(((c.SP + 36u))), (uint)(((c.S5))));
        a.WriteU32((uint)(((c.SP + 28u))), (uint)(((c.S3))));
        a.WriteU32((uint)(((c.SP + 24u))), (uint)(((c.S2))));
        a.WriteU32((uint)(((c.SP + 20u))), (uint)(((c.S1))));
        a.WriteU32((uint)(((c.SP + 16u))), (uint)(((c.S0))));
        c.S1 = a.ReadU32((uint)((c.A0 + 44u)));
        c.S2 = c.A2;
        c.V0 = ((uint)((ushort)(a.ReadU16((uint)((c.S1 + 2u))))));
        c.V0 = ((uint)(((c.V0 & 2u))));
        // Nothing is written when bit 2 of state halfword +2 is set or when signed halfword +26 is
        // zero.
        if (c.V0 != 0u) {
            c.S5 = c.A3;
        } else {
            c.S5 = c.A3;
            c.V0 = ((uint)((short)a.ReadU16((uint)((c.S1 + 26u)))));
            if (c.V0 != 0u) {
                // S3 = 2 makes the loop run three times. A negative A2 is replaced by
                // func_800A43B8's result modulo -A2, with the sign of the dividend; the caller's
                // -5 gives 0..4 for a non-negative result. The guarded branch gives 0x80000000 /
                // -1 a fixed result instead of a C# overflow.
                if ((int)c.S2 >= 0) {
                    c.S3 = 2u;
                } else {
                    c.S3 = 2u;
                    c.RA = 2147581324u;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V1 = 0u - c.S2;
                    if (c.V1 != 0u) {
                        if (c.V0 != 2147483648u || c.V1 != uint.MaxValue) {
                            c.LO = (uint)((int)c.V0 / (int)c.V1);
                            c.HI = (uint)((int)c.V0 % (int)c.V1);
                        } else {
                            c.LO = 2147483648u;
                            c.HI = 0u;
                        }
                    }
                    c.S2 = (uint)(c.HI);
                }
                do {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    // The ring index at +52 selects a 40-byte entry (index*5*8) in the array at
                    // word +32. The stored index wraps to 0 when it reaches the count at +24. For
                    // example, with count 8 and index 7, the entry is at offset 280 and the stored
                    // index becomes 0.
                    c.V1 = ((uint)((ushort)(a.ReadU16((uint)((c.S1 + 52u))))));
                    c.A0 = c.V1 + 1u;
                    c.V0 = c.V1 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V1 = a.ReadU32((uint)((c.S1 + 32u)));
                    c.V0 = c.V0 << 3;
                    a.WriteU16((uint)((c.S1 + 52u)), (ushort)(((ushort)(c.A0))));
                    c.S0 = c.V1 + c.V0;
                    c.V0 = ((uint)((ushort)(a.ReadU16((uint)((c.S1 + 24u))))));
                    c.A0 = ((uint)(((c.A0 & 65535u))));
                    if (c.A0 == c.V0) {
                        a.WriteU16((uint)((c.S1 + 52u)), (ushort)((uint)(0)));
                    }
                    c.RA = 2147581400u;
                    MediEvil_game.func_800A43B8(c, m);
                    // Entry +32 = lo + r % (hi - lo), where lo and hi are halfwords +28 and +30.
                    // For example, lo 10, hi 30 and r 47 give 10 + 7 = 17.
                    c.A0 = ((uint)((ushort)(a.ReadU16((uint)((c.S1 + 28u))))));
                    c.V1 = ((uint)((ushort)(a.ReadU16((uint)((c.S1 + 30u))))));
                    c.V1 = c.V1 - c.A0;
                    if (c.V1 != 0u) {
                        if (c.V0 != 2147483648u || c.V1 != uint.MaxValue) {
                            c.LO = (uint)((int)c.V0 / (int)c.V1);
                            c.HI = (uint)((int)c.V0 % (int)c.V1);
                        } else {
                            c.LO = 2147483648u;
                            c.HI = 0u;
                        }
                    }
                    c.V1 = (uint)(c.HI);
                    c.A0 = c.A0 + c.V1;
                    a.WriteU32((uint)((c.S0 + 32u)), (uint)(((c.A0))));
                    c.RA = 2147581440u;
                    MediEvil_game.func_800A43B8(c, m);
                    // Entry words +16 and +24 get (r & 4095) - 2048, a range of -2048..2047, and
                    // +20 gets 0. func_800A4B9C receives this same address as A0 and A1.
                    c.V0 = ((uint)(((c.V0 & 4095u))));
                    c.V0 = c.V0 - 2048u;
                    a.WriteU32((uint)((c.S0 + 16u)), (uint)(((c.V0))));
                    a.WriteU32((uint)((c.S0 + 20u)), (uint)((uint)(0)));
                    c.RA = 2147581460u;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = ((uint)(((c.V0 & 4095u))));
                    c.V0 = c.V0 - 2048u;
                    c.A0 = c.S0 + 16u;
                    c.A1 = c.A0;
                    a.WriteU32((uint)((c.S0 + 24u)), (uint)(((c.V0))));
                    c.RA = 2147581484u;
                    MediEvil_game.func_800A4B9C(c, m);
                    c.V0 = a.ReadU32((uint)((c.S0 + 16u)));
                    // Word +0 = (base[0]<<16) + ((entry+16 * S2)<<4), +4 = base[1]<<16, and +8 =
                    // (base[2]<<16) + ((entry+24 * S2)<<4). The products use the words as
                    // func_800A4B9C left them.
                    long r6 = (long)(int)c.V0 * (long)(int)c.S2;
                    c.LO = (uint)r6;
                    c.HI = (uint)(r6 >> 32);
                    c.T1 = (uint)(c.LO);
                    c.V0 = a.ReadU32((uint)((c.S0 + 24u)));
                    c.V1 = a.ReadU32((uint)((c.S4 + 0u)));
                    long r7 = (long)(int)c.V0 * (long)(int)c.S2;
                    c.LO = (uint)r7;
                    c.HI = (uint)(r7 >> 32);
                    c.V1 = c.V1 << 16;
                    c.V0 = c.T1 << 4;
                    c.V1 = c.V1 + c.V0;
                    a.WriteU32((uint)((c.S0 + 0u)), (uint)(((c.V1))));
                    c.V0 = a.ReadU32((uint)((c.S4 + 4u)));
                    c.V0 = c.V0 << 16;
                    a.WriteU32((uint)((c.S0 + 4u)), (uint)(((c.V0))));
                    c.V0 = a.ReadU32((uint)((c.S4 + 8u)));
                    c.V0 = c.V0 << 16;
                    c.A0 = (uint)((c.LO));
                    c.V1 = c.A0 << 4;
                    c.V0 = c.V0 + c.V1;
                    a.WriteU32((uint)((c.S0 + 8u)), (uint)(((c.V0))));
                    c.RA = 2147581576u;
                    MediEvil_game.func_800A43B8(c, m);
                    // Each of +16, +20 and +24 is then multiplied by 64, reduced by 256, and given
                    // (r & 511) from a fresh call. For example, 100 becomes 6400 - 256 + 0..511,
                    // which is 6144..6655.
                    c.V1 = a.ReadU32((uint)((c.S0 + 16u)));
                    c.V0 = ((uint)(((c.V0 & 511u))));
                    c.V1 = c.V1 << 6;
                    c.V1 = c.V1 - 256u;
                    c.V1 = c.V1 + c.V0;
                    a.WriteU32((uint)((c.S0 + 16u)), (uint)(((c.V1))));
                    c.RA = 2147581604u;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V1 = a.ReadU32((uint)((c.S0 + 20u)));
                    c.V0 = ((uint)(((c.V0 & 511u))));
                    c.V1 = c.V1 << 6;
                    c.V1 = c.V1 - 256u;
                    c.V1 = c.V1 + c.V0;
                    a.WriteU32((uint)((c.S0 + 20u)), (uint)(((c.V1))));
                    c.RA = 2147581632u;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V1 = a.ReadU32((uint)((c.S0 + 24u)));
                    c.V0 = ((uint)(((c.V0 & 511u))));
                    c.V1 = c.V1 << 6;
                    c.V1 = c.V1 - 256u;
                    c.V1 = c.V1 + c.V0;
                    a.WriteU32((uint)((c.S0 + 24u)), (uint)(((c.V1))));
                    // Entry +36 copies the word at A3, and byte +39 gets (r & 7) + 4, a range of
                    // 4..11.
                    c.V0 = a.ReadU32((uint)((c.S5 + 0u)));
                    a.WriteU32((uint)((c.S0 + 36u)), (uint)(((c.V0))));
                    c.RA = 2147581668u;
                    MediEvil_game.func_800A43B8(c, m);
                    // The loop stops when the decremented S3, sign-extended from 16 bits, equals
                    // -1. Values 2, 1 and 0 run, and -1 ends the loop.
                    c.V1 = c.S3 - 1u;
                    c.S3 = c.V1;
                    c.V0 = ((uint)(((c.V0 & 7u))));
                    c.V0 = c.V0 + 4u;
                    c.V1 = c.V1 << 16;
                    c.V1 = ((uint)(((int)c.V1 >> 16)));
                    a.WriteU8((uint)((c.S0 + 39u)), (byte)(((byte)(c.V0))));
                    c.V0 = uint.MaxValue;
                } while (c.V1 != c.V0);
            }
        }
        c.RA = a.ReadU32((uint)(((c.SP + 40u))));
        c.S5 = a.ReadU32((uint)(((c.SP + 36u))));
        c.S4 = a.ReadU32((uint)(((c.SP + 32u))));
        c.S3 = a.ReadU32((uint)(((c.SP + 28u))));
        c.S2 = a.ReadU32((uint)(((c.SP + 24u))));
        c.S1 = a.ReadU32((uint)(((c.SP + 20u))));
        c.S0 = a.ReadU32((uint)(((c.SP + 16u))));
        c.SP = c.SP + 48u;
        return;
    }

}
