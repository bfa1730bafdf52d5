/*
 * These routines work directly on CpuContext registers and read and write through PSMemory.
 * Arguments go in A0–A3, extra arguments go in stack slots above SP, and results come back in V0.
 * Most of them use a shared structure whose pointer is stored at 0x1F800000+0xA4, together with
 * sub-pointers kept at its offsets 0x74, 0x80 and 0x8C. Four of the early routines have no
 * prologue: they restore RA and S0 from a 0x30-byte frame that the caller must already have set
 * up, and then pop that frame. The final group passes control to the runtime dispatcher instead of
 * making direct calls.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class MediEvil_ch
    {
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80013728(CpuContext c, IMemory m)
        {
            // Expects SP to point at a live 0x30-byte frame with RA saved at +0x2C and S0 at
            // +0x28, which are restored and released at the end. The three reads at offsets 0x24,
            // 0x28 and 0x2C of the object at [A0+0x530] are copied as words to offsets 0x8, 0xC
            // and 0x10 of the object at [shared+0x8C].
            var _p = (PSMemory)m;
            c.S0 = 0x1F800000;
            c.V0 = 0x800F0000;
            c.A0 = _p.ReadU32(c.V0 - 0x24C4);
            c.A1 = _p.ReadU32(c.S0 + 0xA4);
            c.V0 = _p.ReadU32(c.A0 + 0x530);
            c.V1 = _p.ReadU32(c.A1 + 0x8C);
            c.V0 = _p.ReadU32(c.V0 + 0x24);
            _p.WriteU32(c.V1 + 0x8, c.V0);
            c.V0 = _p.ReadU32(c.A0 + 0x530);
            c.V1 = _p.ReadU32(c.A1 + 0x8C);
            c.V0 = _p.ReadU32(c.V0 + 0x28);
            // A2 points func_8003B088 at a stack slot at SP+0x18, and the halfword at SP+0x1A is
            // read back from that slot once the call returns.
            c.A2 = c.SP + 0x18;
            _p.WriteU32(c.V1 + 0xC, c.V0);
            c.V0 = _p.ReadU32(c.A0 + 0x530);
            c.V1 = _p.ReadU32(c.A1 + 0x8C);
            c.V0 = _p.ReadU32(c.V0 + 0x2C);
            c.A3 = 0;
            _p.WriteU32(c.V1 + 0x10, c.V0);
            // A0 becomes [shared+0x8C]+8, the start of the three words copied above. A1 is the
            // shared structure plus 0x24.
            c.A0 = _p.ReadU32(c.A1 + 0x8C);
            c.A1 = c.A1 + 0x24;
            c.A0 = c.A0 + 0x8;
            c.RA = 0x80013784;
            MediEvil_game.func_8003B088(c, m);
            // The shared pointer is loaded again because A1 was overwritten to hold an argument
            // and may also have been changed by the call.
            c.V0 = _p.ReadU32(c.S0 + 0xA4);
            c.V1 = _p.ReadU32(c.V0 + 0x8C);
            c.V0 = _p.ReadU16(c.SP + 0x1A);
            _p.WriteU16(c.V1 + 0x4E, (ushort)c.V0);
            c.RA = _p.ReadU32(c.SP + 0x2C);
            c.S0 = _p.ReadU32(c.SP + 0x28);
            c.SP = c.SP + 0x30;
        }

        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_8001379C_ch(CpuContext c, IMemory m)
        {
            // Same as func_800137AC_ch except for the code passed in A0 (0xD9 here). Both routines
            // clear the byte at +0x5C of the object at [shared+0x74] and call func_80048548 with
            // A1 = 1. Both depend on the caller's 0x30-byte frame.
            var _p = (PSMemory)m;
            c.V0 = 0x1F800000;
            c.V0 = _p.ReadU32(c.V0 + 0xA4);
            c.A0 = 0xD9;
            c.V0 = _p.ReadU32(c.V0 + 0x74);
            c.A1 = 1;
            _p.WriteU8(c.V0 + 0x5C, (byte)(0));
            // RA is only the return point handed to the callee, and it is overwritten from the
            // stack right afterwards.
            c.RA = 0x800137CC;
            MediEvil_game.func_80048548(c, m);
            c.RA = _p.ReadU32(c.SP + 0x2C);
            c.S0 = _p.ReadU32(c.SP + 0x28);
            c.SP = c.SP + 0x30;
        }

        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_800137AC_ch(CpuContext c, IMemory m)
        {
            // Same as func_8001379C_ch but passes code 0xD4.
            var _p = (PSMemory)m;
            c.V0 = 0x1F800000;
            c.V0 = _p.ReadU32(c.V0 + 0xA4);
            c.A0 = 0xD4;
            c.V0 = _p.ReadU32(c.V0 + 0x74);
            c.A1 = 1;
            _p.WriteU8(c.V0 + 0x5C, (byte)(0));
            c.RA = 0x800137CC;
            MediEvil_game.func_80048548(c, m);
            c.RA = _p.ReadU32(c.SP + 0x2C);
            c.S0 = _p.ReadU32(c.SP + 0x28);
            c.SP = c.SP + 0x30;
        }

        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_800137CC(CpuContext c, IMemory m)
        {
            // Releases a caller-built 0x30-byte frame, restoring RA and S0 from it.
            var _p = (PSMemory)m;
            c.RA = _p.ReadU32(c.SP + 0x2C);
            c.S0 = _p.ReadU32(c.SP + 0x28);
            c.SP = c.SP + 0x30;
        }

        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_800137DC_ch(CpuContext c, IMemory m)
        {
            var _p = (PSMemory)m;
            c.SP = c.SP - 0x28;
            _p.WriteU32(c.SP + 0x20, c.S0);
            c.S0 = 0x1F800000;
            c.A3 = _p.ReadU32(c.S0 + 0xA4);
            _p.WriteU32(c.SP + 0x24, c.RA);
            // The byte at +0x5C is sign-extended, so 0xFF reads as -1 and never matches 5. Only
            // the value 5 leads to the query.
            c.V1 = (System.UInt32)((sbyte)_p.ReadU8(c.A3 + 0x5C));
            c.V0 = 0x5;
            if (c.V1 != c.V0)
            {
                c.V0 = c.A3 + 0x24;
            }
            else
            {
                // func_80049D68 receives A0 = 1, two output slots at SP+0x18 and SP+0x1C, the
                // shared structure + 0x10 in A3, and a fifth argument at SP+0x10 holding the
                // shared structure + 0x24.
                c.V0 = c.A3 + 0x24;
                c.A0 = 0x1;
                c.A1 = c.SP + 0x18;
                c.A2 = c.SP + 0x1C;
                c.A3 = c.A3 + 0x10;
                _p.WriteU32(c.SP + 0x10, c.V0);
                c.RA = 0x80013818;
                MediEvil_game.func_80049D68(c, m);
                c.V0 = _p.ReadU32(c.SP + 0x18);
                c.V0 = c.V0 & 0x1;
                if (c.V0 != 0)
                {
                    // If bit 0 of the first output word is set, 0x401 is ORed into the word that
                    // [shared+0x80] points to. The shared pointer is reloaded here because A3 was
                    // overwritten.
                    c.V0 = _p.ReadU32(c.S0 + 0xA4);
                    c.V1 = _p.ReadU32(c.V0 + 0x80);
                    c.V0 = _p.ReadU32(c.V1);
                    c.V0 = c.V0 | 0x401;
                    _p.WriteU32(c.V1, c.V0);
                }
            }
            c.RA = _p.ReadU32(c.SP + 0x24);
            c.S0 = _p.ReadU32(c.SP + 0x20);
            c.SP = c.SP + 0x28;
        }

        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_8001385C(CpuContext c, IMemory m)
        {
            var _p = (PSMemory)m;
            c.SP = c.SP - 0x28;
            // Saves S1, S0 and RA in its own 0x28-byte frame, and always returns V0 = 0. The
            // failure paths call func_80046D74 with a code in A0 and A1 = 1.
            _p.WriteU32(c.SP + 0x1C, c.S1);
            c.S1 = 0x1F800000;
            c.V0 = _p.ReadU32(c.S1 + 0xA4);
            _p.WriteU32(c.SP + 0x20, c.RA);
            _p.WriteU32(c.SP + 0x18, c.S0);
            // The signed halfword at +0x62 decides the first branch: a negative value fails at
            // once with code 2.
            c.V1 = (System.UInt32)((System.Int32)(short)_p.ReadU16(c.V0 + 0x62));
            c.S0 = _p.ReadU32(c.V0 + 0x8);
            bool fail = false;
            if ((System.Int32)c.V1 >= 0)
            {
                c.A0 = 0x2;
                c.RA = 0x8001389C;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = 0x88880000;
                c.V1 = c.V1 | 0x8889;
                {
                    // This multiply, add, shift and sign correction computes the truncated
                    // quotient of V0 / 480, and the quotient is then multiplied back by 15·32 =
                    // 480. For example, V0 = 960 gives HI = -448, (512 >> 8) = 2, and 2·480 = 960,
                    // so the test matches. For V0 = 961 the same steps give 960, so there is no
                    // match.
                    long _mult_b = (long)(int)c.V0 * (long)(int)c.V1; c.LO = (uint)_mult_b; c.HI = (uint)(_mult_b >> 32);
                }
                c.V1 = (System.UInt32)((System.Int32)c.V0 >> 31);
                c.T0 = c.HI;
                c.A0 = c.T0 + c.V0;
                c.A0 = (System.UInt32)((System.Int32)c.A0 >> 8);
                c.A0 = c.A0 - c.V1;
                c.V1 = c.A0 << 4;
                c.V1 = c.V1 - c.A0;
                c.V1 = c.V1 << 5;
                // When the func_800A43B8 result is an exact multiple of 480, including 0, the
                // routine fails with code 0xD.
                if (c.V0 == c.V1)
                {
                    c.A0 = 0xD;
                    fail = true;
                }
                else
                {
                    c.A0 = 0xD;
                    c.V0 = _p.ReadU32(c.S1 + 0xA4);
                    c.A0 = _p.ReadU32(c.V0 + 0x8C);
                    // A nonzero word at +0x18 of the [shared+0x8C] object selects func_8004A2E0,
                    // and zero selects func_8004A184. Either way, the returned V0 is stored back
                    // into +0x18.
                    c.V0 = _p.ReadU32(c.A0 + 0x18);
                    if (c.V0 != 0)
                    {
                        // A3 has to be taken from A0 before A0 is replaced by the word it points
                        // to.
                        c.A3 = c.A0 + 0x1C;
                        c.A0 = _p.ReadU32(c.A0);
                        c.V0 = 0x401;
                        // The fifth argument, 0x401, goes in the stack slot at SP+0x10.
                        _p.WriteU32(c.SP + 0x10, c.V0);
                        c.A1 = _p.ReadU32(c.S0 + 0x70);
                        c.A2 = _p.ReadU32(c.S0 + 0x6C);
                        c.A0 = c.A0 + 0x24;
                        c.RA = 0x8001393C;
                        MediEvil_game.func_8004A2E0(c, m);
                        c.V1 = _p.ReadU32(c.S1 + 0xA4);
                        c.A0 = c.V0;
                        c.V1 = _p.ReadU32(c.V1 + 0x8C);
                        c.V0 = 0;
                        _p.WriteU32(c.V1 + 0x18, c.A0);
                    }
                    else
                    {
                        c.A3 = c.A0 + 0x1C;
                        c.A1 = _p.ReadU32(c.S0 + 0x68);
                        c.A0 = _p.ReadU32(c.A0);
                        c.A2 = _p.ReadU32(c.S0 + 0x6C);
                        c.A0 = c.A0 + 0x24;
                        c.RA = 0x80013904;
                        MediEvil_game.func_8004A184(c, m);
                        c.V1 = _p.ReadU32(c.S1 + 0xA4);
                        c.V1 = _p.ReadU32(c.V1 + 0x8C);
                        if (c.V0 != 0)
                        {
                            _p.WriteU32(c.V1 + 0x18, c.V0);
                        }
                        else
                        {
                            // A zero result is still stored into +0x18, and after that the routine
                            // fails with code 5.
                            _p.WriteU32(c.V1 + 0x18, c.V0);
                            c.A0 = 0x5;
                            fail = true;
                        }
                    }
                }
            }
            else
            {
                c.A0 = 0x2;
                fail = true;
            }
            if (fail)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A1 = 0x1;
                c.RA = 0x8001388C;
                MediEvil_game.func_80046D74(c, m);
            }
            c.V0 = 0;
            c.RA = _p.ReadU32(c.SP + 0x20);
            c.S1 = _p.ReadU32(c.SP + 0x1C);
            c.S0 = _p.ReadU32(c.SP + 0x18);
            c.SP = c.SP + 0x28;
        }

        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_8001396C(CpuContext c, IMemory m)
        {
            var _p = (PSMemory)m;
            c.V0 = 0x800F0000;
            // Reads a pointer stored at 0x800EDB28, which is 0x800F0000 - 0x24D8, and compares the
            // halfword it points to with 1.
            c.V0 = _p.ReadU32(c.V0 - 0x24D8);
            c.SP = c.SP - 0x18;
            _p.WriteU32(c.SP + 0x10, c.RA);
            c.V1 = _p.ReadU16(c.V0);
            c.V0 = 0x1;
            if (c.V1 != c.V0)
            {
                c.A0 = 0xDE;
            }
            else
            {
                // Only when that halfword equals 1 is func_80048548 called, with A0 = 0xDE and A1
                // = 0. func_80047210 is called on both paths.
                c.A0 = 0xDE;
                c.A1 = 0;
                c.RA = 0x80013994;
                MediEvil_game.func_80048548(c, m);
            }
            c.RA = 0x8001399C;
            MediEvil_game.func_80047210(c, m);
            c.RA = _p.ReadU32(c.SP + 0x10);
            c.SP = c.SP + 0x18;
        }

        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_8001437C_ch(CpuContext c, IMemory m)
        {
            // Assigning RA to itself leaves RA unchanged, and control goes to the dispatcher with
            // target 0.
            c.RA = c.RA;
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_800147A4(CpuContext c, IMemory m)
        {
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80014834(CpuContext c, IMemory m)
        {
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80014864(CpuContext c, IMemory m)
        {
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80014878_ch(CpuContext c, IMemory m)
        {
            // Issues a BIOS syscall through Bios.Syscall before making two dispatcher calls, both
            // with target 0.
            Bios.Syscall(c, m);
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80014D70(CpuContext c, IMemory m)
        {
            // Makes two dispatcher calls in sequence, both with target 0. No register is set up
            // between them.
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
        }

    }
}
