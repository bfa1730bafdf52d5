/*
 * Fills in each selected entry of the object at (word at 0x1F800000+0xA4)+0x90, held in S4, using
 * a descriptor array reached through S4+4. For every index whose bit is set in the byte at S4+8,
 * it builds a record on the stack from the matching 16-byte descriptor and passes it to
 * func_8002B980. It stores the result in the slot S4+0x3C+4*i, which func_800531E8 later passes to
 * func_8002BA9C. It then calls func_800A4880 with a copy of base fields and the descriptor tail to
 * fill three words at S4+16*i+0xC. Finally it adds three base offsets to those words.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800532F8(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.V0 = 0x1F800000U;
        c.V0 = a.ReadU32(c.V0 + 0xA4U);
        c.SP = unchecked(c.SP - 88U);
        a.WriteU32(c.SP + 0x54U, c.RA);
        a.WriteU32(c.SP + 0x50U, c.S4);
        a.WriteU32(c.SP + 0x4CU, c.S3);
        a.WriteU32(c.SP + 0x48U, c.S2);
        a.WriteU32(c.SP + 0x44U, c.S1);
        a.WriteU32(c.SP + 0x40U, c.S0);
        // S4 is the object, and S3 is the descriptor header at S4+4. The header's byte at +4 is
        // the entry count, and its word at +8 points to 16-byte descriptors.
        c.S4 = a.ReadU32(c.V0 + 0x90U);
        c.S3 = a.ReadU32(c.S4 + 4U);
        c.V0 = a.ReadU8(c.S3 + 4U);
        if (c.V0 == 0U)
        {
            c.S2 = 0x00000000U;
        }
        else
        {
            c.S2 = 0x00000000U;
            c.S1 = c.S4;
            while (true)
            {
                Interrupts.Poll(c, m);
                // The mask is a single byte shifted by the index, so only indices 0–7 can be
                // selected. An index with a clear bit skips all work and only moves S1 on by 16.
                c.V0 = a.ReadU8(c.S4 + 0x8U);
                c.V0 = (uint)((int)c.V0 >> (int)(c.S2 & 0x1F));
                c.V0 = c.V0 & 0x1U;
                if (c.V0 == 0U)
                {
                    c.A0 = c.SP + 0x30U;
                }
                else
                {
                    c.A0 = c.SP + 0x30U;
                    c.V0 = a.ReadU32(c.S3 + 0x8U);
                    // S0 = i*16 is the descriptor's offset. For example, i = 2 reads descriptor
                    // bytes 0, 1 and 3 and the word at +4 from *(S3+8)+32.
                    c.S0 = c.S2 << 4;
                    c.V0 = unchecked(c.S0 + c.V0);
                    c.V0 = a.ReadU8(c.V0 + 0x0000U);
                    a.WriteU8(c.SP + 0x30U, (byte)c.V0);
                    c.V0 = a.ReadU32(c.S3 + 0x8U);
                    c.V0 = unchecked(c.S0 + c.V0);
                    c.V1 = a.ReadU8(c.V0 + 0x1U);
                    // The record at SP+0x30 holds descriptor byte 0, descriptor byte 1, a constant
                    // 1 and descriptor byte 3, then 0xFFFFFFFF at +4 and the descriptor word at
                    // +8.
                    c.V0 = 0x00000001U;
                    a.WriteU8(c.SP + 0x32U, (byte)c.V0);
                    a.WriteU8(c.SP + 0x31U, (byte)c.V1);
                    c.V0 = a.ReadU32(c.S3 + 0x8U);
                    c.V0 = unchecked(c.S0 + c.V0);
                    c.V1 = a.ReadU8(c.V0 + 0x3U);
                    c.V0 = 0xFFFFFFFFU;
                    a.WriteU32(c.SP + 0x34U, c.V0);
                    a.WriteU8(c.SP + 0x33U, (byte)c.V1);
                    c.V0 = a.ReadU32(c.S3 + 0x8U);
                    c.V0 = unchecked(c.S0 + c.V0);
                    c.V0 = a.ReadU32(c.V0 + 0x4U);
                    a.WriteU32(c.SP + 0x38U, c.V0);
                    c.RA = 0x800533C0U;
                    func_8002B980(c, m);
                    // The result in V0 is stored at S4+0x3C+4*i. The base pointer is reloaded
                    // because A0 was used for the argument and does not survive the call.
                    c.V1 = c.S2 << 2;
                    c.A0 = 0x1F800000U;
                    c.A0 = a.ReadU32(c.A0 + 0xA4U);
                    c.V1 = unchecked(c.S4 + c.V1);
                    a.WriteU32(c.V1 + 0x3CU, c.V0);
                    // Copies 18 bytes (four words and a halfword) from base+0x10 into SP+0x10, so
                    // func_800A4880 gets its own copy rather than the base fields.
                    c.V0 = a.ReadU32(c.A0 + 0x10U);
                    a.WriteU32(c.SP + 0x10U, c.V0);
                    c.V0 = a.ReadU32(c.A0 + 0x14U);
                    a.WriteU32(c.SP + 0x14U, c.V0);
                    c.V0 = a.ReadU32(c.A0 + 0x18U);
                    a.WriteU32(c.SP + 0x18U, c.V0);
                    c.V0 = a.ReadU32(c.A0 + 0x1CU);
                    a.WriteU32(c.SP + 0x1CU, c.V0);
                    c.V0 = a.ReadU16(c.A0 + 0x20U);
                    a.WriteU16(c.SP + 0x20U, (ushort)c.V0);
                    c.A1 = a.ReadU32(c.S3 + 0x8U);
                    c.A0 = c.SP + 0x10U;
                    c.A1 = unchecked(c.A1 + c.S0);
                    // A1 points at descriptor byte 8, and A2 = S4+i*16+0xC. For i = 2 that is
                    // S4+0x2C, the same three words that S1+0xC..0x14 name below.
                    c.S0 = unchecked(c.S0 + 0xCU);
                    c.A1 = unchecked(c.A1 + 0x8U);
                    c.A2 = unchecked(c.S4 + c.S0);
                    c.RA = 0x8005342CU;
                    func_800A4880(c, m);
                    c.A0 = 0x1F800000U;
                    c.A0 = a.ReadU32(c.A0 + 0xA4U);
                    // S1 is S4+16*i here. The words at base+0x24, +0x28 and +0x2C are added to the
                    // three words just filled, with 32-bit wraparound.
                    c.V0 = a.ReadU32(c.S1 + 0xCU);
                    c.V1 = a.ReadU32(c.A0 + 0x24U);
                    c.V0 = unchecked(c.V0 + c.V1);
                    a.WriteU32(c.S1 + 0xCU, c.V0);
                    c.V0 = a.ReadU32(c.S1 + 0x10U);
                    c.V1 = a.ReadU32(c.A0 + 0x28U);
                    c.V0 = unchecked(c.V0 + c.V1);
                    a.WriteU32(c.S1 + 0x10U, c.V0);
                    c.V0 = a.ReadU32(c.S1 + 0x14U);
                    c.V1 = a.ReadU32(c.A0 + 0x2CU);
                    c.V0 = unchecked(c.V0 + c.V1);
                    a.WriteU32(c.S1 + 0x14U, c.V0);
                }

                // The count is re-read on each pass and compared unsigned. A count of 0 is handled
                // before the loop, so no entries are touched.
                c.V0 = a.ReadU8(c.S3 + 4U);
                c.S2 = unchecked(c.S2 + 1U);
                c.V0 = (uint)(c.S2 < c.V0 ? 1 : 0);
                if (c.V0 == 0U)
                {
                    break;
                }

                c.S1 = c.S1 + 16U;
            }

            c.S1 = c.S1 + 16U;
        }

        c.RA = a.ReadU32(c.SP + 0x54U);
        c.S4 = a.ReadU32(c.SP + 0x50U);
        c.S3 = a.ReadU32(c.SP + 0x4CU);
        c.S2 = a.ReadU32(c.SP + 0x48U);
        c.S1 = a.ReadU32(c.SP + 0x44U);
        c.S0 = a.ReadU32(c.SP + 0x40U);
        c.SP = unchecked(c.SP + 88U);
    }
}
