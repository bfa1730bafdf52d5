/*
 * Advances a keyframed motion track stored in an object record and applies the result each call.
 * func_800160E8_ee adds a scaled step to a fraction out of 4096. When the fraction reaches 4096 it
 * moves to the next keyframe pair, and at the end of the keyframe table it runs script records
 * through func_80015F28 until one loads a new table. It then blends three position components
 * linearly and three wrapping 12-bit components through func_80015D44, and hands the results to
 * functions in MediEvil_game. All three functions follow MIPS conventions: arguments in A0–A3,
 * result in V0, and saved registers spilled to a stack frame addressed through SP.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;
public static partial class MediEvil_ee {
    /// <summary>
    /// Blends three 16-bit values on a 4096-step circle, at A0 (from), A1 (to) and A3 (output),
    /// each 2 bytes apart, using the low 16 bits of A2 as a fraction out of 4096. For each
    /// component, out = from + ((to - from) * A2 &gt;&gt; 12). Afterwards all three stored values
    /// are masked to 0..4095, which rewrites both inputs in place as well as the output.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015D44(CpuContext c, IMemory m) {
        PSMemory p = (PSMemory)m;
        c.T2 = (uint)(short)p.ReadU16(c.A1);
        c.T1 = (uint)(short)p.ReadU16(c.A0);
        // T0 keeps the unsigned target in case 4096 has to be added to it below.
        c.T0 = p.ReadU16(c.A1);
        c.V0 = c.T2 - c.T1;
        // V1 is 0 or all ones depending on the sign of the difference; xor then subtract gives the
        // absolute value without a branch.
        c.V1 = (uint)((int)c.V0 >> 31);
        c.V0 = c.V0 ^ c.V1;
        c.V0 = c.V0 - c.V1;
        // A gap of 2048 or less, half the circle, needs no adjustment; a wider gap means the
        // shorter way round crosses the 4095/0 seam.
        c.V0 = (uint)((int)c.V0 < 2049 ? 1 : 0);
        // V1 keeps the unsigned source in case 4096 has to be added to it instead.
        c.V1 = p.ReadU16(c.A0);
        if (c.V0 != 0){
            c.V0 = (uint)((int)c.T1 < (int)c.T2 ? 1 : 0);
        }
        else {
            // If the target is the larger value, 4096 is added to the source, otherwise to the
            // target, bringing the two within half a turn. Example: from 100, to 4000: from
            // becomes 4196, the difference is -196, and with A2 = 2048 the output is 4196 - 98 =
            // 4098, masked to 2.
            c.V0 = (uint)((int)c.T1 < (int)c.T2 ? 1 : 0);
            if (c.V0 == 0){
                c.V0 = c.V1 + 4096;
            }
            else {
                c.V0 = c.V1 + 4096;
                p.WriteU16(c.A0, (ushort)c.V0);
                goto L0;
            }
            c.V0 = c.T0 + 4096;
            p.WriteU16(c.A1, (ushort)c.V0);
        }
        L0:
        c.V0 = (uint)(short)p.ReadU16(c.A1);
        c.V1 = (uint)(short)p.ReadU16(c.A0);
        c.V0 = c.V0 - c.V1;
        c.V1 = c.A2 & 65535;
        // Only LO is used, and the arithmetic shift right by 12 divides by 4096, rounding negative
        // differences toward minus infinity.
        long t4 = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)t4;
        c.HI = (uint)(t4 >> 32);
        c.V0 = p.ReadU16(c.A0);
        c.T3 = c.LO;
        c.V1 = (uint)((int)c.T3 >> 12);
        c.V0 = c.V0 + c.V1;
        p.WriteU16(c.A3, (ushort)c.V0);
        c.V0 = p.ReadU16(c.A0);
        // Masking comes after the output is computed, so any 4096 added above is removed from both
        // stored inputs and the result.
        c.V0 = c.V0 & 4095;
        p.WriteU16(c.A0, (ushort)c.V0);
        c.V0 = p.ReadU16(c.A1);
        c.V0 = c.V0 & 4095;
        p.WriteU16(c.A1, (ushort)c.V0);
        c.V0 = p.ReadU16(c.A3);
        c.V0 = c.V0 & 4095;
        p.WriteU16(c.A3, (ushort)c.V0);
        // Second component, same steps at byte offset 2.
        c.T2 = (uint)(short)p.ReadU16(c.A1 + 2);
        c.T1 = (uint)(short)p.ReadU16(c.A0 + 2);
        c.T0 = p.ReadU16(c.A1 + 2);
        c.V0 = c.T2 - c.T1;
        c.V1 = (uint)((int)c.V0 >> 31);
        c.V0 = c.V0 ^ c.V1;
        c.V0 = c.V0 - c.V1;
        c.V0 = (uint)((int)c.V0 < 2049 ? 1 : 0);
        c.V1 = p.ReadU16(c.A0 + 2);
        if (c.V0 != 0){
            c.V0 = (uint)((int)c.T1 < (int)c.T2 ? 1 : 0);
        }
        else {
            c.V0 = (uint)((int)c.T1 < (int)c.T2 ? 1 : 0);
            if (c.V0 == 0){
                c.V0 = c.V1 + 4096;
            }
            else {
                c.V0 = c.V1 + 4096;
                p.WriteU16(c.A0 + 2, (ushort)c.V0);
                goto L1;
            }
            c.V0 = c.T0 + 4096;
            p.WriteU16(c.A1 + 2, (ushort)c.V0);
        }
        L1:
        c.V0 = (uint)(short)p.ReadU16(c.A1 + 2);
        c.V1 = (uint)(short)p.ReadU16(c.A0 + 2);
        c.V0 = c.V0 - c.V1;
        c.V1 = c.A2 & 65535;
        long t5 = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)t5;
        c.HI = (uint)(t5 >> 32);
        c.V0 = p.ReadU16(c.A0 + 2);
        c.T3 = c.LO;
        c.V1 = (uint)((int)c.T3 >> 12);
        c.V0 = c.V0 + c.V1;
        p.WriteU16(c.A3 + 2, (ushort)c.V0);
        c.V0 = p.ReadU16(c.A0 + 2);
        c.V0 = c.V0 & 4095;
        p.WriteU16(c.A0 + 2, (ushort)c.V0);
        c.V0 = p.ReadU16(c.A1 + 2);
        c.V0 = c.V0 & 4095;
        p.WriteU16(c.A1 + 2, (ushort)c.V0);
        c.V0 = p.ReadU16(c.A3 + 2);
        c.V0 = c.V0 & 4095;
        p.WriteU16(c.A3 + 2, (ushort)c.V0);
        // Third component, same steps at byte offset 4.
        c.T2 = (uint)(short)p.ReadU16(c.A1 + 4);
        c.T1 = (uint)(short)p.ReadU16(c.A0 + 4);
        c.T0 = p.ReadU16(c.A1 + 4);
        c.V0 = c.T2 - c.T1;
        c.V1 = (uint)((int)c.V0 >> 31);
        c.V0 = c.V0 ^ c.V1;
        c.V0 = c.V0 - c.V1;
        c.V0 = (uint)((int)c.V0 < 2049 ? 1 : 0);
        c.V1 = p.ReadU16(c.A0 + 4);
        if (c.V0 != 0){
            c.V0 = (uint)((int)c.T1 < (int)c.T2 ? 1 : 0);
        }
        else {
            c.V0 = (uint)((int)c.T1 < (int)c.T2 ? 1 : 0);
            if (c.V0 == 0){
                c.V0 = c.V1 + 4096;
            }
            else {
                c.V0 = c.V1 + 4096;
                p.WriteU16(c.A0 + 4, (ushort)c.V0);
                goto L2;
            }
            c.V0 = c.T0 + 4096;
            p.WriteU16(c.A1 + 4, (ushort)c.V0);
        }
        L2:
        c.V0 = (uint)(short)p.ReadU16(c.A1 + 4);
        c.V1 = (uint)(short)p.ReadU16(c.A0 + 4);
        c.V0 = c.V0 - c.V1;
        c.V1 = c.A2 & 65535;
        long t6 = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)t6;
        c.HI = (uint)(t6 >> 32);
        c.V0 = p.ReadU16(c.A0 + 4);
        c.T3 = c.LO;
        c.V1 = (uint)((int)c.T3 >> 12);
        c.V0 = c.V0 + c.V1;
        p.WriteU16(c.A3 + 4, (ushort)c.V0);
        c.V0 = p.ReadU16(c.A0 + 4);
        c.V0 = c.V0 & 4095;
        p.WriteU16(c.A0 + 4, (ushort)c.V0);
        c.V0 = p.ReadU16(c.A1 + 4);
        c.V0 = c.V0 & 4095;
        p.WriteU16(c.A1 + 4, (ushort)c.V0);
        c.V0 = p.ReadU16(c.A3 + 4);
        c.V0 = c.V0 & 4095;
        p.WriteU16(c.A3 + 4, (ushort)c.V0);
    }

    /// <summary>
    /// Runs one 8-byte script record for the object at A0. It returns V0 = 1 only when the record
    /// loads a new keyframe table, and 0 otherwise. The record is found through a pointer table at
    /// a fixed address indexed by the word at +48, then offset by the word at +52 times 8. Byte 0
    /// holds flag bits tested in a fixed order, so only the first match among bits 1, 2, 8 and 32
    /// acts.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015F28(CpuContext c, IMemory m) {
        PSMemory p = (PSMemory)m;
        // S0 holds the object across the calls below and RA is overwritten before them, so both
        // are saved in the frame and restored at the end.
        c.SP -= 24;
        p.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        c.V0 = 2147614720;
        p.WriteU32(c.SP + 20, c.RA);
        c.V1 = p.ReadU32(c.S0 + 48);
        c.V0 = c.V0 - 10616;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = p.ReadU32(c.S0 + 52);
        c.V1 = p.ReadU32(c.V1);
        c.V0 = c.V0 << 3;
        c.A1 = c.V1 + c.V0;
        // Bit 64 sets and bit 128 clears bit 0 of the halfword at +86, and bit 64 wins if both are
        // set. func_800160E8_ee later uses that bit to choose the arguments for func_8003B088.
        c.V1 = p.ReadU8(c.A1);
        c.V0 = c.V1 & 64;
        if (c.V0 != 0){
            c.V0 = p.ReadU16(c.S0 + 86);
            c.V0 = c.V0 | 1;
        }
        else {
            c.V0 = c.V1 & 128;
            if (c.V0 == 0){
                goto L0;
            }
            c.V0 = p.ReadU16(c.S0 + 86);
            c.V0 = c.V0 & 65534;
        }
        p.WriteU16(c.S0 + 86, (ushort)c.V0);
        L0:
        c.V1 = p.ReadU8(c.A1);
        c.V0 = c.V1 & 1;
        if (c.V0 == 0){
            c.V0 = c.V1 & 2;
        }
        else {
            c.V0 = c.V1 & 2;
            // Bit 1 loads a track. Word 4 of the record becomes the table pointer at +36, byte 1
            // times 16 becomes the step at +84, and bit 16 selects reverse playback in +60. The
            // cursor advances and V0 stays 1, which ends the caller's loop.
            c.V0 = p.ReadU32(c.A1 + 4);
            p.WriteU32(c.S0 + 36, c.V0);
            c.V0 = p.ReadU8(c.A1 + 1);
            c.V0 = c.V0 << 4;
            p.WriteU16(c.S0 + 84, (ushort)c.V0);
            c.V0 = p.ReadU8(c.A1);
            c.V0 = c.V0 & 16;
            if (c.V0 == 0){
                c.V0 = 1;
            }
            else {
                c.V0 = 1;
                p.WriteU32(c.S0 + 60, c.V0);
                goto L1;
            }
            p.WriteU32(c.S0 + 60, 0);
            L1:
            c.V1 = p.ReadU32(c.S0 + 52);
            c.V0 = 1;
            c.V1 = c.V1 + c.V0;
            p.WriteU32(c.S0 + 52, c.V1);
            goto L5;
        }
        if (c.V0 == 0){
            c.V0 = c.V1 & 4;
        }
        else {
            // Bit 2 is a jump: halfword 2 gives the new table index at +48 and word 4 the new
            // record index at +52. With bit 4 also set, the jump is taken only when byte 1 equals
            // the word at +56, which is then cleared; otherwise the cursor just moves to the next
            // record.
            c.V0 = c.V1 & 4;
            if (c.V0 != 0){
                c.V1 = p.ReadU8(c.A1 + 1);
                c.V0 = p.ReadU32(c.S0 + 56);
                if (c.V0 != c.V1){
                    goto L2;
                }
            }
            c.V0 = p.ReadU16(c.A1 + 2);
            p.WriteU32(c.S0 + 48, c.V0);
            c.V0 = p.ReadU32(c.A1 + 4);
            p.WriteU32(c.S0 + 52, c.V0);
            c.V0 = p.ReadU8(c.A1);
            c.V0 = c.V0 & 4;
            if (c.V0 == 0){
                c.V0 = 0;
                goto L5;
            }
            c.V0 = 0;
            p.WriteU32(c.S0 + 56, 0);
            goto L5;
            L2:
            c.V0 = p.ReadU32(c.S0 + 52);
            c.V0 = c.V0 + 1;
            p.WriteU32(c.S0 + 52, c.V0);
            goto L4;
        }
        c.V0 = c.V1 & 8;
        if (c.V0 == 0){
            c.V0 = c.V1 & 32;
        }
        else {
            c.V0 = c.V1 & 32;
            // Bit 8 calls func_80046D74 with halfword 2 in A0 and byte 1 in A1, then advances the
            // cursor.
            c.A0 = p.ReadU16(c.A1 + 2);
            c.A1 = p.ReadU8(c.A1 + 1);
            c.RA = 2147573892;
            MediEvil_game.func_80046D74(c, m);
            goto L3;
        }
        if (c.V0 == 0){
            c.V0 = c.V1 & 4;
            // A record with none of bits 1, 2, 8 or 32 returns 0 and leaves the cursor unchanged.
            goto L4;
        }
        c.V0 = c.V1 & 4;
        // Bit 32 calls the address in word 4 through the dispatcher. With bit 4 set it does so
        // only when byte 1 equals the word at +56; on a mismatch it returns 0 without moving the
        // cursor.
        if (c.V0 != 0){
            c.V1 = p.ReadU8(c.A1 + 1);
            c.V0 = p.ReadU32(c.S0 + 56);
            if (c.V0 != c.V1){
                c.V0 = 0;
                goto L5;
            }
            c.V0 = 0;
        }
        c.V0 = p.ReadU32(c.A1 + 4);
        c.RA = 2147573952;
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
        L3:
        c.V1 = p.ReadU32(c.S0 + 52);
        c.V0 = 0;
        c.V1 = c.V1 + 1;
        p.WriteU32(c.S0 + 52, c.V1);
        goto L5;
        L4:
        c.V0 = 0;
        L5:
        c.RA = p.ReadU32(c.SP + 20);
        c.S0 = p.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    /// <summary>
    /// Advances the motion of the object at A0 by one step and applies it. The halfword at +0 is
    /// the fraction of 4096 between keyframe k (the halfword at +2) and its neighbour in the table
    /// at [+36]. That table's first byte is its entry count, and its word at +8 points to 8-byte
    /// entries read as three halfwords.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800160E8_ee(CpuContext c, IMemory m) {
        PSMemory p = (PSMemory)m;
        c.SP -= 32;
        p.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A0;
        p.WriteU32(c.SP + 24, c.RA);
        p.WriteU32(c.SP + 16, c.S0);
        // The step is the signed value at +84 times the halfword at +88, shifted right 12.
        // Example: +84 = 64 (byte 4 from a script record) and +88 = 4096 add 64 per call, so one
        // keyframe span takes 64 calls.
        c.V1 = (uint)(short)p.ReadU16(c.S1 + 84);
        c.V0 = p.ReadU16(c.S1 + 88);
        long t2 = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)t2;
        c.HI = (uint)(t2 >> 32);
        c.V0 = p.ReadU16(c.S1);
        c.T2 = c.LO;
        c.V1 = (uint)((int)c.T2 >> 12);
        c.V0 = c.V0 + c.V1;
        p.WriteU16(c.S1, (ushort)c.V0);
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        // The sum is compared sign-extended, so reaching 4096 moves on to the next keyframe; any
        // overshoot is lost when the fraction is reset to 0.
        c.V0 = (uint)((int)c.V0 < 4096 ? 1 : 0);
        if (c.V0 == 0){
            c.V0 = p.ReadU16(c.S1 + 2);
            c.V1 = p.ReadU32(c.S1 + 36);
            p.WriteU16(c.S1, (ushort)0);
            c.V0 = c.V0 + 1;
            p.WriteU16(c.S1 + 2, (ushort)c.V0);
            c.V0 = p.ReadU8(c.V1);
            // Once the new index reaches count - 1 there is no further entry to blend towards.
            // Script records then run until one returns nonzero, which is a bit-1 record loading a
            // new table, and the index restarts at 0.
            c.V1 = (uint)(short)p.ReadU16(c.S1 + 2);
            c.V0 = c.V0 - 1;
            c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            if (c.V1 == 0){
                do {
                    // Interrupts are polled on each pass because the loop has no fixed bound.
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.A0 = c.S1;
                    c.RA = 2147574120;
                    func_80015F28(c, m);
                } while (c.V0 == 0);
                p.WriteU16(c.S1 + 2, (ushort)0);
            }
            // Forward playback: the start (+4, +8, +12) comes from entry k's halfwords 0, 2 and 4,
            // and the end (+20, +24, +28) comes from entry k + 1, read at byte offsets 8, 10 and
            // 12.
            c.V0 = p.ReadU32(c.S1 + 60);
            if (c.V0 == 0){
                c.V1 = p.ReadU32(c.S1 + 36);
                c.V0 = (uint)(short)p.ReadU16(c.S1 + 2);
                c.V1 = p.ReadU32(c.V1 + 8);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)p.ReadU16(c.V0);
                c.V1 = p.ReadU32(c.S1 + 36);
                p.WriteU32(c.S1 + 4, c.V0);
                c.V0 = (uint)(short)p.ReadU16(c.S1 + 2);
                c.V1 = p.ReadU32(c.V1 + 8);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)p.ReadU16(c.V0 + 2);
                c.V1 = p.ReadU32(c.S1 + 36);
                p.WriteU32(c.S1 + 8, c.V0);
                c.V0 = (uint)(short)p.ReadU16(c.S1 + 2);
                c.V1 = p.ReadU32(c.V1 + 8);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)p.ReadU16(c.V0 + 4);
                c.V1 = p.ReadU32(c.S1 + 36);
                p.WriteU32(c.S1 + 12, c.V0);
                c.V0 = (uint)(short)p.ReadU16(c.S1 + 2);
                c.V1 = p.ReadU32(c.V1 + 8);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)p.ReadU16(c.V0 + 8);
                c.V1 = p.ReadU32(c.S1 + 36);
                p.WriteU32(c.S1 + 20, c.V0);
                c.V0 = (uint)(short)p.ReadU16(c.S1 + 2);
                c.V1 = p.ReadU32(c.V1 + 8);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)p.ReadU16(c.V0 + 10);
                c.V1 = p.ReadU32(c.S1 + 36);
                p.WriteU32(c.S1 + 24, c.V0);
                c.V0 = (uint)(short)p.ReadU16(c.S1 + 2);
                c.V1 = p.ReadU32(c.V1 + 8);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)p.ReadU16(c.V0 + 12);
                p.WriteU32(c.S1 + 28, c.V0);
            }
            else 
            {
                // Reverse playback indexes entry count - (k + 2): the entry after it gives the
                // start and the entry itself gives the end. Example: with count 5 and k 0, the
                // start is entry 4 and the end is entry 3.
                c.A0 = p.ReadU32(c.S1 + 36);
                c.V1 = (uint)(short)p.ReadU16(c.S1 + 2);
                c.V0 = p.ReadU8(c.A0);
                c.V1 = c.V1 + 2;
                c.V0 = c.V0 - c.V1;
                c.V1 = p.ReadU32(c.A0 + 8);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)p.ReadU16(c.V0 + 8);
                c.V1 = (uint)(short)p.ReadU16(c.S1 + 2);
                p.WriteU32(c.S1 + 4, c.V0);
                c.V0 = p.ReadU8(c.A0);
                c.V1 = c.V1 + 2;
                c.V0 = c.V0 - c.V1;
                c.V1 = p.ReadU32(c.A0 + 8);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)p.ReadU16(c.V0 + 10);
                c.V1 = (uint)(short)p.ReadU16(c.S1 + 2);
                p.WriteU32(c.S1 + 8, c.V0);
                c.V0 = p.ReadU8(c.A0);
                c.V1 = c.V1 + 2;
                c.V0 = c.V0 - c.V1;
                c.V1 = p.ReadU32(c.A0 + 8);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)p.ReadU16(c.V0 + 12);
                c.V1 = (uint)(short)p.ReadU16(c.S1 + 2);
                p.WriteU32(c.S1 + 12, c.V0);
                c.V0 = p.ReadU8(c.A0);
                c.V1 = c.V1 + 2;
                c.V0 = c.V0 - c.V1;
                c.V1 = p.ReadU32(c.A0 + 8);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)p.ReadU16(c.V0);
                c.V1 = (uint)(short)p.ReadU16(c.S1 + 2);
                p.WriteU32(c.S1 + 20, c.V0);
                c.V0 = p.ReadU8(c.A0);
                c.V1 = c.V1 + 2;
                c.V0 = c.V0 - c.V1;
                c.V1 = p.ReadU32(c.A0 + 8);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)p.ReadU16(c.V0 + 2);
                c.V1 = (uint)(short)p.ReadU16(c.S1 + 2);
                p.WriteU32(c.S1 + 24, c.V0);
                c.V0 = p.ReadU8(c.A0);
                c.V1 = c.V1 + 2;
                c.V0 = c.V0 - c.V1;
                c.V1 = p.ReadU32(c.A0 + 8);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)p.ReadU16(c.V0 + 4);
                p.WriteU32(c.S1 + 28, c.V0);
            }
            // The halfwords at +76..+81 are copied to +68..+73 before +76 is passed on, so
            // func_80015D44 later blends from these old values toward whatever +76 then holds.
            c.V0 = p.ReadU32(c.S1 + 76);
            c.V1 = p.ReadU16(c.S1 + 86);
            c.A0 = p.ReadU16(c.S1 + 80);
            c.V1 = c.V1 & 1;
            p.WriteU32(c.S1 + 68, c.V0);
            // When bit 0 of +86 is set (script bit 64), the first argument is the end keyframe at
            // +20 and the second comes from a pointer read through a fixed global address.
            // Otherwise the start and end keyframes are passed.
            if (c.V1 == 0){
                p.WriteU16(c.S1 + 72, (ushort)c.A0);
            }
            else {
                p.WriteU16(c.S1 + 72, (ushort)c.A0);
                c.A0 = c.S1 + 20;
                c.V0 = 2148466688;
                c.V0 = p.ReadU32(c.V0 - 9412);
                c.A2 = c.S1 + 76;
                c.A1 = p.ReadU32(c.V0 + 1328);
                c.A3 = 1;
                c.A1 = c.A1 + 36;
                goto L0;
            }
            c.A0 = c.S1 + 4;
            c.A1 = c.S1 + 20;
            c.A2 = c.S1 + 76;
            c.A3 = 1;
            L0:
            c.RA = 2147574628;
            MediEvil_game.func_8003B088(c, m);
        }
        // Each position component is start + ((end - start) * fraction >> 12), using the fraction
        // after any reset above. The three results go to func_800485EC in A0–A2 with A3 = 1.
        c.V0 = p.ReadU32(c.S1 + 20);
        c.A1 = p.ReadU32(c.S1 + 4);
        c.V1 = (uint)(short)p.ReadU16(c.S1);
        c.V0 = c.V0 - c.A1;
        long t0 = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)t0;
        c.HI = (uint)(t0 >> 32);
        c.A2 = p.ReadU32(c.S1 + 8);
        c.V0 = p.ReadU32(c.S1 + 24);
        c.A0 = c.LO;
        c.V0 = c.V0 - c.A2;
        long t4 = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)t4;
        c.HI = (uint)(t4 >> 32);
        c.T0 = p.ReadU32(c.S1 + 12);
        c.V0 = p.ReadU32(c.S1 + 28);
        c.T1 = c.LO;
        c.V0 = c.V0 - c.T0;
        long t5 = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)t5;
        c.HI = (uint)(t5 >> 32);
        c.A3 = 1;
        c.A0 = (uint)((int)c.A0 >> 12);
        c.A0 = c.A1 + c.A0;
        c.A1 = (uint)((int)c.T1 >> 12);
        c.A1 = c.A2 + c.A1;
        c.V1 = c.LO;
        c.A2 = (uint)((int)c.V1 >> 12);
        c.A2 = c.T0 + c.A2;
        c.RA = 2147574732;
        MediEvil_game.func_800485EC(c, m);
        // func_80015D44 blends +68 toward +76 by the same fraction into a buffer 64 bytes past a
        // pointer reached through the word at a fixed address plus 164. It also masks +68 and +76
        // to 0..4095 in place.
        c.A0 = c.S1 + 68;
        c.S0 = 528482304;
        c.V0 = p.ReadU32(c.S0 + 164);
        c.A1 = c.S1 + 76;
        c.A3 = p.ReadU32(c.V0 + 128);
        c.A2 = p.ReadU16(c.S1);
        c.A3 = c.A3 + 64;
        c.RA = 2147574764;
        func_80015D44(c, m);
        // S0 still holds that fixed address, so func_800A7C4C receives the same blended buffer in
        // A0 and the word at +164 plus 16 in A1.
        c.A1 = p.ReadU32(c.S0 + 164);
        c.A0 = p.ReadU32(c.A1 + 128);
        c.A1 = c.A1 + 16;
        c.A0 = c.A0 + 64;
        c.RA = 2147574788;
        MediEvil_game.func_800A7C4C(c, m);
        // Restores the saved registers in reverse of the prologue, so the caller's S0, S1 and RA
        // are intact.
        c.RA = p.ReadU32(c.SP + 24);
        c.S1 = p.ReadU32(c.SP + 20);
        c.S0 = p.ReadU32(c.SP + 16);
        c.SP += 32;
    }

}
