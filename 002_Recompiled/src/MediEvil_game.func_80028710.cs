/*
 * Advances the record at A0 by one step; A1 points to three signed halfwords that serve as a
 * target point. Each call increments the halfwords at +0 and +2 and counts down +4; when +4 runs
 * out, the ring indexes at +10 and +11 step around eight slots. The block at +12 is then updated
 * by one of two calls chosen by the byte at +6. The 32-bit coordinates at +32..+43 move by a
 * direction scaled by the byte at +8, the position goes into slot +10, and the slot timers at +132
 * count down. In mode 8, the byte at +8 is cleared once within 64 units of A1.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80028710(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // A 56-byte frame holds S0, S1 and RA, plus a fifth-argument slot at SP+16 and scratch at
        // SP+24..+35.
        c.SP = c.SP - 56u;
        mem.WriteU32(c.SP + 40u, c.S0);
        c.S0 = c.A0;
        mem.WriteU32(c.SP + 44u, c.S1);
        c.S1 = c.A1;
        mem.WriteU32(c.SP + 48u, c.RA);
        c.V0 = mem.ReadU16(c.S0);
        c.V1 = mem.ReadU16(c.S0 + 4u);
        c.V0 = c.V0 + 1u;
        mem.WriteU16(c.S0, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.S0 + 2u);
        c.V1 = c.V1 - 1u;
        mem.WriteU16(c.S0 + 4u, (ushort)c.V1);
        c.V1 = c.V1 << 16;
        c.V0 = c.V0 + 1u;
        // Shifting the decremented counter left by 16 tests its sign bit: 0 becomes -1, so the
        // slot block runs, then the counter resets to 3, which makes it run once every fourth
        // call.
        if ((int)c.V1 >= 0) {
            mem.WriteU16(c.S0 + 2u, (ushort)c.V0);
        } else {
            mem.WriteU16(c.S0 + 2u, (ushort)c.V0);
            c.V0 = mem.ReadU8(c.S0 + 10u);
            c.V1 = 3u;
            mem.WriteU16(c.S0 + 4u, (ushort)c.V1);
            c.V1 = 8u;
            c.V0 = c.V0 + 1u;
            mem.WriteU8(c.S0 + 10u, (byte)c.V0);
            c.V0 = c.V0 & 255u;
            // Both indexes wrap from 7 back to 0, so they stay within the eight slots.
            if (c.V0 == c.V1) {
                mem.WriteU8(c.S0 + 10u, (byte)0);
            }
            c.V0 = mem.ReadU8(c.S0 + 11u);
            c.V0 = c.V0 + 1u;
            mem.WriteU8(c.S0 + 11u, (byte)c.V0);
            c.V0 = c.V0 & 255u;
            if (c.V0 == c.V1) {
                mem.WriteU8(c.S0 + 11u, (byte)0);
            }
            c.V1 = mem.ReadU8(c.S0 + 10u);
            c.A0 = mem.ReadU16(c.S0);
            c.V0 = (uint)(short)mem.ReadU16(c.S0);
            c.V1 = c.V1 << 1;
            // The slot's halfword at +132 gets the signed age from +0, capped at 30: an age of 12
            // stores 12, and an age of 45 stores 30.
            c.V0 = (uint)((int)c.V0 < 31 ? 1 : 0);
            if (c.V0 != 0u) {
                c.V1 = c.S0 + c.V1;
            } else {
                c.V1 = c.S0 + c.V1;
                c.A0 = 30u;
            }
            mem.WriteU16(c.V1 + 132u, (ushort)c.A0);
            c.V0 = mem.ReadU8(c.S0 + 11u);
            c.V1 = mem.ReadU8(c.S0 + 10u);
            c.V0 = c.S0 + c.V0;
            // Copies the byte of slot +11 into slot +10 in the byte array at +148.
            c.V0 = mem.ReadU8(c.V0 + 148u);
            c.V1 = c.S0 + c.V1;
            mem.WriteU8(c.V1 + 148u, (byte)c.V0);
        }
        c.V1 = mem.ReadU8(c.S0 + 6u);
        c.V0 = 8u;
        // If the byte at +6 is not 8, func_8003C2B0 runs only when the byte at +8 is nonzero; in
        // mode 8, func_800A0C3C always runs with a fixed table address.
        if (c.V1 != c.V0) {
            c.A0 = c.S0 + 12u;
            c.V0 = mem.ReadU8(c.S0 + 8u);
            if (c.V0 == 0u) {
                c.A1 = c.S0 + 44u;
            } else {
                c.A1 = c.S0 + 44u;
                c.A3 = mem.ReadU8(c.S0 + 7u);
                c.A2 = c.S0 + 52u;
                // The byte at +7 goes both in A3 and on the stack as the fifth argument.
                mem.WriteU32(c.SP + 16u, c.A3);
                c.RA = 2147649568u;
                func_8003C2B0(c, m);
            }
        } else {
            c.A0 = c.S0 + 12u;
            c.A1 = c.S0 + 52u;
            c.A2 = 2148401152u;
            c.A2 = c.A2 - 30900u;
            c.RA = 2147649528u;
            func_800A0C3C(c, m);
        }
        c.V1 = (uint)(short)mem.ReadU16(c.S0 + 16u);
        c.V0 = mem.ReadU8(c.S0 + 8u);
        // Each axis adds (component × byte +8) >> 12 to its coordinate, using the halfwords at
        // +16, +22 and +28; an arithmetic shift keeps the sign. A component of 8192 with a byte +8
        // of 2 adds 4.
        long t74 = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)t74;
        c.HI = (uint)(t74 >> 32);
        c.T1 = c.LO;
        c.V1 = (uint)(short)mem.ReadU16(c.S0 + 22u);
        long t77 = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)t77;
        c.HI = (uint)(t77 >> 32);
        c.A2 = c.S0 + 32u;
        c.V0 = mem.ReadU32(c.S0 + 32u);
        c.V1 = (uint)((int)c.T1 >> 12);
        c.V0 = c.V0 + c.V1;
        mem.WriteU32(c.S0 + 32u, c.V0);
        c.V0 = mem.ReadU32(c.A2 + 4u);
        c.A0 = c.LO;
        c.V1 = (uint)((int)c.A0 >> 12);
        c.V0 = c.V0 + c.V1;
        mem.WriteU32(c.A2 + 4u, c.V0);
        c.V1 = (uint)(short)mem.ReadU16(c.S0 + 28u);
        c.V0 = mem.ReadU8(c.S0 + 8u);
        long t93 = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)t93;
        c.HI = (uint)(t93 >> 32);
        c.V0 = mem.ReadU32(c.A2 + 8u);
        c.V1 = c.LO;
        c.V1 = (uint)((int)c.V1 >> 12);
        c.V0 = c.V0 + c.V1;
        mem.WriteU32(c.A2 + 8u, c.V0);
        c.V1 = mem.ReadU8(c.S0 + 10u);
        c.V0 = mem.ReadU16(c.S0 + 32u);
        // Position slots are 8 bytes each, starting at +68; only the low 16 bits are stored, and
        // the second coordinate is stored 64 lower.
        c.V1 = c.V1 << 3;
        c.V1 = c.V1 + 68u;
        c.V1 = c.S0 + c.V1;
        mem.WriteU16(c.V1, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.A2 + 4u);
        c.V0 = c.V0 - 64u;
        mem.WriteU16(c.V1 + 2u, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.A2 + 8u);
        mem.WriteU16(c.V1 + 4u, (ushort)c.V0);
        c.V1 = mem.ReadU8(c.S0 + 10u);
        c.A1 = 0u;
        c.V1 = c.S0 + c.V1;
        // This bumps the count byte of the current slot at +148.
        c.V0 = mem.ReadU8(c.V1 + 148u);
        c.A0 = c.S0;
        c.V0 = c.V0 + 1u;
        mem.WriteU8(c.V1 + 148u, (byte)c.V0);
        // Each of the eight timers at +132..+146 is decremented only while nonzero, so they stop
        // at 0. Interrupts are polled on every pass.
        while (true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = (uint)(short)mem.ReadU16(c.A0 + 132u);
            c.V1 = mem.ReadU16(c.A0 + 132u);
            if (c.V0 == 0u) {
                c.V0 = c.V1 - 1u;
            } else {
                c.V0 = c.V1 - 1u;
                mem.WriteU16(c.A0 + 132u, (ushort)c.V0);
            }
            c.A1 = c.A1 + 1u;
            c.V0 = (uint)((int)c.A1 < 8 ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.A0 = c.A0 + 2u;
        }
        c.A0 = c.A0 + 2u;
        c.V1 = mem.ReadU8(c.S0 + 6u);
        c.V0 = 8u;
        // The arrival check runs only in mode 8 while the byte at +8 is nonzero.
        if (c.V1 == c.V0) {
            c.V0 = mem.ReadU8(c.S0 + 8u);
            if (c.V0 != 0u) {
                c.V1 = (uint)(short)mem.ReadU16(c.S1);
                c.V0 = mem.ReadU32(c.A2);
                c.V0 = c.V0 - c.V1;
                long t462 = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)t462;
                c.HI = (uint)(t462 >> 32);
                mem.WriteU32(c.SP + 24u, c.V0);
                c.V1 = (uint)(short)mem.ReadU16(c.S1 + 2u);
                c.V0 = mem.ReadU32(c.A2 + 4u);
                c.A1 = c.LO;
                c.V0 = c.V0 - c.V1;
                long t465 = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)t465;
                c.HI = (uint)(t465 >> 32);
                mem.WriteU32(c.SP + 28u, c.V0);
                c.V1 = (uint)(short)mem.ReadU16(c.S1 + 4u);
                c.V0 = mem.ReadU32(c.A2 + 8u);
                c.A0 = c.LO;
                c.V0 = c.V0 - c.V1;
                long t468 = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)t468;
                c.HI = (uint)(t468 >> 32);
                mem.WriteU32(c.SP + 32u, c.V0);
                c.V0 = c.A1 + c.A0;
                c.V1 = c.LO;
                c.V0 = c.V0 + c.V1;
                // The squared distance to the point at A1 is compared with 4096 (64 squared).
                // Offsets of 30, 40 and 20 give 900+1600+400 = 2900, so the byte at +8 is cleared
                // and later steps add no movement.
                c.V0 = (uint)((int)c.V0 < 4096 ? 1 : 0);
                if (c.V0 != 0u) {
                    mem.WriteU8(c.S0 + 8u, (byte)0);
                }
            }
        }
        // Restores S0, S1 and RA and frees the 56-byte frame.
        c.RA = mem.ReadU32(c.SP + 48u);
        c.S1 = mem.ReadU32(c.SP + 44u);
        c.S0 = mem.ReadU32(c.SP + 40u);
        c.SP = c.SP + 56u;
    }
}
