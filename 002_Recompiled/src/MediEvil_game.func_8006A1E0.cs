/*
 * When bit 20 of word +84 in the record at 528482304+164 is set, moves the state halfword at
 * offset 1696 of the gp+1384 record to 5; otherwise it leaves the state alone. It then runs the
 * same tail as func_80069FE0 and func_8006A0C4. An S4 that matches neither the state nor 8 sends
 * control to func_80069D04. Otherwise a countdown at +1684 creates, updates or drops the object
 * held at S5+1476, and several flag words are adjusted before the caller's 64-byte frame is
 * released.
 */
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;

namespace Recompiled;

public static partial class MediEvil_game
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8006A1E0(CpuContext c, IMemory m)
    {
        // Registers in c hold every intermediate value, and all memory accesses go through the
        // PSMemory cast.
        PSMemory? a = (PSMemory?)m;
        c.V0 = 528482304u;
        c.V0 = a.ReadU32((c.V0 + 164u));
        c.V0 = a.ReadU32((c.V0 + 84u));
        // Bit 20 (1048576) of word +84 is the trigger; func_8006A0C4 clears this same bit when its
        // sequence finishes.
        c.V1 = 1048576u;
        c.V0 = (c.V0 & c.V1);
        if (c.V0 != 0u) {
            c.V1 = a.ReadU32((c.GP + 1384u));
            c.V0 = 5u;
            a.WriteU16((c.V1 + 1696u), ((ushort)(c.V0)));
        }
        c.V0 = a.ReadU32((c.GP + 1384u));
        c.V0 = ((uint)(a.ReadU16((c.V0 + 1696u))));
        // With S4 equal to the state halfword (including a state of 5 set just above) or equal to
        // 8, execution continues. Otherwise it jumps to func_80069D04 and returns without the
        // frame restore.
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
        // A countdown that is already ≤0 is not decremented in memory. A0 still points at the
        // record for the later checks.
        c.A0 = a.ReadU32((c.GP + 1384u));
        c.V0 = a.ReadU32((c.A0 + 1684u));
        if (((int)c.V0 <= 0)) {
            c.V0 = (c.V0 - 1u);
        } else {
            c.V0 = (c.V0 - 1u);
            // On reaching zero or below: store the count, clear bit 13 of +1652, and release any
            // object at S5+1476 by setting bit 3 and clearing bit 0 of its +28 word before nulling
            // the pointer.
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
                // While the count stays positive and bit 13 of +1648 is clear, a missing object is
                // created through func_8002BF28 and its pointer saved. func_80080180 and
                // func_80066E28 follow, with the fifth argument passed at SP+16.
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
                // Halfwords from the record at 528482304+164 (+36, +40, +44) and from S5 (+300,
                // +304, +308) are copied into consecutive halfwords at gp+1664 and gp+1672.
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
                // The multiply-high sequence yields (count<<16)/30. A count of 3 gives 196608/30 =
                // 6553, then 6553>>7 = 51 for the halfword, and 6553+65536 = 72089 for word +108.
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
                c.V0 = ((uint)(((int)c.A0 >> 7)));
                a.WriteU16((c.V1 + 8u), ((ushort)(c.V0)));
                c.V0 = 65536u;
                c.V1 = a.ReadU32((c.A1 + 128u));
                c.V0 = (c.A0 + c.V0);
                a.WriteU32((c.V1 + 108u), c.V0);
            }
            c.A0 = a.ReadU32((c.GP + 1384u));
        }
        // Signed test: +1628 must be greater than 65536, and bits 17–24 of +1652 must be clear,
        // for func_8006CD00 to be called.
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
        // Bit 9 of the word at 2148466688−4580+8 ends up clear only if +1660 is zero and bit 20 of
        // word +80 of the +1328 object is zero.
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
        // Drop bits 16–25 of +1652 before returning.
        c.V1 = 4227792896u;
        c.V0 = a.ReadU32((c.A0 + 1652u));
        c.V1 = (c.V1 | 65535u);
        c.V0 = (c.V0 & c.V1);
        a.WriteU32((c.A0 + 1652u), c.V0);
        // Restore RA and S0–S7 from the enclosing routine's frame and release its 64 bytes.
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
