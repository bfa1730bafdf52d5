/*
 * Each method runs one step of an object's behaviour, working on register state held in a
 * CpuContext and on memory reached through a PSMemory. Most read an object pointer from the word
 * at 528482304 + 164, then follow its pointer fields at offsets such as 8, 12, 116, 128, 140 and
 * 144 to read positions and flags and to fill a sub-record. A method moves SP down, saves RA and
 * any S registers it uses, and restores them before returning; RA is set before each call into
 * MediEvil_game so the callee sees the matching return address. Many branches report an outcome by
 * calling func_80046D74 with a code in A0 and 1 in A1. func_80014368_gy2, func_80014468_gy2 and
 * func_800145B0_gy2 build no frame of their own and expect the registers and stack that the method
 * they continue would leave.
 */
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_gy2
{
    /// <summary>
    /// Calls func_80048DB8 and, when it returns a nonzero pointer, copies three words from that
    /// result into the records at object+144 and object+128, then reports by squared distance. A
    /// negative halfword at object+98 reports func_80046D74(15, 1), a zero result reports (1, 1),
    /// and a squared distance under 10 reports (15, 1). Otherwise it sets bits 1281 in the flag
    /// word at object+128 without reporting. V0 is 0 on every path.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014200(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        // Frame of 32 bytes: S0, S1, S2 and RA go at SP+16 to SP+28 and are restored at L_80014390
        // on every exit.
        c.SP = c.SP - 32u;
        a.WriteU32(c.SP + 24u, c.S2);
        // S2 keeps the base across the call below, because the callee may change A and V
        // registers; the object pointer is reloaded from S2+164 afterwards.
        c.S2 = 528482304u;
        c.A3 = a.ReadU32((c.S2 + 164u));
        a.WriteU32(c.SP + 28u, c.RA);
        a.WriteU32(c.SP + 20u, c.S1);
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = a.ReadU32((c.A3 + 144u));
        // Sign-extended so the negative test treats stored values 32768 and above as negative,
        // e.g. 65535 reads as -1 and skips the lookup.
        c.V0 = (uint)(short)a.ReadU16((c.A3 + 98u));
        c.S1 = a.ReadU32((c.A3 + 128u));
        if (((int)c.V0 < 0))
        {
            c.A0 = 36u;
        }
        else
        {
            c.A0 = 36u;
            // Arguments: A0 = 36, A1 = sub-record at object+140 plus 40, A2 = object+16, A3 =
            // object+36.
            c.A1 = a.ReadU32((c.A3 + 140u));
            c.A2 = c.A3 + 16u;
            c.A3 = c.A3 + c.A0;
            c.A1 = c.A1 + 40u;
            c.RA = 2147566148u;
            MediEvil_game.func_80048DB8(c, m);
            // A zero result takes the report path with A0 = 1.
            c.V1 = c.V0;
            if ((c.V1 == 0u))
            {
                c.A0 = 1u;
                goto L_80014300;
            }
            c.A0 = 1u;
            c.A0 = a.ReadU32((c.S2 + 164u));
            c.V0 = a.ReadU32((c.A0 + 140u));
            // The result is stored as the first word of the sub-record, and each following field
            // read goes back through that stored pointer.
            a.WriteU32(((uint)(int)(c.V0 + 0u)), c.V1);
            c.V0 = a.ReadU32((c.A0 + 140u));
            c.V0 = a.ReadU32(((uint)(int)(c.V0 + 0u)));
            c.V0 = a.ReadU32((c.V0 + 36u));
            // Words 36, 40 and 44 of the result record land at S0+4, S0+8 and S0+12.
            a.WriteU32(((uint)(int)(c.S0 + 4u)), c.V0);
            c.V0 = a.ReadU32((c.A0 + 140u));
            c.V0 = a.ReadU32(((uint)(int)(c.V0 + 0u)));
            c.V0 = a.ReadU32((c.V0 + 40u));
            a.WriteU32(((uint)(int)(c.S0 + 8u)), c.V0);
            c.V0 = a.ReadU32((c.A0 + 140u));
            c.V0 = a.ReadU32(((uint)(int)(c.V0 + 0u)));
            // The 16-bit values at S0+4, S0+8 and S0+12 are also copied to S1+8, S1+10 and S1+12.
            c.V1 = a.ReadU16((c.S0 + 4u));
            c.V0 = a.ReadU32((c.V0 + 44u));
            a.WriteU32(((uint)(int)(c.S0 + 12u)), c.V0);
            a.WriteU16(((uint)(int)(c.S1 + 8u)), (ushort)(c.V1));
            c.V0 = a.ReadU16((c.S0 + 8u));
            a.WriteU16(((uint)(int)(c.S1 + 10u)), (ushort)(c.V0));
            c.V0 = a.ReadU16((c.S0 + 12u));
            a.WriteU16(((uint)(int)(c.S1 + 12u)), (ushort)(c.V0));
            // Squared distance on two axes: object words 36 and 44 minus the copied values at S0+4
            // and S0+12, each squared as a 64-bit product of which only the low 32 bits in LO are
            // used.
            c.V0 = a.ReadU32((c.A0 + 36u));
            c.V1 = a.ReadU32((c.S0 + 4u));
            c.V0 = c.V0 - c.V1;
            {
                long result = ((long)(int)c.V0) * ((long)(int)c.V0);
                c.LO = (uint)(result);
                c.HI = (uint)(result >> 32);
            }
            c.V0 = a.ReadU32((c.A0 + 44u));
            c.V1 = a.ReadU32((c.S0 + 12u));
            c.A1 = c.LO;
            c.V0 = c.V0 - c.V1;
            {
                long result = ((long)(int)c.V0) * ((long)(int)c.V0);
                c.LO = (uint)(result);
                c.HI = (uint)(result >> 32);
            }
            c.V1 = c.LO;
            c.V0 = c.A1 + c.V1;
            // Unsigned compare with 10: differences 2 and 2 give 4 + 4 = 8, which reports
            // func_80046D74(15, 1); differences 3 and 1 give 10 and fall through.
            c.V0 = ((c.V0 < 10u) ? 1u : 0u);
            if ((c.V0 != 0u))
            {
                c.A0 = 15u;
                goto L_80014300;
            }
            c.A0 = 15u;
            c.V1 = a.ReadU32(((uint)(int)(c.S1 + 0u)));
            c.V0 = 0u;
            // Not close: OR 1281 into the flag word at S1 and return 0 without calling
            // func_80046D74.
            c.V1 = c.V1 | 1281u;
            a.WriteU32(((uint)(int)(c.S1 + 0u)), c.V1);
            goto L_80014390;
        }
        // Reached only from the negative-halfword branch.
        c.A0 = 15u;
        L_80014300:
        c.A1 = 1u;
        c.RA = 2147566388u;
        MediEvil_game.func_80046D74(c, m);
        c.V0 = 0u;
        L_80014390:
        c.RA = a.ReadU32(c.SP + 28u);
        c.S2 = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32;
        return;
    }

    /// <summary>
    /// Calls func_8004A2E0 with A0 = 2148401152 + 4144, A1 = word 112 of the record at object+8, A2
    /// = 0, A3 = sub-record+28, and 1025 as a fifth argument on the stack at SP+16. The result is
    /// stored at sub-record+24; if it is 0, reports func_80046D74(1, 1). Returns V0 = 0 either way.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014350(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 32u;
        a.WriteU32(c.SP + 24u, c.S0);
        // S0 holds the base across the call so the object can be reloaded afterwards.
        c.S0 = 528482304u;
        c.A0 = 2148401152u;
        c.A0 = c.A0 + 4144u;
        c.V0 = a.ReadU32((c.S0 + 164u));
        c.A2 = 0u;
        a.WriteU32(c.SP + 28u, c.RA);
        c.V1 = a.ReadU32((c.V0 + 8u));
        c.A3 = a.ReadU32((c.V0 + 140u));
        c.V0 = 1025u;
        a.WriteU32(c.SP + 16u, c.V0);
        c.A1 = a.ReadU32((c.V1 + 112u));
        c.A3 = c.A3 + 28u;
        c.RA = 2147566476u;
        MediEvil_game.func_8004A2E0(c, m);
        // Object and sub-record are reloaded from memory, because the callee may change the A and
        // V registers.
        c.A0 = a.ReadU32((c.S0 + 164u));
        c.V1 = a.ReadU32((c.A0 + 140u));
        a.WriteU32(((uint)(int)(c.V1 + 24u)), c.V0);
        c.V0 = a.ReadU32((c.A0 + 140u));
        // Re-reads the stored word, so the test sees what sits at sub-record+24.
        c.V0 = a.ReadU32(((uint)(int)(c.V0 + 24u)));
        if ((c.V0 != 0u))
        {
            c.A0 = 1u;
        }
        else
        {
            c.A0 = 1u;
            c.A1 = c.A0;
            c.RA = 2147566528u;
            MediEvil_game.func_80046D74(c, m);
        }
        c.RA = a.ReadU32(c.SP + 28u);
        c.S0 = a.ReadU32(c.SP + 24u);
        c.V0 = 0u;
        c.SP = c.SP + 32;
        return;
    }

    /// <summary>
    /// Continues func_80014350 after its first steps: on entry SP must already be 32 bytes lower
    /// with S0 saved at SP+24, S0 holding the base, V0 the object pointer and A0 the first argument
    /// for func_8004A2E0. From there it does the same call, store, zero check and 32-byte pop as
    /// func_80014350.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014368_gy2(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.A2 = 0u;
        a.WriteU32(c.SP + 28u, c.RA);
        c.V1 = a.ReadU32((c.V0 + 8u));
        c.A3 = a.ReadU32((c.V0 + 140u));
        c.V0 = 1025u;
        a.WriteU32(c.SP + 16u, c.V0);
        c.A1 = a.ReadU32((c.V1 + 112u));
        c.A3 = c.A3 + 28u;
        c.RA = 2147566476u;
        MediEvil_game.func_8004A2E0(c, m);
        c.A0 = a.ReadU32((c.S0 + 164u));
        c.V1 = a.ReadU32((c.A0 + 140u));
        a.WriteU32(((uint)(int)(c.V1 + 24u)), c.V0);
        c.V0 = a.ReadU32((c.A0 + 140u));
        c.V0 = a.ReadU32(((uint)(int)(c.V0 + 24u)));
        if ((c.V0 != 0u))
        {
            c.A0 = 1u;
        }
        else
        {
            c.A0 = 1u;
            c.A1 = c.A0;
            c.RA = 2147566528u;
            MediEvil_game.func_80046D74(c, m);
        }
        c.RA = a.ReadU32(c.SP + 28u);
        c.S0 = a.ReadU32(c.SP + 24u);
        c.V0 = 0u;
        c.SP = c.SP + 32;
        return;
    }

    /// <summary>
    /// Compares the signed halfword at the start of the record at object+144 with the signed
    /// halfword at offset 66 of the record at object+128. When object+98 is not negative and the
    /// two differ, the first value is written to offset 10 of the object+128 record and bit 512 is
    /// set in its flag word; otherwise reports func_80046D74(1, 1). Returns V0 = 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800143D4_gy2(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = a.ReadU32((c.V0 + 164u));
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 16u, c.RA);
        c.A1 = a.ReadU32((c.V0 + 144u));
        c.V1 = (uint)(short)a.ReadU16((c.V0 + 98u));
        c.A0 = a.ReadU32((c.V0 + 128u));
        if (!((int)c.V1 < 0))
        {
            // The same halfword is read twice, sign-extended for the compare and zero-extended in
            // A1 for the store; the stored 16 bits match either way.
            c.V1 = (uint)(short)a.ReadU16(((uint)(int)(c.A1 + 0u)));
            c.V0 = (uint)(short)a.ReadU16((c.A0 + 66u));
            c.A1 = a.ReadU16(((uint)(int)(c.A1 + 0u)));
            if ((c.V1 != c.V0))
            {
                goto L_80014428;
            }
        }
        c.A0 = 1u;
        c.A1 = c.A0;
        c.RA = 2147566616u;
        MediEvil_game.func_80046D74(c, m);
        c.V0 = 0u;
        goto L_80014438;
        L_80014428:
        c.V0 = a.ReadU32(((uint)(int)(c.A0 + 0u)));
        a.WriteU16((c.A0 + 10u), (ushort)(c.A1));
        c.V0 = c.V0 | 512u;
        a.WriteU32(((uint)(int)(c.A0 + 0u)), c.V0);
        c.V0 = 0u;
        L_80014438:
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Reads the halfword in the record pointed to by the word at 2148466688 - 9432; when it equals
    /// 1, calls func_80048548 with A0 = 222 and A1 = 0. func_80047210 is called in both cases, and
    /// V0 is left as the callees set it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014444_gy2(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 2148466688u;
        c.V0 = a.ReadU32((c.V0 - 9432u));
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 16u, c.RA);
        c.V1 = a.ReadU16(((uint)(int)(c.V0 + 0u)));
        c.V0 = 1u;
        if ((c.V1 != c.V0))
        {
            c.A0 = 222u;
        }
        else
        {
            c.A0 = 222u;
            c.A1 = 0u;
            c.RA = 2147566700u;
            MediEvil_game.func_80048548(c, m);
        }
        c.RA = 2147566708u;
        MediEvil_game.func_80047210(c, m);
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Continues func_80014444_gy2 or func_800148E4 just before their last call: expects their
    /// 24-byte frame with RA at SP+16 and A0 already set. Sets A1 = 0, calls func_80047210 and pops
    /// the frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014468_gy2(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.A1 = 0u;
        c.RA = 2147566708u;
        MediEvil_game.func_80047210(c, m);
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Sets up the sub-record at object+140. It writes 62500 or 12100 to the word at 2147614720 -
    /// 27304, depending on whether the word at 2148466688 - 4564 equals 2, calls func_80047FC8,
    /// then reports func_80046D74 with 2 when bit 512 of word 40 in the object+12 record is set and
    /// 1 otherwise. A value from func_800A43B8 reduced modulo 150 goes to object+98, and the
    /// sub-record is cleared and filled from the record at object+8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014484(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 32u;
        c.V0 = 528482304u;
        c.V1 = 2148466688u;
        c.V0 = a.ReadU32((c.V0 + 164u));
        c.V1 = a.ReadU32((c.V1 - 4564u));
        c.A0 = 2u;
        a.WriteU32(c.SP + 24u, c.RA);
        a.WriteU32(c.SP + 20u, c.S1);
        a.WriteU32(c.SP + 16u, c.S0);
        // S1 keeps the object+8 record across the calls below; its fields at offsets 90 to 100
        // fill the sub-record.
        c.S1 = a.ReadU32((c.V0 + 8u));
        if ((c.V1 != c.A0))
        {
            c.V1 = 2147614720u;
        }
        else
        {
            c.V1 = 2147614720u;
            c.V0 = 62500u;
            goto L_800144E0;
        }
        c.V0 = 12100u;
        L_800144E0:
        a.WriteU32(((uint)(int)(c.V1 - 27304u)), c.V0);
        c.RA = 2147566792u;
        MediEvil_game.func_80047FC8(c, m);
        c.V0 = 528482304u;
        c.V0 = a.ReadU32((c.V0 + 164u));
        c.V0 = a.ReadU32((c.V0 + 12u));
        c.V0 = a.ReadU32((c.V0 + 40u));
        c.V0 = c.V0 & 512u;
        if ((c.V0 == 0u))
        {
            c.A0 = 1u;
        }
        else
        {
            c.A0 = 1u;
            c.A0 = 2u;
        }
        c.A1 = 1u;
        c.RA = 2147566844u;
        MediEvil_game.func_80046D74(c, m);
        c.S0 = 528482304u;
        c.RA = 2147566852u;
        MediEvil_game.func_800A43B8(c, m);
        // Remainder by 150 without a divide: the high word of V0 times the constant in V1, shifted
        // right by 4 and corrected by the sign bit, is V0 / 150 truncated toward zero, and the
        // shifts that follow build 150 times that quotient. E.g. V0 = 400 gives quotient 2, 300 is
        // subtracted and 100 is stored.
        c.V1 = 458096640u;
        c.V1 = c.V1 | 33205u;
        {
            long result = ((long)(int)c.V0) * ((long)(int)c.V1);
            c.LO = (uint)(result);
            c.HI = (uint)(result >> 32);
        }
        c.V1 = (uint)(((int)c.V0) >> 31);
        c.A3 = c.HI;
        c.A0 = (uint)(((int)c.A3) >> 4);
        c.A0 = c.A0 - c.V1;
        c.V1 = c.A0 << 2;
        c.V1 = c.V1 + c.A0;
        c.A0 = c.V1 << 4;
        c.A0 = c.A0 - c.V1;
        c.V1 = a.ReadU32((c.S0 + 164u));
        c.A0 = c.A0 << 1;
        c.A1 = a.ReadU32((c.V1 + 140u));
        c.V0 = c.V0 - c.A0;
        a.WriteU16((c.V1 + 98u), (ushort)(c.V0));
        // Words 24, 0 and 4 of the sub-record are zeroed before it is refilled.
        a.WriteU32(((uint)(int)(c.A1 + 24u)), 0u);
        c.V0 = a.ReadU32((c.V1 + 140u));
        a.WriteU32(((uint)(int)(c.V0 + 0u)), 0u);
        c.V0 = a.ReadU32((c.V1 + 140u));
        a.WriteU32(((uint)(int)(c.V0 + 4u)), 0u);
        c.A1 = a.ReadU32((c.V1 + 140u));
        // func_80068788 gets the byte at S1+91 and the sub-record plus 28.
        c.A0 = a.ReadU8((c.S1 + 91u));
        c.A1 = c.A1 + 28u;
        c.RA = 2147566960u;
        MediEvil_game.func_80068788(c, m);
        // A2 reloads the object after the call and serves as its base for the rest of the method.
        c.A2 = a.ReadU32((c.S0 + 164u));
        c.V1 = a.ReadU32((c.A2 + 140u));
        c.V0 = 32u;
        a.WriteU32(((uint)(int)(c.V1 + 40u)), c.V0);
        c.V0 = a.ReadU32((c.A2 + 140u));
        c.A1 = 2148401152u;
        a.WriteU32(((uint)(int)(c.V0 + 44u)), 0u);
        c.V1 = a.ReadU32((c.A2 + 140u));
        c.V0 = a.ReadU32((c.S1 + 100u));
        c.A1 = c.A1 + 4576u;
        a.WriteU32(((uint)(int)(c.V1 + 48u)), c.V0);
        c.V1 = a.ReadU32((c.A2 + 140u));
        c.V0 = 62500u;
        a.WriteU32(((uint)(int)(c.V1 + 52u)), c.V0);
        // Values from S1+94 and S1+96 index a halfword table at 2148401152 + 4576. Each is doubled
        // and masked with 16380, which also drops bit 0 of the index, e.g. 5 gives byte offset 8,
        // the same entry as 4. The S1+96 entry forms the high half of word 56 and the S1+94 entry
        // the low half.
        c.V1 = a.ReadU16((c.S1 + 94u));
        c.V0 = a.ReadU16((c.S1 + 96u));
        c.V1 = c.V1 << 1;
        c.V1 = c.V1 & 16380u;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 & 16380u;
        c.V0 = c.V0 + c.A1;
        c.V1 = c.V1 + c.A1;
        c.A0 = a.ReadU16(((uint)(int)(c.V0 + 0u)));
        c.V0 = a.ReadU16(((uint)(int)(c.V1 + 0u)));
        c.V1 = a.ReadU32((c.A2 + 140u));
        c.A0 = c.A0 << 16;
        c.V0 = c.V0 | c.A0;
        c.A0 = 27787264u;
        a.WriteU32(((uint)(int)(c.V1 + 56u)), c.V0);
        // Word 60 is the halfword at S1+98 ORed with 27787264, whose low 16 bits are zero, so the
        // halfword passes through unchanged.
        c.V0 = a.ReadU16((c.S1 + 98u));
        c.V1 = a.ReadU32((c.A2 + 140u));
        c.V0 = c.V0 | c.A0;
        a.WriteU32(((uint)(int)(c.V1 + 60u)), c.V0);
        c.V1 = a.ReadU32((c.A2 + 140u));
        c.V0 = a.ReadU8((c.S1 + 90u));
        a.WriteU32(((uint)(int)(c.V1 + 64u)), c.V0);
        c.V0 = a.ReadU32((c.A2 + 140u));
        a.WriteU32(((uint)(int)(c.V0 + 68u)), 0u);
        // Bit 32768 of object word 72, together with byte 1 at offset 48 of the object+12 record,
        // reports func_80046D74(14, 1); otherwise nothing more happens.
        c.V0 = a.ReadU32((c.A2 + 72u));
        c.V0 = c.V0 & 32768u;
        if ((c.V0 != 0u))
        {
            c.V0 = a.ReadU32((c.A2 + 12u));
            c.V1 = a.ReadU8((c.V0 + 48u));
            c.V0 = 1u;
            if ((c.V1 != c.V0))
            {
                c.A0 = 14u;
            }
            else
            {
                c.A0 = 14u;
                c.A1 = c.V0;
                c.RA = 2147567176u;
                MediEvil_game.func_80046D74(c, m);
            }
        }
        c.RA = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32;
        return;
    }

    /// <summary>
    /// Continues func_80014484 partway through the sub-record fill. It expects that method's
    /// 32-byte frame (RA at SP+24, S1 at SP+20, S0 at SP+16), the unshifted S1+94 halfword in V1,
    /// the table base in A1, the object in A2 and the object+8 record in S1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800145B0_gy2(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = a.ReadU16((c.S1 + 96u));
        c.V1 = c.V1 << 1;
        c.V1 = c.V1 & 16380u;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 & 16380u;
        c.V0 = c.V0 + c.A1;
        c.V1 = c.V1 + c.A1;
        c.A0 = a.ReadU16(((uint)(int)(c.V0 + 0u)));
        c.V0 = a.ReadU16(((uint)(int)(c.V1 + 0u)));
        c.V1 = a.ReadU32((c.A2 + 140u));
        c.A0 = c.A0 << 16;
        c.V0 = c.V0 | c.A0;
        c.A0 = 27787264u;
        a.WriteU32(((uint)(int)(c.V1 + 56u)), c.V0);
        c.V0 = a.ReadU16((c.S1 + 98u));
        c.V1 = a.ReadU32((c.A2 + 140u));
        c.V0 = c.V0 | c.A0;
        a.WriteU32(((uint)(int)(c.V1 + 60u)), c.V0);
        c.V1 = a.ReadU32((c.A2 + 140u));
        c.V0 = a.ReadU8((c.S1 + 90u));
        a.WriteU32(((uint)(int)(c.V1 + 64u)), c.V0);
        c.V0 = a.ReadU32((c.A2 + 140u));
        a.WriteU32(((uint)(int)(c.V0 + 68u)), 0u);
        c.V0 = a.ReadU32((c.A2 + 72u));
        c.V0 = c.V0 & 32768u;
        if ((c.V0 != 0u))
        {
            c.V0 = a.ReadU32((c.A2 + 12u));
            c.V1 = a.ReadU8((c.V0 + 48u));
            c.V0 = 1u;
            if ((c.V1 != c.V0))
            {
                c.A0 = 14u;
            }
            else
            {
                c.A0 = 14u;
                c.A1 = c.V0;
                c.RA = 2147567176u;
                MediEvil_game.func_80046D74(c, m);
            }
        }
        c.RA = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32;
        return;
    }

    /// <summary>
    /// Uses a 48-byte frame whose SP+16 to SP+28 hold call arguments and results. It stores a
    /// modulo-150 value at object+98, clears sub-record word 24, may set up word 108 of the
    /// object+128 record, and sets bit 512 in the object+12 record unless object byte 92 is 1. The
    /// signed byte at object+92 then selects: 5 runs a check through func_80049D68 and ends with
    /// func_80048548 using 212 to 214, 13 clears byte 92 of the object+116 record and calls
    /// func_80048548(212, 1), and any other value returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001465C(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 48u;
        a.WriteU32(c.SP + 40u, c.RA);
        a.WriteU32(c.SP + 36u, c.S1);
        a.WriteU32(c.SP + 32u, c.S0);
        c.RA = 2147567216u;
        // Same modulo-150 reduction as in func_80014484, stored at object+98.
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = 458096640u;
        c.V1 = c.V1 | 33205u;
        {
            long result = ((long)(int)c.V0) * ((long)(int)c.V1);
            c.LO = (uint)(result);
            c.HI = (uint)(result >> 32);
        }
        c.A1 = 528482304u;
        c.V1 = (uint)(((int)c.V0) >> 31);
        c.A1 = a.ReadU32((c.A1 + 164u));
        c.T0 = c.HI;
        c.A0 = (uint)(((int)c.T0) >> 4);
        c.A0 = c.A0 - c.V1;
        c.V1 = c.A0 << 2;
        c.V1 = c.V1 + c.A0;
        c.A0 = c.V1 << 4;
        c.A0 = c.A0 - c.V1;
        c.A0 = c.A0 << 1;
        c.V1 = a.ReadU32((c.A1 + 140u));
        c.V0 = c.V0 - c.A0;
        a.WriteU16((c.A1 + 98u), (ushort)(c.V0));
        c.V0 = 2148466688u;
        a.WriteU32(((uint)(int)(c.V1 + 24u)), 0u);
        // The byte at 2148466688 - 5788 gates the setup below; 0 skips it.
        c.V0 = a.ReadU8((c.V0 - 5788u));
        if ((c.V0 == 0u))
        {
            c.S1 = 528482304u;
            goto L_800148B8;
        }
        c.S1 = 528482304u;
        c.V1 = a.ReadU32((c.A1 + 128u));
        c.V0 = a.ReadU32((c.V1 + 108u));
        // Runs only while word 108 of the object+128 record is 0: it becomes 94208 (65536 |
        // 28672), and the halfword at offset 38 of the object+116 record is scaled by 23/16, e.g.
        // 32 becomes 46.
        if ((c.V0 != 0u))
        {
            c.V0 = 65536u;
        }
        else
        {
            c.V0 = 65536u;
            c.V0 = c.V0 | 28672u;
            a.WriteU32(((uint)(int)(c.V1 + 108u)), c.V0);
            c.A0 = a.ReadU32((c.A1 + 116u));
            c.V1 = a.ReadU16((c.A0 + 38u));
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 >> 4;
            a.WriteU16((c.A0 + 38u), (ushort)(c.V0));
        }
        c.S1 = 528482304u;
        L_800148B8:
        c.V1 = a.ReadU32((c.S1 + 164u));
        // Signed byte, so stored values 128 to 255 read as negative and match none of the cases
        // below.
        c.V0 = (uint)(sbyte)a.ReadU8((c.V1 + 92u));
        c.S0 = 1u;
        if ((c.V0 != c.S0))
        {
            c.V1 = a.ReadU32((c.V1 + 12u));
            c.V0 = a.ReadU32((c.V1 + 40u));
            c.V0 = c.V0 | 512u;
            a.WriteU32(((uint)(int)(c.V1 + 40u)), c.V0);
            c.V1 = a.ReadU32((c.S1 + 164u));
        }
        // V1 is the object on both paths, because the not-1 branch reloads it.
        c.A0 = (uint)(sbyte)a.ReadU8((c.V1 + 92u));
        // Case split: 5 continues below, 13 jumps to L_80014A04, and any other value returns with
        // no call.
        c.V0 = 5u;
        if ((c.A0 == c.V0))
        {
            c.V0 = 13u;
        }
        else
        {
            c.V0 = 13u;
            if ((c.A0 == c.V0))
            {
                c.A0 = 212u;
                goto L_80014A04;
            }
            c.A0 = 212u;
            goto L_80014A38;
        }
        c.V0 = 2148466688u;
        // func_80014484 tests the same word against 2; here a value of 1 ends the method.
        c.V0 = a.ReadU32((c.V0 - 4564u));
        if ((c.V0 == c.S0))
        {
            c.A0 = 1u;
            goto L_80014A38;
        }
        c.A0 = 1u;
        // func_80049D68 gets A0 = 1, output slots at SP+24 and SP+28, object+16, and object+36 as
        // a stack argument at SP+16.
        c.A1 = c.SP + 24u;
        c.A2 = c.SP + 28u;
        c.A3 = c.V1 + 16u;
        c.V0 = c.V1 + 36u;
        a.WriteU32(c.SP + 16u, c.V0);
        c.RA = 2147567516u;
        MediEvil_game.func_80049D68(c, m);
        c.V0 = a.ReadU32(c.SP + 24u);
        // Only bit 0 of the word left at SP+24 decides the branch.
        c.V0 = c.V0 & 1u;
        if ((c.V0 != 0u))
        {
            // Halfwords at object+20, +26 and +32 are sign-extended and halved by a left shift of
            // 16 then an arithmetic right shift of 17, rounding down: 301 becomes 150 and -5
            // becomes -3. Stack arguments 1 and 0 go at SP+16 and SP+20.
            c.A0 = a.ReadU32((c.S1 + 164u));
            c.A1 = a.ReadU16((c.A0 + 20u));
            c.A2 = a.ReadU16((c.A0 + 26u));
            c.A3 = a.ReadU16((c.A0 + 32u));
            a.WriteU32(c.SP + 16u, c.S0);
            a.WriteU32(c.SP + 20u, 0u);
            c.A1 = c.A1 << 16;
            c.A1 = (uint)(((int)c.A1) >> 17);
            c.A2 = c.A2 << 16;
            c.A2 = (uint)(((int)c.A2) >> 17);
            c.A3 = c.A3 << 16;
            c.A3 = (uint)(((int)c.A3) >> 17);
            c.RA = 2147567592u;
            MediEvil_game.func_8003C74C(c, m);
            c.V0 = a.ReadU32((c.S1 + 164u));
            c.V1 = a.ReadU32((c.V0 + 128u));
            c.V0 = a.ReadU32(((uint)(int)(c.V1 + 0u)));
            // After func_8003C74C, bit 4096 is set in the flag word of the object+128 record.
            c.V0 = c.V0 | 4096u;
            a.WriteU32(((uint)(int)(c.V1 + 0u)), c.V0);
        }
        c.RA = 2147567632u;
        MediEvil_game.func_800A43B8(c, m);
        // Signed remainder by 2, rounding toward zero, plus 213: odd positive gives 214, even
        // gives 213 and odd negative gives 212. The result is masked to 16 bits and passed to
        // func_80048548 with A1 = 1.
        c.V1 = c.V0 >> 31;
        c.V1 = c.V0 + c.V1;
        c.V1 = (uint)(((int)c.V1) >> 1);
        c.V1 = c.V1 << 1;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 + 213u;
        c.A0 = c.V0 & 65535u;
        c.A1 = 1u;
        goto L_80014A34;
        L_80014A04:
        c.V0 = a.ReadU32((c.V1 + 116u));
        c.A1 = 1u;
        a.WriteU8((c.V0 + 92u), (byte)(0u));
        L_80014A34:
        c.RA = 2147567688u;
        MediEvil_game.func_80048548(c, m);
        // Every exit restores RA, S1 and S0 and pops the 48-byte frame.
        L_80014A38:
        c.RA = a.ReadU32(c.SP + 40u);
        c.S1 = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 48;
        return;
    }

    /// <summary>
    /// When bit 512 of word 40 in the object+12 record is set (func_8001465C sets it when object
    /// byte 92 is not 1), reports func_80046D74(2, 1) and returns V0 = 1. Otherwise it writes
    /// 2000000 (1966080 | 33920) to sub-record word 48 and calls func_80048DB8 with A0 = 4 and the
    /// same other arguments func_80014200 passes. It reports func_80046D74(13, 1) when the call
    /// returns nonzero, and this path returns V0 = 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001485C(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304u;
        c.A3 = a.ReadU32((c.V0 + 164u));
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 16u, c.RA);
        c.V0 = a.ReadU32((c.A3 + 12u));
        c.V0 = a.ReadU32((c.V0 + 40u));
        c.V0 = c.V0 & 512u;
        if ((c.V0 == 0u))
        {
            c.A0 = 2u;
        }
        else
        {
            c.A0 = 2u;
            c.A1 = 1u;
            c.RA = 2147567760u;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 1u;
            goto L_800148D4;
        }
        c.V0 = 1966080u;
        c.V0 = c.V0 | 33920u;
        c.A0 = 4u;
        c.V1 = a.ReadU32((c.A3 + 140u));
        c.A2 = c.A3 + 16u;
        a.WriteU32(((uint)(int)(c.V1 + 48u)), c.V0);
        c.A1 = a.ReadU32((c.A3 + 140u));
        c.A3 = c.A3 + 36u;
        c.A1 = c.A1 + 40u;
        c.RA = 2147567808u;
        MediEvil_game.func_80048DB8(c, m);
        if ((c.V0 == 0u))
        {
            c.A0 = 13u;
        }
        else
        {
            c.A0 = 13u;
            c.A1 = 1u;
            c.RA = 2147567824u;
            MediEvil_game.func_80046D74(c, m);
        }
        c.V0 = 0u;
        L_800148D4:
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Does the same steps as func_80014444_gy2, differing only in return addresses: calls
    /// func_80048548(222, 0) when the halfword reached through the word at 2148466688 - 9432 equals
    /// 1, then calls func_80047210.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800148E4(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 2148466688u;
        c.V0 = a.ReadU32((c.V0 - 9432u));
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 16u, c.RA);
        c.V1 = a.ReadU16(((uint)(int)(c.V0 + 0u)));
        c.V0 = 1u;
        if ((c.V1 != c.V0))
        {
            c.A0 = 222u;
        }
        else
        {
            c.A0 = 222u;
            c.A1 = 0u;
            c.RA = 2147567884u;
            MediEvil_game.func_80048548(c, m);
        }
        c.RA = 2147567892u;
        MediEvil_game.func_80047210(c, m);
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24;
        return;
    }

}
