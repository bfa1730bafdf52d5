/*
 * Reads and updates game records that are reached through fixed addresses and through the object
 * pointer stored at 528482304 + 164. The code works on a MIPS-style register context: arguments
 * come in A0–A3 and results leave in V0, and methods that call others push a frame that saves RA
 * and the S registers they reuse, then restore them before returning. Several methods only set or
 * clear flag bits in these records. func_80013BF4_ac seeds a target halfword at offset 20 of the
 * record at object+144, and func_80013E04 then moves a value toward that target by at most 2 per
 * call. func_80013EC4_ac counts a halfword down and passes a vector and a colour to func_80013FD4,
 * which fills a ring of 40-byte slots. func_80013D04_ac and func_80014014_ac have no prologue and
 * run on registers and a frame laid out like those of func_80013BF4_ac and func_80013FD4.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_ac {
        /// <summary>
        /// Walks a singly linked list whose head is read from offset 20 of the record pointed to by
        /// the word at 2148466688 - 8820, unless the word at 2147614720 - 13456 equals 3, in which
        /// case nothing is touched. Each node holds its next pointer at +0, a signed entry count at
        /// +8 and 8-byte entries starting at +12; the do-while processes a node before testing its
        /// link.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013A14(CpuContext c, IMemory m) {
            // PSX region-based memory fast path.
            PSMemory mem = (PSMemory)m;
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 8820u);
            c.A3 = mem.ReadU32(c.V0 + 20u);
            c.V0 = 2147614720u;
            c.V1 = mem.ReadU32(c.V0 - 13456u);
            c.V0 = 3u;
            if (c.V1 != c.V0) {
                do {
                    // Interrupts.Poll runs once per pass of every loop in this file, including
                    // both loops here.
                    Interrupts.Poll(c, m);
                    c.A1 = mem.ReadU32(c.A3 + 8u);
                    // A count of zero or less, compared as signed, skips the entries but still
                    // follows the next pointer.
                    if ((int)c.A1 <= 0) {
                        c.A2 = c.A3 + 12u;
                    }
                    else {
                    c.A2 = c.A3 + 12u;
                    c.A0 = c.A3 + 16u;
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.A1 = c.A1 - 1u;
                        // For entry i, the word at node+12+8i is a target pointer, the halfword at
                        // node+18+8i is copied to target+2, and then the word at node+16+8i is
                        // zeroed. The halfword is read before the word that holds it is cleared,
                        // so swapping these steps would copy 0. Example: with count 2, pointers
                        // come from +12 and +20, halfwords from +18 and +26, and words +16 and +24
                        // are cleared.
                        c.V1 = mem.ReadU32(c.A2);
                        c.V0 = mem.ReadU16(c.A0 + 2u);
                        c.A2 = c.A2 + 8u;
                        mem.WriteU16(c.V1 + 2u, (ushort)c.V0);
                        mem.WriteU32(c.A0, 0u);
                        if ((int)c.A1 <= 0) {
                            break;
                        }
                        c.A0 = c.A0 + 8u;
                    }
                        c.A0 = c.A0 + 8u;
                    }
                    // Follows the next pointer at node+0; a zero link ends the walk.
                    c.A3 = mem.ReadU32(c.A3 + 0u);
                } while (c.A3 != 0u);
            }
        }

        /// <summary>
        /// Finds the first entry in a table of 44-byte entries whose halfword id at entry+18 equals
        /// A0, clears bit 1024 of the halfword at entry+32 and returns. If no entry matches, or the
        /// count is zero or below, memory is left unchanged. The table pointer and its halfword
        /// count come from a record reached through two pointer hops from 2148466688 - 4484.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013A84(CpuContext c, IMemory m) {
            // PSX region-based memory fast path.
            PSMemory mem = (PSMemory)m;
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 4484u);
            c.V0 = mem.ReadU32(c.V0 + 80u);
            c.A1 = mem.ReadU16(c.V0 + 8u);
            c.V0 = mem.ReadU32(c.V0 + 12u);
            if ((int)c.A1 <= 0) {
                c.V1 = c.V0 + 32u;
            }
            else {
            // V1 starts at table+32, the flags field of entry 0, so the id is read at V1-14.
            // Example: entry 2 has V1 = table+120 and its id at table+106.
            c.V1 = c.V0 + 32u;
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU16(c.V1 - 14u);
                // A0 is compared as a full 32-bit value against a zero-extended halfword, so an A0
                // above 65535 never matches.
                if (c.A0 != c.V0) {
                    c.A1 = c.A1 - 1u;
                }
                else {
                    c.A1 = c.A1 - 1u;
                    c.V0 = mem.ReadU16(c.V1 + 0u);
                    // 64511 is 65535 - 1024, so the AND clears only bit 1024 and keeps the other
                    // 15 bits.
                    c.V0 = c.V0 & 64511u;
                    mem.WriteU16(c.V1 + 0u, (ushort)c.V0);
                    // Only the first match is changed; later entries with the same id stay as they
                    // are.
                    return;
                }
                if ((int)c.A1 <= 0) {
                    break;
                }
                c.V1 = c.V1 + 44u;
            }
                c.V1 = c.V1 + 44u;
            }
        }

        /// <summary>
        /// Sets or clears bit 8192 on the objects named by the first two words of a table at
        /// 2147614720 - 17688: an A0 of zero sets the bit and a nonzero A0 clears it. For each
        /// word, func_80049B64 is tried first. A nonzero result gets the bit changed at its offset
        /// 72 and at offset 40 of the record its offset 12 points to; a zero result falls back to
        /// func_8005BBE0, and only offset 40 of that result is changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013ADC(CpuContext c, IMemory m) {
            // PSX region-based memory fast path.
            PSMemory mem = (PSMemory)m;
            // The 40-byte frame holds S0–S3 at SP+16..28 and RA at SP+32, because the loop keeps
            // its state in these registers across the calls.
            c.SP = c.SP - 40u;
            mem.WriteU32(c.SP + 28u, c.S3);
            c.S3 = c.A0;
            mem.WriteU32(c.SP + 20u, c.S1);
            c.S1 = 0u;
            mem.WriteU32(c.SP + 24u, c.S2);
            // 4294959103 is 4294967295 - 8192, the mask that clears only bit 8192.
            c.S2 = 4294959103u;
            c.V0 = 2147614720u;
            mem.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.V0 - 17688u;
            mem.WriteU32(c.SP + 32u, c.RA);
            while (true) {
                Interrupts.Poll(c, m);
                c.A0 = mem.ReadU32(c.S0 + 0u);
                c.A1 = 0u;
                c.RA = 2147564308u;
                MediEvil_game.func_80049B64(c, m);
                c.A0 = c.V0;
                if (c.A0 != 0u) {
                    if (c.S3 != 0u) {
                        c.V0 = mem.ReadU32(c.A0 + 72u);
                        c.V1 = mem.ReadU32(c.A0 + 12u);
                        c.V0 = c.V0 & c.S2;
                        mem.WriteU32(c.A0 + 72u, c.V0);
                        c.V0 = mem.ReadU32(c.V1 + 40u);
                        c.V0 = c.V0 & c.S2;
                        goto L0;
                    }
                    c.V0 = mem.ReadU32(c.A0 + 72u);
                    c.V1 = mem.ReadU32(c.A0 + 12u);
                    c.V0 = c.V0 | 8192u;
                    mem.WriteU32(c.A0 + 72u, c.V0);
                }
                else {
                    // In the fallback path, the same table word goes to func_8005BBE0, and its V0
                    // is treated as the record whose offset 40 holds the flag.
                    c.A0 = mem.ReadU32(c.S0 + 0u);
                    c.RA = 2147564388u;
                    MediEvil_game.func_8005BBE0(c, m);
                    if (c.S3 == 0u) {
                        c.V1 = c.V0;
                    }
                    else {
                        c.V1 = c.V0;
                        c.V0 = mem.ReadU32(c.V1 + 40u);
                        c.V0 = c.V0 & c.S2;
                        goto L0;
                    }
                }
                c.V0 = mem.ReadU32(c.V1 + 40u);
                c.V0 = c.V0 | 8192u;
                // The set and clear paths join here to store the updated word at V1+40.
                L0: ;
                mem.WriteU32(c.V1 + 40u, c.V0);
                c.S1 = c.S1 + 1u;
                // S1 counts passes, and the loop ends after exactly two, so only the first two
                // table words are processed.
                c.V0 = (uint)(c.S1 < 2u ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.S0 = c.S0 + 4u;
            }
            c.S0 = c.S0 + 4u;
            c.RA = mem.ReadU32(c.SP + 32u);
            c.S3 = mem.ReadU32(c.SP + 28u);
            c.S2 = mem.ReadU32(c.SP + 24u);
            c.S1 = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// If the halfword pointed to by the word at 2148466688 - 9432 equals 1, calls
        /// func_80048548 with A0 = 137 and A1 = 1; then it calls func_80047210 in every case. When
        /// the first call is skipped, func_80047210 receives A0 = 137; otherwise A0 holds whatever
        /// func_80048548 left there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013BB4(CpuContext c, IMemory m) {
            // PSX region-based memory fast path.
            PSMemory mem = (PSMemory)m;
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 9432u);
            // The 24-byte frame saves only RA, since no S register is used.
            c.SP = c.SP - 24u;
            mem.WriteU32(c.SP + 16u, c.RA);
            c.V1 = mem.ReadU16(c.V0 + 0u);
            c.V0 = 1u;
            if (c.V1 != c.V0) {
                c.A0 = 137u;
            }
            else {
                c.A0 = 137u;
                c.A1 = c.V0;
                c.RA = 2147564508u;
                MediEvil_game.func_80048548(c, m);
            }
            c.RA = 2147564516u;
            MediEvil_game.func_80047210(c, m);
            c.RA = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Runs a fixed sequence of calls on the object whose pointer sits at 528482304 + 164 and
        /// on the record at object+144, then stores a new halfword at record+20. It finishes with
        /// an update chosen by the byte at offset 6 of the structure at object+12.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013BF4_ac(CpuContext c, IMemory m) {
            // PSX region-based memory fast path.
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 32u;
            mem.WriteU32(c.SP + 16u, c.S0);
            // S0 first holds the base, but it is replaced by func_800361B4's result once that call
            // returns, which is why the base is rebuilt in V0 before the object pointer is read
            // again.
            c.S0 = 528482304u;
            c.V0 = mem.ReadU32(c.S0 + 164u);
            mem.WriteU32(c.SP + 24u, c.RA);
            mem.WriteU32(c.SP + 20u, c.S1);
            c.S1 = mem.ReadU32(c.V0 + 144u);
            c.RA = 2147564568u;
            MediEvil_game.func_80047FC8(c, m);
            c.A1 = 0u;
            c.A0 = mem.ReadU32(c.S0 + 164u);
            c.A2 = c.A1;
            c.RA = 2147564584u;
            // func_800361B4 gets the object with A1 = A2 = 0; its V0 is kept in S0 and passed to
            // func_800234C4 along with the record and the constant 20.
            MediEvil_game.func_800361B4(c, m);
            c.A0 = c.S1;
            c.S0 = c.V0;
            c.A1 = c.S0;
            c.A2 = 20u;
            c.RA = 2147564604u;
            MediEvil_game.func_800234C4(c, m);
            c.A0 = c.S1;
            c.RA = 2147564612u;
            MediEvil_game.func_8004B808(c, m);
            c.A0 = 1u;
            c.A1 = c.A0;
            c.RA = 2147564624u;
            MediEvil_game.func_80046D74(c, m);
            c.RA = 2147564632u;
            MediEvil_game.func_800A43B8(c, m);
            // A low byte masked with 255 is at most 255, so each test against 256 is always true;
            // only the test against 32 decides the value.
            c.V0 = c.V0 & 255u;
            c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
            if (c.V0 != 0u) {
                c.RA = 2147564656u;
                MediEvil_game.func_800A43B8(c, m);
                c.V0 = c.V0 & 255u;
                c.V0 = (uint)((int)c.V0 < 32 ? 1 : 0);
                // The stored value is 32 when the second call's low byte is below 32, which takes
                // 2 calls in all. Otherwise the third result is only tested, and the fourth call's
                // low byte, from 0 to 255, is stored after 4 calls. Example: a second byte of 10
                // gives 32, while a second byte of 90 and a fourth byte of 7 give 7.
                if (c.V0 != 0u) {
                    c.V1 = 32u;
                    goto L0;
                }
                c.V1 = 32u;
            }
            c.RA = 2147564680u;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 255u;
            c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V1 = 256u;
            }
            else {
                c.V1 = 256u;
                c.RA = 2147564704u;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = c.V0 & 255u;
            }
            L0: ;
            c.V0 = 528482304u;
            c.A0 = mem.ReadU32(c.V0 + 164u);
            // The chosen value is written as a halfword at record+20, the same field that
            // func_80013E04 reads as its target.
            mem.WriteU16(c.S1 + 20u, (ushort)c.V1);
            c.V0 = mem.ReadU32(c.A0 + 12u);
            // The byte at offset 6 selects the update: 0 copies a field, 2 sets flags, and 1 or
            // any other value changes nothing.
            c.V1 = mem.ReadU8(c.V0 + 6u);
            c.V0 = 1u;
            if (c.V1 == c.V0) {
                c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                if (c.V0 != 0u) {
                    // Here V1 is a byte that is below 2 and not 1, so this jump is not taken and
                    // mode 0 continues.
                    if (c.V1 != 0u) {
                        goto L2;
                    }
                } else {
                    c.V0 = 2u;
                    if (c.V1 != c.V0) {
                        goto L2;
                    }
                    goto L1;
                }
                // In mode 0, the signed halfword at offset 16 of func_800361B4's result is
                // sign-extended and stored as a word at object+40. For example, a halfword of
                // 65520 becomes -16.
                c.V0 = (uint)(short)mem.ReadU16(c.S0 + 16u);
                mem.WriteU32(c.A0 + 40u, c.V0);
                goto L2;
                L1: ;
                // In mode 2, ORing 18 sets bits 2 and 16 of the word at object+80, and ANDing with
                // 243 (255 - 12) clears bits 4 and 8 of the byte at object+52.
                c.V0 = mem.ReadU32(c.A0 + 80u);
                c.V1 = mem.ReadU8(c.A0 + 52u);
                c.V0 = c.V0 | 18u;
                c.V1 = c.V1 & 243u;
                mem.WriteU32(c.A0 + 80u, c.V0);
                mem.WriteU8(c.A0 + 52u, (byte)c.V1);
            }
            L2: ;
            c.RA = mem.ReadU32(c.SP + 24u);
            c.S1 = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Performs only the mode-2 flag update and the epilogue of func_80013BF4_ac, with no
        /// prologue of its own. On entry, V0 must already hold the word read from A0+80, and SP
        /// must point at a 32-byte frame with RA, S1 and S0 saved at offsets 24, 20 and 16; those
        /// registers are restored before the frame is popped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013D04_ac(CpuContext c, IMemory m) {
            // PSX region-based memory fast path.
            PSMemory mem = (PSMemory)m;
            c.V1 = mem.ReadU8(c.A0 + 52u);
            c.V0 = c.V0 | 18u;
            c.V1 = c.V1 & 243u;
            mem.WriteU32(c.A0 + 80u, c.V0);
            mem.WriteU8(c.A0 + 52u, (byte)c.V1);
            c.RA = mem.ReadU32(c.SP + 24u);
            c.S1 = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Applies the same halfword test as func_80013BB4, but the conditional call goes through
        /// Dispatcher.Call to a fixed address, and func_80047210 is called either way. No argument
        /// register is set here, so the calls see the A0–A3 the caller passed or what the
        /// dispatched call left.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013D2C(CpuContext c, IMemory m) {
            // PSX region-based memory fast path.
            PSMemory mem = (PSMemory)m;
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 9432u);
            c.SP = c.SP - 24u;
            mem.WriteU32(c.SP + 16u, c.RA);
            c.V1 = mem.ReadU16(c.V0 + 0u);
            c.V0 = 1u;
            if (c.V1 == c.V0) {
                c.RA = 2147564884u;
                Dispatcher.Call(c, m, 2147557192u);
            }
            c.RA = 2147564892u;
            MediEvil_game.func_80047210(c, m);
            c.RA = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Acts only when bit 32 of the word at object+76 is set and the word at offset 48 of the
        /// structure at object+12 is nonzero. It then calls func_80043434 with A0 = 49, a second
        /// argument chosen from that word, the object's halfwords at +36, +40 and +44, and 0.
        /// Afterwards it sets bit 262144 at (2148466688 - 5744) + 40 and calls func_800434EC.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013D6C_ac(CpuContext c, IMemory m) {
            // PSX region-based memory fast path.
            PSMemory mem = (PSMemory)m;
            c.V0 = 528482304u;
            c.V1 = mem.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 32u;
            mem.WriteU32(c.SP + 24u, c.RA);
            c.V0 = mem.ReadU32(c.V1 + 76u);
            c.V0 = c.V0 & 32u;
            if (c.V0 != 0u) {
                c.V0 = mem.ReadU32(c.V1 + 12u);
                c.A0 = mem.ReadU32(c.V0 + 48u);
                if (c.A0 == 0u) {
                    c.V0 = 1u;
                }
                else {
                    c.V0 = 1u;
                    if (c.A0 != c.V0) {
                        // A1 is 7 when the word is exactly 1 and 15 for any other nonzero value;
                        // in the match branch, the store of 15 is overwritten at once.
                        c.A1 = 15u;
                    }
                    else {
                        c.A1 = 15u;
                        c.A1 = 7u;
                    }
                    c.A2 = mem.ReadU16(c.V1 + 36u);
                    c.A3 = mem.ReadU16(c.V1 + 40u);
                    c.V0 = mem.ReadU16(c.V1 + 44u);
                    c.A0 = 49u;
                    // The fifth and sixth arguments go on the frame at SP+16 and SP+20, after the
                    // 16 bytes that the calling convention reserves for A0–A3.
                    mem.WriteU32(c.SP + 20u, 0u);
                    mem.WriteU32(c.SP + 16u, c.V0);
                    c.RA = 2147565008u;
                    MediEvil_game.func_80043434(c, m);
                    c.V1 = 2148466688u;
                    c.V1 = c.V1 - 5744u;
                    c.V0 = mem.ReadU32(c.V1 + 40u);
                    // 262144 is 1 << 18, and the OR leaves the other bits of that word unchanged.
                    c.A0 = 262144u;
                    c.V0 = c.V0 | c.A0;
                    mem.WriteU32(c.V1 + 40u, c.V0);
                    c.RA = 2147565036u;
                    MediEvil_game.func_800434EC(c, m);
                }
            }
            c.RA = mem.ReadU32(c.SP + 24u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Returns at once without reading or writing the context or memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013DFC_ac(CpuContext c, IMemory m) {
        }

        /// <summary>
        /// Moves the halfword at offset 38 of the record at object+116 toward the target halfword
        /// at offset 20 of the record at object+144, by at most 2 per call. Example: a current
        /// value of 100 with a target of 40 gives 98; a current value of 100 with a target of 101
        /// is within 2, so it becomes 101 and a new target is chosen. V0 is 0 on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013E04(CpuContext c, IMemory m) {
            // PSX region-based memory fast path.
            PSMemory mem = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = mem.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 24u;
            mem.WriteU32(c.SP + 20u, c.RA);
            mem.WriteU32(c.SP + 16u, c.S0);
            c.A0 = mem.ReadU32(c.V0 + 116u);
            c.S0 = mem.ReadU32(c.V0 + 144u);
            c.A2 = mem.ReadU16(c.A0 + 38u);
            c.V1 = mem.ReadU16(c.S0 + 20u);
            // Both halfwords are zero-extended and then compared as signed ints, so the comparison
            // is on their 0–65535 values.
            c.A1 = c.A2 - 2u;
            c.V0 = (uint)((int)c.V1 < (int)c.A1 ? 1 : 0);
            if (c.V0 == 0u) {
                c.A1 = c.A2 + 2u;
                c.V0 = (uint)((int)c.A1 < (int)c.V1 ? 1 : 0);
                if (c.V0 == 0u) {
                    goto L0;
                }
            }
            // A1 holds current-2 or current+2, depending on which test fired, so one store covers
            // both directions and skips choosing a new target.
            mem.WriteU16(c.A0 + 38u, (ushort)c.A1);
            goto L2;
            L0: ;
            mem.WriteU16(c.A0 + 38u, (ushort)c.V1);
            c.RA = 2147565144u;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 255u;
            // For the new target, the first result's low byte only decides whether a second call
            // is made, and the test against 256 after it is always true, so the 256 store is never
            // reached. The third result decides: a low byte of 32 or less gives 32, and otherwise
            // the fourth call's low byte is used, so func_800A43B8 runs two to four times.
            c.V0 = (uint)((int)c.V0 < 33 ? 1 : 0);
            if (c.V0 == 0u) {
                c.RA = 2147565168u;
                MediEvil_game.func_800A43B8(c, m);
                c.V0 = c.V0 & 255u;
                c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V0 = 256u;
                    goto L1;
                }
                c.V0 = 256u;
            }
            c.RA = 2147565192u;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 255u;
            c.V0 = (uint)((int)c.V0 < 33 ? 1 : 0);
            if (c.V0 == 0u) {
                c.RA = 2147565216u;
                MediEvil_game.func_800A43B8(c, m);
                c.V0 = c.V0 & 255u;
            }
            else {
            c.V0 = 32u;
            }
            L1: ;
            mem.WriteU16(c.S0 + 20u, (ushort)c.V0);
            L2: ;
            c.RA = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.V0 = 0u;
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Lowers the signed halfword at object+24 by 256, clamping at 0. While the stored value is
        /// still above zero, it builds an offset vector and a tinted colour on the stack and passes
        /// them to func_80013FD4 with a count of 2. Example: 1000 becomes 744 and entries are
        /// written; 200 would give -56, so 0 is stored and nothing is written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013EC4_ac(CpuContext c, IMemory m) {
            // PSX region-based memory fast path.
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 48u;
            mem.WriteU32(c.SP + 40u, c.S0);
            c.S0 = 528482304u;
            c.V1 = mem.ReadU32(c.S0 + 164u);
            mem.WriteU32(c.SP + 44u, c.RA);
            c.V0 = (uint)(short)mem.ReadU16(c.V1 + 24u);
            c.V0 = c.V0 - 256u;
            if ((int)c.V0 < 0) {
                c.V0 = 0u;
            }
            mem.WriteU16(c.V1 + 24u, (ushort)c.V0);
            // Shifting left by 16 and testing as a signed int checks the stored 16-bit value as
            // signed; after the clamp it is 0 or positive.
            c.V0 = c.V0 << 16;
            if ((int)c.V0 > 0) {
                c.RA = 2147565320u;
                MediEvil_game.func_800A43B8(c, m);
                // For X, the low 5 bits minus 16 span -16..15 and the shift multiplies by 32768,
                // giving -524288 to 491520.
                c.V0 = c.V0 & 31u;
                c.V0 = c.V0 - 16u;
                c.V0 = c.V0 << 15;
                mem.WriteU32(c.SP + 16u, c.V0);
                c.RA = 2147565340u;
                MediEvil_game.func_800A43B8(c, m);
                // For Y, the low 6 bits plus 64 span 64..127, which are shifted by 14 and negated,
                // giving -1048576 down to -2080768.
                c.V0 = c.V0 & 63u;
                c.V0 = c.V0 + 64u;
                c.V0 = c.V0 << 14;
                c.V0 = 0u - c.V0;
                mem.WriteU32(c.SP + 20u, c.V0);
                c.RA = 2147565364u;
                MediEvil_game.func_800A43B8(c, m);
                // Z uses the same -16..15 << 15 range as X; the three words sit at SP+16, +20 and
                // +24.
                c.V0 = c.V0 & 31u;
                c.V0 = c.V0 - 16u;
                c.V0 = c.V0 << 15;
                c.A0 = mem.ReadU32(c.S0 + 164u);
                c.A2 = 2147614720u;
                mem.WriteU32(c.SP + 24u, c.V0);
                c.A1 = mem.ReadU32(c.A0 + 132u);
                c.V0 = mem.ReadU8(c.A2 - 16956u);
                c.V1 = mem.ReadU8(c.A1 + 16u);
                {
                // Each colour byte is a byte from offset 16 of the record at object+132, times the
                // matching byte at 2147614720 - 16956, shifted right by 8 and stored at SP+32..34.
                // Example: 200 and 128 give 25600, so 100 is stored.
                long __x1_0 = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)__x1_0;
                c.HI = (uint)(__x1_0 >> 32);
                }
                c.A2 = c.A2 - 16956u;
                c.A1 = c.A1 + 16u;
                c.T0 = c.LO;
                c.V0 = (uint)((int)c.T0 >> 8);
                mem.WriteU8(c.SP + 32u, (byte)c.V0);
                c.V1 = mem.ReadU8(c.A1 + 1u);
                c.V0 = mem.ReadU8(c.A2 + 1u);
                {
                long __x1_1 = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)__x1_1;
                c.HI = (uint)(__x1_1 >> 32);
                }
                c.T0 = c.LO;
                c.V0 = (uint)((int)c.T0 >> 8);
                mem.WriteU8(c.SP + 33u, (byte)c.V0);
                c.V1 = mem.ReadU8(c.A1 + 2u);
                c.V0 = mem.ReadU8(c.A2 + 2u);
                {
                long __x1_2 = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)__x1_2;
                c.HI = (uint)(__x1_2 >> 32);
                }
                c.A3 = c.SP + 32u;
                c.A0 = c.A0 + 36u;
                c.A1 = c.SP + 16u;
                // The arguments are A0 = object+36 (three source words), A1 = the vector, A2 = 2
                // entries and A3 = the colour bytes. func_80013FD4 may write byte SP+35 itself.
                c.A2 = 2u;
                c.T0 = c.LO;
                c.V0 = (uint)((int)c.T0 >> 8);
                mem.WriteU8(c.SP + 34u, (byte)c.V0);
                c.RA = 2147565504u;
                func_80013FD4(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 44u);
            c.S0 = mem.ReadU32(c.SP + 40u);
            // V0 is cleared, so callers see 0 on every path.
            c.V0 = 0u;
            c.SP = c.SP + 48u;
        }

        /// <summary>
        /// Writes A2 entries into a ring of 40-byte slots that belong to the record at offset 44 of
        /// the structure pointed to by the word at 2148466688 - 5768. Nothing is written when bit 2
        /// of the halfword at record+2 is set or when the signed halfword at record+26 is zero. A0
        /// points at three words that are copied shifted left by 16, A1 at three words copied as
        /// they are, and A3 at a 4-byte value whose fourth byte is first set to 46.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013FD4(CpuContext c, IMemory m) {
            // PSX region-based memory fast path.
            PSMemory mem = (PSMemory)m;
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 5768u);
            // The 48-byte frame saves S0–S5 at SP+16..36 and RA at SP+40, because the loop keeps
            // the source pointers in S3–S5, the record in S1 and the remaining count in S2 across
            // calls to func_800A43B8.
            c.SP = c.SP - 48u;
            mem.WriteU32(c.SP + 40u, c.RA);
            mem.WriteU32(c.SP + 36u, c.S5);
            mem.WriteU32(c.SP + 32u, c.S4);
            mem.WriteU32(c.SP + 28u, c.S3);
            mem.WriteU32(c.SP + 24u, c.S2);
            mem.WriteU32(c.SP + 20u, c.S1);
            mem.WriteU32(c.SP + 16u, c.S0);
            c.V0 = mem.ReadU32(c.V0 + 0u);
            c.S3 = c.A0;
            c.S1 = mem.ReadU32(c.V0 + 44u);
            c.S4 = c.A1;
            c.V0 = mem.ReadU16(c.S1 + 2u);
            c.V0 = c.V0 & 2u;
            if (c.V0 != 0u) {
                c.S5 = c.A3;
            } else {
                c.S5 = c.A3;
                c.V0 = (uint)(short)mem.ReadU16(c.S1 + 26u);
                if (c.V0 == 0u) {
                    c.V0 = 46u;
                } else {
                    c.V0 = 46u;
                    mem.WriteU8(c.S5 + 3u, (byte)c.V0);
                    // S2 is count-1, and the loop runs while its sign-extended low 16 bits are not
                    // -1. Example: A2 = 2 runs twice (S2 = 1, then 0), and A2 = 0 never runs.
                    c.V0 = c.A2 - 1u;
                    c.S2 = c.V0;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V1 = uint.MaxValue;
                    if (c.V0 != c.V1) {
                        do {
                            Interrupts.Poll(c, m);
                            c.V1 = mem.ReadU16(c.S1 + 52u);
                            c.A0 = c.V1 + 1u;
                            // The slot address is the word at record+32 plus index * 40, built as
                            // ((index << 2) + index) << 3. Example: index 3 gives base+120.
                            c.V0 = c.V1 << 2;
                            c.V0 = c.V0 + c.V1;
                            c.V1 = mem.ReadU32(c.S1 + 32u);
                            c.V0 = c.V0 << 3;
                            mem.WriteU16(c.S1 + 52u, (ushort)c.A0);
                            c.S0 = c.V1 + c.V0;
                            c.V0 = mem.ReadU16(c.S1 + 24u);
                            c.A0 = c.A0 & 65535u;
                            // The write index at record+52 advances by one and wraps to 0 when it
                            // reaches the halfword capacity at record+24. With a capacity of 10,
                            // index 9 fills slot 9 and then stores 0.
                            if (c.A0 == c.V0) {
                                mem.WriteU16(c.S1 + 52u, (ushort)0);
                            }
                            c.RA = 2147565712u;
                            MediEvil_game.func_800A43B8(c, m);
                            c.A0 = mem.ReadU16(c.S1 + 28u);
                            c.V1 = mem.ReadU16(c.S1 + 30u);
                            // Slot+32 gets low + (result % (high - low)), using the halfwords at
                            // record+28 and +30. Example: a result of 37 with low 10 and high 20
                            // gives 37 % 10 = 7, so 17 is stored. The C# % keeps the dividend's
                            // sign, so a negative result gives a value below low.
                            c.V1 = c.V1 - c.A0;
                            if (c.V1 != 0u) {
                                // int.MinValue / -1 is handled separately because C# would throw
                                // OverflowException there; LO gets int.MinValue and HI gets 0.
                                if (c.V0 == 2147483648u && c.V1 == uint.MaxValue) {
                                    c.LO = 2147483648u;
                                    c.HI = 0u;
                                }
                                else {
                                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                                }
                            }
                            c.V1 = c.HI;
                            c.A0 = c.A0 + c.V1;
                            mem.WriteU32(c.S0 + 32u, c.A0);
                            c.V0 = mem.ReadU32(c.S3 + 0u);
                            // The words from A0 are shifted left by 16 into slot+0..8, A1's words
                            // go to slot+16..24 unchanged, and A3's word goes to slot+36.
                            c.V0 = c.V0 << 16;
                            mem.WriteU32(c.S0 + 0u, c.V0);
                            c.V0 = mem.ReadU32(c.S3 + 4u);
                            c.V0 = c.V0 << 16;
                            mem.WriteU32(c.S0 + 4u, c.V0);
                            c.V0 = mem.ReadU32(c.S3 + 8u);
                            c.V0 = c.V0 << 16;
                            mem.WriteU32(c.S0 + 8u, c.V0);
                            c.V0 = mem.ReadU32(c.S4 + 0u);
                            c.V1 = c.S2 - 1u;
                            mem.WriteU32(c.S0 + 16u, c.V0);
                            c.V0 = mem.ReadU32(c.S4 + 4u);
                            c.S2 = c.V1;
                            mem.WriteU32(c.S0 + 20u, c.V0);
                            c.V0 = mem.ReadU32(c.S4 + 8u);
                            c.V1 = c.V1 << 16;
                            mem.WriteU32(c.S0 + 24u, c.V0);
                            c.V0 = mem.ReadU32(c.S5 + 0u);
                            c.V1 = (uint)((int)c.V1 >> 16);
                            mem.WriteU32(c.S0 + 36u, c.V0);
                            c.V0 = uint.MaxValue;
                        } while (c.V1 != c.V0);
                    }
                }
            }
            c.RA = mem.ReadU32(c.SP + 40u);
            c.S5 = mem.ReadU32(c.SP + 36u);
            c.S4 = mem.ReadU32(c.SP + 32u);
            c.S3 = mem.ReadU32(c.SP + 28u);
            c.S2 = mem.ReadU32(c.SP + 24u);
            c.S1 = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 48u;
        }

        /// <summary>
        /// Continues the body of func_80013FD4 from its bit-2 test, with no prologue. V0 must hold
        /// the halfword from record+2, S1 the record, S3 and S4 the source pointers, A2 the count,
        /// A3 the colour pointer, and SP the 48-byte frame laid out by func_80013FD4. It restores
        /// that frame's saved registers before popping it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014014_ac(CpuContext c, IMemory m) {
            // PSX region-based memory fast path.
            PSMemory mem = (PSMemory)m;
            c.V0 = c.V0 & 2u;
            if (c.V0 != 0u) {
                c.S5 = c.A3;
            } else {
                c.S5 = c.A3;
                c.V0 = (uint)(short)mem.ReadU16(c.S1 + 26u);
                if (c.V0 == 0u) {
                    c.V0 = 46u;
                } else {
                    c.V0 = 46u;
                    mem.WriteU8(c.S5 + 3u, (byte)c.V0);
                    c.V0 = c.A2 - 1u;
                    c.S2 = c.V0;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V1 = uint.MaxValue;
                    if (c.V0 != c.V1) {
                        do {
                            Interrupts.Poll(c, m);
                            c.V1 = mem.ReadU16(c.S1 + 52u);
                            c.A0 = c.V1 + 1u;
                            c.V0 = c.V1 << 2;
                            c.V0 = c.V0 + c.V1;
                            c.V1 = mem.ReadU32(c.S1 + 32u);
                            c.V0 = c.V0 << 3;
                            mem.WriteU16(c.S1 + 52u, (ushort)c.A0);
                            c.S0 = c.V1 + c.V0;
                            c.V0 = mem.ReadU16(c.S1 + 24u);
                            c.A0 = c.A0 & 65535u;
                            if (c.A0 == c.V0) {
                                mem.WriteU16(c.S1 + 52u, (ushort)0);
                            }
                            // RA gets the same constant as the matching call in func_80013FD4.
                            c.RA = 2147565712u;
                            MediEvil_game.func_800A43B8(c, m);
                            c.A0 = mem.ReadU16(c.S1 + 28u);
                            c.V1 = mem.ReadU16(c.S1 + 30u);
                            c.V1 = c.V1 - c.A0;
                            if (c.V1 != 0u) {
                                if (c.V0 == 2147483648u && c.V1 == uint.MaxValue) {
                                    c.LO = 2147483648u;
                                    c.HI = 0u;
                                }
                                else {
                                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                                }
                            }
                            c.V1 = c.HI;
                            c.A0 = c.A0 + c.V1;
                            mem.WriteU32(c.S0 + 32u, c.A0);
                            c.V0 = mem.ReadU32(c.S3);
                            c.V0 = c.V0 << 16;
                            mem.WriteU32(c.S0, c.V0);
                            c.V0 = mem.ReadU32(c.S3 + 4u);
                            c.V0 = c.V0 << 16;
                            mem.WriteU32(c.S0 + 4u, c.V0);
                            c.V0 = mem.ReadU32(c.S3 + 8u);
                            c.V0 = c.V0 << 16;
                            mem.WriteU32(c.S0 + 8u, c.V0);
                            c.V0 = mem.ReadU32(c.S4);
                            c.V1 = c.S2 - 1u;
                            mem.WriteU32(c.S0 + 16u, c.V0);
                            c.V0 = mem.ReadU32(c.S4 + 4u);
                            c.S2 = c.V1;
                            mem.WriteU32(c.S0 + 20u, c.V0);
                            c.V0 = mem.ReadU32(c.S4 + 8u);
                            c.V1 = c.V1 << 16;
                            mem.WriteU32(c.S0 + 24u, c.V0);
                            c.V0 = mem.ReadU32(c.S5);
                            c.V1 = (uint)((int)c.V1 >> 16);
                            mem.WriteU32(c.S0 + 36u, c.V0);
                            c.V0 = uint.MaxValue;
                        } while (c.V1 != c.V0);
                    }
                }
            }
            c.RA = mem.ReadU32(c.SP + 40u);
            c.S5 = mem.ReadU32(c.SP + 36u);
            c.S4 = mem.ReadU32(c.SP + 32u);
            c.S3 = mem.ReadU32(c.SP + 28u);
            c.S2 = mem.ReadU32(c.SP + 24u);
            c.S1 = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 48u;
        }
    }
}
