/*
 * Routines here run against an emulated CPU context: arguments arrive in A0–A3 and stack slots,
 * each routine that calls others saves RA and the S registers it uses in a frame below SP and
 * reloads them before returning, and a call sets RA and then invokes the target. A shared record,
 * whose pointer is the word at 528482304+164, links them: its words at +36, +40 and +44 act as a
 * three-part vector, and its signed halfword at +98 acts as a counter. func_80087A6C zeroes that
 * counter and copies the vector into an object, and func_80087DCC increments it under one
 * condition. func_80087C88 and func_80087DCC branch on the counter's sign, func_80087C88 also
 * tests it against 85, and func_80087B20 tests it for a multiple of 60. Many branches end by
 * calling func_80046D74 with 1 as the second argument and 1, 6 or 7 as the first.
 */
using ZalriVel.Runtime;
using ZalriVel;
using ZalriVel.UI.BigPicture;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using static ZalriVel.Runtime.Interrupts;
using System.Numerics;
using System.Runtime.CompilerServices;
using Hexa.NET.ImGui;
namespace Recompiled;
public static partial class MediEvil_game {
    /// <summary>
    /// Takes an object in A0 (kept in S2), a scale in A1 (S0) and an optional value in A2 (S3); S1
    /// points at the object's three-word vector at +36. Flag bits then pick one of three paths: bit
    /// 256 of the halfword at +0 hands off; bit 2 of the halfword at +16 with a nonzero A2 pushes
    /// the vector through a scaled offset; otherwise the vector is negated and rescaled.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800877EC(CpuContext c, IMemory m) {
    PSMemory P = (PSMemory)m;
    // Reserves a 64-byte frame, with S0–S3 and RA saved at +40..+56; they are reloaded at
    // L_80087A5C, so every exit path must pass through that label.
    c.SP = c.SP - 64u;
    P.WriteU32(c.SP + 48u, c.S2);
    c.S2 = c.A0;
    P.WriteU32(c.SP + 40u, c.S0);
    c.S0 = c.A1;
    P.WriteU32(c.SP + 52u, c.S3);
    c.S3 = c.A2;
    P.WriteU32(c.SP + 56u, c.RA);
    P.WriteU32(c.SP + 44u, c.S1);
    c.V0 = P.ReadU16(c.S2);
    c.V0 = c.V0 & 4096u;
    c.S1 = c.S2 + 36u;
    // With bit 4096 set, sets bit 64 in the halfword at +10 of the object whose pointer sits at
    // +240.
    if (c.V0 != 0u) {
    c.V1 = P.ReadU32(c.S2 + 240u);
    c.V0 = P.ReadU16(c.V1 + 10u);
    c.V0 = c.V0 | 64u;
    P.WriteU16(c.V1 + 10u, (ushort)(c.V0 >> 0));
    }
    c.A1 = c.S3;
    if (c.S3 != 0u) {
    // A3 is -1 as a signed value; the call also gets the shared record's +36 address, the A2 value
    // and the halfword at +12 of the object reached through GP+1384.
    c.A3 = 4294967295u;
    c.V0 = P.ReadU32(c.GP + 1384u);
    c.A0 = 528482304u;
    c.A0 = P.ReadU32(c.A0 + 164u);
    c.A2 = P.ReadU16(c.V0 + 12u);
    c.A0 = c.A0 + 36u;
    c.RA = 2148038752u;
    func_8003C9B8(c, m);
    }
    c.V1 = P.ReadU16(c.S2);
    c.V0 = c.V1 & 256u;
    // For bit 256: if bit 512 is already set, it calls func_80046D74(1, 1); otherwise
    // func_80087A6C sets bit 512 and takes its snapshot, so a later call with bit 256 still set
    // takes the first branch.
    if (c.V0 != 0u) {
    c.V0 = c.V1 & 512u;
    c.A0 = 1u;
    if (c.V0 != 0u) {
    c.A1 = c.A0;
    c.RA = 2148038804u;
    func_80046D74(c, m);
    } else {
    c.A0 = c.S2;
    c.RA = 2148038788u;
    func_80087A6C(c, m);
    }
    goto L_80087A5C;
    }
    c.V0 = P.ReadU16(c.S2 + 16u);
    c.V0 = c.V0 & 2u;
    // A0 is overwritten with -scale only to act as the multiplier on the bit-2 path, and it is
    // reset to 6 when A2 is zero, so the later func_80046D74 call always receives 6.
    c.A0 = 6u;
    if (c.V0 != 0u) {
    c.A0 = 0u - c.S0;
    if (c.S3 != 0u) {
    // Each component is the shared record's word plus (-scale * component) >> 12, stored at
    // SP+24/28/32. Example: scale 4096 and component 4096 give -16777216 >> 12 = -4096 added to
    // the record's word.
    c.V0 = P.ReadU32(c.S2 + 36u);
    c.LO = (uint)((int)c.A0 * (int)c.V0);
    c.HI = (uint)(((ulong)((long)(int)c.A0 * (long)(int)c.V0)) >> 32);
    c.A2 = 528482304u;
    c.A2 = P.ReadU32(c.A2 + 164u);
    c.V0 = P.ReadU32(c.A2 + 36u);
    c.T0 = c.LO;
    c.V1 = (uint)((int)c.T0 >> 12);
    c.V0 = c.V0 + c.V1;
    P.WriteU32(c.SP + 24u, c.V0);
    c.V0 = P.ReadU32(c.S1 + 4u);
    c.LO = (uint)((int)c.A0 * (int)c.V0);
    c.HI = (uint)(((ulong)((long)(int)c.A0 * (long)(int)c.V0)) >> 32);
    c.V0 = P.ReadU32(c.A2 + 40u);
    c.T0 = c.LO;
    c.V1 = (uint)((int)c.T0 >> 12);
    c.V0 = c.V0 + c.V1;
    P.WriteU32(c.SP + 28u, c.V0);
    c.V0 = P.ReadU32(c.S1 + 8u);
    c.LO = (uint)((int)c.A0 * (int)c.V0);
    c.HI = (uint)(((ulong)((long)(int)c.A0 * (long)(int)c.V0)) >> 32);
    // S0 is reused here for the stack vector's address, since the scale is not needed again on
    // this path.
    c.S0 = c.SP + 24u;
    c.A1 = c.S3;
    c.A0 = c.S0;
    c.V0 = P.ReadU32(c.A2 + 44u);
    c.T0 = c.LO;
    c.V1 = (uint)((int)c.T0 >> 12);
    c.V0 = c.V0 + c.V1;
    P.WriteU32(c.SP + 32u, c.V0);
    c.RA = 2148038964u;
    func_800366B4(c, m);
    c.A0 = c.S1;
    c.A1 = c.S3;
    // The vector at +36 is passed as both the first and the third argument.
    c.A2 = c.S1;
    c.RA = 2148038980u;
    func_8005C874(c, m);
    c.A1 = c.S0;
    c.A0 = 528482304u;
    c.A0 = P.ReadU32(c.A0 + 164u);
    // Rebuilds SP+24..32 as the shared record's words plus the object's vector, now unscaled and
    // read again after the previous calls, and passes that with record+16 and a fixed address to
    // func_800A0C3C.
    c.V1 = P.ReadU32(c.S2 + 36u);
    c.V0 = P.ReadU32(c.A0 + 36u);
    c.A2 = 2148401152u;
    c.V0 = c.V0 + c.V1;
    P.WriteU32(c.SP + 24u, c.V0);
    c.V0 = P.ReadU32(c.A0 + 40u);
    c.V1 = P.ReadU32(c.S1 + 4u);
    c.A2 = c.A2 - 30900u;
    c.V0 = c.V0 + c.V1;
    P.WriteU32(c.SP + 28u, c.V0);
    c.V0 = P.ReadU32(c.A0 + 44u);
    c.V1 = P.ReadU32(c.S1 + 8u);
    c.A0 = c.A0 + 16u;
    c.V0 = c.V0 + c.V1;
    P.WriteU32(c.SP + 32u, c.V0);
    c.RA = 2148039056u;
    func_800A0C3C(c, m);
    c.V0 = P.ReadU16(c.S2 + 12u);
    // Scales the signed halfword at +12 to about 3/4 as x>>1 plus x>>2, using arithmetic shifts
    // after sign extension. Example: 100 gives 50 + 25 = 75, and -100 gives -50 + -25 = -75.
    c.V0 = c.V0 << 16;
    c.V1 = (uint)((int)c.V0 >> 17);
    c.V0 = (uint)((int)c.V0 >> 18);
    c.V1 = c.V1 + c.V0;
    P.WriteU16(c.S2 + 12u, (ushort)(c.V1 >> 0));
    goto L_80087A5C;
    }
    c.A0 = 6u;
    }
    c.A1 = 1u;
    c.RA = 2148039100u;
    func_80046D74(c, m);
    // Clears the word at +168 before the vector is rewritten.
    P.WriteU32(c.S2 + 168u, 0u);
    // Each component becomes (-component * scale) >> 15, so a scale of 32768 negates exactly.
    // Example: component 4096 with scale 16384 gives -67108864 >> 15 = -2048.
    c.V0 = P.ReadU32(c.S1 + 0u);
    c.V0 = 0u - c.V0;
    c.LO = (uint)((int)c.S0 * (int)c.V0);
    c.HI = (uint)(((ulong)((long)(int)c.S0 * (long)(int)c.V0)) >> 32);
    c.V0 = P.ReadU32(c.S1 + 4u);
    c.A0 = c.LO;
    c.V0 = 0u - c.V0;
    c.LO = (uint)((int)c.S0 * (int)c.V0);
    c.HI = (uint)(((ulong)((long)(int)c.S0 * (long)(int)c.V0)) >> 32);
    c.V0 = P.ReadU32(c.S1 + 8u);
    c.V1 = c.LO;
    c.V0 = 0u - c.V0;
    c.LO = (uint)((int)c.S0 * (int)c.V0);
    c.HI = (uint)(((ulong)((long)(int)c.S0 * (long)(int)c.V0)) >> 32);
    c.V0 = (uint)((int)c.A0 >> 15);
    P.WriteU32(c.S1 + 0u, c.V0);
    c.V0 = (uint)((int)c.V1 >> 15);
    P.WriteU32(c.S1 + 4u, c.V0);
    c.T1 = c.LO;
    c.V0 = (uint)((int)c.T1 >> 15);
    P.WriteU32(c.S1 + 8u, c.V0);
    c.RA = 2148039192u;
    // Three calls to func_800A43B8 each keep the low byte of the result minus 127, giving
    // halfwords in -127..128 at SP+16/18/20; these are passed with the object's +148 address to
    // func_800A7A3C.
    func_800A43B8(c, m);
    c.V0 = c.V0 & 255u;
    c.V0 = c.V0 - 127u;
    P.WriteU16(c.SP + 16u, (ushort)(c.V0 >> 0));
    c.RA = 2148039208u;
    func_800A43B8(c, m);
    c.V0 = c.V0 & 255u;
    c.V0 = c.V0 - 127u;
    P.WriteU16(c.SP + 18u, (ushort)(c.V0 >> 0));
    c.RA = 2148039224u;
    func_800A43B8(c, m);
    c.A0 = c.SP + 16u;
    c.A1 = c.S2 + 148u;
    c.V0 = c.V0 & 255u;
    c.V0 = c.V0 - 127u;
    P.WriteU16(c.SP + 20u, (ushort)(c.V0 >> 0));
    c.RA = 2148039248u;
    func_800A7A3C(c, m);
L_80087A5C:
    c.RA = P.ReadU32(c.SP + 56u);
    c.S3 = P.ReadU32(c.SP + 52u);
    c.S2 = P.ReadU32(c.SP + 48u);
    c.S1 = P.ReadU32(c.SP + 44u);
    c.S0 = P.ReadU32(c.SP + 40u);
    c.SP = c.SP + 64u;
    return;
    }
    /// <summary>
    /// Acts once per object: while bit 512 of its flag halfword is clear, it sets the bit, zeroes
    /// the object's halfword at +8 and the shared counter at +98, and copies the record's words
    /// +36/+40/+44 into the object at +168/+172/+176. When the bit is already set, it returns at
    /// once. It builds no frame because it makes no calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80087A6C(CpuContext c, IMemory m) {
    PSMemory P = (PSMemory)m;
    c.V0 = P.ReadU16(c.A0);
    c.V0 = c.V0 & 512u;
    if (c.V0 != 0u) goto L_80087AC0;
    c.V1 = 528482304u;
    c.V1 = P.ReadU32(c.V1 + 164u);
    P.WriteU16(c.V1 + 98u, (ushort)(0 >> 0));
    c.V0 = P.ReadU16(c.A0);
    P.WriteU16(c.A0 + 8u, (ushort)(0 >> 0));
    c.V0 = c.V0 | 512u;
    P.WriteU16(c.A0, (ushort)(c.V0 >> 0));
    c.V0 = P.ReadU32(c.V1 + 36u);
    P.WriteU32(c.A0 + 168u, c.V0);
    c.V0 = P.ReadU32(c.V1 + 40u);
    P.WriteU32(c.A0 + 172u, c.V0);
    c.V0 = P.ReadU32(c.V1 + 44u);
    P.WriteU32(c.A0 + 176u, c.V0);
