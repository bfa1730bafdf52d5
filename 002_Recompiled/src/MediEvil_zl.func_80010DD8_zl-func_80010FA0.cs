/*
 * Toggles six bits in a byte-addressed bit array and stores three projected screen vertices, then
 * optionally updates a running maximum depth and loops on a counter. Each toggle takes a bit
 * index, adds `index >> 3` to the array base read from `T6 + 0xC`, and XORs `T7` shifted by the
 * index's low three bits into that byte. Bit indices are built as `row * S6 + column` from `T1`,
 * `T2` and `A1`, with the first index in `A0` and one term in `T4` supplied by the caller.
 * `func_80010FA0` is the shared exit: it decrements `S0` and continues at `func_80010D38` or
 * finishes at `func_80011314`.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_zl {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010DD8_zl(CpuContext c, IMemory m) {
        PSMemory _m = (PSMemory)m;
        c.V0 = (uint)((int)c.A0 >> 3);
        if ((int)c.A0 >= 0) {
            c.A3 = c.V1 + c.V0;
        } else {
            c.A3 = c.V1 + c.V0;
            c.A2 = c.A0 + 7;
        }
        // The product `T2 * S6` goes into `LO`/`HI` now and is read back as `T3` only after the
        // first toggle, so the multiply overlaps the byte update.
        long t0 = (long)(int)c.T2 * (long)(int)c.S6;
        c.LO = (uint)t0;
        c.HI = (uint)(t0 >> 32);
        c.V0 = (uint)((int)c.A2 >> 3);
        c.V0 = c.V0 << 3;
        // The bit offset is `A0` minus `A0` rounded down to a multiple of eight; for example, `A0
        // = 19` gives byte 2 and offset 3, so `T7 << 3` is XORed in.
        c.V0 = c.A0 - c.V0;
        c.V1 = _m.ReadU8(c.A3);
        c.V0 = c.T7 << ((int)c.V0 & 0x1F);
        c.V1 = c.V1 ^ c.V0;
        _m.WriteU8(c.A3, (byte)c.V1);
        // The array base is re-read from `T6 + 0xC` before every toggle rather than kept in a
        // register.
        c.V1 = _m.ReadU32(c.T6 + 0x0000000C);
        c.T3 = c.LO;
        c.A0 = c.T3 + c.T1;
        c.A2 = c.A0;
        c.V0 = (uint)((int)c.A0 >> 3);
        if ((int)c.A0 >= 0) {
            c.A3 = c.V1 + c.V0;
        } else {
            c.A3 = c.V1 + c.V0;
            c.A2 = c.A0 + 7;
        }
        long t1 = (long)(int)c.T1 * (long)(int)c.S6;
        c.LO = (uint)t1;
        c.HI = (uint)(t1 >> 32);
        c.V0 = (uint)((int)c.A2 >> 3);
        c.V0 = c.V0 << 3;
        c.V0 = c.A0 - c.V0;
        c.V1 = _m.ReadU8(c.A3);
        c.V0 = c.T7 << ((int)c.V0 & 0x1F);
        c.V1 = c.V1 ^ c.V0;
        _m.WriteU8(c.A3, (byte)c.V1);
        c.V1 = _m.ReadU32(c.T6 + 0x0000000C);
        c.T0 = c.LO;
        // `T0` now holds `T1 * S6`, so this index is row `T1`, column `A1`; the next ones pair
        // `T2` with `A1` and `T1` with `T2`.
        c.A0 = c.T0 + c.A1;
        c.A2 = c.A0;
        c.V0 = (uint)((int)c.A0 >> 3);
        if ((int)c.A0 >= 0) {
            c.A3 = c.V1 + c.V0;
        } else {
            c.A3 = c.V1 + c.V0;
            c.A2 = c.A0 + 7;
        }
        c.V0 = (uint)((int)c.A2 >> 3);
        c.V0 = c.V0 << 3;
        c.V0 = c.A0 - c.V0;
        c.A0 = c.T3 + c.A1;
        c.A2 = c.A0;
        c.V1 = _m.ReadU8(c.A3);
        c.V0 = c.T7 << ((int)c.V0 & 0x1F);
        c.V1 = c.V1 ^ c.V0;
        _m.WriteU8(c.A3, (byte)c.V1);
        c.V1 = _m.ReadU32(c.T6 + 0x0000000C);
        c.V0 = (uint)((int)c.A0 >> 3);
        if ((int)c.A0 >= 0) {
            c.A3 = c.V1 + c.V0;
        } else {
            c.A3 = c.V1 + c.V0;
            c.A2 = c.A0 + 7;
        }
        c.V0 = (uint)((int)c.A2 >> 3);
        c.V0 = c.V0 << 3;
        c.V0 = c.A0 - c.V0;
        c.A0 = c.T0 + c.T2;
        c.A2 = c.A0;
        c.V1 = _m.ReadU8(c.A3);
        c.V0 = c.T7 << ((int)c.V0 & 0x1F);
        c.V1 = c.V1 ^ c.V0;
        _m.WriteU8(c.A3, (byte)c.V1);
        c.V1 = _m.ReadU32(c.T6 + 0x0000000C);
        c.V0 = (uint)((int)c.A0 >> 3);
        if ((int)c.A0 >= 0) {
            c.T0 = c.V1 + c.V0;
        } else {
            c.T0 = c.V1 + c.V0;
            c.A2 = c.A0 + 7;
        }
        c.V0 = (uint)((int)c.A2 >> 3);
        c.V0 = c.V0 << 3;
        c.V0 = c.A0 - c.V0;
        c.A0 = c.T4 + c.T1;
        c.A3 = c.A0;
        c.V1 = _m.ReadU8(c.T0);
        c.V0 = c.T7 << ((int)c.V0 & 0x1F);
        c.V1 = c.V1 ^ c.V0;
        _m.WriteU8(c.T0, (byte)c.V1);
        c.V1 = _m.ReadU32(c.T6 + 0x0000000C);
        c.V0 = (uint)((int)c.A0 >> 3);
        if ((int)c.A0 >= 0) {
            c.A2 = c.V1 + c.V0;
        } else {
            c.A2 = c.V1 + c.V0;
            c.A3 = c.A0 + 7;
        }
        c.V0 = (uint)((int)c.A3 >> 3);
        c.V0 = c.V0 << 3;
        c.V0 = c.A0 - c.V0;
        c.V0 = c.T7 << ((int)c.V0 & 0x1F);
        c.V1 = _m.ReadU8(c.A2);
        // `A1`, `T2` and `T1` are scaled by four to index 32-bit entries of the array whose base
        // is read from `T6 + 8`.
        c.A1 = c.A1 << 2;
        c.V1 = c.V1 ^ c.V0;
        _m.WriteU8(c.A2, (byte)c.V1);
        c.V1 = c.T2 << 2;
        c.A0 = _m.ReadU32(c.T6 + 0x00000008);
        c.V0 = c.T1 << 2;
        c.A1 = c.A0 + c.A1;
        c.V1 = c.A0 + c.V1;
        c.A0 = c.A0 + c.V0;
        // GTE registers 12 to 14 are the three screen XY results, stored in the order `A1`, `T2`,
        // `T1`.
        uint sxy0 = Gte.Read(12);
        _m.WriteU32(c.A1, sxy0);
        uint sxy1 = Gte.Read(13);
        _m.WriteU32(c.V1, sxy1);
        uint sxy2 = Gte.Read(14);
        _m.WriteU32(c.A0, sxy2);
        c.T8 = _m.ReadU32(c.SP + 0x00000040);
        // When the word at offset `0x20` of the structure pointed to from `SP + 0x40` is zero, the
        // average Z of the three vertices is computed; otherwise depth is skipped.
        c.V0 = _m.ReadU32(c.T8 + 0x00000020);
        if (c.V0 != 0) {
            c.V0 = c.S0;
        } else {
            c.V0 = c.S0;
            Gte.Avsz3();
            c.V0 = c.SP + 0x00000038;
            uint otz = Gte.Read(7);
            _m.WriteU32(c.V0, otz);
            c.V1 = _m.ReadU32(c.SP + 0x00000038);
            // Keeps the larger of the new average Z and `S7`, so `S7` tracks the maximum.
            c.V0 = (uint)(((int)c.V1 < (int)c.S7) ? 1 : 0);
            if (c.V0 != 0) {
                c.V1 = c.S7;
            }
            c.S7 = c.V1;
            c.V0 = c.S0;
        }
        // Tests `S0` before the decrement: a nonzero count continues the loop at `func_80010D38`,
        // zero ends it.
        if (c.V0 != 0) {
            c.S0 = c.S0 - 1;
            func_80010D38(c, m);
            return;
        } else {
            c.S0 = c.S0 - 1;
            func_80011314(c, m);
            return;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010FA0(CpuContext c, IMemory m) {
        if (c.V0 != 0) {
            c.S0 = c.S0 - 1;
            func_80010D38(c, m);
            return;
        } else {
            c.S0 = c.S0 - 1;
            func_80011314(c, m);
            return;
        }
    }
}
