using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_gy1
    {
        /// <summary>
        /// Runs only for the record whose pointer sits in scratchpad at 0x1F8000A4. Its signed
        /// state byte at +0x5C picks the path: 5 runs the full sequence, 13 clears a byte and calls
        /// func_80048548 with 212, and any other value returns early. Whenever the state is not 1,
        /// bit 0x200 is first set in the word at +0x28 of the block at +0xC.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010BA4(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // The 48-byte frame holds the saved registers at 0x20..0x28. Below them sit the fifth
            // and sixth argument slots at sp+0x10/0x14 and two out-values at sp+0x18/0x1C for
            // func_80049D68.
            c.SP -= 48u; // addiu $sp, $sp, -0x30
            a.WriteU32(c.SP + 40u, c.RA); // sw $ra, 0x28($sp)
            a.WriteU32(c.SP + 36u, c.S1); // sw $s1, 0x24($sp)
            a.WriteU32(c.SP + 32u, c.S0); // sw $s0, 0x20($sp)
            c.RA = 2147552184u; // jal 0x800A43B8
            MediEvil_game.func_800A43B8(c, m);
            // The next steps take the signed remainder of V0 divided by 150, using multiply-high
            // by 0x1B4E81B5, a shift of 4 and a sign correction. For example, 1000 gives quotient
            // 6 and remainder 100, and -1000 gives -100. A non-negative input always lands in
            // 0..149.
            c.V1 = 458096640u; // lui $v1, 0x1b4e
            c.V1 |= 33205u; // ori $v1, $v1, 0x81b5
            long t1 = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)t1; c.HI = (uint)(t1 >> 32); // mult $v0, $v1
            c.A1 = 528482304u; // lui $a1, 0x1f80
            c.V1 = (uint)((int)c.V0 >> 31); // sra $v1, $v0, 31
            c.A1 = a.ReadU32(c.A1 + 164u); // lw $a1, 0xA4($a1)
            c.T0 = c.HI; // mfhi $t0
            c.A0 = (uint)((int)c.T0 >> 4); // sra $a0, $t0, 4
            c.A0 -= c.V1; // subu $a0, $a0, $v1
            c.V1 = c.A0 << 2; // sll $v1, $a0, 2
            c.V1 += c.A0; // addu $v1, $v1, $a0
            c.A0 = c.V1 << 4; // sll $a0, $v1, 4
            c.A0 -= c.V1; // subu $a0, $a0, $v1
            c.A0 <<= 1; // sll $a0, $a0, 1
            // A1 still holds the record pointer, so this load must come before A1 is reused.
            c.V1 = a.ReadU32(c.A1 + 140u); // lw $v1, 0x8C($a1)
            c.V0 -= c.A0; // subu $v0, $v0, $a0
            a.WriteU16(c.A1 + 98u, (ushort)(c.V0)); // sh $v0, 0x62($a1)
            c.V0 = 2148466688u; // lui $v0, 0x800f
            a.WriteU32(c.V1 + 24u, 0u); // sw $zero, 0x18($v1)
            // The byte at 0x800EE964 gates the one-time adjustment below. When it is zero, only S1
            // is set.
            c.V0 = a.ReadU8(c.V0 - 5788u); // lbu $v0, -0x169C($v0)
            if (c.V0 == 0)
            {
                c.S1 = 528482304u; // lui $s1, 0x1f80
            }
            else
            {
                c.S1 = 528482304u; // lui $s1, 0x1f80
                c.V1 = a.ReadU32(c.A1 + 128u); // lw $v1, 0x80($a1)
                c.V0 = a.ReadU32(c.V1 + 108u); // lw $v0, 0x6C($v1)
                if (c.V0 != 0)
                {
                    c.V0 = 65536u; // lui $v0, 0x1
                }
                else
                {
                    // 0x17000 is written into the zero field at +0x6C, so the 23/16 scaling below
                    // runs once, not again while that field stays nonzero.
                    c.V0 = 65536u; // lui $v0, 0x1
                    c.V0 |= 28672u; // ori $v0, $v0, 0x7000
                    a.WriteU32(c.V1 + 108u, c.V0); // sw $v0, 0x6C($v1)
                    c.A0 = a.ReadU32(c.A1 + 116u); // lw $a0, 0x74($a1)
                    // Multiplies the halfword at +0x26 by 23/16, rounding down. For example, 160
                    // gives 3680 >> 4 = 230. Only the low 16 bits are stored, so inputs above
                    // 45590 do not fit.
                    c.V1 = a.ReadU16(c.A0 + 38u); // lhu $v1, 0x26($a0)
                    c.V0 = c.V1 << 1; // sll $v0, $v1, 1
                    c.V0 += c.V1; // addu $v0, $v0, $v1
                    c.V0 = c.V0 << 3; // sll $v0, $v0, 3
                    c.V0 -= c.V1; // subu $v0, $v0, $v1
                    c.V0 = c.V0 >> 4; // srl $v0, $v0, 4
                    a.WriteU16(c.A0 + 38u, (ushort)(c.V0)); // sh $v0, 0x26($a0)
                    c.S1 = 528482304u; // lui $s1, 0x1f80
                }
            }
            // Reloads the record pointer from scratchpad because V1 was reused above.
            c.V1 = a.ReadU32(c.S1 + 164u); // lw $v1, 0xA4($s1)
            c.V0 = (uint)(sbyte)a.ReadU8(c.V1 + 92u); // lb $v0, 0x5C($v1)
            c.S0 = 1u; // addiu $s0, $zero, 0x1
            if (c.V0 != c.S0)
            {
                c.V1 = a.ReadU32(c.V1 + 12u); // lw $v1, 0xC($v1)
                c.V0 = a.ReadU32(c.V1 + 40u); // lw $v0, 0x28($v1)
                c.V0 |= 512u; // ori $v0, $v0, 0x200
                a.WriteU32(c.V1 + 40u, c.V0); // sw $v0, 0x28($v1)
                // V1 was overwritten by the +0xC pointer, so the record pointer must be reloaded
                // before +0x5C is read again.
                c.V1 = a.ReadU32(c.S1 + 164u); // lw $v1, 0xA4($s1)
            }
            c.A0 = (uint)(sbyte)a.ReadU8(c.V1 + 92u); // lb $a0, 0x5C($v1)
            c.V0 = 5u; // addiu $v0, $zero, 0x5
            if (c.A0 == c.V0)
            {
                c.V0 = 13u; // addiu $v0, $zero, 0xD
            }
            else
            {
                c.V0 = 13u; // addiu $v0, $zero, 0xD
                // State 13 branches to the clearing path with A0 = 212. Any state other than 5 or
                // 13 returns without calling anything.
                if (c.A0 == c.V0)
                {
                    c.A0 = 212u; // addiu $a0, $zero, 0xD4
                    goto loc_80010DF8;
                }
                c.A0 = 212u; // addiu $a0, $zero, 0xD4
                goto locret_80010C78;
            }
            // The global word at 0x800EEE2C equal to 1 makes state 5 return here, with no calls.
            c.V0 = 2148466688u; // lui $v0, 0x800f
            c.V0 = a.ReadU32(c.V0 - 4564u); // lw $v0, -0x11D4($v0)
            if (c.V0 == c.S0)
            {
                c.A0 = 1u; // addiu $a0, $zero, 0x1
                goto locret_80010C78;
            }
            c.A0 = 1u; // addiu $a0, $zero, 0x1
            c.A1 = c.SP + 24u; // addiu $a1, $sp, 0x18
            c.A2 = c.SP + 28u; // addiu $a2, $sp, 0x1C
            c.A3 = c.V1 + 16u; // addiu $a3, $v1, 0x10
            c.V0 = c.V1 + 36u; // addiu $v0, $v1, 0x24
            // The fifth argument is passed on the stack at sp+0x10: the address of the record's
            // +0x24 field.
            a.WriteU32(c.SP + 16u, c.V0); // sw $v0, 0x10($sp)
            c.RA = 2147552484u; // jal 0x80049D68
            MediEvil_game.func_80049D68(c, m);
            c.V0 = a.ReadU32(c.SP + 24u); // lw $v0, 0x18($sp)
            c.V0 &= 1u; // andi $v0, $v0, 0x1
            // Bit 0 of the first out-value written by func_80049D68 decides whether func_8003C74C
            // runs and bit 0x1000 gets set.
            if (c.V0 != 0)
            {
                c.A0 = a.ReadU32(c.S1 + 164u); // lw $a0, 0xA4($s1)
                c.A1 = a.ReadU16(c.A0 + 20u); // lhu $a1, 0x14($a0)
                c.A2 = a.ReadU16(c.A0 + 26u); // lhu $a2, 0x1A($a0)
                c.A3 = a.ReadU16(c.A0 + 32u); // lhu $a3, 0x20($a0)
                a.WriteU32(c.SP + 16u, c.S0); // sw $s0, 0x10($sp)
                a.WriteU32(c.SP + 20u, 0u); // sw $zero, 0x14($sp)
                // Each shift pair sign-extends a 16-bit field and halves it with an arithmetic
                // shift. For example, 301 gives 150 and 0xFFFE (-2) gives -1.
                c.A1 <<= 16; // sll $a1, $a1, 16
                c.A1 = (uint)((int)c.A1 >> 17); // sra $a1, $a1, 17
                c.A2 <<= 16; // sll $a2, $a2, 16
                c.A2 = (uint)((int)c.A2 >> 17); // sra $a2, $a2, 17
                c.A3 <<= 16; // sll $a3, $a3, 16
                c.A3 = (uint)((int)c.A3 >> 17); // sra $a3, $a3, 17
                c.RA = 2147552560u; // jal 0x8003C74C
                MediEvil_game.func_8003C74C(c, m);
                // The pointer is re-read after the call, because only S0 and S1 survive calls.
                c.V0 = a.ReadU32(c.S1 + 164u); // lw $v0, 0xA4($s1)
                c.V1 = a.ReadU32(c.V0 + 128u); // lw $v1, 0x80($v0)
                c.V0 = a.ReadU32(c.V1); // lw $v0, 0x0($v1)
                c.V0 |= 4096u; // ori $v0, $v0, 0x1000
                a.WriteU32(c.V1, c.V0); // sw $v0, 0x0($v1)
            }
            c.RA = 2147552600u; // jal 0x800A43B8
            MediEvil_game.func_800A43B8(c, m);
            // The signed remainder of V0 by 2 is added to 213, giving 213 for even values and 214
            // for odd positive values. For example, 7 gives 214. A negative odd value gives 212.
            c.V1 = c.V0 >> 31; // srl $v1, $v0, 31
            c.V1 = c.V0 + c.V1; // addu $v1, $v0, $v1
            c.V1 = (uint)((int)c.V1 >> 1); // sra $v1, $v1, 1
            c.V1 <<= 1; // sll $v1, $v1, 1
            c.V0 -= c.V1; // subu $v0, $v0, $v1
            c.V0 += 213u; // addiu $v0, $v0, 0xD5
            c.A0 = c.V0 & 0xFFFF; // andi $a0, $v0, 0xFFFF
            c.A1 = 1u; // addiu $a1, $zero, 0x1
            goto loc_80010E08;
        // V1 here is the record pointer from the state check. The byte at +0x5C of the block at
        // +0x74 is cleared, and then func_80048548 is called with 212 and 1.
        loc_80010DF8:
            c.V0 = a.ReadU32(c.V1 + 116u); // lw $v0, 0x74($v1)
            c.A1 = 1u; // addiu $a1, $zero, 0x1
            a.WriteU8(c.V0 + 92u, (byte)(0)); // sb $zero, 0x5C($v0)
        // Both paths reach this point with A0 from above and A1 = 1.
        loc_80010E08:
            c.RA = 2147552656u; // jal 0x80048548
            MediEvil_game.func_80048548(c, m);
        locret_80010C78:
            c.RA = a.ReadU32(c.SP + 40u); // lw $ra, 0x28($sp)
            c.S1 = a.ReadU32(c.SP + 36u); // lw $s1, 0x24($sp)
            c.S0 = a.ReadU32(c.SP + 32u); // lw $s0, 0x20($sp)
            c.SP += 48u; // addiu $sp, $sp, 0x30
            return;
        }

        /// <summary>
        /// Returns 1 in V0 after func_80046D74(2, 1) when bit 0x200 is set in the word at +0x28 of
        /// the block at +0xC. func_80010BA4 sets that bit. Otherwise it stores 2000000 (0x1E8480),
        /// calls func_80048DB8, and returns 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010DA4(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304u; // lui $v0, 0x1f80
            c.A3 = a.ReadU32(c.V0 + 164u); // lw $a3, 0xA4($v0)
            c.SP -= 24u; // addiu $sp, $sp, -0x18
            a.WriteU32(c.SP + 16u, c.RA); // sw $ra, 0x10($sp)
            c.V0 = a.ReadU32(c.A3 + 12u); // lw $v0, 0xC($a3)
            c.V0 = a.ReadU32(c.V0 + 40u); // lw $v0, 0x28($v0)
            c.V0 &= 512u; // andi $v0, $v0, 0x200
            if (c.V0 == 0)
            {
                c.A0 = 2u; // addiu $a0, $zero, 0x2
            }
            else
            {
                c.A0 = 2u; // addiu $a0, $zero, 0x2
                c.A1 = 1u; // addiu $a1, $zero, 0x1
                c.RA = 2147552728u; // jal 0x80046D74
                MediEvil_game.func_80046D74(c, m);
                c.V0 = 1u; // addiu $v0, $zero, 0x1
                goto locret_80010E00;
            }
            c.V0 = 1966080u; // lui $v0, 0x1E
            c.V0 |= 33920u; // ori $v0, $v0, 0x8480
            c.A0 = 4u; // addiu $a0, $zero, 0x4
            c.V1 = a.ReadU32(c.A3 + 140u); // lw $v1, 0x8C($a3)
            // A2 must take record+0x10 before A3 is overwritten with record+0x24.
            c.A2 = c.A3 + 16u; // addiu $a2, $a3, 0x10
            a.WriteU32(c.V1 + 48u, c.V0); // sw $v0, 0x30($v1)
            c.A1 = a.ReadU32(c.A3 + 140u); // lw $a1, 0x8C($a3)
            c.A3 = c.A3 + 36u; // addiu $a3, $a3, 0x24
            c.A1 = c.A1 + 40u; // addiu $a1, $a1, 0x28
            c.RA = 2147552776u; // jal 0x80048DB8
            MediEvil_game.func_80048DB8(c, m);
            // A nonzero result from func_80048DB8 adds a call to func_80046D74(13, 1). The return
            // value is 0 either way.
            if (c.V0 == 0)
            {
                c.A0 = 13u; // addiu $a0, $zero, 0xD
            }
            else
            {
                c.A0 = 13u; // addiu $a0, $zero, 0xD
                c.A1 = 1u; // addiu $a1, $zero, 0x1
                c.RA = 2147552792u; // jal 0x80046D74
                MediEvil_game.func_80046D74(c, m);
            }
            c.V0 = 0u; // move $v0, $zero
        locret_80010E00:
            c.RA = a.ReadU32(c.SP + 16u); // lw $ra, 0x10($sp)
            c.SP += 24u; // addiu $sp, $sp, 0x18
            return;
        }

        /// <summary>
        /// This routine allocates no frame of its own. It requires SP to point at a 24-byte frame
        /// with the saved return address at +16, as func_80010DA4 lays out. It then returns 1 and
        /// pops that frame. Any other stack layout corrupts RA and SP.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010DD8_gy1(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 1u; // addiu $v0, $zero, 0x1
            c.RA = a.ReadU32(c.SP + 16u); // lw $ra, 0x10($sp)
            c.SP += 24u; // addiu $sp, $sp, 0x18
            return;
        }

        /// <summary>
        /// Reads the pointer stored at 0x800EDB28. When the halfword it points at equals 1,
        /// func_80048548(222, 0) is called. func_80047210 is called in both cases.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010E2C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 2148466688u; // lui $v0, 0x800f
            c.V0 = a.ReadU32(c.V0 - 9432u); // lw $v0, -0x24D8($v0)
            c.SP -= 24u; // addiu $sp, $sp, -0x18
            a.WriteU32(c.SP + 16u, c.RA); // sw $ra, 0x10($sp)
            c.V1 = a.ReadU16(c.V0); // lhu $v1, 0x0($v0)
            c.V0 = 1u; // addiu $v0, $zero, 0x1
            if (c.V1 != c.V0)
            {
                c.A0 = 222u; // addiu $a0, $zero, 0xDE
            }
            else
            {
                c.A0 = 222u; // addiu $a0, $zero, 0xDE
                c.A1 = 0u; // move $a1, $zero
                c.RA = 2147552852u; // jal 0x80048548
                MediEvil_game.func_80048548(c, m);
            }
            c.RA = 2147552860u; // jal 0x80047210
            MediEvil_game.func_80047210(c, m);
            c.RA = a.ReadU32(c.SP + 16u); // lw $ra, 0x10($sp)
            c.SP += 24u; // addiu $sp, $sp, 0x18
            return;
        }

        /// <summary>
        /// Points the table pointer at +8 of the block at +0x90 to +0x30 of the +0xC block, which
        /// func_80010F64_gy1 walks. It then passes a three-halfword vector at sp+0x10 with
        /// record+0x10 to func_800A7A3C.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010E6C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP -= 32u; // addiu $sp, $sp, -0x20
            a.WriteU32(c.SP + 24u, c.RA); // sw $ra, 0x18($sp)
            c.RA = 2147552892u; // jal 0x80047FC8
            MediEvil_game.func_80047FC8(c, m);
            c.A0 = 1u; // addiu $a0, $zero, 0x1
            c.A1 = c.A0; // move $a1, $a0
            c.RA = 2147552904u; // jal 0x80046D74
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 528482304u; // lui $v0, 0x1F80
            c.A1 = a.ReadU32(c.V0 + 164u); // lw $a1, 0xA4($v0)
            c.V0 = a.ReadU32(c.A1 + 12u); // lw $v0, 0xC($a1)
            c.V1 = a.ReadU32(c.A1 + 144u); // lw $v1, 0x90($a1)
            c.V0 += 48u; // addiu $v0, $v0, 0x30
            a.WriteU32(c.V1 + 8u, c.V0); // sw $v0, 0x8($v1)
            c.V0 = a.ReadU32(c.A1 + 12u); // lw $v0, 0xC($a1)
            c.V0 = a.ReadU8(c.V0 + 16u); // lbu $v0, 0x10($v0)
            c.V0 <<= 4; // sll $v0, $v0, 4
            a.WriteU16(c.SP + 16u, (ushort)(c.V0)); // sh $v0, 0x10($sp)
            c.V0 = a.ReadU32(c.A1 + 12u); // lw $v0, 0xC($a1)
            c.V1 = a.ReadU8(c.V0 + 17u); // lbu $v1, 0x11($v0)
            c.V0 = a.ReadU8(c.V0 + 7u); // lbu $v0, 0x7($v0)
            c.V1 <<= 4; // sll $v1, $v1, 4
            // The Y component is byte 0x11 times 16 plus byte 7 times 1024. For example, bytes 5
            // and 2 give 80 + 2048 = 2128. Byte 7 must stay below 64 for this to fit in the 16-bit
            // store.
            c.V0 <<= 10; // sll $v0, $v0, 10
            c.V1 += c.V0; // addu $v1, $v1, $v0
            a.WriteU16(c.SP + 18u, (ushort)(c.V1)); // sh $v1, 0x12($sp)
            c.V0 = a.ReadU32(c.A1 + 12u); // lw $v0, 0xC($a1)
            c.A0 = c.SP + 16u; // addiu $a0, $sp, 0x10
            c.V0 = a.ReadU8(c.V0 + 18u); // lbu $v0, 0x12($v0)
            c.A1 = c.A1 + 16u; // addiu $a1, $a1, 0x10
            c.V0 <<= 4; // sll $v0, $v0, 4
            a.WriteU16(c.SP + 20u, (ushort)(c.V0)); // sh $v0, 0x14($sp)
            c.RA = 2147553016u; // jal 0x800A7A3C
            MediEvil_game.func_800A7A3C(c, m);
            c.RA = a.ReadU32(c.SP + 24u); // lw $ra, 0x18($sp)
            c.SP += 32u; // addiu $sp, $sp, 0x20
            return;
        }

        /// <summary>
        /// Acts only when the state byte is 2. Writes the halfword start at +0 of the +0x90 block,
        /// then the halfword limit at +2, then calls func_80048548(122, 0).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010F08(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP -= 24u; // addiu $sp, $sp, -0x18
            c.V0 = 528482304u; // lui $v0, 0x1F80
            c.A0 = a.ReadU32(c.V0 + 164u); // lw $a0, 0xA4($v0)
            c.V1 = 2u; // addiu $v1, $zero, 0x2
            a.WriteU32(c.SP + 16u, c.RA); // sw $ra, 0x10($sp)
            c.V0 = (uint)(sbyte)a.ReadU8(c.A0 + 92u); // lb $v0, 0x5C($a0)
            c.A1 = a.ReadU32(c.A0 + 144u); // lw $a1, 0x90($a0)
            if (c.V0 == c.V1)
            {
                c.V0 = a.ReadU32(c.A0 + 12u); // lw $v0, 0xC($a0)
                c.V0 = a.ReadU8(c.V0 + 7u); // lbu $v0, 0x7($v0)
                c.A0 = 122u; // addiu $a0, $zero, 0x7A
                // The start is byte 7 times 1024 and the limit is 1024 lower. For example, 2 gives
                // 2048 and 1024, and 0 gives 0 and 0xFC00, which is -1024 when read signed.
                c.V0 <<= 10; // sll $v0, $v0, 10
                a.WriteU16(c.A1 + 0u, (ushort)(c.V0)); // sh $v0, 0x0($a1)
                c.V0 -= 1024u; // addiu $v0, $v0, -0x400
                a.WriteU16(c.A1 + 2u, (ushort)(c.V0)); // sh $v0, 0x2($a1)
                c.A1 = 0u; // move $a1, $zero
                c.RA = 2147553108u; // jal 0x80048548
                MediEvil_game.func_80048548(c, m);
            }
            c.RA = a.ReadU32(c.SP + 16u); // lw $ra, 0x10($sp)
            c.SP += 24u; // addiu $sp, $sp, 0x18
            return;
        }

        /// <summary>
        /// Walks indices 0..3 of a signed halfword table and skips entries of -1. Each other entry
        /// is a byte offset from 0x800EE92C, and its flag byte at +8 is set. The flag is 1 only for
        /// the entry whose index equals byte 7 of the +0xC block, and only while the state byte is
        /// not 2. Every other entry is cleared to 0. The loop stops when the index reaches 4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010F64_gy1(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.A2 = 0u; // move $a2, $zero
            c.T4 = uint.MaxValue; // addiu $t4, $zero, -0x1
            c.V0 = 528482304u; // lui $v0, 0x1F80
            c.T1 = c.V0; // move $t1, $v0
            c.T3 = 2u; // addiu $t3, $zero, 0x2
            c.V0 = 2148466688u; // lui $v0, 0x800F
            c.V1 = a.ReadU32(c.T1 + 164u); // lw $v1, 0xA4($t1)
            c.T0 = c.V0 - 5844u; // addiu $t0, $v0, -0x16D4
            c.V0 = a.ReadU32(c.V1 + 144u); // lw $v0, 0x90($v1)
            c.T2 = 1u; // addiu $t2, $zero, 0x1
            // The table base is the pointer func_80010E6C stores at +8 of the +0x90 block.
            c.A3 = a.ReadU32(c.V0 + 8u); // lw $a3, 0x8($v0)
            c.V0 = c.A2 << 16; // sll $v0, $a2, 16
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A0 = (uint)((int)c.V0 >> 16); // sra $a0, $v0, 16
                c.V0 = c.A0 << 1; // sll $v0, $a0, 1
                c.V0 = c.A3 + c.V0; // addu $v0, $a3, $v0
                c.A1 = (uint)(short)a.ReadU16(c.V0); // lh $a1, 0x0($v0)
                if (c.A1 == c.T4)
                {
                    c.V0 = c.A2 + 1u; // addiu $v0, $a2, 0x1
                }
                else
                {
                    c.V0 = c.A2 + 1u; // addiu $v0, $a2, 0x1
                    c.V1 = a.ReadU32(c.T1 + 164u); // lw $v1, 0xA4($t1)
                    c.V0 = a.ReadU32(c.V1 + 12u); // lw $v0, 0xC($v1)
                    c.V0 = a.ReadU8(c.V0 + 7u); // lbu $v0, 0x7($v0)
                    if (c.V0 != c.A0)
                    {
                        c.V0 = c.A2 << 16; // sll $v0, $a2, 16
                    }
                    else
                    {
                        c.V0 = c.A2 << 16; // sll $v0, $a2, 16
                        c.V0 = (uint)(sbyte)a.ReadU8(c.V1 + 92u); // lb $v0, 0x5C($v1)
                        // State 2 falls through to the clearing path, even for the matching index.
                        if (c.V0 == c.T3)
                        {
                            c.V0 = c.A1 + c.T0; // addu $v0, $a1, $t0
                        }
                        else
                        {
                            c.V0 = c.A1 + c.T0; // addu $v0, $a1, $t0
                            a.WriteU8(c.V0 + 8u, (byte)(c.T2)); // sb $t2, 0x8($v0)
                            goto loc_80011020;
                        }
                        c.V0 = c.A2 << 16; // sll $v0, $a2, 16
                    }
                    c.V0 = (uint)((int)c.V0 >> 15); // sra $v0, $v0, 15
                    c.V0 = c.A3 + c.V0; // addu $v0, $a3, $v0
                    c.V0 = (uint)(short)a.ReadU16(c.V0); // lh $v0, 0x0($v0)
                    c.V0 += c.T0; // addu $v0, $v0, $t0
                    // The entry is re-read from the table because A1 is not used on this path. The
                    // result equals the entry already compared.
                    a.WriteU8(c.V0 + 8u, (byte)(0)); // sb $zero, 0x8($v0)
                loc_80011020:
                    c.V0 = c.A2 + 1u; // addiu $v0, $a2, 0x1
                }
                c.A2 = c.V0; // move $a2, $v0
                // The index is kept as a sign-extended 16-bit value, which is why every use shifts
                // left 16 and arithmetic-shifts back.
                c.V0 <<= 16; // sll $v0, $v0, 16
                c.V0 = (uint)((int)c.V0 >> 16); // sra $v0, $v0, 16
                c.V0 = (uint)((int)c.V0 < 4 ? 1 : 0); // slti $v0, $v0, 0x4
                if (c.V0 == 0)
                {
                    break;
                }
                c.V0 = c.A2 << 16; // sll $v0, $a2, 16
            }
            c.V0 = c.A2 << 16; // sll $v0, $a2, 16
        }

        /// <summary>
        /// Lowers the signed halfword at +0 of the +0x90 block by 20 per call. When it reaches or
        /// passes the limit at +2, it snaps to the limit, byte 7 steps down modulo 4, and
        /// func_80046D74(1, 1) runs. With the start and limit that func_80010F08 writes, this takes
        /// 52 calls. For example, 2048 reaches 1024 on the 52nd call and byte 7 goes from 2 to 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011028(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP -= 40u; // addiu $sp, $sp, -0x28
            a.WriteU32(c.SP + 28u, c.S1); // sw $s1, 0x1C($sp)
            c.S1 = 528482304u; // lui $s1, 0x1F80
            c.A0 = a.ReadU32(c.S1 + 164u); // lw $a0, 0xA4($s1)
            a.WriteU32(c.SP + 32u, c.RA); // sw $ra, 0x20($sp)
            a.WriteU32(c.SP + 24u, c.S0); // sw $s0, 0x18($sp)
            c.S0 = a.ReadU32(c.A0 + 144u); // lw $s0, 0x90($a0)
            c.V0 = a.ReadU16(c.S0 + 0u); // lhu $v0, 0x0($s0)
            c.V1 = (uint)(short)a.ReadU16(c.S0 + 2u); // lh $v1, 0x2($s0)
            c.V0 -= 20u; // addiu $v0, $v0, -0x14
            a.WriteU16(c.S0, (ushort)(c.V0)); // sh $v0, 0x0($s0)
            c.V0 <<= 16; // sll $v0, $v0, 16
            c.V0 = (uint)((int)c.V0 >> 16); // sra $v0, $v0, 16
            // This is a signed 16-bit comparison, so a limit of -1024 (0xFC00) works when byte 7
            // is 0.
            c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0); // slt $v1, $v1, $v0
            c.V0 = a.ReadU16(c.S0 + 2u); // lhu $v0, 0x2($s0)
            if (c.V1 == 0)
            {
                a.WriteU16(c.S0 + 0u, (ushort)(c.V0)); // sh $v0, 0x0($s0)
                c.V1 = a.ReadU32(c.A0 + 12u); // lw $v1, 0xC($a0)
                c.V0 = a.ReadU8(c.V1 + 7u); // lbu $v0, 0x7($v1)
                c.V0 -= 1u; // addiu $v0, $v0, -0x1
                a.WriteU8(c.V1 + 7u, (byte)(c.V0)); // sb $v0, 0x7($v1)
                c.V0 = a.ReadU32(c.S1 + 164u); // lw $v0, 0xA4($s1)
                c.V1 = a.ReadU32(c.V0 + 12u); // lw $v1, 0xC($v0)
                c.A0 = 1u; // addiu $a0, $zero, 0x1
                c.V0 = a.ReadU8(c.V1 + 7u); // lbu $v0, 0x7($v1)
                c.A1 = c.A0; // move $a1, $a0
                // Masking after the decrement keeps byte 7 in 0..3, so 0 wraps to 3.
                c.V0 &= 3u; // andi $v0, $v0, 0x3
                a.WriteU8(c.V1 + 7u, (byte)(c.V0)); // sb $v0, 0x7($v1)
                c.RA = 2147553456u; // jal 0x80046D74
                MediEvil_game.func_80046D74(c, m);
            }
            c.A1 = a.ReadU32(c.S1 + 164u); // lw $a1, 0xA4($s1)
            c.V0 = a.ReadU32(c.A1 + 12u); // lw $v0, 0xC($a1)
            c.V0 = a.ReadU8(c.V0 + 16u); // lbu $v0, 0x10($v0)
            c.V0 <<= 4; // sll $v0, $v0, 4
            a.WriteU16(c.SP + 16u, (ushort)(c.V0)); // sh $v0, 0x10($sp)
            c.V0 = a.ReadU32(c.A1 + 12u); // lw $v0, 0xC($a1)
            c.V0 = a.ReadU8(c.V0 + 17u); // lbu $v0, 0x11($v0)
            // The Y component uses the current halfword at +0 in place of the fixed byte 7 times
            // 1024 that func_80010E6C uses.
            c.V1 = a.ReadU16(c.S0 + 0u); // lhu $v1, 0x0($s0)
            c.V0 <<= 4; // sll $v0, $v0, 4
            c.V1 += c.V0; // addu $v1, $v1, $v0
            a.WriteU16(c.SP + 18u, (ushort)(c.V1)); // sh $v1, 0x12($sp)
            c.V0 = a.ReadU32(c.A1 + 12u); // lw $v0, 0xC($a1)
            c.A0 = c.SP + 16u; // addiu $a0, $sp, 0x10
            c.V0 = a.ReadU8(c.V0 + 18u); // lbu $v0, 0x12($v0)
            c.A1 = c.A1 + 16u; // addiu $a1, $a1, 0x10
            c.V0 <<= 4; // sll $v0, $v0, 4
            a.WriteU16(c.SP + 20u, (ushort)(c.V0)); // sh $v0, 0x14($sp)
            c.RA = 2147553544u; // jal 0x800A7A3C
            MediEvil_game.func_800A7A3C(c, m);
            c.RA = a.ReadU32(c.SP + 32u); // lw $ra, 0x20($sp)
            c.S1 = a.ReadU32(c.SP + 28u); // lw $s1, 0x1C($sp)
            c.S0 = a.ReadU32(c.SP + 24u); // lw $s0, 0x18($sp)
            c.V0 = 0u; // move $v0, $zero
            c.SP += 40u; // addiu $sp, $sp, 0x28
            return;
        }

        /// <summary>
        /// Calls func_80046D74(2, 1) only when the halfword behind the pointer at 0x800EDB28 is 1
        /// and the state byte is 1. func_80047210 is called in every case.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011120(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP -= 24u; // addiu $sp, $sp, -0x18
            c.V0 = 528482304u; // lui $v0, 0x1F80
            c.V1 = 2148466688u; // lui $v1, 0x800F
            c.A1 = a.ReadU32(c.V1 - 9432u); // lw $a1, -0x24D8($v1)
            c.V1 = 1u; // addiu $v1, $zero, 0x1
            a.WriteU32(c.SP + 16u, c.RA); // sw $ra, 0x10($sp)
            c.A0 = a.ReadU16(c.A1 + 0u); // lhu $a0, 0x0($a1)
            c.V0 = a.ReadU32(c.V0 + 164u); // lw $v0, 0xA4($v0)
            if (c.A0 == c.V1)
            {
                c.V0 = (uint)(sbyte)a.ReadU8(c.V0 + 92u); // lb $v0, 0x5C($v0)
                if (c.V0 != c.A0)
                {
                    c.V0 = 2148466688u; // lui $v0, 0x800F
                }
                else
                {
                    c.V0 = 2148466688u; // lui $v0, 0x800F
                    // The second pointer is read from 0x800EDB3C.
                    c.A2 = a.ReadU32(c.V0 - 9412u); // lw $a2, -0x24C4($v0)
                    c.V1 = 2148401152u; // lui $v1, 0x800E
                    c.A0 = a.ReadU32(c.A2 + 12u); // lw $a0, 0xC($a2)
                    c.V1 = c.V1 - 3324u; // addiu $v1, $v1, -0xCFC
                    // Its word at +0xC indexes 48-byte entries starting at 0x800DF304. For
                    // example, index 2 gives 0x800DF364.
                    c.V0 = c.A0 << 1; // sll $v0, $a0, 1
                    c.V0 += c.A0; // addu $v0, $v0, $a0
                    c.V0 = c.V0 << 4; // sll $v0, $v0, 4
                    c.V0 += c.V1; // addu $v0, $v0, $v1
                    c.V0 = a.ReadU32(c.V0); // lw $v0, 0x0($v0)
                    c.V0 &= 1u; // andi $v0, $v0, 0x1
                    // When bit 0 is set, the call happens unless the halfword at +4 of the +0xC
                    // block of the first pointer's +4 target equals 13.
                    if (c.V0 != 0)
                    {
                        c.V0 = a.ReadU32(c.A1 + 4u); // lw $v0, 0x4($a1)
                        c.V0 = a.ReadU32(c.V0 + 12u); // lw $v0, 0xC($v0)
                        c.V1 = a.ReadU16(c.V0 + 4u); // lhu $v1, 0x4($v0)
                        c.V0 = 13u; // addiu $v0, $zero, 0xD
                        if (c.V1 != c.V0)
                        {
                            c.A0 = 2u; // addiu $a0, $zero, 0x2
                            goto loc_80011184;
                        }
                        c.A0 = 2u; // addiu $a0, $zero, 0x2
                    }
                    // Otherwise, or when that halfword is 13, the call happens only if the first
                    // pointer's +4 word equals the second pointer's +0x530 word.
                    c.V1 = a.ReadU32(c.A1 + 4u); // lw $v1, 0x4($a1)
                    c.V0 = a.ReadU32(c.A2 + 1328u); // lw $v0, 0x530($a2)
                    if (c.V1 != c.V0)
                    {
                        c.A0 = 2u; // addiu $a0, $zero, 0x2
                        goto loc_8001119C;
                    }
                    c.A0 = 2u; // addiu $a0, $zero, 0x2
                loc_80011184:
                    c.A1 = 1u; // addiu $a1, $zero, 0x1
                    c.RA = 2147553736u; // jal 0x80046D74
                    MediEvil_game.func_80046D74(c, m);
                }
            }
        loc_8001119C:
            c.RA = 2147553744u; // jal 0x80047210
            MediEvil_game.func_80047210(c, m);
            c.RA = a.ReadU32(c.SP + 16u); // lw $ra, 0x10($sp)
            c.SP += 24u; // addiu $sp, $sp, 0x18
            return;
        }

        /// <summary>
        /// Byte 6 of the +0xC block picks the path. 0 runs the full setup into the +0x90 block, 1
        /// calls func_80046D74 with 7 and fills +0x44/+0x48, and any other value returns after the
        /// common first steps.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800111E0(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP -= 40u; // addiu $sp, $sp, -0x28
            a.WriteU32(c.SP + 28u, c.S1); // sw $s1, 0x1C($sp)
            c.S1 = 528482304u; // lui $s1, 0x1F80
            c.V0 = a.ReadU32(c.S1 + 164u); // lw $v0, 0xA4($s1)
            a.WriteU32(c.SP + 36u, c.RA); // sw $ra, 0x24($sp)
            a.WriteU32(c.SP + 32u, c.S2); // sw $s2, 0x20($sp)
            a.WriteU32(c.SP + 24u, c.S0); // sw $s0, 0x18($sp)
            c.S0 = a.ReadU32(c.V0 + 144u); // lw $s0, 0x90($v0)
            c.V1 = a.ReadU32(c.V0 + 12u); // lw $v1, 0xC($v0)
            c.S2 = a.ReadU32(c.V0 + 8u); // lw $s2, 0x8($v0)
            c.V1 += 48u; // addiu $v1, $v1, 0x30
            // The pointer to +0x30 of the +0xC block is stored at +0x4C so that path 1 can read
            // its two halfwords.
            a.WriteU32(c.S0 + 76u, c.V1); // sw $v1, 0x4C($s0)
            c.RA = 2147553812u; // jal 0x80047FC8
            MediEvil_game.func_80047FC8(c, m);
            c.A0 = a.ReadU32(c.S1 + 164u); // lw $a0, 0xA4($s1)
            c.V1 = a.ReadU32(c.A0 + 116u); // lw $v1, 0x74($a0)
            c.V0 = a.ReadU16(c.V1 + 36u); // lhu $v0, 0x24($v1)
            c.V0 |= 64u; // ori $v0, $v0, 0x40
            a.WriteU16(c.V1 + 36u, (ushort)(c.V0)); // sh $v0, 0x24($v1)
            c.V0 = a.ReadU32(c.A0 + 12u); // lw $v0, 0xC($a0)
            c.V1 = a.ReadU8(c.V0 + 6u); // lbu $v1, 0x6($v0)
            if (c.V1 == 0)
            {
                c.V0 = 1u; // addiu $v0, $zero, 0x1
            }
            else
            {
                c.V0 = 1u; // addiu $v0, $zero, 0x1
                if (c.V1 == c.V0)
                {
                    c.A0 = 7u; // addiu $a0, $zero, 0x7
                    goto loc_80011318;
                }
                c.A0 = 7u; // addiu $a0, $zero, 0x7
                goto loc_800113B8;
            }
            c.A0 = 1u; // addiu $a0, $zero, 0x1
            c.A1 = c.A0; // move $a1, $a0
            c.RA = 2147553896u; // jal 0x80046D74
            MediEvil_game.func_80046D74(c, m);
            c.RA = 2147553904u; // jal 0x8004BABC
            MediEvil_game.func_8004BABC(c, m);
            c.A3 = 0u; // move $a3, $zero
            c.V0 = 2148466688u; // lui $v0, 0x800F
            c.V1 = a.ReadU32(c.S1 + 164u); // lw $v1, 0xA4($s1)
            c.V0 = a.ReadU32(c.V0 - 9412u); // lw $v0, -0x24C4($v0)
            c.A0 = c.V1 + 36u; // addiu $a0, $v1, 0x24
            c.A1 = a.ReadU32(c.V0 + 1328u); // lw $a1, 0x530($v0)
            c.A2 = a.ReadU32(c.V1 + 128u); // lw $a2, 0x80($v1)
            c.A1 = c.A1 + 36u; // addiu $a1, $a1, 0x24
            c.A2 = c.A2 + 64u; // addiu $a2, $a2, 0x40
            c.RA = 2147553944u; // jal 0x8003B088
            MediEvil_game.func_8003B088(c, m);
            c.A1 = a.ReadU32(c.S1 + 164u); // lw $a1, 0xA4($s1)
            c.A0 = a.ReadU32(c.A1 + 128u); // lw $a0, 0x80($a1)
            c.V0 = a.ReadU32(c.A0 + 0u); // lw $v0, 0x0($a0)
            // Sets bit 0x20000 in the first word of the +0x80 block.
            c.V1 = 131072u; // lui $v1, 0x0002
            c.V0 |= c.V1; // or $v0, $v0, $v1
            a.WriteU32(c.A0, c.V0); // sw $v0, 0x0($a0)
            // Copies the low halves of the record's words at +0x24, +0x28 and +0x2C into a
            // halfword vector for func_800342B0.
            c.V0 = a.ReadU16(c.A1 + 36u); // lhu $v0, 0x24($a1)
            a.WriteU16(c.SP + 16u, (ushort)(c.V0)); // sh $v0, 0x10($sp)
            c.V0 = a.ReadU16(c.A1 + 40u); // lhu $v0, 0x28($a1)
            c.A0 = c.SP + 16u; // addiu $a0, $sp, 0x10
            a.WriteU16(c.SP + 18u, (ushort)(c.V0)); // sh $v0, 0x12($sp)
            c.V0 = a.ReadU16(c.A1 + 44u); // lhu $v0, 0x2C($a1)
            c.A1 = 0u; // move $a1, $zero
            a.WriteU16(c.SP + 20u, (ushort)(c.V0)); // sh $v0, 0x14($sp)
            c.RA = 2147554016u; // jal 0x800342B0
            MediEvil_game.func_800342B0(c, m);
            // The 16-bit result n selects entry n−1 of the pointer table at 0x800EE348, so n is
            // expected to be at least 1. For example, 3 reads 0x800EE350.
            c.V0 &= 65535u; // andi $v0, $v0, 0xFFFF
            c.T0 = a.ReadU32(c.S1 + 164u); // lw $t0, 0xA4($s1)
            c.V0 -= 1u; // addiu $v0, $v0, -0x1
            c.V1 = a.ReadU32(c.T0 + 36u); // lw $v1, 0x24($t0)
            c.V0 <<= 2; // sll $v0, $v0, 2
            a.WriteU32(c.S0 + 12u, c.V1); // sw $v1, 0xC($s0)
            c.V1 = 2148466688u; // lui $v1, 0x800F
            c.V1 = c.V1 - 7352u; // addiu $v1, $v1, -0x1CB8
            c.V0 += c.V1; // addu $v0, $v0, $v1
            c.V0 = a.ReadU32(c.V0); // lw $v0, 0x0($v0)
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 16u); // lh $v0, 0x10($v0)
            a.WriteU32(c.S0 + 16u, c.V0); // sw $v0, 0x10($s0)
            c.V0 = a.ReadU32(c.T0 + 44u); // lw $v0, 0x2C($t0)
            c.A1 = a.ReadU32(c.S0 + 16u); // lw $a1, 0x10($s0)
            c.A3 = 1u; // addiu $a3, $zero, 0x1
            a.WriteU32(c.S0 + 20u, c.V0); // sw $v0, 0x14($s0)
            c.A0 = a.ReadU32(c.T0 + 36u); // lw $a0, 0x24($t0)
            // The record's +0x28 word becomes the table entry's signed halfword at +0x10 plus
            // twice the signed halfword at +0x58 of the +8 block. For example, 100 and 30 give
            // 160. The same sum is passed to func_800485EC.
            c.V0 = (uint)(short)a.ReadU16(c.S2 + 88u); // lh $v0, 0x58($s2)
            c.A2 = a.ReadU32(c.T0 + 44u); // lw $a2, 0x2C($t0)
            c.V0 <<= (int)(c.A3 & 0x1F); // sllv $v0, $v0, $a3
            c.A1 += c.V0; // addu $a1, $a1, $v0
            a.WriteU32(c.T0 + 40u, c.A1); // sw $a1, 0x28($t0)
            c.RA = 2147554116u; // jal 0x800485EC
            MediEvil_game.func_800485EC(c, m);
            c.A0 = 2147549184u; // lui $a0, 0x8001
            c.A0 += 17860u; // addiu $a0, $a0, 0x45C4
            c.A1 = 2148466688u; // lui $a1, 0x800F
            c.A1 += 14756u; // addiu $a1, $a1, 0x39A4
            c.A2 = 128u; // addiu $a2, $zero, 0x80
            c.A3 = 0u; // move $a3, $zero
            c.RA = 2147554144u; // jal 0x800A48D0
            MediEvil_game.func_800A48D0(c, m);
            c.A0 = c.V0; // move $a0, $v0
            c.V0 = 2148466688u; // lui $v0, 0x800F
            c.A1 = a.ReadU32(c.V0 - 9292u); // lw $a1, -0x244C($v0)
            c.A2 = 0u; // move $a2, $zero
            // The handle returned by func_800A48D0 is kept at +4 of the +0x90 block and passed on
            // with the word at 0x800EDBB4.
            a.WriteU32(c.S0 + 4u, c.A0); // sw $a0, 0x4($s0)
            c.RA = 2147554168u; // jal 0x8009F530
            MediEvil_game.func_8009F530(c, m);
            c.V0 = 2148466688u; // lui $v0, 0x800F
            c.V1 = a.ReadU32(c.V0 - 4564u); // lw $v1, -0x11D4($v0)
            c.V0 = 1u; // addiu $v0, $zero, 0x1
            // The global word at 0x800EEE2C being 1 stores 1 at +2 of the +0x90 block, and 2
            // stores 199. Any other value leaves +2 unchanged.
            if (c.V1 == c.V0)
            {
                c.V0 = 2u; // addiu $v0, $zero, 0x2
            }
            else
            {
                c.V0 = 2u; // addiu $v0, $zero, 0x2
                if (c.V1 == c.V0)
                {
                    c.V0 = 199u; // addiu $v0, $zero, 0xC7
                    goto loc_800112F4;
                }
                c.V0 = 199u; // addiu $v0, $zero, 0xC7
                goto loc_800113B8;
            }
            a.WriteU16(c.S0 + 2u, (ushort)(c.V1)); // sh $v1, 0x2($s0)
            goto loc_800113B8;
        loc_800112F4:
            a.WriteU16(c.S0 + 2u, (ushort)(c.V0)); // sh $v0, 0x2($s0)
            goto loc_800113B8;
        loc_80011318:
            c.A1 = 1u; // addiu $a1, $zero, 0x1
            c.RA = 2147554228u; // jal 0x80046D74
            MediEvil_game.func_80046D74(c, m);
            // Each func_8005BBE0 call gets one halfword from the +0x4C pointer set at entry. The
            // results go to +0x44 and +0x48.
            c.V0 = a.ReadU32(c.S0 + 76u); // lw $v0, 0x4C($s0)
            c.A0 = a.ReadU16(c.V0 + 0u); // lhu $a0, 0x0($v0)
            c.RA = 2147554248u; // jal 0x8005BBE0
            MediEvil_game.func_8005BBE0(c, m);
            c.V1 = a.ReadU32(c.S0 + 76u); // lw $v1, 0x4C($s0)
            a.WriteU32(c.S0 + 68u, c.V0); // sw $v0, 0x44($s0)
            c.A0 = a.ReadU16(c.V1 + 2u); // lhu $a0, 0x2($v1)
            c.RA = 2147554268u; // jal 0x8005BBE0
            MediEvil_game.func_8005BBE0(c, m);
            c.V1 = a.ReadU32(c.S1 + 164u); // lw $v1, 0xA4($s1)
            a.WriteU32(c.S0 + 72u, c.V0); // sw $v0, 0x48($s0)
            // Sets bit 0x40 in the record's word at +0x4C.
            c.V0 = a.ReadU32(c.V1 + 76u); // lw $v0, 0x4C($v1)
            c.V0 |= 64u; // ori $v0, $v0, 0x40
            a.WriteU32(c.V1 + 76u, c.V0); // sw $v0, 0x4C($v1)
        loc_800113B8:
            c.RA = a.ReadU32(c.SP + 36u); // lw $ra, 0x24($sp)
            c.S2 = a.ReadU32(c.SP + 32u); // lw $s2, 0x20($sp)
            c.S1 = a.ReadU32(c.SP + 28u); // lw $s1, 0x1C($sp)
            c.S0 = a.ReadU32(c.SP + 24u); // lw $s0, 0x18($sp)
            c.SP += 40u; // addiu $sp, $sp, 0x28
            return;
        }
    }
}
