/*
 * Updates fields of a record reached through the pointer stored at address 528482304 + 164. It
 * works on emulated CPU registers held in CpuContext and on memory accessed through PSMemory.
 * Callees take arguments in A0 to A3 and return results in V0, and RA is set to a return address
 * before each call. Six methods end with the same step on bit 8192 of the word at record offset 72
 * and on the state byte at offset 32 of the structure that record offset 116 points to; before
 * that step they set a flag, copy words, write the state byte or clamp a value. Those six restore
 * RA and S0 from a 32-byte frame they never push, so the caller must have built it, while
 * func_80012844 and func_800128FC build their own 24-byte frames.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

public static partial class MediEvil_pg
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012650(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is any other IMemory implementation.
        PSMemory mem = (PSMemory)m;

        // Each access first loads the pointer stored at 528482304 + 164 and reads fields at fixed
        // offsets from it. The pointer is re-read rather than cached, so a change made by a call
        // in between is seen.
        c.V0 = 528482304u;
        c.V1 = mem.ReadU32(c.V0 + 164u);
        c.V0 = mem.ReadU32(c.V1 + 80u);

        // set bit 1 in flags
        c.V0 |= 2u;
        mem.WriteU32(c.V1 + 80u, c.V0);

        // S0 keeps the base address across the call below so the pointer can be re-read after it
        // returns.
        c.S0 = 528482304u;
        c.V1 = mem.ReadU32(c.S0 + 164u);
        c.V0 = mem.ReadU32(c.V1 + 72u);
        c.V0 &= 8192u;
        // With bit 8192 clear, func_800A43B8 is called and may set the bit. With it set, the state
        // byte is remapped instead.
        if (c.V0 == 0u)
        {
            c.V0 = 4u;

            c.RA = 0x80012810;
            MediEvil_game.func_800A43B8(c, m);

            // Only the low five bits of the returned V0 decide: 64 & 31 = 0 sets bit 8192, while
            // 65 & 31 = 1 leaves it clear.
            c.V0 &= 31u;
            if (c.V0 == 0u)
            {
                c.V1 = mem.ReadU32(c.S0 + 164u);
                c.V0 = mem.ReadU32(c.V1 + 72u);
                c.V0 |= 8192u;
                mem.WriteU32(c.V1 + 72u, c.V0);
            }
        }
        else
        {
            c.V0 = 4u;
            // With the bit set, the byte at offset 32 of the structure pointed to by offset 116 is
            // remapped: 4 becomes 15, 10 becomes 11, and any other value is left unchanged.
            c.V1 = mem.ReadU32(c.V1 + 116u);
            c.A0 = mem.ReadU8(c.V1 + 32u);
            if (c.A0 == c.V0)
            {
                c.V0 = 10u;
                c.V0 = 15u;
                mem.WriteU8(c.V1 + 32u, (byte)c.V0);
            }
            else
            {
                c.V0 = 10u;
                if (c.A0 == c.V0)
                {
                    c.V0 = 11u;
                    mem.WriteU8(c.V1 + 32u, (byte)c.V0);
                }
                else
                {
                    c.V0 = 11u;
                }
            }
        }

        // Restores RA and S0 from offsets 28 and 24 and pops 32 bytes. No matching push happens
        // here, so the caller must enter with that frame already laid out.
        c.RA = mem.ReadU32(c.SP + 28u);
        c.S0 = mem.ReadU32(c.SP + 24u);
        c.SP += 32u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012670(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        c.S0 = 528482304u;
        c.V0 = 2148466688u;
        // A0 is the pointer stored at the fixed address 2148466688 - 9412. Its field at offset
        // 1328 points to a block whose words at 36, 40 and 44 are copied to offsets 8, 12 and 16
        // of the structure that record offset 140 points to.
        c.A0 = mem.ReadU32(c.V0 - 9412u);
        c.A1 = mem.ReadU32(c.S0 + 164u);

        c.V0 = mem.ReadU32(c.A0 + 1328u);
        c.V1 = mem.ReadU32(c.A1 + 140u);
        c.V0 = mem.ReadU32(c.V0 + 36u);
        mem.WriteU32(c.V1 + 8u, c.V0);

        c.V0 = mem.ReadU32(c.A0 + 1328u);
        c.V1 = mem.ReadU32(c.A1 + 140u);
        c.V0 = mem.ReadU32(c.V0 + 40u);
        // A2 points at SP + 16, an area in the caller-built frame that is read back after
        // func_8003B088 returns.
        c.A2 = c.SP + 16u;
        mem.WriteU32(c.V1 + 12u, c.V0);

        c.V0 = mem.ReadU32(c.A0 + 1328u);
        c.V1 = mem.ReadU32(c.A1 + 140u);
        c.V0 = mem.ReadU32(c.V0 + 44u);
        c.A3 = 0u;
        mem.WriteU32(c.V1 + 16u, c.V0);

        // func_8003B088 gets A0 = the structure's offset 8 (the three words just copied), A1 =
        // record + 36, A2 = SP + 16 and A3 = 0.
        c.A0 = mem.ReadU32(c.A1 + 140u);
        c.A1 = c.A1 + 36u;
        c.A0 = c.A0 + 8u;
        c.RA = 0x800126CC;
        MediEvil_game.func_8003B088(c, m);

        c.V0 = mem.ReadU32(c.S0 + 164u);
        c.V1 = mem.ReadU32(c.V0 + 140u);
        // The halfword at SP + 18 lies inside the area passed in A2. It is stored as a 16-bit
        // value at offset 78 of the same structure.
        c.V0 = mem.ReadU16(c.SP + 18u);
        mem.WriteU16(c.V1 + 78u, (ushort)c.V0);

        // This is the same bit 8192 step as in func_80012650, run after the copy and the call.
        c.S0 = 528482304u;
        c.V1 = mem.ReadU32(c.S0 + 164u);
        c.V0 = mem.ReadU32(c.V1 + 72u);
        c.V0 &= 8192u;
        if (c.V0 == 0u)
        {
            c.V0 = 4u;

            c.RA = 0x80012810;
            MediEvil_game.func_800A43B8(c, m);

            c.V0 &= 31u;
            if (c.V0 == 0u)
            {
                c.V1 = mem.ReadU32(c.S0 + 164u);
                c.V0 = mem.ReadU32(c.V1 + 72u);
                c.V0 |= 8192u;
                mem.WriteU32(c.V1 + 72u, c.V0);
            }
        }
        else
        {
            c.V0 = 4u;
            c.V1 = mem.ReadU32(c.V1 + 116u);
            c.A0 = mem.ReadU8(c.V1 + 32u);
            if (c.A0 == c.V0)
            {
                c.V0 = 10u;
                c.V0 = 15u;
                mem.WriteU8(c.V1 + 32u, (byte)c.V0);
            }
            else
            {
                c.V0 = 10u;
                if (c.A0 == c.V0)
                {
                    c.V0 = 11u;
                    mem.WriteU8(c.V1 + 32u, (byte)c.V0);
                }
                else
                {
                    c.V0 = 11u;
                }
            }
        }

        c.RA = mem.ReadU32(c.SP + 28u);
        c.S0 = mem.ReadU32(c.SP + 24u);
        c.SP += 32u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800126E4(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        c.V0 = 528482304u;
        c.V1 = mem.ReadU32(c.V0 + 164u);
        c.V0 = mem.ReadU32(c.V1 + 72u);
        c.V0 &= 8192u;

        // With bit 8192 clear, the state byte is set to 24 only when the byte at offset 6 of the
        // object pointed to by record offset 12 is zero; otherwise it is left as is.
        if (c.V0 == 0u)
        {
            c.V0 = 25u;

            c.V0 = mem.ReadU32(c.V1 + 12u);
            c.V0 = mem.ReadU8(c.V0 + 6u);
            if (c.V0 != 0u)
            {
                c.S0 = 528482304u;
            }
            else
            {
                c.S0 = 528482304u;
                c.V1 = mem.ReadU32(c.V1 + 116u);
                c.V0 = 24u;
                mem.WriteU8(c.V1 + 32u, (byte)c.V0);
            }
        }
        else
        {
            // With the bit set, 25 is written. The step below compares only against 4 and 10, so
            // 25 survives it unchanged.
            c.V0 = 25u;
            c.V1 = mem.ReadU32(c.V1 + 116u);
            mem.WriteU8(c.V1 + 32u, (byte)c.V0);
            c.S0 = 528482304u;
        }

        // S0 was set on every branch above, so it holds the base here.
        c.V1 = mem.ReadU32(c.S0 + 164u);
        c.V0 = mem.ReadU32(c.V1 + 72u);
        c.V0 &= 8192u;
        if (c.V0 == 0u)
        {
            c.V0 = 4u;

            c.RA = 0x80012810;
            MediEvil_game.func_800A43B8(c, m);

            c.V0 &= 31u;
            if (c.V0 == 0u)
            {
                c.V1 = mem.ReadU32(c.S0 + 164u);
                c.V0 = mem.ReadU32(c.V1 + 72u);
                c.V0 |= 8192u;
                mem.WriteU32(c.V1 + 72u, c.V0);
            }
        }
        else
        {
            c.V0 = 4u;
            c.V1 = mem.ReadU32(c.V1 + 116u);
            c.A0 = mem.ReadU8(c.V1 + 32u);
            if (c.A0 == c.V0)
            {
                c.V0 = 10u;
                c.V0 = 15u;
                mem.WriteU8(c.V1 + 32u, (byte)c.V0);
            }
            else
            {
                c.V0 = 10u;
                if (c.A0 == c.V0)
                {
                    c.V0 = 11u;
                    mem.WriteU8(c.V1 + 32u, (byte)c.V0);
                }
                else
                {
                    c.V0 = 11u;
                }
            }
        }

        c.RA = mem.ReadU32(c.SP + 28u);
        c.S0 = mem.ReadU32(c.SP + 24u);
        c.SP += 32u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012738_pg(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        // The low bit of the result picks the state byte: 0 writes 34 and 1 writes 33, so a result
        // of 7 gives 33.
        c.RA = 0x80012740;
        MediEvil_game.func_800A43B8(c, m);

        c.V0 &= 1u;
        if (c.V0 == 0u)
        {
            c.V0 = 528482304u;
            c.V0 = mem.ReadU32(c.V0 + 164u);
            c.V1 = mem.ReadU32(c.V0 + 116u);
            c.V0 = 34u;
            mem.WriteU8(c.V1 + 32u, (byte)c.V0);
        }
        else
        {
            c.V0 = 528482304u;
            c.V0 = mem.ReadU32(c.V0 + 164u);
            c.V1 = mem.ReadU32(c.V0 + 116u);
            c.V0 = 33u;
            mem.WriteU8(c.V1 + 32u, (byte)c.V0);
        }

        c.S0 = 528482304u;
        c.V1 = mem.ReadU32(c.S0 + 164u);
        c.V0 = mem.ReadU32(c.V1 + 72u);
        c.V0 &= 8192u;

        // func_800A43B8 runs a second time here when bit 8192 is clear. Since 33 and 34 are
        // neither 4 nor 10, the set-bit branch never changes the byte just written.
        if (c.V0 == 0u)
        {
            c.V0 = 4u;

            c.RA = 0x80012810;
            MediEvil_game.func_800A43B8(c, m);

            c.V0 &= 31u;
            if (c.V0 == 0u)
            {
                c.V1 = mem.ReadU32(c.S0 + 164u);
                c.V0 = mem.ReadU32(c.V1 + 72u);
                c.V0 |= 8192u;
                mem.WriteU32(c.V1 + 72u, c.V0);
            }
        }
        else
        {
            c.V0 = 4u;
            c.V1 = mem.ReadU32(c.V1 + 116u);
            c.A0 = mem.ReadU8(c.V1 + 32u);
            if (c.A0 == c.V0)
            {
                c.V0 = 10u;
                c.V0 = 15u;
                mem.WriteU8(c.V1 + 32u, (byte)c.V0);
            }
            else
            {
                c.V0 = 10u;
                if (c.A0 == c.V0)
                {
                    c.V0 = 11u;
                    mem.WriteU8(c.V1 + 32u, (byte)c.V0);
                }
                else
                {
                    c.V0 = 11u;
                }
            }
        }

        c.RA = mem.ReadU32(c.SP + 28u);
        c.S0 = mem.ReadU32(c.SP + 24u);
        c.SP += 32u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001277C(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        c.V0 = 528482304u;
        c.V0 = mem.ReadU32(c.V0 + 164u);
        c.A0 = mem.ReadU32(c.V0 + 128u);
        // The word at offset 104 of the object pointed to by record offset 128 is raised to at
        // least 150 using an unsigned compare. For example, 90 becomes 150 and 200 stays 200, and
        // a word with its top bit set counts as large and is kept.
        c.V1 = mem.ReadU32(c.A0 + 104u);
        c.V0 = (uint)(c.V1 < 150u ? 1 : 0);
        if (c.V0 != 0u)
        {
            c.V1 = 150u;
        }
        // The store happens on both paths, so the field is rewritten even when its value is
        // unchanged.
        mem.WriteU32(c.A0 + 104u, c.V1);

        c.S0 = 528482304u;
        c.V1 = mem.ReadU32(c.S0 + 164u);
        c.V0 = mem.ReadU32(c.V1 + 72u);
        c.V0 &= 8192u;

        if (c.V0 == 0u)
        {
            c.V0 = 4u;

            c.RA = 0x80012810;
            MediEvil_game.func_800A43B8(c, m);

            c.V0 &= 31u;
            if (c.V0 == 0u)
            {
                c.V1 = mem.ReadU32(c.S0 + 164u);
                c.V0 = mem.ReadU32(c.V1 + 72u);
                c.V0 |= 8192u;
                mem.WriteU32(c.V1 + 72u, c.V0);
            }
        }
        else
        {
            c.V0 = 4u;
            c.V1 = mem.ReadU32(c.V1 + 116u);
            c.A0 = mem.ReadU8(c.V1 + 32u);
            if (c.A0 == c.V0)
            {
                c.V0 = 10u;
                c.V0 = 15u;
                mem.WriteU8(c.V1 + 32u, (byte)c.V0);
            }
            else
            {
                c.V0 = 10u;
                if (c.A0 == c.V0)
                {
                    c.V0 = 11u;
                    mem.WriteU8(c.V1 + 32u, (byte)c.V0);
                }
                else
                {
                    c.V0 = 11u;
                }
            }
        }

        c.RA = mem.ReadU32(c.SP + 28u);
        c.S0 = mem.ReadU32(c.SP + 24u);
        c.SP += 32u;
    }

    /// <summary>
    /// Same as func_8001277C without clamping the value at offset 104.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800127AC(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        // Only the bit 8192 step runs here, with the same 32-byte frame required on entry.
        c.S0 = 528482304u;
        c.V1 = mem.ReadU32(c.S0 + 164u);
        c.V0 = mem.ReadU32(c.V1 + 72u);
        c.V0 &= 8192u;

        if (c.V0 == 0u)
        {
            c.V0 = 4u;

            c.RA = 0x80012810;
            MediEvil_game.func_800A43B8(c, m);

            c.V0 &= 31u;
            if (c.V0 == 0u)
            {
                c.V1 = mem.ReadU32(c.S0 + 164u);
                c.V0 = mem.ReadU32(c.V1 + 72u);
                c.V0 |= 8192u;
                mem.WriteU32(c.V1 + 72u, c.V0);
            }
        }
        else
        {
            c.V0 = 4u;
            c.V1 = mem.ReadU32(c.V1 + 116u);
            c.A0 = mem.ReadU8(c.V1 + 32u);
            if (c.A0 == c.V0)
            {
                c.V0 = 10u;
                c.V0 = 15u;
                mem.WriteU8(c.V1 + 32u, (byte)c.V0);
            }
            else
            {
                c.V0 = 10u;
                if (c.A0 == c.V0)
                {
                    c.V0 = 11u;
                    mem.WriteU8(c.V1 + 32u, (byte)c.V0);
                }
                else
                {
                    c.V0 = 11u;
                }
            }
        }

        c.RA = mem.ReadU32(c.SP + 28u);
        c.S0 = mem.ReadU32(c.SP + 24u);
        c.SP += 32u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012844(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        // Builds its own 24-byte frame, saving S0 at SP + 16 and RA at SP + 20. func_800128D0_pg
        // relies on this same layout.
        c.SP -= 24u;
        mem.WriteU32(c.SP + 16u, c.S0);

        c.S0 = 528482304u;
        c.A3 = mem.ReadU32(c.S0 + 164u);
        c.A0 = 4u;
        mem.WriteU32(c.SP + 20u, c.RA);

        // func_80048DB8 receives A0 = 4, A1 = (record offset 140 pointer) + 40, A2 = record + 16
        // and A3 = record + 36.
        c.A2 = c.A3 + 16u;
        c.A1 = mem.ReadU32(c.A3 + 140u);
        c.A3 = c.A3 + 36u;
        c.A1 = c.A1 + 40u;

        c.RA = 0x80012870;
        MediEvil_game.func_80048DB8(c, m);

        // The returned V0 is stored in the first word of the offset-140 structure on both paths,
        // so a zero result clears that word.
        c.A0 = mem.ReadU32(c.S0 + 164u);
        c.V1 = mem.ReadU32(c.A0 + 140u);
        if (c.V0 == 0u)
        {
            mem.WriteU32(c.V1, c.V0);
        }
        else
        {
            mem.WriteU32(c.V1, c.V0);

            // A non-zero result is used as a pointer. Its words at 36, 40 and 44 go to offsets 8,
            // 12 and 16, the same layout func_80012670 fills from the offset-1328 block.
            c.V1 = mem.ReadU32(c.A0 + 140u);
            c.V0 = mem.ReadU32(c.V1);
            c.V0 = mem.ReadU32(c.V0 + 36u);
            mem.WriteU32(c.V1 + 8u, c.V0);

            c.V1 = mem.ReadU32(c.A0 + 140u);
            c.V0 = mem.ReadU32(c.V1);
            c.V0 = mem.ReadU32(c.V0 + 40u);
            mem.WriteU32(c.V1 + 12u, c.V0);

            c.V1 = mem.ReadU32(c.A0 + 140u);
            c.V0 = mem.ReadU32(c.V1);
            // A1 = 1 is set here and reaches func_80046D74 together with A0 = 14.
            c.A1 = 1u;
            c.V0 = mem.ReadU32(c.V0 + 44u);
            c.A0 = 14u;
            mem.WriteU32(c.V1 + 16u, c.V0);

            c.RA = 0x800128DC;
            MediEvil_game.func_80046D74(c, m);

            // func_80048548 is then called with A0 = 214 and A1 = 1.
            c.A0 = 214u;
            c.A1 = 1u;
            c.RA = 0x800128E8;
            MediEvil_game.func_80048548(c, m);
        }

        c.RA = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        // V0 is zeroed before returning, so the caller always sees 0 whatever func_80048DB8
        // returned.
        c.V0 = 0u;
        c.SP += 24u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800128D0_pg(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        // Starts mid-sequence and makes three demands on entry. V1 must already point at the
        // offset-140 structure and V0 must hold the word for offset 16. SP must point at a 24-byte
        // frame with S0 and RA saved at 16 and 20, as func_80012844 builds.
        c.A0 = 14u;
        mem.WriteU32(c.V1 + 16u, c.V0);

        c.RA = 0x800128DC;
        MediEvil_game.func_80046D74(c, m);

        c.A0 = 214u;
        c.A1 = 1u;
        c.RA = 0x800128E8;
        MediEvil_game.func_80048548(c, m);

        c.RA = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        // Like func_80012844, it returns 0 in V0.
        c.V0 = 0u;
        c.SP += 24u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800128FC(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        c.SP -= 24u;
        mem.WriteU32(c.SP + 16u, c.S0);

        // Builds a 24-byte frame with S0 at SP + 16 and RA at SP + 20.
        c.S0 = 528482304u;
        c.A1 = mem.ReadU32(c.S0 + 164u);
        c.A0 = 2148466688u;
        mem.WriteU32(c.SP + 20u, c.RA);

        c.A2 = mem.ReadU32(c.A1 + 116u);
        c.V1 = 16u;
        // The byte at offset 92 of the offset-116 structure is read sign-extended and compared
        // with 16. A0 meanwhile holds the word at 2148466688 - 5768, which is used only on the
        // other path.
        c.V0 = (uint)(sbyte)mem.ReadU8(c.A2 + 92u);
        c.A0 = mem.ReadU32(c.A0 - 5768u);

        if (c.V0 == c.V1)
        {
            // The record's own signed byte at offset 92, not the offset-116 structure's, indexes
            // 8-byte entries of a table. The table address comes from offset 12 of the object at
            // offset 120 of the object at record offset 8. Index 3 reaches table + 24.
            c.V0 = mem.ReadU32(c.A1 + 8u);
            c.V1 = mem.ReadU32(c.V0 + 120u);
            c.V0 = (uint)(sbyte)mem.ReadU8(c.A1 + 92u);
            c.V1 = mem.ReadU32(c.V1 + 12u);
            c.V0 <<= 3;
            c.V0 += c.V1;
            // The signed byte at entry offset 5 is passed in A0 to func_80046F84 only when it is
            // non-zero.
            c.A0 = (uint)(sbyte)mem.ReadU8(c.V0 + 5u);
            if (c.A0 != 0u)
            {
                c.RA = 0x80012960;
                MediEvil_game.func_80046F84(c, m);
            }

            c.RA = 0x80012968;
            MediEvil_game.func_80046F04(c, m);

            c.V0 = mem.ReadU32(c.S0 + 164u);
            c.V1 = mem.ReadU32(c.V0 + 116u);
            // V0 = 1 is the return value on this path. The byte at offset 92 is then cleared, so
            // the next call takes the other path unless the byte is set to 16 again.
            c.V0 = 1u;
            mem.WriteU8(c.V1 + 92u, (byte)0);
        }
        else
        {
            // Otherwise func_80016B94 gets A0 = the word at offset 4 of the object loaded from the
            // fixed address and A1 = record + 36. It also gets A2 = 4294967266 (-30 as a signed
            // 32-bit value). A3 is 16 plus the word pointed to by offset 20 of the object at
            // offset 8 of the offset-116 structure.
            c.V0 = mem.ReadU32(c.A2 + 8u);
            c.A1 = c.A1 + 36u;
            c.V0 = mem.ReadU32(c.V0 + 20u);
            c.A2 = 4294967266u;
            c.A3 = mem.ReadU32(c.V0);
            c.A0 = mem.ReadU32(c.A0 + 4u);
            c.A3 = c.A3 + 16u;

            c.RA = 0x800129A0;
            func_80016B94(c, m);
            // This path returns 0.
            c.V0 = 0u;
        }

        // Restores S0 and RA and pops the 24-byte frame pushed on entry. V0 is not touched, so the
        // method returns the 1 or 0 set above.
        c.RA = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }
}
