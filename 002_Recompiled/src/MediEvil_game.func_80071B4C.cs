/*
 * Moves two position records, loads a view transform into the GTE, animates an array of 16-byte
 * vertex records, and turns a stream of triangles and quads into polygon packets linked into two
 * list slots. It first copies three shorts from the pointer at S2+160 into S5 as 16.16 values and
 * advances that pointer by S6 eight-byte entries. When S6 is nonzero it continues in func_80071808
 * and nothing else here runs. Otherwise each 44-byte record at 0x800F0000+4232 steps toward its
 * base point by a mode-dependent speed, and helper calls build the block at SP+72 that becomes GTE
 * control registers 0-7. A vertex pass then refreshes each record from a source array and a
 * 64-entry table, and a polygon pass projects each face, drops it when wholly past one screen edge
 * or fully dark, and appends a packet at the cursor kept at 0x1F800000+16. The method expects a
 * 240-byte frame already at SP and, on this path, restores S0-S7, FP and RA from it before popping
 * it.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80071B4C(CpuContext c, IMemory m)
        {
            // The direct cast throws InvalidCastException if m is any other IMemory; every access
            // below uses p, while the helper calls still receive m.
            PSMemory p = (PSMemory)m;
            // The pointer at S2+160 is read again before each of the three loads. Each short is
            // sign-extended and shifted into the upper half, so a stored -3 becomes 0xFFFD0000,
            // which is -3.0 in 16.16 form, and lands at S5+16, +20 and +24.
            c.V0 = p.ReadU32((c.S2) + 160);
            c.V0 = (uint)((short)p.ReadU16((c.V0) + 2));
            c.V1 = p.ReadU32((c.S2) + 160);
            c.V0 = ((c.V0) << 16);
            p.WriteU32((c.S5) + 16, c.V0);
            c.V0 = (uint)((short)p.ReadU16((c.V1) + 4));
            c.V1 = p.ReadU32((c.S2) + 160);
            c.V0 = ((c.V0) << 16);
            p.WriteU32((c.S5) + 20, c.V0);
            c.V1 = (uint)((short)p.ReadU16((c.V1) + 6));
            // A halfword 1 is written to S5+32 between the second and third stores; this method
            // does not read it back.
            c.V0 = 1;
            p.WriteU16((c.S5) + 32, (ushort)c.V0);
            c.V1 = ((c.V1) << 16);
            p.WriteU32((c.S5) + 24, c.V1);
            // The pointer advances by S6 entries of 8 bytes, so S6 = 3 moves it 24 bytes. The new
            // value is written on both branches, so the advance also holds when control leaves for
            // func_80071808.
            c.V0 = p.ReadU32((c.S2) + 160);
            c.V1 = ((c.S6) << 3);
            c.V0 = ((c.V0) + (c.V1));
            // With S6 nonzero this method returns straight after func_80071808, skipping the
            // moving, projection and register restore below.
            if (c.S6 != 0)
            {
                p.WriteU32((c.S2) + 160, c.V0);
                func_80071808(c, m);
                return;
            }
            p.WriteU32((c.S2) + 160, c.V0);
            // S2 counts the two records (0 and 1), S3 walks the 44-byte records from
            // 0x800F0000+4232, and S0 sits 8 bytes into the current one. That makes S0-8, S0-4 and
            // S0 the current three components, S0+8..S0+16 the base components, S0+24 the mode
            // halfword, S0+26 a divisor halfword, S0+28 a limit halfword and S0+32 the stored
            // speed.
            c.S2 = 0;
            c.V0 = 0x800F0000;
            c.S3 = ((c.V0) + (4232));
            c.S0 = ((c.S3) + (8));
            // Record i takes its offsets from the 16-byte slot at SP+40+16*i. These five stores
            // clear the second and third offset of slot 0 and all three of slot 1. SP+56 and SP+60
            // are read again later when SP+92 and SP+96 are adjusted.
            p.WriteU32((c.SP) + 44, 0);
            p.WriteU32((c.SP) + 48, 0);
            p.WriteU32((c.SP) + 56, 0);
            p.WriteU32((c.SP) + 60, 0);
            p.WriteU32((c.SP) + 64, 0);
            long product;
            while (true)
            {
                Interrupts.Poll(c, m);
                // A mode of 0 leaves the record as it is. Modes 1, 2 and 3 pick the speed rules
                // below. Any other nonzero mode reaches the shared tail with speed 0, so it stores
                // 0 and does not move.
                c.V0 = p.ReadU16((c.S0) + 24);
                if (c.V0 == 0)
                {
                    c.V0 = ((c.S2) << 4);
                }
                else
                {
                    // Each delta is (base + offset - current) shifted arithmetically right 16 to
                    // its integer part. For example, base 0x50000, offset 0 and current 0x20000
                    // give 3. The three deltas are kept at SP+24, 28 and 32.
                    c.V0 = ((c.S2) << 4);
                    c.A1 = ((c.SP) + (40));
                    c.A1 = ((c.A1) + (c.V0));
                    c.V0 = p.ReadU32((c.S0) + 8);
                    c.V1 = p.ReadU32(c.A1);
                    c.A0 = p.ReadU32(c.S3);
                    c.V0 = ((c.V0) + (c.V1));
                    c.V0 = ((c.V0) - (c.A0));
                    c.V0 = (uint)(((int)(c.V0)) >> 16);
                    // Each delta is squared as a 64-bit product, but only the low word in LO is
                    // used. The three squares are summed into A0 for func_8009B1AC, so deltas 3, 4
                    // and 0 pass 25.
                    product = ((long)((int)(c.V0))) * ((long)((int)(c.V0)));
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    p.WriteU32((c.SP) + 24, c.V0);
                    c.V0 = p.ReadU32((c.S0) + 12);
                    c.V1 = p.ReadU32((c.A1) + 4);
                    c.A0 = p.ReadU32((c.S0) - 4);
                    c.V0 = ((c.V0) + (c.V1));
                    c.A3 = c.LO;
                    c.V0 = ((c.V0) - (c.A0));
                    c.V0 = (uint)(((int)(c.V0)) >> 16);
                    product = ((long)((int)(c.V0))) * ((long)((int)(c.V0)));
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    p.WriteU32((c.SP) + 28, c.V0);
                    c.V1 = p.ReadU32((c.A1) + 8);
                    c.V0 = p.ReadU32((c.S0) + 16);
                    c.A0 = p.ReadU32(c.S0);
                    c.V0 = ((c.V0) + (c.V1));
                    c.A2 = c.LO;
                    c.V0 = ((c.V0) - (c.A0));
                    c.V0 = (uint)(((int)(c.V0)) >> 16);
                    product = ((long)((int)(c.V0))) * ((long)((int)(c.V0)));
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    p.WriteU32((c.SP) + 32, c.V0);
                    c.A0 = ((c.A3) + (c.A2));
                    c.V1 = c.LO;
                    c.A0 = ((c.A0) + (c.V1));
                    c.RA = 0x80071E18;
                    // S1 keeps the result of func_8009B1AC and is compared against the mode
                    // thresholds below. func_800A4B9C then gets SP+24 as both of its arguments, so
                    // the delta vector at SP+24..32 can be rewritten in place before it is scaled.
                    func_8009B1AC(c, m);
                    c.A0 = ((c.SP) + (24));
                    c.A1 = c.A0;
                    c.S1 = c.V0;
                    c.RA = 0x80071E28;
                    func_800A4B9C(c, m);
                    // Dispatch on the mode: 2 falls out of this block to the mode-2 code, 1 jumps
                    // to L_80071a40 and 3 to L_80071ab8. Any other value goes straight to the
                    // shared tail at L_80071ad8 with A0 = 0.
                    c.V1 = p.ReadU16((c.S0) + 24);
                    c.V0 = 2;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = (uint)(((int)(c.V1)) < 3 ? 1 : 0);
                    }
                    else
                    {
                        c.V0 = (uint)(((int)(c.V1)) < 3 ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            c.V0 = 1;
                        }
                        else
                        {
                            c.V0 = 1;
                            if (c.V1 == c.V0)
                            {
                                c.A0 = 0;
                                goto L_80071a40;
                            }
                            c.A0 = 0;
                            goto L_80071ad8;
                        }
                        c.V0 = 3;
                        if (c.V1 == c.V0)
                        {
                            c.A0 = 0;
                            goto L_80071ab8;
                        }
                        c.A0 = 0;
                        goto L_80071ad8;
                        L_80071a40:
                        c.A0 = p.ReadU32((c.S0) + 32);
                        if (c.A0 == 0)
                        {
                            c.A0 = 0x10000;
                        }
                        else
                        {
                            c.V0 = p.ReadU16((c.S0) + 26);
                            c.V1 = ((c.V0) + (1));
                            product = ((long)((int)(c.A0))) * ((long)((int)(c.V1)));
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                            c.V1 = c.LO;
                            // The 0x80000000 by -1 case is split out because a C# int division
                            // would overflow on it. Here n is a zero-extended halfword, so that
                            // case cannot be reached on this path.
                            if (c.V0 != 0)
                            {
                                if (c.V1 == 0x80000000 && c.V0 == 0xFFFFFFFF)
                                {
                                    c.LO = 0x80000000;
                                    c.HI = 0x0;
                                }
                                else
                                {
                                    c.LO = (uint)(((int)(c.V1)) / ((int)(c.V0)));
                                    c.HI = (uint)(((int)(c.V1)) % ((int)(c.V0)));
                                }
                            }
                            c.A0 = c.LO;
                        }
                        // S1 in 16.16 form is compared unsigned with the chosen speed. When it is
                        // smaller, the mode is cleared, but the speed is still applied on this
                        // pass.
                        c.V0 = ((c.S1) << 16);
                        c.V0 = (uint)((c.V0) < (c.A0) ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            goto L_80071ad8;
                        }
                        p.WriteU16((c.S0) + 24, (ushort)0);
                        goto L_80071ad8;
                    }
                    // Mode 2 computes A0 = (S1<<16)/n, unsigned, with n from S0+26. When n is 0
                    // the division is skipped and A0 takes whatever LO last held.
                    c.V1 = p.ReadU16((c.S0) + 26);
                    c.V0 = ((c.S1) << 16);
                    if (c.V1 != 0)
                    {
                        c.LO = (c.V0) / (c.V1);
                        c.HI = (c.V0) % (c.V1);
                    }
                    c.A0 = c.LO;
                    // A quotient above 65535 keeps the record moving at that speed. For example,
                    // S1 = 10 and n = 2 give 0x50000, so the record moves on.
                    c.V0 = 65535;
                    c.V0 = (uint)(((int)(c.V0)) < ((int)(c.A0)) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        goto L_80071ad8;
                    }
                    // Otherwise the record snaps: the current components are set to the base
                    // components without any offset, the mode is cleared, and A0 = 0. The shared
                    // tail then applies no step and stores speed 0.
                    c.V0 = p.ReadU32((c.S0) + 8);
                    p.WriteU16((c.S0) + 24, (ushort)0);
                    p.WriteU32(c.S3, c.V0);
                    c.V0 = p.ReadU32((c.S0) + 12);
                    c.V1 = p.ReadU32((c.S0) + 16);
                    c.A0 = 0;
                    p.WriteU32((c.S0) - 4, c.V0);
                    p.WriteU32(c.S0, c.V1);
                    goto L_80071ad8;
                    L_80071ab8:
                    c.V1 = p.ReadU16((c.S0) + 26);
                    c.V0 = (uint)((c.S1) < (c.V1) ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        c.A0 = c.S1;
                    }
                    else
                    {
                        c.A0 = c.S1;
                        p.WriteU16((c.S0) + 24, (ushort)0);
                        goto L_80071ad8;
                    }
                    c.A0 = ((c.V1) << 16);
                    L_80071ad8:
                    c.V1 = p.ReadU16((c.S0) + 28);
                    c.V0 = (uint)(((int)(c.A0)) >> 16);
                    c.V0 = (uint)(((int)(c.V1)) < ((int)(c.V0)) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        c.A0 = ((c.V1) << 16);
                    }
                    p.WriteU32((c.S0) + 32, c.A0);
                    // Each delta is multiplied by the speed's integer part, keeping the low word,
                    // and shifted left 4. Delta 3 at speed 0x20000 gives 6<<4 = 96. The scaled
                    // steps replace the deltas at SP+24..32.
                    c.V0 = p.ReadU32((c.SP) + 24);
                    c.V1 = (uint)(((int)(c.A0)) >> 16);
                    product = ((long)((int)(c.V0))) * ((long)((int)(c.V1)));
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.A3 = c.LO;
                    c.V0 = p.ReadU32((c.SP) + 28);
                    product = ((long)((int)(c.V0))) * ((long)((int)(c.V1)));
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.A0 = c.LO;
                    c.V0 = p.ReadU32((c.SP) + 32);
                    product = ((long)((int)(c.V0))) * ((long)((int)(c.V1)));
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.V1 = ((c.A3) << 4);
                    c.V0 = ((c.A0) << 4);
                    p.WriteU32((c.SP) + 24, c.V1);
                    p.WriteU32((c.SP) + 28, c.V0);
                    c.A1 = c.LO;
                    c.V0 = ((c.A1) << 4);
                    p.WriteU32((c.SP) + 32, c.V0);
                    // The three scaled steps are added to the current components at S3+0, S0-4 and
                    // S0, moving the record toward base plus offset.
                    c.V0 = p.ReadU32(c.S3);
                    c.V0 = ((c.V0) + (c.V1));
                    p.WriteU32(c.S3, c.V0);
                    c.V0 = p.ReadU32((c.S0) - 4);
                    c.V1 = p.ReadU32((c.SP) + 28);
                    c.V0 = ((c.V0) + (c.V1));
                    p.WriteU32((c.S0) - 4, c.V0);
                    c.V0 = p.ReadU32(c.S0);
                    c.V1 = p.ReadU32((c.SP) + 32);
                    c.V0 = ((c.V0) + (c.V1));
                    p.WriteU32(c.S0, c.V0);
                }
                // S0 and S3 both advance 44 bytes per record. S3's step for the last pass happens
                // after the loop, so both leave pointing past the second record.
                c.S2 = ((c.S2) + (1));
                c.S0 = ((c.S0) + (44));
                c.V0 = (uint)((c.S2) < 2 ? 1 : 0);
                if (c.V0 == 0)
                {
                    break;
                }
                c.S3 = ((c.S3) + (44));
            }
            c.S3 = ((c.S3) + (44));
            // The shorts at S4+2, +6 and +10 are masked to 0..4095 and packed at SP+16..20 for
            // func_800A7A3C. Its second argument, SP+72, is the block later passed to
            // func_800A45E8 and func_800A4E3C and finally loaded into the GTE.
            c.A0 = ((c.SP) + (16));
            c.V0 = (uint)((short)p.ReadU16((c.S4) + 2));
            c.A1 = ((c.SP) + (72));
            c.V0 = ((c.V0) & (4095));
            p.WriteU16((c.SP) + 16, (ushort)c.V0);
            c.V0 = (uint)((short)p.ReadU16((c.S4) + 6));
            c.V1 = (uint)((short)p.ReadU16((c.S4) + 10));
            c.V0 = ((c.V0) & (4095));
            c.V1 = ((c.V1) & (4095));
            p.WriteU16((c.SP) + 18, (ushort)c.V0);
            p.WriteU16((c.SP) + 20, (ushort)c.V1);
            c.RA = 0x80071FFC;
            func_800A7A3C(c, m);
            // For each halfword at offsets 16, 22 and 28 of the block pointed to by word 124 of
            // the object at GP+1504, the value is sign-extended and multiplied by (short at S5+10)
            // + 1000. The raw halfword is stored at SP+16..20 first and replaced further down.
            c.A2 = p.ReadU32((c.GP) + 1504);
            c.V0 = p.ReadU32((c.A2) + 124);
            c.A0 = p.ReadU16((c.V0) + 16);
            c.V0 = (uint)((short)p.ReadU16((c.S5) + 10));
            c.V1 = ((c.A0) << 16);
            c.V1 = (uint)(((int)(c.V1)) >> 16);
            c.V0 = ((c.V0) + (1000));
            product = ((long)((int)(c.V1))) * ((long)((int)(c.V0)));
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            p.WriteU16((c.SP) + 16, (ushort)c.A0);
            c.V0 = p.ReadU32((c.A2) + 124);
            c.A0 = p.ReadU16((c.V0) + 22);
            c.V0 = (uint)((short)p.ReadU16((c.S5) + 10));
            c.V1 = ((c.A0) << 16);
            c.A3 = c.LO;
            c.V1 = (uint)(((int)(c.V1)) >> 16);
            c.V0 = ((c.V0) + (1000));
            product = ((long)((int)(c.V1))) * ((long)((int)(c.V0)));
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            p.WriteU16((c.SP) + 18, (ushort)c.A0);
            c.V0 = p.ReadU32((c.A2) + 124);
            c.A0 = p.ReadU16((c.V0) + 28);
            c.V0 = (uint)((short)p.ReadU16((c.S5) + 10));
            c.V1 = ((c.A0) << 16);
            c.A1 = c.LO;
            c.V1 = (uint)(((int)(c.V1)) >> 16);
            c.V0 = ((c.V0) + (1000));
            product = ((long)((int)(c.V1))) * ((long)((int)(c.V0)));
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            p.WriteU16((c.SP) + 20, (ushort)c.A0);
            // Each product is shifted right 12, so 4096 with S5+10 = 0 gives 4096*1000>>12 = 1000.
            // Only the low 16 bits are kept in SP+16..20.
            c.V1 = (uint)(((int)(c.A3)) >> 12);
            c.A0 = (uint)(((int)(c.A1)) >> 12);
            p.WriteU16((c.SP) + 16, (ushort)c.V1);
            p.WriteU16((c.SP) + 18, (ushort)c.A0);
            c.T0 = c.LO;
            c.A1 = (uint)(((int)(c.T0)) >> 12);
            p.WriteU16((c.SP) + 20, (ushort)c.A1);
            // The halfwords at offsets 32, 36 and 40 of the same block are added, and those at
            // 116, 120 and 124 are subtracted. That leaves the three-component vector at SP+16..20
            // that func_800A4880 receives.
            c.V0 = p.ReadU32((c.A2) + 124);
            c.V0 = p.ReadU16((c.V0) + 32);
            c.V1 = ((c.V1) + (c.V0));
            p.WriteU16((c.SP) + 16, (ushort)c.V1);
            c.V0 = p.ReadU32((c.A2) + 124);
            c.V0 = p.ReadU16((c.V0) + 36);
            c.A0 = ((c.A0) + (c.V0));
            p.WriteU16((c.SP) + 18, (ushort)c.A0);
            c.V0 = p.ReadU32((c.A2) + 124);
            c.V0 = p.ReadU16((c.V0) + 40);
            c.A1 = ((c.A1) + (c.V0));
            p.WriteU16((c.SP) + 20, (ushort)c.A1);
            c.V0 = p.ReadU32((c.A2) + 124);
            c.V0 = p.ReadU16((c.V0) + 116);
            c.V1 = ((c.V1) - (c.V0));
            p.WriteU16((c.SP) + 16, (ushort)c.V1);
            c.V0 = p.ReadU32((c.A2) + 124);
            c.V0 = p.ReadU16((c.V0) + 120);
            c.A0 = ((c.A0) - (c.V0));
            p.WriteU16((c.SP) + 18, (ushort)c.A0);
            c.V0 = p.ReadU32((c.A2) + 124);
            c.V0 = p.ReadU16((c.V0) + 124);
            c.A1 = ((c.A1) - (c.V0));
            p.WriteU16((c.SP) + 20, (ushort)c.A1);
            // Bit 21 (0x200000) of the word at offset 20 of the object at GP+1136 selects between
            // two paths here and is tested again before func_800A4E3C.
            c.V0 = p.ReadU32((c.GP) + 1136);
            c.V0 = p.ReadU32((c.V0) + 20);
            c.V1 = 2097152;
            c.V0 = ((c.V0) & (c.V1));
            if (c.V0 == 0)
            {
                c.S0 = ((c.SP) + (160));
            }
            else
            {
                // With the bit set, func_800A45E8 is called with offset 16 of the GP+1140 object
                // and SP+160, and func_800A4F4C follows with offset 116 of the GP+1136 object and
                // SP+160. With the bit clear, only the first call is made.
                c.S0 = ((c.SP) + (160));
                c.A0 = p.ReadU32((c.GP) + 1140);
                c.A1 = c.S0;
                c.A0 = ((c.A0) + (16));
                c.RA = 0x80072150;
                func_800A45E8(c, m);
                c.A0 = p.ReadU32((c.GP) + 1136);
                c.A1 = c.S0;
                c.A0 = ((c.A0) + (116));
                c.RA = 0x80072160;
                func_800A4F4C(c, m);
                c.A0 = c.S0;
                goto L0_80071af4;
            }
            c.A0 = p.ReadU32((c.GP) + 1140);
            c.A1 = c.S0;
            c.A0 = ((c.A0) + (16));
            c.RA = 0x80072178;
            func_800A45E8(c, m);
            c.A0 = c.S0;
            L0_80071af4:
            c.A1 = ((c.SP) + (16));
            c.A2 = ((c.SP) + (92));
            c.RA = 0x80072188;
            func_800A4880(c, m);
            c.S1 = ((c.SP) + (72));
            c.A0 = c.S1;
            c.S0 = ((c.SP) + (104));
            c.A1 = c.S0;
            // SP+92 and SP+96 are adjusted by the integer part of S5's first two words minus slot
            // 1's offsets at SP+56 and SP+60, which were cleared at the start. A first word of
            // 0x30000 adds 3.
            c.A2 = p.ReadU32(c.S5);
            c.V0 = p.ReadU32((c.SP) + 56);
            c.V1 = p.ReadU32((c.S5) + 4);
            c.A3 = p.ReadU32((c.SP) + 60);
            c.A2 = ((c.A2) - (c.V0));
            c.A2 = (uint)(((int)(c.A2)) >> 16);
            c.V0 = p.ReadU32((c.SP) + 92);
            c.V1 = ((c.V1) - (c.A3));
            c.V0 = ((c.V0) + (c.A2));
            p.WriteU32((c.SP) + 92, c.V0);
            c.V0 = p.ReadU32((c.SP) + 96);
            c.V1 = (uint)(((int)(c.V1)) >> 16);
            c.V0 = ((c.V0) + (c.V1));
            p.WriteU32((c.SP) + 96, c.V0);
            // func_800A45E8 is called again, with SP+72 in S1 and SP+104 in S0, the same pair
            // func_800A4E3C receives next.
            c.RA = 0x800721D4;
            func_800A45E8(c, m);
            // func_800A4E3C gets offset 116 of the GP+1136 object when bit 21 is set, and offset
            // 128 of the GP+1504 object otherwise, always with SP+104 and SP+72. S2 is cleared
            // first because it counts the vertex loop below.
            c.A0 = p.ReadU32((c.GP) + 1136);
            c.V0 = p.ReadU32((c.A0) + 20);
            c.V1 = 2097152;
            c.V0 = ((c.V0) & (c.V1));
            if (c.V0 == 0)
            {
                c.A0 = ((c.A0) + (116));
            }
            else
            {
                c.A0 = ((c.A0) + (116));
                c.A1 = c.S0;
                c.A2 = c.S1;
                goto L0_80071b78;
            }
            c.A1 = c.S0;
            c.A0 = p.ReadU32((c.GP) + 1504);
            c.A2 = c.S1;
            c.A0 = ((c.A0) + (128));
            L0_80071b78:
            c.S2 = 0;
            c.RA = 0x80072214;
            func_800A4E3C(c, m);
            // The eight words at SP+72 go into GTE control registers 0-7, the rotation matrix
            // (0-4) and translation vector (5-7) that RTPT and RTPS use. Every projection in the
            // polygon pass relies on this load.
            c.V0 = ((c.SP) + (72));
            c.T4 = p.ReadU32(c.V0);
            c.T5 = p.ReadU32((c.V0) + 4);
            Gte.WriteControl(0, c.T4, 0x80072220);
            Gte.WriteControl(1, c.T5, 0x80072224);
            c.T4 = p.ReadU32((c.V0) + 8);
            c.T5 = p.ReadU32((c.V0) + 12);
            c.T6 = p.ReadU32((c.V0) + 16);
            Gte.WriteControl(2, c.T4, 0x80072234);
            Gte.WriteControl(3, c.T5, 0x80072238);
            Gte.WriteControl(4, c.T6, 0x8007223C);
            c.T4 = p.ReadU32((c.V0) + 20);
            c.T5 = p.ReadU32((c.V0) + 24);
            Gte.WriteControl(5, c.T4, 0x80072248);
            c.T6 = p.ReadU32((c.V0) + 28);
            Gte.WriteControl(6, c.T5, 0x80072250);
            Gte.WriteControl(7, c.T6, 0x80072254);
            // The structure at 0x800F0000+4060 drives both passes. Word 4 points at a header whose
            // halfword 4 is the vertex count and whose word 12 leads to the source array, and word
            // 20 points at the 16-byte records. Words 260 and 264 are the depth offset and cap;
            // the offset is also saved at SP+192 because S7 is reused as scratch.
            c.V0 = 0x800F0000;
            c.A0 = ((c.V0) + (4060));
            c.A1 = p.ReadU32((c.A0) + 4);
            c.V0 = p.ReadU32((c.A1) + 12);
            c.S7 = p.ReadU32((c.A0) + 260);
            c.V1 = p.ReadU32(c.V0);
            p.WriteU32((c.SP) + 192, c.S7);
            c.S5 = p.ReadU32((c.A0) + 264);
            c.T8 = p.ReadU16((c.A1) + 4);
            c.S3 = p.ReadU32((c.A0) + 20);
            // A vertex count of 0 skips the vertex pass entirely.
            if (c.T8 == 0)
            {
                c.V0 = 0x800E0000;
            }
            else
            {
                // T1 is a word table at 0x800E0000-11048 indexed by each record's phase. A2 walks
                // 8-byte source entries, A1 points at offset 4 of the current record, and A3 = cap
                // - offset is the divisor for the brightness word.
                c.V0 = 0x800E0000;
                c.T1 = ((c.V0) - (11048));
                c.S7 = p.ReadU32((c.SP) + 192);
                c.T0 = c.A0;
                c.A1 = ((c.S3) + (4));
                c.A2 = c.V1;
                c.A3 = ((c.S5) - (c.S7));
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // The source xy word and z halfword are copied into record offsets 8 and 12,
                    // so each pass starts from the unanimated position.
                    c.V0 = p.ReadU32(c.A2);
                    p.WriteU32((c.A1) + 4, c.V0);
                    c.V0 = p.ReadU16((c.A2) + 4);
                    p.WriteU16((c.A1) + 8, (ushort)c.V0);
                    // The table value t for the record's phase becomes d = (t*50)>>16 through
                    // shifts and adds (3t, 24t, 25t, then 50t), so t = 65536 gives 50.
                    c.V0 = p.ReadU16(c.S3);
                    c.V0 = ((c.V0) << 2);
                    c.V0 = ((c.V0) + (c.T1));
                    c.V1 = p.ReadU32(c.V0);
                    c.V0 = ((c.V1) << 1);
                    c.V0 = ((c.V0) + (c.V1));
                    c.V0 = ((c.V0) << 3);
                    c.V0 = ((c.V0) + (c.V1));
                    c.V0 = ((c.V0) << 1);
                    c.A0 = (uint)(((int)(c.V0)) >> 16);
                    // The brightness word is ((d*4+255)<<16)/(cap-offset), signed. With d = 50 and
                    // cap-offset = 4096 that is 455*65536/4096 = 7280. If cap equals offset, the
                    // division is skipped and LO keeps its previous value.
                    c.V0 = ((c.A0) << 2);
                    c.V0 = ((c.V0) + (255));
                    c.V0 = ((c.V0) << 16);
                    if (c.A3 != 0)
                    {
                        if (c.V0 == 0x80000000 && c.A3 == 0xFFFFFFFF)
                        {
                            c.LO = 0x80000000;
                            c.HI = 0x0;
                        }
                        else
                        {
                            c.LO = (uint)(((int)(c.V0)) / ((int)(c.A3)));
                            c.HI = (uint)(((int)(c.V0)) % ((int)(c.A3)));
                        }
                    }
                    c.V0 = c.LO;
                    c.S2 = ((c.S2) + (1));
                    // d is also added to the halfword at record offset 10, the upper half of the
                    // copied xy word. The quotient goes to record offset 4, the word later
                    // multiplied by projected depth.
                    c.V1 = p.ReadU16((c.A1) + 6);
                    c.A2 = ((c.A2) + (8));
                    c.V1 = ((c.V1) + (c.A0));
                    p.WriteU16((c.A1) + 6, (ushort)c.V1);
                    p.WriteU32(c.A1, c.V0);
                    // The phase halfword at record offset 0 advances by the halfword at offset 276
                    // of the structure and wraps to 0..63, so 60 + 7 gives 3.
                    c.V0 = p.ReadU16(c.S3);
                    c.V1 = p.ReadU16((c.T0) + 276);
                    c.A1 = ((c.A1) + (16));
                    c.V0 = ((c.V0) + (c.V1));
                    c.V0 = ((c.V0) & (63));
                    p.WriteU16(c.S3, (ushort)c.V0);
                    c.V0 = (uint)((c.S2) < (c.T8) ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.S3 = ((c.S3) + (16));
                }
                c.S3 = ((c.S3) + (16));
            }
            // T2 is the packet write cursor read from 0x1F800000+16 and written back at the end.
            // S2 walks one flag word per polygon. T8 is the polygon total from header halfword 8,
            // and T7 is the command stream from header word 16. A total of 0 skips the pass.
            c.V0 = 0x800F0000;
            c.V1 = ((c.V0) + (4060));
            c.T2 = 0x1F800000;
            c.T2 = p.ReadU32((c.T2) + 16);
            c.V0 = p.ReadU32((c.V1) + 4);
            c.S2 = p.ReadU32((c.V1) + 16);
            c.T8 = p.ReadU16((c.V0) + 8);
            c.T7 = p.ReadU32((c.V0) + 16);
            if (c.T8 == 0)
            {
                c.S6 = c.V1;
            }
            else
            {
                // S1 and FP hold the masks 0x00FFFFFF and 0xFF000000, used to splice 24-bit links
                // between packets and list slots while keeping each word's top byte.
                c.S6 = c.V1;
                c.T9 = ((c.SP) + (136));
                c.S1 = 16711680;
                c.S1 = ((c.S1) | (65535));
                c.FP = 4278190080;
                do
                {
                    Interrupts.Poll(c, m);
                    // Each command begins with a type halfword and a count halfword. Type 4 runs
                    // the triangle loop and type 5 the quad loop. Any other type only skips its
                    // 4-byte header and leaves T8 unchanged.
                    c.A0 = p.ReadU16((c.T7) + 2);
                    c.V0 = p.ReadU16(c.T7);
                    c.V0 = ((c.V0) << 16);
                    c.V1 = (uint)(((int)(c.V0)) >> 16);
                    c.V0 = 4;
                    if (c.V1 == c.V0)
                    {
                        c.T7 = ((c.T7) + (4));
                    }
                    else
                    {
                        c.T7 = ((c.T7) + (4));
                        c.V0 = 5;
                        if (c.V1 == c.V0)
                        {
                            c.V0 = ((c.A0) << 16);
                            goto L0_80072240;
                        }
                        c.V0 = ((c.A0) << 16);
                        continue;
                    }
                    // The count is subtracted from T8, and S4 counts down from count-1 in 16-bit
                    // form until it wraps to -1, so a count of 0 writes no packets.
                    c.V0 = ((c.A0) << 16);
                    c.V0 = (uint)(((int)(c.V0)) >> 16);
                    c.T8 = ((c.T8) - (c.V0));
                    c.V0 = ((c.A0) - (1));
                    c.S4 = c.V0;
                    c.V0 = ((c.V0) << 16);
                    c.V0 = (uint)(((int)(c.V0)) >> 16);
                    c.S7 = 4294967295;
                    if (c.V0 == c.S7)
                    {
                        c.T3 = c.T2;
                        goto L_80072464;
                    }
                    // T3 is the packet being filled, and A1 points at its byte 7. That makes A1+1,
                    // +9 and +17 the X halves of the three screen positions, and A1+3, +11 and +19
                    // their Y halves.
                    c.T3 = c.T2;
                    c.T6 = ((c.T7) + (4));
                    c.A1 = ((c.T2) + (7));
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        // Triangle entries are 16 bytes, with halfwords 0, 2 and 4 indexing the
                        // vertex records. S3, T4 and T5 are those records, and each position
                        // starts at record offset 8.
                        c.V0 = p.ReadU16(c.T7);
                        c.A0 = p.ReadU32((c.S6) + 20);
                        c.V1 = p.ReadU16((c.T6) - 2);
                        c.V0 = ((c.V0) << 4);
                        c.S3 = ((c.A0) + (c.V0));
                        c.V1 = ((c.V1) << 4);
                        c.T4 = ((c.A0) + (c.V1));
                        c.V0 = p.ReadU16(c.T6);
                        c.V1 = ((c.T4) + (8));
                        c.V0 = ((c.V0) << 4);
                        c.T5 = ((c.A0) + (c.V0));
                        c.A0 = ((c.S3) + (8));
                        c.V0 = ((c.T5) + (8));
                        // RTPT projects the three positions with the matrix loaded above. The
                        // screen results land in SXY0-2 and the depths in SZ1-3.
                        uint vxy0 = p.ReadU32(c.A0);
                        Gte.Write(0, vxy0);
                        uint vz0 = p.ReadU32((c.A0) + 4);
                        Gte.Write(1, vz0);
                        uint vxy1 = p.ReadU32(c.V1);
                        Gte.Write(2, vxy1);
                        uint vz1 = p.ReadU32((c.V1) + 4);
                        Gte.Write(3, vz1);
                        uint vxy2 = p.ReadU32(c.V0);
                        Gte.Write(4, vxy2);
                        uint vz2 = p.ReadU32((c.V0) + 4);
                        Gte.Write(5, vz2);
                        Gte.Rtpt(12, false);
                        // A flag word of 1 selects list slot 1 and the colour bytes at offset 268
                        // of the structure. Anything else selects slot 2 and offset 272.
                        c.V1 = p.ReadU32(c.S2);
                        c.V0 = 1;
                        if (c.V1 != c.V0)
                        {
                            c.A0 = 2;
                        }
                        else
                        {
                            c.A0 = 2;
                            c.A0 = c.V0;
                            c.T0 = ((c.S6) + (268));
                            goto L_800720dc;
                        }
                        c.T0 = ((c.S6) + (272));
                        L_800720dc:
                        uint sxy0 = Gte.Read(12);
                        p.WriteU32((c.T3) + 8, sxy0);
                        uint sxy1 = Gte.Read(13);
                        p.WriteU32((c.T3) + 16, sxy1);
                        uint sxy2 = Gte.Read(14);
                        p.WriteU32((c.T3) + 24, sxy2);
                        // The triangle is rejected when all three X values are negative. If any is
                        // non-negative, the first X is reloaded for the next test.
                        c.V0 = (uint)((short)p.ReadU16((c.A1) + 1));
                        if ((int)(c.V0) < 0)
                        {
                            c.V0 = (uint)((short)p.ReadU16((c.A1) + 9));
                            if ((int)(c.V0) < 0)
                            {
                                c.V0 = (uint)((short)p.ReadU16((c.A1) + 17));
                                if ((int)(c.V0) < 0)
                                {
                                    goto L_80072234;
                                }
                            }
                            c.V0 = (uint)((short)p.ReadU16((c.A1) + 1));
                        }
                        // The triangle is also rejected when all three X values are at or past the
                        // signed limit short at 0x1F800000+152.
                        c.V1 = 0x1F800000;
                        c.V1 = (uint)((short)p.ReadU16((c.V1) + 152));
                        c.V0 = (uint)(((int)(c.V0)) < ((int)(c.V1)) ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            c.V0 = (uint)((short)p.ReadU16((c.A1) + 9));
                            c.V0 = (uint)(((int)(c.V0)) < ((int)(c.V1)) ? 1 : 0);
                            if (c.V0 == 0)
                            {
                                c.V0 = (uint)((short)p.ReadU16((c.A1) + 17));
                                c.V0 = (uint)(((int)(c.V0)) < ((int)(c.V1)) ? 1 : 0);
                                if (c.V0 == 0)
                                {
                                    goto L_80072234;
                                }
                            }
                        }
                        // The same two tests run on the Y values, against the limit at
                        // 0x1F800000+154.
                        c.V0 = (uint)((short)p.ReadU16((c.A1) + 3));
                        if ((int)(c.V0) < 0)
                        {
                            c.V0 = (uint)((short)p.ReadU16((c.A1) + 11));
                            if ((int)(c.V0) < 0)
                            {
                                c.V0 = (uint)((short)p.ReadU16((c.A1) + 19));
                                if ((int)(c.V0) < 0)
                                {
                                    goto L_80072234;
                                }
                            }
                            c.V0 = (uint)((short)p.ReadU16((c.A1) + 3));
                        }
                        c.V1 = 0x1F800000;
                        c.V1 = (uint)((short)p.ReadU16((c.V1) + 154));
                        c.V0 = (uint)(((int)(c.V0)) < ((int)(c.V1)) ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            c.V0 = (uint)((short)p.ReadU16((c.A1) + 11));
                            c.V0 = (uint)(((int)(c.V0)) < ((int)(c.V1)) ? 1 : 0);
                            if (c.V0 == 0)
                            {
                                c.V0 = (uint)((short)p.ReadU16((c.A1) + 19));
                                c.V0 = (uint)(((int)(c.V0)) < ((int)(c.V1)) ? 1 : 0);
                                if (c.V0 == 0)
                                {
                                    goto L_80072234;
                                }
                            }
                        }
                        // The depths of the three vertices, SZ1-SZ3, are stored at SP+136..144 in
                        // vertex order.
                        uint sz1 = Gte.Read(17);
                        p.WriteU32(c.T9, sz1);
                        uint sz2 = Gte.Read(18);
                        p.WriteU32((c.T9) + 4, sz2);
                        uint sz3 = Gte.Read(19);
                        p.WriteU32((c.T9) + 8, sz3);
                        // Each depth, last first, has the offset subtracted and is clamped: below
                        // zero becomes 0, and above the cap in S5 becomes S5. With offset 100 and
                        // cap 1000, depth 50 gives 0, 600 gives 500, and 1200 gives 1000.
                        c.S0 = 2;
                        c.V1 = ((c.T9) + (8));
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = p.ReadU32(c.V1);
                            // The offset is reloaded from SP+192 on every step because S7 also
                            // serves as scratch and as the -1 constant.
                            c.S7 = p.ReadU32((c.SP) + 192);
                            c.V0 = ((c.V0) - (c.S7));
                            if ((int)(c.V0) >= 0)
                            {
                                p.WriteU32(c.V1, c.V0);
                            }
                            else
                            {
                                p.WriteU32(c.V1, c.V0);
                                p.WriteU32(c.V1, 0);
                                goto L_800721c4;
                            }
                            c.V0 = (uint)(((int)(c.S5)) < ((int)(c.V0)) ? 1 : 0);
                            if (c.V0 != 0)
                            {
                                p.WriteU32(c.V1, c.S5);
                            }
                            L_800721c4:
                            c.S0 = ((c.S0) - (1));
                            if ((int)(c.S0) < 0)
                            {
                                break;
                            }
                            c.V1 = ((c.V1) - (4));
                        }
                        c.V1 = ((c.V1) - (4));
                        // Vertex brightness is (record offset 4 word * clamped depth), low 32
                        // bits, shifted right 16 unsigned and limited to 255. For example, 7280 *
                        // 500 = 3640000 gives 55, while a low word with its top bit set always
                        // gives 255.
                        c.V1 = p.ReadU32((c.S3) + 4);
                        c.V0 = p.ReadU32((c.SP) + 136);
                        product = ((long)((int)(c.V1))) * ((long)((int)(c.V0)));
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.S7 = c.LO;
                        c.V1 = ((c.S7) >> 16);
                        c.V0 = (uint)((c.V1) < 256 ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            c.V1 = 255;
                        }
                        // Each brightness byte is XORed with the byte at offset 278 of the
                        // structure, so 255 there inverts the brightness and 0 leaves it as is.
                        c.A3 = p.ReadU8((c.S6) + 278);
                        c.V0 = p.ReadU32((c.SP) + 140);
                        p.WriteU8((c.SP) + 152, (byte)c.V1);
                        c.T1 = ((c.V1) ^ (c.A3));
                        p.WriteU8((c.SP) + 152, (byte)c.T1);
                        c.V1 = p.ReadU32((c.T4) + 4);
                        product = ((long)((int)(c.V1))) * ((long)((int)(c.V0)));
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.S7 = c.LO;
                        c.V1 = ((c.S7) >> 16);
                        c.V0 = (uint)((c.V1) < 256 ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            c.A2 = ((c.V1) ^ (c.A3));
                        }
                        else
                        {
                            c.A2 = ((c.V1) ^ (c.A3));
                            c.V1 = 255;
                            c.A2 = ((c.V1) ^ (c.A3));
                        }
                        p.WriteU8((c.SP) + 153, (byte)c.A2);
                        c.V1 = p.ReadU32((c.T5) + 4);
                        c.V0 = p.ReadU32((c.SP) + 144);
                        product = ((long)((int)(c.V1))) * ((long)((int)(c.V0)));
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.S7 = c.LO;
                        c.V1 = ((c.S7) >> 16);
                        c.V0 = (uint)((c.V1) < 256 ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            c.V1 = ((c.V1) ^ (c.A3));
                        }
                        else
                        {
                            c.V1 = ((c.V1) ^ (c.A3));
                            c.V1 = 255;
                            c.V1 = ((c.V1) ^ (c.A3));
                        }
                        // If all three XORed bytes are zero, the triangle is dropped without
                        // advancing T3 or A1, so the next packet reuses that space. SP+154 is
                        // written either way.
                        c.V0 = ((c.T1) & (255));
                        if (c.V0 != 0)
                        {
                            p.WriteU8((c.SP) + 154, (byte)c.V1);
                        }
                        else
                        {
                            p.WriteU8((c.SP) + 154, (byte)c.V1);
                            c.V0 = ((c.A2) & (255));
                            if (c.V0 != 0)
                            {
                                c.V0 = ((c.V1) & (255));
                            }
                            else
                            {
                                c.V0 = ((c.V1) & (255));
                                if (c.V0 == 0)
                                {
                                    goto L_80072234;
                                }
                            }
                        }
                        // Each colour channel is the vertex's brightness byte ANDed with the
                        // matching byte of the selected colour (T0+0..2), written to packet bytes
                        // 4-6, 12-14 and 20-22.
                        c.V0 = p.ReadU8((c.SP) + 152);
                        c.V1 = p.ReadU8(c.T0);
                        c.V0 = ((c.V0) & (c.V1));
                        p.WriteU8((c.A1) - 3, (byte)c.V0);
                        c.V0 = p.ReadU8((c.SP) + 152);
                        c.V1 = p.ReadU8((c.T0) + 1);
                        c.V0 = ((c.V0) & (c.V1));
                        p.WriteU8((c.A1) - 2, (byte)c.V0);
                        c.V0 = p.ReadU8((c.SP) + 152);
                        c.V1 = p.ReadU8((c.T0) + 2);
                        c.V0 = ((c.V0) & (c.V1));
                        p.WriteU8((c.A1) - 1, (byte)c.V0);
                        c.V0 = p.ReadU8((c.SP) + 153);
                        c.V1 = p.ReadU8(c.T0);
                        c.V0 = ((c.V0) & (c.V1));
                        p.WriteU8((c.A1) + 5, (byte)c.V0);
                        c.V0 = p.ReadU8((c.SP) + 153);
                        c.V1 = p.ReadU8((c.T0) + 1);
                        c.V0 = ((c.V0) & (c.V1));
                        p.WriteU8((c.A1) + 6, (byte)c.V0);
                        c.V0 = p.ReadU8((c.SP) + 153);
                        c.V1 = p.ReadU8((c.T0) + 2);
                        c.V0 = ((c.V0) & (c.V1));
                        p.WriteU8((c.A1) + 7, (byte)c.V0);
                        c.V0 = p.ReadU8((c.SP) + 154);
                        c.V1 = p.ReadU8(c.T0);
                        c.V0 = ((c.V0) & (c.V1));
                        p.WriteU8((c.A1) + 13, (byte)c.V0);
                        c.V0 = p.ReadU8((c.SP) + 154);
                        c.V1 = p.ReadU8((c.T0) + 1);
                        c.V0 = ((c.V0) & (c.V1));
                        p.WriteU8((c.A1) + 14, (byte)c.V0);
                        c.V0 = p.ReadU8((c.SP) + 154);
                        c.V1 = p.ReadU8((c.T0) + 2);
                        c.V0 = ((c.V0) & (c.V1));
                        p.WriteU8((c.A1) + 15, (byte)c.V0);
                        // The packet is linked at the head of slot A0 (1 or 2) of the word table
                        // pointed to by 0x1F800000+156. The packet header keeps its top byte and
                        // takes the slot's old 24-bit link, then the slot keeps its top byte and
                        // takes the packet's low 24 address bits.
                        c.V0 = 0x1F800000;
                        c.V0 = p.ReadU32((c.V0) + 156);
                        c.A0 = ((c.A0) << 2);
                        c.A0 = ((c.A0) + (c.V0));
                        c.V0 = p.ReadU32(c.T3);
                        c.V1 = p.ReadU32(c.A0);
                        c.V0 = ((c.V0) & (c.FP));
                        c.V1 = ((c.V1) & (c.S1));
                        c.V0 = ((c.V0) | (c.V1));
                        c.V1 = ((c.T3) & (c.S1));
                        p.WriteU32(c.T3, c.V0);
                        c.V0 = p.ReadU32(c.A0);
                        c.T3 = ((c.T3) + (28));
                        c.V0 = ((c.V0) & (c.FP));
                        c.V0 = ((c.V0) | (c.V1));
                        p.WriteU32(c.A0, c.V0);
                        // Header byte 3 gets 6 and byte 7 gets 50. T3 and A1 then move 28 bytes to
                        // the next free packet.
                        c.V0 = 6;
                        p.WriteU8((c.A1) - 4, (byte)c.V0);
                        c.V0 = 50;
                        p.WriteU8(c.A1, (byte)c.V0);
                        c.A1 = ((c.A1) + (28));
                        L_80072234:
                        c.T6 = ((c.T6) + (16));
                        c.T7 = ((c.T7) + (16));
                        c.V0 = ((c.S4) - (1));
                        c.S4 = c.V0;
                        c.V0 = ((c.V0) << 16);
                        c.V0 = (uint)(((int)(c.V0)) >> 16);
                        c.S7 = 4294967295;
                        if (c.V0 == c.S7)
                        {
                            break;
                        }
                        c.S2 = ((c.S2) + (4));
                    }
                    // The cursor carries over to the next command, so packets from all commands
                    // are laid out back to back.
                    c.S2 = ((c.S2) + (4));
                    c.T2 = c.T3;
                    continue;
                    L0_80072240:
                    c.V0 = (uint)(((int)(c.V0)) >> 16);
                    c.T8 = ((c.T8) - (c.V0));
                    c.V0 = ((c.A0) - (1));
                    c.S4 = c.V0;
                    c.V0 = ((c.V0) << 16);
                    c.V0 = (uint)(((int)(c.V0)) >> 16);
                    c.S7 = 4294967295;
                    if (c.V0 == c.S7)
                    {
                        c.T3 = c.T2;
                    }
                    else
                    {
                        c.T3 = c.T2;
                        // A2 plays A1's role for quads, pointing at byte 7 of the packet at T3. T6
                        // points at the fourth index halfword.
                        c.T6 = ((c.T7) + (6));
                        c.A2 = ((c.T2) + (7));
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            // Quad entries are 20 bytes with four index halfwords. S3, T4, T5 and
                            // A1 are the records for indices 0, 1, 2 and 3. RTPT projects records
                            // 0, 1 and 3, and record 2 follows through RTPS, so packet vertex
                            // order is 0, 1, 3, 2.
                            c.V0 = p.ReadU16(c.T7);
                            c.A1 = p.ReadU32((c.S6) + 20);
                            c.V1 = p.ReadU16((c.T6) - 4);
                            c.A0 = p.ReadU16((c.T6) - 2);
                            c.V0 = ((c.V0) << 4);
                            c.S3 = ((c.A1) + (c.V0));
                            c.V1 = ((c.V1) << 4);
                            c.T4 = ((c.A1) + (c.V1));
                            c.A0 = ((c.A0) << 4);
                            c.T5 = ((c.A1) + (c.A0));
                            c.A0 = ((c.S3) + (8));
                            c.V0 = p.ReadU16(c.T6);
                            c.V1 = ((c.T4) + (8));
                            c.V0 = ((c.V0) << 4);
                            c.A1 = ((c.A1) + (c.V0));
                            c.V0 = ((c.A1) + (8));
                            // These three position reads feed the first RTPT, so the third vertex
                            // here comes from the fourth index, through A1.
                            uint vxy0 = p.ReadU32(c.A0);
                            Gte.Write(0, vxy0);
                            uint vz0 = p.ReadU32((c.A0) + 4);
                            Gte.Write(1, vz0);
                            uint vxy1 = p.ReadU32(c.V1);
                            Gte.Write(2, vxy1);
                            uint vz1 = p.ReadU32((c.V1) + 4);
                            Gte.Write(3, vz1);
                            uint vxy2 = p.ReadU32(c.V0);
                            Gte.Write(4, vxy2);
                            uint vz2 = p.ReadU32((c.V0) + 4);
                            Gte.Write(5, vz2);
                            Gte.Rtpt(12, false);
                            c.V1 = p.ReadU32(c.S2);
                            c.V0 = 1;
                            if (c.V1 != c.V0)
                            {
                                c.A0 = 2;
                            }
                            else
                            {
                                c.A0 = 2;
                                c.A0 = c.V0;
                                c.T0 = ((c.S6) + (268));
                                goto L_800723f0;
                            }
                            c.T0 = ((c.S6) + (272));
                            L_800723f0:
                            uint sxy0 = Gte.Read(12);
                            p.WriteU32((c.T3) + 8, sxy0);
                            uint sxy1 = Gte.Read(13);
                            p.WriteU32((c.T3) + 16, sxy1);
                            uint sxy2 = Gte.Read(14);
                            p.WriteU32((c.T3) + 24, sxy2);
                            c.V0 = ((c.T5) + (8));
                            // RTPS on the remaining vertex pushes the GTE result FIFOs. Its screen
                            // position is read from SXY2 into packet offset 32, and SZ0-SZ3 then
                            // hold the four depths in packet order at SP+136..148.
                            uint vxy3 = p.ReadU32(c.V0);
                            Gte.Write(0, vxy3);
                            uint vz3 = p.ReadU32((c.V0) + 4);
                            Gte.Write(1, vz3);
                            Gte.Rtps(12, false);
                            c.V0 = ((c.T3) + (32));
                            uint sxy3 = Gte.Read(14);
                            p.WriteU32(c.V0, sxy3);
                            uint sz0 = Gte.Read(16);
                            p.WriteU32(c.T9, sz0);
                            uint sz1 = Gte.Read(17);
                            p.WriteU32((c.T9) + 4, sz1);
                            uint sz2 = Gte.Read(18);
                            p.WriteU32((c.T9) + 8, sz2);
                            uint sz3 = Gte.Read(19);
                            p.WriteU32((c.T9) + 12, sz3);
                            // The four X values are tested as for triangles: the quad is rejected
                            // only when all four are negative.
                            c.V0 = (uint)((short)p.ReadU16((c.A2) + 1));
                            if ((int)(c.V0) < 0)
                            {
                                c.V0 = (uint)((short)p.ReadU16((c.A2) + 9));
                                if ((int)(c.V0) < 0)
                                {
                                    c.V0 = (uint)((short)p.ReadU16((c.A2) + 17));
                                    if ((int)(c.V0) < 0)
                                    {
                                        c.V0 = (uint)((short)p.ReadU16((c.A2) + 25));
                                        if ((int)(c.V0) < 0)
                                        {
                                            goto L_8007252c;
                                        }
                                    }
                                }
                                c.V0 = (uint)((short)p.ReadU16((c.A2) + 1));
                            }
                            // Rejected only when all four X values are at or past the limit at
                            // 0x1F800000+152.
                            c.V1 = 0x1F800000;
                            c.V1 = (uint)((short)p.ReadU16((c.V1) + 152));
                            c.V0 = (uint)(((int)(c.V0)) < ((int)(c.V1)) ? 1 : 0);
                            if (c.V0 == 0)
                            {
                                c.V0 = (uint)((short)p.ReadU16((c.A2) + 9));
                                c.V0 = (uint)(((int)(c.V0)) < ((int)(c.V1)) ? 1 : 0);
                                if (c.V0 == 0)
                                {
                                    c.V0 = (uint)((short)p.ReadU16((c.A2) + 17));
                                    c.V0 = (uint)(((int)(c.V0)) < ((int)(c.V1)) ? 1 : 0);
                                    if (c.V0 == 0)
                                    {
                                        c.V0 = (uint)((short)p.ReadU16((c.A2) + 25));
                                        c.V0 = (uint)(((int)(c.V0)) < ((int)(c.V1)) ? 1 : 0);
                                        if (c.V0 == 0)
                                        {
                                            goto L_8007252c;
                                        }
                                    }
                                }
                            }
                            // The same pair of tests runs on the four Y values, against the limit
                            // at +154. S0 = 3 is set on both branches so that the depth clamp
                            // below runs four times.
                            c.V0 = (uint)((short)p.ReadU16((c.A2) + 3));
                            if ((int)(c.V0) < 0)
                            {
                                c.V0 = (uint)((short)p.ReadU16((c.A2) + 11));
                                if ((int)(c.V0) < 0)
                                {
                                    c.V0 = (uint)((short)p.ReadU16((c.A2) + 19));
                                    if ((int)(c.V0) < 0)
                                    {
                                        c.V0 = (uint)((short)p.ReadU16((c.A2) + 27));
                                        if ((int)(c.V0) < 0)
                                        {
                                            goto L_8007252c;
                                        }
                                    }
                                }
                                c.V0 = (uint)((short)p.ReadU16((c.A2) + 3));
                            }
                            c.V1 = 0x1F800000;
                            c.V1 = (uint)((short)p.ReadU16((c.V1) + 154));
                            c.V0 = (uint)(((int)(c.V0)) < ((int)(c.V1)) ? 1 : 0);
                            if (c.V0 != 0)
                            {
                                c.S0 = 3;
                            }
                            else
                            {
                                c.S0 = 3;
                                c.V0 = (uint)((short)p.ReadU16((c.A2) + 11));
                                c.V0 = (uint)(((int)(c.V0)) < ((int)(c.V1)) ? 1 : 0);
                                if (c.V0 == 0)
                                {
                                    c.V0 = (uint)((short)p.ReadU16((c.A2) + 19));
                                    c.V0 = (uint)(((int)(c.V0)) < ((int)(c.V1)) ? 1 : 0);
                                    if (c.V0 == 0)
                                    {
                                        c.V0 = (uint)((short)p.ReadU16((c.A2) + 27));
                                        c.V0 = (uint)(((int)(c.V0)) < ((int)(c.V1)) ? 1 : 0);
                                        if (c.V0 == 0)
                                        {
                                            goto L_8007252c;
                                        }
                                    }
                                }
                            }
                            // Same clamp as the triangle path, over four depths from SP+148 down
                            // to SP+136.
                            c.V1 = ((c.T9) + (12));
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                c.V0 = p.ReadU32(c.V1);
                                c.S7 = p.ReadU32((c.SP) + 192);
                                c.V0 = ((c.V0) - (c.S7));
                                if ((int)(c.V0) >= 0)
                                {
                                    p.WriteU32(c.V1, c.V0);
                                }
                                else
                                {
                                    p.WriteU32(c.V1, c.V0);
                                    p.WriteU32(c.V1, 0);
                                    goto L_80072440;
                                }
                                c.V0 = (uint)(((int)(c.S5)) < ((int)(c.V0)) ? 1 : 0);
                                if (c.V0 != 0)
                                {
                                    p.WriteU32(c.V1, c.S5);
                                }
                                L_80072440:
                                c.S0 = ((c.S0) - (1));
                                if ((int)(c.S0) < 0)
                                {
                                    break;
                                }
                                c.V1 = ((c.V1) - (4));
                            }
                            c.V1 = ((c.V1) - (4));
                            // Brightness uses record offset 4 words in packet order: S3 with
                            // SP+136, T4 with SP+140, A1 with SP+144 and T5 with SP+148. Each
                            // result is limited to 255.
                            c.V1 = p.ReadU32((c.S3) + 4);
                            c.V0 = p.ReadU32((c.SP) + 136);
                            product = ((long)((int)(c.V1))) * ((long)((int)(c.V0)));
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                            c.S7 = c.LO;
                            c.V1 = ((c.S7) >> 16);
                            c.V0 = (uint)((c.V1) < 256 ? 1 : 0);
                            if (c.V0 == 0)
                            {
                                c.V1 = 255;
                            }
                            // The XOR byte at offset 278 is applied to each of the four brightness
                            // bytes, which are kept at SP+152..155.
                            c.A3 = p.ReadU8((c.S6) + 278);
                            c.V0 = p.ReadU32((c.SP) + 140);
                            p.WriteU8((c.SP) + 152, (byte)c.V1);
                            c.T2 = ((c.V1) ^ (c.A3));
                            p.WriteU8((c.SP) + 152, (byte)c.T2);
                            c.V1 = p.ReadU32((c.T4) + 4);
                            product = ((long)((int)(c.V1))) * ((long)((int)(c.V0)));
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                            c.S7 = c.LO;
                            c.V1 = ((c.S7) >> 16);
                            c.V0 = (uint)((c.V1) < 256 ? 1 : 0);
                            if (c.V0 != 0)
                            {
                                c.T1 = ((c.V1) ^ (c.A3));
                            }
                            else
                            {
                                c.T1 = ((c.V1) ^ (c.A3));
                                c.V1 = 255;
                                c.T1 = ((c.V1) ^ (c.A3));
                            }
                            p.WriteU8((c.SP) + 153, (byte)c.T1);
                            c.V1 = p.ReadU32((c.A1) + 4);
                            c.V0 = p.ReadU32((c.SP) + 144);
                            product = ((long)((int)(c.V1))) * ((long)((int)(c.V0)));
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                            c.S7 = c.LO;
                            c.V1 = ((c.S7) >> 16);
                            c.V0 = (uint)((c.V1) < 256 ? 1 : 0);
                            if (c.V0 != 0)
                            {
                                c.A1 = ((c.V1) ^ (c.A3));
                            }
                            else
                            {
                                c.A1 = ((c.V1) ^ (c.A3));
                                c.V1 = 255;
                                c.A1 = ((c.V1) ^ (c.A3));
                            }
                            p.WriteU8((c.SP) + 154, (byte)c.A1);
                            c.V1 = p.ReadU32((c.T5) + 4);
                            c.V0 = p.ReadU32((c.SP) + 148);
                            product = ((long)((int)(c.V1))) * ((long)((int)(c.V0)));
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                            c.S7 = c.LO;
                            c.V1 = ((c.S7) >> 16);
                            c.V0 = (uint)((c.V1) < 256 ? 1 : 0);
                            if (c.V0 != 0)
                            {
                                c.V1 = ((c.V1) ^ (c.A3));
                            }
                            else
                            {
                                c.V1 = ((c.V1) ^ (c.A3));
                                c.V1 = 255;
                                c.V1 = ((c.V1) ^ (c.A3));
                            }
                            // The quad is dropped without advancing the cursor only when all four
                            // XORed bytes are zero.
                            c.V0 = ((c.T2) & (255));
                            if (c.V0 != 0)
                            {
                                p.WriteU8((c.SP) + 155, (byte)c.V1);
                            }
                            else
                            {
                                p.WriteU8((c.SP) + 155, (byte)c.V1);
                                c.V0 = ((c.T1) & (255));
                                if (c.V0 != 0)
                                {
                                    c.V0 = ((c.A1) & (255));
                                }
                                else
                                {
                                    c.V0 = ((c.A1) & (255));
                                    if (c.V0 != 0)
                                    {
                                        c.V0 = ((c.V1) & (255));
                                    }
                                    else
                                    {
                                        c.V0 = ((c.V1) & (255));
                                        if (c.V0 == 0)
                                        {
                                            goto L_8007252c;
                                        }
                                    }
                                }
                            }
                            // Colours are ANDed with the selected bytes as before and written to
                            // packet bytes 4-6, 12-14, 20-22 and 28-30.
                            c.V0 = p.ReadU8((c.SP) + 152);
                            c.V1 = p.ReadU8(c.T0);
                            c.V0 = ((c.V0) & (c.V1));
                            p.WriteU8((c.A2) - 3, (byte)c.V0);
                            c.V0 = p.ReadU8((c.SP) + 152);
                            c.V1 = p.ReadU8((c.T0) + 1);
                            c.V0 = ((c.V0) & (c.V1));
                            p.WriteU8((c.A2) - 2, (byte)c.V0);
                            c.V0 = p.ReadU8((c.SP) + 152);
                            c.V1 = p.ReadU8((c.T0) + 2);
                            c.V0 = ((c.V0) & (c.V1));
                            p.WriteU8((c.A2) - 1, (byte)c.V0);
                            c.V0 = p.ReadU8((c.SP) + 153);
                            c.V1 = p.ReadU8(c.T0);
                            c.V0 = ((c.V0) & (c.V1));
                            p.WriteU8((c.A2) + 5, (byte)c.V0);
                            c.V0 = p.ReadU8((c.SP) + 153);
                            c.V1 = p.ReadU8((c.T0) + 1);
                            c.V0 = ((c.V0) & (c.V1));
                            p.WriteU8((c.A2) + 6, (byte)c.V0);
                            c.V0 = p.ReadU8((c.SP) + 153);
                            c.V1 = p.ReadU8((c.T0) + 2);
                            c.V0 = ((c.V0) & (c.V1));
                            p.WriteU8((c.A2) + 7, (byte)c.V0);
                            c.V0 = p.ReadU8((c.SP) + 154);
                            c.V1 = p.ReadU8(c.T0);
                            c.V0 = ((c.V0) & (c.V1));
                            p.WriteU8((c.A2) + 13, (byte)c.V0);
                            c.V0 = p.ReadU8((c.SP) + 154);
                            c.V1 = p.ReadU8((c.T0) + 1);
                            c.V0 = ((c.V0) & (c.V1));
                            p.WriteU8((c.A2) + 14, (byte)c.V0);
                            c.V0 = p.ReadU8((c.SP) + 154);
                            c.V1 = p.ReadU8((c.T0) + 2);
                            c.V0 = ((c.V0) & (c.V1));
                            p.WriteU8((c.A2) + 15, (byte)c.V0);
                            c.V0 = p.ReadU8((c.SP) + 155);
                            c.V1 = p.ReadU8(c.T0);
                            c.V0 = ((c.V0) & (c.V1));
                            p.WriteU8((c.A2) + 21, (byte)c.V0);
                            c.V0 = p.ReadU8((c.SP) + 155);
                            c.V1 = p.ReadU8((c.T0) + 1);
                            c.V0 = ((c.V0) & (c.V1));
                            p.WriteU8((c.A2) + 22, (byte)c.V0);
                            c.V0 = p.ReadU8((c.SP) + 155);
                            c.V1 = p.ReadU8((c.T0) + 2);
                            c.V0 = ((c.V0) & (c.V1));
                            p.WriteU8((c.A2) + 23, (byte)c.V0);
                            // The quad is linked at the head of slot A0 exactly as for triangles.
                            c.V0 = 0x1F800000;
                            c.V0 = p.ReadU32((c.V0) + 156);
                            c.A0 = ((c.A0) << 2);
                            c.A0 = ((c.A0) + (c.V0));
                            c.V0 = p.ReadU32(c.T3);
                            c.V1 = p.ReadU32(c.A0);
                            c.V0 = ((c.V0) & (c.FP));
                            c.V1 = ((c.V1) & (c.S1));
                            c.V0 = ((c.V0) | (c.V1));
                            c.V1 = ((c.T3) & (c.S1));
                            p.WriteU32(c.T3, c.V0);
                            c.V0 = p.ReadU32(c.A0);
                            c.T3 = ((c.T3) + (36));
                            c.V0 = ((c.V0) & (c.FP));
                            c.V0 = ((c.V0) | (c.V1));
                            p.WriteU32(c.A0, c.V0);
                            // Header byte 3 gets 8 and byte 7 gets 58. The packet occupies 36
                            // bytes, and T3 and A2 advance by that much.
                            c.V0 = 8;
                            p.WriteU8((c.A2) - 4, (byte)c.V0);
                            c.V0 = 58;
                            p.WriteU8(c.A2, (byte)c.V0);
                            c.A2 = ((c.A2) + (36));
                            L_8007252c:
                            c.T6 = ((c.T6) + (20));
                            c.T7 = ((c.T7) + (20));
                            c.V0 = ((c.S4) - (1));
                            c.S4 = c.V0;
                            c.V0 = ((c.V0) << 16);
                            c.V0 = (uint)(((int)(c.V0)) >> 16);
                            c.S7 = 4294967295;
                            if (c.V0 == c.S7)
                            {
                                break;
                            }
                            c.S2 = ((c.S2) + (4));
                        }
                        c.S2 = ((c.S2) + (4));
                    }
                    // The cursor is handed back to T2 for the next command, and the outer loop
                    // runs until the polygon total reaches zero.
                    L_80072464:
                    c.T2 = c.T3;
                }
                while (c.T8 != 0);
            }
            // After all polygons, the cursor is stored back at 0x1F800000+16. Two 32-byte entries
            // chosen by the index word at 0x1F800000+4 are then linked like the packets: index 1
            // picks 0x800F0000+4084+32 for slot 1 and +96 for slot 2. Because they are linked
            // last, each slot reaches its entry before the polygons added above.
            c.T0 = 16711680;
            c.T0 = ((c.T0) | (65535));
            c.A2 = 0x800F0000;
            c.A2 = ((c.A2) + (4084));
            c.A0 = 0x1F800000;
            c.A0 = p.ReadU32((c.A0) + 4);
            c.A3 = 0x1F800000;
            c.A3 = p.ReadU32((c.A3) + 156);
            c.T1 = 4278190080;
            c.At = 0x1F800000;
            p.WriteU32((c.At) + 16, c.T2);
            c.A0 = ((c.A0) << 5);
            c.A1 = ((c.A0) + (c.A2));
            c.A2 = ((c.A2) + (64));
            c.A0 = ((c.A0) + (c.A2));
            c.V1 = p.ReadU32(c.A1);
            c.V0 = p.ReadU32((c.A3) + 4);
            c.V1 = ((c.V1) & (c.T1));
            c.V0 = ((c.V0) & (c.T0));
            c.V1 = ((c.V1) | (c.V0));
            p.WriteU32(c.A1, c.V1);
            c.V0 = p.ReadU32((c.A3) + 4);
            c.A1 = ((c.A1) & (c.T0));
            c.V0 = ((c.V0) & (c.T1));
            c.V0 = ((c.V0) | (c.A1));
            p.WriteU32((c.A3) + 4, c.V0);
            c.V1 = p.ReadU32(c.A0);
            c.V0 = p.ReadU32((c.A3) + 8);
            c.V1 = ((c.V1) & (c.T1));
            c.V0 = ((c.V0) & (c.T0));
            c.V1 = ((c.V1) | (c.V0));
            p.WriteU32(c.A0, c.V1);
            c.V0 = p.ReadU32((c.A3) + 8);
            c.A0 = ((c.A0) & (c.T0));
            c.V0 = ((c.V0) & (c.T1));
            c.V0 = ((c.V0) | (c.A0));
            p.WriteU32((c.A3) + 8, c.V0);
            // The saved RA, FP and S0-S7 are restored from the frame at SP+200..236, and the
            // 240-byte frame is released.
            c.RA = p.ReadU32((c.SP) + 236);
            c.FP = p.ReadU32((c.SP) + 232);
            c.S7 = p.ReadU32((c.SP) + 228);
            c.S6 = p.ReadU32((c.SP) + 224);
            c.S5 = p.ReadU32((c.SP) + 220);
            c.S4 = p.ReadU32((c.SP) + 216);
            c.S3 = p.ReadU32((c.SP) + 212);
            c.S2 = p.ReadU32((c.SP) + 208);
            c.S1 = p.ReadU32((c.SP) + 204);
            c.S0 = p.ReadU32((c.SP) + 200);
            c.SP = ((c.SP) + (240));
            return;
        }
    }
}
