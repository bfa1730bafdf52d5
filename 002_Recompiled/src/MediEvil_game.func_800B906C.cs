/*
 * Builds a run of 52-byte, four-point draw packets from a list of 28-byte face records, and links
 * each accepted packet into a depth-indexed table. For each record it projects four vertices
 * through the Gte and rejects the face by winding, depth range or vertical screen range. It
 * computes a packed halfword per vertex from matrix-multiplied vectors, then lights the four
 * vertices or copies one color into them. A work block passed on the stack carries the next face's
 * vertex pointers, the Nclip and depth results, the table base, shift and bounds, and a face
 * counter. The output pointer advances only for accepted faces, and the final output address is
 * stored at a fixed address.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B906C(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if an IMemory that is not a PSMemory is passed.
            var mem = (PSMemory)m;
            // Reserves a 120-byte frame. Offsets 80–112 keep the callee-saved registers. Offsets
            // 0–48 hold the staged color word, the negated vectors and the Gte results. Offsets
            // 56–76 hold values reloaded inside the loop because their registers get reused.
            c.SP = c.SP - 120;
            mem.WriteU32(c.SP + 100, c.S5);
            // A0 is the vertex array, 8 bytes per entry. A1 is a second 8-byte-per-entry array
            // whose entries feed the matrix multiplies and lighting. A2 points at the first
            // record's index fields, and A3 is the packet output pointer.
            c.S5 = c.A0;
            c.T2 = c.A1;
            c.T8 = c.A2;
            c.T1 = c.A3;
            mem.WriteU32(c.SP + 112, c.FP);
            mem.WriteU32(c.SP + 108, c.S7);
            mem.WriteU32(c.SP + 104, c.S6);
            mem.WriteU32(c.SP + 96, c.S4);
            mem.WriteU32(c.SP + 92, c.S3);
            mem.WriteU32(c.SP + 88, c.S2);
            mem.WriteU32(c.SP + 84, c.S1);
            mem.WriteU32(c.SP + 80, c.S0);
            // Each record starts with four vertex indices.
            c.V0 = mem.ReadU16(c.T8);
            // The halfword just before the first record is the face count.
            c.T9 = mem.ReadU16(c.T8 - 2);
            // The word at GP+1988 points to a block. Its bytes 4 and 5, each plus 64, become the
            // offsets S3 and S2 used when packing per-vertex values. Its halfwords 6 and 10 are
            // copied into every packet.
            c.V1 = mem.ReadU32(c.GP + 1988);
            // The work block pointer is the stack argument 16 bytes above the caller's stack
            // pointer (136 = 120-byte frame + 16).
            c.T0 = mem.ReadU32(c.SP + 136);
            c.S1 = 528482304;
            // S1 is the vertical limit that each projected point's signed 16-bit Y is compared
            // against.
            c.S1 = mem.ReadU16(c.S1 + 154);
            // Index times 8 plus the base gives an entry address, e.g. index 5 -> A0+40. The first
            // face's four pointers go to work-block slots 0, 4, 8 and 12.
            c.V0 = c.V0 << 3;
            c.V0 = c.S5 + c.V0;
            c.A0 = mem.ReadU8(c.V1 + 4);
            c.V1 = mem.ReadU8(c.V1 + 5);
            c.A1 = c.T9;
            mem.WriteU32(c.T0, c.V0);
            c.V0 = mem.ReadU16(c.T8 + 2);
            c.T9 = c.T9 - 1;
            c.V0 = c.V0 << 3;
            c.V0 = c.S5 + c.V0;
            mem.WriteU32(c.T0 + 4, c.V0);
            c.V0 = mem.ReadU16(c.T8 + 4);
            // T7 is the base of the depth table; entry z lies at T7 + 4*z.
            c.T7 = mem.ReadU32(c.T0 + 32);
            c.V0 = c.V0 << 3;
            c.V0 = c.S5 + c.V0;
            mem.WriteU32(c.T0 + 8, c.V0);
            c.V0 = mem.ReadU16(c.T8 + 6);
            // Work-block halfword 36 is the right shift applied to the averaged depth, kept at
            // SP+56.
            c.S0 = mem.ReadU16(c.T0 + 36);
            c.V0 = c.V0 << 3;
            c.V0 = c.S5 + c.V0;
            mem.WriteU32(c.T0 + 12, c.V0);
            mem.WriteU32(c.SP + 56, c.S0);
            // Words 40 and 44 are the exclusive upper and inclusive lower depth bounds, kept at
            // SP+60 and SP+64.
            c.S6 = mem.ReadU32(c.T0 + 40);
            c.S3 = c.A0 + 64;
            mem.WriteU32(c.SP + 60, c.S6);
            c.S7 = mem.ReadU32(c.T0 + 44);
            c.S2 = c.V1 + 64;
            // With a count of zero no record is read; only the end-pointer and output-address
            // writes happen.
            if (c.A1 == 0)
            {
                mem.WriteU32(c.SP + 64, c.S7);
            }
            else
            {
                mem.WriteU32(c.SP + 64, c.S7);
                // FP is the work-block slot that receives each Nclip result. SP+40 is the buffer
                // for the three Gte results read after each matrix multiply, and its address is
                // parked at SP+76.
                c.FP = c.T0 + 52;
                c.S0 = c.SP + 40;
                // A1 becomes 0x00FFFFFF (16711680 | 65535) and S4 becomes 0xFF000000. Together
                // they split a word into a low 24-bit link and a preserved top byte when packets
                // are chained into the depth table.
                c.A1 = 16711680;
                c.A1 = c.A1 | 65535;
                c.S4 = 4278190080u;
                // From here A2 points at record offset 20. A2-12 through A2+2 are this record's
                // offsets 8–22, and A2+8 through A2+14 are the next record's first four indices.
                // A3 points at packet offset 26.
                c.A2 = c.A2 + 20;
                c.S6 = mem.ReadU32(c.SP + 144);
                c.A3 = c.A3 + 26;
                mem.WriteU32(c.SP + 76, c.S0);
                // Only flag bits 1 and 2 are kept at SP+72; the negated-vector path needs both
                // set, giving the value 6.
                c.S6 = c.S6 & 6;
                mem.WriteU32(c.SP + 72, c.S6);
                while (true)
                {
                    // Interrupts are polled once per face, before the face is processed.
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    // The do/while(false) lets each rejection break straight to the record advance
                    // below. That skips the packet writes and the output pointer increment.
                    do
                    {
                        // Slots 0, 4 and 12 were filled for this face by the setup code or by the
                        // previous iteration.
                        c.S7 = mem.ReadU32(c.T0);
                        c.S0 = mem.ReadU32(c.T0 + 4);
                        c.S6 = mem.ReadU32(c.T0 + 12);
                        Gte.Write(0, mem.ReadU32(c.S7));
                        Gte.Write(1, mem.ReadU32(c.S7 + 4));
                        Gte.Write(2, mem.ReadU32(c.S0));
                        Gte.Write(3, mem.ReadU32(c.S0 + 4));
                        Gte.Write(4, mem.ReadU32(c.S6));
                        Gte.Write(5, mem.ReadU32(c.S6 + 4));
                        // Rtpt projects vertices 0, 1 and 3, taken from record index fields 0, 2
                        // and 6.
                        ZalriVel.Runtime.Hle.NativeProjection.Rtpt(12, false);
                        // Slots 0, 4 and 12 are refilled with the next record's vertex pointers
                        // (this record's offsets 28, 30 and 34), ready for the next iteration.
                        c.V0 = mem.ReadU16(c.A2 + 8);
                        c.V0 = c.V0 << 3;
                        c.V0 = c.S5 + c.V0;
                        mem.WriteU32(c.T0, c.V0);
                        c.V0 = mem.ReadU16(c.A2 + 10);
                        c.V0 = c.V0 << 3;
                        c.V0 = c.S5 + c.V0;
                        mem.WriteU32(c.T0 + 4, c.V0);
                        c.V0 = mem.ReadU16(c.A2 + 14);
                        c.V0 = c.V0 << 3;
                        c.V0 = c.S5 + c.V0;
                        mem.WriteU32(c.T0 + 12, c.V0);
                        // The first Nclip uses the three points just projected. T3 starts at 0 and
                        // later marks the case where this test fails but the second one does not
                        // go negative.
                        Gte.Nclip();
                        c.T3 = 0;
                        // Slot 8 still holds this face's vertex 2, loaded as the single vertex for
                        // Rtps.
                        c.S7 = mem.ReadU32(c.T0 + 8);
                        Gte.Write(0, mem.ReadU32(c.S7));
                        Gte.Write(1, mem.ReadU32(c.S7 + 4));
                        mem.WriteU32(c.FP, Gte.Read(24));
                        // Vertex 0's screen point is saved to packet offset 8 before Rtps runs.
                        // After Rtps the three screen registers hold vertices 1, 3 and 2, so
                        // vertex 0's point would otherwise be lost.
                        c.V0 = c.T1 + 8;
                        uint firstXy = Gte.Read(12);
                        uint firstXyAddress = c.V0;
                        mem.WriteU32(firstXyAddress, firstXy);
                        ZalriVel.Runtime.Hle.NativeProjection.Store(12, firstXyAddress, firstXy, false);
                        ZalriVel.Runtime.Hle.NativeProjection.Rtps(12, false);
                        // The color word is record offset 24; it is staged at SP so its top byte
                        // can be changed.
                        c.V0 = mem.ReadU32(c.A2 + 4);
                        c.S0 = mem.ReadU32(c.SP + 144);
                        mem.WriteU32(c.SP, c.V0);
                        // If flag bit 3 or 4 is set, bit 1 of the color's top byte (SP+3,
                        // little-endian) is set before the word is loaded into Gte register 6.
                        c.V0 = c.S0 & 24;
                        if (c.V0 != 0)
                        {
                            c.V0 = mem.ReadU8(c.SP + 3);
                            c.V0 = c.V0 | 2;
                            mem.WriteU8(c.SP + 3, (byte)c.V0);
                        }
                        Gte.Write(6, mem.ReadU32(c.SP));
                        // Slot 8 gets the next record's vertex-2 pointer (this record's offset 32)
                        // in both branches.
                        c.V0 = mem.ReadU16(c.A2 + 12);
                        c.V1 = mem.ReadU32(c.T0 + 52);
                        c.V0 = c.V0 << 3;
                        c.V0 = c.S5 + c.V0;
                        // A positive first Nclip accepts the winding. Otherwise Nclip is redone on
                        // vertices 1, 3 and 2, and a non-negative second result sets T3. Such a
                        // face is dropped unless flag bit 1 is set. A negative second result
                        // continues with T3 still 0.
                        if ((int)c.V1 > 0)
                        {
                            mem.WriteU32(c.T0 + 8, c.V0);
                        }
                        else
                        {
                            mem.WriteU32(c.T0 + 8, c.V0);
                            Gte.Nclip();
                            mem.WriteU32(c.FP, Gte.Read(24));
                            c.V0 = mem.ReadU32(c.T0 + 52);
                            if ((int)c.V0 >= 0)
                            {
                                c.T3 = 1;
                            }
                            c.S6 = mem.ReadU32(c.SP + 144);
                            c.V0 = c.S6 & 2;
                            if (c.V0 == 0 && c.T3 != 0) break;
                        }
                        // Avsz4 averages the four depths. The result is shifted right
                        // arithmetically by the stored shift and added to the signed halfword at
                        // work-block offset 38, e.g. (800 >> 2) + (-10) = 190. The sum is kept in
                        // slot 56.
                        Gte.Avsz4();
                        c.V0 = c.T0 + 56;
                        mem.WriteU32(c.V0, Gte.Read(7));
                        c.V0 = mem.ReadU32(c.T0 + 56);
                        c.S7 = mem.ReadU32(c.SP + 56);
                        c.V1 = (uint)(short)mem.ReadU16(c.T0 + 38);
                        c.V0 = (uint)((int)c.V0 >> ((int)c.S7 & 31));
                        c.V1 = c.V0 + c.V1;
                        mem.WriteU32(c.T0 + 56, c.V1);
                        c.S0 = mem.ReadU32(c.SP + 64);
                        // A face whose depth is below the lower bound, or at or above the upper
                        // bound, is dropped before any further packet writes.
                        c.V0 = ((int)c.V1 < (int)c.S0) ? 1u : 0u;
                        if (c.V0 != 0) break;
                        c.S6 = mem.ReadU32(c.SP + 60);
                        c.V0 = ((int)c.V1 < (int)c.S6) ? 1u : 0u;
                        // The remaining three screen points go to packet offsets 20, 32 and 44.
                        // That gives the order vertex 0, 1, 3, 2 at offsets 8, 20, 32, 44.
                        c.A0 = c.T1 + 20;
                        if (c.V0 == 0) break;
                        c.V1 = c.T1 + 32;
                        c.V0 = c.T1 + 44;
                        uint sxy0 = Gte.Read(12);
                        uint sxy0Address = c.A0;
                        mem.WriteU32(sxy0Address, sxy0);
                        ZalriVel.Runtime.Hle.NativeProjection.Store(12, sxy0Address, sxy0, false);
                        uint sxy1 = Gte.Read(13);
                        uint sxy1Address = c.V1;
                        mem.WriteU32(sxy1Address, sxy1);
                        ZalriVel.Runtime.Hle.NativeProjection.Store(13, sxy1Address, sxy1, false);
                        uint sxy2 = Gte.Read(14);
                        uint sxy2Address = c.V0;
                        mem.WriteU32(sxy2Address, sxy2);
                        ZalriVel.Runtime.Hle.NativeProjection.Store(14, sxy2Address, sxy2, false);
                        // Vertical rejection uses the signed Y halves at packet offsets 10, 22, 34
                        // and 46. The face is dropped when all four Y are negative, or when all
                        // four are at least S1. A negative first Y passes as soon as another Y is
                        // non-negative. With S1 = 240, the Y values 250, 300, 241, 100 pass
                        // because 100 < 240.
                        c.V0 = (uint)(short)mem.ReadU16(c.A3 - 16);
                        if ((int)c.V0 >= 0)
                        {
                            c.V0 = ((int)c.V0 < (int)c.S1) ? 1u : 0u;
                        }
                        else
                        {
                            c.V0 = ((int)c.V0 < (int)c.S1) ? 1u : 0u;
                            c.V0 = (uint)(short)mem.ReadU16(c.A3 - 4);
                            if ((int)c.V0 < 0)
                            {
                                c.V0 = (uint)(short)mem.ReadU16(c.A3 + 8);
                                if ((int)c.V0 < 0)
                                {
                                    c.V0 = (uint)(short)mem.ReadU16(c.A3 + 20);
                                    if ((int)c.V0 < 0) break;
                                }
                            }
                            c.V0 = (uint)(short)mem.ReadU16(c.A3 - 16);
                            c.V0 = ((int)c.V0 < (int)c.S1) ? 1u : 0u;
                        }
                        if (c.V0 == 0)
                        {
                            c.V0 = (uint)(short)mem.ReadU16(c.A3 - 4);
                            c.V0 = ((int)c.V0 < (int)c.S1) ? 1u : 0u;
                            if (c.V0 == 0)
                            {
                                c.V0 = (uint)(short)mem.ReadU16(c.A3 + 8);
                                c.V0 = ((int)c.V0 < (int)c.S1) ? 1u : 0u;
                                if (c.V0 == 0)
                                {
                                    c.V0 = (uint)(short)mem.ReadU16(c.A3 + 20);
                                    c.V0 = ((int)c.V0 < (int)c.S1) ? 1u : 0u;
                                    if (c.V0 == 0) break;
                                }
                            }
                        }
                        // Five words from the pointer at the fixed address plus 56 load Gte
                        // control registers 0–4 for the four matrix multiplies below.
                        c.S7 = 528482304;
                        c.S7 = mem.ReadU32(c.S7 + 56);
                        c.T4 = mem.ReadU32(c.S7);
                        c.T5 = mem.ReadU32(c.S7 + 4);
                        Gte.WriteControl(0, c.T4, 2148242320);
                        Gte.WriteControl(1, c.T5, 2148242324);
                        c.T4 = mem.ReadU32(c.S7 + 8);
                        c.T5 = mem.ReadU32(c.S7 + 12);
                        c.T6 = mem.ReadU32(c.S7 + 16);
                        Gte.WriteControl(2, c.T4, 2148242340);
                        Gte.WriteControl(3, c.T5, 2148242344);
                        Gte.WriteControl(4, c.T6, 2148242348);
                        // The four vectors come from record offsets 8, 10, 12 and 14, each an
                        // index into the A1 array. Slot 16 holds the current vector's address.
                        c.V0 = mem.ReadU16(c.A2 - 12);
                        c.V0 = c.V0 << 3;
                        c.V0 = c.T2 + c.V0;
                        mem.WriteU32(c.T0 + 16, c.V0);
                        Gte.Write(0, mem.ReadU32(c.V0));
                        Gte.Write(1, mem.ReadU32(c.V0 + 4));
                        // Results are read one step late. Each multiply's three outputs are saved
                        // to SP+40 before the next vector is loaded, and they are packed after
                        // that next multiply is issued.
                        Gte.MvmvaOp(12, false, 0, 0, 3);
                        c.V0 = mem.ReadU16(c.A2 - 10);
                        c.V0 = c.V0 << 3;
                        c.V0 = c.T2 + c.V0;
                        mem.WriteU32(c.T0 + 16, c.V0);
                        c.S0 = mem.ReadU32(c.SP + 76);
                        mem.WriteU32(c.S0, Gte.Read(25));
                        mem.WriteU32(c.S0 + 4, Gte.Read(26));
                        mem.WriteU32(c.S0 + 8, Gte.Read(27));
                        c.S6 = mem.ReadU32(c.T0 + 16);
                        Gte.Write(0, mem.ReadU32(c.S6));
                        Gte.Write(1, mem.ReadU32(c.S6 + 4));
                        Gte.MvmvaOp(12, false, 0, 0, 3);
                        c.V1 = mem.ReadU32(c.SP + 40);
                        c.V0 = mem.ReadU32(c.SP + 44);
                        // u = S3 + (result1 >> 6) and v = S2 + ((-result2) >> 6), stored as u + (v
                        // << 8) in a halfword. With both offset bytes 0 and results 640 and -320:
                        // u = 64+10 = 74, v = 64+5 = 69, halfword 74 + 69*256 = 17738. A u above
                        // 255 carries into v, and bits above 16 are dropped.
                        c.V1 = (uint)((int)c.V1 >> 6);
                        c.V1 = c.S3 + c.V1;
                        c.V0 = 0u - c.V0;
                        c.V0 = (uint)((int)c.V0 >> 6);
                        c.V0 = c.S2 + c.V0;
                        c.V0 = c.V0 << 8;
                        c.V1 = c.V1 + c.V0;
                        // Vector 0's value goes to packet offset 12, right after vertex 0's screen
                        // point.
                        mem.WriteU16(c.A3 - 14, (ushort)c.V1);
                        c.V0 = mem.ReadU16(c.A2 - 8);
                        c.V0 = c.V0 << 3;
                        c.V0 = c.T2 + c.V0;
                        mem.WriteU32(c.T0 + 16, c.V0);
                        mem.WriteU32(c.S0, Gte.Read(25));
                        mem.WriteU32(c.S0 + 4, Gte.Read(26));
                        mem.WriteU32(c.S0 + 8, Gte.Read(27));
                        c.S7 = mem.ReadU32(c.T0 + 16);
                        Gte.Write(0, mem.ReadU32(c.S7));
                        Gte.Write(1, mem.ReadU32(c.S7 + 4));
                        Gte.MvmvaOp(12, false, 0, 0, 3);
                        c.V1 = mem.ReadU32(c.SP + 40);
                        c.V0 = mem.ReadU32(c.SP + 44);
                        c.V1 = (uint)((int)c.V1 >> 6);
                        c.V1 = c.S3 + c.V1;
                        c.V0 = 0u - c.V0;
                        c.V0 = (uint)((int)c.V0 >> 6);
                        c.V0 = c.S2 + c.V0;
                        c.V0 = c.V0 << 8;
                        c.V1 = c.V1 + c.V0;
                        // Vector 1's value goes to packet offset 24.
                        mem.WriteU16(c.A3 - 2, (ushort)c.V1);
                        c.V0 = mem.ReadU16(c.A2 - 6);
                        c.V0 = c.V0 << 3;
                        c.V0 = c.T2 + c.V0;
                        mem.WriteU32(c.T0 + 16, c.V0);
                        mem.WriteU32(c.S0, Gte.Read(25));
                        mem.WriteU32(c.S0 + 4, Gte.Read(26));
                        mem.WriteU32(c.S0 + 8, Gte.Read(27));
                        c.S0 = mem.ReadU32(c.T0 + 16);
                        Gte.Write(0, mem.ReadU32(c.S0));
                        Gte.Write(1, mem.ReadU32(c.S0 + 4));
                        Gte.MvmvaOp(12, false, 0, 0, 3);
                        c.V1 = mem.ReadU32(c.SP + 40);
                        c.V0 = mem.ReadU32(c.SP + 44);
                        c.V1 = (uint)((int)c.V1 >> 6);
                        c.V1 = c.S3 + c.V1;
                        c.V0 = 0u - c.V0;
                        c.V0 = (uint)((int)c.V0 >> 6);
                        c.V0 = c.S2 + c.V0;
                        c.V0 = c.V0 << 8;
                        c.V1 = c.V1 + c.V0;
                        // Vector 2 (record offset 12) goes to offset 48, beside vertex 2's point
                        // at 44.
                        mem.WriteU16(c.A3 + 22, (ushort)c.V1);
                        c.S6 = mem.ReadU32(c.SP + 76);
                        // The last multiply's results are read with no further multiply. Vector 3
                        // goes to offset 36, beside vertex 3's point at 32.
                        mem.WriteU32(c.S6, Gte.Read(25));
                        mem.WriteU32(c.S6 + 4, Gte.Read(26));
                        mem.WriteU32(c.S6 + 8, Gte.Read(27));
                        c.V1 = mem.ReadU32(c.SP + 40);
                        c.V0 = mem.ReadU32(c.SP + 44);
                        c.V1 = (uint)((int)c.V1 >> 6);
                        c.V1 = c.S3 + c.V1;
                        c.V0 = 0u - c.V0;
                        c.V0 = (uint)((int)c.V0 >> 6);
                        c.V0 = c.S2 + c.V0;
                        c.V0 = c.V0 << 8;
                        c.V1 = c.V1 + c.V0;
                        mem.WriteU16(c.A3 + 10, (ushort)c.V1);
                        // Control registers 0–4 are reloaded from the pointer at the fixed address
                        // plus 52 before the lighting commands.
                        c.S7 = 528482304;
                        c.S7 = mem.ReadU32(c.S7 + 52);
                        c.T4 = mem.ReadU32(c.S7);
                        c.T5 = mem.ReadU32(c.S7 + 4);
                        Gte.WriteControl(0, c.T4, 2148242780);
                        Gte.WriteControl(1, c.T5, 2148242784);
                        c.T4 = mem.ReadU32(c.S7 + 8);
                        c.T5 = mem.ReadU32(c.S7 + 12);
                        c.T6 = mem.ReadU32(c.S7 + 16);
                        Gte.WriteControl(2, c.T4, 2148242800);
                        Gte.WriteControl(3, c.T5, 2148242804);
                        Gte.WriteControl(4, c.T6, 2148242808);
                        // With flag bit 5 set, lighting is skipped and the staged color word is
                        // copied to packet offsets 4, 16, 28 and 40.
                        c.S0 = mem.ReadU32(c.SP + 144);
                        c.V0 = c.S0 & 32;
                        if (c.V0 != 0)
                        {
                            c.S7 = 6;
                            c.V0 = mem.ReadU32(c.SP);
                            mem.WriteU32(c.A3 - 22, c.V0);
                            c.V0 = mem.ReadU32(c.SP);
                            mem.WriteU32(c.A3 - 10, c.V0);
                            c.V0 = mem.ReadU32(c.SP);
                            mem.WriteU32(c.A3 + 2, c.V0);
                            c.V0 = mem.ReadU32(c.SP);
                            mem.WriteU32(c.A3 + 14, c.V0);
                            // The packet header keeps its top byte and takes the low 24 bits of
                            // table entry z. Entry z keeps its top byte and takes the low 24 bits
                            // of the packet address, so the packet goes in front of whatever the
                            // entry pointed to.
                            c.V0 = mem.ReadU32(c.T0 + 56);
                            c.V1 = mem.ReadU32(c.T1);
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 + c.T7;
                            c.V0 = mem.ReadU32(c.V0);
                            c.V1 = c.V1 & c.S4;
                            c.V0 = c.V0 & c.A1;
                            c.V1 = c.V1 | c.V0;
                            mem.WriteU32(c.T1, c.V1);
                            c.A0 = mem.ReadU32(c.T0 + 56);
                            c.A0 = c.A0 << 2;
                            c.A0 = c.A0 + c.T7;
                            c.V0 = mem.ReadU32(c.A0);
                            c.V1 = c.T1 & c.A1;
                            c.V0 = c.V0 & c.S4;
                            c.V0 = c.V0 | c.V1;
                            mem.WriteU32(c.A0, c.V0);
                            c.V0 = 12;
                        }
                        else
                        {
                            // When flag bits 1 and 2 are both set and T3 is set, the lighting
                            // vectors are negated component by component into SP+8, 16, 24 and 32
                            // before use. These vectors come from record offsets 16, 18, 20 and
                            // 22. Otherwise they are read in place from the A1 array.
                            c.S7 = 6;
                            c.S6 = mem.ReadU32(c.SP + 72);
                            if (c.S6 == c.S7 && c.T3 != 0)
                            {
                                c.A0 = c.SP + 8;
                                c.V0 = mem.ReadU16(c.A2 - 4);
                                c.V0 = c.V0 << 3;
                                c.V0 = c.V0 + c.T2;
                                c.V0 = mem.ReadU16(c.V0);
                                // Each component is negated in 32 bits and stored as a halfword,
                                // e.g. 4096 becomes 0xF000, which is -4096.
                                c.V0 = 0u - c.V0;
                                mem.WriteU16(c.SP + 8, (ushort)c.V0);
                                c.V0 = mem.ReadU16(c.A2 - 4);
                                c.V0 = c.V0 << 3;
                                c.V0 = c.V0 + c.T2;
                                c.V0 = mem.ReadU16(c.V0 + 2);
                                c.V0 = 0u - c.V0;
                                mem.WriteU16(c.SP + 10, (ushort)c.V0);
                                c.V0 = mem.ReadU16(c.A2 - 4);
                                c.V0 = c.V0 << 3;
                                c.V0 = c.V0 + c.T2;
                                c.V0 = mem.ReadU16(c.V0 + 4);
                                c.V0 = 0u - c.V0;
                                mem.WriteU16(c.SP + 12, (ushort)c.V0);
                                c.V0 = mem.ReadU16(c.A2 - 2);
                                c.V0 = c.V0 << 3;
                                c.V0 = c.V0 + c.T2;
                                c.V0 = mem.ReadU16(c.V0);
                                c.V0 = 0u - c.V0;
                                mem.WriteU16(c.SP + 16, (ushort)c.V0);
                                c.V0 = mem.ReadU16(c.A2 - 2);
                                c.V0 = c.V0 << 3;
                                c.V0 = c.V0 + c.T2;
                                c.V0 = mem.ReadU16(c.V0 + 2);
                                c.V0 = 0u - c.V0;
                                mem.WriteU16(c.SP + 18, (ushort)c.V0);
                                c.V0 = mem.ReadU16(c.A2 - 2);
                                c.V0 = c.V0 << 3;
                                c.V0 = c.V0 + c.T2;
                                c.V0 = mem.ReadU16(c.V0 + 4);
                                c.V0 = 0u - c.V0;
                                mem.WriteU16(c.SP + 20, (ushort)c.V0);
                                c.V0 = mem.ReadU16(c.A2);
                                c.V0 = c.V0 << 3;
                                c.V0 = c.V0 + c.T2;
                                c.V0 = mem.ReadU16(c.V0);
                                c.V0 = 0u - c.V0;
                                mem.WriteU16(c.SP + 24, (ushort)c.V0);
                                c.V0 = mem.ReadU16(c.A2);
                                c.V0 = c.V0 << 3;
                                c.V0 = c.V0 + c.T2;
                                c.V0 = mem.ReadU16(c.V0 + 2);
                                c.V0 = 0u - c.V0;
                                mem.WriteU16(c.SP + 26, (ushort)c.V0);
                                c.V0 = mem.ReadU16(c.A2);
                                c.V0 = c.V0 << 3;
                                c.V0 = c.V0 + c.T2;
                                c.V0 = mem.ReadU16(c.V0 + 4);
                                c.V0 = 0u - c.V0;
                                mem.WriteU16(c.SP + 28, (ushort)c.V0);
                                c.V0 = mem.ReadU16(c.A2 + 2);
                                c.V0 = c.V0 << 3;
                                c.V0 = c.V0 + c.T2;
                                c.V0 = mem.ReadU16(c.V0);
                                c.V0 = 0u - c.V0;
                                mem.WriteU16(c.SP + 32, (ushort)c.V0);
                                c.V0 = mem.ReadU16(c.A2 + 2);
                                c.V0 = c.V0 << 3;
                                c.V0 = c.V0 + c.T2;
                                c.V0 = mem.ReadU16(c.V0 + 2);
                                c.V0 = 0u - c.V0;
                                mem.WriteU16(c.SP + 34, (ushort)c.V0);
                                c.V0 = mem.ReadU16(c.A2 + 2);
                                c.V0 = c.V0 << 3;
                                c.V0 = c.V0 + c.T2;
                                c.V0 = mem.ReadU16(c.V0 + 4);
                                c.V1 = c.SP + 16;
                                c.V0 = 0u - c.V0;
                                mem.WriteU16(c.SP + 36, (ushort)c.V0);
                                c.V0 = c.SP + 32;
                                // The vectors for vertices 0, 1 and 3 (offsets 16, 18, 22) are
                                // loaded for the three-vertex command. Vertex 2's vector (offset
                                // 20) follows for the single-vertex command.
                                Gte.Write(0, mem.ReadU32(c.A0));
                                Gte.Write(1, mem.ReadU32(c.A0 + 4));
                                Gte.Write(2, mem.ReadU32(c.V1));
                                Gte.Write(3, mem.ReadU32(c.V1 + 4));
                                Gte.Write(4, mem.ReadU32(c.V0));
                                Gte.Write(5, mem.ReadU32(c.V0 + 4));
                            }
                            else
                            {
                                c.A0 = mem.ReadU16(c.A2 - 4);
                                c.V1 = mem.ReadU16(c.A2 - 2);
                                c.V0 = mem.ReadU16(c.A2 + 2);
                                c.A0 = c.A0 << 3;
                                c.A0 = c.T2 + c.A0;
                                c.V1 = c.V1 << 3;
                                c.V1 = c.T2 + c.V1;
                                c.V0 = c.V0 << 3;
                                c.V0 = c.T2 + c.V0;
                                Gte.Write(0, mem.ReadU32(c.A0));
                                Gte.Write(1, mem.ReadU32(c.A0 + 4));
                                Gte.Write(2, mem.ReadU32(c.V1));
                                Gte.Write(3, mem.ReadU32(c.V1 + 4));
                                Gte.Write(4, mem.ReadU32(c.V0));
                                Gte.Write(5, mem.ReadU32(c.V0 + 4));
                            }
                            // A non-zero stack argument at 140 selects the Ncdt/Ncds pair, and
                            // zero selects Ncct/Nccs. Both paths link the packet the same way.
                            // They write the three-vertex results to offsets 4, 16 and 28, and the
                            // fourth to 40.
                            c.S0 = mem.ReadU32(c.SP + 140);
                            if (c.S0 != 0)
                            {
                                Gte.NcdtOp(12, true);
                                c.V0 = mem.ReadU32(c.T0 + 56);
                                c.V1 = mem.ReadU32(c.T1);
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.T7;
                                c.V0 = mem.ReadU32(c.V0);
                                c.V1 = c.V1 & c.S4;
                                c.V0 = c.V0 & c.A1;
                                c.V1 = c.V1 | c.V0;
                                mem.WriteU32(c.T1, c.V1);
                                c.A0 = mem.ReadU32(c.T0 + 56);
                                c.A0 = c.A0 << 2;
                                c.A0 = c.A0 + c.T7;
                                c.V0 = mem.ReadU32(c.A0);
                                c.V1 = c.T1 & c.A1;
                                c.V0 = c.V0 & c.S4;
                                c.V0 = c.V0 | c.V1;
                                mem.WriteU32(c.A0, c.V0);
                                mem.WriteU32(c.T1 + 4, Gte.Read(20));
                                mem.WriteU32(c.T1 + 16, Gte.Read(21));
                                mem.WriteU32(c.T1 + 28, Gte.Read(22));
                                c.S6 = mem.ReadU32(c.SP + 72);
                                c.S7 = 6;
                                if (c.S6 == c.S7 && c.T3 != 0)
                                {
                                    // The fourth vector comes from the negated copy at SP+24 under
                                    // the same condition as the first three.
                                    c.V0 = c.SP + 24;
                                    Gte.Write(0, mem.ReadU32(c.V0));
                                    Gte.Write(1, mem.ReadU32(c.V0 + 4));
                                }
                                else
                                {
                                    c.V0 = mem.ReadU16(c.A2);
                                    c.V0 = c.V0 << 3;
                                    c.V0 = c.T2 + c.V0;
                                    Gte.Write(0, mem.ReadU32(c.V0));
                                    Gte.Write(1, mem.ReadU32(c.V0 + 4));
                                }
                                Gte.NcdsOp(12, true);
                                c.V0 = c.T1 + 40;
                            }
                            else
                            {
                                Gte.NcctOp(12, true);
                                c.V0 = mem.ReadU32(c.T0 + 56);
                                c.V1 = mem.ReadU32(c.T1);
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.T7;
                                c.V0 = mem.ReadU32(c.V0);
                                c.V1 = c.V1 & c.S4;
                                c.V0 = c.V0 & c.A1;
                                c.V1 = c.V1 | c.V0;
                                mem.WriteU32(c.T1, c.V1);
                                c.A0 = mem.ReadU32(c.T0 + 56);
                                c.A0 = c.A0 << 2;
                                c.A0 = c.A0 + c.T7;
                                c.V0 = mem.ReadU32(c.A0);
                                c.V1 = c.T1 & c.A1;
                                c.V0 = c.V0 & c.S4;
                                c.V0 = c.V0 | c.V1;
                                mem.WriteU32(c.A0, c.V0);
                                mem.WriteU32(c.T1 + 4, Gte.Read(20));
                                mem.WriteU32(c.T1 + 16, Gte.Read(21));
                                mem.WriteU32(c.T1 + 28, Gte.Read(22));
                                c.S0 = mem.ReadU32(c.SP + 72);
                                c.S6 = 6;
                                if (c.S0 == c.S6 && c.T3 != 0)
                                {
                                    c.V0 = c.SP + 24;
                                    Gte.Write(0, mem.ReadU32(c.V0));
                                    Gte.Write(1, mem.ReadU32(c.V0 + 4));
                                }
                                else
                                {
                                    c.V0 = mem.ReadU16(c.A2);
                                    c.V0 = c.V0 << 3;
                                    c.V0 = c.T2 + c.V0;
                                    Gte.Write(0, mem.ReadU32(c.V0));
                                    Gte.Write(1, mem.ReadU32(c.V0 + 4));
                                }
                                Gte.NccsOp(12, true);
                                c.V0 = c.T1 + 40;
                            }
                            // Register 22 holds the single-vertex result, written to packet offset
                            // 40.
                            mem.WriteU32(c.V0, Gte.Read(22));
                            c.V0 = 12;
                        }
                        // Both branches write 12 into byte 3 of the packet, the top byte that the
                        // link step preserves.
                        mem.WriteU8(c.A3 - 23, (byte)c.V0);
                        // Halfwords 6 and 10 of the GP+1988 block go to packet offsets 14 and 26.
                        c.V1 = mem.ReadU32(c.GP + 1988);
                        c.V0 = mem.ReadU16(c.V1 + 6);
                        mem.WriteU16(c.A3 - 12, (ushort)c.V0);
                        c.V0 = mem.ReadU16(c.V1 + 10);
                        // Only accepted faces advance the packet pointer, so packets are written
                        // back to back with no gaps for dropped faces.
                        c.T1 = c.T1 + 52;
                        mem.WriteU16(c.A3, (ushort)c.V0);
                        c.A3 = c.A3 + 52;
                    } while (false);
                    // Both record pointers step by 28. T9 ends the loop after A1 faces, e.g. with
                    // 3 faces T9 goes 2, 1, 0 and the test sees 0 on the third pass.
                    c.A2 = c.A2 + 28;
                    c.T8 = c.T8 + 28;
                    c.V1 = c.T9;
                    // Work-block word 68 is decremented once per face, accepted or not. The last
                    // decrement is stored after the loop.
                    c.V0 = mem.ReadU32(c.T0 + 68);
                    c.T9 = c.T9 - 1;
                    c.V0 = c.V0 - 1;
                    if (c.V1 == 0) break;
                    mem.WriteU32(c.T0 + 68, c.V0);
                }
                mem.WriteU32(c.T0 + 68, c.V0);
            }
            // Work-block word 64 receives the address just past the last record read, the start
            // plus 28 per face. It is unchanged when the count is zero.
            mem.WriteU32(c.T0 + 64, c.T8);
            // Callee-saved registers are restored from the frame, undoing their use as loop state.
            c.FP = mem.ReadU32(c.SP + 112);
            c.S7 = mem.ReadU32(c.SP + 108);
            c.S6 = mem.ReadU32(c.SP + 104);
            c.S5 = mem.ReadU32(c.SP + 100);
            c.S4 = mem.ReadU32(c.SP + 96);
            c.S3 = mem.ReadU32(c.SP + 92);
            c.S2 = mem.ReadU32(c.SP + 88);
            c.S1 = mem.ReadU32(c.SP + 84);
            c.S0 = mem.ReadU32(c.SP + 80);
            c.At = 528482304;
            // The next free packet address, the output start plus 52 per accepted face, is stored
            // at the fixed address plus 16.
            mem.WriteU32(c.At + 16, c.T1);
            c.SP = c.SP + 120;
        }
    }
}
