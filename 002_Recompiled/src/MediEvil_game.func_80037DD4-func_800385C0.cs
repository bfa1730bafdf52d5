/*
 * These routines run on emulated MIPS-style registers (CpuContext) and memory (PSMemory).
 * Arguments come in A0–A3 and on the stack, and results go back in V0. Methods that make calls
 * first reserve a frame below SP, save RA and the S registers they use there, set RA before each
 * call, and restore everything on exit. func_80037DD4 and func_80037FB8 share a global block G at
 * 0x80150000 − 7288: the first caches an object pointer at G+72, a vector at G+48..56 and a table
 * value at G+64, and the second reads all of these, so the first must have run. func_800380EC and
 * func_8003825C work on 16-bit triples and write results through pointers, func_8003844C searches
 * a list of records, and func_800385C0 looks a halfword up in a table; loops call Interrupts.Poll
 * on each pass.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;
using static ZalriVel.Runtime.Interrupts;

#pragma warning disable CS8981
#pragma warning disable CS8625
#pragma warning disable CS0164
#pragma warning disable CS0162

namespace Recompiled;
public static partial class MediEvil_game
{
    /// <summary>
    /// Takes an object pointer in A0 and refreshes the cached three-int vector at G+48..56 (G =
    /// 0x80150000 − 7288). It then stores in G+64 a signed halfword taken from the table at
    /// 0x800E0000 + 21148, indexed by that vector's middle component. G+72 always receives A0,
    /// which func_80037FB8 reads back later.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80037DD4(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP -= 64;
        c.V0 = 0x80150000;
        a.WriteU32(c.SP + 48, c.S0);
        c.S0 = c.V0 - 7288;
        a.WriteU32(c.SP + 56, c.RA);
        a.WriteU32(c.SP + 52, c.S1);
        // The word at G+68 holds the object's first word from the previous call. When the new
        // first word matches it, the vector step is skipped and the old G+48..56 values are
        // reused, unless the word is the address 0x80130000 + 20404, which is handled every time.
        c.V0 = a.ReadU32(c.S0 + 68);
        c.S1 = c.A0;
        a.WriteU32(c.S0 + 72, c.S1);
        c.V1 = a.ReadU32(c.S1 + 0x0000);
        if (c.V0 != c.V1)
        {
            c.V0 = 0x80130000;
            goto L0;
        }
        c.V0 = 0x80130000;
        c.V0 = c.V0 + 20404;
        if (c.V1 != c.V0)
        {
            c.V0 = 0x80130000;
            goto L1;
        }
        c.V0 = 0x80130000;
        L0:
        a.WriteU32(c.S0 + 68, c.V1);
        c.V1 = a.ReadU32(c.S1 + 0x0000);
        c.V0 = c.V0 + 20404;
        // For that address, the three signed halfwords behind the pointer at object+4 are copied
        // straight into G+48, +52 and +56, and no calls are made.
        if (c.V1 == c.V0)
        {
            c.V0 = a.ReadU32(c.S1 + 0x0004);
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x0000);
            a.WriteU32(c.S0 + 48, c.V0);
            c.V0 = a.ReadU32(c.S1 + 0x0004);
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x0002);
            a.WriteU32(c.S0 + 52, c.V0);
            c.V0 = a.ReadU32(c.S1 + 0x0004);
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x0004);
            a.WriteU32(c.S0 + 56, c.V0);
            goto L1;
        }
        // Otherwise the words at object+4, +8 and +12 point at halfword triples P, Q and R. Q − P
        // goes to SP+16..24 and R − P to SP+32..40 as 32-bit ints, with each component
        // sign-extended before subtracting.
        c.A0 = a.ReadU32(c.S1 + 0x0008);
        c.A1 = a.ReadU32(c.S1 + 0x0004);
        c.V0 = (uint)(short)a.ReadU16(c.A0 + 0x0000);
        c.V1 = (uint)(short)a.ReadU16(c.A1 + 0x0000);
        c.A2 = a.ReadU32(c.S1 + 0x000C);
        c.V0 = c.V0 - c.V1;
        a.WriteU32(c.SP + 16, c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.A0 + 0x0002);
        c.V1 = (uint)(short)a.ReadU16(c.A1 + 0x0002);
        c.V0 = c.V0 - c.V1;
        a.WriteU32(c.SP + 20, c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.A0 + 0x0004);
        c.V1 = (uint)(short)a.ReadU16(c.A1 + 0x0004);
        c.V0 = c.V0 - c.V1;
        a.WriteU32(c.SP + 24, c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.A2 + 0x0000);
        c.V1 = (uint)(short)a.ReadU16(c.A1 + 0x0000);
        // S0 now points at G+48. It receives the output of func_800A88F0 and is then given to
        // func_8005BF5C as both input and output.
        c.S0 = c.S0 + 48;
        c.V0 = c.V0 - c.V1;
        a.WriteU32(c.SP + 32, c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.A2 + 0x0002);
        c.V1 = (uint)(short)a.ReadU16(c.A1 + 0x0002);
        c.A0 = c.SP + 32;
        c.V0 = c.V0 - c.V1;
        a.WriteU32(c.SP + 36, c.V0);
        c.V1 = (uint)(short)a.ReadU16(c.A1 + 0x0004);
        c.A1 = c.SP + 16;
        c.V0 = (uint)(short)a.ReadU16(c.A2 + 0x0004);
        c.A2 = c.S0;
        c.V0 = c.V0 - c.V1;
        a.WriteU32(c.SP + 40, c.V0);
        c.RA = 0x80037EEC;
        func_800A88F0(c, m);
        c.A0 = c.S0;
        c.A1 = c.A0;
        c.RA = 0x80037EF8;
        func_8005BF5C(c, m);
        L1:
        c.V0 = a.ReadU16(c.S1 + 0x0012);
        c.V0 = c.V0 & 0x0001;
        if (c.V0 == 0)
        {
            c.V0 = 0x80150000;
            goto L2;
        }
        c.V0 = 0x80150000;
        c.A0 = c.V0 - 7288;
        c.V1 = a.ReadU32(c.A0 + 52);
        c.V0 = 0x800E0000;
        c.A1 = c.V0 + 21148;
        // Clamps the value to −4096..4096: anything below becomes 0xFFFFF000 and anything above
        // becomes 4096, so the index V1 + 4096 stays within 0..8192. Example: G+52 = 5000 with the
        // bit set clamps to 4096, giving index 8192 and byte offset 16384.
        c.V0 = (int)c.V1 < -4096 ? 1u : 0u;
        if (c.V0 == 0)
        {
            c.V0 = (int)c.V1 < 4097 ? 1u : 0u;
            goto L3;
        }
        c.V0 = (int)c.V1 < 4097 ? 1u : 0u;
        c.V1 = 0xFFFFF000;
        c.V0 = (int)c.V1 < 4097 ? 1u : 0u;
        L3:
        if (c.V0 != 0)
        {
            c.V0 = c.V1 + 4096;
            goto L4;
        }
        c.V0 = c.V1 + 4096;
        c.V1 = 4096;
        c.V0 = c.V1 + 4096;
        L4:
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + c.A1;
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x0000);
        a.WriteU32(c.A0 + 64, c.V0);
        goto L5;
        L2:
        c.A1 = c.V0 - 7288;
        c.V0 = a.ReadU32(c.A1 + 52);
        // Same clamp and lookup as above, applied to −G+52. For example, G+52 = 5000 gives −5000,
        // which clamps to −4096 and gives index 0.
        c.V1 = 0 - c.V0;
        c.V0 = 0x800E0000;
        c.A0 = c.V0 + 21148;
        c.V0 = (int)c.V1 < -4096 ? 1u : 0u;
        if (c.V0 == 0)
        {
            c.V0 = (int)c.V1 < 4097 ? 1u : 0u;
            goto L6;
        }
        c.V0 = (int)c.V1 < 4097 ? 1u : 0u;
        c.V1 = 0xFFFFF000;
        c.V0 = (int)c.V1 < 4097 ? 1u : 0u;
        L6:
        if (c.V0 != 0)
        {
            c.V0 = c.V1 + 4096;
            goto L7;
        }
        c.V0 = c.V1 + 4096;
        c.V1 = 4096;
        c.V0 = c.V1 + 4096;
        L7:
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + c.A0;
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x0000);
        a.WriteU32(c.A1 + 64, c.V0);
        L5:
        c.RA = a.ReadU32(c.SP + 56);
        c.S1 = a.ReadU32(c.SP + 52);
        c.S0 = a.ReadU32(c.SP + 48);
        c.SP = c.SP + 64;
    }

    /// <summary>
    /// Moves the halfword triple at A0 along the cached vector (G+48, G+56) by a step derived from
    /// A1, the object at G+72 and the value at G+64. Only offsets 0 and 4 are updated; offset 2 is
    /// untouched.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80037FB8(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP -= 48;
        a.WriteU32(c.SP + 36, c.S1);
        c.S1 = c.A0;
        c.V1 = 0x80150000;
        c.V1 = c.V1 - 7288;
        a.WriteU32(c.SP + 40, c.RA);
        a.WriteU32(c.SP + 32, c.S0);
        // Reads state left by func_80037DD4: the object pointer at G+72 and the table value at
        // G+64.
        c.A0 = a.ReadU32(c.V1 + 72);
        c.V0 = a.ReadU16(c.A0 + 0x0012);
        c.V1 = a.ReadU32(c.V1 + 64);
        c.V0 = c.V0 & 0x0001;
        // Bit 0 of object+0x12 sets the order of the subtraction against the signed halfword at
        // object+0x10. When the bit is set the result is field − A1; when it is clear the result
        // is A1 − field.
        if (c.V0 != 0)
        {
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 0x0010);
            c.A1 = c.V0 - c.A1;
            goto L0;
        }
        c.V0 = (uint)(short)a.ReadU16(c.A0 + 0x0010);
        c.A1 = c.A1 - c.V0;
        L0:
        c.V0 = 1024;
        c.V1 = c.V0 - c.V1;
        c.V0 = 0x800E0000;
        c.V0 = c.V0 + 4576;
        c.V1 = c.V1 & 0x00000FFF;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = (uint)(short)a.ReadU16(c.V1 + 0x0000);
        c.V1 = (uint)(short)a.ReadU16(c.V1 + 0x0002);
        c.V0 = c.V0 << 12;
        // A zero second halfword skips the division, so V0 takes whatever LO already held. The
        // 0x80000000 / −1 case is handled separately so that C# division does not throw an
        // overflow exception.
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
        c.V0 = c.LO;
        // The difference times the quotient, shifted right by 12, gives the step S0.
        long longRes = ((long)(int)c.A1) * ((long)(int)c.V0);
        c.LO = (uint)(longRes & 0xFFFFFFFF);
        c.HI = (uint)((ulong)longRes >> 32);
        c.V1 = c.LO;
        // Forces the step's size to at least 8, with the sign of the quotient. For a non-negative
        // quotient, an S0 below 8 becomes 8; for a negative quotient, an S0 above −8 becomes −8.
        // So a step of 3 with a positive quotient becomes 8, while −20 with a negative quotient
        // stays −20.
        if ((int)c.V0 < 0)
        {
            c.S0 = (uint)(unchecked((int)c.V1) >> 12);
            goto L1;
        }
        c.S0 = (uint)(unchecked((int)c.V1) >> 12);
        c.V0 = (int)c.S0 < 8 ? 1u : 0u;
        if (c.V0 == 0)
        {
            c.V0 = 0x80150000;
            goto L2;
        }
        c.V0 = 0x80150000;
        c.S0 = 8;
        goto L2;
        L1:
        c.V0 = (int)c.S0 < -7 ? 1u : 0u;
        if (c.V0 != 0)
        {
            c.V0 = 0x80150000;
            goto L3;
        }
        c.V0 = 0x80150000;
        c.S0 = 0xFFFFFFF8;
        L3:
        L2:
        c.V0 = c.V0 - 7288;
        // SP+16..24 receives (G+48, 0, G+56), the cached vector with its middle component zeroed,
        // and func_800A4B9C rewrites this triple in place.
        c.A0 = c.SP + 16;
        c.V1 = a.ReadU32(c.V0 + 48);
        c.V0 = a.ReadU32(c.V0 + 56);
        c.A1 = c.A0;
        a.WriteU32(c.SP + 20, 0);
        a.WriteU32(c.SP + 16, c.V1);
        a.WriteU32(c.SP + 24, c.V0);
        c.RA = 0x80038098;
        func_800A4B9C(c, m);
        // Each rewritten component times S0, shifted right by 12, is added to the matching
        // halfword, and the sum wraps to 16 bits when written. Example: a component of 4096 with
        // S0 = 8 adds 8.
        c.V0 = a.ReadU32(c.SP + 16);
        longRes = ((long)(int)c.V0) * ((long)(int)c.S0);
        c.LO = (uint)(longRes & 0xFFFFFFFF);
        c.HI = (uint)((ulong)longRes >> 32);
        c.V0 = a.ReadU16(c.S1 + 0x0000);
        c.A2 = c.LO;
        c.V1 = (uint)(unchecked((int)c.A2) >> 12);
        c.V0 = c.V0 + c.V1;
        a.WriteU16(c.S1 + 0x0000, (ushort)c.V0);
        c.V0 = a.ReadU32(c.SP + 24);
        longRes = ((long)(int)c.V0) * ((long)(int)c.S0);
        c.LO = (uint)(longRes & 0xFFFFFFFF);
        c.HI = (uint)((ulong)longRes >> 32);
        c.V0 = a.ReadU16(c.S1 + 0x0004);
        c.A2 = c.LO;
        c.V1 = (uint)(unchecked((int)c.A2) >> 12);
        c.V0 = c.V0 + c.V1;
        a.WriteU16(c.S1 + 0x0004, (ushort)c.V0);
        c.RA = a.ReadU32(c.SP + 40);
        c.S1 = a.ReadU32(c.SP + 36);
        c.S0 = a.ReadU32(c.SP + 32);
        c.SP = c.SP + 48;
    }

    /// <summary>
    /// A0 = point P, A1 = direction D, A2 = point Q, A3 = direction E, each a halfword triple of
    /// which only offsets 0 (X) and 4 (Z) are read. When segments P + tD and Q + sE cross with t
    /// and s both in 0..1, it writes the crossing X/Z through the word at GP+1108 and returns V0 =
    /// 1. Otherwise it returns 0 and writes nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800380EC(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.T2 = c.A0;
        c.V0 = (uint)(short)a.ReadU16(c.A1 + 0x0000);
        c.A0 = (uint)(short)a.ReadU16(c.A3 + 0x0004);
        long longRes = ((long)(int)c.V0) * ((long)(int)c.A0);
        c.LO = (uint)(longRes & 0xFFFFFFFF);
        c.HI = (uint)((ulong)longRes >> 32);
        c.T1 = (uint)(short)a.ReadU16(c.A3 + 0x0000);
        c.V1 = c.LO;
        c.V0 = (uint)(short)a.ReadU16(c.A1 + 0x0004);
        longRes = ((long)(int)c.V0) * ((long)(int)c.T1);
        c.LO = (uint)(longRes & 0xFFFFFFFF);
        c.HI = (uint)((ulong)longRes >> 32);
        c.T0 = c.LO;
        // T0 = D.x·E.z − D.z·E.x is the shared denominator. Zero means the directions are
        // parallel, and the routine returns 0.
        c.T0 = c.V1 - c.T0;
        if (c.T0 == 0)
        {
            goto L2;
        }
        // A0 = E.z·(Q.x − P.x) − E.x·(Q.z − P.z) is the numerator for t.
        c.V0 = (uint)(short)a.ReadU16(c.A2 + 0x0000);
        c.V1 = (uint)(short)a.ReadU16(c.T2 + 0x0000);
        c.V0 = c.V0 - c.V1;
        longRes = ((long)(int)c.A0) * ((long)(int)c.V0);
        c.LO = (uint)(longRes & 0xFFFFFFFF);
        c.HI = (uint)((ulong)longRes >> 32);
        c.V0 = (uint)(short)a.ReadU16(c.A2 + 0x0004);
        c.V1 = (uint)(short)a.ReadU16(c.T2 + 0x0004);
        c.A0 = c.LO;
        c.V0 = c.V0 - c.V1;
        longRes = ((long)(int)c.T1) * ((long)(int)c.V0);
        c.LO = (uint)(longRes & 0xFFFFFFFF);
        c.HI = (uint)((ulong)longRes >> 32);
        c.V1 = c.LO;
        c.A0 = c.A0 - c.V1;
        // The test passes when the numerator is 0, or when it has the denominator's sign and a
        // magnitude no larger, so that numerator/denominator lies in 0..1. Every other case goes
        // to L2. The same pattern repeats for s below.
        if (c.A0 != 0)
        {
            if ((int)c.A0 < 0)
            {
                if ((int)c.T0 >= 0)
                {
                    c.V0 = (int)c.A0 < (int)c.T0 ? 1u : 0u;
                }
                else
                {
                    c.V0 = (int)c.A0 < (int)c.T0 ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        goto L0;
                    }
                }
            }
            if ((int)c.A0 <= 0)
            {
                goto L2;
            }
            if ((int)c.T0 <= 0)
            {
                c.V0 = (int)c.T0 < (int)c.A0 ? 1u : 0u;
                goto L2;
            }
            c.V0 = (int)c.T0 < (int)c.A0 ? 1u : 0u;
            if (c.V0 != 0)
            {
                goto L2;
            }
        }
        // The second numerator, D.z·(P.x − Q.x) − D.x·(P.z − Q.z), is checked against the negated
        // denominator to give s.
        L0:
        c.V0 = (uint)(short)a.ReadU16(c.T2 + 0x0000);
        c.V1 = (uint)(short)a.ReadU16(c.A2 + 0x0000);
        c.A0 = (uint)(short)a.ReadU16(c.A1 + 0x0004);
        c.V0 = c.V0 - c.V1;
        longRes = ((long)(int)c.A0) * ((long)(int)c.V0);
        c.LO = (uint)(longRes & 0xFFFFFFFF);
        c.HI = (uint)((ulong)longRes >> 32);
        c.V0 = (uint)(short)a.ReadU16(c.T2 + 0x0004);
        c.V1 = (uint)(short)a.ReadU16(c.A2 + 0x0004);
        c.T1 = c.LO;
        c.A0 = (uint)(short)a.ReadU16(c.A1 + 0x0000);
        c.V0 = c.V0 - c.V1;
        longRes = ((long)(int)c.A0) * ((long)(int)c.V0);
        c.LO = (uint)(longRes & 0xFFFFFFFF);
        c.HI = (uint)((ulong)longRes >> 32);
        c.V1 = c.LO;
        c.A0 = c.T1 - c.V1;
        if (c.A0 == 0)
        {
            c.T0 = 0 - c.T0;
        }
        else
        {
            c.T0 = 0 - c.T0;
            if ((int)c.A0 < 0)
            {
                if ((int)c.T0 >= 0)
                {
                    c.V0 = (int)c.A0 < (int)c.T0 ? 1u : 0u;
                }
                else
                {
                    c.V0 = (int)c.A0 < (int)c.T0 ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        c.V0 = c.A0 << 12;
                        goto L1;
                    }
                    c.V0 = c.A0 << 12;
                }
            }
            if ((int)c.A0 <= 0)
            {
                goto L2;
            }
            if ((int)c.T0 <= 0)
            {
                c.V0 = (int)c.T0 < (int)c.A0 ? 1u : 0u;
                goto L2;
            }
            c.V0 = (int)c.T0 < (int)c.A0 ? 1u : 0u;
            if (c.V0 != 0)
            {
                goto L2;
            }
        }
        // s = (numerator << 12) / −T0, a fraction with 12 fractional bits. T0 cannot be zero here
        // because of the earlier test.
        c.V0 = c.A0 << 12;
        L1:
        if (c.T0 != 0)
        {
            if (c.V0 == 0x80000000 && c.T0 == 0xFFFFFFFF)
            {
                c.LO = 0x80000000;
                c.HI = 0;
            }
            else
            {
                c.LO = (uint)((int)c.V0 / (int)c.T0);
                c.HI = (uint)((int)c.V0 % (int)c.T0);
            }
        }
        c.A0 = c.LO;
        // Output X = Q.x + (E.x·s >> 12) and Z = Q.z + (E.z·s >> 12); the middle halfword is not
        // written. Example: P = (0,0), D = (100,0), Q = (50,−50), E = (0,100) give denominator
        // 10000, t numerator 5000, s numerator −5000 against −10000, s = 2048 and output (50, 0).
        c.V0 = (uint)(short)a.ReadU16(c.A3 + 0x0000);
        longRes = ((long)(int)c.V0) * ((long)(int)c.A0);
        c.LO = (uint)(longRes & 0xFFFFFFFF);
        c.HI = (uint)((ulong)longRes >> 32);
        c.A1 = a.ReadU32(c.GP + 1108);
        c.V0 = a.ReadU16(c.A2 + 0x0000);
        c.V1 = c.LO;
        c.V1 = (uint)(unchecked((int)c.V1) >> 12);
        c.V0 = c.V0 + c.V1;
        a.WriteU16(c.A1 + 0x0000, (ushort)c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.A3 + 0x0004);
        longRes = ((long)(int)c.V0) * ((long)(int)c.A0);
        c.LO = (uint)(longRes & 0xFFFFFFFF);
        c.HI = (uint)((ulong)longRes >> 32);
        c.V1 = a.ReadU16(c.A2 + 0x0004);
        c.V0 = 1;
        c.T0 = c.LO;
        c.A0 = (uint)(unchecked((int)c.T0) >> 12);
        c.V1 = c.V1 + c.A0;
        a.WriteU16(c.A1 + 0x0004, (ushort)c.V1);
        goto End;
        L2:
        c.V0 = 0;
        End:
        ;
    }

    /// <summary>
    /// A0 = origin O, A1 = an int offset vector, A2 = point B, A3 = point C, and the first stack
    /// argument (SP+88 after the frame is set up) = the output halfword triple. Returns V0 = 0 with
    /// the output untouched when B and C both end up with a positive third component after the
    /// transform; otherwise it writes the output and returns 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003825C(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP -= 72;
        a.WriteU32(c.SP + 60, c.S3);
        c.S3 = c.A0;
        a.WriteU32(c.SP + 64, c.S4);
        c.S4 = a.ReadU32(c.SP + 88);
        c.T0 = c.A1;
        a.WriteU32(c.SP + 52, c.S1);
        c.S1 = c.A2;
        a.WriteU32(c.SP + 56, c.S2);
        c.S2 = c.A3;
        a.WriteU32(c.SP + 48, c.S0);
        // O is copied as three ints to 0x1F800000 + 116..124. S0 is then moved 20 bytes back to
        // 0x1F800000 + 96, the buffer that func_800A0C3C fills and that the later calls take as
        // their first argument.
        c.S0 = 0x1F800000;
        a.WriteU32(c.SP + 68, c.RA);
        c.V0 = (uint)(short)a.ReadU16(c.S3 + 0x0000);
        c.A1 = c.SP + 16;
        a.WriteU32(c.S0 + 116, c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.S3 + 0x0002);
        c.S0 = c.S0 + 116;
        a.WriteU32(c.S0 + 0x0004, c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.S3 + 0x0004);
        c.A2 = 0x800E0000;
        a.WriteU32(c.S0 + 0x0008, c.V0);
        // SP+16..24 holds O plus the int vector at A1. It is passed to func_800A0C3C together with
        // the address 0x800E0000 − 30900.
        c.V0 = (uint)(short)a.ReadU16(c.S3 + 0x0000);
        c.V1 = a.ReadU32(c.T0 + 0x0000);
        c.A2 = c.A2 - 30900;
        c.V0 = c.V0 + c.V1;
        a.WriteU32(c.SP + 16, c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.S3 + 0x0002);
        c.V1 = a.ReadU32(c.T0 + 0x0004);
        c.S0 = c.S0 - 20;
        c.V0 = c.V0 + c.V1;
        a.WriteU32(c.SP + 20, c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.S3 + 0x0004);
        c.V1 = a.ReadU32(c.T0 + 0x0008);
        c.A0 = c.S0;
        c.V0 = c.V0 + c.V1;
        a.WriteU32(c.SP + 24, c.V0);
        c.RA = 0x800382F4;
        func_800A0C3C(c, m);
        c.A0 = c.S0;
        c.A1 = c.S0;
        c.RA = 0x80038300;
        func_800A45E8(c, m);
        // B − O and C − O are built as 16-bit triples at SP+32 and SP+40, and func_800A4588
        // transforms each in place using the buffer at 0x1F800000 + 96.
        c.V0 = a.ReadU16(c.S1 + 0x0000);
        c.V1 = a.ReadU16(c.S3 + 0x0000);
        c.A0 = c.S0;
        c.V0 = c.V0 - c.V1;
        a.WriteU16(c.SP + 32, (ushort)c.V0);
        c.V0 = a.ReadU16(c.S1 + 0x0002);
        c.V1 = a.ReadU16(c.S3 + 0x0002);
        c.A1 = c.SP + 32;
        c.V0 = c.V0 - c.V1;
        a.WriteU16(c.SP + 34, (ushort)c.V0);
        c.V0 = a.ReadU16(c.S1 + 0x0004);
        c.V1 = a.ReadU16(c.S3 + 0x0004);
        c.A2 = c.A1;
        c.V0 = c.V0 - c.V1;
        a.WriteU16(c.SP + 36, (ushort)c.V0);
        c.RA = 0x80038340;
        func_800A4588(c, m);
        c.V0 = a.ReadU16(c.S2 + 0x0000);
        c.V1 = a.ReadU16(c.S3 + 0x0000);
        c.A0 = c.S0;
        c.V0 = c.V0 - c.V1;
        a.WriteU16(c.SP + 40, (ushort)c.V0);
        c.V0 = a.ReadU16(c.S2 + 0x0002);
        c.V1 = a.ReadU16(c.S3 + 0x0002);
        c.A1 = c.SP + 40;
        c.V0 = c.V0 - c.V1;
        a.WriteU16(c.SP + 42, (ushort)c.V0);
        c.V0 = a.ReadU16(c.S2 + 0x0004);
        c.V1 = a.ReadU16(c.S3 + 0x0004);
        c.A2 = c.A1;
        c.V0 = c.V0 - c.V1;
        a.WriteU16(c.SP + 44, (ushort)c.V0);
        c.RA = 0x80038380;
        func_800A4588(c, m);
        // Compares the two transformed third components, at SP+36 and SP+44, as signed 16-bit
        // values. Only when both are positive does the routine leave with V0 = 0. A zero, two
        // negatives or mixed signs all go on to compute the output.
        c.A1 = (uint)(short)a.ReadU16(c.SP + 36);
        if (c.A1 != 0)
        {
            c.A0 = (uint)(short)a.ReadU16(c.SP + 44);
            if (c.A0 == 0)
            {
                c.V1 = c.A1 & 0x00008000;
            }
            else
            {
                c.V1 = c.A1 & 0x00008000;
                c.V0 = c.A0 & 0x00008000;
                if (c.V1 == c.V0)
                {
                    if ((int)c.A1 >= 0)
                    {
                        c.V0 = 0;
                        goto L0;
                    }
                    c.V0 = 0;
                    if ((int)c.A0 >= 0)
                    {
                        goto L0;
                    }
                }
            }
        }
        // The output starts as C's transformed first two components with a zero third.
        // func_800A45E8 is applied to the buffer again, func_800A4588 then maps the output in
        // place, and O is added back component by component with 16-bit wrap.
        c.S0 = 0x1F800000;
        c.S0 = c.S0 + 96;
        c.V0 = a.ReadU16(c.SP + 40);
        c.A0 = c.S0;
        a.WriteU16(c.S4 + 0x0000, (ushort)c.V0);
        c.V0 = a.ReadU16(c.SP + 42);
        c.A1 = c.S0;
        a.WriteU16(c.S4 + 0x0004, (ushort)0);
        a.WriteU16(c.S4 + 0x0002, (ushort)c.V0);
        c.RA = 0x800383E4;
        func_800A45E8(c, m);
        c.A0 = c.S0;
        c.A1 = c.S4;
        c.A2 = c.S4;
        c.RA = 0x800383F4;
        func_800A4588(c, m);
        c.V0 = a.ReadU16(c.S3 + 0x0000);
        c.V1 = a.ReadU16(c.S4 + 0x0000);
        c.V0 = c.V0 + c.V1;
        a.WriteU16(c.S4 + 0x0000, (ushort)c.V0);
        c.V0 = a.ReadU16(c.S3 + 0x0002);
        c.V1 = a.ReadU16(c.S4 + 0x0002);
        c.A0 = a.ReadU16(c.S4 + 0x0004);
        c.V0 = c.V0 + c.V1;
        a.WriteU16(c.S4 + 0x0002, (ushort)c.V0);
        c.V1 = a.ReadU16(c.S3 + 0x0004);
        c.V0 = 1;
        c.V1 = c.V1 + c.A0;
        a.WriteU16(c.S4 + 0x0004, (ushort)c.V1);
        L0:
        c.RA = a.ReadU32(c.SP + 68);
        c.S4 = a.ReadU32(c.SP + 64);
        c.S3 = a.ReadU32(c.SP + 60);
        c.S2 = a.ReadU32(c.SP + 56);
        c.S1 = a.ReadU32(c.SP + 52);
        c.S0 = a.ReadU32(c.SP + 48);
        c.SP = c.SP + 72;
    }

    /// <summary>
    /// A0 = halfword point, A1 = wanted value of the top two flag bits, A2 = flag mask, A3 = mode.
    /// It gets a list from func_8003BA6C using the point's X and Z, tests the listed 44-byte
    /// records with func_8005CAAC, and returns the first hit in V0. It returns 0 when the list is
    /// null, empty or has no hit.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003844C(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP -= 80;
        a.WriteU32(c.SP + 52, c.S1);
        c.S1 = c.A0;
        a.WriteU32(c.SP + 68, c.S5);
        c.S5 = c.A2;
        c.A2 = 0;
        a.WriteU32(c.SP + 56, c.S2);
        c.S2 = c.A1;
        a.WriteU32(c.SP + 72, c.S6);
        c.V0 = 0x80150000;
        a.WriteU32(c.SP + 76, c.RA);
        a.WriteU32(c.SP + 64, c.S4);
        a.WriteU32(c.SP + 60, c.S3);
        a.WriteU32(c.SP + 48, c.S0);
        c.A0 = (uint)(short)a.ReadU16(c.S1 + 0x0000);
        c.A1 = (uint)(short)a.ReadU16(c.S1 + 0x0004);
        // S0 is the word stored at 0x80150000 − 4484. The word at its +80 points at a block whose
        // word at +0xC is the base of the records.
        c.S0 = a.ReadU32(c.V0 - 4484);
        c.S6 = c.A3;
        c.RA = 0x80038498;
        func_8003BA6C(c, m);
        c.A1 = c.V0;
        if (c.A1 != 0)
        {
            c.V0 = 0;
            c.V0 = a.ReadU32(c.S0 + 80);
            c.V1 = (uint)(short)a.ReadU16(c.S1 + 0x0000);
            c.S3 = a.ReadU32(c.A1 + 0x0000);
            c.S4 = a.ReadU32(c.V0 + 0x000C);
            // Two int triples go on the stack: SP+16 = (X, Y, Z) of the point and SP+32 = (X,
            // 0x7FFF, Z). The Y written to SP+36 is overwritten at once with 0x7FFF.
            a.WriteU32(c.SP + 16, c.V1);
            c.V0 = (uint)(short)a.ReadU16(c.S1 + 0x0002);
            a.WriteU32(c.SP + 20, c.V0);
            c.A0 = (uint)(short)a.ReadU16(c.S1 + 0x0004);
            a.WriteU32(c.SP + 36, c.V0);
            c.V0 = 0x00007FFF;
            a.WriteU32(c.SP + 32, c.V1);
            a.WriteU32(c.SP + 36, c.V0);
            a.WriteU32(c.SP + 24, c.A0);
            a.WriteU32(c.SP + 40, c.A0);
            // The byte at list+0xC is the entry count, which S1 counts down in its low 16 bits.
            // The word at list+0 points at 16-bit record indices, read two bytes at a time.
            c.S1 = a.ReadU8(c.A1 + 0x000C);
            if (c.S1 == 0)
            {
                c.S2 = c.S2 & 0x0000FFFF;
            }
            else
            {
                c.S2 = c.S2 & 0x0000FFFF;
                while (true)
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = a.ReadU16(c.S3 + 0x0000);
                    // Multiplies by 44 using shifts: 2i + i = 3i, times 4 = 12i, minus i = 11i,
                    // times 4 = 44i. For example, index 3 gives byte offset 132.
                    c.V1 = c.V0 << 1;
                    c.V1 = c.V1 + c.V0;
                    c.V1 = c.V1 << 2;
                    c.V1 = c.V1 - c.V0;
                    c.V1 = c.V1 << 2;
                    c.S0 = c.S4 + c.V1;
                    c.V1 = a.ReadU16(c.S0 + 0x0020);
                    // A record is tested only when (flags & 0xC000) equals A1's low 16 bits and
                    // flags & A2 is nonzero, or when A1 is 0 and the whole flags halfword is 0.
                    // All other records skip to L2.
                    c.V0 = c.V1 & 0x0000C000;
                    if (c.V0 != c.S2)
                    {
                        c.V0 = c.V1 & c.S5;
                        goto L0;
                    }
                    c.V0 = c.V1 & c.S5;
                    if (c.V0 != 0)
                    {
                        c.A0 = c.SP + 16;
                        goto L1;
                    }
                    c.A0 = c.SP + 16;
                    L0:
                    if (c.S2 != 0)
                    {
                        goto L2;
                    }
                    if (c.V1 != 0)
                    {
                        c.A0 = c.SP + 16;
                        goto L2;
                    }
                    c.A0 = c.SP + 16;
                    L1:
                    c.A1 = c.SP + 32;
                    c.A2 = c.S0;
                    c.RA = 0x80038548;
                    func_8005CAAC(c, m);
                    c.V1 = c.V0;
                    c.V0 = 1;
                    // A result of 1 is a hit. When the mode is not 1, the record pointer is
                    // returned at once. When the mode is 1, it is returned only if the low byte of
                    // the flags is 97, 98 or 99; otherwise the search continues.
                    if (c.V1 == c.V0)
                    {
                        if (c.S6 != c.V1)
                        {
                            c.V0 = c.S0;
                            goto L4;
                        }
                        c.V0 = c.S0;
                        c.V1 = a.ReadU8(c.S0 + 0x0020);
                        c.V0 = (int)c.V1 < 100 ? 1u : 0u;
                        if (c.V0 == 0)
                        {
                            c.V0 = (int)c.V1 < 97 ? 1u : 0u;
                            goto L2;
                        }
                        c.V0 = (int)c.V1 < 97 ? 1u : 0u;
                        if (c.V0 != 0)
                        {
                            c.S1 = unchecked(c.S1 - 1);
                            goto L3;
                        }
                        c.S1 = unchecked(c.S1 - 1);
                        c.V0 = c.S0;
                        goto L4;
                    }
                    L2:
                    c.S1 = unchecked(c.S1 - 1);
                    L3:
                    c.V0 = c.S1 & 0x0000FFFF;
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.S3 = c.S3 + 2;
                }
                c.S3 = c.S3 + 2;
            }
            c.V0 = 0;
        }
        L4:
        c.RA = a.ReadU32(c.SP + 76);
        c.S6 = a.ReadU32(c.SP + 72);
        c.S5 = a.ReadU32(c.SP + 68);
        c.S4 = a.ReadU32(c.SP + 64);
        c.S3 = a.ReadU32(c.SP + 60);
        c.S2 = a.ReadU32(c.SP + 56);
        c.S1 = a.ReadU32(c.SP + 52);
        c.S0 = a.ReadU32(c.SP + 48);
        c.SP = c.SP + 80;
    }

    /// <summary>
    /// Returns V0 = 1 when A0 is null, or when the halfword at A0+0x12 appears in the table at
    /// 0x80130000 + 20304, a list of halfwords ended by 65535; otherwise it returns 0. An empty
    /// table, whose first entry is 65535, returns 0 without reading A0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800385C0(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        if (c.A0 == 0)
        {
            c.V0 = 0x80130000;
            goto L0;
        }
        c.V0 = 0x80130000;
        c.A1 = c.V0 + 20304;
        c.V1 = a.ReadU16(c.V0 + 20304);
        c.V0 = 65535;
        if (c.V1 != c.V0)
        {
            c.V1 = c.V0;
            // Entries are compared in order, and the terminator is never compared with the key, so
            // a key of 65535 returns 0.
            c.A0 = a.ReadU16(c.A0 + 0x0012);
            do
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = a.ReadU16(c.A1 + 0x0000);
                if (c.V0 != c.A0)
                {
                    goto L1;
                }
                c.A1 = c.A1 + 2;
                goto L0;
                L1:
                c.A1 = c.A1 + 2;
                c.V0 = a.ReadU16(c.A1 + 0x0000);
            }
            while (c.V0 != c.V1);
        }
        c.V0 = 0;
        return;
        L0:
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        c.V0 = 1;
    }
}
