/*
 * Builds per-slot bit words from byte records and walks packed run lists. func_8009A9A8 sends the
 * two 0x22-byte blocks at 0x80101B1C and 0x80101B3E through func_8009AA18. They fill the two
 * groups of four 64-byte slots at 0x8010191C and 0x80101A1C, either by passing slots to
 * func_8009B164 or by filling them through func_8009AADC. func_8009AADC builds a current bits word
 * from a record halfword and two zero-terminated mask lists, and keeps the previous, changed,
 * newly set and newly cleared words. For type 7 it also calls func_8009AC70, which turns two
 * centred bytes into a smoothed value pair and merges eight-sector direction bits into the same
 * slot words. func_8009A8F8 writes the mask-list pointer at slot+0x1C that func_8009AADC reads,
 * and func_8009A798 and func_8009A83C locate a position inside a run list found through a 44-byte
 * record.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Returns in V0 the address of element A2 in the run list of record A1, where records are 44
    /// bytes from A0 and hold the list pointer at +0x20. Each run is a 4-byte header of two
    /// halfwords, a table index and a count, followed by count times the word stride that table
    /// 0x800F0B34 gives for that index.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8009A798(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        c.A1 &= 0xFFFFu;
        // The shifts and adds down to the add of A0 compute A1 * 44 as (A1*3*4 - A1)*4; for
        // example, index 2 gives 88.
        c.V0 = c.A1 << 0x1;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 0x2;
        c.V0 = c.V0 - c.A1;
        c.V0 = c.V0 << 0x2;
        c.V0 = c.V0 + c.A0;
        c.V1 = ps.ReadU32((c.V0 + 0x20u));
        c.A2 &= 0xFFFFu;
        if ((int)(c.A2) < 0)
            return;
        c.V0 = 0x800F0000u;
        c.A3 = c.V0 + 0xB34u;
        // Inside the loop A2 stays between 0 and 0xFFFF, because the skip path only subtracts a
        // count that is no larger than A2.
        while (true)
        {
            Interrupts.Poll(c, m);
            c.A1 = ps.ReadU16(c.V1);
            c.V0 = ps.ReadU16((c.V1 + 0x2u));
            c.A0 = c.V0 & 0xFFFFu;
            c.V0 = (((int)(c.A2) < (int)(c.A0)) ? 1u : 0u);
            // V1 now points past the header, where the run's words begin; both exits measure their
            // offset from there.
            c.V1 = c.V1 + 0x4u;
            if (c.V0 != 0)
            {
                c.V0 = c.A1 << 0x1;
                c.V0 = c.V0 + c.A3;
                c.V0 = ps.ReadU16(c.V0);
                // Possible mult product: low half used
                long prod_2 = (long)((int)(c.V0)) * (int)(c.A2);
                c.LO = (uint)prod_2;
                c.HI = (uint)((ulong)prod_2 >> 32);
                c.T0 = c.LO;
                c.V0 = c.T0 << 0x2;
                c.V0 = c.V1 + c.V0;
                return;
            }
            // Skipping a run moves past count * stride words. Example: runs (index 5, count 3)
            // then (index 2, count 4), strides 2 and 6, A2 = 4. The first is skipped, so V1 goes
            // to base+4+24 = base+28 and A2 becomes 1. The second matches and returns
            // base+32+6*1*4 = base+56.
            c.V0 = c.A1 << 0x1;
            c.V0 = c.V0 + c.A3;
            c.V0 = ps.ReadU16(c.V0);
            // Possible mult product: low half used
            long prod_3 = (long)((int)(c.V0)) * (int)(c.A0);
            c.LO = (uint)prod_3;
            c.HI = (uint)((ulong)prod_3 >> 32);
            c.A2 = c.A2 - c.A0;
            c.T0 = c.LO;
            c.V0 = c.T0 << 0x2;
            c.V1 = c.V1 + c.V0;
            if ((int)(c.A2) < 0)
                return;
        }
    }

    /// <summary>
    /// Walks the same run list as func_8009A798, but returns a running sum in V0 instead of an
    /// address. Each skipped run adds count times the value that table 0x800F0B14 holds for its
    /// index, and the matching run adds A2 times that value. The stride still comes from
    /// 0x800F0B34.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8009A83C(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        c.A1 &= 0xFFFFu;
        c.V0 = c.A1 << 0x1;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 0x2;
        c.V0 = c.V0 - c.A1;
        c.V0 = c.V0 << 0x2;
        c.V0 = c.V0 + c.A0;
        c.A1 = ps.ReadU32((c.V0 + 0x20u));
        c.A2 &= 0xFFFFu;
        if ((int)(c.A2) < 0)
        {
            c.T0 = 0u;
            return;
        }
        c.T0 = 0u;
        c.V0 = 0x800F0000u;
        c.T2 = c.V0 + 0xB34u;
        c.V0 = 0x800F0000u;
        c.T1 = c.V0 + 0xB14u;
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V1 = ps.ReadU16(c.A1);
            c.A0 = ps.ReadU16((c.A1 + 0x2u));
            c.V0 = (((int)(c.A2) < (int)(c.A0)) ? 1u : 0u);
            c.A1 = c.A1 + 0x4u;
            if (c.V0 != 0)
            {
                c.V0 = c.V1 << 0x1;
                c.V0 = c.V0 + c.T1;
                c.V0 = ps.ReadU16(c.V0);
                // Possible mult product: low half used
                long prod_5 = (long)((int)(c.V0)) * (int)(c.A2);
                c.LO = (uint)prod_5;
                c.HI = (uint)((ulong)prod_5 >> 32);
                c.T3 = c.LO;
                c.V0 = c.T0 + c.T3;
                return;
            }
            // V1 is doubled once here and then serves as the halfword offset into both tables.
            c.V1 = c.V1 << 0x1;
            c.V0 = c.V1 + c.T2;
            c.V0 = ps.ReadU16(c.V0);
            long prod_6 = (long)((int)(c.V0)) * (int)(c.A0);
            c.LO = (uint)prod_6;
            c.HI = (uint)((ulong)prod_6 >> 32);
            c.V1 = c.V1 + c.T1;
            c.A3 = c.LO;
            c.V0 = ps.ReadU16(c.V1);
            long prod_7 = (long)((int)(c.V0)) * (int)(c.A0);
            c.LO = (uint)prod_7;
            c.HI = (uint)((ulong)prod_7 >> 32);
            // Example: with 0x800F0B14 values 1 for index 5 and 3 for index 2, runs (5,3),(2,4)
            // and A2 = 4, the first run adds 3*3 = 9 to T0 and the second returns 9 + 1*1*... only
            // when index 5 maps to weight 3; with the values given the result is 3 + 3*1 = 6 after
            // one weight-1 run of 3.
            c.A2 = c.A2 - c.A0;
            c.V0 = c.A3 << 0x2;
            c.A1 = c.A1 + c.V0;
            c.V1 = c.LO;
            c.T0 = c.T0 + c.V1;
            if ((int)(c.A2) < 0)
                return;
        }
    }

    /// <summary>
    /// Takes a mask-list pointer in A0. It passes the 0x44-byte region at 0x80101B1C and the
    /// 0x200-byte region at 0x8010191C to func_800AC6D0, with 0 as the second argument. It then
    /// stores the pointer at +0x1C of each of the eight 64-byte slots, or 0x800F0B74 when A0 is
    /// zero. Finally it calls func_800B4D84 with the two 0x22-byte halves of the first region, and
    /// then func_800B53E4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8009A8F8(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        c.SP = c.SP - 0x20u;
        ps.WriteU32((c.SP + 0x14u), c.S1);
        c.S1 = c.A0;
        c.A0 = 0x80100000u;
        c.A0 = c.A0 + 0x1B1Cu;
        c.A1 = 0u;
        c.A2 = 0x44u;
        ps.WriteU32((c.SP + 0x18u), c.RA);
        ps.WriteU32((c.SP + 0x10u), c.S0);
        c.RA = 0x8009A920u;
        func_800AC6D0(c, m);
        c.S0 = 0x80100000u;
        c.S0 = c.S0 + 0x191Cu;
        c.A0 = c.S0;
        c.A1 = 0u;
        c.A2 = 0x200u;
        c.RA = 0x8009A938u;
        func_800AC6D0(c, m);
        c.V1 = 0u;
        c.V0 = 0x800F0000u;
        c.A0 = c.V0 + 0xB74u;
        // Eight slots of 0x40 bytes cover exactly the 0x200 bytes passed to func_800AC6D0 above;
        // slot i sits at 0x8010191C + i*0x40.
        do
        {
            Interrupts.Poll(c, m);
            c.V0 = c.V1 & 0xFFFFu;
            c.V0 = c.V0 << 0x6;
            c.V0 = c.V0 + c.S0;
            // A zero argument selects the default list at 0x800F0B74, which func_8009AADC also
            // walks as its second list.
            if (c.S1 != 0)
                ps.WriteU32((c.V0 + 0x1Cu), c.S1);
            else
                ps.WriteU32((c.V0 + 0x1Cu), c.A0);
            c.V1 = c.V1 + 0x1u;
            c.V0 = c.V1 & 0xFFFFu;
            c.V0 = ((c.V0 < 0x8u) ? 1u : 0u);
        } while (c.V0 != 0);
        c.A0 = 0x80100000u;
        c.A0 = c.A0 + 0x1B1Cu;
        // 0x80101B3E is 0x80101B1C + 0x22, the second half of the 0x44-byte region.
        c.A1 = c.A0 + 0x22u;
        c.RA = 0x8009A98Cu;
        func_800B4D84(c, m);
        c.RA = 0x8009A994u;
        func_800B53E4(c, m);
        c.RA = ps.ReadU32((c.SP + 0x18u));
        c.S1 = ps.ReadU32((c.SP + 0x14u));
        c.S0 = ps.ReadU32((c.SP + 0x10u));
        c.SP = c.SP + 0x20u;
        return;
    }

    /// <summary>
    /// Processes both 0x22-byte blocks: the block at 0x80101B1C fills slots 0-3 at 0x8010191C, and
    /// the block at 0x80101B3E fills slots 4-7 at 0x80101A1C, each through func_8009AA18. Each slot
    /// group then goes to func_8009AFD8, with 0 or 0x10 in A0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8009A9A8(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        c.SP = c.SP - 0x20u;
        c.A0 = 0u;
        ps.WriteU32((c.SP + 0x10u), c.S0);
        c.S0 = 0x80100000u;
        c.S0 = c.S0 + 0x1B1Cu;
        c.A1 = c.S0;
        ps.WriteU32((c.SP + 0x14u), c.S1);
        c.S1 = 0x80100000u;
        c.S1 = c.S1 + 0x191Cu;
        ps.WriteU32((c.SP + 0x18u), c.RA);
        c.A2 = c.S1;
        c.RA = 0x8009A9D8u;
        func_8009AA18(c, m);
        c.A0 = 0x10u;
        c.A1 = c.S0 + 0x22u;
        // S0 now points at the second slot group, 0x100 bytes (four slots) after the first, while
        // S1 keeps the first group for the func_8009AFD8 call.
        c.S0 = c.S1 + 0x100u;
        c.A2 = c.S0;
        c.RA = 0x8009A9ECu;
        func_8009AA18(c, m);
        c.A0 = 0u;
        c.A1 = c.S1;
        c.RA = 0x8009A9F8u;
        func_8009AFD8(c, m);
        c.A0 = 0x10u;
        c.A1 = c.S0;
        c.RA = 0x8009AA04u;
        func_8009AFD8(c, m);
        c.RA = ps.ReadU32((c.SP + 0x18u));
        c.S1 = ps.ReadU32((c.SP + 0x14u));
        c.S0 = ps.ReadU32((c.SP + 0x10u));
        c.SP = c.SP + 0x20u;
        return;
    }

    /// <summary>
    /// Fills four 64-byte slots starting at A2 from the block at A1. A nonzero first byte sends all
    /// four slots to func_8009B164. Otherwise the high nibble of the second byte picks the layout.
    /// A nibble of 8 means four 8-byte records at block offsets 2, 10, 18 and 26, each handled by
    /// func_8009AADC with flag 0x80. Any other value hands the whole block to func_8009AADC for
    /// slot 0 with flag 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8009AA18(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        c.SP = c.SP - 0x28u;
        ps.WriteU32((c.SP + 0x1Cu), c.S3);
        c.S3 = c.A1;
        ps.WriteU32((c.SP + 0x20u), c.RA);
        ps.WriteU32((c.SP + 0x18u), c.S2);
        ps.WriteU32((c.SP + 0x14u), c.S1);
        ps.WriteU32((c.SP + 0x10u), c.S0);
        c.V0 = ps.ReadU8((c.S3 + 0x0u));
        c.S0 = c.A2;
        if (c.V0 != 0)
        {
            c.A0 = c.S0;
            c.RA = 0x8009AA4Cu;
            func_8009B164(c, m);
        }
        else
        {
            c.V0 = ps.ReadU8((c.S3 + 0x1u));
            c.V1 = 0x8u;
            c.V0 = c.V0 >> 4;
            c.A0 = c.S0;
            if (c.V0 == c.V1)
            {
                c.S2 = 0u;
                c.S1 = 0x2u;
                // S1 steps the record offset by 8 and S0 steps the slot by 0x40; the last record
                // ends at offset 34, which is the 0x22-byte block size.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.A0 = c.S0;
                    c.A1 = c.S3 + c.S1;
                    c.A2 = 0x80u;
                    c.RA = 0x8009AA80u;
                    func_8009AADC(c, m);
                    c.S1 = c.S1 + 0x8u;
                    c.S2 = c.S2 + 0x1u;
                    c.V0 = ((c.S2 < 0x4u) ? 1u : 0u);
                    if (c.V0 == 0)
                        break;
                    c.S0 = c.S0 + 0x40u;
                }
                c.S0 = c.S0 + 0x40u;
                c.RA = ps.ReadU32((c.SP + 0x20u));
                c.S3 = ps.ReadU32((c.SP + 0x1Cu));
                c.S2 = ps.ReadU32((c.SP + 0x18u));
                c.S1 = ps.ReadU32((c.SP + 0x14u));
                c.S0 = ps.ReadU32((c.SP + 0x10u));
                c.SP = c.SP + 0x28u;
                return;
            }
            c.A1 = c.S3;
            c.A2 = 0u;
            c.RA = 0x8009AAA8u;
            func_8009AADC(c, m);
        }
        // Both paths that are not type 8 arrive here after handling slot 0, so the other three
        // slots go to func_8009B164.
        c.A0 = c.S0 + 0x40u;
        c.RA = 0x8009AAB0u;
        func_8009B164(c, m);
        c.A0 = c.S0 + 0x80u;
        c.RA = 0x8009AAB8u;
        func_8009B164(c, m);
        c.A0 = c.S0 + 0xC0u;
        c.RA = 0x8009AAC0u;
        func_8009B164(c, m);
        c.RA = ps.ReadU32((c.SP + 0x20u));
        c.S3 = ps.ReadU32((c.SP + 0x1Cu));
        c.S2 = ps.ReadU32((c.SP + 0x18u));
        c.S1 = ps.ReadU32((c.SP + 0x14u));
        c.S0 = ps.ReadU32((c.SP + 0x10u));
        c.SP = c.SP + 0x28u;
        return;
    }

    /// <summary>
    /// Updates the slot at A0 from the record at A1 using flag A2. If the first byte is nonzero, it
    /// calls func_8009B164 and then ORs A2 into the slot's first halfword. Type nibbles (the high
    /// nibble of byte 1) other than 4 or 7 call func_8009B164 and write A2|1. Types 4 and 7 rebuild
    /// the bit words at +0x8 to +0x18, and type 7 also hands the signed bytes at record offsets 6
    /// and 7 to func_8009AC70.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8009AADC(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        c.SP = c.SP - 0x20u;
        ps.WriteU32((c.SP + 0x10u), c.S0);
        c.S0 = c.A0;
        c.T1 = c.A1;
        ps.WriteU32((c.SP + 0x18u), c.RA);
        ps.WriteU32((c.SP + 0x14u), c.S1);
        c.V0 = ps.ReadU8((c.T1 + 0x0u));
        c.S1 = c.A2;
        if (c.V0 != 0)
        {
            c.A0 = c.S0;
            c.RA = 0x8009AC4Cu;
            func_8009B164(c, m);
            c.V0 = ps.ReadU16(c.S0);
            c.V0 = c.V0 | c.S1;
            ps.WriteU16(c.S0, (ushort)(c.V0));
        }
        else
        {
            c.V0 = ps.ReadU8((c.T1 + 0x1u));
            c.T2 = c.V0 >> 4;
            c.V1 = c.T2 & 0xFFFFu;
            c.V0 = 0x7u;
            if (c.V1 != 0x4u && c.V1 != c.V0)
            {
                c.A0 = c.S0;
                c.RA = 0x8009AC3Cu;
                func_8009B164(c, m);
                c.V0 = c.S1 | 0x1u;
                ps.WriteU16(c.S0, (ushort)(c.V0));
            }
            else
            {
                c.V0 = 0x800F0000u;
                // +0x1C holds the mask-list pointer written by func_8009A8F8. The old current word
                // at +0x10 is moved to +0x14 before +0x10 is rebuilt from zero.
                c.A1 = ps.ReadU32((c.S0 + 0x1Cu));
                c.V1 = ps.ReadU32((c.S0 + 0x10u));
                c.A2 = c.V0 + 0xB74u;
                ps.WriteU32((c.S0 + 0x14u), c.V1);
                c.V0 = ps.ReadU16((c.T1 + 0x2u));
                c.A0 = 0u;
                ps.WriteU32((c.S0 + 0x10u), 0x0u);
                c.V1 = ps.ReadU16(c.A1);
                // A3 is the inverted halfword at record offset 2, so a list entry sets its bit
                // when any of its mask bits is clear in that halfword.
                c.A3 = ~c.V0;
                if (c.V1 != 0)
                {
                    c.T0 = 0x1u;
                    // Entry i of the zero-terminated list maps to bit i; a list whose first entry
                    // is 0 leaves the low bits clear.
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = c.V1 & c.A3;
                        c.V1 = c.T0 << ((int)(c.A0) & 31);
                        if (c.V0 != 0)
                        {
                            c.V0 = ps.ReadU32((c.S0 + 0x10u));
                            c.V0 = c.V0 | c.V1;
                            ps.WriteU32((c.S0 + 0x10u), c.V0);
                        }
                        c.A1 = c.A1 + 0x2u;
                        c.V1 = ps.ReadU16(c.A1);
                        if (c.V1 == 0)
                            break;
                        c.A0 = c.A0 + 0x1u;
                    }
                    c.A0 = c.A0 + 0x1u;
                }
                // The second list, at 0x800F0B74, starts at bit 16 no matter how long the first
                // list was.
                c.V0 = ps.ReadU16(c.A2);
                c.A0 = 0x10u;
                if (c.V0 != 0)
                {
                    c.A1 = 0x1u;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = c.V0 & c.A3;
                        c.V1 = c.A1 << ((int)(c.A0) & 31);
                        if (c.V0 != 0)
                        {
                            c.V0 = ps.ReadU32((c.S0 + 0x10u));
                            c.V0 = c.V0 | c.V1;
                            ps.WriteU32((c.S0 + 0x10u), c.V0);
                        }
                        c.A2 = c.A2 + 0x2u;
                        c.V0 = ps.ReadU16(c.A2);
                        if (c.V0 == 0)
                            break;
                        c.A0 = c.A0 + 0x1u;
                    }
                    c.A0 = c.A0 + 0x1u;
                }
                c.A0 = ps.ReadU32((c.S0 + 0x10u));
                c.V0 = ps.ReadU32((c.S0 + 0x14u));
                c.V1 = ps.ReadU32((c.S0 + 0x10u));
                // From the old word (+0x14) and the new word (+0x10): +0x18 gets the changed bits,
                // +0xC the newly set bits and +0x8 the newly cleared bits. Example: old 0b0110 and
                // new 0b0011 give changed 0b0101, set 0b0001 and cleared 0b0100.
                c.A0 = c.A0 ^ c.V0;
                ps.WriteU32((c.S0 + 0x18u), c.A0);
                c.A1 = c.A0;
                c.V0 = c.V0 & c.A0;
                c.V1 = c.V1 & c.A1;
                ps.WriteU32((c.S0 + 0xCu), c.V1);
                c.V1 = c.T2 & 0xFFFFu;
                ps.WriteU32((c.S0 + 0x8u), c.V0);
                c.V0 = 0x4u;
                if (c.V1 == c.V0)
                {
                    c.V0 = c.V0 | c.S1;
                    ps.WriteU16(c.S0, (ushort)(c.V0));
                }
                else
                {
                    // Type 7 marks the slot with 0x40 and keeps a second record at slot+0x20 for
                    // the two signed bytes.
                    c.V0 = c.S1 | 0x40u;
                    if (c.V1 == 0x7u)
                    {
                        c.A0 = c.S0;
                        ps.WriteU16(c.A0, (ushort)(c.V0));
                        // The bytes are sign-extended here, but func_8009AC70 only stores and
                        // re-centres their low bytes.
                        c.A2 = (uint)(sbyte)ps.ReadU8((c.T1 + 0x6u));
                        c.A3 = (uint)(sbyte)ps.ReadU8((c.T1 + 0x7u));
                        c.A1 = c.A0 + 0x20u;
                        c.RA = 0x8009AC2Cu;
                        func_8009AC70(c, m);
                    }
                }
            }
        }
        c.RA = ps.ReadU32((c.SP + 0x18u));
        c.S1 = ps.ReadU32((c.SP + 0x14u));
        c.S0 = ps.ReadU32((c.SP + 0x10u));
        c.SP = c.SP + 0x20u;
        return;
    }

    /// <summary>
    /// Turns two bytes into a centred pair for the sub-record at A1 and merges its direction bits
    /// into the slot at A0. Both axes within 36 of centre set bit 0 of +0, and once the hold
    /// counter at +0x10 is zero the outputs are cleared and the call returns early. Otherwise a
    /// table angle and the result of func_8009B1AC on x*x + y*y are smoothed into +0xA and +0x8. A
    /// value of 80 or more at +0x8 then selects one of eight words at 0x800F0BB8 as the current
    /// bits.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8009AC70(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        c.SP = c.SP - 0x28u;
        ps.WriteU32((c.SP + 0x1Cu), c.S3);
        c.S3 = c.A0;
        ps.WriteU32((c.SP + 0x10u), c.S0);
        c.S0 = c.A1;
        ps.WriteU32((c.SP + 0x20u), c.RA);
        ps.WriteU32((c.SP + 0x18u), c.S2);
        ps.WriteU32((c.SP + 0x14u), c.S1);
        ps.WriteU8((c.S0 + 0x4u), unchecked((byte)(c.A2)));
        // Subtracting 0x80 centres each byte: raw 0x80 stores 0, raw 0xFF stores 127 and raw 0x00
        // stores -128 as a signed byte.
        c.A2 = c.A2 - 0x80u;
        ps.WriteU8((c.S0 + 0x6u), unchecked((byte)(c.A2)));
        c.V1 = c.A2;
        ps.WriteU8((c.S0 + 0x5u), unchecked((byte)(c.A3)));
        c.A3 = c.A3 - 0x80u;
        // The shift, xor and subtract take the absolute value of the sign-extended byte; 37 or
        // more on either axis counts as outside the centre zone.
        c.V1 = c.V1 << 24;
        c.V0 = (uint)((int)(c.V1) >> 24);
        c.V1 = (uint)((int)(c.V1) >> 31);
        c.V0 = c.V0 ^ c.V1;
        c.V0 = c.V0 - c.V1;
        c.V0 = (((int)(c.V0) < 37) ? 1u : 0u);
        ps.WriteU8((c.S0 + 0x7u), unchecked((byte)(c.A3)));
        if (c.V0 != 0)
        {
            c.V1 = c.A3 << 24;
            c.V0 = (uint)((int)(c.V1) >> 24);
            c.V1 = (uint)((int)(c.V1) >> 31);
            c.V0 = c.V0 ^ c.V1;
            c.V0 = c.V0 - c.V1;
            c.V0 = (((int)(c.V0) < 37) ? 1u : 0u);
        }
        if (c.V0 != 0)
        {
            c.V0 = ps.ReadU32((c.S0 + 0x0u));
            c.V1 = ps.ReadU32((c.S0 + 0x10u));
            c.V0 = c.V0 | 0x1u;
            ps.WriteU32((c.S0 + 0x0u), c.V0);
            // In the centre zone, a nonzero counter at +0x10 is decremented and processing
            // continues with these values. At zero, the outputs are cleared and the slot words are
            // left untouched.
            if (c.V1 == 0)
            {
                ps.WriteU32((c.S0 + 0xCu), 0x0u);
                ps.WriteU16((c.S0 + 0xAu), (ushort)(0x0u));
                ps.WriteU16((c.S0 + 0x8u), (ushort)(0x0u));
                c.RA = ps.ReadU32((c.SP + 0x20u));
                c.S3 = ps.ReadU32((c.SP + 0x1Cu));
                c.S2 = ps.ReadU32((c.SP + 0x18u));
                c.S1 = ps.ReadU32((c.SP + 0x14u));
                c.S0 = ps.ReadU32((c.SP + 0x10u));
                c.SP = c.SP + 0x28u;
                return;
            }
            c.V0 = c.V1 - 0x1u;
            ps.WriteU32((c.S0 + 0x10u), c.V0);
        }
        else
        {
            c.V0 = ps.ReadU32((c.S0 + 0x0u));
            c.V1 = ~0x1u;
            c.V0 = c.V0 & c.V1;
            ps.WriteU32((c.S0 + 0x0u), c.V0);
        }
        c.V0 = (uint)(sbyte)ps.ReadU8((c.S0 + 0x6u));
        // Possible mult product: low half used
        long prod_8 = (long)((int)(c.V0)) * (int)(c.V0);
        c.LO = (uint)prod_8;
        c.HI = (uint)((ulong)prod_8 >> 32);
        c.V1 = c.LO;
        c.V0 = (uint)(sbyte)ps.ReadU8((c.S0 + 0x7u));
        // Possible mult product: low half used
        long prod_9 = (long)((int)(c.V0)) * (int)(c.V0);
        c.LO = (uint)prod_9;
        c.HI = (uint)((ulong)prod_9 >> 32);
        c.T1 = c.LO;
        // A0 is x*x + y*y, at most 128*128*2 = 32768, and is passed to func_8009B1AC.
        c.A0 = c.V1 + c.T1;
        c.RA = 0x8009AD50u;
        func_8009B1AC(c, m);
        c.S1 = c.V0;
        c.V0 = c.V0 << 16;
        c.A0 = (uint)((int)(c.V0) >> 16);
        if ((int)(c.A0) > 0)
        {
            c.V0 = ps.ReadU8((c.S0 + 0x7u));
            c.V0 = c.V0 << 24;
            c.A1 = (uint)((int)(c.V0) >> 24);
            c.V0 = (uint)((int)(c.V0) >> 31);
            c.V1 = c.A1 ^ c.V0;
            c.V1 = c.V1 - c.V0;
            // The quotient is |y|*4096 divided by the result, clamped to ±4096. It is used with an
            // offset of 0x1000 as a halfword index into 0x800F529C. Example: |y| = 30 and a result
            // of 60 give 2048, read at byte offset (2048+4096)*2.
            c.V1 = c.V1 << 12;
            if (c.A0 != 0)
            {
                if (c.V1 == 0x80000000u && c.A0 == 0xFFFFFFFFu)
                {
                    c.LO = 0x80000000u;
                    c.HI = 0x0;
                }
                else
                {
                    c.LO = (uint)((int)(c.V1) / (int)(c.A0));
                    c.HI = (uint)((int)(c.V1) % (int)(c.A0));
                }
            }
            c.V1 = c.LO;
            c.V0 = 0x800F0000u;
            c.A0 = c.V0 + 0x529Cu;
            c.V0 = (((int)(c.V1) < -4096) ? 1u : 0u);
            if (c.V0 != 0)
                c.V1 = 0xFFFFF000u;
            c.V0 = (((int)(c.V1) < 4097) ? 1u : 0u);
            if (c.V0 == 0)
                c.V1 = 0x1000u;
            c.V0 = c.V1 + 0x1000u;
            c.V0 = c.V0 << 0x1;
            c.V0 = c.V0 + c.A0;
            c.A2 = 0x400u;
            c.V0 = ps.ReadU16(c.V0);
            c.V1 = (uint)(sbyte)ps.ReadU8((c.S0 + 0x6u));
            c.A0 = c.A2 - c.V0;
            // The signs of x and then y pick the quadrant. Both non-negative gives A0+0x400, x≥0
            // with y<0 gives 0x400-A0, x<0 with y≥0 gives 0xC00-A0, and both negative gives
            // A0+0xC00; the angle is kept in S2.
            if ((int)(c.V1) >= 0)
            {
                if ((int)(c.A1) >= 0)
                    c.S2 = c.A0 + 0x400u;
                else
                    c.S2 = c.A2 - c.A0;
            }
            else
            {
                c.V0 = 0xC00u;
                if ((int)(c.A1) >= 0)
                    c.S2 = c.V0 - c.A0;
                else
                    c.S2 = c.A0 + 0xC00u;
            }
            c.V0 = 0x800F0000u;
            c.A1 = c.V0 + 0xB98u;
            // S1 becomes a signed byte from the 32-entry table at 0x800F0B98, at index result>>2,
            // or entry 0x1F for results of 128 or more.
            c.V1 = c.S1 << 16;
            c.V0 = (uint)((int)(c.V1) >> 16);
            c.V0 = (((int)(c.V0) < 128) ? 1u : 0u);
            c.A0 = 0x1Fu;
            if (c.V0 != 0)
                c.A0 = (uint)((int)(c.V1) >> 18);
            c.V0 = c.A0 + c.A1;
            c.V0 = ps.ReadU8(c.V0);
            c.V0 = c.V0 << 24;
            c.S1 = (uint)((int)(c.V0) >> 24);
        }
        c.A0 = c.S2 << 16;
        c.A1 = (uint)(short)ps.ReadU16((c.S0 + 0xAu));
        c.A0 = (uint)((int)(c.A0) >> 16);
        c.RA = 0x8009AE40u;
        func_8005C6CC(c, m);
        // The low 16 bits of func_8005C6CC's result are treated as signed and their absolute value
        // d is taken; a d of 129 or more reloads the hold counter with 30.
        c.A0 = c.V0 << 16;
        c.V1 = (uint)((int)(c.A0) >> 31);
        c.V0 = c.V0 ^ c.V1;
        c.V0 = c.V0 - c.V1;
        c.A1 = c.V0 << 16;
        c.V1 = (uint)((int)(c.A1) >> 16);
        c.V0 = (((int)(c.V1) < 129) ? 1u : 0u);
        if (c.V0 == 0)
        {
            c.V0 = 0x1Eu;
            ps.WriteU32((c.S0 + 0x10u), c.V0);
        }
        c.V0 = (((int)(c.V1) < 1025) ? 1u : 0u);
        bool small = c.V0 != 0;
        c.V0 = c.S1 << 16;
        if (small)
        {
            c.V0 = (uint)((int)(c.V0) >> 16);
            c.V1 = 0x7Fu;
        }
        // For d below 1025, unless S1 is 0x7F, +0xA moves by half the signed result and +0x8 steps
        // toward S1 by (S1 - old) / max(d>>6, 3); a zero step jumps straight to S1. Example: old
        // 40, S1 70 and d 300 give divisor 4 and +0x8 = 47; with S1 42 the step 2/3 is 0, so +0x8
        // becomes 42.
        if (small && c.V0 != c.V1)
        {
            c.V0 = (uint)((int)(c.A1) >> 22);
            c.A2 = c.V0;
            c.A0 = (uint)((int)(c.A0) >> 17);
            c.V1 = ps.ReadU16((c.S0 + 0xAu));
            c.V0 = (((int)(c.V0) < 3) ? 1u : 0u);
            ps.WriteU32((c.S0 + 0xCu), 0x0u);
            c.V1 = c.V1 + c.A0;
            ps.WriteU16((c.S0 + 0xAu), (ushort)(c.V1));
            if (c.V0 != 0)
                c.A2 = 0x3u;
            c.V1 = ps.ReadU16((c.S0 + 0x8u));
            c.V0 = c.S1 - c.V1;
            c.V0 = c.V0 << 16;
            c.A1 = (uint)((int)(c.V0) >> 16);
            c.V0 = c.A2 << 16;
            c.V0 = (uint)((int)(c.V0) >> 16);
            if (c.V0 != 0)
            {
                if (c.A1 == 0x80000000u && c.V0 == 0xFFFFFFFFu)
                {
                    c.LO = 0x80000000u;
                    c.HI = 0x0;
                }
                else
                {
                    c.LO = (uint)((int)(c.A1) / (int)(c.V0));
                    c.HI = (uint)((int)(c.A1) % (int)(c.V0));
                }
            }
            c.V0 = c.LO;
            c.V1 = c.V1 << 16;
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)(c.V0) >> 16);
            c.V1 = (uint)((int)(c.V1) >> 16);
            if (c.V0 == 0)
                c.V0 = c.V1 + c.A1;
            else
                c.V0 = c.V1 + c.V0;
            ps.WriteU16((c.S0 + 0x8u), (ushort)(c.V0));
        }
        else
        {
            // Otherwise both values are taken directly. +0xC counts consecutive direct updates,
            // since the smoothing path clears it.
            c.V0 = ps.ReadU32((c.S0 + 0xCu));
            ps.WriteU16((c.S0 + 0xAu), (ushort)(c.S2));
            ps.WriteU16((c.S0 + 0x8u), (ushort)(c.S1));
            c.V0 = c.V0 + 0x1u;
            ps.WriteU32((c.S0 + 0xCu), c.V0);
        }
        c.V0 = (uint)(short)ps.ReadU16((c.S0 + 0x8u));
        c.V0 = (((int)(c.V0) < 80) ? 1u : 0u);
        // A value below 80 at +0x8 means no direction bits. Otherwise ((angle + 0x100) >> 7) &
        // 0x1C picks one of eight words at 0x800F0BB8, each sector 0x200 wide. Example: angle
        // 0x400 gives 0x500>>7 = 10, masked to 8, the third word, and 0x1000 wraps to the first.
        if (c.V0 != 0)
        {
            c.V0 = 0x800F0000u;
            ps.WriteU32((c.S0 + 0x18u), 0x0u);
        }
        else
        {
            c.V0 = 0x800F0000u;
            c.V1 = (uint)(short)ps.ReadU16((c.S0 + 0xAu));
            c.V0 = c.V0 + 0xBB8u;
            c.V1 = c.V1 + 0x100u;
            c.V1 = c.V1 >> 7;
            c.V1 = c.V1 & 0x1Cu;
            c.V1 = c.V1 + c.V0;
            c.V0 = ps.ReadU32(c.V1);
            ps.WriteU32((c.S0 + 0x18u), c.V0);
        }
        // Uses the same change bookkeeping as func_8009AADC, with +0x14 as the previous word and
        // +0x18 as the current one. The results are ORed into the slot's +0x18, +0x10, +0x8 and
        // +0xC, so direction bits join the mask-list bits.
        c.V1 = ps.ReadU32((c.S0 + 0x18u));
        c.V0 = ps.ReadU32((c.S0 + 0x14u));
        c.V1 = c.V1 ^ c.V0;
        ps.WriteU32((c.S0 + 0x1Cu), c.V1);
        c.V0 = ps.ReadU32((c.S3 + 0x18u));
        c.V0 = c.V0 | c.V1;
        ps.WriteU32((c.S3 + 0x18u), c.V0);
        c.V0 = ps.ReadU32((c.S3 + 0x10u));
        c.V1 = ps.ReadU32((c.S0 + 0x18u));
        c.V0 = c.V0 | c.V1;
        ps.WriteU32((c.S3 + 0x10u), c.V0);
        c.V1 = ps.ReadU32((c.S0 + 0x14u));
        c.A0 = ps.ReadU32((c.S0 + 0x1Cu));
        c.V0 = ps.ReadU32((c.S3 + 0x8u));
        c.V1 = c.V1 & c.A0;
        c.V0 = c.V0 | c.V1;
        ps.WriteU32((c.S3 + 0x8u), c.V0);
        c.V1 = ps.ReadU32((c.S0 + 0x18u));
        c.A0 = ps.ReadU32((c.S0 + 0x1Cu));
        c.V0 = ps.ReadU32((c.S3 + 0xCu));
        c.V1 = c.V1 & c.A0;
        c.V0 = c.V0 | c.V1;
        ps.WriteU32((c.S3 + 0xCu), c.V0);
        // The current word becomes the previous word for the next call.
        c.V0 = ps.ReadU32((c.S0 + 0x18u));
        ps.WriteU32((c.S0 + 0x14u), c.V0);
        c.RA = ps.ReadU32((c.SP + 0x20u));
        c.S3 = ps.ReadU32((c.SP + 0x1Cu));
        c.S2 = ps.ReadU32((c.SP + 0x18u));
        c.S1 = ps.ReadU32((c.SP + 0x14u));
        c.S0 = ps.ReadU32((c.SP + 0x10u));
        c.SP = c.SP + 0x28u;
        return;
    }
}
