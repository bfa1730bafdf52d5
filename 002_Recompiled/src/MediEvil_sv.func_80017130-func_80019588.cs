/*
 * Every method works on a CPU register context and a memory interface, and passes values through
 * registers and the stack as the called routines expect. func_80017130 reserves a 32-byte stack
 * frame and saves S0 and RA. It follows the object at S0+164 to the object held at its +128. When
 * the word at +24 of that object is nonzero, it builds three scaled 16-bit coordinates at
 * SP+16..21 and passes them to MediEvil_game.func_800344A0. A result of 1 triggers flag and copy
 * updates. The remaining methods set a few registers and hand control to Dispatcher.Call with
 * target 0.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled {

    public static partial class MediEvil_sv {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80017130(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            // The cast throws InvalidCastException if m is any IMemory other than PSMemory,
            // because the method needs its typed reads and writes.
            var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
            // This frame holds the saved S0 and RA at +24 and +28 and the three halfwords at +16,
            // +18 and +20. Every path restores it at the end.
            c.SP = c.SP - 32u;
            mem.WriteU32(c.SP+24u, c.S0);
            c.S0 = 528482304u;
            c.A2 = mem.ReadU32(c.S0+164u);
            mem.WriteU32(c.SP+28u, c.RA);
            c.V0 = mem.ReadU32(c.A2+128u);
            c.A1 = mem.ReadU32(c.V0+24u);
            // A zero word at +24 skips all computation and goes straight to the frame restore.
            if (c.A1 == 0u) {
                c.A0 = 1024u;
            } else {
                c.A0 = 1024u;
                c.V1 = mem.ReadU32(c.V0+104u);
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                if (c.V0 != 0u) {
                    // The divisor is three times the word read at +104. For 12, LO becomes
                    // 1024 / 12 = 85. For 0, LO is not written, so A0 takes whatever LO held
                    // before.
                    c.LO = c.A0 / c.V0; c.HI = c.A0 % c.V0;
                }
                c.A0 = c.LO;
                c.V1 = (uint)(short)mem.ReadU16(c.A2+20u);
                // The arithmetic shift keeps the sign of the upper halfword, so 0xFFFE0000 becomes
                // -2, not 65534.
                c.V0 = (uint)((int)c.A1 >> 16);
                {long res = ((long)(int)c.V1 * (long)(int)c.V0); c.LO = (uint)res; c.HI = (uint)(res >> 32);}
                c.V1 = c.LO;
                {long res = ((long)(int)c.V1 * (long)(int)c.A0); c.LO = (uint)res; c.HI = (uint)(res >> 32);}
                c.V0 = mem.ReadU16(c.A2+36u);
                c.V1 = c.LO;
                // The first value is the halfword at +36 plus ((signed +20 × high half of +24) ×
                // A0) >> 12. For example, 100 × 2 = 200, then 200 × 85 = 17000, and 17000 >> 12 =
                // 4, which is added to the base.
                c.V1 = (uint)((int)c.V1 >> 12);
                c.V0 = c.V0 + c.V1;
                mem.WriteU16(c.SP+16u, (ushort)c.V0);
                c.V0 = mem.ReadU32(c.A2+128u);
                c.V1 = (uint)(short)mem.ReadU16(c.A2+26u);
                c.V0 = (uint)(short)mem.ReadU16(c.V0+26u);
                {long res = ((long)(int)c.V1 * (long)(int)c.V0); c.LO = (uint)res; c.HI = (uint)(res >> 32);}
                c.V1 = c.LO;
                {long res = ((long)(int)c.V1 * (long)(int)c.A0); c.LO = (uint)res; c.HI = (uint)(res >> 32);}
                c.V1 = c.LO;
                c.A1 = (uint)((int)c.V1 >> 12);
                c.V1 = mem.ReadU32(c.A2+8u);
                c.V0 = mem.ReadU16(c.A2+40u);
                c.V1 = mem.ReadU16(c.V1+88u);
                c.V0 = c.V0 + c.A1;
                // The second value is the halfword at +40, plus the scaled product of the signed
                // halfwords at +26 of both objects, minus the halfword at +88 of the object at +8.
                c.V0 = c.V0 - c.V1;
                mem.WriteU16(c.SP+18u, (ushort)c.V0);
                c.V0 = mem.ReadU32(c.A2+128u);
                c.V1 = (uint)(short)mem.ReadU16(c.A2+32u);
                c.V0 = (uint)(short)mem.ReadU16(c.V0+26u);
                {long res = ((long)(int)c.V1 * (long)(int)c.V0); c.LO = (uint)res; c.HI = (uint)(res >> 32);}
                c.V1 = c.LO;
                {long res = ((long)(int)c.V1 * (long)(int)c.A0); c.LO = (uint)res; c.HI = (uint)(res >> 32);}
                c.A3 = 2048u;
                c.A1 = 0u;
                c.V0 = mem.ReadU16(c.A2+44u);
                c.A2 = 49152u;
                // A0 points at the three stored halfwords. A1 = 0, A2 = 49152 and A3 = 2048 are
                // passed as fixed arguments.
                c.A0 = c.SP+16u;
                c.V1 = c.LO;
                c.V1 = (uint)((int)c.V1 >> 12);
                c.V0 = c.V0 + c.V1;
                // The third value uses the same scaling with the halfword at +32 and the base at
                // +44.
                mem.WriteU16(c.SP+20u, (ushort)c.V0);
                c.RA = 2147578420u;
                MediEvil_game.func_800344A0(c, m);
                c.V1 = 1u;
                // V0 holds the callee's result. Only the exact value 1 leads to the updates.
                if (c.V0 == c.V1) {
                    c.V0 = mem.ReadU32(c.S0+164u);
                    c.V1 = mem.ReadU32(c.V0+128u);
                    c.V0 = mem.ReadU8(c.V1+164u);
                    // Sets bit 0x40 of the byte at +164 and keeps the other bits.
                    c.V0 = c.V0 | 64u;
                    mem.WriteU8(c.V1+164u, (byte)c.V0);
                    c.V0 = mem.ReadU32(c.S0+164u);
                    c.V0 = mem.ReadU8(c.V0+92u);
                    c.V0 = c.V0 - 8u;
                    // This unsigned test is true only for bytes 8 and 9. A byte of 7 gives 7 - 8 =
                    // 0xFFFFFFFF, which is not below 2, so that case still takes the update
                    // branch.
                    c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
                    if (c.V0 != 0u) {
                        c.A0 = 8u;
                    } else {
                        c.A0 = 8u;
                        c.A1 = 0u;
                        c.RA = 2147578504u;
                        MediEvil_game.func_80046E14(c, m);
                        c.V1 = mem.ReadU32(c.S0+164u);
                        // This 32-bit read covers the halfwords at SP+16 and SP+18, so one store
                        // copies the first two values to +40 and +42.
                        c.V0 = mem.ReadU32(c.SP+16u);
                        c.A0 = mem.ReadU32(c.V1+124u);
                        mem.WriteU32(c.A0+40u, c.V0);
                        c.A0 = mem.ReadU32(c.V1+124u);
                        c.V0 = mem.ReadU16(c.SP+20u);
                        mem.WriteU16(c.A0+44u, (ushort)c.V0);
                        c.V0 = mem.ReadU32(c.V1+140u);
                        // The byte is cleared only when the pointer at +140 is nonzero.
                        if (c.V0 != 0u) {
                            mem.WriteU8(c.V0+76u, (byte)0);
                        }
                    }
                }
            }
            c.RA = mem.ReadU32(c.SP+28u);
            c.S0 = mem.ReadU32(c.SP+24u);
            c.SP = c.SP + 32u;
            return;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80017844_sv(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            // V0 and At are cleared before control is handed to the dispatcher.
            c.V0 = 0u;
            c.At = 0u;
        Dispatcher.Call(c, m, 0u);
        Dispatcher.Call(c, m, 0u);
            return;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80017858(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            Dispatcher.Call(c, m, 0u);
        Dispatcher.Call(c, m, 0u);
            return;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80018118(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
            c.V0 = 0u;
            c.At = 0u;
            // The byte at address 26472 is sign-extended, so 0xFF puts 0xFFFFFFFF into At and 0x7F
            // puts 127.
            c.At = (uint)(sbyte)mem.ReadU8(26472u);
        Dispatcher.Call(c, m, 0u);
        Dispatcher.Call(c, m, 0u);
            return;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001812C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            Dispatcher.Call(c, m, 0u);
        Dispatcher.Call(c, m, 0u);
            return;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80019588(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            // Control passes entirely to Dispatcher.Call, and no registers are set first.
            Dispatcher.Call(c, m, 0u);
            return;
        }
    }
}
