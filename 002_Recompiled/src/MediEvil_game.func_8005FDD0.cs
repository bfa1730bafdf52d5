/*
 * Builds a variable-size block from 24-byte records kept between the stack-frame pointers at SP+84
 * and SP+76, then fills that block in. It first updates running counters and maxima in the
 * caller's frame, can append one record, and marks the newest record whose flag bit 0 is clear.
 * When S4 is nonzero it hands control to func_8005F7B4. Otherwise it sizes the block, keeps its
 * address at GP+1552 and carves it into regions whose start addresses sit at block offsets 32, 44,
 * 36, 40 and 24, then lays out the records, creates per-slot objects through func_800A6758 and
 * func_800A78C0, and passes the record array to the block. The frame from SP+16 to SP+268 must
 * already be set up by the caller, since saved registers are reloaded from SP+232..268 and SP
 * grows by 272 at the end.
 */
using System;
using ZalriVel.Runtime.Context;
#nullable disable
namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Function: func_8005FDD0 — rewritten MIPS → C#
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_8005FDD0(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
    var mem = (ZalriVel.Runtime.Memory.PSMemory)m;

    // func_80060D48 receives the address SP+72 in A0, and its V0 result indexes the halfword table
    // below.
    c.A0    = c.SP + 72u;               // addiu $a0, $sp, 72
    c.RA    = 0x8005FDD8u;
    func_80060D48(c, m);              // jal func_80060D48
    // V0 is doubled because the table entries are 2 bytes wide, so a result of 3 reads the entry 6
    // bytes past the table start; the entry is sign-extended into S1.
    c.V0    = (c.V0 << 1);              // sll $v0, 1
    c.T2    = 0x800E0000u;
    c.T2    = c.T2 - (ushort)0x5C8Cu;
    c.V0    = c.V0 + c.T2;              // addu $v0, $t2
    // S2 becomes the third argument (A2) of func_80060D04. It is 1 normally and 5 when the word at
    // SP+104 equals 1.
    c.S2    = 1;                          // addiu $s2, $0, 1
    c.T3    = mem.ReadU32(c.SP + 104u); // lw $t3, 104($sp)
    c.S1    = (uint)(short)mem.ReadU16(c.V0); // lh $s1, 0($v0)
    if (c.T3 != c.S2) {
        c.A0 = c.S1;
    } else {
        // ori $s2, $0, 5 — set s2 to 5 in the branch-taken case
        c.S2 = 5u;
        c.A0 = c.S1;
    }
    c.A1    = c.SP + 76u;               // addiu $a1, $sp, 76
    c.A2    = c.S2;                      // addu $a2, $0, $s2
    // A left shift by 16 followed by an arithmetic right shift by 16 sign-extends the low halfword
    // of S6, so 0xFFFF is passed as -1.
    c.A3    = c.S6 << 16;               // sll $a3, $s6, 16
    c.A3    = (uint)((int)c.A3 >> 16); // sra $a3, $a3, 16  (arithmetic right shift)
    // FP goes into the SP+16 slot just before the call, the slot used for a fifth argument under
    // the MIPS calling convention.
    mem.WriteU32(c.SP + 16u, c.FP);    // sw $fp, 16($sp)
    c.RA    = 0x8005FE1Cu;
    func_80060D04(c, m);               // jal func_80060D04
    // The halfword at SP+176 is counted up once per call. It later sizes the block region at
    // offset 44, at 56 bytes per unit.
    c.T2    = mem.ReadU16(c.SP + 176u);   // lhu $t2, 176($sp)
    c.T2    = c.T2 + 1u;              // addiu $t2, 1
    mem.WriteU16(c.SP + 176u, (ushort)c.T2); // sh $t2, 176($sp)
    c.T2    = mem.ReadU32(c.SP + 112u);   // lw $t2, 112($sp)
    c.T3    = 1u;
    // Three cases follow. If SP+112 is not 1 and SP+108 is 1, a record is appended. If SP+112 is
    // not 1 and SP+108 is not 1, nothing happens. If SP+112 is 1, the running values are folded
    // into maxima and reset.
    if (c.T2 != c.T3) {
        c.T2 = 1u;
        c.T3    = mem.ReadU32(c.SP + 108u);   // lw $t3, 108($sp)
        if (c.T3 == c.T2) {
            // Appending a record works as follows. SP+76 is the write pointer into the 24-byte
            // record array, FP goes into offset 0, offsets 2..6 are zeroed, and the word at SP+72
            // goes into offset 8. SP+168 is incremented, SP+80 becomes 2, and the flags at SP+104
            // and SP+108 are cleared.
            c.T3    = mem.ReadU16(c.SP + 168u);   // lhu $t3, 168($sp)
            c.V0    = mem.ReadU32(c.SP + 76u);   // lw $v0, 76($sp)
            c.V1    = mem.ReadU32(c.SP + 72u);   // lw $v1, 72($sp)
            mem.WriteU32(c.SP + 104u, 0u);     // sw $0, 104($sp)
            mem.WriteU32(c.SP + 108u, 0u);     // sw $0, 108($sp)
            c.T3    = c.T3 + c.T2;             // addu $t3, $t2
            c.T2    = 2u;
            mem.WriteU16(c.SP + 168u, (ushort)c.T3); // sh $t3, 168($sp)
            mem.WriteU32(c.SP + 80u, c.T2);    // sw $t2, 80($sp)
            mem.WriteU16(c.V0, (ushort)c.FP);  // sh $fp, 0($v0)
            mem.WriteU16(c.V0 + 2u, 0);        // sh $0, 2($v0)
            mem.WriteU16(c.V0 + 4u, 0);        // sh $0, 4($v0)
            mem.WriteU16(c.V0 + 6u, 0);        // sh $0, 6($v0)
            mem.WriteU32(c.V0 + 8u, c.V1);     // sw $v1, 8($v0)
            // Shifting left 16 and then arithmetically right 14 both sign-extends the halfword at
            // SP+160 and multiplies it by 4. A value of 2 therefore clears the word 8 bytes past
            // offset 12 of the new record.
            c.T3    = mem.ReadU16(c.SP + 160u);   // lhu $t3, 160($sp)
            c.V1    = c.T3 << 16;              // sll $v1, $t3, 16
            c.V1    = (uint)((int)c.V1 >> 14); // sra $v1, $v1, 14
            c.V1    = c.V1 + c.V0;             // addu $v1, $v0
            // The write pointer advances by one 24-byte record, and the flag halfword at offset 2
            // of the next slot is cleared.
            c.V0    = c.V0 + 24u;              // addiu $v0, 24
            mem.WriteU32(c.V1 + 12u, 0u);      // sw $0, 12($v1)
            mem.WriteU32(c.SP + 76u, c.V0);    // sw $v0, 76($sp)
            mem.WriteU16(c.V0 + 2u, 0);        // sh $0, 2($v0)
        }
    } else {
        // T2 is loaded with 1 and then overwritten. The comparison below uses T3, which still
        // holds 1 from above.
        c.T2    = 1u;
        c.T2    = mem.ReadU32(c.SP + 116u);   // lw $t2, 116($sp)
        // When SP+116 is not 1, the pointer at SP+72 is stepped back by 2 bytes. Otherwise the
        // byte 64 is stored where that pointer points.
        if (c.T2 != c.T3) {
            c.V0 = 64u;
            c.V0    = mem.ReadU32(c.SP + 72u);   // lw $v0, 72($sp)
            c.V0    = c.V0 - 2u;               // addiu $v0, -2
            mem.WriteU32(c.SP + 72u, c.V0);    // sw $v0, 72($sp)
        } else {
            c.V0 = 64u;                   // ori $v0, $0, 64
            c.V1 = mem.ReadU32(c.SP + 72u);   // lw $v1, 72($sp)
            mem.WriteU8(c.V1, (byte)c.V0);  // sb $v0, 0($v1)
        }
        c.V1    = c.S6 << 16;              // sll $v1, $s6, 16
        c.T2    = mem.ReadU16(c.SP + 136u);   // lhu $t2, 136($sp)
        c.T3    = mem.ReadU32(c.SP + 72u);   // lw $t3, 72($sp)
        // Shifting both values left 16 before comparing compares their low halfwords as signed
        // numbers, so SP+136 becomes the larger of itself and the low half of S6.
        c.V0    = c.T2 << 16;              // sll $v0, $t2, 16
        c.V0    = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
        if (c.V0 == 0u) {
            mem.WriteU32(c.SP + 100u, c.T3);       // sw $t3, 100($sp)
        } else {
            mem.WriteU32(c.SP + 100u, c.T3);       // sw $t3, 100($sp)
            mem.WriteU16(c.SP + 136u, (ushort)c.S6); // sh $s6, 136($sp)
        }
        // The same signed-halfword maximum is taken for SP+152 against S3, and the result is then
        // added into the halfword at SP+128.
        c.T3    = mem.ReadU16(c.SP + 152u);   // lhu $t3, 152($sp)
        c.V1    = c.S3 << 16;              // sll $v1, $s3, 16
        c.V0    = c.T3 << 16;              // sll $v0, $t3, 16
        c.V0    = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
        if (c.V0 != 0u) {
            mem.WriteU16(c.SP + 152u, (ushort)c.S3); // sh $s3, 152($sp)
        }
        c.T2    = mem.ReadU16(c.SP + 128u);   // lhu $t2, 128($sp)
        c.T3    = mem.ReadU16(c.SP + 152u);   // lhu $t3, 152($sp)
        c.T2    = c.T2 + c.T3;             // addu $t2, $t3
        mem.WriteU16(c.SP + 128u, (ushort)c.T2); // sh $t2, 128($sp)
        c.T2    = mem.ReadU16(c.SP + 144u);   // lhu $t2, 144($sp)
        // FP counts up by one, and SP+144 keeps the largest FP seen. For example, if SP+144 holds
        // 3 and FP reaches 4, then 4 is stored.
        c.FP    = c.FP + 1u;               // addiu $fp, 1
        c.V0    = c.T2 << 16;              // sll $v0, $t2, 16
        c.V0    = (uint)((int)c.V0 >> 16); // sra $v0, $v0, 16 — arithmetic
        c.V0    = (uint)(((int)c.V0 < (int)c.FP) ? 1 : 0); // slt $v0, $fp
        if (c.V0 == 0u) {
            c.S6 = 0u;                      // ori $s6, $0, 0
        } else {
            c.S6 = 0u;
            mem.WriteU16(c.SP + 144u, (ushort)c.FP); // sh $fp, 144($sp)
        }
        // S6 and S3 restart at zero, SP+160 is cleared and SP+80 is set to 1. SP+112 is cleared,
        // so this branch runs once each time that flag is set.
        c.S3 = c.S6;                       // addu $s3, $0, $s6
        c.T3 = 1u;
        mem.WriteU16(c.SP + 160u, 0);       // sh $0, 160($sp)
        mem.WriteU32(c.SP + 80u, c.T3);    // sw $t3, 80($sp)
        mem.WriteU32(c.SP + 112u, 0u);     // sw $0, 112($sp)
    }

    // When the word at SP+120 is nonzero, records are scanned backward from the last one written
    // (SP+76 minus 24) down to the base at SP+84. The first record whose flag bit 0 is clear has
    // the SP+120 bits ORed into its flag. If every record has bit 0 set, none changes, and SP+120
    // is cleared either way.
    c.T2    = mem.ReadU32(c.SP + 120u);   // lw $t2, 120($sp)
    if (c.T2 != 0u) {
        c.V1    = mem.ReadU32(c.SP + 76u);   // lw $v1, 76($sp)
        c.T3    = mem.ReadU32(c.SP + 84u);   // lw $t3, 84($sp)
        c.V1    = c.V1 - 24u;              // addiu $v1, -24
        // This is an unsigned compare, so when the last record lies below the base there is
        // nothing to scan.
        c.V0    = (uint)((c.V1 < c.T3) ? 1 : 0); // sltu $v0, $v1, $t3
        if (c.V0 == 0u) {
            do {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A0    = mem.ReadU16(c.V1 + 2u); // lhu $a0, 2($v1)
                c.V0    = c.A0 & 1u;           // andi $v0, $a0, 1
                if (c.V0 == 0u) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.T2 = mem.ReadU32(c.SP + 120u);
                    c.V0 = c.A0 | c.T2;
                    mem.WriteU16(c.V1 + 2u, (ushort)c.V0);
                    break;
                }
                c.T2    = mem.ReadU32(c.SP + 84u); // lw $t2, 84($sp)
                c.V1    = c.V1 - 24u;          // addiu $v1, -24
                c.V0    = (uint)((c.V1 < c.T2) ? 1 : 0); // sltu $v0, $v1, $t2
            } while (c.V0 == 0u);
        }
        mem.WriteU32(c.SP + 120u, 0u);     // sw $0, 120($sp)
    }

    // A nonzero S4 hands control to func_8005F7B4 and returns at once, skipping the layout work
    // and the register restore below.
    if (c.S4 != 0u) {   // bne $s4, $0, +0x84
        func_8005F7B4(c, m);
        return;
    }
    c.A0    = mem.ReadU32(c.SP + 76u);   // lw $a0, 76($sp)
    c.T3    = mem.ReadU32(c.SP + 84u);   // lw $t3, 84($sp)
    // The record count is derived from the byte span. The shifts and adds multiply by
    // 5·17·257·65537 = 0x55555555, the negation turns that into a multiply by 0xAAAAAAAB (the
    // inverse of 3 modulo 2^32), and sra 3 divides by 8, giving span/24 for multiples of 24. For a
    // 72-byte span, 72·0xAAAAAAAB wraps to 24, 24>>3 = 3, and adding 1 for the terminator written
    // next stores 4 at SP+184.
    c.V1    = c.A0 - c.T3;            // subu $v1, $a0, $t3
    c.V0    = c.V1 << 2;               // sll $v0, $v1, 2
    c.V0    = c.V0 + c.V1;             // addu $v0, $v1
    c.V1    = c.V0 << 4;               // sll $v1, $v0, 4
    c.V0    = c.V0 + c.V1;             // addu $v0, $v1
    c.V1    = c.V0 << 8;               // sll $v1, $v0, 8
    c.V0    = c.V0 + c.V1;             // addu $v0, $v1
    c.V1    = c.V0 << 16;              // sll $v1, $v0, 16
    c.V0    = c.V0 + c.V1;             // addu $v0, $v1
    c.V0    = 0u - c.V0;               // subu $v0, $0, $v0
    c.V0    = (uint)((int)c.V0 >> 3);  // sra $v0, $v0, 3
    c.V0    = c.V0 + 1u;               // addiu $v0, 1
    mem.WriteU16(c.SP + 184u, (ushort)c.V0); // sh $v0, 184($sp)
    c.V0    = 0xFFFFFFFFu;
    // A halfword of 0xFFFF at offset 0 and a zero flag mark the end of the record array at the
    // write pointer.
    mem.WriteU16(c.A0, (ushort)c.V0);  // sh $v0, 0($a0)
    mem.WriteU16(c.A0 + 2u, 0);        // sh $0, 2($a0)
    // If SP+152 is below SP+208 (as signed halfwords), SP+152 takes the value of SP+208 and SP+136
    // becomes 13 times it, computed as (x·3)·4 + x. For example, 10 gives 130.
    c.T2    = mem.ReadU16(c.SP + 152u);   // lhu $t2, 152($sp)
    c.T3    = mem.ReadU16(c.SP + 208u);   // lhu $t3, 208($sp)
    c.V0    = c.T2 << 16;              // sll $v0, $t2, 16
    c.V1    = c.T3 << 16;              // sll $v1, $t3, 16
    c.V0    = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0); // slt
    if (c.V0 == 0u) {
        c.A0    = (uint)((int)c.V1 >> 16);
    } else {
        c.A0    = (uint)((int)c.V1 >> 16);
        c.T2    = c.T3;
        mem.WriteU16(c.SP + 152u, (ushort)c.T2);
        c.V0    = c.A0 << 1;
        c.V0    = c.V0 + c.A0;
        c.V0    = c.V0 << 2;
        c.V0    = c.V0 + c.A0;
        mem.WriteU16(c.SP + 136u, (ushort)c.V0);
    }
    // SP+96 points to a 16-byte header whose word at +4 is an entry count and whose word at +8 is
    // a step value. The 12-byte entries lie between the pointers at SP+88 and SP+92.
    c.T3    = mem.ReadU32(c.SP + 96u);
    c.V0    = mem.ReadU32(c.T3 + 4u);
    long product;
    if ((int)c.V0 <= 0) {
        c.A1 = 0u;
    } else {
        c.A1 = 0u;
        c.V0 = mem.ReadU32(c.SP + 92u);
        c.T3 = mem.ReadU32(c.SP + 88u);
        c.T2 = c.V0;
        c.T2 = c.T2 - 12u;
        // When SP+92 already equals SP+88, SP+92 is only lowered by 12 and no entry is visited.
        if (c.V0 == c.T3) {
            mem.WriteU32(c.SP + 92u, c.T2);
        } else {
            mem.WriteU32(c.SP + 92u, c.T2);
            c.A0 = c.T2;
            // This loop walks entries downward from SP+92 minus 12, lowering the stored SP+92 by
            // 12 for each one, and stops after the entry whose address equals SP+88. A1 keeps the
            // largest signed halfword at entry offset 8 across all entries, starting from 0.
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = c.A1 << 16;
                c.V1 = (uint)(short)mem.ReadU16(c.A0 + 8u);
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                c.V1 = mem.ReadU16(c.A0 + 8u);
                if (c.V0 != 0u) {
                    c.A1 = c.V1;
                }
                c.V0 = (uint)(short)mem.ReadU16(c.A0 + 8u);
                c.V1 = (uint)(short)mem.ReadU16(c.A0 + 10u);
                c.T2 = mem.ReadU32(c.SP + 84u);
                // Entry offset 10 is a record index and offset 8 is a record count. Records
                // index+count-1 down to index are visited, so index 2 with count 3 visits records
                // 4, 3 and 2. The header word at +8 is raised to the largest byte at offset 2 of
                // the object each record points to through its offset 16.
                c.S3 = c.V0 - 1u;
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 3;
                c.V1 = c.T2 + c.V0;
                if ((int)c.S3 < 0) {
                    mem.WriteU32(c.SP + 76u, c.V1);
                } else {
                    mem.WriteU32(c.SP + 76u, c.V1);
                    c.V0 = c.S3 << 1;
                    c.V0 = c.V0 + c.S3;
                    c.V0 = c.V0 << 3;
                    c.V1 = c.V0 + c.V1;
                    while (true) {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.V0 = mem.ReadU32(c.V1 + 16u);
                        c.T3 = mem.ReadU32(c.SP + 96u);
                        c.S1 = mem.ReadU8(c.V0 + 2u);
                        c.V0 = mem.ReadU32(c.T3 + 8u);
                        c.V0 = (uint)(((int)c.V0 < (int)c.S1) ? 1 : 0);
                        if (c.V0 != 0u) {
                            mem.WriteU32(c.T3 + 8u, c.S1);
                        }
                        c.S3 = c.S3 - 1u;
                        if ((int)c.S3 < 0) {
                            break;
                        }
                        c.V1 = c.V1 - 24u;
                    }
                    c.V1 = c.V1 - 24u;
                }
                c.V0 = c.A0;
                c.A0 = c.A0 - 12u;
                c.T2 = mem.ReadU32(c.SP + 92u);
                c.T3 = mem.ReadU32(c.SP + 88u);
                c.T2 = c.T2 - 12u;
                if (c.V0 == c.T3) {
                    break;
                }
                mem.WriteU32(c.SP + 92u, c.T2);
            }
            mem.WriteU32(c.SP + 92u, c.T2);
        }
        c.T2 = mem.ReadU32(c.SP + 96u);
        c.V0 = c.A1 << 16;
        c.A0 = mem.ReadU32(c.T2 + 8u);
        c.V0 = (uint)((int)c.V0 >> 16);
        // S1 is the header step times the largest entry count. If it exceeds SP+136, SP+136 takes
        // it. If it also exceeds SP+192, SP+192 is rounded up to an odd multiple of the step: with
        // step 8 and SP+192 = 20, (8+19)/8 = 3, 3|1 = 3, and 3·8 = 24.
        product = (long)(int)c.A0 * (long)(int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.T2 = mem.ReadU16(c.SP + 136u);
        c.V0 = c.T2 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.S1 = c.LO;
        c.V0 = (uint)(((int)c.V0 < (int)c.S1) ? 1 : 0);
        if (c.V0 == 0u) {
            c.V1 = c.S1 << 16;
        } else {
            c.V1 = c.S1 << 16;
            c.T3 = mem.ReadU16(c.SP + 192u);
            c.V0 = c.T3 << 16;
            c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
            if (c.V0 == 0u) {
                mem.WriteU16(c.SP + 136u, (ushort)c.S1);
            } else {
                mem.WriteU16(c.SP + 136u, (ushort)c.S1);
                c.T2 = mem.ReadU32(c.SP + 96u);
                c.V0 = mem.ReadU16(c.T2 + 8u);
                c.V1 = c.T3 - 1u;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                // A zero divisor skips the divide and leaves LO unchanged. The 0x80000000 / -1
                // case is set directly because C# integer division throws on that overflow.
                if (c.A0 != 0u) {
                    if (c.V0 == 0x80000000u && c.A0 == 0xFFFFFFFFu) {
                        c.LO = 0x80000000u;
                        c.HI = 0u;
                    } else {
                        c.LO = (uint)((int)c.V0 / (int)c.A0);
                        c.HI = (uint)((int)c.V0 % (int)c.A0);
                    }
                }
                c.V0 = c.LO;
                c.S1 = c.V0 | 1u;
                product = (long)(int)c.S1 * (long)(int)c.A0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.T2 = c.LO;
                mem.WriteU16(c.SP + 192u, (ushort)c.T2);
            }
        }
        // SP+200 starts at the halfword S5+72 plus 15 only when the header count is positive;
        // otherwise it keeps its frame value.
        c.V0 = mem.ReadU16(c.S5 + 72u);
        c.V0 = c.V0 + 15u;
        mem.WriteU16(c.SP + 200u, (ushort)c.V0);
    }
    c.T2 = mem.ReadU16(c.SP + 136u);
    c.A2 = mem.ReadU16(c.S5 + 72u);
    c.V0 = c.T2 << 16;
    c.T2 = mem.ReadU16(c.SP + 144u);
    // A0 is SP+144 times S5+72 (low word). SP+192 is then lowered to SP+136 when SP+136 is
    // smaller.
    product = (long)(int)c.T2 * (long)(int)c.A2;
    c.LO = (uint)product;
    c.HI = (uint)(product >> 32);
    c.T3 = mem.ReadU16(c.SP + 192u);
    c.V1 = c.T3 << 16;
    c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
    c.A0 = c.LO;
    if (c.V0 != 0u) {
        c.T3 = mem.ReadU16(c.SP + 136u);
        mem.WriteU16(c.SP + 192u, (ushort)c.T3);
    }
    // SP+200 is lowered to that product when the product's signed low half is smaller. A1 keeps
    // the product sign-extended.
    c.T2 = mem.ReadU16(c.SP + 200u);
    c.V0 = c.A0 << 16;
    c.A1 = (uint)((int)c.V0 >> 16);
    c.V1 = c.T2 << 16;
    c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
    if (c.V0 == 0u) {
        c.V1 = c.A2 << 16;
    } else {
        c.V1 = c.A2 << 16;
        mem.WriteU16(c.SP + 200u, (ushort)c.A0);
    }
    // S6 is the ceiling of SP+200 divided by h, where h is the signed halfword S5+72, computed as
    // (SP+200 − 1 + h) / h. For example, SP+200 = 50 and h = 12 give 61/12 = 5.
    c.T3 = mem.ReadU16(c.SP + 200u);
    c.V1 = (uint)((int)c.V1 >> 16);
    c.V0 = c.T3 << 16;
    c.V0 = (uint)((int)c.V0 >> 16);
    c.V0 = c.V0 - 1u;
    c.V0 = c.V0 + c.V1;
    if (c.V1 != 0u) {
        if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu) {
            c.LO = 0x80000000u;
            c.HI = 0u;
        } else {
            c.LO = (uint)((int)c.V0 / (int)c.V1);
            c.HI = (uint)((int)c.V0 % (int)c.V1);
        }
    }
    c.V0 = c.LO;
    // The halfword at S5+90 is rewritten only when bit 0 of S5+68 is set. If it is zero, it
    // becomes (A1<<12) / (60·((75·SP+128)>>10)). Otherwise it becomes (A1<<12) / ((old·15)>>6);
    // for example, an old value of 64 gives a divisor of 15, and A1 = 30 then gives 122880/15 =
    // 8192.
    c.V1 = mem.ReadU16(c.S5 + 68u);
    c.V1 = c.V1 & 1u;
    if (c.V1 == 0u) {
        c.S6 = c.V0;
    } else {
        c.S6 = c.V0;
        c.A0 = (uint)(short)mem.ReadU16(c.S5 + 90u);
        if (c.A0 == 0u) {
            c.V1 = c.A1 << 12;
            c.T2 = mem.ReadU16(c.SP + 128u);
            c.A1 = c.A1 << 12;
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.A0 = c.V0 << 2;
            c.A0 = c.A0 + c.V0;
            c.V1 = c.A0 << 4;
            c.V1 = c.V1 - c.A0;
            c.V1 = (uint)((int)c.V1 >> 10);
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 2;
            if (c.V0 != 0u) {
                if (c.A1 == 0x80000000u && c.V0 == 0xFFFFFFFFu) {
                    c.LO = 0x80000000u;
                    c.HI = 0u;
                } else {
                    c.LO = (uint)((int)c.A1 / (int)c.V0);
                    c.HI = (uint)((int)c.A1 % (int)c.V0);
                }
            }
            c.A1 = c.LO;
            mem.WriteU16(c.S5 + 90u, (ushort)c.A1);
        } else {
            c.V1 = c.A1 << 12;
            c.V0 = c.A0 << 4;
            c.V0 = c.V0 - c.A0;
            c.V0 = (uint)((int)c.V0 >> 6);
            if (c.V0 != 0u) {
                if (c.V1 == 0x80000000u && c.V0 == 0xFFFFFFFFu) {
                    c.LO = 0x80000000u;
                    c.HI = 0u;
                } else {
                    c.LO = (uint)((int)c.V1 / (int)c.V0);
                    c.HI = (uint)((int)c.V1 % (int)c.V0);
                }
            }
            c.V1 = c.LO;
            mem.WriteU16(c.S5 + 90u, (ushort)c.V1);
        }
    }
    // The block size is built up from several parts. S4 is 24 bytes per record counted at SP+184,
    // and S3 is 56 bytes per unit of SP+176. To these are added 196 fixed bytes, (S6+3)·4 bytes
    // and (SP+168+1)·4 bytes of slots, and a tail of 64 bytes, or of 80 plus 12 per header entry
    // when the count is positive. For example, 4 records, SP+176 = 2, S6 = 5, SP+168 = 3 and no
    // entries give 196+96+112+32+16+64 = 516.
    c.T2 = mem.ReadU16(c.SP + 184u);
    c.T3 = mem.ReadU16(c.SP + 176u);
    c.V1 = c.T2 << 16;
    c.V1 = (uint)((int)c.V1 >> 16);
    c.V0 = c.V1 << 1;
    c.V0 = c.V0 + c.V1;
    c.S4 = c.V0 << 3;
    c.V0 = c.T3 << 16;
    c.V0 = (uint)((int)c.V0 >> 16);
    c.V1 = c.V0 << 1;
    c.V0 = c.V0 << 4;
    c.V0 = c.V0 - c.V1;
    c.S3 = c.V0 << 2;
    c.V1 = c.S3 + 196u;
    c.V1 = c.S4 + c.V1;
    c.V0 = c.S6 << 16;
    c.S2 = (uint)((int)c.V0 >> 16);
    c.V0 = c.S2 + 3u;
    c.V0 = c.V0 << 2;
    c.V1 = c.V1 + c.V0;
    c.T2 = mem.ReadU16(c.SP + 168u);
    c.T3 = mem.ReadU32(c.SP + 96u);
    c.V0 = c.T2 << 16;
    c.S0 = (uint)((int)c.V0 >> 16);
    c.V0 = c.S0 + 1u;
    c.V0 = c.V0 << 2;
    c.V1 = c.V1 + c.V0;
    c.A0 = mem.ReadU32(c.T3 + 4u);
    if ((int)c.A0 <= 0) {
        c.S1 = c.V1 + 64u;
    } else {
        c.S1 = c.V1 + 64u;
        c.V1 = c.V1 + 80u;
        c.V0 = c.A0 << 1;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.S1 = c.V1 + c.V0;
    }
    c.A0 = c.S1;
    c.A1 = 0u;
    c.RA = 0x800605B0u;
    // func_800A403C receives the size in A0 with A1 = 0. Its V0 result is kept at GP+1552 as the
    // block address used by everything after this point.
    func_800A403C(c, m);
    c.A0 = c.V0;
    c.A1 = c.S5;
    mem.WriteU32(c.GP + 1552u, c.A0);
    // func_800234C4 is called with the block, S5 and 196, which is the size of the fixed part in
    // front of the carved regions.
    c.A2 = 196u;
    c.RA = 0x800605C4u;
    func_800234C4(c, m);
    c.A1 = 0u;
    c.A2 = 2u;
    c.V0 = c.S2 << ((int)c.A2 & 31);
    c.T0 = mem.ReadU32(c.GP + 1552u);
    c.V0 = c.V0 + 12u;
    // The region starts are chained in size order. Offset +32 is block+196 (the records), +44
    // follows S4 bytes, +36 follows S3 bytes, +40 follows (S6+3)·4 bytes, and +24 follows
    // (SP+168+1)·4 bytes, with the tail beyond +24.
    c.V1 = c.T0 + 196u;
    mem.WriteU32(c.T0 + 32u, c.V1);
    c.V1 = c.V1 + c.S4;
    mem.WriteU32(c.T0 + 44u, c.V1);
    c.V1 = c.V1 + c.S3;
    mem.WriteU32(c.T0 + 36u, c.V1);
    c.V1 = c.V1 + c.V0;
    c.V0 = c.S0 << ((int)c.A2 & 31);
    c.V0 = c.V0 + 4u;
    mem.WriteU32(c.T0 + 40u, c.V1);
    c.V1 = c.V1 + c.V0;
    mem.WriteU32(c.T0 + 24u, c.V1);
    c.T2 = mem.ReadU16(c.SP + 192u);
    c.A3 = c.A1;
    // Offsets 84 and 86 take the halfwords at SP+192 and SP+200. Then block+80 is passed to
    // func_8009EFC4 with A1 = A3 = 0 and A2 = 2, and its V0 result is kept at block+28.
    mem.WriteU16(c.T0 + 84u, (ushort)c.T2);
    c.T3 = mem.ReadU16(c.SP + 200u);
    c.A0 = c.T0 + 80u;
    mem.WriteU16(c.T0 + 86u, (ushort)c.T3);
    c.RA = 0x80060624u;
    func_8009EFC4(c, m);
    c.A1 = mem.ReadU32(c.GP + 1552u);
    c.A0 = mem.ReadU16(c.A1 + 86u);
    mem.WriteU32(c.A1 + 28u, c.V0);
    // Offset 86 grows by 4 plus the halfwords S5+104 and S5+106. It grows by a further 40 when the
    // word at block+8 equals the fixed address computed just below.
    c.A0 = c.A0 + 4u;
    mem.WriteU16(c.A1 + 86u, (ushort)c.A0);
    c.V0 = mem.ReadU16(c.S5 + 104u);
    c.V1 = mem.ReadU16(c.S5 + 106u);
    c.V0 = c.V0 + c.V1;
    c.A0 = c.A0 + c.V0;
    c.V0 = 0x800E0000u;
    c.V1 = mem.ReadU32(c.A1 + 8u);
    c.V0 = c.V0 - 23524u;
    if (c.V1 != c.V0) {
        mem.WriteU16(c.A1 + 86u, (ushort)c.A0);
    } else {
        mem.WriteU16(c.A1 + 86u, (ushort)c.A0);
        c.V0 = c.A0 + 40u;
        mem.WriteU16(c.A1 + 86u, (ushort)c.V0);
    }
    // Offset 80 is 256 − (SP+192 >> 1), so for example 100 gives 206.
    c.V0 = 256u;
    c.T2 = mem.ReadU16(c.SP + 192u);
    c.A0 = mem.ReadU32(c.GP + 1552u);
    c.V1 = c.T2 << 16;
    c.V1 = (uint)((int)c.V1 >> 17);
    c.V0 = c.V0 - c.V1;
    mem.WriteU16(c.A0 + 80u, (ushort)c.V0);
    // Offset 82 is 120 − (offset 86 >> 1) when the word at SP+216 is nonzero, and otherwise 208 −
    // offset 86 without halving. For example, offset 86 = 60 gives 90 or 148.
    c.T3 = mem.ReadU32(c.SP + 216u);
    if (c.T3 != 0u) {
        c.V0 = 120u;
        c.V1 = mem.ReadU16(c.A0 + 86u);
        c.V1 = c.V1 << 16;
        c.V1 = (uint)((int)c.V1 >> 17);
    } else {
        c.V0 = 120u;
        c.V1 = mem.ReadU16(c.A0 + 86u);
        c.V0 = 208u;
    }
    c.V0 = c.V0 - c.V1;
    mem.WriteU16(c.A0 + 82u, (ushort)c.V0);
    c.T2 = mem.ReadU32(c.SP + 96u);
    c.V0 = mem.ReadU32(c.T2 + 4u);
    // With a positive header count, header +12 gets SP+192 divided by the step, and the records of
    // each entry are then placed.
    if ((int)c.V0 > 0) {
        c.T3 = mem.ReadU16(c.SP + 192u);
        c.V0 = mem.ReadU32(c.T2 + 8u);
        c.V1 = c.T3 << 16;
        c.A0 = (uint)((int)c.V1 >> 16);
        if (c.V0 != 0u) {
            if (c.A0 == 0x80000000u && c.V0 == 0xFFFFFFFFu) {
                c.LO = 0x80000000u;
                c.HI = 0u;
            } else {
                c.LO = (uint)((int)c.A0 / (int)c.V0);
                c.HI = (uint)((int)c.A0 % (int)c.V0);
            }
        }
        c.V0 = c.LO;
        c.V1 = mem.ReadU32(c.T2 + 4u);
        c.S3 = 0u;
        if ((int)c.V1 <= 0) {
            mem.WriteU32(c.T2 + 12u, c.V0);
        } else {
            mem.WriteU32(c.T2 + 12u, c.V0);
            c.T2 = mem.ReadU32(c.SP + 92u);
            c.T1 = c.A0;
            // A3 points at offset 8 of the entry 12 bytes above SP+92, which is the lowest entry
            // visited earlier, and it steps up by 12 per entry. S3 is the entry number.
            c.A3 = c.T2 + 8u;
            c.A3 = c.A3 + 12u;
            c.T3 = mem.ReadU32(c.SP + 96u);
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V1 = (uint)(short)mem.ReadU16(c.A3);
                c.V0 = mem.ReadU32(c.T3 + 8u);
                // For each entry, the offset stored at SP+136 is (SP+192 − count·step) >> 1 when
                // count·step does not exceed SP+192, and 0 otherwise. Each record then gets byte
                // 11 = the entry number and halfwords 4 and 8 = slot·step + ((step − byte 2 of its
                // object) >> 1) + offset. For example, step 16, 3 records and SP+192 = 100 give an
                // offset of 26, and slot 2 with byte 10 gives 32+3+26 = 61.
                product = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.T2 = c.LO;
                c.V0 = c.T2 << 16;
                c.V1 = (uint)((int)c.V0 >> 16);
                c.V0 = (uint)(((int)c.T1 < (int)c.V1) ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V0 = c.T1 - c.V1;
                    c.V0 = 0u;
                } else {
                    c.V0 = c.T1 - c.V1;
                    c.V0 = c.V0 >> 1;
                }
                mem.WriteU16(c.SP + 136u, (ushort)c.V0);
                c.V0 = (uint)(short)mem.ReadU16(c.A3);
                c.V1 = (uint)(short)mem.ReadU16(c.A3 + 2u);
                c.T3 = mem.ReadU32(c.SP + 84u);
                c.A1 = c.V0 - 1u;
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 3;
                c.V0 = c.T3 + c.V0;
                if ((int)c.A1 < 0) {
                    mem.WriteU32(c.SP + 76u, c.V0);
                } else {
                    mem.WriteU32(c.SP + 76u, c.V0);
                    c.T2 = mem.ReadU16(c.SP + 136u);
                    c.V0 = c.T2 << 16;
                    c.T0 = (uint)((int)c.V0 >> 16);
                    c.V0 = c.A1 << 1;
                    c.V0 = c.V0 + c.A1;
                    c.A2 = c.V0 << 3;
                    while (true) {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.T3 = mem.ReadU32(c.SP + 96u);
                        c.A0 = mem.ReadU32(c.T3 + 8u);
                        product = (long)(int)c.A1 * (long)(int)c.A0;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.V1 = mem.ReadU32(c.SP + 76u);
                        c.V1 = c.A2 + c.V1;
                        c.V0 = mem.ReadU32(c.V1 + 16u);
                        c.A2 = c.A2 - 24u;
                        c.V0 = mem.ReadU8(c.V0 + 2u);
                        c.A1 = c.A1 - 1u;
                        mem.WriteU8(c.V1 + 11u, (byte)c.S3);
                        c.A0 = c.A0 - c.V0;
                        c.S1 = (uint)((int)c.A0 >> 1);
                        c.T2 = c.LO;
                        c.V0 = c.T2 + c.S1;
                        c.S1 = c.V0 + c.T0;
                        mem.WriteU16(c.V1 + 4u, (ushort)c.S1);
                        if ((int)c.A1 < 0) {
                            break;
                        }
                        mem.WriteU16(c.V1 + 8u, (ushort)c.S1);
                    }
                    mem.WriteU16(c.V1 + 8u, (ushort)c.S1);
                }
                c.T3 = mem.ReadU32(c.SP + 96u);
                c.V0 = mem.ReadU32(c.T3 + 4u);
                c.S3 = c.S3 + 1u;
                c.V0 = (uint)(((int)c.S3 < (int)c.V0) ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.A3 = c.A3 + 12u;
            }
            c.A3 = c.A3 + 12u;
        }
        // In the tail, block+48 is set to +24 plus 64 and block+52 to +24 plus 80. The 16-byte
        // header, and then count·12 bytes from SP+88, are passed to func_800234C4 with those
        // addresses.
        c.A3 = mem.ReadU32(c.GP + 1552u);
        c.A2 = 16u;
        c.V1 = mem.ReadU32(c.A3 + 24u);
        c.A1 = mem.ReadU32(c.SP + 96u);
        c.V0 = c.V1 + 64u;
        mem.WriteU32(c.A3 + 48u, c.V0);
        c.A0 = c.V0;
        c.V1 = c.V1 + 80u;
        mem.WriteU32(c.A3 + 52u, c.V1);
        c.RA = 0x80060824u;
        func_800234C4(c, m);
        c.A1 = mem.ReadU32(c.SP + 88u);
        c.T2 = mem.ReadU32(c.SP + 96u);
        c.V0 = mem.ReadU32(c.GP + 1552u);
        c.V1 = mem.ReadU32(c.T2 + 4u);
        c.A0 = mem.ReadU32(c.V0 + 52u);
        c.A2 = c.V1 << 1;
        c.A2 = c.A2 + c.V1;
        c.A2 = c.A2 << 2;
        c.RA = 0x80060848u;
        func_800234C4(c, m);
    }
    c.V1 = mem.ReadU32(c.GP + 1552u);
    // Offset 134 keeps S6 and offset 136 keeps the halfword at SP+168.
    mem.WriteU16(c.V1 + 134u, (ushort)c.S6);
    c.T3 = mem.ReadU16(c.SP + 168u);
    c.V0 = 0x800E0000u;
    mem.WriteU16(c.V1 + 136u, (ushort)c.T3);
    c.T2 = mem.ReadU32(c.SP + 220u);
    c.V0 = c.V0 + 21032u;
    // Unless SP+220 holds the fixed address, three bytes read through it are inverted and doubled
    // into offsets 128..130, clamped to 255. For example, byte 200 gives 55·2 = 110, and byte 50
    // gives 205·2 = 410, which is stored as 255.
    if (c.T2 == c.V0) {
        c.A0 = c.V1;
    } else {
        c.A0 = c.V1;
        c.V0 = mem.ReadU8(c.T2);
        c.V1 = ~(0u | c.V0);
        c.V0 = c.V1 & 255u;
        c.V0 = c.V0 << 1;
        c.V0 = (uint)(((int)c.V0 < 256) ? 1 : 0);
        if (c.V0 != 0u) {
            c.V0 = c.V1 << 1;
        } else {
            c.V0 = c.V1 << 1;
            c.V0 = 255u;
        }
        mem.WriteU8(c.A0 + 128u, (byte)c.V0);
        c.T3 = mem.ReadU32(c.SP + 220u);
        c.V0 = mem.ReadU8(c.T3 + 1u);
        c.A0 = mem.ReadU32(c.GP + 1552u);
        c.V1 = ~(0u | c.V0);
        c.V0 = c.V1 & 255u;
        c.V0 = c.V0 << 1;
        c.V0 = (uint)(((int)c.V0 < 256) ? 1 : 0);
        if (c.V0 != 0u) {
            c.V0 = c.V1 << 1;
        } else {
            c.V0 = c.V1 << 1;
            c.V0 = 255u;
        }
        mem.WriteU8(c.A0 + 129u, (byte)c.V0);
        c.T2 = mem.ReadU32(c.SP + 220u);
        c.V0 = mem.ReadU8(c.T2 + 2u);
        c.A0 = mem.ReadU32(c.GP + 1552u);
        c.V1 = ~(0u | c.V0);
        c.V0 = c.V1 & 255u;
        c.V0 = c.V0 << 1;
        c.V0 = (uint)(((int)c.V0 < 256) ? 1 : 0);
        if (c.V0 != 0u) {
            c.V0 = c.V1 << 1;
        } else {
            c.V0 = c.V1 << 1;
            c.V0 = 255u;
        }
        mem.WriteU8(c.A0 + 130u, (byte)c.V0);
    }
    c.V0 = c.S6 << 16;
    c.S3 = (uint)((int)c.V0 >> 16);
    c.A0 = mem.ReadU32(c.GP + 1552u);
    c.V1 = mem.ReadU32(c.GP + 2008u);
    // Offset 124 is set to 128, offset 180 to 6, offset 96 to the word at GP+2008, and offset 100
    // to the 0xC0000 bits of a fixed word.
    c.V0 = 128u;
    mem.WriteU16(c.A0 + 124u, (ushort)c.V0);
    c.V0 = 6u;
    mem.WriteU32(c.A0 + 180u, c.V0);
    c.V0 = 0x800F0000u;
    mem.WriteU32(c.A0 + 96u, c.V1);
    c.V1 = 0xC0000u;
    c.V0 = mem.ReadU32(c.V0 + 6444u);
    // S0 walks the slot region at +36, holding one 4-byte object address per slot. The loop
    // creates S6+1 objects, none when S6 is negative, so S6 = 2 fills 3 slots.
    c.S0 = mem.ReadU32(c.A0 + 36u);
    c.V0 = c.V0 & c.V1;
    if ((int)c.S3 < 0) {
        mem.WriteU32(c.A0 + 100u, c.V0);
    } else {
        mem.WriteU32(c.A0 + 100u, c.V0);
        c.A0 = 0u;
        while (true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.A1 = 0x800D0000u;
            c.V1 = mem.ReadU32(c.GP + 1552u);
            c.T3 = mem.ReadU16(c.SP + 152u);
            c.A1 = c.A1 - 6928u;
            // The stack slots SP+16..28 carry the extra arguments for func_800A6758: 0, 0, the
            // signed block offset 84, and the signed halfword S5+72.
            mem.WriteU32(c.SP + 16u, 0u);
            mem.WriteU32(c.SP + 20u, 0u);
            c.V0 = (uint)(short)mem.ReadU16(c.V1 + 84u);
            c.S3 = c.S3 - 1u;
            mem.WriteU32(c.SP + 24u, c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.S5 + 72u);
            c.A3 = c.T3 << 16;
            mem.WriteU32(c.SP + 28u, c.V0);
            c.A2 = mem.ReadU32(c.V1 + 28u);
            c.A3 = (uint)((int)c.A3 >> 16);
            c.RA = 0x80060978u;
            func_800A6758(c, m);
            c.A1 = 0u;
            // The returned object address is stored in the slot, its halfword at +22 is cleared,
            // and func_800A78C0 is called on it with (0, 1) and then (1, 1).
            mem.WriteU32(c.S0, c.V0);
            mem.WriteU16(c.V0 + 22u, 0);
            c.A0 = mem.ReadU32(c.S0);
            c.A2 = 1u;
            c.RA = 0x80060990u;
            func_800A78C0(c, m);
            c.A1 = 1u;
            c.A2 = c.A1;
            c.A0 = mem.ReadU32(c.S0);
            c.S0 = c.S0 + 4u;
            c.RA = 0x800609A4u;
            func_800A78C0(c, m);
            if ((int)c.S3 < 0) {
                break;
            }
            c.A0 = 0u;
        }
        c.A0 = 0u;
    }
    c.S3 = 1u;
    c.S2 = c.S5 + 2u;
    c.S1 = c.SP + 34u;
    c.V1 = mem.ReadU32(c.GP + 1552u);
    // Offset 120 counts filled slots. It starts at S6+1 and is raised for each extra object
    // created below.
    c.V0 = c.S6 + c.S3;
    mem.WriteU16(c.V1 + 120u, (ushort)c.V0);
    // Two passes read the halfwords at SP+34 and then SP+32, pairing them with S5+106 and then
    // S5+104. A zero halfword adds nothing. Otherwise bit 15 picks one of two fixed addresses for
    // A1, the low 15 bits go into A3, the word at GP+1504 goes into A2, and the last stack
    // argument is S5+72 times the matching S5 halfword. These passes fill at most the two slots
    // left after the first S6+1.
    while (true) {
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        c.V0 = (uint)(short)mem.ReadU16(c.S1);
        if (c.V0 == 0u) {
            c.V0 = c.V0 & 0x8000u;
        } else {
            c.V0 = c.V0 & 0x8000u;
            if (c.V0 == 0u) {
                c.V0 = 0x800D0000u;
                c.V0 = 0x800D0000u;
                c.A1 = c.V0 - 6928u;
            } else {
                c.V0 = 0x800D0000u;
                c.A1 = c.V0 - 6916u;
            }
            c.A3 = mem.ReadU16(c.S1);
            c.V0 = mem.ReadU32(c.GP + 1552u);
            mem.WriteU32(c.SP + 16u, 0u);
            mem.WriteU32(c.SP + 20u, 0u);
            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 84u);
            mem.WriteU32(c.SP + 24u, c.V0);
            c.V1 = mem.ReadU16(c.S5 + 72u);
            c.V0 = mem.ReadU16(c.S2 + 104u);
            product = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.A0 = 0u;
            c.A2 = mem.ReadU32(c.GP + 1504u);
            c.A3 = c.A3 & 0x7FFFu;
            c.T2 = c.LO;
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            mem.WriteU32(c.SP + 28u, c.V0);
            c.RA = 0x80060A38u;
            func_800A6758(c, m);
            c.A0 = c.V0;
            c.A1 = 0u;
            c.A2 = 1u;
            mem.WriteU32(c.S0, c.A0);
            c.RA = 0x80060A4Cu;
            func_800A78C0(c, m);
            c.A1 = 1u;
            c.A0 = mem.ReadU32(c.S0);
            c.A2 = c.A1;
            c.RA = 0x80060A5Cu;
            func_800A78C0(c, m);
            c.V1 = mem.ReadU32(c.GP + 1552u);
            c.V0 = mem.ReadU16(c.V1 + 120u);
            c.S0 = c.S0 + 4u;
            c.V0 = c.V0 + 1u;
            mem.WriteU16(c.V1 + 120u, (ushort)c.V0);
        }
        c.S2 = c.S2 - 2u;
        c.S3 = c.S3 - 1u;
        if ((int)c.S3 < 0) {
            break;
        }
        c.S1 = c.S1 - 2u;
    }
    c.S1 = c.S1 - 2u;
    // A second pass visits SP+184 records starting from the base at SP+84, keeping its pointer at
    // SP+76 and stepping 24 bytes each time. S4 walks the region at block+44 in 28-byte entries,
    // and SP+228 holds SP+192 halved.
    c.T3 = mem.ReadU16(c.SP + 184u);
    c.V1 = mem.ReadU32(c.GP + 1552u);
    c.T2 = mem.ReadU32(c.SP + 84u);
    c.V0 = c.T3 << 16;
    c.S3 = (uint)((int)c.V0 >> 16);
    mem.WriteU32(c.SP + 76u, c.T2);
    c.S4 = mem.ReadU32(c.V1 + 44u);
    if ((int)c.S3 <= 0) {
        c.S6 = 0u;
    } else {
        c.S6 = 0u;
        c.T3 = mem.ReadU16(c.SP + 192u);
        c.V0 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 >> 17);
        mem.WriteU32(c.SP + 228u, c.V0);
        c.FP = 1u;
        c.S7 = 0xE1000000u;
        c.S7 = c.S7 | 0x200u;
        while (true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.S1 = mem.ReadU32(c.SP + 76u);
            c.V0 = mem.ReadU16(c.S1 + 2u);
            c.V0 = c.V0 & 1u;
            // Only records with flag bit 0 set are laid out. Each one gets offset 12 = the address
            // of its two 28-byte entries and offset 6 = S5+74 minus half of its object's byte 3.
            if (c.V0 != 0u) {
                c.V0 = mem.ReadU32(c.S1 + 16u);
                c.V1 = mem.ReadU16(c.S5 + 74u);
                c.A0 = mem.ReadU16(c.S1 + 2u);
                c.V0 = mem.ReadU8(c.V0 + 3u);
                mem.WriteU32(c.S1 + 12u, c.S4);
                c.V0 = c.V0 >> 1;
                c.V1 = c.V1 - c.V0;
                c.V0 = c.A0 & 2u;
                // Offset 4 is set according to the flag bits. With bit 1 it becomes half of SP+192
                // minus half the object's byte 2, and with bit 2 it becomes SP+192 minus byte 2.
                // Otherwise offset 4 is raised by half of (byte 2 mod 10).
                if (c.V0 == 0u) {
                    mem.WriteU16(c.S1 + 6u, (ushort)c.V1);
                    c.V0 = c.A0 & 4u;
                    if (c.V0 != 0u) {
                        c.V0 = mem.ReadU32(c.S1 + 16u);
                        c.T3 = mem.ReadU16(c.SP + 192u);
                        c.V0 = mem.ReadU8(c.V0 + 2u);
                        c.V0 = c.T3 - c.V0;
                        c.V0 = c.S6 + c.V0;
                        mem.WriteU16(c.S1 + 4u, (ushort)c.V0);
                    } else {
                        c.V0 = mem.ReadU32(c.S1 + 16u);
                        c.V1 = mem.ReadU8(c.V0 + 2u);
                        // Multiplying by 0xCCCCCCCD and taking HI >> 3 divides by 10, so V1
                        // becomes byte 2 mod 10. For example, 27 gives quotient 2 and remainder 7,
                        // and 7 >> 1 = 3 is added.
                        c.V0 = 0xCCCC0000u;
                        c.V0 = c.V0 | 0xCCCDu;
                        ulong unsignedProduct = (ulong)c.V1 * (ulong)c.V0;
                        c.LO = (uint)unsignedProduct;
                        c.HI = (uint)(unsignedProduct >> 32);
                        c.T2 = c.HI;
                        c.A0 = c.T2 >> 3;
                        c.V0 = c.A0 << 2;
                        c.V0 = c.V0 + c.A0;
                        c.V0 = c.V0 << 1;
                        c.V1 = c.V1 - c.V0;
                        c.V1 = c.V1 & 255u;
                        c.V0 = mem.ReadU16(c.S1 + 4u);
                        c.V1 = c.V1 >> 1;
                        c.V1 = c.V1 + c.V0;
                        c.V1 = c.S6 + c.V1;
                        mem.WriteU16(c.S1 + 4u, (ushort)c.V1);
                    }
                } else {
                    mem.WriteU16(c.S1 + 6u, (ushort)c.V1);
                    c.V0 = mem.ReadU32(c.S1 + 16u);
                    c.V0 = mem.ReadU8(c.V0 + 2u);
                    c.T2 = mem.ReadU32(c.SP + 228u);
                    c.V0 = c.V0 >> 1;
                    c.V0 = c.T2 - c.V0;
                    c.V0 = c.S6 + c.V0;
                    mem.WriteU16(c.S1 + 4u, (ushort)c.V0);
                }
                c.S2 = 0u;
                c.S0 = c.S4 + 16u;
                // This fills two consecutive 28-byte entries. Each gets byte 3 = 1, word 4 = S7,
                // byte 11 = 4 and byte 15 = 100, then func_800A4CBC(entry, entry+8) is called,
                // then byte 15 gains bit 1 and halfword 16 takes the record's offset 4.
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.A0 = c.S4;
                    c.A1 = c.S4 + 8u;
                    c.V0 = 4u;
                    mem.WriteU8(c.S0 - 5u, (byte)c.V0);
                    c.V0 = 100u;
                    mem.WriteU8(c.S0 - 13u, (byte)c.FP);
                    mem.WriteU32(c.S0 - 12u, c.S7);
                    mem.WriteU8(c.S0 - 1u, (byte)c.V0);
                    c.RA = 0x80060BC8u;
                    func_800A4CBC(c, m);
                    c.V0 = mem.ReadU8(c.S0 - 1u);
                    c.S4 = c.S4 + 28u;
                    c.V0 = c.V0 | 2u;
                    mem.WriteU8(c.S0 - 1u, (byte)c.V0);
                    c.V0 = c.S2 + 1u;
                    c.S2 = c.V0;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V1 = mem.ReadU16(c.S1 + 4u);
                    c.V0 = (uint)(((int)c.V0 < 2) ? 1 : 0);
                    mem.WriteU16(c.S0, (ushort)c.V1);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.S0 = c.S0 + 28u;
                }
                c.S0 = c.S0 + 28u;
                // func_80062178 receives the record and the object address from the record's
                // offset 16.
                c.A1 = mem.ReadU32(c.S1 + 16u);
                c.A0 = c.S1;
                c.RA = 0x80060C08u;
                func_80062178(c, m);
            }
            c.V0 = mem.ReadU32(c.SP + 76u);
            c.S3 = c.S3 - 1u;
            c.V0 = c.V0 + 24u;
            // The loop runs SP+184 times, which includes the terminator record.
            if ((int)c.S3 <= 0) {
                break;
            }
            mem.WriteU32(c.SP + 76u, c.V0);
        }
        mem.WriteU32(c.SP + 76u, c.V0);
    }
    // func_800234C4 receives block+32, the record base at SP+84, and SP+184·24 bytes.
    c.V0 = mem.ReadU32(c.GP + 1552u);
    c.A1 = mem.ReadU32(c.SP + 84u);
    c.T3 = mem.ReadU16(c.SP + 184u);
    c.A0 = mem.ReadU32(c.V0 + 32u);
    c.V0 = c.T3 << 16;
    c.V0 = (uint)((int)c.V0 >> 16);
    c.A2 = c.V0 << 1;
    c.A2 = c.A2 + c.V0;
    c.A2 = c.A2 << 3;
    c.RA = 0x80060C44u;
    func_800234C4(c, m);
    c.RA = 0x80060C4Cu;
    func_80062040(c, m);
    // The SP+40 buffer is passed to func_80060DB8 along with block+80, and then to func_80025BD8
    // with 4. Before that call, a fixed word takes the block word at offset 128, and A2 points 8
    // bytes below that word.
    c.S0 = c.SP + 40u;
    c.A0 = mem.ReadU32(c.GP + 1552u);
    c.A1 = c.S0;
    c.A0 = c.A0 + 80u;
    c.RA = 0x80060C60u;
    func_80060DB8(c, m);
    c.A0 = c.S0;
    c.A1 = 4u;
    c.V1 = 0x800E0000u;
    c.V0 = mem.ReadU32(c.GP + 1552u);
    c.A2 = c.V1 - 23488u;
    c.V0 = mem.ReadU32(c.V0 + 128u);
    c.A2 = c.A2 - 8u;
    mem.WriteU32(c.V1 - 23488u, c.V0);
    c.RA = 0x80060C84u;
    func_80025BD8(c, m);
    c.A0 = mem.ReadU32(c.GP + 1552u);
    // The func_80025BD8 result is kept at offset 60, and offset 88 becomes its halfword at +26
    // minus offset 82.
    mem.WriteU32(c.A0 + 60u, c.V0);
    c.V0 = mem.ReadU16(c.V0 + 26u);
    c.V1 = mem.ReadU16(c.A0 + 82u);
    c.V0 = c.V0 - c.V1;
    mem.WriteU16(c.A0 + 88u, (ushort)c.V0);
    // When S5+8 is zero, offset 56 is cleared; otherwise func_80062798 and func_80062A98 run.
    // func_800A42B4 then receives S5.
    c.V0 = mem.ReadU32(c.S5 + 8u);
    if (c.V0 == 0u) {
        mem.WriteU32(c.A0 + 56u, 0u);
    } else {
        c.RA = 0x80060CC4u;
        func_80062798(c, m);
        c.RA = 0x80060CCCu;
        func_80062A98(c, m);
    }
    c.A0 = c.S5;
    c.RA = 0x80060CD4u;
    func_800A42B4(c, m);
    // RA, FP and S0..S7 are restored from SP+232..268, and 272 bytes of stack are released,
    // closing the frame this function shares with its caller.
    c.RA = mem.ReadU32(c.SP + 268u);
    c.FP = mem.ReadU32(c.SP + 264u);
    c.S7 = mem.ReadU32(c.SP + 260u);
    c.S6 = mem.ReadU32(c.SP + 256u);
    c.S5 = mem.ReadU32(c.SP + 252u);
    c.S4 = mem.ReadU32(c.SP + 248u);
    c.S3 = mem.ReadU32(c.SP + 244u);
    c.S2 = mem.ReadU32(c.SP + 240u);
    c.S1 = mem.ReadU32(c.SP + 236u);
    c.S0 = mem.ReadU32(c.SP + 232u);
    c.SP = c.SP + 272u;
}

    }
}
