/*
 * Runs one update step over a state block B (the word at GP+0x568), an object R (the word at
 * 0x1F800000+0xA4) and R's sub-object at R+0x80, held in S3, and writes results back into B, R's
 * flag words, S3's flag word and GP-relative globals. It first stores in B+0x67C the result
 * func_8009B1AC returns for a squared planar distance. Then, unless the word at 0x800F0000-0x11C0
 * is nonzero or R+0x50 has bit 0x8000000, it reads the record at 0x800F191C to choose a target in
 * B+0x6A8 and a strength in B+0x6AC, and runs two passes over 32-byte handler tables. It also
 * updates counters, a byte-table state in GP+0x210 and a stepped interpolation of S3+0x46. Flags
 * are collected in GP+0x69C and GP+0x6A4 and merged into B+0x66C and S3's first word near the end,
 * while the local mask S4 carries decisions from one stage to later ones. Every path ends by
 * easing the halfword B+0x6D6, which seeds S4 on the next call, so each call depends on the state
 * the previous one left.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;
using static MediEvil_game;

public static partial class MediEvil_game {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8006B104(CpuContext c, IMemory m) {
        // All memory access goes through this PSMemory cast; an IMemory of any other type makes
        // the cast throw InvalidCastException.
        PSMemory a = (PSMemory) m;
        // Saves RA and S0–S6 in a 0x30-byte frame and restores them at the end, so callers see
        // those registers unchanged. S3, S4, S5 and S6 stay live across the calls made in the
        // body.
        c.SP -= 0x30;
        a.WriteU32(c.SP + 0x14, c.S1);
        // R is loaded once into A2 for the distance setup; later stages reload it from
        // 0x1F800000+0xA4 each time instead of keeping it in a register.
        c.A2 = 0x1F800000;
        c.A2 = a.ReadU32(c.A2 + 0xA4);
        c.V1 = 0x10000000;
        a.WriteU32(c.SP + 0x2C, c.RA);
        a.WriteU32(c.SP + 0x28, c.S6);
        a.WriteU32(c.SP + 0x24, c.S5);
        a.WriteU32(c.SP + 0x20, c.S4);
        a.WriteU32(c.SP + 0x1C, c.S3);
        a.WriteU32(c.SP + 0x18, c.S2);
        a.WriteU32(c.SP + 0x10, c.S0);
        // Reference point choice: when R+0x50 has bit 0x10000000 and the object reached through
        // the pointer at R+0x88 has a nonzero word at +0x80, the signed halfwords at +0x10 and
        // +0x14 of the R+0x88 object are used. Otherwise the halfwords at S3+0x78 and S3+0x7C are
        // used.
        c.V0 = a.ReadU32(c.A2 + 0x50);
        c.S3 = a.ReadU32(c.A2 + 0x80);
        c.V0 = c.V0 & c.V1;
        if (c.V0 == 0) {
            c.S1 = 0;
        } else {
        c.S1 = 0;
        c.A0 = a.ReadU32(c.A2 + 0x88);
        c.V0 = a.ReadU32(c.A0);
        c.V0 = a.ReadU32(c.V0 + 0x80);
        if (c.V0 != 0) {
        c.A1 = (uint)(short)a.ReadU16(c.A0 + 0x10);
        c.V1 = a.ReadU32(c.A2 + 0x24);
        c.A0 = (uint)(short)a.ReadU16(c.A0 + 0x14);
        c.V0 = a.ReadU32(c.A2 + 0x2C);
        // A2 and, after L0, V0 become the differences between R's words at +0x24 and +0x2C and the
        // chosen reference pair.
        c.A2 = c.V1 - c.A1;
        goto L0;
        }
        }
        c.V0 = 0x1F800000;
        c.V0 = a.ReadU32(c.V0 + 0xA4);
        c.A1 = (uint)(short)a.ReadU16(c.S3 + 0x78);
        c.A0 = (uint)(short)a.ReadU16(c.S3 + 0x7C);
        c.V1 = a.ReadU32(c.V0 + 0x24);
        c.V0 = a.ReadU32(c.V0 + 0x2C);
        c.A2 = c.V1 - c.A1;
        L0:
        c.V0 = c.V0 - c.A0;
        // Each difference is squared as a signed 64-bit product and only the low word is kept, so
        // the sum in A0 wraps modulo 2^32; differences 3 and 4 give A0 = 9 + 16 = 25.
        long b = (long)(int)c.A2 * (long)(int)c.A2;
        c.LO = (uint)b;
        c.HI = (uint)((ulong)b >> 32);
        c.V1 = c.LO;
        long e = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)e;
        c.HI = (uint)((ulong)e >> 32);
        c.T0 = c.LO;
        c.A0 = c.V1 + c.T0;
        c.RA = 0x8006B1C0;
        // func_8009B1AC receives the squared distance in A0. Its result in V0 is what B+0x67C
        // holds, and the tests against 5 and 6 below compare against it.
        func_8009B1AC(c, m);
        c.A0 = a.ReadU32(c.GP + 0x568);
        // GP+0x69C and GP+0x6A4 start each call at zero. Later stages mostly OR bits into them,
        // and both are merged into B+0x66C and S3's first word at L39.
        a.WriteU32(c.GP + 0x69C, 0);
        a.WriteU32(c.GP + 0x6A4, 0);
        a.WriteU32(c.A0 + 0x67C, c.V0);
        // GP+0x6AC keeps S3+0x42 reduced to 0..0xFFF as the reference that B+0x6A8 is later
        // compared with; B+0x6B4 starts at 0x96 and may be replaced by 0x7D or 0x800 further on.
        c.V1 = a.ReadU16(c.S3 + 0x42);
        c.V0 = 0x96;
        a.WriteU16(c.A0 + 0x6B4, (ushort)c.V0);
        // S4 is a local decision mask. It gets bit 0x10 when the halfword B+0x6D6 is 0x1000 or
        // more, and bit 0x8 when that halfword is nonzero but below 0x1000. Bits 0x1 and 0x2 come
        // from the record checks, 0x4 from the L34 stage and 0x20 from the large-deflection case.
        c.A0 = a.ReadU16(c.A0 + 0x6D6);
        c.V1 = c.V1 & 0xFFF;
        c.V0 = (uint)(c.A0 < 0x1000 ? 1 : 0);
        a.WriteU32(c.GP + 0x6AC, c.V1);
        if (c.V0 != 0) {
        c.S4 = 0;
        }
        else {
        c.S4 = 0;
        c.S4 = 0x10;
            goto L1;
        }
        if (c.A0 != 0) {
        c.S4 = 0x8;
        }
        L1:
        c.A1 = a.ReadU32(c.GP + 0x568);
        c.A0 = 0x1F800000;
        c.A0 = a.ReadU32(c.A0 + 0xA4);
        // The mask at B+0x6E4 is consumed here: it is copied to S5 for the handler scan and then
        // cleared, so it applies to this call only.
        c.S5 = a.ReadU32(c.A1 + 0x6E4);
        a.WriteU32(c.A1 + 0x6E4, 0);
        // Under the same reference-object condition as above, the distance result is dropped
        // (B+0x67C set to 0) when S3's first word has neither of its low two bits set and its
        // words at +0xBC, +0xC0 and +0xC4 are all zero.
        c.V0 = a.ReadU32(c.A0 + 0x50);
        c.V1 = 0x10000000;
        c.V0 = c.V0 & c.V1;
        if (c.V0 != 0) {
        c.V0 = a.ReadU32(c.A0 + 0x88);
        c.V0 = a.ReadU32(c.V0);
        c.V0 = a.ReadU32(c.V0 + 0x80);
        if (c.V0 != 0) {
        c.V1 = a.ReadU32(c.A0 + 0x80);
        c.V0 = a.ReadU32(c.V1 + 0x04);
        c.V0 = c.V0 & 0x3;
        if (c.V0 == 0) {
        c.V0 = a.ReadU32(c.V1 + 0xBC);
        if (c.V0 == 0) {
        c.V0 = a.ReadU32(c.V1 + 0xC0);
        if (c.V0 == 0) {
        c.V0 = a.ReadU32(c.V1 + 0xC4);
        if (c.V0 == 0) {
        a.WriteU32(c.A1 + 0x67C, 0);
        }
        }
        }
        }
        }
        }
        c.V0 = a.ReadU32(c.GP + 0x568);
        c.V0 = a.ReadU32(c.V0 + 0x67C);
        // The unsigned test means results 0..4 set bit 0x20000 in R+0x54, while 5 and above leave
        // it unchanged.
        c.V0 = (uint)(c.V0 < 0x5 ? 1 : 0);
        if (c.V0 == 0) {
        c.A0 = 0x20000;
        }
        else {
        c.A0 = 0x20000;
        c.V0 = 0x1F800000;
        c.V0 = a.ReadU32(c.V0 + 0xA4);
        c.V1 = a.ReadU32(c.V0 + 0x54);
        c.V1 = c.V1 | c.A0;
        a.WriteU32(c.V0 + 0x54, c.V1);
        }
        c.A1 = a.ReadU32(c.GP + 0x568);
        // Bit 0x8 of B+0x674 is a pending request; one place that sets it is the L33 path below.
        // It is handled only while R+0x50 lacks bit 0x400000. Handling clears the bit, adds 0x2 to
        // S4, moves S3+0x42 by half of its 0x1000 range (0x300 becomes 0xB00) and sets 0x20000 in
        // S3's first word.
        c.A0 = a.ReadU32(c.A1 + 0x674);
        c.V0 = c.A0 & 0x8;
        if (c.V0 == 0) {
        c.V1 = 0x400000;
        }
        else {
        c.V1 = 0x400000;
        c.V0 = 0x1F800000;
        c.V0 = a.ReadU32(c.V0 + 0xA4);
        c.V0 = a.ReadU32(c.V0 + 0x50);
        c.V0 = c.V0 & c.V1;
        if (c.V0 != 0) {
        c.V0 = 0xFFFFFFF7;
        }
        else {
        c.V0 = 0xFFFFFFF7;
        c.V0 = c.A0 & c.V0;
        a.WriteU32(c.A1 + 0x674, c.V0);
        c.V0 = a.ReadU16(c.S3 + 0x42);
        c.S4 = c.S4 | 0x2;
        c.V0 = c.V0 - 0x800;
        c.V0 = c.V0 & 0xFFF;
        a.WriteU16(c.S3 + 0x42, (ushort)c.V0);
        c.V0 = a.ReadU32(c.S3);
        c.V1 = 0x20000;
        c.V0 = c.V0 | c.V1;
        a.WriteU32(c.S3, c.V0);
        }
        }
        // B+0x68C follows the low halfword of R+0x28. When R+0x50 has bit 0x100000, the copy is
        // made only if S3+0x4C is positive and the stored signed value is below R+0x28, so the
        // value can only rise. Without that bit it is copied on every call.
        c.A0 = 0x1F800000;
        c.A0 = a.ReadU32(c.A0 + 0xA4);
        c.V0 = a.ReadU32(c.A0 + 0x50);
        c.V1 = 0x100000;
        c.V0 = c.V0 & c.V1;
        if (c.V0 != 0) {
        c.V0 = a.ReadU32(c.S3 + 0x4C);
        if ((int)(c.V0) <= 0) {
            goto L2;
        }
        c.V0 = a.ReadU32(c.GP + 0x568);
        c.V1 = a.ReadU32(c.A0 + 0x28);
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x68C);
        c.V0 = (uint)((int)(c.V0) < (int)(c.V1) ? 1 : 0);
        if (c.V0 == 0) {
            goto L2;
        }
        }
        c.V1 = a.ReadU32(c.GP + 0x568);
        c.V0 = a.ReadU16(c.A0 + 0x28);
        a.WriteU16(c.V1 + 0x68C, (ushort)c.V0);
        L2:
        c.A0 = a.ReadU32(c.GP + 0x568);
        // B+0x69C is a countdown: it is decremented only while positive, so it stops at 0. The L34
        // stage acts while it is still above 0.
        c.V0 = (uint)(short)a.ReadU16(c.A0 + 0x69C);
        c.V1 = a.ReadU16(c.A0 + 0x69C);
        if ((int)(c.V0) <= 0) {
        c.V0 = c.V1 - 0x1;
        }
        else {
        c.V0 = c.V1 - 0x1;
        a.WriteU16(c.A0 + 0x69C, (ushort)c.V0);
        }
        // Everything from here to L42 runs only when the word at 0x800F0000-0x11C0 is zero and
        // R+0x50 lacks bit 0x8000000. Otherwise the call goes straight to the easing of B+0x6D6.
        c.V0 = 0x800F0000;
        c.V0 = a.ReadU32(c.V0 - 0x11C0);
        if (c.V0 != 0) {
        c.V1 = 0x8000000;
        }
        else {
        c.V1 = 0x8000000;
        c.V0 = 0x1F800000;
        c.V0 = a.ReadU32(c.V0 + 0xA4);
        c.V0 = a.ReadU32(c.V0 + 0x50);
        c.V0 = c.V0 & c.V1;
        if (c.V0 != 0) {
        c.A0 = 0x800F0000;
        }
        else {
        c.A0 = 0x800F0000;
        // A2, and later S0, point at the record at 0x800F191C. Its first halfword, its words at
        // +0xC and +0x10, its signed halfwords at +0x28 and +0x2A and its word at +0x2C feed the
        // target choice below.
        c.A2 = c.A0 + 0x191C;
        a.WriteU32(c.S3 + 0x6C, 0);
        c.V0 = a.ReadU32(c.A2 + 0x10);
        c.A1 = a.ReadU32(c.GP + 0x568);
        c.V0 = c.V0 >> 26;
        c.V0 = c.V0 & 0x1;
        // B+0x6A4 takes bit 26 of record+0x10 as 0 or 1; the GP+0x210 table step after L27 runs
        // only when it equals 1.
        a.WriteU32(c.A1 + 0x6A4, c.V0);
        // Bit 0 of B+0x6E8 changes only when bit 0x40 of the record's first halfword is set. It is
        // cleared when the word at 0x800F0000-0x11B4 has bit 0x4, and otherwise toggled when
        // record+0xC has bit 0x40000000.
        c.V0 = a.ReadU16(c.A0 + 0x191C);
        c.V1 = a.ReadU32(c.A1 + 0x674);
        c.V0 = c.V0 & 0x40;
        // GP+0x6A0 becomes a working copy of B+0x674, used as the match mask in the handler scan.
        // It is refreshed only on this path, so on other paths it keeps its previous value.
        a.WriteU32(c.GP + 0x6A0, c.V1);
        if (c.V0 == 0) {
        c.V0 = 0x800F0000;
        }
        else {
        c.V0 = 0x800F0000;
        c.V0 = a.ReadU32(c.V0 - 0x11B4);
        c.V0 = c.V0 & 0x4;
        if (c.V0 == 0) {
        c.V1 = 0xFFFFFFFE;
        }
        else {
        c.V1 = 0xFFFFFFFE;
        c.V0 = a.ReadU32(c.A1 + 0x6E8);
        c.V0 = c.V0 & c.V1;
            goto L3;
        }
        c.V0 = a.ReadU32(c.A2 + 0xC);
        c.V1 = 0x40000000;
        c.V0 = c.V0 & c.V1;
        if (c.V0 == 0) {
        c.V0 = 0x800F0000;
            goto L4;
        }
        c.V0 = 0x800F0000;
        c.V0 = a.ReadU32(c.A1 + 0x6E8);
        c.V0 = c.V0 ^ 0x1;
        L3:
        a.WriteU32(c.A1 + 0x6E8, c.V0);
        c.V0 = 0x800F0000;
        L4:
        c.S0 = c.V0 + 0x191C;
        c.V1 = (uint)(short)a.ReadU16(c.S0 + 0x28);
        // A zero signed value at record+0x28 skips target choice here and leaves S4 bit 0x1 clear,
        // so the table lookup at L5 supplies the target.
        if (c.V1 == 0) {
        c.V0 = c.S4 & 0x10;
        }
        else {
        c.V0 = c.S4 & 0x10;
        if (c.V0 == 0) {
        // The threshold is 0x1C, or 0x7B when S4 has 0x10. The comparison is unsigned, so a
        // negative value counts as above it.
        c.A2 = 0x1C;
        }
        else {
        c.A2 = 0x1C;
        c.A2 = 0x7B;
        }
        c.V0 = (uint)(c.V1 < c.A2 ? 1 : 0);
        if (c.V0 != 0) {
        // Below the threshold, B+0x6AC is cleared and func_8005C6CC compares S3+0x42 with
        // record+0x2A offset by the word at 0x800F0000-0x11D8. Its result, kept in A1, is used
        // only by the deflection test that follows, which needs a value of at least 3 and S4
        // without 0x8 and 0x10.
        c.V0 = a.ReadU32(c.GP + 0x568);
        a.WriteU32(c.V0 + 0x6AC, 0);
        c.V0 = 0x800F0000;
        c.V1 = (uint)(short)a.ReadU16(c.S0 + 0x2A);
        c.A1 = a.ReadU32(c.V0 - 0x11D8);
        c.A0 = (uint)(short)a.ReadU16(c.S3 + 0x42);
        c.A1 = c.V1 + c.A1;
        c.RA = 0x8006B4B8;
        func_8005C6CC(c, m);
        c.V1 = (uint)(short)a.ReadU16(c.S0 + 0x28);
        c.V1 = (uint)((int)(c.V1) < 0x3 ? 1 : 0);
        if (c.V1 != 0) {
        c.A1 = c.V0;
        }
        else {
        c.A1 = c.V0;
        c.V0 = c.S4 & 0x18;
        if (c.V0 != 0) {
        c.V0 = c.S4 & 0x1;
            goto L5;
        }
        c.V0 = c.S4 & 0x1;
        // This takes an absolute value without a branch: V1 is 0 or all ones from the sign, then
        // (A1 ^ V1) - V1 is formed. For -300 that gives 299 - (-1) = 300, which is not below
        // 0x101, so the large-deflection branch runs.
        c.V1 = (uint)((int)(c.A1) >> 31);
        c.V0 = c.A1 ^ c.V1;
        c.V0 = c.V0 - c.V1;
        c.V0 = (uint)((int)(c.V0) < 0x101 ? 1 : 0);
        if (c.V0 != 0) {
        c.V0 = c.S4 & 0x1;
            goto L5;
        }
        c.V0 = c.S4 & 0x1;
        c.A0 = 0x1F800000;
        c.A0 = a.ReadU32(c.A0 + 0xA4);
        // Large deflection: S4 gets 0x21, where 0x20 stops the idle path from copying the target
        // into GP+0x6AC and 0x1 skips the L5 lookup. R+0x54 gains 0x40000, GP+0x69C gains 0x400,
        // and B+0x6A8 becomes record+0x2A.
        c.S4 = c.S4 | 0x21;
        c.V0 = a.ReadU32(c.A0 + 0x54);
        c.V1 = 0x40000;
        c.V0 = c.V0 | c.V1;
        a.WriteU32(c.A0 + 0x54, c.V0);
        c.V0 = a.ReadU32(c.GP + 0x69C);
        c.A0 = a.ReadU32(c.GP + 0x568);
        c.V1 = (uint)(short)a.ReadU16(c.S0 + 0x2A);
        c.V0 = c.V0 | 0x400;
        a.WriteU32(c.GP + 0x69C, c.V0);
        a.WriteU32(c.A0 + 0x6A8, c.V1);
        }
        }
        else {
        // At or above the threshold the record supplies both the target (+0x2A) and the strength
        // (+0x28) directly, and S4 gets 0x1 in either branch below.
        c.V1 = a.ReadU32(c.GP + 0x568);
        c.V0 = (uint)(short)a.ReadU16(c.S0 + 0x2A);
        a.WriteU32(c.V1 + 0x6A8, c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.S0 + 0x28);
        a.WriteU32(c.V1 + 0x6AC, c.V0);
        // Strengths of 0x7F and more also add S4 0x2. The exceptions are when bit 0 of B+0x6E8 is
        // set, or when B+0x6BC is at least 2 while B+0x6B8 is 0 and record+0x2C is below 0x10.
        c.V0 = (uint)(c.V0 < 0x7F ? 1 : 0);
        if (c.V0 != 0) {
        c.S4 = c.S4 | 0x1;
        }
        else {
        c.S4 = c.S4 | 0x1;
        c.V0 = a.ReadU32(c.V1 + 0x6E8);
        c.V0 = c.V0 & 0x1;
        if (c.V0 != 0) {
        c.V0 = c.S4 & 0x1;
            goto L5;
        }
        c.V0 = c.S4 & 0x1;
        c.V0 = a.ReadU32(c.V1 + 0x6BC);
        c.V0 = (uint)((int)(c.V0) < 0x2 ? 1 : 0);
        if (c.V0 == 0) {
        c.V0 = a.ReadU32(c.V1 + 0x6B8);
        if (c.V0 == 0) {
        c.V0 = a.ReadU32(c.S0 + 0x2C);
        c.V0 = (uint)((int)(c.V0) < 0x10 ? 1 : 0);
        if (c.V0 != 0) {
        c.V0 = c.S4 & 0x1;
            goto L5;
        }
        c.V0 = c.S4 & 0x1;
        }
        }
        c.S4 = c.S4 | 0x2;
        }
        }
        }
        }
        c.V0 = c.S4 & 0x1;
        L5:
        if (c.V0 != 0) {
        c.V0 = 0x800F0000;
        }
        else {
        c.V0 = 0x800F0000;
        c.A0 = a.ReadU32(c.V0 + 0x192C);
        c.V0 = 0x40000;
        c.V0 = c.A0 & c.V0;
        if (c.V0 == 0) {
        c.V1 = 0;
        }
        else {
        c.V1 = 0;
        c.V1 = 0x1;
            goto L6;
        }
        c.V0 = 0x80000;
        c.V0 = c.A0 & c.V0;
        if (c.V0 == 0) {
        c.V0 = 0x800F0000;
            goto L7;
        }
        c.V0 = 0x800F0000;
        c.V1 = 0x2;
        L6:
        c.V0 = 0x800F0000;
        L7:
        c.A0 = a.ReadU32(c.V0 + 0x192C);
        c.V0 = 0x10000;
        c.V0 = c.A0 & c.V0;
        if (c.V0 == 0) {
        c.V0 = 0x20000;
        }
        else {
        c.V0 = 0x20000;
        c.V1 = c.V1 | 0x4;
            goto L8;
        }
        c.V0 = c.A0 & c.V0;
        if (c.V0 == 0) {
        c.V0 = 0x800E0000;
            goto L9;
        }
        c.V0 = 0x800E0000;
        c.V1 = c.V1 | 0x8;
        L8:
        c.V0 = 0x800E0000;
        L9:
        c.V0 = c.V0 - 0x3414;
        c.V1 = c.V1 << 1;
        c.V1 = c.V1 + c.V0;
        c.A0 = a.ReadU32(c.GP + 0x568);
        c.V1 = (uint)(short)a.ReadU16(c.V1);
        // A table entry of -1 means no target: B+0x6A8 takes S3+0x42 and B+0x6AC is cleared. Any
        // other entry becomes the target with strength 0x7E.
        c.V0 = 0xFFFFFFFF;
        if (c.V1 != c.V0) {
        a.WriteU32(c.A0 + 0x6A8, c.V1);
        }
        else {
        a.WriteU32(c.A0 + 0x6A8, c.V1);
        c.V0 = (uint)(short)a.ReadU16(c.S3 + 0x42);
        a.WriteU32(c.A0 + 0x6AC, 0);
        a.WriteU32(c.A0 + 0x6A8, c.V0);
            goto L10;
        }
        c.V0 = 0x7E;
        a.WriteU32(c.A0 + 0x6AC, c.V0);
        }
        L10:
        c.V0 = a.ReadU32(c.GP + 0x6A0);
        c.V0 = c.V0 & 0x2;
        if (c.V0 == 0) {
        c.V0 = 0x800F0000;
        }
        else {
        c.V0 = 0x800F0000;
        c.V0 = a.ReadU32(c.GP + 0x470);
        c.V0 = a.ReadU32(c.V0 + 0x14);
        c.V0 = c.V0 & 0x2;
        if (c.V0 != 0) {
        c.V0 = 0x800F0000;
        }
        else {
        c.V0 = 0x800F0000;
        c.V0 = a.ReadU32(c.GP + 0x568);
        c.A2 = a.ReadU32(c.V0 + 0x690);
        c.V0 = 0x800F0000;
        a.WriteU32(c.V0 - 0x11D8, c.A2);
            goto L11;
        }
        }
        c.A2 = a.ReadU32(c.V0 - 0x11D8);
        c.V0 = a.ReadU32(c.GP + 0x568);
        a.WriteU32(c.V0 + 0x690, c.A2);
        L11:
        c.A1 = 0xFFFF0000;
        c.A1 = c.A1 | 0x3FFF;
        c.S2 = 0;
        c.V0 = 0x800E0000;
        c.S6 = c.V0 - 0xCFC;
        c.A0 = a.ReadU32(c.GP + 0x568);
        c.V0 = a.ReadU32(c.GP + 0x6A0);
        c.V1 = a.ReadU32(c.A0 + 0x6A8);
        c.V0 = c.V0 & c.A1;
        a.WriteU32(c.GP + 0x6A0, c.V0);
        c.V0 = a.ReadU32(c.A0 + 0x674);
        // The target is offset and wrapped to 0..0xFFF: 0xF80 plus 0x100 gives 0x1080, which is
        // stored as 0x080.
        c.V1 = c.V1 + c.A2;
        c.V1 = c.V1 & 0xFFF;
        c.V0 = c.V0 & c.A1;
        a.WriteU32(c.A0 + 0x6A8, c.V1);
        a.WriteU32(c.A0 + 0x674, c.V0);
        // Two passes over handler tables, with S2 counting 0 then 1. Pass 0 takes its table from
        // the word at +0x28 of the 48-byte element that B+0xC selects in the array at
        // 0x800E0000-0xCFC; pass 1 uses the table at 0x800E0000-0x3A1C. S1 starts 0x20 before the
        // first entry.
        while (true) {
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        if (c.S2 == 0) {
        c.V0 = 0x1;
        }
        else {
        c.V0 = 0x1;
        if (c.S2 == c.V0) {
        c.V0 = 0x800E0000;
            goto L12;
        }
        c.V0 = 0x800E0000;
            goto L13;
        }
        c.V0 = a.ReadU32(c.GP + 0x568);
        c.V1 = a.ReadU32(c.V0 + 0xC);
        // (V1 * 2 + V1) * 16 equals V1 * 48, so index 2 reads the word at S6 + 96 + 0x28.
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 4;
        c.V0 = c.V0 + c.S6;
        c.V0 = a.ReadU32(c.V0 + 0x28);
        c.S1 = c.V0 - 0x20;
            goto L13;
        L12:
        c.S1 = c.V0 - 0x3A1C;
        L13:
        c.V1 = a.ReadU32(c.GP + 0x568);
        // Entries are 32 bytes, and a zero first word ends a table. When the halfword B+0x6B6 is
        // nonzero, it is ANDed into the halfword at +4 of every entry before the scan; B+0x6B6 is
        // cleared only after both passes.
        c.V0 = a.ReadU16(c.V1 + 0x6B6);
        if (c.V0 != 0) {
        c.V0 = a.ReadU32(c.S1 + 0x20);
        if (c.V0 == 0) {
        c.A1 = c.S1 + 0x20;
        }
        else {
        c.A1 = c.S1 + 0x20;
        c.A2 = c.V1;
        c.A0 = c.S1 + 0x24;
        while (true) {
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        c.V0 = a.ReadU16(c.A0);
        c.V1 = a.ReadU16(c.A2 + 0x6B6);
        c.A1 = c.A1 + 0x20;
        c.V0 = c.V0 & c.V1;
        a.WriteU16(c.A0, (ushort)c.V0);
        c.V0 = a.ReadU32(c.A1);
        if (c.V0 == 0) {
            break;
        }
        c.A0 = c.A0 + 0x20;
        }
        c.A0 = c.A0 + 0x20;
        }
        }
        // Entry layout: word +0 is the entry's own mask, halfword +4 holds flags 0x2 and 0x8, word
        // +8 lists bits that must all be present in GP+0x6A0, word +0xC excludes the entry when
        // any of its bits is in GP+0x6A0, and word +0x10 is the routine's address.
        c.S1 = c.S1 + 0x20;
        c.V0 = a.ReadU32(c.S1);
        if (c.V0 != 0) {
        c.S0 = c.S1 + 0x4;
        while (true) {
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        c.V0 = a.ReadU16(c.S0);
        c.V0 = c.V0 & 0x2;
        // The all-bits requirement of word +8 applies only to entries without flag 0x2, and a zero
        // word +8 imposes none.
        if (c.V0 == 0) {
        c.V1 = a.ReadU32(c.S0 + 0x4);
        if (c.V1 != 0) {
        c.V0 = a.ReadU32(c.GP + 0x6A0);
        c.V0 = c.V0 & c.V1;
        if (c.V0 != c.V1) {
            goto L15;
        }
        }
        }
        c.A0 = a.ReadU32(c.GP + 0x6A0);
        c.V0 = a.ReadU32(c.S0 + 0x8);
        c.V0 = c.A0 & c.V0;
        // An entry is also skipped when its word +0 shares a bit with the mask taken from B+0x6E4.
        if (c.V0 == 0) {
        c.V1 = a.ReadU32(c.S1);
        c.V0 = c.V1 & c.S5;
        if (c.V0 == 0) {
        c.V0 = a.ReadU16(c.S0);
        c.V0 = c.V0 & 0x2;
        // Flag 0x2 entries run once. They are skipped while GP+0x6A0 shares a bit with word +0;
        // otherwise func_8006C344 receives the entry and the flag is cleared, so later calls do
        // not repeat it.
        if (c.V0 == 0) {
        c.V0 = c.A0 & c.V1;
        }
        else {
        c.V0 = c.A0 & c.V1;
        if (c.V0 != 0) {
            goto L15;
        }
        c.A0 = c.S1;
        c.RA = 0x8006B81C;
        func_8006C344(c, m);
        c.V0 = a.ReadU16(c.S0);
        c.V0 = c.V0 & 0xFFFD;
            goto L14;
        }
        // Other entries call their routine through the dispatcher with A0 pointing at the entry. A
        // nonzero return hands the entry to func_8006C344 and leaves its flags alone, while a zero
        // return clears flag 0x8.
        c.V0 = a.ReadU32(c.S0 + 0xC);
        c.A0 = c.S1;
        c.RA = 0x8006B838;
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
        if (c.V0 != 0) {
        c.A0 = c.S1;
        c.RA = 0x8006B848;
        func_8006C344(c, m);
        c.S1 = c.S1 + 0x20;
            goto L16;
        }
        c.V0 = a.ReadU16(c.S0);
        c.V0 = c.V0 & 0xFFF7;
        L14:
        a.WriteU16(c.S0, (ushort)c.V0);
        }
        }
        L15:
        c.S1 = c.S1 + 0x20;
        L16:
        c.V0 = a.ReadU32(c.S1);
        if (c.V0 == 0) {
            break;
        }
        c.S0 = c.S0 + 0x20;
        }
        c.S0 = c.S0 + 0x20;
        }
        c.S2 = c.S2 + 0x1;
        c.V0 = (uint)((int)(c.S2) < 0x2 ? 1 : 0);
        if (c.V0 == 0) {
        break;
        }
        c.A0 = 0xFFFFFEBF;
        }
        c.A0 = 0xFFFFFEBF;
        // After both passes, bits 0x40 and 0x100 are removed from GP+0x6A0 and B+0x674, and the
        // one-call AND mask at B+0x6B6 is cleared.
        c.V0 = a.ReadU32(c.GP + 0x6A0);
        c.A2 = a.ReadU32(c.GP + 0x568);
        c.V0 = c.V0 & c.A0;
        a.WriteU32(c.GP + 0x6A0, c.V0);
        c.V0 = a.ReadU32(c.A2 + 0x674);
        c.V1 = a.ReadU32(c.A2 + 0x6AC);
        a.WriteU16(c.A2 + 0x6B6, (ushort)0);
        c.V0 = c.V0 & c.A0;
        // With zero strength in B+0x6AC, the only work here is to stamp B+0x6CC with the counter
        // GP+0x43C when B+0x6D0, the previous call's strength, was nonzero.
        if (c.V1 == 0) {
        a.WriteU32(c.A2 + 0x674, c.V0);
        }
        else {
        a.WriteU32(c.A2 + 0x674, c.V0);
        // Nonzero strength sets 0x40000 in R+0x54. On the first such call after a zero strength
        // (B+0x6D0 is 0), the history shifts: B+0x6C8 takes the old B+0x6C4, B+0x6C4 takes
        // GP+0x43C, B+0x6D4 takes the old B+0x6D2, and B+0x6D2 takes the target.
        c.A0 = 0x1F800000;
        c.A0 = a.ReadU32(c.A0 + 0xA4);
        c.V0 = a.ReadU32(c.A0 + 0x54);
        c.V1 = 0x40000;
        c.V0 = c.V0 | c.V1;
        a.WriteU32(c.A0 + 0x54, c.V0);
        c.V0 = a.ReadU16(c.A2 + 0x6D0);
        if (c.V0 != 0) {
        c.V0 = c.S4 & 0x1;
        }
        else {
        c.V0 = c.S4 & 0x1;
        c.V0 = a.ReadU32(c.A2 + 0x6C4);
        c.V1 = a.ReadU32(c.GP + 0x43C);
        c.A0 = a.ReadU16(c.A2 + 0x6D2);
        c.A1 = a.ReadU16(c.A2 + 0x6A8);
        a.WriteU32(c.A2 + 0x6C8, c.V0);
        a.WriteU32(c.A2 + 0x6C4, c.V1);
        a.WriteU16(c.A2 + 0x6D4, (ushort)c.A0);
        a.WriteU16(c.A2 + 0x6D2, (ushort)c.A1);
        c.V0 = c.S4 & 0x1;
        }
        // S3+0x6C stays 0 unless S4 has 0x1. In that case, strength minus 0x1C is moved to the
        // high half, multiplied by 0x4EC4EC4F keeping the high word, shifted right by 4 and added
        // to 0x3800, with 0x10000 as the limit. So 0x1C gives 0x3800, 0x20 gives 5041 + 14336 =
        // 19377, and 0x7E hits the limit.
        if (c.V0 == 0) {
        c.V1 = 0x4EC40000;
        }
        else {
        c.V1 = 0x4EC40000;
        c.V0 = a.ReadU32(c.GP + 0x568);
        c.V0 = a.ReadU32(c.V0 + 0x6AC);
        c.V1 = c.V1 | 0xEC4F;
        c.V0 = c.V0 - 0x1C;
        c.V0 = c.V0 << 16;
        ulong n = (ulong)c.V0 * (ulong)c.V1;
        c.LO = (uint)n;
        c.HI = (uint)(n >> 32);
        c.T2 = c.HI;
        c.V0 = c.T2 >> 4;
        c.V1 = c.V0 + 0x3800;
        c.V0 = 0x10000;
        c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
        if (c.V0 != 0) {
        c.V1 = 0x10000;
        }
        a.WriteU32(c.S3 + 0x6C, c.V1);
            goto L17;
        }
        a.WriteU32(c.S3 + 0x6C, 0);
            goto L17;
        }
        c.V0 = a.ReadU16(c.A2 + 0x6D0);
        if (c.V0 != 0) {
        c.V0 = a.ReadU32(c.GP + 0x43C);
        a.WriteU32(c.A2 + 0x6CC, c.V0);
        }
        L17:
        c.A1 = a.ReadU32(c.GP + 0x568);
        c.V0 = a.ReadU32(c.A1 + 0x6A8);
        c.V1 = a.ReadU16(c.A1 + 0x6D2);
        c.A0 = a.ReadU16(c.A1 + 0x6D4);
        c.V0 = c.V0 + 0x100;
        c.V0 = c.V0 & 0xFFF;
        c.A2 = c.V0 >> 10;
        c.V1 = c.V1 + 0x100;
        c.V1 = c.V1 & 0xFFF;
        c.T0 = (uint)((int)(c.V1) >> 10);
        c.A0 = c.A0 + 0x100;
        c.A0 = c.A0 & 0xFFF;
        c.V0 = (uint)(short)a.ReadU16(c.S3 + 0x42);
        c.V0 = c.V0 + 0x100;
        c.V0 = c.V0 & 0xFFF;
        c.A3 = (uint)((int)(c.V0) >> 10);
        c.V0 = a.ReadU32(c.A1 + 0x674);
        c.V1 = 0x10000;
        c.V0 = c.V0 & c.V1;
        // When B+0x674 has bit 0x10000, a target in the same bucket as S3+0x42 has its strength
        // cleared. When the bit is clear, the counter B+0x698 is decremented instead, stopping at
        // 0.
        if (c.V0 == 0) {
        c.T1 = (uint)((int)(c.A0) >> 10);
        }
        else {
        c.T1 = (uint)((int)(c.A0) >> 10);
        if (c.A2 != c.A3) {
            goto L19;
        }
        a.WriteU32(c.A1 + 0x6AC, 0);
            goto L18;
        }
        c.V0 = a.ReadU32(c.A1 + 0x698);
        if ((int)(c.V0) <= 0) {
        c.V0 = c.V0 - 0x1;
        }
        else {
        c.V0 = c.V0 - 0x1;
        a.WriteU32(c.A1 + 0x698, c.V0);
        }
        L18:
        c.A1 = a.ReadU32(c.GP + 0x568);
        L19:
        c.V0 = a.ReadU32(c.A1 + 0x694);
        if ((int)(c.V0) > 0) {
        c.V0 = a.ReadU32(c.A1 + 0x66C);
        c.V0 = c.V0 | 0x2000;
        a.WriteU32(c.A1 + 0x66C, c.V0);
        c.V0 = a.ReadU32(c.A1 + 0x674);
        c.V1 = a.ReadU32(c.A1 + 0x6AC);
        c.V0 = c.V0 | 0x2000;
        if (c.V1 != 0) {
        a.WriteU32(c.A1 + 0x674, c.V0);
        }
        else {
        a.WriteU32(c.A1 + 0x674, c.V0);
        c.V0 = 0x7F;
        a.WriteU32(c.A1 + 0x6AC, c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.S3 + 0x42);
        a.WriteU32(c.A1 + 0x6A8, c.V0);
        }
        }
        // B+0x6D0 keeps the low half of this call's strength for the history test on the next
        // call. A zero strength, or R+0x50 with bit 0x400000, skips the target handling and goes
        // to the idle counting further down.
        c.A1 = a.ReadU32(c.GP + 0x568);
        c.V0 = a.ReadU16(c.A1 + 0x6AC);
        c.V1 = a.ReadU32(c.A1 + 0x6AC);
        if (c.V1 == 0) {
        a.WriteU16(c.A1 + 0x6D0, (ushort)c.V0);
        }
        else {
        a.WriteU16(c.A1 + 0x6D0, (ushort)c.V0);
        c.V0 = 0x1F800000;
        c.V0 = a.ReadU32(c.V0 + 0xA4);
        c.V0 = a.ReadU32(c.V0 + 0x50);
        c.V1 = 0x400000;
        c.V0 = c.V0 & c.V1;
        if (c.V0 == 0) {
        // A2 becomes the bucket of target minus GP+0x6AC after adding 0x200, so 0 covers
        // differences from -0x200 to 0x1FF and 2 covers those near 0x800. B+0x6B0 is reset because
        // a target is present.
        c.A0 = a.ReadU32(c.A1 + 0x6A8);
        c.V0 = a.ReadU32(c.GP + 0x6AC);
        c.V1 = a.ReadU32(c.GP + 0x6A0);
        a.WriteU32(c.A1 + 0x6B0, 0);
        c.A2 = c.A0 - c.V0;
        c.V0 = c.A2 + 0x200;
        c.V0 = c.V0 & 0xFFF;
        c.V1 = c.V1 & 0x2;
        // With GP+0x6A0 bit 0x2 this path ends at L34. It first starts an interpolation when
        // func_8005C6CC reports a target-to-S3+0x42 difference above 0x500 in size while none is
        // running, or when B+0x674 has bit 0x8000000.
        if (c.V1 == 0) {
        c.A2 = c.V0 >> 10;
        }
        else {
        c.A2 = c.V0 >> 10;
        c.A1 = (uint)(short)a.ReadU16(c.S3 + 0x42);
        c.RA = 0x8006BAAC;
        func_8005C6CC(c, m);
        c.A1 = c.V0;
        c.V1 = (uint)((int)(c.A1) >> 31);
        c.V0 = c.A1 ^ c.V1;
        c.V0 = c.V0 - c.V1;
        c.V0 = (uint)((int)(c.V0) < 0x501 ? 1 : 0);
        if (c.V0 == 0) {
        c.V0 = a.ReadU32(c.GP + 0x568);
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x680);
        if (c.V0 == 0) {
            goto L20;
        }
        }
        c.V0 = a.ReadU32(c.GP + 0x568);
        c.V0 = a.ReadU32(c.V0 + 0x674);
        c.V1 = 0x8000000;
        c.V0 = c.V0 & c.V1;
        if (c.V0 == 0) {
            goto L22;
        }
        L20:
        c.A0 = a.ReadU32(c.GP + 0x568);
        c.V1 = a.ReadU32(c.A0 + 0x674);
        c.V0 = 0x8000000;
        c.V0 = c.V1 & c.V0;
        if (c.V0 == 0) {
        c.V0 = 0xF7FF0000;
        }
        else {
        c.V0 = 0xF7FF0000;
        c.V0 = c.V0 | 0xFFFF;
        c.V0 = c.V1 & c.V0;
            goto L21;
        }
        c.V0 = 0x10000000;
        c.V0 = c.V1 | c.V0;
        L21:
        a.WriteU32(c.A0 + 0x674, c.V0);
        c.V1 = a.ReadU32(c.GP + 0x568);
        c.V0 = 0x800;
        a.WriteU16(c.V1 + 0x6B4, (ushort)c.V0);
        c.A0 = (uint)(short)a.ReadU16(c.S3 + 0x46);
        c.A1 = a.ReadU32(c.V1 + 0x6A8);
        c.RA = 0x8006BB4C;
        func_8005C6CC(c, m);
        c.V1 = a.ReadU32(c.GP + 0x568);
        a.WriteU16(c.V1 + 0x680, (ushort)c.V0);
        c.V0 = 0x8;
        a.WriteU16(c.V1 + 0x682, (ushort)c.V0);
        a.WriteU16(c.V1 + 0x684, (ushort)0);
        c.V0 = (uint)(short)a.ReadU16(c.S3 + 0x46);
        c.V0 = c.V0 << 16;
        a.WriteU32(c.V1 + 0x688, c.V0);
        L22:
        c.A0 = a.ReadU32(c.GP + 0x568);
        c.V0 = (uint)(short)a.ReadU16(c.A0 + 0x680);
        if (c.V0 == 0) {
        c.V1 = 0x10000000;
        }
        else {
        c.V1 = 0x10000000;
        c.V0 = a.ReadU32(c.A0 + 0x674);
        c.V0 = c.V0 & c.V1;
        if (c.V0 != 0) {
            goto L34;
        }
        }
        c.V0 = a.ReadU32(c.A0 + 0x6B8);
        if ((int)(c.V0) <= 0) {
        c.V0 = c.S4 & 0x1;
        }
        else {
        c.V0 = c.S4 & 0x1;
        if (c.V0 == 0) {
            goto L23;
        }
        }
        c.V0 = c.S4 & 0x2;
        if (c.V0 == 0) {
            goto L24;
        }
        L23:
        c.V0 = a.ReadU32(c.GP + 0x6A4);
        c.V0 = c.V0 | 0x400;
        a.WriteU32(c.GP + 0x6A4, c.V0);
        L24:
        c.V0 = a.ReadU32(c.GP + 0x6A4);
        c.V0 = c.V0 | 0x1;
        a.WriteU32(c.GP + 0x6A4, c.V0);
            goto L34;
        }
        // Without GP+0x6A0 bit 0x2, B+0x690 is refreshed from the word at 0x800F0000-0x11D8. When
        // S4 lacks 0x1, S4 0x2 is added if B+0x6B8 is nonzero, or else if B+0x6C4 equals GP+0x43C
        // and T0 equals A3, and, while B+0x67C is below 5, also B+0x6C4 - B+0x6CC is below 6 and
        // T0 equals T1.
        c.V0 = 0x800F0000;
        c.V0 = a.ReadU32(c.V0 - 0x11D8);
        a.WriteU32(c.A1 + 0x690, c.V0);
        c.V0 = c.S4 & 0x1;
        if (c.V0 != 0) {
        c.V0 = c.S4 & 0x2;
        }
        else {
        c.V0 = c.S4 & 0x2;
        c.V0 = a.ReadU32(c.A1 + 0x6B8);
        if (c.V0 == 0) {
        c.V0 = a.ReadU32(c.A1 + 0x67C);
        c.V0 = (uint)(c.V0 < 0x5 ? 1 : 0);
        if (c.V0 != 0) {
        c.V1 = a.ReadU32(c.A1 + 0x6C4);
        c.V0 = a.ReadU32(c.GP + 0x43C);
        if (c.V1 != c.V0) {
        c.V0 = c.S4 & 0x2;
            goto L25;
        }
        c.V0 = c.S4 & 0x2;
        c.V0 = a.ReadU32(c.A1 + 0x6CC);
        c.V0 = c.V1 - c.V0;
        c.V0 = (uint)(c.V0 < 0x6 ? 1 : 0);
        if (c.V0 == 0) {
        c.V0 = c.S4 & 0x2;
            goto L25;
        }
        c.V0 = c.S4 & 0x2;
        if (c.T0 != c.T1) {
            goto L25;
        }
        }
        else {
        c.V1 = a.ReadU32(c.A1 + 0x6C4);
        c.V0 = a.ReadU32(c.GP + 0x43C);
        if (c.V1 != c.V0) {
        c.V0 = c.S4 & 0x2;
            goto L25;
        }
        c.V0 = c.S4 & 0x2;
        }
        if (c.T0 != c.A3) {
        c.V0 = c.S4 & 0x2;
            goto L25;
        }
        c.V0 = c.S4 & 0x2;
        }
        c.S4 = c.S4 | 0x2;
        c.V0 = c.S4 & 0x2;
        }
        // Two counters move in opposite directions. With S4 0x2 or a nonzero B+0x694, B+0x6B8 is
        // incremented, B+0x6BC is cleared and B+0x674 gains 0x40. Otherwise B+0x6BC is
        // incremented, B+0x6B8 is cleared and B+0x674 gains 0x100.
        L25:
        if (c.V0 == 0) {
        c.V1 = a.ReadU32(c.GP + 0x568);
        c.V0 = a.ReadU32(c.V1 + 0x694);
        if (c.V0 == 0) {
        c.A0 = c.V1 + 0x6BC;
            goto L26;
        }
        c.A0 = c.V1 + 0x6BC;
        }
        c.V1 = a.ReadU32(c.GP + 0x568);
        c.A0 = c.V1 + 0x6B8;
        c.V0 = a.ReadU32(c.V1 + 0x674);
        c.A1 = c.V1 + 0x6BC;
        c.V0 = c.V0 | 0x40;
            goto L27;
        L26:
        c.V0 = a.ReadU32(c.V1 + 0x674);
        c.A1 = c.V1 + 0x6B8;
        c.V0 = c.V0 | 0x100;
        L27:
        a.WriteU32(c.V1 + 0x674, c.V0);
        c.V0 = a.ReadU32(c.A0);
        c.V0 = c.V0 + 0x1;
        a.WriteU32(c.A0, c.V0);
        a.WriteU32(c.A1, 0);
        // When B+0x6A4 is 1, B+0x6B4 becomes 0x7D and GP+0x210 advances through signed byte
        // tables. From state 0 it reads 0x800F0000-0x2814 plus the bucket A2; from state s it
        // reads 0x800E0000-0x33F4 plus (s-1)*4 plus A2, so state 2 with bucket 3 reads offset 7.
        c.V1 = a.ReadU32(c.GP + 0x568);
        c.V0 = a.ReadU32(c.V1 + 0x6A4);
        c.A0 = 0x1;
        if (c.V0 != c.A0) {
        c.V0 = c.S4 & 0x2;
        }
        else {
        c.V0 = c.S4 & 0x2;
        c.A0 = a.ReadU32(c.GP + 0x210);
        c.V0 = 0x7D;
        if (c.A0 != 0) {
        a.WriteU16(c.V1 + 0x6B4, (ushort)c.V0);
        }
        else {
        a.WriteU16(c.V1 + 0x6B4, (ushort)c.V0);
        c.V0 = 0x800F0000;
        c.V0 = c.V0 - 0x2814;
        c.V0 = c.A2 + c.V0;
            goto L28;
        }
        c.V1 = 0x800E0000;
        c.V1 = c.V1 - 0x33F4;
        c.V0 = c.A0 - 0x1;
        c.V0 = c.V0 << 2;
        c.V0 = c.A2 + c.V0;
        c.V0 = c.V0 + c.V1;
        L28:
        c.A1 = (uint)(sbyte)a.ReadU8(c.V0);
        a.WriteU32(c.GP + 0x210, c.A1);
        c.V0 = 0x2;
        if (c.A1 == c.V0) {
        c.V0 = (uint)((int)(c.A1) < 0x3 ? 1 : 0);
        }
        else {
        c.V0 = (uint)((int)(c.A1) < 0x3 ? 1 : 0);
        if (c.V0 == 0) {
        c.V0 = 0x1;
        }
        else {
        c.V0 = 0x1;
        if (c.A1 == c.V0) {
        c.V0 = c.S4 & 0x2;
            goto L29;
        }
        c.V0 = c.S4 & 0x2;
            goto L34;
        }
        c.V0 = 0x3;
        if (c.A1 == c.V0) {
        c.V0 = 0x4;
            goto L31;
        }
        c.V0 = 0x4;
        if (c.A1 == c.V0) {
        c.V0 = 0x1000;
            goto L30;
        }
        c.V0 = 0x1000;
            goto L34;
        L29:
        if (c.V0 != 0) {
        c.V0 = 0x40;
        }
        else {
        c.V0 = 0x40;
        c.V0 = 0x100;
        a.WriteU32(c.GP + 0x69C, c.V0);
        a.WriteU32(c.GP + 0x6A4, c.A1);
            goto L34;
        }
        a.WriteU32(c.GP + 0x69C, c.V0);
        c.V0 = 0x401;
        a.WriteU32(c.GP + 0x6A4, c.V0);
            goto L34;
        }
        c.A0 = a.ReadU32(c.GP + 0x568);
        c.V1 = a.ReadU32(c.A0 + 0x6A8);
        c.V0 = 0x20;
        a.WriteU32(c.GP + 0x69C, c.V0);
        a.WriteU32(c.GP + 0x6A4, c.A1);
        a.WriteU32(c.A0 + 0x6B8, 0);
        c.V1 = c.V1 - 0x800;
        c.V1 = c.V1 & 0xFFF;
        a.WriteU32(c.A0 + 0x6A8, c.V1);
            goto L34;
        L30:
        c.A0 = a.ReadU32(c.GP + 0x568);
        c.V1 = a.ReadU32(c.GP + 0x6AC);
        a.WriteU32(c.GP + 0x69C, c.V0);
        c.V0 = 0x8;
            goto L32;
        L31:
        c.A0 = a.ReadU32(c.GP + 0x568);
        c.V1 = a.ReadU32(c.GP + 0x6AC);
        c.V0 = 0x800;
        a.WriteU32(c.GP + 0x69C, c.V0);
        c.V0 = 0x4;
        L32:
        a.WriteU32(c.GP + 0x6A4, c.V0);
        a.WriteU32(c.A0 + 0x6A8, c.V1);
        a.WriteU32(c.A0 + 0x6B8, 0);
        a.WriteU32(c.S3 + 0x6C, 0);
            goto L34;
        }
        // When B+0x6A4 is not 1, the state resets to 0 and the flags are set as for state 1.
        a.WriteU32(c.GP + 0x210, 0);
        if (c.V0 != 0) {
        c.V0 = 0x40;
        }
        else {
        c.V0 = 0x40;
        c.V0 = 0x100;
        a.WriteU32(c.GP + 0x69C, c.V0);
        a.WriteU32(c.GP + 0x6A4, c.A0);
            goto L33;
        }
        a.WriteU32(c.GP + 0x69C, c.V0);
        c.V0 = 0x401;
        a.WriteU32(c.GP + 0x6A4, c.V0);
        // A zero byte at 0x800F0000-0x2818 plus A2, with S4 0x10 and R+0x50 lacking 0x8000, sets
        // 0x400000 in R+0x50 and 0x8 in GP+0x6A0 and B+0x674. That bit 0x8 is handled near the
        // start of a call once R+0x50 no longer has 0x400000.
        L33:
        c.V0 = 0x800F0000;
        c.V0 = c.V0 - 0x2818;
        c.V0 = c.A2 + c.V0;
        c.V0 = (uint)(sbyte)a.ReadU8(c.V0);
        if (c.V0 != 0) {
        c.V0 = c.S4 & 0x10;
        }
        else {
        c.V0 = c.S4 & 0x10;
        if (c.V0 != 0) {
        c.A0 = 0x1F800000;
        c.A0 = a.ReadU32(c.A0 + 0xA4);
        c.V1 = a.ReadU32(c.A0 + 0x50);
        c.V0 = c.V1 & 0x8000;
        if (c.V0 != 0) {
        c.V0 = 0x400000;
        }
        else {
        c.V0 = 0x400000;
        c.V0 = c.V1 | c.V0;
        a.WriteU32(c.A0 + 0x50, c.V0);
        c.A0 = a.ReadU32(c.GP + 0x568);
        c.V0 = a.ReadU32(c.GP + 0x6A0);
        c.V1 = a.ReadU32(c.A0 + 0x674);
        c.V0 = c.V0 | 0x8;
        a.WriteU32(c.GP + 0x6A0, c.V0);
        c.V1 = c.V1 | 0x8;
        a.WriteU32(c.A0 + 0x674, c.V1);
            goto L34;
        }
        }
        // Otherwise a B+0x67C of 6 or more starts the same interpolation as at L20 with B+0x6B4 at
        // 0x800; below 6, S4 0x2 only sets B+0x6B4 to 0x800.
        c.V1 = a.ReadU32(c.GP + 0x568);
        c.V0 = a.ReadU32(c.V1 + 0x67C);
        c.V0 = (uint)(c.V0 < 0x6 ? 1 : 0);
        if (c.V0 != 0) {
        c.V0 = c.S4 & 0x2;
        }
        else {
        c.V0 = c.S4 & 0x2;
        c.V0 = 0x800;
        a.WriteU16(c.V1 + 0x6B4, (ushort)c.V0);
        c.A0 = (uint)(short)a.ReadU16(c.S3 + 0x46);
        c.A1 = a.ReadU32(c.V1 + 0x6A8);
        c.RA = 0x8006BEEC;
        func_8005C6CC(c, m);
        c.V1 = a.ReadU32(c.GP + 0x568);
        a.WriteU16(c.V1 + 0x680, (ushort)c.V0);
        c.V0 = 0x8;
        a.WriteU16(c.V1 + 0x682, (ushort)c.V0);
        a.WriteU16(c.V1 + 0x684, (ushort)0);
        c.V0 = (uint)(short)a.ReadU16(c.S3 + 0x46);
        c.V0 = c.V0 << 16;
        a.WriteU32(c.V1 + 0x688, c.V0);
            goto L34;
        }
        if (c.V0 == 0) {
        c.V0 = 0x800;
        }
        else {
        c.V0 = 0x800;
        a.WriteU16(c.V1 + 0x6B4, (ushort)c.V0);
        }
        }
        L34:
        c.V0 = a.ReadU32(c.GP + 0x568);
        // While the countdown B+0x69C is positive and GP+0x6A4 has 0x1, func_8006C344 receives the
        // entry at 0x800E0000-0x39DC and S4 gains 0x4. The target snaps to B+0x69E when
        // func_8005C6CC reports them less than 0x200 apart.
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x69C);
        if ((int)(c.V0) <= 0) {
        c.V0 = c.S4 & 0x4;
            goto L38;
        }
        c.V0 = c.S4 & 0x4;
        c.V0 = a.ReadU32(c.GP + 0x6A4);
        c.V0 = c.V0 & 0x1;
        if (c.V0 == 0) {
        c.A0 = 0x800E0000;
            goto L37;
        }
        c.A0 = 0x800E0000;
        c.A0 = c.A0 - 0x39DC;
        c.RA = 0x8006BF58;
        func_8006C344(c, m);
        c.V0 = a.ReadU32(c.GP + 0x568);
        c.A0 = (uint)(short)a.ReadU16(c.V0 + 0x69E);
        c.A1 = a.ReadU32(c.V0 + 0x6A8);
        c.S4 = c.S4 | 0x4;
        c.RA = 0x8006BF70;
        func_8005C6CC(c, m);
        c.A1 = c.V0;
        c.V1 = (uint)((int)(c.A1) >> 31);
        c.V0 = c.A1 ^ c.V1;
        c.V0 = c.V0 - c.V1;
        c.V0 = (uint)((int)(c.V0) < 0x200 ? 1 : 0);
        if (c.V0 == 0) {
        c.V0 = c.S4 & 0x4;
            goto L38;
        }
        c.V0 = c.S4 & 0x4;
        c.V1 = a.ReadU32(c.GP + 0x568);
        c.V0 = (uint)(short)a.ReadU16(c.V1 + 0x69E);
        a.WriteU32(c.V1 + 0x6A8, c.V0);
            goto L37;
        }
        }
        // Idle path: B+0x6B0 counts calls without a target, and GP+0x6AC follows the target unless
        // S4 has 0x20. Once B+0x6B0 reaches 4, B+0x6B8 is cleared. When B+0x670 lacks bit 0x2 and
        // GP+0x210 is below 2, B+0x6BC is cleared too, after R+0x50 gains 0x400000 if B+0x6B8 had
        // reached 10. GP+0x210 is reset to 0.
        c.V1 = a.ReadU32(c.GP + 0x568);
        c.V0 = a.ReadU32(c.V1 + 0x6B0);
        c.V0 = c.V0 + 0x1;
        a.WriteU32(c.V1 + 0x6B0, c.V0);
        c.V0 = c.S4 & 0x20;
        if (c.V0 == 0) {
        c.V0 = a.ReadU32(c.V1 + 0x6A8);
        a.WriteU32(c.GP + 0x6AC, c.V0);
        }
        c.V0 = a.ReadU32(c.V1 + 0x6B0);
        c.V0 = (uint)(c.V0 < 0x4 ? 1 : 0);
        if (c.V0 == 0) {
        c.V0 = a.ReadU32(c.V1 + 0x670);
        c.V0 = c.V0 & 0x2;
        if (c.V0 == 0) {
        c.V0 = a.ReadU32(c.GP + 0x210);
        c.V0 = (uint)((int)(c.V0) < 0x2 ? 1 : 0);
        if (c.V0 != 0) {
        c.A2 = 0x400000;
            goto L35;
        }
        c.A2 = 0x400000;
        }
        a.WriteU32(c.V1 + 0x6B8, 0);
            goto L36;
        L35:
        c.A1 = 0x1F800000;
        c.A1 = a.ReadU32(c.A1 + 0xA4);
        c.A0 = a.ReadU32(c.A1 + 0x50);
        c.V0 = c.A0 & c.A2;
        if (c.V0 == 0) {
        c.V0 = a.ReadU32(c.V1 + 0x6B8);
        c.V0 = (uint)((int)(c.V0) < 0xA ? 1 : 0);
        if (c.V0 != 0) {
        c.V0 = c.A0 | c.A2;
        }
        else {
        c.V0 = c.A0 | c.A2;
        a.WriteU32(c.A1 + 0x50, c.V0);
        }
        }
        c.V0 = a.ReadU32(c.GP + 0x568);
        a.WriteU32(c.V0 + 0x6B8, 0);
        a.WriteU32(c.V0 + 0x6BC, 0);
        }
        L36:
        a.WriteU32(c.GP + 0x210, 0);
        L37:
        c.V0 = c.S4 & 0x4;
        L38:
        if (c.V0 == 0) {
        c.V0 = 0xFFFFFFBF;
        }
        else {
        c.V0 = 0xFFFFFFBF;
        c.A0 = a.ReadU32(c.GP + 0x69C);
        c.A1 = a.ReadU32(c.GP + 0x568);
        c.A0 = c.A0 & c.V0;
        c.V0 = a.ReadU32(c.GP + 0x6A4);
        c.V1 = 0xFFFFFBFF;
        a.WriteU32(c.GP + 0x69C, c.A0);
        c.V0 = c.V0 & c.V1;
        a.WriteU32(c.GP + 0x6A4, c.V0);
        c.V0 = a.ReadU32(c.A1 + 0x6BC);
        c.A0 = c.A0 | 0x100;
        a.WriteU32(c.A1 + 0x6B8, 0);
        a.WriteU32(c.GP + 0x69C, c.A0);
        c.V0 = c.V0 + 0x1;
        a.WriteU32(c.A1 + 0x6BC, c.V0);
        }
        // Interpolation step: func_8005AF44 gets 1, the amount, the step count and the steps done.
        // Its result is subtracted from the 16.16 value in B+0x688, whose integer part, wrapped to
        // 0..0xFFF, goes to S3+0x46 (0x0A008000 gives 0xA00). When B+0x684 reaches B+0x682,
        // B+0x680 is cleared, S3+0x42 takes S3+0x46 and GP+0x6A4 gains 0x20000.
        c.V0 = a.ReadU32(c.GP + 0x568);
        c.A1 = (uint)(short)a.ReadU16(c.V0 + 0x680);
        if (c.A1 != 0) {
        c.A2 = (uint)(short)a.ReadU16(c.V0 + 0x682);
        c.A3 = (uint)(short)a.ReadU16(c.V0 + 0x684);
        c.A0 = 0x1;
        c.RA = 0x8006C0CC;
        func_8005AF44(c, m);
        c.A0 = a.ReadU32(c.GP + 0x568);
        c.V1 = a.ReadU32(c.A0 + 0x688);
        c.V1 = c.V1 - c.V0;
        a.WriteU32(c.A0 + 0x688, c.V1);
        c.V1 = (uint)((int)(c.V1) >> 16);
        c.V1 = c.V1 & 0xFFF;
        a.WriteU16(c.S3 + 0x46, (ushort)c.V1);
        c.V0 = a.ReadU16(c.A0 + 0x684);
        c.V1 = (uint)(short)a.ReadU16(c.A0 + 0x682);
        c.V0 = c.V0 + 0x1;
        a.WriteU16(c.A0 + 0x684, (ushort)c.V0);
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)(c.V0) >> 16);
        if (c.V0 != c.V1) {
        c.V1 = 0x20000;
        }
        else {
        c.V1 = 0x20000;
        a.WriteU16(c.A0 + 0x680, (ushort)0);
        c.V0 = a.ReadU16(c.S3 + 0x46);
        a.WriteU16(c.S3 + 0x42, (ushort)c.V0);
        c.V0 = a.ReadU32(c.GP + 0x6A4);
        c.V0 = c.V0 | c.V1;
        a.WriteU32(c.GP + 0x6A4, c.V0);
        }
        }
        // With GP+0x6A0 bit 0x1, both counters and the 0x401 bits of GP+0x6A4 are cleared, except
        // when GP+0x69C has 0x40 and GP+0x6A0 lacks 0x40.
        c.V1 = a.ReadU32(c.GP + 0x6A0);
        c.V0 = c.V1 & 0x1;
        if (c.V0 != 0) {
        c.V0 = a.ReadU32(c.GP + 0x69C);
        c.V0 = c.V0 & 0x40;
        if (c.V0 == 0) {
        c.V0 = c.V1 & 0x40;
        }
        else {
        c.V0 = c.V1 & 0x40;
        if (c.V0 == 0) {
            goto L39;
        }
        }
        c.V0 = a.ReadU32(c.GP + 0x568);
        a.WriteU32(c.V0 + 0x6B8, 0);
        a.WriteU32(c.V0 + 0x6BC, 0);
        c.V0 = a.ReadU32(c.GP + 0x6A4);
        c.V1 = 0xFFFFFBFE;
        c.V0 = c.V0 & c.V1;
        a.WriteU32(c.GP + 0x6A4, c.V0);
        }
        L39:
        c.A2 = a.ReadU32(c.GP + 0x568);
        c.V1 = a.ReadU32(c.GP + 0x69C);
        c.V0 = a.ReadU32(c.A2 + 0x66C);
        c.V0 = c.V0 | c.V1;
        a.WriteU32(c.A2 + 0x66C, c.V0);
        c.V1 = a.ReadU32(c.S3);
        c.V0 = a.ReadU32(c.GP + 0x6A4);
        c.A1 = a.ReadU32(c.GP + 0x6AC);
        c.V1 = c.V1 | c.V0;
        a.WriteU32(c.S3, c.V1);
        c.V0 = a.ReadU32(c.A2 + 0x6A8);
        // When the target differs from GP+0x6AC, S3 gets flag 0x200, the target at +0xA and
        // B+0x6B4 at +0x68. If S3's low two bits are set, B+0x6B8 is 0, B+0x6BC is exactly 1 and
        // R+0x50 lacks 0x400000, B+0x6BC is cleared. If func_8005C6CC then reports a difference
        // larger than B+0x6B4, those two bits are cleared and S3+0x68 is doubled.
        if (c.V0 == c.A1) {
        c.V0 = c.V1 | 0x200;
        }
        else {
        c.V0 = c.V1 | 0x200;
        a.WriteU32(c.S3, c.V0);
        c.V0 = a.ReadU16(c.A2 + 0x6A8);
        a.WriteU16(c.S3 + 0xA, (ushort)c.V0);
        c.V0 = a.ReadU32(c.S3);
        c.V1 = a.ReadU16(c.A2 + 0x6B4);
        c.V0 = c.V0 & 0x3;
        if (c.V0 == 0) {
        a.WriteU32(c.S3 + 0x68, c.V1);
        }
        else {
        a.WriteU32(c.S3 + 0x68, c.V1);
        c.V0 = a.ReadU32(c.A2 + 0x6B8);
        if (c.V0 != 0) {
        c.V0 = 0x1;
        }
        else {
        c.V0 = 0x1;
        c.V1 = a.ReadU32(c.A2 + 0x6BC);
        if (c.V1 != c.V0) {
        c.V1 = 0x400000;
        }
        else {
        c.V1 = 0x400000;
        c.V0 = 0x1F800000;
        c.V0 = a.ReadU32(c.V0 + 0xA4);
        c.V0 = a.ReadU32(c.V0 + 0x50);
        c.V0 = c.V0 & c.V1;
        if (c.V0 != 0) {
            goto L40;
        }
        c.A0 = a.ReadU32(c.A2 + 0x6A8);
        a.WriteU32(c.A2 + 0x6BC, 0);
        c.RA = 0x8006C22C;
        func_8005C6CC(c, m);
        c.A1 = c.V0;
        c.A0 = (uint)((int)(c.A1) >> 31);
        c.V1 = a.ReadU32(c.GP + 0x568);
        c.V0 = c.A1 ^ c.A0;
        c.V1 = a.ReadU16(c.V1 + 0x6B4);
        c.V0 = c.V0 - c.A0;
        c.V1 = (uint)((int)(c.V1) < (int)(c.V0) ? 1 : 0);
        if (c.V1 == 0) {
        c.V0 = 0xFFFFFFFC;
        }
        else {
        c.V0 = 0xFFFFFFFC;
        c.V1 = a.ReadU32(c.S3);
        c.A0 = a.ReadU32(c.S3 + 0x68);
        c.V1 = c.V1 & c.V0;
        c.A0 = c.A0 << 1;
        a.WriteU32(c.S3, c.V1);
        a.WriteU32(c.S3 + 0x68, c.A0);
        }
        }
        }
        }
        }
        // S3 gets 0x60000 while R+0x50 has 0x400000, an interpolation runs, or GP+0x6A0 has 0x2;
        // otherwise S3+0x46 is synced to S3+0x42.
        c.V0 = 0x1F800000;
        c.V0 = a.ReadU32(c.V0 + 0xA4);
        c.V0 = a.ReadU32(c.V0 + 0x50);
        c.V1 = 0x400000;
        c.V0 = c.V0 & c.V1;
        if (c.V0 == 0) {
        c.V0 = a.ReadU32(c.GP + 0x568);
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x680);
        if (c.V0 == 0) {
        c.V0 = a.ReadU32(c.GP + 0x6A0);
        c.V0 = c.V0 & 0x2;
        if (c.V0 == 0) {
            goto L41;
        }
        }
        }
        L40:
        c.V0 = a.ReadU32(c.S3);
        c.V1 = 0x60000;
        c.V0 = c.V0 | c.V1;
        a.WriteU32(c.S3, c.V0);
            goto L42;
        L41:
        c.V0 = a.ReadU16(c.S3 + 0x42);
        a.WriteU16(c.S3 + 0x46, (ushort)c.V0);
        }
        }
        L42:
        c.V1 = a.ReadU32(c.GP + 0x568);
        c.V0 = a.ReadU32(c.V1 + 0x6B8);
        if (c.V0 != 0) {
        c.A2 = 0x1C00;
        }
        else {
        c.A2 = 0x1C00;
        c.V0 = a.ReadU32(c.V1 + 0x6BC);
        c.V0 = (uint)(0 < c.V0 ? 1 : 0);
        c.A2 = c.V0 << 12;
        }
        c.A0 = a.ReadU32(c.GP + 0x568);
        c.V1 = a.ReadU16(c.A0 + 0x6D6);
        c.V0 = c.A2 - c.V1;
        c.V0 = c.V0 >> 2;
        c.V1 = c.V1 + c.V0;
        a.WriteU16(c.A0 + 0x6D6, (ushort)c.V1);
        c.RA = a.ReadU32(c.SP + 0x2C);
        c.S6 = a.ReadU32(c.SP + 0x28);
        c.S5 = a.ReadU32(c.SP + 0x24);
        c.S4 = a.ReadU32(c.SP + 0x20);
        c.S3 = a.ReadU32(c.SP + 0x1C);
        c.S2 = a.ReadU32(c.SP + 0x18);
        c.S1 = a.ReadU32(c.SP + 0x14);
        c.S0 = a.ReadU32(c.SP + 0x10);
        c.SP += 0x30;
    }
}
