/*
 * Three routines here, plus two small ones, share state through GP-relative globals and fixed
 * guest addresses; each takes its arguments in CpuContext registers and goes through PSMemory. The
 * object pointed to by GP+1552 supplies a code. func_80063DE0 maps that code to one of four
 * indices into the word table at 0x800D98BC. It stores the chosen word in slot 0 or 1 at
 * 0x800EF3D0, and func_80063F14 resets other fields of the same object. func_80063F9C scans the
 * pointer array at 0x800EF390 and from the result sets one of bits 1 to 4 of the status word at
 * 0x800EEE24 and the word at 0x800EEE70. func_80064148 records a pending request in GP+1592 and
 * GP+1588, raises the counter at GP+1600 and sets bit 0 of that status word, while func_80064138
 * clears the request pointer and counter.
 */
using System.Runtime.CompilerServices;
using System.Numerics;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
namespace Recompiled {
    public static unsafe partial class MediEvil_game {
        /// <summary>
        /// Leaves A1 as slot 0 or 1, taken from bit 20 (mask 0x100000) of word +164 of the object
        /// at GP+1552. A2 is a table index chosen from the code read through that object's pointer
        /// at +4. The tail ORs bit A1 into GP+1536 and copies table word A2 into slot A1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80063DE0(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.A0 = a.ReadU32(c.GP + 1552u);
            c.V0 = a.ReadU32(c.A0 + 164u);
            c.V1 = 1048576u;
            c.V0 = c.V0 & c.V1;
            // The masked bit is reduced to 0 or 1, so the tail can only set bit 0 or bit 1 and the
            // slot offset can only be 0 or 4.
            c.V0 = (uint)(0u < c.V0 ? 1 : 0);
            c.V1 = a.ReadU32(c.A0 + 4u);
            c.A1 = c.V0;
            // The code is a word read through the pointer at +4, so that pointer has to be valid
            // before this routine runs.
            c.V1 = a.ReadU32(c.V1 + 0u);
            c.V0 = 0x000001F7u;
            // Outcome of the search below: code 0x1F7 gives index 0x183; codes 0x1FD and 0x1FE
            // give 0x181. Codes 0x0C, 0x10, 0x7D, 0x118, 0x18B, 0x18D, 0x1F8, 0x1FB, 0x1FC and
            // 0x200 give 0x185, and every other code keeps 0x182.
            if (c.V1 == c.V0) {
                c.A2 = 0x00000182u;
            } else {
                c.A2 = 0x00000182u;
                // Comparisons are signed, so a code with its top bit set counts as negative, falls
                // on the low side of every split and ends with the default 0x182.
                c.V0 = (uint)((int)c.V1 < 0x000001F8 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V0 = 0x0000007Du;
                } else {
                    c.V0 = 0x0000007Du;
                    if (c.V1 == c.V0) {
                        c.V0 = (uint)((int)c.V1 < 0x0000007E ? 1 : 0);
                        goto L_80063E64;
                    }
                    c.V0 = (uint)((int)c.V1 < 0x0000007E ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.V0 = 0x0000000Cu;
                    } else {
                        c.V0 = 0x0000000Cu;
                        if (c.V1 == c.V0) {
                            c.V0 = 0x00000010u;
                            goto L_80063E64;
                        }
                        c.V0 = 0x00000010u;
                        if (c.V1 == c.V0) {
                            goto L_80063E64;
                        }
                        // Unmatched codes jump straight to the tail with A2 still 0x182; the mask
                        // leaves the 0 or 1 in A1 unchanged but is repeated on each path that
                        // skips L_80063F08.
                        c.A1 = c.A1 & 0x0000FFFFu;
                        goto L_80063F0C;
                    }
                    c.V0 = 0x0000018Bu;
                    if (c.V1 == c.V0) {
                        c.V0 = (uint)((int)c.V1 < 0x0000018C ? 1 : 0);
                        goto L_80063E64;
                    }
                    c.V0 = (uint)((int)c.V1 < 0x0000018C ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.V0 = 0x00000118u;
                    } else {
                        c.V0 = 0x00000118u;
                        if (c.V1 == c.V0) {
                            goto L_80063E64;
                        }
                        c.A1 = c.A1 & 0x0000FFFFu;
                        goto L_80063F0C;
                    }
                    c.V0 = 0x0000018Du;
                    if (c.V1 == c.V0) {
                        goto L_80063E64;
                    }
                    c.A1 = c.A1 & 0x0000FFFFu;
                    goto L_80063F0C;
                }
                c.V0 = (uint)((int)c.V1 < 0x000001FD ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V0 = (uint)((int)c.V1 < 0x000001FB ? 1 : 0);
                } else {
                    c.V0 = (uint)((int)c.V1 < 0x000001FB ? 1 : 0);
                    // Here the code lies in 0x1F8 to 0x1FC: 0x1FB and 0x1FC go to index 0x185,
                    // 0x1F8 is caught just below, and 0x1F9 and 0x1FA keep the default.
                    if (c.V0 == 0u) {
                        c.V0 = 0x000001F8u;
                        goto L_80063E64;
                    }
                    c.V0 = 0x000001F8u;
                    if (c.V1 == c.V0) {
                        goto L_80063E64;
                    }
                    c.A1 = c.A1 & 0x0000FFFFu;
                    goto L_80063F0C;
                }
                c.V0 = (uint)((int)c.V1 < 0x000001FF ? 1 : 0);
                // Codes 0x1FD and 0x1FE take index 0x181; from 0x1FF upward only 0x200 matches.
                if (c.V0 != 0u) {
                    c.V0 = 0x00000200u;
                    goto L_80063F00;
                }
                c.V0 = 0x00000200u;
                if (c.V1 == c.V0) {
                    goto L_80063E64;
                }
                c.A1 = c.A1 & 0x0000FFFFu;
                goto L_80063F0C;
            }
            c.A2 = 0x00000183u;
            goto L_80063F08;
            L_80063F00:
            c.A2 = 0x00000181u;
            goto L_80063F08;
            L_80063E64:
            c.A2 = 0x00000185u;
            L_80063F08:
            c.A1 = c.A1 & 0x0000FFFFu;
            L_80063F0C:
            c.V0 = 0x00000001u;
            // Slot bit: A1 = 1 gives mask 2 and A1 = 0 gives mask 1, ORed into GP+1536 without
            // clearing the other slot's bit.
            c.V0 = c.V0 << ((int)c.A1 & 31);
            c.A0 = 0x800F0000u;
            c.A0 = c.A0 - 3120u;
            c.V1 = a.ReadU32(c.GP + 1536u);
            // Slot offset is A1 * 4, so slot 1 is the word at 0x800EF3D4.
            c.A1 = c.A1 << 2;
            c.V1 = c.V1 | c.V0;
            a.WriteU32(c.GP + 1536u, c.V1);
            c.V1 = 0x800E0000u;
            c.V1 = c.V1 - 26436u;
            // Table lookup: for index 0x185 the word is read from 0x800D98BC + 0x614 = 0x800D9ED0.
            c.V0 = c.A2 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = a.ReadU32(c.V0 + 0u);
            c.A1 = c.A1 + c.A0;
            a.WriteU32(c.A1 + 0u, c.V0);
            return;
        }

