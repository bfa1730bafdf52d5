/*
 * Builds and fills one memory block from seven MIPS-style arguments: A0 to A3, plus three words at
 * SP+16, SP+20 and SP+24 of the caller's frame. func_80010080_tl works out the block size from the
 * counts in the fifth and sixth arguments, takes the block base from func_800A403C's V0, and
 * stores region pointers and argument values in a header. It then writes four 8-byte vectors
 * scaled from a table of 16-bit pairs and, when bit 0 of the second argument is clear, calls
 * func_800104C4 on the block. Last, it links three kinds of records into chains, once for each of
 * two parallel sets, and returns the base in V0. func_80010180_tl runs the same steps from the
 * point where LO and V1 are already prepared, so it depends on func_80010080_tl's register values
 * and 56-byte stack frame.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_tl
    {
/// <summary>
/// Pushes a 56-byte frame and keeps the arguments in saved registers: S5 = A0, FP = A1, S7 = A3,
/// and S2, S3, S1 from the stack. A2 is spilled to its home slot. Every callee-saved register it
/// changes is restored before SP is popped, so the caller sees S0–S7, FP and RA as they were.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010080_tl(CpuContext c, IMemory m)
        {
            // The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException
            // here.
            PSMemory mem = (PSMemory)m;
            // With a 56-byte frame the caller's argument area starts at SP+56, so SP+72, SP+76 and
            // SP+80 are the fifth to seventh arguments and SP+64 is the third argument's slot.
            c.SP -= 56U;
            mem.WriteU32(c.SP + 24U, c.S2);
            c.S2 = mem.ReadU32(c.SP + 72U);
            mem.WriteU32(c.SP + 20U, c.S1);
            c.S1 = mem.ReadU32(c.SP + 80U);
            mem.WriteU32(c.SP + 28U, c.S3);
            c.S3 = mem.ReadU32(c.SP + 76U);
            mem.WriteU32(c.SP + 36U, c.S5);
            c.S5 = c.A0;
            mem.WriteU32(c.SP + 48U, c.FP);
            c.FP = c.A1;
            mem.WriteU32(c.SP + 44U, c.S7);
            c.S7 = c.A3;
            mem.WriteU32(c.SP + 52U, c.RA);
            mem.WriteU32(c.SP + 40U, c.S6);
            mem.WriteU32(c.SP + 32U, c.S4);
            mem.WriteU32(c.SP + 16U, c.S0);
            // A2 goes to its home slot so it can be read back later as the vector scale stored at
            // block+132.
            mem.WriteU32(c.SP + 64U, c.A2);
            // S4 is the row count for the 20-byte records. It is S2 when S1 is 4096 or more and
            // S2+1 when S1 is below 4096; the compare is signed, so a negative S1 also takes the
            // +1 case.
            c.V0 = (int)c.S1 < 4096 ? 1U : 0U;
            if (c.V0 == 0U)
            {
                c.S4 = c.S2;
            }
            else
            {
                c.S4 = c.S2;
                c.S4 = c.S2 + 1U;
            }
            // With n = S2, m = S3 and r = S4, the size passed to func_800A403C is 16(n+1) + 208 +
            // 192·n·m + 40·r·m bytes. For example, n = m = 1 with S1 = 4096 gives r = 1 and 32 +
            // 208 + 192 + 40 = 472.
            c.A1 = c.S3 << 1;
            long product1 = (long)((int)c.S2) * (long)((int)c.A1);
            c.LO = (uint)product1;
            c.HI = (uint)(product1 >> 32);
            c.A0 = c.LO;
            long product2 = (long)((int)c.S4) * (long)((int)c.A1);
            c.LO = (uint)product2;
            c.HI = (uint)(product2 >> 32);
            c.V1 = c.S2 + 1U;
            c.V1 = c.V1 << 4;
            // (A0·2 + A0)·32 is 96·A0, and A0 is 2·n·m. The 208 covers the 176 bytes before the
            // first region plus the 32-byte vector region.
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 5;
            c.V0 = c.V0 + 208U;
            c.V1 = c.V1 + c.V0;
            c.A1 = c.LO;
            // (A1·4 + A1)·4 is 20·A1, which is room for two sets of r·m 20-byte records.
            c.A0 = c.A1 << 2;
            c.A0 = c.A0 + c.A1;
            c.A0 = c.A0 << 2;
            c.A0 = c.V1 + c.A0;
            // A1 = 0 is the second argument to the call, and the V0 it returns becomes S0, the
            // base for every store that follows.
            c.A1 = 0U;
            c.RA = 2147549480U;
            MediEvil_game.func_800A403C(c, m);
            // LO receives S2·S3 here but is read only after the first three region pointers are
            // stored.
            long product3 = (long)((int)c.S2) * (long)((int)c.S3);
            c.LO = (uint)product3;
            c.HI = (uint)(product3 >> 32);
            c.S0 = c.V0;
            // Each region pointer is the previous one plus that region's size: 8(n+1), 8(n+1), 32,
            // 96nm, 96nm, 20rm. With n = m = r = 1 the words at block+40 to block+64 are base+176,
            // 192, 208, 240, 336, 432 and 452, and the last region ends at 472, which matches the
            // requested size.
            c.V1 = c.S0 + 176U;
            c.V0 = c.S2 << 3;
            c.V0 = c.V0 + 8U;
            mem.WriteU32(c.S0 + 40U, c.V1);
            c.V1 = c.V1 + c.V0;
            c.A1 = c.LO;
            mem.WriteU32(c.S0 + 44U, c.V1);
            c.V1 = c.V1 + c.V0;
            long product4 = (long)((int)c.S4) * (long)((int)c.S3);
            c.LO = (uint)product4;
            c.HI = (uint)(product4 >> 32);
            mem.WriteU32(c.S0 + 48U, c.V1);
            c.V1 = c.V1 + 32U;
            mem.WriteU32(c.S0 + 52U, c.V1);
            // block+0 keeps the second argument; its bit 0 later decides whether func_800104C4
            // runs.
            mem.WriteU32(c.S0 + 0U, c.FP);
            c.V0 = c.A1 << 1;
            c.V0 = c.V0 + c.A1;
            c.V0 = c.V0 << 5;
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.S0 + 56U, c.V1);
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.S0 + 60U, c.V1);
            c.A0 = c.LO;
            c.V0 = c.A0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            // block+4 receives the first argument, or, when that is zero, a pointer to block+8
            // inside the block itself.
            if (c.S5 == 0U)
            {
                mem.WriteU32(c.S0 + 64U, c.V1);
                c.V0 = c.S0 + 8U;
                mem.WriteU32(c.S0 + 4U, c.V0);
            }
            else
            {
                mem.WriteU32(c.S0 + 64U, c.V1);
                mem.WriteU32(c.S0 + 4U, c.S5);
            }
            // A3 walks the 32-byte region named at block+48, which receives four 8-byte vectors.
            c.A3 = mem.ReadU32(c.S0 + 48U);
            // The scale is the third argument, read back from its stack slot; each vector
            // component below rereads it from block+132.
            c.S6 = mem.ReadU32(c.SP + 64U);
            c.V0 = 256U;
            mem.WriteU32(c.S0 + 132U, c.S6);
            mem.WriteU32(c.S0 + 160U, c.V0);
            c.V0 = 288U;
            mem.WriteU32(c.S0 + 164U, c.V0);
            c.V0 = 32U;
            mem.WriteU32(c.S0 + 168U, c.V0);
            // The same signed test as for S4 picks how the vector angles are sampled.
            c.V0 = (int)c.S1 < 4096 ? 1U : 0U;
            mem.WriteU32(c.S0 + 136U, c.S7);
            mem.WriteU32(c.S0 + 140U, c.S2);
            mem.WriteU32(c.S0 + 144U, c.S3);
            mem.WriteU32(c.S0 + 148U, c.S1);
            mem.WriteU32(c.S0 + 152U, 0U);
            mem.WriteU32(c.S0 + 156U, 0U);
            if (c.V0 == 0U)
            {
                mem.WriteU32(c.S0 + 172U, 0U);
                // T1 = 3 gives four passes, because the loop exits only after the pass in which T1
                // was 0. T2 is the base of a table of 4-byte entries, each holding two signed
                // halfwords. For the ranges used here, the high word of A2·T0, minus A2's sign, is
                // A2 divided by 3.
                c.T1 = 3U;
                c.V0 = 2148401152U;
                c.T2 = c.V0 + 4576U;
                c.T0 = 1431633920U;
                c.T0 = c.T0 | 21846U;
                // The angle A2 starts at 3·S1 and drops by S1 each pass, so the sampled indexes
                // are S1, 2S1/3, S1/3 and 0, each masked to 0..4095 and multiplied by 4 to get the
                // byte offset.
                c.V0 = c.S1 << 1;
                c.A2 = c.V0 + c.S1;
                c.A1 = c.A3 + 4U;
                while (true)
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    // Worked case, S1 = 4096: A2 = 12288 gives HI = 4096 and index 4096 & 4095 =
                    // 0. The next pass has A2 = 8192, HI = 2730 and byte offset 10920 from T2.
                    long product7 = (long)((int)c.A2) * (long)((int)c.T0);
                    c.LO = (uint)product7;
                    c.HI = (uint)(product7 >> 32);
                    c.V0 = (uint)((int)c.A2 >> 31);
                    c.V1 = c.HI;
                    c.V0 = c.V1 - c.V0;
                    c.V0 = c.V0 & 4095U;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.T2;
                    // Each vector is stored as halfword +0 = (entry halfword +2 · scale) >> 12,
                    // halfword +2 = (entry halfword +0 · scale) >> 12, and halfword +4 = 0. The
                    // arithmetic shift divides by 4096, rounding toward minus infinity.
                    c.A0 = (uint)((int)((short)mem.ReadU16(c.V0 + 2U)));
                    c.V1 = mem.ReadU32(c.S0 + 132U);
                    long product8 = (long)((int)c.A0) * (long)((int)c.V1);
                    c.LO = (uint)product8;
                    c.HI = (uint)(product8 >> 32);
                    c.V1 = c.LO;
                    c.V1 = (uint)((int)c.V1 >> 12);
                    mem.WriteU16(c.A3 + 0U, (ushort)c.V1);
                    c.V1 = (uint)((int)((short)mem.ReadU16(c.V0 + 0U)));
                    c.V0 = mem.ReadU32(c.S0 + 132U);
                    long product9 = (long)((int)c.V1) * (long)((int)c.V0);
                    c.LO = (uint)product9;
                    c.HI = (uint)(product9 >> 32);
                    // A3 moves on before the A1-relative stores, so A1-2 and A1 still address
                    // halfwords +2 and +4 of the vector just written.
                    c.A2 = c.A2 - c.S1;
                    c.A3 = c.A3 + 8U;
                    mem.WriteU16(c.A1 + 0U, (ushort)0);
                    c.V1 = c.T1;
                    c.T1 = c.T1 - 1U;
                    c.T3 = c.LO;
                    c.V0 = (uint)((int)c.T3 >> 12);
                    mem.WriteU16(c.A1 - 2U, (ushort)c.V0);
                    // V1 holds T1 before it was decremented, so the exit comes after the pass with
                    // T1 = 0.
                    if (c.V1 == 0U) break;
                    c.A1 = c.A1 + 8U;
                }
                c.A1 = c.A1 + 8U;
            }
            else
            {
                mem.WriteU32(c.S0 + 172U, 0U);
                // T1 = 2 gives three passes over A2 = 2S1, S1 and 0. These are halved to indexes
                // S1, S1/2 and 0, and the fourth vector is written after the loop.
                c.T1 = 2U;
                c.V0 = 2148401152U;
                c.T0 = c.V0 + 4576U;
                c.A2 = c.S1 << 1;
                c.A1 = c.A3 + 4U;
                while (true)
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    // Adding the sign bit before halving rounds negative angles toward zero. One
                    // left shift plus the 16380 mask then yields (A2/2 & 4095)·4. For example, S1
                    // = 1024 gives A2 = 2048 and byte offset 4096.
                    c.V0 = c.A2 >> 31;
                    c.V0 = c.A2 + c.V0;
                    c.V0 = c.V0 << 1;
                    c.V0 = c.V0 & 16380U;
                    c.V0 = c.V0 + c.T0;
                    c.A0 = (uint)((int)((short)mem.ReadU16(c.V0 + 2U)));
                    c.V1 = mem.ReadU32(c.S0 + 132U);
                    long product5 = (long)((int)c.A0) * (long)((int)c.V1);
                    c.LO = (uint)product5;
                    c.HI = (uint)(product5 >> 32);
                    c.S6 = c.LO;
                    c.V1 = (uint)((int)c.S6 >> 12);
                    mem.WriteU16(c.A3 + 0U, (ushort)c.V1);
                    c.V1 = (uint)((int)((short)mem.ReadU16(c.V0 + 0U)));
                    c.V0 = mem.ReadU32(c.S0 + 132U);
                    long product6 = (long)((int)c.V1) * (long)((int)c.V0);
                    c.LO = (uint)product6;
                    c.HI = (uint)(product6 >> 32);
                    c.A2 = c.A2 - c.S1;
                    c.A3 = c.A3 + 8U;
                    mem.WriteU16(c.A1 + 0U, (ushort)0);
                    c.V1 = c.T1;
                    c.T1 = c.T1 - 1U;
                    c.S6 = c.LO;
                    c.V0 = (uint)((int)c.S6 >> 12);
                    mem.WriteU16(c.A1 - 2U, (ushort)c.V0);
                    if (c.V1 == 0U) break;
                    c.A1 = c.A1 + 8U;
                }
                c.A1 = c.A1 + 8U;
                // The fourth vector is (scale/2, 0, 0), with the halving rounded toward zero by
                // the added sign bit; scale 4096 gives 2048, and scale −3 gives −1.
                c.V0 = mem.ReadU32(c.S0 + 132U);
                mem.WriteU16(c.A3 + 2U, (ushort)0);
                mem.WriteU16(c.A3 + 4U, (ushort)0);
                c.V1 = c.V0 >> 31;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)((int)c.V0 >> 1);
                mem.WriteU16(c.A3 + 0U, (ushort)c.V0);
            }
            // func_800104C4 runs on the block, passed in A0, only when bit 0 of the second
            // argument is clear, and it runs before any linking.
            c.V0 = c.FP & 1U;
            if (c.V0 != 0U)
            {
                c.T4 = c.S0 + 68U;
            }
            else
            {
                c.T4 = c.S0 + 68U;
                c.A0 = c.S0;
                c.RA = 2147550004U;
                func_800104C4(c, m);
                // T4 is set again after the call, since the callee may have changed temporary
                // registers.
                c.T4 = c.S0 + 68U;
            }
            // T1 = 1 gives two passes, one per record set. Each pass fills one 32-byte header
            // record, r·m 20-byte records from A2, and 3·n·m 32-byte records from T0. A2 starts at
            // block+60's region and T0 at block+52's. Because each pass uses up exactly those
            // sizes, the second pass lands on the regions named at block+64 and block+56.
            c.T1 = 1U;
            c.S1 = 7U;
            // T3 keeps the low 24 bits of an address and T6 keeps the top byte of a link word, so
            // each link replaces only bits 0–23 of an existing word.
            c.T5 = 4294967295U;
            c.T3 = 16711680U;
            c.T3 = c.T3 | 65535U;
            c.T6 = 4278190080U;
            c.T9 = 4U;
            c.T8 = 82U;
            // A3 sits 22 bytes into the header record, so the offsets below reach bytes 3 and 7
            // and halfwords 8, 10, 16, 18, 22, 24 and 26 of the record starting at block+68
            // (block+100 on the second pass).
            c.A3 = c.S0 + 90U;
            c.T0 = mem.ReadU32(c.S0 + 52U);
            c.A2 = mem.ReadU32(c.S0 + 60U);
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = 36U;
                // Header record fields: byte 3 = 7, byte 7 = 36, halfword 22 = 32, and halfwords
                // 8, 10, 16, 18, 24 and 26 = 0xFFFF from the low half of T5.
                mem.WriteU8(c.A3 - 15U, (byte)c.V0);
                c.V0 = 32U;
                // S3·S4 is the number of 20-byte records linked in this pass.
                long product10 = (long)((int)c.S3) * (long)((int)c.S4);
                c.LO = (uint)product10;
                c.HI = (uint)(product10 >> 32);
                mem.WriteU8(c.A3 - 19U, (byte)c.S1);
                mem.WriteU16(c.A3 - 14U, (ushort)c.T5);
                mem.WriteU16(c.A3 - 12U, (ushort)c.T5);
                mem.WriteU16(c.A3 - 6U, (ushort)c.T5);
                mem.WriteU16(c.A3 - 4U, (ushort)c.T5);
                mem.WriteU16(c.A3 + 2U, (ushort)c.T5);
                mem.WriteU16(c.A3 + 4U, (ushort)c.T5);
                mem.WriteU16(c.A3 + 0U, (ushort)c.V0);
                c.A3 = c.A3 + 32U;
                // The header record's link points at the first 20-byte record of the pass.
                c.V1 = mem.ReadU32(c.T4 + 0U);
                c.V0 = c.A2 & c.T3;
                c.V1 = c.V1 & c.T6;
                c.V1 = c.V1 | c.V0;
                mem.WriteU32(c.T4 + 0U, c.V1);
                c.T4 = c.T4 + 32U;
                c.A1 = c.LO;
                c.V0 = c.A1;
                // A zero count skips the run. Otherwise A1 is pre-decremented, so inside the loop
                // it counts the records still left after the current one.
                if (c.V0 == 0U)
                {
                    c.A1 = c.A1 - 1U;
                }
                else
                {
                    c.A1 = c.A1 - 1U;
                    c.T2 = c.T0 & c.T3;
                    c.A0 = c.A2 + 20U;
                    // Each 20-byte record gets byte 3 = 4 and byte 7 = 82. Its link points 20
                    // bytes ahead to the next record, but on the last record (A1 ≤ 0) it points at
                    // T0, the first 32-byte record of the pass, which joins the two runs.
                    while (true)
                    {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        mem.WriteU8(c.A0 - 17U, (byte)c.T9);
                        if ((int)c.A1 <= 0)
                        {
                            mem.WriteU8(c.A0 - 13U, (byte)c.T8);
                            c.V0 = mem.ReadU32(c.A2 + 0U);
                            c.V0 = c.V0 & c.T6;
                            c.V0 = c.V0 | c.T2;
                        }
                        else
                        {
                            mem.WriteU8(c.A0 - 13U, (byte)c.T8);
                            c.V0 = mem.ReadU32(c.A2 + 0U);
                            c.V1 = c.A0 & c.T3;
                            c.V0 = c.V0 & c.T6;
                            c.V0 = c.V0 | c.V1;
                        }
                        mem.WriteU32(c.A2 + 0U, c.V0);
                        c.A0 = c.A0 + 20U;
                        c.A2 = c.A2 + 20U;
                        c.V0 = c.A1;
                        if (c.V0 == 0U) break;
                        c.A1 = c.A1 - 1U;
                    }
                    c.A1 = c.A1 - 1U;
                }
                // The count of 32-byte records is 3·S2·S3; a zero count leaves T0 unmoved.
                c.V0 = c.S2 << 1;
                c.V0 = c.V0 + c.S2;
                long product11 = (long)((int)c.S3) * (long)((int)c.V0);
                c.LO = (uint)product11;
                c.HI = (uint)(product11 >> 32);
                c.A1 = c.LO;
                c.V0 = c.A1;
                if (c.V0 == 0U)
                {
                    c.A1 = c.A1 - 1U;
                }
                else
                {
                    c.A1 = c.A1 - 1U;
                    // Each 32-byte record gets byte 3 = 7, byte 23 = 0, word 28 = the T2 pattern,
                    // and byte 7 = 88 | 2 = 90 (the second write to that byte wins). Every record
                    // except the last links to the one 32 bytes on; the last record's link word is
                    // not written.
                    c.T7 = 88U;
                    c.T2 = 1431633920U;
                    c.T2 = c.T2 | 21845U;
                    c.A0 = c.T0 + 32U;
                    while (true)
                    {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        mem.WriteU8(c.A0 - 25U, (byte)c.T7);
                        c.V0 = c.T7;
                        c.V0 = c.V0 | 2U;
                        mem.WriteU8(c.A0 - 29U, (byte)c.S1);
                        mem.WriteU32(c.A0 - 4U, c.T2);
                        mem.WriteU8(c.A0 - 9U, (byte)0);
                        if ((int)c.A1 <= 0)
                        {
                            mem.WriteU8(c.A0 - 25U, (byte)c.V0);
                        }
                        else
                        {
                            mem.WriteU8(c.A0 - 25U, (byte)c.V0);
                            c.V0 = mem.ReadU32(c.T0 + 0U);
                            c.V1 = c.A0 & c.T3;
                            c.V0 = c.V0 & c.T6;
                            c.V0 = c.V0 | c.V1;
                            mem.WriteU32(c.T0 + 0U, c.V0);
                        }
                        c.A0 = c.A0 + 32U;
                        c.T0 = c.T0 + 32U;
                        c.V0 = c.A1;
                        if (c.V0 == 0U) break;
                        c.A1 = c.A1 - 1U;
                    }
                    c.A1 = c.A1 - 1U;
                }
                // The outer loop also tests T1 before decrementing, so it stops after the pass
                // with T1 = 0.
                c.V0 = c.T1;
                if (c.V0 == 0U) break;
                c.T1 = c.T1 - 1U;
            }
            c.T1 = c.T1 - 1U;
            // The block base is returned in V0. The saved registers are then reloaded from the
            // slots they were stored to, and the 56-byte frame is popped.
            c.V0 = c.S0;
            c.RA = mem.ReadU32(c.SP + 52U);
            c.FP = mem.ReadU32(c.SP + 48U);
            c.S7 = mem.ReadU32(c.SP + 44U);
            c.S6 = mem.ReadU32(c.SP + 40U);
            c.S5 = mem.ReadU32(c.SP + 36U);
            c.S4 = mem.ReadU32(c.SP + 32U);
            c.S3 = mem.ReadU32(c.SP + 28U);
            c.S2 = mem.ReadU32(c.SP + 24U);
            c.S1 = mem.ReadU32(c.SP + 20U);
            c.S0 = mem.ReadU32(c.SP + 16U);
            c.SP = c.SP + 56U;
        }
/// <summary>
/// Carries out the second half of func_80010080_tl, starting where LO is turned into the last
/// region's size. On entry it needs LO = S4·S3, V1 = the pointer just stored at block+60, S0 =
/// block base, and S1–S5, S7 and FP holding the argument values. SP must already be lowered by 56,
/// with the saved registers at SP+16..52 and the scale at SP+64. It ends by popping that frame.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010180_tl(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // V1 plus 20·LO gives the pointer to the second set of 20-byte records, stored at
            // block+64. For example, LO = 2 adds 40.
            c.A0 = c.LO;
            c.V0 = c.A0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            // When the first argument (S5) is zero, block+4 falls back to pointing at block+8.
            if (c.S5 == 0U)
            {
                mem.WriteU32(c.S0 + 64U, c.V1);
                c.V0 = c.S0 + 8U;
                mem.WriteU32(c.S0 + 4U, c.V0);
            }
            else
            {
                mem.WriteU32(c.S0 + 64U, c.V1);
                mem.WriteU32(c.S0 + 4U, c.S5);
            }
            // The vector region and the scale come from the block and the caller's frame, so both
            // must already be set up.
            c.A3 = mem.ReadU32(c.S0 + 48U);
            c.S6 = mem.ReadU32(c.SP + 64U);
            c.V0 = 256U;
            mem.WriteU32(c.S0 + 132U, c.S6);
            mem.WriteU32(c.S0 + 160U, c.V0);
            c.V0 = 288U;
            mem.WriteU32(c.S0 + 164U, c.V0);
            c.V0 = 32U;
            mem.WriteU32(c.S0 + 168U, c.V0);
            // The signed S1 < 4096 test again picks between four table lookups and three lookups
            // plus a half-scale vector.
            c.V0 = (int)c.S1 < 4096 ? 1U : 0U;
            mem.WriteU32(c.S0 + 136U, c.S7);
            mem.WriteU32(c.S0 + 140U, c.S2);
            mem.WriteU32(c.S0 + 144U, c.S3);
            mem.WriteU32(c.S0 + 148U, c.S1);
            mem.WriteU32(c.S0 + 152U, 0U);
            mem.WriteU32(c.S0 + 156U, 0U);
            if (c.V0 == 0U)
            {
                mem.WriteU32(c.S0 + 172U, 0U);
                // Four passes over A2 = 3S1, 2S1, S1, 0, each divided by 3 through the high
                // product word.
                c.T1 = 3U;
                c.V0 = 2148401152U;
                c.T2 = c.V0 + 4576U;
                c.T0 = 1431633920U;
                c.T0 = c.T0 | 21846U;
                c.V0 = c.S1 << 1;
                c.A2 = c.V0 + c.S1;
                c.A1 = c.A3 + 4U;
                while (true)
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    // Worked case, S1 = 6144: A2 = 18432 gives HI = 6144, and 6144 & 4095 = 2048,
                    // so the entry is read at byte 8192 from T2.
                    long product3 = (long)((int)c.A2) * (long)((int)c.T0);
                    c.LO = (uint)product3;
                    c.HI = (uint)(product3 >> 32);
                    c.V0 = (uint)((int)c.A2 >> 31);
                    c.V1 = c.HI;
                    c.V0 = c.V1 - c.V0;
                    c.V0 = c.V0 & 4095U;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.T2;
                    c.A0 = (uint)((int)((short)mem.ReadU16(c.V0 + 2U)));
                    c.V1 = mem.ReadU32(c.S0 + 132U);
                    long product4 = (long)((int)c.A0) * (long)((int)c.V1);
                    c.LO = (uint)product4;
                    c.HI = (uint)(product4 >> 32);
                    c.V1 = c.LO;
                    c.V1 = (uint)((int)c.V1 >> 12);
                    mem.WriteU16(c.A3 + 0U, (ushort)c.V1);
                    c.V1 = (uint)((int)((short)mem.ReadU16(c.V0 + 0U)));
                    c.V0 = mem.ReadU32(c.S0 + 132U);
                    long product5 = (long)((int)c.V1) * (long)((int)c.V0);
                    c.LO = (uint)product5;
                    c.HI = (uint)(product5 >> 32);
                    // Each pass moves A2 down by S1 and A3 up by 8, and writes halfwords +2 and +4
                    // through A1.
                    c.A2 = c.A2 - c.S1;
                    c.A3 = c.A3 + 8U;
                    mem.WriteU16(c.A1 + 0U, (ushort)0);
                    c.V1 = c.T1;
                    c.T1 = c.T1 - 1U;
                    c.T3 = c.LO;
                    c.V0 = (uint)((int)c.T3 >> 12);
                    mem.WriteU16(c.A1 - 2U, (ushort)c.V0);
                    if (c.V1 == 0U) break;
                    c.A1 = c.A1 + 8U;
                }
                c.A1 = c.A1 + 8U;
            }
            else
            {
                mem.WriteU32(c.S0 + 172U, 0U);
                // Three passes over A2 = 2S1, S1, 0 are halved to indexes S1, S1/2 and 0.
                c.T1 = 2U;
                c.V0 = 2148401152U;
                c.T0 = c.V0 + 4576U;
                c.A2 = c.S1 << 1;
                c.A1 = c.A3 + 4U;
                while (true)
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    // For example, S1 = 100 gives A2 = 200 and byte offset 400, which is entry
                    // 100.
                    c.V0 = c.A2 >> 31;
                    c.V0 = c.A2 + c.V0;
                    c.V0 = c.V0 << 1;
                    c.V0 = c.V0 & 16380U;
                    c.V0 = c.V0 + c.T0;
                    c.A0 = (uint)((int)((short)mem.ReadU16(c.V0 + 2U)));
                    c.V1 = mem.ReadU32(c.S0 + 132U);
                    long product1 = (long)((int)c.A0) * (long)((int)c.V1);
                    c.LO = (uint)product1;
                    c.HI = (uint)(product1 >> 32);
                    c.S6 = c.LO;
                    c.V1 = (uint)((int)c.S6 >> 12);
                    mem.WriteU16(c.A3 + 0U, (ushort)c.V1);
                    c.V1 = (uint)((int)((short)mem.ReadU16(c.V0 + 0U)));
                    c.V0 = mem.ReadU32(c.S0 + 132U);
                    long product2 = (long)((int)c.V1) * (long)((int)c.V0);
                    c.LO = (uint)product2;
                    c.HI = (uint)(product2 >> 32);
                    c.A2 = c.A2 - c.S1;
                    c.A3 = c.A3 + 8U;
                    mem.WriteU16(c.A1 + 0U, (ushort)0);
                    c.V1 = c.T1;
                    c.T1 = c.T1 - 1U;
                    c.S6 = c.LO;
                    c.V0 = (uint)((int)c.S6 >> 12);
                    mem.WriteU16(c.A1 - 2U, (ushort)c.V0);
                    if (c.V1 == 0U) break;
                    c.A1 = c.A1 + 8U;
                }
                c.A1 = c.A1 + 8U;
                // The fourth vector is (scale/2, 0, 0), halved with rounding toward zero.
                c.V0 = mem.ReadU32(c.S0 + 132U);
                mem.WriteU16(c.A3 + 2U, (ushort)0);
                mem.WriteU16(c.A3 + 4U, (ushort)0);
                c.V1 = c.V0 >> 31;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)((int)c.V0 >> 1);
                mem.WriteU16(c.A3 + 0U, (ushort)c.V0);
            }
            // func_800104C4 is called with the block base in A0 only when bit 0 of FP is clear.
            c.V0 = c.FP & 1U;
            if (c.V0 != 0U)
            {
                c.T4 = c.S0 + 68U;
            }
            else
            {
                c.T4 = c.S0 + 68U;
                c.A0 = c.S0;
                c.RA = 2147550004U;
                func_800104C4(c, m);
                // T4 is reloaded after the call, since the callee may change it.
                c.T4 = c.S0 + 68U;
            }
            // There are two passes, one per record set, through the header records at block+68 and
            // block+100.
            c.T1 = 1U;
            c.S1 = 7U;
            c.T5 = 4294967295U;
            c.T3 = 16711680U;
            c.T3 = c.T3 | 65535U;
            c.T6 = 4278190080U;
            c.T9 = 4U;
            c.T8 = 82U;
            // T0 and A2 begin at the regions named at block+52 and block+60 and move straight on
            // into the second set's regions.
            c.A3 = c.S0 + 90U;
            c.T0 = mem.ReadU32(c.S0 + 52U);
            c.A2 = mem.ReadU32(c.S0 + 60U);
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = 36U;
                mem.WriteU8(c.A3 - 15U, (byte)c.V0);
                c.V0 = 32U;
                // S3·S4 gives the 20-byte record count; with S3 = 2 and S4 = 3 there are six
                // records, covering 120 bytes.
                long product6 = (long)((int)c.S3) * (long)((int)c.S4);
                c.LO = (uint)product6;
                c.HI = (uint)(product6 >> 32);
                mem.WriteU8(c.A3 - 19U, (byte)c.S1);
                mem.WriteU16(c.A3 - 14U, (ushort)c.T5);
                mem.WriteU16(c.A3 - 12U, (ushort)c.T5);
                mem.WriteU16(c.A3 - 6U, (ushort)c.T5);
                mem.WriteU16(c.A3 - 4U, (ushort)c.T5);
                mem.WriteU16(c.A3 + 2U, (ushort)c.T5);
                mem.WriteU16(c.A3 + 4U, (ushort)c.T5);
                mem.WriteU16(c.A3 + 0U, (ushort)c.V0);
                c.A3 = c.A3 + 32U;
                c.V1 = mem.ReadU32(c.T4 + 0U);
                c.V0 = c.A2 & c.T3;
                c.V1 = c.V1 & c.T6;
                c.V1 = c.V1 | c.V0;
                mem.WriteU32(c.T4 + 0U, c.V1);
                c.T4 = c.T4 + 32U;
                // A zero product skips the 20-byte run, and the header link still points at A2.
                c.A1 = c.LO;
                c.V0 = c.A1;
                if (c.V0 == 0U)
                {
                    c.A1 = c.A1 - 1U;
                }
                else
                {
                    c.A1 = c.A1 - 1U;
                    c.T2 = c.T0 & c.T3;
                    // T2 is the 24-bit address of the first 32-byte record, which the last 20-byte
                    // record links to.
                    c.A0 = c.A2 + 20U;
                    while (true)
                    {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        mem.WriteU8(c.A0 - 17U, (byte)c.T9);
                        if ((int)c.A1 <= 0)
                        {
                            mem.WriteU8(c.A0 - 13U, (byte)c.T8);
                            c.V0 = mem.ReadU32(c.A2 + 0U);
                            c.V0 = c.V0 & c.T6;
                            c.V0 = c.V0 | c.T2;
                        }
                        else
                        {
                            mem.WriteU8(c.A0 - 13U, (byte)c.T8);
                            c.V0 = mem.ReadU32(c.A2 + 0U);
                            c.V1 = c.A0 & c.T3;
                            c.V0 = c.V0 & c.T6;
                            c.V0 = c.V0 | c.V1;
                        }
                        mem.WriteU32(c.A2 + 0U, c.V0);
                        c.A0 = c.A0 + 20U;
                        c.A2 = c.A2 + 20U;
                        c.V0 = c.A1;
                        if (c.V0 == 0U) break;
                        c.A1 = c.A1 - 1U;
                    }
                    c.A1 = c.A1 - 1U;
                }
                // With S2 = 2 and S3 = 2 there are twelve 32-byte records, covering 384 bytes.
                c.V0 = c.S2 << 1;
                c.V0 = c.V0 + c.S2;
                long product7 = (long)((int)c.S3) * (long)((int)c.V0);
                c.LO = (uint)product7;
                c.HI = (uint)(product7 >> 32);
                c.A1 = c.LO;
                c.V0 = c.A1;
                if (c.V0 == 0U)
                {
                    c.A1 = c.A1 - 1U;
                }
                else
                {
                    c.A1 = c.A1 - 1U;
                    // In each 32-byte record, byte 7 ends as 90, byte 3 as 7, word 28 as the T2
                    // pattern and byte 23 as 0.
                    c.T7 = 88U;
                    c.T2 = 1431633920U;
                    c.T2 = c.T2 | 21845U;
                    c.A0 = c.T0 + 32U;
                    while (true)
                    {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        mem.WriteU8(c.A0 - 25U, (byte)c.T7);
                        c.V0 = c.T7;
                        c.V0 = c.V0 | 2U;
                        mem.WriteU8(c.A0 - 29U, (byte)c.S1);
                        mem.WriteU32(c.A0 - 4U, c.T2);
                        mem.WriteU8(c.A0 - 9U, (byte)0);
                        // Only records that have a successor get their link word rewritten.
                        if ((int)c.A1 <= 0)
                        {
                            mem.WriteU8(c.A0 - 25U, (byte)c.V0);
                        }
                        else
                        {
                            mem.WriteU8(c.A0 - 25U, (byte)c.V0);
                            c.V0 = mem.ReadU32(c.T0 + 0U);
                            c.V1 = c.A0 & c.T3;
                            c.V0 = c.V0 & c.T6;
                            c.V0 = c.V0 | c.V1;
                            mem.WriteU32(c.T0 + 0U, c.V0);
                        }
                        c.A0 = c.A0 + 32U;
                        c.T0 = c.T0 + 32U;
                        c.V0 = c.A1;
                        if (c.V0 == 0U) break;
                        c.A1 = c.A1 - 1U;
                    }
                    c.A1 = c.A1 - 1U;
                }
                c.V0 = c.T1;
                if (c.V0 == 0U) break;
                c.T1 = c.T1 - 1U;
            }
            c.T1 = c.T1 - 1U;
            // The block base goes back in V0, and the registers and frame are restored exactly as
            // in func_80010080_tl.
            c.V0 = c.S0;
            c.RA = mem.ReadU32(c.SP + 52U);
            c.FP = mem.ReadU32(c.SP + 48U);
            c.S7 = mem.ReadU32(c.SP + 44U);
            c.S6 = mem.ReadU32(c.SP + 40U);
            c.S5 = mem.ReadU32(c.SP + 36U);
            c.S4 = mem.ReadU32(c.SP + 32U);
            c.S3 = mem.ReadU32(c.SP + 28U);
            c.S2 = mem.ReadU32(c.SP + 24U);
            c.S1 = mem.ReadU32(c.SP + 20U);
            c.S0 = mem.ReadU32(c.SP + 16U);
            c.SP = c.SP + 56U;
        }
    }
}
