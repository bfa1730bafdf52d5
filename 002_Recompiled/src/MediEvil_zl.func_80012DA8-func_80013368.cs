/*
 * Runs decision logic for an object P, found through the word at 528482304+164. Each routine reads
 * fields of P and of the records it points to, and calls MediEvil_game routines with arguments in
 * A0–A3, a fifth at SP+16, and the result in V0. It then writes back flag bits, a byte at offset
 * 32 of the object at P[116], and countdown words. Several routines share one test: a signed byte
 * of 16 at offset 92 of P[116] is reset to 0 and answered with a call or a new byte. The two
 * methods without a prologue repeat the tails of func_80012DA8 and func_80013220, so they rely on
 * the stack frame and registers those methods set up. Range checks sum squared coordinate
 * differences and compare the low 32 bits, unsigned, against fixed limits.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
namespace Recompiled;

public static partial class MediEvil_zl {
    /// <summary>
    /// Returns 1 in V0 only on the path through L3, otherwise 0. RA and S0–S4 are saved in a
    /// 56-byte frame; func_80012E90_zl restores from the same slots, so the layout must stay
    /// identical in both.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80012DA8(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.SP -= 56u;
        mem.WriteU32(c.SP + 44u, c.S3);
        // S3 keeps the base whose +164 word is P, and S4 the base for the global word at S4-9412;
        // P is re-read from S3+164 after each call rather than held in a register.
        c.S3 = 528482304u;
        mem.WriteU32(c.SP + 48u, c.S4);
        c.S4 = 2148466688u;
        c.V0 = mem.ReadU32((c.S4 - 9412u));
        c.V1 = mem.ReadU32(c.S3 + 164u);
        mem.WriteU32(c.SP + 52u, c.RA);
        mem.WriteU32(c.SP + 40u, c.S2);
        mem.WriteU32(c.SP + 36u, c.S1);
        mem.WriteU32(c.SP + 32u, c.S0);
        c.A0 = mem.ReadU32((c.V0 + 1328u));
        c.S2 = mem.ReadU32((c.V1 + 144u));
        // Sign-extends the byte at +54 of the object named by global word G+1328. A negative value
        // (0x80–0xFF, e.g. 0xFF → -1) skips both probes, calls func_80046D74(13, 1) and goes on to
        // the offset-92 test and the countdown.
        c.V0 = (uint)((sbyte)mem.ReadU8((c.A0 + 54u)));
        c.S0 = mem.ReadU32((c.V1 + 8u));
        if ((c.V0 & 0x80000000) != 0) {
            c.A0 = 13u;
            c.A1 = 1u;
            c.RA = 2147560952u;
            MediEvil_game.func_80046D74(c, m);
            c.S0 = 528482304u;
        } else {
            // A countdown at S2+668 that is below zero skips the probes and the flag update and
            // jumps to the offset-92 test.
            c.V0 = mem.ReadU32((c.S2 + 668u));
            if ((int)(c.V0) < 0) {
                c.S1 = (uint)(c.A0 + 36u);
            } else {
                c.S1 = (uint)(c.A0 + 36u);
                c.A0 = c.S1;
                // First probe: func_8004A184 receives the words at G[1328]+36, two words of the
                // record at P[8] and P[140]+28. A zero result skips the second probe.
                c.A1 = mem.ReadU32((c.S0 + 104u));
                c.A3 = mem.ReadU32((c.V1 + 140u));
                c.A2 = mem.ReadU32((c.S0 + 108u));
                c.A3 = c.A3 + 28u;
                c.RA = 2147561000u;
                MediEvil_game.func_8004A184(c, m);
                if (c.V0 == 0u) {
                    c.A0 = (uint)(c.S1 + 0u);
                } else {
                    c.A0 = (uint)(c.S1 + 0u);
                    c.V0 = mem.ReadU32(c.S3 + 164u);
                    c.A3 = mem.ReadU32((c.V0 + 140u));
                    // 1025 is the fifth argument, placed in the outgoing slot at SP+16.
                    c.V0 = 1025u;
                    mem.WriteU32(c.SP + 16u, c.V0);
                    c.A1 = mem.ReadU32((c.S0 + 112u));
                    c.A2 = mem.ReadU32((c.S0 + 108u));
                    c.A3 = c.A3 + 28u;
                    c.RA = 2147561044u;
                    MediEvil_game.func_8004A2E0(c, m);
                    // Only when both probes return nonzero does control reach L2, which adds the
                    // masked test. Either failure takes the shorter path below.
                    if (c.V0 != 0u) {
                        c.A0 = 1u;
                        goto L2;
                    }
                    c.A0 = 1u;
                }
                c.A0 = 1u;
                // func_80049D68 writes a word at SP+24, and bit 0 of that word picks the outcome.
                // If set, the method goes to L3 with A0 = 5; if clear, it sets flags at P[128].
                c.A1 = (uint)(c.SP + 24u);
                c.V0 = mem.ReadU32(c.S3 + 164u);
                c.A2 = 0u;
                c.A3 = (uint)(c.V0 + 16u);
                c.V0 = (uint)(c.V0 + 36u);
                mem.WriteU32(c.SP + 16u, c.V0);
                c.RA = 2147561084u;
                MediEvil_game.func_80049D68(c, m);
                c.V0 = mem.ReadU32((c.SP + 24u));
                c.V0 = c.V0 & 1u;
                if (c.V0 != 0u) {
                    c.A0 = 5u;
                    goto L3;
                }
                c.A0 = 5u;
                c.V0 = mem.ReadU32(c.S3 + 164u);
                c.V1 = mem.ReadU32((c.V0 + 128u));
                c.V0 = mem.ReadU32(c.V1);
                // ORs 1025 (bits 1 and 1024) into the word that P[128] points to; other bits are
                // kept.
                c.V0 = c.V0 | 1025u;
                mem.WriteU32(c.V1, c.V0);
                goto L4;
                L2:;
                c.A1 = (uint)(c.SP + 24u);
                c.V0 = mem.ReadU32(c.S3 + 164u);
                c.A2 = 0u;
                c.A3 = (uint)(c.V0 + 16u);
                c.V0 = (uint)(c.V0 + 36u);
                mem.WriteU32(c.SP + 16u, c.V0);
                c.RA = 2147561168u;
                MediEvil_game.func_80049D68(c, m);
                // The mask for the func_800A43B8 result is 63 (six low bits) when S2+764 is
                // nonzero and 127 (seven bits) when it is zero.
                c.V0 = mem.ReadU32((c.S2 + 764u));
                if (c.V0 != 0u) {
                    c.S0 = 63u;
                } else {
                    c.S0 = 63u;
                    c.S0 = 127u;
                }
                c.V0 = mem.ReadU32((c.SP + 24u));
                c.V0 = c.V0 & 1u;
                // Bit 0 set ends at L4 without a call. Otherwise a nonzero masked result jumps to
                // L5, and zero falls into L3.
                if (c.V0 != 0u) {
                    goto L4;
                }
                c.RA = 2147561216u;
                MediEvil_game.func_800A43B8(c, m);
                c.V0 = c.V0 & c.S0;
                if (c.V0 != 0u) {
                    c.S0 = 528482304u;
                    goto L5;
                }
                c.S0 = 528482304u;
                c.A0 = 5u;
                L3:;
                // Copies global word G[1328] into the word P[140] points at, then calls
                // func_80046D74(5, 1). This path returns 1 and skips the offset-92 test and the
                // countdown.
                c.V0 = mem.ReadU32(c.S3 + 164u);
                c.V1 = mem.ReadU32((c.S4 - 9412u));
                c.A2 = mem.ReadU32((c.V0 + 140u));
                c.V0 = mem.ReadU32((c.V1 + 1328u));
                c.A1 = 1u;
                mem.WriteU32(c.A2, c.V0);
                c.RA = 2147561260u;
                MediEvil_game.func_80046D74(c, m);
                c.V0 = 1u;
                goto L6;
            }
            L4:;
            c.S0 = 528482304u;
        }
        L5:;
        // Offset-92 test: a value of 16 is reset to 0 and a byte is written at P[116]+32. It is 10
        // when func_8003BBAC(P+36) is above 810000; otherwise it is 13 or 14, depending on whether
        // func_80049150(P+36, G[1328]+36) returns exactly 1.
        c.V0 = mem.ReadU32(c.S0 + 164u);
        c.A0 = mem.ReadU32((c.V0 + 116u));
        c.V1 = (uint)((sbyte)mem.ReadU8((c.A0 + 92u)));
        c.V0 = 16u;
        if (c.V1 == c.V0) {
            mem.WriteU8((c.A0 + 92u), 0);
            c.A0 = mem.ReadU32((c.S0 + 164u));
            c.A0 = c.A0 + 36u;
            c.RA = 2147561320u;
            MediEvil_game.func_8003BBAC(c, m);
            // 786432 | 23568 = 810000; the unsigned compare is true only for results of 810001 or
            // more.
            c.V1 = 786432u;
            c.V1 = c.V1 | 23568u;
            c.V1 = ((c.V1 < c.V0) ? 1u : 0u);
            if (c.V1 != 0u) {
                c.V0 = mem.ReadU32((c.S0 + 164u));
                c.V1 = mem.ReadU32((c.V0 + 116u));
                c.V0 = 10u;
            } else {
                c.V0 = 2148466688u;
                c.V0 = mem.ReadU32((c.V0 - 9412u));
                c.A0 = mem.ReadU32((c.S0 + 164u));
                c.A1 = mem.ReadU32((c.V0 + 1328u));
                c.A0 = c.A0 + 36u;
                c.A1 = c.A1 + 36u;
                c.RA = 2147561388u;
                MediEvil_game.func_80049150(c, m);
                c.V1 = 1u;
                if (c.V0 == c.V1) {
                    c.V0 = mem.ReadU32((c.S0 + 164u));
                    c.V1 = mem.ReadU32((c.V0 + 116u));
                    c.V0 = 13u;
                } else {
                    c.V0 = mem.ReadU32((c.S0 + 164u));
                    c.V1 = mem.ReadU32((c.V0 + 116u));
                    c.V0 = 14u;
                }
            }
            mem.WriteU8((c.V1 + 32u), (byte)(c.V0));
        }
        // Decrements S2+668 and always stores it. With S2+764 zero, a result below zero calls
        // func_80046D74(13, 1). With it nonzero, a result below zero calls (14, 1) when S2+672 is
        // zero and (13, 1) otherwise. Example: 0 becomes 0xFFFFFFFF (-1), so a call is made; 5
        // becomes 4 and nothing is called.
        c.V0 = mem.ReadU32((c.S2 + 668u));
        c.V1 = mem.ReadU32((c.S2 + 764u));
        c.V0 = c.V0 - 1u;
        if (c.V1 == 0u) {
            mem.WriteU32((c.S2 + 668u), c.V0);
        } else {
            mem.WriteU32((c.S2 + 668u), c.V0);
            if ((int)(c.V0) >= 0) {
                c.V0 = 0u;
                goto L6;
            }
            c.V0 = 0u;
            c.V0 = mem.ReadU32((c.S2 + 672u));
            if (c.V0 == 0u) {
                c.A0 = 14u;
                goto L7;
            }
            c.A0 = 14u;
        }
        c.V0 = mem.ReadU32((c.S2 + 668u));
        if ((int)(c.V0) >= 0) {
            c.V0 = 0u;
            goto L6;
        }
        c.V0 = 0u;
        c.A0 = 13u;
        L7:;
        c.A1 = 1u;
        c.RA = 2147561512u;
        MediEvil_game.func_80046D74(c, m);
        c.V0 = 0u;
        L6:;
        c.RA = mem.ReadU32((c.SP + 52u));
        c.S4 = mem.ReadU32((c.SP + 48u));
        c.S3 = mem.ReadU32((c.SP + 44u));
        c.S2 = mem.ReadU32((c.SP + 40u));
        c.S1 = mem.ReadU32((c.SP + 36u));
        c.S0 = mem.ReadU32((c.SP + 32u));
        c.SP = c.SP + 56u;
return;
    }
    /// <summary>
    /// Does the same steps as func_80012DA8 from its flag branch: sets bits 1025 at P[128], runs
    /// the offset-92 test and the countdown, then returns 0. It allocates no frame, so SP must
    /// already point at a 56-byte frame laid out by func_80012DA8, with S2 and S3 holding that
    /// method's values.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80012E90_zl(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V0 = mem.ReadU32(c.S3 + 164u);
        c.V1 = mem.ReadU32((c.V0 + 128u));
        c.V0 = mem.ReadU32(c.V1);
        c.V0 = c.V0 | 1025u;
        mem.WriteU32(c.V1, c.V0);
        c.S0 = 528482304u;
        c.V0 = mem.ReadU32(c.S0 + 164u);
        c.A0 = mem.ReadU32((c.V0 + 116u));
        c.V1 = (uint)((sbyte)mem.ReadU8((c.A0 + 92u)));
        c.V0 = 16u;
        if (c.V1 == c.V0) {
            mem.WriteU8((c.A0 + 92u), 0);
            c.A0 = mem.ReadU32((c.S0 + 164u));
            c.A0 = c.A0 + 36u;
            c.RA = 2147561320u;
            MediEvil_game.func_8003BBAC(c, m);
            c.V1 = 786432u;
            c.V1 = c.V1 | 23568u;
            c.V1 = ((c.V1 < c.V0) ? 1u : 0u);
            if (c.V1 != 0u) {
                c.V0 = mem.ReadU32((c.S0 + 164u));
                c.V1 = mem.ReadU32((c.V0 + 116u));
                c.V0 = 10u;
            } else {
                c.V0 = 2148466688u;
                c.V0 = mem.ReadU32((c.V0 - 9412u));
                c.A0 = mem.ReadU32((c.S0 + 164u));
                c.A1 = mem.ReadU32((c.V0 + 1328u));
                c.A0 = c.A0 + 36u;
                c.A1 = c.A1 + 36u;
                c.RA = 2147561388u;
                MediEvil_game.func_80049150(c, m);
                c.V1 = 1u;
                if (c.V0 == c.V1) {
                    c.V0 = mem.ReadU32((c.S0 + 164u));
                    c.V1 = mem.ReadU32((c.V0 + 116u));
                    c.V0 = 13u;
                } else {
                    c.V0 = mem.ReadU32((c.S0 + 164u));
                    c.V1 = mem.ReadU32((c.V0 + 116u));
                    c.V0 = 14u;
                }
            }
            mem.WriteU8((c.V1 + 32u), (byte)(c.V0));
        }
        // Same countdown rule as func_80012DA8: the store always happens, and a call with 13 or 14
        // follows only once the count drops below zero.
        c.V0 = mem.ReadU32((c.S2 + 668u));
        c.V1 = mem.ReadU32((c.S2 + 764u));
        c.V0 = c.V0 - 1u;
        if (c.V1 == 0u) {
            mem.WriteU32((c.S2 + 668u), c.V0);
        } else {
            mem.WriteU32((c.S2 + 668u), c.V0);
            if ((int)(c.V0) >= 0) {
                c.V0 = 0u;
                goto L1;
            }
            c.V0 = 0u;
            c.V0 = mem.ReadU32((c.S2 + 672u));
            if (c.V0 == 0u) {
                c.A0 = 14u;
                goto L0;
            }
            c.A0 = 14u;
        }
        c.V0 = mem.ReadU32((c.S2 + 668u));
        if ((int)(c.V0) >= 0) {
            c.V0 = 0u;
            goto L1;
        }
        c.V0 = 0u;
        c.A0 = 13u;
        L0:;
        c.A1 = 1u;
        c.RA = 2147561512u;
        MediEvil_game.func_80046D74(c, m);
        c.V0 = 0u;
        L1:;
        // Restores the registers saved in the caller's frame and pops its 56 bytes, returning SP
        // to where it was before that caller's prologue.
        c.RA = mem.ReadU32((c.SP + 52u));
        c.S4 = mem.ReadU32((c.SP + 48u));
        c.S3 = mem.ReadU32((c.SP + 44u));
        c.S2 = mem.ReadU32((c.SP + 40u));
        c.S1 = mem.ReadU32((c.SP + 36u));
        c.S0 = mem.ReadU32((c.SP + 32u));
        c.SP = c.SP + 56u;
return;
    }
    /// <summary>
    /// Returns 1 in V0 when it consumes the offset-92 value 16 and calls func_80046D74(4, 1),
    /// otherwise 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001304C_zl(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.SP -= 24u;
        mem.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 528482304u;
        c.A2 = mem.ReadU32((c.S0 + 164u));
        mem.WriteU32(c.SP + 20u, c.RA);
        // Bit 0x40000 (262144) of P+104 gates a call to func_8003B088. Its arguments are P+36, the
        // +36 words of the object stored at P[140], P[128]+8 and 0. Bit 512 is then ORed into the
        // word at P[128].
        c.V0 = mem.ReadU32((c.A2 + 104u));
        c.V1 = 262144u;
        c.V0 = c.V0 & c.V1;
        if (c.V0 == 0u) {
            c.A0 = (uint)(c.A2 + 36u);
        } else {
            c.A0 = (uint)(c.A2 + 36u);
            c.A3 = 0u;
            c.V0 = mem.ReadU32((c.A2 + 140u));
            c.A2 = mem.ReadU32((c.A2 + 128u));
            c.A1 = mem.ReadU32((c.V0 + 0u));
            c.A2 = c.A2 + 8u;
            c.A1 = c.A1 + 36u;
            c.RA = 2147561616u;
            MediEvil_game.func_8003B088(c, m);
            c.V0 = mem.ReadU32((c.S0 + 164u));
            c.V1 = mem.ReadU32((c.V0 + 128u));
            c.V0 = mem.ReadU32(c.V1);
            c.V0 = c.V0 | 512u;
            mem.WriteU32(c.V1, c.V0);
        }
        c.V0 = mem.ReadU32((c.S0 + 164u));
        c.A0 = mem.ReadU32((c.V0 + 116u));
        c.V1 = (uint)((sbyte)mem.ReadU8((c.A0 + 92u)));
        c.V0 = 16u;
        if (c.V1 != c.V0) {
            c.V0 = 0u;
        } else {
            c.V0 = 0u;
            mem.WriteU8((c.A0 + 92u), 0);
            c.A0 = 4u;
            c.A1 = 1u;
            c.RA = 2147561696u;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 1u;
        }
        c.RA = mem.ReadU32((c.SP + 20u));
        c.S0 = mem.ReadU32((c.SP + 16u));
        c.SP = c.SP + 24u;
return;
    }
    /// <summary>
    /// Always returns 0. With S1 = P[144], it calls func_8003D838(S1+608) and sets bit 1024 in the
    /// word at P[128]. It then measures P's words at +36/+40/+44 against three signed 16-bit values
    /// at address S1[616].
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800130F4(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.SP -= 48u;
        mem.WriteU32(c.SP + 32u, c.S0);
        c.S0 = 528482304u;
        c.V0 = mem.ReadU32((c.S0 + 164u));
        mem.WriteU32(c.SP + 40u, c.RA);
        mem.WriteU32(c.SP + 36u, c.S1);
        c.S1 = mem.ReadU32((c.V0 + 144u));
        c.A0 = c.S1 + 608u;
        c.RA = 2147561752u;
        MediEvil_game.func_8003D838(c, m);
        c.A0 = mem.ReadU32((c.S0 + 164u));
        c.V1 = mem.ReadU32((c.A0 + 128u));
        c.V0 = mem.ReadU32(c.V1);
        c.V0 = c.V0 | 1024u;
        mem.WriteU32(c.V1, c.V0);
        c.V0 = mem.ReadU32((c.S1 + 616u));
        c.V1 = mem.ReadU32((c.A0 + 36u));
        // Each halfword is sign-extended before the 32-bit word of P is subtracted. The difference
        // goes to SP+16/20/24, and the low 32 bits of its square are read from LO.
        c.V0 = (uint)((short)mem.ReadU16(c.V0));
        c.V0 = c.V0 - c.V1;
        {
            long _full = (long)((int)c.V0) * (long)((int)c.V0);
            c.LO = (uint)((uint)(uint)_full);
            c.HI = (uint)((uint)(unchecked((ulong)_full) >> 32));
            _full = default;
        }
        mem.WriteU32(c.SP + 16u, c.V0);
        c.V0 = mem.ReadU32((c.S1 + 616u));
        c.V1 = mem.ReadU32((c.A0 + 40u));
        c.V0 = (uint)((short)mem.ReadU16((c.V0 + 2u)));
        c.A2 = c.LO;
        c.V0 = c.V0 - c.V1;
        {
            long _full = (long)((int)c.V0) * (long)((int)c.V0);
            c.LO = (uint)((uint)(uint)_full);
            c.HI = (uint)((uint)(unchecked((ulong)_full) >> 32));
            _full = default;
        }
        mem.WriteU32(c.SP + 20u, c.V0);
        c.V0 = mem.ReadU32((c.S1 + 616u));
        c.V1 = mem.ReadU32((c.A0 + 44u));
        c.V0 = (uint)((short)mem.ReadU16((c.V0 + 4u)));
        c.A1 = c.LO;
        c.V0 = c.V0 - c.V1;
        {
            long _full = (long)((int)c.V0) * (long)((int)c.V0);
            c.LO = (uint)((uint)(uint)_full);
            c.HI = (uint)((uint)(unchecked((ulong)_full) >> 32));
            _full = default;
        }
        // 458752 | 31247 = 489999, so the block runs when the summed squares are at most 489999,
        // i.e. below 490000 = 700². Example: differences 300, 400, 0 give 250000, which is inside.
        c.V1 = 458752u;
        c.V1 = c.V1 | 31247u;
        mem.WriteU32(c.SP + 24u, c.V0);
        c.V0 = (uint)(c.A2 + c.A1);
        c.T0 = c.LO;
        c.V0 = (uint)(c.V0 + c.T0);
        c.V1 = ((c.V1 < c.V0) ? 1u : 0u);
        if (c.V1 == 0u) {
            // Inside that range: if S1+668 is below -1 (e.g. -2), it is set to 150 and
            // func_80046D74(4, 1) is called. Otherwise (e.g. -1 or 5), func_80046D74(2, 1) is
            // called and the counter is unchanged.
            c.V0 = mem.ReadU32((c.S1 + 668u));
            c.V0 = ((((int)c.V0) < -1) ? 1u : 0u);
            if (c.V0 != 0u) {
                c.V0 = 150u;
            } else {
                c.V0 = 150u;
                c.A0 = 2u;
                goto L2;
            }
            mem.WriteU32((c.S1 + 668u), c.V0);
            c.A0 = 4u;
            L2:;
            c.A1 = 1u;
            c.RA = 2147561952u;
            MediEvil_game.func_80046D74(c, m);
        }
        // Decrements S1+664 and stores it either way. When the result drops below zero, S1+668
        // becomes 150 and func_80046D74(4, 1) is called, so one pass can make two calls.
        c.V0 = mem.ReadU32((c.S1 + 664u));
        c.V0 = c.V0 - 1u;
        if ((int)(c.V0) >= 0) {
            mem.WriteU32((c.S1 + 664u), c.V0);
        } else {
            mem.WriteU32((c.S1 + 664u), c.V0);
            c.V0 = 150u;
            mem.WriteU32((c.S1 + 668u), c.V0);
            c.A0 = 4u;
            c.A1 = 1u;
            c.RA = 2147561992u;
            MediEvil_game.func_80046D74(c, m);
        }
        c.RA = mem.ReadU32((c.SP + 40u));
        c.S1 = mem.ReadU32((c.SP + 36u));
        c.S0 = mem.ReadU32((c.SP + 32u));
        c.V0 = 0u;
        c.SP = c.SP + 48u;
return;
    }
    /// <summary>
    /// Always returns 0. Both probes use the three-word vector at 2147614720-14052 (kept in S2)
    /// with limit 6400; unless both return nonzero, func_80046D74(15, 1) is called. The byte at
    /// P[116]+32 is then set by the squared distance between that vector and P's +36/+40/+44 words.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80013220(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.SP -= 56u;
        c.V0 = 2147614720u;
        mem.WriteU32(c.SP + 48u, c.S2);
        c.S2 = c.V0 - 14052u;
        c.A0 = c.S2;
        mem.WriteU32(c.SP + 44u, c.S1);
        c.S1 = 528482304u;
        c.V0 = mem.ReadU32((c.S1 + 164u));
        c.A2 = 6400u;
        mem.WriteU32(c.SP + 52u, c.RA);
        mem.WriteU32(c.SP + 40u, c.S0);
        c.S0 = mem.ReadU32((c.V0 + 8u));
        c.A3 = mem.ReadU32((c.V0 + 140u));
        c.A1 = mem.ReadU32((c.S0 + 104u));
        c.A3 = c.A3 + 28u;
        c.RA = 2147562080u;
        MediEvil_game.func_8004A184(c, m);
        if (c.V0 == 0u) {
            c.A0 = c.S2;
        } else {
            c.A0 = c.S2;
            c.V0 = mem.ReadU32(c.S1 + 164u);
            c.A2 = 6400u;
            c.A3 = mem.ReadU32((c.V0 + 140u));
            c.V0 = 1u;
            // The fifth argument, 1, goes in the outgoing slot at SP+16.
            mem.WriteU32(c.SP + 16u, c.V0);
            c.A1 = mem.ReadU32((c.S0 + 112u));
            c.A3 = c.A3 + 28u;
            c.RA = 2147562120u;
            MediEvil_game.func_8004A2E0(c, m);
            if (c.V0 != 0u) {
                c.A0 = 2147614720u;
                goto L2;
            }
            c.A0 = 2147614720u;
        }
        c.A0 = 15u;
        c.A1 = 1u;
        c.RA = 2147562140u;
        MediEvil_game.func_80046D74(c, m);
        // A0 is reloaded with the base so that L2 addresses the vector as A0-14052;
        // func_800132A4_zl expects A0 to hold this same value.
        c.A0 = 2147614720u;
        L2:;
        c.V0 = 528482304u;
        c.A1 = mem.ReadU32((c.V0 + 164u));
        c.V0 = mem.ReadU32((c.A0 - 14052u));
        c.V1 = mem.ReadU32((c.A1 + 36u));
        c.V0 = c.V0 - c.V1;
        {
            long _full = (long)((int)c.V0) * (long)((int)c.V0);
            c.LO = (uint)((uint)(uint)_full);
            c.HI = (uint)((uint)(unchecked((ulong)_full) >> 32));
            _full = default;
        }
        // A0 now points at the vector itself, so its second and third words are read at +4 and +8.
        c.A0 = c.A0 - 14052u;
        mem.WriteU32(c.SP + 24u, c.V0);
        c.V0 = mem.ReadU32((c.A0 + 4u));
        c.V1 = mem.ReadU32((c.A1 + 40u));
        c.A3 = c.LO;
        c.V0 = c.V0 - c.V1;
        {
            long _full = (long)((int)c.V0) * (long)((int)c.V0);
            c.LO = (uint)((uint)(uint)_full);
            c.HI = (uint)((uint)(unchecked((ulong)_full) >> 32));
            _full = default;
        }
        mem.WriteU32(c.SP + 28u, c.V0);
        c.V1 = mem.ReadU32((c.A1 + 44u));
        c.V0 = mem.ReadU32((c.A0 + 8u));
        c.A2 = c.LO;
        c.V0 = c.V0 - c.V1;
        {
            long _full = (long)((int)c.V0) * (long)((int)c.V0);
            c.LO = (uint)((uint)(uint)_full);
            c.HI = (uint)((uint)(unchecked((ulong)_full) >> 32));
            _full = default;
        }
        // 589824 | 50175 = 639999. Summed squares of 640000 (800²) or more set bit 1024 at P[128]
        // and write 10; anything lower writes 4. Example: differences 800, 0, 0 give 640000, so 10
        // is written.
        c.V1 = 589824u;
        c.V1 = c.V1 | 50175u;
        mem.WriteU32(c.SP + 32u, c.V0);
        c.V0 = (uint)(c.A3 + c.A2);
        c.T1 = c.LO;
        c.V0 = (uint)(c.V0 + c.T1);
        c.V1 = ((c.V1 < c.V0) ? 1u : 0u);
        if (c.V1 != 0u) {
            c.V0 = 4u;
        } else {
            c.V0 = 4u;
            c.V1 = mem.ReadU32((c.A1 + 116u));
            mem.WriteU8((c.V1 + 32u), (byte)(c.V0));
            goto L3;
        }
        c.V1 = mem.ReadU32((c.A1 + 128u));
        c.V0 = mem.ReadU32(c.V1);
        c.V0 = c.V0 | 1024u;
        mem.WriteU32(c.V1, c.V0);
        c.V1 = mem.ReadU32((c.A1 + 116u));
        c.V0 = 10u;
        mem.WriteU8((c.V1 + 32u), (byte)(c.V0));
        L3:;
        c.RA = mem.ReadU32((c.SP + 52u));
        c.S2 = mem.ReadU32((c.SP + 48u));
        c.S1 = mem.ReadU32((c.SP + 44u));
        c.S0 = mem.ReadU32((c.SP + 40u));
        c.V0 = 0u;
        c.SP = c.SP + 56u;
return;
    }
    /// <summary>
    /// Same distance step as func_80013220 from L2 on, with no prologue. V0 must hold the base
    /// whose +164 word is P, and A0 must hold 2147614720. SP must point at a 56-byte frame built
    /// like func_80013220's, because RA and S0–S2 are restored from it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800132A4_zl(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.A1 = mem.ReadU32(c.V0 + 164u);
        c.V0 = mem.ReadU32((c.A0 - 14052u));
        c.V1 = mem.ReadU32((c.A1 + 36u));
        c.V0 = c.V0 - c.V1;
        {
            long _full = (long)((int)c.V0) * (long)((int)c.V0);
            c.LO = (uint)((uint)(uint)_full);
            c.HI = (uint)((uint)(unchecked((ulong)_full) >> 32));
            _full = default;
        }
        c.A0 = c.A0 - 14052u;
        mem.WriteU32(c.SP + 24u, c.V0);
        c.V0 = mem.ReadU32((c.A0 + 4u));
        c.V1 = mem.ReadU32((c.A1 + 40u));
        c.A3 = c.LO;
        c.V0 = c.V0 - c.V1;
        {
            long _full = (long)((int)c.V0) * (long)((int)c.V0);
            c.LO = (uint)((uint)(uint)_full);
            c.HI = (uint)((uint)(unchecked((ulong)_full) >> 32));
            _full = default;
        }
        mem.WriteU32(c.SP + 28u, c.V0);
        c.V1 = mem.ReadU32((c.A1 + 44u));
        c.V0 = mem.ReadU32((c.A0 + 8u));
        c.A2 = c.LO;
        c.V0 = c.V0 - c.V1;
        {
            long _full = (long)((int)c.V0) * (long)((int)c.V0);
            c.LO = (uint)((uint)(uint)_full);
            c.HI = (uint)((uint)(unchecked((ulong)_full) >> 32));
            _full = default;
        }
        c.V1 = 589824u;
        c.V1 = c.V1 | 50175u;
        mem.WriteU32(c.SP + 32u, c.V0);
        c.V0 = (uint)(c.A3 + c.A2);
        c.T1 = c.LO;
        c.V0 = (uint)(c.V0 + c.T1);
        c.V1 = ((c.V1 < c.V0) ? 1u : 0u);
        if (c.V1 != 0u) {
            c.V0 = 4u;
        } else {
            c.V0 = 4u;
            c.V1 = mem.ReadU32((c.A1 + 116u));
            mem.WriteU8((c.V1 + 32u), (byte)(c.V0));
            goto L2;
        }
        c.V1 = mem.ReadU32((c.A1 + 128u));
        c.V0 = mem.ReadU32(c.V1);
        c.V0 = c.V0 | 1024u;
        mem.WriteU32(c.V1, c.V0);
        c.V1 = mem.ReadU32((c.A1 + 116u));
        c.V0 = 10u;
        mem.WriteU8((c.V1 + 32u), (byte)(c.V0));
        L2:;
        c.RA = mem.ReadU32((c.SP + 52u));
        c.S2 = mem.ReadU32((c.SP + 48u));
        c.S1 = mem.ReadU32((c.SP + 44u));
        c.S0 = mem.ReadU32((c.SP + 40u));
        c.V0 = 0u;
        c.SP = c.SP + 56u;
return;
    }
    /// <summary>
    /// Always returns 0. Sets bit 0x20000 (131072) in P+84. When the word at P[144]+672 exceeds
    /// 65535, it clears that bit again, zeroes P[144]+272 and clears bit 0 in five halfwords. It
    /// then runs the offset-92 test.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80013368(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.SP -= 24u;
        c.V0 = 528482304u;
        c.A2 = mem.ReadU32((c.V0 + 164u));
        c.V1 = 131072u;
        mem.WriteU32(c.SP + 16u, c.RA);
        c.V0 = mem.ReadU32((c.A2 + 84u));
        c.A3 = mem.ReadU32((c.A2 + 144u));
        c.V0 = c.V0 | c.V1;
        mem.WriteU32((c.A2 + 84u), c.V0);
        c.V1 = mem.ReadU32((c.A3 + 672u));
        c.V0 = 65535u;
        // Signed compare: 65536 or more qualifies, and a negative value never does.
        c.V0 = ((((int)c.V0) < ((int)c.V1)) ? 1u : 0u);
        if (c.V0 == 0u) {
            // 4294770688 | 65535 = 0xFFFDFFFF, a mask that removes only bit 0x20000, set just
            // above.
            c.V1 = 4294770688u;
        } else {
            c.V1 = 4294770688u;
            c.V1 = c.V1 | 65535u;
            c.A1 = 0u;
            mem.WriteU32((c.A3 + 272u), 0);
            c.V0 = mem.ReadU32((c.A2 + 84u));
            c.A0 = c.A1;
            c.V0 = c.V0 & c.V1;
            mem.WriteU32((c.A2 + 84u), c.V0);
            // Five passes, with A1 counting 1 to 5, over entries 104 bytes apart that start at the
            // pointer at offset 32 of the object at A3[284]. Each pass clears bit 0 of the
            // halfword at entry+28. That pointer is re-read on every pass, and interrupts are
            // polled first.
            while(true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.A3 + 284u);
                c.V1 = mem.ReadU32((c.V0 + 32u));
                c.A1 = c.A1 + 1u;
                c.V1 = c.A0 + c.V1;
                c.V0 = mem.ReadU16((c.V1 + 28u));
                c.V0 = c.V0 & 65534u;
                mem.WriteU16((c.V1 + 28u), (ushort)(c.V0));
                c.V0 = ((c.A1 < 5u) ? 1u : 0u);
                if (c.V0 == 0u) {
                    break;
                }
                c.A0 = c.A0 + 104u;
            }
            c.A0 = c.A0 + 104u;
        }
        c.V0 = 528482304u;
        c.V0 = mem.ReadU32((c.V0 + 164u));
        c.A0 = mem.ReadU32((c.V0 + 116u));
        c.V1 = (uint)((sbyte)mem.ReadU8((c.A0 + 92u)));
        c.V0 = 16u;
        // A byte of 16 at offset 92 is reset to 0, the counter at P[144]+668 is set to 150, and
        // func_80046D74(4, 1) is called.
        if (c.V1 != c.V0) {
            c.V0 = 150u;
        } else {
            c.V0 = 150u;
            mem.WriteU8((c.A0 + 92u), 0);
            c.A0 = 4u;
            c.A1 = 1u;
            mem.WriteU32((c.A3 + 668u), c.V0);
            c.RA = 2147562532u;
            MediEvil_game.func_80046D74(c, m);
        }
        c.RA = mem.ReadU32((c.SP + 16u));
        c.V0 = 0u;
        c.SP = c.SP + 24u;
return;
    }
}
