/*
 * Updates two moving records, builds a transform and projects, culls, shades and links the faces
 * of a vertex array into output lists. It first ANDs three words at S4 with halfwords read through
 * the cursor stored at S2+160 and advances that cursor by 8*S6 bytes; while S6 is nonzero it hands
 * off to func_80071808 and does nothing else. With S6 zero it steps the two 44-byte records at
 * 2148466688+4232 toward their targets using one of three speed modes. It then loads an eight-word
 * transform into GTE control registers 0–7 and refreshes the vertex array. Last, it walks a
 * command stream of three- and four-vertex faces, writing records at the cursor kept in the word
 * at 528482304+16, before restoring the saved registers.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime;
using ZalriVel;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Expects a live 240-byte frame at SP and these values on entry: S2 points at a structure
    /// whose word at +160 is a cursor, S4 at three words with halfwords at +2, +6 and +10, S5 at a
    /// structure with words at +0 and +4 and a signed halfword at +10, and S6 holds a count. A0–A3
    /// are each written before they are read.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8007193C(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        long product;
        // Each of the three steps below takes a signed halfword h from P+2, P+4 or P+6 (P being
        // the cursor), shifts it into the upper half and ANDs it into the word at S4, S4+4 or
        // S4+8, so the low 16 bits of each word always end up cleared. Example: h = 3 gives mask
        // 0x00030000, so 0x0007FFFF becomes 0x00030000.
        c.V0 = mem.ReadU32(c.S2 + 160u);
        c.A0 = mem.ReadU32(c.S2 + 160u);
        c.V1 = (uint)(short)mem.ReadU16(c.V0 + 2u);
        c.V0 = mem.ReadU32(c.S4);
        c.V1 = (uint)((int)c.V1 << 16);
        c.V0 = (uint)(c.V0 & c.V1);
        mem.WriteU32(c.S4, c.V0);
        c.V1 = (uint)(short)mem.ReadU16(c.A0 + 4u);
        c.V0 = mem.ReadU32(c.S4 + 4u);
        c.A0 = mem.ReadU32(c.S2 + 160u);
        c.V1 = (uint)((int)c.V1 << 16);
        c.V0 = (uint)(c.V0 & c.V1);
        mem.WriteU32(c.S4 + 4u, c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.A0 + 6u);
        c.V1 = mem.ReadU32(c.S4 + 8u);
        c.V0 = (uint)((int)c.V0 << 16);
        c.V1 = (uint)(c.V1 & c.V0);
        mem.WriteU32(c.S4 + 8u, c.V1);
        c.V0 = mem.ReadU32(c.S2 + 160u);
        // The cursor advances 8 bytes per unit of S6, so S6 = 3 moves it 24 bytes; the new value
        // is stored on both paths.
        c.V1 = (uint)((int)c.S6 << 3);
        c.V0 = (uint)((int)c.V0 + (int)c.V1);
        // A nonzero S6 ends the work here: the cursor is saved and control passes to
        // func_80071808. Only the S6 == 0 path reaches the register restore at the end.
        if (c.S6 != 0u)
        {
            mem.WriteU32(c.S2 + 160u, c.V0);
            func_80071808(c, m);
            return;
        }
        mem.WriteU32(c.S2 + 160u, c.V0);
        // Sets up the two-record motion loop. S2 counts records 0 and 1, and S3 points at record
        // R, whose current position words are R+0, R+4 and R+8. S0 = R+8, so S0-4 and S0+0 reach
        // the last two position words, and S0+8 through S0+32 reach the target, mode, parameter,
        // limit and speed fields. Both pointers step by 44.
        c.S2 = 0u;
        c.V0 = 2148466688u;
        c.S3 = (uint)((int)c.V0 + 4232);
        c.S0 = (uint)((int)c.S3 + 8);
        // Clears the offset words that get added to each target: record 1 reads SP+56..64, record
        // 0 reads from SP+40 onward.
        mem.WriteU32(c.SP + 44u, 0u);
        mem.WriteU32(c.SP + 48u, 0u);
        mem.WriteU32(c.SP + 56u, 0u);
        mem.WriteU32(c.SP + 60u, 0u);
        mem.WriteU32(c.SP + 64u, 0u);
        while (true)
        {
            // Interrupts.Poll is called at the top of each iteration of every loop in this method.
            Interrupts.Poll(c, m);
            // Mode halfword at R+32: zero leaves the record untouched for this pass, and any
            // nonzero mode recomputes its direction and speed.
            c.V0 = mem.ReadU16(c.S0 + 24u);
            if (c.V0 == 0u)
            {
                c.V0 = (uint)((int)c.S2 << 4);
            }
            else
            {
                c.V0 = (uint)((int)c.S2 << 4);
                // A1 = SP+40 + 16*index selects this record's offset triple, so record 0 uses
                // SP+40 and record 1 uses SP+56.
                c.A1 = (uint)((int)c.SP + 40);
                c.A1 = (uint)((int)c.A1 + (int)c.V0);
                // Each axis delta is (target + offset - current) >> 16, an arithmetic shift that
                // drops the 16 fraction bits. The three deltas are saved at SP+24, SP+28 and
                // SP+32, and their squares are accumulated. Example: target 0x00050000, offset 0
                // and current 0x00020000 give delta 3 and square 9.
                c.V0 = mem.ReadU32(c.S0 + 8u);
                c.V1 = mem.ReadU32(c.A1 + 0u);
                c.A0 = mem.ReadU32(c.S3 + 0u);
                c.V0 = (uint)((int)c.V0 + (int)c.V1);
                c.V0 = (uint)((int)c.V0 - (int)c.A0);
                c.V0 = (uint)((int)c.V0 >> 16);
                // product, LO and HI hold the 64-bit multiply result, but only LO is consumed
                // here, so a square above the 32-bit range keeps only its low word.
                product = (long)(int)c.V0 * (int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                mem.WriteU32(c.SP + 24u, c.V0);
                c.V0 = mem.ReadU32(c.S0 + 12u);
                c.V1 = mem.ReadU32(c.A1 + 4u);
                c.A0 = mem.ReadU32(c.S0 - 4u);
                c.V0 = (uint)((int)c.V0 + (int)c.V1);
                c.A3 = c.LO;
                c.V0 = (uint)((int)c.V0 - (int)c.A0);
                c.V0 = (uint)((int)c.V0 >> 16);
                product = (long)(int)c.V0 * (int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                mem.WriteU32(c.SP + 28u, c.V0);
                c.V1 = mem.ReadU32(c.A1 + 8u);
                c.V0 = mem.ReadU32(c.S0 + 16u);
                c.A0 = mem.ReadU32(c.S0 + 0u);
                c.V0 = (uint)((int)c.V0 + (int)c.V1);
                c.A2 = c.LO;
                c.V0 = (uint)((int)c.V0 - (int)c.A0);
                c.V0 = (uint)((int)c.V0 >> 16);
                product = (long)(int)c.V0 * (int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                mem.WriteU32(c.SP + 32u, c.V0);
                // A0 = dx² + dy² + dz² is passed to func_8009B1AC; its V0 result is kept in S1 and
                // feeds every mode decision below.
                c.A0 = (uint)((int)c.A3 + (int)c.A2);
                c.V1 = c.LO;
                c.A0 = (uint)((int)c.A0 + (int)c.V1);
                c.RA = 0x80071E18u;
                func_8009B1AC(c, m);
                // func_800A4B9C receives SP+24 as both of its arguments. The later scaling step
                // reads the three delta words back from SP+24..32 after this call.
                c.A0 = (uint)((int)c.SP + 24);
                c.A1 = c.A0;
                c.S1 = c.V0;
                c.RA = 0x80071E28u;
                func_800A4B9C(c, m);
                // Dispatches on the re-read mode. Mode 2 falls through to the division path after
                // this block, 1 goes to L_80071AF8 and 3 goes to L_80071C00. Any other value jumps
                // straight to the clamp at L_80071AE4 with A0 = 0, so the stored speed becomes
                // zero and no step is added.
                c.V1 = mem.ReadU16(c.S0 + 24u);
                c.V0 = 2u;
                if (c.V1 == c.V0)
                {
                    c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
                }
                else
                {
                    c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.V0 = 1u;
                    }
                    else
                    {
                        c.V0 = 1u;
                        if (c.V1 == c.V0)
                        {
                            c.A0 = 0u;
                            goto L_80071AF8;
                        }
                        c.A0 = 0u;
                        goto L_80071AE4;
                    }
                    c.V0 = 3u;
                    if (c.V1 == c.V0)
                    {
                        c.A0 = 0u;
                        goto L_80071C00;
                    }
                    c.A0 = 0u;
                    goto L_80071AE4;
                L_80071AF8:
                    c.A0 = mem.ReadU32(c.S0 + 32u);
                    if (c.A0 == 0u)
                    {
                        c.A0 = 65536u;
                    }
                    else
                    {
                        c.V0 = mem.ReadU16(c.S0 + 26u);
                        c.V1 = (uint)((int)c.V0 + 1);
                        product = (long)(int)c.A0 * (int)c.V1;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.V1 = c.LO;
                        if (c.V0 != 0u)
                        {
                            // Covers the one signed-divide case that overflows in C#, returning
                            // quotient 0x80000000 and remainder 0.
                            if (c.V1 == 0x80000000u && c.V0 == uint.MaxValue)
                            {
                                c.LO = 0x80000000u;
                                c.HI = 0u;
                            }
                            else
                            {
                                c.LO = (uint)((int)c.V1 / (int)c.V0);
                                c.HI = (uint)((int)c.V1 % (int)c.V0);
                            }
                        }
                        c.A0 = c.LO;
                    }
                    // Once S1<<16 drops below the new speed (unsigned compare), the mode is
                    // cleared so later passes skip the record. This pass still applies A0 through
                    // the clamp.
                    c.V0 = (uint)((int)c.S1 << 16);
                    c.V0 = (uint)((c.V0 < c.A0) ? 1 : 0);
                    if (c.V0 == 0u) goto L_80071AE4;
                    mem.WriteU16(c.S0 + 24u, 0);
                    goto L_80071AE4;
                }
                // Mode 2 sets speed to (S1<<16)/p, an unsigned divide with p at R+34, and the
                // record keeps moving while the result is above 65535. Otherwise the mode is
                // cleared, the three position words take the target words at R+16, R+20 and R+24
                // without the stack offsets, and A0 = 0 so no step is added. Example: S1 = 2 and p
                // = 4 give 0x8000, which snaps. When p is 0 the divide is skipped and LO keeps its
                // last value.
                c.V1 = mem.ReadU16(c.S0 + 26u);
                c.V0 = (uint)((int)c.S1 << 16);
                if (c.V1 != 0u)
                {
                    c.LO = c.V0 / c.V1;
                    c.HI = c.V0 % c.V1;
                }
                c.A0 = c.LO;
                c.V0 = 65535u;
                c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                if (c.V0 != 0u) goto L_80071AE4;
                c.V0 = mem.ReadU32(c.S0 + 8u);
                mem.WriteU16(c.S0 + 24u, 0);
                mem.WriteU32(c.S3 + 0u, c.V0);
                c.V0 = mem.ReadU32(c.S0 + 12u);
                c.V1 = mem.ReadU32(c.S0 + 16u);
                c.A0 = 0u;
                mem.WriteU32(c.S0 - 4u, c.V0);
                mem.WriteU32(c.S0 + 0u, c.V1);
                goto L_80071AE4;
            L_80071C00:
                c.V1 = mem.ReadU16(c.S0 + 26u);
                c.V0 = (uint)(((uint)c.S1 < (uint)c.V1) ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.A0 = c.S1;
                }
                else
                {
                    c.A0 = c.S1;
                    mem.WriteU16(c.S0 + 24u, 0);
                    goto L_80071AE4;
                }
                c.A0 = (uint)((int)c.V1 << 16);
            L_80071AE4:
                c.V1 = mem.ReadU16(c.S0 + 28u);
                c.V0 = (uint)((int)c.A0 >> 16);
                c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.A0 = (uint)((int)c.V1 << 16);
                }
                mem.WriteU32(c.S0 + 32u, c.A0);
                // Step: each delta word from SP+24..32 is multiplied by speed>>16 and shifted left
                // 4. The results are written back to the stack and added to the position words
                // R+0, R+4 and R+8. Example: delta 3 with speed 0x20000 adds 3*2<<4 = 96 to that
                // axis.
                c.V0 = mem.ReadU32(c.SP + 24u);
                c.V1 = (uint)((int)c.A0 >> 16);
                product = (long)(int)c.V0 * (int)c.V1;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.A3 = c.LO;
                c.V0 = mem.ReadU32(c.SP + 28u);
                product = (long)(int)c.V0 * (int)c.V1;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.A0 = c.LO;
                c.V0 = mem.ReadU32(c.SP + 32u);
                product = (long)(int)c.V0 * (int)c.V1;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.V1 = (uint)((int)c.A3 << 4);
                c.V0 = (uint)((int)c.A0 << 4);
                mem.WriteU32(c.SP + 24u, c.V1);
                mem.WriteU32(c.SP + 28u, c.V0);
                c.A1 = c.LO;
                c.V0 = (uint)((int)c.A1 << 4);
                mem.WriteU32(c.SP + 32u, c.V0);
                c.V0 = mem.ReadU32(c.S3 + 0u);
                c.V0 = (uint)((int)c.V0 + (int)c.V1);
                mem.WriteU32(c.S3 + 0u, c.V0);
                c.V0 = mem.ReadU32(c.S0 - 4u);
                c.V1 = mem.ReadU32(c.SP + 28u);
                c.V0 = (uint)((int)c.V0 + (int)c.V1);
                mem.WriteU32(c.S0 - 4u, c.V0);
                c.V0 = mem.ReadU32(c.S0 + 0u);
                c.V1 = mem.ReadU32(c.SP + 32u);
                c.V0 = (uint)((int)c.V0 + (int)c.V1);
                mem.WriteU32(c.S0 + 0u, c.V0);
            }
            // Both record pointers move 44 bytes, and the loop stops after index 1. S3 gets one
            // more bump after exit so it stays in step with S0.
            c.S2 = (uint)((int)c.S2 + 1);
            c.S0 = (uint)((int)c.S0 + 44);
            c.V0 = (uint)(((uint)c.S2 < 2u) ? 1 : 0);
            if (c.V0 == 0u) break;
            c.S3 = (uint)((int)c.S3 + 44);
        }
        c.S3 = (uint)((int)c.S3 + 44);
        // Packs the halfwords at S4+2, S4+6 and S4+10, each masked to 0..4095, into SP+16..20,
        // then calls func_800A7A3C with A0 = SP+16 and A1 = SP+72. Example: 0x1005 masks to 5.
        c.A0 = (uint)((int)c.SP + 16);
        c.V0 = (uint)(short)mem.ReadU16(c.S4 + 2u);
        c.A1 = (uint)((int)c.SP + 72);
        c.V0 = (uint)(c.V0 & 4095);
        mem.WriteU16(c.SP + 16u, (ushort)c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.S4 + 6u);
        c.V1 = (uint)(short)mem.ReadU16(c.S4 + 10u);
        c.V0 = (uint)(c.V0 & 4095);
        c.V1 = (uint)(c.V1 & 4095);
        mem.WriteU16(c.SP + 18u, (ushort)c.V0);
        mem.WriteU16(c.SP + 20u, (ushort)c.V1);
        c.RA = 0x80071FFCu;
        func_800A7A3C(c, m);
        // Q is the word at +124 of the object pointed to by GP+1504. The signed halfwords at Q+16,
        // Q+22 and Q+28 are each multiplied by (signed halfword at S5+10) + 1000 and shifted right
        // 12, so a factor of 4096 keeps the value unchanged. Example: 2048 with S5+10 = 24 gives
        // 2048*1024>>12 = 512. The raw halfwords first written to SP+16..20 are overwritten by
        // these results.
        c.A2 = mem.ReadU32(c.GP + 1504u);
        c.V0 = mem.ReadU32(c.A2 + 124u);
        c.A0 = mem.ReadU16(c.V0 + 16u);
        c.V0 = (uint)(short)mem.ReadU16(c.S5 + 10u);
        c.V1 = (uint)((int)c.A0 << 16);
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = (uint)((int)c.V0 + 1000);
        product = (long)(int)c.V1 * (int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        mem.WriteU16(c.SP + 16u, (ushort)c.A0);
        c.V0 = mem.ReadU32(c.A2 + 124u);
        c.A0 = mem.ReadU16(c.V0 + 22u);
        c.V0 = (uint)(short)mem.ReadU16(c.S5 + 10u);
        c.V1 = (uint)((int)c.A0 << 16);
        c.A3 = c.LO;
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = (uint)((int)c.V0 + 1000);
        product = (long)(int)c.V1 * (int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        mem.WriteU16(c.SP + 18u, (ushort)c.A0);
        c.V0 = mem.ReadU32(c.A2 + 124u);
        c.A0 = mem.ReadU16(c.V0 + 28u);
        c.V0 = (uint)(short)mem.ReadU16(c.S5 + 10u);
        c.V1 = (uint)((int)c.A0 << 16);
        c.A1 = c.LO;
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = (uint)((int)c.V0 + 1000);
        product = (long)(int)c.V1 * (int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        mem.WriteU16(c.SP + 20u, (ushort)c.A0);
        c.V1 = (uint)((int)c.A3 >> 12);
        c.A0 = (uint)((int)c.A1 >> 12);
        mem.WriteU16(c.SP + 16u, (ushort)c.V1);
        mem.WriteU16(c.SP + 18u, (ushort)c.A0);
        c.T0 = c.LO;
        c.A1 = (uint)((int)c.T0 >> 12);
        mem.WriteU16(c.SP + 20u, (ushort)c.A1);
        // Each scaled component then gets the halfword at Q+32, Q+36 or Q+40 added and the
        // halfword at Q+116, Q+120 or Q+124 subtracted. Each result is stored as a 16-bit value,
        // so anything outside that range wraps.
        c.V0 = mem.ReadU32(c.A2 + 124u);
        c.V0 = mem.ReadU16(c.V0 + 32u);
        c.V1 = (uint)((int)c.V1 + (int)c.V0);
        mem.WriteU16(c.SP + 16u, (ushort)c.V1);
        c.V0 = mem.ReadU32(c.A2 + 124u);
        c.V0 = mem.ReadU16(c.V0 + 36u);
        c.A0 = (uint)((int)c.A0 + (int)c.V0);
        mem.WriteU16(c.SP + 18u, (ushort)c.A0);
        c.V0 = mem.ReadU32(c.A2 + 124u);
        c.V0 = mem.ReadU16(c.V0 + 40u);
        c.A1 = (uint)((int)c.A1 + (int)c.V0);
        mem.WriteU16(c.SP + 20u, (ushort)c.A1);
        c.V0 = mem.ReadU32(c.A2 + 124u);
        c.V0 = mem.ReadU16(c.V0 + 116u);
        c.V1 = (uint)((int)c.V1 - (int)c.V0);
        mem.WriteU16(c.SP + 16u, (ushort)c.V1);
        c.V0 = mem.ReadU32(c.A2 + 124u);
        c.V0 = mem.ReadU16(c.V0 + 120u);
        c.A0 = (uint)((int)c.A0 - (int)c.V0);
        mem.WriteU16(c.SP + 18u, (ushort)c.A0);
        c.V0 = mem.ReadU32(c.A2 + 124u);
        c.V0 = mem.ReadU16(c.V0 + 124u);
        c.A1 = (uint)((int)c.A1 - (int)c.V0);
        mem.WriteU16(c.SP + 20u, (ushort)c.A1);
        // Bit 21 (mask 2097152) of the word at +20 of the object pointed to by GP+1136 selects the
        // path. Set: func_800A45E8(GP+1140 object +16, SP+160) is followed by
        // func_800A4F4C(GP+1136 object +116, SP+160). Clear: only the first call runs. Both paths
        // then call func_800A4880 with SP+160, the vector at SP+16 and SP+92.
        c.V0 = mem.ReadU32(c.GP + 1136u);
        c.V0 = mem.ReadU32(c.V0 + 20u);
        c.V1 = 2097152u;
        c.V0 = (uint)(c.V0 & c.V1);
        if (c.V0 == 0u)
        {
            c.S0 = (uint)((int)c.SP + 160);
        }
        else
        {
            c.S0 = (uint)((int)c.SP + 160);
            c.A0 = mem.ReadU32(c.GP + 1140u);
            c.A1 = c.S0;
            c.A0 = (uint)((int)c.A0 + 16);
            c.RA = 0x80072150u;
            func_800A45E8(c, m);
            c.A0 = mem.ReadU32(c.GP + 1136u);
            c.A1 = c.S0;
            c.A0 = (uint)((int)c.A0 + 116);
            c.RA = 0x80072160u;
            func_800A4F4C(c, m);
            c.A0 = c.S0;
            goto L_80071FC0;
        }
        c.A0 = mem.ReadU32(c.GP + 1140u);
        c.A1 = c.S0;
        c.A0 = (uint)((int)c.A0 + 16);
        c.RA = 0x80072178u;
        func_800A45E8(c, m);
        c.A0 = c.S0;
    L_80071FC0:
        c.A1 = (uint)((int)c.SP + 16);
        c.A2 = (uint)((int)c.SP + 92);
        c.RA = 0x80072188u;
        func_800A4880(c, m);
        // Before func_800A45E8(SP+72, SP+104) runs, the words at SP+92 and SP+96 gain (S5+0 -
        // SP+56)>>16 and (S5+4 - SP+60)>>16. Those offsets were cleared above, so in effect they
        // gain the integer parts of S5's first two words.
        c.S1 = (uint)((int)c.SP + 72);
        c.A0 = c.S1;
        c.S0 = (uint)((int)c.SP + 104);
        c.A1 = c.S0;
        c.A2 = mem.ReadU32(c.S5 + 0u);
        c.V0 = mem.ReadU32(c.SP + 56u);
        c.V1 = mem.ReadU32(c.S5 + 4u);
        c.A3 = mem.ReadU32(c.SP + 60u);
        c.A2 = (uint)((int)c.A2 - (int)c.V0);
        c.A2 = (uint)((int)c.A2 >> 16);
        c.V0 = mem.ReadU32(c.SP + 92u);
        c.V1 = (uint)((int)c.V1 - (int)c.A3);
        c.V0 = (uint)((int)c.V0 + (int)c.A2);
        mem.WriteU32(c.SP + 92u, c.V0);
        c.V0 = mem.ReadU32(c.SP + 96u);
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = (uint)((int)c.V0 + (int)c.V1);
        mem.WriteU32(c.SP + 96u, c.V0);
        c.RA = 0x800721D4u;
        func_800A45E8(c, m);
        // The same bit 21 test picks the first argument of func_800A4E3C: the GP+1136 object +116
        // when set, the GP+1504 object +128 when clear. The other two arguments are SP+104 and
        // SP+72. S2 is zeroed first because it counts the vertex loop below.
        c.A0 = mem.ReadU32(c.GP + 1136u);
        c.V0 = mem.ReadU32(c.A0 + 20u);
        c.V1 = 2097152u;
        c.V0 = (uint)(c.V0 & c.V1);
        if (c.V0 == 0u)
        {
            c.A0 = (uint)((int)c.A0 + 116);
        }
        else
        {
            c.A0 = (uint)((int)c.A0 + 116);
            c.A1 = c.S0;
            c.A2 = c.S1;
            goto L_800721C0;
        }
        c.A1 = c.S0;
        c.A0 = mem.ReadU32(c.GP + 1504u);
        c.A2 = c.S1;
        c.A0 = (uint)((int)c.A0 + 128);
    L_800721C0:
        c.S2 = 0u;
        c.RA = 0x80072214u;
        func_800A4E3C(c, m);
        // The eight words at SP+72..100 go into GTE control registers 0–7 in order, so every Rtpt
        // and Rtps call below uses them.
        c.V0 = (uint)((int)c.SP + 72);
        c.T4 = mem.ReadU32(c.V0 + 0u);
        c.T5 = mem.ReadU32(c.V0 + 4u);
        Gte.WriteControl(0, c.T4, 0x80072220u);
        Gte.WriteControl(1, c.T5, 0x80072224u);
        c.T4 = mem.ReadU32(c.V0 + 8u);
        c.T5 = mem.ReadU32(c.V0 + 12u);
        c.T6 = mem.ReadU32(c.V0 + 16u);
        Gte.WriteControl(2, c.T4, 0x80072234u);
        Gte.WriteControl(3, c.T5, 0x80072238u);
        Gte.WriteControl(4, c.T6, 0x8007223Cu);
        c.T4 = mem.ReadU32(c.V0 + 20u);
        c.T5 = mem.ReadU32(c.V0 + 24u);
        Gte.WriteControl(5, c.T4, 0x80072248u);
        c.T6 = mem.ReadU32(c.V0 + 28u);
        Gte.WriteControl(6, c.T5, 0x80072250u);
        Gte.WriteControl(7, c.T6, 0x80072254u);
        // B = 2148466688+4060 holds the shared data read from here on: B+4 is a header H, B+16 a
        // per-face word list and B+20 the vertex array of 16-byte entries. B+260 and B+264 are a
        // lower bound L (saved at SP+192) and an upper bound U (kept in S5). B+268 and B+272 are
        // two three-byte mask triples, B+276 an index step and B+278 an XOR byte.
        c.V0 = 2148466688u;
        c.A0 = (uint)((int)c.V0 + 4060);
        c.A1 = mem.ReadU32(c.A0 + 4u);
        c.V0 = mem.ReadU32(c.A1 + 12u);
        c.S7 = mem.ReadU32(c.A0 + 260u);
        c.V1 = mem.ReadU32(c.V0 + 0u);
        mem.WriteU32(c.SP + 192u, c.S7);
        c.S5 = mem.ReadU32(c.A0 + 264u);
        c.T8 = mem.ReadU16(c.A1 + 4u);
        c.S3 = mem.ReadU32(c.A0 + 20u);
        // Vertex refresh, run H+4 times and skipped when that count is zero. For each 16-byte
        // vertex at S3, a word and a halfword from the next 8-byte source entry (starting at the
        // address stored at H+12's target) are copied to S3+8 and S3+12.
        if (c.T8 == 0u)
        {
            c.V0 = 2148401152u;
        }
        else
        {
            c.V0 = 2148401152u;
            c.T1 = (uint)((int)c.V0 - 11048);
            c.S7 = mem.ReadU32(c.SP + 192u);
            c.T0 = c.A0;
            c.A1 = (uint)((int)c.S3 + 4);
            c.A2 = c.V1;
            c.A3 = (uint)((int)c.S5 - (int)c.S7);
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.A2 + 0u);
                mem.WriteU32(c.A1 + 4u, c.V0);
                c.V0 = mem.ReadU16(c.A2 + 4u);
                mem.WriteU16(c.A1 + 8u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S3 + 0u);
                // The table word w at T1 + 4*idx (idx being the halfword at S3+0) becomes A0 =
                // 50*w >> 16 through shifts and adds (2w+w, <<3, +w, <<1). A0 is added to the
                // halfword at S3+10, and ((4*A0 + 255) << 16) / (U - L) is stored at S3+4. Each
                // clamped depth value is later multiplied by this S3+4 word. Example: w = 65536
                // gives A0 = 50 and (455<<16)/4096 = 7280 when U - L = 4096.
                c.V0 = (uint)((int)c.V0 << 2);
                c.V0 = (uint)((int)c.V0 + (int)c.T1);
                c.V1 = mem.ReadU32(c.V0 + 0u);
                c.V0 = (uint)((int)c.V1 << 1);
                c.V0 = (uint)((int)c.V0 + (int)c.V1);
                c.V0 = (uint)((int)c.V0 << 3);
                c.V0 = (uint)((int)c.V0 + (int)c.V1);
                c.V0 = (uint)((int)c.V0 << 1);
                c.A0 = (uint)((int)c.V0 >> 16);
                c.V0 = (uint)((int)c.A0 << 2);
                c.V0 = (uint)((int)c.V0 + 255);
                c.V0 = (uint)((int)c.V0 << 16);
                // When U - L is zero the divide is skipped and S3+4 receives whatever LO already
                // holds.
                if (c.A3 != 0u)
                {
                    if (c.V0 == 0x80000000u && c.A3 == uint.MaxValue)
                    {
                        c.LO = 0x80000000u;
                        c.HI = 0u;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.V0 / (int)c.A3);
                        c.HI = (uint)((int)c.V0 % (int)c.A3);
                    }
                }
                c.V0 = c.LO;
                c.S2 = (uint)((int)c.S2 + 1);
                c.V1 = mem.ReadU16(c.A1 + 6u);
                c.A2 = (uint)((int)c.A2 + 8);
                c.V1 = (uint)((int)c.V1 + (int)c.A0);
                mem.WriteU16(c.A1 + 6u, (ushort)c.V1);
                mem.WriteU32(c.A1 + 0u, c.V0);
                // The table index advances by the halfword at B+276 and wraps with &63, so it
                // always stays within 64 entries. Per vertex, S3 steps 16 bytes and the source
                // pointer 8.
                c.V0 = mem.ReadU16(c.S3 + 0u);
                c.V1 = mem.ReadU16(c.T0 + 276u);
                c.A1 = (uint)((int)c.A1 + 16);
                c.V0 = (uint)((int)c.V0 + (int)c.V1);
                c.V0 = (uint)((int)c.V0 & 63);
                mem.WriteU16(c.S3 + 0u, (ushort)c.V0);
                c.V0 = (uint)(((uint)c.S2 < (uint)c.T8) ? 1 : 0);
                if (c.V0 == 0u) break;
                c.S3 = (uint)((int)c.S3 + 16);
            }
            c.S3 = (uint)((int)c.S3 + 16);
        }
        // Face pass setup. T2 is the output cursor held in the word at 528482304+16, S2 walks the
        // per-face word list, T8 is the face total from the halfword at H+8 and T7 is the command
        // stream from H+16. S1 and FP hold the low-24-bit and top-8-bit masks used when linking
        // records.
        c.V0 = 2148466688u;
        c.V1 = (uint)((int)c.V0 + 4060);
        c.T2 = 528482304u;
        c.T2 = mem.ReadU32(c.T2 + 16u);
        c.V0 = mem.ReadU32(c.V1 + 4u);
        c.S2 = mem.ReadU32(c.V1 + 16u);
        c.T8 = mem.ReadU16(c.V0 + 8u);
        c.T7 = mem.ReadU32(c.V0 + 16u);
        if (c.T8 == 0u)
        {
            c.S6 = c.V1;
        }
        else
        {
            c.S6 = c.V1;
            c.T9 = (uint)((int)c.SP + 136);
            c.S1 = 16711680u;
            c.S1 = (uint)(c.S1 | 65535);
            c.FP = 4278190080u;
            do
            {
                Interrupts.Poll(c, m);
                // Each command starts with a signed halfword type and a halfword count n. Type 4
                // covers n three-vertex faces and type 5 covers n four-vertex faces at L_8007264C.
                // Any other type skips only the 4-byte header and, through continue, reaches the
                // loop test with T8 unchanged.
                c.A0 = mem.ReadU16(c.T7 + 2u);
                c.V0 = mem.ReadU16(c.T7 + 0u);
                c.V0 = (uint)((int)c.V0 << 16);
                c.V1 = (uint)((int)c.V0 >> 16);
                c.V0 = 4u;
                if (c.V1 == c.V0)
                {
                    c.T7 = (uint)((int)c.T7 + 4);
                }
                else
                {
                    c.T7 = (uint)((int)c.T7 + 4);
                    c.V0 = 5u;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = (uint)((int)c.A0 << 16);
                        goto L_8007264C;
                    }
                    c.V0 = (uint)((int)c.A0 << 16);
                    continue;
                }
                c.V0 = (uint)((int)c.A0 << 16);
                c.V0 = (uint)((int)c.V0 >> 16);
                // T8 drops by n up front, and S4 = n - 1 counts down in 16 bits until it reads -1,
                // so n = 0 runs no faces and n = 3 runs three. Example: T8 = 10 with n = 3 leaves
                // 7 for later commands.
                c.T8 = (uint)((int)c.T8 - (int)c.V0);
                c.V0 = (uint)((int)c.A0 - 1);
                c.S4 = c.V0;
                c.V0 = (uint)((int)c.V0 << 16);
                c.V0 = (uint)((int)c.V0 >> 16);
                c.S7 = 4294967295u;
                if (c.V0 == c.S7)
                {
                    c.T3 = c.T2;
                    goto L_8007290C;
                }
                c.T3 = c.T2;
                // Triangle entries in the stream are 16 bytes, with vertex indices at T7+0, T7+2
                // and T7+4 (T6 = T7+4), each scaled by 16 into the array at B+20. T3 is where the
                // next output record goes, and A1 = T3+7 addresses its bytes.
                c.T6 = (uint)((int)c.T7 + 4);
                c.A1 = (uint)((int)c.T2 + 7);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU16(c.T7 + 0u);
                    c.A0 = mem.ReadU32(c.S6 + 20u);
                    c.V1 = mem.ReadU16(c.T6 - 2u);
                    c.V0 = (uint)((int)c.V0 << 4);
                    c.S3 = (uint)((int)c.A0 + (int)c.V0);
                    c.V1 = (uint)((int)c.V1 << 4);
                    c.T4 = (uint)((int)c.A0 + (int)c.V1);
                    c.V0 = mem.ReadU16(c.T6 + 0u);
                    c.V1 = (uint)((int)c.T4 + 8);
                    c.V0 = (uint)((int)c.V0 << 4);
                    c.T5 = (uint)((int)c.A0 + (int)c.V0);
                    c.A0 = (uint)((int)c.S3 + 8);
                    c.V0 = (uint)((int)c.T5 + 8);
                    // The words at +8 and +12 of the three vertices feed GTE data registers 0–5,
                    // and Rtpt processes them. Registers 12–14 are then stored at T3+8, T3+16 and
                    // T3+24 whether or not the face is kept.
                    uint dataRead1 = mem.ReadU32(c.A0 + 0);
                    Gte.Write(0, dataRead1);
                    uint dataRead2 = mem.ReadU32(c.A0 + 4);
                    Gte.Write(1, dataRead2);
                    uint dataRead3 = mem.ReadU32(c.V1 + 0);
                    Gte.Write(2, dataRead3);
                    uint dataRead4 = mem.ReadU32(c.V1 + 4);
                    Gte.Write(3, dataRead4);
                    uint dataRead5 = mem.ReadU32(c.V0 + 0);
                    Gte.Write(4, dataRead5);
                    uint dataRead6 = mem.ReadU32(c.V0 + 4);
                    Gte.Write(5, dataRead6);
                    Gte.Rtpt(12, false);
                    // A per-face word of 1 selects the mask triple at B+268 and list slot 1; any
                    // other value selects B+272 and slot 2.
                    c.V1 = mem.ReadU32(c.S2 + 0u);
                    c.V0 = 1u;
                    if (c.V1 != c.V0)
                    {
                        c.A0 = 2u;
                    }
                    else
                    {
                        c.A0 = 2u;
                        c.A0 = c.V0;
                        c.T0 = (uint)((int)c.S6 + 268);
                        goto L_8007260C;
                    }
                    c.T0 = (uint)((int)c.S6 + 272);
                L_8007260C:
                    uint gteRead1 = Gte.Read(12);
                    mem.WriteU32(c.T3 + 8, gteRead1);
                    uint gteRead2 = Gte.Read(13);
                    mem.WriteU32(c.T3 + 16, gteRead2);
                    uint gteRead3 = Gte.Read(14);
                    mem.WriteU32(c.T3 + 24, gteRead3);
                    // x test on the low halfwords at T3+8, +16 and +24. The face is skipped when
                    // all three are negative, or when the first is non-negative and none is below
                    // the signed halfword at 528482304+152.
                    c.V0 = (uint)(short)mem.ReadU16(c.A1 + 1u);
                    if ((int)c.V0 < 0)
                    {
                        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 9u);
                        if ((int)c.V0 < 0)
                        {
                            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 17u);
                            if ((int)c.V0 < 0) goto L_80072A6C;
                        }
                        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 1u);
                    }
                    c.V1 = 528482304u;
                    c.V1 = (uint)(short)mem.ReadU16(c.V1 + 152u);
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 9u);
                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 17u);
                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                            if (c.V0 == 0u) goto L_80072A6C;
                        }
                    }
                    // y test, the same pattern on the high halfwords at T3+10, +18 and +26 against
                    // the signed halfword at 528482304+154.
                    c.V0 = (uint)(short)mem.ReadU16(c.A1 + 3u);
                    if ((int)c.V0 < 0)
                    {
                        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 11u);
                        if ((int)c.V0 < 0)
                        {
                            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 19u);
                            if ((int)c.V0 < 0) goto L_80072A6C;
                        }
                        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 3u);
                    }
                    c.V1 = 528482304u;
                    c.V1 = (uint)(short)mem.ReadU16(c.V1 + 154u);
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 11u);
                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 19u);
                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                            if (c.V0 == 0u) goto L_80072A6C;
                        }
                    }
                    // Registers 17–19 go to SP+136..144, and each value, walking from SP+144 down
                    // to SP+136, becomes clamp(z - L, 0, U). Example: L = 100 and U = 4096 turn z
                    // = 5000 into 4096 and z = 50 into 0.
                    uint gteRead4 = Gte.Read(17);
                    mem.WriteU32(c.T9, gteRead4);
                    uint gteRead5 = Gte.Read(18);
                    mem.WriteU32(c.T9 + 4, gteRead5);
                    uint gteRead6 = Gte.Read(19);
                    mem.WriteU32(c.T9 + 8, gteRead6);
                    c.S0 = 2u;
                    c.V1 = (uint)((int)c.T9 + 8);
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = mem.ReadU32(c.V1 + 0u);
                        c.S7 = mem.ReadU32(c.SP + 192u);
                        c.V0 = (uint)((int)c.V0 - (int)c.S7);
                        if ((int)c.V0 >= 0)
                        {
                            mem.WriteU32(c.V1 + 0u, c.V0);
                        }
                        else
                        {
                            mem.WriteU32(c.V1 + 0u, c.V0);
                            mem.WriteU32(c.V1 + 0u, 0u);
                            goto L_80072778;
                        }
                        c.V0 = (uint)((int)c.S5 < (int)c.V0 ? 1 : 0);
                        if (c.V0 != 0u)
                        {
                            mem.WriteU32(c.V1 + 0u, c.S5);
                        }
                    L_80072778:
                        c.S0 = (uint)((int)c.S0 - 1);
                        if ((int)c.S0 < 0) break;
                        c.V1 = (uint)((int)c.V1 - 4);
                    }
                    c.V1 = (uint)((int)c.V1 - 4);
                    // Shade per vertex: (vertex word +4 × clamped depth) >> 16, a logical shift of
                    // the low 32 bits, is capped at 255 and XORed with the byte at B+278. The
                    // three results land in SP+152, SP+153 and SP+154. Example: 7280 × 1000 >> 16
                    // = 111, while 7280 × 3000 gives 333 and caps to 255. A low word with its top
                    // bit set also caps to 255.
                    c.V1 = mem.ReadU32(c.S3 + 4u);
                    c.V0 = mem.ReadU32(c.SP + 136u);
                    product = (long)(int)c.V1 * (int)c.V0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.S7 = c.LO;
                    c.V1 = c.S7 >> 16;
                    c.V0 = (uint)((int)c.V1 < 256 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.V1 = 255u;
                    }
                    c.A3 = mem.ReadU8(c.S6 + 278u);
                    c.V0 = mem.ReadU32(c.SP + 140u);
                    mem.WriteU8(c.SP + 152u, (byte)c.V1);
                    c.T1 = (uint)(c.V1 ^ c.A3);
                    mem.WriteU8(c.SP + 152u, (byte)c.T1);
                    c.V1 = mem.ReadU32(c.T4 + 4u);
                    product = (long)(int)c.V1 * (int)c.V0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.S7 = c.LO;
                    c.V1 = c.S7 >> 16;
                    c.V0 = (uint)((int)c.V1 < 256 ? 1 : 0);
                    if (c.V0 != 0u)
                    {
                        c.A2 = (uint)(c.V1 ^ c.A3);
                    }
                    else
                    {
                        c.A2 = (uint)(c.V1 ^ c.A3);
                        c.V1 = 255u;
                        c.A2 = (uint)(c.V1 ^ c.A3);
                    }
                    mem.WriteU8(c.SP + 153u, (byte)c.A2);
                    c.V1 = mem.ReadU32(c.T5 + 4u);
                    c.V0 = mem.ReadU32(c.SP + 144u);
                    product = (long)(int)c.V1 * (int)c.V0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.S7 = c.LO;
                    c.V1 = c.S7 >> 16;
                    c.V0 = (uint)((int)c.V1 < 256 ? 1 : 0);
                    if (c.V0 != 0u)
                    {
                        c.V1 = (uint)(c.V1 ^ c.A3);
                    }
                    else
                    {
                        c.V1 = (uint)(c.V1 ^ c.A3);
                        c.V1 = 255u;
                        c.V1 = (uint)(c.V1 ^ c.A3);
                    }
                    // The face is skipped when all three shade bytes are zero after the XOR.
                    c.V0 = (uint)(c.T1 & 255);
                    if (c.V0 != 0u)
                    {
                        mem.WriteU8(c.SP + 154u, (byte)c.V1);
                    }
                    else
                    {
                        mem.WriteU8(c.SP + 154u, (byte)c.V1);
                        c.V0 = (uint)(c.A2 & 255);
                        if (c.V0 != 0u)
                        {
                            c.V0 = (uint)(c.V1 & 255);
                        }
                        else
                        {
                            c.V0 = (uint)(c.V1 & 255);
                            if (c.V0 == 0u) goto L_80072A6C;
                        }
                    }
                    // Each vertex's colour bytes are its shade ANDed with the three bytes of the
                    // chosen mask triple, written at T3+4..6, T3+12..14 and T3+20..22.
                    c.V0 = mem.ReadU8(c.SP + 152u);
                    c.V1 = mem.ReadU8(c.T0 + 0u);
                    c.V0 = (uint)(c.V0 & c.V1);
                    mem.WriteU8(c.A1 - 3u, (byte)c.V0);
                    c.V0 = mem.ReadU8(c.SP + 152u);
                    c.V1 = mem.ReadU8(c.T0 + 1u);
                    c.V0 = (uint)(c.V0 & c.V1);
                    mem.WriteU8(c.A1 - 2u, (byte)c.V0);
                    c.V0 = mem.ReadU8(c.SP + 152u);
                    c.V1 = mem.ReadU8(c.T0 + 2u);
                    c.V0 = (uint)(c.V0 & c.V1);
                    mem.WriteU8(c.A1 - 1u, (byte)c.V0);
                    c.V0 = mem.ReadU8(c.SP + 153u);
                    c.V1 = mem.ReadU8(c.T0 + 0u);
                    c.V0 = (uint)(c.V0 & c.V1);
                    mem.WriteU8(c.A1 + 5u, (byte)c.V0);
                    c.V0 = mem.ReadU8(c.SP + 153u);
                    c.V1 = mem.ReadU8(c.T0 + 1u);
                    c.V0 = (uint)(c.V0 & c.V1);
                    mem.WriteU8(c.A1 + 6u, (byte)c.V0);
                    c.V0 = mem.ReadU8(c.SP + 153u);
                    c.V1 = mem.ReadU8(c.T0 + 2u);
                    c.V0 = (uint)(c.V0 & c.V1);
                    mem.WriteU8(c.A1 + 7u, (byte)c.V0);
                    c.V0 = mem.ReadU8(c.SP + 154u);
                    c.V1 = mem.ReadU8(c.T0 + 0u);
                    c.V0 = (uint)(c.V0 & c.V1);
                    mem.WriteU8(c.A1 + 13u, (byte)c.V0);
                    c.V0 = mem.ReadU8(c.SP + 154u);
                    c.V1 = mem.ReadU8(c.T0 + 1u);
                    c.V0 = (uint)(c.V0 & c.V1);
                    mem.WriteU8(c.A1 + 14u, (byte)c.V0);
                    c.V0 = mem.ReadU8(c.SP + 154u);
                    c.V1 = mem.ReadU8(c.T0 + 2u);
                    c.V0 = (uint)(c.V0 & c.V1);
                    mem.WriteU8(c.A1 + 15u, (byte)c.V0);
                    // List insert: the slot is the word at 528482304+156 plus 4*A0, with A0 equal
                    // to 1 or 2. The record's first word keeps its top byte and takes the slot's
                    // low 24 bits; the slot then keeps its top byte and takes the low 24 bits of
                    // T3. The newest record therefore sits at the head and links to the one before
                    // it.
                    c.V0 = 528482304u;
                    c.V0 = mem.ReadU32(c.V0 + 156u);
                    c.A0 = (uint)((int)c.A0 << 2);
                    c.A0 = (uint)((int)c.A0 + (int)c.V0);
                    c.V0 = mem.ReadU32(c.T3 + 0u);
                    c.V1 = mem.ReadU32(c.A0 + 0u);
                    c.V0 = (uint)(c.V0 & c.FP);
                    c.V1 = (uint)(c.V1 & c.S1);
                    c.V0 = (uint)(c.V0 | c.V1);
                    c.V1 = (uint)(c.T3 & c.S1);
                    mem.WriteU32(c.T3 + 0u, c.V0);
                    c.V0 = mem.ReadU32(c.A0 + 0u);
                    c.T3 = (uint)((int)c.T3 + 28);
                    c.V0 = (uint)(c.V0 & c.FP);
                    c.V0 = (uint)(c.V0 | c.V1);
                    mem.WriteU32(c.A0 + 0u, c.V0);
                    // Bytes 6 at T3+3 and 50 at T3+7 fill the remaining header bytes. T3 and A1
                    // advance 28 bytes only for a kept face, so a skipped face's space is reused
                    // by the next one.
                    c.V0 = 6u;
                    mem.WriteU8(c.A1 - 4u, (byte)c.V0);
                    c.V0 = 50u;
                    mem.WriteU8(c.A1 + 0u, (byte)c.V0);
                    c.A1 = (uint)((int)c.A1 + 28);
                L_80072A6C:
                    c.T6 = (uint)((int)c.T6 + 16);
                    c.T7 = (uint)((int)c.T7 + 16);
                    c.V0 = (uint)((int)c.S4 - 1);
                    c.S4 = c.V0;
                    c.V0 = (uint)((int)c.V0 << 16);
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.S7 = 4294967295u;
                    if (c.V0 == c.S7) break;
                    c.S2 = (uint)((int)c.S2 + 4);
                }
                // After the group, S2 takes its final 4-byte step and the output cursor T2 catches
                // up with T3.
                c.S2 = (uint)((int)c.S2 + 4);
                c.T2 = c.T3;
                continue;
            L_8007264C:
                c.V0 = (uint)((int)c.V0 >> 16);
                c.T8 = (uint)((int)c.T8 - (int)c.V0);
                c.V0 = (uint)((int)c.A0 - 1);
                c.S4 = c.V0;
                c.V0 = (uint)((int)c.V0 << 16);
                c.V0 = (uint)((int)c.V0 >> 16);
                c.S7 = 4294967295u;
                if (c.V0 == c.S7)
                {
                    c.T3 = c.T2;
                }
                else
                {
                    c.T3 = c.T2;
                    c.T6 = (uint)((int)c.T7 + 6);
                    c.A2 = (uint)((int)c.T2 + 7);
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = mem.ReadU16(c.T7 + 0u);
                        c.A1 = mem.ReadU32(c.S6 + 20u);
                        c.V1 = mem.ReadU16(c.T6 - 4u);
                        c.A0 = mem.ReadU16(c.T6 - 2u);
                        c.V0 = (uint)((int)c.V0 << 4);
                        c.S3 = (uint)((int)c.A1 + (int)c.V0);
                        c.V1 = (uint)((int)c.V1 << 4);
                        c.T4 = (uint)((int)c.A1 + (int)c.V1);
                        c.A0 = (uint)((int)c.A0 << 4);
                        c.T5 = (uint)((int)c.A1 + (int)c.A0);
                        c.A0 = (uint)((int)c.S3 + 8);
                        c.V0 = mem.ReadU16(c.T6 + 0u);
                        c.V1 = (uint)((int)c.T4 + 8);
                        c.V0 = (uint)((int)c.V0 << 4);
                        c.A1 = (uint)((int)c.A1 + (int)c.V0);
                        c.V0 = (uint)((int)c.A1 + 8);
                        // Indices at T7+0, +2 and +6 go through Rtpt, and the one at T7+4 goes
                        // through Rtps afterwards. Register 14 is then stored at T3+32 and
                        // registers 16–19 at SP+136..148. The shading below pairs those four words
                        // with the vertices at T7+0, +2, +6 and +4 in that order.
                        uint dataRead1_1 = mem.ReadU32(c.A0 + 0);
                        Gte.Write(0, dataRead1_1);
                        uint dataRead2_1 = mem.ReadU32(c.A0 + 4);
                        Gte.Write(1, dataRead2_1);
                        uint dataRead3_1 = mem.ReadU32(c.V1 + 0);
                        Gte.Write(2, dataRead3_1);
                        uint dataRead4_1 = mem.ReadU32(c.V1 + 4);
                        Gte.Write(3, dataRead4_1);
                        uint dataRead5_1 = mem.ReadU32(c.V0 + 0);
                        Gte.Write(4, dataRead5_1);
                        uint dataRead6_1 = mem.ReadU32(c.V0 + 4);
                        Gte.Write(5, dataRead6_1);
                        Gte.Rtpt(12, false);
                        c.V1 = mem.ReadU32(c.S2 + 0u);
                        c.V0 = 1u;
                        if (c.V1 != c.V0)
                        {
                            c.A0 = 2u;
                        }
                        else
                        {
                            c.A0 = 2u;
                            c.A0 = c.V0;
                            c.T0 = (uint)((int)c.S6 + 268);
                            goto L_8007281C;
                        }
                        c.T0 = (uint)((int)c.S6 + 272);
                    L_8007281C:
                        uint gteRead1_1 = Gte.Read(12);
                        mem.WriteU32(c.T3 + 8, gteRead1_1);
                        uint gteRead2_1 = Gte.Read(13);
                        mem.WriteU32(c.T3 + 16, gteRead2_1);
                        uint gteRead3_1 = Gte.Read(14);
                        mem.WriteU32(c.T3 + 24, gteRead3_1);
                        c.V0 = (uint)((int)c.T5 + 8);
                        uint dataRead1_2 = mem.ReadU32(c.V0 + 0);
                        Gte.Write(0, dataRead1_2);
                        uint dataRead2_2 = mem.ReadU32(c.V0 + 4);
                        Gte.Write(1, dataRead2_2);
                        Gte.Rtps(12, false);
                        c.V0 = (uint)((int)c.T3 + 32);
                        uint gteRead4_1 = Gte.Read(14);
                        mem.WriteU32(c.V0 + 0, gteRead4_1);
                        uint gteRead5_1 = Gte.Read(16);
                        mem.WriteU32(c.T9, gteRead5_1);
                        uint gteRead6_1 = Gte.Read(17);
                        mem.WriteU32(c.T9 + 4, gteRead6_1);
                        uint gteRead7 = Gte.Read(18);
                        mem.WriteU32(c.T9 + 8, gteRead7);
                        uint gteRead8 = Gte.Read(19);
                        mem.WriteU32(c.T9 + 12, gteRead8);
                        // Culling extends the triangle tests to four points (halfwords at T3+8,
                        // +16, +24, +32). A face is skipped when all x are negative, or when the
                        // first x is non-negative and none is below the +152 limit; y is tested
                        // the same way against +154.
                        c.V0 = (uint)(short)mem.ReadU16(c.A2 + 1u);
                        if ((int)c.V0 < 0)
                        {
                            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 9u);
                            if ((int)c.V0 < 0)
                            {
                                c.V0 = (uint)(short)mem.ReadU16(c.A2 + 17u);
                                if ((int)c.V0 < 0)
                                {
                                    c.V0 = (uint)(short)mem.ReadU16(c.A2 + 25u);
                                    if ((int)c.V0 < 0) goto L_80072924;
                                }
                            }
                            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 1u);
                        }
                        c.V1 = 528482304u;
                        c.V1 = (uint)(short)mem.ReadU16(c.V1 + 152u);
                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 9u);
                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                            if (c.V0 == 0u)
                            {
                                c.V0 = (uint)(short)mem.ReadU16(c.A2 + 17u);
                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                if (c.V0 == 0u)
                                {
                                    c.V0 = (uint)(short)mem.ReadU16(c.A2 + 25u);
                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                    if (c.V0 == 0u) goto L_80072924;
                                }
                            }
                        }
                        c.V0 = (uint)(short)mem.ReadU16(c.A2 + 3u);
                        if ((int)c.V0 < 0)
                        {
                            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 11u);
                            if ((int)c.V0 < 0)
                            {
                                c.V0 = (uint)(short)mem.ReadU16(c.A2 + 19u);
                                if ((int)c.V0 < 0)
                                {
                                    c.V0 = (uint)(short)mem.ReadU16(c.A2 + 27u);
                                    if ((int)c.V0 < 0) goto L_80072924;
                                }
                            }
                            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 3u);
                        }
                        c.V1 = 528482304u;
                        c.V1 = (uint)(short)mem.ReadU16(c.V1 + 154u);
                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                        if (c.V0 != 0u)
                        {
                            c.S0 = 3u;
                        }
                        else
                        {
                            c.S0 = 3u;
                            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 11u);
                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                            if (c.V0 == 0u)
                            {
                                c.V0 = (uint)(short)mem.ReadU16(c.A2 + 19u);
                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                if (c.V0 == 0u)
                                {
                                    c.V0 = (uint)(short)mem.ReadU16(c.A2 + 27u);
                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                    if (c.V0 == 0u) goto L_80072924;
                                }
                            }
                        }
                        // The depth clamp covers four words, SP+148 down to SP+136, with the same
                        // L and U bounds. S0 = 3, set in the y test, drives the count.
                        c.V1 = (uint)((int)c.T9 + 12);
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = mem.ReadU32(c.V1 + 0u);
                            c.S7 = mem.ReadU32(c.SP + 192u);
                            c.V0 = (uint)((int)c.V0 - (int)c.S7);
                            if ((int)c.V0 >= 0)
                            {
                                mem.WriteU32(c.V1 + 0u, c.V0);
                            }
                            else
                            {
                                mem.WriteU32(c.V1 + 0u, c.V0);
                                mem.WriteU32(c.V1 + 0u, 0u);
                                goto L_80072A14;
                            }
                            c.V0 = (uint)((int)c.S5 < (int)c.V0 ? 1 : 0);
                            if (c.V0 != 0u)
                            {
                                mem.WriteU32(c.V1 + 0u, c.S5);
                            }
                        L_80072A14:
                            c.S0 = (uint)((int)c.S0 - 1);
                            if ((int)c.S0 < 0) break;
                            c.V1 = (uint)((int)c.V1 - 4);
                        }
                        c.V1 = (uint)((int)c.V1 - 4);
                        // Four shade bytes go to SP+152..155, built exactly as for triangles, and
                        // the face is skipped only when all four are zero.
                        c.V1 = mem.ReadU32(c.S3 + 4u);
                        c.V0 = mem.ReadU32(c.SP + 136u);
                        product = (long)(int)c.V1 * (int)c.V0;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.S7 = c.LO;
                        c.V1 = c.S7 >> 16;
                        c.V0 = (uint)((int)c.V1 < 256 ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            c.V1 = 255u;
                        }
                        c.A3 = mem.ReadU8(c.S6 + 278u);
                        c.V0 = mem.ReadU32(c.SP + 140u);
                        mem.WriteU8(c.SP + 152u, (byte)c.V1);
                        c.T2 = (uint)(c.V1 ^ c.A3);
                        mem.WriteU8(c.SP + 152u, (byte)c.T2);
                        c.V1 = mem.ReadU32(c.T4 + 4u);
                        product = (long)(int)c.V1 * (int)c.V0;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.S7 = c.LO;
                        c.V1 = c.S7 >> 16;
                        c.V0 = (uint)((int)c.V1 < 256 ? 1 : 0);
                        if (c.V0 != 0u)
                        {
                            c.T1 = (uint)(c.V1 ^ c.A3);
                        }
                        else
                        {
                            c.T1 = (uint)(c.V1 ^ c.A3);
                            c.V1 = 255u;
                            c.T1 = (uint)(c.V1 ^ c.A3);
                        }
                        mem.WriteU8(c.SP + 153u, (byte)c.T1);
                        c.V1 = mem.ReadU32(c.A1 + 4u);
                        c.V0 = mem.ReadU32(c.SP + 144u);
                        product = (long)(int)c.V1 * (int)c.V0;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.S7 = c.LO;
                        c.V1 = c.S7 >> 16;
                        c.V0 = (uint)((int)c.V1 < 256 ? 1 : 0);
                        if (c.V0 != 0u)
                        {
                            c.A1 = (uint)(c.V1 ^ c.A3);
                        }
                        else
                        {
                            c.A1 = (uint)(c.V1 ^ c.A3);
                            c.V1 = 255u;
                            c.A1 = (uint)(c.V1 ^ c.A3);
                        }
                        mem.WriteU8(c.SP + 154u, (byte)c.A1);
                        c.V1 = mem.ReadU32(c.T5 + 4u);
                        c.V0 = mem.ReadU32(c.SP + 148u);
                        product = (long)(int)c.V1 * (int)c.V0;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.S7 = c.LO;
                        c.V1 = c.S7 >> 16;
                        c.V0 = (uint)((int)c.V1 < 256 ? 1 : 0);
                        if (c.V0 != 0u)
                        {
                            c.V1 = (uint)(c.V1 ^ c.A3);
                        }
                        else
                        {
                            c.V1 = (uint)(c.V1 ^ c.A3);
                            c.V1 = 255u;
                            c.V1 = (uint)(c.V1 ^ c.A3);
                        }
                        c.V0 = (uint)(c.T2 & 255);
                        if (c.V0 != 0u)
                        {
                            mem.WriteU8(c.SP + 155u, (byte)c.V1);
                        }
                        else
                        {
                            mem.WriteU8(c.SP + 155u, (byte)c.V1);
                            c.V0 = (uint)(c.T1 & 255);
                            if (c.V0 != 0u)
                            {
                                c.V0 = (uint)(c.A1 & 255);
                            }
                            else
                            {
                                c.V0 = (uint)(c.A1 & 255);
                                if (c.V0 != 0u)
                                {
                                    c.V0 = (uint)(c.V1 & 255);
                                }
                                else
                                {
                                    c.V0 = (uint)(c.V1 & 255);
                                    if (c.V0 == 0u) goto L_80072924;
                                }
                            }
                        }
                        // Colour bytes per vertex are written at T3+4..6, +12..14, +20..22 and
                        // +28..30, each being the shade ANDed with the mask triple.
                        c.V0 = mem.ReadU8(c.SP + 152u);
                        c.V1 = mem.ReadU8(c.T0 + 0u);
                        c.V0 = (uint)(c.V0 & c.V1);
                        mem.WriteU8(c.A2 - 3u, (byte)c.V0);
                        c.V0 = mem.ReadU8(c.SP + 152u);
                        c.V1 = mem.ReadU8(c.T0 + 1u);
                        c.V0 = (uint)(c.V0 & c.V1);
                        mem.WriteU8(c.A2 - 2u, (byte)c.V0);
                        c.V0 = mem.ReadU8(c.SP + 152u);
                        c.V1 = mem.ReadU8(c.T0 + 2u);
                        c.V0 = (uint)(c.V0 & c.V1);
                        mem.WriteU8(c.A2 - 1u, (byte)c.V0);
                        c.V0 = mem.ReadU8(c.SP + 153u);
                        c.V1 = mem.ReadU8(c.T0 + 0u);
                        c.V0 = (uint)(c.V0 & c.V1);
                        mem.WriteU8(c.A2 + 5u, (byte)c.V0);
                        c.V0 = mem.ReadU8(c.SP + 153u);
                        c.V1 = mem.ReadU8(c.T0 + 1u);
                        c.V0 = (uint)(c.V0 & c.V1);
                        mem.WriteU8(c.A2 + 6u, (byte)c.V0);
                        c.V0 = mem.ReadU8(c.SP + 153u);
                        c.V1 = mem.ReadU8(c.T0 + 2u);
                        c.V0 = (uint)(c.V0 & c.V1);
                        mem.WriteU8(c.A2 + 7u, (byte)c.V0);
                        c.V0 = mem.ReadU8(c.SP + 154u);
                        c.V1 = mem.ReadU8(c.T0 + 0u);
                        c.V0 = (uint)(c.V0 & c.V1);
                        mem.WriteU8(c.A2 + 13u, (byte)c.V0);
                        c.V0 = mem.ReadU8(c.SP + 154u);
                        c.V1 = mem.ReadU8(c.T0 + 1u);
                        c.V0 = (uint)(c.V0 & c.V1);
                        mem.WriteU8(c.A2 + 14u, (byte)c.V0);
                        c.V0 = mem.ReadU8(c.SP + 154u);
                        c.V1 = mem.ReadU8(c.T0 + 2u);
                        c.V0 = (uint)(c.V0 & c.V1);
                        mem.WriteU8(c.A2 + 15u, (byte)c.V0);
                        c.V0 = mem.ReadU8(c.SP + 155u);
                        c.V1 = mem.ReadU8(c.T0 + 0u);
                        c.V0 = (uint)(c.V0 & c.V1);
                        mem.WriteU8(c.A2 + 21u, (byte)c.V0);
                        c.V0 = mem.ReadU8(c.SP + 155u);
                        c.V1 = mem.ReadU8(c.T0 + 1u);
                        c.V0 = (uint)(c.V0 & c.V1);
                        mem.WriteU8(c.A2 + 22u, (byte)c.V0);
                        c.V0 = mem.ReadU8(c.SP + 155u);
                        c.V1 = mem.ReadU8(c.T0 + 2u);
                        c.V0 = (uint)(c.V0 & c.V1);
                        mem.WriteU8(c.A2 + 23u, (byte)c.V0);
                        // Same list insert as for triangles, followed by header bytes 8 at T3+3
                        // and 58 at T3+7. T3 and A2 advance 36 bytes only for a kept face.
                        c.V0 = 528482304u;
                        c.V0 = mem.ReadU32(c.V0 + 156u);
                        c.A0 = (uint)((int)c.A0 << 2);
                        c.A0 = (uint)((int)c.A0 + (int)c.V0);
                        c.V0 = mem.ReadU32(c.T3 + 0u);
                        c.V1 = mem.ReadU32(c.A0 + 0u);
                        c.V0 = (uint)(c.V0 & c.FP);
                        c.V1 = (uint)(c.V1 & c.S1);
                        c.V0 = (uint)(c.V0 | c.V1);
                        c.V1 = (uint)(c.T3 & c.S1);
                        mem.WriteU32(c.T3 + 0u, c.V0);
                        c.V0 = mem.ReadU32(c.A0 + 0u);
                        c.T3 = (uint)((int)c.T3 + 0x24);
                        c.V0 = (uint)(c.V0 & c.FP);
                        c.V0 = (uint)(c.V0 | c.V1);
                        mem.WriteU32(c.A0 + 0u, c.V0);
                        c.V0 = 8u;
                        mem.WriteU8(c.A2 - 4u, (byte)c.V0);
                        c.V0 = 58u;
                        mem.WriteU8(c.A2 + 0u, (byte)c.V0);
                        c.A2 = (uint)((int)c.A2 + 36);
                    L_80072924:
                        c.T6 = (uint)((int)c.T6 + 20);
                        c.T7 = (uint)((int)c.T7 + 20);
                        c.V0 = (uint)((int)c.S4 - 1);
                        c.S4 = c.V0;
                        c.V0 = (uint)((int)c.V0 << 16);
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.S7 = 4294967295u;
                        if (c.V0 == c.S7) break;
                        c.S2 = (uint)((int)c.S2 + 4);
                    }
                    c.S2 = (uint)((int)c.S2 + 4);
                }
            // T2 carries the output cursor into the next command, and the pass ends once T8 reads
            // exactly zero.
            L_8007290C:
                c.T2 = c.T3;
            } while (c.T8 != 0u);
        }
        // The final cursor is written back to 528482304+16. k, the word at 528482304+4, picks two
        // 32-byte entries: one at 2148466688+4084 + 32*k and one 64 bytes further on. They are
        // spliced at the heads of slots 1 and 2 with the same 24-bit link, so each ends up ahead
        // of that slot's faces. Example: k = 1 uses offsets 4116 and 4180.
        c.T0 = 16711680u;
        c.T0 = (uint)(c.T0 | 65535);
        c.A2 = 2148466688u;
        c.A2 = (uint)((int)c.A2 + 4084);
        c.A0 = 528482304u;
        c.A0 = mem.ReadU32(c.A0 + 4u);
        c.A3 = 528482304u;
        c.A3 = mem.ReadU32(c.A3 + 156u);
        c.T1 = 4278190080u;
        c.At = 528482304u;
        mem.WriteU32(c.At + 16u, c.T2);
        c.A0 = (uint)((int)c.A0 << 5);
        c.A1 = (uint)((int)c.A0 + (int)c.A2);
        c.A2 = (uint)((int)c.A2 + 64);
        c.A0 = (uint)((int)c.A0 + (int)c.A2);
        c.V1 = mem.ReadU32(c.A1 + 0u);
        c.V0 = mem.ReadU32(c.A3 + 4u);
        c.V1 = (uint)(c.V1 & c.T1);
        c.V0 = (uint)(c.V0 & c.T0);
        c.V1 = (uint)(c.V1 | c.V0);
        mem.WriteU32(c.A1 + 0u, c.V1);
        c.V0 = mem.ReadU32(c.A3 + 4u);
        c.A1 = (uint)(c.A1 & c.T0);
        c.V0 = (uint)(c.V0 & c.T1);
        c.V0 = (uint)(c.V0 | c.A1);
        mem.WriteU32(c.A3 + 4u, c.V0);
        c.V1 = mem.ReadU32(c.A0 + 0u);
        c.V0 = mem.ReadU32(c.A3 + 8u);
        c.V1 = (uint)(c.V1 & c.T1);
        c.V0 = (uint)(c.V0 & c.T0);
        c.V1 = (uint)(c.V1 | c.V0);
        mem.WriteU32(c.A0 + 0u, c.V1);
        c.V0 = mem.ReadU32(c.A3 + 8u);
        c.A0 = (uint)(c.A0 & c.T0);
        c.V0 = (uint)(c.V0 & c.T1);
        c.V0 = (uint)(c.V0 | c.A0);
        mem.WriteU32(c.A3 + 8u, c.V0);
        // Restores RA, FP and S0–S7 from SP+200..236 and releases the 240-byte frame.
        c.RA = mem.ReadU32(c.SP + 236u);
        c.FP = mem.ReadU32(c.SP + 232u);
        c.S7 = mem.ReadU32(c.SP + 228u);
        c.S6 = mem.ReadU32(c.SP + 224u);
        c.S5 = mem.ReadU32(c.SP + 220u);
        c.S4 = mem.ReadU32(c.SP + 216u);
        c.S3 = mem.ReadU32(c.SP + 212u);
        c.S2 = mem.ReadU32(c.SP + 208u);
        c.S1 = mem.ReadU32(c.SP + 204u);
        c.S0 = mem.ReadU32(c.SP + 200u);
        c.SP = (uint)((int)c.SP + 240);
        return;
    }
}
