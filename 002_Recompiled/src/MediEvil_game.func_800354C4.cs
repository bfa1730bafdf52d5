/*
 * Tests a point against an axis-aligned box held in an object record and fills a contact record,
 * working on context registers and shared memory. A0 points to three signed halfwords (the point),
 * A1 to a second point, A2 to the object record (half-extents at +34/+36/+38, position at
 * +20/+24/+28), and A3 to the output record, or 0 to use one inside a container found through
 * address 528482304. A point inside the box is first pushed one unit past its nearest face. The
 * segment from that point to the A1 point is then clipped against the six faces, which yields a
 * hit point, an offset point and a normal scaled by 4096; func_800A8948 processes each of them
 * before they are written out with the object position added. With a container, a passing face may
 * fill one of two container slots, or func_80034654 may supply a second object for one more pass;
 * the return value in V0 is 3, 2 or 0.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;
namespace Recompiled {
    public static partial class MediEvil_game {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800354C4(CpuContext c, IMemory m) {
            // Argument roles depend on later use: S1 takes the point (A0), S0 the object record
            // (A2) and S5 the output record (A3). A1 is read in place until the end of the first
            // pass, so nothing may overwrite A1 before the projection step.
            PSMemory mem = (PSMemory)(m);
            // The 80-byte frame keeps the saved S0–S7, FP and RA at SP+40..76. SP+16 holds the
            // container pointer or 0, SP+20 holds the pass counter, SP+24 holds the chosen face
            // index, and SP+32/36 hold T4/T5 across calls.
            c.SP -= 80;
            // The callee-saved registers are stored before reuse so the shared epilogue can
            // restore them on every exit that reaches it.
            mem.WriteU32(c.SP + 44, c.S1);
            c.S1 = c.A0;
            mem.WriteU32(c.SP + 40, c.S0);
            c.S0 = c.A2;
            mem.WriteU32(c.SP + 60, c.S5);
            c.S5 = c.A3;
            mem.WriteU32(c.SP + 76, c.RA);
            mem.WriteU32(c.SP + 72, c.FP);
            mem.WriteU32(c.SP + 68, c.S7);
            mem.WriteU32(c.SP + 64, c.S6);
            mem.WriteU32(c.SP + 56, c.S4);
            mem.WriteU32(c.SP + 52, c.S3);
            mem.WriteU32(c.SP + 48, c.S2);
            // A nonzero A3 means the caller supplies the output record: the container slot logic
            // and the second pass are both disabled because SP+16 stays 0.
            if (c.S5 != 0) {
                mem.WriteU32(c.SP + 24, 0);
            }
            else {
                // The face index starts at 0, so face −X is chosen when no later candidate is
                // strictly smaller.
                mem.WriteU32(c.SP + 24, 0);
                c.V0 = 528482304;
                // This follows two pointers, first the word at 528482304+164 and then the word at
                // +124 of that record. The result is the container, whose output record starts 8
                // bytes in.
                c.V0 = mem.ReadU32(c.V0 + 164);
                c.V0 = mem.ReadU32(c.V0 + 124);
                c.A0 = 1;
                c.S5 = c.V0 + 8;
                c.V1 = c.V0 + 4;
                // A nonzero SP+16 enables the slot store after the normal test and the
                // func_80034654 second pass further down.
                mem.WriteU32(c.SP + 16, c.V0);
                // This scans two container slots, first at container+56 (V1 = container+4) and
                // then at container+52. A0 counts down from 1, so the loop runs at most twice.
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32(c.V1 + 52);
                    // The object is already stored in a slot, so no further work is done and the
                    // method returns 3.
                    if (c.V0 == c.S0) {
                        c.A0 -= 1;
                        goto L_ReturnThree;
                    }
                    c.A0 -= 1;
                    if ((int)(c.A0) < 0) break;
                    c.V1 -= 4;
                }
                c.V1 -= 4;
                // The pass counter starts at zero. Its value later decides whether a slot store
                // returns 2 (first pass) or 0.
                mem.WriteU32(c.SP + 20, 0);
                goto L_Setup;
            }
            // With a caller-supplied record there is no container, so the later tests on SP+16
            // skip the slot store and the second pass.
            mem.WriteU32(c.SP + 16, 0);
            mem.WriteU32(c.SP + 20, 0);
L_Setup:
            c.T5 = 2148466688;
            c.S7 = c.T5 - 7512;
            c.T4 = 2148466688;
            c.S6 = c.T4 - 7544;
            c.T6 = 2148466688;
            c.FP = c.T6 - 7528;
            // Each pass handles one point/object pair. The second pass runs only with a container
            // and uses the func_80034654 result, with the point rebuilt at a fixed vector.
            while (true) {
                Interrupts.Poll(c, m);
                // The shift pair sign-extends the halfword, and xor/subtract with its sign mask
                // gives the absolute value. For example, −3 gives mask −1, −3 xor −1 = 2, and 2 −
                // (−1) = 3.
                c.V0 = mem.ReadU16(c.S1);
                c.A2 = mem.ReadU16(c.S0 + 34);
                c.V0 <<= 16;
                c.T1 = (uint)((int)(c.V0) >> 16);
                c.V0 = (uint)((int)(c.V0) >> 31);
                c.V1 = c.T1 ^ c.V0;
                c.V1 -= c.V0;
                // The extent is read unsigned, so it is compared as 0..65535. The point counts as
                // inside on this axis when |x| ≤ extent; the Y and Z checks are reached only if X
                // passes.
                c.V1 = ((int)(c.A2) < (int)(c.V1)) ? 1U : 0U;
                if (c.V1 == 0) {
                    c.V0 = mem.ReadU16(c.S1 + 2);
                    c.A3 = mem.ReadU16(c.S0 + 36);
                    c.V0 <<= 16;
                    c.T2 = (uint)((int)(c.V0) >> 16);
                    c.V0 = (uint)((int)(c.V0) >> 31);
                    c.V1 = c.T2 ^ c.V0;
                    c.V1 -= c.V0;
                    c.V1 = ((int)(c.A3) < (int)(c.V1)) ? 1U : 0U;
                    if (c.V1 == 0) {
                        c.V0 = mem.ReadU16(c.S1 + 4);
                        c.T0 = mem.ReadU16(c.S0 + 38);
                        c.V0 <<= 16;
                        c.T3 = (uint)((int)(c.V0) >> 16);
                        c.V0 = (uint)((int)(c.V0) >> 31);
                        c.V1 = c.T3 ^ c.V0;
                        c.V1 -= c.V0;
                        c.V1 = ((int)(c.T0) < (int)(c.V1)) ? 1U : 0U;
                        if (c.V1 != 0) {
                            // At least one axis is outside the box, so the point is left unchanged
                            // and control goes on to the segment clipping.
                            c.A0 = 2147418112;
                        }
                        else {
                            // The point is inside on all three axes. A0 starts at 0x7FFFFFFF and
                            // keeps the smallest distance to a face; SP+24 records which face it
                            // belongs to: 0 −X, 1 +X, 2 −Y, 3 +Y, 4 −Z, 5 +Z.
                            c.A0 = 2147418112;
                            c.A0 |= 65535;
                            // Worked example with the point (10, −3, 50) and extents (20, 20, 60).
                            // The distances are 30, 10, 17, 23, 110 and 10. Each comparison is
                            // strict, so +X (index 1) keeps its 10 over +Z's equal 10. The point
                            // then becomes (21, −3, 50).
                            c.V1 = c.T1 + c.A2;
                            c.V0 = (c.V1 < c.A0) ? 1U : 0U;
                            if (c.V0 != 0) {
                                c.A0 = c.V1;
                                mem.WriteU32(c.SP + 24, 0);
                            }
                            c.V1 = c.A2 - c.T1;
                            c.V0 = (c.V1 < c.A0) ? 1U : 0U;
                            if (c.V0 == 0) {
                                c.T6 = 1;
                            }
                            else {
                                c.T6 = 1;
                                c.A0 = c.V1;
                                mem.WriteU32(c.SP + 24, c.T6);
                            }
                            c.V1 = c.T2 + c.A3;
                            c.V0 = (c.V1 < c.A0) ? 1U : 0U;
                            if (c.V0 == 0) {
                                c.T6 = 2;
                            }
                            else {
                                c.T6 = 2;
                                c.A0 = c.V1;
                                mem.WriteU32(c.SP + 24, c.T6);
                            }
                            c.V1 = c.A3 - c.T2;
                            c.V0 = (c.V1 < c.A0) ? 1U : 0U;
                            if (c.V0 == 0) {
                                c.T6 = 3;
                            }
                            else {
                                c.T6 = 3;
                                c.A0 = c.V1;
                                mem.WriteU32(c.SP + 24, c.T6);
                            }
                            c.V1 = c.T3 + c.T0;
                            c.V0 = (c.V1 < c.A0) ? 1U : 0U;
                            if (c.V0 == 0) {
                                c.T6 = 4;
                            }
                            else {
                                c.T6 = 4;
                                c.A0 = c.V1;
                                mem.WriteU32(c.SP + 24, c.T6);
                            }
                            // The last candidate only updates the index, because no later distance
                            // is compared against A0.
                            c.V1 = c.T0 - c.T3;
                            c.V0 = (c.V1 < c.A0) ? 1U : 0U;
                            if (c.V0 == 0) {
                                c.T6 = 5;
                            }
                            else {
                                c.T6 = 5;
                                mem.WriteU32(c.SP + 24, c.T6);
                            }
                            c.T6 = mem.ReadU32(c.SP + 24);
                            // The index is always below 6, so the table branch is the one taken.
                            c.V0 = (c.T6 < 6U) ? 1U : 0U;
                            if (c.V0 == 0) {
                                c.V0 = 2148270080;
                            }
                            else {
                                // A word is read from the table at 2148270080+22424 at offset
                                // index×4, and the switch maps that stored address to one of the
                                // six face cases.
                                c.V0 = 2148270080;
                                c.V0 += 22424;
                                c.V1 = c.T6 << 2;
                                c.V1 += c.V0;
                                c.V0 = mem.ReadU32(c.V1);
                                switch (c.V0) {
                                    case 0x8003569C: goto L_CaseNegX;
                                    case 0x800356B0: goto L_CasePosX;
                                    case 0x800356C4: goto L_CaseNegY;
                                    case 0x800356D8: goto L_CasePosY;
                                    case 0x800356EC: goto L_CaseNegZ;
                                    case 0x800356F8: goto L_CasePosZ;
                                    // Any other table word is handed to Dispatcher.Call, and the
                                    // method returns right after it.
                                    default:
                                        Dispatcher.Call(c, m, c.V0);
                                        return;
                                }
// For the negative faces, ~e equals −e−1, which puts the coordinate one unit outside the face. For
// example, ex = 20 stores −21.
L_CaseNegX:
                                c.V0 = mem.ReadU16(c.S0 + 34);
                                c.V0 = ~(0 | c.V0);
                                mem.WriteU16(c.S1, (ushort)(c.V0));
                                goto L_Project;
// For the positive faces, e+1 puts the coordinate one unit outside; for example, ex = 20 stores
// 21.
L_CasePosX:
                                c.V0 = mem.ReadU16(c.S0 + 34);
                                c.V0 = c.V0 + 1;
                                mem.WriteU16(c.S1, (ushort)(c.V0));
                                goto L_Project;
L_CaseNegY:
                                c.V0 = mem.ReadU16(c.S0 + 36);
                                c.V0 = ~(0 | c.V0);
                                mem.WriteU16(c.S1 + 2, (ushort)(c.V0));
                                goto L_Project;
L_CasePosY:
                                c.V0 = mem.ReadU16(c.S0 + 36);
                                c.V0 = c.V0 + 1;
                                mem.WriteU16(c.S1 + 2, (ushort)(c.V0));
                                goto L_Project;
L_CaseNegZ:
                                c.V0 = mem.ReadU16(c.S0 + 38);
                                c.V0 = ~(0 | c.V0);
                                goto L_StoreZ;
L_CasePosZ:
                                c.V0 = mem.ReadU16(c.S0 + 38);
                                c.V0 = c.V0 + 1;
L_StoreZ:
                                mem.WriteU16(c.S1 + 4, (ushort)(c.V0));
                            }
                        }
                    }
                }
// The step from the (possibly pushed) point to the A1 point is stored per axis as halfwords at
// GP+1228/1230/1232, so it wraps to 16 bits before being sign-extended for the tests below.
L_Project:
                c.A0 = mem.ReadU16(c.A1);
                c.V0 = mem.ReadU16(c.S1);
                c.A0 -= c.V0;
                mem.WriteU16(c.GP + 1228, (ushort)(c.A0));
                c.V1 = mem.ReadU16(c.A1 + 2);
                c.V0 = mem.ReadU16(c.S1 + 2);
                c.T0 = c.V1 - c.V0;
                mem.WriteU16(c.GP + 1230, (ushort)(c.T0));
                c.V1 = mem.ReadU16(c.A1 + 4);
                c.V0 = mem.ReadU16(c.S1 + 4);
                c.V1 -= c.V0;
                mem.WriteU16(c.GP + 1232, (ushort)(c.V1));
                // S7 and S6 both start as the point and FP as zero. These defaults become the
                // output when the segment crosses none of the faces.
                c.V0 = (uint)((short)mem.ReadU16(c.S1));
                mem.WriteU32(c.T5 - 7512, c.V0);
                c.V0 = (uint)((short)mem.ReadU16(c.S1 + 2));
                mem.WriteU32(c.S7 + 4, c.V0);
                c.V0 = (uint)((short)mem.ReadU16(c.S1 + 4));
                mem.WriteU32(c.S7 + 8, c.V0);
                c.V0 = (uint)((short)mem.ReadU16(c.S1));
                mem.WriteU32(c.T4 - 7544, c.V0);
                c.V0 = (uint)((short)mem.ReadU16(c.S1 + 2));
                mem.WriteU32(c.S6 + 4, c.V0);
                c.V0 = (uint)((short)mem.ReadU16(c.S1 + 4));
                c.T6 = 2148466688;
                mem.WriteU32(c.T6 - 7528, 0);
                mem.WriteU32(c.FP + 4, 0);
                mem.WriteU32(c.FP + 8, 0);
                mem.WriteU32(c.S6 + 8, c.V0);
                // The positive extents go to GP+1220/1222/1224. The negative-face tests later
                // overwrite them with their negatives.
                c.A2 = mem.ReadU16(c.S0 + 34);
                mem.WriteU16(c.GP + 1220, (ushort)(c.A2));
                c.V0 = mem.ReadU16(c.S0 + 36);
                // A0 is the sign-extended X step (dx), which drives the +X face test.
                c.A0 <<= 16;
                mem.WriteU16(c.GP + 1222, (ushort)(c.V0));
                c.V0 = mem.ReadU16(c.S0 + 38);
                c.A0 = (uint)((int)(c.A0) >> 16);
                mem.WriteU16(c.GP + 1224, (ushort)(c.V0));
                // The +X face is tested only when dx < 0, that is, when the segment moves toward
                // −X.
                if ((int)(c.A0) >= 0) {
                    c.V0 = c.A2 << 16;
                }
                else {
                    c.V0 = c.A2 << 16;
                    c.A2 = (uint)((short)mem.ReadU16(c.S1));
                    c.A3 = (uint)((int)(c.V0) >> 16);
                    c.V0 = c.A3 - c.A2;
                    // Both skip tests compare with ex (A3) and the start X (A2). The first skips
                    // when ex − S1.x < dx, meaning the end point lies beyond the plane x = ex. The
                    // second skips when the start already lies below ex. A crossing therefore
                    // needs S1.x ≥ ex ≥ A1.x.
                    c.V0 = ((int)(c.V0) < (int)(c.A0)) ? 1U : 0U;
                    if (c.V0 != 0) {
                        c.V0 = ((int)(c.A2) < (int)(c.A3)) ? 1U : 0U;
                    }
                    else {
                        c.V0 = ((int)(c.A2) < (int)(c.A3)) ? 1U : 0U;
                        if (c.V0 == 0) {
                            // t = ((ex − A1.x) << 12) / dx is a 4.12 fraction, zero or negative,
                            // that steps back from the A1 point to the plane. For example, ex =
                            // 100, A1.x = 40 and dx = −120 give t = 245760 / −120 = −2048, which
                            // is halfway back.
                            c.V0 = (uint)((short)mem.ReadU16(c.A1));
                            c.V0 = c.A3 - c.V0;
                            c.V0 <<= 12;
                            if (c.A0 != 0) {
                                // The dividend here is never zero-divided, since dx < 0 on this
                                // path. The guard turns int.MinValue / −1 into 0x80000000 with
                                // remainder 0 instead of a C# overflow exception.
                                if (c.V0 == 0x80000000 && c.A0 == 0xffffffff) {
                                    c.LO = 0x80000000;
                                    c.HI = 0;
                                } else {
                                    c.LO = (uint)((int)(c.V0) / (int)(c.A0));
                                    c.HI = (uint)((int)(c.V0) % (int)(c.A0));
                                }
                            }
                            c.A0 = c.LO;
                            // At this point T0 still holds the Y step and V1 the Z step from the
                            // projection, so LO ends with t·dz and T0 with t·dy.
                            c.V0 = c.T0 << 16;
                            c.V0 = (uint)((int)(c.V0) >> 16);
                            {
                                long r = (long)(int)(c.A0) * (long)(int)(c.V0);
                                c.LO = (uint)r;
                                c.HI = (uint)(r >> 32);
                            }
                            c.T0 = c.LO;
                            c.V0 = c.V1 << 16;
                            c.V0 = (uint)((int)(c.V0) >> 16);
                            {
                                long r = (long)(int)(c.A0) * (long)(int)(c.V0);
                                c.LO = (uint)r;
                                c.HI = (uint)(r >> 32);
                            }
                            c.A0 = mem.ReadU16(c.A1 + 2);
                            // The hit Y is A1.y + (t·dy >> 12). Continuing the example with A1.y =
                            // 0 and dy = −60: −2048·−60 = 122880, and >>12 gives 30, halfway
                            // between the start Y of 60 and 0.
                            c.V0 = (uint)((int)(c.T0) >> 12);
                            c.A0 += c.V0;
                            mem.WriteU16(c.GP + 1238, (ushort)(c.A0));
                            c.A0 <<= 16;
                            c.T0 = (uint)((int)(c.A0) >> 16);
                            c.A0 = (uint)((int)(c.A0) >> 31);
                            c.V1 = mem.ReadU16(c.A1 + 4);
                            c.A2 = c.LO;
                            c.V0 = (uint)((int)(c.A2) >> 12);
                            c.A2 = c.V1 + c.V0;
                            c.V0 = c.T0 ^ c.A0;
                            mem.WriteU16(c.GP + 1240, (ushort)(c.A2));
                            // The hit counts only if |hit Y| ≤ ey and |hit Z| ≤ ez. Otherwise the
                            // +Y face is tried next.
                            c.V1 = mem.ReadU16(c.S0 + 36);
                            c.V0 -= c.A0;
                            c.V1 = ((int)(c.V1) < (int)(c.V0)) ? 1U : 0U;
                            if (c.V1 != 0) {
                                c.V0 = c.A2 << 16;
                            }
                            else {
                                c.V0 = c.A2 << 16;
                                c.A2 = (uint)((int)(c.V0) >> 16);
                                c.V0 = (uint)((int)(c.V0) >> 31);
                                c.V1 = c.A2 ^ c.V0;
                                c.A0 = mem.ReadU16(c.S0 + 38);
                                c.V1 -= c.V0;
                                c.A0 = ((int)(c.A0) < (int)(c.V1)) ? 1U : 0U;
                                if (c.A0 == 0) {
                                    // The X value taken from GP+1236 here is replaced a few steps
                                    // below, where S7's X is set to the face coordinate ex.
                                    c.V0 = (uint)((short)mem.ReadU16(c.GP + 1236));
                                    mem.WriteU32(c.S7 + 4, c.T0);
                                    mem.WriteU32(c.S7 + 8, c.A2);
                                    mem.WriteU32(c.T5 - 7512, c.V0);
                                    c.V0 = (uint)((short)mem.ReadU16(c.A1));
                                    mem.WriteU32(c.T4 - 7544, c.V0);
                                    c.V0 = (uint)((short)mem.ReadU16(c.A1 + 2));
                                    mem.WriteU32(c.S6 + 4, c.V0);
                                    c.V1 = (uint)((short)mem.ReadU16(c.A1 + 4));
                                    // S6 becomes the A1 point with its X moved to ex+4, four units
                                    // outside the face. S7 becomes (ex, hit Y, hit Z).
                                    c.V0 = c.A3 + 4;
                                    mem.WriteU32(c.T4 - 7544, c.V0);
                                    // The normal (4096, 0, 0) is a unit +X in 4.12 fixed point.
                                    // The shared tail then zeroes its Z and stores S6's Z.
                                    c.V0 = 4096;
                                    mem.WriteU32(c.T5 - 7512, c.A3);
                                    mem.WriteU32(c.T6 - 7528, c.V0);
                                    mem.WriteU32(c.FP + 4, 0);
                                    goto L_WriteNormalZ;
                                }
                            }
                        }
                    }
                }
                // The +Y face test mirrors +X with dy as the divisor, ey as the plane and S1.y as
                // the start.
                c.A0 = (uint)((short)mem.ReadU16(c.GP + 1230));
                c.A2 = 2148466688;
                c.A2 -= 9566;
                if ((int)(c.A0) < 0) {
                    c.A3 = (uint)((short)mem.ReadU16(c.GP + 1222));
                    c.V1 = (uint)((short)mem.ReadU16(c.S1 + 2));
                    c.V0 = c.A3 - c.V1;
                    c.V0 = ((int)(c.V0) < (int)(c.A0)) ? 1U : 0U;
                    if (c.V0 != 0) {
                        c.V0 = ((int)(c.V1) < (int)(c.A3)) ? 1U : 0U;
                    }
                    else {
                        c.V0 = ((int)(c.V1) < (int)(c.A3)) ? 1U : 0U;
                        if (c.V0 == 0) {
                            c.V0 = (uint)((short)mem.ReadU16(c.A1 + 2));
                            c.V0 = c.A3 - c.V0;
                            c.V0 <<= 12;
                            if (c.A0 != 0) {
                                if (c.V0 == 0x80000000 && c.A0 == 0xffffffff) {
                                    c.LO = 0x80000000;
                                    c.HI = 0;
                                } else {
                                    c.LO = (uint)((int)(c.V0) / (int)(c.A0));
                                    c.HI = (uint)((int)(c.V0) % (int)(c.A0));
                                }
                            }
                            c.A0 = c.LO;
                            // The halfword at A2−2 (2148466688−9568) scales t for the X coordinate
                            // of the hit. The +Z and −Y tests read the same address.
                            c.V0 = (uint)((short)mem.ReadU16(c.A2 - 2));
                            {
                                long r = (long)(int)(c.A0) * (long)(int)(c.V0);
                                c.LO = (uint)r;
                                c.HI = (uint)(r >> 32);
                            }
                            c.V1 = c.LO;
                            c.V0 = (uint)((short)mem.ReadU16(c.GP + 1232));
                            {
                                long r = (long)(int)(c.A0) * (long)(int)(c.V0);
                                c.LO = (uint)r;
                                c.HI = (uint)(r >> 32);
                            }
                            c.A0 = mem.ReadU16(c.A1);
                            c.V0 = (uint)((int)(c.V1) >> 12);
                            c.A0 += c.V0;
                            // The hit X goes to GP+1236 and the hit Z to GP+1240; they are checked
                            // against ex and ez.
                            mem.WriteU16(c.GP + 1236, (ushort)(c.A0));
                            c.A0 <<= 16;
                            c.T0 = (uint)((int)(c.A0) >> 16);
                            c.A0 = (uint)((int)(c.A0) >> 31);
                            c.V1 = mem.ReadU16(c.A1 + 4);
                            c.A2 = c.LO;
                            c.V0 = (uint)((int)(c.A2) >> 12);
                            c.A2 = c.V1 + c.V0;
                            c.V0 = c.T0 ^ c.A0;
                            mem.WriteU16(c.GP + 1240, (ushort)(c.A2));
                            c.V1 = mem.ReadU16(c.S0 + 34);
                            c.V0 -= c.A0;
                            c.V1 = ((int)(c.V1) < (int)(c.V0)) ? 1U : 0U;
                            if (c.V1 != 0) {
                                c.V0 = c.A2 << 16;
                            }
                            else {
                                c.V0 = c.A2 << 16;
                                c.A2 = (uint)((int)(c.V0) >> 16);
                                c.V0 = (uint)((int)(c.V0) >> 31);
                                c.V1 = c.A2 ^ c.V0;
                                c.A0 = mem.ReadU16(c.S0 + 38);
                                c.V1 -= c.V0;
                                c.A0 = ((int)(c.A0) < (int)(c.V1)) ? 1U : 0U;
                                if (c.A0 != 0) {
                                    c.T6 = 2148466688;
                                }
                                else {
                                    // The Y taken from GP+1238 is replaced below by ey, which
                                    // gives S7 = (hit X, ey, hit Z) and S6 = (A1.x, ey+4, A1.z).
                                    c.T6 = 2148466688;
                                    c.V0 = (uint)((short)mem.ReadU16(c.GP + 1238));
                                    mem.WriteU32(c.T5 - 7512, c.T0);
                                    mem.WriteU32(c.S7 + 8, c.A2);
                                    mem.WriteU32(c.S7 + 4, c.V0);
                                    c.V0 = (uint)((short)mem.ReadU16(c.A1));
                                    mem.WriteU32(c.T4 - 7544, c.V0);
                                    c.V0 = (uint)((short)mem.ReadU16(c.A1 + 2));
                                    mem.WriteU32(c.S6 + 4, c.V0);
                                    c.V1 = (uint)((short)mem.ReadU16(c.A1 + 4));
                                    c.V0 = c.A3 + 4;
                                    mem.WriteU32(c.S7 + 4, c.A3);
                                    mem.WriteU32(c.S6 + 4, c.V0);
                                    c.V0 = 4096;
                                    // The normal is (0, 4096, 0); the tail writes 0 for X and 4096
                                    // for Y.
                                    goto L_WriteNormalY;
                                }
                            }
                        }
                    }
                }
                // The +Z face test uses dz as the divisor, ez as the plane and S1.z as the start.
                // It checks the hit X against ex and the hit Y against ey.
                c.A0 = (uint)((short)mem.ReadU16(c.GP + 1232));
                c.A2 = 2148466688;
                c.A2 -= 9564;
                if ((int)(c.A0) < 0) {
                    c.T0 = (uint)((short)mem.ReadU16(c.GP + 1224));
                    c.V1 = (uint)((short)mem.ReadU16(c.S1 + 4));
                    c.V0 = c.T0 - c.V1;
                    c.V0 = ((int)(c.V0) < (int)(c.A0)) ? 1U : 0U;
                    if (c.V0 != 0) {
                        c.V0 = ((int)(c.V1) < (int)(c.T0)) ? 1U : 0U;
                    }
                    else {
                        c.V0 = ((int)(c.V1) < (int)(c.T0)) ? 1U : 0U;
                        if (c.V0 == 0) {
                            c.V0 = (uint)((short)mem.ReadU16(c.A1 + 4));
                            c.V0 = c.T0 - c.V0;
                            c.V0 <<= 12;
                            if (c.A0 != 0) {
                                if (c.V0 == 0x80000000 && c.A0 == 0xffffffff) {
                                    c.LO = 0x80000000;
                                    c.HI = 0;
                                } else {
                                    c.LO = (uint)((int)(c.V0) / (int)(c.A0));
                                    c.HI = (uint)((int)(c.V0) % (int)(c.A0));
                                }
                            }
                            c.A0 = c.LO;
                            c.V0 = (uint)((short)mem.ReadU16(c.A2 - 4));
                            {
                                long r = (long)(int)(c.A0) * (long)(int)(c.V0);
                                c.LO = (uint)r;
                                c.HI = (uint)(r >> 32);
                            }
                            c.V1 = c.LO;
                            c.V0 = (uint)((short)mem.ReadU16(c.GP + 1230));
                            {
                                long r = (long)(int)(c.A0) * (long)(int)(c.V0);
                                c.LO = (uint)r;
                                c.HI = (uint)(r >> 32);
                            }
                            c.A0 = mem.ReadU16(c.A1);
                            c.V0 = (uint)((int)(c.V1) >> 12);
                            c.A0 += c.V0;
                            mem.WriteU16(c.GP + 1236, (ushort)(c.A0));
                            c.A0 <<= 16;
                            c.A3 = (uint)((int)(c.A0) >> 16);
                            c.A0 = (uint)((int)(c.A0) >> 31);
                            c.V1 = mem.ReadU16(c.A1 + 2);
                            c.A2 = c.LO;
                            c.V0 = (uint)((int)(c.A2) >> 12);
                            c.A2 = c.V1 + c.V0;
                            c.V0 = c.A3 ^ c.A0;
                            mem.WriteU16(c.GP + 1238, (ushort)(c.A2));
                            c.V1 = mem.ReadU16(c.S0 + 34);
                            c.V0 -= c.A0;
                            c.V1 = ((int)(c.V1) < (int)(c.V0)) ? 1U : 0U;
                            if (c.V1 != 0) {
                                c.V0 = c.A2 << 16;
                            }
                            else {
                                c.V0 = c.A2 << 16;
                                c.A2 = (uint)((int)(c.V0) >> 16);
                                c.V0 = (uint)((int)(c.V0) >> 31);
                                c.V1 = c.A2 ^ c.V0;
                                c.A0 = mem.ReadU16(c.S0 + 36);
                                c.V1 -= c.V0;
                                c.A0 = ((int)(c.A0) < (int)(c.V1)) ? 1U : 0U;
                                if (c.A0 != 0) {
                                    c.T6 = 2148466688;
                                }
                                else {
                                    c.T6 = 2148466688;
                                    // The Z taken from GP+1240 is replaced below by ez.
                                    c.V0 = (uint)((short)mem.ReadU16(c.GP + 1240));
                                    mem.WriteU32(c.T5 - 7512, c.A3);
                                    mem.WriteU32(c.S7 + 4, c.A2);
                                    mem.WriteU32(c.S7 + 8, c.V0);
                                    c.V0 = (uint)((short)mem.ReadU16(c.A1));
                                    mem.WriteU32(c.T4 - 7544, c.V0);
                                    c.V0 = (uint)((short)mem.ReadU16(c.A1 + 2));
                                    mem.WriteU32(c.S6 + 4, c.V0);
                                    c.V1 = (uint)((short)mem.ReadU16(c.A1 + 4));
                                    // S7 becomes (hit X, hit Y, ez), S6 becomes (A1.x, A1.y,
                                    // ez+4), and FP becomes (0, 0, 4096). In the tail, the last
                                    // write to S6's Z is the one that remains.
                                    c.V0 = 4096;
                                    mem.WriteU32(c.S7 + 8, c.T0);
                                    mem.WriteU32(c.T6 - 7528, 0);
                                    mem.WriteU32(c.FP + 8, c.V0);
                                    c.V0 = c.T0 + 4;
                                    goto L_WriteResultZ;
                                }
                            }
                        }
                    }
                }
                // From here on GP+1220..1224 hold −ex, −ey and −ez, so the negative-face tests
                // reuse the same pattern with the planes mirrored.
                c.V0 = mem.ReadU16(c.S0 + 34);
                c.V1 = 0 - c.V0;
                mem.WriteU16(c.GP + 1220, (ushort)(c.V1));
                c.V0 = mem.ReadU16(c.S0 + 36);
                c.V0 = 0 - c.V0;
                mem.WriteU16(c.GP + 1222, (ushort)(c.V0));
                c.V0 = mem.ReadU16(c.S0 + 38);
                c.A0 = (uint)((short)mem.ReadU16(c.GP + 1228));
                c.V0 = 0 - c.V0;
                mem.WriteU16(c.GP + 1224, (ushort)(c.V0));
                // The −X face is tested only when dx > 0. A crossing needs S1.x ≤ −ex ≤ A1.x, and
                // t = ((−ex − A1.x) << 12) / dx is again zero or negative.
                if ((int)(c.A0) <= 0) {
                    c.V0 = c.V1 << 16;
                }
                else {
                    c.V0 = c.V1 << 16;
                    c.V1 = (uint)((short)mem.ReadU16(c.S1));
                    c.A3 = (uint)((int)(c.V0) >> 16);
                    c.V0 = c.A3 - c.V1;
                    c.V0 = ((int)(c.A0) < (int)(c.V0)) ? 1U : 0U;
                    if (c.V0 != 0) {
                        c.V0 = ((int)(c.A3) < (int)(c.V1)) ? 1U : 0U;
                    }
                    else {
                        c.V0 = ((int)(c.A3) < (int)(c.V1)) ? 1U : 0U;
                        if (c.V0 == 0) {
                            c.V0 = (uint)((short)mem.ReadU16(c.A1));
                            c.V0 = c.A3 - c.V0;
                            c.V0 <<= 12;
                            if (c.A0 != 0) {
                                if (c.V0 == 0x80000000 && c.A0 == 0xffffffff) {
                                    c.LO = 0x80000000;
                                    c.HI = 0;
                                } else {
                                    c.LO = (uint)((int)(c.V0) / (int)(c.A0));
                                    c.HI = (uint)((int)(c.V0) % (int)(c.A0));
                                }
                            }
                            c.A0 = c.LO;
                            c.V0 = (uint)((short)mem.ReadU16(c.GP + 1230));
                            {
                                long r = (long)(int)(c.A0) * (long)(int)(c.V0);
                                c.LO = (uint)r;
                                c.HI = (uint)(r >> 32);
                            }
                            c.V1 = c.LO;
                            c.V0 = (uint)((short)mem.ReadU16(c.GP + 1232));
                            {
                                long r = (long)(int)(c.A0) * (long)(int)(c.V0);
                                c.LO = (uint)r;
                                c.HI = (uint)(r >> 32);
                            }
                            c.A0 = mem.ReadU16(c.A1 + 2);
                            c.V0 = (uint)((int)(c.V1) >> 12);
                            c.A0 += c.V0;
                            mem.WriteU16(c.GP + 1238, (ushort)(c.A0));
                            c.A0 <<= 16;
                            c.T0 = (uint)((int)(c.A0) >> 16);
                            c.A0 = (uint)((int)(c.A0) >> 31);
                            c.V1 = mem.ReadU16(c.A1 + 4);
                            c.A2 = c.LO;
                            c.V0 = (uint)((int)(c.A2) >> 12);
                            c.A2 = c.V1 + c.V0;
                            c.V0 = c.T0 ^ c.A0;
                            mem.WriteU16(c.GP + 1240, (ushort)(c.A2));
                            c.V1 = mem.ReadU16(c.S0 + 36);
                            c.V0 -= c.A0;
                            c.V1 = ((int)(c.V1) < (int)(c.V0)) ? 1U : 0U;
                            if (c.V1 != 0) {
                                c.V0 = c.A2 << 16;
                            }
                            else {
                                c.V0 = c.A2 << 16;
                                c.A2 = (uint)((int)(c.V0) >> 16);
                                c.V0 = (uint)((int)(c.V0) >> 31);
                                c.V1 = c.A2 ^ c.V0;
                                c.A0 = mem.ReadU16(c.S0 + 38);
                                c.V1 -= c.V0;
                                c.A0 = ((int)(c.A0) < (int)(c.V1)) ? 1U : 0U;
                                if (c.A0 != 0) {
                                    c.T6 = 2148466688;
                                }
                                else {
                                    c.T6 = 2148466688;
                                    c.V0 = (uint)((short)mem.ReadU16(c.GP + 1236));
                                    mem.WriteU32(c.S7 + 4, c.T0);
                                    mem.WriteU32(c.S7 + 8, c.A2);
                                    mem.WriteU32(c.T5 - 7512, c.V0);
                                    c.V0 = (uint)((short)mem.ReadU16(c.A1));
                                    mem.WriteU32(c.T4 - 7544, c.V0);
                                    c.V0 = (uint)((short)mem.ReadU16(c.A1 + 2));
                                    mem.WriteU32(c.S6 + 4, c.V0);
                                    c.V1 = (uint)((short)mem.ReadU16(c.A1 + 4));
                                    // On a −X hit, S6's X is −ex−4 and the normal X is 4294963200,
                                    // which is −4096 as a signed word.
                                    c.V0 = c.A3 - 4;
                                    mem.WriteU32(c.T4 - 7544, c.V0);
                                    c.V0 = 4294963200;
                                    mem.WriteU32(c.T5 - 7512, c.A3);
                                    mem.WriteU32(c.T6 - 7528, c.V0);
                                    mem.WriteU32(c.FP + 4, 0);
                                    goto L_WriteNormalZ;
                                }
                            }
                        }
                    }
                }
                // The −Y face is tested only when dy > 0. Any miss falls through to the −Z test.
                c.A0 = (uint)((short)mem.ReadU16(c.GP + 1230));
                c.A2 = 2148466688;
                c.A2 -= 9566;
                if ((int)(c.A0) <= 0) goto L_CheckZPositive;
                c.A3 = (uint)((short)mem.ReadU16(c.GP + 1222));
                c.V1 = (uint)((short)mem.ReadU16(c.S1 + 2));
                c.V0 = c.A3 - c.V1;
                c.V0 = ((int)(c.A0) < (int)(c.V0)) ? 1U : 0U;
                if (c.V0 != 0) {
                    c.V0 = ((int)(c.A3) < (int)(c.V1)) ? 1U : 0U;
                    goto L_CheckZPositive;
                }
                c.V0 = ((int)(c.A3) < (int)(c.V1)) ? 1U : 0U;
                if (c.V0 != 0) goto L_CheckZPositive;
                c.V0 = (uint)((short)mem.ReadU16(c.A1 + 2));
                c.V0 = c.A3 - c.V0;
                c.V0 <<= 12;
                if (c.A0 != 0) {
                    if (c.V0 == 0x80000000 && c.A0 == 0xffffffff) {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)(c.V0) / (int)(c.A0));
                        c.HI = (uint)((int)(c.V0) % (int)(c.A0));
                    }
                }
                c.A0 = c.LO;
                c.V0 = (uint)((short)mem.ReadU16(c.A2 - 2));
                {
                    long r = (long)(int)(c.A0) * (long)(int)(c.V0);
                    c.LO = (uint)r;
                    c.HI = (uint)(r >> 32);
                }
                c.V1 = c.LO;
                c.V0 = (uint)((short)mem.ReadU16(c.GP + 1232));
                {
                    long r = (long)(int)(c.A0) * (long)(int)(c.V0);
                    c.LO = (uint)r;
                    c.HI = (uint)(r >> 32);
                }
                c.A0 = mem.ReadU16(c.A1);
                c.V0 = (uint)((int)(c.V1) >> 12);
                c.A0 += c.V0;
                mem.WriteU16(c.GP + 1236, (ushort)(c.A0));
                c.A0 <<= 16;
                c.T0 = (uint)((int)(c.A0) >> 16);
                c.A0 = (uint)((int)(c.A0) >> 31);
                c.V1 = mem.ReadU16(c.A1 + 4);
                c.A2 = c.LO;
                c.V0 = (uint)((int)(c.A2) >> 12);
                c.A2 = c.V1 + c.V0;
                c.V0 = c.T0 ^ c.A0;
                mem.WriteU16(c.GP + 1240, (ushort)(c.A2));
                c.V1 = mem.ReadU16(c.S0 + 34);
                c.V0 -= c.A0;
                c.V1 = ((int)(c.V1) < (int)(c.V0)) ? 1U : 0U;
                if (c.V1 != 0) {
                    c.V0 = c.A2 << 16;
                    goto L_CheckZPositive;
                }
                c.V0 = c.A2 << 16;
                c.A2 = (uint)((int)(c.V0) >> 16);
                c.V0 = (uint)((int)(c.V0) >> 31);
                c.V1 = c.A2 ^ c.V0;
                c.A0 = mem.ReadU16(c.S0 + 38);
                c.V1 -= c.V0;
                c.A0 = ((int)(c.A0) < (int)(c.V1)) ? 1U : 0U;
                if (c.A0 != 0) {
                    c.T6 = 2148466688;
                    goto L_CheckZPositive;
                }
                c.T6 = 2148466688;
                c.V0 = (uint)((short)mem.ReadU16(c.GP + 1238));
                mem.WriteU32(c.T5 - 7512, c.T0);
                mem.WriteU32(c.S7 + 8, c.A2);
                mem.WriteU32(c.S7 + 4, c.V0);
                c.V0 = (uint)((short)mem.ReadU16(c.A1));
                mem.WriteU32(c.T4 - 7544, c.V0);
                c.V0 = (uint)((short)mem.ReadU16(c.A1 + 2));
                mem.WriteU32(c.S6 + 4, c.V0);
                c.V1 = (uint)((short)mem.ReadU16(c.A1 + 4));
                c.V0 = c.A3 - 4;
                mem.WriteU32(c.S7 + 4, c.A3);
                mem.WriteU32(c.S6 + 4, c.V0);
                // On a −Y hit, S7 = (hit X, −ey, hit Z), S6 = (A1.x, −ey−4, A1.z), and the normal
                // Y is −4096.
                c.V0 = 4294963200;
// This tail is shared by the ±Y hits: it clears the normal's X and stores its Y from V0.
L_WriteNormalY:
                mem.WriteU32(c.T6 - 7528, 0);
                mem.WriteU32(c.FP + 4, c.V0);
// This tail is shared by every X and Y hit: it clears the normal's Z and sets S6's Z to A1.z.
L_WriteNormalZ:
                mem.WriteU32(c.FP + 8, 0);
                mem.WriteU32(c.S6 + 8, c.V1);
                goto L_Transform;
// The −Z face is tested only when dz > 0. Every exit restores A0 to the object record, which the
// transform calls below expect.
L_CheckZPositive:
                c.V1 = (uint)((short)mem.ReadU16(c.GP + 1232));
                c.A2 = 2148466688;
                c.A2 -= 9564;
                if ((int)(c.V1) <= 0) {
                    c.A0 = c.S0;
                    goto L_TransformArgs;
                }
                c.A0 = c.S0;
                c.T0 = (uint)((short)mem.ReadU16(c.GP + 1224));
                c.A0 = (uint)((short)mem.ReadU16(c.S1 + 4));
                c.V0 = c.T0 - c.A0;
                c.V0 = ((int)(c.V1) < (int)(c.V0)) ? 1U : 0U;
                if (c.V0 != 0) {
                    c.V0 = ((int)(c.T0) < (int)(c.A0)) ? 1U : 0U;
                    goto L_Transform;
                }
                c.V0 = ((int)(c.T0) < (int)(c.A0)) ? 1U : 0U;
                if (c.V0 != 0) {
                    c.A0 = c.S0;
                    goto L_TransformArgs;
                }
                c.A0 = c.S0;
                c.V0 = (uint)((short)mem.ReadU16(c.A1 + 4));
                c.V0 = c.T0 - c.V0;
                c.V0 <<= 12;
                if (c.V1 != 0) {
                    if (c.V0 == 0x80000000 && c.V1 == 0xffffffff) {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)(c.V0) / (int)(c.V1));
                        c.HI = (uint)((int)(c.V0) % (int)(c.V1));
                    }
                }
                c.A0 = c.LO;
                c.V0 = (uint)((short)mem.ReadU16(c.A2 - 4));
                {
                    long r = (long)(int)(c.A0) * (long)(int)(c.V0);
                    c.LO = (uint)r;
                    c.HI = (uint)(r >> 32);
                }
                c.V1 = c.LO;
                c.V0 = (uint)((short)mem.ReadU16(c.GP + 1230));
                {
                    long r = (long)(int)(c.A0) * (long)(int)(c.V0);
                    c.LO = (uint)r;
                    c.HI = (uint)(r >> 32);
                }
                c.A0 = mem.ReadU16(c.A1);
                c.V0 = (uint)((int)(c.V1) >> 12);
                c.A0 += c.V0;
                mem.WriteU16(c.GP + 1236, (ushort)(c.A0));
                c.A0 <<= 16;
                c.A3 = (uint)((int)(c.A0) >> 16);
                c.A0 = (uint)((int)(c.A0) >> 31);
                c.V1 = mem.ReadU16(c.A1 + 2);
                c.A2 = c.LO;
                c.V0 = (uint)((int)(c.A2) >> 12);
                c.A2 = c.V1 + c.V0;
                c.V0 = c.A3 ^ c.A0;
                mem.WriteU16(c.GP + 1238, (ushort)(c.A2));
                c.V1 = mem.ReadU16(c.S0 + 34);
                c.V0 -= c.A0;
                c.V1 = ((int)(c.V1) < (int)(c.V0)) ? 1U : 0U;
                if (c.V1 != 0) {
                    c.A0 = c.S0;
                    goto L_TransformArgs;
                }
                c.A0 = c.S0;
                c.V0 = c.A2 << 16;
                c.A2 = (uint)((int)(c.V0) >> 16);
                c.V0 = (uint)((int)(c.V0) >> 31);
                c.V1 = c.A2 ^ c.V0;
                c.A0 = mem.ReadU16(c.S0 + 36);
                c.V1 -= c.V0;
                c.A0 = ((int)(c.A0) < (int)(c.V1)) ? 1U : 0U;
                if (c.A0 != 0) {
                    c.A0 = c.S0;
                    goto L_TransformArgs;
                }
                c.A0 = c.S0;
                c.V0 = (uint)((short)mem.ReadU16(c.GP + 1240));
                mem.WriteU32(c.T5 - 7512, c.A3);
                mem.WriteU32(c.S7 + 4, c.A2);
                mem.WriteU32(c.S7 + 8, c.V0);
                c.V0 = (uint)((short)mem.ReadU16(c.A1));
                mem.WriteU32(c.T4 - 7544, c.V0);
                c.V0 = (uint)((short)mem.ReadU16(c.A1 + 2));
                c.T6 = 2148466688;
                mem.WriteU32(c.S6 + 4, c.V0);
                c.V1 = (uint)((short)mem.ReadU16(c.A1 + 4));
                // On a −Z hit, S7 = (hit X, hit Y, −ez), S6 = (A1.x, A1.y, −ez−4), and FP = (0, 0,
                // −4096).
                c.V0 = 4294963200;
                mem.WriteU32(c.S7 + 8, c.T0);
                mem.WriteU32(c.T6 - 7528, 0);
                mem.WriteU32(c.FP + 8, c.V0);
                c.V0 = c.T0 - 4;
// The Z of S6 is written twice; the second value, the face coordinate ∓4, is the one that remains.
L_WriteResultZ:
                mem.WriteU32(c.FP + 4, 0);
                mem.WriteU32(c.S6 + 8, c.V1);
                mem.WriteU32(c.S6 + 8, c.V0);
L_Transform:
                c.A0 = c.S0;
L_TransformArgs:
                c.A1 = c.S7;
                c.A2 = c.S7;
                // T4 and T5 keep the vector base for the output step after the calls; they are
                // spilled because the callee may overwrite them.
                mem.WriteU32(c.SP + 32, c.T4);
                mem.WriteU32(c.SP + 36, c.T5);
                c.RA = 2147704464;
                func_800A8948(c, m);
                c.A0 = c.S0;
                c.A1 = c.S6;
                c.A2 = c.S6;
                c.RA = 2147704480;
                func_800A8948(c, m);
                c.A0 = c.S0;
                c.A1 = c.FP;
                c.A2 = c.FP;
                c.RA = 2147704496;
                func_800A8948(c, m);
                c.T6 = 2148466688;
                // The low halves of the normal words go to output +0, +2 and +4.
                c.V0 = mem.ReadU16(c.T6 - 7528);
                mem.WriteU16(c.S5, (ushort)(c.V0));
                c.V0 = mem.ReadU16(c.FP + 4);
                mem.WriteU16(c.S5 + 2, (ushort)(c.V0));
                c.V0 = mem.ReadU16(c.FP + 8);
                c.V1 = (uint)((short)mem.ReadU16(c.S5 + 2));
                mem.WriteU16(c.S5 + 4, (ushort)(c.V0));
                c.T4 = mem.ReadU32(c.SP + 32);
                c.T5 = mem.ReadU32(c.SP + 36);
                // Only a normal with a negative Y goes on to the table test; a normal with Y ≥ 0
                // skips straight to the output points.
                if ((int)(c.V1) >= 0) {
                    c.V1 = 0 - c.V1;
                }
                else {
                    c.V1 = 0 - c.V1;
                    c.V0 = 2148401152;
                    c.A0 = c.V0 + 21148;
                    // The negated Y is clamped to −4096..4096, so the index runs 0..8192 into the
                    // halfword table at 2148401152+21148.
                    c.V0 = ((int)(c.V1) < -4096) ? 1U : 0U;
                    if (c.V0 == 0) {
                        c.V0 = ((int)(c.V1) < 4097) ? 1U : 0U;
                    }
                    else {
                        c.V0 = ((int)(c.V1) < 4097) ? 1U : 0U;
                        c.V1 = 4294963200;
                        c.V0 = ((int)(c.V1) < 4097) ? 1U : 0U;
                    }
                    if (c.V0 != 0) {
                        c.V0 = c.V1 + 4096;
                    }
                    else {
                        c.V0 = c.V1 + 4096;
                        c.V1 = 4096;
                        c.V0 = c.V1 + 4096;
                    }
                    // Worked example: a normal Y of −2048 becomes 2048, the index is 2048+4096 =
                    // 6144, and the halfword at byte offset 12288 is read.
                    c.V0 <<= 1;
                    c.V0 += c.A0;
                    c.V0 = (uint)((short)mem.ReadU16(c.V0));
                    // A signed table value below 512 leads to the slot store, but only when a
                    // container is in use.
                    c.V0 = ((int)(c.V0) < 512) ? 1U : 0U;
                    if (c.V0 != 0) {
                        c.T6 = mem.ReadU32(c.SP + 16);
                        if (c.T6 != 0) {
                            c.A0 = 1;
                            c.A1 = c.T6 + 4;
                            // The first slot, checked in the order +56 then +52, that holds 0
                            // receives the object record. If both are taken, the output points are
                            // written instead.
                            while (true) {
                                Interrupts.Poll(c, m);
                                c.V1 = c.A1;
                                c.V0 = mem.ReadU32(c.V1 + 52);
                                if (c.V0 == 0) {
                                    c.A0 -= 1;
                                    goto L_StoreSlot;
                                }
                                c.A0 -= 1;
                                if ((int)(c.A0) < 0) break;
                                c.A1 = c.V1 - 4;
                            }
                            c.A1 = c.V1 - 4;
                        }
                    }
                }
                // The output points are the low halves of S7 (written at +8/+10/+12) and S6
                // (written at +16/+18/+20), each with the object position halfwords added; the
                // object record pointer goes to +24.
                c.V0 = mem.ReadU16(c.T5 - 7512);
                c.V1 = mem.ReadU16(c.S0 + 20);
                c.V0 += c.V1;
                mem.WriteU16(c.S5 + 8, (ushort)(c.V0));
                c.V0 = mem.ReadU16(c.S7 + 4);
                c.V1 = mem.ReadU16(c.S0 + 24);
                c.V0 += c.V1;
                mem.WriteU16(c.S5 + 10, (ushort)(c.V0));
                c.V0 = mem.ReadU16(c.S7 + 8);
                c.V1 = mem.ReadU16(c.S0 + 28);
                c.V0 += c.V1;
                mem.WriteU16(c.S5 + 12, (ushort)(c.V0));
                c.V0 = mem.ReadU16(c.T4 - 7544);
                c.V1 = mem.ReadU16(c.S0 + 20);
                c.V0 += c.V1;
                mem.WriteU16(c.S5 + 16, (ushort)(c.V0));
                c.V0 = mem.ReadU16(c.S6 + 4);
                c.V1 = mem.ReadU16(c.S0 + 24);
                c.V0 += c.V1;
                mem.WriteU16(c.S5 + 18, (ushort)(c.V0));
                c.V0 = mem.ReadU16(c.S6 + 8);
                c.V1 = mem.ReadU16(c.S0 + 28);
                mem.WriteU32(c.S5 + 24, c.S0);
                c.V0 += c.V1;
                mem.WriteU16(c.S5 + 20, (ushort)(c.V0));
                c.T6 = mem.ReadU32(c.SP + 16);
                // A caller-supplied record ends after one pass with V0 = 0.
                if (c.T6 == 0) {
                    c.S3 = 2148466688;
                    goto L_ReturnZero;
                }
                c.S3 = 2148466688;
                c.S2 = c.S3 - 7416;
                // func_80034654 takes the container and the two halfwords at 2148466688−7416 and
                // at 2 past that. Its result is kept at 2148466688−7384+24.
                c.A1 = mem.ReadU16(c.S3 - 7416);
                c.A2 = mem.ReadU16(c.S2 + 2);
                c.A0 = c.T6;
                mem.WriteU32(c.SP + 32, c.T4);
                mem.WriteU32(c.SP + 36, c.T5);
                c.RA = 2147704840;
                func_80034654(c, m);
                c.A0 = c.V0;
                c.V0 = 2148466688;
                c.S4 = c.V0 - 7384;
                mem.WriteU32(c.S4 + 24, c.A0);
                c.T4 = mem.ReadU32(c.SP + 32);
                c.T5 = mem.ReadU32(c.SP + 36);
                // A zero result ends the method with 0 and leaves the output record as filled by
                // this pass.
                if (c.A0 == 0) {
                    c.S0 = c.A0;
                    goto L_ReturnZero;
                }
                c.S0 = c.A0;
                // The next pass's point is rebuilt at 2148466688−9552 as the halfwords at
                // S2+24/26/28 minus the new object's position. The X difference is written at
                // GP+1244, and Y and Z at +2/+4 of that vector.
                c.S1 = 2148466688;
                c.S1 -= 9552;
                c.V0 = mem.ReadU16(c.S2 + 24);
                c.V1 = mem.ReadU16(c.S0 + 20);
                c.A1 = c.S1;
                c.V0 -= c.V1;
                mem.WriteU16(c.GP + 1244, (ushort)(c.V0));
                c.V0 = mem.ReadU16(c.S2 + 26);
                c.V1 = mem.ReadU16(c.S0 + 24);
                c.A2 = c.S1;
                c.V0 -= c.V1;
                mem.WriteU16(c.S1 + 2, (ushort)(c.V0));
                c.V0 = mem.ReadU16(c.S2 + 28);
                c.T6 = mem.ReadU32(c.SP + 20);
                c.V1 = mem.ReadU16(c.S0 + 28);
                // The pass counter is bumped before the call and kept on the stack, because T6 is
                // not preserved across it.
                c.T6 += 1;
                c.V0 -= c.V1;
                mem.WriteU32(c.SP + 20, c.T6);
                mem.WriteU16(c.S1 + 4, (ushort)(c.V0));
                mem.WriteU32(c.SP + 32, c.T4);
                mem.WriteU32(c.SP + 36, c.T5);
                c.RA = 2147704960;
                // func_800A4588 gets the new object and the rebuilt point as both its source and
                // destination.
                func_800A4588(c, m);
                c.T6 = mem.ReadU32(c.SP + 20);
                c.T4 = mem.ReadU32(c.SP + 32);
                c.T5 = mem.ReadU32(c.SP + 36);
                // The loop stops after the second pass (counter 2); otherwise it repeats with S0,
                // S1 and A1 replaced.
                c.V0 = ((int)(c.T6) < 2) ? 1U : 0U;
                if (c.V0 == 0) break;
                // For the next pass, A1 points 16 bytes past S2, so the segment end comes from
                // that record.
                c.A1 = c.S2 + 16;
            }
            c.A1 = c.S2 + 16;
            // func_800344A0 gets the record at 2148466688−7384 in A1, and in A0 the address 120
            // bytes into the record reached through 528482304+164 and then +128, along with the
            // same two halfwords.
            c.A1 = c.S4;
            c.V0 = 528482304;
            c.V0 = mem.ReadU32(c.V0 + 164);
            c.A2 = mem.ReadU16(c.S3 - 7416);
            c.A0 = mem.ReadU32(c.V0 + 128);
            c.A3 = mem.ReadU16(c.S2 + 2);
            c.A0 += 120;
            c.RA = 2147705016;
            func_800344A0(c, m);
            c.V1 = 1;
            // A result of exactly 1 takes output +16 and +20 from +36 and +44 of the record at
            // 528482304+164. Any other result takes them from +120 and +124 of its +128 record.
            if (c.V0 == c.V1) {
                c.V0 = 528482304;
                c.V0 = mem.ReadU32(c.V0 + 164);
                c.V1 = mem.ReadU16(c.V0 + 36);
                mem.WriteU16(c.S5 + 16, (ushort)(c.V1));
                c.V0 = mem.ReadU16(c.V0 + 44);
                mem.WriteU16(c.S5 + 20, (ushort)(c.V0));
            }
            else {
                c.V1 = 528482304;
                c.V1 = mem.ReadU32(c.V1 + 164);
                c.V0 = mem.ReadU32(c.V1 + 128);
                c.V0 = mem.ReadU16(c.V0 + 120);
                mem.WriteU16(c.S5 + 16, (ushort)(c.V0));
                c.V0 = mem.ReadU32(c.V1 + 128);
                c.V0 = mem.ReadU16(c.V0 + 124);
                mem.WriteU16(c.S5 + 20, (ushort)(c.V0));
            }
            c.A1 = 528482304;
            c.A1 = mem.ReadU32(c.A1 + 164);
            c.A0 = mem.ReadU32(c.A1 + 128);
            // The two halfwords at +158 and +122 are compared as signed values. When +158 is
            // smaller, it becomes output +18; otherwise +18 comes from +40 of the record at
            // 528482304+164.
            c.V1 = (uint)((short)mem.ReadU16(c.A0 + 122));
            c.V0 = (uint)((short)mem.ReadU16(c.A0 + 158));
            c.V0 = ((int)(c.V0) < (int)(c.V1)) ? 1U : 0U;
            c.V1 = mem.ReadU16(c.A0 + 158);
            if (c.V0 == 0) goto L_UseFloorY;
            mem.WriteU16(c.S5 + 18, (ushort)(c.V1));
            goto L_ReturnZero;
L_ReturnThree:
            c.V0 = 3;
            goto L_Epilogue;
// Stores the object in the free slot. V0 becomes 2 when the pass counter is 0 and 0 when it is 1,
// as (counter < 1) << 1.
L_StoreSlot:
            mem.WriteU32(c.A1 + 52, c.S0);
            c.T6 = mem.ReadU32(c.SP + 20);
            c.V0 = (c.T6 < 1U) ? 1U : 0U;
            c.V0 <<= 1;
            goto L_Epilogue;
L_UseFloorY:
            c.V0 = mem.ReadU16(c.A1 + 40);
            mem.WriteU16(c.S5 + 18, (ushort)(c.V0));
// This is the common result for a finished pass with nothing stored in a slot.
L_ReturnZero:
            c.V0 = 0;
// Every return path except the Dispatcher.Call one passes through here to restore the saved
// registers and release the 80-byte frame.
L_Epilogue:
            c.RA = mem.ReadU32(c.SP + 76);
            c.FP = mem.ReadU32(c.SP + 72);
            c.S7 = mem.ReadU32(c.SP + 68);
            c.S6 = mem.ReadU32(c.SP + 64);
            c.S5 = mem.ReadU32(c.SP + 60);
            c.S4 = mem.ReadU32(c.SP + 56);
            c.S3 = mem.ReadU32(c.SP + 52);
            c.S2 = mem.ReadU32(c.SP + 48);
            c.S1 = mem.ReadU32(c.SP + 44);
            c.S0 = mem.ReadU32(c.SP + 40);
            c.SP += 80;
        }
    }
}
