/*
 * Starts by setting bit 29 of the word at +80 on the object in the current-object slot (528482304
 * + 164), unless bit 3 of its word at +72 is set. It then clears bit 17 of that object's word at
 * +76 and stores S1 as the new current object. Unless S1 equals 2148466688 − 6164, control goes to
 * func_80041C4C. Otherwise it walks the nodes reached through links at +4 from the head at
 * 2148466688 − 6012, until a link leads back to the head. Matching nodes get a squared-distance
 * test against the S5 and S2 thresholds that decides which flags are set and which routines run.
 * It returns by unwinding a 48-byte frame set up before entry.
 */
namespace Recompiled;

using System;
using System.Runtime.CompilerServices;

using ZalriVel.Runtime.Context;
using IMemory = ZalriVel.Runtime.Memory.IMemory;
using PSMemory = ZalriVel.Runtime.Memory.PSMemory;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80041E18(CpuContext c, IMemory m)
    {
        // Casting to PSMemory throws InvalidCastException when m is a different IMemory
        // implementation.
        PSMemory mem = (PSMemory)m;

        c.A0 = 528482304u;
        c.A0 = mem.ReadU32(c.A0 + 164u);
        // Bit 3 of the word at +72 decides whether bit 29 (536870912) is added to the word at +80;
        // V1 gets the same constant on both branches.
        c.V0 = mem.ReadU32(c.A0 + 72u);
        c.V0 = c.V0 & 8u;
        if(c.V0 != 0u)
        {
            c.V1 = 536870912u;
        }
        else
        {
            c.V1 = 536870912u;
            c.V0 = mem.ReadU32(c.A0 + 80u);
            c.V0 = c.V0 | c.V1;
            mem.WriteU32(c.A0 + 80u, c.V0);
        }
        c.V1 = 528482304u;
        c.V1 = mem.ReadU32(c.V1 + 164u);
        c.A0 = 4294770688u;
        c.V0 = mem.ReadU32(c.V1 + 76u);
        c.A0 = c.A0 | 65535u;
        c.At = 528482304u;
        // The slot takes S1 before the flag word is written, while V1 still points at the previous
        // object, so the cleared bit lands on that previous object.
        mem.WriteU32(c.At + 164u, c.S1);
        c.V0 = c.V0 & c.A0;
        mem.WriteU32(c.V1 + 76u, c.V0);
        c.V0 = 2148466688u;
        c.V0 = c.V0 - 6164u;
        // Any S1 other than 2148466688 − 6164 is handed to func_80041C4C with A0 = 65536, and this
        // return bypasses the register restore at the bottom.
        if(c.S1 != c.V0)
        {
            c.A0 = 65536u;
            func_80041C4C(c,m);
            return;
        }
        c.A0 = 65536u;
        c.V0 = 2148466688u;
        c.V0 = c.V0 - 6012u;
        // The link at head + 4 becomes the current object; when it equals the head address there
        // are no nodes and the loop does not run.
        c.V1 = mem.ReadU32(c.V0 + 4u);
        c.At = 528482304u;
        mem.WriteU32(c.At + 164u, c.V1);
        if(c.V1 == c.V0)
        {
            c.S4 = 65536u;
        }
        else
        {
            // S4 holds bit 16 for later tests, and S3 addresses three words at +0, +4 and +8 used
            // as the reference point.
            c.S4 = 65536u;
            c.V0 = 2148466688u;
            c.S3 = c.V0 - 5860u;
            c.V0 = 2148466688u;
            while(true)
            {
                // Interrupts are polled once per node.
                ZalriVel.Runtime.Interrupts.Poll(c,m);
                c.V0 = mem.ReadU32(c.V0 - 4580u);
                c.A2 = 528482304u;
                c.A2 = mem.ReadU32(c.A2 + 164u);
                // Bit 0 of the word at 2148466688 − 4580 becomes bit 16, so a node is processed
                // only when bit 16 of its +72 word equals it.
                c.V0 = c.V0 & 1u;
                c.V0 = c.V0 << 16;
                c.V1 = mem.ReadU32(c.A2 + 72u);
                // S1 captures the node's link at +4 now, before any call, and L1 uses it to move
                // on.
                c.S1 = mem.ReadU32(c.A2 + 4u);
                c.V1 = c.V1 & c.S4;
                if(c.V1 == c.V0)
                {
                    c.V0 = mem.ReadU8(c.A2 + 51u);
                    c.V0 = c.V0 & 8u;
                    // A node with bit 3 of byte +51 set goes straight to L1.
                    if(c.V0 != 0u)
                    {
                        c.V0 = 2148466688u;
                    }
                    else
                    {
                        c.V0 = 2148466688u;
                        c.V1 = mem.ReadU32(c.A2 + 36u);
                        c.V0 = mem.ReadU32(c.V0 - 5860u);
                        c.V0 = c.V1 - c.V0;
                        {
                            // Differences on each axis are squared with signed 64-bit products and
                            // only LO, the low 32 bits, is kept, so huge differences wrap. For
                            // example, (7, 2, 6) against (4, 2, 2) gives 9 + 0 + 16 = 25.
                            long tmp = (long)(int)c.V0 * (long)(int)c.V0;
                            c.LO = (uint)tmp;
                            c.HI = (uint)((ulong)tmp >> 32);
                        }
                        c.V1 = mem.ReadU32(c.A2 + 40u);
                        c.V0 = mem.ReadU32(c.S3 + 4u);
                        c.T0 = c.LO;
                        c.V1 = c.V1 - c.V0;
                        {
                            long tmp = (long)(int)c.V1 * (long)(int)c.V1;
                            c.LO = (uint)tmp;
                            c.HI = (uint)((ulong)tmp >> 32);
                        }
                        c.V0 = mem.ReadU32(c.S3 + 8u);
                        c.V1 = mem.ReadU32(c.A2 + 44u);
                        c.A3 = c.LO;
                        c.V1 = c.V1 - c.V0;
                        {
                            long tmp = (long)(int)c.V1 * (long)(int)c.V1;
                            c.LO = (uint)tmp;
                            c.HI = (uint)((ulong)tmp >> 32);
                        }
                        c.A0 = 2684289024u;
                        c.V0 = mem.ReadU32(c.A2 + 8u);
                        c.A0 = c.A0 | 65535u;
                        c.A1 = mem.ReadU32(c.V0 + 84u);
                        c.V1 = mem.ReadU32(c.A2 + 80u);
                        c.V0 = c.T0 + c.A3;
                        // Bits 29 and 30 of the +80 word are cleared by the mask 2684289024 |
                        // 65535, and both branches write the cleared value back.
                        c.V1 = c.V1 & c.A0;
                        c.T2 = c.LO;
                        c.V0 = c.V0 + c.T2;
                        // S0 is the squared distance minus the word at +84 of the structure
                        // pointed to by +8; with 25 and 10 it is 15, and it is compared as a
                        // signed int below.
                        c.S0 = c.V0 - c.A1;
                        c.V0 = 131072u;
                        c.V0 = c.V1 & c.V0;
                        if(c.V0 == 0u)
                        {
                            mem.WriteU32(c.A2 + 80u, c.V1);
                        }
                        else
                        {
                            mem.WriteU32(c.A2 + 80u, c.V1);
                            c.V0 = c.V1 & c.S4;
                            // If bit 17 is set and bit 16 clear, func_8005C20C is called with A0 =
                            // address of the +36 triple, and its V0 result is saved at +68.
                            if(c.V0 == 0u)
                            {
                                c.A0 = c.A2 + 36u;
                                c.RA = 0x80041F70;
                                func_8005C20C(c,m);
                                c.V1 = 528482304u;
                                c.V1 = mem.ReadU32(c.V1 + 164u);
                                mem.WriteU32(c.V1 + 68u, c.V0);
                            }
                            c.V1 = 528482304u;
                            c.V1 = mem.ReadU32(c.V1 + 164u);
                            c.V0 = mem.ReadU32(c.V1 + 68u);
                            // S0 is kept when the pointer at +68 is zero or the 16-bit value it
                            // points to has bit 15 set. Otherwise bit 4 of byte +51 is set and S0
                            // becomes S2 + 1; S2 = 50 makes it 51, which is in the middle band
                            // unless S5 is under 51.
                            if(c.V0 != 0u)
                            {
                                c.V0 = mem.ReadU16(c.V0 + 0u);
                                c.V0 = c.V0 & 32768u;
                                if(c.V0 != 0u)
                                {
                                    c.V0 = (uint)((int)c.S5 < (int)c.S0 ? 1 : 0);
                                    goto L0;
                                }
                                c.V0 = (uint)((int)c.S5 < (int)c.S0 ? 1 : 0);
                                c.V0 = mem.ReadU8(c.V1 + 51u);
                                c.S0 = c.S2 + 1u;
                                c.V0 = c.V0 | 16u;
                                mem.WriteU8(c.V1 + 51u, (byte)(c.V0 & 0xFFu));
                            }
                        }
                        c.V0 = (uint)((int)c.S5 < (int)c.S0 ? 1 : 0);
                        L0:
                        if(c.V0 == 0u)
                        {
                            c.A1 = 131072u;
                        }
                        else
                        {
                            // For S0 > S5, bits 29 and 30 (1610612736) are set at +80. A set bit
                            // 17 or bit 6 (131072 | 64) at +76 stops there; otherwise
                            // func_80042A34 is called with the object and A1 = 4294967293, which
                            // is −3 signed.
                            c.A1 = 131072u;
                            c.A1 = c.A1 | 64u;
                            c.A2 = 528482304u;
                            c.A2 = mem.ReadU32(c.A2 + 164u);
                            c.A0 = 1610612736u;
                            c.V0 = mem.ReadU32(c.A2 + 80u);
                            c.V1 = mem.ReadU32(c.A2 + 76u);
                            c.V0 = c.V0 | c.A0;
                            c.V1 = c.V1 & c.A1;
                            if(c.V1 != 0u)
                            {
                                mem.WriteU32(c.A2 + 80u, c.V0);
                                goto L1;
                            }
                            mem.WriteU32(c.A2 + 80u, c.V0);
                            c.A0 = c.A2;
                            c.A1 = 4294967293u;
                            c.RA = 0x80042000;
                            func_80042A34(c,m);
                            goto L1;
                        }
                        // Only S2 < S0 ≤ S5 continues; S0 ≤ S2 changes nothing.
                        c.V0 = (uint)((int)c.S2 < (int)c.S0 ? 1 : 0);
                        if(c.V0 != 0u)
                        {
                            c.A0 = 528482304u;
                            c.A0 = mem.ReadU32(c.A0 + 164u);
                            c.V0 = (uint)(sbyte)(byte)mem.ReadU8(c.A0 + 54u);
                            // A signed byte at +54 below −1 ends this node's work; −1 or higher
                            // goes on.
                            c.V0 = (uint)((int)c.V0 < -1 ? 1 : 0);
                            if(c.V0 != 0u)
                            {
                                c.V1 = 536870912u;
                            }
                            else
                            {
                                c.V1 = 536870912u;
                                c.V0 = mem.ReadU32(c.A0 + 80u);
                                c.V0 = c.V0 | c.V1;
                                // Bit 29 is set at +80, and bit 12 (4096) of the new value stops
                                // any further steps.
                                mem.WriteU32(c.A0 + 80u, c.V0);
                                c.V0 = c.V0 & 4096u;
                                if(c.V0 != 0u)
                                {
                                    c.V1 = 131072u;
                                }
                                else
                                {
                                    c.V1 = 131072u;
                                    c.V0 = mem.ReadU32(c.A0 + 76u);
                                    c.V0 = c.V0 & c.V1;
                                    // With bit 17 of +76 clear, func_800429A0, func_800428B0 (A1 =
                                    // 0) and func_80043A98 run in order on the current object. A0
                                    // is refetched from the slot before the later calls because
                                    // argument registers do not survive calls.
                                    if(c.V0 == 0u)
                                    {
                                        c.RA = 0x8004206C;
                                        func_800429A0(c,m);
                                        c.A0 = 528482304u;
                                        c.A0 = mem.ReadU32(c.A0 + 164u);
                                        c.A1 = 0u;
                                        c.RA = 0x8004207C;
                                        func_800428B0(c,m);
                                        c.A0 = 528482304u;
                                        c.A0 = mem.ReadU32(c.A0 + 164u);
                                        c.RA = 0x8004208C;
                                        func_80043A98(c,m);
                                    }
                                }
                            }
                        }
                    }
                }
                // After each node, bit 17 of +76 is cleared on the current object and S1 is made
                // current. The loop ends once S1 equals the head address 2148466688 − 6012.
                L1:
                c.V1 = 528482304u;
                c.V1 = mem.ReadU32(c.V1 + 164u);
                c.A0 = 4294770688u;
                c.V0 = mem.ReadU32(c.V1 + 76u);
                c.A0 = c.A0 | 65535u;
                c.At = 528482304u;
                mem.WriteU32(c.At + 164u, c.S1);
                c.V0 = c.V0 & c.A0;
                mem.WriteU32(c.V1 + 76u, c.V0);
                c.V0 = 2148466688u;
                c.V0 = c.V0 - 6012u;
                if(c.S1 == c.V0) break;
                // V0 is put back to the base read at V0 − 4580 on the next iteration.
                c.V0 = 2148466688u;
            }
            c.V0 = 2148466688u;
        }
        // RA and S0–S5 are reloaded from offsets 16 to 40 and SP rises by 48. This method never
        // stores them, so they must already be in that frame on entry.
        c.RA = mem.ReadU32(c.SP + 40u);
        c.S5 = mem.ReadU32(c.SP + 36u);
        c.S4 = mem.ReadU32(c.SP + 32u);
        c.S3 = mem.ReadU32(c.SP + 28u);
        c.S2 = mem.ReadU32(c.SP + 24u);
        c.S1 = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 48u;
        return;
    }
}
