/*
 * Runs one update step on an object whose address is read from a pointer at a fixed base address
 * plus 164, at offset 144. It first takes a base position from that pointer, adds jitter from
 * repeated func_800A43B8 results, and passes it with a colour-like byte triple to func_80029338.
 * The object's word at +48 then picks one of two branches. At 1024 or below, it sets flags and
 * makes three calls. Above 1024, it lowers the value by 64, writes three fading bytes, rescatters
 * six point slots and refills an eight-byte buffer. Both branches end by writing the halfword at
 * +48 onto the diagonal of a nine-halfword block.
 */
using System;
using Context = ZalriVel.Runtime.Context;
using Memory = ZalriVel.Runtime.Memory;
using Interrupts = ZalriVel.Runtime.Interrupts;
namespace Recompiled {
    public static partial class MediEvil_zl {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80019E20(Context.CpuContext c, Memory.IMemory m) {
            // The cast throws InvalidCastException unless m is a PSMemory.
            Memory.PSMemory mem = (Memory.PSMemory)m;
            // The 72-byte frame keeps S0, S1 and RA at 56, 60 and 64, which are restored at the
            // end; locals live at 16 to 50.
            c.SP = c.SP - 72u;
            mem.WriteU32(c.SP + 56u, c.S0);
            // S0 keeps this base until the else branch reuses S0 as a loop counter; the word at
            // +164 is a pointer that is re-read several times.
            c.S0 = 528482304u;
            c.V0 = mem.ReadU32(c.S0 + 164u);
            mem.WriteU32(c.SP + 64u, c.RA);
            mem.WriteU32(c.SP + 60u, c.S1);
            // S1 is the object that owns every later field: +44, +48, +52, +56, the slots from
            // +68, and +170/+172.
            c.S1 = mem.ReadU32(c.V0 + 144u);
            // The words at SP+32, 36 and 40 form the A1 argument: 0, a derived value and 0.
            mem.WriteU32(c.SP + 32u, 0u);
            c.RA = 2147589700u;
            MediEvil_game.func_800A43B8(c, m);
            // An arithmetic shift keeps the sign. For example, a result of 0x1234 gives 0x12 = 18,
            // and after subtracting 16 the value is 2.
            c.V0 = (uint)((int)c.V0 >> 8);
            c.V1 = mem.ReadU32(c.S0 + 164u);
            c.V0 = c.V0 - 16u;
            mem.WriteU32(c.SP + 36u, c.V0);
            // The bytes 96, 32 and 128 at SP+48..50 become the A2 argument.
            c.V0 = 96u;
            mem.WriteU8(c.SP + 48u, (byte)c.V0);
            c.V0 = 32u;
            mem.WriteU8(c.SP + 49u, (byte)c.V0);
            c.V0 = 128u;
            mem.WriteU32(c.SP + 40u, 0u);
            mem.WriteU8(c.SP + 50u, (byte)c.V0);
            // The base position's three words are copied to SP+16/20/24 and then offset one by
            // one.
            c.V0 = mem.ReadU32(c.V1 + 36u);
            mem.WriteU32(c.SP + 16u, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 40u);
            mem.WriteU32(c.SP + 20u, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 44u);
            mem.WriteU32(c.SP + 24u, c.V0);
            c.RA = 2147589780u;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = mem.ReadU32(c.SP + 16u);
            // The low byte minus 127 gives an offset from -127 to +128; a low byte of 200 adds 73.
            c.V0 = c.V0 & 255u;
            c.V1 = c.V1 - 127u;
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.SP + 16u, c.V1);
            c.RA = 2147589804u;
            MediEvil_game.func_800A43B8(c, m);
            // The arithmetic shift rounds down. A result of 1000 gives -1048 >> 4 = -66, so the
            // second word shifts by -66 - 448 = -514.
            c.V0 = c.V0 - 2048u;
            c.V1 = mem.ReadU32(c.SP + 20u);
            c.V0 = (uint)((int)c.V0 >> 4);
            c.V1 = c.V1 - 448u;
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.SP + 20u, c.V1);
            c.RA = 2147589832u;
            MediEvil_game.func_800A43B8(c, m);
            // func_80029338 gets three pointers to the local blocks plus A3 = 0.
            c.A0 = c.SP + 16u;
            c.A1 = c.SP + 32u;
            c.V0 = c.V0 & 255u;
            c.A2 = c.SP + 48u;
            c.V1 = mem.ReadU32(c.SP + 24u);
            c.A3 = 0u;
            c.V1 = c.V1 - 127u;
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.SP + 24u, c.V1);
            c.RA = 2147589872u;
            MediEvil_game.func_80029338(c, m);
            c.V1 = mem.ReadU32(c.S1 + 48u);
            // The comparison is signed, so negative values also take the first branch.
            c.V0 = (uint)((int)c.V1 < 1025 ? 1 : 0);
            if (c.V0 != 0u) {
                c.A0 = 22u;
                c.A1 = 1u;
                c.V0 = 210u;
                // This branch leaves +48 unchanged and stores func_80027698's result at +172.
                mem.WriteU16(c.S1 + 170u, (ushort)c.V0);
                c.RA = 2147590400u;
                MediEvil_game.func_80046D74(c, m);
                c.A0 = 2147614720u;
                c.A0 = c.A0 + 1020u;
                c.RA = 2147590412u;
                MediEvil_game.func_8004E820(c, m);
                c.A0 = 2147614720u;
                c.A1 = mem.ReadU32(c.S0 + 164u);
                c.A0 = c.A0 + 1040u;
                c.A1 = c.A1 + 36u;
                c.RA = 2147590432u;
                MediEvil_game.func_80027698(c, m);
                c.V1 = mem.ReadU32(c.S1 + 56u);
                mem.WriteU32(c.S1 + 172u, c.V0);
                c.V1 = mem.ReadU32(c.V1 + 32u);
                c.V0 = mem.ReadU16(c.V1 + 28u);
                // OR sets only bit 0 and keeps the other bits of the halfwords at +28 and +132 in
                // the record at (word +56)+32.
                c.V0 = c.V0 | 1u;
                mem.WriteU16(c.V1 + 28u, (ushort)c.V0);
                c.V0 = mem.ReadU32(c.S1 + 56u);
                c.V1 = mem.ReadU32(c.V0 + 32u);
                c.V0 = mem.ReadU16(c.V1 + 132u);
                c.V0 = c.V0 | 1u;
                mem.WriteU16(c.V1 + 132u, (ushort)c.V0);
            }
            else {
                c.A0 = 22u;
                // The reduced value is stored first, so every later read of +48, including the
                // final block, sees it.
                c.V0 = c.V1 - 64u;
                c.A0 = 2147614720u;
                c.A0 = c.A0 + 964u;
                mem.WriteU32(c.S1 + 48u, c.V0);
                c.V0 = (uint)((int)c.V0 >> 5);
                // V1 holds -128. Each byte is -128 - (value >> 5), cut to 8 bits; for 1088, 1088
                // >> 5 = 34, and -162 truncates to 94. All three bytes get the same value.
                c.V1 = 4294967168u;
                c.V0 = c.V1 - c.V0;
                mem.WriteU8(c.A0 + 30u, (byte)c.V0);
                c.V0 = mem.ReadU32(c.S1 + 48u);
                c.V0 = (uint)((int)c.V0 >> 5);
                c.V0 = c.V1 - c.V0;
                mem.WriteU8(c.A0 + 31u, (byte)c.V0);
                c.V0 = mem.ReadU32(c.S1 + 48u);
                c.S0 = 0u;
                c.V0 = (uint)((int)c.V0 >> 5);
                c.V1 = c.V1 - c.V0;
                mem.WriteU8(c.A0 + 32u, (byte)c.V1);
                c.V1 = mem.ReadU32(c.S1 + 44u);
                c.V0 = 2u;
                // Sets the halfword at +10 of the record that +44 points to.
                mem.WriteU16(c.V1 + 10u, (ushort)c.V0);
                // The loop makes twelve passes with S0 from 0 to 11 and polls interrupts on each
                // pass.
                do {
                    {
                        Interrupts.Poll(c, m);
                    }
                    c.RA = 2147589984u;
                    MediEvil_game.func_800A43B8(c, m);
                    // Masking to 0–63 and shifting by 3 picks one 8-byte entry from the table at
                    // (word +44)+24.
                    c.A1 = c.V0 & 63u;
                    c.V0 = c.S0 & 1u;
                    // Even passes only use up a func_800A43B8 result. Odd passes 1, 3, …, 11 fill
                    // slots 0 to 5.
                    if (c.V0 == 0u) {
                        c.A1 = c.A1 << 3;
                    }
                    else {
                        c.A1 = c.A1 << 3;
                        c.V0 = mem.ReadU32(c.S1 + 44u);
                        c.V0 = mem.ReadU32(c.V0 + 24u);
                        c.V0 = c.A1 + c.V0;
                        c.V1 = (uint)(short)mem.ReadU16(c.V0);
                        c.V0 = mem.ReadU32(c.S1 + 48u);
                        // Only the low 32 bits (LO) are used afterwards. An entry of 1000 scaled
                        // by 1088 gives 1,088,000 >> 12 = 265, which is added to the base
                        // coordinate.
                        long productX = (long)(int)c.V1 * (long)(int)c.V0;
                        c.LO = (uint)productX;
                        c.HI = (uint)(productX >> 32);
                        // The slot offset is (S0 >> 1) * 8, so pass 5 writes at +16 past +68 and
                        // +116.
                        c.A0 = (uint)((int)c.S0 >> 1);
                        c.A0 = c.A0 << 3;
                        c.V0 = 528482304u;
                        c.A2 = mem.ReadU32(c.V0 + 164u);
                        c.A0 = c.S1 + c.A0;
                        c.V1 = mem.ReadU16(c.A2 + 36u);
                        c.T0 = c.LO;
                        c.V0 = (uint)((int)c.T0 >> 12);
                        c.V1 = c.V1 + c.V0;
                        // The same coordinate goes to both slot arrays, +68.. and +116...
                        mem.WriteU16(c.A0 + 68u, (ushort)c.V1);
                        mem.WriteU16(c.A0 + 116u, (ushort)c.V1);
                        c.V0 = mem.ReadU32(c.S1 + 44u);
                        c.V0 = mem.ReadU32(c.V0 + 24u);
                        c.V0 = c.A1 + c.V0;
                        c.V1 = (uint)(short)mem.ReadU16(c.V0 + 2u);
                        c.V0 = mem.ReadU32(c.S1 + 48u);
                        long productY = (long)(int)c.V1 * (long)(int)c.V0;
                        c.LO = (uint)productY;
                        c.HI = (uint)(productY >> 32);
                        c.V1 = mem.ReadU16(c.A2 + 40u);
                        c.T0 = c.LO;
                        c.V0 = (uint)((int)c.T0 >> 12);
                        c.V1 = c.V1 + c.V0;
                        mem.WriteU16(c.A0 + 70u, (ushort)c.V1);
                        mem.WriteU16(c.A0 + 118u, (ushort)c.V1);
                        c.V0 = mem.ReadU32(c.S1 + 44u);
                        c.V0 = mem.ReadU32(c.V0 + 24u);
                        c.A1 = c.A1 + c.V0;
                        c.V1 = (uint)(short)mem.ReadU16(c.A1 + 4u);
                        c.V0 = mem.ReadU32(c.S1 + 48u);
                        long productZ = (long)(int)c.V1 * (long)(int)c.V0;
                        c.LO = (uint)productZ;
                        c.HI = (uint)(productZ >> 32);
                        c.V1 = mem.ReadU16(c.A2 + 44u);
                        c.T0 = c.LO;
                        c.V0 = (uint)((int)c.T0 >> 12);
                        c.V1 = c.V1 + c.V0;
                        mem.WriteU16(c.A0 + 72u, (ushort)c.V1);
                        mem.WriteU16(c.A0 + 120u, (ushort)c.V1);
                    }
                    c.S0 = c.S0 + 1u;
                    c.V0 = (uint)((int)c.S0 < 12 ? 1 : 0);
                } while (c.V0 != 0u);
                // 46 fills bytes 3 and 7 of the buffer.
                c.S0 = 46u;
                c.RA = 2147590224u;
                MediEvil_game.func_800A43B8(c, m);
                // The buffer at (word (word +52)+8) gets the low bytes of six calls in bytes 0–2
                // and 4–6.
                c.V1 = mem.ReadU32(c.S1 + 52u);
                c.V1 = mem.ReadU32(c.V1 + 8u);
                mem.WriteU8(c.V1, (byte)c.V0);
                c.RA = 2147590244u;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = mem.ReadU32(c.S1 + 52u);
                c.V1 = mem.ReadU32(c.V1 + 8u);
                mem.WriteU8(c.V1 + 1u, (byte)c.V0);
                c.RA = 2147590264u;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = mem.ReadU32(c.S1 + 52u);
                c.V1 = mem.ReadU32(c.V1 + 8u);
                mem.WriteU8(c.V1 + 2u, (byte)c.V0);
                c.V0 = mem.ReadU32(c.S1 + 52u);
                c.V0 = mem.ReadU32(c.V0 + 8u);
                mem.WriteU8(c.V0 + 3u, (byte)c.S0);
                c.RA = 2147590304u;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = mem.ReadU32(c.S1 + 52u);
                c.V1 = mem.ReadU32(c.V1 + 8u);
                mem.WriteU8(c.V1 + 4u, (byte)c.V0);
                c.RA = 2147590324u;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = mem.ReadU32(c.S1 + 52u);
                c.V1 = mem.ReadU32(c.V1 + 8u);
                mem.WriteU8(c.V1 + 5u, (byte)c.V0);
                c.RA = 2147590344u;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = mem.ReadU32(c.S1 + 52u);
                c.V1 = mem.ReadU32(c.V1 + 8u);
                mem.WriteU8(c.V1 + 6u, (byte)c.V0);
                c.V0 = mem.ReadU32(c.S1 + 52u);
                c.V0 = mem.ReadU32(c.V0 + 8u);
                mem.WriteU8(c.V0 + 7u, (byte)c.S0);
            }
            // Both branches meet here. The halfword at +48 is written to offsets 0, 8 and 16 of
            // the block at (word +44)+12, and offsets 2, 4, 6, 10, 12 and 14 are zeroed: the
            // diagonal of a row-major 3×3 halfword grid.
            c.V0 = mem.ReadU32(c.S1 + 44u);
            c.V1 = mem.ReadU32(c.V0 + 12u);
            c.V0 = mem.ReadU16(c.S1 + 48u);
            mem.WriteU16(c.V1, (ushort)c.V0);
            c.V0 = mem.ReadU32(c.S1 + 44u);
            c.V0 = mem.ReadU32(c.V0 + 12u);
            mem.WriteU16(c.V0 + 2u, (ushort)0);
            c.V0 = mem.ReadU32(c.S1 + 44u);
            c.V0 = mem.ReadU32(c.V0 + 12u);
            mem.WriteU16(c.V0 + 4u, (ushort)0);
            c.V0 = mem.ReadU32(c.S1 + 44u);
            c.V0 = mem.ReadU32(c.V0 + 12u);
            mem.WriteU16(c.V0 + 6u, (ushort)0);
            c.V0 = mem.ReadU32(c.S1 + 44u);
            c.V1 = mem.ReadU32(c.V0 + 12u);
            c.V0 = mem.ReadU16(c.S1 + 48u);
            mem.WriteU16(c.V1 + 8u, (ushort)c.V0);
            c.V0 = mem.ReadU32(c.S1 + 44u);
            c.V0 = mem.ReadU32(c.V0 + 12u);
            mem.WriteU16(c.V0 + 10u, (ushort)0);
            c.V0 = mem.ReadU32(c.S1 + 44u);
            c.V0 = mem.ReadU32(c.V0 + 12u);
            mem.WriteU16(c.V0 + 12u, (ushort)0);
            c.V0 = mem.ReadU32(c.S1 + 44u);
            c.V0 = mem.ReadU32(c.V0 + 12u);
            mem.WriteU16(c.V0 + 14u, (ushort)0);
            c.V0 = mem.ReadU32(c.S1 + 44u);
            c.V1 = mem.ReadU16(c.S1 + 48u);
            c.A0 = mem.ReadU32(c.V0 + 12u);
            mem.WriteU16(c.A0 + 16u, (ushort)c.V1);
            // Restores the saved registers and returns 0 in V0.
            c.RA = mem.ReadU32(c.SP + 64u);
            c.S1 = mem.ReadU32(c.SP + 60u);
            c.S0 = mem.ReadU32(c.SP + 56u);
            c.V0 = 0u;
            c.SP = c.SP + 72u;
        }
    }
}
