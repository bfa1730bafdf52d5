/*
 * Runs a small state machine over a record whose address is kept at 0x800F0000 − 5768. The machine
 * walks a table of 20-byte entries at 0x80010000 + 27168, and the current entry's address lives at
 * 0x80020000 − 27440. Entry words +8, +12 and +16 hold routine addresses, which run through the
 * dispatcher when they are non-zero. func_800110DC resets the record and selects entry 0, and
 * func_80010FC4 steps to the next entry. The record's byte +5 gates stepping between
 * func_80011074_ag, func_80011260_ag and func_80010FC4. func_80010D5C separately accumulates two
 * call results into a block at S1, counts to 7, and may emit two items around the three words at
 * S2+36. Arguments and results pass through the context's register fields and the emulated stack
 * at SP.
 */
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_ag
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010D5C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
        // This is the first of two func_8005AF44 calls, each passed A2 = 7 and A3 = the counter
        // word at S1+748. This call's V0 result is added into the word at S1+756 below.
        c.A0 = /* LUI */ (0x0000U << 16);
        c.A1 = (0U + (384));
        c.A3 = (uint)mem.ReadU32(c.S1 + 748);
        c.A2 = (0U + (7));
        c.RA = 0x80010D70;
        MediEvil_game.func_8005AF44(c, m);
        // The second call keeps the same A2 and counter but uses A0 = 3 and A1 = 162. Its V0
        // result is added into the word at S1+760.
        c.A0 = (0U + (3));
        c.A1 = (0U + (162));
        c.A2 = (0U + (7));
        c.V1 = (uint)mem.ReadU32(c.S1 + 756);
        c.A3 = (uint)mem.ReadU32(c.S1 + 748);
        // V0 here is still the first call's result, because the second call runs only after the
        // store at 756.
        c.V1 = c.V1 + c.V0;
        mem.WriteU32(c.S1 + 756, (uint)(c.V1));
        c.RA = 0x80010D90;
        MediEvil_game.func_8005AF44(c, m);
        c.V1 = (uint)mem.ReadU32(c.S1 + 760);
        c.A0 = (uint)mem.ReadU32(c.S1 + 748);
        c.V1 = c.V1 + c.V0;
        // The counter at 748 is incremented and stored before the range test, and the test is a
        // signed compare.
        c.A0 = c.A0 + 1;
        mem.WriteU32(c.S1 + 748, (uint)(c.A0));
        c.A0 = (((int)c.A0 < 7) ? 1U : 0U);
        // Both branches store the sum at 760. Only when the counter reaches 7 does the else branch
        // also set word 752 to 5, zero the counter and clear flag bits. Example: a counter of 6
        // becomes 7, 7 < 7 is false, so the reset runs.
        if (c.A0 != 0)
        {
            mem.WriteU32(c.S1 + 760, (uint)(c.V1));
        }
        else
        {
            mem.WriteU32(c.S1 + 760, (uint)(c.V1));
            // The masks 0xF7FFFFFF and 0xFFFFFF3F together clear bit 27 and bits 6–7 of the word
            // at S2+80.
            c.V1 = /* LUI */ (0xf7ffU << 16);
            c.V0 = (0U + (5));
            mem.WriteU32(c.S1 + 752, (uint)(c.V0));
            mem.WriteU32(c.S1 + 748, (uint)(0U));
            c.V0 = (uint)mem.ReadU32(c.S2 + 80);
            c.V1 = c.V1 | (0xffffU);
            c.V0 = c.V0 & c.V1;
            c.V1 = 0xffffff3f; // 4294967103
            c.V0 = c.V0 & c.V1;
            mem.WriteU32(c.S2 + 80, (uint)(c.V0));
            c.V0 = (uint)mem.ReadU32(c.S2 + 84);
            // Clears bit 3 of the word at S2+84.
            c.V1 = 0xfffffff7; // 4294967287
            c.V0 = c.V0 & c.V1;
            mem.WriteU32(c.S2 + 84, (uint)(c.V0));
        }
        c.A0 = (uint)(c.S2);
        c.RA = 0x80010DF0;
        MediEvil_game.func_80047F60(c, m);
        // A0 is the word at S2+36. A1 and A2 are the sign-extended halfwords two bytes into the
        // words at 756 and 760, so the call sees the sums just updated.
        c.A0 = (uint)mem.ReadU32(c.S2 + 36);
        c.A1 = (uint)(short)mem.ReadU16(c.S1 + 758);
        c.A2 = (uint)(short)mem.ReadU16(c.S1 + 762);
        c.A3 = (0U + (1));
        c.RA = 0x80010E08;
        MediEvil_game.func_800485EC(c, m);
        c.RA = 0x80010E10;
        MediEvil_game.func_80047F98(c, m);
        // Word 752 decides whether items are emitted. Only the unsigned values 2 and 3 reach the
        // loop, while 0, 1 and anything from 4 up fall through. After the reset above has stored
        // 5, nothing is emitted.
        c.V1 = (uint)mem.ReadU32(c.S1 + 752);
        c.V0 = ((c.V1 < 4U) ? 1U : 0U);
        if (c.V0 == 0)
        {
            c.V0 = ((c.V1 < 2U) ? 1U : 0U);
        }
        else
        {
            c.V0 = ((c.V1 < 2U) ? 1U : 0U);
            if (c.V0 != 0)
            {
                c.S0 = (0U + (0));
            }
            else
            {
                c.S0 = (0U + (0));
                do
                {
                    // The body runs exactly twice, with S0 counting 0 and then 1.
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.RA = 0x80010E58;
                    // Each of the six func_800A43B8 calls supplies a fresh V0. Masking with 0x3F
                    // and subtracting 31 gives an offset in −31..32, which is added to the words
                    // at S2+36, +40 and +44 to form SP+16..24. Example: V0 = 0x45 masks to 5,
                    // which gives −26.
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & (0x3f);
                    c.V1 = (uint)mem.ReadU32(c.S2 + 36);
                    c.V0 = c.V0 - 31;
                    c.V1 = c.V1 + c.V0;
                    mem.WriteU32(c.SP + 16, (uint)(c.V1));
                    c.RA = 0x80010E70;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & (0x3f);
                    c.V1 = (uint)mem.ReadU32(c.S2 + 40);
                    c.V0 = c.V0 - 31;
                    c.V1 = c.V1 + c.V0;
                    mem.WriteU32(c.SP + 20, (uint)(c.V1));
                    c.RA = 0x80010E88;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & (0x3f);
                    c.V1 = (uint)mem.ReadU32(c.S2 + 44);
                    c.V0 = c.V0 - 31;
                    mem.WriteU32(c.SP + 32, (uint)(0U));
                    c.V1 = c.V1 + c.V0;
                    mem.WriteU32(c.SP + 24, (uint)(c.V1));
                    c.RA = 0x80010EA4;
                    // Takes the low 3 bits, adds 5 and shifts left 16, giving 5..12 in the upper
                    // half. Example: V0 & 7 = 3 gives 0x00080000. With the zeros at SP+32 and
                    // SP+40 this fills the three words at SP+32..40.
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & (0x7);
                    c.V0 = c.V0 + 5;
                    c.V0 = c.V0 << 16;
                    mem.WriteU32(c.SP + 36, (uint)(c.V0));
                    mem.WriteU32(c.SP + 40, (uint)(0U));
                    c.RA = 0x80010EBC;
                    MediEvil_game.func_800A43B8(c, m);
                    // The bytes at SP+48 and SP+49 each take a value in 64..127, and SP+50 is
                    // fixed at 10.
                    c.V0 = c.V0 & (0x3f);
                    c.V0 = c.V0 + 64;
                    mem.WriteU8(c.SP + 48, (byte)(c.V0));
                    c.RA = 0x80010ECC;
                    MediEvil_game.func_800A43B8(c, m);
                    c.A0 = (uint)(c.SP + 16);
                    c.A1 = (uint)(c.SP + 32);
                    c.A2 = (uint)(c.SP + 48);
                    c.A3 = (0U + (1));
                    c.V0 = c.V0 & (0x3f);
                    c.V0 = c.V0 + 64;
                    mem.WriteU8(c.SP + 49, (byte)(c.V0));
                    c.V0 = (0U + (10));
                    mem.WriteU8(c.SP + 50, (byte)(c.V0));
                    c.RA = 0x80010EF4;
                    // func_80029338 receives pointers to the three stack blocks at SP+16, SP+32
                    // and SP+48, with A3 = 1.
                    MediEvil_game.func_80029338(c, m);
                    // S0 is incremented and then tested as a signed 16-bit value, so the loop ends
                    // once it reaches 2.
                    c.V0 = c.S0 + 1;
                    c.S0 = (uint)(c.V0);
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = (((int)c.V0 < 2) ? 1U : 0U);
                } while (c.V0 != 0);
            }
        }
        // Reloads RA and S0–S6 from SP+56..84 and releases 88 bytes without pushing any itself. SP
        // must therefore already point at a frame with that layout on entry.
        c.RA = mem.ReadU32(c.SP + 84);
        c.S6 = mem.ReadU32(c.SP + 80);
        c.S5 = mem.ReadU32(c.SP + 76);
        c.S4 = mem.ReadU32(c.SP + 72);
        c.S3 = mem.ReadU32(c.SP + 68);
        c.S2 = mem.ReadU32(c.SP + 64);
        c.S1 = mem.ReadU32(c.SP + 60);
        c.S0 = mem.ReadU32(c.SP + 56);
        c.SP = c.SP + 88;
        return;
    }

    /// <summary>
    /// Runs the same steps as func_80010D5C from the bit-3 clear of S2+84 onward. It skips the two
    /// calls, the counter, the accumulation and the reset, so it needs S1, S2 and the 88-byte frame
    /// at SP prepared the same way.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010DD8_ag(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.V0 = (uint)mem.ReadU32(c.S2 + 84);
        c.V1 = 0xfffffff7; // 4294967287
        c.V0 = c.V0 & c.V1;
        mem.WriteU32(c.S2 + 84, (uint)(c.V0));
        c.A0 = (uint)(c.S2);
        c.RA = 0x80010DF0;
        MediEvil_game.func_80047F60(c, m);
        c.A0 = (uint)mem.ReadU32(c.S2 + 36);
        c.A1 = (uint)(short)mem.ReadU16(c.S1 + 758);
        c.A2 = (uint)(short)mem.ReadU16(c.S1 + 762);
        c.A3 = (0U + (1));
        c.RA = 0x80010E08;
        MediEvil_game.func_800485EC(c, m);
        c.RA = 0x80010E10;
        MediEvil_game.func_80047F98(c, m);
        // The same rule applies here: two items are emitted only when the word at S1+752 is 2 or
        // 3.
        c.V1 = (uint)mem.ReadU32(c.S1 + 752);
        c.V0 = ((c.V1 < 4U) ? 1U : 0U);
        if (c.V0 == 0)
        {
            c.V0 = ((c.V1 < 2U) ? 1U : 0U);
        }
        else
        {
            c.V0 = ((c.V1 < 2U) ? 1U : 0U);
            if (c.V0 != 0)
            {
                c.S0 = (0U + (0));
            }
            else
            {
                c.S0 = (0U + (0));
                do
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.RA = 0x80010E58;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & (0x3f);
                    c.V1 = (uint)mem.ReadU32(c.S2 + 36);
                    c.V0 = c.V0 - 31;
                    c.V1 = c.V1 + c.V0;
                    mem.WriteU32(c.SP + 16, (uint)(c.V1));
                    c.RA = 0x80010E70;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & (0x3f);
                    c.V1 = (uint)mem.ReadU32(c.S2 + 40);
                    c.V0 = c.V0 - 31;
                    c.V1 = c.V1 + c.V0;
                    mem.WriteU32(c.SP + 20, (uint)(c.V1));
                    c.RA = 0x80010E88;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & (0x3f);
                    c.V1 = (uint)mem.ReadU32(c.S2 + 44);
                    c.V0 = c.V0 - 31;
                    mem.WriteU32(c.SP + 32, (uint)(0U));
                    c.V1 = c.V1 + c.V0;
                    mem.WriteU32(c.SP + 24, (uint)(c.V1));
                    c.RA = 0x80010EA4;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & (0x7);
                    c.V0 = c.V0 + 5;
                    c.V0 = c.V0 << 16;
                    mem.WriteU32(c.SP + 36, (uint)(c.V0));
                    mem.WriteU32(c.SP + 40, (uint)(0U));
                    c.RA = 0x80010EBC;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & (0x3f);
                    c.V0 = c.V0 + 64;
                    mem.WriteU8(c.SP + 48, (byte)(c.V0));
                    c.RA = 0x80010ECC;
                    MediEvil_game.func_800A43B8(c, m);
                    c.A0 = (uint)(c.SP + 16);
                    c.A1 = (uint)(c.SP + 32);
                    c.A2 = (uint)(c.SP + 48);
                    c.A3 = (0U + (1));
                    c.V0 = c.V0 & (0x3f);
                    c.V0 = c.V0 + 64;
                    mem.WriteU8(c.SP + 49, (byte)(c.V0));
                    c.V0 = (0U + (10));
                    mem.WriteU8(c.SP + 50, (byte)(c.V0));
                    c.RA = 0x80010EF4;
                    MediEvil_game.func_80029338(c, m);
                    c.V0 = c.S0 + 1;
                    c.S0 = (uint)(c.V0);
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = (((int)c.V0 < 2) ? 1U : 0U);
                } while (c.V0 != 0);
            }
        }
        // Pops the 88-byte frame exactly as the epilogue of func_80010D5C does.
        c.RA = mem.ReadU32(c.SP + 84);
        c.S6 = mem.ReadU32(c.SP + 80);
        c.S5 = mem.ReadU32(c.SP + 76);
        c.S4 = mem.ReadU32(c.SP + 72);
        c.S3 = mem.ReadU32(c.SP + 68);
        c.S2 = mem.ReadU32(c.SP + 64);
        c.S1 = mem.ReadU32(c.SP + 60);
        c.S0 = mem.ReadU32(c.SP + 56);
        c.SP = c.SP + 88;
        return;
    }

    /// <summary>
    /// Pushes a 24-byte frame and sets the byte at 0x800F0000 − 5826 to 1. Only after that store
    /// does it call func_8004E730, with A0 = 0xB568, A1 = 0xC000 and A2 = 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010F38(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.SP = c.SP - 24;
        c.V1 = 0x800f0000; // 2148466688
        c.V0 = (0U + (1));
        c.A0 = 0x0000b568; // 46440
        c.A1 = 0x0000c000; // 49152
        c.A2 = (0U + (0));
        mem.WriteU32(c.SP + 16, (uint)(c.RA));
        mem.WriteU8(c.V1 - 5826, (byte)(c.V0));
        c.RA = 0x80010F5C;
        MediEvil_game.func_8004E730(c, m);
        c.RA = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010F6C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.V0 = 0x800f0000; // 2148466688
        // Loads the shared record pointer, the same word the other methods read at this address.
        c.V1 = (uint)mem.ReadU32(c.V0 - 5768);
        c.SP = c.SP - 24;
        mem.WriteU32(c.SP + 16, (uint)c.RA);
        c.V0 = (uint)((int)(sbyte)(byte)mem.ReadU8(c.V1 + 5));
        // Acts only when the record's signed byte +5 is 0 and its halfword +12 equals 15. In every
        // other case it just unwinds the frame.
        if (c.V0 != 0)
        {
            c.V0 = (0U + (15));
        }
        else
        {
            c.V0 = (0U + (15));
            c.V1 = (uint)(ushort)mem.ReadU16(c.V1 + 12);
            if (c.V1 != c.V0)
            {
                c.A0 = 0x0000b650; // 46672
            }
            else
            {
                c.A0 = 0x0000b650; // 46672
                c.A1 = (0U + (1));
                c.A2 = (0U + (0));
                c.A3 = (uint)(c.A1);
                c.RA = 0x80010FAC;
                // func_8003BDC8 gets A0 = 0xB650, A1 = 1, A2 = 0 and A3 = 1.
                MediEvil_game.func_8003BDC8(c, m);
                c.RA = 0x80010FB4;
                // Control then passes through the dispatcher to address 0x80011074, with RA set to
                // resume here.
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80011074);
            }
        }
        c.RA = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010FC4(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.SP = c.SP - 32;
        c.V0 = 0x800f0000; // 2148466688
        mem.WriteU32(c.SP + 16, (uint)(c.S0));
        c.S0 = (uint)mem.ReadU32(c.V0 - 5768);
        mem.WriteU32(c.SP + 24, (uint)c.RA);
        mem.WriteU32(c.SP + 20, (uint)(c.S1));
        // Byte +4 is the signed index of the current table entry. The step happens only while the
        // index is below 5, so it rises to at most 5.
        c.V0 = (uint)((int)(sbyte)(byte)mem.ReadU8(c.S0 + 4));
        c.V0 = (((int)c.V0 < 5) ? 1U : 0U);
        if (c.V0 == 0)
        {
            c.S1 = 0x80020000; // 2147614720
        }
        else
        {
            c.S1 = 0x80020000; // 2147614720
            // Word +16 of the current entry, when non-zero, is a routine that is dispatched before
            // the index moves on.
            c.V0 = (uint)mem.ReadU32(c.S1 - 27440);
            c.V0 = (uint)mem.ReadU32(c.V0 + 16);
            if (c.V0 != 0)
            {
                c.RA = 0x80011010;
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, (uint)c.V0);
            }
            // The increment is done on the raw byte, and the result is sign-extended from 8 bits
            // for the address arithmetic.
            c.V0 = (uint)mem.ReadU8(c.S0 + 4);
            c.V0 = c.V0 + 1;
            mem.WriteU8(c.S0 + 4, (byte)(c.V0));
            c.V0 = c.V0 << 24;
            c.V0 = (uint)((int)c.V0 >> 24);
            // The entry address is 0x80010000 + 27168 + index × 20, computed as ((i << 2) + i) <<
            // 2. Example: index 3 gives base + 60.
            c.V1 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 2;
            c.V0 = 0x80010000; // 2147549184
            c.V0 = c.V0 + 27168;
            c.V1 = c.V1 + c.V0;
            c.V0 = (uint)mem.ReadU32(c.V1 + 8);
            // The new entry is made current before its +8 routine is dispatched, so that routine
            // already sees the new pointer.
            if (c.V0 == 0)
            {
                mem.WriteU32(c.S1 - 27440, (uint)(c.V1));
            }
            else
            {
                mem.WriteU32(c.S1 - 27440, (uint)(c.V1));
                c.RA = 0x80011058;
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, (uint)c.V0);
            }
            // Clears bytes +5 and +6 after the step. func_80011260_ag steps only while byte +5 is
            // 1, so clearing it stops repeated steps.
            mem.WriteU8(c.S0 + 5, (byte)(0U));
            mem.WriteU8(c.S0 + 6, (byte)(0U));
        }
        c.RA = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011074_ag(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.V0 = 0x800f0000; // 2148466688
        c.V1 = (uint)mem.ReadU32(c.V0 - 5768);
        c.SP = c.SP - 24;
        mem.WriteU32(c.SP + 16, (uint)c.RA);
        // Acts only while byte +5 is 0, and sets it to 1 immediately. Repeated calls then do
        // nothing until func_80010FC4 clears it again.
        c.V0 = (uint)((int)(sbyte)(byte)mem.ReadU8(c.V1 + 5));
        if (c.V0 != 0)
        {
            c.A0 = (0U + (88));
        }
        else
        {
            c.A0 = (0U + (88));
            c.A1 = (0U + (1));
            c.V0 = (uint)(c.A1);
            mem.WriteU8(c.V1 + 5, (byte)(c.V0));
            c.RA = 0x800110A4;
            // func_80048548 is called with A0 = 88 and A1 = 1.
            MediEvil_game.func_80048548(c, m);
            c.V0 = 0x80020000; // 2147614720
            c.V0 = (uint)mem.ReadU32(c.V0 - 27440);
            // If word +4 of the current entry is non-zero, it is passed to func_8005E37C with A1 =
            // 1, A2 = 0 and A3 = 30.
            c.A0 = (uint)mem.ReadU32(c.V0 + 4);
            if (c.A0 == 0)
            {
                c.A1 = (0U + (1));
            }
            else
            {
                c.A1 = (0U + (1));
                c.A2 = (0U + (0));
                c.A3 = (0U + (30));
                c.RA = 0x800110CC;
                MediEvil_game.func_8005E37C(c, m);
            }
        }
        c.RA = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800110DC(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.SP = c.SP - 32;
        c.A0 = 0x80010000; // 2147549184
        c.A0 = c.A0 + 27332;
        c.A1 = (0U + (0));
        c.A2 = (0U + (128));
        mem.WriteU32(c.SP + 16, (uint)(c.S0));
        // S0 = 0x800F0000 − 5844, so S0 + 76 is the record pointer the other methods read at
        // 0x800F0000 − 5768. S1 becomes that record.
        c.S0 = 0x800f0000; // 2148466688
        c.S0 = c.S0 - 5844;
        mem.WriteU32(c.SP + 24, (uint)c.RA);
        mem.WriteU32(c.SP + 20, (uint)(c.S1));
        c.S1 = (uint)mem.ReadU32(c.S0 + 76);
        c.A3 = (uint)(c.A1);
        c.RA = 0x80011110;
        // func_800A48D0 receives A0 = 0x80010000 + 27332, A1 = 0, A2 = 128 and A3 = 0. Its V0
        // becomes record word +0, which func_8001121C_ag and func_800112EC_ag later pass on.
        MediEvil_game.func_800A48D0(c, m);
        c.A0 = (uint)(c.V0);
        c.V0 = 0x800f0000; // 2148466688
        c.A1 = (uint)mem.ReadU32(c.V0 - 9292);
        c.A2 = (0U + (0));
        mem.WriteU32(c.S1, (uint)(c.A0));
        c.RA = 0x80011128;
        // The same V0 also goes to func_8009F530, with A1 taken from 0x800F0000 − 9292 and A2 = 0.
        MediEvil_game.func_8009F530(c, m);
        c.V1 = (0U + (1));
        mem.WriteU8(c.S0 + 10, (byte)(c.V1));
        mem.WriteU8(c.S0 + 11, (byte)(0U));
        // Sets index byte +4 to 0, byte +5 to 1 and byte +6 to 0. Because byte +5 is 1, the next
        // func_80011260_ag call steps straight on to entry 1.
        mem.WriteU8(c.S1 + 4, (byte)(0U));
        c.V0 = (uint)((int)(sbyte)(byte)mem.ReadU8(c.S1 + 4));
        mem.WriteU8(c.S1 + 5, (byte)(c.V1));
        mem.WriteU8(c.S1 + 6, (byte)(0U));
        // The index is read back as 0, so the current entry becomes the table base itself. As in
        // func_80010FC4, its +8 routine is dispatched if non-zero.
        c.V1 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 << 2;
        c.V0 = 0x80010000; // 2147549184
        c.V0 = c.V0 + 27168;
        c.V1 = c.V1 + c.V0;
        c.A0 = (uint)mem.ReadU32(c.V1 + 8);
        c.V0 = 0x80020000; // 2147614720
        if (c.A0 == 0)
        {
            mem.WriteU32(c.V0 - 27440, (uint)(c.V1));
        }
        else
        {
            mem.WriteU32(c.V0 - 27440, (uint)(c.V1));
            c.RA = 0x80011174;
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, (uint)c.A0);
        }
        c.V0 = (0U + (1));
        // Setting word +8 to 1 makes the next func_80011260_ag call write 56 instead of the
        // entry's first word.
        mem.WriteU32(c.S1 + 8, (uint)(c.V0));
        c.V1 = (0U + (4));
        c.V0 = c.S1 + 16;
        // Clears five words, from S1+80 down to S1+64. V1 counts 4..0, and the break comes after
        // the write at V1 = −1, so the pointer stops at S1+0.
        while (true)
        {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            mem.WriteU32(c.V0 + 64, (uint)(0U));
            c.V1 = c.V1 - 1;
            if ((int)c.V1 < 0) break;
            c.V0 = c.V0 - 4;
        }
        c.V0 = c.V0 - 4;
        c.V1 = (0U + (0));
        c.V0 = c.V1 << 16;
        // Clears the words at S1+220, +224 and +228. The counter is kept in the upper half, so an
        // arithmetic shift right by 14 yields counter × 4.
        while (true)
        {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = (uint)((int)c.V0 >> 14);
            c.V0 = c.S1 + c.V0;
            mem.WriteU32(c.V0 + 220, (uint)(0U));
            c.V0 = c.V1 + 1;
            c.V1 = (uint)(c.V0);
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = (((int)c.V0 < 3) ? 1U : 0U);
            if (c.V0 == 0) break;
            c.V0 = c.V1 << 16;
        }
        c.V0 = c.V1 << 16;
        c.RA = 0x800111CC;
        // func_80014004 runs only after both clears, and then word S1+764 is set to 0.
        func_80014004(c, m);
        mem.WriteU32(c.S1 + 764, (uint)(0U));
        c.RA = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800111E4(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.V0 = 0x80020000; // 2147614720
        c.V0 = (uint)mem.ReadU32(c.V0 - 27440);
        c.SP = c.SP - 24;
        mem.WriteU32(c.SP + 16, (uint)c.RA);
        // If word +12 of the current entry is non-zero, it is run through the dispatcher. Nothing
        // else is changed.
        c.V0 = (uint)mem.ReadU32(c.V0 + 12);
        if (c.V0 != 0)
        {
            c.RA = 0x8001120C;
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, (uint)c.V0);
        }
        c.RA = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001121C_ag(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.V0 = 0x800f0000; // 2148466688
        c.V0 = (uint)mem.ReadU32(c.V0 - 5768);
        c.SP = c.SP - 24;
        mem.WriteU32(c.SP + 16, (uint)c.RA);
        // Passes record word +0, the value stored by func_800110DC, to func_800A4B5C. It then sets
        // bit 1 of the word at 0x80010000 + 28212 + 20.
        c.A0 = (uint)mem.ReadU32(c.V0);
        c.RA = 0x80011238;
        MediEvil_game.func_800A4B5C(c, m);
        c.V1 = 0x80010000; // 2147549184
        c.V1 = c.V1 + 28212;
        c.V0 = (uint)mem.ReadU32(c.V1 + 20);
        c.V0 = c.V0 | (0x2);
        mem.WriteU32(c.V1 + 20, (uint)(c.V0));
        c.RA = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011260_ag(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.SP = c.SP - 32;
        c.V0 = 0x800f0000; // 2148466688
        mem.WriteU32(c.SP + 16, (uint)(c.S0));
        c.S0 = (uint)mem.ReadU32(c.V0 - 5768);
        mem.WriteU32(c.SP + 24, (uint)c.RA);
        mem.WriteU32(c.SP + 20, (uint)(c.S1));
        // When signed byte +5 equals 1, the entry step in func_80010FC4 runs first. That method
        // restores S0 and S1 itself, so afterwards they still hold the record and 1.
        c.V0 = (uint)((int)(sbyte)(byte)mem.ReadU8(c.S0 + 5));
        c.S1 = (0U + (1));
        if (c.V0 == c.S1)
        {
            c.RA = 0x80011290;
            func_80010FC4(c, m);
        }
        // Word +8 acts as a one-shot flag. When it is 1, 56 is written to word +48 of the
        // structure at word +12 of the pointer at 0x1F800000 + 164, and the flag is cleared.
        // Otherwise word +0 of the current entry is written there.
        c.V0 = (uint)mem.ReadU32(c.S0 + 8);
        if (c.V0 != c.S1)
        {
            c.V0 = 0x1f800000; // 528482304
            c.V1 = 0x80020000; // 2147614720
            c.V0 = (uint)mem.ReadU32(c.V0 + 164);
            c.V1 = (uint)mem.ReadU32(c.V1 - 27440);
            c.A0 = (uint)mem.ReadU32(c.V0 + 12);
            c.V0 = (uint)mem.ReadU32(c.V1);
            mem.WriteU32(c.A0 + 48, (uint)(c.V0));
        }
        else
        {
            c.V0 = 0x1f800000; // 528482304
            c.V0 = (uint)mem.ReadU32(c.V0 + 164);
            c.V1 = (uint)mem.ReadU32(c.V0 + 12);
            c.V0 = (0U + (56));
            mem.WriteU32(c.V1 + 48, (uint)(c.V0));
            mem.WriteU32(c.S0 + 8, (uint)(0U));
        }
        c.RA = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011298_ag(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
        // Performs the same tail as func_80011260_ag without any prologue of its own. It expects
        // V0 = record word +8, S1 = 1 and S0 = the record, plus a 32-byte frame at SP with S0, S1
        // and RA at SP+16..24.
        if (c.V0 != c.S1)
        {
            c.V0 = 0x1f800000; // 528482304
            c.V1 = 0x80020000; // 2147614720
            c.V0 = (uint)mem.ReadU32(c.V0 + 164);
            c.V1 = (uint)mem.ReadU32(c.V1 - 27440);
            c.A0 = (uint)mem.ReadU32(c.V0 + 12);
            c.V0 = (uint)mem.ReadU32(c.V1);
            mem.WriteU32(c.A0 + 48, (uint)(c.V0));
        }
        else
        {
            c.V0 = 0x1f800000; // 528482304
            c.V0 = (uint)mem.ReadU32(c.V0 + 164);
            c.V1 = (uint)mem.ReadU32(c.V0 + 12);
            c.V0 = (0U + (56));
            mem.WriteU32(c.V1 + 48, (uint)(c.V0));
            mem.WriteU32(c.S0 + 8, (uint)(0U));
        }
        c.RA = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800112EC_ag(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.SP = c.SP - 24;
        c.V0 = 0x800f0000; // 2148466688
        // Forwards its own A0 to func_80011D6C as A1, with A0 = record word +0, A2 = 4 and A3 = 1.
        c.A1 = (uint)(c.A0);
        c.V0 = (uint)mem.ReadU32(c.V0 - 5768);
        c.A2 = (0U + (4));
        mem.WriteU32(c.SP + 16, (uint)c.RA);
        c.A0 = (uint)mem.ReadU32(c.V0);
        c.A3 = (0U + (1));
        c.RA = 0x80011310;
        func_80011D6C(c, m);
        c.RA = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }
}
