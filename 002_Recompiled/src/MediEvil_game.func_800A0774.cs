using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using System.Numerics;
namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Builds a node from three sources: three words copied from a0 into +32 to +40, three
        /// signed halfwords read from a1, and a2 stored at +44. It links the node first in the list
        /// rooted at gp+2040, increments the u16 count at gp+2036, and returns the node in v0. The
        /// incoming arguments are kept in s1 to s3 because the calls below reuse the argument
        /// registers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A0774(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            // SP -= 0x28
            c.SP = c.SP - 40;
            // Write m[sp+20] from s1
            a.WriteU32(c.SP + 20, c.S1);
            // s1 = a0
            c.S1 = c.A0;
            // Write m[sp+24] from s2
            a.WriteU32(c.SP + 24, c.S2);
            // s2 = a1
            c.S2 = c.A1;
            // Write m[sp+28] from s3
            a.WriteU32(c.SP + 28, c.S3);
            // s3 = a2
            c.S3 = c.A2;
            // a0 = 128
            c.A0 = 128;
            // a1 = 0
            c.A1 = 0;
            // Write m[sp+32] from ra
            a.WriteU32(c.SP + 32, c.RA);
            // Write m[sp+16] from s0
            a.WriteU32(c.SP + 16, c.S0);
            // Call func_800A403C @ 0x800A403C
            c.RA = 0x800A07A4;
            // Called with 128 and 0. Its v0 result becomes the node, whose +8 flags are cleared
            // before linking.
            func_800A403C(c, m);
            // Read v1 from m[gp+2040]
            c.V1 = a.ReadU32(c.GP + 2040);
            // s0 = v0
            c.S0 = c.V0;
            // Write m[s0+8] from r0
            a.WriteU16(c.S0 + 8, (ushort)0);
            // Read v0 from m[v1+0]
            c.V0 = a.ReadU32(c.V1 + 0);
            // Head insertion. The node takes the root's current first entry as its next, and that
            // entry's back link is patched only if the entry exists. Then the root points at the
            // node and the node's back link points at the root. func_800A0884 undoes this and
            // decrements the same count.
            if (c.V0 == 0)
            {
                // Write m[s0+0] from v0
                a.WriteU32(c.S0 + 0, c.V0);
            }
            else
            {
                // Write m[s0+0] from v0
                a.WriteU32(c.S0 + 0, c.V0);
                // Read v0 from m[v1+0]
                c.V0 = a.ReadU32(c.V1 + 0);
                // Write m[v0+4] from s0
                a.WriteU32(c.V0 + 4, c.S0);
            }
            // S = s2
            c.A0 = c.S2;
            // Read v0 from m[gp+2036]
            c.V0 = a.ReadU16(c.GP + 2036);
            // Read v1 from m[gp+2040]
            c.V1 = a.ReadU32(c.GP + 2040);
            // v0 = v0 + 1
            c.V0 = c.V0 + 1;
            // Write m[v1+0] from s0
            a.WriteU32(c.V1 + 0, c.S0);
            // Write m[s0+4] from v1
            a.WriteU32(c.S0 + 4, c.V1);
            // Write m[gp+2036] from v0
            a.WriteU16(c.GP + 2036, (ushort)c.V0);
            // S1 = s0+12
            c.A1 = c.S0 + 12;
            // Call func_800A7A3C @ 0x800A7A3C
            c.RA = 0x800A07F0;
            // a0 carries the original a1 argument, and the output goes to node+12.
            func_800A7A3C(c, m);
            // Read v0 from m[s1+0]
            c.V0 = a.ReadU32(c.S1 + 0);
            // Write m[s0+32] from v0
            a.WriteU32(c.S0 + 32, c.V0);
            // Read v0 from m[s1+4]
            c.V0 = a.ReadU32(c.S1 + 4);
            // Write m[s0+36] from v0
            a.WriteU32(c.S0 + 36, c.V0);
            // Read v0 from m[s1+8]
            c.V0 = a.ReadU32(c.S1 + 8);
            // Write m[s0+44] from s3
            a.WriteU32(c.S0 + 44, c.S3);
            // Write m[s0+40] from v0
            a.WriteU32(c.S0 + 40, c.V0);
            // Read v0 from m[s2+0] (sign-extended)
            c.V0 = (uint)(short)a.ReadU16(c.S2 + 0);
            // v0 = v0 << 16
            c.V0 = c.V0 << 16;
            // Write m[s0+48] from v0
            a.WriteU32(c.S0 + 48, c.V0);
            // Read v0 from m[s2+2] (sign-extended)
            c.V0 = (uint)(short)a.ReadU16(c.S2 + 2);
            // v0 = v0 << 16
            c.V0 = c.V0 << 16;
            // Write m[s0+52] from v0
            a.WriteU32(c.S0 + 52, c.V0);
            // Read v0 from m[s2+4] (sign-extended)
            c.V0 = (uint)(short)a.ReadU16(c.S2 + 4);
            // S = s0
            c.A0 = c.S0;
            // Write m[s0+64] from r0
            a.WriteU32(c.S0 + 64, 0);
            // Write m[s0+68] from r0
            a.WriteU32(c.S0 + 68, 0);
            // Write m[s0+72] from r0
            a.WriteU32(c.S0 + 72, 0);
            // Write m[s0+80] from r0
            a.WriteU32(c.S0 + 80, 0);
            // Write m[s0+84] from r0
            a.WriteU32(c.S0 + 84, 0);
            // Write m[s0+88] from r0
            a.WriteU32(c.S0 + 88, 0);
            // Write m[s0+10] from r0
            a.WriteU16(c.S0 + 10, (ushort)0);
            // v0 = v0 << 16
            c.V0 = c.V0 << 16;
            // Write m[s0+56] from v0
            a.WriteU32(c.S0 + 56, c.V0);
            // Call func_800A0B00 @ 0x800A0B00
            c.RA = 0x800A0864;
            // By now +48, +52 and +56 hold the a1 halfwords moved into the upper half, so -2
            // becomes 0xFFFE0000. The fields +64 to +72, +80 to +88 and the u16 at +10 are zero.
            func_800A0B00(c, m);
            // v0 = s0
            c.V0 = c.S0;
            // Read ra from m[sp+32]
            c.RA = a.ReadU32(c.SP + 32);
            // Read s3 from m[sp+28]
            c.S3 = a.ReadU32(c.SP + 28);
            // Read s2 from m[sp+24]
            c.S2 = a.ReadU32(c.SP + 24);
            // Read s1 from m[sp+20]
            c.S1 = a.ReadU32(c.SP + 20);
            // Read s0 from m[sp+16]
            c.S0 = a.ReadU32(c.SP + 16);
            // SP += 40
            c.SP = c.SP + 40;
            return;
        }


    }
}
