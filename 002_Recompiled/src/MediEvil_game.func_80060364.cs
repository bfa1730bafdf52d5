/*
 * Finishes laying out rows of 24-byte entries once a 12-byte cursor, stepped back on each call,
 * reaches the start word kept at SP+88; until then it hands control to func_800602DC. Widths and
 * heights held in the caller's frame (SP+76 to SP+228) and in the S5 record are clamped and
 * rounded, then one block is allocated and its address kept at GP+1552. The block is cut into
 * sub-areas whose pointers live in its header, and every later step reloads the block from GP+1552
 * to fill them. It centres each row's entries, stores helper results, and writes two 28-byte
 * records per flagged entry. Finally it restores the callee-saved registers and pops its 272-byte
 * frame.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80060364(CpuContext c, IMemory m) {
        // The cast is needed for the byte, halfword and word accessors used throughout; it throws
        // InvalidCastException if m is some other IMemory.
        PSMemory mem = (PSMemory)m;
        // V0 keeps the cursor from before the 12-byte step back, and that value, not the stepped
        // one, is compared with the start word at SP+88.
        c.V0 = c.A0;
        c.A0 = c.A0 - 12;
        c.T2 = mem.ReadU32(c.SP + 92);
        c.T3 = mem.ReadU32(c.SP + 88);
        c.T2 = c.T2 - 12;
        // Until the cursor equals the start word, the copy at SP+92 is stepped back as well and
        // func_800602DC ends this call; only the matching case reaches the layout below.
        if (c.V0 != c.T3) {
            mem.WriteU32(c.SP + 92, c.T2);
            func_800602DC(c, m); return;
        };
        mem.WriteU32(c.SP + 92, c.T2);
        // SP+96 points at a record whose word at +8 is the per-column step and whose word at +4 is
        // the row count, as the loops below use them.
        c.T2 = mem.ReadU32(c.SP + 96);
        c.V0 = (uint)((int)c.A1 << 16);
        c.A0 = mem.ReadU32(c.T2 + 8);
        c.V0 = (uint)((int)c.V0 >> 16);
        long product;
        // Multiplies the step by the sign-extended low half of A1; for example, a step of 8 and A1
        // of 5 give 40.
        product = (long)(int)c.A0 * (long)(int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.T2 = mem.ReadU16(c.SP + 136);
        c.V0 = (uint)((int)c.T2 << 16);
        c.V0 = (uint)((int)c.V0 >> 16);
        c.S1 = c.LO;
        // Stores happen only when the signed halfword at SP+136 is below the product; SP+136 then
        // takes the product, so it ends up as the larger of the two.
        c.V0 = ((int)c.V0 < (int)c.S1) ? 1u : 0u;
        long roundedProduct;
        if (c.V0 == 0) {
            c.V1 = (uint)((int)c.S1 << 16);
        } else {
            c.V1 = (uint)((int)c.S1 << 16);
            c.T3 = mem.ReadU16(c.SP + 192);
            c.V0 = (uint)((int)c.T3 << 16);
            // The second test compares the old SP+192 with the product's low 16 bits, both as
            // signed halfwords.
            c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
            if (c.V0 == 0) {
                mem.WriteU16(c.SP + 136, (ushort)c.S1);
            } else {
                mem.WriteU16(c.SP + 136, (ushort)c.S1);
                // Rounds the old SP+192 up to a whole, odd number of steps: with step 8, a value
                // of 20 gives (8+19)/8 = 3, which is already odd, so 24; a value of 9 gives 16/8 =
                // 2, forced to 3, so 24.
                c.T2 = mem.ReadU32(c.SP + 96);
                c.V0 = mem.ReadU16(c.T2 + 8);
                c.V1 = c.T3 - 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)((int)c.V0 << 16);
                c.V0 = (uint)((int)c.V0 >> 16);
                // A zero step skips the divide, so LO still holds the earlier product, which is
                // zero; SP+192 then becomes 1*0 = 0.
                if (c.A0 != 0) {
                    // int.MinValue / -1 would throw OverflowException in C#; this branch yields
                    // int.MinValue with remainder 0 instead. Each later division has the same
                    // guard.
                    if (c.V0 == 2147483648 && c.A0 == uint.MaxValue) {
                        c.LO = 2147483648;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)c.V0 / (int)c.A0);
                        c.HI = (uint)((int)c.V0 % (int)c.A0);
                    };
                };
                c.V0 = c.LO;
                c.S1 = c.V0 | 1u;
                roundedProduct = (long)(int)c.S1 * (long)(int)c.A0;
                c.LO = (uint)roundedProduct;
                c.HI = (uint)(roundedProduct >> 32);
                c.T2 = c.LO;
                mem.WriteU16(c.SP + 192, (ushort)c.T2);
            };
        };
        // SP+200 starts as S5+72 plus 15 and is lowered below to SP+144 times S5+72 when that
        // product is smaller.
        c.V0 = mem.ReadU16(c.S5 + 72);
        c.V0 = c.V0 + 15;
        mem.WriteU16(c.SP + 200, (ushort)c.V0);
        c.T2 = mem.ReadU16(c.SP + 136);
        c.A2 = mem.ReadU16(c.S5 + 72);
        c.V0 = (uint)((int)c.T2 << 16);
        c.T2 = mem.ReadU16(c.SP + 144);
        long heightProduct;
        heightProduct = (long)(int)c.T2 * (long)(int)c.A2;
        c.LO = (uint)heightProduct;
        c.HI = (uint)(heightProduct >> 32);
        c.T3 = mem.ReadU16(c.SP + 192);
        c.V1 = (uint)((int)c.T3 << 16);
        // If SP+136 is below SP+192 as signed halfwords, SP+192 drops to it, so from here on
        // SP+192 never exceeds SP+136.
        c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
        c.A0 = c.LO;
        if (c.V0 != 0) {
            c.T3 = mem.ReadU16(c.SP + 136);
            mem.WriteU16(c.SP + 192, (ushort)c.T3);
        };
        c.T2 = mem.ReadU16(c.SP + 200);
        c.V0 = (uint)((int)c.A0 << 16);
        // A1 keeps the sign-extended height product for the S5+90 computation further down.
        c.A1 = (uint)((int)c.V0 >> 16);
        c.V1 = (uint)((int)c.T2 << 16);
        c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
        if (c.V0 == 0) {
            c.V1 = (uint)((int)c.A2 << 16);
        } else {
            c.V1 = (uint)((int)c.A2 << 16);
            mem.WriteU16(c.SP + 200, (ushort)c.A0);
        };
        // Divides (SP+200 - 1 + S5+72) by S5+72, which rounds up: 31 and 16 give 46/16 = 2. If
        // S5+72 is zero the divide is skipped and LO still holds SP+144 times zero, so S6 receives
        // 0.
        c.T3 = mem.ReadU16(c.SP + 200);
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = (uint)((int)c.T3 << 16);
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = c.V0 - 1;
        c.V0 = c.V0 + c.V1;
        if (c.V1 != 0) {
            if (c.V0 == 2147483648 && c.V1 == uint.MaxValue) {
                c.LO = 2147483648;
                c.HI = 0;
            } else {
                c.LO = (uint)((int)c.V0 / (int)c.V1);
                c.HI = (uint)((int)c.V0 % (int)c.V1);
            };
        };
        c.V0 = c.LO;
        // Only when bit 0 of S5+68 is set is S5+90 recomputed; otherwise it is left as it was.
        c.V1 = mem.ReadU16(c.S5 + 68);
        c.V1 = c.V1 & 1u;
        if (c.V1 == 0) {
            c.S6 = c.V0;
        } else {
            c.S6 = c.V0;
            c.A0 = (uint)(short)mem.ReadU16(c.S5 + 90);
            // When S5+90 is zero, the divisor comes from SP+128: times 75, arithmetic shift right
            // 10, then times 60. For example, 1024 gives 75 and then 4500, so a product of 9000
            // yields (9000<<12)/4500 = 8192.
            if (c.A0 == 0) {
                c.V1 = (uint)((int)c.A1 << 12);
                c.T2 = mem.ReadU16(c.SP + 128);
                c.A1 = c.A1 << 12;
                c.V0 = (uint)((int)c.T2 << 16);
                c.V0 = (uint)((int)c.V0 >> 16);
                c.A0 = c.V0 << 2;
                c.A0 = c.A0 + c.V0;
                c.V1 = c.A0 << 4;
                c.V1 = c.V1 - c.A0;
                c.V1 = (uint)((int)c.V1 >> 10);
                c.V0 = c.V1 << 4;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 2;
                if (c.V0 != 0) {
                    if (c.A1 == 2147483648 && c.V0 == uint.MaxValue) {
                        c.LO = 2147483648;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)c.A1 / (int)c.V0);
                        c.HI = (uint)((int)c.A1 % (int)c.V0);
                    };
                };
                c.A1 = c.LO;
                mem.WriteU16(c.S5 + 90, (ushort)c.A1);
            } else {
                // When S5+90 is nonzero, the divisor is S5+90 times 15, shifted right 6: 64 gives
                // 15. On either path a zero divisor skips the divide, and S5+90 then receives
                // whatever LO last held.
                c.V1 = (uint)((int)c.A1 << 12);
                c.V0 = (uint)((int)c.A0 << 4);
                c.V0 = c.V0 - c.A0;
                c.V0 = (uint)((int)c.V0 >> 6);
                if (c.V0 != 0) {
                    if (c.V1 == 2147483648 && c.V0 == uint.MaxValue) {
                        c.LO = 2147483648;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)c.V1 / (int)c.V0);
                        c.HI = (uint)((int)c.V1 % (int)c.V0);
                    };
                };
                c.V1 = c.LO;
                mem.WriteU16(c.S5 + 90, (ushort)c.V1);
            };
        };
        // Sizes the block as 24 bytes per SP+184 unit (S4), 56 per SP+176 unit (S3), a fixed 196,
        // (count+3)*4, (SP+168+1)*4, and then 64 bytes, or 80 plus 12 per row when record+4 is
        // positive. For example, 2, 1, count 3, 5 and no rows give 196+48+56+24+24+64 = 412.
        c.T2 = mem.ReadU16(c.SP + 184);
        c.T3 = mem.ReadU16(c.SP + 176);
        c.V1 = (uint)((int)c.T2 << 16);
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.S4 = c.V0 << 3;
        c.V0 = (uint)((int)c.T3 << 16);
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 = c.V0 << 1;
        c.V0 = c.V0 << 4;
        c.V0 = c.V0 - c.V1;
        c.S3 = c.V0 << 2;
        c.V1 = c.S3 + 196;
        c.V1 = c.S4 + c.V1;
        c.V0 = (uint)((int)c.S6 << 16);
        c.S2 = (uint)((int)c.V0 >> 16);
        c.V0 = c.S2 + 3;
        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.T2 = mem.ReadU16(c.SP + 168);
        c.T3 = mem.ReadU32(c.SP + 96);
        c.V0 = (uint)((int)c.T2 << 16);
        c.S0 = (uint)((int)c.V0 >> 16);
        c.V0 = c.S0 + 1;
        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.A0 = mem.ReadU32(c.T3 + 4);
        if ((int)c.A0 <= 0) {
            c.S1 = c.V1 + 64;
        } else {
            c.S1 = c.V1 + 64;
            c.V1 = c.V1 + 80;
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.S1 = c.V1 + c.V0;
        };
        // func_800A403C receives the size and 0. Its result is the block, saved in the global word
        // at GP+1552.
        c.A0 = c.S1;
        c.A1 = 0;
        // RA is set to the address after the call, as a MIPS jal does, before each call in this
        // function.
        c.RA = 0x800605B0;
        func_800A403C(c, m);
        c.A0 = c.V0;
        c.A1 = c.S5;
        mem.WriteU32(c.GP + 1552, c.A0);
        // func_800234C4 is passed the block, S5 and 196, which is the length of the block's fixed
        // head.
        c.A2 = 196;
        c.RA = 0x800605C4;
        func_800234C4(c, m);
        // Carves the block in the same order the size was summed: +32 just past the head, +44
        // after the 24-byte-unit area, +36 after the 56-byte-unit area, +40 after the (count+3)*4
        // area, and +24 after the (SP+168+1)*4 area. These must stay in step with the size sum or
        // later writes overrun the allocation.
        c.A1 = 0;
        c.A2 = 2;
        c.V0 = c.S2 << (int)(c.A2 & 31);
        c.T0 = mem.ReadU32(c.GP + 1552);
        c.V0 = c.V0 + 12;
        c.V1 = c.T0 + 196;
        mem.WriteU32(c.T0 + 32, c.V1);
        c.V1 = c.V1 + c.S4;
        mem.WriteU32(c.T0 + 44, c.V1);
        c.V1 = c.V1 + c.S3;
        mem.WriteU32(c.T0 + 36, c.V1);
        c.V1 = c.V1 + c.V0;
        c.V0 = c.S0 << (int)(c.A2 & 31);
        c.V0 = c.V0 + 4;
        mem.WriteU32(c.T0 + 40, c.V1);
        c.V1 = c.V1 + c.V0;
        mem.WriteU32(c.T0 + 24, c.V1);
        // Halfwords +84 and +86 take the final SP+192 and SP+200. func_8009EFC4 then receives
        // block+80, 0, 2 and 0, and its result is stored at block+28.
        c.T2 = mem.ReadU16(c.SP + 192);
        c.A3 = c.A1;
        mem.WriteU16(c.T0 + 84, (ushort)c.T2);
        c.T3 = mem.ReadU16(c.SP + 200);
        c.A0 = c.T0 + 80;
        mem.WriteU16(c.T0 + 86, (ushort)c.T3);
        c.RA = 0x80060624;
        func_8009EFC4(c, m);
        c.A1 = mem.ReadU32(c.GP + 1552);
        c.A0 = mem.ReadU16(c.A1 + 86);
        mem.WriteU32(c.A1 + 28, c.V0);
        // +86 grows by 4 plus S5+104 plus S5+106, and by 40 more when the block's word at +8
        // equals the fixed address built in V0.
        c.A0 = c.A0 + 4;
        mem.WriteU16(c.A1 + 86, (ushort)c.A0);
        c.V0 = mem.ReadU16(c.S5 + 104);
        c.V1 = mem.ReadU16(c.S5 + 106);
        c.V0 = c.V0 + c.V1;
        c.A0 = c.A0 + c.V0;
        c.V0 = 0x800E0000u;
        c.V1 = mem.ReadU32(c.A1 + 8);
        c.V0 = c.V0 - 23524;
        if (c.V1 != c.V0) {
            mem.WriteU16(c.A1 + 86, (ushort)c.A0);
        } else {
            mem.WriteU16(c.A1 + 86, (ushort)c.A0);
            c.V0 = c.A0 + 40;
            mem.WriteU16(c.A1 + 86, (ushort)c.V0);
        };
        // +80 becomes 256 minus half of SP+192 (arithmetic shift), so 200 gives 156.
        c.V0 = 256;
        c.T2 = mem.ReadU16(c.SP + 192);
        c.A0 = mem.ReadU32(c.GP + 1552);
        c.V1 = (uint)((int)c.T2 << 16);
        c.V1 = (uint)((int)c.V1 >> 17);
        c.V0 = c.V0 - c.V1;
        mem.WriteU16(c.A0 + 80, (ushort)c.V0);
        c.T3 = mem.ReadU32(c.SP + 216);
        // With a nonzero word at SP+216, +82 is 120 minus half of +86; otherwise it is 208 minus
        // the full zero-extended +86. A value of 60 gives 90 or 148.
        if (c.T3 != 0) {
            c.V0 = 120;
            c.V1 = mem.ReadU16(c.A0 + 86);
            c.V1 = (uint)((int)c.V1 << 16);
            c.V1 = (uint)((int)c.V1 >> 17);
        } else {
            c.V0 = 120;
            c.V1 = mem.ReadU16(c.A0 + 86);
            c.V0 = 208;
        };
        c.V0 = c.V0 - c.V1;
        mem.WriteU16(c.A0 + 82, (ushort)c.V0);
        c.T2 = mem.ReadU32(c.SP + 96);
        c.V0 = mem.ReadU32(c.T2 + 4);
        // Row layout runs only for a positive row count. Record+12 receives SP+192 divided by the
        // step, the number of whole steps it holds.
        if ((int)c.V0 > 0) {
            c.T3 = mem.ReadU16(c.SP + 192);
            c.V0 = mem.ReadU32(c.T2 + 8);
            c.V1 = (uint)((int)c.T3 << 16);
            c.A0 = (uint)((int)c.V1 >> 16);
            if (c.V0 != 0) {
                if (c.A0 == 2147483648 && c.V0 == uint.MaxValue) {
                    c.LO = 2147483648;
                    c.HI = 0;
                } else {
                    c.LO = (uint)((int)c.A0 / (int)c.V0);
                    c.HI = (uint)((int)c.A0 % (int)c.V0);
                };
            };
            c.V0 = c.LO;
            c.V1 = mem.ReadU32(c.T2 + 4);
            c.S3 = 0;
            if ((int)c.V1 <= 0) {
                mem.WriteU32(c.T2 + 12, c.V0);
            } else {
                mem.WriteU32(c.T2 + 12, c.V0);
                // A3 walks 12-byte row descriptors starting 20 bytes past the stepped cursor at
                // SP+92. Each has an entry count at +0 and a first-entry index at +2, and S3
                // numbers the row.
                c.T2 = mem.ReadU32(c.SP + 92);
                c.T1 = c.A0;
                c.A3 = c.T2 + 8;
                c.A3 = c.A3 + 12;
                c.T3 = mem.ReadU32(c.SP + 96);
                for (;;) {
                    Interrupts.Poll(c, m);
                    // Row width is entry count times step. Half of SP+192 minus that width goes to
                    // SP+136 as the row's left offset, or 0 when the row is wider: 100 with 5
                    // entries of 16 gives (100-80)>>1 = 10.
                    c.V1 = (uint)(short)mem.ReadU16(c.A3);
                    c.V0 = mem.ReadU32(c.T3 + 8);
                    long rowProduct;
                    rowProduct = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)rowProduct;
                    c.HI = (uint)(rowProduct >> 32);
                    c.T2 = c.LO;
                    c.V0 = (uint)((int)c.T2 << 16);
                    c.V1 = (uint)((int)c.V0 >> 16);
                    c.V0 = ((int)c.T1 < (int)c.V1) ? 1u : 0u;
                    if (c.V0 != 0) {
                        c.V0 = c.T1 - c.V1;
                        c.V0 = 0;
                    } else {
                        c.V0 = c.T1 - c.V1;
                        c.V0 = c.V0 >> 1;
                    };
                    mem.WriteU16(c.SP + 136, (ushort)c.V0);
                    c.V0 = (uint)(short)mem.ReadU16(c.A3);
                    c.V1 = (uint)(short)mem.ReadU16(c.A3 + 2);
                    // SP+76 is set to the row's first 24-byte entry in the array at SP+84.
                    c.T3 = mem.ReadU32(c.SP + 84);
                    c.A1 = c.V0 - 1;
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.T3 + c.V0;
                    if ((int)c.A1 < 0) {
                        mem.WriteU32(c.SP + 76, c.V0);
                    } else {
                        mem.WriteU32(c.SP + 76, c.V0);
                        c.T2 = mem.ReadU16(c.SP + 136);
                        c.V0 = (uint)((int)c.T2 << 16);
                        c.T0 = (uint)((int)c.V0 >> 16);
                        c.V0 = c.A1 << 1;
                        c.V0 = c.V0 + c.A1;
                        c.A2 = c.V0 << 3;
                        // Walks the row's entries from last to first. Each entry's +4 and +8 get
                        // offset + column*step + (step - width)/2, where width is the byte at +2
                        // of the entry's +16 pointer, and +11 gets the row number. Column 2, step
                        // 16, width 10 and offset 10 give 32+3+10 = 45.
                        for (;;) {
                            Interrupts.Poll(c, m);
                            c.T3 = mem.ReadU32(c.SP + 96);
                            c.A0 = mem.ReadU32(c.T3 + 8);
                            long columnProduct;
                            columnProduct = (long)(int)c.A1 * (long)(int)c.A0;
                            c.LO = (uint)columnProduct;
                            c.HI = (uint)(columnProduct >> 32);
                            c.V1 = mem.ReadU32(c.SP + 76);
                            c.V1 = c.A2 + c.V1;
                            c.V0 = mem.ReadU32(c.V1 + 16);
                            c.A2 = c.A2 - 24;
                            c.V0 = mem.ReadU8(c.V0 + 2);
                            c.A1 = c.A1 - 1;
                            mem.WriteU8(c.V1 + 11, (byte)c.S3);
                            c.A0 = c.A0 - c.V0;
                            c.S1 = (uint)((int)c.A0 >> 1);
                            c.T2 = c.LO;
                            c.V0 = c.T2 + c.S1;
                            c.S1 = c.V0 + c.T0;
                            mem.WriteU16(c.V1 + 4, (ushort)c.S1);
                            // The break comes after +4 is written but before +8, so the store
                            // after the loop covers the first-column entry.
                            if ((int)c.A1 < 0) {
                                break;
                            };
                            mem.WriteU16(c.V1 + 8, (ushort)c.S1);
                        }
                        mem.WriteU16(c.V1 + 8, (ushort)c.S1);
                    };
                    c.T3 = mem.ReadU32(c.SP + 96);
                    c.V0 = mem.ReadU32(c.T3 + 4);
                    c.S3 = c.S3 + 1;
                    c.V0 = ((int)c.S3 < (int)c.V0) ? 1u : 0u;
                    if (c.V0 == 0) {
                        break;
                    };
                    c.A3 = c.A3 + 12;
                }
                c.A3 = c.A3 + 12;
            };
            // +48 and +52 point 64 and 80 bytes into the tail area. func_800234C4 is then given
            // +48 with the record and 16, and +52 with the word at SP+88 and row count times 12,
            // matching the tail bytes sized only when rows exist.
            c.A3 = mem.ReadU32(c.GP + 1552);
            c.A2 = 16;
            c.V1 = mem.ReadU32(c.A3 + 24);
            c.A1 = mem.ReadU32(c.SP + 96);
            c.V0 = c.V1 + 64;
            mem.WriteU32(c.A3 + 48, c.V0);
            c.A0 = c.V0;
            c.V1 = c.V1 + 80;
            mem.WriteU32(c.A3 + 52, c.V1);
            c.RA = 0x80060824;
            func_800234C4(c, m);
            c.A1 = mem.ReadU32(c.SP + 88);
            c.T2 = mem.ReadU32(c.SP + 96);
            c.V0 = mem.ReadU32(c.GP + 1552);
            c.V1 = mem.ReadU32(c.T2 + 4);
            c.A0 = mem.ReadU32(c.V0 + 52);
            c.A2 = c.V1 << 1;
            c.A2 = c.A2 + c.V1;
            c.A2 = c.A2 << 2;
            c.RA = 0x80060848;
            func_800234C4(c, m);
        };
        // +134 takes the count in S6, and +136 takes the halfword at SP+168.
        c.V1 = mem.ReadU32(c.GP + 1552);
        mem.WriteU16(c.V1 + 134, (ushort)c.S6);
        c.T3 = mem.ReadU16(c.SP + 168);
        c.V0 = 0x800E0000u;
        mem.WriteU16(c.V1 + 136, (ushort)c.T3);
        c.T2 = mem.ReadU32(c.SP + 220);
        c.V0 = c.V0 + 21032;
        // Unless SP+220 holds the fixed address compared here, three bytes b from it become
        // min(255, 2*(255-b)) at +128 to +130: 200 gives 110, and 100 gives 255.
        if (c.T2 == c.V0) {
            c.A0 = c.V1;
        } else {
            c.A0 = c.V1;
            c.V0 = mem.ReadU8(c.T2);
            c.V1 = ~(0u | c.V0);
            c.V0 = c.V1 & 255u;
            c.V0 = c.V0 << 1;
            c.V0 = ((int)c.V0 < 256) ? 1u : 0u;
            if (c.V0 != 0) {
                c.V0 = c.V1 << 1;
            } else {
                c.V0 = c.V1 << 1;
                c.V0 = 255;
            };
            mem.WriteU8(c.A0 + 128, (byte)c.V0);
            c.T3 = mem.ReadU32(c.SP + 220);
            c.V0 = mem.ReadU8(c.T3 + 1);
            c.A0 = mem.ReadU32(c.GP + 1552);
            c.V1 = ~(0u | c.V0);
            c.V0 = c.V1 & 255u;
            c.V0 = c.V0 << 1;
            c.V0 = ((int)c.V0 < 256) ? 1u : 0u;
            if (c.V0 != 0) {
                c.V0 = c.V1 << 1;
            } else {
                c.V0 = c.V1 << 1;
                c.V0 = 255;
            };
            mem.WriteU8(c.A0 + 129, (byte)c.V0);
            c.T2 = mem.ReadU32(c.SP + 220);
            c.V0 = mem.ReadU8(c.T2 + 2);
            c.A0 = mem.ReadU32(c.GP + 1552);
            c.V1 = ~(0u | c.V0);
            c.V0 = c.V1 & 255u;
            c.V0 = c.V0 << 1;
            c.V0 = ((int)c.V0 < 256) ? 1u : 0u;
            if (c.V0 != 0) {
                c.V0 = c.V1 << 1;
            } else {
                c.V0 = c.V1 << 1;
                c.V0 = 255;
            };
            mem.WriteU8(c.A0 + 130, (byte)c.V0);
        };
        // Sets +124 to 128, +180 to 6 and +96 from GP+2008, and sets +100 to a fixed word masked
        // to bits 18 and 19.
        c.V0 = (uint)((int)c.S6 << 16);
        c.S3 = (uint)((int)c.V0 >> 16);
        c.A0 = mem.ReadU32(c.GP + 1552);
        c.V1 = mem.ReadU32(c.GP + 2008);
        c.V0 = 128;
        mem.WriteU16(c.A0 + 124, (ushort)c.V0);
        c.V0 = 6;
        mem.WriteU32(c.A0 + 180, c.V0);
        c.V0 = 0x800F0000u;
        mem.WriteU32(c.A0 + 96, c.V1);
        c.V1 = 786432;
        c.V0 = mem.ReadU32(c.V0 + 6444);
        // S0 walks the word area at +36, which has room for count+3 slots.
        c.S0 = mem.ReadU32(c.A0 + 36);
        c.V0 = c.V0 & c.V1;
        if ((int)c.S3 < 0) {
            mem.WriteU32(c.A0 + 100, c.V0);
        } else {
            mem.WriteU32(c.A0 + 100, c.V0);
            c.A0 = 0;
            // Runs count+1 times, since S3 is tested after its decrement. Each pass calls
            // func_800A6758 with A0 0, a fixed A1, block+28, SP+152 and stack arguments 0, 0,
            // block+84 and S5+72. The result fills the next +36 slot, its +22 is cleared, and it
            // goes to func_800A78C0 with (0,1) and then (1,1).
            for (;;) {
                Interrupts.Poll(c, m);
                c.A1 = 0x800D0000u;
                c.V1 = mem.ReadU32(c.GP + 1552);
                c.T3 = mem.ReadU16(c.SP + 152);
                c.A1 = c.A1 - 6928;
                mem.WriteU32(c.SP + 16, 0);
                mem.WriteU32(c.SP + 20, 0);
                c.V0 = (uint)(short)mem.ReadU16(c.V1 + 84);
                c.S3 = c.S3 - 1;
                mem.WriteU32(c.SP + 24, c.V0);
                c.V0 = (uint)(short)mem.ReadU16(c.S5 + 72);
                c.A3 = c.T3 << 16;
                mem.WriteU32(c.SP + 28, c.V0);
                c.A2 = mem.ReadU32(c.V1 + 28);
                c.A3 = (uint)((int)c.A3 >> 16);
                c.RA = 0x80060978;
                func_800A6758(c, m);
                c.A1 = 0;
                mem.WriteU32(c.S0, c.V0);
                mem.WriteU16(c.V0 + 22, (ushort)0);
                c.A0 = mem.ReadU32(c.S0);
                c.A2 = 1;
                c.RA = 0x80060990;
                func_800A78C0(c, m);
                c.A1 = 1;
                c.A2 = c.A1;
                c.A0 = mem.ReadU32(c.S0);
                c.S0 = c.S0 + 4;
                c.RA = 0x800609A4;
                func_800A78C0(c, m);
                if ((int)c.S3 < 0) {
                    break;
                };
                c.A0 = 0;
            }
            c.A0 = 0;
        };
        // block+120 starts at count+1, the number of results just stored, and rises by one for
        // each extra result made below.
        c.S3 = 1;
        c.S2 = c.S5 + 2;
        c.S1 = c.SP + 34;
        c.V1 = mem.ReadU32(c.GP + 1552);
        c.V0 = c.S6 + c.S3;
        mem.WriteU16(c.V1 + 120, (ushort)c.V0);
        // Two passes read the halfwords at SP+34 and then SP+32, paired with S5+106 and then
        // S5+104. Zero is skipped; otherwise bit 15 picks one of two fixed A1 addresses 12 bytes
        // apart, the low 15 bits go in A3, and the last stack argument is S5+72 times the paired
        // halfword. These results fill at most the two remaining +36 slots.
        for (;;) {
            Interrupts.Poll(c, m);
            c.V0 = (uint)(short)mem.ReadU16(c.S1);
            if (c.V0 == 0) {
                c.V0 = c.V0 & 32768u;
            } else {
                c.V0 = c.V0 & 32768u;
                if (c.V0 == 0) {
                    c.V0 = 0x800D0000u;
                    c.V0 = 0x800D0000u;
                    c.A1 = c.V0 - 6928;
                } else {
                    c.V0 = 0x800D0000u;
                    c.A1 = c.V0 - 6916;
                };
                c.A3 = mem.ReadU16(c.S1);
                c.V0 = mem.ReadU32(c.GP + 1552);
                mem.WriteU32(c.SP + 16, 0);
                mem.WriteU32(c.SP + 20, 0);
                c.V0 = (uint)(short)mem.ReadU16(c.V0 + 84);
                mem.WriteU32(c.SP + 24, c.V0);
                c.V1 = mem.ReadU16(c.S5 + 72);
                c.V0 = mem.ReadU16(c.S2 + 104);
                long scaleProduct;
                scaleProduct = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)scaleProduct;
                c.HI = (uint)(scaleProduct >> 32);
                c.A0 = 0;
                c.A2 = mem.ReadU32(c.GP + 1504);
                c.A3 = c.A3 & 32767u;
                c.T2 = c.LO;
                c.V0 = (uint)((int)c.T2 << 16);
                c.V0 = (uint)((int)c.V0 >> 16);
                mem.WriteU32(c.SP + 28, c.V0);
                c.RA = 0x80060A38;
                func_800A6758(c, m);
                c.A0 = c.V0;
                c.A1 = 0;
                c.A2 = 1;
                mem.WriteU32(c.S0, c.A0);
                c.RA = 0x80060A4C;
                func_800A78C0(c, m);
                c.A1 = 1;
                c.A0 = mem.ReadU32(c.S0);
                c.A2 = c.A1;
                c.RA = 0x80060A5C;
                func_800A78C0(c, m);
                c.V1 = mem.ReadU32(c.GP + 1552);
                c.V0 = mem.ReadU16(c.V1 + 120);
                c.S0 = c.S0 + 4;
                c.V0 = c.V0 + 1;
                mem.WriteU16(c.V1 + 120, (ushort)c.V0);
            };
            c.S2 = c.S2 - 2;
            c.S3 = c.S3 - 1;
            if ((int)c.S3 < 0) {
                break;
            };
            c.S1 = c.S1 - 2;
        }
        c.S1 = c.S1 - 2;
        // Walks SP+184 entries of 24 bytes from SP+84. S4 starts at block+44 and advances 28 bytes
        // per record written.
        c.T3 = mem.ReadU16(c.SP + 184);
        c.V1 = mem.ReadU32(c.GP + 1552);
        c.T2 = mem.ReadU32(c.SP + 84);
        c.V0 = (uint)((int)c.T3 << 16);
        c.S3 = (uint)((int)c.V0 >> 16);
        mem.WriteU32(c.SP + 76, c.T2);
        c.S4 = mem.ReadU32(c.V1 + 44);
        if ((int)c.S3 <= 0) {
            c.S6 = 0;
        } else {
            c.S6 = 0;
            c.T3 = mem.ReadU16(c.SP + 192);
            c.V0 = (uint)((int)c.T3 << 16);
            c.V0 = (uint)((int)c.V0 >> 17);
            // SP+228 caches half of SP+192 for centred entries, and FP and S7 hold constants
            // stored into every record.
            mem.WriteU32(c.SP + 228, c.V0);
            c.FP = 1;
            c.S7 = 0xE1000000u;
            c.S7 = c.S7 | 512;
            for (;;) {
                Interrupts.Poll(c, m);
                c.S1 = mem.ReadU32(c.SP + 76);
                // Only entries with bit 0 of the flags halfword at +2 are handled. For those, +12
                // takes the current record address and +6 becomes S5+74 minus half of the byte at
                // +3 of the entry's +16 pointer.
                c.V0 = mem.ReadU16(c.S1 + 2);
                c.V0 = c.V0 & 1u;
                if (c.V0 != 0) {
                    c.V0 = mem.ReadU32(c.S1 + 16);
                    c.V1 = mem.ReadU16(c.S5 + 74);
                    c.A0 = mem.ReadU16(c.S1 + 2);
                    c.V0 = mem.ReadU8(c.V0 + 3);
                    mem.WriteU32(c.S1 + 12, c.S4);
                    c.V0 = c.V0 >> 1;
                    c.V1 = c.V1 - c.V0;
                    // Bit 1 centres the entry at SP+228 minus half the width. Bit 2 alone places
                    // it at SP+192 minus the width. With neither bit set, +4 gains half of (byte
                    // mod 10). S6 is zero throughout this loop.
                    c.V0 = c.A0 & 2u;
                    if (c.V0 == 0) {
                        mem.WriteU16(c.S1 + 6, (ushort)c.V1);
                        c.V0 = c.A0 & 4u;
                        if (c.V0 == 0) {
                            c.V0 = mem.ReadU32(c.S1 + 16);
                            c.V1 = mem.ReadU8(c.V0 + 2);
                            // The high word of the product with 0xCCCCCCCD, shifted right 3, is
                            // the byte divided by 10: 27 gives 21 and then 2, so the remainder is
                            // 27-20 = 7 and +4 grows by 3.
                            c.V0 = 0xCCCC0000u;
                            c.V0 = c.V0 | 52429;
                            ulong divideByTen;
                            divideByTen = (ulong)c.V1 * (ulong)c.V0;
                            c.LO = (uint)divideByTen;
                            c.HI = (uint)(divideByTen >> 32);
                            c.T2 = c.HI;
                            c.A0 = c.T2 >> 3;
                            c.V0 = c.A0 << 2;
                            c.V0 = c.V0 + c.A0;
                            c.V0 = c.V0 << 1;
                            c.V1 = c.V1 - c.V0;
                            c.V1 = c.V1 & 255u;
                            c.V0 = mem.ReadU16(c.S1 + 4);
                            c.V1 = c.V1 >> 1;
                            c.V1 = c.V1 + c.V0;
                            c.V1 = c.S6 + c.V1;
                            mem.WriteU16(c.S1 + 4, (ushort)c.V1);
                        } else {
                            c.V0 = mem.ReadU32(c.S1 + 16);
                            c.T3 = mem.ReadU16(c.SP + 192);
                            c.V0 = mem.ReadU8(c.V0 + 2);
                            c.V0 = c.T3 - c.V0;
                            c.V0 = c.S6 + c.V0;
                            mem.WriteU16(c.S1 + 4, (ushort)c.V0);
                        };
                    } else {
                        mem.WriteU16(c.S1 + 6, (ushort)c.V1);
                        c.V0 = mem.ReadU32(c.S1 + 16);
                        c.V0 = mem.ReadU8(c.V0 + 2);
                        c.T2 = mem.ReadU32(c.SP + 228);
                        c.V0 = c.V0 >> 1;
                        c.V0 = c.T2 - c.V0;
                        c.V0 = c.S6 + c.V0;
                        mem.WriteU16(c.S1 + 4, (ushort)c.V0);
                    };
                    // Writes two 28-byte records per handled entry, the 56-byte unit of the +44
                    // area. It sets bytes +3, +11 and +15 and word +4, calls func_800A4CBC with
                    // the record and record+8, then sets bit 1 in +15 and copies the entry's +4
                    // into +16.
                    c.S2 = 0;
                    c.S0 = c.S4 + 16;
                    for (;;) {
                        Interrupts.Poll(c, m);
                        c.A0 = c.S4;
                        c.A1 = c.S4 + 8;
                        c.V0 = 4;
                        mem.WriteU8(c.S0 - 5, (byte)c.V0);
                        c.V0 = 100;
                        mem.WriteU8(c.S0 - 13, (byte)c.FP);
                        mem.WriteU32(c.S0 - 12, c.S7);
                        mem.WriteU8(c.S0 - 1, (byte)c.V0);
                        c.RA = 0x80060BC8;
                        func_800A4CBC(c, m);
                        c.V0 = mem.ReadU8(c.S0 - 1);
                        c.S4 = c.S4 + 28;
                        c.V0 = c.V0 | 2u;
                        mem.WriteU8(c.S0 - 1, (byte)c.V0);
                        c.V0 = c.S2 + 1;
                        c.S2 = c.V0;
                        c.V0 = (uint)((int)c.V0 << 16);
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.V1 = mem.ReadU16(c.S1 + 4);
                        c.V0 = ((int)c.V0 < 2) ? 1u : 0u;
                        mem.WriteU16(c.S0, (ushort)c.V1);
                        if (c.V0 == 0) {
                            break;
                        };
                        c.S0 = c.S0 + 28;
                    }
                    c.S0 = c.S0 + 28;
                    // func_80062178 receives the entry and its +16 pointer.
                    c.A1 = mem.ReadU32(c.S1 + 16);
                    c.A0 = c.S1;
                    c.RA = 0x80060C08;
                    func_80062178(c, m);
                };
                c.V0 = mem.ReadU32(c.SP + 76);
                c.S3 = c.S3 - 1;
                c.V0 = c.V0 + 24;
                if ((int)c.S3 <= 0) {
                    break;
                };
                mem.WriteU32(c.SP + 76, c.V0);
            }
            mem.WriteU32(c.SP + 76, c.V0);
        };
        // func_800234C4 is passed block+32, the entry array at SP+84, and SP+184 times 24, which
        // is the size of the +32 area.
        c.V0 = mem.ReadU32(c.GP + 1552);
        c.A1 = mem.ReadU32(c.SP + 84);
        c.T3 = mem.ReadU16(c.SP + 184);
        c.A0 = mem.ReadU32(c.V0 + 32);
        c.V0 = (uint)((int)c.T3 << 16);
        c.V0 = (uint)((int)c.V0 >> 16);
        c.A2 = c.V0 << 1;
        c.A2 = c.A2 + c.V0;
        c.A2 = c.A2 << 3;
        c.RA = 0x80060C44;
        func_800234C4(c, m);
        c.RA = 0x80060C4C;
        func_80062040(c, m);
        // func_80060DB8 gets block+80 and the frame buffer at SP+40. func_80025BD8 then gets that
        // buffer, 4 and a fixed address, whose word 8 bytes on first takes block+128.
        c.S0 = c.SP + 40;
        c.A0 = mem.ReadU32(c.GP + 1552);
        c.A1 = c.S0;
        c.A0 = c.A0 + 80;
        c.RA = 0x80060C60;
        func_80060DB8(c, m);
        c.A0 = c.S0;
        c.A1 = 4;
        c.V1 = 0x800E0000u;
        c.V0 = mem.ReadU32(c.GP + 1552);
        c.A2 = c.V1 - 23488;
        c.V0 = mem.ReadU32(c.V0 + 128);
        c.A2 = c.A2 - 8;
        mem.WriteU32(c.V1 - 23488, c.V0);
        c.RA = 0x80060C84;
        func_80025BD8(c, m);
        c.A0 = mem.ReadU32(c.GP + 1552);
        // The result is kept at block+60, and +88 becomes its halfword at +26 minus block+82.
        mem.WriteU32(c.A0 + 60, c.V0);
        c.V0 = mem.ReadU16(c.V0 + 26);
        c.V1 = mem.ReadU16(c.A0 + 82);
        c.V0 = c.V0 - c.V1;
        mem.WriteU16(c.A0 + 88, (ushort)c.V0);
        // A zero word at S5+8 clears block+56; otherwise func_80062798 and then func_80062A98 are
        // called.
        c.V0 = mem.ReadU32(c.S5 + 8);
        if (c.V0 == 0) {
            mem.WriteU32(c.A0 + 56, 0);
        } else {
            c.RA = 0x80060CC4;
            func_80062798(c, m);
            c.RA = 0x80060CCC;
            func_80062A98(c, m);
        };
        // func_800A42B4 receives S5 as its final call.
        c.A0 = c.S5;
        c.RA = 0x80060CD4;
        func_800A42B4(c, m);
        // Restores RA, FP and S0 to S7 from the frame and releases 272 bytes, so SP on return is
        // 272 above its value on entry.
        c.RA = mem.ReadU32(c.SP + 268);
        c.FP = mem.ReadU32(c.SP + 264);
        c.S7 = mem.ReadU32(c.SP + 260);
        c.S6 = mem.ReadU32(c.SP + 256);
        c.S5 = mem.ReadU32(c.SP + 252);
        c.S4 = mem.ReadU32(c.SP + 248);
        c.S3 = mem.ReadU32(c.SP + 244);
        c.S2 = mem.ReadU32(c.SP + 240);
        c.S1 = mem.ReadU32(c.SP + 236);
        c.S0 = mem.ReadU32(c.SP + 232);
        c.SP = c.SP + 272;
    }
}
