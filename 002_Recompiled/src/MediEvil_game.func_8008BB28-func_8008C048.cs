/*
 * Six routines that work on one object reached through two pointers: a base pointer read from
 * 0x1F800000+0xA4 (called "base" below) and an object pointer at base+0x90. CPU registers live in
 * CpuContext, and memory is reached through the PSMemory cast of the IMemory argument. Each
 * routine builds its own stack frame, saves RA and whichever S registers it uses, passes arguments
 * in A0–A3 and in stack slots from SP+0x10 up, and restores everything before returning. Three
 * routines find a 20-byte record at 0x800DFD38 using the object's signed halfword at +4 as the
 * index, and branch on flag bits in the record's halfword at +8. Four routines call func_80046D74
 * with a small code in A0 and 1 in A1, and the last three of these return 1 in V0.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008BB28(CpuContext c, IMemory m) {
        // The IMemory argument must be a PSMemory, or the cast throws InvalidCastException; every
        // later read and write goes through this reference.
        PSMemory a = (PSMemory)m;
        c.A0 = 0x1F800000u; // Load upper half of 0x1F800000.
        c.A0 = a.ReadU32(c.A0 + 0xA4); // lw $a0, 0xA4($a0)
        c.SP = c.SP - 0x48;
        a.WriteU32(c.SP + 0x44, c.RA);
        // Sign-extended byte at base+0x5C; all the work below runs only when it equals 4,
        // otherwise the routine just unwinds its frame.
        c.V1 = (uint)(int)(sbyte)a.ReadU8(c.A0 + 0x5C);
        c.V0 = 4;
        a.WriteU32(c.SP + 0x40, c.S2);
        a.WriteU32(c.SP + 0x3C, c.S1);
        a.WriteU32(c.SP + 0x38, c.S0);
        if (c.V1 != c.V0) {
            c.V0 = 0x800A0000;
        } else {
            c.V0 = 0x800A0000;
            // 0x800A0000 - 0x1190 addresses the word at 0x8009EE70, whose zero or nonzero value
            // picks the scale rule below.
            c.V0 = a.ReadU32(c.V0 - 0x1190);
            c.S2 = a.ReadU32(c.A0 + 0x90);
            // When the selector word is zero, the scale is the byte at object+0xB times 8;
            // otherwise it is the negated byte times 2. For example, byte 5 gives 40 or -10.
            if (c.V0 == 0) {
                c.V0 = a.ReadU8(c.S2 + 0xB);
                c.V1 = c.V0 << 3;
            } else {
                c.V0 = a.ReadU8(c.S2 + 0xB);
                c.V0 = 0 - c.V0;
                c.V1 = c.V0 << 1;
            }
            c.V0 = a.ReadU32(c.S2 + 0x20);
            {long m1 = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)m1; c.HI = (uint)(m1 >> 32);}
            // S0 becomes twice this signed halfword after the shift below. It is the divisor for
            // all three remainders and stays in S0 across the calls.
            c.S0 = (uint)(int)(short)a.ReadU16(c.S2 + 0x58);
            c.T1 = c.LO;
            a.WriteU32(c.SP + 0x18, c.T1);
            c.V0 = a.ReadU32(c.S2 + 0x24);
            {long m2 = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)m2; c.HI = (uint)(m2 >> 32);}
            c.T1 = c.LO;
            a.WriteU32(c.SP + 0x1C, c.T1);
            c.V0 = a.ReadU32(c.S2 + 0x28);
            {long m3 = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)m3; c.HI = (uint)(m3 >> 32);}
            c.S1 = 0x1F800000u; // Load upper half of 0x1F800000.
            // S1 reloads the base pointer because A0 was overwritten. Base words +0x24, +0x28 and
            // +0x2C are the centres the three offsets are added to.
            c.S1 = a.ReadU32(c.S1 + 0xA4); // lw $s1, 0xA4($s1)
            c.S0 = c.S0 << 1;
            c.V1 = c.LO;
            a.WriteU32(c.SP + 0x20, c.V1);
            c.RA = 0x8008BBD0;
            // The value func_800A43B8 leaves in V0 is reduced modulo S0 just below.
            func_800A43B8(c, a); // jal 0x800A43B8
            if (c.S0 != 0) {
                // In C#, dividing int.MinValue by -1 throws OverflowException. That pair therefore
                // gets a fixed quotient and a remainder of zero instead of a real division.
                if (c.V0 == 0x80000000 && c.S0 == 0xFFFFFFFF) {
                    c.LO = 0x80000000;
                    c.HI = 0;
                } else {
                    c.LO = (uint)((int)c.V0 / (int)c.S0);
                    c.HI = (uint)((int)c.V0 % (int)c.S0);
                }
            }
            // The remainder minus the halfword centres the offset. With halfword 100 (divisor 200)
            // and a result of 250: 250 % 200 = 50, and 50 - 100 = -50 is added to base+0x24. A
            // nonnegative result gives offsets from -100 to 99.
            c.V1 = c.HI;
            c.A0 = (uint)(int)(short)a.ReadU16(c.S2 + 0x58);
            c.V0 = a.ReadU32(c.S1 + 0x24);
            c.V1 = c.V1 - c.A0;
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.SP + 0x28, c.V0);
            c.RA = 0x8008BBF0;
            func_800A43B8(c, a); // jal 0x800A43B8
            if (c.S0 != 0) {
                if (c.V0 == 0x80000000 && c.S0 == 0xFFFFFFFF) {
                    c.LO = 0x80000000;
                    c.HI = 0;
                } else {
                    c.LO = (uint)((int)c.V0 / (int)c.S0);
                    c.HI = (uint)((int)c.V0 % (int)c.S0);
                }
            }
            c.V1 = c.HI;
            // Advancing S1 by 0x24 makes the next two components read base+0x28 and base+0x2C.
            c.S1 = c.S1 + 0x24;
            c.A0 = (uint)(int)(short)a.ReadU16(c.S2 + 0x58);
            c.V0 = a.ReadU32(c.S1 + 0x4);
            c.V1 = c.V1 - c.A0;
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.SP + 0x2C, c.V0);
            c.RA = 0x8008BC14;
            func_800A43B8(c, a); // jal 0x800A43B8
            if (c.S0 != 0) {
                if (c.V0 == 0x80000000 && c.S0 == 0xFFFFFFFF) {
                    c.LO = 0x80000000;
                    c.HI = 0;
                } else {
                    c.LO = (uint)((int)c.V0 / (int)c.S0);
                    c.HI = (uint)((int)c.V0 % (int)c.S0);
                }
            }
            c.V1 = c.HI;
            // A1 points at the offset position at SP+0x28..0x30, and A2 points at the scaled
            // vector at SP+0x18..0x20.
            c.A1 = c.SP + 0x28;
            c.A2 = c.SP + 0x18;
            c.A0 = (uint)(int)(short)a.ReadU16(c.S2 + 0x58);
            c.V0 = a.ReadU32(c.S1 + 0x8);
            c.V1 = c.V1 - c.A0;
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.SP + 0x30, c.V0);
            c.V0 = 1;
            // The fifth argument, in the stack slot at SP+0x10, is 1. A0 is the word at
            // object+0x54 and A3 is 0.
            a.WriteU32(c.SP + 0x10, c.V0);
            c.A0 = a.ReadU32(c.S2 + 0x54);
            c.A3 = 0;
            c.RA = 0x8008BC4C;
            func_80053CC0(c, a); // jal 0x80053CC0
        }
        // This exit is shared by the skipped path and the completed path. It restores RA, S2, S1
        // and S0 and releases the 0x48-byte frame.
        c.RA = a.ReadU32(c.SP + 0x44);
        c.S2 = a.ReadU32(c.SP + 0x40);
        c.S1 = a.ReadU32(c.SP + 0x3C);
        c.S0 = a.ReadU32(c.SP + 0x38);
        c.SP = c.SP + 0x48;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008BC64(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 0x1F800000u; // Load upper half of 0x1F800000.
        c.V0 = a.ReadU32(c.V0 + 0xA4); // lw $v0, 0xA4($v0)
        c.SP = c.SP - 0x18;
        a.WriteU32(c.SP + 0x14, c.RA);
        a.WriteU32(c.SP + 0x10, c.S0);
        // S0 is loaded before the first call so that object+0x54 can still be read after
        // func_80048214 returns. The caller's S0 was saved just above.
        c.S0 = a.ReadU32(c.V0 + 0x90);
        c.RA = 0x8008BC84;
        func_80048214(c, a); // jal 0x80048214
        c.A0 = a.ReadU32(c.S0 + 0x54);
        c.RA = 0x8008BC90;
        func_8002BA9C(c, a); // jal 0x8002BA9C
        c.RA = a.ReadU32(c.SP + 0x14);
        c.S0 = a.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x18;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008BCA0(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 0x1F800000u; // Load upper half of 0x1F800000.
        c.V0 = a.ReadU32(c.V0 + 0xA4); // lw $v0, 0xA4($v0)
        c.SP = c.SP - 0x18;
        a.WriteU32(c.SP + 0x10, c.RA);
        c.A0 = a.ReadU32(c.V0 + 0x90);
        // Passes the address of the object's field at +0x30 to func_8003C3F4, not a value read
        // from it.
        c.A0 = c.A0 + 0x30;
        c.RA = 0x8008BCBC;
        func_8003C3F4(c, a); // jal 0x8003C3F4
        c.RA = a.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x18;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008BCCC(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 0x18;
        a.WriteU32(c.SP + 0x10, c.RA);
        c.RA = 0x8008BCDC;
        func_80047FC8(c, a); // jal 0x80047FC8
        // func_80046D74 gets 1 in both A0 and A1, and runs only after func_80047FC8 has returned.
        c.A0 = 1;
        c.A1 = c.A0;
        c.RA = 0x8008BCE8;
        func_80046D74(c, a); // jal 0x80046D74
        c.RA = a.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x18;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008BCF8(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.A0 = 0x1F800000u; // Load upper half of 0x1F800000.
        c.A0 = a.ReadU32(c.A0 + 0xA4); // lw $a0, 0xA4($a0)
        c.SP = c.SP - 0x40;
        a.WriteU32(c.SP + 0x3C, c.RA);
        a.WriteU32(c.SP + 0x38, c.S2);
        a.WriteU32(c.SP + 0x34, c.S1);
        a.WriteU32(c.SP + 0x30, c.S0);
        c.S2 = a.ReadU32(c.A0 + 0x90);
        c.V0 = (uint)(int)(short)a.ReadU16(c.S2 + 0x4);
        // The record address is 0x800DFD38 + index*20, built as ((index*4)+index)*4. For example,
        // index 3 gives 0x800DFD38 + 60 = 0x800DFD74. Because the index is sign-extended, a
        // negative index lands before 0x800DFD38.
        c.V1 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 << 2;
        c.V0 = 0x800E0000; // Load upper half of 0x800E0000.
        c.V0 = c.V0 - 0x2C8;
        c.S0 = c.V1 + c.V0;
        c.V0 = a.ReadU16(c.S0 + 0x8);
        // S1 takes the base word at +0x8 now, while A0 still holds base. Its fields +0x5A, +0x62
        // and +0x64 feed the last call.
        c.S1 = a.ReadU32(c.A0 + 0x8);
        c.V0 = c.V0 & 0x30;
        // Flags 0x10 and 0x20 each enable one component of the three-halfword vector at SP+0x28,
        // +0x2A and +0x2C. The vector is zeroed first, and the middle halfword stays zero in every
        // case.
        if (c.V0 != 0) {
            a.WriteU32(c.SP + 0x28, 0);
            a.WriteU16(c.SP + 0x2C, 0);
            c.V1 = a.ReadU16(c.S0 + 0x8);
            c.V0 = c.V1 & 0x10;
            if (c.V0 == 0) {
                c.V0 = c.V1 & 0x200;
            } else {
                c.V0 = c.V1 & 0x200;
                // With flag 0x200, the component is the func_800A43B8 result modulo 2h, minus h,
                // where h is the signed halfword at record+6. For example, h=50 and a result of
                // 173 give 173 % 100 - 50 = 23. Without flag 0x200 the component is h itself.
                if (c.V0 != 0) {
                    c.RA = 0x8008BD7C;
                    func_800A43B8(c, a); // jal 0x800A43B8
                    c.V1 = (uint)(int)(short)a.ReadU16(c.S0 + 0x6);
                    c.V1 = c.V1 << 1;
                    if (c.V1 != 0) {
                        if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF) {
                            c.LO = 0x80000000;
                            c.HI = 0;
                        } else {
                            c.LO = (uint)((int)c.V0 / (int)c.V1);
                            c.HI = (uint)((int)c.V0 % (int)c.V1);
                        }
                    }
                    c.V1 = c.HI;
                    c.V0 = a.ReadU16(c.S0 + 0x6);
                    c.V1 = c.V1 - c.V0;
                    a.WriteU16(c.SP + 0x28, (ushort)c.V1);
                } else {
                    c.V0 = a.ReadU16(c.S0 + 0x6);
                    a.WriteU16(c.SP + 0x28, (ushort)c.V0);
                }
                // The flags are reloaded because V1 served as divisor and remainder on this path.
                c.V1 = a.ReadU16(c.S0 + 0x8);
            }
            c.V0 = c.V1 & 0x20;
            if (c.V0 == 0) {
                c.V0 = c.V1 & 0x200;
            } else {
                c.V0 = c.V1 & 0x200;
                // Same rule as the first component, written to SP+0x2C.
                if (c.V0 != 0) {
                    c.RA = 0x8008BDD4;
                    func_800A43B8(c, a); // jal 0x800A43B8
                    c.V1 = (uint)(int)(short)a.ReadU16(c.S0 + 0x6);
                    c.V1 = c.V1 << 1;
                    if (c.V1 != 0) {
                        if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF) {
                            c.LO = 0x80000000;
                            c.HI = 0;
                        } else {
                            c.LO = (uint)((int)c.V0 / (int)c.V1);
                            c.HI = (uint)((int)c.V0 % (int)c.V1);
                        }
                    }
                    c.V1 = c.HI;
                    c.V0 = a.ReadU16(c.S0 + 0x6);
                    c.V1 = c.V1 - c.V0;
                    a.WriteU16(c.SP + 0x2C, (ushort)c.V1);
                } else {
                    c.V0 = a.ReadU16(c.S0 + 0x6);
                    a.WriteU16(c.SP + 0x2C, (ushort)c.V0);
                }
            }
            // func_800A7A3C gets the vector address in A0 and the address of object+0x28 in A1. It
            // is skipped when neither flag 0x10 nor flag 0x20 is set.
            c.A0 = c.SP + 0x28;
            c.A1 = c.S2 + 0x28;
            c.RA = 0x8008BE14;
            func_800A7A3C(c, a); // jal 0x800A7A3C
        }
        c.V0 = a.ReadU16(c.S0 + 0x8);
        c.V0 = c.V0 & 0x100;
        // Flag 0x100 selects code 3 for func_80046D74; otherwise the code is 2.
        if (c.V0 != 0) {
            c.A0 = 3;
        } else {
            c.A0 = 3;
            c.A0 = 2;
        }
        c.A1 = 1;
        c.RA = 0x8008BE34;
        func_80046D74(c, a); // jal 0x80046D74
        c.V0 = a.ReadU32(c.S1 + 0x64);
        // func_8003C344 gets 0x830, 0x20, 0 and 0 in A0–A3, plus six stack arguments: the S1 word
        // at +0x64, signed halfwords record+0xC and +0xE, signed halfword S1+0x62, byte S1+0x5A,
        // and the address of object+0x48.
        c.A0 = 0x830;
        a.WriteU32(c.SP + 0x10, c.V0);
        c.V0 = (uint)(int)(short)a.ReadU16(c.S0 + 0xC);
        c.A1 = 0x20;
        a.WriteU32(c.SP + 0x14, c.V0);
        c.V0 = (uint)(int)(short)a.ReadU16(c.S0 + 0xE);
        c.A2 = 0;
        a.WriteU32(c.SP + 0x18, c.V0);
        c.V0 = (uint)(int)(short)a.ReadU16(c.S1 + 0x62);
        c.A3 = c.A2;
        a.WriteU32(c.SP + 0x1C, c.V0);
        c.V1 = a.ReadU8(c.S1 + 0x5A);
        c.V0 = c.S2 + 0x48;
        a.WriteU32(c.SP + 0x24, c.V0);
        a.WriteU32(c.SP + 0x20, c.V1);
        c.RA = 0x8008BE78;
        func_8003C344(c, a); // jal 0x8003C344
        c.RA = a.ReadU32(c.SP + 0x3C);
        c.S2 = a.ReadU32(c.SP + 0x38);
        c.S1 = a.ReadU32(c.SP + 0x34);
        c.S0 = a.ReadU32(c.SP + 0x30);
        // V0 is set to 1 after all calls, so no callee can overwrite the returned value.
        c.V0 = 1;
        c.SP = c.SP + 0x40;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008BE94(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.A3 = 0x1F800000u; // Load upper half of 0x1F800000.
        // A3 holds base only until the flag-0x2 path reuses it as the fourth argument.
        c.A3 = a.ReadU32(c.A3 + 0xA4); // lw $a3, 0xA4($a3)
        c.SP = c.SP - 0x38;
        a.WriteU32(c.SP + 0x34, c.RA);
        a.WriteU32(c.SP + 0x30, c.S2);
        a.WriteU32(c.SP + 0x2C, c.S1);
        a.WriteU32(c.SP + 0x28, c.S0);
        c.S2 = a.ReadU32(c.A3 + 0x90);
        c.V0 = (uint)(int)(short)a.ReadU16(c.S2 + 0x4);
        c.V1 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 << 2;
        c.V0 = 0x800E0000; // Load upper half of 0x800E0000.
        c.V0 = c.V0 - 0x2C8;
        c.S0 = c.V1 + c.V0;
        c.V0 = a.ReadU16(c.S0 + 0x8);
        c.V0 = c.V0 & 0x2;
        bool aimed = false;
        // S1 is the address of the object's three-word field at +0x8. Both the lookup path and the
        // fallback write there.
        if (c.V0 == 0) {
            c.S1 = c.S2 + 0x8;
        } else {
            c.S1 = c.S2 + 0x8;
            c.A0 = 0;
            c.A1 = c.S2 + 0x48;
            c.A2 = c.A3 + 0x10;
            c.A3 = c.A3 + 0x24;
            c.RA = 0x8008BF00;
            // func_80048DB8 gets 0, the address of object+0x48, base+0x10 and base+0x24. A zero
            // result in V0 sends control to the fallback below.
            func_80048DB8(c, a); // jal 0x80048DB8
            c.V1 = c.V0;
            if (c.V1 != 0) {
                c.V0 = a.ReadU32(c.V1 + 0x80);
                // The halfword at SP+0x10 is 1 only when the found item's word at +0x80 is nonzero
                // and flag 0x4 is set; every other case stores 0.
                if (c.V0 != 0) {
                    c.V0 = a.ReadU16(c.S0 + 0x8);
                    c.V0 = c.V0 & 0x4;
                    if (c.V0 == 0) {
                        c.V0 = 1;
                        a.WriteU16(c.SP + 0x10, 0);
                    } else {
                        c.V0 = 1;
                        a.WriteU16(c.SP + 0x10, (ushort)c.V0);
                    }
                } else {
                    a.WriteU16(c.SP + 0x10, 0);
                }
                // Base is re-read here because A3 was overwritten. The block at SP+0x10 for
                // func_8003B578 then gets base+0x24 at +0x14, the found pointer at +0x18, zero at
                // +0x1C, record byte +3 at +0x1E and S1 at +0x24.
                c.V0 = 0x1F800000u; // Load upper half of 0x1F800000.
                c.V0 = a.ReadU32(c.V0 + 0xA4); // lw $v0, 0xA4($v0)
                a.WriteU32(c.SP + 0x18, c.V1);
                a.WriteU16(c.SP + 0x1C, 0);
                a.WriteU32(c.SP + 0x24, c.S1);
                c.V0 = c.V0 + 0x24;
                a.WriteU32(c.SP + 0x14, c.V0);
                c.V0 = a.ReadU8(c.S0 + 0x3);
                c.A0 = c.SP + 0x10;
                a.WriteU16(c.SP + 0x1E, (ushort)c.V0);
                c.RA = 0x8008BF68;
                func_8003B578(c, a); // jal 0x8003B578
                c.A1 = c.S1;
                // A2 becomes 0x800E0000 - 0x78B4 = 0x800D874C.
                c.A2 = 0x800E0000; // Load upper half of 0x800E0000.
                c.A0 = 0x1F800000u; // Load upper half of 0x1F800000.
                c.A0 = a.ReadU32(c.A0 + 0xA4); // lw $a0, 0xA4($a0)
                c.A2 = c.A2 - 0x78B4;
                c.A0 = c.A0 + 0x10;
                c.RA = 0x8008BF84;
                func_800A0C3C(c, a); // jal 0x800A0C3C
                // The halfword found at SP+0x22 after these calls is copied to object+6.
                c.V0 = a.ReadU16(c.SP + 0x22);
                a.WriteU16(c.S2 + 0x6, (ushort)c.V0);
                // Setting this flag keeps the fallback below from also writing the position.
                aimed = true;
            }
        }
        // This fallback runs when flag 0x2 is clear or no item was found. Each component is
        // base+0x24/+0x28/+0x2C plus (the base halfword at +0x14/+0x1A/+0x20 times the record's
        // signed halfword d at +0) >> 12, with 4096 standing for one. For example, 2048 times
        // d=100 gives 204800 >> 12 = 50.
        if (!aimed) {
            c.A0 = 0x1F800000u; // Load upper half of 0x1F800000.
            c.A0 = a.ReadU32(c.A0 + 0xA4); // lw $a0, 0xA4($a0)
            c.V0 = (uint)(int)(short)a.ReadU16(c.S0);
            c.V1 = (uint)(int)(short)a.ReadU16(c.A0 + 0x14);
            {long m4 = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)m4; c.HI = (uint)(m4 >> 32);}
            c.V0 = a.ReadU32(c.A0 + 0x24);
            c.V1 = c.LO;
            // The shift is arithmetic, so negative products round toward minus infinity; for
            // example, -1 >> 12 stays -1.
            c.V1 = (uint)((int)c.V1 >> 12);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.S1, c.V0);
            c.V1 = (uint)(int)(short)a.ReadU16(c.A0 + 0x1A);
            c.V0 = (uint)(int)(short)a.ReadU16(c.S0);
            {long m5 = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)m5; c.HI = (uint)(m5 >> 32);}
            c.V0 = a.ReadU32(c.A0 + 0x28);
            c.V1 = c.LO;
            c.V1 = (uint)((int)c.V1 >> 12);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.S1 + 0x4, c.V0);
            c.V1 = (uint)(int)(short)a.ReadU16(c.A0 + 0x20);
            c.V0 = (uint)(int)(short)a.ReadU16(c.S0);
            {long m6 = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)m6; c.HI = (uint)(m6 >> 32);}
            c.V0 = a.ReadU32(c.A0 + 0x2C);
            c.V1 = c.LO;
            c.V1 = (uint)((int)c.V1 >> 12);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.S1 + 0x8, c.V0);
            // Object+6 becomes d divided by the record byte at +3, truncated toward zero; for
            // example, d=100 and byte 30 give 3. The byte is 0..255, so the MinValue/-1 branch
            // never matches.
            c.V0 = (uint)(int)(short)a.ReadU16(c.S0);
            c.V1 = a.ReadU8(c.S0 + 0x3);
            if (c.V1 != 0) {
                if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF) {
                    c.LO = 0x80000000;
                    c.HI = 0;
                } else {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            c.V0 = c.LO;
            a.WriteU16(c.S2 + 0x6, (ushort)c.V0);
        }
        // Both paths finish with func_80046D74(3, 1) and return 1 in V0.
        c.A0 = 3;
        c.A1 = 1;
        c.RA = 0x8008C02C;
        func_80046D74(c, a); // jal 0x80046D74
        c.RA = a.ReadU32(c.SP + 0x34);
        c.S2 = a.ReadU32(c.SP + 0x30);
        c.S1 = a.ReadU32(c.SP + 0x2C);
        c.S0 = a.ReadU32(c.SP + 0x28);
        c.V0 = 1;
        c.SP = c.SP + 0x38;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008C048(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.A1 = 0x1F800000u; // Load upper half of 0x1F800000.
        c.A1 = a.ReadU32(c.A1 + 0xA4); // lw $a1, 0xA4($a1)
        c.SP = c.SP - 0x28;
        a.WriteU32(c.SP + 0x20, c.RA);
        c.A2 = a.ReadU32(c.A1 + 0x90);
        c.V0 = (uint)(int)(short)a.ReadU16(c.A2 + 0x4);
        c.V1 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 << 2;
        c.V0 = 0x800E0000; // Load upper half of 0x800E0000.
        c.V0 = c.V0 - 0x2C8;
        // A3 is the 20-byte record found from object+4, built the same way as in the two routines
        // above.
        c.A3 = c.V1 + c.V0;
        c.V0 = a.ReadU16(c.A3 + 0x8);
        c.V0 = c.V0 & 0x100;
        // With flag 0x100 clear, object+0x18..+0x20 come from base halfwords, and the middle one
        // is lowered and clamped. With the flag set, all three are scaled by the record byte at
        // +3.
        if (c.V0 == 0) {
            c.A0 = c.A2 + 0x8;
            c.V0 = a.ReadU32(c.A2 + 0x8);
            c.V1 = a.ReadU32(c.A1 + 0x24);
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.SP + 0x10, c.V0);
            c.V0 = a.ReadU32(c.A0 + 0x4);
            c.V1 = a.ReadU32(c.A1 + 0x28);
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.SP + 0x14, c.V0);
            c.V0 = a.ReadU32(c.A0 + 0x8);
            c.V1 = a.ReadU32(c.A1 + 0x2C);
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.SP + 0x18, c.V0);
            c.V0 = (uint)(int)(short)a.ReadU16(c.A1 + 0x14);
            a.WriteU32(c.A2 + 0x18, c.V0);
            // The middle component is base halfword +0x1A minus ((object halfword +6 + 1) times
            // record halfword +4) >> 1. For example, 0 - ((3+1)*1000 >> 1) = -2000.
            c.V0 = (uint)(int)(short)a.ReadU16(c.A2 + 0x6);
            c.V1 = (uint)(int)(short)a.ReadU16(c.A3 + 0x4);
            c.V0 = c.V0 + 1;
            {long m7 = (long)(int)c.V0 * (long)(int)c.V1; c.LO = (uint)m7; c.HI = (uint)(m7 >> 32);}
            c.V0 = (uint)(int)(short)a.ReadU16(c.A1 + 0x1A);
            c.T0 = c.LO;
            c.V1 = (uint)((int)c.T0 >> 1);
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.A2 + 0x1C, c.V0);
            // Values below -4096 are stored as -4096; for example, record halfword 3000 gives
            // -6000, which becomes -4096. A value of exactly -4096 is kept.
            c.V0 = (uint)((int)c.V0 < -4096 ? 1 : 0);
            if (c.V0 == 0) {
                c.V0 = 0xFFFFF000;
            } else {
                c.V0 = 0xFFFFF000;
                a.WriteU32(c.A2 + 0x1C, c.V0);
            }
            c.V0 = 0x1F800000u; // Load upper half of 0x1F800000.
            c.V0 = a.ReadU32(c.V0 + 0xA4); // lw $v0, 0xA4($v0)
            // The third component is base halfword +0x20, sign-extended and not scaled.
            c.V0 = (uint)(int)(short)a.ReadU16(c.V0 + 0x20);
            a.WriteU32(c.A2 + 0x20, c.V0);
        } else {
            c.A0 = c.A2 + 0x8;
            // Each component is the base halfword (+0x14/+0x1A/+0x20) times record byte +3,
            // shifted right 12. For example, 4096 times 2 gives 2.
            c.V1 = (uint)(int)(short)a.ReadU16(c.A1 + 0x14);
            c.V0 = a.ReadU8(c.A3 + 0x3);
            {long m8 = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)m8; c.HI = (uint)(m8 >> 32);}
            c.T0 = c.LO;
            c.V0 = (uint)((int)c.T0 >> 12);
            a.WriteU32(c.A2 + 0x18, c.V0);
            c.V1 = (uint)(int)(short)a.ReadU16(c.A1 + 0x1A);
            c.V0 = a.ReadU8(c.A3 + 0x3);
            {long m9 = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)m9; c.HI = (uint)(m9 >> 32);}
            c.T0 = c.LO;
            c.V0 = (uint)((int)c.T0 >> 12);
            a.WriteU32(c.A2 + 0x1C, c.V0);
            c.V1 = (uint)(int)(short)a.ReadU16(c.A1 + 0x20);
            c.V0 = a.ReadU8(c.A3 + 0x3);
            {long m10 = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)m10; c.HI = (uint)(m10 >> 32);}
            c.T0 = c.LO;
            c.V0 = (uint)((int)c.T0 >> 12);
            a.WriteU32(c.A2 + 0x20, c.V0);
        }
        // func_80046D74(4, 1) runs on both paths, and the routine returns 1 in V0.
        c.A0 = 4;
        c.A1 = 1;
        c.RA = 0x8008C188;
        func_80046D74(c, a); // jal 0x80046D74
        c.RA = a.ReadU32(c.SP + 0x20);
        c.V0 = 1;
        c.SP = c.SP + 0x28;
        return;
    }
}
