/*
 * Groups small game routines that work on a CPU register context and a memory interface. The
 * routines are a two-input table lookup that folds the signs and order of its inputs, a
 * column-wise fixed-point scaling of a packed 3x3 matrix of 16-bit values, setup of an object
 * returned by func_800A39FC, and a file loader. func_800A8EC8 must run before func_800A8FEC.
 * func_800A8EC8 stores a list of 32-byte file entries, a prefix value and a mode flag at fixed GP
 * offsets, and func_800A8FEC reads those same slots to find an entry by index and choose between a
 * CD sector-read path and a path through func_800BA4A4 and its companions. The remaining methods
 * either forward through a pointer table stored at a fixed address or read and swap 16-bit
 * globals, with results returned in V0.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using static ZalriVel.Runtime.Interrupts;

namespace Recompiled;

public static partial class MediEvil_game
{
    // func_800A8B00 (game:0x800A8B00)
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A8B00(CpuContext c, IMemory m)
    {
        // Maps signed A0 and A1 to a signed result in V0 through a table of signed 16-bit entries.
        // Both inputs are made non-negative, and the smaller is scaled by 1024 and divided by the
        // larger to form the index. The entry is then reflected to 1024 minus itself when A0 >=
        // A1, to 2048 minus the value when A1 was negative, and negated when A0 was negative.
        // Example: A0=3, A1=4 gives index 3072/4=768 and returns the entry at 768.
        var mem = (PSMemory)m;
        // A2 records that A1 was negative and A3 that A0 was negative; both flags are applied only
        // after the lookup, at L_800A8C98.
        c.A2 = 0;
        if ((int)c.A1 >= (int)0)
        {
            c.A3 = 0;
        }
        else
        {
            c.A3 = 0;
            c.A2 = 1;
            c.A1 = 0u - c.A1;
        }

        if ((int)c.A0 < (int)0)
        {
            c.A3 = 1;
            c.A0 = 0u - c.A0;
        }

        if (c.A1 == 0)
        {
            c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0);
            // Both inputs zero returns 0 before any division takes place.
            if (c.A0 == 0)
            {
                c.V0 = 0;
                return;
            }

            c.V0 = 0;
            c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0);
        }
        else
        {
            c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0);
        }

        // V0 is 1 when A0 < A1: A0 is then the dividend and the entry is used as is; otherwise the
        // roles swap and the result becomes 1024 minus the entry.
        if (c.V0 == 0)
        {
            c.V0 = 2145386496;
        }
        else
        {
            c.V0 = 2145386496;
            // The mask selects the high bits that a left shift by 10 would push into or past the
            // sign bit. When none are set, the dividend is scaled up by 1024 before dividing;
            // otherwise the divisor is scaled down by 1024 instead, so large inputs give about the
            // same ratio without overflow.
            c.V0 = c.A0 & c.V0;
            if (c.V0 == 0)
            {
                c.V0 = (uint)((int)c.A1 >> 10);
            }
            else
            {
                c.V0 = (uint)((int)c.A1 >> 10);
                if (c.V0 != 0)
                {
                    // Keeps int.MinValue divided by -1 from throwing in C#, yielding LO =
                    // int.MinValue and HI = 0 instead; the same guard appears at each division
                    // here.
                    if (c.A0 == 0x80000000u && c.V0 == 0xFFFFFFFFu)
                    {
                        c.LO = 0x80000000u;
                        c.HI = 0u;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.A0 / (int)c.V0);
                        c.HI = (uint)((int)c.A0 % (int)c.V0);
                    }
                }

                if (c.V0 == 0)
                {
                    // Bios.Break is reached only on a zero divisor or the int.MinValue by -1 case;
                    // every division in this method is followed by these two checks.
                    Bios.Break(c, m);
                }

                c.At = 0xFFFFFFFFu;
                if (c.V0 != c.At)
                {
                    c.At = 0x80000000u;
                }
                else
                {
                    c.At = 0x80000000u;
                    if (c.A0 == c.At)
                    {
                        Bios.Break(c, m);
                    }
                }

                // The quotient doubled is the byte offset of a 16-bit table entry.
                c.A0 = c.LO;
                c.V0 = c.A0 << 1;
                goto L_800A8C00;
            }

            // Example: A0=3, A1=4 gives (3 << 10) / 4 = 768.
            c.V0 = c.A0 << 10;
            if (c.A1 != 0)
            {
                if (c.V0 == 0x80000000u && c.A1 == 0xFFFFFFFFu)
                {
                    c.LO = 0x80000000u;
                    c.HI = 0u;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.A1);
                    c.HI = (uint)((int)c.V0 % (int)c.A1);
                }
            }

            if (c.A1 == 0)
            {
                Bios.Break(c, m);
            }

            c.At = 0xFFFFFFFFu;
            if (c.A1 != c.At)
            {
                c.At = 0x80000000u;
            }
            else
            {
                c.At = 0x80000000u;
                if (c.V0 == c.At)
                {
                    Bios.Break(c, m);
                }
            }

            c.A0 = c.LO;
            c.V0 = c.A0 << 1;
            L_800A8C00:
            c.V1 = 2148466688;
            c.V1 = c.V1 + c.V0;
            c.V1 = (uint)(short)mem.ReadU16(c.V1 - 26092);
            goto L_800A8C98;
        }

        // Path for A0 >= A1: the same two scaling choices with the roles swapped, dividing A1 by
        // A0. Example: A0=4, A1=3 gives index 768 and a result of 1024 minus that entry.
        c.V0 = c.A1 & c.V0;
        if (c.V0 == 0)
        {
            c.V0 = (uint)((int)c.A0 >> 10);
        }
        else
        {
            c.V0 = (uint)((int)c.A0 >> 10);
            if (c.V0 != 0)
            {
                if (c.A1 == 0x80000000u && c.V0 == 0xFFFFFFFFu)
                {
                    c.LO = 0x80000000u;
                    c.HI = 0u;
                }
                else
                {
                    c.LO = (uint)((int)c.A1 / (int)c.V0);
                    c.HI = (uint)((int)c.A1 % (int)c.V0);
                }
            }

            if (c.V0 == 0)
            {
                Bios.Break(c, m);
            }

            c.At = 0xFFFFFFFFu;
            if (c.V0 != c.At)
            {
                c.At = 0x80000000u;
            }
            else
            {
                c.At = 0x80000000u;
                if (c.A1 == c.At)
                {
                    Bios.Break(c, m);
                }
            }

            c.A0 = c.LO;
            c.V0 = c.A0 << 1;
            goto L_800A8C78;
        }

        c.V0 = c.A1 << 10;
        if (c.A0 != 0)
        {
            if (c.V0 == 0x80000000u && c.A0 == 0xFFFFFFFFu)
            {
                c.LO = 0x80000000u;
                c.HI = 0u;
            }
            else
            {
                c.LO = (uint)((int)c.V0 / (int)c.A0);
                c.HI = (uint)((int)c.V0 % (int)c.A0);
            }
        }

        if (c.A0 == 0)
        {
            Bios.Break(c, m);
        }

        c.At = 0xFFFFFFFFu;
        if (c.A0 != c.At)
        {
            c.At = 0x80000000u;
        }
        else
        {
            c.At = 0x80000000u;
            if (c.V0 == c.At)
            {
                Bios.Break(c, m);
            }
        }

        c.A0 = c.LO;
        c.V0 = c.A0 << 1;
        L_800A8C78:
        c.V1 = 2148466688;
        c.V1 = c.V1 + c.V0;
        c.V1 = (uint)(short)mem.ReadU16(c.V1 - 26092);
        c.V0 = 1024;
        // Reflects the entry about 1024 because the index came from A1/A0 rather than A0/A1.
        c.V1 = c.V0 - c.V1;
        // A negative A1 reflects the value about 2048, e.g. 300 becomes 1748.
        L_800A8C98:
        if (c.A2 == 0)
        {
            c.V0 = 2048;
        }
        else
        {
            c.V0 = 2048;
            c.V1 = c.V0 - c.V1;
        }

        // A negative A0 negates the final value; V0 carries the result in both branches.
        if (c.A3 == 0)
        {
            c.V0 = c.V1;
            return;
        }

        c.V0 = c.V1;
        c.V1 = 0u - c.V1;
        c.V0 = c.V1;
    }

    // func_800A8C80 (game:0x800A8C80)
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A8C80(CpuContext c, IMemory m)
    {
        // Scales, in place, a 3x3 matrix of signed 16-bit elements at A0 by the three words at A1.
        // Element k is multiplied by word k mod 3, so each column gets one factor, and the product
        // is shifted right by 12 so that a factor of 4096 leaves the element unchanged. Elements
        // are packed two per word, low half first, and A0 is returned in V0.
        var mem = (PSMemory)m;
        c.T3 = mem.ReadU32(c.A1 + 0);
        c.T4 = mem.ReadU32(c.A1 + 4);
        c.T5 = mem.ReadU32(c.A1 + 8);
        c.T0 = mem.ReadU32(c.A0 + 0);
        // Shifting left and then arithmetically right by 16 sign-extends the low half before the
        // multiply.
        c.T1 = c.T0 & 0xFFFFu;
        c.T1 = c.T1 << 16;
        c.T1 = (uint)((int)c.T1 >> 16);
        {
            // Only the low 32 bits of the product are kept; these equal the low word of a signed
            // multiply. The arithmetic shift by 12 then scales the result back, e.g. element 2048
            // times factor 8192 gives 16777216, which shifts to 4096.
            ulong product = (ulong)c.T1 * (ulong)c.T3; c.LO = (uint)product; c.HI = (uint)(product >> 32);
        }

        c.T1 = c.LO;
        c.T1 = (uint)((int)c.T1 >> 12);
        // Masking to 16 bits leaves the high half of the word free for the second element.
        c.T1 = c.T1 & 0xFFFFu;
        c.T2 = (uint)((int)c.T0 >> 16);
        {
            ulong product = (ulong)c.T2 * (ulong)c.T4; c.LO = (uint)product; c.HI = (uint)(product >> 32);
        }

        c.T2 = c.LO;
        c.T2 = (uint)((int)c.T2 >> 12);
        c.T2 = c.T2 << 16;
        c.T1 = c.T1 | c.T2;
        mem.WriteU32(c.A0 + 0, c.T1);
        c.T0 = mem.ReadU32(c.A0 + 4);
        c.T1 = c.T0 & 0xFFFFu;
        c.T1 = c.T1 << 16;
        c.T1 = (uint)((int)c.T1 >> 16);
        {
            ulong product = (ulong)c.T1 * (ulong)c.T5; c.LO = (uint)product; c.HI = (uint)(product >> 32);
        }

        c.T1 = c.LO;
        c.T1 = (uint)((int)c.T1 >> 12);
        c.T1 = c.T1 & 0xFFFFu;
        c.T2 = (uint)((int)c.T0 >> 16);
        {
            ulong product = (ulong)c.T2 * (ulong)c.T3; c.LO = (uint)product; c.HI = (uint)(product >> 32);
        }

        c.T2 = c.LO;
        c.T2 = (uint)((int)c.T2 >> 12);
        c.T2 = c.T2 << 16;
        c.T1 = c.T1 | c.T2;
        mem.WriteU32(c.A0 + 4, c.T1);
        c.T0 = mem.ReadU32(c.A0 + 8);
        c.T1 = c.T0 & 0xFFFFu;
        c.T1 = c.T1 << 16;
        c.T1 = (uint)((int)c.T1 >> 16);
        {
            ulong product = (ulong)c.T1 * (ulong)c.T4; c.LO = (uint)product; c.HI = (uint)(product >> 32);
        }

        c.T1 = c.LO;
        c.T1 = (uint)((int)c.T1 >> 12);
        c.T1 = c.T1 & 0xFFFFu;
        c.T2 = (uint)((int)c.T0 >> 16);
        {
            ulong product = (ulong)c.T2 * (ulong)c.T5; c.LO = (uint)product; c.HI = (uint)(product >> 32);
        }

        c.T2 = c.LO;
        c.T2 = (uint)((int)c.T2 >> 12);
        c.T2 = c.T2 << 16;
        c.T1 = c.T1 | c.T2;
        mem.WriteU32(c.A0 + 8, c.T1);
        c.T0 = mem.ReadU32(c.A0 + 12);
        c.T1 = c.T0 & 0xFFFFu;
        c.T1 = c.T1 << 16;
        c.T1 = (uint)((int)c.T1 >> 16);
        {
            ulong product = (ulong)c.T1 * (ulong)c.T3; c.LO = (uint)product; c.HI = (uint)(product >> 32);
        }

        c.T1 = c.LO;
        c.T1 = (uint)((int)c.T1 >> 12);
        c.T1 = c.T1 & 0xFFFFu;
        c.T2 = (uint)((int)c.T0 >> 16);
        {
            ulong product = (ulong)c.T2 * (ulong)c.T4; c.LO = (uint)product; c.HI = (uint)(product >> 32);
        }

        c.T2 = c.LO;
        c.T2 = (uint)((int)c.T2 >> 12);
        c.T2 = c.T2 << 16;
        c.T1 = c.T1 | c.T2;
        mem.WriteU32(c.A0 + 12, c.T1);
        c.T0 = mem.ReadU32(c.A0 + 16);
        // The ninth element is alone in the low half of the word at offset 16.
        c.T1 = c.T0 & 0xFFFFu;
        c.T1 = c.T1 << 16;
        c.T1 = (uint)((int)c.T1 >> 16);
        {
            ulong product = (ulong)c.T1 * (ulong)c.T5; c.LO = (uint)product; c.HI = (uint)(product >> 32);
        }

        c.T1 = c.LO;
        c.T1 = (uint)((int)c.T1 >> 12);
        // Unlike the other words, this shifted product is stored without masking, so the halfword
        // at offset 18 receives its upper 16 bits.
        mem.WriteU32(c.A0 + 16, c.T1);
        c.V0 = c.A0;
    }

    // func_800A8DC0 (game:0x800A8DC0)
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A8DC0(CpuContext c, IMemory m)
    {
        // Creates an object through func_800A39FC and initialises it. A0 and A3 are kept in S0 and
        // S1, and the callee receives bit 0 of A3 as A0, the caller's A1, A2 cut to 16 bits, and
        // the caller's A0 as A3. The returned object gets bits 0 to 2 set in its halfword at
        // offset 10, its words at 28 and 32 cleared, and its sub-block at offset 44 filled in.
        var mem = (PSMemory)m;
        c.SP = c.SP - 32;
        mem.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        mem.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A3;
        // Bit 0 of A3 chooses the layout, both for func_800A39FC and for how the sub-block's
        // record is filled below.
        c.A3 = c.A3 & 1;
        mem.WriteU32(c.SP + 24, c.RA);
        if (c.A3 == 0)
        {
            c.A0 = 0;
        }
        else
        {
            c.A0 = 0;
            c.A0 = 1;
        }

        c.A2 = c.A2 & 0xFFFFu;
        c.A3 = c.S0;
        c.RA = 2148175348;
        func_800A39FC(c, m);
        c.A1 = c.V0;
        c.V0 = mem.ReadU16(c.A1 + 10);
        c.A0 = mem.ReadU32(c.A1 + 44);
        mem.WriteU32(c.A1 + 28, 0);
        mem.WriteU32(c.A1 + 32, 0);
        c.V0 = c.V0 | 7;
        mem.WriteU16(c.A1 + 10, (ushort)c.V0);
        // The sub-block gets A3's low 16 bits in its first word and 32767 at offset 8.
        c.V0 = c.S1 & 0xFFFFu;
        mem.WriteU32(c.A0 + 0, c.V0);
        c.V0 = 32767;
        mem.WriteU16(c.A0 + 8, (ushort)c.V0);
        // With bit 0 set, the record pointed to by the sub-block's word at offset 4 only has its
        // first two words cleared.
        c.V0 = c.S1 & 1;
        if (c.V0 == 0)
        {
            c.V1 = 0;
        }
        else
        {
            c.V1 = 0;
            c.V0 = mem.ReadU32(c.A0 + 4);
            mem.WriteU32(c.V0 + 0, 0);
            mem.WriteU32(c.V0 + 4, 0);
            goto L_800A8E8C;
        }

        // Builds int.MaxValue in A2 for the four fill words.
        c.A2 = 2147418112;
        c.A0 = mem.ReadU32(c.A0 + 4);
        c.A2 = c.A2 | 65535;
        // Otherwise the record stores the caller's original A0 at offset 4 and zero halfwords at
        // offsets 0 and 2.
        mem.WriteU32(c.A0 + 4, c.S0);
        mem.WriteU16(c.A0 + 0, 0);
        mem.WriteU16(c.A0 + 2, 0);
        // Writes int.MaxValue to the words at offsets 8, 12, 16 and 20; the counter is compared on
        // its low 16 bits and the loop stops after index 3.
        c.V0 = c.V1 & 65535u;
        while (true)
        {
            Poll(c, m);
            c.V0 = c.V0 << 2;
            c.V0 = c.A0 + c.V0;
            mem.WriteU32(c.V0 + 8, c.A2);
            c.V1 = c.V1 + 1;
            c.V0 = c.V1 & 65535u;
            c.V0 = (uint)(c.V0 < 4 ? 1 : 0);
            if (c.V0 == 0)
            {
                break;
            }

            c.V0 = c.V1 & 65535u;
        }

        c.V0 = c.V1 & 65535u;
        L_800A8E8C:
        c.RA = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        // Returns the object from func_800A39FC, not its sub-block.
        c.V0 = c.A1;
        c.SP = c.SP + 32;
    }

    // func_800A8E94 (game:0x800A8E94)

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A8E94(CpuContext c, IMemory m)
    {
        // Forwards every argument register unchanged to func_800A3BE0 and saves RA on the stack
        // around the call; V0 is whatever that callee leaves.
        var mem = (PSMemory)m;
        c.SP = c.SP - 24;
        mem.WriteU32(c.SP + 16, c.RA);
        c.RA = 2148175524;
        func_800A3BE0(c, m);
        c.RA = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    // func_800A8EB4 (game:0x800A8EB4)

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A8EB4(CpuContext c, IMemory m)
    {
        // Sets bit 8 (value 256) of the halfword at offset 10 of the object in A0 and keeps the
        // other bits; func_800A8DC0 sets bits 0 to 2 of the same field.
        var mem = (PSMemory)m;
        c.V0 = mem.ReadU16(c.A0 + 10);
        c.V0 = c.V0 | 256;
        mem.WriteU16(c.A0 + 10, (ushort)c.V0);
    }

    // func_800A8EC8 (game:0x800A8EC8)
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A8EC8(CpuContext c, IMemory m)
    {
        // Registers a list of 32-byte entries, ended by one whose first word is zero, and resolves
        // each entry once. A1 goes to GP+2136, the list to GP+2140, and GP+2144 counts processed
        // entries from zero. GP+2132 is set to 1 only when A1 is zero, and that flag selects the
        // per-entry path; func_800A8FEC later reads all of these slots.
        var mem = (PSMemory)m;
        c.SP = c.SP - 32;
        mem.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        mem.WriteU32(c.SP + 28, c.RA);
        mem.WriteU32(c.SP + 24, c.S2);
        mem.WriteU32(c.SP + 20, c.S1);
        mem.WriteU32(c.GP + 2136, c.A1);
        mem.WriteU32(c.GP + 2140, c.S0);
        mem.WriteU32(c.GP + 2144, 0);
        if (c.A1 != 0)
        {
            c.V0 = 1;
        }
        else
        {
            c.V0 = 1;
            mem.WriteU32(c.GP + 2132, c.V0);
            goto L_800A8FD8;
        }

        mem.WriteU32(c.GP + 2132, 0);
        L_800A8FD8:
        c.V0 = mem.ReadU32(c.S0 + 0);
        if (c.V0 == 0)
        {
            c.S2 = 2148466688;
        }
        else
        {
            c.S2 = 2148466688;
            // S1 is a name buffer at a fixed address, rebuilt for every entry.
            c.S1 = c.S2 + 17408;
            do
            {
                Poll(c, m);
                c.V0 = mem.ReadU32(c.GP + 2132);
                if (c.V0 == 0)
                {
                    c.V0 = 2148466688;
                }
                else
                {
                    c.V0 = 2148466688;
                    c.T2 = c.V0 - 9744;
                    c.T1 = c.S2 + 17408;
                    // Two bytes from a fixed area start the buffer. func_800B2808 is then called
                    // on the buffer with the entry's first word, and again with an address 4 bytes
                    // into that same area.
                    c.A3 = (uint)(sbyte)mem.ReadU8(c.T2);
                    c.T0 = (uint)(sbyte)mem.ReadU8(c.T2 + 1);
                    mem.WriteU8(c.T1, (byte)c.A3);
                    mem.WriteU8(c.T1 + 1, (byte)c.T0);
                    c.A1 = mem.ReadU32(c.S0 + 0);
                    c.A0 = c.S1;
                    c.RA = 2148175692;
                    func_800B2808(c, m);
                    c.A0 = c.S1;
                    c.A1 = 2148466688;
                    c.A1 = c.A1 - 9740;
                    c.RA = 2148175708;
                    func_800B2808(c, m);
                    c.RA = 2148175716;
                    func_800A8684(c, m);
                    // CdSearchFile fills the record at entry offset 8, with the position first and
                    // the size at offset 12 read by func_800A8FEC. A zero result calls
                    // func_800A8690 and searches again, with no retry limit.
                    c.A0 = c.S0 + 8;
                    while (true)
                    {
                        Poll(c, m);
                        c.A1 = c.S2 + 17408;
                        c.RA = 2148175728;
                        CdSearchFile_game(c, m);
                        if (c.V0 != 0)
                        {
                            goto L_800A9188;
                        }

                        c.RA = 2148175744;
                        func_800A8690(c, m);
                        c.A0 = c.S0 + 8;
                    }
                }

                // With GP+2132 clear, func_800B9B94 starts the buffer from the GP+2136 value and
                // func_800B2808 adds the entry's first word. The result of func_800BA4A4 then goes
                // straight to func_800BA4C4.
                c.A1 = mem.ReadU32(c.GP + 2136);
                c.A0 = c.S1;
                c.RA = 2148175764;
                func_800B9B94(c, m);
                c.A1 = mem.ReadU32(c.S0 + 0);
                c.A0 = c.S1;
                c.RA = 2148175776;
                func_800B2808(c, m);
                c.A0 = c.S1;
                c.A1 = 0;
                c.A2 = c.A1;
                c.RA = 2148175792;
                func_800BA4A4(c, m);
                c.A0 = c.V0;
                c.RA = 2148175800;
                func_800BA4C4(c, m);
                L_800A9188:
                c.S0 = c.S0 + 32;
                c.V0 = mem.ReadU32(c.GP + 2144);
                c.V1 = mem.ReadU32(c.S0 + 0);
                c.V0 = c.V0 + 1;
                mem.WriteU32(c.GP + 2144, c.V0);
            } while (c.V1 != 0);
        }

        c.RA = mem.ReadU32(c.SP + 28);
        c.S2 = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    // func_800A8FEC (game:0x800A8FEC)
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A8FEC(CpuContext c, IMemory m)
    {
        // Loads the data for entry A0 of the list stored by func_800A8EC8 into the destination
        // found through entry offset 4. With GP+2132 set, it reserves a sector-rounded buffer,
        // reads with retries, copies word by word and releases the buffer. Otherwise it goes
        // through func_800BA4A4, func_800BAC58, func_800BA3E4 and func_800BA4C4. Both paths end
        // with func_800B5858, func_800BAC7C and func_800B5728 in that order.
        var mem = (PSMemory)m;
        c.SP = c.SP - 48;
        c.V0 = mem.ReadU32(c.GP + 2140);
        // Entries are 32 bytes, so the index is shifted left by 5; index 3 lands on byte 96 of the
        // list.
        c.A0 = c.A0 << 5;
        mem.WriteU32(c.SP + 40, c.RA);
        mem.WriteU32(c.SP + 36, c.S5);
        mem.WriteU32(c.SP + 32, c.S4);
        mem.WriteU32(c.SP + 28, c.S3);
        mem.WriteU32(c.SP + 24, c.S2);
        mem.WriteU32(c.SP + 20, c.S1);
        mem.WriteU32(c.SP + 16, c.S0);
        c.S4 = c.V0 + c.A0;
        c.V0 = mem.ReadU32(c.S4 + 4);
        c.V1 = mem.ReadU32(c.GP + 2132);
        // Entry offset 4 holds the address of a pointer, and that pointer's value is the
        // destination.
        c.S3 = mem.ReadU32(c.V0 + 0);
        if (c.V1 == 0)
        {
            c.A1 = 0;
        }
        else
        {
            c.A1 = 0;
            c.S1 = mem.ReadU32(c.S4 + 12);
            c.A0 = 4294965248;
            // Rounds the size at entry offset 12 up to whole 2048-byte units before func_800A403C
            // reserves it, e.g. 5000 becomes 6144.
            c.V0 = c.S1 + 2047;
            c.A0 = c.V0 & c.A0;
            c.RA = 2148175936;
            func_800A403C(c, m);
            c.S5 = c.V0;
            c.S2 = c.S5;
            // Puts a marker word at the start of the buffer so that a read leaving it untouched
            // can be detected after the sync.
            c.V0 = 3735879680;
            c.V0 = c.V0 | 48879;
            mem.WriteU32(c.S5, c.V0);
            c.RA = 2148175960;
            func_800A8684(c, m);
            c.S0 = 0;
            // Each try calls CdControlB with command 21 and the position at entry offset 8, then
            // CdRead for (size+2047) >> 11 sectors with mode 128, then CdReadSync with mode 0. Any
            // failure calls func_800A8690 and starts over.
            c.A0 = 21;
            while (true)
            {
                Poll(c, m);
                c.A1 = c.S4 + 8;
                c.A2 = c.S0;
                c.RA = 2148175980;
                CdControlB_game(c, m);
                if (c.V0 == 0)
                {
                    c.A0 = c.S1 + 2047;
                }
                else
                {
                    c.A0 = c.S1 + 2047;
                    c.A0 = c.A0 >> 11;
                    c.A1 = c.S2;
                    c.A2 = 128;
                    c.RA = 2148176004;
                    CdRead_game(c, m);
                    if (c.V0 != 0)
                    {
                        c.A1 = 2148466688;
                        c.A1 = c.A1 - 8680;
                        c.A0 = 0;
                        c.RA = 2148176028;
                        CdReadSync_game(c, m);
                        // Any of these counts as failure: either of bits 0 and 2 set in the byte
                        // at GP+2116, a sync result of -1, or a zero result with the marker still
                        // in place.
                        c.V1 = mem.ReadU8(c.GP + 2116);
                        c.V1 = c.V1 & 5;
                        if (c.V1 != 0)
                        {
                            c.A0 = c.V0;
                        }
                        else
                        {
                            c.A0 = c.V0;
                            c.V0 = 0xFFFFFFFFu;
                            if (c.A0 != c.V0)
                            {
                                // Any other non-zero result, or zero with the marker overwritten,
                                // leaves the loop with S0 still 0.
                                if (c.A0 != 0)
                                {
                                    c.V0 = 1;
                                    goto L_800A90E4;
                                }

                                c.V0 = 1;
                                c.V1 = 3735879680;
                                c.V0 = mem.ReadU32(c.S2 + 0);
                                c.V1 = c.V1 | 48879;
                                if (c.V0 != c.V1)
                                {
                                    c.V0 = 1;
                                    goto L_800A90E4;
                                }

                                c.V0 = 1;
                            }
                        }
                    }
                }

                // Failure paths end here; S0 equal to V0 sends the loop to a retry.
                c.S0 = 1;
                c.V0 = 1;
                L_800A90E4:
                if (c.S0 != c.V0)
                {
                    c.V0 = c.S1 + 3;
                    break;
                }

                c.V0 = c.S1 + 3;
                c.S0 = 0;
                c.RA = 2148176112;
                func_800A8690(c, m);
                c.A0 = 21;
            }

            // Converts the byte size to words, rounding up, e.g. 10 bytes gives 13 >> 2 = 3 words;
            // a size of zero skips the copy.
            c.S1 = c.V0 >> 2;
            c.V0 = c.S1;
            if (c.V0 == 0)
            {
                c.S1 = c.S1 - 1;
            }
            else
            {
                // S1 counts down from the word count minus one, and the loop stops after the copy
                // made with S1 at zero, so exactly the word count is copied.
                c.S1 = c.S1 - 1;
                while (true)
                {
                    Poll(c, m);
                    c.V0 = mem.ReadU32(c.S2 + 0);
                    c.S2 = c.S2 + 4;
                    c.V1 = c.S1;
                    c.S1 = c.S1 - 1;
                    mem.WriteU32(c.S3 + 0, c.V0);
                    if (c.V1 == 0)
                    {
                        break;
                    }

                    c.S3 = c.S3 + 4;
                }

                c.S3 = c.S3 + 4;
            }

            // Releases the buffer reserved by func_800A403C.
            c.A0 = c.S5;
            c.RA = 2148176172;
            func_800A42B4(c, m);
            goto L_800A91D8;
        }

        // Path with GP+2132 clear: the name is built in the same fixed buffer from the GP+2136
        // value and the entry's first word, and the result of func_800BA4A4 is passed as the first
        // argument of each following call.
        c.S0 = 2148466688;
        c.S0 = c.S0 + 17408;
        c.A1 = mem.ReadU32(c.GP + 2136);
        c.A0 = c.S0;
        c.RA = 2148176200;
        func_800B9B94(c, m);
        c.A1 = mem.ReadU32(c.S4 + 0);
        c.A0 = c.S0;
        c.RA = 2148176212;
        func_800B2808(c, m);
        c.A0 = c.S0;
        c.A1 = 0;
        c.A2 = c.A1;
        c.RA = 2148176228;
        func_800BA4A4(c, m);
        c.S0 = c.V0;
        c.A0 = c.S0;
        // The result of func_800BAC58 with third argument 2 becomes the length passed to
        // func_800BA3E4 together with the destination; a second call with 0 comes before that
        // read.
        c.A1 = 0;
        c.A2 = 2;
        c.RA = 2148176248;
        func_800BAC58(c, m);
        c.A0 = c.S0;
        c.A1 = 0;
        c.A2 = c.A1;
        c.S1 = c.V0;
        c.RA = 2148176268;
        func_800BAC58(c, m);
        c.A0 = c.S0;
        c.A1 = c.S3;
        c.A2 = c.S1;
        c.RA = 2148176284;
        func_800BA3E4(c, m);
        c.A0 = c.S0;
        c.RA = 2148176292;
        func_800BA4C4(c, m);
        L_800A91D8:
        c.RA = 2148176300;
        func_800B5858(c, m);
        c.RA = 2148176308;
        func_800BAC7C(c, m);
        c.RA = 2148176316;
        func_800B5728(c, m);
        c.RA = mem.ReadU32(c.SP + 40);
        c.S5 = mem.ReadU32(c.SP + 36);
        c.S4 = mem.ReadU32(c.SP + 32);
        c.S3 = mem.ReadU32(c.SP + 28);
        c.S2 = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 48;
    }

    // func_800A91E0 (game:0x800A91E0)

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A91E0(CpuContext c, IMemory m)
    {
        // Hands control to address 176 with 91 in T1 and the argument registers untouched; RA
        // still holds the caller's return address.
        c.T2 = 176;
        c.T1 = 91;
        Dispatcher.Call(c, m, c.T2);
    }

    // func_800A91F0 (game:0x800A91F0)
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A91F0(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // Calls the function whose address is word 12 of the table pointed to by a fixed word,
        // passing the argument registers through; V0 keeps the callee's result. The neighbouring
        // methods use words 8, 4 and 20 of the same table.
        c.V0 = 2148466688;
        c.V0 = mem.ReadU32(c.V0 - 19708);
        c.SP = c.SP - 24;
        mem.WriteU32(c.SP + 16, c.RA);
        c.V0 = mem.ReadU32(c.V0 + 12);
        c.RA = 2148176400;
        Dispatcher.Call(c, m, c.V0);
        c.RA = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    // func_800A9220 (game:0x800A9220)
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A9220(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // Same pattern as func_800A91F0, through table word 8.
        c.V0 = 2148466688;
        c.V0 = mem.ReadU32(c.V0 - 19708);
        c.SP = c.SP - 24;
        mem.WriteU32(c.SP + 16, c.RA);
        c.V0 = mem.ReadU32(c.V0 + 8);
        c.RA = 2148176448;
        Dispatcher.Call(c, m, c.V0);
        c.RA = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    // func_800A9250 (game:0x800A9250)
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A9250(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // Same pattern, through table word 4.
        c.V0 = 2148466688;
        c.V0 = mem.ReadU32(c.V0 - 19708);
        c.SP = c.SP - 24;
        mem.WriteU32(c.SP + 16, c.RA);
        c.V0 = mem.ReadU32(c.V0 + 4);
        c.RA = 2148176496;
        Dispatcher.Call(c, m, c.V0);
        c.RA = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    // func_800A9280 (game:0x800A9280)
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A9280(CpuContext c, IMemory m)
    {
        // Moves the caller's A0 into A1 and passes 4 as the first argument to table word 20;
        // func_800A92B4 calls the same word with the caller's arguments as given.
        var mem = (PSMemory)m;
        c.SP = c.SP - 24;
        c.V0 = 2148466688;
        c.V0 = mem.ReadU32(c.V0 - 19708);
        c.A1 = c.A0;
        mem.WriteU32(c.SP + 16, c.RA);
        c.V0 = mem.ReadU32(c.V0 + 20);
        c.A0 = 4;
        c.RA = 2148176548;
        Dispatcher.Call(c, m, c.V0);
        c.RA = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    // func_800A92B4 (game:0x800A92B4)
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A92B4(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // Calls table word 20 with the argument registers unchanged.
        c.V0 = 2148466688;
        c.V0 = mem.ReadU32(c.V0 - 19708);
        c.SP = c.SP - 24;
        mem.WriteU32(c.SP + 16, c.RA);
        c.V0 = mem.ReadU32(c.V0 + 20);
        c.RA = 2148176596;
        Dispatcher.Call(c, m, c.V0);
        c.RA = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    // func_800A92E4 (game:0x800A92E4)

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A92E4(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // Returns the zero-extended 16-bit value at a fixed address in V0.
        c.V0 = 2148466688;
        c.V0 = mem.ReadU16(c.V0 - 23938);
    }

    // func_800A92F4 (game:0x800A92F4)

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A92F4(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // Swaps a 16-bit value: V0 receives the old halfword at the address held in a fixed
        // pointer word, and the low 16 bits of A0 replace it.
        c.V1 = 2148466688;
        c.V1 = mem.ReadU32(c.V1 - 19700);
        c.V0 = mem.ReadU16(c.V1 + 0);
        mem.WriteU16(c.V1 + 0, (ushort)c.A0);
    }
}
