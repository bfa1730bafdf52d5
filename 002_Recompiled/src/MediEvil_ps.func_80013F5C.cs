/*
 * Performs the steps of func_80013EE4's 0x80013F5C case and then restores that method's frame. It
 * has no prologue of its own. It relies on SP pointing at the 0x28-byte frame func_80013EE4
 * builds, on A0 holding the word from 0x800F0000-0x1688 and on A2 holding the record from +0x90.
 * The work consists of flag clears, calls to func_8006CF74 and func_8004E730, walks over the
 * circular lists headed at 0x800F0000-0x177c and 0x800F0000-0x1814, and a final call to
 * func_80064148.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using static Recompiled.MediEvil_game;
using static Recompiled.MediEvil_ps;

namespace Recompiled;

public static partial class MediEvil_ps {

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013F5C(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.S0 = 528482304U;
        c.V1 = a.ReadU32(c.S0+0xa4);
        c.V0 = 3U;
        // A0 and A2 are used here without being set, so they must already hold the values
        // func_80013EE4 loads at entry.
        a.WriteU32(c.A0+0xc, c.V0);
        c.V0 = a.ReadU8(c.V1+0x34);
        c.A0 = 5U;
        c.V0 &= 0xf3;
        a.WriteU8(c.V1+0x34, (byte)(c.V0));
        c.V0 = a.ReadU16(c.A2+0x84);
        c.A1 = 0U;
        c.V0 &= 0xfffd;
        a.WriteU16(c.A2+0x84, (ushort)(c.V0));
        c.V0 = 0x800F0000U;
        a.WriteU32(c.V0+0x170c, 0U);
        c.RA = 0x80013F98U;
        func_8006CF74(c, m);
        // The object pointer is reread through S0 after the call instead of being kept in V1.
        c.A0 = a.ReadU32(c.S0+0xa4);
        c.V0 = a.ReadU32(c.A0+0x7c);
        c.V1 = a.ReadU32(c.V0+0x4);
        c.V0 = a.ReadU16(c.V1+0xae);
        c.V0 &= 0xfffb;
        a.WriteU16(c.V1+0xae, (ushort)(c.V0));
        c.V0 = a.ReadU32(c.A0+0x7c);
        c.V1 = a.ReadU32(c.V0+0x4);
        c.V0 = a.ReadU16(c.V1+0x10e);
        c.V0 &= 0xfffb;
        a.WriteU16(c.V1+0x10e, (ushort)(c.V0));
        c.V0 = a.ReadU32(c.A0+0x7c);
        c.A1 = 0xc000U;
        c.V1 = a.ReadU32(c.V0+0x4);
        c.A2 = 0U;
        c.V0 = a.ReadU16(c.V1+0x16e);
        c.A0 = 0xa99fU;
        c.V0 &= 0xfffb;
        a.WriteU16(c.V1+0x16e, (ushort)(c.V0));
        c.RA = 0x80014004U;
        func_8004E730(c, m);
        c.V0 = 0x800F0000U;
        c.V0 = c.V0-0x177c;
        c.S0 = a.ReadU32(c.V0+0x4);
        // The list is empty when the head's +4 link points back to the head, and then the walk is
        // skipped.
        if (c.S0 == c.V0) {
            c.S2 = 0xff0000U;
        } else {
            c.S2 = 0xff0000U;
            c.S2 = c.S2|0xffffU;
            c.S1 = 0x60000U;
            // 0x060035 is compared against the low 24 bits, masked by S2, of the word at +4 of the
            // block each node's +0xc points to.
            c.S1 = c.S1|0x35U;
            c.S3 = c.V0;
            do {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.S0+0xc);
                c.V0 = a.ReadU32(c.V0+0x4);
                c.V0 &= c.S2;
                if (c.V0 != c.S1) {
                    c.A0 = c.S0;
                } else {
                    c.A0 = c.S0;
                    c.V0 = a.ReadU32(c.S0+0x4c);
                    c.A1 = 0xfffffffeU;
                    c.V0 |= 0x8000;
                    a.WriteU32(c.S0+0x4c, c.V0);
                    c.RA = 0x8001405CU;
                    func_80042A34(c, m);
                }
                // The walk ends when the link returns to the head saved in S3.
                c.S0 = a.ReadU32(c.S0+0x4);
            } while (c.S0 != c.S3);
        }
        c.V0 = 0x800F0000U;
        c.V0 = c.V0-0x1814;
        c.S0 = a.ReadU32(c.V0+0x4);
        if (c.S0 == c.V0) {
            c.S2 = 0xff0000U;
        } else {
            c.S2 = 0xff0000U;
            c.S2 = c.S2|0xffffU;
            c.S1 = 0x60000U;
            c.S1 = c.S1|0x35U;
            c.S3 = c.V0;
            do {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.S0+0xc);
                c.V0 = a.ReadU32(c.V0+0x4);
                c.V0 &= c.S2;
                if (c.V0 != c.S1) {
                    c.A0 = c.S0;
                } else {
                    c.A0 = c.S0;
                    c.V0 = a.ReadU32(c.S0+0x4c);
                    // Second-list matches use func_8004847C with A1=3 instead of func_80042A34
                    // with A1=0xfffffffe.
                    c.A1 = 3U;
                    c.V0 |= 0x8000;
                    a.WriteU32(c.S0+0x4c, c.V0);
                    c.RA = 0x800140C4U;
                    func_8004847C(c, m);
                }
                c.S0 = a.ReadU32(c.S0+0x4);
            } while (c.S0 != c.S3);
        }
        c.A0 = 0x80020000U;
        c.A0 = c.A0-0x5348;
        c.A1 = 0U;
        c.RA = 0x800140E4U;
        func_80064148(c, m);
        // The restore reads SP+0x10 to SP+0x20 and pops 0x28 bytes, so this method must be entered
        // with SP at a frame laid out as func_80013EE4 lays it out.
        c.RA = a.ReadU32(c.SP+0x20);
        c.S3 = a.ReadU32(c.SP+0x1c);
        c.S2 = a.ReadU32(c.SP+0x18);
        c.S1 = a.ReadU32(c.SP+0x14);
        c.S0 = a.ReadU32(c.SP+0x10);
        c.SP = c.SP+0x28;
        return;
    }

}
