/*
 * Small numeric helpers run on an emulated register file and memory. Arguments arrive in A0–A3,
 * and further ones sit on the caller's stack from SP+16. Each result is left in V0, and routines
 * that call others save RA and any S registers they use in their own frame, restoring them before
 * returning. Two routines read the shared global record through the pointer word at 2148466688 −
 * 4484: one looks up a grid cell, the other copies fields into GP-relative globals. Four helpers
 * treat values modulo 4096, and the clamped stepper among them is built on the range test.
 * Products feed only LO into later steps, so anything beyond 32 bits wraps.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Maps the position in the A0 record to an entry of a grid held by the record at offset 108 of
    /// the shared global. The words at A0+0 and A0+8 are biased by 32768 and shifted right by the
    /// byte at +4. The second word gives the row, the first the column, and the byte at +0 is the
    /// row width. The signed 16-bit cell in the table at +8 selects an 8-byte entry of the array at
    /// +12. V0 receives that entry's address, or 0 when the cell holds −1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8005C20C(CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.V0 = 2148466688;
        c.A2 = 32768;
        c.V1 = a.ReadU32(c.V0 - 4484);
        c.V0 = a.ReadU32(c.A0 + 8);
        c.A3 = a.ReadU32(c.V1 + 108);
        c.V0 = c.V0 + c.A2;
        c.A1 = a.ReadU8(c.A3 + 4);
        c.V1 = a.ReadU8(c.A3);
        // The shift is arithmetic, so words below −32768 give negative rows or columns. Example:
        // second word −500, shift 10 gives 32268 >> 10 = 31.
        c.V0 = (uint)((int)c.V0 >> ((int)c.A1 & 31));
        long b = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)b;
        c.HI = (uint)(b >> 32);

        c.V0 = a.ReadU32(c.A0);
        c.V1 = a.ReadU32(c.A3 + 8);
        c.V0 = c.V0 + c.A2;
        c.V0 = (uint)((int)c.V0 >> ((int)c.A1 & 31));
        c.T0 = c.LO;
        // Continuing with first word 1000 and width 64: column 33768 >> 10 = 32, so the index is
        // 31·64 + 32 = 2016, read at byte offset 4032 of the cell table.
        c.V0 = c.V0 + c.T0;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + c.V1;
        c.A0 = (uint)(short)a.ReadU16(c.V0);
        c.V0 = 4294967295;
        // −1 marks an empty cell. Any other value, even a negative one, is scaled by 8 and added
        // to the entry base.
        if (c.A0 != c.V0)
        {
            c.V0 = c.A0 << 3;
            goto loc_8005C29C;
        }
        c.V0 = c.A0 << 3;
        c.V0 = 0;
        return;

    loc_8005C29C:
        c.V1 = a.ReadU32(c.A3 + 12);
        c.V0 = c.V1 + c.V0;
        return;
    }


    /// <summary>
    /// Returns 1 in V0 when the squared distance between the three-word points at A0 and A1
    /// (offsets 0, 4, 8) is strictly less than A2 as signed, else 0. Each square and the sum keep
    /// 32 bits, so a component gap above 46340 wraps. Example: gaps 3, 4, 0 give 25, so A2 = 26
    /// yields 1 and A2 = 25 yields 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8005C278(CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.V0 = a.ReadU32(c.A0);
        c.V1 = a.ReadU32(c.A1);
        c.V0 = c.V0 - c.V1;
        long b = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)b;
        c.HI = (uint)(b >> 32);
        // The differences go to a 16-byte area below the caller's stack pointer that is released
        // again before returning. The result depends only on registers.
        c.SP = c.SP - 16;
        a.WriteU32(c.SP, c.V0);
        c.V0 = a.ReadU32(c.A0 + 4);
        c.V1 = a.ReadU32(c.A1 + 4);
        c.T0 = c.LO;
        c.V0 = c.V0 - c.V1;
        long e = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)e;
        c.HI = (uint)(e >> 32);
        a.WriteU32(c.SP + 4, c.V0);
        c.V1 = a.ReadU32(c.A1 + 8);
        c.V0 = a.ReadU32(c.A0 + 8);
        c.A3 = c.LO;
        c.V0 = c.V0 - c.V1;
        long n = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)n;
        c.HI = (uint)(n >> 32);
        a.WriteU32(c.SP + 8, c.V0);
        c.V0 = c.T0 + c.A3;
        c.V1 = c.LO;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)((int)c.V0 < (int)c.A2 ? 1 : 0);
        c.SP = c.SP + 16;
        return;
    }


    /// <summary>
    /// Forms u = P2 − P0 and w = P2 − P1 on two axes and returns 1 in V0 when u·w ≤ 0, else 0. P0
    /// at A0 is read as 32-bit words at offsets 0 and 8. P1 at A1 and P2 at A2 are signed halfwords
    /// at offsets 0 and 4. Example on the first axis alone: P0 = 0, P1 = 10, P2 = 5 gives 5·(−5) =
    /// −25, so 1. P2 = 15 gives 15·5 = 75, so 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8005C2E4(CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.A3 = (uint)(short)a.ReadU16(c.A2);
        c.V0 = a.ReadU32(c.A0);
        c.SP = c.SP - 32;
        c.A3 = c.A3 - c.V0;
        a.WriteU32(c.SP, c.A3);
        c.T0 = (uint)(short)a.ReadU16(c.A2 + 4);
        c.V0 = a.ReadU32(c.A0 + 8);
        c.T0 = c.T0 - c.V0;
        a.WriteU32(c.SP + 8, c.T0);
        c.V0 = (uint)(short)a.ReadU16(c.A2);
        c.V1 = (uint)(short)a.ReadU16(c.A1);
        c.V0 = c.V0 - c.V1;
        long b = (long)(int)c.A3 * (long)(int)c.V0;
        c.LO = (uint)b;
        c.HI = (uint)(b >> 32);
        a.WriteU32(c.SP + 16, c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.A2 + 4);
        c.V1 = (uint)(short)a.ReadU16(c.A1 + 4);
        c.A0 = c.LO;
        c.V0 = c.V0 - c.V1;
        long e = (long)(int)c.T0 * (long)(int)c.V0;
        c.LO = (uint)e;
        c.HI = (uint)(e >> 32);
        a.WriteU32(c.SP + 24, c.V0);
        c.V1 = c.LO;
        c.V0 = c.A0 + c.V1;
        // Comparing with 1 makes a zero sum, such as P2 lying on either other point, count as 1.
        c.V0 = (uint)((int)c.V0 < 1 ? 1 : 0);
        c.SP = c.SP + 32;
        return;
    }


    /// <summary>
    /// Fills A2 entries of 8 bytes starting at A1. Each entry's first halfword is the halfword at
    /// A0 minus (first table value × first radius) &gt;&gt; 12. Its second is the halfword at A0+2
    /// minus (second table value × second radius) &gt;&gt; 12, and +4 gets zero. The table of
    /// four-byte pairs at 2148401152 + 4576 is indexed by a phase starting at 0 that advances by
    /// 4096 / A2 per entry, wrapping at 4096.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8005C354(CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.SP = c.SP - 72;
        a.WriteU32(c.SP + 48, c.S4);
        c.S4 = c.A2;
        c.V0 = 4096;
        // A zero count skips the division and leaves LO unchanged, but then the loop writes
        // nothing. Example: A2 = 3 gives step 1365 and phases 0, 1365, 2730. Counts above 4096
        // give step 0, so every entry uses phase 0.
        if (c.S4 != 0)
        {
            if (c.V0 == 2147483648 && c.S4 == 4294967295)
            {
                c.LO = 2147483648;
                c.HI = 0;
            }
            else
            {
                c.LO = (uint)((int)c.V0 / (int)c.S4);
                c.HI = (uint)((int)c.V0 % (int)c.S4);
            }
        }
        c.T2 = c.LO;
        a.WriteU32(c.SP + 64, c.FP);
        // After the 72-byte frame is opened, SP+88, +92, +96 and +100 are the caller's SP+16 to
        // SP+28. These are the fifth to eighth arguments.
        c.FP = a.ReadU32(c.SP + 88);
        c.T1 = c.A0;
        a.WriteU32(c.SP + 32, c.S0);
        c.S0 = 0;
        a.WriteU32(c.SP + 56, c.S6);
        c.S6 = a.ReadU32(c.SP + 96);
        c.T0 = c.S0;
        a.WriteU32(c.SP + 52, c.S5);
        c.S5 = c.A1;
        a.WriteU32(c.SP + 44, c.S3);
        c.S3 = c.S0;
        a.WriteU32(c.SP + 36, c.S1);
        c.S1 = c.S0;
        a.WriteU32(c.SP + 60, c.S7);
        c.S7 = a.ReadU32(c.SP + 100);
        c.A1 = c.A3;
        a.WriteU32(c.SP + 68, c.RA);
        a.WriteU32(c.SP + 40, c.S2);
        if ((int)c.S4 <= 0)
        {
            a.WriteU32(c.SP + 16, c.T2);
        }
        else
        {
            a.WriteU32(c.SP + 16, c.T2);
            c.S2 = c.S5 + 4;
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                // S1 is the position in a cycle of (eighth argument + 1) entries. At position 0
                // the radii are the plain A3 and fifth argument.
                if (c.S1 == 0)
                {
                    c.S0 = c.A1;
                    c.T0 = c.FP;
                }
                if (c.S7 == 0)
                {
                    c.A0 = c.S3 & 4095;
                }
                else
                {
                    c.A0 = c.S3 & 4095;
                    // At other positions the sixth argument scales both base radii as a 4096-based
                    // factor, so 2048 halves them.
                    if (c.S1 != 0)
                    {
                        c.S0 = a.ReadU32(c.SP + 92);
                        if (c.S6 == 0)
                        {
                            long b = (long)(int)c.FP * (long)(int)c.S0;
                            c.LO = (uint)b;
                            c.HI = (uint)(b >> 32);
                        }
                        else
                        {
                            long e = (long)(int)c.FP * (long)(int)c.S0;
                            c.LO = (uint)e;
                            c.HI = (uint)(e >> 32);
                            // A1 and T1 are parked in the frame because the call may overwrite
                            // them, while S registers survive it.
                            a.WriteU32(c.SP + 24, c.A1);
                            a.WriteU32(c.SP + 28, c.T1);
                            c.RA = 0x8005C3FC;
                            func_800A43B8(c, m);
                            if (c.S6 != 0)
                            {
                                if (c.V0 == 2147483648 && c.S6 == 4294967295)
                                {
                                    c.LO = 2147483648;
                                    c.HI = 0;
                                }
                                else
                                {
                                    // When the seventh argument is nonzero, the call's result
                                    // modulo it is added to the factor. C# % keeps the dividend's
                                    // sign, so the amount lies strictly between −|seventh| and
                                    // +|seventh|.
                                    c.LO = (uint)((int)c.V0 / (int)c.S6);
                                    c.HI = (uint)((int)c.V0 % (int)c.S6);
                                }
                            }
                            c.V1 = c.HI;
                            c.S0 = c.S0 + c.V1;
                            c.T1 = a.ReadU32(c.SP + 28);
                            c.A1 = a.ReadU32(c.SP + 24);
                            long n = (long)(int)c.FP * (long)(int)c.S0;
                            c.LO = (uint)n;
                            c.HI = (uint)(n >> 32);
                        }
                        c.V1 = c.LO;
                        long p = (long)(int)c.A1 * (long)(int)c.S0;
                        c.LO = (uint)p;
                        c.HI = (uint)(p >> 32);
                        c.T0 = (uint)((int)c.V1 >> 12);
                        c.V0 = c.LO;
                        c.S0 = (uint)((int)c.V0 >> 12);
                    }
                    c.S1 = c.S1 + 1;
                    // S1 resets once it exceeds the eighth argument. With eighth = 2 the positions
                    // run 0, 1, 2, 0, …, giving one plain entry then two scaled ones. With eighth
                    // = 0 S1 never advances and every entry is plain.
                    c.V0 = (uint)((int)c.S7 < (int)c.S1 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        c.A0 = c.S3 & 4095;
                    }
                    else
                    {
                        c.A0 = c.S3 & 4095;
                        c.S1 = 0;
                    }
                }
                // Phase & 4095 times 4 addresses one pair, its first halfword at +0 and its second
                // at +2.
                c.A0 = c.A0 << 2;
                c.T2 = 2148401152;
                c.T2 = c.T2 + 4576;
                c.A0 = c.A0 + c.T2;
                c.V0 = (uint)(short)a.ReadU16(c.A0);
                long r = (long)(int)c.V0 * (long)(int)c.S0;
                c.LO = (uint)r;
                c.HI = (uint)(r >> 32);
                c.V0 = a.ReadU16(c.T1);
                c.T2 = c.LO;
                c.V1 = (uint)((int)c.T2 >> 12);
                c.V0 = c.V0 - c.V1;
                // Only the low 16 bits are stored, so results outside the halfword range wrap.
                a.WriteU16(c.S5, (ushort)c.V0);
                c.V0 = (uint)(short)a.ReadU16(c.A0 + 2);
                long v = (long)(int)c.V0 * (long)(int)c.T0;
                c.LO = (uint)v;
                c.HI = (uint)(v >> 32);
                c.S4 = c.S4 - 1;
                c.T2 = a.ReadU32(c.SP + 16);
                c.V1 = a.ReadU16(c.T1 + 2);
                c.S5 = c.S5 + 8;
                a.WriteU16(c.S2, (ushort)0);
                // The step is reloaded from the frame because T2 served as a temporary above.
                c.S3 = c.S3 + c.T2;
                c.S3 = c.S3 & 4095;
                c.T2 = c.LO;
                c.V0 = (uint)((int)c.T2 >> 12);
                c.V1 = c.V1 - c.V0;
                a.WriteU16(c.S2 - 2, (ushort)c.V1);
                if ((int)c.S4 <= 0)
                {
                    break;
                }
                c.S2 = c.S2 + 8;
            }
            c.S2 = c.S2 + 8;
        }
        c.RA = a.ReadU32(c.SP + 68);
        c.FP = a.ReadU32(c.SP + 64);
        c.S7 = a.ReadU32(c.SP + 60);
        c.S6 = a.ReadU32(c.SP + 56);
        c.S5 = a.ReadU32(c.SP + 52);
        c.S4 = a.ReadU32(c.SP + 48);
        c.S3 = a.ReadU32(c.SP + 44);
        c.S2 = a.ReadU32(c.SP + 40);
        c.S1 = a.ReadU32(c.SP + 36);
        c.S0 = a.ReadU32(c.SP + 32);
        c.SP = c.SP + 72;
        return;
    }


    /// <summary>
    /// Packs the halfwords at A0, A0+4 and A0+8 into three consecutive stack halfwords. It passes
    /// them to func_800344A0 with the record at 2148466688 − 7384 and a pair chosen by A1: 16384
    /// gives (16384, 65535), 49152 gives (49152, 512), and 0 gives (0, 0). Any other A1 returns
    /// 0xFFFFFFFF without the call. When the call returns 1, V0 gets the halfword at offset 18 of
    /// the object pointed to at offset 24 of that record; otherwise it gets 0xFFFFFFFF.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8005C4E8(CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.SP = c.SP - 40;
        a.WriteU32(c.SP + 32, c.RA);
        a.WriteU32(c.SP + 28, c.S1);
        a.WriteU32(c.SP + 24, c.S0);
        c.V0 = a.ReadU16(c.A0);
        a.WriteU16(c.SP + 16, (ushort)c.V0);
        c.V0 = a.ReadU16(c.A0 + 4);
        a.WriteU16(c.SP + 18, (ushort)c.V0);
        c.V0 = a.ReadU16(c.A0 + 8);
        a.WriteU16(c.SP + 20, (ushort)c.V0);
        c.V0 = 16384;
        if (c.A1 == c.V0)
        {
            c.S0 = 4294967295;
        }
        else
        {
            c.S0 = 4294967295;
            // An unsigned split: among values up to 16384 only 0 continues, and above it only
            // 49152 does.
            c.V0 = (uint)(c.A1 < 16385 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = 49152;
            }
            else
            {
                c.V0 = 49152;
                if (c.A1 == 0)
                {
                    c.V0 = c.S0;
                    goto loc_8005C544;
                }
                c.V0 = c.S0;
                goto loc_8005C598;
            }
            if (c.A1 != c.V0)
            {
                c.V0 = c.S0;
                goto loc_8005C598;
            }
            c.V0 = c.S0;
            c.A0 = c.SP + 16;
            c.V0 = 2148466688;
            // S1 keeps the record address across the call, since callees preserve S registers.
            c.S1 = c.V0 - 7384;
            c.A1 = c.S1;
            c.A2 = 49152;
            c.A3 = 512;
            goto loc_8005C530;
        }
        c.A0 = c.SP + 16;
        c.V0 = 2148466688;
        c.S1 = c.V0 - 7384;
        c.A1 = c.S1;
        c.A2 = 16384;
        c.A3 = 65535;
        goto loc_8005C530;

    loc_8005C544:
        c.A0 = c.SP + 16;
        c.V0 = 2148466688;
        c.S1 = c.V0 - 7384;
        c.A1 = c.S1;
        c.A2 = 0;
        c.A3 = c.A2;

    loc_8005C530:
        c.RA = 0x8005C5A4;
        func_800344A0(c, m);
        c.V1 = 1;
        if (c.V0 != c.V1)
        {
            c.V0 = c.S0;
        }
        else
        {
            c.V0 = c.S0;
            c.V0 = a.ReadU32(c.S1 + 24);
            c.S0 = a.ReadU16(c.V0 + 18);
            c.V0 = c.S0;
        }

    loc_8005C598:
        c.RA = a.ReadU32(c.SP + 32);
        c.S1 = a.ReadU32(c.SP + 28);
        c.S0 = a.ReadU32(c.SP + 24);
        c.SP = c.SP + 40;
        return;
    }


    /// <summary>
    /// Writes digit characters through a cursor. A0 is the address of a word holding the next byte
    /// address, and that word is advanced after each character. A1 is the value and A2 the field
    /// width N. The word table at 2148401152 − 30540 is indexed by digit position, and V0 returns
    /// the count of characters written. When A1 is at or above entry N (unsigned), N '9' characters
    /// are written instead. No terminator is added.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8005C5D8(CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.T0 = 0;
        c.V0 = 2148401152;
        c.V1 = c.V0 - 30540;
        c.V0 = c.A2 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = a.ReadU32(c.V0);
        c.V0 = (uint)(c.A1 < c.V0 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.A3 = c.A2 - 1;
        }
        else
        {
            c.A3 = c.A2 - 1;
            if ((int)c.A3 < 0)
            {
                c.V1 = 57;
            }
            else
            {
                c.V1 = 57;
                while (true)
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = a.ReadU32(c.A0);
                    a.WriteU8(c.V0, (byte)c.V1);
                    c.V0 = a.ReadU32(c.A0);
                    c.A3 = c.A3 - 1;
                    c.V0 = c.V0 + 1;
                    if ((int)c.A3 < 0)
                    {
                        break;
                    }
                    a.WriteU32(c.A0, c.V0);
                }
                a.WriteU32(c.A0, c.V0);
            }
            c.T0 = c.A2;
            goto loc_8005C6B8;
        }

        // Otherwise positions N−1 down to 0 are visited. A2 walks the table backwards, and T2
        // keeps its start so position 0 can be recognised.
        if ((int)c.A3 < 0)
        {
            c.V0 = c.A3 << 2;
        }
        else
        {
            c.V0 = c.A3 << 2;
            c.A2 = c.V0 + c.V1;
            c.T1 = c.V0;
            c.T2 = c.V1;
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.A2);
                // The digit is how many times the entry fits in the remaining value, found by
                // repeated subtraction. Example: remaining 25, entry 10: 15 and 5 stay
                // non-negative, −5 stops, so the digit is 2.
                c.A1 = c.A1 - c.V0;
                if ((int)c.A1 < 0)
                {
                    c.V1 = 0;
                }
                else
                {
                    c.V1 = 0;
                    c.V0 = 2148401152;
                    c.V0 = c.V0 - 30540;
                    c.V0 = c.T1 + c.V0;
                    c.V0 = a.ReadU32(c.V0);
                    while (true)
                    {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.A1 = c.A1 - c.V0;
                        if ((int)c.A1 < 0)
                        {
                            break;
                        }
                        c.V1 = c.V1 + 1;
                    }
                    c.V1 = c.V1 + 1;
                }
                // Leading zeros are dropped until a digit has been written (T0 > 0). Position 0 is
                // always written, so a zero value yields one '0' and V0 = 1.
                if ((int)c.T0 > 0 || (int)c.V1 > 0 || c.A2 == c.T2)
                {
                    c.V0 = a.ReadU32(c.A0);
                    c.V1 = c.V1 + 48;
                    a.WriteU8(c.V0, (byte)c.V1);
                    c.V0 = a.ReadU32(c.A0);
                    c.T0 = c.T0 + 1;
                    c.V0 = c.V0 + 1;
                    a.WriteU32(c.A0, c.V0);
                }
                c.V0 = a.ReadU32(c.A2);
                c.A2 = c.A2 - 4;
                c.T1 = c.T1 - 4;
                c.A3 = c.A3 - 1;
                if ((int)c.A3 < 0)
                {
                    break;
                }
                // Adding the entry back undoes the subtraction that went negative, on both paths.
                // In the example above, 5 remains.
                c.A1 = c.A1 + c.V0;
            }
            c.A1 = c.A1 + c.V0;
        }

    loc_8005C6B8:
        c.V0 = c.T0;
        return;
    }


    /// <summary>
    /// Returns A0 − A1 after both are reduced modulo 4096, wrapped into −2048..2048. Example: A0 =
    /// 100, A1 = 4000 gives −3900, below −2048, and &amp; 4095 turns it into 196. Swapped, 3900 ≥
    /// 2049 becomes −196. Exactly ±2048 stay as they are.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8005C6CC(CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        c.A0 = c.A0 & 4095;
        c.A1 = c.A1 & 4095;
        c.A0 = c.A0 - c.A1;
        if ((int)c.A0 >= 0)
        {
            c.V0 = (uint)((int)c.A0 < 2049 ? 1 : 0);
        }
        else
        {
            c.V0 = (uint)((int)c.A0 < 2049 ? 1 : 0);
            c.V0 = (uint)((int)c.A0 < -2048 ? 1 : 0);
            if (c.V0 == 0)
            {
                goto loc_8005C6F8;
            }
            c.A0 = c.A0 & 4095;
            goto loc_8005C6F8;
        }
        if (c.V0 == 0)
        {
            c.A0 = c.A0 - 4096;
        }

    loc_8005C6F8:
        c.V0 = c.A0;
        return;
    }


    /// <summary>
    /// Picks whichever of A1 and A2 is nearer to A0 modulo 4096 and returns (distance &lt;&lt; 16)
    /// | candidate. Each distance is the difference &amp; 4095, folded to 4096 − d when above 2048,
    /// so it lies in 0..2048. Ties go to A2. Example: A0 = 100, A1 = 4000, A2 = 300 give distances
    /// 196 and 200, so V0 = (196 &lt;&lt; 16) | 4000. The candidate is OR'd in as passed.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8005C708(CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        c.V0 = c.A0 - c.A1;
        c.A3 = c.V0 & 4095;
        c.V0 = (uint)((int)c.A3 < 2049 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V0 = c.A0 - c.A2;
        }
        else
        {
            c.V0 = c.A0 - c.A2;
            c.V0 = 4096;
            c.A3 = c.V0 - c.A3;
            c.V0 = c.A0 - c.A2;
        }

        c.V1 = c.V0 & 4095;
        c.V0 = (uint)((int)c.V1 < 2049 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V0 = (uint)((int)c.A3 < (int)c.V1 ? 1 : 0);
        }
        else
        {
            c.V0 = (uint)((int)c.A3 < (int)c.V1 ? 1 : 0);
            c.V0 = 4096;
            c.V1 = c.V0 - c.V1;
            c.V0 = (uint)((int)c.A3 < (int)c.V1 ? 1 : 0);
        }

        if (c.V0 == 0)
        {
            c.V0 = c.V1 << 16;
            c.V0 = c.V0 | c.A2;
            return;
        }
        c.V0 = c.A3 << 16;
        c.V0 = c.V0 | c.A1;
        return;
    }


    /// <summary>
    /// Returns 1 when A0 lies in the half-open range [A1, A2), all reduced modulo 4096, else 0. If
    /// A2 ≥ A1 the test is A1 ≤ A0 &lt; A2, so equal bounds form an empty range. If A2 &lt; A1 the
    /// range wraps and the test is A0 ≥ A1 or A0 &lt; A2. Example: A1 = 4000, A2 = 100: A0 = 50
    /// gives 1, A0 = 2000 gives 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8005C764(CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        c.V1 = 0;
        c.A1 = c.A1 & 4095;
        c.A2 = c.A2 & 4095;
        c.V0 = (uint)((int)c.A2 < (int)c.A1 ? 1 : 0);
        if (c.V0 == 0)
        {
            c.A0 = c.A0 & 4095;
        }
        else
        {
            c.A0 = c.A0 & 4095;
            c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = (uint)((int)c.A0 < (int)c.A2 ? 1 : 0);
                goto loc_8005C794;
            }
            c.V0 = (uint)((int)c.A0 < (int)c.A2 ? 1 : 0);
            goto loc_8005C78C;
        }
        c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V0 = (uint)((int)c.A0 < (int)c.A2 ? 1 : 0);
            goto loc_8005C79C;
        }
        c.V0 = (uint)((int)c.A0 < (int)c.A2 ? 1 : 0);

    loc_8005C78C:
        if (c.V0 == 0)
        {
            goto loc_8005C79C;
        }

    loc_8005C794:
        c.V1 = 1;

    loc_8005C79C:
        c.V0 = c.V1;
        return;
    }


    /// <summary>
    /// Steps A0 by A2 modulo 4096 toward the target A1 and returns the new value. It returns the
    /// target instead when already equal or when the step carries past it. For the overshoot test,
    /// a positive step asks func_8005C764 whether the new value lies in [target, start), a negative
    /// one whether it lies in [start, target). Example: start 4000, target 50, step 100 gives 4,
    /// outside [50, 4000), so 4 is returned. From 4 the next value is 104, inside the wrapped [50,
    /// 4), so 50 is returned.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8005C7B0(CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.SP = c.SP - 32;
        c.V1 = c.A0;
        a.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A1;
        a.WriteU32(c.SP + 24, c.RA);
        if (c.V1 != c.S1)
        {
            a.WriteU32(c.SP + 16, c.S0);
        }
        else
        {
            a.WriteU32(c.SP + 16, c.S0);
            c.V0 = c.S1;
            goto loc_8005C87C;
        }

        c.V0 = c.V1 + c.A2;
        if ((int)c.A2 <= 0)
        {
            c.S0 = c.V0 & 4095;
        }
        else
        {
            c.S0 = c.V0 & 4095;
            c.A0 = c.S0;
            c.A1 = c.S1;
            c.A2 = c.V1;
            goto loc_8005C854;
        }

        c.A0 = c.S0;
        c.A1 = c.V1;
        c.A2 = c.S1;

    loc_8005C854:
        c.RA = 0x8005C804;
        func_8005C764(c, m);

        if (c.V0 == 0)
        {
            c.V0 = c.S0;
        }
        else
        {
            c.V0 = c.S0;
            c.S0 = c.S1;
            c.V0 = c.S0;
        }

    loc_8005C87C:
        c.RA = a.ReadU32(c.SP + 24);
        c.S1 = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
        return;
    }


    /// <summary>
    /// Passes two signed halfwords of the record at A0 to func_800A8B00: the one at +12 when A1 is
    /// 1, otherwise the one at +4, together with the one at +16. A negative result is raised by
    /// 4096, so −4096..−1 land in 0..4095.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8005C828(CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.SP = c.SP - 24;
        a.WriteU32(c.SP + 16, c.RA);
        c.V0 = 1;
        if (c.A1 != c.V0)
        {
            c.V1 = c.A0;
        }
        else
        {
            c.V1 = c.A0;
            c.A0 = (uint)(short)a.ReadU16(c.V1 + 12);
            goto loc_8005C860;
        }

        c.A0 = (uint)(short)a.ReadU16(c.V1 + 4);

    loc_8005C860:
        c.A1 = (uint)(short)a.ReadU16(c.V1 + 16);
        c.RA = 0x8005C858;
        func_800A8B00(c, m);

        if ((int)c.V0 < 0)
        {
            c.V0 = c.V0 + 4096;
        }

        c.RA = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }


    /// <summary>
    /// Takes a point of three words at A0 and three signed halfwords at A1. func_800A4BCC fills
    /// three halfwords in the frame from A1, and their dot product with the point is shifted right
    /// by 11. Each output word at A2 is the point's component minus (A1 component × that value)
    /// &gt;&gt; 12. Example: if the helper yields (4096, 0, 0), with point x 100 and A1 x 2048, the
    /// dot is 409600 &gt;&gt; 11 = 200 and output x is 100 − (2048·200 &gt;&gt; 12) = 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8005C874(CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.SP = c.SP - 40;
        a.WriteU32(c.SP + 24, c.S0);
        c.S0 = c.A0;
        a.WriteU32(c.SP + 28, c.S1);
        c.S1 = c.A1;
        a.WriteU32(c.SP + 32, c.S2);
        c.S2 = c.A2;
        c.A0 = c.S1;
        a.WriteU32(c.SP + 36, c.RA);
        c.A1 = c.SP + 16;
        c.RA = 0x8005C8A0;
        func_800A4BCC(c, m);
        c.V0 = (uint)(short)a.ReadU16(c.SP + 16);
        c.A1 = a.ReadU32(c.S0);
        long b = (long)(int)c.V0 * (long)(int)c.A1;
        c.LO = (uint)b;
        c.HI = (uint)(b >> 32);
        c.V1 = (uint)(short)a.ReadU16(c.SP + 18);
        c.V0 = a.ReadU32(c.S0 + 4);
        c.A2 = c.LO;
        long e = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)e;
        c.HI = (uint)(e >> 32);
        c.V1 = (uint)(short)a.ReadU16(c.SP + 20);
        c.A0 = c.LO;
        c.V0 = a.ReadU32(c.S0 + 8);
        long n = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)n;
        c.HI = (uint)(n >> 32);
        c.A0 = c.A2 + c.A0;
        // S1 still holds the original A1 pointer because S registers survive the call; the A1
        // register itself now holds the point's x.
        c.V0 = (uint)(short)a.ReadU16(c.S1);
        c.V1 = c.LO;
        c.A0 = c.A0 + c.V1;
        // The shift is arithmetic, so negative sums round toward minus infinity.
        c.A0 = (uint)((int)c.A0 >> 11);
        long p = (long)(int)c.V0 * (long)(int)c.A0;
        c.LO = (uint)p;
        c.HI = (uint)(p >> 32);
        c.V1 = c.LO;
        c.V0 = (uint)((int)c.V1 >> 12);
        c.A1 = c.A1 - c.V0;
        a.WriteU32(c.S2, c.A1);
        c.V0 = (uint)(short)a.ReadU16(c.S1 + 2);
        long r = (long)(int)c.V0 * (long)(int)c.A0;
        c.LO = (uint)r;
        c.HI = (uint)(r >> 32);
        c.V0 = a.ReadU32(c.S0 + 4);
        c.V1 = c.LO;
        c.V1 = (uint)((int)c.V1 >> 12);
        c.V0 = c.V0 - c.V1;
        a.WriteU32(c.S2 + 4, c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.S1 + 4);
        long v = (long)(int)c.V0 * (long)(int)c.A0;
        c.LO = (uint)v;
        c.HI = (uint)(v >> 32);
        c.V0 = a.ReadU32(c.S0 + 8);
        c.V1 = c.LO;
        c.V1 = (uint)((int)c.V1 >> 12);
        c.V0 = c.V0 - c.V1;
        a.WriteU32(c.S2 + 8, c.V0);
        c.RA = a.ReadU32(c.SP + 36);
        c.S2 = a.ReadU32(c.SP + 32);
        c.S1 = a.ReadU32(c.SP + 28);
        c.S0 = a.ReadU32(c.SP + 24);
        c.SP = c.SP + 40;
        return;
    }


    /// <summary>
    /// Reads the record pointed to at offset 84 of the shared global record, the same pointer word
    /// func_8005C20C reads. Its word at +12 goes to GP+1512 and its halfword at +8 to GP+1516, and
    /// the low byte of A0 goes to GP+1518.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8005C958(CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.V0 = 2148466688;
        c.V1 = a.ReadU32(c.V0 - 4484);
        c.V0 = a.ReadU32(c.V1 + 84);
        c.V0 = a.ReadU32(c.V0 + 12);
        a.WriteU32(c.GP + 1512, c.V0);
        c.V0 = a.ReadU32(c.V1 + 84);
        c.V0 = a.ReadU16(c.V0 + 8);
        a.WriteU8(c.GP + 1518, (byte)c.A0);
        a.WriteU16(c.GP + 1516, (ushort)c.V0);
        return;
    }
}
