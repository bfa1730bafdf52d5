/*
 * Interpolates three 32-bit values held in the sub-block at object+0xC of the object passed in A0.
 * It then writes a byte triple derived from them, and several 8-bit levels, into records that the
 * sub-block points to. S2 holds that sub-block throughout. When its 16-bit countdown runs out, the
 * current values restart from one of two fixed triples in global memory, and the difference to the
 * other triple is spread over 15 steps. The direction alternates on each restart. The byte triple
 * fills a nine-entry table, with the return of func_800A43B8 adjusting it in some cases. Two
 * levels are looked up in the halfword table at 0x800E11E0. The method ends by copying blocks and
 * calling func_8008D5B8 once and func_800A4F4C twice.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_zl
{
    // 0x80013E00
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013E00(ZalriVel.Runtime.Context.CpuContext c, IMemory memory)
    {
        PSMemory m = (PSMemory)memory;
        // Allocates a 0x30-byte frame: S0..S3 and RA go at +0x18..+0x28 and the byte triple is
        // assembled at +0x10..+0x12. func_80014014_zl restores from the same layout, so these
        // offsets must stay in step with it.
        c.SP -= 0x30;
        m.WriteU32(c.SP + 0x24, c.S3);
        // S3 keeps the object pointer for the whole call, because A0 is reused for arguments
        // below.
        c.S3 = c.A0;
        m.WriteU32(c.SP + 0x28, c.RA);
        m.WriteU32(c.SP + 0x20, c.S2);
        m.WriteU32(c.SP + 0x1C, c.S1);
        m.WriteU32(c.SP + 0x18, c.S0);
        // func_80014A2C runs on the sub-block first only when the word at object+0xC is zero; on
        // both paths S2 ends as object+0xC and is the base for every later offset.
        c.V0 = m.ReadU32(c.S3 + 0xC);
        if (c.V0 != 0)
        {
            c.S2 = c.S3 + 0xC;
        }
        else
        {
            c.S2 = c.S3 + 0xC;
            c.A0 = c.S2;
            c.RA = 0x80014A2C;
            func_80014A2C(c, memory);
        }
        // The level at [S2+0x74]+8 is forced to 0 only when the word at object+0x2A0 is zero or
        // negative and the word at object+0xC equals 1; otherwise it comes from the table.
        c.V0 = m.ReadU32(c.S3 + 0x2A0);
        if ((int)c.V0 <= 0)
        {
            c.V0 = 0x1F800000;
            c.V1 = m.ReadU32(c.S3 + 0xC);
            c.V0 = 1;
            if (c.V1 == c.V0)
            {
                c.V0 = 0x1F800000;
                c.V0 = m.ReadU32(c.S2 + 0x74);
                m.WriteU16(c.V0 + 0x8, 0);
                goto L0;
            }
        }
        c.V0 = 0x1F800000;
        // The table index is the low five bits of the signed halfword at +0x62 of the record whose
        // address is the word at 0x1F8000A4, scaled by 0x200 bytes, into the halfword table at
        // 0x800E11E0.
        c.V0 = m.ReadU32(c.V0 + 0xA4);
        c.V1 = 0x800E0000;
        c.V0 = (uint)(short)m.ReadU16(c.V0 + 0x62);
        c.V1 = c.V1 + 0x11E0;
        c.V0 = c.V0 << 9;
        c.V0 = c.V0 & 0x3E00;
        c.V0 = c.V0 + c.V1;
        c.V0 = m.ReadU16(c.V0);
        // Shifting left 16 then arithmetically right 25 divides the signed halfword by 512, giving
        // -64..63; adding 0x7F shifts it up. Example: an entry of 0x1000 gives 8, then 135.
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 25);
        c.V0 = c.V0 + 0x7F;
        // Clamps the level to 0..255 before it is stored as a halfword at [S2+0x74]+8.
        if ((int)c.V0 >= 0)
        {
            c.V1 = c.V0;
        }
        else
        {
            c.V1 = c.V0;
            c.V0 = 0;
            c.V1 = c.V0;
        }
        c.A0 = m.ReadU32(c.S2 + 0x74);
        c.V0 = (uint)((int)c.V1 < 256 ? 1 : 0);
        if (c.V0 == 0)
        {
            c.V1 = 255;
        }
        m.WriteU16(c.A0 + 0x8, (ushort)c.V1);
        L0:
        c.V0 = m.ReadU16(c.S2 + 0x50);
        c.V0 = c.V0 - 1;
        m.WriteU16(c.S2 + 0x50, (ushort)c.V0);
        c.V0 = c.V0 << 16;
        if ((int)c.V0 < 0)
        {
            // The flag at S2+0x52 picks the direction. When it is zero, the triple at 0x8001CBA0
            // is the start, 0x8001CB90 is the target and the flag becomes 1. When it is nonzero,
            // the roles swap and the flag returns to 0, so successive restarts alternate.
            c.V0 = (uint)(short)m.ReadU16(c.S2 + 0x52);
            if (c.V0 != 0)
            {
                c.V1 = 0x80020000;
            }
            else
            {
                c.V1 = 0x80020000;
                c.V1 = 0x80020000;
                // Copies the start triple into the current words at S2+0x64..0x6C and stores
                // target minus start, word by word, at S2+0x54..0x5C.
                c.V0 = m.ReadU32(c.V1 - 0x3460);
                c.A1 = c.V1 - 0x3460;
                m.WriteU32(c.S2 + 0x64, c.V0);
                c.V0 = m.ReadU32(c.A1 + 0x4);
                m.WriteU32(c.S2 + 0x68, c.V0);
                c.V0 = m.ReadU32(c.A1 + 0x8);
                c.A0 = 0x80020000;
                m.WriteU32(c.S2 + 0x6C, c.V0);
                c.V0 = m.ReadU32(c.A0 - 0x3470);
                c.V1 = m.ReadU32(c.V1 - 0x3460);
                c.A0 = c.A0 - 0x3470;
                c.V0 = c.V0 - c.V1;
                m.WriteU32(c.S2 + 0x54, c.V0);
                c.V0 = m.ReadU32(c.A0 + 0x4);
                c.V1 = m.ReadU32(c.A1 + 0x4);
                c.V0 = c.V0 - c.V1;
                m.WriteU32(c.S2 + 0x58, c.V0);
                c.V1 = m.ReadU32(c.A0 + 0x8);
                c.A0 = m.ReadU32(c.A1 + 0x8);
                c.V0 = 1;
                m.WriteU16(c.S2 + 0x52, (ushort)c.V0);
                c.V1 = c.V1 - c.A0;
                m.WriteU32(c.S2 + 0x5C, c.V1);
                goto L1;
            }
            // Same steps as the branch above with the two triples swapped; the flag is cleared
            // rather than set.
            c.V0 = m.ReadU32(c.V1 - 0x3470);
            c.A1 = c.V1 - 0x3470;
            m.WriteU32(c.S2 + 0x64, c.V0);
            c.V0 = m.ReadU32(c.A1 + 0x4);
            m.WriteU32(c.S2 + 0x68, c.V0);
            c.V0 = m.ReadU32(c.A1 + 0x8);
            c.A0 = 0x80020000;
            m.WriteU32(c.S2 + 0x6C, c.V0);
            c.V0 = m.ReadU32(c.A0 - 0x3460);
            c.V1 = m.ReadU32(c.V1 - 0x3470);
            c.A0 = c.A0 - 0x3460;
            c.V0 = c.V0 - c.V1;
            m.WriteU32(c.S2 + 0x54, c.V0);
            c.V0 = m.ReadU32(c.A0 + 0x4);
            c.V1 = m.ReadU32(c.A1 + 0x4);
            c.V0 = c.V0 - c.V1;
            m.WriteU32(c.S2 + 0x58, c.V0);
            c.V0 = m.ReadU32(c.A0 + 0x8);
            c.V1 = m.ReadU32(c.A1 + 0x8);
            m.WriteU16(c.S2 + 0x52, (ushort)0);
            c.V0 = c.V0 - c.V1;
            m.WriteU32(c.S2 + 0x5C, c.V0);
            L1:
            c.A1 = m.ReadU32(c.S2 + 0x54);
            // Each difference is divided by 15 with signed truncation; the guard yields 0x80000000
            // for 0x80000000 / -1 instead of overflowing. Example: a difference of 0x00300000
            // gives a step of 0x00033333.
            c.V0 = 0xF;
            if (c.V0 != 0)
            {
                if (c.A1 == 0x80000000 && c.V0 == 0xFFFFFFFF)
                {
                    c.LO = 0x80000000;
                    c.HI = 0;
                }
                else
                {
                    c.LO = (uint)((int)c.A1 / (int)c.V0);
                    c.HI = (uint)((int)c.A1 % (int)c.V0);
                }
            }
            c.A1 = c.LO;
            c.V1 = m.ReadU32(c.S2 + 0x58);
            c.V0 = 0xF;
            // The countdown is reset to 15 and then reread as the divisor for the other two
            // components, so the step count and the divisor stay equal.
            m.WriteU16(c.S2 + 0x50, (ushort)c.V0);
            c.V0 = (uint)(short)m.ReadU16(c.S2 + 0x50);
            if (c.V0 != 0)
            {
                if (c.V1 == 0x80000000 && c.V0 == 0xFFFFFFFF)
                {
                    c.LO = 0x80000000;
                    c.HI = 0;
                }
                else
                {
                    c.LO = (uint)((int)c.V1 / (int)c.V0);
                    c.HI = (uint)((int)c.V1 % (int)c.V0);
                }
            }
            c.V1 = c.LO;
            c.A0 = (uint)(short)m.ReadU16(c.S2 + 0x50);
            c.V0 = m.ReadU32(c.S2 + 0x5C);
            if (c.A0 != 0)
            {
                if (c.V0 == 0x80000000 && c.A0 == 0xFFFFFFFF)
                {
                    c.LO = 0x80000000;
                    c.HI = 0;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.A0);
                    c.HI = (uint)((int)c.V0 % (int)c.A0);
                }
            }
            c.V0 = c.LO;
            // The steps overwrite the differences, so from here on S2+0x54..0x5C hold per-call
            // increments.
            m.WriteU32(c.S2 + 0x54, c.A1);
            m.WriteU32(c.S2 + 0x58, c.V1);
            m.WriteU32(c.S2 + 0x5C, c.V0);
        }
        else
        {
            // Between restarts each current word gains its step, wrapping modulo 2^32; a restart
            // call sets the start value without adding a step.
            c.V0 = m.ReadU32(c.S2 + 0x64);
            c.V1 = m.ReadU32(c.S2 + 0x54);
            c.A0 = m.ReadU32(c.S2 + 0x58);
            c.A1 = m.ReadU32(c.S2 + 0x5C);
            c.V0 = c.V0 + c.V1;
            m.WriteU32(c.S2 + 0x64, c.V0);
            c.V0 = m.ReadU32(c.S2 + 0x68);
            c.V1 = m.ReadU32(c.S2 + 0x6C);
            c.V0 = c.V0 + c.A0;
            c.V1 = c.V1 + c.A1;
            m.WriteU32(c.S2 + 0x68, c.V0);
            m.WriteU32(c.S2 + 0x6C, c.V1);
        }
        // Only the signed high halves at +0x66, +0x6A and +0x6E are used, truncated to bytes at
        // SP+0x10..0x12. The low halves let steps below 0x10000 build up before a byte changes.
        c.V0 = (uint)(short)m.ReadU16(c.S2 + 0x66);
        m.WriteU8(c.SP + 0x10, (byte)c.V0);
        c.V0 = (uint)(short)m.ReadU16(c.S2 + 0x6A);
        m.WriteU8(c.SP + 0x11, (byte)c.V0);
        c.V0 = (uint)(short)m.ReadU16(c.S2 + 0x6E);
        // S1 walks nine four-byte entries of the table at [[S2+0x74]+0x24], and every path through
        // the body advances it exactly once.
        c.S1 = 0;
        m.WriteU8(c.SP + 0x12, (byte)c.V0);
        while (true)
        {
            ZalriVel.Runtime.Interrupts.Poll(c, memory);
            c.V0 = m.ReadU32(c.S2 + 0x74);
            c.V1 = m.ReadU32(c.V0 + 0x24);
            c.V0 = c.S1 << 2;
            if (c.S1 != 0)
            {
                c.S0 = c.V1 + c.V0;
            }
            else
            {
                c.S0 = c.V1 + c.V0;
                // For entry 0, a zero word at S2 makes the low seven bits of func_800A43B8's
                // return get added to each byte, capped at 255; e.g. 200 plus 90 stores 255. A
                // nonzero word quarters each byte instead.
                c.V0 = m.ReadU32(c.S2);
                if (c.V0 == 0)
                {
                    c.RA = 0x80014084;
                    MediEvil_game.func_800A43B8(c, memory);
                    c.V1 = m.ReadU8(c.SP + 0x10);
                    c.A0 = c.V0 & 0x7F;
                    c.V1 = c.V1 + c.A0;
                    c.V0 = (uint)((int)c.V1 < 256 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        c.V1 = 255;
                    }
                    m.WriteU8(c.S0, (byte)c.V1);
                    c.V0 = m.ReadU8(c.SP + 0x11);
                    c.V1 = c.V0 + c.A0;
                    c.V0 = (uint)((int)c.V1 < 256 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        c.V1 = 255;
                    }
                    m.WriteU8(c.S0 + 0x1, (byte)c.V1);
                    c.V0 = m.ReadU8(c.SP + 0x12);
                    c.V1 = c.V0 + c.A0;
                    c.V0 = (uint)((int)c.V1 < 256 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        c.V1 = 255;
                    }
                    m.WriteU8(c.S0 + 0x2, (byte)c.V1);
                    goto L2;
                }
                c.V0 = m.ReadU8(c.SP + 0x10);
                c.V0 = c.V0 >> 2;
                m.WriteU8(c.S0, (byte)c.V0);
                c.V0 = m.ReadU8(c.SP + 0x11);
                c.V0 = c.V0 >> 2;
                m.WriteU8(c.S0 + 0x1, (byte)c.V0);
                c.V0 = m.ReadU8(c.SP + 0x12);
                c.V0 = c.V0 >> 2;
                m.WriteU8(c.S0 + 0x2, (byte)c.V0);
                goto L2;
            }
            // For entries 1..8, a zero word at S2 makes each byte shift right by 0..3 bits, taken
            // from the low two bits of func_800A43B8's return. S1 is advanced before the call
            // because this path jumps past the shared increment.
            c.V0 = m.ReadU32(c.S2);
            if (c.V0 == 0)
            {
                c.S1 = c.S1 + 1;
                c.RA = 0x80014134;
                MediEvil_game.func_800A43B8(c, memory);
                c.V1 = m.ReadU8(c.SP + 0x10);
                c.A0 = c.V0 & 3;
                c.V1 = (uint)((int)c.V1 >> ((int)c.A0 & 31));
                m.WriteU8(c.S0, (byte)c.V1);
                c.V0 = m.ReadU8(c.SP + 0x11);
                c.V0 = (uint)((int)c.V0 >> ((int)c.A0 & 31));
                m.WriteU8(c.S0 + 0x1, (byte)c.V0);
                c.V0 = m.ReadU8(c.SP + 0x12);
                c.V0 = (uint)((int)c.V0 >> ((int)c.A0 & 31));
                m.WriteU8(c.S0 + 0x2, (byte)c.V0);
                goto L3;
            }
            // Otherwise the whole word at SP+0x10 is copied, so the byte at SP+0x13 also lands in
            // the entry's fourth byte.
            c.V0 = m.ReadU32(c.SP + 0x10);
            m.WriteU32(c.S0, c.V0);
            L2:
            c.S1 = c.S1 + 1;
            L3:
            c.V0 = (uint)((int)c.S1 < 9 ? 1 : 0);
            if (c.V0 == 0)
            {
                break;
            }

            c.V0 = 2;
        }
        // After the table, 2 goes to [S2+0x74]+0xA, the quartered bytes go to
        // [S2+0x78]+0x1C..0x1E, and the level at [S2+0x74]+8 is mirrored to [S2+0x78]+0x2C. Then
        // func_8008D5B8 gets S2+0x7C in A0.
        c.V0 = 2;
        c.V1 = m.ReadU32(c.S2 + 0x74);
        m.WriteU16(c.V1 + 0xA, (ushort)c.V0);
        c.V0 = m.ReadU8(c.SP + 0x10);
        c.V1 = m.ReadU32(c.S2 + 0x78);
        c.V0 = c.V0 >> 2;
        m.WriteU8(c.V1 + 0x1C, (byte)c.V0);
        c.V0 = m.ReadU8(c.SP + 0x11);
        c.V1 = m.ReadU32(c.S2 + 0x78);
        c.V0 = c.V0 >> 2;
        m.WriteU8(c.V1 + 0x1D, (byte)c.V0);
        c.V0 = m.ReadU8(c.SP + 0x12);
        c.V1 = m.ReadU32(c.S2 + 0x78);
        c.V0 = c.V0 >> 2;
        m.WriteU8(c.V1 + 0x1E, (byte)c.V0);
        c.V0 = m.ReadU32(c.S2 + 0x74);
        c.V1 = m.ReadU32(c.S2 + 0x78);
        c.V0 = m.ReadU16(c.V0 + 0x8);
        c.A0 = c.S2 + 0x7C;
        m.WriteU16(c.V1 + 0x2C, (ushort)c.V0);
        c.RA = 0x800141D8;
        MediEvil_game.func_8008D5B8(c, memory);
        // A zero word at object+0x2A0 stores level 0 in [S2+0xDC]+8. Otherwise (w*128 - w) >> 16
        // is w*127/65536 taken arithmetically; with w = 0x10000 that is 127, and adding 0x7F gives
        // 254.
        c.V0 = m.ReadU32(c.S3 + 0x2A0);
        if (c.V0 != 0)
        {
            c.V1 = c.V0 << 7;
        }
        else
        {
            c.V1 = c.V0 << 7;
            c.V0 = m.ReadU32(c.S2 + 0xDC);
            m.WriteU16(c.V0 + 0x8, 0);
            goto L4;
        }
        c.V1 = c.V1 - c.V0;
        c.V1 = (uint)((int)c.V1 >> 16);
        c.A0 = 0x800E0000;
        c.V0 = 0x800F0000;
        c.A0 = c.A0 + 0x11E0;
        // The second index is the low byte of the word at 0x800EEE1C, scaled by 0x40 bytes, into
        // the same table at 0x800E11E0. The entry's signed value divided by 128 (-256..255) is
        // added. Example: 254 plus an entry of 0x0200 (adds 4) is 258.
        c.V0 = m.ReadU32(c.V0 - 0x11E4);
        c.V1 = c.V1 + 0x7F;
        c.V0 = c.V0 << 6;
        c.V0 = c.V0 & 0x3FC0;
        c.V0 = c.V0 + c.A0;
        c.V0 = m.ReadU16(c.V0);
        c.A0 = m.ReadU32(c.S2 + 0xDC);
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 23);
        c.V1 = c.V1 + c.V0;
        m.WriteU16(c.A0 + 0x8, (ushort)c.V1);
        // The sum is reread as an unsigned halfword and capped at 255. So 258 becomes 255, and a
        // negative sum, read back as 0x8000 or more, also becomes 255.
        c.A0 = m.ReadU32(c.S2 + 0xDC);
        c.V1 = m.ReadU16(c.A0 + 0x8);
        c.V0 = (uint)(c.V1 <= 0xFF ? 1u : 0u);
        if (c.V0 == 0)
        {
            c.V1 = 255;
        }
        m.WriteU16(c.A0 + 0x8, (ushort)c.V1);
        L4:
        c.V1 = 0x80020000;
        c.V1 = c.V1 - 0x35A4;
        c.V0 = m.ReadU32(c.V1 + 0x14);
        c.V0 = m.ReadU32(c.V0);
        m.WriteU32(c.S3 + 0xC8, c.V0);
        c.V0 = m.ReadU32(c.V1 + 0x14);
        c.V0 = m.ReadU32(c.V0 + 0x4);
        m.WriteU32(c.S3 + 0xCC, c.V0);
        c.V0 = m.ReadU32(c.V1 + 0x14);
        c.V0 = m.ReadU32(c.V0 + 0x8);
        m.WriteU32(c.S3 + 0xD0, c.V0);
        c.V0 = m.ReadU32(c.V1 + 0x14);
        c.V0 = m.ReadU32(c.V0 + 0xC);
        m.WriteU32(c.S3 + 0xD4, c.V0);
        c.V0 = m.ReadU32(c.V1 + 0x14);
        c.V0 = m.ReadU16(c.V0 + 0x10);
        c.S1 = 0x800F0000;
        m.WriteU16(c.S3 + 0xD8, (ushort)c.V0);
        // The halfword at S2+0xB8 is written to the three halfwords at 0x800F39C4, +8 and +0x10
        // before func_800A4F4C runs with that block in A0 and S2+0xBC in A1.
        c.V0 = m.ReadU16(c.S2 + 0xB8);
        c.S0 = c.S1 + 0x39C4;
        m.WriteU16(c.S1 + 0x39C4, (ushort)c.V0);
        c.V0 = m.ReadU16(c.S2 + 0xB8);
        c.A0 = c.S0;
        m.WriteU16(c.S0 + 0x8, (ushort)c.V0);
        c.V0 = m.ReadU16(c.S2 + 0xB8);
        c.A1 = c.S2 + 0xBC;
        m.WriteU16(c.S0 + 0x10, (ushort)c.V0);
        c.RA = 0x800142EC;
        MediEvil_game.func_800A4F4C(c, memory);
        // A0 is reloaded from S0, which still holds 0x800F39C4. The 18 bytes at S2+4..0x14 are
        // copied to S2+0xE0..0xF0 before the second call, which receives them through A1, and the
        // three halfwords are set to 0x64.
        c.A0 = c.S0;
        c.V0 = m.ReadU32(c.S2 + 0x4);
        c.V1 = m.ReadU32(c.S2 + 0x8);
        c.A2 = m.ReadU32(c.S2 + 0xC);
        c.A3 = m.ReadU32(c.S2 + 0x10);
        c.T0 = m.ReadU16(c.S2 + 0x14);
        c.A1 = c.S2 + 0xE0;
        m.WriteU32(c.S2 + 0xE0, c.V0);
        c.V0 = 0x64;
        m.WriteU32(c.S2 + 0xE4, c.V1);
        m.WriteU32(c.S2 + 0xE8, c.A2);
        m.WriteU32(c.S2 + 0xEC, c.A3);
        m.WriteU16(c.S2 + 0xF0, (ushort)c.T0);
        m.WriteU16(c.S1 + 0x39C4, (ushort)c.V0);
        m.WriteU16(c.A0 + 0x8, (ushort)c.V0);
        m.WriteU16(c.A0 + 0x10, (ushort)c.V0);
        c.RA = 0x80014330;
        MediEvil_game.func_800A4F4C(c, memory);
        // Mirrors the level at [S2+0x74]+8 to [S2+0x100]+8 and stores 2 at +0xA of both [S2+0x100]
        // and [S2+0xDC].
        c.V0 = m.ReadU32(c.S2 + 0x74);
        c.V1 = m.ReadU32(c.S2 + 0x100);
        c.V0 = m.ReadU16(c.V0 + 0x8);
        m.WriteU16(c.V1 + 0x8, (ushort)c.V0);
        c.A0 = m.ReadU32(c.S2 + 0xDC);
        c.V1 = m.ReadU32(c.S2 + 0x100);
        c.V0 = 2;
        m.WriteU16(c.V1 + 0xA, (ushort)c.V0);
        m.WriteU16(c.A0 + 0xA, (ushort)c.V0);
        // Restores S0..S3 and RA from the frame and pops it, leaving them and SP as they were on
        // entry.
        c.RA = m.ReadU32(c.SP + 0x28);
        c.S3 = m.ReadU32(c.SP + 0x24);
        c.S2 = m.ReadU32(c.SP + 0x20);
        c.S1 = m.ReadU32(c.SP + 0x1C);
        c.S0 = m.ReadU32(c.SP + 0x18);
        c.SP = c.SP + 0x30;
    }
}
