/*
 * Builds and links 60 four-vertex faces from the state block using the PlayStation GTE. It first
 * prepares the matrix at scratchpad word 0x1F800034 through func_800A4E3C and func_800A4880, then
 * loads it into GTE control registers 0-7. For each face it projects four 8-byte vertices chosen
 * by 16-bit indices and writes their screen coordinates into a 40-byte record. It sets the
 * record's +4 word from state +0x1664 or +0x166C, the bytes func_8007D784 adjusts. It then links
 * the record into the ordering table at 0x1F80009C by depth. Scratchpad word 0x1F800004 selects
 * which 2400-byte record buffer is filled.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

/// <summary>
/// The aggregated actions for the game
/// </summary>
public static partial class MediEvil_game {

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8007DB98(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        c.A2 = 0x1F800000;
        c.A2 = a.ReadU32(c.A2 + 0x34);
        c.A0 = 0x1F800000;
        c.A0 = a.ReadU32(c.A0 + 0x8);
        c.V0 = 0x1F800000;
        c.V0 = a.ReadU32(c.V0 + 0xA4);
        c.SP -= 0x28;
        a.WriteU32(c.SP + 0x24, c.RA);
        a.WriteU32(c.SP + 0x20, c.S0);
        c.S0 = a.ReadU32(c.V0 + 0x90);
        c.A1 = unchecked(c.V0 + 0x10);
        c.At = 0x1F800000;
        // Scratchpad word 0x1F800038 is set to shared + 0x10 and read back below as A3.
        a.WriteU32(c.At + 0x38, c.A1);
        c.A0 = unchecked(c.A0 + 0xA0);
        c.RA = 0x8007DBD4;
        // func_800A4E3C gets A0 = (word 0x1F800008) + 0xA0, A1 = shared + 0x10 and A2 = the matrix
        // pointer from 0x1F800034.
        func_800A4E3C(c, m);
        c.A2 = 0x1F800000;
        c.A2 = a.ReadU32(c.A2 + 0x8);
        c.A3 = 0x1F800000;
        c.A3 = a.ReadU32(c.A3 + 0x38);
        c.V1 = a.ReadU32(c.A2 + 0x7C);
        // Builds three 16-bit differences at SP+0x10..0x14. Each is a halfword at +0x14, +0x18 or
        // +0x1C of shared + 0x10, minus +0x74, +0x78 or +0x7C of the block at word +0x7C of
        // 0x1F800008.
        c.V0 = a.ReadU16(c.A3 + 0x14);
        c.V1 = a.ReadU16(c.V1 + 0x74);
        c.A1 = unchecked(c.SP + 0x10);
        c.V0 = unchecked(c.V0 - c.V1);
        a.WriteU16(c.SP + 0x10, unchecked((ushort)c.V0));
        c.V1 = a.ReadU32(c.A2 + 0x7C);
        c.V0 = a.ReadU16(c.A3 + 0x18);
        c.V1 = a.ReadU16(c.V1 + 0x78);
        c.A0 = unchecked(c.A2 + 0xA0);
        c.V0 = unchecked(c.V0 - c.V1);
        a.WriteU16(c.SP + 0x12, unchecked((ushort)c.V0));
        c.V1 = a.ReadU32(c.A2 + 0x7C);
        c.V0 = a.ReadU16(c.A3 + 0x1C);
        c.A2 = 0x1F800000;
        c.A2 = a.ReadU32(c.A2 + 0x34);
        c.V1 = a.ReadU16(c.V1 + 0x7C);
        c.A2 = unchecked(c.A2 + 0x14);
        c.V0 = unchecked(c.V0 - c.V1);
        a.WriteU16(c.SP + 0x14, unchecked((ushort)c.V0));
        c.RA = 0x8007DC38;
        // func_800A4880 gets A0 = (word 0x1F800008) + 0xA0, A1 = the difference vector and A2 =
        // matrix + 0x14, which is the part loaded into control registers 5-7 below.
        func_800A4880(c, m);
        c.T9 = 0x1F800000;
        c.T9 = a.ReadU32(c.T9 + 0x34);
        c.T4 = a.ReadU32(c.T9 + 0x0);
        c.T5 = a.ReadU32(c.T9 + 0x4);
        // Control registers 0-4 take the rotation matrix and 5-7 the translation, so every RTPT
        // and RTPS below uses this transform.
        Gte.WriteControl(0, c.T4, 0x8007DC4C);
        Gte.WriteControl(1, c.T5, 0x8007DC50);
        c.T4 = a.ReadU32(c.T9 + 0x8);
        c.T5 = a.ReadU32(c.T9 + 0xC);
        c.T6 = a.ReadU32(c.T9 + 0x10);
        Gte.WriteControl(2, c.T4, 0x8007DC60);
        Gte.WriteControl(3, c.T5, 0x8007DC64);
        Gte.WriteControl(4, c.T6, 0x8007DC68);
        c.T4 = a.ReadU32(c.T9 + 0x14);
        c.T5 = a.ReadU32(c.T9 + 0x18);
        Gte.WriteControl(5, c.T4, 0x8007DC74);
        c.T6 = a.ReadU32(c.T9 + 0x1C);
        Gte.WriteControl(6, c.T5, 0x8007DC7C);
        Gte.WriteControl(7, c.T6, 0x8007DC80);
        c.T1 = c.S0;
        c.T0 = unchecked(c.S0 + 0x1A0);
        c.T6 = 0;
        // T5 = 0x00FFFFFF and T8 = 0xFF000000 split a word into its low 24 bits and its top byte
        // for the linking below.
        c.T5 = 16711680;
        c.T5 = c.T5 | 0x0000FFFF;
        c.T8 = 4278190080;
        c.V0 = 0x1F800000;
        c.V0 = a.ReadU32(c.V0 + 0x4);
        c.A3 = unchecked(c.S0 + 0x1A6);
        // Shift-and-add gives index * 2400 (x*5, then *15, then *32), so A1 = state + 0x380 + 2400
        // * index; index 1 starts at +0xCE0. The 2400 bytes hold 60 records of 40 bytes, and A2 =
        // A1 + 4 is the record's +4 word.
        c.V1 = unchecked(c.V0 << 2);
        c.V1 = unchecked(c.V1 + c.V0);
        c.V0 = unchecked(c.V1 << 4);
        c.V0 = unchecked(c.V0 - c.V1);
        c.V0 = unchecked(c.V0 << 5);
        c.V0 = unchecked(c.V0 + 0x380);
        c.A1 = unchecked(c.S0 + c.V0);
        c.A2 = unchecked(c.A1 + 0x4);
        // Four 16-bit indices per face start at state + 0x1A0. Each is scaled by 8 to address a
        // vertex at state + index*8, and the first face's vertices are fetched here before the
        // loop.
        c.V1 = a.ReadU16(c.S0 + 0x1A0);
        c.V0 = a.ReadU16(c.T0 + 0x2);
        c.V1 = unchecked(c.V1 << 3);
        c.T7 = unchecked(c.S0 + c.V1);
        c.V0 = unchecked(c.V0 << 3);
        c.T4 = unchecked(c.S0 + c.V0);
        c.V1 = a.ReadU16(c.T0 + 0x4);
        c.V0 = a.ReadU16(c.T0 + 0x6);
        c.V1 = unchecked(c.V1 << 3);
        c.T2 = unchecked(c.S0 + c.V1);
        c.V0 = unchecked(c.V0 << 3);
        c.T3 = unchecked(c.S0 + c.V0);
        while (true) {
            Interrupts.Poll(c, m);
            uint _tmp0 = a.ReadU32(c.T7);
            Gte.Write(0, _tmp0);
            uint _tmp1 = a.ReadU32(c.T7 + 0x4);
            Gte.Write(1, _tmp1);
            uint _tmp2 = a.ReadU32(c.T4);
            Gte.Write(2, _tmp2);
            uint _tmp3 = a.ReadU32(c.T4 + 0x4);
            Gte.Write(3, _tmp3);
            uint _tmp4 = a.ReadU32(c.T2);
            Gte.Write(4, _tmp4);
            uint _tmp5 = a.ReadU32(c.T2 + 0x4);
            Gte.Write(5, _tmp5);
            // RTPT projects the first three vertices. The next face's indices are then fetched, so
            // each pass prepares the following one.
            Gte.Rtpt(12, false);
            c.T0 = unchecked(c.T0 + 0x8);
            c.A3 = unchecked(c.A3 + 0x8);
            c.V0 = a.ReadU16(c.T0);
            c.V1 = a.ReadU16(c.A3 - 0x4);
            c.V0 = unchecked(c.V0 << 3);
            c.T7 = unchecked(c.T1 + c.V0);
            c.V1 = unchecked(c.V1 << 3);
            c.V0 = a.ReadU16(c.A3 - 0x2);
            c.T4 = unchecked(c.T1 + c.V1);
            c.V0 = unchecked(c.V0 << 3);
            c.T2 = unchecked(c.T1 + c.V0);
            // NCLIP leaves its result in data register 24 (MAC0), saved at SP+0x18. Vertex 0's
            // screen XY in register 12 is stored at record +8 before RTPS pushes it out of the
            // screen-XY FIFO.
            Gte.Nclip();
            c.V0 = unchecked(c.A1 + 0x8);
            uint _tmp6 = Gte.Read(12);
            a.WriteU32(c.V0, _tmp6);
            uint _tmp7 = a.ReadU32(c.T3);
            Gte.Write(0, _tmp7);
            uint _tmp8 = a.ReadU32(c.T3 + 0x4);
            Gte.Write(1, _tmp8);
            c.V0 = unchecked(c.SP + 0x18);
            uint _val = Gte.Read(24);
            a.WriteU32(c.V0, _val);
            // RTPS projects the fourth vertex and shifts the FIFO, so registers 12-14 now hold
            // vertices 1-3.
            Gte.Rtps(12, false);
            c.V0 = a.ReadU16(c.A3);
            c.V0 = unchecked(c.V0 << 3);
            c.T3 = unchecked(c.T1 + c.V0);
            // AVSZ4 averages the four depths into OTZ (data register 7), which is saved at
            // SP+0x1C.
            Gte.Avsz4();
            c.V0 = unchecked(c.SP + 0x1C);
            uint _tmp9 = Gte.Read(7);
            a.WriteU32(c.V0, _tmp9);
            c.V1 = a.ReadU32(c.SP + 0x1C);
            // Faces with OTZ below 5, or not below the halfword at 0x1F80008E, are skipped and
            // their record is left untouched. With a limit of 1000, OTZ values 4 and 1000 are
            // dropped and 500 is kept.
            c.V0 = unchecked((uint)(c.V1 < 0x5 ? 1 : 0));
            if (c.V0 == 0) {
                c.V0 = 0x1F800000;
                c.V0 = a.ReadU16(c.V0 + 0x8E);
                c.V0 = unchecked((uint)(c.V1 < c.V0 ? 1 : 0));
                if (c.V0 == 0) {
                    c.A0 = unchecked(c.A1 + 0x10);
                }
                else {
                    c.A0 = unchecked(c.A1 + 0x10);
                    c.V1 = unchecked(c.A1 + 0x18);
                    c.V0 = unchecked(c.A1 + 0x20);
                    // Screen XY of vertices 1-3 go to record +0x10, +0x18 and +0x20.
                    uint _tmp10 = Gte.Read(12);
                    a.WriteU32(c.A0, _tmp10);
                    uint _tmp11 = Gte.Read(13);
                    a.WriteU32(c.V1, _tmp11);
                    uint _tmp12 = Gte.Read(14);
                    a.WriteU32(c.V0, _tmp12);
                    c.V0 = a.ReadU32(c.SP + 0x18);
                    // A negative NCLIP result selects the word at state + 0x1664, otherwise state
                    // + 0x166C is used; the word is stored at record +4.
                    if ((int)c.V0 < 0) {
                        c.V0 = a.ReadU32(c.S0 + 0x1664);
                        a.WriteU32(c.A2, c.V0);
                    }
                    else {
                        c.V0 = a.ReadU32(c.S0 + 0x166C);
                        a.WriteU32(c.A2, c.V0);
                    }
                    c.A0 = a.ReadU32(c.SP + 0x1C);
                    c.V0 = 0x1F800000;
                    c.V0 = a.ReadU32(c.V0 + 0x9C);
                    c.V1 = a.ReadU32(c.A1);
                    // Puts the record at the head of ordering-table slot OTZ, with 4 bytes per
                    // slot from the base at 0x1F80009C. The record's first word keeps its top byte
                    // and takes the slot's old low 24 bits. The slot keeps its top byte and takes
                    // the record's low 24 address bits.
                    c.A0 = unchecked(c.A0 << 2);
                    c.A0 = unchecked(c.A0 + c.V0);
                    c.V0 = a.ReadU32(c.A0);
                    c.V1 = c.V1 & c.T8;
                    c.V0 = c.V0 & c.T5;
                    c.V1 = c.V1 | c.V0;
                    a.WriteU32(c.A1, c.V1);
                    c.V0 = a.ReadU32(c.A0);
                    c.V1 = c.A1 & c.T5;
                    c.V0 = c.V0 & c.T8;
                    c.V0 = c.V0 | c.V1;
                    a.WriteU32(c.A0, c.V0);
                }
            }
            // T6 counts faces up to 60, and A1 and A2 advance together by 40 bytes per face,
            // skipped or not.
            c.T6 = unchecked(c.T6 + 0x1);
            c.A2 = unchecked(c.A2 + 0x28);
            c.V0 = unchecked((uint)(c.T6 < 0x3C ? 1 : 0));
            if (c.V0 == 0) break;
            c.A1 = unchecked(c.A1 + 0x28);
        }
        c.A1 = unchecked(c.A1 + 0x28);
        c.V0 = 0x1F800000;
        c.V0 = a.ReadU32(c.V0 + 0xA4);
        c.V1 = unchecked((uint)unchecked((sbyte)a.ReadU8(c.V0 + 0x5C)));
        c.V0 = 16;
        // This is the same check as in func_8007DA10: when the signed byte at shared + 0x5C is 16,
        // func_80056A18 also runs with the handle at state + 0x1698.
        if (c.V1 == c.V0) {
            c.A0 = a.ReadU32(c.S0 + 0x1698);
            c.RA = 0x8007DE80;
            func_80056A18(c, m);
        }
        c.RA = a.ReadU32(c.SP + 0x24);
        c.S0 = a.ReadU32(c.SP + 0x20);
        c.SP += 0x28;
        return;
    }
}
