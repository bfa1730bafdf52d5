/*
 * Two of the methods below fill a ring of 40-byte slots reached through the record at offset 44 of
 * an object, and the third walks those slots, projects each active one through the GTE, and links
 * a four-corner screen record per slot into a depth-indexed list. func_800887B0 and func_8008892C
 * each visit three slots at the ring cursor (offset 52, wrapping at the count at offset 24). For
 * each slot they store a value from the range at offsets 28 to 30, three position words with their
 * value in the upper 16 bits, three further words built from func_800A43B8 results, and a caller
 * value at offset 36. func_80088A58 reaches the same record through offset 44 of the object at
 * offset 8 of its A0, and treats a nonzero slot word at offset 32 as active. All three save their
 * S registers and RA in a stack frame carved from SP and release it before returning.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Makes three attempts to claim ring slots for the object in A0. Each attempt takes the slot
    /// at the cursor and advances the cursor, but fills the slot only if its word at offset 32 is
    /// zero, so a busy slot still uses up an attempt. A1 points to three base words, and A2 is
    /// stored into each filled slot.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800887B0(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        // The 40-byte frame holds S0–S4 and RA, because the loop keeps its state in S registers
        // and each call to func_800A43B8 sets RA.
        c.SP = c.SP - 40u;
        a.WriteU32(c.SP + 28u, c.S3);
        c.S3 = c.A1;
        a.WriteU32(c.SP + 32u, c.S4);
        c.S4 = c.A2;
        a.WriteU32(c.SP + 24u, c.S2);
        // S2 counts down 2, 1, 0, and the loop stops when the decremented low 16 bits read 65535,
        // which gives exactly three passes.
        c.S2 = 2u;
        a.WriteU32(c.SP + 36u, c.RA);
        a.WriteU32(c.SP + 20u, c.S1);
        a.WriteU32(c.SP + 16u, c.S0);
        // S1 is the ring record; its cursor (offset 52), slot count (offset 24), slot array
        // (offset 32) and value range (offsets 28 and 30) drive the loop.
        c.S1 = a.ReadU32(c.A0 + 44u);
        do
        {
            Interrupts.Poll(c, m);
            c.V1 = a.ReadU16(c.S1 + 52u);
            c.A0 = c.V1 + 1u;
            // The slot address is the array base plus cursor times 40, built as ((cursor << 2) +
            // cursor) << 3; for cursor 3 this is (12 + 3) * 8 = 120.
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU32(c.S1 + 32u);
            c.V0 = c.V0 << 3;
            // The cursor is advanced before the wrap test, and the slot used is the one at the old
            // cursor value.
            a.WriteU16(c.S1 + 52u, (ushort)(c.A0));
            c.S0 = c.V1 + c.V0;
            c.V0 = a.ReadU16(c.S1 + 24u);
            c.A0 = c.A0 & 65535u;
            // When the advanced cursor equals the slot count it wraps to 0, so with count 4 the
            // cursor runs 0, 1, 2, 3, 0.
            if (c.A0 == c.V0)
            {
                a.WriteU16(c.S1 + 52u, (ushort)(0u));
            }
            c.V0 = a.ReadU32(c.S0 + 32u);
            // A nonzero word at offset 32 marks the slot as in use; it is left untouched and only
            // the countdown advances.
            if (c.V0 != 0u)
            {
                c.V1 = c.S2 - 1u;
            }
            else
            {
                c.V1 = c.S2 - 1u;
                c.RA = 2148042800u;
                // func_800A43B8 returns its value in V0, and each call below takes a fresh one.
                func_800A43B8(c, m);
                c.A0 = a.ReadU16(c.S1 + 28u);
                c.V1 = a.ReadU16(c.S1 + 30u);
                c.V1 = c.V1 - c.A0;
                // The division is skipped when the range width is zero, since a zero divisor would
                // throw in .NET.
                if (c.V1 != 0u)
                {
                    // int.MinValue divided by -1 would throw OverflowException in C#, so that pair
                    // is given quotient int.MinValue and remainder 0 directly.
                    if (c.V0 == 2147483648u && c.V1 == 4294967295u)
                    {
                        c.LO = 2147483648u;
                        c.HI = 0u;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.V0 / (int)c.V1);
                        c.HI = (uint)((int)c.V0 % (int)c.V1);
                    }
                }
                c.V1 = c.HI;
                c.A0 = c.A0 + c.V1;
                // Offset 32 becomes the low bound plus the signed remainder: with bounds 10 and 30
                // and V0 = 47, 47 % 20 = 7 gives 17. A nonzero result makes the slot active for
                // func_80088A58.
                a.WriteU32(c.S0 + 32u, c.A0);
                c.RA = 2148042840u;
                func_800A43B8(c, m);
                // (V0 & 511) - 256 lies in -256..255, and the arithmetic shift by 7 maps it to
                // -2..1, which is added to the base word from A1.
                c.V0 = c.V0 & 511u;
                c.V0 = c.V0 - 256u;
                c.V1 = a.ReadU32(c.S3 + 0u);
                c.V0 = (uint)((int)c.V0 >> 7);
                c.V1 = c.V1 + c.V0;
                // The sum goes into the upper 16 bits, leaving the low half zero; func_80088A58
                // reads the signed upper half at offset 2 as the position.
                c.V1 = c.V1 << 16;
                a.WriteU32(c.S0 + 0u, c.V1);
                c.RA = 2148042872u;
                func_800A43B8(c, m);
                c.V0 = c.V0 & 511u;
                c.V0 = c.V0 - 256u;
                c.V1 = a.ReadU32(c.S3 + 4u);
                c.V0 = (uint)((int)c.V0 >> 7);
                c.V1 = c.V1 + c.V0;
                c.V1 = c.V1 << 16;
                a.WriteU32(c.S0 + 4u, c.V1);
                c.RA = 2148042904u;
                func_800A43B8(c, m);
                c.V0 = c.V0 & 511u;
                c.V0 = c.V0 - 256u;
                c.V1 = a.ReadU32(c.S3 + 8u);
                c.V0 = (uint)((int)c.V0 >> 7);
                c.V1 = c.V1 + c.V0;
                c.V1 = c.V1 << 16;
                a.WriteU32(c.S0 + 8u, c.V1);
                c.RA = 2148042936u;
                func_800A43B8(c, m);
                // (V0 & 8191) - 4096 spans -4096..4095, and shifting left by 4 scales it to
                // -65536..65520.
                c.V0 = c.V0 & 8191u;
                c.V0 = c.V0 - 4096u;
                c.V0 = c.V0 << 4;
                a.WriteU32(c.S0 + 16u, c.V0);
                c.RA = 2148042956u;
                func_800A43B8(c, m);
                c.V0 = c.V0 & 8191u;
                // Negating before the shift makes offset 20 zero or negative, from 0 down to -8191
                // * 128 = -1048448.
                c.V0 = 0u - c.V0;
                c.V0 = c.V0 << 7;
                a.WriteU32(c.S0 + 20u, c.V0);
                c.RA = 2148042976u;
                func_800A43B8(c, m);
                c.V0 = c.V0 & 8191u;
                c.V0 = c.V0 - 4096u;
                c.V0 = c.V0 << 4;
                a.WriteU32(c.S0 + 24u, c.V0);
                // func_80088A58 compares this word with 1 to choose how to fill bytes 4 to 6 of
                // the matching output record.
                a.WriteU32(c.S0 + 36u, c.S4);
                c.V1 = c.S2 - 1u;
            }
            // S2 takes the decremented counter on both paths, so skipped slots count toward the
            // three attempts.
            c.S2 = c.V1;
            c.V1 = c.V1 & 65535u;
            c.V0 = 65535u;
        }
        while (c.V1 != c.V0);
        // Registers are restored in mirror order of the saves before SP is released.
        c.RA = a.ReadU32(c.SP + 36u);
        c.S4 = a.ReadU32(c.SP + 32u);
        c.S3 = a.ReadU32(c.SP + 28u);
        c.S2 = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Fills three consecutive ring slots without checking them, overwriting any active slot.
    /// Positions come from the signed halfwords at offsets 36, 38 and 40 of the ring record instead
    /// of a caller array, and A1 is stored at offset 36 of every slot.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008892C(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 40u;
        a.WriteU32(c.SP + 28u, c.S3);
        c.S3 = c.A1;
        a.WriteU32(c.SP + 24u, c.S2);
        // This uses the same countdown as func_800887B0: S2 runs 2, 1, 0, and then 65535 ends the
        // loop after three slots.
        c.S2 = 2u;
        a.WriteU32(c.SP + 32u, c.RA);
        a.WriteU32(c.SP + 20u, c.S1);
        a.WriteU32(c.SP + 16u, c.S0);
        c.S1 = a.ReadU32(c.A0 + 44u);
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V1 = a.ReadU16(c.S1 + 52u);
            c.A0 = c.V1 + 1u;
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU32(c.S1 + 32u);
            c.V0 = c.V0 << 3;
            a.WriteU16(c.S1 + 52u, (ushort)(c.A0));
            c.S0 = c.V1 + c.V0;
            c.V0 = a.ReadU16(c.S1 + 24u);
            c.A0 = c.A0 & 65535u;
            // The cursor wraps to 0 when it reaches the count at offset 24.
            if (c.A0 == c.V0)
            {
                a.WriteU16(c.S1 + 52u, (ushort)(0u));
            }
            c.RA = 2148043156u;
            func_800A43B8(c, m);
            c.A0 = a.ReadU16(c.S1 + 28u);
            c.V1 = a.ReadU16(c.S1 + 30u);
            c.V1 = c.V1 - c.A0;
            // The same zero-width and overflow guards as in func_800887B0 apply before the
            // remainder is added to the low bound.
            if (c.V1 != 0u)
            {
                if (c.V0 == 2147483648u && c.V1 == 4294967295u)
                {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            c.V1 = c.HI;
            c.A0 = c.A0 + c.V1;
            a.WriteU32(c.S0 + 32u, c.A0);
            // Sign-extending the halfword and shifting left by 16 puts the position in the upper
            // half, so -5 becomes 0xFFFB0000.
            c.V0 = (uint)((short)a.ReadU16(c.S1 + 36u));
            c.V0 = c.V0 << 16;
            a.WriteU32(c.S0 + 0u, c.V0);
            c.V0 = (uint)((short)a.ReadU16(c.S1 + 38u));
            c.V0 = c.V0 << 16;
            a.WriteU32(c.S0 + 4u, c.V0);
            c.V0 = (uint)((short)a.ReadU16(c.S1 + 40u));
            c.V0 = c.V0 << 16;
            a.WriteU32(c.S0 + 8u, c.V0);
            c.RA = 2148043244u;
            func_800A43B8(c, m);
            c.V0 = c.V0 & 8191u;
            c.V0 = c.V0 - 4096u;
            c.V0 = c.V0 << 4;
            a.WriteU32(c.S0 + 16u, c.V0);
            c.RA = 2148043264u;
            func_800A43B8(c, m);
            c.V0 = c.V0 & 8191u;
            c.V0 = c.V0 - 4096u;
            c.V0 = c.V0 << 4;
            a.WriteU32(c.S0 + 20u, c.V0);
            c.RA = 2148043284u;
            func_800A43B8(c, m);
            c.V1 = c.S2 - 1u;
            c.S2 = c.V1;
            // Here offsets 16 and 20 share the centred -4096..4095 range scaled by 16, while
            // offset 24 is the negated masked value times 128.
            c.V0 = c.V0 & 8191u;
            c.V0 = c.V0 << 7;
            c.V0 = 0u - c.V0;
            c.V1 = c.V1 & 65535u;
            a.WriteU32(c.S0 + 24u, c.V0);
            c.V0 = 65535u;
            // The break comes before the offset 36 store, so the store after the loop covers the
            // third slot; every slot still receives A1.
            if (c.V1 == c.V0) break;
            a.WriteU32(c.S0 + 36u, c.S3);
        }
        a.WriteU32(c.S0 + 36u, c.S3);
        c.RA = a.ReadU32(c.SP + 32u);
        c.S3 = a.ReadU32(c.SP + 28u);
        c.S2 = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Draws the ring of the record at offset 44 of the object at offset 8 of A0. A1 (kept in S5)
    /// supplies the block at offset 160 and the pointer at offset 124 used for the transform.
    /// Nothing is drawn when bit 64 of the object's halfword at offset 10 is set, or when bit 4 of
    /// the record's halfword at offset 2 is set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80088A58(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 80u;
        a.WriteU32(c.SP + 72u, c.RA);
        a.WriteU32(c.SP + 68u, c.S7);
        a.WriteU32(c.SP + 64u, c.S6);
        a.WriteU32(c.SP + 60u, c.S5);
        a.WriteU32(c.SP + 56u, c.S4);
        a.WriteU32(c.SP + 52u, c.S3);
        a.WriteU32(c.SP + 48u, c.S2);
        a.WriteU32(c.SP + 44u, c.S1);
        a.WriteU32(c.SP + 40u, c.S0);
        c.A2 = a.ReadU32(c.A0 + 8u);
        c.S4 = a.ReadU32(c.A2 + 44u);
        c.V0 = a.ReadU32(c.S4 + 48u);
        // A table at GP + 1984, indexed by the record word at offset 48, gives an entry whose
        // bytes 2 and 3 scale the record's word at offset 44.
        c.V1 = a.ReadU32(c.GP + 1984u);
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        c.V1 = a.ReadU32(c.V0 + 0u);
        c.S5 = c.A1;
        c.V0 = a.ReadU8(c.V1 + 2u);
        c.A1 = a.ReadU32(c.S4 + 44u);
        c.V0 = c.V0 + 2u;
        // S7 = (byte 2 + 2) * word 44 and S6 = byte 3 * word 44, keeping the low 32 bits of signed
        // products; both are later divided by depth. With byte 2 = 6 and word 44 = 100, S7 = 800.
        ulong prod0 = (ulong)((long)(int)c.V0 * (long)(int)c.A1);
        c.LO = (uint)(prod0 & 0xFFFFFFFF);
        c.HI = (uint)(prod0 >> 32);
        c.S7 = c.LO;
        c.V1 = a.ReadU8(c.V1 + 3u);
        ulong prod1 = (ulong)((long)(int)c.V1 * (long)(int)c.A1);
        c.LO = (uint)(prod1 & 0xFFFFFFFF);
        c.HI = (uint)(prod1 >> 32);
        c.S3 = a.ReadU32(c.S4 + 32u);
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 4u);
        c.S2 = a.ReadU16(c.S4 + 24u);
        c.V0 = c.V0 << 2;
        // The word at 528482304 + 4 selects one of the words starting at offset 12 of A0; that
        // word, S1, is the first of the 40-byte output records, one per slot.
        c.A0 = c.A0 + c.V0;
        c.V0 = a.ReadU16(c.A2 + 10u);
        c.S1 = a.ReadU32(c.A0 + 12u);
        c.V0 = c.V0 & 64u;
        c.S6 = c.LO;
        if (c.V0 == 0u)
        {
            c.V0 = a.ReadU16(c.S4 + 2u);
            c.V0 = c.V0 & 4u;
            if (c.V0 != 0u)
            {
                c.S0 = c.S5 + 160u;
            }
            else
            {
                c.S0 = c.S5 + 160u;
                c.A1 = a.ReadU32(c.A2 + 12u);
                c.A2 = 528482304u;
                c.A2 = a.ReadU32(c.A2 + 52u);
                c.At = 528482304u;
                // The object's word at offset 12 is parked at 528482304 + 56 and read back after
                // func_800A4E3C, which receives S5 + 160 in A0, that word in A1 and the word at
                // 528482304 + 52 in A2.
                a.WriteU32(c.At + 56u, c.A1);
                c.A0 = c.S0;
                c.RA = 2148043560u;
                func_800A4E3C(c, m);
                c.A2 = 528482304u;
                c.A2 = a.ReadU32(c.A2 + 56u);
                c.V1 = a.ReadU32(c.S5 + 124u);
                c.V0 = a.ReadU16(c.A2 + 20u);
                c.V1 = a.ReadU16(c.V1 + 116u);
                c.A0 = c.S0;
                // SP+16..21 gets three halfword differences: the words at offsets 20, 24 and 28 of
                // the parked block minus the halfwords at 116, 120 and 124 of the structure at S5
                // + 124. func_800A4880 then receives this vector along with S5 + 160.
                c.V0 = c.V0 - c.V1;
                a.WriteU16(c.SP + 16u, (ushort)(c.V0));
                c.V1 = a.ReadU32(c.S5 + 124u);
                c.V0 = a.ReadU16(c.A2 + 24u);
                c.V1 = a.ReadU16(c.V1 + 120u);
                c.A1 = c.SP + 16u;
                c.V0 = c.V0 - c.V1;
                a.WriteU16(c.SP + 18u, (ushort)(c.V0));
                c.V1 = a.ReadU32(c.S5 + 124u);
                c.V0 = a.ReadU16(c.A2 + 28u);
                c.A2 = 528482304u;
                c.A2 = a.ReadU32(c.A2 + 52u);
                c.V1 = a.ReadU16(c.V1 + 124u);
                c.A2 = c.A2 + 20u;
                c.V0 = c.V0 - c.V1;
                a.WriteU16(c.SP + 20u, (ushort)(c.V0));
                c.RA = 2148043652u;
                func_800A4880(c, m);
                c.T3 = 528482304u;
                c.T3 = a.ReadU32(c.T3 + 52u);
                c.T4 = a.ReadU32(c.T3 + 0u);
                c.T5 = a.ReadU32(c.T3 + 4u);
                // The eight words go to GTE control registers 0–7, the rotation matrix (0–4) and
                // translation vector (5–7) that RTPS applies in the slot loop.
                Gte.WriteControl((byte)0, c.T4, 2148043672u);
                Gte.WriteControl((byte)1, c.T5, 2148043676u);
                c.T4 = a.ReadU32(c.T3 + 8u);
                c.T5 = a.ReadU32(c.T3 + 12u);
                c.T6 = a.ReadU32(c.T3 + 16u);
                Gte.WriteControl((byte)2, c.T4, 2148043692u);
                Gte.WriteControl((byte)3, c.T5, 2148043696u);
                Gte.WriteControl((byte)4, c.T6, 2148043700u);
                c.T4 = a.ReadU32(c.T3 + 20u);
                c.T5 = a.ReadU32(c.T3 + 24u);
                Gte.WriteControl((byte)5, c.T4, 2148043712u);
                c.T6 = a.ReadU32(c.T3 + 28u);
                Gte.WriteControl((byte)6, c.T5, 2148043720u);
                Gte.WriteControl((byte)7, c.T6, 2148043724u);
                c.V0 = c.S2;
                // A zero slot count skips the loop entirely.
                if (c.V0 == 0u)
                {
                    c.S2 = c.S2 - 1u;
                }
                else
                {
                    c.S2 = c.S2 - 1u;
                    // T1 = 0x00FFFFFF and T2 = 0xFF000000 split a word into its low 24 bits and
                    // its top byte for the list insertion at the end of each pass.
                    c.T1 = 16711680u;
                    c.T1 = c.T1 | 65535u;
                    c.T2 = 4278190080u;
                    // A2 and A3 point 26 bytes into the current output record and 32 bytes into
                    // the current slot, so the negative offsets below reach earlier fields of
                    // each.
                    c.A2 = c.S1 + 26u;
                    c.A3 = c.S3 + 32u;
                    // The loop runs once per slot: S2 starts at count - 1 and the break fires
                    // after the pass in which it is 0, so count 3 gives three passes.
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = a.ReadU32(c.A3 + 0u);
                        if (c.V0 != 0u)
                        {
                            // The vector is the upper halfwords of the slot's three position
                            // words, at offsets 2, 6 and 10.
                            c.V0 = (uint)((short)a.ReadU16(c.S3 + 2u));
                            a.WriteU16(c.SP + 16u, (ushort)(c.V0));
                            c.V0 = (uint)((short)a.ReadU16(c.A3 - 26u));
                            a.WriteU16(c.SP + 18u, (ushort)(c.V0));
                            c.V0 = (uint)((short)a.ReadU16(c.A3 - 22u));
                            a.WriteU16(c.SP + 20u, (ushort)(c.V0));
                            c.V0 = c.SP + 16u;
                            uint t8 = a.ReadU32(c.V0 + 0u);
                            Gte.Write((byte)0, t8);
                            uint t9 = a.ReadU32(c.V0 + 4u);
                            Gte.Write((byte)1, t9);
                            // RTPS transforms the vector in data registers 0 and 1 (VXY0, VZ0);
                            // register 19 (SZ3) then holds the depth and register 14 (SXY2) the
                            // screen X,Y.
                            ZalriVel.Runtime.Hle.NativeProjection.Rtps(12, false);
                            c.V0 = c.SP + 32u;
                            uint tA = Gte.Read((byte)19);
                            a.WriteU32(c.V0 + 0u, tA);
                            c.V0 = a.ReadU32(c.SP + 32u);
                            // Depth minus 1 is stored back and later serves as the list index;
                            // depths 0 to 3 give values below 3, and the slot is not drawn.
                            c.A0 = c.V0 - 1u;
                            c.V0 = (uint)((int)c.A0 < 3 ? 1 : 0);
                            if (c.V0 != 0u)
                            {
                                a.WriteU32(c.SP + 32u, c.A0);
                            }
                            else
                            {
                                a.WriteU32(c.SP + 32u, c.A0);
                                c.V0 = 528482304u;
                                c.V0 = a.ReadU16(c.V0 + 142u);
                                // Depths at or beyond the halfword limit at 528482304 + 142 are
                                // also skipped.
                                c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                                if (c.V0 != 0u)
                                {
                                    // A0 is at least 3 here, so the zero test always passes; the
                                    // quotient S7 / A0 is the half-width, which shrinks as depth
                                    // grows.
                                    if (c.A0 != 0u)
                                    {
                                        if (c.S7 == 2147483648u && c.A0 == 4294967295u)
                                        {
                                            c.LO = 2147483648u;
                                            c.HI = 0u;
                                        }
                                        else
                                        {
                                            c.LO = (uint)((int)c.S7 / (int)c.A0);
                                            c.HI = (uint)((int)c.S7 % (int)c.A0);
                                        }
                                    }
                                    c.V0 = c.LO;
                                    c.A1 = c.V0;
                                    c.V0 = c.V0 << 16;
                                    c.V0 = (uint)((int)c.V0 >> 16);
                                    // A slot is not drawn when its half-width, as a signed 16-bit
                                    // value, is 96 or more. With S7 = 800 this needs depth - 1 of
                                    // at least 9: 800 / 8 = 100 fails, 800 / 9 = 88 passes.
                                    c.V0 = (uint)((int)c.V0 < 96 ? 1 : 0);
                                    if (c.V0 != 0u)
                                    {
                                        if (c.A0 != 0u)
                                        {
                                            if (c.S6 == 2147483648u && c.A0 == 4294967295u)
                                            {
                                                c.LO = 2147483648u;
                                                c.HI = 0u;
                                            }
                                            else
                                            {
                                                // T0 = S6 / A0 is the half-height, scaled the same
                                                // way.
                                                c.LO = (uint)((int)c.S6 / (int)c.A0);
                                                c.HI = (uint)((int)c.S6 % (int)c.A0);
                                            }
                                        }
                                        c.V0 = c.LO;
                                        c.T0 = c.V0;
                                        c.V0 = c.SP + 24u;
                                        // SXY2 is stored to SP+24 so its X and Y halfwords can be
                                        // read at SP+24 and SP+26; the same value is also handed
                                        // to NativeProjection.Store.
                                        uint tB = Gte.Read((byte)14);
                                        uint tC = (c.V0 + 0u);
                                        a.WriteU32(tC, tB);
                                        ZalriVel.Runtime.Hle.NativeProjection.Store(14, tC, tB, false);
                                        c.V1 = a.ReadU32(c.A3 + 4u);
                                        c.V0 = 1u;
                                        // When slot word 36 equals 1, bytes 4 and 5 get min(value
                                        // * 4, 32) and byte 6 gets min(value * 16, 255), where
                                        // value is slot word 32. Value 5 gives 20, 20 and 80; the
                                        // comparisons are unsigned, so huge products clamp too.
                                        if (c.V1 == c.V0)
                                        {
                                            c.V0 = a.ReadU32(c.A3 + 0u);
                                            c.V1 = c.V0 << 2;
                                            c.V0 = (uint)(c.V1 < 33u ? 1 : 0);
                                            if (c.V0 == 0u)
                                            {
                                                c.V1 = 32u;
                                            }
                                            a.WriteU8(c.A2 - 22u, (byte)c.V1);
                                            c.V0 = a.ReadU32(c.A3 + 0u);
                                            c.V1 = c.V0 << 2;
                                            c.V0 = (uint)(c.V1 < 33u ? 1 : 0);
                                            if (c.V0 == 0u)
                                            {
                                                c.V1 = 32u;
                                            }
                                            a.WriteU8(c.A2 - 21u, (byte)c.V1);
                                            c.V0 = a.ReadU32(c.A3 + 0u);
                                            c.V1 = c.V0 << 4;
                                            c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                                            if (c.V0 == 0u)
                                            {
                                                c.V1 = 255u;
                                            }
                                        }
                                        else
                                        {
                                            // Otherwise byte 4 gets value * 8 truncated to 8 bits,
                                            // byte 5 gets min(value * 2, 64), and byte 6 gets
                                            // min(value * 2, 8). Value 5 gives 40, 10 and 8.
                                            c.V0 = a.ReadU8(c.A3 + 0u);
                                            c.V0 = c.V0 << 3;
                                            a.WriteU8(c.A2 - 22u, (byte)c.V0);
                                            c.V0 = a.ReadU32(c.A3 + 0u);
                                            c.V1 = c.V0 << 1;
                                            c.V0 = (uint)(c.V1 < 65u ? 1 : 0);
                                            if (c.V0 == 0u)
                                            {
                                                c.V1 = 64u;
                                            }
                                            a.WriteU8(c.A2 - 21u, (byte)c.V1);
                                            c.V0 = a.ReadU32(c.A3 + 0u);
                                            c.V1 = c.V0 << 1;
                                            c.V0 = (uint)(c.V1 < 9u ? 1 : 0);
                                            if (c.V0 == 0u)
                                            {
                                                c.V1 = 8u;
                                            }
                                        }
                                        a.WriteU8(c.A2 - 20u, (byte)c.V1);
                                        // The half-width is sign-extended from 16 bits, then
                                        // shifted right by (3 * record halfword 30 - 2 * value) >>
                                        // 5, using the low 5 bits of that count. With halfword 30
                                        // = 64 and value 16, (192 - 32) >> 5 = 5.
                                        c.A1 = c.A1 << 16;
                                        c.A1 = (uint)((int)c.A1 >> 16);
                                        c.V1 = a.ReadU16(c.S4 + 30u);
                                        c.V0 = a.ReadU32(c.A3 + 0u);
                                        c.A0 = c.V1 << 1;
                                        c.A0 = c.A0 + c.V1;
                                        c.V0 = c.V0 << 1;
                                        c.A0 = c.A0 - c.V0;
                                        c.A0 = c.A0 >> 5;
                                        c.A1 = (uint)((int)c.A1 >> ((int)c.A0 & 31));
                                        c.V0 = a.ReadU16(c.SP + 24u);
                                        c.V1 = c.T0 << 16;
                                        // X0 = SX - half-width goes to record offsets 8 and 24,
                                        // and X1 = SX + half-width goes to offsets 16 and 32. Y0 =
                                        // SY - half-height goes to 10 and 18, and Y1 = SY +
                                        // half-height to 26 and 34, giving corners (X0,Y0),
                                        // (X1,Y0), (X0,Y1), (X1,Y1).
                                        c.V0 = c.V0 - c.A1;
                                        a.WriteU16(c.A2 - 18u, (ushort)(c.V0));
                                        a.WriteU16(c.A2 - 2u, (ushort)(c.V0));
                                        c.V0 = a.ReadU16(c.SP + 24u);
                                        c.V1 = (uint)((int)c.V1 >> 16);
                                        c.V0 = c.V0 + c.A1;
                                        a.WriteU16(c.A2 - 10u, (ushort)(c.V0));
                                        a.WriteU16(c.A2 + 6u, (ushort)(c.V0));
                                        c.V0 = a.ReadU16(c.SP + 26u);
                                        c.V1 = (uint)((int)c.V1 >> ((int)c.A0 & 31));
                                        c.V0 = c.V0 - c.V1;
                                        a.WriteU16(c.A2 - 16u, (ushort)(c.V0));
                                        a.WriteU16(c.A2 - 8u, (ushort)(c.V0));
                                        c.V0 = a.ReadU16(c.SP + 26u);
                                        c.V0 = c.V0 + c.V1;
                                        a.WriteU16(c.A2 + 8u, (ushort)(c.V0));
                                        a.WriteU16(c.A2 + 0u, (ushort)(c.V0));
                                        c.A0 = a.ReadU32(c.SP + 32u);
                                        c.V0 = 528482304u;
                                        c.V0 = a.ReadU32(c.V0 + 156u);
                                        // The record is pushed onto the list whose head sits at
                                        // (depth - 1) * 4 in the table at 528482304 + 156. The
                                        // record's first word keeps its top byte and takes the
                                        // head's low 24 bits, then the head keeps its top byte and
                                        // takes the low 24 bits of the record address.
                                        c.V1 = a.ReadU32(c.S1 + 0u);
                                        c.A0 = c.A0 << 2;
                                        c.A0 = c.A0 + c.V0;
                                        c.V0 = a.ReadU32(c.A0 + 0u);
                                        c.V1 = c.V1 & c.T2;
                                        c.V0 = c.V0 & c.T1;
                                        c.V1 = c.V1 | c.V0;
                                        a.WriteU32(c.S1 + 0u, c.V1);
                                        c.V0 = a.ReadU32(c.A0 + 0u);
                                        c.V1 = c.S1 & c.T1;
                                        c.V0 = c.V0 & c.T2;
                                        c.V0 = c.V0 | c.V1;
                                        a.WriteU32(c.A0 + 0u, c.V0);
                                    }
                                }
                            }
                        }
                        // All four pointers advance by 40 whether or not the slot was drawn,
                        // keeping slot i paired with output record i.
                        c.A3 = c.A3 + 40u;
                        c.S3 = c.S3 + 40u;
                        c.A2 = c.A2 + 40u;
                        c.S1 = c.S1 + 40u;
                        c.V0 = c.S2;
                        if (c.V0 == 0u) break;
                        c.S2 = c.S2 - 1u;
                    }
                    c.S2 = c.S2 - 1u;
                }
            }
        }
        // This restore also runs on the exits taken for the flag bits or a zero slot count.
        c.RA = a.ReadU32(c.SP + 72u);
        c.S7 = a.ReadU32(c.SP + 68u);
        c.S6 = a.ReadU32(c.SP + 64u);
        c.S5 = a.ReadU32(c.SP + 60u);
        c.S4 = a.ReadU32(c.SP + 56u);
        c.S3 = a.ReadU32(c.SP + 52u);
        c.S2 = a.ReadU32(c.SP + 48u);
        c.S1 = a.ReadU32(c.SP + 44u);
        c.S0 = a.ReadU32(c.SP + 40u);
        c.SP = c.SP + 80u;
    }
}
