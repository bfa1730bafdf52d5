using System;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Normalises the short vector at A0 (x, y, z at 0, 2, 4) through func_800A4BFC and stores
        /// the low 16 bits of each result at A1. RA is held in A3 instead of a stack frame, so the
        /// caller loses A3. V0 keeps the sum of the SQR results from func_800A4BFC.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A4BCC(CpuContext c, IMemory m)
        {
            // m must be a PSMemory; for any other IMemory this cast throws InvalidCastException.
            var psMemory = (PSMemory)m;
            // lh       $t0, 0x0($a0)
            c.T0 = (uint)(short)psMemory.ReadU16(c.A0 + 0x00000000U);
            
            // lh       $t1, 0x2($a0)
            c.T1 = (uint)(short)psMemory.ReadU16(c.A0 + 0x00000002U);
            
            // lh       $t2, 0x4($a0)
            c.T2 = (uint)(short)psMemory.ReadU16(c.A0 + 0x00000004U);
            
            // or       $a3, $ra, $zero
            c.A3 = c.RA;
            
            // jal      0x800A4BFC
            c.RA = 0x800A4BE4U;
            // A3 carries this function's return address across the call and is restored into RA at
            // the end.
            func_800A4BFC(c, m);

            // sh       $t0, 0x0($a1)
            psMemory.WriteU16(c.A1 + 0x00000000U, (UInt16)c.T0);
            
            // sh       $t1, 0x2($a1)
            psMemory.WriteU16(c.A1 + 0x00000002U, (UInt16)c.T1);
            
            // sh       $t2, 0x4($a1)
            psMemory.WriteU16(c.A1 + 0x00000004U, (UInt16)c.T2);

            // or       $ra, $a3, $zero
            c.RA = c.A3;
        }

        /// <summary>
        /// Enters 12 bytes into func_800A4BCC, just after its three loads, and uses the same return
        /// point 0x800A4BE4. The caller must already have put the signed x, y, z in T0, T1 and T2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A4BD8(CpuContext c, IMemory m)
        {
            // or       $a3, $ra, $zero
            c.A3 = c.RA;
            
            // jal      0x800A4BFC
            c.RA = 0x800A4BE4U;
            func_800A4BFC(c, m);

            // sh       $t0, 0x0($a1)
            ((PSMemory)m).WriteU16(c.A1 + 0x00000000U, (UInt16)c.T0);
            
            // sh       $t1, 0x2($a1)
            ((PSMemory)m).WriteU16(c.A1 + 0x00000002U, (UInt16)c.T1);
            
            // sh       $t2, 0x4($a1)
            ((PSMemory)m).WriteU16(c.A1 + 0x00000004U, (UInt16)c.T2);

            // or       $ra, $a3, $zero
            c.RA = c.A3;
        }

        /// <summary>
        /// Normalises the vector in T0..T2 in place. SQR squares the components, and their sum
        /// picks a halfword table entry. GPF multiplies each component by that entry through IR0,
        /// and the products are shifted right arithmetically by T6. On return V0 holds the sum and
        /// V1 the even leading-zero count. T3-T6 and At are overwritten, but A3 never is. Each
        /// group of reads from 25-27 must come before the next cop2, which replaces them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A4BFC(CpuContext c, IMemory m)
        {
            var psMemory = (PSMemory)m;
            // mtc2     $t0, $9
            Gte.Write(9, c.T0);
            
            // mtc2     $t1, $10
            Gte.Write(10, c.T1);
            
            // mtc2     $t2, $11
            Gte.Write(11, c.T2);
            
            // cop2     0x280030
            Gte.Sqr(0, true);
            
            // mfc2     $t3, $25
            c.T3 = Gte.Read(25);
            
            // mfc2     $t4, $26
            c.T4 = Gte.Read(26);
            
            // mfc2     $t5, $27
            c.T5 = Gte.Read(27);
            
            // addu     $t3, $t3, $t4
            c.T3 = unchecked(c.T3 + c.T4);
            
            // addu     $v0, $t3, $t5
            c.V0 = unchecked(c.T3 + c.T5);
            
            // mtc2     $v0, $30
            Gte.Write(30, c.V0);
            
            // mfc2     $v1, $31
            c.V1 = Gte.Read(31);
            
            // The mask makes the leading-zero count even, so the vector can be shifted by exactly
            // half the bits used to bring the squared sum into range. Example: V0 = 0x1000 has a
            // count of 19, which becomes 18, so T6 = (31 - 18) >> 1 = 6.
            c.At = 0xFFFFFFFEU;
            
            // and      $v1, $v1, $at
            c.V1 = c.V1 & c.At;
            
            // li       $t6, 0x1f
            c.T6 = 0x0000001FU;
            
            // subu     $t6, $t6, $v1
            c.T6 = unchecked(c.T6 - c.V1);
            
            // sra      $t6, $t6, 1
            c.T6 = (uint)((int)c.T6 >> 1);
            
            // addiu    $t3, $v1, -0x18
            c.T3 = unchecked(c.V1 + 0xFFFFFFE8U);
            // Shifting by (count - 24) puts the top set bit of V0 at bit 7 or 6, so T4 lands in
            // 0x40..0xFF. That gives an index of 0..0xBF into a 192-entry halfword table at
            // 0x800E1054. Example: V0 = 0x30000 has a count of 14 and is shifted right by 10 to
            // 0xC0, giving index 0x80 and byte offset 0x100.
            if (((int)c.T3 >= 0)) {
                // sllv     $t4, $v0, $t3
                c.T4 = c.V0 << ((int)c.T3 & 31);
            } else {
                // addiu    $t3, $zero, 0x18
                c.T3 = 0U + 0x00000018U;
                
                // subu     $t3, $t3, $v1
                c.T3 = unchecked(c.T3 - c.V1);
                
                // srav     $t4, $v0, $t3
                c.T4 = (uint)((int)c.V0 >> ((int)c.T3 & 31));
            }
            // addiu    $t4, $t4, -0x40
            c.T4 = unchecked(c.T4 + 0xFFFFFFC0U);
            
            // sll      $t4, $t4, 1
            c.T4 = unchecked(c.T4 << 1);
            
            // lui      $t5, 0x800e
            c.T5 = 0x800E0000U;
            
            // addu     $t5, $t5, $t4
            c.T5 = unchecked(c.T5 + c.T4);
            
            // lh       $t5, 0x1054($t5)
            c.T5 = (uint)(short)psMemory.ReadU16(c.T5 + 0x00001054U);
            
            // mtc2     $t5, $8
            Gte.Write(8, c.T5);
            
            // mtc2     $t0, $9
            Gte.Write(9, c.T0);
            
            // mtc2     $t1, $10
            Gte.Write(10, c.T1);
            
            // mtc2     $t2, $11
            Gte.Write(11, c.T2);
            
            // cop2     0x480012
            Gte.Gpf(0, false);
            
            // mfc2     $t0, $25
            c.T0 = Gte.Read(25);
            
            // mfc2     $t1, $26
            c.T1 = Gte.Read(26);
            
            // mfc2     $t2, $27
            c.T2 = Gte.Read(27);
            
            // srav     $t0, $t0, $t6
            c.T0 = (uint)((int)c.T0 >> ((int)c.T6 & 31));
            
            // srav     $t1, $t1, $t6
            c.T1 = (uint)((int)c.T1 >> ((int)c.T6 & 31));
            
            // srav     $t2, $t2, $t6
            c.T2 = (uint)((int)c.T2 >> ((int)c.T6 & 31));
        }

        /// <summary>
        /// Adds the 8-bit count at byte 3 of A1, plus one, into byte 3 of A0, but only while the
        /// total stays at most 16. On success V0 = 0, and the whole word at A1+0 is zeroed, which
        /// also clears A1's count. Example: 5 and 10 give 16 and succeed; 6 and 10 give 17 and
        /// fail.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A4CBC(CpuContext c, IMemory m)
        {
            var psMemory = (PSMemory)m;
            // lbu      $v0, 0x3($a0)
            c.V0 = psMemory.ReadU8(c.A0 + 0x00000003U);
            
            // lbu      $v1, 0x3($a1)
            c.V1 = psMemory.ReadU8(c.A1 + 0x00000003U);
            
            // addu     $v0, $v0, $v1
            c.V0 = unchecked(c.V0 + c.V1);
            
            // addiu    $v1, $v0, 0x1
            c.V1 = unchecked(c.V0 + 0x00000001U);
            
            // slti     $v0, $v1, 0x11
            c.V0 = ((int)c.V1 < 0x00000011) ? 1U : 0U;
            
            // Both bytes are 0..255, so the signed compare sees only 1..511 and cannot wrap.
            if (c.V0 == 0U) {
                // addiu    $v0, $zero, -0x1
                c.V0 = 0U + 0xFFFFFFFFU;
                // On failure nothing is written and V0 is -1.
                return;
            }
            
            // or       $v0, $zero, $zero
            c.V0 = 0U | 0U;
            
            // sb       $v1, 0x3($a0)
            psMemory.WriteU8(c.A0 + 0x00000003U, (byte)c.V1);
            
            // sw       $zero, 0x0($a1)
            psMemory.WriteU32(c.A1 + 0x00000000U, 0U);
        }

        /// <summary>
        /// Multiplies the matrix at A0 by the matrix at A1 and writes the product over A0; returns
        /// A0 in V0. Each matrix is nine 16-bit entries stored row by row: row 0 at 0x0-0x4, row 1
        /// at 0x6-0xA, row 2 at 0xC-0x10. A0 goes into the GTE rotation registers. Each column of
        /// A1 is packed into VXY0/VZ0 and rotated; for example, column 0 comes from the halfwords
        /// at 0x0, 0x6 and 0xC. Every MVMVA replaces IR1-IR3, so each column's results are read out
        /// before the next cop2. Both matrices are fully read before the first store. The rotation
        /// registers still hold A0's matrix on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A4CFC(CpuContext c, IMemory m)
        {
            var psMemory = (PSMemory)m;
            // lw       $t0, 0x0($a0)
            c.T0 = psMemory.ReadU32(c.A0 + 0x00000000U);
            
            // lw       $t1, 0x4($a0)
            c.T1 = psMemory.ReadU32(c.A0 + 0x00000004U);
            
            // lw       $t2, 0x8($a0)
            c.T2 = psMemory.ReadU32(c.A0 + 0x00000008U);
            
            // lw       $t3, 0xc($a0)
            c.T3 = psMemory.ReadU32(c.A0 + 0x0000000CU);
            
            // lw       $t4, 0x10($a0)
            c.T4 = psMemory.ReadU32(c.A0 + 0x00000010U);
            
            // ctc2     $t0, $0
            Gte.WriteControl(0, c.T0, 0x800A4D10U);
            
            // ctc2     $t1, $1
            Gte.WriteControl(1, c.T1, 0x800A4D14U);
            
            // ctc2     $t2, $2
            Gte.WriteControl(2, c.T2, 0x800A4D18U);
            
            // ctc2     $t3, $3
            Gte.WriteControl(3, c.T3, 0x800A4D1CU);
            
            // ctc2     $t4, $4
            Gte.WriteControl(4, c.T4, 0x800A4D20U);
            
            // lhu      $t0, 0x0($a1)
            c.T0 = psMemory.ReadU16(c.A1 + 0x00000000U);
            
            // lw       $t1, 0x4($a1)
            c.T1 = psMemory.ReadU32(c.A1 + 0x00000004U);
            
            // lw       $t2, 0xc($a1)
            c.T2 = psMemory.ReadU32(c.A1 + 0x0000000CU);
            
            // lui      $at, 0xffff
            c.At = 0xFFFF0000U;
            
            // and      $t1, $t1, $at
            c.T1 = c.T1 & c.At;
            
            // or       $t0, $t0, $t1
            c.T0 = c.T0 | c.T1;
            
            // mtc2     $t0, $0
            Gte.Write(0, c.T0);
            
            // mtc2     $t2, $1
            Gte.Write(1, c.T2);
            
            // cop2     0x280012
            Gte.MvmvaOp(12, false, 0, 0, 3);
            
            // lhu      $t0, 0x2($a1)
            c.T0 = psMemory.ReadU16(c.A1 + 0x00000002U);
            
            // lw       $t1, 0x8($a1)
            c.T1 = psMemory.ReadU32(c.A1 + 0x00000008U);
            
            // lh       $t2, 0xe($a1)
            c.T2 = (uint)(short)psMemory.ReadU16(c.A1 + 0x0000000EU);
            
            // sll      $t1, $t1, 16
            c.T1 = unchecked(c.T1 << 16);
            
            // or       $t0, $t0, $t1
            c.T0 = c.T0 | c.T1;
            
            // mfc2     $t3, $9
            c.T3 = Gte.Read(9);
            
            // mfc2     $t4, $10
            c.T4 = Gte.Read(10);
            
            // mfc2     $t5, $11
            c.T5 = Gte.Read(11);
            
            // mtc2     $t0, $0
            Gte.Write(0, c.T0);
            
            // mtc2     $t2, $1
            Gte.Write(1, c.T2);
            
            // cop2     0x280012
            Gte.MvmvaOp(12, false, 0, 0, 3);
            
            // lhu      $t0, 0x4($a1)
            c.T0 = psMemory.ReadU16(c.A1 + 0x00000004U);
            
            // lw       $t1, 0x8($a1)
            c.T1 = psMemory.ReadU32(c.A1 + 0x00000008U);
            
            // lw       $t2, 0x10($a1)
            c.T2 = psMemory.ReadU32(c.A1 + 0x00000010U);
            
            // lui      $at, 0xffff
            c.At = 0xFFFF0000U;
            
            // and      $t1, $t1, $at
            c.T1 = c.T1 & c.At;
            
            // or       $t0, $t0, $t1
            c.T0 = c.T0 | c.T1;
            
            // mfc2     $t6, $9
            c.T6 = Gte.Read(9);
            
            // mfc2     $t7, $10
            c.T7 = Gte.Read(10);
            
            // mfc2     $t8, $11
            c.T8 = Gte.Read(11);
            
            // mtc2     $t0, $0
            Gte.Write(0, c.T0);
            
            // mtc2     $t2, $1
            Gte.Write(1, c.T2);
            
            // cop2     0x280012
            Gte.MvmvaOp(12, false, 0, 0, 3);
            
            // andi     $t3, $t3, 0xffff
            c.T3 = c.T3 & 0x0000FFFFU;
            
            // sll      $t6, $t6, 16
            c.T6 = unchecked(c.T6 << 16);
            
            // or       $t6, $t6, $t3
            c.T6 = c.T6 | c.T3;
            
            // sw       $t6, 0x0($a0)
            psMemory.WriteU32(c.A0 + 0x00000000U, (UInt32)c.T6);
            
            // andi     $t5, $t5, 0xffff
            c.T5 = c.T5 & 0x0000FFFFU;
            
            // sll      $t8, $t8, 16
            c.T8 = unchecked(c.T8 << 16);
            
            // or       $t8, $t8, $t5
            c.T8 = c.T8 | c.T5;
            
            // sw       $t8, 0xc($a0)
            psMemory.WriteU32(c.A0 + 0x0000000CU, (UInt32)c.T8);
            
            // mfc2     $t0, $9
            c.T0 = Gte.Read(9);
            
            // mfc2     $t1, $10
            c.T1 = Gte.Read(10);
            
            // andi     $t0, $t0, 0xffff
            c.T0 = c.T0 & 0x0000FFFFU;
            
            // sll      $t4, $t4, 16
            c.T4 = unchecked(c.T4 << 16);
            
            // or       $t0, $t0, $t4
            c.T0 = c.T0 | c.T4;
            
            // sw       $t0, 0x4($a0)
            psMemory.WriteU32(c.A0 + 0x00000004U, (UInt32)c.T0);
            
            // andi     $t7, $t7, 0xffff
            c.T7 = c.T7 & 0x0000FFFFU;
            
            // sll      $t1, $t1, 16
            c.T1 = unchecked(c.T1 << 16);
            
            // or       $t1, $t1, $t7
            c.T1 = c.T1 | c.T7;
            
            // sw       $t1, 0x8($a0)
            psMemory.WriteU32(c.A0 + 0x00000008U, (UInt32)c.T1);
            
            // The bottom-right entry is stored as a full word, so the halfword at 0x12, after the
            // ninth entry, is overwritten too.
            uint value = Gte.Read(11);
            psMemory.WriteU32(c.A0 + 0x00000010U, value);
            
            // or       $v0, $a0, $zero
            c.V0 = 0U | c.A0;
        }

        /// <summary>
        /// Rotates the short vector at A0 (x, y, z at 0, 2, 4) by whatever matrix the GTE rotation
        /// registers hold, for example one left there by func_800A4CFC, func_800A4E3C or
        /// func_800A4F4C. Returns A1 in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A4E0C(CpuContext c, IMemory m)
        {
            var psMemory = (PSMemory)m;
            // lw       $t0, 0x0($a0)
            c.T0 = psMemory.ReadU32(c.A0 + 0x00000000U);
            
            // lw       $t1, 0x4($a0)
            c.T1 = psMemory.ReadU32(c.A0 + 0x00000004U);
            
            // mtc2     $t0, $0
            Gte.Write(0, c.T0);
            
            // mtc2     $t1, $1
            Gte.Write(1, c.T1);
            
            // cop2     0x280012
            Gte.MvmvaOp(12, false, 0, 0, 3);
            
            // Each result is stored as a full 32-bit word, so the output at A1 spans 12 bytes,
            // against 6 bytes of input.
            uint x = Gte.Read(9);
            psMemory.WriteU32(c.A1 + 0x00000000U, x);
            
            uint y = Gte.Read(10);
            psMemory.WriteU32(c.A1 + 0x00000004U, y);
            
            uint z = Gte.Read(11);
            psMemory.WriteU32(c.A1 + 0x00000008U, z);
            
            // or       $v0, $a1, $zero
            c.V0 = 0U | c.A1;
        }

        /// <summary>
        /// Computes the same product as func_800A4CFC, A0 times A1, but writes it to A2 and returns
        /// A2 in V0. Every input is read before the first store, so A2 may equal A0 or A1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A4E3C(CpuContext c, IMemory m)
        {
            var psMemory = (PSMemory)m;
            // lw       $t0, 0x0($a0)
            c.T0 = psMemory.ReadU32(c.A0 + 0x00000000U);
            
            // lw       $t1, 0x4($a0)
            c.T1 = psMemory.ReadU32(c.A0 + 0x00000004U);
            
            // lw       $t2, 0x8($a0)
            c.T2 = psMemory.ReadU32(c.A0 + 0x00000008U);
            
            // lw       $t3, 0xc($a0)
            c.T3 = psMemory.ReadU32(c.A0 + 0x0000000CU);
            
            // lw       $t4, 0x10($a0)
            c.T4 = psMemory.ReadU32(c.A0 + 0x00000010U);
            
            // ctc2     $t0, $0
            Gte.WriteControl(0, c.T0, 0x800A4E50U);
            
            // ctc2     $t1, $1
            Gte.WriteControl(1, c.T1, 0x800A4E54U);
            
            // ctc2     $t2, $2
            Gte.WriteControl(2, c.T2, 0x800A4E58U);
            
            // ctc2     $t3, $3
            Gte.WriteControl(3, c.T3, 0x800A4E5CU);
            
            // ctc2     $t4, $4
            Gte.WriteControl(4, c.T4, 0x800A4E60U);
            
            // lhu      $t0, 0x0($a1)
            c.T0 = psMemory.ReadU16(c.A1 + 0x00000000U);
            
            // lw       $t1, 0x4($a1)
            c.T1 = psMemory.ReadU32(c.A1 + 0x00000004U);
            
            // lw       $t2, 0xc($a1)
            c.T2 = psMemory.ReadU32(c.A1 + 0x0000000CU);
            
            // lui      $at, 0xffff
            c.At = 0xFFFF0000U;
            
            // and      $t1, $t1, $at
            c.T1 = c.T1 & c.At;
            
            // or       $t0, $t0, $t1
            c.T0 = c.T0 | c.T1;
            
            // mtc2     $t0, $0
            Gte.Write(0, c.T0);
            
            // mtc2     $t2, $1
            Gte.Write(1, c.T2);
            
            // cop2     0x280012
            Gte.MvmvaOp(12, false, 0, 0, 3);
            
            // lhu      $t0, 0x2($a1)
            c.T0 = psMemory.ReadU16(c.A1 + 0x00000002U);
            
            // lw       $t1, 0x8($a1)
            c.T1 = psMemory.ReadU32(c.A1 + 0x00000008U);
            
            // lh       $t2, 0xe($a1)
            c.T2 = (uint)(short)psMemory.ReadU16(c.A1 + 0x0000000EU);
            
            // sll      $t1, $t1, 16
            c.T1 = unchecked(c.T1 << 16);
            
            // or       $t0, $t0, $t1
            c.T0 = c.T0 | c.T1;
            
            // mfc2     $t3, $9
            c.T3 = Gte.Read(9);
            
            // mfc2     $t4, $10
            c.T4 = Gte.Read(10);
            
            // mfc2     $t5, $11
            c.T5 = Gte.Read(11);
            
            // mtc2     $t0, $0
            Gte.Write(0, c.T0);
            
            // mtc2     $t2, $1
            Gte.Write(1, c.T2);
            
            // cop2     0x280012
            Gte.MvmvaOp(12, false, 0, 0, 3);
            
            // lhu      $t0, 0x4($a1)
            c.T0 = psMemory.ReadU16(c.A1 + 0x00000004U);
            
            // lw       $t1, 0x8($a1)
            c.T1 = psMemory.ReadU32(c.A1 + 0x00000008U);
            
            // lw       $t2, 0x10($a1)
            c.T2 = psMemory.ReadU32(c.A1 + 0x00000010U);
            
            // lui      $at, 0xffff
            c.At = 0xFFFF0000U;
            
            // and      $t1, $t1, $at
            c.T1 = c.T1 & c.At;
            
            // or       $t0, $t0, $t1
            c.T0 = c.T0 | c.T1;
            
            // mfc2     $t6, $9
            c.T6 = Gte.Read(9);
            
            // mfc2     $t7, $10
            c.T7 = Gte.Read(10);
            
            // mfc2     $t8, $11
            c.T8 = Gte.Read(11);
            
            // mtc2     $t0, $0
            Gte.Write(0, c.T0);
            
            // mtc2     $t2, $1
            Gte.Write(1, c.T2);
            
            // cop2     0x280012
            Gte.MvmvaOp(12, false, 0, 0, 3);
            
            // andi     $t3, $t3, 0xffff
            c.T3 = c.T3 & 0x0000FFFFU;
            
            // sll      $t6, $t6, 16
            c.T6 = unchecked(c.T6 << 16);
            
            // or       $t6, $t6, $t3
            c.T6 = c.T6 | c.T3;
            
            // sw       $t6, 0x0($a2)
            psMemory.WriteU32(c.A2 + 0x00000000U, (UInt32)c.T6);
            
            // andi     $t5, $t5, 0xffff
            c.T5 = c.T5 & 0x0000FFFFU;
            
            // sll      $t8, $t8, 16
            c.T8 = unchecked(c.T8 << 16);
            
            // or       $t8, $t8, $t5
            c.T8 = c.T8 | c.T5;
            
            // sw       $t8, 0xc($a2)
            psMemory.WriteU32(c.A2 + 0x0000000CU, (UInt32)c.T8);
            
            // mfc2     $t0, $9
            c.T0 = Gte.Read(9);
            
            // mfc2     $t1, $10
            c.T1 = Gte.Read(10);
            
            // andi     $t0, $t0, 0xffff
            c.T0 = c.T0 & 0x0000FFFFU;
            
            // sll      $t4, $t4, 16
            c.T4 = unchecked(c.T4 << 16);
            
            // or       $t0, $t0, $t4
            c.T0 = c.T0 | c.T4;
            
            // sw       $t0, 0x4($a2)
            psMemory.WriteU32(c.A2 + 0x00000004U, (UInt32)c.T0);
            
            // andi     $t7, $t7, 0xffff
            c.T7 = c.T7 & 0x0000FFFFU;
            
            // sll      $t1, $t1, 16
            c.T1 = unchecked(c.T1 << 16);
            
            // or       $t1, $t1, $t7
            c.T1 = c.T1 | c.T7;
            
            // sw       $t1, 0x8($a2)
            psMemory.WriteU32(c.A2 + 0x00000008U, (UInt32)c.T1);
            
            // A full word is stored, so the halfword at A2+0x12 is overwritten too.
            uint value = Gte.Read(11);
            psMemory.WriteU32(c.A2 + 0x00000010U, value);
            
            // or       $v0, $a2, $zero
            c.V0 = 0U | c.A2;
        }

        /// <summary>
        /// Computes the same product, A0 times A1, but writes it over A1 and returns A1 in V0. The
        /// last column of A1 is read before any store, so the in-place writes never feed back into
        /// the product.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A4F4C(CpuContext c, IMemory m)
        {
            var psMemory = (PSMemory)m;
            // lw       $t0, 0x0($a0)
            c.T0 = psMemory.ReadU32(c.A0 + 0x00000000U);
            
            // lw       $t1, 0x4($a0)
            c.T1 = psMemory.ReadU32(c.A0 + 0x00000004U);
            
            // lw       $t2, 0x8($a0)
            c.T2 = psMemory.ReadU32(c.A0 + 0x00000008U);
            
            // lw       $t3, 0xc($a0)
            c.T3 = psMemory.ReadU32(c.A0 + 0x0000000CU);
            
            // lw       $t4, 0x10($a0)
            c.T4 = psMemory.ReadU32(c.A0 + 0x00000010U);
            
            // ctc2     $t0, $0
            Gte.WriteControl(0, c.T0, 0x800A4F60U);
            
            // ctc2     $t1, $1
            Gte.WriteControl(1, c.T1, 0x800A4F64U);
            
            // ctc2     $t2, $2
            Gte.WriteControl(2, c.T2, 0x800A4F68U);
            
            // ctc2     $t3, $3
            Gte.WriteControl(3, c.T3, 0x800A4F6CU);
            
            // ctc2     $t4, $4
            Gte.WriteControl(4, c.T4, 0x800A4F70U);
            
            // lhu      $t0, 0x0($a1)
            c.T0 = psMemory.ReadU16(c.A1 + 0x00000000U);
            
            // lw       $t1, 0x4($a1)
            c.T1 = psMemory.ReadU32(c.A1 + 0x00000004U);
            
            // lw       $t2, 0xc($a1)
            c.T2 = psMemory.ReadU32(c.A1 + 0x0000000CU);
            
            // lui      $at, 0xffff
            c.At = 0xFFFF0000U;
            
            // and      $t1, $t1, $at
            c.T1 = c.T1 & c.At;
            
            // or       $t0, $t0, $t1
            c.T0 = c.T0 | c.T1;
            
            // mtc2     $t0, $0
            Gte.Write(0, c.T0);
            
            // mtc2     $t2, $1
            Gte.Write(1, c.T2);
            
            // cop2     0x280012
            Gte.MvmvaOp(12, false, 0, 0, 3);
            
            // lhu      $t0, 0x2($a1)
            c.T0 = psMemory.ReadU16(c.A1 + 0x00000002U);
            
            // lw       $t1, 0x8($a1)
            c.T1 = psMemory.ReadU32(c.A1 + 0x00000008U);
            
            // lh       $t2, 0xe($a1)
            c.T2 = (uint)(short)psMemory.ReadU16(c.A1 + 0x0000000EU);
            
            // sll      $t1, $t1, 16
            c.T1 = unchecked(c.T1 << 16);
            
            // or       $t0, $t0, $t1
            c.T0 = c.T0 | c.T1;
            
            // mfc2     $t3, $9
            c.T3 = Gte.Read(9);
            
            // mfc2     $t4, $10
            c.T4 = Gte.Read(10);
            
            // mfc2     $t5, $11
            c.T5 = Gte.Read(11);
            
            // mtc2     $t0, $0
            Gte.Write(0, c.T0);
            
            // mtc2     $t2, $1
            Gte.Write(1, c.T2);
            
            // cop2     0x280012
            Gte.MvmvaOp(12, false, 0, 0, 3);
            
            // lhu      $t0, 0x4($a1)
            c.T0 = psMemory.ReadU16(c.A1 + 0x00000004U);
            
            // lw       $t1, 0x8($a1)
            c.T1 = psMemory.ReadU32(c.A1 + 0x00000008U);
            
            // lw       $t2, 0x10($a1)
            c.T2 = psMemory.ReadU32(c.A1 + 0x00000010U);
            
            // lui      $at, 0xffff
            c.At = 0xFFFF0000U;
            
            // and      $t1, $t1, $at
            c.T1 = c.T1 & c.At;
            
            // or       $t0, $t0, $t1
            c.T0 = c.T0 | c.T1;
            
            // mfc2     $t6, $9
            c.T6 = Gte.Read(9);
            
            // mfc2     $t7, $10
            c.T7 = Gte.Read(10);
            
            // mfc2     $t8, $11
            c.T8 = Gte.Read(11);
            
            // mtc2     $t0, $0
            Gte.Write(0, c.T0);
            
            // mtc2     $t2, $1
            Gte.Write(1, c.T2);
            
            // cop2     0x280012
            Gte.MvmvaOp(12, false, 0, 0, 3);
            
            // andi     $t3, $t3, 0xffff
            c.T3 = c.T3 & 0x0000FFFFU;
            
            // sll      $t6, $t6, 16
            c.T6 = unchecked(c.T6 << 16);
            
            // or       $t6, $t6, $t3
            c.T6 = c.T6 | c.T3;
            
            // sw       $t6, 0x0($a1)
            psMemory.WriteU32(c.A1 + 0x00000000U, (UInt32)c.T6);
            
            // andi     $t5, $t5, 0xffff
            c.T5 = c.T5 & 0x0000FFFFU;
            
            // sll      $t8, $t8, 16
            c.T8 = unchecked(c.T8 << 16);
            
            // or       $t8, $t8, $t5
            c.T8 = c.T8 | c.T5;
            
            // sw       $t8, 0xc($a1)
            psMemory.WriteU32(c.A1 + 0x0000000CU, (UInt32)c.T8);
            
            // mfc2     $t0, $9
            c.T0 = Gte.Read(9);
            
            // mfc2     $t1, $10
            c.T1 = Gte.Read(10);
            
            // andi     $t0, $t0, 0xffff
            c.T0 = c.T0 & 0x0000FFFFU;
            
            // sll      $t4, $t4, 16
            c.T4 = unchecked(c.T4 << 16);
            
            // or       $t0, $t0, $t4
            c.T0 = c.T0 | c.T4;
            
            // sw       $t0, 0x4($a1)
            psMemory.WriteU32(c.A1 + 0x00000004U, (UInt32)c.T0);
            
            // andi     $t7, $t7, 0xffff
            c.T7 = c.T7 & 0x0000FFFFU;
            
            // sll      $t1, $t1, 16
            c.T1 = unchecked(c.T1 << 16);
            
            // or       $t1, $t1, $t7
            c.T1 = c.T1 | c.T7;
            
            // sw       $t1, 0x8($a1)
            psMemory.WriteU32(c.A1 + 0x00000008U, (UInt32)c.T1);
            
            // A full word is stored, so the halfword at A1+0x12 is overwritten too.
            uint value = Gte.Read(11);
            psMemory.WriteU32(c.A1 + 0x00000010U, value);
            
            // or       $v0, $a1, $zero
            c.V0 = 0U | c.A1;
        }

        /// <summary>
        /// Initialises the object returned by func_800A403C and links it into the list reached
        /// through A2. The low halves of A0 and A1 go to 0x84 and 0x86. A3 is a pointer kept in
        /// slot 0x08 or 0x18, and the caller's fifth argument goes to 0x80.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A505C(CpuContext c, IMemory m)
        {
            var psMemory = (PSMemory)m;
            // addiu    $sp, $sp, -0x28
            c.SP = unchecked(c.SP + 0xFFFFFFD8U);
            
            // sw       $s4, 0x20($sp)
            psMemory.WriteU32(c.SP + 0x00000020U, c.S4);
            
            // or       $s4, $a2, $zero
            c.S4 = 0U | c.A2;
            
            // sw       $s1, 0x14($sp)
            psMemory.WriteU32(c.SP + 0x00000014U, c.S1);
            
            // or       $s1, $a3, $zero
            c.S1 = 0U | c.A3;
            
            // sw       $s2, 0x18($sp)
            psMemory.WriteU32(c.SP + 0x00000018U, c.S2);
            
            // or       $s2, $a0, $zero
            c.S2 = 0U | c.A0;
            
            // sw       $s3, 0x1c($sp)
            psMemory.WriteU32(c.SP + 0x0000001CU, c.S3);
            
            // or       $s3, $a1, $zero
            c.S3 = 0U | c.A1;
            
            // sw       $ra, 0x24($sp)
            psMemory.WriteU32(c.SP + 0x00000024U, c.RA);
            
            // sw       $s0, 0x10($sp)
            psMemory.WriteU32(c.SP + 0x00000010U, c.S0);
            
            // A null A3, or an A3 whose first halfword has bit 15 set, gives flags 0x30; any other
            // A3 gives 0x20. The two values differ only in bit 0x10, which picks the slot for A3
            // below.
            if (c.S1 == 0U) {
                c.S0 = 0U | 0x00000030U;
            } else {
                // lhu      $v0, 0x0($s1)
                c.V0 = psMemory.ReadU16(c.S1 + 0x00000000U);
                
                // andi     $v0, $v0, 0x8000
                c.V0 = c.V0 & 0x00008000U;
                
                // ori      $s0, $zero, 0x20
                c.S0 = 0U | 0x00000020U;
                
                if (c.V0 != 0U) {
                    // ori      $s0, $zero, 0x30
                    c.S0 = 0U | 0x00000030U;
                }
            }
            
            // The 0x90 passed here matches the extent of the fields written below, the last being
            // the halfword at 0x8E.
            c.A0 = 0x00000090U;
            c.A1 = 0U | 0U;
            c.RA = 0x800A50B0U;
            func_800A403C(c, m);
            
            // Each value goes to two places: 0x2C to bytes 0x2F and 0x57, and 9 to bytes 0x2B and
            // 0x53.
            c.A0 = c.V0;
            c.V1 = 0x00000009U;
            c.V0 = 0x0000002CU;
            psMemory.WriteU8(c.A0 + 0x0000002FU, (byte)c.V0);
            psMemory.WriteU8(c.A0 + 0x00000057U, (byte)c.V0);
            c.V0 = 0x00010000U;
            psMemory.WriteU8(c.A0 + 0x0000002BU, (byte)c.V1);
            psMemory.WriteU8(c.A0 + 0x00000053U, (byte)c.V1);
            c.V1 = c.A0;
            psMemory.WriteU32(c.A0 + 0x00000014U, (UInt32)c.V0);
            // Bit 0x10 decides whether A3 goes to 0x08 or 0x18, and the other slot is zeroed. A
            // null A3 leaves both slots at 0.
            c.V0 = c.S0 & 0x00000010U;
            psMemory.WriteU16(c.A0 + 0x0000000CU, (UInt16)c.S0);
            psMemory.WriteU16(c.A0 + 0x0000000EU, (UInt16)0);
            if (c.V0 != 0U) {
                psMemory.WriteU32(c.A0 + 0x00000018U, 0U);
                psMemory.WriteU32(c.A0 + 0x00000008U, (UInt32)c.S1);
            } else {
                psMemory.WriteU32(c.A0 + 0x00000018U, (UInt32)c.S1);
                psMemory.WriteU32(c.A0 + 0x00000008U, 0U);
            }
            
            // func_800A51A8 writes the same values to 0x10-0x20: 1 at 0x1E and 0x20, 0x80 in bytes
            // 0x10-0x12, 0x2C at 0x13, and 0 at 0x1C.
            c.V0 = 0x00000001U;
            psMemory.WriteU16(c.V1 + 0x0000001EU, (UInt16)c.V0);
            psMemory.WriteU16(c.V1 + 0x00000020U, (UInt16)c.V0);
            c.V0 = 0x00000080U;
            psMemory.WriteU8(c.V1 + 0x00000010U, (byte)c.V0);
            psMemory.WriteU8(c.V1 + 0x00000011U, (byte)c.V0);
            psMemory.WriteU8(c.V1 + 0x00000012U, (byte)c.V0);
            c.V0 = 0x0000002CU;
            psMemory.WriteU16(c.V1 + 0x0000001CU, (UInt16)0);
            psMemory.WriteU8(c.V1 + 0x00000013U, (byte)c.V0);
            
            psMemory.WriteU32(c.A0 + 0x00000078U, 0U);
            psMemory.WriteU32(c.A0 + 0x0000007CU, 0U);
            // With this 0x28-byte frame, SP+0x38 is the caller's SP+0x10, the fifth-argument slot
            // in the o32 MIPS convention.
            c.V0 = psMemory.ReadU32(c.SP + 0x00000038U);
            psMemory.WriteU16(c.A0 + 0x00000084U, (UInt16)c.S2);
            psMemory.WriteU16(c.A0 + 0x00000086U, (UInt16)c.S3);
            psMemory.WriteU16(c.A0 + 0x00000088U, (UInt16)0);
            psMemory.WriteU16(c.A0 + 0x0000008AU, (UInt16)0);
            psMemory.WriteU16(c.A0 + 0x0000008CU, (UInt16)0);
            psMemory.WriteU16(c.A0 + 0x0000008EU, (UInt16)0);
            psMemory.WriteU32(c.A0 + 0x00000080U, (UInt32)c.V0);
            
            // Links the new object directly after the node whose address is at A2+0x114, with
            // offset 0 as next and 4 as prev. Example: head H with first node F becomes H, new, F,
            // where F.prev = new and new.prev = H. If H.next is 0, only H and the new object are
            // linked.
            c.A2 = psMemory.ReadU32(c.S4 + 0x00000114U);
            c.V0 = psMemory.ReadU32(c.A2 + 0x00000000U);
            psMemory.WriteU32(c.A0 + 0x00000000U, (UInt32)c.V0);
            // Only an existing first node gets its prev pointer changed; otherwise the new
            // object's next stays 0.
            if (c.V0 != 0U) {
                c.V0 = psMemory.ReadU32(c.A2 + 0x00000000U);
                psMemory.WriteU32(c.V0 + 0x00000004U, (UInt32)c.A0);
            }
            c.V0 = c.A0;
            psMemory.WriteU32(c.A2 + 0x00000000U, (UInt32)c.V0);
            psMemory.WriteU32(c.V0 + 0x00000004U, (UInt32)c.A2);
            
            // lw       $ra, 0x24($sp)
            c.RA = psMemory.ReadU32(c.SP + 0x00000024U);
            
            // lw       $s4, 0x20($sp)
            c.S4 = psMemory.ReadU32(c.SP + 0x00000020U);
            
            // lw       $s3, 0x1c($sp)
            c.S3 = psMemory.ReadU32(c.SP + 0x0000001CU);
            
            // lw       $s2, 0x18($sp)
            c.S2 = psMemory.ReadU32(c.SP + 0x00000018U);
            
            // lw       $s1, 0x14($sp)
            c.S1 = psMemory.ReadU32(c.SP + 0x00000014U);
            
            // lw       $s0, 0x10($sp)
            c.S0 = psMemory.ReadU32(c.SP + 0x00000010U);
            
            // addiu    $sp, $sp, 0x28
            c.SP = unchecked(c.SP + 0x00000028U);
        }

        /// <summary>
        /// Sets the halfword at A0+0x8E to 2; func_800A505C initialises the same offset to 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A519C(CpuContext c, IMemory m)
        {
            var psMemory = (PSMemory)m;
            // ori      $v0, $zero, 0x2
            c.V0 = 0U | 0x00000002U;
            
            // sh       $v0, 0x8e($a0)
            psMemory.WriteU16(c.A0 + 0x0000008EU, (UInt16)c.V0);
        }

        /// <summary>
        /// Calls func_800A39FC(3, A0, A1 &amp; 0xFFFF, 0). If that returns nonzero, this
        /// initialises the sub-object found at the result's word 0x2C and returns the result in V0.
        /// If it returns 0, V0 is 0 and nothing is written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A51A8(CpuContext c, IMemory m)
        {
            var psMemory = (PSMemory)m;
            // addiu    $sp, $sp, -0x20
            c.SP = unchecked(c.SP + 0xFFFFFFE0U);
            
            // or       $v1, $a0, $zero
            c.V1 = 0U | c.A0;
            
            // or       $a3, $a1, $zero
            c.A3 = 0U | c.A1;
            
            // sw       $s1, 0x14($sp)
            psMemory.WriteU32(c.SP + 0x00000014U, c.S1);
            
            // or       $s1, $a2, $zero
            c.S1 = 0U | c.A2;
            
            // sw       $ra, 0x18($sp)
            psMemory.WriteU32(c.SP + 0x00000018U, c.RA);
            
            // sw       $s0, 0x10($sp)
            psMemory.WriteU32(c.SP + 0x00000010U, c.S0);
            
            // Flags are 0x10 for a null A2 or an A2 whose first halfword has bit 15 set, otherwise
            // 0. Testing the whole value below is the same as testing bit 0x10.
            if (c.S1 == 0U) {
                c.S0 = 0U + 0x00000010U;
            } else {
                // lhu      $v0, 0x0($s1)
                c.V0 = psMemory.ReadU16(c.S1 + 0x00000000U);
                
                // andi     $v0, $v0, 0x8000
                c.V0 = c.V0 & 0x00008000U;
                
                // addiu    $s0, $zero, 0x0
                c.S0 = 0U + 0x00000000U;
                
                if (c.V0 != 0U) {
                    // addiu    $s0, $zero, 0x10
                    c.S0 = 0U + 0x00000010U;
                }
            }
            
            c.A0 = 0U | 0x00000003U;
            c.A1 = c.V1;
            // Only the low 16 bits of the caller's A1 are passed on.
            c.A2 = c.A3 & 0x0000FFFFU;
            c.A3 = 0U | 0U;
            c.RA = 0x800A51F4U;
            func_800A39FC(c, m);
            
            c.V1 = c.V0;
            // The sub-object's word at 0x14 gets 0x40000 here, where func_800A505C writes 0x10000.
            c.V0 = 0x00040000U;
            if (c.V1 == 0U) {
                c.V0 = 0U;
            } else {
                // A2 is placed in slot 0x08 or 0x18 by the same rule as in func_800A505C; a null
                // A2 leaves both slots at 0.
                c.A1 = psMemory.ReadU32(c.V1 + 0x0000002CU);
                c.A0 = c.A1;
                psMemory.WriteU16(c.A1 + 0x0000000CU, (UInt16)c.S0);
                psMemory.WriteU16(c.A1 + 0x0000000EU, (UInt16)0);
                psMemory.WriteU32(c.A1 + 0x00000014U, (UInt32)c.V0);
                if (c.S0 != 0U) {
                    psMemory.WriteU32(c.A1 + 0x00000018U, 0U);
                    psMemory.WriteU32(c.A1 + 0x00000008U, (UInt32)c.S1);
                } else {
                    psMemory.WriteU32(c.A1 + 0x00000018U, (UInt32)c.S1);
                    psMemory.WriteU32(c.A1 + 0x00000008U, 0U);
                }
                
                c.V0 = c.V1;
                c.V1 = 0x00000001U;
                psMemory.WriteU16(c.A0 + 0x0000001EU, (UInt16)c.V1);
                psMemory.WriteU16(c.A0 + 0x00000020U, (UInt16)c.V1);
                c.V1 = 0x00000080U;
                psMemory.WriteU8(c.A0 + 0x00000010U, (byte)c.V1);
                psMemory.WriteU8(c.A0 + 0x00000011U, (byte)c.V1);
                psMemory.WriteU8(c.A0 + 0x00000012U, (byte)c.V1);
                c.V1 = 0x0000002CU;
                psMemory.WriteU16(c.A0 + 0x0000001CU, (UInt16)0);
                psMemory.WriteU8(c.A0 + 0x00000013U, (byte)c.V1);
                // This is a back-pointer from the sub-object to the result of func_800A39FC.
                psMemory.WriteU32(c.A1 + 0x00000028U, (UInt32)c.V0);
                
                // Sets the low three bits of the halfword at result+0x0A and keeps the rest. The
                // result's word at 0x0C is copied into the sub-object's 0x2C, replacing nothing
                // read earlier.
                c.V1 = psMemory.ReadU16(c.V0 + 0x0000000AU);
                c.A0 = psMemory.ReadU32(c.V0 + 0x0000000CU);
                c.V1 = c.V1 | 0x00000007U;
                psMemory.WriteU16(c.V0 + 0x0000000AU, (UInt16)c.V1);
                psMemory.WriteU32(c.A1 + 0x0000002CU, (UInt32)c.A0);
                psMemory.WriteU32(c.A1 + 0x00000030U, 0U);
                psMemory.WriteU16(c.A1 + 0x00000034U, (UInt16)0);
            }
            
            // lw       $ra, 0x18($sp)
            c.RA = psMemory.ReadU32(c.SP + 0x00000018U);
            
            // lw       $s1, 0x14($sp)
            c.S1 = psMemory.ReadU32(c.SP + 0x00000014U);
            
            // lw       $s0, 0x10($sp)
            c.S0 = psMemory.ReadU32(c.SP + 0x00000010U);
            
            // addiu    $sp, $sp, 0x20
            c.SP = unchecked(c.SP + 0x00000020U);
        }

        /// <summary>
        /// Passes its arguments unchanged to func_800A3BE0. The frame exists only to keep RA across
        /// that call, and V0 is whatever the call leaves.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A5298(CpuContext c, IMemory m)
        {
            var psMemory = (PSMemory)m;
            // addiu    $sp, $sp, -0x18
            c.SP = unchecked(c.SP + 0xFFFFFFE8U);
            
            // sw       $ra, 0x10($sp)
            psMemory.WriteU32(c.SP + 0x00000010U, c.RA);
            
            // jal      0x800A3BE0
            c.RA = 0x800A52A8U;
            func_800A3BE0(c, m);

            // lw       $ra, 0x10($sp)
            c.RA = psMemory.ReadU32(c.SP + 0x00000010U);
            
            // addiu    $sp, $sp, 0x18
            c.SP = unchecked(c.SP + 0x00000018U);
        }
    }
}
