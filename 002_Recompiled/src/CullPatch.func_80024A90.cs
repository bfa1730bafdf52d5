/*
 * Takes a list of four-vertex records for the object whose pointer is the word at GP+1120, puts
 * each record's vertices through the GTE, and writes the results back into that record. It first
 * calls two helpers and loads eight words from the block at 0x1F800000+52 into GTE control
 * registers 0 to 7. Then, for each 116-byte record, it runs Rtpt and Rtps, stores the outputs
 * through four slot pointers kept on the stack, and may write scaled byte triples into the record.
 * Records that pass the depth and flag tests are linked into the table found through the word at
 * 0x1F800000+156. Control register 26 gets a halfword at the end.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Hle;
using ZalriVel.Runtime.Memory;
using static ZalriVel.Runtime.Interrupts;

namespace Recompiled {
    public static partial class CullPatch {
        /// <summary>
        /// A0 carries the caller's argument, which points to a structure read at offsets 20, 24 and
        /// 28. All other inputs come through GP, the fixed 0x1F800000 block and the object at
        /// GP+1120. Every saved register is put back from the frame before returning.
        /// </summary>
        public static void func_80024A90(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;

            // Reserves a 136-byte frame. S0 to S6 and RA are saved at SP+104 to SP+132 so the exit
            // code can restore them. SP+16 to SP+99 hold temporaries that are built up during the
            // loop.
            c.SP = c.SP - 136u;
            mem.WriteU32(c.SP + 108u, c.S1);

            // S1 holds the object pointer for the whole function. Every field offset below that is
            // based on S1 (4, 8, 10, 12, 24, 28, 40, 44, 48, 52) belongs to this one object.
            c.S1 = mem.ReadU32(c.GP + 1120u);
            c.A2 = 0x1F800000u;
            c.A2 = mem.ReadU32(c.A2 + 52u);
            mem.WriteU32(c.SP + 104u, c.S0);
            mem.WriteU32(c.SP + 132u, c.RA);
            mem.WriteU32(c.SP + 128u, c.S6);
            mem.WriteU32(c.SP + 124u, c.S5);
            mem.WriteU32(c.SP + 120u, c.S4);
            mem.WriteU32(c.SP + 116u, c.S3);
            mem.WriteU32(c.SP + 112u, c.S2);
            // The first helper is called with the caller's argument in A0, the pointer stored at
            // object+12 in A1, and the block pointer at 0x1F800000+52 in A2. RA is set before the
            // call so the helper returns into this function.
            c.A1 = mem.ReadU32(c.S1 + 12u);
            c.S0 = c.A0;
            c.RA = 0x80024ACCu;
            MediEvil_game.func_800A4E3C(c, m);
            // S3 and S2 start at zero. Each loop pass then sets one of them to the current
            // record's slot base, depending on the record type, and the scaling step reads the one
            // set in that pass.
            c.S3 = 0;

            c.S2 = c.S3;
            c.A0 = c.S0;
            // Builds a three-halfword vector at SP+16. Each entry is the halfword at offset 20, 24
            // or 28 of the structure at object+12 minus the same field of the argument, and the
            // middle entry also subtracts the halfword at object+44. For example, 500 − 300 − 40 =
            // 160. The results are cut to 16 bits when stored.
            c.V0 = mem.ReadU32(c.S1 + 12u);
            c.V1 = mem.ReadU16(c.S0 + 20u);
            c.A2 = 0x1F800000u;
            c.A2 = mem.ReadU32(c.A2 + 52u);
            c.V0 = mem.ReadU16(c.V0 + 20u);
            c.A2 = c.A2 + 20u;
            c.V0 = c.V0 - c.V1;
            mem.WriteU16(c.SP + 16u, (ushort)c.V0);
            c.V0 = mem.ReadU32(c.S1 + 12u);
            c.V1 = mem.ReadU16(c.A0 + 24u);
            c.V0 = mem.ReadU16(c.V0 + 24u);
            c.A1 = mem.ReadU16(c.S1 + 44u);
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 - c.A1;
            mem.WriteU16(c.SP + 18u, (ushort)c.V0);
            c.V0 = mem.ReadU32(c.S1 + 12u);
            c.V1 = mem.ReadU16(c.A0 + 28u);
            c.V0 = mem.ReadU16(c.V0 + 28u);
            // The second helper is given the argument, the vector at SP+16, and a pointer 20 bytes
            // into the block at 0x1F800000+52. Control registers 5 to 7 are loaded from that same
            // 20-byte offset right after this call.
            c.A1 = c.SP + 16u;
            c.V0 = c.V0 - c.V1;
            mem.WriteU16(c.SP + 20u, (ushort)c.V0);
            c.RA = 0x80024B30u;
            MediEvil_game.func_800A4880(c, m);
            // Copies the eight words at offsets 0 to 28 of the block into GTE control registers 0
            // to 7, in order. This must finish before any Rtpt or Rtps in the loop, because those
            // use these control registers.
            c.S4 = 0x1F800000u;
            c.S4 = mem.ReadU32(c.S4 + 52u);
            c.T4 = mem.ReadU32(c.S4 + 0u);
            c.T5 = mem.ReadU32(c.S4 + 4u);
            Gte.WriteControl(0, c.T4);
            Gte.WriteControl(1, c.T5);
            c.T4 = mem.ReadU32(c.S4 + 8u);
            c.T5 = mem.ReadU32(c.S4 + 12u);
            c.T6 = mem.ReadU32(c.S4 + 16u);
            Gte.WriteControl(2, c.T4);
            Gte.WriteControl(3, c.T5);
            Gte.WriteControl(4, c.T6);
            c.T4 = mem.ReadU32(c.S4 + 20u);
            c.T5 = mem.ReadU32(c.S4 + 24u);
            Gte.WriteControl(5, c.T4);
            c.T6 = mem.ReadU32(c.S4 + 28u);
            Gte.WriteControl(6, c.T5);
            Gte.WriteControl(7, c.T6);
            // T3 walks the record list and T2 is the base of the 8-byte vertex array that the
            // record indices point into. The halfword at object+10 is a countdown that decides
            // whether the byte-triple scaling runs in this call.
            c.T3 = mem.ReadU32(c.S1 + 28u);
            c.V1 = mem.ReadU16(c.S1 + 10u);
            c.T2 = mem.ReadU32(c.S1 + 24u);
            // T8 is set to 1 only when the countdown is nonzero, and the countdown then drops by
            // one and is written back. A countdown of 2 gives two calls with scaling, and the
            // third call skips it.
            if (c.V1 == 0) {
                c.T8 = c.S3;
            } else {
                c.T8 = c.S3;
                c.T8 = 1;
                c.V0 = mem.ReadU32(c.S1 + 4u);
                c.V1 = c.V1 - 1;
                c.V0 = c.V0 & 2;
                mem.WriteU16(c.S1 + 10u, (ushort)c.V1);
                // Bit 2 of the flags word at object+4 selects the first triple source, the three
                // bytes at the pointer in object+48. Each byte is multiplied by the halfword at
                // object+8 and shifted right by 8. The results go to SP+72, SP+76 and SP+80.
                if (c.V0 != 0) {
                    c.V0 = mem.ReadU32(c.S1 + 48u);
                    c.V1 = mem.ReadU8(c.V0 + 0u);
                    c.V0 = mem.ReadU16(c.S1 + 8u);
                    { long productL_ = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)productL_; c.HI = (uint)(productL_ >> 32); }
                    { var hash = c.LO; c.S4 = hash; }
                    // Only the low 32 bits of the product are used, and the arithmetic shift by 8
                    // scales the product by factor/256. For example, byte 200 with factor 128
                    // gives 25600 >> 8 = 100.
                    c.V0 = (uint)((int)c.S4 >> 8);
                    mem.WriteU32(c.SP + 72u, c.V0);
                    c.V0 = mem.ReadU32(c.S1 + 48u);
                    c.V1 = mem.ReadU8(c.V0 + 1u);
                    c.V0 = mem.ReadU16(c.S1 + 8u);
                    { long productL_ = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)productL_; c.HI = (uint)(productL_ >> 32); }
                    { var hash = c.LO; c.S4 = hash; }
                    c.V0 = (uint)((int)c.S4 >> 8);
                    mem.WriteU32(c.SP + 76u, c.V0);
                    c.V0 = mem.ReadU32(c.S1 + 48u);
                    c.V1 = mem.ReadU8(c.V0 + 2u);
                    c.V0 = mem.ReadU16(c.S1 + 8u);
                    { long productL_ = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)productL_; c.HI = (uint)(productL_ >> 32); }
                    { var hash = c.LO; c.S4 = hash; }
                    c.V0 = (uint)((int)c.S4 >> 8);
                    mem.WriteU32(c.SP + 80u, c.V0);
                }
                // Bit 4 of the flags does the same with the three bytes at the pointer in
                // object+52. The results go to SP+88, SP+92 and SP+96, the triple used for records
                // whose type is not 6.
                c.V0 = mem.ReadU32(c.S1 + 4u);
                c.V0 = c.V0 & 4;
                if (c.V0 != 0) {
                    c.V0 = mem.ReadU32(c.S1 + 52u);
                    c.V1 = mem.ReadU8(c.V0 + 0u);
                    c.V0 = mem.ReadU16(c.S1 + 8u);
                    { long productL_ = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)productL_; c.HI = (uint)(productL_ >> 32); }
                    { var hash = c.LO; c.S4 = hash; }
                    c.V0 = (uint)((int)c.S4 >> 8);
                    mem.WriteU32(c.SP + 88u, c.V0);
                    c.V0 = mem.ReadU32(c.S1 + 52u);
                    c.V1 = mem.ReadU8(c.V0 + 1u);
                    c.V0 = mem.ReadU16(c.S1 + 8u);
                    { long productL_ = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)productL_; c.HI = (uint)(productL_ >> 32); }
                    { var hash = c.LO; c.S4 = hash; }
                    c.V0 = (uint)((int)c.S4 >> 8);
                    mem.WriteU32(c.SP + 92u, c.V0);
                    c.V0 = mem.ReadU32(c.S1 + 52u);
                    c.V1 = mem.ReadU8(c.V0 + 2u);
                    c.V0 = mem.ReadU16(c.S1 + 8u);
                    { long productL_ = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)productL_; c.HI = (uint)(productL_ >> 32); }
                    { var hash = c.LO; c.S4 = hash; }
                    c.V0 = (uint)((int)c.S4 >> 8);
                    mem.WriteU32(c.SP + 96u, c.V0);
                }
            }
            // T5 is the record count from the halfword at object+40. A halfword read cannot be
            // negative, so only a count of zero skips the loop.
            c.T5 = mem.ReadU16(c.S1 + 40u);
            if ((int)c.T5 <= 0) {
                c.S0 = 3u;
            } else {
                // S0 = 3 is the value that both flag bits together make in the slot test below. T7
                // keeps the low 24 bits of a word, T6 its top byte. T9 points at the four slot
                // pointers stored at SP+24 to SP+36.
                c.S0 = 3u;
                c.T4 = 0xFF000000u;
                c.T4 = c.T4 | CullMaskX;
                c.T7 = 0xFF0000u;
                c.T7 = c.T7 | 0xFFFF;
                c.T6 = 0xFF000000u;
                // T1 starts at record+10, so T1−6, T1−4, T1−2 and T1 are the four signed vertex
                // indices at record offsets 4, 6, 8 and 10.
                c.T9 = c.SP + 24u;
                c.T1 = c.T3 + 10u;
                do {
                    // One loop pass handles one record. Poll is called at the top of each pass.
                    Poll(c, m);
                    c.A0 = (uint)(short)mem.ReadU16(c.T1 - 6u);
                    c.V1 = (uint)(short)mem.ReadU16(c.T1 - 4u);
                    c.V0 = (uint)(short)mem.ReadU16(c.T1 - 2u);
                    // Each index is multiplied by 8 (shift by 3) and added to T2, because vertices
                    // are 8 bytes apart. For example, index 5 points to T2+40.
                    c.A0 = c.A0 << 3;
                    c.A0 = c.T2 + c.A0;
                    c.V1 = c.V1 << 3;
                    c.V1 = c.T2 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.T2 + c.V0;
                    // The first three vertices go into GTE data registers 0 to 5, two words each,
                    // and Rtpt is run on them.
                    Gte.Write(0, mem.ReadU32(c.A0 + 0u));
                    Gte.Write(1, mem.ReadU32(c.A0 + 4u));
                    Gte.Write(2, mem.ReadU32(c.V1 + 0u));
                    Gte.Write(3, mem.ReadU32(c.V1 + 4u));
                    Gte.Write(4, mem.ReadU32(c.V0 + 0u));
                    Gte.Write(5, mem.ReadU32(c.V0 + 4u));
                    NativeProjection.Rtpt(12, false);
                    // The record type at record+0 picks the slot layout. Both layouts use the word
                    // at 0x1F800000+4 as a multiplier on the record offset.
                    c.V1 = mem.ReadU32(c.T3 + 0u);
                    c.V0 = 6u;
                    if (c.V1 == c.V0) {
                        // For type 6, the shifts and adds give 52×v + 12. For v=1 the slots start
                        // at record+64 and the four slot pointers are T0+8, +20, +32 and +44, 12
                        // bytes apart.
                        c.V1 = 0x1F800000u;
                        c.V1 = mem.ReadU32(c.V1 + 4u);
                        c.V0 = c.V1 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + 12u;
                        c.T0 = c.T3 + c.V0;
                        c.S3 = c.T0;
                        c.V0 = c.T0 + 8u;
                        mem.WriteU32(c.SP + 24u, c.V0);
                        c.V0 = c.T0 + 20u;
                        mem.WriteU32(c.SP + 28u, c.V0);
                        c.V0 = c.T0 + 32u;
                        mem.WriteU32(c.SP + 32u, c.V0);
                        c.V0 = c.T0 + 44u;
                    } else {
                        // For other types, the arithmetic gives 44×v + 12. For v=1 the slots start
                        // at record+56 and the slot pointers are T0+16, +24, +32 and +40, 8 bytes
                        // apart.
                        c.V1 = 0x1F800000u;
                        c.V1 = mem.ReadU32(c.V1 + 4u);
                        c.V0 = c.V1 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 - c.V1;
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + 12u;
                        c.T0 = c.T3 + c.V0;
                        c.S2 = c.T0;
                        c.V0 = c.T0 + 16u;
                        mem.WriteU32(c.SP + 24u, c.V0);
                        c.V0 = c.T0 + 24u;
                        mem.WriteU32(c.SP + 28u, c.V0);
                        c.V0 = c.T0 + 32u;
                        mem.WriteU32(c.SP + 32u, c.V0);
                        c.V0 = c.T0 + 40u;
                    }
                    // The fourth slot pointer is stored here for both branches. T0 keeps the slot
                    // base, because the table link near the end of the pass is written at T0.
                    mem.WriteU32(c.SP + 36u, c.V0);
                    // GTE data register 12 is stored through the first slot pointer right after
                    // Rtpt, before Rtps runs. The last Store argument is bit 1 of the object
                    // flags.
                    c.S5 = mem.ReadU32(c.SP + 24u);
                    {
                        var hash = Gte.Read(12);
                        var raw = c.S5;
                        mem.WriteU32(raw, hash);
                        NativeProjection.Store(12, raw, hash, (mem.ReadU32(c.S1 + 4u) & 1u) != 0);
                    }
                    // The fourth vertex, at record offset 10, is loaded into data registers 0 and
                    // 1 and run through Rtps.
                    c.V0 = (uint)(short)mem.ReadU16(c.T1 + 0);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.T2 + c.V0;
                    Gte.Write(0, mem.ReadU32(c.V0 + 0u));
                    Gte.Write(1, mem.ReadU32(c.V0 + 4u));
                    NativeProjection.Rtps(12, false);
                    // Scaling runs only when T8 is 1, that is, when the countdown was nonzero on
                    // entry. A0 is set to the triple that matches the record type: SP+72 for type
                    // 6, SP+88 for others. The byte destinations come from S3 or S2.
                    c.V0 = 1u;
                    if (c.T8 != c.V0) {
                        c.V0 = 6u;
                    } else {
                        c.V0 = 6u;
                        c.V1 = mem.ReadU32(c.T3 + 0u);
                        if (c.V1 != c.V0) {
                            c.A0 = c.SP + 88u;
                            c.V0 = c.S2 + 12u;
                            mem.WriteU32(c.SP + 40u, c.V0);
                            c.V0 = c.S2 + 20u;
                            mem.WriteU32(c.SP + 44u, c.V0);
                            c.V0 = c.S2 + 28u;
                            mem.WriteU32(c.SP + 48u, c.V0);
                            c.V0 = c.S2 + 36u;
                        } else {
                            // The first assignment to A0 here is replaced straight away, so type-6
                            // records use the first triple at SP+72.
                            c.A0 = c.SP + 88u;
                            c.A0 = c.SP + 72u;
                            c.V0 = c.S3 + 4u;
                            mem.WriteU32(c.SP + 40u, c.V0);
                            c.V0 = c.S3 + 16u;
                            mem.WriteU32(c.SP + 44u, c.V0);
                            c.V0 = c.S3 + 28u;
                            mem.WriteU32(c.SP + 48u, c.V0);
                            c.V0 = c.S3 + 40u;
                        }
                        mem.WriteU32(c.SP + 52u, c.V0);
                        // Reads the halfword at offset 6 of each of the four vertices into SP+56
                        // to SP+68. The first one also stays in V1 for the first multiply.
                        c.V0 = (uint)(short)mem.ReadU16(c.T1 - 6u);
                        c.V0 = c.V0 << 3;
                        c.V0 = c.V0 + c.T2;
                        c.V1 = mem.ReadU16(c.V0 + 6u);
                        mem.WriteU32(c.SP + 56u, c.V1);
                        c.V0 = (uint)(short)mem.ReadU16(c.T1 - 4u);
                        c.V0 = c.V0 << 3;
                        c.V0 = c.V0 + c.T2;
                        c.V0 = mem.ReadU16(c.V0 + 6u);
                        mem.WriteU32(c.SP + 60u, c.V0);
                        c.V0 = (uint)(short)mem.ReadU16(c.T1 - 2u);
                        c.V0 = c.V0 << 3;
                        c.V0 = c.V0 + c.T2;
                        c.V0 = mem.ReadU16(c.V0 + 6u);
                        mem.WriteU32(c.SP + 64u, c.V0);
                        c.V0 = (uint)(short)mem.ReadU16(c.T1 + 0);
                        c.V0 = c.V0 << 3;
                        c.V0 = c.V0 + c.T2;
                        c.V0 = mem.ReadU16(c.V0 + 6u);
                        mem.WriteU32(c.SP + 68u, c.V0);
                        // Each destination byte is (vertex halfword × triple byte) >> 8, written
                        // to byte 0, 1 or 2 of that vertex's slot. Only the low byte is kept. For
                        // example, 128 × 100 >> 8 = 50.
                        c.V0 = mem.ReadU32(c.A0 + 0u);
                        { long productL_ = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)productL_; c.HI = (uint)(productL_ >> 32); }
                        c.V1 = mem.ReadU32(c.SP + 40u);
                        { var hash = c.LO; c.S4 = hash; }
                        c.V0 = (uint)((int)c.S4 >> 8);
                        mem.WriteU8(c.V1 + 0u, (byte)c.V0);
                        c.V1 = mem.ReadU32(c.SP + 56u);
                        c.V0 = mem.ReadU32(c.A0 + 4u);
                        { long productL_ = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)productL_; c.HI = (uint)(productL_ >> 32); }
                        c.V1 = mem.ReadU32(c.SP + 40u);
                        { var hash = c.LO; c.S4 = hash; }
                        c.V0 = (uint)((int)c.S4 >> 8);
                        mem.WriteU8(c.V1 + 1u, (byte)c.V0);
                        c.V1 = mem.ReadU32(c.SP + 56u);
                        c.V0 = mem.ReadU32(c.A0 + 8u);
                        { long productL_ = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)productL_; c.HI = (uint)(productL_ >> 32); }
                        c.V1 = mem.ReadU32(c.SP + 40u);
                        { var hash = c.LO; c.S4 = hash; }
                        c.V0 = (uint)((int)c.S4 >> 8);
                        mem.WriteU8(c.V1 + 2u, (byte)c.V0);
                        c.V1 = mem.ReadU32(c.SP + 60u);
                        c.V0 = mem.ReadU32(c.A0 + 0u);
                        { long productL_ = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)productL_; c.HI = (uint)(productL_ >> 32); }
                        c.V1 = mem.ReadU32(c.SP + 44u);
                        { var hash = c.LO; c.S4 = hash; }
                        c.V0 = (uint)((int)c.S4 >> 8);
                        mem.WriteU8(c.V1 + 0u, (byte)c.V0);
                        c.V1 = mem.ReadU32(c.SP + 60u);
                        c.V0 = mem.ReadU32(c.A0 + 4u);
                        { long productL_ = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)productL_; c.HI = (uint)(productL_ >> 32); }
                        c.V1 = mem.ReadU32(c.SP + 44u);
                        { var hash = c.LO; c.S4 = hash; }
                        c.V0 = (uint)((int)c.S4 >> 8);
                        mem.WriteU8(c.V1 + 1u, (byte)c.V0);
                        c.V1 = mem.ReadU32(c.SP + 60u);
                        c.V0 = mem.ReadU32(c.A0 + 8u);
                        { long productL_ = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)productL_; c.HI = (uint)(productL_ >> 32); }
                        c.V1 = mem.ReadU32(c.SP + 44u);
                        { var hash = c.LO; c.S4 = hash; }
                        c.V0 = (uint)((int)c.S4 >> 8);
                        mem.WriteU8(c.V1 + 2u, (byte)c.V0);
                        c.V1 = mem.ReadU32(c.SP + 64u);
                        c.V0 = mem.ReadU32(c.A0 + 0u);
                        { long productL_ = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)productL_; c.HI = (uint)(productL_ >> 32); }
                        c.V1 = mem.ReadU32(c.SP + 48u);
                        { var hash = c.LO; c.S4 = hash; }
                        c.V0 = (uint)((int)c.S4 >> 8);
                        mem.WriteU8(c.V1 + 0u, (byte)c.V0);
                        c.V1 = mem.ReadU32(c.SP + 64u);
                        c.V0 = mem.ReadU32(c.A0 + 4u);
                        { long productL_ = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)productL_; c.HI = (uint)(productL_ >> 32); }
                        c.V1 = mem.ReadU32(c.SP + 48u);
                        { var hash = c.LO; c.S4 = hash; }
                        c.V0 = (uint)((int)c.S4 >> 8);
                        mem.WriteU8(c.V1 + 1u, (byte)c.V0);
                        c.V1 = mem.ReadU32(c.SP + 64u);
                        c.V0 = mem.ReadU32(c.A0 + 8u);
                        { long productL_ = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)productL_; c.HI = (uint)(productL_ >> 32); }
                        c.V1 = mem.ReadU32(c.SP + 48u);
                        { var hash = c.LO; c.S4 = hash; }
                        c.V0 = (uint)((int)c.S4 >> 8);
                        mem.WriteU8(c.V1 + 2u, (byte)c.V0);
                        c.V1 = mem.ReadU32(c.SP + 68u);
                        c.V0 = mem.ReadU32(c.A0 + 0u);
                        { long productL_ = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)productL_; c.HI = (uint)(productL_ >> 32); }
                        c.V1 = mem.ReadU32(c.SP + 52u);
                        { var hash = c.LO; c.S4 = hash; }
                        c.V0 = (uint)((int)c.S4 >> 8);
                        mem.WriteU8(c.V1 + 0u, (byte)c.V0);
                        c.V1 = mem.ReadU32(c.SP + 68u);
                        c.V0 = mem.ReadU32(c.A0 + 4u);
                        { long productL_ = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)productL_; c.HI = (uint)(productL_ >> 32); }
                        c.V1 = mem.ReadU32(c.SP + 52u);
                        { var hash = c.LO; c.S4 = hash; }
                        c.V0 = (uint)((int)c.S4 >> 8);
                        mem.WriteU8(c.V1 + 1u, (byte)c.V0);
                        c.V1 = mem.ReadU32(c.SP + 68u);
                        c.V0 = mem.ReadU32(c.A0 + 8u);
                        { long productL_ = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)productL_; c.HI = (uint)(productL_ >> 32); }
                        c.V1 = mem.ReadU32(c.SP + 52u);
                        { var hash = c.LO; c.S4 = hash; }
                        c.V0 = (uint)((int)c.S4 >> 8);
                        mem.WriteU8(c.V1 + 2u, (byte)c.V0);
                    }
                    // Moves T1 and T3 to the next record, so records are 116 bytes apart. This
                    // happens before the depth test, so T0 is the only pointer left to the current
                    // record.
                    c.T1 = c.T1 + 116;
                    c.T3 = c.T3 + 116u;
                    // The four values from data registers 16 to 19 overwrite SP+56 to SP+68. The
                    // vertex halfwords stored there are already used, so nothing is lost.
                    c.V0 = c.SP + 56u;
                    mem.WriteU32(c.V0, Gte.Read(16));
                    mem.WriteU32(c.V0 + 4u, Gte.Read(17));
                    mem.WriteU32(c.V0 + 8u, Gte.Read(18));
                    mem.WriteU32(c.V0 + 12u, Gte.Read(19));
                    // V1 becomes the signed minimum of the four values. If any of them is
                    // negative, the record is skipped with no further writes.
                    c.V1 = mem.ReadU32(c.SP + 68u);
                    c.A2 = mem.ReadU32(c.SP + 64u);
                    c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.V1 = c.A2;
                    }
                    c.A1 = mem.ReadU32(c.SP + 60u);
                    c.V0 = (uint)((int)c.V1 < (int)c.A1 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.V1 = c.A1;
                    }
                    c.A0 = mem.ReadU32(c.SP + 56u);
                    c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.V1 = c.A0;
                    }
                    if ((int)c.V1 >= 0) {
                        // When bit 1 of the flags is clear, the table index comes from the four
                        // values. When it is set, the index is the word at 0x800F0000−4628 minus
                        // one, and the record is always accepted.
                        c.V0 = mem.ReadU32(c.S1 + 4u);
                        c.V0 = c.V0 & 1;
                        bool inRange;
                        if (c.V0 == 0) {
                            c.V0 = 0x800F0000u;
                            // The sum of the four values is shifted right by 2 plus the halfword
                            // at 0x1F800000+140. With a shift field of 0 and values 100, 200, 300
                            // and 400, this gives 1000 >> 2 = 250.
                            c.A0 = c.A0 + c.A1;
                            c.A0 = c.A0 + c.A2;
                            c.V0 = mem.ReadU32(c.SP + 68u);
                            c.V1 = 0x1F800000u;
                            c.V1 = mem.ReadU16(c.V1 + 140u);
                            c.A0 = c.A0 + c.V0;
                            c.V1 = c.V1 + 2u;
                            c.V0 = 0x1F800000u;
                            c.V0 = mem.ReadU16(c.V0 + 142u);
                            c.A0 = (uint)((int)c.A0 >> (int)c.V1);
                            c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                            // The index passes only if it is at least 2 and below the halfword at
                            // 0x1F800000+142.
                            if (c.V0 == 0) {
                                c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
                                inRange = false;
                            } else {
                                c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
                                inRange = c.V0 == 0;
                            }
                        } else {
                            c.V0 = 0x800F0000u;
                            c.V0 = mem.ReadU32(c.V0 - 4628);
                            c.A0 = c.V0 - 1u;
                            inRange = true;
                        }
                        if (inRange) {
                            // Stores data registers 12, 13 and 14 through slot pointers 1, 2 and
                            // 3, each with the same Store call and flag as slot 0.
                            c.S5 = mem.ReadU32(c.SP + 28u);
                            c.S6 = mem.ReadU32(c.SP + 32u);
                            c.S4 = mem.ReadU32(c.SP + 36u);
                            {
                                var hash = Gte.Read(12);
                                var raw = c.S5;
                                mem.WriteU32(raw, hash);
                                NativeProjection.Store(12, raw, hash, (mem.ReadU32(c.S1 + 4u) & 1u) != 0);
                            }
                            {
                                var hash = Gte.Read(13);
                                var raw = c.S6;
                                mem.WriteU32(raw, hash);
                                NativeProjection.Store(13, raw, hash, (mem.ReadU32(c.S1 + 4u) & 1u) != 0);
                            }
                            {
                                var hash = Gte.Read(14);
                                var raw = c.S4;
                                mem.WriteU32(raw, hash);
                                NativeProjection.Store(14, raw, hash, (mem.ReadU32(c.S1 + 4u) & 1u) != 0);
                            }
                            // Visible stays true if any of the four slot words gives zero for
                            // CullBias(word) & T4. The slot-by-slot check runs only when all four
                            // give nonzero.
                            bool visible = true;
                            c.V0 = mem.ReadU32(c.SP + 24u);
                            c.V0 = mem.ReadU32(c.V0 + 0u);
                            c.V0 = CullBias(c.V0) & c.T4;
                            if (c.V0 != 0) {
                                c.V0 = mem.ReadU32(c.SP + 28u);
                                c.V0 = mem.ReadU32(c.V0 + 0u);
                                c.V0 = CullBias(c.V0) & c.T4;
                                if (c.V0 != 0) {
                                    c.V0 = mem.ReadU32(c.SP + 32u);
                                    c.V0 = mem.ReadU32(c.V0 + 0u);
                                    c.V0 = CullBias(c.V0) & c.T4;
                                    if (c.V0 != 0) {
                                        c.V0 = mem.ReadU32(c.SP + 36u);
                                        c.V0 = mem.ReadU32(c.V0 + 0u);
                                        c.V0 = CullBias(c.V0) & c.T4;
                                        if (c.V0 != 0) {
                                            // Walks slot pointers 3 down to 0, starting at SP+36.
                                            // Bit 2 is set when the masked CullBias test is zero
                                            // but the top byte is nonzero. Bit 1 is set when the
                                            // test is nonzero but the top byte is zero.
                                            c.A1 = 0u;
                                            visible = false;
                                            c.A3 = 3u;
                                            c.A2 = c.T9 + 12u;
                                            while (true) {
                                                Poll(c, m);
                                                c.V0 = mem.ReadU32(c.A2 + 0u);
                                                c.V1 = mem.ReadU32(c.V0 + 0u);
                                                c.V0 = CullBias(c.V1) & CullMaskX;
                                                bool flagged = false;
                                                if (c.V0 == 0) {
                                                    c.V0 = c.V1 & c.T6;
                                                    if (c.V0 != 0) {
                                                        c.A1 = c.A1 | 2;
                                                        flagged = true;
                                                    }
                                                } else {
                                                    c.V0 = c.V1 & c.T6;
                                                    if (c.V0 == 0) {
                                                        c.A1 = c.A1 | 1;
                                                        flagged = true;
                                                    }
                                                }
                                                // Visibility comes back only when one slot's flag
                                                // has just been set and A1 then equals 3. Both bits
                                                // have to come from different slots. Four slots
                                                // without that make the record hidden.
                                                if (flagged && c.A1 == c.S0) {
                                                    visible = true;
                                                    break;
                                                }
                                                c.A3 = c.A3 - 1u;
                                                if ((int)c.A3 < 0) {
                                                    break;
                                                }
                                                c.A2 = c.A2 - 4u;
                                            }
                                            if (!visible) {
                                                c.A2 = c.A2 - 4u;
                                            }
                                        } else {
                                            c.A1 = 0u;
                                        }
                                    }
                                }
                            }
                            if (visible) {
                                Poll(c, m);
                                // The index is multiplied by 4 to get a word offset into the table
                                // at 0x1F800000+156. For example, index 250 points to table+1000.
                                c.A0 = c.A0 << 2;
                                c.V0 = 0x1F800000u;
                                c.V0 = mem.ReadU32(c.V0 + 156);
                                // The record word at T0 keeps its own top byte and takes the low
                                // 24 bits of the table entry. The entry then keeps its top byte
                                // and takes the low 24 bits of T0, so the record goes in at the
                                // head of that entry's chain.
                                c.V1 = mem.ReadU32(c.T0 + 0u);
                                c.A0 = c.A0 + c.V0;
                                c.V0 = mem.ReadU32(c.A0 + 0u);
                                c.V1 = c.V1 & c.T6;
                                c.V0 = c.V0 & c.T7;
                                c.V1 = c.V1 | c.V0;
                                mem.WriteU32(c.T0 + 0u, c.V1);
                                c.V0 = mem.ReadU32(c.A0 + 0u);
                                c.V1 = c.T0 & c.T7;
                                c.V0 = c.V0 & c.T6;
                                c.V0 = c.V0 | c.V1;
                                mem.WriteU32(c.A0 + 0u, c.V0);
                            }
                        }
                    }
                    // The loop runs while the count stays positive, once per record.
                    c.T5 = c.T5 - 1u;
                } while ((int)c.T5 > 0);
            }
            // After the loop, the halfword at 0x800F0000−4640 is written at offset 192 of the
            // structure pointed to by GP+1504, and also into GTE control register 26.
            c.V0 = 0x800F0000u;
            c.V1 = mem.ReadU32(c.GP + 1504u);
            c.V0 = mem.ReadU16(c.V0 - 4640);
            mem.WriteU16(c.V1 + 192u, (ushort)c.V0);
            Gte.WriteControl(26, c.V0);
            // Restores RA and S0 to S6 from the frame and releases the 136 bytes, so the caller
            // sees its saved registers unchanged.
            c.RA = mem.ReadU32(c.SP + 132u);
            c.S6 = mem.ReadU32(c.SP + 128u);
            c.S5 = mem.ReadU32(c.SP + 124u);
            c.S4 = mem.ReadU32(c.SP + 120u);
            c.S3 = mem.ReadU32(c.SP + 116u);
            c.S2 = mem.ReadU32(c.SP + 112u);
            c.S1 = mem.ReadU32(c.SP + 108u);
            c.S0 = mem.ReadU32(c.SP + 104u);
            c.SP = c.SP + 136u;
        }
    }
}
