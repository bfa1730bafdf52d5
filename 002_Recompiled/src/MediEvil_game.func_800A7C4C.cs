/*
 * Decodes the three angles at A0 with the same table lookup and sign handling as func_800A7A3C and
 * writes nine halfwords to A1, returned in V0, but combines the products into a different matrix.
 * Here s is the low half of each table word (negated for a negative angle), c is its high half,
 * and x, y and z come from offsets 0, 2 and 4. The halfwords in order are cz*cy, cz*sx*sy - cx*sz,
 * cz*cx*sy + sx*sz, sz*cy, sz*sx*sy + cx*cz, sz*cx*sy - sx*cz, -sy, cy*sx and cx*cy. Four GTE GPF
 * passes and two CPU multiplies shifted right by 12 supply the products, and the stores are
 * interleaved with the last two passes.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Every angle is read before the first store, so an output that overlaps the input is not
        /// a problem. T0-T7, AT, A0-A3, V1, LO, HI and GTE IR0-IR3 are overwritten.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A7C4C(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            c.T0 = (uint)(short)ps.ReadU16(c.A0 + 0x4);
            c.V0 = c.A1;
            c.V1 = 0x800E0000u;
            c.V1 = c.V1 + 0x11E0u;
            c.T4 = ps.ReadU32(c.A0 + 0x0);
            // The table word offset is abs(z) & 0xFFF times 4. The sign mask kept in T3 later
            // decides whether the low half of that word is negated.
            c.T3 = (uint)((int)c.T0 >> 31);
            c.T0 = c.T0 + c.T3;
            c.T0 = c.T0 ^ c.T3;
            c.T0 = c.T0 << 2;
            c.T0 = c.T0 & 0x3FFC;
            c.T0 = c.T0 + c.V1;
            c.A2 = ps.ReadU32(c.T0 + 0x0);
            c.T0 = (uint)((int)c.T4 >> 16);
            c.T2 = (uint)((int)c.T0 >> 31);
            c.T0 = c.T0 + c.T2;
            c.T0 = c.T0 ^ c.T2;
            c.T0 = c.T0 << 2;
            c.T0 = c.T0 & 0x3FFC;
            c.T0 = c.T0 + c.V1;
            c.A1 = ps.ReadU32(c.T0 + 0x0);
            c.T0 = c.T4 << 16;
            c.T0 = (uint)((int)c.T0 >> 16);
            c.T1 = (uint)((int)c.T0 >> 31);
            c.T0 = c.T0 + c.T1;
            c.T0 = c.T0 ^ c.T1;
            c.T0 = c.T0 << 2;
            c.T0 = c.T0 & 0x3FFC;
            c.T0 = c.T0 + c.V1;
            c.A0 = ps.ReadU32(c.T0 + 0x0);
            // Keeps the high half and negates the low half at the top of the register when the
            // mask is -1, then shifts it back down. For example, a low half of 0x0100 with a
            // negative angle becomes 0xFF00.
            c.At = c.A2 << 16;
            c.A2 = (uint)((int)c.A2 >> 16);
            c.A2 = c.A2 << 16;
            c.At = c.At + c.T3;
            c.At = c.At ^ c.T3;
            c.At = c.At >> 16;
            c.A2 = c.A2 | c.At;
            c.At = c.A1 << 16;
            c.A1 = (uint)((int)c.A1 >> 16);
            c.A1 = c.A1 << 16;
            c.At = c.At + c.T2;
            c.At = c.At ^ c.T2;
            c.At = c.At >> 16;
            c.A1 = c.A1 | c.At;
            c.At = c.A0 << 16;
            c.A0 = (uint)((int)c.A0 >> 16);
            c.A0 = c.A0 << 16;
            c.At = c.At + c.T1;
            c.At = c.At ^ c.T1;
            c.At = c.At >> 16;
            c.A0 = c.A0 | c.At;
            // The first pass, with IR0 = cx over (sy, sz, cz), leaves cx*sy, cx*sz and cx*cz for
            // T0-T2. The second pass, with IR0 = sx, gives sx*sy, sx*sz and sx*cz for T3-T5.
            c.T0 = (uint)((int)c.A0 >> 16);
            Gte.Write(0x08, c.T0);
            c.A3 = c.A1 << 16;
            c.A3 = (uint)((int)c.A3 >> 16);
            Gte.Write(0x09, c.A3);
            c.V1 = c.A2 << 16;
            c.V1 = (uint)((int)c.V1 >> 16);
            Gte.Write(0x0A, c.V1);
            c.At = (uint)((int)c.A2 >> 16);
            Gte.Write(0x0B, c.At);
            Gte.Gpf(0xC, false);
            c.At = (uint)((int)c.A1 >> 16);
            var Result_5 = (int)c.At * (long)(int)c.T0;
            c.LO = (uint)(Result_5 >> 0);
            c.HI = (uint)(Result_5 >> 32);
            c.T0 = Gte.Read(0x09);
            c.T1 = Gte.Read(0x0A);
            c.T6 = c.A0 << 16;
            c.T2 = Gte.Read(0x0B);
            c.T6 = (uint)((int)c.T6 >> 16);
            Gte.Write(0x08, c.T6);
            Gte.Write(0x09, c.A3);
            Gte.Write(0x0A, c.V1);
            c.At = (uint)((int)c.A2 >> 16);
            Gte.Write(0x0B, c.At);
            Gte.Gpf(0xC, false);
            c.At = c.LO;
            c.At = (uint)((int)c.At >> 12);
            ps.WriteU16(c.V0 + 0x10, (ushort)c.At);
            c.T3 = Gte.Read(0x09);
            c.T4 = Gte.Read(0x0A);
            c.T5 = Gte.Read(0x0B);
            c.At = (uint)((int)c.A2 >> 16);
            Gte.Write(0x08, c.At);
            c.At = (uint)((int)c.A1 >> 16);
            Gte.Write(0x09, c.At);
            var Result_17 = (int)c.At * (long)(int)c.T6;
            c.LO = (uint)(Result_17 >> 0);
            c.HI = (uint)(Result_17 >> 32);
            Gte.Write(0x0A, c.T3);
            Gte.Write(0x0B, c.T0);
            // Negated sy becomes the low half of the word at +0xC.
            c.A3 = 0u - c.A3;
            c.A3 = c.A3 & 0xFFFFu;
            Gte.Gpf(0xC, false);
            c.A0 = Gte.Read(0x09);
            c.A1 = Gte.Read(0x0A);
            c.A2 = Gte.Read(0x0B);
            // IR1 must receive cy from AT before AT is reused for LO, which by now holds cy*sx.
            Gte.Write(0x09, c.At);
            c.At = c.LO;
            Gte.Write(0x08, c.V1);
            c.At = (uint)((int)c.At >> 12);
            Gte.Write(0x0A, c.T3);
            c.At = c.At << 16;
            Gte.Write(0x0B, c.T0);
            c.A3 = c.A3 | c.At;
            ps.WriteU32(c.V0 + 0xC, c.A3);
            Gte.Gpf(0xC, false);
            // The +0 word gets cz*cy in its low half and cz*sx*sy - cx*sz in its high half. The
            // subtraction wraps in 32 bits, and only its low 16 bits reach the high half.
            c.A0 = c.A0 & 0xFFFFu;
            c.A1 = c.A1 - c.T1;
            c.A1 = c.A1 << 16;
            c.A1 = c.A1 | c.A0;
            ps.WriteU32(c.V0 + 0x0, c.A1);
            c.At = Gte.Read(0x09);
            c.A2 = c.A2 + c.T4;
            c.T6 = Gte.Read(0x0A);
            c.A2 = c.A2 & 0xFFFFu;
            c.T7 = Gte.Read(0x0B);
            c.At = c.At << 16;
            c.At = c.At | c.A2;
            ps.WriteU32(c.V0 + 0x4, c.At);
            c.T6 = c.T6 + c.T2;
            c.T6 = c.T6 & 0xFFFFu;
            c.T7 = c.T7 - c.T5;
            c.T7 = c.T7 << 16;
            c.T6 = c.T6 | c.T7;
            ps.WriteU32(c.V0 + 0x8, c.T6);
        }
    }
}
