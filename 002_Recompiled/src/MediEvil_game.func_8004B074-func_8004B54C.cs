/*
 * Four routines work through a shared block whose address is the word at 0x1F800000 + 164,
 * together with objects returned by func_8003B27C or reached through pointers in that block.
 * func_8004B074 and func_8004B26C move three-word triples between an argument record, an object
 * and the block, pass them through func_800A65F8, and finish with func_800A0C3C or func_800A4E3C.
 * func_8004B30C writes three bytes at offset 16 of a record chosen through the block. Those bytes
 * are either copied from another object or averaged from three linked halfwords and scaled by a
 * table entry. func_8004B54C runs a small state machine whose state record is the pointer at block
 * + 132, and it writes offsets 16 and 20 of the same record that func_8004B30C targets.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled;
public static partial class MediEvil_game
{
    /// <summary>
    /// Takes a source record in A0 and a destination record in A1, saving S0–S4 and RA in a
    /// 104-byte frame. The source is kept in S0 and the destination in S1 because every callee
    /// reuses the A registers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004B074(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP -= 104;
        a.WriteU32(c.SP + 80, c.S0);
        c.S0 = c.A0;
        a.WriteU32(c.SP + 84, c.S1);
        c.S1 = c.A1;
        a.WriteU32(c.SP + 100, c.RA);
        a.WriteU32(c.SP + 96, c.S4);
        a.WriteU32(c.SP + 92, c.S3);
        a.WriteU32(c.SP + 88, c.S2);
        // func_8003B27C is called with the word at source+0, the halfword at source+4 and a fixed
        // 1, and its V0 result is kept in S2 as the object for the rest of the routine.
        c.A0 = a.ReadU32(c.S0);
        c.A1 = a.ReadU16(c.S0 + 4);
        c.A2 = 1;
        c.RA = 0x8004B0A8;
        func_8003B27C(c, m);
        // Copies 18 bytes from the block into destination offsets 0 to 17: the four words at
        // block+16..+28 and the halfword at block+32. The loads and stores are interleaved, but
        // each value lands at the same relative offset.
        c.A1 = 0x1F800000;
        c.A1 = a.ReadU32(c.A1 + 164);
        c.V1 = a.ReadU32(c.A1 + 16);
        a.WriteU32(c.S1, c.V1);
        c.V1 = a.ReadU32(c.A1 + 20);
        c.S2 = c.V0;
        a.WriteU32(c.S1 + 4, c.V1);
        c.V1 = a.ReadU32(c.A1 + 24);
        c.A0 = c.S2;
        a.WriteU32(c.S1 + 8, c.V1);
        c.V0 = a.ReadU32(c.A1 + 28);
        // S3 points at the stack buffer at SP+48, which func_800A45E8 receives along with the
        // object in A0. The same buffer later serves as A0 for the second func_800A65F8 call of
        // each triple.
        c.S3 = c.SP + 48;
        a.WriteU32(c.S1 + 12, c.V0);
        c.V0 = a.ReadU16(c.A1 + 32);
        c.A1 = c.S3;
        a.WriteU16(c.S1 + 16, (ushort)c.V0);
        c.RA = 0x8004B0F4;
        func_800A45E8(c, m);
        c.A1 = c.SP + 16;
        // Source words at +8, +12 and +16 go to destination +20, +24 and +28. S4 holds 0x1000, the
        // one nonzero component of both stack triples.
        c.V0 = a.ReadU32(c.S0 + 8);
        c.A0 = 0x1F800000;
        c.A0 = a.ReadU32(c.A0 + 164);
        c.A2 = c.A1;
        a.WriteU32(c.S1 + 20, c.V0);
        c.V0 = a.ReadU32(c.S0 + 12);
        c.S4 = 0x1000;
        a.WriteU32(c.S1 + 24, c.V0);
        c.V0 = a.ReadU32(c.S0 + 16);
        c.A0 = c.A0 + 16;
        a.WriteU32(c.S1 + 28, c.V0);
        // The first triple at SP+16 is (0, 0, 0x1000). It is passed as both A1 and A2, with A0 =
        // block+16, so whatever func_800A65F8 writes replaces the input in place.
        a.WriteU32(c.SP + 16, 0);
        a.WriteU32(c.SP + 20, 0);
        a.WriteU32(c.SP + 24, c.S4);
        c.RA = 0x8004B134;
        func_800A65F8(c, m);
        // Adds block+36, +40 and +44 to the triple and subtracts the object's words at +20, +24
        // and +28. For example, a block word of 100 and an object word of 30 raise that component
        // by 70. The result then goes through func_800A65F8 again with the S3 buffer as A0.
        c.A0 = 0x1F800000;
        c.A0 = a.ReadU32(c.A0 + 164);
        c.V1 = a.ReadU32(c.SP + 16);
        c.V0 = a.ReadU32(c.A0 + 36);
        c.A2 = a.ReadU32(c.SP + 20);
        c.V1 = c.V1 + c.V0;
        a.WriteU32(c.SP + 16, c.V1);
        c.V0 = a.ReadU32(c.A0 + 40);
        c.A3 = a.ReadU32(c.SP + 24);
        c.A2 = c.A2 + c.V0;
        a.WriteU32(c.SP + 20, c.A2);
        c.V0 = a.ReadU32(c.A0 + 44);
        c.A3 = c.A3 + c.V0;
        a.WriteU32(c.SP + 24, c.A3);
        c.V0 = a.ReadU32(c.S2 + 20);
        c.A1 = c.SP + 16;
        c.V1 = c.V1 - c.V0;
        a.WriteU32(c.SP + 16, c.V1);
        c.V0 = a.ReadU32(c.S2 + 24);
        c.A0 = c.S3;
        c.A2 = c.A2 - c.V0;
        a.WriteU32(c.SP + 20, c.A2);
        c.V0 = a.ReadU32(c.S2 + 28);
        c.A2 = c.A1;
        c.A3 = c.A3 - c.V0;
        a.WriteU32(c.SP + 24, c.A3);
        c.RA = 0x8004B1A4;
        func_800A65F8(c, m);
        // The second triple at SP+32 is (0, 0x1000, 0) and is kept in S0, since the source pointer
        // is no longer needed. It goes through the same call, add, subtract and call sequence as
        // the first.
        c.S0 = c.SP + 32;
        c.A1 = c.S0;
        c.A0 = 0x1F800000;
        c.A0 = a.ReadU32(c.A0 + 164);
        c.A2 = c.S0;
        a.WriteU32(c.SP + 32, 0);
        a.WriteU32(c.SP + 36, c.S4);
        a.WriteU32(c.SP + 40, 0);
        c.A0 = c.A0 + 16;
        c.RA = 0x8004B1CC;
        func_800A65F8(c, m);
        c.A0 = 0x1F800000;
        c.A0 = a.ReadU32(c.A0 + 164);
        c.V1 = a.ReadU32(c.SP + 32);
        c.V0 = a.ReadU32(c.A0 + 36);
        c.A2 = a.ReadU32(c.SP + 36);
        c.V1 = c.V1 + c.V0;
        a.WriteU32(c.SP + 32, c.V1);
        c.V0 = a.ReadU32(c.A0 + 40);
        c.A3 = a.ReadU32(c.SP + 40);
        c.A2 = c.A2 + c.V0;
        a.WriteU32(c.SP + 36, c.A2);
        c.V0 = a.ReadU32(c.A0 + 44);
        c.A3 = c.A3 + c.V0;
        a.WriteU32(c.SP + 40, c.A3);
        c.V0 = a.ReadU32(c.S2 + 20);
        c.A1 = c.S0;
        c.V1 = c.V1 - c.V0;
        a.WriteU32(c.SP + 32, c.V1);
        c.V0 = a.ReadU32(c.S2 + 24);
        c.A0 = c.S3;
        c.A2 = c.A2 - c.V0;
        a.WriteU32(c.SP + 36, c.A2);
        c.V0 = a.ReadU32(c.S2 + 28);
        c.A2 = c.S0;
        c.A3 = c.A3 - c.V0;
        a.WriteU32(c.SP + 40, c.A3);
        c.RA = 0x8004B23C;
        func_800A65F8(c, m);
        // func_800A0C3C receives the destination record, the first triple and the second triple.
        // This is the only point where the two stack triples leave this frame.
        c.A0 = c.S1;
        c.A1 = c.SP + 16;
        c.A2 = c.S0;
        c.RA = 0x8004B24C;
        func_800A0C3C(c, m);
        c.RA = a.ReadU32(c.SP + 100);
        c.S4 = a.ReadU32(c.SP + 96);
        c.S3 = a.ReadU32(c.SP + 92);
        c.S2 = a.ReadU32(c.SP + 88);
        c.S1 = a.ReadU32(c.SP + 84);
        c.S0 = a.ReadU32(c.SP + 80);
        c.SP += 104;
    }

    /// <summary>
    /// Takes a source record in A0, in the same word-plus-halfword layout that func_8004B074 reads,
    /// and a destination record in A1. The object from func_8003B27C is kept in S0 and the
    /// destination in S1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004B26C(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP -= 32;
        c.V0 = c.A0;
        a.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A1;
        a.WriteU32(c.SP + 24, c.RA);
        a.WriteU32(c.SP + 16, c.S0);
        c.A0 = a.ReadU32(c.V0);
        c.A1 = a.ReadU16(c.V0 + 4);
        c.A2 = 1;
        c.RA = 0x8004B294;
        func_8003B27C(c, m);
        c.S0 = c.V0;
        // func_800A65F8 is called with the object, destination+20 and block+36. This is the triple
        // at block+36 that func_8004B074 later adds.
        c.A0 = c.S0;
        c.A2 = 0x1F800000;
        c.A2 = a.ReadU32(c.A2 + 164);
        c.A1 = c.S1 + 20;
        c.A2 = c.A2 + 36;
        c.RA = 0x8004B2B0;
        func_800A65F8(c, m);
        // The block pointer is reloaded because V and A registers do not survive the call. The
        // object's words at +20, +24 and +28 are then added in place into block +36, +40 and +44.
        c.V1 = 0x1F800000;
        c.V1 = a.ReadU32(c.V1 + 164);
        c.A1 = a.ReadU32(c.S0 + 20);
        c.V0 = a.ReadU32(c.V1 + 36);
        c.A0 = c.S0;
        c.V0 = c.V0 + c.A1;
        a.WriteU32(c.V1 + 36, c.V0);
        c.V0 = a.ReadU32(c.V1 + 40);
        c.A2 = a.ReadU32(c.A0 + 24);
        c.A1 = c.S1;
        c.V0 = c.V0 + c.A2;
        a.WriteU32(c.V1 + 40, c.V0);
        c.V0 = a.ReadU32(c.V1 + 44);
        c.A3 = a.ReadU32(c.A0 + 28);
        // func_800A4E3C receives the object, the destination record and block+16.
        c.A2 = c.V1 + 16;
        c.V0 = c.V0 + c.A3;
        a.WriteU32(c.V1 + 44, c.V0);
        c.RA = 0x8004B2F8;
        func_800A4E3C(c, m);
        c.RA = a.ReadU32(c.SP + 24);
        c.S1 = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP += 32;
    }

    /// <summary>
    /// Takes a record pointer in A0. When A0 is zero or its first word is zero, nothing is written
    /// and only the table halfword is read.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004B30C(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.A2 = c.A0;
        // The table index is the word at 0x800F0000 - 4564, multiplied by 100 through shifts and
        // adds (×3, ×24, +1 gives ×25, then ×4). That offset is added to 0x800E0000 - 22924. For
        // index 2 the entry starts 200 bytes in, and T4 is its halfword at +52.
        c.A0 = 0x800E0000;
        c.V0 = 0x800F0000;
        c.V1 = a.ReadU32(c.V0 - 4564);
        c.A0 = c.A0 - 22924;
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A0;
        c.T4 = a.ReadU16(c.V0 + 52);
        if (c.A2 != 0)
        {
            c.V0 = a.ReadU32(c.A2);
            if (c.V0 != 0)
            {
                // Picks the target T2. When block+116 is nonzero it follows +8, then +20, then a
                // word; otherwise it takes the word at (block+112)+4. func_8004B54C chooses its T0
                // the same way, so both routines write the same record.
                c.V1 = 0x1F800000;
                c.V1 = a.ReadU32(c.V1 + 164);
                c.V0 = a.ReadU32(c.V1 + 116);
                if (c.V0 != 0)
                {
                    c.V0 = a.ReadU32(c.V0 + 8);
                    c.V0 = a.ReadU32(c.V0 + 20);
                    c.T2 = a.ReadU32(c.V0);
                }
                else
                {
                    c.V0 = a.ReadU32(c.V1 + 112);
                    c.T2 = a.ReadU32(c.V0 + 4);
                }
                // When the record's first word equals 0x800D0000 + 20404, averaging is skipped.
                // The object at A0+8 goes through the same +116/+112 selection, and that record's
                // word at +16 is written to T2+16. It is also written to +16 of the state record
                // at block+132 when that pointer is nonzero, and the routine returns.
                c.V1 = a.ReadU32(c.A2);
                c.V0 = 0x800D0000;
                c.V0 = c.V0 + 20404;
                if (c.V1 != c.V0)
                {
                    c.T3 = 0x55550000;
                }
                else
                {
                    c.T3 = 0x55550000;
                    c.V0 = a.ReadU32(c.A2 + 8);
                    c.A1 = a.ReadU32(c.V0 + 116);
                    if (c.A1 != 0)
                    {
                        c.V0 = a.ReadU32(c.A1 + 8);
                        c.V0 = a.ReadU32(c.V0 + 20);
                        c.A0 = a.ReadU32(c.V0);
                    }
                    else
                    {
                        c.V0 = a.ReadU32(c.V0 + 112);
                        c.A0 = a.ReadU32(c.V0 + 4);
                    }
                    c.V0 = a.ReadU32(c.A0 + 16);
                    c.V1 = 0x1F800000;
                    c.V1 = a.ReadU32(c.V1 + 164);
                    a.WriteU32(c.T2 + 16, c.V0);
                    c.V1 = a.ReadU32(c.V1 + 132);
                    if (c.V1 == 0)
                    {
                        return;
                    }
                    c.V0 = a.ReadU32(c.A0 + 16);
                    a.WriteU32(c.V1 + 16, c.V0);
                    return;
                }
                // Otherwise T3 becomes 0x55555556. The records at A0+4, A0+12 and A0+8 each supply
                // a sign-extended halfword at +6, held in T0, T1 and A3.
                c.T3 = c.T3 | 0x00005556;
                c.V0 = a.ReadU32(c.A2 + 4);
                c.V1 = a.ReadU32(c.A2 + 12);
                c.T0 = (uint)(short)a.ReadU16(c.V0 + 6);
                c.V0 = a.ReadU32(c.A2 + 8);
                c.T1 = (uint)(short)a.ReadU16(c.V1 + 6);
                // First byte: the bits masked with 0xF8 from the three halfwords are summed. The
                // high word of the product with T3 is that sum divided by three for these
                // non-negative sums (744 gives 248). This is multiplied by T4 and shifted right 8,
                // so 248 with T4 = 256 stays 248. Results of 256 or more become 0xFF before the
                // byte is stored at T2+16.
                c.A1 = c.T0 & 0x000000F8;
                c.A3 = (uint)(short)a.ReadU16(c.V0 + 6);
                c.V1 = c.T1 & 0x000000F8;
                c.A0 = c.A3 & 0x000000F8;
                c.V0 = c.A1 + c.A0;
                c.V0 = c.V0 + c.V1;
                long mult1 = (long)(int)c.V0 * (long)(int)c.T3;
                c.LO = (uint)mult1;
                c.HI = (uint)(mult1 >> 32);
                c.V0 = c.HI;
                long mult2 = (long)(int)c.V0 * (long)(int)c.T4;
                c.LO = (uint)mult2;
                c.HI = (uint)(mult2 >> 32);
                c.V0 = c.LO;
                c.A2 = c.V0 >> 8;
                c.V0 = c.A2 < 256 ? 1u : 0u;
                if (c.V0 != 0)
                {
                    c.A1 = c.T0 & 0x0000F800;
                }
                else
                {
                    c.A1 = c.T0 & 0x0000F800;
                    c.A2 = 0x000000FF;
                }
                // Second byte: uses bits 0xF800 with the same divide-by-three and T4 scaling, but
                // shifts right 16. It is clamped to 0xFF and stored at T2+17.
                c.A0 = c.A3 & 0x0000F800;
                c.V1 = c.T1 & 0x0000F800;
                c.V0 = c.A1 + c.A0;
                c.V0 = c.V0 + c.V1;
                long mult3 = (long)(int)c.V0 * (long)(int)c.T3;
                c.LO = (uint)mult3;
                c.HI = (uint)(mult3 >> 32);
                c.V0 = c.HI;
                long mult4 = (long)(int)c.V0 * (long)(int)c.T4;
                c.LO = (uint)mult4;
                c.HI = (uint)(mult4 >> 32);
                a.WriteU8(c.T2 + 16, (byte)c.A2);
                c.V0 = c.LO;
                c.A2 = c.V0 >> 16;
                c.V0 = c.A2 < 256 ? 1u : 0u;
                if (c.V0 != 0)
                {
                    c.A1 = c.T0 & 0x00000700;
                }
                else
                {
                    c.A1 = c.T0 & 0x00000700;
                    c.A2 = 0x000000FF;
                }
                // Third byte: each halfword contributes bits 0x700 combined with its low two bits
                // moved to bits 6–7, so 0x0703 gives 0x700 | 0xC0 = 0x7C0. The average times T4,
                // shifted right 11 and clamped, is stored at T2+18.
                c.V0 = c.T0 & 3u;
                c.V0 = c.V0 << 6;
                c.A1 = c.A1 | c.V0;
                c.A0 = c.A3 & 0x00000700;
                c.V0 = c.A3 & 3u;
                c.V0 = c.V0 << 6;
                c.A0 = c.A0 | c.V0;
                c.V1 = c.T1 & 0x00000700;
                c.V0 = c.T1 & 3u;
                c.V0 = c.V0 << 6;
                c.V1 = c.V1 | c.V0;
                c.V0 = c.A1 + c.A0;
                c.V0 = c.V0 + c.V1;
                long mult5 = (long)(int)c.V0 * (long)(int)c.T3;
                c.LO = (uint)mult5;
                c.HI = (uint)(mult5 >> 32);
                c.V0 = c.HI;
                long mult6 = (long)(int)c.V0 * (long)(int)c.T4;
                c.LO = (uint)mult6;
                c.HI = (uint)(mult6 >> 32);
                c.V0 = c.LO;
                c.V1 = c.V0 >> 11;
                c.V0 = c.V1 < 256 ? 1u : 0u;
                if (c.V0 != 0)
                {
                    a.WriteU8(c.T2 + 17, (byte)c.A2);
                }
                else
                {
                    a.WriteU8(c.T2 + 17, (byte)c.A2);
                    c.V1 = 0x000000FF;
                }
                a.WriteU8(c.T2 + 18, (byte)c.V1);
                // Copies the finished word at T2+16 into the state record at block+132 when that
                // pointer is nonzero, matching the shared-object path.
                c.V0 = 0x1F800000;
                c.V0 = a.ReadU32(c.V0 + 164);
                c.V1 = a.ReadU32(c.V0 + 132);
                if (c.V1 != 0)
                {
                    c.V0 = a.ReadU32(c.T2 + 16);
                    a.WriteU32(c.V1 + 16, c.V0);
                }
            }
        }
    }

    /// <summary>
    /// Takes a requested mode in A0, a source pointer in A1 and a count in A2's low byte. It runs
    /// two jump-table stages: first on the state byte at offset 0 of the state record at block+132,
    /// then on A0. Each table holds 7 four-byte entries, and the unsigned compare makes any value
    /// of 7 or more, including a negative A0, skip that stage.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004B54C(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        // T0 is chosen by the same +116/+112 rule as T2 in func_8004B30C.
        c.V0 = 0x1F800000;
        c.V0 = a.ReadU32(c.V0 + 164);
        c.V1 = a.ReadU32(c.V0 + 116);
        c.A3 = a.ReadU32(c.V0 + 132);
        if (c.V1 == 0)
        {
            c.T1 = c.A0;
            c.V0 = a.ReadU32(c.V0 + 112);
            c.T0 = a.ReadU32(c.V0 + 4);
        }
        else
        {
            c.T1 = c.A0;
            c.V0 = a.ReadU32(c.V1 + 8);
            c.V0 = a.ReadU32(c.V0 + 20);
            c.T0 = a.ReadU32(c.V0);
        }
        // The state byte times 4 indexes the table at 0x800C0000 + 22696. Any loaded address not
        // handled here goes to Dispatcher.Call, and the routine then returns without running the
        // second stage.
        c.V1 = a.ReadU8(c.A3);
        c.V0 = c.V1 < 7 ? 1u : 0u;
        if (c.V0 != 0)
        {
            c.V0 = 0x800C0000;
            c.V0 = c.V0 + 22696;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU32(c.V1);
            switch (c.V0)
            {
                // Restores a saved state: the state byte is taken from +1, +2 is cleared, and the
                // words saved at +16 and +20 are copied back into T0 +16 and +20. This undoes what
                // case 0x8004B670 saves.
                case 0x8004B5C0:
                    c.V0 = a.ReadU8(c.A3 + 1);
                    c.V1 = a.ReadU32(c.A3 + 16);
                    a.WriteU8(c.A3 + 2, 0);
                    a.WriteU8(c.A3, (byte)c.V0);
                    a.WriteU32(c.T0 + 16, c.V1);
                    c.V0 = a.ReadU32(c.A3 + 20);
                    a.WriteU32(c.T0 + 20, c.V0);
                    break;
                case 0x8004B5E0:
                    // Clears bit 0x10 of T0's halfword at +14, the bit that case 0x8004B7BC sets.
                    // It then loads T0+16 from the word at GP+240 and ORs bits 0x30 of the word at
                    // (block+8)+24 into block+84.
                    c.V0 = a.ReadU16(c.T0 + 14);
                    c.A0 = 0x1F800000;
                    c.A0 = a.ReadU32(c.A0 + 164);
                    c.V0 = c.V0 & 0x0000FFEF;
                    a.WriteU16(c.T0 + 14, (ushort)c.V0);
                    c.V0 = a.ReadU32(c.GP + 240);
                    a.WriteU32(c.T0 + 16, c.V0);
                    c.V0 = a.ReadU32(c.A0 + 8);
                    c.V0 = a.ReadU32(c.V0 + 24);
                    c.V1 = a.ReadU32(c.A0 + 84);
                    c.V0 = c.V0 & 0x00000030;
                    c.V1 = c.V1 | c.V0;
                    a.WriteU32(c.A0 + 84, c.V1);
                    break;
                case 0x8004B61C:
                    break;
                default:
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
        }
        else
        {
            c.V0 = 0x800C0000;
        }
        // The second stage indexes the table at 0x800C0000 + 22728 by the requested mode, which is
        // kept in T1 because A0 is overwritten in the first stage.
        c.V0 = c.T1 < 7 ? 1u : 0u;
        if (c.V0 == 0)
        {
            c.V0 = 0x800C0000;
            return;
        }
        c.V0 = 0x800C0000;
        c.V0 = c.V0 + 22728;
        c.V1 = c.T1 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = a.ReadU32(c.V1);
        switch (c.V0)
        {
            // Sets state 0. With a null A1, T0+20 is refreshed from the saved word at +20;
            // otherwise the word at A1 becomes both the saved +20 and T0+20.
            case 0x8004B644:
                if (c.A1 == 0)
                {
                    a.WriteU8(c.A3, 0);
                    c.V0 = a.ReadU32(c.A3 + 20);
                    a.WriteU32(c.T0 + 20, c.V0);
                }
                else
                {
                    a.WriteU8(c.A3, 0);
                    c.V0 = a.ReadU32(c.A1);
                    a.WriteU32(c.A3 + 20, c.V0);
                    c.V0 = a.ReadU32(c.A1);
                    a.WriteU32(c.T0 + 20, c.V0);
                }
                break;
            // Acts only when the state is not already 1. It saves the old state byte at +1 and T0
            // +16/+20 at +16/+20, enters state 1, writes the word at A1 into both T0 +16 and T0
            // +20, and keeps A2's low byte at +2. Repeating the call while in state 1 leaves the
            // saved copy intact.
            case 0x8004B670:
                c.V0 = a.ReadU8(c.A3);
                c.V1 = 1;
                if (c.V0 != c.V1)
                {
                    a.WriteU8(c.A3 + 1, (byte)c.V0);
                    c.V0 = a.ReadU32(c.T0 + 16);
                    a.WriteU32(c.A3 + 16, c.V0);
                    c.V0 = a.ReadU32(c.T0 + 20);
                    a.WriteU8(c.A3, (byte)c.V1);
                    a.WriteU32(c.A3 + 20, c.V0);
                    c.V0 = a.ReadU32(c.A1);
                    a.WriteU32(c.T0 + 16, c.V0);
                    c.V0 = a.ReadU32(c.A1);
                    a.WriteU32(c.T0 + 20, c.V0);
                    a.WriteU8(c.A3 + 2, (byte)c.A2);
                }
                break;
            // Unless the state is already 3, seeds the current values at +4, +6 and +8 from T0's
            // bytes +16, +17 and +18 shifted left 8, so a byte of 0x40 becomes 0x4000.
            case 0x8004B6BC:
                c.V1 = a.ReadU8(c.A3);
                c.V0 = 3;
                if (c.V1 != c.V0)
                {
                    c.V0 = a.ReadU8(c.T0 + 16);
                    c.V0 = c.V0 << 8;
                    a.WriteU16(c.A3 + 4, (ushort)c.V0);
                    c.V0 = a.ReadU8(c.T0 + 17);
                    c.V0 = c.V0 << 8;
                    a.WriteU16(c.A3 + 6, (ushort)c.V0);
                    c.V0 = a.ReadU8(c.T0 + 18);
                    c.V0 = c.V0 << 8;
                    a.WriteU16(c.A3 + 8, (ushort)c.V0);
                }
                // Each step is (target byte from A1, shifted left 8, minus the current value)
                // divided signed by A2's low byte. For example, current 0x4000, target 0x80 and
                // count 16 give (0x8000 - 0x4000) / 16 = 0x400, and a lower target gives a
                // negative step. When the count is zero, no division runs and LO keeps its earlier
                // value.
                c.V0 = a.ReadU8(c.A1);
                c.V1 = a.ReadU16(c.A3 + 4);
                c.V0 = c.V0 << 8;
                c.V0 = c.V0 - c.V1;
                c.V1 = c.A2 & 0x000000FF;
                if (c.V1 != 0)
                {
                    if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF)
                    {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.V0 / (int)c.V1);
                        c.HI = (uint)((int)c.V0 % (int)c.V1);
                    }
                }
                c.V0 = c.LO;
                a.WriteU16(c.A3 + 10, (ushort)c.V0);
                c.V0 = a.ReadU8(c.A1 + 1);
                c.A0 = a.ReadU16(c.A3 + 6);
                c.V0 = c.V0 << 8;
                c.V0 = c.V0 - c.A0;
                if (c.V1 != 0)
                {
                    if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF)
                    {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.V0 / (int)c.V1);
                        c.HI = (uint)((int)c.V0 % (int)c.V1);
                    }
                }
                c.V0 = c.LO;
                a.WriteU16(c.A3 + 12, (ushort)c.V0);
                c.V0 = a.ReadU8(c.A1 + 2);
                c.A0 = a.ReadU16(c.A3 + 8);
                c.V0 = c.V0 << 8;
                c.V0 = c.V0 - c.A0;
                if (c.V1 != 0)
                {
                    if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF)
                    {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.V0 / (int)c.V1);
                        c.HI = (uint)((int)c.V0 % (int)c.V1);
                    }
                }
                c.V0 = c.LO;
                // Stores the count at +3, the requested mode as the state byte, and the last step
                // at +14 (the earlier steps went to +10 and +12).
                a.WriteU8(c.A3 + 3, (byte)c.A2);
                a.WriteU8(c.A3, (byte)c.T1);
                a.WriteU16(c.A3 + 14, (ushort)c.V0);
                break;
            // When bit 0x08000000 of block+84 is set, returns with V0 = 4 and nothing changed.
            // Otherwise it enters state 4 and copies the words at GP+184 and GP+188 to both the
            // saved +16/+20 and T0 +16/+20.
            case 0x8004B768:
                c.V0 = 0x1F800000;
                c.V0 = a.ReadU32(c.V0 + 164);
                c.V0 = a.ReadU32(c.V0 + 84);
                c.V1 = 0x08000000;
                c.V0 = c.V0 & c.V1;
                if (c.V0 != 0)
                {
                    c.V0 = 4;
                    return;
                }
                c.V0 = 4;
                a.WriteU8(c.A3, (byte)c.V0);
                c.V0 = a.ReadU32(c.GP + 184);
                a.WriteU32(c.A3 + 16, c.V0);
                c.V0 = a.ReadU32(c.GP + 188);
                a.WriteU32(c.A3 + 20, c.V0);
                c.V0 = a.ReadU32(c.GP + 184);
                a.WriteU32(c.T0 + 16, c.V0);
                c.V0 = a.ReadU32(c.GP + 188);
                a.WriteU32(c.T0 + 20, c.V0);
                break;
            // The step is 0x8000 divided by A2's low byte, so a count of 32 gives 0x400. The
            // current values at +4, +6 and +8 are reset to 0 and the same step goes to +10, +12
            // and +14. The count is stored at +3, the state is set to 5, and bit 0x10 of T0+14 is
            // set.
            case 0x8004B7BC:
                c.V0 = c.A2 & 0x000000FF;
                c.V1 = 0x00008000;
                if (c.V0 != 0)
                {
                    if (c.V1 == 0x80000000 && c.V0 == 0xFFFFFFFF)
                    {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.V1 / (int)c.V0);
                        c.HI = (uint)((int)c.V1 % (int)c.V0);
                    }
                }
                c.V1 = c.LO;
                c.V0 = a.ReadU16(c.T0 + 14);
                c.V0 = c.V0 | 0x00000010;
                a.WriteU16(c.T0 + 14, (ushort)c.V0);
                c.V0 = 5;
                a.WriteU16(c.A3 + 4, 0);
                a.WriteU16(c.A3 + 6, 0);
                a.WriteU16(c.A3 + 8, 0);
                a.WriteU8(c.A3 + 3, (byte)c.A2);
                a.WriteU8(c.A3, (byte)c.V0);
                a.WriteU16(c.A3 + 14, (ushort)c.V1);
                a.WriteU16(c.A3 + 12, (ushort)c.V1);
                a.WriteU16(c.A3 + 10, (ushort)c.V1);
                break;
            case 0x8004B800:
                break;
            default:
                Dispatcher.Call(c, m, c.V0);
                return;
        }
    }

}
