/*
 * Reads a face block whose header holds a signed type halfword and a count halfword. For type 4
 * (three indices per 16-byte entry) or type 5 (four indices per 20-byte entry) it builds one
 * packet per face at T3 and links it into a table; any other type goes straight on to
 * func_80072C30. For each face, the vertex records are found by index times 16 from the base word
 * at S6+0x14 and transformed with the GTE. A face is dropped if all its projected points lie past
 * one edge of the limits at 0x1F800000+0x98/0x9A, or if all its shade bytes come out zero, and a
 * dropped face leaves T3 where it was. The caller supplies the rest of the state in registers and
 * stack slots: T7 the face stream, T2 the packet buffer, S2 one word per face, S5 a clamp, FP and
 * S1 link masks, and T9 a scratch area.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {
    /// <summary>
    /// func_80072374 - calls 2
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80072374(CpuContext c, IMemory m) {
        var ram = (PSMemory)m;
        // Header: the halfword at +2 is the face count and the halfword at +0 is the type. The
        // shift pair below sign-extends the type from 16 bits, so 0xFFFF compares as -1 rather
        // than 65535.
        c.A0 = ram.ReadU16(c.T7 + 0x2);
        c.V0 = ram.ReadU16(c.T7);
        c.V0 = c.V0 << 16;
        c.V1 = (uint)((int)c.V0 >> 16);
        c.V0 = 4;
        
        // Type 4 runs the triangle loop below and type 5 jumps to ShadedQuads. On either path T7
        // moves past the 4-byte header to the first face entry.
        if (c.V1 == c.V0) {
            c.T7 = c.T7 + 0x4;
        } else {
            c.T7 = c.T7 + 0x4;
            c.V0 = 5;
            
            if (c.V1 == c.V0) {
                c.V0 = c.A0 << 16;
                goto ShadedQuads;
            }
            c.V0 = c.A0 << 16;
            // Any other type builds nothing here and passes T7, already past the header, on to
            // func_80072C30.
            func_80072C30(c, m);
            return;
        }
        c.V0 = c.A0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        // T8 is reduced by the signed face count before any face is built, so it drops by the full
        // count even when faces are rejected later.
        c.T8 = c.T8 - c.V0;
        // S4 holds the number of faces left minus one. A count of 0 gives 0xFFFF, which
        // sign-extends to uint.MaxValue and takes the empty-block exit; a count of 3 gives S4 = 2
        // and three passes of the loop.
        c.V0 = c.A0 - 1;
        c.S4 = c.V0;
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.S7 = uint.MaxValue;
        
        if (c.V0 == c.S7) {
            // Empty block: T3, the next packet address, starts at T2 and nothing is written.
            c.T3 = c.T2;
            func_80072C2C(c, m);
            return;
        }
        c.T3 = c.T2;
        // T6 points at the third index of the current entry and A1 at byte 7 of the packet being
        // built. A1+1 and A1+3 therefore address the low and high halves of the first stored point
        // at packet +0x8.
        c.T6 = c.T7 + 0x4;
        c.A1 = c.T2 + 0x7;
        
        while(true) {
            Interrupts.Poll(c, m);
            // The indices at T7, T7+2 and T7+4 are scaled by 16 and added to the base at S6+0x14,
            // giving S3, T4 and T5 as three 16-byte vertex records. Each record's two words at +8
            // feed the GTE, and its word at +4 feeds the shading.
            c.V0 = ram.ReadU16(c.T7);
            c.A0 = ram.ReadU32(c.S6 + 0x14);
            c.V1 = ram.ReadU16(c.T6 - 0x2);
            c.V0 = c.V0 << 4;
            c.S3 = c.A0 + c.V0;
            c.V1 = c.V1 << 4;
            c.T4 = c.A0 + c.V1;
            c.V0 = ram.ReadU16(c.T6);
            c.V1 = c.T4 + 0x8;
            c.V0 = c.V0 << 4;
            c.T5 = c.A0 + c.V0;
            c.A0 = c.S3 + 0x8;
            c.V0 = c.T5 + 0x8;
            {
                // VertexRot
                uint temp = ram.ReadU32(c.A0);
                // GTE registers 0–5 take the three vertices in order, and Rtpt transforms all
                // three together. The results are read back only after the S2 test below.
                Gte.Write(0, temp);
                uint temp0 = ram.ReadU32(c.A0 + 4);
                Gte.Write(1, temp0);
                uint temp_0 = ram.ReadU32(c.V1);
                Gte.Write(2, temp_0);
                uint temp_1 = ram.ReadU32(c.V1 + 4);
                Gte.Write(3, temp_1);
                uint temp_2 = ram.ReadU32(c.V0);
                Gte.Write(4, temp_2);
                uint temp_3 = ram.ReadU32(c.V0 + 4);
                Gte.Write(5, temp_3);
                Gte.Rtpt(12, false);
            }
            // The per-face word at S2 chooses the table slot and the color mask. A value of
            // exactly 1 selects slot 1 and the three bytes at S6+0x10C; any other value selects
            // slot 2 and the bytes at S6+0x110.
            c.V1 = ram.ReadU32(c.S2);
            c.V0 = 1;
            
            if (c.V1 != c.V0) {
                c.A0 = 0x2;
                c.T0 = c.S6 + 0x110;
            } else {
                c.A0 = 0x2;
                c.A0 = c.V0;
                c.T0 = c.S6 + 0x10C;
            }
            {
                uint temp = Gte.Read(12);
                // The results from registers 12–14 go to packet offsets +0x8, +0x10 and +0x18,
                // eight bytes apart. This leaves the word before each point free for that vertex's
                // color.
                ram.WriteU32(c.T3 + 0x8, temp);
                uint temp0 = Gte.Read(13);
                ram.WriteU32(c.T3 + 0x10, temp0);
                uint temp_0 = Gte.Read(14);
                ram.WriteU32(c.T3 + 0x18, temp_0);
            }
            // Reject test on the low halves: if all three are negative, the face is skipped.
            // Otherwise the first value is reloaded, because V0 may by then hold the second or
            // third value.
            c.V0 = (uint)(short)ram.ReadU16(c.A1 + 0x1);
            
            if ((int)c.V0 < 0) {
                c.V0 = (uint)(short)ram.ReadU16(c.A1 + 0x9);
                
                if ((int)c.V0 < 0) {
                    c.V0 = (uint)(short)ram.ReadU16(c.A1 + 0x11);
                    
                    if ((int)c.V0 < 0) goto L2;
                }
                c.V0 = (uint)(short)ram.ReadU16(c.A1 + 0x1);
            }
            // Next, if all three low halves are at or above the signed limit at 0x1F800000+0x98,
            // the face is also skipped; a single value below the limit keeps it. For example, with
            // limit 320, the values 330, 400, 500 are skipped and 330, 100, 500 are kept.
            c.V1 = 0x1F800000;
            c.V1 = (uint)(short)ram.ReadU16(c.V1 + 0x98);
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            
            if (c.V0 == 0) {
                c.V0 = (uint)(short)ram.ReadU16(c.A1 + 0x9);
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                
                if (c.V0 == 0) {
                    c.V0 = (uint)(short)ram.ReadU16(c.A1 + 0x11);
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    
                    if (c.V0 == 0) goto L2;
                }
            }
            // The same two tests repeat on the high halves (packet +0xA, +0x12, +0x1A) against the
            // limit at 0x1F800000+0x9A.
            c.V0 = (uint)(short)ram.ReadU16(c.A1 + 0x3);
            
            if ((int)c.V0 < 0) {
                c.V0 = (uint)(short)ram.ReadU16(c.A1 + 0xB);
                
                if ((int)c.V0 < 0) {
                    c.V0 = (uint)(short)ram.ReadU16(c.A1 + 0x13);
                    
                    if ((int)c.V0 < 0) goto L2;
                }
                c.V0 = (uint)(short)ram.ReadU16(c.A1 + 0x3);
            }
            c.V1 = 0x1F800000;
            c.V1 = (uint)(short)ram.ReadU16(c.V1 + 0x9A);
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            
            if (c.V0 == 0) {
                c.V0 = (uint)(short)ram.ReadU16(c.A1 + 0xB);
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                
                if (c.V0 == 0) {
                    c.V0 = (uint)(short)ram.ReadU16(c.A1 + 0x13);
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    
                    if (c.V0 == 0) goto L2;
                }
            }
            {
                uint temp = Gte.Read(17);
                // Registers 17–19 are stored at T9, T9+4 and T9+8 for the adjustment loop that
                // follows.
                ram.WriteU32(c.T9, temp);
                uint temp0 = Gte.Read(18);
                ram.WriteU32(c.T9 + 0x4, temp0);
                uint temp_0 = Gte.Read(19);
                ram.WriteU32(c.T9 + 0x8, temp_0);
            }
            // Walks the three stored words from T9+8 down to T9, with S0 running 2, 1, 0. Each
            // word has the value at SP+0xC0 subtracted; a negative result becomes 0, and a result
            // above S5 (signed compare) becomes S5. For example, 100 − 30 = 70 with S5 = 50 stores
            // 50, and 20 − 30 stores 0.
            c.S0 = 0x2;
            c.V1 = c.T9 + 0x8;
            
            while(true) {
                Interrupts.Poll(c, m);
                c.V0 = ram.ReadU32(c.V1);
                c.S7 = ram.ReadU32(c.SP + 0xC0);
                c.V0 = c.V0 - c.S7;
                
                if ((int)c.V0 >= 0) {
                    ram.WriteU32(c.V1, c.V0);
                    c.V0 = (uint)((int)c.S5 < (int)c.V0 ? 1 : 0);
                    
                    if (c.V0 != 0) {
                        ram.WriteU32(c.V1, c.S5);
                    }
                } else {
                    ram.WriteU32(c.V1, c.V0);
                    ram.WriteU32(c.V1, 0x0);
                }
                c.S0 = c.S0 - 1;
                
                if ((int)c.S0 < 0) break;
                c.V1 = c.V1 - 0x4;
            }
            c.V1 = c.V1 - 0x4;
            // Shade of vertex 0: the record word at +4 times the factor at SP+0x88, keeping the
            // low 32 bits of the signed product and shifting them right logically by 16. Results
            // of 256 or more clamp to 0xFF. For example, 0x200 × 0x4000 gives 0x80, while 0x200 ×
            // 0x8000 gives 0x100 and clamps; a negative product has its top bits set and so always
            // clamps.
            c.V1 = ram.ReadU32(c.S3 + 0x4);
            c.V0 = ram.ReadU32(c.SP + 0x88);
            {
                // _mult
                long result = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)result;
                c.HI = (uint)(result >> 32);
            }
            c.S7 = c.LO;
            c.V1 = c.S7 >> 16;
            c.V0 = (uint)(c.V1 < 256U ? 1 : 0);
            
            if (c.V0 == 0) {
                c.V1 = 0xFF;
            }
            // Each shade is XORed with the byte at S6+0x116. SP+0x98 is written twice, and the
            // second write leaves the XORed value, which T1 also keeps for the zero test.
            c.A3 = ram.ReadU8(c.S6 + 0x116);
            c.V0 = ram.ReadU32(c.SP + 0x8C);
            ram.WriteU8(c.SP + 0x98, (byte)c.V1);
            c.T1 = c.V1 ^ c.A3;
            ram.WriteU8(c.SP + 0x98, (byte)c.T1);
            // Vertex 1 uses record T4 and the factor at SP+0x8C, giving A2 and SP+0x99 by the same
            // multiply, shift, clamp and XOR.
            c.V1 = ram.ReadU32(c.T4 + 0x4);
            {
                // _mult
                long result = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)result;
                c.HI = (uint)(result >> 32);
            }
            c.S7 = c.LO;
            c.V1 = c.S7 >> 16;
            c.V0 = (uint)(c.V1 < 256U ? 1 : 0);
            
            if (c.V0 != 0) {
                c.A2 = c.V1 ^ c.A3;
            } else {
                // When the value clamps, A2 is recomputed from 0xFF, so the first assignment on
                // this path is overwritten.
                c.A2 = c.V1 ^ c.A3;
                c.V1 = 0xFF;
                c.A2 = c.V1 ^ c.A3;
            }
            ram.WriteU8(c.SP + 0x99, (byte)c.A2);
            // Vertex 2 uses record T5 and the factor at SP+0x90; its result stays in V1 and is
            // stored at SP+0x9A below.
            c.V1 = ram.ReadU32(c.T5 + 0x4);
            c.V0 = ram.ReadU32(c.SP + 0x90);
            {
                // _mult
                long result = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)result;
                c.HI = (uint)(result >> 32);
            }
            c.S7 = c.LO;
            c.V1 = c.S7 >> 16;
            c.V0 = (uint)(c.V1 < 256U ? 1 : 0);
            
            if (c.V0 != 0) {
                c.V1 = c.V1 ^ c.A3;
            } else {
                c.V1 = c.V1 ^ c.A3;
                c.V1 = 0xFF;
                c.V1 = c.V1 ^ c.A3;
            }
            // A face whose three final shade bytes are all zero is skipped, while any non-zero
            // byte keeps it. SP+0x9A is written on both paths so the color copy can read it.
            c.V0 = c.T1 & 0xFF;
            
            if (c.V0 != 0) {
                ram.WriteU8(c.SP + 0x9A, (byte)c.V1);
            } else {
                ram.WriteU8(c.SP + 0x9A, (byte)c.V1);
                c.V0 = c.A2 & 0xFF;
                
                if (c.V0 != 0) {
                    c.V0 = c.V1 & 0xFF;
                } else {
                    c.V0 = c.V1 & 0xFF;
                    
                    if (c.V0 == 0) goto L2;
                }
            }
            // Each vertex color is its shade byte ANDed with the three mask bytes at T0, written
            // to the three bytes before that vertex's point: packet +4..+6, +0xC..+0xE and
            // +0x14..+0x16. For example, shade 0x80 with mask bytes FF, 40, 00 gives 80, 00, 00.
            c.V0 = ram.ReadU8(c.SP + 0x98);
            c.V1 = ram.ReadU8(c.T0);
            c.V0 = c.V0 & c.V1;
            ram.WriteU8(c.A1 - 0x3, (byte)c.V0);
            c.V0 = ram.ReadU8(c.SP + 0x98);
            c.V1 = ram.ReadU8(c.T0 + 0x1);
            c.V0 = c.V0 & c.V1;
            ram.WriteU8(c.A1 - 0x2, (byte)c.V0);
            c.V0 = ram.ReadU8(c.SP + 0x98);
            c.V1 = ram.ReadU8(c.T0 + 0x2);
            c.V0 = c.V0 & c.V1;
            ram.WriteU8(c.A1 - 0x1, (byte)c.V0);
            c.V0 = ram.ReadU8(c.SP + 0x99);
            c.V1 = ram.ReadU8(c.T0);
            c.V0 = c.V0 & c.V1;
            ram.WriteU8(c.A1 + 0x5, (byte)c.V0);
            c.V0 = ram.ReadU8(c.SP + 0x99);
            c.V1 = ram.ReadU8(c.T0 + 0x1);
            c.V0 = c.V0 & c.V1;
            ram.WriteU8(c.A1 + 0x6, (byte)c.V0);
            c.V0 = ram.ReadU8(c.SP + 0x99);
            c.V1 = ram.ReadU8(c.T0 + 0x2);
            c.V0 = c.V0 & c.V1;
            ram.WriteU8(c.A1 + 0x7, (byte)c.V0);
            c.V0 = ram.ReadU8(c.SP + 0x9A);
            c.V1 = ram.ReadU8(c.T0);
            c.V0 = c.V0 & c.V1;
            ram.WriteU8(c.A1 + 0xD, (byte)c.V0);
            c.V0 = ram.ReadU8(c.SP + 0x9A);
            c.V1 = ram.ReadU8(c.T0 + 0x1);
            c.V0 = c.V0 & c.V1;
            ram.WriteU8(c.A1 + 0xE, (byte)c.V0);
            c.V0 = ram.ReadU8(c.SP + 0x9A);
            c.V1 = ram.ReadU8(c.T0 + 0x2);
            c.V0 = c.V0 & c.V1;
            ram.WriteU8(c.A1 + 0xF, (byte)c.V0);
            // Links the packet into the table whose base word is at 0x1F800000+0x9C, at 4-byte
            // slot A0. The packet's first word keeps its FP bits and takes the slot's S1 bits;
            // then the slot keeps its FP bits and takes the packet address's S1 bits. The slot
            // must be read before it is rewritten.
            c.V0 = 0x1F800000;
            c.V0 = ram.ReadU32(c.V0 + 0x9C);
            c.A0 = c.A0 << 2;
            c.A0 = c.A0 + c.V0;
            c.V0 = ram.ReadU32(c.T3);
            c.V1 = ram.ReadU32(c.A0);
            c.V0 = c.V0 & c.FP;
            c.V1 = c.V1 & c.S1;
            c.V0 = c.V0 | c.V1;
            c.V1 = c.T3 & c.S1;
            ram.WriteU32(c.T3, c.V0);
            c.V0 = ram.ReadU32(c.A0);
            // T3 and A1 advance by 0x1C, one triangle packet, only here. A skipped face leaves
            // both unchanged, so the next face is built over the same space.
            c.T3 = c.T3 + 0x1C;
            c.V0 = c.V0 & c.FP;
            c.V0 = c.V0 | c.V1;
            ram.WriteU32(c.A0, c.V0);
            // Byte 3 of the packet gets 6, which matches the six words after the first in a
            // 0x1C-byte packet, and byte 7 gets 0x32.
            c.V0 = 0x6;
            ram.WriteU8(c.A1 - 0x4, (byte)c.V0);
            c.V0 = 0x32;
            ram.WriteU8(c.A1, (byte)c.V0);
            c.A1 = c.A1 + 0x1C;
        L2:
            c.T6 = c.T6 + 0x10;
            c.T7 = c.T7 + 0x10;
            c.V0 = c.S4 - 0x1;
            c.S4 = c.V0;
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.S7 = uint.MaxValue;
            
            if (c.V0 == c.S7) {
                break;
            }
            // S2 advances one word per face; the advance for the last face happens after the loop
            // exits.
            c.S2 = c.S2 + 0x4;
        }
        c.S2 = c.S2 + 0x4;
        // T2 is set to the next free packet before control passes to func_80072C30.
        c.T2 = c.T3;
        func_80072C30(c, m);
        return;
    
    ShadedQuads:
        {
            // V0 already holds the count shifted left by 16, so this line sign-extends it. T8, S4
            // and the empty-block exit work as in the triangle path.
            c.V0 = (uint)((int)c.V0 >> 16);
        }
        c.T8 = c.T8 - c.V0;
        c.V0 = c.A0 - 0x1;
        c.S4 = c.V0;
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.S7 = uint.MaxValue;
        
        if (c.V0 == c.S7) {
            c.T3 = c.T2;
            func_80072C2C(c, m);
            return;
        }
        c.T3 = c.T2;
        // T6 points at the fourth index of the 20-byte entry, and A2 at byte 7 of the packet.
        c.T6 = c.T7 + 0x6;
        c.A2 = c.T2 + 0x7;
        
        while(true) {
            Interrupts.Poll(c, m);
            // The records come from indices 0–3 into S3, T4, T5 and A1; A1 first holds the base
            // and is then overwritten with the fourth record. Rtpt transforms S3, T4 and A1, so
            // the fourth index supplies packet point 2 and the third index supplies point 3.
            c.V0 = ram.ReadU16(c.T7);
            c.A1 = ram.ReadU32(c.S6 + 0x14);
            c.V1 = ram.ReadU16(c.T6 - 0x4);
            c.A0 = ram.ReadU16(c.T6 - 0x2);
            c.V0 = c.V0 << 4;
            c.S3 = c.A1 + c.V0;
            c.V1 = c.V1 << 4;
            c.T4 = c.A1 + c.V1;
            c.A0 = c.A0 << 4;
            c.T5 = c.A1 + c.A0;
            c.A0 = c.S3 + 0x8;
            c.V0 = ram.ReadU16(c.T6);
            c.V1 = c.T4 + 0x8;
            c.V0 = c.V0 << 4;
            c.A1 = c.A1 + c.V0;
            c.V0 = c.A1 + 0x8;
            {
                // VertexRot
                uint temp = ram.ReadU32(c.A0);
                Gte.Write(0, temp);
                uint temp0 = ram.ReadU32(c.A0 + 4);
                Gte.Write(1, temp0);
                uint temp_0 = ram.ReadU32(c.V1);
                Gte.Write(2, temp_0);
                uint temp_1 = ram.ReadU32(c.V1 + 4);
                Gte.Write(3, temp_1);
                uint temp_2 = ram.ReadU32(c.V0);
                Gte.Write(4, temp_2);
                uint temp_3 = ram.ReadU32(c.V0 + 4);
                Gte.Write(5, temp_3);
                Gte.Rtpt(12, false);
            }
            c.V1 = ram.ReadU32(c.S2);
            c.V0 = 1;
            
            if (c.V1 != c.V0) {
                c.A0 = 0x2;
                c.T0 = c.S6 + 0x110;
            } else {
                c.A0 = 0x2;
                c.A0 = c.V0;
                c.T0 = c.S6 + 0x10C;
            }
            {
                uint temp = Gte.Read(12);
                ram.WriteU32(c.T3 + 0x8, temp);
                uint temp0 = Gte.Read(13);
                ram.WriteU32(c.T3 + 0x10, temp0);
                uint temp_0 = Gte.Read(14);
                ram.WriteU32(c.T3 + 0x18, temp_0);
            }
            // Rtps then transforms the T5 record alone, and its result from register 14 goes to
            // packet +0x20, the fourth point. Registers 12–14 were already stored above before
            // this second transform reuses them.
            c.V0 = c.T5 + 0x8;
            {
                uint temp = ram.ReadU32(c.V0);
                Gte.Write(0, temp);
                uint temp0 = ram.ReadU32(c.V0 + 0x4);
                Gte.Write(1, temp0);
                Gte.Rtps(12, false);
            }
            c.V0 = c.T3 + 0x20;
            {
                uint temp_0 = Gte.Read(14);
                ram.WriteU32(c.V0, temp_0);
            }
            {
                // Four values from registers 16–19 are stored at T9..T9+0xC for the four-step
                // adjustment loop.
                uint temp_1 = Gte.Read(16);
                ram.WriteU32(c.T9, temp_1);
                uint temp_2 = Gte.Read(17);
                ram.WriteU32(c.T9 + 0x4, temp_2);
                uint temp_3 = Gte.Read(18);
                ram.WriteU32(c.T9 + 0x8, temp_3);
                uint temp_4 = Gte.Read(19);
                ram.WriteU32(c.T9 + 0xC, temp_4);
            }
            // The reject tests work as for triangles, now over four points at packet +0x8, +0x10,
            // +0x18 and +0x20. If all four low halves are negative, or all are at or above the
            // limit at 0x1F800000+0x98, the face is skipped.
            c.V0 = (uint)(short)ram.ReadU16(c.A2 + 0x1);
            
            if ((int)c.V0 < 0) {
                c.V0 = (uint)(short)ram.ReadU16(c.A2 + 0x9);
                
                if ((int)c.V0 < 0) {
                    c.V0 = (uint)(short)ram.ReadU16(c.A2 + 0x11);
                    
                    if ((int)c.V0 < 0) {
                        c.V0 = (uint)(short)ram.ReadU16(c.A2 + 0x19);
                        
                        if ((int)c.V0 < 0) goto L6;
                    }
                }
                c.V0 = (uint)(short)ram.ReadU16(c.A2 + 0x1);
            }
            c.V1 = 0x1F800000;
            c.V1 = (uint)(short)ram.ReadU16(c.V1 + 0x98);
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            
            if (c.V0 == 0) {
                c.V0 = (uint)(short)ram.ReadU16(c.A2 + 0x9);
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                
                if (c.V0 == 0) {
                    c.V0 = (uint)(short)ram.ReadU16(c.A2 + 0x11);
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    
                    if (c.V0 == 0) {
                        c.V0 = (uint)(short)ram.ReadU16(c.A2 + 0x19);
                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                        
                        if (c.V0 == 0) goto L6;
                    }
                }
            }
            // The high-half tests use the limit at 0x1F800000+0x9A. S0 is set to 3 on both paths
            // that can keep the face, giving four passes of the adjustment loop.
            c.V0 = (uint)(short)ram.ReadU16(c.A2 + 0x3);
            
            if ((int)c.V0 < 0) {
                c.V0 = (uint)(short)ram.ReadU16(c.A2 + 0xB);
                
                if ((int)c.V0 < 0) {
                    c.V0 = (uint)(short)ram.ReadU16(c.A2 + 0x13);
                    
                    if ((int)c.V0 < 0) {
                        c.V0 = (uint)(short)ram.ReadU16(c.A2 + 0x1B);
                        
                        if ((int)c.V0 < 0) goto L6;
                    }
                }
                c.V0 = (uint)(short)ram.ReadU16(c.A2 + 0x3);
            }
            c.V1 = 0x1F800000;
            c.V1 = (uint)(short)ram.ReadU16(c.V1 + 0x9A);
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            
            if (c.V0 != 0) {
                c.S0 = 0x3;
            } else {
                c.S0 = 0x3;
                c.V0 = (uint)(short)ram.ReadU16(c.A2 + 0xB);
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                
                if (c.V0 == 0) {
                    c.V0 = (uint)(short)ram.ReadU16(c.A2 + 0x13);
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    
                    if (c.V0 == 0) {
                        c.V0 = (uint)(short)ram.ReadU16(c.A2 + 0x1B);
                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                        
                        if (c.V0 == 0) goto L6;
                    }
                }
            }
            // Applies the same subtract-and-clamp as the triangle loop, walking from T9+0xC down
            // to T9.
            c.V1 = c.T9 + 0xC;
            
            while(true) {
                Interrupts.Poll(c, m);
                c.V0 = ram.ReadU32(c.V1);
                c.S7 = ram.ReadU32(c.SP + 0xC0);
                c.V0 = c.V0 - c.S7;
                
                if ((int)c.V0 >= 0) {
                    ram.WriteU32(c.V1, c.V0);
                    c.V0 = (uint)((int)c.S5 < (int)c.V0 ? 1 : 0);
                    
                    if (c.V0 != 0) {
                        ram.WriteU32(c.V1, c.S5);
                    }
                } else {
                    ram.WriteU32(c.V1, c.V0);
                    ram.WriteU32(c.V1, 0x0);
                }
                c.S0 = c.S0 - 1;
                
                if ((int)c.S0 < 0) break;
                c.V1 = c.V1 - 0x4;
            }
            c.V1 = c.V1 - 0x4;
            // Shades follow packet order: S3 with SP+0x88, T4 with SP+0x8C, the index-3 record A1
            // with SP+0x90, and the index-2 record T5 with SP+0x94. Each is clamped to 0xFF and
            // XORed with the byte at S6+0x116.
            c.V1 = ram.ReadU32(c.S3 + 0x4);
            c.V0 = ram.ReadU32(c.SP + 0x88);
            {
                // _mult
                long result = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)result;
                c.HI = (uint)(result >> 32);
            }
            c.S7 = c.LO;
            c.V1 = c.S7 >> 16;
            c.V0 = (uint)(c.V1 < 256U ? 1 : 0);
            
            if (c.V0 == 0) {
                c.V1 = 0xFF;
            }
            c.A3 = ram.ReadU8(c.S6 + 0x116);
            c.V0 = ram.ReadU32(c.SP + 0x8C);
            ram.WriteU8(c.SP + 0x98, (byte)c.V1);
            // T2 is reused here to hold vertex 0's final shade for the zero test below.
            c.T2 = c.V1 ^ c.A3;
            ram.WriteU8(c.SP + 0x98, (byte)c.T2);
            c.V1 = ram.ReadU32(c.T4 + 0x4);
            {
                // _mult
                long result = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)result;
                c.HI = (uint)(result >> 32);
            }
            c.S7 = c.LO;
            c.V1 = c.S7 >> 16;
            c.V0 = (uint)(c.V1 < 256U ? 1 : 0);
            
            if (c.V0 != 0) {
                c.T1 = c.V1 ^ c.A3;
            } else {
                c.T1 = c.V1 ^ c.A3;
                c.V1 = 0xFF;
                c.T1 = c.V1 ^ c.A3;
            }
            ram.WriteU8(c.SP + 0x99, (byte)c.T1);
            c.V1 = ram.ReadU32(c.A1 + 0x4);
            c.V0 = ram.ReadU32(c.SP + 0x90);
            {
                // _mult
                long result = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)result;
                c.HI = (uint)(result >> 32);
            }
            c.S7 = c.LO;
            c.V1 = c.S7 >> 16;
            c.V0 = (uint)(c.V1 < 256U ? 1 : 0);
            
            if (c.V0 != 0) {
                // A1 is no longer needed as a record address once its +4 word is read, so it is
                // reused for the third shade.
                c.A1 = c.V1 ^ c.A3;
            } else {
                c.A1 = c.V1 ^ c.A3;
                c.V1 = 0xFF;
                c.A1 = c.V1 ^ c.A3;
            }
            ram.WriteU8(c.SP + 0x9A, (byte)c.A1);
            c.V1 = ram.ReadU32(c.T5 + 0x4);
            c.V0 = ram.ReadU32(c.SP + 0x94);
            {
                // _mult
                long result = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)result;
                c.HI = (uint)(result >> 32);
            }
            c.S7 = c.LO;
            c.V1 = c.S7 >> 16;
            c.V0 = (uint)(c.V1 < 256U ? 1 : 0);
            
            if (c.V0 != 0) {
                c.V1 = c.V1 ^ c.A3;
            } else {
                c.V1 = c.V1 ^ c.A3;
                c.V1 = 0xFF;
                c.V1 = c.V1 ^ c.A3;
            }
            // The face is skipped only when all four final shade bytes are zero.
            c.V0 = c.T2 & 0xFF;
            
            if (c.V0 != 0) {
                ram.WriteU8(c.SP + 0x9B, (byte)c.V1);
            } else {
                ram.WriteU8(c.SP + 0x9B, (byte)c.V1);
                c.V0 = c.T1 & 0xFF;
                
                if (c.V0 != 0) {
                    c.V0 = c.A1 & 0xFF;
                } else {
                    c.V0 = c.A1 & 0xFF;
                    
                    if (c.V0 != 0) {
                        c.V0 = c.V1 & 0xFF;
                    } else {
                        c.V0 = c.V1 & 0xFF;
                        
                        if (c.V0 == 0) goto L6;
                    }
                }
            }
            // Colors for the four points go to +4..+6, +0xC..+0xE, +0x14..+0x16 and +0x1C..+0x1E.
            // Each is the shade byte ANDed with the mask bytes at T0.
            c.V0 = ram.ReadU8(c.SP + 0x98);
            c.V1 = ram.ReadU8(c.T0);
            c.V0 = c.V0 & c.V1;
            ram.WriteU8(c.A2 - 0x3, (byte)c.V0);
            c.V0 = ram.ReadU8(c.SP + 0x98);
            c.V1 = ram.ReadU8(c.T0 + 0x1);
            c.V0 = c.V0 & c.V1;
            ram.WriteU8(c.A2 - 0x2, (byte)c.V0);
            c.V0 = ram.ReadU8(c.SP + 0x98);
            c.V1 = ram.ReadU8(c.T0 + 0x2);
            c.V0 = c.V0 & c.V1;
            ram.WriteU8(c.A2 - 0x1, (byte)c.V0);
            c.V0 = ram.ReadU8(c.SP + 0x99);
            c.V1 = ram.ReadU8(c.T0);
            c.V0 = c.V0 & c.V1;
            ram.WriteU8(c.A2 + 0x5, (byte)c.V0);
            c.V0 = ram.ReadU8(c.SP + 0x99);
            c.V1 = ram.ReadU8(c.T0 + 0x1);
            c.V0 = c.V0 & c.V1;
            ram.WriteU8(c.A2 + 0x6, (byte)c.V0);
            c.V0 = ram.ReadU8(c.SP + 0x99);
            c.V1 = ram.ReadU8(c.T0 + 0x2);
            c.V0 = c.V0 & c.V1;
            ram.WriteU8(c.A2 + 0x7, (byte)c.V0);
            c.V0 = ram.ReadU8(c.SP + 0x9A);
            c.V1 = ram.ReadU8(c.T0);
            c.V0 = c.V0 & c.V1;
            ram.WriteU8(c.A2 + 0xD, (byte)c.V0);
            c.V0 = ram.ReadU8(c.SP + 0x9A);
            c.V1 = ram.ReadU8(c.T0 + 0x1);
            c.V0 = c.V0 & c.V1;
            ram.WriteU8(c.A2 + 0xE, (byte)c.V0);
            c.V0 = ram.ReadU8(c.SP + 0x9A);
            c.V1 = ram.ReadU8(c.T0 + 0x2);
            c.V0 = c.V0 & c.V1;
            ram.WriteU8(c.A2 + 0xF, (byte)c.V0);
            c.V0 = ram.ReadU8(c.SP + 0x9B);
            c.V1 = ram.ReadU8(c.T0);
            c.V0 = c.V0 & c.V1;
            ram.WriteU8(c.A2 + 0x15, (byte)c.V0);
            c.V0 = ram.ReadU8(c.SP + 0x9B);
            c.V1 = ram.ReadU8(c.T0 + 0x1);
            c.V0 = c.V0 & c.V1;
            ram.WriteU8(c.A2 + 0x16, (byte)c.V0);
            c.V0 = ram.ReadU8(c.SP + 0x9B);
            c.V1 = ram.ReadU8(c.T0 + 0x2);
            c.V0 = c.V0 & c.V1;
            ram.WriteU8(c.A2 + 0x17, (byte)c.V0);
            // The packet is linked into slot A0 of the table exactly as for triangles; T3 then
            // advances by 0x24, one quad packet.
            c.V0 = 0x1F800000;
            c.V0 = ram.ReadU32(c.V0 + 0x9C);
            c.A0 = c.A0 << 2;
            c.A0 = c.A0 + c.V0;
            c.V0 = ram.ReadU32(c.T3);
            c.V1 = ram.ReadU32(c.A0);
            c.V0 = c.V0 & c.FP;
            c.V1 = c.V1 & c.S1;
            c.V0 = c.V0 | c.V1;
            c.V1 = c.T3 & c.S1;
            ram.WriteU32(c.T3, c.V0);
            c.V0 = ram.ReadU32(c.A0);
            c.T3 = c.T3 + 0x24;
            c.V0 = c.V0 & c.FP;
            c.V0 = c.V0 | c.V1;
            ram.WriteU32(c.A0, c.V0);
            // Byte 3 gets 8, the number of words after the first in a 0x24-byte packet, and byte 7
            // gets 0x3A.
            c.V0 = 0x8;
            ram.WriteU8(c.A2 - 0x4, (byte)c.V0);
            c.V0 = 0x3A;
            ram.WriteU8(c.A2, (byte)c.V0);
            c.A2 = c.A2 + 0x24;
        L6:
            c.T6 = c.T6 + 0x14;
            c.T7 = c.T7 + 0x14;
            c.V0 = c.S4 - 0x1;
            c.S4 = c.V0;
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.S7 = uint.MaxValue;
            
            if (c.V0 == c.S7) {
                break;
            }
            c.S2 = c.S2 + 0x4;
        }
        c.S2 = c.S2 + 0x4;
        // The quad path passes control to func_80072C2C with T3 at the next free packet.
        func_80072C2C(c, m);
        return;
    }
}
