/*
 * The three routines work on the object whose pointer is at offset 144 of the structure addressed
 * by the word at 0x1F8000A4. func_8007E14C fills that object's header and stores 0 and 1 in its
 * halfwords at 0xF8 and 0xFA. It then calls func_8007E214, which turns those halfwords into the
 * words at 0x11C and 0x120, sets up a matrix and copies the structure's three words at +36, +40
 * and +44. func_8007DF98 copies the same three words into four records, offsetting one copy by
 * table lookups. Fixed-point values use 0x1000 as one.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8007DF98(CpuContext c, IMemory m) {
        var ram = (PSMemory) m;
        // The 0x30-byte frame saves S0 to S6 and RA, which are restored before returning.
        c.SP -= 0x30;
        c.V0 = 0x800E0000;
        ram.WriteU32(c.SP + 0x28, c.S6);
        // S6 is the base of a table at 0x800E11E0. Indexes are masked to 12 bits and scaled by 4,
        // so it holds 4096 entries, each a pair of signed halfwords at +0 and +2.
        c.S6 = c.V0 + 0x11e0;
        c.V0 = 0x1F800000;
        c.V0 = ram.ReadU32(c.V0 + 164);
        ram.WriteU32(c.SP + 0x24, c.S5);
        c.S5 = 0;
        ram.WriteU32(c.SP + 0x1c, c.S3);
        c.S3 = c.S5;
        ram.WriteU32(c.SP + 0x2c, c.RA);
        ram.WriteU32(c.SP + 0x20, c.S4);
        ram.WriteU32(c.SP + 0x18, c.S2);
        ram.WriteU32(c.SP + 0x14, c.S1);
        ram.WriteU32(c.SP + 0x10, c.S0);
        // S4 is the object. S3 is the byte offset of the current record and starts at 0.
        c.S4 = ram.ReadU32(c.V0 + 0x90);
        while (true) {
            Interrupts.Poll(c, m);
            // Each pass re-reads the record array base from +0x20 of the structure at S4+0x1698.
            // It then copies the three words into +0x3C to +0x44 of the record at that base plus
            // S3.
            c.V0 = ram.ReadU32(c.S4 + 0x1698);
            c.A0 = 0x1F800000;
            c.A0 = ram.ReadU32(c.A0 + 164);
            c.V0 = ram.ReadU32(c.V0 + 0x20);
            c.V1 = ram.ReadU32(c.A0 + 36);
            c.V0 = c.S3 + c.V0;
            ram.WriteU32(c.V0 + 0x3c, c.V1);
            c.V0 = ram.ReadU32(c.S4 + 0x1698);
            c.V0 = ram.ReadU32(c.V0 + 0x20);
            c.V1 = ram.ReadU32(c.A0 + 40);
            c.V0 = c.S3 + c.V0;
            ram.WriteU32(c.V0 + 0x40, c.V1);
            c.V0 = ram.ReadU32(c.S4 + 0x1698);
            c.V0 = ram.ReadU32(c.V0 + 0x20);
            c.V1 = ram.ReadU32(c.A0 + 44);
            c.V0 = c.S3 + c.V0;
            ram.WriteU32(c.V0 + 0x44, c.V1);
            c.V0 = ram.ReadU32(c.S4 + 0x1698);
            // S1 is the record. A second copy goes to +0x5C to +0x64, addressed through S2, and
            // only this copy gets the offset added below.
            c.S1 = ram.ReadU32(c.V0 + 0x20);
            c.V0 = ram.ReadU32(c.A0 + 36);
            c.S1 = c.S1 + c.S3;
            ram.WriteU32(c.S1 + 0x5c, c.V0);
            c.V0 = ram.ReadU32(c.A0 + 40);
            c.S2 = c.S1 + 0x5c;
            ram.WriteU32(c.S2 + 4, c.V0);
            c.V0 = ram.ReadU32(c.A0 + 44);
            ram.WriteU32(c.S2 + 8, c.V0);
            // RA is set to the address after the call, as a jal would set it.
            c.RA = 0x8007E058;
            func_800A43B8(c, m);
            // The first result keeps its low 9 bits and is negated, then masked to 12 bits. So 0
            // to 511 map to index 0 or 3585 to 4095; for example, 1 becomes 0xFFF.
            c.S0 = (uint)((int)c.V0 & 0x1FF);
            c.S0 = 0 - c.S0;
            c.RA = 0x8007E064;
            func_800A43B8(c, m);
            // The second call's result stays in V0 and selects another table entry once it is
            // masked to 12 bits.
            c.S0 = (uint)((int)c.S0 & 0xFFF);
            c.S0 <<= 2;
            // The word at S4+0x1650 is scaled by shifts and adds: 5x, then 75x, then 300x, and
            // finally shifted right 12. For example, 4096 gives 300.
            c.A0 = ram.ReadU32(c.S4 + 0x1650);
            c.S0 = c.S0 + c.S6;
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.A0;
            c.A1 = c.V1 << 4;
            c.A1 = c.A1 - c.V1;
            c.A1 <<= 2;
            c.V1 = (uint)(short)ram.ReadU16(c.S0 + 2);
            c.A1 = (uint)((int)c.A1 >> 12);
            {
                // The 64-bit product is split into LO and HI as the MIPS mult does. Only LO is
                // used, so each step keeps the low 32 bits and shifts right 12.
                long buf = (long)(int)c.A1 * (int)c.V1;
                c.LO = (uint)(buf);
                c.HI = (uint)(buf >> 32);
            }
            c.V0 = (uint)((int)c.V0 & 0xFFF);
            c.V0 <<= 2;
            c.V0 = c.V0 + c.S6;
            c.A2 = c.LO;
            c.A0 = (uint)(short)ram.ReadU16(c.V0 + 0);
            c.V1 = (uint)((int)c.A2 >> 12);
            {
                long buf = (long)(int)c.V1 * (int)c.A0;
                c.LO = (uint)(buf);
                c.HI = (uint)(buf >> 32);
            }
            // +0x5C gains (((A1 * first entry's +2) >> 12) * second entry's +0) >> 12.
            c.V1 = ram.ReadU32(c.S1 + 0x5c);
            c.A2 = c.LO;
            c.A0 = (uint)((int)c.A2 >> 12);
            c.V1 = c.V1 + c.A0;
            ram.WriteU32(c.S1 + 0x5c, c.V1);
            c.V1 = (uint)(short)ram.ReadU16(c.S0 + 0);
            {
                long buf = (long)(int)c.A1 * (int)c.V1;
                c.LO = (uint)(buf);
                c.HI = (uint)(buf >> 32);
            }
            // +0x60 gains (A1 * first entry's +0) >> 12, with no second factor.
            c.V1 = ram.ReadU32(c.S2 + 4);
            c.A2 = c.LO;
            c.A0 = (uint)((int)c.A2 >> 12);
            c.V1 = c.V1 + c.A0;
            ram.WriteU32(c.S2 + 4, c.V1);
            c.V1 = (uint)(short)ram.ReadU16(c.S0 + 2);
            {
                long buf = (long)(int)c.A1 * (int)c.V1;
                c.LO = (uint)(buf);
                c.HI = (uint)(buf >> 32);
            }
            c.A2 = c.LO;
            c.V1 = (uint)(short)ram.ReadU16(c.V0 + 2);
            c.V0 = (uint)((int)c.A2 >> 12);
            {
                long buf = (long)(int)c.V0 * (int)c.V1;
                c.LO = (uint)(buf);
                c.HI = (uint)(buf >> 32);
            }
            // S5 counts passes; the loop stops after 4 records, and S3 steps 0x68 between them.
            c.S5 = c.S5 + 1;
            // +0x64 gains (((A1 * first entry's +2) >> 12) * second entry's +2) >> 12.
            c.V0 = ram.ReadU32(c.S2 + 8);
            c.A2 = c.LO;
            c.V1 = (uint)((int)c.A2 >> 12);
            c.V0 = c.V0 + c.V1;
            ram.WriteU32(c.S2 + 8, c.V0);
            c.V0 = c.S5 < 0x4 ? 1u : 0u;
            if (c.V0 == 0) {
                break;
            }
            c.S3 = c.S3 + 0x68;
        }
        c.S3 = c.S3 + 0x68;
        c.RA = ram.ReadU32(c.SP + 0x2c);
        c.S6 = ram.ReadU32(c.SP + 0x28);
        c.S5 = ram.ReadU32(c.SP + 0x24);
        c.S4 = ram.ReadU32(c.SP + 0x20);
        c.S3 = ram.ReadU32(c.SP + 0x1c);
        c.S2 = ram.ReadU32(c.SP + 0x18);
        c.S1 = ram.ReadU32(c.SP + 0x14);
        c.S0 = ram.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x30;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8007E14C(CpuContext c, IMemory m) {
        var ram = (PSMemory) m;
        c.SP = c.SP - 0x18;
        // A0 and A1 are both 0 for func_80080F7C.
        c.A0 = 0x0;
        c.A1 = c.A0;
        ram.WriteU32(c.SP + 0x14, c.RA);
        ram.WriteU32(c.SP + 0x10, c.S0);
        c.RA = 0x8007E164;
        func_80080F7C(c, m);
        c.RA = 0x8007E16C;
        func_80047FC8(c, m);
        // Pointers at +116, +4, +0x18 and +8 are followed, and bit 0 of the halfword at +2 of the
        // last one is cleared.
        c.A0 = 0x1F800000;
        c.A0 = ram.ReadU32(c.A0 + 164);
        c.V0 = ram.ReadU32(c.A0 + 116);
        c.V0 = ram.ReadU32(c.V0 + 0x4);
        c.V0 = ram.ReadU32(c.V0 + 0x18);
        c.V1 = ram.ReadU32(c.V0 + 8);
        c.V0 = ram.ReadU16(c.V1 + 2);
        c.V0 = (uint)((int)c.V0 & 0xFFFE);
        ram.WriteU16(c.V1 + 2, (ushort)c.V0);
        // The structure at GP+1384 gives the object's +0 from its +12 and +8 from its +16. The
        // object's +4 is set to 0x13 and +0xC to 4.
        c.V1 = ram.ReadU32(c.GP + 1384);
        c.S0 = ram.ReadU32(c.A0 + 144);
        c.V0 = ram.ReadU32(c.V1 + 12);
        ram.WriteU32(c.S0 + 0, c.V0);
        c.V0 = 0x13;
        ram.WriteU32(c.S0 + 0x4, c.V0);
        c.V1 = ram.ReadU32(c.V1 + 16);
        c.V0 = 0x4;
        ram.WriteU32(c.S0 + 0xC, c.V0);
        ram.WriteU32(c.S0 + 0x8, c.V1);
        c.RA = 0x8007E1D8;
        func_8007EE5C(c, m);
        // The halfwords at 0xF8 and 0xFA must be written before func_8007E214 runs, because it
        // reads them.
        c.V0 = 1;
        ram.WriteU16(c.S0 + 0xF8, (ushort)0);
        ram.WriteU16(c.S0 + 0xFA, (ushort)c.V0);
        c.RA = 0x8007E1E8;
        func_8007E214(c, m);
        // +0x14C is cleared, and the address of +0x150 is stored at GP+1948 and passed to
        // func_800815B4.
        c.A0 = c.S0 + 0x150;
        ram.WriteU32(c.S0 + 0x14C, 0);
        ram.WriteU32(c.GP + 1948, c.A0);
        c.RA = 0x8007E1FC;
        func_800815B4(c, m);
        // +0x5C8 is set to 0xFFFFFFFF after that call.
        c.V0 = 0xFFFFFFFF;
        ram.WriteU32(c.S0 + 0x5c8, c.V0);
        c.RA = ram.ReadU32(c.SP + 0x14);
        c.S0 = ram.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x18;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8007E214(CpuContext c, IMemory m) {
        var ram = (PSMemory) m;
        // Each func_8003B27C call gets the structure pointer, one halfword from the object and A2
        // = 0. Its results go to 0x11C and 0x120.
        c.A0 = 0x1F800000;
        c.A0 = ram.ReadU32(c.A0 + 164);
        c.SP = c.SP - 0x18;
        ram.WriteU32(c.SP + 0x14, c.RA);
        ram.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = ram.ReadU32(c.A0 + 144);
        c.A1 = ram.ReadU16(c.S0 + 248);
        c.A2 = 0x0;
        c.RA = 0x8007E23C;
        func_8003B27C(c, m);
        // A0 is reloaded because the call may change it.
        c.A0 = 0x1F800000;
        c.A0 = ram.ReadU32(c.A0 + 164);
        c.A1 = ram.ReadU16(c.S0 + 250);
        c.A2 = 0x0;
        ram.WriteU32(c.S0 + 0x11C, c.V0);
        c.RA = 0x8007E254;
        func_8003B27C(c, m);
        // The words and halfword written at +0xFC to +0x10C read as nine little-endian halfwords,
        // with 0x1000 at +0xFC, +0x104 and +0x10C and zero elsewhere. That gives an identity in
        // 0x1000-is-one terms. Its address goes to func_800B29C8 together with 0xA00.
        c.A0 = 0xA00;
        c.A1 = c.S0 + 252;
        ram.WriteU32(c.S0 + 0x120, c.V0);
        c.V0 = 0x1000;
        ram.WriteU32(c.S0 + 0xFC, c.V0);
        ram.WriteU32(c.S0 + 0x100, 0);
        ram.WriteU32(c.S0 + 0x104, c.V0);
        ram.WriteU32(c.S0 + 0x108, 0);
        ram.WriteU16(c.S0 + 0x10C, (ushort)c.V0);
        c.RA = 0x8007E27C;
        func_800B29C8(c, m);
        // The three words are copied to +0x12C to +0x134, and the middle one loses the
        // sign-extended halfword at 0x800D5108. For example, 0x500 minus 0x80 gives 0x480.
        c.V1 = 0x1F800000;
        c.V1 = ram.ReadU32(c.V1 + 164);
        c.V0 = ram.ReadU32(c.V1 + 36);
        ram.WriteU32(c.S0 + 0x12C, c.V0);
        c.V0 = 0x800D0000;
        c.A0 = (uint)(short)ram.ReadU16(c.V0 + 20744);
        c.V0 = ram.ReadU32(c.V1 + 40);
        c.V0 = c.V0 - c.A0;
        ram.WriteU32(c.S0 + 0x130, c.V0);
        c.V0 = ram.ReadU32(c.V1 + 44);
        ram.WriteU32(c.S0 + 0x134, c.V0);
        c.RA = ram.ReadU32(c.SP + 0x14);
        c.S0 = ram.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x18;
        return;
    }
}
