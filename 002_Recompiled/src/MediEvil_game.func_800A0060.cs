using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using System.Numerics;
namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Per-frame pass over five node lists hung off the record in s1, in the order +260, +272,
        /// +276, +256, +268. Each node keeps its next pointer at +0, its previous pointer at +4,
        /// and a u16 countdown at an offset that depends on the list. A countdown of zero means the
        /// node is updated this frame. A nonzero countdown is decremented, and the node is skipped
        /// while the result stays above zero. When it reaches zero the node is unlinked and handed
        /// to func_800A42B4 instead of being updated. A countdown of 3 is skipped for two frames
        /// and removed on the third. After all five lists the u16 at s1+10 is incremented, and the
        /// 16-bit store wraps 65535 to 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A0060(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            // Read s0 from m[s1+260]
            c.S0 = a.ReadU32(c.S1 + 260);
            while (true)
            {
                // Polled once per node so a long list does not hold off pending interrupts.
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                // Read s0 from m[s0+0]
                c.S0 = a.ReadU32(c.S0);
                // A null next pointer ends the list, and an empty list exits on the first read.
                if (c.S0 == 0)
                {
                    break;
                }
                // Read v0 from m[s0+14]
                c.V0 = a.ReadU16(c.S0 + 14);
                // Read v1 from m[s0+12]
                c.V1 = a.ReadU16(c.S0 + 12);
                // v0 = v0 & 65534
                c.V0 = c.V0 & 65534;
                // Bit 0 of the +14 flags is cleared every frame on both paths, whether or not a
                // countdown is running.
                if (c.V1 == 0)
                {
                    // Write m[s0+14] from v0
                    a.WriteU16(c.S0 + 14, (ushort)c.V0);
                }
                else
                {
                    // Write m[s0+14] from v0
                    a.WriteU16(c.S0 + 14, (ushort)c.V0);
                    // v0 = v1 - 1
                    c.V0 = c.V1 - 1;
                    // Write m[s0+12] from v0
                    a.WriteU16(c.S0 + 12, (ushort)c.V0);
                    // v0 = v0 & 65535
                    c.V0 = c.V0 & 65535;
                    // Only the low 16 bits count, matching the u16 store. A countdown of 1 reaches
                    // 0 here and the node is removed this frame.
                    if (c.V0 != 0)
                    {
                        continue;
                    }
                    // Read v1 from m[s0+4]
                    c.V1 = a.ReadU32(c.S0 + 4);
                    // Read v0 from m[s0+0]
                    c.V0 = a.ReadU32(c.S0);
                    // Write m[v1+0] from v0
                    a.WriteU32(c.V1, c.V0);
                    // Read v1 from m[s0+0]
                    c.V1 = a.ReadU32(c.S0);
                    // The successor's back link is patched only when a successor exists; the last
                    // node has none.
                    if (c.V1 == 0)
                    {
                        // S = s0
                        c.A0 = c.S0;
                    }
                    else
                    {
                        // S = s0
                        c.A0 = c.S0;
                        // Read v0 from m[s0+4]
                        c.V0 = a.ReadU32(c.S0 + 4);
                        // Write m[v1+4] from v0
                        a.WriteU32(c.V1 + 4, c.V0);
                    }
                    // Read s0 from m[a0+4]
                    c.S0 = a.ReadU32(c.A0 + 4);
                    // Call func_800A42B4 @ 0x800A42B4
                    c.RA = 0x800A00D8;
                    // s0 now holds the predecessor, so the next pass reads the old successor
                    // through the patched link and the node after the removed one is not skipped.
                    // The walk relies on func_800A42B4 leaving s0 intact.
                    func_800A42B4(c, m);
                    continue;
                }
                // Read a0 from m[s0+8]
                c.A0 = a.ReadU32(c.S0 + 8);
                // Read v1 from m[a0+10]
                c.V1 = a.ReadU16(c.A0 + 10);
                // v0 = v1 & 256
                c.V0 = c.V1 & 256;
                // Bit 256 of the u16 at descriptor+10 selects func_8009FAD0; the descriptor
                // pointer is taken from node+8. The pointer is read again after the call because
                // the call runs between the two reads.
                if (c.V0 == 0)
                {
                    // v0 = v1 & 64
                    c.V0 = c.V1 & 64;
                }
                else
                {
                    // v0 = v1 & 64
                    c.V0 = c.V1 & 64;
                    // S = s0
                    c.A0 = c.S0;
                    // S1 = s1
                    c.A1 = c.S1;
                    // Call func_8009FAD0 @ 0x8009FAD0
                    c.RA = 0x800A0108;
                    func_8009FAD0(c, m);
                    // Read a0 from m[s0+8]
                    c.A0 = a.ReadU32(c.S0 + 8);
                    // Read v0 from m[a0+24]
                    c.V0 = a.ReadU32(c.A0 + 24);
                    // Only when the word at descriptor+24 is zero is the descriptor, not the node,
                    // passed on to func_800A8E94.
                    if (c.V0 != 0)
                    {
                        continue;
                    }
                    // Call func_800A8E94 @ 0x800A8E94
                    c.RA = 0x800A0128;
                    func_800A8E94(c, m);
                    continue;
                }
                // Reached only when bit 256 is clear. If bit 64 is set as well, the node gets no
                // call this frame.
                if (c.V0 == 0)
                {
                    // Read v1 from m[a0+44]
                    c.V1 = a.ReadU32(c.A0 + 44);
                    // Read v0 from m[v1+0]
                    c.V0 = a.ReadU32(c.V1);
                    // v0 = v0 & 1
                    c.V0 = c.V0 & 1;
                    // Bit 0 of the word pointed to by descriptor+44 selects func_800A105C(node,
                    // s1). Otherwise the bytes at +0 and +2 of the block at that word's +4 are
                    // passed to func_800B41C8 in a2 and a3.
                    if (c.V0 == 0)
                    {
                        // S = s0
                        c.A0 = c.S0;
                    }
                    else
                    {
                        // S = s0
                        c.A0 = c.S0;
                        // S1 = s1
                        c.A1 = c.S1;
                        // Call func_800A105C @ 0x800A105C
                        c.RA = 0x800A015C;
                        func_800A105C(c, m);
                        continue;
                    }
                    // Read v0 from m[v1+4]
                    c.V0 = a.ReadU32(c.V1 + 4);
                    // Read a2 from m[v0+0]
                    c.A2 = a.ReadU8(c.V0 + 0);
                    // Read a3 from m[v0+2]
                    c.A3 = a.ReadU8(c.V0 + 2);
                    // S1 = s1
                    c.A1 = c.S1;
                    // Call func_800B41C8 @ 0x800B41C8
                    c.RA = 0x800A017C;
                    func_800B41C8(c, m);
                }
            }
            // Read s0 from m[s1+272]
            c.S0 = a.ReadU32(c.S1 + 272);
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                // Read s0 from m[s0+0]
                c.S0 = a.ReadU32(c.S0);
                if (c.S0 == 0)
                {
                    break;
                }
                // Read v0 from m[s0+108]
                c.V0 = a.ReadU16(c.S0 + 108);
                // This list keeps its countdown in the u16 at +108.
                if (c.V0 == 0)
                {
                    // v0 = v0 - 1
                    c.V0 = c.V0 - 1;
                }
                else
                {
                    // v0 = v0 - 1
                    c.V0 = c.V0 - 1;
                    // Write m[s0+108] from v0
                    a.WriteU16(c.S0 + 108, (ushort)c.V0);
                    // v0 = v0 & 65535
                    c.V0 = c.V0 & 65535;
                    if (c.V0 != 0)
                    {
                        continue;
                    }
                    // Read v1 from m[s0+4]
                    c.V1 = a.ReadU32(c.S0 + 4);
                    // Read v0 from m[s0+0]
                    c.V0 = a.ReadU32(c.S0);
                    // Write m[v1+0] from v0
                    a.WriteU32(c.V1, c.V0);
                    // Read v1 from m[s0+0]
                    c.V1 = a.ReadU32(c.S0);
                    if (c.V1 == 0)
                    {
                        // S = s0
                        c.A0 = c.S0;
                    }
                    else
                    {
                        // S = s0
                        c.A0 = c.S0;
                        // Read v0 from m[s0+4]
                        c.V0 = a.ReadU32(c.S0 + 4);
                        // Write m[v1+4] from v0
                        a.WriteU32(c.V1 + 4, c.V0);
                    }
                    // Read s0 from m[a0+4]
                    c.S0 = a.ReadU32(c.A0 + 4);
                    // Call func_800A42B4 @ 0x800A42B4
                    c.RA = 0x800A01F4;
                    func_800A42B4(c, m);
                    continue;
                }
                // Read v0 from m[s0+8]
                c.V0 = a.ReadU32(c.S0 + 8);
                // Read v1 from m[v0+10]
                c.V1 = a.ReadU16(c.V0 + 10);
                // v0 = v1 & 256
                c.V0 = c.V1 & 256;
                // With descriptor bit 256 set, the node goes to func_8009FB80, and then the
                // descriptor goes to func_800A5298 if its +24 word is zero. With bit 256 clear,
                // func_800A5774 runs only while bit 64 is also clear.
                if (c.V0 == 0)
                {
                    // S = s0
                    c.A0 = c.S0;
                }
                else
                {
                    // S = s0
                    c.A0 = c.S0;
                    // S1 = s1
                    c.A1 = c.S1;
                    // Call func_8009FB80 @ 0x8009FB80
                    c.RA = 0x800A0220;
                    func_8009FB80(c, m);
                    // Read a0 from m[s0+8]
                    c.A0 = a.ReadU32(c.S0 + 8);
                    // Read v0 from m[a0+24]
                    c.V0 = a.ReadU32(c.A0 + 24);
                    if (c.V0 != 0)
                    {
                        continue;
                    }
                    // Call func_800A5298 @ 0x800A5298
                    c.RA = 0x800A0240;
                    func_800A5298(c, m);
                    continue;
                }
                // v0 = v1 & 64
                c.V0 = c.V1 & 64;
                if (c.V0 == 0)
                {
                    // S1 = s1
                    c.A1 = c.S1;
                    // Call func_800A5774 @ 0x800A5774
                    c.RA = 0x800A025C;
                    func_800A5774(c, m);
                }
            }
            // Read s0 from m[s1+276]
            c.S0 = a.ReadU32(c.S1 + 276);
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                // Read s0 from m[s0+0]
                c.S0 = a.ReadU32(c.S0);
                if (c.S0 == 0)
                {
                    break;
                }
                // Read v0 from m[s0+142] (sign-extended)
                c.V0 = (uint)(short)a.ReadU16(c.S0 + 142);
                // Read v1 from m[s0+142]
                c.V1 = a.ReadU16(c.S0 + 142);
                // Countdown at +142. The sign-extended copy feeds only the zero test, so 0x8000
                // still counts as nonzero and is decremented.
                if (c.V0 == 0)
                {
                    // v0 = v1 - 1
                    c.V0 = c.V1 - 1;
                }
                else
                {
                    // v0 = v1 - 1
                    c.V0 = c.V1 - 1;
                    // Write m[s0+142] from v0
                    a.WriteU16(c.S0 + 142, (ushort)c.V0);
                    // v0 = v0 << 16
                    c.V0 = c.V0 << 16;
                    // Shifting left by 16 keeps just the low half, the same test as masking with
                    // 65535. For example, 1 - 1 = 0 removes the node.
                    if (c.V0 != 0)
                    {
                        continue;
                    }
                    // Read v1 from m[s0+4]
                    c.V1 = a.ReadU32(c.S0 + 4);
                    // Read v0 from m[s0+0]
                    c.V0 = a.ReadU32(c.S0);
                    // Write m[v1+0] from v0
                    a.WriteU32(c.V1, c.V0);
                    // Read v1 from m[s0+0]
                    c.V1 = a.ReadU32(c.S0);
                    if (c.V1 == 0)
                    {
                        // S = s0
                        c.A0 = c.S0;
                    }
                    else
                    {
                        // S = s0
                        c.A0 = c.S0;
                        // Read v0 from m[s0+4]
                        c.V0 = a.ReadU32(c.S0 + 4);
                        // Write m[v1+4] from v0
                        a.WriteU32(c.V1 + 4, c.V0);
                    }
                    // Read s0 from m[a0+4]
                    c.S0 = a.ReadU32(c.A0 + 4);
                    // Call func_800A42B4 @ 0x800A42B4
                    c.RA = 0x800A02D4;
                    func_800A42B4(c, m);
                    continue;
                }
                // S = s0
                c.A0 = c.S0;
                // S1 = s1
                c.A1 = c.S1;
                // Call func_800A52B8 @ 0x800A52B8
                c.RA = 0x800A02E8;
                // Every node that is not counting down goes to func_800A52B8 with the node and s1.
                func_800A52B8(c, m);
            }
            // Read s0 from m[s1+256]
            c.S0 = a.ReadU32(c.S1 + 256);
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                // Read s0 from m[s0+0]
                c.S0 = a.ReadU32(c.S0);
                if (c.S0 == 0)
                {
                    break;
                }
                // Read v0 from m[s0+120] (sign-extended)
                c.V0 = (uint)(short)a.ReadU16(c.S0 + 120);
                // Read v1 from m[s0+120]
                c.V1 = a.ReadU16(c.S0 + 120);
                // Countdown at +120, tested the same way as +142 above.
                if (c.V0 == 0)
                {
                    // v0 = v1 - 1
                    c.V0 = c.V1 - 1;
                }
                else
                {
                    // v0 = v1 - 1
                    c.V0 = c.V1 - 1;
                    // Write m[s0+120] from v0
                    a.WriteU16(c.S0 + 120, (ushort)c.V0);
                    // v0 = v0 << 16
                    c.V0 = c.V0 << 16;
                    if (c.V0 != 0)
                    {
                        continue;
                    }
                    // Read v1 from m[s0+4]
                    c.V1 = a.ReadU32(c.S0 + 4);
                    // Read v0 from m[s0+0]
                    c.V0 = a.ReadU32(c.S0);
                    // Write m[v1+0] from v0
                    a.WriteU32(c.V1, c.V0);
                    // Read v1 from m[s0+0]
                    c.V1 = a.ReadU32(c.S0);
                    if (c.V1 == 0)
                    {
                        // S = s0
                        c.A0 = c.S0;
                    }
                    else
                    {
                        // S = s0
                        c.A0 = c.S0;
                        // Read v0 from m[s0+4]
                        c.V0 = a.ReadU32(c.S0 + 4);
                        // Write m[v1+4] from v0
                        a.WriteU32(c.V1 + 4, c.V0);
                    }
                    // Read s0 from m[a0+4]
                    c.S0 = a.ReadU32(c.A0 + 4);
                    // Call func_800A42B4 @ 0x800A42B4
                    c.RA = 0x800A0360;
                    func_800A42B4(c, m);
                    continue;
                }
                // S = s0
                c.A0 = c.S0;
                // Call func_800A76C8 @ 0x800A76C8
                c.RA = 0x800A0370;
                // Only the node is passed, in a0.
                func_800A76C8(c, m);
            }
            // Read s0 from m[s1+268]
            c.S0 = a.ReadU32(c.S1 + 268);
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                // Read s0 from m[s0+0]
                c.S0 = a.ReadU32(c.S0);
                if (c.S0 == 0)
                {
                    break;
                }
                // Read v0 from m[s0+20]
                c.V0 = a.ReadU16(c.S0 + 20);
                // Countdown at +20.
                if (c.V0 == 0)
                {
                    // v0 = v0 - 1
                    c.V0 = c.V0 - 1;
                }
                else
                {
                    // v0 = v0 - 1
                    c.V0 = c.V0 - 1;
                    // Write m[s0+20] from v0
                    a.WriteU16(c.S0 + 20, (ushort)c.V0);
                    // v0 = v0 & 65535
                    c.V0 = c.V0 & 65535;
                    if (c.V0 != 0)
                    {
                        continue;
                    }
                    // Read v1 from m[s0+4]
                    c.V1 = a.ReadU32(c.S0 + 4);
                    // Read v0 from m[s0+0]
                    c.V0 = a.ReadU32(c.S0);
                    // Write m[v1+0] from v0
                    a.WriteU32(c.V1, c.V0);
                    // Read v1 from m[s0+0]
                    c.V1 = a.ReadU32(c.S0);
                    if (c.V1 == 0)
                    {
                        // S = s0
                        c.A0 = c.S0;
                    }
                    else
                    {
                        // S = s0
                        c.A0 = c.S0;
                        // Read v0 from m[s0+4]
                        c.V0 = a.ReadU32(c.S0 + 4);
                        // Write m[v1+4] from v0
                        a.WriteU32(c.V1 + 4, c.V0);
                    }
                    // Read s0 from m[a0+4]
                    c.S0 = a.ReadU32(c.A0 + 4);
                    // Call func_800A42B4 @ 0x800A42B4
                    c.RA = 0x800A03E8;
                    func_800A42B4(c, m);
                    continue;
                }
                // Read v1 from m[s0+8]
                c.V1 = a.ReadU32(c.S0 + 8);
                // Read v0 from m[v1+10]
                c.V0 = a.ReadU16(c.V1 + 10);
                // v0 = v0 & 256
                c.V0 = c.V0 & 256;
                // With descriptor bit 256 clear, the node and s1 go to the function whose address
                // sits at +16 of the table at descriptor+44. Dispatcher.Call resolves that address
                // at run time.
                if (c.V0 == 0)
                {
                    // S = s0
                    c.A0 = c.S0;
                }
                else
                {
                    // S = s0
                    c.A0 = c.S0;
                    // S1 = s1
                    c.A1 = c.S1;
                    // Call func_8009FC30 @ 0x8009FC30
                    c.RA = 0x800A0414;
                    func_8009FC30(c, m);
                    // Read a0 from m[s0+8]
                    c.A0 = a.ReadU32(c.S0 + 8);
                    // Read v0 from m[a0+24]
                    c.V0 = a.ReadU32(c.A0 + 24);
                    if (c.V0 != 0)
                    {
                        continue;
                    }
                    // Call func_800A4AF8 @ 0x800A4AF8
                    c.RA = 0x800A0434;
                    func_800A4AF8(c, m);
                    continue;
                }
                // Read v0 from m[v1+44]
                c.V0 = a.ReadU32(c.V1 + 44);
                // Read v0 from m[v0+16]
                c.V0 = a.ReadU32(c.V0 + 16);
                // S1 = s1
                c.A1 = c.S1;
                // Call through v0
                c.RA = 0x800A0454;
                Dispatcher.Call(c, m, c.V0);
            }
            // Read v0 from m[s1+10]
            c.V0 = a.ReadU16(c.S1 + 10);
            // v0 = v0 + 1
            c.V0 = c.V0 + 1;
            // Write m[s1+10] from v0
            a.WriteU16(c.S1 + 10, (ushort)c.V0);
            // Read ra from m[sp+24]
            c.RA = a.ReadU32(c.SP + 24);
            // Read s1 from m[sp+20]
            c.S1 = a.ReadU32(c.SP + 20);
            // Read s0 from m[sp+16]
            c.S0 = a.ReadU32(c.SP + 16);
            // SP += 32
            c.SP = c.SP + 32;
            return;
        }
    }
}
