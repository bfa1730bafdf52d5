/*
 * Game logic runs directly on an emulated register set (CpuContext) and PSMemory. Each full
 * routine pushes a stack frame, saves the S registers and RA it uses, and restores them before
 * returning. All routines share one object pointer read from offset 164 of the fixed base
 * 528482304. Its +12 object supplies a byte index at +6 and a flag word at +40, and its +144
 * object holds two coordinate pairs (+36/+38 and +40/+42) and a countdown at +52. Grid cells are
 * bytes at offset 14 from a global grid pointer, addressed as 7 × first coordinate + second.
 * func_80011590_ag, func_80011750_ag and func_800117F4_ag start partway through the work of
 * func_800114A4_ag and func_800115F4, and depend on registers and a stack frame their caller
 * already set up.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
using g = Recompiled.MediEvil_game;

public static partial class MediEvil_ag {
    /// <summary>
    /// Calls func_80046D74 with A0 = A1 = 1. Stores two func_800A43B8 results reduced modulo 150:
    /// one in the 16-bit field +98 of the shared object, one in the countdown at S0+52. Then calls
    /// the dispatched routine with fields +36 and +44 of the shared object and the address S0+36.
    /// It writes the +6 index byte plus 1 into the grid cell named by the pair at +36/+38, and
    /// finishes by calling func_80047FC8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011320(CpuContext c, IMemory m) {
        var p = (PSMemory)m;
        // 32-byte frame: S0 at +16, S1 at +20, S2 at +24, RA at +28.
        c.SP = c.SP - 32;
        c.A0 = 1;
        c.A1 = c.A0;
        p.WriteU32(c.SP + 24, c.S2);
        // S2 is built in two halves as 458096640 | 33205. Multiplying by it and taking the high 32
        // bits shifted right by 4 gives the quotient of division by 150.
        c.S2 = 458096640;
        p.WriteU32(c.SP + 20, c.S1);
        c.S1 = 528482304;
        c.V0 = p.ReadU32(c.S1 + 164);
        p.WriteU32(c.SP + 28, c.RA);
        p.WriteU32(c.SP + 16, c.S0);
        c.S0 = p.ReadU32(c.V0 + 144);
        c.S2 = c.S2 | 33205;
        c.RA = 2147554132;
        g.func_80046D74(c, m);
        c.RA = 2147554140;
        g.func_800A43B8(c, m);
        // Remainder by 150. The high word shifted by 4, minus the sign bit, is a quotient
        // truncated toward zero. The shift-add steps multiply it by 150 (5q, then 80q − 5q = 75q,
        // then doubled), and the subtraction leaves V0 in −149..149. For example, 400 gives q = 2
        // and 400 − 300 = 100.
        var t = (long)(int)c.V0 * (long)(int)c.S2;
        c.LO = (uint)t;
        c.HI = (uint)(t >> 32);
        c.V1 = (uint)((int)c.V0 >> 31);
        c.A3 = c.HI;
        c.A0 = (uint)((int)c.A3 >> 4);
        c.A0 = c.A0 - c.V1;
        c.V1 = c.A0 << 2;
        c.V1 = c.V1 + c.A0;
        c.A0 = c.V1 << 4;
        c.A0 = c.A0 - c.V1;
        c.A0 = c.A0 << 1;
        c.V1 = p.ReadU32(c.S1 + 164);
        c.V0 = c.V0 - c.A0;
        p.WriteU16(c.V1 + 98, (ushort)c.V0);
        c.RA = 2147554196;
        g.func_800A43B8(c, m);
        // The same reduction is applied to a second func_800A43B8 result. This one goes to the
        // countdown word at S0+52, which func_800115F4 decrements.
        var s = (long)(int)c.V0 * (long)(int)c.S2;
        c.LO = (uint)s;
        c.HI = (uint)(s >> 32);
        c.V1 = (uint)((int)c.V0 >> 31);
        c.A3 = c.HI;
        c.A0 = (uint)((int)c.A3 >> 4);
        c.A0 = c.A0 - c.V1;
        c.V1 = c.A0 << 2;
        c.V1 = c.V1 + c.A0;
        c.A0 = c.V1 << 4;
        c.A0 = c.A0 - c.V1;
        c.A0 = c.A0 << 1;
        c.V1 = p.ReadU32(c.S1 + 164);
        c.V0 = c.V0 - c.A0;
        p.WriteU32(c.S0 + 52, c.V0);
        // A0 and A1 come from fields +36 and +44 of the shared object. A2 points at S0+36, the
        // coordinate pair read back right after the dispatched call.
        c.A0 = p.ReadU32(c.V1 + 36);
        c.A1 = p.ReadU32(c.V1 + 44);
        c.A2 = c.S0 + 36;
        c.RA = 2147554264;
        Dispatcher.Call(c, m, 2147555896);
        c.A1 = 2148466688;
        // Cell index = 7 × (short)[S0+36] + (short)[S0+38], computed as (x << 3) − x + y. For
        // example, 2 and 3 give 17, so the byte written is at grid pointer + 31.
        c.V1 = (uint)(short)p.ReadU16(c.S0 + 36);
        c.A0 = (uint)(short)p.ReadU16(c.S0 + 38);
        c.V0 = c.V1 << 3;
        c.V0 = c.V0 - c.V1;
        c.V1 = p.ReadU32(c.S1 + 164);
        c.A0 = c.A0 + c.V0;
        c.V0 = p.ReadU32(c.V1 + 12);
        // The word at 2148466688 − 5768 holds the grid pointer. func_800114A4_ag and func_800115F4
        // reach the same word as (2148466688 − 5844) + 76.
        c.V1 = p.ReadU32(c.A1 - 5768);
        c.V0 = p.ReadU8(c.V0 + 6);
        c.V1 = c.V1 + c.A0;
        // The cell receives the +6 index byte plus 1, truncated to a byte. Index 255 therefore
        // writes 0, the same value the moving code stores to empty a cell.
        c.V0 = c.V0 + 1;
        p.WriteU8(c.V1 + 14, (byte)c.V0);
        c.RA = 2147554320;
        g.func_80047FC8(c, m);
        c.RA = p.ReadU32(c.SP + 28);
        c.S2 = p.ReadU32(c.SP + 24);
        c.S1 = p.ReadU32(c.SP + 20);
        c.S0 = p.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }
    /// <summary>
    /// Acts only when the signed byte at +92 of the shared object equals 3. It sets bit (index byte
    /// +6) in the 16-bit word at offset 12 of the grid table. It then calls func_8004B54C with A0 =
    /// 1, A2 = 10, and A1 pointing at that index's 4-byte entry in the table at 2147614720 − 32316.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011428(CpuContext c, IMemory m) {
        var p = (PSMemory)m;
        c.V0 = 528482304;
        c.A2 = p.ReadU32(c.V0 + 164);
        c.SP = c.SP - 24;
        p.WriteU32(c.SP + 16, c.RA);
        c.V1 = (uint)(sbyte)p.ReadU8(c.A2 + 92);
        c.V0 = 2;
        // The value 2 and every other value except 3 go straight to the epilogue.
        if (c.V1 == c.V0) {
            c.V0 = 3;
        } else {
            c.V0 = 3;
            if (c.V1 != c.V0) {
                c.A0 = 2148466688;
            } else {
                c.A0 = 2148466688;
                c.V1 = 1;
                c.V0 = p.ReadU32(c.A2 + 12);
                c.A1 = p.ReadU32(c.A0 - 5768);
                c.A0 = p.ReadU8(c.V0 + 6);
                c.V0 = p.ReadU16(c.A1 + 12);
                // The shift count is masked to 0..31, but the result is stored as 16 bits, so
                // indices 16 and above set no bit. Index 5 ORs in 0x20.
                c.V1 = c.V1 << ((int)c.A0 & 31);
                c.V0 = c.V0 | c.V1;
                p.WriteU16(c.A1 + 12, (ushort)c.V0);
                c.A1 = 2147614720;
                c.A1 = c.A1 - 32316;
                c.V0 = p.ReadU32(c.A2 + 12);
                c.A0 = 1;
                c.V0 = p.ReadU8(c.V0 + 6);
                c.A2 = 10;
                // Entries are 4 bytes, so index 5 selects 2147614720 − 32316 + 20.
                c.V0 = c.V0 << 2;
                c.A1 = c.V0 + c.A1;
                c.RA = 2147554452;
                g.func_8004B54C(c, m);
            }
        }
        c.RA = p.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }
    /// <summary>
    /// Runs only when the 16-bit value pointed to by the word at 2148466688 − 9432 equals 1. It
    /// sets bit 512 in the +40 flags of the +12 object and calls func_80048548 with A1 = 1 and the
    /// 16-bit entry for the +6 index from the table at 2147549184 + 27456. If the +92 byte is also
    /// 1, it calls func_8004B54C, fills SP+16 through the dispatcher, resets +98 to 150 and passes
    /// the buffer to func_80011AC4. A result of 1 moves the cell value from +36/+38 to +40/+42 and
    /// calls func_80046D74(2, 1).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800114A4_ag(CpuContext c, IMemory m) {
        var p = (PSMemory)m;
        // 48-byte frame: S0..S4 at +24..+40 and RA at +44. func_80011590_ag pops this same layout.
        c.SP = c.SP - 48;
        p.WriteU32(c.SP + 40, c.S4);
        c.S4 = 528482304;
        c.V0 = 2148466688;
        c.V0 = p.ReadU32(c.V0 - 9432);
        c.A1 = p.ReadU32(c.S4 + 164);
        c.V1 = 1;
        p.WriteU32(c.SP + 44, c.RA);
        p.WriteU32(c.SP + 36, c.S3);
        p.WriteU32(c.SP + 32, c.S2);
        p.WriteU32(c.SP + 28, c.S1);
        p.WriteU32(c.SP + 24, c.S0);
        c.S3 = p.ReadU16(c.V0);
        c.S0 = p.ReadU32(c.A1 + 144);
        if (c.S3 != c.V1) {
            c.V0 = 2148466688;
        } else {
            c.V0 = 2148466688;
            c.A0 = p.ReadU32(c.A1 + 12);
            c.V1 = p.ReadU32(c.V0 - 9412);
            c.V0 = p.ReadU32(c.A0 + 40);
            // S2 comes from +1328 of the object pointed to by 2148466688 − 9412. Its fields +36
            // and +44 later become the dispatcher's A0 and A1.
            c.S2 = p.ReadU32(c.V1 + 1328);
            // Bit 512 of +40 is the flag func_800115F4 tests to run its countdown and its target
            // match.
            c.V0 = c.V0 | 512;
            p.WriteU32(c.A0 + 40, c.V0);
            c.V0 = p.ReadU32(c.A1 + 12);
            c.V1 = 2147549184;
            c.V0 = p.ReadU8(c.V0 + 6);
            c.V1 = c.V1 + 27456;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.A0 = p.ReadU16(c.V0);
            c.A1 = 1;
            c.RA = 2147554592;
            g.func_80048548(c, m);
            c.V0 = p.ReadU32(c.S4 + 164);
            c.S1 = (uint)(sbyte)p.ReadU8(c.V0 + 92);
            // S3 is 1 here, so this tests whether the +92 byte equals 1.
            if (c.S1 != c.S3) {
                c.A0 = 1;
            } else {
                c.A0 = 1;
                c.A1 = 2148466688;
                c.A1 = c.A1 - 10560;
                c.A2 = 3;
                c.RA = 2147554632;
                g.func_8004B54C(c, m);
                c.A0 = p.ReadU32(c.S2 + 36);
                c.A1 = p.ReadU32(c.S2 + 44);
                // A2 is the local buffer at SP+16, which func_80011AC4 then receives as A0.
                c.A2 = c.SP + 16;
                c.RA = 2147554648;
                Dispatcher.Call(c, m, 2147555896);
                c.A0 = c.SP + 16;
                c.V1 = p.ReadU32(c.S4 + 164);
                c.V0 = 150;
                p.WriteU16(c.V1 + 98, (ushort)c.V0);
                c.RA = 2147554668;
                func_80011AC4(c, m);
                // S1 is 1, so only a func_80011AC4 result of 1 continues.
                if (c.V0 != c.S1) {
                    c.A0 = 2;
                } else {
                    c.A0 = 2;
                    c.A3 = 2148466688;
                    // Clears the old cell at 7 × (short)[S0+36] + (short)[S0+38] + 14 from the
                    // grid pointer at A3+76. It then writes the index byte plus 1 into the cell
                    // given by [S0+40] and [S0+42].
                    c.V0 = (uint)(short)p.ReadU16(c.S0 + 36);
                    c.A3 = c.A3 - 5844;
                    c.A1 = c.V0 << 3;
                    c.A1 = c.A1 - c.V0;
                    c.V0 = (uint)(short)p.ReadU16(c.S0 + 38);
                    c.V1 = p.ReadU32(c.A3 + 76);
                    c.V0 = c.V0 + c.A1;
                    c.V1 = c.V1 + c.V0;
                    c.A1 = 1;
                    p.WriteU8(c.V1 + 14, (byte)0);
                    c.V1 = (uint)(short)p.ReadU16(c.S0 + 40);
                    c.A2 = (uint)(short)p.ReadU16(c.S0 + 42);
                    c.V0 = c.V1 << 3;
                    c.V0 = c.V0 - c.V1;
                    c.V1 = p.ReadU32(c.S4 + 164);
                    c.A2 = c.A2 + c.V0;
                    c.V0 = p.ReadU32(c.V1 + 12);
                    c.V1 = p.ReadU32(c.A3 + 76);
                    c.V0 = p.ReadU8(c.V0 + 6);
                    c.V1 = c.V1 + c.A2;
                    c.V0 = c.V0 + c.A1;
                    p.WriteU8(c.V1 + 14, (byte)c.V0);
                    c.RA = 2147554772;
                    g.func_80046D74(c, m);
                }
            }
        }
        c.RA = p.ReadU32(c.SP + 44);
        c.S4 = p.ReadU32(c.SP + 40);
        c.S3 = p.ReadU32(c.SP + 36);
        c.S2 = p.ReadU32(c.SP + 32);
        c.S1 = p.ReadU32(c.SP + 28);
        c.S0 = p.ReadU32(c.SP + 24);
        c.SP = c.SP + 48;
    }
    /// <summary>
    /// Continues the cell move of func_800114A4_ag from its midpoint. It expects V0 =
    /// (short)[S0+38], A1 = 7 × (short)[S0+36], V1 = grid pointer, and A3 = 2148466688 − 5844. It
    /// also expects S0 and S4 as there, A0 holding func_80046D74's first argument, and the 48-byte
    /// frame already on the stack, which it pops.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011590_ag(CpuContext c, IMemory m) {
        var p = (PSMemory)m;
        c.V0 = c.V0 + c.A1;
        c.V1 = c.V1 + c.V0;
        c.A1 = 1;
        p.WriteU8(c.V1 + 14, (byte)0);
        c.V1 = (uint)(short)p.ReadU16(c.S0 + 40);
        c.A2 = (uint)(short)p.ReadU16(c.S0 + 42);
        c.V0 = c.V1 << 3;
        c.V0 = c.V0 - c.V1;
        c.V1 = p.ReadU32(c.S4 + 164);
        c.A2 = c.A2 + c.V0;
        c.V0 = p.ReadU32(c.V1 + 12);
        c.V1 = p.ReadU32(c.A3 + 76);
        c.V0 = p.ReadU8(c.V0 + 6);
        c.V1 = c.V1 + c.A2;
        c.V0 = c.V0 + c.A1;
        p.WriteU8(c.V1 + 14, (byte)c.V0);
        c.RA = 2147554772;
        g.func_80046D74(c, m);
        c.RA = p.ReadU32(c.SP + 44);
        c.S4 = p.ReadU32(c.SP + 40);
        c.S3 = p.ReadU32(c.SP + 36);
        c.S2 = p.ReadU32(c.SP + 32);
        c.S1 = p.ReadU32(c.SP + 28);
        c.S0 = p.ReadU32(c.SP + 24);
        c.SP = c.SP + 48;
    }
    /// <summary>
    /// Per-call update keyed on flag bit 512 of the +12 object and the signed 16-bit +98 field.
    /// With the flag set, it resets +98 to 150 and decrements the countdown at S0+52. An expired
    /// countdown may trigger func_80048548 and is reloaded modulo 150. A negative +98 proposes one
    /// of 8 offset steps and, if func_80011AC4 accepts it, moves the cell value. Otherwise,
    /// coordinates matching the target at +48/+52 of the +12 object, with the flag set, trigger
    /// func_80046D74(3, 1) and func_80048548(153, 1). V0 is 0 on every return.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800115F4(CpuContext c, IMemory m) {
        var p = (PSMemory)m;
        // 40-byte frame: S0 at +24, S1 at +28, S2 at +32, RA at +36. func_80011750_ag and
        // func_800117F4_ag pop this layout.
        c.SP = c.SP - 40;
        p.WriteU32(c.SP + 28, c.S1);
        c.S1 = 528482304;
        c.A0 = p.ReadU32(c.S1 + 164);
        p.WriteU32(c.SP + 36, c.RA);
        p.WriteU32(c.SP + 32, c.S2);
        p.WriteU32(c.SP + 24, c.S0);
        c.V1 = p.ReadU32(c.A0 + 12);
        c.S0 = p.ReadU32(c.A0 + 144);
        c.V0 = p.ReadU32(c.V1 + 40);
        c.V0 = c.V0 & 512;
        if (c.V0 == 0) {
            // S2 points at the words at +48 and +52 of the +12 object, the target pair compared
            // with the coordinates near the end.
            c.S2 = c.V1 + 48;
        } else {
            c.S2 = c.V1 + 48;
            c.V0 = 150;
            p.WriteU16(c.A0 + 98, (ushort)c.V0);
            c.V0 = p.ReadU32(c.S0 + 52);
            c.V1 = c.V0;
            // The test uses the value before the decrement. A value of 5 stores 4 and stops here,
            // while 0 stores 0xFFFFFFFF and is then overwritten below.
            c.V0 = c.V0 - 1;
            if (c.V1 != 0) {
                p.WriteU32(c.S0 + 52, c.V0);
            } else {
                p.WriteU32(c.S0 + 52, c.V0);
                c.RA = 2147554900;
                g.func_800A43B8(c, m);
                // The extra sound-table call is made only when the low two bits of func_800A43B8's
                // result are 0.
                c.V0 = c.V0 & 3;
                long s;
                if (c.V0 == 0) {
                    c.RA = 2147554920;
                    g.func_800A43B8(c, m);
                    // 1431633920 | 21846 is a multiplier whose high product word is the quotient
                    // by 3. Subtracting the sign bit truncates toward zero, and V0 − 3q leaves
                    // −2..2; for example, 8 gives q = 2 and a remainder of 2.
                    c.V1 = 1431633920;
                    c.V1 = c.V1 | 21846;
                    s = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)s;
                    c.HI = (uint)(s >> 32);
                    c.V1 = p.ReadU32(c.S1 + 164);
                    c.A1 = 1;
                    c.A0 = p.ReadU32(c.V1 + 12);
                    c.V1 = 2147549184;
                    c.A0 = p.ReadU8(c.A0 + 6);
                    // func_80048548's A0 is the 16-bit entry at 2147549184 + 27472 + 4 × index,
                    // plus that remainder, masked to 16 bits; A1 is 1. This table starts 16 bytes
                    // after the one func_800114A4_ag reads.
                    c.V1 = c.V1 + 27472;
                    c.A0 = c.A0 << 2;
                    c.A0 = c.A0 + c.V1;
                    c.V1 = (uint)((int)c.V0 >> 31);
                    c.A0 = p.ReadU16(c.A0);
                    c.T0 = c.HI;
                    c.V1 = c.T0 - c.V1;
                    c.A2 = c.V1 << ((int)c.A1 & 31);
                    c.A2 = c.A2 + c.V1;
                    c.V0 = c.V0 - c.A2;
                    c.A0 = c.A0 + c.V0;
                    c.A0 = c.A0 & 65535;
                    c.RA = 2147555004;
                    g.func_80048548(c, m);
                }
                c.S1 = 528482304;
                c.RA = 2147555012;
                g.func_800A43B8(c, m);
                // The countdown is reloaded with a func_800A43B8 result modulo 150, using the same
                // reduction as func_80011320, giving −149..149.
                c.V1 = 458096640;
                c.V1 = c.V1 | 33205;
                var t = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)t;
                c.HI = (uint)(t >> 32);
                c.A0 = (uint)((int)c.V0 >> 31);
                c.T0 = c.HI;
                c.V1 = (uint)((int)c.T0 >> 4);
                c.V1 = c.V1 - c.A0;
                c.A0 = c.V1 << 2;
                c.A0 = c.A0 + c.V1;
                c.V1 = c.A0 << 4;
                c.V1 = c.V1 - c.A0;
                c.V1 = c.V1 << 1;
                c.V0 = c.V0 - c.V1;
                p.WriteU32(c.S0 + 52, c.V0);
            }
        }
        // reachedCall records that a path has already loaded A0 and A1 for the shared
        // func_80048548 call at the end, so the target check is skipped.
        var reachedCall = false;
        c.V0 = p.ReadU32(c.S1 + 164);
        c.V0 = (uint)(short)p.ReadU16(c.V0 + 98);
        // Only a negative signed 16-bit +98 proposes a step.
        if ((int)c.V0 < 0) {
            c.RA = 2147555100;
            g.func_800A43B8(c, m);
            c.A1 = 2147614720;
            c.A2 = p.ReadU32(c.S1 + 164);
            c.A1 = c.A1 - 32380;
            c.V1 = p.ReadU32(c.A2 + 12);
            // The low three bits of func_800A43B8's result pick one of 8 two-byte entries in a
            // 16-byte row per index of the table at 2147614720 − 32380. For example, index 2 and
            // pick 5 read the bytes at +42 and +43.
            c.V0 = c.V0 & 7;
            c.V1 = p.ReadU8(c.V1 + 6);
            c.V0 = c.V0 << 1;
            c.V1 = c.V1 << 4;
            c.V1 = c.V0 + c.V1;
            c.V1 = c.V1 + c.A1;
            c.V1 = p.ReadU8(c.V1);
            c.A0 = p.ReadU16(c.S0 + 36);
            // Shifting left and then arithmetic-right by 24 sign-extends each table byte, so
            // entries are offsets in −128..127 subtracted from the coordinates.
            c.V1 = c.V1 << 24;
            c.V1 = (uint)((int)c.V1 >> 24);
            c.A0 = c.A0 - c.V1;
            p.WriteU16(c.SP + 16, (ushort)c.A0);
            c.V1 = p.ReadU32(c.A2 + 12);
            c.V1 = p.ReadU8(c.V1 + 6);
            c.A0 = c.SP + 16;
            c.V1 = c.V1 << 4;
            c.V1 = c.V1 + 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 + c.A1;
            c.V1 = p.ReadU8(c.V0);
            c.V0 = p.ReadU16(c.S0 + 38);
            c.V1 = c.V1 << 24;
            c.V1 = (uint)((int)c.V1 >> 24);
            c.V0 = c.V0 - c.V1;
            p.WriteU16(c.SP + 18, (ushort)c.V0);
            // func_80011AC4 receives the candidate pair at SP+16/SP+18, and only a return of 1
            // accepts the step.
            c.RA = 2147555224;
            func_80011AC4(c, m);
            c.V1 = 1;
            if (c.V0 != c.V1) {
                c.A0 = 2;
            } else {
                c.A0 = 2;
                // On an accepted step, +98 goes back to 150, the old cell is cleared, the +40/+42
                // cell gets the index byte plus 1, and func_80046D74 is called with 2 and 1.
                c.V0 = 150;
                c.V1 = p.ReadU32(c.S1 + 164);
                c.A3 = 2148466688;
                p.WriteU16(c.V1 + 98, (ushort)c.V0);
                c.V0 = (uint)(short)p.ReadU16(c.S0 + 36);
                c.A3 = c.A3 - 5844;
                c.A1 = c.V0 << 3;
                c.A1 = c.A1 - c.V0;
                c.V0 = (uint)(short)p.ReadU16(c.S0 + 38);
                c.V1 = p.ReadU32(c.A3 + 76);
                c.V0 = c.V0 + c.A1;
                c.V1 = c.V1 + c.V0;
                c.A1 = 1;
                p.WriteU8(c.V1 + 14, (byte)0);
                c.V1 = (uint)(short)p.ReadU16(c.S0 + 40);
                c.A2 = (uint)(short)p.ReadU16(c.S0 + 42);
                c.V0 = c.V1 << 3;
                c.V0 = c.V0 - c.V1;
                c.V1 = p.ReadU32(c.S1 + 164);
                c.A2 = c.A2 + c.V0;
                c.V0 = p.ReadU32(c.V1 + 12);
                c.V1 = p.ReadU32(c.A3 + 76);
                c.V0 = p.ReadU8(c.V0 + 6);
                c.V1 = c.V1 + c.A2;
                c.V0 = c.V0 + c.A1;
                p.WriteU8(c.V1 + 14, (byte)c.V0);
                c.RA = 2147555344;
                g.func_80046D74(c, m);
                c.RA = 2147555352;
                // Chooses func_80048548's A0 as in the countdown path: the entry from the table at
                // 27472 plus the func_800A43B8 result modulo 3.
                g.func_800A43B8(c, m);
                c.V1 = 1431633920;
                c.V1 = c.V1 | 21846;
                var n = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)n;
                c.HI = (uint)(n >> 32);
                c.V1 = p.ReadU32(c.S1 + 164);
                c.A1 = 1;
                c.A0 = p.ReadU32(c.V1 + 12);
                c.V1 = 2147549184;
                c.A0 = p.ReadU8(c.A0 + 6);
                c.V1 = c.V1 + 27472;
                c.A0 = c.A0 << 2;
                c.A0 = c.A0 + c.V1;
                c.V1 = (uint)((int)c.V0 >> 31);
                c.A0 = p.ReadU16(c.A0);
                c.T0 = c.HI;
                c.V1 = c.T0 - c.V1;
                c.A2 = c.V1 << ((int)c.A1 & 31);
                c.A2 = c.A2 + c.V1;
                c.V0 = c.V0 - c.A2;
                c.A0 = c.A0 + c.V0;
                c.A0 = c.A0 & 65535;
                reachedCall = true;
            }
        }
        // Reached when +98 is not negative or func_80011AC4 rejected the step.
        if (!reachedCall) {
            // The sign-extended coordinates are compared with full 32-bit words. A negative
            // coordinate therefore matches only a sign-extended word, so −1 matches only
            // 0xFFFFFFFF.
            c.V1 = (uint)(short)p.ReadU16(c.S0 + 36);
            c.V0 = p.ReadU32(c.S2);
            if (c.V1 != c.V0) {
                c.V0 = 0;
            } else {
                c.V0 = 0;
                c.V1 = (uint)(short)p.ReadU16(c.S0 + 38);
                c.V0 = p.ReadU32(c.S2 + 4);
                if (c.V1 != c.V0) {
                    c.V0 = 0;
                } else {
                    c.V0 = 0;
                    // Flag bit 512 is read again through the shared pointer here, not taken from
                    // the test at entry.
                    c.V0 = 528482304;
                    c.V0 = p.ReadU32(c.V0 + 164);
                    c.V0 = p.ReadU32(c.V0 + 12);
                    c.V0 = p.ReadU32(c.V0 + 40);
                    c.V0 = c.V0 & 512;
                    if (c.V0 == 0) {
                        c.A0 = 3;
                        c.V0 = 0;
                    } else {
                        c.A0 = 3;
                        c.A1 = 1;
                        c.RA = 2147555524;
                        g.func_80046D74(c, m);
                        // After func_80046D74(3, 1), the shared call below runs with A0 = 153 and
                        // A1 = 1.
                        c.A0 = 153;
                        c.A1 = 1;
                        reachedCall = true;
                    }
                }
            }
        }
        if (reachedCall) {
            c.RA = 2147555540;
            g.func_80048548(c, m);
            c.V0 = 0;
        }
        c.RA = p.ReadU32(c.SP + 36);
        c.S2 = p.ReadU32(c.SP + 32);
        c.S1 = p.ReadU32(c.SP + 28);
        c.S0 = p.ReadU32(c.SP + 24);
        c.SP = c.SP + 40;
    }
    /// <summary>
    /// Continues func_800115F4 while it is building the candidate pair. It expects V1 = a table
    /// byte already shifted left by 24, A0 = [S0+36], V0 = 2 × pick, A1 = table base, and A2 = the
    /// shared object. It also expects S0, S1 and S2 as there and the 40-byte frame on the stack,
    /// which it pops after the same accept, target-match and final-call paths.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011750_ag(CpuContext c, IMemory m) {
        var p = (PSMemory)m;
        var reachedCall = false;
        c.V1 = (uint)((int)c.V1 >> 24);
        c.A0 = c.A0 - c.V1;
        p.WriteU16(c.SP + 16, (ushort)c.A0);
        c.V1 = p.ReadU32(c.A2 + 12);
        c.V1 = p.ReadU8(c.V1 + 6);
        c.A0 = c.SP + 16;
        c.V1 = c.V1 << 4;
        c.V1 = c.V1 + 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 + c.A1;
        c.V1 = p.ReadU8(c.V0);
        c.V0 = p.ReadU16(c.S0 + 38);
        c.V1 = c.V1 << 24;
        c.V1 = (uint)((int)c.V1 >> 24);
        c.V0 = c.V0 - c.V1;
        p.WriteU16(c.SP + 18, (ushort)c.V0);
        c.RA = 2147555224;
        func_80011AC4(c, m);
        c.V1 = 1;
        if (c.V0 != c.V1) {
            c.A0 = 2;
        } else {
            c.A0 = 2;
            c.V0 = 150;
            c.V1 = p.ReadU32(c.S1 + 164);
            c.A3 = 2148466688;
            p.WriteU16(c.V1 + 98, (ushort)c.V0);
            c.V0 = (uint)(short)p.ReadU16(c.S0 + 36);
            c.A3 = c.A3 - 5844;
            c.A1 = c.V0 << 3;
            c.A1 = c.A1 - c.V0;
            c.V0 = (uint)(short)p.ReadU16(c.S0 + 38);
            c.V1 = p.ReadU32(c.A3 + 76);
            c.V0 = c.V0 + c.A1;
            c.V1 = c.V1 + c.V0;
            c.A1 = 1;
            p.WriteU8(c.V1 + 14, (byte)0);
            c.V1 = (uint)(short)p.ReadU16(c.S0 + 40);
            c.A2 = (uint)(short)p.ReadU16(c.S0 + 42);
            c.V0 = c.V1 << 3;
            c.V0 = c.V0 - c.V1;
            c.V1 = p.ReadU32(c.S1 + 164);
            c.A2 = c.A2 + c.V0;
            c.V0 = p.ReadU32(c.V1 + 12);
            c.V1 = p.ReadU32(c.A3 + 76);
            c.V0 = p.ReadU8(c.V0 + 6);
            c.V1 = c.V1 + c.A2;
            c.V0 = c.V0 + c.A1;
            p.WriteU8(c.V1 + 14, (byte)c.V0);
            c.RA = 2147555344;
            g.func_80046D74(c, m);
            c.RA = 2147555352;
            g.func_800A43B8(c, m);
            c.V1 = 1431633920;
            c.V1 = c.V1 | 21846;
            var s = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)s;
            c.HI = (uint)(s >> 32);
            c.V1 = p.ReadU32(c.S1 + 164);
            c.A1 = 1;
            c.A0 = p.ReadU32(c.V1 + 12);
            c.V1 = 2147549184;
            c.A0 = p.ReadU8(c.A0 + 6);
            c.V1 = c.V1 + 27472;
            c.A0 = c.A0 << 2;
            c.A0 = c.A0 + c.V1;
            c.V1 = (uint)((int)c.V0 >> 31);
            c.A0 = p.ReadU16(c.A0);
            c.T0 = c.HI;
            c.V1 = c.T0 - c.V1;
            c.A2 = c.V1 << ((int)c.A1 & 31);
            c.A2 = c.A2 + c.V1;
            c.V0 = c.V0 - c.A2;
            c.A0 = c.A0 + c.V0;
            c.A0 = c.A0 & 65535;
            reachedCall = true;
        }
        if (!reachedCall) {
            c.V1 = (uint)(short)p.ReadU16(c.S0 + 36);
            c.V0 = p.ReadU32(c.S2);
            if (c.V1 != c.V0) {
                c.V0 = 0;
            } else {
                c.V0 = 0;
                c.V1 = (uint)(short)p.ReadU16(c.S0 + 38);
                c.V0 = p.ReadU32(c.S2 + 4);
                if (c.V1 != c.V0) {
                    c.V0 = 0;
                } else {
                    c.V0 = 0;
                    c.V0 = 528482304;
                    c.V0 = p.ReadU32(c.V0 + 164);
                    c.V0 = p.ReadU32(c.V0 + 12);
                    c.V0 = p.ReadU32(c.V0 + 40);
                    c.V0 = c.V0 & 512;
                    if (c.V0 == 0) {
                        c.A0 = 3;
                        c.V0 = 0;
                    } else {
                        c.A0 = 3;
                        c.A1 = 1;
                        c.RA = 2147555524;
                        g.func_80046D74(c, m);
                        c.A0 = 153;
                        c.A1 = 1;
                        reachedCall = true;
                    }
                }
            }
        }
        if (reachedCall) {
            c.RA = 2147555540;
            g.func_80048548(c, m);
            c.V0 = 0;
        }
        c.RA = p.ReadU32(c.SP + 36);
        c.S2 = p.ReadU32(c.SP + 32);
        c.S1 = p.ReadU32(c.SP + 28);
        c.S0 = p.ReadU32(c.SP + 24);
        c.SP = c.SP + 40;
    }
    /// <summary>
    /// Continues func_800115F4's accepted-step path at the write of the new cell. It expects V1 =
    /// the shared object, A3 = 2148466688 − 5844, A2 = new cell offset, A1 = 1, A0 holding
    /// func_80046D74's first argument, and S1 = the base. It pops the 40-byte frame after calling
    /// func_80048548 and returns V0 = 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800117F4_ag(CpuContext c, IMemory m) {
        var p = (PSMemory)m;
        c.V0 = p.ReadU32(c.V1 + 12);
        c.V1 = p.ReadU32(c.A3 + 76);
        c.V0 = p.ReadU8(c.V0 + 6);
        c.V1 = c.V1 + c.A2;
        c.V0 = c.V0 + c.A1;
        p.WriteU8(c.V1 + 14, (byte)c.V0);
        c.RA = 2147555344;
        g.func_80046D74(c, m);
        c.RA = 2147555352;
        g.func_800A43B8(c, m);
        c.V1 = 1431633920;
        c.V1 = c.V1 | 21846;
        var s = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)s;
        c.HI = (uint)(s >> 32);
        c.V1 = p.ReadU32(c.S1 + 164);
        c.A1 = 1;
        c.A0 = p.ReadU32(c.V1 + 12);
        c.V1 = 2147549184;
        c.A0 = p.ReadU8(c.A0 + 6);
        c.V1 = c.V1 + 27472;
        c.A0 = c.A0 << 2;
        c.A0 = c.A0 + c.V1;
        c.V1 = (uint)((int)c.V0 >> 31);
        c.A0 = p.ReadU16(c.A0);
        c.T0 = c.HI;
        c.V1 = c.T0 - c.V1;
        c.A2 = c.V1 << ((int)c.A1 & 31);
        c.A2 = c.A2 + c.V1;
        c.V0 = c.V0 - c.A2;
        c.A0 = c.A0 + c.V0;
        c.A0 = c.A0 & 65535;
        c.RA = 2147555540;
        g.func_80048548(c, m);
        c.V0 = 0;
        c.RA = p.ReadU32(c.SP + 36);
        c.S2 = p.ReadU32(c.SP + 32);
        c.S1 = p.ReadU32(c.SP + 28);
        c.S0 = p.ReadU32(c.SP + 24);
        c.SP = c.SP + 40;
    }
}
