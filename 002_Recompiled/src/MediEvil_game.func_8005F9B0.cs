using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_game {
    /// <summary>
    /// Lays out one text box. It measures the lines, counts glyph records, and reserves a block
    /// whose address is kept at 0x610(gp). It then fills in the box position, colour and per-glyph
    /// x/y, and builds two primitives per drawn glyph before passing the block on. Working values
    /// live in slots of the 272-byte frame it pops on return.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005F9B0(CpuContext c, IMemory m) {
        // m must be a PSMemory, or the cast throws InvalidCastException.
        PSMemory r = (PSMemory)m;
        long product;
        ulong wideProduct;
        // func_80060D48 gets the address of slot 0x48(sp). Its V0 result is kept at 0x48(s5).
        c.A0 = c.SP + 72;
        c.RA = 2147875256;
        func_80060D48(c, m); // jal 0x80060D48
        r.WriteU16(c.S5 + 72, (ushort)(c.V0)); // sh $v0, 0x48($s5)
        // 0x4A(s5) is half of that value as a signed halfword, rounding down: 25 gives 12, and -5
        // gives -3.
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 17); // sra $v0, $v0, 17
        r.WriteU16(c.S5 + 74, (ushort)(c.V0)); // sh $v0, 0x4A($s5)
        c.T2 = r.ReadU32(c.SP + 112); // lw $t2, 0x70($sp)
        c.T3 = 1; // addiu $t3, $zero, 0x1
        // T2 must be 1 on arrival at L_8005FA1C. It is compared with 0x6C(sp) and added to
        // 0xA8(sp).
        if (c.T2 != c.T3) { // bne $t2, $t3, L_8005FA1C
            c.T2 = 1; // addiu $t2, $zero, 0x1
            goto L_8005FA1C;
        }
        c.T2 = 1; // addiu $t2, $zero, 0x1
        // When both 0x70 and 0x74(sp) are 1, byte 64 is written through the pointer in 0x48(sp).
        // When only 0x70(sp) is 1, that pointer steps back 2 instead.
        c.T2 = r.ReadU32(c.SP + 116); // lw $t2, 0x74($sp)
        if (c.T2 != c.T3) { // bne $t2, $t3, L_8005FA24
            c.V0 = 64; // addiu $v0, $zero, 0x40
        } else {
            c.V0 = 64; // addiu $v0, $zero, 0x40
            c.V1 = r.ReadU32(c.SP + 72); // lw $v1, 0x48($sp)
            r.WriteU8(c.V1, (byte)(c.V0)); // sb $v0, 0x0($v1)
            goto L_8005FA58; // nop 
        }
        c.V0 = r.ReadU32(c.SP + 72); // lw $v0, 0x48($sp)
        c.V0 = c.V0 - 2; // addiu $v0, $v0, -0x2
        r.WriteU32(c.SP + 72, c.V0); // sw $v0, 0x48($sp)
        L_8005FA58:
        c.V1 = c.S6 << 16; // sll $v1, $s6, 16
        c.T2 = r.ReadU16(c.SP + 136); // lh $t2, 0x88($sp)
        c.T3 = r.ReadU32(c.SP + 72); // lw $t3, 0x48($sp)
        // Shifting both sides left 16 compares only the low halfwords, signed. This keeps 0x88(sp)
        // at least S6.
        c.V0 = c.T2 << 16; // sll $v0, $t2, 16
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0); // slt $v0, $v0, $v1
        if (c.V0 == 0) { // beql $v0, $zero, L_8005FA5C
            r.WriteU32(c.SP + 100, c.T3); // sw $t3, 0x64($sp)
        } else {
            r.WriteU32(c.SP + 100, c.T3); // sw $t3, 0x64($sp)
            r.WriteU16(c.SP + 136, (ushort)(c.S6)); // sh $s6, 0x88($sp)
        }
        // This keeps 0x98(sp) at least S3.
        c.T3 = r.ReadU16(c.SP + 152); // lh $t3, 0x98($sp)
        c.V1 = c.S3 << 16; // sll $v1, $s3, 16
        c.V0 = c.T3 << 16; // sll $v0, $t3, 16
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0); // slt $v0, $v0, $v1
        if (c.V0 != 0) { // bnel $v0, $zero, L_8005FA70
            r.WriteU16(c.SP + 152, (ushort)(c.S3)); // sh $s3, 0x98($sp)
        }
        c.T2 = r.ReadU16(c.SP + 128); // lh $t2, 0x80($sp)
        c.T3 = r.ReadU16(c.SP + 152); // lh $t3, 0x98($sp)
        // The sum is stored as 16 bits, so zero-extending the reads gives the same result as
        // sign-extending them.
        c.T2 = c.T2 + c.T3; // addu $t2, $t2, $t3
        r.WriteU16(c.SP + 128, (ushort)(c.T2)); // sh $t2, 0x80($sp)
        c.T2 = r.ReadU16(c.SP + 144); // lhu $t2, 0x90($sp)
        // FP counts up, and 0x90(sp) keeps its largest value, compared as signed 16 bits.
        c.FP = c.FP + 1; // addiu $fp, $fp, 0x1
        c.V0 = c.T2 << 16; // sll $v0, $t2, 16
        c.V0 = (uint)((int)c.V0 >> 16); // sra $v0, $v0, 16
        c.V0 = (uint)((int)c.V0 < (int)c.FP ? 1 : 0); // slt $v0, $v0, $fp
        if (c.V0 == 0) { // beq $v0, $zero, L_8005FA98
            c.S6 = 0; // or $s6, $zero, $zero
        } else {
            c.S6 = 0; // or $s6, $zero, $zero
            r.WriteU16(c.SP + 144, (ushort)(c.FP)); // sh $fp, 0x90($sp)
        }
        // S6 and S3 restart at 0 after their maxima are taken.
        c.S3 = c.S6; // or $s3, $s6, $zero
        c.T3 = 1; // addiu $t3, $zero, 0x1
        r.WriteU16(c.SP + 160, (ushort)(0)); // sh $zero, 0xA0($sp)
        r.WriteU32(c.SP + 80, c.T3); // sw $t3, 0x50($sp)
        r.WriteU32(c.SP + 112, 0); // sw $zero, 0x70($sp)
        goto L_8005FB4C; // nop 
        L_8005FAB8:
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        // Reached from the backward scan with V1 on the record whose bit 0 was clear and A0
        // holding its flags.
        c.T2 = r.ReadU32(c.SP + 120); // lw $t2, 0x78($sp)
        c.V0 = c.A0 | c.T2;
        r.WriteU16(c.V1 + 2, (ushort)(c.V0)); // sh $v0, 0x2($v1)
        goto L_8005FBE0; // nop 
        L_8005FA1C:
        c.T3 = r.ReadU32(c.SP + 108); // lw $t3, 0x6C($sp)
        // T2 is 1 here. When 0x6C(sp) is 1, a record is opened at 0x4C(sp) with FP in the first
        // halfword, zeros at +2 to +6 and the 0x48(sp) pointer at +8. Also 0x68 and 0x6C(sp)
        // clear, 0xA8(sp) gains one and 0x50(sp) becomes 2.
        if (c.T3 == c.T2) { // beq $t3, $t2, L_8005FB5C
            c.T3 = r.ReadU16(c.SP + 168); // lh $t3, 0xA8($sp)
            c.V0 = r.ReadU32(c.SP + 76); // lw $v0, 0x4C($sp)
            c.V1 = r.ReadU32(c.SP + 72); // lw $v1, 0x48($sp)
            r.WriteU32(c.SP + 104, 0); // sw $zero, 0x68($sp)
            r.WriteU32(c.SP + 108, 0); // sw $zero, 0x6C($sp)
            c.T3 = c.T3 + c.T2; // addu $t3, $t3, $t2
            c.T2 = 2; // addiu $t2, $zero, 0x2
            r.WriteU16(c.SP + 168, (ushort)(c.T3)); // sh $t3, 0xA8($sp)
            r.WriteU32(c.SP + 80, c.T2); // sw $t2, 0x50($sp)
            r.WriteU16(c.V0, (ushort)(c.FP)); // sh $fp, 0x0($v0)
            r.WriteU16(c.V0 + 2, (ushort)(0)); // sh $zero, 0x2($v0)
            r.WriteU16(c.V0 + 4, (ushort)(0)); // sh $zero, 0x4($v0)
            r.WriteU16(c.V0 + 6, (ushort)(0)); // sh $zero, 0x6($v0)
            r.WriteU32(c.V0 + 8, c.V1); // sw $v1, 0x8($v0)
            c.T3 = r.ReadU16(c.SP + 160); // lh $t3, 0xA0($sp)
            c.V1 = c.T3 << 16; // sll $v1, $t3, 16
            // V1 is the halfword at 0xA0(sp) times 4, sign-extended. Values 0 to 2 keep the zeroed
            // word inside the 24-byte record.
            c.V1 = (uint)((int)c.V1 >> 14); // sra $v1, $v1, 14
            c.V1 = c.V1 + c.V0; // addu $v1, $v1, $v0
            c.V0 = c.V0 + 24; // addiu $v0, $v0, 0x18
            r.WriteU32(c.V1 + 12, 0); // sw $zero, 0xC($v1)
            r.WriteU32(c.SP + 76, c.V0); // sw $v0, 0x4C($sp)
            // The next slot starts with zero flags, so bit 0 reads clear until it is filled.
            r.WriteU16(c.V0 + 2, (ushort)(0)); // sh $zero, 0x2($v0)
        }
        // When 0x78(sp) is nonzero, records are scanned backward from the last one written. The
        // first record with flag bit 0 clear gets 0x78(sp) ORed in. If every record has bit 0 set,
        // the value is dropped. Either way 0x78(sp) is then cleared.
        L_8005FB4C:
        c.T2 = r.ReadU32(c.SP + 120); // lw $t2, 0x78($sp)
        if (c.T2 == 0) { // beq $t2, $zero, L_8005FC94
            goto L_8005FC94; // nop 
        }
        c.V1 = r.ReadU32(c.SP + 76); // lw $v1, 0x4C($sp)
        c.T3 = r.ReadU32(c.SP + 84); // lw $t3, 0x54($sp)
        c.V1 = c.V1 - 24; // addiu $v1, $v1, -0x18
        c.V0 = (uint)(c.V1 < c.T3 ? 1 : 0); // sltu $v0, $v1, $t3
        // The bound test is unsigned, so the scan is skipped when the last record would lie below
        // 0x54(sp), as happens with no records.
        if (c.V0 == 0) { // bne $v0, $zero, L_8005FBE0
            L_8005FB74:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.A0 = r.ReadU16(c.V1 + 2); // lhu $a0, 0x2($v1)
            c.V0 = c.A0 & 1;
            if (c.V0 == 0) { // beq $v0, $zero, L_8005FAB8
                goto L_8005FAB8; // nop 
            }
            c.T2 = r.ReadU32(c.SP + 84); // lw $t2, 0x54($sp)
            c.V1 = c.V1 - 24; // addiu $v1, $v1, -0x18
            c.V0 = (uint)(c.V1 < c.T2 ? 1 : 0); // sltu $v0, $v1, $t2
            if (c.V0 == 0) { // beql $v0, $zero, L_8005FB74
                goto L_8005FB74;
            }
        }
        L_8005FBE0:
        r.WriteU32(c.SP + 120, 0); // sw $zero, 0x78($sp)
        // A nonzero S4 hands off to func_8005F7B4 and returns, so none of the steps below run on
        // that path.
        L_8005FC94:
        if (c.S4 != 0) { // bne $s4, $zero, L_8005FC9C
            func_8005F7B4(c, m); // jal 0x8005F7B4
            return;
        }
        c.A0 = r.ReadU32(c.SP + 76); // lw $a0, 0x4C($sp)
        c.T3 = r.ReadU32(c.SP + 84); // lw $t3, 0x54($sp)
        // Counts the 24-byte records between 0x54(sp) and the write pointer without a divide. The
        // shifts and adds multiply the difference by 0x55555555, negating it turns that into the
        // difference times the inverse of 3 modulo 2^32, and the shift right by 3 completes the
        // division by 24. This is exact only when the difference is a multiple of 24. Example: 72
        // bytes gives -24, negated 24, shifted to 3, plus 1 is 4.
        c.V1 = c.A0 - c.T3; // subu $v1, $a0, $t3
        c.V0 = c.V1 << 2; // sll $v0, $v1, 2
        c.V0 = c.V0 + c.V1; // addu $v0, $v0, $v1
        c.V1 = c.V0 << 4; // sll $v1, $v0, 4
        c.V0 = c.V0 + c.V1; // addu $v0, $v0, $v1
        c.V1 = c.V0 << 8; // sll $v1, $v0, 8
        c.V0 = c.V0 + c.V1; // addu $v0, $v0, $v1
        c.V1 = c.V0 << 16; // sll $v1, $v0, 16
        c.V0 = c.V0 + c.V1; // addu $v0, $v0, $v1
        c.V0 = 0 - c.V0; // subu $v0, $zero, $v0
        c.V0 = (uint)((int)c.V0 >> 3); // sra $v0, $v0, 3
        c.V0 = c.V0 + 1; // addiu $v0, $v0, 0x1
        r.WriteU16(c.SP + 184, (ushort)(c.V0)); // sh $v0, 0xB8($sp)
        // The terminator record has 0xFFFF in its first halfword and zero flags. The +1 above
        // counts it, so 0xB8(sp) is the record count including it, and the drawing pass skips it
        // because bit 0 of its flags is clear.
        c.V0 = 0xFFFFFFFF; // addiu $v0, $zero, -0x1
        r.WriteU16(c.A0, (ushort)(c.V0)); // sh $v0, 0x0($a0)
        r.WriteU16(c.A0 + 2, (ushort)(0)); // sh $zero, 0x2($a0)
        c.T2 = r.ReadU16(c.SP + 152); // lh $t2, 0x98($sp)
        c.T3 = r.ReadU16(c.SP + 208); // lh $t3, 0xD0($sp)
        c.V0 = c.T2 << 16; // sll $v0, $t2, 16
        c.V1 = c.T3 << 16; // sll $v1, $t3, 16
        // If 0x98(sp) is smaller than 0xD0(sp), it takes that value, and 0x88(sp) becomes 13 times
        // it, built as ((n × 2 + n) << 2) + n. Example: 10 gives 130.
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0); // slt $v0, $v0, $v1
        if (c.V0 == 0) { // beq $v0, $zero, L_8005FD00
            c.A0 = (uint)((int)c.V1 >> 16); // sra $a0, $v1, 16
        } else {
            c.A0 = (uint)((int)c.V1 >> 16); // sra $a0, $v1, 16
            c.T2 = c.T3; // or $t2, $t3, $zero
            r.WriteU16(c.SP + 152, (ushort)(c.T2)); // sh $t2, 0x98($sp)
            c.V0 = c.A0 << 1; // sll $v0, $a0, 1
            c.V0 = c.V0 + c.A0; // addu $v0, $v0, $a0
            c.V0 = c.V0 << 2; // sll $v0, $v0, 2
            c.V0 = c.V0 + c.A0; // addu $v0, $v0, $a0
            r.WriteU16(c.SP + 136, (ushort)(c.V0)); // sh $v0, 0x88($sp)
        }
        c.T3 = r.ReadU32(c.SP + 96); // lw $t3, 0x60($sp)
        c.V0 = r.ReadU32(c.T3 + 4); // lw $v0, 0x4($t3)
        // A zero or negative count at +4 of the 0x60(sp) object skips all of this, and 0xC8(sp)
        // keeps its prior value.
        if ((int)c.V0 <= 0) { // blez $v0, L_8005FDD0
            c.A1 = 0; // or $a1, $zero, $zero
        } else {
            c.A1 = 0; // or $a1, $zero, $zero
            // Walks the 12-byte entries backward from the one before 0x5C(sp) down to the one at
            // 0x58(sp). A1 tracks the largest count at +8, and the inner loop raises the word at
            // +8 of the 0x60(sp) object to the widest glyph byte +2 among the entry's records,
            // which start at index +10. Afterwards 0x5C(sp) is left one entry before 0x58(sp).
            c.V0 = r.ReadU32(c.SP + 92); // lw $v0, 0x5C($sp)
            c.T3 = r.ReadU32(c.SP + 88); // lw $t3, 0x58($sp)
            c.T2 = c.V0; // or $t2, $v0, $zero
            c.T2 = c.T2 - 12; // addiu $t2, $t2, -0xC
            // Equal pointers mean no entries, so nothing is scanned and A1 stays 0.
            if (c.V0 == c.T3) { // beq $v0, $t3, L_8005FD6C
                r.WriteU32(c.SP + 92, c.T2); // sw $t2, 0x5C($sp)
            } else {
                r.WriteU32(c.SP + 92, c.T2); // sw $t2, 0x5C($sp)
                c.A0 = c.T2; // or $a0, $t2, $zero
dm_1010_func_8005FD44_0:
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = c.A1 << 16; // sll $v0, $a1, 16
                c.V1 = (uint)(short)r.ReadU16(c.A0 + 8); // lh $v1, 0x8($a0)
                c.V0 = (uint)((int)c.V0 >> 16); // sra $v0, $v0, 16
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0); // slt $v0, $v0, $v1
                c.V1 = r.ReadU16(c.A0 + 8); // lhu $v1, 0x8($a0)
                if (c.V0 != 0) { // bnel $v0, $zero, L_8005FD80
                    c.A1 = c.V1; // or $a1, $v1, $zero
                }
                c.V0 = (uint)(short)r.ReadU16(c.A0 + 8); // lh $v0, 0x8($a0)
                c.V1 = (uint)(short)r.ReadU16(c.A0 + 10); // lh $v1, 0xA($a0)
                c.T2 = r.ReadU32(c.SP + 84); // lw $t2, 0x54($sp)
                c.S3 = c.V0 - 1; // addiu $s3, $v0, -0x1
                // (i × 2 + i) << 3 is i × 24, giving the address of record i from 0x54(sp).
                c.V0 = c.V1 << 1; // sll $v0, $v1, 1
                c.V0 = c.V0 + c.V1; // addu $v0, $v0, $v1
                c.V0 = c.V0 << 3; // sll $v0, $v0, 3
                c.V1 = c.T2 + c.V0; // addu $v1, $t2, $v0
                // A count of zero or less skips the inner scan.
                if ((int)c.S3 < 0) { // bltz $s3, L_8005FDBC
                    r.WriteU32(c.SP + 76, c.V1); // sw $v1, 0x4C($sp)
                } else {
                    r.WriteU32(c.SP + 76, c.V1); // sw $v1, 0x4C($sp)
                    c.V0 = c.S3 << 1; // sll $v0, $s3, 1
                    c.V0 = c.V0 + c.S3; // addu $v0, $v0, $s3
                    c.V0 = c.V0 << 3; // sll $v0, $v0, 3
                    c.V1 = c.V0 + c.V1; // addu $v1, $v0, $v1
dm_1010_func_8005FD90_0:
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = r.ReadU32(c.V1 + 16); // lw $v0, 0x10($v1)
                    c.T3 = r.ReadU32(c.SP + 96); // lw $t3, 0x60($sp)
                    c.S1 = r.ReadU8(c.V0 + 2); // lbu $s1, 0x2($v0)
                    c.V0 = r.ReadU32(c.T3 + 8); // lw $v0, 0x8($t3)
                    c.V0 = (uint)((int)c.V0 < (int)c.S1 ? 1 : 0); // slt $v0, $v0, $s1
                    if (c.V0 != 0) { // bne $v0, $zero, L_8005FDB0
                        r.WriteU32(c.T3 + 8, c.S1); // sw $s1, 0x8($t3)
                    }
                    c.S3 = c.S3 - 1; // addiu $s3, $s3, -0x1
                    if ((int)c.S3 >= 0) { // bgez $s3, L_8005FD90
                        c.V1 = c.V1 - 24; // addiu $v1, $v1, -0x18
                        goto dm_1010_func_8005FD90_0;
                    }
                    c.V1 = c.V1 - 24; // addiu $v1, $v1, -0x18
                }
                c.V0 = c.A0; // or $v0, $a0, $zero
                c.A0 = c.A0 - 12; // addiu $a0, $a0, -0xC
                c.T2 = r.ReadU32(c.SP + 92); // lw $t2, 0x5C($sp)
                c.T3 = r.ReadU32(c.SP + 88); // lw $t3, 0x58($sp)
                c.T2 = c.T2 - 12; // addiu $t2, $t2, -0xC
                if (c.V0 != c.T3) { // bne $v0, $t3, L_8005FD44
                    r.WriteU32(c.SP + 92, c.T2); // sw $t2, 0x5C($sp)
                    goto dm_1010_func_8005FD44_0;
                }
                r.WriteU32(c.SP + 92, c.T2); // sw $t2, 0x5C($sp)
            }
            c.T2 = r.ReadU32(c.SP + 96); // lw $t2, 0x60($sp)
            c.V0 = c.A1 << 16; // sll $v0, $a1, 16
            c.A0 = r.ReadU32(c.T2 + 8); // lw $a0, 0x8($t2)
            c.V0 = (uint)((int)c.V0 >> 16); // sra $v0, $v0, 16
            // S1 is the widest glyph times the largest count.
            product = (long)(int)c.A0 * (int)c.V0; // mult $a0, $v0
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.T2 = r.ReadU16(c.SP + 136); // lh $t2, 0x88($sp)
            c.V0 = c.T2 << 16; // sll $v0, $t2, 16
            c.V0 = (uint)((int)c.V0 >> 16); // sra $v0, $v0, 16
            c.S1 = c.LO; // mflo $s1
            c.V0 = (uint)((int)c.V0 < (int)c.S1 ? 1 : 0); // slt $v0, $v0, $s1
            // 0x88(sp) is raised to S1 only when S1 is larger.
            if (c.V0 == 0) { // beq $v0, $zero, L_8005FE5C
                c.V1 = c.S1 << 16; // sll $v1, $s1, 16
            } else {
                c.V1 = c.S1 << 16; // sll $v1, $s1, 16
                c.T3 = r.ReadU16(c.SP + 192); // lh $t3, 0xC0($sp)
                c.V0 = c.T3 << 16; // sll $v0, $t3, 16
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0); // slt $v0, $v0, $v1
                if (c.V0 == 0) { // beql $v0, $zero, L_8005FE60
                    r.WriteU16(c.SP + 136, (ushort)(c.S1)); // sh $s1, 0x88($sp)
                } else {
                    r.WriteU16(c.SP + 136, (ushort)(c.S1)); // sh $s1, 0x88($sp)
                    c.T2 = r.ReadU32(c.SP + 96); // lw $t2, 0x60($sp)
                    c.V0 = r.ReadU16(c.T2 + 8);
                    // When S1 exceeds 0xC0(sp), that limit is rounded up to an odd multiple of the
                    // glyph width: ceil(limit / width), OR 1, times width. Example: limit 100 with
                    // width 10 gives 109 / 10 = 10, then 11, then 110.
                    c.V1 = c.T3 - 1; // addiu $v1, $t3, -0x1
                    c.V0 = c.V0 + c.V1; // addu $v0, $v0, $v1
                    c.V0 = c.V0 << 16; // sll $v0, $v0, 16
                    c.V0 = (uint)((int)c.V0 >> 16); // sra $v0, $v0, 16
                    if (c.A0 != 0) { // div $0, $v0, $a0
                        // In C#, int.MinValue divided by -1 throws OverflowException. This path
                        // instead gives LO the dividend and HI zero.
                        if (c.V0 == 0x80000000 && c.A0 == 0xFFFFFFFF) {
                            c.LO = c.V0;
                            c.HI = 0;
                        } else {
                            c.LO = (uint)((int)c.V0 / (int)c.A0);
                            c.HI = (uint)((int)c.V0 % (int)c.A0);
                        }
                    }
                    c.V0 = c.LO; // mflo $v0
                    c.S1 = c.V0 | 1; // ori $s1, $v0, 0x1
                    product = (long)(int)c.S1 * (int)c.A0; // mult $s1, $a0
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.T2 = c.LO; // mflo $t2
                    r.WriteU16(c.SP + 192, (ushort)(c.T2)); // sh $t2, 0xC0($sp)
                }
            }
            // The candidate height limit is 0x48(s5) plus 15.
            c.V0 = r.ReadU16(c.S5 + 72);
            c.V0 = c.V0 + 15; // addiu $v0, $v0, 0xF
            r.WriteU16(c.SP + 200, (ushort)(c.V0)); // sh $v0, 0xC8($sp)
        }
        c.T2 = r.ReadU16(c.SP + 136); // lh $t2, 0x88($sp)
        c.A2 = r.ReadU16(c.S5 + 72);
        c.V0 = c.T2 << 16; // sll $v0, $t2, 16
        c.T2 = r.ReadU16(c.SP + 144); // lhu $t2, 0x90($sp)
        // A0 is the line maximum in 0x90(sp) times the height at 0x48(s5). Only its low 16 bits,
        // sign-extended, are used below.
        product = (long)(int)c.T2 * (int)c.A2; // mult $t2, $a2
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.T3 = r.ReadU16(c.SP + 192); // lh $t3, 0xC0($sp)
        c.V1 = c.T3 << 16; // sll $v1, $t3, 16
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0); // slt $v0, $v0, $v1
        c.A0 = c.LO; // mflo $a0
        // 0xC0(sp) becomes the smaller of itself and 0x88(sp).
        if (c.V0 != 0) {
            c.T3 = r.ReadU16(c.SP + 136); // lh $t3, 0x88($sp)
            r.WriteU16(c.SP + 192, (ushort)(c.T3)); // sh $t3, 0xC0($sp)
        }
        c.T2 = r.ReadU16(c.SP + 200); // lhu $t2, 0xC8($sp)
        c.V0 = c.A0 << 16; // sll $v0, $a0, 16
        c.A1 = (uint)((int)c.V0 >> 16); // sra $a1, $v0, 16
        c.V1 = c.T2 << 16; // sll $v1, $t2, 16
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0); // slt $v0, $v0, $v1
        // 0xC8(sp) becomes the smaller of itself and that product.
        if (c.V0 == 0) { // beq $v0, $zero, L_8005FEC4
            c.V1 = c.A2 << 16; // sll $v1, $a2, 16
        } else {
            c.V1 = c.A2 << 16; // sll $v1, $a2, 16
            r.WriteU16(c.SP + 200, (ushort)(c.A0)); // sh $a0, 0xC8($sp)
        }
        c.T3 = r.ReadU16(c.SP + 200); // lhu $t3, 0xC8($sp)
        c.V1 = (uint)((int)c.V1 >> 16); // sra $v1, $v1, 16
        c.V0 = c.T3 << 16; // sll $v0, $t3, 16
        c.V0 = (uint)((int)c.V0 >> 16); // sra $v0, $v0, 16
        // S6 = ceil(0xC8(sp) / height), computed as (value - 1 + height) / height. Example: 50
        // with height 12 gives 61 / 12 = 5. A zero height skips the divide, and LO still holds the
        // product above, which is zero because the height is a factor, so S6 becomes 0.
        c.V0 = c.V0 - 1; // addiu $v0, $v0, -0x1
        c.V0 = c.V0 + c.V1; // addu $v0, $v0, $v1
        if (c.V1 != 0) { // div $0, $v0, $v1
            if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF) {
                c.LO = c.V0;
                c.HI = 0;
            } else {
                c.LO = (uint)((int)c.V0 / (int)c.V1);
                c.HI = (uint)((int)c.V0 % (int)c.V1);
            }
        }
        c.V0 = c.LO; // mflo $v0
        // 0x5A(s5) is recomputed only when bit 0 of the halfword at 0x44(s5) is set. A nonzero
        // 0x5A(s5) feeds its own divisor.
        c.V1 = r.ReadU16(c.S5 + 68);
        c.V1 = c.V1 & 1; // andi $v1, $v1, 0x1
        if (c.V1 == 0) { // beq $v1, $zero, L_8005FF04
            c.S6 = c.V0; // or $s6, $v0, $zero
        } else {
            c.S6 = c.V0; // or $s6, $v0, $zero
            c.A0 = (uint)(short)r.ReadU16(c.S5 + 90); // lh $a0, 0x5A($s5)
            if (c.A0 == 0) { // beq $a0, $zero, L_8005FF7C
                c.V1 = c.A1 << 12; // sll $v1, $a1, 12
            } else {
                // Scaled by 4096: (A1 << 12) / ((0x5A(s5) × 15) >> 6). Example: A1 30 and 0x5A 64
                // give 960 >> 6 = 15, and 122880 / 15 = 8192.
                c.V1 = c.A1 << 12; // sll $v1, $a1, 12
                c.V0 = c.A0 << 4; // sll $v0, $a0, 4
                c.V0 = c.V0 - c.A0; // subu $v0, $v0, $a0
                c.V0 = (uint)((int)c.V0 >> 6); // sra $v0, $v0, 6
                if (c.V0 != 0) { // div $0, $v1, $v0
                    if (c.V1 == 0x80000000 && c.V0 == 0xFFFFFFFF) {
                        c.LO = c.V1;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)c.V1 / (int)c.V0);
                        c.HI = (uint)((int)c.V1 % (int)c.V0);
                    }
                }
                c.V1 = c.LO; // mflo $v1
                r.WriteU16(c.S5 + 90, (ushort)(c.V1)); // sh $v1, 0x5A($s5)
                goto L_80060048; // nop 
            }
            // Here the divisor is ((0x80(sp) × 75) >> 10) × 60. Example: 1000 gives 73 × 60 =
            // 4380, and A1 120 gives 491520 / 4380 = 112.
            c.T2 = r.ReadU16(c.SP + 128); // lh $t2, 0x80($sp)
            c.A1 = c.A1 << 12; // sll $a1, $a1, 12
            c.V0 = c.T2 << 16; // sll $v0, $t2, 16
            c.V0 = (uint)((int)c.V0 >> 16); // sra $v0, $v0, 16
            c.A0 = c.V0 << 2; // sll $a0, $v0, 2
            c.A0 = c.A0 + c.V0; // addu $a0, $a0, $v0
            c.V1 = c.A0 << 4; // sll $v1, $a0, 4
            c.V1 = c.V1 - c.A0; // subu $v1, $v1, $a0
            c.V1 = (uint)((int)c.V1 >> 10); // sra $v1, $v1, 10
            c.V0 = c.V1 << 4; // sll $v0, $v1, 4
            c.V0 = c.V0 - c.V1; // subu $v0, $v0, $v1
            c.V0 = c.V0 << 2; // sll $v0, $v0, 2
            if (c.V0 != 0) { // div $0, $a1, $v0
                if (c.A1 == 0x80000000 && c.V0 == 0xFFFFFFFF) {
                    c.LO = c.A1;
                    c.HI = 0;
                } else {
                    c.LO = (uint)((int)c.A1 / (int)c.V0);
                    c.HI = (uint)((int)c.A1 % (int)c.V0);
                }
            }
            c.A1 = c.LO; // mflo $a1
            r.WriteU16(c.S5 + 90, (ushort)(c.A1)); // sh $a1, 0x5A($s5)
        }
        // Size of the block reserved below. It uses the same terms that later set the header
        // pointers: 24 per record (0xB8(sp)), 56 per entry in 0xB0(sp), 196 of header, 4 × (rows +
        // 3) and 4 × (0xA8(sp) + 1). Example: 5 records, 2 entries, 3 rows and 2 in 0xA8(sp) give
        // 120 + 112 + 196 + 24 + 12 = 464.
        L_80060048:
        c.T2 = r.ReadU16(c.SP + 184); // lh $t2, 0xB8($sp)
        c.T3 = r.ReadU16(c.SP + 176); // lh $t3, 0xB0($sp)
        c.V1 = c.T2 << 16; // sll $v1, $t2, 16
        c.V1 = (uint)((int)c.V1 >> 16); // sra $v1, $v1, 16
        c.V0 = c.V1 << 1; // sll $v0, $v1, 1
        c.V0 = c.V0 + c.V1; // addu $v0, $v0, $v1
        // (n × 2 + n) << 3 is 24 bytes per record.
        c.S4 = c.V0 << 3; // sll $s4, $v0, 3
        c.V0 = c.T3 << 16; // sll $v0, $t3, 16
        c.V0 = (uint)((int)c.V0 >> 16); // sra $v0, $v0, 16
        c.V1 = c.V0 << 1; // sll $v1, $v0, 1
        // 14 × n shifted left 2 gives 56 bytes per entry, which is room for two 28-byte
        // primitives.
        c.V0 = c.V0 << 4; // sll $v0, $v0, 4
        c.V0 = c.V0 - c.V1; // subu $v0, $v0, $v1
        c.S3 = c.V0 << 2; // sll $s3, $v0, 2
        c.V1 = c.S3 + 196; // addiu $v1, $s3, 0xC4
        c.V1 = c.S4 + c.V1; // addu $v1, $s4, $v1
        c.V0 = c.S6 << 16; // sll $v0, $s6, 16
        c.S2 = (uint)((int)c.V0 >> 16); // sra $s2, $v0, 16
        c.V0 = c.S2 + 3; // addiu $v0, $s2, 0x3
        c.V0 = c.V0 << 2; // sll $v0, $v0, 2
        c.V1 = c.V1 + c.V0; // addu $v1, $v1, $v0
        c.T2 = r.ReadU16(c.SP + 168); // lh $t2, 0xA8($sp)
        c.T3 = r.ReadU32(c.SP + 96); // lw $t3, 0x60($sp)
        c.V0 = c.T2 << 16; // sll $v0, $t2, 16
        c.S0 = (uint)((int)c.V0 >> 16); // sra $s0, $v0, 16
        c.V0 = c.S0 + 1; // addiu $v0, $s0, 0x1
        c.V0 = c.V0 << 2; // sll $v0, $v0, 2
        c.V1 = c.V1 + c.V0; // addu $v1, $v1, $v0
        c.A0 = r.ReadU32(c.T3 + 4); // lw $a0, 0x4($t3)
        // The tail is 64 bytes when the 0x60(sp) object has no entries, otherwise 80 plus 12 per
        // entry. The 464 example becomes 528, or 568 with two entries.
        if ((int)c.A0 <= 0) { // blez $a0, L_80060240
            c.S1 = c.V1 + 64; // addiu $s1, $v1, 0x40
        } else {
            c.S1 = c.V1 + 64; // addiu $s1, $v1, 0x40
            c.V1 = c.V1 + 80; // addiu $v1, $v1, 0x50
            c.V0 = c.A0 << 1; // sll $v0, $a0, 1
            c.V0 = c.V0 + c.A0; // addu $v0, $v0, $a0
            c.V0 = c.V0 << 2; // sll $v0, $v0, 2
            c.S1 = c.V1 + c.V0; // addu $s1, $v1, $v0
        }
        c.A0 = c.S1; // or $a0, $s1, $zero
        c.A1 = 0; // or $a1, $zero, $zero
        c.RA = 2147878320;
        func_800A403C(c, m); // jal 0x800A403C
        // The block address is kept at 0x610(gp). Later steps reload it from there because calls
        // may change A0–A3, V0, V1 and T0–T9.
        c.A0 = c.V0; // or $a0, $v0, $zero
        c.A1 = c.S5; // or $a1, $s5, $zero
        r.WriteU32(c.GP + 1552, c.A0); // sw $a0, 0x610($gp)
        // 196 is the header length, and the record area begins at that offset.
        c.A2 = 196; // addiu $a2, $zero, 0xC4
        c.RA = 2147878340;
        func_800234C4(c, m); // jal 0x800234C4
        c.A1 = 0; // or $a1, $zero, $zero
        c.A2 = 2; // addiu $a2, $zero, 0x2
        c.V0 = c.S2 << ((int)c.A2 & 31); // sllv $v0, $s2, $a2
        c.T0 = r.ReadU32(c.GP + 1552); // lw $t0, 0x610($gp)
        c.V0 = c.V0 + 12; // addiu $v0, $v0, 0xC
        // Carves the block in order: records at +196 (pointer at 0x20), then 0x2C after the record
        // bytes, 0x24 after 56 per entry, 0x28 after 4 × (rows + 3), and 0x18 after 4 × (0xA8(sp)
        // + 1). These offsets must stay in step with the size summed above or the areas run past
        // the block.
        c.V1 = c.T0 + 196; // addiu $v1, $t0, 0xC4
        r.WriteU32(c.T0 + 32, c.V1); // sw $v1, 0x20($t0)
        c.V1 = c.V1 + c.S4; // addu $v1, $v1, $s4
        r.WriteU32(c.T0 + 44, c.V1); // sw $v1, 0x2C($t0)
        c.V1 = c.V1 + c.S3; // addu $v1, $v1, $s3
        r.WriteU32(c.T0 + 36, c.V1); // sw $v1, 0x24($t0)
        c.V1 = c.V1 + c.V0; // addu $v1, $v1, $v0
        c.V0 = c.S0 << ((int)c.A2 & 31); // sllv $v0, $s0, $a2
        c.V0 = c.V0 + 4; // addiu $v0, $v0, 0x4
        r.WriteU32(c.T0 + 40, c.V1); // sw $v1, 0x28($t0)
        c.V1 = c.V1 + c.V0; // addu $v1, $v1, $v0
        r.WriteU32(c.T0 + 24, c.V1); // sw $v1, 0x18($t0)
        c.T2 = r.ReadU16(c.SP + 192); // lh $t2, 0xC0($sp)
        c.A3 = c.A1; // or $a3, $a1, $zero
        r.WriteU16(c.T0 + 84, (ushort)(c.T2)); // sh $t2, 0x54($t0)
        c.T3 = r.ReadU16(c.SP + 200); // lh $t3, 0xC8($sp)
        c.A0 = c.T0 + 80; // addiu $a0, $t0, 0x50
        r.WriteU16(c.T0 + 86, (ushort)(c.T3)); // sh $t3, 0x56($t0)
        c.RA = 2147878436;
        func_8009EFC4(c, m); // jal 0x8009EFC4
        c.A1 = r.ReadU32(c.GP + 1552); // lw $a1, 0x610($gp)
        // Box height at +0x56 is the clamped height plus 4, plus the halfwords at 0x68 and 0x6A of
        // s5. It gets 40 more when the word at +8 of the block equals the address formed in V0.
        c.A0 = r.ReadU16(c.A1 + 86); // lhu $a0, 0x56($a1)
        r.WriteU32(c.A1 + 28, c.V0); // sw $v0, 0x1C($a1)
        c.A0 = c.A0 + 4; // addiu $a0, $a0, 0x4
        r.WriteU16(c.A1 + 86, (ushort)(c.A0)); // sh $a0, 0x56($a1)
        c.V0 = r.ReadU16(c.S5 + 104);
        c.V1 = r.ReadU16(c.S5 + 106);
        c.V0 = c.V0 + c.V1; // addu $v0, $v0, $v1
        c.A0 = c.A0 + c.V0; // addu $a0, $a0, $v0
        c.V0 = 2148401152; // lui $v0, 0x8030
        c.V1 = r.ReadU32(c.A1 + 8); // lw $v1, 0x8($a1)
        c.V0 = c.V0 - 23524; // addiu $v0, $v0, -0x5BE4
        if (c.V1 != c.V0) { // bne $v1, $v0, L_80060118
            r.WriteU16(c.A1 + 86, (ushort)(c.A0)); // sh $a0, 0x56($a1)
        } else {
            r.WriteU16(c.A1 + 86, (ushort)(c.A0)); // sh $a0, 0x56($a1)
            c.V0 = c.A0 + 40; // addiu $v0, $a0, 0x28
            r.WriteU16(c.A1 + 86, (ushort)(c.V0)); // sh $v0, 0x56($a1)
        }
        // The box x is 256 minus half the width in 0xC0(sp), so the box is centred on x 256. Width
        // 200 gives 156.
        c.V0 = 256; // addiu $v0, $zero, 0x100
        c.T2 = r.ReadU16(c.SP + 192); // lh $t2, 0xC0($sp)
        c.A0 = r.ReadU32(c.GP + 1552); // lw $a0, 0x610($gp)
        c.V1 = c.T2 << 16; // sll $v1, $t2, 16
        c.V1 = (uint)((int)c.V1 >> 17); // sra $v1, $v1, 17
        c.V0 = c.V0 - c.V1; // subu $v0, $v0, $v1
        r.WriteU16(c.A0 + 80, (ushort)(c.V0)); // sh $v0, 0x50($a0)
        c.T3 = r.ReadU32(c.SP + 216); // lw $t3, 0xD8($sp)
        // With a nonzero word at 0xD8(sp), y is 120 minus half the height (height 60 gives 90).
        // With zero, y is 208 minus the full height (60 gives 148).
        if (c.T3 != 0) { // beql $t3, $zero, L_80060194
            c.V0 = 120; // addiu $v0, $zero, 0x78
        } else {
            c.V0 = 120; // addiu $v0, $zero, 0x78
            c.V1 = r.ReadU16(c.A0 + 86); // lhu $v1, 0x56($a0)
            c.V0 = 208; // addiu $v0, $zero, 0xD0
            goto L_80060198; // nop 
        }
        c.V1 = r.ReadU16(c.A0 + 86); // lhu $v1, 0x56($a0)
        c.V1 = c.V1 << 16; // sll $v1, $v1, 16
        c.V1 = (uint)((int)c.V1 >> 17); // sra $v1, $v1, 17
        L_80060198:
        c.V0 = c.V0 - c.V1; // subu $v0, $v0, $v1
        r.WriteU16(c.A0 + 82, (ushort)(c.V0)); // sh $v0, 0x52($a0)
        // Columns per row, 0xC0(sp) divided by the glyph width, go to +0xC of the 0x60(sp) object.
        c.T2 = r.ReadU32(c.SP + 96); // lw $t2, 0x60($sp)
        c.V0 = r.ReadU32(c.T2 + 4); // lw $v0, 0x4($t2)
        if ((int)c.V0 > 0) { // blez $v0, L_80060264
            c.T3 = r.ReadU16(c.SP + 192); // lh $t3, 0xC0($sp)
            c.V0 = r.ReadU32(c.T2 + 8); // lw $v0, 0x8($t2)
            c.V1 = c.T3 << 16; // sll $v1, $t3, 16
            c.A0 = (uint)((int)c.V1 >> 16); // sra $a0, $v1, 16
            if (c.V0 != 0) { // div $0, $a0, $v0
                if (c.A0 == 0x80000000 && c.V0 == 0xFFFFFFFF) {
                    c.LO = c.A0;
                    c.HI = 0;
                } else {
                    c.LO = (uint)((int)c.A0 / (int)c.V0);
                    c.HI = (uint)((int)c.A0 % (int)c.V0);
                }
            }
            c.V0 = c.LO; // mflo $v0
            c.V1 = r.ReadU32(c.T2 + 4); // lw $v1, 0x4($t2)
            c.S3 = 0; // or $s3, $zero, $zero
            if ((int)c.V1 <= 0) { // blez $v1, L_80060274
                r.WriteU32(c.T2 + 12, c.V0); // sw $v0, 0xC($t2)
            } else {
                r.WriteU32(c.T2 + 12, c.V0); // sw $v0, 0xC($t2)
                // 0x5C(sp) sits one entry before the first, so +8 then +12 lands on the first
                // entry's count at +8. Its first record index is at +10.
                c.T2 = r.ReadU32(c.SP + 92); // lw $t2, 0x5C($sp)
                c.T1 = c.A0; // or $t1, $a0, $zero
                c.A3 = c.T2 + 8; // addiu $a3, $t2, 0x8
                c.A3 = c.A3 + 12; // addiu $a3, $a3, 0xC
                c.T3 = r.ReadU32(c.SP + 96); // lw $t3, 0x60($sp)
dm_1010_func_80060250_0:
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V1 = (uint)(short)r.ReadU16(c.A3); // lh $v1, 0x0($a3)
                c.V0 = r.ReadU32(c.T3 + 8); // lw $v0, 0x8($t3)
                product = (long)(int)c.V1 * (int)c.V0; // mult $v1, $v0
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.T2 = c.LO; // mflo $t2
                c.V0 = c.T2 << 16; // sll $v0, $t2, 16
                c.V1 = (uint)((int)c.V0 >> 16); // sra $v1, $v0, 16
                // The line offset in 0x88(sp) is half the spare width when the line fits, and 0
                // when count × width exceeds 0xC0(sp). Example: width 120 with 8 glyphs of 12
                // gives 12.
                c.V0 = (uint)((int)c.T1 < (int)c.V1 ? 1 : 0); // slt $v0, $t1, $v1
                if (c.V0 != 0) { // beq $v0, $zero, L_800602AC
                    c.V0 = c.T1 - c.V1; // subu $v0, $t1, $v1
                } else {
                    c.V0 = c.T1 - c.V1; // subu $v0, $t1, $v1
                    // The difference is nonnegative on this path, so the unsigned shift equals an
                    // arithmetic one.
                    c.V0 = c.V0 >> 1; // sra $v0, $v0, 1
                    goto L_800602AC; // nop 
                }
                c.V0 = 0; // or $v0, $zero, $zero
                L_800602AC:
                r.WriteU16(c.SP + 136, (ushort)(c.V0)); // sh $v0, 0x88($sp)
                c.V0 = (uint)(short)r.ReadU16(c.A3); // lh $v0, 0x0($a3)
                c.V1 = (uint)(short)r.ReadU16(c.A3 + 2); // lh $v1, 0x2($a3)
                c.T3 = r.ReadU32(c.SP + 84); // lw $t3, 0x54($sp)
                c.A1 = c.V0 - 1; // addiu $a1, $v0, -0x1
                c.V0 = c.V1 << 1; // sll $v0, $v1, 1
                c.V0 = c.V0 + c.V1; // addu $v0, $v0, $v1
                c.V0 = c.V0 << 3; // sll $v0, $v0, 3
                c.V0 = c.T3 + c.V0; // addu $v0, $t3, $v0
                if ((int)c.A1 < 0) { // bltz $a1, L_80060320
                    r.WriteU32(c.SP + 76, c.V0); // sw $v0, 0x4C($sp)
                } else {
                    r.WriteU32(c.SP + 76, c.V0); // sw $v0, 0x4C($sp)
                    c.T2 = r.ReadU16(c.SP + 136); // lh $t2, 0x88($sp)
                    c.V0 = c.T2 << 16; // sll $v0, $t2, 16
                    c.T0 = (uint)((int)c.V0 >> 16); // sra $t0, $v0, 16
                    c.V0 = c.A1 << 1; // sll $v0, $a1, 1
                    c.V0 = c.V0 + c.A1; // addu $v0, $v0, $a1
                    c.A2 = c.V0 << 3; // sll $a2, $v0, 3
dm_1010_func_800602E8_0:
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.T3 = r.ReadU32(c.SP + 96); // lw $t3, 0x60($sp)
                    c.A0 = r.ReadU32(c.T3 + 8); // lw $a0, 0x8($t3)
                    product = (long)(int)c.A1 * (int)c.A0; // mult $a1, $a0
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.V1 = r.ReadU32(c.SP + 76); // lw $v1, 0x4C($sp)
                    c.V1 = c.A2 + c.V1; // addu $v1, $a2, $v1
                    c.V0 = r.ReadU32(c.V1 + 16); // lw $v0, 0x10($v1)
                    c.A2 = c.A2 - 24; // addiu $a2, $a2, -0x18
                    c.V0 = r.ReadU8(c.V0 + 2); // lbu $v0, 0x2($v0)
                    c.A1 = c.A1 - 1; // addiu $a1, $a1, -0x1
                    // Records are walked last to first. Each gets the entry number at +0xB and the
                    // same x at +4 and +8: index × cell + half the cell's spare room + offset.
                    // Example: index 2, cell 12, glyph 8 and offset 12 give 24 + 2 + 12 = 38.
                    r.WriteU8(c.V1 + 11, (byte)(c.S3)); // sb $s3, 0xB($v1)
                    c.A0 = c.A0 - c.V0; // subu $a0, $a0, $v0
                    c.S1 = (uint)((int)c.A0 >> 1); // sra $s1, $a0, 1
                    c.T2 = c.LO; // mflo $t2
                    c.V0 = c.T2 + c.S1; // addu $v0, $t2, $s1
                    c.S1 = c.V0 + c.T0; // addu $s1, $v0, $t0
                    r.WriteU16(c.V1 + 4, (ushort)(c.S1)); // sh $s1, 0x4($v1)
                    if ((int)c.A1 >= 0) {
                        r.WriteU16(c.V1 + 8, (ushort)(c.S1)); // sh $s1, 0x8($v1)
                        goto dm_1010_func_800602E8_0;
                    }
                    r.WriteU16(c.V1 + 8, (ushort)(c.S1)); // sh $s1, 0x8($v1)
                }
                c.T3 = r.ReadU32(c.SP + 96); // lw $t3, 0x60($sp)
                c.V0 = r.ReadU32(c.T3 + 4); // lw $v0, 0x4($t3)
                c.S3 = c.S3 + 1; // addiu $s3, $s3, 0x1
                c.V0 = (uint)((int)c.S3 < (int)c.V0 ? 1 : 0); // slt $v0, $s3, $v0
                if (c.V0 != 0) {
                    c.A3 = c.A3 + 12; // addiu $a3, $a3, 0xC
                    goto dm_1010_func_80060250_0;
                }
                c.A3 = c.A3 + 12; // addiu $a3, $a3, 0xC
            }
            c.A3 = r.ReadU32(c.GP + 1552); // lw $a3, 0x610($gp)
            c.A2 = 16; // addiu $a2, $zero, 0x10
            c.V1 = r.ReadU32(c.A3 + 24); // lw $v1, 0x18($a3)
            c.A1 = r.ReadU32(c.SP + 96); // lw $a1, 0x60($sp)
            // +0x30 and +0x34 lie 64 and 80 bytes past +0x18, inside the tail. The calls get 16
            // bytes of the 0x60(sp) object and then 12 per entry from 0x58(sp), matching that
            // tail.
            c.V0 = c.V1 + 64; // addiu $v0, $v1, 0x40
            r.WriteU32(c.A3 + 48, c.V0); // sw $v0, 0x30($a3)
            c.A0 = c.V0; // or $a0, $v0, $zero
            c.V1 = c.V1 + 80; // addiu $v1, $v1, 0x50
            r.WriteU32(c.A3 + 52, c.V1); // sw $v1, 0x34($a3)
            c.RA = 2147878948;
            func_800234C4(c, m); // jal 0x800234C4
            c.A1 = r.ReadU32(c.SP + 88); // lw $a1, 0x58($sp)
            c.T2 = r.ReadU32(c.SP + 96); // lw $t2, 0x60($sp)
            c.V0 = r.ReadU32(c.GP + 1552); // lw $v0, 0x610($gp)
            c.V1 = r.ReadU32(c.T2 + 4); // lw $v1, 0x4($t2)
            c.A0 = r.ReadU32(c.V0 + 52); // lw $a0, 0x34($v0)
            c.A2 = c.V1 << 1; // sll $a2, $v1, 1
            c.A2 = c.A2 + c.V1; // addu $a2, $a2, $v1
            c.A2 = c.A2 << 2; // sll $a2, $a2, 2
            c.RA = 2147878984;
            func_800234C4(c, m); // jal 0x800234C4
        }
        c.V1 = r.ReadU32(c.GP + 1552); // lw $v1, 0x610($gp)
        r.WriteU16(c.V1 + 134, (ushort)(c.S6)); // sh $s6, 0x86($v1)
        c.T3 = r.ReadU16(c.SP + 168); // lh $t3, 0xA8($sp)
        c.V0 = 2148401152; // lui $v0, 0x8030
        r.WriteU16(c.V1 + 136, (ushort)(c.T3)); // sh $t3, 0x88($v1)
        c.T2 = r.ReadU32(c.SP + 220); // lw $t2, 0xDC($sp)
        c.V0 = c.V0 + 21032; // addiu $v0, $v0, 0x5228
        // The bytes at +0x80 to +0x82 are written only when the pointer in 0xDC(sp) differs from
        // the address formed in V0. Otherwise this step leaves them untouched.
        if (c.T2 == c.V0) { // beql $t2, $v0, L_800607A8
            c.A0 = c.V1; // or $a0, $v1, $zero
        } else {
            c.A0 = c.V1; // or $a0, $v1, $zero
            c.V0 = r.ReadU8(c.T2); // lbu $v0, 0x0($t2)
            // Each channel is min(2 × (255 - byte), 255), since NOT and the mask give 255 - byte.
            // Example: 200 gives 110, and 50 gives 255.
            c.V1 = ~(0U | c.V0);
            c.V0 = c.V1 & 255; // andi $v0, $v1, 0xFF
            c.V0 = c.V0 << 1; // sll $v0, $v0, 1
            c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0); // slti $v0, $v0, 0x100
            if (c.V0 != 0) { // bne $v0, $zero, L_80060760
                // The stored byte is the low 8 bits of the unmasked doubled value. These equal the
                // masked doubled value whenever it is below 256.
                c.V0 = c.V1 << 1; // sll $v0, $v1, 1
            } else {
                c.V0 = c.V1 << 1; // sll $v0, $v1, 1
                c.V0 = 255; // ori $v0, $zero, 0xFF
            }
            r.WriteU8(c.A0 + 128, (byte)(c.V0)); // sb $v0, 0x80($a0)
            c.T3 = r.ReadU32(c.SP + 220); // lw $t3, 0xDC($sp)
            c.V0 = r.ReadU8(c.T3 + 1); // lbu $v0, 0x1($t3)
            c.A0 = r.ReadU32(c.GP + 1552); // lw $a0, 0x610($gp)
            c.V1 = ~(0U | c.V0);
            c.V0 = c.V1 & 255; // andi $v0, $v1, 0xFF
            c.V0 = c.V0 << 1; // sll $v0, $v0, 1
            c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0); // slti $v0, $v0, 0x100
            if (c.V0 != 0) { // bne $v0, $zero, L_800607A0
                c.V0 = c.V1 << 1; // sll $v0, $v1, 1
            } else {
                c.V0 = c.V1 << 1; // sll $v0, $v1, 1
                c.V0 = 255; // ori $v0, $zero, 0xFF
            }
            r.WriteU8(c.A0 + 129, (byte)(c.V0)); // sb $v0, 0x81($a0)
            c.T2 = r.ReadU32(c.SP + 220); // lw $t2, 0xDC($sp)
            c.V0 = r.ReadU8(c.T2 + 2); // lbu $v0, 0x2($t2)
            c.A0 = r.ReadU32(c.GP + 1552); // lw $a0, 0x610($gp)
            c.V1 = ~(0U | c.V0);
            c.V0 = c.V1 & 255; // andi $v0, $v1, 0xFF
            c.V0 = c.V0 << 1; // sll $v0, $v0, 1
            c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0); // slti $v0, $v0, 0x100
            if (c.V0 != 0) { // bne $v0, $zero, L_800607A0
                c.V0 = c.V1 << 1; // sll $v0, $v1, 1
            } else {
                c.V0 = c.V1 << 1; // sll $v0, $v1, 1
                c.V0 = 255; // ori $v0, $zero, 0xFF
            }
            r.WriteU8(c.A0 + 130, (byte)(c.V0)); // sb $v0, 0x82($a0)
        }
        // One func_800A6758 result per row goes into the table at +0x24, S6 + 1 slots in all. 4 ×
        // (rows + 3) were reserved, which leaves two slots for the loop below.
        c.V0 = c.S6 << 16; // sll $v0, $s6, 16
        c.S3 = (uint)((int)c.V0 >> 16); // sra $s3, $v0, 16
        c.A0 = r.ReadU32(c.GP + 1552); // lw $a0, 0x610($gp)
        c.V1 = r.ReadU32(c.GP + 2008); // lw $v1, 0x7D8($gp)
        c.V0 = 128; // addiu $v0, $zero, 0x80
        r.WriteU16(c.A0 + 124, (ushort)(c.V0)); // sh $v0, 0x7C($a0)
        c.V0 = 6; // addiu $v0, $zero, 0x6
        r.WriteU32(c.A0 + 180, c.V0); // sw $v0, 0xB4($a0)
        c.V0 = 2148466688; // lui $v0, 0x8040
        r.WriteU32(c.A0 + 96, c.V1); // sw $v1, 0x60($a0)
        c.V1 = 786432; // lui $v1, 0xC
        c.V0 = r.ReadU32(c.V0 + 6444); // lw $v0, 0x192C($v0)
        c.S0 = r.ReadU32(c.A0 + 36); // lw $s0, 0x24($a0)
        c.V0 = c.V0 & c.V1; // and $v0, $v0, $v1
        if ((int)c.S3 < 0) { // bltz $s3, L_80060870
            r.WriteU32(c.A0 + 100, c.V0); // sw $v0, 0x64($a0)
        } else {
            r.WriteU32(c.A0 + 100, c.V0); // sw $v0, 0x64($a0)
            c.A0 = 0; // or $a0, $zero, $zero
dm_1011_func_80060814_0:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.A1 = 2148335616; // lui $a1, 0x8015
            c.V1 = r.ReadU32(c.GP + 1552); // lw $v1, 0x610($gp)
            c.T3 = r.ReadU16(c.SP + 152); // lh $t3, 0x98($sp)
            c.A1 = c.A1 - 6928; // addiu $a1, $a1, -0x1B10
            // Arguments past A0–A3 go in the 0x10–0x1C stack slots: 0, 0, the width at +0x54 and
            // the height at 0x48(s5).
            r.WriteU32(c.SP + 16, 0); // sw $zero, 0x10($sp)
            r.WriteU32(c.SP + 20, 0); // sw $zero, 0x14($sp)
            c.V0 = (uint)(short)r.ReadU16(c.V1 + 84); // lh $v0, 0x54($v1)
            c.S3 = c.S3 - 1; // addiu $s3, $s3, -0x1
            r.WriteU32(c.SP + 24, c.V0); // sw $v0, 0x18($sp)
            c.V0 = (uint)(short)r.ReadU16(c.S5 + 72); // lh $v0, 0x48($s5)
            c.A3 = c.T3 << 16; // sll $a3, $t3, 16
            r.WriteU32(c.SP + 28, c.V0); // sw $v0, 0x1C($sp)
            c.A2 = r.ReadU32(c.V1 + 28); // lw $a2, 0x1C($v1)
            c.A3 = (uint)((int)c.A3 >> 16); // sra $a3, $a3, 16
            c.RA = 2147879288;
            func_800A6758(c, m); // jal 0x800A6758
            c.A1 = 0; // or $a1, $zero, $zero
            r.WriteU32(c.S0, c.V0); // sw $v0, 0x0($s0)
            r.WriteU16(c.V0 + 22, (ushort)(0)); // sh $zero, 0x16($v0)
            c.A0 = r.ReadU32(c.S0); // lw $a0, 0x0($s0)
            c.A2 = 1; // addiu $a2, $zero, 0x1
            c.RA = 2147879312;
            func_800A78C0(c, m); // jal 0x800A78C0
            c.A1 = 1; // addiu $a1, $zero, 0x1
            c.A2 = c.A1; // or $a2, $a1, $zero
            c.A0 = r.ReadU32(c.S0); // lw $a0, 0x0($s0)
            c.S0 = c.S0 + 4; // addiu $s0, $s0, 0x4
            c.RA = 2147879332;
            func_800A78C0(c, m); // jal 0x800A78C0
            if ((int)c.S3 >= 0) { // bgez $s3, L_80060814
                c.A0 = 0; // or $a0, $zero, $zero
                goto dm_1011_func_80060814_0;
            }
            c.A0 = 0; // or $a0, $zero, $zero
        }
        c.S3 = 1; // addiu $s3, $zero, 0x1
        c.S2 = c.S5 + 2; // addiu $s2, $s5, 0x2
        c.S1 = c.SP + 34; // addiu $s1, $sp, 0x22
        c.V1 = r.ReadU32(c.GP + 1552); // lw $v1, 0x610($gp)
        c.V0 = c.S6 + c.S3; // addu $v0, $s6, $s3
        // +0x78 counts filled table slots: S6 + 1 so far, plus one per extra slot below.
        r.WriteU16(c.V1 + 120, (ushort)(c.V0)); // sh $v0, 0x78($v1)
