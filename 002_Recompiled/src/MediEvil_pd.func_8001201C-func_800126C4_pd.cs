/*
 * Runs several state handlers over a shared base object, using MIPS conventions: arguments in
 * A0–A3 (a fifth at SP+16), results in V0, and S registers and RA saved in a stack frame and
 * restored on exit. Most methods load the base pointer from the word at 528482304+164. They test
 * its signed halfword at +98 or flag bits at +104, then call func_80048DB8, func_8007AAA0,
 * func_8007ABCC or func_8007A930. Results go into the object P pointed to by base+140, at word 0,
 * words 8/12/16 and word 24. Many paths end by writing a byte at ([base+144])+24 and calling
 * func_80046D74 with a code and 1. func_8001203C_pd and func_80012600_pd run the later steps of
 * func_8001201C and func_800125E4 and rely on the registers and frame those build first.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using static ZalriVel.Runtime.Interrupts;

public static partial class MediEvil_pd {
    /// <summary>
    /// Returns 0 in V0 on every path. A negative halfword at base+98 sets byte 2 and reports code
    /// 13. Otherwise the result of func_80048DB8 goes into P; a nonzero result also copies three
    /// words into P, sets byte 4 and reports code 13. A zero result returns with no report.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001201C(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;

        // The 32-byte frame holds S0 at 16, S1 at 20 and RA at 24, and the epilogue reloads them
        // from exactly these slots.
        c.SP = c.SP - 32;
        a.WriteU32(c.SP + 16, c.S0);
        c.S0 = 528482304;
        c.A3 = a.ReadU32(c.S0 + 164);
        a.WriteU32(c.SP + 24, c.RA);
        a.WriteU32(c.SP + 20, c.S1);
        // Sign-extends the halfword, so a stored 0xFFFF reads as -1 and takes the else branch.
        c.V0 = (uint) (short) a.ReadU16(c.A3 + 98);
        c.S1 = a.ReadU32(c.A3 + 144);
        if ((int) c.V0 >= 0) {
            c.A0 = 0;
        } else {
            c.A0 = 0;
            c.V0 = 2;
            a.WriteU8(c.S1 + 24, (byte) c.V0);
            c.A0 = 13;
            c.A1 = 1;
            goto l0;
        }
        // Argument order: A0=0, A1=P+40, A2=base+16, A3=base+36.
        c.A2 = c.A3 + 16;
        c.A1 = a.ReadU32(c.A3 + 140);
        c.A3 = c.A3 + 36;
        c.A1 = c.A1 + 40;
        c.RA = 2147557484;
        MediEvil_game.func_80048DB8(c, m);
        // The base is reloaded from S0 because A registers are not preserved across the call.
        c.A0 = a.ReadU32(c.S0 + 164);
        c.V1 = a.ReadU32(c.A0 + 140);
        // P word 0 receives the result in both cases; a zero result skips the copy and the
        // func_80046D74 call.
        if (c.V0 == 0) {
            a.WriteU32(c.V1, c.V0);
            goto l1;
        }
        a.WriteU32(c.V1, c.V0);
        // Copies words 36, 40 and 44 of the object just stored in P into P+8, P+12 and P+16,
        // rereading P each time.
        c.V1 = a.ReadU32(c.A0 + 140);
        c.V0 = a.ReadU32(c.V1);
        c.V0 = a.ReadU32(c.V0 + 36);
        a.WriteU32(c.V1 + 8, c.V0);
        c.V1 = a.ReadU32(c.A0 + 140);
        c.V0 = a.ReadU32(c.V1);
        c.V0 = a.ReadU32(c.V0 + 40);
        a.WriteU32(c.V1 + 12, c.V0);
        c.V1 = a.ReadU32(c.A0 + 140);
        c.V0 = a.ReadU32(c.V1);
        c.A1 = 1;
        c.V0 = a.ReadU32(c.V0 + 44);
        c.A0 = 13;
        a.WriteU32(c.V1 + 16, c.V0);
        c.V0 = 4;
        a.WriteU8(c.S1 + 24, (byte) c.V0);
        l0:
        c.RA = 2147557604;
        MediEvil_game.func_80046D74(c, m);
        l1:
        c.V0 = 0;
        c.RA = a.ReadU32(c.SP + 24);
        c.S1 = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Needs V0 holding the sign-extended halfword at base+98, A3 the base, S0 set to 528482304, S1
    /// the word at base+144, and the 32-byte frame with S0/S1/RA at 16/20/24 already pushed.
    /// Without that frame the epilogue restores wrong values and SP.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001203C_pd(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;

        if ((int) c.V0 >= 0) {
            c.A0 = 0;
        } else {
            c.A0 = 0;
            c.V0 = 2;
            a.WriteU8(c.S1 + 24, (byte) c.V0);
            c.A0 = 13;
            c.A1 = 1;
            goto l0;
        }
        c.A2 = c.A3 + 16;
        c.A1 = a.ReadU32(c.A3 + 140);
        c.A3 = c.A3 + 36;
        c.A1 = c.A1 + 40;
        c.RA = 2147557484;
        MediEvil_game.func_80048DB8(c, m);
        c.A0 = a.ReadU32(c.S0 + 164);
        c.V1 = a.ReadU32(c.A0 + 140);
        if (c.V0 == 0) {
            a.WriteU32(c.V1, c.V0);
            goto l1;
        }
        a.WriteU32(c.V1, c.V0);
        c.V1 = a.ReadU32(c.A0 + 140);
        c.V0 = a.ReadU32(c.V1);
        c.V0 = a.ReadU32(c.V0 + 36);
        a.WriteU32(c.V1 + 8, c.V0);
        c.V1 = a.ReadU32(c.A0 + 140);
        c.V0 = a.ReadU32(c.V1);
        c.V0 = a.ReadU32(c.V0 + 40);
        a.WriteU32(c.V1 + 12, c.V0);
        c.V1 = a.ReadU32(c.A0 + 140);
        c.V0 = a.ReadU32(c.V1);
        c.A1 = 1;
        c.V0 = a.ReadU32(c.V0 + 44);
        c.A0 = 13;
        a.WriteU32(c.V1 + 16, c.V0);
        c.V0 = 4;
        a.WriteU8(c.S1 + 24, (byte) c.V0);
        l0:
        c.RA = 2147557604;
        MediEvil_game.func_80046D74(c, m);
        l1:
        c.V0 = 0;
        c.RA = a.ReadU32(c.SP + 24);
        c.S1 = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Returns 0. It sets bit 0 of the word that base+128 points to and checks one byte of the
    /// object at base+116.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800120FC(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;

        c.V0 = 528482304;
        c.V1 = a.ReadU32(c.V0 + 164);
        c.SP = c.SP - 24;
        a.WriteU32(c.SP + 16, c.RA);
        c.A0 = a.ReadU32(c.V1 + 128);
        c.V0 = a.ReadU32(c.A0);
        c.A1 = a.ReadU32(c.V1 + 144);
        c.V0 = c.V0 | 1;
        a.WriteU32(c.A0, c.V0);
        c.A0 = a.ReadU32(c.V1 + 116);
        // The byte is sign-extended, so only a stored 0x10 equals 16; for example 0x90 reads as
        // -112 and does not match.
        c.V1 = (uint) (sbyte) a.ReadU8(c.A0 + 92);
        c.V0 = 16;
        if (c.V1 == c.V0) {
            // The byte is cleared before reporting, so a later run sees 0 unless something sets it
            // to 16 again.
            a.WriteU8(c.A0 + 92, (byte) 0);
            c.A0 = (uint) (sbyte) a.ReadU8(c.A1 + 24);
            c.A1 = 1;
            c.RA = 2147557708;
            MediEvil_game.func_80046D74(c, m);
        }
        c.RA = a.ReadU32(c.SP + 16);
        c.V0 = 0;
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Does the same steps as func_800120FC and differs only in the RA value loaded before the
    /// call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001215C_pd(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;

        c.V0 = 528482304;
        c.V1 = a.ReadU32(c.V0 + 164);
        c.SP = c.SP - 24;
        a.WriteU32(c.SP + 16, c.RA);
        c.A0 = a.ReadU32(c.V1 + 128);
        c.V0 = a.ReadU32(c.A0);
        c.A1 = a.ReadU32(c.V1 + 144);
        c.V0 = c.V0 | 1;
        a.WriteU32(c.A0, c.V0);
        c.A0 = a.ReadU32(c.V1 + 116);
        c.V1 = (uint) (sbyte) a.ReadU8(c.A0 + 92);
        c.V0 = 16;
        if (c.V1 == c.V0) {
            a.WriteU8(c.A0 + 92, (byte) 0);
            c.A0 = (uint) (sbyte) a.ReadU8(c.A1 + 24);
            c.A1 = 1;
            c.RA = 2147557804;
            MediEvil_game.func_80046D74(c, m);
        }
        c.RA = a.ReadU32(c.SP + 16);
        c.V0 = 0;
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Returns 0 or 1 in V0. S0 holds P and S1 holds the word at base+8 throughout, and S2 keeps
    /// 528482304 for reloading the base.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800121BC_pd(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;

        // The 56-byte frame keeps S0/S1/S2/RA at 40/44/48/52. SP+16 is the fifth-argument slot,
        // and SP+24..32 is a three-word buffer for func_8007AAA0.
        c.SP = c.SP - 56;
        a.WriteU32(c.SP + 48, c.S2);
        c.S2 = 528482304;
        c.A3 = a.ReadU32(c.S2 + 164);
        a.WriteU32(c.SP + 52, c.RA);
        a.WriteU32(c.SP + 44, c.S1);
        a.WriteU32(c.SP + 40, c.S0);
        c.V1 = a.ReadU32(c.A3 + 144);
        c.S1 = a.ReadU32(c.A3 + 8);
        c.V0 = (uint) (short) a.ReadU16(c.A3 + 98);
        c.S0 = a.ReadU32(c.A3 + 140);
        if ((int) c.V0 >= 0) {
            c.A0 = 0;
        } else {
            c.A0 = 0;
            // A negative halfword at base+98 writes byte 1, reports code 14 and returns 0.
            c.V0 = 1;
            a.WriteU8(c.V1 + 24, (byte) c.V0);
            c.A0 = 14;
            c.A1 = 1;
            c.RA = 2147557892;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 0;
            goto l1;
        }
        c.A1 = c.S0 + 40;
        c.A2 = c.A3 + 16;
        c.A3 = c.A3 + 36;
        c.RA = 2147557916;
        MediEvil_game.func_80048DB8(c, m);
        // The result is written to P word 0 even when it is zero.
        if (c.V0 == 0) {
            a.WriteU32(c.S0, c.V0);
        } else {
            a.WriteU32(c.S0, c.V0);
            // On a nonzero result, words 36/40/44 are copied into P+8/12/16, code 4 is reported
            // and 0 is returned.
            c.V0 = a.ReadU32(c.V0 + 36);
            c.V1 = a.ReadU32(c.S0);
            a.WriteU32(c.S0 + 8, c.V0);
            c.V0 = a.ReadU32(c.V1 + 40);
            c.A0 = 4;
            a.WriteU32(c.S0 + 12, c.V0);
            c.V0 = a.ReadU32(c.V1 + 44);
            c.A1 = 1;
            a.WriteU32(c.S0 + 16, c.V0);
            c.RA = 2147557964;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 0;
            goto l1;
        }
        c.V0 = a.ReadU32(c.S0 + 24);
        // A nonzero P+24 skips the distance test and goes to the func_8007ABCC call with A0=1.
        if (c.V0 != 0) {
            c.A0 = 1;
        } else {
            c.A0 = 1;
            c.A0 = a.ReadU32(c.S2 + 164);
            c.V1 = a.ReadU32(c.A0 + 12);
            c.V0 = a.ReadU32(c.A0 + 36);
            // Squares the differences between base words 36 and 44 and the signed halfwords at
            // offsets 20 and 24 of the object at base+12. For example, differences 30 and 40 give
            // 900+1600=2500.
            c.A2 = (uint) (short) a.ReadU16(c.V1 + 20);
            c.V0 = c.V0 - c.A2;
            // Only the low 32 bits in LO are used; HI is set but never read.
            long mult_0 = (long) (int) c.V0 * (long) (int) c.V0;
            c.LO = (uint) mult_0;
            c.HI = (uint) (mult_0 >> 32);
            c.V1 = (uint) (short) a.ReadU16(c.V1 + 24);
            c.V0 = a.ReadU32(c.A0 + 44);
            c.A1 = c.LO;
            c.V0 = c.V0 - c.V1;
            long mult_1 = (long) (int) c.V0 * (long) (int) c.V0;
            c.LO = (uint) mult_1;
            c.HI = (uint) (mult_1 >> 32);
            c.V0 = a.ReadU32(c.S1 + 116);
            c.V1 = c.LO;
            c.V1 = c.A1 + c.V1;
            // This is an unsigned compare of the word at S1+116 against the sum. With a sum of
            // 2500 and a threshold of 2000, the far branch runs.
            c.V0 = (uint) (c.V0 < c.V1 ? 1 : 0);
            if (c.V0 == 0) {
                c.A3 = 1000;
            } else {
                c.A3 = 1000;
                // Fills the buffer with the halfwords at offsets 20, 22 and 24 of the object at
                // base+12, each sign-extended.
                a.WriteU32(c.SP + 24, c.A2);
                c.V0 = a.ReadU32(c.A0 + 12);
                c.V0 = (uint) (short) a.ReadU16(c.V0 + 22);
                a.WriteU32(c.SP + 28, c.V0);
                c.V0 = a.ReadU32(c.A0 + 12);
                c.A2 = 300;
                c.V0 = (uint) (short) a.ReadU16(c.V0 + 24);
                a.WriteU32(c.SP + 32, c.V0);
                c.A1 = a.ReadU32(c.S1 + 112);
                c.A0 = c.SP + 24;
                c.RA = 2147558124;
                MediEvil_game.func_8007AAA0(c, m);
                // The func_8007AAA0 result becomes P+24, and the method returns 1.
                a.WriteU32(c.S0 + 24, c.V0);
                goto l0;
            }
            // S1 is reused to pass 1000 as the fifth argument; its earlier value is not read again
            // and the epilogue restores the caller's S1.
            c.S1 = 1000;
            // Repeats until func_8007A930 returns nonzero. P+24 is written with 0 on each failed
            // pass and with the final result after the loop.
            while (true) {
                Poll(c, m);
                c.RA = 2147558144;
                MediEvil_game.func_800A43B8(c, m);
                // Masking keeps A0 in 0..4095 whatever func_800A43B8 returns.
                c.A0 = c.V0 & 4095;
                c.A1 = 0;
                c.A2 = 3000;
                c.A3 = 300;
                a.WriteU32(c.SP + 16, c.S1);
                c.RA = 2147558168;
                MediEvil_game.func_8007A930(c, m);
                if (c.V0 != 0) {
                    break;
                }
                a.WriteU32(c.S0 + 24, c.V0);
            }
            a.WriteU32(c.S0 + 24, c.V0);
            l0:
            c.V0 = 1;
            goto l1;
        }
        // A0 is still 1 from the earlier branch, so func_8007ABCC gets A0=1, A1=[S1+112], A2=300,
        // A3=1000. Its result goes to P+24, and the method returns 0.
        c.A2 = 300;
        c.A1 = a.ReadU32(c.S1 + 112);
        c.A3 = 1000;
        c.RA = 2147558200;
        MediEvil_game.func_8007ABCC(c, m);
        c.V1 = a.ReadU32(c.S2 + 164);
        c.V1 = a.ReadU32(c.V1 + 140);
        a.WriteU32(c.V1 + 24, c.V0);
        c.V0 = 0;
        l1:
        c.RA = a.ReadU32(c.SP + 52);
        c.S2 = a.ReadU32(c.SP + 48);
        c.S1 = a.ReadU32(c.SP + 44);
        c.S0 = a.ReadU32(c.SP + 40);
        c.SP = c.SP + 56;
    }

    /// <summary>
    /// Returns 0 or 1 in V0. S3 holds the word at base+144 and S2 the word at base+8. S1 points at
    /// a three-word position read by func_8007AAA0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012368_pd(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;

        c.V0 = 528482304;
        c.V1 = a.ReadU32(c.V0 + 164);
        c.SP = c.SP - 40;
        a.WriteU32(c.SP + 32, c.RA);
        a.WriteU32(c.SP + 28, c.S3);
        a.WriteU32(c.SP + 24, c.S2);
        a.WriteU32(c.SP + 20, c.S1);
        a.WriteU32(c.SP + 16, c.S0);
        c.V0 = a.ReadU32(c.V1 + 104);
        c.S3 = a.ReadU32(c.V1 + 144);
        c.S2 = a.ReadU32(c.V1 + 8);
        // With flag 4096 set, S1 points into P at offset 8. Otherwise it points at offset 36 of
        // the object P held on entry, before func_80048DB8 replaces P word 0.
        c.V0 = c.V0 & 4096;
        if (c.V0 != 0) {
            c.V0 = a.ReadU32(c.V1 + 140);
            c.S1 = c.V0 + 8;
        } else {
            c.V0 = a.ReadU32(c.V1 + 140);
            c.V0 = a.ReadU32(c.V0);
            c.S1 = c.V0 + 36;
        }
        c.V0 = 528482304;
        c.V1 = a.ReadU32(c.V0 + 164);
        c.V0 = a.ReadU32(c.V1 + 104);
        // Flag 2048 together with a negative halfword at base+98 goes straight to reporting code 2
        // and returning 0.
        c.V0 = c.V0 & 2048;
        if (c.V0 == 0) {
            c.S0 = 528482304;
        } else {
            c.S0 = 528482304;
            c.V0 = (uint) (short) a.ReadU16(c.V1 + 98);
            if ((int) c.V0 < 0) {
                c.A0 = 2;
                goto l2;
            }
            c.A0 = 2;
        }
        c.A3 = a.ReadU32(c.S0 + 164);
        c.A0 = 0;
        c.A2 = c.A3 + 16;
        c.A1 = a.ReadU32(c.A3 + 140);
        c.A3 = c.A3 + 36;
        c.A1 = c.A1 + 40;
        c.RA = 2147558412;
        MediEvil_game.func_80048DB8(c, m);
        c.A0 = a.ReadU32(c.S0 + 164);
        c.V1 = a.ReadU32(c.A0 + 140);
        if (c.V0 == 0) {
            a.WriteU32(c.V1, c.V0);
        } else {
            a.WriteU32(c.V1, c.V0);
            // The three-word copy into P+8/12/16 happens only when flag 4096 is set.
            c.V0 = a.ReadU32(c.A0 + 104);
            c.V0 = c.V0 & 4096;
            if (c.V0 == 0) {
                c.S0 = 528482304;
                goto l0;
            }
            c.S0 = 528482304;
            c.V1 = a.ReadU32(c.A0 + 140);
            c.V0 = a.ReadU32(c.V1);
            c.V0 = a.ReadU32(c.V0 + 36);
            a.WriteU32(c.V1 + 8, c.V0);
            c.V1 = a.ReadU32(c.A0 + 140);
            c.V0 = a.ReadU32(c.V1);
            c.V0 = a.ReadU32(c.V0 + 40);
            a.WriteU32(c.V1 + 12, c.V0);
            c.V1 = a.ReadU32(c.A0 + 140);
            c.V0 = a.ReadU32(c.V1);
            c.V0 = a.ReadU32(c.V0 + 44);
            a.WriteU32(c.V1 + 16, c.V0);
            goto l0;
        }
        // On a zero result with flag 4096 clear, code 2 is reported if flag 8192 is set. Otherwise
        // byte 1 is written and code 14 is reported. Execution then continues at the P+24 check
        // instead of returning.
        c.V1 = a.ReadU32(c.A0 + 104);
        c.V0 = c.V1 & 4096;
        if (c.V0 != 0) {
            c.S0 = 528482304;
        } else {
            c.S0 = 528482304;
            c.V0 = c.V1 & 8192;
            if (c.V0 != 0) {
                c.A0 = 2;
            } else {
                c.A0 = 2;
                c.V0 = 1;
                a.WriteU8(c.S3 + 24, (byte) c.V0);
                c.A0 = 14;
            }
            c.A1 = 1;
            c.RA = 2147558588;
            MediEvil_game.func_80046D74(c, m);
            c.S0 = 528482304;
        }
        l0:
        c.V0 = a.ReadU32(c.S0 + 164);
        c.V0 = a.ReadU32(c.V0 + 140);
        c.V0 = a.ReadU32(c.V0 + 24);
        // A nonzero P+24 leads to func_8007ABCC, whose result replaces P+24. The method then
        // returns 1 only if that result is 0.
        if (c.V0 != 0) {
            c.A0 = 1;
            goto l3;
        }
        c.A0 = 1;
        c.A0 = c.S1;
        c.A2 = 300;
        c.A1 = a.ReadU32(c.S2 + 108);
        c.A3 = 1000;
        c.RA = 2147558644;
        // A0 is the position chosen into S1 at entry, and A1 comes from S2+108.
        MediEvil_game.func_8007AAA0(c, m);
        c.A1 = a.ReadU32(c.S0 + 164);
        c.V1 = a.ReadU32(c.A1 + 140);
        // A nonzero func_8007AAA0 result is stored in P+24 and the method returns 1.
        if (c.V0 != 0) {
            a.WriteU32(c.V1 + 24, c.V0);
        } else {
            a.WriteU32(c.V1 + 24, c.V0);
            // The other object is read at offset 1328 of the structure whose address is stored at
            // 2148466688-9412.
            c.V0 = 2148466688;
            c.V0 = a.ReadU32(c.V0 - 9412);
            c.A0 = a.ReadU32(c.V0 + 1328);
            c.V0 = a.ReadU32(c.A1 + 36);
            c.V1 = a.ReadU32(c.A0 + 36);
            c.V0 = c.V0 - c.V1;
            long mult_0 = (long) (int) c.V0 * (long) (int) c.V0;
            c.LO = (uint) mult_0;
            c.HI = (uint) (mult_0 >> 32);
            c.V0 = a.ReadU32(c.A1 + 44);
            c.V1 = a.ReadU32(c.A0 + 44);
            c.A2 = c.LO;
            c.V0 = c.V0 - c.V1;
            long mult_1 = (long) (int) c.V0 * (long) (int) c.V0;
            c.LO = (uint) mult_1;
            c.HI = (uint) (mult_1 >> 32);
            // 131072|28927 equals 159999, so the test passes when the squared distance is at least
            // 160000 (400 squared). For example, differences 300 and 300 give 180000 and pass.
            c.V0 = 131072;
            c.V0 = c.V0 | 28927;
            c.V1 = c.LO;
            c.V1 = c.A2 + c.V1;
            c.V0 = (uint) (c.V0 < c.V1 ? 1 : 0);
            if (c.V0 == 0) {
                // Within range, code 7 is reported and the method returns 1.
                c.A0 = 7;
            } else {
                c.A0 = 7;
                // Out of range with P word 0 nonzero, byte 5 is written, code 14 is reported and
                // the method returns 0. With P word 0 zero, code 2 is reported and the method
                // returns 1.
                c.V0 = a.ReadU32(c.A1 + 140);
                c.V0 = a.ReadU32(c.V0);
                if (c.V0 != 0) {
                    c.V0 = 5;
                    goto l1;
                }
                c.V0 = 5;
                c.A0 = 2;
            }
            c.A1 = 1;
            c.RA = 2147558788;
            MediEvil_game.func_80046D74(c, m);
        }
        c.V0 = 1;
        goto l4;
        l1:
        a.WriteU8(c.S3 + 24, (byte) c.V0);
        c.A0 = 14;
        l2:
        c.A1 = 1;
        c.RA = 2147558812;
        MediEvil_game.func_80046D74(c, m);
        c.V0 = 0;
        goto l4;
        l3:
        c.A2 = 300;
        c.A1 = a.ReadU32(c.S2 + 108);
        c.A3 = 1000;
        c.RA = 2147558836;
        MediEvil_game.func_8007ABCC(c, m);
        c.V1 = a.ReadU32(c.S0 + 164);
        c.A0 = c.V0;
        c.V1 = a.ReadU32(c.V1 + 140);
        // V0 becomes 1 only when func_8007ABCC returned 0.
        c.V0 = (uint) (c.A0 < 1 ? 1 : 0);
        a.WriteU32(c.V1 + 24, c.A0);
        l4:
        c.RA = a.ReadU32(c.SP + 32);
        c.S3 = a.ReadU32(c.SP + 28);
        c.S2 = a.ReadU32(c.SP + 24);
        c.S1 = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 40;
    }

    /// <summary>
    /// Returns 0. It calls func_8003B088 with A0=base+36, A1=([P])+36, A2=([base+128])+8 and A3=0.
    /// It then sets bit 512 of the word at [base+128] and may count down a byte.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800125E4(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;

        c.SP = c.SP - 32;
        a.WriteU32(c.SP + 20, c.S1);
        c.S1 = 528482304;
        c.V0 = a.ReadU32(c.S1 + 164);
        c.A3 = 0;
        a.WriteU32(c.SP + 24, c.RA);
        a.WriteU32(c.SP + 16, c.S0);
        c.A0 = c.V0 + 36;
        c.V1 = a.ReadU32(c.V0 + 140);
        c.A2 = a.ReadU32(c.V0 + 128);
        c.S0 = a.ReadU32(c.V0 + 144);
        c.A1 = a.ReadU32(c.V1);
        c.A2 = c.A2 + 8;
        c.A1 = c.A1 + 36;
        c.RA = 2147558944;
        MediEvil_game.func_8003B088(c, m);
        c.A0 = a.ReadU32(c.S1 + 164);
        c.V1 = a.ReadU32(c.A0 + 128);
        c.V0 = a.ReadU32(c.V1);
        c.V0 = c.V0 | 512;
        a.WriteU32(c.V1, c.V0);
        c.V0 = a.ReadU32(c.A0 + 116);
        c.V1 = (uint) (sbyte) a.ReadU8(c.V0 + 92);
        c.V0 = 16;
        if (c.V1 == c.V0) {
            c.V0 = a.ReadU8(c.S0 + 26);
            // The counter at S0+26 is a byte, so a stored 0 wraps to 255 and counts as nonzero.
            c.V0 = c.V0 - 1;
            a.WriteU8(c.S0 + 26, (byte) c.V0);
            c.V0 = c.V0 & 255;
            if (c.V0 != 0) {
                // For example, a counter of 3 becomes 2: the byte at +92 is cleared and +35 set to
                // 255. A counter of 1 becomes 0: code 15 is reported and +92 stays 16.
                c.A0 = 15;
            } else {
                c.A0 = 15;
                c.A1 = 1;
                c.RA = 2147559036;
                MediEvil_game.func_80046D74(c, m);
                goto l0;
            }
            c.V0 = a.ReadU32(c.S1 + 164);
            c.V0 = a.ReadU32(c.V0 + 116);
            a.WriteU8(c.V0 + 92, (byte) 0);
            c.V0 = a.ReadU32(c.S1 + 164);
            c.V1 = a.ReadU32(c.V0 + 116);
            c.V0 = 255;
            a.WriteU8(c.V1 + 35, (byte) c.V0);
        }
        l0:
        c.RA = a.ReadU32(c.SP + 24);
        c.S1 = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.V0 = 0;
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Needs V0 holding the base, S1 set to 528482304, and A3 the fourth argument for func_8003B088
    /// (func_800125E4 sets it to 0). It also needs the 32-byte frame with S0/S1/RA saved at
    /// 16/20/24, because S0 is overwritten here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012600_pd(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;

        c.A0 = c.V0 + 36;
        c.V1 = a.ReadU32(c.V0 + 140);
        c.A2 = a.ReadU32(c.V0 + 128);
        c.S0 = a.ReadU32(c.V0 + 144);
        c.A1 = a.ReadU32(c.V1);
        c.A2 = c.A2 + 8;
        c.A1 = c.A1 + 36;
        c.RA = 2147558944;
        MediEvil_game.func_8003B088(c, m);
        c.A0 = a.ReadU32(c.S1 + 164);
        c.V1 = a.ReadU32(c.A0 + 128);
        c.V0 = a.ReadU32(c.V1);
        c.V0 = c.V0 | 512;
        a.WriteU32(c.V1, c.V0);
        c.V0 = a.ReadU32(c.A0 + 116);
        c.V1 = (uint) (sbyte) a.ReadU8(c.V0 + 92);
        c.V0 = 16;
        if (c.V1 == c.V0) {
            c.V0 = a.ReadU8(c.S0 + 26);
            c.V0 = c.V0 - 1;
            a.WriteU8(c.S0 + 26, (byte) c.V0);
            c.V0 = c.V0 & 255;
            if (c.V0 != 0) {
                c.A0 = 15;
            } else {
                c.A0 = 15;
                c.A1 = 1;
                c.RA = 2147559036;
                MediEvil_game.func_80046D74(c, m);
                goto l0;
            }
            c.V0 = a.ReadU32(c.S1 + 164);
            c.V0 = a.ReadU32(c.V0 + 116);
            a.WriteU8(c.V0 + 92, (byte) 0);
            c.V0 = a.ReadU32(c.S1 + 164);
            c.V1 = a.ReadU32(c.V0 + 116);
            c.V0 = 255;
            a.WriteU8(c.V1 + 35, (byte) c.V0);
        }
        l0:
        c.RA = a.ReadU32(c.SP + 24);
        c.S1 = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.V0 = 0;
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Returns 0 or 1 in V0. A negative halfword at base+98 reports code 2 when flag 2097152 is
    /// set. Otherwise it writes byte 1 at ([base+144])+24 and reports code 14.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800126C4_pd(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;

        c.SP = c.SP - 32;
        a.WriteU32(c.SP + 24, c.S0);
        c.S0 = 528482304;
        c.A1 = a.ReadU32(c.S0 + 164);
        a.WriteU32(c.SP + 28, c.RA);
        c.A0 = a.ReadU32(c.A1 + 144);
        c.V0 = (uint) (short) a.ReadU16(c.A1 + 98);
        c.V1 = a.ReadU32(c.A1 + 8);
        if ((int) c.V0 < 0) {
            c.V0 = a.ReadU32(c.A1 + 104);
            c.V1 = 2097152;
            c.V0 = c.V0 & c.V1;
            if (c.V0 == 0) {
                c.V0 = 1;
            } else {
                c.V0 = 1;
                c.A0 = 2;
                goto l0;
            }
            a.WriteU8(c.A0 + 24, (byte) c.V0);
            c.A0 = 14;
            l0:
            c.A1 = 1;
            c.RA = 2147559192;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 0;
        } else {
            c.V0 = a.ReadU32(c.A1 + 140);
            c.V0 = a.ReadU32(c.V0 + 24);
            // A nonzero P+24 calls func_8007ABCC with A0=1025, A1=[([base+8])+112], A2=300 and
            // A3=1000, stores the result in P+24 and returns 0.
            if (c.V0 != 0) {
                c.A2 = 300;
            } else {
                c.A2 = 300;
                // Calls func_8003B088 with A0=G+36, where G is the object at offset 1328 as in
                // func_80012368_pd, A1=base+36, A2=SP+16 and A3=0. The loop then uses the halfword
                // at SP+18.
                c.A1 = c.A1 + 36;
                c.V0 = 2148466688;
                c.V0 = a.ReadU32(c.V0 - 9412);
                c.A2 = c.SP + 16;
                c.A0 = a.ReadU32(c.V0 + 1328);
                c.A3 = 0;
                c.A0 = c.A0 + 36;
                c.RA = 2147559256;
                MediEvil_game.func_8003B088(c, m);
                c.A1 = 3000;
                // Repeats until P+24, written from each func_8007A930 result, is nonzero. The
                // halfword at SP+18 still advances once in the pass that succeeds.
                while (true) {
                    Poll(c, m);
                    c.A2 = 300;
                    // After the first pass the value is masked to 0..4095, so reading it
                    // sign-extended gives the same number as the unsigned read below.
                    c.A0 = (uint) (short) a.ReadU16(c.SP + 18);
                    c.A3 = 1000;
                    c.RA = 2147559276;
                    MediEvil_game.func_8007A930(c, m);
                    c.V1 = a.ReadU32(c.S0 + 164);
                    c.V1 = a.ReadU32(c.V1 + 140);
                    a.WriteU32(c.V1 + 24, c.V0);
                    c.RA = 2147559296;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V1 = a.ReadU16(c.SP + 18);
                    c.V0 = c.V0 & 4095;
                    // Adds a masked func_800A43B8 value and wraps: 4000+200=4200, and 4200&4095
                    // gives 104.
                    c.V1 = c.V1 + c.V0;
                    c.V0 = a.ReadU32(c.S0 + 164);
                    c.V1 = c.V1 & 4095;
                    a.WriteU16(c.SP + 18, (ushort) c.V1);
                    c.V0 = a.ReadU32(c.V0 + 140);
                    c.V0 = a.ReadU32(c.V0 + 24);
                    if (c.V0 != 0) {
                        break;
                    }
                    c.A1 = 3000;
                }
                // The loop ends only with P+24 nonzero, and this path returns 1.
                c.A1 = 3000;
                c.V0 = 1;
                goto l1;
            }
            c.A0 = 1025;
            c.A1 = a.ReadU32(c.V1 + 112);
            c.A3 = 1000;
            c.RA = 2147559368;
            MediEvil_game.func_8007ABCC(c, m);
            c.V1 = a.ReadU32(c.S0 + 164);
            c.V1 = a.ReadU32(c.V1 + 140);
            a.WriteU32(c.V1 + 24, c.V0);
            c.V0 = 0;
        }
        l1:
        c.RA = a.ReadU32(c.SP + 28);
        c.S0 = a.ReadU32(c.SP + 24);
        c.SP = c.SP + 32;
    }
}
