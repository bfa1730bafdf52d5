/*
 * Runs game routines over an emulated register set and memory. `CpuContext` holds the registers,
 * and `PSMemory` handles every load and store. Arguments go in A0–A3 and stack slots, and results
 * come back in V0. S0, S1 and RA are saved to and restored from the stack frame, so callers see
 * them unchanged. Three entry points share one body that adds table-scaled offsets to a base word.
 * `func_80015E28` fills the object reached through word +144 of the block at the pointer stored at
 * offset 164 from a fixed base. `func_800160F4` and its later entry `func_80016108_ps` advance
 * that same object each call, and `func_80015F74_ps` acts on a state byte of that block.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
namespace Recompiled {
    public static partial class MediEvil_ps {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015CE8(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            // A3 is the shift for the second table term, and A2 (A3+1) is the shift for the first.
            // The sibling entries differ only in this value (4 and 7).
            c.A3 = 12u;
            // A1 becomes the base of a table of 4-byte entries at the sum of these two constants.
            // Only the first halfword of each entry is read, as a signed value.
            c.A1 = 2148401152u;
            c.A1 = c.A1 + 4576u;
            c.A2 = c.A3 + 1u;
            c.V0 = a.ReadU16(c.S0 + 36u);
            c.V1 = a.ReadU32(c.S0 + 32u);
            // Masking to 12 bits keeps the index in 0..4095, and shifting left by 2 turns it into
            // a byte offset. For example, halfword 0x1005 gives index 5, which is offset 20 from
            // the table base.
            c.V0 = c.V0 & 4095u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A1;
            // The cast through short sign-extends the entry, so the arithmetic shift below keeps
            // negatives negative. For example, -4096 >> 13 gives -1, while 8192 >> 12 gives 2.
            c.A0 = (uint)(short)a.ReadU16(c.V0);
            c.V0 = a.ReadU16(c.S0 + 40u);
            c.A0 = (uint)((int)c.A0 >> ((int)c.A2 & 31));
            c.V0 = c.V0 & 4095u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A1;
            c.V0 = (uint)(short)a.ReadU16(c.V0);
            c.V1 = c.V1 + c.A0;
            c.V0 = (uint)((int)c.V0 >> ((int)c.A3 & 31));
            // First result = word at S0+32 + entry[S0+36] >> A2 + entry[S0+40] >> A3, stored in
            // the first of the three stack words.
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.SP + 16u, c.V1);
            c.V1 = a.ReadU16(c.S0 + 38u);
            c.V0 = a.ReadU16(c.S0 + 42u);
            // The second result uses the same base word at S0+32, but with the angles at S0+38 and
            // S0+42 and the same pair of shifts.
            c.A0 = a.ReadU32(c.S0 + 32u);
            c.V1 = c.V1 & 4095u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.A1;
            c.V0 = c.V0 & 4095u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A1;
            c.V1 = (uint)(short)a.ReadU16(c.V1);
            c.A1 = (uint)(short)a.ReadU16(c.V0);
            c.V0 = 4096u;
            // The third word of the block passed on is the constant 4096.
            a.WriteU32(c.SP + 24u, c.V0);
            c.V0 = 2148466688u;
            // A nonzero flag word at this fixed address makes the code refresh S0+44 before use.
            // When the flag is zero, the existing value at S0+44 is passed on.
            c.V0 = a.ReadU32(c.V0 - 4496u);
            c.V1 = (uint)((int)c.V1 >> ((int)c.A2 & 31));
            c.A0 = c.A0 + c.V1;
            c.A1 = (uint)((int)c.A1 >> ((int)c.A3 & 31));
            c.A0 = c.A0 + c.A1;
            if (c.V0 == 0u) {
                a.WriteU32(c.SP + 20u, c.A0);
            } else {
                a.WriteU32(c.SP + 20u, c.A0);
                // The call gets the shared block pointer in A0, the halfword at S0+24 in A1 and 0
                // in A2. Its V0 result replaces the word at S0+44.
                c.V0 = 528482304u;
                c.A0 = a.ReadU32(c.V0 + 164u);
                c.A1 = a.ReadU16(c.S0 + 24u);
                c.A2 = 0u;
                c.RA = 2147573168u;
                MediEvil_game.func_8003B394(c, m);
                a.WriteU32(c.S0 + 44u, c.V0);
            }
            // The word at S0+44 and the address of the three-word block at SP+16 are the two
            // arguments.
            c.A0 = a.ReadU32(c.S0 + 44u);
            c.A1 = c.SP + 16u;
            c.RA = 2147573184u;
            MediEvil_game.func_800A8C80(c, m);
            c.RA = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 40u;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015CF0(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.A3 = 4u;
            c.A1 = 2148401152u;
            c.A1 = c.A1 + 4576u;
            c.A2 = c.A3 + 1u;
            c.V0 = a.ReadU16(c.S0 + 36u);
            c.V1 = a.ReadU32(c.S0 + 32u);
            c.V0 = c.V0 & 4095u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A1;
            c.A0 = (uint)(short)a.ReadU16(c.V0);
            c.V0 = a.ReadU16(c.S0 + 40u);
            c.A0 = (uint)((int)c.A0 >> ((int)c.A2 & 31));
            c.V0 = c.V0 & 4095u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A1;
            c.V0 = (uint)(short)a.ReadU16(c.V0);
            c.V1 = c.V1 + c.A0;
            c.V0 = (uint)((int)c.V0 >> ((int)c.A3 & 31));
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.SP + 16u, c.V1);
            c.V1 = a.ReadU16(c.S0 + 38u);
            c.V0 = a.ReadU16(c.S0 + 42u);
            c.A0 = a.ReadU32(c.S0 + 32u);
            c.V1 = c.V1 & 4095u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.A1;
            c.V0 = c.V0 & 4095u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A1;
            c.V1 = (uint)(short)a.ReadU16(c.V1);
            c.A1 = (uint)(short)a.ReadU16(c.V0);
            c.V0 = 4096u;
            a.WriteU32(c.SP + 24u, c.V0);
            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 - 4496u);
            c.V1 = (uint)((int)c.V1 >> ((int)c.A2 & 31));
            c.A0 = c.A0 + c.V1;
            c.A1 = (uint)((int)c.A1 >> ((int)c.A3 & 31));
            c.A0 = c.A0 + c.A1;
            if (c.V0 == 0u) {
                a.WriteU32(c.SP + 20u, c.A0);
            } else {
                a.WriteU32(c.SP + 20u, c.A0);
                c.V0 = 528482304u;
                c.A0 = a.ReadU32(c.V0 + 164u);
                c.A1 = a.ReadU16(c.S0 + 24u);
                c.A2 = 0u;
                c.RA = 2147573168u;
                MediEvil_game.func_8003B394(c, m);
                a.WriteU32(c.S0 + 44u, c.V0);
            }
            c.A0 = a.ReadU32(c.S0 + 44u);
            c.A1 = c.SP + 16u;
            c.RA = 2147573184u;
            MediEvil_game.func_800A8C80(c, m);
            c.RA = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 40u;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015CF8(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.A3 = 7u;
            c.A1 = 2148401152u;
            c.A1 = c.A1 + 4576u;
            c.A2 = c.A3 + 1u;
            c.V0 = a.ReadU16(c.S0 + 36u);
            c.V1 = a.ReadU32(c.S0 + 32u);
            c.V0 = c.V0 & 4095u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A1;
            c.A0 = (uint)(short)a.ReadU16(c.V0);
            c.V0 = a.ReadU16(c.S0 + 40u);
            c.A0 = (uint)((int)c.A0 >> ((int)c.A2 & 31));
            c.V0 = c.V0 & 4095u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A1;
            c.V0 = (uint)(short)a.ReadU16(c.V0);
            c.V1 = c.V1 + c.A0;
            c.V0 = (uint)((int)c.V0 >> ((int)c.A3 & 31));
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.SP + 16u, c.V1);
            c.V1 = a.ReadU16(c.S0 + 38u);
            c.V0 = a.ReadU16(c.S0 + 42u);
            c.A0 = a.ReadU32(c.S0 + 32u);
            c.V1 = c.V1 & 4095u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.A1;
            c.V0 = c.V0 & 4095u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A1;
            c.V1 = (uint)(short)a.ReadU16(c.V1);
            c.A1 = (uint)(short)a.ReadU16(c.V0);
            c.V0 = 4096u;
            a.WriteU32(c.SP + 24u, c.V0);
            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 - 4496u);
            c.V1 = (uint)((int)c.V1 >> ((int)c.A2 & 31));
            c.A0 = c.A0 + c.V1;
            c.A1 = (uint)((int)c.A1 >> ((int)c.A3 & 31));
            c.A0 = c.A0 + c.A1;
            if (c.V0 == 0u) {
                a.WriteU32(c.SP + 20u, c.A0);
            } else {
                a.WriteU32(c.SP + 20u, c.A0);
                c.V0 = 528482304u;
                c.A0 = a.ReadU32(c.V0 + 164u);
                c.A1 = a.ReadU16(c.S0 + 24u);
                c.A2 = 0u;
                c.RA = 2147573168u;
                MediEvil_game.func_8003B394(c, m);
                a.WriteU32(c.S0 + 44u, c.V0);
            }
            c.A0 = a.ReadU32(c.S0 + 44u);
            c.A1 = c.SP + 16u;
            c.RA = 2147573184u;
            MediEvil_game.func_800A8C80(c, m);
            c.RA = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 40u;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015DD0(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.A0 = a.ReadU32(c.V0 + 144u);
            c.A0 = c.A0 + 92u;
            c.RA = 2147573228u;
            MediEvil_game.func_8008CFE0(c, m);
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015DFC(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.A0 = a.ReadU32(c.V0 + 144u);
            c.A0 = c.A0 + 92u;
            c.RA = 2147573272u;
            MediEvil_game.func_8008C7E4(c, m);
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015E28(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 48u;
            a.WriteU32(c.SP + 36u, c.S1);
            c.S1 = 528482304u;
            c.V0 = a.ReadU32(c.S1 + 164u);
            a.WriteU32(c.SP + 40u, c.RA);
            a.WriteU32(c.SP + 32u, c.S0);
            // S0 is the object whose pointer sits at word +144 of the shared block. The call at
            // 245 passes A0=1 and A1=1.
            c.S0 = a.ReadU32(c.V0 + 144u);
            c.RA = 2147573324u;
            MediEvil_game.func_80047FC8(c, m);
            c.A0 = 0u;
            c.RA = 2147573332u;
            MediEvil_game.func_800482FC(c, m);
            c.A0 = 1u;
            c.A1 = c.A0;
            c.RA = 2147573344u;
            MediEvil_game.func_80046D74(c, m);
            c.V1 = a.ReadU32(c.S1 + 164u);
            c.V0 = a.ReadU32(c.V1 + 12u);
            // Clears halfword +98 of the shared block, the same field `func_80015F74_ps` later
            // sets to 90.
            a.WriteU16(c.V1 + 98u, (ushort)0);
            c.V0 = a.ReadU8(c.V0 + 16u);
            // Each of the three bytes at offsets 16–18 of the structure at block+12 is scaled by
            // 16 into a halfword. For example, byte 3 becomes 48. The three halfwords at SP+16 go
            // to `func_800A7A3C` together with object+28.
            c.V0 = c.V0 << 4;
            a.WriteU16(c.SP + 16u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.V1 + 12u);
            c.V0 = a.ReadU8(c.V0 + 17u);
            c.V0 = c.V0 << 4;
            a.WriteU16(c.SP + 18u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.V1 + 12u);
            c.A0 = c.SP + 16u;
            c.V0 = a.ReadU8(c.V0 + 18u);
            c.A1 = c.S0 + 28u;
            c.V0 = c.V0 << 4;
            a.WriteU16(c.SP + 20u, (ushort)c.V0);
            c.RA = 2147573428u;
            MediEvil_game.func_800A7A3C(c, m);
            c.V1 = a.ReadU32(c.S1 + 164u);
            c.V0 = a.ReadU32(c.V1 + 36u);
            // Copies three consecutive words from block+36..44 into object+48..56.
            a.WriteU32(c.S0 + 48u, c.V0);
            c.V0 = a.ReadU32(c.V1 + 40u);
            a.WriteU32(c.S0 + 52u, c.V0);
            c.V0 = a.ReadU32(c.V1 + 44u);
            a.WriteU32(c.S0 + 56u, c.V0);
            c.V0 = a.ReadU16(c.V1 + 90u);
            c.A0 = 0u;
            // A0 is 0 here, so the word at object+0 starts at 0. Halfword +90 of the block is
            // copied to object+4, and `func_800160F4` compares against that copy to spot changes.
            a.WriteU32(c.S0, c.A0);
            a.WriteU16(c.S0 + 4u, (ushort)c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.V1 + 90u);
            // The signed 64-bit product is split into LO and HI, and only LO is used. Because A0
            // is 0, the value stored at object+8 is 0.
            long b = (long)(int)c.V0 * (long)(int)c.A0;
            c.LO = (uint)b;
            c.HI = (uint)(b >> 32);
            c.A2 = c.LO;
            c.V0 = (uint)((int)c.A2 >> 16);
            a.WriteU32(c.S0 + 8u, c.V0);
            c.RA = 2147573516u;
            MediEvil_game.func_800A43B8(c, m);
            // Four results of `func_800A43B8` are masked to 0..4095 and stored as halfwords at
            // object+12, +14, +20 and +22. Object+16 and object+24 are cleared between them.
            c.V0 = c.V0 & 4095u;
            a.WriteU16(c.S0 + 12u, (ushort)c.V0);
            c.RA = 2147573528u;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 4095u;
            a.WriteU16(c.S0 + 14u, (ushort)c.V0);
            a.WriteU16(c.S0 + 16u, (ushort)0);
            c.RA = 2147573544u;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 4095u;
            a.WriteU16(c.S0 + 20u, (ushort)c.V0);
            c.RA = 2147573556u;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 4095u;
            a.WriteU16(c.S0 + 22u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.S1 + 164u);
            a.WriteU16(c.S0 + 24u, (ushort)0);
            c.V0 = a.ReadU32(c.V0 + 12u);
            c.A0 = 2147614720u;
            c.V0 = a.ReadU16(c.V0 + 48u);
            c.A0 = c.A0 - 15692u;
            // Halfword +48 of the structure at block+12 is copied into a halfword 8 bytes past
            // this fixed address.
            a.WriteU16(c.A0 + 8u, (ushort)c.V0);
            c.RA = 2147573596u;
            MediEvil_game.func_80094F98(c, m);
            // The V0 result of `func_80094F98` is kept at object+60, and `func_800160F4` passes it
            // back as its first argument.
            a.WriteU32(c.S0 + 60u, c.V0);
            c.RA = a.ReadU32(c.SP + 40u);
            c.S1 = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 48u;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015F74_ps(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 40u;
            a.WriteU32(c.SP + 28u, c.S1);
            c.S1 = 528482304u;
            c.V0 = 2148466688u;
            c.A2 = c.V0 - 5844u;
            c.A1 = a.ReadU32(c.S1 + 164u);
            c.V0 = 6u;
            a.WriteU32(c.SP + 32u, c.RA);
            a.WriteU32(c.SP + 24u, c.S0);
            c.S0 = a.ReadU32(c.A2 + 76u);
            c.V1 = a.ReadU32(c.A1 + 12u);
            c.A3 = a.ReadU32(c.A1 + 144u);
            c.A0 = (uint)(sbyte)a.ReadU8(c.A1 + 92u);
            // In both branches V1 is set to the structure at block+12 plus 48. A1 is block+16 and
            // A0 is the first word at S0.
            if (c.A0 == c.V0) {
                c.V1 = c.V1 + 48u;
                c.A0 = a.ReadU32(c.S0);
                c.A1 = c.A1 + 16u;
                c.A2 = 0u;
                c.RA = 2147573720u;
                // In case 6, `func_800182C8` runs with A2=0, then `func_80046F04` runs.
                func_800182C8(c, m);
                c.RA = 2147573728u;
                MediEvil_game.func_80046F04(c, m);
            } else {
                c.V1 = c.V1 + 48u;
                c.V0 = 11u;
                if (c.A0 == c.V0) {
                    // In case 11, the counter word at S0+16 is decremented first. The later tests
                    // use the decremented value.
                    c.V0 = a.ReadU32(c.S0 + 16u);
                    c.V0 = c.V0 - 1u;
                    a.WriteU32(c.S0 + 16u, c.V0);
                    c.V0 = a.ReadU16(c.V1 + 4u);
                    // If the halfword at (block+12 structure)+52 is nonzero, it is used as an
                    // offset from the fixed address in A2. Byte 1 is stored 8 bytes past that
                    // point. When the halfword is zero, nothing is written.
                    if (c.V0 == 0u) {
                        c.V0 = c.V0 + c.A2;
                    } else {
                        c.V0 = c.V0 + c.A2;
                        c.V1 = 1u;
                        a.WriteU8(c.V0 + 8u, (byte)c.V1);
                    }
                    c.A1 = a.ReadU32(c.S1 + 164u);
                    c.A2 = 1u;
                    // Clears word +8 of the object at block+144. It then sets bit 4096 in block
                    // word +80 and bit 64 in block word +76 before calling `func_800182C8` with
                    // A2=1.
                    a.WriteU32(c.A3 + 8u, 0u);
                    c.V0 = a.ReadU32(c.A1 + 80u);
                    c.V1 = a.ReadU32(c.A1 + 76u);
                    c.V0 = c.V0 | 4096u;
                    c.V1 = c.V1 | 64u;
                    a.WriteU32(c.A1 + 80u, c.V0);
                    a.WriteU32(c.A1 + 76u, c.V1);
                    c.A0 = a.ReadU32(c.S0);
                    c.A1 = c.A1 + 16u;
                    c.RA = 2147573824u;
                    func_800182C8(c, m);
                    c.V1 = a.ReadU32(c.S1 + 164u);
                    c.V0 = 90u;
                    // Halfword +98 of the block is set to 90.
                    a.WriteU16(c.V1 + 98u, (ushort)c.V0);
                    c.V0 = a.ReadU32(c.S0 + 16u);
                    // With the counter now zero, nothing further is called. Otherwise
                    // `func_80066E28` gets A0=144, zeros in A1–A3 and 0 in the stack argument.
                    if (c.V0 == 0u) {
                        c.A0 = 144u;
                    } else {
                        c.A0 = 144u;
                        c.A1 = 0u;
                        c.A2 = c.A1;
                        c.A3 = c.A1;
                        a.WriteU32(c.SP + 16u, 0u);
                        c.RA = 2147573872u;
                        MediEvil_game.func_80066E28(c, m);
                        c.V0 = a.ReadU32(c.S0 + 16u);
                        // The counter is re-read after the call, and only a nonzero value goes on.
                        // That value is stored at a fixed address, and the address is passed at
                        // SP+20 to `func_80078208`.
                        if (c.V0 == 0u) {
                            c.V1 = 2147614720u;
                        } else {
                            c.V1 = 2147614720u;
                            a.WriteU32(c.V1 - 18096u, c.V0);
                            c.V0 = a.ReadU32(c.S0 + 16u);
                            // A count of 1 (signed < 2) selects the word at the first fixed offset
                            // and stack argument 0. A count of 2 or more selects the word 4 bytes
                            // below it and stack argument 4096. A3 is 1048576 | 32896 in both
                            // cases.
                            c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
                            if (c.V0 != 0u) {
                                c.V1 = c.V1 - 18096u;
                                c.A1 = 0u;
                                c.A2 = c.A1;
                                c.A3 = 1048576u;
                                c.V0 = 2148401152u;
                                c.A0 = a.ReadU32(c.V0 - 25052u);
                                c.A3 = c.A3 | 32896u;
                                a.WriteU32(c.SP + 16u, 0u);
                            } else {
                                c.V1 = c.V1 - 18096u;
                                c.A1 = 0u;
                                c.A2 = c.A1;
                                c.A3 = 1048576u;
                                c.A3 = c.A3 | 32896u;
                                c.V0 = 2148401152u;
                                c.A0 = a.ReadU32(c.V0 - 25056u);
                                c.V0 = 4096u;
                                a.WriteU32(c.SP + 16u, c.V0);
                            }
                            a.WriteU32(c.SP + 20u, c.V1);
                            c.RA = 2147573984u;
                            MediEvil_game.func_80078208(c, m);
                        }
                    }
                }
            }
            c.RA = a.ReadU32(c.SP + 32u);
            c.S1 = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 40u;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800160F4(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 40u;
            a.WriteU32(c.SP + 28u, c.S1);
            c.S1 = 528482304u;
            c.V0 = a.ReadU32(c.S1 + 164u);
            a.WriteU32(c.SP + 32u, c.RA);
            a.WriteU32(c.SP + 24u, c.S0);
            c.S0 = a.ReadU32(c.V0 + 144u);
            c.A0 = 0u;
            c.RA = 2147574040u;
            MediEvil_game.func_800482FC(c, m);
            c.A1 = a.ReadU32(c.S1 + 164u);
            // The signed halfword at block+90 is compared with the copy at object+4. Object+8 is
            // recomputed only when the two differ.
            c.V1 = (uint)(short)a.ReadU16(c.S0 + 4u);
            c.V0 = (uint)(short)a.ReadU16(c.A1 + 90u);
            c.A0 = a.ReadU16(c.A1 + 90u);
            long b;
            if (c.V1 != c.V0) {
                a.WriteU16(c.S0 + 4u, (ushort)c.A0);
                c.V1 = (uint)(short)a.ReadU16(c.A1 + 90u);
                c.V0 = a.ReadU32(c.S0);
                // Object+8 = (signed block+90 × word at object+0) >> 16, using the low 32 bits of
                // the product. For example, 2 × 196608 = 393216, which gives 6.
                b = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)b;
                c.HI = (uint)(b >> 32);
                c.T0 = c.LO;
                c.V0 = (uint)((int)c.T0 >> 16);
                a.WriteU32(c.S0 + 8u, c.V0);
            }
            c.V0 = a.ReadU32(c.S1 + 164u);
            c.V0 = a.ReadU16(c.V0 + 90u);
            c.V1 = (uint)(short)a.ReadU16(c.S0 + 6u);
            // Shifting left 16 and then arithmetically right 18 sign-extends the low halfword and
            // divides by 4, rounding down. For example, 20 becomes a step of 5.
            c.V0 = c.V0 << 16;
            c.A0 = (uint)((int)c.V0 >> 18);
            c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
            // Steps below 2 (including zero and negatives) are forced to 1, so the phase always
            // moves forward.
            if (c.V0 != 0u) {
                c.V0 = c.V1 + 1u;
            } else {
                c.V0 = c.V1 + 1u;
                c.V0 = c.V1 + c.A0;
            }
            // The phase at object+6 wraps to 0..2047. For example, 2046 + 5 = 2051 becomes 3. Only
            // the first 2048 entries of the table are reached from here.
            c.V1 = c.V0 & 2047u;
            c.V0 = 2148401152u;
            c.V0 = c.V0 + 4576u;
            a.WriteU16(c.S0 + 6u, (ushort)c.V1);
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.S1 = 528482304u;
            c.V0 = a.ReadU32(c.S1 + 164u);
            c.V1 = (uint)(short)a.ReadU16(c.V1);
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 90u);
            // The signed table entry for the phase is multiplied by signed block+90 and shifted
            // right 7. It is then added to object+8 to form A1, and A0 is the stored object+60.
            long e = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)e;
            c.HI = (uint)(e >> 32);
            c.A0 = a.ReadU32(c.S0 + 60u);
            c.A1 = a.ReadU32(c.S0 + 8u);
            c.T0 = c.LO;
            c.A2 = (uint)((int)c.T0 >> 7);
            c.A1 = c.A1 + c.A2;
            c.RA = 2147574208u;
            func_80016560(c, m);
            c.V0 = a.ReadU16(c.S0 + 6u);
            c.V1 = c.V0 << 16;
            c.V0 = (uint)((int)c.V1 >> 16);
            // Only phases 0..63 (read back as a signed halfword) trigger `func_80066E28`. The call
            // gets A0=142, A2=block+36 and a stack argument of phase>>5 plus 55. That argument is
            // 55 for phases below 32 and 56 otherwise. For example, phase 40 gives 56.
            c.V0 = (uint)((int)c.V0 < 64 ? 1 : 0);
            if (c.V0 == 0u) {
                c.A0 = 142u;
            } else {
                c.A0 = 142u;
                c.A1 = 0u;
                c.V0 = (uint)((int)c.V1 >> 21);
                c.V0 = c.V0 + 55u;
                c.A2 = a.ReadU32(c.S1 + 164u);
                c.A3 = c.A1;
                a.WriteU32(c.SP + 16u, c.V0);
                c.A2 = c.A2 + 36u;
                c.RA = 2147574268u;
                MediEvil_game.func_80066E28(c, m);
            }
            c.RA = a.ReadU32(c.SP + 32u);
            c.S1 = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.V0 = 0u;
            c.SP = c.SP + 40u;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80016108_ps(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            a.WriteU32(c.SP + 24u, c.S0);
            c.S0 = a.ReadU32(c.V0 + 144u);
            c.A0 = 0u;
            c.RA = 2147574040u;
            MediEvil_game.func_800482FC(c, m);
            c.A1 = a.ReadU32(c.S1 + 164u);
            c.V1 = (uint)(short)a.ReadU16(c.S0 + 4u);
            c.V0 = (uint)(short)a.ReadU16(c.A1 + 90u);
            c.A0 = a.ReadU16(c.A1 + 90u);
            long b;
            if (c.V1 != c.V0) {
                a.WriteU16(c.S0 + 4u, (ushort)c.A0);
                c.V1 = (uint)(short)a.ReadU16(c.A1 + 90u);
                c.V0 = a.ReadU32(c.S0);
                b = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)b;
                c.HI = (uint)(b >> 32);
                c.T0 = c.LO;
                c.V0 = (uint)((int)c.T0 >> 16);
                a.WriteU32(c.S0 + 8u, c.V0);
            }
            c.V0 = a.ReadU32(c.S1 + 164u);
            c.V0 = a.ReadU16(c.V0 + 90u);
            c.V1 = (uint)(short)a.ReadU16(c.S0 + 6u);
            c.V0 = c.V0 << 16;
            c.A0 = (uint)((int)c.V0 >> 18);
            c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
            // Same step rule as `func_800160F4`: the step is (signed block+90) >> 2, and values
            // below 2 become 1.
            if (c.V0 != 0u) {
                c.V0 = c.V1 + 1u;
            } else {
                c.V0 = c.V1 + 1u;
                c.V0 = c.V1 + c.A0;
            }
            c.V1 = c.V0 & 2047u;
            c.V0 = 2148401152u;
            c.V0 = c.V0 + 4576u;
            a.WriteU16(c.S0 + 6u, (ushort)c.V1);
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.S1 = 528482304u;
            c.V0 = a.ReadU32(c.S1 + 164u);
            c.V1 = (uint)(short)a.ReadU16(c.V1);
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 90u);
            long e = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)e;
            c.HI = (uint)(e >> 32);
            c.A0 = a.ReadU32(c.S0 + 60u);
            c.A1 = a.ReadU32(c.S0 + 8u);
            c.T0 = c.LO;
            c.A2 = (uint)((int)c.T0 >> 7);
            c.A1 = c.A1 + c.A2;
            c.RA = 2147574208u;
            func_80016560(c, m);
            c.V0 = a.ReadU16(c.S0 + 6u);
            c.V1 = c.V0 << 16;
            c.V0 = (uint)((int)c.V1 >> 16);
            c.V0 = (uint)((int)c.V0 < 64 ? 1 : 0);
            // Same rule as before: phases below 64 call `func_80066E28` with stack argument 55 or
            // 56, and V0 is 0 on return.
            if (c.V0 == 0u) {
                c.A0 = 142u;
            } else {
                c.A0 = 142u;
                c.A1 = 0u;
                c.V0 = (uint)((int)c.V1 >> 21);
                c.V0 = c.V0 + 55u;
                c.A2 = a.ReadU32(c.S1 + 164u);
                c.A3 = c.A1;
                a.WriteU32(c.SP + 16u, c.V0);
                c.A2 = c.A2 + 36u;
                c.RA = 2147574268u;
                MediEvil_game.func_80066E28(c, m);
            }
            c.RA = a.ReadU32(c.SP + 32u);
            c.S1 = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.V0 = 0u;
            c.SP = c.SP + 40u;
        }
    }
}
