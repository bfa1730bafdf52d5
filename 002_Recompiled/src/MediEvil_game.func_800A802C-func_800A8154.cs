/*
 * Sizes and loads entries of a 32-byte table whose address sits at 0x800F41F8. func_800A8154
 * computes an entry's byte size and stores the value returned by func_800A403C at entry+0x10.
 * func_800A804C and func_800A80E0 call it, then issue func_800A8200 repeatedly while the status at
 * GP+0x83C is 1. func_800A804C also calls func_800A8338 while the status is 0. func_800A802C fills
 * one 8-byte slot at 0x800F4170.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Stores 1 in the first word of slot A0 and A1 in its second word. A0 is used as given, so
        /// for example 3 addresses 0x800F4188.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A802C(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            c.V0 = 0x800F0000u;
            c.V0 = c.V0 + 0x4170u;
            c.A0 = c.A0 << 3;
            c.A0 = c.A0 + c.V0;
            c.V0 = 0x1;
            ps.WriteU32(c.A0 + 0x0, c.V0);
            ps.WriteU32(c.A0 + 0x4, c.A1);
        }
        
        /// <summary>
        /// A0 is the entry index, held in S1 across the calls. GP+0x84C is set to 1 here, while
        /// func_800A7E4C sets it to 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A804C(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            c.SP = c.SP - 0x20;
            ps.WriteU32(c.SP + 0x14, c.S1);
            c.V0 = 0x1;
            ps.WriteU32(c.SP + 0x1C, c.RA);
            ps.WriteU32(c.SP + 0x18, c.S2);
            ps.WriteU32(c.SP + 0x10, c.S0);
            ps.WriteU32(c.GP + 0x84C, c.V0);
            c.S1 = c.A0;
            c.RA = 0x800A8070;
            func_800A8154(c, m);
            c.S2 = 0x1;
            c.RA = 0x800A8078;
            func_800A8684(c, m);
            do
            {
                Interrupts.Poll(c, m);
                c.A0 = c.S1;
                c.RA = 0x800A8080;
                func_800A8200(c, m);
                // Status 0 means the request started, and func_800A8338 is then called until it
                // returns 0 or less.
                c.V0 = ps.ReadU32(c.GP + 0x83C);
                if (c.V0 == 0)
                {
                    do
                    {
                        Interrupts.Poll(c, m);
                        c.A0 = c.S1;
                        c.RA = 0x800A8098;
                        func_800A8338(c, m);
                    } while ((int)c.V0 > 0);
                }
                // Status 1 marks a failed request. func_800A8690 then runs, and if the status is
                // still 1 the request is issued again; any other status ends the loop.
                c.S0 = ps.ReadU32(c.GP + 0x83C);
                if (c.S0 != c.S2)
                    break;
                c.RA = 0x800A80B8;
                func_800A8690(c, m);
                c.V0 = ps.ReadU32(c.GP + 0x83C);
            } while (c.V0 == c.S0);
            c.RA = ps.ReadU32(c.SP + 0x1C);
            c.S2 = ps.ReadU32(c.SP + 0x18);
            c.S1 = ps.ReadU32(c.SP + 0x14);
            c.S0 = ps.ReadU32(c.SP + 0x10);
            c.SP = c.SP + 0x20;
        }
        
        /// <summary>
        /// Uses the same set-up and the same retry on status 1 as func_800A804C, but returns after
        /// a request succeeds without calling func_800A8338.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A80E0(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            c.SP = c.SP - 0x20;
            ps.WriteU32(c.SP + 0x14, c.S1);
            c.V0 = 0x1;
            ps.WriteU32(c.SP + 0x1C, c.RA);
            ps.WriteU32(c.SP + 0x18, c.S2);
            ps.WriteU32(c.SP + 0x10, c.S0);
            ps.WriteU32(c.GP + 0x84C, c.V0);
            c.S1 = c.A0;
            c.RA = 0x800A8104;
            func_800A8154(c, m);
            c.S2 = 0x1;
            c.RA = 0x800A810C;
            func_800A8684(c, m);
            do
            {
                Interrupts.Poll(c, m);
                c.A0 = c.S1;
                c.RA = 0x800A8114;
                func_800A8200(c, m);
                c.S0 = ps.ReadU32(c.GP + 0x83C);
                if (c.S0 != c.S2)
                    break;
                c.RA = 0x800A812C;
                func_800A8690(c, m);
                c.V0 = ps.ReadU32(c.GP + 0x83C);
            } while (c.V0 == c.S0);
            c.RA = ps.ReadU32(c.SP + 0x1C);
            c.S2 = ps.ReadU32(c.SP + 0x18);
            c.S1 = ps.ReadU32(c.SP + 0x14);
            c.S0 = ps.ReadU32(c.SP + 0x10);
            c.SP = c.SP + 0x20;
        }

        /// <summary>
        /// Computes a byte size for entry A0, passes it in A0 with 0 in A1 to func_800A403C, and
        /// stores the result at entry+0x10, which func_800A8200 uses as the destination.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A8154(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            c.SP = c.SP - 0x18;
            c.V0 = 0x800F0000u;
            c.V0 = ps.ReadU32(c.V0 + 0x41F8);
            c.A0 = c.A0 << 5;
            ps.WriteU32(c.SP + 0x14, c.RA);
            ps.WriteU32(c.SP + 0x10, c.S0);
            c.S0 = c.V0 + c.A0;
            c.V0 = ps.ReadU32(c.S0 + 0x4);
            c.V0 = c.V0 & 0x10;
            // When bit 0x10 of entry+4 is clear, the size is entry+0x18 rounded up to a multiple
            // of 0x800, so 0x1801 becomes 0x2000.
            if (c.V0 == 0)
            {
                c.V0 = 0xFF0000;
                c.A1 = 0x0;
                c.A0 = ps.ReadU32(c.S0 + 0x18);
                c.V0 = 0xFFFFF800;
                c.A0 = c.A0 + 0x7FF;
                c.A0 = c.A0 & c.V0;
            }
            else
            {
                c.V0 = 0xFF0000;
                // When the bit is set, entry+0x1C holds a 24-bit size plus a top byte that is
                // multiplied by 4. The smaller of round(size) + extra and round(size + extra) is
                // used; for size 0x800 and extra 0x40 these are 0x840 and 0x1000, so 0x840.
                c.V1 = ps.ReadU32(c.S0 + 0x1C);
                c.V0 = c.V0 | 0xFFFF;
                c.A1 = 0xFFFFF800;
                c.A0 = c.V1 >> 24;
                c.A0 = c.A0 << 2;
                c.V1 = c.V1 & c.V0;
                c.V0 = c.V1 + 0x7FF;
                c.V0 = c.V0 & c.A1;
                c.A2 = c.V0 + c.A0;
                c.V1 = c.V1 + c.A0;
                c.V1 = c.V1 + 0x7FF;
                c.V1 = c.V1 & c.A1;
                c.V0 = (uint)(c.V1 < c.A2 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.A0 = c.A2;
                }
                else
                {
                    c.A0 = c.A2;
                    c.A2 = c.V1;
                    c.A0 = c.A2;
                }
                c.A1 = 0x0;
            }
            c.RA = 0x800A81EC;
            func_800A403C(c, m);
            ps.WriteU32(c.S0 + 0x10, c.V0);
            c.RA = ps.ReadU32(c.SP + 0x14);
            c.S0 = ps.ReadU32(c.SP + 0x10);
            c.SP = c.SP + 0x18;
        }
    }
}
