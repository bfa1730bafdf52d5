/*
 * Updates one object's stream pointer and, if no step count is pending, does four things in turn.
 * It moves two points toward their targets, builds a transform and loads it into the GTE, animates
 * a vertex list, and projects, culls and depth-shades indexed triangles and quads into packets.
 * Each packet is linked at the head of a table slot list. All state passes through the shared
 * CpuContext: S2, S4, S5 and S6 carry inputs on entry, helpers take A0 to A3 and return in V0, and
 * scratch values live in a 240-byte stack frame that is released at the end. A nonzero S6 count
 * hands control to func_80071808 instead.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;

namespace Recompiled;
public static partial class MediEvil_game {
/// <summary>
/// On entry S2 must point at the object whose stream pointer sits at +160 and whose byte at +278 is
/// set here. S6 holds a step count, and S4 and S5 point at the angle and position records read
/// later. SP must already hold this method's 240-byte frame, because the end of the method reloads
/// RA, FP and S0 to S7 from it and pops it.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80071AB8(CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
    var a=(ZalriVel.Runtime.Memory.PSMemory)m;
    // The stream pointer at S2+160 points at the current record; its signed halfword at +2 alone
    // decides the byte stored at S2+278.
    c.V0 = (uint)a.ReadU32((uint)(c.S2 + 160));
    c.V0 = (uint)(short)a.ReadU16((uint)(c.V0 + 2));
    // The byte is only ever 0 or 255: a halfword of 0 stores 0, and any other value, such as 7 or
    // -1, stores 255.
    if (c.V0 == 0) {
        c.V1 = 0;
    } else {
        c.V1 = 0;
        c.V1 = 255;
    }
    a.WriteU8((uint)(c.S2 + 278), (byte)c.V1);
    c.V0 = (uint)a.ReadU32((uint)(c.S2 + 160));
    // Each stream record is 8 bytes, so the pointer moves by S6*8. For example S6 = 3 moves it by
    // 24, and with S6 = 0 the value written back is unchanged.
    c.V1 = (uint)(c.S6 << 3);
    c.V0 = (uint)(c.V0 + c.V1);
    // A nonzero count writes the advanced pointer and leaves through func_80071808. Nothing below
    // runs on that path, including the register reload and frame release at the end.
    if (c.S6 != 0) {
        a.WriteU32((uint)(c.S2 + 160), (uint)c.V0);
        func_80071808(c, m); return;
    }
    a.WriteU32((uint)(c.S2 + 160), (uint)c.V0);
    // From here S2 is the entry index, 0 or 1. S3 points at the first entry's current X and S0
    // eight bytes on, at its current Z, so current Y is at S0-4. Target X, Y, Z are at S0+8, +12,
    // +16, the mode halfword at +24, the divisor at +26, the speed cap at +28 and the stored speed
    // at +32.
    c.S2 = 0;
    c.V0 = (uint)2148466688;
    c.S3 = (uint)(uint)((int)c.V0 + 4232);
    c.S0 = (uint)(uint)((int)c.S3 + 8);
    // Entry i adds the three words at SP+40+16*i to its target. These stores clear entry 0's
    // second and third words (SP+44, +48) and all three of entry 1's (SP+56, +60, +64).
    a.WriteU32((uint)(c.SP + 44), (uint)0);
    a.WriteU32((uint)(c.SP + 48), (uint)0);
    a.WriteU32((uint)(c.SP + 56), (uint)0);
    a.WriteU32((uint)(c.SP + 60), (uint)0);
    a.WriteU32((uint)(c.SP + 64), (uint)0);
    long sqX;
    long sqY;
    long sqZ;
    long scaled;
    long stepX;
    long stepY;
    long stepZ;
    // Runs exactly twice, once per 44-byte entry. An entry whose mode halfword is zero is skipped,
    // and none of its fields change.
    while (true) {
    // Every loop in this method polls interrupts at the top of each pass, so long vertex and
    // polygon lists still let pending interrupts run.
    Interrupts.Poll(c, m);
        c.V0 = (uint)a.ReadU16((uint)(c.S0 + 24));
        if (c.V0 == 0) {
            c.V0 = (uint)(c.S2 << 4);
        } else {
            c.V0 = (uint)(c.S2 << 4);
            // Each delta is target + offset − current in 16.16, arithmetic-shifted right 16 to
            // whole units before squaring. For example, target X 0xA0000 minus current 0x40000
            // gives 6 and a square of 36. The whole deltas are also kept at SP+24, +28 and +32 for
            // the step code.
            c.A1 = (uint)(uint)((int)c.SP + 40);
            c.A1 = (uint)(uint)((int)c.A1 + (int)c.V0);
            c.V0 = (uint)a.ReadU32((uint)(c.S0 + 8));
            c.V1 = (uint)a.ReadU32((uint)c.A1);
            c.A0 = (uint)a.ReadU32((uint)c.S3);
            c.V0 = (uint)(c.V0 + c.V1);
            c.V0 = (uint)((uint)((int)c.V0 - (int)c.A0));
            ulong tmp0=(uint)((int)c.V0 >> 16);c.V0=(uint)tmp0;
            sqX = (long)(int)c.V0 * (int)c.V0;
            c.LO = (uint)sqX;
            c.HI = (uint)(sqX >> 32);
            a.WriteU32((uint)(c.SP + 24), (uint)c.V0);
            c.V0 = (uint)a.ReadU32((uint)(c.S0 + 12));
            c.V1 = (uint)a.ReadU32((uint)(c.A1 + 4));
            c.A0 = (uint)a.ReadU32((uint)(c.S0 - 4));
            c.V0 = (uint)(c.V0 + c.V1);
            c.A3 = c.LO;
            c.V0 = (uint)((uint)((int)c.V0 - (int)c.A0));
            ulong tmp1=(uint)((int)c.V0 >> 16);c.V0=(uint)tmp1;
            sqY = (long)(int)c.V0 * (int)c.V0;
            c.LO = (uint)sqY;
            c.HI = (uint)(sqY >> 32);
            a.WriteU32((uint)(c.SP + 28), (uint)c.V0);
            c.V1 = (uint)a.ReadU32((uint)(c.A1 + 8));
            c.V0 = (uint)a.ReadU32((uint)(c.S0 + 16));
            c.A0 = (uint)a.ReadU32((uint)c.S0);
            c.V0 = (uint)(c.V0 + c.V1);
            c.A2 = c.LO;
            c.V0 = (uint)((uint)((int)c.V0 - (int)c.A0));
            ulong tmp2=(uint)((int)c.V0 >> 16);c.V0=(uint)tmp2;
            sqZ = (long)(int)c.V0 * (int)c.V0;
            c.LO = (uint)sqZ;
            c.HI = (uint)(sqZ >> 32);
            a.WriteU32((uint)(c.SP + 32), (uint)c.V0);
            // The three squares are summed into A0 for func_8009B1AC. Its V0 result is kept in S1,
            // and the mode code below compares S1 with the speed, divides it by n, or tests it
            // against n.
            c.A0 = (uint)(c.A3 + c.A2);
            c.V1 = (uint)c.LO;
            c.A0 = (uint)(c.A0 + c.V1);
            // RA is loaded with the return address before each call, as part of the register state
            // the callee receives.
            c.RA = 0x80071E18;
            func_8009B1AC(c, m);
            // func_800A4B9C gets SP+24 in both A0 and A1, so it rewrites the whole-unit delta
            // vector in place. The step code multiplies that rewritten vector by the speed.
            c.A0 = (uint)(uint)((int)c.SP + 24);
            c.A1 = (uint)c.A0;
            c.S1 = (uint)c.V0;
            c.RA = 0x80071E28;
            func_800A4B9C(c, m);
            // The mode halfword is dispatched here: 1 accelerates, 2 divides the distance by n,
            // and 3 uses a fixed speed n. Every path ends at ClampStep. A mode of 4 or more gets
            // speed 0, so that entry neither moves nor has its mode cleared.
            c.V1 = (uint)a.ReadU16((uint)(c.S0 + 24));
            c.V0 = 2;
            if (c.V1 == c.V0) {
                c.V0 = (uint)((int)c.V1 < (int)3 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.V1 < (int)3 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = 1;
                } else {
                    c.V0 = 1;
                    if (c.V1 == c.V0) {
                        c.A0 = 0;
                        goto ModeOne;
                    }
                    c.A0 = 0;
                    goto ClampStep;
                }
                c.V0 = 3;
                if (c.V1 == c.V0) {
                    c.A0 = 0;
                    goto ModeThree;
                }
                c.A0 = 0;
                goto ClampStep;
                // Mode 1 scales the stored speed by (n+1)/n, with n taken from S0+26, and starts
                // from 65536 when the stored speed is 0. For example, 131072 with n = 3 becomes
                // 131072*4/3 = 174762. With n = 0 the division is skipped, LO still holds the
                // product times 1, and the speed stays as it was.
                ModeOne:
                c.A0 = (uint)a.ReadU32((uint)(c.S0 + 32));
                if (c.A0 == 0) {
                    c.A0 = 65536;
                } else {
                    c.V0 = (uint)a.ReadU16((uint)(c.S0 + 26));
                    c.V1 = (uint)(c.V0 + 1);
                    scaled = (long)(int)c.A0 * (int)c.V1;
                    c.LO = (uint)scaled;
                    c.HI = (uint)(scaled >> 32);
                    c.V1 = (uint)c.LO;
                    {if((int)c.V0!=0){if(c.V1==0x80000000&&c.V0==0xFFFFFFFFu){c.LO=0x80000000;c.HI=0u;}else{c.LO=(uint)((int)c.V1/(int)c.V0);c.HI=(uint)((int)c.V1%(int)c.V0);}}};
                    c.A0 = (uint)c.LO;
                }
                // Mode 1 ends once the distance, shifted to 16.16, is below the new speed:
                // distance 2 gives 131072 < 174762, so the mode is cleared. The step taken this
                // time still uses the full speed.
                c.V0 = (uint)(c.S1 << 16);
                c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                if (c.V0 == 0) {
                    goto ClampStep;
                }
                a.WriteU16((uint)(c.S0 + 24), (ushort)0);
                goto ClampStep;
            }
            // Mode 2 speed is the distance in 16.16 divided unsigned by n at S0+26. Distance 10
            // with n = 4 gives 655360/4 = 163840, or 2.5 units. A quotient above 65535 goes to
            // ClampStep as the speed; a quotient of 65535 or less, under one unit, snaps the entry
            // instead.
            c.V1 = (uint)a.ReadU16((uint)(c.S0 + 26));
            c.V0 = (uint)(c.S1 << 16);
            {if(c.V1!=0){c.LO=c.V0/c.V1;c.HI=c.V0%c.V1;}};
            c.A0 = (uint)c.LO;
            c.V0 = (uint)65535;
            c.V0 = (uint)((uint)((int)c.V0 < (int)c.A0 ? 1 : 0));
            if (c.V0 != 0) {
                goto ClampStep;
            }
            // The snap copies the target at S0+8, +12, +16 into current X, Y, Z without the stack
            // offsets and clears the mode. A0 = 0 makes ClampStep store speed 0 and add a zero
            // step.
            c.V0 = (uint)a.ReadU32((uint)(c.S0 + 8));
            a.WriteU16((uint)(c.S0 + 24), (ushort)0);
            a.WriteU32((uint)c.S3, (uint)c.V0);
            c.V0 = (uint)a.ReadU32((uint)(c.S0 + 12));
            c.V1 = (uint)a.ReadU32((uint)(c.S0 + 16));
            c.A0 = (uint)0;
            a.WriteU32((uint)(c.S0 - 4), (uint)c.V0);
            a.WriteU32((uint)c.S0, (uint)c.V1);
            goto ClampStep;
            // Mode 3 uses the fixed speed n << 16, with n from S0+26, while the distance S1 is at
            // least n. Once S1 < n the mode is cleared and A0 is set to S1 itself before
            // ClampStep.
            ModeThree:
            c.V1 = (uint)a.ReadU16((uint)(c.S0 + 26));
            c.V0 = (uint)(c.S1 < c.V1 ? 1 : 0);
            if (c.V0 == 0) {
                c.A0 = (uint)c.S1;
            } else {
                c.A0 = (uint)c.S1;
                a.WriteU16((uint)(c.S0 + 24), (ushort)0);
                goto ClampStep;
            }
            c.A0 = (uint)(c.V1 << 16);
            // Caps the speed's whole part at the halfword at S0+28; with cap 4, a speed of 393216
            // (6.0) becomes 262144. The capped 16.16 speed is stored at S0+32, where mode 1 reads
            // it back on the next call.
            ClampStep:
            c.V1 = (uint)a.ReadU16((uint)(c.S0 + 28));
            c.V0 = (uint)((int)c.A0 >>16);
            c.V0 = (uint)((uint)((int)c.V1 < (int)c.V0 ? 1 : 0));
            if (c.V0 != 0) {
                c.A0 = (uint)(c.V1 << 16);
            }
            a.WriteU32((uint)(c.S0 + 32), (uint)c.A0);
            c.V0 = (uint)a.ReadU32((uint)(c.SP + 24));
            // Each step component is the whole-unit delta times the speed's whole part, shifted
            // left 4 before being added to the 16.16 position. A component of 4096 at speed 2
            // gives 8192 << 4 = 131072, which is two whole units.
            c.V1 = (uint)((int)c.A0 >> 16);
            stepX = (long)(int)c.V0 * (int)c.V1;
            c.LO = (uint)stepX;
            c.HI = (uint)(stepX >> 32);
            c.A3 = (uint)c.LO;
            c.V0 = (uint)a.ReadU32((uint)(c.SP + 28));
            stepY = (long)(int)c.V0 * (int)c.V1;
            c.LO = (uint)stepY;
            c.HI = (uint)(stepY >> 32);
            c.A0 = (uint)c.LO;
            c.V0 = (uint)a.ReadU32((uint)(c.SP + 32));
            stepZ = (long)(int)c.V0 * (int)c.V1;
            c.LO = (uint)stepZ;
            c.HI = (uint)(stepZ >> 32);
            c.V1 = (uint)(c.A3 << 4);
            c.V0 = (uint)(c.A0 << 4);
            a.WriteU32((uint)(c.SP + 24), (uint)c.V1);
            a.WriteU32((uint)(c.SP + 28), (uint)c.V0);
            c.A1 = (uint)c.LO;
            c.V0 = (uint)(c.A1 << 4);
            a.WriteU32((uint)(c.SP + 32), (uint)c.V0);
            // The steps are added to current X at S3, Y at S0-4 and Z at S0, with 32-bit
            // wraparound.
            c.V0 = (uint)a.ReadU32((uint)c.S3);
            c.V0 = (uint)(c.V0 + c.V1);
            a.WriteU32((uint)c.S3, (uint)c.V0);
            c.V0 = (uint)a.ReadU32((uint)(c.S0 - 4));
            c.V1 = (uint)a.ReadU32((uint)(c.SP + 28));
            c.V0 = (uint)(c.V0 + c.V1);
            a.WriteU32((uint)(c.S0 - 4), (uint)c.V0);
            c.V0 = (uint)a.ReadU32((uint)c.S0);
            c.V1 = (uint)a.ReadU32((uint)(c.SP + 32));
            c.V0 = (uint)(c.V0 + c.V1);
            a.WriteU32((uint)c.S0, (uint)c.V0);
        }
        // S3 only advances when another pass follows, and once more after the loop, so both S0 and
        // S3 end 88 bytes past where they started.
        c.S2 = (uint)(c.S2 + 1);
        c.S0 = (uint)(uint)((int)c.S0 + 44);
        c.V0 = (uint)(c.S2 < 2 ? 1 : 0);
        if (c.V0 == 0) {
            break;
        }
        c.S3 = (uint)(uint)((int)c.S3 + 44);
    }
    c.S3 = (uint)(uint)((int)c.S3 + 44);
    // Builds three 12-bit angles at SP+16, +18, +20 from the signed halfwords at S4+2, +6, +10.
    // Masking with 4095 wraps 4100 to 4 and -1 to 4095. func_800A7A3C reads them through A0 and is
    // given SP+72 as A1, the block later passed to func_800A45E8.
    c.A0 = (uint)(uint)((int)c.SP + 16);
    c.V0 = (uint)(short)a.ReadU16((uint)(c.S4 + 2));
    c.A1 = (uint)(uint)((int)c.SP + 72);
    c.V0 = (uint)(c.V0 & 4095);
    a.WriteU16((uint)(c.SP + 16), (ushort)c.V0);
    c.V0 = (uint)(short)a.ReadU16((uint)(c.S4 + 6));
    c.V1 = (uint)(short)a.ReadU16((uint)(c.S4 + 10));
    c.V0 = (uint)(c.V0 & 4095);
    c.V1 = (uint)(c.V1 & 4095);
    a.WriteU16((uint)(c.SP + 18), (ushort)c.V0);
    a.WriteU16((uint)(c.SP + 20), (ushort)c.V1);
    c.RA = 0x80071FFC;
    func_800A7A3C(c, m);
    // Overwrites SP+16 to +20 with an offset vector, since the angles have already been used. For
    // each axis, a signed halfword of the record pointed to by word +124 of the object at GP+1504
    // is used (fields +16, +22, +28). It is multiplied by the signed halfword at S5+10 plus 1000,
    // shifted right 12, then has the halfword at +32/+36/+40 added and the one at +116/+120/+124
    // subtracted.
    c.A2 = (uint)a.ReadU32((uint)(c.GP + 1504));
    c.V0 = (uint)a.ReadU32((uint)(c.A2 + 124));
    c.A0 = (uint)a.ReadU16((uint)(c.V0 + 16));
    c.V0 = (uint)(short)a.ReadU16((uint)(c.S5 + 10));
    c.V1 = (uint)(c.A0 << 16);
    ulong tmp3=(uint)((int)c.V1 >> 16);c.V1=(uint)tmp3;
    c.V0 = (uint)(c.V0 + 1000);
    // For example, a field of 4096 with S5+10 = 24 gives 4096*1024 >> 12 = 1024 before the add and
    // subtract. Only the low 16 bits of each result are stored.
    long offX = (long)(int)c.V1 * (int)c.V0;
    c.LO = (uint)offX;
    c.HI = (uint)(offX >> 32);
    a.WriteU16((uint)(c.SP + 16), (ushort)c.A0);
    c.V0 = (uint)a.ReadU32((uint)(c.A2 + 124));
    c.A0 = (uint)a.ReadU16((uint)(c.V0 + 22));
    c.V0 = (uint)(short)a.ReadU16((uint)(c.S5 + 10));
    c.V1 = (uint)(c.A0 << 16);
    c.A3 = (uint)c.LO;
    ulong tmp4=(uint)((int)c.V1 >> 16);c.V1=(uint)tmp4;
    c.V0 = (uint)(c.V0 + 1000);
    long offY = (long)(int)c.V1 * (int)c.V0;
    c.LO = (uint)offY;
    c.HI = (uint)(offY >> 32);
    a.WriteU16((uint)(c.SP + 18), (ushort)c.A0);
    c.V0 = (uint)a.ReadU32((uint)(c.A2 + 124));
    c.A0 = (uint)a.ReadU16((uint)(c.V0 + 28));
    c.V0 = (uint)(short)a.ReadU16((uint)(c.S5 + 10));
    c.V1 = (uint)(c.A0 << 16);
    c.A1 = (uint)c.LO;
    ulong tmp5=(uint)((int)c.V1 >> 16);c.V1=(uint)tmp5;
    c.V0 = (uint)(c.V0 + 1000);
    long offZ = (long)(int)c.V1 * (int)c.V0;
    c.LO = (uint)offZ;
    c.HI = (uint)(offZ >> 32);
    a.WriteU16((uint)(c.SP + 20), (ushort)c.A0);
    c.V1 = (uint)((int)c.A3 >> 12);
    c.A0 = (uint)((int)c.A1 >> 12);
    a.WriteU16((uint)(c.SP + 16), (ushort)c.V1);
    a.WriteU16((uint)(c.SP + 18), (ushort)c.A0);
    c.T0 = (uint)c.LO;
    c.A1 = (uint)((int)c.T0 >> 12);
    a.WriteU16((uint)(c.SP + 20), (ushort)c.A1);
    c.V0 = (uint)a.ReadU32((uint)(c.A2 + 124));
    c.V0 = (uint)a.ReadU16((uint)(c.V0 + 32));
    c.V1 = (uint)(c.V1 + c.V0);
    a.WriteU16((uint)(c.SP + 16), (ushort)c.V1);
    c.V0 = (uint)a.ReadU32((uint)(c.A2 + 124));
    c.V0 = (uint)a.ReadU16((uint)(c.V0 + 36));
    c.A0 = (uint)(c.A0 + c.V0);
    a.WriteU16((uint)(c.SP + 18), (ushort)c.A0);
    c.V0 = (uint)a.ReadU32((uint)(c.A2 + 124));
    c.V0 = (uint)a.ReadU16((uint)(c.V0 + 40));
    c.A1 = (uint)(c.A1 + c.V0);
    a.WriteU16((uint)(c.SP + 20), (ushort)c.A1);
    c.V0 = (uint)a.ReadU32((uint)(c.A2 + 124));
    c.V0 = (uint)a.ReadU16((uint)(c.V0 + 116));
    c.V1 = (uint)((uint)((int)c.V1 - (int)c.V0));
    a.WriteU16((uint)(c.SP + 16), (ushort)c.V1);
    c.V0 = (uint)a.ReadU32((uint)(c.A2 + 124));
    c.V0 = (uint)a.ReadU16((uint)(c.V0 + 120));
    c.A0 = (uint)((uint)((int)c.A0 - (int)c.V0));
    a.WriteU16((uint)(c.SP + 18), (ushort)c.A0);
    c.V0 = (uint)a.ReadU32((uint)(c.A2 + 124));
    c.V0 = (uint)a.ReadU16((uint)(c.V0 + 124));
    c.A1 = (uint)((uint)((int)c.A1 - (int)c.V0));
    a.WriteU16((uint)(c.SP + 20), (ushort)c.A1);
    // Bit 21 (mask 2097152) of the word at +20 of the object at GP+1136 picks the path here, and
    // is tested again before func_800A4E3C. When it is set, func_800A4F4C also runs on the SP+160
    // block with that object's +116 data, after func_800A45E8 has filled that block.
    c.V0 = (uint)a.ReadU32((uint)(c.GP + 1136));
    c.V0 = (uint)a.ReadU32((uint)(c.V0 + 20));
    c.V1 = 2097152;
    c.V0 = (uint)(c.V0 & c.V1);
    if (c.V0 == 0) {
        c.S0 = (uint)(uint)((int)c.SP + 160);
    } else {
        c.S0 = (uint)(uint)((int)c.SP + 160);
        c.A0 = (uint)a.ReadU32((uint)(c.GP + 1140));
        c.A1 = (uint)c.S0;
        c.A0 = (uint)(c.A0 + 16);
        c.RA = 0x80072150;
        func_800A45E8(c, m);
        c.A0 = (uint)a.ReadU32((uint)(c.GP + 1136));
        c.A1 = (uint)c.S0;
        c.A0 = (uint)(c.A0 + 116);
        c.RA = 0x80072160;
        func_800A4F4C(c, m);
        c.A0 = (uint)c.S0;
        goto BuildMatrix;
    }
    c.A0 = (uint)a.ReadU32((uint)(c.GP + 1140));
    c.A1 = (uint)c.S0;
    c.A0 = (uint)(c.A0 + 16);
    c.RA = 0x80072178;
    func_800A45E8(c, m);
    c.A0 = (uint)c.S0;
    // func_800A4880 gets the SP+160 block and the offset vector at SP+16, and SP+92 for its
    // output. SP+92 and SP+96 are the words 20 and 24 bytes into the SP+72 block. Each then gets a
    // whole-unit part added: S5's first word less SP+56, or its second word less SP+60, shifted
    // right 16.
    BuildMatrix:
    c.A1 = (uint)(uint)((int)c.SP + 16);
    c.A2 = (uint)(uint)((int)c.SP + 92);
    c.RA = 0x80072188;
    func_800A4880(c, m);
    c.S1 = (uint)(uint)((int)c.SP + 72);
    c.A0 = (uint)c.S1;
    c.S0 = (uint)(uint)((int)c.SP + 104);
    c.A1 = (uint)c.S0;
    c.A2 = (uint)a.ReadU32((uint)c.S5);
    c.V0 = (uint)a.ReadU32((uint)(c.SP + 56));
    c.V1 = (uint)a.ReadU32((uint)(c.S5 + 4));
    c.A3 = (uint)a.ReadU32((uint)(c.SP + 60));
    c.A2 = (uint)((uint)((int)c.A2 - (int)c.V0));
    ulong tmp6=(uint)((int)c.A2 >> 16);c.A2=(uint)tmp6;
    c.V0 = (uint)a.ReadU32((uint)(c.SP + 92));
    c.V1 = (uint)((uint)((int)c.V1 - (int)c.A3));
    c.V0 = (uint)(c.V0 + c.A2);
    a.WriteU32((uint)(c.SP + 92), (uint)c.V0);
    c.V0 = (uint)a.ReadU32((uint)(c.SP + 96));
    ulong tmp7=(uint)((int)c.V1 >> 16);c.V1=(uint)tmp7;
    c.V0 = (uint)(c.V0 + c.V1);
    a.WriteU32((uint)(c.SP + 96), (uint)c.V0);
    // func_800A45E8 is called with A0 = SP+72 and A1 = SP+104; SP+104 is then passed as A1 to
    // func_800A4E3C.
    c.RA = 0x800721D4;
    func_800A45E8(c, m);
    // The second bit 21 test picks A0 for func_800A4E3C: +116 of the GP+1136 object when set,
    // otherwise +128 of the GP+1504 object. A1 is SP+104 and A2 is SP+72 in both cases.
    c.A0 = (uint)a.ReadU32((uint)(c.GP + 1136));
    c.V0 = (uint)a.ReadU32((uint)(c.A0 + 20));
    c.V1 = 2097152;
    c.V0 = (uint)(c.V0 & c.V1);
    if (c.V0 == 0) {
        c.A0 = (uint)(c.A0 + 116);
    } else {
        c.A0 = (uint)(c.A0 + 116);
        c.A1 = (uint)c.S0;
        c.A2 = (uint)c.S1;
        goto ComposeMatrix;
    }
    c.A1 = (uint)c.S0;
    c.A0 = (uint)a.ReadU32((uint)(c.GP + 1504));
    c.A2 = (uint)c.S1;
    c.A0 = (uint)(c.A0 + 128);
    ComposeMatrix:
    c.S2 = 0;
    c.RA = 0x80072214;
    func_800A4E3C(c, m);
    // Loads the eight words at SP+72 into GTE control registers 0 to 7, the rotation (0 to 4) and
    // translation (5 to 7). Every Rtpt and Rtps call below uses this transform, so this must
    // happen before the polygon pass.
    c.V0 = (uint)(uint)((int)c.SP + 72);
    c.T4 = (uint)a.ReadU32((uint)c.V0);
    c.T5 = (uint)a.ReadU32((uint)(c.V0 + 4));
    Gte.WriteControl(0, c.T4, 0x80072220);
    Gte.WriteControl(1, c.T5, 0x80072224);
    c.T4 = (uint)a.ReadU32((uint)(c.V0 + 8));
    c.T5 = (uint)a.ReadU32((uint)(c.V0 + 12));
    c.T6 = (uint)a.ReadU32((uint)(c.V0 + 16));
    Gte.WriteControl(2, c.T4, 0x80072234);
    Gte.WriteControl(3, c.T5, 0x80072238);
    Gte.WriteControl(4, c.T6, 0x8007223C);
    c.T4 = (uint)a.ReadU32((uint)(c.V0 + 20));
    c.T5 = (uint)a.ReadU32((uint)(c.V0 + 24));
    Gte.WriteControl(5, c.T4, 0x80072248);
    c.T6 = (uint)a.ReadU32((uint)(c.V0 + 28));
    Gte.WriteControl(6, c.T5, 0x80072250);
    Gte.WriteControl(7, c.T6, 0x80072254);
    // S6 later takes this same address. Word +4 points at a header whose halfword +4 is the vertex
    // count and whose word +12 points at a pointer to the source entries. Word +20 points at the
    // 16-byte vertex records. Words +260 and +264 are the depth bias, kept at SP+192, and the
    // depth cap, kept in S5.
    c.V0 = (uint)2148466688;
    c.A0 = (uint)(uint)((int)c.V0 + 4060);
    c.A1 = (uint)a.ReadU32((uint)(c.A0 + 4));
    c.V0 = (uint)a.ReadU32((uint)(c.A1 + 12));
    c.S7 = (uint)a.ReadU32((uint)(c.A0 + 260));
    c.V1 = (uint)a.ReadU32((uint)c.V0);
    a.WriteU32((uint)(c.SP + 192), (uint)c.S7);
    c.S5 = (uint)a.ReadU32((uint)(c.A0 + 264));
    c.T8 = (uint)a.ReadU16((uint)(c.A1 + 4));
    c.S3 = (uint)a.ReadU32((uint)(c.A0 + 20));
    // A zero vertex count skips the animation loop. Otherwise each record at S3 gets fresh
    // position bytes, a new shading factor and an advanced phase.
    if (c.T8 == 0) {
        c.V0 = (uint)2148401152;
    } else {
        c.V0 = (uint)2148401152;
        // T1 is the base of a word table indexed by each record's phase halfword at +0. A3 = cap −
        // bias is the depth range that divides each shading factor.
        c.T1 = (uint)(uint)((int)c.V0 - 11048);
        c.S7 = (uint)a.ReadU32((uint)(c.SP + 192));
        c.T0 = (uint)c.A0;
        c.A1 = (uint)(uint)((int)c.S3 + 4);
        c.A2 = (uint)c.V1;
        c.A3 = (uint)((uint)((int)c.S5 - (int)c.S7));
        while (true) {
    Interrupts.Poll(c, m);
            // Copies the 8-byte source entry's first word and next halfword into the record at +8
            // and +12, the position later sent to the GTE. The source pointer A2 steps 8 bytes per
            // vertex.
            c.V0 = (uint)a.ReadU32((uint)c.A2);
            a.WriteU32((uint)(c.A1 + 4), (uint)c.V0);
            c.V0 = (uint)a.ReadU16((uint)(c.A2 + 4));
            a.WriteU16((uint)(c.A1 + 8), (ushort)c.V0);
            // The table value is multiplied by 50 through ((2v+v)*8+v)*2, then shifted right 16 to
            // give the wave A0. For example, 65536 gives 50 and 32768 gives 25.
            c.V0 = (uint)a.ReadU16((uint)c.S3);
            c.V0 = (uint)(c.V0 << 2);
            c.V0 = (uint)(uint)((int)c.V0 + (int)c.T1);
            c.V1 = (uint)a.ReadU32((uint)c.V0);
            c.V0 = (uint)(c.V1 << 1);
            c.V0 = (uint)(c.V0 + c.V1);
            c.V0 = (uint)(c.V0 << 3);
            c.V0 = (uint)(c.V0 + c.V1);
            c.V0 = (uint)(c.V0 << 1);
            ulong tmp8=(uint)((int)c.V0 >> 16);c.A0=(uint)tmp8;
            // The shading factor is ((4*wave + 255) << 16) divided signed by the depth range, and
            // it is stored at record +4. With wave 0 and range 4096 it is 16711680/4096 = 4080.
            c.V0 = (uint)(c.A0 << 2);
            c.V0 = (uint)(c.V0 + 255);
            c.V0 = (uint)(c.V0 << 16);
            {if((int)c.A3!=0){if(c.V0==0x80000000&&c.A3==0xFFFFFFFFu){c.LO=0x80000000;c.HI=0u;}else{c.LO=(uint)((int)c.V0/(int)c.A3);c.HI=(uint)((int)c.V0%(int)c.A3);}}};
            c.V0 = (uint)c.LO;
            c.S2 = (uint)(c.S2 + 1);
            // The wave is added to the halfword at record +10, the upper half of the copied first
            // word, so the vertex is displaced before it is projected.
            c.V1 = (uint)a.ReadU16((uint)(c.A1 + 6));
            c.A2 = (uint)(c.A2 + 8);
            c.V1 = (uint)(c.V1 + c.A0);
            a.WriteU16((uint)(c.A1 + 6), (ushort)c.V1);
            a.WriteU32((uint)c.A1, (uint)c.V0);
            // The phase advances by the halfword at T0+276 and wraps every 64 steps: phase 60 with
            // step 6 becomes 66 & 63 = 2.
            c.V0 = (uint)a.ReadU16((uint)c.S3);
            c.V1 = (uint)a.ReadU16((uint)(c.T0 + 276));
            c.A1 = (uint)(uint)((int)c.A1 + 16);
            c.V0 = (uint)(c.V0 + c.V1);
            c.V0 = (uint)(c.V0 & 63);
            a.WriteU16((uint)c.S3, (ushort)c.V0);
            c.V0 = (uint)(c.S2 < c.T8 ? 1 : 0);
            if (c.V0 == 0) {
                break;
            }
            c.S3 = (uint)(uint)((int)c.S3 + 16);
        }
        c.S3 = (uint)(uint)((int)c.S3 + 16);
    }
    // Polygon pass. T2 is the packet write cursor, read from word +16 of the area at 528482304 and
    // written back after the loop. S2 walks one flag word per polygon, T8 counts the polygons
    // left, and T7 reads the halfword command stream.
    c.V0 = (uint)2148466688;
    c.V1 = (uint)(uint)((int)c.V0 + 4060);
    c.T2 = (uint)528482304;
    c.T2 = (uint)a.ReadU32((uint)(c.T2 + 16));
    c.V0 = (uint)a.ReadU32((uint)(c.V1 + 4));
    c.S2 = (uint)a.ReadU32((uint)(c.V1 + 16));
    c.T8 = (uint)a.ReadU16((uint)(c.V0 + 8));
    c.T7 = (uint)a.ReadU32((uint)(c.V0 + 16));
    if (c.T8 == 0) {
        c.S6 = (uint)c.V1;
    } else {
        c.S6 = (uint)c.V1;
        c.T9 = (uint)(uint)((int)c.SP + 136);
        // S1 = 0x00FFFFFF and FP = 0xFF000000 are the masks used when linking: a link lives in the
        // low 24 bits, and the top byte of each word is kept.
        c.S1 = 16711680;
        c.S1 = (uint)(c.S1 | 65535);
        c.FP = 4278190080;
        do {
    Interrupts.Poll(c, m);
            // Each block opens with a 4-byte header: a signed type at +0 and a count at +2. Type 4
            // blocks hold 16-byte triangle records and type 5 blocks hold 20-byte quad records.
            // Any other type only skips its header, and continue goes to the T8 test, so the
            // stream is read until the counts of type 4 and 5 blocks use up T8.
            c.A0 = (uint)a.ReadU16((uint)(c.T7 + 2));
            c.V0 = (uint)a.ReadU16((uint)c.T7);
            c.V0 = (uint)(c.V0 << 16);
            ulong tmp9=(uint)((int)c.V0 >> 16);c.V1=(uint)tmp9;
            c.V0 = 4;
            if (c.V1 == c.V0) {
                c.T7 = (uint)(uint)((int)c.T7 + 4);
            } else {
                c.T7 = (uint)(uint)((int)c.T7 + 4);
                c.V0 = 5;
                if (c.V1 == c.V0) {
                    c.V0 = (uint)(c.A0 << 16);
                    goto QuadBlock;
                }
                c.V0 = (uint)(c.A0 << 16);
                continue;
            }
            c.V0 = (uint)(c.A0 << 16);
            ulong tmp10=(uint)((int)c.V0 >> 16);c.V0=(uint)tmp10;
            // The block's count is subtracted from T8. A count of 0 makes S4 wrap to -1 in 16 bits
            // and goes straight to BlockDone.
            c.T8 = (uint)(c.T8 - c.V0);
            c.V0 = (uint)(c.A0 - 1);
            c.S4 = (uint)c.V0;
            c.V0 = (uint)(c.V0 << 16);
            ulong tmp11=(uint)((int)c.V0 >> 16);c.V0=(uint)tmp11;
            c.S7 = (uint)4294967295;
            if (c.V0 == c.S7) {
                c.T3 = (uint)c.T2;
                goto BlockDone;
            }
            c.T3 = (uint)c.T2;
            // Triangle indices sit at T7+0, +2 and +4, with T6 = T7+4. Each index times 16 selects
            // a record in the vertex array at S6+20. The position words at record +8 and +12 go to
            // GTE data registers 0 to 5, and Rtpt then projects all three at once.
            c.T6 = (uint)(uint)((int)c.T7 + 4);
            // A1 points 7 bytes into the 28-byte packet at T3. A1-4 is byte +3, A1 is byte +7, and
            // A1-3..-1 is the first colour at +4..+6. A1+1, +9, +17 are the x halves of the
            // positions at +8, +16, +24, and A1+3, +11, +19 are the y halves.
            c.A1 = (uint)(uint)((int)c.T2 + 7);
            while (true) {
    Interrupts.Poll(c, m);
                c.V0 = (uint)a.ReadU16((uint)c.T7);
                c.A0 = (uint)a.ReadU32((uint)(c.S6 + 20));
                c.V1 = (uint)a.ReadU16((uint)(c.T6 - 2));
                c.V0 = (uint)(c.V0 << 4);
                c.S3 = (uint)(uint)((int)c.A0 + (int)c.V0);
                c.V1 = (uint)(c.V1 << 4);
                c.T4 = (uint)(uint)((int)c.A0 + (int)c.V1);
                c.V0 = (uint)a.ReadU16((uint)c.T6);
                c.V1 = (uint)(uint)((int)c.T4 + 8);
                c.V0 = (uint)(c.V0 << 4);
                c.T5 = (uint)(uint)((int)c.A0 + (int)c.V0);
                c.A0 = (uint)(uint)((int)c.S3 + 8);
                c.V0 = (uint)(uint)((int)c.T5 + 8);
                uint vxy0=(uint)a.ReadU32((uint)c.A0);
                Gte.Write(0, vxy0);
                uint vz0=(uint)a.ReadU32((uint)(c.A0 + 4));
                Gte.Write(1, vz0);
                uint vxy1=(uint)a.ReadU32((uint)c.V1);
                Gte.Write(2, vxy1);
                uint vz1=(uint)a.ReadU32((uint)(c.V1 + 4));
                Gte.Write(3, vz1);
                uint vxy2=(uint)a.ReadU32((uint)c.V0);
                Gte.Write(4, vxy2);
                uint vz2=(uint)a.ReadU32((uint)(c.V0 + 4));
                Gte.Write(5, vz2);
                Gte.Rtpt(12, false);
                // A flag word of 1 selects the colour at S6+268 and list slot 1; any other value
                // selects the colour at S6+272 and slot 2. A0 keeps the slot index until linking.
                c.V1 = (uint)a.ReadU32((uint)c.S2);
                c.V0 = 1;
                if (c.V1 != c.V0) {
                    c.A0 = 2;
                } else {
                    c.A0 = 2;
                    c.A0 = (uint)c.V0;
                    c.T0 = (uint)(uint)((int)c.S6 + 268);
                    goto TriColourSelected;
                }
                c.T0 = (uint)(uint)((int)c.S6 + 272);
                TriColourSelected:
                uint sxy0=(uint)Gte.Read(12);
                a.WriteU32((uint)(c.T3 + 8), (uint)sxy0);
                uint sxy1=(uint)Gte.Read(13);
                a.WriteU32((uint)(c.T3 + 16), (uint)sxy1);
                uint sxy2=(uint)Gte.Read(14);
                a.WriteU32((uint)(c.T3 + 24), (uint)sxy2);
                // The triangle is dropped only if all three x values are negative, or all three
                // are at least the limit at +152. With limit 200, x = -5, 10, -3 is kept because
                // 10 lies between. When x0 is negative but a later x is not, x0 is reloaded and
                // passes the limit test.
                c.V0 = (uint)(short)a.ReadU16((uint)(c.A1 + 1));
                if ((int)c.V0 < 0) {
                    c.V0 = (uint)(short)a.ReadU16((uint)(c.A1 + 9));
                    if ((int)c.V0 < 0) {
                        c.V0 = (uint)(short)a.ReadU16((uint)(c.A1 + 17));
                        if ((int)c.V0 < 0) {
                            goto NextTri;
                        }
                    }
                    c.V0 = (uint)(short)a.ReadU16((uint)(c.A1 + 1));
                }
                c.V1 = (uint)528482304;
                c.V1 = (uint)(short)a.ReadU16((uint)(c.V1 + 152));
                c.V0 = (uint)((uint)((int)c.V0 < (int)c.V1 ? 1 : 0));
                if (c.V0 == 0) {
                    c.V0 = (uint)(short)a.ReadU16((uint)(c.A1 + 9));
                    c.V0 = (uint)((uint)((int)c.V0 < (int)c.V1 ? 1 : 0));
                    if (c.V0 == 0) {
                        c.V0 = (uint)(short)a.ReadU16((uint)(c.A1 + 17));
                        c.V0 = (uint)((uint)((int)c.V0 < (int)c.V1 ? 1 : 0));
                        if (c.V0 == 0) {
                            goto NextTri;
                        }
                    }
                }
                // The y halves at +10, +18, +26 get the same test against the limit at +154.
                c.V0 = (uint)(short)a.ReadU16((uint)(c.A1 + 3));
                if ((int)c.V0 < 0) {
                    c.V0 = (uint)(short)a.ReadU16((uint)(c.A1 + 11));
                    if ((int)c.V0 < 0) {
                        c.V0 = (uint)(short)a.ReadU16((uint)(c.A1 + 19));
                        if ((int)c.V0 < 0) {
                            goto NextTri;
                        }
                    }
                    c.V0 = (uint)(short)a.ReadU16((uint)(c.A1 + 3));
                }
                c.V1 = (uint)528482304;
                c.V1 = (uint)(short)a.ReadU16((uint)(c.V1 + 154));
                c.V0 = (uint)((uint)((int)c.V0 < (int)c.V1 ? 1 : 0));
                if (c.V0 == 0) {
                    c.V0 = (uint)(short)a.ReadU16((uint)(c.A1 + 11));
                    c.V0 = (uint)((uint)((int)c.V0 < (int)c.V1 ? 1 : 0));
                    if (c.V0 == 0) {
                        c.V0 = (uint)(short)a.ReadU16((uint)(c.A1 + 19));
                        c.V0 = (uint)((uint)((int)c.V0 < (int)c.V1 ? 1 : 0));
                        if (c.V0 == 0) {
                            goto NextTri;
                        }
                    }
                }
                // Rtpt leaves the three depths in GTE registers 17 to 19. They are stored at
                // SP+136, +140, +144 and clamped in place, last slot first, after the bias at
                // SP+192 is subtracted. With bias 100 and cap 4000, a depth of 50 becomes 0 and
                // 4500 becomes 4000.
                uint sz1=(uint)Gte.Read(17);
                a.WriteU32((uint)c.T9, (uint)sz1);
                uint sz2=(uint)Gte.Read(18);
                a.WriteU32((uint)(c.T9 + 4), (uint)sz2);
                uint sz3=(uint)Gte.Read(19);
                a.WriteU32((uint)(c.T9 + 8), (uint)sz3);
                c.S0 = (uint)2;
                c.V1 = (uint)(uint)((int)c.T9 + 8);
                while (true) {
    Interrupts.Poll(c, m);
                    c.V0 = (uint)a.ReadU32((uint)c.V1);
                    c.S7 = (uint)a.ReadU32((uint)(c.SP + 192));
                    c.V0 = (uint)((uint)((int)c.V0 - (int)c.S7));
                    if ((int)c.V0 >= 0) {
                        a.WriteU32((uint)c.V1, (uint)c.V0);
                    } else {
                        a.WriteU32((uint)c.V1, (uint)c.V0);
                        a.WriteU32((uint)c.V1, (uint)0);
                        goto TriDepthDone;
                    }
                    c.V0 = (uint)((uint)((int)c.S5 < (int)c.V0 ? 1 : 0));
                    if (c.V0 != 0) {
                        a.WriteU32((uint)c.V1, (uint)c.S5);
                    }
                    TriDepthDone:
                    c.S0 = (uint)(c.S0 - 1);
                    if ((int)c.S0 < 0) {
                        break;
                    }
                    c.V1 = (uint)(uint)((int)c.V1 - 4);
                }
                c.V1 = (uint)(uint)((int)c.V1 - 4);
                c.V1 = (uint)a.ReadU32((uint)(c.S3 + 4));
                // Each brightness is (record +4 factor * clamped depth) >> 16, shifted as unsigned
                // and capped at 255. With factor 4080 and depth 2048 this is 8355840 >> 16 = 127.
                // It is then XORed with the byte at S6+278, so a 255 there turns 127 into 128.
                c.V0 = (uint)a.ReadU32((uint)(c.SP + 136));
                long shade0 = (long)(int)c.V1 * (int)c.V0;
                c.LO = (uint)shade0;
                c.HI = (uint)(shade0 >> 32);
                c.S7 = (uint)c.LO;
                c.V1 = (uint)(int)c.S7 >> 16;
                c.V0 = (uint)((uint)((int)c.V1 < (int)256 ? 1 : 0));
                if (c.V0 == 0) {
                    c.V1 = 255;
                }
                c.A3 = (uint)a.ReadU8((uint)(c.S6 + 278));
                c.V0 = (uint)a.ReadU32((uint)(c.SP + 140));
                a.WriteU8((uint)(c.SP + 152), (byte)c.V1);
                c.T1 = (uint)(c.V1 ^ c.A3);
                a.WriteU8((uint)(c.SP + 152), (byte)c.T1);
                c.V1 = (uint)a.ReadU32((uint)(c.T4 + 4));
                long shade1 = (long)(int)c.V1 * (int)c.V0;
                c.LO = (uint)shade1;
                c.HI = (uint)(shade1 >> 32);
                c.S7 = (uint)c.LO;
                c.V1 = (uint)(int)c.S7 >> 16;
                c.V0 = (uint)((uint)((int)c.V1 < (int)256 ? 1 : 0));
                if (c.V0 != 0) {
                    c.A2 = (uint)(c.V1 ^ c.A3);
                } else {
                    c.A2 = (uint)(c.V1 ^ c.A3);
                    c.V1 = 255;
                    c.A2 = (uint)(c.V1 ^ c.A3);
                }
                a.WriteU8((uint)(c.SP + 153), (byte)c.A2);
                c.V1 = (uint)a.ReadU32((uint)(c.T5 + 4));
                c.V0 = (uint)a.ReadU32((uint)(c.SP + 144));
                long shade2 = (long)(int)c.V1 * (int)c.V0;
                c.LO = (uint)shade2;
                c.HI = (uint)(shade2 >> 32);
                c.S7 = (uint)c.LO;
                c.V1 = (uint)(int)c.S7 >> 16;
                c.V0 = (uint)((uint)((int)c.V1 < (int)256 ? 1 : 0));
                if (c.V0 != 0) {
                    c.V1 = (uint)(c.V1 ^ c.A3);
                } else {
                    c.V1 = (uint)(c.V1 ^ c.A3);
                    c.V1 = 255;
                    c.V1 = (uint)(c.V1 ^ c.A3);
                }
                // A triangle whose three XORed brightnesses are all zero is skipped without
                // writing colours or moving T3.
                c.V0 = (uint)(c.T1 & 255);
                if (c.V0 != 0) {
                    a.WriteU8((uint)(c.SP + 154), (byte)c.V1);
                } else {
                    a.WriteU8((uint)(c.SP + 154), (byte)c.V1);
                    c.V0 = (uint)(c.A2 & 255);
                    if (c.V0 != 0) {
                        c.V0 = (uint)(c.V1 & 255);
                    } else {
                        c.V0 = (uint)(c.V1 & 255);
                        if (c.V0 == 0) {
                            goto NextTri;
                        }
                    }
                }
                // Each vertex colour is its brightness ANDed bitwise with the selected colour's
                // bytes, not scaled: brightness 0x7F with a component of 0xC0 gives 0x40.
                c.V0 = (uint)a.ReadU8((uint)(c.SP + 152));
                c.V1 = (uint)a.ReadU8((uint)c.T0);
                c.V0 = (uint)(c.V0 & c.V1);
                a.WriteU8((uint)(c.A1 - 3), (byte)c.V0);
                c.V0 = (uint)a.ReadU8((uint)(c.SP + 152));
                c.V1 = (uint)a.ReadU8((uint)(c.T0 + 1));
                c.V0 = (uint)(c.V0 & c.V1);
                a.WriteU8((uint)(c.A1 - 2), (byte)c.V0);
                c.V0 = (uint)a.ReadU8((uint)(c.SP + 152));
                c.V1 = (uint)a.ReadU8((uint)(c.T0 + 2));
                c.V0 = (uint)(c.V0 & c.V1);
                a.WriteU8((uint)(c.A1 - 1), (byte)c.V0);
                c.V0 = (uint)a.ReadU8((uint)(c.SP + 153));
                c.V1 = (uint)a.ReadU8((uint)c.T0);
                c.V0 = (uint)(c.V0 & c.V1);
                a.WriteU8((uint)(c.A1 + 5), (byte)c.V0);
                c.V0 = (uint)a.ReadU8((uint)(c.SP + 153));
                c.V1 = (uint)a.ReadU8((uint)(c.T0 + 1));
                c.V0 = (uint)(c.V0 & c.V1);
                a.WriteU8((uint)(c.A1 + 6), (byte)c.V0);
                c.V0 = (uint)a.ReadU8((uint)(c.SP + 153));
                c.V1 = (uint)a.ReadU8((uint)(c.T0 + 2));
                c.V0 = (uint)(c.V0 & c.V1);
                a.WriteU8((uint)(c.A1 + 7), (byte)c.V0);
                c.V0 = (uint)a.ReadU8((uint)(c.SP + 154));
                c.V1 = (uint)a.ReadU8((uint)c.T0);
                c.V0 = (uint)(c.V0 & c.V1);
                a.WriteU8((uint)(c.A1 + 13), (byte)c.V0);
                c.V0 = (uint)a.ReadU8((uint)(c.SP + 154));
                c.V1 = (uint)a.ReadU8((uint)(c.T0 + 1));
                c.V0 = (uint)(c.V0 & c.V1);
                a.WriteU8((uint)(c.A1 + 14), (byte)c.V0);
                c.V0 = (uint)a.ReadU8((uint)(c.SP + 154));
                c.V1 = (uint)a.ReadU8((uint)(c.T0 + 2));
                c.V0 = (uint)(c.V0 & c.V1);
                a.WriteU8((uint)(c.A1 + 15), (byte)c.V0);
                // Links the packet at the head of slot A0 in the table pointed to by word +156.
                // The packet's low 24 bits take the slot's old link, and the slot's low 24 bits
                // take the packet address, each keeping its own top byte. A packet added later to
                // a slot is therefore ahead of earlier ones in that list.
                c.V0 = (uint)528482304;
                c.V0 = (uint)a.ReadU32((uint)(c.V0 + 156));
                c.A0 = (uint)(c.A0 << 2);
                c.A0 = (uint)(c.A0 + c.V0);
                c.V0 = (uint)a.ReadU32((uint)c.T3);
                c.V1 = (uint)a.ReadU32((uint)c.A0);
                c.V0 = (uint)(c.V0 & c.FP);
                c.V1 = (uint)(c.V1 & c.S1);
                c.V0 = (uint)(c.V0 | c.V1);
                c.V1 = (uint)(c.T3 & c.S1);
                a.WriteU32((uint)c.T3, (uint)c.V0);
                c.V0 = (uint)a.ReadU32((uint)c.A0);
                // Only a kept triangle moves T3 and A1 by 28 and gets its header bytes, 6 at +3
                // and 50 at +7.
                c.T3 = (uint)(uint)((int)c.T3 + 28);
                c.V0 = (uint)(c.V0 & c.FP);
                c.V0 = (uint)(c.V0 | c.V1);
                a.WriteU32((uint)c.A0, (uint)c.V0);
                c.V0 = 6;
                a.WriteU8((uint)(c.A1 - 4), (byte)c.V0);
                c.V0 = 50;
                a.WriteU8((uint)c.A1, (byte)c.V0);
                c.A1 = (uint)(uint)((int)c.A1 + 28);
                NextTri:
                c.T6 = (uint)(uint)((int)c.T6 + 16);
                c.T7 = (uint)(uint)((int)c.T7 + 16);
                c.V0 = (uint)(c.S4 - 1);
                c.S4 = (uint)c.V0;
                c.V0 = (uint)(c.V0 << 16);
                ulong tmp12=(uint)((int)c.V0 >> 16);c.V0=(uint)tmp12;
                c.S7 = (uint)4294967295;
                if (c.V0 == c.S7) {
                    break;
                }
                c.S2 = (uint)(c.S2 + 4);
            }
            c.S2 = (uint)(c.S2 + 4);
            // T2 takes the new cursor, so the next block's packets follow this block's.
            c.T2 = (uint)c.T3;
            continue;
            // Quad blocks repeat the triangle steps with 20-byte records, 36-byte packets, four
            // indices at T7+0, +2, +4, +6, and A2 in the role of A1.
            QuadBlock:
            c.V0 = (uint)((int)c.V0 >> 16);
            c.T8 = (uint)(c.T8 - c.V0);
            c.V0 = (uint)(c.A0 - 1);
            c.S4 = (uint)c.V0;
            c.V0 = (uint)(c.V0 << 16);
            ulong tmp13=(uint)((int)c.V0 >> 16);c.V0=(uint)tmp13;
            c.S7 = (uint)4294967295;
            if (c.V0 == c.S7) {
                c.T3 = (uint)c.T2;
            } else {
                c.T3 = (uint)c.T2;
                // The count of 0 case mirrors the triangle path and leaves T3 equal to T2.
                c.T6 = (uint)(uint)((int)c.T7 + 6);
                c.A2 = (uint)(uint)((int)c.T2 + 7);
                while (true) {
    Interrupts.Poll(c, m);
                    c.V0 = (uint)a.ReadU16((uint)c.T7);
                    c.A1 = (uint)a.ReadU32((uint)(c.S6 + 20));
                    c.V1 = (uint)a.ReadU16((uint)(c.T6 - 4));
                    c.A0 = (uint)a.ReadU16((uint)(c.T6 - 2));
                    c.V0 = (uint)(c.V0 << 4);
                    c.S3 = (uint)(uint)((int)c.A1 + (int)c.V0);
                    c.V1 = (uint)(c.V1 << 4);
                    c.T4 = (uint)(uint)((int)c.A1 + (int)c.V1);
                    c.A0 = (uint)(c.A0 << 4);
                    c.T5 = (uint)(uint)((int)c.A1 + (int)c.A0);
                    // Rtpt projects the vertices at indices +0, +2 and +6, with A1 reused as the
                    // address of the +6 vertex. The +4 vertex, in T5, is projected on its own by
                    // Rtps.
                    c.A0 = (uint)(uint)((int)c.S3 + 8);
                    c.V0 = (uint)a.ReadU16((uint)c.T6);
                    c.V1 = (uint)(uint)((int)c.T4 + 8);
                    c.V0 = (uint)(c.V0 << 4);
                    c.A1 = (uint)(uint)((int)c.A1 + (int)c.V0);
                    c.V0 = (uint)(uint)((int)c.A1 + 8);
                    uint vxy0=(uint)a.ReadU32((uint)c.A0);
                    Gte.Write(0, vxy0);
                    uint vz0=(uint)a.ReadU32((uint)(c.A0 + 4));
                    Gte.Write(1, vz0);
                    uint vxy1=(uint)a.ReadU32((uint)c.V1);
                    Gte.Write(2, vxy1);
                    uint vz1=(uint)a.ReadU32((uint)(c.V1 + 4));
                    Gte.Write(3, vz1);
                    uint vxy2=(uint)a.ReadU32((uint)c.V0);
                    Gte.Write(4, vxy2);
                    uint vz2=(uint)a.ReadU32((uint)(c.V0 + 4));
                    Gte.Write(5, vz2);
                    Gte.Rtpt(12, false);
                    c.V1 = (uint)a.ReadU32((uint)c.S2);
                    c.V0 = 1;
                    if (c.V1 != c.V0) {
                        c.A0 = 2;
                    } else {
                        c.A0 = 2;
                        c.A0 = (uint)c.V0;
                        c.T0 = (uint)(uint)((int)c.S6 + 268);
                        goto QuadColourSelected;
                    }
                    c.T0 = (uint)(uint)((int)c.S6 + 272);
                    QuadColourSelected:
                    uint sxy0=(uint)Gte.Read(12);
                    a.WriteU32((uint)(c.T3 + 8), (uint)sxy0);
                    uint sxy1=(uint)Gte.Read(13);
                    a.WriteU32((uint)(c.T3 + 16), (uint)sxy1);
                    uint sxy2=(uint)Gte.Read(14);
                    a.WriteU32((uint)(c.T3 + 24), (uint)sxy2);
                    c.V0 = (uint)(uint)((int)c.T5 + 8);
                    uint vxy3=(uint)a.ReadU32((uint)c.V0);
                    Gte.Write(0, vxy3);
                    uint vz3=(uint)a.ReadU32((uint)(c.V0 + 4));
                    Gte.Write(1, vz3);
                    Gte.Rtps(12, false);
                    c.V0 = (uint)(uint)((int)c.T3 + 32);
                    uint sxy3=(uint)Gte.Read(14);
                    a.WriteU32((uint)c.V0, (uint)sxy3);
                    // After Rtps, registers 16 to 19 hold the four depths in the same order as the
                    // packet positions. They go to SP+136..+148.
                    uint sz0=(uint)Gte.Read(16);
                    a.WriteU32((uint)c.T9, (uint)sz0);
                    uint sz1=(uint)Gte.Read(17);
                    a.WriteU32((uint)(c.T9 + 4), (uint)sz1);
                    uint sz2=(uint)Gte.Read(18);
                    a.WriteU32((uint)(c.T9 + 8), (uint)sz2);
                    uint sz3=(uint)Gte.Read(19);
                    a.WriteU32((uint)(c.T9 + 12), (uint)sz3);
                    // Culling works as for triangles but over four values: x halves at +8, +16,
                    // +24, +32, then y halves at +10, +18, +26, +34. A quad is dropped only when
                    // all four lie on the same outside side.
                    c.V0 = (uint)(short)a.ReadU16((uint)(c.A2 + 1));
                    if ((int)c.V0 < 0) {
                        c.V0 = (uint)(short)a.ReadU16((uint)(c.A2 + 9));
                        if ((int)c.V0 < 0) {
                            c.V0 = (uint)(short)a.ReadU16((uint)(c.A2 + 17));
                            if ((int)c.V0 < 0) {
                                c.V0 = (uint)(short)a.ReadU16((uint)(c.A2 + 25));
                                if ((int)c.V0 < 0) {
                                    goto NextQuad;
                                }
                            }
                        }
                        c.V0 = (uint)(short)a.ReadU16((uint)(c.A2 + 1));
                    }
                    c.V1 = (uint)528482304;
                    c.V1 = (uint)(short)a.ReadU16((uint)(c.V1 + 152));
                    c.V0 = (uint)((uint)((int)c.V0 < (int)c.V1 ? 1 : 0));
                    if (c.V0 == 0) {
                        c.V0 = (uint)(short)a.ReadU16((uint)(c.A2 + 9));
                        c.V0 = (uint)((uint)((int)c.V0 < (int)c.V1 ? 1 : 0));
                        if (c.V0 == 0) {
                            c.V0 = (uint)(short)a.ReadU16((uint)(c.A2 + 17));
                            c.V0 = (uint)((uint)((int)c.V0 < (int)c.V1 ? 1 : 0));
                            if (c.V0 == 0) {
                                c.V0 = (uint)(short)a.ReadU16((uint)(c.A2 + 25));
                                c.V0 = (uint)((uint)((int)c.V0 < (int)c.V1 ? 1 : 0));
                                if (c.V0 == 0) {
                                    goto NextQuad;
                                }
                            }
                        }
                    }
                    c.V0 = (uint)(short)a.ReadU16((uint)(c.A2 + 3));
                    if ((int)c.V0 < 0) {
                        c.V0 = (uint)(short)a.ReadU16((uint)(c.A2 + 11));
                        if ((int)c.V0 < 0) {
                            c.V0 = (uint)(short)a.ReadU16((uint)(c.A2 + 19));
                            if ((int)c.V0 < 0) {
                                c.V0 = (uint)(short)a.ReadU16((uint)(c.A2 + 27));
                                if ((int)c.V0 < 0) {
                                    goto NextQuad;
                                }
                            }
                        }
                        c.V0 = (uint)(short)a.ReadU16((uint)(c.A2 + 3));
                    }
                    c.V1 = (uint)528482304;
                    c.V1 = (uint)(short)a.ReadU16((uint)(c.V1 + 154));
                    c.V0 = (uint)((uint)((int)c.V0 < (int)c.V1 ? 1 : 0));
                    if (c.V0 != 0) {
                        c.S0 = (uint)3;
                    } else {
                        c.S0 = (uint)3;
                        c.V0 = (uint)(short)a.ReadU16((uint)(c.A2 + 11));
                        c.V0 = (uint)((uint)((int)c.V0 < (int)c.V1 ? 1 : 0));
                        if (c.V0 == 0) {
                            c.V0 = (uint)(short)a.ReadU16((uint)(c.A2 + 19));
                            c.V0 = (uint)((uint)((int)c.V0 < (int)c.V1 ? 1 : 0));
                            if (c.V0 == 0) {
                                c.V0 = (uint)(short)a.ReadU16((uint)(c.A2 + 27));
                                c.V0 = (uint)((uint)((int)c.V0 < (int)c.V1 ? 1 : 0));
                                if (c.V0 == 0) {
                                    goto NextQuad;
                                }
                            }
                        }
                    }
                    // The four depths are clamped last first, in the same way as the triangle
                    // path.
                    c.V1 = (uint)(uint)((int)c.T9 + 12);
                    while (true) {
    Interrupts.Poll(c, m);
                        c.V0 = (uint)a.ReadU32((uint)c.V1);
                        c.S7 = (uint)a.ReadU32((uint)(c.SP + 192));
                        c.V0 = (uint)((uint)((int)c.V0 - (int)c.S7));
                        if ((int)c.V0 >= 0) {
                            a.WriteU32((uint)c.V1, (uint)c.V0);
                        } else {
                            a.WriteU32((uint)c.V1, (uint)c.V0);
                            a.WriteU32((uint)c.V1, (uint)0);
                            goto QuadDepthDone;
                        }
                        c.V0 = (uint)((uint)((int)c.S5 < (int)c.V0 ? 1 : 0));
                        if (c.V0 != 0) {
                            a.WriteU32((uint)c.V1, (uint)c.S5);
                        }
                        QuadDepthDone:
                        c.S0 = (uint)(c.S0 - 1);
                        if ((int)c.S0 < 0) {
                            break;
                        }
                        c.V1 = (uint)(uint)((int)c.V1 - 4);
                    }
                    c.V1 = (uint)(uint)((int)c.V1 - 4);
                    // Brightness follows the triangle path. The four results go to SP+152..+155
                    // from the vertices at S3, T4, A1 and T5, matching the packet order.
                    c.V1 = (uint)a.ReadU32((uint)(c.S3 + 4));
                    c.V0 = (uint)a.ReadU32((uint)(c.SP + 136));
                    long shade0 = (long)(int)c.V1 * (int)c.V0;
                    c.LO = (uint)shade0;
                    c.HI = (uint)(shade0 >> 32);
                    c.S7 = (uint)c.LO;
                    c.V1 = (uint)(int)c.S7 >> 16;
                    c.V0 = (uint)((uint)((int)c.V1 < (int)256 ? 1 : 0));
                    if (c.V0 == 0) {
                        c.V1 = 255;
                    }
                    c.A3 = (uint)a.ReadU8((uint)(c.S6 + 278));
                    c.V0 = (uint)a.ReadU32((uint)(c.SP + 140));
                    a.WriteU8((uint)(c.SP + 152), (byte)c.V1);
                    // T2 is borrowed here for the first XORed brightness, and A1 for the third.
                    // BlockDone resets T2 from T3, so the cursor survives.
                    c.T2 = (uint)(c.V1 ^ c.A3);
                    a.WriteU8((uint)(c.SP + 152), (byte)c.T2);
                    c.V1 = (uint)a.ReadU32((uint)(c.T4 + 4));
                    long shade1 = (long)(int)c.V1 * (int)c.V0;
                    c.LO = (uint)shade1;
                    c.HI = (uint)(shade1 >> 32);
                    c.S7 = (uint)c.LO;
                    c.V1 = (uint)(int)c.S7 >> 16;
                    c.V0 = (uint)((uint)((int)c.V1 < (int)256 ? 1 : 0));
                    if (c.V0 != 0) {
                        c.T1 = (uint)(c.V1 ^ c.A3);
                    } else {
                        c.T1 = (uint)(c.V1 ^ c.A3);
                        c.V1 = 255;
                        c.T1 = (uint)(c.V1 ^ c.A3);
                    }
                    a.WriteU8((uint)(c.SP + 153), (byte)c.T1);
                    c.V1 = (uint)a.ReadU32((uint)(c.A1 + 4));
                    c.V0 = (uint)a.ReadU32((uint)(c.SP + 144));
                    long shade2 = (long)(int)c.V1 * (int)c.V0;
                    c.LO = (uint)shade2;
                    c.HI = (uint)(shade2 >> 32);
                    c.S7 = (uint)c.LO;
                    c.V1 = (uint)(int)c.S7 >> 16;
                    c.V0 = (uint)((uint)((int)c.V1 < (int)256 ? 1 : 0));
                    if (c.V0 != 0) {
                        c.A1 = (uint)(c.V1 ^ c.A3);
                    } else {
                        c.A1 = (uint)(c.V1 ^ c.A3);
                        c.V1 = 255;
                        c.A1 = (uint)(c.V1 ^ c.A3);
                    }
                    a.WriteU8((uint)(c.SP + 154), (byte)c.A1);
                    c.V1 = (uint)a.ReadU32((uint)(c.T5 + 4));
                    c.V0 = (uint)a.ReadU32((uint)(c.SP + 148));
                    long shade3 = (long)(int)c.V1 * (int)c.V0;
                    c.LO = (uint)shade3;
                    c.HI = (uint)(shade3 >> 32);
                    c.S7 = (uint)c.LO;
                    c.V1 = (uint)(int)c.S7 >> 16;
                    c.V0 = (uint)((uint)((int)c.V1 < (int)256 ? 1 : 0));
                    if (c.V0 != 0) {
                        c.V1 = (uint)(c.V1 ^ c.A3);
                    } else {
                        c.V1 = (uint)(c.V1 ^ c.A3);
                        c.V1 = 255;
                        c.V1 = (uint)(c.V1 ^ c.A3);
                    }
                    // A quad is skipped only when all four XORed brightnesses are zero.
                    c.V0 = (uint)(c.T2 & 255);
                    if (c.V0 != 0) {
                        a.WriteU8((uint)(c.SP + 155), (byte)c.V1);
                    } else {
                        a.WriteU8((uint)(c.SP + 155), (byte)c.V1);
                        c.V0 = (uint)(c.T1 & 255);
                        if (c.V0 != 0) {
                            c.V0 = (uint)(c.A1 & 255);
                        } else {
                            c.V0 = (uint)(c.A1 & 255);
                            if (c.V0 != 0) {
                                c.V0 = (uint)(c.V1 & 255);
                            } else {
                                c.V0 = (uint)(c.V1 & 255);
                                if (c.V0 == 0) {
                                    goto NextQuad;
                                }
                            }
                        }
                    }
                    // The four colours go to packet bytes +4..+6, +12..+14, +20..+22 and +28..+30,
                    // each ANDed with the selected colour.
                    c.V0 = (uint)a.ReadU8((uint)(c.SP + 152));
                    c.V1 = (uint)a.ReadU8((uint)c.T0);
                    c.V0 = (uint)(c.V0 & c.V1);
                    a.WriteU8((uint)(c.A2 - 3), (byte)c.V0);
                    c.V0 = (uint)a.ReadU8((uint)(c.SP + 152));
                    c.V1 = (uint)a.ReadU8((uint)(c.T0 + 1));
                    c.V0 = (uint)(c.V0 & c.V1);
                    a.WriteU8((uint)(c.A2 - 2), (byte)c.V0);
                    c.V0 = (uint)a.ReadU8((uint)(c.SP + 152));
                    c.V1 = (uint)a.ReadU8((uint)(c.T0 + 2));
                    c.V0 = (uint)(c.V0 & c.V1);
                    a.WriteU8((uint)(c.A2 - 1), (byte)c.V0);
                    c.V0 = (uint)a.ReadU8((uint)(c.SP + 153));
                    c.V1 = (uint)a.ReadU8((uint)c.T0);
                    c.V0 = (uint)(c.V0 & c.V1);
                    a.WriteU8((uint)(c.A2 + 5), (byte)c.V0);
                    c.V0 = (uint)a.ReadU8((uint)(c.SP + 153));
                    c.V1 = (uint)a.ReadU8((uint)(c.T0 + 1));
                    c.V0 = (uint)(c.V0 & c.V1);
                    a.WriteU8((uint)(c.A2 + 6), (byte)c.V0);
                    c.V0 = (uint)a.ReadU8((uint)(c.SP + 153));
                    c.V1 = (uint)a.ReadU8((uint)(c.T0 + 2));
                    c.V0 = (uint)(c.V0 & c.V1);
                    a.WriteU8((uint)(c.A2 + 7), (byte)c.V0);
                    c.V0 = (uint)a.ReadU8((uint)(c.SP + 154));
                    c.V1 = (uint)a.ReadU8((uint)c.T0);
                    c.V0 = (uint)(c.V0 & c.V1);
                    a.WriteU8((uint)(c.A2 + 13), (byte)c.V0);
                    c.V0 = (uint)a.ReadU8((uint)(c.SP + 154));
                    c.V1 = (uint)a.ReadU8((uint)(c.T0 + 1));
                    c.V0 = (uint)(c.V0 & c.V1);
                    a.WriteU8((uint)(c.A2 + 14), (byte)c.V0);
                    c.V0 = (uint)a.ReadU8((uint)(c.SP + 154));
                    c.V1 = (uint)a.ReadU8((uint)(c.T0 + 2));
                    c.V0 = (uint)(c.V0 & c.V1);
                    a.WriteU8((uint)(c.A2 + 15), (byte)c.V0);
                    c.V0 = (uint)a.ReadU8((uint)(c.SP + 155));
                    c.V1 = (uint)a.ReadU8((uint)c.T0);
                    c.V0 = (uint)(c.V0 & c.V1);
                    a.WriteU8((uint)(c.A2 + 21), (byte)c.V0);
                    c.V0 = (uint)a.ReadU8((uint)(c.SP + 155));
                    c.V1 = (uint)a.ReadU8((uint)(c.T0 + 1));
                    c.V0 = (uint)(c.V0 & c.V1);
                    a.WriteU8((uint)(c.A2 + 22), (byte)c.V0);
                    c.V0 = (uint)a.ReadU8((uint)(c.SP + 155));
                    c.V1 = (uint)a.ReadU8((uint)(c.T0 + 2));
                    c.V0 = (uint)(c.V0 & c.V1);
                    a.WriteU8((uint)(c.A2 + 23), (byte)c.V0);
                    // Linking works the same way as for triangles: A0 again selects slot 1 or 2.
                    c.V0 = (uint)528482304;
                    c.V0 = (uint)a.ReadU32((uint)(c.V0 + 156));
                    c.A0 = (uint)(c.A0 << 2);
                    c.A0 = (uint)(c.A0 + c.V0);
                    c.V0 = (uint)a.ReadU32((uint)c.T3);
                    c.V1 = (uint)a.ReadU32((uint)c.A0);
                    c.V0 = (uint)(c.V0 & c.FP);
                    c.V1 = (uint)(c.V1 & c.S1);
                    c.V0 = (uint)(c.V0 | c.V1);
                    c.V1 = (uint)(c.T3 & c.S1);
                    a.WriteU32((uint)c.T3, (uint)c.V0);
                    c.V0 = (uint)a.ReadU32((uint)c.A0);
                    // A kept quad moves T3 and A2 by 36 and gets header bytes 8 at +3 and 58 at
                    // +7.
                    c.T3 = (uint)(uint)((int)c.T3 + 36);
                    c.V0 = (uint)(c.V0 & c.FP);
                    c.V0 = (uint)(c.V0 | c.V1);
                    a.WriteU32((uint)c.A0, (uint)c.V0);
                    c.V0 = 8;
                    a.WriteU8((uint)(c.A2 - 4), (byte)c.V0);
                    c.V0 = 58;
                    a.WriteU8((uint)c.A2, (byte)c.V0);
                    c.A2 = (uint)(uint)((int)c.A2 + 36);
                    // Quad records are 20 bytes, and S2 again moves one flag word per quad, culled
                    // ones included.
                    NextQuad:
                    c.T6 = (uint)(uint)((int)c.T6 + 20);
                    c.T7 = (uint)(uint)((int)c.T7 + 20);
                    c.V0 = (uint)(c.S4 - 1);
                    c.S4 = (uint)c.V0;
                    c.V0 = (uint)(c.V0 << 16);
                    ulong tmp14=(uint)((int)c.V0 >> 16);c.V0=(uint)tmp14;
                    c.S7 = (uint)4294967295;
                    if (c.V0 == c.S7) {
                        break;
                    }
                    c.S2 = (uint)(c.S2 + 4);
                }
                c.S2 = (uint)(c.S2 + 4);
            }
            // Both block paths, including a count of 0, leave the cursor in T3, and T2 takes it
            // here.
            BlockDone:
            c.T2 = (uint)c.T3;
        } while (c.T8!=0);
    }
    // Writes the final cursor back to word +16. Then it links two more records at the heads of
    // slots 1 and 2, the table words at +4 and +8, so they precede every packet added to those
    // slots above.
    c.T0 = (uint)16711680;
    c.T0 = (uint)(c.T0 | 65535);
    c.A2 = (uint)2148466688;
    c.A2 = (uint)(uint)((int)c.A2 + 4084);
    c.A0 = (uint)528482304;
    c.A0 = (uint)a.ReadU32((uint)(c.A0 + 4));
    c.A3 = (uint)528482304;
    c.A3 = (uint)a.ReadU32((uint)(c.A3 + 156));
    c.T1 = (uint)4278190080;
    c.At = (uint)528482304;
    a.WriteU32((uint)(c.At + 16), (uint)c.T2);
    // The word at +4 of the area times 32 selects the first record at base + 4084, and the second
    // record is 64 bytes after it. For example, a value of 1 gives records at +4116 and +4180.
    c.A0 = (uint)(c.A0 << 5);
    c.A1 = (uint)(uint)((int)c.A0 + (int)c.A2);
    c.A2 = (uint)(uint)((int)c.A2 + 64);
    c.A0 = (uint)(uint)((int)c.A0 + (int)c.A2);
    c.V1 = (uint)a.ReadU32((uint)c.A1);
    c.V0 = (uint)a.ReadU32((uint)(c.A3 + 4));
    c.V1 = (uint)(c.V1 & c.T1);
    c.V0 = (uint)(c.V0 & c.T0);
    c.V1 = (uint)(c.V1 | c.V0);
    a.WriteU32((uint)c.A1, (uint)c.V1);
    c.V0 = (uint)a.ReadU32((uint)(c.A3 + 4));
    c.A1 = (uint)(c.A1 & c.T0);
    c.V0 = (uint)(c.V0 & c.T1);
    c.V0 = (uint)(c.V0 | c.A1);
    a.WriteU32((uint)(c.A3 + 4), (uint)c.V0);
    c.V1 = (uint)a.ReadU32((uint)c.A0);
    c.V0 = (uint)a.ReadU32((uint)(c.A3 + 8));
    c.V1 = (uint)(c.V1 & c.T1);
    c.V0 = (uint)(c.V0 & c.T0);
    c.V1 = (uint)(c.V1 | c.V0);
    a.WriteU32((uint)c.A0, (uint)c.V1);
    c.V0 = (uint)a.ReadU32((uint)(c.A3 + 8));
    c.A0 = (uint)(c.A0 & c.T0);
    c.V0 = (uint)(c.V0 & c.T1);
    c.V0 = (uint)(c.V0 | c.A0);
    a.WriteU32((uint)(c.A3 + 8), (uint)c.V0);
    // Reloads RA, FP and S7 down to S0 from SP+236..+200, then pops the 240-byte frame, so the
    // caller gets back the S registers this method used as scratch.
    c.RA = (uint)a.ReadU32((uint)(c.SP + 236));
    c.FP = (uint)a.ReadU32((uint)(c.SP + 232));
    c.S7 = (uint)a.ReadU32((uint)(c.SP + 228));
    c.S6 = (uint)a.ReadU32((uint)(c.SP + 224));
    c.S5 = (uint)a.ReadU32((uint)(c.SP + 220));
    c.S4 = (uint)a.ReadU32((uint)(c.SP + 216));
    c.S3 = (uint)a.ReadU32((uint)(c.SP + 212));
    c.S2 = (uint)a.ReadU32((uint)(c.SP + 208));
    c.S1 = (uint)a.ReadU32((uint)(c.SP + 204));
    c.S0 = (uint)a.ReadU32((uint)(c.SP + 200));
    c.SP = (uint)(c.SP + 240);
}
}
