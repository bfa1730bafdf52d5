/*
 * Runs a case-driven update on the object whose pointer is stored at offset 164 of a fixed base.
 * func_800107FC reads a signed byte at offset 92 of that object and picks one of several cases;
 * each remaining method except func_80010ABC runs one of those case bodies by itself. All methods
 * use one 48-byte stack frame with RA, S2, S1 and S0 saved at offsets 44, 40, 36 and 32.
 * func_800107FC and func_80010ABC push that frame, but the single-case methods only restore and
 * pop it, so their caller must already have pushed it. Most cases write halfword 98 of the object,
 * and func_80010ABC reads that halfword back as a table index.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_ps
{
    /// <summary>
    /// Loads the object pointer into V1, the word from a second fixed base into A0 (only case L4
    /// reads it), and the object's word 144 into S0, then saves registers before choosing a case.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800107FC_ps(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304u;
        c.A0 = 2148466688u;
        c.V1 = a.ReadU32(c.V0 + 164u);
        c.A0 = a.ReadU32(c.A0 - 5768u);
        c.SP = c.SP - 48u;
        a.WriteU32(c.SP + 44u, c.RA);
        a.WriteU32(c.SP + 40u, c.S2);
        a.WriteU32(c.SP + 36u, c.S1);
        a.WriteU32(c.SP + 32u, c.S0);
        c.V0 = a.ReadU8(c.V1 + 92u);
        c.S0 = a.ReadU32(c.V1 + 144u);
        // Subtracting 4 and sign-extending the low byte gives a signed case index, so bytes 4
        // through 11 map to 0..7. A negative result compares as a large unsigned value and fails
        // the test below.
        c.V0 = c.V0 - 4u;
        c.V0 = c.V0 << 24;
        c.A1 = (uint)((int)c.V0 >> 24);
        c.V0 = (uint)(c.A1 < 8u ? 1 : 0);
        uint b;
        // An index of 8 or more skips the table and leaves the block, so it falls straight into
        // the remainder-by-300 path at L5.
        if (c.V0 == 0u)
        {
            c.V0 = 2147549184u;
        }
        else
        {
            c.V0 = 2147549184u;
            c.V0 = c.V0 + 96u;
            // Each table entry is one word, so the index is scaled by 4. For example, a byte of 6
            // gives index 2 and reads the word at offset 104 from the table base.
            c.V1 = c.A1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU32(c.V1);
            b = c.V0;
            // The loaded word is matched against known case targets; a value that matches none is
            // handed to Dispatcher.Call, which runs that target, and then this method returns
            // without restoring the frame itself.
            if (b <= 2147551380u)
            {
                if (b == 2147551324u) { goto L0; }
                if (b == 2147551364u) { goto L1; }
                if (b == 2147551380u) { goto L2; }
            }
            else
            {
                if (b == 2147551540u) { goto L3; }
                if (b == 2147551556u) { goto L4; }
                if (b == 2147551836u) { goto L5; }
            }
            Dispatcher.Call(c, m, c.V0);
            return;
L0:
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.A0 = a.ReadU32(c.V0 + 128u);
            c.V0 = a.ReadU32(c.A0 + 76u);
            c.V1 = 4293984256u;
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.A0 + 76u, c.V0);
            goto L5;
L1:
            c.V0 = 528482304u;
            c.V1 = a.ReadU32(c.V0 + 164u);
            c.V0 = 5u;
            goto L6;
L2:
            c.V0 = 528482304u;
            c.A0 = a.ReadU32(c.V0 + 164u);
            c.V1 = a.ReadU32(c.A0 + 128u);
            a.WriteU16(c.A0 + 98u, (ushort)0);
            c.V0 = a.ReadU32(c.V1 + 72u);
            c.V0 = 0u - c.V0;
            a.WriteU32(c.V1 + 72u, c.V0);
            c.V1 = a.ReadU32(c.A0 + 128u);
            c.V0 = a.ReadU32(c.V1 + 76u);
            c.V0 = 0u - c.V0;
            a.WriteU32(c.V1 + 76u, c.V0);
            c.V1 = a.ReadU32(c.A0 + 128u);
            c.V0 = a.ReadU32(c.V1 + 80u);
            c.V0 = 0u - c.V0;
            a.WriteU32(c.V1 + 80u, c.V0);
            c.V1 = a.ReadU32(c.A0 + 128u);
            c.V0 = a.ReadU32(c.V1);
            c.V0 = c.V0 | 2u;
            a.WriteU32(c.V1, c.V0);
            c.RA = 2147551492u;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = c.V0;
            // In both branches A1 is the old halfword at S0+40 minus 256. A0 becomes V1 + 511 only
            // when V1 is negative, so the shift pair below rounds toward zero.
            c.V0 = a.ReadU16(c.S0 + 40u);
            c.A0 = c.V1;
            if ((int)c.V1 >= 0)
            {
                c.A1 = c.V0 - 256u;
            }
            else
            {
                c.A1 = c.V0 - 256u;
                c.A0 = c.V1 + 511u;
            }
            c.V0 = (uint)((int)c.A0 >> 9);
            c.V0 = c.V0 << 9;
            // V1 minus (A0 >> 9 << 9) is the remainder of V1 by 512 with the sign of V1, in the
            // range -511..511. Example: old 1000 and V1 700 give 188, so 932 is stored. V1 -700
            // gives -188.
            c.V0 = c.V1 - c.V0;
            c.V0 = c.A1 + c.V0;
            a.WriteU16(c.S0 + 40u, (ushort)c.V0);
            goto L7;
L3:
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            a.WriteU16(c.V0 + 98u, (ushort)0);
            goto L7;
L4:
            c.S0 = 528482304u;
            c.V0 = a.ReadU32(c.S0 + 164u);
            c.A2 = a.ReadU32(c.V0 + 76u);
            c.A1 = c.V0 + 16u;
            a.WriteU16(c.V0 + 98u, (ushort)0);
            // A0 still holds the word loaded during the entry code, and the word it points to
            // becomes the first argument.
            c.A0 = a.ReadU32(c.A0);
            // A2 is 1 when bit 5 of word 76 is clear and 0 when it is set.
            c.A2 = c.A2 >> 5;
            c.A2 = c.A2 ^ 1u;
            c.A2 = c.A2 & 1u;
            c.RA = 2147551600u;
            func_800182C8(c, m);
            c.A1 = a.ReadU32(c.S0 + 164u);
            c.V0 = a.ReadU32(c.A1 + 124u);
            c.V1 = a.ReadU32(c.V0 + 4u);
            c.V0 = a.ReadU16(c.V1 + 78u);
            c.A0 = 0u;
            // Clears bit 0 of halfword 78 in the object reached through word 124 and then word 4.
            // The mask 4294967279 then clears bit 4 of word 80.
            c.V0 = c.V0 & 65534u;
            a.WriteU16(c.V1 + 78u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.A1 + 80u);
            c.V1 = 4294967279u;
            c.V0 = c.V0 & c.V1;
            a.WriteU32(c.A1 + 80u, c.V0);
            c.RA = 2147551660u;
            MediEvil_game.func_800482FC(c, m);
            c.A0 = 213u;
            c.A1 = 1u;
            c.RA = 2147551672u;
            MediEvil_game.func_80048548(c, m);
            c.V0 = a.ReadU32(c.S0 + 164u);
            c.V0 = a.ReadU32(c.V0 + 76u);
            c.V0 = c.V0 & 32u;
            // When bit 5 of word 76 is set, the spawn loop is skipped entirely.
            if (c.V0 != 0u)
            {
                c.S1 = 0u;
                goto L7;
            }
            c.S1 = 0u;
            c.S2 = c.S0;
            // S1 is incremented before the test S1 < 3, so the body runs exactly three times, with
            // S1 = 1, 2 and 3.
            do
            {
                Interrupts.Poll(c, m);
                c.A0 = 47u;
                c.V0 = a.ReadU32(c.S2 + 164u);
                c.A1 = 2u;
                c.A2 = a.ReadU16(c.V0 + 36u);
                c.A3 = a.ReadU16(c.V0 + 40u);
                c.V0 = a.ReadU16(c.V0 + 44u);
                c.S1 = c.S1 + 1u;
                // Offsets 16 and 20 hold the fifth and sixth arguments for func_80043434.
                // Halfwords 36, 40 and 44 of the object are passed as A2, A3 and the fifth
                // argument.
                a.WriteU32(c.SP + 20u, 0u);
                a.WriteU32(c.SP + 16u, c.V0);
                c.RA = 2147551744u;
                MediEvil_game.func_80043434(c, m);
                c.RA = 2147551752u;
                MediEvil_game.func_800434EC(c, m);
                c.S0 = c.V0;
                c.RA = 2147551760u;
                MediEvil_game.func_800A43B8(c, m);
                // Builds three halfwords at SP+24. The first is the func_800A43B8 result masked to
                // 0..511 plus 256, giving 256..767. The second is masked to 0..4095, and the third
                // is 0. func_800A7C4C then receives these together with S0+16.
                c.V0 = c.V0 & 511u;
                c.V0 = c.V0 + 256u;
                a.WriteU16(c.SP + 24u, (ushort)c.V0);
                c.RA = 2147551776u;
                MediEvil_game.func_800A43B8(c, m);
                c.A0 = c.SP + 24u;
                c.A1 = c.S0 + 16u;
                c.V0 = c.V0 & 4095u;
                a.WriteU16(c.SP + 26u, (ushort)c.V0);
                a.WriteU16(c.SP + 28u, (ushort)0);
                c.RA = 2147551800u;
                MediEvil_game.func_800A7C4C(c, m);
                c.V1 = a.ReadU32(c.S0 + 144u);
                c.A0 = a.ReadU32(c.S2 + 164u);
                c.V0 = 2u;
                // Sets halfword 4 to 2 in the block at word 144 of the object returned by
                // func_800434EC, and stores the main object pointer in that block's first word.
                a.WriteU16(c.V1 + 4u, (ushort)c.V0);
                c.V0 = (uint)(c.S1 < 3u ? 1 : 0);
                if (c.V0 != 0u)
                {
                    a.WriteU32(c.V1, c.A0);
                }
            }
            while (c.V0 != 0u);
            // The in-loop store is skipped on the last pass, so this store covers the third
            // iteration; every iteration therefore writes the pointer.
            a.WriteU32(c.V1, c.A0);
            goto L7;
        }
L5:
        c.RA = 2147551844u;
        MediEvil_game.func_800A43B8(c, m);
        // The two halves build the constant 458129845. The multiply-high, the shift by 5 and the
        // sign correction give the quotient of V0 by 300, rounded toward zero.
        c.V1 = 458096640u;
        c.V1 = c.V1 | 33205u;
        long e = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)e;
        c.HI = (uint)(e >> 32);
        c.A1 = 528482304u;
        c.V1 = (uint)((int)c.V0 >> 31);
        c.T0 = c.HI;
        c.A0 = (uint)((int)c.T0 >> 5);
        c.A0 = c.A0 - c.V1;
        // A0 = ((q*4 + q) * 16 - 5q) * 4 = 300q, so V0 - A0 is the remainder by 300. Example: 1000
        // gives q = 3 and 100, and -1000 gives -100.
        c.V1 = c.A0 << 2;
        c.V1 = c.V1 + c.A0;
        c.A0 = c.V1 << 4;
        c.A0 = c.A0 - c.V1;
        c.A0 = c.A0 << 2;
        c.V1 = a.ReadU32(c.A1 + 164u);
        c.V0 = c.V0 - c.A0;
// Every path that writes halfword 98 except L3 ends here. L1 stores 5, and L0 and L5 store the
// remainder by 300.
L6:
        a.WriteU16(c.V1 + 98u, (ushort)c.V0);
// Restores the registers saved in the prologue and pops the 48-byte frame.
L7:
        c.RA = a.ReadU32(c.SP + 44u);
        c.S2 = a.ReadU32(c.SP + 40u);
        c.S1 = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 48u;
    }

    /// <summary>
    /// Runs case L0 of func_800107FC followed by L5. It does not push a frame but restores from
    /// SP+32..44, so it needs the frame func_800107FC pushes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001085C(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        c.A0 = a.ReadU32(c.V0 + 128u);
        c.V0 = a.ReadU32(c.A0 + 76u);
        c.V1 = 4293984256u;
        c.V0 = c.V0 + c.V1;
        a.WriteU32(c.A0 + 76u, c.V0);
        c.RA = 2147551844u;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = 458096640u;
        c.V1 = c.V1 | 33205u;
        long b = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)b;
        c.HI = (uint)(b >> 32);
        c.A1 = 528482304u;
        c.V1 = (uint)((int)c.V0 >> 31);
        c.T0 = c.HI;
        c.A0 = (uint)((int)c.T0 >> 5);
        c.A0 = c.A0 - c.V1;
        c.V1 = c.A0 << 2;
        c.V1 = c.V1 + c.A0;
        c.A0 = c.V1 << 4;
        c.A0 = c.A0 - c.V1;
        c.A0 = c.A0 << 2;
        c.V1 = a.ReadU32(c.A1 + 164u);
        c.V0 = c.V0 - c.A0;
        a.WriteU16(c.V1 + 98u, (ushort)c.V0);
        c.RA = a.ReadU32(c.SP + 44u);
        c.S2 = a.ReadU32(c.SP + 40u);
        c.S1 = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 48u;
    }

    /// <summary>
    /// Runs case L1: stores 5 in halfword 98 of the object and then pops the caller's frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010884(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304u;
        c.V1 = a.ReadU32(c.V0 + 164u);
        c.V0 = 5u;
        a.WriteU16(c.V1 + 98u, (ushort)c.V0);
        c.RA = a.ReadU32(c.SP + 44u);
        c.S2 = a.ReadU32(c.SP + 40u);
        c.S1 = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 48u;
    }

    /// <summary>
    /// Runs case L2. It reads S0+40 without setting S0, so S0 must already hold the object's word
    /// 144, as func_800107FC leaves it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010894_ps(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304u;
        c.A0 = a.ReadU32(c.V0 + 164u);
        c.V1 = a.ReadU32(c.A0 + 128u);
        a.WriteU16(c.A0 + 98u, (ushort)0);
        c.V0 = a.ReadU32(c.V1 + 72u);
        c.V0 = 0u - c.V0;
        a.WriteU32(c.V1 + 72u, c.V0);
        c.V1 = a.ReadU32(c.A0 + 128u);
        c.V0 = a.ReadU32(c.V1 + 76u);
        c.V0 = 0u - c.V0;
        a.WriteU32(c.V1 + 76u, c.V0);
        c.V1 = a.ReadU32(c.A0 + 128u);
        c.V0 = a.ReadU32(c.V1 + 80u);
        c.V0 = 0u - c.V0;
        a.WriteU32(c.V1 + 80u, c.V0);
        c.V1 = a.ReadU32(c.A0 + 128u);
        c.V0 = a.ReadU32(c.V1);
        c.V0 = c.V0 | 2u;
        a.WriteU32(c.V1, c.V0);
        c.RA = 2147551492u;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = c.V0;
        c.V0 = a.ReadU16(c.S0 + 40u);
        c.A0 = c.V1;
        if ((int)c.V1 >= 0)
        {
            c.A1 = c.V0 - 256u;
        }
        else
        {
            c.A1 = c.V0 - 256u;
            c.A0 = c.V1 + 511u;
        }
        c.V0 = (uint)((int)c.A0 >> 9);
        c.V0 = c.V0 << 9;
        c.V0 = c.V1 - c.V0;
        c.V0 = c.A1 + c.V0;
        a.WriteU16(c.S0 + 40u, (ushort)c.V0);
        c.RA = a.ReadU32(c.SP + 44u);
        c.S2 = a.ReadU32(c.SP + 40u);
        c.S1 = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 48u;
    }

    /// <summary>
    /// Runs case L3: clears halfword 98 and pops the caller's frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010934(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        a.WriteU16(c.V0 + 98u, (ushort)0);
        c.RA = a.ReadU32(c.SP + 44u);
        c.S2 = a.ReadU32(c.SP + 40u);
        c.S1 = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 48u;
    }

    /// <summary>
    /// Runs case L4. A0 must hold a pointer on entry, because its pointed-to word becomes the first
    /// argument to func_800182C8. The loop, when bit 5 of word 76 is clear, runs three times as in
    /// func_800107FC.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010944(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.S0 = 528482304u;
        c.V0 = a.ReadU32(c.S0 + 164u);
        c.A2 = a.ReadU32(c.V0 + 76u);
        c.A1 = c.V0 + 16u;
        a.WriteU16(c.V0 + 98u, (ushort)0);
        c.A0 = a.ReadU32(c.A0);
        c.A2 = c.A2 >> 5;
        c.A2 = c.A2 ^ 1u;
        c.A2 = c.A2 & 1u;
        c.RA = 2147551600u;
        func_800182C8(c, m);
        c.A1 = a.ReadU32(c.S0 + 164u);
        c.V0 = a.ReadU32(c.A1 + 124u);
        c.V1 = a.ReadU32(c.V0 + 4u);
        c.V0 = a.ReadU16(c.V1 + 78u);
        c.A0 = 0u;
        c.V0 = c.V0 & 65534u;
        a.WriteU16(c.V1 + 78u, (ushort)c.V0);
        c.V0 = a.ReadU32(c.A1 + 80u);
        c.V1 = 4294967279u;
        c.V0 = c.V0 & c.V1;
        a.WriteU32(c.A1 + 80u, c.V0);
        c.RA = 2147551660u;
        MediEvil_game.func_800482FC(c, m);
        c.A0 = 213u;
        c.A1 = 1u;
        c.RA = 2147551672u;
        MediEvil_game.func_80048548(c, m);
        c.V0 = a.ReadU32(c.S0 + 164u);
        c.V0 = a.ReadU32(c.V0 + 76u);
        c.V0 = c.V0 & 32u;
        if (c.V0 != 0u)
        {
            c.S1 = 0u;
        }
        else
        {
            c.S1 = 0u;
            c.S2 = c.S0;
            do
            {
                Interrupts.Poll(c, m);
                c.A0 = 47u;
                c.V0 = a.ReadU32(c.S2 + 164u);
                c.A1 = 2u;
                c.A2 = a.ReadU16(c.V0 + 36u);
                c.A3 = a.ReadU16(c.V0 + 40u);
                c.V0 = a.ReadU16(c.V0 + 44u);
                c.S1 = c.S1 + 1u;
                a.WriteU32(c.SP + 20u, 0u);
                a.WriteU32(c.SP + 16u, c.V0);
                c.RA = 2147551744u;
                MediEvil_game.func_80043434(c, m);
                c.RA = 2147551752u;
                MediEvil_game.func_800434EC(c, m);
                c.S0 = c.V0;
                c.RA = 2147551760u;
                MediEvil_game.func_800A43B8(c, m);
                c.V0 = c.V0 & 511u;
                c.V0 = c.V0 + 256u;
                a.WriteU16(c.SP + 24u, (ushort)c.V0);
                c.RA = 2147551776u;
                MediEvil_game.func_800A43B8(c, m);
                c.A0 = c.SP + 24u;
                c.A1 = c.S0 + 16u;
                c.V0 = c.V0 & 4095u;
                a.WriteU16(c.SP + 26u, (ushort)c.V0);
                a.WriteU16(c.SP + 28u, (ushort)0);
                c.RA = 2147551800u;
                MediEvil_game.func_800A7C4C(c, m);
                c.V1 = a.ReadU32(c.S0 + 144u);
                c.A0 = a.ReadU32(c.S2 + 164u);
                c.V0 = 2u;
                a.WriteU16(c.V1 + 4u, (ushort)c.V0);
                c.V0 = (uint)(c.S1 < 3u ? 1 : 0);
                if (c.V0 != 0u)
                {
                    a.WriteU32(c.V1, c.A0);
                }
            }
            while (c.V0 != 0u);
            a.WriteU32(c.V1, c.A0);
        }
        c.RA = a.ReadU32(c.SP + 44u);
        c.S2 = a.ReadU32(c.SP + 40u);
        c.S1 = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 48u;
    }

    /// <summary>
    /// Runs only the L5 path, storing the func_800A43B8 result modulo 300 (signed, -299..299) in
    /// halfword 98 before popping the caller's frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010A5C(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.RA = 2147551844u;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = 458096640u;
        c.V1 = c.V1 | 33205u;
        long b = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)b;
        c.HI = (uint)(b >> 32);
        c.A1 = 528482304u;
        c.V1 = (uint)((int)c.V0 >> 31);
        c.T0 = c.HI;
        c.A0 = (uint)((int)c.T0 >> 5);
        c.A0 = c.A0 - c.V1;
        c.V1 = c.A0 << 2;
        c.V1 = c.V1 + c.A0;
        c.A0 = c.V1 << 4;
        c.A0 = c.A0 - c.V1;
        c.A0 = c.A0 << 2;
        c.V1 = a.ReadU32(c.A1 + 164u);
        c.V0 = c.V0 - c.A0;
        a.WriteU16(c.V1 + 98u, (ushort)c.V0);
        c.RA = a.ReadU32(c.SP + 44u);
        c.S2 = a.ReadU32(c.SP + 40u);
        c.S1 = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 48u;
    }

    /// <summary>
    /// Builds a three-word offset from halfword 98 and a table of 64 words, sets up S0's transform
    /// data, and then creates or refreshes a linked object. Unlike the single-case methods, it
    /// pushes and pops its own frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010ABC(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 48u;
        a.WriteU32(c.SP + 40u, c.S2);
        c.S2 = 528482304u;
        c.A0 = 2148401152u;
        c.A1 = a.ReadU32(c.S2 + 164u);
        c.A0 = c.A0 - 11048u;
        a.WriteU32(c.SP + 44u, c.RA);
        a.WriteU32(c.SP + 36u, c.S1);
        a.WriteU32(c.SP + 32u, c.S0);
        // Halfword 98 is sign-extended and negated. Shifting left 4 and masking with 240 gives a
        // byte offset of ((-v*4) & 63) * 4, so this picks entry (-4v) mod 64. Example: v = 1 picks
        // entry 60.
        c.V0 = (uint)(short)a.ReadU16(c.A1 + 98u);
        c.S0 = a.ReadU32(c.A1 + 144u);
        c.V0 = 0u - c.V0;
        c.V0 = c.V0 << 4;
        c.V0 = c.V0 & 240u;
        c.V0 = c.V0 + c.A0;
        c.V0 = a.ReadU32(c.V0);
        c.V1 = a.ReadU32(c.S0);
        // Each table word is shifted right arithmetically by 5 and added to the word at S0. The
        // three results go to SP+16, 20 and 24.
        c.V0 = (uint)((int)c.V0 >> 5);
        c.V1 = c.V1 + c.V0;
        a.WriteU32(c.SP + 16u, c.V1);
        c.V0 = (uint)(short)a.ReadU16(c.A1 + 98u);
        c.V0 = 0u - c.V0;
        c.V0 = c.V0 << 2;
        // The +17 and +33 offsets read entries 17 and 33 positions after the first, wrapping
        // within 64. For v = 0 the entries are 0, 17 and 33, and for v = 1 they are 60, 13 and 29.
        c.V0 = c.V0 + 17u;
        c.V0 = c.V0 & 63u;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = a.ReadU32(c.V0);
        c.V1 = a.ReadU32(c.S0);
        c.V0 = (uint)((int)c.V0 >> 5);
        c.V1 = c.V1 + c.V0;
        a.WriteU32(c.SP + 20u, c.V1);
        c.V0 = (uint)(short)a.ReadU16(c.A1 + 98u);
        c.V0 = 0u - c.V0;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + 33u;
        c.V0 = c.V0 & 63u;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = a.ReadU32(c.V0);
        c.V1 = a.ReadU32(c.S0);
        c.V0 = (uint)((int)c.V0 >> 5);
        c.V1 = c.V1 + c.V0;
        a.WriteU32(c.SP + 24u, c.V1);
        // Bytes 16, 17 and 18 of the block at word 12 are multiplied by 16 and stored as halfwords
        // at S0+40, 42 and 44. func_800A7C4C then writes to S0+8, and func_800A8C80 uses S0+8 and
        // the vector at SP+16.
        c.V0 = a.ReadU32(c.A1 + 12u);
        c.V0 = a.ReadU8(c.V0 + 16u);
        c.V0 = c.V0 << 4;
        a.WriteU16(c.S0 + 40u, (ushort)c.V0);
        c.V0 = a.ReadU32(c.A1 + 12u);
        c.V0 = a.ReadU8(c.V0 + 17u);
        c.S1 = c.S0 + 8u;
        c.V0 = c.V0 << 4;
        a.WriteU16(c.S0 + 42u, (ushort)c.V0);
        c.V0 = a.ReadU32(c.A1 + 12u);
        c.A0 = c.S0 + 40u;
        c.V0 = a.ReadU8(c.V0 + 18u);
        c.A1 = c.S1;
        c.V0 = c.V0 << 4;
        a.WriteU16(c.S0 + 44u, (ushort)c.V0);
        c.RA = 2147552192u;
        MediEvil_game.func_800A7C4C(c, m);
        c.A0 = c.S1;
        c.A1 = c.SP + 16u;
        c.RA = 2147552204u;
        MediEvil_game.func_800A8C80(c, m);
        // Copies the object's words 36, 40 and 44 into S0+28, 32 and 36.
        c.A3 = a.ReadU32(c.S2 + 164u);
        c.V1 = a.ReadU32(c.S0);
        c.V0 = a.ReadU32(c.A3 + 36u);
        a.WriteU32(c.S0 + 28u, c.V0);
        c.V0 = a.ReadU32(c.A3 + 40u);
        a.WriteU32(c.S0 + 32u, c.V0);
        c.V0 = a.ReadU32(c.A3 + 44u);
        a.WriteU32(c.S0 + 36u, c.V0);
        // Computes ((x*8 + x) * 4) - x = 35x from S0's first word. Shifted right by 11 and
        // subtracted from word 32, x = 2048 lowers it by 35.
        c.V0 = c.V1 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 - c.V1;
        c.V1 = a.ReadU32(c.S0 + 32u);
        c.V0 = (uint)((int)c.V0 >> 11);
        c.V1 = c.V1 - c.V0;
        a.WriteU32(c.S0 + 32u, c.V1);
        c.V0 = a.ReadU32(c.A3 + 12u);
        c.V1 = a.ReadU8(c.V0 + 6u);
        c.V0 = 4u;
        // When byte 6 of the block at word 12 equals 4, the method goes on to func_80048DB8.
        // Otherwise it calls func_8003F70C with 0 and returns whatever V0 that call leaves,
        // skipping the zero below.
        if (c.V1 == c.V0)
        {
            c.A0 = 0u;
        }
        else
        {
            c.A0 = 0u;
            c.RA = 2147552312u;
            MediEvil_game.func_8003F70C(c, m);
            goto L0;
        }
        // func_80048DB8 is called with A0 = 0, the block at word 140 plus 40, the object plus 16
        // and the object plus 36. Its result is stored as the first word of the block at word 140
        // whether it is zero or not.
        c.A2 = c.A3 + 16u;
        c.A1 = a.ReadU32(c.A3 + 140u);
        c.A3 = c.A3 + 36u;
        c.A1 = c.A1 + 40u;
        c.RA = 2147552340u;
        MediEvil_game.func_80048DB8(c, m);
        c.A0 = a.ReadU32(c.S2 + 164u);
        c.V1 = a.ReadU32(c.A0 + 140u);
        if (c.V0 == 0u)
        {
            a.WriteU32(c.V1, c.V0);
        }
        else
        {
            // For a nonzero result, words 36, 40 and 44 of the returned object are copied to
            // offsets 8, 12 and 16 of the word-140 block. Then func_80046D74(4, 1) and
            // func_80048548(218, 1) run.
            a.WriteU32(c.V1, c.V0);
            c.V1 = a.ReadU32(c.A0 + 140u);
            c.V0 = a.ReadU32(c.V1);
            c.V0 = a.ReadU32(c.V0 + 36u);
            a.WriteU32(c.V1 + 8u, c.V0);
            c.V1 = a.ReadU32(c.A0 + 140u);
            c.V0 = a.ReadU32(c.V1);
            c.V0 = a.ReadU32(c.V0 + 40u);
            a.WriteU32(c.V1 + 12u, c.V0);
            c.V1 = a.ReadU32(c.A0 + 140u);
            c.V0 = a.ReadU32(c.V1);
            c.A1 = 1u;
            c.V0 = a.ReadU32(c.V0 + 44u);
            c.A0 = 4u;
            a.WriteU32(c.V1 + 16u, c.V0);
            c.RA = 2147552448u;
            MediEvil_game.func_80046D74(c, m);
            c.A0 = 218u;
            c.A1 = 1u;
            c.RA = 2147552460u;
            MediEvil_game.func_80048548(c, m);
        }
        // Both paths through func_80048DB8 return 0 in V0.
        c.V0 = 0u;
L0:
        c.RA = a.ReadU32(c.SP + 44u);
        c.S2 = a.ReadU32(c.SP + 40u);
        c.S1 = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 48u;
    }
}
