/*
 * Builds 3x3 fixed-point matrices from four-component records, blends two records by a factor, and
 * fills memory with a byte. The nine matrix entries follow the unit-quaternion rotation-matrix
 * formula, with the first value as the scalar part and 4096 meaning one. func_800AC00C and
 * func_800AC120 do the expansion for halfword and byte records. func_800AC210 blends two halfword
 * records by the factor in A3, and func_800AC460 blends byte records the same way and then passes
 * the result through func_800AC00C. Every method reads its inputs from the argument registers
 * A0–A3 of the shared CpuContext and works on emulated memory. Intermediate products go through
 * the coprocessor's registers 8–11 and 25–27, so nothing else may touch Gte between a write and
 * the matching read.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Expands the four signed halfwords at A0 (q0..q3) into nine halfwords at A1, offsets
        /// 0–16. The entries are 1−2(q2²+q3²) at 0, 2(q1q2+q0q3) at 2, 2(q1q3−q0q2) at 4,
        /// 2(q1q2−q0q3) at 6, 1−2(q1²+q3²) at 8, 2(q2q3+q0q1) at 10, 2(q1q3+q0q2) at 12,
        /// 2(q2q3−q0q1) at 14 and 1−2(q1²+q2²) at 16. Example: (4096,0,0,0) gives 4096 at offsets
        /// 0, 8 and 16, and zero elsewhere.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800AC00C(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // A 28-byte frame keeps the caller's S0–S2, which serve as scratch here and are
            // reloaded before return.
            c.SP = c.SP - 28u;
            mem.WriteU32(c.SP + 16u, c.S0);
            mem.WriteU32(c.SP + 20u, c.S1);
            mem.WriteU32(c.SP + 24u, c.S2);
            // Each component is sign-extended, so negative halfwords stay negative in the 32-bit
            // products.
            c.V0 = (uint)(short)mem.ReadU16(c.A0);
            c.V1 = (uint)(short)mem.ReadU16(c.A0 + 2u);
            c.At = (uint)(short)mem.ReadU16(c.A0 + 4u);
            c.A0 = (uint)(short)mem.ReadU16(c.A0 + 6u);
            // Doubling one factor of every product supplies the 2 in each 2·qi·qj term.
            c.S1 = c.At << 1;
            // IR0 (register 8) takes 2·q2 and IR1–IR3 take q0, q1, q2, so the GPF step with no
            // shift leaves 2q2q0, 2q2q1 and 2q2² in registers 25, 26 and 27, read into T1, T4 and
            // T6.
            Gte.Write(9, c.V0);
            Gte.Write(10, c.V1);
            Gte.Write(11, c.At);
            Gte.Write(8, c.S1);
            c.S0 = c.V1 << 1;
            c.S2 = c.A0 << 1;
            Gte.Gpf(0, false);
            // The CPU multiplier supplies q0·2q1 (T0), a product the two GPF passes do not
            // produce.
            long product1 = (long)(int)c.V0 * (long)(int)c.S0;
            c.LO = (uint)product1;
            c.HI = (uint)(product1 >> 32);
            c.T1 = Gte.Read(25);
            c.T4 = Gte.Read(26);
            c.T6 = Gte.Read(27);
            // The second pass with IR0 = 2·q3 gives 2q3q0, 2q3q1 and 2q3q2 in T2, T5 and T7. The
            // multiplier meanwhile gives T3 = 2q1² and T8 = 2q3².
            Gte.Write(8, c.S2);
            Gte.Write(9, c.V0);
            Gte.Write(10, c.V1);
            Gte.Write(11, c.At);
            c.T0 = c.LO;
            c.At = 4096u;
            Gte.Gpf(0, false);
            long product2 = (long)(int)c.V1 * (long)(int)c.S0;
            c.LO = (uint)product2;
            c.HI = (uint)(product2 >> 32);
            c.T2 = Gte.Read(25);
            c.T3 = c.LO;
            c.T5 = Gte.Read(26);
            c.A3 = c.T3 + c.T6;
            long product3 = (long)(int)c.A0 * (long)(int)c.S2;
            c.LO = (uint)product3;
            c.HI = (uint)(product3 >> 32);
            c.T7 = Gte.Read(27);
            c.T8 = c.LO;
            // Sums are still scaled by 4096² here; the arithmetic shift by 12 returns them to
            // 4096-as-one and keeps the sign, and subtracting from 4096 forms the diagonal 1−2(…)
            // entries.
            c.A3 = (uint)((int)c.A3 >> 12);
            c.A3 = c.At - c.A3;
            mem.WriteU16(c.A1 + 16u, (ushort)c.A3);
            c.A2 = c.T6 + c.T8;
            c.A3 = c.T4 + c.T2;
            c.A2 = (uint)((int)c.A2 >> 12);
            c.A3 = (uint)((int)c.A3 >> 12);
            c.A2 = c.At - c.A2;
            mem.WriteU16(c.A1 + 2u, (ushort)c.A3);
            mem.WriteU16(c.A1, (ushort)c.A2);
            // Differences form the paired off-diagonal entries: offset 4 gets 2q1q3−2q0q2 and
            // offset 6 gets 2q1q2−2q0q3.
            c.A3 = c.T5 - c.T1;
            c.A2 = c.T4 - c.T2;
            c.A3 = (uint)((int)c.A3 >> 12);
            c.A2 = (uint)((int)c.A2 >> 12);
            mem.WriteU16(c.A1 + 4u, (ushort)c.A3);
            mem.WriteU16(c.A1 + 6u, (ushort)c.A2);
            c.A3 = c.T3 + c.T8;
            c.A2 = c.T7 + c.T0;
            c.A3 = (uint)((int)c.A3 >> 12);
            c.A2 = (uint)((int)c.A2 >> 12);
            c.A3 = c.At - c.A3;
            mem.WriteU16(c.A1 + 10u, (ushort)c.A2);
            mem.WriteU16(c.A1 + 8u, (ushort)c.A3);
            c.A3 = c.T5 + c.T1;
            c.A2 = c.T7 - c.T0;
            c.A3 = (uint)((int)c.A3 >> 12);
            c.A2 = (uint)((int)c.A2 >> 12);
            mem.WriteU16(c.A1 + 12u, (ushort)c.A3);
            mem.WriteU16(c.A1 + 14u, (ushort)c.A2);
            // Restores S0–S2 and frees the frame; the result exists only in memory at A1, and A0
            // and the temporaries stay altered.
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.S1 = mem.ReadU32(c.SP + 20u);
            c.S2 = mem.ReadU32(c.SP + 24u);
            c.SP = c.SP + 28u;
        }

        /// <summary>
        /// Same expansion as func_800AC00C, but it reads four signed bytes at A0 and never shifts
        /// the products. With 64 meaning one, 2·64·64 = 8192 already equals 2.0 at 4096 scale, so
        /// the nine halfwords at A1 come out 4096-scaled. Example: (0,64,0,0) gives 4096 at offset
        /// 0, −4096 at offsets 8 and 16, and zero in the other six entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800AC120(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 28u;
            mem.WriteU32(c.SP + 16u, c.S0);
            mem.WriteU32(c.SP + 20u, c.S1);
            mem.WriteU32(c.SP + 24u, c.S2);
            // Bytes are sign-extended, so stored values above 127 read as negative.
            c.V0 = (uint)(sbyte)mem.ReadU8(c.A0);
            c.V1 = (uint)(sbyte)mem.ReadU8(c.A0 + 1u);
            c.At = (uint)(sbyte)mem.ReadU8(c.A0 + 2u);
            c.A0 = (uint)(sbyte)mem.ReadU8(c.A0 + 3u);
            c.S1 = c.At << 1;
            Gte.Write(9, c.V0);
            Gte.Write(10, c.V1);
            Gte.Write(11, c.At);
            Gte.Write(8, c.S1);
            c.S0 = c.V1 << 1;
            c.S2 = c.A0 << 1;
            Gte.Gpf(0, false);
            long product1 = (long)(int)c.V0 * (long)(int)c.S0;
            c.LO = (uint)product1;
            c.HI = (uint)(product1 >> 32);
            c.T1 = Gte.Read(25);
            c.T4 = Gte.Read(26);
            c.T6 = Gte.Read(27);
            Gte.Write(8, c.S2);
            Gte.Write(9, c.V0);
            Gte.Write(10, c.V1);
            Gte.Write(11, c.At);
            c.T0 = c.LO;
            c.At = 4096u;
            Gte.Gpf(0, false);
            long product2 = (long)(int)c.V1 * (long)(int)c.S0;
            c.LO = (uint)product2;
            c.HI = (uint)(product2 >> 32);
            c.T2 = Gte.Read(25);
            c.T3 = c.LO;
            c.T5 = Gte.Read(26);
            c.A3 = c.T3 + c.T6;
            long product3 = (long)(int)c.A0 * (long)(int)c.S2;
            c.LO = (uint)product3;
            c.HI = (uint)(product3 >> 32);
            c.T7 = Gte.Read(27);
            c.T8 = c.LO;
            // No shift before subtracting from 4096, because the byte products are already at 4096
            // scale as shown above.
            c.A3 = c.At - c.A3;
            mem.WriteU16(c.A1 + 16u, (ushort)c.A3);
            c.A2 = c.T6 + c.T8;
            c.A3 = c.T4 + c.T2;
            c.A2 = c.At - c.A2;
            mem.WriteU16(c.A1 + 2u, (ushort)c.A3);
            mem.WriteU16(c.A1, (ushort)c.A2);
            c.A3 = c.T5 - c.T1;
            c.A2 = c.T4 - c.T2;
            mem.WriteU16(c.A1 + 4u, (ushort)c.A3);
            mem.WriteU16(c.A1 + 6u, (ushort)c.A2);
            c.A3 = c.T3 + c.T8;
            c.A2 = c.T7 + c.T0;
            c.A3 = c.At - c.A3;
            mem.WriteU16(c.A1 + 10u, (ushort)c.A2);
            mem.WriteU16(c.A1 + 8u, (ushort)c.A3);
            c.A3 = c.T5 + c.T1;
            c.A2 = c.T7 - c.T0;
            mem.WriteU16(c.A1 + 12u, (ushort)c.A3);
            mem.WriteU16(c.A1 + 14u, (ushort)c.A2);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.S1 = mem.ReadU32(c.SP + 20u);
            c.S2 = mem.ReadU32(c.SP + 24u);
            c.SP = c.SP + 28u;
        }

        /// <summary>
        /// Blends the four-halfword record at A0 (first) with the one at A1 (second) into four
        /// halfwords at A2, weighted by A3. An A3 of zero copies the first record unchanged.
        /// Otherwise the 4096-scaled dot product of the records indexes two tables in memory, which
        /// yield one weight per record, and each output component is (w1·first + w2·second)
        /// &gt;&gt; 12. A negative dot product is looked up by its magnitude and flips the sign of
        /// the second record's weight.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800AC210(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // The 56-byte frame holds S0–S7, FP and RA, since all of them are used as working
            // registers.
            c.SP = c.SP - 56u;
            mem.WriteU32(c.SP + 16u, c.S0);
            mem.WriteU32(c.SP + 20u, c.S1);
            mem.WriteU32(c.SP + 24u, c.S2);
            mem.WriteU32(c.SP + 28u, c.S3);
            mem.WriteU32(c.SP + 32u, c.S4);
            mem.WriteU32(c.SP + 36u, c.S5);
            mem.WriteU32(c.SP + 40u, c.S6);
            mem.WriteU32(c.SP + 44u, c.S7);
            mem.WriteU32(c.SP + 48u, c.FP);
            mem.WriteU32(c.SP + 52u, c.RA);
            if (c.A3 != 0u)
            {
                // Input and output pointers move to S4–S6 so they survive the coprocessor
                // sequence, which reuses the temporaries.
                c.T0 = (uint)(short)mem.ReadU16(c.A0);
                c.S4 = c.A0;
                c.S5 = c.A1;
                c.S6 = c.A2;
                // The first record's first three components are packed two per word into control
                // registers 0 and 1 (matrix row one). The second record's three go into data
                // registers 0 and 1 (vector V0).
                c.T0 = mem.ReadU16(c.A0);
                c.T1 = mem.ReadU16(c.A0 + 2u);
                c.T2 = mem.ReadU16(c.A0 + 4u);
                c.T1 = c.T1 << 16;
                c.T0 = c.T0 | c.T1;
                Gte.WriteControl(0, c.T0, 2148188804u);
                Gte.WriteControl(1, c.T2, 2148188808u);
                c.T0 = mem.ReadU16(c.A1);
                c.T1 = mem.ReadU16(c.A1 + 2u);
                c.T2 = mem.ReadU16(c.A1 + 4u);
                c.T1 = c.T1 << 16;
                c.T0 = c.T0 | c.T1;
                Gte.Write(0, c.T0);
                Gte.Write(1, c.T2);
                c.T0 = (uint)(short)mem.ReadU16(c.A0 + 6u);
                c.T1 = (uint)(short)mem.ReadU16(c.A1 + 6u);
                // MVMVA with that matrix, V0, no translation and no shift leaves p0q0+p1q1+p2q2 in
                // register 25. The CPU adds p3q3 and shifts by 12. Example: two records of
                // (4096,0,0,0) give 16777216 >> 12 = 4096.
                Gte.MvmvaOp(0, false, 0, 0, 3);
                long product1 = (long)(int)c.T0 * (long)(int)c.T1;
                c.LO = (uint)product1;
                c.HI = (uint)(product1 >> 32);
                c.T2 = Gte.Read(25);
                c.T5 = c.LO;
                c.T0 = c.T5 + c.T2;
                c.S1 = (uint)((int)c.T0 >> 12);
                c.T9 = 4096u;
                // S0 records whether the dot product was negative and S1 keeps its magnitude. For
                // example, −1000 leaves S1 = 1000 and S0 = 1.
                if ((int)c.S1 >= 0)
                {
                    c.S0 = 0u;
                }
                else
                {
                    c.S0 = 0u;
                    c.S1 = 0u - c.S1;
                    c.S0 = 1u;
                }
                c.T0 = c.T9 - c.S1;
                c.T0 = c.T9 - 1u;
                long product2, product3;
                if ((int)c.T0 < 0)
                {
                    c.FP = c.T9 - c.S7;
                    c.T0 = c.A3;
                }
                else
                {
                    c.FP = c.T9 - c.S7;
                    // Clamps S1 into −4096..4096 so the index S1+4096 stays within 0..8192; a dot
                    // of 5000 from unnormalized input is cut to 4096.
                    c.At = (uint)((int)c.S1 < 4096 ? 1 : 0);
                    if (c.At != 0u)
                    {
                        c.V0 = c.S1;
                    }
                    else
                    {
                        c.V0 = c.S1;
                        c.V0 = 4096u;
                    }
                    c.At = (uint)((int)c.V0 < -4096 ? 1 : 0);
                    if (c.At == 0u)
                    {
                        c.S1 = c.V0;
                    }
                    else
                    {
                        c.S1 = c.V0;
                        c.S1 = 4294963200u;
                    }
                    // The first table holds halfword entries at the fixed base combined with
                    // 21148, indexed by S1+4096 (doubled into a byte offset). Its signed entry S2
                    // then indexes a second table of 32-bit entries at the base plus 4576.
                    c.T1 = c.S1 + 4096u;
                    c.T2 = 2148401152u;
                    c.T1 = c.T1 << 1;
                    c.T2 = c.T2 | 21148u;
                    c.T2 = c.T2 + c.T1;
                    c.S2 = (uint)(short)mem.ReadU16(c.T2);
                    c.T3 = 2148401152u;
                    c.T3 = c.T3 + 4576u;
                    c.T4 = c.S2 << 2;
                    c.T4 = c.T4 + c.T3;
                    // Only the low halfword of that entry is kept, sign-extended, as the divisor
                    // S3.
                    c.T5 = mem.ReadU32(c.T4);
                    c.T5 = c.T5 << 16;
                    c.S3 = (uint)((int)c.T5 >> 16);
                    // S7 = (A3·S2) >> 12 scales the first lookup by the blend factor, with 4096 as
                    // one; for example, A3 = 2048 halves S2.
                    product2 = (long)(int)c.A3 * (long)(int)c.S2;
                    c.LO = (uint)product2;
                    c.HI = (uint)(product2 >> 32);
                    c.S7 = c.LO;
                    c.S7 = (uint)((int)c.S7 >> 12);
                    c.T4 = c.S7 << 2;
                    c.T4 = c.T4 + c.T3;
                    // The entry at index S7 is used twice. Its low half, sign-extended and moved
                    // up 12 bits by the shift pair, becomes the dividend, so the quotient keeps
                    // 4096 as one. Its high half (V1) is used below. Example: low halves of 2048
                    // at both indices give 2048·4096/2048 = 4096.
                    c.T5 = mem.ReadU32(c.T4);
                    c.T4 = c.T5 << 16;
                    c.V0 = (uint)((int)c.T4 >> 4);
                    if (c.S3 != 0u)
                    {
                        // Division follows the CPU's rules without .NET exceptions. int.MinValue /
                        // −1 would throw OverflowException in C#, so it yields int.MinValue with
                        // remainder 0. When S3 is zero nothing divides and LO keeps the low word
                        // of the A3·S2 product.
                        if (c.V0 == 2147483648u && c.S3 == 4294967295u)
                        {
                            c.LO = 2147483648u;
                            c.HI = 0u;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.V0 / (int)c.S3);
                            c.HI = (uint)((int)c.V0 % (int)c.S3);
                        }
                    }
                    // S3 becomes the second record's weight; the first record's weight FP is the
                    // high half of the S7 entry minus (S1·S3) >> 12.
                    c.S3 = c.LO;
                    c.V1 = (uint)((int)c.T5 >> 16);
                    product3 = (long)(int)c.S1 * (long)(int)c.S3;
                    c.LO = (uint)product3;
                    c.HI = (uint)(product3 >> 32);
                    c.T0 = c.S3;
                    c.T1 = c.LO;
                    c.T1 = (uint)((int)c.T1 >> 12);
                    c.FP = c.V1 - c.T1;
                    c.RA = mem.ReadU32(c.SP + 52u);
                }
                // When the dot product was negative, the second weight is negated; on the other
                // path T0 ends unchanged.
                if (c.S0 != 0u)
                {
                    c.T0 = 0u - c.T0;
                }
                else
                {
                    c.T0 = 0u - c.T0;
                    c.T0 = 0u - c.T0;
                }
                // GPF with IR0 = second weight and IR1–IR3 = the second record's first three
                // components puts those products in registers 25–27. The fourth component is
                // multiplied on the CPU, since the coprocessor handles only three lanes.
                c.T1 = (uint)(short)mem.ReadU16(c.S5);
                c.T2 = (uint)(short)mem.ReadU16(c.S5 + 2u);
                c.T3 = (uint)(short)mem.ReadU16(c.S5 + 4u);
                Gte.Write(8, c.T0);
                Gte.Write(9, c.T1);
                Gte.Write(10, c.T2);
                Gte.Write(11, c.T3);
                c.T4 = (uint)(short)mem.ReadU16(c.S5 + 6u);
                Gte.Gpf(0, false);
                long product4 = (long)(int)c.T0 * (long)(int)c.T4;
                c.LO = (uint)product4;
                c.HI = (uint)(product4 >> 32);
                c.T1 = (uint)(short)mem.ReadU16(c.S4);
                c.T2 = (uint)(short)mem.ReadU16(c.S4 + 2u);
                c.T3 = (uint)(short)mem.ReadU16(c.S4 + 4u);
                // GPL adds FP times the first record's three components onto those sums, and the
                // CPU adds FP·p3 to the fourth product. All four lanes then hold w2·second +
                // FP·first.
                Gte.Write(8, c.FP);
                Gte.Write(9, c.T1);
                Gte.Write(10, c.T2);
                Gte.Write(11, c.T3);
                c.T0 = c.LO;
                c.T4 = (uint)(short)mem.ReadU16(c.S4 + 6u);
                Gte.Gpl(0, false);
                long product5 = (long)(int)c.FP * (long)(int)c.T4;
                c.LO = (uint)product5;
                c.HI = (uint)(product5 >> 32);
                c.T1 = Gte.Read(25);
                c.T2 = Gte.Read(26);
                c.T4 = c.LO;
                c.T3 = Gte.Read(27);
                c.T4 = c.T0 + c.T4;
                // Shifting by 12 removes the weights' 4096 scale, so the output keeps the inputs'
                // scale; the four halfwords go to A2 in component order.
                c.T1 = (uint)((int)c.T1 >> 12);
                c.T2 = (uint)((int)c.T2 >> 12);
                c.T3 = (uint)((int)c.T3 >> 12);
                c.T4 = (uint)((int)c.T4 >> 12);
                mem.WriteU16(c.S6, (ushort)c.T1);
                mem.WriteU16(c.S6 + 2u, (ushort)c.T2);
                mem.WriteU16(c.S6 + 4u, (ushort)c.T3);
                mem.WriteU16(c.S6 + 6u, (ushort)c.T4);
            }
            else
            {
                // An A3 of zero gives a plain copy of four halfwords from A0 to A2, with no
                // coprocessor use.
                c.T0 = (uint)(short)mem.ReadU16(c.A0);
                c.T1 = (uint)(short)mem.ReadU16(c.A0 + 2u);
                c.T2 = (uint)(short)mem.ReadU16(c.A0 + 4u);
                c.T3 = (uint)(short)mem.ReadU16(c.A0 + 6u);
                mem.WriteU16(c.A2, (ushort)c.T0);
                mem.WriteU16(c.A2 + 2u, (ushort)c.T1);
                mem.WriteU16(c.A2 + 4u, (ushort)c.T2);
                mem.WriteU16(c.A2 + 6u, (ushort)c.T3);
            }
            // Restores S0–S7 and FP and frees the frame.
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.S1 = mem.ReadU32(c.SP + 20u);
            c.S2 = mem.ReadU32(c.SP + 24u);
            c.S3 = mem.ReadU32(c.SP + 28u);
            c.S4 = mem.ReadU32(c.SP + 32u);
            c.S5 = mem.ReadU32(c.SP + 36u);
            c.S6 = mem.ReadU32(c.SP + 40u);
            c.S7 = mem.ReadU32(c.SP + 44u);
            c.FP = mem.ReadU32(c.SP + 48u);
            c.SP = c.SP + 56u;
        }

        /// <summary>
        /// Byte-record counterpart of func_800AC210 that ends in a matrix. With A3 of zero,
        /// func_800AC120 expands the four signed bytes at A0 straight into nine halfwords at A2.
        /// Otherwise the byte records at A0 and A1 are blended by A3 with the same steps as
        /// func_800AC210. The blend is stored as four 4096-scaled halfwords in this frame at SP+56
        /// and expanded through func_800AC00C into A2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800AC460(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 64u;
            mem.WriteU32(c.SP + 16u, c.S0);
            mem.WriteU32(c.SP + 20u, c.S1);
            mem.WriteU32(c.SP + 24u, c.S2);
            mem.WriteU32(c.SP + 28u, c.S3);
            mem.WriteU32(c.SP + 32u, c.S4);
            mem.WriteU32(c.SP + 36u, c.S5);
            mem.WriteU32(c.SP + 40u, c.S6);
            mem.WriteU32(c.SP + 44u, c.S7);
            mem.WriteU32(c.SP + 48u, c.FP);
            mem.WriteU32(c.SP + 52u, c.RA);
            // The arguments move to S4–S6 because both paths make calls and reuse the argument
            // registers.
            c.S4 = c.A0;
            c.S5 = c.A1;
            c.S6 = c.A2;
            if (c.A3 == 0u)
            {
                // A0 still holds the first record, so func_800AC120 reads it and writes the matrix
                // to the output pointer.
                c.A1 = c.S6;
                c.RA = 2148189352u;
                func_800AC120(c, m);
                c.T0 = (uint)(sbyte)mem.ReadU8(c.S4);
            }
            else
            {
                c.T0 = (uint)(sbyte)mem.ReadU8(c.S4);
                c.T1 = (uint)(sbyte)mem.ReadU8(c.S4 + 1u);
                c.T2 = (uint)(sbyte)mem.ReadU8(c.S4 + 2u);
                // The shift pair clears the upper half of the sign-extended first byte before the
                // second byte is ORed in, packing two components per word. Without it, a negative
                // first byte would fill the upper half with ones.
                c.T0 = c.T0 << 16;
                c.T1 = c.T1 << 16;
                c.T0 = c.T0 >> 16;
                c.T0 = c.T0 | c.T1;
                Gte.WriteControl(0, c.T0, 2148189384u);
                Gte.WriteControl(1, c.T2, 2148189388u);
                c.T0 = (uint)(sbyte)mem.ReadU8(c.S5);
                c.T1 = (uint)(sbyte)mem.ReadU8(c.S5 + 1u);
                c.T2 = (uint)(sbyte)mem.ReadU8(c.S5 + 2u);
                c.T0 = c.T0 << 16;
                c.T1 = c.T1 << 16;
                c.T0 = c.T0 >> 16;
                c.T0 = c.T0 | c.T1;
                Gte.Write(0, c.T0);
                Gte.Write(1, c.T2);
                c.T0 = (uint)(sbyte)mem.ReadU8(c.S4 + 3u);
                c.T1 = (uint)(sbyte)mem.ReadU8(c.S5 + 3u);
                Gte.MvmvaOp(0, false, 0, 0, 3);
                long product1 = (long)(int)c.T0 * (long)(int)c.T1;
                c.LO = (uint)product1;
                c.HI = (uint)(product1 >> 32);
                c.T2 = Gte.Read(25);
                c.T5 = c.LO;
                // Byte products need no shift: with 64 as one, two records of (64,0,0,0) give a
                // dot of 4096 directly.
                c.S1 = c.T5 + c.T2;
                c.T9 = 4096u;
                if ((int)c.S1 >= 0)
                {
                    c.S0 = 0u;
                }
                else
                {
                    c.S0 = 0u;
                    c.S1 = 0u - c.S1;
                    c.S0 = 1u;
                }
                c.T0 = c.T9 - c.S1;
                c.T0 = c.T9 - 1u;
                long product2, product3;
                if ((int)c.T0 < 0)
                {
                    c.FP = c.T9 - c.S7;
                    c.T0 = c.A3;
                }
                else
                {
                    c.FP = c.T9 - c.S7;
                    // From here the clamping, table lookups, division and weights repeat
                    // func_800AC210's steps.
                    c.At = (uint)((int)c.S1 < 4096 ? 1 : 0);
                    if (c.At != 0u)
                    {
                        c.V0 = c.S1;
                    }
                    else
                    {
                        c.V0 = c.S1;
                        c.V0 = 4096u;
                    }
                    c.At = (uint)((int)c.V0 < -4096 ? 1 : 0);
                    if (c.At == 0u)
                    {
                        c.S1 = c.V0;
                    }
                    else
                    {
                        c.S1 = c.V0;
                        c.S1 = 4294963200u;
                    }
                    c.T1 = c.S1 + 4096u;
                    c.T2 = 2148401152u;
                    c.T1 = c.T1 << 1;
                    c.T2 = c.T2 | 21148u;
                    c.T2 = c.T2 + c.T1;
                    c.S2 = (uint)(short)mem.ReadU16(c.T2);
                    c.T3 = 2148401152u;
                    c.T3 = c.T3 + 4576u;
                    c.T4 = c.S2 << 2;
                    c.T4 = c.T4 + c.T3;
                    c.T5 = mem.ReadU32(c.T4);
                    c.T5 = c.T5 << 16;
                    c.S3 = (uint)((int)c.T5 >> 16);
                    product2 = (long)(int)c.A3 * (long)(int)c.S2;
                    c.LO = (uint)product2;
                    c.HI = (uint)(product2 >> 32);
                    c.S7 = c.LO;
                    c.S7 = (uint)((int)c.S7 >> 12);
                    c.T4 = c.S7 << 2;
                    c.T4 = c.T4 + c.T3;
                    c.T5 = mem.ReadU32(c.T4);
                    c.T4 = c.T5 << 16;
                    c.V0 = (uint)((int)c.T4 >> 4);
                    if (c.S3 != 0u)
                    {
                        if (c.V0 == 2147483648u && c.S3 == 4294967295u)
                        {
                            c.LO = 2147483648u;
                            c.HI = 0u;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.V0 / (int)c.S3);
                            c.HI = (uint)((int)c.V0 % (int)c.S3);
                        }
                    }
                    c.S3 = c.LO;
                    c.V1 = (uint)((int)c.T5 >> 16);
                    product3 = (long)(int)c.S1 * (long)(int)c.S3;
                    c.LO = (uint)product3;
                    c.HI = (uint)(product3 >> 32);
                    c.T0 = c.S3;
                    c.T1 = c.LO;
                    c.T1 = (uint)((int)c.T1 >> 12);
                    c.FP = c.V1 - c.T1;
                }
                if (c.S0 != 0u)
                {
                    c.T0 = 0u - c.T0;
                }
                else
                {
                    c.T0 = 0u - c.T0;
                    c.T0 = 0u - c.T0;
                }
                c.T1 = (uint)(sbyte)mem.ReadU8(c.S5);
                c.T2 = (uint)(sbyte)mem.ReadU8(c.S5 + 1u);
                c.T3 = (uint)(sbyte)mem.ReadU8(c.S5 + 2u);
                Gte.Write(8, c.T0);
                Gte.Write(9, c.T1);
                Gte.Write(10, c.T2);
                Gte.Write(11, c.T3);
                c.T4 = (uint)(sbyte)mem.ReadU8(c.S5 + 3u);
                Gte.Gpf(0, false);
                long product4 = (long)(int)c.T0 * (long)(int)c.T4;
                c.LO = (uint)product4;
                c.HI = (uint)(product4 >> 32);
                c.T1 = (uint)(sbyte)mem.ReadU8(c.S4);
                c.T2 = (uint)(sbyte)mem.ReadU8(c.S4 + 1u);
                c.T3 = (uint)(sbyte)mem.ReadU8(c.S4 + 2u);
                Gte.Write(8, c.FP);
                Gte.Write(9, c.T1);
                Gte.Write(10, c.T2);
                Gte.Write(11, c.T3);
                c.T0 = c.LO;
                c.T4 = (uint)(sbyte)mem.ReadU8(c.S4 + 3u);
                Gte.Gpl(0, false);
                long product5 = (long)(int)c.FP * (long)(int)c.T4;
                c.LO = (uint)product5;
                c.HI = (uint)(product5 >> 32);
                c.T1 = Gte.Read(25);
                c.T2 = Gte.Read(26);
                c.T4 = c.LO;
                c.T3 = Gte.Read(27);
                c.T4 = c.T0 + c.T4;
                // Shifting by 6 instead of 12 turns a weight at 4096 scale times a byte at 64
                // scale into a 4096-scaled halfword: 4096·64 >> 6 = 4096.
                c.T1 = (uint)((int)c.T1 >> 6);
                c.T2 = (uint)((int)c.T2 >> 6);
                c.T3 = (uint)((int)c.T3 >> 6);
                c.T4 = (uint)((int)c.T4 >> 6);
                // The blend is written to the eight bytes at SP+56, inside this 64-byte frame
                // above the saved registers, so it is valid only until this method returns.
                c.S0 = c.SP + 56u;
                mem.WriteU16(c.S0, (ushort)c.T1);
                mem.WriteU16(c.S0 + 2u, (ushort)c.T2);
                mem.WriteU16(c.S0 + 4u, (ushort)c.T3);
                mem.WriteU16(c.S0 + 6u, (ushort)c.T4);
                // T0 still holds the low word of the second weight times the second record's
                // fourth byte. When it is non-zero, func_800BC7C0 gets the scratch buffer as its
                // first and second argument and 4096 as its third before the expansion.
                if (c.T0 == 0u)
                {
                    c.A0 = c.S0;
                }
                else
                {
                    c.A0 = c.S0;
                    c.A1 = c.A0;
                    c.A2 = 4096u;
                    c.RA = 2148189844u;
                    func_800BC7C0(c, m);
                    c.A0 = c.S0;
                }
                // func_800AC00C reads the scratch halfwords and writes the nine matrix entries to
                // the output pointer kept in S6.
                c.A1 = c.S6;
                c.RA = 2148189856u;
                func_800AC00C(c, m);
            }
            // RA is reloaded along with S0–S7 and FP because the calls above replaced it.
            c.RA = mem.ReadU32(c.SP + 52u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.S1 = mem.ReadU32(c.SP + 20u);
            c.S2 = mem.ReadU32(c.SP + 24u);
            c.S3 = mem.ReadU32(c.SP + 28u);
            c.S4 = mem.ReadU32(c.SP + 32u);
            c.S5 = mem.ReadU32(c.SP + 36u);
            c.S6 = mem.ReadU32(c.SP + 40u);
            c.S7 = mem.ReadU32(c.SP + 44u);
            c.FP = mem.ReadU32(c.SP + 48u);
            c.SP = c.SP + 64u;
        }

        /// <summary>
        /// Writes the low byte of A1 into A2 consecutive bytes starting at A0 and returns the start
        /// address in V0. A null A0, or a count of zero or less, writes nothing and returns 0.
        /// Example: A0 = p and A2 = 3 fill p, p+1 and p+2, and leave A0 at p+3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800AC6D0(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            if (c.A0 == 0u)
            {
                c.V0 = 0u;
                return;
            }
            c.V0 = 0u;
            // The count is compared as signed, so a value with the top bit set counts as negative
            // and nothing is written.
            if ((int)c.A2 > 0)
            {
                c.V0 = c.A0;
            }
            else
            {
                c.V0 = c.A0;
                c.V0 = 0u;
                return;
            }
            while (true)
            {
                // Interrupts are polled once per byte, before each store.
                Interrupts.Poll(c, m);
                mem.WriteU8(c.A0, (byte)c.A1);
                c.A2 = c.A2 - 1u;
                // The count is decremented before the test, so exactly the starting count of bytes
                // is written.
                if ((int)c.A2 <= 0)
                {
                    break;
                }
                c.A0 = c.A0 + 1u;
            }
            // The final advance leaves A0 one past the last byte written.
            c.A0 = c.A0 + 1u;
        }
    }
}
