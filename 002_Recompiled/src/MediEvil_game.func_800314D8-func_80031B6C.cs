/*
 * Four routines that work on a MIPS-style register context against PSMemory. Each takes arguments
 * in A0–A3, returns in V0, and saves RA and the S registers it uses in a stack frame that it pops
 * before returning. func_80031B04 is a leaf lookup that reports whether a (16-bit id, signed
 * 16-bit value) pair appears in a -1-terminated table of 8-byte entries. func_80031B6C runs the id
 * and value of every entry in two circular lists, one null-terminated list and one array of
 * 64-byte records through that lookup, and sets or clears flags on each match. func_80031A94
 * clears the lowest bit of a word in each object returned for a -1-terminated key list.
 * func_800314D8 adjusts a record reached through GP, then either takes a short path or runs a
 * fixed-point move-and-test loop of at most two passes, and sets flag bits in the word at offset
 * 20 of the record at GP+1136.
 */
using System.Runtime.CompilerServices;

using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
public static partial class MediEvil_game
{
    /// <summary>
    /// Takes no arguments beyond GP-based pointers and returns nothing in V0; its effects are
    /// writes to the records at GP+1136, at the object behind GP+1156, and at the stack frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800314D8(CpuContext c, IMemory m)
    {
        // Every access goes through PSMemory's sized reads and writes; the cast throws if m is any
        // other IMemory implementation.
        var a = (PSMemory)m;
        c.A1 = a.ReadU32((c.GP + 1376));
        c.V0 = a.ReadU32((c.GP + 1156));
        // The 104-byte frame keeps RA and S0–S3 at 80–96; offsets 16–72 hold the scratch vectors
        // used below.
        c.SP = c.SP - 104;
        a.WriteU32((c.SP + 96), c.RA);
        a.WriteU32((c.SP + 92), c.S3);
        a.WriteU32((c.SP + 88), c.S2);
        a.WriteU32((c.SP + 84), c.S1);
        a.WriteU32((c.SP + 80), c.S0);
        // The word at offset 44 of the GP+1136 record becomes the word at object+40 minus the
        // signed halfword at offset 88 of the record at object+8.
        c.V1 = a.ReadU32((c.A1 + 8));
        c.S1 = a.ReadU32((c.V0 + 12));
        c.V0 = a.ReadU32((c.A1 + 40));
        c.A0 = (uint)(short)a.ReadU16((c.V1 + 88));
        c.V1 = a.ReadU32((c.GP + 1136));
        c.V0 = c.V0 - c.A0;
        a.WriteU32((c.V1 + 44), c.V0);
        // Halfwords at S1+8, +12 and +16 are copied to SP+40, 42 and 44 so the loop can restore
        // them later; S0 and S3 start at zero.
        c.V0 = a.ReadU16((c.S1 + 8));
        c.S0 = 0;
        a.WriteU16((c.SP + 40), (ushort)(c.V0 & 0xFFFF));
        c.V0 = a.ReadU16((c.S1 + 12));
        c.S3 = 0;
        a.WriteU16((c.SP + 42), (ushort)(c.V0 & 0xFFFF));
        c.V0 = 2148335616u;
        // A fixed base minus 8852 gives a record whose signed halfwords at +68, +100, +4 and +36
        // choose the two adjustments below.
        c.A0 = c.V0 - 8852;
        c.V0 = a.ReadU16((c.S1 + 16));
        c.V1 = (uint)(short)a.ReadU16((c.A0 + 68));
        c.A1 = c.S0;
        // A positive halfword at +68 takes priority over the one at +100; in that case A1 becomes
        // -1024 and A0 becomes a negative step.
        if ((int)c.V1 <= 0)
        {
            a.WriteU16((c.SP + 44), (ushort)(c.V0 & 0xFFFF));
        }
        else
        {
            a.WriteU16((c.SP + 44), (ushort)(c.V0 & 0xFFFF));
            c.A1 = 4294966272u;
            // V0 is the negated low 16 bits of 2*V1; the test is true when 2*V1 exceeds 23, so A0
            // = -max(2*V1, 24), e.g. V1=5 gives -24 and V1=20 gives -40.
            c.V0 = unchecked(c.V1 << 17);
            c.V0 = unchecked((uint)((int)c.V0 >> 16));
            c.V0 = unchecked(0 - c.V0);
            c.V0 = ((int)c.V0 < -23) ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.A0 = unchecked(c.V1 << 1);
            }
            else
            {
                c.A0 = unchecked(c.V1 << 1);
                c.V0 = unchecked(0 - c.A0);
                goto L0;
            }
            c.V0 = 4294967272u;
            L0:
            c.A0 = c.V0;
            goto L1;
        }
        // With +68 not positive, +100 is used: a non-positive value goes to A0 unchanged with A1
        // left at 0, otherwise A1 = 1024 and A0 = max(2*V0, 24).
        c.V0 = (uint)(short)a.ReadU16((c.A0 + 100));
        if ((int)c.V0 <= 0)
        {
            c.A0 = c.V0;
        }
        else
        {
            c.A0 = c.V0;
            c.A0 = unchecked(c.V0 << 1);
            c.V0 = unchecked(c.V0 << 17);
            c.V0 = unchecked((uint)((int)c.V0 >> 16));
            c.V0 = ((int)c.V0 < 24) ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.A1 = 1024;
            }
            else
            {
                c.A1 = 1024;
                c.A0 = 24;
            }
        }
        L1:
        c.V0 = 2148335616u;
        // The same record supplies the second step, S2, and its partner S0.
        c.V0 = c.V0 - 8852;
        c.V1 = (uint)(short)a.ReadU16((c.V0 + 4));
        if ((int)c.V1 > 0)
        {
            // V1 becomes 3*V1; if that exceeds 11, S2 = -3*V1, otherwise S2 = -12, e.g. 2 gives
            // -12 and 7 gives -21; S0 is -682 either way.
            c.V0 = unchecked(c.V1 << 1);
            c.V1 = unchecked(c.V0 + c.V1);
            c.V0 = unchecked(c.V1 << 16);
            c.V0 = unchecked((uint)((int)c.V0 >> 16));
            c.V0 = unchecked(0 - c.V0);
            c.V0 = ((int)c.V0 < -11) ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.S0 = 4294966614u;
            }
            else
            {
                c.S0 = 4294966614u;
                c.V0 = unchecked(0 - c.V1);
                goto L2;
            }
            c.V0 = 4294967284u;
            L2:
            c.S2 = c.V0;
        }
        else
        {
            // With +4 not positive, +36 is used: a non-positive value becomes S2 directly with S0
            // left at 0, otherwise S0 = 340 and S2 = max(3*V1, 12).
            c.V1 = (uint)(short)a.ReadU16((c.V0 + 36));
            if ((int)c.V1 <= 0)
            {
                c.S2 = c.V1;
            }
            else
            {
                c.S2 = c.V1;
                c.V0 = unchecked(c.V1 << 1);
                c.V0 = unchecked(c.V0 + c.V1);
                c.S2 = c.V0;
                c.V0 = unchecked(c.V0 << 16);
                c.V0 = unchecked((uint)((int)c.V0 >> 16));
                c.V0 = ((int)c.V0 < 12) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.S0 = 340;
                }
                else
                {
                    c.S0 = 340;
                    c.S2 = 12;
                }
            }
        }
        // Only a nonzero low-16-bit A0 triggers func_8005C7B0, called with the word at S1+12, the
        // sign-extended A1 and A2; its V0 replaces that word.
        c.V0 = unchecked(c.A0 << 16);
        c.A2 = unchecked((uint)((int)c.V0 >> 16));
        if (c.A2 == 0)
        {
            c.V0 = unchecked(c.S2 << 16);
        }
        else
        {
            c.V0 = unchecked(c.S2 << 16);
            c.A1 = unchecked(c.A1 << 16);
            c.A0 = a.ReadU32((c.S1 + 12));
            c.A1 = unchecked((uint)((int)c.A1 >> 16));
            c.RA = 2147685956u;
            func_8005C7B0(c, m);
            a.WriteU32((c.S1 + 12), c.V0);
            c.V0 = unchecked(c.S2 << 16);
        }
        // The same pattern applies S2 with S0 to the word at S1+8.
        c.A2 = unchecked((uint)((int)c.V0 >> 16));
        if (c.A2 == 0)
        {
            c.V0 = 2148466688u;
        }
        else
        {
            c.V0 = 2148466688u;
            c.A1 = unchecked(c.S0 << 16);
            c.A0 = a.ReadU32((c.S1 + 8));
            c.A1 = unchecked((uint)((int)c.A1 >> 16));
            c.RA = 2147685992u;
            func_8005C7B0(c, m);
            a.WriteU32((c.S1 + 8), c.V0);
            c.V0 = 2148466688u;
        }
        // The loop path at L3 needs every bit of mask 167772160 set here, the GP+1376 object equal
        // to the word at offset 1328 of the GP+1384 record, none of the bits of 389 set in the
        // word at the fixed address minus 4572, and a zero halfword at object+96.
        c.V0 = a.ReadU32((c.V0 + 6444));
        c.V1 = 167772160;
        c.V0 = c.V0 & c.V1;
        if (c.V0 == c.V1)
        {
            c.V0 = a.ReadU32((c.GP + 1384));
            c.V1 = a.ReadU32((c.GP + 1376));
            c.V0 = a.ReadU32((c.V0 + 1328));
            if (c.V1 != c.V0)
            {
                c.V0 = 2148466688u;
            }
            else
            {
                c.V0 = 2148466688u;
                c.V0 = a.ReadU32(c.V0 - 4572);
                c.V0 = c.V0 & 389;
                if (c.V0 == 0)
                {
                    c.V0 = a.ReadU16((c.V1 + 96));
                    if (c.V0 == 0)
                    {
                        goto L3;
                    }
                }
            }
        }
        // Unless bit 268435456 is set at object+80, the three signed halfwords at 256–260 of the
        // GP+1136 record are copied into its words at 24, 28 and 32.
        c.V0 = a.ReadU32((c.GP + 1376));
        c.V0 = a.ReadU32((c.V0 + 80));
        c.V1 = 268435456;
        c.V0 = c.V0 & c.V1;
        if (c.V0 == 0)
        {
            c.V0 = a.ReadU32((c.GP + 1136));
            c.V1 = (uint)(short)a.ReadU16((c.V0 + 256));
            c.A0 = (uint)(short)a.ReadU16((c.V0 + 258));
            c.A1 = (uint)(short)a.ReadU16((c.V0 + 260));
            a.WriteU32((c.V0 + 24), c.V1);
            a.WriteU32((c.V0 + 28), c.A0);
            a.WriteU32((c.V0 + 32), c.A1);
        }
        c.A0 = a.ReadU32((c.GP + 1376));
        c.V0 = a.ReadU32((c.A0 + 8));
        c.A1 = a.ReadU32((c.GP + 1136));
        c.V1 = a.ReadU16((c.V0 + 88));
        c.V0 = a.ReadU32((c.A1 + 20));
        c.A0 = a.ReadU32((c.A0 + 40));
        // Bit 128 of the word at offset 20 is set on this path too.
        c.V0 = c.V0 | 128;
        c.V1 = unchecked(c.V1 << 16);
        // The halfword is sign-extended and shifted right by 2, then tripled, so a halfword of 40
        // gives 10 and subtracts 30 from the word at object+40.
        c.V1 = unchecked((uint)((int)c.V1 >> 18));
        a.WriteU32((c.A1 + 20), c.V0);
        c.V0 = unchecked(c.V1 << 1);
        c.V0 = unchecked(c.V0 + c.V1);
        c.A0 = unchecked(c.A0 - c.V0);
        a.WriteU32((c.A1 + 44), c.A0);
        // The short path skips both the loop and the bit-4 flag set at L4.
        goto L5;
        L3:
        c.V0 = a.ReadU16((c.S1 + 8));
        c.V1 = a.ReadU32((c.GP + 1136));
        a.WriteU16((c.SP + 16), (ushort)(c.V0 & 0xFFFF));
        c.V0 = a.ReadU16((c.S1 + 12));
        a.WriteU16((c.SP + 18), (ushort)(c.V0 & 0xFFFF));
        c.V0 = a.ReadU16((c.S1 + 16));
        a.WriteU16((c.SP + 20), (ushort)(c.V0 & 0xFFFF));
        c.V0 = a.ReadU32((c.V1 + 40));
        c.A1 = a.ReadU16((c.S1 + 0));
        c.A0 = a.ReadU16((c.S1 + 4));
        a.WriteU32((c.SP + 48), c.V0);
        c.V0 = a.ReadU32((c.V1 + 44));
        a.WriteU32((c.SP + 52), c.V0);
        c.V0 = a.ReadU32((c.V1 + 48));
        // S2 is the sum of the halfwords at S1+0 and S1+4, used as the length of the probe vector.
        c.S2 = c.A1 + c.A0;
        a.WriteU32((c.SP + 56), c.V0);
        // Each pass ends in exactly one of three ways: a miss jumps to L4, a second hit breaks, or
        // a first hit restores the snapshot and repeats, so there are at most two passes.
        while (true)
        {
            // Pending interrupts are polled once per pass.
            Interrupts.Poll(c, m);
            c.A0 = c.SP + 16;
            c.S0 = 528482304;
            // S0 is a fixed scratch address passed to the transform helpers.
            c.S0 = c.S0 + 96;
            c.V0 = a.ReadU32((c.GP + 1376));
            c.A1 = c.S0;
            c.V0 = a.ReadU32((c.V0 + 128));
            c.V1 = a.ReadU16((c.SP + 18));
            // Each pass adds the halfword at offset 66 of the record at object+128 to the middle
            // component at SP+18, so the second pass adds it again on top of the restored value.
            c.A2 = a.ReadU16((c.V0 + 66));
            c.V0 = unchecked(c.S2 << 16);
            c.V0 = unchecked((uint)((int)c.V0 >> 16));
            // The probe vector at SP+24 starts as (0, 0, S2 sign-extended to 16 bits).
            a.WriteU32((c.SP + 24), 0);
            a.WriteU32((c.SP + 28), 0);
            a.WriteU32((c.SP + 32), c.V0);
            c.V1 = c.V1 + c.A2;
            a.WriteU16((c.SP + 18), (ushort)(c.V1 & 0xFFFF));
            c.RA = 2147686344u;
            // func_800A7C4C receives the angle vector and the scratch address; the two following
            // calls receive SP+24 as their vector arguments, and the code then reads the words
            // there as the rotated probe.
            func_800A7C4C(c, m);
            c.A0 = c.S0;
            c.S0 = c.SP + 24;
            c.A1 = c.S0;
            c.A2 = c.S0;
            c.RA = 2147686364u;
            func_800A65F8(c, m);
            c.A0 = c.S0;
            c.A1 = c.A0;
            c.RA = 2147686376u;
            func_800A4B9C(c, m);
            c.V1 = a.ReadU32((c.SP + 24));
            c.V0 = a.ReadU32((c.S1 + 0));
            {
                // Products are taken in 64 bits and only the low word is kept, then shifted right
                // by 12, so 4096 means 1.0, e.g. 2048 times 100 gives 50.
                var _a = (long)((int)c.V1) * (long)((int)c.V0);
                c.LO = (uint)_a;
                c.HI = (uint)(_a >> 32);
            }
            c.T0 = a.ReadU32((c.GP + 1136));
            c.V0 = a.ReadU32((c.SP + 48));
            c.T7 = c.LO;
            c.V1 = unchecked((uint)((int)c.T7 >> 12));
            c.V0 = c.V0 - c.V1;
            // Words 24–32 of the record become base minus the probe scaled by the word at S1+0.
            a.WriteU32((c.T0 + 24), c.V0);
            c.V1 = a.ReadU32((c.SP + 28));
            c.V0 = a.ReadU32((c.S1 + 0));
            {
                var _b = (long)((int)c.V1) * (long)((int)c.V0);
                c.LO = (uint)_b;
                c.HI = (uint)(_b >> 32);
            }
            c.V0 = a.ReadU32((c.SP + 52));
            c.T7 = c.LO;
            c.V1 = unchecked((uint)((int)c.T7 >> 12));
            c.V0 = c.V0 - c.V1;
            a.WriteU32((c.T0 + 28), c.V0);
            c.V1 = a.ReadU32((c.SP + 32));
            c.V0 = a.ReadU32((c.S1 + 0));
            {
                var _c = (long)((int)c.V1) * (long)((int)c.V0);
                c.LO = (uint)_c;
                c.HI = (uint)(_c >> 32);
            }
            c.V0 = a.ReadU32((c.SP + 56));
            c.T7 = c.LO;
            c.V1 = unchecked((uint)((int)c.T7 >> 12));
            c.V0 = c.V0 - c.V1;
            a.WriteU32((c.T0 + 32), c.V0);
            c.V1 = a.ReadU32((c.SP + 24));
            c.V0 = a.ReadU32((c.S1 + 4));
            {
                var _d = (long)((int)c.V1) * (long)((int)c.V0);
                c.LO = (uint)_d;
                c.HI = (uint)(_d >> 32);
            }
            c.V0 = a.ReadU32((c.SP + 48));
            c.T7 = c.LO;
            c.V1 = unchecked((uint)((int)c.T7 >> 12));
            c.V0 = c.V0 + c.V1;
            // Words 40–48 become base plus the probe scaled by the word at S1+4, giving a segment
            // that runs through the base point.
            a.WriteU32((c.T0 + 40), c.V0);
            c.V1 = a.ReadU32((c.SP + 28));
            c.V0 = a.ReadU32((c.S1 + 4));
            {
                var _e = (long)((int)c.V1) * (long)((int)c.V0);
                c.LO = (uint)_e;
                c.HI = (uint)(_e >> 32);
            }
            c.V0 = a.ReadU32((c.SP + 52));
            c.T7 = c.LO;
            c.V1 = unchecked((uint)((int)c.T7 >> 12));
            c.V0 = c.V0 + c.V1;
            a.WriteU32((c.T0 + 44), c.V0);
            c.V1 = a.ReadU32((c.SP + 32));
            c.V0 = a.ReadU32((c.S1 + 4));
            {
                var _f = (long)((int)c.V1) * (long)((int)c.V0);
                c.LO = (uint)_f;
                c.HI = (uint)(_f >> 32);
            }
            c.A0 = c.SP + 48;
            c.A2 = c.SP + 64;
            // func_80049420 is given the base at SP+48, the far point at record+40, the output
            // buffer at SP+64 and mode 9.
            c.A3 = 9;
            c.A1 = c.T0 + 40;
            c.V0 = a.ReadU32((c.SP + 56));
            c.T7 = c.LO;
            c.V1 = unchecked((uint)((int)c.T7 >> 12));
            c.V0 = c.V0 + c.V1;
            a.WriteU32((c.T0 + 48), c.V0);
            c.RA = 2147686616u;
            // On a nonzero result, the output point minus the base is stored back at SP+64–72 as a
            // difference vector.
            func_80049420(c, m);
            if (c.V0 == 0)
            {
                c.A2 = 65536;
            }
            else
            {
                c.A2 = 65536;
                c.A3 = a.ReadU32((c.SP + 24));
                {
                    var _g = (long)((int)c.A3) * (long)((int)c.A3);
                    c.LO = (uint)_g;
                    c.HI = (uint)(_g >> 32);
                }
                c.T6 = c.LO;
                c.T0 = a.ReadU32((c.SP + 28));
                {
                    var _h = (long)((int)c.T0) * (long)((int)c.T0);
                    c.LO = (uint)_h;
                    c.HI = (uint)(_h >> 32);
                }
                c.V1 = a.ReadU32((c.SP + 64));
                c.T1 = a.ReadU32((c.SP + 32));
                c.T4 = c.LO;
                c.V0 = a.ReadU32((c.SP + 48));
                c.A0 = a.ReadU32((c.SP + 68));
                {
                    var _i = (long)((int)c.T1) * (long)((int)c.T1);
                    c.LO = (uint)_i;
                    c.HI = (uint)(_i >> 32);
                }
                c.A1 = a.ReadU32((c.SP + 72));
                c.T2 = c.V1 - c.V0;
                c.V0 = a.ReadU32((c.SP + 52));
                c.V1 = a.ReadU32((c.SP + 56));
                // A2 becomes 90000, which is 300 squared, so the adjustment below runs only when
                // the probe's squared length, taken in the low 32 bits, is at most 90000.
                c.A2 = c.A2 | 24463;
                a.WriteU32((c.SP + 64), c.T2);
                c.T3 = c.A0 - c.V0;
                c.T5 = c.A1 - c.V1;
                a.WriteU32((c.SP + 68), c.T3);
                c.V0 = c.T6 + c.T4;
                c.S0 = c.LO;
                c.V0 = c.V0 + c.S0;
                c.A2 = ((int)c.A2 < (int)c.V0) ? 1u : 0u;
                if (c.A2 != 0)
                {
                    a.WriteU32((c.SP + 72), c.T5);
                }
                else
                {
                    a.WriteU32((c.SP + 72), c.T5);
                    // Each component is reduced by (300*v)>>12, where 75*v is built with shifts
                    // and adds and then multiplied by 4, so v=4096 subtracts 300.
                    c.V0 = unchecked(c.A3 << 2);
                    c.V0 = unchecked(c.V0 + c.A3);
                    c.A0 = unchecked(c.V0 << 4);
                    c.A0 = unchecked(c.A0 - c.V0);
                    c.A0 = unchecked(c.A0 << 2);
                    c.A0 = unchecked((uint)((int)c.A0 >> 12));
                    c.A0 = unchecked(c.T2 - c.A0);
                    c.V1 = unchecked(c.T0 << 2);
                    c.V1 = unchecked(c.V1 + c.T0);
                    c.V0 = unchecked(c.V1 << 4);
                    c.V0 = unchecked(c.V0 - c.V1);
                    c.V0 = unchecked(c.V0 << 2);
                    c.V0 = unchecked((uint)((int)c.V0 >> 12));
                    c.V0 = unchecked(c.T3 - c.V0);
                    c.V1 = unchecked(c.T1 << 2);
                    c.V1 = unchecked(c.V1 + c.T1);
                    a.WriteU32((c.SP + 68), c.V0);
                    c.V0 = unchecked(c.V1 << 4);
                    c.V0 = unchecked(c.V0 - c.V1);
                    c.V0 = unchecked(c.V0 << 2);
                    c.V0 = unchecked((uint)((int)c.V0 >> 12));
                    c.A1 = a.ReadU32((c.GP + 1136));
                    c.V0 = unchecked(c.T5 - c.V0);
                    a.WriteU32((c.SP + 64), c.A0);
                    a.WriteU32((c.SP + 72), c.V0);
                    // The near end at record+24 is moved back by the corrected difference on every
                    // axis.
                    c.V0 = a.ReadU32((c.A1 + 24));
                    c.V0 = unchecked(c.V0 - c.A0);
                    a.WriteU32((c.A1 + 24), c.V0);
                    c.V0 = a.ReadU32((c.A1 + 28));
                    c.V1 = a.ReadU32((c.SP + 68));
                    c.V0 = unchecked(c.V0 - c.V1);
                    a.WriteU32((c.A1 + 28), c.V0);
                    c.V0 = a.ReadU32((c.A1 + 32));
                    c.V1 = a.ReadU32((c.SP + 72));
                    c.V0 = unchecked(c.V0 - c.V1);
                    a.WriteU32((c.A1 + 32), c.V0);
                }
            }
            c.A0 = c.SP + 48;
            c.A2 = c.SP + 64;
            c.A1 = a.ReadU32((c.GP + 1136));
            // A second test runs from the base to the near end at record+24 with mode 5; a zero
            // result jumps to L4 and skips the bit-128 and halfword-246 writes.
            c.A3 = 5;
            c.A1 = c.A1 + 24;
            c.RA = 2147686916u;
            func_80049420(c, m);
            if (c.V0 == 0)
            {
                goto L4;
            }
            // A hit on the second pass leaves the loop with A0 = 15, which is written to the
            // halfword at offset 246.
            if (c.S3 != 0)
            {
                c.A0 = 15u;
                break;
            }
            c.A0 = 15u;
            // On the first hit the angle vector and S1's words at 8, 12 and 16 are restored from
            // the snapshot at SP+40–44, and S3 is set so that the next hit ends the loop.
            c.V0 = a.ReadU32((c.SP + 40));
            c.V1 = a.ReadU16((c.SP + 44));
            c.A0 = (uint)(short)a.ReadU16((c.SP + 40));
            a.WriteU32((c.SP + 16), c.V0);
            a.WriteU16((c.SP + 20), (ushort)(c.V1 & 0xFFFF));
            a.WriteU32((c.S1 + 8), c.A0);
            c.V0 = (uint)(short)a.ReadU16((c.SP + 42));
            a.WriteU32((c.S1 + 12), c.V0);
            c.V0 = (uint)(short)a.ReadU16((c.SP + 44));
            c.S3 = 1;
            a.WriteU32((c.S1 + 16), c.V0);
        }
        // Only the break path reaches here: halfword 246 takes A0 and bit 128 is set, then control
        // falls into L4.
        c.V0 = a.ReadU32((c.GP + 1136));
        c.V1 = a.ReadU32((c.V0 + 20));
        a.WriteU16((c.V0 + 246), (ushort)(c.A0 & 0xFFFF));
        c.V1 = c.V1 | 128;
        a.WriteU32((c.V0 + 20), c.V1);
        L4:
        c.V1 = a.ReadU32((c.GP + 1136));
        c.V0 = a.ReadU32((c.V1 + 20));
        c.V0 = c.V0 | 4;
        a.WriteU32((c.V1 + 20), c.V0);
        L5:
        c.RA = a.ReadU32((c.SP + 96));
        c.S3 = a.ReadU32((c.SP + 92));
        c.S2 = a.ReadU32((c.SP + 88));
        c.S1 = a.ReadU32((c.SP + 84));
        c.S0 = a.ReadU32((c.SP + 80));
        c.SP = c.SP + 104;
    }

    /// <summary>
    /// A0 points to a list of 32-bit keys ended by 0xFFFFFFFF; each key is passed to func_8005BBE0,
    /// and the word at offset 40 of the returned pointer has its lowest bit cleared.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80031A94(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP = c.SP - 32;
        a.WriteU32((c.SP + 16), c.S0);
        c.S0 = c.A0;
        a.WriteU32((c.SP + 28), c.RA);
        a.WriteU32((c.SP + 24), c.S2);
        a.WriteU32((c.SP + 20), c.S1);
        c.V1 = a.ReadU32((c.S0 + 0));
        c.V0 = 4294967295;
        // An empty list, whose first word is already the terminator, makes no calls.
        if (c.V1 == c.V0)
        {
            // The mask 0xFFFFFFFE clears only bit value 1; S1 holds the terminator for the loop
            // test.
            c.S2 = 4294967294u;
        }
        else
        {
            c.S2 = 4294967294u;
            c.S1 = c.V0;
            do
            {
                Interrupts.Poll(c, m);
                c.A0 = a.ReadU32((c.S0 + 0));
                // S0 steps 4 bytes per key before the call, so the terminator check reads the next
                // key.
                c.S0 = c.S0 + 4;
                c.RA = 2147687116u;
                func_8005BBE0(c, m);
                // The returned V0 is used as an object pointer without a null check.
                c.V1 = a.ReadU32((c.V0 + 40));
                c.V1 = c.V1 & c.S2;
                a.WriteU32((c.V0 + 40), c.V1);
                c.V0 = a.ReadU32((c.S0 + 0));
            }
            while (c.V0 != c.S1);
        }
        c.RA = a.ReadU32((c.SP + 28));
        c.S2 = a.ReadU32((c.SP + 24));
        c.S1 = a.ReadU32((c.SP + 20));
        c.S0 = a.ReadU32((c.SP + 16));
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Leaf lookup with no stack frame: it returns V0 = 1 when the table at A2 holds an 8-byte
    /// entry whose first word equals A0's low 16 bits and whose second word equals A1 sign-extended
    /// or equals -1; otherwise it returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80031B04(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.V1 = a.ReadU32((c.A2 + 0));
        c.V0 = 4294967295;
        if (c.V1 == c.V0)
        {
            // A0 keeps only its low 16 bits, so a table word with any higher bit set never
            // matches, and an id of 0x12345 is looked up as 0x2345.
            c.A0 = c.A0 & 65535;
        }
        else
        {
            c.A0 = c.A0 & 65535;
            c.V0 = unchecked(c.A1 << 16);
            // A1 is sign-extended from 16 bits, so 0xFFFF becomes -1 and matches only entries
            // whose second word is -1.
            c.A1 = unchecked((uint)((int)c.V0 >> 16));
            c.V1 = 4294967295;
            c.V0 = a.ReadU32((c.A2 + 0));
            while (true)
            {
                Interrupts.Poll(c, m);
                // On an id match, the second word decides: equal to A1 or -1 returns 1, anything
                // else advances 8 bytes and scanning continues.
                if (c.A0 == c.V0)
                {
                    c.V0 = a.ReadU32((c.A2 + 4));
                    if (c.V0 != c.A1)
                    {
                        if (c.V0 != c.V1)
                        {
                            c.A2 = c.A2 + 8;
                            goto L0;
                        }
                        c.A2 = c.A2 + 8;
                    }
                    c.V0 = 1;
                    goto L1;
                }
                else
                {
                    c.A2 = c.A2 + 8;
                }
                L0:
                c.V0 = a.ReadU32((c.A2 + 0));
                // Scanning stops at the first entry whose first word is -1, so later entries are
                // never examined.
                if (c.V0 == c.V1)
                    break;
            }
        }
        c.V0 = 0;
        L1:
        ;
    }

    /// <summary>
    /// A0 is the id/value table used for func_80031B04 and is kept in S2 for every call; for each
    /// list entry, the id is the halfword at +4 and the value is the byte at +6 of some record.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80031B6C(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP = c.SP - 40;
        c.V0 = 2148466688u;
        // The first list is circular with a head at the fixed base minus 6012; next links are at
        // offset 4 and the walk stops on returning to the head, so a head linked to itself means
        // an empty list.
        c.V0 = c.V0 - 6012;
        a.WriteU32((c.SP + 36), c.RA);
        a.WriteU32((c.SP + 32), c.S4);
        a.WriteU32((c.SP + 28), c.S3);
        a.WriteU32((c.SP + 24), c.S2);
        a.WriteU32((c.SP + 20), c.S1);
        a.WriteU32((c.SP + 16), c.S0);
        c.S0 = a.ReadU32((c.V0 + 4));
        if (c.S0 == c.V0)
        {
            c.S2 = c.A0;
        }
        else
        {
            c.S2 = c.A0;
            c.S3 = 1;
            c.S1 = c.V0;
            do
            {
                Interrupts.Poll(c, m);
                // Each node's record pointer is at offset 12.
                c.V0 = a.ReadU32((c.S0 + 12));
                c.A0 = a.ReadU16((c.V0 + 4));
                c.A1 = a.ReadU8((c.V0 + 6));
                c.A2 = c.S2;
                c.RA = 2147687360u;
                func_80031B04(c, m);
                if (c.V0 == c.S3)
                {
                    // On a match, bit 32768 of the node's word at offset 76 is set; S0 then moves
                    // to the successor before func_80042A34 is called, and its A0 is the word at
                    // offset 0 of that successor, with A1 = -3.
                    c.V0 = a.ReadU32((c.S0 + 76));
                    c.V0 = c.V0 | 32768;
                    a.WriteU32((c.S0 + 76), c.V0);
                    c.S0 = a.ReadU32((c.S0 + 4));
                    c.A0 = a.ReadU32((c.S0 + 0));
                    c.A1 = 4294967293u;
                    c.RA = 2147687404u;
                    func_80042A34(c, m);
                }
                else
                {
                    c.S0 = a.ReadU32((c.S0 + 4));
                }
            }
            while (c.S0 != c.S1);
        }
        c.V0 = 2148466688u;
        // The second circular list, headed at the base minus 6164, is handled exactly like the
        // first.
        c.V0 = c.V0 - 6164;
        c.S0 = a.ReadU32((c.V0 + 4));
        if (c.S0 == c.V0)
        {
            c.S3 = 1;
        }
        else
        {
            c.S3 = 1;
            c.S1 = c.V0;
            do
            {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU32((c.S0 + 12));
                c.A0 = a.ReadU16((c.V0 + 4));
                c.A1 = a.ReadU8((c.V0 + 6));
                c.A2 = c.S2;
                c.RA = 2147687480u;
                func_80031B04(c, m);
                if (c.V0 == c.S3)
                {
                    c.V0 = a.ReadU32((c.S0 + 76));
                    c.V0 = c.V0 | 32768;
                    a.WriteU32((c.S0 + 76), c.V0);
                    c.S0 = a.ReadU32((c.S0 + 4));
                    c.A0 = a.ReadU32((c.S0 + 0));
                    c.A1 = 4294967293u;
                    c.RA = 2147687524u;
                    func_80042A34(c, m);
                }
                else
                {
                    c.S0 = a.ReadU32((c.S0 + 4));
                }
            }
            while (c.S0 != c.S1);
        }
        // The third list starts at the word at GP+1348, is linked at offset 4 and ends at a null
        // link, so a zero start skips it.
        c.S0 = a.ReadU32((c.GP + 1348));
        if (c.S0 == 0)
        {
            c.S3 = 268435456;
        }
        else
        {
            c.S3 = 268435456;
            c.S4 = 1;
            c.S1 = 4026466304;
            // S1 becomes 0xEFFFFFFF, which clears only bit 268435456.
            c.S1 = c.S1 | 65535;
            do
            {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU32((c.S0 + 12));
                c.A0 = a.ReadU16((c.V0 + 4));
                c.A1 = a.ReadU8((c.V0 + 6));
                c.A2 = c.S2;
                c.RA = 2147687600u;
                func_80031B04(c, m);
                if (c.V0 == c.S4)
                {
                    // A matching node whose word at offset 84 has bit 268435456 set has that bit
                    // cleared and is passed to func_80042BC4; a matching node without it is left
                    // unchanged.
                    c.V1 = a.ReadU32((c.S0 + 84));
                    c.V0 = c.V1 & c.S3;
                    if (c.V0 == 0)
                    {
                        c.V0 = c.V1 & c.S1;
                    }
                    else
                    {
                        c.V0 = c.V1 & c.S1;
                        a.WriteU32((c.S0 + 84), c.V0);
                        c.A0 = c.S0;
                        c.RA = 2147687640u;
                        func_80042BC4(c, m);
                    }
                }
                // The walk always advances here, whether or not the node matched.
                c.S0 = a.ReadU32((c.S0 + 4));
            }
            while (c.S0 != 0);
        }
        c.V0 = 2148466688u;
        c.V0 = a.ReadU32(c.V0 - 4484);
        // The array comes from the record at offset 84 of the word at the base minus 4484: its
        // count is the halfword at +8 and its first element is at the word at +12.
        c.V0 = a.ReadU32((c.V0 + 84));
        c.S1 = a.ReadU16((c.V0 + 8));
        c.V0 = a.ReadU32((c.V0 + 12));
        c.V1 = c.S1;
        if (c.V1 == 0)
        {
            c.S1 = c.S1 - 1;
        }
        else
        {
            c.S1 = c.S1 - 1;
            c.S3 = 1;
            // S0 points 40 bytes into each 64-byte element, so S0-36 and S0-34 read the id at +4
            // and the value at +6.
            c.S0 = c.V0 + 40;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.A0 = a.ReadU16((c.S0 - 36));
                c.A1 = a.ReadU8((c.S0 - 34));
                c.A2 = c.S2;
                c.RA = 2147687720u;
                func_80031B04(c, m);
                if (c.V0 == c.S3)
                {
                    // A match sets bit value 1 in the element's word at offset 40.
                    c.V0 = a.ReadU32((c.S0 + 0));
                    c.V0 = c.V0 | 1;
                    a.WriteU32((c.S0 + 0), c.V0);
                }
                c.S0 = c.S0 + 64;
                // S1 starts at count-1 and the loop breaks after processing when S1 is 0, so the
                // loop runs exactly count times, e.g. a count of 3 processes three elements; a
                // count of 0 skips the loop.
                c.V0 = c.S1;
                if (c.V0 == 0)
                    break;
                c.S1 = c.S1 - 1;
            }
            c.S1 = c.S1 - 1;
        }
        c.RA = a.ReadU32((c.SP + 36));
        c.S4 = a.ReadU32((c.SP + 32));
        c.S3 = a.ReadU32((c.SP + 28));
        c.S2 = a.ReadU32((c.SP + 24));
        c.S1 = a.ReadU32((c.SP + 20));
        c.S0 = a.ReadU32((c.SP + 16));
        c.SP = c.SP + 40;
    }
}
}