dm_1011_func_80060878_0:
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        // The two extra slots come from the halfwords at 0x22(sp) then 0x20(sp), paired with
        // 0x6A(s5) then 0x68(s5). Zero makes no slot, bit 15 picks between two A1 values, and the
        // low 15 bits go in A3. The height passed is 0x48(s5) times the paired halfword.
        c.V0 = (uint)(short)r.ReadU16(c.S1); // lh $v0, 0x0($s1)
        if (c.V0 == 0) { // beq $v0, $zero, L_8006088C
            c.V0 = c.V0 & 32768; // andi $v0, $v0, 0x8000
        } else {
            c.V0 = c.V0 & 32768; // andi $v0, $v0, 0x8000
            if (c.V0 == 0) { // beq $v0, $zero, L_800608A4
                c.V0 = 2148335616; // lui $v0, 0x8015
            } else {
                c.V0 = 2148335616; // lui $v0, 0x8015
                c.A1 = c.V0 - 6916; // addiu $a1, $v0, -0x1B04
                goto L_800608B0; // nop 
            }
            c.V0 = 2148335616; // lui $v0, 0x8015
            c.A1 = c.V0 - 6928; // addiu $a1, $v0, -0x1B10
            L_800608B0:
            c.A3 = r.ReadU16(c.S1); // lhu $a3, 0x0($s1)
            c.V0 = r.ReadU32(c.GP + 1552); // lw $v0, 0x610($gp)
            r.WriteU32(c.SP + 16, 0); // sw $zero, 0x10($sp)
            r.WriteU32(c.SP + 20, 0); // sw $zero, 0x14($sp)
            c.V0 = (uint)(short)r.ReadU16(c.V0 + 84); // lh $v0, 0x54($v0)
            r.WriteU32(c.SP + 24, c.V0); // sw $v0, 0x18($sp)
            c.V1 = r.ReadU16(c.S5 + 72);
            c.V0 = r.ReadU16(c.S2 + 104);
            product = (long)(int)c.V1 * (int)c.V0; // mult $v1, $v0
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.A0 = 0; // or $a0, $zero, $zero
            c.A2 = r.ReadU32(c.GP + 1504); // lw $a2, 0x5E0($gp)
            c.A3 = c.A3 & 32767; // andi $a3, $a3, 0x7FFF
            c.T2 = c.LO; // mflo $t2
            c.V0 = c.T2 << 16; // sll $v0, $t2, 16
            c.V0 = (uint)((int)c.V0 >> 16); // sra $v0, $v0, 16
            r.WriteU32(c.SP + 28, c.V0); // sw $v0, 0x1C($sp)
            c.RA = 2147879480;
            func_800A6758(c, m); // jal 0x800A6758
            c.A0 = c.V0; // or $a0, $v0, $zero
            c.A1 = 0; // or $a1, $zero, $zero
            c.A2 = 1; // addiu $a2, $zero, 0x1
            r.WriteU32(c.S0, c.A0); // sw $a0, 0x0($s0)
            c.RA = 2147879500;
            func_800A78C0(c, m); // jal 0x800A78C0
            c.A1 = 1; // addiu $a1, $zero, 0x1
            c.A0 = r.ReadU32(c.S0); // lw $a0, 0x0($s0)
            c.A2 = c.A1; // or $a2, $a1, $zero
            c.RA = 2147879516;
            func_800A78C0(c, m); // jal 0x800A78C0
            c.V1 = r.ReadU32(c.GP + 1552); // lw $v1, 0x610($gp)
            c.V0 = r.ReadU16(c.V1 + 120); // lhu $v0, 0x78($v1)
            c.S0 = c.S0 + 4; // addiu $s0, $s0, 0x4
            c.V0 = c.V0 + 1; // addiu $v0, $v0, 0x1
            r.WriteU16(c.V1 + 120, (ushort)(c.V0)); // sh $v0, 0x78($v1)
        }
        c.S2 = c.S2 - 2; // addiu $s2, $s2, -0x2
        c.S3 = c.S3 - 1; // addiu $s3, $s3, -0x1
        if ((int)c.S3 >= 0) { // bgez $s3, L_80060878
            c.S1 = c.S1 - 2; // addiu $s1, $s1, -0x2
            goto dm_1011_func_80060878_0;
        }
        c.S1 = c.S1 - 2; // addiu $s1, $s1, -0x2
        c.T3 = r.ReadU16(c.SP + 184); // lh $t3, 0xB8($sp)
        c.V1 = r.ReadU32(c.GP + 1552); // lw $v1, 0x610($gp)
        c.T2 = r.ReadU32(c.SP + 84); // lw $t2, 0x54($sp)
        c.V0 = c.T3 << 16; // sll $v0, $t3, 16
        c.S3 = (uint)((int)c.V0 >> 16); // sra $s3, $v0, 16
        r.WriteU32(c.SP + 76, c.T2); // sw $t2, 0x4C($sp)
        // S4 walks the 0x2C area at 56 bytes per drawn record, so 0xB0(sp) must be at least the
        // number of records with bit 0 set.
        c.S4 = r.ReadU32(c.V1 + 44); // lw $s4, 0x2C($v1)
        // Runs 0xB8(sp) passes, one per record including the terminator.
        if ((int)c.S3 <= 0) { // blez $s3, L_80060B40
            c.S6 = 0; // or $s6, $zero, $zero
        } else {
            c.S6 = 0; // or $s6, $zero, $zero
            c.T3 = r.ReadU16(c.SP + 192); // lh $t3, 0xC0($sp)
            c.V0 = c.T3 << 16; // sll $v0, $t3, 16
            c.V0 = (uint)((int)c.V0 >> 17); // sra $v0, $v0, 17
            r.WriteU32(c.SP + 228, c.V0); // sw $v0, 0xE4($sp)
            c.FP = 1; // addiu $fp, $zero, 0x1
            c.S7 = 3774873600; // lui $s7, 0xE100
            c.S7 = c.S7 | 512; // ori $s7, $s7, 0x200
dm_1011_func_80060A4C_0:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.S1 = r.ReadU32(c.SP + 76); // lw $s1, 0x4C($sp)
            c.V0 = r.ReadU16(c.S1 + 2);
            c.V0 = c.V0 & 1; // andi $v0, $v0, 0x1
            if (c.V0 != 0) {
                c.V0 = r.ReadU32(c.S1 + 16); // lw $v0, 0x10($s1)
                // y is 0x4A(s5) minus half the glyph height byte at +3. Example: 12 with height 16
                // gives 4.
                c.V1 = r.ReadU16(c.S5 + 74);
                c.A0 = r.ReadU16(c.S1 + 2);
                c.V0 = r.ReadU8(c.V0 + 3);
                r.WriteU32(c.S1 + 12, c.S4);
                c.V0 = c.V0 >> 1;
                c.V1 = c.V1 - c.V0;
                // Flag bit 1 centres the glyph across the width (0xE4(sp) is half of 0xC0(sp)).
                // Bit 2 sets x to the width minus the glyph width. With neither, half of the glyph
                // width mod 10 is added to the stored x.
                c.V0 = c.A0 & 2;
                if (c.V0 == 0) {
                    r.WriteU16(c.S1 + 6, (ushort)(c.V1));
                } else {
                    r.WriteU16(c.S1 + 6, (ushort)(c.V1));
                    c.V0 = r.ReadU32(c.S1 + 16);
                    c.V0 = r.ReadU8(c.V0 + 2);
                    c.T2 = r.ReadU32(c.SP + 228);
                    c.V0 = c.V0 >> 1;
                    c.V0 = c.T2 - c.V0;
                    goto L_ApplyOffset;
                }
                c.V0 = c.A0 & 4;
                if (c.V0 == 0) {
                    goto L_DefaultOffset;
                }
                c.V0 = r.ReadU32(c.S1 + 16);
                c.T3 = r.ReadU16(c.SP + 192);
                c.V0 = r.ReadU8(c.V0 + 2);
                c.V0 = c.T3 - c.V0;
                L_ApplyOffset:
                c.V0 = c.S6 + c.V0;
                r.WriteU16(c.S1 + 4, (ushort)(c.V0));
                goto L_BuildPrimitives;
                L_DefaultOffset:
                c.V0 = r.ReadU32(c.S1 + 16);
                c.V1 = r.ReadU8(c.V0 + 2);
                // V0 becomes 0xCCCCCCCD. The high word of the product shifted right by 3 is the
                // byte divided by 10, and the next lines subtract ten times that, leaving the
                // remainder. Example: glyph width 37 gives 3, then 37 - 30 = 7, halved to 3 and
                // added to the x already in the record.
                c.V0 = 3435921408;
                c.V0 = c.V0 | 52429;
                wideProduct = (ulong)c.V1 * c.V0;
                c.LO = (uint)wideProduct;
                c.HI = (uint)(wideProduct >> 32);
                c.T2 = c.HI;
                c.A0 = c.T2 >> 3;
                c.V0 = c.A0 << 2;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 1;
                c.V1 = c.V1 - c.V0;
                c.V1 = c.V1 & 255;
                c.V0 = r.ReadU16(c.S1 + 4);
                c.V1 = c.V1 >> 1;
                c.V1 = c.V1 + c.V0;
                c.V1 = c.S6 + c.V1;
                r.WriteU16(c.S1 + 4, (ushort)(c.V1));
                L_BuildPrimitives:
                c.S2 = 0;
                c.S0 = c.S4 + 16;
                L_NextPrimitive:
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A0 = c.S4;
                c.A1 = c.S4 + 8;
                c.V0 = 4;
                r.WriteU8(c.S0 - 5, (byte)(c.V0));
                c.V0 = 100;
                r.WriteU8(c.S0 - 13, (byte)(c.FP));
                r.WriteU32(c.S0 - 12, c.S7);
                r.WriteU8(c.S0 - 1, (byte)(c.V0));
                c.RA = 2147879880;
                func_800A4CBC(c, m);
                c.V0 = r.ReadU8(c.S0 - 1);
                c.S4 = c.S4 + 28;
                c.V0 = c.V0 | 2;
                r.WriteU8(c.S0 - 1, (byte)(c.V0));
                c.V0 = c.S2 + 1;
                c.S2 = c.V0;
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V1 = r.ReadU16(c.S1 + 4);
                c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
                r.WriteU16(c.S0, (ushort)(c.V1));
                if (c.V0 != 0) {
                    c.S0 = c.S0 + 28;
                    goto L_NextPrimitive;
                }
                c.S0 = c.S0 + 28;
                c.A1 = r.ReadU32(c.S1 + 16);
                c.A0 = c.S1;
                c.RA = 2147879944;
                func_80062178(c, m);
            }
            c.V0 = r.ReadU32(c.SP + 76); // lw $v0, 0x4C($sp)
            c.S3 = c.S3 - 1; // addiu $s3, $s3, -0x1
            c.V0 = c.V0 + 24; // addiu $v0, $v0, 0x18
            if ((int)c.S3 > 0) { // bgtz $s3, L_80060A4C
                r.WriteU32(c.SP + 76, c.V0); // sw $v0, 0x4C($sp)
                goto dm_1011_func_80060A4C_0;
            }
            r.WriteU32(c.SP + 76, c.V0); // sw $v0, 0x4C($sp)
        }
        c.V0 = r.ReadU32(c.GP + 1552); // lw $v0, 0x610($gp)
        // This runs after the drawing loop, so the 24 × 0xB8(sp) record bytes handed over with
        // +0x20 already carry x, y and primitive pointers.
        c.A1 = r.ReadU32(c.SP + 84); // lw $a1, 0x54($sp)
        c.T3 = r.ReadU16(c.SP + 184); // lh $t3, 0xB8($sp)
        c.A0 = r.ReadU32(c.V0 + 32); // lw $a0, 0x20($v0)
        c.V0 = c.T3 << 16; // sll $v0, $t3, 16
        c.V0 = (uint)((int)c.V0 >> 16); // sra $v0, $v0, 16
        c.A2 = c.V0 << 1; // sll $a2, $v0, 1
        c.A2 = c.A2 + c.V0; // addu $a2, $a2, $v0
        c.A2 = c.A2 << 3; // sll $a2, $a2, 3
        c.RA = 2147880004;
        func_800234C4(c, m); // jal 0x800234C4
        c.RA = 2147880012;
        func_80062040(c, m); // jal 0x80062040
        c.S0 = c.SP + 40; // addiu $s0, $sp, 0x28
        c.A0 = r.ReadU32(c.GP + 1552); // lw $a0, 0x610($gp)
        c.A1 = c.S0; // or $a1, $s0, $zero
        c.A0 = c.A0 + 80; // addiu $a0, $a0, 0x50
        c.RA = 2147880032;
        func_80060DB8(c, m); // jal 0x80060DB8
        c.A0 = c.S0; // or $a0, $s0, $zero
        c.A1 = 4; // addiu $a1, $zero, 0x4
        c.V1 = 2148401152; // lui $v1, 0x8030
        c.V0 = r.ReadU32(c.GP + 1552); // lw $v0, 0x610($gp)
        c.A2 = c.V1 - 23488; // addiu $a2, $v1, -0x5BC0
        c.V0 = r.ReadU32(c.V0 + 128); // lw $v0, 0x80($v0)
        c.A2 = c.A2 - 8; // addiu $a2, $a2, -0x8
        // The word at +0x80 of the block is stored to a fixed address, and func_80025BD8 gets that
        // address minus 8 in A2.
        r.WriteU32(c.V1 - 23488, c.V0); // sw $v0, -0x5BC0($v1)
        c.RA = 2147880068;
        func_80025BD8(c, m); // jal 0x80025BD8
        c.A0 = r.ReadU32(c.GP + 1552); // lw $a0, 0x610($gp)
        r.WriteU32(c.A0 + 60, c.V0); // sw $v0, 0x3C($a0)
        c.V0 = r.ReadU16(c.V0 + 26);
        c.V1 = r.ReadU16(c.A0 + 82);
        c.V0 = c.V0 - c.V1; // subu $v0, $v0, $v1
        // +0x58 is halfword 26 of func_80025BD8's result minus the box y at +0x52.
        r.WriteU16(c.A0 + 88, (ushort)(c.V0)); // sh $v0, 0x58($a0)
        c.V0 = r.ReadU32(c.S5 + 8); // lw $v0, 0x8($s5)
        // A zero word at 8(s5) clears +0x38. Otherwise the two calls run instead.
        if (c.V0 == 0) { // beq $v0, $zero, L_800610AC
            r.WriteU32(c.A0 + 56, 0); // sw $zero, 0x38($a0)
        } else {
            c.RA = 2147880132;
            func_80062798(c, m); // jal 0x80062798
            c.RA = 2147880140;
            func_80062A98(c, m); // jal 0x80062A98
        }
        c.A0 = c.S5; // or $a0, $s5, $zero
        c.RA = 2147880148;
        func_800A42B4(c, m); // jal 0x800A42B4
        // Restores the saved registers from 0xE8 to 0x10C and pops the 272-byte frame. S0–S7 and
        // FP carry nothing of this routine past here.
        c.RA = r.ReadU32(c.SP + 268); // lw $ra, 0x10C($sp)
        c.FP = r.ReadU32(c.SP + 264); // lw $fp, 0x108($sp)
        c.S7 = r.ReadU32(c.SP + 260); // lw $s7, 0x104($sp)
        c.S6 = r.ReadU32(c.SP + 256); // lw $s6, 0x100($sp)
        c.S5 = r.ReadU32(c.SP + 252); // lw $s5, 0xFC($sp)
        c.S4 = r.ReadU32(c.SP + 248); // lw $s4, 0xF8($sp)
        c.S3 = r.ReadU32(c.SP + 244); // lw $s3, 0xF4($sp)
        c.S2 = r.ReadU32(c.SP + 240); // lw $s2, 0xF0($sp)
        c.S1 = r.ReadU32(c.SP + 236); // lw $s1, 0xEC($sp)
        c.S0 = r.ReadU32(c.SP + 232); // lw $s0, 0xE8($sp)
        c.SP = c.SP + 272; // addiu $sp, $sp, 0x110
    }
}
