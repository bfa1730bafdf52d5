using ZalriVel.Runtime;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_ee
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010000(CpuContext c, IMemory m) {
            Dispatcher.Call(c, m, 0x00000000u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010160_ee(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
    
            c.At = (uint)(sbyte)a.ReadU8(0xFFFFA1D8u);
            c.At = (uint)(sbyte)a.ReadU8(0xFFFFA234u);
            c.At = (uint)(sbyte)a.ReadU8(0xFFFFA234u);
            c.At = (uint)(sbyte)a.ReadU8(0xFFFFA234u);
            c.At = (uint)(sbyte)a.ReadU8(0xFFFFA234u);
            c.At = (uint)(sbyte)a.ReadU8(0xFFFFA234u);
            c.At = (uint)(sbyte)a.ReadU8(0xFFFFA234u);
            c.At = (uint)(sbyte)a.ReadU8(0xFFFFA234u);
            c.At = (uint)(sbyte)a.ReadU8(0xFFFFA234u);
            c.At = (uint)(sbyte)a.ReadU8(0xFFFFA234u);
            c.At = (uint)(sbyte)a.ReadU8(0xFFFFA1BCu);
            c.At = (uint)(sbyte)a.ReadU8(0xFFFFA128u);
            c.At = (uint)(sbyte)a.ReadU8(0xFFFFA160u);
            c.At = (uint)(sbyte)a.ReadU8(0xFFFFA108u);
            c.At = (uint)(sbyte)a.ReadU8(0xFFFFA108u);
            Dispatcher.Call(c, m, 0x800101A0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010180_ee(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
    
            c.At = (uint)(sbyte)a.ReadU8(0xFFFFA234u);
            c.At = (uint)(sbyte)a.ReadU8(0xFFFFA234u);
            c.At = (uint)(sbyte)a.ReadU8(0xFFFFA1BCu);
            c.At = (uint)(sbyte)a.ReadU8(0xFFFFA128u);
            c.At = (uint)(sbyte)a.ReadU8(0xFFFFA160u);
            c.At = (uint)(sbyte)a.ReadU8(0xFFFFA108u);
            c.At = (uint)(sbyte)a.ReadU8(0xFFFFA108u);
            Dispatcher.Call(c, m, 0x800101A0u);
        }

        /// <summary>
        /// Sets up this level's objects and flags. The frame is 0x38 bytes, with RA and S0–S3 saved
        /// at SP+0x20..+0x30 and restored before return. func_800101D8_ee depends on exactly this
        /// layout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800101A0_ee(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
    
            c.SP = c.SP - 0x38u; // addiu $sp, $sp, -0x38
            c.A0 = 0x80020000u; // lui $a0, 0x8002
            c.V0 = 0x800F0000u; // lui $v0, 0x800F
            a.WriteU32(c.SP + 0x2Cu, c.S3); // sw $s3, 0x002C($sp)
            // S3 = 0x800F0000 - 0x16D4 = 0x800EE92C. It stays live to the end for the write to
            // byte +0x1D.
            c.S3 = c.V0 - 0x16D4u; // addiu $s3, $v0, -0x16D4
            a.WriteU32(c.SP + 0x30u, c.RA); // sw $ra, 0x0030($sp)
            a.WriteU32(c.SP + 0x28u, c.S2); // sw $s2, 0x0028($sp)
            a.WriteU32(c.SP + 0x24u, c.S1); // sw $s1, 0x0024($sp)
            a.WriteU32(c.SP + 0x20u, c.S0); // sw $s0, 0x0020($sp)
            // S0 must hold the pointer loaded from S3+0x4C before the block below, which stores
            // the new result of func_800A403C through it.
            c.S0 = a.ReadU32(c.S3 + 0x4Cu); // lw $s0, 0x004C($s3)
            // A0 = 0x80020000 - 0x2978 = 0x8001D688.
            c.A0 = c.A0 - 0x2978u; // addiu $a0, $a0, -0x2978
            // RA is set to the address after the call, so anything that saves or reads RA sees the
            // return point.
            c.RA = 0x800101D0u;
            func_80015B44(c, m);
            c.A0 = 0x4Cu; // addiu $a0, $zero, 0x004C
            c.A1 = 0x0u; // add $a1, $zero, $zero
            c.S2 = 0x1u; // addiu $s2, $zero, 0x0001
            c.V0 = 0x3u; // addiu $v0, $zero, 0x0003
            // S1 holds -1 (0xFFFFFFFF). It fills the word at SP+0x14 and is also the value that
            // func_8005E1DC's result is compared against.
            c.S1 = 4294967295; // addiu $s1, $zero, -0x0001
            // These stores build the record at SP+0x10 that is passed to func_800534A4: bytes 1,
            // 3, 0, 0, then the word -1 at +0x14, then bytes 0x40, 0x60, 0 at +0x18..+0x1A. S2 (1)
            // is reused later for the +0x1D flag.
            a.WriteU8(c.SP + 0x11u, (byte)c.V0); // sb $v0, 0x0011($sp)
            c.V0 = 0x40u; // ori $v0, $zero, 0x0040
            a.WriteU8(c.SP + 0x18u, (byte)c.V0); // sb $v0, 0x0018($sp)
            c.V0 = 0x60u; // ori $v0, $zero, 0x0060
            a.WriteU8(c.SP + 0x10u, (byte)c.S2); // sb $s2, 0x0010($sp)
            a.WriteU8(c.SP + 0x12u, (byte)0x0u); // sb $zero, 0x0012($sp)
            a.WriteU8(c.SP + 0x13u, (byte)0x0u); // sb $zero, 0x0013($sp)
            a.WriteU32(c.SP + 0x14u, c.S1); // sw $s1, 0x0014($sp)
            a.WriteU8(c.SP + 0x19u, (byte)c.V0); // sb $v0, 0x0019($sp)
            a.WriteU8(c.SP + 0x1au, (byte)0x0u); // sb $zero, 0x001A($sp)
            c.RA = 0x80010210u;
            MediEvil_game.func_800A403C(c, m);
            c.A0 = c.SP + 0x10u; // addiu $a0, $sp, 0x0010
            c.A2 = 0x800F0000u; // lui $a2, 0x800F
            // The pointer is stored before its first halfword is cleared, then reloaded into A1.
            // This way func_800534A4 receives the same pointer that *S0 now holds.
            a.WriteU32(c.S0, c.V0); // sw $v0, 0x0000($s0)
            a.WriteU16(c.V0, (ushort)0x0u); // sh $zero, 0x0000($v0)
            c.A1 = a.ReadU32(c.S0); // lw $a1, 0x0000($s0)
            // A2 = 0x800F0000 + 0x39A4 = 0x800F39A4.
            c.A2 = c.A2 + 0x39A4u; // addiu $a2, $a2, 0x39A4
            c.RA = 0x8001022Cu;
            MediEvil_game.func_800534A4(c, m);
            c.A0 = 0xAF76u; // ori $a0, $zero, 0xAF76
            c.RA = 0x80010234u;
            MediEvil_game.func_8005BB9C(c, m);
            c.V1 = a.ReadU16(c.V0 + 0x0020u); // lhu $v1, 0x0020($v0)
            c.A0 = 0xAF2Cu; // ori $a0, $zero, 0xAF2C
            // The mask 0xFBFF clears only bit 0x400 of the 16-bit field at +0x20 of the object
            // returned for 0xAF76.
            c.V1 = c.V1 & 0xFBFFu; // andi $v1, $v1, 0xFBFF
            a.WriteU16(c.V0 + 0x0020u, (ushort)c.V1); // sh $v1, 0x0020($v0)
            // These zeroing stores still use S0 as the pointer from S3+0x4C. They must stay before
            // S0 is overwritten by func_800713CC's result.
            a.WriteU32(c.S0 + 0x000Cu, 0x0u); // sw $zero, 0x000C($s0)
            a.WriteU32(c.S0 + 0x0014u, 0x0u); // sw $zero, 0x0014($s0)
            c.RA = 0x80010250u;
            MediEvil_game.func_800713CC(c, m);
            c.S0 = c.V0; // addu $s0, $v0, $zero
            // A zero result skips setting bit 0x200 on 0xAF2C and 0xAF2D and skips the
            // func_8004E730 call. S0 keeps that result for the test after func_8005E1DC.
            if (c.S0 != 0) {
                c.A0 = 0xAF2Cu; // ori $a0, $zero, 0xAF2C
                c.RA = 0x80010264u;
                MediEvil_game.func_8005BBE0(c, m);
                c.V1 = c.V0; // addu $v1, $v0, $zero
                c.V0 = a.ReadU32(c.V1 + 0x0028u); // lw $v0, 0x0028($v1)
                c.A0 = 0xAF2Du; // ori $a0, $zero, 0xAF2D
                c.V0 = c.V0 | 0x200u; // ori $v0, $v0, 0x0200
                a.WriteU32(c.V1 + 0x0028u, c.V0); // sw $v0, 0x0028($v1)
                c.RA = 0x8001027Cu;
                MediEvil_game.func_8005BBE0(c, m);
                c.V1 = c.V0; // addu $v1, $v0, $zero
                c.A0 = 0xB267u; // ori $a0, $zero, 0xB267
                c.A1 = 0xC000u; // ori $a1, $zero, 0xC000
                c.V0 = a.ReadU32(c.V1 + 0x0028u); // lw $v0, 0x0028($v1)
                c.A2 = 0x0u; // add $a2, $zero, $zero
                c.V0 = c.V0 | 0x200u; // ori $v0, $v0, 0x0200
                a.WriteU32(c.V1 + 0x0028u, c.V0); // sw $v0, 0x0028($v1)
                c.RA = 0x8001029Cu;
                MediEvil_game.func_8004E730(c, m);
            }
            c.A0 = 0x1Au; // addiu $a0, $zero, 0x001A
            c.RA = 0x800102A4u;
            MediEvil_game.func_8005E1DC(c, m);
            // Bit 0 of the word at +0x28 of 0xB56F is set when func_8005E1DC returns anything
            // other than -1, or when func_800713CC returned nonzero. Only when both fail is byte
            // S3+0x1D (0x800EE949) set to 1 instead.
            if (c.V0 != c.S1 || c.S0 != 0) {
                c.A0 = 0xB56Fu; // ori $a0, $zero, 0xB56F
                c.RA = 0x800102C4u;
                MediEvil_game.func_8005BBE0(c, m);
                c.V1 = c.V0; // addu $v1, $v0, $zero
                c.V0 = a.ReadU32(c.V1 + 0x0028u); // lw $v0, 0x0028($v1)
                c.V0 = c.V0 | 0x1u; // ori $v0, $v0, 0x0001
                a.WriteU32(c.V1 + 0x0028u, c.V0); // sw $v0, 0x0028($v1)
            } else {
                a.WriteU8(c.S3 + 0x001Du, (byte)c.S2); // sb $s2, 0x001D($s3)
            }
            c.V0 = 0x800F0000u; // lui $v0, 0x800F
            c.A0 = 0x800F0000u; // lui $a0, 0x800F
            // The base word at 0x800EDB3C is added to the offset word at 0x800EEE2C. Bit 0x8 of
            // the byte at sum+0x34 is set on every path.
            c.V1 = a.ReadU32(c.V0 - 0x24C4u); // lw $v1, -0x24C4($v0)
            c.V0 = a.ReadU32(c.A0 - 0x11D4u); // lw $v0, -0x11D4($a0)
            c.V1 = c.V1 + c.V0; // addu $v1, $v1, $v0
            c.V0 = a.ReadU8(c.V1 + 0x0034u); // lbu $v0, 0x0034($v1)
            c.V0 = c.V0 | 0x8u; // ori $v0, $v0, 0x0008
            a.WriteU8(c.V1 + 0x0034u, (byte)c.V0); // sb $v0, 0x0034($v1)
            c.RA = a.ReadU32(c.SP + 0x30u); // lw $ra, 0x0030($sp)
            c.S3 = a.ReadU32(c.SP + 0x2Cu); // lw $s3, 0x002C($sp)
            c.S2 = a.ReadU32(c.SP + 0x28u); // lw $s2, 0x0028($sp)
            c.S1 = a.ReadU32(c.SP + 0x24u); // lw $s1, 0x0024($sp)
            c.S0 = a.ReadU32(c.SP + 0x20u); // lw $s0, 0x0020($sp)
            c.SP = c.SP + 0x38u; // addiu $sp, $sp, 0x0038
        }

        /// <summary>
        /// Entered partway through the setup above, after func_80015B44 has run. The caller must
        /// already have lowered SP by 0x38, saved RA and S0–S3 at SP+0x20..+0x30, set S3 =
        /// 0x800EE92C and loaded S0 from S3+0x4C. The epilogue here restores those registers and
        /// pops that frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800101D8_ee(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
    
            c.S2 = 0x1u; // addiu $s2, $zero, 0x0001
            c.V0 = 0x3u; // addiu $v0, $zero, 0x0003
            c.S1 = 4294967295; // addiu $s1, $zero, -0x0001
            a.WriteU8(c.SP + 0x11u, (byte)c.V0); // sb $v0, 0x0011($sp)
            c.V0 = 0x40u; // ori $v0, $zero, 0x0040
            a.WriteU8(c.SP + 0x18u, (byte)c.V0); // sb $v0, 0x0018($sp)
            c.V0 = 0x60u; // ori $v0, $zero, 0x0060
            a.WriteU8(c.SP + 0x10u, (byte)c.S2); // sb $s2, 0x0010($sp)
            a.WriteU8(c.SP + 0x12u, (byte)0x0u); // sb $zero, 0x0012($sp)
            a.WriteU8(c.SP + 0x13u, (byte)0x0u); // sb $zero, 0x0013($sp)
            a.WriteU32(c.SP + 0x14u, c.S1); // sw $s1, 0x0014($sp)
            a.WriteU8(c.SP + 0x19u, (byte)c.V0); // sb $v0, 0x0019($sp)
            a.WriteU8(c.SP + 0x1au, (byte)0x0u); // sb $zero, 0x001A($sp)
            c.RA = 0x80010210u;
            MediEvil_game.func_800A403C(c, m);
            c.A0 = c.SP + 0x10u; // addiu $a0, $sp, 0x0010
            c.A2 = 0x800F0000u; // lui $a2, 0x800F
            a.WriteU32(c.S0, c.V0); // sw $v0, 0x0000($s0)
            a.WriteU16(c.V0, (ushort)0x0u); // sh $zero, 0x0000($v0)
            c.A1 = a.ReadU32(c.S0); // lw $a1, 0x0000($s0)
            c.A2 = c.A2 + 0x39A4u; // addiu $a2, $a2, 0x39A4
            c.RA = 0x8001022Cu;
            MediEvil_game.func_800534A4(c, m);
            c.A0 = 0xAF76u; // ori $a0, $zero, 0xAF76
            c.RA = 0x80010234u;
            MediEvil_game.func_8005BB9C(c, m);
            c.V1 = a.ReadU16(c.V0 + 0x0020u); // lhu $v1, 0x0020($v0)
            c.A0 = 0xAF2Cu; // ori $a0, $zero, 0xAF2C
            c.V1 = c.V1 & 0xFBFFu; // andi $v1, $v1, 0xFBFF
            a.WriteU16(c.V0 + 0x0020u, (ushort)c.V1); // sh $v1, 0x0020($v0)
            a.WriteU32(c.S0 + 0x000Cu, 0x0u); // sw $zero, 0x000C($s0)
            a.WriteU32(c.S0 + 0x0014u, 0x0u); // sw $zero, 0x0014($s0)
            c.RA = 0x80010250u;
            MediEvil_game.func_800713CC(c, m);
            c.S0 = c.V0; // addu $s0, $v0, $zero
            if (c.S0 != 0) {
                c.A0 = 0xAF2Cu; // ori $a0, $zero, 0xAF2C
                c.RA = 0x80010264u;
                MediEvil_game.func_8005BBE0(c, m);
                c.V1 = c.V0; // addu $v1, $v0, $zero
                c.V0 = a.ReadU32(c.V1 + 0x0028u); // lw $v0, 0x0028($v1)
                c.A0 = 0xAF2Du; // ori $a0, $zero, 0xAF2D
                c.V0 = c.V0 | 0x200u; // ori $v0, $v0, 0x0200
                a.WriteU32(c.V1 + 0x0028u, c.V0); // sw $v0, 0x0028($v1)
                c.RA = 0x8001027Cu;
                MediEvil_game.func_8005BBE0(c, m);
                c.V1 = c.V0; // addu $v1, $v0, $zero
                c.A0 = 0xB267u; // ori $a0, $zero, 0xB267
                c.A1 = 0xC000u; // ori $a1, $zero, 0xC000
                c.V0 = a.ReadU32(c.V1 + 0x0028u); // lw $v0, 0x0028($v1)
                c.A2 = 0x0u; // add $a2, $zero, $zero
                c.V0 = c.V0 | 0x200u; // ori $v0, $v0, 0x0200
                a.WriteU32(c.V1 + 0x0028u, c.V0); // sw $v0, 0x0028($v1)
                c.RA = 0x8001029Cu;
                MediEvil_game.func_8004E730(c, m);
            }
            c.A0 = 0x1Au; // addiu $a0, $zero, 0x001A
            c.RA = 0x800102A4u;
            MediEvil_game.func_8005E1DC(c, m);
            if (c.V0 != c.S1 || c.S0 != 0) {
                c.A0 = 0xB56Fu; // ori $a0, $zero, 0xB56F
                c.RA = 0x800102C4u;
                MediEvil_game.func_8005BBE0(c, m);
                c.V1 = c.V0; // addu $v1, $v0, $zero
                c.V0 = a.ReadU32(c.V1 + 0x0028u); // lw $v0, 0x0028($v1)
                c.V0 = c.V0 | 0x1u; // ori $v0, $v0, 0x0001
                a.WriteU32(c.V1 + 0x0028u, c.V0); // sw $v0, 0x0028($v1)
            } else {
                a.WriteU8(c.S3 + 0x001Du, (byte)c.S2); // sb $s2, 0x001D($s3)
            }
            c.V0 = 0x800F0000u; // lui $v0, 0x800F
            c.A0 = 0x800F0000u; // lui $a0, 0x800F
            c.V1 = a.ReadU32(c.V0 - 0x24C4u); // lw $v1, -0x24C4($v0)
            c.V0 = a.ReadU32(c.A0 - 0x11D4u); // lw $v0, -0x11D4($a0)
            c.V1 = c.V1 + c.V0; // addu $v1, $v1, $v0
            c.V0 = a.ReadU8(c.V1 + 0x0034u); // lbu $v0, 0x0034($v1)
            c.V0 = c.V0 | 0x8u; // ori $v0, $v0, 0x0008
            a.WriteU8(c.V1 + 0x0034u, (byte)c.V0); // sb $v0, 0x0034($v1)
            c.RA = a.ReadU32(c.SP + 0x30u); // lw $ra, 0x0030($sp)
            c.S3 = a.ReadU32(c.SP + 0x2Cu); // lw $s3, 0x002C($sp)
            c.S2 = a.ReadU32(c.SP + 0x28u); // lw $s2, 0x0028($sp)
            c.S1 = a.ReadU32(c.SP + 0x24u); // lw $s1, 0x0024($sp)
            c.S0 = a.ReadU32(c.SP + 0x20u); // lw $s0, 0x0020($sp)
            c.SP = c.SP + 0x38u; // addiu $sp, $sp, 0x0038
        }

        /// <summary>
        /// Passes the first word of the block pointed to by 0x800EE978 to func_80053A48. The
        /// 0x18-byte frame exists only to preserve RA across that call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001031C(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
    
            c.V0 = 0x800F0000u; // lui $v0, 0x800F
            c.V0 = a.ReadU32(c.V0 - 0x1688u); // lw $v0, -0x1688($v0)
            c.SP = c.SP - 0x18u; // addiu $sp, $sp, -0x0018
            a.WriteU32(c.SP + 0x10u, c.RA); // sw $ra, 0x0010($sp)
            c.A0 = a.ReadU32(c.V0); // lw $a0, 0x0000($v0)
            c.RA = 0x80010338u;
            MediEvil_game.func_80053A48(c, m);
            c.RA = a.ReadU32(c.SP + 0x10u); // lw $ra, 0x0010($sp)
            c.SP = c.SP + 0x18u; // addiu $sp, $sp, 0x0018
        }

        /// <summary>
        /// Calls func_80064148 when every check passes. The word at +0xC of the block pointed to by
        /// 0x800EE978 serves as the latch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010348(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            bool armed = false;
    
            c.V0 = 0x800F0000u; // lui $v0, 0x800F
            c.V0 = a.ReadU32(c.V0 - 0x24C4u); // lw $v0, -0x24C4($v0)
            c.SP = c.SP - 0x18u; // addiu $sp, $sp, -0x0018
            a.WriteU32(c.SP + 0x14u, c.RA); // sw $ra, 0x0014($sp)
            a.WriteU32(c.SP + 0x10u, c.S0); // sw $s0, 0x0010($sp)
            c.V0 = a.ReadU32(c.V0 + 0x0530u); // lw $v0, 0x0530($v0)
            c.V1 = 0x800F0000u; // lui $v1, 0x800F
            c.V0 = a.ReadU32(c.V0 + 0x0024u); // lw $v0, 0x0024($v0)
            c.S0 = a.ReadU32(c.V1 - 0x1688u); // lw $s0, -0x1688($v1)
            // slti is a strict signed test, so -10000 itself does not pass while -10001 does.
            c.V0 = (int)c.V0 < -10000 ? 1u : 0u; // slti $v0, $v0, -0x2710
            if (c.V0 == 0) {
                c.A0 = 0x80020000u; // lui $a0, 0x8002
            } else {
                c.A0 = 0x80020000u; // lui $a0, 0x8002
                // A0 = 0x80020000 - 0x3354 = 0x8001CCAC.
                c.A0 = c.A0 - 0x3354u; // addiu $a0, $a0, -0x3354
                c.A1 = 0x0u; // add $a1, $zero, $zero
                c.RA = 0x80010384u;
                MediEvil_game.func_8005CE3C(c, m);
                // This test is also strict, so a result of exactly 10000 does not pass.
                c.V0 = (int)c.V0 < 10000 ? 1u : 0u; // slti $v0, $v0, 0x2710
                if (c.V0 == 0) {
                    c.V0 = 0x800F0000u; // lui $v0, 0x800F
                } else {
                    c.V0 = 0x800F0000u; // lui $v0, 0x800F
                    c.V0 = a.ReadU32(c.V0 - 0x11DCu); // lw $v0, -0x11DC($v0)
                    // Any set bit 0x200 in the word at 0x800EEE24 blocks the call.
                    c.V0 = c.V0 & 0x200u; // andi $v0, $v0, 0x0200
                    if (c.V0 == 0) {
                        // A latch already at 1 blocks the call and falls through to the clear
                        // below. As a result, while all other checks hold, the call fires on
                        // alternate invocations.
                        c.V0 = a.ReadU32(c.S0 + 0x000Cu); // lw $v0, 0x000C($s0)
                        if (c.V0 != 0) {
                            c.V0 = 0x800F0000u; // lui $v0, 0x800F
                        } else {
                            c.V0 = 0x800F0000u; // lui $v0, 0x800F
                            // A nonzero word at 0x800EDC18 also blocks the call.
                            c.V0 = a.ReadU32(c.V0 - 0x23E8u); // lw $v0, -0x23E8($v0)
                            if (c.V0 != 0) {
                                c.V0 = 0x1u; // addiu $v0, $zero, 0x0001
                            } else {
                                c.V0 = 0x1u; // addiu $v0, $zero, 0x0001
                                a.WriteU32(c.S0 + 0x000Cu, c.V0); // sw $v0, 0x000C($s0)
                                c.A0 = 0x80020000u; // lui $a0, 0x8002
                                // A0 = 0x80020000 - 0x517C = 0x8001AE84.
                                c.A0 = c.A0 - 0x517Cu; // addiu $a0, $a0, -0x517C
                                c.A1 = 0x0u; // add $a1, $zero, $zero
                                c.RA = 0x800103D8u;
                                MediEvil_game.func_80064148(c, m);
                                armed = true;
                            }
                        }
                    }
                }
            }
            // Every path that does not fire resets the latch to 0, including a failure of the
            // first check.
            if (!armed) {
                a.WriteU32(c.S0 + 0x000Cu, 0x0u); // sw $zero, 0x000C($s0)
            }
            c.RA = a.ReadU32(c.SP + 0x14u); // lw $ra, 0x0014($sp)
            c.S0 = a.ReadU32(c.SP + 0x10u); // lw $s0, 0x0010($sp)
            c.SP = c.SP + 0x18u; // addiu $sp, $sp, 0x0018
        }

        /// <summary>
        /// Initialises the block reached through the pointer at 0x1F8000A4 and then its +0x90
        /// pointer (S0). S0 and S1 are callee-saved, so they keep their values across the three
        /// calls below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800103F4_ee(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
    
            c.SP = c.SP - 0x38u; // addiu $sp, $sp, -0x0038
            a.WriteU32(c.SP + 0x2Cu, c.S1); // sw $s1, 0x002C($sp)
            c.S1 = 0x1F800000u; // lui $s1, 0x1F80
            c.V0 = a.ReadU32(c.S1 + 0x00A4u); // lw $v0, 0x00A4($s1)
            a.WriteU32(c.SP + 0x30u, c.RA); // sw $ra, 0x0030($sp)
            a.WriteU32(c.SP + 0x28u, c.S0); // sw $s0, 0x0028($sp)
            c.S0 = a.ReadU32(c.V0 + 0x0090u); // lw $s0, 0x0090($v0)
            c.RA = 0x80010418u;
            MediEvil_game.func_80047FC8(c, m);
            c.RA = 0x80010420u;
            MediEvil_game.func_8004BABC(c, m);
            c.A0 = 0x2u; // addiu $a0, $zero, 0x0002
            c.A1 = 0x1u; // addiu $a1, $zero, 0x0001
            c.RA = 0x8001042Cu;
            MediEvil_game.func_80046D74(c, m);
            // Re-read from scratch memory because V1 does not survive the calls.
            c.V1 = a.ReadU32(c.S1 + 0x00A4u); // lw $v1, 0x00A4($s1)
            // Clearing word +0 resets the flag tested by func_800104AC, so the next call there
            // saves instead of restoring.
            a.WriteU32(c.S0 + 0x0000u, 0x0u); // sw $zero, 0x0000($s0)
            c.V0 = a.ReadU32(c.V1 + 0x000Cu); // lw $v0, 0x000C($v1)
            c.V0 = a.ReadU8(c.V0 + 0x0011u); // lbu $v0, 0x0011($v0)
            // Byte +0x11 of the +0xC record is scaled by 16, so 0x20 gives 0x200. func_80010674
            // derives +0x26 from the same byte.
            c.V0 = c.V0 << 4; // sll $v0, $v0, 4
            a.WriteU16(c.S0 + 0x0024u, (ushort)c.V0); // sh $v0, 0x0024($s0)
            c.V1 = a.ReadU32(c.V1 + 0x0008u); // lw $v1, 0x0008($v1)
            c.V0 = a.ReadU32(c.V1 + 0x0064u); // lw $v0, 0x0064($v1)
            c.A0 = 0x9B0u; // addiu $a0, $zero, 0x09B0
            // Stack slots SP+0x10..+0x24 carry the fifth to tenth arguments to func_8003C344,
            // since the first 16 bytes are the home area for A0–A3. The halfwords at +0x5E, +0x60
            // and +0x62 are sign-extended to full words.
            a.WriteU32(c.SP + 0x0010u, c.V0); // sw $v0, 0x0010($sp)
            c.V0 = (uint)(short)a.ReadU16(c.V1 + 0x005Eu); // lh $v0, 0x005E($v1)
            c.A1 = 0x20u; // ori $a1, $zero, 0x0020
            a.WriteU32(c.SP + 0x0014u, c.V0); // sw $v0, 0x0014($sp)
            c.V0 = (uint)(short)a.ReadU16(c.V1 + 0x0060u); // lh $v0, 0x0060($v1)
            c.A2 = 0x0u; // add $a2, $zero, $zero
            a.WriteU32(c.SP + 0x0018u, c.V0); // sw $v0, 0x0018($sp)
            c.V0 = (uint)(short)a.ReadU16(c.V1 + 0x0062u); // lh $v0, 0x0062($v1)
            c.A3 = c.A2; // add $a3, $a2, $zero
            a.WriteU32(c.SP + 0x001Cu, c.V0); // sw $v0, 0x001C($sp)
            c.V0 = a.ReadU8(c.V1 + 0x005Au); // lbu $v0, 0x005A($v1)
            // The last argument is S0+0x28, the same address later passed to func_8003C3F4 and
            // func_80048DB8.
            c.S0 = c.S0 + 0x0028u; // addiu $s0, $s0, 0x0028
            a.WriteU32(c.SP + 0x0024u, c.S0); // sw $s0, 0x0024($sp)
            a.WriteU32(c.SP + 0x0020u, c.V0); // sw $v0, 0x0020($sp)
            c.RA = 0x80010498u;
            MediEvil_game.func_8003C344(c, m);
            c.RA = a.ReadU32(c.SP + 0x30u); // lw $ra, 0x0030($sp)
            c.S1 = a.ReadU32(c.SP + 0x2Cu); // lw $s1, 0x002C($sp)
            c.S0 = a.ReadU32(c.SP + 0x28u); // lw $s0, 0x0028($sp)
            c.SP = c.SP + 0x38u; // addiu $sp, $sp, 0x0038
        }

        /// <summary>
        /// Saves or restores the record returned by func_8003B27C(obj, 1, 0). Word +0 of the +0x90
        /// block is the flag: 0 means save, nonzero means restore.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800104AC(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
    
            c.V0 = 0x1F800000u; // lui $v0, 0x1F80
            // A0 keeps this pointer unchanged up to func_8003B27C, where it is the first argument.
            c.A0 = a.ReadU32(c.V0 + 0x00A4u); // lw $a0, 0x00A4($v0)
            c.SP = c.SP - 0x18u; // addiu $sp, $sp, -0x0018
            a.WriteU32(c.SP + 0x14u, c.RA); // sw $ra, 0x0014($sp)
            a.WriteU32(c.SP + 0x10u, c.S0); // sw $s0, 0x0010($sp)
            c.S0 = a.ReadU32(c.A0 + 0x0090u); // lw $s0, 0x0090($a0)
            c.V0 = a.ReadU32(c.S0 + 0x0000u); // lw $v0, 0x0000($s0)
            if (c.V0 == 0) {
                c.A1 = 0x1u; // addiu $a1, $zero, 0x0001
                c.A2 = 0x0u; // add $a2, $zero, $zero
                c.RA = 0x800104E0u;
                MediEvil_game.func_8003B27C(c, m);
                c.A0 = c.V0; // addu $a0, $v0, $zero
                c.V0 = a.ReadU32(c.A0 + 0x0000u); // lw $v0, 0x0000($a0)
                a.WriteU32(c.S0 + 0x0004u, c.V0); // sw $v0, 0x0004($s0)
                c.V0 = a.ReadU32(c.A0 + 0x0004u); // lw $v0, 0x0004($a0)
                a.WriteU32(c.S0 + 0x0008u, c.V0); // sw $v0, 0x0008($s0)
                c.V0 = a.ReadU32(c.A0 + 0x0008u); // lw $v0, 0x0008($a0)
                a.WriteU32(c.S0 + 0x000Cu, c.V0); // sw $v0, 0x000C($s0)
                c.V0 = a.ReadU32(c.A0 + 0x000Cu); // lw $v0, 0x000C($a0)
                a.WriteU32(c.S0 + 0x0010u, c.V0); // sw $v0, 0x0010($s0)
                // Only the halfword at +0x10 is copied, so bytes +0x12..+0x13 of the record are
                // neither saved nor restored. Block offsets are record offsets plus 4, because +0
                // holds the flag.
                c.V0 = a.ReadU16(c.A0 + 0x0010u); // lhu $v0, 0x0010($a0)
                a.WriteU16(c.S0 + 0x0014u, (ushort)c.V0); // sh $v0, 0x0014($s0)
                c.V0 = a.ReadU32(c.A0 + 0x0014u); // lw $v0, 0x0014($a0)
                a.WriteU32(c.S0 + 0x0018u, c.V0); // sw $v0, 0x0018($s0)
                c.V0 = a.ReadU32(c.A0 + 0x0018u); // lw $v0, 0x0018($a0)
                a.WriteU32(c.S0 + 0x001Cu, c.V0); // sw $v0, 0x001C($s0)
                c.V1 = a.ReadU32(c.A0 + 0x001Cu); // lw $v1, 0x001C($a0)
                c.V0 = 0x1u; // addiu $v0, $zero, 0x0001
                // Restoring never clears this flag; among the shown code, only func_800103F4_ee
                // resets it. Until then, repeated calls keep restoring the same saved copy.
                a.WriteU32(c.S0 + 0x0000u, c.V0); // sw $v0, 0x0000($s0)
                a.WriteU32(c.S0 + 0x0020u, c.V1); // sw $v1, 0x0020($s0)
            } else {
                c.A1 = 0x1u; // addiu $a1, $zero, 0x0001
                c.A2 = 0x0u; // add $a2, $zero, $zero
                c.RA = 0x80010554u;
                MediEvil_game.func_8003B27C(c, m);
                c.V1 = a.ReadU32(c.S0 + 0x0004u); // lw $v1, 0x0004($s0)
                c.A0 = c.V0; // addu $a0, $v0, $zero
                a.WriteU32(c.A0 + 0x0000u, c.V1); // sw $v1, 0x0000($a0)
                c.V0 = a.ReadU32(c.S0 + 0x0008u); // lw $v0, 0x0008($s0)
                a.WriteU32(c.A0 + 0x0004u, c.V0); // sw $v0, 0x0004($a0)
                c.V0 = a.ReadU32(c.S0 + 0x000Cu); // lw $v0, 0x000C($s0)
                a.WriteU32(c.A0 + 0x0008u, c.V0); // sw $v0, 0x0008($a0)
                c.V0 = a.ReadU32(c.S0 + 0x0010u); // lw $v0, 0x0010($s0)
                a.WriteU32(c.A0 + 0x000Cu, c.V0); // sw $v0, 0x000C($a0)
                c.V0 = a.ReadU16(c.S0 + 0x0014u); // lhu $v0, 0x0014($s0)
                a.WriteU16(c.A0 + 0x0010u, (ushort)c.V0); // sh $v0, 0x0010($a0)
                c.V0 = a.ReadU32(c.S0 + 0x0018u); // lw $v0, 0x0018($s0)
                a.WriteU32(c.A0 + 0x0014u, c.V0); // sw $v0, 0x0014($a0)
                c.V0 = a.ReadU32(c.S0 + 0x001Cu); // lw $v0, 0x001C($s0)
                a.WriteU32(c.A0 + 0x0018u, c.V0); // sw $v0, 0x0018($a0)
                c.V0 = a.ReadU32(c.S0 + 0x0020u); // lw $v0, 0x0020($s0)
                a.WriteU32(c.A0 + 0x001Cu, c.V0); // sw $v0, 0x001C($a0)
            }
            c.RA = a.ReadU32(c.SP + 0x14u); // lw $ra, 0x0014($sp)
            c.S0 = a.ReadU32(c.SP + 0x10u); // lw $s0, 0x0010($sp)
            c.SP = c.SP + 0x18u; // addiu $sp, $sp, 0x0018
        }

        /// <summary>
        /// Passes the +0x90 block's +0x28 address to func_8003C3F4. This is the same address
        /// func_800103F4_ee handed to func_8003C344.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800105C4(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
    
            c.V0 = 0x1F800000u; // lui $v0, 0x1F80
            c.V0 = a.ReadU32(c.V0 + 0x00A4u); // lw $v0, 0x00A4($v0)
            c.SP = c.SP - 0x18u; // addiu $sp, $sp, -0x0018
            a.WriteU32(c.SP + 0x10u, c.RA); // sw $ra, 0x0010($sp)
            c.A0 = a.ReadU32(c.V0 + 0x0090u); // lw $a0, 0x0090($v0)
            c.A0 = c.A0 + 0x0028u; // addiu $a0, $a0, 0x0028
            c.RA = 0x800105E0u;
            MediEvil_game.func_8003C3F4(c, m);
            c.RA = a.ReadU32(c.SP + 0x10u); // lw $ra, 0x0010($sp)
            c.SP = c.SP + 0x18u; // addiu $sp, $sp, 0x0018
        }

        /// <summary>
        /// Acts on the signed byte at +0x5C of the object at 0x1F8000A4. A value of 2 calls
        /// func_80048548(0xC0, 1). Values 1, 5 and 11 set the halfword at +0x62 to 60, 0 and 45
        /// respectively. Any other value changes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800105F0(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
    
            c.V0 = 0x1F800000u; // lui $v0, 0x1F80
            c.A0 = a.ReadU32(c.V0 + 0x00A4u); // lw $a0, 0x00A4($v0)
            c.SP = c.SP - 0x18u; // addiu $sp, $sp, -0x0018
            a.WriteU32(c.SP + 0x10u, c.RA); // sw $ra, 0x0010($sp)
            // lb sign-extends, so 0xFF reads as -1 and takes the < 3 branch with no effect.
            c.V1 = (uint)(sbyte)a.ReadU8(c.A0 + 0x005Cu); // lb $v1, 0x005C($a0)
            c.V0 = 0x2u; // addiu $v0, $zero, 0x0002
            if (c.V1 == c.V0) {
                c.V0 = (int)c.V1 < 3 ? 1u : 0u; // slti $v0, $v1, 0x0003
                c.A0 = 0xC0u; // addiu $a0, $zero, 0x00C0
                c.A1 = 0x1u; // addiu $a1, $zero, 0x0001
                c.RA = 0x80010650u;
                MediEvil_game.func_80048548(c, m);
            } else {
                c.V0 = (int)c.V1 < 3 ? 1u : 0u; // slti $v0, $v1, 0x0003
                if (c.V0 != 0) {
                    c.V0 = 0x1u; // addiu $v0, $zero, 0x0001
                    if (c.V1 == c.V0) {
                        c.V0 = 0x3Cu; // addiu $v0, $zero, 0x003C
                        // func_80010674 skips its update while this halfword is positive.
                        a.WriteU16(c.A0 + 0x0062u, (ushort)c.V0); // sh $v0, 0x0062($a0)
                    } else {
                        c.V0 = 0x3Cu; // addiu $v0, $zero, 0x003C
                    }
                } else {
                    c.V0 = 0x1u; // addiu $v0, $zero, 0x0001
                    c.V0 = 0x5u; // addiu $v0, $zero, 0x0005
                    if (c.V1 == c.V0) {
                        c.V0 = 0xBu; // addiu $v0, $zero, 0x000B
                        a.WriteU16(c.A0 + 0x0062u, (ushort)0x0u); // sh $zero, 0x0062($a0)
                    } else {
                        c.V0 = 0xBu; // addiu $v0, $zero, 0x000B
                        if (c.V1 == c.V0) {
                            c.V0 = 0x2Du; // addiu $v0, $zero, 0x002D
                            a.WriteU16(c.A0 + 0x0062u, (ushort)c.V0); // sh $v0, 0x0062($a0)
                        } else {
                            c.V0 = 0x2Du; // addiu $v0, $zero, 0x002D
                        }
                    }
                }
            }
            c.RA = a.ReadU32(c.SP + 0x10u); // lw $ra, 0x0010($sp)
            c.SP = c.SP + 0x18u; // addiu $sp, $sp, 0x0018
        }

        /// <summary>
        /// Updates the +0x90 block unless the halfword at +0x62 of the object is positive. V0 is
        /// always 0 on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010674(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
    
            c.SP = c.SP - 0x20u; // addiu $sp, $sp, -0x0020
            a.WriteU32(c.SP + 0x14u, c.S1); // sw $s1, 0x0014($sp)
            c.S1 = 0x1F800000u; // lui $s1, 0x1F80
            c.V1 = a.ReadU32(c.S1 + 0x00A4u); // lw $v1, 0x00A4($s1)
            a.WriteU32(c.SP + 0x18u, c.RA); // sw $ra, 0x0018($sp)
            a.WriteU32(c.SP + 0x10u, c.S0); // sw $s0, 0x0010($sp)
            c.V0 = (uint)(short)a.ReadU16(c.V1 + 0x0062u); // lh $v0, 0x0062($v1)
            c.S0 = a.ReadU32(c.V1 + 0x0090u); // lw $s0, 0x0090($v1)
            // This is a signed test, so 0 and negative values go on to compute a new +0x26.
            if ((int)c.V0 > 0) {
                c.A0 = 0x0u; // add $a0, $zero, $zero
            } else {
                c.A0 = 0x0u; // add $a0, $zero, $zero
                // Byte +6 of the +0xC record chooses the formula. Zero gives a value near the base
                // derived from byte +0x11. Nonzero gives any 12-bit value from func_800A43B8.
                c.V0 = a.ReadU32(c.V1 + 0x000Cu); // lw $v0, 0x000C($v1)
                c.V0 = a.ReadU8(c.V0 + 0x0006u); // lbu $v0, 0x0006($v0)
                if (c.V0 == 0) {
                    c.RA = 0x800106BCu;
                    MediEvil_game.func_800A43B8(c, m);
                    // V1 is reloaded because it does not survive func_800A43B8.
                    c.V1 = a.ReadU32(c.S1 + 0x00A4u); // lw $v1, 0x00A4($s1)
                    c.V1 = a.ReadU32(c.V1 + 0x000Cu); // lw $v1, 0x000C($v1)
                    c.V1 = a.ReadU8(c.V1 + 0x0011u); // lbu $v1, 0x0011($v1)
                    // Eleven bits of the result are offset around the base. For example, with byte
                    // 0x20 (base 0x200) and result 0x123: 0x200 + 0x123 - 0x400 = -0xDD, which
                    // masks to 0xF23. The value therefore lies within -0x400..+0x3FF of the base,
                    // wrapped modulo 0x1000.
                    c.V0 = c.V0 & 0x7FFu; // andi $v0, $v0, 0x07FF
                    c.V1 = c.V1 << 4; // sll $v1, $v1, 4
                    c.V1 = c.V1 + c.V0; // addu $v1, $v1, $v0
                    c.V1 = c.V1 - 0x400u; // addiu $v1, $v1, -0x0400
                    c.V1 = c.V1 & 0xFFFu; // andi $v1, $v1, 0x0FFF
                    a.WriteU16(c.S0 + 0x0026u, (ushort)c.V1); // sh $v1, 0x0026($s0)
                } else {
                    c.RA = 0x800106F4u;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 0xFFFu; // andi $v0, $v0, 0x0FFF
                    a.WriteU16(c.S0 + 0x0026u, (ushort)c.V0); // sh $v0, 0x0026($s0)
                }
                c.A0 = 0x2u; // addiu $a0, $zero, 0x0002
                c.A1 = 0x1u; // addiu $a1, $zero, 0x0001
                c.RA = 0x80010708u;
                MediEvil_game.func_80046D74(c, m);
                c.A0 = 0x0u; // add $a0, $zero, $zero
            }
            c.V0 = 0x1F800000u; // lui $v0, 0x1F80
            // Arguments to func_80048DB8 are A0 = 0, A1 = block+0x28, A2 = obj+0x10 and A3 =
            // obj+0x24. The object pointer is re-read because the calls above do not preserve V1.
            c.A3 = a.ReadU32(c.V0 + 0x00A4u); // lw $a3, 0x00A4($v0)
            c.A1 = c.S0 + 0x0028u; // addiu $a1, $s0, 0x0028
            c.A2 = c.A3 + 0x0010u; // addiu $a2, $a3, 0x0010
            c.A3 = c.A3 + 0x0024u; // addiu $a3, $a3, 0x0024
            c.RA = 0x80010724u;
            MediEvil_game.func_80048DB8(c, m);
            // A nonzero result leads to func_80046D74(5, 1). A zero result only leaves A0 = 5.
            if (c.V0 != 0) {
                c.A0 = 0x5u; // addiu $a0, $zero, 0x0005
                c.A1 = 0x1u; // addiu $a1, $zero, 0x0001
                c.RA = 0x80010734u;
                MediEvil_game.func_80046D74(c, m);
            } else {
                c.A0 = 0x5u; // addiu $a0, $zero, 0x0005
            }
            c.RA = a.ReadU32(c.SP + 0x18u); // lw $ra, 0x0018($sp)
            c.S1 = a.ReadU32(c.SP + 0x14u); // lw $s1, 0x0014($sp)
            c.S0 = a.ReadU32(c.SP + 0x10u); // lw $s0, 0x0010($sp)
            c.V0 = 0x0u; // add $v0, $zero, $zero
            c.SP = c.SP + 0x20u; // addiu $sp, $sp, 0x0020
        }

        /// <summary>
        /// Replaces the +0x90 block's halfword +0x24 with func_8003BC2C(+0x24, +0x26, 0x40). Once
        /// the two halfwords are equal, it calls func_80046D74(1, 1).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001074C(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
    
            c.SP = c.SP - 0x28u; // addiu $sp, $sp, -0x0028
            a.WriteU32(c.SP + 0x1Cu, c.S1); // sw $s1, 0x001C($sp)
            c.S1 = 0x1F800000u; // lui $s1, 0x1F80
            c.V0 = a.ReadU32(c.S1 + 0x00A4u); // lw $v0, 0x00A4($s1)
            a.WriteU32(c.SP + 0x20u, c.RA); // sw $ra, 0x0020($sp)
            a.WriteU32(c.SP + 0x18u, c.S0); // sw $s0, 0x0018($sp)
            c.S0 = a.ReadU32(c.V0 + 0x0090u); // lw $s0, 0x0090($v0)
            c.A0 = (uint)(short)a.ReadU16(c.S0 + 0x0024u); // lh $a0, 0x0024($s0)
            c.A1 = (uint)(short)a.ReadU16(c.S0 + 0x0026u); // lh $a1, 0x0026($s0)
            c.A2 = 0x40u; // ori $a2, $zero, 0x0040
            c.RA = 0x8001077Cu;
            MediEvil_game.func_8003BC2C(c, m);
            a.WriteU16(c.S0 + 0x0024u, (ushort)c.V0); // sh $v0, 0x0024($s0)
            // The shift pair compares the value as the halfword store kept it. A result of
            // 0x00012345 is both stored and compared as 0x2345.
            c.V0 = c.V0 << 16; // sll $v0, $v0, 16
            c.V1 = (uint)(short)a.ReadU16(c.S0 + 0x0026u); // lh $v1, 0x0026($s0)
            c.V0 = (uint)((int)c.V0 >> 16); // sra $v0, $v0, 16
            if (c.V0 != c.V1) {
                c.A0 = 0x1u; // addiu $a0, $zero, 0x0001
            } else {
                c.A0 = 0x1u; // addiu $a0, $zero, 0x0001
                c.A1 = c.A0; // addu $a1, $a0, $zero
                c.RA = 0x8001079Cu;
                MediEvil_game.func_80046D74(c, m);
            }
            c.A1 = a.ReadU32(c.S1 + 0x00A4u); // lw $a1, 0x00A4($s1)
            // Builds a 6-byte record at SP+0x10 holding 0, the new +0x24 value and 0, for
            // func_800A7A3C with A1 = obj+0x10. The word store zeroes +0x10..+0x13 before +0x12 is
            // overwritten.
            c.A0 = c.SP + 0x10u; // addiu $a0, $sp, 0x0010
            a.WriteU32(c.SP + 0x10u, 0x0u); // sw $zero, 0x0010($sp)
            a.WriteU16(c.SP + 0x14u, (ushort)0x0u); // sh $zero, 0x0014($sp)
            c.V0 = a.ReadU16(c.S0 + 0x0024u); // lhu $v0, 0x0024($s0)
            c.A1 = c.A1 + 0x0010u; // addiu $a1, $a1, 0x0010
            a.WriteU16(c.SP + 0x0012u, (ushort)c.V0); // sh $v0, 0x0012($sp)
            c.RA = 0x800107BCu;
            MediEvil_game.func_800A7A3C(c, m);
            c.A0 = 0x0u; // add $a0, $zero, $zero
            c.A3 = a.ReadU32(c.S1 + 0x00A4u); // lw $a3, 0x00A4($s1)
            // This is the same func_80048DB8 check as in func_80010674, again with A0 = 0.
            c.A1 = c.S0 + 0x0028u; // addiu $a1, $s0, 0x0028
            c.A2 = c.A3 + 0x0010u; // addiu $a2, $a3, 0x0010
            c.A3 = c.A3 + 0x0024u; // addiu $a3, $a3, 0x0024
            c.RA = 0x800107D4u;
            MediEvil_game.func_80048DB8(c, m);
            if (c.V0 != 0) {
                c.A0 = 0x5u; // addiu $a0, $zero, 0x0005
                c.A1 = 0x1u; // addiu $a1, $zero, 0x0001
                c.RA = 0x800107E4u;
                MediEvil_game.func_80046D74(c, m);
            } else {
                c.A0 = 0x5u; // addiu $a0, $zero, 0x0005
            }
            c.RA = a.ReadU32(c.SP + 0x20u); // lw $ra, 0x0020($sp)
            c.S1 = a.ReadU32(c.SP + 0x1Cu); // lw $s1, 0x001C($sp)
            c.S0 = a.ReadU32(c.SP + 0x18u); // lw $s0, 0x0018($sp)
            // V0 is 0 on return from both paths.
            c.V0 = 0x0u; // add $v0, $zero, $zero
            c.SP = c.SP + 0x28u; // addiu $sp, $sp, 0x0028
        }
    }
}