L_80087AC0:
    return;
    }
    /// <summary>
    /// Works on A1 (kept in S0): passes it to func_80082850, then to func_8002B5CC with 24, 7 and a
    /// fixed address, with the 24 repeated in the stack argument slot at SP+16, and finally calls
    /// func_80048548(102, 1).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80087ACC(CpuContext c, IMemory m) {
    PSMemory P = (PSMemory)m;
    c.SP = c.SP - 32u;
    P.WriteU32(c.SP + 24u, c.S0);
    c.S0 = c.A1;
    P.WriteU32(c.SP + 28u, c.RA);
    c.A0 = c.S0;
    c.RA = 2148039396u;
    func_80082850(c, m);
    c.V0 = 24u;
    c.A0 = c.S0;
    c.A1 = c.V0;
    c.A2 = 7u;
    c.A3 = 2148466688u;
    c.A3 = c.A3 - 9856u;
    P.WriteU32(c.SP + 16u, c.V0);
    c.RA = 2148039428u;
    func_8002B5CC(c, m);
    c.A0 = 102u;
    c.A1 = 1u;
    c.RA = 2148039440u;
    func_80048548(c, m);
    c.RA = P.ReadU32(c.SP + 28u);
    c.S0 = P.ReadU32(c.SP + 24u);
    c.SP = c.SP + 32u;
    return;
    }
    /// <summary>
    /// S0 is the shared record's +144 pointer, and the entry linked at its +116 is either dropped
    /// or updated; V0 is 0 on every exit.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80087B20(CpuContext c, IMemory m) {
    PSMemory P = (PSMemory)m;
    c.V0 = 528482304u;
    c.V0 = P.ReadU32(c.V0 + 164u);
    c.SP = c.SP - 24u;
    P.WriteU32(c.SP + 20u, c.RA);
    P.WriteU32(c.SP + 16u, c.S0);
    c.S0 = P.ReadU32(c.V0 + 144u);
    c.V1 = P.ReadU32(c.S0 + 116u);
    c.V0 = (uint)(sbyte)P.ReadU8(c.V1 + 54u);
    // The entry is kept only if four tests pass: its signed byte at +54 is non-negative, the word
    // reached through GP+1384 then +1328, +144, +464 is nonzero, bit 0 of its byte at +51 is set,
    // and bit 128 of its word at +84 is clear. Failing any test leads to the reset below.
    if ((int)c.V0 >= 0) {
    c.V0 = P.ReadU32(c.GP + 1384u);
    c.V0 = P.ReadU32(c.V0 + 1328u);
    c.V0 = P.ReadU32(c.V0 + 144u);
    c.V0 = P.ReadU32(c.V0 + 464u);
    if (c.V0 != 0u) {
    c.V0 = P.ReadU8(c.V1 + 51u);
    c.V0 = c.V0 & 1u;
    if (c.V0 != 0u) {
    c.V0 = P.ReadU32(c.V1 + 84u);
    c.V0 = c.V0 & 128u;
    c.A0 = c.S0 + 120u;
    if (c.V0 == 0u) goto L_80087BC4;
    }
    }
    }
    // The reset path clears the +116 link and calls func_80046D74(1, 1).
    P.WriteU32(c.S0 + 116u, 0u);
    c.A0 = 1u;
    c.A1 = c.A0;
    c.RA = 2148039604u;
    func_80046D74(c, m);
    c.V0 = 0u;
    goto L_80087C80;
