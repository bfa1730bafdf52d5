/*
 * Converts the stored offsets in a loaded data block into absolute addresses, then runs per-entry
 * setup and update calls over the block's entries. func_800B3430 takes the block base in A0 and
 * keeps it in S5. The word at base+8 holds flags, base+12 holds an entry count, and 44-byte
 * entries begin at base+16. Flag bit 1 guards the one-time offset conversion and bit 2 guards a
 * one-time per-entry call, so repeated calls skip both and run only the final per-entry loop.
 * func_800B36CC hands all of its work to CullPatch.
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
    public static void func_800B3430(CpuContext c, IMemory m)
    {
        // Registers S0–S6 and RA are saved in a 48-byte frame so the nested calls below can
        // overwrite them; they are restored from the same slots before returning.
        var a = (PSMemory)m;
        c.SP -= 48u;
        a.WriteU32(c.SP + 36, c.S5);
        c.S5 = c.A0;
        a.WriteU32(c.SP + 44, c.RA);
        a.WriteU32(c.SP + 40, c.S6);
        a.WriteU32(c.SP + 32, c.S4);
        a.WriteU32(c.SP + 28, c.S3);
        a.WriteU32(c.SP + 24, c.S2);
        a.WriteU32(c.SP + 20, c.S1);
        a.WriteU32(c.SP + 16, c.S0);
        // Bit 1 of the flags word marks the offsets as already converted; skipping this step when
        // it is set stops a second call from adding the base twice.
        c.V0 = a.ReadU32(c.S5 + 8);
        c.V0 &= 1u;
        if (c.V0 == 0u)
        {
            c.V0 = a.ReadU32(c.S5 + 12);
            if (c.V0 == 0u)
            {
                c.S3 = 0u;
            }
            else
            {
                c.S3 = 0u;
                c.S6 = unchecked((uint)-1);
                // S1 points 32 bytes into the current entry, so S1-20 is entry+12, S1-16 is
                // entry+16, S1-12 is entry+20 and S1-4 is entry+28. S1-30 is the u16 count at
                // entry+2 and S1-22 is the u16 count at entry+10. The loop is entered only with a
                // nonzero count and re-reads the count from base+12 on each pass.
                c.S1 = c.S5 + 48u;
                while (true)
                {
                    // Interrupts.Poll runs once per pass of each loop so pending interrupts are
                    // serviced during long walks.
                    Interrupts.Poll(c, m);
                    // entry+12 and entry+16 are converted without a zero check, so a zero offset
                    // becomes the base address itself.
                    c.V0 = a.ReadU32(c.S1 + unchecked((uint)-20));
                    c.S2 = 0u;
                    c.V0 = c.S5 + c.V0;
                    a.WriteU32(c.S1 + unchecked((uint)-20), c.V0);
                    c.A1 = c.V0;
                    c.V0 = a.ReadU32(c.S1 + unchecked((uint)-16));
                    c.V1 = a.ReadU16(c.S1 + unchecked((uint)-30));
                    c.V0 = c.S5 + c.V0;
                    if (c.V1 == 0u)
                    {
                        a.WriteU32(c.S1 + unchecked((uint)-16), c.V0);
                    }
                    else
                    {
                        a.WriteU32(c.S1 + unchecked((uint)-16), c.V0);
                        // Walks entry+2 records of 16 bytes, starting from the converted entry+12
                        // pointer: words 0 and 4 always get the base added, but word 8 gets it
                        // only when nonzero, so zero stays a null marker.
                        c.A0 = c.A1 + 8u;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = a.ReadU32(c.A1);
                            c.V0 = c.S5 + c.V0;
                            a.WriteU32(c.A1, c.V0);
                            c.V0 = a.ReadU32(c.A0 + unchecked((uint)-4));
                            c.V1 = a.ReadU32(c.A0);
                            c.V0 = c.S5 + c.V0;
                            if (c.V1 == 0u)
                            {
                                a.WriteU32(c.A0 + unchecked((uint)-4), c.V0);
                            }
                            else
                            {
                                a.WriteU32(c.A0 + unchecked((uint)-4), c.V0);
                                c.V0 = c.S5 + c.V1;
                                a.WriteU32(c.A0, c.V0);
                            }
                            c.A0 += 16u;
                            c.V0 = a.ReadU16(c.S1 + unchecked((uint)-30));
                            c.S2 += 1u;
                            c.V0 = c.S2 < c.V0 ? 1u : 0u;
                            if (c.V0 == 0u) break;
                            c.A1 += 16u;
                        }
                        c.A1 += 16u;
                    }
                    c.V0 = a.ReadU32(c.S1 + unchecked((uint)-12));
                    if (c.V0 == 0u)
                    {
                        c.V0 = c.S5 + c.V0;
                    }
                    else
                    {
                        c.V0 = c.S5 + c.V0;
                        // When nonzero, entry+20 points to entry+10 records of 12 bytes. S2 starts
                        // at count-1 and the loop breaks after the pass where S2 is zero, so a
                        // count of 3 runs passes with S2 = 2, 1, 0, which is exactly three passes.
                        c.S2 = a.ReadU16(c.S1 + unchecked((uint)-22));
                        a.WriteU32(c.S1 + unchecked((uint)-12), c.V0);
                        c.V1 = c.S2;
                        if (c.V1 == 0u)
                        {
                            c.S2 -= 1u;
                        }
                        else
                        {
                            c.S2 -= 1u;
                            // S4 is the entry index truncated to 16 bits, passed as the second
                            // argument to both helper calls.
                            c.S4 = c.S3 & 65535u;
                            c.S0 = c.V0 + 8u;
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                // The byte at record+1 selects the handling: bit 0 takes
                                // precedence over bit 1, and a record with neither bit keeps its
                                // words unchanged.
                                c.V1 = a.ReadU8(c.S0 + unchecked((uint)-7));
                                c.V0 = c.V1 & 1u;
                                if (c.V0 == 0u)
                                {
                                    c.V0 = c.V1 & 2u;
                                    if (c.V0 == 0u)
                                    {
                                        c.A0 = c.S5;
                                    }
                                    else
                                    {
                                        c.A0 = c.S5;
                                        // With bit 1 set, both helpers get (base, entry index, u16
                                        // at record+2), and their results fill record+4 and then
                                        // record+8.
                                        c.A2 = a.ReadU16(c.S0 + unchecked((uint)-6));
                                        c.A1 = c.S4;
                            c.RA = 0x800B3568u;
                            func_8009A798(c, m);
                                        c.A0 = c.S5;
                                        c.A2 = a.ReadU16(c.S0 + unchecked((uint)-6));
                                        c.A1 = c.S4;
                                        a.WriteU32(c.S0 + unchecked((uint)-4), c.V0);
                            c.RA = 0x800B357Cu;
                            func_8009A83C(c, m);
                                        a.WriteU32(c.S0, c.V0);
                                    }
                                }
                                else
                                {
                                    c.V0 = c.V1 & 2u;
                                    // With bit 0 set, record+4 becomes the first word of the
                                    // entry+12 table plus eight bytes per unit of record+2, and
                                    // record+8 is cleared; for example, record+2 = 5 gives that
                                    // word + 40.
                                    c.V0 = a.ReadU32(c.S1 + unchecked((uint)-20));
                                    c.V1 = a.ReadU16(c.S0 + unchecked((uint)-6));
                                    c.V0 = a.ReadU32(c.V0);
                                    c.V1 = c.V1 << 3;
                                    a.WriteU32(c.S0, 0u);
                                    c.V0 = c.V0 + c.V1;
                                    a.WriteU32(c.S0 + unchecked((uint)-4), c.V0);
                                }
                                c.S0 += 12u;
                                c.V0 = c.S2;
                                if (c.V0 == 0u) break;
                                c.S2 -= 1u;
                            }
                            c.S2 -= 1u;
                        }
                    }
                    // entry+32 is converted before the entry+28 walk because that walk adds
                    // entry+32 as its base.
                    c.V0 = a.ReadU32(c.S1);
                    if (c.V0 == 0u)
                    {
                        c.V0 = c.S5 + c.V0;
                    }
                    else
                    {
                        c.V0 = c.S5 + c.V0;
                        a.WriteU32(c.S1, c.V0);
                    }
                    c.V0 = a.ReadU32(c.S1 + unchecked((uint)-4));
                    if (c.V0 == 0u)
                    {
                        c.V0 = c.S5 + c.V0;
                    }
                    else
                    {
                        c.V0 = c.S5 + c.V0;
                        a.WriteU32(c.S1 + unchecked((uint)-4), c.V0);
                        // These records are 36 bytes long; A0 sits at record+2, so A0+30 is the
                        // word at record+32 and A0 itself is the u16 at record+0. A word of
                        // 0xFFFFFFFF becomes 0; any other value is scaled by 32 and added to
                        // entry+32, so index 3 yields entry+32's pointer + 96. The walk has no
                        // count and stops after the first record whose u16 has the 2 bit set, so
                        // the table must contain such a record.
                        c.A0 = c.V0 + 2u;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V1 = a.ReadU32(c.A0 + 30);
                            if (c.V1 != c.S6)
                            {
                                c.V1 = c.V1 << 5;
                                c.V0 = a.ReadU32(c.S1);
                                c.V0 = c.V0 + c.V1;
                                a.WriteU32(c.A0 + 30, c.V0);
                            }
                            else
                            {
                                c.V1 = c.V1 << 5;
                                a.WriteU32(c.A0 + 30, 0u);
                            }
                            c.V0 = a.ReadU16(c.A0);
                            c.V0 &= 2u;
                            if (c.V0 != 0u) break;
                            c.A0 += 36u;
                        }
                        c.A0 += 36u;
                    }
                    c.V0 = a.ReadU32(c.S5 + 12);
                    c.S3 += 1u;
                    c.V0 = c.S3 < c.V0 ? 1u : 0u;
                    if (c.V0 == 0u) break;
                    c.S1 += 44u;
                }
                c.S1 += 44u;
            }
            c.V0 = a.ReadU32(c.S5 + 8);
            // Bit 1 is set only after every entry has been processed, marking the conversion as
            // done.
            c.V0 |= 1u;
            a.WriteU32(c.S5 + 8, c.V0);
        }
        c.V0 = a.ReadU32(c.S5 + 8);
        c.V0 &= 2u;
        // Bit 2 of the flags guards a one-time call of func_80099C0C on each entry address, whose
        // result is stored at entry+24.
        if (c.V0 != 0u)
        {
            c.S0 = c.S5 + 16u;
        }
        else
        {
            c.S0 = c.S5 + 16u;
            c.V0 = a.ReadU32(c.S5 + 12);
            if (c.V0 == 0u)
            {
                c.S3 = 0u;
            }
            else
            {
                c.S3 = 0u;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.A0 = c.S0;
                    c.RA = 0x800B3648u;
                    func_80099C0C(c, m);
                    a.WriteU32(c.S0 + 24, c.V0);
                    c.V0 = a.ReadU32(c.S5 + 12);
                    c.S3 += 1u;
                    c.V0 = c.S3 < c.V0 ? 1u : 0u;
                    if (c.V0 == 0u) break;
                    c.S0 += 44u;
                }
                c.S0 += 44u;
            }
            c.V0 = a.ReadU32(c.S5 + 8);
            c.V0 |= 2u;
            a.WriteU32(c.S5 + 8, c.V0);
            // S0 is reset to the first entry because the loop above left it past the last one.
            c.S0 = c.S5 + 16u;
        }
        // This loop runs on every call, after both one-time steps: func_80099C80 gets each entry
        // address with a second argument of 0, and nothing is stored from its result.
        c.V0 = a.ReadU32(c.S5 + 12);
        if (c.V0 == 0u)
        {
            c.S3 = 0u;
        }
        else
        {
            c.S3 = 0u;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.A0 = c.S0;
                c.A1 = 0u;
                c.RA = 0x800B3690u;
                func_80099C80(c, m);
                c.V0 = a.ReadU32(c.S5 + 12);
                c.S3 += 1u;
                c.V0 = c.S3 < c.V0 ? 1u : 0u;
                if (c.V0 == 0u) break;
                c.S0 += 44u;
            }
            c.S0 += 44u;
        }
        // Restores the registers from the frame slots written on entry and releases the 48 bytes.
        c.RA = a.ReadU32(c.SP + 44);
        c.S6 = a.ReadU32(c.SP + 40);
        c.S5 = a.ReadU32(c.SP + 36);
        c.S4 = a.ReadU32(c.SP + 32);
        c.S3 = a.ReadU32(c.SP + 28);
        c.S2 = a.ReadU32(c.SP + 24);
        c.S1 = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP += 48;
    }
    /// <summary>
    /// func_800B36CC passes its context and memory straight to CullPatch.func_800B36CC and does
    /// nothing else.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800B36CC(CpuContext c, IMemory m)
    {
        CullPatch.func_800B36CC(c, m);
    }
    }
}
