/*
 * These routines move a record and track the move's state. The record's address is stored at
 * offset 164 from a fixed base. A second record's address sits at +144 of that first record.
 * Arguments go in A0–A3 and results come back in V0. Most routines save RA and the S registers
 * they overwrite in a stack frame and restore them before returning. func_800132A4_hr keeps a
 * state word at +332 of the second record. From any state but 3 it asks func_80013148 to fill a
 * three-word buffer; on result 2, func_800133F0 seeds two global three-word vectors from the
 * record's position. In state 3 it goes through Dispatcher.Call at 0x80013520 until that returns
 * 0. func_80013520_hr advances those vectors one step per call, and the remaining routines copy
 * position and flag fields between the two records.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
namespace Recompiled;

public static partial class MediEvil_hr {
    /// <summary>
    /// Fills the three-word buffer in A0 for the mode in A1 and returns a status in V0. It returns
    /// 0 when func_80049B64, asked with 42394 and 1, yields null or an object whose type halfword
    /// is not 74. It returns 2 when the signed halfword at +26 of the object's +116 record is 5 or
    /// more. It returns 1 after adjusting the buffer; on codes 0 and 2 the buffer is left
    /// untouched.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013148(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP -= 48u;
        // S2 and S3 keep the buffer pointer and mode across the calls below, so the caller's
        // values are saved first and restored at except_1.
        a.WriteU32(c.SP + 32u, c.S2);
        c.S2 = c.A0;
        a.WriteU32(c.SP + 36u, c.S3);
        c.S3 = c.A1;
        c.A0 = 42394u;
        c.A1 = 1u;
        a.WriteU32(c.SP + 40u, c.RA);
        a.WriteU32(c.SP + 28u, c.S1);
        a.WriteU32(c.SP + 24u, c.S0);
        c.RA = 0x80013174u;
        MediEvil_game.func_80049B64(c, m);
        c.A0 = c.V0;
        if (c.A0 == 0u) {
            c.V0 = 0u;
        } else {
            c.V0 = 0u;
            // The type check reads the halfword at +4 of the record that the object's +12 word
            // points to; only 74 continues.
            c.V0 = a.ReadU32(c.A0 + 12u);
            c.V1 = a.ReadU16(c.V0 + 4u);
            c.V0 = 74u;
            if (c.V1 != c.V0) {
                c.V0 = 0u;
            } else {
                c.V0 = 0u;
                c.V0 = a.ReadU32(c.A0 + 116u);
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 26u);
                // This is a signed compare: a stored 7 gives V0 = 0 and exits with code 2, while
                // -1 or 4 continue.
                c.V0 = (uint)((int)c.V0 < 5 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.A1 = 0u;
                } else {
                    c.A1 = 0u;
                    c.V0 = 2u;
                    goto except_1;
                }
                // S0 holds the object's +144 record pointer; its first word points at three
                // halfwords used below when the mode is not 1.
                c.S0 = a.ReadU32(c.A0 + 144u);
                c.A2 = c.A1;
                c.RA = 0x800131C8u;
                // func_8003B27C is called with A0 still the object and A1 and A2 both 0. Its
                // result in S1 is the record whose words at +20, +24 and +28 are added at the end.
                MediEvil_game.func_8003B27C(c, m);
                c.S1 = c.V0;
                c.V0 = 1u;
                // Mode 1 copies a six-byte global triple unchanged into the stack scratch at
                // SP+16; any other mode builds the triple as sums instead.
                if (c.S3 != c.V0) {
                    c.A0 = 2147614720u;
                } else {
                    c.A0 = 2147614720u;
                    c.V0 = 2147614720u;
                    c.V1 = c.V0 - 16008u;
                    c.V0 = a.ReadU32(c.V0 - 16008u);
                    c.V1 = a.ReadU16(c.V1 + 4u);
                    a.WriteU32(c.SP + 16u, c.V0);
                    a.WriteU16(c.SP + 20u, (ushort)c.V1);
                    goto except_0;
                }
                // Each halfword is the S0 record's value plus the matching halfword of the global
                // triple at A0-23380. WriteU16 keeps only the low 16 bits, so 65535 plus 2 stores
                // 1.
                c.V0 = a.ReadU32(c.S0);
                c.V1 = a.ReadU16(c.A0 - 23380u);
                c.V0 = a.ReadU16(c.V0);
                c.A0 = c.A0 - 23380u;
                c.V0 = c.V0 + c.V1;
                a.WriteU16(c.SP + 16u, (ushort)c.V0);
                c.V0 = a.ReadU32(c.S0);
                c.V1 = a.ReadU16(c.A0 + 2u);
                c.V0 = a.ReadU16(c.V0 + 2u);
                c.V0 = c.V0 + c.V1;
                a.WriteU16(c.SP + 18u, (ushort)c.V0);
                c.V0 = a.ReadU32(c.S0);
                c.V1 = a.ReadU16(c.A0 + 4u);
                c.V0 = a.ReadU16(c.V0 + 4u);
                c.V0 = c.V0 + c.V1;
                a.WriteU16(c.SP + 20u, (ushort)c.V0);
                except_0:
                c.A0 = c.S1;
                c.A1 = c.SP + 16u;
                c.A2 = c.S2;
                c.RA = 0x8001324Cu;
                MediEvil_game.func_800A4880(c, m);
                // The buffer's three words are each increased by the S1 record's words at +20, +24
                // and +28. V0 is then set to 1, so the callee's return value is not passed on.
                c.V0 = a.ReadU32(c.S2);
                c.V1 = a.ReadU32(c.S1 + 20u);
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.S2, c.V0);
                c.V0 = a.ReadU32(c.S2 + 4u);
                c.V1 = a.ReadU32(c.S1 + 24u);
                c.V0 = c.V0 + c.V1;
                c.V1 = a.ReadU32(c.S2 + 8u);
                a.WriteU32(c.S2 + 4u, c.V0);
                c.A0 = a.ReadU32(c.S1 + 28u);
                c.V0 = 1u;
                c.V1 = c.V1 + c.A0;
                a.WriteU32(c.S2 + 8u, c.V1);
            }
        }
        except_1:
        c.RA = a.ReadU32(c.SP + 40u);
        c.S3 = a.ReadU32(c.SP + 36u);
        c.S2 = a.ReadU32(c.SP + 32u);
        c.S1 = a.ReadU32(c.SP + 28u);
        c.S0 = a.ReadU32(c.SP + 24u);
        c.SP = c.SP + 48u;
    }
    /// <summary>
    /// Advances the state word at +332 of the second record, using a three-word stack buffer at
    /// SP+16. Result 2 from func_80013148 seeds motion: func_800133F0 runs, state becomes 3, bit 16
    /// of the first record's +84 word is set, then func_800485EC, func_8003421C and func_8006A77C
    /// run, the last with 14. Result 1 sets flags in the first record's +80 word, clears bit 16 of
    /// +84, and calls func_800485EC and func_8003421C. Other results are only stored.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800132A4_hr(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP -= 48u;
        a.WriteU32(c.SP + 36u, c.S1);
        // S1 keeps the fixed base so the record pointer at base+164 can be re-read after each
        // call.
        c.S1 = 528482304u;
        c.V0 = a.ReadU32(c.S1 + 164u);
        a.WriteU32(c.SP + 44u, c.RA);
        a.WriteU32(c.SP + 40u, c.S2);
        a.WriteU32(c.SP + 32u, c.S0);
        c.S0 = a.ReadU32(c.V0 + 144u);
        c.V0 = a.ReadU32(c.S0 + 332u);
        c.S2 = 3u;
        // State 3 skips func_80013148 and goes straight to the dispatched step below.
        if (c.V0 == c.S2) {
            c.A0 = c.SP + 16u;
        } else {
            c.A0 = c.SP + 16u;
            c.A1 = 1u;
            c.RA = 0x800132E0u;
            func_80013148(c, m);
            c.V1 = c.V0;
            c.V0 = 2u;
            if (c.V1 == c.V0) {
                // Result 2 is stored here but replaced with 3 a few lines later, once
                // func_800133F0 has run.
                a.WriteU32(c.S0 + 332u, c.V1);
            } else {
                a.WriteU32(c.S0 + 332u, c.V1);
                // This is a signed test: results of 3 and above, and 0 or negatives below, are
                // stored and end the call with V0 = 1 and no further work.
                c.V0 = (uint)((int)c.V1 < (int)c.S2 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V0 = 1u;
                    goto except_2;
                }
                c.V0 = 1u;
                if (c.V1 != c.V0) {
                    c.V1 = 134217728u;
                    goto except_2;
                }
                c.V1 = 134217728u;
                c.A0 = a.ReadU32(c.S1 + 164u);
                c.V0 = a.ReadU32(c.A0 + 80u);
                // Only result 1 reaches here. The combined constant is ORed into the +80 word, and
                // the mask 4294967279 clears just the bit of value 16 in +84, the bit the result-2
                // path sets.
                c.V1 = c.V1 | 18576u;
                c.V0 = c.V0 | c.V1;
                a.WriteU32(c.A0 + 80u, c.V0);
                c.V0 = a.ReadU32(c.A0 + 84u);
                c.V1 = 4294967279u;
                c.V0 = c.V0 & c.V1;
                a.WriteU32(c.A0 + 84u, c.V0);
                goto except_3;
            }
            c.A0 = c.SP + 16u;
            c.RA = 0x80013338u;
            func_800133F0(c, m);
            c.V1 = a.ReadU32(c.S1 + 164u);
            // State 3 is recorded after the seeding call, so the next invocation takes the
            // dispatched path.
            a.WriteU32(c.S0 + 332u, c.S2);
            c.V0 = a.ReadU32(c.V1 + 84u);
            c.V0 = c.V0 | 16u;
            a.WriteU32(c.V1 + 84u, c.V0);
            // func_800485EC receives the three buffer words just written by func_800133F0 in
            // A0–A2, with A3 fixed at 1.
            c.A0 = a.ReadU32(c.SP + 16u);
            c.A1 = a.ReadU32(c.SP + 20u);
            c.A2 = a.ReadU32(c.SP + 24u);
            c.A3 = 1u;
            c.RA = 0x80013364u;
            MediEvil_game.func_800485EC(c, m);
            c.A0 = a.ReadU32(c.S1 + 164u);
            c.RA = 0x80013370u;
            MediEvil_game.func_8003421C(c, m);
            c.A0 = 14u;
            c.RA = 0x80013378u;
            MediEvil_game.func_8006A77C(c, m);
            goto except_2;
        }
        c.A0 = c.SP + 16u;
        c.RA = 0x80013388u;
        // Dispatcher.Call runs the code at 0x80013520 with the buffer in A0. A nonzero V0 goes on
        // to except_3 with the buffer; zero ends the motion.
        Dispatcher.Call(c, m, 0x80013520u);
        if (c.V0 != 0u) {
            c.A1 = 4160684032u;
        } else {
            c.A1 = 4160684032u;
            c.V1 = a.ReadU32(c.S1 + 164u);
            c.A1 = c.A1 | 46959u;
            c.V0 = a.ReadU32(c.V1 + 80u);
            c.A0 = 16u;
            // On a zero result the AND clears each bit that is 0 in 4160684032|46959. The state
            // returns to 0, and func_8006A77C is called with 16 instead of the buffer calls.
            c.V0 = c.V0 & c.A1;
            a.WriteU32(c.V1 + 80u, c.V0);
            a.WriteU32(c.S0 + 332u, 0u);
            c.RA = 0x800133B0u;
            MediEvil_game.func_8006A77C(c, m);
            goto except_2;
        }
        except_3:
        c.A0 = a.ReadU32(c.SP + 16u);
        c.A1 = a.ReadU32(c.SP + 20u);
        c.A2 = a.ReadU32(c.SP + 24u);
        c.A3 = 1u;
        c.RA = 0x800133CCu;
        MediEvil_game.func_800485EC(c, m);
        c.A0 = a.ReadU32(c.S1 + 164u);
        c.RA = 0x800133D8u;
        MediEvil_game.func_8003421C(c, m);
        except_2:
        c.RA = a.ReadU32(c.SP + 44u);
        c.S2 = a.ReadU32(c.SP + 40u);
        c.S1 = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 48u;
    }
    /// <summary>
    /// Repeats the dispatched-result handling of func_800132A4_hr without lowering SP, yet it
    /// reloads RA and S0–S2 from SP+32..44 and raises SP by 48. It therefore needs a 48-byte frame
    /// already live, with V0 holding the step result, S1 the fixed base, S0 the second record and
    /// the buffer at SP+16.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013384_hr(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.A0 = c.SP + 16u;
        if (c.V0 != 0u) {
            c.A1 = 4160684032u;
        } else {
            c.A1 = 4160684032u;
            c.V1 = a.ReadU32(c.S1 + 164u);
            c.A1 = c.A1 | 46959u;
            c.V0 = a.ReadU32(c.V1 + 80u);
            c.A0 = 16u;
            c.V0 = c.V0 & c.A1;
            a.WriteU32(c.V1 + 80u, c.V0);
            // A zero result resets the state word to 0, as in func_800132A4_hr.
            a.WriteU32(c.S0 + 332u, 0u);
            c.RA = 0x800133B0u;
            MediEvil_game.func_8006A77C(c, m);
            goto except_0;
        }
        c.A0 = a.ReadU32(c.SP + 16u);
        c.A1 = a.ReadU32(c.SP + 20u);
        c.A2 = a.ReadU32(c.SP + 24u);
        c.A3 = 1u;
        c.RA = 0x800133CCu;
        MediEvil_game.func_800485EC(c, m);
        c.A0 = a.ReadU32(c.S1 + 164u);
        c.RA = 0x800133D8u;
        MediEvil_game.func_8003421C(c, m);
        except_0:
        c.RA = a.ReadU32(c.SP + 44u);
        c.S2 = a.ReadU32(c.SP + 40u);
        c.S1 = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 48u;
    }
    /// <summary>
    /// Seeds the two global three-word vectors that func_80013520_hr later advances, and writes the
    /// first stepped position to the buffer in A0. The vector at 2147614720-15216 starts as the
    /// record's +36/+40/+44 words shifted left 16, so 3 becomes 196608, a 16.16 fixed-point value.
    /// The vector at 2147614720-15232 ends holding each axis's step, derived from the global triple
    /// at 2147614720-23372 minus the record's position.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800133F0(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304u;
        // T3 is the record at base+164; its words at +36, +40 and +44 are the integer position
        // used throughout.
        c.T3 = a.ReadU32(c.V0 + 164u);
        c.SP -= 8u;
        a.WriteU32(c.SP, c.S0);
        c.S0 = 2147614720u;
        a.WriteU32(c.SP + 4u, c.S1);
        c.A3 = a.ReadU32(c.T3 + 36u);
        c.T7 = c.S0 - 15216u;
        c.A3 = c.A3 << 16;
        a.WriteU32(c.S0 - 15216u, c.A3);
        c.T4 = a.ReadU32(c.T3 + 40u);
        c.T6 = 1717960704u;
        c.T4 = c.T4 << 16;
        a.WriteU32(c.T7 + 4u, c.T4);
        c.T5 = a.ReadU32(c.T3 + 44u);
        c.A1 = 2147614720u;
        c.T5 = c.T5 << 16;
        a.WriteU32(c.T7 + 8u, c.T5);
        c.V0 = a.ReadU32(c.A1 - 23372u);
        c.V1 = a.ReadU32(c.T3 + 36u);
        c.T6 = c.T6 | 26215u;
        // Each axis takes the global triple minus the record position, e.g. 100 - 40 = 60, then
        // shifts it to 60<<16 = 3932160 before the multiply.
        c.V0 = c.V0 - c.V1;
        c.T0 = c.V0 << 16;
        // The signed 64-bit product is split into LO and HI on the context; only HI is used.
        long b = (long)(int)c.T0 * (long)(int)c.T6;
        c.LO = (uint)b;
        c.HI = (uint)(b >> 32);
        c.T2 = 2147614720u;
        c.T1 = c.T2 - 15232u;
        c.A1 = c.A1 - 23372u;
        a.WriteU32(c.T2 - 15232u, c.V0);
        c.V0 = a.ReadU32(c.A1 + 4u);
        c.V1 = a.ReadU32(c.T3 + 40u);
        // Each product's HI is copied out (to S1, T8 and A1) before the next multiply overwrites
        // HI, so each axis keeps its own result.
        c.S1 = c.HI;
        c.V0 = c.V0 - c.V1;
        c.A2 = c.V0 << 16;
        long e = (long)(int)c.A2 * (long)(int)c.T6;
        c.LO = (uint)e;
        c.HI = (uint)(e >> 32);
        a.WriteU32(c.T1 + 4u, c.V0);
        c.V1 = a.ReadU32(c.A1 + 8u);
        c.V0 = a.ReadU32(c.T3 + 44u);
        // These stores overwrite the raw differences written just before; only the step values
        // written later remain in the second vector.
        a.WriteU32(c.T2 - 15232u, c.T0);
        c.T0 = (uint)((int)c.T0 >> 31);
        a.WriteU32(c.T1 + 4u, c.A2);
        c.V1 = c.V1 - c.V0;
        a.WriteU32(c.T1 + 8u, c.V1);
        c.V1 = c.V1 << 16;
        a.WriteU32(c.T1 + 8u, c.V1);
        c.T8 = c.HI;
        // The step is (HI >> 2) minus the sign word (0 or -1) of the shifted difference, which
        // rounds a negative result toward zero. It is added to the first vector and stored as the
        // second vector's component.
        c.V0 = (uint)((int)c.S1 >> 2);
        c.V0 = c.V0 - c.T0;
        long n = (long)(int)c.V1 * (long)(int)c.T6;
        c.LO = (uint)n;
        c.HI = (uint)(n >> 32);
        c.A3 = c.A3 + c.V0;
        c.A2 = (uint)((int)c.A2 >> 31);
        a.WriteU32(c.S0 - 15216u, c.A3);
        // The x output is the integer part, e.g. 360448 >> 16 = 5.
        c.A3 = (uint)((int)c.A3 >> 16);
        a.WriteU32(c.T2 - 15232u, c.V0);
        c.V0 = (uint)((int)c.T8 >> 2);
        c.V0 = c.V0 - c.A2;
        c.T4 = c.T4 + c.V0;
        c.V1 = (uint)((int)c.V1 >> 31);
        a.WriteU32(c.T1 + 4u, c.V0);
        a.WriteU32(c.T7 + 4u, c.T4);
        c.A1 = c.HI;
        c.V0 = (uint)((int)c.A1 >> 2);
        c.V0 = c.V0 - c.V1;
        c.T5 = c.T5 + c.V0;
        a.WriteU32(c.T1 + 8u, c.V0);
        a.WriteU32(c.T7 + 8u, c.T5);
        a.WriteU32(c.A0, c.A3);
        // For y and z the output reads the signed halfword at +6 and +10 of the first vector
        // instead of shifting, and sign-extends it to a word.
        c.V0 = (uint)(short)a.ReadU16(c.T7 + 6u);
        a.WriteU32(c.A0 + 4u, c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.T7 + 10u);
        a.WriteU32(c.A0 + 8u, c.V0);
        // No calls are made, so only S0 and S1 are saved and RA is not stored.
        c.S1 = a.ReadU32(c.SP + 4u);
        c.S0 = a.ReadU32(c.SP);
        c.SP = c.SP + 8u;
    }
    /// <summary>
    /// Advances the motion seeded by func_800133F0 by one step, writes the new integer position
    /// into the buffer in A0 and returns 1. It returns 0 without moving when the record's +44 word
    /// is below -5074 and the global byte at 2148466688-5831 is clear.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013520_hr(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        c.SP -= 24u;
        a.WriteU32(c.SP + 20u, c.RA);
        a.WriteU32(c.SP + 16u, c.S0);
        c.V0 = a.ReadU32(c.V0 + 44u);
        // This is a signed compare: -6000 is below -5074 and may stop the motion, while -5074
        // itself continues.
        c.V0 = (uint)((int)c.V0 < -5074 ? 1 : 0);
        if (c.V0 == 0u) {
            c.T2 = c.A0;
        } else {
            c.T2 = c.A0;
            c.V0 = 2148466688u;
            // A nonzero byte here lets the motion continue past the threshold.
            c.V0 = a.ReadU8(c.V0 - 5831u);
            if (c.V0 != 0u) {
                c.A2 = 2147614720u;
                goto except_0;
            }
            c.A2 = 2147614720u;
            // On stopping, func_80049B64 is asked with 42395 and 0. Its result goes, with the
            // global word at 2147614720-31300, to func_800458E8.
            c.A0 = 42395u;
            c.V0 = 2147614720u;
            c.S0 = a.ReadU32(c.V0 - 31300u);
            c.A1 = 0u;
            c.RA = 0x80013570u;
            MediEvil_game.func_80049B64(c, m);
            c.A0 = c.V0;
            c.A1 = c.S0;
            c.RA = 0x8001357Cu;
            MediEvil_game.func_800458E8(c, m);
            c.V0 = 0u;
            goto except_1;
        }
        c.A2 = 2147614720u;
        except_0:
        c.T0 = c.A2 - 15232u;
        c.V0 = 2148466688u;
        c.V1 = 2147614720u;
        c.A1 = c.V1 - 15216u;
        // The word at +12 of the record this global points to is added to the y step on every
        // call, while x and z keep constant steps. For example, a y step of 3 with an increment of
        // -1 moves y by 2, then 1, then 0.
        c.V0 = a.ReadU32(c.V0 - 5840u);
        c.A0 = a.ReadU32(c.V1 - 15216u);
        c.A2 = a.ReadU32(c.A2 - 15232u);
        c.A3 = a.ReadU32(c.T0 + 8u);
        c.T1 = a.ReadU32(c.V0 + 12u);
        c.V0 = a.ReadU32(c.A1 + 8u);
        // x and z add the stored step to the 16.16 position and write it back.
        c.A0 = c.A0 + c.A2;
        a.WriteU32(c.V1 - 15216u, c.A0);
        c.A0 = (uint)((int)c.A0 >> 16);
        c.V0 = c.V0 + c.A3;
        a.WriteU32(c.A1 + 8u, c.V0);
        c.V0 = a.ReadU32(c.T0 + 4u);
        c.V1 = a.ReadU32(c.A1 + 4u);
        c.V0 = c.V0 + c.T1;
        c.V1 = c.V1 + c.V0;
        a.WriteU32(c.T0 + 4u, c.V0);
        a.WriteU32(c.A1 + 4u, c.V1);
        // The outputs use the integer halves as func_800133F0 does, so both routines fill the
        // buffer the same way.
        a.WriteU32(c.T2, c.A0);
        c.V0 = (uint)(short)a.ReadU16(c.A1 + 6u);
        a.WriteU32(c.T2 + 4u, c.V0);
        c.V1 = (uint)(short)a.ReadU16(c.A1 + 10u);
        c.V0 = 1u;
        a.WriteU32(c.T2 + 8u, c.V1);
        except_1:
        c.RA = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
    /// <summary>
    /// Calls func_80046D74 with 1 and 1, then func_80047FC8, then fills the second record. It
    /// stores the record's +32 address at +12 of the structure reached through the first record's
    /// +112 word. It scales three bytes from the first record's +12 record into halfwords at +64,
    /// +66 and +68, passes them to func_800A7C4C, and copies the position with y lowered by 65.
    /// Under a global byte it sets bit 32768 in the first record's +76 word and calls func_8004847C
    /// with that record and 3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013608(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP -= 32u;
        c.A0 = 1u;
        a.WriteU32(c.SP + 20u, c.S1);
        c.S1 = 528482304u;
        c.V0 = a.ReadU32(c.S1 + 164u);
        a.WriteU32(c.SP + 24u, c.RA);
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = a.ReadU32(c.V0 + 144u);
        c.A1 = c.A0;
        c.RA = 0x80013630u;
        MediEvil_game.func_80046D74(c, m);
        c.RA = 0x80013638u;
        MediEvil_game.func_80047FC8(c, m);
        c.V1 = a.ReadU32(c.S1 + 164u);
        c.V0 = a.ReadU32(c.V1 + 112u);
        c.V0 = a.ReadU32(c.V0);
        c.A1 = c.S0 + 32u;
        a.WriteU32(c.V0 + 12u, c.A1);
        c.V0 = a.ReadU32(c.V1 + 12u);
        c.V0 = a.ReadU8(c.V0 + 16u);
        // Shifting by 4 multiplies by 16, e.g. byte 12 becomes 192; 255<<4 = 4080 still fits the
        // halfword.
        c.V0 = c.V0 << 4;
        a.WriteU16(c.S0 + 64u, (ushort)c.V0);
        c.V0 = a.ReadU32(c.V1 + 12u);
        c.V0 = a.ReadU8(c.V0 + 17u);
        c.V0 = c.V0 << 4;
        a.WriteU16(c.S0 + 66u, (ushort)c.V0);
        c.V0 = a.ReadU32(c.V1 + 12u);
        c.V0 = a.ReadU8(c.V0 + 18u);
        // A1 still holds the second record's +32 address, so func_800A7C4C gets the +64 triple in
        // A0 and that address in A1.
        c.A0 = c.S0 + 64u;
        c.V0 = c.V0 << 4;
        a.WriteU16(c.S0 + 68u, (ushort)c.V0);
        c.RA = 0x800136A0u;
        MediEvil_game.func_800A7C4C(c, m);
        c.A0 = a.ReadU32(c.S1 + 164u);
        c.V0 = a.ReadU32(c.A0 + 36u);
        a.WriteU32(c.S0 + 52u, c.V0);
        c.V0 = a.ReadU32(c.A0 + 40u);
        a.WriteU32(c.S0 + 56u, c.V0);
        c.V1 = a.ReadU32(c.A0 + 44u);
        // y is stored, then stored again 65 lower, e.g. 300 becomes 235; x and z are copied
        // unchanged.
        c.V0 = c.V0 - 65u;
        a.WriteU32(c.S0 + 56u, c.V0);
        c.V0 = 2148466688u;
        a.WriteU32(c.S0 + 60u, c.V1);
        // The same global byte tested in func_80013520_hr gates the flag and the call here.
        c.V0 = a.ReadU8(c.V0 - 5831u);
        if (c.V0 == 0u) {
            c.A1 = 3u;
        } else {
            c.A1 = 3u;
            c.V0 = a.ReadU32(c.A0 + 76u);
            c.V0 = c.V0 | 32768u;
            a.WriteU32(c.A0 + 76u, c.V0);
            c.RA = 0x800136F8u;
            MediEvil_game.func_8004847C(c, m);
        }
        c.RA = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
    /// <summary>
    /// Branches on the signed byte at +92 of the record at base+164. Mode 3 links that record's +16
    /// address through its +112 structure, calls func_800A7C4C with the second record's +64, and
    /// stores 30 in the halfword at +98. Mode 4 stores 15 there. Mode 2 rewrites the second
    /// record's position and scaled offset words. Any other value does nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001370C_hr(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP -= 40u;
        a.WriteU32(c.SP + 32u, c.S0);
        c.S0 = 528482304u;
        c.V1 = a.ReadU32(c.S0 + 164u);
        c.V0 = 3u;
        a.WriteU32(c.SP + 36u, c.RA);
        // Sign extension matters: byte 200 becomes -56, which passes the < 4 test and then fails
        // the match with 2, so nothing happens.
        c.A0 = (uint)(sbyte)a.ReadU8(c.V1 + 92u);
        c.T0 = a.ReadU32(c.V1 + 144u);
        if (c.A0 == c.V0) {
            c.A1 = c.V1 + 16u;
        } else {
            c.A1 = c.V1 + 16u;
            c.V0 = (uint)((int)c.A0 < 4 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = 2u;
            } else {
                c.V0 = 2u;
                if (c.A0 == c.V0) {
                    c.A2 = 1717960704u;
                    goto except_0;
                }
                c.A2 = 1717960704u;
                goto except_2;
            }
            c.V0 = 4u;
            if (c.A0 == c.V0) {
                c.V0 = 15u;
                goto except_1;
            }
            c.V0 = 15u;
            goto except_2;
            except_0:
            c.V0 = a.ReadU32(c.V1 + 36u);
            c.V0 = c.V0 << 16;
            a.WriteU32(c.T0 + 16u, c.V0);
            c.V0 = a.ReadU32(c.V1 + 40u);
            c.V0 = c.V0 << 16;
            a.WriteU32(c.T0 + 20u, c.V0);
            c.V0 = a.ReadU32(c.V1 + 44u);
            c.V0 = c.V0 << 16;
            a.WriteU32(c.T0 + 24u, c.V0);
            c.V0 = a.ReadU32(c.V1 + 12u);
            c.A1 = (uint)(short)a.ReadU16(c.V0 + 20u);
            a.WriteU32(c.SP + 16u, c.A1);
            c.V0 = a.ReadU32(c.V1 + 12u);
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 22u);
            a.WriteU32(c.SP + 20u, c.V0);
            c.V0 = a.ReadU32(c.V1 + 12u);
            c.V1 = 2147614720u;
            c.A0 = (uint)(short)a.ReadU16(c.V0 + 24u);
            c.V0 = a.ReadU32(c.V1 - 23100u);
            c.V1 = c.V1 - 23100u;
            // Each axis difference is the global triple at 2147614720-23100 minus that halfword.
            // It is written raw to the second record's +0, +4 and +8, then replaced twice below.
            c.V0 = c.V0 - c.A1;
            a.WriteU32(c.SP + 24u, c.A0);
            a.WriteU32(c.T0, c.V0);
            c.V0 = a.ReadU32(c.V1 + 4u);
            c.A0 = a.ReadU32(c.SP + 20u);
            c.A2 = c.A2 | 26215u;
            c.V0 = c.V0 - c.A0;
            a.WriteU32(c.T0 + 4u, c.V0);
            c.V1 = a.ReadU32(c.V1 + 8u);
            c.V0 = a.ReadU32(c.T0);
            c.A3 = a.ReadU32(c.SP + 24u);
            c.V0 = c.V0 << 16;
            a.WriteU32(c.T0, c.V0);
            c.A1 = c.V0;
            long b = (long)(int)c.A1 * (long)(int)c.A2;
            c.LO = (uint)b;
            c.HI = (uint)(b >> 32);
            c.V0 = a.ReadU32(c.T0 + 4u);
            c.V0 = c.V0 << 16;
            c.T2 = c.HI;
            a.WriteU32(c.T0 + 4u, c.V0);
            c.A0 = c.V0;
            long e = (long)(int)c.A0 * (long)(int)c.A2;
            c.LO = (uint)e;
            c.HI = (uint)(e >> 32);
            c.V1 = c.V1 - c.A3;
            a.WriteU32(c.T0 + 8u, c.V1);
            c.V0 = c.V1;
            c.V0 = c.V0 << 16;
            c.T1 = c.HI;
            a.WriteU32(c.T0 + 8u, c.V0);
            c.V1 = c.V0;
            long n = (long)(int)c.V1 * (long)(int)c.A2;
            c.LO = (uint)n;
            c.HI = (uint)(n >> 32);
            c.A1 = (uint)((int)c.A1 >> 31);
            // Here HI is shifted right by 5 rather than the 2 used in func_800133F0, with the same
            // sign correction, giving one eighth of that routine's value for the same difference.
            c.V0 = (uint)((int)c.T2 >> 5);
            c.V0 = c.V0 - c.A1;
            c.A0 = (uint)((int)c.A0 >> 31);
            a.WriteU32(c.T0, c.V0);
            c.V0 = (uint)((int)c.T1 >> 5);
            c.V0 = c.V0 - c.A0;
            c.V1 = (uint)((int)c.V1 >> 31);
            a.WriteU32(c.T0 + 4u, c.V0);
            c.A2 = c.HI;
            c.V0 = (uint)((int)c.A2 >> 5);
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.T0 + 8u, c.V0);
            goto except_2;
        }
        // Mode 3 stores A1, the first record's +16 address set before the branch, at +12 of the
        // structure its +112 word points to.
        c.V0 = a.ReadU32(c.V1 + 112u);
        c.V0 = a.ReadU32(c.V0);
        c.A0 = c.T0 + 64u;
        a.WriteU32(c.V0 + 12u, c.A1);
        c.RA = 0x80013898u;
        MediEvil_game.func_800A7C4C(c, m);
        // V1 is re-read after the call so the store at except_1 goes to the record currently at
        // base+164.
        c.V1 = a.ReadU32(c.S0 + 164u);
        c.V0 = 30u;
        except_1:
        a.WriteU16(c.V1 + 98u, (ushort)c.V0);
        except_2:
        c.RA = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 40u;
    }
    /// <summary>
    /// Calls func_80046D74 with 2 and 1 only when the global byte at 2148466688-5833 is nonzero,
    /// and always returns 0 in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800138B4(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 2148466688u;
        c.V0 = a.ReadU8(c.V0 - 5833u);
        c.SP -= 24u;
        if (c.V0 == 0u) {
            a.WriteU32(c.SP + 16u, c.RA);
        } else {
            a.WriteU32(c.SP + 16u, c.RA);
            c.A0 = 2u;
            c.A1 = 1u;
            c.RA = 0x800138D4u;
            MediEvil_game.func_80046D74(c, m);
        }
        c.RA = a.ReadU32(c.SP + 16u);
        c.V0 = 0u;
        c.SP = c.SP + 24u;
    }
}