L_80087BC4:
    c.A1 = c.S0 + 148u;
    c.RA = 2148039620u;
    func_8004B26C(c, m);
    // Proceeds only if the entry's +8 object has a nonzero pointer at +184 whose first halfword
    // has bit 0 set.
    c.V0 = P.ReadU32(c.S0 + 116u);
    c.V0 = P.ReadU32(c.V0 + 8u);
    c.V0 = P.ReadU32(c.V0 + 184u);
    if (c.V0 == 0u) goto L_80087C74;
    c.V0 = P.ReadU16(c.V0);
    c.V0 = c.V0 & 1u;
    // Computes the signed counter modulo 60. The high word of its product with 0x88888889, plus
    // the value, shifted right by 5 and corrected for sign, gives the quotient q, and q*15*4 = 60q
    // is then subtracted. Example: 125 gives q = 2 and remainder 5, so the code skips ahead; 120
    // gives remainder 0 and continues.
    c.V1 = 2290614272u;
    if (c.V0 == 0u) goto L_80087C74;
    c.V1 = c.V1 | 34953u;
    c.V0 = 528482304u;
    c.V0 = P.ReadU32(c.V0 + 164u);
    c.V0 = P.ReadU16(c.V0 + 98u);
    c.V0 = c.V0 << 16;
    c.A0 = (uint)((int)c.V0 >> 16);
    c.LO = (uint)((int)c.A0 * (int)c.V1);
    c.HI = (uint)(((ulong)((long)(int)c.A0 * (long)(int)c.V1)) >> 32);
    c.V0 = (uint)((int)c.V0 >> 31);
    c.T0 = c.HI;
    c.V1 = c.T0 + c.A0;
    c.V1 = (uint)((int)c.V1 >> 5);
    c.V1 = c.V1 - c.V0;
    c.V0 = c.V1 << 4;
    c.V0 = c.V0 - c.V1;
    c.V0 = c.V0 << 2;
    c.A0 = c.A0 - c.V0;
    c.A0 = c.A0 << 16;
    c.V0 = 0u;
    if (c.A0 != 0u) goto L_80087C74;
    c.RA = 2148039760u;
    // Only when bit 0 of func_800A43B8's result is set does it call func_8003C8D4 with record+36,
    // the entry and two zeros.
    func_800A43B8(c, m);
    c.V0 = c.V0 & 1u;
    c.A2 = 0u;
    if (c.V0 == 0u) goto L_80087C74;
    c.A3 = c.A2;
    c.A0 = 528482304u;
    c.A0 = P.ReadU32(c.A0 + 164u);
    c.A1 = P.ReadU32(c.S0 + 116u);
    c.A0 = c.A0 + 36u;
    c.RA = 2148039796u;
    func_8003C8D4(c, m);
