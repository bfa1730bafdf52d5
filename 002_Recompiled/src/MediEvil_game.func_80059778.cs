/*
 * Builds one 40-byte draw packet per element for T0 elements. For each element it loads the
 * translation into the geometry engine, projects the four vertices of the 88-byte element at A1,
 * and writes the screen coordinates plus fields of the 28-byte record at S2 into the packet at S1.
 * A packet is linked into the table at [528482304+156], and S1 advanced, only when the value at
 * SP+24 is in range. At the end it either continues at func_80058FD8 (S4 nonzero) or stores S1 at
 * 528482304+16 and pops the 64-byte frame.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80059778(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        // T0 is decremented before each test, so the body runs T0 times (T0 = 3 gives passes at T0
        // = 2, 1, 0), and T0 leaves as 0xFFFFFFFF on both paths.
        c.V0 = c.T0;
        if (c.V0 == 0u) {
            c.T0 = c.T0 - 1u;
        } else {
            c.T0 = c.T0 - 1u;
            // A3 starts at record offset 22 and A2 at packet offset 36, so the negative offsets
            // below reach record offsets 12 to 24 and packet offsets 3 to 36; T1 is the fourth
            // vertex at element offset 16.
            c.A3 = c.S2 + 22u;
            c.A2 = c.S1 + 36u;
            c.T1 = c.A1 + 16u;
            while (true) {
                Interrupts.Poll(c, m);
                c.V1 = 528482304u;
                // The translation at element offsets 40 to 48 passes through offsets 20 to 28 of
                // the structure at [528482304+52] into GTE control registers 5 to 7, so that
                // structure ends up holding the last element's translation.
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
                Gte.WriteControl(5, c.T4, 2147850180u);
                c.T6 = a.ReadU32(c.T8 + 28u);
                Gte.WriteControl(6, c.T5, 2147850188u);
                Gte.WriteControl(7, c.T6, 2147850192u);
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
                // The word at packet offset 4 must be stored before the byte at offset 7, which
                // replaces its top byte. The byte 9 at offset 3 equals the number of words after
                // the first in a 40-byte packet.
                c.V1 = a.ReadU32(c.A3 + 2u);
                c.V0 = 9u;
                a.WriteU8(c.A2 - 33u, (byte)c.V0);
                c.V0 = 44u;
                a.WriteU32(c.A2 - 32u, c.V1);
                // With S0 nonzero the byte at offset 7 ends as 46 instead of 44.
                if (c.S0 == 0u) {
                    a.WriteU8(c.A2 - 29u, (byte)c.V0);
                } else {
                    a.WriteU8(c.A2 - 29u, (byte)c.V0);
                    c.V0 = 46u;
                    a.WriteU8(c.A2 - 29u, (byte)c.V0);
                }
                c.A0 = c.S1 + 8u;
                c.V1 = c.S1 + 16u;
                c.V0 = c.S1 + 24u;
                // Registers 12 to 14 must be saved here, before the single-vertex projection of
                // element offset 16 shifts them; register 14 then holds the fourth coordinate,
                // stored at offset 32.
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
                c.V0 = c.S1 + 32u;
                uint _f12 = Gte.Read(14);
                a.WriteU32(c.V0, _f12);
                // The test is signed, so values below 3, including negatives, and values not below
                // the 16-bit limit at 528482304+142 leave the packet unlinked.
                c.A0 = a.ReadU32(c.SP + 24u);
                c.V0 = (uint)((int)c.A0 < 3 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V0 = 528482304u;
                    c.V0 = a.ReadU16(c.V0 + 142u);
                    c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.A0 = c.A0 << 2;
                    } else {
                        // Index 100 with table base B picks entry B+400. The packet's first word
                        // takes the entry's T2 bits as its link, then the entry takes S1's T2
                        // bits, and both keep their T3 bits.
                        c.A0 = c.A0 << 2;
                        c.V0 = 528482304u;
                        c.V0 = a.ReadU32(c.V0 + 156u);
                        c.A0 = c.A0 + c.V0;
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
                        c.V0 = a.ReadU32(c.A3 - 10u);
                        a.WriteU32(c.A2 - 24u, c.V0);
                        c.V0 = a.ReadU32(c.A3 - 6u);
                        a.WriteU32(c.A2 - 16u, c.V0);
                        c.V0 = a.ReadU16(c.A3 - 2u);
                        a.WriteU16(c.A2 - 8u, (ushort)c.V0);
                        c.V0 = a.ReadU16(c.A3);
                        // Only kept packets advance S1 and A2 by 40, so a rejected slot is reused
                        // by the next element.
                        c.S1 = c.S1 + 40u;
                        a.WriteU16(c.A2, (ushort)c.V0);
                        c.A2 = c.A2 + 40u;
                    }
                }
                c.A3 = c.A3 + 28u;
                c.S2 = c.S2 + 28u;
                c.V0 = c.T0;
                if (c.V0 == 0u) {
                    break;
                }
                c.T0 = c.T0 - 1u;
            }
            c.T0 = c.T0 - 1u;
        }
        if (c.S4 != 0u) {
            func_80058FD8(c, m);
            return;
        }
        // S1 must be stored here, before it is reloaded from the stack below.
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
