/*
 * Game-object logic works through a record whose address is stored at offset 164 of the fixed base
 * 0x1F800000. Each routine reads and writes memory through PSMemory and passes values in
 * CpuContext fields. func_8001A904_ee bumps a 16-bit counter, measures the squared planar distance
 * from the record's position to a target, and then either calls two game routines or updates a
 * second record. func_8001AA0C checks a one-byte value and a word before calling func_8003D808.
 * Both of these reserve 24 bytes below c.SP and keep c.RA at SP+16 until they return, while the
 * remaining routines hand off to Dispatcher.Call, some after loading bytes into c.At or c.V1.
 */
using ZalriVel.Runtime.Context;

namespace Recompiled
{
    public static partial class MediEvil_ee
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001A904_ee(CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            // The cast requires the IMemory passed in to be a PSMemory; any other implementation
            // throws InvalidCastException here.
            var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
            c.V0 = 0x1F800000;
            c.A1 = mem.ReadU32(c.V0 + 164);
            c.SP = c.SP - 24;
            // c.RA is saved because both nested calls below overwrite it, and it is restored from
            // this slot before returning.
            mem.WriteU32(c.SP + 16, c.RA);
            c.V1 = mem.ReadU32(c.A1 + 144);
            c.A3 = mem.ReadU32(c.A1 + 128);
            c.V0 = mem.ReadU16(c.V1 + 2);
            c.A0 = mem.ReadU32(c.A1 + 140);
            // c.T1 keeps the incremented count as a full 32-bit value while only its low 16 bits
            // are stored, so an old count of 0xFFFF is written back as 0 but leaves T1 at 0x10000.
            c.T1 = c.V0 + 1;
            mem.WriteU16(c.V1 + 2, (ushort)((int)(c.T1)));
            c.T0 = mem.ReadU32(c.A1 + 36);
            c.V0 = mem.ReadU32(c.A0 + 8);
            // First axis is the record word at +36 minus the target word at offset 8; the signed
            // 64-bit square is split into c.LO and c.HI, and only c.LO is used.
            c.V0 = (c.T0 - c.V0);
            long square = (long)(int)c.V0 * (int)c.V0;
            c.LO = (uint)square; c.HI = (uint)(square >> 32);
            // Moving c.A0 forward by 8 makes the next read at A0+8 fetch offset 16 of the target,
            // and the update branch reads its halfwords relative to this shifted pointer.
            c.A0 = c.A0 + 8;
            c.A2 = mem.ReadU32(c.A1 + 44);
            c.V0 = mem.ReadU32(c.A0 + 8);
            c.V1 = c.LO;
            c.V0 = (c.A2 - c.V0);
            square = (long)(int)c.V0 * (int)c.V0;
            c.LO = (uint)square; c.HI = (uint)(square >> 32);
            c.V0 = 65536;
            // 65536 | 24463 is 90000, which is 300 squared, because 24463 shares no bit with
            // 65536.
            c.V0 = c.V0 | 24463;
            c.T3 = c.LO;
            // This adds the low 32 bits of both squares and compares them signed, so c.V0 is 1
            // only when the sum exceeds 90000; for example dx 200 and dz 250 give 40000 + 62500 =
            // 102500, which sets c.V0 to 1.
            c.V1 = c.V1 + c.T3;
            c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
            bool keep = false;
            // Within range (sum at most 90000), keep stays false and the two-call path runs.
            if (c.V0 == 0)
            {
                c.V1 = 1048576;
            }
            else
            {
                c.V1 = 1048576;
                // When bit 20 (0x100000) of the word at +80 is set, the update path is taken
                // regardless of the counter.
                c.V0 = mem.ReadU32(c.A1 + 80);
                c.V0 = c.V0 & c.V1;
                if (c.V0 != 0)
                {
                    c.V0 = c.T1 << 16;
                    keep = true;
                }
                else
                {
                    // Shifting left and then arithmetically right by 16 sign-extends the new
                    // count's low half: an old count of 4 gives 5 and passes, 5 gives 6 and fails,
                    // and 0xFFFF wraps to 0 and passes.
                    c.V0 = c.T1 << 16;
                    c.V0 = (uint)(((int)c.V0) >> 16);
                    c.V0 = ((int)c.V0 < 6) ? 1u : 0u;
                    keep = c.V0 != 0;
                }
            }
            if (!keep)
            {
                // The arguments are c.A0 holding the record word at +36, c.A1 the word at +40
                // (replacing the record pointer), c.A2 still the word at +44, and c.A3 set to 1.
                c.A0 = c.T0;
                c.A1 = mem.ReadU32(c.A1 + 40);
                c.A3 = 1u;
                c.RA = 0x8001A9AC;
                MediEvil_game.func_800485EC(c, mem);
                // The second call gets c.A0 = 5 and c.A1 = 1, and c.V0 is cleared afterwards just
                // as on the other path.
                c.A0 = 5;
                c.A1 = 1u;
                c.RA = 0x8001A9B8;
                MediEvil_game.func_80046D74(c, mem);
                c.V0 = 0u;
            }
            else
            {
                // The halfwords at offsets 8, 12 and 16 of the target (0, 4 and 8 from the shifted
                // pointer) are copied into offsets 8, 10 and 12 of the record loaded from +128.
                c.V0 = mem.ReadU16(c.A0);
                mem.WriteU16(c.A3 + 8, (ushort)(c.V0));
                c.V1 = mem.ReadU16(c.A0 + 4);
                c.V0 = 0u;
                mem.WriteU16(c.A3 + 10, (ushort)(c.V1));
                c.V1 = mem.ReadU32(c.A3);
                c.A1 = mem.ReadU16(c.A0 + 8);
                // ORs 0x501, which is bits 0, 8 and 10, into that record's first word.
                c.V1 = c.V1 | 1281;
                mem.WriteU32(c.A3, c.V1);
                c.V1 = mem.ReadU32(c.A3 + 76);
                c.A0 = 0xFFFD0000;
                mem.WriteU16(c.A3 + 12, (ushort)(c.A1));
                // Adding 0xFFFD0000 lowers the upper halfword of the word at +76 by 3, wrapping at
                // 16 bits, and leaves its lower halfword unchanged.
                c.V1 = c.V1 + c.A0;
                mem.WriteU32(c.A3 + 76, c.V1);
            }
            c.RA = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001AA0C(CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
            c.V0 = 0x1F800000;
            c.V1 = mem.ReadU32(c.V0 + 164);
            c.SP = c.SP - 24;
            mem.WriteU32(c.SP + 16, c.RA);
            // The call needs the byte at offset 6 of the structure pointed to by the record's word
            // at +12 to equal 1.
            c.V0 = mem.ReadU32(c.V1 + 12);
            c.A0 = 1u;
            c.V0 = mem.ReadU8(c.V0 + 6);
            c.V1 = mem.ReadU32(c.V1 + 144);
            if (c.V0 == c.A0)
            {
                c.V0 = mem.ReadU32(c.V1 + 32);
                // A zero word at offset 32 of the +144 structure skips the call; otherwise
                // func_8003D808 receives c.A0 pointing 4 bytes into that structure.
                if (c.V0 != 0)
                {
                    c.A0 = c.V1 + 4;
                    c.RA = 0x8001AA4C;
                    MediEvil_game.func_8003D808(c, mem);
                }
            }
            c.RA = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001AF04(CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            c.V0 = 0u;
            c.At = 0u;
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001AF18(CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001B1EC(CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001B438(CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001CBD4(CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001CC08(CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001D0BC(CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
            // Each read replaces c.At, so after the 37 reads of one address and the eight fixed
            // reads, only the sign-extended byte at 12280 is left in c.At when Dispatcher.Call
            // runs.
            c.At = (uint)(sbyte)mem.ReadU8(4294955192u);
            for (int i = 0; i < 37; i++)
            {
                c.At = (uint)(sbyte)mem.ReadU8(4294955200u);
            }
            c.At = (uint)(sbyte)mem.ReadU8(13260u);
            c.At = (uint)(sbyte)mem.ReadU8(13416u);
            c.At = (uint)(sbyte)mem.ReadU8(13660u);
            c.At = (uint)(sbyte)mem.ReadU8(13804u);
            c.At = (uint)(sbyte)mem.ReadU8(14704u);
            c.At = (uint)(sbyte)mem.ReadU8(14996u);
            c.At = (uint)(sbyte)mem.ReadU8(15028u);
            c.At = (uint)(sbyte)mem.ReadU8(12280u);
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001D1A0(CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
            // As at the end of func_8001D0BC, c.At holds the sign-extended byte at 12280 when the
            // dispatch happens.
            c.At = (uint)(sbyte)mem.ReadU8(12280u);
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001D980(CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
            // c.V1 gets a sign-extended byte before Bios.Break is called; afterwards c.At ends up
            // holding the byte at 31504 and c.RA is zero at the dispatch.
            c.V1 = (uint)(sbyte)mem.ReadU8(4294964460u);
            Bios.Break(c, m);
            c.At = (uint)(sbyte)mem.ReadU8(4294935208u);
            c.At = (uint)(sbyte)mem.ReadU8(4294935444u);
            c.At = (uint)(sbyte)mem.ReadU8(4294936204u);
            c.RA = 0u;
            c.At = (uint)(sbyte)mem.ReadU8(31504u);
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
        }
    }
}
