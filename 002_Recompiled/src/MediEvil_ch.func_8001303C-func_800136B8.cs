/*
 * These methods run game logic on a register context and emulated memory, using the usual register
 * roles: arguments in A0 to A3, extra arguments at SP+16 and up, and results in V0. Most of them
 * start from the base pointer stored at 0x1F8000A4 and work through the objects it points to at
 * offsets 0x80, 0x8C and 0x90. Each full method saves RA and any S registers it uses in its own
 * stack frame and restores them before returning. Several end by calling func_80046D74 with a code
 * in A0 and 1 in A1. The _ch entry points and the last three methods only pop a frame, so they
 * rely on a caller having pushed a frame of the matching size first.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_ch {
    /// <summary>
    /// Calls func_80048DB8 to get an object pointer. If it is non-zero, the pointer is stored in
    /// the object at base+0x8C, three of its words are copied into the object at base+0x90, and
    /// func_80046D74 is called with 0xD and 1. A zero result skips both steps. V0 always ends as 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001303C(CpuContext c, IMemory m) {
        var memory = (PSMemory) m;
        c.SP -= 32;
        memory.WriteU32(c.SP + 20, c.S1);
        c.S1 = 0x1F800000;
        c.V0 = memory.ReadU32(c.S1 + 0xA4);
        c.A0 = 0x24;
        memory.WriteU32(c.SP + 24, c.RA);
        memory.WriteU32(c.SP + 16, c.S0);
        // Arguments for func_80048DB8: A0=0x24, A1=word at base+0x8C plus 0x28, A2=base+0x10 and
        // A3=base+0x24.
        c.A2 = c.V0 + 0x10;
        c.A3 = c.V0 + c.A0;
        c.A1 = memory.ReadU32(c.V0 + 0x8C);
        // The base+0x90 pointer goes in S0, which this method saves and restores, so it is still
        // available after the call.
        c.S0 = memory.ReadU32(c.V0 + 0x90);
        c.A1 = c.A1 + 0x28;
        c.RA = 0x80013070;
        MediEvil_game.func_80048DB8(c, m);
        c.A0 = c.V0;
        // A zero result from func_80048DB8 skips both the copy and the func_80046D74 call.
        if (c.A0 == 0) {
            c.A1 = 0x1;
        }
        else {
            c.A1 = 0x1;
            // The base pointer is read from memory again here rather than taken from a register.
            c.V1 = memory.ReadU32(c.S1 + 0xA4);
            c.V0 = memory.ReadU32(c.V1 + 0x8C);
            // Stores the returned pointer as the first word of the base+0x8C object; the reads
            // below fetch it back through that slot.
            memory.WriteU32(c.V0, c.A0);
            c.V0 = memory.ReadU32(c.V1 + 0x8C);
            c.V0 = memory.ReadU32(c.V0);
            c.V0 = memory.ReadU32(c.V0 + 0x24);
            // Words 0x24, 0x28 and 0x2C of the returned object land at S0+4, +8 and +12, in that
            // order.
            memory.WriteU32(c.S0 + 4, c.V0);
            c.V0 = memory.ReadU32(c.V1 + 0x8C);
            c.V0 = memory.ReadU32(c.V0);
            c.V0 = memory.ReadU32(c.V0 + 0x28);
            memory.WriteU32(c.S0 + 8, c.V0);
            c.V0 = memory.ReadU32(c.V1 + 0x8C);
            c.V0 = memory.ReadU32(c.V0);
            c.V0 = memory.ReadU32(c.V0 + 0x2C);
            c.A0 = 0xD;
            memory.WriteU32(c.S0 + 12, c.V0);
            c.RA = 0x800130E8;
            MediEvil_game.func_80046D74(c, m);
        }
        // Epilogue: restores RA, S1 and S0 from the 32-byte frame and returns 0 in V0.
        c.RA = memory.ReadU32(c.SP + 24);
        c.S1 = memory.ReadU32(c.SP + 20);
        c.S0 = memory.ReadU32(c.SP + 16);
        c.V0 = 0x0;
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Compares the signed halfword at the start of the base+0x90 object with the halfword at +0x42
    /// of the base+0x80 object. If they differ, the first value is written to +0xA and bit 0x200 is
    /// set in the object's first word. If they are equal, func_80046D74 is called with 0xE and 1
    /// instead.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013100(CpuContext c, IMemory m) {
        var memory = (PSMemory) m;
        c.V0 = 0x1F800000;
        c.V0 = memory.ReadU32(c.V0 + 0xA4);
        c.SP = c.SP - 24;
        memory.WriteU32(c.SP + 16, c.RA);
        c.V1 = memory.ReadU32(c.V0 + 0x90);
        c.A1 = memory.ReadU32(c.V0 + 0x80);
        c.A0 = (uint)(short)memory.ReadU16(c.V1 + 0x0);
        c.V0 = (uint)(short)memory.ReadU16(c.A1 + 0x42);
        // V1 keeps the zero-extended form of the same halfword, for the 16-bit store below.
        c.V1 = memory.ReadU16(c.V1 + 0x0);
        if (c.A0 != c.V0) {
            c.A0 = 0xE;
            c.V0 = memory.ReadU32(c.A1);
            memory.WriteU16(c.A1 + 0xA, (ushort)c.V1);
            c.V0 = c.V0 | 0x200;
            memory.WriteU32(c.A1, c.V0);
        }
        else {
            c.A0 = 0xE;
            c.A1 = 0x1;
            c.RA = 0x80013134;
            MediEvil_game.func_80046D74(c, m);
        }
        c.RA = memory.ReadU32(c.SP + 16);
        c.V0 = 0x0;
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Works like func_8001303C but adds two checks. A negative signed halfword at base+0x62 leads
    /// straight to func_80046D74 with 0xF. When the fetched object is close to the position stored
    /// at base+0x24 and base+0x2C, it also calls with 0xF. When it is far, bits 0x501 are set on
    /// the base+0x80 object instead and no call is made.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001315C(CpuContext c, IMemory m) {
        var memory = (PSMemory) m;
        // Cleared only on the far branch; every other path ends with func_80046D74(A0, 1).
        var notify = true;
        c.SP = c.SP - 32;
        memory.WriteU32(c.SP + 24, c.S2);
        c.S2 = 0x1F800000;
        c.A3 = memory.ReadU32(c.S2 + 0xA4);
        memory.WriteU32(c.SP + 28, c.RA);
        memory.WriteU32(c.SP + 20, c.S1);
        memory.WriteU32(c.SP + 16, c.S0);
        c.S0 = memory.ReadU32(c.A3 + 0x90);
        c.V0 = (uint)(short)memory.ReadU16(c.A3 + 0x62);
        c.S1 = memory.ReadU32(c.A3 + 0x80);
        // Negative value: A0 ends as 0xF and nothing is fetched.
        if ((int) c.V0 < 0) {
            c.A0 = 0x24;
            c.A0 = 0xF;
        }
        else {
            c.A0 = 0x24;
            c.A1 = memory.ReadU32(c.A3 + 0x8C);
            c.A2 = c.A3 + 0x10;
            c.A3 = c.A3 + c.A0;
            c.A1 = c.A1 + 0x28;
            c.RA = 0x800131A0;
            MediEvil_game.func_80048DB8(c, m);
            c.V1 = c.V0;
            // A null object leaves A0 at 1, so the notification is func_80046D74(1, 1).
            if (c.V1 == 0) {
                c.A0 = 0x1;
            }
            else {
                c.A0 = 0x1;
                c.A0 = memory.ReadU32(c.S2 + 0xA4);
                c.V0 = memory.ReadU32(c.A0 + 0x8C);
                memory.WriteU32(c.V0, c.V1);
                c.V0 = memory.ReadU32(c.A0 + 0x8C);
                c.V0 = memory.ReadU32(c.V0);
                c.V0 = memory.ReadU32(c.V0 + 0x24);
                memory.WriteU32(c.S0 + 4, c.V0);
                c.V0 = memory.ReadU32(c.A0 + 0x8C);
                c.V0 = memory.ReadU32(c.V0);
                c.V0 = memory.ReadU32(c.V0 + 0x28);
                memory.WriteU32(c.S0 + 8, c.V0);
                c.V0 = memory.ReadU32(c.A0 + 0x8C);
                c.V0 = memory.ReadU32(c.V0);
                c.V1 = memory.ReadU16(c.S0 + 4);
                c.V0 = memory.ReadU32(c.V0 + 0x2C);
                memory.WriteU32(c.S0 + 12, c.V0);
                // The halfwords at offsets 4, 8 and 12 of the base+0x90 object are copied into
                // offsets 8, 10 and 12 of the base+0x80 object.
                memory.WriteU16(c.S1 + 8, (ushort)c.V1);
                c.V0 = memory.ReadU16(c.S0 + 8);
                memory.WriteU16(c.S1 + 10, (ushort)c.V0);
                c.V0 = memory.ReadU16(c.S0 + 12);
                memory.WriteU16(c.S1 + 12, (ushort)c.V0);
                c.V0 = memory.ReadU32(c.A0 + 0x24);
                c.V1 = memory.ReadU32(c.S0 + 4);
                unchecked {
                    // dx = word at base+0x24 minus the copied word at S0+4, squared as a signed
                    // 64-bit product. Only the low 32 bits in LO are kept.
                    c.V0 = c.V0 - c.V1;
                    long prod_lhs338 = (long)(int)c.V0;
                    long prod_rhs339 = (long)(int)c.V0;
                    long prod_result340 = prod_lhs338 * prod_rhs339;
                    c.LO = (uint)prod_result340;
                    c.HI = (uint)(prod_result340 >> 32);
                }
                c.V0 = memory.ReadU32(c.A0 + 0x2C);
                c.V1 = memory.ReadU32(c.S0 + 12);
                c.A1 = c.LO;
                unchecked {
                    // The same is done for dz, using base+0x2C and S0+12.
                    c.V0 = c.V0 - c.V1;
                    long prod_lhs341 = (long)(int)c.V0;
                    long prod_rhs342 = (long)(int)c.V0;
                    long prod_result343 = prod_lhs341 * prod_rhs342;
                    c.LO = (uint)prod_result343;
                    c.HI = (uint)(prod_result343 >> 32);
                }
                c.V1 = c.LO;
                c.V0 = c.A1 + c.V1;
                // Unsigned test of dx²+dz² < 10. For example, dx=3, dz=0 gives 9 and the call with
                // 0xF, while dx=3, dz=1 gives 10 and the far branch.
                c.V0 = c.V0 < 0xA ? 1u : 0u;
                if (c.V0 != 0) {
                    c.A0 = 0xF;
                }
                else {
                    c.A0 = 0xF;
                    c.V1 = memory.ReadU32(c.S1 + 0x0);
                    c.V0 = 0x0;
                    // Far branch: ORs 0x501 into the first word of the base+0x80 object and
                    // returns with V0 = 0 without notifying.
                    c.V1 = c.V1 | 0x501;
                    memory.WriteU32(c.S1 + 0x0, c.V1);
                    notify = false;
                }
            }
        }
        if (notify) {
            c.A1 = 0x1;
            c.RA = 0x80013290;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 0x0;
        }
        c.RA = memory.ReadU32(c.SP + 28);
        c.S2 = memory.ReadU32(c.SP + 24);
        c.S1 = memory.ReadU32(c.SP + 20);
        c.S0 = memory.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Pops a 32-byte frame and does nothing else; no saved register is reloaded.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800132A4_ch(CpuContext c, IMemory m) {
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Calls func_8004A2E0 and stores its result at +0x18 of the base+0x8C object. If that result
    /// is zero, it calls func_80046D74 with 1 and 1. V0 ends as 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800132AC(CpuContext c, IMemory m) {
        var memory = (PSMemory) m;
        c.SP = c.SP - 32;
        memory.WriteU32(c.SP + 24, c.S0);
        c.S0 = 0x1F800000;
        c.A0 = 0x800E0000;
        c.A0 = c.A0 + 0x1030;
        c.V0 = memory.ReadU32(c.S0 + 0xA4);
        c.A2 = 0x0;
        memory.WriteU32(c.SP + 28, c.RA);
        c.V1 = memory.ReadU32(c.V0 + 0x8);
        c.A3 = memory.ReadU32(c.V0 + 0x8C);
        c.V0 = 0x401;
        // The fifth argument, 0x401, goes on the stack at SP+16. The other arguments are
        // A0=0x800E1030, A1=word at +0x70 of the base+8 object, A2=0 and A3=base+0x8C object plus
        // 0x1C.
        memory.WriteU32(c.SP + 16, c.V0);
        c.A1 = memory.ReadU32(c.V1 + 0x70);
        c.A3 = c.A3 + 0x1C;
        c.RA = 0x800132E8;
        MediEvil_game.func_8004A2E0(c, m);
        c.A0 = memory.ReadU32(c.S0 + 0xA4);
        c.V1 = memory.ReadU32(c.A0 + 0x8C);
        memory.WriteU32(c.V1 + 0x18, c.V0);
        c.V0 = memory.ReadU32(c.A0 + 0x8C);
        c.V0 = memory.ReadU32(c.V0 + 0x18);
        // The stored value is read back from memory before it is tested for zero.
        if (c.V0 != 0) {
            c.A0 = 0x1;
        }
        else {
            c.A0 = 0x1;
            c.A1 = c.A0;
            c.RA = 0x8001331C;
            MediEvil_game.func_80046D74(c, m);
        }
        c.RA = memory.ReadU32(c.SP + 28);
        c.S0 = memory.ReadU32(c.SP + 24);
        c.V0 = 0x0;
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Does the same halfword comparison as func_80013100, but only when the signed halfword at
    /// base+0x62 is non-negative. A negative value or equal halfwords both lead to func_80046D74
    /// with 1 and 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013330_ch(CpuContext c, IMemory m) {
        var memory = (PSMemory) m;
        var differs = false;
        c.V0 = 0x1F800000;
        c.V0 = memory.ReadU32(c.V0 + 0xA4);
        c.SP = c.SP - 24;
        memory.WriteU32(c.SP + 16, c.RA);
        c.A1 = memory.ReadU32(c.V0 + 0x90);
        c.V1 = (uint)(short)memory.ReadU16(c.V0 + 0x62);
        c.A0 = memory.ReadU32(c.V0 + 0x80);
        if ((int) c.V1 >= 0) {
            c.V1 = (uint)(short)memory.ReadU16(c.A1 + 0x0);
            c.V0 = (uint)(short)memory.ReadU16(c.A0 + 0x42);
            // The zero-extended halfword is kept in A1 for the store at +0xA.
            c.A1 = memory.ReadU16(c.A1 + 0x0);
            differs = c.V1 != c.V0;
        }
        if (differs) {
            c.V0 = memory.ReadU32(c.A0);
            // Differ branch: writes the halfword to +0xA, sets bit 0x200 in the first word and
            // returns 0.
            memory.WriteU16(c.A0 + 0xA, (ushort)c.A1);
            c.V0 = c.V0 | 0x200;
            memory.WriteU32(c.A0, c.V0);
            c.V0 = 0x0;
        }
        else {
            c.A0 = 0x1;
            c.A1 = c.A0;
            c.RA = 0x80013374;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 0x0;
        }
        c.RA = memory.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Tail entry: ORs 0x200 into the caller's V0 and stores it at the address in A0. It then
    /// restores RA from SP+16 and pops a 24-byte frame, matching the frame func_80013330_ch pushes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013384_ch(CpuContext c, IMemory m) {
        var memory = (PSMemory) m;
        c.V0 = c.V0 | 0x200;
        memory.WriteU32(c.A0, c.V0);
        c.V0 = 0x0;
        c.RA = memory.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Calls func_80048548 with 0xDE and 0 only when the first halfword of the object pointed to by
    /// the word at 0x800EDB28 equals 1. It then always calls func_80047210.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800133A0_ch(CpuContext c, IMemory m) {
        var memory = (PSMemory) m;
        c.V0 = 0x800F0000;
        c.V0 = memory.ReadU32(c.V0 - 0x24D8);
        c.SP = c.SP - 24;
        memory.WriteU32(c.SP + 16, c.RA);
        c.V1 = memory.ReadU16(c.V0 + 0x0);
        c.V0 = 0x1;
        if (c.V1 != c.V0) {
            c.A0 = 0xDE;
        }
        else {
            c.A0 = 0xDE;
            c.A1 = 0x0;
            c.RA = 0x800133C8;
            MediEvil_game.func_80048548(c, m);
        }
        // Runs on both paths; A0 still holds 0xDE here.
        c.RA = 0x800133D0;
        MediEvil_game.func_80047210(c, m);
        c.RA = memory.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Keeps the base+8 object in S0 and calls func_80047FC8, then func_80046D74 with 1 and 1. It
    /// stores a remainder modulo 150 and a remainder modulo 4096, each from a func_800A43B8 result,
    /// and clears three words. It then fills the base+0x8C object from offset 0x28 to 0x44 with
    /// constants and fields of the S0 object. Finally it may notify with 0xF and writes 3 at +0x144
    /// of the base+0x78 object.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800133E0(CpuContext c, IMemory m) {
        var memory = (PSMemory) m;
        c.SP = c.SP - 32;
        memory.WriteU32(c.SP + 20, c.S1);
        c.S1 = 0x1F800000;
        c.V0 = memory.ReadU32(c.S1 + 0xA4);
        memory.WriteU32(c.SP + 24, c.RA);
        memory.WriteU32(c.SP + 16, c.S0);
        c.S0 = memory.ReadU32(c.V0 + 0x8);
        c.RA = 0x80013404;
        MediEvil_game.func_80047FC8(c, m);
        c.A0 = 0x1;
        c.A1 = c.A0;
        c.RA = 0x80013410;
        MediEvil_game.func_80046D74(c, m);
        c.RA = 0x80013418;
        MediEvil_game.func_800A43B8(c, m);
        // The multiply by 0x1B4E81B5, the shift by 4 and the sign-bit subtraction give the
        // quotient by 150 rounded toward zero. The shifts then rebuild q*150 as ((q*5)*16 -
        // q*5)*2. For example, 400 gives q=2, and 400-300=100 is stored at base+0x62.
        c.V1 = 458096640;
        c.V1 = c.V1 | 0x81B5;
        unchecked {
            long prod_lhs344 = (long)(int)c.V0;
            long prod_rhs345 = (long)(int)c.V1;
            long prod_result346 = prod_lhs344 * prod_rhs345;
            c.LO = (uint)prod_result346;
            c.HI = (uint)(prod_result346 >> 32);
        }
        c.V1 = (uint)((int)c.V0 >> 31);
        c.A3 = c.HI;
        c.A0 = (uint)((int) c.A3 >> 4);
        c.A0 = c.A0 - c.V1;
        c.V1 = c.A0 << 2;
        c.V1 = c.V1 + c.A0;
        c.A0 = c.V1 << 4;
        c.A0 = c.A0 - c.V1;
        c.A0 = c.A0 << 1;
        c.V1 = memory.ReadU32(c.S1 + 0xA4);
        c.V0 = c.V0 - c.A0;
        memory.WriteU16(c.V1 + 0x62, (ushort)c.V0);
        c.RA = 0x80013458;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = c.V0;
        c.A0 = memory.ReadU32(c.S1 + 0xA4);
        c.A1 = memory.ReadU32(c.A0 + 0x8C);
        // Signed remainder modulo 4096. For a negative value, 0xFFF is added before the shift so
        // that the quotient rounds toward zero. For example, 5000 gives 904 and -5000 gives -904.
        if ((int) c.V1 >= 0) {
            c.V0 = (uint)((int) c.V0 >> 12);
        }
        else {
            c.V0 = (uint)((int) c.V0 >> 12);
            c.V0 = c.V1 + 0xFFF;
            c.V0 = (uint)((int) c.V0 >> 12);
        }
        c.V0 = c.V0 << 12;
        c.V0 = c.V1 - c.V0;
        memory.WriteU16(c.A1 + 0x4E, (ushort)c.V0);
        c.V0 = memory.ReadU32(c.A0 + 0x8C);
        // Words 0x18, 0 and 4 of the base+0x8C object are cleared before func_80068788 is given
        // the byte at S0+0x5B and that object plus 0x1C.
        memory.WriteU32(c.V0 + 0x18, 0x0);
        c.V0 = memory.ReadU32(c.A0 + 0x8C);
        memory.WriteU32(c.V0, 0x0);
        c.V0 = memory.ReadU32(c.A0 + 0x8C);
        memory.WriteU32(c.V0 + 0x4, 0x0);
        c.A1 = memory.ReadU32(c.A0 + 0x8C);
        c.A0 = memory.ReadU8(c.S0 + 0x5B);
        c.A1 = c.A1 + 0x1C;
        c.RA = 0x800134B8;
        MediEvil_game.func_80068788(c, m);
        // A2 keeps the base pointer through all the stores that follow.
        c.A2 = memory.ReadU32(c.S1 + 0xA4);
        c.V1 = memory.ReadU32(c.A2 + 0x8C);
        c.V0 = 0x3F;
        memory.WriteU32(c.V1 + 0x28, c.V0);
        c.V0 = memory.ReadU32(c.A2 + 0x8C);
        c.A1 = 0x800E0000;
        memory.WriteU32(c.V0 + 0x2C, 0x0);
        c.V1 = memory.ReadU32(c.A2 + 0x8C);
        c.V0 = memory.ReadU32(c.S0 + 0x64);
        c.A1 = c.A1 + 0x11E0;
        memory.WriteU32(c.V1 + 0x30, c.V0);
        c.V1 = memory.ReadU32(c.A2 + 0x8C);
        c.V0 = 0xF424;
        memory.WriteU32(c.V1 + 0x34, c.V0);
        c.V1 = memory.ReadU16(c.S0 + 0x5E);
        c.V0 = memory.ReadU16(c.S0 + 0x60);
        // Each halfword is doubled and masked with 0x3FFC, giving a byte offset that is a multiple
        // of 4 into the halfword table at 0x800E11E0. For example, 5 becomes offset 8. The entry
        // for S0+0x60 forms the high half of +0x38 and the entry for S0+0x5E forms the low half.
        c.V1 = c.V1 << 1;
        c.V1 = c.V1 & 0x3FFC;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 & 0x3FFC;
        c.V0 = c.V0 + c.A1;
        c.V1 = c.V1 + c.A1;
        c.A0 = memory.ReadU16(c.V0 + 0x0);
        c.V0 = memory.ReadU16(c.V1 + 0x0);
        c.V1 = memory.ReadU32(c.A2 + 0x8C);
        c.A0 = c.A0 << 16;
        c.V0 = c.V0 | c.A0;
        c.A0 = 0x1A80000;
        memory.WriteU32(c.V1 + 0x38, c.V0);
        c.V0 = memory.ReadU16(c.S0 + 0x62);
        c.V1 = memory.ReadU32(c.A2 + 0x8C);
        // The halfword at S0+0x62 is ORed with 0x1A80000 and stored at +0x3C.
        c.V0 = c.V0 | c.A0;
        memory.WriteU32(c.V1 + 0x3C, c.V0);
        c.V1 = memory.ReadU32(c.A2 + 0x8C);
        c.V0 = memory.ReadU8(c.S0 + 0x5A);
        memory.WriteU32(c.V1 + 0x40, c.V0);
        c.V0 = memory.ReadU32(c.A2 + 0x8C);
        memory.WriteU32(c.V0 + 0x44, 0x0);
        c.V0 = memory.ReadU32(c.A2 + 0x48);
        // The notification runs only if bit 0x8000 of the word at base+0x48 is set and the byte at
        // +0x30 of the base+0xC object equals 1.
        c.V0 = c.V0 & 0x8000;
        if (c.V0 == 0) {
            c.V0 = 0x1F800000;
        }
        else {
            c.V0 = 0x1F800000;
            c.V0 = memory.ReadU32(c.A2 + 0xC);
            c.V1 = memory.ReadU8(c.V0 + 0x30);
            c.V0 = 0x1;
            if (c.V1 != c.V0) {
                c.A0 = 0xF;
            }
            else {
                c.A0 = 0xF;
                c.A1 = c.V0;
                c.RA = 0x80013590;
                MediEvil_game.func_80046D74(c, m);
            }
            c.V0 = 0x1F800000;
        }
        // The base pointer is read again here because the notification call may have run.
        c.V0 = memory.ReadU32(c.V0 + 0xA4);
        c.V1 = memory.ReadU32(c.V0 + 0x78);
        c.V0 = 0x3;
        memory.WriteU32(c.V1 + 0x144, c.V0);
        c.RA = memory.ReadU32(c.SP + 24);
        c.S1 = memory.ReadU32(c.SP + 20);
        c.S0 = memory.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Stores a value at base+0x62: 5 when the byte at base+0x5C is 8 or 9, and otherwise a
    /// func_800A43B8 result modulo 150. It then clears +0x18 of the base+0x8C object. For byte
    /// values 2 to 14, it picks a handler address from the word table at 0x800100A8 and runs the
    /// matching case.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800135BC(CpuContext c, IMemory m) {
        var memory = (PSMemory) m;
        c.SP = c.SP - 48;
        memory.WriteU32(c.SP + 40, c.S0);
        c.S0 = 0x1F800000;
        c.V1 = memory.ReadU32(c.S0 + 0xA4);
        memory.WriteU32(c.SP + 44, c.RA);
        c.V0 = memory.ReadU8(c.V1 + 0x5C);
        c.V0 = c.V0 - 0x8;
        // Subtracts 8 and tests the result as unsigned below 2, which covers only the values 8 and
        // 9; smaller values wrap to large numbers.
        c.V0 = c.V0 < 0x2 ? 1u : 0u;
        if (c.V0 != 0) {
            c.V0 = 0x5;
        }
        else {
            c.V0 = 0x5;
            c.RA = 0x800135F0;
            MediEvil_game.func_800A43B8(c, m);
            // Same modulo-150 reduction as in func_800133E0.
            c.V1 = 458096640;
            c.V1 = c.V1 | 0x81B5;
            unchecked {
                long prod_lhs347 = (long)(int)c.V0;
                long prod_rhs348 = (long)(int)c.V1;
                long prod_result349 = prod_lhs347 * prod_rhs348;
                c.LO = (uint)prod_result349;
                c.HI = (uint)(prod_result349 >> 32);
            }
            c.V1 = (uint)((int)c.V0 >> 31);
            c.T0 = c.HI;
            c.A0 = (uint)((int) c.T0 >> 4);
            c.A0 = c.A0 - c.V1;
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.A0;
            c.A0 = c.V1 << 4;
            c.A0 = c.A0 - c.V1;
            c.A0 = c.A0 << 1;
            c.V1 = memory.ReadU32(c.S0 + 0xA4);
            c.V0 = c.V0 - c.A0;
        }
        memory.WriteU16(c.V1 + 0x62, (ushort)c.V0);
        c.V0 = 0x1F800000;
        c.V1 = memory.ReadU32(c.V0 + 0xA4);
        c.V0 = memory.ReadU32(c.V1 + 0x8C);
        memory.WriteU32(c.V0 + 0x18, 0x0);
        c.V0 = memory.ReadU8(c.V1 + 0x5C);
        c.V0 = c.V0 - 0x2;
        c.V0 = c.V0 << 24;
        // The byte minus 2 is sign-extended from 8 bits and then tested as unsigned below 13. Only
        // byte values 2 to 14 pass and index the table; for example, 2 selects entry 0. Values
        // outside this range go straight to the epilogue.
        c.V1 = (uint)((int) c.V0 >> 24);
        c.V0 = c.V1 < 0xD ? 1u : 0u;
        if (c.V0 == 0) {
            c.V0 = 0x80010000;
        }
        else {
            c.V0 = 0x80010000;
            c.V0 = c.V0 + 0xA8;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = memory.ReadU32(c.V1 + 0x0);
            var callCommon = true;
            // Known table targets run inline. Most of them end with func_80048548(A0, 1);
            // 0x80013728 and 0x800137CC do not.
            switch (c.V0) {
                case 0x80013680:
                    c.RA = 0x80013688;
                    MediEvil_game.func_800A43B8(c, m);
                    // Signed remainder of V0 modulo 2, added to 0xD5. Even values give 0xD5 and
                    // odd positive values give 0xD6. Negative odd values give -1, so A0 becomes
                    // 0xD4.
                    c.V1 = c.V0 >> 31;
                    c.V1 = c.V0 + c.V1;
                    c.V1 = (uint)((int) c.V1 >> 1);
                    c.V1 = c.V1 << 1;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 + 0xD5;
                    c.A0 = c.V0 & 0xFFFF;
                    c.A1 = 0x1;
                    break;
                case 0x800136AC:
                    c.A0 = 0xD8;
                    c.A1 = 0x1;
                    break;
                case 0x800136B8:
                    c.A0 = 0x1;
                    // Passes A0=1, result slots at SP+32 and SP+36, A3=base+0x10 and a fifth
                    // argument base+0x24 at SP+16 to func_80049D68.
                    c.A1 = c.SP + 32;
                    c.S0 = 0x1F800000;
                    c.V0 = memory.ReadU32(c.S0 + 0xA4);
                    c.A2 = c.SP + 36;
                    c.A3 = c.V0 + 0x10;
                    c.V0 = c.V0 + 0x24;
                    memory.WriteU32(c.SP + 16, c.V0);
                    c.RA = 0x800136DC;
                    MediEvil_game.func_80049D68(c, m);
                    c.V0 = memory.ReadU32(c.SP + 32);
                    c.V0 = c.V0 & 0x1;
                    // func_8003C74C runs only when bit 0 of the word returned at SP+32 is set. It
                    // receives the signed halfwords at base+0x14, 0x1A and 0x20, with 1 and 0 as
                    // stack arguments.
                    if (c.V0 == 0) {
                        c.V0 = 0x1;
                    }
                    else {
                        c.V0 = 0x1;
                        c.A0 = memory.ReadU32(c.S0 + 0xA4);
                        c.A1 = (uint)(short)memory.ReadU16(c.A0 + 0x14);
                        c.A2 = (uint)(short)memory.ReadU16(c.A0 + 0x1A);
                        c.A3 = (uint)(short)memory.ReadU16(c.A0 + 0x20);
                        memory.WriteU32(c.SP + 16, c.V0);
                        memory.WriteU32(c.SP + 20, 0x0);
                        c.RA = 0x80013710;
                        MediEvil_game.func_8003C74C(c, m);
                    }
                    c.RA = 0x80013718;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 0x1;
                    // A0 becomes 0xD5 or 0xD6, depending on bit 0 of the func_800A43B8 result.
                    c.A0 = c.V0 + 0xD5;
                    c.A1 = 0x1;
                    break;
                case 0x80013728:
                    c.S0 = 0x1F800000;
                    c.V0 = 0x800F0000;
                    c.A0 = memory.ReadU32(c.V0 - 0x24C4);
                    c.A1 = memory.ReadU32(c.S0 + 0xA4);
                    // Copies words 0x24, 0x28 and 0x2C of the object at +0x530 of the pointer
                    // stored at 0x800EDB3C into +0x8, +0xC and +0x10 of the base+0x8C object.
                    c.V0 = memory.ReadU32(c.A0 + 0x530);
                    c.V1 = memory.ReadU32(c.A1 + 0x8C);
                    c.V0 = memory.ReadU32(c.V0 + 0x24);
                    memory.WriteU32(c.V1 + 0x8, c.V0);
                    c.V0 = memory.ReadU32(c.A0 + 0x530);
                    c.V1 = memory.ReadU32(c.A1 + 0x8C);
                    c.V0 = memory.ReadU32(c.V0 + 0x28);
                    c.A2 = c.SP + 24;
                    memory.WriteU32(c.V1 + 0xC, c.V0);
                    c.V0 = memory.ReadU32(c.A0 + 0x530);
                    c.V1 = memory.ReadU32(c.A1 + 0x8C);
                    c.V0 = memory.ReadU32(c.V0 + 0x2C);
                    c.A3 = 0x0;
                    memory.WriteU32(c.V1 + 0x10, c.V0);
                    c.A0 = memory.ReadU32(c.A1 + 0x8C);
                    c.A1 = c.A1 + 0x24;
                    c.A0 = c.A0 + 0x8;
                    c.RA = 0x80013784;
                    // The arguments are the copied block, base+0x24, a result buffer at SP+24 and
                    // 0. The halfword at SP+26 from that buffer is then written to +0x4E of the
                    // base+0x8C object, and func_80048548 is not called.
                    MediEvil_game.func_8003B088(c, m);
                    c.V0 = memory.ReadU32(c.S0 + 0xA4);
                    c.V1 = memory.ReadU32(c.V0 + 0x8C);
                    c.V0 = memory.ReadU16(c.SP + 26);
                    memory.WriteU16(c.V1 + 0x4E, (ushort)c.V0);
                    callCommon = false;
                    break;
                case 0x8001379C:
                    c.V0 = 0x1F800000;
                    c.V0 = memory.ReadU32(c.V0 + 0xA4);
                    c.A0 = 0xD9;
                    c.V0 = memory.ReadU32(c.V0 + 0x74);
                    c.A1 = 0x1;
                    // Both of these cases clear the byte at +0x5C of the base+0x74 object before
                    // calling func_80048548 with 0xD9 or 0xD4.
                    memory.WriteU8(c.V0 + 0x5C, (byte)0x0);
                    break;
                case 0x800137AC:
                    c.V0 = 0x1F800000;
                    c.V0 = memory.ReadU32(c.V0 + 0xA4);
                    c.A0 = 0xD4;
                    c.V0 = memory.ReadU32(c.V0 + 0x74);
                    c.A1 = 0x1;
                    memory.WriteU8(c.V0 + 0x5C, (byte)0x0);
                    break;
                case 0x800137CC:
                    callCommon = false;
                    break;
                default:
                    // Any other table address is called through the dispatcher, and the method
                    // returns at once without running the epilogue below. The frame is left for
                    // the target; the entry points 0x80013680, 0x800136AC and 0x800136B8 shown
                    // below each pop this 48-byte frame themselves.
                    ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                    return;
            }
            if (callCommon) {
                c.RA = 0x800137CC;
                MediEvil_game.func_80048548(c, m);
            }
        }
        // Epilogue for the inline cases and out-of-range bytes: restores RA and S0 and pops 48
        // bytes.
        c.RA = memory.ReadU32(c.SP + 44);
        c.S0 = memory.ReadU32(c.SP + 40);
        c.SP = c.SP + 48;
    }

    /// <summary>
    /// Entry point that runs the same steps as the 0x80013680 case of func_800135BC. It calls
    /// func_80048548 with 0xD5 plus the signed parity of a func_800A43B8 result, and 1. It pops a
    /// 48-byte frame it never pushes, so it needs func_800135BC's frame already on the stack.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013680(CpuContext c, IMemory m) {
        var memory = (PSMemory) m;
        c.RA = 0x80013688;
        MediEvil_game.func_800A43B8(c, m);
        // Adding the sign bit before the shift makes the halving round toward zero; for example,
        // -3 gives -1 and 3 gives 1.
        c.V1 = c.V0 >> 31;
        c.V1 = c.V0 + c.V1;
        c.V1 = (uint)((int) c.V1 >> 1);
        c.V1 = c.V1 << 1;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 + 0xD5;
        c.A0 = c.V0 & 0xFFFF;
        c.A1 = 0x1;
        c.RA = 0x800137CC;
        MediEvil_game.func_80048548(c, m);
        c.RA = memory.ReadU32(c.SP + 44);
        c.S0 = memory.ReadU32(c.SP + 40);
        c.SP = c.SP + 48;
    }

    /// <summary>
    /// Calls func_80048548 with 0xD8 and 1, then restores RA and S0 from the 48-byte frame left by
    /// func_800135BC and pops it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800136AC(CpuContext c, IMemory m) {
        var memory = (PSMemory) m;
        c.A0 = 0xD8;
        c.A1 = 0x1;
        c.RA = 0x800137CC;
        MediEvil_game.func_80048548(c, m);
        c.RA = memory.ReadU32(c.SP + 44);
        c.S0 = memory.ReadU32(c.SP + 40);
        c.SP = c.SP + 48;
    }

    /// <summary>
    /// Entry point that runs the same steps as the 0x800136B8 case. It calls func_80049D68 and, if
    /// bit 0 of the word at SP+32 is set, func_8003C74C. It then calls func_80048548 with 0xD5 or
    /// 0xD6 and 1. It uses SP+16 to SP+44 of the caller's 48-byte frame and pops that frame at the
    /// end.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800136B8(CpuContext c, IMemory m) {
        var memory = (PSMemory) m;
        c.A0 = 0x1;
        c.A1 = c.SP + 32;
        c.S0 = 0x1F800000;
        c.V0 = memory.ReadU32(c.S0 + 0xA4);
        c.A2 = c.SP + 36;
        c.A3 = c.V0 + 0x10;
        c.V0 = c.V0 + 0x24;
        memory.WriteU32(c.SP + 16, c.V0);
        c.RA = 0x800136DC;
        MediEvil_game.func_80049D68(c, m);
        c.V0 = memory.ReadU32(c.SP + 32);
        c.V0 = c.V0 & 0x1;
        if (c.V0 == 0) {
            c.V0 = 0x1;
        }
        else {
            c.V0 = 0x1;
            c.A0 = memory.ReadU32(c.S0 + 0xA4);
            c.A1 = (uint)(short)memory.ReadU16(c.A0 + 0x14);
            c.A2 = (uint)(short)memory.ReadU16(c.A0 + 0x1A);
            c.A3 = (uint)(short)memory.ReadU16(c.A0 + 0x20);
            memory.WriteU32(c.SP + 16, c.V0);
            memory.WriteU32(c.SP + 20, 0x0);
            c.RA = 0x80013710;
            MediEvil_game.func_8003C74C(c, m);
        }
        c.RA = 0x80013718;
        MediEvil_game.func_800A43B8(c, m);
        c.V0 = c.V0 & 0x1;
        c.A0 = c.V0 + 0xD5;
        c.A1 = 0x1;
        c.RA = 0x800137CC;
        MediEvil_game.func_80048548(c, m);
        c.RA = memory.ReadU32(c.SP + 44);
        c.S0 = memory.ReadU32(c.SP + 40);
        c.SP = c.SP + 48;
    }
}
