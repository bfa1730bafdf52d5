using System;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using static ZalriVel.Runtime.Memory.PSMemory;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Hle;

namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// Draws one particle set as screen-aligned quads. It reaches the set through *(A0+8)+44
        /// and loads the GTE with the block at A1+160 plus the negated position from A1+180..188.
        /// Each live entry is projected, a 40-byte primitive is sized around its screen point, and
        /// the primitive is linked into the ordering table. Nothing is drawn when bit 2 of the
        /// halfword at +2 is set, or when the count at +24 is zero.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80057D50(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            // 0x80057D50: addiu $sp, $sp, -0x48
            c.SP = c.SP - 72;
            // 0x80057D54: sw $ra, 0x44($sp)
            mem.WriteU32(c.SP + 68, c.RA);
            // 0x80057D58: sw $s6, 0x40($sp)
            mem.WriteU32(c.SP + 64, c.S6);
            // 0x80057D5C: sw $s5, 0x3C($sp)
            mem.WriteU32(c.SP + 60, c.S5);
            // 0x80057D60: sw $s4, 0x38($sp)
            mem.WriteU32(c.SP + 56, c.S4);
            // 0x80057D64: sw $s3, 0x34($sp)
            mem.WriteU32(c.SP + 52, c.S3);
            // 0x80057D68: sw $s2, 0x30($sp)
            mem.WriteU32(c.SP + 48, c.S2);
            // 0x80057D6C: sw $s1, 0x2C($sp)
            mem.WriteU32(c.SP + 44, c.S1);
            // 0x80057D70: sw $s0, 0x28($sp)
            mem.WriteU32(c.SP + 40, c.S0);
            // 0x80057D74: lw $v0, 8($a0)
            c.V0 = mem.ReadU32(c.A0 + 8);
            // 0x80057D78: lw $s3, 0x2C($v0)
            c.S3 = mem.ReadU32(c.V0 + 44);
            // 0x80057D7C: addu $s0, $a1, $zero
            c.S0 = c.A1;
            // 0x80057D80: lw $v0, 0x30($s3)
            c.V0 = mem.ReadU32(c.S3 + 48);
            // 0x80057D84: lw $v1, 0x7C0($gp)
            c.V1 = mem.ReadU32(c.GP + 1984);
            // 0x80057D88: sll $v0, $v0, 2
            c.V0 = c.V0 << 2;
            // 0x80057D8C: addu $v0, $v0, $v1
            c.V0 = c.V0 + c.V1;
            // 0x80057D90: lw $v1, 0($v0)
            c.V1 = mem.ReadU32(c.V0);
            // 0x80057D94: lw $a1, 0x2C($s3)
            c.A1 = mem.ReadU32(c.S3 + 44);
            // 0x80057D98: lbu $v0, 2($v1)
            c.V0 = mem.ReadU8(c.V1 + 2);
            // 0x80057D9C: mult $v0, $a1
            {
                // A signed 64-bit product split into LO and HI, as the MIPS mult does. Only LO is
                // used, so the byte at table entry+2 times the word at +44 must fit in 32 bits.
                // Example: 16 × 4096 gives 65536.
                long __m = (long)(int)c.V0 * (long)(int)c.A1;
                c.LO = (uint)__m;
                c.HI = (uint)(__m >> 32);
            }
            // 0x80057DA0: lbu $v1, 3($v1)
            c.V1 = mem.ReadU8(c.V1 + 3);
            // 0x80057DA4: mflo $s6
            c.S6 = c.LO;
            // 0x80057DA8: mult $v1, $a1
            {
                // Same product for the byte at entry+3; this numerator sizes the quad vertically
                // and is kept in S5.
                long __m = (long)(int)c.V1 * (long)(int)c.A1;
                c.LO = (uint)__m;
                c.HI = (uint)(__m >> 32);
            }
            // 0x80057DAC: lw $s4, 0x20($s3)
            c.S4 = mem.ReadU32(c.S3 + 32);
            // 0x80057DB0: lui $v0, 0x1f80
            c.V0 = 528482304;
            // 0x80057DB4: lw $v0, 4($v0)
            c.V0 = mem.ReadU32(c.V0 + 4);
            // 0x80057DB8: lhu $s2, 0x18($s3)
            c.S2 = mem.ReadU16(c.S3 + 24);
            // 0x80057DBC: sll $v0, $v0, 2
            c.V0 = c.V0 << 2;
            // 0x80057DC0: addu $a0, $a0, $v0
            c.A0 = c.A0 + c.V0;
            // 0x80057DC4: lhu $v0, 2($s3)
            c.V0 = mem.ReadU16(c.S3 + 2);
            // 0x80057DC8: lw $s1, 0xC($a0)
            c.S1 = mem.ReadU32(c.A0 + 12);
            // 0x80057DCC: andi $v0, $v0, 4
            c.V0 = c.V0 & 4;
            // 0x80057DD0: mflo $s5
            c.S5 = c.LO;
            // Bit 2 (value 4) of the halfword at +2 suppresses the whole draw: no GTE setup and no
            // primitives.
            if (c.V0 == 0) {
                // 0x80057DE0: lw $v0, 0xB4($s0)
                c.V0 = mem.ReadU32(c.S0 + 180);
                // 0x80057DE4: lui $a1, 0x1f80
                c.A1 = 528482304;
                // 0x80057DE8: lw $a1, 0x34($a1)
                c.A1 = mem.ReadU32(c.A1 + 52);
                // 0x80057DEC: subu $v0, $zero, $v0
                c.V0 = 0 - c.V0;
                // 0x80057DF0: sw $v0, 0x14($a1)
                mem.WriteU32(c.A1 + 20, c.V0);
                // 0x80057DF4: lw $v0, 0xB8($s0)
                c.V0 = mem.ReadU32(c.S0 + 184);
                // 0x80057DF8: subu $v0, $zero, $v0
                c.V0 = 0 - c.V0;
                // 0x80057DFC: sw $v0, 0x18($a1)
                mem.WriteU32(c.A1 + 24, c.V0);
                // 0x80057E00: lw $v0, 0xBC($s0)
                c.V0 = mem.ReadU32(c.S0 + 188);
                // 0x80057E04: addiu $s0, $s0, 0xA0
                c.S0 = c.S0 + 160;
                // 0x80057E08: addu $a0, $s0, $zero
                c.A0 = c.S0;
                // 0x80057E0C: subu $v0, $zero, $v0
                c.V0 = 0 - c.V0;
                // 0x80057E10: sw $v0, 0x1C($a1)
                mem.WriteU32(c.A1 + 28, c.V0);
                // 0x80057E14: addiu $a1, $a1, 0x14
                c.A1 = c.A1 + 20;
                // 0x80057E18: jal 0x800A65F8
                // 0x80057E1C: addu $a2, $a1, $zero
                c.A2 = c.A1;
                // The callee gets A0 = the block at A1+160, and A1 = A2 = the negated position
                // written to the scratchpad vector just above, so source and destination are the
                // same pointer.
                c.RA = 0x80057E2C;
                func_800A65F8(c, m);
                // 0x80057E20: lw $t4, 0($s0)
                c.T4 = mem.ReadU32(c.S0);
                // 0x80057E24: lw $t5, 4($s0)
                c.T5 = mem.ReadU32(c.S0 + 4);
                // 0x80057E28: ctc2 $t4, $0
                Gte.WriteControl(0, c.T4, 0x80057E34);
                // 0x80057E2C: ctc2 $t5, $1
                Gte.WriteControl(1, c.T5, 0x80057E38);
                // 0x80057E30: lw $t4, 8($s0)
                c.T4 = mem.ReadU32(c.S0 + 8);
                // 0x80057E34: lw $t5, 0xC($s0)
                c.T5 = mem.ReadU32(c.S0 + 12);
                // 0x80057E38: lw $t6, 0x10($s0)
                c.T6 = mem.ReadU32(c.S0 + 16);
                // 0x80057E3C: ctc2 $t4, $2
                Gte.WriteControl(2, c.T4, 0x80057E48);
                // 0x80057E40: ctc2 $t5, $3
                Gte.WriteControl(3, c.T5, 0x80057E4C);
                // 0x80057E44: ctc2 $t6, $4
                Gte.WriteControl(4, c.T6, 0x80057E50);
                // 0x80057E48: lui $t3, 0x1f80
                c.T3 = 528482304;
                // 0x80057E4C: lw $t3, 0x34($t3)
                c.T3 = mem.ReadU32(c.T3 + 52);
                // 0x80057E50: lw $t4, 0x14($t3)
                c.T4 = mem.ReadU32(c.T3 + 20);
                // 0x80057E54: lw $t5, 0x18($t3)
                c.T5 = mem.ReadU32(c.T3 + 24);
                // 0x80057E58: ctc2 $t4, $5
                Gte.WriteControl(5, c.T4, 0x80057E68);
                // 0x80057E5C: lw $t6, 0x1C($t3)
                c.T6 = mem.ReadU32(c.T3 + 28);
                // 0x80057E60: ctc2 $t5, $6
                Gte.WriteControl(6, c.T5, 0x80057E70);
                // 0x80057E64: ctc2 $t6, $7
                Gte.WriteControl(7, c.T6, 0x80057E74);
                // 0x80057E68: beqz $s2, 0x80057FCC
                c.V0 = c.S2;
                // A zero count skips the loop. S2 is decremented on both paths so register state
                // matches the guest's delay slot.
                if (c.V0 == 0) {
                    // 0x80057E6C: addiu $s2, $s2, -1
                    c.S2 = c.S2 - 1;
                } else {
                    // 0x80057E70: addiu $s2, $s2, -1
                    c.S2 = c.S2 - 1;
                    // 0x80057E74: lui $t1, 0xff
                    c.T1 = 16711680;
                    // 0x80057E78: ori $t1, $t1, 0xffff
                    c.T1 = c.T1 | 65535;
                    // 0x80057E7C: lui $t2, 0xff00
                    c.T2 = 4278190080;
                    // 0x80057E80: addiu $a1, $s1, 0x1A
                    c.A1 = c.S1 + 26;
                    // 0x80057E84: addiu $a3, $s4, 0x20
                    c.A3 = c.S4 + 32;
                    // One pass per entry. The entry pointer S4, its live word A3 = S4+32, and the
                    // primitive pointers S1 and A1 = S1+26 all step by 40. Entry i therefore
                    // always fills primitive i, even when it is skipped.
                    while (true) {
                        // 0x80057E88: nop 
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        // 0x80057E8C: lw $v0, 0($a3)
                        c.V0 = mem.ReadU32(c.A3);
                        // 0x80057E90: beqz $v0, 0x80057FB4
                        if (c.V0 != 0) {
                            // 0x80057E9C: lh $v0, 2($s4)
                            c.V0 = (uint)(short)mem.ReadU16(c.S4 + 2);
                            // 0x80057EA0: sh $v0, 0x10($sp)
                            mem.WriteU16(c.SP + 16, (ushort)c.V0);
                            // 0x80057EA4: lh $v0, -0x1A($a3)
                            c.V0 = (uint)(short)mem.ReadU16(c.A3 - 26);
                            // 0x80057EA8: sh $v0, 0x12($sp)
                            mem.WriteU16(c.SP + 18, (ushort)c.V0);
                            // 0x80057EAC: lh $v0, -0x16($a3)
                            c.V0 = (uint)(short)mem.ReadU16(c.A3 - 22);
                            // 0x80057EB0: sh $v0, 0x14($sp)
                            mem.WriteU16(c.SP + 20, (ushort)c.V0);
                            // 0x80057EB4: addiu $v0, $sp, 0x10
                            c.V0 = c.SP + 16;
                            // 0x80057EB8: lwc2 $0, ($v0)
                            {
                                // The three halfwords at sp+16 (x from entry+2, y from +6, z from
                                // +10) go into GTE data registers 0 and 1 for a single-vertex
                                // rtps.
                                uint __value = mem.ReadU32(c.V0);
                                Gte.Write(0, __value);
                            }
                            // 0x80057EBC: lwc2 $1, 4($v0)
                            {
                                uint __value = mem.ReadU32(c.V0 + 4);
                                Gte.Write(1, __value);
                            }
                            // 0x80057EC0: rtps
                            NativeProjection.Rtps(12, false);
                            // 0x80057EC4: addiu $v0, $sp, 0x20
                            c.V0 = c.SP + 32;
                            // 0x80057EC8: swc2 $19, ($v0)
                            {
                                // GTE register 19 is SZ3, the projected depth. It is stored at
                                // sp+32, and the same word is then biased by −256 to become the
                                // ordering-table index.
                                uint __v = Gte.Read(19);
                                mem.WriteU32(c.V0, __v);
                            }
                            // 0x80057ED0: lw $v0, 0x20($sp)
                            c.V0 = mem.ReadU32(c.SP + 32);
                            // 0x80057ED4: addiu $v1, $v0, -0x100
                            c.V1 = c.V0 - 256;
                            // 0x80057ED8: sltiu $v0, $v1, 3
                            c.V0 = ((int)c.V1 < 3) ? 1u : 0u;
                            // 0x80057EDC: beqz $v0, 0x80057F08
                            if (c.V0 != 0) {
                                // 0x80057EE0: sw $v1, 0x20($sp)
                                mem.WriteU32(c.SP + 32, c.V1);
                            } else {
                                // 0x80057EE4: sw $v1, 0x20($sp)
                                mem.WriteU32(c.SP + 32, c.V1);
                                // 0x80057EE8: lui $v0, 0x1f80
                                c.V0 = 528482304;
                                // 0x80057EEC: lhu $v0, 0x8E($v0)
                                c.V0 = mem.ReadU16(c.V0 + 142);
                                // 0x80057EF4: sltu $v0, $v1, $v0
                                c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
                                // 0x80057EF8: beqz $v0, 0x80057F08
                                if (c.V0 != 0) {
                                    // 0x80057F04: div $zero, $s6, $v1
                                    if (c.V1 != 0) {
                                        // MIPS div leaves LO and HI unchanged for a zero divisor,
                                        // which the enclosing check covers. It gives 0x80000000
                                        // for int.MinValue / −1, a case C# would throw on.
                                        // Example: 65536 / 1024 gives a half-width of 64, under
                                        // the 96 cutoff; 65536 / 512 gives 128, so that entry is
                                        // not drawn.
                                        if (c.S6 == 0x80000000 && c.V1 == uint.MaxValue) {
                                            c.LO = 0x80000000;
                                            c.HI = 0;
                                        } else {
                                            // C# integer division truncates toward zero like MIPS
                                            // div, so quotient and remainder match the guest for
                                            // negative operands too.
                                            c.LO = (uint)((int)c.S6 / (int)c.V1);
                                            c.HI = (uint)((int)c.S6 % (int)c.V1);
                                        }
                                    }
                                    // 0x80057F08: mflo $t0
                                    c.T0 = c.LO;
                                    // 0x80057F0C: sll $v0, $t0, 0x10
                                    c.V0 = c.T0 << 16;
                                    // 0x80057F10: sra $a0, $v0, 0x10
                                    c.A0 = (uint)((int)c.V0 >> 16);
                                    // 0x80057F14: slti $v0, $a0, 0x60
                                    c.V0 = ((int)c.A0 < 96) ? 1u : 0u;
                                    // 0x80057F18: beqz $v0, 0x80057FB4
                                    if (c.V0 != 0) {
                                        // 0x80057F24: beqz $v1, 0x80057F34
                                        if (c.V1 != 0) {
                                            // 0x80057F2C: div $zero, $s5, $v1
                                            if (c.S5 == 0x80000000 && c.V1 == uint.MaxValue) {
                                                // The half-height is S5 over the same biased depth,
                                                // with the same zero-divisor and overflow rules.
                                                c.LO = 0x80000000;
                                                c.HI = 0;
                                            } else {
                                                c.LO = (uint)((int)c.S5 / (int)c.V1);
                                                c.HI = (uint)((int)c.S5 % (int)c.V1);
                                            }
                                        }
                                        // 0x80057F34: mflo $v0
                                        c.V0 = c.LO;
                                        // 0x80057F38: addu $a2, $v0, $zero
                                        c.A2 = c.V0;
                                        // 0x80057F3C: addiu $v0, $sp, 0x18
                                        c.V0 = c.SP + 24;
                                        // 0x80057F48: swc2 $14, ($v0)
                                        {
                                            // GTE register 14 is SXY2, the projected screen point.
                                            // x lands at sp+24 and y at sp+26 for the corner math
                                            // below.
                                            uint __v = Gte.Read(14);
                                            uint __a = c.V0;
                                            mem.WriteU32(__a, __v);
                                            NativeProjection.Store(14, __a, __v, false);
                                        }
                                        // 0x80057F4C: lbu $v0, 0($a3)
                                        c.V0 = mem.ReadU8(c.A3);
                                        // 0x80057F54: sll $v0, $v0, 1
                                        c.V0 = c.V0 << 1;
                                        // 0x80057F58: sb $v0, -0x16($a1)
                                        mem.WriteU8(c.A1 - 22, (byte)c.V0);
                                        // 0x80057F5C: lbu $v0, 0($a3)
                                        c.V0 = mem.ReadU8(c.A3);
                                        // 0x80057F64: sll $v0, $v0, 1
                                        c.V0 = c.V0 << 1;
                                        // 0x80057F68: sb $v0, -0x15($a1)
                                        mem.WriteU8(c.A1 - 21, (byte)c.V0);
                                        // 0x80057F6C: lbu $v0, 0($a3)
                                        c.V0 = mem.ReadU8(c.A3);
                                        // 0x80057F74: sll $v0, $v0, 1
                                        c.V0 = c.V0 << 1;
                                        // 0x80057F78: sb $v0, -0x14($a1)
                                        mem.WriteU8(c.A1 - 20, (byte)c.V0);
                                        // 0x80057F7C: lhu $v0, 0x1E($s3)
                                        c.V0 = mem.ReadU16(c.S3 + 30);
                                        // 0x80057F80: lw $v1, 0($a3)
                                        c.V1 = mem.ReadU32(c.A3);
                                        // 0x80057F84: subu $v0, $v0, $v1
                                        c.V0 = c.V0 - c.V1;
                                        // 0x80057F88: srl $v1, $v0, 1
                                        c.V1 = c.V0 >> 1;
                                        // 0x80057F8C: sll $v0, $v1, 0x10
                                        c.V0 = c.V1 << 16;
                                        // 0x80057F90: sra $v0, $v0, 0x10
                                        c.V0 = (uint)((int)c.V0 >> 16);
                                        // 0x80057F94: addu $v0, $a0, $v0
                                        c.V0 = c.A0 + c.V0;
                                        // 0x80057F98: bltz $v0, 0x80057FA8
                                        if ((int)c.V0 >= 0) {
                                            // 0x80057FA4: addu $v0, $t0, $v1
                                            c.V0 = c.T0 + c.V1;
                                        } else {
                                            // 0x80057FA8: subu $v0, $t0, $v1
                                            c.V0 = c.T0 + c.V1;
                                            c.V0 = 0u;
                                        }
                                        // 0x80057FB0: addu $t0, $v0, $zero
                                        c.T0 = c.V0;
                                        // Colour bytes at primitive+4..+6 were set to twice the
                                        // low byte of the live word. The half-width in T0 was
                                        // grown by (halfword at +30 − live word) >> 1. The same
                                        // growth is applied here to the sign-extended low 16 bits
                                        // of A2. Example: 30 at +30 and a live word of 10 add 10
                                        // to each half-size and give colour 20.
                                        c.V1 = c.A2 << 16;
                                        c.V0 = mem.ReadU16(c.S3 + 30);
                                        c.A0 = mem.ReadU32(c.A3);
                                        c.V1 = (uint)((int)c.V1 >> 16);
                                        c.V0 = c.V0 - c.A0;
                                        c.A0 = c.V0 >> 1;
                                        c.V0 = c.A0 << 16;
                                        c.V0 = (uint)((int)c.V0 >> 16);
                                        c.V1 = c.V1 + c.V0;
                                        // A non-negative sign-extended sum keeps A2 plus the
                                        // growth as the half-height.
                                        if ((int)c.V1 >= 0) {
                                            c.V1 = c.A2 + c.A0;
                                        } else {
                                            c.V1 = c.A2 + c.A0;
                                            c.V1 = 0u;
                                        }
                                        // Corners around (sx, sy) read back from sp+24/26, using w
                                        // = T0 and h = the half-height:
                                        c.V0 = mem.ReadU16(c.SP + 24);
                                        c.V0 = c.V0 - c.T0;
                                        mem.WriteU16(c.A1 - 18, (ushort)c.V0);
                                        mem.WriteU16(c.A1 - 2, (ushort)c.V0);
                                        c.V0 = mem.ReadU16(c.SP + 24);
                                        c.V0 = c.V0 + c.T0;
                                        mem.WriteU16(c.A1 - 10, (ushort)c.V0);
                                        mem.WriteU16(c.A1 + 6, (ushort)c.V0);
                                        c.V0 = mem.ReadU16(c.SP + 26);
                                        c.A2 = c.V1;
                                        c.V0 = c.V0 - c.A2;
                                        mem.WriteU16(c.A1 - 16, (ushort)c.V0);
                                        mem.WriteU16(c.A1 - 8, (ushort)c.V0);
                                        c.V0 = mem.ReadU16(c.SP + 26);
                                        c.V0 = c.V0 + c.A2;
                                        mem.WriteU16(c.A1 + 8, (ushort)c.V0);
                                        mem.WriteU16(c.A1, (ushort)c.V0);
                                        // The primitive is linked into the table at
                                        // *(scratchpad+156), at index z−256 taken from sp+32. The
                                        // checks above keep that index at 3 or more and below the
                                        // halfword at scratchpad+0x8E, which must not exceed the
                                        // table length.
                                        c.A0 = mem.ReadU32(c.SP + 32);
                                        c.V0 = 528482304;
                                        c.V0 = mem.ReadU32(c.V0 + 156);
                                        c.V1 = mem.ReadU32(c.S1);
                                        // The index is scaled by 4 because each table slot is one
                                        // word.
                                        c.A0 = c.A0 << 2;
                                        c.A0 = c.A0 + c.V0;
                                        c.V0 = mem.ReadU32(c.A0);
                                        // The primitive keeps its top byte and takes the slot's
                                        // low 24 bits as its next link. T2 = 0xFF000000 and T1 =
                                        // 0x00FFFFFF were set before the loop.
                                        c.V1 = c.V1 & c.T2;
                                        c.V0 = c.V0 & c.T1;
                                        c.V1 = c.V1 | c.V0;
                                        mem.WriteU32(c.S1, c.V1);
                                        // The slot keeps its own top byte and now points at this
                                        // primitive's low 24 bits. The last primitive linked into
                                        // a slot therefore heads its chain. Example: a primitive
                                        // at 0x800C1234 leaves 0x0C1234 in the slot.
                                        c.V0 = mem.ReadU32(c.A0);
                                        c.V1 = c.S1 & c.T1;
                                        c.V0 = c.V0 & c.T2;
                                        c.V0 = c.V0 | c.V1;
                                        mem.WriteU32(c.A0, c.V0);
                                    }
                                }
                            }
                        }
                        // 0x80057FB4: addiu $a3, $a3, 0x28
                        c.A3 = c.A3 + 40;
                        // 0x80057FB8: addiu $s4, $s4, 0x28
                        c.S4 = c.S4 + 40;
                        // 0x80057FBC: addiu $a1, $a1, 0x28
                        c.A1 = c.A1 + 40;
                        // 0x80057FC4: addiu $s1, $s1, 0x28
                        c.S1 = c.S1 + 40;
                        // 0x80057FC0: bnez $s2, 0x80057E88
                        c.V0 = c.S2;
                        // The loop exits after exactly count passes: S2 started at count−1 and is
                        // decremented only after a non-zero test.
                        if (c.V0 == 0) {
                            break;
                        }
                        c.S2 = c.S2 - 1;
                    }
                    // 0x80057FC8: addiu $s2, $s2, -1
                    c.S2 = c.S2 - 1;
                }
            }
            // 0x80057FD4: lw $ra, 0x44($sp)
            c.RA = mem.ReadU32(c.SP + 68);
            // 0x80057FD8: lw $s6, 0x40($sp)
            c.S6 = mem.ReadU32(c.SP + 64);
            // 0x80057FDC: lw $s5, 0x3C($sp)
            c.S5 = mem.ReadU32(c.SP + 60);
            // 0x80057FE0: lw $s4, 0x38($sp)
            c.S4 = mem.ReadU32(c.SP + 56);
            // 0x80057FE4: lw $s3, 0x34($sp)
            c.S3 = mem.ReadU32(c.SP + 52);
            // 0x80057FE8: lw $s2, 0x30($sp)
            c.S2 = mem.ReadU32(c.SP + 48);
            // 0x80057FEC: lw $s1, 0x2C($sp)
            c.S1 = mem.ReadU32(c.SP + 44);
            // 0x80057FF0: lw $s0, 0x28($sp)
            c.S0 = mem.ReadU32(c.SP + 40);
            // 0x80057FF4: jr $ra
            // 0x80057FF8: addiu $sp, $sp, 0x48
            c.SP = c.SP + 72;
        }

        /// <summary>
        /// Spawns a particle burst from the descriptor in A0 and returns the new header in V0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800580B8(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            // 0x800580B8: addiu $sp, $sp, -0x48
            c.SP = c.SP - 72;
            // 0x800580BC: sw $s6, 0x38($sp)
            mem.WriteU32(c.SP + 56, c.S6);
            // 0x800580C0: addu $s6, $a0, $zero
            c.S6 = c.A0;
            // 0x800580C4: sw $ra, 0x40($sp)
            mem.WriteU32(c.SP + 64, c.RA);
            // 0x800580C8: sw $s7, 0x3C($sp)
            mem.WriteU32(c.SP + 60, c.S7);
            // 0x800580CC: sw $s5, 0x34($sp)
            mem.WriteU32(c.SP + 52, c.S5);
            // 0x800580D0: sw $s4, 0x30($sp)
            mem.WriteU32(c.SP + 48, c.S4);
            // 0x800580D4: sw $s3, 0x2C($sp)
            mem.WriteU32(c.SP + 44, c.S3);
            // 0x800580D8: sw $s2, 0x28($sp)
            mem.WriteU32(c.SP + 40, c.S2);
            // 0x800580DC: sw $s1, 0x24($sp)
            mem.WriteU32(c.SP + 36, c.S1);
            // 0x800580E0: sw $s0, 0x20($sp)
            mem.WriteU32(c.SP + 32, c.S0);
            // 0x800580E4: lbu $v0, 4($s6)
            c.V0 = mem.ReadU8(c.S6 + 4);
            // 0x800580E8: addu $a1, $zero, $zero
            c.A1 = 0u;
            // 0x800580EC: sll $a0, $v0, 2
            c.A0 = c.V0 << 2;
            // 0x800580F0: addu $a0, $a0, $v0
            c.A0 = c.A0 + c.V0;
            // 0x800580F4: sll $a0, $a0, 2
            c.A0 = c.A0 << 2;
            // 0x800580F8: addu $a0, $a0, $v0
            c.A0 = c.A0 + c.V0;
            // 0x800580FC: sll $a0, $a0, 2
            c.A0 = c.A0 << 2;
            // 0x80058100: jal 0x800A403C
            // 0x80058104: addiu $a0, $a0, 0xC
            c.A0 = c.A0 + 12;
            // The allocation size is 84 × count + 12, computed with shifts: ((c×4 + c)×4 + c)×4 =
            // 84c. Example: count 10 asks for 852 bytes; the byte count caps it at 21432.
            c.RA = 0x80058108;
            func_800A403C(c, m);
            // 0x80058108: lhu $v1, 0($s6)
            c.V1 = mem.ReadU16(c.S6);
            // 0x8005810C: addu $s2, $v0, $zero
            c.S2 = c.V0;
            // 0x80058110: sh $v1, 0($s2)
            mem.WriteU16(c.S2, (ushort)c.V1);
            // 0x80058114: lbu $v0, 4($s6)
            c.V0 = mem.ReadU8(c.S6 + 4);
            // 0x80058118: andi $v1, $v1, 1
            c.V1 = c.V1 & 1;
            // 0x8005811C: sb $v0, 4($s2)
            mem.WriteU8(c.S2 + 4, (byte)c.V0);
            // 0x80058120: lbu $a0, 5($s6)
            c.A0 = mem.ReadU8(c.S6 + 5);
            // 0x80058124: addiu $v0, $s2, 0xC
            c.V0 = c.S2 + 12;
            // 0x80058128: sw $v0, 8($s2)
            mem.WriteU32(c.S2 + 8, c.V0);
            // 0x8005812C: beqz $v1, 0x8005813C
            if (c.V1 == 0) {
                // 0x80058130: sb $a0, 5($s2)
                mem.WriteU8(c.S2 + 5, (byte)c.A0);
            } else {
                // 0x80058134: sb $a0, 5($s2)
                mem.WriteU8(c.S2 + 5, (byte)c.A0);
                // 0x80058138: lhu $v0, 6($s6)
                c.V0 = mem.ReadU16(c.S6 + 6);
                // 0x8005813C: sh $v0, 6($s2)
                mem.WriteU16(c.S2 + 6, (ushort)c.V0);
            }
            // 0x80058140: lw $a0, 8($s6)
            c.A0 = mem.ReadU32(c.S6 + 8);
            // 0x80058144: addu $s4, $zero, $zero
            c.S4 = 0u;
            // 0x80058148: jal 0x800A8648
            c.RA = 0x8005814C;
            // The result is kept in S7 and passed as the first argument to func_800A8DC0 for every
            // entry.
            func_800A8648(c, m);
            // 0x80058150: lw $s3, 8($s2)
            c.S3 = mem.ReadU32(c.S2 + 8);
            // 0x80058154: addu $s7, $v0, $zero
            c.S7 = c.V0;
            // 0x80058158: lbu $v0, 4($s2)
            c.V0 = mem.ReadU8(c.S2 + 4);
            // 0x8005815C: lbu $s5, 2($s6)
            c.S5 = mem.ReadU8(c.S6 + 2);
            // 0x80058160: beqz $v0, 0x800584E0
            if (c.V0 == 0) {
                // 0x80058164: addiu $s1, $s3, 0x50
                c.S1 = c.S3 + 80;
            } else {
                // 0x80058168: addiu $s1, $s3, 0x50
                c.S1 = c.S3 + 80;
                // A zero count skips this loop. Otherwise S3 is the entry and S1 = S3+80 is the
                // base of its stores.
                while (true) {
                    // 0x8005816C: nop 
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    // 0x80058170: addu $a1, $zero, $zero
                    c.A1 = 0u;
                    // 0x80058174: lw $a0, 0xC($s6)
                    c.A0 = mem.ReadU32(c.S6 + 12);
                    // 0x80058178: addiu $a2, $sp, 0x10
                    c.A2 = c.SP + 16;
                    // 0x8005817C: jal 0x8003AEE0
                    c.RA = 0x80058174;
                    // This call fills three words at sp+16..+24 from the descriptor word at +12.
                    // They are used twice: shifted left 16 into the 16.16 position at +4/+8/+12,
                    // and copied unshifted to +72/+76/+80.
                    func_8003AEE0(c, m);
                    // 0x80058184: lw $v0, 0x10($sp)
                    c.V0 = mem.ReadU32(c.SP + 16);
                    // 0x8005818C: sll $v0, $v0, 0x10
                    c.V0 = c.V0 << 16;
                    // 0x80058190: sw $v0, -0x4C($s1)
                    mem.WriteU32(c.S1 - 76, c.V0);
                    // 0x80058194: lw $v0, 0x14($sp)
                    c.V0 = mem.ReadU32(c.SP + 20);
                    // 0x8005819C: sll $v0, $v0, 0x10
                    c.V0 = c.V0 << 16;
                    // 0x800581A0: sw $v0, -0x48($s1)
                    mem.WriteU32(c.S1 - 72, c.V0);
                    // 0x800581A4: lw $v0, 0x18($sp)
                    c.V0 = mem.ReadU32(c.SP + 24);
                    // 0x800581AC: sll $v0, $v0, 0x10
                    c.V0 = c.V0 << 16;
                    // 0x800581B0: sw $v0, -0x44($s1)
                    mem.WriteU32(c.S1 - 68, c.V0);
                    // 0x800581B4: jal 0x800A43B8
                    c.RA = 0x800581A8;
                    // Each random call supplies one component. x is (r & 0xFFF) − 2048, in
                    // −2048..2047.
                    func_800A43B8(c, m);
                    // 0x800581BC: andi $v0, $v0, 0xFFF
                    c.V0 = c.V0 & 4095;
                    // 0x800581C0: addiu $v0, $v0, -0x800
                    c.V0 = c.V0 - 2048;
                    // 0x800581C4: sw $v0, -0x3C($s1)
                    mem.WriteU32(c.S1 - 60, c.V0);
                    // 0x800581C8: jal 0x800A43B8
                    c.RA = 0x800581B8;
                    // y is −((r & 0x7FF) + 2048), in −4095..−2048, so it is always negative before
                    // scaling.
                    func_800A43B8(c, m);
                    // 0x800581D0: andi $v0, $v0, 0x7FF
                    c.V0 = c.V0 & 2047;
                    // 0x800581D4: addiu $v0, $v0, 0x800
                    c.V0 = c.V0 + 2048;
                    // 0x800581D8: subu $v0, $zero, $v0
                    c.V0 = 0 - c.V0;
                    // 0x800581DC: sw $v0, -0x38($s1)
                    mem.WriteU32(c.S1 - 56, c.V0);
                    // 0x800581E0: jal 0x800A43B8
                    c.RA = 0x800581CC;
                    // z uses the same −2048..2047 range as x. The vector at +20 then goes to
                    // func_800A4B9C as both arguments.
                    func_800A43B8(c, m);
                    // 0x800581E8: addiu $a0, $s3, 0x14
                    c.A0 = c.S3 + 20;
                    // 0x800581EC: addiu $a1, $a0, 0
                    c.A1 = c.A0;
                    // 0x800581F0: andi $v0, $v0, 0xFFF
                    c.V0 = c.V0 & 4095;
                    // 0x800581F4: addiu $v0, $v0, -0x800
                    c.V0 = c.V0 - 2048;
                    // 0x800581F8: sw $v0, -0x34($s1)
                    mem.WriteU32(c.S1 - 52, c.V0);
                    // 0x800581FC: jal 0x800A4B9C
                    c.RA = 0x800581E4;
                    func_800A4B9C(c, m);
                    // 0x80058204: lw $v0, -0x3C($s1)
                    c.V0 = mem.ReadU32(c.S1 - 60);
                    // 0x8005820C: mult $v0, $s5
                    {
                        // Each component is multiplied by the speed byte and shifted left 4.
                        // Example: −3000 × 5 = −15000, then × 16 = −240000. A speed of 0 leaves
                        // all three at zero, and the update pass never moves an entry whose y
                        // velocity is zero.
                        long __m = (long)(int)c.V0 * (long)(int)c.S5;
                        c.LO = (uint)__m;
                        c.HI = (uint)(__m >> 32);
                    }
                    // 0x80058210: lw $v0, -0x38($s1)
                    c.V0 = mem.ReadU32(c.S1 - 56);
                    // 0x80058214: mflo $t1
                    c.T1 = c.LO;
                    // 0x80058218: mult $v0, $s5
                    {
                        long __m = (long)(int)c.V0 * (long)(int)c.S5;
                        c.LO = (uint)__m;
                        c.HI = (uint)(__m >> 32);
                    }
                    // 0x8005821C: lw $v0, -0x34($s1)
                    c.V0 = mem.ReadU32(c.S1 - 52);
                    // 0x80058220: mflo $v1
                    c.V1 = c.LO;
                    // 0x80058224: mult $v0, $s5
                    {
                        long __m = (long)(int)c.V0 * (long)(int)c.S5;
                        c.LO = (uint)__m;
                        c.HI = (uint)(__m >> 32);
                    }
                    // 0x80058228: sw $zero, -0x2C($s1)
                    mem.WriteU32(c.S1 - 44, 0u);
                    // 0x8005822C: sh $zero, -0x28($s1)
                    mem.WriteU16(c.S1 - 40, (ushort)0);
                    // 0x80058230: sll $a0, $t1, 4
                    c.A0 = c.T1 << 4;
                    // 0x80058234: sw $a0, -0x3C($s1)
                    mem.WriteU32(c.S1 - 60, c.A0);
                    // 0x80058238: sll $a0, $v1, 4
                    c.A0 = c.V1 << 4;
                    // 0x8005823C: sw $a0, -0x38($s1)
                    mem.WriteU32(c.S1 - 56, c.A0);
                    // 0x80058240: mflo $a0
                    c.A0 = c.LO;
                    // 0x80058244: sll $v0, $a0, 4
                    c.V0 = c.A0 << 4;
                    // 0x80058248: jal 0x800A43B8
                    // 0x8005824C: sw $v0, -0x34($s1)
                    mem.WriteU32(c.S1 - 52, c.V0);
                    // Spin rates at +44 and +46 get (r & 0x3FF) − 512, in −512..511. The rate at
                    // +48 stays zero, and the angles at +36..+40 start at zero.
                    c.RA = 0x80058238;
                    func_800A43B8(c, m);
                    // 0x80058250: andi $v0, $v0, 0x3FF
                    c.V0 = c.V0 & 1023;
                    // 0x80058254: addiu $v0, $v0, -0x200
                    c.V0 = c.V0 - 512;
                    // 0x80058258: jal 0x800A43B8
                    // 0x8005825C: sh $v0, -0x24($s1)
                    mem.WriteU16(c.S1 - 36, (ushort)c.V0);
                    c.RA = 0x80058248;
                    func_800A43B8(c, m);
                    // 0x80058260: addiu $a0, $s3, 0x24
                    c.A0 = c.S3 + 36;
                    // 0x80058264: addiu $s0, $s3, 0x34
                    c.S0 = c.S3 + 52;
                    // 0x80058268: addiu $a1, $s0, 0
                    c.A1 = c.S0;
                    // 0x8005826C: andi $v0, $v0, 0x3FF
                    c.V0 = c.V0 & 1023;
                    // 0x80058270: addiu $v0, $v0, -0x200
                    c.V0 = c.V0 - 512;
                    // 0x80058274: sh $v0, -0x22($s1)
                    mem.WriteU16(c.S1 - 34, (ushort)c.V0);
                    // 0x80058278: sh $zero, -0x20($s1)
                    mem.WriteU16(c.S1 - 32, (ushort)0);
                    // 0x8005827C: jal 0x800A7A3C
                    c.RA = 0x80058268;
                    // Called with the angle triple at +36 and the block at +52, the same pair the
                    // update pass passes each frame.
                    func_800A7A3C(c, m);
                    // 0x80058284: addu $a0, $s7, $zero
                    c.A0 = c.S7;
                    // 0x80058288: lw $v0, 0x10($sp)
                    c.V0 = mem.ReadU32(c.SP + 16);
                    // 0x8005828C: addu $a1, $s0, $zero
                    c.A1 = c.S0;
                    // 0x80058290: sw $v0, -0x8($s1)
                    mem.WriteU32(c.S1 - 8, c.V0);
                    // 0x80058294: lw $v0, 0x14($sp)
                    c.V0 = mem.ReadU32(c.SP + 20);
                    // 0x80058298: addiu $a2, $zero, 0xA0
                    c.A2 = 160u;
                    // 0x8005829C: sw $v0, -0x4($s1)
                    mem.WriteU32(c.S1 - 4, c.V0);
                    // 0x800582A0: lw $v0, 0x18($sp)
                    c.V0 = mem.ReadU32(c.SP + 24);
                    // 0x800582A4: addu $a3, $zero, $zero
                    c.A3 = 0u;
                    // 0x800582A8: sw $v0, ($s1)
                    mem.WriteU32(c.S1, c.V0);
                    // 0x800582AC: jal 0x800A8DC0
                    c.RA = 0x80058294;
                    // Called with A0 = S7, A1 = entry+52, A2 = 160, A3 = 0. Its result is stored
                    // in the entry's first word and passed on to func_8009F530 together with the
                    // word at GP+1504.
                    func_800A8DC0(c, m);
                    // 0x800582B4: addu $a0, $v0, $zero
                    c.A0 = c.V0;
                    // 0x800582B8: lw $a1, 0x5E0($gp)
                    c.A1 = mem.ReadU32(c.GP + 1504);
                    // 0x800582BC: addu $a2, $zero, $zero
                    c.A2 = 0u;
                    // 0x800582C0: jal 0x8009F530
                    // 0x800582C4: sw $a0, 0($s3)
                    mem.WriteU32(c.S3, c.A0);
                    c.RA = 0x800582A8;
                    // When header flag bit 2 is set, the object this call returns gets 32 in bytes
                    // +16..+18 and bit 1 set in its halfword at +30.
                    func_8009F530(c, m);
                    // 0x800582C8: lhu $v1, 0($s2)
                    c.V1 = mem.ReadU16(c.S2);
                    // 0x800582D0: andi $v1, $v1, 4
                    c.V1 = c.V1 & 4;
                    // 0x800582D4: beqz $v1, 0x80058340
                    if (c.V1 == 0) {
                        // 0x800582D8: addu $a0, $v0, $zero
                        c.A0 = c.V0;
                    } else {
                        // 0x800582D8: addu $a0, $v0, $zero
                        c.A0 = c.V0;
                        // 0x800582DC: lhu $v1, 0x1E($a0)
                        c.V1 = mem.ReadU16(c.A0 + 30);
                        // 0x800582E0: addiu $v0, $zero, 0x20
                        c.V0 = 32;
                        // 0x800582E4: sb $v0, 0x10($a0)
                        mem.WriteU8(c.A0 + 16, (byte)c.V0);
                        // 0x800582E8: sb $v0, 0x11($a0)
                        mem.WriteU8(c.A0 + 17, (byte)c.V0);
                        // 0x800582EC: sb $v0, 0x12($a0)
                        mem.WriteU8(c.A0 + 18, (byte)c.V0);
                        // 0x800582F0: ori $v1, $v1, 2
                        c.V1 = c.V1 | 2;
                        // 0x800582F4: sh $v1, 0x1E($a0)
                        mem.WriteU16(c.A0 + 30, (ushort)c.V1);
                    }
                    // 0x80058340: addiu $s4, $s4, 1
                    c.S4 = c.S4 + 1;
                    // 0x80058344: addiu $s1, $s1, 0x54
                    c.S1 = c.S1 + 84;
                    // 0x80058348: lbu $v0, 4($s2)
                    c.V0 = mem.ReadU8(c.S2 + 4);
                    // 0x80058350: sltu $v0, $s4, $v0
                    c.V0 = (c.S4 < c.V0) ? 1u : 0u;
                    // 0x80058354: bnez $v0, 0x8005816C
                    if (c.V0 == 0) {
                        // S4 counts up against the header's count byte. Together with the non-zero
                        // check above, the body runs exactly count times.
                        break;
                    }
                    // 0x80058358: addiu $s3, $s3, 0x54
                    c.S3 = c.S3 + 84;
                }
                // 0x80058358: addiu $s3, $s3, 0x54
                c.S3 = c.S3 + 84;
            }
            // 0x80058360: lhu $v0, 0($s2)
            c.V0 = mem.ReadU16(c.S2);
            // 0x80058368: andi $v0, $v0, 2
            c.V0 = c.V0 & 2;
            // 0x8005836C: beqz $v0, 0x80058380
            if (c.V0 == 0) {
                // 0x80058370: addu $v0, $s2, $zero
                c.V0 = c.S2;
            } else {
                // 0x80058370: addu $v0, $s2, $zero
                c.V0 = c.S2;
                // 0x80058374: lw $a0, 0xC($s6)
                c.A0 = mem.ReadU32(c.S6 + 12);
                // 0x80058378: jal 0x80029FFC
                c.RA = 0x80058314;
                // Header flag bit 1 also triggers one call per burst with the descriptor word at
                // +12.
                func_80029FFC(c, m);
                // The header pointer is the return value on both paths.
                c.V0 = c.S2;
            }
            // 0x80058380: lw $ra, 0x40($sp)
            c.RA = mem.ReadU32(c.SP + 64);
            // 0x80058384: lw $s7, 0x3C($sp)
            c.S7 = mem.ReadU32(c.SP + 60);
            // 0x80058388: lw $s6, 0x38($sp)
            c.S6 = mem.ReadU32(c.SP + 56);
            // 0x8005838C: lw $s5, 0x34($sp)
            c.S5 = mem.ReadU32(c.SP + 52);
            // 0x80058390: lw $s4, 0x30($sp)
            c.S4 = mem.ReadU32(c.SP + 48);
            // 0x80058394: lw $s3, 0x2C($sp)
            c.S3 = mem.ReadU32(c.SP + 44);
            // 0x80058398: lw $s2, 0x28($sp)
            c.S2 = mem.ReadU32(c.SP + 40);
            // 0x8005839C: lw $s1, 0x24($sp)
            c.S1 = mem.ReadU32(c.SP + 36);
            // 0x800583A0: lw $s0, 0x20($sp)
            c.S0 = mem.ReadU32(c.SP + 32);
            // 0x800583A4: jr $ra
            // 0x800583A8: addiu $sp, $sp, 0x48
            c.SP = c.SP + 72;
        }

        /// <summary>
        /// Advances one particle set per call. If the lifetime byte at +5 is non-zero, it is
        /// decremented and the call returns 1. Once it is zero, the call returns 0 and the byte
        /// never wraps. Example: lifetime 3 returns 1, 1, 1, then 0 on every later call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80058344(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            // 0x80058344: addiu $sp, $sp, -0x38
            c.SP = c.SP - 56;
            // 0x80058348: sw $s3, 0x24($sp)
            mem.WriteU32(c.SP + 36, c.S3);
            // 0x8005834C: addu $s3, $a0, $zero
            c.S3 = c.A0;
            // 0x80058350: sw $s2, 0x20($sp)
            mem.WriteU32(c.SP + 32, c.S2);
            // 0x80058354: addu $s2, $zero, $zero
            c.S2 = 0u;
            // 0x80058358: sw $ra, 0x34($sp)
            mem.WriteU32(c.SP + 52, c.RA);
            // 0x8005835C: sw $s6, 0x30($sp)
            mem.WriteU32(c.SP + 48, c.S6);
            // 0x80058360: sw $s5, 0x2C($sp)
            mem.WriteU32(c.SP + 44, c.S5);
            // 0x80058364: sw $s4, 0x28($sp)
            mem.WriteU32(c.SP + 40, c.S4);
            // 0x80058368: sw $s1, 0x1C($sp)
            mem.WriteU32(c.SP + 28, c.S1);
            // 0x8005836C: sw $s0, 0x18($sp)
            mem.WriteU32(c.SP + 24, c.S0);
            // 0x80058370: lhu $v0, 0($s3)
            c.V0 = mem.ReadU16(c.S3);
            // 0x80058374: lw $s1, 8($s3)
            c.S1 = mem.ReadU32(c.S3 + 8);
            // 0x80058378: lbu $v1, 4($s3)
            c.V1 = mem.ReadU8(c.S3 + 4);
            // 0x8005837C: andi $s6, $v0, 1
            c.S6 = c.V0 & 1;
            // 0x80058380: srl $v0, $v0, 1
            c.V0 = c.V0 >> 1;
            // 0x80058384: beqz $v1, 0x800585F8
            if (c.V1 == 0) {
                // 0x80058388: andi $s5, $v0, 1
                c.S5 = c.V0 & 1;
            } else {
                // 0x80058388: andi $s5, $v0, 1
                c.S5 = c.V0 & 1;
                // 0x8005838C: lui $v0, 0x800f
                c.V0 = 2148466688;
                // 0x80058390: addiu $s4, $v0, -0x1FBC
                c.S4 = c.V0 - 8068;
                // 0x80058394: addiu $s0, $s1, 0x48
                c.S0 = c.S1 + 72;
                // Per entry, S1 points at the entry and S0 = S1+72, both stepping by 84.
                while (true) {
                    // 0x80058398: nop 
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    // 0x8005839C: lw $v0, -0x30($s0)
                    c.V0 = mem.ReadU32(c.S0 - 48);
                    // 0x800583A4: beqz $v0, 0x800583B8
                    if (c.V0 == 0) {
                        // 0x800583A8: lui $t0, 6
                        c.T0 = 393216;
                    } else {
                        // 0x800583A8: lui $t0, 6
                        c.T0 = 393216;
                        // 0x800583AC: ori $t0, $t0, 0x8000
                        c.T0 = c.T0 | 32768;
                        // 0x800583B0: addiu $a0, $s1, 0x24
                        c.A0 = c.S1 + 36;
                        // 0x800583B4: addiu $a1, $s1, 0x34
                        c.A1 = c.S1 + 52;
                        // 0x800583B8: lw $v0, -0x44($s0)
                        c.V0 = mem.ReadU32(c.S0 - 68);
                        // 0x800583BC: lw $a2, -0x34($s0)
                        c.A2 = mem.ReadU32(c.S0 - 52);
                        // 0x800583C0: lw $v1, -0x3C($s0)
                        c.V1 = mem.ReadU32(c.S0 - 64);
                        // 0x800583C4: lw $a3, -0x30($s0)
                        c.A3 = mem.ReadU32(c.S0 - 48);
                        // 0x800583C8: addu $v0, $v0, $a2
                        c.V0 = c.V0 + c.A2;
                        // 0x800583CC: addu $v1, $v1, $a3
                        c.V1 = c.V1 + c.A3;
                        // 0x800583D0: sw $v1, -0x3C($s0)
                        mem.WriteU32(c.S0 - 64, c.V1);
                        // 0x800583D4: addu $v1, $a3, $zero
                        c.V1 = c.A3;
                        // 0x800583D8: sw $v0, -0x44($s0)
                        mem.WriteU32(c.S0 - 68, c.V0);
                        // 0x800583DC: lw $v0, -0x3C($s0)
                        c.V0 = mem.ReadU32(c.S0 - 60);
                        // 0x800583E0: lw $a2, -0x2C($s0)
                        c.A2 = mem.ReadU32(c.S0 - 44);
                        // 0x800583E4: addu $v1, $v1, $t0
                        c.V1 = c.V1 + c.T0;
                        // 0x800583E8: sw $v1, -0x30($s0)
                        mem.WriteU32(c.S0 - 48, c.V1);
                        // 0x800583EC: lhu $v1, -0x22($s0)
                        c.V1 = mem.ReadU16(c.S0 - 34);
                        // 0x800583F0: lhu $a3, -0x1A($s0)
                        c.A3 = mem.ReadU16(c.S0 - 26);
                        // 0x800583F4: addu $v0, $v0, $a2
                        c.V0 = c.V0 + c.A2;
                        // 0x800583F8: sw $v0, -0x3C($s0)
                        mem.WriteU32(c.S0 - 60, c.V0);
                        // 0x800583FC: lhu $v0, -0x24($s0)
                        c.V0 = mem.ReadU16(c.S0 - 36);
                        // 0x80058400: lhu $a2, -0x1C($s0)
                        c.A2 = mem.ReadU16(c.S0 - 28);
                        // 0x80058404: addu $v1, $v1, $a3
                        c.V1 = c.V1 + c.A3;
                        // 0x80058408: sh $v1, -0x22($s0)
                        mem.WriteU16(c.S0 - 34, (ushort)c.V1);
                        // 0x8005840C: addu $v0, $v0, $a2
                        c.V0 = c.V0 + c.A2;
                        // 0x80058410: sh $v0, -0x24($s0)
                        mem.WriteU16(c.S0 - 36, (ushort)c.V0);
                        // 0x80058414: lhu $v0, -0x20($s0)
                        c.V0 = mem.ReadU16(c.S0 - 32);
                        // 0x80058418: lhu $a2, -0x18($s0)
                        c.A2 = mem.ReadU16(c.S0 - 24);
                        // 0x8005841C: lhu $v1, -0x24($s0)
                        c.V1 = mem.ReadU16(c.S0 - 36);
                        // 0x80058420: addu $v0, $v0, $a2
                        c.V0 = c.V0 + c.A2;
                        // 0x80058424: sh $v0, -0x20($s0)
                        mem.WriteU16(c.S0 - 32, (ushort)c.V0);
                        // 0x80058428: lhu $v0, -0x22($s0)
                        c.V0 = mem.ReadU16(c.S0 - 34);
                        // 0x8005842C: andi $v1, $v1, 0xFFF
                        c.V1 = c.V1 & 4095;
                        // 0x80058430: sh $v1, -0x24($s0)
                        mem.WriteU16(c.S0 - 36, (ushort)c.V1);
                        // 0x80058434: lhu $v1, -0x20($s0)
                        c.V1 = mem.ReadU16(c.S0 - 32);
                        // 0x80058438: andi $v0, $v0, 0xFFF
                        c.V0 = c.V0 & 4095;
                        // 0x8005843C: andi $v1, $v1, 0xFFF
                        c.V1 = c.V1 & 4095;
                        // 0x80058440: sh $v0, -0x22($s0)
                        mem.WriteU16(c.S0 - 34, (ushort)c.V0);
                        // 0x80058444: jal 0x800A7A3C
                        // 0x80058448: sh $v1, -0x20($s0)
                        mem.WriteU16(c.S0 - 32, (ushort)c.V1);
                        // Rebuilds the block at +52 from the updated angles. The integer parts
                        // (upper halfwords) of x, y and z then go to +72, +76 and +80.
                        c.RA = 0x80058448;
                        func_800A7A3C(c, m);
                        // 0x8005844C: lh $v0, -0x42($s0)
                        c.V0 = (uint)(short)mem.ReadU16(c.S0 - 66);
                        // 0x80058450: lh $v1, -0x3E($s0)
                        c.V1 = (uint)(short)mem.ReadU16(c.S0 - 62);
                        // 0x80058454: lh $a0, -0x3A($s0)
                        c.A0 = (uint)(short)mem.ReadU16(c.S0 - 58);
                        // 0x80058458: sw $v0, ($s0)
                        mem.WriteU32(c.S0, c.V0);
                        // 0x8005845C: addiu $v0, $zero, 1
                        c.V0 = 1;
                        // 0x80058460: sw $v1, 4($s0)
                        mem.WriteU32(c.S0 + 4, c.V1);
                        // 0x80058464: bne $s6, $v0, 0x80058488
                        if (c.S6 != c.V0) {
                            // 0x80058468: sw $a0, 8($s0)
                            mem.WriteU32(c.S0 + 8, c.A0);
                        } else {
                            // 0x80058468: sw $a0, 8($s0)
                            mem.WriteU32(c.S0 + 8, c.A0);
                            // 0x8005846C: lh $a0, 6($s3)
                            c.A0 = (uint)(short)mem.ReadU16(c.S3 + 6);
                            // 0x80058470: addu $v0, $v1, $zero
                            c.V0 = c.V1;
                            // 0x80058474: slt $v0, $a0, $v0
                            c.V0 = ((int)c.A0 < (int)c.V0) ? 1u : 0u;
                            // 0x80058478: beqz $v0, 0x80058488
                            if (c.V0 == 0) {
                                // 0x8005847C: addiu $v0, $zero, 1
                                c.V0 = 1;
                            } else {
                                // 0x8005847C: addiu $v0, $zero, 1
                                c.V0 = 1;
                                // 0x80058480: lw $v0, -0x30($s0)
                                c.V0 = mem.ReadU32(c.S0 - 48);
                                // The bounce applies only while integer y exceeds the floor
                                // halfword at header+6 and the y velocity is positive. The y
                                // translation is then set to the floor.
                                if ((int)c.V0 <= 0) {
                                    // 0x80058488: lui $v0, 0x18
                                    c.V0 = 1572864;
                                } else {
                                    // 0x80058488: lui $v0, 0x18
                                    c.V0 = 1572864;
                                    // 0x8005848C: lw $v1, -0x30($s0)
                                    c.V1 = mem.ReadU32(c.S0 - 48);
                                    // 0x80058490: ori $v0, $v0, 0xFFFF
                                    c.V0 = c.V0 | 65535;
                                    // 0x80058494: slt $v0, $v0, $v1
                                    c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
                                    // 0x80058498: beqz $v0, 0x800584B4
                                    if (c.V0 == 0) {
                                        // 0x8005849C: sw $a0, 4($s0)
                                        mem.WriteU32(c.S0 + 4, c.A0);
                                        // 0x800584B4: sw $zero, -0x30($s0)
                                        mem.WriteU32(c.S0 - 48, 0u);
                                    } else {
                                        // 0x8005849C: sw $a0, 4($s0)
                                        mem.WriteU32(c.S0 + 4, c.A0);
                                        // 0x800584A0: sra $v1, $v1, 1
                                        c.V1 = (uint)((int)c.V1 >> 1);
                                        // 0x800584A4: lw $v0, -0x34($s0)
                                        c.V0 = mem.ReadU32(c.S0 - 52);
                                        // 0x800584A8: subu $v1, $zero, $v1
                                        c.V1 = 0 - c.V1;
                                        // 0x800584AC: sw $v1, -0x30($s0)
                                        mem.WriteU32(c.S0 - 48, c.V1);
                                        // 0x800584B8: lh $v1, -0x1C($s0)
                                        c.V1 = (uint)(short)mem.ReadU16(c.S0 - 28);
                                        // 0x800584BC: lh $a0, -0x1A($s0)
                                        c.A0 = (uint)(short)mem.ReadU16(c.S0 - 26);
                                        // 0x800584C0: sra $v0, $v0, 1
                                        c.V0 = (uint)((int)c.V0 >> 1);
                                        // 0x800584C4: sll $v1, $v1, 0x10
                                        c.V1 = c.V1 << 16;
                                        // 0x800584C8: sra $v1, $v1, 0x11
                                        c.V1 = (uint)((int)c.V1 >> 17);
                                        // 0x800584CC: sw $v0, -0x34($s0)
                                        mem.WriteU32(c.S0 - 52, c.V0);
                                        // 0x800584D0: lw $v0, -0x2C($s0)
                                        c.V0 = mem.ReadU32(c.S0 - 44);
                                        // 0x800584D4: sll $a0, $a0, 0x10
                                        c.A0 = c.A0 << 16;
                                        // 0x800584D8: sra $v0, $v0, 1
                                        c.V0 = (uint)((int)c.V0 >> 1);
                                        // 0x800584DC: sw $v0, -0x2C($s0)
                                        mem.WriteU32(c.S0 - 44, c.V0);
                                        // 0x800584E0: lhu $v0, -0x18($s0)
                                        c.V0 = mem.ReadU16(c.S0 - 24);
                                        // 0x800584E4: sra $a0, $a0, 0x11
                                        c.A0 = (uint)((int)c.A0 >> 17);
                                        // 0x800584E8: sh $v1, -0x1C($s0)
                                        mem.WriteU16(c.S0 - 28, (ushort)c.V1);
                                        // 0x800584EC: sh $a0, -0x1A($s0)
                                        mem.WriteU16(c.S0 - 26, (ushort)c.A0);
                                        // 0x800584F0: sll $v0, $v0, 0x10
                                        c.V0 = c.V0 << 16;
                                        // 0x800584F4: sra $v0, $v0, 0x11
                                        c.V0 = (uint)((int)c.V0 >> 17);
                                        // 0x800584F8: sh $v0, -0x18($s0)
                                        mem.WriteU16(c.S0 - 24, (ushort)c.V0);
                                    }
                                }
                            }
                        }
                    }
                    // 0x800584FC: addiu $v0, $zero, 1
                    c.V0 = 1;
                    // 0x80058500: bne $s5, $v0, 0x80058584
                    if (c.S5 == c.V0) {
                        // 0x80058508: lui $v0, 0x1f80
                        c.V0 = 528482304;
                        // 0x8005850C: lw $v0, 4($v0)
                        c.V0 = mem.ReadU32(c.V0 + 4);
                        // 0x80058514: andi $v0, $v0, 1
                        c.V0 = c.V0 & 1;
                        // 0x80058518: beqz $v0, 0x80058538
                        if (c.V0 == 0) {
                            // 0x8005851C: addu $a1, $s0, $zero
                            c.A1 = c.S0;
                        } else {
                            // 0x8005851C: addu $a1, $s0, $zero
                            c.A1 = c.S0;
                            // 0x80058520: lw $v0, 0x24($s4)
                            c.V0 = mem.ReadU32(c.S4 + 36);
                            // 0x80058524: addu $a2, $zero, $zero
                            c.A2 = 0u;
                            // 0x80058528: sw $zero, 0x10($sp)
                            mem.WriteU32(c.SP + 16, 0u);
                            // 0x8005852C: lw $a0, 0($v0)
                            c.A0 = mem.ReadU32(c.V0);
                            // 0x80058530: jal 0x80053CC0
                            // 0x80058534: addu $a3, $a2, $zero
                            c.A3 = c.A2;
                            // Runs only with header flag bit 1 and an odd scratchpad word at +4.
                            // Each of the two calls gets A0 = one of the two words behind S4+36,
                            // A1 = the translation at +72, A2 = A3 = 0, and a zero stack argument
                            // at sp+16.
                            c.RA = 0x80058538;
                            func_80053CC0(c, m);
                            // 0x80058538: addu $a1, $s0, $zero
                            c.A1 = c.S0;
                            // 0x8005853C: lw $v0, 0x24($s4)
                            c.V0 = mem.ReadU32(c.S4 + 36);
                            // 0x80058540: addu $a2, $zero, $zero
                            c.A2 = 0u;
                            // 0x80058544: sw $zero, 0x10($sp)
                            mem.WriteU32(c.SP + 16, 0u);
                            // 0x80058548: lw $a0, 4($v0)
                            c.A0 = mem.ReadU32(c.V0 + 4);
                            // 0x8005854C: jal 0x80053CC0
                            // 0x80058550: addu $a3, $a2, $zero
                            c.A3 = c.A2;
                            c.RA = 0x80058554;
                            func_80053CC0(c, m);
                        }
                    }
                    // 0x80058584: addiu $s2, $s2, 1
                    c.S2 = c.S2 + 1;
                    // 0x80058588: addiu $s0, $s0, 0x54
                    c.S0 = c.S0 + 84;
                    // 0x8005858C: lbu $v0, 4($s3)
                    c.V0 = mem.ReadU8(c.S3 + 4);
                    // 0x80058594: sltu $v0, $s2, $v0
                    c.V0 = (c.S2 < c.V0) ? 1u : 0u;
                    // 0x80058598: bnez $v0, 0x80058398
                    if (c.V0 == 0) {
                        // Runs count times. A zero count skips straight to the lifetime step.
                        break;
                    }
                    // 0x8005859C: addiu $s1, $s1, 0x54
                    c.S1 = c.S1 + 84;
                }
                // 0x8005859C: addiu $s1, $s1, 0x54
                c.S1 = c.S1 + 84;
            }
            // 0x800585F8: lbu $v0, 5($s3)
            c.V0 = mem.ReadU8(c.S3 + 5);
            // 0x80058600: beqz $v0, 0x80058618
            if (c.V0 != 0) {
                // 0x80058604: addiu $v0, $v0, -1
                c.V0 = c.V0 - 1;
                // 0x80058618: sb $v0, 5($s3)
                mem.WriteU8(c.S3 + 5, (byte)c.V0);
                // 0x8005861C: addiu $v0, $zero, 1
                c.V0 = 1;
            } else {
                // 0x80058604: addiu $v0, $v0, -1
                c.V0 = c.V0 - 1;
                // 0x8005860C: addu $v0, $zero, $zero
                c.V0 = 0u;
            }
            // 0x80058620: lw $ra, 0x34($sp)
            c.RA = mem.ReadU32(c.SP + 52);
            // 0x80058624: lw $s6, 0x30($sp)
            c.S6 = mem.ReadU32(c.SP + 48);
            // 0x80058628: lw $s5, 0x2C($sp)
            c.S5 = mem.ReadU32(c.SP + 44);
            // 0x8005862C: lw $s4, 0x28($sp)
            c.S4 = mem.ReadU32(c.SP + 40);
            // 0x80058630: lw $s3, 0x24($sp)
            c.S3 = mem.ReadU32(c.SP + 36);
            // 0x80058634: lw $s2, 0x20($sp)
            c.S2 = mem.ReadU32(c.SP + 32);
            // 0x80058638: lw $s1, 0x1C($sp)
            c.S1 = mem.ReadU32(c.SP + 28);
            // 0x8005863C: lw $s0, 0x18($sp)
            c.S0 = mem.ReadU32(c.SP + 24);
            // 0x80058640: jr $ra
            // 0x80058644: addiu $sp, $sp, 0x38
            c.SP = c.SP + 56;
        }
    }
}
