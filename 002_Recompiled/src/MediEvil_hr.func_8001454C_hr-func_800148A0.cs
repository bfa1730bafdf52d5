using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime;

namespace Recompiled
{
    public static partial class MediEvil_hr
    {
        /// <summary>
        /// Projects each record in a list of 0x28-byte records and writes one 0x28-byte quad packet
        /// per record, linking each packet into a depth-indexed list. Call it with A0 at the owning
        /// structure and A1 at a structure that is kept in S6. Records and packets advance
        /// together, so record i always fills packet i, even when the record is skipped.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001454C_hr(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            c.SP = c.SP - 0x50;
            memory.WriteU32(c.SP + 0x4C, c.RA);
            memory.WriteU32(c.SP + 0x48, c.FP);
            memory.WriteU32(c.SP + 0x44, c.S7);
            memory.WriteU32(c.SP + 0x40, c.S6);
            memory.WriteU32(c.SP + 0x3C, c.S5);
            memory.WriteU32(c.SP + 0x38, c.S4);
            memory.WriteU32(c.SP + 0x34, c.S3);
            memory.WriteU32(c.SP + 0x30, c.S2);
            memory.WriteU32(c.SP + 0x2C, c.S1);
            memory.WriteU32(c.SP + 0x28, c.S0);
            // T0 is the structure at A0+8. A3, read from its +0x2C, supplies the scale (+0x2C),
            // the record count (+0x18), the record array (+0x20), the table index (+0x30) and the
            // flags (+2) used below.
            c.T0 = memory.ReadU32(c.A0 + 0x8);                 // lw           $t0, 0x8($a0)
            c.S6 = c.A1;                                       // or           $s6, $zero, $a1
            c.A3 = memory.ReadU32(c.T0 + 0x2C);                // lw           $a3, 0x2c($t0)
            c.V1 = 0x800F0000;                                 // lui          $v1, 0x800f
            c.V0 = memory.ReadU32(c.A3 + 0x30);                // lw           $v0, 0x30($a3)
            // 0x800F0000 - 0x226C gives the table base 0x800EDD94. The index from A3+0x30 is
            // scaled by 4 because the entries are words.
            c.V1 = memory.ReadU32(c.V1 - 0x226C);              // lw           $v1, -0x226c($v1)
            c.V0 = c.V0 << 2;                                  // sll          $v0, $v0, 2
            c.V0 = c.V0 + c.V1;                                // addu         $v0, $v0, $v1
            c.A1 = memory.ReadU32(c.V0 + 0x0);                 // lw           $a1, 0x0($v0)
            c.A2 = memory.ReadU32(c.A3 + 0x2C);                // lw           $a2, 0x2c($a3)
            c.V1 = memory.ReadU8(c.A1 + 0x2);                  // lbu          $v1, 0x2($a1)
            // FP is the byte at A1+2 times the scale at A3+0x2C, and only the low 32 bits in LO
            // are kept. A byte of 16 with a scale of 256 gives 4096.
            long result_0 = (long)(int)c.V1 * (long)(int)c.A2;
            c.LO = (uint)result_0;
            c.HI = (uint)(result_0 >> 32);
            c.V0 = 0x1F800000;                                 // lui          $v0, 0x1f80
            c.V0 = memory.ReadU32(c.V0 + 0x4);                 // lw           $v0, 0x4($v0)
            c.V0 = c.V0 << 2;                                  // sll          $v0, $v0, 2
            // The word at 0x1F800004 selects one of several word slots after A0. S3, read from
            // that slot's +0xC, is the first packet to fill.
            c.A0 = c.A0 + c.V0;                                // addu         $a0, $a0, $v0
            c.V0 = memory.ReadU8(c.A1 + 0x3);                  // lbu          $v0, 0x3($a1)
            // LO must be copied here, because the multiply that follows overwrites it.
            c.FP = c.LO;                                       // mflo         $fp
            // The height uses byte 3 minus 2, so a byte of 0 or 1 gives a negative product. A byte
            // of 18 with a scale of 256 gives 16 * 256 = 4096 in S7.
            c.V0 = c.V0 - 2;                                   // addiu        $v0, $v0, -0x2
            long result_1 = (long)(int)c.V0 * (long)(int)c.A2;
            c.LO = (uint)result_1;
            c.HI = (uint)(result_1 >> 32);
            c.S5 = memory.ReadU32(c.A3 + 0x20);                // lw           $s5, 0x20($a3)
            c.S4 = memory.ReadU16(c.A3 + 0x18);                // lhu          $s4, 0x18($a3)
            c.V1 = memory.ReadU16(c.T0 + 0xA);                 // lhu          $v1, 0xa($t0)
            c.S3 = memory.ReadU32(c.A0 + 0xC);                 // lw           $s3, 0xc($a0)
            c.V1 = c.V1 & 0x40;                                // andi         $v1, $v1, 0x40
            c.S7 = c.LO;                                       // mflo         $s7
            // When bit 0x40 at T0+0xA is set, all work is skipped, including the setup calls, and
            // the function only restores registers.
            if (c.V1 == 0) {
                c.V0 = memory.ReadU16(c.A3 + 0x2);             // lhu          $v0, 0x2($a3)
                c.V0 = c.V0 & 0x4;                             // andi         $v0, $v0, 0x4
                // Bit 0x4 at A3+2 likewise skips everything; S2 is set on this path but not used.
                if (c.V0 != 0) {
                    c.S2 = c.S6 + 0xA0;                        // addiu        $s2, $s6, 0xa0
                } else {
                    c.S2 = c.S6 + 0xA0;                        // addiu        $s2, $s6, 0xa0
                    c.A0 = c.S2;                               // or           $a0, $zero, $s2
                    c.S1 = 0x1F800000;                         // lui          $s1, 0x1f80
                    c.A1 = memory.ReadU32(c.T0 + 0xC);         // lw           $a1, 0xc($t0)
                    c.A2 = memory.ReadU32(c.S1 + 0x34);        // lw           $a2, 0x34($s1)
                    c.S0 = 0x1F800000;                         // lui          $s0, 0x1f80
                    // The word from T0+0xC is parked at 0x1F800038 before the call and read back
                    // afterwards. A1 and A2 are argument registers that the callee need not
                    // preserve.
                    memory.WriteU32(c.S0 + 0x38, c.A1);        // sw           $a1, 0x38($s0)
                    c.RA = 0x80014624;
                    MediEvil_game.func_800A4E3C(c, m);
                    // A2 now points at a record. Its halfwords at +0x14, +0x18 and +0x1C, minus
                    // those at +0x74, +0x78 and +0x7C of the structure at S6+0x7C, form an offset
                    // vector at SP+0x10..0x14. Each difference is truncated to 16 bits.
                    c.A2 = memory.ReadU32(c.S0 + 0x38);        // lw           $a2, 0x38($s0)
                    c.V1 = memory.ReadU32(c.S6 + 0x7C);        // lw           $v1, 0x7c($s6)
                    c.V0 = memory.ReadU16(c.A2 + 0x14);        // lhu          $v0, 0x14($a2)
                    c.V1 = memory.ReadU16(c.V1 + 0x74);        // lhu          $v1, 0x74($v1)
                    c.A0 = c.S2;                               // or           $a0, $zero, $s2
                    c.V0 = c.V0 - c.V1;                        // subu         $v0, $v0, $v1
                    memory.WriteU16(c.SP + 0x10, (ushort)c.V0); // sh          $v0, 0x10($sp)
                    c.V1 = memory.ReadU32(c.S6 + 0x7C);        // lw           $v1, 0x7c($s6)
                    c.V0 = memory.ReadU16(c.A2 + 0x18);        // lhu          $v0, 0x18($a2)
                    c.V1 = memory.ReadU16(c.V1 + 0x78);        // lhu          $v1, 0x78($v1)
                    c.A1 = c.SP + 0x10;                        // addiu        $a1, $sp, 0x10
                    c.V0 = c.V0 - c.V1;                        // subu         $v0, $v0, $v1
                    memory.WriteU16(c.SP + 0x12, (ushort)c.V0); // sh          $v0, 0x12($sp)
                    c.V1 = memory.ReadU32(c.S6 + 0x7C);        // lw           $v1, 0x7c($s6)
                    c.V0 = memory.ReadU16(c.A2 + 0x1C);        // lhu          $v0, 0x1c($a2)
                    // The pointer at 0x1F800034 is read again instead of reusing A2, since the
                    // first call may have changed A2. The second call receives that block plus
                    // 0x14.
                    c.A2 = memory.ReadU32(c.S1 + 0x34);        // lw           $a2, 0x34($s1)
                    c.V1 = memory.ReadU16(c.V1 + 0x7C);        // lhu          $v1, 0x7c($v1)
                    c.A2 = c.A2 + 0x14;                        // addiu        $a2, $a2, 0x14
                    c.V0 = c.V0 - c.V1;                        // subu         $v0, $v0, $v1
                    memory.WriteU16(c.SP + 0x14, (ushort)c.V0); // sh          $v0, 0x14($sp)
                    c.RA = 0x80014678;
                    MediEvil_game.func_800A4880(c, m);
                    // The eight words at *(0x1F800034) go into control registers 0–7, the rotation
                    // matrix and translation used by Rtps. They are loaded only after
                    // func_800A4880 returns, so anything that call writes into that block is what
                    // the projection uses.
                    c.S1 = c.S1 + 0x34;                        // addiu        $s1, $s1, 0x34
                    c.T1 = memory.ReadU32(c.S1);               // lw           $t1, 0x0($s1)
                    c.T4 = memory.ReadU32(c.T1);               // lw           $t4, 0x0($t1)
                    c.T5 = memory.ReadU32(c.T1 + 0x4);         // lw           $t5, 0x4($t1)
                    Gte.WriteControl(0, c.T4, 0x8001468C);     // ctc2         $t4, $0
                    Gte.WriteControl(1, c.T5, 0x80014690);     // ctc2         $t5, $1
                    c.T4 = memory.ReadU32(c.T1 + 0x8);         // lw           $t4, 0x8($t1)
                    c.T5 = memory.ReadU32(c.T1 + 0xC);         // lw           $t5, 0xc($t1)
                    c.T6 = memory.ReadU32(c.T1 + 0x10);        // lw           $t6, 0x10($t1)
                    Gte.WriteControl(2, c.T4, 0x800146A0);     // ctc2         $t4, $2
                    Gte.WriteControl(3, c.T5, 0x800146A4);     // ctc2         $t5, $3
                    Gte.WriteControl(4, c.T6, 0x800146A8);     // ctc2         $t6, $4
                    c.T4 = memory.ReadU32(c.T1 + 0x14);        // lw           $t4, 0x14($t1)
                    c.T5 = memory.ReadU32(c.T1 + 0x18);        // lw           $t5, 0x18($t1)
                    Gte.WriteControl(5, c.T4, 0x800146B4);     // ctc2         $t4, $5
                    c.T6 = memory.ReadU32(c.T1 + 0x1C);        // lw           $t6, 0x1c($t1)
                    Gte.WriteControl(6, c.T5, 0x800146BC);     // ctc2         $t5, $6
                    Gte.WriteControl(7, c.T6, 0x800146C0);     // ctc2         $t6, $7
                    c.V0 = c.S4;                               // or           $v0, $zero, $s4
                    // The count at A3+0x18 is an unsigned 16-bit value. Zero skips the loop;
                    // otherwise the do-while below runs exactly that many times. S4 ends at
                    // 0xFFFFFFFF either way, and the frame restore overwrites it.
                    if (c.V0 == 0) {
                        c.S4 = c.S4 - 0x1;                     // addiu        $s4, $s4, -0x1
                    } else {
                        c.S4 = c.S4 - 0x1;                     // addiu        $s4, $s4, -0x1
                        // A3 = 0x00FFFFFF and T0 = 0xFF000000 split a list word into its 24-bit
                        // link and its top byte for the linking step.
                        c.A3 = 0xFF0000;                       // lui          $a3, 0xff
                        c.A3 = c.A3 | 0xFFFF;                  // ori          $a3, $a3, 0xffff
                        c.T0 = 0xFF000000;                     // lui          $t0, 0xff00
                        // A1 = packet+4 and A2 = record+0x24 are kept in step with S3 and S5, and
                        // all four advance by 0x28 each pass.
                        c.A1 = c.S3 + 0x4;                     // addiu        $a1, $s3, 0x4
                        c.A2 = c.S5 + 0x24;                    // addiu        $a2, $s5, 0x24
                        while (true) {
                            Interrupts.Poll(c, m);
                            c.V0 = memory.ReadU32(c.A2 - 0x4);                 // lw           $v0, -0x4($a2)
                            // A record whose word at +0x20 is zero is skipped, and its packet is
                            // left untouched.
                            if (c.V0 != 0) {
                                // This builds the vector (record+2, +6, +0xA) as three signed
                                // halfwords at SP+0x10. The two words there go into data registers
                                // 0 and 1 for the single-point transform.
                                c.V0 = (uint)(short)memory.ReadU16(c.S5 + 0x2);    // lh           $v0, 0x2($s5)
                                memory.WriteU16(c.SP + 0x10, (ushort)c.V0);        // sh           $v0, 0x10($sp)
                                c.V0 = (uint)(short)memory.ReadU16(c.A2 - 0x1E);   // lh           $v0, -0x1e($a2)
                                memory.WriteU16(c.SP + 0x12, (ushort)c.V0);        // sh           $v0, 0x12($sp)
                                c.V0 = (uint)(short)memory.ReadU16(c.A2 - 0x1A);   // lh           $v0, -0x1a($a2)
                                memory.WriteU16(c.SP + 0x14, (ushort)c.V0);        // sh           $v0, 0x14($sp)
                                c.V0 = c.SP + 0x10;                                // addiu        $v0, $sp, 0x10
                                uint input_0 = memory.ReadU32(c.V0);
                                Gte.Write(0, input_0);
                                uint input_1 = memory.ReadU32(c.V0 + 0x4);
                                Gte.Write(1, input_1);
                                Gte.Rtps(12, false);
                                c.V0 = c.SP + 0x20;                                // addiu        $v0, $sp, 0x20
                                // After Rtps, register 19 holds the projected depth and register
                                // 14 holds the packed screen point, with X in the low half and Y
                                // in the high half.
                                uint value_0 = Gte.Read(19);
                                memory.WriteU32(c.V0, value_0);                    // swc2         $19, 0x0($v0)
                                c.V0 = 0x1F800000;                                 // lui          $v0, 0x1f80
                                c.V1 = memory.ReadU16(c.V0 + 0x8C);                // lhu          $v1, 0x8c($v0)
                                c.V0 = memory.ReadU32(c.SP + 0x20);                // lw           $v0, 0x20($sp)
                                // The depth is shifted right arithmetically by the low 5 bits of
                                // the halfword at 0x1F80008C. With a shift of 2, depth 0x800
                                // becomes index 0x200, and any depth below 4 becomes 0, which
                                // drops the record.
                                c.V1 = (uint)((int)c.V0 >> ((int)c.V1 & 31));      // srav         $v1, $v0, $v1
                                // Indices of 0 or less are dropped, and so are indices not below
                                // the limit halfword at 0x1F80008E. This bounds the index used on
                                // the table at 0x1F80009C. The shifted value is stored at SP+0x20
                                // on both paths and read back for the lookup.
                                if ((int)c.V1 <= 0) {
                                    memory.WriteU32(c.SP + 0x20, c.V1);            // sw           $v1, 0x20($sp)
                                } else {
                                    memory.WriteU32(c.SP + 0x20, c.V1);            // sw           $v1, 0x20($sp)
                                    c.V0 = 0x1F800000;                             // lui          $v0, 0x1f80
                                    c.V0 = memory.ReadU16(c.V0 + 0x8E);            // lhu          $v0, 0x8e($v0)
                                    c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);  // slt          $v0, $v1, $v0
                                    if (c.V0 != 0) {
                                        // The divisor is positive on this path, so neither the
                                        // zero guard nor the 0x80000000 / -1 case can occur; they
                                        // only mirror the processor's divide rules. The half-width
                                        // is FP / index, so 4096 / 128 = 32.
                                        if (c.V1 != 0) {
                                            if (c.FP == 0x80000000 && c.V1 == 0xFFFFFFFF) {
                                                c.LO = 0x80000000;
                                                c.HI = 0;
                                            } else {
                                                c.LO = (uint)((int)c.FP / (int)c.V1);
                                                c.HI = (uint)((int)c.FP % (int)c.V1);
                                            }
                                        }
                                        c.A0 = c.LO;                               // mflo         $a0
                                        c.V0 = c.A0 << 16;                         // sll          $v0, $a0, 16
                                        c.V0 = (uint)((int)c.V0 >> 16);            // sra          $v0, $v0, 16
                                        // Only the low 16 bits of the half-width are tested, as a
                                        // signed value. Records whose half-width comes out at 96
                                        // or more are dropped.
                                        c.V0 = (uint)((int)c.V0 < 96 ? 1 : 0);     // slti         $v0, $v0, 0x60
                                        if (c.V0 != 0) {
                                            if (c.V1 != 0) {
                                                if (c.S7 == 0x80000000 && c.V1 == 0xFFFFFFFF) {
                                                    c.LO = 0x80000000;
                                                    c.HI = 0;
                                                } else {
                                                    // The half-height is S7 / index, under the same
                                                    // guards; 4096 / 128 = 32.
                                                    c.LO = (uint)((int)c.S7 / (int)c.V1);
                                                    c.HI = (uint)((int)c.S7 % (int)c.V1);
                                                }
                                            }
                                            c.V1 = c.LO;                                       // mflo         $v1
                                            c.V0 = c.SP + 0x18;                                // addiu        $v0, $sp, 0x18
                                            uint value_1 = Gte.Read(14);
                                            memory.WriteU32(c.V0, value_1);                    // swc2         $14, 0x0($v0)
                                            // Corners are written as halfwords around the screen
                                            // point, with X at SP+0x18 and Y at SP+0x1A. +4/+6 is
                                            // (X-w, Y-h), +0xC/+0xE is (X+w, Y-h), +0x14/+0x16 is
                                            // (X-w, Y+h) and +0x1C/+0x1E is (X+w, Y+h). The words
                                            // at +8, +0x10, +0x18 and +0x20 are left unchanged.
                                            // Sums wrap at 16 bits.
                                            c.V0 = memory.ReadU16(c.SP + 0x18);                // lhu          $v0, 0x18($sp)
                                            c.V0 = c.V0 - c.A0;                                // subu         $v0, $v0, $a0
                                            memory.WriteU16(c.A1 + 0x4, (ushort)c.V0);         // sh           $v0, 0x4($a1)
                                            memory.WriteU16(c.A1 + 0x14, (ushort)c.V0);        // sh           $v0, 0x14($a1)
                                            c.V0 = memory.ReadU16(c.SP + 0x18);                // lhu          $v0, 0x18($sp)
                                            c.V0 = c.V0 + c.A0;                                // addu         $v0, $v0, $a0
                                            memory.WriteU16(c.A1 + 0xC, (ushort)c.V0);         // sh           $v0, 0xc($a1)
                                            memory.WriteU16(c.A1 + 0x1C, (ushort)c.V0);        // sh           $v0, 0x1c($a1)
                                            c.V0 = memory.ReadU16(c.SP + 0x1A);                // lhu          $v0, 0x1a($sp)
                                            c.V0 = c.V0 - c.V1;                                // subu         $v0, $v0, $v1
                                            memory.WriteU16(c.A1 + 0x6, (ushort)c.V0);         // sh           $v0, 0x6($a1)
                                            memory.WriteU16(c.A1 + 0xE, (ushort)c.V0);         // sh           $v0, 0xe($a1)
                                            c.V0 = memory.ReadU16(c.SP + 0x1A);                // lhu          $v0, 0x1a($sp)
                                            c.V0 = c.V0 + c.V1;                                // addu         $v0, $v0, $v1
                                            memory.WriteU16(c.A1 + 0x1E, (ushort)c.V0);        // sh           $v0, 0x1e($a1)
                                            memory.WriteU16(c.A1 + 0x16, (ushort)c.V0);        // sh           $v0, 0x16($a1)
                                            // The word at record+0x24 is copied unchanged to
                                            // packet+4.
                                            c.V0 = memory.ReadU32(c.A2);                       // lw           $v0, 0x0($a2)
                                            memory.WriteU32(c.A1, c.V0);                       // sw           $v0, 0x0($a1)
                                            c.V0 = 0x1F800000;                                 // lui          $v0, 0x1f80
                                            // The table entry is the word at 0x1F80009C plus index
                                            // * 4, so index 0x200 reads the word 0x800 bytes in.
                                            c.A0 = memory.ReadU32(c.SP + 0x20);                // lw           $a0, 0x20($sp)
                                            c.V0 = memory.ReadU32(c.V0 + 0x9C);                // lw           $v0, 0x9c($v0)
                                            // This links the packet at the head of the table
                                            // entry's list. The packet's header keeps its top byte
                                            // and takes the entry's 24-bit link, and only then
                                            // does the entry take the packet's low 24 bits.
                                            // Reversing the two stores would make the packet point
                                            // at itself and drop the rest of the list. Packets
                                            // added later at the same index come earlier in the
                                            // list.
                                            c.V1 = memory.ReadU32(c.S3);                       // lw           $v1, 0x0($s3)
                                            c.A0 = c.A0 << 2;                                  // sll          $a0, $a0, 2
                                            c.A0 = c.A0 + c.V0;                                // addu         $a0, $a0, $v0
                                            c.V0 = memory.ReadU32(c.A0);                       // lw           $v0, 0x0($a0)
                                            c.V1 = c.V1 & c.T0;                                // and          $v1, $v1, $t0
                                            c.V0 = c.V0 & c.A3;                                // and          $v0, $v0, $a3
                                            c.V1 = c.V1 | c.V0;                                // or           $v1, $v1, $v0
                                            memory.WriteU32(c.S3, c.V1);                       // sw           $v1, 0x0($s3)
                                            c.V0 = memory.ReadU32(c.A0);                       // lw           $v0, 0x0($a0)
                                            c.V1 = c.S3 & c.A3;                                // and          $v1, $s3, $a3
                                            c.V0 = c.V0 & c.T0;                                // and          $v0, $v0, $t0
                                            c.V0 = c.V0 | c.V1;                                // or           $v0, $v0, $v1
                                            memory.WriteU32(c.A0, c.V0);                       // sw           $v0, 0x0($a0)
                                        }
                                    }
                                }
                            }
                            // The pointers advance even for skipped records, which keeps packet i
                            // paired with record i.
                            c.A2 = c.A2 + 0x28;                                // addiu        $a2, $a2, 0x28
                            c.S5 = c.S5 + 0x28;                                // addiu        $s5, $s5, 0x28
                            c.A1 = c.A1 + 0x28;                                // addiu        $a1, $a1, 0x28
                            c.S3 = c.S3 + 0x28;                                // addiu        $s3, $s3, 0x28
                            c.V0 = c.S4;                                       // or           $v0, $zero, $s4
                            if (c.V0 == 0) {
                                break;
                            }
                            c.S4 = c.S4 - 0x1;                                 // addiu        $s4, $s4, -0x1
                        }
                        c.S4 = c.S4 - 0x1;                                     // addiu        $s4, $s4, -0x1
                    }
                }
            }
            c.RA = memory.ReadU32(c.SP + 0x4C);                // lw           $ra, 0x4c($sp)
            c.FP = memory.ReadU32(c.SP + 0x48);                // lw           $fp, 0x48($sp)
            c.S7 = memory.ReadU32(c.SP + 0x44);                // lw           $s7, 0x44($sp)
            c.S6 = memory.ReadU32(c.SP + 0x40);                // lw           $s6, 0x40($sp)
            c.S5 = memory.ReadU32(c.SP + 0x3C);                // lw           $s5, 0x3c($sp)
            c.S4 = memory.ReadU32(c.SP + 0x38);                // lw           $s4, 0x38($sp)
            c.S3 = memory.ReadU32(c.SP + 0x34);                // lw           $s3, 0x34($sp)
            c.S2 = memory.ReadU32(c.SP + 0x30);                // lw           $s2, 0x30($sp)
            c.S1 = memory.ReadU32(c.SP + 0x2C);                // lw           $s1, 0x2c($sp)
            c.S0 = memory.ReadU32(c.SP + 0x28);                // lw           $s0, 0x28($sp)
            c.SP = c.SP + 0x50;                                // addiu        $sp, $sp, 0x50
        }

        /// <summary>
        /// Second entry point into the same body, starting just after the first multiply has been
        /// issued. It allocates no frame and saves nothing, yet it restores S0–S7, FP and RA from
        /// SP+0x28..0x4C and pops 0x50. So the caller must already have built exactly the frame
        /// func_8001454C_hr builds. On entry V0 must hold 0x1F800000, LO the width product, and A0,
        /// A1, A2, A3, T0 and S6 the values func_8001454C_hr has at that point.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800145B0_hr(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            // V0 must already be 0x1F800000 on entry. The word at +4 selects the packet slot
            // exactly as in func_8001454C_hr.
            c.V0 = memory.ReadU32(c.V0 + 0x4);                 // lw           $v0, 0x4($v0)
            c.V0 = c.V0 << 2;                                  // sll          $v0, $v0, 2
            c.A0 = c.A0 + c.V0;                                // addu         $a0, $a0, $v0
            c.V0 = memory.ReadU8(c.A1 + 0x3);                  // lbu          $v0, 0x3($a1)
            // LO must hold the width product on entry, because nothing in this function computes
            // it.
            c.FP = c.LO;                                       // mflo         $fp
            c.V0 = c.V0 - 2;                                   // addiu        $v0, $v0, -0x2
            // A1 must still point at the table entry and A2 must hold the scale, both as
            // func_8001454C_hr left them.
            long result_0 = (long)(int)c.V0 * (long)(int)c.A2;
            c.LO = (uint)result_0;
            c.HI = (uint)(result_0 >> 32);
            c.S5 = memory.ReadU32(c.A3 + 0x20);                // lw           $s5, 0x20($a3)
            c.S4 = memory.ReadU16(c.A3 + 0x18);                // lhu          $s4, 0x18($a3)
            c.V1 = memory.ReadU16(c.T0 + 0xA);                 // lhu          $v1, 0xa($t0)
            c.S3 = memory.ReadU32(c.A0 + 0xC);                 // lw           $s3, 0xc($a0)
            c.V1 = c.V1 & 0x40;                                // andi         $v1, $v1, 0x40
            c.S7 = c.LO;                                       // mflo         $s7
            // From here on the body matches func_8001454C_hr, with the same gates, count rule,
            // depth limits and list linking.
            if (c.V1 == 0) {
                c.V0 = memory.ReadU16(c.A3 + 0x2);             // lhu          $v0, 0x2($a3)
                c.V0 = c.V0 & 0x4;                             // andi         $v0, $v0, 0x4
                if (c.V0 != 0) {
                    c.S2 = c.S6 + 0xA0;                        // addiu        $s2, $s6, 0xa0
                } else {
                    c.S2 = c.S6 + 0xA0;                        // addiu        $s2, $s6, 0xa0
                    c.A0 = c.S2;                               // or           $a0, $zero, $s2
                    c.S1 = 0x1F800000;                         // lui          $s1, 0x1f80
                    c.A1 = memory.ReadU32(c.T0 + 0xC);         // lw           $a1, 0xc($t0)
                    c.A2 = memory.ReadU32(c.S1 + 0x34);        // lw           $a2, 0x34($s1)
                    c.S0 = 0x1F800000;                         // lui          $s0, 0x1f80
                    memory.WriteU32(c.S0 + 0x38, c.A1);        // sw           $a1, 0x38($s0)
                    c.RA = 0x80014624;
                    MediEvil_game.func_800A4E3C(c, m);
                    c.A2 = memory.ReadU32(c.S0 + 0x38);        // lw           $a2, 0x38($s0)
                    c.V1 = memory.ReadU32(c.S6 + 0x7C);        // lw           $v1, 0x7c($s6)
                    c.V0 = memory.ReadU16(c.A2 + 0x14);        // lhu          $v0, 0x14($a2)
                    c.V1 = memory.ReadU16(c.V1 + 0x74);        // lhu          $v1, 0x74($v1)
                    c.A0 = c.S2;                               // or           $a0, $zero, $s2
                    c.V0 = c.V0 - c.V1;                        // subu         $v0, $v0, $v1
                    memory.WriteU16(c.SP + 0x10, (ushort)c.V0); // sh          $v0, 0x10($sp)
                    c.V1 = memory.ReadU32(c.S6 + 0x7C);        // lw           $v1, 0x7c($s6)
                    c.V0 = memory.ReadU16(c.A2 + 0x18);        // lhu          $v0, 0x18($a2)
                    c.V1 = memory.ReadU16(c.V1 + 0x78);        // lhu          $v1, 0x78($v1)
                    c.A1 = c.SP + 0x10;                        // addiu        $a1, $sp, 0x10
                    c.V0 = c.V0 - c.V1;                        // subu         $v0, $v0, $v1
                    memory.WriteU16(c.SP + 0x12, (ushort)c.V0); // sh          $v0, 0x12($sp)
                    c.V1 = memory.ReadU32(c.S6 + 0x7C);        // lw           $v1, 0x7c($s6)
                    c.V0 = memory.ReadU16(c.A2 + 0x1C);        // lhu          $v0, 0x1c($a2)
                    c.A2 = memory.ReadU32(c.S1 + 0x34);        // lw           $a2, 0x34($s1)
                    c.V1 = memory.ReadU16(c.V1 + 0x7C);        // lhu          $v1, 0x7c($v1)
                    c.A2 = c.A2 + 0x14;                        // addiu        $a2, $a2, 0x14
                    c.V0 = c.V0 - c.V1;                        // subu         $v0, $v0, $v1
                    memory.WriteU16(c.SP + 0x14, (ushort)c.V0); // sh          $v0, 0x14($sp)
                    c.RA = 0x80014678;
                    MediEvil_game.func_800A4880(c, m);
                    c.S1 = c.S1 + 0x34;                        // addiu        $s1, $s1, 0x34
                    c.T1 = memory.ReadU32(c.S1);               // lw           $t1, 0x0($s1)
                    c.T4 = memory.ReadU32(c.T1);               // lw           $t4, 0x0($t1)
                    c.T5 = memory.ReadU32(c.T1 + 0x4);         // lw           $t5, 0x4($t1)
                    Gte.WriteControl(0, c.T4, 0x8001468C);     // ctc2         $t4, $0
                    Gte.WriteControl(1, c.T5, 0x80014690);     // ctc2         $t5, $1
                    c.T4 = memory.ReadU32(c.T1 + 0x8);         // lw           $t4, 0x8($t1)
                    c.T5 = memory.ReadU32(c.T1 + 0xC);         // lw           $t5, 0xc($t1)
                    c.T6 = memory.ReadU32(c.T1 + 0x10);        // lw           $t6, 0x10($t1)
                    Gte.WriteControl(2, c.T4, 0x800146A0);     // ctc2         $t4, $2
                    Gte.WriteControl(3, c.T5, 0x800146A4);     // ctc2         $t5, $3
                    Gte.WriteControl(4, c.T6, 0x800146A8);     // ctc2         $t6, $4
                    c.T4 = memory.ReadU32(c.T1 + 0x14);        // lw           $t4, 0x14($t1)
                    c.T5 = memory.ReadU32(c.T1 + 0x18);        // lw           $t5, 0x18($t1)
                    Gte.WriteControl(5, c.T4, 0x800146B4);     // ctc2         $t4, $5
                    c.T6 = memory.ReadU32(c.T1 + 0x1C);        // lw           $t6, 0x1c($t1)
                    Gte.WriteControl(6, c.T5, 0x800146BC);     // ctc2         $t5, $6
                    Gte.WriteControl(7, c.T6, 0x800146C0);     // ctc2         $t6, $7
                    c.V0 = c.S4;                               // or           $v0, $zero, $s4
                    if (c.V0 == 0) {
                        c.S4 = c.S4 - 0x1;                     // addiu        $s4, $s4, -0x1
                    } else {
                        c.S4 = c.S4 - 0x1;                     // addiu        $s4, $s4, -0x1
                        c.A3 = 0xFF0000;                       // lui          $a3, 0xff
                        c.A3 = c.A3 | 0xFFFF;                  // ori          $a3, $a3, 0xffff
                        c.T0 = 0xFF000000;                     // lui          $t0, 0xff00
                        c.A1 = c.S3 + 0x4;                     // addiu        $a1, $s3, 0x4
                        c.A2 = c.S5 + 0x24;                    // addiu        $a2, $s5, 0x24
                        while (true) {
                            Interrupts.Poll(c, m);
                            c.V0 = memory.ReadU32(c.A2 - 0x4);                 // lw           $v0, -0x4($a2)
                            if (c.V0 != 0) {
                                c.V0 = (uint)(short)memory.ReadU16(c.S5 + 0x2);    // lh           $v0, 0x2($s5)
                                memory.WriteU16(c.SP + 0x10, (ushort)c.V0);        // sh           $v0, 0x10($sp)
                                c.V0 = (uint)(short)memory.ReadU16(c.A2 - 0x1E);   // lh           $v0, -0x1e($a2)
                                memory.WriteU16(c.SP + 0x12, (ushort)c.V0);        // sh           $v0, 0x12($sp)
                                c.V0 = (uint)(short)memory.ReadU16(c.A2 - 0x1A);   // lh           $v0, -0x1a($a2)
                                memory.WriteU16(c.SP + 0x14, (ushort)c.V0);        // sh           $v0, 0x14($sp)
                                c.V0 = c.SP + 0x10;                                // addiu        $v0, $sp, 0x10
                                uint input_0 = memory.ReadU32(c.V0);
                                Gte.Write(0, input_0);
                                uint input_1 = memory.ReadU32(c.V0 + 0x4);
                                Gte.Write(1, input_1);
                                Gte.Rtps(12, false);
                                c.V0 = c.SP + 0x20;                                // addiu        $v0, $sp, 0x20
                                uint value_0 = Gte.Read(19);
                                memory.WriteU32(c.V0, value_0);                    // swc2         $19, 0x0($v0)
                                c.V0 = 0x1F800000;                                 // lui          $v0, 0x1f80
                                c.V1 = memory.ReadU16(c.V0 + 0x8C);                // lhu          $v1, 0x8c($v0)
                                c.V0 = memory.ReadU32(c.SP + 0x20);                // lw           $v0, 0x20($sp)
                                c.V1 = (uint)((int)c.V0 >> ((int)c.V1 & 31));      // srav         $v1, $v0, $v1
                                if ((int)c.V1 <= 0) {
                                    memory.WriteU32(c.SP + 0x20, c.V1);            // sw           $v1, 0x20($sp)
                                } else {
                                    memory.WriteU32(c.SP + 0x20, c.V1);            // sw           $v1, 0x20($sp)
                                    c.V0 = 0x1F800000;                             // lui          $v0, 0x1f80
                                    c.V0 = memory.ReadU16(c.V0 + 0x8E);            // lhu          $v0, 0x8e($v0)
                                    c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);  // slt          $v0, $v1, $v0
                                    if (c.V0 != 0) {
                                        if (c.V1 != 0) {
                                            if (c.FP == 0x80000000 && c.V1 == 0xFFFFFFFF) {
                                                c.LO = 0x80000000;
                                                c.HI = 0;
                                            } else {
                                                c.LO = (uint)((int)c.FP / (int)c.V1);
                                                c.HI = (uint)((int)c.FP % (int)c.V1);
                                            }
                                        }
                                        c.A0 = c.LO;                               // mflo         $a0
                                        c.V0 = c.A0 << 16;                         // sll          $v0, $a0, 16
                                        c.V0 = (uint)((int)c.V0 >> 16);            // sra          $v0, $v0, 16
                                        c.V0 = (uint)((int)c.V0 < 96 ? 1 : 0);     // slti         $v0, $v0, 0x60
                                        if (c.V0 != 0) {
                                            if (c.V1 != 0) {
                                                if (c.S7 == 0x80000000 && c.V1 == 0xFFFFFFFF) {
                                                    c.LO = 0x80000000;
                                                    c.HI = 0;
                                                } else {
                                                    c.LO = (uint)((int)c.S7 / (int)c.V1);
                                                    c.HI = (uint)((int)c.S7 % (int)c.V1);
                                                }
                                            }
                                            c.V1 = c.LO;                                       // mflo         $v1
                                            c.V0 = c.SP + 0x18;                                // addiu        $v0, $sp, 0x18
                                            uint value_1 = Gte.Read(14);
                                            memory.WriteU32(c.V0, value_1);                    // swc2         $14, 0x0($v0)
                                            c.V0 = memory.ReadU16(c.SP + 0x18);                // lhu          $v0, 0x18($sp)
                                            c.V0 = c.V0 - c.A0;                                // subu         $v0, $v0, $a0
                                            memory.WriteU16(c.A1 + 0x4, (ushort)c.V0);         // sh           $v0, 0x4($a1)
                                            memory.WriteU16(c.A1 + 0x14, (ushort)c.V0);        // sh           $v0, 0x14($a1)
                                            c.V0 = memory.ReadU16(c.SP + 0x18);                // lhu          $v0, 0x18($sp)
                                            c.V0 = c.V0 + c.A0;                                // addu         $v0, $v0, $a0
                                            memory.WriteU16(c.A1 + 0xC, (ushort)c.V0);         // sh           $v0, 0xc($a1)
                                            memory.WriteU16(c.A1 + 0x1C, (ushort)c.V0);        // sh           $v0, 0x1c($a1)
                                            c.V0 = memory.ReadU16(c.SP + 0x1A);                // lhu          $v0, 0x1a($sp)
                                            c.V0 = c.V0 - c.V1;                                // subu         $v0, $v0, $v1
                                            memory.WriteU16(c.A1 + 0x6, (ushort)c.V0);         // sh           $v0, 0x6($a1)
                                            memory.WriteU16(c.A1 + 0xE, (ushort)c.V0);         // sh           $v0, 0xe($a1)
                                            c.V0 = memory.ReadU16(c.SP + 0x1A);                // lhu          $v0, 0x1a($sp)
                                            c.V0 = c.V0 + c.V1;                                // addu         $v0, $v0, $v1
                                            memory.WriteU16(c.A1 + 0x1E, (ushort)c.V0);        // sh           $v0, 0x1e($a1)
                                            memory.WriteU16(c.A1 + 0x16, (ushort)c.V0);        // sh           $v0, 0x16($a1)
                                            c.V0 = memory.ReadU32(c.A2);                       // lw           $v0, 0x0($a2)
                                            memory.WriteU32(c.A1, c.V0);                       // sw           $v0, 0x0($a1)
                                            c.V0 = 0x1F800000;                                 // lui          $v0, 0x1f80
                                            c.A0 = memory.ReadU32(c.SP + 0x20);                // lw           $a0, 0x20($sp)
                                            c.V0 = memory.ReadU32(c.V0 + 0x9C);                // lw           $v0, 0x9c($v0)
                                            c.V1 = memory.ReadU32(c.S3);                       // lw           $v1, 0x0($s3)
                                            c.A0 = c.A0 << 2;                                  // sll          $a0, $a0, 2
                                            c.A0 = c.A0 + c.V0;                                // addu         $a0, $a0, $v0
                                            c.V0 = memory.ReadU32(c.A0);                       // lw           $v0, 0x0($a0)
                                            c.V1 = c.V1 & c.T0;                                // and          $v1, $v1, $t0
                                            c.V0 = c.V0 & c.A3;                                // and          $v0, $v0, $a3
                                            c.V1 = c.V1 | c.V0;                                // or           $v1, $v1, $v0
                                            memory.WriteU32(c.S3, c.V1);                       // sw           $v1, 0x0($s3)
                                            c.V0 = memory.ReadU32(c.A0);                       // lw           $v0, 0x0($a0)
                                            c.V1 = c.S3 & c.A3;                                // and          $v1, $s3, $a3
                                            c.V0 = c.V0 & c.T0;                                // and          $v0, $v0, $t0
                                            c.V0 = c.V0 | c.V1;                                // or           $v0, $v0, $v1
                                            memory.WriteU32(c.A0, c.V0);                       // sw           $v0, 0x0($a0)
                                        }
                                    }
                                }
                            }
                            c.A2 = c.A2 + 0x28;                                // addiu        $a2, $a2, 0x28
                            c.S5 = c.S5 + 0x28;                                // addiu        $s5, $s5, 0x28
                            c.A1 = c.A1 + 0x28;                                // addiu        $a1, $a1, 0x28
                            c.S3 = c.S3 + 0x28;                                // addiu        $s3, $s3, 0x28
                            c.V0 = c.S4;                                       // or           $v0, $zero, $s4
                            if (c.V0 == 0) {
                                break;
                            }
                            c.S4 = c.S4 - 0x1;                                 // addiu        $s4, $s4, -0x1
                        }
                        c.S4 = c.S4 - 0x1;                                     // addiu        $s4, $s4, -0x1
                    }
                }
            }
            // The frame restored here must be the one func_8001454C_hr saved.
            c.RA = memory.ReadU32(c.SP + 0x4C);                // lw           $ra, 0x4c($sp)
            c.FP = memory.ReadU32(c.SP + 0x48);                // lw           $fp, 0x48($sp)
            c.S7 = memory.ReadU32(c.SP + 0x44);                // lw           $s7, 0x44($sp)
            c.S6 = memory.ReadU32(c.SP + 0x40);                // lw           $s6, 0x40($sp)
            c.S5 = memory.ReadU32(c.SP + 0x3C);                // lw           $s5, 0x3c($sp)
            c.S4 = memory.ReadU32(c.SP + 0x38);                // lw           $s4, 0x38($sp)
            c.S3 = memory.ReadU32(c.SP + 0x34);                // lw           $s3, 0x34($sp)
            c.S2 = memory.ReadU32(c.SP + 0x30);                // lw           $s2, 0x30($sp)
            c.S1 = memory.ReadU32(c.SP + 0x2C);                // lw           $s1, 0x2c($sp)
            c.S0 = memory.ReadU32(c.SP + 0x28);                // lw           $s0, 0x28($sp)
            c.SP = c.SP + 0x50;                                // addiu        $sp, $sp, 0x50
        }

        /// <summary>
        /// Resets the countdown word, reached through (word at 0x800EDD8C)+0x10, to 0x23.
        /// func_800148A0 decrements the same word once per call, so after a reset the word stays
        /// non-negative for 35 calls and first goes negative on the 36th.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80014884(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            c.V0 = 0x800F0000;                                 // lui          $v0, 0x800f
            // 0x800F0000 - 0x2274 is 0x800EDD8C. The counter is the word that structure's +0x10
            // points to.
            c.V0 = memory.ReadU32(c.V0 - 0x2274);              // lw           $v0, -0x2274($v0)
            c.V1 = memory.ReadU32(c.V0 + 0x10);                // lw           $v1, 0x10($v0)
            c.V0 = 0x23;                                       // addiu        $v0, $zero, 0x23
            memory.WriteU32(c.V1, c.V0);                       // sw           $v0, 0x0($v1)
        }

        /// <summary>
        /// Decrements the countdown. On every call that leaves it negative, this sets bit 0x2 of
        /// the word at structure+8 and runs two lookup passes: the first clears and the second sets
        /// bit 0x4 of the halfword at +0xA in each returned entry. Whatever the counter, every
        /// entry in the list at structure+0x14 is then adjusted. Nothing here raises the counter,
        /// so once negative it stays negative until something such as func_80014884 resets it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800148A0(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            c.V0 = 0x800F0000;                                 // lui          $v0, 0x800f
            c.A0 = memory.ReadU32(c.V0 - 0x2274);              // lw           $a0, -0x2274($v0)
            c.SP = c.SP - 0x40;                                // addiu        $sp, $sp, -0x40
            memory.WriteU32(c.SP + 0x38, c.RA);                // sw           $ra, 0x38($sp)
            memory.WriteU32(c.SP + 0x34, c.S3);                // sw           $s3, 0x34($sp)
            memory.WriteU32(c.SP + 0x30, c.S2);                // sw           $s2, 0x30($sp)
            memory.WriteU32(c.SP + 0x2C, c.S1);                // sw           $s1, 0x2c($sp)
            memory.WriteU32(c.SP + 0x28, c.S0);                // sw           $s0, 0x28($sp)
            c.S2 = memory.ReadU32(c.A0 + 0x10);                // lw           $s2, 0x10($a0)
            c.V0 = memory.ReadU32(c.S2 + 0x0);                 // lw           $v0, 0x0($s2)
            c.V0 = c.V0 - 0x1;                                 // addiu        $v0, $v0, -0x1
            // The test is signed and comes after the decrement. The expired block runs when the
            // counter was 0 or already negative, so 0 becomes -1.
            if ((int)c.V0 >= 0) {
                memory.WriteU32(c.S2 + 0x0, c.V0);             // sw           $v0, 0x0($s2)
            } else {
                // The decremented value is stored on both paths, so repeated calls keep counting
                // down below zero.
                memory.WriteU32(c.S2 + 0x0, c.V0);             // sw           $v0, 0x0($s2)
                c.S0 = 0;                                      // addiu        $s0, $zero, 0
                c.V0 = 0x80020000;                             // lui          $v0, 0x8002
                c.S3 = c.V0 - 0x5F80;                          // addiu        $s3, $v0, -0x5f80
                c.V1 = 0x1F800000;                             // lui          $v1, 0x1f80
                // Bit 0x2 in the word at structure+8 is set each time this block runs, and it is
                // never cleared here.
                c.V0 = memory.ReadU32(c.A0 + 0x8);             // lw           $v0, 0x8($a0)
                // S1 = word at 0x1F800010 is passed to func_8005B078 as the second stack argument.
                // Afterwards it is read as an array of word pointers, indexed up to the count the
                // call returns.
                c.S1 = memory.ReadU32(c.V1 + 0x10);            // lw           $s1, 0x10($v1)
                c.V0 = c.V0 | 0x2;                             // ori          $v0, $v0, 0x2
                memory.WriteU32(c.A0 + 0x8, c.V0);             // sw           $v0, 0x8($a0)
                c.A0 = 0x12;                                   // addiu        $a0, $zero, 0x12
                // This runs for s0 = 0 and 1. Each pass reads its halfword from the table at
                // 0x8001A080 at offset s0*2.
                while (true) {
                    Interrupts.Poll(c, m);
                    c.A1 = 0;                                  // or           $a1, $zero, $zero
                    c.V0 = c.S0 << 16;                         // sll          $v0, $s0, 16
                    c.V0 = (uint)((int)c.V0 >> 15);            // sra          $v0, $v0, 15
                    c.V0 = c.V0 + c.S3;                        // addu         $v0, $v0, $s3
                    // The arguments are A0 = 0x12, A1 = 0, A2 = table halfword and A3 = 0x84C,
                    // with stack words 0, S1, 0x32, 0, 0 at SP+0x10..0x20. The second pass differs
                    // only in A3 = 0x885.
                    c.A3 = 0x84C;                              // addiu        $a3, $zero, 0x84c
                    c.A2 = memory.ReadU16(c.V0 + 0x0);         // lhu          $a2, 0x0($v0)
                    c.V0 = 0x32;                               // addiu        $v0, $zero, 0x32
                    memory.WriteU32(c.SP + 0x10, 0);           // sw           $zero, 0x10($sp)
                    memory.WriteU32(c.SP + 0x14, c.S1);        // sw           $s1, 0x14($sp)
                    memory.WriteU32(c.SP + 0x18, c.V0);        // sw           $v0, 0x18($sp)
                    memory.WriteU32(c.SP + 0x1C, 0);           // sw           $zero, 0x1c($sp)
                    memory.WriteU32(c.SP + 0x20, 0);           // sw           $zero, 0x20($sp)
                    c.RA = 0x800147D4;
                    MediEvil_game.func_8005B078(c, m);
                    // The result minus 1 is the last index, and only its low 16 bits count,
                    // sign-extended. A result of 0 gives -1 and skips the walk; a result of 3
                    // visits entries 2, 1, 0.
                    c.V0 = c.V0 - 0x1;                         // addiu        $v0, $v0, -0x1
                    c.A1 = c.V0;                               // or           $a1, $zero, $v0
                    c.V0 = c.V0 << 16;                         // sll          $v0, $v0, 16
                    if ((int)c.V0 < 0) {
                        c.V0 = c.S0 + 0x1;                     // addiu        $v0, $s0, 0x1
                    } else {
                        c.V0 = c.S0 + 0x1;                     // addiu        $v0, $s0, 0x1
                        while (true) {
                            Interrupts.Poll(c, m);
                            // The entry address is S1 + index * 4, taken from the sign-extended
                            // 16-bit index.
                            c.V0 = c.A1 << 16;                 // sll          $v0, $a1, 16
                            c.V0 = (uint)((int)c.V0 >> 14);    // sra          $v0, $v0, 14
                            c.V0 = c.V0 + c.S1;                // addu         $v0, $v0, $s1
                            c.V1 = c.A1 - 0x1;                 // addiu        $v1, $a1, -0x1
                            c.A0 = memory.ReadU32(c.V0 + 0x0); // lw           $a0, 0x0($v0)
                            c.A1 = c.V1;                       // or           $a1, $zero, $v1
                            c.V0 = memory.ReadU16(c.A0 + 0xA); // lhu          $v0, 0xa($a0)
                            c.V1 = c.V1 << 16;                 // sll          $v1, $v1, 16
                            c.V0 = c.V0 & 0xFFFB;              // andi         $v0, $v0, 0xfffb
                            // The loop breaks before its store, so the store after the loop
                            // handles index 0. Every returned entry, including the last, gets bit
                            // 0x4 cleared.
                            if ((int)c.V1 < 0) {
                                break;
                            }
                            memory.WriteU16(c.A0 + 0xA, (ushort)c.V0); // sh       $v0, 0xa($a0)
                        }
                        memory.WriteU16(c.A0 + 0xA, (ushort)c.V0);     // sh       $v0, 0xa($a0)
                        c.V0 = c.S0 + 0x1;                     // addiu        $v0, $s0, 0x1
                    }
                    c.S0 = c.V0;                               // or           $s0, $zero, $v0
                    c.V0 = c.V0 << 16;                         // sll          $v0, $v0, 16
                    c.V0 = (uint)((int)c.V0 >> 16);            // sra          $v0, $v0, 16
                    c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);      // slti         $v0, $v0, 0x2
                    if (c.V0 == 0) {
                        break;
                    }
                    // A0 is reloaded because the walk above reuses it for entry pointers.
                    c.A0 = 0x12;                               // addiu        $a0, $zero, 0x12
                }
                c.A0 = 0x12;                                   // addiu        $a0, $zero, 0x12
                // In the second pass, bit 0x4 is set on each entry found with A3 = 0x885. This
                // pass runs after the clearing pass, so an entry returned by both passes ends with
                // the bit set.
                c.S0 = 0;                                      // addiu        $s0, $zero, 0
                c.V0 = 0x80020000;                             // lui          $v0, 0x8002
                c.S3 = c.V0 - 0x5F80;                          // addiu        $s3, $v0, -0x5f80
                while (true) {
                    Interrupts.Poll(c, m);
                    c.A1 = 0;                                  // or           $a1, $zero, $zero
                    c.V0 = c.S0 << 16;                         // sll          $v0, $s0, 16
                    c.V0 = (uint)((int)c.V0 >> 15);            // sra          $v0, $v0, 15
                    c.V0 = c.V0 + c.S3;                        // addu         $v0, $v0, $s3
                    c.A3 = 0x885;                              // addiu        $a3, $zero, 0x885
                    c.A2 = memory.ReadU16(c.V0 + 0x0);         // lhu          $a2, 0x0($v0)
                    c.V0 = 0x32;                               // addiu        $v0, $zero, 0x32
                    memory.WriteU32(c.SP + 0x10, 0);           // sw           $zero, 0x10($sp)
                    memory.WriteU32(c.SP + 0x14, c.S1);        // sw           $s1, 0x14($sp)
                    memory.WriteU32(c.SP + 0x18, c.V0);        // sw           $v0, 0x18($sp)
                    memory.WriteU32(c.SP + 0x1C, 0);           // sw           $zero, 0x1c($sp)
                    memory.WriteU32(c.SP + 0x20, 0);           // sw           $zero, 0x20($sp)
                    c.RA = 0x80014870;
                    MediEvil_game.func_8005B078(c, m);
                    c.V0 = c.V0 - 0x1;                         // addiu        $v0, $v0, -0x1
                    c.A1 = c.V0;                               // or           $a1, $zero, $v0
                    c.V0 = c.V0 << 16;                         // sll          $v0, $v0, 16
                    if ((int)c.V0 < 0) {
                        c.V0 = c.S0 + 0x1;                     // addiu        $v0, $s0, 0x1
                    } else {
                        c.V0 = c.S0 + 0x1;                     // addiu        $v0, $s0, 0x1
                        while (true) {
                            Interrupts.Poll(c, m);
                            c.V0 = c.A1 << 16;                 // sll          $v0, $a1, 16
                            c.V0 = (uint)((int)c.V0 >> 14);    // sra          $v0, $v0, 14
                            c.V0 = c.V0 + c.S1;                // addu         $v0, $v0, $s1
                            c.V1 = c.A1 - 0x1;                 // addiu        $v1, $a1, -0x1
                            c.A0 = memory.ReadU32(c.V0 + 0x0); // lw           $a0, 0x0($v0)
                            c.A1 = c.V1;                       // or           $a1, $zero, $v1
                            c.V0 = memory.ReadU16(c.A0 + 0xA); // lhu          $v0, 0xa($a0)
                            c.V1 = c.V1 << 16;                 // sll          $v1, $v1, 16
                            c.V0 = c.V0 | 0x4;                 // ori          $v0, $v0, 0x4
                            if ((int)c.V1 < 0) {
                                break;
                            }
                            memory.WriteU16(c.A0 + 0xA, (ushort)c.V0); // sh       $v0, 0xa($a0)
                        }
                        memory.WriteU16(c.A0 + 0xA, (ushort)c.V0);     // sh       $v0, 0xa($a0)
                        c.V0 = c.S0 + 0x1;                     // addiu        $v0, $s0, 0x1
                    }
                    c.S0 = c.V0;                               // or           $s0, $zero, $v0
                    c.V0 = c.V0 << 16;                         // sll          $v0, $v0, 16
                    c.V0 = (uint)((int)c.V0 >> 16);            // sra          $v0, $v0, 16
                    c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);      // slti         $v0, $v0, 0x2
                    if (c.V0 == 0) {
                        break;
                    }
                    c.A0 = 0x12;                               // addiu        $a0, $zero, 0x12
                }
                c.A0 = 0x12;                                   // addiu        $a0, $zero, 0x12
            }
            c.V0 = 0x800F0000;                                 // lui          $v0, 0x800f
            c.V0 = memory.ReadU32(c.V0 - 0x2274);              // lw           $v0, -0x2274($v0)
            // This part runs on every call. The list at structure+0x14 holds a signed count at +8
            // and 8-byte entries from +0xC, each starting with an object pointer. A count of 0 or
            // less touches nothing.
            c.V0 = memory.ReadU32(c.V0 + 0x14);                // lw           $v0, 0x14($v0)
            c.A1 = memory.ReadU32(c.V0 + 0x8);                 // lw           $a1, 0x8($v0)
            if ((int)c.A1 <= 0) {
                c.A0 = c.V0 + 0xC;                             // addiu        $a0, $v0, 0xc
            } else {
                c.A0 = c.V0 + 0xC;                             // addiu        $a0, $v0, 0xc
                while (true) {
                    Interrupts.Poll(c, m);
                    // The counter is reread for each entry, but nothing in the loop changes it, so
                    // every entry takes the same branch.
                    c.V0 = memory.ReadU32(c.S2 + 0x0);         // lw           $v0, 0x0($s2)
                    if ((int)c.V0 < 0) {
                        c.V0 = memory.ReadU32(c.A0 + 0x0);     // lw           $v0, 0x0($a0)
                        c.V1 = memory.ReadU16(c.V0 + 0x2);
                        // While the counter is negative, the halfword at +2 grows by 0x140 per
                        // call and the one at +6 is zeroed; otherwise +2 grows by 1. Both wrap at
                        // 16 bits, so 0xFFC0 + 0x140 = 0x0100.
                        c.V1 = c.V1 + 0x140;
                        memory.WriteU16(c.V0 + 0x2, (ushort)c.V1);
                        c.V0 = memory.ReadU32(c.A0 + 0x0);     // lw           $v0, 0x0($a0)
                        memory.WriteU16(c.V0 + 0x6, (ushort)0); // sh          $zero, 0x6($v0)
                    } else {
                        c.V1 = memory.ReadU32(c.A0 + 0x0);     // lw           $v1, 0x0($a0)
                        c.V0 = memory.ReadU16(c.V1 + 0x2);     // lhu          $v0, 0x2($v1)
                        c.V0 = c.V0 + 0x1;                     // addiu        $v0, $v0, 0x1
                        memory.WriteU16(c.V1 + 0x2, (ushort)c.V0); // sh       $v0, 0x2($v1)
                    }
                    c.A1 = c.A1 - 0x1;                         // addiu        $a1, $a1, -0x1
                    if ((int)c.A1 <= 0) {
                        break;
                    }
                    c.A0 = c.A0 + 0x8;                         // addiu        $a0, $a0, 0x8
                }
                // The extra step past the last entry has no effect.
                c.A0 = c.A0 + 0x8;                             // addiu        $a0, $a0, 0x8
            }
            c.RA = memory.ReadU32(c.SP + 0x38);                // lw           $ra, 0x38($sp)
            c.S3 = memory.ReadU32(c.SP + 0x34);                // lw           $s3, 0x34($sp)
            c.S2 = memory.ReadU32(c.SP + 0x30);                // lw           $s2, 0x30($sp)
            c.S1 = memory.ReadU32(c.SP + 0x2C);                // lw           $s1, 0x2c($sp)
            c.S0 = memory.ReadU32(c.SP + 0x28);                // lw           $s0, 0x28($sp)
            c.SP = c.SP + 0x40;                                // addiu        $sp, $sp, 0x40
        }
    }
}
