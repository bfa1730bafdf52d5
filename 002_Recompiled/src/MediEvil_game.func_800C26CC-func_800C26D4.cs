/*
 * Copies one set of per-index settings from a source record into halfword fields of a table, then
 * either continues a 24-pass loop or ends it. The table's base pointer is read from a fixed global
 * word. S0 points at the source record, S3 selects the table slot at byte offset S3*2, S1 is a
 * bitmask choosing which settings to apply, and a nonzero S2 applies every setting regardless of
 * S1. Each setting is capped to its field width and merged into the halfword at slot+8 or slot+10
 * by read-modify-write masking; two settings go to func_800BC41C instead. S4 then counts the pass
 * and S5 steps by 2; below 24 passes, control goes back to func_800C24C0, otherwise a short
 * interrupt-polling pause runs and the saved registers and the 56-byte stack frame are restored.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {
    /// <summary>
    /// Runs as the body of a loop whose registers were set up beforehand. It reads S0 to S5, and it
    /// reads A1, which is overwritten here only when the signed halfword at S0+10 is 128 or more
    /// (giving 127) or negative (giving 0). The value written to slot+2 is A1 ORed with 0xD000.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800C26CC(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        // 53248 is 0xD000. Because it is nonzero, the capping block below always runs.
        c.A0 = 53248;
        if (c.A0 != 0) {
            // Sign extension turns raw halfwords of 0x8000 and up into negative values, so they
            // take the zero branch rather than the 127 branch. For example, 200 gives 127 and -5
            // gives 0.
            c.V1 = (uint)(short)memory.ReadU16(c.S0 + 10u);
            c.V0 = ((int)c.V1 < 128 ? 1U : 0U);
            if (c.V0 == 0) {
                c.A1 = 127;
            }
            else if ((int)c.V1 < 0) {
                c.A1 = 0;
            }

        }
        c.V0 = 2148466688;
        // The base pointer is reloaded from the global word before each write, so every slot
        // address below is base + S3*2.
        c.V0 = memory.ReadU32(c.V0 - 13884);
        c.V1 = c.S3 << 1;
        c.V1 = c.V1 + c.V0;
        c.V0 = c.A1 | c.A0;
        // Example: with A1 = 64, the halfword at slot+2 becomes 0xD000 | 0x40 = 0xD040.
        memory.WriteU16(c.V1 + 2, (ushort)c.V0);
        // Every section below uses the same gate: it runs when S2 is nonzero or its bit in S1 is
        // set, and otherwise jumps to the next section. Bit 0x80 passes the word at S0+28 to
        // func_800BC41C with A0 = S3|3.
        if (c.S2 != 0L) {
            c.V0 = c.S1 & 128;
        }
        else {
            c.V0 = c.S1 & 128;
            if (c.V0 == 0) {
                goto L_800C2758;
            }
        }
        c.A1 = memory.ReadU32(c.S0 + 28u);
        c.A0 = c.S3 | 3;
        // RA records the return point for func_800BC41C. Later sections read their inputs from S0
        // to S3 and from memory, not from the argument registers used for this call.
        c.RA = 0x800C273C;
        func_800BC41C(c, m);
    L_800C2758:
        if (c.S2 != 0L) {
            c.V0 = 65536;
        }
        else {
            c.V0 = 65536;
            c.V0 = c.S1 & c.V0;
            if (c.V0 == 0) {
                goto L_800C278C;
            }
        }
        // Bit 0x10000 makes the same call with the word at S0+32 and A0 = S3|7.
        c.A1 = memory.ReadU32(c.S0 + 32u);
        c.A0 = c.S3 | 7;
        c.RA = 0x800C275C;
        func_800BC41C(c, m);
    // Bit 0x20000 copies the raw halfword at S0+58 over all of slot+8. This happens before the
    // 0x800, 0x1000 and 0x8000 sections, which then overwrite parts of that halfword, so moving
    // this write later would change the result.
    L_800C278C:
        if (c.S2 != 0L) {
            c.V0 = c.S3 << 1;
        }
        else {
            c.V0 = c.S3 << 1;
            c.V0 = 131072;
            c.V0 = c.S1 & c.V0;
            if (c.V0 == 0) {
                c.V0 = c.S3 << 1;
                goto L_800C27C0;
            }

            c.V0 = c.S3 << 1;
        }
        c.V1 = 2148466688;
        c.V1 = memory.ReadU32(c.V1 - 13884);
        c.A0 = memory.ReadU16(c.S0 + 58u);
        c.V0 = c.V0 + c.V1;
        memory.WriteU16(c.V0 + 8, (ushort)c.A0);
    // Bit 0x40000 copies the raw halfword at S0+60 over all of slot+10, ahead of the 0x2000 and
    // 0x4000 field updates to the same halfword.
    L_800C27C0:
        if (c.S2 != 0L) {
            c.V0 = c.S3 << 1;
        }
        else {
            c.V0 = c.S3 << 1;
            c.V0 = 262144;
            c.V0 = c.S1 & c.V0;
            if (c.V0 == 0) {
                c.V0 = c.S3 << 1;
                goto L_800C27F4;
            }

            c.V0 = c.S3 << 1;
        }
        c.V1 = 2148466688;
        c.V1 = memory.ReadU32(c.V1 - 13884);
        c.A0 = memory.ReadU16(c.S0 + 60u);
        c.V0 = c.V0 + c.V1;
        memory.WriteU16(c.V0 + 10, (ushort)c.A0);
    // Bit 0x800 sets the high byte of slot+8. The value is the halfword at S0+48, capped at 127 by
    // an unsigned compare, ORed with 128 when bit 0x100 (or S2) is active and the word at S0+36
    // equals 5.
    L_800C27F4:
        if (c.S2 != 0L) {
            c.V0 = c.S1 & 2048;
        }
        else {
            c.V0 = c.S1 & 2048;
            if (c.V0 == 0) {
                goto L_800C2848;
            }
        }
        c.A1 = memory.ReadU16(c.S0 + 48u);
        c.V0 = (uint)(c.A1 < 128 ? 1 : 0);
        if (c.V0 == 0) {
            c.A1 = 127;
        }

        if (c.S2 != 0L) {
            c.A2 = 0;
        }
        else {
            c.A2 = 0;
            c.V0 = c.S1 & 256;
            if (c.V0 == 0) {
                goto L_800C281C;
            }
        }
        c.V1 = memory.ReadU32(c.S0 + 36u);
        c.V0 = 5;
        if (c.V1 == c.V0) {
            c.A2 = 128;
        }

    L_800C281C:
        c.V0 = 2148466688;
        c.V0 = memory.ReadU32(c.V0 - 13884);
        c.A0 = c.S3 << 1;
        c.A0 = c.A0 + c.V0;
        c.V0 = memory.ReadU16(c.A0 + 8);
        // Only the low byte of slot+8 is kept; the high byte is replaced entirely by A1|A2.
        c.V1 = c.V0 & 255;
        c.V0 = c.A1 | c.A2;
        c.V0 = c.V0 << 8;
        c.V1 = c.V1 | c.V0;
        // Example: with low byte 0x3A, A1 = 100 and A2 = 128, the halfword becomes (228 << 8) |
        // 0x3A = 0xE43A.
        memory.WriteU16(c.A0 + 8, (ushort)c.V1);
    // Bit 0x1000 writes bits 4 to 7 of slot+8 from the halfword at S0+50, capped at 15. Mask
    // 0xFF0F keeps the high byte and the low nibble.
    L_800C2848:
        if (c.S2 != 0L) {
            c.V0 = c.S1 & 4096;
        }
        else {
            c.V0 = c.S1 & 4096;
            if (c.V0 == 0) {
                goto L_800C2890;
            }
        }
        c.A1 = memory.ReadU16(c.S0 + 50u);
        c.V0 = (uint)(c.A1 < 16 ? 1 : 0);
        if (c.V0 == 0) {
            c.A1 = 15;
        }

        c.V0 = 2148466688;
        c.V0 = memory.ReadU32(c.V0 - 13884);
        c.A0 = c.S3 << 1;
        c.A0 = c.A0 + c.V0;
        c.V0 = memory.ReadU16(c.A0 + 8);
        // Example: a stored 20 is capped to 15, so 0xF0 is merged into the halfword.
        c.V1 = c.A1 << 4;
        c.V0 = c.V0 & 65295;
        c.V0 = c.V0 | c.V1;
        memory.WriteU16(c.A0 + 8, (ushort)c.V0);
    // Bit 0x2000 fills bits 6 to 15 of slot+10. The value is a 7-bit level from S0+52, capped at
    // 127, ORed with a 2-bit mode held in bits 8 and 9 of A2.
    L_800C2890:
        if (c.S2 != 0L) {
            c.V0 = c.S1 & 8192;
        }
        else {
            c.V0 = c.S1 & 8192;
            if (c.V0 == 0) {
                goto L_800C2990;
            }
        }
        c.A1 = memory.ReadU16(c.S0 + 52u);
        c.V0 = (uint)(c.A1 < 128 ? 1 : 0);
        if (c.V0 == 0) {
            c.A1 = 127;
        }

        // A2 defaults to 256. It stays 256 when bit 0x200 is clear and S2 is zero.
        if (c.S2 != 0L) {
            c.A2 = 256;
        }
        else {
            c.A2 = 256;
            c.V0 = c.S1 & 512;
            if (c.V0 == 0) {
                goto L_800C290C;
            }
        }
        // The word at S0+40 picks the mode: 1 gives 0, 5 gives 512, 7 gives 768, and any other
        // value keeps 256.
        c.V1 = memory.ReadU32(c.S0 + 40u);
        c.V0 = 5;
        if (c.V1 == c.V0) {
            c.V0 = (uint)((int)c.V1 < 6 ? 1U : 0U);
        }
        else {
            c.V0 = (uint)((int)c.V1 < 6 ? 1U : 0U);
            if (c.V0 == 0) {
                c.V0 = 1;
            }
            else {
                c.V0 = 1;
                // Only values below 6 reach this test, and of those only 1 clears A2.
                if (c.V1 != c.V0) {
                    goto L_800C290C;
                }

                goto L_800C2904;
            }

            // Values of 6 and above land here; only 7 selects 768, and the rest keep 256.
            c.V0 = 7;
            if (c.V1 != c.V0) {
                goto L_800C290C;
            }

            goto L_800C2908;
        L_800C2904:
            c.A2 = 0;
            goto L_800C290C;
        }

        // Reached only when the word at S0+40 was exactly 5.
        c.A2 = 512;
        goto L_800C290C;
    L_800C2908:
        c.A2 = 768;
    L_800C290C:
        c.V0 = 2148466688;
        c.V0 = memory.ReadU32(c.V0 - 13884);
        c.A0 = c.S3 << 1;
        c.A0 = c.A0 + c.V0;
        c.V0 = memory.ReadU16(c.A0 + 10);
        c.V1 = c.V0 & 63;
        c.V0 = c.A1 | c.A2;
        // Example: A1 = 127 and A2 = 768 give 895 << 6 = 0xDFC0, which still fits in 16 bits. Mask
        // 63 keeps the low 6 bits of slot+10 for the 0x4000 section.
        c.V0 = c.V0 << 6;
        c.V1 = c.V1 | c.V0;
        memory.WriteU16(c.A0 + 10, (ushort)c.V1);
    // Bit 0x4000 fills the low 6 bits of slot+10 from the halfword at S0+54, capped at 31. It adds
    // 32 when bit 0x400 (or S2) is active and the word at S0+44 is 7; a value of 3, like every
    // other value, leaves A2 at 0.
    L_800C2990:
        if (c.S2 != 0L) {
            c.V0 = c.S1 & 16384;
        }
        else {
            c.V0 = c.S1 & 16384;
            if (c.V0 == 0) {
                goto L_800C2A0C;
            }
        }
        c.A1 = memory.ReadU16(c.S0 + 54u);
        c.V0 = (uint)(c.A1 < 32 ? 1 : 0);
        if (c.V0 == 0) {
            c.A1 = 31;
        }

        if (c.S2 != 0L) {
            c.A2 = 0;
        }
        else {
            c.A2 = 0;
            c.V0 = c.S1 & 1024;
            if (c.V0 == 0) {
                goto L_800C29B8;
            }
        }
        c.V1 = memory.ReadU32(c.S0 + 44u);
        c.V0 = 3;
        if (c.V1 == c.V0) {
            c.V0 = 7;
        }
        else {
            c.V0 = 7;
            if (c.V1 == c.V0) {
                c.A2 = 32;
            }
        }

    L_800C29B8:
        c.V0 = 2148466688;
        c.V0 = memory.ReadU32(c.V0 - 13884);
        c.A0 = c.S3 << 1;
        c.A0 = c.A0 + c.V0;
        c.V0 = memory.ReadU16(c.A0 + 10);
        c.V1 = c.A1 | c.A2;
        // Mask 0xFFC0 keeps bits 6 to 15, which the 0x2000 section may have just written.
        c.V0 = c.V0 & 65472;
        c.V0 = c.V0 | c.V1;
        memory.WriteU16(c.A0 + 10, (ushort)c.V0);
    // Bit 0x8000 writes the low nibble of slot+8 from the halfword at S0+56, capped at 15. It is
    // the last of the three field updates to that halfword.
    L_800C2A0C:
        if (c.S2 != 0L) {
            c.V0 = c.S1 & 32768;
        }
        else {
            c.V0 = c.S1 & 32768;
            if (c.V0 == 0) {
                goto L_800C2A54;
            }
        }
        c.A1 = memory.ReadU16(c.S0 + 56u);
        c.V0 = (uint)(c.A1 < 16 ? 1 : 0);
        if (c.V0 == 0) {
            c.A1 = 15;
        }

        c.V0 = 2148466688;
        c.V0 = memory.ReadU32(c.V0 - 13884);
        c.V1 = c.S3 << 1;
        c.V1 = c.V1 + c.V0;
        c.V0 = memory.ReadU16(c.V1 + 8);
        c.V0 = c.V0 & 65520;
        c.V0 = c.V0 | c.A1;
        memory.WriteU16(c.V1 + 8, (ushort)c.V0);
    L_800C2A54:
        c.S4 = c.S4 + 1;
        c.V0 = (uint)((int)c.S4 < 24 ? 1U : 0U);
        if (c.V0 != 0) {
            c.S5 = c.S5 + 2;
            func_800C24C0(c, m);
            return;
        }

        c.S5 = c.S5 + 2;
        // At the 24th pass the loop ends. The stack words at SP+16 and SP+20 serve as a round
        // counter and an accumulator for a two-round pause.
        c.V0 = 1;
        memory.WriteU32(c.SP + 20u, c.V0);
        memory.WriteU32(c.SP + 16u, 0);
        goto L_800C2AC4;
    L_800C2A8C:
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        c.V1 = memory.ReadU32(c.SP + 20u);
        // The shifts and adds compute 13 times the accumulator, as (x*2 + x) * 4 + x. Starting
        // from 1, the accumulator becomes 13 and then 169.
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        memory.WriteU32(c.SP + 20u, c.V0);
        c.V0 = memory.ReadU32(c.SP + 16u);
        c.V0 = c.V0 + 1;
        memory.WriteU32(c.SP + 16u, c.V0);
    L_800C2AC4:
        c.V0 = memory.ReadU32(c.SP + 16u);
        // The signed compare against 2 gives exactly two rounds, since the counter starts at 0.
        c.V0 = (uint)((int)c.V0 < 2 ? 1U : 0U);
        if (c.V0 != 0) {
            goto L_800C2A8C;
        }

        // Restores RA and S0 to S5 from fixed offsets and pops 56 bytes, so the frame must already
        // hold them in this layout when the loop finishes.
        c.RA = memory.ReadU32(c.SP + 48u);
        c.S5 = memory.ReadU32(c.SP + 44u);
        c.S4 = memory.ReadU32(c.SP + 40u);
        c.S3 = memory.ReadU32(c.SP + 36u);
        c.S2 = memory.ReadU32(c.SP + 32u);
        c.S1 = memory.ReadU32(c.SP + 28u);
        c.S0 = memory.ReadU32(c.SP + 24u);
        c.SP = c.SP + 56;
    }
    /// <summary>
    /// Follows the same steps as func_800C26CC, except that the halfword at slot+2 carries 0xE000
    /// (57344) instead of 0xD000. The section gates, field layouts, pass limit and epilogue are the
    /// same.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800C26D4(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.A0 = 57344;
        if (c.A0 != 0) {
            // Same capping as the other method: 128 and up gives 127, negative values give 0, and
            // values from 0 to 127 leave A1 as it arrived.
            c.V1 = (uint)(short)memory.ReadU16(c.S0 + 10u);
            c.V0 = ((int)c.V1 < 128 ? 1U : 0U);
            if (c.V0 == 0) {
                c.A1 = 127;
            }
            else if ((int)c.V1 < 0) {
                c.A1 = 0;
            }

        }
        c.V0 = 2148466688;
        c.V0 = memory.ReadU32(c.V0 - 13884);
        c.V1 = c.S3 << 1;
        c.V1 = c.V1 + c.V0;
        c.V0 = c.A1 | c.A0;
        // Example: with A1 = 64, the halfword at slot+2 becomes 0xE000 | 0x40 = 0xE040.
        memory.WriteU16(c.V1 + 2, (ushort)c.V0);
        if (c.S2 != 0L) {
            c.V0 = c.S1 & 128;
        }
        else {
            c.V0 = c.S1 & 128;
            if (c.V0 == 0) {
                goto L_800C2758;
            }
        }
        // Bits 0x80 and 0x10000 pass the words at S0+28 and S0+32 to func_800BC41C with A0 = S3|3
        // and S3|7, as in func_800C26CC.
        c.A1 = memory.ReadU32(c.S0 + 28u);
        c.A0 = c.S3 | 3;
        c.RA = 0x800C273C;
        func_800BC41C(c, m);
    L_800C2758:
        if (c.S2 != 0L) {
            c.V0 = 65536;
        }
        else {
            c.V0 = 65536;
            c.V0 = c.S1 & c.V0;
            if (c.V0 == 0) {
                goto L_800C278C;
            }
        }
        c.A1 = memory.ReadU32(c.S0 + 32u);
        c.A0 = c.S3 | 7;
        c.RA = 0x800C275C;
        func_800BC41C(c, m);
    L_800C278C:
        if (c.S2 != 0L) {
            c.V0 = c.S3 << 1;
        }
        else {
            c.V0 = c.S3 << 1;
            c.V0 = 131072;
            c.V0 = c.S1 & c.V0;
            if (c.V0 == 0) {
                c.V0 = c.S3 << 1;
                goto L_800C27C0;
            }

            c.V0 = c.S3 << 1;
        }
        c.V1 = 2148466688;
        c.V1 = memory.ReadU32(c.V1 - 13884);
        c.A0 = memory.ReadU16(c.S0 + 58u);
        c.V0 = c.V0 + c.V1;
        // The whole-halfword copies to slot+8 and slot+10 again come before the masked field
        // updates that follow.
        memory.WriteU16(c.V0 + 8, (ushort)c.A0);
    L_800C27C0:
        if (c.S2 != 0L) {
            c.V0 = c.S3 << 1;
        }
        else {
            c.V0 = c.S3 << 1;
            c.V0 = 262144;
            c.V0 = c.S1 & c.V0;
            if (c.V0 == 0) {
                c.V0 = c.S3 << 1;
                goto L_800C27F4;
            }

            c.V0 = c.S3 << 1;
        }
        c.V1 = 2148466688;
        c.V1 = memory.ReadU32(c.V1 - 13884);
        c.A0 = memory.ReadU16(c.S0 + 60u);
        c.V0 = c.V0 + c.V1;
        memory.WriteU16(c.V0 + 10, (ushort)c.A0);
    L_800C27F4:
        if (c.S2 != 0L) {
            c.V0 = c.S1 & 2048;
        }
        else {
            c.V0 = c.S1 & 2048;
            if (c.V0 == 0) {
                goto L_800C2848;
            }
        }
        c.A1 = memory.ReadU16(c.S0 + 48u);
        c.V0 = (uint)(c.A1 < 128 ? 1 : 0);
        if (c.V0 == 0) {
            c.A1 = 127;
        }

        if (c.S2 != 0L) {
            c.A2 = 0;
        }
        else {
            c.A2 = 0;
            c.V0 = c.S1 & 256;
            if (c.V0 == 0) {
                goto L_800C281C;
            }
        }
        c.V1 = memory.ReadU32(c.S0 + 36u);
        c.V0 = 5;
        if (c.V1 == c.V0) {
            c.A2 = 128;
        }

    L_800C281C:
        c.V0 = 2148466688;
        c.V0 = memory.ReadU32(c.V0 - 13884);
        c.A0 = c.S3 << 1;
        c.A0 = c.A0 + c.V0;
        c.V0 = memory.ReadU16(c.A0 + 8);
        c.V1 = c.V0 & 255;
        c.V0 = c.A1 | c.A2;
        c.V0 = c.V0 << 8;
        c.V1 = c.V1 | c.V0;
        memory.WriteU16(c.A0 + 8, (ushort)c.V1);
    L_800C2848:
        if (c.S2 != 0L) {
            c.V0 = c.S1 & 4096;
        }
        else {
            c.V0 = c.S1 & 4096;
            if (c.V0 == 0) {
                goto L_800C2890;
            }
        }
        c.A1 = memory.ReadU16(c.S0 + 50u);
        c.V0 = (uint)(c.A1 < 16 ? 1 : 0);
        if (c.V0 == 0) {
            c.A1 = 15;
        }

        c.V0 = 2148466688;
        c.V0 = memory.ReadU32(c.V0 - 13884);
        c.A0 = c.S3 << 1;
        c.A0 = c.A0 + c.V0;
        c.V0 = memory.ReadU16(c.A0 + 8);
        c.V1 = c.A1 << 4;
        c.V0 = c.V0 & 65295;
        c.V0 = c.V0 | c.V1;
        memory.WriteU16(c.A0 + 8, (ushort)c.V0);
    L_800C2890:
        if (c.S2 != 0L) {
            c.V0 = c.S1 & 8192;
        }
        else {
            c.V0 = c.S1 & 8192;
            if (c.V0 == 0) {
                goto L_800C2990;
            }
        }
        c.A1 = memory.ReadU16(c.S0 + 52u);
        c.V0 = (uint)(c.A1 < 128 ? 1 : 0);
        if (c.V0 == 0) {
            c.A1 = 127;
        }

        if (c.S2 != 0L) {
            c.A2 = 256;
        }
        else {
            c.A2 = 256;
            c.V0 = c.S1 & 512;
            if (c.V0 == 0) {
                goto L_800C290C;
            }
        }
        c.V1 = memory.ReadU32(c.S0 + 40u);
        c.V0 = 5;
        if (c.V1 == c.V0) {
            c.V0 = (uint)((int)c.V1 < 6 ? 1U : 0U);
        }
        else {
            c.V0 = (uint)((int)c.V1 < 6 ? 1U : 0U);
            if (c.V0 == 0) {
                c.V0 = 1;
            }
            else {
                c.V0 = 1;
                if (c.V1 != c.V0) {
                    goto L_800C290C;
                }

                goto L_800C2904;
            }

            c.V0 = 7;
            if (c.V1 != c.V0) {
                goto L_800C290C;
            }

            goto L_800C2908;
        L_800C2904:
            c.A2 = 0;
            goto L_800C290C;
        }

        c.A2 = 512;
        goto L_800C290C;
    L_800C2908:
        c.A2 = 768;
    L_800C290C:
        c.V0 = 2148466688;
        c.V0 = memory.ReadU32(c.V0 - 13884);
        c.A0 = c.S3 << 1;
        c.A0 = c.A0 + c.V0;
        c.V0 = memory.ReadU16(c.A0 + 10);
        c.V1 = c.V0 & 63;
        c.V0 = c.A1 | c.A2;
        c.V0 = c.V0 << 6;
        c.V1 = c.V1 | c.V0;
        // The 10-bit value A1|A2 is shifted into bits 6 to 15, with the mode mapping 1 to 0, 5 to
        // 512, 7 to 768 and any other value to 256.
        memory.WriteU16(c.A0 + 10, (ushort)c.V1);
    L_800C2990:
        if (c.S2 != 0L) {
            c.V0 = c.S1 & 16384;
        }
        else {
            c.V0 = c.S1 & 16384;
            if (c.V0 == 0) {
                goto L_800C2A0C;
            }
        }
        c.A1 = memory.ReadU16(c.S0 + 54u);
        c.V0 = (uint)(c.A1 < 32 ? 1 : 0);
        if (c.V0 == 0) {
            c.A1 = 31;
        }

        if (c.S2 != 0L) {
            c.A2 = 0;
        }
        else {
            c.A2 = 0;
            c.V0 = c.S1 & 1024;
            if (c.V0 == 0) {
                goto L_800C29B8;
            }
        }
        c.V1 = memory.ReadU32(c.S0 + 44u);
        c.V0 = 3;
        if (c.V1 == c.V0) {
            c.V0 = 7;
        }
        else {
            c.V0 = 7;
            if (c.V1 == c.V0) {
                c.A2 = 32;
            }
        }

    L_800C29B8:
        c.V0 = 2148466688;
        c.V0 = memory.ReadU32(c.V0 - 13884);
        c.A0 = c.S3 << 1;
        c.A0 = c.A0 + c.V0;
        c.V0 = memory.ReadU16(c.A0 + 10);
        c.V1 = c.A1 | c.A2;
        c.V0 = c.V0 & 65472;
        c.V0 = c.V0 | c.V1;
        memory.WriteU16(c.A0 + 10, (ushort)c.V0);
    L_800C2A0C:
        if (c.S2 != 0L) {
            c.V0 = c.S1 & 32768;
        }
        else {
            c.V0 = c.S1 & 32768;
            if (c.V0 == 0) {
                goto L_800C2A54;
            }
        }
        c.A1 = memory.ReadU16(c.S0 + 56u);
        c.V0 = (uint)(c.A1 < 16 ? 1 : 0);
        if (c.V0 == 0) {
            c.A1 = 15;
        }

        c.V0 = 2148466688;
        c.V0 = memory.ReadU32(c.V0 - 13884);
        c.V1 = c.S3 << 1;
        c.V1 = c.V1 + c.V0;
        c.V0 = memory.ReadU16(c.V1 + 8);
        c.V0 = c.V0 & 65520;
        c.V0 = c.V0 | c.A1;
        memory.WriteU16(c.V1 + 8, (ushort)c.V0);
    L_800C2A54:
        c.S4 = c.S4 + 1;
        c.V0 = (uint)((int)c.S4 < 24 ? 1U : 0U);
        if (c.V0 != 0) {
            c.S5 = c.S5 + 2;
            func_800C24C0(c, m);
            return;
        }

        c.S5 = c.S5 + 2;
        c.V0 = 1;
        memory.WriteU32(c.SP + 20u, c.V0);
        memory.WriteU32(c.SP + 16u, 0);
        goto L_800C2AC4;
    L_800C2A8C:
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        c.V1 = memory.ReadU32(c.SP + 20u);
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        memory.WriteU32(c.SP + 20u, c.V0);
        c.V0 = memory.ReadU32(c.SP + 16u);
        c.V0 = c.V0 + 1;
        memory.WriteU32(c.SP + 16u, c.V0);
    L_800C2AC4:
        c.V0 = memory.ReadU32(c.SP + 16u);
        c.V0 = (uint)((int)c.V0 < 2 ? 1U : 0U);
        if (c.V0 != 0) {
            goto L_800C2A8C;
        }

        // Same 56-byte frame epilogue as func_800C26CC, run after the two-round pause.
        c.RA = memory.ReadU32(c.SP + 48u);
        c.S5 = memory.ReadU32(c.SP + 44u);
        c.S4 = memory.ReadU32(c.SP + 40u);
        c.S3 = memory.ReadU32(c.SP + 36u);
        c.S2 = memory.ReadU32(c.SP + 32u);
        c.S1 = memory.ReadU32(c.SP + 28u);
        c.S0 = memory.ReadU32(c.SP + 24u);
        c.SP = c.SP + 56;
    }
}