        /// <summary>
        /// Only builds and drops its stack frame when bit 4 (mask 16) of GP+1740 is set. Otherwise
        /// it resets the GP+1552 object: halfword +70 to 0xFFFF, word +0 to 0, bit 0 of halfword
        /// +68 cleared. It then ends by calling func_8006DB8C.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80063F14(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.V0 = a.ReadU32(c.GP + 1740u);
            c.SP = c.SP - 24u;
            c.V0 = c.V0 & 16u;
            if (c.V0 != 0u) {
                a.WriteU32(c.SP + 16, c.RA);
            } else {
                a.WriteU32(c.SP + 16, c.RA);
                c.V1 = a.ReadU32(c.GP + 1552u);
                c.A0 = a.ReadU16(c.V1 + 68u);
                c.V0 = uint.MaxValue;
                a.WriteU16(c.V1 + 70u, (ushort)c.V0);
                a.WriteU32(c.V1, 0u);
                c.V0 = c.A0 & 0xFFFEu;
                // Bit 2 is tested on the halfword as read before the clear, and func_8006226C is
                // called with A0 = 1 only when it was set; the cleared halfword is stored first on
                // both paths.
                c.A0 = c.A0 & 4u;
                if (c.A0 == 0u) {
                    a.WriteU16(c.V1 + 68u, (ushort)c.V0);
                } else {
                    a.WriteU16(c.V1 + 68u, (ushort)c.V0);
                    c.A0 = 1u;
                    c.RA = 0x80063F58;
                    func_8006226C(c, m);
                }
                c.V1 = a.ReadU32(c.GP + 1604u);
                // A zero pointer at GP+1604 skips the flag clear; this is the pointer
                // func_80064270 stores.
                if (c.V1 != 0u) {
                    c.A0 = a.ReadU32(c.V1 + 32u);
                    c.V0 = c.A0 & 4096u;
                    // The word is written back only when bit 12 (0x1000) is set, so a clear bit
                    // leaves it untouched.
                    if (c.V0 == 0u) {
                        c.V0 = 0xFFFFEFFFu;
                    } else {
                        c.V0 = 0xFFFFEFFFu;
                        c.V0 = c.A0 & c.V0;
                        a.WriteU32(c.V1 + 32u, c.V0);
                    }
                }
                c.RA = 0x80063F8C;
                func_8006DB8C(c, m);
            }
            c.RA = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 24u;
            return;
        }

        /// <summary>
        /// Finds the last entry of the pointer array at 0x800EF390 whose pointed-to halfword +68
        /// has bits 5 and 6 (mask 0x60) both clear. It then updates 0x800EEE24 and 0x800EEE70 from
        /// that entry and from GP+1556, keeping calls to func_8006CE0C in step with the flag at
        /// GP+1528.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80063F9C(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.SP = c.SP - 24u;
            c.A2 = 0u;
            c.V1 = 0x800F0000u;
            c.V0 = a.ReadU32(c.GP + 1540u);
            c.V1 = c.V1 - 4580u;
            a.WriteU32(c.SP + 16, c.RA);
            // GP+1540 holds the entry count; with a count of 0, A1 is -1, the scan is skipped and
            // A2 stays 0.
            c.A1 = c.V0 - 1u;
            c.V0 = a.ReadU32(c.V1 + 8u);
            // 0xFFFFFFE1 clears bits 1 to 4 (values 2, 4, 8, 16) of the status word, and at most
            // one of them is set again below.
            c.A0 = 4294967265u;
            c.V0 = c.V0 & c.A0;
            if ((int)c.A1 < 0) {
                a.WriteU32(c.V1 + 8u, c.V0);
            } else {
                a.WriteU32(c.V1 + 8u, c.V0);
                c.V0 = 0x800F0000u;
                c.V0 = c.V0 - 3184u;
                // The scan starts at the last element, 0x800EF390 + (count - 1) * 4, and walks
                // downward; a count of 3 begins at 0x800EF398.
                c.V1 = c.A1 << 2;
                c.V1 = c.V1 + c.V0;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.A0 = a.ReadU32(c.V1 + 0u);
                    c.V0 = a.ReadU16(c.A0 + 68u);
                    c.V0 = c.V0 & 96u;
                    // The first pointer found with both bits clear becomes A2; if none qualifies,
                    // the loop ends when A1 goes negative and A2 stays 0.
                    if (c.V0 == 0u) {
                        c.A1 = c.A1 - 1u;
                        goto L_80063FE8;
                    }
                    c.A1 = c.A1 - 1u;
                    if ((int)c.A1 < 0) {
                        break;
                    }
                    c.V1 = c.V1 - 4u;
                }
                c.V1 = c.V1 - 4u;
            }
            L_80063FF4:
            Interrupts.Poll(c, m);
            c.V0 = (uint)(short)a.ReadU16(c.GP + 1556u);
            // A zero halfword at GP+1556 zeroes 0x800EEE70 and, if GP+1528 is 1, calls
            // func_8006CE0C with A0 = 0 and resets that flag; a non-zero halfword goes to
            // L_800640B0.
            if (c.V0 != 0u) {
                c.V0 = 0x800F0000u;
                goto L_800640B0;
            }
            c.V0 = 0x800F0000u;
            c.V1 = a.ReadU32(c.GP + 1528u);
            c.V0 = 0x800F0000u;
            a.WriteU32(c.V0 - 4496u, 0u);
            c.V0 = 1u;
            if (c.V1 != c.V0) {
                goto L_8006412C;
            }
            c.A0 = 0u;
            c.RA = 0x80064030;
            func_8006CE0C(c, m);
            a.WriteU32(c.GP + 1528u, 0u);
            goto L_8006412C;
            L_80063FE8:
            c.A2 = c.A0;
            goto L_80063FF4;
            L_800640B0:
            c.A1 = c.V0 - 4508u;
            c.V0 = 2u;
            if (c.A2 == 0u) {
                a.WriteU32(c.A1 + 12u, c.V0);
            } else {
                a.WriteU32(c.A1 + 12u, c.V0);
                c.V1 = a.ReadU32(c.A2 + 4u);
                c.V0 = (uint)(short)a.ReadU16(c.V1 + 6u);
                // With a non-zero halfword, the sub-object's word +0 is compared with the
                // addresses 0x800DA358 and 0x800DA41C to pick status bit value 4 or 8. Any other
                // value picks 2, and the zero-halfword case picks 16.
                if (c.V0 != 0u) {
                    c.V0 = 0x800E0000u;
                } else {
                    c.V0 = 0x800E0000u;
                    c.V0 = 0x800F0000u;
                    c.V0 = c.V0 - 4580u;
                    c.V1 = a.ReadU32(c.V0 + 8u);
                    c.A0 = 1u;
                    a.WriteU32(c.A1 + 12u, c.A0);
                    c.V1 = c.V1 | 16u;
                    a.WriteU32(c.V0 + 8u, c.V1);
                    goto L_80064120;
                }
                c.V1 = a.ReadU32(c.V1 + 0u);
                c.V0 = c.V0 - 23720u;
                if (c.V1 == c.V0) {
                    c.V1 = 0x800F0000u;
                    c.V1 = c.V1 - 4580u;
                    c.V0 = a.ReadU32(c.V1 + 8u);
                    c.V0 = c.V0 | 4u;
                } else {
                    c.V0 = 0x800E0000u;
                    c.V0 = c.V0 - 23524u;
                    if (c.V1 != c.V0) {
                        c.V1 = 0x800F0000u;
                    } else {
                        c.V1 = 0x800F0000u;
                        c.V1 = c.V1 - 4580u;
                        c.V0 = a.ReadU32(c.V1 + 8u);
                        c.V0 = c.V0 | 8u;
                        goto L_80064118;
                    }
                    c.V1 = c.V1 - 4580u;
                    c.V0 = a.ReadU32(c.V1 + 8u);
                    c.V0 = c.V0 | 2u;
                }
                L_80064118:
                a.WriteU32(c.V1 + 8u, c.V0);
            }
            L_80064120:
            c.V0 = a.ReadU32(c.GP + 1384u);
            c.V0 = a.ReadU32(c.V0 + 1328u);
            c.V0 = (uint)(sbyte)a.ReadU8(c.V0 + 54u);
            c.V0 = (uint)((int)c.V0 < -1 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = a.ReadU32(c.GP + 1528u);
                if (c.V0 == 0u) {
                    c.A0 = 1u;
                    c.RA = 0x80064120;
                    func_8006CE0C(c, m);
                    c.V0 = 1u;
                    a.WriteU32(c.GP + 1528u, c.V0);
                }
            }
            L_8006412C:
            c.RA = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 24u;
            return;
        }

        /// <summary>
        /// Clears the request pointer at GP+1592 and the counter at GP+1600, leaving GP+1588 and
        /// the status word untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80064138(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            a.WriteU32(c.GP + 1592u, 0u);
            a.WriteU32(c.GP + 1600u, 0u);
            return;
        }

        /// <summary>
        /// A0 goes to GP+1592 and A1 to GP+1588, the counter at GP+1600 rises by one with 32-bit
        /// wraparound, and bit 0 of 0x800EEE24 is set; func_80064270 later reads both stored
        /// pointers and clears GP+1592.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80064148(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.V0 = 0x800F0000u;
            c.V1 = a.ReadU32(c.GP + 1600u);
            c.V0 = c.V0 - 4580u;
            a.WriteU32(c.GP + 1592u, c.A0);
            c.A0 = a.ReadU32(c.V0 + 8u);
            a.WriteU32(c.GP + 1588u, c.A1);
            c.V1 = c.V1 + 1u;
            c.A0 = c.A0 | 1u;
            a.WriteU32(c.GP + 1600u, c.V1);
            a.WriteU32(c.V0 + 8u, c.A0);
            return;
        }
    }
}
