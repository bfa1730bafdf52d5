using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
    /// <summary>
    /// Walks one edge from (S0, A1) to (A2, A3) row by row and widens two signed-halfword tables
    /// indexed by row. The table at 0x8008EBB8 keeps the smallest x seen for a row and the one at
    /// 0x8008ECBC the largest. Entries are only ever lowered or raised, so the tables must be reset
    /// before a polygon's edges are walked.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800520DC(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;

        // S0 to S5 are saved in a 0x18-byte frame. RA is not saved because no call is made.
        c.SP -= 0x18;
        ps.WriteU32(c.SP +  0, c.S0);           // sw     s0, $0000(sp)
        c.S0 = c.A0;                            // or     s0, a0, zero
        ps.WriteU32(c.SP +  8, c.S2);           // sw     s2, $0008(sp)
        c.S2 = c.A2;                            // or     s2, a2, zero
        c.T3 = c.A1;                            // or     t3, a1, zero
        c.A0 = ps.ReadU32(c.GP + 0x05AC);           // lw     a0, $05ac(gp)
        c.V0 = (uint)((int)c.T3 < (int)c.A3 ? 1 : 0); // slt    v0, t3, a3
        ps.WriteU32(c.SP + 20, c.S5);           // sw     s5, $0014(sp)
        ps.WriteU32(c.SP + 16, c.S4);           // sw     s4, $0010(sp)
        ps.WriteU32(c.SP + 12, c.S3);           // sw     s3, $000c(sp)
        ps.WriteU32(c.SP +  4, c.S1);           // sw     s1, $0004(sp)
        // Arithmetic shifts by the count at GP+0x05AC turn coordinates into row and column
        // indices. Negative values round down, so -1 maps to row -1, not 0.
        c.T5 = (uint)((int)c.S0 >> ((int)(c.A0) & 31)); // srav   t5, s0, a0
        c.T4 = c.T5;                            // or     t4, t5, zero
        c.T1 = (uint)((int)c.A1 >> ((int)(c.A0) & 31)); // srav   t1, a1, a0
        if (c.V0 == 0)                       // beq    v0, zero, $800524c0
        {
            c.A2 = (uint)((int)c.A3 >> ((int)(c.A0) & 31)); // srav   a2, a3, a0
        }
        else
        {
            c.A2 = (uint)((int)c.A3 >> ((int)(c.A0) & 31)); // srav   a2, a3, a0
            // T3 is the sample y tested for the current row. Walking down, it starts one step
            // (GP+0x05BC) past the first row's start; walking up, it starts at that row's start.
            c.V1 = ps.ReadU32(c.GP + 0x05BC);           // lw     v1, $05bc(gp)
            c.V0 = c.T1 << ((int)(c.A0) & 31);  // sllv   v0, t1, a0
            c.T3 = c.V0 + c.V1;                 // addu   t3, v0, v1
            goto L_800524D0;                    // j      $800524d0
        }
        c.V0 = (uint)((int)c.A3 < (int)c.T3 ? 1 : 0); // slt    v0, a3, t3
        if (c.V0 != 0)                       // bne    v0, zero, $800524c8
        {
            c.T3 = c.T1 << ((int)(c.A0) & 31);  // sllv   t3, t1, a0
        }
    // If both ends fall on the same row, only the final-row write runs, and that row then spans
    // from start x to end x.
    L_800524D0:
        if (c.T1 != c.A2)                   // beq    t1, a2, $800525f8
        {
            // T6 set means rows increase and T9 set means rows decrease. Inside the loop exactly
            // one is set, because differing rows imply A1 != A3.
            c.T6 = (uint)((int)c.A1 < (int)c.A3 ? 1 : 0); // slt    t6, a1, a3
            c.T9 = (uint)((int)c.A3 < (int)c.A1 ? 1 : 0); // slt    t9, a3, a1
            c.A0 = c.A3 - c.A1;                 // subu   a0, a3, a1
            c.V1 = (uint)((int)c.A0 >> 31);     // sra    v1, a0, 31
            c.V0 = c.A0 ^ c.V1;                 // xor    v0, a0, v1
            c.V0 = c.V0 - c.V1;                 // subu   v0, v0, v1
            // S4 marks edges less than 16 units tall. For dy from 1 to 15 the divisor dy >> 4 is
            // 0, and the divide below would then be skipped and leave a stale LO, so such edges
            // never reach it.
            c.S4 = (uint)((int)(c.V0) < 16 ? 1 : 0); // slti   s4, v0, $0010
            c.V0 = c.S2 - c.S0;                 // subu   v0, s2, s0
            // S3 is dx/4 and A0 becomes dy/16. With (t - y0)/4 below they give x = x0 + (t -
            // y0)·dx/dy, and the pre-scaling keeps the product small, since only its low 32 bits
            // (LO) are used. Example: x0=100, x1=300, y0=0, y1=160, t=80 gives 20·50 = 1000,
            // 1000/10 = 100, so x = 200.
            c.S3 = (uint)((int)(c.V0) >> 2);    // sra    s3, v0, 2
            c.A0 = (uint)((int)(c.A0) >> 4);    // sra    a0, a0, 4
            c.V0 = 0x80090000;                  // lui    v0, $8009
            c.S1 = c.V0 - 0x1344;               // addiu  s1, v0, $ecbc
            c.V0 = 0x80090000;                  // lui    v0, $8009
            c.V0 = c.V0 - 0x1448;               // addiu  v0, v0, $ebb8
            c.V1 = c.T1 << 1;                   // sll    v1, t1, 1
            c.T2 = c.V1 + c.V0;                 // addu   t2, v1, v0
            // T8 is the row count, and only rows 0 to T8-1 are ever written.
            c.T8 = ps.ReadU32(c.GP + 0x05C8);           // lw     t8, $05c8(gp)
            c.T7 = ps.ReadU32(c.GP + 0x05AC);           // lw     t7, $05ac(gp)
            do
            {
                Interrupts.Poll(c, m);
                // Rows outside 0..T8-1 are never written. Rows on the approach side (below 0
                // walking down, at or past T8 walking up) are stepped over. Once the walk leaves
                // the range on the far side the function returns at once and skips the final-row
                // write.
                if ((int)c.T1 < 0)                 // bltz   t1, $800523bc
                {
                    c.V0 = (uint)((int)c.T1 < (int)c.T8 ? 1 : 0); // slt    v0, t1, t8
                }
                else
                {
                    c.V0 = (uint)((int)c.T1 < (int)c.T8 ? 1 : 0); // slt    v0, t1, t8
                    if (c.V0 != 0)                   // beq    v0, zero, $800523bc
                    {
                        // The sample y may not pass the endpoint. Walking down, the walk stops
                        // once T3 reaches A3; walking up, once T3 falls to A3. After the break,
                        // the final-row write still puts the exact end x on the row reached.
                        if (c.T6 != 0)               // beq    t6, zero
                        {
                            c.V0 = (uint)((int)c.T3 < (int)c.A3 ? 1 : 0); // slt    v0, t3, a3
                        }
                        else
                        {
                            c.V0 = (uint)((int)c.T3 < (int)c.A3 ? 1 : 0); // slt    v0, t3, a3
                            if (c.T9 == 0)           // beq    t9, zero
                            {
                                c.V0 = (uint)((int)c.A3 < (int)c.T3 ? 1 : 0); // slt    v0, a3, t3
                                goto L_80052328;
                            }
                            c.V0 = (uint)((int)c.A3 < (int)c.T3 ? 1 : 0); // slt    v0, a3, t3
                        }
                        if (c.V0 == 0)               // beq    v0, zero
                        {
                            break;
                        }
                    L_80052328:
                        if (c.S4 != 0)                      // bne    s4, zero, $80052374
                        {
                            c.V0 = c.A1 + c.A3;                 // addu   v0, a1, a3
                        }
                        else
                        {
                            c.V0 = c.A1 + c.A3;                 // addu   v0, a1, a3
                            c.V0 = c.T3 - c.A1;                 // subu   v0, t3, a1
                            c.V0 = (uint)((int)(c.V0) >> 2);    // sra    v0, v0, 2
                            ulong hilo = (ulong)(int)((int)c.V0) * (ulong)(int)((int)c.S3); c.LO = (uint)hilo; c.HI = (uint)(hilo >> 32); // mult   v0, s3
                            c.V0 = c.LO;                        // mflo   v0
                            if (c.A0 != 0) { if (c.V0 == 0x80000000u && c.A0 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0; } else { c.LO = (uint)((int)c.V0 / (int)c.A0); c.HI = (uint)((int)c.V0 % (int)c.A0); } } // div    v0, a0
                            c.V0 = c.LO;                        // mflo   v0
                            c.V1 = c.V0 + c.S0;                 // addu   v1, v0, s0
                            goto L_80052374;                    // j      $80052374
                        }
                        c.V1 = (uint)((int)c.V0 >> 1);  // sra    v1, v0, 1
                    L_80052374:
                        c.V0 = (uint)((int)c.S2 < (int)c.S0 ? 1 : 0); // slt    v0, s2, s0
                        // If S2 >= S0 the edge runs left to right, so the previous sample x (T4)
                        // widens the row's minimum and the new one (T5) its maximum; otherwise the
                        // roles swap. Covering previous to current sample leaves no gap on rows
                        // where a shallow edge crosses many columns.
                        if (c.V0 == 0)                       // beq    v0, zero, $800523a8
                        {
                            c.T5 = (uint)((int)c.V1 >> ((int)(c.T7) & 31)); // srav   t5, v1, t7
                            c.V1 = (uint)(short)ps.ReadU16(c.T2);          // lh     v1, $0000(t2)
                            c.V0 = (uint)((int)c.T4 < (int)c.V1 ? 1 : 0); // slt    v0, t4, v1
                            if (c.V0 == 0)                   // beq    v0, zero, $80052390
                            {
                                c.T0 = c.T1 << 1;               // sll    t0, t1, 1
                            }
                            else
                            {
                                c.T0 = c.T1 << 1;               // sll    t0, t1, 1
                                c.V1 = c.T4;                    // or     v1, t4, zero
                            }
                            c.T0 = c.T0 + c.S1;                 // addu   t0, t0, s1
                            ps.WriteU16(c.T2, (ushort)c.V1);      // sh     v1, $0000(t2)
                            c.V1 = (uint)(short)ps.ReadU16(c.T0);          // lh     v1, $0000(t0)
                            c.V0 = (uint)((int)c.V1 < (int)c.T5 ? 1 : 0); // slt    v0, v1, t5
                            if (c.V0 != 0)                   // bne    v0, zero, $800523a0
                            {
                                c.V1 = c.T5;                    // or     v1, t5, zero
                            }
                            ps.WriteU16(c.T0, (ushort)c.V1);      // sh     v1, $0000(t0)
                            // The current x becomes the previous x for the next row.
                            c.T4 = c.T5;                        // or     t4, t5, zero
                            goto L_800523B8;                    // j      $800523b8
                        }
                        c.T4 = (uint)((int)c.V1 >> ((int)(c.T7) & 31)); // srav   t4, v1, t7
                        c.V1 = (uint)(short)ps.ReadU16(c.T2);          // lh     v1, $0000(t2)
                        c.V0 = (uint)((int)c.T4 < (int)c.V1 ? 1 : 0); // slt    v0, t4, v1
                        if (c.V0 == 0)                       // beq    v0, zero, $800523c4
                        {
                            c.T0 = c.T1 << 1;                   // sll    t0, t1, 1
                        }
                        else
                        {
                            c.T0 = c.T1 << 1;                   // sll    t0, t1, 1
                            c.V1 = c.T4;                        // or     v1, t4, zero
                        }
                        c.T0 = c.T0 + c.S1;                     // addu   t0, t0, s1
                        ps.WriteU16(c.T2, (ushort)c.V1);          // sh     v1, $0000(t2)
                        c.V1 = (uint)(short)ps.ReadU16(c.T0);          // lh     v1, $0000(t0)
                        c.V0 = (uint)((int)c.V1 < (int)c.T5 ? 1 : 0); // slt    v0, v1, t5
                        if (c.V0 != 0)                       // bne    v0, zero, $800523b4
                        {
                            c.V1 = c.T5;                        // or     v1, t5, zero
                        }
                        ps.WriteU16(c.T0, (ushort)c.V1);          // sh     v1, $0000(t0)
                        c.T5 = c.T4;                        // or     t5, t4, zero
                        goto L_800523B8;                    // j      $800523b8
                    }
                    if ((int)c.T1 >= 0)                 // bgez   t1, $800523d0
                    {
                        c.V0 = (uint)((int)c.T1 < (int)c.T8 ? 1 : 0); // slt    v0, t1, t8
                        goto L_800523D0;                    // j      $800523d0
                    }
                    c.V0 = (uint)((int)c.T1 < (int)c.T8 ? 1 : 0); // slt    v0, t1, t8
                }
                if (c.T6 == 0)                       // beq    t6, zero, $800523e0
                {
                    c.V0 = (uint)((int)c.T1 < (int)c.T8 ? 1 : 0); // slt    v0, t1, t8
                    goto L_80052438;
                }
                c.V0 = (uint)((int)c.T1 < (int)c.T8 ? 1 : 0); // slt    v0, t1, t8
            L_800523D0:
                if (c.V0 == 0 && c.T9 == 0)          // beq    t9, zero, $800523e8
                {
                    goto L_80052438;
                }
            L_800523B8:
                if (c.T6 != 0)                       // bne    t6, zero, $800523e0
                {
                    // Stepping keeps T2 at table + 2·T1 and T3 at the sample y for row T1.
                    c.T2 = c.T2 + 2;                    // addiu  t2, t2, $0002
                    c.V0 = ps.ReadU32(c.GP + 0x05BC);          // lw     v0, $05bc(gp)
                    c.T1 = c.T1 + 1;                    // addiu  t1, t1, $0001
                    c.T3 = c.T3 + c.V0;                 // addu   t3, t3, v0
                }
                else
                {
                    c.T2 = c.T2 - 2;                    // addiu  t2, t2, $fffe
                    c.V0 = ps.ReadU32(c.GP + 0x05BC);          // lw     v0, $05bc(gp)
                    c.T1 = c.T1 - 1;                    // addiu  t1, t1, $ffff
                    c.T3 = c.T3 - c.V0;                 // subu   t3, t3, v0
                }
            } while (c.T1 != c.A2);                 // bne    t1, a2, $80052294
        }
        // On the final row the exact end x (S2 >> shift) is used in place of an interpolated one,
        // paired with the last sample x, with the same left and right roles as in the loop.
        if ((int)c.T1 >= 0)                 // bltz   t1, $80052438
        {
            c.V0 = ps.ReadU32(c.GP + 0x05C8);          // lw     v0, $05c8(gp)
            c.V0 = (uint)((int)c.T1 < (int)c.V0 ? 1 : 0); // slt    v0, t1, v0
            if (c.V0 == 0)                       // beq    v0, zero, $80052438
            {
                c.V0 = (uint)((int)c.S2 < (int)c.S0 ? 1 : 0); // slt    v0, s2, s0
            }
            else
            {
                c.V0 = (uint)((int)c.S2 < (int)c.S0 ? 1 : 0); // slt    v0, s2, s0
                if (c.V0 != 0)                       // bne    v0, zero, $80052414
                {
                    c.V0 = 0x80090000;                  // lui    v0, $8009
                }
                else
                {
                    c.V0 = 0x80090000;                  // lui    v0, $8009
                    c.V0 = c.V0 - 0x1448;               // addiu  v0, v0, $ebb8
                    c.V1 = c.T1 << 1;                   // sll    v1, t1, 1
                    c.A1 = c.V1 + c.V0;                 // addu   a1, v1, v0
                    c.V0 = ps.ReadU32(c.GP + 0x05AC);          // lw     v0, $05ac(gp)
                    c.A0 = (uint)(short)ps.ReadU16(c.A1);          // lh     a0, $0000(a1)
                    c.T5 = (uint)((int)c.S2 >> ((int)(c.V0) & 31)); // srav   t5, s2, v0
                    goto L_80052408;                    // j      $80052408
                }
                c.V0 = c.V0 - 0x1448;               // addiu  v0, v0, $ebb8
                c.V1 = c.T1 << 1;                   // sll    v1, t1, 1
                c.A1 = c.V1 + c.V0;                 // addu   a1, v1, v0
                c.V0 = ps.ReadU32(c.GP + 0x05AC);          // lw     v0, $05ac(gp)
                c.A0 = (uint)(short)ps.ReadU16(c.A1);          // lh     a0, $0000(a1)
                c.T4 = (uint)((int)c.S2 >> ((int)(c.V0) & 31)); // srav   t4, s2, v0
            L_80052408:
                c.V0 = (uint)((int)c.T4 < (int)c.A0 ? 1 : 0); // slt    v0, t4, a0
                if (c.V0 == 0)                       // beq    v0, zero, $80052424
                {
                    c.V0 = 0x80090000;                  // lui    v0, $8009
                }
                else
                {
                    c.V0 = 0x80090000;                  // lui    v0, $8009
                    c.A0 = c.T4;                        // or     a0, t4, zero
                }
                c.V0 = c.V0 - 0x1344;                   // addiu  v0, v0, $ecbc
                // V1 still holds 2·T1 from above, so this indexes the max table for the same row.
                c.V1 = c.V1 + c.V0;                     // addu   v1, v1, v0
                ps.WriteU16(c.A1, (ushort)c.A0);          // sh     a0, $0000(a1)
                c.A0 = (uint)(short)ps.ReadU16(c.V1);          // lh     a0, $0000(v1)
                c.V0 = (uint)((int)c.A0 < (int)c.T5 ? 1 : 0); // slt    v0, a0, t5
                if (c.V0 != 0)                           // bne    v0, zero, $80052434
                {
                    c.A0 = c.T5;                            // or     a0, t5, zero
                }
                ps.WriteU16(c.V1, (ushort)c.A0);          // sh     a0, $0000(v1)
            }
        }
    L_80052438:
        c.S5 = ps.ReadU32(c.SP + 20);                            // lw     s5, $0014(sp)
        c.S4 = ps.ReadU32(c.SP + 16);           // lw     s4, $0010(sp)
        c.S3 = ps.ReadU32(c.SP + 12);           // lw     s3, $000c(sp)
        c.S2 = ps.ReadU32(c.SP +  8);           // lw     s2, $0008(sp)
        c.S1 = ps.ReadU32(c.SP +  4);           // lw     s1, $0004(sp)
        c.S0 = ps.ReadU32(c.SP +  0);           // lw     s0, $0000(sp)
        c.SP += 0x18;                           // addiu  sp, sp, $18
        return;                                 // jr     ra
    }
    /// <summary>
    /// Calls func_800523F8 with A1=1, A2=1 and the caller's A0. RA is saved because the call
    /// overwrites it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005238C(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;

        c.SP -= 0x18;                           // addiu  sp, sp, $ffe8
        c.A1 = 0x00000001;                      // addiu  a1, zero, $0001
        ps.WriteU32(c.SP + 16, c.RA);           // sw     ra, $0010(sp)
        c.A2 = c.A1;                            // or     a2, a1, zero
        c.RA = 0x800523A0;
        func_800523F8(c, m);
        c.RA = ps.ReadU32(c.SP + 16);           // lw     ra, $0010(sp)
        c.SP += 0x18;                           // addiu  sp, sp, $0018
        return;                                 // jr     ra
    }
    /// <summary>
    /// Same as above with A1=2, A2=1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800523B0(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;

        c.SP -= 0x18;                           // addiu  sp, sp, $ffe8
        c.A1 = 0x00000002;                      // addiu  a1, zero, $0002
        ps.WriteU32(c.SP + 16, c.RA);           // sw     ra, $0010(sp)
        c.A2 = 0x00000001;                      // addiu  a2, zero, $0001
        c.RA = 0x800523C4;
        func_800523F8(c, m);
        c.RA = ps.ReadU32(c.SP + 16);           // lw     ra, $0010(sp)
        c.SP += 0x18;                           // addiu  sp, sp, $0018
        return;                                 // jr     ra
    }
    /// <summary>
    /// Pops 0x18 bytes and returns. RA is not reloaded here, so it must already hold the return
    /// address on entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800523C8(CpuContext c, IMemory m)
    {
        c.SP += 0x18;                           // addiu  sp, sp, $0018
        return;                                 // jr     ra
    }
    /// <summary>
    /// Same as above with A1=0, A2=0, so no halfword is written at packet+22.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800523D4(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;

        c.SP -= 0x18;                           // addiu  sp, sp, $ffe8
        c.A1 = 0x00000000;                      // or     a1, zero, zero
        ps.WriteU32(c.SP + 16, c.RA);           // sw     ra, $0010(sp)
        c.A2 = c.A1;                            // or     a2, a1, zero
        c.RA = 0x800523E8;
        func_800523F8(c, m);
        c.RA = ps.ReadU32(c.SP + 16);           // lw     ra, $0010(sp)
        c.SP += 0x18;                           // addiu  sp, sp, $0018
        return;                                 // jr     ra
    }
    /// <summary>
    /// Fills 40-byte packets in the buffer at A0+12 for the group reached through A0+8 and +44. The
    /// number of packets is twice the halfword at group+24, and their fields come from the entry
    /// that group+48 selects in the word table at GP+0x07C0. Nothing is written when the halfword
    /// at group+54 is 0 or the count is 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800523F8(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;

        c.V0 = ps.ReadU32(c.A0 + 8);            // lw     v0, $0008(a0)
        c.T1 = 0x00000000;                      // or     t1, zero, zero
        c.T0 = ps.ReadU32(c.V0 + 44);           // lw     t0, $002c(v0)
        c.V1 = ps.ReadU32(c.GP + 0x07C0);           // lw     v1, $07c0(gp)
        c.V0 = ps.ReadU16(c.T0 + 24);           // lhu    v0, $0018(t0)
        c.T2 = ps.ReadU32(c.A0 + 12);           // lw     t2, $000c(a0)
        c.A3 = c.V0 << 1;                       // sll    a3, v0, 1
        c.V0 = ps.ReadU32(c.T0 + 48);           // lw     v0, $0030(t0)
        c.V0 = c.V0 << 2;                       // sll    v0, v0, 2
        c.V0 = c.V0 + c.V1;                     // addu   v0, v0, v1
        c.V1 = 0x00000001;                      // addiu  v1, zero, $0001
        c.A0 = ps.ReadU32(c.V0);                // lw     a0, $0000(v0)
        // T1 is built only when A2 is 1: the halfword at source+10 with bits 5, 6 and 9 to 15
        // cleared, then A1 << 5 placed in bits 5 and 6. A1 above 3 would spill into bit 7.
        // Example: 0x01FF with A1=2 gives 0x019F | 0x40 = 0x01DF.
        if (c.A2 != c.V1)                       // bne    a2, v1, $80052460
        {
            c.T3 = c.A3;                        // or     t3, a3, zero
        }
        else
        {
            c.T3 = c.A3;                        // or     t3, a3, zero
            c.V0 = ps.ReadU16(c.A0 + 10);           // lhu    v0, $000a(a0)
            c.V1 = c.A1 << 5;                   // sll    v1, a1, 5
            c.V0 = c.V0 & 0x0000019F;           // andi   v0, v0, $019f
            c.T1 = c.V0 | c.V1;                 // or     t1, v0, v1
        }
        c.V0 = ps.ReadU16(c.T0 + 54);           // lhu    v0, $0036(t0)
        if (c.V0 != 0)                           // bne    v0, zero, $800524b8
        {
            if (c.T3 == 0)                       // beq    t3, zero, $800524c8
            {
                c.A3 = c.A3 - 1;                    // addiu  a3, a3, $ffff
                return;                             // jr     ra
            }
            c.A3 = c.A3 - 1;                    // addiu  a3, a3, $ffff
            // Every packet gets 9 at +3 and a code byte at +7. The code is 0x2C when A2 is 0 and
            // 0x2E otherwise; the two differ only in bit 1.
            c.T5 = 0x00000009;                  // addiu  t5, zero, $0009
            c.T4 = 0x0000002C;                  // addiu  t4, zero, $002c
            c.T3 = 0x0000002E;                  // addiu  t3, zero, $002e
            c.T0 = 0x0000002C;                  // addiu  t0, zero, $002c
            c.A1 = 0x00000001;                  // addiu  a1, zero, $0001
            // V1 points 22 bytes into the current packet, so the offsets below address packet +3,
            // +7, +12, +20, +22, +28 and +36.
            c.V1 = c.T2 + 22;                   // addiu  v1, t2, $0016
            // Runs A3+1 times, that is, 2·count packets, with A3 counting down to 0.
            while (true)
            {
                Interrupts.Poll(c, m);
                ps.WriteU8(c.V1 - 19, (byte)c.T5);            // sb     t5, $ffed(v1)
                if (c.A2 == 0)                       // beq    a2, zero, $800524b0
                {
                    ps.WriteU8(c.V1 - 15, (byte)c.T4);            // sb     t4, $fff1(v1)
                }
                else
                {
                    ps.WriteU8(c.V1 - 15, (byte)c.T4);            // sb     t4, $fff1(v1)
                    ps.WriteU8(c.V1 - 15, (byte)c.T3);            // sb     t3, $fff1(v1)
                    goto L_800524B8;                    // j      $800524b8
                }
                ps.WriteU8(c.V1 - 15, (byte)c.T0);            // sb     t0, $fff1(v1)
            L_800524B8:
                c.V0 = ps.ReadU32(c.A0 + 4);            // lw     v0, $0004(a0)
                ps.WriteU32(c.V1 - 10, c.V0);           // sw     v0, $fff6(v1)
                c.V0 = ps.ReadU32(c.A0 + 8);            // lw     v0, $0008(a0)
                ps.WriteU32(c.V1 - 2, c.V0);            // sw     v0, $fffe(v1)
                c.V0 = ps.ReadU16(c.A0 + 12);           // lhu    v0, $000c(a0)
                ps.WriteU16(c.V1 + 6, (ushort)c.V0);          // sh     v0, $0006(v1)
                c.V0 = ps.ReadU16(c.A0 + 14);           // lhu    v0, $000e(a0)
                if (c.A2 != c.A1)                   // bne    a2, a1, $800524ec
                {
                    ps.WriteU16(c.V1 + 14, (ushort)c.V0);         // sh     v0, $000e(v1)
                }
                else
                {
                    ps.WriteU16(c.V1 + 14, (ushort)c.V0);         // sh     v0, $000e(v1)
                    // This halfword at packet+22 must come after the word written to packet+20,
                    // because that word covers bytes 20 to 23 and would overwrite it.
                    ps.WriteU16(c.V1, (ushort)c.T1);              // sh     t1, $0000(v1)
                }
                c.V1 = c.V1 + 40;                   // addiu  v1, v1, $0028
                c.V0 = c.A3;                        // or     v0, a3, zero
                if (c.V0 == 0)                   // beq    v0, zero, $80052540
                {
                    break;
                }
                c.A3 = c.A3 - 1;                    // addiu  a3, a3, $ffff
            }
            c.A3 = c.A3 - 1;                        // addiu  a3, a3, $ffff
        }
        return;                                 // jr     ra
    }
    /// <summary>
    /// Zeroes the countdown word at +32 of each 40-byte record of the group at A0+44 (count at
    /// group+24, array at group+32). func_8005250C moves only records whose countdown is nonzero,
    /// so afterwards none moves. A count of 0 writes nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800524D8(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;

        c.V0 = ps.ReadU32(c.A0 + 44);           // lw     v0, $002c(a0)
        c.V1 = ps.ReadU16(c.V0 + 24);           // lhu    v1, $0018(v0)
        c.A0 = ps.ReadU32(c.V0 + 32);           // lw     a0, $0020(v0)
        c.V0 = c.V1;                            // or     v0, v1, zero
        while (c.V0 != 0)                       // bne    v0, zero, $800524e8
        {
            c.V1 = c.V1 - 1;                    // addiu  v1, v1, $ffff
            Interrupts.Poll(c, m);
            ps.WriteU32(c.A0 + 32, 0);          // sw     zero, $0020(a0)
            c.A0 = c.A0 + 40;                   // addiu  a0, a0, $0028
            c.V0 = c.V1;                        // or     v0, v1, zero
        }
        c.V1 = c.V1 - 1;                        // addiu  v1, v1, $ffff
        return;                                 // jr     ra
    }
    /// <summary>
    /// Advances the moving items of the group at A0+44 by one frame. Group halfword +2 holds flags:
    /// bit 2 ends set when no item moved, and bit 1 is set when the timer at +26 reaches 0. Items
    /// move only while bit 6 (0x40) at A0+10 and flag bit 0 are clear. Otherwise bit 2 is set and
    /// the routine returns without touching items or the timer.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005250C(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;

        c.A3 = ps.ReadU32(c.A0 + 44);           // lw     a3, $002c(a0)
        c.T1 = ps.ReadU32(c.A3 + 32);           // lw     t1, $0020(a3)
        c.V0 = (uint)(short)ps.ReadU16(c.A3 + 26);          // lh     v0, $001a(a3)
        c.T0 = ps.ReadU16(c.A3 + 24);           // lhu    t0, $0018(a3)
        // This reads the flags as the previous frame left them. If the timer is already 0 and bit
        // 2 is set (nothing moved), bit 8 (0x100) is set at A0+10. The test must stay ahead of the
        // bit 2 rewrite below.
        if (c.V0 == 0)                           // beq    v0, zero, $800525a0
        {
            c.V0 = ps.ReadU16(c.A3 + 2);            // lhu    v0, $0002(a3)
            c.V0 = c.V0 & 0x00000004;           // andi   v0, v0, $0004
            if (c.V0 != 0)                       // bne    v0, zero, $8005259c
            {
                c.V0 = ps.ReadU16(c.A0 + 10);       // lhu    v0, $000a(a0)
                c.V0 = c.V0 | 0x00000100;       // ori    v0, v0, $0100
                ps.WriteU16(c.A0 + 10, (ushort)c.V0);     // sh     v0, $000a(a0)
            }
        }
        c.V0 = ps.ReadU16(c.A0 + 10);           // lhu    v0, $000a(a0)
        c.V0 = c.V0 & 0x00000040;               // andi   v0, v0, $0040
        if (c.V0 == 0)                           // beq    v0, zero, $800525c4
        {
            c.V1 = ps.ReadU16(c.A3 + 2);            // lhu    v1, $0002(a3)
            c.V0 = c.V1 & 0x00000001;           // andi   v0, v1, $0001
            if (c.V0 == 0)                       // beq    v0, zero, $800525b4
            {
                c.V0 = c.V1 | 0x00000004;       // ori    v0, v1, $0004
                goto L_800525C0;                // j      $800525c0
            }
            c.V0 = c.V1 | 0x00000004;           // ori    v0, v1, $0004
        }
        c.V0 = ps.ReadU16(c.A3 + 2);        // lhu    v0, $0002(a3)
        c.V0 = c.V0 | 0x00000004;           // ori    v0, v0, $0004
        ps.WriteU16(c.A3 + 2, (ushort)c.V0);      // sh     v0, $0002(a3)
        return;                             // jr     ra
    // Bit 2 is set first, and any item whose countdown is still running clears it below.
    L_800525C0:
        ps.WriteU16(c.A3 + 2, (ushort)c.V0);          // sh     v0, $0002(a3)
        c.V0 = c.T0;                            // or     v0, t0, zero
        if (c.V0 == 0)                           // beq    v0, zero, $80052628
        {
            c.T0 = c.T0 - 1;                    // addiu  t0, t0, $ffff
        }
        else
        {
            c.T0 = c.T0 - 1;                        // addiu  t0, t0, $ffff
            c.A2 = c.T1 + 8;                        // addiu  a2, t1, $0008
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = ps.ReadU32(c.A2 + 24);           // lw     v0, $0018(a2)
                // Items whose countdown at record +32 is 0 stay where they are; a running item
                // counts down by one and moves.
                if (c.V0 == 0)                           // beq    v0, zero, $80052620
                {
                    c.V0 = c.V0 - 1;                    // addiu  v0, v0, $ffff
                }
                else
                {
                    c.V0 = c.V0 - 1;                    // addiu  v0, v0, $ffff
                    ps.WriteU32(c.A2 + 24, c.V0);         // sw     v0, $0018(a2)
                    c.V0 = ps.ReadU16(c.A3 + 2);          // lhu    v0, $0002(a3)
                    c.V0 = c.V0 & 0x0000FFFB;         // andi   v0, v0, $fffb
                    ps.WriteU16(c.A3 + 2, (ushort)c.V0);        // sh     v0, $0002(a3)
                    // Position words +0, +4 and +8 gain the velocities at +16, +20 and +24. The
                    // velocity at +20 gains the group value at +20 only after it has been added to
                    // +4. Example: +4 = 100, +20 = 5, group value 2 gives +4 = 105 and +20 = 7.
                    c.V0 = ps.ReadU32(c.T1);            // lw     v0, $0000(t1)
                    c.V1 = ps.ReadU32(c.A2 + 8);        // lw     v1, $0008(a2)
                    c.V0 = c.V0 + c.V1;                 // addu   v0, v0, v1
                    ps.WriteU32(c.T1, c.V0);              // sw     v0, $0000(t1)
                    c.V0 = ps.ReadU32(c.A2 - 4);        // lw     v0, $fffc(a2)
                    c.V1 = ps.ReadU32(c.A2 + 12);       // lw     v1, $000c(a2)
                    c.V0 = c.V0 + c.V1;                 // addu   v0, v0, v1
                    c.A0 = c.V1;                        // or     a0, v1, zero
                    ps.WriteU32(c.A2 - 4, c.V0);          // sw     v0, $fffc(a2)
                    c.V0 = ps.ReadU32(c.A2);            // lw     v0, $0000(a2)
                    c.V1 = ps.ReadU32(c.A2 + 16);       // lw     v1, $0010(a2)
                    c.A1 = ps.ReadU32(c.A3 + 20);       // lw     a1, $0014(a3)
                    c.V0 = c.V0 + c.V1;                 // addu   v0, v0, v1
                    c.A0 = c.A0 + c.A1;                 // addu   a0, a0, a1
                    ps.WriteU32(c.A2, c.V0);              // sw     v0, $0000(a2)
                    ps.WriteU32(c.A2 + 12, c.A0);         // sw     a0, $000c(a2)
                }
                c.A2 = c.A2 + 40;                       // addiu  a2, a2, $0028
                c.T1 = c.T1 + 40;                       // addiu  t1, t1, $0028
                c.V0 = c.T0;                            // or     v0, t0, zero
                if (c.V0 == 0)                           // beq    v0, zero, $8005267c
                {
                    break;
                }
                c.T0 = c.T0 - 1;                        // addiu  t0, t0, $ffff
            }
            c.T0 = c.T0 - 1;                        // addiu  t0, t0, $ffff
        }
        c.V0 = (uint)(short)ps.ReadU16(c.A3 + 26);          // lh     v0, $001a(a3)
        c.V1 = ps.ReadU16(c.A3 + 26);           // lhu    v1, $001a(a3)
        // The timer is signed, and 0 or negative values are left alone. A positive timer counts
        // down, and the step that brings it to 0 sets flag bit 1; later calls leave it at 0.
        if ((int)c.V0 <= 0)                       // blez   v0, $800526b4
        {
            c.V0 = c.V1 - 1;                    // addiu  v0, v1, $ffff
            return;                             // jr     ra
        }
        c.V0 = c.V1 - 1;                        // addiu  v0, v1, $ffff
        ps.WriteU16(c.A3 + 26, (ushort)c.V0);         // sh     v0, $001a(a3)
        // Shifting left by 16 tests only the stored 16-bit value.
        c.V0 = c.V0 << 16;                      // sll    v0, v0, 16
        if (c.V0 == 0)                           // beq    v0, zero, $800526a0
        {
            c.V0 = ps.ReadU16(c.A3 + 2);        // lhu    v0, $0002(a3)
            c.V0 = c.V0 | 0x00000002;           // ori    v0, v0, $0002
            ps.WriteU16(c.A3 + 2, (ushort)c.V0);      // sh     v0, $0002(a3)
        }
        return;                                 // jr     ra
    }
    }
}
