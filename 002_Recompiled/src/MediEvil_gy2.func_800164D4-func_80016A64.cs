/*
 * Three routines share one 40-byte record layout. func_800164D4 writes three consecutive records
 * into a wrapping ring, each with a position built from three base words plus a scaled,
 * transformed offset, a jittered three-word vector and several values taken from func_800A43B8.
 * func_800166D8 walks the records of a header with the same layout (record array word at +32,
 * count halfword at +24). It projects every record whose +32 word is nonzero through the GTE and
 * writes a screen-space quad with halved colour bytes into a matching 40-byte output slot, then
 * links that slot into a table indexed by the projected value. func_80016A64 fills fields of the
 * block reached through the object at word 0x1F800000 + 164. Every routine passes arguments in
 * A0–A3, reads results from V0, and saves and restores its callee-saved registers on its own stack
 * frame.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Hle;
using ZalriVel.Runtime.Memory;
using static Recompiled.MediEvil_game;

namespace Recompiled;

public static unsafe partial class MediEvil_gy2
{
    /// <summary>
    /// Spawns three records. A0 is an object whose word at +44 is the ring header, A1 points to
    /// three base words, A2 is a signed scale and A3 points to a word copied into every record.
    /// Nothing is written when bit value 2 of the header halfword at +2 is set or when the signed
    /// halfword at +26 is zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800164D4(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        // The 48-byte frame holds RA and S0–S5, because the body keeps its pointers in these
        // registers across the calls below.
        c.SP = c.SP - 48;
        memory.WriteU32(c.SP + 32, c.S4);
        // S4 is saved first so that its incoming value survives being replaced by A1.
        c.S4 = c.A1;
        memory.WriteU32(c.SP + 40, c.RA);
        memory.WriteU32(c.SP + 36, c.S5);
        memory.WriteU32(c.SP + 28, c.S3);
        memory.WriteU32(c.SP + 24, c.S2);
        memory.WriteU32(c.SP + 20, c.S1);
        memory.WriteU32(c.SP + 16, c.S0);
        c.S1 = memory.ReadU32(c.A0 + 44);
        c.S2 = c.A2;
        c.V0 = memory.ReadU16(c.S1 + 2);
        c.V0 = c.V0 & 2;
        if (c.V0 != 0)
        {
            c.S5 = c.A3;
        }
        else
        {
            c.S5 = c.A3;
            // This signed halfword acts as an enable: zero skips the spawning loop entirely.
            c.V0 = (uint)(short)memory.ReadU16(c.S1 + 26);
            if (c.V0 != 0)
            {
                if ((int)c.S2 >= 0)
                {
                    // S3 counts 2, 1, 0 and the loop ends when the decremented value sign-extends
                    // to -1, so exactly three records are written.
                    c.S3 = 2;
                }
                else
                {
                    c.S3 = 2;
                    c.RA = 2147575092;
                    // For a negative scale, a fresh V0 is divided by the magnitude -S2 and the
                    // signed remainder (HI) replaces S2. For example, V0 = 7 and S2 = -3 give 7 %
                    // 3 = 1. A negative V0 gives a remainder of zero or below.
                    func_800A43B8(c, m);
                    c.V1 = 0 - c.S2;
                    if (c.V1 != 0)
                    {
                        // This is the one signed divide that overflows in C#. It yields LO =
                        // 0x80000000 and HI = 0 instead of throwing.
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
                    c.S2 = c.HI;
                }
                do
                {
                    // Interrupts are polled at the top of each pass.
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    // The slot address is the array word at +32 plus index * 40: (i << 2) + i =
                    // 5i, then << 3 gives 40i, so index 3 is offset 120. The index at +52 is
                    // post-incremented and reset to 0 when it reaches the count at +24, so the
                    // ring wraps and the record filled is the one at the old index.
                    c.V1 = memory.ReadU16(c.S1 + 52);
                    c.A0 = c.V1 + 1;
                    c.V0 = c.V1 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V1 = memory.ReadU32(c.S1 + 32);
                    c.V0 = c.V0 << 3;
                    memory.WriteU16(c.S1 + 52, (ushort)(c.A0));
                    c.S0 = c.V1 + c.V0;
                    c.V0 = memory.ReadU16(c.S1 + 24);
                    // The mask keeps 16 bits so the comparison matches the stored halfword.
                    c.A0 = c.A0 & 0xFFFF;
                    if (c.A0 == c.V0)
                    {
                        memory.WriteU16(c.S1 + 52, (ushort)(0));
                    }
                    c.RA = 2147575168;
                    func_800A43B8(c, m);
                    // The word at +32 becomes lo + (V0 mod (hi - lo)), where lo and hi are the
                    // halfwords at +28 and +30. For V0 = 25, lo = 10 and hi = 20 it is 10 + 5 =
                    // 15. The remainder is signed, so a negative V0 lands below lo.
                    c.A0 = memory.ReadU16(c.S1 + 28);
                    c.V1 = memory.ReadU16(c.S1 + 30);
                    c.V1 = c.V1 - c.A0;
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
                    c.V1 = c.HI;
                    c.A0 = c.A0 + c.V1;
                    memory.WriteU32(c.S0 + 32, c.A0);
                    c.RA = 2147575208;
                    func_800A43B8(c, m);
                    // Keeping 12 bits and subtracting 0x800 gives -2048..2047. The word at +24
                    // gets the same treatment and +20 is set to 0.
                    c.V0 = c.V0 & 0x0FFF;
                    c.V0 = c.V0 - 0x00000800;
                    memory.WriteU32(c.S0 + 16, c.V0);
                    memory.WriteU32(c.S0 + 20, 0);
                    c.RA = 2147575228;
                    func_800A43B8(c, m);
                    c.V0 = c.V0 & 0x0FFF;
                    c.V0 = c.V0 - 0x00000800;
                    // The vector at +16 is passed as both A0 and A1. The words at +16 and +24 are
                    // read back afterwards, so whatever the call leaves there is what gets scaled.
                    c.A0 = c.S0 + 16;
                    c.A1 = c.A0;
                    memory.WriteU32(c.S0 + 24, c.V0);
                    c.RA = 2147575252;
                    func_800A4B9C(c, m);
                    c.V0 = memory.ReadU32(c.S0 + 16);
                    {
                        // Both the +16 and +24 values are multiplied by S2. Only the low words are
                        // used: T1 keeps the first product and LO keeps the second until it is
                        // read.
                        var __temp_multLong = (long)(int)c.V0 * (long)(int)c.S2;
                        c.LO = (uint)(__temp_multLong);
                        c.HI = (uint)(__temp_multLong >> 32);
                    }
                    c.T1 = c.LO;
                    c.V0 = memory.ReadU32(c.S0 + 24);
                    c.V1 = memory.ReadU32(c.S4);
                    {
                        var __temp_multLong = (long)(int)c.V0 * (long)(int)c.S2;
                        c.LO = (uint)(__temp_multLong);
                        c.HI = (uint)(__temp_multLong >> 32);
                    }
                    // Position words are each base << 16 plus the scaled offset << 4, and +4 gets
                    // no offset. For example, base 3, offset 100 and S2 = 2 give 196608 + 3200 =
                    // 199808.
                    c.V1 = c.V1 << 16;
                    c.V0 = c.T1 << 4;
                    c.V1 = c.V1 + c.V0;
                    memory.WriteU32(c.S0, c.V1);
                    c.V0 = memory.ReadU32(c.S4 + 4);
                    c.V0 = c.V0 << 16;
                    memory.WriteU32(c.S0 + 4, c.V0);
                    c.V0 = memory.ReadU32(c.S4 + 8);
                    c.V0 = c.V0 << 16;
                    // LO still holds the +24 product, because no multiply or divide ran after the
                    // second multiply.
                    c.A0 = c.LO;
                    c.V1 = c.A0 << 4;
                    c.V0 = c.V0 + c.V1;
                    memory.WriteU32(c.S0 + 8, c.V0);
                    c.RA = 2147575344;
                    func_800A43B8(c, m);
                    // Each of the three vector words is multiplied by 64, lowered by 256 and
                    // raised by the low 9 bits of a new V0, which adds -256..255 in effect. For
                    // example, 10 becomes 640 - 256 + r.
                    c.V1 = memory.ReadU32(c.S0 + 16);
                    c.V0 = c.V0 & 0x01FF;
                    c.V1 = c.V1 << 6;
                    c.V1 = c.V1 - 0x00000100;
                    c.V1 = c.V1 + c.V0;
                    memory.WriteU32(c.S0 + 16, c.V1);
                    c.RA = 2147575372;
                    func_800A43B8(c, m);
                    c.V1 = memory.ReadU32(c.S0 + 20);
                    c.V0 = c.V0 & 0x01FF;
                    c.V1 = c.V1 << 6;
                    c.V1 = c.V1 - 0x00000100;
                    c.V1 = c.V1 + c.V0;
                    memory.WriteU32(c.S0 + 20, c.V1);
                    c.RA = 2147575400;
                    func_800A43B8(c, m);
                    c.V1 = memory.ReadU32(c.S0 + 24);
                    c.V0 = c.V0 & 0x01FF;
                    c.V1 = c.V1 << 6;
                    c.V1 = c.V1 - 0x00000100;
                    c.V1 = c.V1 + c.V0;
                    memory.WriteU32(c.S0 + 24, c.V1);
                    // The word that A3 points to is copied into +36 of every record.
                    c.V0 = memory.ReadU32(c.S5);
                    memory.WriteU32(c.S0 + 36, c.V0);
                    c.RA = 2147575436;
                    func_800A43B8(c, m);
                    c.V1 = c.S3 - 1;
                    c.S3 = c.V1;
                    // Byte +39 lies inside the word at +36 and is written after it, so that byte
                    // ends up as (V0 & 7) + 4, a value from 4 to 11.
                    c.V0 = c.V0 & 7;
                    c.V0 = c.V0 + 4;
                    c.V1 = c.V1 << 16;
                    c.V1 = (uint)((int)c.V1 >> 16);
                    memory.WriteU8(c.S0 + 39, (byte)(c.V0));
                    c.V0 = 0xFFFFFFFF;
                }
                while (c.V1 != c.V0);
            }
        }
        // Both skip paths and the loop reach this epilogue, which restores the prologue's slots
        // and frees the 48 bytes.
        c.RA = memory.ReadU32(c.SP + 40);
        c.S5 = memory.ReadU32(c.SP + 36);
        c.S4 = memory.ReadU32(c.SP + 32);
        c.S3 = memory.ReadU32(c.SP + 28);
        c.S2 = memory.ReadU32(c.SP + 24);
        c.S1 = memory.ReadU32(c.SP + 20);
        c.S0 = memory.ReadU32(c.SP + 16);
        c.SP = c.SP + 48;
    }

    /// <summary>
    /// Draws the ring as screen quads. A0 is an object: its word at +8 leads to the ring header
    /// (word at +44), and its word array at +12, indexed by the word at 0x1F800000 + 4, gives the
    /// output array S0. A1 is kept in A2 as the argument for func_80055954.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800166D8(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        // The 64-byte frame holds the three halfwords sent to the GTE at +16..+21, the screen pair
        // read back at +24, the register 19 result at +32, and the saved registers at +40..+60.
        c.SP = c.SP - 64;
        c.V0 = 0x1F800000;
        c.V0 = memory.ReadU32(c.V0 + 4);
        c.A2 = c.A1;
        memory.WriteU32(c.SP + 60, c.RA);
        memory.WriteU32(c.SP + 56, c.S4);
        memory.WriteU32(c.SP + 52, c.S3);
        memory.WriteU32(c.SP + 48, c.S2);
        memory.WriteU32(c.SP + 44, c.S1);
        memory.WriteU32(c.SP + 40, c.S0);
        c.A1 = memory.ReadU32(c.A0 + 8);
        c.V0 = c.V0 << 2;
        c.A0 = c.A0 + c.V0;
        c.V0 = 0x800F0000;
        c.S0 = memory.ReadU32(c.A0 + 12);
        // S4 is the entry of the word table at 0x800F0000 - 8812 selected by the header word at
        // +48; its bytes at +2 and +3 set the quad sizes. S3 walks the 40-byte records and S1
        // holds their count.
        c.A0 = memory.ReadU32(c.V0 - 8812);
        c.V0 = memory.ReadU16(c.A1 + 10);
        c.S2 = memory.ReadU32(c.A1 + 44);
        c.V0 = c.V0 & 64;
        c.S3 = memory.ReadU32(c.S2 + 32);
        c.V1 = memory.ReadU32(c.S2 + 48);
        c.S1 = memory.ReadU16(c.S2 + 24);
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.A0;
        c.S4 = memory.ReadU32(c.V1);
        // Drawing is skipped when bit value 64 of the halfword at +10 of the A0 + 8 object is set,
        // or when bit value 4 of the header halfword at +2 is set.
        if (c.V0 == 0)
        {
            c.V0 = memory.ReadU16(c.S2 + 2);
            c.V0 = c.V0 & 4;
            if (c.V0 != 0)
            {
                c.V0 = 0x800F0000;
            }
            else
            {
                c.V0 = 0x800F0000;
                c.V0 = memory.ReadU32(c.V0 - 9312);
                // If the word at 0x800F0000 - 9312 is nonzero, the block at 0x800F0000 - 4612 is
                // copied into the buffer whose address is at 0x1F800000 + 52. At +16 only a
                // halfword is copied, so bytes +18 and +19 of the buffer keep their old value.
                // Otherwise func_80055954 runs with the caller's A1 and the buffer is used as that
                // call leaves it.
                if (c.V0 != 0)
                {
                    c.V0 = 0x1F800000;
                    c.V1 = 0x800F0000;
                    c.A0 = memory.ReadU32(c.V0 + 52);
                    c.V0 = memory.ReadU32(c.V1 - 4612);
                    c.V1 = c.V1 - 4612;
                    memory.WriteU32(c.A0, c.V0);
                    c.V0 = memory.ReadU32(c.V1 + 4);
                    memory.WriteU32(c.A0 + 4, c.V0);
                    c.V0 = memory.ReadU32(c.V1 + 8);
                    memory.WriteU32(c.A0 + 8, c.V0);
                    c.V0 = memory.ReadU32(c.V1 + 12);
                    memory.WriteU32(c.A0 + 12, c.V0);
                    c.V0 = memory.ReadU16(c.V1 + 16);
                    memory.WriteU16(c.A0 + 16, (ushort)(c.V0));
                    c.V0 = memory.ReadU32(c.V1 + 20);
                    memory.WriteU32(c.A0 + 20, c.V0);
                    c.V0 = memory.ReadU32(c.V1 + 24);
                    memory.WriteU32(c.A0 + 24, c.V0);
                    c.V0 = memory.ReadU32(c.V1 + 28);
                    memory.WriteU32(c.A0 + 28, c.V0);
                    c.V0 = 0x1F800000;
                }
                else
                {
                    c.V0 = 0x1F800000;
                    c.A0 = c.A2;
                    c.RA = 2147575664;
                    func_80055954(c, m);
                    c.V0 = 0x1F800000;
                }
                c.V0 = c.V0 + 52;
                // The buffer's eight words go to GTE control registers 0–7 before the loop, so
                // every Rtps below uses them.
                c.T7 = memory.ReadU32(c.V0);
                c.T4 = memory.ReadU32(c.T7);
                c.T5 = memory.ReadU32(c.T7 + 4);
                ZalriVel.Runtime.Gte.WriteControl(0, c.T4, 2147575800);
                ZalriVel.Runtime.Gte.WriteControl(1, c.T5, 2147575804);
                c.T4 = memory.ReadU32(c.T7 + 8);
                c.T5 = memory.ReadU32(c.T7 + 12);
                c.T6 = memory.ReadU32(c.T7 + 16);
                ZalriVel.Runtime.Gte.WriteControl(2, c.T4, 2147575820);
                ZalriVel.Runtime.Gte.WriteControl(3, c.T5, 2147575824);
                ZalriVel.Runtime.Gte.WriteControl(4, c.T6, 2147575828);
                c.T4 = memory.ReadU32(c.T7 + 20);
                c.T5 = memory.ReadU32(c.T7 + 24);
                ZalriVel.Runtime.Gte.WriteControl(5, c.T4, 2147575840);
                c.T6 = memory.ReadU32(c.T7 + 28);
                ZalriVel.Runtime.Gte.WriteControl(6, c.T5, 2147575848);
                ZalriVel.Runtime.Gte.WriteControl(7, c.T6, 2147575852);
                c.V0 = c.S1;
                // A zero count skips the loop. Otherwise S1 is pre-decremented and the loop breaks
                // when S1 is zero after a pass, so it runs exactly count times; a count of 3 gives
                // passes at S1 = 2, 1 and 0.
                if (c.V0 == 0)
                {
                    c.S1 = c.S1 - 1;
                }
                else
                {
                    c.S1 = c.S1 - 1;
                    // T2 and T3 are the low-24-bit and high-8-bit masks for the link update. T0
                    // points at a record's +32 word and A2 at output +26, and all four pointers
                    // step by 40 together.
                    c.T2 = 0x00FF0000;
                    c.T2 = c.T2 | 0x0000FFFF;
                    c.T3 = 0xFF000000;
                    c.A2 = c.S0 + 26;
                    c.T0 = c.S3 + 32;
                    while (true)
                    {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.V0 = memory.ReadU32(c.T0);
                        // Only records whose +32 word is nonzero are projected.
                        if (c.V0 != 0)
                        {
                            // The halfwords at record +2, +6 and +10 are packed at SP+16, +18 and
                            // +20, then written as two words to GTE data registers 0 and 1 for
                            // Rtps.
                            c.V0 = (uint)(short)memory.ReadU16(c.S3 + 2);
                            memory.WriteU16(c.SP + 16, (ushort)(c.V0));
                            c.V0 = (uint)(short)memory.ReadU16(c.T0 - 26);
                            memory.WriteU16(c.SP + 18, (ushort)(c.V0));
                            c.V0 = (uint)(short)memory.ReadU16(c.T0 - 22);
                            memory.WriteU16(c.SP + 20, (ushort)(c.V0));
                            c.V0 = c.SP + 16;
                            {
                                var __temp_gteWrite = memory.ReadU32(c.V0);
                                ZalriVel.Runtime.Gte.Write(0, __temp_gteWrite);
                            }
                            {
                                var __temp_gteWrite = memory.ReadU32(c.V0 + 4);
                                ZalriVel.Runtime.Gte.Write(1, __temp_gteWrite);
                            }
                            ZalriVel.Runtime.Hle.NativeProjection.Rtps(12, false);
                            c.V0 = c.SP + 32;
                            {
                                var v_gteRead = ZalriVel.Runtime.Gte.Read(19);
                                memory.WriteU32(c.V0, v_gteRead);
                            }
                            // The register 19 value Z (A1) must be at least 3 and, signed, below
                            // the halfword at 0x1F800000 + 142. Otherwise nothing is drawn for
                            // this record.
                            c.A1 = memory.ReadU32(c.SP + 32);
                            c.V0 = (uint)((int)c.A1 < 3 ? 1 : 0);
                            if (c.V0 != 0)
                            {
                                c.V0 = 0x1F800000;
                            }
                            else
                            {
                                c.V0 = 0x1F800000;
                                c.V0 = memory.ReadU16(c.V0 + 142);
                                c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
                                if (c.V0 != 0)
                                {
                                    // The width is T1 = ((S4 byte +2) + (record byte +39) + 2) *
                                    // (header word +44) / Z, divided unsigned. For example, 4 + 6
                                    // + 2 = 12, times 200 is 2400, and over Z = 100 gives 24. Z is
                                    // at least 3 here, so the divide always runs.
                                    c.A3 = memory.ReadU8(c.T0 + 7);
                                    c.V0 = memory.ReadU8(c.S4 + 2);
                                    c.A0 = memory.ReadU32(c.S2 + 44);
                                    c.V1 = c.A3 + 2;
                                    c.V0 = c.V0 + c.V1;
                                    {
                                        var __temp_multLong = (long)(int)c.V0 * (long)(int)c.A0;
                                        c.LO = (uint)(__temp_multLong);
                                        c.HI = (uint)(__temp_multLong >> 32);
                                    }
                                    c.V0 = c.LO;
                                    if (c.A1 != 0)
                                    {
                                        c.LO = c.V0 / c.A1;
                                        c.HI = c.V0 % c.A1;
                                    }
                                    c.T1 = c.LO;
                                    c.V0 = c.T1 << 16;
                                    c.V0 = (uint)((int)c.V0 >> 16);
                                    // A width whose low 16 bits, taken as signed, reach 96 or more
                                    // drops the record.
                                    c.V0 = (uint)((int)c.V0 < 96 ? 1 : 0);
                                    if (c.V0 != 0)
                                    {
                                        // The height is ((S4 byte +3) + record byte +39) * header
                                        // word +44 / Z, computed the same way but without the +2.
                                        c.V0 = memory.ReadU8(c.S4 + 3);
                                        c.V0 = c.V0 + c.A3;
                                        {
                                            var __temp_multLong = (long)(int)c.V0 * (long)(int)c.A0;
                                            c.LO = (uint)(__temp_multLong);
                                            c.HI = (uint)(__temp_multLong >> 32);
                                        }
                                        c.V0 = c.LO;
                                        if (c.A1 != 0)
                                        {
                                            c.LO = c.V0 / c.A1;
                                            c.HI = c.V0 % c.A1;
                                        }
                                        c.A0 = c.LO;
                                        c.V0 = c.SP + 24;
                                        {
                                            // Register 14 holds the projected screen pair. It is
                                            // written to SP+24 and also handed to
                                            // NativeProjection.Store with that address.
                                            var v_gteRead = ZalriVel.Runtime.Gte.Read(14);
                                            uint __addr = c.V0;
                                            memory.WriteU32(__addr, v_gteRead);
                                            ZalriVel.Runtime.Hle.NativeProjection.Store(14, __addr, v_gteRead, false);
                                        }
                                        // Bytes +36..+38 of the record are halved into output
                                        // +4..+6, since A2 - 22 is output +4.
                                        c.V0 = memory.ReadU8(c.T0 + 4);
                                        c.V0 = c.V0 >> 1;
                                        memory.WriteU8(c.A2 - 22, (byte)(c.V0));
                                        c.V0 = memory.ReadU8(c.T0 + 5);
                                        c.V0 = c.V0 >> 1;
                                        memory.WriteU8(c.A2 - 21, (byte)(c.V0));
                                        c.V0 = memory.ReadU8(c.T0 + 6);
                                        c.V0 = c.V0 >> 1;
                                        memory.WriteU8(c.A2 - 20, (byte)(c.V0));
                                        // The factor is f = ((header halfword +30 - 2 * record
                                        // word +32) >> 5) + 1, computed unsigned. For example, 100
                                        // - 40 = 60, >> 5 = 1, so f = 2. Width and height are each
                                        // multiplied by f.
                                        c.V1 = memory.ReadU32(c.T0);
                                        c.V0 = memory.ReadU16(c.S2 + 30);
                                        c.V1 = c.V1 << 1;
                                        c.V0 = c.V0 - c.V1;
                                        c.V0 = c.V0 >> 5;
                                        c.V0 = c.V0 + 1;
                                        {
                                            var __temp_multLong = (long)(int)c.T1 * (long)(int)c.V0;
                                            c.LO = (uint)(__temp_multLong);
                                            c.HI = (uint)(__temp_multLong >> 32);
                                        }
                                        c.V1 = c.LO;
                                        {
                                            var __temp_multLong = (long)(int)c.A0 * (long)(int)c.V0;
                                            c.LO = (uint)(__temp_multLong);
                                            c.HI = (uint)(__temp_multLong >> 32);
                                        }
                                        // Corners are placed around x at SP+24 and y at SP+26,
                                        // with width w and height h: +8/+10 = (x - w, y - h),
                                        // +16/+18 = (x + w, y - h), +24/+26 = (x - w, y + h),
                                        // +32/+34 = (x + w, y + h). A2 is output +26.
                                        c.V0 = memory.ReadU16(c.SP + 24);
                                        c.V0 = c.V0 - c.V1;
                                        memory.WriteU16(c.A2 - 18, (ushort)(c.V0));
                                        memory.WriteU16(c.A2 - 2, (ushort)(c.V0));
                                        c.V0 = memory.ReadU16(c.SP + 24);
                                        c.V0 = c.V0 + c.V1;
                                        memory.WriteU16(c.A2 - 10, (ushort)(c.V0));
                                        memory.WriteU16(c.A2 + 6, (ushort)(c.V0));
                                        c.V0 = memory.ReadU16(c.SP + 26);
                                        // LO still holds h * f from the second multiply.
                                        c.A0 = c.LO;
                                        c.V0 = c.V0 - c.A0;
                                        memory.WriteU16(c.A2 - 16, (ushort)(c.V0));
                                        memory.WriteU16(c.A2 - 8, (ushort)(c.V0));
                                        c.V0 = memory.ReadU16(c.SP + 26);
                                        c.V0 = c.V0 + c.A0;
                                        memory.WriteU16(c.A2 + 8, (ushort)(c.V0));
                                        memory.WriteU16(c.A2, (ushort)(c.V0));
                                        c.V0 = 0x1F800000;
                                        // Links the output into slot Z (offset Z * 4) of the table
                                        // at word 0x1F800000 + 156. The output's low 24 bits take
                                        // the slot's current low 24 bits, and the slot's low 24
                                        // bits take the output address; each keeps its own top
                                        // byte. The newest output is therefore first in that
                                        // slot's chain.
                                        c.A0 = memory.ReadU32(c.SP + 32);
                                        c.V0 = memory.ReadU32(c.V0 + 156);
                                        c.V1 = memory.ReadU32(c.S0);
                                        c.A0 = c.A0 << 2;
                                        c.A0 = c.A0 + c.V0;
                                        c.V0 = memory.ReadU32(c.A0);
                                        c.V1 = c.V1 & c.T3;
                                        c.V0 = c.V0 & c.T2;
                                        c.V1 = c.V1 | c.V0;
                                        memory.WriteU32(c.S0, c.V1);
                                        c.V0 = memory.ReadU32(c.A0);
                                        c.V1 = c.S0 & c.T2;
                                        c.V0 = c.V0 & c.T3;
                                        c.V0 = c.V0 | c.V1;
                                        memory.WriteU32(c.A0, c.V0);
                                    }
                                }
                            }
                        }
                        // The pointers advance whether or not anything was drawn, so output slot i
                        // always belongs to record i.
                        c.T0 = c.T0 + 40;
                        c.S3 = c.S3 + 40;
                        c.A2 = c.A2 + 40;
                        c.S0 = c.S0 + 40;
                        c.V0 = c.S1;
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        c.S1 = c.S1 - 1;
                    }
                    // This leaves S1 at -1, the same as the empty path; S1 is restored from the
                    // stack right after.
                    c.S1 = c.S1 - 1;
                }
            }
        }
        // The epilogue restores the saved registers and frees the 64-byte frame.
        c.RA = memory.ReadU32(c.SP + 60);
        c.S4 = memory.ReadU32(c.SP + 56);
        c.S3 = memory.ReadU32(c.SP + 52);
        c.S2 = memory.ReadU32(c.SP + 48);
        c.S1 = memory.ReadU32(c.SP + 44);
        c.S0 = memory.ReadU32(c.SP + 40);
        c.SP = c.SP + 64;
    }

    /// <summary>
    /// Sets up the object at word 0x1F800000 + 164. S2 is its word at +144 and S1 its word at +8,
    /// and most writes go to the block its word at +140 points to.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016A64(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        c.SP = c.SP - 32;
        memory.WriteU32(c.SP + 16, c.S0);
        c.S0 = 0x1F800000;
        c.V0 = memory.ReadU32(c.S0 + 164);
        memory.WriteU32(c.SP + 28, c.RA);
        memory.WriteU32(c.SP + 24, c.S2);
        memory.WriteU32(c.SP + 20, c.S1);
        c.S2 = memory.ReadU32(c.V0 + 144);
        c.S1 = memory.ReadU32(c.V0 + 8);
        c.RA = 2147576464;
        // func_80047FC8, then func_80046D74 with A0 = A1 = 1, then func_800A43B8 run in that
        // order; only the last call's V0 is used.
        func_80047FC8(c, m);
        c.A0 = 1;
        c.A1 = c.A0;
        c.RA = 2147576476;
        func_80046D74(c, m);
        c.RA = 2147576484;
        func_800A43B8(c, m);
        // Halfword +98 receives V0 minus q * 150. Here q is the high word of V0 * 0x1B4E81B5
        // shifted right by 4, plus one when V0 is negative (subtracting the sign word -1). The
        // shifts build q * 150 as q * 5, then * 15, then * 2: q = 2 gives 10, 150, 300.
        c.V1 = 0x1B4E0000;
        c.V1 = c.V1 | 0x81B5;
        {
            var __temp_multLong = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)(__temp_multLong);
            c.HI = (uint)(__temp_multLong >> 32);
        }
        c.V1 = (uint)((int)c.V0 >> 31);
        c.A3 = c.HI;
        c.A0 = (uint)((int)c.A3 >> 4);
        c.A0 = c.A0 - c.V1;
        c.V1 = c.A0 << 2;
        c.V1 = c.V1 + c.A0;
        c.A0 = c.V1 << 4;
        c.A0 = c.A0 - c.V1;
        c.A0 = c.A0 << 1;
        // The +164 word is read again after the calls, and the halfword goes to that object.
        c.V1 = memory.ReadU32(c.S0 + 164);
        c.V0 = c.V0 - c.A0;
        memory.WriteU16(c.V1 + 98, (ushort)(c.V0));
        // Clears the halfword S2 points to and word +24 of the block.
        memory.WriteU16(c.S2, (ushort)(0));
        c.V0 = memory.ReadU32(c.V1 + 140);
        memory.WriteU32(c.V0 + 24, 0);
        c.A1 = memory.ReadU32(c.V1 + 140);
        // func_80068788 receives the byte at S1 + 91 in A0 and the address of block +28 in A1.
        c.A0 = memory.ReadU8(c.S1 + 91);
        c.A1 = c.A1 + 28;
        c.RA = 2147576576;
        func_80068788(c, m);
        // The object is read again after the call, and A2 keeps it for the rest of the method.
        c.A2 = memory.ReadU32(c.S0 + 164);
        c.V1 = memory.ReadU32(c.A2 + 140);
        // Block +40 is 0x3F, +44 is the halfword at +4 of the struct the object's +12 word points
        // to, +48 is S1's word at +100, and +52 is 0xF424.
        c.V0 = 0x0000003F;
        memory.WriteU32(c.V1 + 40, c.V0);
        c.V0 = memory.ReadU32(c.A2 + 12);
        c.V1 = memory.ReadU32(c.A2 + 140);
        c.V0 = memory.ReadU16(c.V0 + 4);
        c.A1 = 0x800E0000;
        memory.WriteU32(c.V1 + 44, c.V0);
        c.V1 = memory.ReadU32(c.A2 + 140);
        c.V0 = memory.ReadU32(c.S1 + 100);
        c.A1 = c.A1 + 0x11E0;
        memory.WriteU32(c.V1 + 48, c.V0);
        c.V1 = memory.ReadU32(c.A2 + 140);
        c.V0 = 0x0000F424;
        memory.WriteU32(c.V1 + 52, c.V0);
        // Word +56 packs two halfwords from the table at 0x800E11E0: the low half is indexed by
        // S1's halfword +94 and the high half by +96. (h << 1) & 0x3FFC equals 4 * ((h >> 1) &
        // 0xFFF), so h = 10 and h = 11 both read offset 20.
        c.V1 = memory.ReadU16(c.S1 + 94);
        c.V0 = memory.ReadU16(c.S1 + 96);
        c.V1 = c.V1 << 1;
        c.V1 = c.V1 & 0x3FFC;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 & 0x3FFC;
        c.V0 = c.V0 + c.A1;
        c.V1 = c.V1 + c.A1;
        c.A0 = memory.ReadU16(c.V0);
        c.V0 = memory.ReadU16(c.V1);
        c.V1 = memory.ReadU32(c.A2 + 140);
        c.A0 = c.A0 << 16;
        c.V0 = c.V0 | c.A0;
        c.A0 = 0x00040000;
        memory.WriteU32(c.V1 + 56, c.V0);
        // Block +60 is S1's halfword +98 with bit value 0x40000 set.
        c.V0 = memory.ReadU16(c.S1 + 98);
        c.V1 = memory.ReadU32(c.A2 + 140);
        c.V0 = c.V0 | c.A0;
        memory.WriteU32(c.V1 + 60, c.V0);
        c.V1 = memory.ReadU32(c.A2 + 140);
        // Block +64 gets the byte at S1 + 90 zero-extended, and +68 is cleared.
        c.V0 = memory.ReadU8(c.S1 + 90);
        memory.WriteU32(c.V1 + 64, c.V0);
        c.V0 = memory.ReadU32(c.A2 + 140);
        memory.WriteU32(c.V0 + 68, 0);
        // The epilogue restores RA and S0–S2 and frees the 32-byte frame.
        c.RA = memory.ReadU32(c.SP + 28);
        c.S2 = memory.ReadU32(c.SP + 24);
        c.S1 = memory.ReadU32(c.SP + 20);
        c.S0 = memory.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }
}
