/*
 * Prepares the state read by func_800A8154, func_800A8200 and their callers. It fills a 256-byte
 * bit-reversal table at 0x800F4070, passes 0x800F4200 and A2 to func_800B9B94, stores the entry
 * table address at 0x800F41F8 and the entry count at 0x800F41F4, and clears the slots at
 * 0x800F4170. A nonzero A0 sets GP+0x850 to 1 and makes the disc position of a searched file the
 * base at 0x800F41F0; a zero A0 sets both to 0. Last, word 0 of each entry is turned from an
 * offset into an address, and func_800A8684 runs before returning.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// A0 selects disc loading when nonzero and is appended to the search name. A1 is the entry
        /// table address, A2 is handed to func_800B9B94, and A3 is the number of entries to
        /// relocate.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A7E4C(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            c.SP = c.SP - 0x40;
            ps.WriteU32(c.SP + 0x38, c.S4);
            c.S4 = c.A0;
            ps.WriteU32(c.SP + 0x34, c.S3);
            c.S3 = c.A1;
            c.A1 = c.A2;
            ps.WriteU32(c.SP + 0x30, c.S2);
            c.S2 = c.A3;
            c.T0 = 0x0;
            c.V0 = 0x800F0000u;
            c.T1 = c.V0 + 0x4070u;
            ps.WriteU32(c.SP + 0x3C, c.RA);
            ps.WriteU32(c.SP + 0x2C, c.S1);
            ps.WriteU32(c.SP + 0x28, c.S0);
            ps.WriteU32(c.GP + 0x84C, 0x0);
            c.A3 = c.T0;
            // Fills byte T0 at 0x800F4070 with the bits of T0 reversed, moving the lowest
            // remaining bit into V1 eight times; 0x01 becomes 0x80 and 0x06 becomes 0x60.
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V1 = 0x0;
                c.A0 = 0x7;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = c.A3 & 0x1;
                    if (c.V0 == 0)
                    {
                        c.V1 = c.V1 << 1;
                    }
                    else
                    {
                        c.V1 = c.V1 << 1;
                        c.V1 = c.V1 | 0x1;
                    }
                    c.A0 = c.A0 - 0x1;
                    if ((int)c.A0 < 0)
                        break;
                    c.A3 = (uint)((int)c.A3 >> 1);
                }
                c.A3 = (uint)((int)c.A3 >> 1);
                c.V0 = c.T0 + c.T1;
                ps.WriteU8(c.V0 + 0x0, (byte)c.V1);
                c.T0 = c.T0 + 0x1;
                c.V0 = (uint)((int)c.T0 < 0x100 ? 1 : 0);
                if (c.V0 == 0)
                    break;
                c.A3 = c.T0;
            }
            c.A3 = c.T0;
            c.S0 = 0x800F0000u;
            c.S0 = c.S0 + 0x4200u;
            c.A0 = c.S0;
            c.RA = 0x800A7ED8;
            func_800B9B94(c, m);
            c.A0 = 0x0;
            c.V0 = 0x800F0000u;
            c.V1 = c.V0 + 0x4170u;
            c.S0 = c.S0 - 0x10;
            ps.WriteU32(c.S0 + 0x8, c.S3);
            ps.WriteU32(c.S0 + 0x4, c.S2);
            // Clears the sixteen 8-byte slots that func_800A802C writes, from 0x800F4170 up to
            // 0x800F41F0.
            while (true)
            {
                Interrupts.Poll(c, m);
                ps.WriteU32(c.V1 + 0x0, 0x0);
                ps.WriteU32(c.V1 + 0x4, 0x0);
                c.A0 = c.A0 + 0x1;
                c.V0 = (uint)((int)c.A0 < 0x10 ? 1 : 0);
                if (c.V0 == 0)
                    break;
                c.V1 = c.V1 + 0x8;
            }
            c.V1 = c.V1 + 0x8;
            if (c.S4 == 0)
            {
                c.V0 = 0x1;
                ps.WriteU32(c.GP + 0x850, 0x0);
            }
            else
            {
                c.V0 = 0x1;
                ps.WriteU32(c.GP + 0x850, c.V0);
            }
            c.V1 = ps.ReadU32(c.GP + 0x850);
            c.V0 = 0x1;
            if (c.V1 != c.V0)
            {
                c.V0 = 0x800F0000u;
                ps.WriteU32(c.V0 + 0x41F0, 0x0);
            }
            else
            {
                c.V0 = 0x800F0000u;
                c.S1 = 0x800F0000u;
                c.V0 = 0x800F0000u;
                c.T5 = c.V0 - 0x2618u;
                c.T4 = c.S1 + 0x3F70u;
                // The search name is built at 0x800F3F70 from the two bytes at 0x800ED9E8.
                // func_800B2808 then appends A0 and the data at 0x800ED9EC to it.
                c.T2 = (uint)(sbyte)ps.ReadU8(c.T5 + 0x0);
                c.T3 = (uint)(sbyte)ps.ReadU8(c.T5 + 0x1);
                ps.WriteU8(c.T4 + 0x0, (byte)c.T2);
                ps.WriteU8(c.T4 + 0x1, (byte)c.T3);
                c.S0 = c.S1 + 0x3F70u;
                c.A0 = c.S0;
                c.A1 = c.S4;
                c.RA = 0x800A7F60;
                func_800B2808(c, m);
                c.A0 = c.S0;
                c.A1 = 0x800F0000u;
                c.A1 = c.A1 - 0x2614u;
                c.RA = 0x800A7F70;
                func_800B2808(c, m);
                c.RA = 0x800A7F78;
                func_800A8684(c, m);
                c.A0 = c.SP + 0x10;
                // CdSearchFile returns 0 when the file is not found. There is no retry limit, and
                // func_800A8690 runs between attempts.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.A1 = c.S1 + 0x3F70u;
                    c.RA = 0x800A7F84;
                    CdSearchFile_game(c, m);
                    if (c.V0 != 0)
                        break;
                    c.RA = 0x800A7F94;
                    func_800A8690(c, m);
                    c.A0 = c.SP + 0x10;
                }
                c.A0 = c.SP + 0x10;
                c.RA = 0x800A7FA4;
                // The found position becomes the base that func_800A8200 adds entry+0xC to.
                CdPosToInt_game(c, m);
                c.V1 = 0x800F0000u;
                ps.WriteU32(c.V1 + 0x41F0, c.V0);
            }
            c.V0 = 0x800F0000u;
            c.A1 = c.V0 + 0x41F0;
            c.V0 = ps.ReadU32(c.A1 + 0x8);
            c.V1 = ps.ReadU32(c.V0 + 0x0);
            c.V0 = 0xFFFFFFFF;
            // A value of 0xFFFFFFFF in the first entry's word 0 skips relocation. Otherwise the
            // table address is added to word 0 of entries 0 to A3-1, so offset 0x40 in a table at
            // 0x80100000 becomes 0x80100040.
            if (c.V1 != c.V0)
            {
                if (c.S2 == 0)
                {
                    c.A0 = 0x0;
                }
                else
                {
                    c.A0 = 0x0;
                    do
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = ps.ReadU32(c.A1 + 0x8);
                        c.V1 = c.A0 << 5;
                        c.V1 = c.V1 + c.V0;
                        c.V0 = ps.ReadU32(c.V1 + 0x0);
                        c.A0 = c.A0 + 0x1;
                        c.V0 = c.V0 + c.S3;
                        ps.WriteU32(c.V1 + 0x0, c.V0);
                        c.V0 = (uint)(c.A0 < c.S2 ? 1 : 0);
                    } while (c.V0 != 0);
                }
            }
            c.RA = 0x800A800C;
            func_800A8684(c, m);
            c.RA = ps.ReadU32(c.SP + 0x3C);
            c.S4 = ps.ReadU32(c.SP + 0x38);
            c.S3 = ps.ReadU32(c.SP + 0x34);
            c.S2 = ps.ReadU32(c.SP + 0x30);
            c.S1 = ps.ReadU32(c.SP + 0x2C);
            c.S0 = ps.ReadU32(c.SP + 0x28);
            c.SP = c.SP + 0x40;
        }
    }
}
