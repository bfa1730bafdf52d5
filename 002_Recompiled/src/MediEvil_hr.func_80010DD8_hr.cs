/*
 * Advances the state block pointed to by S3 by one step per call. The block holds several timers
 * and latches: one-shot flags at +0x1C and +0x20, a countdown at +0 that reloads to 60 and toggles
 * +2, and a countdown at +0xA that stops at 0. A global halfword trigger can fire func_80064148
 * once. The state word at +0x30 goes from 0 to 1 when a global trigger byte equals 1. It then runs
 * a 61-call sequence in which each call passes two stack-built records to func_80029338, and
 * finally settles at 2.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_hr
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010DD8_hr(CpuContext c, IMemory m)
    {
        // This entry reserves no frame, yet the end restores RA and S0–S5 from SP+0x50..0x68 and
        // pops 0x70 bytes. The caller path must therefore already have lowered SP by 0x70 and
        // saved those registers there. V0 must hold a pointer on entry, and S3 must hold the state
        // block.
        var ps = (PSMemory)m;
        c.V0 = ps.ReadU32(c.V0 + 0x530);
        c.V0 = ps.ReadU32(c.V0 + 0x2C);
        // The compare is signed. The latch below can run only when the word at +0x2C of the object
        // reached through V0+0x530 is at least 0x1FE4.
        c.V0 = (uint)(((int)c.V0 < 0x1FE4) ? 1 : 0);
        if (c.V0 == 0)
        {
            // Word S3+0x1C is a one-shot latch. Once it is set to 1, every later call skips both
            // the func_80064148 call and the bit clear below.
            c.V0 = ps.ReadU32(c.S3 + 0x1C);
            c.A0 = 0x80020000;
            if (c.V0 == 0)
            {
                c.A0 -= 0x67F8;
                c.A1 = 0;
                c.RA = 0x80010E10;
                MediEvil_game.func_80064148(c, m);
                c.V0 = 1;
                c.V1 = 0x80020000;
                c.V1 -= 0x7710;
                ps.WriteU32(c.S3 + 0x1C, c.V0);
                c.V0 = ps.ReadU8(c.V1 + 0xB);
                // Clears only bit 0x10 of the byte at 0x800188FB (0x80020000 - 0x7710 + 0xB) and
                // leaves its other bits intact.
                c.V0 &= 0xEF;
                ps.WriteU8(c.V1 + 0xB, (byte)c.V0);
            }
        }
        // S3+0x20 is set only when func_80049B64(0x155, 1) returns non-zero. A zero result leaves
        // the flag clear, so the call is repeated on the next pass.
        c.V0 = ps.ReadU32(c.S3 + 0x20);
        c.A0 = 0x155;
        if (c.V0 == 0)
        {
            c.A1 = 1;
            c.RA = 0x80010E48;
            MediEvil_game.func_80049B64(c, m);
            c.A0 = c.V0;
            c.V0 = 1;
            if (c.A0 != 0)
            {
                ps.WriteU32(c.S3 + 0x20, c.V0);
                c.V0 = ps.ReadU32(c.A0 + 0x4C);
                c.V1 = ps.ReadU32(c.A0 + 0x50);
                // Sets bit 0x40 at +0x4C and bit 0x1000 at +0x50 of the returned object by
                // read-modify-write, keeping the other flags.
                c.V0 |= 0x40;
                c.V1 |= 0x1000;
                ps.WriteU32(c.A0 + 0x4C, c.V0);
                ps.WriteU32(c.A0 + 0x50, c.V1);
            }
        }
        c.V0 = ps.ReadU16(c.S3);
        c.V0 -= 1;
        ps.WriteU16(c.S3, (ushort)c.V0);
        // Shifting the decremented halfword into the top 16 bits lets the signed test treat it as
        // a short, so only the wrap from 0 to 0xFFFF counts as negative. The counter then reloads
        // to 60 and bit 0 of the halfword at S3+2 flips. A counter started at 60 therefore toggles
        // that bit once every 61 calls.
        c.V0 <<= 16;
        c.V1 = 0x3C;
        if ((int)c.V0 < 0)
        {
            c.V0 = ps.ReadU16(c.S3 + 0x2);
            ps.WriteU16(c.S3, (ushort)c.V1);
            c.V0 ^= 1;
            ps.WriteU16(c.S3 + 0x2, (ushort)c.V0);
        }
        // Halfword S3+0xA counts down only while it is positive as a signed short. At 0 or below,
        // the decremented value is computed but not stored, so the counter rests at 0 and a
        // negative value stays as it is.
        c.V0 = (uint)((short)ps.ReadU16(c.S3 + 0xA));
        c.V1 = ps.ReadU16(c.S3 + 0xA);
        if ((int)c.V0 > 0)
        {
            c.V0 = c.V1 - 1;
            ps.WriteU16(c.S3 + 0xA, (ushort)c.V0);
        }
        else
        {
            c.V0 = c.V1 - 1;
        }
        c.A0 = 0x800F0000;
        // The global halfword at 0x800EDBFC acts as a trigger. When it equals 36 (0x24), it is
        // reset to -1 (0xFFFF) and func_80064148 runs once with 0x80019DF4. Any other value is
        // left alone.
        c.V1 = (uint)((short)ps.ReadU16(c.A0 - 0x2404));
        c.V0 = 0x24;
        if (c.V1 != c.V0)
        {
            c.V0 = uint.MaxValue;
        }
        else
        {
            c.V0 = uint.MaxValue;
            ps.WriteU16(c.A0 - 0x2404, (ushort)c.V0);
            c.A0 = 0x80020000;
            c.A0 -= 0x620C;
            c.A1 = 0;
            c.RA = 0x80010ED8;
            MediEvil_game.func_80064148(c, m);
        }
        // S3+0x30 holds a state: 0 waits for a trigger byte, 1 runs the timed sequence below, and
        // any other value does nothing here. V1 = 1 serves both for this compare and for the
        // trigger test in state 0.
        c.V0 = ps.ReadU32(c.S3 + 0x30);
        c.V1 = 1;
        c.S0 = 0x800F0000;
        if (c.V0 == c.V1)
        {
            // func_80047F60 here and func_80047F98 after the loop bracket all the state-1 work on
            // the object found at +0x530 of the pointer stored at 0x800EDB3C.
            c.V0 = ps.ReadU32(c.S0 - 0x24C4);
            c.A0 = ps.ReadU32(c.V0 + 0x530);
            c.RA = 0x80010F48;
            MediEvil_game.func_80047F60(c, m);
            c.A3 = ps.ReadU32(c.S3 + 0x34);
            c.V0 = 0x3C;
            c.A0 = 0;
            // S3+0x34 counts calls in state 1, starting from the 0 stored on entry. The first 60
            // calls take the else branch, and the 61st call, seeing 60, finishes the sequence.
            if (c.A3 == c.V0)
            {
                c.A0 = 0xFFFFEF31;
                c.A1 = 0xFFFFE532;
                c.A2 = 0xFFFFEA88;
                c.A3 = 1;
                c.RA = 0x80010F6C;
                MediEvil_game.func_800485EC(c, m);
                c.A1 = ps.ReadU32(c.S0 - 0x24C4);
                c.A0 = ps.ReadU32(c.A1 + 0x530);
                // Mask 0xF7FFFF3F clears bits 0x08000000 and 0xC0 at +0x50, the same bits state 0
                // sets when it enters state 1. Mask 0xFFDFFFFF then clears bit 0x00200000 at
                // +0x54.
                c.V1 = 0xF7FF0000;
                c.V0 = ps.ReadU32(c.A0 + 0x50);
                c.V1 |= 0xFF3F;
                c.V0 &= c.V1;
                ps.WriteU32(c.A0 + 0x50, c.V0);
                c.A0 = ps.ReadU32(c.A1 + 0x530);
                c.V1 = 0xFFDF0000;
                c.V0 = ps.ReadU32(c.A0 + 0x54);
                c.V1 |= 0xFFFF;
                c.V0 &= c.V1;
                ps.WriteU32(c.A0 + 0x54, c.V0);
                c.V0 = 0x2;
                ps.WriteU32(c.S3 + 0x30, c.V0);
            }
            else
            {
                // A0 is still 0 from before the branch, so func_8005AF44 receives (0, -1280, 60).
                // Its result, shifted right 16 as a signed value, is added to the word at +0x28 of
                // the object reached via 0x1F8000A4. func_800485EC then gets the words at +0x24,
                // +0x28 and +0x2C.
                c.A1 = 0xFFFFFB00;
                c.A2 = 0x3C;
                c.V0 = c.A3 + 1;
                ps.WriteU32(c.S3 + 0x34, c.V0);
                c.RA = 0x80010FC4;
                MediEvil_game.func_8005AF44(c, m);
                c.V1 = 0x1F800000;
                c.A3 = 1;
                c.V1 = ps.ReadU32(c.V1 + 0xA4);
                c.V0 = (uint)((int)c.V0 >> 16);
                c.A0 = ps.ReadU32(c.V1 + 0x24);
                c.A1 = ps.ReadU32(c.V1 + 0x28);
                c.A2 = ps.ReadU32(c.V1 + 0x2C);
                c.A1 += c.V0;
                c.RA = 0x80010FE8;
                MediEvil_game.func_800485EC(c, m);
            }
            c.S0 = 0;
            c.S1 = 0x1F800000;
            // Runs exactly twice, with S0 = 0 and 1 compared as a sign-extended short. Each pass
            // builds a record on the stack from six func_800A43B8 results and passes it to
            // func_80029338.
            do
            {
                Interrupts.Poll(c, m);
                c.RA = 0x80010FF8;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = ps.ReadU32(c.S1 + 0xA4);
                // Keeping 6 bits and subtracting 0x1F gives an offset from -31 to +32 for each of
                // the three words. For example, 0x25 gives +6.
                c.V0 &= 0x3F;
                c.V1 = ps.ReadU32(c.V1 + 0x24);
                c.V0 -= 0x1F;
                c.V1 += c.V0;
                ps.WriteU32(c.SP + 0x28, c.V1);
                c.RA = 0x80011014;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = ps.ReadU32(c.S1 + 0xA4);
                c.V0 &= 0x3F;
                c.V1 = ps.ReadU32(c.V1 + 0x28);
                c.V0 -= 0x1F;
                c.V1 += c.V0;
                ps.WriteU32(c.SP + 0x2C, c.V1);
                c.RA = 0x80011030;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = ps.ReadU32(c.S1 + 0xA4);
                c.V0 &= 0x3F;
                c.V1 = ps.ReadU32(c.V1 + 0x2C);
                c.V0 -= 0x1F;
                ps.WriteU32(c.SP + 0x40, 0);
                c.V1 += c.V0;
                ps.WriteU32(c.SP + 0x30, c.V1);
                c.RA = 0x80011050;
                MediEvil_game.func_800A43B8(c, m);
                // (r & 7) + 5 gives 5..12, placed in the upper halfword of SP+0x44, so the word
                // ranges from 0x00050000 to 0x000C0000.
                c.V0 &= 0x7;
                c.V0 += 0x5;
                c.V0 <<= 16;
                ps.WriteU32(c.SP + 0x44, c.V0);
                ps.WriteU32(c.SP + 0x48, 0);
                c.RA = 0x80011068;
                MediEvil_game.func_800A43B8(c, m);
                // Bytes SP+0x38 and SP+0x39 each get 0x40 + (r & 0x3F), a value from 64 to 127.
                // SP+0x3A is fixed at 10.
                c.V0 &= 0x3F;
                c.V0 += 0x40;
                ps.WriteU8(c.SP + 0x38, (byte)c.V0);
                c.RA = 0x80011078;
                MediEvil_game.func_800A43B8(c, m);
                c.A0 = c.SP + 0x28;
                c.A1 = c.SP + 0x40;
                c.A2 = c.SP + 0x38;
                c.A3 = 1;
                c.V0 &= 0x3F;
                c.V0 += 0x40;
                ps.WriteU8(c.SP + 0x39, (byte)c.V0);
                c.V0 = 0xA;
                ps.WriteU8(c.SP + 0x3A, (byte)c.V0);
                c.RA = 0x800110A0;
                MediEvil_game.func_80029338(c, m);
                c.V0 = c.S0 + 1;
                c.S0 = c.V0;
                c.V0 <<= 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = (uint)(((int)c.V0 < 2) ? 1 : 0);
            } while (c.V0 != 0);
            c.RA = 0x800110C4;
            MediEvil_game.func_80047F98(c, m);
        }
        else if (c.V0 != 0)
        {
            c.V0 = 0x800F0000;
        }
        else
        {
            c.V0 = 0x800F0000;
            c.A2 = c.V0 - 0x16D4;
            c.A1 = ps.ReadU8(c.A2 + 0x1D);
            // In state 0, only a trigger byte equal to 1 at 0x800EE949 (0x800EE92C + 0x1D) starts
            // state 1. That path sets bits 0x080000C0 at +0x50 of the shared object and clears the
            // byte so it fires once. It also stores 1 as the new state and zeroes the S3+0x34
            // counter.
            if (c.A1 == c.V1)
            {
                c.V0 = ps.ReadU32(c.V0 - 0x24C4);
                c.A0 = ps.ReadU32(c.V0 + 0x530);
                c.V1 = 0x8000000;
                c.V0 = ps.ReadU32(c.A0 + 0x50);
                c.V1 |= 0xC0;
                c.V0 |= c.V1;
                ps.WriteU32(c.A0 + 0x50, c.V0);
                ps.WriteU8(c.A2 + 0x1D, (byte)0);
                ps.WriteU32(c.S3 + 0x30, c.A1);
                ps.WriteU32(c.S3 + 0x34, 0);
            }
        }
        c.RA = ps.ReadU32(c.SP + 0x68);
        c.S5 = ps.ReadU32(c.SP + 0x64);
        c.S4 = ps.ReadU32(c.SP + 0x60);
        c.S3 = ps.ReadU32(c.SP + 0x5C);
        c.S2 = ps.ReadU32(c.SP + 0x58);
        c.S1 = ps.ReadU32(c.SP + 0x54);
        c.S0 = ps.ReadU32(c.SP + 0x50);
        c.SP += 0x70;
    }
}
