/*
 * Runs spatial queries over game data reached through one fixed global pointer: it bounds eight
 * sign-flipped extents of an object, does linear lookups in two entry lists, and searches for
 * elements within a radius over a grid of cells. For the radius search, func_8005BC34 first has
 * func_8005C14C write into a global halfword table the relative index of every grid cell that the
 * x/z square of half-width radius touches. It then gathers the non-empty cells into stack records
 * and scans each cell's element array, appending pairs of element pointer and squared distance to
 * the caller's buffer up to a limit. func_8005BED0 reduces a three-int vector to the smallest
 * value read back from GTE register 31, and func_8005BF5C and func_8005BFD8 use that value to
 * pre-shift the vector before passing it on. func_8005C054 builds two difference vectors from
 * three points, feeds them through that path and rescales the result.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
namespace Recompiled {
public static partial class MediEvil_game
{
/// <summary>
/// Computes signed per-axis minimum (into the three ints at A1) and maximum (into the three ints at
/// A2) over eight points. Each point is built from halfword extents at A0+34/36/38, with signs
/// taken from a halfword table, passed through func_800A8948, then offset by the ints at
/// A0+20/24/28.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8005B9A4(CpuContext c, IMemory m)
{
    PSMemory mem = (PSMemory) m;
    c.SP -= 56;
    mem.WriteU32(c.SP + 32, c.S0);
    c.S0 = c.A0;
    mem.WriteU32(c.SP + 40, c.S2);
    c.S2 = c.A1;
    mem.WriteU32(c.SP + 44, c.S3);
    c.S3 = c.A2;
    mem.WriteU32(c.SP + 48, c.S4);
    // S4 counts from 7 down to -1, so the loop body runs eight times, once per table halfword.
    c.S4 = 7;
    c.V0 = 2148401152;  // lui         $v0, 0x800E
    c.V0 -= 30556;
    mem.WriteU32(c.SP + 36, c.S1);
    // S1 starts at the last of the eight table halfwords and moves back 2 bytes each pass.
    c.S1 = c.V0 + 14;
    // The minimum is seeded with 32767. The maximum is seeded with -32767 for x and -32768 for y
    // and z (the unsigned constants read as signed), so the first point always replaces every
    // seed.
    c.V0 = 32767;
    mem.WriteU32(c.SP + 52, c.RA);
    mem.WriteU32(c.S2 + 0, c.V0);
    mem.WriteU32(c.S2 + 4, c.V0);
    mem.WriteU32(c.S2 + 8, c.V0);
    c.V0 = 4294934529;
    mem.WriteU32(c.S3 + 0, c.V0);
    c.V0 = 4294934528;
    mem.WriteU32(c.S3 + 4, c.V0);
    mem.WriteU32(c.S3 + 8, c.V0);
    do {
        Interrupts.Poll(c, (IMemory)mem);
        c.V0 = mem.ReadU16(c.S1 + 0);
        // Bits 2, 4 and 8 of the table entry select negation of the x, y and z extents. The
        // extents are read zero-extended, so 100 becomes -100 as a 32-bit value.
        c.V0 = c.V0 & 2;
        if (c.V0 != 0) {
            c.V0 = mem.ReadU16(c.S0 + 34);
            c.V0 = 0 - c.V0;
        } else {
            c.V0 = mem.ReadU16(c.S0 + 34);
        }
        mem.WriteU32(c.SP + 16, c.V0);
        c.V0 = mem.ReadU16(c.S1 + 0);
        c.V0 = c.V0 & 4;
        if (c.V0 != 0) {
            c.V0 = mem.ReadU16(c.S0 + 36);
            c.V0 = 0 - c.V0;
        } else {
            c.V0 = mem.ReadU16(c.S0 + 36);
        }
        mem.WriteU32(c.SP + 20, c.V0);
        c.V0 = mem.ReadU16(c.S1 + 0);
        c.V0 = c.V0 & 8;
        if (c.V0 != 0) {
            c.V0 = mem.ReadU16(c.S0 + 38);
            c.V0 = 0 - c.V0;
        } else {
            c.V0 = mem.ReadU16(c.S0 + 38);
        }
        c.A0 = c.S0;
        // The same stack vector is passed as both the second and third argument; the offsets added
        // next are read back from that vector at SP+16..24.
        c.A1 = c.SP + 16;
        c.A2 = c.A1;
        mem.WriteU32(c.SP + 24, c.V0);
        c.RA = 0x8005ba90;
        func_800A8948(c, (IMemory)mem);
        c.V1 = mem.ReadU32(c.SP + 16);
        c.V0 = mem.ReadU32(c.S0 + 20);
        c.A0 = c.V1 + c.V0;
        c.V0 = mem.ReadU32(c.SP + 20);
        mem.WriteU32(c.SP + 16, c.A0);
        c.V1 = mem.ReadU32(c.S0 + 24);
        c.V0 = c.V0 + c.V1;
        mem.WriteU32(c.SP + 20, c.V0);
        c.V0 = mem.ReadU32(c.SP + 24);
        c.V1 = mem.ReadU32(c.S0 + 28);
        c.V0 = c.V0 + c.V1;
        mem.WriteU32(c.SP + 24, c.V0);
        c.V0 = mem.ReadU32(c.S2 + 0);
        // Signed comparisons are used so that negative coordinates order correctly against the
        // seeds.
        c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
        if (c.V0 != 0) {
            mem.WriteU32(c.S2 + 0, c.A0);
        }
        c.V1 = mem.ReadU32(c.SP + 20);
        c.V0 = mem.ReadU32(c.S2 + 4);
        c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
        if (c.V0 != 0) {
            mem.WriteU32(c.S2 + 4, c.V1);
        }
        c.V1 = mem.ReadU32(c.SP + 24);
        c.V0 = mem.ReadU32(c.S2 + 8);
        c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
        if (c.V0 != 0) {
            mem.WriteU32(c.S2 + 8, c.V1);
        }
        c.V1 = mem.ReadU32(c.SP + 16);
        c.V0 = mem.ReadU32(c.S3 + 0);
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        if (c.V0 != 0) {
            mem.WriteU32(c.S3 + 0, c.V1);
        }
        c.V1 = mem.ReadU32(c.SP + 20);
        c.V0 = mem.ReadU32(c.S3 + 4);
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        if (c.V0 != 0) {
            mem.WriteU32(c.S3 + 4, c.V1);
        }
        c.V1 = mem.ReadU32(c.SP + 24);
        c.V0 = mem.ReadU32(c.S3 + 8);
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        if (c.V0 != 0) {
            mem.WriteU32(c.S3 + 8, c.V1);
        }
        c.S4 -= 1;
        if ((int)c.S4 < 0) {
            break;
        }
        c.S1 -= 2;
    } while (true);
    c.S1 -= 2;
    c.RA = mem.ReadU32(c.SP + 52);
    c.S4 = mem.ReadU32(c.SP + 48);
    c.S3 = mem.ReadU32(c.SP + 44);
    c.S2 = mem.ReadU32(c.SP + 40);
    c.S1 = mem.ReadU32(c.SP + 36);
    c.S0 = mem.ReadU32(c.SP + 32);
    c.SP += 56;
}

/// <summary>
/// Searches the 44-byte entries of the list at global+80 (count halfword at +8, base pointer at
/// +12) for one whose halfword at +18 equals A0, and returns its address in V0.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8005BB9C(CpuContext c, IMemory m)
{
    PSMemory mem = (PSMemory) m;
    c.V0 = 2148466688;  // lui         $v0, 0x800F
    c.V0 = mem.ReadU32(c.V0 - 4484);
    c.V0 = mem.ReadU32(c.V0 + 80);
    c.V1 = mem.ReadU16(c.V0 + 8);
    c.A1 = mem.ReadU32(c.V0 + 12);

    // The count is a zero-extended halfword, so this test always passes. Entries 0 through count
    // are checked: with a count of 2, three entries are tested, and a miss returns base+132.
    if ((int)c.V1 >= 0) {
        do {
            Interrupts.Poll(c, (IMemory)mem);
            c.V0 = mem.ReadU16(c.A1 + 18);
            // A0 is compared in full 32 bits against a zero-extended halfword, so keys above 65535
            // never match.
            if (c.A0 == c.V0) {
                c.V1 -= 1;
                c.V0 = c.A1;
                return;
            }
            c.V1 -= 1;
            if ((int)c.V1 < 0)
                break;
            c.A1 += 44;
        } while (true);
        c.A1 += 44;
    }
    c.V0 = c.A1;
}

/// <summary>
/// Returns in V0 the first 64-byte entry of the list at global+84 whose first word equals A0, or 0.
/// A negative A0 returns 0 without reading the list.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8005BBE0(CpuContext c, IMemory m)
{
    PSMemory mem = (PSMemory) m;
    if ((int)c.A0 < 0) {
        c.V0 = 2148466688;  // lui         $v0, 0x800F
    } else {
        c.V0 = 2148466688;  // lui         $v0, 0x800F
        c.V0 = mem.ReadU32(c.V0 - 4484);
        c.V0 = mem.ReadU32(c.V0 + 84);
        c.V1 = mem.ReadU16(c.V0 + 8);
        c.A1 = mem.ReadU32(c.V0 + 12);
        c.V0 = c.V1;

        // V0 holds the number of entries left before each pass, so exactly count entries are
        // tested; a count of 0 returns 0.
        while (c.V0 != 0) {
            c.V1 -= 1;
            Interrupts.Poll(c, (IMemory)mem);
            c.V0 = mem.ReadU32(c.A1 + 0);
            if (c.V0 != c.A0) {
                c.V0 = c.V1;
            } else {
                c.V0 = c.V1;
                c.V0 = c.A1;
                return;
            }
            c.A1 += 64;
        }
        c.V1 -= 1;
    }
    c.V0 = 0;
}

/// <summary>
/// Radius query: A0, A1 and A2 are x, y and z, A3 is the radius. The caller's stack slots give the
/// result limit (FP) and the output buffer (S1). Returns in V0 the number of (element pointer,
/// squared distance) pairs written.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8005BC34(CpuContext c, IMemory m)
{
    PSMemory mem = (PSMemory) m;
    long product;
    bool listFull = false;
    c.SP -= 176;
    mem.WriteU32(c.SP + 156, c.S5);
    c.S5 = c.A0;
    mem.WriteU32(c.SP + 160, c.S6);
    c.S6 = c.A1;
    mem.WriteU32(c.SP + 164, c.S7);
    c.S7 = c.A2;
    mem.WriteU32(c.SP + 148, c.S3);
    c.S3 = c.A3;
    c.V0 = 2148466688;  // lui         $v0, 0x800F
    mem.WriteU32(c.SP + 136, c.S0);
    c.S0 = mem.ReadU32(c.V0 - 4484);
    c.V0 = 32;
    // S4 becomes the squared radius; only the low 32 bits of the product are kept.
    product = (long)(int)c.S3 * (long)(int)c.S3;
    c.LO = (uint)product;
    c.HI = (uint)(product >> 32);
    mem.WriteU32(c.SP + 140, c.S1);
    c.S1 = mem.ReadU32(c.SP + 196);
    mem.WriteU32(c.SP + 168, c.FP);
    c.FP = mem.ReadU32(c.SP + 192);
    c.A1 = c.S7;
    mem.WriteU32(c.SP + 172, c.RA);
    mem.WriteU32(c.SP + 152, c.S4);
    mem.WriteU32(c.SP + 144, c.S2);
    c.S2 = mem.ReadU32(c.S0 + 100);
    c.A3 = mem.ReadU16(c.S0 + 118);
    c.A2 = c.S3;
    c.S4 = c.LO;
    // This slot becomes func_8005C14C's SP+24 after its 8-byte frame. The 32 is its row stride,
    // matching the <<5 used for the base cell below.
    mem.WriteU32(c.SP + 16, c.V0);
    c.RA = 0x8005bca4;
    func_8005C14C(c, (IMemory)mem);
    c.A2 = c.V0 - 1;
    c.T4 = 0;
    c.V1 = 32768;
    c.V0 = c.S7 + c.V1;
    c.A0 = mem.ReadU16(c.S0 + 118);
    c.V1 = c.S5 + c.V1;
    // Base cell index is ((z+32768)>>shift)*32 + ((x+32768)>>shift). With shift 10, x=1000 and
    // z=-500, that is 31*32+32 = 1024.
    c.V0 = (uint)((int)c.V0 >> (int)(c.A0 & 31));
    c.V0 = c.V0 << 5;
    c.V1 = (uint)((int)c.V1 >> (int)(c.A0 & 31));
    c.T0 = c.V0 + c.V1;
    if ((int)c.A2 >= 0)
    {
        c.V0 = 2148466688;  // lui         $v0, 0x800F
        c.V0 = c.V0 - 4224;
        // The offset table is walked backward from its last entry.
        c.V1 = c.A2 << 1;
        c.A3 = c.V1 + c.V0;
        c.A1 = c.SP + 24;
        do {
            Interrupts.Poll(c, (IMemory)mem);
            // Offsets are sign-extended, so negative row or column offsets reach neighbouring
            // cells.
            c.V0 = (uint)(short)mem.ReadU16(c.A3);
            c.A0 = c.T0 + c.V0;
            c.V0 = mem.ReadU32(c.S2 + 32);
            c.V1 = c.A0 << 1;
            c.V0 = c.V1 + c.V0;
            c.V0 = mem.ReadU16(c.V0);
            // The count from the per-cell halfword array at S2+32 is written before the test; an
            // empty cell's slot is simply overwritten by the next record.
            mem.WriteU32(c.A1 + 8, c.V0);
            if (c.V0 != 0) {
                // Each 12-byte record holds the cell index, a pointer to the cell's first 8-byte
                // element (the base at S2+24 plus the halfword index at S2+28 times 8), and the
                // element count.
                mem.WriteU32(c.A1 + 0, c.A0);
                c.V0 = mem.ReadU32(c.S2 + 28);
                c.T4 += 1;
                c.V0 = c.V1 + c.V0;
                c.V0 = mem.ReadU16(c.V0);
                c.V1 = mem.ReadU32(c.S2 + 24);
                c.V0 = c.V0 << 3;
                c.V1 = c.V1 + c.V0;
                mem.WriteU32(c.A1 + 4, c.V1);
                c.A1 += 12;
            }
            c.A2 -= 1;
            if ((int)c.A2 < 0)
                break;
            c.A3 -= 2;
        } while (true);
        c.A3 -= 2;
    }
    c.T5 = 0;
    c.V0 = c.T4;
    c.T4 -= 1;
    // A3 and A2 bound a y band of y−radius to y+radius used to limit the scan within each cell.
    c.A3 = c.S6 - c.S3;
    c.A2 = c.S6 + c.S3;
    if (c.V0 != 0)
    {
        c.V1 = c.SP + 24;
        c.V0 = c.T4 << 1;
        c.V0 = c.V0 + c.T4;
        c.V0 = c.V0 << 2;
        // T3 points at the last filled record (SP+24 + 12*index); records are processed from last
        // to first.
        c.T3 = c.V0 + c.V1;
        do {
            Interrupts.Poll(c, (IMemory)mem);
            c.V0 = mem.ReadU32(c.T3 + 8);
            c.V0 = c.V0 + 1;
            // A start index is chosen by halving steps from (n+1)/2. With n=5, element 3 is
            // probed, and if its y is above y+radius the start becomes 3. Note that A1 is set to
            // the step, not increased by it.
            c.A0 = (uint)((int)c.V0 >> 1);
            c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
            if (c.V0 != 0) {
                c.A1 = 0;
            } else {
                c.A1 = 0;
                c.T0 = mem.ReadU32(c.T3 + 4);
                c.V0 = c.A0 << 3;
                do {
                    Interrupts.Poll(c, (IMemory)mem);
                    c.V1 = c.A1 << 3;
                    c.V1 = c.V1 + c.T0;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)(short)mem.ReadU16(c.V0 + 2);
                    c.V0 = (uint)((int)c.A2 < (int)c.V0 ? 1 : 0);
                    if (c.V0 != 0)
                        c.A1 = c.A0;
                    c.A0 = (uint)((int)c.A0 >> 1);
                    c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
                    if (c.V0 != 0)
                        break;
                    c.V0 = c.A0 << 3;
                } while (true);
                c.V0 = c.A0 << 3;
            }
            c.V0 = mem.ReadU32(c.T3 + 8);
            c.V1 = mem.ReadU32(c.T3 + 4);
            // T1 is the number of elements from the start index to the end of the cell, and V1 is
            // the first element's address.
            c.T1 = c.V0 - c.A1;
            c.V0 = c.A1 << 3;
            c.V1 = c.V1 + c.V0;
            c.V0 = c.T1;
            c.T1 -= 1;
            if (c.V0 != 0) {
                // A1 points at the element's z (+4), so A1-2 is its y and A1+2 is the flags
                // halfword at +6.
                c.A1 = c.V1 + 4;
                do {
                    Interrupts.Poll(c, (IMemory)mem);
                    c.T0 = (uint)(short)mem.ReadU16(c.A1 - 2);
                    c.V0 = (uint)((int)c.A3 < (int)c.T0 ? 1 : 0);
                    // Scanning this cell stops at the first element whose y is not above y−radius.
                    if (c.V0 == 0)
                        break;
                    c.V0 = (uint)(short)mem.ReadU16(c.A1 + 2);
                    c.A0 = mem.ReadU16(c.A1 + 2);
                    // Elements with zero flags, or with flag bit 4 set, are skipped without a
                    // distance test.
                    if (c.V0 == 0) {
                        c.V0 = c.A0 & 4;
                    } else {
                        c.V0 = c.A0 & 4;
                        if (c.V0 == 0) {
                            c.V0 = (uint)(short)mem.ReadU16(c.V1 + 0);
                            c.V0 = c.S5 - c.V0;
                            // Squared distance is dx²+dy²+dz² using the s16 coordinates at +0, +2
                            // and +4. Each square keeps only the low 32 bits of the product.
                            product = (long)(int)c.V0 * (long)(int)c.V0;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                            c.T2 = c.LO;
                            c.V0 = c.S6 - c.T0;
                            product = (long)(int)c.V0 * (long)(int)c.V0;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0);
                            c.A0 = c.LO;
                            c.V0 = c.S7 - c.V0;
                            product = (long)(int)c.V0 * (long)(int)c.V0;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                            c.V0 = c.T2 + c.A0;
                            c.T0 = c.LO;
                            c.A0 = c.V0 + c.T0;
                            // Points exactly on the radius are accepted, since only d² > r²
                            // rejects.
                            c.V0 = (uint)((int)c.S4 < (int)c.A0 ? 1 : 0);
                            if (c.V0 == 0) {
                                // Reaching the limit in FP stops both loops at once; the count
                                // returned then equals FP.
                                if (c.T5 == c.FP) {
                                    listFull = true;
                                    break;
                                }
                                c.T5 += 1;
                                // Each output pair is the element's address followed by its
                                // squared distance.
                                mem.WriteU32(c.S1 + 0, c.V1);
                                mem.WriteU32(c.S1 + 4, c.A0);
                                c.S1 += 8;
                            }
                        }
                    }
                    c.A1 += 8;
                    c.V1 += 8;
                    c.V0 = c.T1;
                    if (c.V0 == 0) {
                        c.T1 -= 1;
                        break;
                    }
                    c.T1 -= 1;
                } while (true);
                if (listFull)
                    break;
            }
            c.T3 -= 12;
            c.V0 = c.T4;
            if (c.V0 == 0)
                break;
            c.T4 -= 1;
        } while (true);
        if (!listFull)
            c.T4 -= 1;
    }
    c.RA = mem.ReadU32(c.SP + 172);
    c.FP = mem.ReadU32(c.SP + 168);
    c.S7 = mem.ReadU32(c.SP + 164);
    c.S6 = mem.ReadU32(c.SP + 160);
    c.S5 = mem.ReadU32(c.SP + 156);
    c.S4 = mem.ReadU32(c.SP + 152);
    c.S3 = mem.ReadU32(c.SP + 148);
    c.S2 = mem.ReadU32(c.SP + 144);
    c.S1 = mem.ReadU32(c.SP + 140);
    c.S0 = mem.ReadU32(c.SP + 136);
    c.V0 = c.T5;
    c.SP += 176;
}

/// <summary>
/// Writes each of the three ints at A0 to GTE register 30 and reads register 31 back. Returns in V0
/// the smallest readback by signed compare, using SP+0 for the running minimum and SP+4 for the
/// latest value.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8005BED0(CpuContext c, IMemory m)
{
    PSMemory mem = (PSMemory) m;
    c.SP -= 8;
    c.A2 = mem.ReadU32(c.A0 + 0);
    Gte.Write(30, c.A2);
    uint first = Gte.Read(31);
    mem.WriteU32(c.SP + 0, first);
    c.A2 = mem.ReadU32(c.A0 + 4);
    Gte.Write(30, c.A2);
    c.A1 = c.SP + 4;
    uint second = Gte.Read(31);
    mem.WriteU32(c.A1, second);
    c.A0 = mem.ReadU32(c.A0 + 8);
    // The third write is issued before the first two readbacks are compared, and its readback is
    // taken only afterward.
    Gte.Write(30, c.A0);
    c.V1 = mem.ReadU32(c.SP + 4);
    c.V0 = mem.ReadU32(c.SP + 0);
    c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
    if (c.V0 != 0) {
        mem.WriteU32(c.SP + 0, c.V1);
    }
    uint third = Gte.Read(31);
    mem.WriteU32(c.A1, third);
    c.V1 = mem.ReadU32(c.SP + 4);
    c.V0 = mem.ReadU32(c.SP + 0);
    c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
    if (c.V0 != 0) {
        mem.WriteU32(c.SP + 0, c.V1);
    }
    c.V0 = mem.ReadU32(c.SP + 0);
    c.SP += 8;
}

/// <summary>
/// Passes the three-int vector at A0, possibly pre-shifted, together with A1 to func_800A4B9C.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8005BF5C(CpuContext c, IMemory m)
{
    PSMemory mem = (PSMemory) m;
    c.SP -= 48;
    mem.WriteU32(c.SP + 32, c.S0);
    c.S0 = c.A0;
    mem.WriteU32(c.SP + 36, c.S1);
    mem.WriteU32(c.SP + 40, c.RA);
    c.S1 = c.A1;
    c.RA = 0x8005bf78;
    func_8005BED0(c, (IMemory)mem);
    c.A0 = c.V0;
    // If the smallest readback is 18 or more, the caller's vector is passed unchanged. Otherwise
    // each component is arithmetic-shifted right by 18 minus the readback; a readback of 15 gives
    // a shift of 3.
    c.V0 = (uint)((int)c.A0 < 18 ? 1 : 0);
    if (c.V0 == 0) {
        c.V1 = 18;
    } else {
        c.V1 = 18;
        c.V0 = mem.ReadU32(c.S0 + 0);
        c.A0 = c.V1 - c.A0;
        c.V0 = (uint)((int)c.V0 >> ((int)c.A0 & 31));
        mem.WriteU32(c.SP + 16, c.V0);
        c.V0 = mem.ReadU32(c.S0 + 4);
        c.V0 = (uint)((int)c.V0 >> ((int)c.A0 & 31));
        mem.WriteU32(c.SP + 20, c.V0);
        c.V0 = mem.ReadU32(c.S0 + 8);
        // S0 is redirected to the shifted stack copy so the callee receives it instead of the
        // caller's vector.
        c.S0 = c.SP + 16;
        c.V0 = (uint)((int)c.V0 >> ((int)c.A0 & 31));
        mem.WriteU32(c.SP + 24, c.V0);
    }
    c.A0 = c.S0;
    c.A1 = c.S1;
    c.RA = 0x8005bfc4;
    func_800A4B9C(c, (IMemory)mem);
    c.RA = mem.ReadU32(c.SP + 40);
    c.S1 = mem.ReadU32(c.SP + 36);
    c.S0 = mem.ReadU32(c.SP + 32);
    c.SP += 48;
}

/// <summary>
/// Same pre-shift as func_8005BF5C, but the vector and A1 are passed to func_800A4B88.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8005BFD8(CpuContext c, IMemory m)
{
    PSMemory mem = (PSMemory) m;
    c.SP -= 48;
    mem.WriteU32(c.SP + 32, c.S0);
    c.S0 = c.A0;
    mem.WriteU32(c.SP + 36, c.S1);
    mem.WriteU32(c.SP + 40, c.RA);
    c.S1 = c.A1;
    c.RA = 0x8005bff4;
    func_8005BED0(c, (IMemory)mem);
    c.A0 = c.V0;
    c.V0 = (uint)((int)c.A0 < 18 ? 1 : 0);
    if (c.V0 == 0) {
        c.V1 = 18;
    } else {
        c.V1 = 18;
        c.V0 = mem.ReadU32(c.S0 + 0);
        c.A0 = c.V1 - c.A0;
        c.V0 = (uint)((int)c.V0 >> ((int)c.A0 & 31));
        mem.WriteU32(c.SP + 16, c.V0);
        c.V0 = mem.ReadU32(c.S0 + 4);
        c.V0 = (uint)((int)c.V0 >> ((int)c.A0 & 31));
        mem.WriteU32(c.SP + 20, c.V0);
        c.V0 = mem.ReadU32(c.S0 + 8);
        c.S0 = c.SP + 16;
        c.V0 = (uint)((int)c.V0 >> ((int)c.A0 & 31));
        mem.WriteU32(c.SP + 24, c.V0);
    }
    c.A0 = c.S0;
    c.A1 = c.S1;
    c.RA = 0x8005c040;
    func_800A4B88(c, (IMemory)mem);
    c.RA = mem.ReadU32(c.SP + 40);
    c.S1 = mem.ReadU32(c.SP + 36);
    c.S0 = mem.ReadU32(c.SP + 32);
    c.SP += 48;
}

/// <summary>
/// A0, A1 and A2 point to three s16 triples, A3 is a scale factor, and the caller's stack slot
/// gives the three-int output S0.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8005C054(CpuContext c, IMemory m)
{
    PSMemory mem = (PSMemory) m;
    long product;
    c.SP -= 64;
    c.T0 = c.A0;
    mem.WriteU32(c.SP + 56, c.RA);
    mem.WriteU32(c.SP + 52, c.S1);
    mem.WriteU32(c.SP + 48, c.S0);
    // The differences p1−p0 (SP+16..24) and p2−p0 (SP+32..40) are stored as 32-bit ints from
    // sign-extended halfwords.
    c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0);
    c.V1 = (uint)(short)mem.ReadU16(c.T0 + 0);
    c.S0 = mem.ReadU32(c.SP + 80);
    c.V0 = c.V0 - c.V1;
    mem.WriteU32(c.SP + 16, c.V0);
    c.V0 = (uint)(short)mem.ReadU16(c.A1 + 2);
    c.V1 = (uint)(short)mem.ReadU16(c.T0 + 2);
    c.V0 = c.V0 - c.V1;
    mem.WriteU32(c.SP + 20, c.V0);
    c.V0 = (uint)(short)mem.ReadU16(c.A1 + 4);
    c.V1 = (uint)(short)mem.ReadU16(c.T0 + 4);
    c.S1 = c.A3;
    c.V0 = c.V0 - c.V1;
    mem.WriteU32(c.SP + 24, c.V0);
    c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0);
    c.V1 = (uint)(short)mem.ReadU16(c.T0 + 0);
    c.A0 = c.SP + 32;
    c.V0 = c.V0 - c.V1;
    mem.WriteU32(c.SP + 32, c.V0);
    c.V0 = (uint)(short)mem.ReadU16(c.A2 + 2);
    c.V1 = (uint)(short)mem.ReadU16(c.T0 + 2);
    c.A1 = c.SP + 16;
    c.V0 = c.V0 - c.V1;
    mem.WriteU32(c.SP + 36, c.V0);
    c.V0 = (uint)(short)mem.ReadU16(c.A2 + 4);
    c.V1 = (uint)(short)mem.ReadU16(c.T0 + 4);
    c.A2 = c.A1;
    c.V0 = c.V0 - c.V1;
    mem.WriteU32(c.SP + 40, c.V0);
    c.RA = 0x8005c0e4;
    // Receives the second difference as A0 and the first as both A1 and A2; the result is taken
    // from SP+16.
    func_800A88F0(c, (IMemory)mem);
    c.A0 = c.SP + 16;
    c.A1 = c.S0;
    c.RA = 0x8005c0f0;
    // The result is shifted down if needed and handed to func_800A4B9C, which writes into the
    // output at S0.
    func_8005BF5C(c, (IMemory)mem);
    c.V0 = mem.ReadU32(c.S0 + 0);
    // Each output component is multiplied by S1 and arithmetic-shifted right by 12. For example,
    // 2048 scaled by 4096 stays 2048, and scaled by 2048 becomes 1024.
    product = (long)(int)c.V0 * (long)(int)c.S1;
    c.LO = (uint)product;
    c.HI = (uint)(product >> 32);
    c.T0 = c.LO;
    c.V0 = mem.ReadU32(c.S0 + 4);
    product = (long)(int)c.V0 * (long)(int)c.S1;
    c.LO = (uint)product;
    c.HI = (uint)(product >> 32);
    c.V1 = c.LO;
    c.V0 = mem.ReadU32(c.S0 + 8);
    product = (long)(int)c.V0 * (long)(int)c.S1;
    c.LO = (uint)product;
    c.HI = (uint)(product >> 32);
    c.V0 = (uint)((int)c.T0 >> 12);
    mem.WriteU32(c.S0 + 0, c.V0);
    c.V0 = (uint)((int)c.V1 >> 12);
    mem.WriteU32(c.S0 + 4, c.V0);
    c.A0 = c.LO;
    c.V0 = (uint)((int)c.A0 >> 12);
    mem.WriteU32(c.S0 + 8, c.V0);
    c.RA = mem.ReadU32(c.SP + 56);
    c.S1 = mem.ReadU32(c.SP + 52);
    c.S0 = mem.ReadU32(c.SP + 48);
    c.SP += 64;
}

/// <summary>
/// Fills the global halfword table with row*stride+column offsets for every grid cell overlapped by
/// the square of half-width A2 around (A0, A1), with cell size 1&lt;&lt;A3. The stride comes from
/// the caller's stack slot. Returns the entry count in V0.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8005C14C(CpuContext c, IMemory m)
{
    PSMemory mem = (PSMemory) m;
    long product;
    c.SP -= 8;
    c.V0 = 2148466688;  // lui         $v0, 0x800F
    c.T4 = c.V0 - 4224;
    c.T5 = 0;
    c.V0 = 1;
    c.T6 = c.V0 << (int)(c.A3 & 31);
    c.V0 = c.T6 - 1;
    // Coordinates are reduced to their offset within a cell. When the shift is at most 15, x&mask
    // equals (x+32768)&mask, so this lines up with the caller's biased base cell.
    c.A0 = c.A0 & c.V0;
    c.T3 = c.A0 - c.A2;
    c.T9 = c.A0 + c.A2;
    // T2 is the first column offset and can be -1 when the square crosses the cell's left edge.
    c.T2 = (uint)((int)c.T3 >> (int)(c.A3 & 31));
    c.A1 = c.A1 & c.V0;
    c.T8 = mem.ReadU32(c.SP + 24);
    c.T7 = c.A1 + c.A2;
    mem.WriteU32(c.SP + 0, c.S0);
    c.V1 = c.A1 - c.A2;
    // Example with shift 10, x offset 1000, z offset 100, radius 300: columns 0..1 and rows -1..0,
    // giving entries -32, 0, -31, 1 and a count of 4.
    do {
        Interrupts.Poll(c, (IMemory)mem);
        c.T1 = (uint)((int)c.V1 >> (int)(c.A3 & 31));
        product = (long)(int)c.T1 * (long)(int)c.T8;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        do {
            Interrupts.Poll(c, (IMemory)mem);
            c.T5 += 1;
            c.T0 = c.T7;
            c.V1 = c.V1 + c.T6;
            c.S0 = c.LO;
            c.V0 = c.S0 + c.T2;
            // The value is truncated to 16 bits; the caller's sign-extending read recovers
            // negative offsets.
            mem.WriteU16(c.T4, (ushort)c.V0);
            c.V0 = (uint)((int)c.V1 < (int)c.T0 ? 1 : 0);
            if (c.V0 == 0) {
                c.T4 += 2;
            } else {
                // The row coordinate steps by one cell size but is clamped to z+radius, so the
                // last row is always reached exactly once.
                c.T4 += 2;
                c.T0 = c.V1;
            }
            c.V1 = c.T0;
            c.V0 = c.T1;
            c.T1 = (uint)((int)c.V1 >> (int)(c.A3 & 31));
            // The inner loop ends when clamping no longer moves to a new row.
            if (c.T1 == c.V0)
                break;
            product = (long)(int)c.T1 * (long)(int)c.T8;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
        } while (true);
        product = (long)(int)c.T1 * (long)(int)c.T8;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.V1 = c.T9;
        c.A0 = c.T3 + c.T6;
        c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
        if (c.V0 == 0) {
            c.T3 = c.V1;
        } else {
            // Columns advance the same way, clamped to x+radius, and the loop ends when the column
            // index stops changing.
            c.T3 = c.V1;
            c.V1 = c.A0;
            c.T3 = c.V1;
        }
        c.V0 = c.T2;
        c.T2 = (uint)((int)c.T3 >> (int)(c.A3 & 31));
        if (c.T2 == c.V0)
            break;
        c.V1 = c.A1 - c.A2;
    } while (true);
    c.V1 = c.A1 - c.A2;
    c.S0 = mem.ReadU32(c.SP + 0);
    // The count equals columns times rows.
    c.V0 = c.T5;
    c.SP += 8;
}
}
}
