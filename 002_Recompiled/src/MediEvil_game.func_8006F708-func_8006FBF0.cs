/*
 * Keeps per-slot status in a shared block whose address is the word at GP+1848 (called base
 * below), and builds, checksums and moves fixed-size records; each method reads its arguments from
 * the CpuContext registers A0-A3, S2 and S4, and returns any result in V0. The first three methods
 * set slot S2's status word at base+1236+4*S2, then share one tail that acts on S4 and releases a
 * 48-byte frame that must already be set up on entry. func_8006F8F8 fills the 1360-byte record at
 * 2148466688+2700 and stores a byte sum in its first word, and func_8006F9C4 checks that sum by
 * subtraction. func_8006FA68 moves the record to or from a 1360-byte slot in the buffer at the
 * word base+4. func_8006FB10 builds the 524-byte header at the start of that buffer, and
 * func_8006FBF0 checksums it.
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
        /// Queries slot S2 and records the outcome in that slot's status word. The word is first
        /// set to 2. It gains 16 if func_800700E4 returns anything but -1. If it returns -1, the
        /// word gains 64 only when the halfword that func_80070090 left at base+1224+2*S2 is below
        /// 15 as a signed value. On entry it expects S2, S4 and a 48-byte frame holding the saved
        /// RA and S0-S4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006F708(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;

            c.A1 = 2148466688u;
            c.A1 = c.A1 - 10092u;
            // S1 is the byte offset of slot S2 in the 4-byte arrays at base+1228 and base+1236;
            // for S2 = 1 it is 4.
            c.S1 = c.S2 << 2;
            c.V0 = 2u;
            c.T0 = a.ReadU32(c.GP + 1848u);
            c.A3 = c.S1 + 1228u;
            c.V1 = c.T0 + c.S1;
            a.WriteU32(c.V1 + 1236u, c.V0);
            // S0 = (((5*S2) << 4) - 5*S2) << 3, plus 24, which is 600*S2 + 24, the offset of slot
            // S2's area in the block; S2 = 0 gives 24 and S2 = 1 gives 624.
            c.V0 = c.S1 + c.S2;
            c.S0 = c.V0 << 4;
            c.S0 = c.S0 - c.V0;
            c.S0 = c.S0 << 3;
            c.S0 = c.S0 + 24u;
            c.A2 = c.T0 + c.S0;
            c.V0 = 15u;
            c.A0 = (uint)(short)a.ReadU16(c.T0 + 1256u);
            c.A3 = c.T0 + c.A3;
            // The fifth and sixth arguments go on the stack at SP+16 and SP+20 as 0 and 15.
            a.WriteU32(c.SP + 16u, 0u);
            a.WriteU32(c.SP + 20u, c.V0);
            c.RA = 2147940184u;
            MemCardGetDirentry(c, m);
            // The base pointer is read again after each call rather than kept in a register, so
            // later steps see the current word at GP+1848.
            c.A1 = a.ReadU32(c.GP + 1848u);
            c.V0 = c.A1 + c.S1;
            c.A0 = a.ReadU32(c.V0 + 1228u);
            c.A1 = c.A1 + c.S0;
            c.RA = 2147940208u;
            func_80070090(c, m);
            c.A2 = 2148270080u;
            c.A2 = c.A2 + 25912u;
            c.A1 = a.ReadU32(c.GP + 1848u);
            // S3 = 2*S2 indexes the halfword array at base+1224; the result of func_80070090 is
            // stored there and read back in the -1 branch below.
            c.S3 = c.S2 << 1;
            c.V1 = c.A1 + c.S3;
            a.WriteU16(c.V1 + 1224u, (ushort)c.V0);
            c.V0 = c.A1 + c.S1;
            c.A0 = a.ReadU32(c.V0 + 1228u);
            c.A1 = c.A1 + c.S0;
            c.RA = 2147940248u;
            func_800700E4(c, m);
            c.V1 = uint.MaxValue;
            if (c.V0 != c.V1

) {
                c.V1 = a.ReadU32(c.GP + 1848u);
                c.V1 = c.V1 + c.S1;
                c.V0 = a.ReadU32(c.V1 + 1236u);
                c.V0 = c.V0 | 16u;
                a.WriteU32(c.V1 + 1236u, c.V0);
            } else {
                c.V1 = a.ReadU32(c.GP + 1848u);
                c.V0 = c.V1 + c.S3;
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 1224u);
                // Signed compare: a stored 14, or any negative halfword, sets 64; 15 and above
                // leave the status word as it is.
                c.V0 = (uint)((int)c.V0 < 15 ? 1 : 0);
                if (c.V0 == 0u

) {
                    c.V1 = c.V1 + c.S1;
                } else {
                    c.V1 = c.V1 + c.S1;
                    c.V0 = a.ReadU32(c.V1 + 1236u);
                    c.V0 = c.V0 | 64u;
                    a.WriteU32(c.V1 + 1236u, c.V0);
                }
            }
            // Shared S4 tail. For S4 = 0 nothing more happens. Otherwise the halfword at base+1254
            // is set to 2, and then: S4 = 1 or 3 calls func_8006F8E4, S4 = 2 writes 1 to slot S2's
            // status word, and 4 or more stops there.
            if (c.S4 == 0u

) {
                c.V0 = 2u;
            } else {
                c.V0 = 2u;
                c.V1 = a.ReadU32(c.GP + 1848u);
                a.WriteU16(c.V1 + 1254u, (ushort)c.V0);
                c.V0 = 2u;
                if (c.S4 == c.V0) {
                    c.V0 = (uint)(c.S4 < 3u ? 1 : 0);
                } else {
                    c.V0 = (uint)(c.S4 < 3u ? 1 : 0);
                    if (c.V0 == 0u

) {
                        c.V0 = 1u;
                    } else {
                        c.V0 = 1u;
                        // Reached with S4 = 1, since 0 and 2 are already excluded and S4 < 3; it
                        // goes on to L0.
                        if (c.S4 != c.V0) {
                            goto L1;
                        }
                        goto L0;
                    }
                    c.V0 = 3u;
                    if (c.S4 != c.V0)

 {
                        goto L1;
                    }
L0:
                    c.RA = 2147940524u;
                    func_8006F8E4(c, m);
                    goto L1;
                }
                // V1 still holds base from the read above, so this sets slot S2's status word to
                // 1, replacing any flags set earlier.
                c.V0 = c.S2 << 2;
                c.V0 = c.V1 + c.V0;
                c.V1 = 1u;
                a.WriteU32(c.V0 + 1236u, c.V1);
            }
// Restores RA and S0-S4 from SP+24..44 and releases 48 bytes; these offsets must match where the
// registers were saved.
L1:
            c.RA = a.ReadU32(c.SP + 44u);
            c.S4 = a.ReadU32(c.SP + 40u);
            c.S3 = a.ReadU32(c.SP + 36u);
            c.S2 = a.ReadU32(c.SP + 32u);
            c.S1 = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 48u;
        }

        /// <summary>
        /// If bit 4 of slot S2's status word is clear, it is set and nothing else changes. If it is
        /// already set, the slot is reset: its halfword at base+1224+2*S2 and its word at
        /// base+1228+4*S2 become 0, and the status word becomes 10. Either way the method then runs
        /// the same S4 tail and 48-byte frame release as func_8006F708.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006F7F8(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;

            c.A1 = a.ReadU32(c.GP + 1848u);
            c.V0 = c.S2 << 2;
            c.V1 = c.A1 + c.V0;
            c.A0 = a.ReadU32(c.V1 + 1236u);
            c.V0 = c.A0 & 4u;
            if (c.V0 != 0u

) {
                c.V0 = c.S2 << 1;
            } else {
                c.V0 = c.S2 << 1;
                c.V0 = c.A0 | 4u;
                a.WriteU32(c.V1 + 1236u, c.V0);
                goto L0;
            }
            c.V0 = c.A1 + c.V0;
            a.WriteU16(c.V0 + 1224u, (ushort)0);
            c.V0 = 10u;
            // V1 is base+4*S2 here, so 10 replaces the whole status word (clearing bit 4), and
            // +1228 reaches the slot's own word.
            a.WriteU32(c.V1 + 1236u, c.V0);
            a.WriteU32(c.V1 + 1228u, 0u);
L0:
            if (c.S4 == 0u

) {
                c.V0 = 2u;
            } else {
                c.V0 = 2u;
                // The tail reloads V1 with the bare base, and the S4 = 2 write below relies on
                // that.
                c.V1 = a.ReadU32(c.GP + 1848u);
                a.WriteU16(c.V1 + 1254u, (ushort)c.V0);
                c.V0 = 2u;
                if (c.S4 == c.V0) {
                    c.V0 = (uint)(c.S4 < 3u ? 1 : 0);
                } else {
                    c.V0 = (uint)(c.S4 < 3u ? 1 : 0);
                    if (c.V0 == 0u

) {
                        c.V0 = 1u;
                    } else {
                        c.V0 = 1u;
                        if (c.S4 != c.V0) {
                            goto L2;
                        }
                        goto L1;
                    }
                    c.V0 = 3u;
                    if (c.S4 != c.V0)

 {
                        goto L2;
                    }
L1:
                    c.RA = 2147940524u;
                    func_8006F8E4(c, m);
                    goto L2;
                }
                c.V0 = c.S2 << 2;
                c.V0 = c.V1 + c.V0;
                c.V1 = 1u;
                a.WriteU32(c.V0 + 1236u, c.V1);
            }
L2:
            c.RA = a.ReadU32(c.SP + 44u);
            c.S4 = a.ReadU32(c.SP + 40u);
            c.S3 = a.ReadU32(c.SP + 36u);
            c.S2 = a.ReadU32(c.SP + 32u);
            c.S1 = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 48u;
        }

        /// <summary>
        /// Sets slot S2's status word to 1, then runs the shared S4 tail; with S4 = 2 the word is
        /// written to 1 a second time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006F83C(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;

            c.V0 = a.ReadU32(c.GP + 1848u);
            c.V1 = c.S2 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = 1u;
            a.WriteU32(c.V0 + 1236u, c.V1);
            if (c.S4 == 0u

) {
                c.V0 = 2u;
            } else {
                c.V0 = 2u;
                c.V1 = a.ReadU32(c.GP + 1848u);
                a.WriteU16(c.V1 + 1254u, (ushort)c.V0);
                c.V0 = 2u;
                if (c.S4 == c.V0) {
                    c.V0 = (uint)(c.S4 < 3u ? 1 : 0);
                } else {
                    c.V0 = (uint)(c.S4 < 3u ? 1 : 0);
                    if (c.V0 == 0u

) {
                        c.V0 = 1u;
                    } else {
                        c.V0 = 1u;
                        if (c.S4 != c.V0) {
                            goto L1;
                        }
                        goto L0;
                    }
                    c.V0 = 3u;
                    if (c.S4 != c.V0)

 {
                        goto L1;
                    }
L0:
                    c.RA = 2147940524u;
                    func_8006F8E4(c, m);
                    goto L1;
                }
                c.V0 = c.S2 << 2;
                c.V0 = c.V1 + c.V0;
                c.V1 = 1u;
                a.WriteU32(c.V0 + 1236u, c.V1);
            }
L1:
            c.RA = a.ReadU32(c.SP + 44u);
            c.S4 = a.ReadU32(c.SP + 40u);
            c.S3 = a.ReadU32(c.SP + 36u);
            c.S2 = a.ReadU32(c.SP + 32u);
            c.S1 = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 48u;
        }

        /// <summary>
        /// Writes 257 to the words at base+1236 and base+1240, which are the status words of slots
        /// 0 and 1 in the 4-byte-per-slot layout; it uses no stack frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006F8E4(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;

            c.V1 = a.ReadU32(c.GP + 1848u);
            c.V0 = 257u;
            a.WriteU32(c.V1 + 1236u, c.V0);
            a.WriteU32(c.V1 + 1240u, c.V0);
        }

        /// <summary>
        /// Fills the 1360-byte record at 2148466688+2700 and puts in its first word the sum of its
        /// other 1356 bytes. If A0 is 0, the halfwords at +4 and +6 are cleared. Otherwise +4 gets
        /// a halfword chosen by the word at 2148466688-4508 (4 picks the one at GP+1856, any other
        /// value the one at 2148466688-4564), and the counter at +6 is incremented, wrapping at
        /// 65536. func_800234C4 is then passed +8 with 2148466688-4532 and 24, and +32 with the
        /// pointer at GP+1384 and 1328.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006F8F8(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;

            c.SP = c.SP - 24u;
            c.V0 = 2148466688u;
            // The checksum word is zeroed first because the loop below adds into it in memory.
            a.WriteU32(c.V0 + 2700u, 0u);
            c.V0 = c.V0 + 2700u;
            a.WriteU32(c.SP + 20u, c.RA);
            if (c.A0 != 0u

) {
                a.WriteU32(c.SP + 16u, c.S0);
            } else {
                a.WriteU32(c.SP + 16u, c.S0);
                a.WriteU16(c.V0 + 4u, (ushort)0);
                a.WriteU16(c.V0 + 6u, (ushort)0);
                goto L1;
            }
            c.A1 = c.V0;
            c.V0 = 2148466688u;
            c.V1 = a.ReadU32(c.V0 - 4508u);
            c.V0 = 4u;
            if (c.V1 == c.V0) {
                c.V0 = 2148466688u;
            } else {
                c.V0 = 2148466688u;
                c.A0 = a.ReadU16(c.V0 - 4564u);
                c.V1 = 2148466688u;
                goto L0;
            }
            c.A0 = a.ReadU16(c.GP + 1856u);
            c.V1 = 2148466688u;
L0:
            c.V1 = c.V1 + 2700u;
            c.V0 = a.ReadU16(c.V1 + 6u);
            a.WriteU16(c.A1 + 4u, (ushort)c.A0);
            c.V0 = c.V0 + 1u;
            a.WriteU16(c.V1 + 6u, (ushort)c.V0);
L1:
            c.S0 = 2148466688u;
            c.S0 = c.S0 + 2708u;
            c.A0 = c.S0;
            c.A1 = 2148466688u;
            c.A1 = c.A1 - 4532u;
            c.A2 = 24u;
            c.RA = 2147940732u;
            func_800234C4(c, m);
            c.A0 = c.S0 + 24u;
            c.A1 = a.ReadU32(c.GP + 1384u);
            c.A2 = 1328u;
            c.RA = 2147940748u;
            func_800234C4(c, m);
            // S0 = record+4, so the sum covers bytes +4 through +1359 (1356 passes) and leaves out
            // the checksum word itself.
            c.S0 = c.S0 - 4u;
            c.A0 = 1356u;
            c.A1 = 2148466688u;
            // Each pass adds one unsigned byte to the running sum, which is reloaded from memory
            // each time. The last pass breaks before its store, and the store after the loop
            // writes the total. For example, bytes 1, 2 and 3 with the rest 0 give 6. The sum
            // wraps modulo 2^32.
            while (true) {
                Interrupts.Poll(c, m);
                c.V1 = a.ReadU8(c.S0);
                c.S0 = c.S0 + 1u;
                c.V0 = a.ReadU32(c.A1 + 2700u);
                c.A0 = c.A0 - 1u;
                c.V0 = c.V0 + c.V1;
                if ((int)c.A0 <= 0) {
                    break;
                }
                a.WriteU32(c.A1 + 2700u, c.V0);
            }
            a.WriteU32(c.A1 + 2700u, c.V0);
            c.RA = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Runs only the summing loop of func_8006F8F8: it adds 1356 unsigned bytes starting at S0
        /// to the word at 2148466688+2700 without zeroing it first. It then restores RA and S0 from
        /// SP+20 and SP+16 and releases 24 bytes, so it needs a frame laid out like
        /// func_8006F8F8's.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006F990(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;

            c.A0 = 1356u;
            c.A1 = 2148466688u;
            while (true) {
                Interrupts.Poll(c, m);
                c.V1 = a.ReadU8(c.S0);
                c.S0 = c.S0 + 1u;
                c.V0 = a.ReadU32(c.A1 + 2700u);
                c.A0 = c.A0 - 1u;
                c.V0 = c.V0 + c.V1;
                if ((int)c.A0 <= 0) {
                    break;
                }
                a.WriteU32(c.A1 + 2700u, c.V0);
            }
            a.WriteU32(c.A1 + 2700u, c.V0);
            c.RA = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Checks the record at 2148466688+2700 and returns 1 or 0 in V0. A stored sum of 0 skips
        /// the check. Otherwise the 1356 bytes from +4 are subtracted from the stored word, which
        /// is written back; a nonzero remainder returns 0, and a match leaves the word at 0. After
        /// a match, A0 == 1 returns 1 at once. After a match with any other A0, or after a skipped
        /// check, func_800234C4 gets func_8006F8F8's two address pairs in swapped order, and the
        /// method returns 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006F9C4(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;

            c.SP = c.SP - 24u;
            c.V1 = 2148466688u;
            c.V0 = a.ReadU32(c.V1 + 2700u);
            c.A1 = c.V1 + 2700u;
            a.WriteU32(c.SP + 20u, c.RA);
            if (c.V0 == 0u

) {
                a.WriteU32(c.SP + 16u, c.S0);
            } else {
                a.WriteU32(c.SP + 16u, c.S0);
                c.A2 = c.A1 + 4u;
                c.A1 = 1356u;
                c.A3 = c.V1;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V1 = a.ReadU8(c.A2);
                    c.A2 = c.A2 + 1u;
                    c.V0 = a.ReadU32(c.A3 + 2700u);
                    c.A1 = c.A1 - 1u;
                    // Example: a stored 600 with bytes summing to 600 leaves 0, a match; a stored
                    // 601 leaves 1, and the method returns 0.
                    c.V0 = c.V0 - c.V1;
                    if ((int)c.A1 <= 0) {
                        break;
                    }
                    a.WriteU32(c.A3 + 2700u, c.V0);
                }
                a.WriteU32(c.A3 + 2700u, c.V0);
                c.V0 = 2148466688u;
                c.V0 = a.ReadU32(c.V0 + 2700u);
                // V0 is reloaded after the loop's final store, so it holds the remainder.
                if (c.V0 != 0u

) {
                    c.V0 = 0u;
                    goto L0;
                }
                c.V0 = 0u;
                c.V0 = 1u;
                if (c.A0 == c.V0

) {
                    goto L0;
                }
            }
            c.A0 = 2148466688u;
            c.A0 = c.A0 - 4532u;
            c.S0 = 2148466688u;
            c.S0 = c.S0 + 2708u;
            c.A1 = c.S0;
            c.A2 = 24u;
            c.RA = 2147940932u;
            func_800234C4(c, m);
            c.A0 = a.ReadU32(c.GP + 1384u);
            c.A1 = c.S0 + 24u;
            c.A2 = 1328u;
            c.RA = 2147940948u;
            func_800234C4(c, m);
            c.V0 = 1u;
L0:
            c.RA = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Moves one 1360-byte record between the fixed record at 2148466688+2700 and slot A0 of a
        /// buffer, where slot n starts at 524 + 1360*n. With A1 == 1, the buffer is the word at
        /// base+4, or, if that word is 0, the word at base+12+4*h, where h is the signed halfword
        /// at GP+1852. On this path the buffer slot is passed as A1 and the record as A0. Any other
        /// A1 swaps the two and always uses the word at base+4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006FA68(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;

            c.SP = c.SP - 24u;
            c.V0 = 1u;
            if (c.A1 != c.V0

) {
                a.WriteU32(c.SP + 16u, c.RA);
            } else {
                a.WriteU32(c.SP + 16u, c.RA);
                c.V1 = a.ReadU32(c.GP + 1848u);
                c.A1 = a.ReadU32(c.V1 + 4u);
                if (c.A1 != 0u

) {
                    // 4*A0 + A0 = 5*A0, plus its shift by 4 gives 85*A0, and << 4 gives 1360*A0;
                    // adding 524 skips the header that func_8006FB10 builds. For example, A0 = 2
                    // gives 3244.
                    c.V0 = c.A0 << 2;
                    c.V0 = c.V0 + c.A0;
                    c.V1 = c.V0 << 4;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 4;
                    c.V0 = c.V0 + 524u;
                    c.A1 = c.A1 + c.V0;
                    c.V0 = 2148466688u;
                    c.A0 = c.V0 + 2700u;
                    goto L0;
                }
                c.V0 = c.A0 << 2;
                c.V0 = (uint)(short)a.ReadU16(c.GP + 1852u);
                c.V0 = c.V0 << 2;
                c.V0 = c.V1 + c.V0;
                c.A1 = a.ReadU32(c.V0 + 12u);
                c.V0 = c.A0 << 2;
                c.V0 = c.V0 + c.A0;
                c.V1 = c.V0 << 4;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 4;
                c.V0 = c.V0 + 524u;
                c.A1 = c.A1 + c.V0;
                c.V0 = 2148466688u;
                c.A0 = c.V0 + 2700u;
                goto L0;
            }
            // Reached for A1 != 1: the buffer address is always the word at base+4 here, with no
            // fallback when that word is 0.
            c.V0 = 2148466688u;
            c.A1 = c.V0 + 2700u;
            c.V0 = c.A0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V1 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU32(c.GP + 1848u);
            c.V0 = c.V0 << 4;
            c.V1 = a.ReadU32(c.V1 + 4u);
            c.V0 = c.V0 + 524u;
            c.A0 = c.V1 + c.V0;
L0:
            c.A2 = 1360u;
            c.RA = 2147941120u;
            func_800234C4(c, m);
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Builds the 524-byte header at the start of the buffer whose address is the word at
        /// base+4. func_8002348C is called on the buffer with 0 and 524, and four fixed bytes go to
        /// +0..+3. 65 bytes from 2148270080+25928 go to +4..+68. func_800234C4 is passed +96 with
        /// 2148335616+18396 and 32, then +128 with that address plus 44 and 128. A fixed word goes
        /// to +512. Finally it zeroes the halfword at base+1252 and calls func_8006FBF0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006FB10(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;

            c.SP = c.SP - 32u;
            c.V0 = a.ReadU32(c.GP + 1848u);
            c.A1 = 0u;
            a.WriteU32(c.SP + 24u, c.RA);
            a.WriteU32(c.SP + 20u, c.S1);
            a.WriteU32(c.SP + 16u, c.S0);
            c.S1 = a.ReadU32(c.V0 + 4u);
            c.A2 = 524u;
            c.A0 = c.S1;
            c.RA = 2147941176u;
            func_8002348C(c, m);
            c.A3 = c.S1 + 4u;
            c.V0 = 2148270080u;
            c.V1 = c.V0 + 25928u;
            c.A0 = c.V1 + 64u;
            c.V0 = 83u;
            a.WriteU8(c.S1, (byte)c.V0);
            c.V0 = 67u;
            a.WriteU8(c.S1 + 1u, (byte)c.V0);
            c.V0 = 17u;
            a.WriteU8(c.S1 + 2u, (byte)c.V0);
            c.V0 = 1u;
            a.WriteU8(c.S1 + 3u, (byte)c.V0);
            // Copies 16 bytes per pass with four word moves. V1 runs from the source start until
            // it equals source+64, so four passes copy 64 bytes; A3 advances only when another
            // pass follows.
            while (true) {
                Interrupts.Poll(c, m);
                c.T0 = a.ReadU32(c.V1);
                c.T1 = a.ReadU32(c.V1 + 4u);
                c.T2 = a.ReadU32(c.V1 + 8u);
                c.T3 = a.ReadU32(c.V1 + 12u);
                a.WriteU32(c.A3, c.T0);
                a.WriteU32(c.A3 + 4u, c.T1);
                a.WriteU32(c.A3 + 8u, c.T2);
                a.WriteU32(c.A3 + 12u, c.T3);
                c.V1 = c.V1 + 16u;
                if (c.V1 == c.A0

) {
                    break;
                }
                c.A3 = c.A3 + 16u;
            }
            // A3 is brought to buffer+68, and the byte at source+64 is copied there; the sign
            // extension does not change the stored byte.
            c.A3 = c.A3 + 16u;
            c.A0 = c.S1 + 96u;
            c.S0 = 2148335616u;
            c.S0 = c.S0 + 18396u;
            c.A1 = c.S0;
            c.A2 = 32u;
            c.T0 = (uint)(sbyte)a.ReadU8(c.V1);
            a.WriteU8(c.A3, (byte)c.T0);
            c.RA = 2147941300u;
            func_800234C4(c, m);
            c.A0 = c.S1 + 128u;
            c.A1 = c.S0 + 44u;
            c.A2 = 128u;
            c.RA = 2147941316u;
            func_800234C4(c, m);
            c.V0 = 1297285120u;
            c.V1 = a.ReadU32(c.GP + 1848u);
            c.V0 = c.V0 | 12342u;
            a.WriteU32(c.S1 + 512u, c.V0);
            // Zeroed here so that func_8006FBF0 copies 0 into the header at +516.
            a.WriteU16(c.V1 + 1252u, (ushort)0);
            c.RA = 2147941340u;
            func_8006FBF0(c, m);
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Stamps and checksums the header in the buffer at the word base+4. The halfword at
        /// base+1252 goes to +516, the word at +520 is zeroed, and the unsigned bytes at +0..+519,
        /// including the halfword just written, are summed into it. For example, if only +0 = 5 and
        /// +516 = 3 were nonzero, the word would be 8. Because the word lies outside the summed
        /// range, running this again on unchanged data gives the same value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006FBF0(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;

            c.V0 = a.ReadU32(c.GP + 1848u);
            c.A2 = 520u;
            c.A0 = a.ReadU32(c.V0 + 4u);
            c.V0 = a.ReadU16(c.V0 + 1252u);
            c.A1 = c.A0;
            a.WriteU16(c.A0 + 516u, (ushort)c.V0);
            a.WriteU32(c.A0 + 520u, 0u);
            while (true) {
                Interrupts.Poll(c, m);
                c.V1 = a.ReadU8(c.A1);
                c.A1 = c.A1 + 1u;
                c.V0 = a.ReadU32(c.A0 + 520u);
                c.A2 = c.A2 - 1u;
                c.V0 = c.V0 + c.V1;
                if ((int)c.A2 <= 0) {
                    break;
                }
                a.WriteU32(c.A0 + 520u, c.V0);
            }
            a.WriteU32(c.A0 + 520u, c.V0);
        }
    }
}
