/*
 * Runs one update for the record reached through the word at A0+144, working on the CPU registers
 * in c and the memory in m. The first method writes 500 into the halfword at A0+90 when A1 is
 * below 500. It turns the amount by which another +90 halfword exceeds 500 into a count S4 and
 * sets or clears flag bits from that count. It then walks S7+1 entries of 48 bytes and calls
 * func_800966E8 for each with a full, partial or zero value. Last, it runs a three-state machine
 * kept in the record at S3: the halfword at +10 is the state, +8 is a countdown and +12 is a word.
 * The second method starts partway through, at the flag write, and repeats the rest of the steps
 * unchanged.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime;

namespace Recompiled;

public static partial class MediEvil_ps
{
    /// <summary>
    /// Inputs arrive in registers: A0 is the owner record, A1 is compared with 500 and 650, and the
    /// word at A3+164 is an object pointer. SP must point at a frame whose slots 48..84 already
    /// hold the registers that are restored on exit.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800132A4_ps(CpuContext c, IMemory m)
    {
        // m is cast to PSMemory, so any other IMemory implementation throws InvalidCastException
        // here.
        var ps = (PSMemory)m;
        c.S5 = ps.ReadU32(c.A0 + 144);
        // Every path through this block leaves V0 = (A1 < 500). The only effect of A1 being 650 or
        // more is an extra check: when the word at S3+12 equals 256, it jumps straight to the
        // state machine and skips the flag update and the entry loop.
        c.V0 = (int)c.A1 < 650 ? 1u : 0u;
        c.S3 = ps.ReadU32(c.S5 + 56);
        if (c.V0 != 0)
        {
            c.V0 = (int)c.A1 < 500 ? 1u : 0u;
        }
        else
        {
            c.V0 = (int)c.A1 < 500 ? 1u : 0u;
            c.V1 = ps.ReadU32(c.S3 + 12);
            c.V0 = 256;
            if (c.V1 == c.V0)
            {
                c.V0 = (int)c.A1 < 500 ? 1u : 0u;
                goto L_80013578;
            }
            c.V0 = (int)c.A1 < 500 ? 1u : 0u;
        }
        // When A1 was below 500, the halfword at A0+90 is written as 500; otherwise it is left
        // unchanged.
        if (c.V0 == 0)
        {
            c.V0 = 500;
        }
        else
        {
            c.V0 = 500;
            ps.WriteU16(c.A0 + 90, (ushort)c.V0);
        }
        // A2 is the word at [S5]+4 times the word at S3+12, and the low 32 bits of that product
        // are shifted right by 8. For example, 512 × 256 = 131072 → 512.
        c.A0 = ps.ReadU32(c.S5);
        c.V0 = ps.ReadU32(c.S3 + 12);
        c.A2 = ps.ReadU32(c.A0 + 4);
        long product1 = (long)(int)c.A2 * (long)(int)c.V0;
        c.LO = (uint)product1;
        c.HI = (uint)(product1 >> 32);
        c.A1 = ps.ReadU32(c.A3 + 164);
        c.V1 = 3714514944u;
        // The signed halfword at +90 of the object at A3+164 is reduced by 500. That excess is
        // multiplied by the constant in V1, the high word plus the excess is shifted right 5, and
        // the sign bit is subtracted; the result is S4.
        c.V0 = (uint)(short)ps.ReadU16(c.A1 + 90);
        c.T0 = c.LO;
        c.V1 = c.V1 | 51367;
        c.V0 -= 500;
        long product2 = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)product2;
        c.HI = (uint)(product2 >> 32);
        c.A0 = ps.ReadU32(c.A0 + 8);
        // Only the low 32 bits of the product are shifted, so any bits that overflowed into HI are
        // dropped.
        c.A2 = c.T0 >> 8;
        c.T0 = ps.ReadU8(c.A0 + 2);
        c.V1 = c.HI;
        c.V1 += c.V0;
        c.V1 = (uint)((int)c.V1 >> 5);
        c.V0 = (uint)((int)c.V0 >> 31);
        c.S4 = c.V1 - c.V0;
        // A zero result is forced to 1. V0 then records S4 < 2 as an unsigned compare, so a
        // negative S4 counts as large.
        if (c.S4 != 0)
        {
            c.V0 = c.S4 < 2 ? 1u : 0u;
            goto skip_8;
        }
        c.V0 = c.S4 < 2 ? 1u : 0u;
        c.S4 = 1;
        c.V0 = c.S4 < 2 ? 1u : 0u;
    skip_8:
        if (c.V0 == 0)
        {
            c.V1 = 0xffffffefu;
        }
        else
        {
            c.V1 = 0xffffffefu;
            c.V0 = ps.ReadU8(c.A1 + 52);
            c.V0 = c.V0 & 0xf3;
            ps.WriteU8(c.A1 + 52, (byte)c.V0);
            c.V1 = ps.ReadU32(c.A3 + 164);
            c.V0 = ps.ReadU32(c.V1 + 80);
            c.V0 = c.V0 | 0x10;
            ps.WriteU32(c.V1 + 80, c.V0);
            goto L_80013394;
        }
        c.V0 = ps.ReadU8(c.A1 + 52);
        c.V0 = c.V0 | 0xc;
        ps.WriteU8(c.A1 + 52, (byte)c.V0);
        c.A0 = ps.ReadU32(c.A3 + 164);
        c.V0 = ps.ReadU32(c.A0 + 80);
        c.V0 = c.V0 & c.V1;
        ps.WriteU32(c.A0 + 80, c.V0);
    L_80013394:
        c.V1 = 528482304u;
        c.V0 = c.S4 << 3;
        c.V0 += c.S4;
        c.V0 <<= 2;
        c.V0 += c.S4;
        c.V1 = ps.ReadU32(c.V1 + 164);
        c.V0 += 500;
        c.A1 = (uint)(short)ps.ReadU16(c.V1 + 90);
        c.A0 = ps.ReadU32(c.V1 + 12);
        c.S2 = c.A1 - c.V0;
        c.V1 = ps.ReadU32(c.A0);
        // FP takes the low 15 bits of the first word of the object at +12, adds 0xC000 and shifts
        // right 8, so it always lies between 192 and 319. For example, 0x4000 gives 0x10000 >> 8 =
        // 256.
        c.V0 = 49152;
        c.V1 = c.V1 & 32767;
        c.V1 = c.V1 + c.V0;
        // A difference of zero or less is replaced by 1, so the scaling below always starts from a
        // positive value.
        if ((int)c.S2 > 0)
        {
            c.FP = (uint)((int)c.V1 >> 8);
            goto skip_17;
        }
        c.FP = (uint)((int)c.V1 >> 8);
        c.S2 = 1;
    skip_17:
        c.V0 = 3714514944u;
        c.V0 = c.V0 | 51367;
        c.V1 = c.S2 << 16;
        long product3 = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)product3;
        c.HI = (uint)(product3 >> 32);
        // S7 is the byte at +3 of the structure at [S5]+8, so the loop visits S7+1 entries,
        // between 1 and 256. S1 starts at byte +41 of the table whose address is the word at
        // [S5]+44.
        c.A1 = ps.ReadU32(c.S5);
        c.A0 = ps.ReadU32(c.A1 + 8);
        c.S7 = ps.ReadU8(c.A0 + 3);
        c.T1 = c.HI;
        c.V0 = c.T1 + c.V1;
        c.V0 = (uint)((int)c.V0 >> 5);
        c.V1 = (uint)((int)c.V1 >> 31);
        c.S2 = c.V0 - c.V1;
        c.V0 = c.S7 + 1;
        c.V1 = ps.ReadU32(c.A1 + 44);
        if (c.V0 == 0)
        {
            c.S0 = 0;
        }
        else
        {
            c.S0 = 0;
            // S6 = (byte at [[S5]+8]+2 × A2) >> 16. The value (S6 × S2) >> 16 is stored at SP+40
            // for the entry whose index equals S4.
            long product4 = (long)(int)c.T0 * (long)(int)c.A2;
            c.LO = (uint)product4;
            c.HI = (uint)(product4 >> 32);
            c.T1 = c.LO;
            c.S6 = c.T1 >> 16;
            long product5 = (long)(int)c.S6 * (long)(int)c.S2;
            c.LO = (uint)product5;
            c.HI = (uint)(product5 >> 32);
            c.S1 = c.V1 + 41;
            c.T1 = c.LO;
            c.T1 >>= 16;
            ps.WriteU32(c.SP + 40, c.T1);
        L_80013410:
            Interrupts.Poll(c, m);
            c.V0 = c.S0 < c.S4 ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.A1 = c.S0;
                goto skip_25;
            }
            c.A1 = c.S0;
            ps.WriteU8(c.S1, (byte)c.S6);
            c.A0 = ps.ReadU32(c.S5);
            c.A2 = c.FP;
            c.RA = 0x8001345c;
            MediEvil_game.func_800966E8(c, m);
            c.S0 += 1;
            goto L_800134DC;
        skip_25:
            if (c.S0 != c.S4)
            {
                long product6 = (long)(int)c.FP * (long)(int)c.S2;
                c.LO = (uint)product6;
                c.HI = (uint)(product6 >> 32);
                goto skip_26;
            }
            long product7 = (long)(int)c.FP * (long)(int)c.S2;
            c.LO = (uint)product7;
            c.HI = (uint)(product7 >> 32);
            c.A1 = c.S0;
            c.T1 = ps.ReadU8(c.SP + 40);
            ps.WriteU8(c.S1, (byte)c.T1);
            c.A0 = ps.ReadU32(c.S5);
            c.T1 = c.LO;
            c.A2 = c.T1 >> 16;
            c.RA = 0x8001348c;
            MediEvil_game.func_800966E8(c, m);
            c.S0 += 1;
            goto L_800134DC;
        skip_26:
            c.A0 = ps.ReadU32(c.S5);
            c.A2 = 0;
            c.RA = 0x800134a0;
            MediEvil_game.func_800966E8(c, m);
            ps.WriteU8(c.S1, (byte)0);
            c.S0 += 1;
        // The loop ends once S0 reaches S7+1. S1 advances 48 bytes per entry, including one more
        // step on exit.
        L_800134DC:
            c.V0 = c.S7 + 1;
            c.V0 = c.S0 < c.V0 ? 1u : 0u;
            if (c.V0 == 0)
            {
                goto L_800134F0;
            }
            c.S1 += 48;
            goto L_80013410;
        L_800134F0:
            c.S1 += 48;
        }
        // func_80096AF4 is called with A0 = the object at fixed address + 164 and A1 = the word at
        // S5. The call happens only when bit 16 of that object's word at +72 equals bit 0 of the
        // word at the other fixed address.
        c.V0 = 528482304u;
        c.A2 = ps.ReadU32(c.V0 + 164);
        c.V0 = 2148466688u;
        c.V0 = ps.ReadU32(c.V0 - 4580);
        c.A0 = 65536;
        c.V0 = c.V0 & 1;
        c.V1 = ps.ReadU32(c.A2 + 72);
        c.V0 = c.V0 << 16;
        c.V1 = c.V1 & c.A0;
        if (c.V1 == c.V0)
        {
            c.A1 = ps.ReadU32(c.S5);
            c.A0 = c.A2;
            c.RA = 0x800134f0;
            MediEvil_game.func_80096AF4(c, m);
        }
    L_80013578:
        c.V1 = (uint)(short)ps.ReadU16(c.S3 + 10);
        if (c.V1 != 0)
        {
            c.V0 = 1;
        }
        else
        {
            // The countdown at S3+8 is decremented as 16 bits, and its sign is tested after
            // shifting it to the top. Going from 0 to 0xFFFF switches the state to 1 and returns
            // without doing anything else.
            c.V0 = 1;
            c.V0 = ps.ReadU16(c.S3 + 8);
            c.V0 -= 1;
            ps.WriteU16(c.S3 + 8, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            if ((int)c.V0 >= 0)
            {
                c.V0 = 2148466688u;
            }
            else
            {
                c.V0 = 2148466688u;
                c.V0 = 1;
                ps.WriteU16(c.S3 + 10, (ushort)c.V0);
                goto L_80013700;
            }
            // Three words are built at SP+16, +20 and +24 from the structure at +1328 of the
            // object held at the second fixed address. They are its +36 word, its +40 word minus
            // the signed halfword at +88 of its +8 object, and its +44 word. func_8003B088 gets A1
            // = SP+16, A0 = (object at first fixed address + 164) + 36, A2 = SP+32 and A3 = 1.
            c.A3 = ps.ReadU32(c.V0 - 9412);
            c.V0 = ps.ReadU32(c.A3 + 1328);
            c.V0 = ps.ReadU32(c.V0 + 36);
            ps.WriteU32(c.SP + 16, c.V0);
            c.V1 = ps.ReadU32(c.A3 + 1328);
            c.A1 = c.SP + 16;
            c.V0 = ps.ReadU32(c.V1 + 8);
            c.A2 = c.SP + 32;
            c.A0 = (uint)(short)ps.ReadU16(c.V0 + 88);
            c.V0 = ps.ReadU32(c.V1 + 40);
            c.S0 = 528482304u;
            c.V0 = c.V0 - c.A0;
            ps.WriteU32(c.SP + 20, c.V0);
            c.V0 = ps.ReadU32(c.A3 + 1328);
            c.A3 = 1;
            c.A0 = ps.ReadU32(c.S0 + 164);
            c.V0 = ps.ReadU32(c.V0 + 44);
            c.A0 = c.A0 + 36;
            ps.WriteU32(c.SP + 24, c.V0);
            c.RA = 0x80013584;
            MediEvil_game.func_8003B088(c, m);
            // func_8003BC2C is called as (current, halfword read from SP+32 or SP+34, 60) for S3+0
            // and then for S3+2. Each result replaces the current halfword.
            c.A0 = (uint)(short)ps.ReadU16(c.S3);
            c.A1 = (uint)(short)ps.ReadU16(c.SP + 32);
            c.A2 = 60;
            c.RA = 0x80013594;
            MediEvil_game.func_8003BC2C(c, m);
            c.A0 = (uint)(short)ps.ReadU16(c.S3 + 2);
            ps.WriteU16(c.S3, (ushort)c.V0);
            c.A1 = (uint)(short)ps.ReadU16(c.SP + 34);
            c.A2 = 60;
            c.RA = 0x800135a8;
            MediEvil_game.func_8003BC2C(c, m);
            // func_800A7C4C receives A0 = S3 and A1 = that object + 16. After it, the word at
            // S3+12 grows by 8; this is the only state that raises it.
            c.A1 = ps.ReadU32(c.S0 + 164);
            c.A0 = c.S3;
            ps.WriteU16(c.S3 + 2, (ushort)c.V0);
            c.A1 = c.A1 + 16;
            c.RA = 0x800135bc;
            MediEvil_game.func_800A7C4C(c, m);
            c.V0 = ps.ReadU32(c.S3 + 12);
            c.V0 += 8;
            ps.WriteU32(c.S3 + 12, c.V0);
            goto L_80013700;
        }
        if (c.V1 != c.V0)
        {
            c.V0 = 528482304u;
        }
        else
        {
            // The targets are the bytes at +16 and +17 of the structure at +12 of the object, each
            // multiplied by 16. When the halfwords at S3+0 and S3+2 both already match, the state
            // becomes 2, the countdown is set to 60 and the method returns.
            c.V0 = 528482304u;
            c.V0 = ps.ReadU32(c.V0 + 164);
            c.A0 = ps.ReadU32(c.V0 + 12);
            c.V0 = ps.ReadU8(c.A0 + 16);
            c.V1 = (uint)(short)ps.ReadU16(c.S3);
            c.V0 = c.V0 << 4;
            if (c.V1 != c.V0)
            {
                c.S0 = 528482304u;
            }
            else
            {
                c.S0 = 528482304u;
                c.V0 = ps.ReadU8(c.A0 + 17);
                c.V1 = (uint)(short)ps.ReadU16(c.S3 + 2);
                c.V0 = c.V0 << 4;
                if (c.V1 != c.V0)
                {
                    c.V0 = 2u;
                }
                else
                {
                    c.V0 = 2u;
                    ps.WriteU16(c.S3 + 10, (ushort)c.V0);
                    c.V0 = 60;
                    ps.WriteU16(c.S3 + 8, (ushort)c.V0);
                    goto L_80013700;
                }
            }
            // Otherwise both halfwords are moved toward their targets with 25 as the third
            // argument instead of 60. func_800A7C4C is called as in state 0, and control then
            // joins the shrink step below.
            c.V0 = ps.ReadU32(c.S0 + 164);
            c.V0 = ps.ReadU32(c.V0 + 12);
            c.A2 = 25;
            c.A1 = ps.ReadU8(c.V0 + 16);
            c.A0 = (uint)(short)ps.ReadU16(c.S3);
            c.A1 = c.A1 << 4;
            c.RA = 0x80013640;
            MediEvil_game.func_8003BC2C(c, m);
            c.V1 = ps.ReadU32(c.S0 + 164);
            ps.WriteU16(c.S3, (ushort)c.V0);
            c.V0 = ps.ReadU32(c.V1 + 12);
            c.A2 = 25;
            c.A1 = ps.ReadU8(c.V0 + 17);
            c.A0 = (uint)(short)ps.ReadU16(c.S3 + 2);
            c.A1 = c.A1 << 4;
            c.RA = 0x80013660;
            MediEvil_game.func_8003BC2C(c, m);
            c.A1 = ps.ReadU32(c.S0 + 164);
            c.A0 = c.S3;
            ps.WriteU16(c.S3 + 2, (ushort)c.V0);
            c.A1 = c.A1 + 16;
            c.RA = 0x80013674;
            MediEvil_game.func_800A7C4C(c, m);
            c.V0 = ps.ReadU32(c.S3 + 12);
            c.A0 = 256;
            goto L_800136E8;
        }
        // In any other state, a word at S3+12 that is zero or negative is left unchanged.
        c.V0 = ps.ReadU32(c.S3 + 12);
        if ((int)c.V0 <= 0)
        {
            c.A0 = 256;
            goto L_80013700;
        }
        c.A0 = 256;
    // This step subtracts 8 from the word at S3+12 using a signed compare, and any result below
    // 256 is replaced by 256. For example, 300 becomes 292, while 260 gives 252 and is stored as
    // 256.
    L_800136E8:
        c.V1 = c.V0 - 8;
        c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
        if (c.V0 == 0)
        {
            c.A0 = c.V1;
        }
        ps.WriteU32(c.S3 + 12, c.A0);
    L_80013700:
        c.RA = ps.ReadU32(c.SP + 84);
        c.FP = ps.ReadU32(c.SP + 80);
        c.S7 = ps.ReadU32(c.SP + 76);
        c.S6 = ps.ReadU32(c.SP + 72);
        c.S5 = ps.ReadU32(c.SP + 68);
        c.S4 = ps.ReadU32(c.SP + 64);
        c.S3 = ps.ReadU32(c.SP + 60);
        c.S2 = ps.ReadU32(c.SP + 56);
        c.S1 = ps.ReadU32(c.SP + 52);
        c.S0 = ps.ReadU32(c.SP + 48);
        c.SP += 88;
        return;
    }
    /// <summary>
    /// Enters at the step that ANDs the word at A0+80 with a mask. V0 must hold the word read from
    /// A0+80 and V1 the mask. S3, S4, S5, T0, A2 and SP must hold the values the first method
    /// computes before that step.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013384_ps(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        c.V0 &= c.V1;
        ps.WriteU32(c.A0 + 80, c.V0);
        c.V1 = 528482304u;
        // This is the same S4×37 + 500 offset. For S4 = 1: 8, +1 = 9, <<2 = 36, +1 = 37, +500 =
        // 537.
        c.V0 = c.S4 << 3;
        c.V0 += c.S4;
        c.V0 <<= 2;
        c.V0 += c.S4;
        c.V1 = ps.ReadU32(c.V1 + 164);
        c.V0 += 500;
        c.A1 = (uint)(short)ps.ReadU16(c.V1 + 90);
        c.A0 = ps.ReadU32(c.V1 + 12);
        c.S2 = c.A1 - c.V0;
        c.V1 = ps.ReadU32(c.A0);
        c.V0 = 49152;
        c.V1 = c.V1 & 32767;
        c.V1 = c.V1 + c.V0;
        if ((int)c.S2 > 0)
        {
            c.FP = (uint)((int)c.V1 >> 8);
            goto skip_15;
        }
        // A difference of zero or less again becomes 1 before scaling.
        c.FP = (uint)((int)c.V1 >> 8);
        c.S2 = 1;
    skip_15:
        c.V0 = 3714514944u;
        c.V0 = c.V0 | 51367;
        c.V1 = c.S2 << 16;
        long product1 = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)product1;
        c.HI = (uint)(product1 >> 32);
        c.A1 = ps.ReadU32(c.S5);
        c.A0 = ps.ReadU32(c.A1 + 8);
        c.S7 = ps.ReadU8(c.A0 + 3);
        c.T1 = c.HI;
        c.V0 = c.T1 + c.V1;
        c.V0 = (uint)((int)c.V0 >> 5);
        c.V1 = (uint)((int)c.V1 >> 31);
        c.S2 = c.V0 - c.V1;
        c.V0 = c.S7 + 1;
        c.V1 = ps.ReadU32(c.A1 + 44);
        if (c.V0 == 0)
        {
            c.S0 = 0;
        }
        else
        {
            c.S0 = 0;
            // T0 and A2 are used exactly as received here, so whatever the caller leaves in them
            // sets every entry's value S6.
            long product2 = (long)(int)c.T0 * (long)(int)c.A2;
            c.LO = (uint)product2;
            c.HI = (uint)(product2 >> 32);
            c.T1 = c.LO;
            c.S6 = c.T1 >> 16;
            long product3 = (long)(int)c.S6 * (long)(int)c.S2;
            c.LO = (uint)product3;
            c.HI = (uint)(product3 >> 32);
            c.S1 = c.V1 + 41;
            c.T1 = c.LO;
            c.T1 >>= 16;
            // SP+40 is written just before the loop and read inside it, so it must lie within the
            // caller's 88-byte frame.
            ps.WriteU32(c.SP + 40, c.T1);
        L_80013410:
            Interrupts.Poll(c, m);
            c.V0 = c.S0 < c.S4 ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.A1 = c.S0;
                goto skip_22;
            }
            c.A1 = c.S0;
            ps.WriteU8(c.S1, (byte)c.S6);
            c.A0 = ps.ReadU32(c.S5);
            c.A2 = c.FP;
            c.RA = 0x8001345c;
            MediEvil_game.func_800966E8(c, m);
            c.S0 += 1;
            goto L_800134DC;
        skip_22:
            if (c.S0 != c.S4)
            {
                long product4 = (long)(int)c.FP * (long)(int)c.S2;
                c.LO = (uint)product4;
                c.HI = (uint)(product4 >> 32);
                goto skip_23;
            }
            long product5 = (long)(int)c.FP * (long)(int)c.S2;
            c.LO = (uint)product5;
            c.HI = (uint)(product5 >> 32);
            c.A1 = c.S0;
            c.T1 = ps.ReadU8(c.SP + 40);
            ps.WriteU8(c.S1, (byte)c.T1);
            c.A0 = ps.ReadU32(c.S5);
            c.T1 = c.LO;
            c.A2 = c.T1 >> 16;
            c.RA = 0x8001348c;
            MediEvil_game.func_800966E8(c, m);
            c.S0 += 1;
            goto L_800134DC;
        skip_23:
            c.A0 = ps.ReadU32(c.S5);
            c.A2 = 0;
            c.RA = 0x800134a0;
            MediEvil_game.func_800966E8(c, m);
            ps.WriteU8(c.S1, (byte)0);
            c.S0 += 1;
        L_800134DC:
            c.V0 = c.S7 + 1;
            c.V0 = c.S0 < c.V0 ? 1u : 0u;
            if (c.V0 == 0)
            {
                goto L_800134F0;
            }
            c.S1 += 48;
            goto L_80013410;
        L_800134F0:
            c.S1 += 48;
        }
        c.V0 = 528482304u;
        c.A2 = ps.ReadU32(c.V0 + 164);
        c.V0 = 2148466688u;
        c.V0 = ps.ReadU32(c.V0 - 4580);
        c.A0 = 65536;
        c.V0 = c.V0 & 1;
        c.V1 = ps.ReadU32(c.A2 + 72);
        c.V0 = c.V0 << 16;
        c.V1 = c.V1 & c.A0;
        // Same condition as before: bit 16 of the word at +72 must equal bit 0 of the word at the
        // fixed address.
        if (c.V1 == c.V0)
        {
            c.A1 = ps.ReadU32(c.S5);
            c.A0 = c.A2;
            c.RA = 0x800134f0;
            MediEvil_game.func_80096AF4(c, m);
        }
        // The state machine is reached here only by falling through. This entry point has no path
        // that skips the entry loop.
        c.V1 = (uint)(short)ps.ReadU16(c.S3 + 10);
        if (c.V1 != 0)
        {
            c.V0 = 1;
        }
        else
        {
            c.V0 = 1;
            c.V0 = ps.ReadU16(c.S3 + 8);
            c.V0 -= 1;
            ps.WriteU16(c.S3 + 8, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            if ((int)c.V0 >= 0)
            {
                c.V0 = 2148466688u;
            }
            else
            {
                c.V0 = 2148466688u;
                c.V0 = 1;
                // The countdown has wrapped below zero: state 1 is set and the method returns.
                ps.WriteU16(c.S3 + 10, (ushort)c.V0);
                goto L_80013700;
            }
            c.A3 = ps.ReadU32(c.V0 - 9412);
            c.V0 = ps.ReadU32(c.A3 + 1328);
            c.V0 = ps.ReadU32(c.V0 + 36);
            ps.WriteU32(c.SP + 16, c.V0);
            c.V1 = ps.ReadU32(c.A3 + 1328);
            c.A1 = c.SP + 16;
            c.V0 = ps.ReadU32(c.V1 + 8);
            c.A2 = c.SP + 32;
            c.A0 = (uint)(short)ps.ReadU16(c.V0 + 88);
            c.V0 = ps.ReadU32(c.V1 + 40);
            c.S0 = 528482304u;
            c.V0 = c.V0 - c.A0;
            ps.WriteU32(c.SP + 20, c.V0);
            c.V0 = ps.ReadU32(c.A3 + 1328);
            c.A3 = 1;
            c.A0 = ps.ReadU32(c.S0 + 164);
            c.V0 = ps.ReadU32(c.V0 + 44);
            c.A0 = c.A0 + 36;
            ps.WriteU32(c.SP + 24, c.V0);
            c.RA = 0x80013584;
            MediEvil_game.func_8003B088(c, m);
            c.A0 = (uint)(short)ps.ReadU16(c.S3);
            c.A1 = (uint)(short)ps.ReadU16(c.SP + 32);
            c.A2 = 60;
            c.RA = 0x80013594;
            MediEvil_game.func_8003BC2C(c, m);
            c.A0 = (uint)(short)ps.ReadU16(c.S3 + 2);
            ps.WriteU16(c.S3, (ushort)c.V0);
            c.A1 = (uint)(short)ps.ReadU16(c.SP + 34);
            c.A2 = 60;
            c.RA = 0x800135a8;
            MediEvil_game.func_8003BC2C(c, m);
            c.A1 = ps.ReadU32(c.S0 + 164);
            c.A0 = c.S3;
            ps.WriteU16(c.S3 + 2, (ushort)c.V0);
            c.A1 = c.A1 + 16;
            c.RA = 0x800135bc;
            MediEvil_game.func_800A7C4C(c, m);
            c.V0 = ps.ReadU32(c.S3 + 12);
            // State 0 raises S3+12 by 8 with no upper bound.
            c.V0 += 8;
            ps.WriteU32(c.S3 + 12, c.V0);
            goto L_80013700;
        }
        if (c.V1 != c.V0)
        {
            c.V0 = 528482304u;
        }
        else
        {
            c.V0 = 528482304u;
            c.V0 = ps.ReadU32(c.V0 + 164);
            c.A0 = ps.ReadU32(c.V0 + 12);
            c.V0 = ps.ReadU8(c.A0 + 16);
            c.V1 = (uint)(short)ps.ReadU16(c.S3);
            c.V0 = c.V0 << 4;
            if (c.V1 != c.V0)
            {
                c.S0 = 528482304u;
            }
            else
            {
                c.S0 = 528482304u;
                c.V0 = ps.ReadU8(c.A0 + 17);
                c.V1 = (uint)(short)ps.ReadU16(c.S3 + 2);
                c.V0 = c.V0 << 4;
                if (c.V1 != c.V0)
                {
                    c.V0 = 2u;
                }
                else
                {
                    // Both targets are reached: state 2 starts with a countdown of 60.
                    c.V0 = 2u;
                    ps.WriteU16(c.S3 + 10, (ushort)c.V0);
                    c.V0 = 60;
                    ps.WriteU16(c.S3 + 8, (ushort)c.V0);
                    goto L_80013700;
                }
            }
            c.V0 = ps.ReadU32(c.S0 + 164);
            c.V0 = ps.ReadU32(c.V0 + 12);
            c.A2 = 25;
            c.A1 = ps.ReadU8(c.V0 + 16);
            c.A0 = (uint)(short)ps.ReadU16(c.S3);
            c.A1 = c.A1 << 4;
            c.RA = 0x80013640;
            MediEvil_game.func_8003BC2C(c, m);
            c.V1 = ps.ReadU32(c.S0 + 164);
            ps.WriteU16(c.S3, (ushort)c.V0);
            c.V0 = ps.ReadU32(c.V1 + 12);
            c.A2 = 25;
            c.A1 = ps.ReadU8(c.V0 + 17);
            c.A0 = (uint)(short)ps.ReadU16(c.S3 + 2);
            c.A1 = c.A1 << 4;
            c.RA = 0x80013660;
            MediEvil_game.func_8003BC2C(c, m);
            c.A1 = ps.ReadU32(c.S0 + 164);
            c.A0 = c.S3;
            ps.WriteU16(c.S3 + 2, (ushort)c.V0);
            c.A1 = c.A1 + 16;
            c.RA = 0x80013674;
            MediEvil_game.func_800A7C4C(c, m);
            c.V0 = ps.ReadU32(c.S3 + 12);
            c.A0 = 256;
            goto L_800136E8;
        }
        c.V0 = ps.ReadU32(c.S3 + 12);
        if ((int)c.V0 <= 0)
        {
            c.A0 = 256;
            goto L_80013700;
        }
        c.A0 = 256;
    L_800136E8:
        c.V1 = c.V0 - 8;
        c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
        if (c.V0 == 0)
        {
            c.A0 = c.V1;
        }
        ps.WriteU32(c.S3 + 12, c.A0);
    L_80013700:
        c.RA = ps.ReadU32(c.SP + 84);
        c.FP = ps.ReadU32(c.SP + 80);
        c.S7 = ps.ReadU32(c.SP + 76);
        c.S6 = ps.ReadU32(c.SP + 72);
        c.S5 = ps.ReadU32(c.SP + 68);
        c.S4 = ps.ReadU32(c.SP + 64);
        c.S3 = ps.ReadU32(c.SP + 60);
        c.S2 = ps.ReadU32(c.SP + 56);
        c.S1 = ps.ReadU32(c.SP + 52);
        c.S0 = ps.ReadU32(c.SP + 48);
        c.SP += 88;
        return;
    }
}
