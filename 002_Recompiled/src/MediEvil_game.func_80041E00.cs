/*
 * Walks the node list that starts at the fixed address 2148466688 − 6012, using the word at
 * 528482304 + 164 as the current-object slot. First it passes that object to func_800439A4 and
 * clears bit 17 of its word at +76. It then stores S1 in the slot; unless S1 equals 2148466688 −
 * 6164, control passes to func_80041C4C. Otherwise it follows each node's link at +4. A node is
 * processed only when its bit 16 at +72 matches a global bit. It gets a squared distance to a
 * stored point, compared with the signed thresholds the caller left in S5 and S2 to set flags and
 * call further routines. The method ends by restoring registers from a 48-byte frame it never
 * built itself.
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
    public static void func_80041E00(CpuContext c, IMemory m)
    {
        // The cast to PSMemory throws InvalidCastException if m is any other IMemory
        // implementation.
        PSMemory mem = (PSMemory)m;

        c.A0 = 528482304u;
        // A0 becomes the object pointer held in the current-object slot, which is the only
        // argument prepared for func_800439A4.
        c.A0 = mem.ReadU32(c.A0 + 164u);
        c.RA = 0x80041E10;
        func_800439A4(c,m);
        // The slot is read again after the call instead of reusing A0, because a callee may change
        // argument registers or the slot itself.
        c.V1 = 528482304u;
        c.V1 = mem.ReadU32(c.V1 + 164u);
        c.A0 = 4294770688u;
        c.V0 = mem.ReadU32(c.V1 + 76u);
        c.A0 = c.A0 | 65535u;
        c.At = 528482304u;
        // S1 is stored as the new current object before the write at +76, but V1 still holds the
        // old pointer, so that write lands on the object that was current.
        mem.WriteU32(c.At + 164u, c.S1);
        c.V0 = c.V0 & c.A0;
        mem.WriteU32(c.V1 + 76u, c.V0);
        c.V0 = 2148466688u;
        c.V0 = c.V0 - 6164u;
        // Any S1 other than 2148466688 − 6164 leaves through func_80041C4C with A0 = 65536, and
        // this path returns without running the register restore at the end of this method.
        if(c.S1 != c.V0)
        {
            c.A0 = 65536u;
            func_80041C4C(c,m);
            return;
        }
        c.A0 = 65536u;
        c.V0 = 2148466688u;
        c.V0 = c.V0 - 6012u;
        // The head's word at +4 is the first node and becomes current; if it equals the head
        // address itself the list is empty and the loop is skipped.
        c.V1 = mem.ReadU32(c.V0 + 4u);
        c.At = 528482304u;
        mem.WriteU32(c.At + 164u, c.V1);
        if(c.V1 == c.V0)
        {
            c.S4 = 65536u;
        }
        else
        {
            // S4 keeps bit 16 for the flag tests, and S3 points to three consecutive words at +0,
            // +4 and +8 that form the reference point for the distance test.
            c.S4 = 65536u;
            c.V0 = 2148466688u;
            c.S3 = c.V0 - 5860u;
            c.V0 = 2148466688u;
            while(true)
            {
                // Pending interrupts are polled once for every node visited.
                ZalriVel.Runtime.Interrupts.Poll(c,m);
                c.V0 = mem.ReadU32(c.V0 - 4580u);
                c.A2 = 528482304u;
                c.A2 = mem.ReadU32(c.A2 + 164u);
                // Bit 0 of the word at 2148466688 − 4580 is shifted up to bit 16 so it can be
                // compared directly with bit 16 of the node's word at +72; nodes where the two
                // differ go straight to L1.
                c.V0 = c.V0 & 1u;
                c.V0 = c.V0 << 16;
                c.V1 = mem.ReadU32(c.A2 + 72u);
                // The node's link at +4 is saved in S1 before any call below, and L1 uses it to
                // advance.
                c.S1 = mem.ReadU32(c.A2 + 4u);
                c.V1 = c.V1 & c.S4;
                if(c.V1 == c.V0)
                {
                    c.V0 = mem.ReadU8(c.A2 + 51u);
                    c.V0 = c.V0 & 8u;
                    // A node whose byte at +51 has bit 3 set skips all checks and goes to L1.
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
                            // Each axis difference is squared as a signed 64-bit product, but only
                            // the low 32 bits in LO are kept, so very large differences wrap; a
                            // node at (13, 24, 5) against a point (10, 20, 5) sums to 9 + 16 + 0 =
                            // 25.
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
                        // The mask 2684289024 | 65535 clears bits 29 and 30 of the word at +80,
                        // and that cleared value is written back on both branches below.
                        c.V1 = c.V1 & c.A0;
                        c.T2 = c.LO;
                        c.V0 = c.V0 + c.T2;
                        // S0 is the squared distance minus the word at +84 of the structure the
                        // node's +8 points to; 25 minus 9 gives 16, and all later comparisons
                        // treat S0 as signed.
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
                            // When bit 17 is set but bit 16 is clear, func_8005C20C receives the
                            // address of the node's +36 triple and its V0 result is stored at +68.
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
                            // A zero pointer at +68 leaves S0 as computed, and so does a set bit
                            // 15 in the 16-bit value it points to. Otherwise bit 4 of byte +51 is
                            // set and S0 becomes S2 + 1; with S2 = 100 that is 101, which falls in
                            // the middle band below unless S5 is under 101.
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
                            // For S0 > S5, bits 29 and 30 (1610612736) are set at +80 on the
                            // current object. If its word at +76 has bit 17 or bit 6 set (131072 |
                            // 64), nothing else happens; otherwise func_80042A34 runs with A0 =
                            // the object and A1 = 4294967293, which is −3 as signed.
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
                        // The middle band is S2 < S0 ≤ S5; a node with S0 ≤ S2 is left unchanged.
                        c.V0 = (uint)((int)c.S2 < (int)c.S0 ? 1 : 0);
                        if(c.V0 != 0u)
                        {
                            c.A0 = 528482304u;
                            c.A0 = mem.ReadU32(c.A0 + 164u);
                            c.V0 = (uint)(sbyte)(byte)mem.ReadU8(c.A0 + 54u);
                            // A signed byte at +54 below −1 stops here; −1 and above continue.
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
                                // Bit 29 is set at +80, and a set bit 12 (4096) in the result ends
                                // the work for this node.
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
                                    // Only with bit 17 of +76 clear are func_800429A0,
                                    // func_800428B0 with A1 = 0 and func_80043A98 called in that
                                    // order. A0 is reloaded from the slot before the later calls
                                    // because argument registers are not kept across calls.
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
                // Every node ends here: bit 17 of +76 is cleared on the current object and S1
                // becomes current. The walk stops once S1 equals the head address 2148466688 −
                // 6012.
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
                // V0 is reset to the base used by the read at V0 − 4580 on the next pass.
                c.V0 = 2148466688u;
            }
            c.V0 = 2148466688u;
        }
        // RA and S0–S5 are restored from offsets 16 to 40 and 48 bytes are popped, so the frame at
        // SP must already hold those values when this method is entered.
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