L_80087C74:
    c.V0 = 0u;
L_80087C80:
    c.RA = P.ReadU32(c.SP + 20u);
    c.S0 = P.ReadU32(c.SP + 16u);
    c.SP = c.SP + 24u;
    return;
    }
    /// <summary>
    /// Moves the shared record's vector by the object at its +144 pointer (kept in S0) and returns
    /// V0 = 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80087C88(CpuContext c, IMemory m) {
    PSMemory P = (PSMemory)m;
    c.V0 = P.ReadU32(c.GP + 1384u);
    c.SP = c.SP - 24u;
    P.WriteU32(c.SP + 20u, c.RA);
    P.WriteU32(c.SP + 16u, c.S0);
    c.V0 = P.ReadU32(c.V0 + 1328u);
    c.V0 = P.ReadU32(c.V0 + 144u);
    c.A2 = 528482304u;
    c.A2 = P.ReadU32(c.A2 + 164u);
    c.V0 = P.ReadU32(c.V0 + 464u);
    c.S0 = P.ReadU32(c.A2 + 144u);
    // When the word at +464 of the GP chain is zero, the object's halfword at +2 must equal 5, or
    // control goes straight to func_80046D74(1, 1); V0 is set to 5 in both arms only for that
    // comparison.
    if (c.V0 != 0u) {
    c.V0 = 5u;
    } else {
    c.V0 = 5u;
    c.V1 = P.ReadU16(c.S0 + 2u);
    c.A0 = 1u;
    if (c.V1 != c.V0) goto L_80087DB0;
    }
    c.V0 = (uint)(short)P.ReadU16(c.A2 + 98u);
    c.A0 = c.A2 + 16u;
    // A negative counter also ends in func_80046D74(1, 1).
    if ((int)c.V0 < 0) {
    c.A0 = 1u;
    goto L_80087DB0;
    }
    // The object's word at +168 grows by 7 on each call and is added to record+40 on top of the
    // object's +40 component. Example: when +168 starts at 0, it becomes 7 and record+40 gains 7
    // plus the component; on the next call it gains 14 plus the component.
    c.V1 = P.ReadU32(c.S0 + 168u);
    c.V1 = c.V1 + 7u;
    P.WriteU32(c.S0 + 168u, c.V1);
    c.V0 = P.ReadU32(c.A2 + 40u);
    c.V0 = c.V0 + c.V1;
    P.WriteU32(c.A2 + 40u, c.V0);
    c.V0 = P.ReadU32(c.A2 + 36u);
    c.V1 = P.ReadU32(c.S0 + 36u);
    c.V0 = c.V0 + c.V1;
    P.WriteU32(c.A2 + 36u, c.V0);
    c.V0 = P.ReadU32(c.A2 + 40u);
    c.V1 = P.ReadU32(c.S0 + 40u);
    c.V0 = c.V0 + c.V1;
    P.WriteU32(c.A2 + 40u, c.V0);
    c.V0 = P.ReadU32(c.A2 + 44u);
    c.V1 = P.ReadU32(c.S0 + 44u);
    c.A1 = c.S0 + 148u;
    c.V0 = c.V0 + c.V1;
    P.WriteU32(c.A2 + 44u, c.V0);
    c.RA = 2148040004u;
    func_800A4CFC(c, m);
    // While the +2 halfword is 5 and the counter is below 85, func_800361B4 is called with A1 = A2
    // = 0. A nonzero result's signed halfword at +16 lowers record+40 when it is smaller, and only
    // that lowering leads to func_80046D74(7, 1).
    c.V1 = P.ReadU16(c.S0 + 2u);
    c.V0 = 5u;
    if (c.V1 != c.V0) goto L_80087DB8;
    c.A0 = 528482304u;
    c.A0 = P.ReadU32(c.A0 + 164u);
    c.V0 = (uint)(short)P.ReadU16(c.A0 + 98u);
    c.V0 = (uint)((int)c.V0 < 85 ? 1 : 0);
    if (c.V0 == 0u) goto L_80087DB8;
    c.V0 = 0u;
    c.A1 = 0u;
    c.A2 = c.A1;
    c.RA = 2148040064u;
    func_800361B4(c, m);
    if (c.V0 == 0u) goto L_80087DB8;
    c.A0 = 528482304u;
    c.A0 = P.ReadU32(c.A0 + 164u);
    c.V1 = (uint)(short)P.ReadU16(c.V0 + 16u);
    c.V0 = P.ReadU32(c.A0 + 40u);
    c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
    if (c.V0 == 0u) goto L_80087DB8;
    P.WriteU32(c.A0 + 40u, c.V1);
    c.A0 = 7u;
