/*
 * Applies one settings request to up to 24 per-index records, choosing the fields to write from
 * the request's flags word. The request pointer arrives in A0, and every request field is read at
 * a fixed offset from it. The word at offset 0 is a mask, and index i is handled only when bit i
 * of that mask is set. A flags word of zero applies every field. Otherwise each flag bit gates one
 * field. The fields go either into a 16-byte record at i*16 from the pointer stored at 0x800EC9C4,
 * into a 16-bit slot in a table at 0x800ECA60, or into calls to func_800C4318 and func_800BC41C.
 */
using System;
using System.Runtime.CompilerServices;
using global::ZalriVel.Runtime;
using global::ZalriVel.Runtime.Context;
using global::ZalriVel.Runtime.Dispatch;
using global::ZalriVel.Runtime.Memory;
namespace Recompiled;
public static unsafe partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800C2488(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // Opens a 0x38-byte frame and saves RA and S0–S5 into it. The epilogue reloads them from
        // the same slots, so the caller gets its values back.
        c.SP -= 0x38;
        mem.WriteU32(c.SP + 0x18, c.S0);
        c.S0 = c.A0;
        mem.WriteU32(c.SP + 0x28, c.S4);
        // S4 is the index counter, running from 0 to 23.
        c.S4 = 0;
        mem.WriteU32(c.SP + 0x30, c.RA);
        mem.WriteU32(c.SP + 0x2C, c.S5);
        mem.WriteU32(c.SP + 0x24, c.S3);
        mem.WriteU32(c.SP + 0x20, c.S2);
        mem.WriteU32(c.SP + 0x1C, c.S1);
        // S1 is the flags word from offset 4. Each bit in it gates one field in the loop below.
        c.S1 = mem.ReadU32(c.S0 + 4);
        // S5 starts at 0x800F0000 - 0x35A0 = 0x800ECA60. It moves 2 bytes per pass, so it always
        // addresses the 16-bit slot for the current index.
        c.S5 = 0x800F0000;
        c.S5 -= 0x35A0;
        // S2 is 1 when the flags word is zero. In that case every gated block runs, whatever the
        // individual bits say.
        c.S2 = c.S1 < 1 ? 1u : 0;
        while (true) {
            // Interrupts are polled once per index, before the mask test.
            Interrupts.Poll(c, m);
            c.V0 = 1;
            c.V1 = mem.ReadU32(c.S0);
            // Tests bit i of the mask word. For example, i = 5 tests 0x20, and a clear bit skips
            // straight to the next index.
            c.V0 = c.V0 << (int)(c.S4 & 0x1F);
            c.V1 = c.V1 & c.V0;
            if (c.V1 != 0) {
                if (c.S2 != 0) {
                    // S3 = i*8. Record addresses use S3<<1 = i*16, and the two func_800BC41C calls
                    // use S3|3 and S3|7 as their first argument.
                    c.S3 = c.S4 << 3;
                } else {
                    c.S3 = c.S4 << 3;
                    c.V0 = c.S1 & 0x10;
                    if (c.V0 == 0) goto skip_0;
                }
                c.V0 = c.S4 << 4;
                c.V1 = 0x800F0000;
                // The record base is read from the pointer at 0x800F0000 - 0x363C each time it is
                // needed, and then offset by i*16.
                c.V1 = mem.ReadU32(c.V1 - 0x363C);
                c.A0 = mem.ReadU16(c.S0 + 0x14);
                c.V0 = c.V0 + c.V1;
                mem.WriteU16(c.V0 + 0x04, (ushort)(c.A0));
skip_0:;
                // Flag 0x40 writes the index's table slot before flag 0x20 reads it. When both are
                // set, the call below sees the new value.
                if (c.S2 != 0) {
                    c.V0 = c.S1 & 0x40;
                } else {
                    c.V0 = c.S1 & 0x40;
                    if (c.V0 == 0) goto skip_1;
                }
                c.V0 = mem.ReadU16(c.S0 + 0x18);
                mem.WriteU16(c.S5 + 0x00, (ushort)(c.V0));
skip_1:;
                if (c.S2 != 0) {
                    c.V0 = c.S1 & 0x20;
                } else {
                    c.V0 = c.S1 & 0x20;
                    if (c.V0 == 0) goto skip_2;
                }
                // Splits the table slot and the halfword at offset 0x16 into high and low bytes,
                // passed in A0–A3. For example, 0x1234 gives A0 = 0x12 and A1 = 0x34.
                c.A1 = mem.ReadU16(c.S5 + 0x00);
                c.A3 = mem.ReadU16(c.S0 + 0x16);
                c.A0 = c.A1 >> 8;
                c.A1 = c.A1 & 0xFF;
                c.A2 = c.A3 >> 8;
                c.A3 = c.A3 & 0xFF;
                c.RA = 0x800C254C;
                func_800C4318(c, m);
                c.A0 = 0x800F0000;
                c.A0 = mem.ReadU32(c.A0 - 0x363C);
                c.V1 = c.S3 << 1;
                c.V1 = c.V1 + c.A0;
                // The V0 result of func_800C4318 goes to record+4. This replaces anything flag
                // 0x10 wrote there on the same pass.
                mem.WriteU16(c.V1 + 0x04, (ushort)(c.V0));
skip_2:;
                if (c.S2 != 0) {
                    c.V0 = c.S1 & 0x01;
                } else {
                    c.V0 = c.S1 & 0x01;
                    if (c.V0 == 0) goto skip_4;
                }
                // Flag 0x01 builds record+0 from the halfword at offset 8, first masked to 15
                // bits.
                c.V0 = mem.ReadU16(c.S0 + 0x08);
                c.A0 = 0;
                if (c.S2 != 0) {
                    c.A1 = c.V0 & 0x7FFF;
                } else {
                    c.A1 = c.V0 & 0x7FFF;
                    c.V0 = c.S1 & 0x04;
                    if (c.V0 == 0) goto skip_3;
                }
                // The mode halfword at offset 0xC is decremented and sign-extended. The unsigned
                // compare then accepts only modes 1–7, as indexes 0–6. Mode 0 becomes -1, fails
                // the test, and leaves no prefix.
                c.V0 = mem.ReadU16(c.S0 + 0x0C);
                c.V0 = c.V0 - 1;
                c.V0 = c.V0 << 16;
                c.V1 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V1 < 7 ? 1u : 0;
                if (c.V0 == 0) {
                    c.V0 = c.V1 << 2;
                } else {
                    c.V0 = c.V1 << 2;
                    c.At = 0x800C0000;
                    c.At = c.At + c.V0;
                    c.V0 = mem.ReadU32(c.At + 0x7C10);
                    // The jump-table word at 0x800C7C10 + 4*index selects one of seven prefixes,
                    // from 0x8000 to 0xE000 in steps of 0x1000. Any other word hands control to
                    // the dispatcher, and this function returns at once.
                    switch (c.V0) {
                    case 0x800C25C4: c.A0 = 0x8000; break;
                    case 0x800C25CC: c.A0 = 0x9000; break;
                    case 0x800C25D4: c.A0 = 0xA000; break;
                    case 0x800C25DC: c.A0 = 0xB000; break;
                    case 0x800C25E4: c.A0 = 0xC000; break;
                    case 0x800C25EC: c.A0 = 0xD000; break;
                    case 0x800C25F4: c.A0 = 0xE000; break;
                    default: Dispatcher.Call(c, m, c.V0); return;
                    }
                }
skip_3:;
                // When a prefix was chosen, the value is re-read signed and clamped to 0..0x7F.
                // For example, 200 becomes 0x7F and 0xFFFD (-3) becomes 0. Without a prefix, the
                // 15-bit value is written as it is.
                if (c.A0 != 0) {
                    c.V1 = (uint)(short)mem.ReadU16(c.S0 + 0x08);
                    c.V0 = (int)c.V1 < 0x80 ? 1u : 0u;
                    if (c.V0 == 0) {
                        c.A1 = 0x7F;
                    } else if ((int)c.V1 < 0) {
                        c.A1 = 0;
                    }
                }
                c.V0 = 0x800F0000;
                c.V0 = mem.ReadU32(c.V0 - 0x363C);
                c.V1 = c.S3 << 1;
                c.V1 = c.V1 + c.V0;
                c.V0 = c.A1 | c.A0;
                // The record halfword holds the prefix in its top bits and the value below it.
                mem.WriteU16(c.V1 + 0x00, (ushort)(c.V0));
skip_4:;
                // Flag 0x02 repeats the flag 0x01 path for a second value. It reads offset 0xA,
                // uses the mode at 0xE gated by 0x08, uses the table at 0x800C7C30, and writes
                // record+2.
                if (c.S2 != 0) {
                    c.V0 = c.S1 & 0x02;
                } else {
                    c.V0 = c.S1 & 0x02;
                    if (c.V0 == 0) goto skip_6;
                }
                c.V0 = mem.ReadU16(c.S0 + 0x0A);
                c.A0 = 0;
                if (c.S2 != 0) {
                    c.A1 = c.V0 & 0x7FFF;
                } else {
                    c.A1 = c.V0 & 0x7FFF;
                    c.V0 = c.S1 & 0x08;
                    if (c.V0 == 0) goto skip_5;
                }
                c.V0 = mem.ReadU16(c.S0 + 0x0E);
                c.V0 = c.V0 - 1;
                c.V0 = c.V0 << 16;
                c.V1 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V1 < 7 ? 1u : 0;
                if (c.V0 == 0) {
                    c.V0 = c.V1 << 2;
                } else {
                    c.V0 = c.V1 << 2;
                    c.At = 0x800C0000;
                    c.At = c.At + c.V0;
                    c.V0 = mem.ReadU32(c.At + 0x7C30);
                    switch (c.V0) {
                    case 0x800C26A4: c.A0 = 0x8000; break;
                    case 0x800C26AC: c.A0 = 0x9000; break;
                    case 0x800C26B4: c.A0 = 0xA000; break;
                    case 0x800C26BC: c.A0 = 0xB000; break;
                    case 0x800C26C4: c.A0 = 0xC000; break;
                    case 0x800C26CC: c.A0 = 0xD000; break;
                    case 0x800C26D4: c.A0 = 0xE000; break;
                    default: Dispatcher.Call(c, m, c.V0); return;
                    }
                }
skip_5:;
                if (c.A0 != 0) {
                    c.V1 = (uint)(short)mem.ReadU16(c.S0 + 0x0A);
                    c.V0 = (int)c.V1 < 0x80 ? 1u : 0u;
                    if (c.V0 == 0) {
                        c.A1 = 0x7F;
                    } else if ((int)c.V1 < 0) {
                        c.A1 = 0;
                    }
                }
                c.V0 = 0x800F0000;
                c.V0 = mem.ReadU32(c.V0 - 0x363C);
                c.V1 = c.S3 << 1;
                c.V1 = c.V1 + c.V0;
                c.V0 = c.A1 | c.A0;
                mem.WriteU16(c.V1 + 0x02, (ushort)(c.V0));
skip_6:;
                if (c.S2 != 0) {
                    c.V0 = c.S1 & 0x80;
                } else {
                    c.V0 = c.S1 & 0x80;
                    if (c.V0 == 0) goto skip_7;
                }
                // Flag 0x80 passes the word at offset 0x1C with id i*8|3. For example, i = 2 gives
                // 0x13.
                c.A1 = mem.ReadU32(c.S0 + 0x1C);
                c.A0 = c.S3 | 3;
                c.RA = 0x800C273C;
                func_800BC41C(c, m);
skip_7:;
                if (c.S2 != 0) {
                    c.V0 = 0x10000;
                } else {
                    c.V0 = 0x10000;
                    c.V0 = c.S1 & c.V0;
                    if (c.V0 == 0) goto skip_8;
                }
                // Flag 0x10000 does the same with the word at offset 0x20 and id i*8|7.
                c.A1 = mem.ReadU32(c.S0 + 0x20);
                c.A0 = c.S3 | 7;
                c.RA = 0x800C275C;
                func_800BC41C(c, m);
skip_8:;
                // Flag 0x20000 writes the whole halfword at 0x3A to record+8. The later flags
                // 0x800, 0x1000 and 0x8000 then overwrite bit fields inside it.
                if (c.S2 != 0) {
                    c.V0 = c.S3 << 1;
                } else {
                    c.V0 = c.S3 << 1;
                    c.V0 = 0x20000;
                    c.V0 = c.S1 & c.V0;
                    if (c.V0 == 0) {
                        c.V0 = c.S3 << 1;
                        goto skip_9;
                    }
                    c.V0 = c.S3 << 1;
                }
                c.V1 = 0x800F0000;
                c.V1 = mem.ReadU32(c.V1 - 0x363C);
                c.A0 = mem.ReadU16(c.S0 + 0x3A);
                c.V0 = c.V0 + c.V1;
                mem.WriteU16(c.V0 + 0x08, (ushort)(c.A0));
skip_9:;
                // Flag 0x40000 writes the whole halfword at 0x3C to record+0xA, before flags
                // 0x2000 and 0x4000 patch its bit fields.
                if (c.S2 != 0) {
                    c.V0 = c.S3 << 1;
                } else {
                    c.V0 = c.S3 << 1;
                    c.V0 = 0x40000;
                    c.V0 = c.S1 & c.V0;
                    if (c.V0 == 0) {
                        c.V0 = c.S3 << 1;
                        goto skip_10;
                    }
                    c.V0 = c.S3 << 1;
                }
                c.V1 = 0x800F0000;
                c.V1 = mem.ReadU32(c.V1 - 0x363C);
                c.A0 = mem.ReadU16(c.S0 + 0x3C);
                c.V0 = c.V0 + c.V1;
                mem.WriteU16(c.V0 + 0x0A, (ushort)(c.A0));
skip_10:;
                if (c.S2 != 0) {
                    c.V0 = c.S1 & 0x800;
                } else {
                    c.V0 = c.S1 & 0x800;
                    if (c.V0 == 0) goto skip_12;
                }
                // Flag 0x800 fills the high byte of record+8. The halfword at 0x30 is clamped to
                // 0x7F, and bit 7 is added when flag 0x100 is enabled and the word at 0x24 equals
                // 5. For example, 0x90 with mode 5 gives 0xFF.
                c.A1 = mem.ReadU16(c.S0 + 0x30);
                c.V0 = c.A1 < 0x80 ? 1u : 0;
                if (c.V0 == 0) {
                    c.A1 = 0x7F;
                }
                if (c.S2 != 0) {
                    c.A2 = 0;
                } else {
                    c.A2 = 0;
                    c.V0 = c.S1 & 0x100;
                    if (c.V0 == 0) goto skip_11;
                }
                c.V1 = mem.ReadU32(c.S0 + 0x24);
                c.V0 = 5;
                if (c.V1 == c.V0) {
                    c.A2 = 0x80;
                }
skip_11:;
                c.V0 = 0x800F0000;
                c.V0 = mem.ReadU32(c.V0 - 0x363C);
                c.A0 = c.S3 << 1;
                c.A0 = c.A0 + c.V0;
                c.V0 = mem.ReadU16(c.A0 + 0x08);
                // Keeps the low byte of record+8 and replaces only the high byte.
                c.V1 = c.V0 & 0xFF;
                c.V0 = c.A1 | c.A2;
                c.V0 = c.V0 << 8;
                c.V1 = c.V1 | c.V0;
                mem.WriteU16(c.A0 + 0x08, (ushort)(c.V1));
skip_12:;
                if (c.S2 != 0) {
                    c.V0 = c.S1 & 0x1000;
                } else {
                    c.V0 = c.S1 & 0x1000;
                    if (c.V0 == 0) goto skip_13;
                }
                // Flag 0x1000 puts the halfword at 0x32, clamped to 0xF, into bits 4–7 of
                // record+8. The other bits are left as they were.
                c.A1 = mem.ReadU16(c.S0 + 0x32);
                c.V0 = c.A1 < 0x10 ? 1u : 0;
                if (c.V0 == 0) {
                    c.A1 = 0xF;
                }
                c.V0 = 0x800F0000;
                c.V0 = mem.ReadU32(c.V0 - 0x363C);
                c.A0 = c.S3 << 1;
                c.A0 = c.A0 + c.V0;
                c.V0 = mem.ReadU16(c.A0 + 0x08);
                c.V1 = c.A1 << 4;
                c.V0 = c.V0 & 0xFF0F;
                c.V0 = c.V0 | c.V1;
                mem.WriteU16(c.A0 + 0x08, (ushort)(c.V0));
skip_13:;
                if (c.S2 != 0) {
                    c.V0 = c.S1 & 0x2000;
                } else {
                    c.V0 = c.S1 & 0x2000;
                    if (c.V0 == 0) goto skip_17;
                }
                // Flag 0x2000 fills bits 6–15 of record+0xA. The lower part is the halfword at
                // 0x34 clamped to 0x7F, and a two-bit mode is set in A2 above it.
                c.A1 = mem.ReadU16(c.S0 + 0x34);
                c.V0 = c.A1 < 0x80 ? 1u : 0;
                if (c.V0 == 0) {
                    c.A1 = 0x7F;
                }
                if (c.S2 != 0) {
                    c.A2 = 0x100;
                } else {
                    c.A2 = 0x100;
                    c.V0 = c.S1 & 0x200;
                    if (c.V0 == 0) goto skip_16;
                }
                // Maps the word at 0x28 to a mode: 1 gives 0, 5 gives 0x200, 7 gives 0x300, and
                // any other value keeps 0x100. The mapping applies only when flag 0x200 is
                // enabled.
                c.V1 = mem.ReadU32(c.S0 + 0x28);
                c.V0 = 5;
                if (c.V1 == c.V0) {
                    c.V0 = (int)c.V1 < 6 ? 1u : 0u;
                } else {
                    c.V0 = (int)c.V1 < 6 ? 1u : 0u;
                    if (c.V0 == 0) {
                        c.V0 = 1;
                    } else {
                        c.V0 = 1;
                        if (c.V1 != c.V0) goto skip_16;
                        goto skip_14;
                    }
                    c.V0 = 7;
                    if (c.V1 != c.V0) goto skip_16;
                    goto skip_15;
skip_14:;
                    c.A2 = 0;
                    goto skip_16;
                }
                c.A2 = 0x200;
                goto skip_16;
skip_15:;
                c.A2 = 0x300;
skip_16:;
                c.V0 = 0x800F0000;
                c.V0 = mem.ReadU32(c.V0 - 0x363C);
                c.A0 = c.S3 << 1;
                c.A0 = c.A0 + c.V0;
                c.V0 = mem.ReadU16(c.A0 + 0x0A);
                // Keeps the low 6 bits and shifts the new field above them. For example, value
                // 0x40 with mode 0x200 gives 0x240<<6 = 0x9000.
                c.V1 = c.V0 & 0x3F;
                c.V0 = c.A1 | c.A2;
                c.V0 = c.V0 << 6;
                c.V1 = c.V1 | c.V0;
                mem.WriteU16(c.A0 + 0x0A, (ushort)(c.V1));
skip_17:;
                if (c.S2 != 0) {
                    c.V0 = c.S1 & 0x4000;
                } else {
                    c.V0 = c.S1 & 0x4000;
                    if (c.V0 == 0) goto skip_19;
                }
                // Flag 0x4000 fills the low 6 bits of record+0xA. The halfword at 0x36 is clamped
                // to 0x1F, and 0x20 is added when flag 0x400 is enabled and the word at 0x2C is 7.
                // A value of 3 leaves the bit clear, as any other value does.
                c.A1 = mem.ReadU16(c.S0 + 0x36);
                c.V0 = c.A1 < 0x20 ? 1u : 0;
                if (c.V0 == 0) {
                    c.A1 = 0x1F;
                }
                if (c.S2 != 0) {
                    c.A2 = 0;
                } else {
                    c.A2 = 0;
                    c.V0 = c.S1 & 0x400;
                    if (c.V0 == 0) goto skip_18;
                }
                c.V1 = mem.ReadU32(c.S0 + 0x2C);
                c.V0 = 3;
                if (c.V1 == c.V0) {
                    c.V0 = 7;
                } else {
                    c.V0 = 7;
                    if (c.V1 == c.V0) {
                        c.A2 = 0x20;
                    }
                }
skip_18:;
                c.V0 = 0x800F0000;
                c.V0 = mem.ReadU32(c.V0 - 0x363C);
                c.A0 = c.S3 << 1;
                c.A0 = c.A0 + c.V0;
                c.V0 = mem.ReadU16(c.A0 + 0x0A);
                c.V1 = c.A1 | c.A2;
                // Masking with 0xFFC0 keeps the field written by flag 0x2000 intact.
                c.V0 = c.V0 & 0xFFC0;
                c.V0 = c.V0 | c.V1;
                mem.WriteU16(c.A0 + 0x0A, (ushort)(c.V0));
skip_19:;
                if (c.S2 != 0) {
                    c.V0 = c.S1 & 0x8000;
                } else {
                    c.V0 = c.S1 & 0x8000;
                    if (c.V0 == 0) goto skip_20;
                }
                // Flag 0x8000 puts the halfword at 0x38, clamped to 0xF, into the low 4 bits of
                // record+8.
                c.A1 = mem.ReadU16(c.S0 + 0x38);
                c.V0 = c.A1 < 0x10 ? 1u : 0;
                if (c.V0 == 0) {
                    c.A1 = 0xF;
                }
                c.V0 = 0x800F0000;
                c.V0 = mem.ReadU32(c.V0 - 0x363C);
                c.V1 = c.S3 << 1;
                c.V1 = c.V1 + c.V0;
                c.V0 = mem.ReadU16(c.V1 + 0x08);
                c.V0 = c.V0 & 0xFFF0;
                c.V0 = c.V0 | c.A1;
                mem.WriteU16(c.V1 + 0x08, (ushort)(c.V0));
            }
skip_20:;
            // The loop ends after index 23. S5 advances only when another pass follows.
            c.S4 = c.S4 + 1;
            c.V0 = (int)c.S4 < 0x18 ? 1u : 0u;
            if (c.V0 == 0) break;
            c.S5 = c.S5 + 2;
        }
        // Steps S5 once more after the loop ends.
        c.S5 = c.S5 + 2;
        c.V0 = 1;
        mem.WriteU32(c.SP + 0x14, c.V0);
        mem.WriteU32(c.SP + 0x10, 0);
        // Two passes multiply the stack word at 0x14 by 13, computed as ((v*3)<<2)+v. It goes 1 →
        // 13 → 169, and interrupts are polled on each pass.
        while (true) {
            c.V0 = mem.ReadU32(c.SP + 0x10);
            c.V0 = (int)c.V0 < 0x2 ? 1u : 0u;
            if (c.V0 == 0) break;
            Interrupts.Poll(c, m);
            c.V1 = mem.ReadU32(c.SP + 0x14);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.SP + 0x14, c.V0);
            c.V0 = mem.ReadU32(c.SP + 0x10);
            c.V0 = c.V0 + 1;
            mem.WriteU32(c.SP + 0x10, c.V0);
        }
        // Restores RA and S0–S5 from the slots written at entry and releases the frame.
        c.RA = mem.ReadU32(c.SP + 0x30);
        c.S5 = mem.ReadU32(c.SP + 0x2C);
        c.S4 = mem.ReadU32(c.SP + 0x28);
        c.S3 = mem.ReadU32(c.SP + 0x24);
        c.S2 = mem.ReadU32(c.SP + 0x20);
        c.S1 = mem.ReadU32(c.SP + 0x1C);
        c.S0 = mem.ReadU32(c.SP + 0x18);
        c.SP += 0x38;
    }

}
