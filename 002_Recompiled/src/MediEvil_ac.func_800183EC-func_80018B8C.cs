using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_ac {
        /// <summary>
        /// Clears bit 0 of seven bytes and one flag bit in the root object. Then it makes ten
        /// random-offset calls around the object, arms a timer of 60, and writes six constant
        /// words.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800183EC(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.A2 = 528482304u;
            // The pointer chain is re-read before every byte. Folding the reads into one is only
            // equivalent while none of the byte stores lands inside the chain.
            c.V0 = a.ReadU32(c.A2 + 164);  // lw $v0, 164($a2)
            c.V0 = a.ReadU32(c.V0 + 116);  // lw $v0, 116($v0)
            c.V0 = a.ReadU32(c.V0 + 4);  // lw $v0, 4($v0)
            c.V0 = a.ReadU32(c.V0 + 32);  // lw $v0, 32($v0)
            c.V1 = a.ReadU32(c.V0 + 20);  // lw $v1, 20($v0)
            c.V0 = a.ReadU8(c.V1 + 1);  // lbu $v0, 1($v1)
            // 254 clears bit 0 and keeps the other seven bits. Bytes 1 through 7 of the same
            // record get this treatment in turn.
            c.V0 = c.V0 & 254;  // andi $v0, $v0, 254
            a.WriteU8(c.V1 + 1, (byte)c.V0);  // sb $v0, 1($v1)
            c.V0 = a.ReadU32(c.A2 + 164);  // lw $v0, 164($a2)
            c.V0 = a.ReadU32(c.V0 + 116);  // lw $v0, 116($v0)
            c.V0 = a.ReadU32(c.V0 + 4);  // lw $v0, 4($v0)
            c.V0 = a.ReadU32(c.V0 + 32);  // lw $v0, 32($v0)
            c.V1 = a.ReadU32(c.V0 + 20);  // lw $v1, 20($v0)
            c.V0 = a.ReadU8(c.V1 + 2);  // lbu $v0, 2($v1)
            c.V0 = c.V0 & 254;  // andi $v0, $v0, 254
            a.WriteU8(c.V1 + 2, (byte)c.V0);  // sb $v0, 2($v1)
            c.V0 = a.ReadU32(c.A2 + 164);  // lw $v0, 164($a2)
            c.V0 = a.ReadU32(c.V0 + 116);  // lw $v0, 116($v0)
            c.V0 = a.ReadU32(c.V0 + 4);  // lw $v0, 4($v0)
            c.V0 = a.ReadU32(c.V0 + 32);  // lw $v0, 32($v0)
            c.V1 = a.ReadU32(c.V0 + 20);  // lw $v1, 20($v0)
            c.V0 = a.ReadU8(c.V1 + 3);  // lbu $v0, 3($v1)
            c.V0 = c.V0 & 254;  // andi $v0, $v0, 254
            a.WriteU8(c.V1 + 3, (byte)c.V0);  // sb $v0, 3($v1)
            c.V0 = a.ReadU32(c.A2 + 164);  // lw $v0, 164($a2)
            c.V0 = a.ReadU32(c.V0 + 116);  // lw $v0, 116($v0)
            c.V0 = a.ReadU32(c.V0 + 4);  // lw $v0, 4($v0)
            c.V0 = a.ReadU32(c.V0 + 32);  // lw $v0, 32($v0)
            c.V1 = a.ReadU32(c.V0 + 20);  // lw $v1, 20($v0)
            c.V0 = a.ReadU8(c.V1 + 4);  // lbu $v0, 4($v1)
            c.V0 = c.V0 & 254;  // andi $v0, $v0, 254
            a.WriteU8(c.V1 + 4, (byte)c.V0);  // sb $v0, 4($v1)
            c.V0 = a.ReadU32(c.A2 + 164);  // lw $v0, 164($a2)
            c.V0 = a.ReadU32(c.V0 + 116);  // lw $v0, 116($v0)
            c.V0 = a.ReadU32(c.V0 + 4);  // lw $v0, 4($v0)
            c.V0 = a.ReadU32(c.V0 + 32);  // lw $v0, 32($v0)
            c.V1 = a.ReadU32(c.V0 + 20);  // lw $v1, 20($v0)
            c.V0 = a.ReadU8(c.V1 + 5);  // lbu $v0, 5($v1)
            c.V0 = c.V0 & 254;  // andi $v0, $v0, 254
            a.WriteU8(c.V1 + 5, (byte)c.V0);  // sb $v0, 5($v1)
            c.V0 = a.ReadU32(c.A2 + 164);  // lw $v0, 164($a2)
            c.V0 = a.ReadU32(c.V0 + 116);  // lw $v0, 116($v0)
            c.V0 = a.ReadU32(c.V0 + 4);  // lw $v0, 4($v0)
            c.V0 = a.ReadU32(c.V0 + 32);  // lw $v0, 32($v0)
            c.V1 = a.ReadU32(c.V0 + 20);  // lw $v1, 20($v0)
            c.V0 = a.ReadU8(c.V1 + 6);  // lbu $v0, 6($v1)
            c.V0 = c.V0 & 254;  // andi $v0, $v0, 254
            a.WriteU8(c.V1 + 6, (byte)c.V0);  // sb $v0, 6($v1)
            c.V0 = a.ReadU32(c.A2 + 164);  // lw $v0, 164($a2)
            c.V0 = a.ReadU32(c.V0 + 116);  // lw $v0, 116($v0)
            c.V0 = a.ReadU32(c.V0 + 4);  // lw $v0, 4($v0)
            c.V0 = a.ReadU32(c.V0 + 32);  // lw $v0, 32($v0)
            c.V1 = a.ReadU32(c.V0 + 20);  // lw $v1, 20($v0)
            // The bytes at SP+40..50 form a record whose address goes to func_8002B980 in A0: 9,
            // 14, two zero bytes, the word -1 at 44, and 255 in bytes 48..50.
            c.A0 = c.SP + 40;  // addiu $a0, $sp, 40
            c.V0 = a.ReadU8(c.V1 + 7);  // lbu $v0, 7($v1)
            c.S0 = 0;  // addiu $s0, $zero, 0
            c.V0 = c.V0 & 254;  // andi $v0, $v0, 254
            a.WriteU8(c.V1 + 7, (byte)c.V0);  // sb $v0, 7($v1)
            c.A1 = a.ReadU32(c.A2 + 164);  // lw $a1, 164($a2)
            c.S2 = c.A2;  // or $s2, $a2, $zero
            c.V0 = a.ReadU32(c.A1 + 84);  // lw $v0, 84($a1)
            // 4294967279 has every bit set except the one worth 16, so only that bit of the word
            // at 84 is cleared.
            c.V1 = 4294967279u;
            c.V0 = c.V0 & c.V1;  // and $v0, $v0, $v1
            a.WriteU32(c.A1 + 84, c.V0);  // sw $v0, 84($a1)
            c.V0 = 9u;  // ori $v0, $zero, 9
            a.WriteU8(c.SP + 40, (byte)c.V0);  // sb $v0, 40($sp)
            c.V0 = 14u;  // ori $v0, $zero, 14
            a.WriteU8(c.SP + 41, (byte)c.V0);  // sb $v0, 41($sp)
            c.V0 = 4294967295u;
            a.WriteU32(c.SP + 44, c.V0);  // sw $v0, 44($sp)
            c.V0 = 255u;  // ori $v0, $zero, 255
            a.WriteU8(c.SP + 42, (byte)0);  // sb $zero, 42($sp)
            a.WriteU8(c.SP + 43, (byte)0);  // sb $zero, 43($sp)
            a.WriteU8(c.SP + 48, (byte)c.V0);  // sb $v0, 48($sp)
            a.WriteU8(c.SP + 49, (byte)c.V0);  // sb $v0, 49($sp)
            a.WriteU8(c.SP + 50, (byte)c.V0);  // sb $v0, 50($sp)
            c.RA = 2147583428u;
            MediEvil_game.func_8002B980(c, m);
            // The result is kept in S1 because the loop's calls may overwrite A and V registers
            // but not S registers.
            c.S1 = c.V0;  // or $s1, $v0, $zero
            // This runs ten times, because S0 counts 1..10 and the test after each pass continues
            // while it is below 10. Each pass builds a new three-word vector at SP+24..32 for
            // func_80053CC0.
            do {
                Interrupts.Poll(c, m);
                c.S0 = c.S0 + 1u;  // addiu $s0, $s0, 1
                c.RA = 2147583440u;
                MediEvil_game.func_800A43B8(c, m);
                // Masking to 7 bits and subtracting 64 gives an offset of -64..63, stored as a
                // wrapped uint. For example, 10 becomes 0xFFFFFFCA, which reads back as -54.
                c.V0 = c.V0 & 127u;  // andi $v0, $v0, 127
                c.V0 = c.V0 - 64u;  // addiu $v0, $v0, -64
                a.WriteU32(c.SP + 24, c.V0);  // sw $v0, 24($sp)
                c.RA = 2147583456u;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = a.ReadU32(c.S2 + 164);  // lw $v1, 164($s2)
                c.V1 = a.ReadU32(c.V1 + 8);  // lw $v1, 8($v1)
                c.V1 = (uint)(short)a.ReadU16(c.V1 + 88);  // lh $v1, 88($v1)
                if (c.V1 != 0) {
                    // C# throws on int.MinValue / -1, so that one case is set by hand to the
                    // values the division wraps to. A zero divisor skips both branches and leaves
                    // LO and HI as they were.
                    if(c.V0 == 2147483648 && c.V1 == 4294967295) {
                        c.LO = 2147483648;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)c.V0 / (int)c.V1);
                        c.HI = (uint)((int)c.V0 % (int)c.V1);
                    }
                }
                // HI holds the remainder, whose sign follows the dividend, and it is then negated.
                // For example, 1000 divided by 300 gives 100, stored as -100. With a zero divisor
                // this still reads the previous HI.
                c.V1 = c.HI;  // mfhi $v1
                c.V1 = 0u - c.V1;  // subu $v1, $zero, $v1
                a.WriteU32(c.SP + 28, c.V1);  // sw $v1, 28($sp)
                c.RA = 2147583504u;
                MediEvil_game.func_800A43B8(c, m);
                c.A0 = c.S1;  // or $a0, $s1, $zero
                c.V0 = c.V0 & 127u;  // andi $v0, $v0, 127
                c.T0 = a.ReadU32(c.S2 + 164);  // lw $t0, 164($s2)
                c.V1 = a.ReadU32(c.SP + 24);  // lw $v1, 24($sp)
                c.V0 = c.V0 - 64u;  // addiu $v0, $v0, -64
                a.WriteU32(c.SP + 32, c.V0);  // sw $v0, 32($sp)
                c.A2 = a.ReadU32(c.T0 + 36);  // lw $a2, 36($t0)
                // A1 points at the stack vector. Its words are the random offsets added, with
                // wraparound, to the words at 36, 40 and 44 of the object.
                c.A1 = c.SP + 24;  // addiu $a1, $sp, 24
                c.V1 = c.V1 + c.A2;  // addu $v1, $v1, $a2
                c.A2 = 2148401152u;
                a.WriteU32(c.SP + 24, c.V1);  // sw $v1, 24($sp)
                c.V1 = a.ReadU32(c.SP + 28);  // lw $v1, 28($sp)
                c.A3 = a.ReadU32(c.T0 + 40);  // lw $a3, 40($t0)
                c.A2 = c.A2 + 4144;  // addiu $a2, $a2, 4144
                c.V1 = c.V1 + c.A3;  // addu $v1, $v1, $a3
                c.A3 = 2148466688u;
                a.WriteU32(c.SP + 28, c.V1);  // sw $v1, 28($sp)
                c.V1 = a.ReadU32(c.T0 + 44);  // lw $v1, 44($t0)
                c.A3 = c.A3 - 9788;  // addiu $a3, $a3, -9788
                c.V0 = c.V0 + c.V1;  // addu $v0, $v0, $v1
                a.WriteU32(c.SP + 32, c.V0);  // sw $v0, 32($sp)
                // The fifth argument goes on the stack at SP+16, after the four passed in A0..A3.
                a.WriteU32(c.SP + 16, 0);  // sw $zero, 16($sp)
                c.RA = 2147583596u;
                MediEvil_game.func_80053CC0(c, m);
                c.V0 = (c.S0 < 10u)?1u:0u;  // sltiu $v0, $s0, 10
            } while (c.V0 != 0);
            // func_8002BA9C gets the same value that func_8002B980 returned, and only after all
            // ten func_80053CC0 calls.
            c.A0 = c.S1;  // or $a0, $s1, $zero
            c.RA = 2147583616u;
            MediEvil_game.func_8002BA9C(c, m);
            c.A0 = a.ReadU32(c.S3 + 4);  // lw $a0, 4($s3)
            if (c.A0 == 0) {
                c.V0 = 528482304u;
            } else {
                c.V0 = 528482304u;
                c.RA = 2147583640u;
                MediEvil_game.func_80047F60(c, m);
                c.A0 = 4u;  // ori $a0, $zero, 4
                c.A1 = 1u;  // ori $a1, $zero, 1
                c.RA = 2147583652u;
                MediEvil_game.func_80046D74(c, m);
                c.RA = 2147583660u;
                MediEvil_game.func_80047F98(c, m);
                c.V0 = 528482304u;
            }
            c.V1 = a.ReadU32(c.V0 + 164);  // lw $v1, 164($v0)
            // The handlers below act on this halfword at 98 being zero or negative.
            c.V0 = 60u;  // ori $v0, $zero, 60
            a.WriteU16(c.V1 + 98, (ushort)c.V0);  // sh $v0, 98($v1)
            c.V0 = 2148466688u;
            c.V1 = a.ReadU32(c.V0 - 9192);  // lw $v1, -9192($v0)
            // Each of these six constants has a zero low halfword. 1507328 is 23 shifted left by
            // 16.
            c.V0 = 3221487616u;
            a.WriteU32(c.V1 + 56, c.V0);  // sw $v0, 56($v1)
            c.V0 = 4276355072u;
            a.WriteU32(c.V1 + 60, c.V0);  // sw $v0, 60($v1)
            c.V0 = 3795189760u;
            a.WriteU32(c.V1 + 64, c.V0);  // sw $v0, 64($v1)
            c.V0 = 3119382528u;
            a.WriteU32(c.V1 + 100, c.V0);  // sw $v0, 100($v1)
            c.V0 = 1507328u;  // lui $v0, 23
            a.WriteU32(c.V1 + 104, c.V0);  // sw $v0, 104($v1)
            c.V0 = 3739549696u;
            a.WriteU32(c.V1 + 108, c.V0);  // sw $v0, 108($v1)
            c.RA = a.ReadU32(c.SP + 72);  // lw $ra, 72($sp)
            c.S3 = a.ReadU32(c.SP + 68);  // lw $s3, 68($sp)
            c.S2 = a.ReadU32(c.SP + 64);  // lw $s2, 64($sp)
            c.S1 = a.ReadU32(c.SP + 60);  // lw $s1, 60($sp)
            c.S0 = a.ReadU32(c.SP + 56);  // lw $s0, 56($sp)
            c.SP = c.SP + 80;  // addiu $sp, $sp, 80
        }

        /// <summary>
        /// A single zero check on the timer halfword. It returns 0 in V0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80018710(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164);  // lw $v0, 164($v0)
            c.SP = c.SP - 24;  // addiu $sp, $sp, -24
            a.WriteU32(c.SP + 16, c.RA);  // sw $ra, 16($sp)
            c.V1 = (uint)(short)a.ReadU16(c.V0 + 98);  // lh $v1, 98($v0)
            c.V0 = a.ReadU32(c.V0 + 144);  // lw $v0, 144($v0)
            // This acts only when the halfword at 98 is exactly zero. It passes the sign-extended
            // state byte at 12, with 1 as the second argument.
            if (c.V1 == 0) {
                c.A0 = (uint)(sbyte)a.ReadU8(c.V0 + 12);  // lb $a0, 12($v0)
                c.A1 = 1u;  // ori $a1, $zero, 1
                c.RA = 2147583804u;
                MediEvil_game.func_80046D74(c, m);
            }
            c.RA = a.ReadU32(c.SP + 16);  // lw $ra, 16($sp)
            c.V0 = 0u;  // or $v0, $zero, $zero
            c.SP = c.SP + 24;  // addiu $sp, $sp, 24
        }

        /// <summary>
        /// When the timer is negative and the flag at -9056 is clear, this switches to state 3 and
        /// re-arms the timer at 30.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001874C_ac(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.A1 = 528482304u;
            c.V0 = a.ReadU32(c.A1 + 164);  // lw $v0, 164($a1)
            c.SP = c.SP - 24;  // addiu $sp, $sp, -24
            a.WriteU32(c.SP + 16, c.RA);  // sw $ra, 16($sp)
            c.V1 = (uint)(short)a.ReadU16(c.V0 + 98);  // lh $v1, 98($v0)
            c.A0 = a.ReadU32(c.V0 + 144);  // lw $a0, 144($v0)
            // Nothing happens while the halfword at 98 is zero or positive, or while bit 16 of the
            // word at 2148466688 - 9056 is set.
            if ((int)c.V1 >= 0) {
                c.V0 = 2148466688u;
            } else {
                c.V0 = 2148466688u;
                c.V0 = a.ReadU32(c.V0 - 9056);  // lw $v0, -9056($v0)
                c.V0 = c.V0 & 16;  // andi $v0, $v0, 16
                if (c.V0 != 0) {
                    c.V0 = 3u;  // ori $v0, $zero, 3
                } else {
                    c.V0 = 3u;  // ori $v0, $zero, 3
                    // State byte 3 and a timer of 30 are stored before func_80046D74 is called
                    // with 1, 1.
                    a.WriteU8(c.A0 + 12, (byte)c.V0);  // sb $v0, 12($a0)
                    c.V0 = 30u;  // ori $v0, $zero, 30
                    c.A0 = 1u;  // ori $a0, $zero, 1
                    c.V1 = a.ReadU32(c.A1 + 164);  // lw $v1, 164($a1)
                    c.A1 = c.A0;  // or $a1, $a0, $zero
                    a.WriteU16(c.V1 + 98, (ushort)c.V0);  // sh $v0, 98($v1)
                    c.RA = 2147583900u;
                    MediEvil_game.func_80046D74(c, m);
                }
            }
            c.RA = a.ReadU32(c.SP + 16);  // lw $ra, 16($sp)
            c.V0 = 0u;  // or $v0, $zero, $zero
            c.SP = c.SP + 24;  // addiu $sp, $sp, 24
        }

        /// <summary>
        /// Applies flag bits 131072 and 262144 from the root's word at 84 to two entries. It then
        /// handles the one-time trigger on byte 92 of the object at 116. It returns 0 in V0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800187AC(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 80;  // addiu $sp, $sp, -80
            c.V0 = 528482304u;
            c.A0 = a.ReadU32(c.V0 + 164);  // lw $a0, 164($v0)
            // Bit 131072 of the word at 84 selects the first loop, which sets bit 0. Bit 262144
            // selects the second loop, which clears that same bit again.
            c.V1 = 131072u;  // lui $v1, 2
            a.WriteU32(c.SP + 72, c.RA);  // sw $ra, 72($sp)
            a.WriteU32(c.SP + 68, c.S3);  // sw $s3, 68($sp)
            a.WriteU32(c.SP + 64, c.S2);  // sw $s2, 64($sp)
            a.WriteU32(c.SP + 60, c.S1);  // sw $s1, 60($sp)
            a.WriteU32(c.SP + 56, c.S0);  // sw $s0, 56($sp)
            c.V0 = a.ReadU32(c.A0 + 84);  // lw $v0, 84($a0)
            c.S3 = a.ReadU32(c.A0 + 144);  // lw $s3, 144($a0)
            c.V0 = c.V0 & c.V1;  // and $v0, $v0, $v1
            if (c.V0 == 0) {
                c.V0 = 528482304u;
            } else {
                c.V0 = 528482304u;
                c.S0 = 0;  // addiu $s0, $zero, 0
                c.A0 = c.S0;  // or $a0, $s0, $zero
                // This runs two passes. A0 is 0, then 104, so it touches the halfword at 28 of two
                // entries 104 bytes apart, starting at the pointer at offset 32.
                do {
                    Interrupts.Poll(c, m);
                    c.V0 = a.ReadU32(c.S3);  // lw $v0, 0($s3)
                    c.V1 = a.ReadU32(c.V0 + 32);  // lw $v1, 32($v0)
                    c.S0 = c.S0 + 1u;  // addiu $s0, $s0, 1
                    c.V1 = c.A0 + c.V1;  // addu $v1, $a0, $v1
                    c.V0 = a.ReadU16(c.V1 + 28);  // lhu $v0, 28($v1)
                    c.V0 = c.V0 | 1u;  // ori $v0, $v0, 1
                    a.WriteU16(c.V1 + 28, (ushort)c.V0);  // sh $v0, 28($v1)
                    c.V0 = (c.S0 < 2u)?1u:0u;  // sltiu $v0, $s0, 2
                    if (c.V0 == 0) break;
                    c.A0 = c.A0 + 104u;  // addiu $a0, $a0, 104
                } while (true);
                c.A0 = c.A0 + 104u;  // addiu $a0, $a0, 104
                c.V0 = 528482304u;
            }
            c.V0 = a.ReadU32(c.V0 + 164);  // lw $v0, 164($v0)
            c.V0 = a.ReadU32(c.V0 + 84);  // lw $v0, 84($v0)
            c.V1 = 262144u;  // lui $v1, 4
            c.V0 = c.V0 & c.V1;  // and $v0, $v0, $v1
            if (c.V0 == 0) {
                c.S0 = 0;  // addiu $s0, $zero, 0
            } else {
                c.S0 = 0;  // addiu $s0, $zero, 0
                c.A0 = c.S0;  // or $a0, $s0, $zero
                do {
                    Interrupts.Poll(c, m);
                    c.V0 = a.ReadU32(c.S3);  // lw $v0, 0($s3)
                    c.V1 = a.ReadU32(c.V0 + 32);  // lw $v1, 32($v0)
                    c.S0 = c.S0 + 1u;  // addiu $s0, $s0, 1
                    c.V1 = c.A0 + c.V1;  // addu $v1, $a0, $v1
                    c.V0 = a.ReadU16(c.V1 + 28);  // lhu $v0, 28($v1)
                    // 65534 clears only bit 0 of the halfword.
                    c.V0 = c.V0 & 65534u;  // andi $v0, $v0, 65534
                    a.WriteU16(c.V1 + 28, (ushort)c.V0);  // sh $v0, 28($v1)
                    c.V0 = (c.S0 < 2u)?1u:0u;  // sltiu $v0, $s0, 2
                    if (c.V0 == 0) break;
                    c.A0 = c.A0 + 104u;  // addiu $a0, $a0, 104
                } while (true);
                c.A0 = c.A0 + 104u;  // addiu $a0, $a0, 104
                c.V0 = 528482304u;
                c.V0 = a.ReadU32(c.V0 + 164);  // lw $v0, 164($v0)
                c.V1 = (uint)(sbyte)a.ReadU8(c.V0 + 92);  // lb $v1, 92($v0)
                c.V0 = 3u;  // ori $v0, $zero, 3
                // Any value of the root's byte 92 other than 3 takes the func_8006AF00 and
                // func_80078208 path. A value of 3 runs the ten-pass burst instead.
                if (c.V1 != c.V0) {
                    c.V0 = 2148466688u;
                    c.A0 = 7u;  // ori $a0, $zero, 7
                    c.RA = 2147584428u;
                    MediEvil_game.func_8006AF00(c, m);
                    c.A1 = 0;  // addiu $a1, $zero, 0
                    c.A2 = c.A1;  // or $a2, $a1, $zero
                    // lui plus ori together build 1073376 in A3.
                    c.A3 = 1048576u;  // lui $a3, 16
                    c.V0 = 2148401152u;
                    c.A0 = a.ReadU32(c.V0 - 25124);  // lw $a0, -25124($v0)
                    c.A3 = c.A3 | 24800u;  // ori $a3, $a3, 24800
                    a.WriteU32(c.SP + 16, 0);  // sw $zero, 16($sp)
                    a.WriteU32(c.SP + 20, 0);  // sw $zero, 20($sp)
                    c.RA = 2147584464u;
                    MediEvil_game.func_80078208(c, m);
                    c.A0 = 2147614720u;
                } else {
                    c.V0 = 2148466688u;
                    c.V0 = a.ReadU32(c.V0 - 9412);  // lw $v0, -9412($v0)
                    c.A0 = c.SP + 40;  // addiu $a0, $sp, 40
                    c.S1 = a.ReadU32(c.V0 + 1328);  // lw $s1, 1328($v0)
                    c.S0 = 0;  // addiu $s0, $zero, 0
                    c.A1 = a.ReadU32(c.S1 + 128);  // lw $a1, 128($s1)
                    c.V0 = 4096u;
                    // 4096 is written to the halfword at 48 before the burst, and bit 131072 is
                    // set in the word that the pointer at 128 refers to.
                    a.WriteU16(c.S1 + 48, (ushort)c.V0);  // sh $v0, 48($s1)
                    c.V0 = a.ReadU32(c.A1);  // lw $v0, 0($a1)
                    c.V1 = 131072u;  // lui $v1, 2
                    c.V0 = c.V0 | c.V1;  // or $v0, $v0, $v1
                    a.WriteU32(c.A1, c.V0);  // sw $v0, 0($a1)
                    c.V0 = 9u;  // ori $v0, $zero, 9
                    a.WriteU8(c.SP + 40, (byte)c.V0);  // sb $v0, 40($sp)
                    c.V0 = 14u;  // ori $v0, $zero, 14
                    a.WriteU8(c.SP + 41, (byte)c.V0);  // sb $v0, 41($sp)
                    c.V0 = 4294967295u;
                    a.WriteU32(c.SP + 44, c.V0);  // sw $v0, 44($sp)
                    c.V0 = 255u;  // ori $v0, $zero, 255
                    a.WriteU8(c.SP + 42, (byte)0);  // sb $zero, 42($sp)
                    a.WriteU8(c.SP + 43, (byte)0);  // sb $zero, 43($sp)
                    a.WriteU8(c.SP + 48, (byte)c.V0);  // sb $v0, 48($sp)
                    a.WriteU8(c.SP + 49, (byte)c.V0);  // sb $v0, 49($sp)
                    a.WriteU8(c.SP + 50, (byte)c.V0);  // sb $v0, 50($sp)
                    c.RA = 2147584236u;
                    MediEvil_game.func_8002B980(c, m);
                    c.S2 = c.V0;  // or $s2, $v0, $zero
                    do {
                        Interrupts.Poll(c, m);
                        c.S0 = c.S0 + 1u;  // addiu $s0, $s0, 1
                        c.RA = 2147584248u;
                        MediEvil_game.func_800A43B8(c, m);
                        c.V0 = c.V0 & 127u;  // andi $v0, $v0, 127
                        c.V0 = c.V0 - 64u;  // addiu $v0, $v0, -64
                        a.WriteU32(c.SP + 24, c.V0);  // sw $v0, 24($sp)
                        c.RA = 2147584264u;
                        MediEvil_game.func_800A43B8(c, m);
                        c.V1 = a.ReadU32(c.S1 + 8);  // lw $v1, 8($s1)
                        c.V1 = (uint)(short)a.ReadU16(c.V1 + 88);  // lh $v1, 88($v1)
                        if (c.V1 != 0) {
                            // This is the same guard as in func_800183EC, with the divisor reached
                            // through S1 instead of the root object.
                            if(c.V0 == 2147483648 && c.V1 == 4294967295) {
                                c.LO = 2147483648;
                                c.HI = 0;
                            } else {
                                c.LO = (uint)((int)c.V0 / (int)c.V1);
                                c.HI = (uint)((int)c.V0 % (int)c.V1);
                            }
                        }
                        c.V1 = c.HI;  // mfhi $v1
                        c.V1 = 0u - c.V1;  // subu $v1, $zero, $v1
                        a.WriteU32(c.SP + 28, c.V1);  // sw $v1, 28($sp)
                        c.RA = 2147584304u;
                        MediEvil_game.func_800A43B8(c, m);
                        c.A0 = c.S2;  // or $a0, $s2, $zero
                        c.V0 = c.V0 & 127u;  // andi $v0, $v0, 127
                        c.V1 = a.ReadU32(c.SP + 24);  // lw $v1, 24($sp)
                        c.V0 = c.V0 - 64u;  // addiu $v0, $v0, -64
                        a.WriteU32(c.SP + 32, c.V0);  // sw $v0, 32($sp)
                        c.A2 = a.ReadU32(c.S1 + 36);  // lw $a2, 36($s1)
                        c.A1 = c.SP + 24;  // addiu $a1, $sp, 24
                        c.V1 = c.V1 + c.A2;  // addu $v1, $v1, $a2
                        c.A2 = 2148401152u;
                        a.WriteU32(c.SP + 24, c.V1);  // sw $v1, 24($sp)
                        c.V1 = a.ReadU32(c.SP + 28);  // lw $v1, 28($sp)
                        c.A3 = a.ReadU32(c.S1 + 40);  // lw $a3, 40($s1)
                        c.A2 = c.A2 + 4144;  // addiu $a2, $a2, 4144
                        c.V1 = c.V1 + c.A3;  // addu $v1, $v1, $a3
                        c.A3 = 2148466688u;
                        a.WriteU32(c.SP + 28, c.V1);  // sw $v1, 28($sp)
                        c.V1 = a.ReadU32(c.S1 + 44);  // lw $v1, 44($s1)
                        c.A3 = c.A3 - 9788;  // addiu $a3, $a3, -9788
                        c.V0 = c.V0 + c.V1;  // addu $v0, $v0, $v1
                        a.WriteU32(c.SP + 32, c.V0);  // sw $v0, 32($sp)
                        a.WriteU32(c.SP + 16, 0);  // sw $zero, 16($sp)
                        c.RA = 2147584392u;
                        MediEvil_game.func_80053CC0(c, m);
                        c.V0 = (c.S0 < 10u)?1u:0u;  // sltiu $v0, $s0, 10
                    } while (c.V0 != 0);
                    c.A0 = c.S2;  // or $a0, $s2, $zero
                    c.RA = 2147584412u;
                    MediEvil_game.func_8002BA9C(c, m);
                    // Both arms leave A0 at 2147614720, so func_8004E820 receives 2147598720 on
                    // either path.
                    c.A0 = 2147614720u;
                }
                c.A0 = c.A0 - 16000;  // addiu $a0, $a0, -16000
                c.RA = 2147584476u;
                MediEvil_game.func_8004E820(c, m);
            }
            c.A1 = 528482304u;
            c.V0 = a.ReadU32(c.A1 + 164);  // lw $v0, 164($a1)
            c.A0 = a.ReadU32(c.V0 + 116);  // lw $a0, 116($v0)
            c.V1 = (uint)(sbyte)a.ReadU8(c.A0 + 92);  // lb $v1, 92($a0)
            c.V0 = 16u;  // ori $v0, $zero, 16
            // Only a byte value of exactly 16 triggers the state change. The byte is reset to 0
            // first, so later calls skip this block until it is set to 16 again.
            if (c.V1 == c.V0) {
                a.WriteU8(c.A0 + 92, (byte)0);  // sb $zero, 92($a0)
                c.V0 = a.ReadU32(c.A1 + 164);  // lw $v0, 164($a1)
                c.V1 = (uint)(sbyte)a.ReadU8(c.V0 + 92);  // lb $v1, 92($v0)
                c.V0 = 3u;  // ori $v0, $zero, 3
                // If the root's byte 92 is 3, the state becomes 4 with a timer of 60. Otherwise
                // the state becomes 6 or 7 with a timer of 90.
                if (c.V1 == c.V0) {
                    c.V0 = 4u;  // ori $v0, $zero, 4
                    a.WriteU8(c.S3 + 12, (byte)c.V0);  // sb $v0, 12($s3)
                    c.V1 = a.ReadU32(c.A1 + 164);  // lw $v1, 164($a1)
                    c.V0 = 60u;  // ori $v0, $zero, 60
                } else {
                    // A non-zero word at offset 4 keeps state 6. A zero word replaces it with 7.
                    c.V0 = a.ReadU32(c.S3 + 4);  // lw $v0, 4($s3)
                    if (c.V0 != 0) {
                        c.V0 = 6u;  // ori $v0, $zero, 6
                    } else {
                        c.V0 = 6u;  // ori $v0, $zero, 6
                        c.V0 = 7u;  // ori $v0, $zero, 7
                    }
                    a.WriteU8(c.S3 + 12, (byte)c.V0);  // sb $v0, 12($s3)
                    c.V0 = 528482304u;
                    c.V1 = a.ReadU32(c.V0 + 164);  // lw $v1, 164($v0)
                    c.V0 = 90u;  // ori $v0, $zero, 90
                }                a.WriteU16(c.V1 + 98, (ushort)c.V0);  // sh $v0, 98($v1)
                // func_80046D74 is called with 1 and 1 after the state byte and timer are stored.
                c.A0 = 1u;  // ori $a0, $zero, 1
                c.A1 = c.A0;  // or $a1, $a0, $zero
                c.RA = 2147584608u;
                MediEvil_game.func_80046D74(c, m);
            }
            c.RA = a.ReadU32(c.SP + 72);  // lw $ra, 72($sp)
            c.S3 = a.ReadU32(c.SP + 68);  // lw $s3, 68($sp)
            c.S2 = a.ReadU32(c.SP + 64);  // lw $s2, 64($sp)
            c.S1 = a.ReadU32(c.SP + 60);  // lw $s1, 60($sp)
            c.S0 = a.ReadU32(c.SP + 56);  // lw $s0, 56($sp)
            c.V0 = 0u;  // or $v0, $zero, $zero
            c.SP = c.SP + 80;  // addiu $sp, $sp, 80
        }

        /// <summary>
        /// On a negative timer with the flag clear, picks state 5, 6 or 7, sets the timer to 60 and
        /// calls func_8005E104.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80018A80_ac(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164);  // lw $v0, 164($v0)
            c.SP = c.SP - 24;  // addiu $sp, $sp, -24
            a.WriteU32(c.SP + 16, c.RA);  // sw $ra, 16($sp)
            c.V1 = (uint)(short)a.ReadU16(c.V0 + 98);  // lh $v1, 98($v0)
            c.A0 = a.ReadU32(c.V0 + 144);  // lw $a0, 144($v0)
            if ((int)c.V1 >= 0) {
                c.V0 = 2148466688u;
            } else {
                c.V0 = 2148466688u;
                c.V0 = a.ReadU32(c.V0 - 9056);  // lw $v0, -9056($v0)
                c.V0 = c.V0 & 16;  // andi $v0, $v0, 16
                if (c.V0 != 0) {
                    c.V0 = 2148466688u;
                } else {
                    c.V0 = 2148466688u;
                    c.V0 = a.ReadU32(c.V0 - 9412);  // lw $v0, -9412($v0)
                    c.V0 = (uint)(short)a.ReadU16(c.V0 + 224);  // lh $v0, 224($v0)
                    // A halfword at 224 of 7 or more gives state 5. Below 7, the word at offset 4
                    // chooses 6 (non-zero) or 7 (zero).
                    c.V0 = ((int)c.V0 < 7)?1u:0u;  // slti $v0, $v0, 7
                    if (c.V0 == 0) {
                        c.V0 = 5u;  // ori $v0, $zero, 5
                    } else {
                        c.V0 = 5u;  // ori $v0, $zero, 5
                        c.V0 = a.ReadU32(c.A0 + 4);  // lw $v0, 4($a0)
                        if (c.V0 != 0) {
                            c.V0 = 6u;  // ori $v0, $zero, 6
                        } else {
                            c.V0 = 6u;  // ori $v0, $zero, 6
                            c.V0 = 7u;  // ori $v0, $zero, 7
                        }
                    }
                    a.WriteU8(c.A0 + 12, (byte)c.V0);  // sb $v0, 12($a0)
                    c.A0 = 1u;  // ori $a0, $zero, 1
                    c.A1 = c.A0;  // or $a1, $a0, $zero
                    c.V0 = 528482304u;
                    c.V1 = a.ReadU32(c.V0 + 164);  // lw $v1, 164($v0)
                    c.V0 = 60u;  // ori $v0, $zero, 60
                    // The timer is set to 60 whichever state was chosen.
                    a.WriteU16(c.V1 + 98, (ushort)c.V0);  // sh $v0, 98($v1)
                    c.RA = 2147584772u;
                    MediEvil_game.func_80046D74(c, m);
                    c.V0 = 2148466688u;
                    c.V0 = a.ReadU32(c.V0 - 9412);  // lw $v0, -9412($v0)
                    c.A0 = 24u;  // ori $a0, $zero, 24
                    // The same halfword at 224 is re-read after func_80046D74 and passed as the
                    // second argument, with 24 as the first and 0 as the third.
                    c.A1 = (uint)(short)a.ReadU16(c.V0 + 224);  // lh $a1, 224($v0)
                    c.A2 = 0;  // addiu $a2, $zero, 0
                    c.RA = 2147584796u;
                    MediEvil_game.func_8005E104(c, m);
                }
            }
            c.RA = a.ReadU32(c.SP + 16);  // lw $ra, 16($sp)
            c.V0 = 0u;  // or $v0, $zero, $zero
            c.SP = c.SP + 24;  // addiu $sp, $sp, 24
        }

        /// <summary>
        /// Same pattern as func_8001874C_ac, with state 7 and timer 60.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80018B2C(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.A1 = 528482304u;
            c.V0 = a.ReadU32(c.A1 + 164);  // lw $v0, 164($a1)
            c.SP = c.SP - 24;  // addiu $sp, $sp, -24
            a.WriteU32(c.SP + 16, c.RA);  // sw $ra, 16($sp)
            c.V1 = (uint)(short)a.ReadU16(c.V0 + 98);  // lh $v1, 98($v0)
            c.A0 = a.ReadU32(c.V0 + 144);  // lw $a0, 144($v0)
            if ((int)c.V1 >= 0) {
                c.V0 = 2148466688u;
            } else {
                c.V0 = 2148466688u;
                c.V0 = a.ReadU32(c.V0 - 9056);  // lw $v0, -9056($v0)
                c.V0 = c.V0 & 16;  // andi $v0, $v0, 16
                if (c.V0 != 0) {
                    c.V0 = 7u;  // ori $v0, $zero, 7
                } else {
                    c.V0 = 7u;  // ori $v0, $zero, 7
                    // This uses the same gating as func_8001874C_ac, but stores state 7 and a
                    // timer of 60.
                    a.WriteU8(c.A0 + 12, (byte)c.V0);  // sb $v0, 12($a0)
                    c.V0 = 60u;  // ori $v0, $zero, 60
                    c.A0 = 1u;  // ori $a0, $zero, 1
                    c.V1 = a.ReadU32(c.A1 + 164);  // lw $v1, 164($a1)
                    c.A1 = c.A0;  // or $a1, $a0, $zero
                    a.WriteU16(c.V1 + 98, (ushort)c.V0);  // sh $v0, 98($v1)
                    c.RA = 2147584892u;
                    MediEvil_game.func_80046D74(c, m);
                }
            }
            c.RA = a.ReadU32(c.SP + 16);  // lw $ra, 16($sp)
            c.V0 = 0u;  // or $v0, $zero, $zero
            c.SP = c.SP + 24;  // addiu $sp, $sp, 24
        }

        /// <summary>
        /// When the timer reaches zero, updates several global words and flag words, and advances
        /// the halfword at 66 by 2048 modulo 4096.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80018B8C(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V1 = 2148466688u;
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164);  // lw $v0, 164($v0)
            c.A1 = a.ReadU32(c.V1 - 9412);  // lw $a1, -9412($v1)
            c.SP = c.SP - 24;  // addiu $sp, $sp, -24
            a.WriteU32(c.SP + 20, c.RA);  // sw $ra, 20($sp)
            a.WriteU32(c.SP + 16, c.S0);  // sw $s0, 16($sp)
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 98);  // lh $v0, 98($v0)
            // S0 is callee-saved, so this pointer is still usable after func_8005A99C returns.
            // Everything after the call goes through S0.
            c.S0 = a.ReadU32(c.A1 + 1328);  // lw $s0, 1328($a1)
            // The body runs only when the halfword at 98 is zero.
            if (c.V0 != 0) {
                c.A0 = 4290707456u;
            } else {
                c.A0 = 4290707456u;
                c.V1 = 2148466688u;
                c.V0 = 5u;  // ori $v0, $zero, 5
                // Stores 5 at 2148466688 - 4500, and later 3 at 2148466688 - 9200.
                a.WriteU32(c.V1 - 4500, c.V0);  // sw $v0, -4500($v1)
                c.V0 = a.ReadU32(c.A1 + 48);  // lw $v0, 48($a1)
                // 4290707456 OR 65535 has every bit set except 4194304, so only that bit of the
                // word at 48 is cleared.
                c.A0 = c.A0 | 65535u;  // ori $a0, $a0, 65535
                c.V0 = c.V0 & c.A0;  // and $v0, $v0, $a0
                a.WriteU32(c.A1 + 48, c.V0);  // sw $v0, 48($a1)
                c.RA = 2147584984u;
                MediEvil_game.func_8005A99C(c, m);
                c.V1 = a.ReadU32(c.S0 + 128);  // lw $v1, 128($s0)
                c.V0 = a.ReadU16(c.V1 + 66);  // lhu $v0, 66($v1)
                // Adding 2048 and then masking with 4095 keeps the halfword in 0..4095. For
                // example, 3000 becomes 5048, then 952.
                c.V0 = c.V0 + 2048u;  // addiu $v0, $v0, 2048
                a.WriteU16(c.V1 + 66, (ushort)c.V0);  // sh $v0, 66($v1)
                c.V1 = a.ReadU32(c.S0 + 128);  // lw $v1, 128($s0)
                c.V0 = a.ReadU16(c.V1 + 66);  // lhu $v0, 66($v1)
                c.A0 = 2148466688u;
                c.V0 = c.V0 & 4095u;  // andi $v0, $v0, 4095
                a.WriteU16(c.V1 + 66, (ushort)c.V0);  // sh $v0, 66($v1)
                c.V0 = a.ReadU32(c.S0 + 80);  // lw $v0, 80($s0)
                c.V1 = 3u;  // ori $v1, $zero, 3
                a.WriteU32(c.A0 - 9200, c.V1);  // sw $v1, -9200($a0)
                // 2256 is 2048 + 128 + 64 + 16, so it sets those four bits.
                c.V0 = c.V0 | 2256u;  // ori $v0, $v0, 2256
                a.WriteU32(c.S0 + 80, c.V0);  // sw $v0, 80($s0)
                c.V0 = a.ReadU32(c.S0 + 84);  // lw $v0, 84($s0)
                // This sets the bit worth 65536 in the word at 84.
                c.V1 = 65536u;  // lui $v1, 1
                c.V0 = c.V0 | c.V1;  // or $v0, $v0, $v1
                a.WriteU32(c.S0 + 84, c.V0);  // sw $v0, 84($s0)
            }
            c.RA = a.ReadU32(c.SP + 20);  // lw $ra, 20($sp)
            c.S0 = a.ReadU32(c.SP + 16);  // lw $s0, 16($sp)
            c.V0 = 0u;  // or $v0, $zero, $zero
            c.SP = c.SP + 24;  // addiu $sp, $sp, 24
        }
    }
}
