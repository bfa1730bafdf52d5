/*
 * Five routines work on 176-byte records chosen by two 16-bit arguments. The sign-extended A0
 * picks a word in a pointer table at the base constant plus 30708. The sign-extended A1 times 176
 * picks a record past that pointer. Every routine sets or clears single bits in the record's flag
 * word at +152, and several pass the 16-bit key (A1 << 8) | A0 to helper routines. func_800C3238
 * reinitialises a record, func_800C2F18 and func_800C2D08 advance counters in it once per call,
 * and func_800C31D8 and func_800C3138 set and clear its byte at +20.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;
using ZalriVel.Runtime;

public static partial class MediEvil_game {
    /// <summary>
    /// Advances the step counter at +160 and moves the halfword at +74 toward (+72 × count) /
    /// limit. It applies the same change to two values bounded to 0..127, then clears the bit worth
    /// 16 once the work is done.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_800C2D08(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 56u;
        // (A0 << 16) >> 14 sign-extends the low 16 bits and multiplies by 4 to give the byte
        // offset of a table word, so A0 = 3 gives 12.
        c.V0 = c.A0 << 16;
        c.V1 = 2148466688u;
        c.V1 = c.V1 + 30708u;
        c.V0 = (uint)((int)c.V0 >> 14);
        c.T0 = c.V0 + c.V1;
        c.V1 = c.A1 << 16;
        c.V1 = (uint)((int)c.V1 >> 16);
        // This yields 3·V1, then 12·V1, then 11·V1, and the << 4 below makes 176·V1, the byte
        // offset of record A1; A1 = 2 gives 352.
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 - c.V1;
        c.A3 = c.V0 << 4;
        mem.WriteU32(c.SP + 44u, c.S5);
        // The original A0 and A1 are kept in S5 and S4 because the key and the record address are
        // rebuilt from them after the calls overwrite the argument registers.
        c.S5 = c.A0;
        mem.WriteU32(c.SP + 48u, c.RA);
        mem.WriteU32(c.SP + 40u, c.S4);
        mem.WriteU32(c.SP + 36u, c.S3);
        mem.WriteU32(c.SP + 32u, c.S2);
        mem.WriteU32(c.SP + 28u, c.S1);
        mem.WriteU32(c.SP + 24u, c.S0);
        c.V1 = mem.ReadU32(c.T0);
        c.S4 = c.A1;
        c.S2 = c.V1 + c.A3;
        c.V0 = mem.ReadU32(c.S2 + 160u);
        c.V1 = mem.ReadU32(c.S2 + 156u);
        // The count at +160 is incremented and compared, signed, with the limit at +156, and both
        // branches store the new count.
        c.A2 = c.V0 + 1u;
        c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
        if (c.V0 == 0u) {
            mem.WriteU32(c.S2 + 160u, c.A2);
        } else {
            // Once the count exceeds the limit, the step is skipped and control jumps straight to
            // clearing the bit worth 16 and the final func_800C505C call.
            mem.WriteU32(c.S2 + 160u, c.A2);
            c.V0 = mem.ReadU32(c.T0);
            c.V0 = c.A3 + c.V0;
            goto L1;
        }
        c.V0 = (uint)(short)mem.ReadU16(c.S2 + 72u);
        // The target is the signed half at +72 times the count, divided by the limit, using the
        // low word of the 64-bit product; +72 = 100 with count 3 and limit 10 gives 30.
        long product = (long)(int)c.V0 * (long)(int)c.A2;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.V0 = c.LO;
        // In this signed divide, a zero divisor leaves LO holding the product and calls
        // Bios.Break. INT_MIN / -1 gives INT_MIN with remainder 0, and the test below then also
        // calls Bios.Break.
        if (c.V1 != 0u) {
            if (c.V0 == 2147483648u && c.V1 == uint.MaxValue) {
                c.LO = 2147483648u;
                c.HI = 0u;
            } else {
                c.LO = (uint)((int)c.V0 / (int)c.V1);
                c.HI = (uint)((int)c.V0 % (int)c.V1);
            }
        }
        if (c.V1 == 0u) {
            Bios.Break(c, m);
        }
        c.At = uint.MaxValue;
        if (c.V1 != c.At) {
            c.At = 2147483648u;
        } else {
            c.At = 2147483648u;
            if (c.V0 == c.At) {
                Bios.Break(c, m);
            }
        }
        c.S0 = c.LO;
        c.V0 = (uint)(short)mem.ReadU16(c.S2 + 74u);
        c.V1 = mem.ReadU16(c.S2 + 74u);
        // S0 becomes the change that brings +74 to the target, so +74 = 20 with target 30 gives
        // 10. A change of zero skips straight to the final call.
        c.S0 = c.S0 - c.V0;
        if (c.S0 == 0u) {
            c.V0 = c.A1 << 8;
            goto L2;
        }
        c.V0 = c.A1 << 8;
        c.V0 = c.A0 | c.V0;
        c.V0 = c.V0 << 16;
        // S3 is the sign-extended key (A1 << 8) | A0, so A0 = 3 and A1 = 2 give 515.
        c.S3 = (uint)((int)c.V0 >> 16);
        c.A0 = c.S3;
        c.A1 = c.SP + 16u;
        c.A2 = c.SP + 18u;
        c.V0 = c.V1 + c.S0;
        // The field at +74 is stored as old value plus change, truncated to 16 bits, before the
        // call.
        mem.WriteU16(c.S2 + 74u, (ushort)c.V0);
        c.RA = 2148281864u;
        func_800C505C(c, m);
        // The halfwords at the two stack slots handed to func_800C505C are read back unsigned, and
        // each gets the same change added.
        c.V0 = mem.ReadU16(c.SP + 16u);
        c.S1 = c.V0 + c.S0;
        // Each sum is clamped to 0..127, so 140 becomes 127 and -5 becomes 0.
        c.V0 = (uint)((int)c.S1 < 128 ? 1 : 0);
        if (c.V0 == 0u) {
            c.S1 = 127u;
        }
        if ((int)c.S1 < 0) {
            c.S1 = 0u;
        }
        c.V0 = mem.ReadU16(c.SP + 18u);
        c.S0 = c.V0 + c.S0;
        c.V0 = (uint)((int)c.S0 < 128 ? 1 : 0);
        if (c.V0 == 0u) {
            c.S0 = 127u;
        }
        if ((int)c.S0 >= 0) {
            c.A0 = c.S3;
        } else {
            c.A0 = c.S3;
            c.S0 = 0u;
        }
        c.A1 = c.S1 & 65535u;
        c.A2 = c.S0 & 65535u;
        // func_800C4AD8 receives the key, the two clamped values and 1 in A3.
        c.A3 = 1u;
        c.RA = 2148281960u;
        func_800C4AD8(c, m);
        // The bit worth 16 is cleared only when both values sit at the same end, both 127 or both
        // 0. Any other pair, such as 127 and 0, jumps past the clear to the final call.
        c.V0 = 127u;
        if (c.S1 == c.V0) {
            if (c.S0 == c.S1) {
                c.A0 = c.S5 << 16;
                goto L0;
            }
            c.A0 = c.S5 << 16;
        }
        if (c.S1 != 0u) {
            c.A0 = c.S4 << 8;
            goto L3;
        }
        c.A0 = c.S4 << 8;
        if (c.S0 != 0u) {
            c.A0 = c.S5 | c.A0;
            goto L4;
        }
        c.A0 = c.S5 | c.A0;
        c.A0 = c.S5 << 16;
        L0: ;
        // The record address is rebuilt from S5 and S4 because the calls have replaced the
        // temporaries.
        c.A0 = (uint)((int)c.A0 >> 14);
        c.V1 = c.S4 << 16;
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 - c.V1;
        c.V1 = 2148466688u;
        c.V1 = c.V1 + c.A0;
        c.V1 = mem.ReadU32(c.V1 + 30708u);
        c.V0 = c.V0 << 4;
        c.V0 = c.V0 + c.V1;
        L1: ;
        c.V1 = mem.ReadU32(c.V0 + 152u);
        // The mask clears only the bit worth 16 in the flag word at +152.
        c.A0 = 4294967279u;
        c.V1 = c.V1 & c.A0;
        mem.WriteU32(c.V0 + 152u, c.V1);
        L2: ;
        c.A0 = c.S4 << 8;
        L3: ;
        c.A0 = c.S5 | c.A0;
        L4: ;
        // Every path ends here, passing the sign-extended key and the addresses of the record's
        // halfwords at +92 and +94 to func_800C505C.
        c.A0 = c.A0 << 16;
        c.A0 = (uint)((int)c.A0 >> 16);
        c.A1 = c.S2 + 92u;
        c.A2 = c.S2 + 94u;
        c.RA = 2148282092u;
        func_800C505C(c, m);
        c.RA = mem.ReadU32(c.SP + 48u);
        c.S5 = mem.ReadU32(c.SP + 44u);
        c.S4 = mem.ReadU32(c.SP + 40u);
        c.S3 = mem.ReadU32(c.SP + 36u);
        c.S2 = mem.ReadU32(c.SP + 32u);
        c.S1 = mem.ReadU32(c.SP + 28u);
        c.S0 = mem.ReadU32(c.SP + 24u);
        c.SP = c.SP + 56u;
    }
    /// <summary>
    /// Decrements the countdown at +168 and moves the word at +148 toward the target at +172, then
    /// recomputes the halfword at +84 from +148. When the countdown runs out or the target is
    /// reached, it clears the bits worth 64 and 128.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_800C2F18(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = c.A0 << 16;
        c.V1 = 2148466688u;
        c.V1 = c.V1 + 30708u;
        c.V0 = (uint)((int)c.V0 >> 14);
        c.T1 = c.V0 + c.V1;
        c.V1 = c.A1 << 16;
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 - c.V1;
        c.T0 = c.V0 << 4;
        c.V1 = mem.ReadU32(c.T1);
        // A2 keeps the original A0 for rebuilding the record address at the end, because A0 is
        // reused as scratch.
        c.A2 = c.A0;
        c.A3 = c.V1 + c.T0;
        c.V0 = mem.ReadU32(c.A3 + 168u);
        c.V0 = c.V0 - 1u;
        // When the decremented countdown is negative, the step is skipped. The bit worth 64 is
        // cleared here, and the jump clears the bit worth 128 and returns.
        if ((int)c.V0 >= 0) {
            mem.WriteU32(c.A3 + 168u, c.V0);
        } else {
            mem.WriteU32(c.A3 + 168u, c.V0);
            c.V1 = mem.ReadU32(c.T1);
            c.V1 = c.T0 + c.V1;
            c.V0 = mem.ReadU32(c.V1 + 152u);
            c.A0 = 4294967231u;
            c.V0 = c.V0 & c.A0;
            mem.WriteU32(c.V1 + 152u, c.V0);
            c.V1 = mem.ReadU32(c.T1);
            c.V1 = c.T0 + c.V1;
            goto L2;
        }
        // The signed half at +78 picks the mode: a positive value moves one unit every +78 calls,
        // and zero or a negative value moves |+78| units per call.
        c.A0 = (uint)(short)mem.ReadU16(c.A3 + 78u);
        if ((int)c.A0 > 0) {
            if (c.A0 != 0u) {
                if (c.V0 == 2147483648u && c.A0 == uint.MaxValue) {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                } else {
                    c.LO = (uint)((int)c.V0 / (int)c.A0);
                    c.HI = (uint)((int)c.V0 % (int)c.A0);
                }
            }
            if (c.A0 == 0u) {
                Bios.Break(c, m);
            }
            c.At = uint.MaxValue;
            if (c.A0 != c.At) {
                c.At = 2147483648u;
            } else {
                c.At = 2147483648u;
                if (c.V0 == c.At) {
                    Bios.Break(c, m);
                }
            }
            // A step happens only when the remaining count divides evenly by +78; +78 = 4 steps at
            // counts 8, 4 and 0. Other counts return without touching +84 or the flags.
            c.V0 = c.HI;
            if (c.V0 != 0u) {
                goto L3;
            }
            // Under unsigned comparison, +148 moves one unit toward +172, and nothing is stored
            // when the two are equal.
            c.V1 = mem.ReadU32(c.A3 + 148u);
            c.A0 = mem.ReadU32(c.A3 + 172u);
            c.V0 = (uint)(c.A0 < c.V1 ? 1 : 0);
            if (c.V0 != 0u) {
                c.V0 = c.V1 - 1u;
            } else {
                c.V0 = c.V1 - 1u;
                c.V0 = (uint)(c.V1 < c.A0 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V0 = c.V1 + 1u;
                    goto L1;
                }
                c.V0 = c.V1 + 1u;
            }
            mem.WriteU32(c.A3 + 148u, c.V0);
        } else {
            // Here +148 moves by |+78| toward +172 and is clamped to it. With +172 = 90 and +78 =
            // -5, 100 becomes 95, while 93 would give 88 and be clamped to 90.
            c.V1 = mem.ReadU32(c.A3 + 148u);
            c.T0 = mem.ReadU32(c.A3 + 172u);
            c.V0 = (uint)(c.T0 < c.V1 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = c.V1 + c.A0;
            } else {
                c.V0 = c.V1 + c.A0;
                mem.WriteU32(c.A3 + 148u, c.V0);
                c.V0 = (uint)(c.V0 < c.T0 ? 1 : 0);
                goto L0;
            }
            c.V0 = (uint)(c.V1 < c.T0 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = c.V1 - c.A0;
                goto L1;
            }
            c.V0 = c.V1 - c.A0;
            c.T0 = mem.ReadU32(c.A3 + 172u);
            mem.WriteU32(c.A3 + 148u, c.V0);
            c.V0 = (uint)(c.T0 < c.V0 ? 1 : 0);
            L0: ;
            if (c.V0 != 0u) {
                mem.WriteU32(c.A3 + 148u, c.T0);
            }
        }
        L1: ;
        // +84 = (signed +80 × +148 × 10) / (60 × the word at the base plus 30544), using an
        // unsigned divide; +80 = 6, +148 = 120 and that word = 1 give 7200 / 60 = 120.
        c.V0 = (uint)(short)mem.ReadU16(c.A3 + 80u);
        c.V1 = mem.ReadU32(c.A3 + 148u);
        long product = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.A0 = 2148466688u;
        c.A0 = mem.ReadU32(c.A0 + 30544u);
        c.V0 = c.LO;
        c.V1 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 << 1;
        c.V0 = c.A0 << 4;
        c.V0 = c.V0 - c.A0;
        c.V0 = c.V0 << 2;
        if (c.V0 != 0u) {
            c.LO = c.V1 / c.V0;
            c.HI = c.V1 % c.V0;
        }
        // A zero divisor calls Bios.Break and leaves LO holding the product.
        if (c.V0 == 0u) {
            Bios.Break(c, m);
        }
        c.V1 = c.LO;
        mem.WriteU16(c.A3 + 84u, (ushort)c.V1);
        // A result that is zero or negative as a signed halfword is replaced by 1, so +84 never
        // ends below 1.
        c.V1 = c.V1 << 16;
        if ((int)c.V1 > 0) {
            c.V0 = 1u;
        } else {
            c.V0 = 1u;
            mem.WriteU16(c.A3 + 84u, (ushort)c.V0);
        }
        // The flags are kept unless the countdown has reached zero or +148 equals +172.
        c.V0 = mem.ReadU32(c.A3 + 168u);
        if (c.V0 != 0u) {
            c.V1 = mem.ReadU32(c.A3 + 148u);
            c.V0 = mem.ReadU32(c.A3 + 172u);
            if (c.V1 != c.V0) {
                goto L3;
            }
        }
        // The record address is rebuilt from the saved A0 in A2 and the unchanged A1.
        c.A2 = c.A2 << 16;
        c.V0 = 2148466688u;
        c.V0 = c.V0 + 30708u;
        c.A2 = (uint)((int)c.A2 >> 14);
        c.A2 = c.A2 + c.V0;
        c.V0 = c.A1 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 = c.V0 << 1;
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 - c.V0;
        c.A1 = mem.ReadU32(c.A2);
        c.V1 = c.V1 << 4;
        c.A1 = c.V1 + c.A1;
        c.V0 = mem.ReadU32(c.A1 + 152u);
        c.A0 = 4294967231u;
        c.V0 = c.V0 & c.A0;
        mem.WriteU32(c.A1 + 152u, c.V0);
        c.V0 = mem.ReadU32(c.A2);
        c.V1 = c.V1 + c.V0;
        L2: ;
        // Both exits of the countdown and target logic reach this clear of the bit worth 128.
        c.V0 = mem.ReadU32(c.V1 + 152u);
        c.A0 = 4294967167u;
        c.V0 = c.V0 & c.A0;
        mem.WriteU32(c.V1 + 152u, c.V0);
        L3: ;
    }
    /// <summary>
    /// Passes the record's key to func_800C50C0, then zeroes the byte at +20 and clears the bit
    /// worth 2 in +152.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_800C3138(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 32u;
        mem.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A0 << 16;
        c.V0 = 2148466688u;
        c.V0 = c.V0 + 30708u;
        c.S2 = (uint)((int)c.S2 >> 14);
        c.S2 = c.S2 + c.V0;
        c.V0 = c.A1 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        mem.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.V0 << 1;
        c.S0 = c.S0 + c.V0;
        c.S0 = c.S0 << 2;
        c.S0 = c.S0 - c.V0;
        c.S0 = c.S0 << 4;
        c.A1 = c.A1 << 8;
        c.A0 = c.A0 | c.A1;
        c.A0 = c.A0 << 16;
        mem.WriteU32(c.SP + 28u, c.RA);
        mem.WriteU32(c.SP + 20u, c.S1);
        // S1 holds the record address from before the call, while the flag update after the call
        // re-reads the table pointer.
        c.S1 = mem.ReadU32(c.S2);
        c.A0 = (uint)((int)c.A0 >> 16);
        c.S1 = c.S1 + c.S0;
        c.RA = 2148282776u;
        func_800C50C0(c, m);
        mem.WriteU8(c.S1 + 20u, (byte)0);
        c.V0 = mem.ReadU32(c.S2);
        c.S0 = c.S0 + c.V0;
        c.V0 = mem.ReadU32(c.S0 + 152u);
        c.V1 = 4294967293u;
        c.V0 = c.V0 & c.V1;
        mem.WriteU32(c.S0 + 152u, c.V0);
        c.RA = mem.ReadU32(c.SP + 28u);
        c.S2 = mem.ReadU32(c.SP + 24u);
        c.S1 = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
    /// <summary>
    /// Sets the byte at +20 to 1 and clears the bit worth 8 in +152, with no call involved.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_800C31D8(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.A0 = c.A0 << 16;
        c.V0 = 2148466688u;
        c.V0 = c.V0 + 30708u;
        c.A0 = (uint)((int)c.A0 >> 14);
        c.A0 = c.A0 + c.V0;
        c.A1 = c.A1 << 16;
        c.A1 = (uint)((int)c.A1 >> 16);
        c.V0 = c.A1 << 1;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 - c.A1;
        c.V0 = c.V0 << 4;
        c.V1 = mem.ReadU32(c.A0);
        c.A1 = 1u;
        c.V1 = c.V1 + c.V0;
        mem.WriteU8(c.V1 + 20u, (byte)c.A1);
        c.V1 = mem.ReadU32(c.A0);
        c.V0 = c.V0 + c.V1;
        c.V1 = mem.ReadU32(c.V0 + 152u);
        c.A0 = 4294967287u;
        c.V1 = c.V1 & c.A0;
        mem.WriteU32(c.V0 + 152u, c.V1);
    }
    /// <summary>
    /// Reinitialises a record by adjusting its flags, calling func_800C50C0 with the key and then
    /// func_800C5178, and resetting its fields.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_800C3238(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 24u;
        c.T0 = c.A0 << 16;
        c.V0 = 2148466688u;
        c.V0 = c.V0 + 30708u;
        c.T0 = (uint)((int)c.T0 >> 14);
        c.T0 = c.T0 + c.V0;
        c.V0 = c.A1 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 = c.V0 << 1;
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 - c.V0;
        mem.WriteU32(c.SP + 20u, c.RA);
        mem.WriteU32(c.SP + 16u, c.S0);
        c.V0 = mem.ReadU32(c.T0);
        c.V1 = c.V1 << 4;
        c.S0 = c.V0 + c.V1;
        // Clears the bits worth 1, 2, 8 and 1024 in +152, re-reading the table pointer before each
        // clear, and then sets the bit worth 4.
        c.V0 = mem.ReadU32(c.S0 + 152u);
        c.A2 = 4294967294u;
        c.V0 = c.V0 & c.A2;
        mem.WriteU32(c.S0 + 152u, c.V0);
        c.A2 = mem.ReadU32(c.T0);
        c.A2 = c.V1 + c.A2;
        c.V0 = mem.ReadU32(c.A2 + 152u);
        c.A3 = 4294967293u;
        c.V0 = c.V0 & c.A3;
        mem.WriteU32(c.A2 + 152u, c.V0);
        c.A2 = mem.ReadU32(c.T0);
        c.A1 = c.A1 << 8;
        c.A2 = c.V1 + c.A2;
        c.V0 = mem.ReadU32(c.A2 + 152u);
        c.A3 = 4294967287u;
        c.V0 = c.V0 & c.A3;
        mem.WriteU32(c.A2 + 152u, c.V0);
        c.A2 = mem.ReadU32(c.T0);
        c.A0 = c.A0 | c.A1;
        c.A2 = c.V1 + c.A2;
        c.V0 = mem.ReadU32(c.A2 + 152u);
        c.A3 = 4294966271u;
        c.V0 = c.V0 & c.A3;
        mem.WriteU32(c.A2 + 152u, c.V0);
        c.V0 = mem.ReadU32(c.T0);
        c.A0 = c.A0 << 16;
        c.V1 = c.V1 + c.V0;
        c.V0 = mem.ReadU32(c.V1 + 152u);
        c.A0 = (uint)((int)c.A0 >> 16);
        c.V0 = c.V0 | 4u;
        mem.WriteU32(c.V1 + 152u, c.V0);
        c.RA = 2148283136u;
        func_800C50C0(c, m);
        c.RA = 2148283144u;
        func_800C5178(c, m);
        c.A3 = 0u;
        c.T2 = 64u;
        c.T1 = 127u;
        // Starting values are copied within the record: +132 to +144, +140 to +148 (the value
        // func_800C2F18 steps), the halfword +86 to +84, and +4 to both +0 and +8.
        c.V0 = mem.ReadU32(c.S0 + 132u);
        c.V1 = mem.ReadU32(c.S0 + 140u);
        c.A0 = mem.ReadU16(c.S0 + 86u);
        c.A1 = mem.ReadU32(c.S0 + 4u);
        c.A2 = mem.ReadU32(c.S0 + 4u);
        c.T0 = c.S0;
        // Zeroes byte fields between +20 and +33 and the word at +136.
        mem.WriteU8(c.S0 + 20u, (byte)0);
        mem.WriteU32(c.S0 + 136u, 0u);
        mem.WriteU8(c.S0 + 28u, (byte)0);
        mem.WriteU8(c.S0 + 24u, (byte)0);
        mem.WriteU8(c.S0 + 25u, (byte)0);
        mem.WriteU8(c.S0 + 30u, (byte)0);
        mem.WriteU8(c.S0 + 26u, (byte)0);
        mem.WriteU8(c.S0 + 27u, (byte)0);
        mem.WriteU8(c.S0 + 31u, (byte)0);
        mem.WriteU8(c.S0 + 23u, (byte)0);
        mem.WriteU8(c.S0 + 33u, (byte)0);
        mem.WriteU8(c.S0 + 28u, (byte)0);
        mem.WriteU8(c.S0 + 29u, (byte)0);
        mem.WriteU8(c.S0 + 21u, (byte)0);
        mem.WriteU8(c.S0 + 22u, (byte)0);
        mem.WriteU32(c.S0 + 144u, c.V0);
        mem.WriteU32(c.S0 + 148u, c.V1);
        mem.WriteU16(c.S0 + 84u, (ushort)c.A0);
        mem.WriteU32(c.S0, c.A1);
        mem.WriteU32(c.S0 + 8u, c.A2);
        // Sixteen passes, with A3 running 0..15, fill three arrays: byte +55+i gets i, byte +39+i
        // gets 64, and halfword +96+2i gets 127, with T0 advancing 2 bytes per pass.
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = c.S0 + c.A3;
            mem.WriteU8(c.V0 + 55u, (byte)c.A3);
            mem.WriteU8(c.V0 + 39u, (byte)c.T2);
            mem.WriteU16(c.T0 + 96u, (ushort)c.T1);
            c.A3 = c.A3 + 1u;
            c.V0 = (uint)((int)c.A3 < 16 ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.T0 = c.T0 + 2u;
        }
        c.T0 = c.T0 + 2u;
        c.V0 = 127u;
        // +92 and +94 start at 127, the top of the range func_800C2D08 clamps into, and are the
        // pair it passes to func_800C505C.
        mem.WriteU16(c.S0 + 92u, (ushort)c.V0);
        mem.WriteU16(c.S0 + 94u, (ushort)c.V0);
        c.RA = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
}
