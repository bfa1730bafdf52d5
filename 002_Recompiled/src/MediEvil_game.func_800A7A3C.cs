/*
 * Turns three 16-bit angles at A0+0, A0+2 and A0+4 into a 3x3 matrix of 16-bit fixed-point
 * entries, stored as nine halfwords at A1 and returned in V0. Each angle selects one 32-bit word
 * from the table at 0x800E11E0. The low half of that word (s below) is negated for a negative
 * angle and the high half (c) is kept, so s is odd and c is even in the angle. Four GTE GPF
 * passes, each scaling IR1-IR3 by IR0, and two CPU multiplies shifted right by 12 supply the
 * products, which are then summed and packed two halfwords per word. With x, y and z taken from
 * offsets 0, 2 and 4, the halfwords in order are cz*cy, -sz*cy, sy, cx*sz + sx*sy*cz, cx*cz -
 * sx*sy*sz, -sx*cy, sx*sz - cx*sy*cz, sx*cz + cx*sy*sz and cx*cy.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// All three angles are read before the first store, so the output may overlap the input.
        /// T0-T7, AT, A0-A3, V1, LO, HI and GTE IR0-IR3 are used as scratch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A7A3C(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            c.V0 = c.A1;
            c.T0 = (uint)(short)ps.ReadU16(c.A0 + 0x4);
            c.V1 = 0x800E0000u;
            c.V1 = c.V1 + 0x11E0u;
            c.T4 = ps.ReadU32(c.A0 + 0x0);
            // Takes abs(z) through the sign mask m (0 or -1) as (x + m) ^ m. Masking the word
            // offset with 0x3FFC keeps abs & 0xFFF, so both -0x400 and 0x1400 land on offset
            // 0x1000 of the table.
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
            // Moves the low half to the top of the register and negates it there with (v + m) ^ m
            // when the angle was negative. A logical shift then brings it back down, leaving the
            // high half untouched; for example, 0x0100 with a negative angle becomes 0xFF00.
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
            c.T0 = (uint)((int)c.A0 >> 16);
            // GPF replaces IR1-IR3 with its products, which is why they are written again before
            // every pass.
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
            // cy*cx is formed on the CPU and waits in LO until it is shifted by 12 and stored at
            // +0x10.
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
            Gte.Gpf(0xC, false);
            c.A0 = Gte.Read(0x09);
            c.A1 = Gte.Read(0x0A);
            c.A2 = Gte.Read(0x0B);
            Gte.Write(0x08, c.V1);
            Gte.Write(0x09, c.At);
            Gte.Write(0x0A, c.T3);
            Gte.Write(0x0B, c.T0);
            Gte.Gpf(0xC, false);
            c.T1 = c.A1 + c.T1;
            c.T1 = c.T1 << 16;
            c.A3 = c.A3 & 0xFFFFu;
            c.T1 = c.T1 | c.A3;
            ps.WriteU32(c.V0 + 0x4, c.T1);
            c.At = Gte.Read(0x09);
            c.A0 = c.A0 & 0xFFFFu;
            c.At = 0u - c.At;
            c.At = c.At << 16;
            c.At = c.At | c.A0;
            ps.WriteU32(c.V0 + 0x0, c.At);
            c.T6 = Gte.Read(0x0A);
            c.At = c.LO;
            c.T7 = Gte.Read(0x0B);
            c.T2 = c.T2 - c.T6;
            c.At = (uint)((int)c.At >> 12);
            c.At = 0u - c.At;
            c.T2 = c.T2 & 0xFFFFu;
            c.At = c.At << 16;
            c.At = c.At | c.T2;
            ps.WriteU32(c.V0 + 0x8, c.At);
            c.T4 = c.T4 - c.A2;
            c.T4 = c.T4 & 0xFFFFu;
            c.T5 = c.T5 + c.T7;
            c.T5 = c.T5 << 16;
            c.T4 = c.T4 | c.T5;
            ps.WriteU32(c.V0 + 0xC, c.T4);
        }
    }
}
