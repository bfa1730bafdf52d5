/*
 * Runs the same steps as the end of func_80013E00, starting where the first current word's stepped
 * value is stored when no restart is due. It then goes on through the table fill, level updates,
 * copies, calls and epilogue. It allocates no frame and sets no base registers, so it expects the
 * following on entry: V0 holds the new value for S2+0x64, A0 and A1 hold the steps for S2+0x68 and
 * S2+0x6C, S2 and S3 hold the sub-block and object, and SP points at a 0x30-byte frame laid out as
 * func_80013E00 builds it.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_zl
{
    // 0x80014014
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014014_zl(ZalriVel.Runtime.Context.CpuContext c, IMemory memory)
    {
        PSMemory m = (PSMemory)memory;
        // Finishes the step add: V0 is already the sum for S2+0x64, while A0 and A1 are added here
        // to the words at S2+0x68 and S2+0x6C, each wrapping modulo 2^32.
        m.WriteU32(c.S2 + 0x64, c.V0);
        c.V0 = m.ReadU32(c.S2 + 0x68);
        c.V1 = m.ReadU32(c.S2 + 0x6C);
        c.V0 = c.V0 + c.A0;
        c.V1 = c.V1 + c.A1;
        m.WriteU32(c.S2 + 0x68, c.V0);
        m.WriteU32(c.S2 + 0x6C, c.V1);
        // The signed high halves at +0x66, +0x6A and +0x6E become the byte triple at
        // SP+0x10..0x12, which every later write reads.
        c.V0 = (uint)(short)m.ReadU16(c.S2 + 0x66);
        m.WriteU8(c.SP + 0x10, (byte)c.V0);
        c.V0 = (uint)(short)m.ReadU16(c.S2 + 0x6A);
        m.WriteU8(c.SP + 0x11, (byte)c.V0);
        c.V0 = (uint)(short)m.ReadU16(c.S2 + 0x6E);
        // S1 walks nine four-byte entries of the table at [[S2+0x74]+0x24], advancing once per
        // pass on every path.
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
                // Entry 0: with a zero word at S2, the low seven bits of func_800A43B8's return
                // are added to each byte and capped at 255 (e.g. 250 + 10 stores 255); otherwise
                // each byte is divided by 4.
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
                    goto L0;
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
                goto L0;
            }
            // Entries 1..8: with a zero word at S2, each byte shifts right by 0..3 bits taken from
            // func_800A43B8's return, and S1 is bumped before the call because this path skips the
            // shared increment. Otherwise the four bytes at SP+0x10 are copied whole.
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
                goto L1;
            }
            c.V0 = m.ReadU32(c.SP + 0x10);
            m.WriteU32(c.S0, c.V0);
            L0:
            c.S1 = c.S1 + 1;
            L1:
            c.V0 = (uint)((int)c.S1 < 9 ? 1 : 0);
            if (c.V0 == 0)
            {
                break;
            }

            c.V0 = 2;
        }
        // After the loop, the quartered triple and the level at [S2+0x74]+8 are copied into the
        // record at [S2+0x78], and func_8008D5B8 is called with S2+0x7C.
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
        // A zero word at object+0x2A0 zeroes [S2+0xDC]+8. Otherwise the level is w*127 >> 16, plus
        // 0x7F, plus the table entry at 0x800E11E0 + (low byte of word 0x800EEE1C) * 0x40 divided
        // by 128. Example: w = 0x8000 gives 63, then 190 before the table term.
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
            goto L2;
        }
        c.V1 = c.V1 - c.V0;
        c.V1 = (uint)((int)c.V1 >> 16);
        c.A0 = 0x800E0000;
        c.V0 = 0x800F0000;
        c.A0 = c.A0 + 0x11E0;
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
        c.A0 = m.ReadU32(c.S2 + 0xDC);
        c.V1 = m.ReadU16(c.A0 + 0x8);
        // The compare is unsigned, so a negative sum also ends up as 255.
        c.V0 = (uint)(c.V1 <= 0xFF ? 1u : 0u);
        if (c.V0 == 0)
        {
            c.V1 = 255;
        }
        m.WriteU16(c.A0 + 0x8, (ushort)c.V1);
        L2:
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
        // The block at 0x800F39C4, kept in S0, gets S2+0xB8's halfword in three slots for the
        // first func_800A4F4C call with S2+0xBC. It then gets 0x64 in each slot for the second
        // call with S2+0xE0, once S2+4..0x14 has been copied there.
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
        // Mirrors the level into [S2+0x100]+8 and stores 2 at +0xA of both [S2+0x100] and
        // [S2+0xDC].
        c.V0 = m.ReadU32(c.S2 + 0x74);
        c.V1 = m.ReadU32(c.S2 + 0x100);
        c.V0 = m.ReadU16(c.V0 + 0x8);
        m.WriteU16(c.V1 + 0x8, (ushort)c.V0);
        c.A0 = m.ReadU32(c.S2 + 0xDC);
        c.V1 = m.ReadU32(c.S2 + 0x100);
        c.V0 = 2;
        m.WriteU16(c.V1 + 0xA, (ushort)c.V0);
        m.WriteU16(c.A0 + 0xA, (ushort)c.V0);
        // Restores S0..S3 and RA from the frame built before entry and adds 0x30 to SP.
        c.RA = m.ReadU32(c.SP + 0x28);
        c.S3 = m.ReadU32(c.SP + 0x24);
        c.S2 = m.ReadU32(c.SP + 0x20);
        c.S1 = m.ReadU32(c.SP + 0x1C);
        c.S0 = m.ReadU32(c.SP + 0x18);
        c.SP = c.SP + 0x30;
    }
}
