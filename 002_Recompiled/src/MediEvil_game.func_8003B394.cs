/*
 * Resolves the same indexed entry as func_8003B27C, using the object in A0, the index in A1 and
 * the remap flag in A2. On the node-list path it then fills a local buffer through func_800A2860
 * and passes that buffer, with the entry, to func_800A4E3C and func_800A4880. It then adds the
 * three words at 0x14–0x1C of a base record S1 into the entry's own words at 0x14–0x1C. The entry
 * pointer is returned in V0. The flag-0x4000 path calls func_80096848 before indexing a
 * 48-byte-stride table, and the plain path returns the object plus 0x10 without any calls.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using static Recompiled.MediEvil_game;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003B394(ZalriVel.Runtime.Context.CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        // S0–S2 and RA are saved in a 0x48-byte frame. Every exit passes through L_8003B544, which
        // restores them.
        c.SP = c.SP - 0x48;

        c.T0 = c.A0;
        mem.WriteU32(c.SP + 0x40, c.S2);

        c.S2 = c.A1;
        mem.WriteU32(c.SP + 0x44, c.RA);
        mem.WriteU32(c.SP + 0x3C, c.S1);
        mem.WriteU32(c.SP + 0x38, c.S0);

        c.A1 = mem.ReadU32(c.T0 + 0x74);
        if (c.A1 == 0)
        {
            c.S0 = 0;
        }
        else
        {
            c.S0 = 0;
            if (c.A2 == 0)
            {
                c.A3 = c.A1;
            }
            else
            {
                c.A3 = c.A1;
                c.V0 = mem.ReadU32(c.T0 + 0xC);
                c.V1 = mem.ReadU32(c.T0 + 0x7C);
                c.A0 = mem.ReadU8(c.V0 + 0x6);
                c.V0 = mem.ReadU16(c.V1 + 0x30);

                long product = (long)(int)c.A0 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);

                c.V1 = c.S2 & 0xFFFF;
                c.A0 = mem.ReadU32(c.T0 + 0x8);
                c.T1 = c.LO;
                c.V1 = c.T1 + c.V1;
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V1 = mem.ReadU32(c.A0 + 0x48);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.S2 = mem.ReadU16(c.V0);
            }

            // S1 is the record whose words at 0x14–0x1C are later added into the entry. While the
            // head node is checked it is the object plus 0x10; once the walk moves on, it is each
            // later node plus 100 (0x64).
            c.S1 = c.T0 + 0x10;
            c.A2 = c.S2 & 0xFFFF;
            c.A1 = c.A2 << 5;

            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.A3 + 0x4);
                c.A0 = mem.ReadU32(c.V0 + 0x20);

                c.V1 = mem.ReadU32(c.A0 + 0x1C);
                if (c.V1 != 0)
                {
                    c.V0 = mem.ReadU16(c.V0 + 0xA);
                    c.V0 = c.V0 & 1;
                    if (c.V0 != 0)
                    {
                        c.V0 = mem.ReadU32(c.A0 + 0x14);
                        c.V0 = c.V0 + c.A2;
                        c.V0 = mem.ReadU8(c.V0);
                        c.V0 = c.V0 & 8;
                        if (c.V0 != 0)
                        {
                            goto L_8003B44C;
                        }
                    }
                    // On a match, S0 is the node's array base plus index × 32. A3 still holds the
                    // matching node, and its word at 0x4 is passed to func_800A2860.
                    c.S0 = c.V1 + c.A1;
                    goto iter_end;
                }

            L_8003B44C:
                c.A3 = mem.ReadU32(c.A3 + 0x60);
                if (c.A3 == 0)
                {
                    break;
                }

                c.S1 = c.A3 + 100;
            }

            c.S1 = c.A3 + 100;
            c.A1 = c.SP + 0x10;
            goto L_8003B3F0;
        }

        c.V0 = mem.ReadU32(c.T0 + 0x54);
        c.V0 = c.V0 & 0x4000;
        if (c.V0 == 0)
        {
            c.A1 = 1;
        }
        else
        {
            c.A1 = 1;

            // S0 holds the pointer read at obj+0x90 so that it survives the call. The table base
            // is read through it again afterwards, and the result is base + index × 48.
            c.S0 = mem.ReadU32(c.T0 + 0x90);
            c.A0 = mem.ReadU32(c.S0);
            c.A2 = c.T0 + 0x10;

            c.RA = 0x8003B4B0;
            func_80096848(c, m);

            c.V1 = c.S2 & 0xFFFF;

            c.V0 = c.V1 << 1;
            c.A0 = mem.ReadU32(c.S0);
            c.V0 = c.V0 + c.V1;
            c.V1 = mem.ReadU32(c.A0 + 0x2C);
            c.V0 = c.V0 << 4;
            c.V0 = c.V1 + c.V0;
            goto L_8003B544;
        }

        c.V0 = c.T0 + 0x10;
        goto L_8003B544;

    iter_end:
        c.A1 = c.SP + 0x10;
    L_8003B3F0:
        c.A2 = 0;

        c.A0 = mem.ReadU32(c.A3 + 0x4);

        c.A3 = c.S2 & 0xFFFF;

        c.RA = 0x8003B4EC;
        func_800A2860(c, m);

        c.A0 = c.S1;

        c.A1 = c.SP + 0x10;

        // The halfwords at SP+0x24, 0x28 and 0x2C are repacked as three consecutive halfwords at
        // SP+0x30, which becomes the second argument to func_800A4880.
        c.V0 = mem.ReadU16(c.SP + 0x24);
        c.V1 = mem.ReadU16(c.SP + 0x28);
        c.A3 = mem.ReadU16(c.SP + 0x2C);

        c.A2 = c.S0;

        mem.WriteU16(c.SP + 0x30, (ushort)c.V0);
        mem.WriteU16(c.SP + 0x32, (ushort)c.V1);
        mem.WriteU16(c.SP + 0x34, (ushort)c.A3);

        c.RA = 0x8003B514;
        func_800A4E3C(c, m);

        c.A0 = c.S1;
        c.A1 = c.SP + 0x30;
        c.A2 = c.S0 + 0x14;
        c.RA = 0x8003B524;
        func_800A4880(c, m);

        // The three words are added component by component. S0 is then copied to V0, so the entry
        // pointer is the return value.
        c.V0 = mem.ReadU32(c.S0 + 0x14);
        c.V1 = mem.ReadU32(c.S1 + 0x14);
        c.V0 = c.V0 + c.V1;
        mem.WriteU32(c.S0 + 0x14, c.V0);
        c.V0 = mem.ReadU32(c.S0 + 0x18);
        c.V1 = mem.ReadU32(c.S1 + 0x18);
        c.V0 = c.V0 + c.V1;
        c.V1 = mem.ReadU32(c.S0 + 0x1C);
        mem.WriteU32(c.S0 + 0x18, c.V0);
        c.A0 = mem.ReadU32(c.S1 + 0x1C);
        c.V0 = c.S0;
        c.V1 = c.V1 + c.A0;
        mem.WriteU32(c.V0 + 0x1C, c.V1);

    L_8003B544:
        c.RA = mem.ReadU32(c.SP + 0x44);
        c.S2 = mem.ReadU32(c.SP + 0x40);
        c.S1 = mem.ReadU32(c.SP + 0x3C);
        c.S0 = mem.ReadU32(c.SP + 0x38);
        c.SP = c.SP + 0x48;
    }
}
