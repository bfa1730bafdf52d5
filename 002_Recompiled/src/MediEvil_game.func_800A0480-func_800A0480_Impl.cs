using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using System.Numerics;
namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// The original routine runs first, then InterpGroupPatch.UpdateCamera, so the latter sees
        /// the values func_800A0480_Impl has just stored into the nodes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A0480(CpuContext c, IMemory m)
        {
            func_800A0480_Impl(c, m);
            InterpGroupPatch.UpdateCamera(c, m);
        }

        /// <summary>
        /// Walks the list whose root pointer sits at gp+2032. For each node with a nonzero +124
        /// pointer, it builds the output at node+160 from the block at that pointer plus 96. It
        /// then copies the words at +116, +120 and +124 of that block into node+180, +184 and +188.
        /// Nodes whose +124 is zero are left untouched.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A0480_Impl(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            // SP -= 0x48
            c.SP = c.SP - 72;
            // Write m[sp+48] from s0
            a.WriteU32(c.SP + 48, c.S0);
            // Read s0 from m[gp+2032]
            c.S0 = a.ReadU32(c.GP + 2032);
            // Write m[sp+64] from ra
            a.WriteU32(c.SP + 64, c.RA);
            // Write m[sp+60] from s3
            a.WriteU32(c.SP + 60, c.S3);
            // Write m[sp+56] from s2
            a.WriteU32(c.SP + 56, c.S2);
            // Write m[sp+52] from s1
            a.WriteU32(c.SP + 52, c.S1);
            // Read s0 from m[s0+0]
            c.S0 = a.ReadU32(c.S0 + 0);
            // The do-while below needs a first node, so an empty list is caught here. s3 is set on
            // both paths.
            if (c.S0 == 0)
            {
                // s3 = 0x1F800000
                c.S3 = 528482304;
            }
            else
            {
                // s3 = 0x1F800000
                c.S3 = 528482304;
                // s1 = s3 + 96
                c.S1 = c.S3 + 96;
                // s2 = 4096
                c.S2 = 4096;
                do
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    // Read a0 from m[s0+124]
                    c.A0 = a.ReadU32(c.S0 + 124);
                    if (c.A0 != 0)
                    {
                        // Read v0 from m[s0+8]
                        c.V0 = a.ReadU16(c.S0 + 8);
                        // v0 = v0 & 32
                        c.V0 = c.V0 & 32;
                        // If flag bit 32 at node+8 is set, func_800A45E8 writes straight into
                        // node+160. Otherwise it writes a temporary at sp+16, which func_800A4E3C
                        // later combines into node+160.
                        if (c.V0 != 0)
                        {
                            // S = a0+96
                            c.A0 = c.A0 + 96;
                            // S1 = s0+160
                            c.A1 = c.S0 + 160;
                            // Call func_800A45E8 @ 0x800A45E8
                            c.RA = 0x800A04E4;
                            func_800A45E8(c, m);
                        }
                        else
                        {
                            // S = a0+96
                            c.A0 = c.A0 + 96;
                            // S1 = sp+16
                            c.A1 = c.SP + 16;
                            // Call func_800A45E8 @ 0x800A45E8
                            c.RA = 0x800A04F8;
                            func_800A45E8(c, m);
                            // Read v0 from m[s0+8]
                            c.V0 = a.ReadU16(c.S0 + 8);
                            // v0 = v0 & 256
                            c.V0 = c.V0 & 256;
                            // With bit 256 clear, node+128 is passed unchanged as the first input
                            // of func_800A4E3C.
                            if (c.V0 == 0)
                            {
                                // S1 = s1
                                c.A1 = c.S1;
                                // S = s0+128
                                c.A0 = c.S0 + 128;
                            }
                            else
                            {
                                // S1 = s1
                                c.A1 = c.S1;
                                // Write m[s3+96] from s2
                                a.WriteU32(c.S3 + 96, c.S2);
                                // Write m[s1+4] from r0
                                a.WriteU32(c.S1 + 4, 0);
                                // Write m[s1+8] from s2
                                a.WriteU32(c.S1 + 8, c.S2);
                                // Write m[s1+12] from r0
                                a.WriteU32(c.S1 + 12, 0);
                                // Write m[s1+16] from s2
                                a.WriteU16(c.S1 + 16, (ushort)c.S2);
                                // Read a0 from m[s0+196] (sign-extended)
                                c.A0 = (uint)(short)a.ReadU16(c.S0 + 196);
                                // a0 = -a0
                                c.A0 = 0 - c.A0;
                                // Call func_800A43E8 @ 0x800A43E8
                                c.RA = 0x800A052C;
                                // Before this call the scratchpad at 0x1F800000+96 was loaded with
                                // an identity 3x3 of 16-bit entries in 4.12 fixed point (4096 =
                                // 1.0): the words 4096, 0, 4096, 0 and then the halfword 4096. The
                                // call gets the negated signed halfword from node+196, so 300
                                // becomes -300.
                                func_800A43E8(c, m);
                                // S = s0+128
                                c.A0 = c.S0 + 128;
                                // S1 = s1
                                c.A1 = c.S1;
                                // Call func_800A4F4C @ 0x800A4F4C
                                c.RA = 0x800A0538;
                                // The result, built from node+128 and the scratchpad block,
                                // replaces node+128 as the first input of func_800A4E3C.
                                func_800A4F4C(c, m);
                                // S = s1
                                c.A0 = c.S1;
                            }
                            // S1 = sp+16
                            c.A1 = c.SP + 16;
                            // S2 = s0+160
                            c.A2 = c.S0 + 160;
                            // Call func_800A4E3C @ 0x800A4E3C
                            c.RA = 0x800A0550;
                            // a1 is the sp+16 temporary written by func_800A45E8 above.
                            func_800A4E3C(c, m);
                        }
                        // Read v0 from m[s0+124]
                        c.V0 = a.ReadU32(c.S0 + 124);
                        // Read v1 from m[s0+124]
                        c.V1 = a.ReadU32(c.S0 + 124);
                        // Read v0 from m[v0+116]
                        c.V0 = a.ReadU32(c.V0 + 116);
                        // Write m[s0+180] from v0
                        a.WriteU32(c.S0 + 180, c.V0);
                        // Read v0 from m[v1+120]
                        c.V0 = a.ReadU32(c.V1 + 120);
                        // Write m[s0+184] from v0
                        a.WriteU32(c.S0 + 184, c.V0);
                        // Read v0 from m[v1+124]
                        c.V0 = a.ReadU32(c.V1 + 124);
                        // Write m[s0+188] from v0
                        a.WriteU32(c.S0 + 188, c.V0);
                    }
                    // Read s0 from m[s0+0]
                    c.S0 = a.ReadU32(c.S0 + 0);
                } while (c.S0 != 0);
            }
            // Read ra from m[sp+64]
            c.RA = a.ReadU32(c.SP + 64);
            // Read s3 from m[sp+60]
            c.S3 = a.ReadU32(c.SP + 60);
            // Read s2 from m[sp+56]
            c.S2 = a.ReadU32(c.SP + 56);
            // Read s1 from m[sp+52]
            c.S1 = a.ReadU32(c.SP + 52);
            // Read s0 from m[sp+48]
            c.S0 = a.ReadU32(c.SP + 48);
            // SP += 72
            c.SP = c.SP + 72;
            return;
        }
    }
}
