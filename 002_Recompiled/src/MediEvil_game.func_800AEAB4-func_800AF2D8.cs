/*
 * Each method works on the fields of its CpuContext and on memory through PSMemory; most reserve a
 * stack frame below SP, save there the S fields and RA they change, and restore them and SP before
 * leaving, taking inputs from A0–A3 (or the caller's frame) and leaving a result in V0, where
 * several use -1 (uint.MaxValue) for a refused request. func_800AEE64 and func_800AF1F4 share one
 * record of globals around 2148466688 - 18668: the first stores a word at its -4 offset that the
 * second hands back to func_800A9220 and then zeroes. func_800AF174 and func_800AF2D8 both zero
 * entries of the byte table at 2148466688 + 28312 and decrement the halfword count at 2148466688 +
 * 28332. func_800AEC74 writes a two-word block that func_800AED10 reads back. func_800AEAB4 walks
 * a range in steps of at most 1024, and func_800AF0D4 and func_800AF120 call through addresses
 * held in globals.
 */
namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// Takes an index in A0, looks up its word in the word table at 2148466688 - 13308 and
        /// passes that word to func_800BC730. If the index is 10 or more, or that call leaves
        /// anything but 0 in V0, V0 ends as -1 and nothing else changes. Otherwise it derives a
        /// start S2 and a length S1, both shifted left by the global at 2148466688 - 13844, sets
        /// aside two globals, walks the range in chunks through func_800BC0D4 and func_800BEA60,
        /// puts the globals back and leaves 0 in V0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800AEAB4(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
            c.SP = c.SP - 56u;
            a.WriteU32(c.SP + 24u, c.S0);
            c.S0 = c.A0;
            a.WriteU32(c.SP + 44u, c.S5);
            // The test is unsigned, so any A0 of 10 or more, including values that would be
            // negative as signed, is refused with -1.
            c.V0 = (uint)(c.S0 < 10u ? 1 : 0);
            a.WriteU32(c.SP + 48u, c.RA);
            a.WriteU32(c.SP + 40u, c.S4);
            a.WriteU32(c.SP + 36u, c.S3);
            a.WriteU32(c.SP + 32u, c.S2);
            a.WriteU32(c.SP + 28u, c.S1);
            // SP+16 acts as a marker: it is zeroed here so the restore at the end is skipped
            // unless a nonzero value from 2148466688 - 13828 was copied into it.
            a.WriteU32(c.SP + 16u, 0u);
            bool ready = false;
            if (c.V0 == 0u) {
                c.S5 = 0u;
            } else {
                c.S5 = 0u;
                c.V1 = 2148466688u;
                c.V1 = c.V1 - 13308u;
                c.V0 = c.S0 << 2;
                // S1 keeps the entry's address (table base + index*4, so index 3 is 12 bytes in)
                // so the entry can be read again below.
                c.S1 = c.V0 + c.V1;
                c.A0 = a.ReadU32(c.S1);
                c.RA = 2148199172u;
                Recompiled.MediEvil_game.func_800BC730(c, m);
                // Only a zero result from func_800BC730 lets the work go on.
                ready = c.V0 == 0u;
            }
            if (!ready) {
                c.V0 = uint.MaxValue;
            } else {
                // For a nonzero index the range runs from the entry up to 65536: with an entry of
                // 61440 and a shift word of 2, S1 = (65536 - 61440) << 2 = 16384 and S2 = 61440 <<
                // 2 = 245760. Only the low 5 bits of the shift word are used.
                if (c.S0 != 0u) {
                    c.V0 = 65536u;
                    c.A0 = a.ReadU32(c.S1);
                    c.V1 = 2148466688u;
                    c.V1 = a.ReadU32(c.V1 - 13844u);
                    c.V0 = c.V0 - c.A0;
                    c.S1 = c.V0 << ((int)c.V1 & 31);
                    c.S2 = c.A0 << ((int)c.V1 & 31);
                } else {
                    // Index 0 does not read its entry again and uses the fixed start 65520 and
                    // length 16, the same shape a nonzero entry of 65520 would give, shifted by
                    // the same global.
                    c.V0 = 65536u;
                    c.V0 = 2148466688u;
                    c.V0 = a.ReadU32(c.V0 - 13844u);
                    c.V1 = 16u;
                    c.S1 = c.V1 << ((int)c.V0 & 31);
                    c.V1 = 65520u;
                    c.S2 = c.V1 << ((int)c.V0 & 31);
                }
                // A value of exactly 1 at 2148466688 - 13856 is zeroed for the length of the loop,
                // and S5 records that it must be written back; any other value is left alone.
                c.S4 = 2148466688u;
                c.S4 = a.ReadU32(c.S4 - 13856u);
                c.V0 = 1u;
                if (c.S4 == c.V0) {
                    c.At = 2148466688u;
                    a.WriteU32(c.At - 13856u, 0u);
                    c.S5 = 1u;
                }
                // A nonzero value at 2148466688 - 13828 is parked in SP+16 and the global cleared,
                // to be put back after the loop.
                c.V0 = 2148466688u;
                c.V0 = a.ReadU32(c.V0 - 13828u);
                if (c.V0 == 0u) {
                    c.S3 = 1u;
                } else {
                    c.S3 = 1u;
                    c.V0 = 2148466688u;
                    c.V0 = a.ReadU32(c.V0 - 13828u);
                    a.WriteU32(c.SP + 16u, c.V0);
                    c.At = 2148466688u;
                    a.WriteU32(c.At - 13828u, 0u);
                }
                // Each pass handles a chunk S0 of 1024 while more than 1024 remain, otherwise the
                // remainder, and S3 drops to 0 on that last pass. With S1 = 2500 the passes use
                // 1024, 1024 and 452; a length of exactly 1024, or of 0, gives one pass.
                c.V0 = (uint)(c.S1 < 1025u ? 1 : 0);
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    if (c.V0 == 0u) {
                        c.S0 = 1024u;
                    } else {
                        c.S0 = 1024u;
                        c.S0 = c.S1;
                        c.S3 = 0u;
                    }
                    // func_800BC0D4 runs three times per pass with A0 = 2, 1 and 3; the first gets
                    // the current position S2, the third the fixed address 2148466688 - 13260 in
                    // A1 and the chunk size in A2.
                    c.A0 = 2u;
                    c.A1 = c.S2;
                    c.RA = 2148199356u;
                    Recompiled.MediEvil_game.func_800BC0D4(c, m);
                    c.A0 = 1u;
                    c.RA = 2148199364u;
                    Recompiled.MediEvil_game.func_800BC0D4(c, m);
                    c.A0 = 3u;
                    c.A1 = 2148466688u;
                    c.A1 = c.A1 - 13260u;
                    c.A2 = c.S0;
                    c.RA = 2148199384u;
                    Recompiled.MediEvil_game.func_800BC0D4(c, m);
                    c.A0 = 2148466688u;
                    c.A0 = a.ReadU32(c.A0 - 13780u);
                    // The loop ends on S3 alone, so what S1 and S2 hold after the last pass is not
                    // used.
                    c.S1 = c.S1 - 1024u;
                    c.S2 = c.S2 + 1024u;
                    c.RA = 2148199404u;
                    // func_800BEA60 receives the word at 2148466688 - 13780 in A0 after each
                    // chunk.
                    Recompiled.MediEvil_game.func_800BEA60(c, m);
                    if (c.S3 == 0u) {
                        break;
                    }
                    c.V0 = (uint)(c.S1 < 1025u ? 1 : 0);
                }
                c.V0 = (uint)(c.S1 < 1025u ? 1 : 0);
                // Writes the 1 back only when it was cleared before the loop.
                if (c.S5 != 0u) {
                    c.At = 2148466688u;
                    a.WriteU32(c.At - 13856u, c.S4);
                }
                // Puts back the 2148466688 - 13828 value saved before the loop; V0 is 0 on either
                // branch.
                c.V0 = a.ReadU32(c.SP + 16u);
                if (c.V0 == 0u) {
                    c.V0 = 0u;
                } else {
                    c.V0 = 0u;
                    c.V0 = a.ReadU32(c.SP + 16u);
                    c.At = 2148466688u;
                    a.WriteU32(c.At - 13828u, c.V0);
                    c.V0 = 0u;
                }
            }
            c.RA = a.ReadU32(c.SP + 48u);
            c.S5 = a.ReadU32(c.SP + 44u);
            c.S4 = a.ReadU32(c.SP + 40u);
            c.S3 = a.ReadU32(c.SP + 36u);
            c.S2 = a.ReadU32(c.SP + 32u);
            c.S1 = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 56u;
        }
        /// <summary>
        /// Calls func_800AB68C with A0 = 1; func_800AEC74 makes the same call with A0 = 0 when it
        /// is given 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800AEC54(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.A0 = 1u;
            c.RA = 2148199524u;
            Recompiled.MediEvil_game.func_800AB68C(c, m);
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Accepts a signed 16-bit value in A0 whose magnitude is below 10, writes the word 1 at
        /// 2148466688 + 28264 and an encoded value at + 28268, passes that block to func_800BCC94
        /// and leaves the magnitude (0 to 9) in V0; any other input leaves -1 and writes nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800AEC74(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
            c.SP = c.SP - 24u;
            c.A1 = 0u;
            c.V1 = c.A0;
            c.V0 = c.A0 << 16;
            a.WriteU32(c.SP + 20u, c.RA);
            // Bit 15 of A0 decides the sign: a negative value sets A1 = 1 and V1 to its negation,
            // so -3 becomes 3.
            if ((int)c.V0 >= 0) {
                a.WriteU32(c.SP + 16u, c.S0);
            } else {
                a.WriteU32(c.SP + 16u, c.S0);
                c.A1 = 1u;
                c.V1 = 0u - c.A0;
            }
            c.V0 = c.V1 & 65535u;
            // Only the low 16 bits of the magnitude are tested, so the accepted inputs are -9
            // through 9.
            c.V0 = (uint)(c.V0 < 10u ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = 1u;
                c.V0 = uint.MaxValue;
            } else {
                c.V0 = 1u;
                c.A0 = 2148466688u;
                c.A0 = c.A0 + 28264u;
                // The stored value is the magnitude, with 256 ORed in for negative input and
                // sign-extended from 16 bits: 3 is stored as 3, -3 as 259.
                if (c.A1 == 0u) {
                    a.WriteU32(c.A0, c.V0);
                    c.V0 = c.V1 << 16;
                } else {
                    a.WriteU32(c.A0, c.V0);
                    c.V0 = c.V1 | 256u;
                    c.V0 = c.V0 << 16;
                }
                c.V0 = (uint)((int)c.V0 >> 16);
                a.WriteU32(c.A0 + 4u, c.V0);
                c.V0 = c.V1 << 16;
                c.S0 = (uint)((int)c.V0 >> 16);
                // A magnitude of 0 also calls func_800AB68C with A0 = 0 before the block is passed
                // on.
                if (c.S0 == 0u) {
                    c.A0 = 0u;
                    c.RA = 2148199656u;
                    Recompiled.MediEvil_game.func_800AB68C(c, m);
                }
                c.A0 = 2148466688u;
                c.A0 = c.A0 + 28264u;
                c.RA = 2148199668u;
                Recompiled.MediEvil_game.func_800BCC94(c, m);
                c.V0 = c.S0;
            }
            c.RA = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Leaves in V0 the halfword at 2148466688 + 28268, sign-extended, which is where
        /// func_800AEC74 stores its encoded value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800AED10(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
            c.V0 = 2148466688u;
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 28268u);
        }
        /// <summary>
        /// Checks an index in A0 (below 24) against a table of 54-byte records: the record's
        /// halfwords at + 31336, + 31332 and + 31326 must equal A1, A2 and A3 as signed 16-bit
        /// values, or V0 ends as -1. On a match it calls func_800BC8E8, fills a small block at
        /// 2148466688 + 28296 to + 28308, stores func_800BDD54's result in a table with a 16-byte
        /// stride, ORs 4 into the index's flag byte and leaves 0 in V0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800AED24(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
            c.SP = c.SP - 40u;
            a.WriteU32(c.SP + 24u, c.S2);
            c.S2 = c.A0;
            a.WriteU32(c.SP + 28u, c.S3);
            // Once the 40-byte frame is reserved, SP+60 and SP+64 lie in the caller's frame at 20
            // and 24 bytes above its SP; these halfwords become the arguments of func_800BDD54
            // later.
            c.S3 = a.ReadU16(c.SP + 60u);
            c.V0 = c.S2 & 65535u;
            a.WriteU32(c.SP + 32u, c.S4);
            c.S4 = a.ReadU16(c.SP + 64u);
            c.V0 = (uint)(c.V0 < 24u ? 1 : 0);
            a.WriteU32(c.SP + 36u, c.RA);
            a.WriteU32(c.SP + 20u, c.S1);
            // The test is unsigned on the low 16 bits, so indexes 0 to 23 pass and nothing
            // negative does.
            if (c.V0 == 0u) {
                a.WriteU32(c.SP + 16u, c.S0);
                c.V0 = uint.MaxValue;
            } else {
                a.WriteU32(c.SP + 16u, c.S0);
                c.V0 = c.S2 << 16;
                c.S1 = (uint)((int)c.V0 >> 16);
                // S0 = ((S1*8 - S1)*4 - S1)*2 = S1*54, the record offset: index 3 gives 162, so
                // its fields sit at 2148466688 + 162 + 31326, + 31332 and + 31336.
                c.V0 = c.S1 << 3;
                c.V0 = c.V0 - c.S1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 - c.S1;
                c.S0 = c.V0 << 1;
                c.A0 = 2148466688u;
                c.A0 = c.A0 + c.S0;
                c.A0 = (uint)(short)a.ReadU16(c.A0 + 31336u);
                c.V0 = c.A1 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                // The fields are compared in order, A1 then A2 then A3, each sign-extended; the
                // first mismatch ends with -1 before any write.
                if (c.A0 != c.V0) {
                    c.V0 = uint.MaxValue;
                } else {
                    c.V0 = uint.MaxValue;
                    c.A1 = 2148466688u;
                    c.A1 = c.A1 + c.S0;
                    c.A1 = (uint)(short)a.ReadU16(c.A1 + 31332u);
                    c.V0 = c.A2 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (c.A1 != c.V0) {
                        c.V0 = uint.MaxValue;
                    } else {
                        c.V0 = uint.MaxValue;
                        c.V1 = 2148466688u;
                        c.V1 = c.V1 + c.S0;
                        c.V1 = (uint)(short)a.ReadU16(c.V1 + 31326u);
                        c.V0 = c.A3 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        if (c.V1 == c.V0) {
                            // At this call A0 and A1 still hold the matched record fields, which
                            // equal the caller's A1 and A2.
                            c.RA = 2148199888u;
                            Recompiled.MediEvil_game.func_800BC8E8(c, m);
                            c.A0 = c.S3;
                            c.V1 = 2148466688u;
                            c.V1 = c.V1 + 28304u;
                            c.V0 = 33u;
                            // Writes 33 at 2148466688 + 28304, the index at + 28308, and the
                            // record's byte from + 31334 at + 28296 (V1 - 8).
                            a.WriteU16(c.V1, (ushort)c.V0);
                            a.WriteU16(c.V1 + 4u, (ushort)c.S2);
                            c.V0 = 2148466688u;
                            c.V0 = c.V0 + c.S0;
                            c.V0 = a.ReadU8(c.V0 + 31334u);
                            c.A1 = c.S4;
                            a.WriteU8(c.V1 - 8u, (byte)c.V0);
                            c.RA = 2148199936u;
                            Recompiled.MediEvil_game.func_800BDD54(c, m);
                            // func_800BDD54's result is stored 16 bytes per index (index 3 at
                            // 2148466688 + 48 + 30840), and the index's byte at + 31224 gets 4
                            // ORed in, keeping its other bits.
                            c.V1 = c.S1 << 4;
                            c.At = 2148466688u;
                            c.At = c.At + c.V1;
                            a.WriteU16(c.At + 30840u, (ushort)c.V0);
                            c.V1 = 2148466688u;
                            c.V1 = c.V1 + c.S1;
                            c.V1 = a.ReadU8(c.V1 + 31224u);
                            c.V1 = c.V1 | 4u;
                            c.At = 2148466688u;
                            c.At = c.At + c.S1;
                            a.WriteU8(c.At + 31224u, (byte)c.V1);
                            c.V0 = 0u;
                        } else {
                            c.V0 = uint.MaxValue;
                        }
                    }
                }
            }
            c.RA = a.ReadU32(c.SP + 36u);
            c.S4 = a.ReadU32(c.SP + 32u);
            c.S3 = a.ReadU32(c.SP + 28u);
            c.S2 = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }
        /// <summary>
        /// Prepares the record around R = 2148466688 - 18668, choosing a rate S1 and a constant S2
        /// from the mode word at R - 16 and the flag in A0. Unless the mode or the state says
        /// otherwise, it then runs func_800B5858, a mode-dependent sequence of calls and
        /// func_800B5728. func_800AF094 and func_800AF0B4 call it with A0 = 1 and 0, and
        /// func_800AF1F4 works on the same record.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800AEE64(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
            c.SP = c.SP - 32u;
            // The countdown starts at 998, polls once per pass and stops when V0 goes negative, so
            // Interrupts.Poll runs 1000 times before any state is touched.
            c.V0 = 999u;
            a.WriteU32(c.SP + 28u, c.RA);
            a.WriteU32(c.SP + 24u, c.S2);
            a.WriteU32(c.SP + 20u, c.S1);
            a.WriteU32(c.SP + 16u, c.S0);
            c.V0 = c.V0 - 1u;
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                if ((int)c.V0 < 0) {
                    break;
                }
                c.V0 = c.V0 - 1u;
            }
            c.V0 = c.V0 - 1u;
            // Defaults, kept for mode 2: S2 = 4060086272 | 2 and S1 = 17640.
            c.S2 = 4060086272u;
            c.S2 = c.S2 | 2u;
            c.S1 = 17640u;
            c.A1 = 2148466688u;
            c.A1 = c.A1 - 18668u;
            c.V1 = a.ReadU32(c.A1 - 16u);
            // Every mode first sets R+0 and R+1 to 0, R+2 to 6 and the word at R - 4 to 0.
            c.V0 = 6u;
            a.WriteU8(c.A1 + 2u, (byte)c.V0);
            c.V0 = 2u;
            a.WriteU8(c.A1, (byte)0);
            a.WriteU8(c.A1 + 1u, (byte)0);
            bool play = true;
            // Mode 2 keeps the defaults; 3 uses S1 = 35280; 5 with A0 nonzero uses S2 = 4060086272
            // | 3, S1 = 1 and R+2 = 0; 5 with A0 = 0 sets R+0 = 1 and R+2 = 0; 0 sets R+2 = 127
            // and makes no calls; 1, 4, anything above 5 and any negative mode derive S1 from the
            // word at 2148466688 - 18684.
            if (c.V1 == c.V0) {
                a.WriteU32(c.A1 - 4u, 0u);
            } else {
                a.WriteU32(c.A1 - 4u, 0u);
                bool rateFromSpeed = false;
                c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V0 = 3u;
                    if (c.V1 == c.V0) {
                        c.V0 = 5u;
                        c.S1 = 35280u;
                    } else {
                        c.V0 = 5u;
                        if (c.V1 != c.V0) {
                            rateFromSpeed = true;
                        } else if (c.A0 != 0u) {
                            a.WriteU8(c.A1 + 2u, (byte)0);
                            c.S2 = 4060086272u;
                            c.S2 = c.S2 | 3u;
                            c.S1 = 1u;
                        } else {
                            a.WriteU8(c.A1 + 2u, (byte)0);
                            c.V0 = 1u;
                            a.WriteU8(c.A1, (byte)c.V0);
                        }
                    }
                } else {
                    c.V0 = 3u;
                    if (c.V1 == 0u) {
                        c.V0 = 127u;
                        a.WriteU8(c.A1 + 2u, (byte)c.V0);
                        play = false;
                    } else {
                        c.V0 = 127u;
                        rateFromSpeed = true;
                    }
                }
                // The derived rate applies only while the word at 2148466688 - 18680 is 0;
                // otherwise all the calls below are skipped.
                if (rateFromSpeed) {
                    c.V1 = 2148466688u;
                    c.V1 = c.V1 - 18680u;
                    c.V0 = a.ReadU32(c.V1);
                    if (c.V0 != 0u) {
                        play = false;
                    } else {
                        // With X the word at 2148466688 - 18684, an X of 70 or more gives S1 =
                        // 4233600 / X (X = 100 gives 42336); a smaller X gives S1 = 2116800 / X
                        // and increments R+1 (X = 50 gives 42336 and R+1 = 1). The division is
                        // signed.
                        c.A0 = a.ReadU32(c.V1 - 4u);
                        c.V0 = (uint)((int)c.A0 < 70 ? 1 : 0);
                        if (c.V0 == 0u) {
                            c.A1 = c.V1 - 4u;
                            c.V0 = 4194304u;
                            c.V0 = c.V0 | 39296u;
                            if (c.A0 != 0u) {
                                // The one overflowing signed case, 2147483648 divided by -1, gets
                                // LO = 2147483648 and HI = 0 instead of a C# division, which would
                                // throw; with the constant dividends here it is not reached.
                                if (c.V0 == 2147483648u && c.A0 == uint.MaxValue) {
                                    c.LO = 2147483648u;
                                    c.HI = 0u;
                                } else {
                                    c.LO = (uint)((int)c.V0 / (int)c.A0);
                                    c.HI = (uint)((int)c.V0 % (int)c.A0);
                                }
                            }
                            // When X is 0 no division runs, LO and HI keep what they held, and
                            // Bios.Break is called.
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
                            c.V0 = c.LO;
                            c.S1 = c.V0;
                        } else {
                            c.A1 = c.V1 - 4u;
                            c.V1 = 2097152u;
                            c.V1 = c.V1 | 19648u;
                            if (c.A0 != 0u) {
                                if (c.V1 == 2147483648u && c.A0 == uint.MaxValue) {
                                    c.LO = 2147483648u;
                                    c.HI = 0u;
                                } else {
                                    c.LO = (uint)((int)c.V1 / (int)c.A0);
                                    c.HI = (uint)((int)c.V1 % (int)c.A0);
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
                                if (c.V1 == c.At) {
                                    Bios.Break(c, m);
                                }
                            }
                            c.V1 = c.LO;
                            c.V0 = a.ReadU8(c.A1 + 17u);
                            c.V0 = c.V0 + 1u;
                            a.WriteU8(c.A1 + 17u, (byte)c.V0);
                            c.S1 = c.V1;
                        }
                    }
                }
            }
            if (play) {
                // R+0 set (mode 5 with A0 = 0) takes the short path to func_800A9280 with the word
                // at R - 8; the other modes go through func_800BED7C and func_800BECE0 with S2,
                // the low 16 bits of S1 and A2 = 4096.
                c.S0 = 2148466688u;
                c.S0 = c.S0 - 18668u;
                c.V0 = (uint)(sbyte)a.ReadU8(c.S0);
                if (c.V0 != 0u) {
                    c.RA = 2148200436u;
                    Recompiled.MediEvil_game.func_800B5858(c, m);
                    c.A0 = a.ReadU32(c.S0 - 8u);
                    c.RA = 2148200448u;
                    Recompiled.MediEvil_game.func_800A9280(c, m);
                } else {
                    c.RA = 2148200464u;
                    Recompiled.MediEvil_game.func_800B5858(c, m);
                    c.A0 = c.S2;
                    c.RA = 2148200472u;
                    Recompiled.MediEvil_game.func_800BED7C(c, m);
                    c.A0 = c.S2;
                    c.A1 = c.S1 & 65535u;
                    c.A2 = 4096u;
                    c.RA = 2148200488u;
                    Recompiled.MediEvil_game.func_800BECE0(c, m);
                    // With R+2 = 0 (mode 5 with A0 nonzero), func_800A9220 runs first with 0, 0
                    // and its V0 is kept at R - 4 for func_800AF1F4, then again with A0 = 0 and A1
                    // = 2148204544 - 3884.
                    c.A0 = (uint)(sbyte)a.ReadU8(c.S0 + 2u);
                    if (c.A0 == 0u) {
                        c.A0 = 0u;
                        c.A1 = 0u;
                        c.RA = 2148200516u;
                        Recompiled.MediEvil_game.func_800A9220(c, m);
                        c.A0 = (uint)(sbyte)a.ReadU8(c.S0 + 2u);
                        c.A1 = 2148204544u;
                        c.A1 = c.A1 - 3884u;
                        a.WriteU32(c.S0 - 4u, c.V0);
                    } else {
                        // Otherwise A0 is R+2 and A1 is 2148204544 - 3808 when R+1 is set (the X
                        // below 70 case), or the word at R - 8 when it is not.
                        c.V0 = (uint)(sbyte)a.ReadU8(c.S0 + 1u);
                        c.A1 = 2148204544u;
                        if (c.V0 != 0u) {
                            c.A1 = c.A1 - 3808u;
                        } else {
                            c.A1 = c.A1 - 3808u;
                            c.A1 = a.ReadU32(c.S0 - 8u);
                        }
                    }
                    c.RA = 2148200564u;
                    Recompiled.MediEvil_game.func_800A9220(c, m);
                }
                // Each path that gets this far ends with func_800B5728, matching the func_800B5858
                // call at its start.
                c.RA = 2148200572u;
                Recompiled.MediEvil_game.func_800B5728(c, m);
            }
            c.RA = a.ReadU32(c.SP + 28u);
            c.S2 = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }
        /// <summary>
        /// Runs func_800AEE64 with A0 = 1, which changes the outcome only in mode 5.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800AF094(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.A0 = 1u;
            c.RA = 2148200612u;
            Recompiled.MediEvil_game.func_800AEE64(c, m);
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Runs func_800AEE64 with A0 = 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800AF0B4(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.A0 = 0u;
            c.RA = 2148200644u;
            Recompiled.MediEvil_game.func_800AEE64(c, m);
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Calls through the word at 2148466688 - 18672 when it is nonzero, then through the word
        /// at 2148466688 - 18676 without testing it; func_800AF120 calls through that same second
        /// address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800AF0D4(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = 2148466688u;
            c.S0 = c.S0 - 18672u;
            a.WriteU32(c.SP + 20u, c.RA);
            c.V0 = a.ReadU32(c.S0);
            if (c.V0 != 0u) {
                c.RA = 2148200704u;
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            }
            c.V0 = a.ReadU32(c.S0 - 4u);
            c.RA = 2148200720u;
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            c.RA = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Toggles the flag at 2148466688 - 18664 and calls through the word at 2148466688 - 18676
        /// only when the flag was set: starting from 0, the first call sets the flag, the second
        /// clears it and calls, and so on.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800AF120(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 - 18664u);
            c.SP = c.SP - 24u;
            // The target is read and the flag cleared before the call, so the callee already sees
            // the flag at 0.
            if (c.V0 != 0u) {
                a.WriteU32(c.SP + 16u, c.RA);
                c.V0 = 2148466688u;
                c.V0 = a.ReadU32(c.V0 - 18676u);
                c.At = 2148466688u;
                a.WriteU32(c.At - 18664u, 0u);
                c.RA = 2148200792u;
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            } else {
                a.WriteU32(c.SP + 16u, c.RA);
                c.V0 = 1u;
                c.At = 2148466688u;
                a.WriteU32(c.At - 18664u, c.V0);
            }
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// For a slot in A0 below 16 whose byte in the table at 2148466688 + 28312 is exactly 1,
        /// passes the slot's word from 2148466688 + 28400 + slot*4 to func_800BEDB4, zeroes the
        /// byte and decrements the halfword count at 2148466688 + 28332.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800AF174(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
            c.SP = c.SP - 24u;
            c.V0 = c.A0 & 65535u;
            c.V0 = (uint)(c.V0 < 16u ? 1 : 0);
            a.WriteU32(c.SP + 20u, c.RA);
            if (c.V0 == 0u) {
                a.WriteU32(c.SP + 16u, c.S0);
            } else {
                a.WriteU32(c.SP + 16u, c.S0);
                c.V0 = c.A0 << 16;
                c.S0 = (uint)((int)c.V0 >> 16);
                c.V1 = 2148466688u;
                c.V1 = c.V1 + c.S0;
                c.V1 = a.ReadU8(c.V1 + 28312u);
                c.V0 = 1u;
                // Any byte other than 1 leaves everything unchanged, so two calls for the same
                // slot decrement the count only once.
                if (c.V1 != c.V0) {
                    c.V0 = c.S0 << 2;
                } else {
                    c.V0 = c.S0 << 2;
                    c.A0 = 2148466688u;
                    c.A0 = c.A0 + c.V0;
                    c.A0 = a.ReadU32(c.A0 + 28400u);
                    c.RA = 2148200896u;
                    Recompiled.MediEvil_game.func_800BEDB4(c, m);
                    c.At = 2148466688u;
                    c.At = c.At + c.S0;
                    a.WriteU8(c.At + 28312u, (byte)0);
                    c.V0 = 2148466688u;
                    c.V0 = a.ReadU16(c.V0 + 28332u);
                    // The count is written back as 16 bits, so a decrement from 0 would store
                    // 65535.
                    c.V0 = c.V0 - 1u;
                    c.At = 2148466688u;
                    a.WriteU16(c.At + 28332u, (ushort)c.V0);
                }
            }
            c.RA = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Works on func_800AEE64's record from Q = 2148466688 - 18680, where Q+12, Q+13, Q+14 and
        /// Q+8 are R+0, R+1, R+2 and R - 4. If R+2 is 127 it only clears R+1. Otherwise it clears
        /// R+1 and, between func_800B5858 and func_800B5728, either calls func_800A9280 with 0 and
        /// clears R+0, calls func_800A9220 with 6, 0 when R+2 is nonzero, or calls func_800A9220
        /// with 0 and the kept R - 4 word, then zeroes that word. Setting R+2 to 127 at the end
        /// means a second call only clears R+1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800AF1F4(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = 2148466688u;
            c.S0 = c.S0 - 18680u;
            a.WriteU32(c.SP + 20u, c.RA);
            c.V0 = a.ReadU32(c.S0);
            // A nonzero word at Q, the same word that makes func_800AEE64 skip its calls in the
            // derived-rate modes, makes this method do nothing.
            if (c.V0 != 0u) {
                c.V0 = 127u;
            } else {
                c.V0 = 127u;
                c.V1 = (uint)(sbyte)a.ReadU8(c.S0 + 14u);
                if (c.V1 == c.V0) {
                    a.WriteU8(c.S0 + 13u, (byte)0);
                } else {
                    a.WriteU8(c.S0 + 13u, (byte)0);
                    c.RA = 2148201008u;
                    Recompiled.MediEvil_game.func_800B5858(c, m);
                    c.V0 = (uint)(sbyte)a.ReadU8(c.S0 + 12u);
                    if (c.V0 != 0u) {
                        c.A0 = 0u;
                        c.RA = 2148201032u;
                        Recompiled.MediEvil_game.func_800A9280(c, m);
                        a.WriteU8(c.S0 + 12u, (byte)0);
                    } else {
                        c.V0 = (uint)(sbyte)a.ReadU8(c.S0 + 14u);
                        if (c.V0 != 0u) {
                            c.A0 = 6u;
                            c.A1 = 0u;
                            c.RA = 2148201084u;
                            Recompiled.MediEvil_game.func_800A9220(c, m);
                        } else {
                            c.A0 = 6u;
                            c.A1 = a.ReadU32(c.S0 + 8u);
                            c.A0 = 0u;
                            c.RA = 2148201068u;
                            Recompiled.MediEvil_game.func_800A9220(c, m);
                            a.WriteU32(c.S0 + 8u, 0u);
                        }
                    }
                    c.RA = 2148201092u;
                    Recompiled.MediEvil_game.func_800B5728(c, m);
                    c.V0 = 127u;
                    c.At = 2148466688u;
                    a.WriteU8(c.At - 18666u, (byte)c.V0);
                }
            }
            c.RA = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Passes A0 unchanged, the low 16 bits of A1 sign-extended, A2 = 2148204544 - 3368 and A3
        /// = 0 to func_800BEE34, then sign-extends the low 16 bits of its result, so 65535 comes
        /// back as uint.MaxValue and 70000 as 4464.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800AF2A4(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.A1 = c.A1 << 16;
            c.A1 = (uint)((int)c.A1 >> 16);
            c.A2 = 2148204544u;
            c.A2 = c.A2 - 3368u;
            c.A3 = 0u;
            c.RA = 2148201156u;
            Recompiled.MediEvil_game.func_800BEE34(c, m);
            c.V0 = c.V0 << 16;
            c.RA = a.ReadU32(c.SP + 16u);
            c.V0 = (uint)((int)c.V0 >> 16);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Calls func_800BF214 with A0 to A2 as given and passes on any result except -1. On -1 it
        /// zeroes the byte for slot A2 (sign-extended from 16 bits) in the table at 2148466688 +
        /// 28312, calls func_800BE970 with 0, decrements the halfword count at 2148466688 + 28332
        /// and leaves -1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800AF2D8(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.S0);
            a.WriteU32(c.SP + 20u, c.RA);
            // S0 keeps A2 across the call so the slot is still known if func_800BF214 fails.
            c.S0 = c.A2;
            c.RA = 2148201196u;
            Recompiled.MediEvil_game.func_800BF214(c, m);
            c.V1 = c.V0;
            c.V0 = uint.MaxValue;
            if (c.V1 != c.V0) {
                c.V0 = c.V1;
            } else {
                c.V0 = c.V1;
                c.V0 = c.S0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.At = 2148466688u;
                c.At = c.At + c.V0;
                a.WriteU8(c.At + 28312u, (byte)0);
                c.A0 = 0u;
                c.RA = 2148201240u;
                Recompiled.MediEvil_game.func_800BE970(c, m);
                c.V1 = 2148466688u;
                c.V1 = a.ReadU16(c.V1 + 28332u);
                c.V0 = uint.MaxValue;
                c.V1 = c.V1 - 1u;
                c.At = 2148466688u;
                a.WriteU16(c.At + 28332u, (ushort)c.V1);
            }
            c.RA = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
    }
}
