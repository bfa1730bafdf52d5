/*
 * Walks a list of 44-byte object records and, for each object not skipped by its flag byte, may
 * load a freshly composed rotation and translation into the GTE, then runs the object's primitive
 * groups. Three- and four-index primitives are projected with RTPT/RTPS and winding-tested with
 * NCLIP. Accepted ones toggle edge bits in a square bit matrix, store screen XY per global vertex
 * and raise the running depth maximum in S7. When a stack flag is set, a uniform scale is folded
 * into the GTE transform and every vertex of the object is projected again. S4 carries the running
 * vertex base across objects so per-vertex tables are indexed globally. After the last object the
 * shifted, capped depth is stored unless another flag is set, and the saved registers are
 * restored.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_hh
{
    /// <summary>
    /// Expects its stack frame already filled: SP+64, 68, 72, 76, 80, 104 and 164 hold record
    /// pointers; SP+88 holds the object index; SP+92 holds a pointer advanced 32 bytes per flagged
    /// object; SP+96 holds an optional byte table; SP+100 and SP+168 hold flag words; and SP+120
    /// through SP+156 hold the registers restored at the end. FP points at the current object
    /// record, S4 holds its first global vertex index, S6 holds the bit-matrix row length and S7
    /// holds the running depth maximum.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010950(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is any other IMemory implementation; memory
        // and m refer to the same object, and m is what gets passed on to callees.
        PSMemory memory = (PSMemory)m;
        uint word;
        // product and unsignedProduct hold the full 64-bit results of signed and unsigned
        // multiplies, which are then split into LO and HI just as MIPS MULT and MULTU leave them.
        long product;
        ulong unsignedProduct;
        // One pass per object record; the loop leaves from the bottom once the incremented index
        // at SP+88 reaches the count stored at offset 12 of the record that SP+80 points to.
        while (true)
        {
            Interrupts.Poll(c, m);
            // A nonzero SP+96 is the base of a byte table indexed by object number; a zero word
            // disables both skip tests.
            c.T8 = memory.ReadU32(c.SP + 96);
            if (c.T8 != 0)
            {
                c.T9 = memory.ReadU32(c.SP + 88);
                c.V0 = c.T8 + c.T9;
                // Bit 8 in the object's byte skips the object outright. Otherwise, when bit 1 of
                // the halfword at offset 10 of the SP+72 record is set, the object is skipped
                // unless its byte also has bit 1; when that record bit is clear, the byte's bit 1
                // is ignored.
                c.V1 = memory.ReadU8(c.V0);
                c.V0 = c.V1 & 8;
                if (c.V0 != 0)
                {
                    // Skipped objects still pass through NextObject, so their vertex count is
                    // still added to S4.
                    goto NextObject;
                }
                c.T8 = memory.ReadU32(c.SP + 72);
                c.V0 = memory.ReadU16(c.T8 + 10);
                c.V0 = c.V0 & 1;
                if (c.V0 == 0)
                {
                    c.V0 = c.V1 & 1;
                }
                else
                {
                    c.V0 = c.V1 & 1;
                    if (c.V0 == 0)
                    {
                        goto NextObject;
                    }
                }
            }
            // Per-object fields: the halfword at FP+4 is the primitive count kept at SP+84, FP+12
            // points to the group stream walked by S1, and the word reached through FP+8 is the
            // vertex array S3, whose entries are 8 bytes each.
            c.T9 = memory.ReadU16(c.FP + 4);
            c.S1 = memory.ReadU32(c.FP + 12);
            c.T8 = memory.ReadU32(c.SP + 64);
            memory.WriteU32(c.SP + 84, c.T9);
            c.V0 = memory.ReadU16(c.T8 + 2);
            c.V1 = memory.ReadU32(c.FP + 8);
            c.V0 = c.V0 & 32768;
            c.S3 = memory.ReadU32(c.V1);
            // Bit 0x8000 of the halfword at offset 2 of the SP+64 record decides whether a
            // transform is built and loaded for this object; when it is clear, the GTE keeps
            // whatever rotation and translation it already holds.
            if (c.V0 != 0)
            {
                c.T9 = memory.ReadU32(c.SP + 72);
                c.V0 = memory.ReadU16(c.T9 + 10);
                c.V0 = c.V0 & 16;
                // With bit 16 of the SP+72 record set, the block at SP+92 becomes S5 as is and the
                // composition below is skipped; NextObject then moves SP+92 on by 32 bytes, so
                // each such object reads the next block.
                if (c.V0 == 0)
                {
                    c.T8 = 0x1F800000;
                }
                else
                {
                    c.T8 = 0x1F800000;
                    c.S5 = memory.ReadU32(c.SP + 92);
                    goto ApplyCameraMatrix;
                }
                // The source matrix S0 is the word at offset 12 of the SP+68 record, used directly
                // when bit 128 of its halfword at offset 10 is set and otherwise advanced by 96
                // bytes.
                c.T8 = memory.ReadU32(c.SP + 68);
                c.V0 = memory.ReadU16(c.T8 + 10);
                c.V0 = c.V0 & 128;
                if (c.V0 != 0)
                {
                    c.S0 = memory.ReadU32(c.T8 + 12);
                }
                else
                {
                    c.T9 = memory.ReadU32(c.SP + 68);
                    c.V0 = memory.ReadU32(c.T9 + 12);
                    c.S0 = c.V0 + 96;
                }
                // Builds an argument record at SP+40 for func_800A2E14. It holds a pointer found
                // two loads below the SP+76 record plus the sign-extended halfword at its offset
                // 18 times 16 (a value of 3 adds 48 bytes), a zero halfword, the low halfword of
                // the object index, and the halfword at record offset 16.
                c.T8 = memory.ReadU32(c.SP + 76);
                c.V0 = memory.ReadU32(c.T8);
                c.A0 = memory.ReadU32(c.SP + 72);
                c.V0 = memory.ReadU32(c.V0 + 8);
                c.V1 = (uint)(short)memory.ReadU16(c.T8 + 18);
                c.V0 = memory.ReadU32(c.V0 + 4);
                c.T9 = memory.ReadU16(c.SP + 88);
                c.V1 = c.V1 << 4;
                memory.WriteU16(c.SP + 44, 0);
                c.V0 = c.V0 + c.V1;
                memory.WriteU16(c.SP + 46, (ushort)c.T9);
                memory.WriteU32(c.SP + 40, c.V0);
                c.V0 = memory.ReadU16(c.T8 + 16);
                c.A1 = c.SP + 40;
                memory.WriteU16(c.SP + 48, (ushort)c.V0);
                // RA is set before each call to a fixed value that the callee sees as its return
                // address.
                c.RA = 0x80010A74;
                MediEvil_game.func_800A2E14(c, m);
                // S5 becomes scratchpad address 0x1F800060, whose words at offsets 20, 24 and 28
                // are handled as a translation below. func_800A4E3C receives S0, the V0 returned
                // by func_800A2E14, and S5 in A0 to A2.
                c.V1 = 0x1F800000;
                c.S5 = c.V1 + 96;
                c.A0 = c.S0;
                c.A1 = c.V0;
                c.A2 = c.S5;
                c.RA = 0x80010A8C;
                MediEvil_game.func_800A4E3C(c, m);
                // func_800A4880 gets S0, the scratchpad vector at 0x1F800080 and S5+20. The three
                // words then at S5+20..28 are each increased by the word at the same offset of S0,
                // so S0's translation is added on top.
                c.A0 = c.S0;
                c.A1 = 0x1F800000;
                c.A1 = c.A1 + 128;
                c.A2 = c.S5 + 20;
                c.RA = 0x80010AA0;
                MediEvil_game.func_800A4880(c, m);
                c.V0 = memory.ReadU32(c.S5 + 20);
                c.V1 = memory.ReadU32(c.S0 + 20);
                c.V0 = c.V0 + c.V1;
                memory.WriteU32(c.S5 + 20, c.V0);
                c.V0 = memory.ReadU32(c.S5 + 24);
                c.V1 = memory.ReadU32(c.S0 + 24);
                c.V0 = c.V0 + c.V1;
                memory.WriteU32(c.S5 + 24, c.V0);
                c.V0 = memory.ReadU32(c.S5 + 28);
                c.V1 = memory.ReadU32(c.S0 + 28);
                c.V0 = c.V0 + c.V1;
                memory.WriteU32(c.S5 + 28, c.V0);
                // T8 is reloaded with the scratchpad base because the direct path reaches
                // ApplyCameraMatrix with T8 already holding it, and the code there reads the word
                // at 0x1F800034 through T8.
                c.T8 = 0x1F800000;
                ApplyCameraMatrix:
                c.A0 = memory.ReadU32(c.SP + 104);
                c.A2 = memory.ReadU32(c.T8 + 52);
                c.A1 = c.S5;
                c.RA = 0x80010AF0;
                MediEvil_game.func_800A4E3C(c, m);
                // Builds a short vector at SP+16: S5's translation minus the words at offsets 180,
                // 184 and 188 of the SP+164 record, keeping only the low 16 bits of each
                // difference (5000 - 1200 stores 3800). func_800A4880 then receives the SP+104
                // pointer, this vector and offset 20 of the 0x1F800034 transform.
                c.A1 = c.SP + 16;
                c.T8 = 0x1F800000;
                c.T9 = memory.ReadU32(c.SP + 164);
                c.V0 = memory.ReadU16(c.S5 + 20);
                c.V1 = memory.ReadU16(c.T9 + 180);
                c.A0 = memory.ReadU32(c.SP + 104);
                c.V0 = c.V0 - c.V1;
                memory.WriteU16(c.SP + 16, (ushort)c.V0);
                c.V0 = memory.ReadU16(c.S5 + 24);
                c.V1 = memory.ReadU16(c.T9 + 184);
                c.A2 = memory.ReadU32(c.T8 + 52);
                c.V0 = c.V0 - c.V1;
                memory.WriteU16(c.SP + 18, (ushort)c.V0);
                c.V0 = memory.ReadU16(c.S5 + 28);
                c.V1 = memory.ReadU16(c.T9 + 188);
                c.A2 = c.A2 + 20;
                c.V0 = c.V0 - c.V1;
                memory.WriteU16(c.SP + 20, (ushort)c.V0);
                c.RA = 0x80010B3C;
                MediEvil_game.func_800A4880(c, m);
                // GTE control registers 0 to 4 take the 3×3 rotation matrix packed as five words,
                // and registers 5 to 7 take the X, Y and Z translation words from offsets 20, 24
                // and 28. Every RTPS and RTPT after this uses that pair until the next reload.
                c.T9 = 0x1F800000;
                c.T9 = c.T9 + 52;
                c.T9 = memory.ReadU32(c.T9);
                c.T4 = memory.ReadU32(c.T9);
                c.T5 = memory.ReadU32(c.T9 + 4);
                Gte.WriteControl(0, c.T4, 0x80010B54);
                Gte.WriteControl(1, c.T5, 0x80010B58);
                c.T4 = memory.ReadU32(c.T9 + 8);
                c.T5 = memory.ReadU32(c.T9 + 12);
                c.T6 = memory.ReadU32(c.T9 + 16);
                Gte.WriteControl(2, c.T4, 0x80010B68);
                Gte.WriteControl(3, c.T5, 0x80010B6C);
                Gte.WriteControl(4, c.T6, 0x80010B70);
                c.T8 = 0x1F800000;
                c.T8 = c.T8 + 52;
                c.T8 = memory.ReadU32(c.T8);
                c.T4 = memory.ReadU32(c.T8 + 20);
                c.T5 = memory.ReadU32(c.T8 + 24);
                Gte.WriteControl(5, c.T4, 0x80010B8C);
                c.T6 = memory.ReadU32(c.T8 + 28);
                Gte.WriteControl(6, c.T5, 0x80010B94);
                Gte.WriteControl(7, c.T6, 0x80010B98);
            }
            // SP+84 counts the primitives still to handle for this object. Each group header
            // subtracts its own count, the do-while ends when the total reaches zero, and a
            // starting count of zero skips the groups entirely.
            c.T9 = memory.ReadU32(c.SP + 84);
            if (c.T9 == 0)
            {
                c.V0 = 0x80020000;
            }
            else
            {
                c.V0 = 0x80020000;
                // T6 holds 0x8001C1F0, a table whose word at offset 8 is the base of 4-byte
                // screen-coordinate slots per vertex and whose word at offset 12 is the base of
                // the edge bit matrix. T7 is the constant 1 shifted into bit masks, and SP+116
                // points at the NCLIP result slot SP+60.
                c.T6 = c.V0 - 15888;
                c.T7 = 1;
                c.T8 = c.SP + 60;
                memory.WriteU32(c.SP + 116, c.T8);
                do
                {
                    Interrupts.Poll(c, m);
                    // Each group starts with a 4-byte header: a halfword type at S1 and a halfword
                    // primitive count at S1+2. S1 moves past the header before any primitive is
                    // read.
                    c.S0 = memory.ReadU16(c.S1 + 2);
                    c.V1 = memory.ReadU16(c.S1);
                    c.T9 = memory.ReadU32(c.SP + 84);
                    c.S1 = c.S1 + 4;
                    c.T9 = c.T9 - c.S0;
                    // Only types below 16 index the 32-bit table at 0x80010008; a type of 16 or
                    // more only subtracts its count and falls through to the next header.
                    c.V0 = (uint)(c.V1 < 16 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        memory.WriteU32(c.SP + 84, c.T9);
                    }
                    else
                    {
                        memory.WriteU32(c.SP + 84, c.T9);
                        c.V0 = c.V1 << 2;
                        c.T8 = 0x80010000;
                        c.T8 = c.T8 + 8;
                        c.V0 = c.V0 + c.T8;
                        c.V0 = memory.ReadU32(c.V0);
                        uint target = c.V0;
                        // The table entry picks the handler: 0x80010BFC runs the three-index loop,
                        // 0x80010E90 the four-index loop, and 0x800111F4 skips the group. Any
                        // other entry goes to Dispatcher.Call, after which this method returns at
                        // once without reaching the register restore at its end.
                        if (target != 0x80010BFC)
                        {
                            if (target != 0x80010E90)
                            {
                                if (target == 0x800111F4)
                                {
                                    goto NextGroup;
                                }
                                Dispatcher.Call(c, m, c.V0);
                                return;
                            }
                        }
                        else
                        {
                            // S0 is tested and then decremented, so a count of 3 runs the body for
                            // S0 = 2, 1 and 0, and a count of 0 only decrements and moves on. The
                            // halfword table at 0x800E0B34, indexed by type, gives each
                            // primitive's size in 4-byte units, and T5 points at this type's
                            // entry.
                            c.V0 = c.S0;
                            if (c.V0 == 0)
                            {
                                c.S0 = c.S0 - 1;
                                goto NextGroup;
                            }
                            c.S0 = c.S0 - 1;
                            c.V0 = c.V1 << 1;
                            c.T9 = 0x800E0000;
                            c.T9 = c.T9 + 2868;
                            c.T5 = c.V0 + c.T9;
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                // A primitive begins with three halfword vertex indices. Vertex i
                                // lives at S3 + i*8, and its two words fill one pair of GTE data
                                // registers so that RTPT projects all three at once.
                                c.A1 = memory.ReadU16(c.S1);
                                c.T2 = memory.ReadU16(c.S1 + 2);
                                c.T1 = memory.ReadU16(c.S1 + 4);
                                c.A0 = c.A1 << 3;
                                c.A0 = c.S3 + c.A0;
                                c.V1 = c.T2 << 3;
                                c.V1 = c.S3 + c.V1;
                                c.V0 = c.T1 << 3;
                                c.V0 = c.S3 + c.V0;
                                word = memory.ReadU32(c.A0);
                                Gte.Write(0, word);
                                word = memory.ReadU32(c.A0 + 4);
                                Gte.Write(1, word);
                                word = memory.ReadU32(c.V1);
                                Gte.Write(2, word);
                                word = memory.ReadU32(c.V1 + 4);
                                Gte.Write(3, word);
                                word = memory.ReadU32(c.V0);
                                Gte.Write(4, word);
                                word = memory.ReadU32(c.V0 + 4);
                                Gte.Write(5, word);
                                Gte.Rtpt(12, false);
                                // S1 moves past the whole primitive by the table stride before the
                                // rest of the work; a stride entry of 4 advances it by 16 bytes.
                                c.V0 = memory.ReadU16(c.T5);
                                c.V0 = c.V0 << 2;
                                c.S1 = c.S1 + c.V0;
                                // NCLIP leaves the signed winding of the three projected points in
                                // data register 24 (MAC0), which is stored through the SP+116
                                // pointer into SP+60. Only a positive value lets the primitive
                                // mark edges, write screen XY and update depth.
                                Gte.Nclip();
                                c.T8 = memory.ReadU32(c.SP + 116);
                                word = Gte.Read(24);
                                memory.WriteU32(c.T8, word);
                                c.V0 = memory.ReadU32(c.SP + 60);
                                if ((int)c.V0 <= 0)
                                {
                                    c.V0 = c.S0;
                                }
                                else
                                {
                                    c.V0 = c.S0;
                                    // Indices are rebased by S4 into the global numbering, and S6
                                    // is the row length of a square bit matrix, so the directed
                                    // edge p→q is bit p*S6 + q. The products come through LO in
                                    // the order T4 = a*S6, T3 = b*S6, T0 = c*S6.
                                    c.A1 = c.A1 + c.S4;
                                    product = (long)(int)c.A1 * (int)c.S6;
                                    c.LO = (uint)product;
                                    c.HI = (uint)(product >> 32);
                                    c.T2 = c.T2 + c.S4;
                                    c.T1 = c.T1 + c.S4;
                                    c.V1 = memory.ReadU32(c.T6 + 12);
                                    c.T4 = c.LO;
                                    c.A0 = c.T4 + c.T2;
                                    c.A2 = c.A0;
                                    c.V0 = (uint)((int)c.A0 >> 3);
                                    // The byte address is the bit array base plus the bit index
                                    // shifted right arithmetically by 3. The bit within the byte
                                    // is the index minus the index rounded toward zero to a
                                    // multiple of 8, using the +7 bias for negative values. Bit
                                    // index 19 gives byte offset 2 and mask 1 << 3 = 8.
                                    if ((int)c.A0 >= 0)
                                    {
                                        c.A3 = c.V1 + c.V0;
                                    }
                                    else
                                    {
                                        c.A3 = c.V1 + c.V0;
                                        c.A2 = c.A0 + 7;
                                    }
                                    product = (long)(int)c.T2 * (int)c.S6;
                                    c.LO = (uint)product;
                                    c.HI = (uint)(product >> 32);
                                    c.V0 = (uint)((int)c.A2 >> 3);
                                    c.V0 = c.V0 << 3;
                                    c.V0 = c.A0 - c.V0;
                                    c.V1 = memory.ReadU8(c.A3);
                                    c.V0 = c.T7 << ((int)c.V0 & 31);
                                    c.V1 = c.V1 ^ c.V0;
                                    // The bit is toggled with XOR, not set, so an edge marked by
                                    // two accepted primitives returns to its earlier state.
                                    memory.WriteU8(c.A3, (byte)c.V1);
                                    c.V1 = memory.ReadU32(c.T6 + 12);
                                    c.T3 = c.LO;
                                    c.A0 = c.T3 + c.T1;
                                    c.A2 = c.A0;
                                    c.V0 = (uint)((int)c.A0 >> 3);
                                    if ((int)c.A0 >= 0)
                                    {
                                        c.A3 = c.V1 + c.V0;
                                    }
                                    else
                                    {
                                        c.A3 = c.V1 + c.V0;
                                        c.A2 = c.A0 + 7;
                                    }
                                    product = (long)(int)c.T1 * (int)c.S6;
                                    c.LO = (uint)product;
                                    c.HI = (uint)(product >> 32);
                                    c.V0 = (uint)((int)c.A2 >> 3);
                                    c.V0 = c.V0 << 3;
                                    c.V0 = c.A0 - c.V0;
                                    c.V1 = memory.ReadU8(c.A3);
                                    c.V0 = c.T7 << ((int)c.V0 & 31);
                                    c.V1 = c.V1 ^ c.V0;
                                    memory.WriteU8(c.A3, (byte)c.V1);
                                    c.V1 = memory.ReadU32(c.T6 + 12);
                                    c.T0 = c.LO;
                                    c.A0 = c.T0 + c.A1;
                                    c.A2 = c.A0;
                                    c.V0 = (uint)((int)c.A0 >> 3);
                                    if ((int)c.A0 >= 0)
                                    {
                                        c.A3 = c.V1 + c.V0;
                                    }
                                    else
                                    {
                                        c.A3 = c.V1 + c.V0;
                                        c.A2 = c.A0 + 7;
                                    }
                                    c.V0 = (uint)((int)c.A2 >> 3);
                                    c.V0 = c.V0 << 3;
                                    c.V0 = c.A0 - c.V0;
                                    // After a→b, b→c and c→a, the reverse directions b→a, c→b and
                                    // a→c are toggled too, so every marked edge appears in both
                                    // halves of the matrix.
                                    c.A0 = c.T3 + c.A1;
                                    c.A2 = c.A0;
                                    c.V1 = memory.ReadU8(c.A3);
                                    c.V0 = c.T7 << ((int)c.V0 & 31);
                                    c.V1 = c.V1 ^ c.V0;
                                    memory.WriteU8(c.A3, (byte)c.V1);
                                    c.V1 = memory.ReadU32(c.T6 + 12);
                                    c.V0 = (uint)((int)c.A0 >> 3);
                                    if ((int)c.A0 >= 0)
                                    {
                                        c.A3 = c.V1 + c.V0;
                                    }
                                    else
                                    {
                                        c.A3 = c.V1 + c.V0;
                                        c.A2 = c.A0 + 7;
                                    }
                                    c.V0 = (uint)((int)c.A2 >> 3);
                                    c.V0 = c.V0 << 3;
                                    c.V0 = c.A0 - c.V0;
                                    c.A0 = c.T0 + c.T2;
                                    c.A2 = c.A0;
                                    c.V1 = memory.ReadU8(c.A3);
                                    c.V0 = c.T7 << ((int)c.V0 & 31);
                                    c.V1 = c.V1 ^ c.V0;
                                    memory.WriteU8(c.A3, (byte)c.V1);
                                    c.V1 = memory.ReadU32(c.T6 + 12);
                                    c.V0 = (uint)((int)c.A0 >> 3);
                                    if ((int)c.A0 >= 0)
                                    {
                                        c.T0 = c.V1 + c.V0;
                                    }
                                    else
                                    {
                                        c.T0 = c.V1 + c.V0;
                                        c.A2 = c.A0 + 7;
                                    }
                                    c.V0 = (uint)((int)c.A2 >> 3);
                                    c.V0 = c.V0 << 3;
                                    c.V0 = c.A0 - c.V0;
                                    c.A0 = c.T4 + c.T1;
                                    c.A3 = c.A0;
                                    c.V1 = memory.ReadU8(c.T0);
                                    c.V0 = c.T7 << ((int)c.V0 & 31);
                                    c.V1 = c.V1 ^ c.V0;
                                    memory.WriteU8(c.T0, (byte)c.V1);
                                    c.V1 = memory.ReadU32(c.T6 + 12);
                                    c.V0 = (uint)((int)c.A0 >> 3);
                                    if ((int)c.A0 >= 0)
                                    {
                                        c.A2 = c.V1 + c.V0;
                                    }
                                    else
                                    {
                                        c.A2 = c.V1 + c.V0;
                                        c.A3 = c.A0 + 7;
                                    }
                                    c.V0 = (uint)((int)c.A3 >> 3);
                                    c.V0 = c.V0 << 3;
                                    c.V0 = c.A0 - c.V0;
                                    c.V0 = c.T7 << ((int)c.V0 & 31);
                                    c.V1 = memory.ReadU8(c.A2);
                                    // Screen XY of the three vertices (SXY0 to SXY2, data
                                    // registers 12 to 14) goes to the slot at the offset-8 base
                                    // plus the global index times 4.
                                    c.A1 = c.A1 << 2;
                                    c.V1 = c.V1 ^ c.V0;
                                    memory.WriteU8(c.A2, (byte)c.V1);
                                    c.V1 = c.T2 << 2;
                                    c.A0 = memory.ReadU32(c.T6 + 8);
                                    c.V0 = c.T1 << 2;
                                    c.A1 = c.A0 + c.A1;
                                    c.V1 = c.A0 + c.V1;
                                    c.A0 = c.A0 + c.V0;
                                    word = Gte.Read(12);
                                    memory.WriteU32(c.A1, word);
                                    word = Gte.Read(13);
                                    memory.WriteU32(c.V1, word);
                                    word = Gte.Read(14);
                                    memory.WriteU32(c.A0, word);
                                    // When the word at offset 32 of the SP+64 record is zero,
                                    // AVSZ3 averages the three Z values and the result (data
                                    // register 7) replaces S7 if it is larger under a signed
                                    // comparison; S7 = 300 with a result of 420 makes S7 = 420.
                                    c.T8 = memory.ReadU32(c.SP + 64);
                                    c.V0 = memory.ReadU32(c.T8 + 32);
                                    if (c.V0 != 0)
                                    {
                                        c.V0 = c.S0;
                                    }
                                    else
                                    {
                                        c.V0 = c.S0;
                                        Gte.Avsz3();
                                        c.V0 = c.SP + 56;
                                        word = Gte.Read(7);
                                        memory.WriteU32(c.V0, word);
                                        c.V1 = memory.ReadU32(c.SP + 56);
                                        c.V0 = (uint)((int)c.V1 < (int)c.S7 ? 1 : 0);
                                        if (c.V0 != 0)
                                        {
                                            c.V1 = c.S7;
                                        }
                                        c.S7 = c.V1;
                                        c.V0 = c.S0;
                                    }
                                }
                                // V0 carries the counter value from before its decrement, so the
                                // loop stops after the pass where S0 was 0; the extra decrement
                                // after the loop leaves S0 at -1.
                                if (c.V0 == 0)
                                {
                                    break;
                                }
                                c.S0 = c.S0 - 1;
                            }
                            c.S0 = c.S0 - 1;
                            goto NextGroup;
                        }
                        // The four-index loop counts the same way, but keeps the stride entry
                        // pointer at SP+112 because T5 serves as a product register inside the
                        // loop.
                        c.V0 = c.S0;
                        if (c.V0 == 0)
                        {
                            c.S0 = c.S0 - 1;
                        }
                        else
                        {
                            c.S0 = c.S0 - 1;
                            c.V0 = c.V1 << 1;
                            c.T9 = 0x800E0000;
                            c.T9 = c.T9 + 2868;
                            c.T9 = c.V0 + c.T9;
                            memory.WriteU32(c.SP + 112, c.T9);
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                // Four halfword indices a, b, c and d sit at S1 to S1+6. RTPT
                                // projects a, b and d in that order, and NCLIP tests that
                                // triangle.
                                c.A1 = memory.ReadU16(c.S1);
                                c.T2 = memory.ReadU16(c.S1 + 2);
                                c.T1 = memory.ReadU16(c.S1 + 4);
                                c.T0 = memory.ReadU16(c.S1 + 6);
                                c.A0 = c.A1 << 3;
                                c.A0 = c.S3 + c.A0;
                                c.V1 = c.T2 << 3;
                                c.V1 = c.S3 + c.V1;
                                c.V0 = c.T0 << 3;
                                c.V0 = c.S3 + c.V0;
                                word = memory.ReadU32(c.A0);
                                Gte.Write(0, word);
                                word = memory.ReadU32(c.A0 + 4);
                                Gte.Write(1, word);
                                word = memory.ReadU32(c.V1);
                                Gte.Write(2, word);
                                word = memory.ReadU32(c.V1 + 4);
                                Gte.Write(3, word);
                                word = memory.ReadU32(c.V0);
                                Gte.Write(4, word);
                                word = memory.ReadU32(c.V0 + 4);
                                Gte.Write(5, word);
                                Gte.Rtpt(12, false);
                                c.T8 = memory.ReadU32(c.SP + 112);
                                c.V0 = memory.ReadU16(c.T8);
                                c.V0 = c.V0 << 2;
                                c.S1 = c.S1 + c.V0;
                                Gte.Nclip();
                                // Vertex c goes into the first register pair, and a's screen XY is
                                // stored before RTPS, because RTPS shifts the screen FIFO so that
                                // SXY0 to SXY2 then hold b, d and c. This store of a happens even
                                // when the quad is later rejected.
                                c.V0 = c.T1 << 3;
                                c.V0 = c.S3 + c.V0;
                                word = memory.ReadU32(c.V0);
                                Gte.Write(0, word);
                                word = memory.ReadU32(c.V0 + 4);
                                Gte.Write(1, word);
                                c.T9 = memory.ReadU32(c.SP + 116);
                                word = Gte.Read(24);
                                memory.WriteU32(c.T9, word);
                                c.A1 = c.A1 + c.S4;
                                c.V1 = memory.ReadU32(c.T6 + 8);
                                c.V0 = c.A1 << 2;
                                c.V1 = c.V1 + c.V0;
                                word = Gte.Read(12);
                                memory.WriteU32(c.V1, word);
                                Gte.Rtps(12, false);
                                // The quad is accepted when the first winding is positive.
                                // Otherwise a second NCLIP on b, d, c overwrites SP+60, and the
                                // quad is accepted only if that value is negative; zero or
                                // positive jumps to QuadNext. a*S6 is computed on every path so
                                // that LO is ready.
                                c.V0 = memory.ReadU32(c.SP + 60);
                                if ((int)c.V0 > 0)
                                {
                                    product = (long)(int)c.A1 * (int)c.S6;
                                    c.LO = (uint)product;
                                    c.HI = (uint)(product >> 32);
                                }
                                else
                                {
                                    product = (long)(int)c.A1 * (int)c.S6;
                                    c.LO = (uint)product;
                                    c.HI = (uint)(product >> 32);
                                    Gte.Nclip();
                                    word = Gte.Read(24);
                                    memory.WriteU32(c.T9, word);
                                    c.V0 = memory.ReadU32(c.SP + 60);
                                    if ((int)c.V0 >= 0)
                                    {
                                        c.V0 = c.S0;
                                        goto QuadNext;
                                    }
                                    c.V0 = c.S0;
                                    product = (long)(int)c.A1 * (int)c.S6;
                                    c.LO = (uint)product;
                                    c.HI = (uint)(product >> 32);
                                }
                                // Toggles a→b, b→c, c→d and d→a, then b→a, c→b, d→c and a→d, using
                                // S2 = a*S6, T5 = b*S6, T4 = c*S6 and T3 = d*S6, with the same
                                // byte and bit arithmetic as the three-index loop.
                                c.T2 = c.T2 + c.S4;
                                c.T1 = c.T1 + c.S4;
                                c.T0 = c.T0 + c.S4;
                                c.V1 = memory.ReadU32(c.T6 + 12);
                                c.S2 = c.LO;
                                c.A0 = c.S2 + c.T2;
                                c.A2 = c.A0;
                                c.V0 = (uint)((int)c.A0 >> 3);
                                if ((int)c.A0 >= 0)
                                {
                                    c.A3 = c.V1 + c.V0;
                                }
                                else
                                {
                                    c.A3 = c.V1 + c.V0;
                                    c.A2 = c.A0 + 7;
                                }
                                product = (long)(int)c.T2 * (int)c.S6;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                c.V0 = (uint)((int)c.A2 >> 3);
                                c.V0 = c.V0 << 3;
                                c.V0 = c.A0 - c.V0;
                                c.V1 = memory.ReadU8(c.A3);
                                c.V0 = c.T7 << ((int)c.V0 & 31);
                                c.V1 = c.V1 ^ c.V0;
                                memory.WriteU8(c.A3, (byte)c.V1);
                                c.V1 = memory.ReadU32(c.T6 + 12);
                                c.T5 = c.LO;
                                c.A0 = c.T5 + c.T1;
                                c.A2 = c.A0;
                                c.V0 = (uint)((int)c.A0 >> 3);
                                if ((int)c.A0 >= 0)
                                {
                                    c.A3 = c.V1 + c.V0;
                                }
                                else
                                {
                                    c.A3 = c.V1 + c.V0;
                                    c.A2 = c.A0 + 7;
                                }
                                product = (long)(int)c.T1 * (int)c.S6;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                c.V0 = (uint)((int)c.A2 >> 3);
                                c.V0 = c.V0 << 3;
                                c.V0 = c.A0 - c.V0;
                                c.V1 = memory.ReadU8(c.A3);
                                c.V0 = c.T7 << ((int)c.V0 & 31);
                                c.V1 = c.V1 ^ c.V0;
                                memory.WriteU8(c.A3, (byte)c.V1);
                                c.V1 = memory.ReadU32(c.T6 + 12);
                                c.T4 = c.LO;
                                c.A0 = c.T4 + c.T0;
                                c.A2 = c.A0;
                                c.V0 = (uint)((int)c.A0 >> 3);
                                if ((int)c.A0 >= 0)
                                {
                                    c.A3 = c.V1 + c.V0;
                                }
                                else
                                {
                                    c.A3 = c.V1 + c.V0;
                                    c.A2 = c.A0 + 7;
                                }
                                product = (long)(int)c.T0 * (int)c.S6;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                c.V0 = (uint)((int)c.A2 >> 3);
                                c.V0 = c.V0 << 3;
                                c.V0 = c.A0 - c.V0;
                                c.V1 = memory.ReadU8(c.A3);
                                c.V0 = c.T7 << ((int)c.V0 & 31);
                                c.V1 = c.V1 ^ c.V0;
                                memory.WriteU8(c.A3, (byte)c.V1);
                                c.V1 = memory.ReadU32(c.T6 + 12);
                                c.T3 = c.LO;
                                c.A0 = c.T3 + c.A1;
                                c.A2 = c.A0;
                                c.V0 = (uint)((int)c.A0 >> 3);
                                if ((int)c.A0 >= 0)
                                {
                                    c.A3 = c.V1 + c.V0;
                                }
                                else
                                {
                                    c.A3 = c.V1 + c.V0;
                                    c.A2 = c.A0 + 7;
                                }
                                c.V0 = (uint)((int)c.A2 >> 3);
                                c.V0 = c.V0 << 3;
                                c.V0 = c.A0 - c.V0;
                                c.A0 = c.T5 + c.A1;
                                c.A1 = c.A0;
                                c.V1 = memory.ReadU8(c.A3);
                                c.V0 = c.T7 << ((int)c.V0 & 31);
                                c.V1 = c.V1 ^ c.V0;
                                memory.WriteU8(c.A3, (byte)c.V1);
                                c.V1 = memory.ReadU32(c.T6 + 12);
                                c.V0 = (uint)((int)c.A0 >> 3);
                                if ((int)c.A0 >= 0)
                                {
                                    c.A2 = c.V1 + c.V0;
                                }
                                else
                                {
                                    c.A2 = c.V1 + c.V0;
                                    c.A1 = c.A0 + 7;
                                }
                                c.V0 = (uint)((int)c.A1 >> 3);
                                c.V0 = c.V0 << 3;
                                c.V0 = c.A0 - c.V0;
                                c.A0 = c.T4 + c.T2;
                                c.A1 = c.A0;
                                c.V1 = memory.ReadU8(c.A2);
                                c.V0 = c.T7 << ((int)c.V0 & 31);
                                c.V1 = c.V1 ^ c.V0;
                                memory.WriteU8(c.A2, (byte)c.V1);
                                c.V1 = memory.ReadU32(c.T6 + 12);
                                c.V0 = (uint)((int)c.A0 >> 3);
                                if ((int)c.A0 >= 0)
                                {
                                    c.A2 = c.V1 + c.V0;
                                }
                                else
                                {
                                    c.A2 = c.V1 + c.V0;
                                    c.A1 = c.A0 + 7;
                                }
                                c.V0 = (uint)((int)c.A1 >> 3);
                                c.V0 = c.V0 << 3;
                                c.V0 = c.A0 - c.V0;
                                c.A0 = c.T3 + c.T1;
                                c.A1 = c.A0;
                                c.V1 = memory.ReadU8(c.A2);
                                c.V0 = c.T7 << ((int)c.V0 & 31);
                                c.V1 = c.V1 ^ c.V0;
                                memory.WriteU8(c.A2, (byte)c.V1);
                                c.V1 = memory.ReadU32(c.T6 + 12);
                                c.V0 = (uint)((int)c.A0 >> 3);
                                if ((int)c.A0 >= 0)
                                {
                                    c.A3 = c.V1 + c.V0;
                                }
                                else
                                {
                                    c.A3 = c.V1 + c.V0;
                                    c.A1 = c.A0 + 7;
                                }
                                c.V0 = (uint)((int)c.A1 >> 3);
                                c.V0 = c.V0 << 3;
                                c.V0 = c.A0 - c.V0;
                                c.A0 = c.S2 + c.T0;
                                c.A2 = c.A0;
                                c.V1 = memory.ReadU8(c.A3);
                                c.V0 = c.T7 << ((int)c.V0 & 31);
                                c.V1 = c.V1 ^ c.V0;
                                memory.WriteU8(c.A3, (byte)c.V1);
                                c.V1 = memory.ReadU32(c.T6 + 12);
                                c.V0 = (uint)((int)c.A0 >> 3);
                                if ((int)c.A0 >= 0)
                                {
                                    c.A1 = c.V1 + c.V0;
                                }
                                else
                                {
                                    c.A1 = c.V1 + c.V0;
                                    c.A2 = c.A0 + 7;
                                }
                                c.V0 = (uint)((int)c.A2 >> 3);
                                c.V0 = c.V0 << 3;
                                c.V0 = c.A0 - c.V0;
                                c.V1 = memory.ReadU8(c.A1);
                                c.V0 = c.T7 << ((int)c.V0 & 31);
                                c.V1 = c.V1 ^ c.V0;
                                memory.WriteU8(c.A1, (byte)c.V1);
                                // After the RTPS, registers 12, 13 and 14 hold b, d and c, and
                                // they are written to those vertices' slots; a's slot was filled
                                // before the RTPS.
                                c.A1 = c.T2 << 2;
                                c.V1 = c.T0 << 2;
                                c.A0 = memory.ReadU32(c.T6 + 8);
                                c.V0 = c.T1 << 2;
                                c.A1 = c.A0 + c.A1;
                                c.V1 = c.A0 + c.V1;
                                c.A0 = c.A0 + c.V0;
                                word = Gte.Read(12);
                                memory.WriteU32(c.A1, word);
                                word = Gte.Read(13);
                                memory.WriteU32(c.V1, word);
                                word = Gte.Read(14);
                                memory.WriteU32(c.A0, word);
                                // Under the same offset-32 test, AVSZ4 averages the four Z values,
                                // and S7 keeps the larger of that average and its old value.
                                c.T8 = memory.ReadU32(c.SP + 64);
                                c.V0 = memory.ReadU32(c.T8 + 32);
                                if (c.V0 != 0)
                                {
                                    c.V0 = c.S0;
                                }
                                else
                                {
                                    c.V0 = c.S0;
                                    Gte.Avsz4();
                                    c.V0 = c.SP + 56;
                                    word = Gte.Read(7);
                                    memory.WriteU32(c.V0, word);
                                    c.V1 = memory.ReadU32(c.SP + 56);
                                    c.V0 = (uint)((int)c.V1 < (int)c.S7 ? 1 : 0);
                                    if (c.V0 != 0)
                                    {
                                        c.V1 = c.S7;
                                    }
                                    c.S7 = c.V1;
                                    c.V0 = c.S0;
                                }
                                QuadNext:
                                if (c.V0 == 0)
                                {
                                    break;
                                }
                                c.S0 = c.S0 - 1;
                            }
                            c.S0 = c.S0 - 1;
                        }
                    }
                    NextGroup:
                    c.T9 = memory.ReadU32(c.SP + 84);
                }
                while (c.T9 != 0);
            }
            // Bit 8 of the word at SP+168 enables the scale stage: a uniform scale is built,
            // folded into the transform at 0x1F800034, and every vertex of the object is projected
            // again into a separate slot range.
            c.T8 = memory.ReadU32(c.SP + 168);
            c.V0 = c.T8 & 8;
            if (c.V0 == 0)
            {
                c.V0 = 1;
            }
            else
            {
                c.V0 = 1;
                c.T9 = memory.ReadU32(c.SP + 64);
                c.V1 = memory.ReadU16(c.T9);
                // When the halfword at the start of the SP+64 record equals 1, the scale is the
                // word at its offset 44 plus 4096. Otherwise the vertex at 0x800ED9C4 is projected
                // and its IR3 (data register 27) multiplies that word, shifted right by 12. A word
                // of 2048 with IR3 = 4096 gives S0 = 6144, where 4096 stands for 1.0 in 4.12 fixed
                // point.
                if (c.V1 != c.V0)
                {
                    c.T8 = 0x800F0000;
                }
                else
                {
                    c.T8 = 0x800F0000;
                    c.V0 = memory.ReadU32(c.T9 + 44);
                    c.S0 = c.V0 + 4096;
                    goto ScaleReady;
                }
                c.T8 = c.T8 - 9788;
                word = memory.ReadU32(c.T8);
                Gte.Write(0, word);
                word = memory.ReadU32(c.T8 + 4);
                Gte.Write(1, word);
                Gte.Rtps(12, false);
                c.V0 = c.SP + 56;
                word = Gte.Read(27);
                memory.WriteU32(c.V0, word);
                c.T9 = memory.ReadU32(c.SP + 64);
                c.V0 = memory.ReadU32(c.SP + 56);
                c.V1 = memory.ReadU32(c.T9 + 44);
                product = (long)(int)c.V1 * (int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.T8 = c.LO;
                c.V0 = c.T8 >> 12;
                c.S0 = c.V0 + 4096;
                ScaleReady:
                c.T9 = 0x1F800000;
                c.V0 = 0x800F0000;
                c.A1 = memory.ReadU32(c.T9 + 52);
                c.A0 = c.V0 + 14788;
                // S0 goes into the halfwords at offsets 0, 8 and 16 of the 3×3 short matrix at
                // 0x800F39C4, which are its diagonal entries. func_800A4F4C then gets that matrix
                // and the 0x1F800034 transform.
                memory.WriteU16(c.V0 + 14788, (ushort)c.S0);
                memory.WriteU16(c.A0 + 8, (ushort)c.S0);
                memory.WriteU16(c.A0 + 16, (ushort)c.S0);
                c.RA = 0x8001129C;
                MediEvil_game.func_800A4F4C(c, m);
                // Two short vectors, at the pointer stored at offset 8 of the FP+8 word and 56
                // bytes after it, are summed per component. Each sum is multiplied by S0 - 4096,
                // negated and shifted right arithmetically by 13. Components 60 and 40 with S0 =
                // 6144 give 100*2048 = 204800, which becomes -25.
                c.V0 = memory.ReadU32(c.FP + 8);
                c.A0 = memory.ReadU32(c.V0 + 8);
                c.V1 = (uint)(short)memory.ReadU16(c.A0);
                c.V0 = (uint)(short)memory.ReadU16(c.A0 + 56);
                c.A1 = c.S0 - 4096;
                c.V1 = c.V1 + c.V0;
                product = (long)(int)c.V1 * (int)c.A1;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.A2 = c.A0 + 56;
                c.V1 = c.LO;
                c.V0 = 0u - c.V1;
                c.V0 = (uint)((int)c.V0 >> 13);
                memory.WriteU16(c.SP + 16, (ushort)c.V0);
                c.V0 = (uint)(short)memory.ReadU16(c.A0 + 2);
                c.V1 = (uint)(short)memory.ReadU16(c.A2 + 2);
                c.V0 = c.V0 + c.V1;
                product = (long)(int)c.V0 * (int)c.A1;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.V1 = c.LO;
                c.V0 = 0u - c.V1;
                c.V0 = (uint)((int)c.V0 >> 13);
                memory.WriteU16(c.SP + 18, (ushort)c.V0);
                c.V0 = (uint)(short)memory.ReadU16(c.A0 + 4);
                c.V1 = (uint)(short)memory.ReadU16(c.A2 + 4);
                c.V0 = c.V0 + c.V1;
                product = (long)(int)c.V0 * (int)c.A1;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.A0 = c.S5;
                c.A1 = c.SP + 16;
                c.A2 = c.A1;
                c.V1 = c.LO;
                c.V0 = 0u - c.V1;
                c.V0 = (uint)((int)c.V0 >> 13);
                memory.WriteU16(c.SP + 20, (ushort)c.V0);
                // func_800A4588 gets S5 and the SP+16 vector in both A1 and A2. func_800A4880 then
                // takes offset 160 of the SP+164 record and SP+16, leaving three words at
                // SP+24..32 that are added to the translation words of the 0x1F800034 transform.
                c.RA = 0x8001132C;
                MediEvil_game.func_800A4588(c, m);
                c.A1 = c.SP + 16;
                c.T8 = memory.ReadU32(c.SP + 164);
                c.A2 = c.SP + 24;
                c.A0 = c.T8 + 160;
                c.RA = 0x80011340;
                MediEvil_game.func_800A4880(c, m);
                c.T9 = 0x1F800000;
                c.A0 = memory.ReadU32(c.T9 + 52);
                c.V1 = memory.ReadU32(c.SP + 24);
                c.V0 = memory.ReadU32(c.A0 + 20);
                c.V0 = c.V0 + c.V1;
                memory.WriteU32(c.A0 + 20, c.V0);
                c.V0 = memory.ReadU32(c.A0 + 24);
                c.V1 = memory.ReadU32(c.SP + 28);
                c.T8 = c.T9;
                c.V0 = c.V0 + c.V1;
                memory.WriteU32(c.A0 + 24, c.V0);
                c.V0 = memory.ReadU32(c.A0 + 28);
                c.V1 = memory.ReadU32(c.SP + 32);
                c.T8 = c.T8 + 52;
                c.V0 = c.V0 + c.V1;
                memory.WriteU32(c.A0 + 28, c.V0);
                // The updated rotation and translation are loaded into the GTE again, so the
                // projection loops below use the scaled transform.
                c.T8 = memory.ReadU32(c.T8);
                c.T4 = memory.ReadU32(c.T8);
                c.T5 = memory.ReadU32(c.T8 + 4);
                Gte.WriteControl(0, c.T4, 0x80011394);
                Gte.WriteControl(1, c.T5, 0x80011398);
                c.T4 = memory.ReadU32(c.T8 + 8);
                c.T5 = memory.ReadU32(c.T8 + 12);
                c.T6 = memory.ReadU32(c.T8 + 16);
                Gte.WriteControl(2, c.T4, 0x800113A8);
                Gte.WriteControl(3, c.T5, 0x800113AC);
                Gte.WriteControl(4, c.T6, 0x800113B0);
                c.T9 = c.T9 + 52;
                c.T9 = memory.ReadU32(c.T9);
                c.T4 = memory.ReadU32(c.T9 + 20);
                c.T5 = memory.ReadU32(c.T9 + 24);
                Gte.WriteControl(5, c.T4, 0x800113C8);
                c.T6 = memory.ReadU32(c.T9 + 28);
                Gte.WriteControl(6, c.T5, 0x800113D0);
                Gte.WriteControl(7, c.T6, 0x800113D4);
                // The vertex count is the halfword at FP. Multiplying it by 0xAAAAAAAB and
                // shifting HI right by 1 divides it by 3 without a divide, so 10 gives 3. A2 walks
                // the vertex array S3 from its start.
                c.A2 = c.S3;
                c.V1 = memory.ReadU16(c.FP);
                c.V0 = 0xAAAA0000;
                c.V0 = c.V0 | 43691;
                unsignedProduct = (ulong)c.V1 * c.V0;
                c.LO = (uint)unsignedProduct;
                c.HI = (uint)(unsignedProduct >> 32);
                // Destination slots start at the word at 0x8001C1F8 plus 4 times the word at
                // 0x8001C1F0 plus 4 times S4. A0, V1 and A1 start 12, 8 and 4 bytes below that, so
                // the first +12 step lands them on the first three slots.
                c.V0 = 0x80020000;
                c.A0 = c.V0 - 15888;
                c.V1 = memory.ReadU32(c.V0 - 15888);
                c.V0 = memory.ReadU32(c.A0 + 8);
                c.V1 = c.V1 << 2;
                c.V0 = c.V0 + c.V1;
                c.V1 = c.S4 << 2;
                c.V0 = c.V0 + c.V1;
                c.A0 = c.V0 - 12;
                c.V1 = c.V0 - 8;
                c.A1 = c.V0 - 4;
                c.A3 = c.HI;
                c.V0 = c.A3 >> 1;
                c.S0 = c.V0 & 65535;
                goto TripleTest;
                TripleLoop:
                Interrupts.Poll(c, m);
                word = memory.ReadU32(c.A2);
                Gte.Write(0, word);
                word = memory.ReadU32(c.A2 + 4);
                Gte.Write(1, word);
                word = memory.ReadU32(c.A2 + 8);
                Gte.Write(2, word);
                word = memory.ReadU32(c.A2 + 12);
                Gte.Write(3, word);
                word = memory.ReadU32(c.A2 + 16);
                Gte.Write(4, word);
                word = memory.ReadU32(c.A2 + 20);
                Gte.Write(5, word);
                Gte.Rtpt(12, false);
                c.A0 = c.A0 + 12;
                c.V1 = c.V1 + 12;
                c.A1 = c.A1 + 12;
                c.A2 = c.A2 + 24;
                word = Gte.Read(12);
                memory.WriteU32(c.A0, word);
                word = Gte.Read(13);
                memory.WriteU32(c.V1, word);
                word = Gte.Read(14);
                memory.WriteU32(c.A1, word);
                TripleTest:
                c.V0 = c.S0;
                if (c.V0 != 0)
                {
                    c.S0 = c.S0 - 1;
                    goto TripleLoop;
                }
                c.S0 = c.S0 - 1;
                // The remainder is n - 3*(n/3), that is n mod 3; for 10 vertices it is 1. Each
                // remaining vertex is projected with RTPS and its SXY2 is stored in the slot right
                // after the last one the triple loop wrote.
                c.A0 = memory.ReadU16(c.FP);
                c.V0 = 0xAAAA0000;
                c.V0 = c.V0 | 43691;
                unsignedProduct = (ulong)c.A0 * c.V0;
                c.LO = (uint)unsignedProduct;
                c.HI = (uint)(unsignedProduct >> 32);
                c.T8 = c.HI;
                c.V1 = c.T8 >> 1;
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.A0 = c.A0 - c.V0;
                c.S0 = c.A0 & 65535;
                goto SingleTest;
                SingleLoop:
                Interrupts.Poll(c, m);
                word = memory.ReadU32(c.A2);
                Gte.Write(0, word);
                word = memory.ReadU32(c.A2 + 4);
                Gte.Write(1, word);
                Gte.Rtps(12, false);
                c.A1 = c.A1 + 4;
                c.A2 = c.A2 + 8;
                word = Gte.Read(14);
                memory.WriteU32(c.A1, word);
                SingleTest:
                c.V0 = c.S0;
                if (c.V0 != 0)
                {
                    c.S0 = c.S0 - 1;
                    goto SingleLoop;
                }
                c.S0 = c.S0 - 1;
            }
            NextObject:
            c.T9 = memory.ReadU32(c.SP + 64);
            c.V0 = memory.ReadU16(c.T9 + 2);
            c.V0 = c.V0 & 32768;
            if (c.V0 != 0)
            {
                c.T8 = memory.ReadU32(c.SP + 72);
                c.V0 = memory.ReadU16(c.T8 + 10);
                c.V0 = c.V0 & 16;
                if (c.V0 != 0)
                {
                    c.T9 = memory.ReadU32(c.SP + 92);
                    c.T9 = c.T9 + 32;
                    memory.WriteU32(c.SP + 92, c.T9);
                }
            }
            // The object's vertex count is read before FP moves to the next 44-byte record, and it
            // is added to S4 on both exits, so S4 advances once per object. Counts 10 and 6 give
            // bases 0 and 10 and a final S4 of 16.
            c.V1 = memory.ReadU16(c.FP);
            c.FP = c.FP + 44;
            c.T8 = memory.ReadU32(c.SP + 88);
            c.T9 = memory.ReadU32(c.SP + 80);
            c.T8 = c.T8 + 1;
            memory.WriteU32(c.SP + 88, c.T8);
            c.V0 = memory.ReadU32(c.T9 + 12);
            // The index and the bound are compared unsigned.
            c.V0 = (uint)(c.T8 < c.V0 ? 1 : 0);
            if (c.V0 == 0)
            {
                break;
            }
            c.S4 = c.S4 + c.V1;
        }
        c.S4 = c.S4 + c.V1;
        // Unless SP+100 is nonzero, S7 is shifted right arithmetically by the halfword at
        // 0x1F80008C and capped at one less than the halfword at 0x1F80008E. The result goes to
        // offset 16 of the 0x8001C1F0 table. S7 = 3000 with a shift of 2 gives 750, and a limit of
        // 512 caps it to 511.
        c.T8 = memory.ReadU32(c.SP + 100);
        if (c.T8 != 0)
        {
            c.V0 = 0x1F800000;
        }
        else
        {
            c.V0 = 0x1F800000;
            c.V0 = memory.ReadU16(c.V0 + 142);
            c.V1 = 0x80020000;
            c.A1 = c.V0 - 1;
            c.V0 = 0x1F800000;
            c.V0 = memory.ReadU16(c.V0 + 140);
            c.V1 = c.V1 - 15888;
            c.A0 = (uint)((int)c.S7 >> ((int)c.V0 & 31));
            c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0);
            if (c.V0 == 0)
            {
                memory.WriteU32(c.V1 + 16, c.A0);
            }
            else
            {
                memory.WriteU32(c.V1 + 16, c.A0);
                c.A1 = c.A0;
            }
            memory.WriteU32(c.V1 + 16, c.A1);
        }
        // Restores RA, FP and S7 through S0 from the frame and releases its 160 bytes, so the
        // updates made here to S4, S7 and the other saved registers do not reach the caller.
        c.RA = memory.ReadU32(c.SP + 156);
        c.FP = memory.ReadU32(c.SP + 152);
        c.S7 = memory.ReadU32(c.SP + 148);
        c.S6 = memory.ReadU32(c.SP + 144);
        c.S5 = memory.ReadU32(c.SP + 140);
        c.S4 = memory.ReadU32(c.SP + 136);
        c.S3 = memory.ReadU32(c.SP + 132);
        c.S2 = memory.ReadU32(c.SP + 128);
        c.S1 = memory.ReadU32(c.SP + 124);
        c.S0 = memory.ReadU32(c.SP + 120);
        c.SP = c.SP + 160;
    }
}