L_80087DB0:
    c.A1 = 1u;
    c.RA = 2148040120u;
    func_80046D74(c, m);
L_80087DB8:
    c.V0 = 0u;
    c.RA = P.ReadU32(c.SP + 20u);
    c.S0 = P.ReadU32(c.SP + 16u);
    c.SP = c.SP + 24u;
    return;
    }
    /// <summary>
    /// Increments the shared counter first when the word at 2148466688-4496 equals 2; the rest runs
    /// only while the counter is negative as a signed halfword. V0 is 0 on return.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80087DCC(CpuContext c, IMemory m) {
    PSMemory P = (PSMemory)m;
    // Uses a 96-byte frame: S0–S7 and RA are saved at +56..+88, outgoing stack arguments go at
    // +16..+36, and the loop's scratch buffer sits at +40.
    c.SP = c.SP - 96u;
    c.V1 = 2148466688u;
    c.A1 = 528482304u;
    c.A1 = P.ReadU32(c.A1 + 164u);
    c.V0 = P.ReadU32(c.GP + 1388u);
    c.V1 = P.ReadU32(c.V1 - 4496u);
    c.A0 = 2u;
    P.WriteU32(c.SP + 88u, c.RA);
    P.WriteU32(c.SP + 84u, c.S7);
    P.WriteU32(c.SP + 80u, c.S6);
    P.WriteU32(c.SP + 76u, c.S5);
    P.WriteU32(c.SP + 72u, c.S4);
    P.WriteU32(c.SP + 68u, c.S3);
    P.WriteU32(c.SP + 64u, c.S2);
    P.WriteU32(c.SP + 60u, c.S1);
    P.WriteU32(c.SP + 56u, c.S0);
    // S5 holds the +144 pointer of the record named by GP+1388; its +452 word is read in the inner
    // loop.
    c.S5 = P.ReadU32(c.V0 + 144u);
    if (c.V1 != c.A0) goto L_80087E78;
    c.V0 = P.ReadU16(c.A1 + 98u);
    c.V0 = c.V0 + 1u;
    P.WriteU16(c.A1 + 98u, (ushort)(c.V0 >> 0));
