/*
 * Returns in V0 a pointer to the entry for the 16-bit index in A1 of the object in A0. If the
 * object has a node list at 0x74, the index is first remapped through a 12-byte-stride table, but
 * only when A2 is nonzero. The list is then walked through the link at 0x60 until a node is found
 * whose entry array at 0x1C is set and whose entry is not excluded. An entry is excluded only when
 * the node's halfword at 0xA has bit 0 set and the index's flag byte has bit 0x8 set. If no node
 * matches, the result is 0. Without a list, flag 0x4000 at 0x54 selects a 48-byte-stride entry;
 * otherwise the result is the object plus 0x10.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003B27C(ZalriVel.Runtime.Context.CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.A3 = c.A0;

        c.T0 = mem.ReadU32(c.A3 + 0x74);

        if (c.T0 != 0)
        {
            if (c.A2 == 0)
            {
                c.V1 = c.A1 & 0xFFFF;
            }
            else
            {
                // The remapped index is the u16 at the table base (read from obj[8]+0x48) plus
                // (byte at obj[0xC]+6 × u16 at obj[0x7C]+0x30 + index) × 12. For example, byte 2,
                // count 5 and index 1 give row 11, at offset 132.
                c.V1 = c.A1 & 0xFFFF;

                c.V0 = mem.ReadU32(c.A3 + 0xC);
                c.V1 = mem.ReadU32(c.A3 + 0x7C);

                c.A0 = mem.ReadU8(c.V0 + 0x6);

                c.V0 = mem.ReadU16(c.V1 + 0x30);
                long product = (long)(int)c.A0 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);

                c.V1 = c.A1 & 0xFFFF;
                c.A0 = mem.ReadU32(c.A3 + 0x8);
                c.T2 = c.LO;

                c.V1 = c.T2 + c.V1;

                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V1 = mem.ReadU32(c.A0 + 0x48);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;

                c.A1 = mem.ReadU16(c.V0);
                c.V1 = c.A1 & 0xFFFF;
            }

            c.T1 = c.V1 << 5;
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.T0 + 0x4);
                c.A3 = mem.ReadU32(c.V0 + 0x20);

                c.A2 = mem.ReadU32(c.A3 + 0x1C);
                if (c.A2 != 0)
                {
                    c.V0 = mem.ReadU16(c.V0 + 0xA);
                    c.V0 = c.V0 & 1;
                    if (c.V0 != 0)
                    {
                        c.V0 = mem.ReadU32(c.A3 + 0x14);
                        c.V0 = c.V0 + c.V1;
                        c.V0 = mem.ReadU8(c.V0);
                        c.V0 = c.V0 & 8;
                        if (c.V0 != 0)
                        {
                            goto L_8003B350;
                        }
                    }
                    // T1 already holds index × 32, so index 3 returns the array base plus 96.
                    c.V0 = c.A2 + c.T1;
                    return;
                }

            L_8003B350:
                c.T0 = mem.ReadU32(c.T0 + 0x60);
                if (c.T0 == 0)
                {
                    break;
                }

                c.V0 = 0;
            }

            c.V0 = 0;
            return;
        }

        c.V0 = mem.ReadU32(c.A3 + 0x54);
        c.V0 = c.V0 & 0x4000;
        if (c.V0 != 0)
        {
            c.A0 = c.A1 & 0xFFFF;
        }
        else
        {
            c.A0 = c.A1 & 0xFFFF;
            c.V0 = c.A3 + 0x10;
            return;
        }

        c.V1 = mem.ReadU32(c.A3 + 0x90);
        c.V0 = c.A0 << 1;
        c.V1 = mem.ReadU32(c.V1);
        c.V0 = c.V0 + c.A0;
        c.V1 = mem.ReadU32(c.V1 + 0x2C);
        c.V0 = c.V0 << 4;
        c.V0 = c.V1 + c.V0;
    }
}
