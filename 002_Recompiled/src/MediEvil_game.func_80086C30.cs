/*
 * Advances one record per call. The record's address is read from offset 144 of the root record,
 * whose address is the word at 528482304+164. The record's three-word vector at +36 is scaled by
 * its short at +12 (products shifted right by 12, so 4096 means one whole) and added to the vector
 * at root+36, with optional steering toward a linked record, a sideways sway, and split-up points
 * for a hit test. Bits of the halfword at record+0 choose which stages run, and each hit result
 * leads to func_80087A6C, func_800877EC, func_80046D74 or func_80087ACC. V0 is 1 on one early exit
 * and 0 on every other exit.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_80086C30(CpuContext c, IMemory m) {
    // Register values live in c, and every load and store goes through a, which is m cast to
    // PSMemory.
    PSMemory a = (PSMemory)m;
c.A0 = 528482304u;
c.A0 = a.ReadU32(c.A0 + 164u);
// This 104-byte frame saves RA, FP and S7 through S0 at SP+64..100. SP+16 and SP+20 carry extra
// arguments for calls, SP+24..29 holds a three-short vector and SP+32 receives a probe result.
c.SP = c.SP - 104u;
a.WriteU32(c.SP + 100u, c.RA);
a.WriteU32(c.SP + 96u, c.FP);
a.WriteU32(c.SP + 92u, c.S7);
a.WriteU32(c.SP + 88u, c.S6);
a.WriteU32(c.SP + 84u, c.S5);
a.WriteU32(c.SP + 80u, c.S4);
a.WriteU32(c.SP + 76u, c.S3);
a.WriteU32(c.SP + 72u, c.S2);
a.WriteU32(c.SP + 68u, c.S1);
a.WriteU32(c.SP + 64u, c.S0);
// S3 keeps the record address until the end, and its flags halfword at +0 is read again before
// each stage.
c.S3 = a.ReadU32(c.A0 + 144u);
// FP points to a 28-byte table entry picked by the record's halfword at +2. For example, index 8
// gives 8*8-8=56, and 56<<2=224 bytes past 2148401152-1832. Fields at FP+10, +18, +19 and +20 are
// read later.
c.V0 = a.ReadU16(c.S3 + 2u);
c.V1 = c.V0 << 3;
c.V1 = c.V1 - c.V0;
c.V1 = c.V1 << 2;
c.V0 = 2148401152u;
c.V0 = c.V0 - 1832u;
c.FP = c.V1 + c.V0;
// The early-exit block runs only when the signed short at root+98 is below the negated short at
// record+4.
c.V0 = (uint)(short)a.ReadU16(c.S3 + 4u);
c.V1 = (uint)(short)a.ReadU16(c.A0 + 98u);
c.V0 = 0u - c.V0;
c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
if (c.V1 == 0u) {
    c.V1 = 256u;
} else {
    c.V1 = 256u;
    // The masked value is tested for 256, which means bit 256 is set and bit 512 is clear. That
    // case calls func_80087A6C and continues with the main path. Any other combination takes the
    // exit that returns 1.
    c.V0 = a.ReadU32(c.S3 + 0u);
    c.V0 = c.V0 & 768u;
    if (c.V0 != c.V1) {
        // This exit calls func_80046D74(1,1), then calls func_80087ACC(record, root+36) only if
        // flag 4096 is set, the type at +2 is 8 and the byte at +14 is 1.
        c.A0 = 1u;
        c.A1 = c.A0;
        c.RA = 2148035792u;
        func_80046D74(c, m);
        c.V0 = a.ReadU16(c.S3 + 0u);
        c.V0 = c.V0 & 4096u;
        if (c.V0 == 0u) {
            c.V0 = 8u;
        } else {
            c.V0 = 8u;
            c.V1 = a.ReadU16(c.S3 + 2u);
            if (c.V1 == c.V0) {
                c.V0 = 1u;
                c.V1 = a.ReadU8(c.S3 + 14u);
                c.A0 = c.S3;
                if (c.V1 == c.V0) {
                    c.A1 = 528482304u;
                    c.A1 = a.ReadU32(c.A1 + 164u);
                    c.A1 = c.A1 + 36u;
                    c.RA = 2148035860u;
                    func_80087ACC(c, m);
                }
            }
        }
        c.V0 = 1u;
        Epilogue();
        return;
    }
    c.A0 = 1u;
    c.A0 = c.S3;
    c.RA = 2148035776u;
    func_80087A6C(c, m);
}
// S5 addresses the record's vector (words +36, +40, +44), S4 addresses root+36, and S6 is the
// signed multiplier from +12.
c.S5 = c.S3 + 36u;
c.S0 = 528482304u;
c.S0 = a.ReadU32(c.S0 + 164u);
c.A0 = a.ReadU32(c.S3 + 116u);
c.S6 = (uint)(short)a.ReadU16(c.S3 + 12u);
// The steering stage needs a nonzero link word at record+116 and flag bit 32.
if (c.A0 == 0u) {
    c.S4 = c.S0 + 36u;
} else {
    c.S4 = c.S0 + 36u;
    c.V0 = a.ReadU16(c.S3 + 0u);
    c.V0 = c.V0 & 32u;
    if (c.V0 != 0u) {
        // A negative signed byte at link+54 takes the else branch, which clears the link word and
        // flag bit 32 instead of steering.
        c.V0 = (uint)(sbyte)a.ReadU8(c.A0 + 54u);
        if ((int)c.V0 >= 0) {
            c.A1 = 0u;
            c.A2 = 1u;
            c.RA = 2148035960u;
            // The result of func_8003B27C(link, 0, 1) is kept in S1, and its words at +20, +24 and
            // +28 are read after the matrix calls.
            func_8003B27C(c, m);
            c.A1 = 528482304u;
            c.A1 = a.ReadU32(c.A1 + 164u);
            // This zeroes the three shorts at SP+24. The first two are filled at the two clamps
            // below, and the third stays 0.
            a.WriteU32(c.SP + 24u, 0u);
            a.WriteU16(c.SP + 28u, (ushort)0);
            // The low halves of the record vector are placed in the shorts at root+20, +26 and +32
            // for func_800B2C54 and func_800A4CFC, which work on root+16. They are read back after
            // the transform.
            c.V1 = a.ReadU16(c.S3 + 36u);
            a.WriteU16(c.A1 + 20u, (ushort)c.V1);
            c.V1 = a.ReadU16(c.S5 + 4u);
            c.S1 = c.V0;
            a.WriteU16(c.A1 + 26u, (ushort)c.V1);
            c.V1 = a.ReadU16(c.S5 + 8u);
            c.A0 = c.A1 + 16u;
            a.WriteU16(c.A1 + 32u, (ushort)c.V1);
            c.RA = 2148036016u;
            func_800B2C54(c, m);
            c.V0 = 2148466688u;
            c.S7 = c.V0 + 6256u;
            c.A0 = 528482304u;
            c.A0 = a.ReadU32(c.A0 + 164u);
            c.A1 = c.S7;
            c.A0 = c.A0 + 16u;
            c.RA = 2148036044u;
            func_800A45E8(c, m);
            c.A0 = c.S7;
            c.S2 = 2148466688u;
            // The difference between S1's vector and the root vector is stored at 2148466688+6240.
            // It then goes through func_800A65F8 together with the block at S7, and func_800A4B9C
            // rewrites it in place.
            c.V0 = a.ReadU32(c.S1 + 20u);
            c.V1 = a.ReadU32(c.S0 + 36u);
            c.S0 = c.S2 + 6240u;
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.S2 + 6240u, c.V0);
            c.V0 = a.ReadU32(c.S1 + 24u);
            c.V1 = a.ReadU32(c.S4 + 4u);
            c.A1 = c.S0;
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.S0 + 4u, c.V0);
            c.V0 = a.ReadU32(c.S1 + 28u);
            c.V1 = a.ReadU32(c.S4 + 8u);
            c.A2 = c.S0;
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.S0 + 8u, c.V0);
            c.RA = 2148036116u;
            func_800A65F8(c, m);
            c.A0 = c.S0;
            c.A1 = c.S0;
            c.RA = 2148036128u;
            func_800A4B9C(c, m);
            // The negated Y component is clamped to -4096..4096 and shifted by 4096 to index
            // halfwords of the table at 2148401152+21148. For example, 5000 clamps to 4096, giving
            // index 8192 at byte 16384, so the table needs 8193 entries.
            c.V0 = a.ReadU32(c.S0 + 4u);
            c.V1 = 0u - c.V0;
            c.V0 = 2148401152u;
            c.A3 = c.V0 + 21148u;
            c.V0 = (uint)((int)c.V1 < -4096 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = (uint)((int)c.V1 < 4097 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.V1 < 4097 ? 1 : 0);
                c.V1 = 4294963200u;
                c.V0 = (uint)((int)c.V1 < 4097 ? 1 : 0);
            }
            if (c.V0 != 0u) {
                c.V0 = c.V1 + 4096u;
            } else {
                c.V0 = c.V1 + 4096u;
                c.V1 = 4096u;
                c.V0 = c.V1 + 4096u;
            }
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.A3;
            // The value 1024 minus the table entry is clamped to plus or minus the short at FP+10.
            // If it is below the limit it is kept, otherwise the limit is used, and anything under
            // -limit becomes -limit. For example, with a limit of 200, -500 becomes -200. Only the
            // low 12 bits are stored.
            c.A2 = 1024u;
            c.V0 = (uint)(short)a.ReadU16(c.V0);
            c.V1 = (uint)(short)a.ReadU16(c.FP + 10u);
            c.A0 = c.A2 - c.V0;
            c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0u) {
                c.A1 = 0u - c.V1;
            } else {
                c.A1 = 0u - c.V1;
                c.V1 = c.A0;
            }
            c.V0 = (uint)((int)c.V1 < (int)c.A1 ? 1 : 0);
            if (c.V0 != 0u) {
                c.V1 = c.A1;
            }
            // The X difference goes through the same clamp, table and limit without negation, and
            // fills SP+26.
            c.S0 = a.ReadU32(c.S2 + 6240u);
            c.V0 = c.V1 & 4095u;
            a.WriteU16(c.SP + 24u, (ushort)c.V0);
            c.V0 = (uint)((int)c.S0 < -4096 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = (uint)((int)c.S0 < 4097 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.S0 < 4097 ? 1 : 0);
                c.S0 = 4294963200u;
                c.V0 = (uint)((int)c.S0 < 4097 ? 1 : 0);
            }
            if (c.V0 != 0u) {
                c.V0 = c.S0 + 4096u;
            } else {
                c.V0 = c.S0 + 4096u;
                c.S0 = 4096u;
                c.V0 = c.S0 + 4096u;
            }
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.A3;
            c.V0 = (uint)(short)a.ReadU16(c.V0);
            c.V1 = (uint)(short)a.ReadU16(c.FP + 10u);
            c.A0 = c.A2 - c.V0;
            c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0u) {
                c.A1 = 0u - c.V1;
            } else {
                c.A1 = 0u - c.V1;
                c.V1 = c.A0;
            }
            c.V0 = (uint)((int)c.V1 < (int)c.A1 ? 1 : 0);
            if (c.V0 != 0u) {
                c.V1 = c.A1;
            }
            c.A0 = c.SP + 24u;
            c.A1 = c.S7;
            c.V0 = c.V1 & 4095u;
            a.WriteU16(c.SP + 26u, (ushort)c.V0);
            c.RA = 2148036360u;
            // func_800A7A3C builds from the three shorts at SP+24 into S7, and func_800A4CFC then
            // applies S7 to the block at root+16.
            func_800A7A3C(c, m);
            c.A0 = 528482304u;
            c.A0 = a.ReadU32(c.A0 + 164u);
            c.A1 = c.S7;
            c.A0 = c.A0 + 16u;
            c.RA = 2148036380u;
            func_800A4CFC(c, m);
            c.V1 = 528482304u;
            c.V1 = a.ReadU32(c.V1 + 164u);
            // The transformed shorts are sign-extended back into the record vector's full words,
            // so the steered vector keeps only 16 bits per axis.
            c.V0 = (uint)(short)a.ReadU16(c.V1 + 20u);
            a.WriteU32(c.S3 + 36u, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.V1 + 26u);
            a.WriteU32(c.S5 + 4u, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.V1 + 32u);
            a.WriteU32(c.S5 + 8u, c.V0);
            // If any of flag bits 1, 2 or 4 is set, func_800A4CFC runs on record+84 with
            // record+52, then on root+16 with record+84.
            c.V0 = a.ReadU16(c.S3 + 0u);
            c.V0 = c.V0 & 7u;
            if (c.V0 == 0u) {
                c.S0 = c.S3 + 84u;
            } else {
                c.S0 = c.S3 + 84u;
                c.A0 = c.S0;
                c.A1 = c.S3 + 52u;
                c.RA = 2148036460u;
                func_800A4CFC(c, m);
                c.A0 = 528482304u;
                c.A0 = a.ReadU32(c.A0 + 164u);
                c.A1 = c.S0;
                c.A0 = c.A0 + 16u;
                c.RA = 2148036480u;
                func_800A4CFC(c, m);
            }
        } else {
            c.A1 = 0u;
            c.V0 = a.ReadU16(c.S3 + 0u);
            a.WriteU32(c.S3 + 116u, 0u);
            c.V0 = c.V0 & 65503u;
            a.WriteU16(c.S3 + 0u, (ushort)c.V0);
        }
    }
}
// This stage runs only while flag bit 32 is clear, including when it was cleared just above.
c.V0 = a.ReadU16(c.S3 + 0u);
c.V0 = c.V0 & 32u;
if (c.V0 == 0u) {
    c.V0 = a.ReadU16(c.S3 + 0u);
    c.V0 = c.V0 & 256u;
    if (c.V0 == 0u) {
        // When flag bit 256 is clear, the short at +6 is added to the Y word each call, with only
        // an upper cap. For example, 4000 + 200 = 4200 is stored as 4096.
        c.V1 = (uint)(short)a.ReadU16(c.S3 + 6u);
        c.V0 = a.ReadU32(c.S5 + 4u);
        c.V0 = c.V0 + c.V1;
        a.WriteU32(c.S5 + 4u, c.V0);
        c.V0 = (uint)((int)c.V0 < 4097 ? 1 : 0);
        if (c.V0 != 0u) {
            c.V0 = 4096u;
        } else {
            c.V0 = 4096u;
            a.WriteU32(c.S5 + 4u, c.V0);
        }
    }
    c.V0 = a.ReadU16(c.S3 + 0u);
    // The mask 35 covers bits 1, 2 and 32. Only when all three are clear is Y copied into root+26.
    c.V0 = c.V0 & 35u;
    if (c.V0 == 0u) {
        c.V1 = 528482304u;
        c.V1 = a.ReadU32(c.V1 + 164u);
        c.V0 = a.ReadU16(c.S5 + 4u);
        a.WriteU16(c.V1 + 26u, (ushort)c.V0);
    }
    c.V0 = a.ReadU16(c.S3 + 0u);
    c.V0 = c.V0 & 7u;
    if (c.V0 == 0u) {
        c.A1 = c.S3 + 52u;
    } else {
        c.A1 = c.S3 + 52u;
        c.A0 = 528482304u;
        c.A0 = a.ReadU32(c.A0 + 164u);
        c.A0 = c.A0 + 16u;
        c.RA = 2148036632u;
        func_800A4CFC(c, m);
    }
}
c.V1 = a.ReadU16(c.S3 + 0u);
c.V0 = c.V1 & 256u;
// skipMove is set only in the bit-256-clear branch. The block after this if/else completes the Z
// update for both branches, using the product in LO and the base word left in V0.
bool skipMove = false;
if (c.V0 == 0u) {
    c.V0 = c.V1 & 512u;
    c.V0 = 528482304u;
    c.V0 = a.ReadU32(c.V0 + 164u);
    c.V0 = (uint)(short)a.ReadU16(c.V0 + 98u);
    if (c.V0 != 0u) {
        c.V0 = c.V1 & 8192u;
    } else {
        c.V0 = c.V1 & 8192u;
        skipMove = c.V0 != 0u;
        c.V0 = (uint)((int)c.S6 < 32 ? 1 : 0);
    }
    if (!skipMove) {
        // Each axis adds (S6*step)>>12 to the point. For example, with S6=2048 and a step of 300
        // the point moves by 150. The arithmetic shift rounds negative results down.
        c.V0 = a.ReadU32(c.S5 + 0u);
        { long prod = (long)(int)c.S6 * (long)(int)c.V0; c.LO = (uint)prod; c.HI = (uint)(prod >> 32); }
        c.V0 = a.ReadU32(c.S4 + 0u);
        c.T0 = c.LO;
        c.V1 = (uint)((int)c.T0 >> 12);
        c.V0 = c.V0 + c.V1;
        a.WriteU32(c.S4 + 0u, c.V0);
        c.V0 = a.ReadU32(c.S5 + 4u);
        { long prod = (long)(int)c.S6 * (long)(int)c.V0; c.LO = (uint)prod; c.HI = (uint)(prod >> 32); }
        c.V0 = a.ReadU32(c.S4 + 4u);
        c.T0 = c.LO;
        c.V1 = (uint)((int)c.T0 >> 12);
        c.V0 = c.V0 + c.V1;
        a.WriteU32(c.S4 + 4u, c.V0);
        c.V0 = a.ReadU32(c.S5 + 8u);
        { long prod = (long)(int)c.S6 * (long)(int)c.V0; c.LO = (uint)prod; c.HI = (uint)(prod >> 32); }
        c.V0 = a.ReadU32(c.S4 + 8u);
    }
} else {
    c.V0 = c.V1 & 512u;
    if (c.V0 == 0u) {
        // When bit 256 is set and bit 512 is clear, the counter at +8 counts down. The <<16 test
        // reads the 16-bit result's sign, so 0 or a wrap to 65535 calls func_80087A6C, and the
        // update still continues.
        c.V0 = a.ReadU16(c.S3 + 8u);
        c.V0 = c.V0 - 1u;
        a.WriteU16(c.S3 + 8u, (ushort)c.V0);
        c.V0 = c.V0 << 16;
        if ((int)c.V0 <= 0) {
            c.A0 = c.S3;
            c.RA = 2148036696u;
            func_80087A6C(c, m);
        }
    } else {
        // When bit 512 is set, the counter at +8 counts up and the step vector becomes the target
        // (record from GP+1948, words +48..+56) minus the point. The sum of squares goes to
        // func_8009B1AC, and a result under 50 ends with func_80046D74(1,1), func_80023058(10,0)
        // and a return of 0.
        c.V0 = a.ReadU16(c.S3 + 8u);
        c.A0 = a.ReadU32(c.GP + 1948u);
        c.V0 = c.V0 + 1u;
        a.WriteU16(c.S3 + 8u, (ushort)c.V0);
        c.V0 = a.ReadU32(c.A0 + 48u);
        c.V1 = a.ReadU32(c.S4 + 0u);
        c.V0 = c.V0 - c.V1;
        { long prod = (long)(int)c.V0 * (long)(int)c.V0; c.LO = (uint)prod; c.HI = (uint)(prod >> 32); }
        a.WriteU32(c.S5 + 0u, c.V0);
        c.V0 = a.ReadU32(c.A0 + 52u);
        c.V1 = a.ReadU32(c.S4 + 4u);
        c.A2 = c.LO;
        c.V0 = c.V0 - c.V1;
        { long prod = (long)(int)c.V0 * (long)(int)c.V0; c.LO = (uint)prod; c.HI = (uint)(prod >> 32); }
        a.WriteU32(c.S5 + 4u, c.V0);
        c.V1 = a.ReadU32(c.S4 + 8u);
        c.V0 = a.ReadU32(c.A0 + 56u);
        c.A1 = c.LO;
        c.V0 = c.V0 - c.V1;
        { long prod = (long)(int)c.V0 * (long)(int)c.V0; c.LO = (uint)prod; c.HI = (uint)(prod >> 32); }
        a.WriteU32(c.S5 + 8u, c.V0);
        c.A0 = c.A2 + c.A1;
        c.V1 = c.LO;
        c.A0 = c.A0 + c.V1;
        c.RA = 2148036816u;
        func_8009B1AC(c, m);
        c.V0 = (uint)((int)c.V0 < 50 ? 1 : 0);
        if (c.V0 == 0u) {
            c.A0 = 1u;
        } else {
            c.A0 = 1u;
            c.A1 = c.A0;
            c.RA = 2148036836u;
            func_80046D74(c, m);
            c.A0 = 10u;
            c.A1 = 0u;
            c.RA = 2148036848u;
            func_80023058(c, m);
            c.V0 = 0u;
            Epilogue();
            return;
        }
        c.A0 = c.S5;
        c.A1 = c.S5;
        c.RA = 2148036868u;
        // Far enough away, the target difference is rewritten in place by func_800A4B9C and used
        // as the new step vector.
        func_800A4B9C(c, m);
    }
    c.V0 = 528482304u;
    c.V0 = a.ReadU32(c.V0 + 164u);
    c.V0 = (uint)(short)a.ReadU16(c.V0 + 98u);
    // This uses the same skip rule as the first branch: root+98 is zero and flag 8192 is set.
    bool skipScale = false;
    if (c.V0 == 0u) {
        c.V0 = a.ReadU16(c.S3 + 0u);
        c.V0 = c.V0 & 8192u;
        skipScale = c.V0 != 0u;
    }
    if (!skipScale) {
        // The scaled step is added to the separate base point at record+168..176, not to root+36.
        c.V0 = a.ReadU32(c.S5 + 0u);
        { long prod = (long)(int)c.S6 * (long)(int)c.V0; c.LO = (uint)prod; c.HI = (uint)(prod >> 32); }
        c.V0 = a.ReadU32(c.S3 + 168u);
        c.T0 = c.LO;
        c.V1 = (uint)((int)c.T0 >> 12);
        c.V0 = c.V0 + c.V1;
        a.WriteU32(c.S3 + 168u, c.V0);
        c.V0 = a.ReadU32(c.S5 + 4u);
        { long prod = (long)(int)c.S6 * (long)(int)c.V0; c.LO = (uint)prod; c.HI = (uint)(prod >> 32); }
        c.V0 = a.ReadU32(c.S3 + 172u);
        c.T0 = c.LO;
        c.V1 = (uint)((int)c.T0 >> 12);
        c.V0 = c.V0 + c.V1;
        a.WriteU32(c.S3 + 172u, c.V0);
        c.V0 = a.ReadU32(c.S5 + 8u);
        { long prod = (long)(int)c.S6 * (long)(int)c.V0; c.LO = (uint)prod; c.HI = (uint)(prod >> 32); }
        c.V0 = a.ReadU32(c.S3 + 176u);
        c.T0 = c.LO;
        c.V1 = (uint)((int)c.T0 >> 12);
        c.V0 = c.V0 + c.V1;
        a.WriteU32(c.S3 + 176u, c.V0);
    }
    // The temporary at 6240 becomes (-Z, 0, X) of the step vector. For example, (100,0,50) gives
    // (-50,0,100).
    c.V1 = 2148466688u;
    c.V0 = a.ReadU32(c.S5 + 8u);
    c.A1 = c.V1 + 6240u;
    a.WriteU32(c.A1 + 4u, 0u);
    c.A0 = 0u - c.V0;
    a.WriteU32(c.V1 + 6240u, c.A0);
    c.V0 = a.ReadU32(c.S5 + 0u);
    a.WriteU32(c.A1 + 8u, c.V0);
    // The amplitude index is short +10 times short +8, clamped to 0..2048, and reads the first
    // halfword of a 4-byte entry at 2148401152+4576. For example, 16*100=1600 gives byte offset
    // 6400. The entry times short +6, shifted right by 12, gives S2.
    c.V1 = (uint)(short)a.ReadU16(c.S3 + 10u);
    c.V0 = (uint)(short)a.ReadU16(c.S3 + 8u);
    { long prod = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)prod; c.HI = (uint)(prod >> 32); }
    c.S2 = c.LO;
    c.V0 = (uint)((int)c.S2 < 2049 ? 1 : 0);
    if (c.V0 == 0u) {
        c.S2 = 2048u;
    }
    if ((int)c.S2 >= 0) {
        c.V1 = 2148401152u;
    } else {
        c.V1 = 2148401152u;
        c.S2 = 0u;
    }
    c.V1 = c.V1 + 4576u;
    c.V0 = c.S2 & 4095u;
    c.V0 = c.V0 << 2;
    c.V0 = c.V0 + c.V1;
    c.V1 = (uint)(short)a.ReadU16(c.V0 + 0u);
    c.V0 = (uint)(short)a.ReadU16(c.S3 + 6u);
    { long prod = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)prod; c.HI = (uint)(prod >> 32); }
    c.T0 = c.LO;
    c.S2 = (uint)((int)c.T0 >> 12);
    { long prod = (long)(int)c.A0 * (long)(int)c.S2; c.LO = (uint)prod; c.HI = (uint)(prod >> 32); }
    c.V0 = a.ReadU32(c.S3 + 168u);
    c.T0 = c.LO;
    c.V1 = (uint)((int)c.T0 >> 12);
    c.V0 = c.V0 + c.V1;
    a.WriteU32(c.S4 + 0u, c.V0);
    c.V0 = a.ReadU32(c.S3 + 172u);
    a.WriteU32(c.S4 + 4u, c.V0);
    c.V0 = a.ReadU32(c.A1 + 8u);
    { long prod = (long)(int)c.V0 * (long)(int)c.S2; c.LO = (uint)prod; c.HI = (uint)(prod >> 32); }
    c.V0 = a.ReadU32(c.S3 + 176u);
}
// This shared step writes Z for both the plain move and the sway, from the LO and V0 left by
// either branch.
if (!skipMove) {
    c.T0 = c.LO;
    c.V1 = (uint)((int)c.T0 >> 12);
    c.V0 = c.V0 + c.V1;
    a.WriteU32(c.S4 + 8u, c.V0);
}
// When S6 is 32 or more, (S6>>5)+1 points are written at 2148466688+6112 in 16-byte steps. Entry 0
// is the point and entry k is the point minus (32k*step)>>12. For example, S6=100 gives 4 points.
// S4 then addresses this buffer, while A0 keeps the count, which is 1 when S6 is below 32.
c.V0 = (uint)((int)c.S6 < 32 ? 1 : 0);
if (c.V0 != 0u) {
    c.A0 = 1u;
} else {
    c.A0 = 1u;
    c.V0 = (uint)((int)c.S6 >> 5);
    c.A0 = c.V0 + 1u;
    c.V0 = a.ReadU32(c.S4 + 0u);
    c.V1 = 2148466688u;
    a.WriteU32(c.V1 + 6112u, c.V0);
    c.V0 = a.ReadU32(c.S4 + 4u);
    c.V1 = c.V1 + 6112u;
    a.WriteU32(c.V1 + 4u, c.V0);
    c.V0 = a.ReadU32(c.S4 + 8u);
    c.A3 = 1u;
    a.WriteU32(c.V1 + 8u, c.V0);
    c.V0 = (uint)((int)c.A3 < (int)c.A0 ? 1 : 0);
    if (c.V0 == 0u) {
        c.V0 = 2148466688u;
    } else {
        c.V0 = 2148466688u;
        c.A2 = c.V1 + 16u;
        while (true) {
            // Interrupts.Poll runs at the start of every pass through the point loop.
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = a.ReadU32(c.S5 + 0u);
            c.A1 = c.A3 << 5;
            { long prod = (long)(int)c.A1 * (long)(int)c.V0; c.LO = (uint)prod; c.HI = (uint)(prod >> 32); }
            c.V0 = a.ReadU32(c.S4 + 0u);
            c.T0 = c.LO;
            c.V1 = (uint)((int)c.T0 >> 12);
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.A2 + 0u, c.V0);
            c.V0 = a.ReadU32(c.S5 + 4u);
            { long prod = (long)(int)c.A1 * (long)(int)c.V0; c.LO = (uint)prod; c.HI = (uint)(prod >> 32); }
            c.V0 = a.ReadU32(c.S4 + 4u);
            c.T0 = c.LO;
            c.V1 = (uint)((int)c.T0 >> 12);
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.A2 + 4u, c.V0);
            c.V0 = a.ReadU32(c.S5 + 8u);
            { long prod = (long)(int)c.A1 * (long)(int)c.V0; c.LO = (uint)prod; c.HI = (uint)(prod >> 32); }
            c.A3 = c.A3 + 1u;
            c.V0 = a.ReadU32(c.S4 + 8u);
            c.T0 = c.LO;
            c.V1 = (uint)((int)c.T0 >> 12);
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.A2 + 8u, c.V0);
            c.V0 = (uint)((int)c.A3 < (int)c.A0 ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.A2 = c.A2 + 16u;
        }
        c.A2 = c.A2 + 16u;
        c.V0 = 2148466688u;
    }
    c.S4 = c.V0 + 6112u;
}
// With flag 16384, func_80039AAC tests the count of points in A1 and writes a hit to record+120. A
// nonzero result whose hit differs from the word at (word at GP+1384)+1328 becomes the new link at
// +116.
c.V0 = a.ReadU16(c.S3 + 0u);
c.V0 = c.V0 & 16384u;
if (c.V0 == 0u) {
    c.A1 = c.S4;
} else {
    c.A1 = c.S4;
    c.A2 = c.S3 + 120u;
    c.A3 = 0u;
    c.RA = 2148037556u;
    func_80039AAC(c, m);
    if (c.V0 != 0u) {
        c.V0 = a.ReadU32(c.GP + 1384u);
        c.V1 = a.ReadU32(c.S3 + 120u);
        c.V0 = a.ReadU32(c.V0 + 1328u);
        if (c.V1 != c.V0) {
            a.WriteU32(c.S3 + 116u, c.V1);
            c.V0 = a.ReadU32(c.S4 + 8u);
            // The fifth argument, the first point's Z, goes on the stack at SP+16.
            a.WriteU32(c.SP + 16u, c.V0);
            c.A0 = a.ReadU32(c.S3 + 116u);
            c.A1 = a.ReadU32(c.S3 + 20u);
            c.A2 = a.ReadU32(c.S4 + 0u);
            c.A3 = a.ReadU32(c.S4 + 4u);
            c.RA = 2148037628u;
            func_800483F8(c, m);
            c.V0 = a.ReadU16(c.S3 + 0u);
            c.V0 = c.V0 & 4096u;
            // With flag 4096, bit 64 is set in the halfword at (word at record+240)+10.
            if (c.V0 != 0u) {
                c.V1 = a.ReadU32(c.S3 + 240u);
                c.V0 = a.ReadU16(c.V1 + 10u);
                c.V0 = c.V0 | 64u;
                a.WriteU16(c.V1 + 10u, (ushort)c.V0);
            }
            c.V0 = a.ReadU32(c.S3 + 116u);
            c.V0 = a.ReadU32(c.V0 + 128u);
            if (c.V0 != 0u) {
                c.V0 = a.ReadU16(c.S3 + 16u);
                c.V0 = c.V0 & 4u;
                if (c.V0 != 0u) {
                    c.A0 = c.S5;
                } else {
                    // The step vector is rewritten by func_800A4B9C into 6288, and each axis is
                    // multiplied by the byte at FP+19 and shifted right by 4. For example,
                    // 4096*8>>4 = 2048. Stack arguments 1 and 0 go at SP+16 and SP+20.
                    c.A0 = c.S5;
                    c.S1 = 2148466688u;
                    c.S0 = c.S1 + 6288u;
                    c.S2 = a.ReadU8(c.FP + 19u);
                    c.A1 = c.S0;
                    c.RA = 2148037736u;
                    func_800A4B9C(c, m);
                    c.V0 = a.ReadU32(c.S1 + 6288u);
                    { long prod = (long)(int)c.V0 * (long)(int)c.S2; c.LO = (uint)prod; c.HI = (uint)(prod >> 32); }
                    c.A1 = c.LO;
                    c.V0 = a.ReadU32(c.S0 + 4u);
                    { long prod = (long)(int)c.V0 * (long)(int)c.S2; c.LO = (uint)prod; c.HI = (uint)(prod >> 32); }
                    c.V1 = c.LO;
                    c.V0 = a.ReadU32(c.S0 + 8u);
                    { long prod = (long)(int)c.V0 * (long)(int)c.S2; c.LO = (uint)prod; c.HI = (uint)(prod >> 32); }
                    c.A1 = (uint)((int)c.A1 >> 4);
                    a.WriteU32(c.SP + 20u, 0u);
                    c.V0 = 1u;
                    c.A2 = (uint)((int)c.V1 >> 4);
                    a.WriteU32(c.SP + 16u, c.V0);
                    c.A0 = a.ReadU32(c.S3 + 116u);
                    c.T1 = c.LO;
                    c.A3 = (uint)((int)c.T1 >> 4);
                    c.RA = 2148037816u;
                    func_8003C74C(c, m);
                }
            }
            c.V0 = a.ReadU16(c.S3 + 16u);
            c.V0 = c.V0 & 8u;
            if (c.V0 == 0u) {
                c.A2 = c.S3 + 20u;
            } else {
                c.A2 = c.S3 + 20u;
                c.A0 = a.ReadU32(c.S3 + 116u);
                c.RA = 2148037848u;
                func_8003CB50(c, m);
                c.A2 = c.S3 + 20u;
            }
            // func_8003C8D4 receives root+36, the new link, record+20 and FP+20 whether or not the
            // flag-8 call ran.
            c.A3 = c.FP + 20u;
            c.A0 = 528482304u;
            c.A0 = a.ReadU32(c.A0 + 164u);
            c.A1 = a.ReadU32(c.S3 + 116u);
            c.A0 = c.A0 + 36u;
            c.RA = 2148037876u;
            func_8003C8D4(c, m);
            c.V0 = a.ReadU16(c.S3 + 16u);
            c.V0 = c.V0 & 4u;
            // If bit 4 of record+16 is set, control falls through to the halfword copy and probe
            // stage. Otherwise flag bit 256 ends with func_80087A6C and a return of 0, and without
            // it func_8004B074(record+120, record+148) runs.
            if (c.V0 == 0u) {
                c.V0 = a.ReadU16(c.S3 + 0u);
                c.V0 = c.V0 & 256u;
                if (c.V0 == 0u) {
                    c.A0 = c.S3 + 120u;
                } else {
                    c.A0 = c.S3 + 120u;
                    c.A0 = c.S3;
                    c.RA = 2148037924u;
                    func_80087A6C(c, m);
                    c.V0 = 0u;
                    Epilogue();
                    return;
                }
                c.A1 = c.S3 + 148u;
                c.RA = 2148037940u;
                func_8004B074(c, m);
                // func_80046D74(5,1) is chosen only when link+84 bit 128 is clear, the byte at
                // record+20 times the byte at (link+8)+132 is at least 4 (2*2 qualifies, 1*3 does
                // not), and link+80 bit 2 is clear. Otherwise func_800877EC(record, S6, 0) runs.
                c.A0 = a.ReadU32(c.S3 + 116u);
                c.V0 = a.ReadU32(c.A0 + 84u);
                c.V0 = c.V0 & 128u;
                bool viaFunc46D74 = false;
                if (c.V0 == 0u) {
                    c.V0 = a.ReadU32(c.A0 + 8u);
                    c.V1 = a.ReadU8(c.S3 + 20u);
                    c.V0 = a.ReadU8(c.V0 + 132u);
                    { long prod = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)prod; c.HI = (uint)(prod >> 32); }
                    c.T0 = c.LO;
                    c.V0 = (uint)((int)c.T0 < 4 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.V0 = a.ReadU32(c.A0 + 80u);
                        c.V0 = c.V0 & 2u;
                        viaFunc46D74 = c.V0 == 0u;
                        c.A0 = 5u;
                    }
                }
                if (viaFunc46D74) {
                    c.A1 = 1u;
                    c.RA = 2148038056u;
                    func_80046D74(c, m);
                } else {
                    c.A0 = c.S3;
                    c.A1 = c.S6;
                    c.A2 = 0u;
                    c.RA = 2148038040u;
                    func_800877EC(c, m);
                }
                // A type of 8 with byte +14 equal to 1 also calls func_80087ACC(record, root+36).
                // Every path here returns 0.
                c.V1 = a.ReadU16(c.S3 + 2u);
                c.V0 = 8u;
                if (c.V1 != c.V0) {
                    c.V0 = 0u;
                    Epilogue();
                    return;
                }
                c.V0 = 0u;
                c.V1 = a.ReadU8(c.S3 + 14u);
                c.V0 = 1u;
                if (c.V1 != c.V0) {
                    c.V0 = 0u;
                    Epilogue();
                    return;
                }
                c.V0 = 0u;
                c.A1 = 528482304u;
                c.A1 = a.ReadU32(c.A1 + 164u);
                c.A0 = c.S3;
                c.A1 = c.A1 + 36u;
                c.RA = 2148038584u;
                func_80087ACC(c, m);
                c.V0 = 0u;
                Epilogue();
                return;
            }
        }
    }
}
// The low halves of the first point, which is either root+36 or buffer entry 0, are copied to the
// three halfwords at GP+1956.
c.V0 = a.ReadU16(c.S4 + 0u);
a.WriteU16(c.GP + 1956u, (ushort)c.V0);
c.V0 = a.ReadU16(c.S4 + 4u);
a.WriteU16(c.GP + 1958u, (ushort)c.V0);
c.V0 = a.ReadU16(c.S4 + 8u);
a.WriteU16(c.GP + 1960u, (ushort)c.V0);
// The probe is skipped when flag bit 16 is set and the negated root+98 is below the byte at FP+18.
c.V0 = a.ReadU16(c.S3 + 0u);
c.V0 = c.V0 & 16u;
bool skipProbe = false;
if (c.V0 != 0u) {
    c.V0 = 528482304u;
    c.V0 = a.ReadU32(c.V0 + 164u);
    c.V0 = (uint)(short)a.ReadU16(c.V0 + 98u);
    c.V1 = a.ReadU8(c.FP + 18u);
    c.V0 = 0u - c.V0;
    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
    skipProbe = c.V0 != 0u;
}
if (!skipProbe) {
    c.A0 = 2148466688u;
    c.A0 = c.A0 - 8840u;
    c.S0 = c.SP + 32u;
    c.A1 = c.S0;
    c.A2 = 49152u;
    c.A3 = 1024u;
    c.RA = 2148038228u;
    // Only a result of exactly 1 from func_800344A0 passes the buffer at SP+32 to func_800877EC
    // and returns 0. Other results fall through to the flag-2048 stage.
    func_800344A0(c, m);
    c.S1 = c.V0;
    c.V0 = 1u;
    if (c.S1 != c.V0) {
        c.A0 = c.S3;
    } else {
        c.A0 = c.S3;
        c.A1 = c.S6;
        c.A2 = c.S0;
        c.RA = 2148038256u;
        func_800877EC(c, m);
        c.V1 = a.ReadU16(c.S3 + 2u);
        c.V0 = 8u;
        if (c.V1 != c.V0) {
            c.V0 = 0u;
            Epilogue();
            return;
        }
        c.V0 = 0u;
        c.V0 = a.ReadU8(c.S3 + 14u);
        // S1 still holds 1 here, so this is the same byte+14 test as in the other type-8 checks.
        if (c.V0 != c.S1) {
            c.V0 = 0u;
            Epilogue();
            return;
        }
        c.V0 = 0u;
        c.A1 = 528482304u;
        c.A1 = a.ReadU32(c.A1 + 164u);
        c.A0 = c.S3;
        c.A1 = c.A1 + 36u;
        c.RA = 2148038584u;
        func_80087ACC(c, m);
        c.V0 = 0u;
        Epilogue();
        return;
    }
}
c.V0 = a.ReadU16(c.S3 + 0u);
c.V0 = c.V0 & 2048u;
if (c.V0 == 0u) {
    c.A1 = 0u;
    c.V0 = 0u;
    Epilogue();
    return;
}
c.A1 = 0u;
c.A0 = 528482304u;
c.A0 = a.ReadU32(c.A0 + 164u);
c.A2 = c.A1;
c.RA = 2148038344u;
// With flag 2048, func_800361B4(root, 0, 0) returns a record whose signed short at +16 serves as a
// level. A zero result returns 0.
func_800361B4(c, m);
c.S0 = c.V0;
if (c.S0 == 0u) {
    c.S1 = 2148466688u;
    c.V0 = 0u;
    Epilogue();
    return;
}
c.S1 = 2148466688u;
c.V1 = 528482304u;
c.V1 = a.ReadU32(c.V1 + 164u);
// The level minus the current Y and the level minus the previous Y (current minus the scaled step)
// are compared by sign bit. For example, with a level of 100 and Y going from 90 to 110, the
// values are -10 and 10, which differ and count as a crossing.
c.A0 = (uint)(short)a.ReadU16(c.S0 + 16u);
c.V0 = a.ReadU32(c.V1 + 40u);
c.A0 = c.A0 - c.V0;
a.WriteU32(c.S1 + 6288u, c.A0);
c.V0 = a.ReadU32(c.S5 + 4u);
{ long prod = (long)(int)c.S6 * (long)(int)c.V0; c.LO = (uint)prod; c.HI = (uint)(prod >> 32); }
c.S2 = c.S1 + 6288u;
c.V0 = a.ReadU32(c.V1 + 40u);
c.V1 = (uint)(short)a.ReadU16(c.S0 + 16u);
c.T0 = c.LO;
c.A1 = (uint)((int)c.T0 >> 12);
c.V0 = c.V0 - c.A1;
c.V1 = c.V1 - c.V0;
c.V0 = 2147483648u;
c.A0 = c.A0 & c.V0;
a.WriteU32(c.S2 + 4u, c.V1);
c.V1 = c.V1 & c.V0;
if (c.A0 == c.V1) {
    c.V0 = 0u;
    Epilogue();
    return;
}
// On a crossing, type 5 calls func_80046D74(7,1) and returns. Other types call func_80046D74(1,1)
// and go on to the type-8 check.
c.V0 = 5u;
c.V1 = a.ReadU16(c.S3 + 2u);
if (c.V1 != c.V0) {
    c.A0 = 1u;
} else {
    c.A0 = 1u;
    c.A0 = 7u;
    c.A1 = 1u;
    c.RA = 2148038476u;
    func_80046D74(c, m);
    c.V0 = 0u;
    Epilogue();
    return;
}
c.A1 = c.A0;
c.RA = 2148038492u;
func_80046D74(c, m);
c.V1 = a.ReadU16(c.S3 + 2u);
c.V0 = 8u;
if (c.V1 != c.V0) {
    c.V0 = 0u;
    Epilogue();
    return;
}
c.V0 = 0u;
c.V1 = a.ReadU8(c.S3 + 14u);
c.V0 = 1u;
if (c.V1 != c.V0) {
    c.V0 = 0u;
    Epilogue();
    return;
}
c.V0 = 0u;
// func_80087ACC here gets the vector at 6288, set to root X, the level minus 75, and root Z,
// instead of root+36.
c.V1 = 528482304u;
c.V1 = a.ReadU32(c.V1 + 164u);
c.V0 = a.ReadU32(c.V1 + 36u);
a.WriteU32(c.S1 + 6288u, c.V0);
c.V0 = (uint)(short)a.ReadU16(c.S0 + 16u);
c.A0 = c.S3;
c.V0 = c.V0 - 75u;
a.WriteU32(c.S2 + 4u, c.V0);
c.V0 = a.ReadU32(c.V1 + 44u);
c.A1 = c.S2;
a.WriteU32(c.A1 + 8u, c.V0);
c.RA = 2148038584u;
func_80087ACC(c, m);
c.V0 = 0u;
Epilogue();

// Epilogue reads the same slots the entry code wrote and pops the frame. Each return path calls it
// exactly once, the last by falling off the end.
void Epilogue() {
    c.RA = a.ReadU32(c.SP + 100u);
    c.FP = a.ReadU32(c.SP + 96u);
    c.S7 = a.ReadU32(c.SP + 92u);
    c.S6 = a.ReadU32(c.SP + 88u);
    c.S5 = a.ReadU32(c.SP + 84u);
    c.S4 = a.ReadU32(c.SP + 80u);
    c.S3 = a.ReadU32(c.SP + 76u);
    c.S2 = a.ReadU32(c.SP + 72u);
    c.S1 = a.ReadU32(c.SP + 68u);
    c.S0 = a.ReadU32(c.SP + 64u);
    c.SP = c.SP + 104u;
}
}
    }
}
