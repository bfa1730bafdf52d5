#pragma warning disable CS0219, CS0414
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled {
    public static partial class MediEvil_sv {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015B9C(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.V0 = 528482304u;  // lui v0, 0x1F80
            c.V0 = mem.ReadU32(c.V0 + 164u);  // lw
            // addiu sp, sp, -0x00000020
            c.SP = c.SP - 32u;
            // RA, S1 and S0 are saved in the 32-byte frame and must be restored from the same
            // slots before return. S0 and S1 are callee-saved, and every nested call overwrites
            // RA.
            mem.WriteU32(c.SP + 24u, c.RA);  // sw
            mem.WriteU32(c.SP + 20u, c.S1);  // sw
            mem.WriteU32(c.SP + 16u, c.S0);  // sw
            // S0 points at the meter block: four 8-byte display entries from +0, the key compared
            // against objects at +32, and the meter value at +36.
            c.S0 = mem.ReadU32(c.V0 + 144u);  // lw
            c.RA = 2147572672u;
            // jump to func_80015DAC
            func_80015DAC(c, m);
            c.V1 = 1u;  // addiu
            // func_80015DAC returns 1 when the meter should grow; any other value shrinks it.
            if (c.V0 == c.V1) {
                c.V0 = mem.ReadU32(c.S0 + 36u);  // lw
                c.A0 = 167u;  // addiu
                // A zero meter that is about to grow calls func_80048548(167, 1) first. A1 takes
                // V1, which still holds 1.
                if (c.V0 == 0u) {
                    c.A1 = c.V1;  // move
                    c.RA = 2147572708u;
                    // jump to func_80048548
                    MediEvil_game.func_80048548(c, m);
                    c.V0 = mem.ReadU32(c.S0 + 36u);  // lw
                }
                c.V1 = c.V0 + 8u;  // addiu
                // This is a signed compare. The meter plus 8 is kept when it is at most 40 and
                // otherwise clamped to 40. For example, 36 becomes 40 rather than 44, and 40 stays
                // 40.
                c.V0 = (uint)((int)c.V1 < 41 ? 1 : 0);  // slti
                if (c.V0 == 0u) {
                    c.V1 = 40u;  // addiu
                }
                mem.WriteU32(c.S0 + 36u, c.V1);  // sw
            } else {
                c.V0 = mem.ReadU32(c.S0 + 36u);  // lw
                c.V0 = c.V0 - 8u;  // addiu
                // The test is signed, so 4 - 8 wraps to a negative int and is floored at zero
                // instead of being stored as a huge unsigned value.
                if ((int)c.V0 < 0) {
                    c.V0 = 0u;
                }
                mem.WriteU32(c.S0 + 36u, c.V0);  // sw
            }
            c.A2 = 0u;  // move
            c.A1 = c.S0;  // move
            while (true) {
                Interrupts.Poll(c, m);
                c.A2 = c.A2 + 1u;  // addiu
                c.A0 = mem.ReadU32(c.A1);  // lw
                c.V0 = mem.ReadU16(c.A1 + 4u);  // lhu
                c.V1 = mem.ReadU16(c.S0 + 36u);  // lhu
                c.V0 = c.V0 + c.V1;  // addu
                // Each 8-byte entry holds a pointer at +0 and a base halfword at +4. The halfword
                // at pointer+2 becomes base plus the low 16 bits of the meter, e.g. base 100 and
                // meter 24 write 124. The counter is bumped before the test, so exactly four
                // entries are written.
                mem.WriteU16(c.A0 + 2u, (ushort)c.V0);  // sh
                c.V0 = (uint)(c.A2 < 4u ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.A1 = c.A1 + 8u;  // addiu
            }
            c.A1 = c.A1 + 8u;  // addiu
            c.A0 = 45283u;
            c.A1 = 0u;  // move
            c.RA = 2147572832u;
            // jump to func_80049B64
            MediEvil_game.func_80049B64(c, m);
            c.S1 = c.V0;  // move
            c.V1 = mem.ReadU32(c.S0 + 36u);  // lw
            c.V0 = 40u;  // addiu
            // Only an exact 40 counts as full. On the growing path the clamp above keeps the value
            // from ever exceeding 40.
            if (c.V1 == c.V0) {
                c.V0 = 2148466688u;  // lui v0, 0x8010
                c.V0 = 2148466688u;  // lui v0, 0x8010
                c.S0 = c.V0 - 5844u;  // addiu
                c.V0 = mem.ReadU8(c.S0 + 14u);  // lbu
                // The latch byte at +14 makes func_80048548(192, 1) run only on the step that
                // first reaches 40. While the meter stays at 40 the byte is already 1 and the call
                // is skipped.
                if (c.V0 == 0u) {
                    c.A0 = 192u;  // addiu
                    c.A1 = 1u;  // addiu
                    c.RA = 2147572888u;
                    // jump to func_80048548
                    MediEvil_game.func_80048548(c, m);
                }
                c.V0 = 1u;  // addiu
                mem.WriteU8(c.S0 + 14u, (byte)c.V0);  // sb
                // S1 is the result of func_80049B64(45283, 0). When it is zero, this branch skips
                // every call and flag change, but the latch byte is still set.
                if (c.S1 != 0u) {
                    c.A0 = c.S1;  // move
                    c.RA = 2147572908u;
                    // jump to func_80047F60
                    MediEvil_game.func_80047F60(c, m);
                    c.V0 = 528482304u;  // lui v0, 0x1F80
                    c.V0 = mem.ReadU32(c.V0 + 164u);  // lw
                    c.V1 = (uint)(sbyte)mem.ReadU8(c.V0 + 92u);  // lb
                    c.V0 = 4u;  // addiu
                    c.A0 = 2u;  // addiu
                    // func_80046D74(2, 1) runs only when the signed byte at +92 of the object at
                    // 0x1F8000A4 equals 4. The other branch mirrors this with 4 and 2 swapped. A0
                    // is loaded before the test so it reaches the call unchanged.
                    if (c.V1 == c.V0) {
                        c.A1 = 1u;  // addiu
                        c.RA = 2147572944u;
                        // jump to func_80046D74
                        MediEvil_game.func_80046D74(c, m);
                    }
                    c.RA = 2147572952u;
                    MediEvil_game.func_80047F98(c, m);
                    c.V0 = mem.ReadU32(c.S1 + 12u);  // lw
                    c.V1 = mem.ReadU32(c.V0 + 40u);  // lw
                    // Reaching full sets bit 0x200 in the word at +40 of the object at S1+12 and
                    // in the word at S1+72. The other branch clears the same bit with the mask
                    // 0xFFFFFDFF.
                    c.V1 = c.V1 | 512u;  // ori
                    mem.WriteU32(c.V0 + 40u, c.V1);  // sw
                    c.V0 = mem.ReadU32(c.S1 + 72u);  // lw
                    c.V0 = c.V0 | 512u;  // ori
                    mem.WriteU32(c.S1 + 72u, c.V0);  // sw
                }
            } else {
                c.V0 = 2148466688u;  // lui v0, 0x8010
                // This is the same byte that the full branch sets (0x80100000 - 5844 + 14 =
                // 0x80100000 - 5830). Dropping below 40 clears the latch, so the next time the
                // meter reaches 40, func_80048548(192, 1) is called again.
                mem.WriteU8(c.V0 - 5830u, (byte)0);  // sb
                if (c.S1 != 0u) {
                    c.A0 = c.S1;  // move
                    c.RA = 2147573004u;
                    // jump to func_80047F60
                    MediEvil_game.func_80047F60(c, m);
                    c.V0 = 528482304u;  // lui v0, 0x1F80
                    c.V0 = mem.ReadU32(c.V0 + 164u);  // lw
                    c.V1 = (uint)(sbyte)mem.ReadU8(c.V0 + 92u);  // lb
                    c.V0 = 2u;  // addiu
                    c.A0 = 4u;  // addiu
                    if (c.V1 == c.V0) {
                        c.A1 = 1u;  // addiu
                        c.RA = 2147573040u;
                        // jump to func_80046D74
                        MediEvil_game.func_80046D74(c, m);
                    }
                    c.RA = 2147573048u;
                    MediEvil_game.func_80047F98(c, m);
                    c.V1 = mem.ReadU32(c.S1 + 12u);  // lw
                    c.V0 = mem.ReadU32(c.V1 + 40u);  // lw
                    c.A0 = 4294966783u;  // addiu
                    c.V0 = c.V0 & c.A0;  // and
                    mem.WriteU32(c.V1 + 40u, c.V0);  // sw
                    c.V0 = mem.ReadU32(c.S1 + 72u);  // lw
                    c.V0 = c.V0 & c.A0;  // and
                    mem.WriteU32(c.S1 + 72u, c.V0);  // sw
                }
            }
            c.RA = mem.ReadU32(c.SP + 24u);  // lw
            c.S1 = mem.ReadU32(c.SP + 20u);  // lw
            c.S0 = mem.ReadU32(c.SP + 16u);  // lw
            c.SP = c.SP + 32u;  // addiu
            // jr ra
        }

        /// <summary>
        /// Writes each of the four display entries back to its bare base halfword, with no meter
        /// offset. It makes no calls, so it needs no frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015D74(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.V0 = 528482304u;  // lui v0, 0x1F80
            c.V0 = mem.ReadU32(c.V0 + 164u);  // lw
            c.A1 = 0u;  // move
            c.A0 = mem.ReadU32(c.V0 + 144u);  // lw
            while (true) {
                Interrupts.Poll(c, m);
                c.A1 = c.A1 + 1u;  // addiu
                c.V1 = mem.ReadU32(c.A0);  // lw
                c.V0 = mem.ReadU16(c.A0 + 4u);  // lhu
                mem.WriteU16(c.V1 + 2u, (ushort)c.V0);  // sh
                c.V0 = (uint)(c.A1 < 4u ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.A0 = c.A0 + 8u;  // addiu
            }
            c.A0 = c.A0 + 8u;  // addiu
            // jr ra
        }

        /// <summary>
        /// Returns 1 or 0 in V0. It returns 1 without scanning when the object reached through
        /// 0x80100000 - 9412 at +1328 has the meter key and bit 0x100000 at +80 clear. It also
        /// returns 1 without scanning when the stored target at +48 is nonzero and
        /// func_80049B64(target, 1) returns 0. Otherwise it clears the target and scans the list,
        /// returning 1 only if a node matched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015DAC(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.V0 = 2148466688u;  // lui v0, 0x8010
            c.V0 = mem.ReadU32(c.V0 - 9412u);  // lw
            // addiu sp, sp, -0x00000020
            c.SP = c.SP - 32u;
            mem.WriteU32(c.SP + 24u, c.RA);  // sw
            mem.WriteU32(c.SP + 20u, c.S1);  // sw
            mem.WriteU32(c.SP + 16u, c.S0);  // sw
            c.A0 = mem.ReadU32(c.V0 + 1328u);  // lw
            c.V0 = 528482304u;  // lui v0, 0x1F80
            c.V0 = mem.ReadU32(c.V0 + 164u);  // lw
            c.V1 = mem.ReadU32(c.A0 + 128u);  // lw
            c.S1 = mem.ReadU32(c.V0 + 144u);  // lw
            c.V1 = mem.ReadU32(c.V1 + 128u);  // lw
            c.V0 = mem.ReadU32(c.S1 + 32u);  // lw
            bool finished = false;
            c.S0 = 0u;  // move
            // The key is the word at +128 of the object that +128 points to, and it must equal the
            // word at +32 of the meter block.
            if (c.V1 == c.V0) {
                c.V0 = mem.ReadU32(c.A0 + 80u);  // lw
                c.V1 = 1048576u;  // lui
                c.V0 = c.V0 & c.V1;  // and
                finished = c.V0 == 0u;
                c.V0 = 1u;  // addiu
            }
            if (!finished) {
                c.V0 = 528482304u;  // lui v0, 0x1F80
                c.V0 = mem.ReadU32(c.V0 + 164u);  // lw
                c.V0 = mem.ReadU32(c.V0 + 12u);  // lw
                c.A0 = mem.ReadU32(c.V0 + 48u);  // lw
                c.V0 = 528482304u;  // lui v0, 0x1F80
                if (c.A0 != 0u) {
                    c.A1 = 1u;  // addiu
                    c.RA = 2147573292u;
                    // jump to func_80049B64
                    MediEvil_game.func_80049B64(c, m);
                    // A nonzero result falls through to the scan, with V0 again holding 0x1F800000
                    // as the base that block reads from.
                    finished = c.V0 == 0u;
                    c.V0 = 528482304u;  // lui v0, 0x1F80
                    if (finished) {
                        c.V0 = 1u;  // addiu
                    }
                }
            }
            if (!finished) {
                c.A1 = mem.ReadU32(c.V0 + 164u);  // lw
                c.V1 = 2148466688u;  // lui v1, 0x8010
                c.V0 = mem.ReadU32(c.A1 + 12u);  // lw
                c.A0 = c.V1 - 6012u;  // addiu
                // The target is cleared before the scan so that it stays 0 when nothing matches.
                mem.WriteU32(c.V0 + 48u, 0u);  // sw
                c.A0 = mem.ReadU32(c.A0 + 4u);  // lw
                c.V1 = c.V1 - 6012u;  // addiu
                c.V0 = c.S0;  // move
                // The list is circular with its head at 0x80100000 - 6012. The link at +4 is
                // followed until it returns to the head, so a head that links to itself means an
                // empty list and a result of 0.
                if (c.A0 != c.V1) {
                    c.A2 = 16711680u;  // lui
                    c.A2 = c.A2 | 65535u;  // ori
                    c.T2 = 252u;  // addiu
                    c.T1 = 11u;  // addiu
                    c.T0 = 4294967167u;  // addiu
                    c.A3 = c.V1;  // move
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.V0 = mem.ReadU32(c.A0 + 12u);  // lw
                        c.V0 = mem.ReadU32(c.V0 + 4u);  // lw
                        c.V0 = c.V0 & c.A2;  // and
                        // Only nodes whose descriptor (through +12) has 252 in the low 24 bits of
                        // its word at +4 are considered. All other nodes keep their +76 flags
                        // unchanged.
                        if (c.V0 == c.T2) {
                            bool matched = false;
                            c.V0 = mem.ReadU32(c.A0 + 128u);  // lw
                            c.V1 = mem.ReadU32(c.V0 + 128u);  // lw
                            c.V0 = mem.ReadU32(c.S1 + 32u);  // lw
                            if (c.V1 == c.V0) {
                                c.V0 = (uint)(sbyte)mem.ReadU8(c.A0 + 92u);  // lb
                                if (c.V0 != c.T1) {
                                    c.V0 = mem.ReadU32(c.A0 + 76u);  // lw
                                    // T0 is 0xFFFFFF7F, so a match clears bit 0x80 at +76. Every
                                    // other 252-type node gets that bit set below, including key
                                    // matches whose signed byte at +92 is 11.
                                    c.V0 = c.V0 & c.T0;  // and
                                    mem.WriteU32(c.A0 + 76u, c.V0);  // sw
                                    c.V0 = mem.ReadU32(c.A0 + 12u);  // lw
                                    c.V1 = mem.ReadU32(c.A1 + 12u);  // lw
                                    c.V0 = mem.ReadU32(c.V0);  // lw
                                    c.S0 = 1u;  // addiu
                                    // Each match overwrites the stored target at +48, so the last
                                    // matching node in list order is the one kept. S0 only records
                                    // that at least one node matched.
                                    mem.WriteU32(c.V1 + 48u, c.V0);  // sw
                                    matched = true;
                                }
                            }
                            if (!matched) {
                                c.V0 = mem.ReadU32(c.A0 + 76u);  // lw
                                c.V0 = c.V0 | 128u;  // ori
                                mem.WriteU32(c.A0 + 76u, c.V0);  // sw
                            }
                        }
                        c.A0 = mem.ReadU32(c.A0 + 4u);  // lw
                        if (c.A0 == c.A3) {
                            break;
                        }
                        c.V0 = c.S0;  // move
                    }
                    c.V0 = c.S0;  // move
                }
            }
            c.RA = mem.ReadU32(c.SP + 24u);  // lw
            c.S1 = mem.ReadU32(c.SP + 20u);  // lw
            c.S0 = mem.ReadU32(c.SP + 16u);  // lw
            c.SP = c.SP + 32u;  // addiu
            // jr ra
        }

        /// <summary>
        /// Under the MIPS calling convention, the fifth and later arguments go in the stack slots
        /// from SP+16, so each slot store must come before its call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015F1C(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            // addiu sp, sp, -0x00000030
            c.SP = c.SP - 48u;
            c.A0 = 2u;  // addiu
            c.A1 = 0u;  // move
            mem.WriteU32(c.SP + 44u, c.RA);  // sw
            mem.WriteU32(c.SP + 40u, c.S0);  // sw
            c.RA = 2147573556u;
            // jump to func_8007A578
            MediEvil_game.func_8007A578(c, m);
            c.A0 = 164u;  // addiu
            c.A1 = 0u;  // move
            c.A2 = c.A1;  // move
            c.A3 = c.A1;  // move
            mem.WriteU32(c.SP + 16u, 0u);  // sw
            c.RA = 2147573580u;
            // jump to func_80066E28
            MediEvil_game.func_80066E28(c, m);
            c.A0 = 322u;  // addiu
            c.A1 = 0u;  // move
            c.A2 = 45389u;
            c.V0 = 528482304u;  // lui v0, 0x1F80
            c.A3 = c.A1;  // move
            c.S0 = mem.ReadU32(c.V0 + 16u);  // lw
            c.V0 = 4u;  // addiu
            mem.WriteU32(c.SP + 16u, 0u);  // sw
            mem.WriteU32(c.SP + 20u, 0u);  // sw
            mem.WriteU32(c.SP + 24u, 0u);  // sw
            // S0 holds the word at 0x1F800010, which is passed as a stack argument and then kept
            // to walk the four entries after the call.
            mem.WriteU32(c.SP + 32u, c.V0);  // sw
            mem.WriteU32(c.SP + 28u, c.S0);  // sw
            c.RA = 2147573632u;
            // jump to func_8005B078
            MediEvil_game.func_8005B078(c, m);
            c.A0 = 0u;  // move
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.S0);  // lw
                c.A0 = c.A0 + 1u;  // addiu
                c.V1 = mem.ReadU16(c.V0 + 2u);  // lhu
                // Adds 256 to each halfword, truncated to 16 bits; for example, 0xFF80 becomes
                // 0x0080.
                c.V1 = c.V1 + 256u;  // addiu
                mem.WriteU16(c.V0 + 2u, (ushort)c.V1);  // sh
                c.V0 = (uint)(c.A0 < 4u ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.S0 = c.S0 + 8u;  // addiu
            }
            c.S0 = c.S0 + 8u;  // addiu
            c.A0 = 45042u;
            c.RA = 2147573680u;
            // jump to func_8005BBE0
            MediEvil_game.func_8005BBE0(c, m);
            c.A0 = 45596u;
            c.V1 = mem.ReadU16(c.V0 + 22u);  // lhu
            c.A1 = 49152u;
            c.V1 = c.V1 + 256u;  // addiu
            mem.WriteU16(c.V0 + 22u, (ushort)c.V1);  // sh
            // The word at +20 is read after the halfword at +22 was bumped. Since +22 lies inside
            // that word, the copy written to +28 already carries the increased value.
            c.A3 = mem.ReadU32(c.V0 + 20u);  // lw
            c.V1 = mem.ReadU16(c.V0 + 24u);  // lhu
            c.A2 = 0u;  // move
            mem.WriteU16(c.V0 + 32u, (ushort)c.V1);  // sh
            c.V1 = 2148466688u;  // lui v1, 0x8010
            mem.WriteU32(c.V0 + 28u, c.A3);  // sw
            c.V0 = 1u;  // addiu
            // The byte at 0x80100000 - 5813 is set to 1 before the final func_8004E730(45596,
            // 49152, 0) call.
            mem.WriteU8(c.V1 - 5813u, (byte)c.V0);  // sb
            c.RA = 2147573736u;
            // jump to func_8004E730
            MediEvil_game.func_8004E730(c, m);
            c.RA = mem.ReadU32(c.SP + 44u);  // lw
            c.S0 = mem.ReadU32(c.SP + 40u);  // lw
            c.SP = c.SP + 48u;  // addiu
            // jr ra
        }

        /// <summary>
        /// Calls func_800482FC(0) only when bit 0x200 at +40 of the object at *(0x1F8000A4)+12 is
        /// clear. It then sets three halfwords, 8 bytes apart from 0x80100000 + 14788, to 8192 and
        /// passes that address with *(0x1F8000A4)+16 to func_800A4F4C.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015FF8_sv(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            // addiu sp, sp, -0x00000018
            c.SP = c.SP - 24u;
            mem.WriteU32(c.SP + 20u, c.RA);  // sw
            mem.WriteU32(c.SP + 16u, c.S0);  // sw
            c.RA = 2147573768u;
            // jump to func_80047FC8
            MediEvil_game.func_80047FC8(c, m);
            c.S0 = 528482304u;  // lui s0, 0x1F80
            c.V0 = mem.ReadU32(c.S0 + 164u);  // lw
            c.V0 = mem.ReadU32(c.V0 + 12u);  // lw
            c.V0 = mem.ReadU32(c.V0 + 40u);  // lw
            c.V0 = c.V0 & 512u;  // andi
            c.V1 = 2148466688u;  // lui v1, 0x8010
            if (c.V0 == 0u) {
                c.A0 = 0u;  // move
                c.RA = 2147573816u;
                // jump to func_800482FC
                MediEvil_game.func_800482FC(c, m);
                // V1 is reloaded because the call may change it, and the stores below need the
                // 0x80100000 base.
                c.V1 = 2148466688u;  // lui v1, 0x8010
            }
            c.A0 = c.V1 + 14788u;  // addiu
            c.A1 = mem.ReadU32(c.S0 + 164u);  // lw
            c.V0 = 8192u;  // ori
            mem.WriteU16(c.V1 + 14788u, (ushort)c.V0);  // sh
            mem.WriteU16(c.A0 + 8u, (ushort)c.V0);  // sh
            mem.WriteU16(c.A0 + 16u, (ushort)c.V0);  // sh
            c.A1 = c.A1 + 16u;  // addiu
            c.RA = 2147573852u;
            // jump to func_800A4F4C
            MediEvil_game.func_800A4F4C(c, m);
            c.RA = mem.ReadU32(c.SP + 20u);  // lw
            c.S0 = mem.ReadU32(c.SP + 16u);  // lw
            c.SP = c.SP + 24u;  // addiu
            // jr ra
        }

        /// <summary>
        /// Runs only when the signed halfword at 0x80100000 - 9220 is 29. It is set to -1 first, so
        /// the sequence does not repeat until that halfword is 29 again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001606C(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            // addiu sp, sp, -0x00000060
            c.SP = c.SP - 96u;
            c.A1 = 2148466688u;  // lui a1, 0x8010
            c.V1 = (uint)(short)mem.ReadU16(c.A1 - 9220u);  // lh
            c.V0 = 29u;  // addiu
            mem.WriteU32(c.SP + 92u, c.RA);  // sw
            mem.WriteU32(c.SP + 88u, c.S4);  // sw
            mem.WriteU32(c.SP + 84u, c.S3);  // sw
            mem.WriteU32(c.SP + 80u, c.S2);  // sw
            mem.WriteU32(c.SP + 76u, c.S1);  // sw
            mem.WriteU32(c.SP + 72u, c.S0);  // sw
            if (c.V1 == c.V0) {
                c.A0 = 1u;  // addiu
                c.V0 = uint.MaxValue;  // addiu
                mem.WriteU16(c.A1 - 9220u, (ushort)c.V0);  // sh
                c.RA = 2147573928u;
                // jump to func_800482FC
                MediEvil_game.func_800482FC(c, m);
                c.A0 = 34u;  // addiu
                c.A1 = 0u;  // move
                c.A2 = 45523u;
                c.A3 = c.A1;  // move
                c.V0 = 528482304u;  // lui v0, 0x1F80
                c.V0 = mem.ReadU32(c.V0 + 164u);  // lw
                c.S1 = c.A1;  // move
                c.T0 = mem.ReadU32(c.V0 + 12u);  // lw
                c.V1 = 528482304u;  // lui v1, 0x1F80
                c.V0 = mem.ReadU32(c.T0 + 40u);  // lw
                c.S0 = mem.ReadU32(c.V1 + 16u);  // lw
                c.V0 = c.V0 | 512u;  // ori
                mem.WriteU32(c.T0 + 40u, c.V0);  // sw
                c.V0 = 1024u;  // addiu
                mem.WriteU32(c.SP + 16u, c.V0);  // sw
                c.V0 = 2u;  // addiu
                mem.WriteU32(c.SP + 20u, c.S0);  // sw
                mem.WriteU32(c.SP + 24u, c.V0);  // sw
                mem.WriteU32(c.SP + 28u, 0u);  // sw
                mem.WriteU32(c.SP + 32u, 0u);  // sw
                c.RA = 2147574012u;
                // jump to func_8005B078
                MediEvil_game.func_8005B078(c, m);
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32(c.S0);  // lw
                    c.S1 = c.S1 + 1u;  // addiu
                    c.V1 = mem.ReadU16(c.V0 + 10u);  // lhu
                    // Sets bit 4 at +10 of the two records named by the 4-byte entries starting at
                    // the word from 0x1F800010.
                    c.V1 = c.V1 | 4u;  // ori
                    mem.WriteU16(c.V0 + 10u, (ushort)c.V1);  // sh
                    c.V0 = (uint)(c.S1 < 2u ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.S0 = c.S0 + 4u;  // addiu
                }
                c.S0 = c.S0 + 4u;  // addiu
                c.A0 = 45428u;
                c.RA = 2147574056u;
                // jump to func_8005BB9C
                MediEvil_game.func_8005BB9C(c, m);
                // Builds the block at SP+56 passed to func_8002B980: bytes 9, 12, 0, 10, then the
                // word -1 at +60, then 255 at +64 to +66.
                c.A0 = c.SP + 56u;  // addiu
                c.V1 = 9u;  // addiu
                mem.WriteU8(c.SP + 56u, (byte)c.V1);  // sb
                c.V1 = 12u;  // addiu
                mem.WriteU8(c.SP + 57u, (byte)c.V1);  // sb
                c.V1 = 10u;  // addiu
                mem.WriteU8(c.SP + 59u, (byte)c.V1);  // sb
                c.V1 = uint.MaxValue;  // addiu
                mem.WriteU32(c.SP + 60u, c.V1);  // sw
                c.V1 = 255u;  // addiu
                c.S2 = c.V0;  // move
                mem.WriteU8(c.SP + 58u, (byte)0);  // sb
                mem.WriteU8(c.SP + 64u, (byte)c.V1);  // sb
                mem.WriteU8(c.SP + 65u, (byte)c.V1);  // sb
                mem.WriteU8(c.SP + 66u, (byte)c.V1);  // sb
                c.RA = 2147574120u;
                // jump to func_8002B980
                MediEvil_game.func_8002B980(c, m);
                c.S0 = c.V0;  // move
                c.S1 = 0u;  // move
                c.S4 = 2148401152u;  // lui
                c.S3 = 2148466688u;  // lui
                c.A0 = c.S2;  // move
                // Ten passes, each calling func_80015820 with S2 (from func_8005BB9C) and SP+40,
                // then func_80053CC0 with the func_8002B980 result, SP+40, 0x800F1030 and
                // 0x80100000 - 9788. A0 is reloaded from S2 at the end of each pass because the
                // calls clobber it.
                while (true) {
                    Interrupts.Poll(c, m);
                    c.A1 = c.SP + 40u;  // addiu
                    c.RA = 2147574148u;
                    // jump to func_80015820
                    func_80015820(c, m);
                    mem.WriteU32(c.SP + 16u, 0u);  // sw
                    c.A0 = c.S0;  // move
                    c.A1 = c.SP + 40u;  // addiu
                    c.A2 = c.S4 + 4144u;  // addiu
                    c.A3 = c.S3 - 9788u;  // addiu
                    c.RA = 2147574172u;
                    // jump to func_80053CC0
                    MediEvil_game.func_80053CC0(c, m);
                    c.S1 = c.S1 + 1u;  // addiu
                    c.V0 = (uint)(c.S1 < 10u ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.A0 = c.S2;  // move
                }
                c.A0 = c.S2;  // move
                c.A0 = c.S0;  // move
                c.RA = 2147574196u;
                // jump to func_8002BA9C
                MediEvil_game.func_8002BA9C(c, m);
                c.A0 = 45280u;
                c.A1 = 49152u;
                c.A2 = 0u;  // move
                c.RA = 2147574212u;
                // jump to func_8004E730
                MediEvil_game.func_8004E730(c, m);
                c.A0 = 88u;  // addiu
                c.A1 = 1u;  // addiu
                c.RA = 2147574224u;
                // jump to func_80048548
                MediEvil_game.func_80048548(c, m);
                c.A0 = 8u;  // addiu
                c.A1 = 0u;  // move
                c.RA = 2147574236u;
                // jump to func_80023058
                MediEvil_game.func_80023058(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 92u);  // lw
            c.S4 = mem.ReadU32(c.SP + 88u);  // lw
            c.S3 = mem.ReadU32(c.SP + 84u);  // lw
            c.S2 = mem.ReadU32(c.SP + 80u);  // lw
            c.S1 = mem.ReadU32(c.SP + 76u);  // lw
            c.S0 = mem.ReadU32(c.SP + 72u);  // lw
            c.SP = c.SP + 96u;  // addiu
            // jr ra
        }

        /// <summary>
        /// Resume entry inside the flag loop of func_8001606C. It relies on that routine's 96-byte
        /// frame and on S0 and S1 already being set, starts one pass, and hands the rest to the
        /// dispatcher.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800160FC_sv(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.V0 = mem.ReadU32(c.S0);  // lw
            c.S1 = c.S1 + 1u;  // addiu
            c.V1 = mem.ReadU16(c.V0 + 10u);  // lhu
            Dispatcher.Call(c, m, 2147574024u);
        }

        /// <summary>
        /// Finishes a pass. While fewer than two records are done, it advances S0 by 4 and
        /// dispatches back to the loop head. Otherwise it runs the tail and pops a frame it never
        /// pushed, so SP must already point at func_8001606C's frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80016108_sv(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.V1 = c.V1 | 4u;  // ori
            mem.WriteU16(c.V0 + 10u, (ushort)c.V1);  // sh
            c.V0 = (uint)(c.S1 < 2u ? 1 : 0);
            if (c.V0 != 0u) {
                c.S0 = c.S0 + 4u;  // addiu
                Dispatcher.Call(c, m, 2147574012u);
                return;
            }
            c.S0 = c.S0 + 4u;  // addiu
            c.A0 = 45428u;
            c.RA = 2147574056u;
            // jump to func_8005BB9C
            MediEvil_game.func_8005BB9C(c, m);
            c.A0 = c.SP + 56u;  // addiu
            c.V1 = 9u;  // addiu
            mem.WriteU8(c.SP + 56u, (byte)c.V1);  // sb
            c.V1 = 12u;  // addiu
            mem.WriteU8(c.SP + 57u, (byte)c.V1);  // sb
            c.V1 = 10u;  // addiu
            mem.WriteU8(c.SP + 59u, (byte)c.V1);  // sb
            c.V1 = uint.MaxValue;  // addiu
            mem.WriteU32(c.SP + 60u, c.V1);  // sw
            c.V1 = 255u;  // addiu
            c.S2 = c.V0;  // move
            mem.WriteU8(c.SP + 58u, (byte)0);  // sb
            mem.WriteU8(c.SP + 64u, (byte)c.V1);  // sb
            mem.WriteU8(c.SP + 65u, (byte)c.V1);  // sb
            mem.WriteU8(c.SP + 66u, (byte)c.V1);  // sb
            c.RA = 2147574120u;
            // jump to func_8002B980
            MediEvil_game.func_8002B980(c, m);
            c.S0 = c.V0;  // move
            c.S1 = 0u;  // move
            c.S4 = 2148401152u;  // lui
            c.S3 = 2148466688u;  // lui
            c.A0 = c.S2;  // move
            while (true) {
                Interrupts.Poll(c, m);
                c.A1 = c.SP + 40u;  // addiu
                c.RA = 2147574148u;
                // jump to func_80015820
                func_80015820(c, m);
                mem.WriteU32(c.SP + 16u, 0u);  // sw
                c.A0 = c.S0;  // move
                c.A1 = c.SP + 40u;  // addiu
                c.A2 = c.S4 + 4144u;  // addiu
                c.A3 = c.S3 - 9788u;  // addiu
                c.RA = 2147574172u;
                // jump to func_80053CC0
                MediEvil_game.func_80053CC0(c, m);
                c.S1 = c.S1 + 1u;  // addiu
                c.V0 = (uint)(c.S1 < 10u ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.A0 = c.S2;  // move
            }
            c.A0 = c.S2;  // move
            c.A0 = c.S0;  // move
            c.RA = 2147574196u;
            // jump to func_8002BA9C
            MediEvil_game.func_8002BA9C(c, m);
            c.A0 = 45280u;
            c.A1 = 49152u;
            c.A2 = 0u;  // move
            c.RA = 2147574212u;
            // jump to func_8004E730
            MediEvil_game.func_8004E730(c, m);
            c.A0 = 88u;  // addiu
            c.A1 = 1u;  // addiu
            c.RA = 2147574224u;
            // jump to func_80048548
            MediEvil_game.func_80048548(c, m);
            c.A0 = 8u;  // addiu
            c.A1 = 0u;  // move
            c.RA = 2147574236u;
            // jump to func_80023058
            MediEvil_game.func_80023058(c, m);
            c.RA = mem.ReadU32(c.SP + 92u);  // lw
            c.S4 = mem.ReadU32(c.SP + 88u);  // lw
            c.S3 = mem.ReadU32(c.SP + 84u);  // lw
            c.S2 = mem.ReadU32(c.SP + 80u);  // lw
            c.S1 = mem.ReadU32(c.SP + 76u);  // lw
            c.S0 = mem.ReadU32(c.SP + 72u);  // lw
            c.SP = c.SP + 96u;  // addiu
            // jr ra
        }

        /// <summary>
        /// Tail entry that expects V0 to hold the func_8005BB9C result and SP to point at the
        /// 96-byte frame, whose saved registers it restores.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001612C_sv(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.V1 = 9u;  // addiu
            mem.WriteU8(c.SP + 56u, (byte)c.V1);  // sb
            c.V1 = 12u;  // addiu
            mem.WriteU8(c.SP + 57u, (byte)c.V1);  // sb
            c.V1 = 10u;  // addiu
            mem.WriteU8(c.SP + 59u, (byte)c.V1);  // sb
            c.V1 = uint.MaxValue;  // addiu
            mem.WriteU32(c.SP + 60u, c.V1);  // sw
            c.V1 = 255u;  // addiu
            c.S2 = c.V0;  // move
            mem.WriteU8(c.SP + 58u, (byte)0);  // sb
            mem.WriteU8(c.SP + 64u, (byte)c.V1);  // sb
            mem.WriteU8(c.SP + 65u, (byte)c.V1);  // sb
            mem.WriteU8(c.SP + 66u, (byte)c.V1);  // sb
            c.RA = 2147574120u;
            // jump to func_8002B980
            MediEvil_game.func_8002B980(c, m);
            c.S0 = c.V0;  // move
            c.S1 = 0u;  // move
            c.S4 = 2148401152u;  // lui
            c.S3 = 2148466688u;  // lui
            c.A0 = c.S2;  // move
            while (true) {
                Interrupts.Poll(c, m);
                c.A1 = c.SP + 40u;  // addiu
                c.RA = 2147574148u;
                // jump to func_80015820
                func_80015820(c, m);
                mem.WriteU32(c.SP + 16u, 0u);  // sw
                c.A0 = c.S0;  // move
                c.A1 = c.SP + 40u;  // addiu
                c.A2 = c.S4 + 4144u;  // addiu
                c.A3 = c.S3 - 9788u;  // addiu
                c.RA = 2147574172u;
                // jump to func_80053CC0
                MediEvil_game.func_80053CC0(c, m);
                c.S1 = c.S1 + 1u;  // addiu
                c.V0 = (uint)(c.S1 < 10u ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.A0 = c.S2;  // move
            }
            c.A0 = c.S2;  // move
            c.A0 = c.S0;  // move
            c.RA = 2147574196u;
            // jump to func_8002BA9C
            MediEvil_game.func_8002BA9C(c, m);
            c.A0 = 45280u;
            c.A1 = 49152u;
            c.A2 = 0u;  // move
            c.RA = 2147574212u;
            // jump to func_8004E730
            MediEvil_game.func_8004E730(c, m);
            c.A0 = 88u;  // addiu
            c.A1 = 1u;  // addiu
            c.RA = 2147574224u;
            // jump to func_80048548
            MediEvil_game.func_80048548(c, m);
            c.A0 = 8u;  // addiu
            c.A1 = 0u;  // move
            c.RA = 2147574236u;
            // jump to func_80023058
            MediEvil_game.func_80023058(c, m);
            c.RA = mem.ReadU32(c.SP + 92u);  // lw
            c.S4 = mem.ReadU32(c.SP + 88u);  // lw
            c.S3 = mem.ReadU32(c.SP + 84u);  // lw
            c.S2 = mem.ReadU32(c.SP + 80u);  // lw
            c.S1 = mem.ReadU32(c.SP + 76u);  // lw
            c.S0 = mem.ReadU32(c.SP + 72u);  // lw
            c.SP = c.SP + 96u;  // addiu
            // jr ra
        }

        /// <summary>
        /// Performs only the func_80015820 call, so A0 and A1 must already be set as in the
        /// ten-pass loop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001617C_sv(CpuContext c, IMemory m) {
            c.RA = 2147574148u;
            func_80015820(c, m);
        }

    }
}
