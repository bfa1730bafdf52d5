/*
 * Handles one pass for the entry chosen by the signed halfword index at S2 - 8944, and bit 128 of
 * that entry's flag word picks one of two paths. When the bit is set, it may first replay a
 * one-shot call sequence that the other path arms. It then calls func_80017B24 for codes 21 to 23
 * in an order set by a per-index rotation value, and refreshes a block of fields in the object
 * reached through 2148466688 - 9188. When the bit is clear, and bit 16 of the word at A3 is also
 * clear, it sets that bit, resets the rotation value, arms the one-shot flag and calls
 * func_8005E37C.
 */
namespace Recompiled;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
using System.Numerics;
public static partial class MediEvil_tl {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014FE0(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        // Reserves a 32-byte frame, and saves RA and S0 to S2 at offsets 16 to 28 because this
        // routine overwrites them; they are restored at the end.
        c.SP = c.SP - 32u;
        c.V0 = 2148466688u;
        a.WriteU32(c.SP + 24u, c.S2);
        c.S2 = 2148466688u;
        // T1 is the current index, read as a signed halfword; it serves both the flag lookup here
        // and the rotation-table slot in the else path.
        c.T1 = (uint)(short)a.ReadU16(c.S2 - 8944u);
        c.A3 = a.ReadU32(c.V0 - 8948u);
        c.V1 = 2147614720u;
        a.WriteU32(c.SP + 28u, c.RA);
        a.WriteU32(c.SP + 20u, c.S1);
        a.WriteU32(c.SP + 16u, c.S0);
        c.V0 = c.T1 << 2;
        c.V0 = c.A3 + c.V0;
        // One 4-byte flag word per index at A3 + 1236; e.g. T1 = 3 reads A3 + 1248.
        c.A0 = a.ReadU32(c.V0 + 1236u);
        c.T0 = 1u;
        c.V0 = c.A0 & 128u;
        // Both paths first store 1 to the word at 2147614720 - 28776.
        if (c.V0 != 0u) {
            a.WriteU32(c.V1 - 28776u, c.T0);
            c.S0 = 2147614720u;
            c.V0 = a.ReadU32(c.S0 - 28824u);
            // The word at S0 - 28824 is the flag the else path sets to 1. Only when it equals 1
            // are the four setup calls made, and it is then cleared so they don't repeat on the
            // next pass.
            if (c.V0 != c.T0) {
                c.A1 = 3u;
            } else {
                c.A1 = 3u;
                c.A0 = 10u;
                c.RA = 2147569816u;
                MediEvil_game.func_80062400(c, m);
                c.A0 = 21u;
                c.A1 = 8u;
                c.A2 = 1u;
                c.RA = 2147569832u;
                func_80017B24(c, m);
                c.A0 = 22u;
                c.A1 = 8u;
                c.A2 = 1u;
                c.RA = 2147569848u;
                func_80017B24(c, m);
                c.A0 = 23u;
                c.A1 = 8u;
                c.A2 = 1u;
                c.RA = 2147569864u;
                func_80017B24(c, m);
                a.WriteU32(c.S0 - 28824u, 0u);
                c.A1 = 3u;
            }
            // S0 now points at the halfword rotation table indexed by the current index; the index
            // is re-read from memory before each use because temporaries don't survive the calls.
            c.S0 = 2147614720u;
            c.V0 = (uint)(short)a.ReadU16(c.S2 - 8944u);
            c.S0 = c.S0 - 28792u;
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.S0;
            // With rotation value e, code e + 21 gets A1 = 3, and the two codes below get A1 = 4.
            c.A0 = (uint)(short)a.ReadU16(c.V0);
            c.A2 = 0u;
            c.A0 = c.A0 + 21u;
            c.RA = 2147569908u;
            func_80017B24(c, m);
            c.V0 = (uint)(short)a.ReadU16(c.S2 - 8944u);
            c.S1 = 1431633920u;
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.S0;
            c.A0 = (uint)(short)a.ReadU16(c.V0);
            c.S1 = c.S1 | 21846u;
            c.A0 = c.A0 + 1u;
            // S1 = 1431655766. Taking the high word of the product, minus the sign, gives A0 / 3
            // truncated, and A0 minus three times that is A0 mod 3. E.g. e = 1: A0 = 2, quotient
            // 0, remainder 2, so the code is 23.
            long lo1 = (long)(int)c.A0 * (long)(int)c.S1;
            c.LO = (uint)(lo1);
            c.HI = (uint)(lo1 >> 32);
            c.A1 = 4u;
            c.A2 = 0u;
            c.V1 = (uint)((int)(c.A0) >> 31);
            c.T2 = c.HI;
            c.V1 = c.T2 - c.V1;
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.A0 = c.A0 - c.V0;
            c.A0 = c.A0 + 21u;
            c.RA = 2147569980u;
            func_80017B24(c, m);
            c.V0 = (uint)(short)a.ReadU16(c.S2 - 8944u);
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.S0;
            c.A0 = (uint)(short)a.ReadU16(c.V0);
            c.A0 = c.A0 + 2u;
            // The same divide-by-three step for e + 2; e.g. e = 1 gives 3 mod 3 = 0, so the code
            // is 21. When e is 0 to 2, each of codes 21, 22 and 23 is hit once.
            long lo2 = (long)(int)c.A0 * (long)(int)c.S1;
            c.LO = (uint)(lo2);
            c.HI = (uint)(lo2 >> 32);
            c.A1 = 4u;
            c.A2 = 0u;
            c.V1 = (uint)((int)(c.A0) >> 31);
            c.T2 = c.HI;
            c.V1 = c.T2 - c.V1;
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.A0 = c.A0 - c.V0;
            c.A0 = c.A0 + 21u;
            c.RA = 2147570052u;
            func_80017B24(c, m);
            // A3 is now the object pointer from 2148466688 - 9188, not the -8948 pointer used
            // above.
            c.V0 = 2148466688u;
            c.A0 = (uint)(short)a.ReadU16(c.S2 - 8944u);
            c.A3 = a.ReadU32(c.V0 - 9188u);
            c.A0 = c.A0 << 1;
            // Words +232, +236 and +240 are copied to +320, +324 and +328 before the branch below
            // may move them.
            c.V0 = a.ReadU32(c.A3 + 232u);
            c.V1 = a.ReadU32(c.A3 + 236u);
            c.A1 = a.ReadU32(c.A3 + 240u);
            c.A0 = c.A0 + c.S0;
            a.WriteU32(c.A3 + 324u, c.V1);
            c.V1 = 2147614720u;
            a.WriteU32(c.A3 + 320u, c.V0);
            a.WriteU32(c.A3 + 328u, c.A1);
            // The table at V1 has 8-byte entries indexed by e, and its signed halfwords at offsets
            // 0, 2 and 4 go to +336, +340 and +344.
            c.V0 = (uint)(short)a.ReadU16(c.A0);
            c.V1 = c.V1 - 28976u;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)(short)a.ReadU16(c.V0);
            a.WriteU32(c.A3 + 336u, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.A0);
            c.V0 = c.V0 << 3;
            c.V0 = c.V1 + c.V0;
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 2u);
            a.WriteU32(c.A3 + 340u, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.A0);
            c.V0 = c.V0 << 3;
            c.V1 = c.V1 + c.V0;
            c.V1 = (uint)(short)a.ReadU16(c.V1 + 4u);
            c.V0 = a.ReadU32(c.A3 + 248u);
            a.WriteU32(c.A3 + 344u, c.V1);
            c.V1 = 2147614720u;
            a.WriteU32(c.A3 + 360u, c.V0);
            // A word from a table with 4 bytes per entry, indexed by e, goes to +364 on both
            // branches below.
            c.V0 = (uint)(short)a.ReadU16(c.A0);
            c.V1 = c.V1 - 28944u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = a.ReadU32(c.V0);
            c.V1 = a.ReadU32(c.A3 + 352u);
            c.A0 = 20u;
            a.WriteU32(c.A3 + 368u, c.A0);
            a.WriteU32(c.A3 + 372u, 0u);
            // If +352 is zero, it becomes 20 and +356 becomes 0. Otherwise +352 becomes 40 and
            // +356 becomes 25, and each of +320, +324 and +328 becomes p + (p - q), with q from
            // +336, +340 and +344; e.g. p = 100 and q = 60 give 140.
            if (c.V1 == 0u) {
                a.WriteU32(c.A3 + 364u, c.V0);
                a.WriteU32(c.A3 + 352u, c.A0);
                a.WriteU32(c.A3 + 356u, 0u);
            } else {
                a.WriteU32(c.A3 + 364u, c.V0);
                c.A1 = a.ReadU32(c.A3 + 320u);
                c.V1 = a.ReadU32(c.A3 + 336u);
                c.A2 = a.ReadU32(c.A3 + 324u);
                c.A0 = a.ReadU32(c.A3 + 340u);
                c.V0 = 40u;
                a.WriteU32(c.A3 + 352u, c.V0);
                c.V0 = 25u;
                a.WriteU32(c.A3 + 356u, c.V0);
                c.V0 = a.ReadU32(c.A3 + 344u);
                c.V1 = c.A1 - c.V1;
                c.A1 = c.A1 + c.V1;
                c.A0 = c.A2 - c.A0;
                c.V1 = a.ReadU32(c.A3 + 328u);
                c.A2 = c.A2 + c.A0;
                a.WriteU32(c.A3 + 320u, c.A1);
                a.WriteU32(c.A3 + 324u, c.A2);
                c.V0 = c.V1 - c.V0;
                c.V1 = c.V1 + c.V0;
                a.WriteU32(c.A3 + 328u, c.V1);
            }
        } else {
            // A3 still holds the pointer loaded from 2148466688 - 8948, and bit 16 of its first
            // word guards the code below.
            a.WriteU32(c.V1 - 28776u, c.T0);
            c.V1 = a.ReadU32(c.A3);
            c.V0 = c.V1 & 16u;
            if (c.V0 != 0u) {
                c.V0 = c.A0 & 2u;
            } else {
                c.V0 = c.A0 & 2u;
                // Acts only when bit 2 of the index's flag word is set.
                if (c.V0 == 0u) {
                    c.A0 = 10u;
                } else {
                    c.A0 = 10u;
                    c.A1 = 0u;
                    c.A2 = c.A1;
                    // Sets bit 16 first so later passes skip this block, then zeroes the
                    // rotation-table slot for index T1 (T1 shifted by 1) that the other path
                    // reads.
                    c.V0 = c.V1 | 16u;
                    c.V1 = 2147614720u;
                    c.V1 = c.V1 - 28792u;
                    a.WriteU32(c.A3, c.V0);
                    c.V0 = c.T1 << ((int)c.T0 & 31);
                    c.V0 = c.V0 + c.V1;
                    a.WriteU16(c.V0, (ushort)0);
                    c.V0 = 2147614720u;
                    c.A3 = 32767u;
                    // Arms the flag checked at S0 - 28824 by the other path, then calls
                    // func_8005E37C with A0 = 10, A1 = A2 = 0 and A3 = 32767.
                    a.WriteU32(c.V0 - 28824u, c.T0);
                    c.RA = 2147569780u;
                    MediEvil_game.func_8005E37C(c, m);
                }
            }
        }
        c.RA = a.ReadU32(c.SP + 28u);
        c.S2 = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
}
