/*
 * Three routines run on an emulated CPU register context: A0–A3 carry arguments, V0 carries the
 * result, and S registers and RA are saved to a stack frame and restored before return.
 * func_800361B4 and func_80036500 share one pattern. Each publishes a three-component query point
 * into GP-relative scratch and gets an entry count from func_800342B0. Each then scans the pointer
 * array at 0x800F0000-0x1CB8 for one entry, and returns it or 0. When the caller asks, each builds
 * two difference vectors from the entry's three linked 16-bit triples, passes them through
 * func_800A88F0 and func_8005BFD8, and copies GP-held results out. func_800366B4 fills a caller
 * record with one of two halfword triples from a linked record, negated or not, depending on a
 * transformed offset.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Finds the entry nearest the query's second component among entries that have flag bit 0
        /// clear and whose class byte lacks bit 1. A0 is the object, A1 an optional point (0 means
        /// use the object's own point), and A2 an optional output for a word plus a halfword.
        /// Returns the entry or 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800361B4(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            // The 0x28-byte frame holds S0–S3 and RA; they are restored in reverse at the end, so
            // the caller sees them unchanged.
            c.SP -= 0x28;
            memory.WriteU32(c.SP+0x18, c.S2);
            // S2 keeps the object and S3 the output pointer across the calls below, which may
            // overwrite A0–A3.
            c.S2 = c.A0;
            memory.WriteU32(c.SP+0x1C, c.S3);
            c.S3 = c.A2;
            memory.WriteU32(c.SP+0x20, c.RA);
            memory.WriteU32(c.SP+0x14, c.S1);
            memory.WriteU32(c.SP+0x10, c.S0);
            // The three halfwords are read four bytes apart, at 0/4/8 of A1 or at 0x24/0x28/0x2C
            // of the object, so with A1 == 0 the object must be nonzero.
            if (c.A1 != 0)
            {
                c.V0 = memory.ReadU16(c.A1);
                memory.WriteU16(c.GP+0x4E4, (ushort)(c.V0));
                c.V0 = memory.ReadU16(c.A1+0x4);
                memory.WriteU16(c.GP+0x4E6, (ushort)(c.V0));
                c.V0 = memory.ReadU16(c.A1+0x8);
            }
            else
            {
                c.V0 = memory.ReadU16(c.S2+0x24);
                memory.WriteU16(c.GP+0x4E4, (ushort)(c.V0));
                c.V0 = memory.ReadU16(c.S2+0x28);
                memory.WriteU16(c.GP+0x4E6, (ushort)(c.V0));
                c.V0 = memory.ReadU16(c.S2+0x2C);
            }
            memory.WriteU16(c.GP+0x4E8, (ushort)(c.V0));
            // With no explicit point, the count call is bracketed by func_80047F60 (given the
            // object) and func_80047F98, and uses 4 instead of 0 as its second argument.
            if (c.A1 == 0)
            {
                c.A0 = c.S2;
                c.RA = 0x80036230;
                func_80047F60(c, m);
                c.A0 = 0x800F0000;
                c.A0 -= 0x2548;
                c.A1 = 0x4;
                c.RA = 0x80036240;
                func_800342B0(c, m);
                c.S0 = c.V0;
                c.RA = 0x80036248;
                func_80047F98(c, m);
                // T0 is the best distance so far; starting at 0xFFFF means an entry at distance
                // 0xFFFF can never be chosen.
                c.T0 = 0xFFFF;
            }
            else
            {
                c.A0 = 0x800F0000;
                c.A0 -= 0x2548;
                c.A1 = 0x0;
                c.RA = 0x80036260;
                func_800342B0(c, m);
                c.S0 = c.V0;
                c.T0 = 0xFFFF;
            }
            // A3 counts entries, A2 walks the 4-byte pointer array, and S1 (the best entry) starts
            // at 0, so a zero count returns 0.
            c.A3 = 0x0;
            c.V0 = 0x800F0000;
            c.A2 = c.V0 - 0x1CB8;
            c.T1 = memory.ReadU16(c.GP+0x4E6);
            c.V1 = c.S0 & 0xFFFF;
            c.S1 = c.A3;
            if (c.V1 != 0)
            {
                c.T4 = memory.ReadU32(c.GP+0x7C0);
                c.T5 = 0x800F0000;
                c.T5 -= 0x283C;
                c.V0 = c.T1 << 16;
                c.T3 = (uint)((int)c.V0 >> 16);
                c.T2 = c.V1;
                while (true)
                {
                    // Polled once per entry, so pending interrupts can run during a long scan.
                    Interrupts.Poll(c, m);
                    c.A1 = memory.ReadU32(c.A2);
                    c.V0 = memory.ReadU16(c.A1+0x12);
                    c.V0 &= 0x1;
                    if (c.V0 == 0)
                    {
                        // Class lookup: the halfword at +8 of the record the entry points to
                        // indexes the word table at GP+0x7C0. Bits 12–14 of the halfword found
                        // there select one of eight bytes at T5, and bit 1 of that byte rejects
                        // the entry.
                        c.V0 = memory.ReadU32(c.A1);
                        c.V0 = memory.ReadU16(c.V0+0x8);
                        c.V0 <<= 2;
                        c.V0 += c.T4;
                        c.V0 = memory.ReadU32(c.V0);
                        c.V0 = memory.ReadU16(c.V0);
                        c.V0 &= 0x7000;
                        c.V0 >>= 12;
                        c.V0 += c.T5;
                        c.V0 = memory.ReadU8(c.V0);
                        c.V0 &= 0x2;
                        if (c.V0 == 0)
                        {
                            // Branch-free absolute difference: V0 becomes all ones when query <
                            // value, and (d ^ mask) - mask negates d. Example: query 100, value
                            // 130 gives d = -30, mask -1, (-30 ^ -1) + 1 = 30.
                            c.V0 = memory.ReadU16(c.A1+0x10);
                            c.V1 = c.T1 - c.V0;
                            c.V0 <<= 16;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            c.V0 = c.T3 - c.V0;
                            c.V0 = (uint)((int)c.V0 >> 31);
                            c.V1 ^= c.V0;
                            c.A0 = c.V1 - c.V0;
                            c.V0 = c.A0 & 0xFFFF;
                            c.V1 = c.T0 & 0xFFFF;
                            // Compared on the low 16 bits with strict <, so on equal distance the
                            // earlier entry is kept.
                            c.V0 = (c.V0 < c.V1) ? 1u : 0u;
                            if (c.V0 != 0)
                            {
                                c.T0 = c.A0;
                                c.S1 = c.A1;
                            }
                        }
                    }
                    c.A3 += 0x1;
                    c.V0 = (c.A3 < c.T2) ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.A2 += 0x4;
                }
                c.A2 += 0x4;
            }
            c.V0 = 0x0;
            if (c.S1 != 0)
            {
                c.V0 = c.S1;
                // The extra work runs only if an output was given or the object's word at +0x80 is
                // nonzero; S2 is tested first so a zero object is never read.
                if (c.S3 != 0 || (c.S2 != 0 && memory.ReadU32(c.S2+0x80) != 0))
                {
                    c.V1 = memory.ReadU32(c.S1);
                    c.V0 = 0x800D0000;
                    c.V0 += 0x4FB4;
                    c.A1 = 0x800F0000;
                    // An entry whose first word equals this fixed address takes the short path,
                    // copying a word and the halfword at +4 from the record at entry+4 into
                    // GP+0x4EC and GP+0x4F0.
                    if (c.V1 == c.V0)
                    {
                        c.V0 = memory.ReadU32(c.S1+0x4);
                        c.V0 = memory.ReadU32(c.V0);
                        memory.WriteU32(c.GP+0x4EC, c.V0);
                        c.V0 = memory.ReadU32(c.S1+0x4);
                        c.V0 = memory.ReadU16(c.V0+0x4);
                        memory.WriteU16(c.GP+0x4F0, (ushort)(c.V0));
                    }
                    else
                    {
                        // Otherwise it builds two vectors, triple(+8) minus triple(+4) and
                        // triple(+0xC) minus triple(+4). Each component is sign-extended from 16
                        // bits and stored as a 32-bit word at fixed addresses 16 bytes apart.
                        c.S0 = 0x800F0000;
                        c.A0 = memory.ReadU32(c.S1+0x8);
                        c.A2 = memory.ReadU32(c.S1+0x4);
                        c.V0 = (uint)(short)memory.ReadU16(c.A0);
                        c.V1 = (uint)(short)memory.ReadU16(c.A2);
                        c.A3 = memory.ReadU32(c.S1+0xC);
                        c.V0 -= c.V1;
                        memory.WriteU32(c.A1-0x1D48, c.V0);
                        c.V0 = (uint)(short)memory.ReadU16(c.A0+0x2);
                        c.V1 = (uint)(short)memory.ReadU16(c.A2+0x2);
                        c.A1 -= 0x1D48;
                        c.V0 -= c.V1;
                        memory.WriteU32(c.A1+0x4, c.V0);
                        c.V0 = (uint)(short)memory.ReadU16(c.A0+0x4);
                        c.V1 = (uint)(short)memory.ReadU16(c.A2+0x4);
                        c.S0 -= 0x1D28;
                        c.V0 -= c.V1;
                        memory.WriteU32(c.A1+0x8, c.V0);
                        c.V0 = (uint)(short)memory.ReadU16(c.A3);
                        c.V1 = (uint)(short)memory.ReadU16(c.A2);
                        c.A0 = 0x800F0000;
                        c.V0 -= c.V1;
                        memory.WriteU32(c.A0-0x1D38, c.V0);
                        c.V0 = (uint)(short)memory.ReadU16(c.A3+0x2);
                        c.V1 = (uint)(short)memory.ReadU16(c.A2+0x2);
                        c.A0 -= 0x1D38;
                        c.V0 -= c.V1;
                        memory.WriteU32(c.A0+0x4, c.V0);
                        c.V0 = (uint)(short)memory.ReadU16(c.A3+0x4);
                        c.V1 = (uint)(short)memory.ReadU16(c.A2+0x4);
                        c.A2 = c.S0;
                        c.V0 -= c.V1;
                        memory.WriteU32(c.A0+0x8, c.V0);
                        // func_800A88F0 receives A0 = second vector, A1 = first vector and A2 =
                        // the third buffer in S0. That buffer and another fixed address then go to
                        // func_8005BFD8; neither result is read directly here.
                        c.RA = 0x80036444;
                        func_800A88F0(c, m);
                        c.A1 = 0x800F0000;
                        c.A1 -= 0x2540;
                        c.A0 = c.S0;
                        c.RA = 0x80036454;
                        func_8005BFD8(c, m);
                    }
                    // The output gets whatever GP+0x4EC and GP+0x4F0 hold at this point.
                    if (c.S3 != 0)
                    {
                        c.V0 = memory.ReadU32(c.GP+0x4EC);
                        memory.WriteU32(c.S3, c.V0);
                        c.V0 = memory.ReadU16(c.GP+0x4F0);
                        memory.WriteU16(c.S3+0x4, (ushort)(c.V0));
                    }
                    c.V0 = c.S1;
                    // The object's linked record at +0x80 gets the entry's first 0x12 bytes at
                    // +0x80..+0x91, with the GP word at +0x94 and the GP halfword at +0x98.
                    if (c.S2 != 0)
                    {
                        c.V1 = memory.ReadU32(c.S2+0x80);
                        if (c.V1 != 0)
                        {
                            c.V0 = memory.ReadU32(c.S1);
                            memory.WriteU32(c.V1+0x80, c.V0);
                            c.V0 = memory.ReadU32(c.S1+0x4);
                            c.V1 += 0x80;
                            memory.WriteU32(c.V1+0x4, c.V0);
                            c.V0 = memory.ReadU32(c.S1+0x8);
                            memory.WriteU32(c.V1+0x8, c.V0);
                            c.V0 = memory.ReadU32(c.S1+0xC);
                            memory.WriteU32(c.V1+0xC, c.V0);
                            c.V0 = memory.ReadU16(c.S1+0x10);
                            memory.WriteU16(c.V1+0x10, (ushort)(c.V0));
                            c.V0 = memory.ReadU32(c.GP+0x4EC);
                            memory.WriteU32(c.V1+0x14, c.V0);
                            c.V0 = memory.ReadU16(c.GP+0x4F0);
                            memory.WriteU16(c.V1+0x18, (ushort)(c.V0));
                            c.V0 = c.S1;
                        }
                    }
                }
            }
            // Restored in the reverse of the save order; V0 still holds S1 or 0.
            c.RA = memory.ReadU32(c.SP+0x20);
            c.S3 = memory.ReadU32(c.SP+0x1C);
            c.S2 = memory.ReadU32(c.SP+0x18);
            c.S1 = memory.ReadU32(c.SP+0x14);
            c.S0 = memory.ReadU32(c.SP+0x10);
            c.SP += 0x28;
            return;
        }

        /// <summary>
        /// Selects an entry with flag bit 0 set whose +0x10 value is at or below the query's second
        /// component. A0 is the object, A1 an optional point and A2 an optional output. Returns the
        /// entry or 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80036500(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            c.SP -= 0x20;
            memory.WriteU32(c.SP+0x18, c.S2);
            c.S2 = c.A2;
            memory.WriteU32(c.SP+0x1C, c.RA);
            memory.WriteU32(c.SP+0x14, c.S1);
            memory.WriteU32(c.SP+0x10, c.S0);
            // Same point selection as func_800361B4, written to GP+0x4F4..0x4F8 instead.
            if (c.A1 != 0)
            {
                c.V0 = memory.ReadU16(c.A1);
                memory.WriteU16(c.GP+0x4F4, (ushort)(c.V0));
                c.V0 = memory.ReadU16(c.A1+0x4);
                memory.WriteU16(c.GP+0x4F6, (ushort)(c.V0));
                c.V0 = memory.ReadU16(c.A1+0x8);
            }
            else
            {
                c.V0 = memory.ReadU16(c.A0+0x24);
                memory.WriteU16(c.GP+0x4F4, (ushort)(c.V0));
                c.V0 = memory.ReadU16(c.A0+0x28);
                memory.WriteU16(c.GP+0x4F6, (ushort)(c.V0));
                c.V0 = memory.ReadU16(c.A0+0x2C);
            }
            memory.WriteU16(c.GP+0x4F8, (ushort)(c.V0));
            // The count comes from a different table address than func_800361B4 uses, always with
            // 0 as second argument.
            c.A0 = 0x800F0000;
            c.A0 -= 0x2538;
            c.A1 = 0x0;
            c.RA = 0x80036574;
            func_800342B0(c, m);
            c.A1 = 0x0;
            c.V1 = 0x800F0000;
            c.V1 -= 0x1CB8;
            c.V0 = c.V0 & 0xFFFF;
            c.S1 = c.A1;
            if (c.V0 != 0)
            {
                c.A3 = (uint)(short)memory.ReadU16(c.GP+0x4F6);
                c.A2 = c.V0;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.A0 = memory.ReadU32(c.V1);
                    c.V0 = memory.ReadU16(c.A0+0x12);
                    c.V0 &= 0x1;
                    // Opposite filter to func_800361B4: only entries with bit 0 set are
                    // considered, and no class lookup is made.
                    if (c.V0 != 0)
                    {
                        c.V0 = (uint)(short)memory.ReadU16(c.A0+0x10);
                        // Signed test value <= query. No distance is kept, so each match
                        // overwrites S1 and the last qualifying entry in array order wins.
                        // Example: query 100 with values 40, 150, 90 picks the third entry.
                        c.V0 = ((int)c.A3 < (int)c.V0) ? 1u : 0u;
                        if (c.V0 == 0)
                        {
                            c.S1 = c.A0;
                        }
                    }
                    c.A1 += 0x1;
                    c.V0 = (c.A1 < c.A2) ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.V1 += 0x4;
                }
                c.V1 += 0x4;
            }
            c.V0 = 0x0;
            if (c.S1 != 0)
            {
                c.S0 = 0x800F0000;
                // Vectors are built only when an output pointer was given; otherwise the entry is
                // returned without touching scratch.
                if (c.S2 != 0)
                {
                    c.A0 = memory.ReadU32(c.S1+0x8);
                    c.A1 = memory.ReadU32(c.S1+0x4);
                    c.V0 = (uint)(short)memory.ReadU16(c.A0);
                    c.V1 = (uint)(short)memory.ReadU16(c.A1);
                    c.A2 = memory.ReadU32(c.S1+0xC);
                    c.V0 -= c.V1;
                    memory.WriteU32(c.S0-0x1D18, c.V0);
                    c.V0 = (uint)(short)memory.ReadU16(c.A0+0x2);
                    c.V1 = (uint)(short)memory.ReadU16(c.A1+0x2);
                    c.S0 -= 0x1D18;
                    c.V0 -= c.V1;
                    memory.WriteU32(c.S0+0x4, c.V0);
                    c.V0 = (uint)(short)memory.ReadU16(c.A0+0x4);
                    c.V1 = (uint)(short)memory.ReadU16(c.A1+0x4);
                    c.V0 -= c.V1;
                    memory.WriteU32(c.S0+0x8, c.V0);
                    c.V0 = (uint)(short)memory.ReadU16(c.A2);
                    c.V1 = (uint)(short)memory.ReadU16(c.A1);
                    c.A0 = 0x800F0000;
                    c.V0 -= c.V1;
                    memory.WriteU32(c.A0-0x1D08, c.V0);
                    c.V0 = (uint)(short)memory.ReadU16(c.A2+0x2);
                    c.V1 = (uint)(short)memory.ReadU16(c.A1+0x2);
                    c.A0 -= 0x1D08;
                    c.V0 -= c.V1;
                    memory.WriteU32(c.A0+0x4, c.V0);
                    c.V1 = (uint)(short)memory.ReadU16(c.A1+0x4);
                    // A1 and A2 both point to the first difference vector, so func_800A88F0 writes
                    // its result over that vector; A0 points to the second.
                    c.A1 = c.S0;
                    c.V0 = (uint)(short)memory.ReadU16(c.A2+0x4);
                    c.A2 = c.S0;
                    c.V0 -= c.V1;
                    memory.WriteU32(c.A0+0x8, c.V0);
                    c.RA = 0x80036670;
                    func_800A88F0(c, m);
                    c.A1 = 0x800F0000;
                    c.A1 -= 0x2530;
                    c.A0 = c.S0;
                    c.RA = 0x80036680;
                    func_8005BFD8(c, m);
                    // GP+0x4FC and GP+0x500 are not written in this method; the output gets
                    // whatever they hold after the two calls.
                    c.V0 = memory.ReadU32(c.GP+0x4FC);
                    memory.WriteU32(c.S2, c.V0);
                    c.V0 = memory.ReadU16(c.GP+0x500);
                    memory.WriteU16(c.S2+0x4, (ushort)(c.V0));
                }
                c.V0 = c.S1;
            }
            c.RA = memory.ReadU32(c.SP+0x1C);
            c.S2 = memory.ReadU32(c.SP+0x18);
            c.S1 = memory.ReadU32(c.SP+0x14);
            c.S0 = memory.ReadU32(c.SP+0x10);
            c.SP += 0x20;
            return;
        }

        /// <summary>
        /// Fills the three halfwords at A1 from the record at A1+0x18. It first takes the point at
        /// A0 minus the record's three words at +0x14 and passes that offset through func_800A65F8.
        /// Which triple is used, and whether it is negated, depends on where the result's third
        /// component falls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800366B4(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            c.SP -= 0x30;
            memory.WriteU32(c.SP+0x24, c.S1);
            c.S1 = c.A1;
            memory.WriteU32(c.SP+0x28, c.RA);
            memory.WriteU32(c.SP+0x20, c.S0);
            c.S0 = memory.ReadU32(c.S1+0x18);
            // The offset is built on the stack at SP+0x10..0x18 so that func_800A65F8 can read and
            // write it in place.
            c.V0 = memory.ReadU32(c.A0);
            c.V1 = memory.ReadU32(c.S0+0x14);
            c.A1 = c.S0+0x14;
            c.V0 -= c.V1;
            memory.WriteU32(c.SP+0x10, c.V0);
            c.V0 = memory.ReadU32(c.A0+0x4);
            c.V1 = memory.ReadU32(c.A1+0x4);
            c.V0 -= c.V1;
            memory.WriteU32(c.SP+0x14, c.V0);
            c.V0 = memory.ReadU32(c.A0+0x8);
            c.A0 = c.S0;
            c.V1 = memory.ReadU32(c.A1+0x8);
            // A1 and A2 are the same stack vector, with the record in A0, so the transformed
            // offset replaces the untransformed one.
            c.A1 = c.SP+0x10;
            c.A2 = c.A1;
            c.V0 -= c.V1;
            memory.WriteU32(c.SP+0x18, c.V0);
            c.RA = 0x80036714;
            func_800A65F8(c, m);
            // The half-width is the signed halfword at +0x26. The band test is strict on both
            // sides, so a half-width of 0 or less leaves no inside case. Example: half-width 50
            // with z = 20 is inside, z = 50 is outside.
            c.V1 = (uint)(short)memory.ReadU16(c.S0+0x26);
            c.A0 = memory.ReadU32(c.SP+0x18);
            c.V0 = 0x0 - c.V1;
            if ((int)c.A0 < (int)c.V1 && (int)c.V0 < (int)c.A0)
            {
                c.V0 = memory.ReadU32(c.SP+0x10);
                // Inside the band, the sign of the first component decides. Negative gives the
                // negated triple at +0; zero or positive gives it unchanged. Negation is truncated
                // to 16 bits, so 0x8000 stays 0x8000.
                if ((int)c.V0 < 0)
                {
                    c.V0 = memory.ReadU16(c.S0);
                    c.V0 = 0x0 - c.V0;
                    memory.WriteU16(c.S1, (ushort)(c.V0));
                    c.V0 = memory.ReadU16(c.S0+0x2);
                    c.V0 = 0x0 - c.V0;
                    memory.WriteU16(c.S1+0x2, (ushort)(c.V0));
                    c.V0 = memory.ReadU16(c.S0+0x4);
                    c.V0 = 0x0 - c.V0;
                    memory.WriteU16(c.S1+0x4, (ushort)(c.V0));
                }
                else
                {
                    c.V0 = memory.ReadU16(c.S0);
                    memory.WriteU16(c.S1, (ushort)(c.V0));
                    c.V0 = memory.ReadU16(c.S0+0x2);
                    memory.WriteU16(c.S1+0x2, (ushort)(c.V0));
                    c.V0 = memory.ReadU16(c.S0+0x4);
                    memory.WriteU16(c.S1+0x4, (ushort)(c.V0));
                }
            }
            else
            {
                // Outside the band, z > 0 copies the triple at +0xC and z <= 0 copies its
                // negation. z = 0 reaches here only when the half-width is 0 or less.
                c.V0 = memory.ReadU32(c.SP+0x18);
                if ((int)c.V0 > 0)
                {
                    c.V0 = memory.ReadU16(c.S0+0xC);
                    memory.WriteU16(c.S1, (ushort)(c.V0));
                    c.V0 = memory.ReadU16(c.S0+0xE);
                    memory.WriteU16(c.S1+0x2, (ushort)(c.V0));
                    c.V0 = memory.ReadU16(c.S0+0x10);
                    memory.WriteU16(c.S1+0x4, (ushort)(c.V0));
                }
                else
                {
                    c.V0 = memory.ReadU16(c.S0+0xC);
                    c.V0 = 0x0 - c.V0;
                    memory.WriteU16(c.S1, (ushort)(c.V0));
                    c.V0 = memory.ReadU16(c.S0+0xE);
                    c.V0 = 0x0 - c.V0;
                    memory.WriteU16(c.S1+0x2, (ushort)(c.V0));
                    c.V0 = memory.ReadU16(c.S0+0x10);
                    c.V0 = 0x0 - c.V0;
                    memory.WriteU16(c.S1+0x4, (ushort)(c.V0));
                }
            }
            // The frame is released only after the stack offset is no longer needed.
            c.RA = memory.ReadU32(c.SP+0x28);
            c.S1 = memory.ReadU32(c.SP+0x24);
            c.S0 = memory.ReadU32(c.SP+0x20);
            c.SP += 0x30;
            return;
        }

    }
}
