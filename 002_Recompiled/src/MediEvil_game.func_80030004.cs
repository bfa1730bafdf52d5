/*
 * Updates the record at S2 and the object whose pointer is stored at GP+1136, working on the CPU
 * registers in c and the memory in m. It relies on registers and stack slots the caller has
 * already set: S1, S3, S5, S6, S7, FP, V0, V1 and the frame at SP. First it changes the S2+12 word
 * by up to S1 toward a signed result of func_8005C6CC. It then rebuilds the object's +24/+28/+32
 * triple from its +40/+44/+48 triple, steps the triple by table values scaled by S6, and tests it
 * with func_80049420 and func_800310DC. When no probe applies, a loop of up to 16 attempts rotates
 * the S2+12 word by growing offsets around its start value. The S2+4 word serves as bit flags that
 * are read and changed throughout, and S3 holds local flag bits that choose the final steps; every
 * path copies S2+4 to S2+8 and restores the caller's registers.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// Preconditions: S2 points at the record, and GP is the base for the pointer words at
        /// +1136, +1140, +1156 and +1376. SP must hold a 144-byte frame whose saved RA, FP and
        /// S0–S7 sit at +104 through +140, and whose slots from +16 to +96 serve as scratch. The
        /// effects are the memory writes. S3 carries local flag bits and, like every other
        /// callee-saved register, is reloaded from the frame before return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80030004(CpuContext c, IMemory m) {
            // Every read and write goes through this cast. The cast throws InvalidCastException if
            // m is some other IMemory.
            PSMemory cMem = (PSMemory)m;
            // S4 keeps the sign-extended halfword at V0+0x42 and is the first argument to
            // func_8005C6CC in the early turn test and in TryTurn. It is replaced only near the
            // end, by the final func_800310DC result.
            c.S4 = (uint)(int)(short)cMem.ReadU16(c.V0 + (uint)0x42);
            // S0 becomes the limit for the early turn test. It is 2048 only when V1 has bit 0x2000
            // and FP is zero, and in that case S1 is also forced to 30. Otherwise S0 is 1024 and
            // S1 keeps its entry value.
            c.V0 = c.V1 & (uint)0x2000;
            if (c.V0 == 0) {
                c.S0 = 1024;
            } else {
                c.S0 = 1024;
                // With FP nonzero the jump keeps the limit at 1024 and leaves S1 unchanged.
                if (c.FP != 0) {
                    c.V0 = c.S3 & (uint)0x1;
                    goto L_TestTurn;
                }
                c.V0 = c.S3 & (uint)0x1;
                c.S0 = 2048;
                c.S1 = 30;
            }
            c.V0 = c.S3 & (uint)0x1;
            L_TestTurn: ;
            // With S3 bit 0 set the func_8005C6CC query is skipped, so S5 keeps its entry value as
            // the signed difference used by the step code below.
            if (c.V0 != 0) {
                c.V0 = c.S5 << 16;
            } else {
                c.V0 = c.S5 << 16;
                c.A1 = cMem.ReadU32(c.S2 + (uint)12);
                c.A0 = c.S4;
                c.RA = (uint)0x8003003C;
                // The arguments are S4 and the S2+12 word. S5 keeps the full result, but only its
                // low 16 bits, sign-extended, feed the comparisons.
                func_8005C6CC(c, m);
                c.S5 = c.V0;
                c.V0 = c.V0 << 16;
                c.V1 = (uint)((int)c.V0 >> 16);
                // V0 is the sign mask of the 16-bit value (0 or all ones), so xor and then
                // subtract gives its absolute value. For -300: (-300 ^ -1) - (-1) = 299 + 1 = 300.
                c.V0 = (uint)((int)c.V0 >> 31);
                c.V1 = c.V1 ^ c.V0;
                c.V1 = c.V1 - c.V0;
                // A difference larger than the limit is not stepped toward. Instead, func_8003B088
                // receives the object's +24 and +40 addresses and an output area at SP+48. The
                // signed halfword it leaves at SP+50 becomes the S2+12 word, and S5 is set to 0 so
                // the step code below takes its zero case. For example, a limit of 1024 and a
                // difference of 1500 take this path.
                c.V1 = (uint)((int)c.S0 < (int)c.V1 ? 1U : 0U);
                if (c.V1 == 0) {
                    c.A2 = c.SP + (uint)48;
                } else {
                    c.A2 = c.SP + (uint)48;
                    c.A1 = cMem.ReadU32(c.GP + (uint)1136);
                    c.A3 = 0;
                    c.A0 = c.A1 + (uint)24;
                    c.A1 = c.A1 + (uint)40;
                    c.RA = (uint)0x80030074;
                    func_8003B088(c, m);
                    c.V0 = (uint)(int)(short)cMem.ReadU16(c.SP + (uint)50);
                    c.S5 = 0;
                    cMem.WriteU32(c.S2 + (uint)12, c.V0);
                }
                c.V0 = c.S5 << 16;
            }
            // From here the low half of S5 is the signed remaining difference and S1 is the
            // largest step.
            c.V1 = (uint)((int)c.V0 >> 16);
            if ((int)c.V1 >= 0) {
                c.V0 = c.S1 << 16;
            } else {
                c.V0 = c.S1 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                // For a negative difference, S1 takes S5 when S1, as signed 16-bit, is below the
                // difference. Then S1 is subtracted from the S2+12 word unless S2+4 has bit 0x2.
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1U : 0U);
                if (c.V0 != 0) {
                    c.S1 = c.S5;
                }
                c.V0 = cMem.ReadU32(c.S2 + (uint)4);
                c.V0 = c.V0 & (uint)0x2;
                if (c.V0 != 0) {
                    c.V0 = c.S1 << 16;
                    goto L_CheckClamp;
                }
                c.V0 = c.S1 << 16;
                c.V1 = cMem.ReadU32(c.S2 + (uint)12);
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V1 = c.V1 - c.V0;
                goto L_StoreAngle;
            }
            // A zero difference leaves the S2+12 word as it is and goes on to the range test.
            if ((int)c.V1 <= 0) {
                c.V0 = (uint)((int)c.V0 >> 16);
                goto L_CheckClamp;
            }
            c.V0 = (uint)((int)c.V0 >> 16);
            // A positive difference smaller than S1 caps the step. With S5 = 20 and S1 = 30, S1
            // becomes 20, so the word grows by exactly the remaining difference.
            c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1U : 0U);
            if (c.V0 != 0) {
                c.S1 = c.S5;
            }
            // S2+4 bit 0x4 blocks the increase, just as bit 0x2 blocks the decrease.
            c.V0 = cMem.ReadU32(c.S2 + (uint)4);
            c.V0 = c.V0 & (uint)0x4;
            if (c.V0 != 0) {
                c.V0 = c.S1 << 16;
                goto L_CheckClamp;
            }
            c.V0 = c.S1 << 16;
            c.V1 = cMem.ReadU32(c.S2 + (uint)12);
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V1 = c.V1 + c.V0;
            L_StoreAngle: ;
            // Both step directions meet here to store the new S2+12 value.
            cMem.WriteU32(c.S2 + (uint)12, c.V1);
            L_CheckClamp: ;
            // With S2+4 bit 0x8, func_8005C764 tests the word against the S2+24 halfword plus one
            // and the S2+26 halfword minus one. Only a return of exactly 1 lets func_8005C708,
            // called with the unadjusted halfwords, replace the word. When S3 bit 0 is also set,
            // S3 gains bit 0x10, which at Finish writes 15 to the object's +244 halfword.
            c.V0 = cMem.ReadU32(c.S2 + (uint)4);
            c.V0 = c.V0 & (uint)0x8;
            if (c.V0 != 0) {
                c.A0 = cMem.ReadU32(c.S2 + (uint)12);
                c.A1 = (uint)(int)(short)cMem.ReadU16(c.S2 + (uint)24);
                c.A2 = (uint)(int)(short)cMem.ReadU16(c.S2 + (uint)26);
                c.A1 = c.A1 + (uint)0x1;
                c.A2 = c.A2 - (uint)0x1;
                c.RA = (uint)0x80030280;
                func_8005C764(c, m);
                c.V1 = 1;
                if (c.V0 == c.V1) {
                    c.A0 = cMem.ReadU32(c.S2 + (uint)12);
                    c.A1 = (uint)(int)(short)cMem.ReadU16(c.S2 + (uint)24);
                    c.A2 = (uint)(int)(short)cMem.ReadU16(c.S2 + (uint)26);
                    c.RA = (uint)0x800302A0;
                    func_8005C708(c, m);
                    // Only the low 16 bits of the result are kept, so afterward the word is
                    // between 0 and 65535.
                    c.V0 = c.V0 & (uint)0xffff;
                    cMem.WriteU32(c.S2 + (uint)12, c.V0);
                    c.V0 = c.S3 & (uint)0x1;
                    if (c.V0 != 0) {
                        c.S3 = c.S3 | (uint)0x10;
                    }
                }
            }
            // The object's +40/+44/+48 words are copied to SP+72/76/80, the reference point that
            // every later probe and distance check uses. The +24 and +32 words are reset from +40
            // and +48, while +28 is set a few lines later from SP+76.
            c.V1 = cMem.ReadU32(c.GP + (uint)1136);
            c.A0 = cMem.ReadU32(c.V1 + (uint)40);
            cMem.WriteU32(c.SP + (uint)72, c.A0);
            c.V0 = cMem.ReadU32(c.V1 + (uint)44);
            cMem.WriteU32(c.SP + (uint)76, c.V0);
            c.V0 = cMem.ReadU32(c.V1 + (uint)48);
            cMem.WriteU32(c.SP + (uint)80, c.V0);
            cMem.WriteU32(c.V1 + (uint)24, c.A0);
            c.V0 = cMem.ReadU32(c.SP + (uint)80);
            cMem.WriteU32(c.V1 + (uint)32, c.V0);
            c.V0 = cMem.ReadU32(c.S2 + (uint)4);
            // S0 starts as the +44 word. For some selector values it is lowered by the signed low
            // half of S7, and it then becomes the middle argument to func_800310DC.
            c.S0 = cMem.ReadU32(c.V1 + (uint)44);
            c.V0 = c.V0 & (uint)0x200;
            // S2+4 bit 0x200 skips the func_800310DC query entirely, so S3 bit 0x20 cannot be set
            // on this pass.
            if (c.V0 != 0) {
                c.V1 = c.S7 << 16;
            } else {
                c.V1 = c.S7 << 16;
                // The selector is the word that the GP+1156 word points to.
                c.V0 = cMem.ReadU32(c.GP + (uint)1156);
                c.V1 = cMem.ReadU32(c.V0);
                c.V0 = 11;
                // The chain subtracts S7 only for selector 11 or 26 through 29. Any other value
                // jumps straight to the query with S0 unchanged. For example, 12 passes the
                // below-30 test and then the below-26 test and jumps, 30 fails the below-30 test
                // and jumps, and 27 falls through to the subtraction.
                if (c.V1 == c.V0) {
                    c.V0 = (uint)(c.V1 < c.V0 ? 1U : 0U);
                } else {
                    c.V0 = (uint)(c.V1 < c.V0 ? 1U : 0U);
                    if (c.V0 != 0) {
                        c.V0 = (uint)(c.V1 < (uint)0x1e ? 1U : 0U);
                        goto L_QueryFloor;
                    }
                    c.V0 = (uint)(c.V1 < (uint)0x1e ? 1U : 0U);
                    if (c.V0 == 0) {
                        c.V0 = (uint)(c.V1 < (uint)0x1a ? 1U : 0U);
                        goto L_QueryFloor;
                    }
                    c.V0 = (uint)(c.V1 < (uint)0x1a ? 1U : 0U);
                    if (c.V0 != 0) {
                        goto L_QueryFloor;
                    }
                }
                c.V0 = c.S7 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.S0 = c.S0 - c.V0;
                L_QueryFloor: ;
                c.V0 = cMem.ReadU32(c.GP + (uint)1136);
                c.A0 = cMem.ReadU32(c.V0 + (uint)24);
                c.A2 = cMem.ReadU32(c.V0 + (uint)32);
                c.A1 = c.S0;
                c.RA = (uint)0x8003035C;
                // Result bit 0x8 sets S3 bit 0x20. That bit later sends control to TestPushBack
                // instead of FloorCheck and enables the extra checks after the final query.
                func_800310DC(c, m);
                c.S0 = c.V0;
                c.V0 = c.S0 & (uint)0x8;
                if (c.V0 == 0) {
                    c.V1 = c.S7 << 16;
                } else {
                    c.V1 = c.S7 << 16;
                    c.S3 = c.S3 | (uint)0x20;
                }
            }
            // The +28 word is set to SP+76 minus the signed low half of S7.
            c.V1 = (uint)((int)c.V1 >> 16);
            // A0 is the base of a fixed table of 4-byte entries, each holding two signed
            // halfwords. The S2+12 word masked to 12 bits picks the entry, so values 4096 apart
            // share one entry.
            c.A0 = 2148401152U;
            c.A0 = c.A0 + (uint)4576;
            c.V0 = cMem.ReadU32(c.SP + (uint)76);
            c.A3 = cMem.ReadU32(c.GP + (uint)1136);
            c.V0 = c.V0 - c.V1;
            cMem.WriteU32(c.A3 + (uint)28, c.V0);
            c.V0 = cMem.ReadU32(c.S2 + (uint)12);
            c.V1 = c.S6 << 16;
            c.V0 = c.V0 & (uint)0xfff;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = (uint)(int)(short)cMem.ReadU16(c.V0);
            c.V1 = (uint)((int)c.V1 >> 16);
            {
                // Each component is multiplied by the signed low half of S6 and arithmetically
                // shifted right 12, which rounds toward minus infinity. For example, 2048 × 40 =
                // 81920 gives 20, and -100 × 40 = -4000 gives -1.
                long product = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)product; c.HI = (uint)(product >> 32);
            }
            c.T1 = c.LO;
            c.A1 = (uint)((int)c.T1 >> 12);
            cMem.WriteU32(c.SP + (uint)16, c.A1);
            c.V0 = cMem.ReadU32(c.S2 + (uint)12);
            c.V0 = c.V0 & (uint)0xfff;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = (uint)(int)(short)cMem.ReadU16(c.V0 + (uint)2);
            {
                long product = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)product; c.HI = (uint)(product >> 32);
            }
            c.A2 = 4294770688U;
            c.A2 = c.A2 | (uint)0xffff;
            c.T1 = c.LO;
            c.V0 = (uint)((int)c.T1 >> 12);
            cMem.WriteU32(c.SP + (uint)24, c.V0);
            c.V0 = cMem.ReadU32(c.A3 + (uint)24);
            c.V1 = cMem.ReadU32(c.A3 + (uint)20);
            // The two scaled components are subtracted from the object's +24 and +32 words. They
            // also stay at SP+16 and SP+24.
            c.V0 = c.V0 - c.A1;
            cMem.WriteU32(c.A3 + (uint)24, c.V0);
            c.V0 = cMem.ReadU32(c.A3 + (uint)32);
            c.A0 = cMem.ReadU32(c.SP + (uint)24);
            // A2 is 0xFFFDFFFF, so this clears bit 0x20000 of the +20 word before bit 0x10 is
            // added.
            c.V1 = c.V1 & c.A2;
            cMem.WriteU32(c.A3 + (uint)20, c.V1);
            c.V0 = c.V0 - c.A0;
            cMem.WriteU32(c.A3 + (uint)32, c.V0);
            c.V0 = cMem.ReadU32(c.S2 + (uint)4);
            c.V0 = c.V0 & (uint)0x400;
            // Bit 0x1000 is added to the +20 word as well, unless S2+4 has bit 0x400.
            if (c.V0 != 0) {
                c.V0 = c.V1 | (uint)0x10;
            } else {
                c.V0 = c.V1 | (uint)0x10;
                c.V0 = c.V1 | (uint)0x1010;
            }
            cMem.WriteU32(c.A3 + (uint)20, c.V0);
            // S2+4 bit 0 survives only if the object at GP+1376 has bit 0x8000 clear in its +80
            // word and its +36/+44 words lie within a squared distance of 40000 of the S2+28/S2+36
            // words. For example, offsets of 150 and 150 give 45000, which clears the bit. The
            // offsets are also left at SP+32 and SP+40.
            c.V0 = cMem.ReadU32(c.S2 + (uint)4);
            c.V0 = c.V0 & (uint)0x1;
            if (c.V0 == 0) {
                c.V0 = c.S3 & (uint)0x2;
            } else {
                c.V0 = c.S3 & (uint)0x2;
                c.A0 = cMem.ReadU32(c.GP + (uint)1376);
                c.V0 = cMem.ReadU32(c.S2 + (uint)28);
                c.V1 = cMem.ReadU32(c.A0 + (uint)36);
                c.A1 = c.V1 - c.V0;
                cMem.WriteU32(c.SP + (uint)32, c.A1);
                c.V1 = cMem.ReadU32(c.A0 + (uint)44);
                c.V0 = cMem.ReadU32(c.S2 + (uint)36);
                c.V1 = c.V1 - c.V0;
                cMem.WriteU32(c.SP + (uint)40, c.V1);
                c.V0 = cMem.ReadU32(c.A0 + (uint)80);
                c.V0 = c.V0 & (uint)0x8000;
                // Bit 0x8000 in the +80 word clears the flag without comparing the distance.
                if (c.V0 != 0) {
                    {
                        long product = (long)(int)c.A1 * (long)(int)c.A1;
                        c.LO = (uint)product; c.HI = (uint)(product >> 32);
                    }
                } else {
                    {
                        long product = (long)(int)c.A1 * (long)(int)c.A1;
                        c.LO = (uint)product; c.HI = (uint)(product >> 32);
                    }
                    c.V0 = c.LO;
                    {
                        long product = (long)(int)c.V1 * (long)(int)c.V1;
                        c.LO = (uint)product; c.HI = (uint)(product >> 32);
                    }
                    c.V1 = c.LO;
                    c.V1 = c.V0 + c.V1;
                    c.V0 = 40000;
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1U : 0U);
                    if (c.V0 == 0) {
                        c.V0 = c.S3 & (uint)0x2;
                        goto L_CheckCollision;
                    }
                    c.V0 = c.S3 & (uint)0x2;
                }
                c.V0 = cMem.ReadU32(c.S2 + (uint)4);
                c.V1 = 4294967294U;
                c.V0 = c.V0 & c.V1;
                cMem.WriteU32(c.S2 + (uint)4, c.V0);
                c.V0 = c.S3 & (uint)0x2;
            }
            // Probing runs when S3 bit 0x2 or S2+4 bit 0x2000 is set, or when the S2+22 halfword
            // is nonzero and FP is zero. Otherwise control goes to NoMovement.
            L_CheckCollision: ;
            if (c.V0 != 0) {
                c.A0 = c.SP + (uint)72;
            } else {
                c.A0 = c.SP + (uint)72;
                c.V0 = cMem.ReadU32(c.S2 + (uint)4);
                c.V0 = c.V0 & (uint)0x2000;
                if (c.V0 != 0) {
                    c.A2 = c.SP + (uint)88;
                    goto L_ProbeMove;
                }
                c.A2 = c.SP + (uint)88;
                c.V0 = (uint)(int)(short)cMem.ReadU16(c.S2 + (uint)22);
                if (c.V0 == 0 || c.FP != 0) {
                    goto L_NoMovement;
                }
            }
            c.A2 = c.SP + (uint)88;
            L_ProbeMove: ;
            // func_80049420 receives the reference point at SP+72, the object's +24 triple, the
            // area at SP+88, which is read back after a nonzero return, and 9. The object's +224,
            // +228 and +232 words are cleared first.
            c.V0 = cMem.ReadU32(c.GP + (uint)1136);
            c.A3 = 9;
            c.A1 = c.V0 + (uint)24;
            cMem.WriteU32(c.V0 + (uint)224, 0);
            cMem.WriteU32(c.V0 + (uint)228, 0);
            cMem.WriteU32(c.V0 + (uint)232, 0);
            c.RA = (uint)0x80030514;
            func_80049420(c, m);
            // A zero return clears S2+4 bit 0. A nonzero return sets that bit, and the words at
            // SP+88 and SP+96 are turned into offsets from the reference point.
            if (c.V0 == 0) {
                c.V1 = 4294967294U;
            } else {
                c.V1 = 4294967294U;
                c.V0 = cMem.ReadU32(c.S2 + (uint)4);
                c.V0 = c.V0 | (uint)0x1;
                cMem.WriteU32(c.S2 + (uint)4, c.V0);
                c.A0 = cMem.ReadU32(c.SP + (uint)88);
                c.V0 = cMem.ReadU32(c.SP + (uint)72);
                c.A0 = c.A0 - c.V0;
                {
                    long product = (long)(int)c.A0 * (long)(int)c.A0;
                    c.LO = (uint)product; c.HI = (uint)(product >> 32);
                }
                c.V1 = cMem.ReadU32(c.SP + (uint)80);
                c.V0 = cMem.ReadU32(c.SP + (uint)96);
                c.A1 = c.LO;
                c.V0 = c.V0 - c.V1;
                {
                    long product = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)product; c.HI = (uint)(product >> 32);
                }
                // S3 bit 0x40 marks the hit, and func_8009B1AC receives the sum of the squares of
                // the two offsets.
                c.S3 = c.S3 | (uint)0x40;
                cMem.WriteU32(c.SP + (uint)88, c.A0);
                cMem.WriteU32(c.SP + (uint)96, c.V0);
                c.V1 = c.LO;
                c.A0 = c.A1 + c.V1;
                c.RA = (uint)0x80030570;
                func_8009B1AC(c, m);
                c.S0 = c.V0;
                // When that result is below 100, the flag depends on the dot product of the offset
                // with the vector from the object's +24/+32 words to the reference point. A
                // negative sum clears S3 bit 0x40, because 0xFFFFFFBF masks it out.
                c.V0 = (uint)((int)c.S0 < 100 ? 1U : 0U);
                if (c.V0 != 0) {
                    c.A1 = cMem.ReadU32(c.GP + (uint)1136);
                    c.V0 = cMem.ReadU32(c.SP + (uint)72);
                    c.V1 = cMem.ReadU32(c.A1 + (uint)24);
                    c.A0 = cMem.ReadU32(c.SP + (uint)88);
                    c.V0 = c.V0 - c.V1;
                    {
                        long product = (long)(int)c.A0 * (long)(int)c.V0;
                        c.LO = (uint)product; c.HI = (uint)(product >> 32);
                    }
                    c.V0 = cMem.ReadU32(c.SP + (uint)80);
                    c.V1 = cMem.ReadU32(c.A1 + (uint)32);
                    c.A2 = c.LO;
                    c.A0 = cMem.ReadU32(c.SP + (uint)96);
                    c.V0 = c.V0 - c.V1;
                    {
                        long product = (long)(int)c.A0 * (long)(int)c.V0;
                        c.LO = (uint)product; c.HI = (uint)(product >> 32);
                    }
                    c.V1 = c.LO;
                    c.V0 = c.A2 + c.V1;
                    if ((int)c.V0 >= 0) {
                        c.V0 = 4294967231U;
                    } else {
                        c.V0 = 4294967231U;
                        c.S3 = c.S3 & c.V0;
                    }
                }
                // Adding the offsets back to the reference point writes the SP+88 and SP+96 values
                // returned through func_80049420 into the object's +24 and +32. The +28 word is
                // left unchanged.
                c.V0 = cMem.ReadU32(c.SP + (uint)72);
                c.V1 = cMem.ReadU32(c.SP + (uint)88);
                c.A0 = cMem.ReadU32(c.GP + (uint)1136);
                c.V0 = c.V0 + c.V1;
                cMem.WriteU32(c.A0 + (uint)24, c.V0);
                c.V0 = cMem.ReadU32(c.SP + (uint)80);
                c.V1 = cMem.ReadU32(c.SP + (uint)96);
                c.V0 = c.V0 + c.V1;
                cMem.WriteU32(c.A0 + (uint)32, c.V0);
                goto L_AfterProbe;
            }
            // Reached only when func_80049420 returned zero. V1 still holds ~1 from the branch
            // above.
            c.V0 = cMem.ReadU32(c.S2 + (uint)4);
            c.V0 = c.V0 & c.V1;
            cMem.WriteU32(c.S2 + (uint)4, c.V0);
            L_AfterProbe: ;
            // With S3 bit 0x20, control goes to TestPushBack with V0 holding S3 bit 0x40.
            // Otherwise FloorCheck runs with S7 in the upper half of V0.
            c.V0 = c.S3 & (uint)0x20;
            if (c.V0 == 0) {
                c.V0 = c.S7 << 16;
                goto L_FloorCheck;
            }
            c.V0 = c.S7 << 16;
            c.V0 = c.S3 & (uint)0x40;
            L_TestPushBack: ;
            // Each label that later code jumps back to calls Interrupts.Poll first, so every pass
            // through these loops polls once.
            Interrupts.Poll(c, m);
            // The push is skipped only when S3 bit 0x40 is set and S0 is at most 200. S0 is the
            // func_8009B1AC result after a probe, or the func_800310DC result when control comes
            // from FloorCheck.
            if (c.V0 == 0) {
                c.V0 = (uint)((int)c.S0 < 201 ? 1U : 0U);
            } else {
                c.V0 = (uint)((int)c.S0 < 201 ? 1U : 0U);
                if (c.V0 != 0) {
                    goto L_SetHeight;
                }
            }
            // Each table component is multiplied by 25, built as ((v*2+v)*8)+v, shifted right 9,
            // and subtracted from the reference point. For example, a component of 4096 gives
            // 102400 >> 9 = 200.
            c.A0 = 2148401152U;
            c.V0 = cMem.ReadU32(c.S2 + (uint)12);
            c.A0 = c.A0 + (uint)4576;
            c.V0 = c.V0 & (uint)0xfff;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V1 = (uint)(int)(short)cMem.ReadU16(c.V0);
            c.A1 = cMem.ReadU32(c.GP + (uint)1136);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.V1;
            c.V1 = cMem.ReadU32(c.SP + (uint)72);
            c.V0 = (uint)((int)c.V0 >> 9);
            c.V1 = c.V1 - c.V0;
            cMem.WriteU32(c.A1 + (uint)24, c.V1);
            c.V0 = cMem.ReadU32(c.S2 + (uint)12);
            c.V0 = c.V0 & (uint)0xfff;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V1 = (uint)(int)(short)cMem.ReadU16(c.V0 + (uint)2);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.V1;
            c.V1 = cMem.ReadU32(c.SP + (uint)80);
            c.V0 = (uint)((int)c.V0 >> 9);
            c.V1 = c.V1 - c.V0;
            cMem.WriteU32(c.A1 + (uint)32, c.V1);
            L_SetHeight: ;
            // The +28 word returns to the reference value at SP+76, and the S2+22 counter drops by
            // 3 without going below zero, so 5 becomes 2 and 2 becomes 0.
            c.S0 = cMem.ReadU32(c.SP + (uint)76);
            c.V0 = cMem.ReadU32(c.GP + (uint)1136);
            cMem.WriteU32(c.V0 + (uint)28, c.S0);
            c.V0 = (uint)(int)(short)cMem.ReadU16(c.S2 + (uint)22);
            c.V1 = cMem.ReadU16(c.S2 + (uint)22);
            c.V0 = c.V0 - (uint)3;
            if ((int)c.V0 >= 0) {
                c.V0 = c.V1 - (uint)3;
            } else {
                c.V0 = c.V1 - (uint)3;
                c.V0 = 0;
            }
            cMem.WriteU16(c.S2 + (uint)22, (ushort)c.V0);
            goto L_FallTimer;
            L_FloorCheck: ;
            // FloorCheck lowers +28 to SP+76 minus the signed low half of S7. Unless S2+4 has bit
            // 0x200, it then queries func_800310DC at 300 below that value. With bit 0x200 set, it
            // instead lowers SP+76 itself and uses that as S0.
            c.A0 = (uint)((int)c.V0 >> 16);
            c.V0 = cMem.ReadU32(c.SP + (uint)76);
            c.V1 = cMem.ReadU32(c.GP + (uint)1136);
            c.A1 = c.V0 - c.A0;
            cMem.WriteU32(c.V1 + (uint)28, c.A1);
            c.V0 = cMem.ReadU32(c.S2 + (uint)4);
            c.V0 = c.V0 & (uint)0x200;
            if (c.V0 == 0) {
                c.A0 = cMem.ReadU32(c.V1 + (uint)24);
                c.A2 = cMem.ReadU32(c.V1 + (uint)32);
                c.A1 = c.A1 - (uint)300;
                c.RA = (uint)0x80030704;
                func_800310DC(c, m);
                c.S0 = c.V0;
                // A result with bit 0x4 goes to the push-back test when S2+4 bit 0x1000 is clear
                // and the S2+22 counter is zero, with S0 still unshifted. In every other bit-0x4
                // case, the upper half of the result becomes S0.
                c.V0 = c.S0 & (uint)0x4;
                if (c.V0 != 0) {
                    c.V0 = cMem.ReadU32(c.S2 + (uint)4);
                    c.V0 = c.V0 & (uint)0x1000;
                    if (c.V0 == 0) {
                        c.V0 = (uint)(int)(short)cMem.ReadU16(c.S2 + (uint)22);
                        if (c.V0 == 0) {
                            c.V0 = c.S3 & (uint)0x40;
                            goto L_TestPushBack;
                        }
                        c.V0 = c.S3 & (uint)0x40;
                    }
                    c.S0 = (uint)((int)c.S0 >> 16);
                } else {
                    // Without bit 0x4, the upper half of the result becomes S0 and is subtracted
                    // from the +40 word of the object at GP+1140. A difference of 401 or more goes
                    // to the push-back test.
                    c.V0 = cMem.ReadU32(c.GP + (uint)1140);
                    c.V0 = cMem.ReadU32(c.V0 + (uint)40);
                    c.S0 = (uint)((int)c.S0 >> 16);
                    c.V0 = c.V0 - c.S0;
                    c.V0 = (uint)((int)c.V0 < 401 ? 1U : 0U);
                    if (c.V0 == 0) {
                        c.V0 = c.S3 & (uint)0x40;
                        goto L_TestPushBack;
                    }
                    c.V0 = c.S3 & (uint)0x40;
                }
            } else {
                c.V0 = cMem.ReadU32(c.SP + (uint)76);
                c.V0 = c.V0 - c.A0;
                c.S0 = c.V0;
                // The lowered value also replaces SP+76, so later reads of the reference middle
                // word see it.
                cMem.WriteU32(c.SP + (uint)76, c.V0);
                cMem.WriteU32(c.V1 + (uint)28, c.S0);
            }
            L_FallTimer: ;
            // While the S2+22 counter is nonzero, S2+20 keeps the lowest S0 seen. The counter
            // drops by one whenever the +28 word is below S0 + 300. If the counter is still
            // nonzero afterward, S2+4 bit 0 is set and S0 becomes the stored minimum.
            c.V0 = (uint)(int)(short)cMem.ReadU16(c.S2 + (uint)22);
            if (c.V0 != 0) {
                c.V0 = (uint)(int)(short)cMem.ReadU16(c.S2 + (uint)20);
                c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1U : 0U);
                if (c.V0 != 0) {
                    cMem.WriteU16(c.S2 + (uint)20, (ushort)c.S0);
                }
                c.V0 = cMem.ReadU32(c.GP + (uint)1136);
                c.V1 = cMem.ReadU32(c.V0 + (uint)28);
                c.V0 = (uint)((int)c.V1 < (int)c.S0 ? 1U : 0U);
                if (c.V0 != 0) {
                    c.V0 = c.V1 - c.S0;
                } else {
                    c.V0 = c.V1 - c.S0;
                    c.V1 = (uint)((int)c.V0 >> 31);
                    c.V0 = c.V0 ^ c.V1;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = (uint)((int)c.V0 < 300 ? 1U : 0U);
                    if (c.V0 == 0) {
                        goto L_CheckTimer;
                    }
                }
                // The halfword is reread unsigned, so a decrement from 1 reaches 0 and ends the
                // count.
                c.V0 = cMem.ReadU16(c.S2 + (uint)22);
                c.V0 = c.V0 - (uint)1;
                cMem.WriteU16(c.S2 + (uint)22, (ushort)c.V0);
                L_CheckTimer: ;
                c.V0 = (uint)(int)(short)cMem.ReadU16(c.S2 + (uint)22);
                if (c.V0 != 0) {
                    c.V0 = cMem.ReadU32(c.S2 + (uint)4);
                    c.S0 = (uint)(int)(short)cMem.ReadU16(c.S2 + (uint)20);
                    c.V0 = c.V0 | (uint)0x1;
                    cMem.WriteU32(c.S2 + (uint)4, c.V0);
                }
            }
            // If S0 is at or above the +28 word, +28 is left alone. Otherwise +28 is lowered to
            // S0, and if the drop exceeds 300 while the counter is zero, S2+20 records S0 and the
            // counter starts at 30. For example, with +28 = 1000 and S0 = 600, the drop is 400, so
            // the counter starts.
            c.V0 = cMem.ReadU32(c.GP + (uint)1136);
            c.V1 = cMem.ReadU32(c.V0 + (uint)28);
            c.V0 = (uint)((int)c.S0 < (int)c.V1 ? 1U : 0U);
            if (c.V0 == 0) {
                c.V0 = c.S0 + (uint)300;
                goto L_SavePosition;
            }
            c.V0 = c.S0 + (uint)300;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1U : 0U);
            if (c.V0 != 0) {
                c.V0 = (uint)(int)(short)cMem.ReadU16(c.S2 + (uint)22);
                if (c.V0 != 0) {
                    c.V0 = 30;
                } else {
                    c.V0 = 30;
                    cMem.WriteU16(c.S2 + (uint)20, (ushort)c.S0);
                    cMem.WriteU16(c.S2 + (uint)22, (ushort)c.V0);
                }
            }
            c.V0 = cMem.ReadU32(c.GP + (uint)1136);
            cMem.WriteU32(c.V0 + (uint)28, c.S0);
            goto L_SavePosition;
            L_NoMovement: ;
            // NoMovement saves the entry S2+4 word in S7 for later bit tests, zeroes the S2+22
            // counter and clears S2+4 bit 0. If the entry word had bit 0x80, the attempt loop is
            // skipped.
            c.S7 = cMem.ReadU32(c.S2 + (uint)4);
            c.V0 = 4294967294U;
            cMem.WriteU16(c.S2 + (uint)22, (ushort)0);
            c.V0 = c.S7 & c.V0;
            cMem.WriteU32(c.S2 + (uint)4, c.V0);
            c.V0 = c.S7 & (uint)0x80;
            if (c.V0 != 0) {
                c.V0 = c.S3 & (uint)0x8;
                goto L_TestFinish;
            }
            c.V0 = c.S3 & (uint)0x8;
            // The object's offset from the reference point is stored at SP+16/20/24.
            // func_8009B1AC's result for its sum of squares becomes S6, the scale for later moves
            // and the bound that later results of the same call are compared against. S0 counts
            // attempts from 0, and S5 holds the growing offset added to or taken from S1.
            c.A0 = cMem.ReadU32(c.GP + (uint)1136);
            c.V1 = cMem.ReadU32(c.SP + (uint)72);
            c.V0 = cMem.ReadU32(c.A0 + (uint)24);
            c.V0 = c.V0 - c.V1;
            {
                long product = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)product; c.HI = (uint)(product >> 32);
            }
            cMem.WriteU32(c.SP + (uint)16, c.V0);
            c.V0 = cMem.ReadU32(c.A0 + (uint)28);
            c.V1 = cMem.ReadU32(c.SP + (uint)76);
            c.A2 = c.LO;
            c.V0 = c.V0 - c.V1;
            {
                long product = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)product; c.HI = (uint)(product >> 32);
            }
            c.V1 = cMem.ReadU32(c.SP + (uint)80);
            cMem.WriteU32(c.SP + (uint)20, c.V0);
            c.V0 = cMem.ReadU32(c.A0 + (uint)32);
            c.A1 = c.LO;
            c.V0 = c.V0 - c.V1;
            {
                long product = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)product; c.HI = (uint)(product >> 32);
            }
            c.S0 = 0;
            c.S5 = c.S0;
            cMem.WriteU32(c.SP + (uint)24, c.V0);
            // S1 is the unsigned low half of the S2+12 word. It is sign-extended before use in
            // ProbeFailed and the attempt code.
            c.S1 = cMem.ReadU16(c.S2 + (uint)12);
            c.A0 = c.A2 + c.A1;
            c.V1 = c.LO;
            c.A0 = c.A0 + c.V1;
            c.RA = (uint)0x800308E8;
            func_8009B1AC(c, m);
            c.S6 = c.V0;
            L_SlideLoop: ;
            Interrupts.Poll(c, m);
            // func_800A4B9C receives the SP+16 triple and fills SP+56, SP+60 and SP+64. These
            // values are then scaled by S6 + 400 or by S6 and shifted right 12.
            c.A0 = c.SP + (uint)16;
            c.A1 = c.SP + (uint)56;
            c.RA = (uint)0x800308F8;
            func_800A4B9C(c, m);
            c.V0 = c.S6 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V1 = cMem.ReadU32(c.SP + (uint)56);
            c.V0 = c.V0 + (uint)400;
            {
                long product = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)product; c.HI = (uint)(product >> 32);
            }
            // The test point at SP+32/36/40 is the reference point plus the SP+56 and SP+64 values
            // scaled by S6 + 400. For example, 2048 with S6 = 400 adds 400. Its middle word is the
            // object's +28 when S2+4 has bit 0x40, and the reference SP+76 otherwise.
            c.V0 = cMem.ReadU32(c.SP + (uint)72);
            c.T1 = c.LO;
            c.V1 = (uint)((int)c.T1 >> 12);
            c.V0 = c.V0 + c.V1;
            cMem.WriteU32(c.SP + (uint)32, c.V0);
            c.V0 = cMem.ReadU32(c.S2 + (uint)4);
            c.V0 = c.V0 & (uint)0x40;
            if (c.V0 == 0) {
                c.V0 = c.S6 << 16;
            } else {
                c.V0 = c.S6 << 16;
                c.V0 = cMem.ReadU32(c.GP + (uint)1136);
                c.T0 = cMem.ReadU32(c.V0 + (uint)28);
                c.V0 = c.S6 << 16;
                goto L_HaveHeight;
            }
            c.T0 = cMem.ReadU32(c.SP + (uint)76);
            L_HaveHeight: ;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V1 = cMem.ReadU32(c.SP + (uint)64);
            c.V0 = c.V0 + (uint)400;
            {
                long product = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)product; c.HI = (uint)(product >> 32);
            }
            c.A0 = c.SP + (uint)72;
            c.A1 = c.SP + (uint)32;
            c.A2 = c.SP + (uint)88;
            c.A3 = 9;
            cMem.WriteU32(c.SP + (uint)36, c.T0);
            c.V0 = cMem.ReadU32(c.SP + (uint)80);
            c.T1 = c.LO;
            c.V1 = (uint)((int)c.T1 >> 12);
            c.V0 = c.V0 + c.V1;
            cMem.WriteU32(c.SP + (uint)40, c.V0);
            c.RA = (uint)0x80030988;
            // A zero result goes to ProbeFailed. A hit marks the record blocked and restores the
            // position when the entry S2+4 word had bit 0 or the object's +20 word has bit 0x200;
            // otherwise it goes to TryTurn.
            func_80049420(c, m);
            if (c.V0 == 0) {
                c.V0 = c.S7 & (uint)0x1;
                goto L_ProbeFailed;
            }
            c.V0 = c.S7 & (uint)0x1;
            if (c.V0 == 0) {
                c.V0 = cMem.ReadU32(c.GP + (uint)1136);
                c.V0 = cMem.ReadU32(c.V0 + (uint)20);
                c.V0 = c.V0 & (uint)0x200;
                if (c.V0 == 0) {
                    goto L_TryTurn;
                }
            }
            L_MarkBlocked: ;
            Interrupts.Poll(c, m);
            // Sets S2+4 bit 0 and then falls into RestorePosition.
            c.V0 = cMem.ReadU32(c.S2 + (uint)4);
            c.V0 = c.V0 | (uint)0x1;
            cMem.WriteU32(c.S2 + (uint)4, c.V0);
            L_RestorePosition: ;
            Interrupts.Poll(c, m);
            // The object's triple is copied back from S2+28/+32/+36. Its offset from the reference
            // point is then rebuilt at SP+16/20/24, and func_8009B1AC's result for that offset
            // becomes S0.
            c.A0 = cMem.ReadU32(c.GP + (uint)1136);
            c.V0 = cMem.ReadU32(c.S2 + (uint)28);
            c.A1 = cMem.ReadU32(c.GP + (uint)1376);
            cMem.WriteU32(c.A0 + (uint)24, c.V0);
            c.V0 = cMem.ReadU32(c.S2 + (uint)32);
            cMem.WriteU32(c.A0 + (uint)28, c.V0);
            c.V0 = cMem.ReadU32(c.S2 + (uint)36);
            cMem.WriteU32(c.A0 + (uint)32, c.V0);
            c.V0 = cMem.ReadU32(c.A0 + (uint)24);
            c.V1 = cMem.ReadU32(c.A1 + (uint)36);
            c.V0 = c.V0 - c.V1;
            cMem.WriteU32(c.SP + (uint)16, c.V0);
            c.V0 = cMem.ReadU32(c.A0 + (uint)32);
            c.V1 = cMem.ReadU32(c.A1 + (uint)44);
            c.V0 = c.V0 - c.V1;
            cMem.WriteU32(c.SP + (uint)24, c.V0);
            c.V0 = cMem.ReadU32(c.A0 + (uint)24);
            c.V1 = cMem.ReadU32(c.SP + (uint)72);
            c.V0 = c.V0 - c.V1;
            {
                long product = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)product; c.HI = (uint)(product >> 32);
            }
            cMem.WriteU32(c.SP + (uint)16, c.V0);
            c.V0 = cMem.ReadU32(c.A0 + (uint)28);
            c.V1 = cMem.ReadU32(c.SP + (uint)76);
            c.A2 = c.LO;
            c.V0 = c.V0 - c.V1;
            {
                long product = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)product; c.HI = (uint)(product >> 32);
            }
            c.V1 = cMem.ReadU32(c.SP + (uint)80);
            cMem.WriteU32(c.SP + (uint)20, c.V0);
            c.V0 = cMem.ReadU32(c.A0 + (uint)32);
            c.A1 = c.LO;
            c.V0 = c.V0 - c.V1;
            {
                long product = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)product; c.HI = (uint)(product >> 32);
            }
            cMem.WriteU32(c.SP + (uint)24, c.V0);
            c.A0 = c.A2 + c.A1;
            c.V1 = c.LO;
            c.A0 = c.A0 + c.V1;
            c.RA = (uint)0x80030A74;
            func_8009B1AC(c, m);
            c.A0 = c.SP + (uint)16;
            c.A1 = c.SP + (uint)56;
            c.S0 = c.V0;
            c.RA = (uint)0x80030A84;
            func_800A4B9C(c, m);
            // The triple moves to the reference point plus the SP+56/60/64 values scaled by S6
            // only when S6 is below that result, compared as signed 16-bit. Otherwise the +224,
            // +228 and +232 words are cleared and the triple stays at the copy restored from S2.
            c.S0 = c.S0 << 16;
            c.V0 = c.S6 << 16;
            c.A1 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.V0 < (int)c.S0 ? 1U : 0U);
            if (c.V0 != 0) {
                c.V0 = cMem.ReadU32(c.SP + (uint)56);
                {
                    long product = (long)(int)c.V0 * (long)(int)c.A1;
                    c.LO = (uint)product; c.HI = (uint)(product >> 32);
                }
                c.A0 = cMem.ReadU32(c.GP + (uint)1136);
                c.V0 = cMem.ReadU32(c.SP + (uint)72);
                c.T1 = c.LO;
                c.V1 = (uint)((int)c.T1 >> 12);
                c.V0 = c.V0 + c.V1;
                cMem.WriteU32(c.A0 + (uint)24, c.V0);
                c.V0 = cMem.ReadU32(c.SP + (uint)60);
                {
                    long product = (long)(int)c.V0 * (long)(int)c.A1;
                    c.LO = (uint)product; c.HI = (uint)(product >> 32);
                }
                c.V0 = cMem.ReadU32(c.SP + (uint)76);
                c.T1 = c.LO;
                c.V1 = (uint)((int)c.T1 >> 12);
                c.V0 = c.V0 + c.V1;
                cMem.WriteU32(c.A0 + (uint)28, c.V0);
                c.V0 = cMem.ReadU32(c.SP + (uint)64);
                {
                    long product = (long)(int)c.V0 * (long)(int)c.A1;
                    c.LO = (uint)product; c.HI = (uint)(product >> 32);
                }
                c.V0 = cMem.ReadU32(c.SP + (uint)80);
                c.T1 = c.LO;
                c.V1 = (uint)((int)c.T1 >> 12);
                c.V0 = c.V0 + c.V1;
                cMem.WriteU32(c.A0 + (uint)32, c.V0);
            } else {
                c.V0 = cMem.ReadU32(c.GP + (uint)1136);
                cMem.WriteU32(c.V0 + (uint)224, 0);
                cMem.WriteU32(c.V0 + (uint)228, 0);
                cMem.WriteU32(c.V0 + (uint)232, 0);
            }
            // func_8003B088 receives the object's +24 triple, the reference point and an output
            // area at SP+48, and its halfword at SP+50 becomes the S2+12 word. S3 bit 0x8 then
            // makes TestFinish skip SavePosition and go straight to Finish.
            c.A1 = c.SP + (uint)72;
            c.A2 = c.SP + (uint)48;
            c.A0 = cMem.ReadU32(c.GP + (uint)1136);
            c.A3 = 0;
            c.A0 = c.A0 + (uint)24;
            c.RA = (uint)0x80030B30;
            func_8003B088(c, m);
            c.V0 = (uint)(int)(short)cMem.ReadU16(c.SP + (uint)50);
            c.S3 = c.S3 | (uint)0x8;
            cMem.WriteU32(c.S2 + (uint)12, c.V0);
            goto L_AfterSlide;
            L_TryTurn: ;
            // If both func_8005C6CC results are below 64 in absolute value, the attempts end at
            // TestFinish. The first result is for the S2+12 word, and the second is for the
            // halfword at +66 of the object that the GP+1376 object's +128 word points to.
            // Otherwise the object moves along the SP+56/SP+64 values.
            c.A1 = cMem.ReadU32(c.S2 + (uint)12);
            c.A0 = c.S4;
            c.RA = (uint)0x80030B4C;
            func_8005C6CC(c, m);
            c.V0 = c.V0 << 16;
            c.V1 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.V0 >> 31);
            c.V1 = c.V1 ^ c.V0;
            c.V1 = c.V1 - c.V0;
            c.V1 = (uint)((int)c.V1 < 64 ? 1U : 0U);
            if (c.V1 != 0) {
                c.V0 = cMem.ReadU32(c.GP + (uint)1376);
                c.V0 = cMem.ReadU32(c.V0 + (uint)128);
                c.A1 = (uint)(int)(short)cMem.ReadU16(c.V0 + (uint)66);
                c.A0 = c.S4;
                c.RA = (uint)0x80030B88;
                func_8005C6CC(c, m);
                c.V0 = c.V0 << 16;
                c.V1 = (uint)((int)c.V0 >> 16);
                c.V0 = (uint)((int)c.V0 >> 31);
                c.V1 = c.V1 ^ c.V0;
                c.V1 = c.V1 - c.V0;
                c.V1 = (uint)((int)c.V1 < 64 ? 1U : 0U);
                if (c.V1 != 0) {
                    c.V0 = c.S3 & (uint)0x8;
                    goto L_TestFinish;
                }
                c.V0 = c.S3 & (uint)0x8;
            }
            // The SP+88/92/96 output of func_80049420 is made relative to the reference point.
            // func_8009B1AC's result for it, minus 400 and taken as signed 16-bit, scales the
            // move. For example, a result of 600 gives 200, and 2048 × 200 >> 12 adds 100.
            c.A1 = cMem.ReadU32(c.SP + (uint)88);
            c.V0 = cMem.ReadU32(c.SP + (uint)72);
            c.A1 = c.A1 - c.V0;
            {
                long product = (long)(int)c.A1 * (long)(int)c.A1;
                c.LO = (uint)product; c.HI = (uint)(product >> 32);
            }
            c.A0 = cMem.ReadU32(c.SP + (uint)92);
            c.V0 = cMem.ReadU32(c.SP + (uint)76);
            c.A3 = c.LO;
            c.A0 = c.A0 - c.V0;
            {
                long product = (long)(int)c.A0 * (long)(int)c.A0;
                c.LO = (uint)product; c.HI = (uint)(product >> 32);
            }
            c.V1 = cMem.ReadU32(c.SP + (uint)96);
            c.V0 = cMem.ReadU32(c.SP + (uint)80);
            c.A2 = c.LO;
            c.V1 = c.V1 - c.V0;
            {
                long product = (long)(int)c.V1 * (long)(int)c.V1;
                c.LO = (uint)product; c.HI = (uint)(product >> 32);
            }
            cMem.WriteU32(c.SP + (uint)88, c.A1);
            cMem.WriteU32(c.SP + (uint)92, c.A0);
            cMem.WriteU32(c.SP + (uint)96, c.V1);
            c.A0 = c.A3 + c.A2;
            c.T0 = c.LO;
            c.A0 = c.A0 + c.T0;
            c.RA = (uint)0x80030C08;
            func_8009B1AC(c, m);
            c.V0 = c.V0 - (uint)400;
            c.V0 = c.V0 << 16;
            c.V1 = cMem.ReadU32(c.SP + (uint)56);
            c.V0 = (uint)((int)c.V0 >> 16);
            {
                long product = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)product; c.HI = (uint)(product >> 32);
            }
            c.V1 = c.LO;
            c.A0 = (uint)((int)c.V1 >> 12);
            c.V1 = cMem.ReadU32(c.SP + (uint)72);
            c.A1 = cMem.ReadU32(c.GP + (uint)1136);
            c.V1 = c.V1 + c.A0;
            cMem.WriteU32(c.A1 + (uint)24, c.V1);
            c.V1 = cMem.ReadU32(c.SP + (uint)64);
            {
                long product = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)product; c.HI = (uint)(product >> 32);
            }
            c.V0 = cMem.ReadU32(c.SP + (uint)80);
            c.V1 = c.LO;
            c.V1 = (uint)((int)c.V1 >> 12);
            c.V0 = c.V0 + c.V1;
            cMem.WriteU32(c.A1 + (uint)32, c.V0);
            goto L_CheckAttempts;
            L_ProbeFailed: ;
            // Unless S3 bit 0x4 is set, func_80049420 is called again from the +24 triple to the
            // +40 triple with a zero output pointer and 8. A nonzero result restores the saved
            // position.
            c.V0 = c.S3 & (uint)0x4;
            if (c.V0 != 0) {
                c.A2 = 0;
            } else {
                c.A2 = 0;
                c.A1 = cMem.ReadU32(c.GP + (uint)1136);
                c.A3 = 8;
                c.A0 = c.A1 + (uint)24;
                c.A1 = c.A1 + (uint)40;
                c.RA = (uint)0x80030C78;
                func_80049420(c, m);
                if (c.V0 != 0) {
                    goto L_RestorePosition;
                }
            }
            // For a positive attempt count other than 16, S3 bit 0 sets S3 bit 0x10. If FP is also
            // nonzero, S2+4 gains bit 0x4 on odd counts and bit 0x2 on even ones, so 3 gives 0x4
            // and 2 gives 0x2.
            if ((int)c.S0 <= 0) {
                c.V0 = 16;
            } else {
                c.V0 = 16;
                if (c.S0 != c.V0) {
                    if (c.FP == 0) {
                        c.V0 = c.S0 & (uint)0x1;
                    } else {
                        c.V0 = c.S0 & (uint)0x1;
                        c.V1 = cMem.ReadU32(c.S2 + (uint)4);
                        if (c.V0 != 0) {
                            c.V0 = c.V1 | (uint)0x4;
                        } else {
                            c.V0 = c.V1 | (uint)0x4;
                            c.V0 = c.V1 | (uint)0x2;
                        }
                        cMem.WriteU32(c.S2 + (uint)4, c.V0);
                    }
                    c.V0 = c.S3 & (uint)0x1;
                    if (c.V0 != 0) {
                        c.S3 = c.S3 | (uint)0x10;
                    }
                }
            }
            // func_8005C6CC compares S1 with the current S2+12 word, and a result below 145 in
            // absolute value ends the attempts. Otherwise the word becomes S1 minus 144 for a
            // non-negative result, or plus 144 for a negative one. For example, S1 = 1000 with 300
            // gives 856, and with -300 gives 1144.
            c.A1 = cMem.ReadU32(c.S2 + (uint)12);
            c.V0 = c.S1 << 16;
            c.S1 = (uint)((int)c.V0 >> 16);
            c.A0 = c.S1;
            c.RA = (uint)0x80030CD0;
            func_8005C6CC(c, m);
            c.S0 = c.V0;
            c.V1 = (uint)((int)c.S0 >> 31);
            c.V0 = c.S0 ^ c.V1;
            c.V0 = c.V0 - c.V1;
            c.V0 = (uint)((int)c.V0 < 145 ? 1U : 0U);
            if (c.V0 != 0) {
                c.V0 = c.S3 & (uint)0x8;
                goto L_TestFinish;
            }
            c.V0 = c.S3 & (uint)0x8;
            if ((int)c.S0 >= 0) {
                c.V0 = 4294967152U;
            } else {
                c.V0 = 4294967152U;
                c.V0 = 144;
            }
            c.V0 = c.S1 + c.V0;
            c.A0 = 2148401152U;
            c.A0 = c.A0 + (uint)4576;
            cMem.WriteU32(c.S2 + (uint)12, c.V0);
            // Subtracting 2048 before masking picks the entry 2048 places away, wrapping within
            // the 4096-entry range. The object is then placed at the reference point plus that
            // entry scaled by S6.
            c.V0 = c.V0 - (uint)2048;
            c.V0 = c.V0 & (uint)0xfff;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V1 = c.S6 << 16;
            c.V0 = (uint)(int)(short)cMem.ReadU16(c.V0);
            c.V1 = (uint)((int)c.V1 >> 16);
            {
                long product = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)product; c.HI = (uint)(product >> 32);
            }
            c.T1 = c.LO;
            c.A1 = (uint)((int)c.T1 >> 12);
            cMem.WriteU32(c.SP + (uint)16, c.A1);
            c.V0 = cMem.ReadU32(c.S2 + (uint)12);
            c.V0 = c.V0 - (uint)2048;
            c.V0 = c.V0 & (uint)0xfff;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = (uint)(int)(short)cMem.ReadU16(c.V0 + (uint)2);
            {
                long product = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)product; c.HI = (uint)(product >> 32);
            }
            c.T1 = c.LO;
            c.V0 = (uint)((int)c.T1 >> 12);
            cMem.WriteU32(c.SP + (uint)24, c.V0);
            c.V0 = cMem.ReadU32(c.SP + (uint)72);
            c.A0 = cMem.ReadU32(c.GP + (uint)1136);
            c.V0 = c.V0 + c.A1;
            cMem.WriteU32(c.A0 + (uint)24, c.V0);
            c.V0 = cMem.ReadU32(c.SP + (uint)80);
            c.V1 = cMem.ReadU32(c.SP + (uint)24);
            c.V0 = c.V0 + c.V1;
            cMem.WriteU32(c.A0 + (uint)32, c.V0);
            goto L_AfterSlide;
            L_CheckAttempts: ;
            // When the count reaches 16, the record is marked blocked and its position is
            // restored.
            c.V0 = 16;
            if (c.S0 == c.V0) {
                goto L_MarkBlocked;
            }
            // The moved object's distance from the reference point is recomputed through
            // func_8009B1AC. While that result, taken as signed 16-bit, stays below S6, another
            // attempt is made; otherwise control falls to AfterSlide.
            c.A0 = cMem.ReadU32(c.GP + (uint)1136);
            c.V1 = cMem.ReadU32(c.SP + (uint)72);
            c.V0 = cMem.ReadU32(c.A0 + (uint)24);
            c.V0 = c.V0 - c.V1;
            {
                long product = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)product; c.HI = (uint)(product >> 32);
            }
            cMem.WriteU32(c.SP + (uint)88, c.V0);
            c.V0 = cMem.ReadU32(c.A0 + (uint)28);
            c.V1 = cMem.ReadU32(c.SP + (uint)76);
            c.A2 = c.LO;
            c.V0 = c.V0 - c.V1;
            {
                long product = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)product; c.HI = (uint)(product >> 32);
            }
            c.V1 = cMem.ReadU32(c.SP + (uint)80);
            cMem.WriteU32(c.SP + (uint)92, c.V0);
            c.V0 = cMem.ReadU32(c.A0 + (uint)32);
            c.A1 = c.LO;
            c.V0 = c.V0 - c.V1;
            {
                long product = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)product; c.HI = (uint)(product >> 32);
            }
            cMem.WriteU32(c.SP + (uint)96, c.V0);
            c.A0 = c.A2 + c.A1;
            c.V1 = c.LO;
            c.A0 = c.A0 + c.V1;
            c.RA = (uint)0x80030DFC;
            func_8009B1AC(c, m);
            c.V0 = c.V0 << 16;
            c.V1 = c.S6 << 16;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1U : 0U);
            if (c.V0 == 0) {
                c.A0 = c.S5 + (uint)50;
            } else {
                c.A0 = c.S5 + (uint)50;
                // Attempts alternate sides with a growing offset: attempt 1 uses S1 - 50, attempt
                // 2 uses S1 + 100, attempt 3 uses S1 - 150, and so on. Each value is stored in
                // S2+12 before the object is placed along the matching table entry scaled by S6.
                c.S0 = c.S0 + (uint)1;
                c.V0 = c.S0 & (uint)0x1;
                if (c.V0 == 0) {
                    c.S5 = c.A0;
                } else {
                    c.S5 = c.A0;
                    c.V1 = c.S1 << 16;
                    c.V1 = (uint)((int)c.V1 >> 16);
                    c.V0 = c.A0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V1 = c.V1 - c.V0;
                    goto L_StoreNewAngle;
                }
                c.V1 = c.S1 << 16;
                c.V1 = (uint)((int)c.V1 >> 16);
                c.V0 = c.A0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V1 = c.V1 + c.V0;
                L_StoreNewAngle: ;
                cMem.WriteU32(c.S2 + (uint)12, c.V1);
                c.A0 = 2148401152U;
                c.A0 = c.A0 + (uint)4576;
                c.V0 = cMem.ReadU32(c.S2 + (uint)12);
                c.V1 = c.S6 << 16;
                c.V0 = c.V0 - (uint)2048;
                c.V0 = c.V0 & (uint)0xfff;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A0;
                c.V0 = (uint)(int)(short)cMem.ReadU16(c.V0);
                c.V1 = (uint)((int)c.V1 >> 16);
                {
                    long product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)product; c.HI = (uint)(product >> 32);
                }
                c.T1 = c.LO;
                c.A1 = (uint)((int)c.T1 >> 12);
                cMem.WriteU32(c.SP + (uint)16, c.A1);
                c.V0 = cMem.ReadU32(c.S2 + (uint)12);
                c.V0 = c.V0 - (uint)2048;
                c.V0 = c.V0 & (uint)0xfff;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A0;
                c.V0 = (uint)(int)(short)cMem.ReadU16(c.V0 + (uint)2);
                {
                    long product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)product; c.HI = (uint)(product >> 32);
                }
                c.T1 = c.LO;
                c.V0 = (uint)((int)c.T1 >> 12);
                cMem.WriteU32(c.SP + (uint)24, c.V0);
                c.V0 = cMem.ReadU32(c.SP + (uint)72);
                c.A0 = cMem.ReadU32(c.GP + (uint)1136);
                c.V0 = c.V0 + c.A1;
                cMem.WriteU32(c.A0 + (uint)24, c.V0);
                c.V0 = cMem.ReadU32(c.SP + (uint)80);
                c.V1 = cMem.ReadU32(c.SP + (uint)24);
                c.V0 = c.V0 + c.V1;
                cMem.WriteU32(c.A0 + (uint)32, c.V0);
                goto L_SlideLoop;
            }
            L_AfterSlide: ;
            c.V0 = c.S3 & (uint)0x8;
            // S3 bit 0x8 or S2+4 bit 0x200 skips both the final query and SavePosition.
            L_TestFinish: ;
            if (c.V0 != 0) {
                goto L_Finish;
            }
            c.V0 = cMem.ReadU32(c.S2 + (uint)4);
            c.V0 = c.V0 & (uint)0x200;
            if (c.V0 != 0) {
                goto L_Finish;
            }
            // func_800310DC runs on the object's current triple. The upper half of its result
            // minus 300 goes to A1 and SP+36, and the +28 word as it was goes to SP+20.
            c.V0 = cMem.ReadU32(c.GP + (uint)1136);
            c.V1 = cMem.ReadU32(c.V0 + (uint)28);
            cMem.WriteU32(c.SP + (uint)20, c.V1);
            c.A0 = cMem.ReadU32(c.V0 + (uint)24);
            c.A1 = cMem.ReadU32(c.V0 + (uint)28);
            c.A2 = cMem.ReadU32(c.V0 + (uint)32);
            c.RA = (uint)0x80030F28;
            func_800310DC(c, m);
            c.S4 = c.V0;
            c.V0 = (uint)((int)c.S4 >> 16);
            c.A1 = c.V0 - (uint)300;
            // Only with S3 bit 0x20 set can +28 be replaced by that value. This also requires the
            // result to lack bit 0x4, not to have both low bits set, and to lie within 600 of the
            // GP+1140 object's +40 word.
            c.V0 = c.S3 & (uint)0x20;
            if (c.V0 == 0) {
                cMem.WriteU32(c.SP + (uint)36, c.A1);
            } else {
                cMem.WriteU32(c.SP + (uint)36, c.A1);
                c.V0 = c.S4 & (uint)0x4;
                if (c.V0 != 0) {
                    c.V1 = c.S4 & (uint)0xfff7;
                    goto L_TestResult;
                }
                c.V1 = c.S4 & (uint)0xfff7;
                c.V1 = c.S4 & (uint)0x3;
                c.V0 = 3;
                if (c.V1 == c.V0) {
                    c.V1 = c.S4 & (uint)0xfff7;
                    goto L_CompareResult;
                }
                c.V1 = c.S4 & (uint)0xfff7;
                c.V1 = cMem.ReadU32(c.GP + (uint)1140);
                // The difference of the two low halves is negated when the full 32-bit difference
                // is negative, and then taken as signed 16-bit.
                c.A0 = cMem.ReadU16(c.SP + (uint)36);
                c.V0 = cMem.ReadU16(c.V1 + (uint)40);
                c.V1 = cMem.ReadU32(c.V1 + (uint)40);
                c.V0 = c.V0 - c.A0;
                c.V1 = c.V1 - c.A1;
                c.V1 = (uint)((int)c.V1 >> 31);
                c.V0 = c.V0 ^ c.V1;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = (uint)((int)c.V0 < 600 ? 1U : 0U);
                if (c.V0 == 0) {
                    c.V1 = c.S4 & (uint)0xfff7;
                    goto L_TestResult;
                }
                c.V1 = c.S4 & (uint)0xfff7;
                c.V0 = cMem.ReadU32(c.GP + (uint)1136);
                cMem.WriteU32(c.V0 + (uint)28, c.A1);
            }
            // The result with bit 0x8 cleared picks the ending. Exactly 3 sets S2+4 bits 0x2 and
            // 0x4, exactly 4 goes to TestBlocked, and anything else saves the position.
            c.V1 = c.S4 & (uint)0xfff7;
            L_TestResult: ;
            c.V0 = 3;
            L_CompareResult: ;
            if (c.V1 == c.V0) {
                c.V0 = 4;
            } else {
                c.V0 = 4;
                if (c.V1 == c.V0) {
                    c.V0 = c.S3 & (uint)0x1;
                    goto L_TestBlocked;
                }
                c.V0 = c.S3 & (uint)0x1;
                goto L_SavePosition;
            }
            c.V0 = cMem.ReadU32(c.S2 + (uint)4);
            c.V0 = c.V0 | (uint)0x6;
            cMem.WriteU32(c.S2 + (uint)4, c.V0);
            goto L_SavePosition;
            L_TestBlocked: ;
            // A result of 4 saves the position at once when S3 bit 0 is set and FP is zero.
            // Otherwise the position is restored unless the word at the fixed address is 22 or
            // S2+4 has bit 0x80.
            if (c.V0 == 0) {
                c.V0 = 2148466688U;
            } else {
                c.V0 = 2148466688U;
                if (c.FP == 0) {
                    goto L_SavePosition;
                }
            }
            // V0 holds 0x80060000, so this reads the word 4564 bytes below it.
            c.V1 = cMem.ReadU32(c.V0 - (uint)4564);
            c.V0 = 22;
            if (c.V1 != c.V0) {
                c.V0 = cMem.ReadU32(c.S2 + (uint)4);
                c.V0 = c.V0 & (uint)0x80;
                if (c.V0 == 0) {
                    goto L_RestorePosition;
                }
            }
            L_SavePosition: ;
            // The object's +24/+28/+32 triple is stored into S2+28/+32/+36, the copy that
            // RestorePosition and the S2+28/S2+36 distance test read.
            c.V1 = cMem.ReadU32(c.GP + (uint)1136);
            c.V0 = cMem.ReadU32(c.V1 + (uint)24);
            cMem.WriteU32(c.S2 + (uint)28, c.V0);
            c.V0 = cMem.ReadU32(c.V1 + (uint)28);
            cMem.WriteU32(c.S2 + (uint)32, c.V0);
            c.V0 = cMem.ReadU32(c.V1 + (uint)32);
            cMem.WriteU32(c.S2 + (uint)36, c.V0);
            L_Finish: ;
            // S2+4 is copied to S2+8 on every path, since each one passes through Finish.
            c.V0 = cMem.ReadU32(c.S2 + (uint)4);
            if (c.FP != 0) {
                cMem.WriteU32(c.S2 + (uint)8, c.V0);
            } else {
                cMem.WriteU32(c.S2 + (uint)8, c.V0);
                // With FP zero, the object's halfwords at +240 and +242 each lose a third. The
                // high word of x × 0x55555556, minus x's sign bit, equals x / 3 truncated toward
                // zero, so 300 becomes 200 and -9 becomes -6.
                c.A3 = cMem.ReadU32(c.GP + (uint)1136);
                c.T0 = 1431633920U;
                c.A2 = cMem.ReadU16(c.A3 + (uint)240);
                c.T0 = c.T0 | (uint)0x5556;
                c.V1 = c.A2 << 16;
                c.V0 = (uint)((int)c.V1 >> 16);
                {
                    long product = (long)(int)c.V0 * (long)(int)c.T0;
                    c.LO = (uint)product; c.HI = (uint)(product >> 32);
                }
                c.A1 = cMem.ReadU16(c.A3 + (uint)242);
                c.T2 = c.HI;
                c.A0 = c.A1 << 16;
                c.V0 = (uint)((int)c.A0 >> 16);
                {
                    long product = (long)(int)c.V0 * (long)(int)c.T0;
                    c.LO = (uint)product; c.HI = (uint)(product >> 32);
                }
                c.V1 = (uint)((int)c.V1 >> 31);
                c.A0 = (uint)((int)c.A0 >> 31);
                c.V1 = c.T2 - c.V1;
                c.A2 = c.A2 - c.V1;
                cMem.WriteU16(c.A3 + (uint)240, (ushort)c.A2);
                c.V0 = c.HI;
                c.A0 = c.V0 - c.A0;
                c.A1 = c.A1 - c.A0;
                cMem.WriteU16(c.A3 + (uint)242, (ushort)c.A1);
            }
            // S3 bit 0x10, set only by the range test or ProbeFailed, writes 15 to the object's
            // +244 halfword.
            c.V0 = c.S3 & (uint)0x10;
            if (c.V0 == 0) {
                c.V0 = 15;
            } else {
                c.V0 = 15;
                c.V1 = cMem.ReadU32(c.GP + (uint)1136);
                cMem.WriteU16(c.V1 + (uint)244, (ushort)c.V0);
            }
            // Restores RA, FP and S0–S7 from SP+104 through SP+140 and pops the 144-byte frame.
            // The other registers keep whatever the last step left in them.
            c.RA = cMem.ReadU32(c.SP + (uint)140);
            c.FP = cMem.ReadU32(c.SP + (uint)136);
            c.S7 = cMem.ReadU32(c.SP + (uint)132);
            c.S6 = cMem.ReadU32(c.SP + (uint)128);
            c.S5 = cMem.ReadU32(c.SP + (uint)124);
            c.S4 = cMem.ReadU32(c.SP + (uint)120);
            c.S3 = cMem.ReadU32(c.SP + (uint)116);
            c.S2 = cMem.ReadU32(c.SP + (uint)112);
            c.S1 = cMem.ReadU32(c.SP + (uint)108);
            c.S0 = cMem.ReadU32(c.SP + (uint)104);
            c.SP = c.SP + (uint)144;
        }
    }
}
