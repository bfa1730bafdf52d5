/*
 * Follows the same per-element pattern as func_80059778, but with 36-byte packets and 20-byte
 * records. Each packet gets one 32-bit word from the record copied to four slots, two header bytes
 * and four projected screen coordinates, and no other record fields. Here A3, not T1, walks the
 * element's fourth vertex, while T1 walks the record.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80059928(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = c.T0;
        if (c.V0 == 0u) {
            c.T0 = c.T0 - 1u;
        } else {
            c.T0 = c.T0 - 1u;
            // T1 starts at record offset 16, A2 at packet offset 32 and A3 at element offset 16;
            // A2-29 through A2 reach packet offsets 3 to 32.
            c.T1 = c.S2 + 16u;
            c.A2 = c.S1 + 32u;
            c.A3 = c.A1 + 16u;
            while (true) {
                Interrupts.Poll(c, m);
                c.V1 = 528482304u;
                c.V1 = a.ReadU32(c.V1 + 52u);
                c.V0 = a.ReadU32(c.A3 + 24u);
                a.WriteU32(c.V1 + 20u, c.V0);
                c.V0 = a.ReadU32(c.A3 + 28u);
                a.WriteU32(c.V1 + 24u, c.V0);
                c.V0 = a.ReadU32(c.A3 + 32u);
                c.T8 = c.V1;
                a.WriteU32(c.V1 + 28u, c.V0);
                c.T4 = a.ReadU32(c.T8 + 20u);
                c.T5 = a.ReadU32(c.T8 + 24u);
                Gte.WriteControl(5, c.T4, 2147850612u);
                c.T6 = a.ReadU32(c.T8 + 28u);
                Gte.WriteControl(6, c.T5, 2147850620u);
                Gte.WriteControl(7, c.T6, 2147850624u);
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
                // The record word is read afresh for packet offsets 4, 12, 20 and 28. The byte at
                // offset 7 is written after the offset-4 word, whose top byte it replaces, and the
                // byte 8 at offset 3 equals the number of words after the first in a 36-byte
                // packet.
                c.V0 = a.ReadU32(c.T1);
                a.WriteU32(c.A2 - 28u, c.V0);
                c.V0 = a.ReadU32(c.T1);
                a.WriteU32(c.A2 - 20u, c.V0);
                c.V0 = a.ReadU32(c.T1);
                a.WriteU32(c.A2 - 12u, c.V0);
                c.V1 = a.ReadU32(c.T1);
                c.V0 = 8u;
                a.WriteU8(c.A2 - 29u, (byte)c.V0);
                c.V0 = 56u;
                a.WriteU8(c.A2 - 25u, (byte)c.V0);
                // S0 nonzero turns the byte at offset 7 from 56 into 58.
                if (c.S0 == 0u) {
                    a.WriteU32(c.A2 - 4u, c.V1);
                } else {
                    a.WriteU32(c.A2 - 4u, c.V1);
                    c.V0 = 58u;
                    a.WriteU8(c.A2 - 25u, (byte)c.V0);
                }
                c.A0 = c.S1 + 8u;
                c.V1 = c.S1 + 16u;
                c.V0 = c.S1 + 24u;
                // Coordinates go to packet offsets 8, 16 and 24 and, after the single-vertex
                // projection, to offset 32.
                uint _f6 = Gte.Read(12);
                a.WriteU32(c.A0, _f6);
                uint _f7 = Gte.Read(13);
                a.WriteU32(c.V1, _f7);
                uint _f8 = Gte.Read(14);
                a.WriteU32(c.V0, _f8);
                uint _f9 = a.ReadU32(c.A3);
                Gte.Write(0, _f9);
                uint _f10 = a.ReadU32(c.A3 + 4u);
                Gte.Write(1, _f10);
                Gte.Rtps(12, false);
                c.A3 = c.A3 + 88u;
                c.A1 = c.A1 + 88u;
                Gte.Avsz4();
                uint _f11 = Gte.Read(7);
                a.WriteU32(c.T7, _f11);
                uint _f12 = Gte.Read(14);
                a.WriteU32(c.A2, _f12);
                // Same signed range test as func_80059778: the value must be at least 3 and below
                // the 16-bit value at 528482304+142.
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
                        // A2 and S1 step by 36 only for a linked packet, so a rejected slot is
                        // reused by the next element.
                        c.A2 = c.A2 + 36u;
                        c.V0 = 528482304u;
                        c.V0 = a.ReadU32(c.V0 + 156u);
                        c.A0 = c.A0 + c.V0;
                        c.V0 = a.ReadU32(c.S1);
                        c.V1 = a.ReadU32(c.A0);
                        c.V0 = c.V0 & c.T3;
                        c.V1 = c.V1 & c.T2;
                        c.V0 = c.V0 | c.V1;
                        // S1's T2 bits are captured before S1 advances, so the table entry gets
                        // this packet's address and not the next one's.
                        c.V1 = c.S1 & c.T2;
                        a.WriteU32(c.S1, c.V0);
                        c.V0 = a.ReadU32(c.A0);
                        c.S1 = c.S1 + 36u;
                        c.V0 = c.V0 & c.T3;
                        c.V0 = c.V0 | c.V1;
                        a.WriteU32(c.A0, c.V0);
                    }
                }
                // Record pointers step by 20 per element and element pointers by 88, whether or
                // not the packet was linked.
                c.T1 = c.T1 + 20u;
                c.S2 = c.S2 + 20u;
                c.V0 = c.T0;
                if (c.V0 == 0u) {
                    break;
                }
                c.T0 = c.T0 - 1u;
            }
            c.T0 = c.T0 - 1u;
        }
        // Exits as func_80059C98 does: to func_80058FD8 when S4 is nonzero, otherwise S1 is stored
        // at 528482304+16 before the saved registers are reloaded from SP+32..56 and SP rises by
        // 64.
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
