/*
 * Applies a mode, read as the signed byte at +92 of the global object, to the block at its +144.
 * Mode 1 clears bit 0 in three 104-byte records, zeroes block words +4 to +24 and sets halfword +8
 * of the block's +144 object to 192. Mode 2 zeroes block halfword +72 and sets that halfword to
 * 255. Any other mode changes none of these.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800833BC(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = mem.ReadU32(c.V0 + 164u);
            c.V1 = 1u;
            c.A0 = (uint)(sbyte)mem.ReadU8(c.V0 + 92u);
            c.A3 = mem.ReadU32(c.V0 + 144u);
            // The byte is read as signed, so 255 becomes -1 and matches neither mode.
            if (c.A0 == c.V1)
            {
                c.V0 = 2u;
                c.A2 = 0u;
                c.A0 = c.A3;
                c.A1 = c.A2;
                while (true)
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32(c.A3);
                    c.V1 = mem.ReadU32(c.V0 + 32u);
                    c.A2 = c.A2 + 1u;
                    c.V1 = c.A1 + c.V1;
                    c.V0 = mem.ReadU16(c.V1 + 28u);
                    c.A1 = c.A1 + 104u;
                    // 65534 clears bit 0 and keeps the other 15 flag bits.
                    c.V0 = c.V0 & 65534u;
                    mem.WriteU16(c.V1 + 28u, (ushort)c.V0);
                    mem.WriteU32(c.A0 + 16u, 0u);
                    mem.WriteU32(c.A0 + 4u, 0u);
                    c.V0 = (uint)(c.A2 < 3u ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.A0 = c.A0 + 4u;
                }
                c.A0 = c.A0 + 4u;
                c.V1 = mem.ReadU32(c.A3 + 144u);
                c.V0 = 192u;
                mem.WriteU16(c.V1 + 8u, (ushort)c.V0);
            }
            else
            {
                c.V0 = 2u;
                if (c.A0 == c.V0)
                {
                    c.V0 = 255u;
                    c.V1 = mem.ReadU32(c.A3 + 144u);
                    mem.WriteU16(c.A3 + 72u, (ushort)0);
                    mem.WriteU16(c.V1 + 8u, (ushort)c.V0);
                }
                else
                {
                    c.V0 = 255u;
                }
            }
            c.A0 = 528482304u;
            c.A0 = mem.ReadU32(c.A0 + 164u);
            c.V1 = (uint)(sbyte)mem.ReadU8(c.A0 + 92u);
            c.V0 = 2u;
            // The mode is re-read from memory. For every mode except 2, it clears byte +91 of the
            // object reached through +60, +116 and +96 of the global object.
            if (c.V1 != c.V0)
            {
                c.V0 = mem.ReadU32(c.A0 + 60u);
                c.V0 = mem.ReadU32(c.V0 + 116u);
                c.V0 = mem.ReadU32(c.V0 + 96u);
                mem.WriteU8(c.V0 + 91u, (byte)0);
            }
            return;
    }

}
