/*
 * Sets up the object whose pointer sits at offset 164 of the block at 528482304. It clears bit 0
 * in two bytes reached through a pointer chain and fills the object's +144 record with offsets and
 * constants. It also derives a value kept in 0..4095 for +66 of the object's +128 record, and
 * stores the result of func_800434EC at record +12, the word func_80016D70 later tests. Finally,
 * six halfwords from two 16-byte-stride tables, indexed by the byte at +6 of the object's +12
 * record, are copied into a structure chosen by the same index.
 */
namespace Recompiled;

using System;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
public static partial class MediEvil_sf {
    /// <param name="c">CPU context. Code can modify this.</param>
    /// <param name="m">Memory.</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016A20(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 40u;
        a.WriteU32(c.SP + 32u, c.RA);
        a.WriteU32(c.SP + 28u, c.S1);
        a.WriteU32(c.SP + 24u, c.S0);
        c.RA = 2147576372u;
        MediEvil_game.func_80047FC8(c, m);
        c.A0 = 13u;
        c.A1 = 1u;
        c.RA = 2147576384u;
        MediEvil_game.func_80046D74(c, m);
        c.S1 = 528482304u;
        // The chain +116, +4, +32, +20 is walked afresh both times. The first walk clears bit 0 of
        // byte +1, the second of byte +0.
        c.V0 = a.ReadU32(c.S1 + 164u);
        c.V0 = a.ReadU32(c.V0 + 116u);
        c.V0 = a.ReadU32(c.V0 + 4u);
        c.V0 = a.ReadU32(c.V0 + 32u);
        c.V1 = a.ReadU32(c.V0 + 20u);
        c.V0 = a.ReadU8(c.V1 + 1u);
        c.V0 = c.V0 & 254u;
        a.WriteU8(c.V1 + 1u, (byte)c.V0);
        c.V0 = a.ReadU32(c.S1 + 164u);
        c.V0 = a.ReadU32(c.V0 + 116u);
        c.V0 = a.ReadU32(c.V0 + 4u);
        c.V0 = a.ReadU32(c.V0 + 32u);
        c.V1 = a.ReadU32(c.V0 + 20u);
        c.V0 = a.ReadU8(c.V1);
        c.V0 = c.V0 & 254u;
        a.WriteU8(c.V1, (byte)c.V0);
        c.V1 = a.ReadU32(c.S1 + 164u);
        c.V0 = a.ReadU32(c.V1 + 12u);
        c.A0 = a.ReadU16(c.V0 + 48u);
        // S0 is the object's +144 record. func_8005BBE0 gets the halfword at +48 of the object's
        // +12 record and returns the reference pointer V0.
        c.S0 = a.ReadU32(c.V1 + 144u);
        c.RA = 2147576532u;
        MediEvil_game.func_8005BBE0(c, m);
        c.A2 = a.ReadU32(c.S1 + 164u);
        c.A0 = a.ReadU32(c.A2 + 12u);
        // Record halfwords +0 and +4 become V0's halfwords at +20 and +24 minus the matching ones
        // of the object's +12 record, so 300 − 100 stores 200. Halfword +2 is computed the same
        // way but is zeroed below.
        c.V1 = a.ReadU16(c.V0 + 20u);
        c.A0 = a.ReadU16(c.A0 + 20u);
        c.V1 = c.V1 - c.A0;
        a.WriteU16(c.S0, (ushort)c.V1);
        c.A0 = a.ReadU32(c.A2 + 12u);
        c.V1 = a.ReadU16(c.V0 + 22u);
        c.A1 = a.ReadU16(c.A0 + 22u);
        c.A0 = (uint)(short)a.ReadU16(c.S0);
        c.V1 = c.V1 - c.A1;
        a.WriteU16(c.S0 + 2u, (ushort)c.V1);
        c.V1 = a.ReadU32(c.A2 + 12u);
        c.A1 = a.ReadU16(c.V0 + 24u);
        c.V1 = a.ReadU16(c.V1 + 24u);
        // Record halfword +16 is set to 128, +18 and +20 to 256, and +22 to 512. Words +8, +40 and
        // +44 and byte +49 are cleared.
        c.V0 = 128u;
        a.WriteU16(c.S0 + 16u, (ushort)c.V0);
        c.V0 = 256u;
        a.WriteU16(c.S0 + 18u, (ushort)c.V0);
        a.WriteU16(c.S0 + 20u, (ushort)c.V0);
        c.A1 = c.A1 - c.V1;
        a.WriteU16(c.S0 + 4u, (ushort)c.A1);
        // A0 and A1 carry the signed halfwords at +0 and +4 into func_800A8B00.
        c.A1 = (uint)(short)a.ReadU16(c.S0 + 4u);
        c.V0 = 512u;
        a.WriteU16(c.S0 + 2u, (ushort)0);
        a.WriteU32(c.S0 + 8u, 0u);
        a.WriteU16(c.S0 + 22u, (ushort)c.V0);
        a.WriteU32(c.S0 + 40u, 0u);
        a.WriteU32(c.S0 + 44u, 0u);
        a.WriteU8(c.S0 + 49u, (byte)0);
        c.RA = 2147576664u;
        MediEvil_game.func_800A8B00(c, m);
        c.V1 = a.ReadU32(c.S1 + 164u);
        c.A0 = a.ReadU32(c.V1 + 128u);
        c.V1 = c.V0;
        // The low halfword of the result goes to +66 of the +128 record. If it is negative as a
        // short, 4096 is added, so −1024 (0xFC00) becomes 3072.
        c.V0 = c.V1 << 16;
        if ((int)c.V0 >= 0) {
            a.WriteU16(c.A0 + 66u, (ushort)c.V1);
        } else {
            a.WriteU16(c.A0 + 66u, (ushort)c.V1);
            c.V0 = c.V1 + 4096u;
            a.WriteU16(c.A0 + 66u, (ushort)c.V0);
        }
        c.A0 = a.ReadU32(c.S1 + 164u);
        c.A1 = a.ReadU32(c.A0 + 128u);
        c.V0 = a.ReadU32(c.A1);
        // Sets bit 0x20000 in the first word of the +128 record.
        c.V1 = 131072u;
        c.V0 = c.V0 | c.V1;
        a.WriteU32(c.A1, c.V0);
        c.V0 = a.ReadU32(c.A0 + 12u);
        c.V1 = a.ReadU16(c.A0 + 44u);
        c.A2 = a.ReadU16(c.A0 + 36u);
        c.A3 = a.ReadU16(c.A0 + 40u);
        c.A1 = a.ReadU8(c.V0 + 6u);
        a.WriteU32(c.SP + 16u, c.V1);
        c.V0 = a.ReadU32(c.A0 + 128u);
        c.V0 = a.ReadU16(c.V0 + 66u);
        // func_80043434 gets A0 = 27 and A1 = the index byte. A2 and A3 are the object's halfwords
        // +36 and +40, and the stack words hold halfword +44 and the value stored at +66.
        c.A0 = 27u;
        a.WriteU32(c.SP + 20u, c.V0);
        c.RA = 2147576780u;
        MediEvil_game.func_80043434(c, m);
        c.RA = 2147576788u;
        MediEvil_game.func_800434EC(c, m);
        // The new pointer is kept at record +12, and the object pointer is written at +52 of the
        // structure at its +144.
        a.WriteU32(c.S0 + 12u, c.V0);
        c.V1 = a.ReadU32(c.V0 + 144u);
        c.V0 = a.ReadU32(c.S1 + 164u);
        a.WriteU32(c.V1 + 52u, c.V0);
        c.V0 = a.ReadU32(c.V0 + 12u);
        // The index byte selects a 2-byte entry at 2147614720−26640 as the argument for
        // func_8005BB9C. Bit 0x0800 is then cleared in halfword +32 of the result.
        c.V1 = 2147614720u;
        c.V0 = a.ReadU8(c.V0 + 6u);
        c.V1 = c.V1 - 26640u;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + c.V1;
        c.A0 = a.ReadU16(c.V0);
        c.RA = 2147576844u;
        MediEvil_game.func_8005BB9C(c, m);
        // For index n, the target is the word at 2148335616+19848+(n+5)·8+4. The sources are
        // 16-byte entries at 2147614720−26636 and −26604, whose halfwords +0/+4/+8 go to target
        // +2/+4/+6 and +10/+12/+14. For example, n = 2 reads the target at base+60 and source
        // offset 32.
        c.A2 = 2148335616u;
        c.A2 = c.A2 + 19848u;
        c.V1 = a.ReadU16(c.V0 + 32u);
        c.A3 = a.ReadU32(c.S1 + 164u);
        c.V1 = c.V1 & 63487u;
        a.WriteU16(c.V0 + 32u, (ushort)c.V1);
        c.V0 = a.ReadU32(c.A3 + 12u);
        c.A1 = 2147614720u;
        c.V1 = a.ReadU8(c.V0 + 6u);
        c.A1 = c.A1 - 26636u;
        c.V0 = c.V1 + 5u;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A2;
        c.V1 = c.V1 << 4;
        c.V1 = c.V1 + c.A1;
        c.A0 = a.ReadU32(c.V0 + 4u);
        c.V0 = a.ReadU16(c.V1);
        a.WriteU16(c.A0 + 2u, (ushort)c.V0);
        c.V0 = a.ReadU32(c.A3 + 12u);
        c.V1 = a.ReadU8(c.V0 + 6u);
        c.V0 = c.V1 + 5u;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A2;
        c.V1 = c.V1 << 4;
        c.V1 = c.A1 + c.V1;
        c.A0 = a.ReadU32(c.V0 + 4u);
        c.V0 = a.ReadU16(c.V1 + 4u);
        a.WriteU16(c.A0 + 4u, (ushort)c.V0);
        c.V0 = a.ReadU32(c.A3 + 12u);
        c.V1 = a.ReadU8(c.V0 + 6u);
        c.V0 = c.V1 + 5u;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A2;
        c.V1 = c.V1 << 4;
        // A1 advances here but is reloaded with the second base before reuse.
        c.A1 = c.A1 + c.V1;
        c.V1 = a.ReadU32(c.V0 + 4u);
        c.V0 = a.ReadU16(c.A1 + 8u);
        a.WriteU16(c.V1 + 6u, (ushort)c.V0);
        c.V0 = a.ReadU32(c.A3 + 12u);
        c.A1 = 2147614720u;
        c.V1 = a.ReadU8(c.V0 + 6u);
        c.A1 = c.A1 - 26604u;
        c.V0 = c.V1 + 5u;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A2;
        c.V1 = c.V1 << 4;
        c.V1 = c.V1 + c.A1;
        c.A0 = a.ReadU32(c.V0 + 4u);
        c.V0 = a.ReadU16(c.V1);
        a.WriteU16(c.A0 + 10u, (ushort)c.V0);
        c.V0 = a.ReadU32(c.A3 + 12u);
        c.V1 = a.ReadU8(c.V0 + 6u);
        c.V0 = c.V1 + 5u;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A2;
        c.V1 = c.V1 << 4;
        c.V1 = c.A1 + c.V1;
        c.A0 = a.ReadU32(c.V0 + 4u);
        c.V0 = a.ReadU16(c.V1 + 4u);
        a.WriteU16(c.A0 + 12u, (ushort)c.V0);
        c.V0 = a.ReadU32(c.A3 + 12u);
        c.V1 = a.ReadU8(c.V0 + 6u);
        c.V0 = c.V1 + 5u;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A2;
        c.V1 = c.V1 << 4;
        c.A1 = c.A1 + c.V1;
        c.V1 = a.ReadU32(c.V0 + 4u);
        c.V0 = a.ReadU16(c.A1 + 8u);
        a.WriteU16(c.V1 + 14u, (ushort)c.V0);
        c.RA = a.ReadU32(c.SP + 32u);
        c.S1 = a.ReadU32(c.SP + 28u);
        c.S0 = a.ReadU32(c.SP + 24u);
        c.SP = c.SP + 40u;
    }
}
