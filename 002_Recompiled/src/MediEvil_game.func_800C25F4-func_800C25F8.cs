/*
 * Copies fields of a record at S0 into a table of 16-bit words at slot S3*2. The table is found
 * through a pointer stored at a fixed address. When S2 is nonzero every section runs; otherwise
 * each section runs only when its bit in S1 is set. Some values are clamped and packed into bit
 * ranges of the halfwords at slot offsets 8 and 10. Whole-halfword writes to those two offsets
 * come before the bit-range merges, so the merges build on them. After each record S4 counts up;
 * below 24 control passes to func_800C24C0 with S5 advanced by 2, and at 24 a short
 * interrupt-polling loop runs, saved registers are reloaded and the 56-byte frame is dropped.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {
    /// <summary>
    /// Sets A0 to 57344 and then runs the same steps as func_800C25F8, so the clamp of the signed
    /// field at S0+8 always runs here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800C25F4(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.A0 = 57344u;
        if (c.A0 != 0u) {
            // Reads offset 8 as a signed 16-bit value: 128 or more clamps A1 to 127 and a negative
            // value clamps it to 0, so 300 gives 127 and -5 gives 0.
            c.V1 = (uint)(short)(memory.ReadU16(c.S0 + 8u));
            c.V0 = (uint)((int)c.V1 < 128 ? 1 : 0);
            if (c.V0 == 0u) {
                c.A1 = 127u;
            } else if ((int)c.V1 < 0) {
                c.A1 = 0u;
            }
        }
        // The table base is read through a fixed address each time it is needed; the slot lies
        // S3*2 bytes past it, so S3 = 4 writes at base+8.
        c.V0 = 2148466688u;
        c.V0 = memory.ReadU32(c.V0 - 13884u);
        c.V1 = c.S3 << 1;
        c.V1 = c.V1 + c.V0;
        // A0 supplies the high bits and A1 the low bits; with A0 = 57344 and A1 = 127 the stored
        // halfword is 57471.
        c.V0 = c.A1 | c.A0;
        memory.WriteU16(c.V1, (ushort)(c.V0));
        // S1 bit 2 (or a nonzero S2) selects the second halfword at slot+2, built from the field
        // at S0+10 with its top bit masked off.
        c.V0 = c.S1 & 2u;
        if (c.S2 != 0u || c.V0 != 0u) {
            c.V0 = memory.ReadU16(c.S0 + 10u);
            c.A0 = 0u;
            // A0 starts at 0 so that, if no table match sets it, only the masked value from S0+10
            // reaches slot+2.
            c.A1 = c.V0 & 32767u;
            // With S2 nonzero the test below passes on S2 alone, so V0 is refreshed from S1 bit 8
            // only when S2 is zero.
            if (c.S2 == 0u) {
                c.V0 = c.S1 & 8u;
            }
            if (c.S2 != 0u || c.V0 != 0u) {
                // The field at S0+14 minus 1, sign-extended from 16 bits, indexes a 7-entry word
                // table: 3 gives index 2, while 0 gives -1, which as unsigned fails the below-7
                // test and leaves A0 at 0.
                c.V0 = memory.ReadU16(c.S0 + 14u);
                c.V0 = c.V0 - 1u;
                c.V0 = c.V0 << 16;
                c.V1 = (uint)((int)c.V0 >> 16);
                c.V0 = (uint)(c.V1 < 7u ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V0 = c.V1 << 2;
                } else {
                    c.V0 = c.V1 << 2;
                    c.At = 2148270080u;
                    c.At = c.At + c.V0;
                    // The table word is compared with seven fixed values, each mapping to its own
                    // high-bit pattern in A0, from 32768 up to 57344 in steps of 4096.
                    c.V0 = memory.ReadU32(c.At + 31792u);
                    switch (c.V0) {
                        case 2148279972u:
                            c.A0 = 32768u;
                            break;
                        case 2148279980u:
                            c.A0 = 36864u;
                            break;
                        case 2148279988u:
                            c.A0 = 40960u;
                            break;
                        case 2148279996u:
                            c.A0 = 45056u;
                            break;
                        case 2148280004u:
                            c.A0 = 49152u;
                            break;
                        case 2148280012u:
                            c.A0 = 53248u;
                            break;
                        case 2148280020u:
                            c.A0 = 57344u;
                            break;
                        // A word matching none of the seven is called through Dispatcher.Call with
                        // the current context, and this method returns without touching the
                        // remaining fields.
                        default:
                            Dispatcher.Call(c, m, c.V0);
                            return;
                    }
                }
            }
            // When a pattern was chosen, the S0+10 value is re-read signed and clamped, 128 and
            // above to 127 and negatives to 0; with A0 at 0 the 15-bit masked value goes out
            // unclamped.
            if (c.A0 != 0u) {
                c.V1 = (uint)(short)(memory.ReadU16(c.S0 + 10u));
                c.V0 = (uint)((int)c.V1 < 128 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.A1 = 127u;
                } else if ((int)c.V1 < 0) {
                    c.A1 = 0u;
                }
            }
            c.V0 = 2148466688u;
            c.V0 = memory.ReadU32(c.V0 - 13884u);
            c.V1 = c.S3 << 1;
            c.V1 = c.V1 + c.V0;
            c.V0 = c.A1 | c.A0;
            // Slot+2 gets the same A0|A1 packing used for slot+0.
            memory.WriteU16(c.V1 + 2u, (ushort)(c.V0));
        }
        // S1 bit 128 passes the word at S0+28 to func_800BC41C with S3|3 in A0; S1 bit 65536 below
        // passes S0+32 with S3|7.
        c.V0 = c.S1 & 128u;
        if (c.S2 != 0u || c.V0 != 0u) {
            c.A1 = memory.ReadU32(c.S0 + 28u);
            c.A0 = c.S3 | 3u;
            c.RA = 0x800C273C;
            func_800BC41C(c, m);
        }
        // Both branches load 65536, but only the S2-zero branch masks it with S1, so with S2 set
        // the test passes anyway.
        if (c.S2 != 0u) {
            c.V0 = 65536u;
        } else {
            c.V0 = 65536u;
            c.V0 = c.S1 & c.V0;
        }
        if (c.S2 != 0u || c.V0 != 0u) {
            c.A1 = memory.ReadU32(c.S0 + 32u);
            c.A0 = c.S3 | 7u;
            c.RA = 0x800C275C;
            func_800BC41C(c, m);
        }
        // The flag is captured before V0 is reused for S3*2, because that shift overwrites the
        // masked bit.
        c.V0 = c.S1 & 131072u;
        bool applyLow = c.S2 != 0u || c.V0 != 0u;
        c.V0 = c.S3 << 1;
        if (applyLow) {
            c.V1 = 2148466688u;
            c.V1 = memory.ReadU32(c.V1 - 13884u);
            // Whole halfwords from S0+58 and S0+60 replace slot+8 and slot+10 here, before the
            // bit-range merges below, which then build on these values.
            c.A0 = memory.ReadU16(c.S0 + 58u);
            c.V0 = c.V0 + c.V1;
            memory.WriteU16(c.V0 + 8u, (ushort)(c.A0));
        }
        c.V0 = c.S1 & 262144u;
        bool applyHigh = c.S2 != 0u || c.V0 != 0u;
        c.V0 = c.S3 << 1;
        if (applyHigh) {
            c.V1 = 2148466688u;
            c.V1 = memory.ReadU32(c.V1 - 13884u);
            c.A0 = memory.ReadU16(c.S0 + 60u);
            c.V0 = c.V0 + c.V1;
            memory.WriteU16(c.V0 + 10u, (ushort)(c.A0));
        }
        // S1 bit 2048: the value at S0+48, capped at 127, fills bits 8..15 of slot+8 and the old
        // low byte is kept. 128 is added when S1 bit 256 (or S2) is set and the word at S0+36
        // equals 5, so 100 with the flag gives (100|128)<<8 = 58368.
        c.V0 = c.S1 & 2048u;
        if (c.S2 != 0u || c.V0 != 0u) {
            c.A1 = memory.ReadU16(c.S0 + 48u);
            c.V0 = (uint)(c.A1 < 128u ? 1 : 0);
            if (c.V0 == 0u) {
                c.A1 = 127u;
            }
            c.A2 = 0u;
            if (c.S2 == 0u) {
                c.V0 = c.S1 & 256u;
            }
            if (c.S2 != 0u || c.V0 != 0u) {
                c.V1 = memory.ReadU32(c.S0 + 36u);
                c.V0 = 5u;
                if (c.V1 == c.V0) {
                    c.A2 = 128u;
                }
            }
            c.V0 = 2148466688u;
            c.V0 = memory.ReadU32(c.V0 - 13884u);
            c.A0 = c.S3 << 1;
            c.A0 = c.A0 + c.V0;
            c.V0 = memory.ReadU16(c.A0 + 8u);
            c.V1 = c.V0 & 255u;
            c.V0 = c.A1 | c.A2;
            c.V0 = c.V0 << 8;
            c.V1 = c.V1 | c.V0;
            memory.WriteU16(c.A0 + 8u, (ushort)(c.V1));
        }
        // S1 bit 4096: S0+50, capped at 15, goes into bits 4..7 of slot+8; mask 65295 clears just
        // those four bits, so 9 becomes 144 ORed into the rest.
        c.V0 = c.S1 & 4096u;
        if (c.S2 != 0u || c.V0 != 0u) {
            c.A1 = memory.ReadU16(c.S0 + 50u);
            c.V0 = (uint)(c.A1 < 16u ? 1 : 0);
            if (c.V0 == 0u) {
                c.A1 = 15u;
            }
            c.V0 = 2148466688u;
            c.V0 = memory.ReadU32(c.V0 - 13884u);
            c.A0 = c.S3 << 1;
            c.A0 = c.A0 + c.V0;
            c.V0 = memory.ReadU16(c.A0 + 8u);
            c.V1 = c.A1 << 4;
            c.V0 = c.V0 & 65295u;
            c.V0 = c.V0 | c.V1;
            memory.WriteU16(c.A0 + 8u, (ushort)(c.V0));
        }
        // S1 bit 8192: S0+52, capped at 127, goes into bits 6..15 of slot+10 together with A2,
        // which defaults to 256.
        c.V0 = c.S1 & 8192u;
        if (c.S2 != 0u || c.V0 != 0u) {
            c.A1 = memory.ReadU16(c.S0 + 52u);
            c.V0 = (uint)(c.A1 < 128u ? 1 : 0);
            if (c.V0 == 0u) {
                c.A1 = 127u;
            }
            c.A2 = 256u;
            if (c.S2 == 0u) {
                c.V0 = c.S1 & 512u;
            }
            // When S1 bit 512 or S2 is set, the word at S0+40 picks A2: 5 gives 512, 7 gives 768,
            // 1 gives 0, and any other value keeps 256.
            if (c.S2 != 0u || c.V0 != 0u) {
                c.V1 = memory.ReadU32(c.S0 + 40u);
                c.V0 = 5u;
                if (c.V1 == c.V0) {
                    c.V0 = (uint)((int)c.V1 < 6 ? 1 : 0);
                    c.A2 = 512u;
                } else {
                    c.V0 = (uint)((int)c.V1 < 6 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.V0 = 1u;
                        c.V0 = 7u;
                        if (c.V1 == c.V0) {
                            c.A2 = 768u;
                        }
                    } else {
                        c.V0 = 1u;
                        if (c.V1 == c.V0) {
                            c.A2 = 0u;
                        }
                    }
                }
            }
            c.V0 = 2148466688u;
            c.V0 = memory.ReadU32(c.V0 - 13884u);
            c.A0 = c.S3 << 1;
            c.A0 = c.A0 + c.V0;
            c.V0 = memory.ReadU16(c.A0 + 10u);
            c.V1 = c.V0 & 63u;
            // A1 up to 127 ORed with A2 up to 768 stays below 1024, so the shift by 6 fits in 16
            // bits; 100|512 = 612 shifts to 39168 and is merged with the kept low 6 bits.
            c.V0 = c.A1 | c.A2;
            c.V0 = c.V0 << 6;
            c.V1 = c.V1 | c.V0;
            memory.WriteU16(c.A0 + 10u, (ushort)(c.V1));
        }
        // S1 bit 16384: S0+54, capped at 31, fills bits 0..5 of slot+10; mask 65472 clears those
        // bits first.
        c.V0 = c.S1 & 16384u;
        if (c.S2 != 0u || c.V0 != 0u) {
            c.A1 = memory.ReadU16(c.S0 + 54u);
            c.V0 = (uint)(c.A1 < 32u ? 1 : 0);
            if (c.V0 == 0u) {
                c.A1 = 31u;
            }
            c.A2 = 0u;
            if (c.S2 == 0u) {
                c.V0 = c.S1 & 1024u;
            }
            // Only a word of 7 at S0+44 adds 32, giving at most 31|32 = 63 in six bits; a value of
            // 3 takes its own branch but leaves A2 at 0, like any other value.
            if (c.S2 != 0u || c.V0 != 0u) {
                c.V1 = memory.ReadU32(c.S0 + 44u);
                c.V0 = 3u;
                if (c.V1 == c.V0) {
                    c.V0 = 7u;
                } else {
                    c.V0 = 7u;
                    if (c.V1 == c.V0) {
                        c.A2 = 32u;
                    }
                }
            }
            c.V0 = 2148466688u;
            c.V0 = memory.ReadU32(c.V0 - 13884u);
            c.A0 = c.S3 << 1;
            c.A0 = c.A0 + c.V0;
            c.V0 = memory.ReadU16(c.A0 + 10u);
            c.V1 = c.A1 | c.A2;
            c.V0 = c.V0 & 65472u;
            c.V0 = c.V0 | c.V1;
            memory.WriteU16(c.A0 + 10u, (ushort)(c.V0));
        }
        // S1 bit 32768: S0+56, capped at 15, replaces bits 0..3 of slot+8 through mask 65520.
        c.V0 = c.S1 & 32768u;
        if (c.S2 != 0u || c.V0 != 0u) {
            c.A1 = memory.ReadU16(c.S0 + 56u);
            c.V0 = (uint)(c.A1 < 16u ? 1 : 0);
            if (c.V0 == 0u) {
                c.A1 = 15u;
            }
            c.V0 = 2148466688u;
            c.V0 = memory.ReadU32(c.V0 - 13884u);
            c.V1 = c.S3 << 1;
            c.V1 = c.V1 + c.V0;
            c.V0 = memory.ReadU16(c.V1 + 8u);
            c.V0 = c.V0 & 65520u;
            c.V0 = c.V0 | c.A1;
            memory.WriteU16(c.V1 + 8u, (ushort)(c.V0));
        }
        // The count is compared as signed, so only values below 24 continue through func_800C24C0;
        // from 24 on the wind-down below runs.
        c.S4 = c.S4 + 1u;
        c.V0 = (uint)((int)c.S4 < 24 ? 1 : 0);
        if (c.V0 != 0u) {
            c.S5 = c.S5 + 2u;
            func_800C24C0(c, m);
            return;
        }
        c.S5 = c.S5 + 2u;
        c.V0 = 1u;
        // Two stack words serve as counter (SP+16) and accumulator (SP+20); each of the two passes
        // polls interrupts and multiplies the accumulator by 13 through shifts and adds, 1 to 13
        // to 169.
        memory.WriteU32(c.SP + 20u, c.V0);
        memory.WriteU32(c.SP + 16u, 0u);
        while (true) {
            c.V0 = memory.ReadU32(c.SP + 16u);
            c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V1 = memory.ReadU32(c.SP + 20u);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            memory.WriteU32(c.SP + 20u, c.V0);
            c.V0 = memory.ReadU32(c.SP + 16u);
            c.V0 = c.V0 + 1u;
            memory.WriteU32(c.SP + 16u, c.V0);
        }
        // Registers are reloaded from SP+24 through SP+48 before the 56-byte frame is released, so
        // SP must still point at that frame when this code is reached.
        c.RA = memory.ReadU32(c.SP + 48u);
        c.S5 = memory.ReadU32(c.SP + 44u);
        c.S4 = memory.ReadU32(c.SP + 40u);
        c.S3 = memory.ReadU32(c.SP + 36u);
        c.S2 = memory.ReadU32(c.SP + 32u);
        c.S1 = memory.ReadU32(c.SP + 28u);
        c.S0 = memory.ReadU32(c.SP + 24u);
        c.SP = c.SP + 56u;
    }

    /// <summary>
    /// Runs the same steps as func_800C25F4 but leaves A0 as passed in: with A0 zero the S0+8 clamp
    /// is skipped and slot+0 receives A1 exactly as given.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800C25F8(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        if (c.A0 != 0u) {
            c.V1 = (uint)(short)(memory.ReadU16(c.S0 + 8u));
            c.V0 = (uint)((int)c.V1 < 128 ? 1 : 0);
            if (c.V0 == 0u) {
                c.A1 = 127u;
            } else if ((int)c.V1 < 0) {
                c.A1 = 0u;
            }
        }
        c.V0 = 2148466688u;
        c.V0 = memory.ReadU32(c.V0 - 13884u);
        c.V1 = c.S3 << 1;
        c.V1 = c.V1 + c.V0;
        c.V0 = c.A1 | c.A0;
        memory.WriteU16(c.V1, (ushort)(c.V0));
        c.V0 = c.S1 & 2u;
        if (c.S2 != 0u || c.V0 != 0u) {
            c.V0 = memory.ReadU16(c.S0 + 10u);
            c.A0 = 0u;
            c.A1 = c.V0 & 32767u;
            if (c.S2 == 0u) {
                c.V0 = c.S1 & 8u;
            }
            if (c.S2 != 0u || c.V0 != 0u) {
                // An S0+14 field of 1..7 maps to index 0..6; anything else leaves A0 at 0, so no
                // pattern is merged into slot+2.
                c.V0 = memory.ReadU16(c.S0 + 14u);
                c.V0 = c.V0 - 1u;
                c.V0 = c.V0 << 16;
                c.V1 = (uint)((int)c.V0 >> 16);
                c.V0 = (uint)(c.V1 < 7u ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V0 = c.V1 << 2;
                } else {
                    c.V0 = c.V1 << 2;
                    c.At = 2148270080u;
                    c.At = c.At + c.V0;
                    c.V0 = memory.ReadU32(c.At + 31792u);
                    switch (c.V0) {
                        case 2148279972u:
                            c.A0 = 32768u;
                            break;
                        case 2148279980u:
                            c.A0 = 36864u;
                            break;
                        case 2148279988u:
                            c.A0 = 40960u;
                            break;
                        case 2148279996u:
                            c.A0 = 45056u;
                            break;
                        case 2148280004u:
                            c.A0 = 49152u;
                            break;
                        case 2148280012u:
                            c.A0 = 53248u;
                            break;
                        case 2148280020u:
                            c.A0 = 57344u;
                            break;
                        default:
                            // Unmatched table words end this method early after Dispatcher.Call,
                            // so the later sections and the S4 count are skipped.
                            Dispatcher.Call(c, m, c.V0);
                            return;
                    }
                }
            }
            if (c.A0 != 0u) {
                c.V1 = (uint)(short)(memory.ReadU16(c.S0 + 10u));
                c.V0 = (uint)((int)c.V1 < 128 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.A1 = 127u;
                } else if ((int)c.V1 < 0) {
                    c.A1 = 0u;
                }
            }
            c.V0 = 2148466688u;
            c.V0 = memory.ReadU32(c.V0 - 13884u);
            c.V1 = c.S3 << 1;
            c.V1 = c.V1 + c.V0;
            c.V0 = c.A1 | c.A0;
            memory.WriteU16(c.V1 + 2u, (ushort)(c.V0));
        }
        c.V0 = c.S1 & 128u;
        if (c.S2 != 0u || c.V0 != 0u) {
            c.A1 = memory.ReadU32(c.S0 + 28u);
            c.A0 = c.S3 | 3u;
            c.RA = 0x800C273C;
            func_800BC41C(c, m);
        }
        if (c.S2 != 0u) {
            c.V0 = 65536u;
        } else {
            c.V0 = 65536u;
            c.V0 = c.S1 & c.V0;
        }
        if (c.S2 != 0u || c.V0 != 0u) {
            c.A1 = memory.ReadU32(c.S0 + 32u);
            c.A0 = c.S3 | 7u;
            c.RA = 0x800C275C;
            func_800BC41C(c, m);
        }
        // As in func_800C25F4, the flag is taken before S3*2 reuses V0.
        c.V0 = c.S1 & 131072u;
        bool applyLow = c.S2 != 0u || c.V0 != 0u;
        c.V0 = c.S3 << 1;
        if (applyLow) {
            c.V1 = 2148466688u;
            c.V1 = memory.ReadU32(c.V1 - 13884u);
            c.A0 = memory.ReadU16(c.S0 + 58u);
            c.V0 = c.V0 + c.V1;
            memory.WriteU16(c.V0 + 8u, (ushort)(c.A0));
        }
        c.V0 = c.S1 & 262144u;
        bool applyHigh = c.S2 != 0u || c.V0 != 0u;
        c.V0 = c.S3 << 1;
        if (applyHigh) {
            c.V1 = 2148466688u;
            c.V1 = memory.ReadU32(c.V1 - 13884u);
            c.A0 = memory.ReadU16(c.S0 + 60u);
            c.V0 = c.V0 + c.V1;
            memory.WriteU16(c.V0 + 10u, (ushort)(c.A0));
        }
        c.V0 = c.S1 & 2048u;
        if (c.S2 != 0u || c.V0 != 0u) {
            c.A1 = memory.ReadU16(c.S0 + 48u);
            c.V0 = (uint)(c.A1 < 128u ? 1 : 0);
            if (c.V0 == 0u) {
                c.A1 = 127u;
            }
            c.A2 = 0u;
            if (c.S2 == 0u) {
                c.V0 = c.S1 & 256u;
            }
            // The 128 in bits 8..15 of slot+8 needs S1 bit 256 or S2, and the word at S0+36 being
            // 5.
            if (c.S2 != 0u || c.V0 != 0u) {
                c.V1 = memory.ReadU32(c.S0 + 36u);
                c.V0 = 5u;
                if (c.V1 == c.V0) {
                    c.A2 = 128u;
                }
            }
            c.V0 = 2148466688u;
            c.V0 = memory.ReadU32(c.V0 - 13884u);
            c.A0 = c.S3 << 1;
            c.A0 = c.A0 + c.V0;
            c.V0 = memory.ReadU16(c.A0 + 8u);
            c.V1 = c.V0 & 255u;
            c.V0 = c.A1 | c.A2;
            c.V0 = c.V0 << 8;
            c.V1 = c.V1 | c.V0;
            memory.WriteU16(c.A0 + 8u, (ushort)(c.V1));
        }
        c.V0 = c.S1 & 4096u;
        if (c.S2 != 0u || c.V0 != 0u) {
            c.A1 = memory.ReadU16(c.S0 + 50u);
            c.V0 = (uint)(c.A1 < 16u ? 1 : 0);
            if (c.V0 == 0u) {
                c.A1 = 15u;
            }
            c.V0 = 2148466688u;
            c.V0 = memory.ReadU32(c.V0 - 13884u);
            c.A0 = c.S3 << 1;
            c.A0 = c.A0 + c.V0;
            c.V0 = memory.ReadU16(c.A0 + 8u);
            c.V1 = c.A1 << 4;
            c.V0 = c.V0 & 65295u;
            c.V0 = c.V0 | c.V1;
            memory.WriteU16(c.A0 + 8u, (ushort)(c.V0));
        }
        c.V0 = c.S1 & 8192u;
        if (c.S2 != 0u || c.V0 != 0u) {
            c.A1 = memory.ReadU16(c.S0 + 52u);
            c.V0 = (uint)(c.A1 < 128u ? 1 : 0);
            if (c.V0 == 0u) {
                c.A1 = 127u;
            }
            c.A2 = 256u;
            if (c.S2 == 0u) {
                c.V0 = c.S1 & 512u;
            }
            // With S0+40 at 5, 7 or 1, A2 becomes 512, 768 or 0; other values keep 256, so 2 still
            // ORs 256 in before the shift by 6.
            if (c.S2 != 0u || c.V0 != 0u) {
                c.V1 = memory.ReadU32(c.S0 + 40u);
                c.V0 = 5u;
                if (c.V1 == c.V0) {
                    c.V0 = (uint)((int)c.V1 < 6 ? 1 : 0);
                    c.A2 = 512u;
                } else {
                    c.V0 = (uint)((int)c.V1 < 6 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.V0 = 1u;
                        c.V0 = 7u;
                        if (c.V1 == c.V0) {
                            c.A2 = 768u;
                        }
                    } else {
                        c.V0 = 1u;
                        if (c.V1 == c.V0) {
                            c.A2 = 0u;
                        }
                    }
                }
            }
            c.V0 = 2148466688u;
            c.V0 = memory.ReadU32(c.V0 - 13884u);
            c.A0 = c.S3 << 1;
            c.A0 = c.A0 + c.V0;
            c.V0 = memory.ReadU16(c.A0 + 10u);
            c.V1 = c.V0 & 63u;
            c.V0 = c.A1 | c.A2;
            c.V0 = c.V0 << 6;
            c.V1 = c.V1 | c.V0;
            memory.WriteU16(c.A0 + 10u, (ushort)(c.V1));
        }
        c.V0 = c.S1 & 16384u;
        if (c.S2 != 0u || c.V0 != 0u) {
            c.A1 = memory.ReadU16(c.S0 + 54u);
            c.V0 = (uint)(c.A1 < 32u ? 1 : 0);
            if (c.V0 == 0u) {
                c.A1 = 31u;
            }
            c.A2 = 0u;
            if (c.S2 == 0u) {
                c.V0 = c.S1 & 1024u;
            }
            if (c.S2 != 0u || c.V0 != 0u) {
                c.V1 = memory.ReadU32(c.S0 + 44u);
                c.V0 = 3u;
                if (c.V1 == c.V0) {
                    c.V0 = 7u;
                } else {
                    c.V0 = 7u;
                    if (c.V1 == c.V0) {
                        c.A2 = 32u;
                    }
                }
            }
            c.V0 = 2148466688u;
            c.V0 = memory.ReadU32(c.V0 - 13884u);
            c.A0 = c.S3 << 1;
            c.A0 = c.A0 + c.V0;
            c.V0 = memory.ReadU16(c.A0 + 10u);
            c.V1 = c.A1 | c.A2;
            c.V0 = c.V0 & 65472u;
            c.V0 = c.V0 | c.V1;
            memory.WriteU16(c.A0 + 10u, (ushort)(c.V0));
        }
        c.V0 = c.S1 & 32768u;
        if (c.S2 != 0u || c.V0 != 0u) {
            c.A1 = memory.ReadU16(c.S0 + 56u);
            c.V0 = (uint)(c.A1 < 16u ? 1 : 0);
            if (c.V0 == 0u) {
                c.A1 = 15u;
            }
            c.V0 = 2148466688u;
            c.V0 = memory.ReadU32(c.V0 - 13884u);
            c.V1 = c.S3 << 1;
            c.V1 = c.V1 + c.V0;
            c.V0 = memory.ReadU16(c.V1 + 8u);
            c.V0 = c.V0 & 65520u;
            c.V0 = c.V0 | c.A1;
            memory.WriteU16(c.V1 + 8u, (ushort)(c.V0));
        }
        // While S4 stays below 24 the work continues through func_800C24C0; only when it reaches
        // 24 does control fall through to the wind-down.
        c.S4 = c.S4 + 1u;
        c.V0 = (uint)((int)c.S4 < 24 ? 1 : 0);
        if (c.V0 != 0u) {
            c.S5 = c.S5 + 2u;
            func_800C24C0(c, m);
            return;
        }
        c.S5 = c.S5 + 2u;
        c.V0 = 1u;
        memory.WriteU32(c.SP + 20u, c.V0);
        memory.WriteU32(c.SP + 16u, 0u);
        // The loop runs exactly twice, reading the counter back from the stack each time, so the
        // accumulator ends at 169.
        while (true) {
            c.V0 = memory.ReadU32(c.SP + 16u);
            c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V1 = memory.ReadU32(c.SP + 20u);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            memory.WriteU32(c.SP + 20u, c.V0);
            c.V0 = memory.ReadU32(c.SP + 16u);
            c.V0 = c.V0 + 1u;
            memory.WriteU32(c.SP + 16u, c.V0);
        }
        // Saved registers come back from SP+24 through SP+48, then SP moves past the 56-byte
        // frame.
        c.RA = memory.ReadU32(c.SP + 48u);
        c.S5 = memory.ReadU32(c.SP + 44u);
        c.S4 = memory.ReadU32(c.SP + 40u);
        c.S3 = memory.ReadU32(c.SP + 36u);
        c.S2 = memory.ReadU32(c.SP + 32u);
        c.S1 = memory.ReadU32(c.SP + 28u);
        c.S0 = memory.ReadU32(c.SP + 24u);
        c.SP = c.SP + 56u;
    }
}
