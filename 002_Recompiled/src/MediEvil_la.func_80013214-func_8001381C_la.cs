/*
 * Routines that operate on a shared game-state block, found through the pointer stored at offset
 * 164 from a fixed base address. Most of them also follow that block's pointer at offset 144 to a
 * second record. Every routine takes its inputs and returns its results through CpuContext
 * registers, with V0 holding status where one is set. Each routine that makes calls opens a stack
 * frame, saves RA and any S registers it uses there, and restores them before returning. Two of
 * them take over partway through a sibling routine and depend on the registers and frame that the
 * sibling has already set up.
 */
namespace Recompiled;

using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using static MediEvil_game;

public static unsafe partial class MediEvil_la {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80013214(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        // V0 ends up holding the state block p. A0 is p's word at 12, V1 is p's signed halfword at
        // 90, and A3 is p's word at 144; A3 is read again throughout and is still set when
        // func_8008D5B8 is reached.
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 16u, c.RA);
        c.A0 = a.ReadU32(c.V0 + 12u);
        c.V1 = (uint)(short)a.ReadU16(c.V0 + 90u);
        c.A3 = a.ReadU32(c.V0 + 144u);
        a.WriteU32(c.A0 + 48u, c.V1);
        // The table index is ((halfword at 90) - 1000) << 5, masked with 16352, so entries are 32
        // bytes apart and the byte offset stays between 0 and 16352. For example, 1003 gives 3 <<
        // 5 = 96, so the entry is at table+96.
        c.V1 = 2148401152u;
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 90u);
        c.V1 = c.V1 + 4576u;
        c.V0 = c.V0 - 1000u;
        c.V0 = c.V0 << 5;
        c.V0 = c.V0 & 16352u;
        c.V0 = c.V0 + c.V1;
        c.V1 = (uint)(short)a.ReadU16(c.V0 + 2u);
        c.A0 = c.A3 + 112u;
        // V0 = (entry halfword * 5) >> 9, using an arithmetic shift. For a halfword of 512: 2560
        // >> 9 = 5, so A3+112 gets 40 - 5 = 35 and A3+118 gets 35 + 23 = 58. Only the low byte is
        // stored, so a result below zero wraps around.
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)((int)c.V0 >> 9);
        c.V1 = 40u;
        c.V1 = c.V1 - c.V0;
        a.WriteU8(c.A3 + 112u, (byte)c.V1);
        c.V1 = c.V1 + 23u;
        a.WriteU8(c.A0 + 6u, (byte)c.V1);
        // The two bytes are read back, so the arithmetic below works on the stored unsigned bytes.
        // Continuing the example: (35 >> 1) + 4 = 21 goes to A3+119, and (58 + (21 >> 1)) * byte
        // at A3+113 has its low 16 bits stored at A3+122.
        c.V1 = a.ReadU8(c.A3 + 112u);
        c.V0 = a.ReadU8(c.A0 + 6u);
        c.A1 = a.ReadU8(c.A0 + 1u);
        c.V1 = c.V1 >> 1;
        c.V1 = c.V1 + 4u;
        c.A2 = c.V1 >> 1;
        c.V0 = c.V0 + c.A2;
        long tmp_0 = (long)(int)c.V0 * (long)(int)c.A1;
        c.LO = (uint)tmp_0;
        c.HI = (uint)(tmp_0 >> 32);
        a.WriteU8(c.A0 + 7u, (byte)c.V1);
        c.T0 = c.LO;
        a.WriteU16(c.A0 + 10u, (ushort)c.T0);
        // Signed comparison: the counter at A3+104 is reset to 0 once it reaches the limit byte at
        // A3+112, which keeps it below that limit.
        c.V0 = (uint)(short)a.ReadU16(c.A3 + 104u);
        c.V1 = a.ReadU8(c.A3 + 112u);
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        if (c.V0 == 0u) {
            a.WriteU16(c.A3 + 104u, (ushort)0);
        }
        c.V0 = a.ReadU8(c.A3 + 112u);
        // When the limit byte is zero, the halfword at A3+106 is cleared as well.
        if (c.V0 == 0u) {
            a.WriteU16(c.A3 + 106u, (ushort)0);
        }
        c.A0 = c.A3 + 92u;
        c.RA = 2147562204u;
        MediEvil_game.func_8008D5B8(c, m);
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800132A4_la(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        c.V0 = (uint)(short)a.ReadU16(c.A3 + 104u);
        c.V1 = a.ReadU8(c.A3 + 112u);
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        if (c.V0 == 0u) {
            a.WriteU16(c.A3 + 104u, (ushort)0);
        }
        c.V0 = a.ReadU8(c.A3 + 112u);
        if (c.V0 == 0u) {
            a.WriteU16(c.A3 + 106u, (ushort)0);
        }
        c.A0 = c.A3 + 92u;
        c.RA = 2147562204u;
        MediEvil_game.func_8008D5B8(c, m);
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800132EC(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        // A0 = 0, A1 = record at p+144, A2 = p+16 and A3 = record+36 are the inputs to
        // func_80048DB8.
        c.SP = c.SP - 24u;
        c.V0 = 528482304u;
        c.A2 = a.ReadU32(c.V0 + 164u);
        c.A0 = 0u;
        a.WriteU32(c.SP + 16u, c.RA);
        c.A1 = a.ReadU32(c.A2 + 144u);
        c.A2 = c.A2 + 16u;
        c.A3 = c.A1 + 36u;
        c.RA = 2147562256u;
        MediEvil_game.func_80048DB8(c, m);
        // func_80046D74(3, 1) runs only when func_80048DB8 returns a nonzero value. In both cases
        // the routine returns V0 = 0.
        if (c.V0 == 0u) {
            c.A0 = 3u;
        } else {
            c.A0 = 3u;
            c.A1 = 1u;
            c.RA = 2147562272u;
            MediEvil_game.func_80046D74(c, m);
        }
        c.RA = a.ReadU32(c.SP + 16u);
        c.V0 = 0u;
        c.SP = c.SP + 24u;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80013330_la(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 48u;
        a.WriteU32(c.SP + 44u, c.RA);
        a.WriteU32(c.SP + 40u, c.S2);
        a.WriteU32(c.SP + 36u, c.S1);
        a.WriteU32(c.SP + 32u, c.S0);
        // A negative signed halfword at p+98 leads to func_80046D74(4, 1) and a return value of 1.
        // Any other value builds a three-word vector at SP+16, makes three calls, and returns 0.
        c.V1 = (uint)(short)a.ReadU16(c.V0 + 98u);
        c.S2 = a.ReadU32(c.V0 + 144u);
        if ((int)c.V1 < 0) {
            c.S1 = 2148466688u;
            c.A0 = 4u;
            c.A1 = 1u;
            c.RA = 2147562512u;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 1u;
        } else {
            c.S1 = 2148466688u;
            // S0 is the object found through two pointer reads starting at S1-9412. S0 and S1 are
            // kept across the calls, but the chain is walked again after each call because V and A
            // registers are not preserved.
            c.V0 = a.ReadU32(c.S1 - 9412u);
            c.S0 = a.ReadU32(c.V0 + 1328u);
            c.RA = 2147562352u;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = a.ReadU32(c.S0 + 36u);
            // func_800A43B8 results are masked to 0..127, and 63 is subtracted from the
            // coordinate, so each component moves by between -63 and +64. For example, a result of
            // 70 adds 7.
            c.V0 = c.V0 & 127u;
            c.V1 = c.V1 - 63u;
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.SP + 16u, c.V1);
            c.RA = 2147562376u;
            MediEvil_game.func_800A43B8(c, m);
            // S0 is advanced by 36, so +4 and +8 below read offsets 40 and 44, the second and
            // third words after the one at 36.
            c.S0 = c.S0 + 36u;
            c.V1 = a.ReadU32(c.S1 - 9412u);
            c.V0 = c.V0 & 127u;
            c.V1 = a.ReadU32(c.V1 + 1328u);
            c.A0 = a.ReadU32(c.S0 + 4u);
            c.V1 = a.ReadU32(c.V1 + 8u);
            c.A0 = c.A0 - 63u;
            c.V1 = a.ReadU16(c.V1 + 88u);
            c.A0 = c.A0 + c.V0;
            // Shifting left 16 and then arithmetically right 17 halves the signed halfword at +88,
            // rounding down. A value of 100 subtracts 50, -3 subtracts -2.
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 17);
            c.A0 = c.A0 - c.V1;
            a.WriteU32(c.SP + 20u, c.A0);
            c.RA = 2147562432u;
            MediEvil_game.func_800A43B8(c, m);
            c.A0 = c.S2 + 60u;
            c.A1 = c.SP + 16u;
            c.V0 = c.V0 & 127u;
            c.A2 = 2148401152u;
            c.V1 = a.ReadU32(c.S0 + 8u);
            c.A2 = c.A2 - 30900u;
            c.V1 = c.V1 - 63u;
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.SP + 24u, c.V1);
            c.RA = 2147562472u;
            // func_800A0C3C receives A0 = record+60 and A1 = the vector at SP+16..24. The record's
            // +92 field then goes to func_8008E45C, and func_80048548(156, 1) follows.
            MediEvil_game.func_800A0C3C(c, m);
            c.A0 = c.S2 + 92u;
            c.RA = 2147562480u;
            MediEvil_game.func_8008E45C(c, m);
            c.A0 = 156u;
            c.A1 = 1u;
            c.RA = 2147562492u;
            MediEvil_game.func_80048548(c, m);
            c.V0 = 0u;
        }
        c.RA = a.ReadU32(c.SP + 44u);
        c.S2 = a.ReadU32(c.SP + 40u);
        c.S1 = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 48u;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80013384_la(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        a.WriteU32(c.SP + 16u, c.V1);
        c.S0 = c.S0 + 36u;
        c.V1 = a.ReadU32(c.S1 - 9412u);
        c.V0 = c.V0 & 127u;
        c.V1 = a.ReadU32(c.V1 + 1328u);
        c.A0 = a.ReadU32(c.S0 + 4u);
        c.V1 = a.ReadU32(c.V1 + 8u);
        c.A0 = c.A0 - 63u;
        c.V1 = a.ReadU16(c.V1 + 88u);
        c.A0 = c.A0 + c.V0;
        c.V1 = c.V1 << 16;
        c.V1 = (uint)((int)c.V1 >> 17);
        c.A0 = c.A0 - c.V1;
        a.WriteU32(c.SP + 20u, c.A0);
        c.RA = 2147562432u;
        MediEvil_game.func_800A43B8(c, m);
        c.A0 = c.S2 + 60u;
        c.A1 = c.SP + 16u;
        c.V0 = c.V0 & 127u;
        c.A2 = 2148401152u;
        c.V1 = a.ReadU32(c.S0 + 8u);
        c.A2 = c.A2 - 30900u;
        c.V1 = c.V1 - 63u;
        c.V1 = c.V1 + c.V0;
        a.WriteU32(c.SP + 24u, c.V1);
        c.RA = 2147562472u;
        MediEvil_game.func_800A0C3C(c, m);
        c.A0 = c.S2 + 92u;
        c.RA = 2147562480u;
        MediEvil_game.func_8008E45C(c, m);
        c.A0 = 156u;
        c.A1 = 1u;
        c.RA = 2147562492u;
        MediEvil_game.func_80048548(c, m);
        c.V0 = 0u;
        c.RA = a.ReadU32(c.SP + 44u);
        c.S2 = a.ReadU32(c.SP + 40u);
        c.S1 = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 48u;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001342C(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        c.SP = c.SP - 32u;
        a.WriteU32(c.SP + 20u, c.S1);
        c.S1 = 528482304u;
        c.A0 = a.ReadU32(c.S1 + 164u);
        a.WriteU32(c.SP + 24u, c.RA);
        a.WriteU32(c.SP + 16u, c.S0);
        // Does its work only when the signed byte at offset 92 of the object at p+116 equals 16.
        // Otherwise it returns 0 and changes nothing.
        c.V0 = a.ReadU32(c.A0 + 116u);
        c.V1 = (uint)(sbyte)a.ReadU8(c.V0 + 92u);
        c.V0 = 16u;
        if (c.V1 != c.V0) {
            c.V0 = 0u;
        } else {
            c.V0 = 0u;
            // The entry is an 8-byte element indexed by p's signed byte at 92, read from a table
            // reached through p+8 → +120 → +12. For example, index 3 reads the byte at table+29.
            c.V0 = a.ReadU32(c.A0 + 8u);
            c.V1 = a.ReadU32(c.V0 + 120u);
            c.V0 = (uint)(sbyte)a.ReadU8(c.A0 + 92u);
            c.V1 = a.ReadU32(c.V1 + 12u);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.V1;
            c.S0 = (uint)(sbyte)a.ReadU8(c.V0 + 5u);
            // A nonzero entry byte leads to func_80046F04, called with A0 still equal to p, and
            // then to func_80046D74(byte, 1). A zero byte skips both calls.
            if (c.S0 != 0u) {
                c.RA = 2147562640u;
                MediEvil_game.func_80046F04(c, m);
                c.A0 = c.S0;
                c.A1 = 1u;
                c.RA = 2147562652u;
                MediEvil_game.func_80046D74(c, m);
            }
            // p is read again from the base because the calls may change A0. Clearing the byte at
            // 92 means a second call sees a value other than 16 and returns 0.
            c.V0 = a.ReadU32(c.S1 + 164u);
            c.V1 = a.ReadU32(c.V0 + 116u);
            c.V0 = 1u;
            a.WriteU8(c.V1 + 92u, (byte)0);
        }
        c.RA = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800134C4(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 16u, c.RA);
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 98u);
        // Only a negative signed halfword at p+98 leads to func_80046D74(1, 1). In every case V0 =
        // 0 is returned.
        if ((int)c.V0 >= 0) {
            c.A0 = 1u;
        } else {
            c.A0 = 1u;
            c.A1 = c.A0;
            c.RA = 2147562732u;
            MediEvil_game.func_80046D74(c, m);
        }
        c.RA = a.ReadU32(c.SP + 16u);
        c.V0 = 0u;
        c.SP = c.SP + 24u;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800134FC(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 16u, c.RA);
        // Passes the +92 field of the record at p+144 to func_8008DE58.
        c.A0 = a.ReadU32(c.V0 + 144u);
        c.A0 = c.A0 + 92u;
        c.RA = 2147562776u;
        MediEvil_game.func_8008DE58(c, m);
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80013528_la(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 20u, c.RA);
        a.WriteU32(c.SP + 16u, c.S0);
        // S0 keeps the record at p+144 across the first call. The record's +92 field goes to
        // func_8008D56C, then the record itself goes to func_8003C3F4.
        c.S0 = a.ReadU32(c.V0 + 144u);
        c.A0 = c.S0 + 92u;
        c.RA = 2147562824u;
        MediEvil_game.func_8008D56C(c, m);
        c.A0 = c.S0;
        c.RA = 2147562832u;
        MediEvil_game.func_8003C3F4(c, m);
        c.RA = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80013560(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 16u, c.RA);
        c.RA = 2147562864u;
        MediEvil_game.func_80047FC8(c, m);
        c.A0 = 1u;
        c.A1 = c.A0;
        c.RA = 2147562876u;
        MediEvil_game.func_80046D74(c, m);
        c.A0 = 528482304u;
        // After func_80047FC8 and func_80046D74(1, 1), bit 0 is cleared in bytes 1 and 0 of the
        // structure reached through p+116 → +4 → +32 → +20. The chain is walked again for the
        // second byte.
        c.V0 = a.ReadU32(c.A0 + 164u);
        c.V0 = a.ReadU32(c.V0 + 116u);
        c.V0 = a.ReadU32(c.V0 + 4u);
        c.V0 = a.ReadU32(c.V0 + 32u);
        c.V1 = a.ReadU32(c.V0 + 20u);
        c.V0 = a.ReadU8(c.V1 + 1u);
        c.V0 = c.V0 & 254u;
        a.WriteU8(c.V1 + 1u, (byte)c.V0);
        c.V0 = a.ReadU32(c.A0 + 164u);
        c.V0 = a.ReadU32(c.V0 + 116u);
        c.V0 = a.ReadU32(c.V0 + 4u);
        c.V0 = a.ReadU32(c.V0 + 32u);
        c.V1 = a.ReadU32(c.V0 + 20u);
        c.V0 = a.ReadU8(c.V1);
        c.V0 = c.V0 & 254u;
        a.WriteU8(c.V1, (byte)c.V0);
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80013600(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        c.A1 = 528482304u;
        c.A0 = a.ReadU32(c.A1 + 164u);
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 16u, c.RA);
        // Clears bit 0 in the same two bytes as func_80013560, without making those two calls
        // first. A2 keeps the record at p+144 for use below.
        c.V0 = a.ReadU32(c.A0 + 116u);
        c.V0 = a.ReadU32(c.V0 + 4u);
        c.V0 = a.ReadU32(c.V0 + 32u);
        c.V1 = a.ReadU32(c.V0 + 20u);
        c.V0 = a.ReadU8(c.V1 + 1u);
        c.A2 = a.ReadU32(c.A0 + 144u);
        c.V0 = c.V0 & 254u;
        a.WriteU8(c.V1 + 1u, (byte)c.V0);
        c.V0 = a.ReadU32(c.A1 + 164u);
        c.V0 = a.ReadU32(c.V0 + 116u);
        c.V0 = a.ReadU32(c.V0 + 4u);
        c.V0 = a.ReadU32(c.V0 + 32u);
        c.V1 = a.ReadU32(c.V0 + 20u);
        c.V0 = a.ReadU8(c.V1);
        c.V0 = c.V0 & 254u;
        a.WriteU8(c.V1, (byte)c.V0);
        c.A0 = a.ReadU32(c.A1 + 164u);
        c.V1 = (uint)(sbyte)a.ReadU8(c.A0 + 92u);
        c.V0 = 6u;
        // When p's signed byte at 92 is not 6, the mask 4294967293 clears bit 1 of p's flags word
        // at 80, leaving every other bit unchanged.
        if (c.V1 != c.V0) {
            c.V1 = 4294967293u;
            c.V0 = a.ReadU32(c.A0 + 80u);
            c.V0 = c.V0 & c.V1;
            a.WriteU32(c.A0 + 80u, c.V0);
        } else {
            c.V1 = 4294967293u;
            c.V1 = a.ReadU32(c.A0 + 8u);
            c.V0 = a.ReadU32(c.A0 + 80u);
            c.V1 = a.ReadU16(c.V1 + 36u);
            // When the byte at 92 is 6, bit 1 is set and the halfword at p+8 → +36 is copied into
            // p+90. The record at A2 gets a fixed first word and a zero second word. The byte at
            // p+12 → +17 gains 64, wrapping modulo 256, and then func_80048548(148, 1) is called.
            c.V0 = c.V0 | 2u;
            a.WriteU32(c.A0 + 80u, c.V0);
            c.V0 = 67108864u;
            a.WriteU16(c.A0 + 90u, (ushort)c.V1);
            a.WriteU32(c.A2 + 0u, c.V0);
            c.V1 = a.ReadU32(c.A0 + 12u);
            c.A1 = 1u;
            c.V0 = a.ReadU8(c.V1 + 17u);
            c.A0 = 148u;
            c.V0 = c.V0 + 64u;
            a.WriteU8(c.V1 + 17u, (byte)c.V0);
            a.WriteU32(c.A2 + 4u, 0u);
            c.RA = 2147563216u;
            MediEvil_game.func_80048548(c, m);
        }
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800136F8(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        c.SP = c.SP - 32u;
        a.WriteU32(c.SP + 20u, c.S1);
        c.S1 = 528482304u;
        c.V0 = a.ReadU32(c.S1 + 164u);
        c.A0 = 2u;
        a.WriteU32(c.SP + 24u, c.RA);
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = a.ReadU32(c.V0 + 144u);
        c.A1 = 1024u;
        // The old value of the counter at record+4 is passed as A3 to func_8005AF44(2, 1024, 60,
        // A3), and the counter is incremented before the call. The result is subtracted from the
        // word at record+0, and the new value is stored in both branches.
        c.V0 = a.ReadU32(c.S0 + 4u);
        c.A2 = 60u;
        c.A3 = c.V0;
        c.V0 = c.V0 + 1u;
        a.WriteU32(c.S0 + 4u, c.V0);
        c.RA = 2147563316u;
        MediEvil_game.func_8005AF44(c, m);
        c.V1 = a.ReadU32(c.S0 + 0u);
        c.V1 = c.V1 - c.V0;
        if ((int)c.V1 > 0) {
            a.WriteU32(c.S0 + 0u, c.V1);
            c.V1 = a.ReadU32(c.S1 + 164u);
            c.V0 = a.ReadU32(c.V1 + 128u);
            a.WriteU16(c.V0 + 64u, (ushort)0);
            c.V0 = a.ReadU32(c.V1 + 12u);
            // While the remainder is positive, the halfword at q+66, where q is p+128, becomes
            // (byte at p+12 → +17) * 16 minus the signed halfword at record+2. For example, with
            // byte 10 and halfword 40 it becomes 160 - 40 = 120.
            c.A0 = (uint)(short)a.ReadU16(c.S0 + 2u);
            c.V0 = a.ReadU8(c.V0 + 17u);
            c.A1 = a.ReadU32(c.V1 + 128u);
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 - c.A0;
            a.WriteU16(c.A1 + 66u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.V1 + 128u);
            a.WriteU16(c.V0 + 68u, (ushort)0);
            c.V0 = 528482304u;
        } else {
            // At zero or below, q+66 gets byte * 16 without the subtraction, and func_80046D74(1,
            // 1) runs.
            a.WriteU32(c.S0 + 0u, c.V1);
            c.V1 = a.ReadU32(c.S1 + 164u);
            c.V0 = a.ReadU32(c.V1 + 128u);
            a.WriteU16(c.V0 + 64u, (ushort)0);
            c.V0 = a.ReadU32(c.V1 + 12u);
            c.A0 = 1u;
            c.V0 = a.ReadU8(c.V0 + 17u);
            c.A1 = a.ReadU32(c.V1 + 128u);
            c.V0 = c.V0 << 4;
            a.WriteU16(c.A1 + 66u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.V1 + 128u);
            c.A1 = c.A0;
            a.WriteU16(c.V0 + 68u, (ushort)0);
            c.RA = 2147563396u;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 528482304u;
        }
        // Both branches leave the base in V0. func_800A7A3C then receives q+64 and p+16.
        c.A1 = a.ReadU32(c.V0 + 164u);
        c.A0 = a.ReadU32(c.A1 + 128u);
        c.A1 = c.A1 + 16u;
        c.A0 = c.A0 + 64u;
        c.RA = 2147563492u;
        MediEvil_game.func_800A7A3C(c, m);
        c.RA = 2147563500u;
        MediEvil_game.func_800A43B8(c, m);
        // When the low two bits of the func_800A43B8 result equal 1, func_80023058(17, 0) is
        // called. That is one of the four possible values.
        c.V0 = c.V0 & 3u;
        c.V1 = 1u;
        if (c.V0 != c.V1) {
            c.A0 = 17u;
        } else {
            c.A0 = 17u;
            c.A1 = 0u;
            c.RA = 2147563524u;
            MediEvil_game.func_80023058(c, m);
        }
        c.RA = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.V0 = 0u;
        c.SP = c.SP + 32u;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001381C_la(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        c.SP = c.SP - 24u;
        c.V0 = 528482304u;
        // The key is the first word of the object at p+12. Records are 68 bytes long. The first
        // one is checked directly, and the loop scans forward from the second one.
        c.V0 = a.ReadU32(c.V0 + 164u);
        c.V1 = 2147549184u;
        a.WriteU32(c.SP + 16u, c.RA);
        c.V0 = a.ReadU32(c.V0 + 12u);
        c.A0 = a.ReadU32(c.V1 + 25796u);
        c.V0 = a.ReadU32(c.V0 + 0u);
        if (c.A0 == c.V0) {
            c.A3 = c.V1 + 25796u;
        } else {
            c.A3 = c.V1 + 25796u;
            c.V1 = c.V0;
            c.A3 = c.A3 + 68u;
            // The scan stops only when it finds a matching first word, so it depends on a record
            // with that key being present.
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.A3 + 0u);
                if (c.V0 == c.V1) {
                    break;
                }

                c.A3 = c.A3 + 68u;
            }

            c.A3 = c.A3 + 68u;
            c.A3 = c.A3 - 68u;
        }
        c.V0 = 2148466688u;
        c.V1 = c.V0 - 5844u;
        // A0 becomes 1 only when bytes 9, 10 and 11 of the structure at the second base minus 5844
        // are all nonzero. The final test (0 < byte 11) is true exactly when byte 11 is nonzero.
        // A0 then selects the destination header T1 and the slot area T0.
        c.V0 = a.ReadU8(c.V1 + 9u);
        if (c.V0 == 0u) {
            c.A0 = 0u;
        } else {
            c.A0 = 0u;
            c.V0 = a.ReadU8(c.V1 + 10u);
            if (c.V0 != 0u) {
                c.V0 = a.ReadU8(c.V1 + 11u);
                c.A0 = (uint)(c.A0 < c.V0 ? 1 : 0);
            }
        }
        if (c.A0 == 0u) {
            c.V0 = 2147549184u;
            c.V0 = 2147549184u;
            c.T1 = c.V0 + 26052u;
        } else {
            c.V0 = 2147549184u;
            c.T1 = c.V0 + 26104u;
        }
        if (c.A0 == 0u) {
            c.V0 = 2147549184u;
            c.V0 = 2147549184u;
            c.T0 = c.V0 + 25120u;
        } else {
            c.V0 = 2147549184u;
            c.T0 = c.V0 + 25316u;
        }
        // The record's words at 4 and 12 and its halfwords at 8 and 16 are copied to T1 at offsets
        // 12, 20, 16 and 24.
        c.V0 = a.ReadU32(c.A3 + 4u);
        a.WriteU32(c.T1 + 12u, c.V0);
        c.V0 = a.ReadU16(c.A3 + 8u);
        c.A1 = c.A3 + 20u;
        a.WriteU16(c.T1 + 16u, (ushort)c.V0);
        c.V0 = 2147549184u;
        c.V1 = a.ReadU32(c.A3 + 12u);
        c.A2 = c.V0 + 25784u;
        a.WriteU32(c.T1 + 20u, c.V1);
        c.V0 = a.ReadU16(c.A3 + 16u);
        c.A3 = 4u;
        if (c.A0 == 0u) {
            a.WriteU16(c.T1 + 24u, (ushort)c.V0);
        } else {
            a.WriteU16(c.T1 + 24u, (ushort)c.V0);
            c.A3 = 6u;
        }
        // A3 is the number of word pairs copied, treated as a signed 16-bit count: 4 or 6. Six
        // pairs read record bytes 20..67, which is exactly to the end of the 68-byte record. Four
        // pairs stop at byte 51.
        c.V0 = c.A3 << 16;
        if ((int)c.V0 <= 0) {
            c.A0 = c.T1;
        } else {
            c.A0 = c.T1;
            while (true) {
                Interrupts.Poll(c, m);
                c.A0 = a.ReadU32(c.A1 + 0u);
                c.A1 = c.A1 + 4u;
                c.V1 = c.A3 - 1u;
                c.A3 = c.V1;
                // Both words of a pair use the same halfword index from the list at +25784, which
                // advances by 2 once per pair. For example, index 5 writes to T0+20 and T0+24.
                c.V0 = (uint)(short)a.ReadU16(c.A2 + 0u);
                c.V1 = c.V1 << 16;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.T0;
                a.WriteU32(c.V0 + 0u, c.A0);
                c.A0 = a.ReadU32(c.A1 + 0u);
                c.A1 = c.A1 + 4u;
                c.V0 = (uint)(short)a.ReadU16(c.A2 + 0u);
                c.A2 = c.A2 + 2u;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.T0;
                // The count is decremented before this test, so with 4 the loop breaks while the
                // count is 0, after the fourth pair is read. The write below then stores that
                // pair's second word.
                if ((int)c.V1 <= 0) {
                    break;
                }

                a.WriteU32(c.V0 + 4u, c.A0);
            }

            a.WriteU32(c.V0 + 4u, c.A0);
            c.A0 = c.T1;
        }
        // func_80064148 receives the filled header T1 and A1 = 0.
        c.A1 = 0u;
        c.RA = 2147563872u;
        MediEvil_game.func_80064148(c, m);
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
}
