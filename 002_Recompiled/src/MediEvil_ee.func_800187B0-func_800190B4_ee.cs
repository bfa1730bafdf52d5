/*
 * Six routines work on a structure whose address is the word at 0x1F8000A4 (called the object
 * here) and on a side block whose address the object holds at +0x90. func_800187B0 fills that
 * block, storing the func_80055BA0 result at +4 and the func_80048548 result at +8. func_80018AD4
 * hands both values to func_8006820C and func_80057104 and sets +8 to 0xFFFFFFFF. func_80018A44
 * and func_80018A94 use the +4 value only while the signed state byte at object +0x5C is 2, and
 * func_80018B30 branches on that byte. Each routine drops SP for a frame, saves RA and the S
 * registers it uses, and restores them before returning.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_ee
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800187B0(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.SP = c.SP - 56u;
        a.WriteU32(c.SP + 40u, c.S0);
        c.S0 = 0x1F80_0000u;
        c.V1 = a.ReadU32(c.S0 + 0xA4u);
        c.V0 = 0x8001_0000u;
        a.WriteU32(c.SP + 48u, c.RA);
        a.WriteU32(c.SP + 44u, c.S1);
        c.T1 = c.V0 + 328u;
        // The left and right word reads copy four bytes from 0x80010148 into A2 whatever their
        // alignment, and the matching writes park them at SP+16 until func_80055BA0 has returned.
        c.A2 = a.ReadWordLeft(c.A2, c.T1 + 3u);
        c.A2 = a.ReadWordRight(c.A2, c.T1);
        a.WriteWordLeft(c.SP + 19u, c.A2);
        a.WriteWordRight(c.SP + 16u, c.A2);
        // S1 keeps the side block pointer from object +0x90 across both calls below because it is
        // a callee-saved register.
        c.S1 = a.ReadU32(c.V1 + 0x90u);
        c.RA = 0x8001_87F0u;
        MediEvil_game.func_80047FC8(c, m);
        c.A0 = 0x5u;
        c.A1 = 0x1u;
        c.RA = 0x8001_87FCu;
        MediEvil_game.func_80046D74(c, m);

        // Clears bit 0 in bytes 1 to 7 of the byte table reached through object +0x74, then +4,
        // +0x20 and +0x14. Byte 0 is not touched, and the pointer chain is walked again on every
        // pass.
        for (uint part = 1u; part <= 7u; part++)
        {
            c.V0 = a.ReadU32(c.S0 + 0xA4u);
            c.V0 = a.ReadU32(c.V0 + 0x74u);
            c.V0 = a.ReadU32(c.V0 + 0x4u);
            c.V0 = a.ReadU32(c.V0 + 0x20u);
            c.V1 = a.ReadU32(c.V0 + 0x14u);
            c.V0 = a.ReadU8(c.V1 + part);
            c.V0 = c.V0 & 0xFEu;
            a.WriteU8(c.V1 + part, (byte)c.V0);
        }

        // Clears bit 4 (mask 0xFFFFFFEF) of the flags word at object +0x54. func_80018B30 sets
        // this bit again in state 6.
        c.A0 = a.ReadU32(c.S0 + 0xA4u);
        c.V0 = a.ReadU32(c.A0 + 0x54u);
        c.V1 = 0xFFFF_FFEFu;
        c.V0 = c.V0 & c.V1;
        a.WriteU32(c.A0 + 0x54u, c.V0);
        // Builds a record at SP+24 holding bytes 2, 1 and 5, then the words at +0x49C and +0x4488
        // of the structure whose address is stored at 0x800EDD94 (0x800F0000 - 8812).
        // func_80055BA0 gets the record's address in A0 and 24 in A1.
        c.V0 = 0x2u;
        a.WriteU8(c.SP + 24u, (byte)c.V0);
        c.V0 = 0x1u;
        a.WriteU8(c.SP + 25u, (byte)c.V0);
        c.V0 = 0x800F_0000u;
        c.V1 = a.ReadU32(c.V0 - 8812u);
        c.V0 = 0x5u;
        a.WriteU8(c.SP + 26u, (byte)c.V0);
        c.V0 = a.ReadU32(c.V1 + 0x49Cu);
        c.A1 = 24u;
        a.WriteU32(c.SP + 28u, c.V0);
        c.V0 = a.ReadU32(c.V1 + 0x4488u);
        c.A0 = c.SP + 24u;
        a.WriteU32(c.SP + 32u, c.V0);
        c.RA = 0x8001_89D8u;
        MediEvil_game.func_80055BA0(c, m);
        c.A1 = 0u;
        // The returned pointer becomes the handle that the other routines read from block +4. The
        // four bytes saved at SP+16 are then written to the address held at its +8.
        a.WriteU32(c.S1 + 0x4u, c.V0);
        c.V1 = a.ReadU32(c.V0 + 0x8u);
        c.V0 = a.ReadU32(c.SP + 16u);
        c.A0 = c.A1;
        a.WriteU32(c.V1, c.V0);
        // Sets bits 1 and 2 (0x6) of the halfword at +0x1C in the first two 104-byte entries of
        // the array at handle +0x20. A1 counts 1 and then 2, and the loop stops at 2, so A0 visits
        // offsets 0 and 104.
        while (true)
        {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = a.ReadU32(c.S1 + 0x4u);
            c.V1 = a.ReadU32(c.V0 + 0x20u);
            c.A1 = c.A1 + 1u;
            c.V1 = c.A0 + c.V1;
            c.V0 = a.ReadU16(c.V1 + 0x1Cu);
            c.V0 = c.V0 | 0x6u;
            a.WriteU16(c.V1 + 0x1Cu, (ushort)c.V0);
            c.V0 = (uint)(c.A1 < 2u ? 1 : 0);
            if (c.V0 == 0u)
            {
                break;
            }
            c.A0 = c.A0 + 104u;
        }
        // The result of func_80048548(0x95, 1) goes to block +8, the slot that func_80018AD4
        // compares with 0xFFFFFFFF.
        c.A0 = 0x95u;
        c.A1 = 0x1u;
        c.RA = 0x8001_8A2Cu;
        MediEvil_game.func_80048548(c, m);
        a.WriteU32(c.S1 + 0x8u, c.V0);
        c.RA = a.ReadU32(c.SP + 48u);
        c.S1 = a.ReadU32(c.SP + 44u);
        c.S0 = a.ReadU32(c.SP + 40u);
        c.SP = c.SP + 56u;
        return;
    }

    /// <summary>
    /// Runs only when the signed byte at object +0x5C equals 2. It passes the block +4 handle to
    /// func_80019400 and then to func_8005605C, and S0 keeps the block pointer so the handle can be
    /// reloaded after the first call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80018A44(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.SP = c.SP - 24u;
        c.V0 = 0x1F80_0000u;
        c.V0 = a.ReadU32(c.V0 + 0xA4u);
        c.A0 = 0x2u;
        a.WriteU32(c.SP + 20u, c.RA);
        a.WriteU32(c.SP + 16u, c.S0);
        c.V1 = (uint)(sbyte)a.ReadU8(c.V0 + 0x5Cu);
        c.S0 = a.ReadU32(c.V0 + 0x90u);
        if (c.V1 == c.A0)
        {
            c.A0 = a.ReadU32(c.S0 + 0x4u);
            c.RA = 0x8001_8A78u;
            func_80019400(c, m);
            c.A0 = a.ReadU32(c.S0 + 0x4u);
            c.RA = 0x8001_8A84u;
            MediEvil_game.func_8005605C(c, m);
        }
        c.RA = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
        return;
    }

    /// <summary>
    /// Uses the same state-2 guard as func_80018A44 but makes one call, func_80056A18, with the
    /// block +4 handle. V0 carries the block pointer without being saved because no call comes
    /// before it is used.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80018A94(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.SP = c.SP - 24u;
        c.V0 = 0x1F80_0000u;
        c.V0 = a.ReadU32(c.V0 + 0xA4u);
        c.A0 = 0x2u;
        a.WriteU32(c.SP + 16u, c.RA);
        c.V1 = (uint)(sbyte)a.ReadU8(c.V0 + 0x5Cu);
        c.V0 = a.ReadU32(c.V0 + 0x90u);
        if (c.V1 == c.A0)
        {
            c.A0 = a.ReadU32(c.V0 + 0x4u);
            c.RA = 0x8001_8AC4u;
            MediEvil_game.func_80056A18(c, m);
        }
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
        return;
    }

    /// <summary>
    /// When block +8 does not hold 0xFFFFFFFF, the routine calls func_8006820C with that value and
    /// 1, then stores 0xFFFFFFFF so a repeat call skips this step. func_80057104 gets the +4 handle
    /// in every case.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80018AD4(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.V0 = 0x1F80_0000u;
        c.V0 = a.ReadU32(c.V0 + 0xA4u);
        c.SP = c.SP - 32u;
        a.WriteU32(c.SP + 24u, c.RA);
        a.WriteU32(c.SP + 20u, c.S1);
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = a.ReadU32(c.V0 + 0x90u);
        c.A0 = a.ReadU32(c.S0 + 0x8u);
        c.S1 = 0xFFFF_FFFFu;
        if (c.A0 != c.S1)
        {
            c.A1 = 0x1u;
            c.RA = 0x8001_8B0Cu;
            MediEvil_game.func_8006820C(c, m);
            a.WriteU32(c.S0 + 0x8u, c.S1);
        }
        c.A0 = a.ReadU32(c.S0 + 0x4u);
        c.RA = 0x8001_8B1Cu;
        MediEvil_game.func_80057104(c, m);
        c.RA = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
        return;
    }

    /// <summary>
    /// Branches on the signed state byte at object +0x5C. State 4 clears the seven table bits and
    /// flag 0x10 and calls func_80066E28, while state 6 sets them, and both then run the 20-pass
    /// loop. States 2 and 3 only write 2 to the halfword at object +0x62, and all other states do
    /// nothing.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80018B30(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.SP = c.SP - 72u;
        a.WriteU32(c.SP + 60u, c.S1);
        c.S1 = 0x1F80_0000u;
        c.A0 = a.ReadU32(c.S1 + 0xA4u);
        a.WriteU32(c.SP + 68u, c.RA);
        a.WriteU32(c.SP + 64u, c.S2);
        a.WriteU32(c.SP + 56u, c.S0);
        c.V1 = (uint)(sbyte)a.ReadU8(c.A0 + 0x5Cu);
        c.V0 = 0x4u;

        // burst decides whether the loop runs. callOffset adds 0x284 to every RA set inside the
        // loop on the state-6 path.
        bool burst = true;
        uint callOffset = 0u;
        if (c.V1 == c.V0)
        {
            c.V0 = (uint)((int)c.V1 < 5 ? 1 : 0);
            for (uint part = 1u; part <= 7u; part++)
            {
                c.V0 = a.ReadU32(c.S1 + 0xA4u);
                c.V0 = a.ReadU32(c.V0 + 0x74u);
                c.V0 = a.ReadU32(c.V0 + 0x4u);
                c.V0 = a.ReadU32(c.V0 + 0x20u);
                c.V1 = a.ReadU32(c.V0 + 0x14u);
                c.V0 = a.ReadU8(c.V1 + part);
                c.V0 = c.V0 & 0xFEu;
                a.WriteU8(c.V1 + part, (byte)c.V0);
            }
            c.A0 = 0x8Eu;
            c.A1 = 0u;
            c.A2 = c.A1;
            c.A3 = c.A1;
            c.S0 = c.A1;
            c.T0 = a.ReadU32(c.S1 + 0xA4u);
            c.S2 = c.S1;
            c.V0 = a.ReadU32(c.T0 + 0x54u);
            c.V1 = 0xFFFF_FFEFu;
            c.V0 = c.V0 & c.V1;
            a.WriteU32(c.T0 + 0x54u, c.V0);
            // The zero at SP+16 is the fifth argument to func_80066E28, passed on the stack, after
            // 0x8E, 0, 0 and 0 in A0 to A3.
            a.WriteU32(c.SP + 16u, 0u);
            c.RA = 0x8001_8D28u;
            MediEvil_game.func_80066E28(c, m);
        }
        else
        {
            // Because the byte is sign-extended, states below 2, negative ones included, change
            // nothing here.
            c.V0 = (uint)((int)c.V1 < 5 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V0 = 0x2u;
                }
                else
                {
                    c.V0 = 0x2u;
                    a.WriteU16(c.A0 + 0x62u, (ushort)c.V0);
                }
                burst = false;
            }
            else
            {
                c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                c.V0 = 0x6u;
                c.S0 = 0u;
                // Only state 6 reaches the loop from this side, and states 5, 7 and above go
                // straight to the epilogue.
                if (c.V1 == c.V0)
                {
                    for (uint part = 1u; part <= 7u; part++)
                    {
                        c.V0 = a.ReadU32(c.S1 + 0xA4u);
                        c.V0 = a.ReadU32(c.V0 + 0x74u);
                        c.V0 = a.ReadU32(c.V0 + 0x4u);
                        c.V0 = a.ReadU32(c.V0 + 0x20u);
                        c.V1 = a.ReadU32(c.V0 + 0x14u);
                        c.V0 = a.ReadU8(c.V1 + part);
                        c.V0 = c.V0 | 0x1u;
                        a.WriteU8(c.V1 + part, (byte)c.V0);
                    }
                    c.V1 = a.ReadU32(c.S1 + 0xA4u);
                    c.V0 = a.ReadU32(c.V1 + 0x54u);
                    c.S2 = c.S1;
                    c.V0 = c.V0 | 0x10u;
                    a.WriteU32(c.V1 + 0x54u, c.V0);
                    callOffset = 0x284u;
                }
                else
                {
                    burst = false;
                }
            }
        }

        if (burst)
        {
            // Fills a record at SP+40 with bytes 1, 8, 0 and 0x14, the word 0xFFFFFFFF at +4, and
            // 0x40 in bytes +8 to +10. The func_8002B980 result is kept in S1 for every
            // func_80053CC0 call and for func_8002BA9C.
            c.A0 = c.SP + 40u;
            c.V0 = 0x1u;
            a.WriteU8(c.SP + 40u, (byte)c.V0);
            c.V0 = 0x8u;
            a.WriteU8(c.SP + 41u, (byte)c.V0);
            c.V0 = 0x14u;
            a.WriteU8(c.SP + 43u, (byte)c.V0);
            c.V0 = 0xFFFF_FFFFu;
            a.WriteU32(c.SP + 44u, c.V0);
            c.V0 = 0x40u;
            a.WriteU8(c.SP + 42u, (byte)0);
            a.WriteU8(c.SP + 48u, (byte)c.V0);
            a.WriteU8(c.SP + 49u, (byte)c.V0);
            a.WriteU8(c.SP + 50u, (byte)c.V0);
            c.RA = 0x8001_8D64u + callOffset;
            MediEvil_game.func_8002B980(c, m);
            c.S1 = c.V0;
            // S0 starts at 0 on both paths, so the body runs exactly 20 times. Each pass builds
            // three words at SP+24 to SP+32 from func_800A43B8 results.
            do
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.S0 = c.S0 + 1u;
                c.RA = 0x8001_8D70u + callOffset;
                MediEvil_game.func_800A43B8(c, m);
                // Masking with 0x7F and then subtracting 0x40 gives a value from -64 to 63. For
                // example, a result of 0x93 becomes 0x13 - 0x40 = -45.
                c.V0 = c.V0 & 0x7Fu;
                c.V0 = c.V0 - 0x40u;
                a.WriteU32(c.SP + 24u, c.V0);
                c.RA = 0x8001_8D80u + callOffset;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = a.ReadU32(c.S2 + 0xA4u);
                c.V1 = a.ReadU32(c.V1 + 0x8u);
                c.V1 = (uint)(short)a.ReadU16(c.V1 + 0x58u);
                // The second result is divided by the signed halfword at +0x58 of the structure at
                // object +8. When that halfword is 0, no division happens and HI keeps its earlier
                // value. The int.MinValue / -1 case is set by hand because C# would throw there.
                if (c.V1 != 0u)
                {
                    if (c.V0 == 0x8000_0000u && c.V1 == 0xFFFF_FFFFu)
                    {
                        c.LO = 0x8000_0000u;
                        c.HI = 0u;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.V0 / (int)c.V1);
                        c.HI = (uint)((int)c.V0 % (int)c.V1);
                    }
                }
                // Only the remainder is kept, and it is negated: 100 divided by 30 leaves 10,
                // which is stored as -10.
                c.V1 = c.HI;
                c.V1 = 0u - c.V1;
                a.WriteU32(c.SP + 28u, c.V1);
                c.RA = 0x8001_8DB0u + callOffset;
                MediEvil_game.func_800A43B8(c, m);
                c.A0 = c.S1;
                c.V0 = c.V0 & 0x7Fu;
                c.T0 = a.ReadU32(c.S2 + 0xA4u);
                c.V1 = a.ReadU32(c.SP + 24u);
                c.V0 = c.V0 - 0x40u;
                a.WriteU32(c.SP + 32u, c.V0);
                // The three values are added to the words at object +0x24, +0x28 and +0x2C, and
                // SP+24 is then passed in A1 with zero in A2, A3 and the stack slot.
                c.A2 = a.ReadU32(c.T0 + 0x24u);
                c.A1 = c.SP + 24u;
                c.V1 = c.V1 + c.A2;
                a.WriteU32(c.SP + 24u, c.V1);
                c.V1 = a.ReadU32(c.SP + 28u);
                c.A3 = a.ReadU32(c.T0 + 0x28u);
                c.A2 = 0u;
                c.V1 = c.V1 + c.A3;
                a.WriteU32(c.SP + 28u, c.V1);
                c.V1 = a.ReadU32(c.T0 + 0x2Cu);
                c.A3 = c.A2;
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.SP + 32u, c.V0);
                a.WriteU32(c.SP + 16u, 0u);
                c.RA = 0x8001_8E04u + callOffset;
                MediEvil_game.func_80053CC0(c, m);
                c.V0 = (uint)(c.S0 < 0x14u ? 1 : 0);
            } while (c.V0 != 0u);
            c.A0 = c.S1;
            c.RA = 0x8001_909Cu;
            MediEvil_game.func_8002BA9C(c, m);
        }

        c.RA = a.ReadU32(c.SP + 68u);
        c.S2 = a.ReadU32(c.SP + 64u);
        c.S1 = a.ReadU32(c.SP + 60u);
        c.S0 = a.ReadU32(c.SP + 56u);
        c.SP = c.SP + 72u;
        return;
    }

    /// <summary>
    /// Calls func_80049B64(44941, 0) and writes the saved A0 argument into the first word of the
    /// block addressed at +0x90 of the returned structure. It then stores 1 at 0x800EDC10
    /// (0x800F0000 - 9200) and returns with V0 and V1 both set to 1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800190B4_ee(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        c.A0 = 44941u;
        a.WriteU32(c.SP + 20u, c.RA);
        c.A1 = 0u;
        c.RA = 0x800190D0u;
        MediEvil_game.func_80049B64(c, m);
        c.A1 = a.ReadU32(c.V0 + 0x90u);
        c.V0 = 0x1u;
        c.A0 = 0x800F_0000u;
        a.WriteU32(c.A1, c.S0);
        c.RA = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.V1 = c.V0;
        a.WriteU32(c.A0 - 9200u, c.V1);
        c.SP = c.SP + 24u;
        return;
    }
}