L_80087E78:
    c.V0 = 528482304u;
    c.V0 = P.ReadU32(c.V0 + 164u);
    c.V0 = (uint)(short)P.ReadU16(c.V0 + 98u);
    if ((int)c.V0 >= 0) goto L_80088344;
    // Stack arguments for func_8003C344 are 409600 (393216 | 16384), three zeros, 4, and the block
    // address 2148466688+6304, which S0 keeps for later use.
    c.V0 = 393216u;
    c.V0 = c.V0 | 16384u;
    c.A0 = 11300u;
    c.A1 = 30u;
    c.A2 = 0u;
    c.A3 = c.A2;
    P.WriteU32(c.SP + 16u, c.V0);
    c.V0 = 4u;
    P.WriteU32(c.SP + 32u, c.V0);
    c.V0 = 2148466688u;
    c.S0 = c.V0 + 6304u;
    P.WriteU32(c.SP + 20u, 0u);
    P.WriteU32(c.SP + 24u, 0u);
    P.WriteU32(c.SP + 28u, 0u);
    P.WriteU32(c.SP + 36u, c.S0);
    c.RA = 2148040320u;
    func_8003C344(c, m);
    c.A0 = 0u;
    c.A3 = 528482304u;
    c.A3 = P.ReadU32(c.A3 + 164u);
    c.A1 = c.S0;
    c.A2 = c.A3 + 16u;
    c.A3 = c.A3 + 36u;
    c.RA = 2148040348u;
    // func_80048758(0, block, record+16, record+36) returns an entry count in S4, and
    // func_8004E820 runs only if that count is nonzero.
    func_80048758(c, m);
    c.S4 = c.V0;
    if (c.S4 == 0u) goto L_80087F5C;
    c.A0 = 2148401152u;
    c.A0 = c.A0 - 1372u;
    c.RA = 2148040372u;
    func_8004E820(c, m);
