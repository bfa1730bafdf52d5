/*
 * These methods share a CPU register context and a memory object. Most of them follow the word at
 * 0x1F800000+0xA4 to a shared structure, then follow its +0x90 word to a record that they read and
 * update. Arguments travel in A0–A3, results in V0, and RA is loaded before each call. S0, S1 and
 * RA are saved in a stack frame and restored before returning. func_800989CC fills an eight-slot
 * ring of 12-byte entries inside a block, and func_80098A78 advances that ring by one slot per
 * call. func_80098404 applies this to the two blocks at record +0x14 and +0x30C.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80098404(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if the caller passes any IMemory that is not a
            // PSMemory.
            PSMemory a = (PSMemory)m;

    c.V0 = 0x1F800000u;
    c.V0 = a.ReadU32(c.V0 + 0xA4);
    // This 48-byte frame holds the saved RA, S1 and S0 at 40, 36 and 32. Offsets 0x10–0x18 form a
    // three-word buffer that is later passed to func_800490B0.
    c.SP = c.SP - 48;
    a.WriteU32(c.SP + 40, c.RA);
    a.WriteU32(c.SP + 36, c.S1);
    a.WriteU32(c.SP + 32, c.S0);
    // S0 keeps the record pointer across every call below, so the callees must leave S0 unchanged.
    c.S0 = a.ReadU32(c.V0 + 0x90);
    // Both blocks are stepped before anything else. The blocks sit 0x2F8 bytes apart, which fits
    // the 0x2F8-byte layout that func_800989CC initialises.
    c.A0 = c.S0 + 0x14;
    c.RA = 0x80098428;
    func_80098A78(c, m);
    c.A0 = c.S0 + 0x30C;
    c.RA = 0x80098430;
    func_80098A78(c, m);
    c.A0 = 0x1F800000u;
    c.A0 = a.ReadU32(c.A0 + 0xA4);
    c.V0 = a.ReadU32(c.A0 + 0xC);
    c.V1 = a.ReadU32(c.S0 + 0x0);
    // S1 holds a byte from +6 of the object at shared +0xC. Later steps use it as a table index
    // and as a branch selector.
    c.S1 = a.ReadU8(c.V0 + 0x6);
    a.WriteU32(c.SP + 0x10, c.V1);
    c.V0 = a.ReadU32(c.S0 + 0x4);
    a.WriteU32(c.SP + 0x14, c.V0);
    c.V1 = a.ReadU32(c.S0 + 0x8);
    // The copied middle word is lowered by 0x91 before the buffer is used, so 0x200 becomes 0x16F.
    c.V0 = (uint)((int)c.V0 + -0x91);
    a.WriteU32(c.SP + 0x14, c.V0);
    a.WriteU32(c.SP + 0x18, c.V1);
    c.V0 = a.ReadU32(c.A0 + 0x8);
    c.A1 = a.ReadU32(c.V0 + 0x64);
    c.A0 = (uint)((int)c.SP + 0x10);
    c.RA = 0x8009847C;
    // func_800490B0 receives the stack buffer and a word read through shared +0x8 and then +0x64.
    // Its V0 result chooses between the two paths below.
    func_800490B0(c, m);
    if (c.V0 != 0)
    {
        // When the result is nonzero, the method only calls func_80046D74(0xE, 1) and returns 0.
        c.A0 = 0xE;
        c.A1 = 0x1;
        c.RA = 0x8009848C;
        func_80046D74(c, m);
        c.V0 = 0x0;
    }
    else
    {
        c.A0 = 0xE;
        c.A1 = (uint)(c.S1 & 0xFF);
        c.V0 = 0x1F800000u;
        c.V0 = a.ReadU32(c.V0 + 0xA4);
        c.V1 = (uint)(c.A1 < 0x14 ? 1 : 0);
        c.A0 = a.ReadU32(c.V0 + 0x80);
        c.V0 = 0x10;
        // An index below 0x14 that is not 0x10 lowers halfword +0x44 of the object at shared
        // +0x80. Any other index lowers +0x42 instead. Either way the step is 0x20 and the result
        // wraps to 12 bits, so 0x010 becomes 0xFF0.
        if (c.V1 != 0 && c.A1 != c.V0)
        {
            c.V0 = a.ReadU16(c.A0 + 0x44);
            c.V0 = (uint)((int)c.V0 + -0x20);
            c.V0 = (uint)(c.V0 & 0xFFF);
            a.WriteU16(c.A0 + 0x44, (ushort)c.V0);
        }
        else
        {
            c.V0 = a.ReadU16(c.A0 + 0x42);
            c.V0 = (uint)((int)c.V0 + -0x20);
            c.V0 = (uint)(c.V0 & 0xFFF);
            a.WriteU16(c.A0 + 0x42, (ushort)c.V0);
        }
        c.A1 = 0x1F800000u;
        c.A1 = a.ReadU32(c.A1 + 0xA4);
        // func_800A7A3C receives that object +0x40 and shared +0x10.
        c.A0 = (uint)((int)c.A0 + 0x40);
        c.A1 = (uint)((int)c.A1 + 0x10);
        c.RA = 0x800984F8;
        func_800A7A3C(c, m);
        c.V0 = 0x800E0000u;
        c.V0 = (uint)((int)c.V0 + 0x9D4);
        c.A1 = (uint)(c.S1 & 0xFF);
        c.A1 = (uint)((int)c.A1 << 1);
        // This indexes a table of signed halfwords at 0x800E09D4, two bytes per entry. S1 = 3
        // reads the entry at 0x800E09DA.
        c.A1 = (uint)((int)c.A1 + (int)c.V0);
        c.V1 = 0x800E0000u;
        c.V1 = (uint)((int)c.V1 + 0x11E0);
        c.A3 = 0x1;
        c.V0 = 0x1F800000u;
        c.V0 = a.ReadU32(c.V0 + 0xA4);
        c.A0 = a.ReadU32(c.S0 + 0x0);
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x62);
        c.A2 = (uint)(short)a.ReadU16(c.A1 + 0x0);
        // The index is the negated shared halfword +0x62 masked to 6 bits, and each step is 256
        // bytes into the table at 0x800E11E0. A value of 1 gives 0x3F, which is offset 0x3F00.
        c.V0 = (uint)(0 - c.V0);
        c.V0 = (uint)(c.V0 & 0x3F);
        c.V0 = (uint)((int)c.V0 << 8);
        c.V0 = (uint)((int)c.V0 + (int)c.V1);
        c.V1 = a.ReadU32(c.S0 + 0x4);
        c.A1 = a.ReadU16(c.V0 + 0x0);
        c.V1 = (uint)((int)c.V1 - (int)c.A2);
        c.A1 = (uint)((int)c.A1 << 16);
        // Shifting left 16 and then arithmetic right 24 keeps bits 8–15 as a signed byte, so
        // 0xFE00 yields -2.
        c.A1 = (uint)((int) c.A1 >> 24);
        c.A2 = a.ReadU32(c.S0 + 0x8);
        // func_800485EC receives the record words +0 and +8, the word +4 minus the first table
        // value plus this byte, and A3 = 1.
        c.A1 = (uint)((int)c.V1 + (int)c.A1);
        c.RA = 0x8009855C;
        func_800485EC(c, m);
        c.V0 = 0x0;
    }
    // Both paths end here with V0 = 0.
    c.RA = a.ReadU32(c.SP + 0x28);
    c.S1 = a.ReadU32(c.SP + 0x24);
    c.S0 = a.ReadU32(c.SP + 0x20);
    c.SP = (uint)((int)c.SP + 0x30);
    }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80098574(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;

    c.V0 = 0x1F800000u;
    c.V0 = a.ReadU32(c.V0 + 0xA4);
    c.SP = c.SP - 40;
    a.WriteU32(c.SP + 32, c.RA);
    a.WriteU32(c.SP + 28, c.S1);
    a.WriteU32(c.SP + 24, c.S0);
    // Bit 0x200 in word +0x28 of the object at shared +0xC decides two things. It sets whether
    // func_8006AF00 gets the index plus 0x80 or the index alone. It also sets whether S1 is loaded
    // from 0x800D9E40 or from 0x800D9DD4.
    c.V1 = a.ReadU32(c.V0 + 0xC);
    c.V0 = a.ReadU32(c.V1 + 0x28);
    c.S0 = a.ReadU8(c.V1 + 0x6);
    c.V0 = c.V0 & 0x200;
    if (c.V0 != 0)
    {
        c.A0 = (uint)((int)c.S0 + 0x80);
        c.RA = 0x800985B0;
        func_8006AF00(c, m);
        c.V0 = 0x800E0000u;
        c.S1 = a.ReadU32(c.V0 - 0x61C0);
    }
    else
    {
        c.A0 = (uint)(c.S0 & 0xFF);
        c.RA = 0x800985C8;
        func_8006AF00(c, m);
        c.V0 = 0x800E0000u;
        c.S1 = a.ReadU32(c.V0 - 0x622C);
    }
    c.V0 = 0x1F800000u;
    c.V0 = a.ReadU32(c.V0 + 0xA4);
    c.A0 = 0x61;
    c.V1 = a.ReadU32(c.V0 + 0x4C);
    c.A1 = 0x1;
    // Bit 0x8000 of shared word +0x4C is set before func_80048548(0x61, 1) runs.
    c.V1 = (uint)(c.V1 | 0x8000);
    a.WriteU32(c.V0 + 0x4C, c.V1);
    c.RA = 0x800985F0;
    func_80048548(c, m);
    c.A0 = (uint)(c.S0 & 0xFF);
    c.V0 = (uint)(c.A0 < 0x14 ? 1 : 0);
    // Indexes below 0x14 read halfword +0x2C of a 48-byte entry in the table at 0x800DF304; index
    // 2 reads offset 0x8C. Larger indexes read a 4-byte-stride table at 0x800E0A04 at position
    // (index - 0x13), so index 0x14 reads entry 1.
    if (c.V0 != 0)
    {
        c.V1 = 0x800E0000u;
        c.V1 = (uint)((int)c.V1 + -0xCFC);
        c.V0 = (uint)((int)c.A0 << 1);
        c.V0 = (uint)((int)c.V0 + (int)c.A0);
        c.V0 = (uint)((int)c.V0 << 4);
        c.V0 = (uint)((int)c.V0 + (int)c.V1);
        c.V1 = a.ReadU16(c.V0 + 0x2C);
    }
    else
    {
        c.V1 = 0x800E0000u;
        c.V1 = (uint)((int)c.V1 + 0xA04);
        c.V0 = (uint)((int)c.A0 + -0x13);
        c.V0 = (uint)((int)c.V0 << 2);
        c.V0 = (uint)((int)c.V0 + (int)c.V1);
        c.V1 = a.ReadU16(c.V0 + 0x0);
    }
    c.A0 = c.S1;
    c.A1 = 0x0;
    c.A3 = 0x100000;
    c.V0 = 0x1000;
    c.A2 = 0x800E0000u;
    c.A2 = (uint)((int)c.A2 + -0x60B8);
    c.V1 = (uint)((int)c.V1 << 16);
    // The halfword is sign-extended and then multiplied by 20 through the steps (v*4+v)*4,
    // selecting a 20-byte entry at 0x800D9F48. A value of 3 gives offset 60.
    c.V1 = (uint)((int) c.V1 >> 16);
    a.WriteU32(c.SP + 0x10, c.V0);
    c.V0 = (uint)((int)c.V1 << 2);
    c.V0 = (uint)((int)c.V0 + (int)c.V1);
    c.V0 = (uint)((int)c.V0 << 2);
    c.V0 = (uint)((int)c.V0 + (int)c.A2);
    c.A3 = (uint)(c.A3 | 0x60E0);
    // The signed halfword at +6 of that entry, times 4, gives an address in the table at
    // 0x800D98BC.
    c.V1 = (uint)(short)a.ReadU16(c.V0 + 0x6);
    c.V0 = 0x800E0000u;
    c.V0 = (uint)((int)c.V0 + -0x6744);
    c.A2 = c.A1;
    c.V1 = (uint)((int)c.V1 << 2);
    c.V1 = (uint)((int)c.V1 + (int)c.V0);
    // Stack slots 0x10 and 0x14 carry 0x1000 and that address to func_80078208. Its register
    // arguments are S1, A1 = A2 = 0 and A3 = 0x1060E0.
    a.WriteU32(c.SP + 0x14, c.V1);
    c.RA = 0x80098690;
    func_80078208(c, m);
    c.A0 = 0x1F800000u;
    c.A0 = a.ReadU32(c.A0 + 0xA4);
    c.V0 = a.ReadU32(c.A0 + 0xC);
    // The word at GP+0x568 is a pointer. Halfwords +0x30 and +0x34 of the object at shared +0xC
    // are copied into its +0x6EC and +0x6EE.
    c.V1 = a.ReadU32(c.GP + 0x568);
    c.V0 = a.ReadU16(c.V0 + 0x30);
    a.WriteU16(c.V1 + 0x6EC, (ushort)c.V0);
    c.V0 = a.ReadU32(c.A0 + 0xC);
    c.V0 = a.ReadU16(c.V0 + 0x34);
    c.A1 = 0x3;
    a.WriteU16(c.V1 + 0x6EE, (ushort)c.V0);
    c.RA = 0x800986C8;
    // A0 still holds the shared pointer loaded above, so func_8004847C receives it with A1 = 3.
    func_8004847C(c, m);
    c.RA = a.ReadU32(c.SP + 0x20);
    c.S1 = a.ReadU32(c.SP + 0x1C);
    c.S0 = a.ReadU32(c.SP + 0x18);
    c.V0 = 0x0;
    c.SP = (uint)((int)c.SP + 0x28);
    }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800986E0(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;

    c.SP = c.SP - 24;
    c.V0 = 0x1F800000u;
    c.V0 = a.ReadU32(c.V0 + 0xA4);
    c.A0 = 0xD;
    a.WriteU32(c.SP + 0x14, c.RA);
    a.WriteU32(c.SP + 0x10, c.S0);
    c.V1 = (uint)(sbyte)a.ReadU8(c.V0 + 0x5C);
    c.S0 = a.ReadU32(c.V0 + 0x90);
    // Both blocks are passed to func_80098BBC unless the signed byte at shared +0x5C equals 0xD.
    if (c.V1 != c.A0)
    {
        c.A0 = (uint)((int)c.S0 + 0x14);
        c.RA = 0x80098710;
        func_80098BBC(c, m);
        c.A0 = (uint)((int)c.S0 + 0x30C);
        c.RA = 0x80098718;
        func_80098BBC(c, m);
    }
    c.RA = a.ReadU32(c.SP + 0x14);
    c.S0 = a.ReadU32(c.SP + 0x10);
    c.SP = (uint)((int)c.SP + 0x18);
    }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80098728(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;

    c.SP = c.SP - 24;
    c.A0 = 0x1;
    c.V0 = 0x1F800000u;
    c.V0 = a.ReadU32(c.V0 + 0xA4);
    a.WriteU32(c.SP + 0x14, c.RA);
    a.WriteU32(c.SP + 0x10, c.S0);
    c.S0 = a.ReadU32(c.V0 + 0x90);
    c.A1 = c.A0;
    c.RA = 0x8009874C;
    // The call is func_80046D74(1, 1).
    func_80046D74(c, m);
    c.A0 = 0x800F0000u;
    c.A0 = (uint)((int)c.A0 + -0x2660);
    c.V0 = a.ReadU32(c.GP + 0x568);
    c.A1 = (uint)((int)c.S0 + 0x4);
    // Record +0 receives the word at GP+0x568, and then func_800A7A3C runs on 0x800ED9A0 and
    // record +4.
    a.WriteU32(c.S0 + 0x0, c.V0);
    c.RA = 0x80098764;
    func_800A7A3C(c, m);
    // Three signed halfwords at GP+0x3D4, +0x3D6 and +0x3D8 are widened into the record words
    // +0x18, +0x1C and +0x20.
    c.V0 = (uint)(short)a.ReadU16(c.GP + 0x3D4);
    a.WriteU32(c.S0 + 0x18, c.V0);
    c.V0 = (uint)(short)a.ReadU16(c.GP + 0x3D6);
    a.WriteU32(c.S0 + 0x1C, c.V0);
    c.V0 = (uint)(short)a.ReadU16(c.GP + 0x3D8);
    a.WriteU32(c.S0 + 0x20, c.V0);
    c.RA = 0x80098788;
    func_80047FC8(c, m);
    c.V0 = 0x1F800000u;
    c.V0 = a.ReadU32(c.V0 + 0xA4);
    c.V0 = a.ReadU32(c.V0 + 0x3C);
    c.A0 = a.ReadU32(c.V0 + 0x80);
    // func_8004B808 receives the pointer found at +0x80 of the object at shared +0x3C, plus 0x80.
    c.A0 = (uint)((int)c.A0 + 0x80);
    c.RA = 0x800987A8;
    func_8004B808(c, m);
    c.RA = a.ReadU32(c.SP + 0x14);
    c.S0 = a.ReadU32(c.SP + 0x10);
    c.SP = (uint)((int)c.SP + 0x18);
    }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800987B8(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;

    c.A0 = 0x1F800000u;
    c.A0 = a.ReadU32(c.A0 + 0xA4);
    c.V1 = 0x2;
    c.V0 = (uint)(sbyte)a.ReadU8(c.A0 + 0x5C);
    c.A1 = a.ReadU32(c.A0 + 0x90);
    // The method does nothing when the signed byte at shared +0x5C is anything other than 2.
    if (c.V0 != c.V1)
    {
        c.V1 = 0xFFFFFFD8u;
        return;
    }
    c.V1 = 0xFFFFFFD8u;
    c.V0 = a.ReadU32(c.A0 + 0x3C);
    c.V0 = a.ReadU32(c.V0 + 0x80);
    c.V0 = a.ReadU16(c.V0 + 0x90);
    a.WriteU16(c.A1 + 0x34, (ushort)c.V0);
    c.V0 = a.ReadU32(c.A0 + 0x3C);
    c.V0 = a.ReadU16(c.V0 + 0x14);
    // Record word +0x28 is set to -40.
    a.WriteU32(c.A1 + 0x28, c.V1);
    c.V0 = (uint)((int)c.V0 << 16);
    // Shifting left 16 and then arithmetic right 25 divides the signed halfword by 128, rounding
    // toward minus infinity. 0x0100 gives 2 and 0xFF00 gives -2.
    c.V0 = (uint)((int) c.V0 >> 25);
    a.WriteU32(c.A1 + 0x24, c.V0);
    c.V0 = a.ReadU32(c.A0 + 0x3C);
    c.V0 = a.ReadU16(c.V0 + 0x20);
    // Clearing +0x36 resets the counter that func_800988A4 increments.
    a.WriteU16(c.A1 + 0x36, (ushort)0);
    c.V0 = (uint)((int)c.V0 << 16);
    c.V0 = (uint)((int) c.V0 >> 25);
    a.WriteU32(c.A1 + 0x2C, c.V0);
    }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80098830(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;

    c.V1 = 0x1F800000u;
    c.V1 = a.ReadU32(c.V1 + 0xA4);
    c.SP = c.SP - 24;
    a.WriteU32(c.SP + 0x14, c.RA);
    a.WriteU32(c.SP + 0x10, c.S0);
    c.V0 = (uint)(short)a.ReadU16(c.V1 + 0x58);
    c.S0 = a.ReadU32(c.V1 + 0x90);
    // Work happens only when the signed halfword at shared +0x58 is zero or negative.
    if ((int)c.V0 <= 0)
    {
        c.V0 = a.ReadU32(c.V1 + 0xC);
        c.V1 = 0x800E0000u;
        c.V0 = a.ReadU8(c.V0 + 0x6);
        c.V1 = (uint)((int)c.V1 + 0xA04);
        c.V0 = (uint)((int)c.V0 << 2);
        c.V0 = (uint)((int)c.V0 + (int)c.V1);
        // The table at 0x800E0A04 is indexed by the byte at +6 of the object at shared +0xC, 4
        // bytes per entry. The word read there goes to func_8005E1DC.
        c.A0 = a.ReadU32(c.V0 + 0x0);
        c.RA = 0x80098878;
        func_8005E1DC(c, m);
        c.V1 = 0x1;
        // Any result other than 1 clears word +0x10 of the object that record +0 points to.
        if (c.V0 != c.V1)
        {
            c.V0 = a.ReadU32(c.S0 + 0x0);
            a.WriteU32(c.V0 + 0x10, 0x0);
        }
    }
    c.RA = a.ReadU32(c.SP + 0x14);
    c.S0 = a.ReadU32(c.SP + 0x10);
    c.V0 = 0x0;
    c.SP = (uint)((int)c.SP + 0x18);
    }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800988A4(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;

    c.A0 = 0x1F800000u;
    c.A0 = a.ReadU32(c.A0 + 0xA4);
    c.SP = c.SP - 24;
    a.WriteU32(c.SP + 0x10, c.RA);
    c.A1 = a.ReadU32(c.A0 + 0x90);
    c.V0 = a.ReadU32(c.A0 + 0x24);
    c.V1 = a.ReadU32(c.A1 + 0x24);
    c.V0 = (uint)((int)c.V0 + (int)c.V1);
    // The record's +0x24, +0x28 and +0x2C are added into the same offsets of the shared structure.
    // The shared +0x28 takes the record value before the adjustment below changes it.
    a.WriteU32(c.A0 + 0x24, c.V0);
    c.V0 = a.ReadU32(c.A0 + 0x28);
    c.V1 = a.ReadU32(c.A1 + 0x28);
    c.V0 = (uint)((int)c.V0 + (int)c.V1);
    a.WriteU32(c.A0 + 0x28, c.V0);
    c.V0 = a.ReadU32(c.A0 + 0x2C);
    c.V1 = a.ReadU32(c.A1 + 0x2C);
    c.V0 = (uint)((int)c.V0 + (int)c.V1);
    a.WriteU32(c.A0 + 0x2C, c.V0);
    c.V0 = 0x800F0000u;
    c.V0 = a.ReadU32(c.V0 - 0x16D0);
    c.V1 = (uint)(short)a.ReadU16(c.V0 + 0xE);
    c.V0 = a.ReadU32(c.A1 + 0x28);
    c.V0 = (uint)((int)c.V0 + (int)c.V1);
    // The signed halfword +0xE of the object whose pointer is stored at 0x800EE930 is added to
    // record +0x28.
    a.WriteU32(c.A1 + 0x28, c.V0);
    c.V0 = (uint)(short)a.ReadU16(c.A1 + 0x34);
    c.V1 = a.ReadU32(c.A0 + 0x28);
    // This is a signed test of whether record halfword +0x34 is below shared +0x28.
    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
    c.V1 = 0x1;
    if (c.V0 != 0)
    {
        c.V0 = a.ReadU16(c.A1 + 0x36);
        c.V0 = (uint)((int)c.V0 + 0x1);
        a.WriteU16(c.A1 + 0x36, (ushort)c.V0);
        c.V0 = (uint)((int)c.V0 << 16);
        c.V0 = (uint)((int) c.V0 >> 16);
        // On the first such call, when the counter becomes 1, record +0x28 is halved by an
        // arithmetic shift and negated. 10 becomes -5 and -7 becomes 4. Later calls instead run
        // func_8004847C with the shared pointer and A1 = 3.
        if (c.V0 == c.V1)
        {
            c.V0 = a.ReadU32(c.A1 + 0x28);
            c.V0 = (uint)((int) c.V0 >> ((int)c.V1 & 31));
            c.V0 = (uint)(0 - c.V0);
            a.WriteU32(c.A1 + 0x28, c.V0);
        }
        else
        {
            c.A1 = 0x3;
            c.RA = 0x8009896C;
            func_8004847C(c, m);
        }
    }
    c.RA = a.ReadU32(c.SP + 0x10);
    c.V0 = 0x0;
    c.SP = (uint)((int)c.SP + 0x18);
    }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009897C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;

    c.A0 = 0x1F800000u;
    c.A0 = a.ReadU32(c.A0 + 0xA4);
    c.SP = c.SP - 32;
    a.WriteU32(c.SP + 0x18, c.RA);
    c.V1 = (uint)(sbyte)a.ReadU8(c.A0 + 0x5C);
    c.V0 = 0x1;
    // V0 ends as 6 on both paths. The call happens only when the signed byte at shared +0x5C is 1.
    if (c.V1 != c.V0)
    {
        c.V0 = 0x6;
    }
    else
    {
        c.V0 = 0x6;
        c.A2 = a.ReadU32(c.A0 + 0x3C);
        c.A1 = a.ReadU32(c.A0 + 0x90);
        c.V1 = a.ReadU32(c.A2 + 0x74);
        c.A0 = (uint)((int)c.A0 + 0x10);
        // func_8004B820 receives shared +0x10, record +4, the object at shared +0x3C, and the word
        // at +0x60 of the object at its +0x74. Stack slot 0x10 carries 6.
        a.WriteU32(c.SP + 0x10, c.V0);
        c.A3 = a.ReadU32(c.V1 + 0x60);
        c.A1 = (uint)((int)c.A1 + 0x4);
        c.RA = 0x800989BC;
        func_8004B820(c, m);
    }
    c.RA = a.ReadU32(c.SP + 0x18);
    c.SP = (uint)((int)c.SP + 0x20);
    }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800989CC(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;

    // A3 points to a single source whose fields are copied into all 16 entries below.
    c.A3 = a.ReadU32(c.A0 + 0x2F4);
    c.A1 = c.A0;
    c.A2 = 0x7;
    c.T0 = 0xFFFFFFFF;
    c.V1 = c.A0 + 0x8;
    // The counter runs 7 down to 0, and the loop ends once it drops to -1. That is 8 passes,
    // clearing words +0, +4 and +8 of each 12-byte slot from block +0 to +0x5F.
    while (true)
    {
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        a.WriteU32(c.A1 + 0x0, 0x0);
        a.WriteU16(c.V1 - 0x4, (ushort)0);
        a.WriteU16(c.V1 + 0x0, (ushort)0);
        c.V1 = (uint)((int)c.V1 + 0xC);
        c.V0 = (uint)((int)c.A2 + -0x1);
        c.A2 = c.V0;
        c.V0 = (uint)((int)c.V0 << 16);
        c.V0 = (uint)((int) c.V0 >> 16);
        if (c.V0 == c.T0)
        {
            break;
        }
        c.A1 = (uint)((int)c.A1 + 0xC);
    }
    c.A1 = (uint)((int)c.A1 + 0xC);
    c.A2 = 0xF;
    c.T2 = 0x9;
    c.T1 = 0x2E;
    c.T0 = 0xFFFFFFFF;
    // There are 16 entries spaced 0x28 bytes apart. The first writes land at block +0x63, and the
    // last entry ends at block +0x2DE.
    c.A1 = (uint)((int)c.A0 + 0x84);
    while (true)
    {
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        a.WriteU8(c.A1 - 0x21, (byte)c.T2);
        a.WriteU8(c.A1 - 0x1D, (byte)c.T1);
        c.V0 = a.ReadU32(c.A3 + 0x4);
        a.WriteU32(c.A1 - 0x18, c.V0);
        c.V0 = a.ReadU32(c.A3 + 0x8);
        a.WriteU32(c.A1 - 0x10, c.V0);
        c.V0 = a.ReadU16(c.A3 + 0xC);
        a.WriteU16(c.A1 - 0x8, (ushort)c.V0);
        c.V0 = (uint)((int)c.A2 + -0x1);
        c.A2 = c.V0;
        c.V0 = (uint)((int)c.V0 << 16);
        c.V1 = a.ReadU16(c.A3 + 0xE);
        c.V0 = (uint)((int) c.V0 >> 16);
        a.WriteU16(c.A1 + 0x0, (ushort)c.V1);
        if (c.V0 == c.T0)
        {
            break;
        }
        c.A1 = (uint)((int)c.A1 + 0x28);
    }
    c.A1 = (uint)((int)c.A1 + 0x28);
    c.V0 = 0x32;
    // The ring index at +0x2EA restarts at slot 0, and the scale at +0x2F0 becomes 0x32.
    a.WriteU16(c.A0 + 0x2EA, (ushort)0);
    a.WriteU16(c.A0 + 0x2F0, (ushort)c.V0);
    }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80098A78(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;

    c.A2 = c.A0;
    c.A0 = 0x800E0000u;
    // The slot being written is block + index*12, where the index is the signed halfword at
    // +0x2EA. It lies in 0–7 because the index wraps further below.
    c.V0 = (uint)(short)a.ReadU16(c.A2 + 0x2EA);
    c.A0 = (uint)((int)c.A0 + 0x11E0);
    c.V1 = (uint)((int)c.V0 << 1);
    c.V1 = (uint)((int)c.V1 + (int)c.V0);
    c.V0 = 0x800F0000u;
    c.V0 = a.ReadU32(c.V0 - 0x11E4);
    c.V1 = (uint)((int)c.V1 << 2);
    c.V0 = (uint)(c.V0 & 0x7F);
    c.V0 = (uint)((int)c.V0 << 7);
    c.V0 = (uint)((int)c.V0 + (int)c.A0);
    c.V0 = a.ReadU16(c.V0 + 0x0);
    c.A1 = (uint)((int)c.A2 + (int)c.V1);
    c.V0 = (uint)((int)c.V0 << 16);
    // The slot's +2 halfword takes a signed table value divided by 64. Its table row is chosen by
    // the low 7 bits of the word at 0x800EEE1C, with rows 128 bytes apart.
    c.V0 = (uint)((int) c.V0 >> 22);
    a.WriteU16(c.A1 + 0x2, (ushort)c.V0);
    c.V0 = a.ReadU16(c.A2 + 0x2EE);
    c.V0 = (uint)(c.V0 & 0xFFF);
    c.V0 = (uint)((int)c.V0 << 2);
    c.V0 = (uint)((int)c.V0 + (int)c.A0);
    c.V1 = (uint)(short)a.ReadU16(c.V0 + 0x0);
    c.V0 = (uint)(short)a.ReadU16(c.A2 + 0x2F0);
    // Only the low 32 bits of the product are used, shifted right by 12. A table value of 0x1000
    // with scale 0x32 gives 0x32.
    c.LO = (uint)((long)(int)c.V1 * (int)c.V0);
    c.HI = (uint)(((long)(int)c.V1 * (int)c.V0) >> 32);
    c.A3 = c.LO;
    c.V0 = (uint)((int) c.A3 >> 12);
    a.WriteU16(c.A1 + 0x0, (ushort)c.V0);
    c.V0 = a.ReadU16(c.A2 + 0x2EE);
    c.V0 = (uint)(c.V0 & 0xFFF);
    c.V0 = (uint)((int)c.V0 << 2);
    c.V0 = (uint)((int)c.V0 + (int)c.A0);
    // The second halfword of the same 4-byte entry, scaled in the same way, becomes slot +4.
    c.V1 = (uint)(short)a.ReadU16(c.V0 + 0x2);
    c.V0 = (uint)(short)a.ReadU16(c.A2 + 0x2F0);
    c.LO = (uint)((long)(int)c.V1 * (int)c.V0);
    c.HI = (uint)(((long)(int)c.V1 * (int)c.V0) >> 32);
    c.V0 = 0x9;
    // The slot's +8 counter starts at 9, and the loop below lowers it to 8 in this same call.
    a.WriteU16(c.A1 + 0x8, (ushort)c.V0);
    c.A3 = c.LO;
    c.V0 = (uint)((int) c.A3 >> 12);
    a.WriteU16(c.A1 + 0x4, (ushort)c.V0);
    c.V0 = a.ReadU16(c.A2 + 0x2EA);
    c.V0 = (uint)((int)c.V0 + 0x1);
    a.WriteU16(c.A2 + 0x2EA, (ushort)c.V0);
    c.V0 = (uint)((int)c.V0 << 16);
    c.V0 = (uint)((int) c.V0 >> 16);
    // The index wraps to 0 when it reaches 8.
    c.V0 = (uint)((int)c.V0 < 0x8 ? 1 : 0);
    if (c.V0 == 0)
    {
        a.WriteU16(c.A2 + 0x2EA, (ushort)0);
    }
    c.V0 = a.ReadU16(c.A2 + 0x2E8);
    c.V0 = (uint)(c.V0 & 0x1);
    // Bit 0 of +0x2E8 sets the direction the 12-bit phase at +0x2EE moves, 0xC0 per call. 0xF80 +
    // 0xC0 = 0x1040 is masked to 0x040.
    if (c.V0 != 0)
    {
        c.V0 = a.ReadU16(c.A2 + 0x2EE);
        c.V0 = (uint)((int)c.V0 + -0xC0);
    }
    else
    {
        c.V0 = a.ReadU16(c.A2 + 0x2EE);
        c.V0 = (uint)((int)c.V0 + 0xC0);
    }
    a.WriteU16(c.A2 + 0x2EE, (ushort)c.V0);
    c.A1 = 0x7;
    c.V0 = a.ReadU16(c.A2 + 0x2EE);
    c.A0 = (uint)((int)c.A2 + 0x8);
    c.V0 = (uint)(c.V0 & 0xFFF);
    a.WriteU16(c.A2 + 0x2EE, (ushort)c.V0);
    while (true)
    {
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        c.V0 = (uint)(short)a.ReadU16(c.A0 + 0x0);
        c.V1 = a.ReadU16(c.A0 + 0x0);
        // Each slot's +8 counter is lowered until it reaches zero and then stays at zero. A
        // counter written as 9 reaches 0 eight calls later, just as the ring comes back to that
        // slot.
        if (c.V0 == 0)
        {
            c.V0 = (uint)((int)c.V1 + -0x1);
        }
        else
        {
            c.V0 = (uint)((int)c.V1 + -0x1);
            a.WriteU16(c.A0 + 0x0, (ushort)c.V0);
        }
        c.A0 = (uint)((int)c.A0 + 0xC);
        c.V0 = c.A1;
        // The check comes before the decrement, so counters 7 through 0 give 8 passes.
        if (c.V0 == 0)
        {
            break;
        }
        c.A1 = (uint)((int)c.A1 + -0x1);
    }
    c.A1 = (uint)((int)c.A1 + -0x1);
    }
    }
}
