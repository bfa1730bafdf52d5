/*
 * Advances the block one step and rewrites a byte table. A countdown at +74 moves the three values
 * at +128, +132 and +136 by the increments at +112, +116 and +120. The increments are negated
 * whenever the count runs out, so the values sweep back and forth. The low bytes of their upper
 * halfwords, or 176 in mode 2, then fill 17 byte triples, each varied by func_800A43B8's result.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80083484(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
            c.V0 = mem.ReadU32(c.GP + 1384u);
            c.V1 = 528482304u;
            c.V1 = mem.ReadU32(c.V1 + 164u);
            c.SP = c.SP - 40u;
            mem.WriteU32(c.SP + 36u, c.RA);
            mem.WriteU32(c.SP + 32u, c.S2);
            mem.WriteU32(c.SP + 28u, c.S1);
            mem.WriteU32(c.SP + 24u, c.S0);
            c.V0 = mem.ReadU32(c.V0 + 1628u);
            c.S1 = mem.ReadU32(c.V1 + 144u);
            c.V0 = c.V0 << 11;
            // Bits 6 to 20 of the word at +1628, sign-extended and plus 2048, are stored at +76.
            // For example, 640 (10 shifted left by 6) gives 2058.
            c.V0 = (uint)((int)c.V0 >> 17);
            c.V1 = mem.ReadU16(c.S1 + 74u);
            c.V0 = c.V0 + 2048u;
            mem.WriteU32(c.S1 + 76u, c.V0);
            c.V1 = c.V1 - 1u;
            mem.WriteU16(c.S1 + 74u, (ushort)c.V1);
            c.V1 = c.V1 << 16;
            // The count is tested as a signed 16-bit value, so the step after 0 sees -1.
            if ((int)c.V1 >= 0)
            {
                c.V1 = 15u;
                c.V0 = mem.ReadU32(c.S1 + 128u);
                c.V1 = mem.ReadU32(c.S1 + 112u);
                c.A0 = mem.ReadU32(c.S1 + 116u);
                c.A1 = mem.ReadU32(c.S1 + 120u);
                c.V0 = c.V0 + c.V1;
                mem.WriteU32(c.S1 + 128u, c.V0);
                c.V0 = mem.ReadU32(c.S1 + 132u);
                c.V1 = mem.ReadU32(c.S1 + 136u);
                c.V0 = c.V0 + c.A0;
                c.V1 = c.V1 + c.A1;
                mem.WriteU32(c.S1 + 132u, c.V0);
                mem.WriteU32(c.S1 + 136u, c.V1);
            }
            else
            {
                // When the count runs out, it is reset to 15 and the increments are negated, with
                // no move on this step. From 15, the counts 14 down to 0 each add once, giving 15
                // moves per sweep plus one reversing step.
                c.V1 = 15u;
                c.V0 = mem.ReadU32(c.S1 + 112u);
                mem.WriteU16(c.S1 + 74u, (ushort)c.V1);
                c.V1 = mem.ReadU32(c.S1 + 120u);
                c.V0 = 0u - c.V0;
                mem.WriteU32(c.S1 + 112u, c.V0);
                c.V0 = mem.ReadU32(c.S1 + 116u);
                c.V1 = 0u - c.V1;
                mem.WriteU32(c.S1 + 120u, c.V1);
                c.V0 = 0u - c.V0;
                mem.WriteU32(c.S1 + 116u, c.V0);
            }
            c.V0 = 528482304u;
            c.V0 = mem.ReadU32(c.V0 + 164u);
            c.V1 = (uint)(sbyte)mem.ReadU8(c.V0 + 92u);
            c.V0 = 2u;
            if (c.V1 != c.V0)
            {
                c.V0 = 176u;
                // Reads the upper halfword of each 32-bit value. Only its low byte is stored, so
                // 300 becomes 44.
                c.V0 = (uint)(short)mem.ReadU16(c.S1 + 130u);
                mem.WriteU8(c.SP + 16u, (byte)c.V0);
                c.V0 = (uint)(short)mem.ReadU16(c.S1 + 134u);
                mem.WriteU8(c.SP + 17u, (byte)c.V0);
                c.V0 = (uint)(short)mem.ReadU16(c.S1 + 138u);
            }
            else
            {
                // Mode 2 uses 176 for all three bytes; the third byte is written after the branch.
                c.V0 = 176u;
                mem.WriteU8(c.SP + 16u, (byte)c.V0);
                mem.WriteU8(c.SP + 17u, (byte)c.V0);
            }
            mem.WriteU8(c.SP + 18u, (byte)c.V0);
            c.S2 = 0u;
            // Entries 0 to 16 are 4-byte slots in the array at +36 of the +144 object, and bytes 0
            // to 2 of each are written.
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.S1 + 144u);
                c.V1 = mem.ReadU32(c.V0 + 36u);
                c.V0 = c.S2 << 2;
                if (c.S2 != 0u)
                {
                    c.S0 = c.V1 + c.V0;
                    c.RA = 2148021772u;
                    func_800A43B8(c, m);

                    c.V1 = mem.ReadU8(c.SP + 16u);
                    // Bit 0 of the call's result decides whether each byte is halved (176 becomes
                    // 88) or kept.
                    c.A0 = c.V0 & 1u;
                    c.V1 = (uint)((int)c.V1 >> ((int)c.A0 & 31));
                    mem.WriteU8(c.S0, (byte)c.V1);
                    c.V0 = mem.ReadU8(c.SP + 17u);
                    c.V0 = (uint)((int)c.V0 >> ((int)c.A0 & 31));
                    mem.WriteU8(c.S0 + 1u, (byte)c.V0);
                    c.V0 = mem.ReadU8(c.SP + 18u);
                    c.V0 = (uint)((int)c.V0 >> ((int)c.A0 & 31));
                    mem.WriteU8(c.S0 + 2u, (byte)c.V0);
                }
                else
                {
                    c.S0 = c.V1 + c.V0;
                    c.RA = 2148021664u;
                    func_800A43B8(c, m);

                    c.V1 = mem.ReadU8(c.SP + 16u);
                    // Entry 0 adds the result masked with 207 and clamps at 255. For example, 200
                    // plus 68 is 268, which is stored as 255.
                    c.A0 = c.V0 & 207u;
                    c.V1 = c.V1 + c.A0;
                    c.V0 = (uint)((int)c.V1 < 256 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.V1 = 255u;
                    }
                    mem.WriteU8(c.S0, (byte)c.V1);
                    c.V0 = mem.ReadU8(c.SP + 17u);
                    c.V1 = c.V0 + c.A0;
                    c.V0 = (uint)((int)c.V1 < 256 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.V1 = 255u;
                    }
                    mem.WriteU8(c.S0 + 1u, (byte)c.V1);
                    c.V0 = mem.ReadU8(c.SP + 18u);
                    c.V1 = c.V0 + c.A0;
                    c.V0 = (uint)((int)c.V1 < 256 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.V1 = 255u;
                    }
                    mem.WriteU8(c.S0 + 2u, (byte)c.V1);
                }
                c.S2 = c.S2 + 1u;
                c.V0 = (uint)((int)c.S2 < 17 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                c.V0 = 2u;
            }
            c.V0 = 2u;
            c.V1 = mem.ReadU32(c.S1 + 144u);
            // After the table is filled, halfword +10 of the +144 object is set to 2.
            mem.WriteU16(c.V1 + 10u, (ushort)c.V0);
            c.RA = mem.ReadU32(c.SP + 36u);
            c.S2 = mem.ReadU32(c.SP + 32u);
            c.S1 = mem.ReadU32(c.SP + 28u);
            c.S0 = mem.ReadU32(c.SP + 24u);
            c.SP = c.SP + 40u;
            return;
    }

}
