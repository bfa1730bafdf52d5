/*
 * Two routines work on a record whose address is the word at 0x1f800000+164, and on a sub-record
 * at that record's +144 (held in S1); both branch on the signed state byte at the record's +92.
 * func_80011A40 may recompute the halfwords at S1+12..16 through func_8003BCC8, runs a bit-0
 * toggle timer at S1+90 for some states, and then fills or clears the block at 0x800f0000+5900
 * from the halfword at S4+10. func_80011E2C_cc clears several fields and then jumps through a word
 * table indexed by state minus 3 to a handler that sets the halfword at +98 and related fields.
 * The other methods repeat the tail of one of these routines, or a single switch case. They depend
 * on the registers and stack frame their parent has already set up. Arguments go to callees in
 * A0–A3 plus the word at SP+16, and results come back in V0.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using static ZalriVel.Runtime.Interrupts;
using static Recompiled.MediEvil_game;

namespace Recompiled;

public static partial class MediEvil_cc
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011A40(CpuContext c, IMemory m_)
    {
        // The cast throws InvalidCastException unless the memory passed in is a PSMemory.
        var m = (PSMemory)m_;
        c.SP -= 72;
        m.WriteU32(c.SP + 60, c.S3);
        c.S3 = 0u;
        c.A2 = c.S3;
        m.WriteU32(c.SP + 56, c.S2);
        c.V0 = 0x1f800000u;
        c.V0 = m.ReadU32(c.V0 + 164u);
        c.V1 = 0x800f0000u;
        m.WriteU32(c.SP + 64, c.S4);
        // S4 is read once here and used only at the end, for the under-5 check on its halfword at
        // +10.
        c.S4 = m.ReadU32(c.V1 - 5768);
        c.A0 = 15u;
        m.WriteU32(c.SP + 68, c.RA);
        m.WriteU32(c.SP + 52, c.S1);
        m.WriteU32(c.SP + 48, c.S0);
        // The state byte is sign-extended. States 15 and 17 go to block_9, states 5 and 18 go to
        // block_5, and every other state leaves S3 at 0, which skips the halfword update at
        // block_37.
        c.V1 = (uint)(sbyte)m.ReadU8(c.V0 + 92);
        c.S1 = m.ReadU32(c.V0 + 144);
        if (c.V1 == c.A0)
        {
            c.S2 = c.S3;
        }
        else
        {
            c.S2 = c.S3;
            c.V0 = (uint)((int)c.V1 < 16 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = 5u;
            }
            else
            {
                c.V0 = 5u;
                if (c.V1 == c.V0)
                {
                    c.V0 = 1u;
                    goto block_5;
                }
                c.V0 = 1u;
                goto block_37;
            }
            c.V0 = 17u;
            if (c.V1 == c.V0)
            {
                c.V0 = 18u;
                goto block_9;
            }
            c.V0 = 18u;
            if (c.V1 != c.V0)
            {
                c.V0 = 1u;
                goto block_37;
            }
            c.V0 = 1u;
            // Builds a three-word vector at SP+24..32 from words +36/+40/+44 of the object at
            // +1328 of the record named at 0x800f0000-9412. Before calling func_8003B088, half of
            // a signed halfword is subtracted from the middle word.
            block_5:
            c.V0 = 0x800f0000u;
            c.V1 = m.ReadU32(c.V0 - 9412);
            c.V0 = m.ReadU32(c.V1 + 1328);
            c.V0 = m.ReadU32(c.V0 + 36);
            m.WriteU32(c.SP + 24, c.V0);
            c.V0 = m.ReadU32(c.V1 + 1328);
            c.A1 = c.SP + 24;
            c.T0 = m.ReadU32(c.V0 + 40);
            c.A2 = c.S1 + 4u;
            m.WriteU32(c.SP + 28, c.T0);
            c.V0 = m.ReadU32(c.V1 + 1328);
            c.A3 = 1u;
            c.V0 = m.ReadU32(c.V0 + 44);
            c.S2 = 32u;
            m.WriteU32(c.SP + 32, c.V0);
            c.V0 = m.ReadU32(c.V1 + 1328);
            c.S0 = 0x1f800000u;
            c.V0 = m.ReadU32(c.V0 + 8);
            c.A0 = m.ReadU32(c.S0 + 164);
            c.V0 = m.ReadU16(c.V0 + 88);
            c.A0 = c.A0 + 36u;
            c.V0 = c.V0 << 16;
            // Shifting left 16 and then arithmetic right 17 halves the signed halfword at +88. For
            // example, 100 becomes 50, which is subtracted from the middle word (T0) and written
            // back to SP+28.
            c.V0 = (uint)((int)c.V0 >> 17);
            c.T0 = c.T0 - c.V0;
            m.WriteU32(c.SP + 28, c.T0);
            c.RA = 0x80011b2cu;
            // The arguments are A0 = record+36, A1 = the vector, A2 = S1+4 and A3 = 1. S2 is 32
            // here and becomes the A2 step argument for func_8003BCC8.
            func_8003B088(c, m);
            c.A0 = m.ReadU32(c.S0 + 164);
            c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 92);
            c.V0 = 18u;
            // State 5 goes straight to the update. State 18 runs the update only when the signed
            // halfword at +98 is zero or negative; if it is positive, S3 stays 0 and the update is
            // skipped.
            if (c.V1 != c.V0)
            {
                c.A2 = c.S2;
                goto block_36;
            }
            c.A2 = c.S2;
            c.V0 = (uint)(short)m.ReadU16(c.A0 + 98u);
            if ((int)c.V0 > 0)
            {
                c.V0 = 1u;
                goto block_37;
            }
            c.V0 = 1u;
            c.S3 = 1u;
            goto block_37;
        }
        // States 15 and 17 copy the saved triple at S1+20/+24 into S1+4/+8 instead of calling
        // func_8003B088.
        block_9:
        c.V0 = 0x1f800000u;
        c.V1 = m.ReadU32(c.S1 + 20);
        c.A0 = m.ReadU16(c.S1 + 24);
        c.V0 = m.ReadU32(c.V0 + 164u);
        m.WriteU32(c.S1 + 4u, c.V1);
        m.WriteU16(c.S1 + 8u, (ushort)c.A0);
        c.V0 = m.ReadU32(c.V0 + 12);
        c.A2 = 32u;
        c.V0 = m.ReadU32(c.V0 + 40);
        // The step value is 32 when bit 512 of word +40 of the object at record+12 is set, and 512
        // when it is clear. In func_80011E2C_cc, case_7 sets that bit for state 18.
        c.V0 = c.V0 & 512u;
        if (c.V0 != 0u)
        {
            c.S2 = c.A2;
        }
        else
        {
            c.S2 = c.A2;
            c.A2 = 512u;
            c.S2 = c.A2;
        }
        block_36:
        c.S3 = 1u;
        c.V0 = 1u;
        // The update runs only when S3 was set to 1 on one of the paths above. V0 is always 1 at
        // this point.
        block_37:
        if (c.S3 != c.V0)
        {
            c.A0 = c.SP + 40;
        }
        else
        {
            c.A0 = c.SP + 40;
            // Each axis calls func_8003BCC8 with the current value, the value at S1+4 or S1+6, the
            // step in A2, the value at S1+20 or S1+22, and a fifth argument at SP+16 (512 for the
            // first axis, 850 for the second). The results replace S1+12 and S1+14.
            c.A0 = (uint)(short)m.ReadU16(c.S1 + 12u);
            c.A1 = (uint)(short)m.ReadU16(c.S1 + 4u);
            c.A3 = (uint)(short)m.ReadU16(c.S1 + 20u);
            c.V0 = 512u;
            m.WriteU32(c.SP + 16, c.V0);
            c.RA = 0x80011bc0u;
            func_8003BCC8(c, m);
            c.A0 = (uint)(short)m.ReadU16(c.S1 + 14u);
            c.A1 = (uint)(short)m.ReadU16(c.S1 + 6u);
            c.A3 = (uint)(short)m.ReadU16(c.S1 + 22u);
            c.A2 = c.S2;
            // The first result is written only after the second call's inputs have been read, and
            // S1+12 is not among them.
            m.WriteU16(c.S1 + 12u, (ushort)c.V0);
            c.V0 = 850u;
            m.WriteU32(c.SP + 16, c.V0);
            c.RA = 0x80011be0u;
            func_8003BCC8(c, m);
            c.V1 = 0x1f800000u;
            c.A1 = m.ReadU32(c.V1 + 164u);
            c.A0 = c.S1 + 12u;
            m.WriteU16(c.S1 + 14u, (ushort)c.V0);
            c.A1 = c.A1 + 16u;
            c.RA = 0x80011bf8u;
            // func_800A7C4C gets S1+12 in A0 and record+16 in A1.
            func_800A7C4C(c, m);
            c.A0 = c.SP + 40;
        }
        // This part runs on every path. The halfwords at SP+40 are 2048, 0 and 0xFC00, which is
        // -1024 as a signed halfword. func_800A7A3C uses them with S1+100, and then func_800A4F4C
        // uses S1+100 with the word at S1+96.
        c.S0 = c.S1 + 100u;
        c.A1 = c.S0;
        c.V0 = 2048u;
        m.WriteU16(c.SP + 40, (ushort)c.V0);
        c.V0 = 4294966272u;
        m.WriteU16(c.SP + 42, (ushort)0u);
        m.WriteU16(c.SP + 44, (ushort)c.V0);
        c.RA = 0x80011c1cu;
        func_800A7A3C(c, m);
        c.A0 = m.ReadU32(c.S1 + 96);
        c.A1 = c.S0;
        c.RA = 0x80011c28u;
        func_800A4F4C(c, m);
        c.V0 = 0x1f800000u;
        c.V0 = m.ReadU32(c.V0 + 164u);
        c.V1 = m.ReadU8(c.V0 + 92);
        // The timer section runs only for states 13, 14 and 15 (the unsigned test state-13 < 3)
        // and for 3, 19 and 18. All other states jump to block_90.
        c.V0 = c.V1 - 13u;
        c.V0 = (uint)(c.V0 < 3u ? 1 : 0);
        if (c.V0 != 0u)
        {
            c.V0 = c.V1 << 24;
        }
        else
        {
            c.V0 = c.V1 << 24;
            c.V1 = (uint)((int)c.V0 >> 24);
            c.V0 = 3u;
            if (c.V1 == c.V0)
            {
                c.V0 = 19u;
            }
            else
            {
                c.V0 = 19u;
                if (c.V1 == c.V0)
                {
                    c.V0 = 18u;
                }
                else
                {
                    c.V0 = 18u;
                    if (c.V1 != c.V0) goto block_90;
                }
            }
        }
        // Bit 0 of S1[0] selects the branch. In both branches the signed count at S1+90 is
        // decremented; when it falls below 0 it is reset to 60 and bit 0 is flipped. Starting from
        // 60, the flip happens on the 61st call.
        c.V0 = m.ReadU16(c.S1 + 0u);
        c.V0 = c.V0 & 1u;
        if (c.V0 != 0u)
        {
            c.V0 = m.ReadU16(c.S1 + 90u);
            c.V0 = c.V0 - 1u;
            m.WriteU16(c.S1 + 90u, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            if ((int)c.V0 >= 0)
            {
                c.V1 = 60u;
            }
            else
            {
                c.V1 = 60u;
                c.V0 = m.ReadU16(c.S1 + 0u);
                m.WriteU16(c.S1 + 90u, (ushort)c.V1);
                c.V0 = c.V0 & 65534u;
                goto block_64;
            }
            c.V0 = 0x800f0000u;
            c.V0 = m.ReadU32(c.V0 - 4580);
            c.V0 = c.V0 & 1u;
            // While bit 0 stays set, the work below happens only when bit 0 of the word at
            // 0x800f0000-4580 is also set.
            if (c.V0 == 0u)
            {
                c.S2 = 1u;
                goto block_90;
            }
            // S2 starts at 1 and the loop exits once it goes negative, so the body runs twice. The
            // first pass uses the table entry at base+8 and the second uses the entry at base+0.
            c.S2 = 1u;
            c.V0 = 0x80020000u;
            c.V0 = c.V0 - 29272u;
            c.S0 = c.V0 + 8u;
            c.A0 = c.S1 + 100u;
            while (true)
            {
                Poll(c, m);
                c.A1 = c.S0;
                c.A2 = c.SP + 24;
                c.RA = 0x80011ce0u;
                // func_800A4880 fills SP+24..32 from S1+100 and the table entry. The words at
                // +20/+24/+28 of the object at S1+96 are added to that result before it goes to
                // func_80053CC0, along with the word at S1+92 and zero arguments.
                func_800A4880(c, m);
                c.A1 = c.SP + 24;
                c.V1 = m.ReadU32(c.S1 + 96);
                c.V0 = m.ReadU32(c.SP + 24u);
                c.V1 = m.ReadU32(c.V1 + 20);
                c.A2 = 0u;
                c.V0 = c.V0 + c.V1;
                m.WriteU32(c.SP + 24, c.V0);
                c.V1 = m.ReadU32(c.S1 + 96);
                c.V0 = m.ReadU32(c.SP + 28u);
                c.V1 = m.ReadU32(c.V1 + 24);
                c.A3 = c.A2;
                c.V0 = c.V0 + c.V1;
                m.WriteU32(c.SP + 28, c.V0);
                c.V1 = m.ReadU32(c.S1 + 96);
                c.V0 = m.ReadU32(c.SP + 32u);
                c.V1 = m.ReadU32(c.V1 + 28);
                // S0 moves back 8 bytes before the call, so the next pass reads the lower table
                // entry.
                c.S0 = c.S0 - 8u;
                c.V0 = c.V0 + c.V1;
                m.WriteU32(c.SP + 32, c.V0);
                m.WriteU32(c.SP + 16, 0u);
                c.A0 = m.ReadU32(c.S1 + 92);
                c.S2 = c.S2 - 1u;
                c.RA = 0x80011d3cu;
                func_80053CC0(c, m);
                if ((int)c.S2 < 0) break;
                c.A0 = c.S1 + 100u;
            }
            c.A0 = c.S1 + 100u;
            c.V1 = m.ReadU32(c.S1 + 436);
            c.V0 = 0xffffffffu;
            // func_80066E28 is called only when the slot at S1+436 holds 0xFFFFFFFF. It gets A0 =
            // 141, A2 = record+36 and A3 = the slot itself, and V0 is stored back into the slot.
            if (c.V1 != c.V0)
            {
                c.A0 = 141u;
                goto block_90;
            }
            c.A0 = 141u;
            c.A1 = 0u;
            c.V0 = 0x1f800000u;
            c.A2 = m.ReadU32(c.V0 + 164u);
            c.A3 = c.S1 + 436u;
            m.WriteU32(c.SP + 16, 0u);
            c.A2 = c.A2 + 36u;
            c.RA = 0x80011d70u;
            func_80066E28(c, m);
            m.WriteU32(c.S1 + 436u, c.V0);
            goto block_90;
        }
        // With bit 0 clear, the same count runs down and sets bit 0 when it underflows. The write
        // of the flags at block_64 is shared with the clearing path.
        c.V0 = m.ReadU16(c.S1 + 90u);
        c.V0 = c.V0 - 1u;
        m.WriteU16(c.S1 + 90u, (ushort)c.V0);
        c.V0 = c.V0 << 16;
        if ((int)c.V0 >= 0)
        {
            c.V1 = 60u;
            goto block_90;
        }
        c.V1 = 60u;
        c.V0 = m.ReadU16(c.S1 + 0u);
        m.WriteU16(c.S1 + 90u, (ushort)c.V1);
        c.V0 = c.V0 | 1u;
        block_64:
        m.WriteU16(c.S1 + 0u, (ushort)c.V0);
        block_90:
        c.A0 = c.S1 + 36u;
        c.RA = 0x80011dacu;
        func_8008C830(c, m);
        // S4's signed halfword at +10 decides whether the block at 0x800f0000+5900 is filled in or
        // just has its first word zeroed.
        c.V0 = (uint)(short)m.ReadU16(c.S4 + 10u);
        c.V0 = (uint)((int)c.V0 < 5 ? 1 : 0);
        if (c.V0 == 0u) goto block_94;
        c.A0 = 0x800f0000u;
        c.V0 = 1u;
        m.WriteU32(c.A0 + 5900u, c.V0);
        c.A0 = c.A0 + 5900u;
        c.A1 = (uint)(short)m.ReadU16(c.S4 + 10u);
        c.V0 = 250u;
        m.WriteU32(c.A0 + 16u, c.V0);
        c.V0 = 4383u;
        c.V1 = 5u;
        m.WriteU16(c.A0 + 20u, (ushort)c.V0);
        // The word at +4 becomes (5 - n) * 50, built as 3v, then 24v, then 25v, then 50v. For
        // example, n = 2 gives 150 and n = -1 gives 300.
        c.V1 = c.V1 - c.A1;
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 1;
        m.WriteU32(c.A0 + 4u, c.V0);
        goto block_101;
        block_94:
        c.A0 = 0x800f0000u;
        c.V0 = 0x800f0000u;
        m.WriteU32(c.V0 + 5900u, 0u);
        block_101:
        c.RA = m.ReadU32(c.SP + 68u);
        c.S4 = m.ReadU32(c.SP + 64u);
        c.S3 = m.ReadU32(c.SP + 60u);
        c.S2 = m.ReadU32(c.SP + 56u);
        c.S1 = m.ReadU32(c.SP + 52u);
        c.S0 = m.ReadU32(c.SP + 48u);
        c.SP = c.SP + 72u;
    }

    /// <summary>
    /// This repeats the end of func_80011A40 from the under-5 check onward. It expects V0 to
    /// already hold the result of that comparison, S4 to hold the pointer, and SP to point at
    /// func_80011A40's 72-byte frame, which it restores and releases.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011DB8_cc(CpuContext c, IMemory m_)
    {
        var m = (PSMemory)m_;
        if (c.V0 == 0u) goto block_0;
        c.A0 = 0x800f0000u;
        c.V0 = 1u;
        m.WriteU32(c.A0 + 5900u, c.V0);
        c.A0 = c.A0 + 5900u;
        c.A1 = (uint)(short)m.ReadU16(c.S4 + 10u);
        c.V0 = 250u;
        m.WriteU32(c.A0 + 16u, c.V0);
        c.V0 = 4383u;
        c.V1 = 5u;
        m.WriteU16(c.A0 + 20u, (ushort)c.V0);
        // Same (5 - n) * 50 expansion as in func_80011A40, with n taken from S4+10.
        c.V1 = c.V1 - c.A1;
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 1;
        m.WriteU32(c.A0 + 4u, c.V0);
        goto block_2;
        block_0:
        c.A0 = 0x800f0000u;
        c.V0 = 0x800f0000u;
        m.WriteU32(c.V0 + 5900u, 0u);
        block_2:
        c.RA = m.ReadU32(c.SP + 68u);
        c.S4 = m.ReadU32(c.SP + 64u);
        c.S3 = m.ReadU32(c.SP + 60u);
        c.S2 = m.ReadU32(c.SP + 56u);
        c.S1 = m.ReadU32(c.SP + 52u);
        c.S0 = m.ReadU32(c.SP + 48u);
        c.SP = c.SP + 72u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011E2C_cc(CpuContext c, IMemory m_)
    {
        var m = (PSMemory)m_;
        // This 40-byte frame keeps S0–S2 and RA at SP+24..36. The standalone entries below restore
        // from these same offsets.
        c.SP -= 40;
        c.V0 = 0x1f800000u;
        c.V0 = m.ReadU32(c.V0 + 164u);
        c.V1 = 0x800f0000u;
        m.WriteU32(c.SP + 36, c.RA);
        m.WriteU32(c.SP + 32, c.S2);
        m.WriteU32(c.SP + 28, c.S1);
        m.WriteU32(c.SP + 24, c.S0);
        c.S1 = m.ReadU32(c.V0 + 144);
        c.S2 = m.ReadU32(c.V1 - 5768);
        c.V0 = m.ReadU32(c.S1 + 420);
        // When the word at S1+420 is non-zero, bit 256 is set in the halfword at +10 of each of
        // the eight objects pointed to by S1+132 through S1+160, and the word is then cleared.
        // S1+88 is zeroed on both paths.
        if (c.V0 == 0u)
        {
            m.WriteU16(c.S1 + 88, (ushort)0u);
        }
        else
        {
            m.WriteU16(c.S1 + 88, (ushort)0u);
            c.A0 = 0u;
            c.A1 = c.S1;
            while (true)
            {
                Poll(c, m);
                c.V0 = m.ReadU32(c.A1 + 132);
                c.V1 = m.ReadU16(c.V0 + 10);
                c.A0 = c.A0 + 1u;
                c.V1 = c.V1 | 256u;
                m.WriteU16(c.V0 + 10, (ushort)c.V1);
                c.V0 = (uint)((int)c.A0 < 8 ? 1 : 0);
                if (c.V0 == 0u) break;
                c.A1 = c.A1 + 4u;
            }
            c.A1 = c.A1 + 4u;
            m.WriteU32(c.S1 + 420, 0u);
        }
        c.V0 = 0x1f800000u;
        c.V0 = m.ReadU32(c.V0 + 164u);
        // S1+16 is zeroed before dispatch, so every case that copies S1+16 into S1+32 writes 0
        // there.
        m.WriteU16(c.S1 + 16, (ushort)0u);
        c.V0 = m.ReadU8(c.V0 + 92);
        // State minus 3 is sign-extended and compared unsigned, so only states 3 through 19 index
        // the table; every other state skips to the epilogue. For example, state 5 reads the entry
        // at 0x80010000+168+8.
        c.V0 = c.V0 - 3u;
        c.V0 = c.V0 << 24;
        c.V1 = (uint)((int)c.V0 >> 24);
        c.V0 = (uint)(c.V1 < 17u ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.V0 = 0x80010000u;
        }
        else
        {
            c.V0 = 0x80010000u;
            c.V0 = c.V0 + 168u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1);
            // Known table targets map to the local cases below, and 0x800121bc goes straight to
            // the epilogue.
            uint switchIndex = c.V0;
            if (switchIndex <= 0x80011f28u)
            {
                if (switchIndex <= 0x80011f00u)
                {
                    if (switchIndex == 0x80011edcu) goto case_0;
                    if (switchIndex == 0x80011f00u) goto case_1;
                }
                else
                {
                    if (switchIndex == 0x80011f14u) goto case_2;
                    if (switchIndex == 0x80011f28u) goto case_3;
                }
            }
            else if (switchIndex <= 0x80012038u)
            {
                if (switchIndex == 0x80012024u) goto case_4;
                if (switchIndex == 0x80012038u) goto case_5;
            }
            else
            {
                if (switchIndex == 0x800120d4u) goto case_7;
                if (switchIndex == 0x800121bcu) goto block_168;
            }
            // Any other target is run through the dispatcher and this method returns without its
            // own epilogue. The standalone entries such as func_80011EDC restore this frame
            // themselves.
            Dispatcher.Call(c, m, c.V0);
            return;
            // Sets record+98 to 0 and copies the six bytes at S1+12..17 to S1+28..33.
            case_0:
            c.V0 = 0x1f800000u;
            c.V0 = m.ReadU32(c.V0 + 164u);
            m.WriteU16(c.V0 + 98u, (ushort)0u);
            c.V0 = m.ReadU32(c.S1 + 12);
            c.V1 = m.ReadU16(c.S1 + 16);
            m.WriteU32(c.S1 + 28u, c.V0);
            m.WriteU16(c.S1 + 32u, (ushort)c.V1);
            goto block_168;
            case_1:
            c.V0 = 0x1f800000u;
            c.V1 = m.ReadU32(c.V0 + 164u);
            c.V0 = 60u;
            m.WriteU16(c.V1 + 98u, (ushort)c.V0);
            goto block_168;
            // Zeroing the count at S1+90 while setting bit 0 means that func_80011A40's timer, if
            // it runs next, decrements 0 to -1 and so at once resets the count to 60 and clears
            // the bit.
            case_2:
            c.V0 = m.ReadU16(c.S1 + 0u);
            m.WriteU16(c.S1 + 90u, (ushort)0u);
            c.V0 = c.V0 | 1u;
            m.WriteU16(c.S1 + 0u, (ushort)c.V0);
            goto block_168;
            // The signed index at S2+8 selects a word from the table at 0x80020000-30428.
            // func_8005BBE0 turns it into a pointer that replaces S2 for the rest of this case.
            case_3:
            c.V1 = 0x80020000u;
            c.V0 = (uint)(short)m.ReadU16(c.S2 + 8);
            c.V1 = c.V1 - 30428u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.A0 = m.ReadU32(c.V0);
            c.S0 = 0x1f800000u;
            c.RA = 0x80011f48u;
            func_8005BBE0(c, m);
            c.S2 = c.V0;
            c.A1 = m.ReadU32(c.S0 + 164);
            c.A0 = c.S1 + 12u;
            m.WriteU16(c.S1 + 12u, (ushort)0u);
            c.V0 = m.ReadU8(c.S2 + 17);
            c.A1 = c.A1 + 16u;
            c.V0 = c.V0 << 4;
            // S1+14 becomes the byte at +17 shifted left 4; for example, 3 gives 48.
            m.WriteU16(c.S1 + 14u, (ushort)c.V0);
            c.RA = 0x80011f6cu;
            func_800A7C4C(c, m);
            c.V0 = m.ReadU32(c.S1 + 12);
            c.V1 = m.ReadU16(c.S1 + 16);
            c.A2 = m.ReadU32(c.S0 + 164);
            c.A3 = 1u;
            m.WriteU32(c.S1 + 20u, c.V0);
            m.WriteU16(c.S1 + 24u, (ushort)c.V1);
            c.V0 = (uint)(short)m.ReadU16(c.A2 + 20);
            c.A1 = (uint)(short)m.ReadU16(c.S2 + 22);
            // With A3 = 1, each offset is (25 * v) >> 8, built as 3v, then 24v, then 25v, with an
            // arithmetic shift. For example, v = 512 gives 50, so A0 = S2[20] - 50, A1 = S2[22] -
            // 25 and A2 = S2[24] less the offset from record+32.
            c.A0 = c.V0 << ((int)c.A3 & 31);
            c.A0 = c.A0 + c.V0;
            c.A0 = c.A0 << 3;
            c.A0 = c.A0 + c.V0;
            c.V0 = (uint)(short)m.ReadU16(c.S2 + 20);
            c.A0 = (uint)((int)c.A0 >> 8);
            c.A0 = c.V0 - c.A0;
            c.V0 = (uint)(short)m.ReadU16(c.A2 + 32);
            c.A1 = c.A1 - 25u;
            c.A2 = c.V0 << ((int)c.A3 & 31);
            c.A2 = c.A2 + c.V0;
            c.A2 = c.A2 << 3;
            c.A2 = c.A2 + c.V0;
            c.V0 = (uint)(short)m.ReadU16(c.S2 + 24);
            c.A2 = (uint)((int)c.A2 >> 8);
            c.A2 = c.V0 - c.A2;
            c.RA = 0x80011fd0u;
            func_800485EC(c, m);
            // After func_800485EC, record+98 is set to 11. Then func_800482FC(1) and
            // func_80048548(139, 1) are called in that order.
            c.A0 = 1u;
            c.V1 = m.ReadU32(c.S0 + 164);
            c.V0 = 11u;
            m.WriteU16(c.V1 + 98u, (ushort)c.V0);
            c.RA = 0x80011fe4u;
            func_800482FC(c, m);
            c.A0 = 139u;
            c.A1 = 1u;
            c.RA = 0x80011ff0u;
            func_80048548(c, m);
            // Only state 13 sets bit 1024 in word +40 of the object at record+12.
            c.A0 = m.ReadU32(c.S0 + 164);
            c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 92);
            c.V0 = 13u;
            if (c.V1 != c.V0) goto block_168;
            c.V1 = m.ReadU32(c.A0 + 12);
            c.V0 = m.ReadU32(c.V1 + 40);
            c.V0 = c.V0 | 1024u;
            m.WriteU32(c.V1 + 40u, c.V0);
            goto block_168;
            case_4:
            c.V0 = 0x1f800000u;
            c.V1 = m.ReadU32(c.V0 + 164u);
            c.V0 = 11u;
            m.WriteU16(c.V1 + 98u, (ushort)c.V0);
            goto block_168;
            // This loop runs only when S1+420 equals exactly 1. It then marks the same eight
            // objects and clears the word.
            case_5:
            c.V1 = m.ReadU32(c.S1 + 420);
            c.V0 = 1u;
            if (c.V1 != c.V0)
            {
                c.A0 = 0u;
            }
            else
            {
                c.A0 = 0u;
                c.A1 = c.S1;
                while (true)
                {
                    Poll(c, m);
                    c.V0 = m.ReadU32(c.A1 + 132);
                    c.V1 = m.ReadU16(c.V0 + 10);
                    c.A0 = c.A0 + 1u;
                    c.V1 = c.V1 | 256u;
                    m.WriteU16(c.V0 + 10, (ushort)c.V1);
                    c.V0 = (uint)((int)c.A0 < 8 ? 1 : 0);
                    if (c.V0 == 0u) break;
                    c.A1 = c.A1 + 4u;
                }
                c.A1 = c.A1 + 4u;
                m.WriteU32(c.S1 + 420, 0u);
            }
            // The two-bit counter at S2+8 is written back as (value + 1) & 3. It sets record+98 to
            // 135 when it wraps to 0 and to 45 otherwise; for example, 3 becomes 0 (135) and 1
            // becomes 2 (45).
            c.V0 = m.ReadU16(c.S2 + 8);
            c.V0 = c.V0 + 1u;
            c.V0 = c.V0 & 3u;
            if (c.V0 != 0u)
            {
                m.WriteU16(c.S2 + 8, (ushort)c.V0);
            }
            else
            {
                m.WriteU16(c.S2 + 8, (ushort)c.V0);
                c.V0 = 0x1f800000u;
                c.V1 = m.ReadU32(c.V0 + 164u);
                c.V0 = 135u;
                goto block_154;
            }
            c.V0 = 0x1f800000u;
            c.V1 = m.ReadU32(c.V0 + 164u);
            c.V0 = 45u;
            block_154:
            m.WriteU16(c.V1 + 98u, (ushort)c.V0);
            // func_800482FC(0) is called, then func_80066E28(142, 0, 0, S1+428), and its V0 is
            // stored into the slot at S1+428.
            c.A0 = 0u;
            c.RA = 0x800120b4u;
            func_800482FC(c, m);
            c.A0 = 142u;
            c.A1 = 0u;
            c.A2 = c.A1;
            c.A3 = c.S1 + 428u;
            m.WriteU32(c.SP + 16, 0u);
            c.RA = 0x800120ccu;
            func_80066E28(c, m);
            m.WriteU32(c.S1 + 428u, c.V0);
            goto block_168;
            // Sets record+98 to 90, calls func_80012BD4, copies S1+12..17 to S1+28..33, and sets
            // bit 0x40000 in the word at record+84.
            case_7:
            c.S0 = 0x1f800000u;
            c.V1 = m.ReadU32(c.S0 + 164u);
            c.V0 = 90u;
            m.WriteU16(c.V1 + 98u, (ushort)c.V0);
            c.RA = 0x800120e8u;
            func_80012BD4(c, m);
            c.V0 = m.ReadU32(c.S1 + 12);
            c.V1 = m.ReadU16(c.S1 + 16);
            c.A0 = m.ReadU32(c.S0 + 164);
            m.WriteU32(c.S1 + 28u, c.V0);
            m.WriteU16(c.S1 + 32u, (ushort)c.V1);
            c.V0 = m.ReadU32(c.A0 + 84);
            c.V1 = 262144u;
            c.V0 = c.V0 | c.V1;
            c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 92);
            m.WriteU32(c.A0 + 84u, c.V0);
            c.V0 = 18u;
            // For state 18 only, this sets bit 512 on the object at record+12 (the bit
            // func_80011A40 tests at block_9) and writes 3 to S2+4 and S2+6. It then looks S2 up
            // again through the same table as case_3.
            if (c.V1 == c.V0)
            {
                c.V1 = m.ReadU32(c.A0 + 12);
                c.V0 = m.ReadU32(c.V1 + 40);
                c.V0 = c.V0 | 512u;
                m.WriteU32(c.V1 + 40u, c.V0);
                c.V0 = 3u;
                c.V1 = 0x80020000u;
                m.WriteU16(c.S2 + 6u, (ushort)c.V0);
                m.WriteU16(c.S2 + 4u, (ushort)c.V0);
                c.V0 = (uint)(short)m.ReadU16(c.S2 + 8);
                c.V1 = c.V1 - 30428u;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.A0 = m.ReadU32(c.V0);
                c.RA = 0x80012160u;
                func_8005BBE0(c, m);
                c.S2 = c.V0;
                // Builds the halfwords S2[20], S2[22]+100 and S2[24] at 0x1f800000+128. The eight
                // bytes at +128..135 are then copied to +40/+44 of the area at 0x80020000-30688.
                c.A0 = 0x80020000u;
                c.A0 = c.A0 - 30480u;
                c.V0 = m.ReadU16(c.S2 + 20);
                c.A2 = 0x1f800000u;
                m.WriteU16(c.A2 + 128u, (ushort)c.V0);
                c.V0 = m.ReadU16(c.S2 + 22);
                c.V1 = c.A2 + 128u;
                c.V0 = c.V0 + 100u;
                m.WriteU16(c.V1 + 2u, (ushort)c.V0);
                c.V0 = m.ReadU16(c.S2 + 24);
                c.A1 = 0u;
                m.WriteU16(c.V1 + 4u, (ushort)c.V0);
                c.V0 = 0x80020000u;
                c.A2 = m.ReadU32(c.A2 + 128u);
                c.V1 = m.ReadU32(c.V1 + 4u);
                c.V0 = c.V0 - 30688u;
                m.WriteU32(c.V0 + 40u, c.A2);
                m.WriteU32(c.V0 + 44u, c.V1);
                c.RA = 0x800121b0u;
                func_80064148(c, m);
                // func_80064148 is called with A0 = 0x80020000-30480 and A1 = 0, then
                // func_8006CF74(5, 0).
                c.A0 = 5u;
                c.A1 = 0u;
                c.RA = 0x800121bcu;
                func_8006CF74(c, m);
            }
        }
        // Every case that stays local ends here and restores the 40-byte frame.
        block_168:
        c.RA = m.ReadU32(c.SP + 36u);
        c.S2 = m.ReadU32(c.SP + 32u);
        c.S1 = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// This is the same as case_0 of func_80011E2C_cc. It expects S1 and the 40-byte frame from
    /// that method, and it finishes by restoring and releasing that frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011EDC(CpuContext c, IMemory m_)
    {
        var m = (PSMemory)m_;
        c.V0 = 0x1f800000u;
        c.V0 = m.ReadU32(c.V0 + 164u);
        m.WriteU16(c.V0 + 98u, (ushort)0u);
        c.V0 = m.ReadU32(c.S1 + 12);
        c.V1 = m.ReadU16(c.S1 + 16);
        m.WriteU32(c.S1 + 28u, c.V0);
        m.WriteU16(c.S1 + 32u, (ushort)c.V1);
        c.RA = m.ReadU32(c.SP + 36u);
        c.S2 = m.ReadU32(c.SP + 32u);
        c.S1 = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// This is the same as case_1 of func_80011E2C_cc, setting record+98 to 60. It expects that
    /// method's frame at SP and restores it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011F00(CpuContext c, IMemory m_)
    {
        var m = (PSMemory)m_;
        c.V0 = 0x1f800000u;
        c.V1 = m.ReadU32(c.V0 + 164u);
        c.V0 = 60u;
        m.WriteU16(c.V1 + 98u, (ushort)c.V0);
        c.RA = m.ReadU32(c.SP + 36u);
        c.S2 = m.ReadU32(c.SP + 32u);
        c.S1 = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// This is the same as case_2 of func_80011E2C_cc. It expects S1 and the 40-byte frame from
    /// that method, zeroes the count at S1+90, sets bit 0 of S1[0], and restores the frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011F14_cc(CpuContext c, IMemory m_)
    {
        var m = (PSMemory)m_;
        c.V0 = m.ReadU16(c.S1 + 0u);
        m.WriteU16(c.S1 + 90u, (ushort)0u);
        c.V0 = c.V0 | 1u;
        m.WriteU16(c.S1 + 0u, (ushort)c.V0);
        c.RA = m.ReadU32(c.SP + 36u);
        c.S2 = m.ReadU32(c.SP + 32u);
        c.S1 = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.SP = c.SP + 40u;
    }

}
