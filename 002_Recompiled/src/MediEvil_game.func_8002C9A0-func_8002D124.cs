/*
 * Maintains a shared ring of entries and builds output packets from it; every method takes the
 * register context c and memory m and passes arguments and results in c's A and V registers.
 * func_8002C9F8 fills a caller's record and advances two fields of the object whose address sits
 * at GP+0x460: the count at +0x48, capped by the halfword at +0x26, and the ring index at +0x40.
 * func_8002CBD0 later reads that same object and walks its 0x2C-byte entries in adjacent pairs
 * from +0x40. It runs each pair through the Gte unit and links accepted packets into a table.
 * func_8002CF08 allocates and seeds a 680-byte block kept at GP+0x474, with its sub-record at
 * GP+0x470. func_8002D0A0 waits on GP+0x484 and then hands that block to func_800A42B4;
 * func_8002D124 reads GP+0x470 when given null, so it depends on func_8002CF08 having run first.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Closes a routine whose 0xC0-byte frame is already on the stack and pushes nothing of its
    /// own. If bit 0x8 of the word at S6 is set, it sets bit 0x10 in the word at S1+4. It then
    /// reloads RA, FP and S7 down to S0 from SP+0xBC..0x98 and pops the frame, so SP, S1 and S6
    /// must be as that routine left them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002C9A0(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        c.V0 = memory.ReadU32(c.S6 + 0x0);
        c.V0 &= 0x8u;
        if (c.V0 != 0)
        {
            c.V0 = memory.ReadU32(c.S1 + 0x4);
            c.V0 |= 0x10u;
            memory.WriteU32(c.S1 + 0x4, c.V0);
        }
        // Every reload is addressed from the current SP, so all of them must come before SP is
        // raised by 0xC0.
        c.RA = memory.ReadU32(c.SP + 0xBC);
        c.FP = memory.ReadU32(c.SP + 0xB8);
        c.S7 = memory.ReadU32(c.SP + 0xB4);
        c.S6 = memory.ReadU32(c.SP + 0xB0);
        c.S5 = memory.ReadU32(c.SP + 0xAC);
        c.S4 = memory.ReadU32(c.SP + 0xA8);
        c.S3 = memory.ReadU32(c.SP + 0xA4);
        c.S2 = memory.ReadU32(c.SP + 0xA0);
        c.S1 = memory.ReadU32(c.SP + 0x9C);
        c.S0 = memory.ReadU32(c.SP + 0x98);
        c.SP = (uint)((int)c.SP + 0xC0);
        return;
    }

    /// <summary>
    /// Copies two six-byte vectors (a word plus a halfword each) from A1 and A2 into the record at
    /// A0, at +0/+4 and +8/+0xC. It fills +0x18, +0x20 and +0x1E from the object at GP+0x460 and
    /// advances that object's count and ring index. It uses no stack frame and overwrites A1 and
    /// A2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002C9F8(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        c.V0 = memory.ReadU32(c.A1 + 0x0);
        memory.WriteU32(c.A0 + 0x0, c.V0);
        c.V0 = memory.ReadU16(c.A1 + 0x4);
        // A1 is reused for the shared object only after both reads from the caller's A1 have been
        // made.
        c.A1 = memory.ReadU32(c.GP + 0x460);
        memory.WriteU16(c.A0 + 0x4, (ushort)c.V0);
        c.V0 = memory.ReadU32(c.A2 + 0x0);
        memory.WriteU32(c.A0 + 0x8, c.V0);
        c.V0 = memory.ReadU16(c.A2 + 0x4);
        memory.WriteU16(c.A0 + 0xC, (ushort)c.V0);
        c.V0 = memory.ReadU32(c.A1 + 0x34);
        // The word at +0x34 is multiplied by 4096 through the shift before being stored; for
        // example, 3 becomes 12288.
        c.V0 <<= 12;
        memory.WriteU32(c.A0 + 0x18, c.V0);
        c.V0 = memory.ReadU32(c.A1 + 0x28);
        memory.WriteU32(c.A0 + 0x20, c.V0);
        c.A2 = memory.ReadU32(c.A1 + 0x48);
        c.V0 = memory.ReadU16(c.A1 + 0x26);
        // The count at +0x48 is compared with the limit halfword at +0x26 (signed). While count+1
        // does not exceed the limit, only the count grows: with limit 8 and count 3, the count
        // becomes 4 and the index is untouched.
        c.V1 = (uint)((int)c.A2 + 0x1);
        c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
        if (c.V0 == 0)
        {
            memory.WriteU32(c.A1 + 0x48, c.V1);
        }
        else
        {
            // Full case: the incremented count is written but then restored to the old count, so
            // the count sticks at its cap. Instead the index at +0x40 moves to (index+1) mod
            // limit; with limit 8, count 8 and index 7, the count stays 8 and the index becomes 0.
            memory.WriteU32(c.A1 + 0x48, c.V1);
            c.V0 = memory.ReadU32(c.A1 + 0x40);
            c.V1 = memory.ReadU16(c.A1 + 0x26);
            c.V0 += 0x1u;
            // With a limit of 0 no division is done, and HI keeps whatever it last held; that
            // value is what gets stored at +0x40.
            if (c.V1 != 0)
            {
                if (c.V0 == 0x80000000u && c.V1 == uint.MaxValue)
                {
                    c.LO = 0x80000000u;
                    c.HI = 0u;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            c.V1 = c.HI;
            memory.WriteU32(c.A1 + 0x48, c.A2);
            memory.WriteU32(c.A1 + 0x40, c.V1);
        }
        // +0x1E is set to 0x7FFF on both paths.
        c.V0 = 0x7FFFu;
        memory.WriteU16(c.A0 + 0x1E, (ushort)c.V0);
        return;
    }

    /// <summary>
    /// A0 and A1 are scalars, and A2 and A3 point to signed-halfword xyz triples (target and
    /// origin). The fifth argument, at caller SP+0x10, is the output triple. The method forms the
    /// delta target−origin and passes the sum of its squares to func_8009B1AC. It extends that
    /// result by result*A0/(A1−A0) and lets func_800A4B9C work on the delta in place. Each output
    /// axis is origin + (delta*extended)&gt;&gt;12.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002CA84(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        // The frame is 0x38 bytes: S0–S4 and RA are saved at +0x20..+0x34, and +0x10..+0x18 hold
        // the three deltas as words so they can be passed by address later.
        c.SP -= 0x38;
        memory.WriteU32(c.SP + 0x28, c.S2);
        c.S2 = c.A3;
        memory.WriteU32(c.SP + 0x34, c.RA);
        memory.WriteU32(c.SP + 0x30, c.S4);
        memory.WriteU32(c.SP + 0x2C, c.S3);
        memory.WriteU32(c.SP + 0x24, c.S1);
        memory.WriteU32(c.SP + 0x20, c.S0);
        // Each component is sign-extended from 16 bits before subtracting, so -5 minus 10 gives
        // -15. The square is taken in 64 bits and only its low word (LO) is used.
        c.V0 = unchecked((uint)(short)memory.ReadU16(c.A2 + 0x0));
        c.V1 = unchecked((uint)(short)memory.ReadU16(c.S2 + 0x0));
        c.V0 -= c.V1;
        { long _r = (long)(int)c.V0 * (long)(int)c.V0; c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
        // After the push, the caller's fifth-argument slot is at SP+0x48.
        c.S3 = memory.ReadU32(c.SP + 0x48);
        c.S0 = c.A1;
        memory.WriteU32(c.SP + 0x10, c.V0);
        c.V0 = unchecked((uint)(short)memory.ReadU16(c.A2 + 0x2));
        c.V1 = unchecked((uint)(short)memory.ReadU16(c.S2 + 0x2));
        c.A1 = c.LO;
        c.V0 -= c.V1;
        { long _r = (long)(int)c.V0 * (long)(int)c.V0; c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
        c.S4 = c.A0;
        memory.WriteU32(c.SP + 0x14, c.V0);
        c.V1 = unchecked((uint)(short)memory.ReadU16(c.S2 + 0x4));
        c.V0 = unchecked((uint)(short)memory.ReadU16(c.A2 + 0x4));
        c.A0 = c.LO;
        c.V0 -= c.V1;
        { long _r = (long)(int)c.V0 * (long)(int)c.V0; c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
        memory.WriteU32(c.SP + 0x18, c.V0);
        // A0 becomes dx² + dy² + dz², the sole argument to func_8009B1AC; its V0 result is kept in
        // S1.
        c.A0 += c.A1;
        c.V1 = c.LO;
        c.A0 += c.V1;
        c.RA = 0x8002CB10u;
        func_8009B1AC(c, m);
        c.S1 = c.V0;
        // The divisor is A1 − A0 (saved S0 − S4). When the two are equal it is forced to 1, so the
        // division never sees zero and the quotient is simply result*A0.
        c.V0 = c.S0 - c.S4;
        if (c.V0 != 0)
        {
            { long _r = (long)(int)c.S1 * (long)(int)c.S4; c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
        }
        else
        {
            { long _r = (long)(int)c.S1 * (long)(int)c.S4; c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
            c.V0 = 1;
        }
        c.V1 = c.LO;
        // The product is shifted up 12 bits before dividing and back down after, giving
        // result*A0/(A1−A0) truncated. For example, result 100, A0 2 and A1 6 give (200<<12)/4 =
        // 204800, and >>12 gives 50.
        c.S0 = c.V1 << 12;
        if (c.V0 != 0)
        {
            if (c.S0 == 0x80000000u && c.V0 == uint.MaxValue)
            {
                c.LO = 0x80000000u;
                c.HI = 0u;
            }
            else
            {
                c.LO = (uint)((int)c.S0 / (int)c.V0);
                c.HI = (uint)((int)c.S0 % (int)c.V0);
            }
        }
        c.S0 = c.LO;
        // func_800A4B9C gets the stacked delta as both A0 and A1, so any change it makes is what
        // the scaling below reads back.
        c.A0 = c.SP + 16u;
        c.A1 = c.A0;
        c.S0 = (uint)((int)c.S0 >> 12);
        c.RA = 0x8002CB48u;
        func_800A4B9C(c, m);
        c.V0 = memory.ReadU32(c.SP + 0x10);
        // S1 now holds result + quotient (150 in the example). Each axis adds delta*S1 >> 12
        // (arithmetic shift) to the origin halfword and stores the sum truncated to 16 bits; a
        // delta of 4096 adds exactly 150.
        c.S1 += c.S0;
        { long _r = (long)(int)c.V0 * (long)(int)c.S1; c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
        c.V0 = memory.ReadU16(c.S2 + 0x0);
        c.V1 = c.LO;
        c.V1 = (uint)((int)c.V1 >> 12);
        c.V0 += c.V1;
        memory.WriteU16(c.S3 + 0x0, (ushort)c.V0);
        c.V0 = memory.ReadU32(c.SP + 0x14);
        { long _r = (long)(int)c.V0 * (long)(int)c.S1; c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
        c.V0 = memory.ReadU16(c.S2 + 0x2);
        c.V1 = c.LO;
        c.V1 = (uint)((int)c.V1 >> 12);
        c.V0 += c.V1;
        memory.WriteU16(c.S3 + 0x2, (ushort)c.V0);
        c.V0 = memory.ReadU32(c.SP + 0x18);
        { long _r = (long)(int)c.V0 * (long)(int)c.S1; c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
        c.S0 <<= 16;
        c.V1 = memory.ReadU16(c.S2 + 0x4);
        // V0 carries the quotient in its upper 16 bits, ORed with the extended length, so a length
        // above 0xFFFF overlaps the quotient's bits.
        c.V0 = c.S0 | c.S1;
        c.T1 = c.LO;
        c.A0 = (uint)((int)c.T1 >> 12);
        c.V1 += c.A0;
        memory.WriteU16(c.S3 + 0x4, (ushort)c.V1);
        c.RA = memory.ReadU32(c.SP + 0x34);
        c.S4 = memory.ReadU32(c.SP + 0x30);
        c.S3 = memory.ReadU32(c.SP + 0x2C);
        c.S2 = memory.ReadU32(c.SP + 0x28);
        c.S1 = memory.ReadU32(c.SP + 0x24);
        c.S0 = memory.ReadU32(c.SP + 0x20);
        c.SP = (uint)((int)c.SP + 0x38);
        return;
    }

    /// <summary>
    /// Builds packets from adjacent ring entries of the object at GP+0x460, writing them at the
    /// cursor held in word +0x10 of the 528482304u region and storing the advanced cursor back.
    /// Work is skipped when the cursor is not below a limit read from the table at
    /// 2148466688u−8708, indexed by word +0x4 of that region, or when +0x48 holds fewer than two
    /// entries.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002CBD0(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        c.SP -= 0x48;
        c.A1 = c.A0;
        c.V1 = 528482304u;
        c.V1 = memory.ReadU32(c.V1 + 0x4u);
        c.V0 = 2148466688u;
        memory.WriteU32(c.SP + 0x34, c.S5);
        // S5 is the shared ring object. S7 = S5+0x1C, so S7+8 and S7+0xA reach its halfwords +0x24
        // and +0x26 (the ring limit).
        c.S5 = memory.ReadU32(c.GP + 0x460);
        c.A0 = 528482304u;
        c.A0 = memory.ReadU32(c.A0 + 0x10u);
        c.V0 = c.V0 - 8708u;
        memory.WriteU32(c.SP + 0x44, c.RA);
        memory.WriteU32(c.SP + 0x40, c.FP);
        memory.WriteU32(c.SP + 0x3C, c.S7);
        memory.WriteU32(c.SP + 0x38, c.S6);
        memory.WriteU32(c.SP + 0x30, c.S4);
        memory.WriteU32(c.SP + 0x2C, c.S3);
        memory.WriteU32(c.SP + 0x28, c.S2);
        memory.WriteU32(c.SP + 0x24, c.S1);
        memory.WriteU32(c.SP + 0x20, c.S0);
        c.V1 <<= 2;
        c.V1 += c.V0;
        c.V0 = memory.ReadU32(c.V1 + 0x0);
        // The compare is unsigned. When the cursor is not below the limit, the routine returns
        // without writing the cursor back.
        c.V0 = (uint)(c.A0 < c.V0 ? 1 : 0);
        if (c.V0 == 0)
        {
            c.S7 = c.S5 + 0x1Cu;
        }
        else
        {
            c.S7 = c.S5 + 0x1Cu;
            c.V0 = memory.ReadU32(c.S5 + 0x48);
            // A count of 0 or 1 gives no pair to join, but the unchanged cursor is still stored
            // back.
            c.V0 = (int)c.V0 < 2 ? 1u : 0u;
            if (c.V0 != 0)
            {
                c.S1 = c.A0;
            }
            else
            {
                c.S1 = c.A0;
                c.A0 = c.A1;
                c.V0 = memory.ReadU16(c.A1 + 0x14);
                c.A1 = c.SP + 16u;
                // The caller's halfwords +0x14, +0x18 and +0x1C are negated into a vector at
                // SP+0x10. That vector is passed with the caller's pointer and
                // [528482304u+0x34]+0x14 to func_800A4880.
                c.V0 = 0u - c.V0;
                memory.WriteU16(c.SP + 16u, (ushort)c.V0);
                c.V0 = memory.ReadU16(c.A0 + 0x18);
                c.A2 = 528482304u;
                c.A2 = memory.ReadU32(c.A2 + 0x34u);
                c.V0 = 0u - c.V0;
                memory.WriteU16(c.SP + 18u, (ushort)c.V0);
                c.V0 = memory.ReadU16(c.A0 + 0x1C);
                c.A2 = c.A2 + 0x14u;
                c.V0 = 0u - c.V0;
                memory.WriteU16(c.SP + 20u, (ushort)c.V0);
                c.RA = 0x8002CC88u;
                func_800A4880(c, m);
                c.V0 = 528482304u;
                c.V0 = memory.ReadU32(c.V0 + 0x8u);
                c.V0 = c.V0 + 0xA0u;
                c.T4 = memory.ReadU32(c.V0 + 0x0);
                c.T5 = memory.ReadU32(c.V0 + 0x4);
                // Gte control registers 0–4 take five words from [528482304u+8]+0xA0, and 5–7 take
                // three words from [528482304u+0x34]+0x14. These are loaded once, before the loop.
                ZalriVel.Runtime.Gte.WriteControl(0, c.T4, 0x8002CCA0u);
                ZalriVel.Runtime.Gte.WriteControl(1, c.T5, 0x8002CCA4u);
                c.T4 = memory.ReadU32(c.V0 + 0x8);
                c.T5 = memory.ReadU32(c.V0 + 0xC);
                c.T6 = memory.ReadU32(c.V0 + 0x10);
                ZalriVel.Runtime.Gte.WriteControl(2, c.T4, 0x8002CCB4u);
                ZalriVel.Runtime.Gte.WriteControl(3, c.T5, 0x8002CCB8u);
                ZalriVel.Runtime.Gte.WriteControl(4, c.T6, 0x8002CCBCu);
                c.A3 = 528482304u;
                c.A3 = memory.ReadU32(c.A3 + 0x34u);
                c.T4 = memory.ReadU32(c.A3 + 0x14);
                c.T5 = memory.ReadU32(c.A3 + 0x18);
                ZalriVel.Runtime.Gte.WriteControl(5, c.T4, 0x8002CCD4u);
                c.T6 = memory.ReadU32(c.A3 + 0x1C);
                ZalriVel.Runtime.Gte.WriteControl(6, c.T5, 0x8002CCDCu);
                ZalriVel.Runtime.Gte.WriteControl(7, c.T6, 0x8002CCE0u);
                c.V0 = memory.ReadU32(c.S5 + 0x48);
                c.S2 = memory.ReadU32(c.S5 + 0x40);
                // The loop makes count−1 packet attempts, one per adjacent pair, starting from the
                // ring index at +0x40.
                c.S3 = c.V0 - 1u;
                if ((int)c.S3 <= 0)
                {
                    c.S6 = 3774873600u;
                }
                else
                {
                    c.S6 = 3774873600u;
                    c.S6 |= 0x200u;
                    // S4 = 0x00FFFFFF and FP = 0xFF000000 split a word into its low 24 bits and
                    // its top byte for the table linking below.
                    c.S4 = 16711680u;
                    c.S4 |= 0xFFFFu;
                    c.FP = 4278190080u;
                    c.S0 = c.S1 + 0x4u;
                    c.A2 = 0u;
                    while (true)
                    {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        // ((S2*3)<<2 − S2)<<2 = 44*S2, one 0x2C-byte entry per index; for example,
                        // index 2 gives offset 88.
                        c.V0 = c.S2 << 1;
                        c.V0 += c.S2;
                        c.V0 <<= 2;
                        c.V0 -= c.S2;
                        c.V0 <<= 2;
                        c.A1 = memory.ReadU32(c.S5 + 0x18);
                        c.V1 = memory.ReadU16(c.S7 + 0xA);
                        c.V1 = c.V1 - 1u;
                        // The next index wraps to 0 when S2 equals limit−1, else it is S2+1. A2 is
                        // cleared each pass so the wrap case leaves it 0: with limit 8, index 7
                        // goes to 0 and index 3 goes to 4.
                        if (c.S2 == c.V1)
                        {
                            c.A0 = c.A1 + c.V0;
                        }
                        else
                        {
                            c.A0 = c.A1 + c.V0;
                            c.A2 = c.S2 + 0x1u;
                        }
                        c.S2 = c.A2;
                        c.V1 = c.S2 << 1;
                        c.V1 += c.S2;
                        c.V1 <<= 2;
                        c.V1 -= c.S2;
                        c.V1 <<= 2;
                        c.V1 = c.A1 + c.V1;
                        c.V0 = c.A0 + 0x8u;
                        // Gte data registers 0–5 take three vectors: current entry +0/+4, next
                        // entry +0/+4, and current entry +8/+0xC. Rtpt follows, and its outputs
                        // are read from registers 12–14.
                        ZalriVel.Runtime.Gte.Write(0, memory.ReadU32(c.A0 + 0x0));
                        ZalriVel.Runtime.Gte.Write(1, memory.ReadU32(c.A0 + 0x4));
                        ZalriVel.Runtime.Gte.Write(2, memory.ReadU32(c.V1 + 0x0));
                        ZalriVel.Runtime.Gte.Write(3, memory.ReadU32(c.V1 + 0x4));
                        ZalriVel.Runtime.Gte.Write(4, memory.ReadU32(c.V0 + 0x0));
                        ZalriVel.Runtime.Gte.Write(5, memory.ReadU32(c.V0 + 0x4));
                        ZalriVel.Runtime.Gte.Rtpt(0xC, false);
                        // The packet at S1 (S0 = S1+4) interleaves two sources. Words +0xC, +0x14,
                        // +0x1C and +0x24 come from the two entries' +0x24/+0x28, and words +0x10,
                        // +0x18 and +0x20 come from Gte registers 12–14.
                        c.V0 = memory.ReadU32(c.A0 + 0x24);
                        memory.WriteU32(c.S0 + 0x8, c.V0);
                        c.V0 = memory.ReadU32(c.V1 + 0x24);
                        memory.WriteU32(c.S0 + 0x10, c.V0);
                        c.V0 = memory.ReadU32(c.A0 + 0x28);
                        memory.WriteU32(c.S0 + 0x18, c.V0);
                        c.V0 = memory.ReadU32(c.V1 + 0x28);
                        memory.WriteU32(c.S0 + 0x20, c.V0);
                        c.V0 = c.S1 + 0x10u;
                        memory.WriteU32(c.V0 + 0x0, ZalriVel.Runtime.Gte.Read(12));
                        c.V0 = c.S1 + 0x18u;
                        memory.WriteU32(c.V0 + 0x0, ZalriVel.Runtime.Gte.Read(13));
                        c.V0 = c.S1 + 0x20u;
                        memory.WriteU32(c.V0 + 0x0, ZalriVel.Runtime.Gte.Read(14));
                        c.V1 = c.V1 + 0x8u;
                        // The next entry's +8/+0xC vector goes through Rtps alone; its register-14
                        // value is stored only if the packet is accepted.
                        ZalriVel.Runtime.Gte.Write(0, memory.ReadU32(c.V1 + 0x0));
                        ZalriVel.Runtime.Gte.Write(1, memory.ReadU32(c.V1 + 0x4));
                        ZalriVel.Runtime.Gte.Rtps(0xC, false);
                        c.A0 = c.S1;
                        c.A1 = c.S1 + 0x8u;
                        c.V0 = 1u;
                        // Header bytes are set as S1+3 = 1, S1+0xB = 8 and S1+0xF = 56, with word
                        // S1+4 = S6; func_800A4CBC then receives S1 and S1+8.
                        memory.WriteU8(c.S0 - 0x1u, (byte)c.V0);
                        c.V0 = 8u;
                        memory.WriteU8(c.S0 + 0x7u, (byte)c.V0);
                        c.V0 = 56u;
                        memory.WriteU32(c.S0 + 0x0, c.S6);
                        memory.WriteU8(c.S0 + 0xBu, (byte)c.V0);
                        c.RA = 0x8002CE0Cu;
                        func_800A4CBC(c, m);
                        // The Avsz4 result in Gte register 7 passes through SP+0x18 and, less 4,
                        // becomes the table slot.
                        ZalriVel.Runtime.Gte.Avsz4();
                        c.V0 = c.SP + 24u;
                        memory.WriteU32(c.V0 + 0x0, ZalriVel.Runtime.Gte.Read(7));
                        c.V0 = memory.ReadU32(c.SP + 24u);
                        c.V1 = c.V0 - 4u;
                        // A packet is kept only if 3 ≤ slot < the halfword at 528482304u+0x8E
                        // (signed). Register 7 = 10 gives slot 6, kept when that bound exceeds 6;
                        // register 7 = 5 gives slot 1, which is dropped.
                        c.V0 = (int)c.V1 < 3 ? 1u : 0u;
                        if (c.V0 != 0)
                        {
                            memory.WriteU32(c.SP + 24u, c.V1);
                        }
                        else
                        {
                            memory.WriteU32(c.SP + 24u, c.V1);
                            c.V0 = 528482304u;
                            c.V0 = memory.ReadU16(c.V0 + 0x8Eu);
                            c.V0 = (int)c.V1 < (int)c.V0 ? 1u : 0u;
                            if (c.V0 == 0)
                            {
                                c.V0 = c.S1 + 0x28u;
                            }
                            else
                            {
                                c.V0 = c.S1 + 0x28u;
                                // Accepting finishes the packet: register 14 goes to +0x28, bit 2
                                // is set in byte +0xF, and word +4 becomes S6 ORed with the ring's
                                // halfword +0x24 shifted left 5 and masked with 0x9FF.
                                memory.WriteU32(c.V0 + 0x0, ZalriVel.Runtime.Gte.Read(14));
                                c.V0 = memory.ReadU8(c.S0 + 0xBu);
                                c.V0 |= 2u;
                                memory.WriteU8(c.S0 + 0xBu, (byte)c.V0);
                                c.V0 = memory.ReadU16(c.S7 + 0x8);
                                c.V0 <<= 5;
                                c.V0 &= 0x9FFu;
                                c.V0 |= c.S6;
                                memory.WriteU32(c.S0 + 0x0, c.V0);
                                c.S0 += 0x2Cu;
                                c.A0 = memory.ReadU32(c.SP + 24u);
                                c.V0 = 528482304u;
                                c.V0 = memory.ReadU32(c.V0 + 0x9Cu);
                                // Each side keeps its own top byte. The packet's low 24 bits take
                                // the slot's old low 24 bits, and the slot's low 24 bits take the
                                // packet address, which puts the packet at the head of that slot's
                                // chain.
                                c.V1 = memory.ReadU32(c.S1 + 0x0);
                                c.A0 <<= 2;
                                c.A0 += c.V0;
                                c.V0 = memory.ReadU32(c.A0 + 0x0);
                                c.V1 &= c.FP;
                                c.V0 &= c.S4;
                                c.V1 |= c.V0;
                                memory.WriteU32(c.S1 + 0x0, c.V1);
                                c.V1 = c.S1 & c.S4;
                                c.V0 = memory.ReadU32(c.A0 + 0x0);
                                // S1 advances only for accepted packets, so a rejected attempt is
                                // overwritten by the next pair.
                                c.S1 += 0x2Cu;
                                c.V0 &= c.FP;
                                c.V0 |= c.V1;
                                memory.WriteU32(c.A0 + 0x0, c.V0);
                            }
                        }
                        c.S3 -= 1u;
                        if ((int)c.S3 <= 0)
                        {
                            break;
                        }
                        c.A2 = 0u;
                    }
                    c.A2 = 0u;
                }
            }
            // The advanced cursor is stored back so the next writer starts after these packets.
            c.At = 528482304u;
            memory.WriteU32(c.At + 0x10u, c.S1);
        }
        c.RA = memory.ReadU32(c.SP + 0x44);
        c.FP = memory.ReadU32(c.SP + 0x40);
        c.S7 = memory.ReadU32(c.SP + 0x3C);
        c.S6 = memory.ReadU32(c.SP + 0x38);
        c.S5 = memory.ReadU32(c.SP + 0x34);
        c.S4 = memory.ReadU32(c.SP + 0x30);
        c.S3 = memory.ReadU32(c.SP + 0x2C);
        c.S2 = memory.ReadU32(c.SP + 0x28);
        c.S1 = memory.ReadU32(c.SP + 0x24);
        c.S0 = memory.ReadU32(c.SP + 0x20);
        c.SP = (uint)((int)c.SP + 0x48);
        return;
    }

    /// <summary>
    /// Allocates through func_800A403C(680, 0), keeps the pointer at GP+0x474 and passes it with 0
    /// and 680 to func_8002348C. It then links internal pointers: +0x80 points to +0x98, +0x7C to
    /// +0x164, and +0x90 to the sub-record at +0x1A0, which is also kept at GP+0x470. The incoming
    /// A0 is held in S0 for func_8002E7EC.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002CF08(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        c.SP -= 0x18;
        memory.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = c.A0;
        c.A0 = 680u;
        memory.WriteU32(c.SP + 0x14, c.RA);
        c.A1 = 0u;
        c.RA = 0x8002CF24u;
        func_800A403C(c, m);
        c.A0 = c.V0;
        c.A1 = 0u;
        memory.WriteU32(c.GP + 0x474, c.A0);
        c.A2 = 680u;
        c.RA = 0x8002CF38u;
        func_8002348C(c, m);
        c.A0 = memory.ReadU32(c.GP + 0x474);
        c.V1 = memory.ReadU32(c.GP + 0x5E0);
        c.V0 = c.A0 + 0x98u;
        memory.WriteU32(c.A0 + 0x80, c.V0);
        c.V0 = c.A0 + 0x164u;
        c.A1 = c.A0 + 0x1A0u;
        memory.WriteU32(c.A0 + 0x7C, c.V0);
        c.V0 = unchecked((uint)(int)-1);
        memory.WriteU32(c.A0 + 0x90, c.A1);
        // The sub-record is seeded with +0x58 = −1 and +0x4C = +0x50 = 300. Four words and a
        // halfword are copied from +0x80..+0x90 of the object at GP+0x5E0 into +0x74..+0x84.
        memory.WriteU32(c.A1 + 0x58, c.V0);
        c.V0 = 300u;
        memory.WriteU32(c.A1 + 0x4C, c.V0);
        memory.WriteU32(c.A1 + 0x50, c.V0);
        c.V0 = memory.ReadU32(c.V1 + 0x80);
        memory.WriteU32(c.A1 + 0x74, c.V0);
        c.V0 = memory.ReadU32(c.V1 + 0x84);
        memory.WriteU32(c.A1 + 0x78, c.V0);
        c.V0 = memory.ReadU32(c.V1 + 0x88);
        memory.WriteU32(c.A1 + 0x7C, c.V0);
        c.V0 = memory.ReadU32(c.V1 + 0x8C);
        memory.WriteU32(c.A1 + 0x80, c.V0);
        c.V0 = memory.ReadU16(c.V1 + 0x90);
        memory.WriteU16(c.A1 + 0x84, (ushort)c.V0);
        // That object's halfword +196 is zeroed, and bit 0x100 of its halfword +8 is cleared (mask
        // 65279 = 0xFEFF).
        c.V0 = memory.ReadU16(c.V1 + 0x8);
        memory.WriteU16(c.V1 + 196u, (ushort)0);
        c.V0 &= unchecked((uint)65279);
        memory.WriteU16(c.V1 + 0x8, (ushort)c.V0);
        // 4096 goes to block words +0x10 and +0x18 and halfword +0x20, and to sub-record words
        // +0x94 and +0x9C and halfword +0xA4, with zeros in the words between.
        c.V0 = 4096u;
        memory.WriteU32(c.A0 + 0x10, c.V0);
        memory.WriteU32(c.A0 + 0x14, 0u);
        memory.WriteU32(c.A0 + 0x18, c.V0);
        memory.WriteU32(c.A0 + 0x1C, 0u);
        memory.WriteU16(c.A0 + 0x20, (ushort)c.V0);
        c.A0 = 2148401152u;
        memory.WriteU32(c.A1 + 0x94, c.V0);
        memory.WriteU32(c.A1 + 0x9C, c.V0);
        memory.WriteU16(c.A1 + 0xA4, (ushort)c.V0);
        c.V0 = 2148466688u;
        c.A2 = c.V0 - 4580u;
        memory.WriteU32(c.A1 + 0x98, 0u);
        memory.WriteU32(c.A1 + 0xA0, 0u);
        // The word +0x10 at 2148466688u−4580 is multiplied by 100 as ((v*3)*8+v)*4. Index 2 gives
        // byte 200 into the table at 2148401152u−22924, and word +0x18 of that 100-byte row is
        // tested below.
        c.V1 = memory.ReadU32(c.A2 + 0x10);
        c.A0 = c.A0 - 22924u;
        c.V0 = c.V1 << 1;
        c.V0 += c.V1;
        c.V0 <<= 3;
        c.V0 += c.V1;
        c.V0 <<= 2;
        c.V0 += c.A0;
        c.V0 = memory.ReadU32(c.V0 + 0x18);
        // GP+0x478 is cleared here and later set by func_8002D124; GP+0x470 now points to the
        // sub-record.
        memory.WriteU32(c.GP + 0x478, 0u);
        memory.WriteU32(c.GP + 0x470, c.A1);
        if (c.V0 != 0)
        {
            c.V1 = 30u;
        }
        else
        {
            // When that row word is zero, GP+0x46C is set to 30 and flag 0x4 is set in sub-record
            // word +0x14.
            c.V1 = 30u;
            c.V0 = memory.ReadU32(c.A1 + 0x14);
            memory.WriteU16(c.GP + 0x46C, (ushort)c.V1);
            c.V0 |= 4u;
            memory.WriteU32(c.A1 + 0x14, c.V0);
        }
        c.V0 = memory.ReadU32(c.A2 + 0x10);
        // GP+0x484 starts at 0; func_8002D0A0 waits on it before handing the block off.
        memory.WriteU32(c.GP + 0x484, 0u);
        // Extra setup runs only when the index word is non-zero. It calls func_8007349C, then
        // func_8002E7EC with the saved A0, then func_8002FB68 if flag 0x1000000 is set in +0x14,
        // which is reread through GP+0x470.
        if (c.V0 != 0)
        {
            c.RA = 0x8002D04Cu;
            func_8007349C(c, m);
            c.A0 = c.S0;
            c.RA = 0x8002D054u;
            func_8002E7EC(c, m);
            c.V0 = memory.ReadU32(c.GP + 0x470);
            c.V0 = memory.ReadU32(c.V0 + 0x14);
            c.V1 = 16777216u;
            c.V0 &= c.V1;
            if (c.V0 != 0)
            {
                c.RA = 0x8002D078u;
                func_8002FB68(c, m);
            }
        }
        c.V1 = memory.ReadU32(c.GP + 0x470);
        c.V0 = memory.ReadU32(c.V1 + 0x14);
        // Flag 0x200 is set in +0x14 on every path.
        c.V0 |= 512u;
        memory.WriteU32(c.V1 + 0x14, c.V0);
        c.RA = memory.ReadU32(c.SP + 0x14);
        c.S0 = memory.ReadU32(c.SP + 0x10);
        c.SP = (uint)((int)c.SP + 0x18);
        return;
    }

    /// <summary>
    /// Calls func_80074AB0, waits while GP+0x484 is non-zero, then passes the block at GP+0x474 to
    /// func_800A42B4 and clears GP+0x474.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002D0A0(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        c.SP -= 0x18;
        memory.WriteU32(c.SP + 0x10, c.RA);
        c.RA = 0x8002D0B0u;
        func_80074AB0(c, m);
        c.V0 = memory.ReadU32(c.GP + 0x484);
        if (c.V0 != 0)
        {
            // Nothing in this method writes GP+0x484, so the loop ends only once something outside
            // it, such as func_8002EA0C, clears it. Interrupts are polled each pass while waiting.
            do
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.RA = 0x8002D0C8u;
                func_8002EA0C(c, m);
                c.V0 = memory.ReadU32(c.GP + 0x484);
            } while (c.V0 != 0);
        }
        c.A0 = memory.ReadU32(c.GP + 0x474);
        c.RA = 0x8002D0E4u;
        func_800A42B4(c, m);
        c.RA = memory.ReadU32(c.SP + 0x10);
        // GP+0x474 is cleared after the call so it no longer points to the handed-off block.
        memory.WriteU32(c.GP + 0x474, 0u);
        c.SP = (uint)((int)c.SP + 0x18);
        return;
    }

    /// <summary>
    /// Records A0 at GP+0x560 and calls func_800684A4 with A0+0x24 and with the word at
    /// 2148466688u−4336 plus 0x60. RA is saved because of that nested call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002D0F4(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        c.V0 = 2148466688u;
        c.A1 = memory.ReadU32(c.V0 - 4336u);
        c.SP -= 0x18;
        memory.WriteU32(c.GP + 0x560, c.A0);
        c.A0 = c.A0 + 0x24u;
        memory.WriteU32(c.SP + 0x10, c.RA);
        c.A1 = c.A1 + 0x60u;
        c.RA = 0x8002D114u;
        func_800684A4(c, m);
        c.RA = memory.ReadU32(c.SP + 0x10);
        c.SP = (uint)((int)c.SP + 0x18);
        return;
    }

    /// <summary>
    /// Takes a position either from three words at A0 or, when A0 is null, from the sub-record at
    /// GP+0x470. It passes the position's halfwords to func_800434343 with 118 and 0, sets flags at
    /// 2148466688u−5744, then marks the object returned by func_800434EC and keeps it at GP+0x478.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002D124(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        c.SP -= 0x30;
        // A null A0 falls back to the sums +0x28+0x38, +0x2C+0x3C and +0x30+0x40 of the
        // sub-record, so GP+0x470 must already be set; +0x28 = 100 and +0x38 = 20 give x = 120.
        if (c.A0 != 0)
        {
            memory.WriteU32(c.SP + 0x28, c.RA);
            c.V0 = memory.ReadU32(c.A0 + 0x0);
            memory.WriteU32(c.SP + 0x18, c.V0);
            c.V0 = memory.ReadU32(c.A0 + 0x4);
            memory.WriteU32(c.SP + 0x1C, c.V0);
            c.V0 = memory.ReadU32(c.A0 + 0x8);
        }
        else
        {
            memory.WriteU32(c.SP + 0x28, c.RA);
            c.A0 = memory.ReadU32(c.GP + 0x470);
            c.V0 = memory.ReadU32(c.A0 + 0x28);
            c.V1 = memory.ReadU32(c.A0 + 0x38);
            c.V0 += c.V1;
            memory.WriteU32(c.SP + 0x18, c.V0);
            c.V0 = memory.ReadU32(c.A0 + 0x2C);
            c.V1 = memory.ReadU32(c.A0 + 0x3C);
            c.V0 += c.V1;
            memory.WriteU32(c.SP + 0x1C, c.V0);
            c.V0 = memory.ReadU32(c.A0 + 0x30);
            c.V1 = memory.ReadU32(c.A0 + 0x40);
            c.V0 += c.V1;
        }
        // Only the halfword at the start of each stacked word reaches the call: x in A2, y in A3,
        // z as the stack argument at SP+0x10, and 0 at SP+0x14.
        memory.WriteU32(c.SP + 0x20, c.V0);
        c.A0 = 118u;
        c.A2 = memory.ReadU16(c.SP + 0x18);
        c.A3 = memory.ReadU16(c.SP + 0x1C);
        c.V0 = memory.ReadU16(c.SP + 0x20);
        c.A1 = 0u;
        memory.WriteU32(c.SP + 0x14, 0u);
        memory.WriteU32(c.SP + 0x10, c.V0);
        c.RA = 0x8002D1B4u;
        func_80043434(c, m);
        c.V1 = 2148466688u;
        c.V1 = c.V1 - 5744u;
        c.V0 = memory.ReadU32(c.V1 + 0x28);
        c.A0 = memory.ReadU32(c.V1 + 0x2C);
        // Flags 0x4 and 0x40 are ORed into words +0x28 and +0x2C of that global before
        // func_800434EC is called.
        c.V0 |= 4u;
        c.A0 |= 64u;
        memory.WriteU32(c.V1 + 0x28, c.V0);
        memory.WriteU32(c.V1 + 0x2C, c.A0);
        c.RA = 0x8002D1D8u;
        func_800434EC(c, m);
        // The V0 from func_800434EC is used as a pointer: flag 0x1000 is set at its +0x50, and the
        // pointer is stored at GP+0x478.
        c.V1 = memory.ReadU32(c.V0 + 0x50);
        c.V1 |= 4096u;
        memory.WriteU32(c.V0 + 0x50, c.V1);
        c.RA = memory.ReadU32(c.SP + 0x28);
        memory.WriteU32(c.GP + 0x478, c.V0);
        c.SP = (uint)((int)c.SP + 0x30);
        return;
    }
}
