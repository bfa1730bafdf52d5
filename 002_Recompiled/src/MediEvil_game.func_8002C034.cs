/*
 * Maintains a ring of 44-byte entries belonging to the record whose address is read from GP+1120,
 * working entirely through the register fields of c and the memory behind m. The flag word at
 * record+28, also addressed through S6, decides what runs. With bit 0 set, and the record's
 * vectors at record+56 and record+60 differing from the current entry, the method either writes
 * one entry through func_8002C9F8 or, under bit 2, writes a run of up to nine interpolated
 * entries. That run is built from two func_8009B1AC results over sums of squared differences and
 * two func_8002CA84 results. After that, while record+72 is positive, each live entry's two 16-bit
 * counters are lowered, entries whose counters are both zero are retired, and the others receive
 * two words read back from Gte slot 22. The whole pass is skipped when a word at a fixed address
 * equals 1, and the caller's registers are kept in a 192-byte frame and restored on the single
 * exit.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Nothing is returned on purpose: all effects are writes to the record, its entry array,
        /// the word at record+4 and Gte state. SP, RA, FP and S0–S7 come back to their values on
        /// entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002C034(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is some other IMemory implementation; a
            // and m are the same object, and callees still receive m.
            PSMemory a = (PSMemory)m;
            // Adding 4294967104 wraps around to subtracting 192, which opens the frame that the
            // final SP adjustment closes. Offsets 152–188 hold saved registers; offsets 16–144 are
            // scratch for a stack argument, vectors, increments and accumulators.
            c.SP = unchecked(c.SP +   4294967104u);
            // S5 and S1 are saved before they are first overwritten; the other callee-saved
            // registers are stored after the loads below but before any branch, so every path
            // restores all of them.
            a.WriteU32(c.SP +   172u, c.S5);
            // S5 starts at zero: it supplies the wrapped successor index 0 below, and nothing
            // changes it before the direct write path uses it at entry+24.
            c.S5 = 0u;
            c.V0 = 2148466688u;
            a.WriteU32(c.SP +   156u, c.S1);
            // S1 stays the record pointer for the whole method. Fields used: +4 a word that may
            // get bit value 16, +8 a multiplier, +24 the entry array, +52 a write counter, +56 and
            // +60 pointers to two three-short vectors, +64 the start index for aging, +68 the
            // index of the last written entry and +72 the live count.
            c.S1 = a.ReadU32(c.GP +   1120u);
            // V0 holds a fixed base and the wrapped constant acts as a negative offset from it;
            // the word loaded there is the only thing that decides whether any work is done.
            c.V1 = a.ReadU32(c.V0 +   4294962800u);
            c.V0 = 1u;
            // Every call below assigns RA first, so the caller's RA must be in the frame before
            // the first call.
            a.WriteU32(c.SP + 188u, c.RA);
            a.WriteU32(c.SP + 184u, c.FP);
            a.WriteU32(c.SP + 180u, c.S7);
            a.WriteU32(c.SP + 176u, c.S6);
            a.WriteU32(c.SP + 168u, c.S4);
            a.WriteU32(c.SP + 164u, c.S3);
            a.WriteU32(c.SP + 160u, c.S2);
            a.WriteU32(c.SP + 152u, c.S0);
            // When the word equals 1, only S6 is set and control falls straight to the register
            // restore: no entry, counter or flag is touched.
            if (c.V1 == c.V0) {
                c.S6 = unchecked(c.S1 +   28u);
            }
            else
            {
                // S6 points at the part of the record that starts at record+28. Its word at +0 is
                // the flag word tested in both phases (values 1, 2, 4, 8 and 16), +4 is a divisor,
                // +10 the ring size as u16, +12 and +14 two more divisors, and +16 and +20 words
                // loaded into Gte slot 6.
                c.S6 = unchecked(c.S1 +   28u);
                c.V0 = a.ReadU16(c.S6 +   10u);
                c.S3 = a.ReadU32(c.S1 +   68u);
                // Subtracting 1 gives the last valid index; a ring size of 8 gives 7.
                c.V0 = unchecked(c.V0 +   4294967295u);
                // S4 becomes the successor of S3 with wraparound: with size 8, S3 = 3 gives 4,
                // while S3 = 7 gives 0, taken from S5.
                if (c.S3 == c.V0) {
                    c.S4 = c.S5;
                } else
                {
                    c.S4 = c.S5;
                    c.S4 = unchecked(c.S3 +   1u);
                }
                // Bit 0 of the flag word gates the whole writing phase; when it is clear, control
                // goes straight to the aging phase.
                c.V0 = a.ReadU32(c.S1 +   28u);
                c.V0 = c.V0 & 1u;
                if (c.V0 == 0u) {
                    c.V0 = unchecked(c.S3 <<  1);
                } else
                {
                    // The shift-add chain multiplies S3 by 44: 2·S3 + S3 = 3·S3, ×4 = 12·S3, −S3 =
                    // 11·S3, ×4 = 44·S3. For S3 = 5 this gives 220, the byte offset of entry 5 in
                    // the array at record+24.
                    c.V0 = unchecked(c.S3 <<  1);
                    c.V0 = unchecked(c.V0 + c.S3);
                    c.V0 = unchecked(c.V0 <<  2);
                    c.V0 = unchecked(c.V0 - c.S3);
                    c.V0 = unchecked(c.V0 <<  2);
                    // V1 is the entry array base and A0 the live count; S0 becomes the address of
                    // the current entry on both branches.
                    c.V1 = a.ReadU32(c.S1 +   24u);
                    c.A0 = a.ReadU32(c.S1 +   72u);
                    bool keyUnchanged = false;
                    // With a live count of zero, no comparison is made and keyUnchanged stays
                    // false. An entry is therefore written whenever the ring is empty, and because
                    // the count is not positive, it is the direct write path that does it.
                    if (c.A0 == 0u) {
                        c.S0 = unchecked(c.V1 + c.V0);
                    } else
                    {
                        c.S0 = unchecked(c.V1 + c.V0);
                        // Compares the current entry's signed shorts at +0, +2 and +4 with the
                        // vector at record+56, and its shorts at +8, +10 and +12 with the vector
                        // at record+60. The chain stops at the first mismatch; only when all six
                        // match is keyUnchanged set, and then nothing is written this pass.
                        c.A0 = a.ReadU32(c.S1 +   56u);
                        // Each short is sign-extended before the compare, but since both sides are
                        // extended the same way, equality means the 16-bit values match.
                        c.V1 = unchecked((uint)((short)a.ReadU16(c.S0)));
                        c.V0 = unchecked((uint)((short)a.ReadU16(c.A0)));
                        if (c.V1 == c.V0) {
                            c.V1 = unchecked((uint)((short)a.ReadU16(c.S0 +   2u)));
                            c.V0 = unchecked((uint)((short)a.ReadU16(c.A0 +   2u)));
                            if (c.V1 == c.V0) {
                                c.V1 = unchecked((uint)((short)a.ReadU16(c.S0 +   4u)));
                                c.V0 = unchecked((uint)((short)a.ReadU16(c.A0 +   4u)));
                                if (c.V1 == c.V0) {
                                    c.A0 = a.ReadU32(c.S1 +   60u);
                                    c.V1 = unchecked((uint)((short)a.ReadU16(c.S0 +   8u)));
                                    c.V0 = unchecked((uint)((short)a.ReadU16(c.A0)));
                                    if (c.V1 == c.V0) {
                                        c.V1 = unchecked((uint)((short)a.ReadU16(c.S0 +   10u)));
                                        c.V0 = unchecked((uint)((short)a.ReadU16(c.A0 +   2u)));
                                        if (c.V1 == c.V0) {
                                            c.V1 = unchecked((uint)((short)a.ReadU16(c.S0 +   12u)));
                                            c.V0 = unchecked((uint)((short)a.ReadU16(c.A0 +   4u)));
                                            keyUnchanged = c.V1 == c.V0;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Two write strategies follow: an interpolated run when flag bit 2 (value 4)
                    // is set and the live count is positive, otherwise one direct write. stepped
                    // marks that the interpolated branch was entered, whether or not its distance
                    // test then writes anything.
                    if (!keyUnchanged)
                    {
                        bool stepped = false;
                        c.V0 = a.ReadU32(c.S6);
                        c.V0 = c.V0 & 4u;
                        // Both skip branches leave V0 = 2·S4, the first step of the ×44 product
                        // that the direct write path completes.
                        if (c.V0 == 0u) {
                            c.V0 = unchecked(c.S4 <<  1);
                        } else
                        {
                            c.V0 = unchecked(c.S4 <<  1);
                            c.V0 = a.ReadU32(c.S1 +   72u);
                            // Signed test: a zero or negative live count sends control to the
                            // direct write path.
                            if ((int)c.V0 <= 0) {
                                c.V0 = unchecked(c.S4 <<  1);
                            } else
                            {
                                c.V0 = unchecked(c.S4 <<  1);
                                // For each of the three shorts of the vector at record+56, the
                                // difference source − entry is kept at SP+48/52/56 and squared.
                                // For example, source (10, 0, 0) against entry (4, 0, 0) stores 6
                                // at SP+48 and contributes 36 to the sum.
                                c.V0 = a.ReadU32(c.S1 +   56u);
                                c.V1 = unchecked((uint)((short)a.ReadU16(c.S0)));
                                c.V0 = unchecked((uint)((short)a.ReadU16(c.V0)));
                                c.V0 = unchecked(c.V0 - c.V1);
                                {
                                    // Emulates a signed 32×32 multiply: the 64-bit product is
                                    // split into LO (low word) and HI (high word), and only LO is
                                    // read afterwards.
                                    long r = unchecked((long)(int)c.V0 * (long)(int)c.V0);
                                    c.LO = unchecked((uint)r);
                                    c.HI = unchecked((uint)(r >> 32));
                                }
                                a.WriteU32(c.SP +   48u, c.V0);
                                c.V0 = a.ReadU32(c.S1 +   56u);
                                c.V1 = unchecked((uint)((short)a.ReadU16(c.S0 +   2u)));
                                c.V0 = unchecked((uint)((short)a.ReadU16(c.V0 +   2u)));
                                // Each square is copied out of LO before the next multiply
                                // replaces it; the three squares end up in A1, A0 and LO and are
                                // summed into A0 as the argument for func_8009B1AC.
                                c.A1 = c.LO;
                                c.V0 = unchecked(c.V0 - c.V1);
                                {
                                    long r = unchecked((long)(int)c.V0 * (long)(int)c.V0);
                                    c.LO = unchecked((uint)r);
                                    c.HI = unchecked((uint)(r >> 32));
                                }
                                a.WriteU32(c.SP +   52u, c.V0);
                                c.V0 = a.ReadU32(c.S1 +   56u);
                                c.V1 = unchecked((uint)((short)a.ReadU16(c.S0 +   4u)));
                                c.V0 = unchecked((uint)((short)a.ReadU16(c.V0 +   4u)));
                                c.A0 = c.LO;
                                c.V0 = unchecked(c.V0 - c.V1);
                                {
                                    long r = unchecked((long)(int)c.V0 * (long)(int)c.V0);
                                    c.LO = unchecked((uint)r);
                                    c.HI = unchecked((uint)(r >> 32));
                                }
                                a.WriteU32(c.SP +   56u, c.V0);
                                c.A0 = unchecked(c.A1 + c.A0);
                                c.V1 = c.LO;
                                c.A0 = unchecked(c.A0 + c.V1);
                                c.RA = 0x8002C1DC;
                                // The V0 result is moved into S2 only after the second triple's
                                // squares have been formed, which works because none of the lines
                                // in between write V0.
                                func_8009B1AC(c, m);
                                // The same difference-and-square sequence runs for the entry's
                                // shorts at +8, +10 and +12 against the vector at record+60. The
                                // differences are kept at SP+64/68/72, and the sum goes to a
                                // second func_8009B1AC call whose result goes to S7.
                                c.V1 = a.ReadU32(c.S1 +   60u);
                                c.A0 = unchecked((uint)((short)a.ReadU16(c.S0 +   8u)));
                                c.V1 = unchecked((uint)((short)a.ReadU16(c.V1)));
                                c.V1 = unchecked(c.V1 - c.A0);
                                {
                                    long r = unchecked((long)(int)c.V1 * (long)(int)c.V1);
                                    c.LO = unchecked((uint)r);
                                    c.HI = unchecked((uint)(r >> 32));
                                }
                                a.WriteU32(c.SP +   64u, c.V1);
                                c.V1 = a.ReadU32(c.S1 +   60u);
                                c.A0 = unchecked((uint)((short)a.ReadU16(c.S0 +   10u)));
                                c.V1 = unchecked((uint)((short)a.ReadU16(c.V1 +   2u)));
                                c.A2 = c.LO;
                                c.V1 = unchecked(c.V1 - c.A0);
                                {
                                    long r = unchecked((long)(int)c.V1 * (long)(int)c.V1);
                                    c.LO = unchecked((uint)r);
                                    c.HI = unchecked((uint)(r >> 32));
                                }
                                a.WriteU32(c.SP +   68u, c.V1);
                                c.V1 = a.ReadU32(c.S1 +   60u);
                                c.A0 = unchecked((uint)((short)a.ReadU16(c.S0 +   12u)));
                                c.V1 = unchecked((uint)((short)a.ReadU16(c.V1 +   4u)));
                                c.A1 = c.LO;
                                c.V1 = unchecked(c.V1 - c.A0);
                                {
                                    long r = unchecked((long)(int)c.V1 * (long)(int)c.V1);
                                    c.LO = unchecked((uint)r);
                                    c.HI = unchecked((uint)(r >> 32));
                                }
                                c.S2 = c.V0;
                                a.WriteU32(c.SP +   72u, c.V1);
                                c.A0 = unchecked(c.A2 + c.A1);
                                c.T0 = c.LO;
                                c.A0 = unchecked(c.A0 + c.T0);
                                c.RA = 0x8002C24C;
                                func_8009B1AC(c, m);
                                c.S7 = c.V0;
                                // Signed comparison of S7 − S2 against S2 >> 1 (arithmetic shift).
                                // With S2 = 100 and S7 = 140, 40 < 50, so nothing is written but
                                // stepped is still set. With S7 = 160, 60 ≥ 50, and the run is
                                // generated.
                                c.V0 = unchecked(c.S7 - c.S2);
                                c.V1 = unchecked((uint)((int)c.S2 >> 1));
                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                if (c.V0 != 0u) {
                                    c.V0 = unchecked(c.S4 <<  1);
                                } else
                                {
                                    c.V0 = unchecked(c.S4 <<  1);
                                    // func_800A4B9C receives A0 = SP+64 and A1 = SP+48, the two
                                    // stored difference triples. The triple at SP+48 is read back
                                    // after the call, so whatever the call leaves there feeds the
                                    // scaling that follows.
                                    c.A0 = unchecked(c.SP +   64u);
                                    c.A1 = unchecked(c.SP +   48u);
                                    c.RA = 0x8002C270;
                                    func_800A4B9C(c, m);
                                    c.V0 = a.ReadU32(c.SP +   48u);
                                    {
                                        // Each word of the SP+48 triple is multiplied by S2 and
                                        // shifted right by 12 (arithmetic), which scales it by
                                        // S2/4096 and rounds toward negative infinity. For
                                        // example, 2048 × 100 = 204800, and 204800 >> 12 = 50.
                                        long r = unchecked((long)(int)c.V0 * (long)(int)c.S2);
                                        c.LO = unchecked((uint)r);
                                        c.HI = unchecked((uint)(r >> 32));
                                    }
                                    c.T0 = c.LO;
                                    c.V0 = a.ReadU32(c.SP +   52u);
                                    {
                                        long r = unchecked((long)(int)c.V0 * (long)(int)c.S2);
                                        c.LO = unchecked((uint)r);
                                        c.HI = unchecked((uint)(r >> 32));
                                    }
                                    c.V1 = c.LO;
                                    c.V0 = a.ReadU32(c.SP +   56u);
                                    {
                                        long r = unchecked((long)(int)c.V0 * (long)(int)c.S2);
                                        c.LO = unchecked((uint)r);
                                        c.HI = unchecked((uint)(r >> 32));
                                    }
                                    c.V0 = unchecked((uint)((int)c.T0 >> 12));
                                    a.WriteU32(c.SP +   48u, c.V0);
                                    c.V0 = unchecked((uint)((int)c.V1 >> 12));
                                    a.WriteU32(c.SP +   52u, c.V0);
                                    c.A0 = c.LO;
                                    c.V0 = unchecked((uint)((int)c.A0 >> 12));
                                    a.WriteU32(c.SP +   56u, c.V0);
                                    // The first vector of the entry at S3 is rewritten as the
                                    // record+56 vector minus the scaled triple. The reads and
                                    // writes are 16-bit, so only the low halves of the stored
                                    // words matter.
                                    c.V0 = a.ReadU32(c.S1 +   56u);
                                    c.V1 = a.ReadU16(c.SP +   48u);
                                    c.V0 = a.ReadU16(c.V0);
                                    c.V0 = unchecked(c.V0 - c.V1);
                                    a.WriteU16(c.S0, (ushort)c.V0);
                                    c.V0 = a.ReadU32(c.S1 +   56u);
                                    c.V1 = a.ReadU16(c.SP +   52u);
                                    c.V0 = a.ReadU16(c.V0 +   2u);
                                    c.V0 = unchecked(c.V0 - c.V1);
                                    a.WriteU16(c.S0 +   2u, (ushort)c.V0);
                                    c.V0 = a.ReadU32(c.S1 +   56u);
                                    c.V1 = a.ReadU16(c.SP +   56u);
                                    c.V0 = a.ReadU16(c.V0 +   4u);
                                    c.V0 = unchecked(c.V0 - c.V1);
                                    a.WriteU16(c.S0 +   4u, (ushort)c.V0);
                                    // func_8002CA84 is called on the entry itself only when the
                                    // live count is positive and the short at entry+30 equals
                                    // 32767. The arguments are A0 = S2, A1 = S7, A2 = the entry,
                                    // A3 = entry+8, and a fifth argument, entry+16, placed in the
                                    // stack slot at SP+16.
                                    c.V0 = a.ReadU32(c.S1 +   72u);
                                    if ((int)c.V0 <= 0) {
                                        c.V0 = 32767u;
                                    } else
                                    {
                                        c.V0 = 32767u;
                                        c.V1 = unchecked((uint)((short)a.ReadU16(c.S0 +   30u)));
                                        if (c.V1 == c.V0) {
                                            c.A0 = c.S2;
                                            c.A1 = c.S7;
                                            c.A2 = c.S0;
                                            c.A3 = unchecked(c.S0 +   8u);
                                            c.V0 = unchecked(c.S0 +   16u);
                                            a.WriteU32(c.SP +   16u, c.V0);
                                            c.RA = 0x8002C338;
                                            func_8002CA84(c, m);
                                            c.T1 = c.V0;
                                            // The result's upper 16 bits go to entry+28 and its
                                            // low 16 bits to entry+30. For a result of 3·65536 +
                                            // 65520 = 196592, +28 gets 3 and +30 gets 65520.
                                            c.V0 = unchecked((uint)((int)c.T1 >> 16));
                                            a.WriteU16(c.S0 +   28u, (ushort)c.V0);
                                            a.WriteU16(c.S0 +   30u, (ushort)c.T1);
                                        }
                                    }
                                    // The second func_8002CA84 call uses the same S2 and S7,
                                    // passes the record's two vector pointers in A2 and A3, and
                                    // puts SP+24 in the stack argument slot. The shorts at SP+24,
                                    // +26 and +28 are read later, and the word at SP+24 is copied
                                    // into the final entry.
                                    c.A0 = c.S2;
                                    c.V0 = unchecked(c.SP +   24u);
                                    a.WriteU32(c.SP +   16u, c.V0);
                                    c.A2 = a.ReadU32(c.S1 +   56u);
                                    c.A3 = a.ReadU32(c.S1 +   60u);
                                    c.A1 = c.S7;
                                    c.RA = 0x8002C364;
                                    func_8002CA84(c, m);
                                    // The result is split: T6 takes the signed upper 16 bits and
                                    // FP the low 16 bits. T6 is parked at SP+144 because T6 is
                                    // reused before the loop and inside it.
                                    c.FP = c.V0;
                                    c.T6 = unchecked((uint)((int)c.FP >> 16));
                                    c.FP = c.FP & 65535u;
                                    // A zero S2 is raised to 1, so the step division below never
                                    // has a zero divisor; both branches store T6 first.
                                    if (c.S2 != 0u) {
                                        a.WriteU32(c.SP +   144u, c.T6);
                                    } else
                                    {
                                        a.WriteU32(c.SP +   144u, c.T6);
                                        c.S2 = 1u;
                                    }
                                    // The step count is (S7 − 2 + S2) / S2, a signed division that
                                    // rounds toward zero, clamped to at most 8 and then
                                    // incremented. With S2 = 100 and S7 = 350, 448 / 100 = 4,
                                    // giving 5 steps. With S7 = 2000, the quotient of 20 is
                                    // clamped to 8, giving 9 steps.
                                    c.V0 = unchecked(c.S7 - 2u);
                                    c.V0 = unchecked(c.V0 + c.S2);
                                    if (c.S2 != 0u)
                                    {
                                        // C# throws OverflowException for int.MinValue / −1 even
                                        // in unchecked code, so that case is handled separately:
                                        // LO is set to int.MinValue and HI to 0.
                                        if (c.V0 == 2147483648u && c.S2 == uint.MaxValue)
                                        {
                                            c.LO = 2147483648u;
                                            c.HI = 0u;
                                        }
                                        else
                                        {
                                            c.LO = unchecked((uint)((int)c.V0 / (int)c.S2));
                                            c.HI = unchecked((uint)((int)c.V0 % (int)c.S2));
                                        }
                                    }
                                    c.T1 = c.LO;
                                    // Signed compare: quotients of 9 and above become 8. A
                                    // negative quotient passes through unchanged, and after the
                                    // increment it gives a loop counter below zero, so the run
                                    // writes nothing.
                                    c.V0 = (uint)((int)c.T1 < 9 ? 1 : 0);
                                    if (c.V0 == 0u) {
                                        c.T1 = 8u;
                                    }
                                    c.A3 = a.ReadU32(c.SP +   48u);
                                    // T1 is now the step count. Each of the six differences is
                                    // shifted left by 12 and divided by it, giving per-step
                                    // increments on the same ×4096 scale as the accumulators. For
                                    // example, a difference of 40 over 5 steps gives 163840 / 5 =
                                    // 32768, which is 8 per step.
                                    c.T1 = unchecked(c.T1 +   1u);
                                    c.A3 = unchecked(c.A3 <<  12);
                                    if (c.T1 != 0u)
                                    {
                                        if (c.A3 == 2147483648u && c.T1 == uint.MaxValue)
                                        {
                                            c.LO = 2147483648u;
                                            c.HI = 0u;
                                        }
                                        else
                                        {
                                            c.LO = unchecked((uint)((int)c.A3 / (int)c.T1));
                                            c.HI = unchecked((uint)((int)c.A3 % (int)c.T1));
                                        }
                                    }
                                    c.A3 = c.LO;
                                    c.A2 = a.ReadU32(c.SP +   52u);
                                    c.A2 = unchecked(c.A2 <<  12);
                                    if (c.T1 != 0u)
                                    {
                                        if (c.A2 == 2147483648u && c.T1 == uint.MaxValue)
                                        {
                                            c.LO = 2147483648u;
                                            c.HI = 0u;
                                        }
                                        else
                                        {
                                            c.LO = unchecked((uint)((int)c.A2 / (int)c.T1));
                                            c.HI = unchecked((uint)((int)c.A2 % (int)c.T1));
                                        }
                                    }
                                    c.A2 = c.LO;
                                    c.A1 = a.ReadU32(c.SP +   56u);
                                    c.A1 = unchecked(c.A1 <<  12);
                                    if (c.T1 != 0u)
                                    {
                                        if (c.A1 == 2147483648u && c.T1 == uint.MaxValue)
                                        {
                                            c.LO = 2147483648u;
                                            c.HI = 0u;
                                        }
                                        else
                                        {
                                            c.LO = unchecked((uint)((int)c.A1 / (int)c.T1));
                                            c.HI = unchecked((uint)((int)c.A1 % (int)c.T1));
                                        }
                                    }
                                    c.A1 = c.LO;
                                    c.A0 = a.ReadU32(c.SP +   64u);
                                    c.A0 = unchecked(c.A0 <<  12);
                                    if (c.T1 != 0u)
                                    {
                                        if (c.A0 == 2147483648u && c.T1 == uint.MaxValue)
                                        {
                                            c.LO = 2147483648u;
                                            c.HI = 0u;
                                        }
                                        else
                                        {
                                            c.LO = unchecked((uint)((int)c.A0 / (int)c.T1));
                                            c.HI = unchecked((uint)((int)c.A0 % (int)c.T1));
                                        }
                                    }
                                    c.A0 = c.LO;
                                    c.V1 = a.ReadU32(c.SP +   68u);
                                    c.V1 = unchecked(c.V1 <<  12);
                                    if (c.T1 != 0u)
                                    {
                                        if (c.V1 == 2147483648u && c.T1 == uint.MaxValue)
                                        {
                                            c.LO = 2147483648u;
                                            c.HI = 0u;
                                        }
                                        else
                                        {
                                            c.LO = unchecked((uint)((int)c.V1 / (int)c.T1));
                                            c.HI = unchecked((uint)((int)c.V1 % (int)c.T1));
                                        }
                                    }
                                    c.V1 = c.LO;
                                    c.V0 = a.ReadU32(c.SP +   72u);
                                    c.V0 = unchecked(c.V0 <<  12);
                                    if (c.T1 != 0u)
                                    {
                                        if (c.V0 == 2147483648u && c.T1 == uint.MaxValue)
                                        {
                                            c.LO = 2147483648u;
                                            c.HI = 0u;
                                        }
                                        else
                                        {
                                            c.LO = unchecked((uint)((int)c.V0 / (int)c.T1));
                                            c.HI = unchecked((uint)((int)c.V0 % (int)c.T1));
                                        }
                                    }
                                    c.V0 = c.LO;
                                    // The increments replace the differences in place: SP+48/52/56
                                    // drive the first accumulator triple and SP+64/68/72 the
                                    // second.
                                    a.WriteU32(c.SP +   48u, c.A3);
                                    a.WriteU32(c.SP +   52u, c.A2);
                                    a.WriteU32(c.SP +   56u, c.A1);
                                    a.WriteU32(c.SP +   64u, c.A0);
                                    a.WriteU32(c.SP +   68u, c.V1);
                                    a.WriteU32(c.SP +   72u, c.V0);
                                    // The accumulators start at the entry's two vectors on the
                                    // ×4096 scale: shorts +0, +2 and +4 go to SP+80/84/88, and
                                    // shorts +8, +10 and +12 to SP+96/100/104. Each slot is first
                                    // written unshifted and then overwritten with the shifted
                                    // value, so only the shifted form remains.
                                    c.A0 = unchecked((uint)((short)a.ReadU16(c.S0)));
                                    c.A1 = unchecked((uint)((short)a.ReadU16(c.S0 +   28u)));
                                    c.A2 = unchecked((uint)((short)a.ReadU16(c.S0 +   30u)));
                                    a.WriteU32(c.SP +   80u, c.A0);
                                    c.V0 = unchecked((uint)((short)a.ReadU16(c.S0 +   2u)));
                                    c.A0 = unchecked(c.A0 <<  12);
                                    a.WriteU32(c.SP +   84u, c.V0);
                                    c.V1 = unchecked((uint)((short)a.ReadU16(c.S0 +   4u)));
                                    c.V0 = unchecked(c.V0 <<  12);
                                    a.WriteU32(c.SP +   80u, c.A0);
                                    a.WriteU32(c.SP +   84u, c.V0);
                                    a.WriteU32(c.SP +   88u, c.V1);
                                    c.V1 = unchecked(c.V1 <<  12);
                                    a.WriteU32(c.SP +   88u, c.V1);
                                    c.V0 = unchecked((uint)((short)a.ReadU16(c.S0 +   8u)));
                                    // S5 = step count − 1 is the loop counter; it counts down to
                                    // 0, and the pass where it is 0 completes the run.
                                    c.S5 = unchecked(c.T1 +   4294967295u);
                                    a.WriteU32(c.SP +   96u, c.V0);
                                    c.V1 = unchecked((uint)((short)a.ReadU16(c.S0 +   10u)));
                                    // S2 and S7 become (entry+30 short + FP) and (entry+28 short +
                                    // T6), each shifted left by 11. The loop later shifts them
                                    // right by 12, so each acts as half the sum: 200 + 100 = 300,
                                    // ×2048 = 614400, and 614400 >> 12 = 150.
                                    c.A2 = unchecked(c.A2 + c.FP);
                                    a.WriteU32(c.SP +   100u, c.V1);
                                    c.A0 = unchecked((uint)((short)a.ReadU16(c.S0 +   12u)));
                                    c.V1 = unchecked(c.V1 <<  12);
                                    a.WriteU32(c.SP +   100u, c.V1);
                                    // The midpoint words at SP+112/116/120 are half (by arithmetic
                                    // shift) of the entry's shorts at +16, +18 and +20 plus the
                                    // shorts at SP+24, +26 and +28. For example, 100 and 60 give
                                    // 80.
                                    c.V1 = unchecked((uint)((short)a.ReadU16(c.SP +   24u)));
                                    c.V0 = unchecked(c.V0 <<  12);
                                    a.WriteU32(c.SP +   96u, c.V0);
                                    a.WriteU32(c.SP +   104u, c.A0);
                                    c.A0 = unchecked(c.A0 <<  12);
                                    a.WriteU32(c.SP +   104u, c.A0);
                                    c.V0 = unchecked((uint)((short)a.ReadU16(c.S0 +   16u)));
                                    c.S2 = unchecked(c.A2 <<  11);
                                    c.V0 = unchecked(c.V0 + c.V1);
                                    c.V0 = unchecked((uint)((int)c.V0 >> 1));
                                    a.WriteU32(c.SP +   112u, c.V0);
                                    c.V0 = unchecked((uint)((short)a.ReadU16(c.S0 +   18u)));
                                    c.V1 = unchecked((uint)((short)a.ReadU16(c.SP +   26u)));
                                    c.T6 = a.ReadU32(c.SP +   144u);
                                    c.V0 = unchecked(c.V0 + c.V1);
                                    c.V0 = unchecked((uint)((int)c.V0 >> 1));
                                    c.A1 = unchecked(c.A1 + c.T6);
                                    a.WriteU32(c.SP +   116u, c.V0);
                                    c.V0 = unchecked((uint)((short)a.ReadU16(c.S0 +   20u)));
                                    c.V1 = unchecked((uint)((short)a.ReadU16(c.SP +   28u)));
                                    c.S7 = unchecked(c.A1 <<  11);
                                    c.V0 = unchecked(c.V0 + c.V1);
                                    c.V0 = unchecked((uint)((int)c.V0 >> 1));
                                    a.WriteU32(c.SP +   120u, c.V0);
                                    // A negative S5 skips the loop entirely.
                                    if ((int)c.S5 >= 0) {
                                        while (true) {
                                            // Interrupts.Poll is called at the top of every pass,
                                            // before any of that pass's state is read.
                                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                                            c.A0 = unchecked(c.SP +   32u);
                                            c.T2 = a.ReadU32(c.SP +   80u);
                                            c.V0 = a.ReadU32(c.SP +   48u);
                                            c.T3 = a.ReadU32(c.SP +   84u);
                                            c.V1 = a.ReadU32(c.SP +   52u);
                                            c.T1 = a.ReadU32(c.SP +   88u);
                                            c.A2 = a.ReadU32(c.SP +   96u);
                                            c.A3 = a.ReadU32(c.SP +   68u);
                                            c.T0 = a.ReadU32(c.SP +   72u);
                                            // Each pass advances both accumulator triples by their
                                            // increments and writes them back. It then stores the
                                            // vector from the first accumulator to the second,
                                            // with each difference shifted right by 12, at
                                            // SP+32/36/40.
                                            c.T2 = unchecked(c.T2 + c.V0);
                                            c.T3 = unchecked(c.T3 + c.V1);
                                            c.V0 = a.ReadU32(c.SP +   56u);
                                            c.V1 = a.ReadU32(c.SP +   64u);
                                            c.A1 = c.A0;
                                            a.WriteU32(c.SP +   80u, c.T2);
                                            a.WriteU32(c.SP +   84u, c.T3);
                                            c.T1 = unchecked(c.T1 + c.V0);
                                            c.A2 = unchecked(c.A2 + c.V1);
                                            a.WriteU32(c.SP +   96u, c.A2);
                                            c.A2 = unchecked(c.A2 - c.T2);
                                            c.V0 = a.ReadU32(c.SP +   100u);
                                            c.V1 = a.ReadU32(c.SP +   104u);
                                            c.A2 = unchecked((uint)((int)c.A2 >> 12));
                                            a.WriteU32(c.SP +   88u, c.T1);
                                            a.WriteU32(c.SP +   32u, c.A2);
                                            c.V0 = unchecked(c.V0 + c.A3);
                                            c.V1 = unchecked(c.V1 + c.T0);
                                            a.WriteU32(c.SP +   100u, c.V0);
                                            c.V0 = unchecked(c.V0 - c.T3);
                                            c.V0 = unchecked((uint)((int)c.V0 >> 12));
                                            a.WriteU32(c.SP +   104u, c.V1);
                                            c.V1 = unchecked(c.V1 - c.T1);
                                            c.V1 = unchecked((uint)((int)c.V1 >> 12));
                                            a.WriteU32(c.SP +   36u, c.V0);
                                            a.WriteU32(c.SP +   40u, c.V1);
                                            // func_800A4B9C receives SP+32 in both A0 and A1. The
                                            // three words there are read back afterwards and used
                                            // as the direction for the two offsets.
                                            c.RA = 0x8002C580;
                                            func_800A4B9C(c, m);
                                            c.V1 = a.ReadU32(c.SP +   32u);
                                            // The direction is scaled by S7 >> 12 into T7, T2 and
                                            // T3, and by S2 >> 12 into T4, T5 and finally LO; each
                                            // product is later shifted right by 12. A direction
                                            // word of 4096 with a factor of 150 gives 614400 >> 12
                                            // = 150.
                                            c.T1 = unchecked((uint)((int)c.S7 >> 12));
                                            {
                                                long r = unchecked((long)(int)c.V1 * (long)(int)c.T1);
                                                c.LO = unchecked((uint)r);
                                                c.HI = unchecked((uint)(r >> 32));
                                            }
                                            c.T7 = c.LO;
                                            c.V0 = a.ReadU32(c.SP +   36u);
                                            {
                                                long r = unchecked((long)(int)c.V0 * (long)(int)c.T1);
                                                c.LO = unchecked((uint)r);
                                                c.HI = unchecked((uint)(r >> 32));
                                            }
                                            c.T2 = c.LO;
                                            c.T0 = a.ReadU32(c.SP +   40u);
                                            {
                                                long r = unchecked((long)(int)c.T0 * (long)(int)c.T1);
                                                c.LO = unchecked((uint)r);
                                                c.HI = unchecked((uint)(r >> 32));
                                            }
                                            c.T3 = c.LO;
                                            c.T1 = unchecked((uint)((int)c.S2 >> 12));
                                            {
                                                long r = unchecked((long)(int)c.V1 * (long)(int)c.T1);
                                                c.LO = unchecked((uint)r);
                                                c.HI = unchecked((uint)(r >> 32));
                                            }
                                            c.T4 = c.LO;
                                            {
                                                long r = unchecked((long)(int)c.V0 * (long)(int)c.T1);
                                                c.LO = unchecked((uint)r);
                                                c.HI = unchecked((uint)(r >> 32));
                                            }
                                            // The two output vectors are SP+128/130/132 = midpoint
                                            // + the S7-scaled direction and SP+136/138/140 =
                                            // midpoint + the S2-scaled direction. Each sum is
                                            // truncated to 16 bits, so reading the midpoint as
                                            // unsigned u16 gives the same low bits that a signed
                                            // read would.
                                            c.A1 = unchecked(c.SP +   128u);
                                            c.A2 = unchecked(c.SP +   136u);
                                            c.A3 = a.ReadU16(c.SP +   112u);
                                            c.A0 = a.ReadU16(c.SP +   116u);
                                            c.V1 = a.ReadU16(c.SP +   120u);
                                            c.V0 = unchecked((uint)((int)c.T7 >> 12));
                                            c.V0 = unchecked(c.A3 + c.V0);
                                            // T5 must be copied out of LO before the T0 × T1
                                            // multiply replaces LO; that last product is collected
                                            // into T0 only after the earlier writes.
                                            c.T5 = c.LO;
                                            a.WriteU16(c.SP +   128u, (ushort)c.V0);
                                            c.V0 = unchecked((uint)((int)c.T2 >> 12));
                                            {
                                                long r = unchecked((long)(int)c.T0 * (long)(int)c.T1);
                                                c.LO = unchecked((uint)r);
                                                c.HI = unchecked((uint)(r >> 32));
                                            }
                                            c.V0 = unchecked(c.A0 + c.V0);
                                            a.WriteU16(c.SP +   130u, (ushort)c.V0);
                                            c.V0 = unchecked((uint)((int)c.T3 >> 12));
                                            c.V0 = unchecked(c.V1 + c.V0);
                                            a.WriteU16(c.SP +   132u, (ushort)c.V0);
                                            c.V0 = unchecked((uint)((int)c.T4 >> 12));
                                            c.A3 = unchecked(c.A3 + c.V0);
                                            a.WriteU16(c.SP +   136u, (ushort)c.A3);
                                            c.V0 = unchecked((uint)((int)c.T5 >> 12));
                                            c.A0 = unchecked(c.A0 + c.V0);
                                            a.WriteU16(c.SP +   138u, (ushort)c.A0);
                                            c.T0 = c.LO;
                                            c.V0 = unchecked((uint)((int)c.T0 >> 12));
                                            c.V1 = unchecked(c.V1 + c.V0);
                                            // S0 = 44·S4 is the byte offset of the entry filled
                                            // this pass; it is kept in S0 so the final pass can
                                            // reuse it after the call.
                                            c.V0 = unchecked(c.S4 <<  1);
                                            c.V0 = unchecked(c.V0 + c.S4);
                                            c.V0 = unchecked(c.V0 <<  2);
                                            c.V0 = unchecked(c.V0 - c.S4);
                                            a.WriteU16(c.SP +   140u, (ushort)c.V1);
                                            c.A0 = a.ReadU32(c.S1 +   24u);
                                            c.S0 = unchecked(c.V0 <<  2);
                                            c.A0 = unchecked(c.A0 + c.S0);
                                            // func_8002C9F8 receives the entry at index S4 in A0,
                                            // and the two vectors at SP+128 and SP+136 in A1 and
                                            // A2.
                                            c.RA = 0x8002C654;
                                            func_8002C9F8(c, m);
                                            // On the final pass, the entry just filled becomes the
                                            // current one. Its index goes to record+68, the word
                                            // at SP+24 to entry+16, FP to entry+30, the saved
                                            // upper half to entry+28 and the short at SP+28 to
                                            // entry+20.
                                            if (c.S5 == 0u) {
                                                c.V0 = a.ReadU32(c.S1 +   24u);
                                                a.WriteU32(c.S1 +   68u, c.S4);
                                                c.V1 = a.ReadU32(c.SP +   24u);
                                                c.S0 = unchecked(c.V0 + c.S0);
                                                a.WriteU32(c.S0 +   16u, c.V1);
                                                c.V0 = a.ReadU16(c.SP +   28u);
                                                c.T6 = a.ReadU16(c.SP +   144u);
                                                a.WriteU16(c.S0 +   30u, (ushort)c.FP);
                                                a.WriteU16(c.S0 +   28u, (ushort)c.T6);
                                                // S4 is reused for the index before S3, wrapping
                                                // from 0 to size − 1. With size 8, S3 = 0 gives S4 =
                                                // 7. Here S3 is the entry filled on the previous
                                                // pass, or the starting entry when the run has a
                                                // single pass.
                                                if (c.S3 != 0u) {
                                                    a.WriteU16(c.S0 +   20u, (ushort)c.V0);
                                                    c.S4 = unchecked(c.S3 - 1u);
                                                } else
                                                {
                                                    a.WriteU16(c.S0 +   20u, (ushort)c.V0);
                                                    c.V0 = a.ReadU16(c.S6 +   10u);
                                                    c.S4 = unchecked(c.V0 -  1u);
                                                }
                                                // Both indices are turned into byte offsets with the
                                                // ×44 chain. The word at +0 and the u16 at +4 of the
                                                // entry at S4 are then copied into the entry at S3,
                                                // which covers that entry's first three shorts.
                                                c.A1 = unchecked(c.S3 <<  1);
                                                c.A1 = unchecked(c.A1 + c.S3);
                                                c.A1 = unchecked(c.A1 <<  2);
                                                c.A1 = unchecked(c.A1 - c.S3);
                                                c.A1 = unchecked(c.A1 <<  2);
                                                c.V0 = unchecked(c.S4 <<  1);
                                                c.V0 = unchecked(c.V0 + c.S4);
                                                c.V0 = unchecked(c.V0 <<  2);
                                                c.V0 = unchecked(c.V0 - c.S4);
                                                c.A0 = a.ReadU32(c.S1 +   24u);
                                                c.V0 = unchecked(c.V0 <<  2);
                                                c.V1 = unchecked(c.V0 + c.A0);
                                                c.V1 = a.ReadU32(c.V1);
                                                c.A0 = unchecked(c.A1 + c.A0);
                                                a.WriteU32(c.A0, c.V1);
                                                c.V1 = a.ReadU32(c.S1 +   24u);
                                                c.V0 = unchecked(c.V0 + c.V1);
                                                c.V0 = a.ReadU16(c.V0 +   4u);
                                                c.A1 = unchecked(c.A1 + c.V1);
                                                a.WriteU16(c.A1 +   4u, (ushort)c.V0);
                                                // The word at record+52 is incremented once per run,
                                                // on its final pass; the direct write path
                                                // increments it too.
                                                c.V0 = a.ReadU32(c.S1 +   52u);
                                                c.V0 = unchecked(c.V0 +  1u);
                                                a.WriteU32(c.S1 +   52u, c.V0);
                                            }
                                            // S3 follows S4. On the final pass S4 was just reset
                                            // to the index before S3, not to the entry filled. V1
                                            // gets the wrapped successor, which becomes S4 when
                                            // another pass follows.
                                            c.S3 = c.S4;
                                            c.V0 = a.ReadU16(c.S6 +   10u);
                                            c.V0 = unchecked(c.V0 -  1u);
                                            if (c.S3 == c.V0) {
                                                c.V1 = 0u;
                                            } else
                                            {
                                                c.V1 = 0u;
                                                c.V1 = unchecked(c.S3 +  1u);
                                            }
                                            // Decrementing S5 and breaking once it goes negative
                                            // runs the body exactly step-count times.
                                            c.S5 = unchecked(c.S5 +  4294967295u);
                                            if ((int)c.S5 < 0) {
                                                break;
                                            }
                                            c.S4 = c.V1;
                                        }
                                        // The same assignment after the break keeps S4 equal to
                                        // the last successor computed.
                                        c.S4 = c.V1;
                                    }
                                    // This is set after both outcomes of the distance test, so the
                                    // direct write never follows an interpolated attempt.
                                    stepped = true;
                                }
                            }
                        }
                        // Direct write: V0 enters as 2·S4 and is completed to 44·S4, so S0
                        // addresses the successor of the current entry. record+68 is updated to
                        // that index before anything is written.
                        if (!stepped)
                        {
                            c.V0 = unchecked(c.V0 + c.S4);
                            c.V0 = unchecked(c.V0 <<  2);
                            c.V0 = unchecked(c.V0 - c.S4);
                            c.V1 = a.ReadU32(c.S1 +   24u);
                            c.V0 = unchecked(c.V0 <<  2);
                            a.WriteU32(c.S1 +   68u, c.S4);
                            // When the divisor word at S6+4 is nonzero, S5 times 4096 / divisor
                            // (unsigned, truncating) is subtracted from the word at entry+24. A
                            // divisor of 16, for example, gives 256 per unit of S5.
                            c.A0 = a.ReadU32(c.S6 +   4u);
                            if (c.A0 == 0u) {
                                c.S0 = unchecked(c.V1 + c.V0);
                            } else
                            {
                                c.S0 = unchecked(c.V1 + c.V0);
                                c.V0 = 4096u;
                                if (c.A0 != 0u) {
                                    // The repeated nonzero check only ensures LO and HI are
                                    // assigned after the outer test has already ruled out zero.
                                    c.LO = c.V0 / c.A0;
                                    c.HI = c.V0 % c.A0;
                                }
                                c.V0 = c.LO;
                                {
                                    long r = unchecked((long)(int)c.S5 * (long)(int)c.V0);
                                    c.LO = unchecked((uint)r);
                                    c.HI = unchecked((uint)(r >> 32));
                                }
                                c.V0 = a.ReadU32(c.S0 +   24u);
                                c.V1 = c.LO;
                                c.V0 = unchecked(c.V0 - c.V1);
                                a.WriteU32(c.S0 +   24u, c.V0);
                            }
                            // func_8002C9F8 receives the new entry and the record's own vector
                            // pointers at record+56 and record+60, the same vectors the entry was
                            // compared against above.
                            c.A1 = a.ReadU32(c.S1 +   56u);
                            c.A2 = a.ReadU32(c.S1 +   60u);
                            c.A0 = c.S0;
                            c.RA = 0x8002C78C;
                            func_8002C9F8(c, m);
                            // This write is counted at record+52, as the final interpolated pass
                            // is.
                            c.V0 = a.ReadU32(c.S1 +   52u);
                            c.V0 = unchecked(c.V0 +  1u);
                            a.WriteU32(c.S1 +   52u, c.V0);
                        }
                    }
                }
                // The aging phase is reached whenever the initial guard passed, whatever the
                // writing phase did, and runs only while the live count is positive (signed).
                c.V1 = a.ReadU32(c.S1 +   72u);
                if ((int)c.V1 > 0) {
                    // Loads the values used for the whole phase: the flag word, the divisors at
                    // S6+12 and S6+14, and the u16 multiplier at record+8.
                    c.A1 = a.ReadU32(c.S6);
                    c.T2 = a.ReadU16(c.S6 +   12u);
                    c.T1 = a.ReadU16(c.S6 +   14u);
                    c.T0 = a.ReadU16(c.S1 +   8u);
                    // A2, the amount each counter drops per visit, is 1 unless flag bits with
                    // values 2 and 1 are both set; in that case it is 0 and counters do not
                    // decrease.
                    c.V0 = c.A1 & 2u;
                    if (c.V0 == 0u) {
                        c.A2 = 1u;
                    } else
                    {
                        c.A2 = 1u;
                        c.V0 = c.A1 & c.A2;
                        c.A2 = (uint)(c.V0 < c.A2 ? 1 : 0);
                    }
                    // S5 holds the live count at the start of the phase, so exactly that many
                    // entries are visited from the index at record+64, even if some are retired
                    // during the loop.
                    c.S5 = c.V1;
                    c.S4 = a.ReadU32(c.S1 +   64u);
                    // T3 = 4096 is the unit in the slot 8 value, and A3 = SP+32 addresses the
                    // three-word scratch vector copied into Gte slots 9–11.
                    c.T3 = 4096u;
                    c.A3 = unchecked(c.SP +   32u);
                    c.S3 = c.S4;
                    while (true) {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        // A1 becomes the successor of S3 with wraparound (0 after the last index);
                        // it moves into S4 and then into S3 for the next visit.
                        c.A1 = 0u;
                        c.V0 = unchecked(c.S3 << 1);
                        c.V0 = unchecked(c.V0 + c.S3);
                        c.V0 = unchecked(c.V0 <<  2);
                        c.V0 = unchecked(c.V0 - c.S3);
                        c.V0 = unchecked(c.V0 <<  2);
                        c.A0 = a.ReadU32(c.S1 +   24u);
                        c.V1 = a.ReadU16(c.S6 +   10u);
                        c.V1 = unchecked(c.V1 -  1u);
                        if (c.S3 == c.V1) {
                            c.S0 = unchecked(c.A0 + c.V0);
                        } else
                        {
                            c.S0 = unchecked(c.A0 + c.V0);
                            c.A1 = unchecked(c.S3 +  1u);
                        }
                        // Each counter at entry+32 and entry+34 is lowered by A2 only when it is
                        // nonzero, so neither wraps below zero. With A2 = 1, a counter of 3 reads
                        // 2 after this visit.
                        c.V0 = a.ReadU16(c.S0 +   32u);
                        if (c.V0 == 0u) {
                            c.S4 = c.A1;
                        } else
                        {
                            c.S4 = c.A1;
                            c.V0 = unchecked(c.V0 - c.A2);
                            a.WriteU16(c.S0 +   32u, (ushort)c.V0);
                        }
                        c.V0 = a.ReadU16(c.S0 +   34u);
                        if (c.V0 == 0u) {
                            c.V0 = unchecked(c.V0 - c.A2);
                        } else
                        {
                            c.V0 = unchecked(c.V0 - c.A2);
                            a.WriteU16(c.S0 +   34u, (ushort)c.V0);
                        }
                        // Both counters are read as one word. When both are zero, the entry is
                        // retired: the start index at record+64 moves to its successor, record+72
                        // is decremented, and no Gte work is done for it.
                        c.V0 = a.ReadU32(c.S0 +   32u);
                        if (c.V0 == 0u) {
                            c.V0 = a.ReadU32(c.S1 +   72u);
                            a.WriteU32(c.S1 +   64u, c.S4);
                            c.V0 = unchecked(c.V0 +  4294967295u);
                            a.WriteU32(c.S1 +   72u, c.V0);
                        } else
                        {
                            bool cleared = false;
                            c.V0 = a.ReadU32(c.S6);
                            c.V0 = c.V0 & 16u;
                            // With flag bit value 16 set, the entry whose index equals record+68
                            // gets a zero word at entry+40 and skips the Gte sequence, so entry+36
                            // keeps its old value.
                            if (c.V0 != 0u) {
                                c.V0 = a.ReadU32(c.S1 +   68u);
                                if (c.S3 == c.V0) {
                                    a.WriteU32(c.S0 +   40u, 0u);
                                    cleared = true;
                                }
                            }
                            if (!cleared)
                            {
                                // The slot 8 value is 4096 − (4096 / divisor) × (entry+24 >> 12),
                                // using unsigned division and a logical shift, or 0 when the
                                // divisor at S6+4 is zero. With divisor 8 and entry+24 = 8192,
                                // this gives 4096 − 512 × 2 = 3072.
                                c.V0 = a.ReadU32(c.S6 +   4u);
                                if (c.V0 != 0u) {
                                    if (c.V0 != 0u) {
                                        c.LO = c.T3 / c.V0;
                                        c.HI = c.T3 % c.V0;
                                    }
                                    c.V1 = c.LO;
                                    c.V0 = a.ReadU32(c.S0 +   24u);
                                    c.V0 = c.V0 >> 12;
                                    {
                                        long r = unchecked((long)(int)c.V1 * (long)(int)c.V0);
                                        c.LO = unchecked((uint)r);
                                        c.HI = unchecked((uint)(r >> 32));
                                    }
                                    c.V1 = c.LO;
                                    c.V1 = unchecked(c.T3 - c.V1);
                                } else
                                {
                                    c.V1 = 0u;
                                }
                                // Slot 8 is written once and shared by both Dcpl runs below; slot
                                // 6 gets the word at S6+16 for the first run and the word at S6+20
                                // for the second.
                                ZalriVel.Runtime.Gte.Write(8, c.V1);
                                c.V0 = unchecked(c.S6 +   16u);
                                uint rgbc = a.ReadU32(c.V0);
                                ZalriVel.Runtime.Gte.Write(6, rgbc);
                                // The scratch value is counter × multiplier / divisor (signed,
                                // rounding toward zero) shifted left by 4. It is written to all
                                // three words at SP+32..40 and copied into slots 9, 10 and 11.
                                // Counter 32, multiplier 128 and divisor 64 give 64, then 1024.
                                c.V0 = a.ReadU16(c.S0 +   32u);
                                {
                                    long r = unchecked((long)(int)c.V0 * (long)(int)c.T0);
                                    c.LO = unchecked((uint)r);
                                    c.HI = unchecked((uint)(r >> 32));
                                }
                                c.V1 = c.LO;
                                if (c.T2 != 0u)
                                {
                                    if (c.V1 == 2147483648u && c.T2 == uint.MaxValue)
                                    {
                                        c.LO = 2147483648u;
                                        c.HI = 0u;
                                    }
                                    else
                                    {
                                        c.LO = unchecked((uint)((int)c.V1 / (int)c.T2));
                                        c.HI = unchecked((uint)((int)c.V1 % (int)c.T2));
                                    }
                                }
                                c.V0 = c.LO;
                                c.V0 = unchecked(c.V0 <<  4);
                                a.WriteU32(c.SP +   32u, c.V0);
                                a.WriteU32(c.SP +   36u, c.V0);
                                a.WriteU32(c.SP +   40u, c.V0);
                                uint ir1 = a.ReadU32(c.A3);
                                ZalriVel.Runtime.Gte.Write(9, ir1);
                                uint ir2 = a.ReadU32(c.A3 +   4u);
                                ZalriVel.Runtime.Gte.Write(10, ir2);
                                uint ir3 = a.ReadU32(c.A3 +   8u);
                                ZalriVel.Runtime.Gte.Write(11, ir3);
                                // The first Dcpl(12, false) uses slot 6, slot 8 and slots 9–11 as
                                // loaded above; its slot 22 result is collected only after the
                                // second scratch value is computed.
                                ZalriVel.Runtime.Gte.Dcpl(12, false);
                                // The same scaling is applied to the counter at entry+34, divided
                                // by the u16 at S6+14. It is written to the scratch vector before
                                // the first result is read, but copied into slots 9–11 only
                                // afterwards.
                                c.V0 = a.ReadU16(c.S0 +   34u);
                                {
                                    long r = unchecked((long)(int)c.V0 * (long)(int)c.T0);
                                    c.LO = unchecked((uint)r);
                                    c.HI = unchecked((uint)(r >> 32));
                                }
                                c.V1 = c.LO;
                                if (c.T1 != 0u)
                                {
                                    if (c.V1 == 2147483648u && c.T1 == uint.MaxValue)
                                    {
                                        c.LO = 2147483648u;
                                        c.HI = 0u;
                                    }
                                    else
                                    {
                                        c.LO = unchecked((uint)((int)c.V1 / (int)c.T1));
                                        c.HI = unchecked((uint)((int)c.V1 % (int)c.T1));
                                    }
                                }
                                c.V0 = c.LO;
                                c.V0 = unchecked(c.V0 <<  4);
                                a.WriteU32(c.SP +   32u, c.V0);
                                a.WriteU32(c.SP +   36u, c.V0);
                                a.WriteU32(c.SP +   40u, c.V0);
                                c.V0 = unchecked(c.S0 +   36u);
                                // Slot 22 is read before slots 6 and 9–11 are reloaded and the
                                // second Dcpl runs, so entry+36 receives the first run's result
                                // and entry+40 the second's.
                                uint color = ZalriVel.Runtime.Gte.Read(22);
                                a.WriteU32(c.V0, color);
                                c.V0 = unchecked(c.S6 +   20u);
                                rgbc = a.ReadU32(c.V0);
                                ZalriVel.Runtime.Gte.Write(6, rgbc);
                                ir1 = a.ReadU32(c.A3);
                                ZalriVel.Runtime.Gte.Write(9, ir1);
                                ir2 = a.ReadU32(c.A3 +   4u);
                                ZalriVel.Runtime.Gte.Write(10, ir2);
                                ir3 = a.ReadU32(c.A3 +   8u);
                                ZalriVel.Runtime.Gte.Write(11, ir3);
                                ZalriVel.Runtime.Gte.Dcpl(12, false);
                                c.V0 = unchecked(c.S0 +   40u);
                                color = ZalriVel.Runtime.Gte.Read(22);
                                a.WriteU32(c.V0, color);
                            }
                        }
                        // S5 counts the visits down; the loop stops after the last one and
                        // otherwise moves on to the successor held in S4.
                        c.S5 = unchecked(c.S5 +  4294967295u);
                        if ((int)c.S5 <= 0) {
                            break;
                        }
                        c.S3 = c.S4;
                    }
                    c.S3 = c.S4;
                    // Reached only when the phase started with a positive count. If no live
                    // entries remain and flag bit value 8 is set, bit value 16 is set in the word
                    // at record+4 without clearing other bits.
                    c.V0 = a.ReadU32(c.S1 +   72u);
                    if (c.V0 == 0u) {
                        c.V0 = a.ReadU32(c.S6);
                        c.V0 = c.V0 & 8u;
                        if (c.V0 != 0u) {
                            c.V0 = a.ReadU32(c.S1 +   4u);
                            c.V0 = c.V0 | 16u;
                            a.WriteU32(c.S1 +   4u, c.V0);
                        }
                    }
                }
            }
            // Every register saved in the prologue is reloaded from the same offset, including RA,
            // so the caller sees them unchanged.
            c.RA = a.ReadU32(c.SP +   188u);
            c.FP = a.ReadU32(c.SP +   184u);
            c.S7 = a.ReadU32(c.SP +   180u);
            c.S6 = a.ReadU32(c.SP +   176u);
            c.S5 = a.ReadU32(c.SP +   172u);
            c.S4 = a.ReadU32(c.SP +   168u);
            c.S3 = a.ReadU32(c.SP +   164u);
            c.S2 = a.ReadU32(c.SP +   160u);
            c.S1 = a.ReadU32(c.SP +   156u);
            c.S0 = a.ReadU32(c.SP +   152u);
            // Adding 192 closes the frame opened in the prologue, returning SP to its value on
            // entry.
            c.SP = unchecked(c.SP +   192u);
            return;
        }
    }
}
