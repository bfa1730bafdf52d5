/*
 * Runs a multi-stage update on the record whose pointer sits at GP+1136 and on the entry whose
 * pointer sits at GP+1156. It works on CPU-register state and memory, and takes S3, S4, S5 and the
 * stack frame as it finds them. First it checks whether the current entry still matches the
 * record. It may rescan the record's entry table, and then it settles the record's flag word at
 * +20. A loop then derives direction and speed values from GP+1376 and lookup tables. It can
 * repeat when bit 128 is raised. Finally it divides the remaining position gaps into steps, moves
 * the GP+1140 record and copies its state into S4 and S5 before unwinding a 112-byte frame.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Every callee gets the same context and memory, so registers written here (A0–A3, S0–S3,
        /// the stack slots) act as the arguments and results between these calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002D7AC(CpuContext c, IMemory m)
        {
            // All reads and writes below go through this PSMemory view of the memory interface.
            PSMemory mem = (PSMemory)m;
            // The word at V0+20 is kept in stack slot SP+64. Bits 64 and 1<<24 of it are tested
            // later, and the whole word is written back into the record's flag word whenever the
            // update loop repeats.
            c.V0 = mem.ReadU32(c.V0 + 20u);
            // func_800234C4 is given 48 in A2 here and at both later call sites, with A0 and A1
            // carrying the two addresses.
            c.A2 = 48u;
            mem.WriteU32(c.SP + 64u, c.V0);
            // RA is loaded with a fixed value before each call, as the register convention
            // expects. The same pattern recurs before every later call.
            c.RA = 2147669948u;
            func_800234C4(c, m);
            // V1 holds the main record. Its word +88 is an index into a table of entry pointers
            // starting at +92, four bytes per slot, and +220 holds a copy of the first word of the
            // entry last chosen.
            c.V1 = mem.ReadU32(c.GP + 1136u);
            c.V0 = mem.ReadU32(c.GP + 1156u);
            c.A0 = mem.ReadU32(c.V1 + 220u);
            c.V0 = mem.ReadU32(c.V0);
            c.S1 = mem.ReadU32(c.V1 + 88u);
            // If the record's stored word at +220 still equals the current entry's first word, the
            // entry is taken as unchanged and the table lookup below runs; otherwise func_8002E758
            // handles the mismatch.
            if (c.A0 == c.V0) {
                c.V0 = 31u;
            } else {
                c.V0 = 31u;
                c.RA = 2147669984u;
                func_8002E758(c, m);
                c.T2 = mem.ReadU32(c.SP + 64u);
                // S2 receives the current entry pointer only when bit 64 of the saved word is set.
                // S2 is later compared against the entry that is current at that point, to decide
                // whether func_800234C4 must run.
                c.V0 = c.T2 & 64u;
                if (c.V0 == 0u) {
                    c.V0 = 16u;
                } else {
                    c.V0 = 16u;
                    c.S2 = mem.ReadU32(c.GP + 1156u);
                }
                // S3 stays 16 if it already was 16; any other value becomes 32. Both cases skip
                // the table search.
                if (c.S3 == c.V0) {
                    goto L_800584B8;
                }
                c.S3 = 32u;
                goto L_800584B8;
            }
            // With S3 equal to 31, slot 0 of the table becomes the current entry directly, with no
            // search.
            if (c.S3 == c.V0) {
                c.V0 = mem.ReadU32(c.V1 + 92u);
            } else {
                // Otherwise the table is searched downward from index (+88)−1 for an entry whose
                // first word equals S3. With +88 = 3, slots 2, 1 and 0 are checked in that order;
                // with +88 = 0, S1 goes negative at once and no slot is read.
                c.S1 = c.S1 - 1u;
                if ((int)c.S1 < 0) {
                    c.A0 = c.V1;
                    goto L_800584EC;
                }
                c.A0 = c.V1;
                c.V0 = c.S1 << 2;
                c.V1 = c.V0 + c.A0;
                // Interrupts.Poll runs on every pass. V1 walks down four bytes per step, so V1+92
                // always addresses slot S1.
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32(c.V1 + 92u);
                    c.V0 = mem.ReadU32(c.V0);
                    if (c.S3 == c.V0) {
                        goto L_ScanHit;
                    }
                    c.S1 = c.S1 - 1u;
                    if ((int)c.S1 < 0) {
                        break;
                    }
                    c.V1 = c.V1 - 4u;
                }
                // Reaching here means every slot was checked without a match and S1 is −1, so the
                // test below sends control to the not-found path.
                c.V1 = c.V1 - 4u;
                L_ScanHit:
                if ((int)c.S1 < 0) {
                    c.V0 = c.S1 << 2;
                    goto L_800584EC;
                }
                // On a hit, S1 is left as the matching index and is used again later as the
                // distance base. S3 is set to 33 to mark that the entry came from this search.
                c.V0 = c.S1 << 2;
                c.V0 = c.A0 + c.V0;
                c.V0 = mem.ReadU32(c.V0 + 92u);
                c.S3 = 33u;
            }
            // The chosen entry becomes current before func_8002E8C8 runs.
            mem.WriteU32(c.GP + 1156u, c.V0);
            c.RA = 2147670132u;
            func_8002E8C8(c, m);
            goto L_800584B8;
            L_800584EC:
            c.A0 = c.S3;
            c.RA = 2147670148u;
            func_8002E7EC(c, m);
            // The rest of this block only runs when bit 1<<24 of the flag word is set; otherwise
            // control passes straight to the bit-0 clear with V1 holding the flags.
            L_800584B8:
            c.A0 = mem.ReadU32(c.GP + 1136u);
            c.V1 = mem.ReadU32(c.A0 + 20u);
            c.A1 = 16777216u;
            c.V0 = c.V1 & c.A1;
            if (c.V0 == 0u) {
                c.V0 = c.V1 & 512u;
            } else {
                c.V0 = c.V1 & 512u;
                // With bit 512 also set, func_80073644 runs and func_8002E690 is later called with
                // A0 = 1.
                if (c.V0 != 0u) {
                    c.RA = 2147670192u;
                    func_80073644(c, m);
                    c.A0 = 1u;
                } else {
                    c.V0 = mem.ReadU32(c.A0 + 88u);
                    c.T2 = mem.ReadU32(c.SP + 64u);
                    // S0 = (+88) − S1 measures how far the record's index is from the slot found
                    // by the search, or from the value S1 held on entry if no search ran.
                    c.S0 = c.V0 - c.S1;
                    c.V0 = c.T2 & c.A1;
                    if (c.V0 == 0u) {
                        c.V1 = (uint)((int)c.S0 >> 31);
                    } else {
                        c.V1 = (uint)((int)c.S0 >> 31);
                        // This is an absolute value by sign mask. For S0 = −1, V1 = 0xFFFFFFFF, S0
                        // ^ V1 = 0, and 0 − (−1) = 1, so the distance is 1 and counts as near.
                        c.V0 = c.S0 ^ c.V1;
                        c.V0 = c.V0 - c.V1;
                        c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
                        if (c.V0 != 0u) {
                            c.V0 = mem.ReadU32(c.GP + 1156u);
                            // When the distance is under 2 and the saved word had bit 1<<24, the
                            // current entry is compared with S2. If they are the same,
                            // func_800234C4 and func_8002E690 are both skipped.
                            if (c.V0 == c.S2) {
                                goto L_8005858C;
                            }
                            // The two entries' +12 fields become A0 and A1, with 48 in A2.
                            c.A0 = mem.ReadU32(c.V0 + 12u);
                            c.A1 = mem.ReadU32(c.S2 + 12u);
                            c.A2 = 48u;
                            c.RA = 2147670276u;
                            func_800234C4(c, m);
                            goto L_8005858C;
                        }
                    }
                    // When the distance is 2 or more, or the saved word lacked bit 1<<24, bit
                    // 1<<26 is set in the flag word and func_8002E690 is called with A0 = 0.
                    c.V0 = mem.ReadU32(c.GP + 1136u);
                    c.A0 = 0u;
                    c.V1 = mem.ReadU32(c.V0 + 20u);
                    c.A1 = 67108864u;
                    c.V1 = c.V1 | c.A1;
                    mem.WriteU32(c.V0 + 20u, c.V1);
                }
                c.RA = 2147670316u;
                func_8002E690(c, m);
                L_8005858C:
                c.RA = 2147670324u;
                // func_8002FB68 runs on every bit-1<<24 path, after which the flag word is
                // reloaded into V1 because the callees may have changed it.
                func_8002FB68(c, m);
                c.A0 = mem.ReadU32(c.GP + 1136u);
                c.V1 = mem.ReadU32(c.A0 + 20u);
            }
            // Bit 0 of the flag word is cleared on all paths. func_80073644 is called here only
            // when bit 8192 is clear.
            c.V0 = 4294967294u;
            c.V0 = c.V1 & c.V0;
            c.V1 = c.V1 & 8192u;
            if (c.V1 != 0u) {
                mem.WriteU32(c.A0 + 20u, c.V0);
            } else {
                mem.WriteU32(c.A0 + 20u, c.V0);
                c.RA = 2147670416u;
                func_80073644(c, m);
            }
            // Each pass derives a direction and speed from the GP+1376 record. A pass exits early
            // when S3 is 32, and leaves by break unless bit 128 gets set.
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.GP + 1156u);
                c.V1 = mem.ReadU32(c.GP + 1376u);
                c.FP = mem.ReadU32(c.V0 + 4u);
                // The three-word vector at SP+32..40 starts at zero, so if the GP+1376 record's
                // +128 pointer is null, zeros are what get copied to the record's +224..232 below.
                mem.WriteU32(c.SP + 32u, 0u);
                mem.WriteU32(c.SP + 36u, 0u);
                mem.WriteU32(c.SP + 40u, 0u);
                c.V0 = mem.ReadU32(c.V1 + 128u);
                if (c.V0 == 0u) {
                    c.S0 = c.V1 + 16u;
                } else {
                    c.S0 = c.V1 + 16u;
                    // A vector (x, 0, z) is built at SP+16 from the signed halfwords at S0+4 and
                    // S0+16. func_800A4B9C then gets the same address as input and output, so it
                    // replaces the vector in place.
                    c.V0 = (uint)(short)mem.ReadU16(c.S0 + 4u);
                    c.A0 = c.SP + 16u;
                    mem.WriteU32(c.SP + 20u, 0u);
                    mem.WriteU32(c.SP + 16u, c.V0);
                    c.V0 = (uint)(short)mem.ReadU16(c.S0 + 16u);
                    c.A1 = c.A0;
                    mem.WriteU32(c.SP + 24u, c.V0);
                    c.RA = 2147670488u;
                    func_800A4B9C(c, m);
                    c.S2 = 2148466688u;
                    c.V1 = mem.ReadU32(c.SP + 16u);
                    c.V0 = mem.ReadU32(c.S2 - 7592u);
                    // The vector's x and z are multiplied by the first and third words of the
                    // fixed vector at S2−7592, and the sum is shifted right by 12. That shift is
                    // division by 4096, rounding toward negative infinity.
                    long product0 = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)product0;
                    c.HI = (uint)(product0 >> 32);
                    c.S6 = c.S2 - 7592u;
                    c.V1 = mem.ReadU32(c.SP + 24u);
                    c.A0 = c.LO;
                    c.V0 = mem.ReadU32(c.S6 + 8u);
                    long product1 = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)product1;
                    c.HI = (uint)(product1 >> 32);
                    c.V1 = c.LO;
                    c.V0 = c.A0 + c.V1;
                    c.V1 = (uint)((int)c.V0 >> 12);
                    c.V0 = 2148401152u;
                    c.S7 = c.V0 + 21148u;
                    // The result is clamped to −4096..4096: values below −4096 become −4096 and
                    // values above 4096 become 4096.
                    c.V0 = (uint)((int)c.V1 < -4096 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.V0 = (uint)((int)c.V1 < 4097 ? 1 : 0);
                    } else {
                        c.V0 = (uint)((int)c.V1 < 4097 ? 1 : 0);
                        c.V1 = 4294963200u;
                        c.V0 = (uint)((int)c.V1 < 4097 ? 1 : 0);
                    }
                    if (c.V0 != 0u) {
                        // Adding 4096 turns the clamped range into the index 0..8192. The shift
                        // after it doubles the index because the table at S7 holds halfwords. For
                        // example, 2048 becomes index 6144, which is byte offset 12288.
                        c.V1 = c.V1 + 4096u;
                    } else {
                        c.V1 = c.V1 + 4096u;
                        c.V1 = 4096u;
                        c.V1 = c.V1 + 4096u;
                    }
                    c.V1 = c.V1 << 1;
                    c.A1 = mem.ReadU32(c.GP + 1376u);
                    c.V1 = c.V1 + c.S7;
                    c.V0 = mem.ReadU32(c.A1 + 128u);
                    c.A2 = mem.ReadU16(c.V1);
                    c.A0 = (uint)(short)mem.ReadU16(c.V0 + 120u);
                    c.V0 = mem.ReadU32(c.S0 + 20u);
                    // The first table result is kept as a halfword at GP+1148 for the speed
                    // scaling below.
                    mem.WriteU16(c.GP + 1148u, (ushort)c.A2);
                    // The second vector is S0's +20 and +28 words minus the signed halfwords at
                    // +120 and +124 of the record reached through +128. SP+20 is not reset here,
                    // so it keeps whatever the first func_800A4B9C call left.
                    c.V0 = c.V0 - c.A0;
                    mem.WriteU32(c.SP + 16u, c.V0);
                    c.V0 = mem.ReadU32(c.A1 + 128u);
                    c.A0 = c.SP + 16u;
                    c.V1 = (uint)(short)mem.ReadU16(c.V0 + 124u);
                    c.V0 = mem.ReadU32(c.S0 + 28u);
                    c.A1 = c.A0;
                    c.V0 = c.V0 - c.V1;
                    mem.WriteU32(c.SP + 24u, c.V0);
                    c.RA = 2147670660u;
                    func_800A4B9C(c, m);
                    c.V1 = mem.ReadU32(c.SP + 16u);
                    c.A0 = mem.ReadU32(c.SP + 24u);
                    c.V0 = c.V1 | c.A0;
                    // A zero vector skips the lookup and stores 0xFFFF at GP+1152. As a signed
                    // halfword that reads as −1, which the bit-1<<18 check below treats as "no
                    // value".
                    if (c.V0 == 0u) {
                        c.V0 = uint.MaxValue;
                    } else {
                        c.V0 = uint.MaxValue;
                        c.V0 = mem.ReadU32(c.S2 - 7592u);
                        long product2 = (long)(int)c.V1 * (long)(int)c.V0;
                        c.LO = (uint)product2;
                        c.HI = (uint)(product2 >> 32);
                        c.V1 = c.LO;
                        c.V0 = mem.ReadU32(c.S6 + 8u);
                        long product3 = (long)(int)c.A0 * (long)(int)c.V0;
                        c.LO = (uint)product3;
                        c.HI = (uint)(product3 >> 32);
                        c.T0 = c.LO;
                        c.V0 = c.V1 + c.T0;
                        c.V1 = (uint)((int)c.V0 >> 12);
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
                        c.V0 = c.V0 + c.S7;
                        c.V0 = mem.ReadU16(c.V0);
                    }
                    mem.WriteU16(c.GP + 1152u, (ushort)c.V0);
                    c.V0 = mem.ReadU32(c.GP + 1136u);
                    c.V1 = 4194304u;
                    c.V0 = mem.ReadU32(c.V0 + 20u);
                    c.V1 = c.V1 | 4096u;
                    c.V0 = c.V0 & c.V1;
                    c.V1 = 4096u;
                    // This block runs only when bit 4096 is set and bit 1<<22 is clear, and only
                    // if the signed byte at +54 of the GP+1376 record is not negative.
                    if (c.V0 == c.V1) {
                        c.A0 = mem.ReadU32(c.GP + 1376u);
                        c.V0 = (uint)(sbyte)mem.ReadU8(c.A0 + 54u);
                        if ((int)c.V0 >= 0) {
                            c.V0 = mem.ReadU32(c.A0 + 128u);
                            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 152u);
                            // The negated halfword at +152 goes through the same clamp and
                            // halfword table. 1024 minus the result is stored at SP+48, with SP+50
                            // zeroed.
                            c.V1 = 0u - c.V0;
                            c.V0 = 2148401152u;
                            c.A1 = c.V0 + 21148u;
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
                            c.V0 = c.V0 + c.A1;
                            c.V1 = mem.ReadU16(c.V0);
                            c.V0 = 1024u;
                            mem.WriteU16(c.SP + 50u, (ushort)0);
                            c.V0 = c.V0 - c.V1;
                            mem.WriteU16(c.SP + 48u, (ushort)c.V0);
                            c.V0 = mem.ReadU32(c.A0 + 128u);
                            c.V1 = (uint)(short)mem.ReadU16(c.V0 + 148u);
                            // The halfword at +148 uses an equivalent clamp written differently.
                            // Values at or below −4096 give byte offset 0, values at or above 4096
                            // give offset 16384, and values between give (v+4096)·2. So v = 0
                            // reads offset 8192.
                            c.A0 = (uint)((int)c.V1 < -4095 ? 1 : 0);
                            if (c.A0 != 0u) {
                                c.A2 = c.A1;
                            } else {
                                c.A2 = c.A1;
                                c.V0 = (uint)((int)c.V1 < 4096 ? 1 : 0);
                                if (c.V0 == 0u) {
                                    goto L_8005870C;
                                }
                                if (c.A0 != 0u) {
                                    c.V0 = c.V1 + 4096u;
                                } else {
                                    c.V0 = c.V1 + 4096u;
                                    c.V0 = c.V0 << 1;
                                    goto L_80058714;
                                }
                            }
                            c.V0 = 0u;
                            goto L_80058714;
                            L_8005870C:
                            c.V0 = 16384u;
                            L_80058714:
                            c.A0 = c.SP + 48u;
                            c.A1 = 528482304u;
                            c.A1 = c.A1 + 96u;
                            c.V0 = c.A2 + c.V0;
                            c.V1 = mem.ReadU16(c.V0);
                            c.V0 = 1024u;
                            c.V0 = c.V0 - c.V1;
                            mem.WriteU16(c.SP + 52u, (ushort)c.V0);
                            c.RA = 2147671032u;
                            // The three halfwords at SP+48..52 are passed to func_800A7A3C
                            // together with the fixed address 528482304+96. The same address is
                            // used again for func_800A65F8 below.
                            func_800A7A3C(c, m);
                            c.V0 = mem.ReadU32(c.GP + 1376u);
                            c.V0 = mem.ReadU32(c.V0 + 128u);
                            c.V0 = mem.ReadU32(c.V0 + 108u);
                            // A1 starts as the signed halfword at FP+18. If the word at +108 is
                            // nonzero, A1 is capped to (halfword · word) >> 16, compared unsigned.
                            // For example, 200 and 32768 give 100, which is kept because it is
                            // smaller than 200.
                            if (c.V0 != 0u) {
                                c.V1 = (uint)(short)mem.ReadU16(c.FP + 18u);
                                long product4 = (long)(int)c.V1 * (long)(int)c.V0;
                                c.LO = (uint)product4;
                                c.HI = (uint)(product4 >> 32);
                                c.T2 = c.LO;
                                c.A1 = c.T2 >> 16;
                                c.V0 = (uint)(c.V1 < c.A1 ? 1 : 0);
                                if (c.V0 != 0u) {
                                    c.A1 = c.V1;
                                }
                            } else {
                                c.A1 = (uint)(short)mem.ReadU16(c.FP + 18u);
                            }
                            c.V0 = (uint)(short)mem.ReadU16(c.GP + 1148u);
                            c.A0 = mem.ReadU16(c.GP + 1148u);
                            // When the GP+1148 halfword is under 1024, A1 is scaled by the signed
                            // halfword from the table at base+4576. That table is indexed by
                            // (value & 4095) with a four-byte stride, and the product is shifted
                            // right by 12.
                            c.V0 = (uint)((int)c.V0 < 1024 ? 1 : 0);
                            if (c.V0 == 0u) {
                                c.V1 = 2148401152u;
                            } else {
                                c.V1 = 2148401152u;
                                c.V1 = c.V1 + 4576u;
                                c.V0 = c.A0 & 4095u;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = (uint)(short)mem.ReadU16(c.V0);
                                long product5 = (long)(int)c.A1 * (long)(int)c.V0;
                                c.LO = (uint)product5;
                                c.HI = (uint)(product5 >> 32);
                                c.T2 = c.LO;
                                c.A1 = (uint)((int)c.T2 >> 12);
                            }
                            c.A2 = mem.ReadU32(c.GP + 1136u);
                            c.V0 = mem.ReadU32(c.A2 + 20u);
                            c.V1 = 262144u;
                            c.V0 = c.V0 & c.V1;
                            // With bit 1<<18 set and GP+1152 not −1, the record's +72 word is
                            // replaced. Below 1024 it becomes the entry's +20 halfword times the
                            // table value at (1024 − GP+1152) & 4095, shifted right by 12.
                            // Otherwise +72 is divided by 4 by an arithmetic shift.
                            if (c.V0 == 0u) {
                                c.V0 = uint.MaxValue;
                            } else {
                                c.V0 = uint.MaxValue;
                                c.A0 = (uint)(short)mem.ReadU16(c.GP + 1152u);
                                if (c.A0 == c.V0) {
                                    c.V0 = (uint)((int)c.A0 < 1024 ? 1 : 0);
                                } else {
                                    c.V0 = (uint)((int)c.A0 < 1024 ? 1 : 0);
                                    if (c.V0 == 0u) {
                                        c.V1 = 2148401152u;
                                    } else {
                                        c.V1 = 2148401152u;
                                        c.V1 = c.V1 + 4576u;
                                        c.V0 = 1024u;
                                        c.V0 = c.V0 - c.A0;
                                        c.V0 = c.V0 & 4095u;
                                        c.V0 = c.V0 << 2;
                                        c.A0 = mem.ReadU32(c.GP + 1156u);
                                        c.V0 = c.V0 + c.V1;
                                        c.A0 = mem.ReadU32(c.A0 + 4u);
                                        c.V0 = (uint)(short)mem.ReadU16(c.V0);
                                        c.V1 = (uint)(short)mem.ReadU16(c.A0 + 20u);
                                        long product6 = (long)(int)c.V1 * (long)(int)c.V0;
                                        c.LO = (uint)product6;
                                        c.HI = (uint)(product6 >> 32);
                                        c.T2 = c.LO;
                                        c.V0 = (uint)((int)c.T2 >> 12);
                                        goto L_80058914;
                                    }
                                    c.V0 = mem.ReadU32(c.A2 + 72u);
                                    c.V0 = (uint)((int)c.V0 >> 2);
                                    L_80058914:
                                    mem.WriteU32(c.A2 + 72u, c.V0);
                                }
                            }
                            // The output vector is (A1·x >> 12, 0, A1·z >> 12) from the second
                            // direction at SP+16/24. func_800A65F8 then receives it as both source
                            // and destination.
                            c.V0 = mem.ReadU32(c.SP + 16u);
                            long product7 = (long)(int)c.A1 * (long)(int)c.V0;
                            c.LO = (uint)product7;
                            c.HI = (uint)(product7 >> 32);
                            c.T0 = c.LO;
                            c.V0 = mem.ReadU32(c.SP + 24u);
                            long product8 = (long)(int)c.A1 * (long)(int)c.V0;
                            c.LO = (uint)product8;
                            c.HI = (uint)(product8 >> 32);
                            c.A0 = 528482304u;
                            c.A0 = c.A0 + 96u;
                            mem.WriteU32(c.SP + 36u, 0u);
                            c.A1 = c.SP + 32u;
                            c.A2 = c.A1;
                            c.V0 = (uint)((int)c.T0 >> 12);
                            mem.WriteU32(c.SP + 32u, c.V0);
                            c.V1 = c.LO;
                            c.V0 = (uint)((int)c.V1 >> 12);
                            mem.WriteU32(c.SP + 40u, c.V0);
                            c.RA = 2147671364u;
                            func_800A65F8(c, m);
                        }
                    }
                }
                c.A0 = mem.ReadU32(c.GP + 1136u);
                c.V0 = mem.ReadU32(c.A0 + 20u);
                c.V1 = 4194304u;
                c.V0 = c.V0 & c.V1;
                // Unless bit 1<<22 is set, the vector at SP+32..40 becomes the record's +224..232.
                // The later steps use +224..232 as the target being approached.
                if (c.V0 == 0u) {
                    c.V0 = mem.ReadU32(c.SP + 32u);
                    mem.WriteU32(c.A0 + 224u, c.V0);
                    c.V0 = mem.ReadU32(c.SP + 36u);
                    mem.WriteU32(c.A0 + 228u, c.V0);
                    c.V0 = mem.ReadU32(c.SP + 40u);
                    mem.WriteU32(c.A0 + 232u, c.V0);
                    c.A0 = mem.ReadU32(c.GP + 1136u);
                }
                c.V1 = mem.ReadU32(c.GP + 1156u);
                // The halfwords +240 and +242 are reset to 24 and 16 on every pass. They become
                // the divisors of the stepping below, and may be halved first.
                c.V0 = 24u;
                mem.WriteU16(c.A0 + 240u, (ushort)c.V0);
                c.V0 = 16u;
                mem.WriteU16(c.A0 + 242u, (ushort)c.V0);
                c.V0 = mem.ReadU32(c.V1 + 4u);
                c.V0 = mem.ReadU32(c.V0 + 12u);
                // When the current entry's handler block has a nonzero word at +12, that address
                // is called through Dispatcher. Otherwise the record's +24..32 receive three words
                // from the fixed block at base+5540.
                if (c.V0 != 0u) {
                    c.RA = 2147671484u;
                    Dispatcher.Call(c, m, c.V0);
                    c.V0 = 32u;
                } else {
                    c.V0 = 2148466688u;
                    c.V1 = mem.ReadU32(c.V0 + 5540u);
                    c.V0 = c.V0 + 5540u;
                    mem.WriteU32(c.A0 + 24u, c.V1);
                    c.V1 = mem.ReadU32(c.V0 + 4u);
                    mem.WriteU32(c.A0 + 28u, c.V1);
                    c.V0 = mem.ReadU32(c.V0 + 8u);
                    mem.WriteU32(c.A0 + 32u, c.V0);
                    c.V0 = 32u;
                }
                // S3 = 32 leaves the loop here, which also skips the final table walk after it.
                if (c.S3 == c.V0) {
                    c.V1 = 67108864u;
                    goto L_80058B9C;
                }
                c.V1 = 67108864u;
                c.V0 = mem.ReadU32(c.GP + 1136u);
                c.V0 = mem.ReadU32(c.V0 + 20u);
                c.V1 = c.V1 | 516u;
                c.V0 = c.V0 & c.V1;
                c.V1 = 67108864u;
                // func_8002E5AC is consulted only when bit 1<<26 is set and bits 512 and 4 are
                // both clear. A result of 513 or more sets bit 128, which makes the loop run
                // again.
                if (c.V0 == c.V1) {
                    c.RA = 2147671584u;
                    func_8002E5AC(c, m);
                    c.V0 = (uint)((int)c.V0 < 513 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.V1 = mem.ReadU32(c.GP + 1136u);
                        c.V0 = mem.ReadU32(c.V1 + 20u);
                        c.V0 = c.V0 | 128u;
                        mem.WriteU32(c.V1 + 20u, c.V0);
                    }
                }
                c.A0 = mem.ReadU32(c.GP + 1136u);
                c.V1 = mem.ReadU32(c.A0 + 20u);
                // Bit 512 is cleared whether or not the loop repeats. The value 4294966783 is all
                // bits except 512.
                c.V0 = 4294966783u;
                c.V0 = c.V1 & c.V0;
                c.V1 = c.V1 & 128u;
                if (c.V1 == 0u) {
                    mem.WriteU32(c.A0 + 20u, c.V0);
                    break;
                }
                mem.WriteU32(c.A0 + 20u, c.V0);
                c.V0 = 31u;
                // For S3 of 31 or 33, the entry at slot +88 becomes current again; any other value
                // goes through func_8002EA0C instead.
                if (c.S3 == c.V0) {
                    c.V0 = 33u;
                } else {
                    c.V0 = 33u;
                    if (c.S3 != c.V0) {
                        goto L_80058B58;
                    }
                }
                c.V0 = mem.ReadU32(c.A0 + 88u);
                c.V0 = c.V0 << 2;
                c.V0 = c.A0 + c.V0;
                c.V0 = mem.ReadU32(c.V0 + 92u);
                mem.WriteU32(c.GP + 1156u, c.V0);
                c.A1 = 2148466688u;
                goto L_80058B6C;
                L_80058B58:
                c.RA = 2147671716u;
                func_8002EA0C(c, m);
                c.A1 = 2148466688u;
                L_80058B6C:
                c.A1 = c.A1 - 7640u;
                c.A0 = mem.ReadU32(c.GP + 1136u);
                c.A2 = 48u;
                c.A0 = c.A0 + 24u;
                c.RA = 2147671740u;
                func_800234C4(c, m);
                c.V1 = mem.ReadU32(c.GP + 1136u);
                c.T2 = mem.ReadU32(c.SP + 64u);
                c.S2 = mem.ReadU32(c.GP + 1156u);
                // The word saved at entry is put back as the flag word, S2 and +220 are synced to
                // the current entry, and S3 = 32 makes the next pass stop after its handler step.
                mem.WriteU32(c.V1 + 20u, c.T2);
                c.V0 = mem.ReadU32(c.S2);
                c.S3 = 32u;
                mem.WriteU32(c.V1 + 220u, c.V0);
            }
            c.V0 = 31u;
            // After the loop, S0 is the index the table walk must reach: 0 for S3 = 31, the search
            // hit S1 for 33, and the record's own +88 otherwise. In the last case the walk does
            // nothing.
            if (c.S3 == c.V0) {
                c.V0 = 33u;
            } else {
                c.V0 = 33u;
                if (c.S3 == c.V0) {
                    c.S0 = c.S1;
                    goto L_80058B38;
                }
                c.S0 = c.S1;
                goto L_80058B8C;
            }
            c.S0 = 0u;
            goto L_80058B38;
            L_80058B8C:
            c.V0 = mem.ReadU32(c.GP + 1136u);
            c.S0 = mem.ReadU32(c.V0 + 88u);
            goto L_80058B38;
            L_80058B34:
            Interrupts.Poll(c, m);
            c.V0 = c.V1 + c.V0;
            c.V0 = mem.ReadU32(c.V0 + 92u);
            mem.WriteU32(c.GP + 1156u, c.V0);
            c.RA = 2147671852u;
            func_8002EA0C(c, m);
            L_80058B38:
            c.V1 = mem.ReadU32(c.GP + 1136u);
            c.V0 = mem.ReadU32(c.V1 + 88u);
            if (c.V0 != c.S0) {
                c.V0 = c.V0 << 2;
                goto L_80058B34;
            }
            c.V0 = c.V0 << 2;
            c.V0 = mem.ReadU32(c.GP + 1156u);
            c.V1 = mem.ReadU32(c.GP + 1136u);
            c.V0 = mem.ReadU32(c.V0);
            // Once the walk stops, +220 records the first word of the entry now current.
            mem.WriteU32(c.V1 + 220u, c.V0);
            L_80058B9C:
            c.A1 = mem.ReadU32(c.GP + 1136u);
            c.A0 = 4294966783u;
            c.V0 = mem.ReadU32(c.A1 + 20u);
            c.V1 = mem.ReadU32(c.GP + 1140u);
            c.V0 = c.V0 & c.A0;
            mem.WriteU32(c.A1 + 20u, c.V0);
            // The low halfwords of the GP+1140 record's +36, +40 and +44 words are copied to
            // S5+120..124 before that record is moved.
            c.V0 = mem.ReadU16(c.V1 + 36u);
            mem.WriteU16(c.S5 + 120u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.V1 + 40u);
            mem.WriteU16(c.S5 + 122u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.V1 + 44u);
            mem.WriteU16(c.S5 + 124u, (ushort)c.V0);
            c.A0 = mem.ReadU32(c.A1 + 20u);
            c.V0 = 4u;
            c.V1 = c.A0 & 132u;
            // If bit 4 is set and bit 128 is clear, func_8002E53C runs and the whole stepping and
            // flag-16 block is skipped.
            if (c.V1 != c.V0) {
                c.V0 = c.A0 & 1024u;
            } else {
                c.V0 = c.A0 & 1024u;
                c.RA = 2147671984u;
                func_8002E53C(c, m);
                goto L_800580C4;
            }
            if (c.V0 != 0u) {
                c.V0 = mem.ReadU32(c.GP + 1384u);
                c.V0 = mem.ReadU32(c.V0 + 1720u);
                if ((int)c.V0 > 0) {
                    c.V0 = mem.ReadU16(c.A1 + 240u);
                    c.V1 = mem.ReadU16(c.A1 + 242u);
                    c.V0 = c.V0 << 16;
                    // With bit 1024 set and the word at (GP+1384)+1720 positive, both divisors are
                    // halved. The shift keeps the sign and rounds down, so 24 and 16 become 12 and
                    // 8.
                    c.V0 = (uint)((int)c.V0 >> 17);
                    c.V1 = c.V1 << 16;
                    c.V1 = (uint)((int)c.V1 >> 17);
                    mem.WriteU16(c.A1 + 240u, (ushort)c.V0);
                    mem.WriteU16(c.A1 + 242u, (ushort)c.V1);
                }
            }
            // (a − b − 1 + d) / d rounds the gap up for positive values, where a is +56 and b is
            // +224. For a gap of 100 and d = 24, 123 / 24 = 5, and 5 is then subtracted from +56.
            // The same applies to +60/+228 and +64/+232.
            c.A2 = mem.ReadU32(c.GP + 1136u);
            c.T1 = mem.ReadU32(c.A2 + 56u);
            c.A1 = mem.ReadU32(c.A2 + 224u);
            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 240u);
            c.A1 = c.T1 - c.A1;
            c.A1 = c.A1 - 1u;
            c.A1 = c.A1 + c.V0;
            if (c.V0 != 0u) {
                // C# int division of int.MinValue by −1 throws OverflowException, so that pair is
                // given fixed results of LO = 2147483648 and HI = 0 instead. This guard repeats
                // before each division.
                if (c.A1 == 2147483648u && c.V0 == uint.MaxValue) {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                } else {
                    c.LO = (uint)((int)c.A1 / (int)c.V0);
                    c.HI = (uint)((int)c.A1 % (int)c.V0);
                }
            }
            c.A1 = c.LO;
            c.T0 = mem.ReadU32(c.A2 + 60u);
            c.A0 = mem.ReadU32(c.A2 + 228u);
            c.A0 = c.T0 - c.A0;
            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 240u);
            c.A0 = c.A0 - 1u;
            c.A0 = c.A0 + c.V0;
            if (c.V0 != 0u) {
                if (c.A0 == 2147483648u && c.V0 == uint.MaxValue) {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                } else {
                    c.LO = (uint)((int)c.A0 / (int)c.V0);
                    c.HI = (uint)((int)c.A0 % (int)c.V0);
                }
            }
            c.A0 = c.LO;
            c.A3 = mem.ReadU32(c.A2 + 64u);
            c.V0 = mem.ReadU32(c.A2 + 232u);
            c.V1 = (uint)(short)mem.ReadU16(c.A2 + 240u);
            c.V0 = c.A3 - c.V0;
            c.V0 = c.V0 - 1u;
            c.V0 = c.V0 + c.V1;
            if (c.V1 != 0u) {
                if (c.V0 == 2147483648u && c.V1 == uint.MaxValue) {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                } else {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            c.V0 = c.LO;
            c.V1 = mem.ReadU32(c.GP + 1140u);
            c.T1 = c.T1 - c.A1;
            // A second set of rounded-up steps divides the gap between the record's +24..32 and
            // the GP+1140 record's +36..44 by the +242 divisor. The steps are stored at SP+16..24.
            c.A1 = mem.ReadU32(c.A2 + 24u);
            mem.WriteU32(c.A2 + 56u, c.T1);
            c.T0 = c.T0 - c.A0;
            mem.WriteU32(c.A2 + 60u, c.T0);
            c.A3 = c.A3 - c.V0;
            mem.WriteU32(c.A2 + 64u, c.A3);
            c.V0 = mem.ReadU32(c.V1 + 36u);
            c.A1 = c.A1 - c.V0;
            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 242u);
            c.A1 = c.A1 - 1u;
            c.A1 = c.A1 + c.V0;
            if (c.V0 != 0u) {
                if (c.A1 == 2147483648u && c.V0 == uint.MaxValue) {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                } else {
                    c.LO = (uint)((int)c.A1 / (int)c.V0);
                    c.HI = (uint)((int)c.A1 % (int)c.V0);
                }
            }
            c.A1 = c.LO;
            mem.WriteU32(c.SP + 16u, c.A1);
            c.A0 = mem.ReadU32(c.A2 + 28u);
            c.V0 = mem.ReadU32(c.V1 + 40u);
            c.A0 = c.A0 - c.V0;
            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 242u);
            c.A0 = c.A0 - 1u;
            c.A0 = c.A0 + c.V0;
            if (c.V0 != 0u) {
                if (c.A0 == 2147483648u && c.V0 == uint.MaxValue) {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                } else {
                    c.LO = (uint)((int)c.A0 / (int)c.V0);
                    c.HI = (uint)((int)c.A0 % (int)c.V0);
                }
            }
            c.A0 = c.LO;
            mem.WriteU32(c.SP + 20u, c.A0);
            c.V0 = mem.ReadU32(c.A2 + 32u);
            c.V1 = mem.ReadU32(c.V1 + 44u);
            c.V0 = c.V0 - c.V1;
            c.V1 = (uint)(short)mem.ReadU16(c.A2 + 242u);
            c.V0 = c.V0 - 1u;
            c.V0 = c.V0 + c.V1;
            if (c.V1 != 0u) {
                if (c.V0 == 2147483648u && c.V1 == uint.MaxValue) {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                } else {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            c.V0 = c.LO;
            // The three step components are squared and summed into A0 for func_8009B1AC, whose
            // result in V0 is kept in A1 for the threshold test below.
            long product9 = (long)(int)c.A1 * (long)(int)c.A1;
            c.LO = (uint)product9;
            c.HI = (uint)(product9 >> 32);
            c.A1 = c.LO;
            long product10 = (long)(int)c.A0 * (long)(int)c.A0;
            c.LO = (uint)product10;
            c.HI = (uint)(product10 >> 32);
            c.T0 = c.LO;
            long product11 = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)product11;
            c.HI = (uint)(product11 >> 32);
            c.A0 = c.A1 + c.T0;
            mem.WriteU32(c.SP + 24u, c.V0);
            c.V1 = c.LO;
            c.A0 = c.A0 + c.V1;
            c.RA = 2147672380u;
            func_8009B1AC(c, m);
            c.A0 = mem.ReadU32(c.GP + 1136u);
            c.V1 = mem.ReadU32(c.A0 + 20u);
            c.A1 = c.V0;
            // When bit 1 is set, bit 16 is set if bit 16384 is clear and cleared otherwise. When
            // bit 1 is clear and the result is 26 or more, bit 16 depends on bit 32768 in the same
            // way. Below 26, bit 16 is left as it was.
            c.V0 = c.V1 & 1u;
            if (c.V0 == 0u) {
                c.V0 = c.V1 & 16384u;
            } else {
                c.V0 = c.V1 & 16384u;
                if (c.V0 == 0u) {
                    c.V0 = 4294967279u;
                    goto L_80058058;
                }
                c.V0 = 4294967279u;
                c.V0 = c.V1 & c.V0;
                goto L_80058064;
            }
            c.V0 = (uint)((int)c.A1 < 26 ? 1 : 0);
            if (c.V0 != 0u) {
                c.V0 = c.V1 & 32768u;
                goto L_80058068;
            }
            c.V0 = c.V1 & 32768u;
            if (c.V0 == 0u) {
                c.V0 = 4294967279u;
            } else {
                c.V0 = 4294967279u;
                c.V0 = c.V1 & c.V0;
                goto L_80058064;
            }
            L_80058058:
            c.V0 = c.V1 | 16u;
            L_80058064:
            mem.WriteU32(c.A0 + 20u, c.V0);
            L_80058068:
            c.A0 = mem.ReadU32(c.GP + 1136u);
            c.V0 = mem.ReadU32(c.A0 + 20u);
            c.V0 = c.V0 & 16u;
            // With bit 16 set, the GP+1140 record moves by one step per component. Otherwise it
            // jumps straight to the record's +24..32.
            if (c.V0 != 0u) {
                c.A0 = mem.ReadU32(c.GP + 1140u);
                c.V1 = mem.ReadU32(c.SP + 16u);
                c.V0 = mem.ReadU32(c.A0 + 36u);
                c.V0 = c.V0 + c.V1;
                mem.WriteU32(c.A0 + 36u, c.V0);
                c.V0 = mem.ReadU32(c.A0 + 40u);
                c.V1 = mem.ReadU32(c.SP + 20u);
                c.V0 = c.V0 + c.V1;
                mem.WriteU32(c.A0 + 40u, c.V0);
                c.V0 = mem.ReadU32(c.A0 + 44u);
                c.V1 = mem.ReadU32(c.SP + 24u);
                c.V0 = c.V0 + c.V1;
                mem.WriteU32(c.A0 + 44u, c.V0);
            } else {
                c.V1 = mem.ReadU32(c.GP + 1140u);
                c.V0 = mem.ReadU32(c.A0 + 24u);
                mem.WriteU32(c.V1 + 36u, c.V0);
                c.V0 = mem.ReadU32(c.A0 + 28u);
                mem.WriteU32(c.V1 + 40u, c.V0);
                c.V0 = mem.ReadU32(c.A0 + 32u);
                mem.WriteU32(c.V1 + 44u, c.V0);
            }
            L_800580C4:
            c.A0 = mem.ReadU32(c.GP + 1136u);
            c.V0 = mem.ReadU32(c.A0 + 20u);
            c.V1 = 4194304u;
            c.V0 = c.V0 & c.V1;
            // SP+32..40 receives the record's +40..48 words plus either +224..232 when bit 1<<22
            // is set, or +56..64 otherwise.
            if (c.V0 != 0u) {
                c.V0 = mem.ReadU32(c.A0 + 40u);
                c.V1 = mem.ReadU32(c.A0 + 224u);
                c.V0 = c.V0 + c.V1;
                mem.WriteU32(c.SP + 32u, c.V0);
                c.V0 = mem.ReadU32(c.A0 + 44u);
                c.V1 = mem.ReadU32(c.A0 + 228u);
                c.V0 = c.V0 + c.V1;
                mem.WriteU32(c.SP + 36u, c.V0);
                c.V0 = mem.ReadU32(c.A0 + 48u);
                c.V1 = mem.ReadU32(c.A0 + 232u);
                c.V0 = c.V0 + c.V1;
            } else {
                c.V0 = mem.ReadU32(c.A0 + 40u);
                c.V1 = mem.ReadU32(c.A0 + 56u);
                c.V0 = c.V0 + c.V1;
                mem.WriteU32(c.SP + 32u, c.V0);
                c.V0 = mem.ReadU32(c.A0 + 44u);
                c.V1 = mem.ReadU32(c.A0 + 60u);
                c.V0 = c.V0 + c.V1;
                mem.WriteU32(c.SP + 36u, c.V0);
                c.V0 = mem.ReadU32(c.A0 + 48u);
                c.V1 = mem.ReadU32(c.A0 + 64u);
                c.V0 = c.V0 + c.V1;
            }
            mem.WriteU32(c.SP + 40u, c.V0);
            c.V0 = mem.ReadU32(c.GP + 1136u);
            c.V1 = 65536u;
            c.V0 = mem.ReadU32(c.V0 + 20u);
            c.V1 = c.V1 | 4u;
            c.V0 = c.V0 & c.V1;
            // When bits 1<<16 and 4 are both clear and the GP+1132 halfword is zero, a
            // func_8002E5AC result of 1537 or more triggers func_8002E53C and then func_8004E820
            // with a fixed address.
            if (c.V0 == 0u) {
                c.V0 = (uint)(short)mem.ReadU16(c.GP + 1132u);
                if (c.V0 == 0u) {
                    c.RA = 2147672792u;
                    func_8002E5AC(c, m);
                    c.V0 = (uint)((int)c.V0 < 1537 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.RA = 2147672812u;
                        func_8002E53C(c, m);
                        c.A0 = 2148335616u;
                        c.A0 = c.A0 + 19692u;
                        c.RA = 2147672824u;
                        func_8004E820(c, m);
                    }
                }
            }
            c.V0 = mem.ReadU32(c.GP + 1136u);
            c.V0 = mem.ReadU32(c.V0 + 20u);
            c.V1 = 131072u;
            c.V0 = c.V0 & c.V1;
            // V1 still holds 1<<17 here, and the same mask is tested on S5's first word further
            // down.
            if (c.V0 != 0u) {
                c.S0 = c.SP + 32u;
            } else {
                c.S0 = c.SP + 32u;
                c.A1 = c.S0;
                c.A2 = 2148401152u;
                c.A0 = mem.ReadU32(c.GP + 1140u);
                c.A2 = c.A2 - 30900u;
                c.A0 = c.A0 + 16u;
                c.RA = 2147672876u;
                // func_800A0C3C and func_8003B088 work from the GP+1140 record's +16 and +36 and
                // the SP+32 vector. The two halfwords they leave at SP+48/50 become S5+64/66, and
                // S5+68 is zeroed.
                func_800A0C3C(c, m);
                c.A1 = c.S0;
                c.A2 = c.SP + 48u;
                c.A0 = mem.ReadU32(c.GP + 1140u);
                c.A3 = 1u;
                c.A0 = c.A0 + 36u;
                c.RA = 2147672900u;
                func_8003B088(c, m);
                c.V0 = mem.ReadU16(c.SP + 48u);
                mem.WriteU16(c.S5 + 64u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.SP + 50u);
                mem.WriteU16(c.S5 + 68u, (ushort)0);
                mem.WriteU16(c.S5 + 66u, (ushort)c.V0);
                goto L_80058148;
            }
            // With bit 1<<17 set in the record, func_800A7C4C runs only if S5's own word also has
            // bit 1<<17.
            c.V0 = mem.ReadU32(c.S5);
            c.V0 = c.V0 & c.V1;
            if (c.V0 == 0u) {
                c.A0 = c.S5 + 64u;
            } else {
                c.A0 = c.S5 + 64u;
                c.A1 = mem.ReadU32(c.GP + 1140u);
                c.A1 = c.A1 + 16u;
                c.RA = 2147672960u;
                func_800A7C4C(c, m);
            }
            L_80058148:
            c.V1 = 4294770688u;
            c.V1 = c.V1 | 65535u;
            c.V0 = mem.ReadU32(c.S5);
            c.A0 = mem.ReadU32(c.GP + 1136u);
            c.V0 = c.V0 & c.V1;
            mem.WriteU32(c.S5, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 80u);
            c.V1 = mem.ReadU32(c.A0 + 76u);
            c.A1 = mem.ReadU32(c.GP + 1504u);
            // +76 moves an eighth of the way toward +80, with the rounding fixed by the +7 and the
            // arithmetic shift. From 0 toward 100, (100+7)>>3 = 13. From 100 toward 0, (−93)>>3 =
            // −12, giving 88.
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 + 7u;
            c.S0 = (uint)((int)c.V0 >> 3);
            c.V1 = c.V1 + c.S0;
            mem.WriteU32(c.A0 + 76u, c.V1);
            c.V1 = mem.ReadU16(c.A0 + 76u);
            c.V0 = 2148466688u;
            // The low halfword of the new +76 is written both to a fixed address and to +192 of
            // the GP+1504 record.
            mem.WriteU16(c.V0 - 4640u, (ushort)c.V1);
            mem.WriteU16(c.A1 + 192u, (ushort)c.V1);
            c.V0 = mem.ReadU32(c.A0);
            // func_8002EC14 runs only when the record's first word is nonzero and the word at
            // base−4496 is zero.
            if (c.V0 == 0u) {
                c.V0 = 2148466688u;
            } else {
                c.V0 = 2148466688u;
                c.V0 = mem.ReadU32(c.V0 - 4496u);
                if (c.V0 == 0u) {
                    c.RA = 2147673072u;
                    func_8002EC14(c, m);
                }
            }
            // The GP+1140 record's +16..+44 is copied into S4+12..40, with +32 copied as a
            // halfword.
            c.V1 = mem.ReadU32(c.GP + 1140u);
            c.V0 = mem.ReadU32(c.V1 + 16u);
            mem.WriteU32(c.S4 + 12u, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 20u);
            mem.WriteU32(c.S4 + 16u, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 24u);
            mem.WriteU32(c.S4 + 20u, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 28u);
            mem.WriteU32(c.S4 + 24u, c.V0);
            c.V0 = mem.ReadU16(c.V1 + 32u);
            mem.WriteU16(c.S4 + 28u, (ushort)c.V0);
            c.V0 = mem.ReadU32(c.V1 + 36u);
            mem.WriteU32(c.S4 + 32u, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 40u);
            mem.WriteU32(c.S4 + 36u, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 44u);
            mem.WriteU32(c.S4 + 40u, c.V0);
            // S5's three halfwords at +64..68 are sign-extended and moved into the upper 16 bits
            // of the words at S4+48..56.
            c.V0 = (uint)(short)mem.ReadU16(c.S5 + 64u);
            c.V0 = c.V0 << 16;
            mem.WriteU32(c.S4 + 48u, c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.S5 + 66u);
            c.V0 = c.V0 << 16;
            mem.WriteU32(c.S4 + 52u, c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.S5 + 68u);
            c.A0 = mem.ReadU32(c.GP + 1136u);
            c.V0 = c.V0 << 16;
            mem.WriteU32(c.S4 + 56u, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 20u);
            c.V1 = 2097152u;
            c.V0 = c.V0 & c.V1;
            // With bit 1<<21 set, func_800A4F4C gets the record's +148 and S4+12, and S4+32..40 is
            // offset by the record's +168..176.
            if (c.V0 == 0u) {
                c.A0 = c.A0 + 148u;
            } else {
                c.A0 = c.A0 + 148u;
                c.A1 = c.S4 + 12u;
                c.RA = 2147673252u;
                func_800A4F4C(c, m);
                c.A0 = mem.ReadU32(c.GP + 1136u);
                c.V0 = mem.ReadU32(c.S4 + 32u);
                c.V1 = mem.ReadU32(c.A0 + 168u);
                c.V0 = c.V0 + c.V1;
                mem.WriteU32(c.S4 + 32u, c.V0);
                c.V0 = mem.ReadU32(c.S4 + 36u);
                c.V1 = mem.ReadU32(c.A0 + 172u);
                c.V0 = c.V0 + c.V1;
                mem.WriteU32(c.S4 + 36u, c.V0);
                c.V0 = mem.ReadU32(c.S4 + 40u);
                c.V1 = mem.ReadU32(c.A0 + 176u);
                c.V0 = c.V0 + c.V1;
                mem.WriteU32(c.S4 + 40u, c.V0);
                // The record's +116..+132 (four words and a halfword) is duplicated into
                // +180..+196.
                c.V0 = mem.ReadU32(c.A0 + 116u);
                c.V1 = mem.ReadU32(c.A0 + 120u);
                c.A1 = mem.ReadU32(c.A0 + 124u);
                c.A2 = mem.ReadU32(c.A0 + 128u);
                c.A3 = mem.ReadU16(c.A0 + 132u);
                mem.WriteU32(c.A0 + 180u, c.V0);
                mem.WriteU32(c.A0 + 184u, c.V1);
                mem.WriteU32(c.A0 + 188u, c.A1);
                mem.WriteU32(c.A0 + 192u, c.A2);
                mem.WriteU16(c.A0 + 196u, (ushort)c.A3);
            }
            // The saved RA, FP and S7..S0 are reloaded from SP+72..108 and the 112-byte frame is
            // released, so the caller sees its own register values again.
            c.RA = mem.ReadU32(c.SP + 108u);
            c.FP = mem.ReadU32(c.SP + 104u);
            c.S7 = mem.ReadU32(c.SP + 100u);
            c.S6 = mem.ReadU32(c.SP + 96u);
            c.S5 = mem.ReadU32(c.SP + 92u);
            c.S4 = mem.ReadU32(c.SP + 88u);
            c.S3 = mem.ReadU32(c.SP + 84u);
            c.S2 = mem.ReadU32(c.SP + 80u);
            c.S1 = mem.ReadU32(c.SP + 76u);
            c.S0 = mem.ReadU32(c.SP + 72u);
            c.SP = c.SP + 112u;
        }
    }
}
