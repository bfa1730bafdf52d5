/*
 * Walks a two-level loop whose state lives in CPU-context registers. The inner count S4 runs from
 * 0 to 2, and S0, S5 and S2 each move 156 bytes per entry. The outer count S7 runs from 0 to 5,
 * and S3 and S1 move 488 bytes per group. For each entry, a halfword counter at S0-5 is compared
 * with a per-step table at S6; on a match, a jump table picks an action, the step byte at S0-1
 * advances, and two bytes at S0+0 and S0+1 are reloaded from the next table row. func_800289A0
 * then runs on S2. Each of the five methods starts at a different point of this sequence and then
 * runs the same remainder, continuing through func_80028434 or func_80028410 or, after the last
 * pass, restoring RA and S0–S7 from the 0x40-byte frame.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

// ReSharper disable all InconsistentNaming

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Starts at the top of the per-entry step. When the byte at S3-14 is zero, it picks one of
    /// three 156-byte slots from S1 using the value func_800A43B8 returns, copies that slot's three
    /// words into the entry at S0, and then goes on to the shared counter check.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80028494(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is any other IMemory implementation, so every
        // method here requires the PSMemory instance.
        var memory = (PSMemory)m;
        // Only a zero byte at S3-14 enables the slot copy; any other value goes straight to the
        // counter check at the next step.
        c.V0 = memory.ReadU8(c.S3 - 14);
        if (c.V0 == 0u)
        {
            // RA is loaded with the resume address before each call so that code reading RA inside
            // the callee sees the same return point as the surrounding sequence expects.
            c.RA = 0x800284AC;
            func_800A43B8(c, m);


            // The two halves build 0x55555556. The high word of its signed 64-bit product with V0
            // is about V0/3, so the lines down to the subtraction compute V0 mod 3.
            c.V1 = 0x55550000;
            c.V1 |= 0x5556;
            long product = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            // Subtracting the sign word adds 1 for negative V0, rounding the quotient toward zero.
            // For V0=7: HI=2, A0=2, V1=6, remainder 1. For V0=-7: HI=-3, A0=-2, V1=-6, remainder
            // -1, so negative inputs give -1 or -2.
            c.V1 = (uint)((int)c.V0 >> 31);
            c.T0 = c.HI;
            c.A0 = c.T0 - c.V1;
            c.V1 = c.A0 << 1;
            c.V1 = (c.V1 + c.A0);
            c.A0 = c.V0 - c.V1;
            // When the remainder equals S4, the entry's own position in its group, nothing is
            // copied.
            if (c.A0 == c.S4)
            {
                c.V0 = c.A0 << 2;
            }
            else
            {
                // 4a+a=5a, shifted by 3 is 40a, minus a is 39a, shifted by 2 is 156a. V0 thus
                // becomes S1 + 156*remainder; for example, remainder 2 gives S1+312.
                c.V0 = c.A0 << 2;
                c.V0 = (c.V0 + c.A0);
                c.V0 = c.V0 << 3;
                c.V0 = (c.V0 - c.A0);
                c.V0 = c.V0 << 2;
                c.V0 = (c.V0 + c.S1);
                // Three consecutive words at +52, +56 and +60 of the chosen slot land at S0+45,
                // S0+49 and S0+53.
                c.V1 = memory.ReadU32(c.V0 + 52);
                memory.WriteU32(c.S0 + 45, c.V1);
                c.V1 = memory.ReadU32(c.V0 + 56);
                memory.WriteU32(c.S0 + 49, c.V1);
                c.V0 = memory.ReadU32(c.V0 + 60);
                memory.WriteU32(c.S0 + 53, c.V0);
                // The middle word is then overwritten with the signed halfword at S3-2 minus 512.
                // For example, 1000 gives 488, and -100 gives -612 stored as 0xFFFFFD9C.
                c.V0 = (uint)(short)memory.ReadU16(c.S3 - 2);
                c.V0 = c.V0 - 512u;
                memory.WriteU32(c.S0 + 49, c.V0);
            }
        }
        // The step byte at S0-1 selects a 4-byte row at S6+step*4. The row's first halfword, read
        // unsigned, is compared with the counter at S0-5, which is sign-extended. A counter with
        // bit 15 set becomes 0xFFFFxxxx and can never match.
        c.A0 = memory.ReadU8(c.S0 - 1);
        c.V1 = (uint)(short)memory.ReadU16(c.S0 - 5);
        c.A1 = c.A0 << 2;
        c.V0 = (c.A1 + c.S6);
        c.V0 = memory.ReadU16(c.V0 + 0);
        // When they differ, the step stays as it is and only func_800289A0 runs for this entry.
        if (c.V1 != c.V0)
        {
            c.V0 = c.A0 < 10 ? 1u : 0u;
        }
        else
        {
            // A step of 10 or more skips the jump table but still falls through to the step
            // advance below.
            c.V0 = c.A0 < 10 ? 1u : 0u;
            if (c.V0 == 0u)
            {
                c.V0 = 0x800C0000;
            }
            else
            {
                // 0x800C0000 + 21904 is 0x800C5590, a table of 4-byte code addresses indexed by
                // step*4, which shares its index with the S6 table.
                c.V0 = 0x800C0000;
                c.V0 = (c.V0 + 21904);
                c.V0 = (c.A1 + c.V0);
                c.V0 = memory.ReadU32(c.V0 + 0);
                // Each case is the address of an action handled inline. Any other address leaves
                // through the default branch.
                switch (c.V0)
                {
                    case 0x800285B8:
                        // The S4 == 0 test limits this call to the first entry of each group. The
                        // call takes A0=56, A1=A3=0, A2=S5, and a zero word stored at SP+16 beside
                        // the register arguments.
                        if (c.S4 == 0u)
                        {
                            memory.WriteU32(c.SP + 16, 0u);
                            c.A0 = 56u;
                            c.A1 = 0u;
                            c.A2 = c.S5;
                            c.A3 = c.A1;
                            c.RA = 0x80028644;
                            func_80066E28(c, m);
                        }
                        break;
                    case 0x800285CC:
                        // Only when the byte at S3-14 equals 1 are three signed halfwords copied
                        // from the fixed address 0x800EE988 (0x800F0000 - 5752) into the words at
                        // S0+45, +49 and +53.
                        c.V1 = memory.ReadU8(c.S3 - 14);
                        c.V0 = 1u;
                        if (c.V1 != c.V0)
                        {
                            c.V0 = 0x800F0000;
                            break;
                        }

                        c.V0 = 0x800F0000;
                        c.V1 = (uint)(short)memory.ReadU16(c.V0 - 5752);
                        c.V0 = c.V0 - 5752u;
                        memory.WriteU32(c.S0 + 45, c.V1);
                        c.V1 = (uint)(short)memory.ReadU16(c.V0 + 2);
                        memory.WriteU32(c.S0 + 49, c.V1);
                        c.V0 = (uint)(short)memory.ReadU16(c.V0 + 4);
                        memory.WriteU32(c.S0 + 53, c.V0);
                        break;
                    case 0x80028600:
                        // The three signed halfwords at S3-4, S3-2 and S3 are each sign-extended
                        // into the entry's three words.
                        c.V0 = (uint)(short)memory.ReadU16(c.S3 - 4);
                        memory.WriteU32(c.S0 + 45, c.V0);
                        c.V0 = (uint)(short)memory.ReadU16(c.S3 - 2);
                        memory.WriteU32(c.S0 + 49, c.V0);
                        c.V0 = (uint)(short)memory.ReadU16(c.S3 - 0);
                        memory.WriteU32(c.S0 + 53, c.V0);
                        break;
                    case 0x80028624:
                        // This case matches the 0x800285B8 case except that A0 is 55.
                        if (c.S4 == 0u)
                        {
                            memory.WriteU32(c.SP + 16, 0u);
                            c.A0 = 55u;
                            c.A1 = 0u;
                            c.A2 = c.S5;
                            c.A3 = c.A1;
                            c.RA = 0x80028644;
                            func_80066E28(c, m);
                        }
                        break;
                    case 0x8002864C:
                        // Clears bit 0 of the first byte of the group at S1 and keeps its other
                        // seven bits.
                        c.V0 = memory.ReadU8(c.S1 + 0);
                        c.V0 = c.V0 & 0xfe;
                        memory.WriteU8(c.S1 + 0, (byte)c.V0);
                        break;
                    // No action is taken here; the step still advances below.
                    case 0x8002865C:
                        break;
                    default:
                        // For an address with no inline case, control passes to Dispatcher with
                        // that address. This method then returns at once, skipping the step
                        // advance and all loop bookkeeping below.
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }
            // Resets the counter at S0-5 to 0 and increments the step byte; the byte store wraps
            // 255 to 0.
            c.V0 = memory.ReadU8(c.S0 - 1);
            memory.WriteU16(c.S0 - 5, 0);
            c.V0 = (c.V0 + 1);
            memory.WriteU8(c.S0 - 1, (byte)c.V0);
            // V0 from func_800A43B8 is masked with half of byte 2 of the new row and then added to
            // that byte. For example, byte 2 = 8 gives mask 4, so S0+1 becomes 8 or 12.
            c.RA = 0x80028670;
            func_800A43B8(c, m);
            c.V1 = memory.ReadU8(c.S0 - 1);
            c.V1 = c.V1 << 2;
            c.V1 = (c.V1 + c.S6);
            c.A0 = memory.ReadU8(c.V1 + 2);
            c.V1 = c.A0 >> 1;
            c.V0 = c.V0 & c.V1;
            c.V1 = memory.ReadU8(c.S0 - 1);
            c.A0 = c.A0 + c.V0;
            // The store keeps only the low 8 bits of the sum, so a sum of 300 is stored as 44.
            memory.WriteU8(c.S0 + 1, (byte)c.A0);
            c.V1 = c.V1 << 2;
            c.V1 = (c.V1 + c.S6);
            // Byte 3 of the same new row goes to S0+0.
            c.V0 = memory.ReadU8(c.V1 + 3);
            memory.WriteU8(c.S0 + 0, (byte)c.V0);
        }
        // func_800289A0 runs for every entry with A0 = S2, whether or not the step changed.
        c.A0 = c.S2;
        c.RA = 0x800286B8;
        func_800289A0(c, m);
        // The inner position and the three per-entry pointers advance together. A signed count
        // below 3 continues with the next entry through func_80028434.
        c.S4 = c.S4 + 1u;
        c.S0 = c.S0 + 156u;
        c.S5 = c.S5 + 156u;
        c.V0 = (int)c.S4 < 3 ? 1u : 0u;
        if (c.V0 != 0u)
        {
            c.S2 = c.S2 + 156u;
            func_80028434(c, m);
            return;
        }

        // S2 gets its 156 on both paths. After the third entry, S7 counts a finished group and S3
        // and S1 move 488 bytes; fewer than 6 groups loops again through func_80028410.
        c.S2 = c.S2 + 156u;
        c.S7 = c.S7 + 1u;
        c.S3 = c.S3 + 488u;
        c.V0 = (int)c.S7 < 6 ? 1u : 0u;
        if (c.V0 != 0u)
        {
            c.S1 = c.S1 + 488u;
            func_80028410(c, m);
            return;
        }

        c.S1 = c.S1 + 488u;

        // Restores RA and S0–S7 from SP+24..56 and releases the 0x40-byte frame. Nothing here
        // pushed that frame, so the frame must come from the code that started the loop.
        c.RA = memory.ReadU32(c.SP + 56);
        c.S7 = memory.ReadU32(c.SP + 52);
        c.S6 = memory.ReadU32(c.SP + 48);
        c.S5 = memory.ReadU32(c.SP + 44);
        c.S4 = memory.ReadU32(c.SP + 40);
        c.S3 = memory.ReadU32(c.SP + 36);
        c.S2 = memory.ReadU32(c.SP + 32);
        c.S1 = memory.ReadU32(c.SP + 28);
        c.S0 = memory.ReadU32(c.SP + 24);
        c.SP = c.SP + 0x40;
        return;
    }

    /// <summary>
    /// Enters at the func_800A43B8 call, without the S3-14 byte test, and then runs the same slot
    /// choice, step check and loop tail as func_80028494.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800284A4(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        c.RA = 0x800284AC;
        func_800A43B8(c, m);


        c.V1 = 0x55550000;
        c.V1 |= 0x5556;
        long product = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.V1 = (uint)((int)c.V0 >> 31);
        c.T0 = c.HI;
        c.A0 = c.T0 - c.V1;
        c.V1 = c.A0 << 1;
        c.V1 = (c.V1 + c.A0);
        c.A0 = c.V0 - c.V1;
        // As before, a remainder equal to S4 skips the copy; otherwise the slot at S1 +
        // 156*remainder is used.
        if (c.A0 == c.S4)
        {
            c.V0 = c.A0 << 2;
        }
        else
        {
            c.V0 = c.A0 << 2;
            c.V0 = (c.V0 + c.A0);
            c.V0 = c.V0 << 3;
            c.V0 = (c.V0 - c.A0);
            c.V0 = c.V0 << 2;
            c.V0 = (c.V0 + c.S1);
            c.V1 = memory.ReadU32(c.V0 + 52);
            memory.WriteU32(c.S0 + 45, c.V1);
            c.V1 = memory.ReadU32(c.V0 + 56);
            memory.WriteU32(c.S0 + 49, c.V1);
            c.V0 = memory.ReadU32(c.V0 + 60);
            memory.WriteU32(c.S0 + 53, c.V0);
            c.V0 = (uint)(short)memory.ReadU16(c.S3 - 2);
            c.V0 = c.V0 - 512u;
            memory.WriteU32(c.S0 + 49, c.V0);
        }

        // Shared step check: the step byte indexes the S6 rows, and the counter at S0-5 must equal
        // the row's first halfword.
        c.A0 = memory.ReadU8(c.S0 - 1);
        c.V1 = (uint)(short)memory.ReadU16(c.S0 - 5);
        c.A1 = c.A0 << 2;
        c.V0 = (c.A1 + c.S6);
        c.V0 = memory.ReadU16(c.V0 + 0);
        if (c.V1 != c.V0)
        {
            c.V0 = c.A0 < 10 ? 1u : 0u;
        }
        else
        {
            c.V0 = c.A0 < 10 ? 1u : 0u;
            if (c.V0 == 0u)
            {
                c.V0 = 0x800C0000;
            }
            else
            {
                c.V0 = 0x800C0000;
                c.V0 = (c.V0 + 21904);
                c.V0 = (c.A1 + c.V0);
                c.V0 = memory.ReadU32(c.V0 + 0);
                // Dispatch uses the code address read from 0x800C5590 + step*4.
                switch (c.V0)
                {
                    case 0x800285B8:
                        if (c.S4 == 0u)
                        {
                            memory.WriteU32(c.SP + 16, 0u);
                            c.A0 = 56u;
                            c.A1 = 0u;
                            c.A2 = c.S5;
                            c.A3 = c.A1;
                            c.RA = 0x80028644;
                            func_80066E28(c, m);
                        }
                        break;
                    case 0x800285CC:
                        c.V1 = memory.ReadU8(c.S3 - 14);
                        c.V0 = 1u;
                        if (c.V1 != c.V0)
                        {
                            c.V0 = 0x800F0000;
                            break;
                        }
                        c.V0 = 0x800F0000;
                        c.V1 = (uint)(short)memory.ReadU16(c.V0 - 5752);
                        c.V0 = c.V0 - 5752u;
                        memory.WriteU32(c.S0 + 45, c.V1);
                        c.V1 = (uint)(short)memory.ReadU16(c.V0 + 2);
                        memory.WriteU32(c.S0 + 49, c.V1);
                        c.V0 = (uint)(short)memory.ReadU16(c.V0 + 4);
                        memory.WriteU32(c.S0 + 53, c.V0);
                        break;
                    case 0x80028600:
                        c.V0 = (uint)(short)memory.ReadU16(c.S3 - 4);
                        memory.WriteU32(c.S0 + 45, c.V0);
                        c.V0 = (uint)(short)memory.ReadU16(c.S3 - 2);
                        memory.WriteU32(c.S0 + 49, c.V0);
                        c.V0 = (uint)(short)memory.ReadU16(c.S3 - 0);
                        memory.WriteU32(c.S0 + 53, c.V0);
                        break;
                    case 0x80028624:
                        if (c.S4 == 0u)
                        {
                            memory.WriteU32(c.SP + 16, 0u);
                            c.A0 = 55u;
                            c.A1 = 0u;
                            c.A2 = c.S5;
                            c.A3 = c.A1;
                            c.RA = 0x80028644;
                            func_80066E28(c, m);
                        }
                        break;
                    case 0x8002864C:
                        c.V0 = memory.ReadU8(c.S1 + 0);
                        c.V0 = c.V0 & 0xfe;
                        memory.WriteU8(c.S1 + 0, (byte)c.V0);
                        break;
                    case 0x8002865C:
                        break;
                    default:
                        // An unlisted address ends this method here through Dispatcher.
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }
            c.V0 = memory.ReadU8(c.S0 - 1);
            memory.WriteU16(c.S0 - 5, 0);
            c.V0 = (c.V0 + 1);
            memory.WriteU8(c.S0 - 1, (byte)c.V0);
            c.RA = 0x80028670;
            func_800A43B8(c, m);
            c.V1 = memory.ReadU8(c.S0 - 1);
            c.V1 = c.V1 << 2;
            c.V1 = (c.V1 + c.S6);
            c.A0 = memory.ReadU8(c.V1 + 2);
            c.V1 = c.A0 >> 1;
            c.V0 = c.V0 & c.V1;
            c.V1 = memory.ReadU8(c.S0 - 1);
            c.A0 = c.A0 + c.V0;
            memory.WriteU8(c.S0 + 1, (byte)c.A0);
            c.V1 = c.V1 << 2;
            c.V1 = (c.V1 + c.S6);
            c.V0 = memory.ReadU8(c.V1 + 3);
            memory.WriteU8(c.S0 + 0, (byte)c.V0);
        }
        // From this point on, the entry pass and the inner and outer loop advance are identical to
        // func_80028494.
        c.A0 = c.S2;
        c.RA = 0x800286B8;
        func_800289A0(c, m);
        c.S4 = c.S4 + 1u;
        c.S0 = c.S0 + 156u;
        c.S5 = c.S5 + 156u;
        c.V0 = (int)c.S4 < 3 ? 1u : 0u;
        if (c.V0 != 0u)
        {
            c.S2 = c.S2 + 156u;
            func_80028434(c, m);
            return;
        }

        c.S2 = c.S2 + 156u;
        c.S7 = c.S7 + 1u;
        c.S3 = c.S3 + 488u;
        c.V0 = (int)c.S7 < 6 ? 1u : 0u;
        if (c.V0 != 0u)
        {
            c.S1 = c.S1 + 488u;
            func_80028410(c, m);
            return;
        }
        c.S1 = c.S1 + 488u;

        // The final pass pops the caller's 0x40-byte frame.
        c.RA = memory.ReadU32(c.SP + 56);
        c.S7 = memory.ReadU32(c.SP + 52);
        c.S6 = memory.ReadU32(c.SP + 48);
        c.S5 = memory.ReadU32(c.SP + 44);
        c.S4 = memory.ReadU32(c.SP + 40);
        c.S3 = memory.ReadU32(c.SP + 36);
        c.S2 = memory.ReadU32(c.SP + 32);
        c.S1 = memory.ReadU32(c.SP + 28);
        c.S0 = memory.ReadU32(c.SP + 24);
        c.SP = c.SP + 0x40;
        return;
    }

    /// <summary>
    /// Enters before the shared step check. It may first call func_8003BDC8 at the half-way mark of
    /// the counter, then lowers the halfword at S2 by 5 with a floor at 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80028524(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        c.V0 = memory.ReadU8(c.S0 - 1);
        c.V0 = c.V0 << 2;
        c.V0 = (c.V0 + c.S6);
        // The row's target halfword is halved. With a target of 60, func_8003BDC8 runs when the
        // counter at S0-5 is 30, taking A0 = the word at S3-8, A1=A2=0 and A3=1.
        c.V0 = memory.ReadU16(c.V0 + 0);
        c.V1 = (uint)(short)memory.ReadU16(c.S0 - 5);
        c.V0 = c.V0 >> 1;
        if (c.V1 != c.V0)
        {
            c.A1 = 0u;
        }
        else
        {
            c.A1 = 0u;
            c.A0 = memory.ReadU32(c.S3 - 8);
            c.A2 = c.A1;
            c.A3 = 1u;
            c.RA = 0x80028558;
            func_8003BDC8(c, m);
        }
        // After subtracting 5, the <<16 moves bit 15 into the sign bit. For 100, 95 is kept; for
        // 3, the stored 0xFFFE is replaced by 0. Starting values of 0x8005 or more also test
        // negative and are cleared.
        c.V0 = memory.ReadU16(c.S2 + 0);
        c.V0 = c.V0 - 5u;
        memory.WriteU16(c.S2 + 0, (ushort)c.V0);
        c.V0 = c.V0 << 16;
        if ((int)c.V0 < 0)
        {
            memory.WriteU16(c.S2 + 0, 0);
        }
        // This is the same step check as in the first two methods, now run after the decrement.
        c.A0 = memory.ReadU8(c.S0 - 1);
        c.V1 = (uint)(short)memory.ReadU16(c.S0 - 5);
        c.A1 = c.A0 << 2;
        c.V0 = (c.A1 + c.S6);
        c.V0 = memory.ReadU16(c.V0 + 0);
        if (c.V1 != c.V0)
        {
            c.V0 = c.A0 < 10 ? 1u : 0u;
        }
        else
        {
            c.V0 = c.A0 < 10 ? 1u : 0u;
            if (c.V0 == 0u)
            {
                c.V0 = 0x800C0000;
            }
            else
            {
                c.V0 = 0x800C0000;
                c.V0 = (c.V0 + 21904);
                c.V0 = (c.A1 + c.V0);
                c.V0 = memory.ReadU32(c.V0 + 0);
                // The jump targets and their actions are the same as in func_80028494.
                switch (c.V0)
                {
                    case 0x800285B8:
                        if (c.S4 == 0u)
                        {
                            memory.WriteU32(c.SP + 16, 0u);
                            c.A0 = 56u;
                            c.A1 = 0u;
                            c.A2 = c.S5;
                            c.A3 = c.A1;
                            c.RA = 0x80028644;
                            func_80066E28(c, m);
                        }
                        break;
                    case 0x800285CC:
                        c.V1 = memory.ReadU8(c.S3 - 14);
                        c.V0 = 1u;
                        if (c.V1 != c.V0)
                        {
                            c.V0 = 0x800F0000;
                            break;
                        }
                        c.V0 = 0x800F0000;
                        c.V1 = (uint)(short)memory.ReadU16(c.V0 - 5752);
                        c.V0 = c.V0 - 5752u;
                        memory.WriteU32(c.S0 + 45, c.V1);
                        c.V1 = (uint)(short)memory.ReadU16(c.V0 + 2);
                        memory.WriteU32(c.S0 + 49, c.V1);
                        c.V0 = (uint)(short)memory.ReadU16(c.V0 + 4);
                        memory.WriteU32(c.S0 + 53, c.V0);
                        break;
                    case 0x80028600:
                        c.V0 = (uint)(short)memory.ReadU16(c.S3 - 4);
                        memory.WriteU32(c.S0 + 45, c.V0);
                        c.V0 = (uint)(short)memory.ReadU16(c.S3 - 2);
                        memory.WriteU32(c.S0 + 49, c.V0);
                        c.V0 = (uint)(short)memory.ReadU16(c.S3 - 0);
                        memory.WriteU32(c.S0 + 53, c.V0);
                        break;
                    case 0x80028624:
                        if (c.S4 == 0u)
                        {
                            memory.WriteU32(c.SP + 16, 0u);
                            c.A0 = 55u;
                            c.A1 = 0u;
                            c.A2 = c.S5;
                            c.A3 = c.A1;
                            c.RA = 0x80028644;
                            func_80066E28(c, m);
                        }
                        break;
                    case 0x8002864C:
                        c.V0 = memory.ReadU8(c.S1 + 0);
                        c.V0 = c.V0 & 0xfe;
                        memory.WriteU8(c.S1 + 0, (byte)c.V0);
                        break;
                    case 0x8002865C:
                        break;
                    default:
                        // Leaving through Dispatcher skips the func_800289A0 call for this entry.
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }
            c.V0 = memory.ReadU8(c.S0 - 1);
            memory.WriteU16(c.S0 - 5, 0);
            c.V0 = (c.V0 + 1);
            memory.WriteU8(c.S0 - 1, (byte)c.V0);
            c.RA = 0x80028670;
            func_800A43B8(c, m);
            c.V1 = memory.ReadU8(c.S0 - 1);
            c.V1 = c.V1 << 2;
            c.V1 = (c.V1 + c.S6);
            c.A0 = memory.ReadU8(c.V1 + 2);
            c.V1 = c.A0 >> 1;
            c.V0 = c.V0 & c.V1;
            c.V1 = memory.ReadU8(c.S0 - 1);
            c.A0 = c.A0 + c.V0;
            memory.WriteU8(c.S0 + 1, (byte)c.A0);
            c.V1 = c.V1 << 2;
            c.V1 = (c.V1 + c.S6);
            c.V0 = memory.ReadU8(c.V1 + 3);
            memory.WriteU8(c.S0 + 0, (byte)c.V0);
        }
        // The entry pass ends here and the loop tail follows.
        c.A0 = c.S2;
        c.RA = 0x800286B8;
        func_800289A0(c, m);
        c.S4 = c.S4 + 1u;
        c.S0 = c.S0 + 156u;
        c.S5 = c.S5 + 156u;
        c.V0 = (int)c.S4 < 3 ? 1u : 0u;
        if (c.V0 != 0u)
        {
            c.S2 = c.S2 + 156u;
            func_80028434(c, m);
            return;
        }
        // The outer advance runs only after the third entry of a group.
        c.S2 = c.S2 + 156u;
        c.S7 = c.S7 + 1u;
        c.S3 = c.S3 + 488u;
        c.V0 = (int)c.S7 < 6 ? 1u : 0u;
        if (c.V0 != 0u)
        {
            c.S1 = c.S1 + 488u;
            func_80028410(c, m);
            return;
        }
        c.S1 = c.S1 + 488u;

        // This restore matches the one in the other entry points.
        c.RA = memory.ReadU32(c.SP + 56);
        c.S7 = memory.ReadU32(c.SP + 52);
        c.S6 = memory.ReadU32(c.SP + 48);
        c.S5 = memory.ReadU32(c.SP + 44);
        c.S4 = memory.ReadU32(c.SP + 40);
        c.S3 = memory.ReadU32(c.SP + 36);
        c.S2 = memory.ReadU32(c.SP + 32);
        c.S1 = memory.ReadU32(c.SP + 28);
        c.S0 = memory.ReadU32(c.SP + 24);
        c.SP = c.SP + 0x40;
        return;
    }

    /// <summary>
    /// Begins directly at the step check, with no slot copy and no decrement beforehand.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80028578(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        c.A0 = memory.ReadU8(c.S0 - 1);
        c.V1 = (uint)(short)memory.ReadU16(c.S0 - 5);
        c.A1 = c.A0 << 2;
        c.V0 = (c.A1 + c.S6);
        c.V0 = memory.ReadU16(c.V0 + 0);
        if (c.V1 != c.V0)
        {
            c.V0 = c.A0 < 10 ? 1u : 0u;
        }
        else
        {
            // A step byte below 10 is required before the jump table at 0x800C5590 is read.
            c.V0 = c.A0 < 10 ? 1u : 0u;
            if (c.V0 == 0u)
            {
                c.V0 = 0x800C0000;
            }
            else
            {
                c.V0 = 0x800C0000;
                c.V0 = (c.V0 + 21904);
                c.V0 = (c.A1 + c.V0);
                c.V0 = memory.ReadU32(c.V0 + 0);
                // The action list is the same as in the methods above.
                switch (c.V0)
                {
                    case 0x800285B8:
                        if (c.S4 == 0u)
                        {
                            memory.WriteU32(c.SP + 16, 0u);
                            c.A0 = 56u;
                            c.A1 = 0u;
                            c.A2 = c.S5;
                            c.A3 = c.A1;
                            c.RA = 0x80028644;
                            func_80066E28(c, m);
                        }
                        break;
                    case 0x800285CC:
                        c.V1 = memory.ReadU8(c.S3 - 14);
                        c.V0 = 1u;
                        if (c.V1 != c.V0)
                        {
                            c.V0 = 0x800F0000;
                            break;
                        }

                        c.V0 = 0x800F0000;
                        c.V1 = (uint)(short)memory.ReadU16(c.V0 - 5752);
                        c.V0 = c.V0 - 5752u;
                        memory.WriteU32(c.S0 + 45, c.V1);
                        c.V1 = (uint)(short)memory.ReadU16(c.V0 + 2);
                        memory.WriteU32(c.S0 + 49, c.V1);
                        c.V0 = (uint)(short)memory.ReadU16(c.V0 + 4);
                        memory.WriteU32(c.S0 + 53, c.V0);
                        break;
                    case 0x80028600:
                        c.V0 = (uint)(short)memory.ReadU16(c.S3 - 4);
                        memory.WriteU32(c.S0 + 45, c.V0);
                        c.V0 = (uint)(short)memory.ReadU16(c.S3 - 2);
                        memory.WriteU32(c.S0 + 49, c.V0);
                        c.V0 = (uint)(short)memory.ReadU16(c.S3 - 0);
                        memory.WriteU32(c.S0 + 53, c.V0);
                        break;
                    case 0x80028624:
                        if (c.S4 == 0u)
                        {
                            memory.WriteU32(c.SP + 16, 0u);
                            c.A0 = 55u;
                            c.A1 = 0u;
                            c.A2 = c.S5;
                            c.A3 = c.A1;
                            c.RA = 0x80028644;
                            func_80066E28(c, m);
                        }
                        break;
                    case 0x8002864C:
                        c.V0 = memory.ReadU8(c.S1 + 0);
                        c.V0 = c.V0 & 0xfe;
                        memory.WriteU8(c.S1 + 0, (byte)c.V0);
                        break;
                    case 0x8002865C:
                        break;
                    default:
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }
            // The advance and reload from the next S6 row follow the same order as before; the
            // reload must come after the increment.
            c.V0 = memory.ReadU8(c.S0 - 1);
            memory.WriteU16(c.S0 - 5, 0);
            c.V0 = (c.V0 + 1);
            memory.WriteU8(c.S0 - 1, (byte)c.V0);
            c.RA = 0x80028670;
            func_800A43B8(c, m);
            c.V1 = memory.ReadU8(c.S0 - 1);
            c.V1 = c.V1 << 2;
            c.V1 = (c.V1 + c.S6);
            c.A0 = memory.ReadU8(c.V1 + 2);
            c.V1 = c.A0 >> 1;
            c.V0 = c.V0 & c.V1;
            c.V1 = memory.ReadU8(c.S0 - 1);
            c.A0 = c.A0 + c.V0;
            memory.WriteU8(c.S0 + 1, (byte)c.A0);
            c.V1 = c.V1 << 2;
            c.V1 = (c.V1 + c.S6);
            c.V0 = memory.ReadU8(c.V1 + 3);
            memory.WriteU8(c.S0 + 0, (byte)c.V0);
        }
        // func_800289A0 receives the current S2 before the pointers move.
        c.A0 = c.S2;
        c.RA = 0x800286B8;
        func_800289A0(c, m);
        c.S4 = c.S4 + 1u;
        c.S0 = c.S0 + 156u;
        c.S5 = c.S5 + 156u;
        c.V0 = (int)c.S4 < 3 ? 1u : 0u;
        if (c.V0 != 0u)
        {
            c.S2 = c.S2 + 156u;
            func_80028434(c, m);
            return;
        }
        // 488 bytes separate the S1 and S3 groups.
        c.S2 = c.S2 + 156u;
        c.S7 = c.S7 + 1u;
        c.S3 = c.S3 + 488u;
        c.V0 = (int)c.S7 < 6 ? 1u : 0u;
        if (c.V0 != 0u)
        {
            c.S1 = c.S1 + 488u;
            func_80028410(c, m);
            return;
        }
        c.S1 = c.S1 + 488u;

        // The epilogue runs only after S7 reaches 6.
        c.RA = memory.ReadU32(c.SP + 56);
        c.S7 = memory.ReadU32(c.SP + 52);
        c.S6 = memory.ReadU32(c.SP + 48);
        c.S5 = memory.ReadU32(c.SP + 44);
        c.S4 = memory.ReadU32(c.SP + 40);
        c.S3 = memory.ReadU32(c.SP + 36);
        c.S2 = memory.ReadU32(c.SP + 32);
        c.S1 = memory.ReadU32(c.SP + 28);
        c.S0 = memory.ReadU32(c.SP + 24);
        c.SP = c.SP + 0x40;
        return;
    }

    /// <summary>
    /// Runs the 0x800285B8 action on its own and then always advances the step. It does not compare
    /// the counter or check the limit of 10.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800285B8(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        // Only the first entry of a group makes the call, with A0=56 and A2=S5.
        if (c.S4 == 0u)
        {
            memory.WriteU32(c.SP + 16, 0u);
            c.A0 = 56u;
            c.A1 = 0u;
            c.A2 = c.S5;
            c.A3 = c.A1;
            c.RA = 0x80028644;
            func_80066E28(c, m);
        }

        // The step increments and the counter resets even when S4 is not 0.
        c.V0 = memory.ReadU8(c.S0 - 1);
        memory.WriteU16(c.S0 - 5, 0);
        c.V0 = (c.V0 + 1);
        memory.WriteU8(c.S0 - 1, (byte)c.V0);
        c.RA = 0x80028670;
        func_800A43B8(c, m);
        c.V1 = memory.ReadU8(c.S0 - 1);
        c.V1 = c.V1 << 2;
        c.V1 = (c.V1 + c.S6);
        c.A0 = memory.ReadU8(c.V1 + 2);
        c.V1 = c.A0 >> 1;
        c.V0 = c.V0 & c.V1;
        c.V1 = memory.ReadU8(c.S0 - 1);
        c.A0 = c.A0 + c.V0;
        memory.WriteU8(c.S0 + 1, (byte)c.A0);
        c.V1 = c.V1 << 2;
        c.V1 = (c.V1 + c.S6);
        c.V0 = memory.ReadU8(c.V1 + 3);
        memory.WriteU8(c.S0 + 0, (byte)c.V0);
        // After the reload, it joins the shared tail with A0 = S2.
        c.A0 = c.S2;
        c.RA = 0x800286B8;
        func_800289A0(c, m);
        c.S4 = c.S4 + 1u;
        c.S0 = c.S0 + 156u;
        c.S5 = c.S5 + 156u;
        c.V0 = (int)c.S4 < 3 ? 1u : 0u;
        if (c.V0 != 0u)
        {
            c.S2 = c.S2 + 156u;
            func_80028434(c, m);
            return;
        }

        // The outer-group test and advance follow the same rules as in the other methods.
        c.S2 = c.S2 + 156u;
        c.S7 = c.S7 + 1u;
        c.S3 = c.S3 + 488u;
        c.V0 = (int)c.S7 < 6 ? 1u : 0u;
        if (c.V0 != 0u)
        {
            c.S1 = c.S1 + 488u;
            func_80028410(c, m);
            return;
        }
        c.S1 = c.S1 + 488u;

        // This frame release is shared by every exit that does not loop.
        c.RA = memory.ReadU32(c.SP + 56);
        c.S7 = memory.ReadU32(c.SP + 52);
        c.S6 = memory.ReadU32(c.SP + 48);
        c.S5 = memory.ReadU32(c.SP + 44);
        c.S4 = memory.ReadU32(c.SP + 40);
        c.S3 = memory.ReadU32(c.SP + 36);
        c.S2 = memory.ReadU32(c.SP + 32);
        c.S1 = memory.ReadU32(c.SP + 28);
        c.S0 = memory.ReadU32(c.SP + 24);
        c.SP = c.SP + 0x40;
        return;
    }
}