L_80087F5C:
    c.S3 = P.ReadU32(c.S0 + 32u);
    c.S2 = 0u;
    if (c.S4 != 0u) {
    c.S7 = 2148401152u;
    c.S6 = 1u;
    // The mask 0xEFFF0000 | 0xFFFF = 0xEFFFFFFF clears bit 28 of the object's word at +84.
    c.V1 = 4026466304u;
    while (true) {
    Poll(c, m);
    c.S1 = P.ReadU32(c.S3 + 0u);
    c.V1 = c.V1 | 65535u;
    c.V0 = P.ReadU32(c.S1 + 84u);
    c.S0 = 3u;
    c.V0 = c.V0 & c.V1;
    P.WriteU32(c.S1 + 84u, c.V0);
    c.A0 = c.S1;
    // Runs exactly three times, with S0 counting from 3 down to 0. Each pass fills the buffer at
    // SP+40 from the object through func_8003AEE0, then passes it to func_80053CC0 with S5's +452
    // word, S7+4144, 0 and a stack argument of 1.
    while (true) {
    Poll(c, m);
    c.A1 = 0u;
    c.A2 = c.SP + 40u;
    c.RA = 2148040436u;
    func_8003AEE0(c, m);
    c.A1 = c.SP + 40u;
    c.A2 = c.S7 + 4144u;
    c.A3 = 0u;
    P.WriteU32(c.SP + 16u, c.S6);
    c.A0 = P.ReadU32(c.S5 + 452u);
    c.S0 = c.S0 - 1u;
    c.RA = 2148040464u;
    func_80053CC0(c, m);
    if (c.S0 == 0u) break;
    // A0 is set again because it is func_8003AEE0's first argument on the next pass.
    c.A0 = c.S1;
    }
    c.A0 = c.S1;
    c.S2 = c.S2 + 1u;
    c.RA = 2148040480u;
    // The low 12 bits of func_800A43B8's result (0..4095) and the buffer's halfwords at +40, +44
    // and +48 become arguments of func_80043434(296, 0, ...); func_800434EC follows with no new
    // arguments.
    func_800A43B8(c, m);
    c.A0 = 296u;
    c.A1 = 0u;
    c.S3 = c.S3 + 8u;
    c.A2 = P.ReadU16(c.SP + 40u);
    c.A3 = P.ReadU16(c.SP + 44u);
    c.V1 = P.ReadU16(c.SP + 48u);
    c.V0 = c.V0 & 4095u;
    P.WriteU32(c.SP + 20u, c.V0);
    P.WriteU32(c.SP + 16u, c.V1);
    c.RA = 2148040520u;
    func_80043434(c, m);
    c.RA = 2148040528u;
    func_800434EC(c, m);
    c.A0 = c.S1;
    c.A1 = 3u;
    c.RA = 2148040540u;
    // Next come func_8004847C(object, 3), setting bit 32 in the object's word at +76,
    // func_80046350(object), and func_80066E28(117, 0, 0, 0, 0).
    func_8004847C(c, m);
    c.V0 = P.ReadU32(c.S1 + 76u);
    c.A0 = c.S1;
    c.V0 = c.V0 | 32u;
    P.WriteU32(c.A0 + 76u, c.V0);
    c.RA = 2148040560u;
    func_80046350(c, m);
    c.A0 = 117u;
    c.A1 = 0u;
    c.A2 = c.A1;
    c.A3 = c.A1;
    P.WriteU32(c.SP + 16u, 0u);
    c.RA = 2148040584u;
    func_80066E28(c, m);
    c.V0 = (uint)(c.S2 < c.S4 ? 1 : 0);
    if (c.V0 == 0u) break;
    c.V1 = 4026466304u;
    }
    c.V1 = 4026466304u;
    }
    // After the loop, or when the count is zero, func_8003C3F4 receives the same block address,
    // and then func_80046D74(1, 1) is called.
    c.A0 = 2148466688u;
    c.A0 = c.A0 + 6304u;
    c.RA = 2148040608u;
    func_8003C3F4(c, m);
    c.A0 = 1u;
    c.A1 = c.A0;
    c.RA = 2148040620u;
    func_80046D74(c, m);
L_80088344:
    c.RA = P.ReadU32(c.SP + 88u);
    c.S7 = P.ReadU32(c.SP + 84u);
    c.S6 = P.ReadU32(c.SP + 80u);
    c.S5 = P.ReadU32(c.SP + 76u);
    c.S4 = P.ReadU32(c.SP + 72u);
    c.S3 = P.ReadU32(c.SP + 68u);
    c.S2 = P.ReadU32(c.SP + 64u);
    c.S1 = P.ReadU32(c.SP + 60u);
    c.S0 = P.ReadU32(c.SP + 56u);
    c.V0 = 0u;
    c.SP = c.SP + 96u;
    return;
    }
}
