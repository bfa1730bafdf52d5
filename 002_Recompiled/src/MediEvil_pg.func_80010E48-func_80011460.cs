/*
 * The routines work on a record P whose address is kept at 0x1f800000 + 0xa4, and on the records
 * it points to at P+0x80 (Q) and P+0x90 (O). Some of them set the signed halfword P+0x62, either
 * to 0 or to a remainder modulo 300. func_80011070, func_8001129C_pg and func_80011460 read that
 * halfword to pick three entries from a 64-word table. They add the entries, scaled by 1/32, to
 * O's first word and pass the resulting vector, a halfword triple at O+0x28 and O+8 to
 * func_800A7C4C and func_800A8C80. Registers follow MIPS conventions, and five methods pop a
 * 0x30-byte frame that their caller pushed.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using static Recompiled.@MediEvil_game;

namespace Recompiled;

public static partial class MediEvil_pg {
    /// <summary>
    /// Clears halfword P+0x62 and negates the words at 0x48, 0x4c and 0x50 of Q. It then sets bit
    /// 0x2 in Q's first word and shifts the halfword at S0+0x28 by a value drawn from
    /// func_800A43B8. S0 must already hold the target record, and the caller must have pushed the
    /// 0x30-byte frame that the closing lines pop.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010E48(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = 0x1f800000;
        c.A0 = unchecked((uint)mem.ReadU32(c.V0 + 0xa4));
        c.V1 = unchecked((uint)mem.ReadU32(c.A0 + (uint)0x80));
        mem.WriteU16(c.A0 + (uint)0x62, (ushort)0);
        c.V0 = unchecked((uint)mem.ReadU32(c.V1 + (uint)0x48));
        // 0 - x is two's-complement negation, so 0x80000000 comes back unchanged because it has no
        // positive counterpart.
        c.V0 = 0u - c.V0;
        mem.WriteU32(c.V1 + (uint)0x48, c.V0);
        c.V1 = unchecked((uint)mem.ReadU32(c.A0 + (uint)0x80));
        c.V0 = unchecked((uint)mem.ReadU32(c.V1 + (uint)0x4c));
        c.V0 = 0u - c.V0;
        mem.WriteU32(c.V1 + (uint)0x4c, c.V0);
        c.V1 = unchecked((uint)mem.ReadU32(c.A0 + (uint)0x80));
        c.V0 = unchecked((uint)mem.ReadU32(c.V1 + (uint)0x50));
        c.V0 = 0u - c.V0;
        mem.WriteU32(c.V1 + (uint)0x50, c.V0);
        c.V1 = unchecked((uint)mem.ReadU32(c.A0 + (uint)0x80));
        c.V0 = unchecked((uint)mem.ReadU32(c.V1 + (uint)0));
        c.V0 = c.V0 | 0x2;
        mem.WriteU32(c.V1 + (uint)0, c.V0);
        c.RA = 0x80010eb8;
        func_800A43B8(c, m);
        c.V1 = c.V0;
        c.V0 = unchecked((ushort)mem.ReadU16(c.S0 + (uint)0x28));
        c.A0 = c.V1;
        // 511 is added only to a negative result, so the shift pair rounds toward zero. V0 then
        // becomes r minus a multiple of 512, keeping r's sign, in the range -511..511. Example: r
        // = 1000 gives 1000 - 512 = 488, and r = -5 gives (-5 + 511) >> 9 = 0, so the remainder
        // stays -5.
        if ((int)c.V1 >= 0) {
            c.A1 = c.V0 - (uint)0x100;
        } else {
            c.A1 = c.V0 - (uint)0x100;
            c.A0 = c.V1 + (uint)0x1ff;
        }
        c.V0 = unchecked((uint)((int)c.A0 >> 9));
        c.V0 = c.V0 << 9;
        c.V0 = c.V1 - c.V0;
        // The new value is the old halfword - 0x100 + remainder, truncated to 16 bits, so the net
        // change is between -767 and +255. Example: an old value of 0x300 with r = 1000 gives
        // 0x200 + 488 = 0x3E8.
        c.V0 = c.A1 + c.V0;
        mem.WriteU16(c.S0 + (uint)0x28, (ushort)(c.V0));
        // Restores RA and S0–S2 from the caller's 0x30-byte frame and releases it; this method
        // never pushed that frame.
        c.RA = unchecked((uint)mem.ReadU32(c.SP + (uint)0x2c));
        c.S2 = unchecked((uint)mem.ReadU32(c.SP + (uint)0x28));
        c.S1 = unchecked((uint)mem.ReadU32(c.SP + (uint)0x24));
        c.S0 = unchecked((uint)mem.ReadU32(c.SP + (uint)0x20));
        c.SP = c.SP + (uint)0x30;
    }

    /// <summary>
    /// Clears only halfword P+0x62, then restores RA and S0–S2 and pops the caller's 0x30-byte
    /// frame in the same way.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010EE8(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = 0x1f800000;
        c.V0 = unchecked((uint)mem.ReadU32(c.V0 + 0xa4));
        mem.WriteU16(c.V0 + (uint)0x62, (ushort)0);
        c.RA = unchecked((uint)mem.ReadU32(c.SP + (uint)0x2c));
        c.S2 = unchecked((uint)mem.ReadU32(c.SP + (uint)0x28));
        c.S1 = unchecked((uint)mem.ReadU32(c.SP + (uint)0x24));
        c.S0 = unchecked((uint)mem.ReadU32(c.SP + (uint)0x20));
        c.SP = c.SP + (uint)0x30;
    }

    /// <summary>
    /// Clears P+0x62 and calls func_8001655C with three arguments: the word at the address held in
    /// A0, P+0x10, and a flag. It then clears two flag bits and makes two calls with fixed
    /// arguments. Unless bit 5 of P+0x4c is set, it runs a three-pass loop that sets up records
    /// obtained from func_800434EC. On entry A0 must hold a readable address and the caller's
    /// 0x30-byte frame must be in place.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010EF8(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.S0 = 0x1f800000;
        c.V0 = unchecked((uint)mem.ReadU32(c.S0 + (uint)0xa4));
        c.A2 = unchecked((uint)mem.ReadU32(c.V0 + (uint)0x4c));
        c.A1 = c.V0 + (uint)0x10;
        mem.WriteU16(c.V0 + (uint)0x62, (ushort)0);
        c.A0 = unchecked((uint)mem.ReadU32(c.A0 + (uint)0));
        // A2 becomes 1 when bit 5 (0x20) of the word at P+0x4c is clear and 0 when it is set. For
        // example, 0x20 gives (1 ^ 1) & 1 = 0, and 0x00 gives 1.
        c.A2 = c.A2 >> 5;
        c.A2 = c.A2 ^ 0x1;
        c.A2 = c.A2 & 0x1;
        c.RA = 0x80010f24;
        func_8001655C(c, m);
        // P is reloaded after the call. In the record reached through P+0x7c and then +4, the
        // halfword at 0x4e loses bit 0, and the word at P+0x50 loses bit 4 (mask 0xffffffef).
        c.A1 = unchecked((uint)mem.ReadU32(c.S0 + (uint)0xa4));
        c.V0 = unchecked((uint)mem.ReadU32(c.A1 + (uint)0x7c));
        c.V1 = unchecked((uint)mem.ReadU32(c.V0 + (uint)0x4));
        c.V0 = unchecked((ushort)mem.ReadU16(c.V1 + (uint)0x4e));
        c.A0 = 0;
        c.V0 = c.V0 & 0xfffe;
        mem.WriteU16(c.V1 + (uint)0x4e, (ushort)(c.V0));
        c.V0 = unchecked((uint)mem.ReadU32(c.A1 + (uint)0x50));
        c.V1 = 0xffffffef;
        c.V0 = c.V0 & c.V1;
        mem.WriteU32(c.A1 + (uint)0x50, c.V0);
        c.RA = 0x80010f60;
        func_800482FC(c, m);
        c.A0 = 0xd5;
        c.A1 = 0x1;
        c.RA = 0x80010f6c;
        func_80048548(c, m);
        // Bit 5 is read again from memory at this point, not reused from the flag computed before
        // func_8001655C, so any change the calls made to it decides whether the loop runs.
        c.V0 = unchecked((uint)mem.ReadU32(c.S0 + (uint)0xa4));
        c.V0 = unchecked((uint)mem.ReadU32(c.V0 + (uint)0x4c));
        c.V0 = c.V0 & 0x20;
        if (c.V0 != 0) {
            c.S1 = 0;
        } else {
            c.S1 = 0;
            c.S2 = c.S0;
            // S1 counts passes. It is raised before the test, which breaks once S1 reaches 3, so
            // the body runs exactly three times (S1 = 1, 2, 3). S2 keeps the base address because
            // S0 is overwritten by each func_800434EC result.
            while (true) {
                Interrupts.Poll(c, m);
                // func_80043434 gets A0 = 0x2f, A1 = 2, and A2 and A3 from the zero-extended
                // halfwords at P+0x24 and P+0x28. It also gets two stack arguments, P+0x2c at
                // SP+0x10 and 0 at SP+0x14, so the caller's frame must have room at those slots.
                c.A0 = 0x2f;
                c.V0 = unchecked((uint)mem.ReadU32(c.S2 + (uint)0xa4));
                c.A1 = 0x2;
                c.A2 = unchecked((ushort)mem.ReadU16(c.V0 + (uint)0x24));
                c.A3 = unchecked((ushort)mem.ReadU16(c.V0 + (uint)0x28));
                c.V0 = unchecked((ushort)mem.ReadU16(c.V0 + (uint)0x2c));
                c.S1 = c.S1 + (uint)0x1;
                mem.WriteU32(c.SP + (uint)0x14, 0u);
                mem.WriteU32(c.SP + (uint)0x10, c.V0);
                c.RA = 0x80010fb4;
                func_80043434(c, m);
                c.RA = 0x80010fbc;
                func_800434EC(c, m);
                c.S0 = c.V0;
                c.RA = 0x80010fc4;
                func_800A43B8(c, m);
                // Builds three halfwords at SP+0x18. The first is in 0x100..0x2ff (the low 9 bits
                // of a func_800A43B8 result plus 0x100), the second is the low 12 bits of a second
                // result, and the third is 0. Example: a first result of 0x3A5 gives 0x1A5 + 0x100
                // = 0x2A5.
                c.V0 = c.V0 & 0x1ff;
                c.V0 = c.V0 + (uint)0x100;
                mem.WriteU16(c.SP + (uint)0x18, (ushort)(c.V0));
                c.RA = 0x80010fd4;
                func_800A43B8(c, m);
                c.A0 = c.SP + (uint)0x18;
                c.A1 = c.S0 + (uint)0x10;
                c.V0 = c.V0 & 0xfff;
                mem.WriteU16(c.SP + (uint)0x1a, (ushort)(c.V0));
                mem.WriteU16(c.SP + (uint)0x1c, (ushort)0);
                c.RA = 0x80010fec;
                // func_800A7C4C receives the halfword triple at SP+0x18 and the address 0x10 past
                // the record that func_800434EC returned.
                func_800A7C4C(c, m);
                c.V1 = unchecked((uint)mem.ReadU32(c.S0 + (uint)0x90));
                c.A0 = unchecked((uint)mem.ReadU32(c.S2 + (uint)0xa4));
                c.V0 = 0x2;
                // The record at S0+0x90 gets halfword 2 at +4 and P at +0. A0 is loaded before the
                // test, so the store on the continue path and the store after the loop both write
                // the same P.
                mem.WriteU16(c.V1 + (uint)0x4, (ushort)(c.V0));
                c.V0 = c.S1 < 0x3u ? 1U : 0U;
                if (c.V0 == 0) {
                    break;
                }
                mem.WriteU32(c.V1 + (uint)0, c.A0);
            }
            mem.WriteU32(c.V1 + (uint)0, c.A0);
        }
        c.RA = unchecked((uint)mem.ReadU32(c.SP + (uint)0x2c));
        c.S2 = unchecked((uint)mem.ReadU32(c.SP + (uint)0x28));
        c.S1 = unchecked((uint)mem.ReadU32(c.SP + (uint)0x24));
        c.S0 = unchecked((uint)mem.ReadU32(c.SP + (uint)0x20));
        c.SP = c.SP + (uint)0x30;
    }

    /// <summary>
    /// Takes a result r from func_800A43B8 and stores in halfword P+0x62 the remainder of r divided
    /// by 300. The division truncates toward zero, so the remainder lies in -299..299. Finally it
    /// pops the caller's 0x30-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011010(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.RA = 0x80011018;
        func_800A43B8(c, m);
        c.V1 = 0x1b4e0000;
        c.V1 = c.V1 | 0x81b5;
        // The signed high word of r * 0x1b4e81b5, shifted right by 5, gives r / 300. Subtracting r
        // >> 31, which is -1 for negative r, adds one so the quotient truncates toward zero.
        // Examples: r = 1000 gives q = 3, and r = -1000 gives q = -3.
        long product = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = unchecked((uint)product);
        c.HI = unchecked((uint)(product >> 32));
        c.A1 = 0x1f800000;
        c.V1 = unchecked((uint)((int)c.V0 >> 31));
        c.T0 = c.HI;
        c.A0 = unchecked((uint)((int)c.T0 >> 5));
        c.A0 = c.A0 - c.V1;
        // Rebuilds 300 * q with shifts: (q << 2) + q = 5q, then (5q << 4) - 5q = 75q, then << 2 =
        // 300q. So r = 1000 leaves 1000 - 900 = 100 at P+0x62.
        c.V1 = c.A0 << 2;
        c.V1 = c.V1 + c.A0;
        c.A0 = c.V1 << 4;
        c.A0 = c.A0 - c.V1;
        c.A0 = c.A0 << 2;
        c.V1 = unchecked((uint)mem.ReadU32(c.A1 + (uint)0xa4));
        c.V0 = c.V0 - c.A0;
        mem.WriteU16(c.V1 + (uint)0x62, (ushort)(c.V0));
        c.RA = unchecked((uint)mem.ReadU32(c.SP + (uint)0x2c));
        c.S2 = unchecked((uint)mem.ReadU32(c.SP + (uint)0x28));
        c.S1 = unchecked((uint)mem.ReadU32(c.SP + (uint)0x24));
        c.S0 = unchecked((uint)mem.ReadU32(c.SP + (uint)0x20));
        c.SP = c.SP + (uint)0x30;
    }

    /// <summary>
    /// Pushes its own 0x30-byte frame and builds a vector from three table entries offset by O's
    /// first word. It loads a halfword triple from bytes of the record at P+0xc and runs both
    /// through func_800A7C4C and func_800A8C80 with O+8. It then copies P+0x24..0x2c into O and
    /// lowers O+0x20. The last step depends on byte 6 of the record at P+0xc.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011070(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP -= (uint)0x30;
        mem.WriteU32(c.SP + (uint)0x28, (uint)c.S2);
        c.S2 = 0x1f800000;
        // A0 becomes 0x800e0000 - 0x2b28 = 0x800dd4d8, the base of the table. The masks below
        // limit its index to 0..63.
        c.A0 = 0x800e0000;
        c.A1 = unchecked((uint)mem.ReadU32(c.S2 + (uint)0xa4));
        c.A0 = c.A0 - (uint)0x2b28;
        mem.WriteU32(c.SP + (uint)0x2c, (uint)c.RA);
        mem.WriteU32(c.SP + (uint)0x24, (uint)c.S1);
        mem.WriteU32(c.SP + (uint)0x20, (uint)c.S0);
        // With n = -(signed halfword at P+0x62), the first entry sits at byte offset (n << 4) &
        // 0xf0, which is index 4n mod 64. Each entry is shifted right arithmetically by 5 and
        // added to the word at O+0. Example: entry 0x1000 with O+0 = 0x200 gives 0x200 + 0x80 =
        // 0x280 at SP+0x10.
        c.V0 = unchecked((uint)(short)mem.ReadU16(c.A1 + (uint)0x62));
        c.S0 = unchecked((uint)mem.ReadU32(c.A1 + (uint)0x90));
        c.V0 = 0u - c.V0;
        c.V0 = c.V0 << 4;
        c.V0 = c.V0 & 0xf0;
        c.V0 = c.V0 + c.A0;
        c.V0 = unchecked((uint)mem.ReadU32(c.V0));
        c.V1 = unchecked((uint)mem.ReadU32(c.S0 + (uint)0));
        c.V0 = unchecked((uint)((int)c.V0 >> 5));
        c.V1 = c.V1 + c.V0;
        mem.WriteU32(c.SP + (uint)0x10, (uint)c.V1);
        // The second and third entries use indices (4n + 17) mod 64 and (4n + 33) mod 64: 17 and
        // 33 for n = 0, and 21 and 37 for n = 1. Their sums go to SP+0x14 and SP+0x18, so the
        // three words at SP+0x10 form one vector.
        c.V0 = unchecked((uint)(short)mem.ReadU16(c.A1 + (uint)0x62));
        c.V0 = 0u - c.V0;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + (uint)0x11;
        c.V0 = c.V0 & 0x3f;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = unchecked((uint)mem.ReadU32(c.V0));
        c.V1 = unchecked((uint)mem.ReadU32(c.S0 + (uint)0));
        c.V0 = unchecked((uint)((int)c.V0 >> 5));
        c.V1 = c.V1 + c.V0;
        mem.WriteU32(c.SP + (uint)0x14, (uint)c.V1);
        c.V0 = unchecked((uint)(short)mem.ReadU16(c.A1 + (uint)0x62));
        c.V0 = 0u - c.V0;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + (uint)0x21;
        c.V0 = c.V0 & 0x3f;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = unchecked((uint)mem.ReadU32(c.V0));
        c.V1 = unchecked((uint)mem.ReadU32(c.S0 + (uint)0));
        c.V0 = unchecked((uint)((int)c.V0 >> 5));
        c.V1 = c.V1 + c.V0;
        mem.WriteU32(c.SP + (uint)0x18, (uint)c.V1);
        // Bytes 0x10, 0x11 and 0x12 of the record at P+0xc are multiplied by 16 into halfwords
        // O+0x28, 0x2a and 0x2c, so each lies in 0..0xff0. For example, byte 0x20 becomes 0x200.
        c.V0 = unchecked((uint)mem.ReadU32(c.A1 + (uint)0xc));
        c.V0 = unchecked((uint)mem.ReadU8(c.V0 + (uint)0x10));
        c.V0 = c.V0 << 4;
        mem.WriteU16(c.S0 + (uint)0x28, (ushort)(c.V0));
        c.V0 = unchecked((uint)mem.ReadU32(c.A1 + (uint)0xc));
        c.V0 = unchecked((uint)mem.ReadU8(c.V0 + (uint)0x11));
        c.S1 = c.S0 + (uint)0x8;
        c.V0 = c.V0 << 4;
        mem.WriteU16(c.S0 + (uint)0x2a, (ushort)(c.V0));
        c.V0 = unchecked((uint)mem.ReadU32(c.A1 + (uint)0xc));
        c.A0 = c.S0 + (uint)0x28;
        c.V0 = unchecked((uint)mem.ReadU8(c.V0 + (uint)0x12));
        c.A1 = c.S1;
        c.V0 = c.V0 << 4;
        mem.WriteU16(c.S0 + (uint)0x2c, (ushort)(c.V0));
        // O+8 is passed to both calls. The first call gets it with the triple at O+0x28, and the
        // second with the vector at SP+0x10.
        c.RA = 0x80011174;
        func_800A7C4C(c, m);
        c.A0 = c.S1;
        c.A1 = c.SP + (uint)0x10;
        c.RA = 0x80011180;
        func_800A8C80(c, m);
        c.A3 = unchecked((uint)mem.ReadU32(c.S2 + (uint)0xa4));
        c.V1 = unchecked((uint)mem.ReadU32(c.S0 + (uint)0));
        c.V0 = unchecked((uint)mem.ReadU32(c.A3 + (uint)0x24));
        mem.WriteU32(c.S0 + (uint)0x1c, c.V0);
        c.V0 = unchecked((uint)mem.ReadU32(c.A3 + (uint)0x28));
        mem.WriteU32(c.S0 + (uint)0x20, c.V0);
        c.V0 = unchecked((uint)mem.ReadU32(c.A3 + (uint)0x2c));
        mem.WriteU32(c.S0 + (uint)0x24, c.V0);
        // 35 * v is formed as ((v << 3) + v) << 2 - v, where v is O+0 read before the copies. It
        // is shifted right arithmetically by 11 and subtracted from the newly copied O+0x20.
        // Example: v = 4096 gives 143360 >> 11 = 70, so O+0x20 = P+0x28 - 70.
        c.V0 = c.V1 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 - c.V1;
        c.V1 = unchecked((uint)mem.ReadU32(c.S0 + (uint)0x20));
        c.V0 = unchecked((uint)((int)c.V0 >> 11));
        c.V1 = c.V1 - c.V0;
        mem.WriteU32(c.S0 + (uint)0x20, c.V1);
        c.V0 = unchecked((uint)mem.ReadU32(c.A3 + (uint)0xc));
        c.V1 = unchecked((uint)mem.ReadU8(c.V0 + (uint)0x6));
        c.V0 = 0x4;
        // If byte 6 of the record at P+0xc equals 4, func_80048DB8 is called with 0, the address
        // 0x28 past the pointer at P+0x8c, P+0x10 and P+0x24. Any other value calls func_8003F70C
        // with 0 instead.
        if (c.V1 == c.V0) {
            c.A0 = 0;
            c.A2 = c.A3 + (uint)0x10;
            c.A1 = unchecked((uint)mem.ReadU32(c.A3 + (uint)0x8c));
            c.A3 = c.A3 + (uint)0x24;
            c.A1 = c.A1 + (uint)0x28;
            c.RA = 0x80011208;
            func_80048DB8(c, m);
            c.A0 = unchecked((uint)mem.ReadU32(c.S2 + (uint)0xa4));
            c.V1 = unchecked((uint)mem.ReadU32(c.A0 + (uint)0x8c));
            // The result R is stored at offset 0 of the record at P+0x8c in both cases. Only a
            // nonzero R has its words 0x24, 0x28 and 0x2c copied to that record's 0x8, 0xc and
            // 0x10, followed by the calls with (4, 1) and (0xda, 1).
            if (c.V0 == 0) {
                mem.WriteU32(c.V1 + (uint)0, c.V0);
            } else {
                mem.WriteU32(c.V1 + (uint)0, c.V0);
                c.V1 = unchecked((uint)mem.ReadU32(c.A0 + (uint)0x8c));
                c.V0 = unchecked((uint)mem.ReadU32(c.V1 + (uint)0));
                c.V0 = unchecked((uint)mem.ReadU32(c.V0 + (uint)0x24));
                mem.WriteU32(c.V1 + (uint)0x8, c.V0);
                c.V1 = unchecked((uint)mem.ReadU32(c.A0 + (uint)0x8c));
                c.V0 = unchecked((uint)mem.ReadU32(c.V1 + (uint)0));
                c.V0 = unchecked((uint)mem.ReadU32(c.V0 + (uint)0x28));
                mem.WriteU32(c.V1 + (uint)0xc, c.V0);
                c.V1 = unchecked((uint)mem.ReadU32(c.A0 + (uint)0x8c));
                c.V0 = unchecked((uint)mem.ReadU32(c.V1 + (uint)0));
                c.A1 = 0x1;
                c.V0 = unchecked((uint)mem.ReadU32(c.V0 + (uint)0x2c));
                c.A0 = 0x4;
                mem.WriteU32(c.V1 + (uint)0x10, c.V0);
                c.RA = 0x80011274;
                func_80046D74(c, m);
                c.A0 = 0xda;
                c.A1 = 0x1;
                c.RA = 0x80011280;
                func_80048548(c, m);
            }
            // V0 is cleared only on this path; the func_8003F70C path returns whatever that call
            // left in V0.
            c.V0 = 0;
        } else {
            c.A0 = 0;
            c.RA = 0x800111ec;
            func_8003F70C(c, m);
        }
        c.RA = unchecked((uint)mem.ReadU32(c.SP + (uint)0x2c));
        c.S2 = unchecked((uint)mem.ReadU32(c.SP + (uint)0x28));
        c.S1 = unchecked((uint)mem.ReadU32(c.SP + (uint)0x24));
        c.S0 = unchecked((uint)mem.ReadU32(c.SP + (uint)0x20));
        c.SP = c.SP + (uint)0x30;
    }

    /// <summary>
    /// Repeats the last steps of the nonzero-R branch of func_80011070. It stores word 0x2c of the
    /// record at V0 into V1+0x10, calls func_80046D74(4, 1) and func_80048548(0xda, 1), sets V0 = 0
    /// and pops the caller's 0x30-byte frame. On entry V0 must hold R and V1 the record taken from
    /// P+0x8c.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011260_pg(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.A1 = 0x1;
        c.V0 = unchecked((uint)mem.ReadU32(c.V0 + (uint)0x2c));
        c.A0 = 0x4;
        mem.WriteU32(c.V1 + (uint)0x10, c.V0);
        c.RA = 0x80011274;
        func_80046D74(c, m);
        c.A0 = 0xda;
        c.A1 = 0x1;
        c.RA = 0x80011280;
        func_80048548(c, m);
        c.V0 = 0;
        c.RA = unchecked((uint)mem.ReadU32(c.SP + (uint)0x2c));
        c.S2 = unchecked((uint)mem.ReadU32(c.SP + (uint)0x28));
        c.S1 = unchecked((uint)mem.ReadU32(c.SP + (uint)0x24));
        c.S0 = unchecked((uint)mem.ReadU32(c.SP + (uint)0x20));
        c.SP = c.SP + (uint)0x30;
    }

    /// <summary>
    /// Drops a 0x30-byte frame without reloading RA or S0–S2. It then passes control through the
    /// dispatcher to address 0x8001129c, with all other registers as they stand.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011298_pg(CpuContext c, IMemory m) {
        c.SP = c.SP + (uint)0x30;
        Dispatcher.Call(c, m, 0x8001129c);
    }

    /// <summary>
    /// Pushes a 0x60-byte frame and repositions O much as func_80011070 does. Here O+0x28 is
    /// adjusted from a vector derived from Q through func_800A45E8 and func_800A65F8, and O+0x2a is
    /// copied from Q+0x42. It finishes with a call to func_8003FC08.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001129C_pg(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP -= (uint)0x60;
        mem.WriteU32(c.SP + (uint)0x58, (uint)c.S2);
        c.S2 = 0x1f800000;
        mem.WriteU32(c.SP + (uint)0x54, (uint)c.S1);
        c.S1 = c.SP + (uint)0x30;
        c.V0 = unchecked((uint)mem.ReadU32(c.S2 + (uint)0xa4));
        c.A1 = c.S1;
        mem.WriteU32(c.SP + (uint)0x5c, (uint)c.RA);
        mem.WriteU32(c.SP + (uint)0x50, (uint)c.S0);
        c.S0 = unchecked((uint)mem.ReadU32(c.V0 + (uint)0x90));
        // func_800A45E8 receives P+0x10 and the local buffer at SP+0x30 (S1), which spans 0x20
        // bytes up to the saved registers. That same buffer is later the first argument of
        // func_800A65F8.
        c.A0 = c.V0 + (uint)0x10;
        c.RA = 0x800112cc;
        func_800A45E8(c, m);
        c.V1 = unchecked((uint)mem.ReadU32(c.S2 + (uint)0xa4));
        c.V0 = unchecked((uint)mem.ReadU32(c.V1 + (uint)0x80));
        c.V0 = unchecked((uint)mem.ReadU32(c.V0 + (uint)0x48));
        // Q's words 0x48, 0x4c and 0x50 are shifted right arithmetically by 8 into SP+0x20..0x28,
        // so negative values round down. For example, 0x1280 becomes 0x12 and -0x180 becomes -2.
        // func_800A65F8 gets this vector as both A1 and A2.
        c.V0 = unchecked((uint)((int)c.V0 >> 8));
        mem.WriteU32(c.SP + (uint)0x20, (uint)c.V0);
        c.V0 = unchecked((uint)mem.ReadU32(c.V1 + (uint)0x80));
        c.V0 = unchecked((uint)mem.ReadU32(c.V0 + (uint)0x4c));
        c.A0 = c.S1;
        c.V0 = unchecked((uint)((int)c.V0 >> 8));
        mem.WriteU32(c.SP + (uint)0x24, (uint)c.V0);
        c.V0 = unchecked((uint)mem.ReadU32(c.V1 + (uint)0x80));
        c.A1 = c.SP + (uint)0x20;
        c.V0 = unchecked((uint)mem.ReadU32(c.V0 + (uint)0x50));
        c.A2 = c.A1;
        c.V0 = unchecked((uint)((int)c.V0 >> 8));
        mem.WriteU32(c.SP + (uint)0x28, (uint)c.V0);
        c.RA = 0x80011320;
        func_800A65F8(c, m);
        // Only the third word after the call is used: O+0x28 += (-z) >> 4, wrapped to 12 bits.
        // Example: z = 0x100 with O+0x28 = 5 gives 5 - 0x10 = -11, stored as 0xff5.
        c.V0 = unchecked((uint)mem.ReadU32(c.SP + (uint)0x28));
        c.V1 = unchecked((ushort)mem.ReadU16(c.S0 + (uint)0x28));
        c.A1 = unchecked((uint)mem.ReadU32(c.S2 + (uint)0xa4));
        c.V0 = 0u - c.V0;
        c.V0 = unchecked((uint)((int)c.V0 >> 4));
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 & 0xfff;
        mem.WriteU16(c.S0 + (uint)0x28, (ushort)(c.V1));
        c.V0 = unchecked((uint)mem.ReadU32(c.A1 + (uint)0x80));
        c.A2 = 0x800e0000;
        c.V0 = unchecked((ushort)mem.ReadU16(c.V0 + (uint)0x42));
        c.A2 = c.A2 - (uint)0x2b28;
        mem.WriteU16(c.S0 + (uint)0x2a, (ushort)(c.V0));
        // The table indices here are 4n, 8n + 17 and 4n + 33 (mod 64), where n = -(P+0x62). The
        // middle index uses a shift of 3 where func_80011070 uses 2, so n = 1 selects entry 25
        // here rather than 21.
        c.V0 = unchecked((uint)(short)mem.ReadU16(c.A1 + (uint)0x62));
        c.A0 = c.S0 + (uint)0x28;
        c.V0 = 0u - c.V0;
        c.V0 = c.V0 << 4;
        c.V0 = c.V0 & 0xf0;
        c.V0 = c.V0 + c.A2;
        c.V0 = unchecked((uint)mem.ReadU32(c.V0));
        c.V1 = unchecked((uint)mem.ReadU32(c.S0 + (uint)0));
        c.V0 = unchecked((uint)((int)c.V0 >> 5));
        c.V1 = c.V1 + c.V0;
        mem.WriteU32(c.SP + (uint)0x10, (uint)c.V1);
        c.V0 = unchecked((uint)(short)mem.ReadU16(c.A1 + (uint)0x62));
        c.S1 = c.S0 + (uint)0x8;
        c.V0 = 0u - c.V0;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + (uint)0x11;
        c.V0 = c.V0 & 0x3f;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A2;
        c.V0 = unchecked((uint)mem.ReadU32(c.V0));
        c.V1 = unchecked((uint)mem.ReadU32(c.S0 + (uint)0));
        c.V0 = unchecked((uint)((int)c.V0 >> 5));
        c.V1 = c.V1 + c.V0;
        mem.WriteU32(c.SP + (uint)0x14, (uint)c.V1);
        c.V0 = unchecked((uint)(short)mem.ReadU16(c.A1 + (uint)0x62));
        c.A1 = c.S1;
        c.V0 = 0u - c.V0;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + (uint)0x21;
        c.V0 = c.V0 & 0x3f;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A2;
        c.V0 = unchecked((uint)mem.ReadU32(c.V0));
        c.V1 = unchecked((uint)mem.ReadU32(c.S0 + (uint)0));
        c.V0 = unchecked((uint)((int)c.V0 >> 5));
        c.V1 = c.V1 + c.V0;
        mem.WriteU32(c.SP + (uint)0x18, (uint)c.V1);
        c.RA = 0x800113ec;
        func_800A7C4C(c, m);
        c.A0 = c.S1;
        c.A1 = c.SP + (uint)0x10;
        c.RA = 0x800113f8;
        func_800A8C80(c, m);
        // Copies P+0x24..0x2c into O+0x1c..0x24 and subtracts (35 * O+0) >> 11 from O+0x20, the
        // same way as func_80011070.
        c.V1 = unchecked((uint)mem.ReadU32(c.S2 + (uint)0xa4));
        c.V0 = unchecked((uint)mem.ReadU32(c.V1 + (uint)0x24));
        mem.WriteU32(c.S0 + (uint)0x1c, c.V0);
        c.V0 = unchecked((uint)mem.ReadU32(c.V1 + (uint)0x28));
        mem.WriteU32(c.S0 + (uint)0x20, c.V0);
        c.V0 = unchecked((uint)mem.ReadU32(c.V1 + (uint)0x2c));
        c.V1 = unchecked((uint)mem.ReadU32(c.S0 + (uint)0));
        mem.WriteU32(c.S0 + (uint)0x24, c.V0);
        c.V0 = c.V1 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 - c.V1;
        c.V1 = unchecked((uint)mem.ReadU32(c.S0 + (uint)0x20));
        c.V0 = unchecked((uint)((int)c.V0 >> 11));
        c.V1 = c.V1 - c.V0;
        mem.WriteU32(c.S0 + (uint)0x20, c.V1);
        // A0–A3 are not set again after func_800A8C80, so func_8003FC08 receives whatever values
        // that call left in them.
        c.RA = 0x80011448;
        func_8003FC08(c, m);
        c.RA = unchecked((uint)mem.ReadU32(c.SP + (uint)0x5c));
        c.S2 = unchecked((uint)mem.ReadU32(c.SP + (uint)0x58));
        c.S1 = unchecked((uint)mem.ReadU32(c.SP + (uint)0x54));
        c.S0 = unchecked((uint)mem.ReadU32(c.SP + (uint)0x50));
        c.SP = c.SP + (uint)0x60;
    }

    /// <summary>
    /// Advances or caps the word at O+0, then repositions O as func_8001129C_pg does but with
    /// different table indices. When byte 6 of the record at P+0xc is not 4, it also sets bit
    /// 0x1000 in Q's first word and calls func_80040188. It pushes and pops its own 0x60-byte
    /// frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011460(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = 0x1f800000;
        c.V0 = unchecked((uint)mem.ReadU32(c.V0 + 0xa4));
        c.SP -= (uint)0x60;
        mem.WriteU32(c.SP + (uint)0x5c, (uint)c.RA);
        mem.WriteU32(c.SP + (uint)0x58, (uint)c.S2);
        mem.WriteU32(c.SP + (uint)0x54, (uint)c.S1);
        mem.WriteU32(c.SP + (uint)0x50, (uint)c.S0);
        c.S2 = unchecked((uint)mem.ReadU32(c.V0 + (uint)0x90));
        c.V1 = unchecked((uint)mem.ReadU32(c.S2 + (uint)0));
        // The compare is signed. While O+0 is below 0x1200, including any negative value, it grows
        // by the word at O+4; for example, 0x11f0 + 0x20 = 0x1210, which sends the next call down
        // the other branch. At or above 0x1200, O+0 stays unchanged and func_80046D74(0xb, 1) is
        // called on every call instead.
        c.V0 = unchecked((int)c.V1 < 0x1200 ? 1U : 0U);
        if (c.V0 != 0) {
            c.V0 = unchecked((uint)mem.ReadU32(c.S2 + (uint)0x4));
            c.V0 = c.V1 + c.V0;
            mem.WriteU32(c.S2 + (uint)0, (uint)c.V0);
        } else {
            c.A0 = 0xb;
            c.A1 = 0x1;
            c.RA = 0x800114b8;
            func_80046D74(c, m);
        }
        c.S1 = 0x1f800000;
        c.S0 = c.SP + (uint)0x30;
        c.A0 = unchecked((uint)mem.ReadU32(c.S1 + (uint)0xa4));
        c.A1 = c.S0;
        c.A0 = c.A0 + (uint)0x10;
        c.RA = 0x800114d0;
        func_800A45E8(c, m);
        c.V1 = unchecked((uint)mem.ReadU32(c.S1 + (uint)0xa4));
        c.V0 = unchecked((uint)mem.ReadU32(c.V1 + (uint)0x80));
        c.V0 = unchecked((uint)mem.ReadU32(c.V0 + (uint)0x48));
        c.V0 = unchecked((uint)((int)c.V0 >> 8));
        mem.WriteU32(c.SP + (uint)0x20, (uint)c.V0);
        c.V0 = unchecked((uint)mem.ReadU32(c.V1 + (uint)0x80));
        c.V0 = unchecked((uint)mem.ReadU32(c.V0 + (uint)0x4c));
        c.A0 = c.S0;
        c.V0 = unchecked((uint)((int)c.V0 >> 8));
        mem.WriteU32(c.SP + (uint)0x24, (uint)c.V0);
        c.V0 = unchecked((uint)mem.ReadU32(c.V1 + (uint)0x80));
        c.A1 = c.SP + (uint)0x20;
        c.V0 = unchecked((uint)mem.ReadU32(c.V0 + (uint)0x50));
        c.A2 = c.A1;
        c.V0 = unchecked((uint)((int)c.V0 >> 8));
        mem.WriteU32(c.SP + (uint)0x28, (uint)c.V0);
        c.RA = 0x80011524;
        func_800A65F8(c, m);
        c.V0 = unchecked((uint)mem.ReadU32(c.SP + (uint)0x28));
        c.V1 = unchecked((ushort)mem.ReadU16(c.S2 + (uint)0x28));
        c.A1 = unchecked((uint)mem.ReadU32(c.S1 + (uint)0xa4));
        c.V0 = 0u - c.V0;
        c.V0 = unchecked((uint)((int)c.V0 >> 4));
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 & 0xfff;
        mem.WriteU16(c.S2 + (uint)0x28, (ushort)(c.V1));
        c.V0 = unchecked((uint)mem.ReadU32(c.A1 + (uint)0x80));
        c.A2 = 0x800e0000;
        c.V0 = unchecked((ushort)mem.ReadU16(c.V0 + (uint)0x42));
        c.A2 = c.A2 - (uint)0x2b28;
        mem.WriteU16(c.S2 + (uint)0x2a, (ushort)(c.V0));
        // The indices here are 8n, 8n + 17 and 8n + 33 (mod 64). The first comes from byte offset
        // (n << 5) & 0xe0, so it is a multiple of 8 between 0 and 56. The sums use O+0 after the
        // update above.
        c.V0 = unchecked((uint)(short)mem.ReadU16(c.A1 + (uint)0x62));
        c.A0 = c.S2 + (uint)0x28;
        c.V0 = 0u - c.V0;
        c.V0 = c.V0 << 5;
        c.V0 = c.V0 & 0xe0;
        c.V0 = c.V0 + c.A2;
        c.V0 = unchecked((uint)mem.ReadU32(c.V0));
        c.V1 = unchecked((uint)mem.ReadU32(c.S2 + (uint)0));
        c.V0 = unchecked((uint)((int)c.V0 >> 5));
        c.V1 = c.V1 + c.V0;
        mem.WriteU32(c.SP + (uint)0x10, (uint)c.V1);
        c.V0 = unchecked((uint)(short)mem.ReadU16(c.A1 + (uint)0x62));
        c.S0 = c.S2 + (uint)0x8;
        c.V0 = 0u - c.V0;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + (uint)0x11;
        c.V0 = c.V0 & 0x3f;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A2;
        c.V0 = unchecked((uint)mem.ReadU32(c.V0));
        c.V1 = unchecked((uint)mem.ReadU32(c.S2 + (uint)0));
        c.V0 = unchecked((uint)((int)c.V0 >> 5));
        c.V1 = c.V1 + c.V0;
        mem.WriteU32(c.SP + (uint)0x14, (uint)c.V1);
        c.V0 = unchecked((uint)(short)mem.ReadU16(c.A1 + (uint)0x62));
        c.A1 = c.S0;
        c.V0 = 0u - c.V0;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + (uint)0x21;
        c.V0 = c.V0 & 0x3f;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A2;
        c.V0 = unchecked((uint)mem.ReadU32(c.V0));
        c.V1 = unchecked((uint)mem.ReadU32(c.S2 + (uint)0));
        c.V0 = unchecked((uint)((int)c.V0 >> 5));
        c.V1 = c.V1 + c.V0;
        mem.WriteU32(c.SP + (uint)0x18, (uint)c.V1);
        c.RA = 0x800115f0;
        func_800A7C4C(c, m);
        c.A0 = c.S0;
        c.A1 = c.SP + (uint)0x10;
        c.RA = 0x800115fc;
        func_800A8C80(c, m);
        // Same copy and (35 * v) >> 11 reduction of O+0x20 as in the other methods, with v being
        // the updated O+0.
        c.A0 = unchecked((uint)mem.ReadU32(c.S1 + (uint)0xa4));
        c.V1 = unchecked((uint)mem.ReadU32(c.S2 + (uint)0));
        c.V0 = unchecked((uint)mem.ReadU32(c.A0 + (uint)0x24));
        mem.WriteU32(c.S2 + (uint)0x1c, c.V0);
        c.V0 = unchecked((uint)mem.ReadU32(c.A0 + (uint)0x28));
        mem.WriteU32(c.S2 + (uint)0x20, c.V0);
        c.V0 = unchecked((uint)mem.ReadU32(c.A0 + (uint)0x2c));
        mem.WriteU32(c.S2 + (uint)0x24, c.V0);
        c.V0 = c.V1 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 - c.V1;
        c.V1 = unchecked((uint)mem.ReadU32(c.S2 + (uint)0x20));
        c.V0 = unchecked((uint)((int)c.V0 >> 11));
        c.V1 = c.V1 - c.V0;
        mem.WriteU32(c.S2 + (uint)0x20, c.V1);
        c.V0 = unchecked((uint)mem.ReadU32(c.A0 + (uint)0xc));
        c.V1 = unchecked((uint)mem.ReadU8(c.V0 + (uint)0x6));
        c.V0 = 0x4;
        // V0 is cleared on both paths. For values other than 4, the code also sets bit 12 (0x1000)
        // of the word at offset 0 of Q before calling func_80040188.
        if (c.V1 == c.V0) {
            c.V0 = 0;
        } else {
            c.V0 = 0;
            c.V1 = unchecked((uint)mem.ReadU32(c.A0 + (uint)0x80));
            c.V0 = unchecked((uint)mem.ReadU32(c.V1 + (uint)0));
            c.V0 = c.V0 | 0x1000;
            mem.WriteU32(c.V1 + (uint)0, c.V0);
            c.RA = 0x8001167c;
            func_80040188(c, m);
        }
        c.RA = unchecked((uint)mem.ReadU32(c.SP + (uint)0x5c));
        c.S2 = unchecked((uint)mem.ReadU32(c.SP + (uint)0x58));
        c.S1 = unchecked((uint)mem.ReadU32(c.SP + (uint)0x54));
        c.S0 = unchecked((uint)mem.ReadU32(c.SP + (uint)0x50));
        c.SP = c.SP + (uint)0x60;
    }
}
