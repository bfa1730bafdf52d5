/*
 * Moves 32-bit coordinate triples and 16-bit values between structures reached through pointers
 * held at fixed GP offsets (GP+1136, +1140, +1156, +1376, +1384, +1604) and fixed absolute
 * addresses. A shared record, found as the word at +12 of the structure at GP+1156, links most of
 * the routines: func_8002F918 writes a table-entry pointer and a flag into its first two words,
 * func_8002F9B8 reads them back, func_8002FA8C writes through that pointer, and func_8002FB00
 * fills its later fields. func_8002F488 also writes word 0 of that record, and it reads the
 * triples at +24..+44. Every routine takes its inputs only from CpuContext registers and memory,
 * so callers must set GP, SP and any argument registers first.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using Recompiled;
namespace Recompiled;
public static partial class MediEvil_game
{
    /// <summary>
    /// Either derives the GP+1136 structure's position by subtracting a scaled direction from the
    /// record's base triple, or builds that base and direction from the GP+1140 structure; a shared
    /// tail then republishes the results. It calls func_800A6A3C four times with a record word in
    /// A0, an address in A1 and a count in A2, setting RA to the return address before each call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F488(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        // Reserves a 32-byte frame and saves S1, RA and S0 at SP+20, +24 and +16, because the
        // callees may overwrite them; they are restored at the end.
        c.SP -= 32u;
        c.V0 = 0x80100000u;
        a.WriteU32(c.SP + 20u, c.S1);
        // S1 addresses a flag block: bits 0x200000 and 0x800000 are tested in its word +12, and
        // bits 0x1000000 to 0x8000000 in word +16, which is also read directly as 0x80100000+6444.
        c.S1 = c.V0 + 6428u;
        c.A0 = 0x200000u;
        a.WriteU32(c.SP + 24u, c.RA);
        a.WriteU32(c.SP + 16u, c.S0);
        c.V0 = a.ReadU32(c.S1 + 12u);
        c.V1 = a.ReadU32(c.GP + 1156u);
        c.V0 &= c.A0;
        // S0 is the shared record, used for the rest of the function.
        c.S0 = a.ReadU32(c.V1 + 12u);
        c.A1 = 0x800F0000u;
        if (c.V0 != 0u)
        {
            // Toggles word 0 when bit 0x200000 is set: 0 becomes 1 and any nonzero value, for
            // example 1 or 5, becomes 0.
            c.V0 = a.ReadU32(c.S0);
            c.V0 = (c.V0 < 1u) ? 1u : 0u;
            a.WriteU32(c.S0, c.V0);
        }
        c.A1 += 19748u;
        c.A0 = a.ReadU32(c.S0 + 60u);
        c.A2 = 7u;
        c.RA = 0x8002F4DCu;
        func_800A6A3C(c, m);
        c.V1 = a.ReadU32(c.S0);
        c.V0 = 1u;
        // Word 0 is re-read after the call, so this branch sees the value as it stands after
        // func_800A6A3C has run.
        if (c.V1 == c.V0)
        {
            c.V0 = 0x800E0000u;
            c.A1 = 0xFFFD0000u;
            // Forms the mask 0xFFFDFFFF, which clears bit 0x20000 of word +20; the other branch
            // sets the same bit.
            c.A1 |= 0xFFFFu;
            c.A0 = a.ReadU32(c.GP + 1136u);
            c.V0 = 0x80100000u;
            c.V1 = a.ReadU32(c.A0 + 20u);
            c.V0 -= 10768u;
            a.WriteU32(c.GP + 1128u, c.V0);
            c.V1 &= c.A1;
            a.WriteU32(c.A0 + 20u, c.V1);
            c.V0 = a.ReadU32(c.S1 + 12u);
            c.V1 = 0x800000u;
            c.V0 &= c.V1;
            if (c.V0 != 0u)
            {
                // The pointer at +1328 is reloaded before each of the three reads, and the triple
                // it names at +36..+44 replaces the base triple at +24..+32.
                c.V1 = a.ReadU32(c.GP + 1384u);
                c.V0 = a.ReadU32(c.V1 + 1328u);
                c.V0 = a.ReadU32(c.V0 + 36u);
                a.WriteU32(c.S0 + 24u, c.V0);
                c.V0 = a.ReadU32(c.V1 + 1328u);
                c.V0 = a.ReadU32(c.V0 + 40u);
                a.WriteU32(c.S0 + 28u, c.V0);
                c.V0 = a.ReadU32(c.V1 + 1328u);
                c.V0 = a.ReadU32(c.V0 + 44u);
                a.WriteU32(c.S0 + 32u, c.V0);
            }
            c.V0 = a.ReadU32(c.S1 + 16u);
            c.V1 = 0x1000000u;
            c.V0 &= c.V1;
            if (c.V0 != 0u)
            {
                c.A1 = a.ReadU32(c.GP + 1136u);
                c.A0 = a.ReadU32(c.A1 + 80u);
                // Raises word +80 by 5 with a ceiling of 450. Signed values below 446 gain 5 (440
                // gives 445, 445 gives 450), and 446 or more, including values already above 450
                // such as 600, become exactly 450.
                c.V0 = ((int)c.A0 < 446) ? 1u : 0u;
                c.V1 = 450u;
                if (c.V0 != 0u)
                {
                    c.V1 = c.A0 + 5u;
                }
                a.WriteU32(c.A1 + 80u, c.V1);
            }
            c.V0 = 0x80100000u;
            c.V0 = a.ReadU32(c.V0 + 6444u);
            c.V1 = 0x2000000u;
            c.V0 &= c.V1;
            if (c.V0 != 0u)
            {
                c.A1 = a.ReadU32(c.GP + 1136u);
                c.A0 = a.ReadU32(c.A1 + 80u);
                // Lowers word +80 by 5 with a floor of 50. Values of 55 or more lose 5 (60 gives
                // 55), and anything below 55, even 10, becomes 50. If both bits are set, the raise
                // is applied before the lower.
                c.V0 = ((int)c.A0 < 55) ? 1u : 0u;
                c.V1 = 50u;
                if (c.V0 == 0u)
                {
                    c.V1 = c.A0 - 5u;
                }
                a.WriteU32(c.A1 + 80u, c.V1);
            }
            c.V0 = 0x80100000u;
            c.V0 = a.ReadU32(c.V0 + 6444u);
            c.V1 = 0x4000000u;
            c.V0 &= c.V1;
            if (c.V0 != 0u)
            {
                // The scale halfword at GP+26 is compared as signed but incremented from its
                // zero-extended copy. Below 3451 it gains 50 (3450 gives 3500); otherwise it is
                // set to 3500.
                c.V0 = (uint)(short)a.ReadU16(c.GP + 26u);
                c.V1 = a.ReadU16(c.GP + 26u);
                c.V0 = ((int)c.V0 < 3451) ? 1u : 0u;
                if (c.V0 != 0u)
                {
                    c.V0 = c.V1 + 50u;
                }
                else
                {
                    c.V0 = 3500u;
                }
                a.WriteU16(c.GP + 26u, (ushort)c.V0);
            }
            c.V0 = 0x80100000u;
            c.V0 = a.ReadU32(c.V0 + 6444u);
            c.V1 = 0x8000000u;
            c.V0 &= c.V1;
            if (c.V0 != 0u)
            {
                c.V0 = (uint)(short)a.ReadU16(c.GP + 26u);
                c.V1 = a.ReadU16(c.GP + 26u);
                // Signed values below 550 jump to 200 instead of losing 50, so 600 gives 550, 550
                // gives 500, and 500 gives 200.
                c.V0 = ((int)c.V0 < 550) ? 1u : 0u;
                if (c.V0 != 0u)
                {
                    c.V0 = 200u;
                }
                else
                {
                    c.V0 = c.V1 - 50u;
                }
                a.WriteU16(c.GP + 26u, (ushort)c.V0);
            }
            // The base triple is copied to +40..+48 unchanged, while +24..+32 receive base minus
            // direction times scale, shifted right by 12.
            c.A1 = a.ReadU32(c.GP + 1136u);
            c.V0 = a.ReadU32(c.S0 + 24u);
            c.A0 = (uint)(short)a.ReadU16(c.GP + 26u);
            a.WriteU32(c.A1 + 40u, c.V0);
            c.V0 = a.ReadU32(c.S0 + 28u);
            a.WriteU32(c.A1 + 44u, c.V0);
            c.V0 = a.ReadU32(c.S0 + 32u);
            a.WriteU32(c.A1 + 48u, c.V0);
            c.V0 = a.ReadU32(c.S0 + 36u);
            {
                // Only the low 32 bits (LO) of the signed product are used, with an arithmetic
                // shift. For example, direction 4096 and scale 3500 give 14336000, which shifts to
                // 3500, so a base of 10000 yields 6500.
                long prod = (long)(int)c.V0 * (long)(int)c.A0;
                c.LO = (uint)prod; c.HI = (uint)(prod >> 32);
            }
            c.V0 = a.ReadU32(c.S0 + 24u);
            c.T0 = c.LO;
            c.V1 = (uint)((int)c.T0 >> 12);
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.A1 + 24u, c.V0);
            c.V0 = a.ReadU32(c.S0 + 40u);
            {
                long prod = (long)(int)c.V0 * (long)(int)c.A0;
                c.LO = (uint)prod; c.HI = (uint)(prod >> 32);
            }
            c.V0 = a.ReadU32(c.S0 + 28u);
            c.T0 = c.LO;
            c.V1 = (uint)((int)c.T0 >> 12);
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.A1 + 28u, c.V0);
            c.V0 = a.ReadU32(c.S0 + 44u);
            {
                long prod = (long)(int)c.V0 * (long)(int)c.A0;
                c.LO = (uint)prod; c.HI = (uint)(prod >> 32);
            }
            c.V0 = a.ReadU32(c.S0 + 32u);
            c.T0 = c.LO;
            c.V1 = (uint)((int)c.T0 >> 12);
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.A1 + 32u, c.V0);
        }
        else
        {
            c.V0 = 0x800E0000u;
            c.A0 = a.ReadU32(c.GP + 1136u);
            c.V0 = c.V0 + 22008u;
            a.WriteU32(c.GP + 1128u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 20u);
            c.V1 = 0x20000u;
            c.V0 |= c.V1;
            a.WriteU32(c.A0 + 20u, c.V0);
            c.RA = 0x8002F6F0u;
            // Runs after bit 0x20000 is set and before the GP+1140 structure is read, so that
            // structure reflects whatever func_8002F220 left there.
            func_8002F220(c, m);
            c.A0 = a.ReadU32(c.GP + 1140u);
            c.V1 = (uint)(short)a.ReadU16(c.GP + 26u);
            // Signed halfwords at +20, +26 and +32 of the GP+1140 structure become the record's
            // direction at +36..+44. That direction is stored unscaled, while its products with
            // the scale feed the base.
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 20u);
            {
                long prod = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)prod; c.HI = (uint)(prod >> 32);
            }
            a.WriteU32(c.S0 + 36u, c.V0);
            c.A3 = c.LO;
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 26u);
            {
                long prod = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)prod; c.HI = (uint)(prod >> 32);
            }
            a.WriteU32(c.S0 + 40u, c.V0);
            c.A1 = c.LO;
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 32u);
            {
                long prod = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)prod; c.HI = (uint)(prod >> 32);
            }
            a.WriteU32(c.S0 + 44u, c.V0);
            // The base is built as the inverse of the other branch, origin word plus (direction
            // times scale) shifted right by 12. Applying the other branch to this base returns the
            // origin.
            c.V0 = a.ReadU32(c.A0 + 36u);
            c.V1 = (uint)((int)c.A3 >> 12);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.S0 + 24u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 40u);
            c.V1 = (uint)((int)c.A1 >> 12);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.S0 + 28u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 44u);
            // LO still holds the third product, because no multiply occurs between that multiply
            // and this read.
            c.A2 = c.LO;
            c.V1 = (uint)((int)c.A2 >> 12);
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU32(c.S0 + 24u);
            a.WriteU32(c.S0 + 32u, c.V0);
            c.V0 = 0x80100000u;
            // Also copies the new base triple to 0x80100000-7672, +4 and +8.
            a.WriteU32(c.V0 - 7672u, c.V1);
            c.V1 = a.ReadU32(c.S0 + 28u);
            c.V0 = c.V0 - 7672u;
            a.WriteU32(c.V0 + 4u, c.V1);
            c.V1 = a.ReadU32(c.S0 + 32u);
            a.WriteU32(c.V0 + 8u, c.V1);
        }
        // Common tail: word +80 is copied to +76, the halfword at +76 goes to GP+24, and the
        // position at +24..+32 is copied to 0x80100000-7656.
        c.V1 = a.ReadU32(c.GP + 1136u);
        c.V0 = a.ReadU32(c.V1 + 80u);
        c.A0 = a.ReadU32(c.V1 + 24u);
        c.A1 = 0x800F0000u;
        a.WriteU32(c.V1 + 76u, c.V0);
        c.A3 = a.ReadU16(c.V1 + 76u);
        c.V0 = 0x80100000u;
        a.WriteU32(c.V0 - 7656u, c.A0);
        c.A0 = a.ReadU32(c.V1 + 28u);
        c.V0 -= 7656u;
        a.WriteU32(c.V0 + 4u, c.A0);
        c.V1 = a.ReadU32(c.V1 + 32u);
        c.A1 += 19824u;
        a.WriteU32(c.V0 + 8u, c.V1);
        c.A0 = a.ReadU32(c.S0 + 72u);
        a.WriteU16(c.GP + 24u, (ushort)c.A3);
        c.A2 = 5u;
        c.RA = 0x8002F7D4u;
        func_800A6A3C(c, m);
        c.A1 = 0x800F0000u;
        c.A1 += 19760u;
        c.A0 = a.ReadU32(c.S0 + 64u);
        c.A2 = 13u;
        c.RA = 0x8002F7E8u;
        func_800A6A3C(c, m);
        c.A1 = 0x800F0000u;
        c.A1 += 19792u;
        c.A0 = a.ReadU32(c.S0 + 68u);
        c.A2 = 3u;
        c.RA = 0x8002F7FCu;
        func_800A6A3C(c, m);
        // Restores the registers saved in the prologue and releases the 32-byte frame.
        c.RA = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP += 32u;
        return;
    }

    /// <summary>
    /// Repeats func_8002F488 from the 3451 clamp to its end, without any prologue. It therefore
    /// needs V0 to hold the result of that compare, V1 the raw scale halfword, and S0 the record,
    /// all set on entry. It also needs a frame already pushed with RA, S1 and S0 at SP+24, +20 and
    /// +16, because it restores them and pops 32 bytes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F600(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        if (c.V0 != 0u)
        {
            c.V0 = c.V1 + 50u;
        }
        else
        {
            c.V0 = 3500u;
        }
        a.WriteU16(c.GP + 26u, (ushort)c.V0);
        c.V0 = 0x80100000u;
        c.V0 = a.ReadU32(c.V0 + 6444u);
        c.V1 = 0x8000000u;
        c.V0 &= c.V1;
        // The same 550 rule applies here: values below 550 become 200, and others lose 50.
        if (c.V0 != 0u)
        {
            c.V0 = (uint)(short)a.ReadU16(c.GP + 26u);
            c.V1 = a.ReadU16(c.GP + 26u);
            c.V0 = ((int)c.V0 < 550) ? 1u : 0u;
            if (c.V0 != 0u)
            {
                c.V0 = 200u;
            }
            else
            {
                c.V0 = c.V1 - 50u;
            }
            a.WriteU16(c.GP + 26u, (ushort)c.V0);
        }
        // Computes base minus scaled direction into +24..+32 exactly as in func_8002F488, then
        // runs the same tail.
        c.A1 = a.ReadU32(c.GP + 1136u);
        c.V0 = a.ReadU32(c.S0 + 24u);
        c.A0 = (uint)(short)a.ReadU16(c.GP + 26u);
        a.WriteU32(c.A1 + 40u, c.V0);
        c.V0 = a.ReadU32(c.S0 + 28u);
        a.WriteU32(c.A1 + 44u, c.V0);
        c.V0 = a.ReadU32(c.S0 + 32u);
        a.WriteU32(c.A1 + 48u, c.V0);
        c.V0 = a.ReadU32(c.S0 + 36u);
        {
            long prod = (long)(int)c.V0 * (long)(int)c.A0;
            c.LO = (uint)prod; c.HI = (uint)(prod >> 32);
        }
        c.V0 = a.ReadU32(c.S0 + 24u);
        c.T0 = c.LO;
        c.V1 = (uint)((int)c.T0 >> 12);
        c.V0 = c.V0 - c.V1;
        a.WriteU32(c.A1 + 24u, c.V0);
        c.V0 = a.ReadU32(c.S0 + 40u);
        {
            long prod = (long)(int)c.V0 * (long)(int)c.A0;
            c.LO = (uint)prod; c.HI = (uint)(prod >> 32);
        }
        c.V0 = a.ReadU32(c.S0 + 28u);
        c.T0 = c.LO;
        c.V1 = (uint)((int)c.T0 >> 12);
        c.V0 = c.V0 - c.V1;
        a.WriteU32(c.A1 + 28u, c.V0);
        c.V0 = a.ReadU32(c.S0 + 44u);
        {
            long prod = (long)(int)c.V0 * (long)(int)c.A0;
            c.LO = (uint)prod; c.HI = (uint)(prod >> 32);
        }
        c.V0 = a.ReadU32(c.S0 + 32u);
        c.T0 = c.LO;
        c.V1 = (uint)((int)c.T0 >> 12);
        c.V0 = c.V0 - c.V1;
        a.WriteU32(c.A1 + 32u, c.V0);
        c.V1 = a.ReadU32(c.GP + 1136u);
        c.V0 = a.ReadU32(c.V1 + 80u);
        c.A0 = a.ReadU32(c.V1 + 24u);
        c.A1 = 0x800F0000u;
        a.WriteU32(c.V1 + 76u, c.V0);
        c.A3 = a.ReadU16(c.V1 + 76u);
        c.V0 = 0x80100000u;
        a.WriteU32(c.V0 - 7656u, c.A0);
        c.A0 = a.ReadU32(c.V1 + 28u);
        c.V0 -= 7656u;
        a.WriteU32(c.V0 + 4u, c.A0);
        c.V1 = a.ReadU32(c.V1 + 32u);
        c.A1 += 19824u;
        a.WriteU32(c.V0 + 8u, c.V1);
        c.A0 = a.ReadU32(c.S0 + 72u);
        a.WriteU16(c.GP + 24u, (ushort)c.A3);
        c.A2 = 5u;
        c.RA = 0x8002F7D4u;
        func_800A6A3C(c, m);
        c.A1 = 0x800F0000u;
        c.A1 += 19760u;
        c.A0 = a.ReadU32(c.S0 + 64u);
        c.A2 = 13u;
        c.RA = 0x8002F7E8u;
        func_800A6A3C(c, m);
        c.A1 = 0x800F0000u;
        c.A1 += 19792u;
        c.A0 = a.ReadU32(c.S0 + 68u);
        c.A2 = 3u;
        c.RA = 0x8002F7FCu;
        func_800A6A3C(c, m);
        c.RA = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP += 32u;
        return;
    }

    /// <summary>
    /// Copies the triple at +36..+44 of the GP+1140 structure into +24..+32 of the GP+1136
    /// structure, with no scaling.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F810(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V1 = a.ReadU32(c.GP + 1140u);
        c.A0 = a.ReadU32(c.GP + 1136u);
        c.V0 = a.ReadU32(c.V1 + 36u);
        a.WriteU32(c.A0 + 24u, c.V0);
        c.V0 = a.ReadU32(c.V1 + 40u);
        a.WriteU32(c.A0 + 28u, c.V0);
        c.V0 = a.ReadU32(c.V1 + 44u);
        a.WriteU32(c.A0 + 32u, c.V0);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F83C(CpuContext c, IMemory m)
    {
        // Returns immediately, with no reads or writes.
        return;
    }

    /// <summary>
    /// Loads fields of the GP+1136 structure from the structure at GP+1604. Each 16-bit source is
    /// sign-extended, so a halfword of 0xFFF6 is stored as the word -10.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F844(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.A0 = a.ReadU32(c.GP + 1604u);
        c.A1 = a.ReadU32(c.GP + 1136u);
        c.V0 = (uint)(short)a.ReadU16(c.A0 + 58u);
        a.WriteU32(c.A1 + 24u, c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.A0 + 62u);
        a.WriteU32(c.A1 + 28u, c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.A0 + 66u);
        a.WriteU32(c.A1 + 32u, c.V0);
        // The same value goes to both +76 and +80, the two words the tails of func_8002F488 keep
        // in step.
        c.V0 = (uint)(short)a.ReadU16(c.A0 + 146u);
        a.WriteU32(c.A1 + 76u, c.V0);
        a.WriteU32(c.A1 + 80u, c.V0);
        c.V0 = 0x80100000u;
        c.V1 = (uint)(short)a.ReadU16(c.A0 + 150u);
        c.V0 -= 4672u;
        // The halfwords at +150 and +154 go to an absolute block at 0x80100000-4672, at +36 and
        // +40.
        a.WriteU16(c.V0 + 36u, (ushort)c.V1);
        c.V1 = (uint)(short)a.ReadU16(c.A0 + 154u);
        a.WriteU16(c.V0 + 40u, (ushort)c.V1);
        c.V0 = (uint)(short)a.ReadU16(c.A0 + 70u);
        a.WriteU16(c.A1 + 212u, (ushort)c.V0);
        c.V0 = a.ReadU32(c.A0 + 32u);
        // Only when bit 512 of source word +32 is set is the triple at +102..+110 written, to the
        // GP+1376 structure's +36..+44 and to +40..+48 here.
        c.V0 &= 512u;
        if (c.V0 != 0u)
        {
            c.V1 = a.ReadU32(c.GP + 1376u);
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 102u);
            a.WriteU32(c.V1 + 36u, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 106u);
            a.WriteU32(c.V1 + 40u, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 110u);
            a.WriteU32(c.V1 + 44u, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 102u);
            a.WriteU32(c.A1 + 40u, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 106u);
            a.WriteU32(c.A1 + 44u, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 110u);
            a.WriteU32(c.A1 + 48u, c.V0);
        }
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F910(CpuContext c, IMemory m)
    {
        // Returns immediately, with no reads or writes.
        return;
    }

    /// <summary>
    /// Scans a table at 0x800F0000+19848 made of 8-byte entries, each a halfword key at +0 and an
    /// item pointer at +4, ending at the first zero key. It stores the first item that matches in
    /// the shared record.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F918(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = a.ReadU32(c.GP + 1156u);
        c.A2 = a.ReadU32(c.V0 + 12u);
        c.V0 = 0x800F0000u;
        // Word 0 is cleared first, so an empty table or a failed search leaves it 0 while word +4
        // keeps its old value.
        a.WriteU32(c.A2, 0u);
        c.V1 = (uint)(short)a.ReadU16(c.V0 + 19848u);
        c.A1 = c.V0 + 19848u;
        if (c.V1 == 0u) return;
        c.V0 = 0x80100000u;
        c.T0 = c.V0 - 4580u;
        c.A3 = a.ReadU32(c.GP + 1136u);
        c.T1 = 1u;
        do
        {
            // Interrupts.Poll is called once for each entry examined.
            Interrupts.Poll(c, m);
            c.V1 = (uint)(short)a.ReadU16(c.A1);
            c.V0 = a.ReadU32(c.T0 + 16u);
            // An entry matches only if its sign-extended key equals the word at 0x80100000-4580+16
            // and its item's first halfword equals word +84 of the GP+1136 structure. A key of
            // 0xFFFF therefore matches only 0xFFFFFFFF. If the key matches but the item does not,
            // the scan moves on.
            if (c.V1 == c.V0)
            {
                c.A0 = a.ReadU32(c.A1 + 4u);
                c.V0 = a.ReadU32(c.A3 + 84u);
                c.V1 = (uint)(short)a.ReadU16(c.A0);
                if (c.V1 == c.V0)
                {
                    a.WriteU32(c.A2, c.A0);
                    c.V0 = (uint)(short)a.ReadU16(c.A0 + 10u);
                    // Word +4 becomes 1 when the item's halfword +10 is zero, and 0 otherwise.
                    if (c.V0 == 0u)
                    {
                        a.WriteU32(c.A2 + 4u, c.T1);
                        return;
                    }
                    a.WriteU32(c.A2 + 4u, 0u);
                    return;
                }
            }
            c.A1 += 8u;
            c.V0 = (uint)(short)a.ReadU16(c.A1);
        } while (c.V0 != 0u);
        return;
    }

    /// <summary>
    /// Applies the item chosen by func_8002F918: when word 0 is nonzero, the item's halfwords
    /// +2..+6 become the position at +24..+32 of the GP+1136 structure.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F9B8(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = a.ReadU32(c.GP + 1156u);
        c.A0 = a.ReadU32(c.V0 + 12u);
        c.V0 = a.ReadU32(c.A0);
        if (c.V0 != 0u)
        {
            c.V1 = a.ReadU32(c.GP + 1136u);
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 2u);
            a.WriteU32(c.V1 + 24u, c.V0);
            c.V0 = a.ReadU32(c.A0);
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 4u);
            a.WriteU32(c.V1 + 28u, c.V0);
            c.V0 = a.ReadU32(c.A0);
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 6u);
            a.WriteU32(c.V1 + 32u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 4u);
            // The triple at +10..+14 is copied only when word +4 is 0, which is the case
            // func_8002F918 sets when the item's halfword +10 is nonzero.
            if (c.V0 == 0u)
            {
                c.V0 = a.ReadU32(c.A0);
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 10u);
                a.WriteU32(c.V1 + 40u, c.V0);
                c.V0 = a.ReadU32(c.A0);
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 12u);
                a.WriteU32(c.V1 + 44u, c.V0);
                c.V0 = a.ReadU32(c.A0);
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 14u);
                a.WriteU32(c.V1 + 48u, c.V0);
            }
            c.V0 = a.ReadU32(c.A0);
            c.V1 = a.ReadU32(c.GP + 1136u);
            // Word +20 of the item, read as a full word, goes to both +76 and +80.
            c.V0 = a.ReadU32(c.V0 + 20u);
            a.WriteU32(c.V1 + 76u, c.V0);
            c.V0 = a.ReadU32(c.A0);
            c.V0 = a.ReadU32(c.V0 + 20u);
            a.WriteU32(c.V1 + 80u, c.V0);
        }
        return;
    }

    /// <summary>
    /// Writes halfwords read from A0 at offsets 0, 4 and 8 into the current item's +2..+6. If A1 is
    /// nonzero, it also writes A1's halfwords into +10..+14, the fields func_8002F9B8 reads. Record
    /// word 0 is used without a check, so it must already hold an item pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002FA8C(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = a.ReadU32(c.GP + 1156u);
        c.A2 = a.ReadU32(c.V0 + 12u);
        c.V0 = a.ReadU16(c.A0);
        c.V1 = a.ReadU32(c.A2);
        a.WriteU16(c.V1 + 2u, (ushort)c.V0);
        c.V1 = a.ReadU32(c.A2);
        c.V0 = a.ReadU16(c.A0 + 4u);
        a.WriteU16(c.V1 + 4u, (ushort)c.V0);
        c.V1 = a.ReadU32(c.A2);
        c.V0 = a.ReadU16(c.A0 + 8u);
        // The +6 store happens in both paths; A1 equal to zero only skips the second triple.
        if (c.A1 == 0u)
        {
            a.WriteU16(c.V1 + 6u, (ushort)c.V0);
            return;
        }
        a.WriteU16(c.V1 + 6u, (ushort)c.V0);
        c.V1 = a.ReadU32(c.A2);
        c.V0 = a.ReadU16(c.A1);
        a.WriteU16(c.V1 + 10u, (ushort)c.V0);
        c.V1 = a.ReadU32(c.A2);
        c.V0 = a.ReadU16(c.A1 + 4u);
        a.WriteU16(c.V1 + 12u, (ushort)c.V0);
        c.V1 = a.ReadU32(c.A2);
        c.V0 = a.ReadU16(c.A1 + 8u);
        a.WriteU16(c.V1 + 14u, (ushort)c.V0);
        return;
    }

    /// <summary>
    /// Initialises the shared record without touching word 0. Words +4 and +8 and halfword +22 are
    /// cleared, and halfword +16 is set to 300.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002FB00(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.A1 = a.ReadU32(c.GP + 1156u);
        c.V0 = a.ReadU32(c.GP + 1376u);
        c.V1 = a.ReadU32(c.A1 + 12u);
        a.WriteU32(c.V1 + 4u, 0u);
        a.WriteU32(c.V1 + 8u, 0u);
        c.V0 = a.ReadU32(c.V0 + 128u);
        // Word +12 receives the sign-extended halfword +66 of the structure whose pointer is word
        // +128 of the GP+1376 structure.
        c.A0 = (uint)(short)a.ReadU16(c.V0 + 66u);
        c.V0 = 300u;
        a.WriteU16(c.V1 + 16u, (ushort)c.V0);
        a.WriteU32(c.V1 + 12u, c.A0);
        c.V0 = a.ReadU32(c.A1 + 4u);
        c.A0 = a.ReadU32(c.GP + 1136u);
        // Halfword +18 receives halfword +16 of the structure pointed to by word +4 of the GP+1156
        // structure, and words +28..+36 receive the current position at +24..+32 of the GP+1136
        // structure.
        c.V0 = (ushort)a.ReadU16(c.V0 + 16u);
        a.WriteU16(c.V1 + 22u, (ushort)0u);
        a.WriteU16(c.V1 + 18u, (ushort)c.V0);
        c.V0 = a.ReadU32(c.A0 + 24u);
        a.WriteU32(c.V1 + 28u, c.V0);
        c.V0 = a.ReadU32(c.A0 + 28u);
        a.WriteU32(c.V1 + 32u, c.V0);
        c.V0 = a.ReadU32(c.A0 + 32u);
        a.WriteU32(c.V1 + 36u, c.V0);
        return;
    }
}
