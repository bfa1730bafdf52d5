using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_game {
        // Function-Beginning Address: 0x800323E4
        // Sym: func_800323E4
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800323E4(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            // The slot is written before the test, so the terminator's own position is recorded
            // too. A3 moves by one 4-byte slot on every entry.
            mem.WriteU32(c.A3, c.A1);
            // S0 keeps the count from before this slot, and S1 becomes the count that includes it.
            c.S0 = c.S1;
            c.A3 = c.A3 + 4u;
            c.S1 = c.S1 + 1u;
            c.A0 = mem.ReadU8(c.A1);
            // The test uses the sign-extended byte, so a terminator of 0x80 or above must be given
            // in T2 in sign-extended form; 0xFF is matched only by 0xFFFFFFFF. A0 keeps the
            // zero-extended byte.
            c.V0 = (uint)(sbyte)mem.ReadU8(c.A1);
            // A1 is advanced on both paths, so it always points one past the tested byte.
            if (c.V0 != c.T2) {
                c.A1 = c.A1 + 1u; // addiu $a1, $a1, 1
                func_800323B8(c, m);
                return;
            }
            c.A1 = c.A1 + 1u; // addiu $a1, $a1, 1
            // With A2 zero, layout starts at entry 0 and covers all S1 entries. Otherwise it
            // covers one entry. Its index is the byte at offset 6 of the record found through the
            // scratchpad word at 0x1F8000A4 and that record's word at offset 12.
            if (c.A2 == 0u) {
                c.S0 = 0u; // addiu $s0, $zero, 0x0
            } else {
                c.S0 = 0u; // addiu $s0, $zero, 0x0
                c.V0 = 0x1F800000u; // lui $v0, 0x1F80
                c.V0 = mem.ReadU32(c.V0 + 164u); // lw $v0, 164($v0)
                c.V0 = mem.ReadU32(c.V0 + 12u); // lw $v0, 12($v0)
                c.S0 = mem.ReadU8(c.V0 + 6u);
                c.S1 = 1u; // addiu $s1, $zero, 0x1
            }
            // The word at GP+1192 is the current 132-byte block. GP+1176 gets that block's address
            // plus 100 before any line is laid out.
            c.V0 = mem.ReadU32(c.GP + 1192u); // lw $v0, 1192($gp)
            c.V0 = c.V0 + 100u; // addiu $v0, $v0, 100
            mem.WriteU32(c.GP + 1176u, c.V0); // sw $v0, 1176($gp)
            if (c.A1 != 0u) {
                // A2 is reloaded from S3 on every pass because the block setup below puts the size
                // 132 in A2.
                c.A2 = c.S3;
                while (true) {
                    // Interrupts are polled on every pass so that a long list of entries does not
                    // hold them off.
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.A3 = c.S2;
                    // Index S0 selects two stack tables: the word at SP+24+4*S0 and the signed
                    // byte at SP+48+S0. For S0 = 2 these are SP+32 and SP+50.
                    c.V1 = c.S0 << 2;
                    c.V0 = c.SP + c.S0;
                    c.S0 = c.S0 + 1u; // addiu $s0, $s0, 1
                    c.A1 = (uint)(sbyte)mem.ReadU8(c.V0 + 48u);
                    c.V0 = c.SP + c.V1;
                    // Under the MIPS O32 convention SP+16 is the fifth argument slot, so S4
                    // reaches func_80032598 as its fifth argument. The store is repeated each pass
                    // because the callee owns that slot.
                    mem.WriteU32(c.SP + 16u, c.S4); // sw $s4, 16($sp)
                    c.A0 = mem.ReadU32(c.V0 + 24u);
                    // S1 is decremented before the call and tested after it, so a count of n gives
                    // n calls. A single entry gives one call and no new block.
                    c.S1 = c.S1 - 1u; // addiu $s1, $s1, -0x1
                    c.RA = 0x800324DCu;
                    func_80032598(c, m);
                    if (c.S1 == 0u) {
                        c.A0 = 132u; // addiu $a0, $zero, 0x84
                        break;
                    }
                    // Between entries a new block comes from func_800A403C with 132 and 0. It is
                    // linked from offset 96 of the current block and then passed to func_8002348C
                    // with A1 = 0 and A2 = 132.
                    c.A0 = 132u; // addiu $a0, $zero, 0x84
                    c.A1 = 0u;
                    c.RA = 0x800324ECu;
                    func_800A403C(c, m);
                    c.A0 = c.V0;
                    c.A1 = 0u; // addiu $a1, $zero, 0x0
                    c.V0 = mem.ReadU32(c.GP + 1192u); // lw $v0, 1192($gp)
                    c.A2 = 132u; // addiu $a2, $zero, 0x84
                    mem.WriteU32(c.V0 + 96u, c.A0); // sw $a0, 96($v0)
                    c.RA = 0x80032504u;
                    func_8002348C(c, m);
                    // The new block is read back through the link at offset 96 because A0 is not
                    // preserved across func_8002348C.
                    c.V0 = mem.ReadU32(c.GP + 1192u); // lw $v0, 1192($gp)
                    c.V0 = mem.ReadU32(c.V0 + 96u); // lw $v0, 96($v0)
                    c.A0 = c.S5;
                    c.A1 = c.V0 + 100u;
                    // The new block becomes current at GP+1192 and its first word gets S5.
                    // func_8003414C receives S5 and the block's address plus 100, the same offset
                    // stored at GP+1176 for the first block.
                    mem.WriteU32(c.GP + 1192u, c.V0); // sw $v0, 1192($gp)
                    mem.WriteU32(c.V0, c.S5); // sw $s5, 0($v0)
                    c.RA = 0x80032524u;
                    func_8003414C(c, m);
                    c.A2 = c.S3;
                }
            } else {
                // This path runs only when A1 is zero after the increment. It makes one layout
                // call with A0 = 0 and A1 = 1.
                c.A2 = c.S3;
                mem.WriteU32(c.SP + 16u, c.S4); // sw $s4, 16($sp)
                c.A0 = 0u; // addiu $a0, $zero, 0x0
                c.A1 = 1u; // addiu $a1, $zero, 0x1
                c.A3 = c.S2;
                c.RA = 0x800324ACu;
                func_80032598(c, m);
            }
            // If the word at offset 128 of the scratchpad record is nonzero, func_800A7A3C is
            // called with that word plus 64 and the record address plus 16. On the zero path A0
            // only gets 64 added and nothing is called.
            c.A1 = 0x1F800000u; // lui $a1, 0x1F80
            c.A1 = mem.ReadU32(c.A1 + 164u); // lw $a1, 164($a1)
            c.A0 = mem.ReadU32(c.A1 + 128u); // lw $a0, 128($a1)
            if (c.A0 == 0u) {
                c.A0 = c.A0 + 64u; // addiu $a0, $a0, 64
            } else {
                c.A0 = c.A0 + 64u; // addiu $a0, $a0, 64
                c.A1 = c.A1 + 16u; // addiu $a1, $a1, 16
                c.RA = 0x80032550u;
                func_800A7A3C(c, m);
            }
            // The scratchpad pointer is read again because the registers that held it do not
            // survive the calls above.
            c.V0 = 0x1F800000u; // lui $v0, 0x1F80
            c.V0 = mem.ReadU32(c.V0 + 164u); // lw $v0, 164($v0)
            c.V0 = mem.ReadU32(c.V0 + 124u); // lw $v0, 124($v0)
            // func_80038610 is called with A0 = 0 only when offset 124 of the record is nonzero.
            if (c.V0 != 0u) {
                c.A0 = 0u;
                c.RA = 0x80032574u;
                func_80038610(c, m);
            }
            // This method pops an 88-byte frame it never pushed. It must be entered with SP at a
            // frame holding RA at 80 and S5 down to S0 at 76 through 56, and it returns to that
            // frame's caller.
            c.RA = mem.ReadU32(c.SP + 80u); // lw $ra, 80($sp)
            c.S5 = mem.ReadU32(c.SP + 76u); // lw $s5, 76($sp)
            c.S4 = mem.ReadU32(c.SP + 72u); // lw $s4, 72($sp)
            c.S3 = mem.ReadU32(c.SP + 68u); // lw $s3, 68($sp)
            c.S2 = mem.ReadU32(c.SP + 64u); // lw $s2, 64($sp)
            c.S1 = mem.ReadU32(c.SP + 60u); // lw $s1, 60($sp)
            c.S0 = mem.ReadU32(c.SP + 56u); // lw $s0, 56($sp)
            c.SP = c.SP + 88u; // addiu $sp, $sp, 88
        }
        // Function-Beginning Address: 0x800323F8
        // Sym: func_800323F8
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800323F8(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.V0 = 0x1F800000u; // lui $v0, 0x1F80
            c.V0 = mem.ReadU32(c.V0 + 164u); // lw $v0, 164($v0)
            c.V0 = mem.ReadU32(c.V0 + 12u); // lw $v0, 12($v0)
            c.V0 = mem.ReadU8(c.V0 + 6u);
            c.S0 = c.S1;
            // Only one position is kept: the one whose running index matches the byte at offset 6.
            // Later positions skip the store.
            if (c.A2 == c.V0) {
                mem.WriteU32(c.T0, c.A1); // sw $a1, 0($t0)
            }
            c.T0 = c.T0 + 4u; // addiu $t0, $t0, 4
            c.A2 = c.A2 + 1u; // addiu $a2, $a2, 1
            c.A0 = mem.ReadU8(c.A1);
            c.V0 = (uint)(sbyte)mem.ReadU8(c.A1);
            // From here on the terminator test and layout match func_800323E4 and pop the same
            // 88-byte frame.
            if (c.V0 != c.T2) {
                c.A1 = c.A1 + 1u; // addiu $a1, $a1, 1
                func_800323B8(c, m);
                return;
            }
            c.A1 = c.A1 + 1u; // addiu $a1, $a1, 1
            if (c.A2 == 0u) {
                c.S0 = 0u; // addiu $s0, $zero, 0x0
            } else {
                c.S0 = 0u; // addiu $s0, $zero, 0x0
                c.V0 = 0x1F800000u; // lui $v0, 0x1F80
                c.V0 = mem.ReadU32(c.V0 + 164u); // lw $v0, 164($v0)
                c.V0 = mem.ReadU32(c.V0 + 12u); // lw $v0, 12($v0)
                c.S0 = mem.ReadU8(c.V0 + 6u);
                c.S1 = 1u; // addiu $s1, $zero, 0x1
            }
            c.V0 = mem.ReadU32(c.GP + 1192u); // lw $v0, 1192($gp)
            c.V0 = c.V0 + 100u; // addiu $v0, $v0, 100
            mem.WriteU32(c.GP + 1176u, c.V0); // sw $v0, 1176($gp)
            if (c.A1 != 0u) {
                c.A2 = c.S3;
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.A3 = c.S2;
                    c.V1 = c.S0 << 2;
                    c.V0 = c.SP + c.S0;
                    c.S0 = c.S0 + 1u; // addiu $s0, $s0, 1
                    c.A1 = (uint)(sbyte)mem.ReadU8(c.V0 + 48u);
                    c.V0 = c.SP + c.V1;
                    mem.WriteU32(c.SP + 16u, c.S4); // sw $s4, 16($sp)
                    c.A0 = mem.ReadU32(c.V0 + 24u);
                    c.S1 = c.S1 - 1u; // addiu $s1, $s1, -0x1
                    c.RA = 0x800324DCu;
                    func_80032598(c, m);
                    if (c.S1 == 0u) {
                        c.A0 = 132u; // addiu $a0, $zero, 0x84
                        break;
                    }
                    c.A0 = 132u; // addiu $a0, $zero, 0x84
                    c.A1 = 0u;
                    c.RA = 0x800324ECu;
                    func_800A403C(c, m);
                    c.A0 = c.V0;
                    c.A1 = 0u; // addiu $a1, $zero, 0x0
                    c.V0 = mem.ReadU32(c.GP + 1192u); // lw $v0, 1192($gp)
                    c.A2 = 132u; // addiu $a2, $zero, 0x84
                    mem.WriteU32(c.V0 + 96u, c.A0); // sw $a0, 96($v0)
                    c.RA = 0x80032504u;
                    func_8002348C(c, m);
                    c.V0 = mem.ReadU32(c.GP + 1192u); // lw $v0, 1192($gp)
                    c.V0 = mem.ReadU32(c.V0 + 96u); // lw $v0, 96($v0)
                    c.A0 = c.S5;
                    c.A1 = c.V0 + 100u;
                    mem.WriteU32(c.GP + 1192u, c.V0); // sw $v0, 1192($gp)
                    mem.WriteU32(c.V0, c.S5); // sw $s5, 0($v0)
                    c.RA = 0x80032524u;
                    func_8003414C(c, m);
                    c.A2 = c.S3;
                }
            } else {
                c.A2 = c.S3;
                mem.WriteU32(c.SP + 16u, c.S4); // sw $s4, 16($sp)
                c.A0 = 0u; // addiu $a0, $zero, 0x0
                c.A1 = 1u; // addiu $a1, $zero, 0x1
                c.A3 = c.S2;
                c.RA = 0x800324ACu;
                func_80032598(c, m);
            }
            c.A1 = 0x1F800000u; // lui $a1, 0x1F80
            c.A1 = mem.ReadU32(c.A1 + 164u); // lw $a1, 164($a1)
            c.A0 = mem.ReadU32(c.A1 + 128u); // lw $a0, 128($a1)
            if (c.A0 == 0u) {
                c.A0 = c.A0 + 64u; // addiu $a0, $a0, 64
            } else {
                c.A0 = c.A0 + 64u; // addiu $a0, $a0, 64
                c.A1 = c.A1 + 16u; // addiu $a1, $a1, 16
                c.RA = 0x80032550u;
                func_800A7A3C(c, m);
            }
            c.V0 = 0x1F800000u; // lui $v0, 0x1F80
            c.V0 = mem.ReadU32(c.V0 + 164u); // lw $v0, 164($v0)
            c.V0 = mem.ReadU32(c.V0 + 124u); // lw $v0, 124($v0)
            if (c.V0 != 0u) {
                c.A0 = 0u;
                c.RA = 0x80032574u;
                func_80038610(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 80u); // lw $ra, 80($sp)
            c.S5 = mem.ReadU32(c.SP + 76u); // lw $s5, 76($sp)
            c.S4 = mem.ReadU32(c.SP + 72u); // lw $s4, 72($sp)
            c.S3 = mem.ReadU32(c.SP + 68u); // lw $s3, 68($sp)
            c.S2 = mem.ReadU32(c.SP + 64u); // lw $s2, 64($sp)
            c.S1 = mem.ReadU32(c.SP + 60u); // lw $s1, 60($sp)
            c.S0 = mem.ReadU32(c.SP + 56u); // lw $s0, 56($sp)
            c.SP = c.SP + 88u; // addiu $sp, $sp, 88
        }
        // Function-Beginning Address: 0x80032408
        // Sym: func_80032408
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80032408(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.V0 = mem.ReadU8(c.V0 + 6u);
            c.S0 = c.S1;
            if (c.A2 == c.V0) {
                mem.WriteU32(c.T0, c.A1); // sw $a1, 0($t0)
            }
            c.T0 = c.T0 + 4u; // addiu $t0, $t0, 4
            c.A2 = c.A2 + 1u; // addiu $a2, $a2, 1
            // Tail call: the frame stays in place and func_80032448 pops it.
            func_80032448(c, m);
            return;
        }
        // Function-Beginning Address: 0x8003242C
        // Sym: func_8003242C
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8003242C(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.S2 = 1u; // addiu $s2, $zero, 0x1
            c.A0 = mem.ReadU8(c.A1);
            c.V0 = (uint)(sbyte)mem.ReadU8(c.A1);
            if (c.V0 != c.T2) {
                c.A1 = c.A1 + 1u; // addiu $a1, $a1, 1
                func_800323B8(c, m);
                return;
            }
            c.A1 = c.A1 + 1u; // addiu $a1, $a1, 1
            if (c.A2 == 0u) {
                c.S0 = 0u; // addiu $s0, $zero, 0x0
            } else {
                c.S0 = 0u; // addiu $s0, $zero, 0x0
                c.V0 = 0x1F800000u; // lui $v0, 0x1F80
                c.V0 = mem.ReadU32(c.V0 + 164u); // lw $v0, 164($v0)
                c.V0 = mem.ReadU32(c.V0 + 12u); // lw $v0, 12($v0)
                c.S0 = mem.ReadU8(c.V0 + 6u);
                c.S1 = 1u; // addiu $s1, $zero, 0x1
            }
            c.V0 = mem.ReadU32(c.GP + 1192u); // lw $v0, 1192($gp)
            c.V0 = c.V0 + 100u; // addiu $v0, $v0, 100
            mem.WriteU32(c.GP + 1176u, c.V0); // sw $v0, 1176($gp)
            if (c.A1 != 0u) {
                c.A2 = c.S3;
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.A3 = c.S2;
                    c.V1 = c.S0 << 2;
                    c.V0 = c.SP + c.S0;
                    c.S0 = c.S0 + 1u; // addiu $s0, $s0, 1
                    c.A1 = (uint)(sbyte)mem.ReadU8(c.V0 + 48u);
                    c.V0 = c.SP + c.V1;
                    mem.WriteU32(c.SP + 16u, c.S4); // sw $s4, 16($sp)
                    c.A0 = mem.ReadU32(c.V0 + 24u);
                    c.S1 = c.S1 - 1u; // addiu $s1, $s1, -0x1
                    c.RA = 0x800324DCu;
                    func_80032598(c, m);
                    if (c.S1 == 0u) {
                        c.A0 = 132u; // addiu $a0, $zero, 0x84
                        break;
                    }
                    c.A0 = 132u; // addiu $a0, $zero, 0x84
                    c.A1 = 0u;
                    c.RA = 0x800324ECu;
                    func_800A403C(c, m);
                    c.A0 = c.V0;
                    c.A1 = 0u; // addiu $a1, $zero, 0x0
                    c.V0 = mem.ReadU32(c.GP + 1192u); // lw $v0, 1192($gp)
                    c.A2 = 132u; // addiu $a2, $zero, 0x84
                    mem.WriteU32(c.V0 + 96u, c.A0); // sw $a0, 96($v0)
                    c.RA = 0x80032504u;
                    func_8002348C(c, m);
                    c.V0 = mem.ReadU32(c.GP + 1192u); // lw $v0, 1192($gp)
                    c.V0 = mem.ReadU32(c.V0 + 96u); // lw $v0, 96($v0)
                    c.A0 = c.S5;
                    c.A1 = c.V0 + 100u;
                    mem.WriteU32(c.GP + 1192u, c.V0); // sw $v0, 1192($gp)
                    mem.WriteU32(c.V0, c.S5); // sw $s5, 0($v0)
                    c.RA = 0x80032524u;
                    func_8003414C(c, m);
                    c.A2 = c.S3;
                }
            } else {
                c.A2 = c.S3;
                mem.WriteU32(c.SP + 16u, c.S4); // sw $s4, 16($sp)
                c.A0 = 0u; // addiu $a0, $zero, 0x0
                c.A1 = 1u; // addiu $a1, $zero, 0x1
                c.A3 = c.S2;
                c.RA = 0x800324ACu;
                func_80032598(c, m);
            }
            c.A1 = 0x1F800000u; // lui $a1, 0x1F80
            c.A1 = mem.ReadU32(c.A1 + 164u); // lw $a1, 164($a1)
            c.A0 = mem.ReadU32(c.A1 + 128u); // lw $a0, 128($a1)
            if (c.A0 == 0u) {
                c.A0 = c.A0 + 64u; // addiu $a0, $a0, 64
            } else {
                c.A0 = c.A0 + 64u; // addiu $a0, $a0, 64
                c.A1 = c.A1 + 16u; // addiu $a1, $a1, 16
                c.RA = 0x80032550u;
                func_800A7A3C(c, m);
            }
            c.V0 = 0x1F800000u; // lui $v0, 0x1F80
            c.V0 = mem.ReadU32(c.V0 + 164u); // lw $v0, 164($v0)
            c.V0 = mem.ReadU32(c.V0 + 124u); // lw $v0, 124($v0)
            if (c.V0 != 0u) {
                c.A0 = 0u;
                c.RA = 0x80032574u;
                func_80038610(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 80u); // lw $ra, 80($sp)
            c.S5 = mem.ReadU32(c.SP + 76u); // lw $s5, 76($sp)
            c.S4 = mem.ReadU32(c.SP + 72u); // lw $s4, 72($sp)
            c.S3 = mem.ReadU32(c.SP + 68u); // lw $s3, 68($sp)
            c.S2 = mem.ReadU32(c.SP + 64u); // lw $s2, 64($sp)
            c.S1 = mem.ReadU32(c.SP + 60u); // lw $s1, 60($sp)
            c.S0 = mem.ReadU32(c.SP + 56u); // lw $s0, 56($sp)
            c.SP = c.SP + 88u; // addiu $sp, $sp, 88
        }
        // Function-Beginning Address: 0x80032434
        // Sym: func_80032434
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80032434(CpuContext c, IMemory m) {
            // Adds one to the byte counter at T1+S0 before the terminator test. S0 must index the
            // counter of the current entry.
            PSMemory mem = (PSMemory)m;
            c.V1 = c.T1 + c.S0;
            c.V0 = mem.ReadU8(c.V1);
            c.V0 = c.V0 + 1u;
            // The counter is stored as a byte, so 255 plus one is stored as 0.
            mem.WriteU8(c.V1, (byte)c.V0);
            c.A0 = mem.ReadU8(c.A1);
            c.V0 = (uint)(sbyte)mem.ReadU8(c.A1);
            if (c.V0 != c.T2) {
                c.A1 = c.A1 + 1u; // addiu $a1, $a1, 1
                func_800323B8(c, m);
                return;
            }
            c.A1 = c.A1 + 1u; // addiu $a1, $a1, 1
            if (c.A2 == 0u) {
                c.S0 = 0u; // addiu $s0, $zero, 0x0
            } else {
                c.S0 = 0u; // addiu $s0, $zero, 0x0
                c.V0 = 0x1F800000u; // lui $v0, 0x1F80
                c.V0 = mem.ReadU32(c.V0 + 164u); // lw $v0, 164($v0)
                c.V0 = mem.ReadU32(c.V0 + 12u); // lw $v0, 12($v0)
                c.S0 = mem.ReadU8(c.V0 + 6u);
                c.S1 = 1u; // addiu $s1, $zero, 0x1
            }
            c.V0 = mem.ReadU32(c.GP + 1192u); // lw $v0, 1192($gp)
            c.V0 = c.V0 + 100u; // addiu $v0, $v0, 100
            mem.WriteU32(c.GP + 1176u, c.V0); // sw $v0, 1176($gp)
            if (c.A1 != 0u) {
                c.A2 = c.S3;
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.A3 = c.S2;
                    c.V1 = c.S0 << 2;
                    c.V0 = c.SP + c.S0;
                    c.S0 = c.S0 + 1u; // addiu $s0, $s0, 1
                    c.A1 = (uint)(sbyte)mem.ReadU8(c.V0 + 48u);
                    c.V0 = c.SP + c.V1;
                    mem.WriteU32(c.SP + 16u, c.S4); // sw $s4, 16($sp)
                    c.A0 = mem.ReadU32(c.V0 + 24u);
                    c.S1 = c.S1 - 1u; // addiu $s1, $s1, -0x1
                    c.RA = 0x800324DCu;
                    func_80032598(c, m);
                    if (c.S1 == 0u) {
                        c.A0 = 132u; // addiu $a0, $zero, 0x84
                        break;
                    }
                    c.A0 = 132u; // addiu $a0, $zero, 0x84
                    c.A1 = 0u;
                    c.RA = 0x800324ECu;
                    func_800A403C(c, m);
                    c.A0 = c.V0;
                    c.A1 = 0u; // addiu $a1, $zero, 0x0
                    c.V0 = mem.ReadU32(c.GP + 1192u); // lw $v0, 1192($gp)
                    c.A2 = 132u; // addiu $a2, $zero, 0x84
                    mem.WriteU32(c.V0 + 96u, c.A0); // sw $a0, 96($v0)
                    c.RA = 0x80032504u;
                    func_8002348C(c, m);
                    c.V0 = mem.ReadU32(c.GP + 1192u); // lw $v0, 1192($gp)
                    c.V0 = mem.ReadU32(c.V0 + 96u); // lw $v0, 96($v0)
                    c.A0 = c.S5;
                    c.A1 = c.V0 + 100u;
                    mem.WriteU32(c.GP + 1192u, c.V0); // sw $v0, 1192($gp)
                    mem.WriteU32(c.V0, c.S5); // sw $s5, 0($v0)
                    c.RA = 0x80032524u;
                    func_8003414C(c, m);
                    c.A2 = c.S3;
                }
            } else {
                c.A2 = c.S3;
                mem.WriteU32(c.SP + 16u, c.S4); // sw $s4, 16($sp)
                c.A0 = 0u; // addiu $a0, $zero, 0x0
                c.A1 = 1u; // addiu $a1, $zero, 0x1
                c.A3 = c.S2;
                c.RA = 0x800324ACu;
                func_80032598(c, m);
            }
            c.A1 = 0x1F800000u; // lui $a1, 0x1F80
            c.A1 = mem.ReadU32(c.A1 + 164u); // lw $a1, 164($a1)
            c.A0 = mem.ReadU32(c.A1 + 128u); // lw $a0, 128($a1)
            if (c.A0 == 0u) {
                c.A0 = c.A0 + 64u; // addiu $a0, $a0, 64
            } else {
                c.A0 = c.A0 + 64u; // addiu $a0, $a0, 64
                c.A1 = c.A1 + 16u; // addiu $a1, $a1, 16
                c.RA = 0x80032550u;
                func_800A7A3C(c, m);
            }
            c.V0 = 0x1F800000u; // lui $v0, 0x1F80
            c.V0 = mem.ReadU32(c.V0 + 164u); // lw $v0, 164($v0)
            c.V0 = mem.ReadU32(c.V0 + 124u); // lw $v0, 124($v0)
            if (c.V0 != 0u) {
                c.A0 = 0u;
                c.RA = 0x80032574u;
                func_80038610(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 80u); // lw $ra, 80($sp)
            c.S5 = mem.ReadU32(c.SP + 76u); // lw $s5, 76($sp)
            c.S4 = mem.ReadU32(c.SP + 72u); // lw $s4, 72($sp)
            c.S3 = mem.ReadU32(c.SP + 68u); // lw $s3, 68($sp)
            c.S2 = mem.ReadU32(c.SP + 64u); // lw $s2, 64($sp)
            c.S1 = mem.ReadU32(c.SP + 60u); // lw $s1, 60($sp)
            c.S0 = mem.ReadU32(c.SP + 56u); // lw $s0, 56($sp)
            c.SP = c.SP + 88u; // addiu $sp, $sp, 88
        }
        // Function-Beginning Address: 0x80032448
        // Sym: func_80032448
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80032448(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.A0 = mem.ReadU8(c.A1);
            c.V0 = (uint)(sbyte)mem.ReadU8(c.A1);
            if (c.V0 != c.T2) {
                c.A1 = c.A1 + 1u; // addiu $a1, $a1, 1
                func_800323B8(c, m);
                return;
            }
            c.A1 = c.A1 + 1u; // addiu $a1, $a1, 1
            if (c.A2 == 0u) {
                c.S0 = 0u; // addiu $s0, $zero, 0x0
            } else {
                c.S0 = 0u; // addiu $s0, $zero, 0x0
                c.V0 = 0x1F800000u; // lui $v0, 0x1F80
                c.V0 = mem.ReadU32(c.V0 + 164u); // lw $v0, 164($v0)
                c.V0 = mem.ReadU32(c.V0 + 12u); // lw $v0, 12($v0)
                c.S0 = mem.ReadU8(c.V0 + 6u);
                c.S1 = 1u; // addiu $s1, $zero, 0x1
            }
            c.V0 = mem.ReadU32(c.GP + 1192u); // lw $v0, 1192($gp)
            c.V0 = c.V0 + 100u; // addiu $v0, $v0, 100
            mem.WriteU32(c.GP + 1176u, c.V0); // sw $v0, 1176($gp)
            if (c.A1 != 0u) {
                c.A2 = c.S3;
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.A3 = c.S2;
                    c.V1 = c.S0 << 2;
                    c.V0 = c.SP + c.S0;
                    c.S0 = c.S0 + 1u; // addiu $s0, $s0, 1
                    c.A1 = (uint)(sbyte)mem.ReadU8(c.V0 + 48u);
                    c.V0 = c.SP + c.V1;
                    mem.WriteU32(c.SP + 16u, c.S4); // sw $s4, 16($sp)
                    c.A0 = mem.ReadU32(c.V0 + 24u);
                    c.S1 = c.S1 - 1u; // addiu $s1, $s1, -0x1
                    c.RA = 0x800324DCu;
                    func_80032598(c, m);
                    if (c.S1 == 0u) {
                        c.A0 = 132u; // addiu $a0, $zero, 0x84
                        break;
                    }
                    c.A0 = 132u; // addiu $a0, $zero, 0x84
                    c.A1 = 0u;
                    c.RA = 0x800324ECu;
                    func_800A403C(c, m);
                    c.A0 = c.V0;
                    c.A1 = 0u; // addiu $a1, $zero, 0x0
                    c.V0 = mem.ReadU32(c.GP + 1192u); // lw $v0, 1192($gp)
                    c.A2 = 132u; // addiu $a2, $zero, 0x84
                    mem.WriteU32(c.V0 + 96u, c.A0); // sw $a0, 96($v0)
                    c.RA = 0x80032504u;
                    func_8002348C(c, m);
                    c.V0 = mem.ReadU32(c.GP + 1192u); // lw $v0, 1192($gp)
                    c.V0 = mem.ReadU32(c.V0 + 96u); // lw $v0, 96($v0)
                    c.A0 = c.S5;
                    c.A1 = c.V0 + 100u;
                    mem.WriteU32(c.GP + 1192u, c.V0); // sw $v0, 1192($gp)
                    mem.WriteU32(c.V0, c.S5); // sw $s5, 0($v0)
                    c.RA = 0x80032524u;
                    func_8003414C(c, m);
                    c.A2 = c.S3;
                }
            } else {
                c.A2 = c.S3;
                mem.WriteU32(c.SP + 16u, c.S4); // sw $s4, 16($sp)
                c.A0 = 0u; // addiu $a0, $zero, 0x0
                c.A1 = 1u; // addiu $a1, $zero, 0x1
                c.A3 = c.S2;
                c.RA = 0x800324ACu;
                func_80032598(c, m);
            }
            c.A1 = 0x1F800000u; // lui $a1, 0x1F80
            c.A1 = mem.ReadU32(c.A1 + 164u); // lw $a1, 164($a1)
            c.A0 = mem.ReadU32(c.A1 + 128u); // lw $a0, 128($a1)
            if (c.A0 == 0u) {
                c.A0 = c.A0 + 64u; // addiu $a0, $a0, 64
            } else {
                c.A0 = c.A0 + 64u; // addiu $a0, $a0, 64
                c.A1 = c.A1 + 16u; // addiu $a1, $a1, 16
                c.RA = 0x80032550u;
                func_800A7A3C(c, m);
            }
            c.V0 = 0x1F800000u; // lui $v0, 0x1F80
            c.V0 = mem.ReadU32(c.V0 + 164u); // lw $v0, 164($v0)
            c.V0 = mem.ReadU32(c.V0 + 124u); // lw $v0, 124($v0)
            if (c.V0 != 0u) {
                c.A0 = 0u;
                c.RA = 0x80032574u;
                func_80038610(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 80u); // lw $ra, 80($sp)
            c.S5 = mem.ReadU32(c.SP + 76u); // lw $s5, 76($sp)
            c.S4 = mem.ReadU32(c.SP + 72u); // lw $s4, 72($sp)
            c.S3 = mem.ReadU32(c.SP + 68u); // lw $s3, 68($sp)
            c.S2 = mem.ReadU32(c.SP + 64u); // lw $s2, 64($sp)
            c.S1 = mem.ReadU32(c.SP + 60u); // lw $s1, 60($sp)
            c.S0 = mem.ReadU32(c.SP + 56u); // lw $s0, 56($sp)
            c.SP = c.SP + 88u; // addiu $sp, $sp, 88
        }
    }
}
