/*
 * Uses the object pointer passed in A0: if bit 3 of its word at +72 is clear, bit 29 of its word
 * at +80 is set. It then clears bit 17 at +76 on the object in the current-object slot (528482304
 * + 164), which may differ from A0. S1 becomes current, and unless S1 is 2148466688 − 6164 control
 * goes to func_80041C4C. Otherwise nodes linked through +4 from the head at 2148466688 − 6012 are
 * visited until a link returns to the head. Each matching node gets a squared distance, compared
 * against the signed thresholds in S5 and S2 to decide flags and calls. It finishes by unwinding a
 * 48-byte frame that must exist before entry.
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
    public static void func_80041E20(CpuContext c, IMemory m)
    {
        // The PSMemory cast throws InvalidCastException if m is some other IMemory.
        PSMemory mem = (PSMemory)m;

        // A0 is used as given, so the caller must pass a readable object pointer; only bit 3 of
        // +72 is tested before bit 29 (536870912) may be set at +80.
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
        // From here on the object comes from the slot, not from A0, so the +76 update targets
        // whatever the slot holds.
        c.V1 = mem.ReadU32(c.V1 + 164u);
        c.A0 = 4294770688u;
        c.V0 = mem.ReadU32(c.V1 + 76u);
        c.A0 = c.A0 | 65535u;
        c.At = 528482304u;
        // S1 goes into the slot first, but V1 keeps the previous pointer, so the +76 write applies
        // to the previous object.
        mem.WriteU32(c.At + 164u, c.S1);
        c.V0 = c.V0 & c.A0;
        mem.WriteU32(c.V1 + 76u, c.V0);
        c.V0 = 2148466688u;
        c.V0 = c.V0 - 6164u;
        // An S1 other than 2148466688 − 6164 goes to func_80041C4C with A0 = 65536, returning
        // without the register restore below.
        if(c.S1 != c.V0)
        {
            c.A0 = 65536u;
            func_80041C4C(c,m);
            return;
        }
        c.A0 = 65536u;
        c.V0 = 2148466688u;
        c.V0 = c.V0 - 6012u;
        // The head's link at +4 becomes current; if it points back to the head the list has no
        // nodes and the loop is skipped.
        c.V1 = mem.ReadU32(c.V0 + 4u);
        c.At = 528482304u;
        mem.WriteU32(c.At + 164u, c.V1);
        if(c.V1 == c.V0)
        {
            c.S4 = 65536u;
        }
        else
        {
            // S4 is bit 16 for the flag tests; S3 addresses the reference point stored as three
            // words at +0, +4 and +8.
            c.S4 = 65536u;
            c.V0 = 2148466688u;
            c.S3 = c.V0 - 5860u;
            c.V0 = 2148466688u;
            while(true)
            {
                // Interrupt polling happens once for each node.
                ZalriVel.Runtime.Interrupts.Poll(c,m);
                c.V0 = mem.ReadU32(c.V0 - 4580u);
                c.A2 = 528482304u;
                c.A2 = mem.ReadU32(c.A2 + 164u);
                // Bit 0 of the word at 2148466688 − 4580 is moved to bit 16, so only nodes with
                // the same bit 16 at +72 are processed.
                c.V0 = c.V0 & 1u;
                c.V0 = c.V0 << 16;
                c.V1 = mem.ReadU32(c.A2 + 72u);
                // S1 receives the node's +4 link before any call, ready for the advance at L1.
                c.S1 = mem.ReadU32(c.A2 + 4u);
                c.V1 = c.V1 & c.S4;
                if(c.V1 == c.V0)
                {
                    c.V0 = mem.ReadU8(c.A2 + 51u);
                    c.V0 = c.V0 & 8u;
                    // If bit 3 of byte +51 is set, the node is skipped to L1.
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
                            // Each axis difference is squared as a signed 64-bit product and only
                            // the low 32 bits in LO are kept, so extreme values wrap; (1, 1, 1)
                            // against (4, 5, 1) gives 9 + 16 + 0 = 25.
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
                        // The mask 2684289024 | 65535 clears bits 29 and 30 at +80, and the
                        // cleared word is stored on either branch.
                        c.V1 = c.V1 & c.A0;
                        c.T2 = c.LO;
                        c.V0 = c.V0 + c.T2;
                        // S0 equals the squared distance minus the word at +84 of the structure at
                        // +8; 25 minus 25 is 0. Comparisons below are signed.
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
                            // When bit 17 is set and bit 16 clear, func_8005C20C gets A0 = address
                            // of the +36 triple, and its V0 is stored at +68.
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
                            // S0 survives if +68 is zero or bit 15 of the 16-bit value it points
                            // to is set. Otherwise bit 4 of byte +51 is set and S0 is replaced by
                            // S2 + 1; S2 = 20 gives 21, inside the middle band unless S5 is below
                            // 21.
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
                            // For S0 > S5, bits 29 and 30 (1610612736) are set at +80. Bit 17 or
                            // bit 6 (131072 | 64) set at +76 ends there; otherwise func_80042A34
                            // runs with the object and A1 = 4294967293 (−3 signed).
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
                        // Continuing needs S2 < S0 ≤ S5; S0 ≤ S2 leaves the node as is.
                        c.V0 = (uint)((int)c.S2 < (int)c.S0 ? 1 : 0);
                        if(c.V0 != 0u)
                        {
                            c.A0 = 528482304u;
                            c.A0 = mem.ReadU32(c.A0 + 164u);
                            c.V0 = (uint)(sbyte)(byte)mem.ReadU8(c.A0 + 54u);
                            // A signed byte at +54 below −1 ends this node's work.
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
                                // Bit 29 is set at +80, and if bit 12 (4096) of that value is set
                                // no calls follow.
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
                                    // func_800428B0 with A1 = 0, and func_80043A98 called in
                                    // order. A0 is taken from the slot again before the later
                                    // calls because callees may overwrite it.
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
                // Each node finishes here: bit 17 of +76 is cleared on the current object and S1
                // takes its place. The walk ends when S1 is the head address 2148466688 − 6012.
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
                // V0 is restored as the base for the V0 − 4580 read on the next pass.
                c.V0 = 2148466688u;
            }
            c.V0 = 2148466688u;
        }
        // RA and S0–S5 come back from offsets 16 to 40 and SP is raised by 48. The frame must
        // already hold them, since this method does not save them.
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
