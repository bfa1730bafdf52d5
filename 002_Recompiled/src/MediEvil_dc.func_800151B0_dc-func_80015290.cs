/*
 * Four routines that work on the CPU register context c and memory m, reading and writing game
 * state at fixed offsets through PSMemory. func_800151B0_dc gets a value from func_80058614,
 * stores it at S2+468 and adjusts several flags. func_80015220_dc later tests that same field with
 * func_80058D3C; once that call returns zero, it passes the value to func_80058688 and clears the
 * related fields. Those two and func_80015274 only pop a 96-byte frame, so they must run with SP,
 * S1 and S2 as their caller left them. func_80015290 pushes its own frame, steps two clamped
 * counters on one object, takes one of two branches and then runs a shared tail of writes.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
namespace Recompiled
{
    public static partial class MediEvil_dc
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800151B0_dc(CpuContext c, IMemory m)
        {
            // Precondition: a 96-byte frame already holds RA, S2, S1 and S0 at SP+92..80, and S2
            // and S1 point at the structures used below.
            PSMemory a = (PSMemory)m;
            c.A0 = a.ReadU32(c.S2 + 460u);
            c.RA = 0x800151BC;
            MediEvil_game.func_80058614(c, m);
            // The result of func_80058614 goes to func_80058BB8 as A0 with A1=30, A2=10, A3=0, and
            // is also saved at S2+468, where func_80015220_dc later reads it.
            c.A0 = c.V0;
            c.A1 = 30u;
            c.A2 = 10u;
            c.A3 = 0u;
            a.WriteU32(c.S2 + 468u, c.A0);
            c.RA = 0x800151D4;
            MediEvil_game.func_80058BB8(c, m);
            c.V1 = 4160684032u;
            // The mask is 0xF7FF0000 | 0xFFFF = 0xF7FFFFFF, so the AND below clears only bit 27 of
            // the word at S1+80.
            c.V1 = c.V1 | 65535u;
            c.A0 = 121u;
            c.V0 = a.ReadU32(c.S1 + 80u);
            c.A1 = 1u;
            c.V0 = c.V0 & c.V1;
            a.WriteU32(c.S1 + 80u, c.V0);
            c.V0 = 5u;
            a.WriteU32(c.S2 + 472u, c.V0);
            c.RA = 0x800151FC;
            // Called with A0=121 and A1=1, after S2+472 has been set to 5.
            MediEvil_game.func_80048548(c, m);
            c.V0 = a.ReadU32(c.S2 + 488u);
            c.V1 = a.ReadU32(c.V0 + 32u);
            c.V0 = a.ReadU16(c.V1 + 28u);
            // Follows two pointers (S2+488, then +32) and clears bit 0 of the halfword at +28.
            c.V0 = c.V0 & 65534u;
            a.WriteU16(c.V1 + 28u, (ushort)c.V0);
            c.RA = a.ReadU32(c.SP + 92u);
            c.S2 = a.ReadU32(c.SP + 88u);
            c.S1 = a.ReadU32(c.SP + 84u);
            c.S0 = a.ReadU32(c.SP + 80u);
            // V0 is forced to 0 as the return value; the same epilogue ends func_80015220_dc and
            // func_80015274.
            c.V0 = 0u;
            c.SP = c.SP + 96u;
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015220_dc(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.A0 = a.ReadU32(c.S2 + 468u);
            // A zero at S2+468 means nothing is pending, so the routine only unwinds its frame.
            if (c.A0 != 0u)
            {
                c.RA = 0x80015238;
                MediEvil_game.func_80058D3C(c, m);
                // Cleanup runs only when func_80058D3C returns zero; otherwise the value stays at
                // S2+468, so a later call tests it again.
                if (c.V0 == 0u)
                {
                    c.A0 = a.ReadU32(c.S2 + 468u);
                    c.RA = 0x8001524C;
                    MediEvil_game.func_80058688(c, m);
                    // The pointer at S2+456 is read before that field is zeroed, so bit 8 (256)
                    // can still be set in the halfword at its +10.
                    c.V1 = a.ReadU32(c.S2 + 456u);
                    c.A0 = 5u;
                    // Zeroing S2+468 makes later calls skip this block until func_800151B0_dc
                    // stores a new value.
                    a.WriteU32(c.S2 + 468u, 0u);
                    c.V0 = a.ReadU16(c.V1 + 10u);
                    c.A1 = 1u;
                    c.V0 = c.V0 | 256u;
                    a.WriteU16(c.V1 + 10u, (ushort)c.V0);
                    a.WriteU32(c.S2 + 456u, 0u);
                    a.WriteU32(c.S2 + 20u, 0u);
                    c.RA = 0x80015274;
                    // Called with A0=5 and A1=1 after S2+456 and S2+20 are cleared.
                    MediEvil_game.func_80046D74(c, m);
                }
            }
            c.RA = a.ReadU32(c.SP + 92u);
            c.S2 = a.ReadU32(c.SP + 88u);
            c.S1 = a.ReadU32(c.SP + 84u);
            c.S0 = a.ReadU32(c.SP + 80u);
            c.V0 = 0u;
            c.SP = c.SP + 96u;
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015274(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // Only the shared epilogue: restores RA, S2, S1 and S0 from the caller's 96-byte
            // frame, returns 0 and pops it.
            c.RA = a.ReadU32(c.SP + 92u);
            c.S2 = a.ReadU32(c.SP + 88u);
            c.S1 = a.ReadU32(c.SP + 84u);
            c.S0 = a.ReadU32(c.SP + 80u);
            c.V0 = 0u;
            c.SP = c.SP + 96u;
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015290(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304u;
            c.A0 = a.ReadU32(c.V0 + 164u);
            // Pushes a 112-byte frame and saves RA, S1 and S0 at SP+104..96; the epilogue restores
            // them in the same slots.
            c.SP = c.SP - 112u;
            a.WriteU32(c.SP + 104u, c.RA);
            a.WriteU32(c.SP + 100u, c.S1);
            a.WriteU32(c.SP + 96u, c.S0);
            // S0 is the object that every later field access uses: the word at offset 144 of the
            // structure whose address is stored at 0x1F8000A4.
            c.S0 = a.ReadU32(c.A0 + 144u);
            c.V0 = (uint)(short)a.ReadU16(c.S0 + 220u);
            c.V1 = c.V0 + 80u;
            // Adds 80 to the signed halfword at S0+220 and caps it at 4096, e.g. 4050+80=4130
            // becomes 4096.
            c.V0 = (uint)((int)c.V1 < 4097 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V1 = 4096u;
            }
            c.V0 = (uint)(short)a.ReadU16(c.S0 + 56u);
            a.WriteU16(c.S0 + 220u, (ushort)c.V1);
            c.V1 = c.V0 + 128u;
            // Same pattern for S0+56: adds 128 and caps it at 6144.
            c.V0 = (uint)((int)c.V1 < 6145 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V1 = 6144u;
            }
            a.WriteU16(c.S0 + 56u, (ushort)c.V1);
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 98u);
            // A signed halfword at offset 98 of that structure chooses the branch; values of zero
            // or below take this one.
            if ((int)c.V0 <= 0)
            {
                c.V0 = 20u;
                c.V0 = (uint)(short)a.ReadU16(c.S0 + 220u);
                c.V1 = c.V0 - 400u;
                // Takes 400 from the newly clamped S0+220 with a floor of 0, e.g. 4096 gives 3696
                // and 300 gives 0.
                if ((int)c.V1 < 0)
                {
                    c.V1 = 0u;
                }
                c.V0 = a.ReadU16(c.S0 + 64u);
                c.V0 = c.V0 & 4096u;
                // When bit 12 (4096) of S0+64 is set, only the decreased value is written back.
                if (c.V0 != 0u)
                {
                    a.WriteU16(c.S0 + 220u, (ushort)c.V1);
                }
                else
                {
                    a.WriteU16(c.S0 + 220u, (ushort)c.V1);
                    c.V1 = a.ReadU32(c.S0 + 224u);
                    c.V0 = a.ReadU32(c.V1 + 4u);
                    c.V0 = c.V0 | 16u;
                    // Sets bit 4 in the word at offset 4 of the object pointed to by S0+224, then
                    // clears that pointer.
                    a.WriteU32(c.V1 + 4u, c.V0);
                    c.A0 = a.ReadU32(c.S0 + 280u);
                    c.S1 = uint.MaxValue;
                    // 0xFFFFFFFF at S0+280 marks an empty slot; otherwise the value is passed to
                    // func_8006820C with A1=1 and the slot is reset to that marker.
                    if (c.A0 == c.S1)
                    {
                        a.WriteU32(c.S0 + 224u, 0u);
                    }
                    else
                    {
                        a.WriteU32(c.S0 + 224u, 0u);
                        c.A1 = 1u;
                        c.RA = 2147570856u;
                        MediEvil_game.func_8006820C(c, m);
                        a.WriteU32(c.S0 + 280u, c.S1);
                    }
                    c.A0 = a.ReadU32(c.S0 + 20u);
                    c.A1 = 1u;
                    c.RA = 2147570872u;
                    MediEvil_game.func_80046D74(c, m);
                }
                // Both branches leave 4096 in V0, which the shared tail below stores into the
                // fields at S0+24..40.
                c.V0 = 4096u;
            }
            else
            {
                c.V0 = 20u;
                // Builds a parameter block at SP+16..48: 20 at +16, zeros, then values from
                // func_800A43B8 masked to 0..4095.
                a.WriteU16(c.SP + 16u, (ushort)c.V0);
                a.WriteU16(c.SP + 20u, (ushort)0);
                a.WriteU16(c.SP + 22u, (ushort)0);
                c.RA = 0x8001530C;
                MediEvil_game.func_800A43B8(c, m);
                c.V0 = c.V0 & 4095u;
                a.WriteU16(c.SP + 24u, (ushort)c.V0);
                a.WriteU16(c.SP + 28u, (ushort)0);
                a.WriteU16(c.SP + 30u, (ushort)0);
                a.WriteU16(c.SP + 32u, (ushort)0);
                c.RA = 2147570468u;
                MediEvil_game.func_800A43B8(c, m);
                c.V0 = c.V0 & 4095u;
                a.WriteU16(c.SP + 56u, (ushort)c.V0);
                c.RA = 2147570480u;
                MediEvil_game.func_800A43B8(c, m);
                c.A0 = c.SP + 56u;
                c.A1 = c.SP + 64u;
                c.V0 = c.V0 & 4095u;
                a.WriteU16(c.SP + 58u, (ushort)c.V0);
                a.WriteU16(c.SP + 60u, (ushort)0);
                c.RA = 2147570504u;
                // Receives the block at SP+56 (two masked values and a zero) in A0 and writes to
                // the buffer at SP+64; its signed halfwords at +4, +10 and +16 are read next.
                MediEvil_game.func_800A7A3C(c, m);
                c.A0 = (uint)(short)a.ReadU16(c.SP + 68u);
                c.A1 = (uint)(short)a.ReadU16(c.SP + 74u);
                c.V1 = (uint)(short)a.ReadU16(c.SP + 80u);
                c.V0 = c.A0 << 5;
                c.V0 = c.V0 - c.A0;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A0;
                // Shifts and adds give x*125 >> 9, then the result is negated, e.g. 4096 gives
                // -1000; each of the three components is stored at SP+36..40.
                c.V0 = (uint)((int)c.V0 >> 9);
                c.V0 = 0u - c.V0;
                a.WriteU16(c.SP + 36u, (ushort)c.V0);
                c.V0 = c.A1 << 5;
                c.V0 = c.V0 - c.A1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A1;
                c.V0 = (uint)((int)c.V0 >> 9);
                c.V0 = 0u - c.V0;
                a.WriteU16(c.SP + 38u, (ushort)c.V0);
                c.V0 = c.V1 << 5;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)((int)c.V0 >> 9);
                c.V0 = 0u - c.V0;
                a.WriteU16(c.SP + 40u, (ushort)c.V0);
                c.V0 = c.A0 << 1;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.A0;
                // Here x*25 >> 11, e.g. 4096 gives 50, is stored for each component at SP+44..48
                // without negation.
                c.V0 = (uint)((int)c.V0 >> 11);
                a.WriteU16(c.SP + 44u, (ushort)c.V0);
                c.V0 = c.A1 << 1;
                c.V0 = c.V0 + c.A1;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.A1;
                c.V0 = (uint)((int)c.V0 >> 11);
                a.WriteU16(c.SP + 46u, (ushort)c.V0);
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)((int)c.V0 >> 11);
                a.WriteU16(c.SP + 48u, (ushort)c.V0);
                c.RA = 2147570676u;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = 1717960704u;
                c.V1 = c.V1 | 26215u;
                long b = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)b;
                c.HI = (uint)(b >> 32);
                c.A0 = c.S0 + 64u;
                c.V1 = (uint)((int)c.V0 >> 31);
                c.A2 = 1u;
                c.A3 = c.HI;
                c.A1 = (uint)((int)c.A3 >> 1);
                // Multiply-high by 0x66666667, a shift by 1 and a sign correction give the
                // quotient by 5; subtracting five times it leaves the signed remainder, e.g. 13
                // gives 2.
                c.A1 = c.A1 - c.V1;
                c.V1 = c.A1 << 2;
                c.V1 = c.V1 + c.A1;
                c.V0 = c.V0 - c.V1;
                c.V1 = 2147614720u;
                c.V1 = c.V1 - 15660u;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                // That remainder indexes 4-byte words from 0x800062D4; the word read is stored at
                // SP+52 in the block.
                c.V0 = a.ReadU32(c.V0);
                c.A1 = c.SP + 16u;
                a.WriteU32(c.SP + 52u, c.V0);
                c.RA = 2147570756u;
                // Receives S0+64 in A0, the block at SP+16 in A1 and A2=1.
                func_800168A4(c, m);
                c.V0 = 4096u;
            }
            a.WriteU32(c.S0 + 24u, c.V0);
            a.WriteU32(c.S0 + 32u, c.V0);
            a.WriteU16(c.S0 + 40u, (ushort)c.V0);
            c.V0 = a.ReadU16(c.S0 + 220u);
            c.A0 = 2148466688u;
            a.WriteU32(c.S0 + 28u, 0u);
            a.WriteU32(c.S0 + 36u, 0u);
            // Copies the halfword at S0+220 into three halfwords at 0x800F39C4, +8 and +16; that
            // base and S0+24 are then passed to func_800A4F4C.
            a.WriteU16(c.A0 + 14788u, (ushort)c.V0);
            c.V0 = a.ReadU16(c.S0 + 220u);
            c.A0 = c.A0 + 14788u;
            a.WriteU16(c.A0 + 8u, (ushort)c.V0);
            c.V0 = a.ReadU16(c.S0 + 220u);
            c.A1 = c.S0 + 24u;
            a.WriteU16(c.A0 + 16u, (ushort)c.V0);
            c.RA = 2147570936u;
            MediEvil_game.func_800A4F4C(c, m);
            c.V0 = 528482304u;
            c.V1 = a.ReadU32(c.V0 + 164u);
            c.V0 = a.ReadU32(c.V1 + 36u);
            // Re-reads the structure at 0x1F8000A4 and copies its words at +36, +40 and +44 to
            // S0+44..52.
            a.WriteU32(c.S0 + 44u, c.V0);
            c.V0 = a.ReadU32(c.V1 + 40u);
            a.WriteU32(c.S0 + 48u, c.V0);
            c.V1 = a.ReadU32(c.V1 + 44u);
            a.WriteU32(c.S0 + 52u, c.V1);
            c.RA = a.ReadU32(c.SP + 104u);
            c.S1 = a.ReadU32(c.SP + 100u);
            c.S0 = a.ReadU32(c.SP + 96u);
            c.V0 = 0u;
            c.SP = c.SP + 112u;
            return;
        }
    }
}
