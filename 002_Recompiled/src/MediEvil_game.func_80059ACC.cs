/*
 * Follows the same per-element pattern as func_80059778, but with 52-byte packets and 36-byte
 * records. A word from record offset 32 fills four packet slots and projected coordinates fill
 * four more. Four record fields from offsets 16 to 26 are copied only when the packet is linked
 * into the table at [528482304+156].
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80059ACC(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = c.T0;
        if (c.V0 == 0u) {
            c.T0 = c.T0 - 1u;
        } else {
            c.T0 = c.T0 - 1u;
            // A3 starts at record offset 26, A2 at packet offset 48, and T1 at element offset 16,
            // the fourth vertex.
            c.A3 = c.S2 + 26u;
            c.A2 = c.S1 + 48u;
            c.T1 = c.A1 + 16u;
            while (true) {
                Interrupts.Poll(c, m);
                c.V1 = 528482304u;
                c.V1 = a.ReadU32(c.V1 + 52u);
                c.V0 = a.ReadU32(c.T1 + 24u);
                a.WriteU32(c.V1 + 20u, c.V0);
                c.V0 = a.ReadU32(c.T1 + 28u);
                a.WriteU32(c.V1 + 24u, c.V0);
                c.V0 = a.ReadU32(c.T1 + 32u);
                c.T8 = c.V1;
                a.WriteU32(c.V1 + 28u, c.V0);
                c.T4 = a.ReadU32(c.T8 + 20u);
                c.T5 = a.ReadU32(c.T8 + 24u);
                Gte.WriteControl(5, c.T4, 2147851032u);
                c.T6 = a.ReadU32(c.T8 + 28u);
                Gte.WriteControl(6, c.T5, 2147851040u);
                Gte.WriteControl(7, c.T6, 2147851044u);
                c.V1 = c.A1 + 8u;
                c.V0 = c.A1 + 24u;
                uint _f = a.ReadU32(c.A1);
                Gte.Write(0, _f);
                uint _f1 = a.ReadU32(c.A1 + 4u);
                Gte.Write(1, _f1);
                uint _f2 = a.ReadU32(c.V1);
                Gte.Write(2, _f2);
                uint _f3 = a.ReadU32(c.V1 + 4u);
                Gte.Write(3, _f3);
                uint _f4 = a.ReadU32(c.V0);
                Gte.Write(4, _f4);
                uint _f5 = a.ReadU32(c.V0 + 4u);
                Gte.Write(5, _f5);
                Gte.Rtpt(12, false);
                // Record offset 32 is read for packet offsets 4, 16, 28 and 40. The byte at offset
                // 7 (60, or 62 with S0 nonzero) must follow the offset-4 word, whose top byte it
                // replaces, and the byte 12 at offset 3 equals the number of words after the first
                // in a 52-byte packet.
                c.V0 = a.ReadU32(c.A3 + 6u);
                a.WriteU32(c.A2 - 44u, c.V0);
                c.V0 = a.ReadU32(c.A3 + 6u);
                a.WriteU32(c.A2 - 32u, c.V0);
                c.V0 = a.ReadU32(c.A3 + 6u);
                a.WriteU32(c.A2 - 20u, c.V0);
                c.V1 = a.ReadU32(c.A3 + 6u);
                c.V0 = 12u;
                a.WriteU8(c.A2 - 45u, (byte)c.V0);
                c.V0 = 60u;
                a.WriteU8(c.A2 - 41u, (byte)c.V0);
                if (c.S0 == 0u) {
                    a.WriteU32(c.A2 - 8u, c.V1);
                } else {
                    a.WriteU32(c.A2 - 8u, c.V1);
                    c.V0 = 62u;
                    a.WriteU8(c.A2 - 41u, (byte)c.V0);
                }
                // Coordinates land 12 bytes apart at offsets 8, 20 and 32, then at 44 after the
                // single-vertex projection; they must be saved before that projection shifts
                // registers 12 to 14.
                c.A0 = c.S1 + 8u;
                c.V1 = c.S1 + 20u;
                c.V0 = c.S1 + 32u;
                uint _f6 = Gte.Read(12);
                a.WriteU32(c.A0, _f6);
                uint _f7 = Gte.Read(13);
                a.WriteU32(c.V1, _f7);
                uint _f8 = Gte.Read(14);
                a.WriteU32(c.V0, _f8);
                uint _f9 = a.ReadU32(c.T1);
                Gte.Write(0, _f9);
                uint _f10 = a.ReadU32(c.T1 + 4u);
                Gte.Write(1, _f10);
                Gte.Rtps(12, false);
                c.T1 = c.T1 + 88u;
                c.A1 = c.A1 + 88u;
                Gte.Avsz4();
                uint _f11 = Gte.Read(7);
                a.WriteU32(c.T7, _f11);
                c.V0 = c.S1 + 44u;
                uint _f12 = Gte.Read(14);
                a.WriteU32(c.V0, _f12);
                // Signed range test as in func_80059778: the value runs from 3 up to one below the
                // 16-bit limit at 528482304+142. Index 5 with table base B selects entry B+20.
                c.A0 = a.ReadU32(c.SP + 24u);
                c.V0 = (uint)((int)c.A0 < 3 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V0 = 528482304u;
                    c.V0 = a.ReadU16(c.V0 + 142u);
                    c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.A0 = c.A0 << 2;
                    } else {
                        c.A0 = c.A0 << 2;
                        c.V0 = 528482304u;
                        c.V0 = a.ReadU32(c.V0 + 156u);
                        c.A0 = c.A0 + c.V0;
                        // The packet's first word takes the entry's T2 bits and the entry takes
                        // S1's T2 bits, while both keep their T3 bits; S1 is still this packet's
                        // address here.
                        c.V0 = a.ReadU32(c.S1);
                        c.V1 = a.ReadU32(c.A0);
                        c.V0 = c.V0 & c.T3;
                        c.V1 = c.V1 & c.T2;
                        c.V0 = c.V0 | c.V1;
                        a.WriteU32(c.S1, c.V0);
                        c.V0 = a.ReadU32(c.A0);
                        c.V1 = c.S1 & c.T2;
                        c.V0 = c.V0 & c.T3;
                        c.V0 = c.V0 | c.V1;
                        a.WriteU32(c.A0, c.V0);
                        // Record offsets 16, 20, 24 and 26 go to packet offsets 12, 24, 36 and 48,
                        // the last two as 16-bit values.
                        c.V0 = a.ReadU32(c.A3 - 10u);
                        a.WriteU32(c.A2 - 36u, c.V0);
                        c.V0 = a.ReadU32(c.A3 - 6u);
                        a.WriteU32(c.A2 - 24u, c.V0);
                        c.V0 = a.ReadU16(c.A3 - 2u);
                        a.WriteU16(c.A2 - 12u, (ushort)c.V0);
                        c.V0 = a.ReadU16(c.A3);
                        // Only a linked packet advances S1 and A2 by 52; otherwise the next
                        // element overwrites the slot.
                        c.S1 = c.S1 + 52u;
                        a.WriteU16(c.A2, (ushort)c.V0);
                        c.A2 = c.A2 + 52u;
                    }
                }
                // Record pointers step by 36 per element whether or not the packet was linked.
                c.A3 = c.A3 + 36u;
                c.S2 = c.S2 + 36u;
                // T0 is tested before its decrement, so the body runs T0 times and T0 leaves as
                // 0xFFFFFFFF.
                c.V0 = c.T0;
                if (c.V0 == 0u) {
                    break;
                }
                c.T0 = c.T0 - 1u;
            }
            c.T0 = c.T0 - 1u;
        }
        // With S4 zero, the final S1 goes to 528482304+16 before S1 and the other saved registers
        // are reloaded and the 64-byte frame is popped.
        if (c.S4 != 0u) {
            func_80058FD8(c, m);
            return;
        }
        c.At = 528482304u;
        a.WriteU32(c.At + 16u, c.S1);
        c.RA = a.ReadU32(c.SP + 56u);
        c.S5 = a.ReadU32(c.SP + 52u);
        c.S4 = a.ReadU32(c.SP + 48u);
        c.S3 = a.ReadU32(c.SP + 44u);
        c.S2 = a.ReadU32(c.SP + 40u);
        c.S1 = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 64u;
    }
}
