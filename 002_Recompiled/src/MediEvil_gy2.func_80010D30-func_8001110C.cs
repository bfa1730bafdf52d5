/*
 * Steps two routines that work on the object whose pointer is the word at 528482304+164.
 * func_80010D30 takes that object's state block at +144 and adds func_8005AF44 results into 32-bit
 * accumulators at +4, +12, +16 and +20. It passes their upper halfwords (+6, +14, +18 and +22 in
 * the little-endian layout) on to func_800485EC and the object. When a step counter reaches 45 it
 * runs a one-time pass over two pointer tables. func_80011054_gy2 looks for the same object in
 * another object's 96-byte entry list; on a match it chooses func_80013674's argument from a
 * vector that func_800A65F8 is given along with a transposed matrix. func_80010DD8_gy2 and
 * func_8001110C repeat the later part of these two bodies, taking registers and stack frame as
 * their caller left them; all data moves through CpuContext registers and PSMemory under the MIPS
 * convention of saved S registers, RA and a fifth argument at SP+16.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled;

public static partial class MediEvil_gy2 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80010D30(CpuContext c, IMemory m) {
        // An IMemory that is not a PSMemory makes this cast throw InvalidCastException.
        PSMemory a = (PSMemory)m;
        // Opens a 40-byte frame with S0, S1, S2 and RA at SP+24 to SP+36; SP+16 stays free as the
        // fifth-argument slot used by func_80066E28 below.
        c.SP = c.SP - 40U;
        a.WriteU32(c.SP + 32U, c.S2);
        // S2 keeps the base 528482304 across the calls; the word at +164 points to the object
        // whose +144 field becomes the state block in S0.
        c.S2 = 528482304U;
        // First call: A0 = 3, A1 = signed halfword at +8, A2 = 45 and A3 = the signed step counter
        // at +10.
        c.A0 = 3U;
        c.V0 = a.ReadU32(c.S2 + 164U);
        a.WriteU32(c.SP + 36U, c.RA);
        a.WriteU32(c.SP + 28U, c.S1);
        a.WriteU32(c.SP + 24U, c.S0);
        c.S0 = a.ReadU32(c.V0 + 144U);
        c.V0 = 2148466688U;
        c.A1 = (uint)(short)a.ReadU16(c.S0 + 8U);
        c.A3 = (uint)(short)a.ReadU16(c.S0 + 10U);
        // S1 is the table base walked once the step counter reaches 45; it is loaded now because S
        // registers survive the calls in between.
        c.S1 = a.ReadU32(c.V0 - 5768U);
        c.A2 = 45U;
        c.RA = 2147552620U;
        MediEvil_game.func_8005AF44(c, m);
        // The next call's arguments are set before the previous V0 result is used, so each result
        // lands in the next accumulator: first in +4, second in +12, third in +20.
        c.A0 = 1U;
        c.A2 = 45U;
        c.A1 = (uint)(short)a.ReadU16(c.S0 + 28U);
        c.V1 = a.ReadU32(c.S0 + 4U);
        c.A3 = (uint)(short)a.ReadU16(c.S0 + 10U);
        // The upper half of this +4 accumulator is what is later copied to +66 of the object's
        // +128 record.
        c.V1 = c.V1 + c.V0;
        a.WriteU32(c.S0 + 4U, c.V1);
        c.RA = 2147552652U;
        MediEvil_game.func_8005AF44(c, m);
        c.A0 = 1U;
        c.A2 = 45U;
        c.A1 = (uint)(short)a.ReadU16(c.S0 + 32U);
        c.V1 = a.ReadU32(c.S0 + 12U);
        c.A3 = (uint)(short)a.ReadU16(c.S0 + 10U);
        c.V1 = c.V1 + c.V0;
        a.WriteU32(c.S0 + 12U, c.V1);
        c.RA = 2147552684U;
        MediEvil_game.func_8005AF44(c, m);
        // The third result goes into +20 on both branches; the word at +36 then decides whether
        // phase two is running (nonzero) or may be started (zero).
        c.V1 = a.ReadU32(c.S0 + 20U);
        c.A0 = a.ReadU32(c.S0 + 36U);
        c.V1 = c.V1 + c.V0;
        if (c.A0 == 0U) {
            a.WriteU32(c.S0 + 20U, c.V1);
        } else {
            a.WriteU32(c.S0 + 20U, c.V1);
            c.A0 = 0U;
            // Phase two: a fourth call with A0 = 0, A1 = +30, A2 = +42 and A3 = the counter at +40
            // before its increment, so passes see 0, 1, 2 and so on; the result accumulates into
            // +16.
            c.A1 = (uint)(short)a.ReadU16(c.S0 + 30U);
            c.V0 = a.ReadU16(c.S0 + 40U);
            c.A2 = (uint)(short)a.ReadU16(c.S0 + 42U);
            // The shift pair sign-extends the 16-bit counter to 32 bits.
            c.A3 = c.V0 << 16;
            c.A3 = (uint)((int)c.A3 >> 16);
            c.V0 = c.V0 + 1U;
            a.WriteU16(c.S0 + 40U, (ushort)c.V0);
            c.RA = 2147552740U;
            MediEvil_game.func_8005AF44(c, m);
            c.V1 = a.ReadU32(c.S0 + 16U);
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.S0 + 16U, c.V1);
            goto L0;
        }
        // Start check: the signed halfword at +144 of the object's +128 record must be at least
        // -699; at -700 or below nothing is armed and control falls through to L0.
        c.A1 = a.ReadU32(c.S2 + 164U);
        c.V0 = a.ReadU32(c.A1 + 128U);
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 144U);
        c.V0 = (uint)((int)c.V0 < -699 ? 1 : 0);
        if (c.V0 == 0U) {
            // Sets the bits of 2400 in the object's word at +80 before arming phase two with +40 =
            // 0 and +36 = 1.
            c.V0 = a.ReadU32(c.A1 + 80U);
            c.V0 = c.V0 | 2400U;
            a.WriteU32(c.A1 + 80U, c.V0);
            c.V1 = a.ReadU16(c.S0 + 10U);
            c.A0 = a.ReadU32(c.S0 + 44U);
            c.V0 = 44U;
            a.WriteU16(c.S0 + 40U, (ushort)0);
            // Example: with the step counter at 5, +42 becomes 44 - 5 = 39; the result is kept
            // modulo 16 bits.
            c.V0 = c.V0 - c.V1;
            a.WriteU16(c.S0 + 42U, (ushort)c.V0);
            c.V1 = a.ReadU16(c.A0 + 22U);
            c.A0 = a.ReadU16(c.A1 + 40U);
            c.V0 = 1U;
            a.WriteU32(c.S0 + 36U, c.V0);
            // +30 becomes the halfword at +22 of the record pointed to by +44 minus the object's
            // halfword at +40, truncated to 16 bits.
            c.V1 = c.V1 - c.A0;
            a.WriteU16(c.S0 + 30U, (ushort)c.V1);
        }
        L0:
        c.A0 = (uint)(short)a.ReadU16(c.S0 + 14U);
        c.A1 = (uint)(short)a.ReadU16(c.S0 + 18U);
        c.A2 = (uint)(short)a.ReadU16(c.S0 + 22U);
        c.A3 = 1U;
        c.RA = 2147552880U;
        MediEvil_game.func_800485EC(c, m);
        c.V0 = 528482304U;
        // Copies the upper half of the +4 accumulator to the halfword at +66 of the object's +128
        // record, then sets bit value 131072 in that record's first word.
        c.A0 = a.ReadU32(c.V0 + 164U);
        c.V0 = (uint)(short)a.ReadU16(c.S0 + 6U);
        c.V1 = a.ReadU32(c.A0 + 128U);
        a.WriteU16(c.V1 + 66U, (ushort)c.V0);
        c.A0 = a.ReadU32(c.A0 + 128U);
        c.V0 = a.ReadU32(c.A0);
        c.V1 = 131072U;
        c.V0 = c.V0 | c.V1;
        a.WriteU32(c.A0, c.V0);
        // Advances the step counter at +10; the finishing block runs only on the pass where the
        // sign-extended new value is exactly 45.
        c.V0 = a.ReadU16(c.S0 + 10U);
        c.V1 = 45U;
        c.V0 = c.V0 + 1U;
        a.WriteU16(c.S0 + 10U, (ushort)c.V0);
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        if (c.V0 == c.V1) {
            // First table: k is the signed halfword at the record pointed to by +52, and the count
            // is the signed halfword at S1 + 2k + 212; a count of zero or less skips the loop.
            c.A0 = a.ReadU32(c.S0 + 52U);
            c.V0 = (uint)(short)a.ReadU16(c.A0);
            c.V0 = c.V0 << 1;
            c.V0 = c.S1 + c.V0;
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 212U);
            if ((int)c.V0 <= 0) {
                c.A1 = 0U;
            } else {
                c.A1 = 0U;
                c.V0 = c.A1 << 16;
                while (true) {
                    // Interrupts.Poll runs once per pass of each loop here, before any entry is
                    // touched.
                    Interrupts.Poll(c, m);
                    c.V1 = (uint)(short)a.ReadU16(c.A0);
                    // The index is held shifted left by 16, so shifting right by 14 gives i*4;
                    // with k<<6 the pointer is the word at S1 + 20 + 64k + 4i. Example: k = 2, i =
                    // 3 reads S1 + 160.
                    c.V0 = (uint)((int)c.V0 >> 14);
                    c.V1 = c.V1 << 6;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.S1 + c.V0;
                    c.V1 = a.ReadU32(c.V0 + 20U);
                    c.V0 = a.ReadU16(c.V1 + 10U);
                    // Mask 65531 clears only bit value 4 in the halfword at +10 of each pointed-to
                    // record.
                    c.V0 = c.V0 & 65531U;
                    a.WriteU16(c.V1 + 10U, (ushort)c.V0);
                    c.V0 = c.A1 + 1U;
                    // k and the count are reread on every pass rather than held in registers.
                    c.A0 = a.ReadU32(c.S0 + 52U);
                    c.A1 = c.V0;
                    c.V1 = (uint)(short)a.ReadU16(c.A0);
                    c.V0 = c.V0 << 16;
                    c.V1 = c.V1 << 1;
                    c.V1 = c.S1 + c.V1;
                    c.V1 = (uint)(short)a.ReadU16(c.V1 + 212U);
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    if (c.V0 == 0U) {
                        break;
                    }
                    c.V0 = c.A1 << 16;
                }
                c.V0 = c.A1 << 16;
                c.A0 = a.ReadU32(c.S0 + 52U);
            }
            // Second table: same walk with the count at S1 + 2k + 604 and pointers at S1 + 220 +
            // 128k + 8i, as shifting right by 13 gives i*8. Example: k = 1, i = 2 reads S1 + 364.
            c.V0 = (uint)(short)a.ReadU16(c.A0);
            c.V0 = c.V0 << 1;
            c.V0 = c.S1 + c.V0;
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 604U);
            if ((int)c.V0 <= 0) {
                c.A1 = 0U;
            } else {
                c.A1 = 0U;
                c.V0 = c.A1 << 16;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V1 = (uint)(short)a.ReadU16(c.A0);
                    c.V0 = (uint)((int)c.V0 >> 13);
                    c.V1 = c.V1 << 7;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.S1 + c.V0;
                    c.V1 = a.ReadU32(c.V0 + 220U);
                    c.V0 = a.ReadU16(c.V1 + 2U);
                    c.V0 = c.V0 - 448U;
                    // Each pointed-to halfword at +2 is lowered by 448 modulo 16 bits.
                    a.WriteU16(c.V1 + 2U, (ushort)c.V0);
                    c.V0 = c.A1 + 1U;
                    c.A0 = a.ReadU32(c.S0 + 52U);
                    c.A1 = c.V0;
                    c.V1 = (uint)(short)a.ReadU16(c.A0);
                    c.V0 = c.V0 << 16;
                    c.V1 = c.V1 << 1;
                    c.V1 = c.S1 + c.V1;
                    c.V1 = (uint)(short)a.ReadU16(c.V1 + 604U);
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    if (c.V0 == 0U) {
                        break;
                    }
                    c.V0 = c.A1 << 16;
                }
                c.V0 = c.A1 << 16;
            }
            // func_80066E28 gets A0 = 144 and zero in A1 to A3 and in the stack argument slot at
            // SP+16.
            c.A0 = 144U;
            c.A1 = 0U;
            c.A2 = c.A1;
            c.A3 = c.A1;
            a.WriteU32(c.SP + 16U, 0U);
            c.RA = 2147553256U;
            MediEvil_game.func_80066E28(c, m);
            c.V0 = 528482304U;
            c.A0 = a.ReadU32(c.V0 + 164U);
            // Sets bit value 32768 in the object's word at +76.
            c.V0 = a.ReadU32(c.A0 + 76U);
            c.V0 = c.V0 | 32768U;
            a.WriteU32(c.A0 + 76U, c.V0);
            // Index j is the signed halfword at +4 of the +52 record; the word stored at
            // 2148466688 - 8812 is a table base, the pointer sits at base + 4j, and mask 36863
            // clears bits 12 to 14 of the halfword it points to.
            c.V0 = a.ReadU32(c.S0 + 52U);
            c.V1 = 2148466688U;
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 4U);
            c.V1 = a.ReadU32(c.V1 - 8812U);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU32(c.V0);
            c.V0 = a.ReadU16(c.V1);
            c.A1 = 3U;
            c.V0 = c.V0 & 36863U;
            a.WriteU16(c.V1, (ushort)c.V0);
            c.RA = 2147553336U;
            // A0 still holds the object loaded from +164 above, so func_8004847C gets that object
            // with A1 = 3.
            MediEvil_game.func_8004847C(c, m);
        }
        // Restores the saved registers, returns V0 = 0 and releases the 40-byte frame.
        c.RA = a.ReadU32(c.SP + 36U);
        c.S2 = a.ReadU32(c.SP + 32U);
        c.S1 = a.ReadU32(c.SP + 28U);
        c.S0 = a.ReadU32(c.SP + 24U);
        c.V0 = 0U;
        c.SP = c.SP + 40U;
    }

    /// <summary>
    /// Runs the same steps as func_80010D30 from the increment of the phase-two counter at +40 to
    /// its end. It builds no frame: it expects S0 on the state block, S1 on the table base, V0
    /// holding the +40 counter and A0 to A3 set for func_8005AF44. It restores S0 to S2 and RA from
    /// a 40-byte frame at SP that the caller must already have built and filled in func_80010D30's
    /// layout.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80010DD8_gy2(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = c.V0 + 1U;
        a.WriteU16(c.S0 + 40U, (ushort)c.V0);
        c.RA = 2147552740U;
        MediEvil_game.func_8005AF44(c, m);
        c.V1 = a.ReadU32(c.S0 + 16U);
        c.V1 = c.V1 + c.V0;
        a.WriteU32(c.S0 + 16U, c.V1);
        c.A0 = (uint)(short)a.ReadU16(c.S0 + 14U);
        c.A1 = (uint)(short)a.ReadU16(c.S0 + 18U);
        c.A2 = (uint)(short)a.ReadU16(c.S0 + 22U);
        c.A3 = 1U;
        c.RA = 2147552880U;
        MediEvil_game.func_800485EC(c, m);
        c.V0 = 528482304U;
        c.A0 = a.ReadU32(c.V0 + 164U);
        c.V0 = (uint)(short)a.ReadU16(c.S0 + 6U);
        c.V1 = a.ReadU32(c.A0 + 128U);
        a.WriteU16(c.V1 + 66U, (ushort)c.V0);
        c.A0 = a.ReadU32(c.A0 + 128U);
        c.V0 = a.ReadU32(c.A0);
        c.V1 = 131072U;
        c.V0 = c.V0 | c.V1;
        a.WriteU32(c.A0, c.V0);
        c.V0 = a.ReadU16(c.S0 + 10U);
        c.V1 = 45U;
        c.V0 = c.V0 + 1U;
        a.WriteU16(c.S0 + 10U, (ushort)c.V0);
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        // The finishing block matches func_80010D30's: both table walks, func_80066E28, the bit
        // 32768 flag and the masked table entry.
        if (c.V0 == c.V1) {
            c.A0 = a.ReadU32(c.S0 + 52U);
            c.V0 = (uint)(short)a.ReadU16(c.A0);
            c.V0 = c.V0 << 1;
            c.V0 = c.S1 + c.V0;
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 212U);
            if ((int)c.V0 <= 0) {
                c.A1 = 0U;
            } else {
                c.A1 = 0U;
                c.V0 = c.A1 << 16;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V1 = (uint)(short)a.ReadU16(c.A0);
                    c.V0 = (uint)((int)c.V0 >> 14);
                    c.V1 = c.V1 << 6;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.S1 + c.V0;
                    c.V1 = a.ReadU32(c.V0 + 20U);
                    c.V0 = a.ReadU16(c.V1 + 10U);
                    c.V0 = c.V0 & 65531U;
                    a.WriteU16(c.V1 + 10U, (ushort)c.V0);
                    c.V0 = c.A1 + 1U;
                    c.A0 = a.ReadU32(c.S0 + 52U);
                    c.A1 = c.V0;
                    c.V1 = (uint)(short)a.ReadU16(c.A0);
                    c.V0 = c.V0 << 16;
                    c.V1 = c.V1 << 1;
                    c.V1 = c.S1 + c.V1;
                    c.V1 = (uint)(short)a.ReadU16(c.V1 + 212U);
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    if (c.V0 == 0U) {
                        break;
                    }
                    c.V0 = c.A1 << 16;
                }
                c.V0 = c.A1 << 16;
                c.A0 = a.ReadU32(c.S0 + 52U);
            }
            c.V0 = (uint)(short)a.ReadU16(c.A0);
            c.V0 = c.V0 << 1;
            c.V0 = c.S1 + c.V0;
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 604U);
            if ((int)c.V0 <= 0) {
                c.A1 = 0U;
            } else {
                c.A1 = 0U;
                c.V0 = c.A1 << 16;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V1 = (uint)(short)a.ReadU16(c.A0);
                    c.V0 = (uint)((int)c.V0 >> 13);
                    c.V1 = c.V1 << 7;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.S1 + c.V0;
                    c.V1 = a.ReadU32(c.V0 + 220U);
                    c.V0 = a.ReadU16(c.V1 + 2U);
                    c.V0 = c.V0 - 448U;
                    a.WriteU16(c.V1 + 2U, (ushort)c.V0);
                    c.V0 = c.A1 + 1U;
                    c.A0 = a.ReadU32(c.S0 + 52U);
                    c.A1 = c.V0;
                    c.V1 = (uint)(short)a.ReadU16(c.A0);
                    c.V0 = c.V0 << 16;
                    c.V1 = c.V1 << 1;
                    c.V1 = c.S1 + c.V1;
                    c.V1 = (uint)(short)a.ReadU16(c.V1 + 604U);
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    if (c.V0 == 0U) {
                        break;
                    }
                    c.V0 = c.A1 << 16;
                }
                c.V0 = c.A1 << 16;
            }
            c.A0 = 144U;
            c.A1 = 0U;
            c.A2 = c.A1;
            c.A3 = c.A1;
            a.WriteU32(c.SP + 16U, 0U);
            c.RA = 2147553256U;
            MediEvil_game.func_80066E28(c, m);
            c.V0 = 528482304U;
            c.A0 = a.ReadU32(c.V0 + 164U);
            c.V0 = a.ReadU32(c.A0 + 76U);
            c.V0 = c.V0 | 32768U;
            a.WriteU32(c.A0 + 76U, c.V0);
            c.V0 = a.ReadU32(c.S0 + 52U);
            c.V1 = 2148466688U;
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 4U);
            c.V1 = a.ReadU32(c.V1 - 8812U);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU32(c.V0);
            c.V0 = a.ReadU16(c.V1);
            c.A1 = 3U;
            c.V0 = c.V0 & 36863U;
            a.WriteU16(c.V1, (ushort)c.V0);
            c.RA = 2147553336U;
            MediEvil_game.func_8004847C(c, m);
        }
        // Pops the caller's frame, so SP must point at that same 40-byte layout.
        c.RA = a.ReadU32(c.SP + 36U);
        c.S2 = a.ReadU32(c.SP + 32U);
        c.S1 = a.ReadU32(c.SP + 28U);
        c.S0 = a.ReadU32(c.SP + 24U);
        c.V0 = 0U;
        c.SP = c.SP + 40U;
    }

    /// <summary>
    /// Looks for the object at 528482304+164 in another object's entry list and, on a match, reacts
    /// to where that other object sits relative to it. The other object is the word at +1328 of the
    /// record G read from 2148466688 - 9412; its entry count is the halfword at +70 of its +8
    /// record, and entries start at the word at +4 of its +124 record, 96 bytes apart. The state
    /// block's +60 word holds a handle, with -1 meaning none.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011054_gy2(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304U;
        c.V1 = a.ReadU32(c.V0 + 164U);
        // 48-byte frame: S0 to S2 and RA at SP+32 to SP+44, with SP+16 to SP+24 used as a
        // three-word vector buffer.
        c.SP = c.SP - 48U;
        a.WriteU32(c.SP + 44U, c.RA);
        a.WriteU32(c.SP + 40U, c.S2);
        a.WriteU32(c.SP + 36U, c.S1);
        a.WriteU32(c.SP + 32U, c.S0);
        c.V0 = a.ReadU32(c.V1 + 80U);
        c.S0 = a.ReadU32(c.V1 + 144U);
        // If bit value 16 of the object's word at +80 is set, nothing else runs.
        c.V0 = c.V0 & 16U;
        if (c.V0 != 0U) {
            c.S1 = uint.MaxValue;
        } else {
            c.S1 = uint.MaxValue;
            // A handle other than -1 is released through func_8006820C(handle, 1) only while the
            // halfword at G+1692 is below 10, and +60 is reset to -1 so it is not released twice;
            // the match path writes 15 to G+1692.
            c.A0 = a.ReadU32(c.S0 + 60U);
            if (c.A0 == c.S1) {
                c.V0 = 2148466688U;
            } else {
                c.V0 = 2148466688U;
                c.V0 = a.ReadU32(c.V0 - 9412U);
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 1692U);
                c.V0 = (uint)((int)c.V0 < 10 ? 1 : 0);
                if (c.V0 != 0U) {
                    c.A1 = 1U;
                    c.RA = 2147553464U;
                    MediEvil_game.func_8006820C(c, m);
                    a.WriteU32(c.S0 + 60U, c.S1);
                }
            }
            c.A0 = 2148466688U;
            c.V0 = a.ReadU32(c.A0 - 9412U);
            // A2 is the other object; its list is searched only when bit value 8 of the byte at
            // +164 of its +128 record is set, and a count of zero skips the search.
            c.A2 = a.ReadU32(c.V0 + 1328U);
            c.V0 = a.ReadU32(c.A2 + 128U);
            c.V0 = a.ReadU8(c.V0 + 164U);
            c.V0 = c.V0 & 8U;
            if (c.V0 != 0U) {
                c.V0 = a.ReadU32(c.A2 + 8U);
                c.V1 = a.ReadU32(c.A2 + 124U);
                c.V0 = a.ReadU16(c.V0 + 70U);
                c.V1 = a.ReadU32(c.V1 + 4U);
                if (c.V0 == 0U) {
                    c.A1 = 0U;
                } else {
                    c.A1 = 0U;
                    // S1 and S2 keep the two base values across the calls in the match path.
                    c.S1 = 528482304U;
                    c.S2 = c.A0;
                    while (true) {
                        Interrupts.Poll(c, m);
                        // An entry matches when its word at +72 is the object; the first match
                        // always ends the method, so at most one entry is handled per call.
                        c.A0 = a.ReadU32(c.V1 + 72U);
                        c.V0 = a.ReadU32(c.S1 + 164U);
                        if (c.A0 != c.V0) {
                            c.A1 = c.A1 + 1U;
                        } else {
                            c.A1 = c.A1 + 1U;
                            // A1 is reused for G here, dropping the loop index; a clear bit 0 in
                            // the word at +4 of the other object's +128 record exits at once.
                            c.A1 = a.ReadU32(c.S2 - 9412U);
                            c.V1 = a.ReadU32(c.A1 + 1328U);
                            c.V0 = a.ReadU32(c.V1 + 128U);
                            c.V0 = a.ReadU32(c.V0 + 4U);
                            c.V0 = c.V0 & 1U;
                            if (c.V0 == 0U) {
                                c.A3 = 528482304U;
                                goto L2;
                            }
                            c.A3 = 528482304U;
                            // Builds other minus object from the words at +36, +40 and +44 of each
                            // into SP+16, SP+20 and SP+24.
                            c.V0 = a.ReadU32(c.V1 + 36U);
                            c.V1 = a.ReadU32(c.A0 + 36U);
                            c.V0 = c.V0 - c.V1;
                            a.WriteU32(c.SP + 16U, c.V0);
                            c.V0 = a.ReadU32(c.A1 + 1328U);
                            c.V1 = a.ReadU32(c.A0 + 40U);
                            c.V0 = a.ReadU32(c.V0 + 40U);
                            c.V0 = c.V0 - c.V1;
                            a.WriteU32(c.SP + 20U, c.V0);
                            c.V0 = a.ReadU32(c.A1 + 1328U);
                            c.V1 = a.ReadU32(c.A0 + 44U);
                            c.V0 = a.ReadU32(c.V0 + 44U);
                            c.A3 = c.A3 + 96U;
                            c.V0 = c.V0 - c.V1;
                            a.WriteU32(c.SP + 24U, c.V0);
                            // Copies the nine halfwords at object+16 to 528482304+96 as their
                            // transpose: with element (r, c) at offset 2(3r + c), offsets 2 and 6,
                            // 4 and 12, and 10 and 14 swap, while 0, 8 and 16 stay.
                            c.V0 = c.A0 + 16U;
                            c.T4 = a.ReadU16(c.V0 + 2U);
                            c.T5 = a.ReadU16(c.V0 + 6U);
                            c.T6 = a.ReadU16(c.V0 + 4U);
                            c.T7 = a.ReadU16(c.V0 + 12U);
                            a.WriteU16(c.A3 + 6U, (ushort)c.T4);
                            a.WriteU16(c.A3 + 2U, (ushort)c.T5);
                            a.WriteU16(c.A3 + 12U, (ushort)c.T6);
                            a.WriteU16(c.A3 + 4U, (ushort)c.T7);
                            c.T4 = a.ReadU16(c.V0 + 10U);
                            c.T5 = a.ReadU16(c.V0 + 14U);
                            c.T6 = a.ReadU16(c.V0);
                            c.T7 = a.ReadU16(c.V0 + 8U);
                            a.WriteU16(c.A3 + 14U, (ushort)c.T4);
                            a.WriteU16(c.A3 + 10U, (ushort)c.T5);
                            a.WriteU16(c.A3, (ushort)c.T6);
                            a.WriteU16(c.A3 + 8U, (ushort)c.T7);
                            c.T4 = a.ReadU16(c.V0 + 16U);
                            a.WriteU16(c.A3 + 16U, (ushort)c.T4);
                            c.A0 = 528482304U;
                            c.A0 = c.A0 + 96U;
                            // func_800A65F8 gets the transposed matrix in A0 and the vector buffer
                            // as both A1 and A2; its third word is read back afterwards.
                            c.A1 = c.SP + 16U;
                            c.A2 = c.A1;
                            c.RA = 2147553780U;
                            MediEvil_game.func_800A65F8(c, m);
                            // The third component z picks the call: 32 or less gives
                            // func_80013674(word at S0, 1); above the signed halfword at +6 of the
                            // +52 record gives -1; in between skips it. Example: with that
                            // halfword at 200, z = 20 gives 1, z = 250 gives -1, z = 100 gives no
                            // call.
                            c.V1 = a.ReadU32(c.SP + 24U);
                            c.V0 = (uint)((int)c.V1 < 33 ? 1 : 0);
                            if (c.V0 == 0U) {
                                c.A1 = 1U;
                            } else {
                                c.A1 = 1U;
                                c.A0 = a.ReadU32(c.S0);
                                goto L0;
                            }
                            c.V0 = a.ReadU32(c.S0 + 52U);
                            c.V0 = (uint)(short)a.ReadU16(c.V0 + 6U);
                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                            if (c.V0 == 0U) {
                                c.A1 = uint.MaxValue;
                                goto L1;
                            }
                            c.A1 = uint.MaxValue;
                            c.A0 = a.ReadU32(c.S0);
                            L0:
                            c.RA = 2147553852U;
                            func_80013674(c, m);
                            L1:
                            c.V0 = a.ReadU32(c.S1 + 164U);
                            c.V0 = a.ReadU32(c.V0 + 128U);
                            c.V1 = a.ReadU32(c.S2 - 9412U);
                            c.A0 = a.ReadU16(c.V0 + 66U);
                            c.V0 = 15U;
                            a.WriteU16(c.V1 + 1692U, (ushort)c.V0);
                            a.WriteU16(c.V1 + 1694U, (ushort)c.A0);
                            // If +60 holds -1, a new handle comes from func_80048548(162, 0) and
                            // is stored there.
                            c.V1 = a.ReadU32(c.S0 + 60U);
                            c.V0 = uint.MaxValue;
                            if (c.V1 != c.V0) {
                                c.A0 = 162U;
                            } else {
                                c.A0 = 162U;
                                c.A1 = 0U;
                                c.RA = 2147553908U;
                                MediEvil_game.func_80048548(c, m);
                                a.WriteU32(c.S0 + 60U, c.V0);
                            }
                            // func_800A43B8 is called with A0 = 162; when bit 0 of its result is
                            // clear, func_80023058(22, 0) follows.
                            c.RA = 2147553920U;
                            MediEvil_game.func_800A43B8(c, m);
                            c.V0 = c.V0 & 1U;
                            if (c.V0 != 0U) {
                                c.A0 = 22U;
                                goto L2;
                            }
                            c.A0 = 22U;
                            c.A1 = 0U;
                            c.RA = 2147553940U;
                            MediEvil_game.func_80023058(c, m);
                            goto L2;
                        }
                        // The count is reread each pass and compared unsigned before V1 steps to
                        // the next 96-byte entry.
                        c.V0 = a.ReadU32(c.A2 + 8U);
                        c.V0 = a.ReadU16(c.V0 + 70U);
                        c.V0 = (uint)(c.A1 < c.V0 ? 1 : 0);
                        if (c.V0 == 0U) {
                            break;
                        }
                        c.V1 = c.V1 + 96U;
                    }
                    c.V1 = c.V1 + 96U;
                }
            }
        }
        // Every path, including the early exits, restores S0 to S2 and RA and frees the 48-byte
        // frame.
        L2:
        c.RA = a.ReadU32(c.SP + 44U);
        c.S2 = a.ReadU32(c.SP + 40U);
        c.S1 = a.ReadU32(c.SP + 36U);
        c.S0 = a.ReadU32(c.SP + 32U);
        c.SP = c.SP + 48U;
    }

    /// <summary>
    /// Re-enters the search loop body of func_80011054_gy2 with its registers live: V1 on the
    /// current entry, A1 the index, S0 the state block, S1 and S2 the two bases, and SP on that
    /// method's 48-byte frame. A non-matching entry bumps A1 and passes control to Dispatcher.Call
    /// with target 2147553948; a match whose flag bit 0 is clear goes to func_800112B8. Otherwise
    /// it repeats the vector, matrix and func_80013674 steps, writes 15 and the +66 halfword into
    /// G, and passes control to Dispatcher.Call with target 2147553888.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001110C(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.A0 = a.ReadU32(c.V1 + 72U);
        c.V0 = a.ReadU32(c.S1 + 164U);
        if (c.A0 != c.V0) {
            c.A1 = c.A1 + 1U;
            Dispatcher.Call(c, m, 2147553948U);
            return;
        }
        c.A1 = c.A1 + 1U;
        // A1 is overwritten with G right after the increment, so the index is not kept on a match.
        c.A1 = a.ReadU32(c.S2 - 9412U);
        c.V1 = a.ReadU32(c.A1 + 1328U);
        c.V0 = a.ReadU32(c.V1 + 128U);
        c.V0 = a.ReadU32(c.V0 + 4U);
        c.V0 = c.V0 & 1U;
        if (c.V0 == 0U) {
            c.A3 = 528482304U;
            func_800112B8(c, m);
            return;
        }
        c.A3 = 528482304U;
        c.V0 = a.ReadU32(c.V1 + 36U);
        c.V1 = a.ReadU32(c.A0 + 36U);
        c.V0 = c.V0 - c.V1;
        a.WriteU32(c.SP + 16U, c.V0);
        c.V0 = a.ReadU32(c.A1 + 1328U);
        c.V1 = a.ReadU32(c.A0 + 40U);
        c.V0 = a.ReadU32(c.V0 + 40U);
        c.V0 = c.V0 - c.V1;
        a.WriteU32(c.SP + 20U, c.V0);
        c.V0 = a.ReadU32(c.A1 + 1328U);
        c.V1 = a.ReadU32(c.A0 + 44U);
        c.V0 = a.ReadU32(c.V0 + 44U);
        c.A3 = c.A3 + 96U;
        c.V0 = c.V0 - c.V1;
        a.WriteU32(c.SP + 24U, c.V0);
        c.V0 = c.A0 + 16U;
        c.T4 = a.ReadU16(c.V0 + 2U);
        c.T5 = a.ReadU16(c.V0 + 6U);
        c.T6 = a.ReadU16(c.V0 + 4U);
        c.T7 = a.ReadU16(c.V0 + 12U);
        a.WriteU16(c.A3 + 6U, (ushort)c.T4);
        a.WriteU16(c.A3 + 2U, (ushort)c.T5);
        a.WriteU16(c.A3 + 12U, (ushort)c.T6);
        a.WriteU16(c.A3 + 4U, (ushort)c.T7);
        c.T4 = a.ReadU16(c.V0 + 10U);
        c.T5 = a.ReadU16(c.V0 + 14U);
        c.T6 = a.ReadU16(c.V0);
        c.T7 = a.ReadU16(c.V0 + 8U);
        a.WriteU16(c.A3 + 14U, (ushort)c.T4);
        a.WriteU16(c.A3 + 10U, (ushort)c.T5);
        a.WriteU16(c.A3, (ushort)c.T6);
        a.WriteU16(c.A3 + 8U, (ushort)c.T7);
        c.T4 = a.ReadU16(c.V0 + 16U);
        a.WriteU16(c.A3 + 16U, (ushort)c.T4);
        c.A0 = 528482304U;
        c.A0 = c.A0 + 96U;
        c.A1 = c.SP + 16U;
        c.A2 = c.A1;
        c.RA = 2147553780U;
        MediEvil_game.func_800A65F8(c, m);
        // Same three-way choice on z: 32 or less passes 1, above the +52 record's +6 threshold
        // passes -1, otherwise no call.
        c.V1 = a.ReadU32(c.SP + 24U);
        c.V0 = (uint)((int)c.V1 < 33 ? 1 : 0);
        if (c.V0 == 0U) {
            c.A1 = 1U;
        } else {
            c.A1 = 1U;
            c.A0 = a.ReadU32(c.S0);
            goto L0;
        }
        c.V0 = a.ReadU32(c.S0 + 52U);
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 6U);
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        if (c.V0 == 0U) {
            c.A1 = uint.MaxValue;
            goto L1;
        }
        c.A1 = uint.MaxValue;
        c.A0 = a.ReadU32(c.S0);
        L0:
        c.RA = 2147553852U;
        func_80013674(c, m);
        L1:
        c.V0 = a.ReadU32(c.S1 + 164U);
        c.V0 = a.ReadU32(c.V0 + 128U);
        c.V1 = a.ReadU32(c.S2 - 9412U);
        c.A0 = a.ReadU16(c.V0 + 66U);
        c.V0 = 15U;
        a.WriteU16(c.V1 + 1692U, (ushort)c.V0);
        a.WriteU16(c.V1 + 1694U, (ushort)c.A0);
        c.V1 = a.ReadU32(c.S0 + 60U);
        // V1 holds the +60 handle when control is passed on.
        Dispatcher.Call(c, m, 2147553888U);
    }
}
